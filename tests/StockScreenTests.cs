using System;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryMerchandiseOperation.MerchandiseStorage;
using Xunit;
using static TransformAndLoanTests;

/// <summary>The stock screens (008) as the main window's 商品库存 opens them, over stock made through the 011 bill classes.</summary>
public class StockScreenTests
{
    /// <summary>
    /// Rice (10 borrowed in at 5, 3 lent out) in the first new warehouse and 2 in the second; oil (4 at 2.5)
    /// in the second only; all three goods in the temporary category 0000.
    /// </summary>
    class Stock
    {
        /// <summary>
        /// Day comes from TransformAndLoanTests through the static using, so these bills fall on a
        /// day no other test uses.
        /// </summary>
        public DateTime Day = NewDay();
        /// <summary>
        /// Every name made here carries Tag, so the assertions can pick out this fixture's rows
        /// from whatever else is in the shared category.
        /// </summary>
        public string Tag = TransformAndLoanTests.Tag(), First, Second, Rice, Oil, Borrowed, Lent;

        public Stock()
        {
            // The bill helpers post as the signed-in user, so sign-in has to come before any goods
            // or bills are made.
            StandIn.SignIn();
            First = NewWarehouse();
            Second = NewWarehouse();
            Rice = NewGoods("大米" + Tag);
            Oil = NewGoods("花生油" + Tag);
            // Sugar never gets a bill, so its balance stays zero and the not-zero filter has to
            // leave it out.
            NewGoods("白糖" + Tag);
            // Rice in the first warehouse: 10 at 5 comes in at 50, then 3 go out two days later,
            // leaving 7 worth 35 at cost.
            Borrowed = BorrowIn(Day, First, Rice, 10m, 5m);
            Lent = LendOut(Day.AddDays(2), First, Rice, 3m, 8m);
            // Rice also sits in the second warehouse so the distribution screen has two warehouses
            // to list.
            BorrowIn(Day, Second, Rice, 2m, 5m);
            BorrowIn(Day, Second, Oil, 4m, 2.5m);
        }
    }

    static StandIn.Answers<T> Boxes<T>() where T : Form
    {
        // Every message box or dialog gets OK; answers.Boxes records what was asked, and each test
        // expects it to stay empty.
        return new StandIn.Answers<T>(caption => DialogResult.OK);
    }

    /// <summary>A grid's rows as "value value …" over the given bound columns.</summary>
    static string[] Lines(DataGridView grid, params string[] columns)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", columns.Select(c =>
        {
            object value = r.Cells.Cast<DataGridViewCell>().First(cell => cell.OwningColumn.DataPropertyName == c).Value;
            // Decimals print as "0.##", so 7.00 shows as "7" and 2.5 as "2.5", matching the
            // expected strings.
            return value is decimal ? ((decimal)value).ToString("0.##") : value.ToString();
        }))).ToArray();
    }

    /// <summary>Shows the warehouse and the temporary category, only goods in stock, quantities only.</summary>
    static DataGridView Show(FormMerchandiseStorage1 screen, string warehouse)
    {
        ComboBox warehouses = StandIn.Field<ComboBox>(screen, "comboBoxWarehouse");
        // Matching is by the item's display text, so the warehouse name, or the all-warehouses
        // entry, must appear there exactly.
        warehouses.SelectedIndex = warehouses.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(warehouse);
        StandIn.Field<CheckBox>(screen, "checkBoxNotZero").Checked = true;
        StandIn.Field<CheckBox>(screen, "checkBoxShowAmountOnly").Checked = true;
        TreeView tree = StandIn.Field<TreeView>(screen, "treeViewCategory");
        // Single throws unless exactly one node has the key "0000", so a missing or repeated
        // temporary category fails here.
        tree.SelectedNode = tree.Nodes.Find("0000", true).Single();
        return StandIn.Field<DataGridView>(screen, "dataGridViewAmountOnly");
    }

    /// <summary>An item's name as the screens show it (its code before its name).</summary>
    static string Shown(string item)
    {
        return ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(item);
    }

    static void Pick(DataGridView grid, string item)
    {
        // Column 0 holds the shown name (code before name), so the match uses Shown and not the
        // raw ID.
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == Shown(item)).Cells[0];
    }

    [Fact]
    public void BalancesOfAWarehouseAndCategoryShowOnlyGoodsInStockWithTheirQuantities()
    {
        Stock s = new Stock();
        // Signed in afresh, as the program starts: no window has loaded the goods list yet.
        StandIn.SignIn();
        StandIn.Answers<Form> answers = Boxes<Form>();
        StandIn.WithScreen<FormMerchandiseStorage1>("商品库存", answers.To, screen =>
        {
            // The temporary category's node comes from the goods in it, the goods list loaded first.
            DataGridView grid = Show(screen, s.First);
            // Only this fixture's rows are kept, since other runs leave goods in the same
            // category. 7 is 10 borrowed minus 3 lent.
            Assert.Equal(new[] { Shown(s.Rice) + " 个 7" }, Lines(grid, "商品名称", "计量单位", "数量余额").Where(l => l.Contains(s.Tag)));
            Assert.Equal("库存数量合计：7", StandIn.Field<Label>(screen, "labelTotalAmount").Text);
            // With quantities only, the money total stays blank.
            Assert.Equal("", StandIn.Field<Label>(screen, "labelTotalMoney").Text);
            Assert.Equal("汇总范围：" + s.First + " 的 临时新增商品", StandIn.Field<Label>(screen, "labelWhereTip").Text);
        });
        // A box raised anywhere inside the screen would have been recorded and would fail this.
        Assert.Empty(answers.Boxes);
    }

    [Fact]
    public void AKeywordFindsGoodsOverAllWarehousesAndIsKeptInTheHistory()
    {
        Stock s = new Stock();
        StandIn.Answers<Form> answers = Boxes<Form>();
        StandIn.WithScreen<FormMerchandiseStorage1>("商品库存", answers.To, screen =>
        {
            // Oil is only in the second warehouse, so it is found only when every warehouse is
            // covered.
            DataGridView grid = Show(screen, "- 所有店铺或仓库 -");
            StandIn.Field<Button>(screen, "buttonOpenFinder").PerformClick();
            StandIn.Field<ComboBox>(screen, "comboBoxKeyWord").Text = "花生油" + s.Tag;
            StandIn.Field<Button>(screen, "buttonFind").PerformClick();
            // The keyword alone narrows the grid, so no Tag filter is needed. 4 is the oil
            // borrowed into the second warehouse.
            Assert.Equal(new[] { Shown(s.Oil) + " 4" }, Lines(grid, "商品名称", "数量余额"));
            Assert.Equal("汇总范围：所有店铺或仓库 的 含有关键字“花生油" + s.Tag + "”的商品", StandIn.Field<Label>(screen, "labelWhereTip").Text);
            screen.Close();
        });
        string kept = "", err = "";
        // The last keyword is saved under StorageKeyWord0 in the app config when the screen
        // closes, and the next screen lists it first.
        ClassXML.Read(ClassStaticData.AppConfigFileName, "StorageKeyWord0", ref kept, ref err);
        Assert.Equal("花生油" + s.Tag, kept);
        StandIn.WithScreen<FormMerchandiseStorage1>("商品库存", answers.To, screen =>
            Assert.Equal("花生油" + s.Tag, StandIn.Field<ComboBox>(screen, "comboBoxKeyWord").Items[0]));
        Assert.Empty(answers.Boxes);
    }

    [Fact]
    public void AnItemsDistributionShowsItsStockInEachWarehouse()
    {
        Stock s = new Stock();
        StandIn.Answers<FormMerchandiseStorageDistributing> answers = Boxes<FormMerchandiseStorageDistributing>();
        string[] shown = null;
        answers.Fill = form =>
        {
            shown = Lines(StandIn.Field<DataGridView>(form, "dataGridViewAmountOnly"), "仓库", "数量余额");
            form.Close();
        };
        StandIn.WithScreen<FormMerchandiseStorage1>("商品库存", answers.To, screen =>
        {
            Pick(Show(screen, s.First), s.Rice);
            StandIn.Field<Button>(screen, "buttonStorageDistributing").PerformClick();
        });
        // Warehouse order in the grid is not fixed, so both sides are sorted before comparing: 10
        // − 3 = 7 in the first, 2 in the second.
        Assert.Equal(new[] { s.First + " 7", s.Second + " 2" }.OrderBy(l => l), shown.OrderBy(l => l));
        Assert.Empty(answers.Boxes);
    }

    [Fact]
    public void AnItemsLedgerInAWarehouseShowsItsBillsAndTheBalanceAfterEach()
    {
        Stock s = new Stock();
        StandIn.Answers<FormMerchandiseStorage> answers = Boxes<FormMerchandiseStorage>();
        string[] shown = null;
        answers.Fill = form =>
        {
            // The range runs from Day to Day + 2 so it takes in both the borrow and the lend two
            // days later.
            StandIn.Field<DateTimePicker>(form, "dateTimePickerFrom").Value = s.Day;
            StandIn.Field<DateTimePicker>(form, "dateTimePickerTo").Value = s.Day.AddDays(2);
            StandIn.Field<Button>(form, "buttonQuery").PerformClick();
            shown = Lines(StandIn.Field<DataGridView>(form, "dataGridViewList"), "票据编号", "入库数量", "出库数量", "数量余额", "金额余额");
            Assert.Contains(s.First, form.Text);
            form.Close();
        };
        StandIn.WithScreen<FormMerchandiseStorage1>("商品库存", answers.To, screen =>
        {
            Pick(Show(screen, s.First), s.Rice);
            StandIn.Field<Button>(screen, "buttonDetailBook").PerformClick();
        });
        // After the borrow, 10 at 5 = 50. After 3 go out the balance is 7, and the money is 7 × 5
        // = 35 at cost, not at the lending price of 8.
        Assert.Equal(new[] { s.Borrowed + " 10 0 10 50", s.Lent + " 0 3 7 35" }, shown);
        Assert.Empty(answers.Boxes);
    }
}
