using System;
using System.Data;
using System.Web.Services;

namespace StandIn
{
    /// <summary>Stock gain/loss reasons (ServicePALReason.asmx), kept like the merchandise attribute lists.</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServicePALReason : WebService
    {
        const string Table = "商品盈亏原因信息", Column = "商品盈亏原因";

        [WebMethod]
        public DataSet GetPALReason(string UserInfoString, ref string errorMessage)
        {
            return AttributeList.Get(UserInfoString, Table, Column);
        }

        [WebMethod]
        public bool InsertPALReason(string UserInfoString, string Reason, string Memo, ref string errorMessage)
        {
            return AttributeList.Insert(UserInfoString, Table, Column, Reason, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdatePALReasonInfo(string UserInfoString, string OldPALReason, string PALReason, string Memo, ref string errorMessage)
        {
            return AttributeList.Update(UserInfoString, Table, Column, OldPALReason, PALReason, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool DeletePALReason(string UserInfoString, string ShortName, ref string errorMessage)
        {
            return AttributeList.Delete(UserInfoString, Table, Column, ShortName, ref errorMessage);
        }
    }
}
