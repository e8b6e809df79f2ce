using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.Amortize;
using Xunit;

public class AmortizeTests
{
    /// <summary>
    /// Bills are dated Day or Day plus some hours, so they fall inside the Day to Next window that
    /// every Load here asks for.
    /// </summary>
    static readonly DateTime Day = DateTime.Today.AddDays(-4), Next = Day.AddDays(1);

    static string NewPayee()
    {
        // A random eight-character suffix keeps each run's payee apart from rows that earlier runs
        // left behind.
        return "房东" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static int IndexOf(ClassAmortize amortize, string id)
    {
        // Returns -1 when the bill is not in the list, which is how the tests show that a delete
        // took effect.
        return amortize.AmortizeListDS.Tables[0].Rows.Cast<DataRow>().ToList().FindIndex(r => r["摊销付款单编号"].ToString() == id);
    }

    /// <summary>The bill's plan lines as a fresh load gives them.</summary>
    static ClassAmortizeDetail Plan(string id)
    {
        string err = "";
        ClassAmortizeDetail plan = new ClassAmortizeDetail();
        plan.Init(StandIn.Server, ClassStaticData.SystemParameter.UserInfoString, id);
        Assert.True(plan.Load(ref err), err);
        return plan;
    }

    [Fact]
    public void AmortizedPaymentIsAddedUpdatedAndDeleted()
    {
        StandIn.SignIn();
        ClassAmortize amortize = ClassStaticData.Amortize;
        string err = "", payee = NewPayee();
        string id = amortize.GetNewAmortizeID(ref err);
        // The ID is the prefix TXFK, then today's date as yyyyMMdd, then four digits.
        Assert.Matches("^TXFK" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", id);
        Assert.False(amortize.AmortizeIDExist(id, ref err));
        Assert.True(amortize.Load(Day, Next, ref err), err);
        Assert.True(amortize.Add(id, Day.AddHours(10), payee, "房租", "经营费用", 1200m, "半年房租", "银行", StandIn.Staff, "按月", ref err), err);
        Assert.True(amortize.AmortizeIDExist(id, ref err), err);
        // The list keeps one detail object per bill row; this is checked again after the delete.
        Assert.Equal(amortize.RowCount, amortize.AmortizeDetail.Count);

        // A second instance reads the bill back from the store, so the values checked are not just
        // the ones the first instance holds in memory.
        ClassAmortize fresh = new ClassAmortize(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(Day, Next, ref err), err);
        DataRow row = fresh.AmortizeListDS.Tables[0].Rows[IndexOf(fresh, id)];
        Assert.Equal(new object[] { Day.AddHours(10), payee, "房租", "经营费用", 1200m, "半年房租", "银行", StandIn.Staff, "按月" },
            new[] { row["付款日期"], row["收款单位"], row["支出分类"], row["核算类别"], row["付款金额"], row["摘要"], row["支出账户"], row["经手人"], row["备注"] });

        Assert.True(amortize.Update(id, Day.AddHours(10), payee, "房租", "经营费用", 1500m, "改", "现金", StandIn.Staff, "", ref err), err);
        DataSet all = new DataSet();
        Assert.True(amortize.LoadAllData(Day, Next, ref all, ref err), err);
        Assert.Equal(1500m, all.Tables[0].Select("摊销付款单编号 = '" + id + "'").Single()["付款金额"]);

        Assert.True(amortize.Delete(id, ref err), err);
        Assert.Equal(-1, IndexOf(amortize, id));
        Assert.Equal(amortize.RowCount, amortize.AmortizeDetail.Count);
        // Loaded is cleared so that this Load reads the store again.
        fresh.Loaded = false;
        Assert.True(fresh.Load(Day, Next, ref err), err);
        Assert.Equal(-1, IndexOf(fresh, id));
        Assert.False(amortize.AmortizeIDExist(id, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void AutomaticPlanSplitsTheMoneyAndPaidPlanLinesMoveMoneyOut()
    {
        StandIn.SignIn();
        ClassAmortize amortize = ClassStaticData.Amortize;
        string err = "", payee = NewPayee();
        string id = amortize.GetNewAmortizeID(ref err);
        Assert.True(amortize.Load(Day, Next, ref err), err);
        Assert.True(amortize.Add(id, Day, payee, "房租", "经营费用", 100m, "季度房租", "银行", StandIn.Staff, "", ref err), err);
        Assert.True(amortize.AutoInsertPlan(id, Day, 3, payee, "银行", "房租", "经营费用", 100m, StandIn.Staff, ref err), err);

        // The plan comes through the bill's own detail object, loaded on first use.
        ClassAmortizeDetail plan = (ClassAmortizeDetail)amortize.AmortizeDetail[IndexOf(amortize, id)];
        Assert.True(plan.Load(ref err), err);
        DataRow[] lines = plan.AmortizeDetailListDS.Tables[0].Select();
        Assert.Equal(new[] { id + "-01", id + "-02", id + "-03" }, lines.Select(r => r["付款单编号"].ToString()));
        Assert.Equal(new object[] { Day, Day.AddMonths(1), Day.AddMonths(2) }, lines.Select(r => r["付款日期"]));
        // 100 split three ways gives 33.33 twice, and the last line takes the remainder, 33.34, so
        // the lines add up to exactly 100.
        Assert.Equal(new object[] { 33.33m, 33.33m, 33.34m }, lines.Select(r => r["付款金额"]));
        Assert.All(lines, r => Assert.Equal("摊销计划", r["业务分类"]));
        Assert.Equal(100m, plan.TotalMoney());
        Assert.Empty(PayableTests.MoneyLines(id + "-01"));

        // Paying a line posts its payout; a line added to the bill gets the next ID.
        Assert.True(plan.Update(id + "-01", Day, payee, "摊销付款", "房租", "经营费用", 33.33m, "第1期", "银行", StandIn.Staff, "", ref err), err);
        DataRow money = Assert.Single(PayableTests.MoneyLines(id + "-01"));
        Assert.Equal(new object[] { "银行", 33.33m }, new[] { money["账户名称"], money["支出金额"] });
        string payID = id;
        Assert.True(plan.Add(ref payID, Day.AddDays(3), payee, "摊销付款", "房租", "经营费用", 5m, "杂费", "现金", StandIn.Staff, "", ref err), err);
        // The new line takes the suffix after the highest one present: -03 leads to -04.
        Assert.Equal(id + "-04", payID);
        Assert.Equal(105m, plan.TotalMoney());
        Assert.Single(PayableTests.MoneyLines(payID));
        Assert.True(plan.Delete(payID, ref err), err);
        Assert.Empty(PayableTests.MoneyLines(payID));

        // A new plan replaces only the lines still due.
        Assert.True(amortize.AutoInsertPlan(id, Day.AddMonths(1), 2, payee, "银行", "房租", "经营费用", 60m, StandIn.Staff, ref err), err);
        lines = Plan(id).AmortizeDetailListDS.Tables[0].Select();
        Assert.Equal(new object[] { "摊销付款", "摊销计划", "摊销计划" }, lines.Select(r => r["业务分类"]));
        Assert.Equal(new object[] { 33.33m, 30m, 30m }, lines.Select(r => r["付款金额"]));

        Assert.True(amortize.Delete(id, ref err), err);
        // Deleting the bill takes its plan lines and their money lines with it.
        Assert.Empty(Plan(id).AmortizeDetailListDS.Tables[0].Rows);
        Assert.Empty(PayableTests.MoneyLines(id + "-01"));
        Assert.Equal("", err);
    }
}
