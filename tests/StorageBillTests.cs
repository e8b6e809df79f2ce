using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using ClassLibraryData;
using ClassLibraryOperation.Expendable;
using ClassLibraryOperation.MerchandiseStorage;
using ClassLibraryOperation.PAL;
using ClassLibraryOperation.Redeploy;
using Xunit;

/// <summary>
/// Soap proxy for the test-only transfer-line method, bound under the same name and namespace as
/// the transfer service, so one call writes a transfer line on the server.
/// </summary>
public class StorageBillTests
{
    /// <summary>The stand-in's test-only web method that adds a transfer line (the client has none).</summary>
    [WebServiceBinding(Name = "WebServiceRedeploySoap", Namespace = "http://tempuri.org/")]
    public class TestRedeployService : SoapHttpClientProtocol
    {
        public TestRedeployService()
        {
            Url = "http://" + StandIn.Server + "/SCBE00V2008Service/WebServiceRedeploy.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/InsertRedeployDetailForTest", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool InsertRedeployDetailForTest(string UserInfoString, string RedeployID, int Number, string merchandiseID, string merchandiseName, string Unit, decimal Amount, ref string errorMessage)
        {
            // The argument order must follow the method's parameters. Invoke returns the return
            // value first and then each ref parameter in order, so results[1] is the updated
            // errorMessage.
            object[] results = Invoke("InsertRedeployDetailForTest", new object[] { UserInfoString, RedeployID, Number, merchandiseID, merchandiseName, Unit, Amount, errorMessage });
            errorMessage = (string)results[1];
            return (bool)results[0];
        }
    }

    // Each test's bills lie in a month of their own far ahead.
    static int year = 2100 + new Random().Next(700);
    /// <summary>
    /// Shared by every helper and test. Each test sets it to empty first, because leftover text can
    /// make a later call fail (ListsAreCachedPerRange shows this).
    /// </summary>
    static string err = "";

    static DateTime NewMonth()
    {
        // Post-increment: the first call gets the starting year and each later call the next, so
        // no two calls in one run return the same month.
        return new DateTime(year++, 3, 1);
    }

    static string NewName(string prefix)
    {
        // Eight hex digits of a new GUID make each warehouse and item name unique, so journal
        // filters only match this test's rows.
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>Puts opening stock (quantity at price) of the item into the warehouse.</summary>
    static void Opening(string warehouse, string item, decimal price, decimal quantity)
    {
        ClassInitStorageBalance o = ClassStaticData.InitStorageBalance;
        // The warehouse's opening table is added only once, so a second Opening call on the same
        // warehouse puts its line into the existing table.
        if (!o.WarehouseNameExist(warehouse, ref err))
            Assert.True(o.Add(warehouse, new DateTime(2000, 1, 1), StandIn.Staff, ref err), err);
        // Posts the line so it reaches the journal. A detail Add alone leaves the journal empty
        // (see OpeningStockGoesInOncePosted). The fixed opening date lies before every test month.
        Assert.True(o.InitStorageBalanceDetailAccountting(warehouse, new DateTime(2000, 1, 1), item, item, price, quantity, ref err), err);
    }

    /// <summary>The stock journal lines the stand-in saved (matching filter), as "仓库 商品内码 ±数量 ±金额".</summary>
    static string[] Journal(string filter)
    {
        DataSet data = new DataSet();
        // Reads the user's data file afresh on each call, so the lines show what the server has
        // saved at that moment. Before anything is posted the table is absent, and the result is
        // empty.
        data.ReadXml(Path.Combine(StandIn.Data, StandIn.User + ".xml"));
        if (!data.Tables.Contains("库存流水"))
            return new string[0];
        // Quantity and money are net (in minus out), so outgoing lines are negative. "0.##" drops
        // trailing zeros: 10.00 gives "10" and 2.5 gives "2.5". Sorting makes the comparison
        // independent of save order.
        return data.Tables["库存流水"].Select(filter).Select(r => r["仓库"] + " " + r["商品内码"] + " "
            + ((decimal)r["入库数量"] - (decimal)r["出库数量"]).ToString("0.##") + " " + ((decimal)r["入库金额"] - (decimal)r["出库金额"]).ToString("0.##"))
            .OrderBy(l => l).ToArray();
    }

    static string[] Bill(string id)
    {
        return Journal("票据编号 = '" + id + "'");
    }

    static string Line(string warehouse, string item, decimal quantity, decimal money)
    {
        return warehouse + " " + item + " " + quantity.ToString("0.##") + " " + money.ToString("0.##");
    }

    static string[] Lines(params string[] lines)
    {
        // Sorted the same way as Journal, so Assert.Equal compares the lines as a set.
        return lines.OrderBy(l => l).ToArray();
    }

    [Fact]
    public void TransferTakesGoodsOutOfOneWarehouseAndIntoTheOtherAtTheirCost()
    {
        err = "";
        StandIn.SignIn();
        string a = NewName("甲仓"), b = NewName("乙仓"), c = NewName("丙仓"), item = NewName("M");
        DateTime month = NewMonth(), day = month.AddDays(4);
        Opening(a, item, 2.5m, 10);
        ClassRedeploy r = ClassStaticData.Redeploy;
        Assert.True(r.Load(month, month.AddMonths(1), ref err), err);
        string id = r.GetNewRedeployID(ref err);
        // The ID carries today's date, not the bill date.
        Assert.Matches(@"^DBD" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.True(r.Add(id, day, a, b, 10, StandIn.Staff, "补货", ref err), err);
        Assert.True(r.RedeployIDExist(id, ref err), err);
        // Number 1, quantity 4 of the item. Its cost at the opening price is 4 × 2.5 = 10.
        Assert.True(new TestRedeployService().InsertRedeployDetailForTest(ClassStaticData.SystemParameter.UserInfoString, id, 1, item, "商品", "个", 4, ref err), err);
        Assert.Equal(Lines(Line(a, item, -4, -10), Line(b, item, 4, 10)), Bill(id));

        // Changing the receiving warehouse moves the incoming line from b to c. The outgoing line
        // stays as it was.
        Assert.True(r.Update(id, day, a, c, 10, StandIn.Staff, "改到丙仓", ref err), err);
        Assert.Equal(Lines(Line(a, item, -4, -10), Line(c, item, 4, 10)), Bill(id));
        // Signs in again and takes the list anew, so the checks below read back what was stored,
        // not the objects changed above.
        StandIn.SignIn();
        r = ClassStaticData.Redeploy;
        Assert.True(r.Load(month, month.AddMonths(1), ref err), err);
        DataRow row = Assert.Single(r.RedeployListDS.Tables[0].Select("调拨单编号 = '" + id + "'"));
        Assert.Equal(new object[] { day, a, c, "改到丙仓" }, new[] { row["调拨日期"], row["调出仓库"], row["调入仓库"], row["备注"] });
        // The detail objects are indexed in step with the list table's rows.
        ClassRedeployDetail detail = (ClassRedeployDetail)r.RedeployDetail[r.RedeployListDS.Tables[0].Rows.IndexOf(row)];
        Assert.True(detail.Load(ref err), err);
        DataRow line = Assert.Single(detail.RedeployDetailListDS.Tables[0].Select());
        Assert.Equal(new object[] { item, 4m, 10m }, new[] { line["商品内码"], line["调拨数量"], line["成本金额"] });

        Assert.True(r.Delete(id, ref err), err);
        Assert.Empty(Bill(id));
        Assert.False(r.RedeployIDExist(id, ref err), err);
    }

    [Fact]
    public void GainLossBillPutsGainsInAndTakesLossesOutAtTheAverageCost()
    {
        err = "";
        StandIn.SignIn();
        string w = NewName("仓"), item = NewName("M");
        DateTime month = NewMonth(), day = month.AddDays(2);
        Opening(w, item, 3, 10);
        ClassPAL p = ClassStaticData.PAL;
        Assert.True(p.Load(month, month.AddMonths(1), ref err), err);
        string id = p.GetNewPALID(ref err);
        Assert.Matches(@"^YKD" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.True(p.Add(id, day, w, StandIn.Staff, "月末盘点", ref err), err);
        // The bill just added is the last row, and its detail is at the same index.
        ClassPALDetail d = (ClassPALDetail)p.PALDetail[p.RowCount - 1];
        Assert.True(d.Load(ref err), err);
        // Arguments after the unit are gain quantity, then loss quantity.
        Assert.True(d.Add(d.GetNewNumber(), "报盈", item, "商品", "个", 2, 0, "多发", ref err), err);
        Assert.True(d.Add(d.GetNewNumber(), "报亏", item, "商品", "个", 0, 3, "损坏", ref err), err);
        // 10 at 3, 2 in at 3 (6), then 3 out at the average 36 / 12 = 3 (9).
        Assert.Equal(Lines(Line(w, item, 2, 6), Line(w, item, -3, -9)), Bill(id));
        // Clearing Loaded forces Load to fetch the stored lines again. Net money is 6 − 9 = −3.
        d.Loaded = false;
        Assert.True(d.Load(ref err), err);
        Assert.Equal(-3m, d.TotalMoney());

        Assert.True(d.Update(2, "报亏", item, "商品", "个", 0, 1, "损坏", ref err), err);
        Assert.Equal(Lines(Line(w, item, 2, 6), Line(w, item, -1, -3)), Bill(id));
        Assert.True(d.Delete(1, ref err), err);
        Assert.Equal(new[] { Line(w, item, -1, -3) }, Bill(id));
        d.Loaded = false;
        Assert.True(d.Load(ref err), err);
        DataRow line = Assert.Single(d.PALDetailListDS.Tables[0].Select());
        Assert.Equal(new object[] { 1, 1m, -1m, 3m }, new[] { line["单内序号"], line["报亏数量"], line["盈亏数量"], line["盈亏单价"] });

        Assert.True(p.Update(id, day, w, StandIn.Staff, "改过", ref err), err);
        StandIn.SignIn();
        p = ClassStaticData.PAL;
        Assert.True(p.Load(month, month.AddMonths(1), ref err), err);
        Assert.Equal("改过", Assert.Single(p.PALListDS.Tables[0].Select("盈亏单编号 = '" + id + "'"))["说明"]);
        Assert.True(p.Delete(id, ref err), err);
        Assert.Empty(Bill(id));
        Assert.False(p.PALIDExist(id, ref err), err);
    }

    [Fact]
    public void StockCountDifferencesBecomeAGainLossBillAndThePostingIsRecorded()
    {
        err = "";
        StandIn.SignIn();
        string w = NewName("仓"), x = NewName("X"), y = NewName("Y");
        DateTime month = NewMonth(), day = month.AddDays(27);
        Opening(w, x, 2, 10);
        Opening(w, y, 1, 5);
        ClassCheckStorage c = ClassStaticData.CheckStorage;
        Assert.True(c.Load(month, month.AddMonths(1), ref err), err);
        string id = c.GetNewCheckStorageID(ref err);
        Assert.True(c.Add(id, day, "全部盘点", w, StandIn.Staff, ref err), err);
        ClassCheckStorageDetail d = (ClassCheckStorageDetail)c.CheckStorageDetail[c.RowCount - 1];
        Assert.True(d.Load(ref err), err);
        // Arguments: book quantity 10, counted 8, difference −2.
        Assert.True(d.Add(x, "X", "个", 10, 8, -2, "是", "否", ref err), err);
        Assert.True(d.Add(y, "Y", "个", 5, 5, 0, "是", "否", ref err), err);
        decimal difference = 0;
        // Counted 12 against book 10 gives a difference of 2.
        Assert.True(d.Update(x, "X", 12, ref difference, ref err), err);
        Assert.Equal(2m, difference);
        // After this update the sheet reads counted 13 against book 10, a difference of 3 (see the
        // checks below).
        Assert.True(d.Update(x, 12, 1, ref err), err);

        string palID = "";
        // Only x yields a gain/loss line: 3 at price 2 = 6. y's difference is 0.
        Assert.True(ClassStaticData.PAL.AddFromCheckStorage(id, new ArrayList { x, y }, new ArrayList { "X", "Y" }, ref palID, ref err), err);
        Assert.Equal(new[] { Line(w, x, 3, 6) }, Bill(palID));
        Assert.True(c.UpdateCheckStorageAccountState(id, "是", ref err), err);

        StandIn.SignIn();
        c = ClassStaticData.CheckStorage;
        Assert.True(c.Load(month, month.AddMonths(1), ref err), err);
        DataRow sheet = Assert.Single(c.CheckStorageListDS.Tables[0].Select("盘点表编号 = '" + id + "'"));
        Assert.Equal(new object[] { day, "全部盘点", w, "是" }, new[] { sheet["盘点日期"], sheet["业务类型"], sheet["仓库"], sheet["记账状态"] });
        d = (ClassCheckStorageDetail)c.CheckStorageDetail[c.CheckStorageListDS.Tables[0].Rows.IndexOf(sheet)];
        Assert.True(d.Load(ref err), err);
        DataRow line = d.CheckStorageDetailListDS.Tables[0].Select("商品内码 = '" + x + "'").Single();
        Assert.Equal(new object[] { 10m, 13m, 3m, "是" }, new[] { line["账面数量"], line["盘点数量"], line["盈亏数量"], line["记账状态"] });

        // Clearing x's line empties the gain/loss bill's journal and sets x's count line back to
        // unposted.
        Assert.True(ClassStaticData.PAL.ClearPALDetailFromCheckStorage(w, id, x, palID, 1, day, ref err), err);
        Assert.Empty(Bill(palID));
        Assert.Equal("否", c.LoadCheckStorageDetail(id, ref err).Tables[0].Select("商品内码 = '" + x + "'").Single()["记账状态"]);
        Assert.True(d.Delete(y, ref err), err);
        Assert.True(c.Delete(id, ref err), err);
        Assert.False(c.CheckStorageIDExist(id, ref err), err);
        Assert.Equal("", err);
    }

    [Fact]
    public void OpeningStockGoesInOncePostedAndFollowsItsLines()
    {
        err = "";
        StandIn.SignIn();
        string w = NewName("仓"), x = NewName("X"), y = NewName("Y"), onW = "仓库 = '" + w + "'";
        DateTime day = NewMonth();
        ClassInitStorageBalance o = ClassStaticData.InitStorageBalance;
        Assert.True(o.Load(ref err), err);
        Assert.True(o.Add(w, day, StandIn.Staff, ref err), err);
        Assert.True(o.WarehouseNameExist(w, ref err), err);
        ClassInitStorageBalanceDetail d = (ClassInitStorageBalanceDetail)o.InitStorageBalanceDetail[o.RowCount - 1];
        Assert.True(d.Load(ref err), err);
        Assert.True(d.Add(x, "X", "个", 2.5m, 4, ref err), err);
        // The detail Add alone does not post anything.
        Assert.Empty(Journal(onW));
        // Posting puts 4 at 2.5 = 10 into the warehouse.
        Assert.True(o.InitStorageBalanceDetailAccountting(w, day, x, "X", 2.5m, 4, ref err), err);
        Assert.Equal(new[] { Line(w, x, 4, 10) }, Journal(onW));
        Assert.Single(Journal(onW + " AND 业务分类 = '期初'"));
        // The price rises to 3, and the posted line follows: 4 × 3 = 12.
        Assert.True(d.Update(day, x, "X", "个", 3, 4, ref err), err);
        Assert.Equal(new[] { Line(w, x, 4, 12) }, Journal(onW));
        // y is added unposted, so the journal does not change.
        Assert.True(o.InsertMerchandiseInit(w, day, y, "Y", "箱", 1, 1, ref err), err);
        Assert.Equal(new[] { Line(w, x, 4, 12) }, Journal(onW));

        StandIn.SignIn();
        o = ClassStaticData.InitStorageBalance;
        DataTable lines = o.LoadInitDetail(w, ref err).Tables[0];
        Assert.Equal(new object[] { "是", "否" }, new[] { lines.Select("商品内码 = '" + x + "'").Single()["记账状态"], lines.Select("商品内码 = '" + y + "'").Single()["记账状态"] });
        Assert.True(o.Load(ref err), err);
        d = (ClassInitStorageBalanceDetail)o.InitStorageBalanceDetail[o.InitStorageBalanceListDS.Tables[0].Rows.IndexOf(o.InitStorageBalanceListDS.Tables[0].Select("仓库 = '" + w + "'").Single())];
        Assert.True(d.Load(ref err), err);
        // Returns the line's quantity (4), not its money.
        Assert.Equal(4m, d.GetInitAmount(x));
        Assert.True(d.Delete(x, "X", ref err), err);
        Assert.Empty(Journal(onW));
        Assert.True(o.Delete(w, ref err), err);
        Assert.False(o.WarehouseNameExist(w, ref err), err);
        Assert.Empty(o.LoadInitDetail(w, ref err).Tables[0].Rows);
        Assert.Equal("", err);
    }

    [Fact]
    public void RequisitionTakesItsLinesOutOfItsWarehouse()
    {
        err = "";
        StandIn.SignIn();
        string w = NewName("仓"), v = NewName("仓"), item = NewName("M");
        DateTime month = NewMonth(), day = month.AddDays(9);
        Opening(w, item, 2, 10);
        ClassExpendable e = ClassStaticData.Expendable;
        Assert.True(e.Load(month, month.AddMonths(1), ref err), err);
        string id = e.GetNewExpendableID(ref err);
        Assert.Matches(@"^LYD" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.True(e.Add(id, day, w, "张三", "办公用", ref err), err);
        ClassExpendableDetail d = (ClassExpendableDetail)e.ExpendableDetail[e.RowCount - 1];
        Assert.True(d.Load(ref err), err);
        // 3 at cost 2 = 6 go out.
        Assert.True(d.Add(d.GetNewNumber(), item, "纸", "包", 3, ref err), err);
        Assert.Equal(new[] { Line(w, item, -3, -6) }, Bill(id));
        Assert.True(d.Update(1, item, "纸", "包", 4, ref err), err);
        Assert.Equal(new[] { Line(w, item, -4, -8) }, Bill(id));
        Assert.True(e.Update(id, day, v, "李四", "办公用", ref err), err);
        // v holds no stock of the item, so the 4 go out at money 0.
        Assert.Equal(new[] { Line(v, item, -4, 0) }, Bill(id));

        StandIn.SignIn();
        e = ClassStaticData.Expendable;
        Assert.True(e.Load(month, month.AddMonths(1), ref err), err);
        DataRow row = Assert.Single(e.ExpendableListDS.Tables[0].Select("领用单编号 = '" + id + "'"));
        Assert.Equal(new object[] { day, v, "李四" }, new[] { row["领用日期"], row["仓库"], row["领用人"] });
        Assert.True(e.Delete(id, ref err), err);
        Assert.Empty(Bill(id));
        Assert.False(e.ExpendableIDExist(id, ref err), err);
    }

    /// <summary>
    /// Lists come from the cache while the range is the same (Loaded = false reloads) and hold
    /// only the range's bills; a transfer updated on the server but not cached reports that it
    /// does not exist; a gain/loss bill not cached is not deleted at all; leftover error text
    /// makes an existing ID read as missing.
    /// </summary>
    [Fact]
    public void ListsAreCachedPerRangeAndCacheMissesFailAsTheClassSays()
    {
        err = "";
        StandIn.SignIn();
        DateTime month = NewMonth();
        string w = NewName("仓"), v = NewName("仓");
        // A second instance: its writes do not reach p's cached list.
        ClassPAL p = ClassStaticData.PAL, other = new ClassPAL(ClassStaticData.SystemParameter);
        Assert.True(p.Load(month, month.AddMonths(1), ref err), err);
        Assert.True(other.Load(month, month.AddMonths(1), ref err), err);
        string inRange = other.GetNewPALID(ref err);
        // Day 31 of the month, still inside the range. The next bill, dated the first day of the
        // following month, falls outside it, so the range end is excluded.
        Assert.True(other.Add(inRange, month.AddDays(30), w, StandIn.Staff, "", ref err), err);
        string after = other.GetNewPALID(ref err);
        Assert.True(other.Add(after, month.AddMonths(1), w, StandIn.Staff, "", ref err), err);
        // The same range is served from the cache, so the bill added through the other instance is
        // missing.
        Assert.True(p.Load(month, month.AddMonths(1), ref err), err);
        Assert.Equal(0, p.RowCount);
        p.Loaded = false;
        Assert.True(p.Load(month, month.AddMonths(1), ref err), err);
        Assert.Equal(inRange, Assert.Single(p.PALListDS.Tables[0].Select())["盈亏单编号"]);

        // The server holds this bill (see the next check), but p's cache does not, so the delete
        // is refused.
        Assert.False(p.Delete(after, ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.True(p.PALIDExist(after, ref err), err);
        err = "剩下的";
        Assert.False(p.PALIDExist(after, ref err));

        err = "";
        ClassRedeploy r = ClassStaticData.Redeploy, writer = new ClassRedeploy(ClassStaticData.SystemParameter);
        Assert.True(r.Load(month, month.AddMonths(1), ref err), err);
        Assert.True(writer.Load(month, month.AddMonths(1), ref err), err);
        string id = writer.GetNewRedeployID(ref err);
        // r's cache lacks this bill, so r.Update reports it missing. The reload below shows the
        // new note stored nonetheless.
        Assert.True(writer.Add(id, month, w, v, 0, StandIn.Staff, "", ref err), err);
        Assert.False(r.Update(id, month, v, w, 0, StandIn.Staff, "反向", ref err));
        Assert.Contains("该调拨单不存在", err);
        err = "";
        DataSet all = new DataSet();
        Assert.True(r.LoadAllData(month, month.AddMonths(1), ref all, ref err), err);
        Assert.Equal("反向", all.Tables[0].Select("调拨单编号 = '" + id + "'").Single()["备注"]);
        Assert.True(r.LoadRedeployInfo(id, ref err), err);
        Assert.True(r.Delete(id, ref err), err);
        Assert.False(r.LoadRedeployInfo(id, ref err));
    }

    /// <summary>
    /// The server refuses what it can't store: a second bill under an ID in use, a line for a
    /// bill it does not hold or under a number in use, a transfer into its own warehouse, opening
    /// stock for a warehouse without its table, a gain/loss bill from count lines that are not
    /// there or show no difference. A new ID follows the last one of the day.
    /// </summary>
    [Fact]
    public void BillsAndLinesTheServerCannotStoreAreRefused()
    {
        StandIn.SignIn();
        DateTime month = NewMonth();
        string w = NewName("仓"), item = NewName("M");
        ClassExpendable e = ClassStaticData.Expendable;
        err = "";
        Assert.True(e.Load(month, month.AddMonths(1), ref err), err);
        string id = e.GetNewExpendableID(ref err);
        Assert.True(e.Add(id, month, w, "张三", "", ref err), err);
        string next = e.GetNewExpendableID(ref err);
        // The sequence follows the last ID: a suffix of 0007 gives 0008.
        Assert.Equal(id.Substring(0, id.Length - 4) + (int.Parse(id.Substring(id.Length - 4)) + 1).ToString("0000"), next);
        Assert.False(e.Add(id, month, w, "张三", "", ref err));
        Assert.Contains("已存在", err);

        err = "";
        ClassExpendableDetail d = (ClassExpendableDetail)e.ExpendableDetail[e.RowCount - 1];
        Assert.True(d.Load(ref err), err);
        Assert.True(d.Add(1, item, "纸", "包", 1, ref err), err);
        Assert.True(d.Add(2, item, "笔", "支", 2, ref err), err);
        // A line number already in use is refused.
        Assert.False(d.Add(2, item, "笔", "支", 2, ref err));
        err = "";
        Assert.True(d.Delete(1, ref err), err);
        Assert.True(d.Add(d.GetNewNumber(), item, "本", "本", 3, ref err), err);
        ClassExpendableDetail stranger = new ClassExpendableDetail();
        // next was only issued, never added, so the server holds no such bill.
        stranger.Init(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, next);
        Assert.True(stranger.Load(ref err), err);
        Assert.False(stranger.Add(1, item, "纸", "包", 1, ref err));
        Assert.Contains("不存在", err);

        err = "";
        ClassRedeploy r = ClassStaticData.Redeploy;
        Assert.True(r.Load(month, month.AddMonths(1), ref err), err);
        Assert.False(r.Add(r.GetNewRedeployID(ref err), month, w, w, 0, StandIn.Staff, "", ref err));
        Assert.Contains("不能相同", err);

        err = "";
        // A fresh warehouse name has no opening table.
        Assert.False(ClassStaticData.InitStorageBalance.InsertMerchandiseInit(NewName("仓"), month, item, "纸", "包", 1, 1, ref err));
        Assert.Contains("不存在", err);

        err = "";
        ClassCheckStorage c = ClassStaticData.CheckStorage;
        Assert.True(c.Load(month, month.AddMonths(1), ref err), err);
        string count = c.GetNewCheckStorageID(ref err);
        Assert.True(c.Add(count, month, "部分盘点", w, StandIn.Staff, ref err), err);
        ClassCheckStorageDetail lines = (ClassCheckStorageDetail)c.CheckStorageDetail[c.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        // Book 3 and counted 3 leave no difference.
        Assert.True(lines.Add(item, "纸", "包", 3, 3, 0, ref err), err);
        string palID = "";
        Assert.False(ClassStaticData.PAL.AddFromCheckStorage(count, new ArrayList { item }, new ArrayList { "纸" }, ref palID, ref err));
        Assert.Contains("没有盘点盈亏", err);
        err = "";
        Assert.False(ClassStaticData.PAL.AddFromCheckStorage(count, new ArrayList { NewName("M") }, new ArrayList { "无" }, ref palID, ref err));
        Assert.Contains("没有商品", err);
        // palID stays empty when the bill is refused.
        Assert.Equal("", palID);
    }
}
