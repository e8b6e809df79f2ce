<%@ WebService Language="C#" Class="StandIn.WebServiceRedeploy" %>
