<%@ WebService Language="C#" Class="StandIn.ServiceMerchandiseUnit" %>
