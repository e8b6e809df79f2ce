/*
 * Tests ClassMemo against the server after StandIn.SignIn, mostly through the shared
 * ClassStaticData.Memo. Memos are keyed by their time: adds onto a taken time fail, as do updates
 * onto a taken time and deletes of an empty time. Load keeps a cached range (loadedStart,
 * loadedEnd) that it extends at either end, serves from when the range is covered and replaces
 * when both ends lie outside it. Because the shared instance carries other tests' rows, every
 * check filters results to its own month.
 */
using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.Memo;
using Xunit;

public class MemoTests
{
    // Each call gives a month of its own far ahead, so no two tests share memo times.
    static int year = 2100 + new Random().Next(700);
    static DateTime NewMonth()
    {
        return new DateTime(year++, 3, 1);
    }

    static bool Add(ClassMemo memo, DateTime time, string text, ref string err)
    {
        // Every memo gets type "工作", no reminder, and a reminder time equal to its own time.
        return memo.Add(time, "工作", StandIn.Staff, StandIn.Staff, "不提醒", time, text, "", ref err);
    }

    static DataRow[] Rows(DataSet ds, DateTime from, DateTime to)
    {
        // The cast assumes "时间" holds DateTime values.
        return ds.Tables[0].Rows.Cast<DataRow>().Where(r => (DateTime)r["时间"] >= from && (DateTime)r["时间"] <= to).ToArray();
    }

    [Fact]
    public void MemoIsAddedUpdatedGivenAStateAndDeleted()
    {
        StandIn.SignIn();
        ClassMemo memo = ClassStaticData.Memo;
        DateTime month = NewMonth(), time = month.AddDays(4).AddHours(9), moved = time.AddHours(2);
        string err = "";
        // With true, the tests expect the requested range to be fetched afresh instead of merged
        // into the cache.
        Assert.Empty(Rows(memo.Load(month, month.AddMonths(1), true, ref err), month, month.AddMonths(1)));
        Assert.True(Add(memo, time, "交房租", ref err), err);
        DataRow row = Assert.Single(Rows(memo.Load(month, month.AddMonths(1), true, ref err), month, month.AddMonths(1)));
        Assert.Equal("交房租", row["记事内容"]);
        Assert.Equal(time, row["时间"]);

        // Update names the old time, then the new one, so this moves the memo two hours later;
        // UpdateState then finds it by the new time and overwrites the state just given.
        Assert.True(memo.Update(time, moved, "生活", StandIn.Staff, "", "提醒", moved.AddHours(-1), "交水费", "尚未提醒", ref err), err);
        Assert.True(memo.UpdateState(moved, "已经提醒", ref err), err);
        row = Assert.Single(Rows(memo.Load(month, month.AddMonths(1), true, ref err), month, month.AddMonths(1)));
        Assert.Equal(new object[] { moved, "生活", "提醒", moved.AddHours(-1), "交水费", "已经提醒" },
            new[] { row["时间"], row["类型"], row["提醒类型"], row["提醒时间"], row["记事内容"], row["处理状态"] });

        Assert.True(memo.Delete(moved, ref err), err);
        Assert.Empty(Rows(memo.Load(month, month.AddMonths(1), true, ref err), month, month.AddMonths(1)));
        Assert.Equal("", err);
    }

    [Fact]
    public void LoadFetchesOnlyTheRangeTheCacheLacks()
    {
        StandIn.SignIn();
        ClassMemo memo = ClassStaticData.Memo;
        DateTime month = NewMonth();
        string err = "";
        // Another client, which has loaded nothing, adds the memos, so none of them is in this client's cache.
        ClassMemo other = new ClassMemo(ClassStaticData.SystemParameter);
        foreach (int day in new[] { 5, 15, 25 })
            Assert.True(Add(other, month.AddDays(day), "第" + day + "天", ref err), err);

        // Days 10–20 hold only the day-15 memo.
        Assert.Single(Rows(memo.Load(month.AddDays(10), month.AddDays(20), true, ref err), month, month.AddMonths(1)));
        // Earlier start, then later end: each adds its part once.
        Assert.Equal(2, Rows(memo.Load(month.AddDays(1), month.AddDays(12), ref err), month, month.AddMonths(1)).Length);
        Assert.Equal(3, Rows(memo.Load(month.AddDays(18), month.AddDays(28), ref err), month, month.AddMonths(1)).Length);
        Assert.Equal(new[] { month.AddDays(1), month.AddDays(28) }, new[] { memo.loadedStart, memo.loadedEnd });

        // A covered range comes from the cache: a memo added elsewhere shows only after a fresh load.
        Assert.True(Add(other, month.AddDays(16), "别处新增", ref err), err);
        // Days 2–27 lie inside 1–28, so the new day-16 memo is not seen.
        Assert.Equal(3, Rows(memo.Load(month.AddDays(2), month.AddDays(27), ref err), month, month.AddMonths(1)).Length);
        // A range beyond both ends replaces the cache.
        Assert.Equal(4, Rows(memo.Load(month, month.AddMonths(1), ref err), month, month.AddMonths(1)).Length);
        Assert.Equal("", err);

        // A failed load keeps the range it had.
        memo.SetServerAddress("127.0.0.1:" + (StandIn.Port + 5));
        Assert.Empty(memo.Load(month.AddYears(-1), month, ref err).Tables);
        Assert.Contains("0808151547", err);
        Assert.Equal(new[] { month, month.AddMonths(1) }, new[] { memo.loadedStart, memo.loadedEnd });
        // One that would replace the cache and fails leaves none, so the range is fetched again.
        memo.Load(month.AddDays(-1), month.AddMonths(2), ref err);
        memo.SetServerAddress(StandIn.Server);
        err = "";
        Assert.Equal(4, Rows(memo.Load(month, month.AddMonths(1), ref err), month, month.AddMonths(1)).Length);
    }

    [Fact]
    public void FindNextLooksInTheCacheThenOnTheServer()
    {
        StandIn.SignIn();
        ClassMemo memo = ClassStaticData.Memo;
        DateTime month = NewMonth();
        // "[" and "%" are special in DataTable filters, so the search is expected to match them as
        // plain text; the Guid keeps the token unique.
        string token = "[50%]" + Guid.NewGuid().ToString("N"), err = "";
        DateTime first = month.AddDays(3), second = month.AddDays(10), third = month.AddMonths(2);
        memo.Load(month, month, true, ref err);
        foreach (DateTime time in new[] { first, second, third })
            Assert.True(Add(memo, time, "提醒 " + token, ref err), err);
        Assert.True(Add(memo, month.AddDays(20), "别的事", ref err), err);
        // Only the first two stay in the cache.
        memo.Load(month, month.AddMonths(1), true, ref err);

        DateTime found = DateTime.MinValue;
        // From first, second is found in the cache; from second, third lies outside the cached
        // month and must come from the server.
        Assert.True(memo.FindNext(token, false, first, ref found, ref err), err);
        Assert.Equal(second, found);
        Assert.True(memo.FindNext(token, false, second, ref found, ref err), err);
        Assert.Equal(third, found);
        // With true the search goes backwards.
        Assert.True(memo.FindNext(token, true, third, ref found, ref err), err);
        Assert.Equal(second, found);
        // Nothing before the first: false, and no error.
        Assert.False(memo.FindNext(token, true, first, ref found, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void ChangesToMissingOrTakenTimesFail()
    {
        StandIn.SignIn();
        ClassMemo memo = ClassStaticData.Memo;
        DateTime month = NewMonth(), time = month.AddDays(1);
        string err = "";
        memo.Load(month, month.AddMonths(1), true, ref err);
        Assert.True(Add(memo, time, "一", ref err), err);
        Assert.False(Add(memo, time, "二", ref err));
        Assert.Contains("该时间已有记事", err);

        err = "";
        Assert.True(Add(memo, time.AddHours(1), "三", ref err), err);
        // Moving the one-hour memo onto the taken time is refused.
        Assert.False(memo.Update(time.AddHours(1), time, "工作", "", "", "不提醒", time, "三", "", ref err));
        Assert.Contains("该时间已有记事", err);

        err = "";
        Assert.False(memo.Delete(time.AddHours(2), ref err));
        Assert.Contains("该记事不存在", err);
        err = "";
        // Only the two successful adds remain after the failed changes.
        Assert.Equal(2, Rows(memo.Load(month, month.AddMonths(1), true, ref err), month, month.AddMonths(1)).Length);
    }
}
