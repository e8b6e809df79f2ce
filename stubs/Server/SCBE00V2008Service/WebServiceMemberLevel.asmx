<%@ WebService Language="C#" Class="StandIn.WebServiceMemberLevel" %>
