using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClassLibraryData;
using Xunit;

/// <summary>
/// Each kind of money bill is added, reloaded, updated and deleted through its business class.
/// After each step the test checks the journal lines the bill leaves in the user's data file.
/// </summary>
public class MoneyBillTests
{
    // Each test's bills lie in a month of their own far ahead.
    static int year = 2100 + new Random().Next(700);
    /// <summary>
    /// Every business call writes its message here through ref, including the calls inside Bill's
    /// lambdas. Each test clears it first, so a message left by an earlier test cannot fail the
    /// next one.
    /// </summary>
    static string err = "";

    static DateTime NewMonth()
    {
        // Post-increment: this caller gets the current year and the next caller a later one, so
        // two calls never share a month.
        return new DateTime(year++, 5, 1);
    }

    static string NewName(string prefix)
    {
        // The first 8 hex digits of a fresh GUID keep names apart from those of other tests and
        // earlier runs.
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>One kind of bill through its business class (always the one ClassStaticData holds now).</summary>
    class Bill
    {
        public string IDColumn, DateColumn, MoneyColumn;
        public Func<string> NewID;
        public Func<string, bool> Exists, Delete;
        public Func<DateTime, DateTime, bool> Load;
        public Func<DataTable> List;
        // id, date, amount, the party that the round trip changes (an account, or the counterparty).
        public Func<string, DateTime, decimal, string, bool> Add, Update;
        // The journal lines a bill of this amount and party posts.
        public Func<decimal, string, string[]> Lines;
    }

    static string Money(string account, decimal income, decimal payout)
    {
        // "0.##" drops trailing zeros, so 100m gives "100" and 2.50m gives "2.5". Expected and
        // saved amounts go through the same format, so they compare as text.
        return "资金 " + account + " " + income.ToString("0.##") + " " + payout.ToString("0.##");
    }

    static string Party(string bargainer, string kind, decimal increase, decimal decrease)
    {
        return "往来 " + bargainer + " " + kind + " " + increase.ToString("0.##") + " " + decrease.ToString("0.##");
    }

    /// <summary>The bill's journal lines as the stand-in saved them, in the form of Money and Party.</summary>
    static string[] Lines(string billID)
    {
        DataSet data = new DataSet();
        // The whole file is read again on every call, so the lines reflect the latest save.
        data.ReadXml(Path.Combine(StandIn.Data, StandIn.User + ".xml"));
        List<string> lines = new List<string>();
        // The IDs checked here are letters and digits only, so the quoted filter needs no
        // escaping.
        string filter = "票据编号 = '" + billID + "'";
        // A table is absent until a line of its kind has been saved, so each table is read only
        // when present.
        if (data.Tables.Contains("资金流水"))
            lines.AddRange(data.Tables["资金流水"].Select(filter).Select(r => Money(r["账户名称"].ToString(), (decimal)r["收入金额"], (decimal)r["支出金额"])));
        if (data.Tables.Contains("往来流水"))
            lines.AddRange(data.Tables["往来流水"].Select(filter).Select(r => Party(r["往来单位名称"].ToString(), r["类别"].ToString(), (decimal)r["增加"], (decimal)r["减少"])));
        // Sorted so the comparison ignores table and row order. Callers sort their expected lines
        // the same way.
        return lines.OrderBy(l => l).ToArray();
    }

    static DataRow[] Rows(Bill bill, DateTime from, DateTime before, string id)
    {
        // Load is asserted so that a failed load cannot pass as an empty result. From is included
        // and before is not.
        Assert.True(bill.Load(from, before), err);
        return bill.List().Select(bill.IDColumn + " = '" + id + "'");
    }

    /// <summary>
    /// New ID, add, a fresh load shows it with its journal lines, update (date, amount, party),
    /// delete; the next new ID follows the added one.
    /// </summary>
    static void RoundTrip(Bill bill, string first, string second)
    {
        err = "";
        DateTime month = NewMonth(), day = month.AddDays(9);
        StandIn.SignIn();
        string id = bill.NewID();
        // The ID is capital letters, then the day the test runs (not the bill's date), then a
        // four-digit sequence.
        Assert.Matches(@"^[A-Z]+" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        // Date and sequence take 12 of the 20 characters, so the prefix has at most 8 letters.
        Assert.InRange(id.Length, 1, 20);
        Assert.False(bill.Exists(id), err);
        // Loading the month first puts the add below into a list whose range holds the bill's day.
        Assert.Empty(Rows(bill, month, month.AddMonths(1), id));
        Assert.True(bill.Add(id, day, 100, first), err);
        Assert.True(bill.Exists(id), err);
        Assert.Equal(bill.Lines(100, first).OrderBy(l => l), Lines(id));
        string next = bill.NewID();
        // The next ID keeps the prefix and date and adds one to the sequence: ...0041 is followed
        // by ...0042.
        Assert.Equal(id.Substring(0, id.Length - 4) + (int.Parse(id.Substring(id.Length - 4)) + 1).ToString("0000"), next);

        // Each phase signs in again, so the bill must be found by a fresh load and not only in the
        // list it was added to.
        StandIn.SignIn();
        DataRow row = Assert.Single(Rows(bill, month, month.AddMonths(1), id));
        // Boxed values compare by type as well as value, so the columns must hold a DateTime and a
        // decimal. A double 100 would not equal 100m.
        Assert.Equal(new object[] { day, 100m }, new[] { row[bill.DateColumn], row[bill.MoneyColumn] });
        // The 11th still lies in the month's range. The party switches from first to second.
        Assert.True(bill.Update(id, day.AddDays(1), 250, second), err);
        // Only the new amount and party appear: an update replaces the bill's lines rather than
        // adding to them.
        Assert.Equal(bill.Lines(250, second).OrderBy(l => l), Lines(id));

        StandIn.SignIn();
        row = Assert.Single(Rows(bill, month, month.AddMonths(1), id));
        Assert.Equal(new object[] { day.AddDays(1), 250m }, new[] { row[bill.DateColumn], row[bill.MoneyColumn] });
        Assert.True(bill.Delete(id), err);
        // Deleting the bill removes its journal lines too.
        Assert.Empty(Lines(id));
        StandIn.SignIn();
        Assert.Empty(Rows(bill, month, month.AddMonths(1), id));
        Assert.False(bill.Exists(id), err);
        // No call left a message, not even those that returned true.
        Assert.Equal("", err);
    }

    /// <summary>
    /// The payer is fixed for the bill, and the round trip varies only the receiving account. The
    /// bill posts one money line, income only.
    /// </summary>
    static Bill OtherIncome(string payer)
    {
        return new Bill
        {
            IDColumn = "收款单编号", DateColumn = "收款日期", MoneyColumn = "收款金额",
            NewID = () => ClassStaticData.OtherIncome.GetNewIncomeID(ref err),
            Exists = id => ClassStaticData.OtherIncome.IncomeIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.OtherIncome.Load(from, before, ref err),
            List = () => ClassStaticData.OtherIncome.IncomeListDS.Tables[0],
            Add = (id, d, m, a) => ClassStaticData.OtherIncome.Add(id, d, "其他收入", payer, "利息收入", "财务费用", m, "存款利息", a, StandIn.Staff, "", ref err),
            Update = (id, d, m, a) => ClassStaticData.OtherIncome.Update(id, d, "其他收入", payer, "利息收入", "财务费用", m, "存款利息", a, StandIn.Staff, "改过", ref err),
            Delete = id => ClassStaticData.OtherIncome.Delete(id, ref err),
            Lines = (m, a) => new[] { Money(a, m, 0) },
        };
    }

    /// <summary>
    /// Mirror of OtherIncome: the account pays out, giving one money line.
    /// </summary>
    static Bill OtherPayout(string payee)
    {
        return new Bill
        {
            IDColumn = "付款单编号", DateColumn = "付款日期", MoneyColumn = "付款金额",
            NewID = () => ClassStaticData.OtherPayout.GetNewPayoutID(ref err),
            Exists = id => ClassStaticData.OtherPayout.PayoutIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.OtherPayout.Load(from, before, ref err),
            List = () => ClassStaticData.OtherPayout.PayoutListDS.Tables[0],
            Add = (id, d, m, a) => ClassStaticData.OtherPayout.Add(id, d, "其他支出", payee, "房租", "管理费用", m, "三月房租", a, StandIn.Staff, "", ref err),
            Update = (id, d, m, a) => ClassStaticData.OtherPayout.Update(id, d, "其他支出", payee, "房租", "管理费用", m, "三月房租", a, StandIn.Staff, "改过", ref err),
            Delete = id => ClassStaticData.OtherPayout.Delete(id, ref err),
            Lines = (m, a) => new[] { Money(a, 0, m) },
        };
    }

    /// <summary>
    /// Borrowing brings money into the account and raises the creditor's 借入 balance by the same
    /// amount.
    /// </summary>
    static Bill BorrowMoney(string creditor)
    {
        return new Bill
        {
            IDColumn = "借入资金单编号", DateColumn = "借款日期", MoneyColumn = "借款金额",
            NewID = () => ClassStaticData.BorrowMoney.GetNewBorrowMoneyID(ref err),
            Exists = id => ClassStaticData.BorrowMoney.BorrowMoneyIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.BorrowMoney.Load(from, before, ref err),
            List = () => ClassStaticData.BorrowMoney.BorrowMoneyListDS.Tables[0],
            Add = (id, d, m, a) => ClassStaticData.BorrowMoney.Add(id, d, creditor, m, "周转", a, StandIn.Staff, "", ref err),
            Update = (id, d, m, a) => ClassStaticData.BorrowMoney.Update(id, d, creditor, m, "周转", a, StandIn.Staff, "改过", ref err),
            Delete = id => ClassStaticData.BorrowMoney.Delete(id, ref err),
            Lines = (m, a) => new[] { Money(a, m, 0), Party(creditor, "借入", m, 0) },
        };
    }

    /// <summary>
    /// Lending pays out of the account and raises the debtor's 借出 balance.
    /// </summary>
    static Bill LoanMoney(string debtor)
    {
        return new Bill
        {
            IDColumn = "借出资金单编号", DateColumn = "借款日期", MoneyColumn = "借款金额",
            NewID = () => ClassStaticData.LoanMoney.GetNewLoanMoneyID(ref err),
            Exists = id => ClassStaticData.LoanMoney.LoanMoneyIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.LoanMoney.Load(from, before, ref err),
            List = () => ClassStaticData.LoanMoney.LoanMoneyListDS.Tables[0],
            Add = (id, d, m, a) => ClassStaticData.LoanMoney.Add(id, d, debtor, m, "借给", a, StandIn.Staff, "", ref err),
            Update = (id, d, m, a) => ClassStaticData.LoanMoney.Update(id, d, debtor, m, "借给", a, StandIn.Staff, "改过", ref err),
            Delete = id => ClassStaticData.LoanMoney.Delete(id, ref err),
            Lines = (m, a) => new[] { Money(a, 0, m), Party(debtor, "借出", m, 0) },
        };
    }

    [Fact]
    public void OtherIncomeRoundTrip()
    {
        RoundTrip(OtherIncome(NewName("银行")), NewName("账户"), NewName("账户"));
    }

    [Fact]
    public void OtherPayoutRoundTrip()
    {
        RoundTrip(OtherPayout(NewName("房东")), NewName("账户"), NewName("账户"));
    }

    [Fact]
    public void BorrowMoneyRoundTrip()
    {
        RoundTrip(BorrowMoney(NewName("债权人")), NewName("账户"), NewName("账户"));
    }

    [Fact]
    public void LoanMoneyRoundTrip()
    {
        RoundTrip(LoanMoney(NewName("债务人")), NewName("账户"), NewName("账户"));
    }

    [Fact]
    public void ReturnBorrowMoneyRoundTrip()
    {
        string creditor = NewName("债权人");
        // The repayment mirrors the borrowing: money leaves the account and the creditor's 借入
        // balance falls.
        RoundTrip(new Bill
        {
            IDColumn = "借入资金归还单编号", DateColumn = "归还日期", MoneyColumn = "归还金额",
            NewID = () => ClassStaticData.ReturnBorrowMoney.GetNewReturnBorrowMoneyID(ref err),
            Exists = id => ClassStaticData.ReturnBorrowMoney.ReturnBorrowMoneyIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.ReturnBorrowMoney.Load(from, before, ref err),
            List = () => ClassStaticData.ReturnBorrowMoney.ReturnBorrowMoneyListDS.Tables[0],
            Add = (id, d, m, a) => ClassStaticData.ReturnBorrowMoney.Add(id, d, creditor, m, "还款", a, StandIn.Staff, "", ref err),
            Update = (id, d, m, a) => ClassStaticData.ReturnBorrowMoney.Update(id, d, creditor, m, "还款", a, StandIn.Staff, "改过", ref err),
            Delete = id => ClassStaticData.ReturnBorrowMoney.Delete(id, ref err),
            Lines = (m, a) => new[] { Money(a, 0, m), Party(creditor, "借入", 0, m) },
        }, NewName("账户"), NewName("账户"));
    }

    [Fact]
    public void ReturnLoanMoneyRoundTrip()
    {
        string debtor = NewName("债务人");
        // The collection mirrors the lending: money comes in and the debtor's 借出 balance falls.
        RoundTrip(new Bill
        {
            IDColumn = "借出资金归还单编号", DateColumn = "归还日期", MoneyColumn = "归还金额",
            NewID = () => ClassStaticData.ReturnLoanMoney.GetNewReturnLoanMoneyID(ref err),
            Exists = id => ClassStaticData.ReturnLoanMoney.ReturnLoanMoneyIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.ReturnLoanMoney.Load(from, before, ref err),
            List = () => ClassStaticData.ReturnLoanMoney.ReturnLoanMoneyListDS.Tables[0],
            Add = (id, d, m, a) => ClassStaticData.ReturnLoanMoney.Add(id, d, debtor, m, "收回", a, StandIn.Staff, "", ref err),
            Update = (id, d, m, a) => ClassStaticData.ReturnLoanMoney.Update(id, d, debtor, m, "收回", a, StandIn.Staff, "改过", ref err),
            Delete = id => ClassStaticData.ReturnLoanMoney.Delete(id, ref err),
            Lines = (m, a) => new[] { Money(a, m, 0), Party(debtor, "借出", 0, m) },
        }, NewName("账户"), NewName("账户"));
    }

    /// <summary>
    /// Lines is left unset because the kind of the write-off line depends on the counterparty, so
    /// each test sets it. No account is passed: a write-off moves no money.
    /// </summary>
    static Bill BadBLMoney()
    {
        // The party the round trip changes is the counterparty.
        return new Bill
        {
            IDColumn = "资金拆借免除单编号", DateColumn = "免除日期", MoneyColumn = "免除金额",
            NewID = () => ClassStaticData.BadBLMoney.GetNewBadBLMoneyID(ref err),
            Exists = id => ClassStaticData.BadBLMoney.BadBLMoneyIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.BadBLMoney.Load(from, before, ref err),
            List = () => ClassStaticData.BadBLMoney.BadBLMoneyListDS.Tables[0],
            Add = (id, d, m, b) => ClassStaticData.BadBLMoney.Add(id, d, b, m, "无力偿还", StandIn.Staff, ref err),
            Update = (id, d, m, b) => ClassStaticData.BadBLMoney.Update(id, d, b, m, "无力偿还", StandIn.Staff, ref err),
            Delete = id => ClassStaticData.BadBLMoney.Delete(id, ref err),
        };
    }

    [Fact]
    public void BadBLMoneyRoundTrip()
    {
        // Money was lent to the first counterparty and borrowed from the second, long before.
        string debtor = NewName("债务人"), creditor = NewName("债权人"), account = NewName("账户");
        // 2001 lies before every test month, so both debts already stand in the round trip's
        // month.
        DateTime before = new DateTime(2001, 1, 1);
        StandIn.SignIn();
        Assert.True(LoanMoney(debtor).Load(before, before.AddDays(1)), err);
        Assert.True(LoanMoney(debtor).Add(ClassStaticData.LoanMoney.GetNewLoanMoneyID(ref err), before, 1000, account), err);
        Assert.True(BorrowMoney(creditor).Load(before, before.AddDays(1)), err);
        Assert.True(BorrowMoney(creditor).Add(ClassStaticData.BorrowMoney.GetNewBorrowMoneyID(ref err), before, 1000, account), err);

        Bill bill = BadBLMoney();
        // The round trip writes off 100 against the debtor, then rewrites it as 250 against the
        // creditor. The line moves from Party(debtor, "借出", 0, 100) to Party(creditor, "借入", 0,
        // 250), and both amounts fit within the 1000 outstanding.
        bill.Lines = (m, b) => new[] { Party(b, b == debtor ? "借出" : "借入", 0, m) };
        RoundTrip(bill, debtor, creditor);
    }

    [Fact]
    public void VirementRoundTrip()
    {
        // into receives the money. The round trip varies the paying account, which is passed after
        // it.
        string into = NewName("账户");
        RoundTrip(new Bill
        {
            IDColumn = "转账单编号", DateColumn = "转账日期", MoneyColumn = "转账金额",
            NewID = () => ClassStaticData.Virement.GetNewVirementID(ref err),
            Exists = id => ClassStaticData.Virement.VirementIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.Virement.Load(from, before, ref err),
            List = () => ClassStaticData.Virement.VirementListDS.Tables[0],
            Add = (id, d, m, a) => ClassStaticData.Virement.Add(id, d, into, a, m, "存现", StandIn.Staff, "", ref err),
            Update = (id, d, m, a) => ClassStaticData.Virement.Update(id, d, into, a, m, "存现", StandIn.Staff, "改过", ref err),
            Delete = id => ClassStaticData.Virement.Delete(id, ref err),
            Lines = (m, a) => new[] { Money(a, 0, m), Money(into, m, 0) },
        }, NewName("账户"), NewName("账户"));
    }

    [Fact]
    public void ListsHoldTheRangeAndTheCacheServesOnlyTheSameRange()
    {
        err = "";
        DateTime month = NewMonth();
        string account = NewName("账户");
        StandIn.SignIn();
        Bill bill = OtherPayout(NewName("房东"));
        Assert.True(bill.Load(month, month.AddMonths(1)), err);
        string first = bill.NewID();
        // The first bill lies on the range's first day, the second on the first day after the
        // range.
        Assert.True(bill.Add(first, month, 10, account), err);
        string last = bill.NewID();
        Assert.True(bill.Add(last, month.AddMonths(1), 20, account), err);

        // From FromDate up to, not including, BeforeDate.
        StandIn.SignIn();
        Assert.Single(Rows(bill, month, month.AddMonths(1), first));
        // BeforeDate itself is excluded, so the bill on the next month's first day is not listed.
        Assert.Empty(Rows(bill, month, month.AddMonths(1), last));
        // Moving both ends on by a day takes that bill in.
        Assert.Single(Rows(bill, month.AddDays(1), month.AddMonths(1).AddDays(1), last));

        // A bill another client adds shows only once a different range is loaded.
        var other = new ClassLibraryOperation.OtherPayout.ClassOtherPayout(ClassStaticData.SystemParameter);
        // A separate object over the same system parameters, so ClassStaticData.OtherPayout's list
        // does not see its add. The range [month, month) holds no day.
        Assert.True(other.Load(month, month, ref err), err);
        string elsewhere = other.GetNewPayoutID(ref err);
        // The 4th lies inside both ranges checked below.
        Assert.True(other.Add(elsewhere, month.AddDays(3), "", "", "", "", 30, "", account, "", "", ref err), err);
        // This is the same range as the check above, so the cached list is served. The new bill is
        // missing even though its date falls inside the range.
        Assert.Empty(Rows(bill, month.AddDays(1), month.AddMonths(1).AddDays(1), elsewhere));
        // Starting from the 1st makes the range differ, so the list is reloaded and the bill
        // appears.
        Assert.Single(Rows(bill, month, month.AddMonths(1).AddDays(1), elsewhere));
        Assert.Equal("", err);
    }

    [Fact]
    public void RefusedChangesLeaveBillsAndJournalsAsTheyWere()
    {
        err = "";
        DateTime month = NewMonth();
        string account = NewName("账户"), other = NewName("账户");
        StandIn.SignIn();
        Bill income = OtherIncome(NewName("银行"));
        Assert.True(income.Load(month, month.AddMonths(1)), err);
        string id = income.NewID();
        Assert.True(income.Add(id, month, 10, account), err);

        // A taken ID, a bill the server lacks, one the list lacks.
        Assert.False(income.Add(id.ToLower(), month, 99, other));
        // A lower-case copy of a taken ID is refused as taken.
        Assert.Contains("已存在", err);
        err = "";
        Assert.False(income.Update(NewName("SK"), month, 99, other));
        Assert.Contains("不存在", err);
        err = "";
        Assert.False(income.Delete(NewName("SK")));
        Assert.Contains("该收款单不存在", err);
        // The refused add posted nothing for 99 to the other account: the bill keeps its single
        // line of 10 in.
        Assert.Equal(new[] { Money(account, 10, 0) }, Lines(id));

        // A transfer within one account, a write-off where nothing is lent or borrowed.
        err = "";
        Assert.True(ClassStaticData.Virement.Load(month, month.AddMonths(1), ref err), err);
        // The paying and receiving accounts are the same.
        Assert.False(ClassStaticData.Virement.Add(NewName("ZZ"), month, account, account, 5, "", "", "", ref err));
        Assert.Contains("不能相同", err);
        err = "";
        string nobody = NewName("单位");
        Assert.True(ClassStaticData.BadBLMoney.Load(month, month.AddMonths(1), ref err), err);
        // nobody has never lent or borrowed, so there is nothing to write off.
        Assert.False(ClassStaticData.BadBLMoney.Add(NewName("MC"), month, nobody, 5, "", "", ref err));
        Assert.Contains("无可免除", err);
        err = "";
        // The month belongs to this test alone, so any row here could only come from a refused
        // add.
        Assert.Empty(ClassStaticData.Virement.VirementListDS.Tables[0].Rows);
        Assert.Empty(ClassStaticData.BadBLMoney.BadBLMoneyListDS.Tables[0].Rows);
    }

    [Fact]
    public void WriteOffLowersWhatIsOutstandingOnItsDay()
    {
        err = "";
        DateTime month = NewMonth();
        string party = NewName("单位"), account = NewName("账户");
        StandIn.SignIn();
        // Lent 500 on the 1st, borrowed 800 on the 10th: the party is owed 300 from then on.
        Assert.True(LoanMoney(party).Load(month, month.AddMonths(1)), err);
        // Each LoanMoney(party) call builds a new Bill, but every one of them goes through the
        // same ClassStaticData.LoanMoney.
        Assert.True(LoanMoney(party).Add(LoanMoney(party).NewID(), month, 500, account), err);
        Assert.True(BorrowMoney(party).Load(month, month.AddMonths(1)), err);
        Assert.True(BorrowMoney(party).Add(BorrowMoney(party).NewID(), month.AddDays(9), 800, account), err);

        Bill bill = BadBLMoney();
        Assert.True(bill.Load(month, month.AddMonths(1)), err);
        string id = bill.NewID();
        // On the 6th only the loan of 500 stands, so the 200 comes off what the party owes: a 借出
        // line with a decrease of 200.
        Assert.True(bill.Add(id, month.AddDays(5), 200, party), err);
        Assert.Equal(new[] { Party(party, "借出", 0, 200) }, Lines(id));
        // Rewritten on a later day, leaving out its own earlier line.
        Assert.True(bill.Update(id, month.AddDays(20), 300, party), err);
        Assert.Equal(new[] { Party(party, "借入", 0, 300) }, Lines(id));
        Assert.Equal("", err);
    }
}
