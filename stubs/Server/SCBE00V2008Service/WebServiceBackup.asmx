<%@ WebService Language="C#" Class="StandIn.WebServiceBackup" %>
