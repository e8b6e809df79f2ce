<%@ WebService Language="C#" Class="StandIn.WebServiceExpendable" %>
