<%@ WebService Language="C#" Class="StandIn.WebServiceMemberBirthdayMobileMessage" %>
