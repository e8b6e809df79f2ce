<%@ WebService Language="C#" Class="StandIn.ServiceReturnLoanMoney" %>
