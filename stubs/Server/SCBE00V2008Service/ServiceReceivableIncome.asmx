<%@ WebService Language="C#" Class="StandIn.ServiceReceivableIncome" %>
