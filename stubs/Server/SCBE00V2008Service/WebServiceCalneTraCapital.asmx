<%@ WebService Language="C#" Class="StandIn.WebServiceCalneTraCapital" %>
