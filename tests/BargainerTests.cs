using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.BargainerInfo;
using Xunit;

public class BargainerTests
{
    static string Tag()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>The shared object with every bargainer, active or not, loaded.</summary>
    static ClassBargainer Loaded()
    {
        StandIn.SignIn();
        ClassBargainer bargainer = ClassStaticData.Bargainer;
        string err = "";
        // State 0 loads every bargainer. The Fresh loads below show that 1 gives only active ones
        // and 2 only inactive ones.
        Assert.True(bargainer.Load("%", "%", "%", "%", 0, ref err), err);
        return bargainer;
    }

    /// <summary>A second view of the server's data: a new object with a fresh load.</summary>
    static ClassBargainer Fresh(string vendor = "%", string buyer = "%", int state = 0)
    {
        // This object is separate from the shared one, so its list is the server's state at this
        // moment.
        ClassBargainer fresh = new ClassBargainer(ClassStaticData.SystemParameter);
        string err = "";
        Assert.True(fresh.Load(vendor, buyer, "%", "%", state, ref err), err);
        return fresh;
    }

    static DataRow Row(ClassBargainer bargainer, string name)
    {
        // The name goes straight into the filter text, so it must contain no single quote.
        return bargainer.BargainerListDS.Tables[0].Select("往来单位名称 = '" + name + "'").SingleOrDefault();
    }

    static void Add(ClassBargainer bargainer, string name, string vendor, string buyer)
    {
        string err = "";
        // The arguments are positional: name, the supplier flag, then the customer flag. The first
        // row check shows the fourth argument stored as 是否有资金往来 and a new bargainer stored as
        // active.
        Assert.True(bargainer.Add(name, vendor, buyer, "是", "否", "张三", "男", new DateTime(2020, 1, 2), new DateTime(1990, 3, 4), "110", "a@b.cn",
            "", "10000", "ZS", "李四", "工行", "6222", "T1", "12345", "67890", "北京路1号", "100000", "http://a.cn", "老客户", ref err), err);
    }

    static decimal Balance(ClassBargainer bargainer, string name)
    {
        decimal balance = 0;
        string err = "";
        Assert.True(bargainer.GetBargainerBalance(name, ref balance, ref err), err);
        return balance;
    }

    [Fact]
    public void AddUpdateAndDeleteBargainer()
    {
        ClassBargainer bargainer = Loaded();
        string tag = Tag(), name = "华丰" + tag, err = "";
        Add(bargainer, name, "是", "否");
        DataRow row = Row(Fresh(), name);
        Assert.Equal(new object[] { "是", "否", "是", "李四", "工行", "是", new DateTime(1990, 3, 4) },
            new[] { row["是否为供货商"], row["是否为顾客"], row["是否有资金往来"], row["负责人"], row["开户行"], row["有效"], row["生日"] });
        // The same name cannot be added twice, whatever the other fields hold.
        Assert.False(bargainer.Add(name, "是", "否", "否", "否", "", "", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", ref err));

        Assert.True(bargainer.Update(name, "否", "是", "否", "否", "王五", "女", new DateTime(2021, 5, 6), new DateTime(1991, 7, 8), "220", "w@b.cn",
            "m", "20000", "WW", "赵六", "农行", "6228", "T2", "54321", "09876", "南京路2号", "200000", "http://b.cn", "新客户", ref err), err);
        row = Row(Fresh(), name);
        Assert.Equal(new object[] { "否", "是", "赵六", "农行", "王五", "新客户" },
            new[] { row["是否为供货商"], row["是否为顾客"], row["负责人"], row["开户行"], row["姓名"], row["说明"] });

        // The part update changes the personal details and leaves the business ones.
        Assert.True(bargainer.Update(name, "孙七", "男", new DateTime(2022, 1, 1), new DateTime(1992, 2, 2), "330", "s@b.cn", "", "30000", "SQ",
            "13900000000", "广州路3号", "300000", ref err), err);
        row = Row(Fresh(), name);
        Assert.Equal(new object[] { "孙七", "13900000000", "广州路3号", "赵六", "是" },
            new[] { row["姓名"], row["联系电话"], row["邮政地址"], row["负责人"], row["是否为顾客"] });

        // Nothing names it, so it can go altogether.
        Assert.True(bargainer.BargainerCanBeDeleted(name, ref err), err);
        Assert.True(bargainer.Delete(name, ref err), err);
        Assert.False(bargainer.BargainerNameExist(name));
        Assert.Null(Row(Fresh(), name));
        // After a real delete the state is empty. Compare "否" for a bargainer that was only
        // deactivated.
        Assert.Equal("", bargainer.BargainerNameState(name, ref err));
        // The part update fails for a name that no longer exists.
        Assert.False(bargainer.Update(name, "", "", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "", "", ref err));
    }

    [Fact]
    public void DeletingABargainerInUseKeepsItInactiveUntilActivated()
    {
        ClassBargainer bargainer = Loaded();
        string name = "老周" + Tag(), err = "";
        Add(bargainer, name, "否", "是");
        // An opening receivable gives the bargainer a reference, so it can no longer be removed
        // outright.
        Assert.True(bargainer.InitReceivableMoney(name, 10m, ref err), err);
        Assert.False(bargainer.BargainerCanBeDeleted(name, ref err));

        err = "";
        // The delete still succeeds, but it only deactivates the bargainer.
        Assert.True(bargainer.Delete(name, ref err), err);
        Assert.Equal("否", bargainer.BargainerNameState(name, ref err));
        Assert.Null(Row(Fresh(state: 1), name));
        Assert.Equal("否", Row(Fresh(state: 2), name)["有效"]);

        Assert.True(bargainer.ActiveBargainer(name, ref err), err);
        Assert.Equal("是", Row(Fresh(state: 1), name)["有效"]);
        // Reactivation keeps the opening amount. A receivable of 10 counts as −10 in the balance.
        Assert.Equal(-10m, Balance(bargainer, name));
    }

    [Fact]
    public void LoadFiltersByKindFromTheListItHolds()
    {
        ClassBargainer bargainer = Loaded();
        string tag = Tag(), vendor = "供方" + tag, buyer = "买方" + tag, err = "";
        Add(bargainer, vendor, "是", "否");
        Add(bargainer, buyer, "否", "是");

        // This overload has no state argument. RowCount follows the filtered table.
        Assert.True(bargainer.Load("是", "%", "%", "%", ref err), err);
        Assert.True(bargainer.BargainerNameExist(vendor));
        Assert.False(bargainer.BargainerNameExist(buyer));
        Assert.Equal(bargainer.BargainerListDS.Tables[0].Rows.Count, bargainer.RowCount);
        Assert.True(bargainer.Load("%", "是", "%", "%", ref err), err);
        Assert.True(bargainer.BargainerNameExist(buyer));
        Assert.False(bargainer.BargainerNameExist(vendor));
        Assert.Equal("客户资金往来单位", bargainer.GetBargainerCategory(buyer));

        // The full list is downloaded once: another filter does not show what was added elsewhere.
        string elsewhere = "别处" + tag;
        // The add goes through another object, so the shared object's held list never sees it.
        Add(Fresh(), elsewhere, "否", "是");
        Assert.True(bargainer.Load("%", "%", "%", "%", ref err), err);
        Assert.False(bargainer.BargainerNameExist(elsewhere));
        Assert.True(Fresh("%", "是").BargainerNameExist(elsewhere));

        ComboBox combo = new ComboBox();
        // Fill mode 1 uses the "- 请输入或选择 -" prompt.
        Fresh("是").FillComboBox(ref combo, 1, true);
        Assert.Equal("- 请输入或选择 -", combo.Items[0]);
        Assert.Contains(vendor, combo.Items.Cast<string>());
        Assert.DoesNotContain(buyer, combo.Items.Cast<string>());
    }

    static Action<Form> Choose(string name)
    {
        return form =>
        {
            DataGridView grid = StandIn.AllControls(form).OfType<DataGridView>().Single();
            // The tag makes each name unique, so Single finds one row. It throws if the grid has
            // none.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == name).Cells[0];
            StandIn.AllControls(form).OfType<Button>().Single(b => b.Text == "选择").PerformClick();
        };
    }

    [Fact]
    public void DecodeOneOrPickAmongSeveral()
    {
        ClassBargainer bargainer = Loaded();
        string tag = Tag(), first = "东方商行" + tag, second = "西方商行" + tag;
        Add(bargainer, first, "是", "否");
        Add(bargainer, second, "是", "否");
        ClassBargainer fresh = Fresh();
        // An exact name returns the very row held in fresh's DataSet.
        Assert.Same(Row(fresh, first), fresh.Decode("东方商行" + tag));
        Assert.Null(fresh.Decode("无此单位" + tag));

        DataRow picked = null;
        // "商行" plus the tag matches both entries, so Decode shows the pick dialog.
        StandIn.WithDialogs(Choose(second), () => picked = fresh.Decode("商行" + tag));
        Assert.Same(Row(fresh, second), picked);
        // Cancelling the dialog gives null.
        StandIn.WithDialogs(form => StandIn.Click(form, DialogResult.Cancel), () => picked = fresh.Decode("商行" + tag));
        Assert.Null(picked);
    }

    [Fact]
    public void RenameCarriesTheJournalsAlong()
    {
        ClassBargainer bargainer = Loaded();
        string tag = Tag(), name = "旧名" + tag, renamed = "新名" + tag, taken = "占用" + tag, err = "";
        Add(bargainer, name, "否", "是");
        Add(bargainer, taken, "否", "是");
        Assert.True(bargainer.InitReceivableMoney(name, 100m, ref err), err);

        // Renaming onto a name already in use fails.
        Assert.False(bargainer.UpdateBargainerName(name, taken, ref err));
        err = "";
        Assert.True(bargainer.UpdateBargainerName(name, renamed, ref err), err);
        Assert.True(bargainer.BargainerNameExist(renamed));
        // The balance moves with the name and the old name reads 0. The stored opening receivable
        // stays positive (100) while the balance shows −100.
        Assert.Equal(-100m, Balance(bargainer, renamed));
        Assert.Equal(0m, Balance(bargainer, name));
        ClassBargainer fresh = Fresh();
        Assert.Null(Row(fresh, name));
        Assert.Equal(100m, Row(fresh, renamed)["应收账款初始化余额"]);
        // An unknown source name fails.
        Assert.False(bargainer.UpdateBargainerName("无此单位" + tag, "随便" + tag, ref err));
    }

    [Fact]
    public void OpeningBalancesMakeTheBalanceAndRewritingReplacesThem()
    {
        ClassBargainer bargainer = Loaded();
        string name = "往来" + Tag(), err = "";
        Add(bargainer, name, "是", "是");
        Assert.True(bargainer.InitDueMoney(name, 50m, ref err), err);
        Assert.Equal(50m, Balance(bargainer, name));
        // Rewriting an opening amount replaces it rather than adding to it: 50 then 80 gives 80.
        Assert.True(bargainer.InitDueMoney(name, 80m, ref err), err);
        Assert.Equal(80m, Balance(bargainer, name));
        // The balance is due − receivable − lent/borrowed: 80 − 30 = 50, then 80 − 30 − 20 = 30,
        // then 80 − 30 − (−10) = 60.
        Assert.True(bargainer.InitReceivableMoney(name, 30m, ref err), err);
        Assert.Equal(50m, Balance(bargainer, name));
        // Money lent (positive) is owed to the company; money borrowed (negative) is owed by it.
        Assert.True(bargainer.InitBLMoney(name, 20m, ref err), err);
        Assert.Equal(30m, Balance(bargainer, name));
        Assert.True(bargainer.InitBLMoney(name, -10m, ref err), err);
        Assert.Equal(60m, Balance(bargainer, name));

        DataRow row = Row(Fresh(), name);
        Assert.Equal(new object[] { 80m, 30m, -10m }, new[] { row["应付账款初始化余额"], row["应收账款初始化余额"], row["资金往来初始化余额"] });
        // The shared object's own row is updated without a reload.
        Assert.Equal(80m, Row(bargainer, name)["应付账款初始化余额"]);
        Assert.False(bargainer.InitDueMoney("无此单位" + name, 1m, ref err));
    }

    [Fact]
    public void AutoAddWhileABillIsEntered()
    {
        ClassBargainer bargainer = Loaded();
        string tag = Tag(), err = "";
        string buyer = "客" + tag, declined = "拒" + tag, removed = "删" + tag, kept = "留" + tag;
        foreach (string name in new[] { buyer, declined, removed, kept })
            Add(bargainer, name, "否", "是");
        // With a receivable these two are only deactivated, not removed.
        foreach (string name in new[] { removed, kept })
        {
            Assert.True(bargainer.InitReceivableMoney(name, 5m, ref err), err);
            Assert.True(bargainer.Delete(name, ref err), err);
        }
        // Only suppliers are loaded, so typing a customer's name goes through the confirm step
        // below.
        Assert.True(bargainer.Load("是", "%", "%", "%", ref err), err);
        ComboBox combo = new ComboBox();
        bargainer.FillComboBox(ref combo);

        // A new name is added as a supplier, its name also its number.
        combo.Text = "新供方" + tag;
        Assert.True(bargainer.UpdateList(ref combo, ref err), err);
        Assert.Contains("新供方" + tag, combo.Items.Cast<string>());
        DataRow row = Row(Fresh(), "新供方" + tag);
        Assert.Equal(new object[] { "新供方" + tag, "是", "否", "系统自动增加项目" }, new[] { row["往来单位编号"], row["是否为供货商"], row["是否为顾客"], row["说明"] });

        // An active customer becomes a supplier too once the user confirms; declining changes nothing.
        combo.Text = buyer;
        StandIn.WithDialogs(box => StandIn.Click(box, DialogResult.Yes), () => Assert.True(bargainer.UpdateList(ref combo, ref err), err));
        Assert.Equal("是", Row(Fresh(), buyer)["是否为供货商"]);
        combo.Text = declined;
        StandIn.WithDialogs(box => StandIn.Click(box, DialogResult.No), () => Assert.True(bargainer.SystemAutoAdd(declined, true, ref err), err));
        Assert.Equal("否", Row(Fresh(), declined)["是否为供货商"]);

        // A deleted one comes back as a supplier when the user agrees; refusing fails.
        combo.Text = removed;
        StandIn.WithDialogs(box => StandIn.Click(box, DialogResult.Yes), () => Assert.True(bargainer.UpdateList(ref combo, ref err), err));
        row = Row(Fresh(), removed);
        Assert.Equal(new object[] { "是", "是" }, new[] { row["有效"], row["是否为供货商"] });
        // Refusing to restore fails with "用户取消恢复操作", and the bargainer stays inactive.
        StandIn.WithDialogs(box => StandIn.Click(box, DialogResult.No), () => Assert.False(bargainer.SystemAutoAdd(kept, false, ref err)));
        Assert.Contains("用户取消恢复操作", err);
        Assert.Equal("否", Row(Fresh(), kept)["有效"]);
    }

    [Fact]
    public void OtherBargainers()
    {
        StandIn.SignIn();
        ClassBargainer bargainer = ClassStaticData.Bargainer;
        string tag = Tag(), name = "物业" + tag, err = "";
        Assert.True(bargainer.LoadOther(ref err), err);
        Assert.True(bargainer.AddOther(name, "刘一", "建行", "6217", "T3", "l@b.cn", "", "", "5551", "5552", "上海路4号", "400000", "", "WY", ref err), err);
        // A duplicate other-bargainer name is refused. Err is then cleared for the next check.
        Assert.False(bargainer.AddOther(name, "", "", "", "", "", "", "", "", "", "", "", "", "", ref err));
        err = "";
        Assert.True(bargainer.UpdateOther(name, "陈二", "建行", "6217", "T3", "", "", "", "5553", "", "", "", "", "WY", ref err), err);
        Assert.True(bargainer.UpdateOtherBargainerName(name, "水电" + tag, ref err), err);

        ClassBargainer fresh = new ClassBargainer(ClassStaticData.SystemParameter);
        Assert.True(fresh.LoadOther(ref err), err);
        // After the rename only the new name exists.
        Assert.False(fresh.OtherBargainerNameExist(name));
        DataRow row = fresh.OtherDecode("水电" + tag);
        Assert.Equal(new object[] { "陈二", "5553" }, new[] { row["负责人"], row["联系电话"] });

        // Typed into a bill: a new name is added on the fly.
        ComboBox combo = new ComboBox();
        fresh.FillOtherComboBox(ref combo, 1);
        combo.Text = "快递" + tag;
        Assert.True(fresh.UpdateOtherBargainerList(ref combo, ref err), err);
        ClassBargainer again = new ClassBargainer(ClassStaticData.SystemParameter);
        Assert.True(again.LoadOther(ref err), err);
        Assert.True(again.OtherBargainerNameExist("快递" + tag));

        Assert.True(again.OtherBargainerDelete("水电" + tag, ref err), err);
        ClassBargainer last = new ClassBargainer(ClassStaticData.SystemParameter);
        Assert.True(last.LoadOther(ref err), err);
        Assert.False(last.OtherBargainerNameExist("水电" + tag));
    }

    [Fact]
    public void CustomerQueriesWithoutSalesAreEmpty()
    {
        ClassBargainer bargainer = Loaded();
        string tag = Tag(), buyer = "顾客" + tag, vendor = "厂家" + tag, gone = "走了" + tag, err = "";
        Add(bargainer, buyer, "否", "是");
        Add(bargainer, vendor, "是", "否");
        Add(bargainer, gone, "否", "是");
        // The opening receivable makes the delete deactivate this one. The buyer list below leaves
        // it out, along with the supplier-only entry.
        Assert.True(bargainer.InitReceivableMoney(gone, 1m, ref err), err);
        Assert.True(bargainer.Delete(gone, ref err), err);

        DateTime from = DateTime.Today.AddMonths(-1), to = DateTime.Today;
        Assert.Equal(0m, bargainer.GetCustomTotalMoney(buyer, from, to, ref err));
        DataSet gifts = new DataSet(), prices = new DataSet();
        Assert.True(bargainer.GetCustomLargess(buyer, from, to, ref gifts, ref err), err);
        Assert.Empty(gifts.Tables[0].Rows);
        Assert.True(bargainer.LoadCustomPriceList(buyer, "", from, to, ref prices, ref err), err);
        Assert.Empty(prices.Tables[0].Rows);

        ComboBox combo = new ComboBox();
        Assert.True(bargainer.FillComboBoxOfBuyerNameList("", ref combo, ref err), err);
        Assert.Contains(buyer, combo.Items.Cast<string>());
        Assert.DoesNotContain(vendor, combo.Items.Cast<string>());
        Assert.DoesNotContain(gone, combo.Items.Cast<string>());
    }

    [Fact]
    public void OnlineQuerySettings()
    {
        StandIn.SignIn();
        ClassBargainer bargainer = ClassStaticData.Bargainer;
        string tag = Tag(), name = "网上" + tag, err = "";
        Assert.False(bargainer.IsValueBargainerNameInOnlineInfo(name, ref err));
        Assert.True(bargainer.SetOnlineInfo("新增", true, name, "pw", false, "是", "往来单位", ref err), err);
        // A second 新增 for a name already held fails.
        Assert.False(bargainer.SetOnlineInfo("新增", true, name, "pw", false, "是", "往来单位", ref err));
        err = "";
        Assert.True(bargainer.SetOnlineInfo("修改", false, name, "pw2", true, "否", "往来单位", ref err), err);
        DataRow row = bargainer.GetOnlineInfo(name, ref err).Tables[0].Rows.Cast<DataRow>().Single();
        Assert.Equal("", err);
        // Per the 修改 call: the password is pw2, "否" is stored as 允许在线查询, and true as 允许查询价格 "是".
        Assert.Equal(new object[] { "pw2", "否", "是" }, new[] { row["密码"], row["允许在线查询"], row["允许查询价格"] });

        Assert.True(bargainer.UpdateOnlineBargainerName(name, "网下" + tag, ref err), err);
        Assert.True(bargainer.IsValueBargainerNameInOnlineInfo("网下" + tag, ref err));
        Assert.True(bargainer.DeleteOnlineInfo("网下" + tag, ref err), err);
        // After delete the table is empty and err carries the not-found message.
        Assert.Empty(bargainer.GetOnlineInfo("网下" + tag, ref err).Tables[0].Rows);
        Assert.Contains("没有获取任何该往来单位的在线信息", err);
    }

    [Fact]
    public void NewMemberNumbersFollowTheHighest()
    {
        ClassBargainer bargainer = Loaded();
        string err = "";
        string id = bargainer.GetNewMemberID(ref err);
        // The ID is 8 digits, zero-padded.
        Assert.Matches("^[0-9]{8}$", id);
        Assert.True(long.Parse(id) >= 50);
        Add(bargainer, id, "否", "是");
        // Adding a bargainer under the issued ID makes the next one higher by one: "00000124" is
        // followed by "00000125".
        Assert.Equal((long.Parse(id) + 1).ToString("00000000"), bargainer.GetNewMemberID(ref err));
    }
}
