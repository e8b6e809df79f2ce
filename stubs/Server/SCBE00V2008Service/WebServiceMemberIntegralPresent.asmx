<%@ WebService Language="C#" Class="StandIn.WebServiceMemberIntegralPresent" %>
