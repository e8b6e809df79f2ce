using System;
using System.Data;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Banks and other financial institutions (ServiceBank.asmx): one table, 金融机构信息. The
    /// auto-add that a typed-in name goes through makes sure the name is there: it adds it with
    /// the memo 系统自动增加项目, or leaves the one already there.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceBank : WebService
    {
        static DataTable List(string userID)
        {
            return Store.Table(userID, "金融机构信息", "金融机构名称", "说明");
        }

        static DataRow Find(string userID, string name)
        {
            DataRow[] found = List(userID).Select("金融机构名称 = " + Store.Quote(name));
            return found.Length > 0 ? found[0] : null;
        }

        static void Add(string userID, string name, string memo)
        {
            DataRow row = List(userID).NewRow();
            row["用户编号"] = userID;
            row["金融机构名称"] = name;
            row["说明"] = memo;
            row.Table.Rows.Add(row);
            Store.Save(userID);
        }

        [WebMethod]
        public DataSet GetBankList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = List(Store.UserID(UserInfoString));
                return Store.Result(list, list.Select());
            }
        }

        [WebMethod]
        public bool InsertSystemAutoBank(string UserInfoString, string Name, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Find(userID, Name) == null)
                    Add(userID, Name, "系统自动增加项目");
                return true;
            }
        }

        [WebMethod]
        public bool UpdateBankInfo(string UserInfoString, string BankName, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, BankName);
                if (row == null)
                {
                    errorMessage = "金融机构“" + BankName + "”不存在。";
                    return false;
                }
                row["说明"] = Memo;
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool InsertBankInfo(string UserInfoString, string BankName, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Find(userID, BankName) != null)
                {
                    errorMessage = "金融机构“" + BankName + "”已存在。";
                    return false;
                }
                Add(userID, BankName, Memo);
                return true;
            }
        }

        [WebMethod]
        public bool DeleteBankInfo(string UserInfoString, string BankName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, BankName);
                if (row == null)
                {
                    errorMessage = "金融机构“" + BankName + "”不存在。";
                    return false;
                }
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }
    }
}
