<%@ WebService Language="C#" Class="StandIn.WebServiceMerchandiseStorage" %>
