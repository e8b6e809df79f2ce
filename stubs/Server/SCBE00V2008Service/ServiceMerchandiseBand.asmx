<%@ WebService Language="C#" Class="StandIn.ServiceMerchandiseBand" %>
