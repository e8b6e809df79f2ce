<%@ WebService Language="C#" Class="StandIn.ServicePALReason" %>
