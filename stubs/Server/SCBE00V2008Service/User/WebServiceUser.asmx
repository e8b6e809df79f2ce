<%@ WebService Language="C#" Class="StandIn.WebServiceUser" %>
