using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.Member;
using Xunit;

/// <summary>
/// Every test clears err, signs in again and uses names and months of its own, because the shared
/// ClassStaticData objects and the server data outlive a single test.
/// </summary>
public class MemberSlipTests
{
    // Each test's slips lie in a month of their own far ahead.
    static int year = 2100 + new Random().Next(700);
    /// <summary>
    /// err is one static field that every helper and PointsSlip lambda passes by ref. A test that
    /// ends by asserting it is empty checks that no call left a message behind.
    /// </summary>
    static string err = "";

    /// <summary>
    /// Each call takes the next year, so no two tests share a month. Next(700) gives 0 to 699, so
    /// the first year lies between 2100 and 2799. If year starts at 2345, the calls give March 1 of
    /// 2345, then of 2346.
    /// </summary>
    static DateTime NewMonth()
    {
        return new DateTime(year++, 3, 1);
    }

    static string NewName(string prefix)
    {
        // Eight hex digits of a new GUID make names that differ between tests and runs, for
        // example "商品" followed by eight characters. Such IDs hold only letters and digits, so the
        // quoted filters below need no escaping.
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static string Today()
    {
        // Slip IDs carry the day they were issued, so the expected pattern is built from the
        // current local date.
        return DateTime.Now.ToString("yyyyMMdd");
    }

    /// <summary>
    /// A slip's lines in the journals as the stand-in saved them: "积分 member increase decrease",
    /// "资金 account income payout", "库存 item warehouse quantity-out".
    /// </summary>
    static string[] Lines(string billID)
    {
        DataSet data = new DataSet();
        // The whole file is read on each call, so the result shows what had been written at that
        // moment.
        data.ReadXml(Path.Combine(StandIn.Data, StandIn.User + ".xml"));
        List<string> lines = new List<string>();
        string filter = "票据编号 = '" + billID + "'";
        // A journal table is missing until something is written to it, and a missing table adds no
        // lines.
        if (data.Tables.Contains("会员积分流水"))
            lines.AddRange(data.Tables["会员积分流水"].Select(filter).Select(r => "积分 " + r["会员编号"] + " " + Number(r["可用积分增加"]) + " " + Number(r["可用积分减少"])));
        if (data.Tables.Contains("资金流水"))
            lines.AddRange(data.Tables["资金流水"].Select(filter).Select(r => "资金 " + r["账户名称"] + " " + Number(r["收入金额"]) + " " + Number(r["支出金额"])));
        if (data.Tables.Contains("库存流水"))
            lines.AddRange(data.Tables["库存流水"].Select(filter).Select(r => "库存 " + r["商品内码"] + " " + r["仓库"] + " " + Number(r["出库数量"])));
        // Sorting makes the result independent of table and row order. Expected values go through
        // Sorted to match.
        return lines.OrderBy(l => l).ToArray();
    }

    static string Number(object value)
    {
        // The column must hold a decimal for this cast. "0.##" drops trailing zeros: 8.50 gives
        // "8.5", 8.00 gives "8" and 200.00 gives "200".
        return ((decimal)value).ToString("0.##");
    }

    static string[] Sorted(params string[] lines)
    {
        return lines.OrderBy(l => l).ToArray();
    }

    /// <summary>The item's prices as "level price", through a fresh object.</summary>
    static string[] Prices(string item)
    {
        // A new object is used so the check reads the server and not the shared object's cache.
        ClassMemberPrice fresh = new ClassMemberPrice(ClassStaticData.SystemParameter);
        Assert.True(fresh.Load(item, ref err), err);
        return fresh.MemberPriceListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["会员等级"] + " " + Number(r["会员价"])).OrderBy(p => p).ToArray();
    }

    [Fact]
    public void MemberPricesAreSetReloadedAndDeleted()
    {
        err = "";
        StandIn.SignIn();
        ClassMemberPrice prices = ClassStaticData.MemberPrice;
        string item = NewName("商品"), gold = NewName("金卡"), silver = NewName("银卡");
        Assert.True(prices.Load(item, ref err), err);
        Assert.Equal(0, prices.RowCount);
        Assert.True(prices.Add(item, "茶杯", gold, 8.5m, ref err), err);
        Assert.Equal(new[] { gold + " 8.5" }, Prices(item));
        Assert.True(prices.Update(item, "茶杯", gold, 8m, ref err), err);
        Assert.Equal(new[] { gold + " 8" }, Prices(item));

        DataSet levels = new DataSet();
        levels.Tables.Add().Columns.AddRange(new[] { new DataColumn("会员等级"), new DataColumn("会员价", typeof(decimal)) });
        levels.Tables[0].Rows.Add(gold, 7.5m);
        levels.Tables[0].Rows.Add(silver, 9m);
        // The DataSet form sets the whole level list at once. Gold moves from 8 to 7.5 and silver
        // is added at 9.
        Assert.True(prices.Update(item, "茶杯", levels, ref err), err);
        Assert.Equal(Sorted(gold + " 7.5", silver + " 9"), Prices(item));
        Assert.True(prices.MemberPriceExist(silver, ref err), err);

        // The till looks prices up in the full list.
        ClassMemberPrice all = new ClassMemberPrice(ClassStaticData.SystemParameter);
        // A separate object loads the full list after the updates, as the till would.
        Assert.True(all.AllLoad(ref err), err);
        Assert.Equal(7.5m, Assert.Single(all.AllMemberPriceListDS.Tables[0].Select("商品内码 = '" + item + "' AND 会员等级 = '" + gold + "'"))["会员价"]);

        // The shared object loads its full list first, so the later check can see Delete remove
        // the row from that list too.
        Assert.True(prices.AllLoad(ref err), err);
        Assert.True(prices.Delete(item, gold, ref err), err);
        Assert.Equal(new[] { silver + " 9" }, Prices(item));
        Assert.Empty(prices.AllMemberPriceListDS.Tables[0].Select("商品内码 = '" + item + "' AND 会员等级 = '" + gold + "'"));
        // No price names gold any more. A missing level returns false without setting err.
        Assert.False(prices.MemberPriceExist(gold, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void MemberPriceCacheHoldsTheLastItemAndDeleteNeedsItsRow()
    {
        err = "";
        StandIn.SignIn();
        ClassMemberPrice prices = ClassStaticData.MemberPrice;
        string item = NewName("商品"), other = NewName("商品"), level = NewName("金卡");
        Assert.True(prices.Load(item, ref err), err);
        Assert.True(prices.UpdateMemberPrice(item, "茶杯", level, 5m, ref err), err);

        // The same item again is served from the cache, which the server-only update left alone;
        // a price not in the cache can't be deleted.
        Assert.True(prices.Load(item, ref err), err);
        // Zero rows shows the cache was not refreshed after the server-only update.
        Assert.Equal(0, prices.RowCount);
        Assert.False(prices.Delete(item, level, ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.True(prices.Load(other, ref err), err);
        // Loading another item and then this one forces a fetch, so the row now shows.
        Assert.True(prices.Load(item, ref err), err);
        Assert.Equal(1, prices.RowCount);

        // Add touches only the cache of the item it holds.
        Assert.True(prices.Add(other, "钢笔", level, 3m, ref err), err);
        Assert.Equal(1, prices.RowCount);
        Assert.True(prices.Delete(item, level, ref err), err);
        // Delete removes the row on the server as well. The other item's price stays.
        Assert.Empty(Prices(item));
        Assert.Equal(new[] { level + " 3" }, Prices(other));
    }

    [Fact]
    public void TopUpIsAddedUpdatedAndDeletedAndTakesMoneyIn()
    {
        err = "";
        // day is the 5th. The range runs from the 1st to the 1st of the next month.
        DateTime month = NewMonth(), day = month.AddDays(4), before = month.AddMonths(1);
        StandIn.SignIn();
        ClassPrepaid prepaid = ClassStaticData.MemberPrepaid;
        string member = NewName("M"), account = NewName("账户"), other = NewName("账户");
        string id = prepaid.GetNewPrepaidID(ref err);
        Assert.Matches("^CZD" + Today() + @"\d{4}$", id);
        Assert.False(prepaid.PrepaidIDExist(id, ref err), err);
        Assert.True(prepaid.Load(month, before, ref err), err);
        Assert.True(prepaid.Add(id, day, member, 200m, "首次充值", account, StandIn.Staff, "", ref err), err);
        Assert.True(prepaid.PrepaidIDExist(id, ref err), err);
        // A top-up writes one money line: 200 income into the receiving account and 0 payout.
        Assert.Equal(new[] { "资金 " + account + " 200 0" }, Lines(id));
        Assert.Equal(200m, prepaid.GetPrepaidBalance(member, ref err));

        StandIn.SignIn();
        // The object is read again after signing in, so the saved slip has to come back through a
        // fresh Load.
        prepaid = ClassStaticData.MemberPrepaid;
        Assert.True(prepaid.Load(month, before, ref err), err);
        DataRow row = Assert.Single(prepaid.PrepaidListDS.Tables[0].Select("充值单编号 = '" + id + "'"));
        Assert.Equal(new object[] { day, member, 200m, account }, new[] { row["充值日期"], row["会员卡号"], row["充值金额"], row["收款账户名称"] });
        // The update replaces the money line. Both the amount (300) and the account (other)
        // change, and no line stays on the old account.
        Assert.True(prepaid.Update(id, day, member, 300m, "首次充值", other, StandIn.Staff, "", ref err), err);
        Assert.Equal(new[] { "资金 " + other + " 300 0" }, Lines(id));

        // A second top-up: the card's ledger carries the balance, the balance list shows it.
        string next = prepaid.GetNewPrepaidID(ref err);
        Assert.True(prepaid.Add(next, day.AddDays(1), member, 50m, "", other, StandIn.Staff, "", ref err), err);
        // The balance is 300 + 50 = 350.
        Assert.Equal(350m, prepaid.GetPrepaidBalance(member, ref err));
        Assert.True(prepaid.GetMemberPrepaidBook(month, before, ref err), err);
        prepaid.GetMemberPrepaidBookByFilter(member);
        // The filter works on the ledger loaded just before it. The running balance goes 300, then
        // 300 + 50 = 350.
        Assert.Equal(new[] { "300 300", "50 350" }, prepaid.MemberPrepaidBookDSByFilter.Tables[0].Rows.Cast<DataRow>().Select(r => Number(r["收入金额"]) + " " + Number(r["余额"])));
        Assert.True(prepaid.GetMemberPrepaidBalanceList(ref err), err);
        Assert.Equal(350m, Assert.Single(prepaid.MemberPrepaidBalanceListDS.Tables[0].Select("会员卡号 = '" + member + "'"))["余额"]);

        Assert.True(prepaid.Delete(id, ref err), err);
        Assert.True(prepaid.Delete(next, ref err), err);
        Assert.Empty(Lines(id));
        Assert.Empty(Lines(next));
        // With both slips gone, the card's balance drops back to 0.
        Assert.Equal(0m, prepaid.GetPrepaidBalance(member, ref err));
        Assert.False(prepaid.PrepaidIDExist(id, ref err));
        StandIn.SignIn();
        Assert.True(ClassStaticData.MemberPrepaid.Load(month, before, ref err), err);
        Assert.Empty(ClassStaticData.MemberPrepaid.PrepaidListDS.Tables[0].Select("充值单编号 = '" + id + "'"));
        Assert.Equal("", err);
    }

    [Fact]
    public void PrepaidLedgerKeepsItsRangeAndFiltersLeaveItWhole()
    {
        err = "";
        DateTime month = NewMonth(), before = month.AddMonths(1);
        StandIn.SignIn();
        // other writes through its own object, so prepaid's cached ledger does not see those
        // writes.
        ClassPrepaid prepaid = ClassStaticData.MemberPrepaid, other = new ClassPrepaid(ClassStaticData.SystemParameter);
        string member = NewName("M"), account = NewName("账户");
        Assert.True(other.Load(month, before, ref err), err);
        Assert.True(other.Add(other.GetNewPrepaidID(ref err), month, member, 80m, "", account, StandIn.Staff, "", ref err), err);
        Assert.True(prepaid.GetMemberPrepaidBook(month, before, ref err), err);

        // Filtering the same card twice shows its amounts both times.
        prepaid.GetMemberPrepaidBookByFilter(member);
        prepaid.GetMemberPrepaidBookByFilter(member);
        Assert.Equal(80m, Assert.Single(prepaid.MemberPrepaidBookDSByFilter.Tables[0].Rows.Cast<DataRow>())["收入金额"]);

        // The same range is served from the ledger already loaded; another range loads again.
        Assert.True(other.Add(other.GetNewPrepaidID(ref err), month.AddDays(1), member, 20m, "", account, StandIn.Staff, "", ref err), err);
        Assert.True(prepaid.GetMemberPrepaidBook(month, before, ref err), err);
        // The ledger is still one row although a second top-up now exists, which proves the cache
        // answered.
        Assert.Equal(1, prepaid.MemberPrepaidBookRowCount);
        // The end one day later makes a new range, so the ledger loads again. The balance then
        // reads 80, then 80 + 20 = 100.
        Assert.True(prepaid.GetMemberPrepaidBook(month, before.AddDays(1), ref err), err);
        prepaid.GetMemberPrepaidBookByFilter(member);
        Assert.Equal(new[] { 80m, 100m }, prepaid.MemberPrepaidBookDSByFilter.Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["余额"]));

        // A failed load of another range does not leave the emptied ledger looking loaded.
        prepaid.SetServerAddress("127.0.0.1:1");
        Assert.False(prepaid.GetMemberPrepaidBook(month, before.AddDays(2), ref err));
        err = "";
        // The real address is restored so the next load can reach the server.
        prepaid.SetServerAddress(ClassStaticData.SystemParameter.ServerAddress);
        // The range loaded before the failure must be fetched again. The emptied ledger must not
        // pass for that range, which is why there are 2 rows and not 0.
        Assert.True(prepaid.GetMemberPrepaidBook(month, before.AddDays(1), ref err), err);
        Assert.Equal(2, prepaid.MemberPrepaidBookRowCount);
    }

    [Fact]
    public void GiftSlipWithLinesTakesPointsAndGoods()
    {
        err = "";
        DateTime month = NewMonth(), day = month.AddDays(6), before = month.AddMonths(1);
        StandIn.SignIn();
        ClassMemberPresent gifts = ClassStaticData.MemberPresent;
        string member = NewName("M"), warehouse = NewName("仓库"), cup = NewName("商品"), pen = NewName("商品");
        string id = gifts.GetNewMemberPresentID(ref err);
        Assert.Matches("^ZPD" + Today() + @"\d{4}$", id);
        Assert.True(gifts.Load(month, before, ref err), err);
        // The slip starts with 0 points. The total is set once the lines exist.
        Assert.True(gifts.Add(id, member, day, warehouse, "张三", 0m, StandIn.Staff, "", "否", ref err), err);
        Assert.True(gifts.MemberPresentIDExist(id, ref err), err);

        // The detail for the slip just added is the last entry, which relies on Add appending.
        ClassMemberPresentDetail lines = (ClassMemberPresentDetail)gifts.MemberPresentDetail[gifts.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber(), pen, "钢笔", "支", 10m, 2m, 20m, ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber(), cup, "茶杯", "个", 15m, 1m, 15m, ref err), err);
        // TotalUseIntegral sums the lines: 10 × 2 + 15 × 1 = 35 points, which are deducted from
        // the member.
        Assert.True(gifts.Update(id, day, warehouse, member, "张三", lines.TotalUseIntegral(), StandIn.Staff, "", "否", ref err), err);
        // A gift slip takes points off the member and goods out of the warehouse, one stock line
        // per item.
        Assert.Equal(Sorted("积分 " + member + " 0 35", "库存 " + pen + " " + warehouse + " 2", "库存 " + cup + " " + warehouse + " 1"), Lines(id));

        // Deleting the first line renumbers the others on both sides: line 1 is now the cup,
        // and the next number is free again.
        Assert.True(lines.Delete(1, ref err), err);
        // The cup is now 2 × 15 = 30. With the new pen line at 10, the total is 40.
        Assert.True(lines.Update(1, cup, "茶杯", "个", 15m, 2m, 30m, ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber(), pen, "钢笔", "支", 10m, 1m, 10m, ref err), err);
        Assert.True(gifts.Update(id, day, warehouse, member, "张三", lines.TotalUseIntegral(), StandIn.Staff, "", "否", ref err), err);
        Assert.Equal(Sorted("积分 " + member + " 0 40", "库存 " + cup + " " + warehouse + " 2", "库存 " + pen + " " + warehouse + " 1"), Lines(id));

        StandIn.SignIn();
        gifts = ClassStaticData.MemberPresent;
        Assert.True(gifts.Load(month, before, ref err), err);
        DataRow row = Assert.Single(gifts.MemberPresentListDS.Tables[0].Select("赠品单编号 = '" + id + "'"));
        Assert.Equal(new object[] { member, warehouse, 40m }, new[] { row["会员编号"], row["仓库"], row["抵扣积分总数"] });
        // The detail list lines up with the slip list, so the reloaded row's index finds its
        // lines.
        lines = (ClassMemberPresentDetail)gifts.MemberPresentDetail[gifts.MemberPresentListDS.Tables[0].Rows.IndexOf(row)];
        Assert.True(lines.Load(ref err), err);
        Assert.Equal(new[] { "1 " + cup + " 2", "2 " + pen + " 1" }, lines.MemberPresentDetailListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["单内序号"] + " " + r["商品内码"] + " " + Number(r["数量"])));
        DataSet all = new DataSet();
        // LoadAllData returns the lines of every slip in the range. They are sorted by line number
        // here.
        Assert.True(gifts.LoadAllData(month, before, ref all, ref err), err);
        Assert.Equal(new[] { cup, pen }, all.Tables[0].Select("赠品单编号 = '" + id + "'", "单内序号").Select(r => r["商品内码"].ToString()));

        Assert.True(gifts.Delete(id, "否", ref err), err);
        Assert.Empty(Lines(id));
        Assert.False(gifts.MemberPresentIDExist(id, ref err));
        lines = new ClassMemberPresentDetail();
        lines.Init(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, id);
        // A detail for a deleted slip loads without error and holds no rows.
        Assert.True(lines.Load(ref err), err);
        Assert.Equal(0, lines.RowCount);
        Assert.Equal("", err);
    }

    /// <summary>A points slip kind through its business class (the one ClassStaticData holds now).</summary>
    class PointsSlip
    {
        public string Prefix, IDColumn, PointsColumn;
        public Func<string> NewID;
        public Func<string, bool> Exists, Delete;
        public Func<DateTime, DateTime, bool> Load;
        public Func<DataTable> List;
        // id, date, member, old member, points.
        public Func<string, DateTime, string, string, decimal, bool> Add, Update;
        /// <summary>
        /// Increase picks the journal column that holds the points: a bonus adds and a deduction
        /// subtracts.
        /// </summary>
        public bool Increase;
    }

    static PointsSlip Bonus()
    {
        // Each lambda reads ClassStaticData when it is called, not when it is built, so it reaches
        // the object in place after a fresh sign-in.
        return new PointsSlip
        {
            Prefix = "ZSJF", IDColumn = "赠送积分单编号", PointsColumn = "赠送积分", Increase = true,
            NewID = () => ClassStaticData.MemberIntegralPresent.GetNewMemberIntegralPresentID(ref err),
            Exists = id => ClassStaticData.MemberIntegralPresent.MemberIntegralPresentIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.MemberIntegralPresent.Load(from, before, ref err),
            List = () => ClassStaticData.MemberIntegralPresent.MemberIntegralPresentListDS.Tables[0],
            Add = (id, d, m, old, p) => ClassStaticData.MemberIntegralPresent.Add(id, d, m, p, StandIn.Staff, "生日赠送", "否", ref err),
            Update = (id, d, m, old, p) => ClassStaticData.MemberIntegralPresent.Update(id, d, m, old, p, StandIn.Staff, "改过", "否", ref err),
            Delete = id => ClassStaticData.MemberIntegralPresent.Delete(id, "否", ref err),
        };
    }

    static PointsSlip Deduction()
    {
        return new PointsSlip
        {
            Prefix = "KCJF", IDColumn = "扣除积分单编号", PointsColumn = "扣除积分", Increase = false,
            NewID = () => ClassStaticData.MemberIntegralDeduct.GetNewMemberIntegralDeductID(ref err),
            Exists = id => ClassStaticData.MemberIntegralDeduct.MemberIntegralDeductIDExist(id, ref err),
            Load = (from, before) => ClassStaticData.MemberIntegralDeduct.Load(from, before, ref err),
            List = () => ClassStaticData.MemberIntegralDeduct.MemberIntegralDeductListDS.Tables[0],
            Add = (id, d, m, old, p) => ClassStaticData.MemberIntegralDeduct.Add(id, d, m, p, StandIn.Staff, "退货扣回", "否", ref err),
            Update = (id, d, m, old, p) => ClassStaticData.MemberIntegralDeduct.Update(id, d, m, old, p, StandIn.Staff, "改过", "否", ref err),
            Delete = id => ClassStaticData.MemberIntegralDeduct.Delete(id, "否", ref err),
        };
    }

    static string Points(PointsSlip slip, string member, decimal points)
    {
        // For 120 points, a bonus gives "积分 member 120 0" and a deduction gives "积分 member 0 120".
        return "积分 " + member + " " + (slip.Increase ? Number(points) + " 0" : "0 " + Number(points));
    }

    /// <summary>New ID, add, a fresh load shows it; update moves its points to another member; delete takes them back.</summary>
    static void RoundTrip(Func<PointsSlip> kind)
    {
        err = "";
        DateTime month = NewMonth(), day = month.AddDays(2), before = month.AddMonths(1);
        string member = NewName("M"), other = NewName("M");
        StandIn.SignIn();
        // The kind is built after signing in so its object belongs to this sign-in.
        PointsSlip slip = kind();
        string id = slip.NewID();
        Assert.Matches("^" + slip.Prefix + Today() + @"\d{4}$", id);
        Assert.False(slip.Exists(id), err);
        Assert.True(slip.Load(month, before), err);
        Assert.True(slip.Add(id, day, member, "", 120m), err);
        Assert.True(slip.Exists(id), err);
        Assert.Equal(new[] { Points(slip, member, 120m) }, Lines(id));

        StandIn.SignIn();
        slip = kind();
        Assert.True(slip.Load(month, before), err);
        DataRow row = Assert.Single(slip.List().Select(slip.IDColumn + " = '" + id + "'"));
        Assert.Equal(new object[] { member, 120m }, new[] { row["会员编号"], row[slip.PointsColumn] });
        // The old member is passed so the points leave them. Only the new member's line remains,
        // at 90.
        Assert.True(slip.Update(id, day, other, member, 90m), err);
        Assert.Equal(new[] { Points(slip, other, 90m) }, Lines(id));
        Assert.True(slip.Delete(id), err);
        Assert.Empty(Lines(id));
        Assert.False(slip.Exists(id));
        Assert.Equal("", err);
    }

    [Fact]
    public void BonusPointsSlipRoundTrip()
    {
        RoundTrip(Bonus);
    }

    [Fact]
    public void PointsDeductionSlipRoundTrip()
    {
        RoundTrip(Deduction);
    }

    [Fact]
    public void SlipsRefuseTakenIDsAndMissingSlips()
    {
        err = "";
        DateTime month = NewMonth(), before = month.AddMonths(1);
        StandIn.SignIn();
        PointsSlip bonus = Bonus();
        string member = NewName("M"), id = bonus.NewID();
        Assert.True(bonus.Load(month, before), err);
        Assert.True(bonus.Add(id, month, member, "", 5m), err);
        // Adding the same ID a second time is refused with "已存在".
        Assert.False(bonus.Add(id, month, member, "", 7m));
        Assert.Contains("已存在", err);

        // A slip not in the cached range is not deleted, nor sent to the server.
        err = "";
        // The next month is loaded, so the slip falls outside the cached range.
        Assert.True(bonus.Load(before, before.AddMonths(1)), err);
        Assert.False(bonus.Delete(id));
        Assert.Contains("不存在", err);
        err = "";
        // The refused Delete left the slip on the server.
        Assert.True(bonus.Exists(id), err);

        // The server refuses a slip it does not hold, and lines for one.
        err = "";
        string missing = NewName("KCJF");
        // No slip has this KCJF number, so the server refuses the update.
        Assert.False(Deduction().Update(missing, month, member, member, 1m));
        Assert.Contains("不存在", err);
        err = "";
        ClassMemberPresentDetail lines = new ClassMemberPresentDetail();
        lines.Init(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, NewName("ZPD"));
        // A gift slip that does not exist still loads, with no lines, but lines cannot be added to
        // it.
        Assert.True(lines.Load(ref err), err);
        Assert.False(lines.Add(1, NewName("商品"), "茶杯", "个", 1m, 1m, 1m, ref err));
        Assert.Equal(0, lines.RowCount);
        // None of the refused calls changed the bonus slip's points.
        Assert.Equal(new[] { Points(bonus, member, 5m) }, Lines(id));
    }
}
