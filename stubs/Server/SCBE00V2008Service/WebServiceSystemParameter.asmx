<%@ WebService Language="C#" Class="StandIn.WebServiceSystemParameter" %>
