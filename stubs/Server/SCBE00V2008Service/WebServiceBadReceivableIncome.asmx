<%@ WebService Language="C#" Class="StandIn.WebServiceBadReceivableIncome" %>
