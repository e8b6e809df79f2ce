using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// The till's pay methods (WebServicePOSCustomPayMethod.asmx): table POS顾客结算方式 in the
    /// local database's column order (结算方式, 收款账户, 说明). The account a pay method pays into
    /// must be an active money account (资金账户信息). A pay method that rows of the user's other
    /// tables name (column 结算方式, e.g. the payments of the till's bills) can not be deleted.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServicePOSCustomPayMethod : WebService
    {
        static DataTable List(string userID)
        {
            return Store.Table(userID, "POS顾客结算方式", "结算方式", "收款账户", "说明");
        }

        static DataRow Find(string userID, string name)
        {
            DataRow[] found = List(userID).Select("结算方式 = " + Store.Quote(name));
            return found.Length > 0 ? found[0] : null;
        }

        static string Missing(string name)
        {
            return "结算方式“" + name + "”不存在。";
        }

        // "" when the account is an active money account, else why not.
        static string NoAccount(string userID, string account)
        {
            DataTable accounts = Store.Table(userID, "资金账户信息", "账户名称", "有效");
            return accounts.Select("账户名称 = " + Store.Quote(account) + " AND 有效 <> '否'").Length > 0 ? "" : "收款账户“" + account + "”不存在。";
        }

        static bool Using(string userID, string name)
        {
            return Store.User(userID).Tables.Cast<DataTable>()
                .Any(table => table.TableName != "POS顾客结算方式" && table.Columns.Contains("结算方式")
                    && table.Select("结算方式 = " + Store.Quote(name)).Length > 0);
        }

        [WebMethod]
        public DataSet GetPOSPayMethodList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = List(Store.UserID(UserInfoString));
                return Store.Result(list, list.Select());
            }
        }

        [WebMethod]
        public bool InsertPOSPayMethodInfo(string UserInfoString, string PayMethodName, string AccountName, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                errorMessage = Find(userID, PayMethodName) != null ? "结算方式“" + PayMethodName + "”已存在。" : NoAccount(userID, AccountName);
                if (errorMessage != "")
                    return false;
                List(userID).Rows.Add(userID, PayMethodName, AccountName, Memo);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdatePOSPayMethodInfo(string UserInfoString, string PayMethodName, string SummaryCategory, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, PayMethodName);
                errorMessage = row == null ? Missing(PayMethodName) : NoAccount(userID, SummaryCategory);
                if (errorMessage != "")
                    return false;
                row["收款账户"] = SummaryCategory;
                row["说明"] = Memo;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool DeletePOSPayMethodInfo(string UserInfoString, string PayMethodName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, PayMethodName);
                errorMessage = row == null ? Missing(PayMethodName) : Using(userID, PayMethodName) ? "结算方式“" + PayMethodName + "”已被单据使用，不能删除。" : "";
                if (errorMessage != "")
                    return false;
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>False without a message for a used pay method; a message when there is none.</summary>
        [WebMethod]
        public bool AllowDeletePOSPayMethodCategory(string UserInfoString, string POSCustomPayMethodName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Find(userID, POSCustomPayMethodName) == null)
                {
                    errorMessage = Missing(POSCustomPayMethodName);
                    return false;
                }
                return !Using(userID, POSCustomPayMethodName);
            }
        }
    }
}
