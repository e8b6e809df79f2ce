<%@ WebService Language="C#" Class="StandIn.ServiceUser" %>
