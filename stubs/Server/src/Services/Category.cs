using System;
using System.Data;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Income and payout categories, kept alike: one table each (收入分类信息, 支出分类信息) with
    /// 核算类别, 状态 (有效, 无效 or 固定) and 说明. A category may be deleted unless it is 固定 or
    /// another of the user's tables (a bill) names it in a column of the category's name.
    /// </summary>
    public static class Categories
    {
        public class Kind
        {
            public readonly string Table, Column;
            public Kind(string table, string column) { Table = table; Column = column; }
        }

        public static readonly Kind Income = new Kind("收入分类信息", "收入分类"), Payout = new Kind("支出分类信息", "支出分类");

        public static DataTable List(string userID, Kind kind)
        {
            return Store.Table(userID, kind.Table, kind.Column, "核算类别", "状态", "说明");
        }

        static DataRow Find(string userID, Kind kind, string name)
        {
            DataRow[] found = List(userID, kind).Select(kind.Column + " = " + Store.Quote(name));
            return found.Length > 0 ? found[0] : null;
        }

        static bool Using(string userID, Kind kind, string name)
        {
            foreach (DataTable table in Store.User(userID).Tables)
                if (table.TableName != kind.Table && table.Columns.Contains(kind.Column)
                    && table.Select(kind.Column + " = " + Store.Quote(name)).Length > 0)
                    return true;
            return false;
        }

        public static DataSet Get(string userInfoString, Kind kind)
        {
            lock (Store.Sync)
            {
                DataTable list = List(Store.UserID(userInfoString), kind);
                return Store.Result(list, list.Select());
            }
        }

        public static bool Insert(string userInfoString, Kind kind, string name, string summary, string state, string memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(userInfoString);
                if (Find(userID, kind, name) != null)
                {
                    errorMessage = kind.Column + "“" + name + "”已存在。";
                    return false;
                }
                DataRow row = List(userID, kind).NewRow();
                row["用户编号"] = userID;
                row[kind.Column] = name;
                row["核算类别"] = summary;
                row["状态"] = state;
                row["说明"] = memo;
                row.Table.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        public static bool Update(string userInfoString, Kind kind, string name, string summary, string state, string memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(userInfoString);
                DataRow row = Find(userID, kind, name);
                if (row == null)
                {
                    errorMessage = kind.Column + "“" + name + "”不存在。";
                    return false;
                }
                row["核算类别"] = summary;
                row["状态"] = state;
                row["说明"] = memo;
                Store.Save(userID);
                return true;
            }
        }

        // Why the category may not be deleted: "" when it may.
        static string Refusal(string userID, Kind kind, string name)
        {
            DataRow row = Find(userID, kind, name);
            if (row == null)
                return kind.Column + "“" + name + "”不存在。";
            if (row["状态"].ToString() == "固定")
                return kind.Column + "“" + name + "”是固定项目，不能删除。";
            if (Using(userID, kind, name))
                return kind.Column + "“" + name + "”已被单据使用，不能删除。";
            return "";
        }

        public static bool Delete(string userInfoString, Kind kind, string name, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(userInfoString);
                errorMessage = Refusal(userID, kind, name);
                if (errorMessage != "")
                    return false;
                DataRow row = Find(userID, kind, name);
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>False without a message for a fixed or used category; a message when there is none.</summary>
        public static bool AllowDelete(string userInfoString, Kind kind, string name, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(userInfoString);
                string refusal = Refusal(userID, kind, name);
                if (Find(userID, kind, name) == null)
                    errorMessage = refusal;
                return refusal == "";
            }
        }
    }

    /// <summary>Income categories (WebServiceIncomeCategory.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceIncomeCategory : WebService
    {
        [WebMethod]
        public bool AllowDeleteIncomeCategory(string UserInfoString, string IncomeCategoryName, ref string errorMessage)
        {
            return Categories.AllowDelete(UserInfoString, Categories.Income, IncomeCategoryName, ref errorMessage);
        }

        [WebMethod]
        public bool DeleteIncomeInfo(string UserInfoString, string IncomeName, ref string errorMessage)
        {
            return Categories.Delete(UserInfoString, Categories.Income, IncomeName, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetIncomeList(string UserInfoString, ref string errorMessage)
        {
            return Categories.Get(UserInfoString, Categories.Income);
        }

        [WebMethod]
        public bool InsertIncomeInfo(string UserInfoString, string IncomeName, string SummaryCateogry, string Enable, string Memo, ref string errorMessage)
        {
            return Categories.Insert(UserInfoString, Categories.Income, IncomeName, SummaryCateogry, Enable, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdateIncomeInfo(string UserInfoString, string IncomeName, string SummaryCategory, string Enable, string Memo, ref string errorMessage)
        {
            return Categories.Update(UserInfoString, Categories.Income, IncomeName, SummaryCategory, Enable, Memo, ref errorMessage);
        }
    }

    /// <summary>Payout categories (ServicePayoutCategory.asmx).</summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServicePayoutCategory : WebService
    {
        [WebMethod]
        public bool AllowDeletePayoutCategory(string UserInfoString, string PayoutCategoryName, ref string errorMessage)
        {
            return Categories.AllowDelete(UserInfoString, Categories.Payout, PayoutCategoryName, ref errorMessage);
        }

        [WebMethod]
        public bool DeletePayoutInfo(string UserInfoString, string PayoutName, ref string errorMessage)
        {
            return Categories.Delete(UserInfoString, Categories.Payout, PayoutName, ref errorMessage);
        }

        [WebMethod]
        public DataSet GetPayoutList(string UserInfoString, ref string errorMessage)
        {
            return Categories.Get(UserInfoString, Categories.Payout);
        }

        [WebMethod]
        public bool InsertPayoutInfo(string UserInfoString, string PayoutName, string SummaryCategory, string Enable, string Memo, ref string errorMessage)
        {
            return Categories.Insert(UserInfoString, Categories.Payout, PayoutName, SummaryCategory, Enable, Memo, ref errorMessage);
        }

        [WebMethod]
        public bool UpdatePayoutInfo(string UserInfoString, string PayoutName, string SummaryCategory, string Enable, string Memo, ref string errorMessage)
        {
            return Categories.Update(UserInfoString, Categories.Payout, PayoutName, SummaryCategory, Enable, Memo, ref errorMessage);
        }
    }
}
