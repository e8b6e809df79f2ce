using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.AccountInfo;
using ClassLibraryUserInfo;
using Xunit;

public class AccountTests
{
    static readonly DateTime Start = new DateTime(2024, 3, 1);

    /// <summary>
    /// Eight hex digits of a fresh GUID keep each test's names apart from rows left by other tests
    /// and runs, e.g. "账3f9a0c1b".
    /// </summary>
    static string NewName(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static DateTime Day(int n)
    {
        return Start.AddDays(n);
    }

    // Signs in again (new business objects) and loads the accounts whose 有效 is state.
    static ClassAccount Fresh(string state = "是")
    {
        StandIn.SignIn();
        string err = "";
        Assert.True(ClassStaticData.Account.Load(state, ref err), err);
        return ClassStaticData.Account;
    }

    /// <summary>
    /// The name is pasted between quotes unescaped, so it must hold no apostrophe; SingleOrDefault
    /// gives null for no match and throws for two.
    /// </summary>
    static DataRow Row(DataTable table, string column, string name)
    {
        return table.Select(column + " = '" + name + "'").SingleOrDefault();
    }

    static void Add(ClassAccount a, string name, decimal openBalance)
    {
        string err = "";
        Assert.True(a.Add(name, "", Day(0), openBalance, "", "", "", "", "", openBalance, ref err), err);
    }

    /// <summary>
    /// A user of its own, whose money and counterparty journals (as bills would have posted them)
    /// are written into the stand-in's data folder before the stand-in first reads that user; the
    /// signed-in account object is pointed at that user.
    /// </summary>
    static ClassAccount JournalUser(params object[][] lines)
    {
        StandIn.SignIn();
        ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        // A nine-digit ID starting with 9 (Next's upper bound is exclusive), so the journal lines
        // below belong to this user alone.
        user.UserID = "9" + new Random().Next(10000000, 99999999);
        DataSet data = new DataSet("Data");
        DataTable money = Journal(data, "资金流水", "账户名称"), counterparty = Journal(data, "往来流水", "往来单位名称", "类别");
        foreach (object[] line in lines)
        {
            // Money lines carry five items and Lend lines six; the count alone tells the two
            // journals apart.
            bool isMoney = line.Length == 5;
            DataTable journal = isMoney ? money : counterparty;
            DataRow row = journal.NewRow();
            row["用户编号"] = user.UserID;
            row["流水号"] = journal.Rows.Count + 1;
            row[isMoney ? "账户名称" : "往来单位名称"] = line[0];
            if (!isMoney)
                row["类别"] = line[4];
            row["记账日期"] = line[1];
            row["业务分类"] = line[2];
            row[isMoney ? "收入金额" : "增加"] = line[3];
            // In a Lend line item 4 is the kind (借出, 借入, 应收), so the decrease sits at item 5.
            row[isMoney ? "支出金额" : "减少"] = isMoney ? line[4] : line[5];
            journal.Rows.Add(row);
        }
        // The schema keeps 流水号, 记账日期 and the amounts typed when the file is read back; the file
        // must exist before Load below asks for this user.
        data.WriteXml(Path.Combine(StandIn.Data, user.UserID + ".xml"), XmlWriteMode.WriteSchema);
        ClassStaticData.Account.SetUserInfoString(user.GetUserInfoString());
        string err = "";
        Assert.True(ClassStaticData.Account.Load(ref err), err);
        return ClassStaticData.Account;
    }

    // The journal tables in the stand-in's column order (stubs/Server/src/Ledger.cs).
    static DataTable Journal(DataSet data, string name, params string[] keys)
    {
        // Only 资金流水 gets a 往来单位 column.
        DataTable table = data.Tables.Add(name);
        table.Columns.Add("用户编号");
        table.Columns.Add("流水号", typeof(int));
        foreach (string key in keys)
            table.Columns.Add(key);
        table.Columns.Add("记账日期", typeof(DateTime));
        table.Columns.Add("业务分类");
        table.Columns.Add("票据编号");
        if (name == "资金流水")
            table.Columns.Add("往来单位");
        table.Columns.Add("摘要");
        table.Columns.Add(name == "资金流水" ? "收入金额" : "增加", typeof(decimal));
        table.Columns.Add(name == "资金流水" ? "支出金额" : "减少", typeof(decimal));
        table.Columns.Add("经手人");
        return table;
    }

    static object[] Money(string account, DateTime date, string category, decimal income, decimal payout)
    {
        return new object[] { account, date, category, income, payout };
    }

    static object[] Lend(string bargainer, DateTime date, string category, decimal increase, string kind, decimal decrease = 0)
    {
        return new object[] { bargainer, date, category, increase, kind, decrease };
    }

    static decimal[] Column(DataTable table, string column)
    {
        // The cast throws on DBNull, so use it only on columns with no blank cells.
        return table.Rows.Cast<DataRow>().Select(r => (decimal)r[column]).ToArray();
    }

    [Fact]
    public void AddUpdateDeleteRoundTrip()
    {
        string name = NewName("账"), err = "";
        ClassAccount a = Fresh();
        Assert.True(a.Add(name, "一号账户", Day(0), 100m, "工商银行", "6222", "张三", "010-1", "备注", 120m, ref err), err);
        Assert.True(a.ShortNameExist(name));

        a = Fresh();
        DataRow row = Row(a.AccountListDS.Tables[0], "账户名称", name);
        // 当前余额 comes back as given (120), not recomputed from the opening balance of 100.
        Assert.Equal(new object[] { "一号账户", Day(0), 100m, "工商银行", "6222", "张三", "010-1", "备注", 120m },
            new[] { row["资金账户全称"], row["开户日期"], row["开户余额"], row["开户行"], row["账号"], row["联系人"], row["联系电话"], row["说明"], row["当前余额"] });
        // The upper-cased name still finds the account: its hex letters change case, so the lookup
        // ignores case.
        Assert.True(a.Update(name.ToUpper(), "二号账户", Day(1), 150m, "建设银行", "6333", "李四", "010-2", "改过", ref err), err);

        a = Fresh();
        row = Row(a.AccountListDS.Tables[0], "账户名称", name);
        Assert.Equal(new object[] { "二号账户", Day(1), 150m, "建设银行", "6333", "李四", "010-2", "改过" },
            new[] { row["资金账户全称"], row["开户日期"], row["开户余额"], row["开户行"], row["账号"], row["联系人"], row["联系电话"], row["说明"] });
        Assert.True(a.Delete(name, ref err), err);
        Assert.False(a.ShortNameExist(name));

        // Nothing names it in the journal, so it is gone, not just inactive.
        Assert.False(Fresh("").ShortNameExist(name));
        Assert.Equal("不存在", ClassStaticData.Account.AccountNameState(name, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void AccountInUseIsOnlyDeactivatedAndCanBeActivated()
    {
        string used = NewName("账"), unused = NewName("账"), err = "";
        ClassAccount a = JournalUser(Money(used, Day(1), "收入", 10m, 0m));
        Add(a, used, 0m);
        Add(a, unused, 0m);
        // AccountUsing answers true when the call fails, so false means the stand-in answered.
        Assert.True(a.AccountUsing(used, ref err), err);
        Assert.False(a.AccountUsing(unused, ref err), err);

        Assert.True(a.Delete(used, ref err), err);
        Assert.Equal("失效", a.AccountNameState(used, ref err));
        // Clearing Loaded makes Load fetch again instead of answering from the list already held.
        a.Loaded = false;
        Assert.True(a.Load("", ref err), err);
        Assert.True(a.ShortNameExist(used));

        Assert.True(a.ActiveAccount(used, ref err), err);
        a.Loaded = false;
        Assert.True(a.Load(ref err), err);
        Assert.True(a.ShortNameExist(used));
        Assert.False(a.ActiveAccount(NewName("无"), ref err));
        Assert.Contains("不存在", err);

        // A second account of the same name is refused and the list stays as it was.
        int count = a.RowCount;
        err = "";
        // The duplicate check ignores case too.
        Assert.False(a.Add(unused.ToUpper(), "", Day(0), 0m, "", "", "", "", "", 0m, ref err));
        Assert.Contains("已存在", err);
        Assert.Equal(count, a.AccountListDS.Tables[0].Rows.Count);
    }

    [Fact]
    public void BalancesAreOpeningBalancePlusJournal()
    {
        string name = NewName("账"), err = "";
        ClassAccount a = JournalUser(Money(name, Day(1), "收入", 50m, 0m), Money(name, Day(2), "支出", 0m, 20m), Money(NewName("账"), Day(2), "收入", 9m, 0m));
        Add(a, name, 100m);
        Assert.True(a.GetMoneyAccountBalanceList(ref err), err);
        DataRow row = Row(a.AccountBalanceListDS.Tables[0], "账户名称", name);
        // 100 + 50 − 20 = 130; the 9 booked to another account is left out.
        Assert.Equal(new object[] { 100m, 50m, 20m, 130m }, new[] { row["开户余额"], row["收入金额"], row["支出金额"], row["余额"] });

        // Raising the opening balance from 100 to 200 lifts the balance by the same 100, to 230.
        Assert.True(a.UpdateInitBalance(name, 100m, 200m, ref err), err);
        a.BalanceListLoaded = false;
        Assert.True(a.GetMoneyAccountBalanceList(ref err), err);
        Assert.Equal(230m, Row(a.AccountBalanceListDS.Tables[0], "账户名称", name)["余额"]);
    }

    [Fact]
    public void AccountLedgerIsTheRangeWithRunningBalance()
    {
        string name = NewName("账"), other = NewName("账"), err = "";
        ClassAccount a = JournalUser(Money(name, Day(1), "收入", 30m, 0m), Money(name, Day(3), "收入", 50m, 0m), Money(other, Day(3), "收入", 5m, 0m),
            Money(name, Day(4), "支出", 0m, 20m), Money(name, Day(9), "收入", 7m, 0m));
        Add(a, name, 100m);
        Add(a, other, 0m);
        Assert.True(a.GetMoneyBook(name, Day(3), Day(4), ref err), err);
        // The range opens at 100 + 30 = 130 (the Day 1 line before it), then +50 gives 180 and −20
        // gives 160; the Day 9 line falls outside.
        Assert.Equal(new[] { 180m, 160m }, Column(a.MoneyBookDS.Tables[0], "余额"));

        // All accounts' lines, each account's balance on its own; the filter picks one account
        // and shows zero amounts blank.
        Assert.True(a.GetMoneyBook("", Day(3), Day(4), ref err), err);
        // The two lines of name plus the 5 booked to other on Day 3.
        Assert.Equal(3, a.MoneyBookRowCount);
        a.GetMoneyBookByFilter(name);
        DataTable book = a.MoneyBookDSByFilter.Tables[0];
        Assert.Equal(2, a.MoneyBookRowCountByFilter);
        Assert.Equal(new[] { 180m, 160m }, Column(book, "余额"));
        Assert.Equal(new object[] { 50m, DBNull.Value, DBNull.Value, 20m },
            new[] { book.Rows[0]["收入金额"], book.Rows[0]["支出金额"], book.Rows[1]["收入金额"], book.Rows[1]["支出金额"] });
        a.GetMoneyBookByFilter(other);
        // other starts at 0, so its one line ends at 5.
        Assert.Equal(new[] { 5m }, Column(a.MoneyBookDSByFilter.Tables[0], "余额"));
    }

    [Fact]
    public void CounterpartyLedgerAndBalancesAreLentLessBorrowed()
    {
        string x = NewName("单位"), y = NewName("单位"), err = "";
        ClassAccount a = JournalUser(Lend(x, Day(1), "借出资金", 100m, "借出"), Lend(x, Day(3), "收回借款", 0m, "借出", 40m),
            Lend(x, Day(4), "借入资金", 50m, "借入"), Lend(x, Day(4), "销售", 999m, "应收"), Lend(y, Day(3), "借入资金", 30m, "借入"),
            Lend(x, Day(8), "借出资金", 5m, "借出"));
        // Only 借出 and 借入 lines count: x's Day 3 repayment and Day 4 borrowing plus y's borrowing,
        // while the 999 of kind 应收 is left out.
        Assert.True(a.GetMoneyBLBook(Day(3), Day(4), ref err), err);
        Assert.Equal(3, a.MoneyBLBookRowCount);
        a.GetMoneyBLBookByFilter(x);
        DataTable book = a.MoneyBLBookDSByFilter.Tables[0];
        // x opens the range at the 100 lent on Day 1; getting 40 back leaves 60, and borrowing 50
        // brings it to 10.
        Assert.Equal(new[] { 60m, 10m }, Column(book, "余额"));
        Assert.Equal(new object[] { 40m, 0m, 50m, DBNull.Value },
            new[] { book.Rows[0]["收入金额"], book.Rows[0]["支出金额"], book.Rows[1]["收入金额"], book.Rows[1]["支出金额"] });

        Assert.True(a.GetMoneyBLBalanceList(ref err), err);
        DataTable balances = a.MoneyBLBalanceListDS.Tables[0];
        Assert.Equal(2, a.MoneyBLBalanceListRowCount);
        DataRow row = Row(balances, "资金往来单位", x);
        // With no range every line counts: lent 100 − 40 + 5 = 65, borrowed 50, balance 65 − 50 =
        // 15; y only borrowed 30, so −30.
        Assert.Equal(new object[] { 65m, 50m, 15m }, new[] { row["借出余额"], row["借入余额"], row["余额"] });
        Assert.Equal(-30m, Row(balances, "资金往来单位", y)["余额"]);
    }

    [Fact]
    public void SummaryCategoriesComeFromIncomeAndPayoutCategories()
    {
        string income = NewName("收"), payout = NewName("支"), err = "";
        StandIn.SignIn();
        Assert.True(ClassStaticData.IncomeCategory.Load(ref err), err);
        Assert.True(ClassStaticData.IncomeCategory.Add(income, "营业外收入", "有效", "", ref err), err);
        Assert.True(ClassStaticData.PayoutCategory.Load(ref err), err);
        Assert.True(ClassStaticData.PayoutCategory.Add(payout, "管理费用", "有效", "", ref err), err);

        ClassAccount a = ClassStaticData.Account;
        Assert.True(a.LoadSummaryCategoryList(ref err), err);
        ComboBox cb = new ComboBox();
        // A leading space and upper case still find the category; the first item is the prompt.
        a.FillLoadSummaryCategoryComboBox(ref cb, " " + income.ToUpper());
        Assert.Equal(new[] { "- 请选择 -", "营业外收入" }, cb.Items.Cast<string>());
        a.FillLoadSummaryCategoryComboBox(ref cb, payout);
        Assert.Equal(new[] { "- 请选择 -", "管理费用" }, cb.Items.Cast<string>());
    }

    [Fact]
    public void LedgerCachesAndFailedLoads()
    {
        string name = NewName("账"), err = "";
        ClassAccount a = JournalUser(Money(name, Day(1), "收入", 10m, 0m), Lend(NewName("单位"), Day(1), "借出资金", 10m, "借出"));
        Add(a, name, 0m);
        Assert.True(a.GetMoneyBook(name, Day(0), Day(2), ref err), err);
        Assert.True(a.GetMoneyBLBook(Day(0), Day(2), ref err), err);

        // With the server out of reach, the ranges loaded last still come from the cache.
        a.SetServerAddress("127.0.0.1:1");
        Assert.True(a.GetMoneyBook(name, Day(0), Day(2), ref err), err);
        Assert.True(a.GetMoneyBLBook(Day(0), Day(2), ref err), err);

        // Other ranges and the lists fail, clear their own flags and leave the account list's.
        Assert.False(a.GetMoneyBook(name, Day(0), Day(3), ref err));
        Assert.False(a.GetMoneyBLBook(Day(0), Day(3), ref err));
        Assert.False(a.GetMoneyAccountBalanceList(ref err));
        Assert.False(a.GetMoneyBLBalanceList(ref err));
        Assert.False(a.LoadSummaryCategoryList(ref err));
        Assert.True(a.Loaded);

        // Back on line, the first ranges load again rather than answer from the emptied sets.
        a.SetServerAddress(StandIn.Server);
        err = "";
        Assert.True(a.GetMoneyBook(name, Day(0), Day(2), ref err), err);
        // Just the Day 1 money line, so the ledger was fetched anew.
        Assert.Equal(1, a.MoneyBookDS.Tables[0].Rows.Count);
        Assert.True(a.GetMoneyBLBook(Day(0), Day(2), ref err), err);
        Assert.Equal(1, a.MoneyBLBookDS.Tables[0].Rows.Count);

        // An account the server does not hold has no ledger.
        Assert.False(a.GetMoneyBook(NewName("无"), Day(0), Day(2), ref err));
        Assert.Contains("不存在", err);
    }
}
