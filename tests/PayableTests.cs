using System;
using System.Data;
using System.IO;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.DuePayout;
using Xunit;

public class PayableTests
{
    /// <summary>
    /// Day is three days back and Next the day after it, so the range Day to Next holds the bills
    /// these tests date on Day.
    /// </summary>
    static readonly DateTime Day = DateTime.Today.AddDays(-3), Next = Day.AddDays(1);

    static string NewVendor()
    {
        // The random suffix keeps each test's vendor apart, so balances and ledger lines filtered
        // by vendor are only this test's.
        return "供货商" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>The money journal lines the stand-in holds for a bill (read from its saved data).</summary>
    internal static DataRow[] MoneyLines(string billID)
    {
        DataSet data = new DataSet();
        data.ReadXml(Path.Combine(StandIn.Data, StandIn.User + ".xml"));
        // The bill ID is quoted straight into the filter expression. With no journal table saved
        // yet, the result is an empty array rather than an error.
        return data.Tables.Contains("资金流水") ? data.Tables["资金流水"].Select("票据编号 = '" + billID + "'") : new DataRow[0];
    }

    static DataRow Bill(DataSet list, string column, string id)
    {
        // This gives null once the bill is gone, and throws if the ID shows up twice.
        return list.Tables[0].Rows.Cast<DataRow>().SingleOrDefault(r => r[column].ToString() == id);
    }

    [Fact]
    public void PaymentIsAddedUpdatedAndDeletedAndMovesMoneyOut()
    {
        StandIn.SignIn();
        ClassDuePayout payouts = ClassStaticData.DuePayout;
        string err = "", vendor = NewVendor();
        string id = payouts.GetNewDuePayoutID(ref err);
        // The ID carries today's date, not the bill's date, followed by a four-digit number.
        Assert.Matches("^YFFK" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.False(payouts.DuePayoutIDExist(id, ref err));
        Assert.True(payouts.Load(Day, Next, ref err), err);
        Assert.True(payouts.Add(id, Day.AddHours(10), vendor, 300m, "付货款", "现金", StandIn.Staff, ref err), err);
        Assert.True(payouts.DuePayoutIDExist(id, ref err), err);
        // Once the ID is taken, the next new ID has to be different.
        Assert.NotEqual(id, payouts.GetNewDuePayoutID(ref err));

        // A second object loads from the server, so the checks see what was stored rather than the
        // adding object's own rows.
        ClassDuePayout fresh = new ClassDuePayout(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(Day, Next, ref err), err);
        DataRow row = Bill(fresh.DuePayoutListDS, "应付账款付款单编号", id);
        Assert.Equal(new object[] { Day.AddHours(10), vendor, 300m, "付货款", "现金", StandIn.Staff },
            new[] { row["付款日期"], row["供货商简称"], row["付款金额"], row["摘要"], row["支出账户名称"], row["经手人"] });
        DataRow money = Assert.Single(MoneyLines(id));
        // A payment is money out: 300 goes to 支出, and 收入 stays 0.
        Assert.Equal(new object[] { "现金", vendor, 300m, 0m }, new[] { money["账户名称"], money["往来单位"], money["支出金额"], money["收入金额"] });

        Assert.True(payouts.Update(id, Day.AddHours(11), vendor, 280m, "改", "银行", StandIn.Staff, ref err), err);
        // Without clearing Loaded, Load would answer from the rows already held and miss the
        // update.
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Equal(280m, Bill(fresh.DuePayoutListDS, "应付账款付款单编号", id)["付款金额"]);
        money = Assert.Single(MoneyLines(id));
        // The update rewrites the one journal line, with the new account and amount, instead of
        // adding a second line.
        Assert.Equal(new object[] { "银行", 280m }, new[] { money["账户名称"], money["支出金额"] });

        Assert.True(payouts.Delete(id, ref err), err);
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Null(Bill(fresh.DuePayoutListDS, "应付账款付款单编号", id));
        Assert.False(payouts.DuePayoutIDExist(id, ref err));
        Assert.Empty(MoneyLines(id));
        // err stays empty through every call that succeeded.
        Assert.Equal("", err);
    }

    [Fact]
    public void WriteOffIsAddedUpdatedAndDeleted()
    {
        StandIn.SignIn();
        ClassBadDuePayout writeOffs = ClassStaticData.BadDuePayout;
        string err = "", vendor = NewVendor();
        string id = writeOffs.GetNewBadDuePayoutID(ref err);
        // Write-off IDs use their own prefix and the same date-and-number pattern as payments.
        Assert.Matches("^YFMC" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.False(writeOffs.BadDuePayoutIDExist(id, ref err));
        Assert.True(writeOffs.Load(Day, Next, ref err), err);
        Assert.True(writeOffs.Add(id, Day.AddHours(9), vendor, 50m, "尾数免除", StandIn.Staff, ref err), err);
        Assert.True(writeOffs.BadDuePayoutIDExist(id, ref err), err);

        ClassBadDuePayout fresh = new ClassBadDuePayout(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(Day, Next, ref err), err);
        DataRow row = Bill(fresh.BadDuePayoutListDS, "应付账款免除单编号", id);
        Assert.Equal(new object[] { Day.AddHours(9), vendor, 50m, "尾数免除", StandIn.Staff },
            new[] { row["免除日期"], row["供货商简称"], row["免除金额"], row["摘要"], row["经手人"] });

        Assert.True(writeOffs.Update(id, Day.AddHours(9), vendor, 60m, "改", StandIn.Staff, ref err), err);
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Equal(60m, Bill(fresh.BadDuePayoutListDS, "应付账款免除单编号", id)["免除金额"]);

        Assert.True(writeOffs.Delete(id, ref err), err);
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Null(Bill(fresh.BadDuePayoutListDS, "应付账款免除单编号", id));
        Assert.False(writeOffs.BadDuePayoutIDExist(id, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void PaymentsAndWriteOffsShowInThePayableLedgerAndBalances()
    {
        StandIn.SignIn();
        ClassDuePayout payouts = ClassStaticData.DuePayout;
        ClassBadDuePayout writeOffs = ClassStaticData.BadDuePayout;
        string err = "", vendor = NewVendor();
        // The payment list is loaded from the day before so that the earlier payment falls inside
        // the loaded range.
        Assert.True(payouts.Load(Day.AddDays(-1), Next, ref err), err);
        Assert.True(writeOffs.Load(Day, Next, ref err), err);
        string before = payouts.GetNewDuePayoutID(ref err);
        // This 100 paid the day before is what the day's ledger opens with: balance -100.
        Assert.True(payouts.Add(before, Day.AddDays(-1), vendor, 100m, "上日付款", "现金", StandIn.Staff, ref err), err);
        string paid = payouts.GetNewDuePayoutID(ref err);
        Assert.True(payouts.Add(paid, Day.AddHours(8), vendor, 300m, "付货款", "现金", StandIn.Staff, ref err), err);
        string waived = writeOffs.GetNewBadDuePayoutID(ref err);
        Assert.True(writeOffs.Add(waived, Day.AddHours(9), vendor, 50m, "免除", StandIn.Staff, ref err), err);

        // The ledger of the day, one vendor's lines as FormDuePayoutBook shows them: the balance
        // carries on from the day before.
        Assert.True(payouts.GetDuePayoutBook(Day, Next, ref err), err);
        payouts.GetDuePayoutBookByFilter(vendor);
        DataRow[] lines = payouts.DuePayoutBookDSByFilter.Tables[0].Select();
        Assert.Equal(new[] { paid, waived }, lines.Select(r => r["票据编号"].ToString()));
        // A payment line has no 应付金额. Its balance is -100 - 300 = -400.
        Assert.Equal(new object[] { Day.AddHours(8), "付货款", 300m, DBNull.Value, -400m },
            new[] { lines[0]["记账日期"], lines[0]["摘要"], lines[0]["付款金额"], lines[0]["应付金额"], lines[0]["余额"] });
        // The write-off's 50 is shown in the 付款金额 column, and the balance goes from -400 to -450.
        Assert.Equal(new object[] { 50m, -450m }, new[] { lines[1]["付款金额"], lines[1]["余额"] });
        // Shown again from the cached ledger, the vendor's lines are the same.
        Assert.True(payouts.GetDuePayoutBook(Day, Next, ref err), err);
        payouts.GetDuePayoutBookByFilter(vendor);
        Assert.Equal(new object[] { 300m, 50m }, payouts.DuePayoutBookDSByFilter.Tables[0].Select().Select(r => r["付款金额"]));

        Assert.True(writeOffs.GetBadDuePayoutBook(Day, Next, ref err), err);
        writeOffs.GetBadDuePayoutBookByFilter(vendor);
        // Filtering twice leaves the vendor's lines as they were, not doubled.
        writeOffs.GetBadDuePayoutBookByFilter(vendor);
        // The write-off ledger lists the vendor's payment and write-off alike, both under 免除金额.
        Assert.Equal(new object[] { 300m, 50m }, writeOffs.BadDuePayoutBookDSByFilter.Tables[0].Select().Select(r => r["免除金额"]));

        // Clearing the flag makes the balance list reload and take in this test's bills.
        payouts.BalanceListLoaded = false;
        Assert.True(payouts.GetDuePayoutBalanceList(ref err), err);
        // -450 = -(100 + 300 + 50).
        Assert.Equal(-450m, payouts.DuePayoutBalanceListDS.Tables[0].Select("供货商简称 = '" + vendor + "'").Single()["余额"]);
        Assert.True(writeOffs.Delete(waived, ref err), err);
        Assert.True(writeOffs.GetBadDuePayoutBalanceList(ref err), err);
        // Once the 50 write-off is deleted, the balance is -(100 + 300) = -400.
        Assert.Equal(-400m, writeOffs.BadDuePayoutBalanceListDS.Tables[0].Select("供货商简称 = '" + vendor + "'").Single()["余额"]);
        Assert.Equal("", err);
    }

    [Fact]
    public void LedgersAreCachedPerRangeAndAFailedLoadClearsItsOwnFlag()
    {
        StandIn.SignIn();
        ClassDuePayout payouts = ClassStaticData.DuePayout;
        ClassBadDuePayout writeOffs = ClassStaticData.BadDuePayout;
        string err = "", vendor = NewVendor();
        Assert.True(payouts.Load(Day, Next, ref err), err);
        Assert.True(payouts.GetDuePayoutBook(Day, Next, ref err), err);
        Assert.True(writeOffs.GetBadDuePayoutBook(Day, Next, ref err), err);
        // Each ledger remembers the range it was last loaded for, and that range decides whether a
        // later call is served from the cache.
        Assert.Equal(new[] { Day, Next }, new[] { payouts.DuePayoutBookBeginDate, payouts.DuePayoutBookEndDate });
        Assert.Equal(new[] { Day, Next }, new[] { writeOffs.BadDuePayoutBookBeginDate, writeOffs.BadDuePayoutBookEndDate });

        // The same range comes from the cache: a new payment shows only in another range's load.
        Assert.True(payouts.Add(payouts.GetNewDuePayoutID(ref err), Day.AddHours(8), vendor, 10m, "", "现金", StandIn.Staff, ref err), err);
        Assert.True(payouts.GetDuePayoutBook(Day, Next, ref err), err);
        Assert.True(writeOffs.GetBadDuePayoutBook(Day, Next, ref err), err);
        // The 10 paid after the load is absent because this range was answered from the cache.
        Assert.Empty(payouts.DuePayoutBookDS.Tables[0].Select("供货商简称 = '" + vendor + "'"));
        Assert.Empty(writeOffs.BadDuePayoutBookDS.Tables[0].Select("供货商简称 = '" + vendor + "'"));

        // A failed load of another range leaves nothing cached, so the first range is not
        // answered from the emptied data set; the payment list keeps its own cache.
        string down = "127.0.0.1:" + (StandIn.Port + 5);
        payouts.SetServerAddress(down);
        writeOffs.SetServerAddress(down);
        Assert.False(payouts.GetDuePayoutBook(Day, Next.AddDays(1), ref err));
        // After the failed load of the other range, the first range is no longer cached either, so
        // it goes to the server and fails too.
        Assert.False(payouts.GetDuePayoutBook(Day, Next, ref err));
        Assert.False(writeOffs.GetBadDuePayoutBook(Day, Next.AddDays(1), ref err));
        Assert.False(writeOffs.GetBadDuePayoutBook(Day, Next, ref err));
        payouts.BalanceListLoaded = false;
        Assert.False(payouts.GetDuePayoutBalanceList(ref err));
        // The ledgers' failures leave the payment list's own Loaded flag set.
        Assert.True(payouts.Loaded);
        // The failed balance list reports its error code in err.
        Assert.Contains("0607251641", err);
    }
}
