<%@ WebService Language="C#" Class="StandIn.ServiceBargainer" %>
