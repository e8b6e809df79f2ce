<%@ WebService Language="C#" Class="StandIn.WebServiceHelp" %>
