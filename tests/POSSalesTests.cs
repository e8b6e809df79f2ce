using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryOperation.WarehouseInfo;
using Xunit;

/// <summary>
/// The till's sales (ClassPOS): bills written into a fresh copy of the local database as the
/// till's forms write them, summed, closed and uploaded from there, then read, accounted, handed
/// over and deleted on the stand-in. Each test has a till of its own.
/// </summary>
public class POSSalesTests : IDisposable
{
    internal const string User = StandIn.User, Cashier = "收银员甲", Store = "门店仓";
    static readonly DateTime Today = DateTime.Today, Tomorrow = Today.AddDays(1);
    /// <summary>
    /// Sell and hand-over IDs embed the current date in this form.
    /// </summary>
    static readonly string Day = DateTime.Now.ToString("yyyyMMdd");

    // The rows are written straight into the file (the template is a SQLite file).
    static readonly Type Sqlite = Type.GetType(
        "Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);

    /// <summary>
    /// The name is "T" plus five hex digits, so each test's server-side sums filtered by till see
    /// only its own bills.
    /// </summary>
    internal readonly string till = NewName("T").Substring(0, 6).ToUpper(), file, db;
    internal readonly ClassPOS pos;
    string err = "";

    public POSSalesTests()
    {
        StandIn.SignIn();
        pos = ClassStaticData.POS;
        file = Path.Combine(Path.GetTempPath(), "pos-" + Guid.NewGuid().ToString("N") + ".MDB");
        // Every test works on its own copy of the template, and Dispose deletes it.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalBackupModel.MDB"), file);
        // ClassPOS reads the copy through this Jet string, while Write goes straight to the file.
        db = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Jet OLEDB:Database Password=" + ClassData.GetDBPWD();
    }

    public void Dispose()
    {
        File.Delete(file);
    }

    static string NewName(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    void Write(params string[] inserts)
    {
        using (IDbConnection connection = (IDbConnection)Activator.CreateInstance(Sqlite, "Data Source=" + file))
        {
            connection.Open();
            foreach (string insert in inserts)
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = insert;
                    command.ExecuteNonQuery();
                }
        }
    }

    static string Insert(string table, params object[] values)
    {
        // Dates become 'yyyy-MM-dd HH:mm:ss' and numbers use the invariant '.', so 12.5m gives
        // 12.5 and "前台" gives '前台'. Values are positional and must follow the table's column
        // order.
        return "INSERT INTO " + table + " VALUES (" + string.Join(", ", values.Select(v => v is string ? "'" + v + "'"
            : v is DateTime ? "'" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" : Convert.ToString(v, CultureInfo.InvariantCulture))) + ")";
    }

    /// <summary>A bill as the till writes it: a new ID, its header, then its lines and payments.</summary>
    internal string Sell(string kind, string state, decimal income, string buyer, string cashier, params string[] linesAndPays)
    {
        // The ID is taken before the header is written, so each Sell counts the bills written
        // before it.
        string id = pos.GetNewSellID(db, User, till, ref err);
        Write(Insert("POS销售单基本信息", User, id, Today.AddHours(9), kind, till, Store, buyer, income, state, 0m, income, cashier,
            "否", "否", "否", "", cashier, 0m));
        // "@" in each line and payment is replaced by the new bill's ID.
        Write(linesAndPays.Select(s => s.Replace("@", id)).ToArray());
        return id;
    }

    internal static string Line(int number, string item, decimal quantity, decimal price)
    {
        // The amount is quantity times price, so 2 at 10 gives 20 and a return's -2 at 10 gives
        // -20.
        return Insert("POS销售单详细信息", User, "@", number, item, "商品", "个", price, price, quantity, quantity * price, "", "否", "");
    }

    internal static string Pay(int number, string method, string account, decimal paid, decimal change = 0)
    {
        return Insert("POS销售单付款信息", User, "@", number, method, "", account, paid, change, "否");
    }

    string Local(string table, string id, string column)
    {
        return ClassDatabase.LocalSelectData(db, table, "用户编号", User, "销售单编号", id, column, ref err);
    }

    /// <summary>ClassPOS.LoadLocalDS (through reflection: its adapter parameter is an OLE DB type, which the tests can't name).</summary>
    DataSet LoadLocal(params string[] tableColumnValue)
    {
        // Invoke copies the ref arguments back into args. The filled DataSet is therefore the
        // second-to-last entry and the error text is the last. The overload is picked by argument
        // count.
        object[] args = tableColumnValue.Concat(new object[] { db, null, new DataSet(), "" }).ToArray();
        Assert.True((bool)typeof(ClassPOS).GetMethods().Single(m => m.Name == "LoadLocalDS" && m.GetParameters().Length == args.Length)
            .Invoke(pos, args), (string)args[args.Length - 1]);
        return (DataSet)args[args.Length - 2];
    }

    static string[] IDs(DataTable table, string column)
    {
        return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
    }

    /// <summary>A bill's journal lines as the stand-in saved them: "库存 item warehouse out in", "资金 account income payout", "应收 party increase decrease".</summary>
    static string[] Lines(string billID)
    {
        DataSet data = new DataSet();
        data.ReadXml(Path.Combine(StandIn.Data, User + ".xml"));
        string filter = "票据编号 = '" + billID + "'";
        List<string> lines = new List<string>();
        if (data.Tables.Contains("库存流水"))
            lines.AddRange(data.Tables["库存流水"].Select(filter).Select(r => "库存 " + r["商品内码"] + " " + r["仓库"] + " " + N(r["出库数量"]) + " " + N(r["入库数量"])));
        if (data.Tables.Contains("资金流水"))
            lines.AddRange(data.Tables["资金流水"].Select(filter).Select(r => "资金 " + r["账户名称"] + " " + N(r["收入金额"]) + " " + N(r["支出金额"])));
        if (data.Tables.Contains("往来流水"))
            lines.AddRange(data.Tables["往来流水"].Select(filter).Select(r => r["类别"] + " " + r["往来单位名称"] + " " + N(r["增加"]) + " " + N(r["减少"])));
        // Sorting both sides makes the journal comparison independent of row order.
        return lines.OrderBy(l => l).ToArray();
    }

    static string N(object value)
    {
        // "0.##" turns 30.00 into "30" and 2.5 into "2.5". The column must hold decimals for the
        // cast.
        return ((decimal)value).ToString("0.##");
    }

    static string[] Sorted(params string[] lines)
    {
        return lines.OrderBy(l => l).ToArray();
    }

    [Fact]
    public void SettledBillsAreUploadedAccountedAndShownOnTheServer()
    {
        string cash = NewName("钱箱"), bank = NewName("银行"), buyer = NewName("顾客"), cup = NewName("杯"), pot = NewName("壶");
        // Two cups at 10 and one pot at 10 make 30; paying 50 with 20 change nets 30 in cash.
        string paid = Sell("销售", "已结账", 30, "POS零售客户", Cashier, Line(1, cup, 2, 10), Line(2, pot, 1, 10), Pay(0, "现金", cash, 50, 20));
        // A 40 credit sale paid 15 by card leaves 25 owed.
        string credit = Sell("销售", "已赊账", 40, buyer, Cashier, Line(1, cup, 4, 10), Pay(0, "银行卡", bank, 15));
        string held = Sell("销售", "未结账", 5, "POS零售客户", Cashier, Line(1, pot, 1, 5));
        // An ID is the till, eight date digits and a four-digit sequence.
        Assert.Equal(new[] { "0001", "0002", "0003" }, new[] { paid, credit, held }.Select(id => id.Substring(till.Length + 8)));
        Assert.True(pos.UploadLocalDataAndAccounting(db, User, till, Store, ref err), err);
        // The 未结账 bill is not uploaded and stays unposted.
        Assert.Equal(new[] { "是", "是", "否" }, new[] { paid, credit, held }.Select(id => Local("POS销售单基本信息", id, "是否已记账")));

        Assert.Equal(new[] { paid, credit }, IDs(pos.GetPOSBillList(till, Today, Tomorrow, ref err).Tables[0], "销售单编号"));
        Assert.False(pos.DataExist("POS销售单详细信息", "销售单编号", held, ref err));
        DataSet goods = new DataSet(), pays = new DataSet();
        Assert.True(pos.GetPOSBillDetailInfo(paid, ref goods, ref pays, ref err), err);
        Assert.Equal(new[] { cup + " 2", pot + " 1" }, goods.Tables[0].Rows.Cast<DataRow>().Select(r => r["商品内码"] + " " + N(r["销售数量"])));
        Assert.Equal(new[] { "现金 " + cash + " 50 20" }, pays.Tables[0].Rows.Cast<DataRow>().Select(r => r["结算方式"] + " " + r["收款账户"] + " " + N(r["顾客付款"]) + " " + N(r["找零金额"])));
        DataSet all = new DataSet();
        Assert.True(pos.LoadPOSSellAllData(Today, Tomorrow, ref all, ref err), err);
        Assert.Equal(new[] { paid, credit }, IDs(all.Tables[0], "销售单编号").Where(id => id.StartsWith(till)));
        // Table 1 holds sale lines: two for the paid bill and one for the credit bill.
        Assert.Equal(new[] { paid, paid, credit }, IDs(all.Tables[1], "销售单编号").Where(id => id.StartsWith(till)));

        // Goods out of the till's warehouse, the net payment in, what the credit sale left unpaid owed.
        Assert.Equal(Sorted("库存 " + cup + " 门店仓 2 0", "库存 " + pot + " 门店仓 1 0", "资金 " + cash + " 30 0"), Lines(paid));
        // The receivable is 40 − 15 = 25.
        Assert.Equal(Sorted("库存 " + cup + " 门店仓 4 0", "资金 " + bank + " 15 0", "应收 " + buyer + " 25 0"), Lines(credit));
        Assert.Equal(25m, ClassStaticData.ReceivableIncome.GetReceivableIncomeBalance(buyer, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void DailyCloseIsSummedRecordedUploadedAndAccounted()
    {
        string cash = NewName("钱箱"), cup = NewName("杯");
        Sell("销售", "已结账", 100, "POS零售客户", Cashier, Line(1, cup, 10, 10), Pay(0, "现金", cash, 100));
        Sell("退货", "已结账", -20, "POS零售客户", Cashier, Line(1, cup, -2, 10), Pay(0, "现金", cash, -20));
        Sell("销售", "已赊账", 30, NewName("顾客"), Cashier, Line(1, cup, 3, 10));
        Sell("收应收款", "收应收款", 40, NewName("顾客"), Cashier, Pay(0, "现金", cash, 40));
        decimal total = 0, discount = 0, checkOut = 0, returned = 0, due = 0, gather = 0, collected = 0;
        Assert.True(pos.GetUnuploadSummary(db, till, Cashier, ref total, ref discount, ref checkOut, ref returned, ref due, ref gather, ref collected, ref err), err);
        // total = 100 − 20 + 30 = 110 and leaves out the 40 collected receivable. gather = 100 −
        // 20 + 40 = 120.
        Assert.Equal(new[] { 110m, 0m, 100m, -20m, 30m, 120m, 40m }, new[] { total, discount, checkOut, returned, due, gather, collected });

        // With no close recorded yet, the maximum is the till followed by six zeros.
        Assert.Equal(till + "000000", pos.GetMaxDailyCollectID(db, User, till, ref err));
        string id = till + "000001";
        Assert.True(pos.AddDailyCollectInfo(db, User, id, till, DateTime.Now, Cashier, total, discount, checkOut, returned, due, gather, collected, "日结", ref err), err);
        // Marking the cashier's bills closed is what empties the next summary.
        Assert.True(pos.SetDailyCollectState(db, User, till, Cashier, ref err), err);
        Assert.Equal(id, pos.GetMaxDailyCollectID(db, User, till, ref err));
        Assert.True(pos.GetUnuploadSummary(db, till, Cashier, ref total, ref discount, ref checkOut, ref returned, ref due, ref gather, ref collected, ref err), err);
        Assert.Equal(new[] { 0m, 0m }, new[] { total, gather });

        // The bills go up with the close, then the close record through the backup service.
        Assert.True(pos.UploadLocalDataAndAccounting(db, User, till, Store, ref err), err);
        DataSet record = LoadLocal("POS日结账记录");
        Assert.Equal(new[] { id }, IDs(record.Tables[0], "POS日结账单编号"));
        Assert.True(pos.UploadLocalData("POS日结账记录", record, ref err), err);
        // The earlier pairs select the row and the last pair sets 是否已记账 to 是.
        Assert.True(pos.LocalUpdate(db, "POS日结账记录", "用户编号", User, "POS日结账单编号", id, "POS机编号", till, "是否已记账", "是", ref err), err);
        // Once marked posted, the close record no longer loads locally.
        Assert.Empty(LoadLocal("POS日结账记录").Tables[0].Rows);

        DataSet list = new DataSet();
        Assert.True(pos.LoadDailyCollectList(Today, Tomorrow, ref list, ref err), err);
        Assert.Contains(id, IDs(list.Tables[0], "POS日结账单编号"));
        DateTime date = DateTime.MinValue;
        string posID = "", warehouse = "", staff = "";
        Assert.True(pos.GetDailyCollectDetail(id, ref date, ref posID, ref warehouse, ref staff, ref total, ref discount, ref checkOut, ref returned, ref due, ref gather, ref collected, ref err), err);
        // Only the date is compared, because the close was recorded at DateTime.Now.
        Assert.Equal(new object[] { Today, till, Store, Cashier, 110m, 100m, -20m, 30m, 120m, 40m },
            new object[] { date.Date, posID, warehouse, staff, total, checkOut, returned, due, gather, collected });
        ArrayList open = new ArrayList();
        Assert.True(pos.GetUnaccountingDailyCollectID(till, ref open, ref err), err);
        Assert.Equal(new object[] { id }, open.ToArray());

        Assert.True(pos.POSSellAccounting(till, Store, ref err), err);
        open.Clear();
        Assert.True(pos.GetUnaccountingDailyCollectID(till, ref open, ref err), err);
        Assert.Empty(open);
        Assert.True(pos.LoadDailyCollectList(Today, Tomorrow, ref list, ref err), err);
        // Once accounted, the close drops out of both the unaccounted IDs and the list.
        Assert.DoesNotContain(id, IDs(list.Tables[0], "POS日结账单编号"));
        Assert.Equal("", err);
    }

    [Fact]
    public void TakingsAreSummedAndHandedOver()
    {
        string cash = NewName("钱箱"), bank = NewName("银行"), boss = NewName("老板"), cup = NewName("杯");
        Sell("销售", "已结账", 100, "POS零售客户", Cashier, Line(1, cup, 10, 10), Pay(0, "现金", cash, 120, 20));
        Sell("销售", "已结账", 50, "POS零售客户", Cashier, Line(1, cup, 5, 10), Pay(0, "银行卡", bank, 50));
        Sell("销售", "已结账", 30, "POS零售客户", Cashier, Line(1, cup, 3, 10), Pay(0, "会员卡", " 会员卡储值账户", 30));
        Sell("退货", "已结账", -15, "POS零售客户", Cashier, Line(1, cup, -1, 15), Pay(0, "现金", cash, -15));
        Sell("销售", "已赊账", 40, NewName("顾客"), Cashier, Line(1, cup, 4, 10), Pay(0, "现金", cash, 10));
        Sell("收应收款", "收应收款", 25, NewName("顾客"), Cashier, Pay(0, "现金", cash, 25));
        Sell("会员卡充值", "会员卡充值", 200, NewName("会员"), Cashier, Pay(0, "现金", cash, 200));
        Assert.True(pos.UploadLocalDataAndAccounting(db, User, till, Store, ref err), err);
        // Money the management side took out of and put into the till's account.
        Assert.True(ClassStaticData.OtherPayout.Load(Today, Tomorrow, ref err) && ClassStaticData.OtherIncome.Load(Today, Tomorrow, ref err), err);
        Assert.True(ClassStaticData.OtherPayout.Add(ClassStaticData.OtherPayout.GetNewPayoutID(ref err), Today, "其他支出", "房东", "房租", "管理费用", 8, "", cash, StandIn.Staff, "", ref err), err);
        Assert.True(ClassStaticData.OtherIncome.Add(ClassStaticData.OtherIncome.GetNewIncomeID(ref err), Today, "其他收入", "银行", "利息收入", "财务费用", 3, "", cash, StandIn.Staff, "", ref err), err);

        Func<Func<string, DateTime, DateTime, decimal>, decimal> sum = get => get(till, Today, Tomorrow);
        // Sales 220 = 100 + 50 + 30 + 40, with the credit sale counted whole. Unpaid credit is 40
        // − 10 = 30, and member-card spend is 30.
        Assert.Equal(new[] { 220m, -15m, 30m, 30m, 25m, 200m, 8m, 3m },
            new[] { sum((p, f, t) => pos.GETxsje_je(p, f, t, ref err)), sum((p, f, t) => pos.GETthje_je(p, f, t, ref err)),
                sum((p, f, t) => pos.GEThykczxf_je(p, f, t, ref err)), sum((p, f, t) => pos.GETwsshk_je(p, f, t, ref err)),
                sum((p, f, t) => pos.GETsysk_je(p, f, t, ref err)), sum((p, f, t) => pos.GEThyczje_je(p, f, t, ref err)),
                sum((p, f, t) => pos.GETgldzcje_je(p, f, t, ref err)), sum((p, f, t) => pos.GETgldsrje_je(p, f, t, ref err)) });
        // Cash sales 110 = 100 (120 paid less 20 change) + the 10 paid on the credit sale.
        Assert.Equal(new[] { 110m, -15m, 25m, 200m },
            new[] { sum((p, f, t) => pos.GETxsje_xjje(p, f, t, ref err)), sum((p, f, t) => pos.GETthje_xjje(p, f, t, ref err)),
                sum((p, f, t) => pos.GETsysk_xjje(p, f, t, ref err)), sum((p, f, t) => pos.GEThyczje_xjje(p, f, t, ref err)) });
        // Cash 320 = 100 − 15 + 10 + 25 + 200. The ordinal sort fixes the order of the Chinese
        // names.
        Assert.Equal(new[] { "会员卡 30", "现金 320", "银行卡 50" }, pos.GetAllPayMethodMoneyList(till, Today, Tomorrow, ref err).Tables[0]
            .Rows.Cast<DataRow>().Select(r => r["结算方式"] + " " + N(r["金额"])).OrderBy(l => l, StringComparer.Ordinal));
        // A till that has never handed over reports 1900-01-01.
        Assert.Equal(new DateTime(1900, 1, 1), pos.GetLastHandOverCashDatetime(till, ref err));
        Assert.Equal(0m, pos.GETscjkhxjye(till, ref err));

        // Cash in: 320 paid in cash, 3 in and 8 out on the management side; 300 handed over leaves 15.
        string id = pos.GetNewHandOverID(till, ref err);
        // A hand-over ID is "JK", the till, the date and a four-digit sequence.
        Assert.Equal("JK" + till + Day + "0001", id);
        Assert.False(pos.HandOverIDExist(id, ref err));
        Assert.True(pos.HandOverCash(id, till, Today, Tomorrow, 300, boss, Cashier, "店长", "交款", false, ref err), err);
        Assert.True(pos.HandOverIDExist(id, ref err), err);
        // The hand-over is stamped with the end of its range.
        Assert.Equal(Tomorrow, pos.GetLastHandOverCashDatetime(till, ref err));
        Assert.Equal(15m, pos.GETscjkhxjye(till, ref err));
        Assert.Equal(0m, pos.GETscjkhxjye(till, Tomorrow, ref err));
        DataRow row = pos.GetPOSHandOverList(Today, Tomorrow.AddDays(1), ref err).Tables[0].Select("结款单编号 = '" + id + "'").Single();
        Assert.Equal(new object[] { till, 300m, boss, "否" }, new[] { row["POS机编号"], row["结款金额"], row["结款账户"], row["是否已记账"] });
        // A hand-over made with false writes no journal lines until it is accounted.
        Assert.Empty(Lines(id));

        Assert.True(pos.HandOverAccount(id, till, Tomorrow, 310, boss, Cashier, "店长", ref err), err);
        Assert.Equal(Sorted("资金 " + cash + " 0 310", "资金 " + boss + " 310 0"), Lines(id));
        // The balance now follows the accounted 310: 315 − 310 = 5.
        Assert.Equal(5m, pos.GETscjkhxjye(till, ref err));
        Assert.Equal("JK" + till + Day + "0002", pos.GetNewHandOverID(till, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void DeletedBillLeavesTheServerAndItsJournals()
    {
        string cup = NewName("杯");
        string id = Sell("销售", "已结账", 10, "POS零售客户", Cashier, Line(1, cup, 1, 10), Pay(0, "现金", NewName("钱箱"), 10));
        Assert.True(pos.UploadLocalDataAndAccounting(db, User, till, Store, ref err), err);
        Assert.True(pos.DataExist("POS销售单基本信息", "销售单编号", id, ref err), err);
        Assert.NotEmpty(Lines(id));

        Assert.True(pos.DeletePOSSellBill(id, ref err), err);
        // The deleted bill was this till's only bill.
        Assert.Empty(pos.GetPOSBillList(till, Today, Tomorrow, ref err).Tables[0].Rows);
        Assert.False(pos.DataExist("POS销售单基本信息", "销售单编号", id, ref err));
        Assert.False(pos.DataExist("POS销售单详细信息", "销售单编号", id, ref err));
        Assert.Empty(Lines(id));
        Assert.Equal("", err);
    }

    [Fact]
    public void NewBillIDsCountTodaysBillsOfThisTillOnly()
    {
        string yesterday = till + DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
        // Yesterday's bill and another till's bill with the same length of ID must not affect the
        // sequence.
        Write(Insert("POS销售单基本信息 (用户编号, 销售单编号)", User, yesterday + "0007"),
            Insert("POS销售单基本信息 (用户编号, 销售单编号)", User, "X" + till.Substring(1) + Day + "0009"));
        Assert.Equal(till + Day + "0001", pos.GetNewSellID(db, User, till, ref err));
        Write(Insert("POS销售单基本信息 (用户编号, 销售单编号)", User, till + Day + "0041"));
        // The next number is the highest of today's plus one, not the number of bills.
        Assert.Equal(till + Day + "0042", pos.GetNewSellID(db, User, till, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void SummaryCountsThisTillsCashiersBillsNotYetClosed()
    {
        // A bill needs no lines or payments to count in the summary.
        Sell("销售", "已结账", 10, "POS零售客户", Cashier);
        Sell("销售", "已结账", 7, "POS零售客户", "收银员乙");
        // This is another till's bill for the same cashier, and the summary must leave it out.
        Write(Insert("POS销售单基本信息 (用户编号, 销售单编号, POS机编号, 结账状态, 销售收入, 收款员, 是否已日结账)",
            User, "X" + till.Substring(1) + Day + "0001", "X" + till.Substring(1), "已结账", 5m, Cashier, "否"));
        decimal total = 0, discount = 0, checkOut = 0, returned = 0, due = 0, gather = 0, collected = 0;
        Assert.True(pos.GetUnuploadSummary(db, till, Cashier, ref total, ref discount, ref checkOut, ref returned, ref due, ref gather, ref collected, ref err), err);
        Assert.Equal(10m, total);
        Assert.True(pos.SetDailyCollectState(db, User, till, Cashier, ref err), err);
        Sell("销售", "已结账", 4, "POS零售客户", Cashier);
        Assert.True(pos.GetUnuploadSummary(db, till, Cashier, ref total, ref discount, ref checkOut, ref returned, ref due, ref gather, ref collected, ref err), err);
        // After the close, only the bill written afterwards is counted.
        Assert.Equal(4m, total);
        Assert.Equal("", err);
    }

    [Fact]
    public void UploadSendsUnpostedBillsOnceAndTablesUploadedAloneWaitForAccounting()
    {
        string cash = NewName("钱箱"), cup = NewName("杯");
        string first = Sell("销售", "已结账", 10, "POS零售客户", Cashier, Line(1, cup, 1, 10), Pay(0, "现金", cash, 10));
        string second = Sell("销售", "已结账", 20, "POS零售客户", Cashier, Line(1, cup, 2, 10), Pay(0, "现金", cash, 20));
        // One bill alone.
        Assert.True(pos.UploadLocalDataAndAccounting(db, User, till, Store, first, ref err), err);
        Assert.Equal(new[] { "是", "否" }, new[] { first, second }.Select(id => Local("POS销售单基本信息", id, "是否已记账")));
        Assert.True(pos.DataExist("POS销售单基本信息", "销售单编号", first, ref err), err);
        Assert.False(pos.DataExist("POS销售单基本信息", "销售单编号", second, ref err));

        // Sent again (marked unposted once more), the first bill replaces its copy on the server.
        foreach (string table in new[] { "POS销售单基本信息", "POS销售单详细信息", "POS销售单付款信息" })
            Assert.True(pos.LocalUpdate(db, table, "用户编号", User, "销售单编号", first, "是否已记账", "是", "是否已记账", "否", ref err), err);
        Assert.True(pos.UploadLocalDataAndAccounting(db, User, till, Store, ref err), err);
        // The re-sent bill replaces its copy, so it appears once with one set of journal lines.
        Assert.Equal(new[] { first, second }, IDs(pos.GetPOSBillList(till, Today, Tomorrow, ref err).Tables[0], "销售单编号"));
        Assert.Equal(Sorted("库存 " + cup + " 门店仓 1 0", "资金 " + cash + " 10 0"), Lines(first));

        // Table by table through the backup service, a bill waits for POSSellAccounting.
        string third = Sell("销售", "已结账", 30, "POS零售客户", Cashier, Line(1, cup, 3, 10), Pay(0, "现金", cash, 30));
        foreach (string table in new[] { "POS销售单基本信息", "POS销售单详细信息", "POS销售单付款信息" })
        {
            DataSet rows = LoadLocal(table, "销售单编号", third);
            Assert.Single(rows.Tables[0].Rows);
            Assert.True(pos.UploadLocalData(table, rows, ref err), err);
        }
        Assert.True(pos.DataExist("POS销售单基本信息", "销售单编号", third, ref err), err);
        // Rows uploaded table by table are stored without journal lines until POSSellAccounting
        // runs.
        Assert.Empty(Lines(third));
        Assert.True(pos.POSSellAccounting(till, Store, ref err), err);
        Assert.Equal(Sorted("库存 " + cup + " 门店仓 3 0", "资金 " + cash + " 30 0"), Lines(third));
        Assert.Equal("", err);
    }

    [Fact]
    public void UnknownOrTakenIDsAndATillWithoutAccountAreRefused()
    {
        string nobody = NewName("无"), boss = NewName("老板");
        DataSet goods = new DataSet(), pays = new DataSet();
        DateTime date = DateTime.MinValue;
        string posID = "", warehouse = "", staff = "";
        decimal money = 0;
        Assert.False(pos.DeletePOSSellBill(nobody, ref err));
        Assert.False(pos.GetPOSBillDetailInfo(nobody, ref goods, ref pays, ref err));
        Assert.False(pos.GetDailyCollectDetail(nobody, ref date, ref posID, ref warehouse, ref staff, ref money, ref money, ref money, ref money, ref money, ref money, ref money, ref err));
        Assert.False(pos.HandOverAccount(nobody, till, Tomorrow, 1, boss, Cashier, "店长", ref err));
        Assert.Contains("结款单不存在", err);

        // Nothing tells which account this till's cash is in, so it can't be handed over into another.
        string id = pos.GetNewHandOverID(till, ref err);
        // err is cleared because the checks that follow look for text inside it.
        err = "";
        // With true, the hand-over needs an account recorded for this till's cash. This till has
        // none, so it is refused and the ID stays unused.
        Assert.False(pos.HandOverCash(id, till, Today, Tomorrow, 1, boss, Cashier, "店长", "", true, ref err));
        Assert.Contains("资金账户", err);
        Assert.False(pos.HandOverIDExist(id, ref err));
        err = "";
        Assert.True(pos.HandOverCash(id, till, Today, Tomorrow, 1, boss, Cashier, "店长", "", false, ref err), err);
        // A hand-over ID that already exists is refused.
        Assert.False(pos.HandOverCash(id, till, Today, Tomorrow, 1, boss, Cashier, "店长", "", false, ref err));
        Assert.Contains("已经存在", err);
    }
}
