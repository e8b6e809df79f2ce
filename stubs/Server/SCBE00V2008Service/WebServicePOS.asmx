<%@ WebService Language="C#" Class="StandIn.WebServicePOS" %>
