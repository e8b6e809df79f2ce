<%@ WebService Language="C#" Class="StandIn.WebServiceAlmightyTrading" %>
