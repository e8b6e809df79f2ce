using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.ReceivableIncome;
using ClassLibraryOperation.Sell;
using ClassLibraryOperation.SellIndent;
using ClassLibraryOperation.Stock;
using ClassLibraryOperation.StockIndent;
using Xunit;
using Reports = ClassLibraryOperation.Report.ClassReport;

public class PurchasingReportTests
{
    /// <summary>
    /// One err is shared by every helper, and it is cleared before each load so a message from an
    /// earlier step can't be mistaken for this one's.
    /// </summary>
    static string err = "";

    static string Tag()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>A day of a month far ahead that no other test's bills fall in.</summary>
    static DateTime NewDay()
    {
        // The year is 3000 to 8999 and the month 1 to 12. Day 10 keeps the bills' second day, and
        // the two-day report range, inside the month.
        return new DateTime(3000 + new Random().Next(6000), 1 + new Random().Next(12), 10);
    }

    /// <summary>
    /// The purchases of one test: a top category and one under it, goods A (under) and B (top),
    /// and three bills: on day 0 vendor V2 and staff S2 buy 1 B at 4 (paid) at 8:00, then vendor
    /// V1 and staff S1 buy 10 A at 2 and 5 B at 4 (40, 10 paid) at 9:00; on day 1 V1 and S2 send
    /// 2 A back (4, paid back). Their lines in date order: PB, BA, BB, RA.
    /// </summary>
    class Purchases
    {
        public DateTime Day = NewDay();
        public string Tag = PurchasingReportTests.Tag(), Top, Under, A, B, V1, V2, S1, S2, Paid, Bought, Returned, PB, BA, BB, RA;

        public Purchases()
        {
            err = "";
            StandIn.SignIn();
            ClassMerchandiseInfo info = ClassStaticData.MerchandiseInfo;
            Assert.True(info.CategoryListLoad(ref err), err);
            Assert.True(info.MerchandiseListLoad("是", ref err), err);
            // The top category sits at the tree root. The lower one takes its code from the top
            // one.
            Top = info.GetNewCategoryCode("总店", info.merchandiseTreeRootNodeName);
            Assert.True(info.CategoryListAdd("器皿" + Tag, Top, "", "器皿" + Tag, ref err), err);
            Under = info.GetNewCategoryCode("总店", Top);
            Assert.True(info.CategoryListAdd("杯类", Under, "", "器皿" + Tag + " - 杯类", ref err), err);
            A = NewGoods(info, "茶杯" + Tag, Under);
            B = NewGoods(info, "茶壶" + Tag, Top);
            V1 = "供货商A" + Tag; V2 = "供货商B" + Tag; S1 = "员工A" + Tag; S2 = "员工B" + Tag;
            // 1 × 4 = 4, and with all 4 paid the bill is 已结清.
            Paid = NewBill(Day.AddHours(8), "进货", V2, S2, 4m, Line(B, 1m, 4m));
            // 10 × 2 + 5 × 4 = 40. Only 10 is paid, so 30 stays unpaid.
            Bought = NewBill(Day.AddHours(9), "进货", V1, S1, 10m, Line(A, 10m, 2m), Line(B, 5m, 4m));
            // 2 × 2 = 4, all paid back.
            Returned = NewBill(Day.AddDays(1), "退货", V1, S2, 4m, Line(A, 2m, 2m));
            PB = Paid + " " + B; BA = Bought + " " + A; BB = Bought + " " + B; RA = Returned + " " + A;
        }

        static string NewGoods(ClassMerchandiseInfo info, string name, string category)
        {
            string code = "C" + PurchasingReportTests.Tag();
            Assert.True(info.MerchandiseListAdd(name, code, category, category, "个", "", "", "", "", "", "", "否", "主", "否", 0m, 2m, 9m, 5m,
                "否", 0m, 0m, "", "", "", "否", "否", "", "否", "", "", "正在销售", ref err), err);
            // The goods are known by the internal ID returned here, which the reports list as
            // 商品内码.
            return info.GetMerchandiseID(name, code, ref err);
        }

        static Tuple<string, decimal, decimal> Line(string goods, decimal quantity, decimal price)
        {
            return Tuple.Create(goods, quantity, price);
        }

        static string NewBill(DateTime date, string type, string vendor, string staff, decimal paid, params Tuple<string, decimal, decimal>[] lines)
        {
            ClassStock stock = ClassStaticData.Stock;
            // Returns draw their IDs from a series of their own.
            string id = stock.GetNewStockID(type == "退货" ? "自动生成退货单编号" : "自动生成进货单编号", ref err);
            decimal total = lines.Sum(l => l.Item2 * l.Item3);
            // The bill's day is loaded before the add.
            Assert.True(stock.Load(date.Date, date.Date.AddDays(1), ref err), err);
            Assert.True(stock.Add(id, date, type, vendor, total, total == paid ? "已结清" : "未结清", paid, "现金", staff, "", ref err), err);
            // The bill just added is the last row, so its lines are the last detail object.
            ClassStockDetail detail = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
            Assert.True(detail.Load(ref err), err);
            foreach (var line in lines)
                Assert.True(detail.Add(detail.GetNewNumber(), line.Item1, "商品", "个", line.Item3, line.Item2, line.Item2 * line.Item3, "主仓", "", ref err), err);
            return id;
        }

        /// <summary>The bills' lines in a report that lists lines ("bill item"), in the report's order.</summary>
        public string[] LinesOf(DataSet report)
        {
            // Only rows of this test's vendors count, because other tests' bills share the server.
            return report.Tables[0].Rows.Cast<DataRow>().Where(r => r["供货商"].ToString().EndsWith(Tag))
                .Select(r => r["进货单编号"] + " " + r["商品内码"]).ToArray();
        }
    }

    /// <summary>The summary's row that the filter picks: "bought money returned money amount money bills".</summary>
    static string Sums(DataSet report, string filter)
    {
        DataRow row = Assert.Single(report.Tables[0].Select(filter));
        // "0.##" drops trailing zeros, so 20.00 is written as 20.
        return string.Join(" ", new[] { "进货数量", "进货金额", "退货数量", "退货金额", "数量", "金额", "单据数" }
            .Select(c => Convert.ToDecimal(row[c]).ToString("0.##")));
    }

    static DataSet Load(Func<DataSet, bool> loader)
    {
        DataSet report = new DataSet();
        err = "";
        Assert.True(loader(report), err);
        return report;
    }

    [Fact]
    public void PurchaseReportsListTheLinesAndSumThemByVendorGoodsCategoryStaffAndMonth()
    {
        Purchases p = new Purchases();
        string server = StandIn.Server, user = ClassStaticData.SystemParameter.UserInfoString;
        // The range runs from day 0 to day 2, so it takes in the return dated day 1.
        DateTime from = p.Day, to = p.Day.AddDays(2);

        Assert.Equal(new[] { p.PB, p.BA, p.BB, p.RA }, p.LinesOf(Load(ds => Reports.LoadStockDetailt(server, user, from, to, ref ds, ref err))));
        Assert.Equal(new[] { p.BA, p.BB, p.RA }, p.LinesOf(Load(ds => Reports.LoadStockDetailtByVendor(server, user, from, to, p.V1, ref ds, ref err))));
        Assert.Equal(new[] { p.PB }, p.LinesOf(Load(ds => Reports.LoadStockBargainerDetail(server, user, from, to, p.V2, ref ds, ref err))));
        Assert.Equal(new[] { p.BA, p.RA }, p.LinesOf(Load(ds => Reports.LoadStockDetailtByGoodsName(server, user, from, to, p.A, ref ds, ref err))));
        Assert.Equal(new[] { p.PB, p.BA, p.BB, p.RA }, p.LinesOf(Load(ds => Reports.LoadStockDetailtByType(server, user, from, to, p.Top, ref ds, ref err))));
        Assert.Equal(new[] { p.BA, p.RA }, p.LinesOf(Load(ds => Reports.LoadStockDetailtByType(server, user, from, to, p.Under, ref ds, ref err))));
        Assert.Equal(new[] { p.PB, p.RA }, p.LinesOf(Load(ds => Reports.LoadStockDetailByStaffName(server, user, from, to, p.S2, ref ds, ref err))));
        Assert.Equal(new[] { p.BA, p.BB }, p.LinesOf(Load(ds => Reports.LoadStockStaffDetail(server, user, p.S1, from, to, ref ds, ref err))));

        DataSet goods = Load(ds => Reports.LoadStockgoodsDetailt(server, user, from, to, ref ds, ref err));
        // A: 10 bought for 20, 2 returned for 4, net 8 for 16, across two bills.
        Assert.Equal("10 20 2 4 8 16 2", Sums(goods, "商品内码 = '" + p.A + "'"));
        // B: 1 + 5 = 6 for 4 + 20 = 24, nothing returned, two bills.
        Assert.Equal("6 24 0 0 6 24 2", Sums(goods, "商品内码 = '" + p.B + "'"));
        DataSet vendors = Load(ds => Reports.LoadStockBargainerSummary(server, user, from, to, ref ds, ref err));
        // V1: 10 + 5 = 15 bought for 40, 2 returned for 4, net 13 for 36.
        Assert.Equal("15 40 2 4 13 36 2", Sums(vendors, "供货商 = '" + p.V1 + "'"));
        Assert.Equal("1 4 0 0 1 4 1", Sums(vendors, "供货商 = '" + p.V2 + "'"));
        DataSet staff = Load(ds => Reports.LoadStockStaffList(server, user, from, to, ref ds, ref err));
        Assert.Equal("15 40 0 0 15 40 1", Sums(staff, "经手人 = '" + p.S1 + "'"));
        // S2 bought 1 for 4 and returned 2 for 4, so the net is -1 for 0.
        Assert.Equal("1 4 2 4 -1 0 2", Sums(staff, "经手人 = '" + p.S2 + "'"));
        Assert.Equal("1 4 2 4 -1 0 2", Sums(Load(ds => Reports.LoadStockStaffSummary(server, user, from, to, ref ds, ref err)), "经手人 = '" + p.S2 + "'"));

        // At the top grade both goods count under the top category; a grade down, A counts under
        // its own category and B, which lies higher, still under the top one.
        Assert.Equal("16 44 2 4 14 40 3", Sums(Load(ds => Reports.LoadStockTypeList(server, user, 1, from, to, ref ds, ref err)), "商品类别编号 = '" + p.Top + "'"));
        DataSet grade2 = Load(ds => Reports.LoadStockTypeList(server, user, 2, from, to, ref ds, ref err));
        // The category's name narrows the row as well as its code.
        Assert.Equal("10 20 2 4 8 16 2", Sums(grade2, "商品类别编号 = '" + p.Under + "' AND 商品类别 = '杯类'"));
        Assert.Equal("6 24 0 0 6 24 2", Sums(grade2, "商品类别编号 = '" + p.Top + "'"));

        DateTime month = new DateTime(p.Day.Year, p.Day.Month, 1);
        // The range runs from the first of the month to the first of the next, so every bill of
        // the month is in it.
        Assert.Equal("16 44 2 4 14 40 3", Sums(Load(ds => Reports.LoadStockYearSummary(server, user, month, month.AddMonths(1), ref ds, ref err)),
            "年份 = " + p.Day.Year + " AND 月份 = " + p.Day.Month));
        Assert.Equal("10 20 2 4 8 16 2", Sums(Load(ds => Reports.LoadStockYearReport(server, user, month, month.AddMonths(1), ref ds, ref err)),
            "月份 = " + p.Day.Month + " AND 商品内码 = '" + p.A + "'"));
    }

    [Fact]
    public void StockReportObjectLoadsTheBillsTheirLinesAndSums()
    {
        Purchases p = new Purchases();
        ClassReport report = ClassStaticData.StockReport;
        DateTime from = p.Day, to = p.Day.AddDays(2);
        Func<string[]> bills = () => report.DS.Tables[0].Rows.Cast<DataRow>().Where(r => r["供货商"].ToString().EndsWith(p.Tag))
            .Select(r => r["进货单编号"] + " " + ((decimal)r["未付金额"]).ToString("0.##")).ToArray();
        err = "";

        Assert.True(report.LoadStock(from, to, ref err), err);
        // The unpaid amount is total less paid: 4-4, 40-10 and 4-4.
        Assert.Equal(new[] { p.Paid + " 0", p.Bought + " 30", p.Returned + " 0" }, bills());
        Assert.True(report.LoadWfkjhdlb(from, to, ref err), err);
        // Only bills with money still owed are listed.
        Assert.Equal(new[] { p.Bought + " 30" }, bills());
        // Every report goes into the one DataSet; a load's rows are those of its first table.
        Assert.True(report.LoadStockDetail(from, to, ref err), err);
        Assert.Equal(new[] { p.PB, p.BA, p.BB, p.RA }, p.LinesOf(report.DS));
        Assert.Equal(report.DS.Tables[0].Rows.Count, report.RowCount);
        Assert.True(report.LoadGHSGHMXReport(from, to, ref err), err);
        // The vendor report orders V1's lines before V2's.
        Assert.Equal(new[] { p.BA, p.BB, p.RA, p.PB }, p.LinesOf(report.DS));
        Assert.True(report.LoadJSRMXReport(from, to, ref err), err);
        // The staff report orders S1's lines before S2's, and S2's by date.
        Assert.Equal(new[] { p.BA, p.BB, p.PB, p.RA }, p.LinesOf(report.DS));
        Assert.True(report.LoadStockDetailOne("茶杯" + p.Tag, from, to, ref err), err);
        Assert.Equal(new[] { p.BA, p.RA }, p.LinesOf(report.DSDetail));
        Assert.Equal(2, report.RowCount);

        Assert.True(report.LoadGHSGH(from, to, ref err), err);
        Assert.Equal("15 40 2 4 13 36 2", Sums(report.DSGHSGH, "供货商 = '" + p.V1 + "'"));
        Assert.True(report.LoadGHSGHReport(from, to, ref err), err);
        Assert.Equal("1 4 0 0 1 4 1", Sums(report.DSGHSGHReport, "供货商 = '" + p.V2 + "'"));
        Assert.True(report.LoadJSRHZReport(from, to, ref err), err);
        Assert.Equal("1 4 2 4 -1 0 2", Sums(report.DS, "经手人 = '" + p.S2 + "'"));
        Assert.True(report.LoadGHSGHHZJMXB(from, to, ref err), err);
        Assert.Equal("10 20 2 4 8 16 2", Sums(report.DS, "供货商 = '" + p.V1 + "' AND 商品内码 = '" + p.A + "'"));
        Assert.True(report.LoadSPLBJHHZB(from, to, ref err), err);
        Assert.Equal("10 20 2 4 8 16 2", Sums(report.DS, "商品类别编号 = '" + p.Under + "'"));
        Assert.Equal("6 24 0 0 6 24 2", Sums(report.DS, "商品类别编号 = '" + p.Top + "'"));
        Assert.Equal("", err);
    }

    [Fact]
    public void StaffAchievementListsEachStaffMembersSalesOrdersAndCollections()
    {
        err = "";
        StandIn.SignIn();
        string server = StandIn.Server, user = ClassStaticData.SystemParameter.UserInfoString;
        string tag = Tag(), mine = "员工A" + tag, theirs = "员工B" + tag, buyer = "顾客" + tag;
        DateTime day = NewDay();
        ClassSell sell = ClassStaticData.Sell;
        Assert.True(sell.Load(day, day.AddDays(1), ref err), err);
        string sale = sell.GetNewSellID("自动生成销售单编号", ref err);
        // A sale of 30, paid in full. The return is booked with negative amounts.
        Assert.True(sell.Add(sale, day.AddHours(9), "销售", "总店", buyer, 30m, 30m, "", "现金", mine, "", 0m, ref err), err);
        string back = sell.GetNewSellID("自动生成退货单编号", ref err);
        Assert.True(sell.Add(back, day.AddHours(10), "退货", "总店", buyer, -10m, -10m, "", "现金", mine, "", 0m, ref err), err);
        string other = sell.GetNewSellID("自动生成销售单编号", ref err);
        Assert.True(sell.Add(other, day.AddHours(11), "销售", "总店", buyer, 5m, 0m, "", "现金", theirs, "", 0m, ref err), err);
        ClassSellIndent orders = ClassStaticData.SellIndent;
        Assert.True(orders.Load(day, day.AddDays(1), ref err), err);
        string order = orders.GetNewSellIndentID(ref err);
        Assert.True(orders.Add(order, day.AddHours(12), "总店", buyer, 50m, 0m, "现金", mine, "", "未执行", ref err), err);
        ClassReceivableIncome incomes = ClassStaticData.ReceivableIncome;
        Assert.True(incomes.Load(day, day.AddDays(1), ref err), err);
        string income = incomes.GetNewReceivableIncomeID(ref err);
        Assert.True(incomes.Add(income, day.AddHours(13), buyer, 20m, "收款", "现金", mine, ref err), err);

        // 销售, 退货, POS销售, POS退货, 销售订货, 收应收款, then 业绩 (sales less returns) and bills.
        DataSet summary = Load(ds => Reports.LoadStaffAchievementSummay(server, user, day, day.AddDays(1), ref ds, ref err));
        Func<string, string> sums = name => string.Join(" ", new[] { "销售金额", "退货金额", "POS销售金额", "POS退货金额", "销售订货金额", "收应收款金额", "业绩金额", "单据数" }
            .Select(c => Convert.ToDecimal(Assert.Single(summary.Tables[0].Select("员工姓名 = '" + name + "'"))[c]).ToString("0.##")));
        // 业绩 is 30 - 10 = 20. The four bills are the sale, the return, the order and the
        // collection.
        Assert.Equal("30 10 0 0 50 20 20 4", sums(mine));
        Assert.Equal("5 0 0 0 0 0 5 1", sums(theirs));

        // A staff member's bills with the kind the screens drill by; "" gives everyone's.
        Func<DataSet, string[]> bills = ds => ds.Tables[0].Rows.Cast<DataRow>().Where(r => r["员工姓名"].ToString().EndsWith(tag))
            .Select(r => r["单号"] + " " + r["业务类型"] + " " + ((decimal)r["金额"]).ToString("0.##") + " " + r["往来单位"]).ToArray();
        Assert.Equal(new[] { sale + " 销售 30 " + buyer, back + " 退货 -10 " + buyer, order + " 销售订货 50 " + buyer, income + " 收应收款 20 " + buyer },
            bills(Load(ds => Reports.LoadStaffAchievementDetail(server, user, mine, day, day.AddDays(1), ref ds, ref err))));
        // With "", both staff members' bills come back: 4 + 1 = 5.
        Assert.Equal(5, bills(Load(ds => Reports.LoadStaffAchievementDetail(server, user, "", day, day.AddDays(1), ref ds, ref err))).Length);
    }

    [Fact]
    public void PurchaseBillAndOrderAreLoadedByIDWithTheirLines()
    {
        Purchases p = new Purchases();
        string server = StandIn.Server, user = ClassStaticData.SystemParameter.UserInfoString;
        DataSet bill = Load(ds => Reports.LoadJHDInfoBYID(server, user, p.Bought, ref ds, ref err));
        // Lines are numbered in the order they were added. Amounts are 10 × 2 = 20 and 5 × 4 = 20.
        Assert.Equal(new[] { "1 " + p.A + " 10 20 " + p.V1, "2 " + p.B + " 5 20 " + p.V1 }, bill.Tables[0].Select().Select(r => r["单内序号"] + " " + r["商品内码"] + " "
            + ((decimal)r["进货数量"]).ToString("0.##") + " " + ((decimal)r["金额"]).ToString("0.##") + " " + r["供货商"]));

        ClassStockIndent orders = ClassStaticData.StockIndent;
        string id = orders.GetNewStockIndentID(ref err);
        Assert.True(orders.Load(p.Day, p.Day.AddDays(1), ref err), err);
        Assert.True(orders.Add(id, p.Day, p.V2, 30m, 0m, "现金", p.S1, "", "未执行", ref err), err);
        ClassStockIndentDetail lines = (ClassStockIndentDetail)orders.StockIndentDetail[orders.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        // 3 at 10 makes the order's 30.
        Assert.True(lines.Add(1, p.B, "茶壶", "个", 3m, 10m, 30m, "主仓", ref err), err);
        DataSet order = Load(ds => Reports.LoadJHDDInfoBYID(server, user, id, ref ds, ref err));
        DataRow line = Assert.Single(order.Tables[0].Select());
        Assert.Equal(new object[] { p.V2, p.S1, p.B, 10m, 30m }, new[] { line["供货商"], line["经手人"], line["商品内码"], line["订货数量"], line["金额"] });

        // A bill that isn't there: the loader passes on the server's message with no rows.
        DataSet none = new DataSet();
        err = "";
        // A missing bill still returns true. The message comes only in err.
        Assert.True(Reports.LoadJHDInfoBYID(server, user, "JH" + p.Tag, ref none, ref err));
        Assert.Contains("不存在", err);
        Assert.Empty(none.Tables[0].Rows);
    }

    [Fact]
    public void LoadersReportFailuresAndEmptyRanges()
    {
        StandIn.SignIn();
        string user = ClassStaticData.SystemParameter.UserInfoString;
        DateTime day = NewDay();
        DataSet ds = new DataSet();
        err = "";
        // Grade 0 is refused, with a message about the grade.
        Assert.False(Reports.LoadStockTypeList(StandIn.Server, user, 0, day, day.AddDays(1), ref ds, ref err));
        Assert.Contains("等级", err);
        err = "";
        // Nothing is expected on port 1, so the loader fails with its error code.
        Assert.False(Reports.LoadStockDetailt("127.0.0.1:1", user, day, day.AddDays(1), ref ds, ref err));
        Assert.Contains("0701111010", err);

        ClassReport nowhere = new ClassReport(new ClassSystemParameter { ServerAddress = "127.0.0.1:1", UserInfoString = user });
        err = "";
        Assert.False(nowhere.LoadStock(day, day.AddDays(1), ref err));
        // A load that fails leaves the report unloaded.
        Assert.False(nowhere.Loaded);
        Assert.Contains("连接服务器失败", err);

        // A range that ends before it starts holds nothing.
        Purchases p = new Purchases();
        ClassReport report = ClassStaticData.StockReport;
        err = "";
        // Reversed dates give zero rows, not a failure.
        Assert.True(report.LoadStockDetail(p.Day.AddDays(2), p.Day, ref err), err);
        Assert.Equal(0, report.RowCount);
        Assert.True(report.LoadStockDetail(p.Day, p.Day.AddDays(2), ref err), err);
        Assert.Equal(4, p.LinesOf(report.DS).Length);
    }
}
