<%@ WebService Language="C#" Class="StandIn.ServiceBank" %>
