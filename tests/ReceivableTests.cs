using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.ReceivableIncome;
using Xunit;

public class ReceivableTests
{
    /// <summary>
    /// Bills are dated two days back, so the range [Day, Next) holds them and today's other bills
    /// stay out.
    /// </summary>
    static readonly DateTime Day = DateTime.Today.AddDays(-2), Next = Day.AddDays(1);

    /// <summary>
    /// A new customer per test keeps its balances and ledger filters free of other tests' bills,
    /// which is why a balance can return to 0 after the delete.
    /// </summary>
    static string NewBuyer()
    {
        return "顾客" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>
    /// Null when no row carries the ID; throws if two rows do.
    /// </summary>
    static DataRow Bill(DataSet list, string column, string id)
    {
        return list.Tables[0].Rows.Cast<DataRow>().SingleOrDefault(r => r[column].ToString() == id);
    }

    [Fact]
    public void CollectionIsAddedUpdatedAndDeletedAndBringsMoneyIn()
    {
        StandIn.SignIn();
        ClassReceivableIncome incomes = ClassStaticData.ReceivableIncome;
        string err = "", buyer = NewBuyer();
        string id = incomes.GetNewReceivableIncomeID(ref err);
        // The ID carries the day it was issued, not the bill's date: a bill dated two days back
        // still gets today's digits.
        Assert.Matches("^YSSK" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.False(incomes.ReceivableIncomeIDExist(id, ref err));
        Assert.True(incomes.Load(Day, Next, ref err), err);
        Assert.True(incomes.Add(id, Day.AddHours(10), buyer, 200m, "收货款", "现金", StandIn.Staff, ref err), err);
        Assert.True(incomes.ReceivableIncomeIDExist(id, ref err), err);

        // A second object reads from the server rather than from the list the first one keeps, so
        // the check sees what was stored.
        ClassReceivableIncome fresh = new ClassReceivableIncome(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(Day, Next, ref err), err);
        DataRow row = Bill(fresh.ReceivableIncomeListDS, "应收账款收款单编号", id);
        Assert.Equal(new object[] { Day.AddHours(10), buyer, 200m, "收货款", "现金", StandIn.Staff },
            new[] { row["收款日期"], row["顾客"], row["收款金额"], row["摘要"], row["收款账户名称"], row["经手人"] });
        // Each collection writes exactly one money line keyed by its bill ID: cash in, nothing
        // out.
        DataRow money = Assert.Single(PayableTests.MoneyLines(id));
        Assert.Equal(new object[] { "现金", buyer, 200m, 0m }, new[] { money["账户名称"], money["往来单位"], money["收入金额"], money["支出金额"] });
        // A collection lowers what the customer owes; with no sales it goes below zero: 0 - 200 =
        // -200.
        Assert.Equal(-200m, incomes.GetReceivableIncomeBalance(buyer, ref err));

        Assert.True(incomes.Update(id, Day.AddHours(10), buyer, 150m, "改", "银行", StandIn.Staff, ref err), err);
        // Loaded is cleared so the next Load goes back to the server and shows the update.
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Equal(150m, Bill(fresh.ReceivableIncomeListDS, "应收账款收款单编号", id)["收款金额"]);
        // The update rewrites the same money line, taking the new account and amount, rather than
        // adding a second one.
        money = Assert.Single(PayableTests.MoneyLines(id));
        Assert.Equal(new object[] { "银行", 150m }, new[] { money["账户名称"], money["收入金额"] });

        Assert.True(incomes.Delete(id, ref err), err);
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Null(Bill(fresh.ReceivableIncomeListDS, "应收账款收款单编号", id));
        Assert.False(incomes.ReceivableIncomeIDExist(id, ref err));
        Assert.Empty(PayableTests.MoneyLines(id));
        // Deleting the bill also removes its money line and its share of the balance.
        Assert.Equal(0m, incomes.GetReceivableIncomeBalance(buyer, ref err));
        // err stays empty only if no call above wrote a message.
        Assert.Equal("", err);
    }

    [Fact]
    public void WriteOffIsAddedUpdatedAndDeleted()
    {
        StandIn.SignIn();
        ClassBadReceivableIncome writeOffs = ClassStaticData.BadReceivableIncome;
        string err = "", buyer = NewBuyer();
        string id = writeOffs.GetNewBadReceivableIncomeID(ref err);
        Assert.Matches("^YSMC" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.False(writeOffs.BadReceivableIncomeIDExist(id, ref err));
        Assert.True(writeOffs.Load(Day, Next, ref err), err);
        Assert.True(writeOffs.Add(id, Day.AddHours(9), buyer, 30m, "坏账", StandIn.Staff, ref err), err);
        Assert.True(writeOffs.BadReceivableIncomeIDExist(id, ref err), err);

        ClassBadReceivableIncome fresh = new ClassBadReceivableIncome(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(Day, Next, ref err), err);
        DataRow row = Bill(fresh.BadReceivableIncomeListDS, "应收账款免除单编号", id);
        Assert.Equal(new object[] { Day.AddHours(9), buyer, 30m, "坏账", StandIn.Staff },
            new[] { row["免除日期"], row["顾客"], row["免除金额"], row["摘要"], row["经手人"] });
        // A write-off lowers the balance like a collection: 0 - 30 = -30.
        Assert.Equal(-30m, writeOffs.GetBadReceivableIncomeBalance(buyer, ref err));

        Assert.True(writeOffs.Update(id, Day.AddHours(9), buyer, 35m, "改", StandIn.Staff, ref err), err);
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Equal(35m, Bill(fresh.BadReceivableIncomeListDS, "应收账款免除单编号", id)["免除金额"]);

        Assert.True(writeOffs.Delete(id, ref err), err);
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Null(Bill(fresh.BadReceivableIncomeListDS, "应收账款免除单编号", id));
        Assert.False(writeOffs.BadReceivableIncomeIDExist(id, ref err));
        Assert.Equal(0m, writeOffs.GetBadReceivableIncomeBalance(buyer, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void CollectionsAndWriteOffsShowInTheReceivableLedgerAndBalances()
    {
        StandIn.SignIn();
        ClassReceivableIncome incomes = ClassStaticData.ReceivableIncome;
        ClassBadReceivableIncome writeOffs = ClassStaticData.BadReceivableIncome;
        string err = "", buyer = NewBuyer();
        // The collection list is loaded from the day before so a bill before the ledger's range
        // can be added.
        Assert.True(incomes.Load(Day.AddDays(-1), Next, ref err), err);
        Assert.True(writeOffs.Load(Day, Next, ref err), err);
        string before = incomes.GetNewReceivableIncomeID(ref err);
        // This collection falls before the ledger's range: it is not listed, but it is carried
        // into the opening balance.
        Assert.True(incomes.Add(before, Day.AddDays(-1), buyer, 20m, "上日收款", "现金", StandIn.Staff, ref err), err);
        string received = incomes.GetNewReceivableIncomeID(ref err);
        Assert.True(incomes.Add(received, Day.AddHours(8), buyer, 200m, "收货款", "现金", StandIn.Staff, ref err), err);
        string waived = writeOffs.GetNewBadReceivableIncomeID(ref err);
        Assert.True(writeOffs.Add(waived, Day.AddHours(9), buyer, 30m, "坏账", StandIn.Staff, ref err), err);

        Assert.True(incomes.GetReceivableIncomeBook(Day, Next, ref err), err);
        incomes.GetReceivableIncomeBookByFilter(buyer);
        DataRow[] lines = incomes.ReceivableIncomeBookDSByFilter.Tables[0].Select();
        Assert.Equal(new[] { received, waived }, lines.Select(r => r["票据编号"].ToString()));
        // A collection line has no receivable amount, and its balance includes the earlier day:
        // -20 - 200 = -220.
        Assert.Equal(new object[] { Day.AddHours(8), "收货款", 200m, DBNull.Value, -220m },
            new[] { lines[0]["记账日期"], lines[0]["摘要"], lines[0]["收款金额"], lines[0]["应收金额"], lines[0]["余额"] });
        // The write-off shows in the collection ledger's 收款金额 column and lowers the balance
        // further: -220 - 30 = -250.
        Assert.Equal(new object[] { 30m, -250m }, new[] { lines[1]["收款金额"], lines[1]["余额"] });
        // Shown again from the cached ledger, the customer's lines are the same.
        Assert.True(incomes.GetReceivableIncomeBook(Day, Next, ref err), err);
        incomes.GetReceivableIncomeBookByFilter(buyer);
        Assert.Equal(new object[] { 200m, 30m }, incomes.ReceivableIncomeBookDSByFilter.Tables[0].Select().Select(r => r["收款金额"]));

        Assert.True(writeOffs.GetBadReceivableIncomeBook(Day, Next, ref err), err);
        writeOffs.GetBadReceivableIncomeBookByFilter(buyer);
        // Filtering twice leaves the same two lines, not four.
        writeOffs.GetBadReceivableIncomeBookByFilter(buyer);
        // The write-off ledger also lists the collection, with its amount in 免除金额.
        Assert.Equal(new object[] { 200m, 30m }, writeOffs.BadReceivableIncomeBookDSByFilter.Tables[0].Select().Select(r => r["免除金额"]));

        Assert.True(incomes.GetReceivableIncomeBalanceList(ref err), err);
        // The balance list counts every bill of the customer: -20 - 200 - 30 = -250.
        Assert.Equal(-250m, incomes.ReceivableIncomeBalanceListDS.Tables[0].Select("顾客 = '" + buyer + "'").Single()["余额"]);
        Assert.True(incomes.Delete(received, ref err), err);
        Assert.True(writeOffs.GetBadReceivableIncomeBalanceList(ref err), err);
        // The write-off balance list is read after the 200 collection is deleted: -20 - 30 = -50.
        Assert.Equal(-50m, writeOffs.BadReceivableIncomeBalanceListDS.Tables[0].Select("顾客 = '" + buyer + "'").Single()["余额"]);
        Assert.Equal("", err);
    }

    [Fact]
    public void LedgersAreCachedPerRangeAndAFailedLoadClearsItsOwnFlag()
    {
        StandIn.SignIn();
        ClassReceivableIncome incomes = ClassStaticData.ReceivableIncome;
        ClassBadReceivableIncome writeOffs = ClassStaticData.BadReceivableIncome;
        string err = "", buyer = NewBuyer();
        Assert.True(incomes.Load(Day, Next, ref err), err);
        Assert.True(incomes.GetReceivableIncomeBook(Day, Next, ref err), err);
        Assert.True(writeOffs.GetBadReceivableIncomeBook(Day, Next, ref err), err);

        // The same range comes from the cache: a new collection shows only in another range's load.
        Assert.True(incomes.Add(incomes.GetNewReceivableIncomeID(ref err), Day.AddHours(8), buyer, 10m, "", "现金", StandIn.Staff, ref err), err);
        // Same range as before, so both ledgers are served from what was loaded earlier.
        Assert.True(incomes.GetReceivableIncomeBook(Day, Next, ref err), err);
        Assert.True(writeOffs.GetBadReceivableIncomeBook(Day, Next, ref err), err);
        Assert.Empty(incomes.ReceivableIncomeBookDS.Tables[0].Select("顾客 = '" + buyer + "'"));
        Assert.Empty(writeOffs.BadReceivableIncomeBookDS.Tables[0].Select("顾客 = '" + buyer + "'"));
        // A different end date forces a load, which picks up the new collection.
        Assert.True(writeOffs.GetBadReceivableIncomeBook(Day, Next.AddDays(1), ref err), err);
        Assert.Single(writeOffs.BadReceivableIncomeBookDS.Tables[0].Select("顾客 = '" + buyer + "'"));

        // A failed load of another range leaves nothing cached; the collection list keeps its cache.
        string down = "127.0.0.1:" + (StandIn.Port + 5);
        incomes.SetServerAddress(down);
        writeOffs.SetServerAddress(down);
        Assert.False(incomes.GetReceivableIncomeBook(Day, Next.AddDays(1), ref err));
        // This range loaded fine before, but the failed load of another range dropped the cache,
        // so it goes to the server and fails.
        Assert.False(incomes.GetReceivableIncomeBook(Day, Next, ref err));
        // The write-off ledger's cached range is now the longer one, so this range needs a load
        // and fails.
        Assert.False(writeOffs.GetBadReceivableIncomeBook(Day, Next, ref err));
        // The write-off ledger's own failure at the line above cleared its cache too.
        Assert.False(writeOffs.GetBadReceivableIncomeBook(Day, Next.AddDays(1), ref err));
        Assert.False(incomes.GetReceivableIncomeBalanceList(ref err));
        // The collection list's flag is separate from the ledgers' and survives their failures.
        Assert.True(incomes.Loaded);
        Assert.Contains("0607251641", err);
    }
}
