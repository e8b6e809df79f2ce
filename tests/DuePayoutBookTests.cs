using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBaseInfo.BargainerInfo;
using ClassLibraryData;
using ClassLibraryMoneyOperation.DuePayout;
using Xunit;
using static MiscServiceTests;

/// <summary>The payables ledger (009) as the main window opens it, driven as a user would.</summary>
public class DuePayoutBookTests
{
    /// <summary>
    /// LastYear is the last day of last year, before every quick range, all of which start within
    /// this year.
    /// </summary>
    static readonly DateTime Today = DateTime.Today, LastYear = new DateTime(DateTime.Today.Year - 1, 12, 31);

    /// <summary>
    /// A fresh user with vendor 华联批发 (and the general bargainer as a vendor): on the last day of
    /// last year a purchase of 80 on credit; today a purchase of 500 with 200 paid and a payment of 100.
    /// </summary>
    static void NewUserWithPayables()
    {
        // The general bargainer is flagged as both vendor and customer.
        NewUser(Data(Table("往来单位基本信息", "往来单位名称,是否为供货商,是否为顾客,是否有资金往来,是否有商品往来,有效",
            new object[] { "华联批发", "是", "否", "否", "是", "是" }, new object[] { "一般往来单位", "是", "是", "否", "是", "是" })));
        Purchase(LastYear.AddHours(9), 80m, 0m);
        // 500 with 200 paid puts 300 on the payables.
        Purchase(Today.AddHours(9), 500m, 200m);
        string err = "";
        Assert.True(ClassStaticData.DuePayout.Load(Today, Today.AddDays(1), ref err), err);
        Assert.True(ClassStaticData.DuePayout.Add(ClassStaticData.DuePayout.GetNewDuePayoutID(ref err), Today.AddHours(10), "华联批发", 100m,
            "付货款", "现金", StandIn.Staff, ref err), err);
    }

    static void Purchase(DateTime date, decimal total, decimal paid)
    {
        string err = "";
        string id = ClassStaticData.Stock.GetNewStockID("自动生成进货单编号", ref err);
        Assert.True(ClassStaticData.Stock.Load(date.Date, date.Date.AddDays(1), ref err), err);
        Assert.True(ClassStaticData.Stock.Add(id, date, "进货", "华联批发", total, "未结清", paid, "现金", StandIn.Staff, "", ref err), err);
    }

    /// <summary>The ledger's lines as shown: "date payable paid balance" (blank amounts as -).</summary>
    static string[] Lines(FormDuePayoutBook book)
    {
        return StandIn.Field<DataGridView>(book, "dataGridViewList").Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join(" ", new[] { "记账日期", "应付金额", "付款金额", "余额" }.Select(c => Cell(r, c)))).ToArray();
    }

    static string Cell(DataGridViewRow row, string column)
    {
        object value = row.Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == column).Value;
        // Anything other than a date or a decimal, such as DBNull for a blank amount, shows as
        // "-".
        return value is DateTime ? ((DateTime)value).ToString("MM-dd") : value is decimal ? ((decimal)value).ToString("0.##") : "-";
    }

    static string Range(DateTime first, DateTime last)
    {
        // A day range runs from 00:00 of the first day to 23:59 of the last.
        return first.ToString("yyyy-MM-dd 00:00 ") + last.ToString("yyyy-MM-dd 23:59");
    }

    [Fact]
    public void AVendorsLedgerShowsItsPayablesAndBalanceForTheRangeOrAQuickRange()
    {
        NewUserWithPayables();
        List<string> boxes = new List<string>();
        string pick = "一般往来单位";
        StandIn.WithScreen<FormDuePayoutBook>("应付款明细账", form =>
        {
            if (form is FormBargainer)
                PickerTests.Answer(form, pick);
            else
            {
                boxes.Add(form.Text);
                StandIn.Click(form, DialogResult.OK);
            }
        }, book =>
        {
            ComboBox vendor = StandIn.Field<ComboBox>(book, "comboBoxVendor");
            Button choose = StandIn.Field<Button>(book, "buttonManagementVendor");
            // The general bargainer is left out of the list even though it is flagged as a vendor.
            Assert.Equal(new[] { "- 请输入或选择 -", "华联批发" }, vendor.Items.Cast<string>());
            // The general bargainer is refused as a vendor; the vendor picked is shown with today's lines.
            choose.PerformClick();
            Assert.Equal(new[] { "操作无效" }, boxes);
            pick = "华联批发";
            choose.PerformClick();
            Assert.Equal("华联批发", vendor.Text);
            string today = Today.ToString("MM-dd");
            // The opening balance carries last year's 80: 80 + 300 = 380, then 380 - 100 = 280.
            Assert.Equal(new[] { today + " 300 - 380", today + " - 100 280" }, Lines(book));
            Assert.Equal("应付账款余额：280.00", StandIn.Field<Label>(book, "labelDuePayoutBalance").Text);

            DateTimePicker from = StandIn.Field<DateTimePicker>(book, "dateTimePickerFrom"), to = StandIn.Field<DateTimePicker>(book, "dateTimePickerTo");
            ExoticControls.SplitButton refresh = StandIn.Field<ExoticControls.SplitButton>(book, "splitButtonRefresh");
            // Widening the range brings last year's 80 in as its own line; the balances after it
            // do not change.
            from.Value = LastYear.AddDays(-30);
            refresh.PerformClick();
            Assert.Equal(new[] { LastYear.ToString("MM-dd") + " 80 - 80", today + " 300 - 380", today + " - 100 280" }, Lines(book));

            // Each quick range (today, this week, month, quarter, year) sets the range and shows it.
            DateTime monday = Today.AddDays(-(((int)Today.DayOfWeek + 6) % 7)), month = Today.AddDays(1 - Today.Day), quarter = month.AddMonths(-(Today.Month - 1) % 3);
            List<string> ranges = new List<string>();
            // Items run today, week, month, quarter, year, and each refreshes at once. The lines
            // never change, since every range holds today's entries and none reaches last year's.
            foreach (ToolStripItem range in StandIn.Field<ContextMenuStrip>(refresh, "dropDown").Items)
            {
                range.PerformClick();
                ranges.Add(from.Value.ToString("yyyy-MM-dd HH:mm") + " " + to.Value.ToString("yyyy-MM-dd HH:mm"));
                Assert.Equal(new[] { today + " 300 - 380", today + " - 100 280" }, Lines(book));
            }
            Assert.Equal(new[] { Range(Today, Today), Range(monday, monday.AddDays(6)), Range(month, month.AddMonths(1).AddDays(-1)),
                Range(quarter, quarter.AddMonths(3).AddDays(-1)), Range(new DateTime(Today.Year, 1, 1), new DateTime(Today.Year, 12, 31)) }, ranges);
        });
        // After the screen closes, the one refusal is still the only box shown.
        Assert.Equal(new[] { "操作无效" }, boxes);
    }
}
