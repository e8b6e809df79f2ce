using System;
using System.Data;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the receivable collection service (ServiceReceivableIncome.asmx):
    /// 应收账款收款单, each collecting from a customer into an account. A collection posts its income
    /// to the money journal and 应收 减少 for the customer to the counterparty journal.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceReceivableIncome : WebService
    {
        private const string Category = "应收款收款";

        private static DataTable Incomes(string userID)
        {
            return Store.Table(userID, "应收账款收款单基本信息", "应收账款收款单编号", "收款日期:DateTime", "顾客",
                "收款金额:Decimal", "摘要", "收款账户名称", "经手人");
        }

        private static void Post(string userID, DataRow row)
        {
            string id = row["应收账款收款单编号"].ToString(), buyer = row["顾客"].ToString(), summary = row["摘要"].ToString(),
                staff = row["经手人"].ToString();
            DateTime date = (DateTime)row["收款日期"];
            decimal money = (decimal)row["收款金额"];
            Ledger.Money(userID, id, row["收款账户名称"].ToString(), date, Category, buyer, summary, money, 0, staff);
            Ledger.Counterparty(userID, id, buyer, "应收", date, Category, summary, 0, money, staff);
        }

        private static void Fill(DataRow row, DateTime IncomeDate, string Buyer, decimal Money, string Abstract, string Account, string Staff)
        {
            row["收款日期"] = IncomeDate;
            row["顾客"] = Buyer;
            row["收款金额"] = Money;
            row["摘要"] = Abstract;
            row["收款账户名称"] = Account;
            row["经手人"] = Staff;
        }

        /// <summary>The collections dated from FromDate up to BeforeDate (not included).</summary>
        [WebMethod]
        public DataSet GetReceivableIncomeList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.List(Incomes(Store.UserID(UserInfoString)), "应收账款收款单编号", "收款日期", FromDate, BeforeDate);
            }
        }

        [WebMethod]
        public bool InsertReceivableIncomeBaseInfo(string UserInfoString, string IncomeID, DateTime IncomeDate, string Buyer, decimal Money, string Abstract, string Account, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable incomes = Incomes(userID);
                if (DueBooks.Find(incomes, "应收账款收款单编号", IncomeID) != null)
                {
                    errorMessage = "该应收款收款单编号已经存在。";
                    return false;
                }
                DataRow row = incomes.NewRow();
                row["用户编号"] = userID;
                row["应收账款收款单编号"] = IncomeID;
                Fill(row, IncomeDate, Buyer, Money, Abstract, Account, Staff);
                incomes.Rows.Add(row);
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateReceivableIncomeBaseInfo(string UserInfoString, string IncomeID, DateTime IncomeDate, string Buyer, decimal Money, string Abstract, string Account, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(Incomes(userID), "应收账款收款单编号", IncomeID);
                if (row == null)
                {
                    errorMessage = "该应收款收款单不存在。";
                    return false;
                }
                Fill(row, IncomeDate, Buyer, Money, Abstract, Account, Staff);
                Ledger.Remove(userID, IncomeID);
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public string NewReceivableIncomeID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.NewID(Incomes(Store.UserID(UserInfoString)), "应收账款收款单编号", "YSSK");
            }
        }

        [WebMethod]
        public bool ReceivableIncomeIDExist(string UserInfoString, string IncomeID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Find(Incomes(Store.UserID(UserInfoString)), "应收账款收款单编号", IncomeID) != null;
            }
        }

        /// <summary>Deletes the collection and its journal lines (the customer, amount and account sent are those of the stored bill).</summary>
        [WebMethod]
        public bool DeleteReceivableIncome(string UserInfoString, string ReceivableIncomeID, string Buyer, decimal Money, string Account, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(Incomes(userID), "应收账款收款单编号", ReceivableIncomeID);
                if (row == null)
                {
                    errorMessage = "该应收款收款单不存在。";
                    return false;
                }
                row.Table.Rows.Remove(row);
                Ledger.Remove(userID, ReceivableIncomeID);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The receivable ledger: every 应收 line dated from BeginDate up to EndDate (not included).</summary>
        [WebMethod]
        public DataSet GetReceivableIncomeBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Book(Store.UserID(UserInfoString), "应收", "顾客", "应收金额", "收款金额", BeginDate, EndDate);
            }
        }

        [WebMethod]
        public DataSet GetReceivableIncomeBalanceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.BalanceList(Store.UserID(UserInfoString), "应收", "顾客");
            }
        }

        /// <summary>What the customer owes (its 应收 balance).</summary>
        [WebMethod]
        public decimal GetReceivableIncomeBalance(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Ledger.CounterpartyBalance(Store.UserID(UserInfoString), BargainerName, "应收", null);
            }
        }
    }

    /// <summary>
    /// Stands in for the receivable write-off service (WebServiceBadReceivableIncome.asmx):
    /// 应收账款免除单, each writing off part of what a customer owes (应收 减少; no money moves).
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceBadReceivableIncome : WebService
    {
        private const string Category = "应收款免除";

        private static DataTable WriteOffs(string userID)
        {
            return Store.Table(userID, "应收账款免除单基本信息", "应收账款免除单编号", "免除日期:DateTime", "顾客",
                "免除金额:Decimal", "摘要", "经手人");
        }

        private static void Post(string userID, DataRow row)
        {
            Ledger.Counterparty(userID, row["应收账款免除单编号"].ToString(), row["顾客"].ToString(), "应收", (DateTime)row["免除日期"],
                Category, row["摘要"].ToString(), 0, (decimal)row["免除金额"], row["经手人"].ToString());
        }

        private static void Fill(DataRow row, DateTime BadIncomeDate, string Buyer, decimal Money, string Abstract, string Staff)
        {
            row["免除日期"] = BadIncomeDate;
            row["顾客"] = Buyer;
            row["免除金额"] = Money;
            row["摘要"] = Abstract;
            row["经手人"] = Staff;
        }

        /// <summary>The write-offs dated from FromDate up to BeforeDate (not included).</summary>
        [WebMethod]
        public DataSet GetBadReceivableIncomeList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.List(WriteOffs(Store.UserID(UserInfoString)), "应收账款免除单编号", "免除日期", FromDate, BeforeDate);
            }
        }

        [WebMethod]
        public bool InsertBadReceivableIncomeBaseInfo(string UserInfoString, string BadIncomeID, DateTime BadIncomeDate, string Buyer, decimal Money, string Abstract, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable writeOffs = WriteOffs(userID);
                if (DueBooks.Find(writeOffs, "应收账款免除单编号", BadIncomeID) != null)
                {
                    errorMessage = "该应收款免除单编号已经存在。";
                    return false;
                }
                DataRow row = writeOffs.NewRow();
                row["用户编号"] = userID;
                row["应收账款免除单编号"] = BadIncomeID;
                Fill(row, BadIncomeDate, Buyer, Money, Abstract, Staff);
                writeOffs.Rows.Add(row);
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool UpdateBadReceivableIncomeBaseInfo(string UserInfoString, string BadIncomeID, DateTime BadIncomeDate, string Buyer, decimal Money, string Abstract, string Staff, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(WriteOffs(userID), "应收账款免除单编号", BadIncomeID);
                if (row == null)
                {
                    errorMessage = "该应收款免除单不存在。";
                    return false;
                }
                Fill(row, BadIncomeDate, Buyer, Money, Abstract, Staff);
                Ledger.Remove(userID, BadIncomeID);
                Post(userID, row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public string NewBadReceivableIncomeID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.NewID(WriteOffs(Store.UserID(UserInfoString)), "应收账款免除单编号", "YSMC");
            }
        }

        [WebMethod]
        public bool BadReceivableIncomeIDExist(string UserInfoString, string BadIncomeID, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Find(WriteOffs(Store.UserID(UserInfoString)), "应收账款免除单编号", BadIncomeID) != null;
            }
        }

        [WebMethod]
        public bool DeleteBadReceivableIncome(string UserInfoString, string BadReceivableIncomeID, string Buyer, decimal Amount, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = DueBooks.Find(WriteOffs(userID), "应收账款免除单编号", BadReceivableIncomeID);
                if (row == null)
                {
                    errorMessage = "该应收款免除单不存在。";
                    return false;
                }
                row.Table.Rows.Remove(row);
                Ledger.Remove(userID, BadReceivableIncomeID);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The receivable ledger as the write-off screens show it (decreases under 免除金额).</summary>
        [WebMethod]
        public DataSet GetBadReceivableIncomeBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.Book(Store.UserID(UserInfoString), "应收", "顾客", "应收金额", "免除金额", BeginDate, EndDate);
            }
        }

        [WebMethod]
        public DataSet GetBadReceivableIncomeBalanceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return DueBooks.BalanceList(Store.UserID(UserInfoString), "应收", "顾客");
            }
        }

        [WebMethod]
        public decimal GetBadReceivableIncomeBalance(string UserInfoString, string BargainerName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Ledger.CounterpartyBalance(Store.UserID(UserInfoString), BargainerName, "应收", null);
            }
        }
    }
}
