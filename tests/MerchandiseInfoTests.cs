using System;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation;
using Xunit;

public class MerchandiseInfoTests
{
    /// <summary>
    /// Eight hex characters of a new GUID. Every name and code in these tests carries one, so
    /// repeated runs never trip the duplicate check on name plus code.
    /// </summary>
    static string Tag()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>A second view of the server's data: a new object with fresh loads.</summary>
    static ClassMerchandiseInfo Fresh(string state)
    {
        // This is built apart from ClassStaticData.MerchandiseInfo, so its lists show only what
        // the server returns and none of the edits cached in the shared object.
        ClassMerchandiseInfo fresh = new ClassMerchandiseInfo(ClassStaticData.SystemParameter);
        string err = "";
        Assert.True(fresh.MerchandiseListLoad(state, ref err), err);
        Assert.True(fresh.CategoryListLoad(ref err), err);
        return fresh;
    }

    /// <summary>The goods lists of the seeded user, or of a fresh one (MiscServiceTests.NewUser).</summary>
    internal static ClassMerchandiseInfo Loaded(bool newUser = false)
    {
        if (newUser)
            MiscServiceTests.NewUser();
        else
            StandIn.SignIn();
        ClassMerchandiseInfo info = ClassStaticData.MerchandiseInfo;
        string err = "";
        // The state argument picks which rows the cache holds. The tests expect an item added for
        // sale to appear under "是".
        Assert.True(info.MerchandiseListLoad("是", ref err), err);
        Assert.True(info.CategoryListLoad(ref err), err);
        return info;
    }

    /// <summary>
    /// Every parameter not given here is fixed. The lowest price is half the retail one, e.g.
    /// retail 12 gives 6. The result is "" for an item saved with a sale state that keeps it out of
    /// the list (see ListCacheSaleStateAndFailures).
    /// </summary>
    internal static string Add(ClassMerchandiseInfo info, string name, string code, string category, decimal retail, string barCode = "",
        string vendor = "", string saleState = "正在销售", string mainSubType = "主")
    {
        string err = "";
        Assert.True(info.MerchandiseListAdd(name, code, category, category, "个", "", "红", "A4", "", vendor, "", "否", mainSubType, "否", 0m,
            5m, retail, retail / 2, "否", 0m, 0m, barCode, "", "", "否", "否", "", "否", "", "", saleState, ref err), err);
        return info.GetMerchandiseID(name, code, ref err);
    }

    internal static string AddCategory(ClassMerchandiseInfo info, string parentCode, string name)
    {
        string err = "";
        // Codes grow by four digits per level: a top-level code matches P plus four digits, and a
        // parent's first child is its code plus 0001.
        string code = info.GetNewCategoryCode("总店", parentCode);
        // Full names join ancestors with " - ", e.g. parent "文具x" and name "笔类" give "文具x - 笔类". A
        // child of the root node has no prefix.
        string fullName = parentCode == info.merchandiseTreeRootNodeName ? name : info.GetCategoryFullName(parentCode) + " - " + name;
        Assert.True(info.CategoryListAdd(name, code, "", fullName, ref err), err);
        return code;
    }

    [Fact]
    public void AddUpdateAndDeleteMerchandise()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag(), err = "";
        string id = Add(info, "茶杯" + tag, "C" + tag, "0000", 12m);
        Assert.NotEqual("", id);
        // Reading through Fresh checks the server's row, not the one the add left in info's cache.
        DataRow row = Fresh("是").GetMerchandiseInfo(id);
        Assert.Equal("茶杯" + tag, row["商品名称"]);
        Assert.Equal(12m, row["零售价"]);
        Assert.Equal("是", row["是否正在经营"]);

        info.GetMerchandiseListDSByCategory("是", "0000");
        // Old and new values come in pairs: name 茶杯 to 水杯, code C to D, category 0000 to 0000.
        Assert.True(info.MerchandiseListUpdate("茶杯" + tag, "水杯" + tag, "C" + tag, "D" + tag, "0000", "0000", "只", "", "蓝", "", "", "", "",
            "否", "否", 0m, 6m, 15m, 10m, "否", 0m, 0m, "", "", "", "否", "否", "", "否", "新说明", "", "正在销售", ref err), err);
        row = Fresh("是").GetMerchandiseInfo(id);
        Assert.Equal("水杯" + tag, row["商品名称"]);
        Assert.Equal("D" + tag, row["商品编号"]);
        Assert.Equal(15m, row["零售价"]);
        Assert.Equal("新说明", row["说明"]);

        Assert.True(info.MerchandiseCanBeDeleted(id, ref err), err);
        Assert.True(info.MerchandiseListDelete("水杯" + tag, "D" + tag, ref err), err);
        Assert.Null(info.GetMerchandiseInfo(id));
        // Loading with "%" shows the delete removed the row under every sale state, not only "是".
        Assert.Null(Fresh("%").GetMerchandiseInfo(id));
    }

    [Fact]
    public void ListCacheSaleStateAndFailures()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag(), err = "";
        // Added elsewhere: the cached list of the same state does not show it, another state reloads.
        string id = Add(Fresh("是"), "碗" + tag, "W" + tag, "0000", 3m);
        Assert.True(info.MerchandiseListLoad("是", ref err), err);
        Assert.Null(info.GetMerchandiseInfo(id));
        Assert.True(info.MerchandiseListLoad("%", ref err), err);
        Assert.NotNull(info.GetMerchandiseInfo(id));

        // Goods not for sale are saved, but stay out of the list.
        string hidden = Add(info, "盘" + tag, "P" + tag, "0000", 4m, saleState: "暂不销售");
        Assert.Equal("", hidden);
        Assert.DoesNotContain(Fresh("%").MerchandiseListDS.Tables[0].Rows.Cast<DataRow>(), r => r["商品名称"].ToString() == "盘" + tag);
        DataSet notSale = new DataSet();
        Assert.True(info.LoadNotSaleMerchandiseList(ref notSale, ref err), err);
        Assert.Single(notSale.Tables[0].Select("商品名称 = '盘" + tag + "'"));
        // Renamed and taken off sale: that product, and only it, leaves the list.
        string cup = Add(info, "杯" + tag, "B" + tag, "0000", 5m);
        // The count is taken after the add, so the drop by one below can only be the renamed item.
        int listed = info.MerchandiseListRowCount;
        Assert.True(info.MerchandiseListUpdate("杯" + tag, "碟" + tag, "B" + tag, "D" + tag, "0000", "0000", "", "", "", "", "", "", "", "否",
            "否", 0m, 0m, 1m, 1m, "否", 0m, 0m, "", "", "", "否", "否", "", "否", "", "", "暂不销售", ref err), err);
        Assert.Null(info.GetMerchandiseInfo(cup));
        Assert.NotNull(info.GetMerchandiseInfo(id));
        Assert.Equal(listed - 1, info.MerchandiseListRowCount);

        // A second product of the same name and code, and an update of one the server lacks, fail.
        Assert.False(info.MerchandiseListAdd("碗" + tag, "W" + tag, "0000", "0000", "个", "", "", "", "", "", "", "否", "主", "否", 0m, 0m, 1m, 1m,
            "否", 0m, 0m, "", "", "", "否", "否", "", "否", "", "", "正在销售", ref err));
        Assert.Contains("重复", err);
        err = "";
        // Editing only the cached row gives the update an old code the server has no item under.
        // That is what makes it fail.
        info.GetMerchandiseInfo(id)["商品编号"] = "X" + tag;
        Assert.False(info.MerchandiseListUpdate("碗" + tag, "碗" + tag, "X" + tag, "X" + tag, "0000", "0000", "", "", "", "", "", "", "", "否",
            "否", 0m, 0m, 1m, 1m, "否", 0m, 0m, "", "", "", "否", "否", "", "否", "", "", "正在销售", ref err));
        Assert.Contains("不存在", err);
    }

    [Fact]
    public void DisableAndEnableMerchandise()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag(), err = "";
        string category = AddCategory(info, info.merchandiseTreeRootNodeName, "停用" + tag);
        string id = Add(info, "灯" + tag, "L" + tag, category, 30m);
        Assert.Equal("是", info.GetMerchandiseState("灯" + tag, "L" + tag, ref err));

        Assert.True(info.MerchandiseListDisable("灯" + tag, "L" + tag, ref err), err);
        // After disabling, the item is found by name with an empty code and no longer by its old
        // code. The server cleared its code and moved it to 已淘汰商品.
        Assert.Equal("否", info.GetMerchandiseState("灯" + tag, "", ref err));
        Assert.Equal("", info.GetMerchandiseState("灯" + tag, "L" + tag, ref err));
        Assert.Null(Fresh("是").GetMerchandiseInfo(id));
        DataRow row = Fresh("否").GetMerchandiseInfo(id);
        Assert.Equal("已淘汰商品", row["商品类别"]);
        Assert.Equal("", row["商品编号"]);

        info.GetMerchandiseListDSByCategory("是", category);
        // Enabling takes the now-empty code and the category to put the item back in.
        Assert.True(info.MerchandiseListEnable("灯" + tag, "", category, ref err), err);
        Assert.Equal("是", info.GetMerchandiseState("灯" + tag, "", ref err));
        Assert.Equal(category, Fresh("是").GetMerchandiseCategoryCode(id));
    }

    [Fact]
    public void PriceGiftPointsAndSaleStateUpdates()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag(), err = "";
        string id = Add(info, "伞" + tag, "U" + tag, "0000", 40m);
        // The later UpdateRetailPrice overwrites this 38, so the check expects 36 alongside the
        // lowest price 30 and point unit 2 set here.
        Assert.True(info.UpdateMerchandisePriceInfo(id, 38m, 30m, "是", 2m, ref err), err);
        Assert.True(info.UpdatePresentState(id, "是", ref err), err);
        Assert.True(info.UpdatePresentRequireIntegral(id, 300m, ref err), err);
        Assert.True(info.UpdateRetailPrice(id, 36m, ref err), err);
        DataRow row = Fresh("是").GetMerchandiseInfo(id);
        Assert.Equal(new object[] { 36m, 30m, "是", 2m, "是", 300m },
            new[] { row["零售价"], row["最低售价"], row["是否积分"], row["积分单价"], row["是否为赠品"], row["抵扣积分"] });

        Assert.True(info.UpdateMerchandiseNotSale("伞" + tag, "U" + tag, ref err), err);
        Assert.Null(info.GetMerchandiseInfo(id));
        Assert.Null(Fresh("是").GetMerchandiseInfo(id));
        DataSet notSale = new DataSet();
        Assert.True(info.LoadNotSaleMerchandiseList(ref notSale, ref err), err);
        // Single also proves the item is listed exactly once among the goods not for sale.
        DataRow hidden = notSale.Tables[0].Select("商品内码 = '" + id + "'").Single();

        info.GetMerchandiseListDSByCategory("是", "0000");
        Assert.True(info.UpdateMerchandiseOnSale(hidden, ref err), err);
        Assert.Equal("正在销售", Fresh("是").GetMerchandiseInfo(id)["销售状态"]);
        // An unknown ID makes the call return false rather than throw.
        Assert.False(info.UpdatePresentState("无此商品" + tag, "是", ref err));
    }

    [Fact]
    public void TrackedPriceWithoutSalesIsZero()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag(), err = "";
        string id = Add(info, "尺" + tag, "R" + tag, "0000", 7.5m);
        // With no sales the price is 0 and err stays empty. An unknown item also gives 0 but sets
        // err, so only err tells the two apart.
        Assert.Equal(0m, info.GetMerchandiseTrackPrice(id, "顾客" + tag, ref err));
        Assert.Equal("", err);
        Assert.Equal(0m, info.GetMerchandiseTrackPrice("无此商品" + tag, "顾客" + tag, ref err));
        Assert.Contains("不存在", err);
    }

    [Fact]
    public void ImportOneMerchandiseCreatesItsCategory()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag(), err = "", id = "", categoryCode = "";
        DataTable table = new DataTable("商品基本信息");
        foreach (string column in new[] { "商品名称", "商品编号", "商品类别", "计量单位", "零售价" })
            table.Columns.Add(column);
        // The category is given as a full name whose levels don't exist yet. The import creates
        // both, so the code has eight digits after P and its first five characters are the
        // parent's code.
        table.Rows.Add("果汁" + tag, "J" + tag, "食品" + tag + " - 饮料", "瓶", "3.5");
        DataSet para = new DataSet();
        para.Tables.Add(table);
        Assert.True(info.MerchandiseListAdd(para, "J" + tag + " - 果汁" + tag, ref id, ref categoryCode, ref err), err);
        Assert.Matches("^P[0-9]{8}$", categoryCode);

        ClassMerchandiseInfo fresh = Fresh("是");
        Assert.Equal("食品" + tag + " - 饮料", fresh.GetCategoryFullName(categoryCode));
        Assert.Equal(categoryCode.Substring(0, 5), fresh.GetCategoryCode("食品" + tag));
        DataRow row = fresh.GetMerchandiseInfo(id);
        Assert.Equal(categoryCode, row["商品类别"]);
        Assert.Equal(3.5m, row["零售价"]);
        Assert.Equal("瓶", row["计量单位"]);

        string again = "", againCode = "";
        // Importing the same row again fails, and err names the row's "code - name".
        Assert.False(info.MerchandiseListAdd(para, "J" + tag + " - 果汁" + tag, ref again, ref againCode, ref err));
        Assert.Contains("J" + tag + " - 果汁" + tag, err);
    }

    /// <summary>
    /// Single throws unless the dialog has exactly one grid, one 选择 button and one row of that
    /// name.
    /// </summary>
    static Action<Form> Choose(string name)
    {
        return form =>
        {
            DataGridView grid = StandIn.AllControls(form).OfType<DataGridView>().Single();
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["商品名称"].ToString() == name).Cells[0];
            StandIn.AllControls(form).OfType<Button>().Single(b => b.Text == "选择").PerformClick();
        };
    }

    // The pick dialog runs on a thread of its own: a test that ended its thread's message loop
    // (Application.ExitThread, as the sign-out does) would make a dialog there close at once.
    [Fact]
    public void DecodeByBarcodeKeywordAndShowName()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag();
        string first = Add(info, "钢笔" + tag, "G" + tag, "0000", 9m, "69" + tag);
        string second = Add(info, "铅笔" + tag, "Q" + tag, "0000", 1m, "68" + tag);

        Assert.Equal(first, info.MerchandiseListDecode("69" + tag)["商品内码"]);
        // The full show name, with false as the second argument, resolves to the item like its
        // barcode does.
        Assert.Equal(second, info.MerchandiseListDecode(info.GetMerchandiseShowName(second), false)["商品内码"]);

        bool canceled = true;
        DataRow picked = null;
        // "笔" + tag matches both items, so the decode has to open the pick dialog that the handler
        // answers.
        StandIn.WithDialogs(Choose("铅笔" + tag), () => picked = info.MerchandiseListDecode("笔" + tag, false, ref canceled));
        Assert.False(canceled);
        // Same, not Equal: the decode hands back the cached DataRow itself.
        Assert.Same(info.GetMerchandiseInfo(second), picked);

        StandIn.WithDialogs(form => StandIn.Click(form, DialogResult.Cancel), () => picked = info.MerchandiseListDecode("笔" + tag, false, ref canceled));
        Assert.True(canceled);
        Assert.Null(picked);
    }

    [Fact]
    public void DisplayNames()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag();
        string id = Add(info, "墨水" + tag, "M" + tag, "0000", 6m, vendor: "厂" + tag);
        // The format is code - name [ spec / colour / vendor ], with A4 and 红 coming from Add.
        string full = "M" + tag + " - 墨水" + tag + " [ A4 / 红 / 厂" + tag + " ]";
        Assert.Equal(full, info.GetMerchandiseShowName(id));

        DataTable byID = new DataTable();
        byID.Columns.Add("商品内码");
        byID.Columns.Add("商品名称");
        byID.Rows.Add(id, "");
        DataSet withID = new DataSet();
        withID.Tables.Add(byID);
        // With 商品内码 present, the name is rebuilt from the ID. "编号名称" keeps only code - name.
        Assert.Equal("M" + tag + " - 墨水" + tag, info.RebuildMerchandiseName(withID, "编号名称").Tables[0].Rows[0]["商品名称"]);

        DataTable byName = new DataTable();
        byName.Columns.Add("商品名称");
        byName.Rows.Add(full);
        byName.Rows.Add("别的" + tag);
        DataSet withName = new DataSet();
        withName.Tables.Add(byName);
        // Without an ID column, names are matched against show names. "规格型号" drops the vendor, and
        // an unmatched name is left as is.
        DataTable rebuilt = info.RebuildMerchandiseName(withName, "规格型号").Tables[0];
        Assert.Equal("M" + tag + " - 墨水" + tag + " [ A4 / 红 ]", rebuilt.Rows[0]["商品名称"]);
        Assert.Equal("别的" + tag, rebuilt.Rows[1]["商品名称"]);
    }

    [Fact]
    public void AddUpdateRenameAndDeleteCategories()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag(), err = "";
        string top = AddCategory(info, info.merchandiseTreeRootNodeName, "文具" + tag);
        Assert.Matches("^P[0-9]{4}$", top);
        string child = AddCategory(info, top, "笔类");
        Assert.Equal(top + "0001", child);
        // A second top-level category of the same name is refused. err is reset because its
        // message isn't checked.
        Assert.False(info.CategoryListAdd("文具" + tag, info.GetNewCategoryCode("总店", info.merchandiseTreeRootNodeName), "", "文具" + tag, ref err));

        err = "";
        // Only the 说明 changes. The child's code and full name stay the same.
        Assert.True(info.CategoryListUpdate("文具" + tag, top, "办公用品", ref err), err);
        ClassMerchandiseInfo fresh = Fresh("是");
        Assert.Equal(child, fresh.GetCategoryCode("文具" + tag + " - 笔类"));
        Assert.Equal("办公用品", fresh.CategoryListDS.Tables[0].Select("类别编号 = '" + top + "'").Single()["说明"]);

        // Renaming the parent rewrites the full names of its children.
        Assert.True(info.RenameCategory(top, "办公" + tag, ref err), err);
        Assert.Equal("办公" + tag + " - 笔类", Fresh("是").GetCategoryFullName(child));

        Assert.True(info.DeleteCategory(top, ref err), err);
        // Deleting the parent takes its child with it. An unknown code gives an empty full name.
        Assert.Equal("", info.GetCategoryFullName(child));
        Assert.Equal("", Fresh("是").GetCategoryFullName(child));
    }

    [Fact]
    public void MoveCombineTransferAndUseCategories()
    {
        ClassMerchandiseInfo info = Loaded();
        string tag = Tag(), err = "";
        string a = AddCategory(info, info.merchandiseTreeRootNodeName, "甲" + tag);
        string a1 = AddCategory(info, a, "甲一");
        string b = AddCategory(info, info.merchandiseTreeRootNodeName, "乙" + tag);
        string id = Add(info, "纸" + tag, "Z" + tag, a1, 2m);

        string moved = "";
        // The moved category gets a new code under b, and its goods follow it.
        Assert.True(info.MoveCategory(a1, "甲" + tag + " - 甲一", b, "乙" + tag, ref moved, ref err), err);
        Assert.Equal(b + "0001", moved);
        Assert.Equal("乙" + tag + " - 甲一", info.GetCategoryFullName(moved));
        Assert.Equal(moved, info.GetMerchandiseCategoryCode(id));

        // Combining removes the moved category and reassigns its goods to a.
        Assert.True(info.CombinationCategory(moved, "乙" + tag + " - 甲一", a, "甲" + tag, ref err), err);
        Assert.Equal("", info.GetCategoryFullName(moved));
        Assert.Equal(a, info.GetMerchandiseCategoryCode(id));

        // a keeps its code. Only its full name changes.
        Assert.True(info.TransCategory("甲" + tag, "丙" + tag, ref err), err);
        Assert.Equal("丙" + tag, Fresh("是").GetCategoryFullName(a));

        Assert.True(info.CategoryUsed(a, ref err));
        Assert.False(info.CategoryUsed(b, ref err));
        Assert.False(info.DeleteCategory(a, ref err));
        Assert.Contains("还有商品", err);
        err = "";
        // The item is named as code\name.
        Assert.True(info.UpdateMerchandiseCategory("Z" + tag + "\\纸" + tag, b, ref err), err);
        Assert.Equal(b, Fresh("是").GetMerchandiseCategoryCode(id));
        Assert.True(info.CategoryListDelete("丙" + tag, ref err), err);
        Assert.Equal("", Fresh("是").GetCategoryFullName(a));
    }
}
