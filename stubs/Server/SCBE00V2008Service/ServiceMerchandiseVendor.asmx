<%@ WebService Language="C#" Class="StandIn.ServiceMerchandiseVendor" %>
