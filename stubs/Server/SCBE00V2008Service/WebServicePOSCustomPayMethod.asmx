<%@ WebService Language="C#" Class="StandIn.WebServicePOSCustomPayMethod" %>
