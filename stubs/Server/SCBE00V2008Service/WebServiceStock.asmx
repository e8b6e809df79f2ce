<%@ WebService Language="C#" Class="StandIn.WebServiceStock" %>
