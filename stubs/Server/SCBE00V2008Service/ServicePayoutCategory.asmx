<%@ WebService Language="C#" Class="StandIn.ServicePayoutCategory" %>
