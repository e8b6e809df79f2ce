<%@ WebService Language="C#" Class="StandIn.WebServiceDuePayout" %>
