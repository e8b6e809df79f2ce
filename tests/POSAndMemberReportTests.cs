using System;
using System.Data;
using System.IO;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.Sell;
using ClassLibraryUserInfo;
using Xunit;
using Report = ClassLibraryOperation.Report.ClassReport;

public class POSAndMemberReportTests
{
    static readonly DateTime D = new DateTime(2024, 5, 10), D2 = D.AddDays(1);
    static string err = "", userID = "";

    /// <summary>
    /// A user of its own whose till bills (as the tills upload them) and goods are written into the
    /// stand-in's data folder before the stand-in first reads that user; the business objects are
    /// then pointed at that user. Bills: P1 a member's sale at till A01 (paid partly by member
    /// card), P2 a return there, P3 a sale on credit at B02, P4 a top-up of the member's card,
    /// P5 the credit collected the next day, P6 still open, P7 a sale after the range.
    /// </summary>
    static string NewUser(string member)
    {
        StandIn.SignIn();
        ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        user.UserID = userID = "9" + new Random().Next(10000000, 99999999);
        DataSet data = new DataSet("Data");
        DataTable goods = Table(data, "商品基本信息", "商品内码", "商品名称", "规格");
        goods.Rows.Add(userID, "G1", "茶杯", "大号");
        goods.Rows.Add(userID, "G2", "钢笔", "黑色");
        DataTable bills = Table(data, "POS销售单基本信息", "销售单编号", "销售日期:DateTime", "业务类型", "POS机编号", "仓库", "顾客",
            "总金额:Decimal", "结账状态", "免收金额:Decimal", "销售收入:Decimal", "收款员", "获得积分:Decimal");
        DataTable lines = Table(data, "POS销售单详细信息", "销售单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位",
            "零售价:Decimal", "销售单价:Decimal", "销售数量:Decimal", "金额:Decimal");
        DataTable payments = Table(data, "POS销售单付款信息", "销售单编号", "序号:Int32", "结算方式", "收款账户", "顾客付款:Decimal", "找零金额:Decimal");
        Bill(bills, "P1", D.AddHours(10), "销售", "A01", member, 50m, "已结账", 0m, "张三");
        Lines(lines, "P1", "G1", 2m, 15m, "G2", 1m, 20m);
        payments.Rows.Add(userID, "P1", 0, "会员卡", " 会员卡储值账户", 30m, 0m);
        payments.Rows.Add(userID, "P1", 1, "现金", "现金", 20m, 0m);
        Bill(bills, "P2", D.AddHours(11), "退货", "A01", "", -15m, "已结账", 0m, "张三");
        Lines(lines, "P2", "G1", -1m, 15m);
        Bill(bills, "P3", D.AddHours(12), "销售", "B02", "客户甲", 40m, "已赊账", 2m, "李四");
        Lines(lines, "P3", "G2", 2m, 20m);
        Bill(bills, "P4", D.AddHours(13), "会员卡充值", "A01", member, 100m, "会员卡充值", 0m, "张三");
        payments.Rows.Add(userID, "P4", 0, "现金", "现金", 100m, 0m);
        Bill(bills, "P5", D2.AddHours(9), "收应收款", "B02", "客户甲", 38m, "收应收款", 0m, "李四");
        Bill(bills, "P6", D2.AddHours(10), "销售", "A01", member, 15m, "未结账", 0m, "张三");
        Lines(lines, "P6", "G1", 1m, 15m);
        Bill(bills, "P7", D.AddDays(5), "销售", "A01", member, 45m, "已结账", 0m, "张三");
        Lines(lines, "P7", "G1", 3m, 15m);
        data.WriteXml(Path.Combine(StandIn.Data, user.UserID + ".xml"), XmlWriteMode.WriteSchema);
        ClassStaticData.SystemParameter.UserInfoString = user.GetUserInfoString();
        ClassStaticData.SetUserInfoString();
        return user.GetUserInfoString();
    }

    static DataTable Table(DataSet data, string name, params string[] columns)
    {
        DataTable table = data.Tables.Add(name);
        table.Columns.Add("用户编号");
        foreach (string column in columns)
        {
            string[] parts = column.Split(':');
            table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
        }
        return table;
    }

    // A bill whose income is its total less what was let off; the member earns a point per yuan.
    static void Bill(DataTable bills, string id, DateTime date, string category, string till, string buyer, decimal total, string state, decimal letOff, string cashier)
    {
        bills.Rows.Add(userID, id, date, category, till, till == "A01" ? "一号店" : "二号店", buyer, total, state, letOff, total - letOff,
            cashier, buyer.StartsWith("M") ? total : 0m);
    }

    // Lines given as (item, quantity, price) triples.
    static void Lines(DataTable lines, string id, params object[] items)
    {
        for (int i = 0; i < items.Length; i += 3)
        {
            decimal quantity = (decimal)items[i + 1], price = (decimal)items[i + 2];
            lines.Rows.Add(userID, id, i / 3 + 1, items[i], items[i].ToString() == "G1" ? "茶杯" : "钢笔", "个",
                price, price, quantity, quantity * price);
        }
    }

    static string[] Rows(DataSet ds, params string[] columns)
    {
        return ds.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => r[c] is decimal ? ((decimal)r[c]).ToString("0.##") : r[c].ToString()))).ToArray();
    }

    [Fact]
    public void POSSalesReportsSumTheTillBillsAndDrillToABill()
    {
        err = "";
        string uis = NewUser("M" + Guid.NewGuid().ToString("N").Substring(0, 8)), server = StandIn.Server;
        // Each load gets a DataSet of its own, as the screens pass them.
        DataSet ds;

        // A till's sales lines in the range (open bills and top-ups left out); every till's for "%".
        ds = new DataSet();
        Assert.True(Report.LoadPOSSaleDetail(server, uis, "A01", D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { "P1 G1 30", "P1 G2 20", "P2 G1 -15" }, Rows(ds, "销售单编号", "商品内码", "金额"));
        ds = new DataSet();
        Assert.True(Report.LoadPOSSaleDetail(server, uis, "%", D, D2, ref ds, ref err), err);
        Assert.Equal(4, ds.Tables[0].Rows.Count);

        // Drill-down to a bill: its lines with the bill's columns and the goods' 规格.
        ds = new DataSet();
        Assert.True(Report.LoadPOSSaleBillBYID(server, uis, "P1", ref ds, ref err), err);
        Assert.Equal(new[] { "A01 一号店 已结账 张三 50 1 大号 15 2 30", "A01 一号店 已结账 张三 50 2 黑色 20 1 20" },
            Rows(ds, "POS机编号", "仓库", "结账状态", "收款员", "总金额", "单内序号", "规格", "零售价", "销售数量", "金额"));
        ds = new DataSet();
        Assert.True(Report.LoadPOSSaleDetailByID(server, uis, "P3", ref ds, ref err), err);
        Assert.Equal(new[] { "P3 客户甲 钢笔 2 40" }, Rows(ds, "销售单编号", "顾客", "商品名称", "销售数量", "金额"));

        // Ranking by quantity, returns taken off.
        ds = new DataSet();
        Assert.True(Report.LoadSalePOSOrder(server, uis, D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { "1 G2 3 60", "2 G1 1 15" }, Rows(ds, "名次", "商品内码", "销售数量", "金额"));

        // Daily figures as the till's daily close counts them: the whole day, then by till and cashier.
        string[] figures = { "单据数", "总销售额", "结账销售额", "免收金额", "赊账销售额", "收应收款", "退款额", "会员卡充值", "实收总额" };
        ds = new DataSet();
        Assert.True(Report.LoadPOSDayBusinessSummary(server, uis, D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { "3 73 50 2 38 0 -15 100 35", "0 0 0 0 0 38 0 0 38" }, Rows(ds, figures));
        ds = new DataSet();
        Assert.True(Report.LoadPOSDayBusinessDetail(server, uis, D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { "A01 张三 2 35 50 0 0 0 -15 100 35", "B02 李四 1 38 0 2 38 0 0 0 0", "B02 李四 0 0 0 0 0 38 0 0 38" },
            Rows(ds, new[] { "POS机编号", "收款员" }.Concat(figures).ToArray()));

        // The report object's POS sales: on credit, lines bill by bill, by item, and every bill.
        ClassLibraryOperation.ClassReport report = ClassStaticData.StockReport;
        Assert.True(report.LoadNoPayMoneySalePOS(D, D2, ref err), err);
        Assert.Equal(new[] { "P3 客户甲 38" }, Rows(report.DS, "销售单编号", "顾客", "未收金额"));
        Assert.True(report.LoadPOSSellDetail(D, D2, ref err), err);
        Assert.Equal(4, report.RowCount);
        Assert.True(report.LoadPOSSellDetailAll(D, D2, ref err), err);
        Assert.Equal(new[] { "茶杯 1 15", "钢笔 3 60" }, Rows(report.DS, "商品名称", "销售数量", "金额"));
        Assert.True(report.LoadPOSSellBaseInfo(D, D2, ref err), err);
        Assert.Equal(new[] { "P1", "P2", "P3", "P4", "P5" }, Rows(report.DS, "销售单编号"));
    }

    [Fact]
    public void MemberReportsFollowPointsPrepaidMoneyGiftsAndPurchases()
    {
        err = "";
        string member = "M" + Guid.NewGuid().ToString("N").Substring(0, 8), uis = NewUser(member), server = StandIn.Server;
        Assert.True(ClassStaticData.MemberBaseInfo.Load(ref err), err);
        Assert.True(ClassStaticData.MemberBaseInfo.Add(member, "王五", "", "", "男", "先生", D.AddDays(-30), new DateTime(1990, 1, 1), "", "", "", "",
            "", "", "", 100, 100, "普通", "", "", new DateTime(2999, 12, 31), ref err), err);
        Assert.True(ClassStaticData.MemberIntegralPresent.Load(D, D2, ref err), err);
        Assert.True(ClassStaticData.MemberIntegralPresent.Add(ClassStaticData.MemberIntegralPresent.GetNewMemberIntegralPresentID(ref err), D, member, 20m, StandIn.Staff, "", "否", ref err), err);
        Assert.True(ClassStaticData.MemberIntegralDeduct.Load(D, D2, ref err), err);
        Assert.True(ClassStaticData.MemberIntegralDeduct.Add(ClassStaticData.MemberIntegralDeduct.GetNewMemberIntegralDeductID(ref err), D2, member, 5m, StandIn.Staff, "", "否", ref err), err);
        ClassLibraryOperation.Member.ClassMemberPresent gifts = ClassStaticData.MemberPresent;
        string gift = gifts.GetNewMemberPresentID(ref err);
        Assert.True(gifts.Load(D, D2, ref err), err);
        Assert.True(gifts.Add(gift, member, D, "一号店", "王五", 30m, StandIn.Staff, "", "否", ref err), err);
        ClassLibraryOperation.Member.ClassMemberPresentDetail giftLines = (ClassLibraryOperation.Member.ClassMemberPresentDetail)gifts.MemberPresentDetail[gifts.RowCount - 1];
        Assert.True(giftLines.Load(ref err), err);
        Assert.True(giftLines.Add(giftLines.GetNewNumber(), "G1", "茶杯", "个", 30m, 1m, 30m, ref err), err);
        string topUp = ClassStaticData.MemberPrepaid.GetNewPrepaidID(ref err);
        Assert.True(ClassStaticData.MemberPrepaid.Load(D, D2, ref err), err);
        Assert.True(ClassStaticData.MemberPrepaid.Add(topUp, D.AddDays(-10), member, 200m, "开卡", "现金", StandIn.Staff, "", ref err), err);
        ClassSell sell = ClassStaticData.Sell;
        Assert.True(sell.Load(D, D2, ref err), err);
        string sale = sell.GetNewSellID("自动生成销售单编号", ref err);
        Assert.True(sell.Add(sale, D, "销售", "总店", member, 60m, 60m, "", "现金", StandIn.Staff, "", 6m, ref err), err);
        ClassSellDetail saleLines = (ClassSellDetail)sell.SellDetail[sell.SellListDS.Tables[0].Rows.Cast<DataRow>().ToList().FindIndex(r => r["销售单编号"].ToString() == sale)];
        Assert.True(saleLines.Load(ref err), err);
        Assert.True(saleLines.Add(1, "G2", "钢笔", "个", 20m, 20m, 3m, 60m, "", ref err), err);
        DataSet ds;

        // Points: the opening points before the range, the bonus, the gift (usable only) and the deduction in it.
        ds = new DataSet();
        Assert.True(Report.LoadMemberIntegralSummay(server, uis, D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { member + " 王五 100 20 5 115 100 20 35 85" }, Rows(ds, "会员编号", "姓名", "期初总积分", "总积分增加", "总积分减少",
            "期末总积分", "期初可用积分", "可用积分增加", "可用积分减少", "期末可用积分"));
        ds = new DataSet();
        Assert.True(Report.LoadMemberIntegralDetail(server, uis, member, D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { "120 120", "120 90", "115 85" }, Rows(ds, "总积分余额", "可用积分余额"));

        // Prepaid money: the office top-up before the range; the till's card payment and top-up in it.
        ds = new DataSet();
        Assert.True(Report.LoadMemberPrepaidSummary(server, uis, D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { member + " 王五 200 100 30 270" }, Rows(ds, "会员编号", "姓名", "期初余额", "收入金额", "支出金额", "期末余额"));
        ds = new DataSet();
        Assert.True(Report.LoadMemberPrepaidDetail(server, uis, member, D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { "P1 0 30 170", "P4 100 0 270" }, Rows(ds, "票据编号", "收入金额", "支出金额", "余额"));
        ds = new DataSet();
        Assert.True(Report.LoadMemberCZBillBYID(server, uis, topUp, "管理端充值", ref ds, ref err), err);
        Assert.Equal(new[] { member + " 王五 200" }, Rows(ds, "会员编号", "姓名", "充值金额"));
        ds = new DataSet();
        Assert.True(Report.LoadMemberCZBillBYID(server, uis, "P4", "POS端充值", ref ds, ref err), err);
        Assert.Equal(new[] { member + " 王五 100 现金" }, Rows(ds, "顾客", "姓名", "销售收入", "结算方式"));

        // Gifts for points, in the range and by slip.
        ds = new DataSet();
        Assert.True(Report.LoadMemberPresentDetail(server, uis, D, D2, ref ds, ref err), err);
        Assert.Equal(new[] { gift + " " + member + " G1 1 30" }, Rows(ds, "赠品单编号", "会员编号", "商品内码", "数量", "抵扣积分小计"));
        ds = new DataSet();
        Assert.True(Report.LoadMemberPresentBillBYID(server, uis, gift, ref ds, ref err), err);
        Assert.Equal(new[] { gift + " 茶杯" }, Rows(ds, "赠品单编号", "商品名称"));
        ClassLibraryOperation.ClassReport report = ClassStaticData.StockReport;
        Assert.True(report.LoadPresentIntegralDetail(D, D2, ref err), err);
        Assert.Equal(new[] { gift + " G1" }, Rows(report.DS, "赠品单编号", "商品内码"));

        // Purchases by members only, at the tills and at the office.
        Assert.True(report.LoadConsumeSummary(D, D2, ref err), err);
        Assert.Equal(new[] { member + " 王五 2 110 56" }, Rows(report.DS, "会员编号", "姓名", "消费次数", "消费金额", "获得积分"));
        Assert.True(report.LoadConsumeDetail(D, D2, ref err), err);
        Assert.Equal(new[] { "POS P1 G1 30", "POS P1 G2 20", "管理端 " + sale + " G2 60" }, Rows(report.DS, "来源", "销售单编号", "商品内码", "金额"));
        Assert.Equal("", err);
    }

    [Fact]
    public void LoadersReportFailuresAndEmptyRanges()
    {
        err = "";
        string member = "M" + Guid.NewGuid().ToString("N").Substring(0, 8), uis = NewUser(member), server = StandIn.Server;
        DataSet ds;
        DateTime empty = D.AddDays(-100);

        // Nothing in a range without bills or slips.
        ds = new DataSet();
        Assert.True(Report.LoadPOSSaleDetail(server, uis, "%", empty, empty, ref ds, ref err), err);
        Assert.Equal(0, ds.Tables[0].Rows.Count);
        ds = new DataSet();
        Assert.True(Report.LoadPOSDayBusinessSummary(server, uis, empty, empty, ref ds, ref err), err);
        Assert.Equal(0, ds.Tables[0].Rows.Count);
        ds = new DataSet();
        Assert.True(Report.LoadMemberPrepaidDetail(server, uis, member, empty, empty, ref ds, ref err), err);
        Assert.Equal(0, ds.Tables[0].Rows.Count);

        // A bill that does not exist loads no rows (the drill-down then says so); a top-up type
        // the loader does not know loads nothing at all.
        ds = new DataSet();
        Assert.True(Report.LoadPOSSaleBillBYID(server, uis, "NOSUCH", ref ds, ref err), err);
        Assert.Equal(0, ds.Tables[0].Rows.Count);
        ds = new DataSet();
        Assert.True(Report.LoadMemberCZBillBYID(server, uis, "P4", "其他", ref ds, ref err), err);
        Assert.Equal(0, ds.Tables.Count);

        // The member loaders return true on a service error and leave the message to the caller.
        ds = new DataSet();
        Assert.True(Report.LoadMemberIntegralDetail(server, uis, "NOSUCH000", D, D2, ref ds, ref err));
        Assert.Contains("不存在", err);

        // An unreachable server: the loaders fail and say which load it was.
        err = "";
        Assert.False(Report.LoadPOSSaleDetail("127.0.0.1:1", uis, "%", D, D2, ref ds, ref err));
        Assert.Contains("0706021352", err);
        err = "";
        ClassLibraryOperation.ClassReport report = new ClassLibraryOperation.ClassReport(new ClassLibraryOperation.ClassSystemParameter { ServerAddress = "127.0.0.1:1", UserInfoString = uis });
        Assert.False(report.LoadConsumeSummary(D, D2, ref err));
        Assert.Contains("0612061601", err);
    }
}
