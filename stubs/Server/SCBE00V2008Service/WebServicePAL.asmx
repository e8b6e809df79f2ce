<%@ WebService Language="C#" Class="StandIn.WebServicePAL" %>
