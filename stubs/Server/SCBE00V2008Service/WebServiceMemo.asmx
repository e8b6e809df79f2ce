<%@ WebService Language="C#" Class="StandIn.WebServiceMemo" %>
