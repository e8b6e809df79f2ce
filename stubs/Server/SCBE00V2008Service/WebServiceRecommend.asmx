<%@ WebService Language="C#" Class="StandIn.WebServiceRecommend" %>
