using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryPOS.POS;
using Xunit;

/// <summary>
/// The till's customers and members, its bills (held, listed, paged, reprinted), its summary and
/// its look-ups (points, price history, stock), each through its key.
/// </summary>
public class TillLookupTests
{
    const string Member = "88880001", NewMember = "88880002";
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own tag and its own set of
    /// goods and names.
    /// </summary>
    readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6), cup;
    readonly Till.Answers answers = new Till.Answers();

    /// <summary>
    /// A fresh user whose till sells online and shows the summary; its customer 老客户 (助记码 LKH), its member 王五 (金卡,
    /// 100 points of which 80 usable), its goods 茶杯 (12, 金卡 9) and 钢笔 (8).
    /// </summary>
    public TillLookupTests()
    {
        string err = "";
        Till.NewUser(new[] { "MemberFunctionState", "开启" });
        Assert.True(ClassStaticData.POS.Update(Till.POSID, "总店", "否", "是", "否", "是", "是", "现金", "否", "否", "张三", "", "LPT1", "COM1", "",
            "", "", "", "", "", "", Till.LowPricePassword, "POS", "否", "", "是", Till.PracticePassword, "2", "否", "否", "0", ref err), err);
        cup = Till.Goods("茶杯" + tag, 12m, 6m);
        Till.Goods("钢笔" + tag, 8m, 4m);
        Assert.True(ClassStaticData.Bargainer.Load("%", "%", "%", "%", ref err), err);
        Assert.True(ClassStaticData.Bargainer.Add("老客户" + tag, "否", "是", "否", "否", "", "", DateTime.Today, DateTime.Today, "", "", "", "",
            "LKH", "", "", "", "", "", "", "", "", "", "", ref err), err);
        Assert.True(ClassStaticData.MemberLevel.Load(ref err), err);
        Assert.True(ClassStaticData.MemberLevel.Add(1, "金卡", 0m, 1m, "", ref err), err);
        Assert.True(ClassStaticData.MemberPrice.Add(cup, "茶杯" + tag, "金卡", 9m, ref err), err);
        // 100 points in total, 80 of them usable, with an expiry far ahead.
        Assert.True(ClassStaticData.MemberBaseInfo.Add(Member, "王五", "", "", "男", "", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "",
            100, 80, "金卡", "", "", new DateTime(2999, 12, 31), ref err), err);
    }

    static string[] Column(DataGridView grid, string column)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
    }

    /// <summary>The item's name as the till shows it (name mode: its name and its code, here the name again).</summary>
    string Shown(string item)
    {
        return item + tag + " - " + item + tag;
    }

    /// <summary>Sells the item on a new bill (F1 first leaves the bill before it held); the new bill's ID.</summary>
    string Sell(FormPOSMain till, string item)
    {
        Till.Key(till, Keys.F1);
        Till.Enter(till, "textBoxMerchandiseCode", item);
        // Read after the item is entered, so this is the new bill's ID.
        return till.textBoxSellID.Text;
    }

    /// <summary>Marks the bill settled (已结账, its takings its total) in the till's local database, as checking out does.</summary>
    static void Settle(FormPOSMain till, string sellID)
    {
        // Setting the takings to the total makes the bill count as paid, e.g. 12 for one cup.
        Till.Local(till, "UPDATE POS销售单基本信息 SET 结账状态='已结账', 销售收入=总金额 WHERE 销售单编号='" + sellID + "'");
    }

    [Fact]
    public void CustomersAndMembersGoOnTheBillAndMembersBuyAtTheirPrice()
    {
        // Answers and form fillers are used in the order the dialogs appear.
        answers.Answer("是否需要新增客户信息", DialogResult.Yes).Fill<FormPOSAddBuyer>(form =>
        {
            StandIn.Field<TextBox>(form, "textBoxPhone").Text = "13900000000";
            ((Button)form.AcceptButton).PerformClick();
        }).Fill<FormPOSAddMember>(form =>
        {
            StandIn.Field<TextBox>(form, "textBoxName").Text = "赵六";
            StandIn.Field<ComboBox>(form, "comboBoxLevel").SelectedItem = "金卡";
            ((Button)form.AcceptButton).PerformClick();
        }).Fill<FormFindMember2>(form =>
        {
            StandIn.Field<TextBox>(form, "textBoxKeyword").Text = "王五";
            ((Button)form.AcceptButton).PerformClick();
            StandIn.AllControls(form).OfType<Button>().Single(b => b.Text == "选择").PerformClick();
        });
        Till.Open(answers.To, till =>
        {
            // A customer by his mnemonic code; an unknown one added.
            Till.Enter(till, "textBoxCustom", "LKH");
            Assert.Equal("老客户" + tag, till.textBoxCustom.Text);
            Till.Enter(till, "textBoxCustom", "新客户" + tag);
            Assert.Equal("新客户" + tag, till.textBoxCustom.Text);
            Assert.False(till.labelMemberInfo.Visible);

            // An unknown member card not added leaves no member on the bill; one added does.
            answers.Answer("是否需要新增会员信息", DialogResult.No);
            Till.Enter(till, "textBoxCustom", NewMember);
            // Declining to add the unknown card clears the field and puts no member on the bill.
            Assert.Equal("", till.textBoxCustom.Text);
            Assert.False(till.labelMemberInfo.Visible);
            Assert.False(till.IsMemberBuying);
            answers.Answer("是否需要新增会员信息", DialogResult.Yes);
            Till.Enter(till, "textBoxCustom", NewMember);
            Assert.Equal("赵六[金卡]", till.labelMemberInfo.Text);

            // A member found (Ctrl+F8) buys at his level's price.
            Till.Key(till, Keys.Control | Keys.F8);
            Assert.Equal(Member, till.textBoxCustom.Text);
            Assert.Equal("王五[金卡]", till.labelMemberInfo.Text);
            Till.Enter(till, "textBoxMerchandiseCode", "茶杯" + tag);
            Till.Enter(till, "textBoxMerchandiseCode", "钢笔" + tag);
            // The cup sells at the 金卡 price 9 instead of 12. The pen has no member price and stays
            // at 8.
            Assert.Equal(new[] { Shown("茶杯") + " 9 1 9", Shown("钢笔") + " 8 1 8" }, Till.Grid(till));
            Assert.Equal(Member, Till.Local(till, "SELECT 顾客 FROM POS销售单基本信息 WHERE 销售单编号='" + till.textBoxSellID.Text + "'").Rows[0][0]);
        });
        // The till's first box reports the failed customer-display connection. The last box comes
        // from quitting with a held bill.
        Assert.Equal(new[] { "连接顾显失败", "是否需要新增客户信息", "是否需要新增会员信息", "是否需要新增会员信息", "是否处理挂单的销售单" }, answers.Boxes);

        string err = "";
        ClassLibraryOperation.BargainerInfo.ClassBargainer bargainers = new ClassLibraryOperation.BargainerInfo.ClassBargainer(ClassStaticData.SystemParameter);
        Assert.True(bargainers.Load("%", "是", "%", "%", ref err), err);
        Assert.Equal("13900000000", bargainers.Decode("新客户" + tag)["联系电话"]);
        string name = "", level = "";
        decimal total = 0, usable = 0;
        Assert.True(ClassStaticData.MemberBaseInfo.GetMemberIntegralInfo(NewMember, ref name, ref level, ref total, ref usable, ref err), err);
        Assert.Equal("赵六 金卡", name + " " + level);
    }

    [Fact]
    public void HeldBillsAreResumedWithF9AndOfferedWhenTheTillQuits()
    {
        string first = "", second = "";
        List<string[]> listed = new List<string[]>();
        Action<FormChooseHungUpSellID> choose = form =>
        {
            DataGridView list = StandIn.Field<DataGridView>(form, "dataGridViewList");
            listed.Add(Column(list, "销售单编号"));
            // The first pick takes row 0 (first) and the second takes row 1 (second). Both times
            // the list holds the two held bills in the same order.
            list.CurrentCell = list[0, listed.Count - 1];
            ((Button)form.AcceptButton).PerformClick();
        };
        answers.Fill(choose).Fill(choose);
        Till.Open(answers.To, till =>
        {
            first = till.textBoxSellID.Text;
            Till.Enter(till, "textBoxMerchandiseCode", "茶杯" + tag);
            second = Sell(till, "钢笔" + tag);
            Till.Key(till, Keys.F9);
            Assert.Equal(first, till.textBoxSellID.Text);
            Assert.Equal(new[] { Shown("茶杯") + " 12 1 12" }, Till.Grid(till));

            // Quitting offers the held bills; taking the offer keeps the till open on the one chosen.
            answers.Answer("是否处理挂单的销售单", DialogResult.Yes);
            till.Close();
            // Answering Yes cancels the close and opens the chosen bill.
            Assert.False(till.IsDisposed);
            Assert.Equal(second, till.textBoxSellID.Text);
            Assert.Equal(new[] { Shown("钢笔") + " 8 1 8" }, Till.Grid(till));
            // No lets the final close in Open go through.
            answers.Answer("是否处理挂单的销售单", DialogResult.No);
        });
        Assert.Equal(new[] { new[] { first, second }, new[] { first, second } }, listed);
    }

    [Fact]
    public void BillListAndPageKeysOpenTheTillsBills()
    {
        string[] listed = null;
        answers.Fill<FormChooseSellID>(form =>
        {
            DataGridView list = StandIn.Field<DataGridView>(form, "dataGridViewList");
            listed = Column(list, "销售单编号");
            // The list runs newest first, so row 1 is the first bill.
            list.CurrentCell = list[0, 1];
            ((Button)form.AcceptButton).PerformClick();
        });
        Till.Open(answers.To, till =>
        {
            string first = till.textBoxSellID.Text;
            Till.Enter(till, "textBoxMerchandiseCode", "茶杯" + tag);
            string second = Sell(till, "钢笔" + tag);
            // F1 leaves an empty third bill open before the list is shown.
            Till.Key(till, Keys.F1);
            Till.Key(till, Keys.Control | Keys.F12);
            Assert.Equal(new[] { second, first }, listed);
            Assert.Equal(first, till.textBoxSellID.Text);
            Assert.Equal(new[] { Shown("茶杯") + " 12 1 12" }, Till.Grid(till));
            Till.Key(till, Keys.PageDown);
            Assert.Equal(second, till.textBoxSellID.Text);
            Assert.Equal(new[] { Shown("钢笔") + " 8 1 8" }, Till.Grid(till));
            Till.Key(till, Keys.PageUp);
            Assert.Equal(first, till.textBoxSellID.Text);
            Till.Key(till, Keys.PageUp);
            // PageUp on the first bill stays there, and a note box is shown (checked below).
            Assert.Equal(first, till.textBoxSellID.Text);
        });
        Assert.Contains("提示信息", answers.Boxes);
    }

    [Fact]
    public void SettledBillIsReprintedWithF12()
    {
        string folder = Path.Combine(Path.GetTempPath(), "devices-" + tag);
        Directory.CreateDirectory(folder);
        // Printer output goes to a file named after the port. LPT1 is the port set in the
        // constructor. The variable is cleared in finally so other tests print as before.
        Environment.SetEnvironmentVariable("DEVICE_FOLDER", folder);
        try
        {
            string first = "";
            Till.Open(answers.To, till =>
            {
                first = till.textBoxSellID.Text;
                Till.Enter(till, "textBoxMerchandiseCode", "茶杯" + tag);
                Settle(till, first);
                Till.Key(till, Keys.F1);
                Till.Key(till, Keys.PageUp);
                Assert.Equal(first, till.textBoxSellID.Text);
                Till.Key(till, Keys.F12);
                // Reprinting leaves the settled bill and moves to a new one.
                Assert.NotEqual(first, till.textBoxSellID.Text);
            });
            string receipt = Encoding.GetEncoding(936).GetString(File.ReadAllBytes(Path.Combine(folder, "LPT1")));
            Assert.Contains("单号:" + first, receipt);
            Assert.Contains("茶杯" + tag, receipt);
        }
        finally
        {
            Environment.SetEnvironmentVariable("DEVICE_FOLDER", null);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void SummaryShowsTheCashiersTakingsOfToday()
    {
        string[] sums = null;
        answers.Fill<FormPOSShowSummary>(form =>
        {
            sums = Enumerable.Range(0, 9).Select(i => form.Controls["labelSum" + i].Text).ToArray();
            StandIn.Click(form, DialogResult.Cancel);
        });
        Till.Open(answers.To, till =>
        {
            string first = till.textBoxSellID.Text;
            Till.Enter(till, "textBoxMerchandiseCode", "茶杯" + tag);
            Settle(till, first);
            Sell(till, "钢笔" + tag);
            Till.Key(till, Keys.Alt | Keys.F4);
        });
        // Only the settled cup (12) counts. The pen's unsettled bill adds nothing.
        Assert.Equal(new[] { "12.00元", "0.00元", "12.00元", "0.00元", "12.00元", "0.00元", "0.00元", "12.00元", "0.00元" }, sums);
    }

    [Fact]
    public void PointsPriceHistoryAndStockAreLookedUp()
    {
        string err = "";
        Assert.True(ClassStaticData.Warehouse.Load("是", ref err), err);
        Assert.True(ClassStaticData.Warehouse.Add("总店", "店铺", "", "", "", "", "", ref err), err);
        // 10 cups come into the till's shop 总店. After one settled sale the stock reads 9.
        TransformAndLoanTests.BorrowIn(DateTime.Today, "总店", cup, 10m, 5m);
        string[] points = null, history = null;
        string stock = "";
        answers.Fill<FormIntegral>(form =>
        {
            points = new[] { "labelName", "labelLevel", "labelTotalIntegral", "labelUsageIntegral" }.Select(l => StandIn.Field<Label>(form, l).Text).ToArray();
            StandIn.Click(form, DialogResult.Cancel);
        }).Fill<FormCustomPriceHistory>(form =>
        {
            DataGridView list = StandIn.Field<DataGridView>(form, "dataGridViewList");
            history = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["销售单编号"].Value + " " + Till.N(r.Cells["销售单价"].Value)).ToArray();
            StandIn.Click(form, DialogResult.Cancel);
        }).Fill<FormCheckMerchandiseStorage>(form =>
        {
            stock = StandIn.Field<TextBox>(form, "textBoxStorageBalance").Text;
            StandIn.Click(form, DialogResult.Cancel);
        });
        string first = "";
        Till.Open(answers.To, till =>
        {
            first = till.textBoxSellID.Text;
            Till.Enter(till, "textBoxCustom", Member);
            Till.Enter(till, "textBoxMerchandiseCode", "茶杯" + tag);
            Settle(till, first);
            Till.Key(till, Keys.F1);
            Till.Enter(till, "textBoxCustom", Member);
            Till.Enter(till, "textBoxMerchandiseCode", "茶杯" + tag);
            // buttonIntegral (A-F1查积分) is left disabled and hidden by the designer, so Alt+F1 never
            // reaches its handler: run the handler as the key would.
            Till.Key(till, Keys.Alt | Keys.F1);
            Assert.Null(points);
            typeof(FormPOSMain).GetMethod("buttonIntegral_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(till, new object[] { null, EventArgs.Empty });
            Till.Key(till, Keys.Alt | Keys.F2);
            Till.Key(till, Keys.Alt | Keys.F6);
        });
        Assert.Equal(new[] { "王五", "金卡", "100", "80" }, points);
        // Only the settled bill is listed, at the member price 9.
        Assert.Equal(new[] { first + " 9" }, history);
        Assert.Equal("9", stock);
    }
}
