<%@ WebService Language="C#" Class="StandIn.ServiceCheckStorage" %>
