<%@ WebService Language="C#" Class="StandIn.WebServiceMerchandiseTransform" %>
