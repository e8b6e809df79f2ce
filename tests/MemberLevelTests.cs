using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.Member;
using ClassLibraryOperation.MemberLevel;
using Xunit;

public class MemberLevelTests
{
    static string Tag()
    {
        // Eight hex characters keep names unique, since the levels stay on the shared server from
        // run to run.
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static ClassMemberLevel Loaded()
    {
        StandIn.SignIn();
        // The shared instance from ClassStaticData. Fresh makes its own object for reading back.
        ClassMemberLevel levels = ClassStaticData.MemberLevel;
        string err = "";
        Assert.True(levels.Load(ref err), err);
        return levels;
    }

    /// <summary>The levels in the server's order, through a fresh object.</summary>
    static ClassMemberLevel Fresh()
    {
        ClassMemberLevel fresh = new ClassMemberLevel(ClassStaticData.SystemParameter);
        string err = "";
        Assert.True(fresh.Load(ref err), err);
        return fresh;
    }

    static string[] Names(ClassMemberLevel levels)
    {
        return levels.MemberLevelListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["等级名称"].ToString()).ToArray();
    }

    static DataRow Row(ClassMemberLevel levels, string name)
    {
        return levels.MemberLevelListDS.Tables[0].Rows.Cast<DataRow>().SingleOrDefault(r => r["等级名称"].ToString() == name);
    }

    static int Add(ClassMemberLevel levels, string name)
    {
        string err = "";
        // RowCount as the level puts the new one after the last. The returned value is its place
        // in the list.
        int level = levels.RowCount;
        Assert.True(levels.Add(level, name, 1000m, 1.5m, "说明" + name, ref err), err);
        return level;
    }

    /// <summary>The item's member prices as "level price", through a fresh object.</summary>
    static string[] Prices(string item)
    {
        ClassMemberPrice prices = new ClassMemberPrice(ClassStaticData.SystemParameter);
        string err = "";
        Assert.True(prices.Load(item, ref err), err);
        return prices.MemberPriceListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["会员等级"] + " " + ((decimal)r["会员价"]).ToString("0.##")).ToArray();
    }

    [Fact]
    public void AddFillUpdateAndDeleteLevels()
    {
        ClassMemberLevel levels = Loaded();
        string tag = Tag(), name = "金卡" + tag, err = "";
        Add(levels, name);
        DataRow row = Row(Fresh(), name);
        Assert.Equal(new object[] { 1000m, 1.5m, "说明" + name }, new[] { row["积分线"], row["积分比例"], row["说明"] });
        Assert.True(levels.MemberLevelNameExist(name));

        ComboBox combo = new ComboBox();
        levels.FillComboBox(ref combo);
        Assert.Equal("- 请选择 -", combo.Items[0]);
        // A placeholder comes first, then one item per level.
        Assert.Equal(levels.RowCount + 1, combo.Items.Count);
        Assert.Contains(name, combo.Items.Cast<string>());
        // With 3, 无等级 is put right after the placeholder, which adds one item.
        levels.FillComboBox(ref combo, 3);
        Assert.Equal("无等级", combo.Items[1]);
        Assert.Equal(levels.RowCount + 2, combo.Items.Count);

        Assert.True(levels.Update(name, "钻石" + tag, 5000m, 2m, "更高", ref err), err);
        row = Row(Fresh(), "钻石" + tag);
        Assert.Equal(new object[] { 5000m, 2m, "更高" }, new[] { row["积分线"], row["积分比例"], row["说明"] });
        // The rename replaces the old name rather than keeping it alongside.
        Assert.Null(Row(Fresh(), name));
        Assert.True(levels.Delete("钻石" + tag, ref err), err);
        Assert.Null(Row(Fresh(), "钻石" + tag));
    }

    [Fact]
    public void MoveUpAndDownReorderAndReload()
    {
        ClassMemberLevel levels = Loaded();
        string tag = Tag(), upper = "甲" + tag, lower = "乙" + tag, err = "";
        int first = Add(levels, upper), second = Add(levels, lower);

        Assert.True(levels.MoveUp(second, ref err), err);
        // A move leaves the object unloaded, so it is loaded again before the list is read.
        Assert.False(levels.Loaded);
        Assert.True(levels.Load(ref err), err);
        // Skip(first) drops the levels that were there before the test, since the test's two come
        // last.
        Assert.Equal(new[] { lower, upper }, Names(levels).Skip(first));
        Assert.True(levels.MoveDown(first, ref err), err);
        Assert.Equal(new[] { upper, lower }, Names(Fresh()).Skip(first));

        // The top cannot move up nor the bottom down; a name taken or missing fails.
        Assert.False(levels.MoveUp(0, ref err));
        // second is the last place, because both levels were appended.
        Assert.False(levels.MoveDown(second, ref err));
        // upper is a name already taken.
        Assert.False(levels.Add(levels.RowCount, upper, 0m, 1m, "", ref err));
        Assert.False(levels.Update("无此等级" + tag, "x", 0m, 1m, "", ref err));
        Assert.False(levels.Delete("无此等级" + tag, ref err));

        // Deleting a level closes the gap on both sides: the places still run 0, 1, 2, ...
        err = "";
        Assert.True(levels.Delete(upper, ref err), err);
        // The in-memory list closes the gap at once, without a reload.
        Assert.Equal(lower, levels.MemberLevelListDS.Tables[0].Rows[first]["等级名称"]);
        ClassMemberLevel fresh = Fresh();
        Assert.Equal(Enumerable.Range(0, fresh.RowCount), fresh.MemberLevelListDS.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["等级值"]));
        Assert.Equal(lower, fresh.MemberLevelListDS.Tables[0].Rows[first]["等级名称"]);
    }

    [Fact]
    public void MemberPricesFollowTheirLevel()
    {
        ClassMemberLevel levels = Loaded();
        string tag = Tag(), gold = "金卡" + tag, silver = "银卡" + tag, item = "商品" + tag, err = "";
        Add(levels, gold);
        Add(levels, silver);
        Assert.True(ClassStaticData.MemberPrice.UpdateMemberPrice(item, "茶杯", gold, 8m, ref err), err);
        Assert.True(ClassStaticData.MemberPrice.UpdateMemberPrice(item, "茶杯", silver, 9m, ref err), err);

        // A renamed level keeps its prices; a deleted level's prices go with it.
        Assert.True(levels.Update(gold, "白金" + tag, 2000m, 2m, "", ref err), err);
        Assert.Equal(new[] { "白金" + tag + " 8", silver + " 9" }, Prices(item));
        Assert.True(levels.Delete(silver, ref err), err);
        Assert.Equal(new[] { "白金" + tag + " 8" }, Prices(item));
        // Deleting silver removes its price too.
        Assert.False(ClassStaticData.MemberPrice.MemberPriceExist(silver, ref err));
    }
}
