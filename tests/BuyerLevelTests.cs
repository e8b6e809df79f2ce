using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.BargainerInfo;
using Xunit;

public class BuyerLevelTests
{
    static string Tag()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static ClassBuyerLevel Loaded()
    {
        StandIn.SignIn();
        ClassBuyerLevel levels = ClassStaticData.BuyerLevel;
        string err = "";
        Assert.True(levels.Load(ref err), err);
        return levels;
    }

    /// <summary>The level names in the server's order, through a fresh object.</summary>
    static string[] Fresh()
    {
        ClassBuyerLevel fresh = new ClassBuyerLevel(ClassStaticData.SystemParameter);
        string err = "";
        Assert.True(fresh.Load(ref err), err);
        return fresh.BuyerLevelListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["等级名称"].ToString()).ToArray();
    }

    static int Add(ClassBuyerLevel levels, string name)
    {
        string err = "";
        // A new level takes place RowCount, so places stay 0..n−1. With 5 rows, the first add gets
        // 5 and the next gets 6.
        int level = levels.RowCount;
        Assert.True(levels.Add(level, name, "说明" + name, ref err), err);
        return level;
    }

    [Fact]
    public void AddFillUpdateAndDeleteLevels()
    {
        ClassBuyerLevel levels = Loaded();
        string tag = Tag(), name = "金牌" + tag, err = "";
        Add(levels, name);
        Assert.Contains(name, Fresh());
        Assert.True(levels.BuyerLevelNameExist(name));

        ComboBox combo = new ComboBox();
        levels.FillComboBox(ref combo);
        Assert.Equal("- 请选择 -", combo.Items[0]);
        Assert.Contains(name, combo.Items.Cast<string>());
        // Mode 0 has no prompt, so the items equal the rows.
        levels.FillComboBox(ref combo, 0);
        Assert.Equal(levels.RowCount, combo.Items.Count);
        Assert.Contains(name, combo.Items.Cast<string>());

        Assert.True(levels.Update(name, "钻石" + tag, "更高", ref err), err);
        Assert.Contains("钻石" + tag, Fresh());
        Assert.DoesNotContain(name, Fresh());
        Assert.True(levels.Delete("钻石" + tag, ref err), err);
        Assert.DoesNotContain("钻石" + tag, Fresh());
    }

    [Fact]
    public void MoveUpAndDownReorderAndReload()
    {
        ClassBuyerLevel levels = Loaded();
        string tag = Tag(), upper = "甲" + tag, lower = "乙" + tag, err = "";
        int first = Add(levels, upper), second = Add(levels, lower);

        Assert.True(levels.MoveUp(second, ref err), err);
        // A move marks the list unloaded, so it must be loaded again before reading.
        Assert.False(levels.Loaded);
        Assert.True(levels.Load(ref err), err);
        // Skip(first) drops the rows that were there before the two adds.
        Assert.Equal(new[] { lower, upper }, levels.BuyerLevelListDS.Tables[0].Rows.Cast<DataRow>().Skip(first).Select(r => r["等级名称"].ToString()));
        Assert.True(levels.MoveDown(first, ref err), err);
        Assert.Equal(new[] { upper, lower }, Fresh().Skip(first));

        // The top cannot move up nor the bottom down; a name taken or missing fails.
        Assert.False(levels.MoveUp(0, ref err));
        Assert.False(levels.MoveDown(second, ref err));
        // A name already held is refused.
        Assert.False(levels.Add(levels.RowCount, upper, "", ref err));
        Assert.False(levels.Update("无此级别" + tag, "x", "", ref err));

        // Deleting a level closes the gap: the places still run 0, 1, 2, ...
        err = "";
        Assert.True(levels.Delete(upper, ref err), err);
        ClassBuyerLevel fresh = new ClassBuyerLevel(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(ref err), err);
        Assert.Equal(Enumerable.Range(0, fresh.RowCount), fresh.BuyerLevelListDS.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["等级值"]));
        // Lower takes over upper's place after the delete.
        Assert.Equal(lower, fresh.BuyerLevelListDS.Tables[0].Rows[first]["等级名称"]);
    }
}
