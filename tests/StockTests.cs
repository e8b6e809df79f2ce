using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.BargainerInfo;
using ClassLibraryOperation.Stock;
using ClassLibraryOperation.StockIndent;
using Xunit;

public class StockTests
{
    // Each test's bills lie on a day of their own far ahead.
    static DateTime day = new DateTime(2100 + new Random().Next(700), 1, 1).AddDays(new Random().Next(300));
    static string err = "";

    static DateTime NewDay()
    {
        // Each call moves on one day from a random start in the years 2100–2799, so bills made by
        // different tests don't share a day.
        return day = day.AddDays(1);
    }

    static string NewName(string prefix)
    {
        // Eight hex digits of a fresh GUID keep names unique across runs.
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static string Today()
    {
        // New bill IDs carry the date they are made on, not the bill's date.
        return DateTime.Now.ToString("yyyyMMdd");
    }

    static string Number(object value)
    {
        // The journals store money as decimals; "0.##" prints 80.00 as "80" and 7.5 as "7.5".
        return ((decimal)value).ToString("0.##");
    }

    static string[] Sorted(params string[] lines)
    {
        return lines.OrderBy(l => l).ToArray();
    }

    /// <summary>
    /// A bill's lines in the journals as the stand-in saved them: "库存 item warehouse in cost out",
    /// "序列号 item number direction", "资金 account income payout", "应付 vendor increase decrease".
    /// </summary>
    static string[] Lines(string billID)
    {
        DataSet data = new DataSet();
        data.ReadXml(Path.Combine(StandIn.Data, StandIn.User + ".xml"));
        List<string> lines = new List<string>();
        string filter = "票据编号 = '" + billID + "'";
        if (data.Tables.Contains("库存流水"))
            lines.AddRange(data.Tables["库存流水"].Select(filter).Select(r => "库存 " + r["商品内码"] + " " + r["仓库"] + " "
                + Number(r["入库数量"]) + " " + Number(r["入库金额"]) + " " + Number(r["出库数量"])));
        if (data.Tables.Contains("序列号流水"))
            lines.AddRange(data.Tables["序列号流水"].Select(filter).Select(r => "序列号 " + r["商品内码"] + " " + r["序列号"] + " " + r["方向"]));
        if (data.Tables.Contains("资金流水"))
            lines.AddRange(data.Tables["资金流水"].Select(filter).Select(r => "资金 " + r["账户名称"] + " " + Number(r["收入金额"]) + " " + Number(r["支出金额"])));
        if (data.Tables.Contains("往来流水"))
            lines.AddRange(data.Tables["往来流水"].Select(filter).Select(r => r["类别"] + " " + r["往来单位名称"] + " " + Number(r["增加"]) + " " + Number(r["减少"])));
        // Sorted here, so expected lines go through Sorted as well.
        return lines.OrderBy(l => l).ToArray();
    }

    static DataRow Row(DataSet list, string column, string id)
    {
        // Null when the ID is absent; more than one match throws.
        return list.Tables[0].Rows.Cast<DataRow>().SingleOrDefault(r => r[column].ToString() == id);
    }

    /// <summary>A purchase's lines through a fresh object: "number item quantity amount warehouse".</summary>
    static string[] PurchaseLines(string id)
    {
        // A new object has an empty cache, so what comes back is what was saved, not what the
        // shared object holds.
        ClassStock fresh = new ClassStock(ClassStaticData.SystemParameter);
        Assert.True(fresh.LoadStockInfo(id, ref err), err);
        ClassStockDetail lines = (ClassStockDetail)fresh.StockDetail[0];
        Assert.True(lines.Load(ref err), err);
        return lines.StockDetailListDS.Tables[0].Rows.Cast<DataRow>()
            .Select(r => r["单内序号"] + " " + r["商品内码"] + " " + Number(r["进货数量"]) + " " + Number(r["金额"]) + " " + r["仓库"]).ToArray();
    }

    /// <summary>An order's lines through a fresh object: "number item ordered received".</summary>
    static string[] OrderLines(DateTime date, string id)
    {
        ClassStockIndent fresh = new ClassStockIndent(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        DataRow row = Row(fresh.StockIndentListDS, "进货订单编号", id);
        // A detail object sits at the same index as its bill's row in the list.
        ClassStockIndentDetail lines = (ClassStockIndentDetail)fresh.StockIndentDetail[fresh.StockIndentListDS.Tables[0].Rows.IndexOf(row)];
        Assert.True(lines.Load(ref err), err);
        return lines.StockIndentDetailListDS.Tables[0].Rows.Cast<DataRow>()
            .Select(r => r["单内序号"] + " " + r["商品内码"] + " " + Number(r["订货数量"]) + " " + Number(r["到货数量"])).ToArray();
    }

    static string NewGoods(ClassMerchandiseInfo info, decimal refCost)
    {
        string name = NewName("茶杯"), code = NewName("C");
        Assert.True(info.MerchandiseListLoad("是", ref err), err);
        Assert.True(info.MerchandiseListAdd(name, code, "0000", "0000", "个", "", "", "", "", "", "", "否", "主", "否", 0m, refCost, 20m, 10m,
            "否", 0m, 0m, "", "", "", "是", "否", "", "否", "", "", "正在销售", ref err), err);
        return info.GetMerchandiseID(name, code, ref err);
    }

    static decimal RefCost(string goods)
    {
        ClassMerchandiseInfo fresh = new ClassMerchandiseInfo(ClassStaticData.SystemParameter);
        Assert.True(fresh.MerchandiseListLoad("是", ref err), err);
        return (decimal)fresh.GetMerchandiseInfo(goods)["参考进价"];
    }

    [Fact]
    public void PurchaseWithLinesAndSerialNumbersIsAddedUpdatedAndDeleted()
    {
        err = "";
        StandIn.SignIn();
        ClassStock stock = ClassStaticData.Stock;
        DateTime date = NewDay();
        string vendor = NewName("供货商"), cup = NewName("G"), pot = NewName("G"), sn1 = NewName("SN"), sn2 = NewName("SN");
        string id = stock.GetNewStockID("自动生成进货单编号", ref err);
        // The pattern is JH, today's date and four digits; returns use JHTH.
        Assert.Matches("^JH" + Today() + @"\d{4}$", id);
        Assert.Matches("^JHTH" + Today() + @"\d{4}$", stock.GetNewStockID("自动生成退货单编号", ref err));
        Assert.False(stock.StockIDExist(id, ref err));
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        // Total 100 with 30 paid in cash leaves 70 owed, which shows as 应付 … 70 0.
        Assert.True(stock.Add(id, date.AddHours(9), "进货", vendor, 100m, "未结清", 30m, "现金", StandIn.Staff, "首批", ref err), err);
        ClassStockDetail lines = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        // The arguments are number, goods, name, unit, price, quantity, amount, warehouse and
        // serial numbers: 4 pots at 5 come to 20, and 8 cups at 10 come to 80.
        Assert.True(lines.Add(lines.GetNewNumber(), pot, "茶壶", "把", 5m, 4m, 20m, "主仓", "", ref err), err);
        // Serial numbers are one string, each wrapped in backslashes; each one posts its own 序列号
        // line with direction 入.
        Assert.True(lines.Add(lines.GetNewNumber(), cup, "茶杯", "个", 10m, 8m, 80m, "主仓", "\\" + sn1 + "\\" + sn2 + "\\", ref err), err);
        Assert.True(stock.StockIDExist(id, ref err), err);

        ClassStock fresh = new ClassStock(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        DataRow row = Row(fresh.StockListDS, "进货单编号", id);
        Assert.Equal(new object[] { date.AddHours(9), "进货", vendor, 100m, "未结清", 30m, "现金", StandIn.Staff, "首批" },
            new[] { row["进货日期"], row["业务类型"], row["供货商"], row["总金额"], row["结算状态"], row["付款金额"], row["货款支出账户"], row["经手人"], row["备注"] });
        Assert.Equal(new[] { "1 " + pot + " 4 20 主仓", "2 " + cup + " 8 80 主仓" }, PurchaseLines(id));
        Assert.Equal(Sorted("库存 " + pot + " 主仓 4 20 0", "库存 " + cup + " 主仓 8 80 0", "序列号 " + cup + " " + sn1 + " 入",
            "序列号 " + cup + " " + sn2 + " 入", "资金 现金 0 30", "应付 " + vendor + " 70 0"), Lines(id));
        Assert.Equal(cup, stock.GetMerchandiseBySN(sn2, ref err));

        // The lines after a deleted one move up; every change posts the bill again.
        Assert.True(lines.Delete(1, ref err), err);
        // Now 6 cups at 10 = 60 in 副仓, keeping only sn1.
        Assert.True(lines.Update(1, cup, "茶杯", "个", 10m, 6m, 60m, "副仓", "\\" + sn1 + "\\", ref err), err);
        // Paid 60 of 60, so no 应付 line is posted again (see the journal check below).
        Assert.True(stock.Update(id, date.AddHours(10), "进货", vendor, 60m, "已结清", 60m, "银行", StandIn.Staff, "改", ref err), err);
        Assert.Equal(new[] { "1 " + cup + " 6 60 副仓" }, PurchaseLines(id));
        Assert.Equal(Sorted("库存 " + cup + " 副仓 6 60 0", "序列号 " + cup + " " + sn1 + " 入", "资金 银行 0 60"), Lines(id));

        Assert.True(stock.Delete(id, ref err), err);
        Assert.False(stock.StockIDExist(id, ref err));
        // Clearing Loaded makes the next Load fetch again rather than reuse the cached range.
        fresh.Loaded = false;
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        Assert.Null(Row(fresh.StockListDS, "进货单编号", id));
        Assert.Empty(Lines(id));
        // Every step so far must have left err empty; the next call is expected to set it.
        Assert.Equal("", err);
        Assert.Equal("", stock.GetMerchandiseBySN(sn1, ref err));
        Assert.Contains("序列号", err);
    }

    [Fact]
    public void ReferenceCostIsSetForOneItemOrFromAPurchasesPrices()
    {
        err = "";
        StandIn.SignIn();
        ClassStock stock = ClassStaticData.Stock;
        string goods = NewGoods(ClassStaticData.MerchandiseInfo, 5m);
        Assert.Equal(5m, RefCost(goods));
        stock.UpdateREFCost(goods, 6.5m, ref err);
        Assert.Equal("", err);
        Assert.Equal(6.5m, RefCost(goods));

        DateTime date = NewDay();
        string id = stock.GetNewStockID("自动生成进货单编号", ref err);
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        Assert.True(stock.Add(id, date, "进货", NewName("供货商"), 72m, "已结清", 72m, "现金", StandIn.Staff, "", ref err), err);
        ClassStockDetail lines = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, goods, "茶杯", "个", 7.2m, 10m, 72m, "主仓", "", ref err), err);
        // This overload takes the reference cost from the purchase's line price, 72 / 10 = 7.2.
        stock.UpdateREFCost(id);
        Assert.Equal(7.2m, RefCost(goods));

        // Goods that don't exist leave the cost alone and put 不存在 in err.
        stock.UpdateREFCost(NewName("G"), 1m, ref err);
        Assert.Contains("不存在", err);
    }

    [Fact]
    public void PurchaseOrderWithLinesIsAddedUpdatedAndDeleted()
    {
        err = "";
        StandIn.SignIn();
        ClassStockIndent orders = ClassStaticData.StockIndent;
        DateTime date = NewDay();
        string vendor = NewName("供货商"), cup = NewName("G"), pot = NewName("G");
        string id = orders.GetNewStockIndentID(ref err);
        Assert.Matches("^JHDD" + Today() + @"\d{4}$", id);
        Assert.False(orders.StockIndentIDExist(id, ref err));
        Assert.True(orders.Load(date, date.AddDays(1), ref err), err);
        // Total 150 with 50 prepaid: 50 leaves cash and what is owed to the vendor drops by 50.
        Assert.True(orders.Add(id, date.AddHours(9), vendor, 150m, 50m, "现金", StandIn.Staff, "春季订货", "未执行", ref err), err);
        ClassStockIndentDetail lines = (ClassStockIndentDetail)orders.StockIndentDetail[orders.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber(), cup, "茶杯", "个", 10m, 10m, 100m, "主仓", ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber(), pot, "茶壶", "把", 5m, 10m, 50m, "主仓", ref err), err);
        Assert.True(orders.StockIndentIDExist(id, ref err), err);

        ClassStockIndent fresh = new ClassStockIndent(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        DataRow row = Row(fresh.StockIndentListDS, "进货订单编号", id);
        Assert.Equal(new object[] { date.AddHours(9), vendor, 150m, 50m, "现金", StandIn.Staff, "春季订货", "未执行" },
            new[] { row["订货日期"], row["供货商"], row["总金额"], row["预付款金额"], row["货款支出账户"], row["经手人"], row["备注"], row["订单状态"] });
        // Nothing has arrived yet, so every received amount is 0.
        Assert.Equal(new[] { "1 " + cup + " 10 0", "2 " + pot + " 10 0" }, OrderLines(date, id));
        // An order moves no goods; its prepayment goes out and lowers what is owed.
        Assert.Equal(Sorted("资金 现金 0 50", "应付 " + vendor + " 0 50"), Lines(id));

        // The prepayment drops to 0, after which the order has no journal lines left at all.
        Assert.True(orders.Update(id, date.AddHours(9), vendor, 130m, 0m, "现金", StandIn.Staff, "改", "未执行", ref err), err);
        Assert.True(orders.UpdateStockIndentState(id, "已审核", ref err), err);
        Assert.Equal("已审核", Row(orders.StockIndentListDS, "进货订单编号", id)["订单状态"]);
        Assert.True(lines.Update(2, pot, "茶壶", "把", 5m, 6m, 30m, "副仓", ref err), err);
        Assert.True(lines.Delete(1, ref err), err);
        fresh.Loaded = false;
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        row = Row(fresh.StockIndentListDS, "进货订单编号", id);
        Assert.Equal(new object[] { 130m, 0m, "改", "已审核" }, new[] { row["总金额"], row["预付款金额"], row["备注"], row["订单状态"] });
        Assert.Equal(new[] { "1 " + pot + " 6 0" }, OrderLines(date, id));
        Assert.Empty(Lines(id));

        Assert.True(orders.Delete(id, ref err), err);
        Assert.False(orders.StockIndentIDExist(id, ref err));
        fresh.Loaded = false;
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        Assert.Null(Row(fresh.StockIndentListDS, "进货订单编号", id));
        Assert.Equal("", err);
    }

    [Fact]
    public void OrderIsTurnedIntoPurchasesInPartAndWhole()
    {
        err = "";
        StandIn.SignIn();
        ClassStockIndent orders = ClassStaticData.StockIndent;
        DateTime date = NewDay();
        string vendor = NewName("供货商"), cup = NewName("G"), pot = NewName("G");
        string id = orders.GetNewStockIndentID(ref err);
        Assert.True(orders.Load(date, date.AddDays(1), ref err), err);
        Assert.True(orders.Add(id, date, vendor, 120m, 0m, "现金", StandIn.Staff, "", "未执行", ref err), err);
        ClassStockIndentDetail lines = (ClassStockIndentDetail)orders.StockIndentDetail[orders.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, cup, "茶杯", "个", 10m, 10m, 100m, "主仓", ref err), err);
        Assert.True(lines.Add(2, pot, "茶壶", "把", 4m, 5m, 20m, "副仓", ref err), err);

        // Four cups arrive; the order's lines count them once the purchase is linked to it.
        string part = orders.BuildStock(id, new[] { cup }, new[] { 4m }, ref err);
        Assert.Matches("^JH" + Today() + @"\d{4}$", part);
        // Received amounts count only purchases linked to the order, so linking comes before the
        // update.
        Assert.True(orders.AddStockID(id, part, ref err), err);
        Assert.True(orders.UpdateStockIndentReceiveAmount(id, ref err), err);
        Assert.Equal(new object[] { 4m, 0m }, lines.StockIndentDetailListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["到货数量"]));
        Assert.Equal(new[] { "1 " + cup + " 4 40 主仓" }, PurchaseLines(part));

        // The rest arrives: a purchase of what is still to come, at the order's prices, owed to the vendor.
        string rest = orders.BuildStock(id, ref err);
        Assert.True(orders.AddStockID(id, rest, ref err), err);
        Assert.True(orders.UpdateStockIndentReceiveAmount(id, ref err), err);
        Assert.Equal(new[] { "1 " + cup + " 10 10", "2 " + pot + " 5 5" }, OrderLines(date, id));
        Assert.Equal(new[] { "1 " + cup + " 6 60 主仓", "2 " + pot + " 5 20 副仓" }, PurchaseLines(rest));
        Assert.Equal(Sorted("库存 " + cup + " 主仓 6 60 0", "库存 " + pot + " 副仓 5 20 0", "应付 " + vendor + " 80 0"), Lines(rest));
        Assert.Equal("", err);
        // With nothing left to arrive, BuildStock returns "" and explains why in err.
        Assert.Equal("", orders.BuildStock(id, ref err));
        Assert.Contains("没有待到货", err);

        // Clearing the last purchase takes it away, and its goods off the order's received amounts.
        err = "";
        Assert.True(orders.ClearStockBill(rest, ref err), err);
        Assert.True(orders.DeleteStockIDFromLocal(rest, ref err), err);
        Assert.False(ClassStaticData.Stock.StockIDExist(rest, ref err));
        Assert.Empty(Lines(rest));
        // The recount covers only the linked purchases that remain, so the cups go back to 4 and
        // the pots to 0.
        Assert.True(orders.UpdateAllReceiveAmount(id, ref err), err);
        Assert.Equal(new[] { "1 " + cup + " 10 4", "2 " + pot + " 5 0" }, OrderLines(date, id));
        ClassStockIndent fresh = new ClassStockIndent(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        Assert.Equal(new[] { part }, fresh.StockIDListDS.Tables[0].Select("进货订单编号 = '" + id + "'").Select(r => r["进货单编号"].ToString()));
        Assert.Equal("", err);
    }

    [Fact]
    public void PurchaseListIsCachedPerRangeAndRefusesWhatIsNotThere()
    {
        err = "";
        StandIn.SignIn();
        ClassStock stock = ClassStaticData.Stock;
        // A second instance has its own cache, which stands in for another client.
        ClassStock other = new ClassStock(ClassStaticData.SystemParameter);
        DateTime date = NewDay();
        string id = stock.GetNewStockID("自动生成进货单编号", ref err), elsewhere = NewName("JH");
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        Assert.True(stock.Add(id, date, "进货", NewName("供货商"), 10m, "未结清", 0m, "现金", StandIn.Staff, "", ref err), err);
        Assert.True(other.Load(date, date.AddDays(1), ref err), err);
        Assert.True(other.Add(elsewhere, date, "进货", NewName("供货商"), 10m, "未结清", 0m, "现金", StandIn.Staff, "", ref err), err);

        // The same range is served from the cache, which lacks what was added elsewhere; it can't
        // be deleted from here, though the server has it.
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        Assert.Null(Row(stock.StockListDS, "进货单编号", elsewhere));
        Assert.False(stock.Delete(elsewhere, ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.True(stock.StockIDExist(elsewhere, ref err), err);
        // Loading one bill merges it in and makes the next load of the range fetch again.
        Assert.True(stock.LoadStockInfo(elsewhere, ref err), err);
        // One detail object per list row must hold after the merge.
        Assert.Equal(stock.StockListDS.Tables[0].Rows.Count, stock.StockDetail.Count);
        Assert.NotNull(Row(stock.StockListDS, "进货单编号", elsewhere));
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        // Two rows: this bill and the one added elsewhere.
        Assert.Equal(2, stock.RowCount);
        Assert.False(stock.LoadStockInfo(NewName("JH"), ref err));
        Assert.Contains("不存在", err);

        // A taken ID, or a bill the server does not have, leaves the list as it was.
        err = "";
        Assert.False(stock.Add(id, date, "进货", "", 0m, "", 0m, "", "", "", ref err));
        Assert.Contains("已存在", err);
        err = "";
        Assert.False(stock.Update(NewName("JH"), date, "进货", "", 0m, "", 0m, "", "", "", ref err));
        Assert.Contains("不存在", err);
        Assert.Equal(2, stock.RowCount);

        // The whole data of the range: one row per line.
        err = "";
        ClassStockDetail lines = (ClassStockDetail)stock.StockDetail[stock.StockListDS.Tables[0].Rows.IndexOf(Row(stock.StockListDS, "进货单编号", id))];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, NewName("G"), "茶杯", "个", 1m, 4m, 4m, "主仓", "", ref err), err);
        Assert.True(lines.Add(2, NewName("G"), "茶壶", "把", 2m, 3m, 6m, "主仓", "", ref err), err);
        DataSet all = new DataSet();
        Assert.True(stock.LoadAllData(date, date.AddDays(1), ref all, ref err), err);
        // The bill with two lines gives two rows; the one without lines still gives one row.
        // Sorting on == elsewhere puts it last.
        Assert.Equal(new[] { id, id, elsewhere }, all.Tables[0].Rows.Cast<DataRow>().Select(r => r["进货单编号"].ToString()).OrderBy(s => s == elsewhere));

        // A failed load leaves the range unrecorded and no bills cached.
        stock.SetServerAddress("127.0.0.1:1");
        Assert.False(stock.Load(date, date.AddDays(2), ref err));
        Assert.False(stock.Loaded);
        // After the failed load nothing is cached, so there is nothing to delete locally.
        Assert.False(stock.DeleteFromLocalDS(id, ref err));
        stock.SetServerAddress(ClassStaticData.SystemParameter.ServerAddress);
        err = "";
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        // Only the cached row goes; the server still has the bill and one row stays in the list.
        Assert.True(stock.DeleteFromLocalDS(id, ref err));
        Assert.True(stock.StockIDExist(id, ref err), err);
        Assert.Equal(1, stock.RowCount);
    }

    [Fact]
    public void PurchaseLinesAreCachedAndRefuseNumbersNotThere()
    {
        err = "";
        StandIn.SignIn();
        ClassStock stock = ClassStaticData.Stock;
        DateTime date = NewDay();
        string id = stock.GetNewStockID("自动生成进货单编号", ref err), goods = NewName("G");
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        Assert.True(stock.Add(id, date, "进货", NewName("供货商"), 10m, "未结清", 0m, "现金", StandIn.Staff, "", ref err), err);
        ClassStockDetail lines = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        // A negative quantity gives amount −7.5, which TotalMoney counts as 7.5.
        Assert.True(lines.Add(1, goods, "茶杯", "个", 2.5m, -3m, -7.5m, "主仓", "", ref err), err);

        // Loaded lines are served from the cache until Loaded is cleared.
        ClassStockDetail other = new ClassStockDetail();
        other.Init(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, id);
        Assert.True(other.Load(ref err), err);
        Assert.True(other.Add(2, goods, "茶杯", "个", 1m, 2m, 2m, "主仓", "", ref err), err);
        Assert.True(lines.Load(ref err), err);
        Assert.Equal(1, lines.RowCount);
        Assert.Equal(7.5m, lines.TotalMoney());
        lines.Loaded = false;
        Assert.True(lines.Load(ref err), err);
        // 7.5 + 2 = 9.5 once the lines are fetched again.
        Assert.Equal(9.5m, lines.TotalMoney());
        // The next number is one past the highest, 2 + 1 = 3.
        Assert.Equal(3, lines.GetNewNumber());
        Assert.True(lines.NumberExist(2));
        Assert.False(lines.NumberExist(3));

        // A taken number, a number not there, a bill not there.
        Assert.False(lines.Add(2, goods, "茶杯", "个", 1m, 1m, 1m, "主仓", "", ref err));
        Assert.Contains("已有序号", err);
        err = "";
        Assert.False(lines.Update(5, goods, "茶杯", "个", 1m, 1m, 1m, "主仓", "", ref err));
        Assert.False(lines.Delete(5, ref err));
        Assert.Contains("不存在", err);
        err = "";
        ClassStockDetail none = new ClassStockDetail();
        none.Init(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, NewName("JH"));
        // Loading lines of a bill that doesn't exist succeeds with no rows; only Add refuses.
        Assert.True(none.Load(ref err), err);
        Assert.Equal(0, none.RowCount);
        Assert.False(none.Add(1, goods, "茶杯", "个", 1m, 1m, 1m, "主仓", "", ref err));
        Assert.Contains("不存在", err);
    }

    [Fact]
    public void OrderListCarriesItsPurchasesAndRefusesWhatIsNotThere()
    {
        err = "";
        StandIn.SignIn();
        ClassStockIndent orders = ClassStaticData.StockIndent;
        DateTime date = NewDay();
        string id = orders.GetNewStockIndentID(ref err), goods = NewName("G");
        Assert.True(orders.Load(date, date.AddDays(1), ref err), err);
        Assert.True(orders.Add(id, date, NewName("供货商"), 30m, 0m, "现金", StandIn.Staff, "", "未执行", ref err), err);
        ClassStockIndentDetail lines = (ClassStockIndentDetail)orders.StockIndentDetail[orders.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, goods, "茶杯", "个", 3m, 10m, 30m, "主仓", ref err), err);
        string stockID = orders.BuildStock(id, ref err);
        Assert.True(orders.AddStockID(id, stockID, ref err), err);

        // The same range comes from the cache; one order loaded on its own makes the next load fetch again.
        ClassStockIndent fresh = new ClassStockIndent(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        Assert.Equal(new[] { stockID }, fresh.StockIDListDS.Tables[0].Select("进货订单编号 = '" + id + "'").Select(r => r["进货单编号"].ToString()));
        Assert.True(orders.Delete(id, ref err), err);
        // fresh still serves the cached range, so the deleted order remains in it.
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        Assert.NotNull(Row(fresh.StockIndentListDS, "进货订单编号", id));
        // The failed single load is what makes the next load of the range fetch again.
        Assert.False(fresh.LoadStockIndentInfo(id, ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.True(fresh.Load(date, date.AddDays(1), ref err), err);
        Assert.Null(Row(fresh.StockIndentListDS, "进货订单编号", id));
        Assert.Empty(fresh.StockIDListDS.Tables[0].Select("进货订单编号 = '" + id + "'"));
        // The purchase made from the deleted order stays.
        Assert.True(ClassStaticData.Stock.StockIDExist(stockID, ref err), err);

        // Goods not on the order, an order or a purchase not there.
        string other = orders.GetNewStockIndentID(ref err);
        Assert.True(orders.Add(other, date, NewName("供货商"), 0m, 0m, "现金", StandIn.Staff, "", "未执行", ref err), err);
        // Goods not on the order make BuildStock return "" and put 没有商品 in err.
        Assert.Equal("", orders.BuildStock(other, new[] { goods }, new[] { 1m }, ref err));
        Assert.Contains("没有商品", err);
        err = "";
        Assert.False(orders.AddStockID(other, NewName("JH"), ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.False(orders.Update(NewName("JHDD"), date, "", 0m, 0m, "", "", "", "", ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.False(orders.Delete(NewName("JHDD"), ref err));
        Assert.Contains("不存在", err);
        err = "";
        DataSet all = new DataSet();
        Assert.True(orders.LoadAllData(date, date.AddDays(1), ref all, ref err), err);
        // Only the second order is left in the range; the first was deleted above.
        Assert.Equal(new[] { other }, all.Tables[0].Rows.Cast<DataRow>().Select(r => r["进货订单编号"].ToString()));
    }

    [Fact]
    public void PurchaseRaisesTheVendorsPayableAndAReturnLowersIt()
    {
        err = "";
        StandIn.SignIn();
        ClassBargainer bargainer = ClassStaticData.Bargainer;
        string vendor = NewName("供货商");
        Assert.True(bargainer.Load("%", "%", "%", "%", 0, ref err), err);
        Assert.True(bargainer.Add(vendor, "是", "否", "否", "否", "张三", "男", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", "", ref err), err);
        string goods = NewGoods(ClassStaticData.MerchandiseInfo, 0m);
        ClassStock stock = ClassStaticData.Stock;
        DateTime date = NewDay();
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        string id = stock.GetNewStockID("自动生成进货单编号", ref err);
        // Total 200 with 50 paid leaves 150 owed.
        Assert.True(stock.Add(id, date, "进货", vendor, 200m, "未结清", 50m, "现金", StandIn.Staff, "", ref err), err);
        ClassStockDetail lines = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, goods, "茶杯", "个", 20m, 10m, 200m, "主仓", "", ref err), err);

        // Clearing the flag makes the balance list fetch again instead of serving its cache.
        ClassStaticData.DuePayout.BalanceListLoaded = false;
        Assert.True(ClassStaticData.DuePayout.GetDuePayoutBalanceList(ref err), err);
        Assert.Equal(150m, ClassStaticData.DuePayout.DuePayoutBalanceListDS.Tables[0].Select("供货商简称 = '" + vendor + "'").Single()["余额"]);
        decimal balance = 0;
        Assert.True(bargainer.GetBargainerBalance(vendor, ref balance, ref err), err);
        Assert.Equal(150m, balance);

        // Two sent back, 10 refunded: the rest of their 40 comes off what is owed; the goods go out at cost.
        string back = stock.GetNewStockID("自动生成退货单编号", ref err);
        // A return of 40 with 10 refunded lowers what is owed by 30: 150 − 30 = 120.
        Assert.True(stock.Add(back, date.AddHours(1), "退货", vendor, 40m, "未结清", 10m, "现金", StandIn.Staff, "", ref err), err);
        lines = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, goods, "茶杯", "个", 20m, 2m, 40m, "主仓", "", ref err), err);
        Assert.True(bargainer.GetBargainerBalance(vendor, ref balance, ref err), err);
        Assert.Equal(120m, balance);
        // The goods go out as 2 with no incoming money, and the 10 refund comes into cash.
        Assert.Equal(Sorted("库存 " + goods + " 主仓 0 0 2", "资金 现金 10 0", "应付 " + vendor + " 0 30"), Lines(back));
    }
}
