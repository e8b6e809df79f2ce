using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryOperation.Expendable;
using ClassLibraryOperation.Member;
using ClassLibraryOperation.MerchandiseStorage;
using ClassLibraryOperation.MerchandiseTransform;
using ClassLibraryOperation.PAL;
using ClassLibraryOperation.Redeploy;
using ClassLibraryOperation.Stock;
using ClassLibraryReport;
using Microsoft.Reporting.WinForms;
using Xunit;

/// <summary>
/// The drills from a report's 单号 to the bill: each fills the one bill report (ReportBill.rdlc)
/// with the bill's header and lines, or with a blank bill and a message when the bill can't be loaded.
/// </summary>
public class DrillToBillTests
{
    /// <summary>
    /// Shared by the helpers and cleared at the start of each test, so text left by one test does
    /// not reach another's assertion message.
    /// </summary>
    static string err = "";

    /// <summary>The bill report the drill fills for the bill; the texts of the message boxes it shows (answered OK) go to boxes, else there must be none.</summary>
    static LocalReport Drill(Action<IWin32Window, LocalReport, string> drill, string id, List<string> boxes = null)
    {
        LocalReport report = new LocalReport { ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportBill.rdlc" };
        // Every message box is answered OK and its text recorded.
        StandIn.Answers<FormWaitMessage> answers = new StandIn.Answers<FormWaitMessage>(caption => DialogResult.OK);
        StandIn.WithDialogs(answers.To, () => drill(null, report, id));
        // Without a list, any message box fails the test.
        if (boxes == null)
            Assert.Empty(answers.Texts);
        else
            boxes.AddRange(answers.Texts);
        return report;
    }

    static string Value(LocalReport report, string name)
    {
        // Values of a multi-valued parameter are joined by commas; a parameter left unset gives
        // "".
        return string.Join(",", report.GetParameters().Single(p => p.Name == name).Values);
    }

    /// <summary>"单类型|day of 开单日期|往来单位名称|金额|经手人"</summary>
    static string Header(LocalReport report)
    {
        // Only the day of 开单日期 is compared, since its time of day varies.
        return string.Join("|", Value(report, "单类型"), DateTime.Parse(Value(report, "开单日期")).ToString("yyyy-MM-dd"), Value(report, "往来单位名称"),
            Value(report, "金额"), Value(report, "经手人"));
    }

    static string Header(string kind, DateTime day, string party, string money, string staff = StandIn.Staff)
    {
        return string.Join("|", kind, day.ToString("yyyy-MM-dd"), party, money, staff);
    }

    /// <summary>The lines bound to the report (its one data source), the given columns of each.</summary>
    static string[] Lines(LocalReport report, params string[] columns)
    {
        // Decimals print with "0.##", so 40.00 shows as 40. DBNull prints as "", which is how
        // withheld prices appear.
        return ((DataTable)report.DataSources.Single().Value).Rows.Cast<DataRow>()
            .Select(r => string.Join(" ", columns.Select(c => r[c] is decimal ? ((decimal)r[c]).ToString("0.##") : r[c].ToString()))).ToArray();
    }

    static string NewPurchase(DateTime day, string vendor, string warehouse, string item)
    {
        ClassStock stock = ClassStaticData.Stock;
        // The number is taken before Load. Load brings in the day's bills, so Add appends to them
        // and RowCount - 1 is the new bill.
        string id = stock.GetNewStockID("自动生成进货单编号", ref err);
        Assert.True(stock.Load(day, day.AddDays(1), ref err), err);
        // Total 40 with 30 paid.
        Assert.True(stock.Add(id, day, "进货", vendor, 40m, "未结清", 30m, "现金", StandIn.Staff, "", ref err), err);
        if (item != null)
        {
            ClassStockDetail lines = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
            Assert.True(lines.Load(ref err), err);
            // 4 and 10 give 40, matching the header's total.
            Assert.True(lines.Add(1, item, "杯", "个", 4m, 10m, 40m, warehouse, "", ref err), err);
        }
        return id;
    }

    [Fact]
    public void SalesBillOrderAndCollectionShowTheirHeaderAndLines()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string buyer = "顾客" + TransformAndLoanTests.Tag(), cup = TransformAndLoanTests.NewGoods("杯" + TransformAndLoanTests.Tag());
        Assert.True(ClassStaticData.Sell.Load(day, day.AddDays(1), ref err), err);
        // 2 at 15 gives 30: header 金额 "30.00" and a line amount of 30.
        string sale = SellTests.NewSale(ClassStaticData.Sell, day, "销售", buyer, 30m, 10m, "现金", SellTests.Item(cup, 2m, 15m));
        LocalReport report = Drill(ClassDrillToBill.drillToManageSaleBill, sale);
        Assert.Equal(Header("销售单", day, buyer, "30.00"), Header(report));
        Assert.Equal(new[] { cup + " 2 30" }, Lines(report, "商品内码", "销售数量", "金额"));

        Assert.True(ClassStaticData.SellIndent.Load(day, day.AddDays(1), ref err), err);
        string order = SellTests.NewOrder(ClassStaticData.SellIndent, buyer, 30m, 10m, SellTests.Item(cup, 2m, 15m));
        report = Drill(ClassDrillToBill.drillToXSDDBill, order);
        // An order's header carries SellTests.Day, not this test's day.
        Assert.Equal(Header("销售订单", SellTests.Day, buyer, "30.00"), Header(report));
        Assert.Equal(new[] { cup + " 2 30" }, Lines(report, "商品内码", "订货数量", "金额"));

        string income = ClassStaticData.ReceivableIncome.GetNewReceivableIncomeID(ref err);
        Assert.True(ClassStaticData.ReceivableIncome.Load(day, day.AddDays(1), ref err), err);
        Assert.True(ClassStaticData.ReceivableIncome.Add(income, day, buyer, 12m, "收货款", "现金", StandIn.Staff, ref err), err);
        // The kind picks which collection bill is read: "收应收款" here, "POS收应收款" for the till's.
        report = Drill((owner, r, id) => ClassDrillToBill.drillToSKD(owner, r, id, "收应收款"), income);
        Assert.Equal(Header("应收账款收款单", day, buyer, "12.00"), Header(report));
        Assert.Equal(new[] { "收货款 现金" }, Lines(report, "摘要", "收款账户名称"));
    }

    /// <summary>A purchase and goods borrowed in, lent out and their returns; a purchase without lines shows none.</summary>
    [Fact]
    public void PurchaseAndBorrowedGoodsBillsShowTheirHeaderAndLines()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string wh = TransformAndLoanTests.NewWarehouse(), cup = TransformAndLoanTests.NewGoods("杯" + TransformAndLoanTests.Tag()), vendor = "供货商" + TransformAndLoanTests.Tag();
        LocalReport report = Drill(ClassDrillToBill.drillToJHD, NewPurchase(day, vendor, wh, cup));
        Assert.Equal(Header("进货单", day, vendor, "40.00"), Header(report));
        Assert.Equal(new[] { cup + " 4 10 40" }, Lines(report, "商品内码", "进货单价", "进货数量", "金额"));
        // A bill without lines still shows its header and total.
        report = Drill(ClassDrillToBill.drillToJHD, NewPurchase(day, vendor, wh, null));
        Assert.Equal(Header("进货单", day, vendor, "40.00"), Header(report));
        Assert.Empty(Lines(report));

        // Borrowed 5 at 3 gives 15; lent 2 at 3 gives 6.
        string borrowed = TransformAndLoanTests.BorrowIn(day, wh, cup, 5m, 3m), lent = TransformAndLoanTests.LendOut(day, wh, cup, 2m, 3m), back = "", returned = "";
        report = Drill(ClassDrillToBill.drillToSPJRD, borrowed);
        Assert.Equal(Header("商品借入单", day, "供货商", "15.00"), Header(report));
        Assert.Equal(new[] { cup + " 5 15" }, Lines(report, "商品内码", "借入数量", "金额"));
        report = Drill(ClassDrillToBill.drillToSPJCD, lent);
        // The lent-out and returned-out bills show no 单类型, and their lines carry the warehouse.
        Assert.Equal(Header("", day, "客户", "6.00"), Header(report));
        Assert.Equal(new[] { cup + " 2 6 " + wh }, Lines(report, "商品内码", "借出数量", "金额", "仓库"));
        // A return is dated the day it is made, so its header shows today rather than the bill's
        // day.
        Assert.True(ClassStaticData.MerchandiseLoan.ReturnMerchandise(lent, ref back, ref err), err);
        report = Drill(ClassDrillToBill.drillToSPHRD, back);
        Assert.Equal(Header("商品还入单", DateTime.Today, "客户", "6.00"), Header(report));
        Assert.Equal(new[] { cup + " 2 6" }, Lines(report, "商品内码", "还入数量", "金额"));
        Assert.True(ClassStaticData.MerchandiseBorrow.ReturnMerchandise(borrowed, ref returned, ref err), err);
        report = Drill(ClassDrillToBill.drillToSPHCD, returned);
        Assert.Equal(Header("", DateTime.Today, "供货商", "15.00"), Header(report));
        Assert.Equal(new[] { cup + " 5 15 " + wh }, Lines(report, "商品内码", "还出数量", "金额", "仓库"));
    }

    /// <summary>A transfer, a transform, a gain/loss bill, a stock count, a requisition and a gift slip.</summary>
    [Fact]
    public void StockBillsShowTheirHeaderAndLines()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string wh = TransformAndLoanTests.NewWarehouse(), to = TransformAndLoanTests.NewWarehouse(), member = "M" + TransformAndLoanTests.Tag();
        string cup = TransformAndLoanTests.NewGoods("杯" + TransformAndLoanTests.Tag()), pen = TransformAndLoanTests.NewGoods("笔" + TransformAndLoanTests.Tag());
        // Stock of 10 at a cost of 4, so the transfer of 4 below costs 4 × 4 = 16.
        TransformAndLoanTests.BorrowIn(day, wh, cup, 10m, 4m);

        ClassRedeploy transfers = ClassStaticData.Redeploy;
        Assert.True(transfers.Load(day, day.AddDays(1), ref err), err);
        string id = transfers.GetNewRedeployID(ref err);
        Assert.True(transfers.Add(id, day, wh, to, 16, StandIn.Staff, "", ref err), err);
        Assert.True(new StorageBillTests.TestRedeployService().InsertRedeployDetailForTest(ClassStaticData.SystemParameter.UserInfoString, id, 1, cup, "杯", "个", 4, ref err), err);
        LocalReport report = Drill(ClassDrillToBill.drillToDBD, id);
        // The party of a transfer is the receiving warehouse.
        Assert.Equal(Header("调拨单", day, to, "16.00"), Header(report));
        Assert.Equal(new[] { cup + " 4 16" }, Lines(report, "商品内码", "调拨数量", "成本金额"));

        ClassTransformBase transforms = ClassStaticData.MerchandiseTransform;
        id = transforms.GetNewTransformID(ref err);
        Assert.True(transforms.Load(day, day.AddDays(1), ref err), err);
        Assert.True(transforms.Add(id, day, StandIn.Staff, "", ref err), err);
        ClassTransformDetail parts = (ClassTransformDetail)transforms.TransformDetail[transforms.RowCount - 1];
        Assert.True(parts.Load(day, ref err), err);
        Assert.True(parts.Add(parts.GetNewNumber("变出"), "变出", wh, cup, "杯", "个", 4m, 1m, 4m, 4m, ref err), err);
        Assert.True(parts.Add(parts.GetNewNumber("变入"), "变入", wh, pen, "笔", "个", 0m, 2m, 0m, 0m, ref err), err);
        report = Drill(ClassDrillToBill.drillToBHD, id);
        // Transform, gain/loss and count bills show no party and no amount.
        Assert.Equal(Header("变幻单", day, "", ""), Header(report));
        Assert.Equal(new[] { "变出 " + cup + " 1", "变入 " + pen + " 2" }, Lines(report, "变幻类型", "商品内码", "数量"));

        ClassPAL pal = ClassStaticData.PAL;
        Assert.True(pal.Load(day, day.AddDays(1), ref err), err);
        id = pal.GetNewPALID(ref err);
        Assert.True(pal.Add(id, day, wh, StandIn.Staff, "", ref err), err);
        ClassPALDetail gains = (ClassPALDetail)pal.PALDetail[pal.RowCount - 1];
        Assert.True(gains.Load(ref err), err);
        Assert.True(gains.Add(gains.GetNewNumber(), "报亏", cup, "杯", "个", 0, 1, "损坏", ref err), err);
        report = Drill(ClassDrillToBill.drillToYKD, id);
        Assert.Equal(Header("盈亏单", day, "", ""), Header(report));
        // A loss of 1 shows as -1.
        Assert.Equal(new[] { cup + " -1" }, Lines(report, "商品内码", "盈亏数量"));

        ClassCheckStorage counts = ClassStaticData.CheckStorage;
        Assert.True(counts.Load(day, day.AddDays(1), ref err), err);
        id = counts.GetNewCheckStorageID(ref err);
        Assert.True(counts.Add(id, day, "全部盘点", wh, StandIn.Staff, ref err), err);
        ClassCheckStorageDetail counted = (ClassCheckStorageDetail)counts.CheckStorageDetail[counts.RowCount - 1];
        Assert.True(counted.Load(ref err), err);
        Assert.True(counted.Add(cup, "杯", "个", 4, 3, -1, "是", "否", ref err), err);
        report = Drill(ClassDrillToBill.drillToPDD, id);
        Assert.Equal(Header("盘点单", day, "", ""), Header(report));
        // Book quantity 4, counted 3.
        Assert.Equal(new[] { cup + " 4 3" }, Lines(report, "商品内码", "账面数量", "盘点数量"));

        ClassExpendable uses = ClassStaticData.Expendable;
        Assert.True(uses.Load(day, day.AddDays(1), ref err), err);
        id = uses.GetNewExpendableID(ref err);
        Assert.True(uses.Add(id, day, wh, "张三", "", ref err), err);
        ClassExpendableDetail used = (ClassExpendableDetail)uses.ExpendableDetail[uses.RowCount - 1];
        Assert.True(used.Load(ref err), err);
        Assert.True(used.Add(used.GetNewNumber(), cup, "杯", "个", 1, ref err), err);
        report = Drill(ClassDrillToBill.drillToLYD, id);
        // For a requisition, the receiver fills the party and 经手人 is blank.
        Assert.Equal(Header("领用单", day, "张三", "", ""), Header(report));
        Assert.Equal(new[] { cup + " 1" }, Lines(report, "商品内码", "领用数量"));

        ClassMemberPresent gifts = ClassStaticData.MemberPresent;
        id = gifts.GetNewMemberPresentID(ref err);
        Assert.True(gifts.Load(day, day.AddDays(1), ref err), err);
        Assert.True(gifts.Add(id, member, day, wh, "张三", 0m, StandIn.Staff, "", "否", ref err), err);
        ClassMemberPresentDetail given = (ClassMemberPresentDetail)gifts.MemberPresentDetail[gifts.RowCount - 1];
        Assert.True(given.Load(ref err), err);
        Assert.True(given.Add(given.GetNewNumber(), pen, "笔", "支", 10m, 1m, 10m, ref err), err);
        report = Drill(ClassDrillToBill.drillToZPD, id);
        // A gift slip shows the member as its party and no amount.
        Assert.Equal(Header("赠品单", day, member, ""), Header(report));
        Assert.Equal(new[] { pen + " 1" }, Lines(report, "商品内码", "数量"));
    }

    /// <summary>A till's sale and its collection of what a customer owed, uploaded as the till does.</summary>
    [Fact]
    public void TillSaleAndCollectionShowTheirHeaderAndLines()
    {
        err = "";
        POSSalesTests till = new POSSalesTests();
        try
        {
            string buyer = "顾客" + TransformAndLoanTests.Tag(), cup = TransformAndLoanTests.NewGoods("杯" + TransformAndLoanTests.Tag());
            string sale = till.Sell("销售", "已结账", 30, buyer, POSSalesTests.Cashier, POSSalesTests.Line(1, cup, 2, 15), POSSalesTests.Pay(0, "现金", "现金", 30));
            string income = till.Sell("收应收款", "收应收款", 20, buyer, POSSalesTests.Cashier, POSSalesTests.Pay(0, "现金", "现金", 20));
            // The till's bills reach the drills only after this upload.
            Assert.True(till.pos.UploadLocalDataAndAccounting(till.db, StandIn.User, till.till, POSSalesTests.Store, ref err), err);

            LocalReport report = Drill(ClassDrillToBill.drillToPOSSaleBill, sale);
            // A till sale has no 单类型; the other values come from the till, store and cashier.
            Assert.Equal(new[] { till.till, POSSalesTests.Store, buyer, POSSalesTests.Cashier, "", sale },
                new[] { "收款机编号", "仓库名称", "客户", "售货员", "单类型", "单号" }.Select(name => Value(report, name)));
            // The till sale keeps its time of day, 09:00 today.
            Assert.Equal(DateTime.Today.AddHours(9), DateTime.Parse(Value(report, "日期")));
            Assert.Equal(new[] { "15 2 30" }, Lines(report, "销售单价", "销售数量", "金额"));

            report = Drill((owner, r, id) => ClassDrillToBill.drillToSKD(owner, r, id, "POS收应收款"), income);
            // The till's collection shows the cashier as 经手人.
            Assert.Equal(Header("应收账款收款单", DateTime.Today, buyer, "20.00", POSSalesTests.Cashier), Header(report));
            Assert.Equal(new[] { "现金 20" }, Lines(report, "结算方式", "顾客付款"));
        }
        finally
        {
            // In finally, so the till is disposed even when an assertion fails.
            till.Dispose();
        }
    }

    /// <summary>The loader-driven drills, the till's and the returns' own: the bill number, blanks, no lines and a message.</summary>
    [Fact]
    public void MissingBillGivesTheBlankBillAndTheMessage()
    {
        StandIn.SignIn();
        // The tag keeps this number from matching any real bill.
        string id = "无此单" + TransformAndLoanTests.Tag();
        List<string> boxes = new List<string>();
        // Each drill shows exactly one message and still fills the report with the number and
        // blanks.
        foreach (Action<IWin32Window, LocalReport, string> drill in new Action<IWin32Window, LocalReport, string>[] {
            ClassDrillToBill.drillToJHD, ClassDrillToBill.drillToSPHCD, ClassDrillToBill.drillToPOSSaleBill })
        {
            LocalReport report = Drill(drill, id, boxes);
            Assert.Equal(id, Value(report, "单号"));
            Assert.All(new[] { "往来单位名称", "金额", "客户" }, name => Assert.Equal("", Value(report, name)));
            Assert.Empty(Lines(report));
        }
        // One box per drill, in the order the drills ran.
        Assert.Equal(3, boxes.Count);
        Assert.StartsWith("加载进货单失败", boxes[0]);
        Assert.Contains("不存在", boxes[0]);
        // This drill reports an error code rather than a text.
        Assert.StartsWith("错误代码：0712121602", boxes[1]);
        Assert.StartsWith("未找到该POS销售单", boxes[2]);
    }

    /// <summary>Staff who may not see costs get a purchase without its prices and amount; a sale keeps its amount.</summary>
    [Fact]
    public void StaffWithoutCostPermissionSeesNoPurchasePricesButTheSaleAmount()
    {
        err = "";
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string wh = TransformAndLoanTests.NewWarehouse(), cup = TransformAndLoanTests.NewGoods("杯" + TransformAndLoanTests.Tag()), buyer = "顾客" + TransformAndLoanTests.Tag();
        string purchase = NewPurchase(day, "供货商", wh, cup);
        Assert.True(ClassStaticData.Sell.Load(day, day.AddDays(1), ref err), err);
        string sale = SellTests.NewSale(ClassStaticData.Sell, day, "销售", buyer, 30m, 30m, "现金", SellTests.Item(cup, 2m, 15m));
        // A shared static, cleared only after the bills exist, so only the drills run without the
        // permission.
        ClassStaticData.currentStaffViewCostPermission = false;
        try
        {
            LocalReport report = Drill(ClassDrillToBill.drillToJHD, purchase);
            Assert.Equal(new[] { "", "" }, new[] { Value(report, "金额"), Value(report, "金额大写") });
            // Price and amount print empty, leaving two spaces before the quantity and one after
            // it.
            Assert.Equal(new[] { cup + "  10 " }, Lines(report, "商品内码", "进货单价", "进货数量", "金额"));
            Assert.Equal("30.00", Value(Drill(ClassDrillToBill.drillToManageSaleBill, sale), "金额"));
        }
        finally
        {
            // A fresh sign-in restores the permission for later tests.
            StandIn.SignIn();
        }
    }
}
