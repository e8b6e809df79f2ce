using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// One kind of money bill (其他收入单, 借入资金单, 转账单 ...): its table, ID column and date
    /// column, and the journal lines (Ledger) a bill of this kind posts. Bill IDs are the kind's
    /// prefix, the day (yyyyMMdd) and a four-digit number, as the till numbers its sales.
    /// A list holds the bills dated from FromDate up to, not including, BeforeDate.
    /// </summary>
    public class MoneyBill
    {
        readonly string table, key, date, prefix, name;
        readonly string[] columns;
        // Writes the journal lines of a stored bill: user, bill ID, bill date, its row.
        readonly Action<string, string, DateTime, DataRow> post;
        // Answers why a bill with these values can't be stored ("" when it can): user, ID, values.
        readonly Func<string, string, object[], string> check;

        public MoneyBill(string table, string name, string prefix, Action<string, string, DateTime, DataRow> post, Func<string, string, object[], string> check, params string[] columns)
        {
            this.table = table;
            this.name = name;
            this.prefix = prefix;
            this.post = post;
            this.check = check ?? ((u, id, values) => "");
            this.columns = columns;
            key = columns[0];
            date = columns[1].Split(':')[0];
        }

        DataTable List(string userID)
        {
            return Store.Table(userID, table, columns);
        }

        DataRow Find(string userID, string id)
        {
            return List(userID).Select(key + " = " + Store.Quote(id ?? "")).FirstOrDefault();
        }

        public DataSet Load(string UserInfoString, DateTime FromDate, DateTime BeforeDate)
        {
            DataTable list = List(Store.UserID(UserInfoString));
            return Store.Result(list, list.Select("", date + ", " + key).Where(r => (DateTime)r[date] >= FromDate && (DateTime)r[date] < BeforeDate));
        }

        public string NewID(string UserInfoString)
        {
            return Store.NextID(List(Store.UserID(UserInfoString)), key, prefix);
        }

        public bool Exists(string UserInfoString, string id)
        {
            return Find(Store.UserID(UserInfoString), id) != null;
        }

        /// <summary>Stores a new bill (values: the columns after the ID, in order) and posts its lines.</summary>
        public bool Insert(string UserInfoString, string id, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            if (string.IsNullOrEmpty(id))
                errorMessage = name + "编号不能为空。";
            else if (Find(userID, id) != null)
                errorMessage = name + "编号“" + id + "”已存在。";
            else
                errorMessage = check(userID, id, values);
            if (errorMessage != "")
                return false;
            DataTable list = List(userID);
            DataRow row = list.NewRow();
            row["用户编号"] = userID;
            row[key] = id;
            Fill(row, values);
            list.Rows.Add(row);
            post(userID, row[key].ToString(), (DateTime)row[date], row);
            Store.Save(userID);
            return true;
        }

        /// <summary>Rewrites a bill and its journal lines.</summary>
        public bool Update(string UserInfoString, string id, ref string errorMessage, params object[] values)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow row = Find(userID, id);
            errorMessage = row == null ? name + "“" + id + "”不存在。" : check(userID, id, values);
            if (errorMessage != "")
                return false;
            Ledger.Remove(userID, row[key].ToString());
            Fill(row, values);
            post(userID, row[key].ToString(), (DateTime)row[date], row);
            Store.Save(userID);
            return true;
        }

        public bool Delete(string UserInfoString, string id, ref string errorMessage)
        {
            string userID = Store.UserID(UserInfoString);
            DataRow row = Find(userID, id);
            if (row == null)
            {
                errorMessage = name + "“" + id + "”不存在。";
                return false;
            }
            Ledger.Remove(userID, row[key].ToString());
            row.Table.Rows.Remove(row);
            Store.Save(userID);
            return true;
        }

        void Fill(DataRow row, object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                row[columns[i + 1].Split(':')[0]] = values[i] ?? "";
        }
    }

    /// <summary>
    /// The money bills' posting rules, one MoneyBill each: other income and payout move money in
    /// or out of their account; borrowing (收借入资金) and its repayment (还借入资金) move money in
    /// and out and raise and lower 借入; lending (付借出资金) and its repayment (还借出资金) move
    /// money out and in and raise and lower 借出; a write-off (资金拆借免除) moves no money and
    /// lowers what is outstanding with the counterparty; a transfer moves money out of one account
    /// and into the other.
    /// </summary>
    static class MoneyBills
    {
        public static readonly MoneyBill Income = new MoneyBill("其他收入单基本信息", "收款单", "YBSKD",
            (u, id, d, r) => Ledger.Money(u, id, Text(r, "收款账户"), d, Category(r, "其他收入"), Text(r, "交款单位"), Text(r, "摘要"), Money(r, "收款金额"), 0, Text(r, "经手人")),
            null, "收款单编号", "收款日期:DateTime", "业务分类", "交款单位", "收入分类", "核算类别", "收款金额:Decimal", "摘要", "收款账户", "经手人", "备注");

        public static readonly MoneyBill Payout = new MoneyBill("其他支出单基本信息", "付款单", "YBFKD",
            (u, id, d, r) => Ledger.Money(u, id, Text(r, "支出账户"), d, Category(r, "其他支出"), Text(r, "收款单位"), Text(r, "摘要"), 0, Money(r, "付款金额"), Text(r, "经手人")),
            null, "付款单编号", "付款日期:DateTime", "业务分类", "收款单位", "支出分类", "核算类别", "付款金额:Decimal", "摘要", "支出账户", "经手人", "备注");

        public static readonly MoneyBill Borrow = new MoneyBill("借入资金单基本信息", "借入资金单", "JRD",
            (u, id, d, r) => Lending(u, id, d, r, "收借入资金", "债权人", "借款金额", "收款账户", true, "借入", true),
            null, "借入资金单编号", "借款日期:DateTime", "债权人", "借款金额:Decimal", "摘要", "收款账户", "经手人", "备注");

        public static readonly MoneyBill ReturnBorrow = new MoneyBill("借入资金归还单基本信息", "借入资金归还单", "HCD",
            (u, id, d, r) => Lending(u, id, d, r, "还借入资金", "债权人", "归还金额", "支出账户", false, "借入", false),
            null, "借入资金归还单编号", "归还日期:DateTime", "债权人", "归还金额:Decimal", "摘要", "支出账户", "经手人", "备注");

        public static readonly MoneyBill Loan = new MoneyBill("借出资金单基本信息", "借出资金单", "JCD",
            (u, id, d, r) => Lending(u, id, d, r, "付借出资金", "债务人", "借款金额", "支出账户", false, "借出", true),
            null, "借出资金单编号", "借款日期:DateTime", "债务人", "借款金额:Decimal", "摘要", "支出账户", "经手人", "备注");

        public static readonly MoneyBill ReturnLoan = new MoneyBill("借出资金归还单基本信息", "借出资金归还单", "HRD",
            (u, id, d, r) => Lending(u, id, d, r, "还借出资金", "债务人", "归还金额", "收款账户", true, "借出", false),
            null, "借出资金归还单编号", "归还日期:DateTime", "债务人", "归还金额:Decimal", "摘要", "收款账户", "经手人", "备注");

        public static readonly MoneyBill BadBL = new MoneyBill("资金拆借免除单基本信息", "资金拆借免除单", "CJMCD",
            (u, id, d, r) => Ledger.Counterparty(u, id, Text(r, "资金往来单位"), Outstanding(u, id, Text(r, "资金往来单位"), d), d, "资金拆借免除", Text(r, "摘要"), 0, Money(r, "免除金额"), Text(r, "经手人")),
            (u, id, v) => Outstanding(u, id, Convert.ToString(v[1]), (DateTime)v[0]) == null ? "“" + v[1] + "”没有未结的借入或借出资金，无可免除。" : "",
            "资金拆借免除单编号", "免除日期:DateTime", "资金往来单位", "免除金额:Decimal", "摘要", "经手人");

        public static readonly MoneyBill Virement = new MoneyBill("转账单基本信息", "转账单", "ZZD",
            (u, id, d, r) =>
            {
                Ledger.Money(u, id, Text(r, "转出账户"), d, "转账", "", Text(r, "摘要"), 0, Money(r, "转账金额"), Text(r, "经手人"));
                Ledger.Money(u, id, Text(r, "转入账户"), d, "转账", "", Text(r, "摘要"), Money(r, "转账金额"), 0, Text(r, "经手人"));
            },
            (u, id, v) => string.Equals((string)v[1], (string)v[2], StringComparison.OrdinalIgnoreCase) ? "转出账户与转入账户不能相同。" : "",
            "转账单编号", "转账日期:DateTime", "转出账户", "转入账户", "转账金额:Decimal", "摘要", "经手人", "备注");

        static string Text(DataRow r, string column) { return r[column].ToString(); }
        static decimal Money(DataRow r, string column) { return (decimal)r[column]; }
        static string Category(DataRow r, string otherwise) { return Text(r, "业务分类") == "" ? otherwise : Text(r, "业务分类"); }

        // A borrowing, a lending or a repayment: money into (income) or out of the bill's account,
        // and the counterparty's 借入 or 借出 balance up (increase) or down.
        static void Lending(string userID, string id, DateTime d, DataRow r, string category, string bargainerColumn, string moneyColumn, string accountColumn,
            bool income, string kind, bool increase)
        {
            decimal money = Money(r, moneyColumn);
            string bargainer = Text(r, bargainerColumn);
            Ledger.Money(userID, id, Text(r, accountColumn), d, category, bargainer, Text(r, "摘要"), income ? money : 0, income ? 0 : money, Text(r, "经手人"));
            Ledger.Counterparty(userID, id, bargainer, kind, d, category, Text(r, "摘要"), increase ? money : 0, increase ? 0 : money, Text(r, "经手人"));
        }

        /// <summary>
        /// What a write-off of the counterparty's lending and borrowing lowers: 借出 when on the
        /// bill's day (leaving the bill itself out) the counterparty owes more than is owed to it,
        /// 借入 when less; null when the two are even.
        /// </summary>
        static string Outstanding(string userID, string billID, string bargainer, DateTime day)
        {
            Func<string, decimal> balance = kind => Ledger.CounterpartyJournal(userID)
                .Select("往来单位名称 = " + Store.Quote(bargainer) + " AND 类别 = " + Store.Quote(kind) + " AND 票据编号 <> " + Store.Quote(billID))
                .Where(j => ((DateTime)j["记账日期"]).Date <= day.Date)
                .Sum(j => (decimal)j["增加"] - (decimal)j["减少"]);
            decimal net = balance("借出") - balance("借入");
            return net > 0 ? "借出" : net < 0 ? "借入" : null;
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceIncome : WebService
    {
        static readonly MoneyBill Bill = MoneyBills.Income;

        [WebMethod]
        public DataSet GetIncomeList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Load(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertIncomeBaseInfo(string UserInfoString, string IncomeID, DateTime IncomeDate, string OperationCategory, string Bargainer, string IncomeCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, IncomeID, ref errorMessage, IncomeDate, OperationCategory, Bargainer, IncomeCategory, SummaryCategory, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateIncomeBaseInfo(string UserInfoString, string IncomeID, DateTime IncomeDate, string OperationCategory, string Bargainer, string IncomeCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, IncomeID, ref errorMessage, IncomeDate, OperationCategory, Bargainer, IncomeCategory, SummaryCategory, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public string NewIncomeID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool IncomeIDExist(string UserInfoString, string IncomeID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, IncomeID);
        }

        /// <summary>Deletes the bill as stored (the amount the client sends is not needed).</summary>
        [WebMethod]
        public bool DeleteIncome(string UserInfoString, string IncomeID, decimal TotalMoney, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, IncomeID, ref errorMessage);
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class ServicePayout : WebService
    {
        static readonly MoneyBill Bill = MoneyBills.Payout;

        [WebMethod]
        public DataSet GetPayoutList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Load(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertPayoutBaseInfo(string UserInfoString, string PayoutID, DateTime PayoutDate, string Category, string Bargainer, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, PayoutID, ref errorMessage, PayoutDate, Category, Bargainer, PayoutCategory, SummaryCategory, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public bool UpdatePayoutBaseInfo(string UserInfoString, string PayoutID, DateTime PayoutDate, string Category, string Bargainer, string PayoutCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, PayoutID, ref errorMessage, PayoutDate, Category, Bargainer, PayoutCategory, SummaryCategory, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public string NewPayoutID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool PayoutIDExist(string UserInfoString, string PayoutID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, PayoutID);
        }

        [WebMethod]
        public bool DeletePayout(string UserInfoString, string PayoutID, decimal d_Money, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, PayoutID, ref errorMessage);
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceBorrowMoney : WebService
    {
        static readonly MoneyBill Bill = MoneyBills.Borrow;

        [WebMethod]
        public DataSet GetBorrowMoneyList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Load(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertBorrowMoneyBaseInfo(string UserInfoString, string BorrowMoneyID, DateTime BorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, BorrowMoneyID, ref errorMessage, BorrowMoneyDate, Bargainer, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateBorrowMoneyBaseInfo(string UserInfoString, string BorrowMoneyID, DateTime BorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, BorrowMoneyID, ref errorMessage, BorrowMoneyDate, Bargainer, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public string NewBorrowMoneyID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool BorrowMoneyIDExist(string UserInfoString, string BorrowMoneyID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, BorrowMoneyID);
        }

        [WebMethod]
        public bool DeleteBorrowMoney(string UserInfoString, string BorrowMoneyID, decimal lMoney, string lAccountID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, BorrowMoneyID, ref errorMessage);
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceLoanMoney : WebService
    {
        static readonly MoneyBill Bill = MoneyBills.Loan;

        [WebMethod]
        public DataSet GetLoanMoneyList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Load(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertLoanMoneyBaseInfo(string UserInfoString, string LoanMoneyID, DateTime LoanMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, LoanMoneyID, ref errorMessage, LoanMoneyDate, Bargainer, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateLoanMoneyBaseInfo(string UserInfoString, string LoanMoneyID, DateTime LoanMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, LoanMoneyID, ref errorMessage, LoanMoneyDate, Bargainer, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public string NewLoanMoneyID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool LoanMoneyIDExist(string UserInfoString, string LoanMoneyID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, LoanMoneyID);
        }

        [WebMethod]
        public bool DeleteLoanMoney(string UserInfoString, string LoanMoneyID, decimal Money, string AccountID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, LoanMoneyID, ref errorMessage);
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceReturnBorrowMoney : WebService
    {
        static readonly MoneyBill Bill = MoneyBills.ReturnBorrow;

        [WebMethod]
        public DataSet GetReturnBorrowMoneyList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Load(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertReturnBorrowMoneyBaseInfo(string UserInfoString, string ReturnBorrowMoneyID, DateTime ReturnBorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, ReturnBorrowMoneyID, ref errorMessage, ReturnBorrowMoneyDate, Bargainer, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateReturnBorrowMoneyBaseInfo(string UserInfoString, string ReturnBorrowMoneyID, DateTime ReturnBorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, ReturnBorrowMoneyID, ref errorMessage, ReturnBorrowMoneyDate, Bargainer, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public string NewReturnBorrowMoneyID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool ReturnBorrowMoneyIDExist(string UserInfoString, string ReturnBorrowMoneyID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, ReturnBorrowMoneyID);
        }

        [WebMethod]
        public bool DeleteReturnBorrowMoney(string UserInfoString, string ReturnBorrowMoneyID, decimal cost, string conAccount, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, ReturnBorrowMoneyID, ref errorMessage);
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceReturnLoanMoney : WebService
    {
        static readonly MoneyBill Bill = MoneyBills.ReturnLoan;

        [WebMethod]
        public DataSet GetReturnLoanMoneyList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Load(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertReturnLoanMoneyBaseInfo(string UserInfoString, string ReturnLoanMoneyID, DateTime ReturnLoanMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, ReturnLoanMoneyID, ref errorMessage, ReturnLoanMoneyDate, Bargainer, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateReturnLoanMoneyBaseInfo(string UserInfoString, string ReturnLoanMoneyID, DateTime ReturnLoanMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, ReturnLoanMoneyID, ref errorMessage, ReturnLoanMoneyDate, Bargainer, Money, Abstract, Account, Staff, Memo);
        }

        [WebMethod]
        public string NewReturnLoanMoneyID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool ReturnLoanMoneyIDExist(string UserInfoString, string ReturnLoanMoneyID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, ReturnLoanMoneyID);
        }

        [WebMethod]
        public bool DeleteReturnLoanMoney(string UserInfoString, string ReturnLoanMoneyID, decimal cost, string conAccount, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, ReturnLoanMoneyID, ref errorMessage);
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceBadBLMoney : WebService
    {
        static readonly MoneyBill Bill = MoneyBills.BadBL;

        [WebMethod]
        public DataSet GetBadBLMoneyList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Load(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertBadBLMoneyBaseInfo(string UserInfoString, string BadBLMoneyID, DateTime BadBLMoneyDate, string Bargainer, decimal Money, string Abstract, string Staff, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, BadBLMoneyID, ref errorMessage, BadBLMoneyDate, Bargainer, Money, Abstract, Staff);
        }

        [WebMethod]
        public bool UpdateBadBLMoneyBaseInfo(string UserInfoString, string BadBLMoneyID, DateTime BadBLMoneyDate, string Bargainer, decimal Money, string Abstract, string Staff, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, BadBLMoneyID, ref errorMessage, BadBLMoneyDate, Bargainer, Money, Abstract, Staff);
        }

        [WebMethod]
        public string NewBadBLMoneyID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool BadBLMoneyIDExist(string UserInfoString, string BadBLMoneyID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, BadBLMoneyID);
        }

        [WebMethod]
        public bool DeleteBadBLMoney(string UserInfoString, string BadBLMoneyID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, BadBLMoneyID, ref errorMessage);
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceVirement : WebService
    {
        static readonly MoneyBill Bill = MoneyBills.Virement;

        [WebMethod]
        public DataSet GetVirementList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Load(UserInfoString, FromDate, BeforeDate);
        }

        [WebMethod]
        public bool InsertVirementBaseInfo(string UserInfoString, string VirementID, DateTime VirementDate, string OutAccount, string InAccount, decimal Money, string Abstract, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Insert(UserInfoString, VirementID, ref errorMessage, VirementDate, OutAccount, InAccount, Money, Abstract, Staff, Memo);
        }

        [WebMethod]
        public bool UpdateVirementBaseInfo(string UserInfoString, string VirementID, DateTime VirementDate, string OutAccount, string InAccount, decimal Money, string Abstract, string Staff, string Memo, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Update(UserInfoString, VirementID, ref errorMessage, VirementDate, OutAccount, InAccount, Money, Abstract, Staff, Memo);
        }

        [WebMethod]
        public string NewVirementID(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.NewID(UserInfoString);
        }

        [WebMethod]
        public bool VirementIDExist(string UserInfoString, string VirementID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Exists(UserInfoString, VirementID);
        }

        [WebMethod]
        public bool DeleteVirement(string UserInfoString, string VirementID, ref string errorMessage)
        {
            lock (Store.Sync) return Bill.Delete(UserInfoString, VirementID, ref errorMessage);
        }
    }
}
