<%@ WebService Language="C#" Class="StandIn.WebServiceReport" %>
