<%@ WebService Language="C#" Class="StandIn.ServiceLoanMoney" %>
