<%@ WebService Language="C#" Class="StandIn.ServiceBorrowMoney" %>
