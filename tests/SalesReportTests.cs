using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.Sell;
using ClassLibraryOperation.SellIndent;
using ClassLibraryOperation.Stock;
using Xunit;
using Reports = ClassLibraryOperation.Report.ClassReport;

public class SalesReportTests
{
    // Each test's bills lie on a day of their own far ahead, so a day's reports hold only them.
    static DateTime day = new DateTime(3000 + new Random().Next(900), 1, 1).AddDays(new Random().Next(300));
    /// <summary>
    /// Shared by every test; a test that expects a failure resets it so later checks start empty.
    /// </summary>
    static string err = "";

    static string Uis
    {
        get { return ClassStaticData.SystemParameter.UserInfoString; }
    }

    static string NewName(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static string Cell(object value)
    {
        // DBNull becomes an empty string, so a missing value still forms a line.
        return value is decimal ? ((decimal)value).ToString("0.##") : value.ToString();
    }

    /// <summary>A report's rows as "column column …" lines.</summary>
    static string[] Lines(DataSet report, params string[] columns)
    {
        return report.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => Cell(r[c])))).ToArray();
    }

    /// <summary>The same rows, whatever their order.</summary>
    static void Same(string[] expected, string[] actual)
    {
        // Both sides are sorted ordinally, so the reports' row order does not matter.
        Assert.Equal(expected.OrderBy(l => l, StringComparer.Ordinal), actual.OrderBy(l => l, StringComparer.Ordinal));
    }

    static readonly string[] Sums = { "单据数", "销售数量", "金额", "成本", "毛利" };

    static string[] Summed(DataSet report, params string[] keys)
    {
        return Lines(report, keys.Concat(Sums).ToArray());
    }

    static string AddCategory(ClassMerchandiseInfo info, string parentCode, string name)
    {
        string code = info.GetNewCategoryCode("总店", parentCode);
        // A top-level category is named by itself; a child adds its parent's full name, e.g. "杯具…
        // - 茶杯".
        string fullName = parentCode == info.merchandiseTreeRootNodeName ? name : info.GetCategoryFullName(parentCode) + " - " + name;
        Assert.True(info.CategoryListAdd(name, code, "", fullName, ref err), err);
        return code;
    }

    static string AddGoods(ClassMerchandiseInfo info, string name, string category, decimal retail)
    {
        string code = NewName("C");
        Assert.True(info.MerchandiseListAdd(name, code, category, category, "个", "", "", "A4", "", "", "", "否", "主", "否", 0m,
            0m, retail, 0m, "否", 0m, 0m, "", "", "", "否", "否", "", "否", "", "", "正在销售", ref err), err);
        return info.GetMerchandiseID(name, code, ref err);
    }

    static string AddSale(ClassSell sell, DateTime date, string category, string warehouse, string buyer, decimal total, decimal gather, string staff,
        params Tuple<string, decimal, decimal, decimal>[] items)
    {
        string id = sell.GetNewSellID(category == "退货" ? "自动生成退货单编号" : "自动生成销售单编号", ref err);
        Assert.True(sell.Add(id, date, category, warehouse, buyer, total, gather, "", "现金", staff, "", 0m, ref err), err);
        // The detail object is picked by the new bill's row index, so SellDetail must stay in step
        // with the list's rows.
        ClassSellDetail lines = (ClassSellDetail)sell.SellDetail[sell.SellListDS.Tables[0].Rows.Cast<DataRow>().ToList()
            .FindIndex(r => r["销售单编号"].ToString() == id)];
        Assert.True(lines.Load(ref err), err);
        foreach (var item in items)
            Assert.True(lines.Add(lines.GetNewNumber(), item.Item1, "商品", "个", item.Item2, item.Item3, item.Item4, item.Item3 * item.Item4, "", ref err), err);
        return id;
    }

    /// <summary>(item, retail price, price, quantity)</summary>
    static Tuple<string, decimal, decimal, decimal> Item(string id, decimal retail, decimal price, decimal quantity)
    {
        return Tuple.Create(id, retail, price, quantity);
    }

    class Scene
    {
        public DateTime Day;
        public string Warehouse, A, B, S, T, Top, TopName, Sub, Cup, Pot, Sale1, Sale2;
    }

    /// <summary>
    /// A day's business in a warehouse of its own: a cup (category Sub under Top) and a pot (Top)
    /// bought in at 4 and 2; A buys 3 cups at 10 (retail 12) and 2 pots at 5 from staff S, paid;
    /// B buys a cup at 12 from T, unpaid.
    /// </summary>
    static Scene NewScene()
    {
        StandIn.SignIn();
        // The static day is advanced before use, so the next scene in the run gets the day after.
        Scene s = new Scene { Day = day = day.AddDays(1), Warehouse = NewName("仓"), A = NewName("甲"), B = NewName("乙"), S = NewName("员"), T = NewName("员") };
        ClassMerchandiseInfo info = ClassStaticData.MerchandiseInfo;
        Assert.True(info.MerchandiseListLoad("是", ref err), err);
        Assert.True(info.CategoryListLoad(ref err), err);
        s.TopName = NewName("杯具");
        s.Top = AddCategory(info, info.merchandiseTreeRootNodeName, s.TopName);
        s.Sub = AddCategory(info, s.Top, "茶杯");
        s.Cup = AddGoods(info, NewName("杯"), s.Sub, 12m);
        s.Pot = AddGoods(info, NewName("壶"), s.Top, 5m);

        ClassStock stock = ClassStaticData.Stock;
        string purchase = stock.GetNewStockID("自动生成进货单编号", ref err);
        Assert.True(stock.Load(s.Day, s.Day.AddDays(1), ref err), err);
        // 60 = cups 10 at 4 (40) plus pots 10 at 2 (20), fully paid.
        Assert.True(stock.Add(purchase, s.Day.AddHours(8), "进货", NewName("供货商"), 60m, "已结清", 60m, "现金", StandIn.Staff, "", ref err), err);
        ClassStockDetail bought = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(bought.Load(ref err), err);
        Assert.True(bought.Add(1, s.Cup, "杯", "个", 4m, 10m, 40m, s.Warehouse, "", ref err), err);
        Assert.True(bought.Add(2, s.Pot, "壶", "个", 2m, 10m, 20m, s.Warehouse, "", ref err), err);

        ClassSell sell = ClassStaticData.Sell;
        Assert.True(sell.Load(s.Day, s.Day.AddDays(1), ref err), err);
        // 3 cups at 10 = 30 plus 2 pots at 5 = 10: 40, all collected.
        s.Sale1 = AddSale(sell, s.Day.AddHours(9), "销售", s.Warehouse, s.A, 40m, 40m, s.S, Item(s.Cup, 12m, 10m, 3m), Item(s.Pot, 5m, 5m, 2m));
        // One cup at its retail price of 12, with nothing collected.
        s.Sale2 = AddSale(sell, s.Day.AddHours(10), "销售", s.Warehouse, s.B, 12m, 0m, s.T, Item(s.Cup, 12m, 12m, 1m));
        return s;
    }

    [Fact]
    public void SalesAreSummedByCustomerWarehouseCategoryGoodsStaffAndMonthWithTheirCostAndProfit()
    {
        Scene s = NewScene();
        DateTime from = s.Day, to = s.Day.AddDays(1);
        DataSet ds = new DataSet();
        ds = new DataSet();
        Assert.True(Reports.LoadSaleCustomerSummary(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        // A's cost is 3 × 4 + 2 × 2 = 16, profit 40 - 16 = 24; B's is 4, profit 12 - 4 = 8.
        Same(new[] { s.A + " 1 5 40 16 24", s.B + " 1 1 12 4 8" }, Summed(ds, "顾客"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleWarehouseSummary(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { s.Warehouse + " 2 6 52 20 32" }, Summed(ds, "仓库"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleTypeList(StandIn.Server, Uis, 1, from, to, ref ds, ref err), err);
        // Grade 1 rolls the subcategory into the top one.
        Assert.Equal(new[] { s.Top + " 2 6 52 20 32" }, Summed(ds, "商品类别编号"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleTypeList(StandIn.Server, Uis, 2, from, to, ref ds, ref err), err);
        // Grade 2 splits them: the pot alone under Top; both cup lines under Sub, 42 - 16 = 26.
        Assert.Equal(new[] { s.Top + " 1 2 10 4 6", s.Sub + " 2 4 42 16 26" }, Summed(ds, "商品类别编号"));
        // The category column holds the short name, not the full name.
        Assert.Equal("茶杯", ds.Tables[0].Rows[1]["商品类别"]);
        ds = new DataSet();
        Assert.True(Reports.LoadSaleYearSummary(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { s.Day.Year + " " + s.Day.Month + " 2 6 52 20 32" }, Summed(ds, "年份", "月份"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleYearReport(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { s.Day.Year + " " + s.Day.Month + " 52" }, Lines(ds, "年份", "月份", "金额"));

        // Profit by any key, and the lines behind one figure.
        DataSet profit = new DataSet();
        Assert.True(Reports.LoadSaleProfitSummary(StandIn.Server, Uis, from, to, "商品", ref profit, ref err), err);
        Same(new[] { s.Cup + " 2 4 42 16 26", s.Pot + " 1 2 10 4 6" }, Summed(profit, "商品内码"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleProfitDetail(StandIn.Server, Uis, "类别", s.Sub, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { s.Sale1 + " " + s.Cup + " 30 12 18", s.Sale2 + " " + s.Cup + " 12 4 8" }, Lines(ds, "销售单编号", "商品内码", "金额", "成本", "毛利"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleProfit(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        // One cost per bill line: 3 cups × 4, 2 pots × 2, 1 cup × 4.
        Assert.Equal(new[] { 12m, 4m, 4m }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["成本"]));
        ds = new DataSet();
        // A warehouse without sales gives an empty table, not a failure.
        Assert.True(Reports.LoadSaleProfitDetailByWarehosue(StandIn.Server, Uis, from, to, NewName("仓"), ref ds, ref err), err);
        Assert.Empty(ds.Tables[0].Rows);

        // One customer's goods, one goods' customers; discounts; what is still owed.
        ds = new DataSet();
        Assert.True(Reports.LoadCustomerSaleAnalysis(StandIn.Server, Uis, s.A, from, to, ref ds, ref err), err);
        Same(new[] { s.Cup + " 3 30", s.Pot + " 2 10" }, Lines(ds, "商品内码", "销售数量", "金额"));
        ds = new DataSet();
        Assert.True(Reports.LoadMerchandiseSaleAnalysis(StandIn.Server, Uis, s.Cup, from, to, ref ds, ref err), err);
        Same(new[] { s.A + " 3 30 18", s.B + " 1 12 8" }, Lines(ds, "顾客", "销售数量", "金额", "毛利"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleDiscount(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        // Only lines below retail price appear: (12 - 10) × 3 = 6. The pot sold at retail and B's
        // cup at 12.
        Assert.Equal(new[] { s.Sale1 + " " + s.Cup + " 12 10 3 6" }, Lines(ds, "销售单编号", "商品内码", "零售价", "销售单价", "销售数量", "折扣金额"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleCustomerDetail(StandIn.Server, Uis, s.B, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { s.Sale2 + " " + s.Cup + " 12" }, Lines(ds, "销售单编号", "商品内码", "金额"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleWarehouseDetail(StandIn.Server, Uis, s.Warehouse, from, to, ref ds, ref err), err);
        Assert.Equal(3, ds.Tables[0].Rows.Count);
        ds = new DataSet();
        Assert.True(Reports.LoadSaleList(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { s.Sale1 + " 40 0", s.Sale2 + " 12 12" }, Lines(ds, "销售单编号", "总金额", "未收金额"));
        ds = new DataSet();
        Assert.True(Reports.LoadSaleNoPay(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { s.Sale2 + " " + s.B + " 12" }, Lines(ds, "销售单编号", "顾客", "未收金额"));
        ds = new DataSet();
        Assert.True(Reports.LoadNoPaySale(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { s.Sale2 }, Lines(ds, "销售单编号"));
        ds = new DataSet();
        Assert.True(Reports.LoadCustomerList(StandIn.Server, Uis, ref ds, ref err), err);
        // The lists hold other tests' customers and goods too, so only containment is checked.
        Assert.Superset(new[] { s.A, s.B }.ToHashSet(), Lines(ds, "顾客").ToHashSet());
        ds = new DataSet();
        Assert.True(Reports.LoadGoodsList(StandIn.Server, Uis, ref ds, ref err), err);
        Assert.Superset(new[] { s.Cup, s.Pot }.ToHashSet(), Lines(ds, "商品内码").ToHashSet());

        // The report object's loaders, one after another on its one DataSet.
        ClassReport report = ClassStaticData.StockReport;
        Assert.True(report.LoadManSaleSumReport(from, to, ref err), err);
        Same(new[] { s.S + " 1 5 40 16 24", s.T + " 1 1 12 4 8" }, Summed(report.DS, "收款员"));
        Assert.True(report.LoadCustomerSaleSumReport(from, to, ref err), err);
        Same(new[] { s.A + " 1 5 40 16 24", s.B + " 1 1 12 4 8" }, Summed(report.DS, "顾客"));
        Assert.True(report.LoadManSaleDetailReport(from, to, ref err), err);
        Assert.Equal(3, report.RowCount);
        Assert.True(report.LoadSalerSaleSumDetail(from, to, ref err), err);
        Same(new[] { s.S + " " + s.Cup, s.S + " " + s.Pot, s.T + " " + s.Cup }, Lines(report.DS, "收款员", "商品内码"));
        Assert.True(report.LoadMerchandiseSellSummary(from, to, ref err), err);
        Same(new[] { s.Cup + " 2 4 42 16 26", s.Pot + " 1 2 10 4 6" }, Summed(report.DS, "商品内码"));
        Assert.True(report.LoadSaleAmountOrder(from, to, ref err), err);
        // Ranked by quantity: 4 cups before 2 pots.
        Assert.Equal(new[] { "1 " + s.Cup + " 4", "2 " + s.Pot + " 2" }, Lines(report.DS, "名次", "商品内码", "销售数量"));
        Assert.True(report.LoadWareHouseSaleSum(from, to, ref err), err);
        Assert.Equal(new[] { s.Warehouse + " 2 6 52 20 32" }, Summed(report.DS, "仓库"));
        Assert.Equal(1, report.RowCount);
        Assert.True(report.LoadGoodsTypeSaleSum(from, to, ref err), err);
        Assert.Equal(new[] { s.Top + " 1 2 10 4 6", s.Sub + " 2 4 42 16 26" }, Summed(report.DS, "商品类别编号"));
        Assert.True(report.LoadNoPayMoneySale(from, to, ref err), err);
        Assert.Equal(new[] { s.Sale2 + " 12" }, Lines(report.DS, "销售单编号", "未收金额"));
        Assert.Equal("", err);
    }

    [Fact]
    public void SalesBillsOrdersAndCollectionsAreLoadedByTheirID()
    {
        Scene s = NewScene();
        DataSet ds = new DataSet();
        ds = new DataSet();
        Assert.True(Reports.LoadSaleBillBYID(StandIn.Server, Uis, s.Sale1, ref ds, ref err), err);
        // The cup's category is its short name; the pot's is the top category's, which at top
        // level is its full name. 成本 is per line: 3 × 4 = 12 and 2 × 2 = 4.
        Assert.Equal(new[] { s.A + " " + s.A + " 1 " + s.Cup + " 茶杯 12", s.A + " " + s.A + " 2 " + s.Pot + " " + s.TopName + " 4" },
            Lines(ds, "顾客", "往来单位名称", "单内序号", "商品内码", "商品类别", "成本"));
        // The specification given to the goods (A4) ends 品名规格.
        Assert.EndsWith(" A4", ds.Tables[0].Rows[0]["品名规格"].ToString());

        ClassSellIndent orders = ClassStaticData.SellIndent;
        string order = orders.GetNewSellIndentID(ref err);
        Assert.True(orders.Load(s.Day, s.Day.AddDays(1), ref err), err);
        Assert.True(orders.Add(order, s.Day, s.Warehouse, s.B, 100m, 30m, "现金", s.T, "订", "未执行", ref err), err);
        ds = new DataSet();
        Assert.True(Reports.LoadXSDDBYID(StandIn.Server, Uis, order, ref ds, ref err), err);
        Assert.Equal(new[] { order + " " + s.B + " 30" }, Lines(ds, "销售订单编号", "客户", "预付款金额"));

        ClassLibraryOperation.ReceivableIncome.ClassReceivableIncome incomes = ClassStaticData.ReceivableIncome;
        string income = incomes.GetNewReceivableIncomeID(ref err);
        Assert.True(incomes.Load(s.Day, s.Day.AddDays(1), ref err), err);
        Assert.True(incomes.Add(income, s.Day, s.B, 12m, "收货款", "现金", s.T, ref err), err);
        ds = new DataSet();
        Assert.True(Reports.LoadManageYSKSKDInfoBYID(StandIn.Server, Uis, income, ref ds, ref err), err);
        Assert.Equal(new[] { s.B + " 12" }, Lines(ds, "顾客", "收款金额"));

        // Unknown IDs: the sale and order loaders fail; the collection loaders pass the message on.
        Assert.False(Reports.LoadSaleBillBYID(StandIn.Server, Uis, NewName("XSD"), ref ds, ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.False(Reports.LoadXSDDBYID(StandIn.Server, Uis, NewName("XSDD"), ref ds, ref err));
        err = "";
        ds = new DataSet();
        // Unlike the sale and order loaders, this one returns true, writing the message and
        // leaving an empty table.
        Assert.True(Reports.LoadYSKSKDInfoBYID(StandIn.Server, Uis, NewName("POS"), ref ds, ref err));
        Assert.Contains("不存在", err);
        Assert.Empty(ds.Tables[0].Rows);
        err = "";
    }

    [Fact]
    public void SalesReportsCountReturnsAtTheirCostAndFailPlainly()
    {
        Scene s = NewScene();
        DateTime from = s.Day, to = s.Day.AddDays(1);
        AddSale(ClassStaticData.Sell, s.Day.AddHours(11), "退货", s.Warehouse, s.B, -12m, 0m, s.T, Item(s.Cup, 12m, 12m, -1m));
        DataSet ds = new DataSet();
        ds = new DataSet();
        Assert.True(Reports.LoadSaleCustomerSummary(StandIn.Server, Uis, from, to, ref ds, ref err), err);
        // The return is costed at the cup's cost, so B nets to zero: 1 - 1 units, 12 - 12 in
        // amount, 4 - 4 in cost, over 2 bills.
        Same(new[] { s.A + " 1 5 40 16 24", s.B + " 2 0 0 0 0" }, Summed(ds, "顾客"));

        // A day without sales gives empty reports; a range before its start as well.
        ds = new DataSet();
        Assert.True(Reports.LoadSaleList(StandIn.Server, Uis, to, to.AddDays(1), ref ds, ref err), err);
        Assert.Empty(ds.Tables[0].Rows);
        ds = new DataSet();
        // A range whose start is after its end gives an empty table, not a failure.
        Assert.True(Reports.LoadSaleYearReport(StandIn.Server, Uis, to, from, ref ds, ref err), err);
        Assert.Empty(ds.Tables[0].Rows);

        // An unknown grouping key fails, and the message names it.
        Assert.False(Reports.LoadSaleProfitSummary(StandIn.Server, Uis, from, to, "天气", ref ds, ref err));
        Assert.Contains("天气", err);
        err = "";
        // Nothing answers on port 1; the message carries the loader's code.
        Assert.False(Reports.LoadSaleWarehouseSummary("127.0.0.1:1", Uis, from, to, ref ds, ref err));
        Assert.Contains("0806121132", err);
        err = "";
        ClassReport offline = new ClassReport(new ClassSystemParameter { ServerAddress = "127.0.0.1:1", UserInfoString = Uis });
        Assert.False(offline.LoadCustomerSaleSumReport(from, to, ref err));
        // A failed load leaves the object marked as not loaded.
        Assert.False(offline.Loaded);
        Assert.Contains("0503130922", err);
        err = "";
    }
}
