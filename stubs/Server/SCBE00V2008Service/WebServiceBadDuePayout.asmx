<%@ WebService Language="C#" Class="StandIn.WebServiceBadDuePayout" %>
