<%@ WebService Language="C#" Class="StandIn.WebServiceSurvey" %>
