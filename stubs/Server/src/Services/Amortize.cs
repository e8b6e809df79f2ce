using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the amortised payment service (WebServiceAmortize.asmx): 摊销付款单 (the bill:
    /// payee, payout category, total) and its plan lines (摊销付款单详细信息), one payment each, under
    /// IDs of the form &lt;bill ID&gt;-01. The automatic plan makes lines of 业务分类 "摊销计划" (due,
    /// not yet paid); a line of 业务分类 "摊销付款" is paid and posts its payout from its account to
    /// the money journal under the line's ID. The bill itself moves no money.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceAmortize : WebService
    {
        private const string Planned = "摊销计划", Paid = "摊销付款";

        private static DataTable Bills(string userID)
        {
            return Store.Table(userID, "摊销付款单基本信息", "摊销付款单编号", "付款日期:DateTime", "收款单位", "支出分类",
                "核算类别", "付款金额:Decimal", "摘要", "支出账户", "经手人", "备注");
        }

        private static DataTable Lines(string userID)
        {
            return Store.Table(userID, "摊销付款单详细信息", "摊销付款单编号", "付款单编号", "付款日期:DateTime", "业务分类",
                "收款单位", "支出分类", "核算类别", "付款金额:Decimal", "摘要", "支出账户", "经手人", "备注");
        }

        private static DataRow[] LinesOf(DataTable lines, string AmortizeID)
        {
            return lines.Select("摊销付款单编号 = " + Store.Quote(AmortizeID), "付款单编号");
        }

        private static void FillBill(DataRow row, DateTime AmortizeDate, string Bargainer, string PayoutCategory, string SummaryCategory,
            decimal Money, string Abstract, string Account, string Staff, string Memo)
        {
            row["付款日期"] = AmortizeDate;
            row["收款单位"] = Bargainer;
            row["支出分类"] = PayoutCategory;
            row["核算类别"] = SummaryCategory;
            row["付款金额"] = Money;
            row["摘要"] = Abstract;
            row["支出账户"] = Account;
            row["经手人"] = Staff;
            row["备注"] = Memo;
        }

        /// <summary>Adds a plan line to the bill under the next line ID, and posts it when it is paid.</summary>
        private static string AddLine(string userID, string AmortizeID, DateTime AmortizeDate, string OperationCategory, string Bargainer,
            string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo)
        {
            DataTable lines = Lines(userID);
            int last = LinesOf(lines, AmortizeID).Select(r => int.Parse(r["付款单编号"].ToString().Substring(AmortizeID.Length + 1)))
                .DefaultIfEmpty(0).Max();
            DataRow row = lines.NewRow();
            row["用户编号"] = userID;
            row["摊销付款单编号"] = AmortizeID;
            row["付款单编号"] = AmortizeID + "-" + (last + 1).ToString("00");
            row["业务分类"] = OperationCategory;
            FillBill(row, AmortizeDate, Bargainer, PayoutCategory, SummaryCategory, Money, Abstract, Account, Staff, Memo);
            lines.Rows.Add(row);
            Post(userID, row);
            return row["付款单编号"].ToString();
        }

        private static void Post(string userID, DataRow line)
        {
            if (line["业务分类"].ToString() == Paid)
                Ledger.Money(userID, line["付款单编号"].ToString(), line["支出账户"].ToString(), (DateTime)line["付款日期"], Paid,
                    line["收款单位"].ToString(), line["摘要"].ToString(), 0, (decimal)line["付款金额"], line["经手人"].ToString());
        }

        private static void RemoveLine(string userID, DataRow line)
        {
            Ledger.Remove(userID, line["付款单编号"].ToString());
            line.Table.Rows.Remove(line);
        }

        /// <summary>The bills dated from FromDate up to BeforeDate (not included).</summary>
        [WebMethod]
        public DataSet GetAmortizeList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.List(Bills(Store.UserID(UserInfoString)), "摊销付款单编号", "付款日期", FromDate, BeforeDate);
            }
        }

        /// <summary>The bills of the range (first table) and all their plan lines (second table).</summary>
        [WebMethod]
        public DataSet GetAmortizeAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataSet result = DueBooks.List(Bills(userID), "摊销付款单编号", "付款日期", FromDate, BeforeDate);
                DataTable lines = Lines(userID);
                result.Tables.Add(Store.Result(lines, result.Tables[0].Rows.Cast<DataRow>()
                    .SelectMany(bill => LinesOf(lines, bill["摊销付款单编号"].ToString())), "Table1").Tables[0].Copy());
                return result;
            }
        }

        [WebMethod]
        public string NewAmortizeID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.NewID(Bills(Store.UserID(UserInfoString)), "摊销付款单编号", "TXFK");
            }
        }

        [WebMethod]
        public bool AmortizeIDExist(string UserInfoString, string AmortizeID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Find(Bills(Store.UserID(UserInfoString)), "摊销付款单编号", AmortizeID) != null;
            }
        }

        [WebMethod]
        public bool InsertAmortizeBaseInfo(string UserInfoString, string AmortizeID, DateTime AmortizeDate, string Bargainer, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable bills = Bills(userID);
                if (DueBooks.Find(bills, "摊销付款单编号", AmortizeID) != null)
                {
                    errorMessage = "该摊销付款单编号已经存在。";
                    return false;
                }
                DataRow row = bills.NewRow();
                row["用户编号"] = userID;
                row["摊销付款单编号"] = AmortizeID;
                FillBill(row, AmortizeDate, Bargainer, PayoutCategory, SummaryCategory, Money, Abstract, Account, Staff, Memo);
                bills.Rows.Add(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateAmortizeBaseInfo(string UserInfoString, string AmortizeID, DateTime AmortizeDate, string Bargainer, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(Bills(userID), "摊销付款单编号", AmortizeID);
                if (row == null)
                {
                    errorMessage = "该摊销付款单不存在。";
                    return false;
                }
                FillBill(row, AmortizeDate, Bargainer, PayoutCategory, SummaryCategory, Money, Abstract, Account, Staff, Memo);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Deletes the bill with its plan lines and their journal lines.</summary>
        [WebMethod]
        public bool DeleteAmortize(string UserInfoString, string AmortizeID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(Bills(userID), "摊销付款单编号", AmortizeID);
                if (row == null)
                {
                    errorMessage = "该摊销付款单不存在。";
                    return false;
                }
                foreach (DataRow line in LinesOf(Lines(userID), AmortizeID))
                    RemoveLine(userID, line);
                row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>
        /// The automatic plan: replaces the bill's lines still due (摊销计划) with Monthes monthly lines
        /// from BeginDate, splitting Money evenly (to the cent; the last line takes the remainder).
        /// </summary>
        [WebMethod]
        public bool AutoInsertPlan(string UserInfoString, string AmortizeID, DateTime BeginDate, decimal Monthes, string Bargainer, string Account, string PayoutCategory, string SummaryCategory, decimal Money, string staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                int months = (int)Monthes;
                if (DueBooks.Find(Bills(userID), "摊销付款单编号", AmortizeID) == null)
                    errorMessage = "该摊销付款单不存在。";
                else if (months < 1 || months != Monthes)
                    errorMessage = "摊销月数无效。";
                if (errorMessage != "")
                    return false;
                foreach (DataRow line in LinesOf(Lines(userID), AmortizeID).Where(r => r["业务分类"].ToString() == Planned))
                    RemoveLine(userID, line);
                decimal each = Math.Round(Money / months, 2);
                for (int i = 0; i < months; i++)
                    AddLine(userID, AmortizeID, BeginDate.AddMonths(i), Planned, Bargainer, PayoutCategory, SummaryCategory,
                        i < months - 1 ? each : Money - each * (months - 1), "第" + (i + 1) + "/" + months + "期", Account, staff, "");
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The bill's plan lines, in line order.</summary>
        [WebMethod]
        public DataSet GetAmortizeDetailList(string UserInfoString, string AmortizeID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable lines = Lines(Store.UserID(UserInfoString));
                return Store.Result(lines, LinesOf(lines, AmortizeID));
            }
        }

        /// <summary>Adds a plan line to the bill whose ID comes in PayID; PayID goes back as the new line's ID.</summary>
        [WebMethod]
        public bool InsertAmortizeDetail(string UserInfoString, ref string PayID, DateTime AmortizeDate, string OperationCategory, string Bargainer, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (DueBooks.Find(Bills(userID), "摊销付款单编号", PayID) == null)
                {
                    errorMessage = "该摊销付款单不存在。";
                    return false;
                }
                PayID = AddLine(userID, PayID, AmortizeDate, OperationCategory, Bargainer, PayoutCategory, SummaryCategory, Money, Abstract,
                    Account, Staff, Memo);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateAmortizeDetail(string UserInfoString, string PayID, DateTime AmortizeDate, string Bargainer, string OperationCategory, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = DueBooks.Find(Lines(userID), "付款单编号", PayID);
                if (line == null)
                {
                    errorMessage = "该摊销计划不存在。";
                    return false;
                }
                line["业务分类"] = OperationCategory;
                FillBill(line, AmortizeDate, Bargainer, PayoutCategory, SummaryCategory, Money, Abstract, Account, Staff, Memo);
                Ledger.Remove(userID, PayID);
                Post(userID, line);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool DeleteAmortizeDetail(string UserInfoString, string PayID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow line = DueBooks.Find(Lines(userID), "付款单编号", PayID);
                if (line == null)
                {
                    errorMessage = "该摊销计划不存在。";
                    return false;
                }
                RemoveLine(userID, line);
                Store.Save(userID);
                return true;
            }
        }
    }
}
