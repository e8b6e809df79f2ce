<%@ WebService Language="C#" Class="StandIn.WebServiceStaff" %>
