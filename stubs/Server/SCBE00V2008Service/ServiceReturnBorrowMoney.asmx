<%@ WebService Language="C#" Class="StandIn.ServiceReturnBorrowMoney" %>
