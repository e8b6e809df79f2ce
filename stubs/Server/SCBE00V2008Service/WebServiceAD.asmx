<%@ WebService Language="C#" Class="StandIn.WebServiceAD" %>
