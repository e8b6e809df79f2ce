<%@ WebService Language="C#" Class="StandIn.ServiceReport" %>
