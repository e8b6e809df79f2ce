using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.WarehouseInfo;
using Xunit;

public class WarehouseTests
{
    static string NewName(string prefix)
    {
        // The first 8 hex digits of a GUID give each run its own names, so leftovers from earlier
        // runs or other tests never clash.
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // Signs in again (new business objects) and loads the active list from the stand-in.
    static ClassWarehouse Fresh(string state = "是")
    {
        StandIn.SignIn();
        string err = "";
        Assert.True(ClassStaticData.Warehouse.Load(state, ref err), err);
        return ClassStaticData.Warehouse;
    }

    static DataRow Row(DataSet ds, string name)
    {
        // SingleOrDefault gives null when no row matches and throws when two do, so a duplicated
        // name fails the test. Names are pasted into the filter, so they must not contain a quote.
        return ds.Tables[0].Select("仓库简称 = '" + name + "'").SingleOrDefault();
    }

    [Fact]
    public void AddUpdateRenameDeleteRoundTrip()
    {
        string name = NewName("仓"), renamed = NewName("仓"), err = "";
        ClassWarehouse w = Fresh();
        Assert.True(w.Add(name, "仓库", "一号仓库", "010-1", "张三", "一路1号", "备注", ref err), err);
        Assert.NotNull(Row(w.WListDS, name));

        w = Fresh();
        Assert.Equal("一号仓库", Row(w.WarehouseListDS, name)["仓库全称"]);
        Assert.NotNull(Row(w.WListDS, name));
        // A warehouse of type 仓库 must not show up in the shop list.
        Assert.Null(Row(w.SListDS, name));
        Assert.True(w.Update(name, "仓库", "二号仓库", "010-2", "李四", "二路2号", "改过", ref err), err);

        w = Fresh();
        DataRow row = Row(w.WarehouseListDS, name);
        Assert.Equal(new object[] { "二号仓库", "010-2", "李四", "二路2号", "改过" },
            new[] { row["仓库全称"], row["联系电话"], row["负责人"], row["地址"], row["说明"] });
        Assert.True(w.UpdateWarehouseName(name, renamed, ref err), err);
        Assert.Equal(renamed, Row(w.WListDS, renamed)["仓库简称"]);

        w = Fresh();
        Assert.False(w.WarehouseNameExist(name));
        Assert.True(w.WarehouseNameExist(renamed));
        Assert.True(w.Delete(renamed, ref err), err);
        Assert.Null(Row(w.WListDS, renamed));

        // Nothing refers to it, so it is gone, not just inactive.
        Assert.Null(Row(Fresh("否").WarehouseListDS, renamed));
        Assert.False(Fresh().WarehouseNameExist(renamed));
        // An unknown name gives an empty state and leaves err untouched.
        Assert.Equal("", ClassStaticData.Warehouse.WarehouseNameState(renamed, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void ShopsAndWarehousesFillTheirCombos()
    {
        string shop = NewName("店"), store = NewName("仓"), err = "";
        ClassWarehouse w = Fresh();
        Assert.True(w.Add(shop, "店铺", "", "", "", "", "", ref err), err);
        Assert.True(w.Add(store, "仓库", "", "", "", "", "", ref err), err);
        w = Fresh();
        Assert.NotNull(Row(w.SListDS, shop));

        ComboBox cb = new ComboBox();
        w.FillComboBox(ref cb);
        Assert.Equal("- 请选择 -", cb.Items[0]);
        // The combo holds the placeholder plus one entry per loaded row.
        Assert.Equal(w.RowCount + 1, cb.Items.Count);
        w.FillComboBox("店铺", ref cb);
        Assert.Contains(shop, cb.Items.Cast<string>());
        Assert.DoesNotContain(store, cb.Items.Cast<string>());
        w.FillComboBox(true, false, ref cb);
        Assert.Equal("- 所有店铺或仓库 -", cb.Items[0]);
        Assert.Contains(store, cb.Items.Cast<string>());
        Assert.Equal(w.RowCount + 1, cb.Items.Count);
    }

    [Fact]
    public void UnusedWarehouseHasNoBillsNorTills()
    {
        string name = NewName("仓"), err = "";
        ClassWarehouse w = Fresh();
        Assert.True(w.Add(name, "仓库", "", "", "", "", "", ref err), err);
        // Both answer true when the call fails, so false means the stand-in answered.
        Assert.False(w.WarehouseUsing(name, ref err), err);
        Assert.False(w.WarehouseExistPOS(name, ref err), err);
        Assert.Equal("", err);
    }

    [Fact]
    public void ActivateKeepsTheWarehouseListed()
    {
        string name = NewName("仓"), err = "";
        ClassWarehouse w = Fresh();
        Assert.True(w.Add(name, "仓库", "", "", "", "", "", ref err), err);
        Assert.True(w.ActiveWarehouse(name, ref err), err);
        Assert.True(Fresh().WarehouseNameExist(name));
        Assert.Null(Row(Fresh("否").WarehouseListDS, name));

        // An unknown name is refused, and err says why.
        Assert.False(w.ActiveWarehouse(NewName("无"), ref err));
        Assert.Contains("不存在", err);
    }

    [Fact]
    public void MaxAmountIsTheAccountsFigure()
    {
        string err = "";
        ClassWarehouse w = Fresh();
        // These figures are fixed by the account's setup, not by the rows added here.
        Assert.Equal(3, w.GetMaxWarehouseAmount("仓库", ref err));
        Assert.Equal(1, w.GetMaxWarehouseAmount("店铺", ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void CacheAndFailureBranches()
    {
        string name = NewName("仓"), other = NewName("仓"), err = "";
        ClassWarehouse w = Fresh();
        // Another client adds a warehouse: the cached list does not show it until reloaded, and
        // the name state comes from the server, marked 失效 (not in the active list here).
        ClassWarehouse second = new ClassWarehouse(ClassStaticData.SystemParameter);
        Assert.True(second.Load(ref err), err);
        Assert.True(second.Add(name, "仓库", "", "", "", "", "", ref err), err);
        Assert.True(w.Load(ref err), err);
        Assert.False(w.WarehouseNameExist(name));
        Assert.Equal("仓库失效", w.WarehouseNameState(name, ref err));
        Assert.Equal("仓库", second.WarehouseNameState(name, ref err));
        Assert.True(w.Load("%", ref err), err);
        Assert.True(w.WarehouseNameExist(name));

        // Duplicates (any case) are refused by the server and leave the lists as they were.
        int count = w.RowCount;
        // ToUpper changes only the hex letters, so the new name differs from the existing one only
        // in case.
        Assert.False(w.Add(name.ToUpper(), "仓库", "", "", "", "", "", ref err));
        Assert.Contains("已存在", err);
        Assert.Equal(count, w.WarehouseListDS.Tables[0].Rows.Count);
        // The refused Add left a message in err, which would otherwise carry into the next checks.
        err = "";
        Assert.True(w.Add(other, "仓库", "", "", "", "", "", ref err), err);
        // Renaming onto a taken name fails and leaves the old name in place.
        Assert.False(w.UpdateWarehouseName(other, name, ref err));
        Assert.Contains("已存在", err);
        Assert.True(w.WarehouseNameExist(other));

        // Names missing from the local list are refused without a call.
        foreach (Func<string, bool> call in new Func<string, bool>[] {
            n => w.Delete(n, ref err), n => w.Update(n, "仓库", "", "", "", "", "", ref err), n => w.UpdateWarehouseName(n, NewName("仓"), ref err) })
        {
            // Each call must be judged by its own message, so err is cleared first.
            err = "";
            Assert.False(call(NewName("无")));
            Assert.Contains("不存在", err);
        }
    }
}
