using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.Member;
using Xunit;

public class MemberTests
{
    /// <summary>A member number of its own: 9 characters, outside the loose-card range.</summary>
    static string NewID()
    {
        // The number is upper-case, so the lower-case lookups below check that matching ignores
        // case.
        return "M" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
    }

    /// <summary>The shared object with the members loaded.</summary>
    static ClassMemberBaseInfo Loaded()
    {
        StandIn.SignIn();
        ClassMemberBaseInfo member = ClassStaticData.MemberBaseInfo;
        string err = "";
        Assert.True(member.Load(ref err), err);
        return member;
    }

    /// <summary>A second view of the server's data: a new object with a fresh load.</summary>
    static ClassMemberBaseInfo Fresh()
    {
        // A new object reads the server, not the shared object's cache.
        ClassMemberBaseInfo fresh = new ClassMemberBaseInfo(ClassStaticData.SystemParameter);
        string err = "";
        Assert.True(fresh.Load(ref err), err);
        return fresh;
    }

    static void Add(ClassMemberBaseInfo member, string id, string name, int points = 0, DateTime? validDate = null)
    {
        string err = "";
        // The points are given as both total and usable. The far default date keeps the card from
        // expiring, and the password "111" is checked later.
        Assert.True(member.Add(id, name, "111", "110101", "女", "女士", new DateTime(2020, 1, 2), new DateTime(1990, 3, 4), "a@b.cn",
            "10000", "", "010-1", "13800000000", "100000", "北京路1号", points, points, "普通", "老会员", "ZS",
            validDate ?? new DateTime(2999, 12, 31), ref err), err);
    }

    static decimal[] Points(ClassMemberBaseInfo member, string id)
    {
        string name = "", level = "", err = "";
        decimal total = 0, usage = 0;
        Assert.True(member.GetMemberIntegralInfo(id, ref name, ref level, ref total, ref usage, ref err), err);
        return new[] { total, usage };
    }

    /// <summary>
    /// The batch methods take an ArrayList of numbers.
    /// </summary>
    static ArrayList IDs(params string[] ids)
    {
        return new ArrayList(ids);
    }

    [Fact]
    public void AddUpdateAndDeleteMember()
    {
        ClassMemberBaseInfo member = Loaded();
        string id = NewID(), err = "";
        Add(member, id, "张三", 10);
        // Add appends to the cached list, so the count stays in step.
        Assert.Equal(member.MemberBaseInfoListDS.Tables[0].Rows.Count, member.RowCount);
        DataRow row = Fresh().Decode(id);
        // A new member is valid ("是") with 10 total and 10 usable points.
        Assert.Equal(new object[] { "张三", "13800000000", 10m, 10m, "普通", "是", new DateTime(2999, 12, 31) },
            new[] { row["姓名"], row["手机电话"], row["当前总积分"], row["当前可用积分"], row["当前等级"], row["有效"], row["有效期"] });
        Assert.False(member.Add(id, "重复", "", "", "", "", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", 0, 0, "", "", "",
            DateTime.Today, ref err));

        err = "";
        // Update does not take points, so the total stays at 10.
        Assert.True(member.Update(id, "李四", "222", "110102", "男", "先生", new DateTime(2021, 5, 6), new DateTime(1991, 7, 8), "l@b.cn",
            "20000", "m", "010-2", "13900000000", "200000", "南京路2号", "银卡", "新说明", "LS", new DateTime(2030, 1, 1), ref err), err);
        row = Fresh().Decode(id);
        Assert.Equal(new object[] { "李四", "13900000000", "银卡", new DateTime(2030, 1, 1), 10m },
            new[] { row["姓名"], row["手机电话"], row["当前等级"], row["有效期"], row["当前总积分"] });
        string name = "", level = "", mobile = "";
        // A lower-case number finds the member, with name, level and mobile filled in.
        Assert.True(Fresh().MemberIDExist(id.ToLower(), ref name, ref level, ref mobile, ref err), err);
        Assert.Equal(new[] { "李四", "银卡", "13900000000" }, new[] { name, level, mobile });

        // No bill names it, so it goes altogether; then neither the list nor the server knows it.
        Assert.False(member.MemberIDUsed(id, ref err));
        Assert.True(member.Delete(id, ref err), err);
        Assert.Null(member.Decode(id));
        Assert.Null(Fresh().Decode(id));
        Assert.False(member.MemberIDExistInNetwork(id, ref err));
        // Updating a deleted member is refused with a message.
        Assert.False(member.Update(id, "", "", "", "", "", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", "", "", "",
            DateTime.Today, ref err));
        Assert.Contains("该会员基本信息不存在", err);
    }

    [Fact]
    public void CardChecksFollowTheNumberRules()
    {
        ClassMemberBaseInfo member = Loaded();
        string id = NewID(), expired = NewID(), err = "";
        Add(member, id, "王五");
        Add(member, expired, "赵六", 0, DateTime.Today.AddDays(-1));

        // Loose cards are valid without a member; a number shorter than 8 is none of the user's.
        Assert.True(member.IsValidMID("00000049", true, ref err), err);
        Assert.False(member.IsValidMID("1234567", true, ref err));
        Assert.Equal("", err);
        Assert.False(member.IsValidMID("00000050", ref err));
        Assert.Contains("不存在", err);

        // With the deadline the server's own reason stands alone; without it an expired card is valid.
        err = "";
        Assert.True(member.IsValidMID(id, true, ref err), err);
        Assert.False(member.IsValidMID(expired, true, ref err));
        Assert.Contains("过期", err);
        // The message carries the server's reason only, with no error code attached.
        Assert.DoesNotContain("错误代码", err);
        err = "";
        Assert.False(member.IsValidMID(NewID(), true, ref err));
        Assert.Contains("不存在", err);
        Assert.DoesNotContain("错误代码", err);
        err = "";
        // Without the deadline flag, the expiry date is not checked.
        Assert.True(member.IsValidMID(expired, ref err), err);

        // The network check sees a member another client added; the cached list does not.
        string elsewhere = NewID();
        Add(Fresh(), elsewhere, "孙七");
        Assert.True(member.MemberIDExistInNetwork(elsewhere, ref err), err);
        Assert.False(member.MemberIDExist(elsewhere, ref err));
    }

    [Fact]
    public void LevelPasswordAndNewNumber()
    {
        ClassMemberBaseInfo member = Loaded();
        string id = NewID(), renamed = NewID(), taken = NewID(), err = "";
        Add(member, id, "周八", 5);
        Add(member, taken, "吴九");

        // The level change reaches both the cache and the server.
        Assert.True(member.UpdateMemberLevel(id, "金卡", ref err), err);
        Assert.Equal("金卡", member.Decode(id)["当前等级"]);
        Assert.Equal("金卡", Fresh().Decode(id)["当前等级"]);

        Assert.Equal("111", member.GetMemberPassword(id, ref err));
        // A wrong old password is refused.
        Assert.False(member.ChangePassword(id, "999", "333", ref err));
        err = "";
        Assert.True(member.ChangePassword(id, "111", "333", ref err), err);
        Assert.Equal("333", member.Decode(id)["密码"]);
        Assert.Equal("333", member.GetMemberPassword(id, ref err));
        Assert.True(member.ClearPassword(id, ref err), err);
        // After clearing, the password reads as empty with no error.
        Assert.Equal("", member.GetMemberPassword(id, ref err));
        Assert.Equal("", err);

        // A new number takes the points along; a number in use is refused.
        Assert.False(member.UpdateMemberID(id, taken, ref err));
        err = "";
        Assert.True(member.UpdateMemberID(id, renamed, ref err), err);
        Assert.Equal("周八", member.Decode(renamed)["姓名"]);
        // The old number is gone on the server.
        Assert.Null(Fresh().Decode(id));
        // The 5 points follow the member to the new number.
        Assert.Equal(new[] { 5m, 5m }, Points(member, renamed));
    }

    [Fact]
    public void ValidityDates()
    {
        ClassMemberBaseInfo member = Loaded();
        string dated = NewID(), forever = NewID(), err = "";
        Add(member, dated, "郑十", 0, new DateTime(2025, 1, 1));
        Add(member, forever, "钱一");

        // 30 days are added: 2025-01-01 becomes 2025-01-31. The 2999-12-31 card keeps its date.
        Assert.True(member.MemberValidAddDays(IDs(dated, forever), 30, ref err), err);
        Assert.Equal(new DateTime(2025, 1, 31), member.Decode(dated)["有效期"]);
        ClassMemberBaseInfo fresh = Fresh();
        Assert.Equal(new object[] { new DateTime(2025, 1, 31), new DateTime(2999, 12, 31) },
            new[] { fresh.Decode(dated)["有效期"], fresh.Decode(forever)["有效期"] });

        // Setting a date overrides both cards, the far-dated one included.
        Assert.True(member.SetMemberValidDate(IDs(dated, forever), new DateTime(2027, 6, 1), ref err), err);
        fresh = Fresh();
        Assert.Equal(new object[] { new DateTime(2027, 6, 1), new DateTime(2027, 6, 1) },
            new[] { fresh.Decode(dated)["有效期"], fresh.Decode(forever)["有效期"] });

        // One unknown number fails the whole request and changes nothing.
        Assert.False(member.SetMemberValidDate(IDs(dated, NewID()), new DateTime(2028, 1, 1), ref err));
        Assert.Equal(new DateTime(2027, 6, 1), Fresh().Decode(dated)["有效期"]);
    }

    static Action<Form> Choose(string id)
    {
        return form =>
        {
            // The dialog must hold exactly one grid, and its first cell holds the member number.
            // Single throws otherwise.
            DataGridView grid = StandIn.AllControls(form).OfType<DataGridView>().Single();
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == id).Cells[0];
            StandIn.AllControls(form).OfType<Button>().Single(b => b.Text == "选择").PerformClick();
        };
    }

    [Fact]
    public void FindAndPickAmongSeveral()
    {
        ClassMemberBaseInfo member = Loaded();
        // Both names carry the tag, so the search finds exactly these two members.
        string tag = Guid.NewGuid().ToString("N").Substring(0, 8), first = NewID(), second = NewID(), err = "";
        Add(member, first, "冯" + tag);
        Add(member, second, "陈" + tag, 7);

        DataSet found = member.FindMember(tag, ref err);
        Assert.Equal("", err);
        // Results come back ordered by number with ordinal comparison, and the number sits in
        // 往来单位名称.
        Assert.Equal(new[] { first, second }.OrderBy(s => s, StringComparer.Ordinal),
            found.Tables[0].Rows.Cast<DataRow>().Select(r => r["往来单位名称"].ToString()));
        Assert.Equal(7m, found.Tables[0].Select("往来单位名称 = '" + second + "'")[0]["当前总积分"]);
        // A lower-case number finds exactly one member.
        Assert.Single(member.FindMember(second.ToLower(), ref err).Tables[0].Rows);

        StandIn.WithDialogs(Choose(second), () => new FormChooseMemberInMultiCode(member, found).ShowDialog());
        Assert.Equal(second, member.SelectedMemberID);
        // Cancelling clears the selection to "".
        StandIn.WithDialogs(form => StandIn.Click(form, DialogResult.Cancel), () => new FormChooseMemberInMultiCode(member, found).ShowDialog());
        Assert.Equal("", member.SelectedMemberID);
    }

    [Fact]
    public void PointsPostedFromBills()
    {
        ClassMemberBaseInfo member = Loaded();
        string id = NewID(), other = NewID(), bill = "XS" + NewID(), err = "";
        Add(member, id, "褚二", 10);
        Add(member, other, "卫三");

        // Posting 100 points onto 10 gives 110 total and 110 usable.
        Assert.True(member.InsertIntegral(id, DateTime.Today, "销售", bill, "销售金额100.00元", 100, 0, 100, 0, "", ref err), err);
        Assert.Equal(new[] { 110m, 110m }, Points(member, id));
        // The same bill cannot be posted twice.
        Assert.False(member.InsertIntegral(id, DateTime.Today, "销售", bill, "", 100, 0, 100, 0, "", ref err));
        // The list is fetched again after a posting, so it shows the new totals.
        err = "";
        Assert.True(member.Load(ref err), err);
        Assert.Equal(110m, member.Decode(id)["当前总积分"]);

        string owner = "";
        // The lookup also reports which member the bill's points belong to.
        Assert.True(member.IntegralItemExist("销售", bill, ref owner, ref err), err);
        Assert.Equal(id, owner);
        Assert.True(member.MemberIDUsed(id, ref err));
        // A member named by a bill cannot be deleted.
        Assert.False(member.Delete(id, ref err));
        Assert.Contains("已被业务单据使用", err);

        // Rewriting the bill for another member moves its points there.
        err = "";
        // New member first, old member second: id falls back to 10 and other gets 50.
        Assert.True(member.UpdateIntegral(other, id, DateTime.Today, "销售", "销售", bill, "销售金额50.00元", 50, 0, 50, 0, "", ref err), err);
        Assert.Equal(new[] { 10m, 10m }, Points(member, id));
        Assert.Equal(new[] { 50m, 50m }, Points(member, other));

        // Deleting under the wrong member is refused. Only the owner's posting can be deleted.
        Assert.False(member.DeleteIntegral(id, "销售", bill, "", ref err));
        err = "";
        Assert.True(member.DeleteIntegral(other, "销售", bill, "", ref err), err);
        Assert.Equal(new[] { 0m, 0m }, Points(member, other));
        Assert.False(member.IntegralItemExist("销售", bill, ref owner, ref err));
        Assert.Equal("", err);
        // With the posting gone, the member is no longer in use.
        Assert.False(member.MemberIDUsed(id, ref err));
    }

    [Fact]
    public void PointsBookRunsFromTheTotalsBeforeIt()
    {
        ClassMemberBaseInfo member = Loaded();
        string id = NewID(), err = "";
        Add(member, id, "蒋四", 10);
        DateTime day = new DateTime(2024, 3, 10);
        Assert.True(member.InsertIntegral(id, day.AddDays(-5), "销售", "A" + id, "", 20, 0, 20, 0, "", ref err), err);
        Assert.True(member.InsertIntegral(id, day, "销售", "B" + id, "", 30, 0, 30, 0, "", ref err), err);
        Assert.True(member.InsertIntegral(id, day.AddDays(1), "退货", "C" + id, "", -5, 0, -5, 0, "", ref err), err);

        // The opening total is 10 + 20 = 30 from the posting before the range. B brings it to 60
        // and C to 55.
        Assert.True(member.GetMemberIntegralBook(id, day, day.AddDays(1), ref err), err);
        DataRow[] lines = member.MemberIntegralBookDS.Tables[0].Select();
        Assert.Equal(new[] { "B" + id, "C" + id }, lines.Select(r => r["票据编号"].ToString()));
        Assert.Equal(new[] { 60m, 55m }, lines.Select(r => (decimal)r["总积分余额"]));

        // The same range again is answered from the cache; another range asks the server.
        Assert.True(member.InsertIntegral(id, day, "销售", "D" + id, "", 1, 0, 1, 0, "", ref err), err);
        Assert.True(member.GetMemberIntegralBook(id, day, day.AddDays(1), ref err), err);
        Assert.Equal(2, member.MemberIntegralBookDS.Tables[0].Rows.Count);
        // For the day alone the opening is still 30. B gives 60 and D gives 61.
        Assert.True(member.GetMemberIntegralBook(id, day, day, ref err), err);
        Assert.Equal(new[] { 60m, 61m }, member.MemberIntegralBookDS.Tables[0].Select().Select(r => (decimal)r["总积分余额"]));
    }

    [Fact]
    public void PrepaidInfoAndClearingBalances()
    {
        ClassMemberBaseInfo member = Loaded();
        string id = NewID(), err = "", name = "", level = "";
        // The balance is preset to -1, so reading 0 proves the call wrote it.
        decimal balance = -1;
        Add(member, id, "沈五", 20);

        Assert.True(member.GetMemberPrepaidInfo(id, ref name, ref level, ref balance, ref err), err);
        Assert.Equal(new object[] { "沈五", "普通", 0m }, new object[] { name, level, balance });
        Assert.False(member.GetMemberPrepaidInfo(NewID(), ref name, ref level, ref balance, ref err));
        // An unknown member is not an error. The name reads "无此会员" and err stays empty.
        Assert.Equal(new object[] { "无此会员", "", "" }, new object[] { name, level, err });
        decimal total = 1, usage = 1;
        Assert.False(member.GetMemberIntegralInfo(NewID(), ref name, ref level, ref total, ref usage, ref err));
        // Total and usage are preset to 1 and come back as 0.
        Assert.Equal(new object[] { "无此会员", 0m, 0m, "" }, new object[] { name, total, usage, err });

        // Clearing sets points to 0 and the level to "无等级", both in the cache and on the server.
        Assert.True(member.ClearIntegralAndMoneyBalance(IDs(id), ref err), err);
        Assert.Equal(new object[] { 0m, 0m, "无等级" },
            new[] { member.Decode(id)["当前总积分"], member.Decode(id)["当前可用积分"], member.Decode(id)["当前等级"] });
        DataRow row = Fresh().Decode(id);
        Assert.Equal(new object[] { 0m, 0m, "无等级" }, new[] { row["当前总积分"], row["当前可用积分"], row["当前等级"] });
        // One unknown number fails the batch.
        Assert.False(member.ClearIntegralAndMoneyBalance(IDs(id, NewID()), ref err));
    }

    [Fact]
    public void PointsRuleIsKeptAsTheSystemParameters()
    {
        ClassMemberBaseInfo member = Loaded();
        string err = "";
        Assert.True(member.LoadIntegralRule(ref err), err);
        DataRow before = member.MemberIntegralRuleDS.Tables[0].Rows[0];
        // The old rule is copied so finally can restore it, because the rule is shared server
        // state.
        object[] kept = before.ItemArray;
        try
        {
            Assert.True(member.UpdateIntegralRule("按金额", new DateTime(2024, 1, 1), "充值金额", 2.5m, "开启", ref err), err);
            // The rule stays cached until it is marked stale.
            Assert.True(member.LoadIntegralRule(ref err), err);
            Assert.Equal(kept, member.MemberIntegralRuleDS.Tables[0].Rows[0].ItemArray);
            // Marking the rule stale forces the next load to fetch it.
            member.IntegralRuleLoaded = false;
            Assert.True(member.LoadIntegralRule(ref err), err);
            DataRow rule = member.MemberIntegralRuleDS.Tables[0].Rows[0];
            Assert.Equal(new object[] { "按金额", new DateTime(2024, 1, 1), "充值金额", 2.5m, "开启" },
                new[] { rule["积分方式"], rule["开始日期"], rule["自动升级方式"], rule["积分比例"], rule["功能状态"] });
            // The auto-grade mode and the rate are also read back as system parameters.
            Assert.True(ClassStaticData.SystemParameter.LoadAllParameters(ref err), err);
            Assert.Equal(new object[] { "充值金额", 2.5m }, new object[] { ClassStaticData.SystemParameter.MemberAutoGrade, ClassStaticData.SystemParameter.MemberIntegralRate });
        }
        finally
        {
            // If the stored start date is not a DateTime, today's date is used instead.
            Assert.True(member.UpdateIntegralRule(kept[0].ToString(), kept[1] as DateTime? ?? DateTime.Today, kept[2].ToString(), (decimal)kept[3],
                kept[4].ToString(), ref err), err);
            Assert.True(ClassStaticData.SystemParameter.LoadAllParameters(ref err), err);
        }
    }

    [Fact]
    public void OnlineStateOfAMember()
    {
        ClassMemberBaseInfo member = Loaded();
        string id = NewID(), info = "x", err = "";
        // Presets of "x" and true show that the call writes the empty info and both false flags.
        bool allow = true, forbid = true;
        Add(member, id, "韩六");
        Assert.True(member.LoadSelectedMemberState(ref info, ref allow, ref forbid, id, ref err), err);
        Assert.Equal(new object[] { "", false, false }, new object[] { info, allow, forbid });

        Assert.True(ClassStaticData.Bargainer.SetOnlineInfo("新增", true, id, "pw", false, "否", "会员", ref err), err);
        Assert.True(member.LoadSelectedMemberState(ref info, ref allow, ref forbid, id, ref err), err);
        Assert.Equal(new object[] { "pw", true, false }, new object[] { info, allow, forbid });
        // An unknown member returns false.
        Assert.False(member.LoadSelectedMemberState(ref info, ref allow, ref forbid, NewID(), ref err));
    }
}
