<%@ WebService Language="C#" Class="StandIn.WebServiceSellIndent" %>
