<%@ WebService Language="C#" Class="StandIn.WebServiceMemberIntegralDeduct" %>
