<%@ WebService Language="C#" Class="StandIn.WebServiceMerchandiseBorrowReturn" %>
