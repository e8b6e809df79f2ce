<%@ WebService Language="C#" Class="StandIn.WebServiceBuyerLevel" %>
