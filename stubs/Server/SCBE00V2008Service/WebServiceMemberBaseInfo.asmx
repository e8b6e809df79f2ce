<%@ WebService Language="C#" Class="StandIn.WebServiceMemberBaseInfo" %>
