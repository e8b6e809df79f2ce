<%@ WebService Language="C#" Class="StandIn.WebServiceMerchandiseBorrow" %>
