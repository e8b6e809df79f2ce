using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.BargainerInfo;
using ClassLibraryOperation.Sell;
using ClassLibraryOperation.SellIndent;
using Xunit;

public class SellTests
{
    /// <summary>
    /// Load(Day, Next) covers bills from Day up to but not including Next: a bill at Day 23:00 is
    /// listed and one dated Next is not.
    /// </summary>
    internal static readonly DateTime Day = DateTime.Today.AddDays(-6), Next = Day.AddDays(1);

    /// <summary>The stand-in's test-only web method that gives an order its lines (the client's order-line screen is missing).</summary>
    [WebServiceBinding(Name = "WebServiceSellIndentSoap", Namespace = "http://tempuri.org/")]
    public class TestSellIndentService : SoapHttpClientProtocol
    {
        public TestSellIndentService()
        {
            // Each instance is pointed at StandIn.Server, so a new instance is needed if the
            // server changes between tests.
            Url = "http://" + StandIn.Server + "/SCBE00V2008Service/WebServiceSellIndent.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/InsertSellIndentDetailForTest", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool InsertSellIndentDetailForTest(string UserInfoString, string SellIndentID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, ref string errorMessage)
        {
            // The argument order must match the wrapped SOAP parameters. errorMessage goes out as
            // an argument and comes back in results.
            object[] results = Invoke("InsertSellIndentDetailForTest", new object[] { UserInfoString, SellIndentID, Number, merchandiseID, merchandiseName, Unit, Price, Amount, errorMessage });
            // The return value is results[0] and the ref parameter follows it at results[1].
            errorMessage = (string)results[1];
            return (bool)results[0];
        }
    }

    static string Tag()
    {
        // Eight hex characters of a new GUID keep each run's customers and items apart from rows
        // left by earlier runs.
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>A journal's lines for a bill, as the stand-in holds them (read from its saved data).</summary>
    static DataRow[] Journal(string table, string billID)
    {
        DataSet data = new DataSet();
        // Rereads the whole saved file on every call, so it sees what the server wrote rather than
        // any client cache.
        data.ReadXml(Path.Combine(StandIn.Data, StandIn.User + ".xml"));
        // Sorting by 流水号 gives posting order, which the SelectMany comparisons rely on. A missing
        // table gives an empty array, so Assert.Empty also passes once every row is gone.
        return data.Tables.Contains(table) ? data.Tables[table].Select("票据编号 = '" + billID + "'", "流水号") : new DataRow[0];
    }

    static int IndexOf(DataSet list, string column, string id)
    {
        // Returns -1 when the id is absent, which the tests use to prove removal. The index also
        // addresses SellDetail, because the list keeps one detail object per row at the same
        // position.
        return list.Tables[0].Rows.Cast<DataRow>().ToList().FindIndex(r => r[column].ToString() == id);
    }

    /// <summary>A sale's lines as a fresh load gives them.</summary>
    static DataRow[] SaleLines(string id)
    {
        string err = "";
        ClassSellDetail lines = new ClassSellDetail();
        // A new object is used so the lines come from the server and not from a detail object that
        // is already loaded.
        lines.Init(StandIn.Server, ClassStaticData.SystemParameter.UserInfoString, id);
        Assert.True(lines.Load(ref err), err);
        return lines.SellDetailListDS.Tables[0].Rows.Cast<DataRow>().ToArray();
    }

    static ClassSellDetail Lines(ClassSell sell, string id)
    {
        string err = "";
        // An id that is not in the list gives index -1, and the indexer then throws.
        ClassSellDetail lines = (ClassSellDetail)sell.SellDetail[IndexOf(sell.SellListDS, "销售单编号", id)];
        Assert.True(lines.Load(ref err), err);
        return lines;
    }

    /// <summary>A new sale (or return) with its lines: (item, quantity, price, serial numbers).</summary>
    internal static string NewSale(ClassSell sell, DateTime date, string category, string buyer, decimal money, decimal gather, string account,
        params Tuple<string, decimal, decimal, string>[] items)
    {
        string err = "";
        // Returns draw from their own ID series (THD…) and sales from theirs (XSD…).
        string id = sell.GetNewSellID(category == "退货" ? "自动生成退货单编号" : "自动生成销售单编号", ref err);
        Assert.True(sell.Add(id, date, category, "总店", buyer, money, gather, "", account, StandIn.Staff, "", 0m, ref err), err);
        ClassSellDetail lines = Lines(sell, id);
        foreach (var item in items)
            Assert.True(lines.Add(lines.GetNewNumber(), item.Item1, "商品", "个", item.Item3, item.Item3, item.Item2, item.Item2 * item.Item3, item.Item4, ref err), err);
        return id;
    }

    internal static Tuple<string, decimal, decimal, string> Item(string id, decimal quantity, decimal price, string serials = "")
    {
        return Tuple.Create(id, quantity, price, serials);
    }

    [Fact]
    public void SaleWithLinesIsAddedUpdatedAndDeleted()
    {
        StandIn.SignIn();
        ClassSell sell = ClassStaticData.Sell;
        string err = "", tag = Tag(), buyer = "顾客" + tag;
        string id = sell.GetNewSellID("自动生成销售单编号", ref err);
        // The date in the ID is today's, not the bill's, so the six-day-old Day does not show in
        // it.
        Assert.Matches("^XSD" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        // Getting an ID does not reserve it; it exists only after Add.
        Assert.False(sell.SellIDExist(id, ref err));
        Assert.True(sell.Load(Day, Next, ref err), err);
        Assert.True(sell.Add(id, Day.AddHours(9), "销售", "总店", buyer, 30m, 10m, "", "现金", StandIn.Staff, "首单", 3m, ref err), err);
        Assert.True(sell.SellIDExist(id, ref err), err);
        // Add keeps exactly one detail object per list row.
        Assert.Equal(sell.RowCount, sell.SellDetail.Count);
        ClassSellDetail lines = Lines(sell, id);
        Assert.True(lines.Add(lines.GetNewNumber(), "A" + tag, "杯子", "个", 6m, 5m, 4m, 20m, "", ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber(), "B" + tag, "碟子", "个", 3m, 2.5m, 4m, 10m, @"\S1\S2\", ref err), err);
        // 4 × 5 + 4 × 2.5 = 30, the head's 总金额.
        Assert.Equal(30m, lines.TotalMoney());

        // A separate ClassSell loads from the server, so this checks what was stored and not the
        // shared cache.
        ClassSell fresh = new ClassSell(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(Day, Next, ref err), err);
        DataRow row = fresh.SellListDS.Tables[0].Rows[IndexOf(fresh.SellListDS, "销售单编号", id)];
        Assert.Equal(new object[] { Day.AddHours(9), "销售", "总店", buyer, 30m, 10m, "现金", StandIn.Staff, "首单", 3m },
            new[] { row["销售日期"], row["业务类型"], row["仓库"], row["顾客"], row["总金额"], row["收款金额"], row["货款收款账户"], row["收款员"], row["备注"], row["获得积分"] });
        Assert.Equal(new object[] { "A" + tag, 4m, 20m, "B" + tag, 4m, 10m },
            SaleLines(id).SelectMany(r => new[] { r["商品内码"], r["销售数量"], r["金额"] }));

        Assert.True(sell.Update(id, Day.AddHours(10), "销售", "总店", buyer, 35m, 35m, "", "银行", StandIn.Staff, "改", 0m, ref err), err);
        // Line numbers start at 1. 4 × 6.25 = 25, so the total becomes 25 + 10 = 35.
        Assert.True(lines.Update(1, "A" + tag, "杯子", "个", 6m, 6.25m, 4m, 25m, "", ref err), err);
        Assert.Equal(35m, lines.TotalMoney());
        // Row loads the head from the server on every call.
        Assert.Equal(new object[] { 35m, "银行", "改" }, new[] { Row(id)["总金额"], Row(id)["货款收款账户"], Row(id)["备注"] });

        // Deleting the first line moves the second up to number 1, on the server as in the cache.
        Assert.True(lines.Delete(1, ref err), err);
        DataRow left = Assert.Single(SaleLines(id));
        Assert.Equal(new object[] { 1, "B" + tag, @"\S1\S2\" }, new[] { left["单内序号"], left["商品内码"], left["序列号"] });
        // After the renumbering, number 1 addresses B. 4 × 3 = 12.
        Assert.True(lines.Update(1, "B" + tag, "碟子", "个", 3m, 3m, 4m, 12m, "", ref err), err);
        Assert.Equal(12m, Assert.Single(SaleLines(id))["金额"]);

        DataSet all = new DataSet();
        // LoadAllData gives one joined row per line, so the single remaining line gives one row.
        Assert.True(sell.LoadAllData(Day, Next, ref all, ref err), err);
        DataRow joined = all.Tables[0].Select("销售单编号 = '" + id + "'").Single();
        Assert.Equal(new object[] { buyer, "B" + tag, 3m }, new[] { joined["顾客"], joined["商品内码"], joined["销售单价"] });

        Assert.True(sell.Delete(id, ref err), err);
        Assert.Equal(-1, IndexOf(sell.SellListDS, "销售单编号", id));
        Assert.Equal(sell.RowCount, sell.SellDetail.Count);
        Assert.False(sell.SellIDExist(id, ref err));
        Assert.Empty(SaleLines(id));
        Assert.Equal("", err);
    }

    /// <summary>A sale's head as the server holds it.</summary>
    static DataRow Row(string id)
    {
        string err = "";
        ClassSell one = new ClassSell(ClassStaticData.SystemParameter);
        Assert.True(one.LoadSellInfo(id, ref err), err);
        return one.SellListDS.Tables[0].Rows.Cast<DataRow>().Single();
    }

    [Fact]
    public void SalesAndReturnsPostGoodsReceivablesAndMoney()
    {
        StandIn.SignIn();
        ClassSell sell = ClassStaticData.Sell;
        string err = "", tag = Tag(), buyer = "顾客" + tag;
        Assert.True(sell.Load(Day, Next, ref err), err);
        // Lines of 4 × 5 + 2 × 5 = 30 against 10 received leave 20 receivable. The serial string
        // \S1\S2\ posts S1 and S2 separately.
        string id = NewSale(sell, Day, "销售", buyer, 30m, 10m, "现金", Item("A" + tag, 4m, 5m), Item("B" + tag, 2m, 5m, @"\S1\S2\"));
        Assert.Equal(new object[] { "A" + tag, "总店", 4m, "B" + tag, "总店", 2m },
            Journal("库存流水", id).SelectMany(r => new[] { r["商品内码"], r["仓库"], r["出库数量"] }));
        Assert.Equal(new object[] { "S1", "出", "S2", "出" }, Journal("序列号流水", id).SelectMany(r => new[] { r["序列号"], r["方向"] }));
        DataRow owed = Assert.Single(Journal("往来流水", id));
        Assert.Equal(new object[] { buyer, "应收", 20m, 0m }, new[] { owed["往来单位名称"], owed["类别"], owed["增加"], owed["减少"] });
        DataRow paid = Assert.Single(Journal("资金流水", id));
        Assert.Equal(new object[] { "现金", 10m, 0m }, new[] { paid["账户名称"], paid["收入金额"], paid["支出金额"] });

        // A rewrite posts again: all paid into the bank, goods out of another warehouse.
        Assert.True(sell.Update(id, Day, "销售", "分店", buyer, 30m, 30m, "", "银行", StandIn.Staff, "", 0m, ref err), err);
        Assert.All(Journal("库存流水", id), r => Assert.Equal("分店", r["仓库"]));
        Assert.Empty(Journal("往来流水", id));
        Assert.Equal(new object[] { "银行", 30m }, Journal("资金流水", id).SelectMany(r => new[] { r["账户名称"], r["收入金额"] }));

        // A return (negative amounts, as the client stores them) brings goods back and pays out.
        string back = NewSale(sell, Day, "退货", buyer, -10m, -4m, "现金", Item("A" + tag, -2m, 5m));
        Assert.Matches("^THD" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", back);
        DataRow stock = Assert.Single(Journal("库存流水", back));
        Assert.Equal(new object[] { "总店", 2m, 0m }, new[] { stock["仓库"], stock["入库数量"], stock["出库数量"] });
        owed = Assert.Single(Journal("往来流水", back));
        Assert.Equal(new object[] { 0m, 6m }, new[] { owed["增加"], owed["减少"] });
        paid = Assert.Single(Journal("资金流水", back));
        Assert.Equal(new object[] { 0m, 4m }, new[] { paid["收入金额"], paid["支出金额"] });

        Assert.True(sell.Delete(id, ref err), err);
        Assert.True(sell.Delete(back, ref err), err);
        // Deleting a bill removes its rows from all four journals.
        foreach (string journal in new[] { "库存流水", "序列号流水", "往来流水", "资金流水" })
            Assert.Empty(Journal(journal, id).Concat(Journal(journal, back)));
    }

    [Fact]
    public void SaleRulesCachesRangesAndFailures()
    {
        StandIn.SignIn();
        ClassSell sell = ClassStaticData.Sell, other = new ClassSell(ClassStaticData.SystemParameter);
        string err = "", tag = Tag(), buyer = "顾客" + tag;
        Assert.True(sell.Load(Day, Next, ref err), err);
        Assert.True(other.Load(Day, Next, ref err), err);
        // The bills are added through other, so the shared list's cache does not know them.
        string id = NewSale(other, Day.AddHours(23), "销售", buyer, 5m, 5m, "现金", Item("A" + tag, 1m, 5m));
        string later = NewSale(other, Next, "销售", buyer, 5m, 5m, "现金");

        // The same range comes from the cache; a reload shows the new bill, and not the one dated BeforeDate.
        Assert.True(sell.Load(Day, Next, ref err), err);
        Assert.Equal(-1, IndexOf(sell.SellListDS, "销售单编号", id));
        // Clearing Loaded is what makes the next Load ask the server again for the same range.
        sell.Loaded = false;
        Assert.True(sell.Load(Day, Next, ref err), err);
        Assert.NotEqual(-1, IndexOf(sell.SellListDS, "销售单编号", id));
        Assert.Equal(-1, IndexOf(sell.SellListDS, "销售单编号", later));

        // One bill loads on its own, with its detail object at the same index.
        Assert.True(sell.LoadSellInfo(later, ref err), err);
        // LoadSellInfo appends the bill as the last row and adds its detail object alongside it.
        Assert.Equal(sell.RowCount - 1, IndexOf(sell.SellListDS, "销售单编号", later));
        Assert.Equal(sell.RowCount, sell.SellDetail.Count);
        Assert.False(sell.LoadSellInfo("无此单" + tag, ref err));
        Assert.Contains("不存在", err);
        // err is cleared so that a later Contains cannot match an earlier message.
        err = "";

        // A detail object keeps its lines until told to reload.
        ClassSellDetail mine = Lines(sell, id), theirs = Lines(other, id);
        Assert.True(theirs.Add(2, "B" + tag, "商品", "个", 1m, 1m, 1m, 1m, "", ref err), err);
        Assert.True(mine.Load(ref err), err);
        // Still 1 row, because a loaded detail object answers Load from its cache.
        Assert.Equal(1, mine.RowCount);
        mine.Loaded = false;
        Assert.True(mine.Load(ref err), err);
        Assert.Equal(2, mine.RowCount);

        // Failures: a taken ID, bills and lines that are not there.
        Assert.False(sell.Add(id, Day, "销售", "总店", buyer, 0m, 0m, "", "", "", "", 0m, ref err));
        Assert.Contains("已存在", err);
        err = "";
        Assert.False(sell.Update("无此单" + tag, Day, "销售", "总店", buyer, 0m, 0m, "", "", "", "", 0m, ref err));
        err = "";
        Assert.False(sell.Delete("无此单" + tag, ref err));
        Assert.Contains("不存在", err);
        err = "";
        // There is no line number 9 on this bill.
        Assert.False(mine.Update(9, "A" + tag, "商品", "个", 1m, 1m, 1m, 1m, "", ref err));
        Assert.Contains("不存在", err);
        err = "";

        // Taking a bill out of the cache leaves it on the server.
        Assert.True(sell.DeleteFromLocalDS(id, ref err));
        Assert.Equal(sell.RowCount, sell.SellDetail.Count);
        Assert.True(sell.SellIDExist(id, ref err), err);
        // The bill is still on the server after DeleteFromLocalDS, so both bills are removed here
        // to clean up.
        Assert.True(other.Delete(id, ref err), err);
        Assert.True(other.Delete(later, ref err), err);
    }

    /// <summary>
    /// Order lines are numbered 1, 2, … in item order. The quantity (Item2) goes into the Amount
    /// argument and the price (Item3) into Price.
    /// </summary>
    internal static string NewOrder(ClassSellIndent indent, string buyer, decimal total, decimal paid, params Tuple<string, decimal, decimal, string>[] items)
    {
        string err = "";
        string id = indent.GetNewSellIndentID(ref err);
        Assert.True(indent.Add(id, Day.AddHours(8), "总店", buyer, total, paid, "现金", StandIn.Staff, "订", "未执行", ref err), err);
        int number = 0;
        foreach (var item in items)
            Assert.True(new TestSellIndentService().InsertSellIndentDetailForTest(ClassStaticData.SystemParameter.UserInfoString, id, ++number,
                item.Item1, "商品" + item.Item1, "个", item.Item3, item.Item2, ref err), err);
        return id;
    }

    [Fact]
    public void OrderIsAddedUpdatedAndDeleted()
    {
        StandIn.SignIn();
        ClassSellIndent indent = ClassStaticData.SellIndent;
        string err = "", tag = Tag(), buyer = "顾客" + tag;
        string id = indent.GetNewSellIndentID(ref err);
        // Orders use their own series, XSDD plus today's date and four digits.
        Assert.Matches("^XSDD" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.False(indent.SellIndentIDExist(id, ref err));
        Assert.True(indent.Load(Day, Next, ref err), err);
        Assert.True(indent.Add(id, Day.AddHours(9), "总店", buyer, 100m, 30m, "现金", StandIn.Staff, "订", "未执行", ref err), err);
        Assert.True(indent.SellIndentIDExist(id, ref err), err);
        Assert.Equal(indent.RowCount, indent.SellIndentDetail.Count);

        ClassSellIndent fresh = new ClassSellIndent(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(Day, Next, ref err), err);
        DataRow row = fresh.SellIndentListDS.Tables[0].Rows[IndexOf(fresh.SellIndentListDS, "销售订单编号", id)];
        Assert.Equal(new object[] { Day.AddHours(9), "总店", buyer, 100m, 30m, "现金", StandIn.Staff, "订", "未执行" },
            new[] { row["订货日期"], row["仓库"], row["客户"], row["总金额"], row["预付款金额"], row["收款账户"], row["经手人"], row["备注"], row["订单状态"] });
        // The prepayment is money in, and lowers what the customer owes.
        Assert.Equal(new object[] { "现金", 30m }, Journal("资金流水", id).SelectMany(r => new[] { r["账户名称"], r["收入金额"] }));
        // The 30 prepayment appears as money in and as a 30 decrease of the customer's receivable.
        Assert.Equal(new object[] { buyer, "应收", 30m }, Journal("往来流水", id).SelectMany(r => new[] { r["往来单位名称"], r["类别"], r["减少"] }));

        Assert.True(indent.Update(id, Day.AddHours(9), "总店", buyer, 120m, 40m, "银行", StandIn.Staff, "改", "未执行", ref err), err);
        // Update replaces the money row rather than adding a second one.
        Assert.Equal(new object[] { "银行", 40m }, Journal("资金流水", id).SelectMany(r => new[] { r["账户名称"], r["收入金额"] }));
        // The state changes on the server only.
        Assert.True(indent.UpdateSellIndentState(id, "执行中", ref err), err);
        // The cached list still shows the old state until the order is loaded again.
        Assert.Equal("未执行", indent.SellIndentListDS.Tables[0].Rows[IndexOf(indent.SellIndentListDS, "销售订单编号", id)]["订单状态"]);
        ClassSellIndent one = new ClassSellIndent(ClassStaticData.SystemParameter);
        Assert.True(one.LoadSellIndentInfo(id, ref err), err);
        Assert.Equal(new object[] { 120m, "改", "执行中" }, new[] { one.SellIndentListDS.Tables[0].Rows[0]["总金额"],
            one.SellIndentListDS.Tables[0].Rows[0]["备注"], one.SellIndentListDS.Tables[0].Rows[0]["订单状态"] });
        Assert.Single(one.SellIndentDetail);
        DataSet all = new DataSet();
        Assert.True(indent.LoadAllData(Day, Next, ref all, ref err), err);
        Assert.Single(all.Tables[0].Select("销售订单编号 = '" + id + "'"));

        Assert.True(indent.Delete(id, ref err), err);
        Assert.Equal(-1, IndexOf(indent.SellIndentListDS, "销售订单编号", id));
        Assert.Equal(indent.RowCount, indent.SellIndentDetail.Count);
        Assert.False(indent.SellIndentIDExist(id, ref err));
        Assert.Empty(Journal("资金流水", id).Concat(Journal("往来流水", id)));
        Assert.False(one.LoadSellIndentInfo(id, ref err));
        Assert.Contains("不存在", err);
    }

    static object[] Sent(ClassSellIndent indent, string id)
    {
        DataTable lines = ((ClassSellIndentDetail)indent.SellIndentDetail[IndexOf(indent.SellIndentListDS, "销售订单编号", id)]).SellIndentDetailListDS.Tables[0];
        return lines.Rows.Cast<DataRow>().Select(r => r["已发货数量"]).ToArray();
    }

    [Fact]
    public void OrderTurnsIntoSalesInPartAndWhole()
    {
        StandIn.SignIn();
        ClassSellIndent indent = ClassStaticData.SellIndent;
        string err = "", tag = Tag(), buyer = "顾客" + tag, a = "A" + tag, b = "B" + tag;
        Assert.True(indent.Load(Day, Next, ref err), err);
        // 5 × 10 + 3 × 4 = 62.
        string id = NewOrder(indent, buyer, 62m, 0m, Item(a, 5m, 10m), Item(b, 3m, 4m));
        ClassSellIndentDetail detail = (ClassSellIndentDetail)indent.SellIndentDetail[IndexOf(indent.SellIndentListDS, "销售订单编号", id)];
        Assert.True(detail.Load(ref err), err);
        Assert.Equal(2, detail.RowCount);

        // Part: two of A, at the order's price, to the order's customer, nothing received.
        string part = indent.BuildSell(id, new[] { a }, new[] { 2m }, ref err);
        Assert.Equal("", err);
        // 2 × 10 = 20, all of it left receivable.
        Assert.Equal(new object[] { "销售", "总店", buyer, 20m, 0m }, new[] { Row(part)["业务类型"], Row(part)["仓库"], Row(part)["顾客"], Row(part)["总金额"], Row(part)["收款金额"] });
        Assert.Equal(new object[] { a, 2m, 10m }, SaleLines(part).SelectMany(r => new[] { r["商品内码"], r["销售数量"], r["销售单价"] }));
        Assert.Equal(20m, Assert.Single(Journal("往来流水", part))["增加"]);
        Assert.True(indent.AddSellID(id, part, ref err), err);
        // Sent quantities change only after the sale is linked and the amounts are refreshed.
        Assert.True(indent.UpdateSellIndentSendAmount(id, ref err), err);
        Assert.Equal(new object[] { 2m, 0m }, Sent(indent, id));

        // Whole: what is left of every line.
        string rest = indent.BuildSell(id, ref err);
        Assert.Equal("", err);
        Assert.Equal(new object[] { a, 3m, b, 3m }, SaleLines(rest).SelectMany(r => new[] { r["商品内码"], r["销售数量"] }));
        Assert.Equal(42m, Row(rest)["总金额"]);
        Assert.True(indent.AddSellID(id, rest, ref err), err);
        Assert.True(indent.UpdateSellIndentSendAmount(id, ref err), err);
        Assert.Equal(new object[] { 5m, 3m }, Sent(indent, id));
        // Once everything is sent, BuildSell returns an empty ID and an error message.
        Assert.Equal("", indent.BuildSell(id, ref err));
        Assert.Contains("未发货", err);
        err = "";

        ClassSellIndent fresh = new ClassSellIndent(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(Day, Next, ref err), err);
        // SellIDListDS holds one link row per sale made from the order.
        Assert.Equal(new[] { part, rest }.OrderBy(s => s), fresh.SellIDListDS.Tables[0].Select("销售订单编号 = '" + id + "'").Select(r => r["销售单编号"].ToString()));

        // Clearing a bill made from the order takes it away with its link and what it sent.
        Assert.True(indent.ClearSellBill(rest, ref err), err);
        // ClearSellBill works on the server; the cached link is removed separately.
        Assert.True(indent.DeleteSellIDFromLocal(rest, ref err));
        Assert.False(ClassStaticData.Sell.SellIDExist(rest, ref err));
        Assert.Empty(Journal("库存流水", rest));
        Assert.True(indent.UpdateSellIndentDetailLocalDS(id, ref err), err);
        // The local detail reloaded here shows the rest's 3 of A and 3 of B gone.
        Assert.Equal(new object[] { 2m, 0m }, Sent(indent, id));
        Assert.True(indent.UpdateAllSendAmount(id, ref err), err);
        Assert.True(indent.UpdateSellIndentDetailLocalDS(id, ref err), err);
        Assert.Equal(new object[] { 5m, 3m }, Sent(indent, id));

        // Failures: an item not on the order, unpaired quantities, orders and bills that are not there.
        Assert.Equal("", indent.BuildSell(id, new[] { "无此商品" + tag }, new[] { 1m }, ref err));
        Assert.Contains("不在", err);
        err = "";
        // Two items with one quantity is refused.
        Assert.Equal("", indent.BuildSell(id, new[] { a, b }, new[] { 1m }, ref err));
        Assert.NotEqual("", err);
        err = "";
        Assert.Equal("", indent.BuildSell("无此单" + tag, ref err));
        Assert.Contains("不存在", err);
        err = "";
        // The first call fails because the cleared bill no longer exists; the second because part
        // is already linked.
        Assert.False(indent.AddSellID(id, rest, ref err));
        Assert.False(indent.AddSellID(id, part, ref err));
        Assert.False(indent.ClearSellBill(rest, ref err));

        // Cleanup: part is cleared before its order is deleted.
        Assert.True(indent.ClearSellBill(part, ref err), err);
        Assert.True(indent.Delete(id, ref err), err);
    }

    [Fact]
    public void SaleSetsTheTrackedPriceAndTheCustomerBalance()
    {
        StandIn.SignIn();
        string err = "", tag = Tag(), buyer = "顾客" + tag;
        ClassMerchandiseInfo info = ClassStaticData.MerchandiseInfo;
        Assert.True(info.MerchandiseListLoad("是", ref err), err);
        Assert.True(info.CategoryListLoad(ref err), err);
        Assert.True(info.MerchandiseListAdd("茶壶" + tag, "T" + tag, "0000", "0000", "个", "", "", "", "", "", "", "否", "主", "否", 0m,
            5m, 15m, 8m, "否", 0m, 0m, "", "", "", "否", "否", "", "否", "", "", "正在销售", ref err), err);
        // The ID is looked up by name and code, because MerchandiseListAdd does not return it.
        string item = info.GetMerchandiseID("茶壶" + tag, "T" + tag, ref err);
        ClassBargainer bargainer = ClassStaticData.Bargainer;
        Assert.True(bargainer.Load("%", "%", "%", "%", 0, ref err), err);
        Assert.True(bargainer.Add(buyer, "否", "是", "否", "否", "", "", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", ref err), err);

        ClassSell sell = ClassStaticData.Sell;
        Assert.True(sell.Load(Day, Next, ref err), err);
        NewSale(sell, Day.AddHours(9), "销售", buyer, 25m, 5m, "现金", Item(item, 2m, 12.5m));
        string later = NewSale(sell, Day.AddHours(10), "销售", buyer, 11m, 11m, "现金", Item(item, 1m, 11m));
        NewSale(sell, Day.AddHours(11), "退货", buyer, -12.5m, 0m, "现金", Item(item, -1m, 12.5m));

        // The last price paid (returns are not), and 20 owed less the 12.5 returned.
        Assert.Equal(11m, info.GetMerchandiseTrackPrice(item, buyer, ref err));
        decimal balance = 0;
        Assert.True(bargainer.GetBargainerBalance(buyer, ref balance, ref err), err);
        // 25 - 5 = 20 owed, the 11 sale is fully paid, and the 12.5 return takes 20 down to 7.5,
        // which comes back as -7.5.
        Assert.Equal(-7.5m, balance);
        Assert.True(sell.Delete(later, ref err), err);
        // With the 11 sale gone, the 9:00 sale's 12.5 is the last price again.
        Assert.Equal(12.5m, info.GetMerchandiseTrackPrice(item, buyer, ref err));
        Assert.Equal("", err);
    }
}
