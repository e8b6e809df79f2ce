<%@ WebService Language="C#" Class="StandIn.ServiceMerchandiseSpecification" %>
