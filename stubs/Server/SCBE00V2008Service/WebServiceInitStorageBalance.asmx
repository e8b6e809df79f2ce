<%@ WebService Language="C#" Class="StandIn.WebServiceInitStorageBalance" %>
