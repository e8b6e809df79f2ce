using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBaseInfo.Member;
using ClassLibraryData;
using ClassLibraryOperation;
using Xunit;

/// <summary>Gift setup (赠品设置, 003) as the main window opens it, driven as a user would.</summary>
public class GiftSetupTests
{
    /// <summary>
    /// Answers the modal windows in the order of the steps (a window's caption and what to do with
    /// it), each step once; a window that is not the next step's is left alone. seen gets the captions.
    /// </summary>
    static Action<Form> InTurn(List<string> seen, params Tuple<string, Action<Form>>[] steps)
    {
        Queue<Tuple<string, Action<Form>>> next = new Queue<Tuple<string, Action<Form>>>(steps);
        return form =>
        {
            if (next.Count > 0 && next.Peek().Item1 == form.Text)
            {
                seen.Add(form.Text);
                // Dequeued before the step runs, so a later tick that still finds this window open
                // does not answer it a second time.
                Action<Form> step = next.Dequeue().Item2;
                // Posted, so that it runs after this tick of the answering timer, which then
                // answers a window that the step opens too.
                form.BeginInvoke((MethodInvoker)(() => step(form)));
            }
        };
    }

    /// <summary>Types into the points dialog and presses 确定.</summary>
    static Tuple<string, Action<Form>> Points(string typed)
    {
        return Tuple.Create<string, Action<Form>>("设置抵扣积分", form => Type(form, typed, false));
    }

    /// <summary>Types into the rate dialog, ticks (or not) its overwrite box and presses 确定.</summary>
    static Tuple<string, Action<Form>> Rate(string typed, bool overWrite)
    {
        return Tuple.Create<string, Action<Form>>("设置抵扣积分比率", form => Type(form, typed, overWrite));
    }

    /// <summary>
    /// A step that hands the window with this caption to StandIn.Click with the given result.
    /// </summary>
    static Tuple<string, Action<Form>> Press(string caption, DialogResult result)
    {
        return Tuple.Create<string, Action<Form>>(caption, form => StandIn.Click(form, result));
    }

    /// <summary>
    /// Single throws unless the dialog has exactly one text box. Every check box gets tick, so the
    /// points dialog leaves any box unticked.
    /// </summary>
    static void Type(Form dialog, string typed, bool tick)
    {
        StandIn.AllControls(dialog).OfType<TextBox>().Single().Text = typed;
        foreach (CheckBox box in StandIn.AllControls(dialog).OfType<CheckBox>())
            box.Checked = tick;
        StandIn.AllControls(dialog).OfType<Button>().Single(b => b.Text.StartsWith("确定")).PerformClick();
    }

    /// <summary>The tree node of a category code, or of "\" and a product's 商品内码.</summary>
    static TreeNode Node(FormSetPresent screen, string name)
    {
        // Find searches every level of the tree. Single fails the test when the name is missing or
        // found twice.
        return StandIn.Field<TreeView>(screen, "treeViewMerchandise").Nodes.Find(name, true).Single();
    }

    /// <summary>Selects the tree node and presses 添加为赠品.</summary>
    static void AddAsGift(FormSetPresent screen, string name)
    {
        StandIn.Field<TreeView>(screen, "treeViewMerchandise").SelectedNode = Node(screen, name);
        StandIn.Field<Button>(screen, "buttonAdd").PerformClick();
    }

    /// <summary>The gift list as 商品内码=抵扣积分.</summary>
    static string[] Listed(FormSetPresent screen)
    {
        // The format drops trailing zeros, so 23.00 is listed as 23. The cell must hold a decimal
        // or the cast throws.
        return StandIn.Field<DataGridView>(screen, "dataGridViewList").Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells["商品内码"].Value + "=" + ((decimal)r.Cells["抵扣积分"].Value).ToString("0.######")).ToArray();
    }

    /// <summary>What the server holds for the goods, as 是否为赠品=抵扣积分 (a fresh load).</summary>
    static string[] Stored(params string[] ids)
    {
        // A new object and a new load, so the screen's own copy cannot answer for the server.
        ClassMerchandiseInfo fresh = new ClassMerchandiseInfo(ClassStaticData.SystemParameter);
        string err = "";
        Assert.True(fresh.MerchandiseListLoad("是", ref err), err);
        return ids.Select(fresh.GetMerchandiseInfo).Select(r => r["是否为赠品"] + "=" + ((decimal)r["抵扣积分"]).ToString("0.######")).ToArray();
    }

    [Fact]
    public void MarksAnItemAndACategorySetsAndRecomputesPointsAndUngifts()
    {
        ClassMerchandiseInfo info = MerchandiseInfoTests.Loaded(newUser: true);
        string tea = MerchandiseInfoTests.AddCategory(info, info.merchandiseTreeRootNodeName, "茶具");
        string cup = MerchandiseInfoTests.Add(info, "茶杯", "C1", tea, 12m);
        string pot = MerchandiseInfoTests.Add(info, "茶壶", "C2", tea, 7.6m);
        List<string> seen = new List<string>();
        // Three dialogs, in order: 30 when the cup is added, 40 from 设置抵扣积分, then rate 3 with
        // overwrite when the category is added.
        StandIn.WithScreen<FormSetPresent>("赠品设置", InTurn(seen, Points("30"), Points("40"), Rate("3", true)), screen =>
        {
            AddAsGift(screen, "\\" + cup);
            Assert.Equal(new[] { cup + "=30" }, Listed(screen));
            StandIn.Field<Button>(screen, "buttonSetIntegral").PerformClick();
            Assert.Equal(new[] { cup + "=40" }, Listed(screen));

            AddAsGift(screen, tea);
            // The ticked box overwrites the cup's 40 with 12 × 3 = 36. The pot gets 7.6 × 3 =
            // 22.8, which is listed as 23.
            Assert.Equal(new[] { cup + "=36", pot + "=23" }, Listed(screen));
            // The category shows blue while it is added, and turns black again once one of its
            // goods is removed.
            Assert.Equal(Color.Blue, Node(screen, tea).ForeColor);

            DataGridView grid = StandIn.Field<DataGridView>(screen, "dataGridViewList");
            // Row 0 is the cup. Both the current cell and the row selection point at it before the
            // remove button is pressed.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            grid.Rows[0].Selected = true;
            StandIn.Field<Button>(screen, "buttonRemove").PerformClick();
            Assert.Equal(new[] { pot + "=23" }, Listed(screen));
            Assert.Equal(Color.Black, Node(screen, tea).ForeColor);
        });
        Assert.Equal(new[] { "设置抵扣积分", "设置抵扣积分", "设置抵扣积分比率" }, seen);
        // Removing ungifts the cup but leaves its 36 points stored.
        Assert.Equal(new[] { "否=36", "是=23" }, Stored(cup, pot));
    }

    [Fact]
    public void ACategorysRateReachesTheMainGoodsOfItsSubcategoriesAndKeepsPointsAlreadySet()
    {
        ClassMerchandiseInfo info = MerchandiseInfoTests.Loaded(newUser: true);
        string tea = MerchandiseInfoTests.AddCategory(info, info.merchandiseTreeRootNodeName, "茶具");
        string clay = MerchandiseInfoTests.AddCategory(info, tea, "紫砂");
        string towels = MerchandiseInfoTests.AddCategory(info, info.merchandiseTreeRootNodeName, "毛巾");
        string cup = MerchandiseInfoTests.Add(info, "茶杯", "C1", tea, 12m);
        string lid = MerchandiseInfoTests.Add(info, "杯盖", "C2", tea, 5m, mainSubType: "子");
        string pot = MerchandiseInfoTests.Add(info, "紫砂壶", "C3", clay, 7.6m);
        string towel = MerchandiseInfoTests.Add(info, "方巾", "T1", towels, 5m);
        string err = "";
        // The cup is already a gift with 40 points before the screen opens, so it is listed on
        // open.
        Assert.True(info.UpdatePresentState(cup, "是", ref err) && info.UpdatePresentRequireIntegral(cup, 40m, ref err), err);
        List<string> seen = new List<string>();
        // A rate of -1 is refused with 输入错误 and the rate dialog comes again. Then 2 is given
        // without overwrite.
        StandIn.WithScreen<FormSetPresent>("赠品设置", InTurn(seen, Rate("-1", false), Press("输入错误", DialogResult.OK), Rate("2", false)), screen =>
        {
            Assert.Equal(new[] { cup + "=40" }, Listed(screen));
            AddAsGift(screen, tea);
            // The cup keeps 40 because overwrite is off. The pot, in a subcategory, gets 7.6 × 2 =
            // 15.2, listed as 15. The lid, a 子 item, is not added.
            Assert.Equal(new[] { cup + "=40", pot + "=15" }, Listed(screen));
        });
        Assert.Equal(new[] { "设置抵扣积分比率", "输入错误", "设置抵扣积分比率" }, seen);
        // The lid, and the towel in the other category, stay ungifted with 0 points.
        Assert.Equal(new[] { "是=40", "否=0", "是=15", "否=0" }, Stored(cup, lid, pot, towel));
    }

    [Fact]
    public void PointsThatAreNoNumberAreRefusedAndCancellingANewGiftsPointsUngiftsIt()
    {
        ClassMerchandiseInfo info = MerchandiseInfoTests.Loaded(newUser: true);
        string towels = MerchandiseInfoTests.AddCategory(info, info.merchandiseTreeRootNodeName, "毛巾");
        string towel = MerchandiseInfoTests.Add(info, "方巾", "T1", towels, 5m);
        List<string> seen = new List<string>();
        StandIn.WithScreen<FormSetPresent>("赠品设置",
            InTurn(seen, Points("十"), Press("输入错误", DialogResult.OK), Press("设置抵扣积分", DialogResult.Cancel)), screen =>
        {
            AddAsGift(screen, "\\" + towel);
            // Cancelling the points of a new gift leaves it off the list and ungifted.
            Assert.Empty(Listed(screen));
            Assert.Equal(Color.Black, Node(screen, "\\" + towel).ForeColor);
        });
        Assert.Equal(new[] { "设置抵扣积分", "输入错误", "设置抵扣积分" }, seen);
        Assert.Equal(new[] { "否=0" }, Stored(towel));
    }
}
