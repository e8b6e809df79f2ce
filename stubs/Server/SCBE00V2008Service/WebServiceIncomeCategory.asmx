<%@ WebService Language="C#" Class="StandIn.WebServiceIncomeCategory" %>
