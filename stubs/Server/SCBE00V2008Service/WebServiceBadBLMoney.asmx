<%@ WebService Language="C#" Class="StandIn.WebServiceBadBLMoney" %>
