<%@ WebService Language="C#" Class="StandIn.WebServiceStockIndent" %>
