<%@ WebService Language="C#" Class="StandIn.WebServiceMemberPresent" %>
