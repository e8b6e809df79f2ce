<%@ WebService Language="C#" Class="StandIn.WebServiceKF" %>
