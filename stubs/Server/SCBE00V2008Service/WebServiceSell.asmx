<%@ WebService Language="C#" Class="StandIn.WebServiceSell" %>
