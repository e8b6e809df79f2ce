using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.Expendable;
using ClassLibraryOperation.MerchandiseStorage;
using ClassLibraryOperation.MerchandiseTransform;
using ClassLibraryOperation.PAL;
using ClassLibraryOperation.Redeploy;
using ClassLibraryOperation.Sell;
using ClassLibraryOperation.Stock;
using Xunit;
using Reports = ClassLibraryOperation.Report.ClassReport;

public class StockReportTests
{
    /// <summary>
    /// Every helper asserts with this. Each test clears it first, and a final Assert.Equal("", err)
    /// checks that no call left a message behind.
    /// </summary>
    static string err = "";
    static readonly string Staff = StandIn.Staff;

    static string Uis
    {
        get { return ClassStaticData.SystemParameter.UserInfoString; }
    }

    /// <summary>The rows (those matching filter), each as its columns' values joined by spaces.</summary>
    static string[] Rows(DataSet ds, string filter, params string[] columns)
    {
        // Decimals print with at most two places and no trailing zeros, so 50.0000 reads "50" and
        // 2.5 reads "2.5". DBNull prints as an empty string, which leaves two spaces between its
        // neighbours.
        return ds.Tables[0].Select(filter).Select(r => string.Join(" ", columns.Select(c => r[c] is decimal ? ((decimal)r[c]).ToString("0.##") : r[c].ToString()))).ToArray();
    }

    static string Of(string item)
    {
        return "商品内码 = '" + item + "'";
    }

    /// <summary>A new goods category under the parent (the tree's root for a top one), its code.</summary>
    internal static string NewCategory(string parent, string name)
    {
        ClassLibraryOperation.ClassMerchandiseInfo info = ClassStaticData.MerchandiseInfo;
        Assert.True(info.CategoryListLoad(ref err), err);
        string code = info.GetNewCategoryCode("总店", parent);
        // A top category's full name is its own name. Under a parent it is the parent's full name,
        // " - ", then its own, e.g. "库" + tag + " - 粮".
        string fullName = parent == info.merchandiseTreeRootNodeName ? name : info.GetCategoryFullName(parent) + " - " + name;
        Assert.True(info.CategoryListAdd(name, code, "", fullName, ref err), err);
        return code;
    }

    /// <summary>A new product in the category, with its stock alert (预警数量) on when alert is above 0; its 商品内码.</summary>
    internal static string NewGoods(string name, string category, decimal alert = 0m)
    {
        string code = "C" + TransformAndLoanTests.Tag();
        Assert.True(ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref err), err);
        Assert.True(ClassStaticData.MerchandiseInfo.MerchandiseListAdd(name, code, category, category, "个", "", "", "", "", "", "", "否", "主",
            alert > 0 ? "是" : "否", alert, 0m, 10m, 5m, "否", 0m, 0m, "", "", "", "否", "否", "", "否", "", "", "正在销售", ref err), err);
        return ClassStaticData.MerchandiseInfo.GetMerchandiseID(name, code, ref err);
    }

    /// <summary>A paid purchase of (item, quantity, price) lines into the warehouse; its ID.</summary>
    internal static string Purchase(DateTime day, string vendor, string warehouse, params Tuple<string, decimal, decimal>[] items)
    {
        ClassStock stock = ClassStaticData.Stock;
        Assert.True(stock.Load(day, day.AddDays(1), ref err), err);
        string id = stock.GetNewStockID("自动生成进货单编号", ref err);
        // The bill is paid in full at the sum of quantity × price, e.g. 10×5 + 4×2 = 58.
        decimal total = items.Sum(i => i.Item2 * i.Item3);
        Assert.True(stock.Add(id, day, "进货", vendor, total, "已结清", total, "现金", Staff, "", ref err), err);
        // The new bill is the last loaded row, and its detail object takes the lines.
        ClassStockDetail lines = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        foreach (var item in items)
            Assert.True(lines.Add(lines.GetNewNumber(), item.Item1, "商品", "个", item.Item3, item.Item2, item.Item2 * item.Item3, warehouse, "", ref err), err);
        return id;
    }

    internal static string Sale(DateTime day, string buyer, string warehouse, string item, decimal quantity, decimal price)
    {
        ClassSell sell = ClassStaticData.Sell;
        Assert.True(sell.Load(day, day.AddDays(1), ref err), err);
        string id = sell.GetNewSellID("自动生成销售单编号", ref err);
        Assert.True(sell.Add(id, day, "销售", warehouse, buyer, quantity * price, quantity * price, "", "现金", Staff, "", 0m, ref err), err);
        ClassSellDetail lines = (ClassSellDetail)sell.SellDetail[sell.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, item, "商品", "个", price, price, quantity, quantity * price, "", ref err), err);
        return id;
    }

    internal static string Transfer(DateTime day, string from, string to, string item, decimal quantity)
    {
        ClassRedeploy redeploy = ClassStaticData.Redeploy;
        Assert.True(redeploy.Load(day, day.AddDays(1), ref err), err);
        string id = redeploy.GetNewRedeployID(ref err);
        Assert.True(redeploy.Add(id, day, from, to, 0m, Staff, "", ref err), err);
        Assert.True(new StorageBillTests.TestRedeployService().InsertRedeployDetailForTest(Uis, id, 1, item, "商品", "个", quantity, ref err), err);
        return id;
    }

    static string Loss(DateTime day, string warehouse, string item, decimal quantity, string reason)
    {
        ClassPAL pal = ClassStaticData.PAL;
        Assert.True(pal.Load(day, day.AddDays(1), ref err), err);
        string id = pal.GetNewPALID(ref err);
        Assert.True(pal.Add(id, day, warehouse, Staff, "", ref err), err);
        ClassPALDetail lines = (ClassPALDetail)pal.PALDetail[pal.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber(), "报亏", item, "商品", "个", 0m, quantity, reason, ref err), err);
        return id;
    }

    /// <summary>A requisition by 张三 of the item (none when quantity is 0); its ID.</summary>
    static string Requisition(DateTime day, string warehouse, string item, decimal quantity)
    {
        ClassExpendable expendable = ClassStaticData.Expendable;
        Assert.True(expendable.Load(day, day.AddDays(1), ref err), err);
        string id = expendable.GetNewExpendableID(ref err);
        Assert.True(expendable.Add(id, day, warehouse, "张三", "", ref err), err);
        ClassExpendableDetail lines = (ClassExpendableDetail)expendable.ExpendableDetail[expendable.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        // A quantity of 0 leaves the bill with a header only.
        if (quantity != 0)
            Assert.True(lines.Add(lines.GetNewNumber(), item, "纸", "包", quantity, ref err), err);
        return id;
    }

    static string Transform(DateTime day, string warehouse, string material, decimal used, string product, decimal made)
    {
        ClassTransformBase transform = ClassStaticData.MerchandiseTransform;
        Assert.True(transform.Load(day, day.AddDays(1), ref err), err);
        string id = transform.GetNewTransformID(ref err);
        Assert.True(transform.Add(id, day, Staff, "", ref err), err);
        ClassTransformDetail lines = (ClassTransformDetail)transform.TransformDetail[transform.RowCount - 1];
        Assert.True(lines.Load(day, ref err), err);
        // The material leaves as 变出 and the product enters as 变入, both in the same warehouse.
        Assert.True(lines.Add(lines.GetNewNumber("变出"), "变出", warehouse, material, "料", "个", 0m, used, 0m, 0m, ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber("变入"), "变入", warehouse, product, "品", "个", 0m, made, 0m, 0m, ref err), err);
        return id;
    }

    internal static Tuple<string, decimal, decimal> Line(string item, decimal quantity, decimal price)
    {
        return Tuple.Create(item, quantity, price);
    }

    [Fact]
    public void StockReportsSumTheJournalPerItemCategoryAndWarehouse()
    {
        err = "";
        StandIn.SignIn();
        string tag = TransformAndLoanTests.Tag(), a = TransformAndLoanTests.NewWarehouse(), b = TransformAndLoanTests.NewWarehouse();
        string top = NewCategory(ClassStaticData.MerchandiseInfo.merchandiseTreeRootNodeName, "库" + tag), sub = NewCategory(top, "粮");
        string rice = NewGoods("大米" + tag, sub), flour = NewGoods("面粉" + tag, sub, 3m), salt = NewGoods("盐" + tag, top, 5m);
        DateTime day = TransformAndLoanTests.NewDay(), from = day.AddDays(1), to = day.AddDays(3);
        // The purchase is dated before the range from..to, so its 10 rice at 5 and 4 flour at 2
        // form the opening balance in a.
        Purchase(day, "供货商" + tag, a, Line(rice, 10m, 5m), Line(flour, 4m, 2m));
        string sale = Sale(from, "顾客" + tag, a, rice, 3m, 9m);
        string transfer = Transfer(day.AddDays(2), a, b, rice, 2m);
        string[] summary = { "期初数量", "期初金额", "入库数量", "出库数量", "出库金额", "期末数量", "期末金额" };

        // The ledger summary of a warehouse, one item's ledger with its running balance.
        DataSet ds = new DataSet();
        Assert.True(Reports.LoadMerchandiseStorageSummary(StandIn.Server, Uis, a, from, to, ref ds, ref err), err);
        // Outgoing goods are costed at purchase price, not selling price: rice leaves 3 + 2 = 5 at
        // 5 = 25, leaving 5 worth 25.
        Assert.Equal(new[] { rice + " 10 50 0 5 25 5 25", flour + " 4 8 0 0 0 4 8" }, Rows(ds, "", new[] { "商品内码" }.Concat(summary).ToArray()));
        ds = new DataSet();
        Assert.True(Reports.LoadMerchandiseStorageDetail(StandIn.Server, Uis, a, rice, from, to, ref ds, ref err), err);
        // The sale line shows cost 3×5 = 15, not 3×9. The running balance is 7 and 35 after it,
        // then 5 and 25 after the transfer.
        Assert.Equal(new[] { sale + " 销售出库 3 15 7 35", transfer + " 调拨出库 2 10 5 25" },
            Rows(ds, "", "单号", "业务分类", "出库数量", "出库金额", "结存数量", "结存金额"));

        // By category at grade 1 and 2, and the items of a category with those under it.
        Assert.True(Reports.LoadStorageTypeSummary(StandIn.Server, Uis, 1, from, to, ref ds, a, ref err), err);
        // Grade 1 folds the sub-category into the top one. That gives an opening of 10 + 4 = 14
        // worth 50 + 8 = 58 and a closing of 5 + 4 = 9 worth 25 + 8 = 33. Salt has no stock and
        // adds nothing.
        Assert.Equal(new[] { "库" + tag + " 14 58 0 5 25 9 33" }, Rows(ds, "", new[] { "商品类别" }.Concat(summary).ToArray()));
        Assert.True(Reports.LoadStorageTypeSummary(StandIn.Server, Uis, 2, from, to, ref ds, a, ref err), err);
        // Grade 2 gives the sub-category under its full name, closing at 5 + 4 = 9.
        Assert.Equal(new[] { sub + " 库" + tag + " - 粮 9" }, Rows(ds, "", "商品类别编号", "商品类别", "期末数量"));
        Assert.True(Reports.LoadStorageSummary(StandIn.Server, Uis, top, a, from, to, ref ds, ref err), err);
        // The top category lists rice and flour from its sub-category. Salt, with nothing in a, is
        // absent.
        Assert.Equal(new[] { rice + " 5", flour + " 4" }, Rows(ds, "", "商品内码", "期末数量"));

        // The loaders that join the opening, change and closing lists by name.
        Assert.True(Reports.LoadStorageSum(StandIn.Server, Uis, from, to, ref ds, a, ref err), err);
        Assert.Equal(new[] { "大米" + tag + " 10 50 0 0 5 25 5 25", "面粉" + tag + " 4 8 0 0 0 0 4 8" }, Rows(ds, "", "商品名称", "期初数量", "期初金额",
            "本期收入数量", "本期收入金额", "本期发出数量", "本期发出金额", "期末数量", "期末金额"));
        Assert.True(Reports.LoadStorageChangeList(StandIn.Server, Uis, from, to, ref ds, a, ref err), err);
        // Outgoing movements carry a negative quantity: 10 − 3 − 2 = 5.
        Assert.Equal(new[] { "期初结存 10", "销售出库 -3", "调拨出库 -2", "期末结存 5" }, Rows(ds, "商品名称 = '大米" + tag + "'", "业务分类", "期初数量"));
        Assert.True(Reports.LoadStorageDetailList(StandIn.Server, Uis, from, to, ref ds, a, ref err), err);
        // Only the sale has a partner; the other rows have an empty 往来单位.
        Assert.Equal(new[] { "期初结存  10", "销售出库 顾客" + tag + " -3", "调拨出库  -2", "期末结存  5" }, Rows(ds, "商品名称 = '大米" + tag + "'", "业务分类", "往来单位", "数量"));

        // Balances now, other movements, goods below their alert quantity.
        Assert.True(Reports.LoadStorageBalanceByWareHouse(StandIn.Server, Uis, b, ref ds, ref err), err);
        // b holds only what was moved in: 2 at cost 5 = 10.
        Assert.Equal(new[] { "2 10" }, Rows(ds, Of(rice), "数量余额", "金额余额"));
        Assert.True(Reports.LoadStorageBalance(StandIn.Server, Uis, ref ds, ref err), err);
        // Across all warehouses: 5 in a plus 2 in b = 7, worth 35.
        Assert.Equal(new[] { "7 35" }, Rows(ds, Of(rice), "数量余额", "金额余额"));
        Assert.True(Reports.LoadOtherStorageList(StandIn.Server, Uis, from, to, "调拨", ref ds, ref err), err);
        // A transfer shows both its in line and its out line.
        Assert.Equal(new[] { "调拨入库 2 0 0", "调拨出库 0 2 10" }, Rows(ds, Of(rice), "业务分类", "入库数量", "出库数量", "出库金额"));
        ds = new DataSet();
        Assert.True(Reports.LoadMerchandiseStorageAlert(StandIn.Server, Uis, ref ds, ref err), err);
        // Salt has alert 5, stock 0 and lacks 5. Flour at 4 is above its alert of 3, and rice has
        // no alert, so neither appears.
        Assert.Equal(new[] { salt + " 5 0 5" }, Rows(ds, "商品内码 IN ('" + rice + "', '" + flour + "', '" + salt + "')", "商品内码", "预警数量", "库存数量", "缺少数量"));

        // The stock report object: purchases, sales and other movements; the ledger of all warehouses.
        ClassLibraryOperation.ClassReport report = new ClassLibraryOperation.ClassReport(ClassStaticData.SystemParameter);
        // From day on, the purchase falls inside the range: opening 0, 10 bought for 50, 3 sold at
        // cost 15. The transfer counts as 2 other in and 2 other out worth 10 each, closing at 7
        // worth 35.
        Assert.True(report.LoadMerchandiseSSS(day, to, ref err), err);
        Assert.Equal(new[] { "0 10 50 3 15 2 10 2 10 7 35" }, Rows(report.DS, Of(rice), "期初数量", "进货数量", "进货金额", "销售数量", "销售成本",
            "其他入库数量", "其他入库金额", "其他出库数量", "其他出库金额", "期末数量", "期末金额"));
        Assert.True(report.LoadMerchandiseStorageBook(from, to, ref err), err);
        // The balance runs over all warehouses together. It is 10 − 3 = 7 after the sale, 5 after
        // the transfer's out line in a, and 7 again after its in line in b.
        Assert.Equal(new[] { sale + " " + a + " 7", transfer + " " + a + " 5", transfer + " " + b + " 7" }, Rows(report.DS, Of(rice), "单号", "仓库", "结存数量"));
        Assert.True(report.LoadStorageBalance(ref err), err);
        Assert.Equal(new[] { "7 35" }, Rows(report.DS, Of(rice), "数量余额", "金额余额"));
        Assert.Equal("", err);
    }

    [Fact]
    public void StockBillSummariesAndBillsShowWhatEachBillMoved()
    {
        err = "";
        StandIn.SignIn();
        string tag = TransformAndLoanTests.Tag(), w = TransformAndLoanTests.NewWarehouse(), v = TransformAndLoanTests.NewWarehouse();
        string m = NewGoods("料" + tag, "0000"), n = NewGoods("品" + tag, "0000");
        DateTime day = TransformAndLoanTests.NewDay(), from = day.AddDays(1), to = day.AddDays(2);
        // Borrowing 10 in at 3 gives m a cost of 3 per unit in w, which prices every movement
        // below.
        string borrowed = TransformAndLoanTests.BorrowIn(day, w, m, 10m, 3m);
        string loss = Loss(from, w, m, 2m, "损坏" + tag), usage = Requisition(from, w, m, 1m);
        string transform = Transform(from, w, m, 1m, n, 2m), transfer = Transfer(from, w, v, m, 2m);
        string lent = TransformAndLoanTests.LendOut(from, w, m, 1m, 8m);
        string[] moved = { "入库数量", "入库金额", "出库数量", "出库金额" };

        // Each kind of bill summed per warehouse and item, and line by line.
        DataSet ds = new DataSet();
        Assert.True(Reports.LoadRedeploySummary(StandIn.Server, Uis, "全部仓库", from, to, ref ds, ref err), err);
        // Sorting puts w first so the assert does not rest on the server's row order. Two units at
        // 3 leave w as 6 and enter v as 6.
        Assert.Equal(new[] { w + " 0 0 2 6", v + " 2 6 0 0" }, Rows(ds, Of(m), new[] { "仓库" }.Concat(moved).ToArray()).OrderBy(r => r.StartsWith(w) ? 0 : 1));
        Assert.True(Reports.LoadRedeployDetail(StandIn.Server, Uis, w, m, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { transfer + " 调拨出库 2" }, Rows(ds, "", "单号", "业务分类", "出库数量"));
        Assert.True(Reports.LoadPALSummary(StandIn.Server, Uis, w, from, to, ref ds, ref err), err);
        // The loss of 2 is costed at 2 × 3 = 6.
        Assert.Equal(new[] { m + " 0 0 2 6" }, Rows(ds, "", new[] { "商品内码" }.Concat(moved).ToArray()));
        Assert.True(Reports.LoadPALDetail(StandIn.Server, Uis, w, m, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { loss + " 报亏出库 2 损坏" + tag }, Rows(ds, "", "单号", "业务分类", "出库数量", "摘要"));
        Assert.True(Reports.LoadUsageSummary(StandIn.Server, Uis, w, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { m + " 1 3" }, Rows(ds, "", "商品内码", "出库数量", "出库金额"));
        Assert.True(Reports.LoadUsageDetail(StandIn.Server, Uis, w, "%", from, to, ref ds, ref err), err);
        Assert.Equal(new[] { usage + " 领用出库 1 张三" }, Rows(ds, "", "单号", "业务分类", "出库数量", "经手人"));
        Assert.True(Reports.LoadTransformSummary(StandIn.Server, Uis, w, from, to, ref ds, ref err), err);
        // The product enters at the material's cost: 2 made for 1 × 3 = 3.
        Assert.Equal(new[] { m + " 0 0 1 3", n + " 2 3 0 0" }, Rows(ds, "", new[] { "商品内码" }.Concat(moved).ToArray()).OrderBy(r => r.StartsWith(m) ? 0 : 1));
        Assert.True(Reports.LoadTransformDetail(StandIn.Server, Uis, w, n, from, to, ref ds, ref err), err);
        Assert.Equal(new[] { transform + " 变幻入库 2 3" }, Rows(ds, "", "单号", "业务分类", "入库数量", "入库金额"));
        ClassLibraryOperation.ClassReport report = new ClassLibraryOperation.ClassReport(ClassStaticData.SystemParameter);
        Assert.True(report.LoadPALDetail(from, to, ref err), err);
        Assert.Equal(new[] { w + " 2" }, Rows(report.DS, "单号 = '" + loss + "'", "仓库", "出库数量"));

        // A bill by its ID: the header's columns on each of its lines.
        Assert.True(Reports.LoadDiaoboByID(StandIn.Server, Uis, transfer, ref ds, ref err), err);
        Assert.Equal(new[] { w + " " + v + " " + m + " 2 6" }, Rows(ds, "", "调出仓库", "调入仓库", "商品内码", "调拨数量", "成本金额"));
        Assert.True(Reports.LoadDBDByID(StandIn.Server, Uis, transfer, ref ds, ref err), err);
        Assert.Equal(new[] { transfer + " 2" }, Rows(ds, "", "调拨单编号", "调拨数量"));
        Assert.True(Reports.LoadPALByID(StandIn.Server, Uis, loss, ref ds, ref err), err);
        Assert.Equal(new[] { w + " 报亏 2 损坏" + tag }, Rows(ds, "", "仓库", "盈亏种类", "报亏数量", "盈亏原因"));
        Assert.True(Reports.LoadPALByIDLQP(StandIn.Server, Uis, loss, ref ds, ref err), err);
        // A loss shows as a negative quantity.
        Assert.Equal(new[] { loss + " -2" }, Rows(ds, "", "盈亏单编号", "盈亏数量"));
        Assert.True(Reports.LoadBHDByID(StandIn.Server, Uis, transform, ref ds, ref err), err);
        // The ordinal sort keeps this order the same under any culture.
        Assert.Equal(new[] { "变入 " + n + " 2", "变出 " + m + " 1" }, Rows(ds, "", "变幻类型", "商品内码", "数量").OrderBy(r => r, StringComparer.Ordinal));
        Assert.True(Reports.LoadLYDByID(StandIn.Server, Uis, usage, ref ds, ref err), err);
        Assert.Equal(new[] { "张三 " + m + " 1" }, Rows(ds, "", "领用人", "商品内码", "领用数量"));
        Assert.True(Reports.LoadSPJRDByID(StandIn.Server, Uis, borrowed, ref ds, ref err), err);
        Assert.Equal(new[] { "供货商 " + m + " 10" }, Rows(ds, "", "债务人", "商品内码", "借入数量"));
        Assert.True(Reports.LoadSPJCDByID(StandIn.Server, Uis, lent, ref ds, ref err), err);
        Assert.Equal(new[] { "客户 " + m + " 1" }, Rows(ds, "", "债务人", "商品内码", "借出数量"));

        // Returns of borrowed and lent goods, and a stock count, by their IDs.
        string back = "", home = "";
        Assert.True(ClassStaticData.MerchandiseBorrow.ReturnMerchandise(borrowed, ref back, ref err), err);
        Assert.True(Reports.LoadSPHCDByID(StandIn.Server, Uis, back, ref ds, ref err), err);
        // The return points at the borrowed bill and gives back the full 10 borrowed, although
        // some stock has since left w.
        Assert.Equal(new[] { borrowed + " " + m + " 10" }, Rows(ds, "", "借入单编号", "商品内码", "还出数量"));
        Assert.True(ClassStaticData.MerchandiseLoan.ReturnMerchandise(lent, ref home, ref err), err);
        Assert.True(Reports.LoadSPHRDByID(StandIn.Server, Uis, home, ref ds, ref err), err);
        Assert.Equal(new[] { lent + " " + m + " 1" }, Rows(ds, "", "借出单编号", "商品内码", "还入数量"));
        ClassCheckStorage count = ClassStaticData.CheckStorage;
        Assert.True(count.Load(from, to, ref err), err);
        string sheet = count.GetNewCheckStorageID(ref err);
        Assert.True(count.Add(sheet, from, "全部盘点", v, Staff, ref err), err);
        ClassCheckStorageDetail counted = (ClassCheckStorageDetail)count.CheckStorageDetail[count.RowCount - 1];
        Assert.True(counted.Load(ref err), err);
        // The book quantity is 2 from the transfer into v, the counted quantity 1, the difference
        // −1.
        Assert.True(counted.Add(m, "料", "个", 2m, 1m, -1m, "是", "否", ref err), err);
        Assert.True(Reports.LoadPDDByID(StandIn.Server, Uis, sheet, ref ds, ref err), err);
        Assert.Equal(new[] { v + " " + m + " 2 1" }, Rows(ds, "", "仓库", "商品内码", "账面数量", "盘点数量"));
        Assert.Equal("", err);
    }

    /// <summary>
    /// A warehouse the user doesn't have fails the report; a range ends before its end date and
    /// may hold nothing; a bill that isn't there fails its loader (split and combine bills never
    /// are); a bill without lines still gives its header.
    /// </summary>
    [Fact]
    public void ReportsRefuseUnknownWarehousesAndBillsAndTakeRangesUpToTheirEnd()
    {
        err = "";
        StandIn.SignIn();
        string tag = TransformAndLoanTests.Tag(), w = TransformAndLoanTests.NewWarehouse(), missing = "仓" + tag;
        string item = NewGoods("茶" + tag, "0000");
        DateTime day = TransformAndLoanTests.NewDay();
        TransformAndLoanTests.BorrowIn(day, w, item, 2m, 1m);
        Requisition(day, w, item, 1m);

        DataSet ds = new DataSet();
        // Each loader fails on a warehouse that isn't there, and each reports it in its own
        // message or code.
        Assert.False(Reports.LoadMerchandiseStorageSummary(StandIn.Server, Uis, missing, day, day.AddDays(1), ref ds, ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.False(Reports.LoadStorageSum(StandIn.Server, Uis, day, day.AddDays(1), ref ds, missing, ref err));
        Assert.Contains("0702011411", err);
        err = "";
        Assert.False(Reports.LoadUsageSummary(StandIn.Server, Uis, missing, day, day.AddDays(1), ref ds, ref err));
        Assert.Contains("0807041008", err);

        err = "";
        ds = new DataSet();
        // The range ends before its end date, so bills dated day are left out and nothing shows.
        Assert.True(Reports.LoadMerchandiseStorageSummary(StandIn.Server, Uis, w, day.AddDays(-7), day, ref ds, ref err), err);
        Assert.Empty(ds.Tables[0].Rows);
        Assert.True(Reports.LoadUsageSummary(StandIn.Server, Uis, w, day.AddDays(-7), day, ref ds, ref err), err);
        Assert.Empty(ds.Tables[0].Rows);
        // Once day is inside the range, the requisition gives one row.
        Assert.True(Reports.LoadUsageSummary(StandIn.Server, Uis, w, day, day.AddDays(1), ref ds, ref err), err);
        Assert.Single(ds.Tables[0].Rows);

        Assert.False(Reports.LoadPALByID(StandIn.Server, Uis, "YKD" + tag, ref ds, ref err));
        Assert.Contains("盈亏单“YKD" + tag + "”不存在", err);
        Assert.Contains("0703240950", err);
        err = "";
        // No split or combine bill is created with these IDs. The failure message names the bill
        // kind.
        Assert.False(Reports.LoadCFZHByID(StandIn.Server, Uis, "CF" + tag, "拆分", ref ds, ref err));
        Assert.Contains("拆分单", err);
        err = "";
        Assert.False(Reports.LoadCFZHByID(StandIn.Server, Uis, "ZH" + tag, "组合", ref ds, ref err));
        Assert.Contains("组合单", err);
        err = "";
        string empty = Requisition(day, w, item, 0m);
        Assert.True(Reports.LoadLYDByID(StandIn.Server, Uis, empty, ref ds, ref err), err);
        // A header without lines still gives one row, with its warehouse and a DBNull item.
        DataRow header = Assert.Single(ds.Tables[0].Select());
        Assert.Equal(new object[] { w, DBNull.Value }, new[] { header["仓库"], header["商品内码"] });
    }
}
