<%@ WebService Language="C#" Class="StandIn.ServiceMerchandiseColor" %>
