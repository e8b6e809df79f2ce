using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Staff achievement (员工业绩): the bills each staff member handled in the range, from its start
    /// up to, not including, its end. A bill's 业务类型 is the kind the screens drill into: 销售 and
    /// 退货 (sales bills, their 收款员), 销售订货 (sales orders, their 经手人), 收应收款 (receivable
    /// collections, their 经手人), and the till's POS销售, POS退货 and POS收应收款 (POS sales bills,
    /// their 收款员; 结账状态 收应收款 marks a collection). The detail holds one row per bill (员工姓名,
    /// 日期, 单号, 业务类型, 往来单位, 金额; returns count negative); the summary one row per staff
    /// member with the amounts of each kind (returns positive), 业绩金额 (sales less returns, managed
    /// and at the till) and 单据数.
    /// </summary>
    static class StaffAchievements
    {
        static IEnumerable<DataRow> Rows(string userID, string table)
        {
            DataTable held = PurchaseReports.Held(userID, table);
            return held == null ? Enumerable.Empty<DataRow>() : held.Select();
        }

        static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column].ToString() : "";
        }

        static decimal Money(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Math.Abs(Convert.ToDecimal(row[column])) : 0m;
        }

        public static DataTable Detail(string userID, DateTime from, DateTime before, string staff)
        {
            DataTable detail = new DataTable();
            detail.Columns.Add("员工姓名");
            detail.Columns.Add("日期", typeof(DateTime));
            detail.Columns.Add("单号");
            detail.Columns.Add("业务类型");
            detail.Columns.Add("往来单位");
            detail.Columns.Add("金额", typeof(decimal));
            Action<DataRow, string, string, string, string, string, decimal> add = (row, name, date, id, kind, bargainer, money) =>
            {
                object day = row.Table.Columns.Contains(date) ? row[date] : null;
                if (day is DateTime && DueBooks.InRange(day, from, before) && (string.IsNullOrEmpty(staff) || staff == "%" || Text(row, name) == staff))
                    detail.Rows.Add(Text(row, name), day, Text(row, id), kind, Text(row, bargainer).Trim(), kind.Contains("退货") ? -money : money);
            };
            foreach (DataRow bill in Sales.BillTable(userID).Select())
                add(bill, "收款员", "销售日期", "销售单编号", bill["业务类型"].ToString().Contains("退货") ? "退货" : "销售", "顾客", Money(bill, "总金额"));
            foreach (DataRow order in SellIndents.BillTable(userID).Select())
                add(order, "经手人", "订货日期", "销售订单编号", "销售订货", "客户", Money(order, "总金额"));
            foreach (DataRow income in Rows(userID, "应收账款收款单基本信息"))
                add(income, "经手人", "收款日期", "应收账款收款单编号", "收应收款", "顾客", Money(income, "收款金额"));
            foreach (DataRow bill in Rows(userID, "POS销售单基本信息"))
                add(bill, "收款员", "销售日期", "销售单编号", Text(bill, "结账状态") == "收应收款" ? "POS收应收款"
                    : Text(bill, "业务类型").Contains("退货") ? "POS退货" : "POS销售", "顾客", Money(bill, "总金额"));
            return PurchaseReports.Sorted(detail, "员工姓名, 日期, 单号");
        }

        public static DataTable Summary(DataTable detail)
        {
            DataTable summary = new DataTable();
            string[] kinds = { "销售", "退货", "POS销售", "POS退货", "销售订货", "收应收款" };
            summary.Columns.Add("员工姓名");
            foreach (string kind in kinds)
                summary.Columns.Add(kind + "金额", typeof(decimal));
            summary.Columns.Add("业绩金额", typeof(decimal));
            summary.Columns.Add("单据数", typeof(int));
            foreach (var bills in detail.Select().GroupBy(r => r["员工姓名"].ToString()))
            {
                // Collections at the till count with the others.
                Func<string, decimal> total = kind => bills.Where(r => r["业务类型"].ToString().Replace("POS收应收款", "收应收款") == kind)
                    .Sum(r => Math.Abs((decimal)r["金额"]));
                decimal[] money = kinds.Select(total).ToArray();
                summary.Rows.Add(new object[] { bills.Key }.Concat(money.Cast<object>())
                    .Concat(new object[] { money[0] - money[1] + money[2] - money[3], bills.Count() }).ToArray());
            }
            return summary;
        }
    }

    public partial class WebServiceReport
    {
        [WebMethod]
        public DataSet GetStaffAchievementSummay(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return PurchaseReports.Result(StaffAchievements.Summary(StaffAchievements.Detail(Store.UserID(UserInfoString), BeginDate, EndDate, "")));
        }

        /// <summary>One staff member's bills ("" for everyone's).</summary>
        [WebMethod]
        public DataSet GetStaffAchievementDetail(string UserInfoString, string StaffName, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
                return PurchaseReports.Result(StaffAchievements.Detail(Store.UserID(UserInfoString), BeginDate, EndDate, StaffName));
        }
    }
}
