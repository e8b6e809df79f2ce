<%@ WebService Language="C#" Class="StandIn.WebServiceMerchandiseLoanReturn" %>
