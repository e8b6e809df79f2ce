<%@ WebService Language="C#" Class="StandIn.ServicePayout" %>
