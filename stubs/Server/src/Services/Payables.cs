using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// What the payable and receivable bill services share: new bill IDs, date ranges, and the
    /// ledger and balance list of one kind of counterparty balance (应付 or 应收) computed from the
    /// counterparty journal (Ledger.cs).
    /// </summary>
    internal static class DueBooks
    {
        /// <summary>
        /// A new bill ID: the bill's letters, today's date and a four-digit number, one more than
        /// the highest of today's IDs (e.g. YFFK202401050003).
        /// </summary>
        public static string NewID(DataTable bills, string idColumn, string letters)
        {
            string head = letters + DateTime.Now.ToString("yyyyMMdd");
            int max = 0;
            foreach (DataRow row in bills.Select())
            {
                string id = row[idColumn].ToString();
                int number;
                if (id.StartsWith(head) && int.TryParse(id.Substring(head.Length), out number))
                    max = Math.Max(max, number);
            }
            return head + (max + 1).ToString("0000");
        }

        public static DataRow Find(DataTable bills, string idColumn, string id)
        {
            return bills.Select(idColumn + " = " + Store.Quote(id)).FirstOrDefault();
        }

        /// <summary>A range runs from its first moment up to, not including, its last (the client passes the next midnight).</summary>
        public static bool InRange(object date, DateTime from, DateTime before)
        {
            return (DateTime)date >= from && (DateTime)date < before;
        }

        /// <summary>The bills dated in the range, in date and ID order.</summary>
        public static DataSet List(DataTable bills, string idColumn, string dateColumn, DateTime from, DateTime before)
        {
            return Store.Result(bills, bills.Select("", dateColumn + ", " + idColumn).Where(r => InRange(r[dateColumn], from, before)));
        }

        /// <summary>
        /// The journal lines of one kind dated in the range, in date order, under the client's column
        /// names: the counterparty (nameColumn), 记账日期, 业务分类, 票据编号, 摘要, the increase and the
        /// decrease, the counterparty's balance after the line (余额, carried from its lines before
        /// the range) and the line's 流水号.
        /// </summary>
        public static DataSet Book(string userID, string kind, string nameColumn, string increaseColumn, string decreaseColumn,
            DateTime begin, DateTime end)
        {
            DataTable book = new DataTable(kind + "明细账");
            book.Columns.Add(nameColumn);
            book.Columns.Add("记账日期", typeof(DateTime));
            book.Columns.Add("业务分类");
            book.Columns.Add("票据编号");
            book.Columns.Add("摘要");
            book.Columns.Add(increaseColumn, typeof(decimal));
            book.Columns.Add(decreaseColumn, typeof(decimal));
            book.Columns.Add("余额", typeof(decimal));
            book.Columns.Add("流水号", typeof(int));
            Dictionary<string, decimal> balances = new Dictionary<string, decimal>();
            foreach (DataRow line in Ledger.CounterpartyJournal(userID).Select("类别 = " + Store.Quote(kind), "记账日期, 流水号"))
            {
                string name = line["往来单位名称"].ToString();
                decimal balance;
                balances.TryGetValue(name, out balance);
                balances[name] = balance += (decimal)line["增加"] - (decimal)line["减少"];
                if (InRange(line["记账日期"], begin, end))
                    book.Rows.Add(name, line["记账日期"], line["业务分类"], line["票据编号"], line["摘要"], line["增加"], line["减少"],
                        balance, line["流水号"]);
            }
            DataSet result = new DataSet();
            result.Tables.Add(book);
            return result;
        }

        /// <summary>Every counterparty with lines of the kind, and its balance (余额), in name order.</summary>
        public static DataSet BalanceList(string userID, string kind, string nameColumn)
        {
            DataTable list = new DataTable(kind + "余额");
            list.Columns.Add(nameColumn);
            list.Columns.Add("余额", typeof(decimal));
            foreach (string name in Ledger.CounterpartyJournal(userID).Select("类别 = " + Store.Quote(kind))
                .Select(r => r["往来单位名称"].ToString()).Distinct().OrderBy(n => n))
                list.Rows.Add(name, Ledger.CounterpartyBalance(userID, name, kind, null));
            DataSet result = new DataSet();
            result.Tables.Add(list);
            return result;
        }
    }

    /// <summary>
    /// Stands in for the payable payment service (WebServiceDuePayout.asmx): 应付账款付款单, each
    /// paying a vendor from an account. A payment posts its payout to the money journal and 应付
    /// 减少 for the vendor to the counterparty journal.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceDuePayout : WebService
    {
        private const string Category = "应付款付款";

        private static DataTable Payouts(string userID)
        {
            return Store.Table(userID, "应付账款付款单基本信息", "应付账款付款单编号", "付款日期:DateTime", "供货商简称",
                "付款金额:Decimal", "摘要", "支出账户名称", "经手人");
        }

        private static void Post(string userID, DataRow row)
        {
            string id = row["应付账款付款单编号"].ToString(), vendor = row["供货商简称"].ToString(), summary = row["摘要"].ToString(),
                staff = row["经手人"].ToString();
            DateTime date = (DateTime)row["付款日期"];
            decimal money = (decimal)row["付款金额"];
            Ledger.Money(userID, id, row["支出账户名称"].ToString(), date, Category, vendor, summary, 0, money, staff);
            Ledger.Counterparty(userID, id, vendor, "应付", date, Category, summary, 0, money, staff);
        }

        private static void Fill(DataRow row, DateTime PayoutDate, string Vendor, decimal Money, string Abstract, string Account, string Staff)
        {
            row["付款日期"] = PayoutDate;
            row["供货商简称"] = Vendor;
            row["付款金额"] = Money;
            row["摘要"] = Abstract;
            row["支出账户名称"] = Account;
            row["经手人"] = Staff;
        }

        /// <summary>The payments dated from FromDate up to BeforeDate (not included).</summary>
        [WebMethod]
        public DataSet GetDuePayoutList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.List(Payouts(Store.UserID(UserInfoString)), "应付账款付款单编号", "付款日期", FromDate, BeforeDate);
            }
        }

        [WebMethod]
        public bool InsertDuePayoutBaseInfo(string UserInfoString, string PayoutID, DateTime PayoutDate, string Vendor, decimal Money, string Abstract, string Account, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable payouts = Payouts(userID);
                if (DueBooks.Find(payouts, "应付账款付款单编号", PayoutID) != null)
                {
                    errorMessage = "该应付款付款单编号已经存在。";
                    return false;
                }
                DataRow row = payouts.NewRow();
                row["用户编号"] = userID;
                row["应付账款付款单编号"] = PayoutID;
                Fill(row, PayoutDate, Vendor, Money, Abstract, Account, Staff);
                payouts.Rows.Add(row);
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateDuePayoutBaseInfo(string UserInfoString, string PayoutID, DateTime PayoutDate, string Vendor, decimal Money, string Abstract, string Account, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(Payouts(userID), "应付账款付款单编号", PayoutID);
                if (row == null)
                {
                    errorMessage = "该应付款付款单不存在。";
                    return false;
                }
                Fill(row, PayoutDate, Vendor, Money, Abstract, Account, Staff);
                Ledger.Remove(userID, PayoutID);
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public string NewDuePayoutID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.NewID(Payouts(Store.UserID(UserInfoString)), "应付账款付款单编号", "YFFK");
            }
        }

        [WebMethod]
        public bool DuePayoutIDExist(string UserInfoString, string PayoutID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Find(Payouts(Store.UserID(UserInfoString)), "应付账款付款单编号", PayoutID) != null;
            }
        }

        /// <summary>Deletes the payment and its journal lines (the vendor, amount and account sent are those of the stored bill).</summary>
        [WebMethod]
        public bool DeleteDuePayout(string UserInfoString, string DuePayoutID, string Vendor, decimal Money, string Account, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(Payouts(userID), "应付账款付款单编号", DuePayoutID);
                if (row == null)
                {
                    errorMessage = "该应付款付款单不存在。";
                    return false;
                }
                row.Table.Rows.Remove(row);
                Ledger.Remove(userID, DuePayoutID);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The payable ledger: every 应付 line dated from BeginDate up to EndDate (not included).</summary>
        [WebMethod]
        public DataSet GetDuePayoutBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Book(Store.UserID(UserInfoString), "应付", "供货商简称", "应付金额", "付款金额", BeginDate, EndDate);
            }
        }

        [WebMethod]
        public DataSet GetDuePayoutBalanceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.BalanceList(Store.UserID(UserInfoString), "应付", "供货商简称");
            }
        }
    }

    /// <summary>
    /// Stands in for the payable write-off service (WebServiceBadDuePayout.asmx): 应付款免除单, each
    /// writing off part of what is owed to a vendor (应付 减少; no money moves).
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceBadDuePayout : WebService
    {
        private const string Category = "应付款免除";

        private static DataTable WriteOffs(string userID)
        {
            return Store.Table(userID, "应付账款免除单基本信息", "应付账款免除单编号", "免除日期:DateTime", "供货商简称",
                "免除金额:Decimal", "摘要", "经手人");
        }

        private static void Post(string userID, DataRow row)
        {
            Ledger.Counterparty(userID, row["应付账款免除单编号"].ToString(), row["供货商简称"].ToString(), "应付", (DateTime)row["免除日期"],
                Category, row["摘要"].ToString(), 0, (decimal)row["免除金额"], row["经手人"].ToString());
        }

        private static void Fill(DataRow row, DateTime BadPayoutDate, string Vendor, decimal Money, string Abstract, string Staff)
        {
            row["免除日期"] = BadPayoutDate;
            row["供货商简称"] = Vendor;
            row["免除金额"] = Money;
            row["摘要"] = Abstract;
            row["经手人"] = Staff;
        }

        /// <summary>The write-offs dated from FromDate up to BeforeDate (not included).</summary>
        [WebMethod]
        public DataSet GetBadDuePayoutList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.List(WriteOffs(Store.UserID(UserInfoString)), "应付账款免除单编号", "免除日期", FromDate, BeforeDate);
            }
        }

        [WebMethod]
        public bool InsertBadDuePayoutBaseInfo(string UserInfoString, string BadPayoutID, DateTime BadPayoutDate, string Vendor, decimal Money, string Abstract, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable writeOffs = WriteOffs(userID);
                if (DueBooks.Find(writeOffs, "应付账款免除单编号", BadPayoutID) != null)
                {
                    errorMessage = "该应付款免除单编号已经存在。";
                    return false;
                }
                DataRow row = writeOffs.NewRow();
                row["用户编号"] = userID;
                row["应付账款免除单编号"] = BadPayoutID;
                Fill(row, BadPayoutDate, Vendor, Money, Abstract, Staff);
                writeOffs.Rows.Add(row);
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateBadDuePayoutBaseInfo(string UserInfoString, string BadPayoutID, DateTime BadPayoutDate, string Vendor, decimal Money, string Abstract, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(WriteOffs(userID), "应付账款免除单编号", BadPayoutID);
                if (row == null)
                {
                    errorMessage = "该应付款免除单不存在。";
                    return false;
                }
                Fill(row, BadPayoutDate, Vendor, Money, Abstract, Staff);
                Ledger.Remove(userID, BadPayoutID);
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public string NewBadDuePayoutID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.NewID(WriteOffs(Store.UserID(UserInfoString)), "应付账款免除单编号", "YFMC");
            }
        }

        [WebMethod]
        public bool BadDuePayoutIDExist(string UserInfoString, string BadPayoutID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Find(WriteOffs(Store.UserID(UserInfoString)), "应付账款免除单编号", BadPayoutID) != null;
            }
        }

        [WebMethod]
        public bool DeleteBadDuePayout(string UserInfoString, string BadDuePayoutID, string VendorTemp, decimal MoneyTemp, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(WriteOffs(userID), "应付账款免除单编号", BadDuePayoutID);
                if (row == null)
                {
                    errorMessage = "该应付款免除单不存在。";
                    return false;
                }
                row.Table.Rows.Remove(row);
                Ledger.Remove(userID, BadDuePayoutID);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The payable ledger as the write-off screens show it (decreases under 免除金额).</summary>
        [WebMethod]
        public DataSet GetBadDuePayoutBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Book(Store.UserID(UserInfoString), "应付", "供货商简称", "应付金额", "免除金额", BeginDate, EndDate);
            }
        }

        [WebMethod]
        public DataSet GetBadDuePayoutBalanceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.BalanceList(Store.UserID(UserInfoString), "应付", "供货商简称");
            }
        }
    }
}
