<%@ WebService Language="C#" Class="StandIn.WebServiceMobileMessage" %>
