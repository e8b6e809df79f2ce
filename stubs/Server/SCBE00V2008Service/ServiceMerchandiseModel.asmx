<%@ WebService Language="C#" Class="StandIn.ServiceMerchandiseModel" %>
