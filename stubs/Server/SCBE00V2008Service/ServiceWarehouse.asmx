<%@ WebService Language="C#" Class="StandIn.ServiceWarehouse" %>
