<%@ WebService Language="C#" Class="StandIn.WebServiceVirement" %>
