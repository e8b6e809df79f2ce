<%@ WebService Language="C#" Class="StandIn.ServiceIncome" %>
