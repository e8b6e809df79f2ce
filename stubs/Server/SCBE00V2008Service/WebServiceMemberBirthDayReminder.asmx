<%@ WebService Language="C#" Class="StandIn.WebServiceMemberBirthDayReminder" %>
