<%@ WebService Language="C#" Class="StandIn.WebServiceMemberPrice" %>
