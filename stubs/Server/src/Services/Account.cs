using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Money accounts (ServiceAccount.asmx): one table, 资金账户信息, 有效 = 是/否 for active or not.
    /// An account is in use while lines of the money journal (Ledger, 资金流水) name it: deleting it
    /// then only marks it 有效 = 否. Balances are the opening balance (开户余额) plus the journal;
    /// the account ledger is its journal lines, the counterparty money ledger the lines of 类别 借出
    /// and 借入 of the counterparty journal (往来流水), each with a running 余额 from the balance
    /// before the range. Ranges are whole days, both ends included.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceAccount : WebService
    {
        static readonly string[] Columns = { "账户名称", "资金账户全称", "开户日期:DateTime", "开户余额:Decimal", "开户行", "账号",
            "联系人", "联系电话", "说明", "当前余额:Decimal", "有效" };

        static DataTable List(string userID)
        {
            return Store.Table(userID, "资金账户信息", Columns);
        }

        static DataRow Find(string userID, string name)
        {
            DataRow[] found = List(userID).Select("账户名称 = " + Store.Quote(name));
            return found.Length > 0 ? found[0] : null;
        }

        static bool Using(string userID, string name)
        {
            return Ledger.MoneyJournal(userID).Select("账户名称 = " + Store.Quote(name)).Length > 0;
        }

        static string Missing(string name)
        {
            return "资金账户“" + name + "”不存在。";
        }

        // Journal lines of the days from begin to end, both included.
        internal static string Range(DateTime begin, DateTime end)
        {
            return "记账日期 >= #" + begin.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# AND 记账日期 < #"
                + end.Date.AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
        }

        static DataTable Book(params string[] columns)
        {
            DataTable book = new DataTable("Book");
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                book.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
            }
            return book;
        }

        static DataSet Answer(DataTable table)
        {
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }

        /// <summary>The accounts whose 有效 is State ("" or "%" for all).</summary>
        [WebMethod]
        public DataSet GetAccountList(string UserInfoString, string State, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = List(Store.UserID(UserInfoString));
                return Store.Result(list, State == "%" || State == "" ? list.Select() : list.Select("有效 = " + Store.Quote(State)));
            }
        }

        [WebMethod]
        public bool InsertAccountInfo(string UserInfoString, string ShortName, string FullName, DateTime OpenDate, decimal OpenBalance, string OpenBank, string Account, string LinkMan, string PhoneNo, string Memo, decimal CurrentBalance, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Find(userID, ShortName) != null)
                {
                    errorMessage = "资金账户“" + ShortName + "”已存在。";
                    return false;
                }
                DataTable list = List(userID);
                DataRow row = list.NewRow();
                row["用户编号"] = userID;
                row["账户名称"] = ShortName;
                row["当前余额"] = CurrentBalance;
                row["有效"] = "是";
                list.Rows.Add(Fill(row, FullName, OpenDate, OpenBalance, OpenBank, Account, LinkMan, PhoneNo, Memo));
                Store.Save(userID);
                return true;
            }
        }

        static DataRow Fill(DataRow row, string fullName, DateTime openDate, decimal openBalance, string bank, string account, string linkMan, string phoneNo, string memo)
        {
            row["资金账户全称"] = fullName;
            row["开户日期"] = openDate;
            row["开户余额"] = openBalance;
            row["开户行"] = bank;
            row["账号"] = account;
            row["联系人"] = linkMan;
            row["联系电话"] = phoneNo;
            row["说明"] = memo;
            return row;
        }

        [WebMethod]
        public bool UpdateAccountInfo(string UserInfoString, string ShortName, string FullName, DateTime OpenDate, decimal OpenBalance, string Bank, string AccountID, string LinkMan, string PhoneNo, string Memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, ShortName);
                if (row == null)
                {
                    errorMessage = Missing(ShortName);
                    return false;
                }
                Fill(row, FullName, OpenDate, OpenBalance, Bank, AccountID, LinkMan, PhoneNo, Memo);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Removes the account, or only marks it 有效 = 否 while journal lines name it.</summary>
        [WebMethod]
        public bool DeleteAccountInfo(string UserInfoString, string AccountName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, AccountName);
                if (row == null)
                {
                    errorMessage = Missing(AccountName);
                    return false;
                }
                if (Using(userID, AccountName))
                    row["有效"] = "否";
                else
                    row.Table.Rows.Remove(row);
                Store.Save(userID);
                return true;
            }
        }

        [WebMethod]
        public bool AccountUsing(string UserInfoString, string AccountName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                return Using(Store.UserID(UserInfoString), AccountName);
            }
        }

        [WebMethod]
        public bool ActiveAccount(string UserInfoString, string AccountName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, AccountName);
                if (row == null)
                {
                    errorMessage = Missing(AccountName);
                    return false;
                }
                row["有效"] = "是";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>"有效", "失效" (deleted while in use) or "不存在".</summary>
        [WebMethod]
        public string AccountNameState(string UserInfoString, string AccountName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow row = Find(Store.UserID(UserInfoString), AccountName);
                return row == null ? "不存在" : row["有效"].ToString() == "否" ? "失效" : "有效";
            }
        }

        [WebMethod]
        public bool UpdateAccountInitBalance(string UserInfoString, string Account, decimal InitMoney, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow row = Find(userID, Account);
                if (row == null)
                {
                    errorMessage = Missing(Account);
                    return false;
                }
                row["开户余额"] = InitMoney;
                Store.Save(userID);
                return true;
            }
        }

        static decimal OpeningBalance(DataRow account)
        {
            return account["开户余额"] == DBNull.Value ? 0 : (decimal)account["开户余额"];
        }

        /// <summary>Every account with its opening balance, the journal's income and payout, and its balance.</summary>
        [WebMethod]
        public DataSet GetMoneyAccountBalanceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable journal = Ledger.MoneyJournal(userID);
                DataTable balances = Book("账户名称", "开户余额:Decimal", "收入金额:Decimal", "支出金额:Decimal", "余额:Decimal", "有效");
                foreach (DataRow account in List(userID).Rows)
                {
                    string name = account["账户名称"].ToString();
                    DataRow[] lines = journal.Select("账户名称 = " + Store.Quote(name));
                    balances.Rows.Add(name, OpeningBalance(account), lines.Sum(r => (decimal)r["收入金额"]), lines.Sum(r => (decimal)r["支出金额"]),
                        OpeningBalance(account) + Ledger.MoneyBalance(userID, name, null), account["有效"]);
                }
                return Answer(balances);
            }
        }

        /// <summary>
        /// The account's journal lines in the range, each with the account's balance after it; all
        /// accounts' lines (each account's balance on its own) when moneyAccountName is "" or "%".
        /// </summary>
        [WebMethod]
        public DataSet GetMoneyBook(string UserInfoString, string moneyAccountName, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable book = Book("流水号:Int32", "账户名称", "记账日期:DateTime", "业务分类", "票据编号", "往来单位", "摘要",
                    "收入金额:Decimal", "支出金额:Decimal", "余额:Decimal", "经手人");
                bool all = moneyAccountName == "" || moneyAccountName == "%";
                DataRow one = all ? null : Find(userID, moneyAccountName);
                if (!all && one == null)
                {
                    errorMessage = Missing(moneyAccountName);
                    return Answer(book);
                }
                Dictionary<string, decimal> balance = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow account in all ? List(userID).Select() : new[] { one })
                    balance[account["账户名称"].ToString()] = OpeningBalance(account)
                        + Ledger.MoneyBalance(userID, account["账户名称"].ToString(), BeginDate.Date.AddDays(-1));
                foreach (DataRow line in Ledger.MoneyJournal(userID).Select(Range(BeginDate, EndDate), "账户名称, 记账日期, 流水号"))
                {
                    string name = line["账户名称"].ToString();
                    if (!balance.ContainsKey(name))
                        continue;
                    balance[name] += (decimal)line["收入金额"] - (decimal)line["支出金额"];
                    book.Rows.Add(line["流水号"], name, line["记账日期"], line["业务分类"], line["票据编号"], line["往来单位"], line["摘要"],
                        line["收入金额"], line["支出金额"], balance[name], line["经手人"]);
                }
                return Answer(book);
            }
        }

        /// <summary>
        /// The purposes money may be booked under: each income and payout category (收支分类) with
        /// its 核算类别.
        /// </summary>
        [WebMethod]
        public DataSet GetSummaryCategoryList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable list = Book("收支分类", "核算类别", "类型");
                foreach (DataRow row in Categories.List(userID, Categories.Income).Rows)
                    list.Rows.Add(row[Categories.Income.Column], row["核算类别"], "收入");
                foreach (DataRow row in Categories.List(userID, Categories.Payout).Rows)
                    list.Rows.Add(row[Categories.Payout.Column], row["核算类别"], "支出");
                return Answer(list);
            }
        }

        static readonly string[] LendKinds = { "借出", "借入" };

        // Money lent to a counterparty goes out (支出) and comes back in (收入); money borrowed the
        // other way round. 余额 is what the counterparty owes: lent less borrowed.
        static decimal LentLessBorrowed(string userID, string bargainer, DateTime? upTo)
        {
            return Ledger.CounterpartyBalance(userID, bargainer, "借出", upTo) - Ledger.CounterpartyBalance(userID, bargainer, "借入", upTo);
        }

        static DataRow[] LendLines(string userID, string filter)
        {
            return Ledger.CounterpartyJournal(userID).Select("(类别 = '借出' OR 类别 = '借入')" + (filter == "" ? "" : " AND " + filter),
                "往来单位名称, 记账日期, 流水号");
        }

        /// <summary>The 借出 and 借入 lines of every counterparty in the range, with the counterparty's balance after each.</summary>
        [WebMethod]
        public DataSet GetMoneyBLBook(string UserInfoString, DateTime BeginDate, DateTime EndDate, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable book = Book("流水号:Int32", "资金往来单位", "类别", "记账日期:DateTime", "业务分类", "票据编号", "摘要",
                    "收入金额:Decimal", "支出金额:Decimal", "余额:Decimal", "经手人");
                Dictionary<string, decimal> balance = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow line in LendLines(userID, Range(BeginDate, EndDate)))
                {
                    string name = line["往来单位名称"].ToString();
                    if (!balance.ContainsKey(name))
                        balance[name] = LentLessBorrowed(userID, name, BeginDate.Date.AddDays(-1));
                    bool lent = line["类别"].ToString() == "借出";
                    decimal income = (decimal)line[lent ? "减少" : "增加"], payout = (decimal)line[lent ? "增加" : "减少"];
                    balance[name] += payout - income;
                    book.Rows.Add(line["流水号"], name, line["类别"], line["记账日期"], line["业务分类"], line["票据编号"], line["摘要"],
                        income, payout, balance[name], line["经手人"]);
                }
                return Answer(book);
            }
        }

        /// <summary>Every counterparty with 借出 or 借入 lines: both balances and what it owes (余额).</summary>
        [WebMethod]
        public DataSet GetMoneyBLBalanceList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable list = Book("资金往来单位", "借出余额:Decimal", "借入余额:Decimal", "余额:Decimal");
                foreach (string name in LendLines(userID, "").Select(r => r["往来单位名称"].ToString()).Distinct(StringComparer.OrdinalIgnoreCase))
                    list.Rows.Add(name, Ledger.CounterpartyBalance(userID, name, "借出", null), Ledger.CounterpartyBalance(userID, name, "借入", null),
                        LentLessBorrowed(userID, name, null));
                return Answer(list);
            }
        }
    }
}
