<%@ WebService Language="C#" Class="StandIn.WebServiceMerchandiseInfo" %>
