<%@ WebService Language="C#" Class="StandIn.WebServiceAmortize" %>
