<%@ WebService Language="C#" Class="StandIn.WebServiceVideo" %>
