using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMerchandiseInfo;
using ClassLibraryOperation;
using Xunit;

/// <summary>
/// 007's unit list (from the main window and as a picker), the attribute pickers, the goods code
/// list and the picture dialog, driven as a user would.
/// </summary>
public class MerchandiseUnitTests
{
    /// <summary>
    /// A fresh user holding two values (甲…, 乙…) in each of the given attribute lists
    /// (用户编号 first: the stand-in adds rows by column position).
    /// </summary>
    static void NewUserWithLists(params string[] lists)
    {
        // Each list becomes a table named list + "信息". For "商品规格" it holds the rows 甲商品规格 and
        // 乙商品规格, each with an empty 用户编号 and 说明.
        MiscServiceTests.NewUser(MiscServiceTests.Data(lists.Select(list =>
            MiscServiceTests.Table(list + "信息", "用户编号," + list + ",说明", new object[] { "", "甲" + list, "" }, new object[] { "", "乙" + list, "" })).ToArray()));
    }

    static string[] Listed(Form form, string column)
    {
        // ToString on each cell throws if a cell of that column is null.
        return StandIn.AllControls(form).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
    }

    static void Select(Form form, string column, string value)
    {
        DataGridView grid = StandIn.AllControls(form).OfType<DataGridView>().Single();
        // Setting CurrentCell also moves the current row. Single fails unless the value is in
        // exactly one row.
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[column].Value.ToString() == value).Cells[column];
    }

    static void Press(Form form, string button)
    {
        StandIn.Field<Button>(form, button).PerformClick();
    }

    /// <summary>Raises a control's event as its protected On… method does.</summary>
    static void Raise(Control control, string method, EventArgs e)
    {
        // Only non-public instance methods are searched. For an unknown name GetMethod returns
        // null and Invoke then throws.
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    /// <summary>Under Xvfb, with no window manager, a shown window is never activated: this stands in for that.</summary>
    static void Activate(Form form)
    {
        Raise(form, "OnActivated", EventArgs.Empty);
    }

    [Fact]
    public void UnitListAddsRenamesAndDeletesAUnit()
    {
        NewUserWithLists("商品计量单位");
        Action<FormInputMerchandiseUnitInfo> fill = null;
        List<string> boxes = new List<string>();
        // Every form shown while the screen is up comes here: the input dialog or a message box.
        StandIn.WithScreen<FormMerchandiseUnitInfo>("计量单位", form =>
        {
            // Filled after the timer's tick (its timer does not tick again meanwhile), so that a
            // message box the dialog's OK opens is answered too.
            if (form is FormInputMerchandiseUnitInfo)
            {
                // The action is taken and cleared first, so each prepared fill serves one input
                // dialog only. A dialog opened while fill is null is left alone.
                Action<FormInputMerchandiseUnitInfo> now = fill;
                fill = null;
                if (now != null)
                    form.BeginInvoke((MethodInvoker)(() => now((FormInputMerchandiseUnitInfo)form)));
            }
            else
            {
                boxes.Add(form.Text);
                StandIn.Click(form, DialogResult.Yes);
            }
        }, list =>
        {
            // Raised before the first assertion, as a real activation would come before the user
            // looks at the list.
            Activate(list);
            Assert.Equal(new[] { "甲商品计量单位", "乙商品计量单位" }, Listed(list, "商品计量单位"));

            // Set before the button is pressed, so the input dialog that button opens finds it.
            fill = input => { StandIn.Field<TextBox>(input, "textBoxUnit").Text = "盒"; StandIn.Field<TextBox>(input, "textBoxMemo").Text = "纸盒"; Press(input, "buttonOK"); };
            Press(list, "buttonNew");
            // The new unit becomes the current row.
            Assert.Equal("盒", StandIn.Field<DataGridView>(list, "dataGridViewList").CurrentRow.Cells[0].Value);

            fill = input => { StandIn.Field<TextBox>(input, "textBoxUnit").Text = "包"; Press(input, "buttonOK"); };
            // Modify acts on the current row, still 盒, so it becomes 包. textBoxMemo is not
            // touched, so 纸盒 stays (see the reload below).
            Press(list, "buttonModify");

            Select(list, "商品计量单位", "甲商品计量单位");
            Press(list, "buttonDelete");
            // Delete goes ahead only after the confirmation box is answered Yes. Its title is
            // checked after the screen closes.
            Assert.Equal(new[] { "乙商品计量单位", "包" }, Listed(list, "商品计量单位"));
        });
        Assert.Equal(new[] { "请确认删除" }, boxes);
        string err = "";
        ClassMerchandiseUnit units = new ClassMerchandiseUnit(ClassStaticData.SystemParameter);
        Assert.True(units.Load(ref err), err);
        // Reloading shows the changes were saved, not just shown: 乙 keeps its empty 说明 and 包 keeps
        // 纸盒.
        Assert.Equal(new[] { "乙商品计量单位/", "包/纸盒" }, units.MerchandiseUnitListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["商品计量单位"] + "/" + r["说明"]));
    }

    [Fact]
    public void UnitListAsAPickerHandsTheDoubleClickedUnitBack()
    {
        NewUserWithLists("商品计量单位");
        object current = null;
        StandIn.WithDialogs(form =>
        {
            Activate(form);
            DataGridView grid = StandIn.Field<DataGridView>(form, "dataGridViewList");
            // The current row on opening is the unit passed to the constructor.
            current = grid.CurrentRow.Cells[0].Value;
            Select(form, "商品计量单位", "甲商品计量单位");
            // A double-click: the cell's mouse click, then its double-click.
            Raise(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(0, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
            Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
        }, () =>
        {
            using (FormMerchandiseUnitInfo picker = new FormMerchandiseUnitInfo("乙商品计量单位"))
            {
                picker.ShowDialog();
                // Read after ShowDialog returns and before the using block disposes the picker.
                Assert.True(picker.isChoosedNew);
                Assert.Equal("甲商品计量单位", picker.ChoosedUnitName);
            }
        });
        Assert.Equal("乙商品计量单位", current);
    }

    /// <summary>
    /// Opens the picker on the second value of its list, picks the first with 选择 and returns the
    /// value selected on opening and the one handed back.
    /// </summary>
    static string Pick<T>(Func<T> open, string list, Func<T, string> choosed) where T : FormChooseMerchandiseAttribute
    {
        string current = null, picked = null;
        StandIn.WithDialogs(form =>
        {
            // Read before Select moves the current row.
            current = StandIn.AllControls(form).OfType<DataGridView>().Single().CurrentRow.Cells[list].Value.ToString();
            Select(form, list, "甲" + list);
            StandIn.AllControls(form).OfType<Button>().Single(b => b.Text == "选择").PerformClick();
        }, () =>
        {
            using (T picker = open())
            {
                picker.ShowDialog();
                Assert.True(picker.isChoosedNew);
                picked = choosed(picker);
            }
        });
        // E.g. "乙商品规格→甲商品规格".
        return current + "→" + picked;
    }

    [Fact]
    public void AttributePickersHandThePickBack()
    {
        NewUserWithLists("商品规格", "商品型号", "商品厂商", "商品品牌");
        Assert.Equal("乙商品规格→甲商品规格", Pick(() => new FormMerchandiseSpecificationInfo("乙商品规格"), "商品规格", f => f.ChoosedSpecificationName));
        Assert.Equal("乙商品型号→甲商品型号", Pick(() => new FormMerchandiseModelInfo("乙商品型号"), "商品型号", f => f.ChoosedModelName));
        Assert.Equal("乙商品厂商→甲商品厂商", Pick(() => new FormMerchandiseVendorInfo("乙商品厂商"), "商品厂商", f => f.ChoosedVendorName));
        Assert.Equal("乙商品品牌→甲商品品牌", Pick(() => new FormMerchandiseBandInfo("乙商品品牌"), "商品品牌", f => f.ChoosedBandName));
    }

    [Fact]
    public void CodeListShowsTheCodesInUse()
    {
        MiscServiceTests.NewUser(MiscServiceTests.Data(MiscServiceTests.Table("商品基本信息", "商品编号,商品名称,是否正在经营,销售状态",
            new object[] { "A002", "雪碧", "是", "" }, new object[] { "A001", "可乐", "是", "" })));
        string err = "";
        Assert.True(ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref err), err);
        string[] shown = null;
        StandIn.WithDialogs(form =>
        {
            // Zip pairs codes and names by row position.
            shown = Listed(form, "商品编号").Zip(Listed(form, "商品名称"), (code, name) => code + " " + name).ToArray();
            form.Close();
        }, () =>
        {
            using (FormMerchandiseCodeList list = new FormMerchandiseCodeList(ClassStaticData.MerchandiseInfo))
                list.ShowDialog();
        });
        // Listed by code, although A002 was seeded first.
        Assert.Equal(new[] { "A001 可乐", "A002 雪碧" }, shown);
    }

    [Fact]
    public void PictureDialogShowsAPictureFileAndSaysWhenOneIsMissing()
    {
        MiscServiceTests.NewUser();
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
        // A 40×30 PNG, so the shown image's size can be checked.
        using (Bitmap bitmap = new Bitmap(40, 30))
            bitmap.Save(path, ImageFormat.Png);
        List<Size?> shown = new List<Size?>();
        List<string> boxes = new List<string>();
        Action<Form> answer = form =>
        {
            if (form is FormMerchandisePicture)
            {
                Image image = StandIn.Field<PictureBox>(form, "pictureBoxMerchandise").Image;
                shown.Add(image == null ? (Size?)null : image.Size);
                form.Close();
            }
            else
            {
                boxes.Add(form.Text);
                StandIn.Click(form, DialogResult.OK);
            }
        };
        try
        {
            // The second path does not exist. It is expected to raise the failure box and show no
            // image.
            foreach (string url in new[] { path, path + ".missing" })
                StandIn.WithDialogs(answer, () =>
                {
                    using (FormMerchandisePicture picture = new FormMerchandisePicture(url))
                        picture.ShowDialog();
                });
        }
        finally { File.Delete(path); }
        // Distinct keeps one entry per value in first-seen order: 40×30 from the real file, then
        // null from the missing one.
        Assert.Equal(new Size?[] { new Size(40, 30), null }, shown.Distinct());
        Assert.Equal(new[] { "显示商品图片失败" }, boxes);
    }
}
