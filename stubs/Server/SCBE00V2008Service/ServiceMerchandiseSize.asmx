<%@ WebService Language="C#" Class="StandIn.ServiceMerchandiseSize" %>
