<%@ WebService Language="C#" Class="StandIn.ServiceAccount" %>
