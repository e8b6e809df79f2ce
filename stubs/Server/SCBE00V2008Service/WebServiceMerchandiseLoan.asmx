<%@ WebService Language="C#" Class="StandIn.WebServiceMerchandiseLoan" %>
