using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.Sell;
using ClassLibraryReport.Report.TALREFENReport.WinForm;
using Microsoft.Reporting.WinForms;
using Xunit;
using Stock = StockReportTests;

/// <summary>The report screens (013) as the main window's 报表 menu opens them, driven as a user would.</summary>
public class ReportScreenTests
{
    static ReportViewer Viewer(Form screen)
    {
        return StandIn.Field<ReportViewer>(screen, "reportViewer");
    }

    /// <summary>Sets the range's pickers and presses 查看.</summary>
    static void Show(Form screen, string fromPicker, string toPicker, DateTime from, DateTime to)
    {
        StandIn.Field<DateTimePicker>(screen, fromPicker).Value = from;
        StandIn.Field<DateTimePicker>(screen, toPicker).Value = to;
        StandIn.Field<ExoticControls.SplitButton>(screen, "splitButtonRefresh").PerformClick();
    }

    /// <summary>Picks 查看今日 from the drop-down of 查看.</summary>
    static void Today(Form screen)
    {
        // The drop-down is a private field of the split button.
        ContextMenuStrip ranges = StandIn.Field<ContextMenuStrip>(StandIn.Field<ExoticControls.SplitButton>(screen, "splitButtonRefresh"), "dropDown");
        ranges.Items.Cast<ToolStripItem>().Single(i => i.Text == "查看今日").PerformClick();
    }

    static string Text(object value)
    {
        // Decimals lose trailing zeros so rows compare as text: 30.00 becomes "30", 2.50 becomes
        // "2.5".
        return value is decimal ? ((decimal)value).ToString("0.##") : Convert.ToString(value);
    }

    /// <summary>The report on show: its name, then each given parameter's values as "name=values".</summary>
    static string[] Report(ReportViewer viewer, params string[] parameters)
    {
        LocalReport report = viewer.LocalReport;
        // The resource name's last part is the extension, so the second from the end is the
        // report's name: "X.Y.ReportBill.rdlc" gives "ReportBill".
        return new[] { report.ReportEmbeddedResource.Split('.').Reverse().ElementAt(1) }
            .Concat(parameters.Select(name => name + "=" + string.Join(",", report.GetParameters().Single(p => p.Name == name).Values))).ToArray();
    }

    /// <summary>The rows of the report on show, each as the given columns' values.</summary>
    static string[] Rows(ReportViewer viewer, params string[] columns)
    {
        // Throws if the report binds more than one data source.
        object source = viewer.LocalReport.DataSources.Single().Value;
        PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(source);
        return ((IList)ListBindingHelper.GetList(source)).Cast<object>()
            .Select(row => string.Join(" ", columns.Select(c => Text(fields[c].GetValue(row))))).ToArray();
    }

    /// <summary>Double-clicks the column's cell in the viewer's row whose key column shows value.</summary>
    static void Drill(ReportViewer viewer, string column, string key, string value)
    {
        DataGridView grid = StandIn.AllControls(viewer).OfType<DataGridView>().Single();
        // Columns are found by the field they are bound to, not by their header.
        Func<string, int> index = name => grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == name).Index;
        // The key value must match exactly one row on show.
        int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Text(r.Cells[index(key)].Value) == value).Index;
        // OnCellDoubleClick is protected; invoking it raises CellDoubleClick as a user's
        // double-click would.
        typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(index(column), row) });
    }

    static void Drill(ReportViewer viewer, string column, string value)
    {
        Drill(viewer, column, column, value);
    }

    static void Back(ReportViewer viewer)
    {
        StandIn.AllControls(viewer).OfType<Button>().Single(b => b.Text == "返回").PerformClick();
    }

    /// <summary>Opens the menu entry's screen for action, closing its message boxes with OK: their texts must be those expected.</summary>
    static void WithScreen<T>(string entry, Action<T> action, params string[] expected) where T : Form
    {
        List<string> boxes = new List<string>();
        StandIn.WithScreen<T>(entry, box =>
        {
            boxes.Add(StandIn.Field<string>(box, "msgbox_text"));
            StandIn.Click(box, DialogResult.OK);
        }, action);
        // The boxes must match the expected texts in order; with none expected, no box may appear.
        Assert.Equal(expected, boxes);
    }

    /// <summary>A sale (or, with a negative quantity, a return) by the signed-in staff member of quantity at price; its ID.</summary>
    static string Sale(DateTime time, decimal quantity, decimal price)
    {
        ClassSell sell = ClassStaticData.Sell;
        string err = "";
        Assert.True(sell.Load(time.Date, time.Date.AddDays(1), ref err), err);
        // A negative quantity makes a return whose totals are negative: -1 × 10 = -10.
        return SellTests.NewSale(sell, time, quantity < 0 ? "退货" : "销售", "顾客甲", quantity * price, quantity * price, "现金",
            SellTests.Item("A1", quantity, price));
    }

    [Fact]
    public void StaffSummaryShowsTheRangesFiguresAndDrillsToAStaffMembersBillsAndToASale()
    {
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string sale = Sale(day.AddHours(9), 3m, 10m), back = Sale(day.AddHours(10), -1m, 10m);
        WithScreen<FormStaffAchievementSummary>("员工业绩汇总表", screen =>
        {
            ReportViewer viewer = Viewer(screen);
            Show(screen, "DTFrom", "DTTo", day, day);
            // The return shows as 10 under 退货金额, and the staff member's figure is 30 - 10 = 20
            // over 2 bills.
            Assert.Equal(new[] { StandIn.Staff + " 30 10 20 2" }, Rows(viewer, "员工姓名", "销售金额", "退货金额", "业绩金额", "单据数"));

            Drill(viewer, "员工姓名", StandIn.Staff);
            Assert.Equal(new[] { "ReportStaffAchievementDetail", "员工姓名=" + StandIn.Staff }, Report(viewer, "员工姓名"));
            Assert.Equal(new[] { sale + " 销售 30", back + " 退货 -10" }, Rows(viewer, "单号", "业务类型", "金额"));

            Drill(viewer, "单号", sale);
            // The amount parameter is passed with two decimals.
            Assert.Equal(new[] { "ReportBill", "单类型=销售单", "单号=" + sale, "金额=30.00" }, Report(viewer, "单类型", "单号", "金额"));
            Assert.Equal(new[] { "A1 3 30" }, Rows(viewer, "商品内码", "销售数量", "金额"));
        });
    }

    [Fact]
    public void StaffDetailListsTheRangesBillsAndDrillsToAReturn()
    {
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string sale = Sale(day.AddHours(9), 3m, 10m), back = Sale(day.AddHours(10), -1m, 10m);
        WithScreen<FormStaffAchievementDetail>("员工业绩明细表", screen =>
        {
            ReportViewer viewer = Viewer(screen);
            Show(screen, "DTFrom", "DTTo", day, day);
            Assert.Equal(new[] { StandIn.Staff + " " + sale + " 销售 顾客甲 30", StandIn.Staff + " " + back + " 退货 顾客甲 -10" },
                Rows(viewer, "员工姓名", "单号", "业务类型", "往来单位", "金额"));

            Drill(viewer, "单号", back);
            Assert.Equal(new[] { "ReportBill", "单类型=销售单", "单号=" + back, "金额=-10.00" }, Report(viewer, "单类型", "单号", "金额"));
            Assert.Equal(new[] { "A1 -1" }, Rows(viewer, "商品内码", "销售数量"));
        });
    }

    [Fact]
    public void StockByCategoryAtGradesOneAndTwoDrillsToACategorysGoodsAnItemsMovementsAndAPurchase()
    {
        StandIn.SignIn();
        string tag = TransformAndLoanTests.Tag(), a = TransformAndLoanTests.NewWarehouse(), b = TransformAndLoanTests.NewWarehouse();
        string top = Stock.NewCategory(ClassStaticData.MerchandiseInfo.merchandiseTreeRootNodeName, "库" + tag), sub = Stock.NewCategory(top, "粮");
        string rice = Stock.NewGoods("大米" + tag, sub), salt = Stock.NewGoods("盐" + tag, top);
        DateTime day = TransformAndLoanTests.NewDay();
        // Rice 10 at 5 = 50 and salt 4 at 2 = 8 go into warehouse a.
        string purchase = Stock.Purchase(day, "供货商" + tag, a, Stock.Line(rice, 10m, 5m), Stock.Line(salt, 4m, 2m));
        string transfer = Stock.Transfer(day.AddDays(1), a, b, rice, 2m);
        string[] figures = { "商品类别", "入库数量", "入库金额", "出库数量", "出库金额", "期末数量", "期末金额" };
        WithScreen<FormStorageTypeSummary>("商品类别库存汇总表", screen =>
        {
            ReportViewer viewer = Viewer(screen);
            StandIn.Field<ComboBox>(screen, "CB1").SelectedItem = a;
            ComboBox grade = StandIn.Field<ComboBox>(screen, "comboBoxTypeGrade");
            grade.SelectedItem = "1";
            Show(screen, "DT1", "DT2", day, day.AddDays(1));
            // At grade 1 both goods roll into the top category: in 14 for 58, out 2 rice at 5 =
            // 10, leaving 12 for 48.
            Assert.Equal(new[] { "库" + tag + " 14 58 2 10 12 48" }, Rows(viewer, figures));
            grade.SelectedItem = "2";
            Show(screen, "DT1", "DT2", day, day.AddDays(1));
            // At grade 2 the top category keeps only salt, and the subcategory shows its full name
            // under the top one.
            Assert.Equal(new[] { top + " 库" + tag + " 4 8 0 0 4 8", sub + " 库" + tag + " - 粮 10 50 2 10 8 40" },
                Rows(viewer, new[] { "商品类别编号" }.Concat(figures).ToArray()));

            // The category name cell is clicked, but the row is found by its code.
            Drill(viewer, "商品类别", "商品类别编号", sub);
            Assert.Equal(new[] { "ReportStorageSummary", "商品类别=" + sub }, Report(viewer, "商品类别"));
            Assert.Equal(new[] { rice + " 8 40" }, Rows(viewer, "商品内码", "期末数量", "期末金额"));

            Drill(viewer, "商品名称", "商品内码", rice);
            Assert.Equal(new[] { "ReportStorageDetail", "商品内码=" + rice }, Report(viewer, "商品内码"));
            // 结存数量 runs with each bill: 10 after the purchase, 8 after 2 leave.
            Assert.Equal(new[] { purchase + " 进货入库 10", transfer + " 调拨出库 8" }, Rows(viewer, "单号", "业务分类", "结存数量"));

            Drill(viewer, "单号", purchase);
            Assert.Equal(new[] { "ReportBill", "单类型=进货单", "单号=" + purchase, "往来单位名称=供货商" + tag }, Report(viewer, "单类型", "单号", "往来单位名称"));
            Assert.Equal(new[] { rice + " 10 50", salt + " 4 8" }, Rows(viewer, "商品内码", "进货数量", "金额"));
        });
    }

    /// <summary>A warehouse's goods: rice bought before the range and moved within it, salt bought before and not moved since.</summary>
    static string[] NewLedger(DateTime day)
    {
        string tag = TransformAndLoanTests.Tag(), a = TransformAndLoanTests.NewWarehouse(), b = TransformAndLoanTests.NewWarehouse();
        string rice = Stock.NewGoods("大米" + tag, "0000"), salt = Stock.NewGoods("盐" + tag, "0000");
        // The purchase lies the day before the range, so it appears only in the opening figures.
        Stock.Purchase(day.AddDays(-1), "供货商" + tag, a, Stock.Line(rice, 10m, 5m), Stock.Line(salt, 4m, 2m));
        // Callers index this array: warehouses a and b, rice, salt, then the transfer's ID.
        return new[] { a, b, rice, salt, Stock.Transfer(day, a, b, rice, 2m) };
    }

    [Fact]
    public void LedgerSummaryOfAWarehouseWithAndWithoutUnmovedGoodsDrillsToAnItemsLedgerAndATransfer()
    {
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string[] ledger = NewLedger(day);
        string a = ledger[0], b = ledger[1], rice = ledger[2], salt = ledger[3], transfer = ledger[4];
        WithScreen<FormMerchandiseStorageSummary>("库存账汇总表", screen =>
        {
            ReportViewer viewer = Viewer(screen);
            StandIn.Field<ComboBox>(screen, "comboBoxWarehouse").SelectedItem = a;
            Show(screen, "DTFrom", "DTTo", day, day);
            Assert.Equal(new[] { "ReportMerchandiseStorageSummary", "仓库=" + a }, Report(viewer, "仓库"));
            // Salt has no movement in the range, so it is hidden until the box is ticked.
            Assert.Equal(new[] { rice + " 10 2 8" }, Rows(viewer, "商品内码", "期初数量", "出库数量", "期末数量"));
            StandIn.Field<CheckBox>(screen, "checkBoxShowAll").Checked = true;
            Assert.Equal(new[] { rice + " 10 2 8", salt + " 4 0 4" }, Rows(viewer, "商品内码", "期初数量", "出库数量", "期末数量"));

            // Another warehouse chosen without 查看: the drill stays with the summary's warehouse.
            StandIn.Field<ComboBox>(screen, "comboBoxWarehouse").SelectedItem = b;
            Drill(viewer, "商品名称", "商品内码", rice);
            Assert.Equal(new[] { "ReportMerchandiseStorageDetail", "商品内码=" + rice }, Report(viewer, "商品内码"));
            Assert.Equal(new[] { transfer + " 调拨出库 2 8" }, Rows(viewer, "单号", "业务分类", "出库数量", "结存数量"));

            Drill(viewer, "单号", transfer);
            Assert.Equal(new[] { "ReportBill", "单类型=调拨单", "单号=" + transfer, "往来单位名称=" + b }, Report(viewer, "单类型", "单号", "往来单位名称"));
            Assert.Equal(new[] { a + " " + b + " " + rice + " 2" }, Rows(viewer, "调出仓库", "调入仓库", "商品内码", "调拨数量"));
        });
    }

    /// <summary>Back shows the report drilled from, at the width of its level; the ledger's goods filter waits for the top level.</summary>
    [Fact]
    public void BackReturnsOneLevelAndTheUnmovedGoodsToggleWaitsForTheTop()
    {
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string[] ledger = NewLedger(day);
        string a = ledger[0], rice = ledger[2], salt = ledger[3], transfer = ledger[4];
        WithScreen<FormMerchandiseStorageSummary>("库存账汇总表", screen =>
        {
            ReportViewer viewer = Viewer(screen);
            CheckBox all = StandIn.Field<CheckBox>(screen, "checkBoxShowAll");
            StandIn.Field<ComboBox>(screen, "comboBoxWarehouse").SelectedItem = a;
            Show(screen, "DTFrom", "DTTo", day, day);
            Drill(viewer, "商品名称", "商品内码", rice);
            Drill(viewer, "单号", transfer);
            // Each level sets its own width: 750 for a bill, 1010 for an item's ledger.
            Assert.Equal(750, viewer.Width);

            Back(viewer);
            Assert.Equal(new[] { "ReportMerchandiseStorageDetail", "商品内码=" + rice }, Report(viewer, "商品内码"));
            Assert.Equal(new[] { transfer }, Rows(viewer, "单号"));
            Assert.Equal(1010, viewer.Width);
            // Below the top level the tick is refused with the message expected at the end and
            // undone.
            all.Checked = true;
            Assert.False(all.Checked);

            Back(viewer);
            Assert.Equal(new[] { "ReportMerchandiseStorageSummary" }, Report(viewer));
            Assert.Equal(new[] { rice }, Rows(viewer, "商品内码"));
            all.Checked = true;
            Assert.Equal(new[] { rice, salt }, Rows(viewer, "商品内码"));
        }, "必须返回报表首层才可执行此操作！");
    }

    [Fact]
    public void AReportPrintsOnTheStandInPrinterLandscapeAndADrilledBillPortrait()
    {
        StandIn.SignIn();
        DateTime day = TransformAndLoanTests.NewDay();
        string sale = Sale(day.AddHours(9), 3m, 10m);
        PaperSize paper = new PrintDocument().DefaultPageSettings.PaperSize;
        // PaperSize is in hundredths of an inch; times 0.72 gives points, e.g. 827 × 0.72 =
        // 595.44.
        double width = paper.Width * 0.72, height = paper.Height * 0.72;
        WithScreen<FormStaffAchievementSummary>("员工业绩汇总表", screen =>
        {
            ReportViewer viewer = Viewer(screen);
            Button print = StandIn.Field<Button>(screen, "btPrint");
            Show(screen, "DTFrom", "DTTo", day, day);
            // The summary is expected with height and width swapped (landscape); the drilled bill
            // keeps the page's own order (portrait).
            PrintReportTests.AssertPrinted(print.PerformClick, height, width);
            Drill(viewer, "员工姓名", StandIn.Staff);
            Drill(viewer, "单号", sale);
            PrintReportTests.AssertPrinted(print.PerformClick, width, height);
        });
    }

    /// <summary>
    /// 查看今日 shows the bills of today, not those of tomorrow, in both staff reports (a fresh user's
    /// own); a start after the end is refused.
    /// </summary>
    [Fact]
    public void StaffReportsOfTodayHoldTodaysBillsAndRefuseAStartAfterTheEnd()
    {
        // A new user has no other bills, so today's reports hold only this sale.
        MiscServiceTests.NewUser();
        string today = Sale(DateTime.Today.AddHours(9), 1m, 10m);
        Sale(DateTime.Today.AddDays(1).AddHours(9), 2m, 10m);
        WithScreen<FormStaffAchievementSummary>("员工业绩汇总表", screen =>
        {
            ReportViewer viewer = Viewer(screen);
            Today(screen);
            Assert.Equal(new[] { StandIn.Staff + " 10 1" }, Rows(viewer, "员工姓名", "销售金额", "单据数"));
            Drill(viewer, "员工姓名", StandIn.Staff);
            Assert.Equal(new[] { today }, Rows(viewer, "单号"));

            // A start after the end is refused with a message box, and the rows on show stay as
            // they were.
            Show(screen, "DTFrom", "DTTo", DateTime.Today.AddDays(1), DateTime.Today);
            Assert.Equal(new[] { today }, Rows(viewer, "单号"));
        }, "结束日期不应该小于起始日期！");
        WithScreen<FormStaffAchievementDetail>("员工业绩明细表", screen =>
        {
            Today(screen);
            Assert.Equal(new[] { today }, Rows(Viewer(screen), "单号"));
        });
    }
}
