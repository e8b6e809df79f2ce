/*
 * These tests drive the goods list window and the goods dialog it opens, reaching their private
 * controls by field name and clicking buttons as a user would. StandIn.Answers does two jobs: it
 * answers each message box by its caption, and it runs the current Fill callback on every
 * FormInputMerchandiseInfo2 that opens. A test first gives a new user one category and opens the
 * list on that category. Then, for each step, it sets answer.Fill before pressing the list button
 * that opens the dialog. At the end it checks a fresh load from the store, not the grid, to prove
 * that rows were saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMerchandiseInfo;
using ClassLibraryOperation;
using Xunit;

/// <summary>The goods list (007 FormMerchandiseInfo) from the main window's 商品信息, and the goods dialog it opens, driven as a user would.</summary>
public class MerchandiseDialogTests
{
    /// <summary>Answers yes to 提示 boxes and no to saving on close (确认).</summary>
    static StandIn.Answers<FormInputMerchandiseInfo2> NewAnswer()
    {
        // The "确认" box (save on close?) gets No, so a dialog that is cancelled keeps nothing. A
        // "提示" box gets Yes, which confirms deletions. Any other caption gets OK.
        return new StandIn.Answers<FormInputMerchandiseInfo2>(caption =>
            caption == "确认" ? DialogResult.No : caption == "提示" ? DialogResult.Yes : DialogResult.OK);
    }

    static void Invoke(object target, string method, params object[] args)
    {
        // The overload is matched by the runtime types of the arguments, so no argument may be
        // null. For example, EventArgs.Empty finds OnLeave(EventArgs).
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null)
            .Invoke(target, args);
    }

    static T F<T>(Form form, string name)
    {
        return StandIn.Field<T>(form, name);
    }

    static void Press(Form form, string button)
    {
        F<Button>(form, button).PerformClick();
    }

    /// <summary>A fresh user with one category (returned) holding the given goods (name, code, retail price).</summary>
    static string NewUserWithGoods(params object[] goods)
    {
        ClassMerchandiseInfo info = MerchandiseInfoTests.Loaded(true);
        string category = MerchandiseInfoTests.AddCategory(info, info.merchandiseTreeRootNodeName, "服装");
        // The goods come as flat (name, code, price) triples, so the count must be a multiple of
        // three and each price must be a decimal. An int 8 would fail the cast; 8m works.
        for (int i = 0; i < goods.Length; i += 3)
            MerchandiseInfoTests.Add(info, (string)goods[i], (string)goods[i + 1], category, (decimal)goods[i + 2]);
        return category;
    }

    static void WithList(StandIn.Answers<FormInputMerchandiseInfo2> answer, string category, Action<FormMerchandiseInfo> action)
    {
        // Find searches the whole tree, and Single requires exactly one node to match the
        // category. Selecting that node fills the grid with the category's goods, and the tests
        // expect new goods to be stored under it.
        StandIn.WithScreen<FormMerchandiseInfo>("商品信息", answer.To, list =>
        {
            TreeView tree = F<TreeView>(list, "treeViewCategory");
            tree.SelectedNode = tree.Nodes.Find(category, true).Single();
            action(list);
        });
    }

    /// <summary>Makes the named goods of the list its selection, the first the current row.</summary>
    static void Select(Form list, params string[] names)
    {
        DataGridView grid = F<DataGridView>(list, "dataGridViewMerchandise");
        // Each name must match exactly one grid row by 商品名称. The current cell is set first and the
        // rows are marked afterwards, so the first name is the current row and every named row
        // stays selected.
        List<DataGridViewRow> rows = names.Select(n => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["商品名称"].Value.ToString() == n)).ToList();
        grid.CurrentCell = rows[0].Cells["商品名称"];
        foreach (DataGridViewRow row in rows)
            row.Selected = true;
    }

    static string[] Listed(Form list)
    {
        // Each row becomes "name/spec", where spec joins size and colour, as in "衬衫/M / 白". The
        // list is sorted ordinally so the comparisons do not depend on grid order.
        return F<DataGridView>(list, "dataGridViewMerchandise").Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells["商品名称"].Value + "/" + r.Cells["规格"].Value).OrderBy(s => s, StringComparer.Ordinal).ToArray();
    }

    /// <summary>The goods the stand-in holds (a fresh load), by name and code.</summary>
    static DataRow[] Stored()
    {
        // A new ClassMerchandiseInfo reads the stored goods again and ignores the open window.
        // Sorting by name and then code makes Stored()[0] the same on every run.
        ClassMerchandiseInfo fresh = new ClassMerchandiseInfo(ClassStaticData.SystemParameter);
        string err = "";
        Assert.True(fresh.MerchandiseListLoad("是", ref err), err);
        return fresh.MerchandiseListDS.Tables[0].Rows.Cast<DataRow>().OrderBy(r => r["商品名称"] + "/" + r["商品编号"], StringComparer.Ordinal).ToArray();
    }

    static string[] Values(DataSet list, string column)
    {
        return list.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
    }

    static void AddTo(Form input, string box, string button, params string[] values)
    {
        // Each value is typed into the box and the add button is pressed once for it. With "S" and
        // "M", the button is pressed twice.
        foreach (string value in values)
        {
            F<TextBox>(input, box).Text = value;
            Press(input, button);
        }
    }

    [Fact]
    public void AddsOneGoodsRowPerCheckedSizeAndColourAndRefusesANameAndCodeInUse()
    {
        string category = NewUserWithGoods();
        StandIn.Answers<FormInputMerchandiseInfo2> answer = NewAnswer();
        WithList(answer, category, list =>
        {
            // Fill must be in place before buttonNew is pressed, because the dialog runs it when
            // it opens.
            answer.Fill = input =>
            {
                F<TextBox>(input, "textBoxMerchandiseName").Text = "衬衫";
                F<ComboBox>(input, "comboBoxUnit").Text = "件";
                F<TextBox>(input, "textBoxRetailPrice").Text = "50";
                AddTo(input, "textBoxNewSize", "buttonAddSize", "S", "M");
                AddTo(input, "textBoxNewColor", "buttonAddColor", "白", "蓝");
                Press(input, "buttonSaveQuit");
            };
            Press(list, "buttonNew");
            // Two checked sizes times two checked colours give four goods rows from one save.
            Assert.Equal(new[] { "衬衫/M / 白", "衬衫/M / 蓝", "衬衫/S / 白", "衬衫/S / 蓝" }, Listed(list));

            // This reuses both the name and the code of a stored row. The save is refused, and the
            // dialog is then closed with Cancel, answering No to saving.
            string takenCode = Stored()[0]["商品编号"].ToString();
            answer.Fill = input =>
            {
                F<TextBox>(input, "textBoxMerchandiseName").Text = "衬衫";
                F<TextBox>(input, "textBoxMerchandiseCode").Text = takenCode;
                Press(input, "buttonSaveQuit");
                Press(input, "buttonCancelQuit");
            };
            Press(list, "buttonNew");
        });
        // Exactly one prompt lists problems, and it names the clash on both fields.
        Assert.Contains("两项同时与已有商品信息重复", Assert.Single(answer.Texts, t => t.Contains("请检查以下项目")));
        DataRow[] stored = Stored();
        Assert.Equal(4, stored.Length);
        Assert.All(stored, r => Assert.Equal(new object[] { "衬衫", "件", 50m, category }, new[] { r["商品名称"], r["计量单位"], r["零售价"], r["商品类别"] }));
        // Every size-and-colour row got its own code.
        Assert.Equal(4, stored.Select(r => r["商品编号"]).Distinct().Count());

        string err = "";
        ClassMerchandiseSize sizes = new ClassMerchandiseSize(ClassStaticData.SystemParameter);
        ClassMerchandiseColor colours = new ClassMerchandiseColor(ClassStaticData.SystemParameter);
        ClassMerchandiseUnit units = new ClassMerchandiseUnit(ClassStaticData.SystemParameter);
        // The && stops at the first failed load, so err holds that load's message.
        Assert.True(sizes.Load(ref err) && colours.Load(ref err) && units.Load(ref err), err);
        // Subset takes the superset first: S and M must be among the stored sizes. The same holds
        // for the colours below.
        Assert.Subset(new HashSet<string>(Values(sizes.MerchandiseSizeListDS, "商品尺码")), new HashSet<string> { "S", "M" });
        Assert.Subset(new HashSet<string>(Values(colours.MerchandiseColorListDS, "商品颜色")), new HashSet<string> { "白", "蓝" });
        Assert.Contains("件", Values(units.MerchandiseUnitListDS, "商品计量单位"));
    }

    [Fact]
    public void SaveAndNewLeavesAnEmptyFormWithNothingToSave()
    {
        string category = NewUserWithGoods();
        StandIn.Answers<FormInputMerchandiseInfo2> answer = NewAnswer();
        WithList(answer, category, list =>
        {
            answer.Fill = input =>
            {
                // Keep-info is off, so save-and-new clears the form. Cancel then closes it without
                // raising any box, which is what Boxes being empty checks.
                F<CheckBox>(input, "checkBoxKeepInfo").Checked = false;
                F<TextBox>(input, "textBoxMerchandiseName").Text = "短裤";
                F<ComboBox>(input, "comboBoxUnit").Text = "条";
                F<TextBox>(input, "textBoxRetailPrice").Text = "30";
                Press(input, "buttonSaveNew");
                Press(input, "buttonCancelQuit");
            };
            Press(list, "buttonNew");
        });
        Assert.Empty(answer.Boxes);
        Assert.Equal("短裤", Assert.Single(Stored())["商品名称"]);
    }

    [Fact]
    public void CopiesGoodsAndFillsTheMnemonicCodeFromTheName()
    {
        string category = NewUserWithGoods("苹果", "P1", 8m);
        StandIn.Answers<FormInputMerchandiseInfo2> answer = NewAnswer();
        string copied = "", aidCode = "";
        WithList(answer, category, list =>
        {
            // buttonNewSame opens the dialog filled from the current row, so 苹果 must be current.
            Select(list, "苹果");
            answer.Fill = input =>
            {
                TextBox name = F<TextBox>(input, "textBoxMerchandiseName");
                copied = name.Text;
                name.Text = "香蕉";
                // The Leave handler is raised by reflection, as leaving the name box would. It
                // rebuilds the aid code from the new name.
                Invoke(name, "OnLeave", EventArgs.Empty);
                aidCode = F<TextBox>(input, "textBoxAidCode").Text;
                Press(input, "buttonSaveQuit");
            };
            Press(list, "buttonNewSame");
        });
        Assert.Equal("苹果", copied);
        Assert.Equal("P1 XJ A4", aidCode);
        DataRow banana = Stored().Single(r => r["商品名称"].ToString() == "香蕉");
        // Apart from the name and aid code, the copy keeps the source goods' prices, unit, spec
        // and category.
        Assert.Equal(new object[] { 8m, 4m, "个", "A4", category, "P1 XJ A4" },
            new[] { banana["零售价"], banana["最低售价"], banana["计量单位"], banana["规格"], banana["商品类别"], banana["助记码"] });
    }

    [Fact]
    public void EditsOneGoodsAndSeveralAtOnce()
    {
        string category = NewUserWithGoods("苹果", "P1", 8m, "梨", "P2", 6m, "桃", "P3", 7m);
        StandIn.Answers<FormInputMerchandiseInfo2> answer = NewAnswer();
        string title = "";
        WithList(answer, category, list =>
        {
            Select(list, "苹果");
            answer.Fill = input =>
            {
                F<TextBox>(input, "textBoxMerchandiseName").Text = "红苹果";
                F<TextBox>(input, "textBoxRetailPrice").Text = "9";
                Press(input, "buttonSaveQuit");
            };
            // Editing one goods keeps its spec of "A4 / 红". The other two rows stay as they were.
            Press(list, "buttonModify");
            Assert.Equal(new[] { "桃/A4 / 红", "梨/A4 / 红", "红苹果/A4 / 红" }.OrderBy(s => s, StringComparer.Ordinal), Listed(list));

            Select(list, "梨", "桃");
            answer.Fill = input =>
            {
                // The caption is read inside Fill, when the dialog opens for two selected rows.
                title = input.Text;
                F<TextBox>(input, "textBoxMinPrice").Text = "1.5";
                Press(input, "buttonSaveQuit");
            };
            Press(list, "buttonModify");
            Assert.Equal(3, Listed(list).Length);
        });
        Assert.Equal("修改商品基本信息 - 2种商品", title);
        // Texts empty means the multi-edit save raised no prompt at all.
        Assert.Empty(answer.Texts);
        Dictionary<string, DataRow> stored = Stored().ToDictionary(r => r["商品名称"].ToString());
        Assert.Equal(new[] { "桃", "梨", "红苹果" }.OrderBy(s => s, StringComparer.Ordinal), stored.Keys);
        // The single edit kept the code P1 and the minimum price of 4 and changed only the name
        // and retail price.
        Assert.Equal(new object[] { "P1", 9m, 4m, "红", 0m }, new[] { stored["红苹果"]["商品编号"], stored["红苹果"]["零售价"], stored["红苹果"]["最低售价"], stored["红苹果"]["颜色"], stored["红苹果"]["积分比率"] });
        // The multi-edit set the minimum price to 1.5 on both goods and left each one's own retail
        // price of 6 or 7 untouched.
        Assert.Equal(new object[] { 1.5m, 6m, 1.5m, 7m, "正在销售" }, new[] { stored["梨"]["最低售价"], stored["梨"]["零售价"], stored["桃"]["最低售价"], stored["桃"]["零售价"], stored["桃"]["销售状态"] });
    }

    [Fact]
    public void MakesAWeighedItemsPLUAndRefusesATakenOne()
    {
        string category = NewUserWithGoods();
        // WeightSell is shared static state, so it is saved here and restored in finally for the
        // tests that follow.
        string weightSell = ClassStaticData.SystemParameter.WeightSell;
        ClassStaticData.SystemParameter.WeightSell = "开启,自动,0,3,8";
        string madePLU = "";
        try
        {
            StandIn.Answers<FormInputMerchandiseInfo2> answer = NewAnswer();
            WithList(answer, category, list =>
            {
                // Two weighed goods are saved in turn and take PLUs 000001 and 000002.
                foreach (string name in new[] { "猪肉", "牛肉" })
                {
                    answer.Fill = input =>
                    {
                        F<TextBox>(input, "textBoxMerchandiseName").Text = name;
                        F<CheckBox>(input, "checkBoxWeight").Checked = true;
                        Press(input, "buttonSaveQuit");
                    };
                    Press(list, "buttonNew");
                }
                answer.Fill = input =>
                {
                    F<TextBox>(input, "textBoxMerchandiseName").Text = "羊肉";
                    F<CheckBox>(input, "checkBoxWeight").Checked = true;
                    madePLU = F<TextBox>(input, "textBoxPLU").Text;
                    // The dialog proposed 000003, the next free one. Typing 000002, which 牛肉
                    // holds, makes the save refuse, and Cancel then discards the goods.
                    F<TextBox>(input, "textBoxPLU").Text = "000002";
                    Press(input, "buttonSaveQuit");
                    Press(input, "buttonCancelQuit");
                };
                Press(list, "buttonNew");
            });
            Assert.Equal("000003", madePLU);
            Assert.Contains("该称重商品编号已经被其他商品使用", Assert.Single(answer.Texts, t => t.Contains("请检查以下项目")));
        }
        finally
        {
            ClassStaticData.SystemParameter.WeightSell = weightSell;
        }
        // Only the first two weighed goods were stored; the ordinal sort puts 牛肉 before 猪肉.
        Assert.Equal(new[] { "牛肉/是/000002", "猪肉/是/000001" }, Stored().Select(r => r["商品名称"] + "/" + r["是否称重"] + "/" + r["PLU"]));
    }

    [Fact]
    public void DeletesASizeAndAColourFromTheirLists()
    {
        string category = NewUserWithGoods();
        string err = "";
        // UpdateList stores the checked entries of a CheckedListBox, so XL is added as a checked
        // item. 黑 is added directly as a colour.
        CheckedListBox xl = new CheckedListBox();
        xl.Items.Add("XL", true);
        Assert.True(ClassStaticData.MerchandiseSize.Load(ref err) && ClassStaticData.MerchandiseSize.UpdateList(xl, ref err)
            && ClassStaticData.MerchandiseColor.Load(ref err) && ClassStaticData.MerchandiseColor.Add("黑", "", ref err), err);
        StandIn.Answers<FormInputMerchandiseInfo2> answer = NewAnswer();
        List<int> left = new List<int>();
        WithList(answer, category, list =>
        {
            answer.Fill = input =>
            {
                foreach (string suffix in new[] { "Size", "Color" })
                {
                    CheckedListBox values = F<CheckedListBox>(input, "checkedListBox" + suffix);
                    // The item to delete must be the selected one when the context menu's delete
                    // is clicked. The "提示" confirmation is answered Yes.
                    values.SelectedIndex = values.Items.IndexOf(suffix == "Size" ? "XL" : "黑");
                    F<ToolStripMenuItem>(input, suffix == "Size" ? "删除ToolStripMenuItem" : "删除ToolStripMenuItem1").PerformClick();
                    left.Add(values.Items.Count);
                }
                Press(input, "buttonCancelQuit");
            };
            Press(list, "buttonNew");
        });
        // After each deletion the dialog's list had no items left.
        Assert.Equal(new[] { 0, 0 }, left);
        Assert.Equal(new[] { "您确定要删除尺码“XL”吗？", "您确定要删除颜色“黑”吗？" }, answer.Texts);
        ClassMerchandiseSize sizes = new ClassMerchandiseSize(ClassStaticData.SystemParameter);
        ClassMerchandiseColor colours = new ClassMerchandiseColor(ClassStaticData.SystemParameter);
        Assert.True(sizes.Load(ref err) && colours.Load(ref err), err);
        // The deletions reached the store, not just the dialog's lists.
        Assert.Empty(sizes.MerchandiseSizeListDS.Tables[0].Rows);
        Assert.Empty(colours.MerchandiseColorListDS.Tables[0].Rows);
    }
}
