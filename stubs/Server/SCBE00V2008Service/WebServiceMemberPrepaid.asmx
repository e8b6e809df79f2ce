<%@ WebService Language="C#" Class="StandIn.WebServiceMemberPrepaid" %>
