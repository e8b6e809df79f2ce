using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using ClassLibraryOperation.Amortize;
using ClassLibraryOperation.Sell;
using ClassLibraryOperation.Stock;
using Xunit;
using Report = ClassLibraryOperation.Report.ClassReport;

/// <summary>
/// Report loaders are checked against bills made for them in a month no other test uses.
/// </summary>
public class MoneyReportTests
{
    // Each test's bills lie in a month of their own far ahead, so the reports' ranges hold only them.
    static int year = 3000 + new Random().Next(5000);
    static string err = "";

    static DateTime NewMonth()
    {
        // Always the 1st of March. The "03-07" expected for the borrowing bill depends on this.
        return new DateTime(year++, 3, 1);
    }

    static string NewName(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static string UIS
    {
        get { return ClassStaticData.SystemParameter.UserInfoString; }
    }

    static string Text(object value)
    {
        // DBNull shows as "-", decimals as "130" or "2.5", and dates as month and day, e.g.
        // "03-07".
        return value == DBNull.Value ? "-" : value is decimal ? ((decimal)value).ToString("0.##") : value is DateTime ? ((DateTime)value).ToString("MM-dd") : value.ToString();
    }

    /// <summary>The rows of a report's first table whose key column holds key, each as its columns' values joined by spaces.</summary>
    static string[] Rows(DataSet report, string keyColumn, string key, params string[] columns)
    {
        // Rows keep the report's own order, so expected arrays list them in that order.
        return report.Tables[0].Select().Where(r => r[keyColumn].ToString() == key)
            .Select(r => string.Join(" ", columns.Select(c => Text(r[c])))).ToArray();
    }

    /// <summary>A sale from 总店 of quantity × price, with one line of the goods (none when goods is null).</summary>
    static string NewSale(DateTime date, string buyer, decimal paid, string account, string goods, decimal quantity, decimal price)
    {
        ClassSell sell = ClassStaticData.Sell;
        Assert.True(sell.Load(date, date.AddDays(1), ref err), err);
        string id = sell.GetNewSellID("自动生成销售单编号", ref err);
        // The total is quantity × price, e.g. 4 × 10 = 40, of which paid is settled at once.
        Assert.True(sell.Add(id, date, "销售", "总店", buyer, quantity * price, paid, "", account, StandIn.Staff, "", 0m, ref err), err);
        // With no goods the sale has a total only. This is used for the debt before the range.
        if (goods != null)
        {
            // Detail objects follow the list's rows, so the sale's detail is found at its row's
            // index.
            ClassSellDetail lines = (ClassSellDetail)sell.SellDetail[sell.SellListDS.Tables[0].Rows.Cast<DataRow>().ToList().FindIndex(r => r["销售单编号"].ToString() == id)];
            Assert.True(lines.Load(ref err), err);
            Assert.True(lines.Add(1, goods, "茶杯", "个", price, price, quantity, quantity * price, "", ref err), err);
        }
        return id;
    }

    static string NewPurchase(DateTime date, string vendor, decimal paid, string account, string goods, decimal quantity, decimal price)
    {
        ClassStock stock = ClassStaticData.Stock;
        Assert.True(stock.Load(date, date.AddDays(1), ref err), err);
        string id = stock.GetNewStockID("自动生成进货单编号", ref err);
        Assert.True(stock.Add(id, date, "进货", vendor, quantity * price, "", paid, account, StandIn.Staff, "", ref err), err);
        // This takes the last detail, so the new purchase must be the last row of the loaded list.
        ClassStockDetail lines = (ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(1, goods, "茶杯", "个", price, quantity, quantity * price, "总店", "", ref err), err);
        return id;
    }

    static string NewIncome(DateTime date, string category, decimal money, string account)
    {
        Assert.True(ClassStaticData.OtherIncome.Load(date, date.AddDays(1), ref err), err);
        string id = ClassStaticData.OtherIncome.GetNewIncomeID(ref err);
        // Payer and accounting class are fixed, while callers vary category, amount and account.
        Assert.True(ClassStaticData.OtherIncome.Add(id, date, "其他收入", "银行", category, "财务费用", money, "利息", account, StandIn.Staff, "", ref err), err);
        return id;
    }

    static string NewPayout(DateTime date, string category, decimal money, string account)
    {
        Assert.True(ClassStaticData.OtherPayout.Load(date, date.AddDays(1), ref err), err);
        string id = ClassStaticData.OtherPayout.GetNewPayoutID(ref err);
        // The remark 押金 is read back by MoneyBillsLoadByTheirIDs.
        Assert.True(ClassStaticData.OtherPayout.Add(id, date, "其他支出", "房东", category, "管理费用", money, "房租", account, StandIn.Staff, "押金", ref err), err);
        return id;
    }

    [Fact]
    public void ReceivablesPayablesAndBusinessWithACounterpartyAreSummedAndListed()
    {
        err = "";
        StandIn.SignIn();
        DateTime month = NewMonth(), end = month.AddMonths(1);
        string party = NewName("单位"), account = NewName("账户"), goods = NewName("G");
        // Before the range it owed 100; in it: a sale of 40 (10 paid), 25 collected, a purchase of
        // 30 from it, 200 lent to it and 70 borrowed from it; 5 collected on the range's end day.
        NewSale(month.AddDays(-10), party, 0, account, null, 1, 100);
        // 4 × 10 = 40 with 10 paid leaves 30 owed.
        string sale = NewSale(month.AddDays(1), party, 10, account, goods, 4, 10);
        // Loaded up to the day after end, so the list also covers the collection dated end.
        Assert.True(ClassStaticData.ReceivableIncome.Load(month, end.AddDays(1), ref err), err);
        string collected = ClassStaticData.ReceivableIncome.GetNewReceivableIncomeID(ref err);
        Assert.True(ClassStaticData.ReceivableIncome.Add(collected, month.AddDays(2), party, 25, "收款", account, StandIn.Staff, ref err), err);
        // Dated end itself, which every range report excludes. Only the current debt summary
        // counts it.
        Assert.True(ClassStaticData.ReceivableIncome.Add(ClassStaticData.ReceivableIncome.GetNewReceivableIncomeID(ref err), end, party, 5, "", account, StandIn.Staff, ref err), err);
        // 5 × 6 = 30, unpaid, owed to the counterparty.
        string purchase = NewPurchase(month.AddDays(3), party, 0, account, goods, 5, 6);
        Assert.True(ClassStaticData.LoanMoney.Load(month, end, ref err), err);
        Assert.True(ClassStaticData.LoanMoney.Add(ClassStaticData.LoanMoney.GetNewLoanMoneyID(ref err), month.AddDays(4), party, 200, "", account, StandIn.Staff, "", ref err), err);
        Assert.True(ClassStaticData.BorrowMoney.Load(month, end, ref err), err);
        Assert.True(ClassStaticData.BorrowMoney.Add(ClassStaticData.BorrowMoney.GetNewBorrowMoneyID(ref err), month.AddDays(5), party, 70, "", account, StandIn.Staff, "", ref err), err);

        // Summaries: all kinds, trade only (应收应付), lending only (资金拆借).
        DataSet all = new DataSet(), trade = new DataSet(), lending = new DataSet();
        // Receivable: opening 100, increase 30 + 200 = 230, decrease 25, closing 100 + 230 − 25 =
        // 305.
        Assert.True(Report.LoadAccountReceivableSummary(StandIn.Server, UIS, month, end, ref all, ref trade, ref lending, ref err), err);
        string[] summary = { "期初余额", "本期增加", "本期减少", "期末余额" };
        Assert.Equal(new[] { "100 230 25 305" }, Rows(all, "往来单位名称", party, summary));
        Assert.Equal(new[] { "100 30 25 105" }, Rows(trade, "往来单位名称", party, summary));
        Assert.Equal(new[] { "0 200 0 200" }, Rows(lending, "往来单位名称", party, summary));
        all = new DataSet(); trade = new DataSet(); lending = new DataSet();
        // Payable: 30 for the purchase plus 70 borrowed.
        Assert.True(Report.LoadAccountDuePayoutSummary(StandIn.Server, UIS, month, end, ref all, ref trade, ref lending, ref err), err);
        Assert.Equal(new[] { "0 100 0 100" }, Rows(all, "往来单位名称", party, summary));
        Assert.Equal(new[] { "0 70 0 70" }, Rows(lending, "往来单位名称", party, summary));
        all = new DataSet(); trade = new DataSet(); lending = new DataSet();
        // The closing balance is 305 receivable − 100 payable = 205.
        Assert.True(Report.LoadAccountReceivableDuePayoutSummary(StandIn.Server, UIS, month, end, ref all, ref trade, ref lending, ref err), err);
        Assert.Equal(new[] { "100 0 230 25 100 0 305 100 205" }, Rows(all, "往来单位名称", party, "期初应收", "期初应付", "本期应收增加",
            "本期应收减少", "本期应付增加", "本期应付减少", "期末应收", "期末应付", "期末余额"));

        // Details: the lines with the balance after each; with goods, a sale's or purchase's goods follow its line.
        string[] detail = { "类别", "票据编号", "增加", "减少", "余额", "商品内码", "数量", "金额" };
        all = new DataSet(); trade = new DataSet(); lending = new DataSet();
        // "是" asks for goods lines, and their money columns show "-". Balances run 100 + 30 = 130,
        // then − 25 = 105.
        Assert.True(Report.LoadAccountReceivableDetail(StandIn.Server, UIS, "是", month, end, ref all, ref trade, ref lending, ref err), err);
        Assert.Equal(new[] { "应收 " + sale + " 30 0 130 - - -", "应收 " + sale + " - - - " + goods + " 4 40", "应收 " + collected + " 0 25 105 - - -" },
            Rows(trade, "往来单位名称", party, detail));
        all = new DataSet(); trade = new DataSet(); lending = new DataSet();
        Assert.True(Report.LoadAccountDuePayoutDetail(StandIn.Server, UIS, "是", month, end, ref all, ref trade, ref lending, ref err), err);
        Assert.Equal(new[] { "应付 " + purchase + " 30 0 30 - - -", "应付 " + purchase + " - - - " + goods + " 5 30" }, Rows(trade, "往来单位名称", party, detail));
        all = new DataSet(); trade = new DataSet(); lending = new DataSet();
        // "否" leaves goods out, down to the column.
        Assert.True(Report.LoadAccountDuePayoutDetail(StandIn.Server, UIS, "否", month, end, ref all, ref trade, ref lending, ref err), err);
        Assert.Equal(new[] { "借入 70 70" }, Rows(lending, "往来单位名称", party, "类别", "增加", "余额"));
        Assert.False(lending.Tables[0].Columns.Contains("商品内码"));

        // The statement of both sides starts from the balance before the range; what is owed to the counterparty counts negative.
        all = new DataSet(); trade = new DataSet(); lending = new DataSet();
        Assert.True(Report.LoadAccountReceivableDuePayoutBook(StandIn.Server, UIS, month, end, ref all, ref trade, ref lending, ref err), err);
        // 100, + 30 = 130, − 25 = 105, − 30 purchase = 75, + 200 lent = 275, − 70 borrowed = 205.
        Assert.Equal(new[] { "期初 100", "销售 130", "应收款收款 105", "进货入库 75", "付借出资金 275", "收借入资金 205" },
            Rows(all, "往来单位名称", party, "业务分类", "余额"));
        // Lending only: 0, + 200, − 70 = 130.
        Assert.Equal(new[] { "期初 0", "付借出资金 200", "收借入资金 130" }, Rows(lending, "往来单位名称", party, "业务分类", "余额"));

        // Business with the counterparty bill by bill: money moved, what it owes, what is owed to it.
        DataSet flow = new DataSet();
        Assert.True(Report.LoadBusinessFlow(StandIn.Server, UIS, party, month, end, ref flow, ref err), err);
        // The collection shows as a receivable of −25 next to 25 of money in.
        Assert.Equal(new[] { "10 0 30 0 130", "25 0 -25 0 105", "0 0 0 30 75", "0 200 200 0 275", "70 0 0 70 205" },
            Rows(flow, "往来单位名称", party, "收入金额", "支出金额", "应收金额", "应付金额", "余额"));

        // The debts now, the collection on the range's end day included.
        StandIn.SignIn();
        // Receivable 100 + 30 − 25 − 5 = 100, payable 30, lent 200, borrowed 70. The balance is
        // 100 + 200 − 30 − 70 = 200.
        Assert.True(ClassStaticData.StockReport.LoadDebtSummary(ref err), err);
        Assert.Equal(new[] { "100 30 200 70 200" }, Rows(ClassStaticData.StockReport.DS, "往来单位名称", party, "应收余额", "应付余额", "借出余额", "借入余额", "余额"));
        Assert.Equal("", err);
    }

    [Fact]
    public void AccountsAreSummedAndListedWithTheirBalances()
    {
        err = "";
        StandIn.SignIn();
        DateTime month = NewMonth(), end = month.AddMonths(1);
        string first = NewName("账户"), second = NewName("账户");
        Assert.True(ClassStaticData.Account.Load(ref err), err);
        // Opened a year before the range with 1000.
        Assert.True(ClassStaticData.Account.Add(first, first, month.AddYears(-1), 1000, "", "", "", "", "", 1000, ref err), err);
        // 10 in before the range; in it 300 in, 120 out, 50 moved to the second account.
        NewIncome(month.AddDays(-3), "利息收入", 10, first);
        string income = NewIncome(month.AddDays(2), "利息收入", 300, first), payout = NewPayout(month.AddDays(3), "房租", 120, first);
        Assert.True(ClassStaticData.Virement.Load(month, end, ref err), err);
        string virement = ClassStaticData.Virement.GetNewVirementID(ref err);
        // second receives and first pays.
        Assert.True(ClassStaticData.Virement.Add(virement, month.AddDays(4), second, first, 50, "", StandIn.Staff, "", ref err), err);

        DataSet summary = new DataSet();
        Assert.True(Report.LoadCapitalAccountSummary(StandIn.Server, UIS, month, end, ref summary, ref err), err);
        string[] columns = { "期初余额", "本期收入", "本期支出", "期末余额" };
        // Opening 1000 + 10 = 1010, out 120 + 50 = 170, closing 1010 + 300 − 170 = 1140.
        Assert.Equal(new[] { "1010 300 170 1140" }, Rows(summary, "账户名称", first, columns));
        Assert.Equal(new[] { "0 50 0 50" }, Rows(summary, "账户名称", second, columns));

        DataSet detail = new DataSet();
        Assert.True(Report.LoadCapitalAccountDetail(StandIn.Server, UIS, first, month, end, ref detail, ref err), err);
        // The running balance from 1010: + 300 = 1310, − 120 = 1190, − 50 = 1140.
        Assert.Equal(new[] { income + " 300 0 1310", payout + " 0 120 1190", virement + " 0 50 1140" },
            Rows(detail, "账户名称", first, "票据编号", "收入金额", "支出金额", "余额"));
        Assert.Empty(detail.Tables[0].Select("账户名称 = '" + second + "'"));

        DataSet flow = new DataSet();
        decimal before = 0, after = 0;
        Assert.True(Report.LoadCapticalFlowSummary(StandIn.Server, UIS, first, month, end, ref flow, ref before, ref after, ref err), err);
        Assert.Equal(new[] { 1010m, 1140m }, new[] { before, after });
        // One row per kind of business, in the report's order.
        Assert.Equal(new[] { "其他支出 0 120", "其他收入 300 0", "转账 0 50" },
            flow.Tables[0].Select().Select(r => r["业务分类"] + " " + Text(r["收入金额"]) + " " + Text(r["支出金额"])));

        Assert.True(ClassStaticData.StockReport.LoadAccountBalanceSummary(ref err), err);
        // Not bound to a range: income is 10 + 300 = 310 on top of the opening 1000.
        Assert.Equal(new[] { first + " 1000 310 170 1140 是" },
            Rows(ClassStaticData.StockReport.DS, "账户名称", first, "资金账户全称", "开户余额", "收入金额", "支出金额", "当前余额", "有效"));
        // RowCount follows the first table of the latest report.
        Assert.Equal(ClassStaticData.StockReport.DS.Tables[0].Rows.Count, ClassStaticData.StockReport.RowCount);
        Assert.Equal("", err);
    }

    [Fact]
    public void IncomePayoutsAndProfitAreComputedFromTheBills()
    {
        err = "";
        StandIn.SignIn();
        DateTime month = NewMonth(), end = month.AddMonths(1);
        string account = NewName("账户"), goods = NewName("G"), interest = NewName("利息"), rent = NewName("房租");
        // 10 bought at 6 and 4 sold at 10 (cost 24); 300 other income, 120 other payout and 50 paid
        // of an amortised payment.
        NewPurchase(month, NewName("供货商"), 60, account, goods, 10, 6);
        // Cost is 4 at the purchase price of 6 = 24, leaving 40 − 24 = 16.
        string sale = NewSale(month.AddDays(1), NewName("顾客"), 40, account, goods, 4, 10);
        string income = NewIncome(month.AddDays(2), interest, 300, account), payout = NewPayout(month.AddDays(3), rent, 120, account);
        ClassAmortize amortize = ClassStaticData.Amortize;
        Assert.True(amortize.Load(month, end, ref err), err);
        string bill = amortize.GetNewAmortizeID(ref err);
        Assert.True(amortize.Add(bill, month.AddDays(4), "房东", rent, "管理费用", 50, "", account, StandIn.Staff, "", ref err), err);
        ClassAmortizeDetail plan = new ClassAmortizeDetail();
        plan.Init(StandIn.Server, UIS, bill);
        Assert.True(plan.Load(ref err), err);
        // paid starts as the bill's ID and goes through ref. The checks below expect whatever it
        // holds after Add.
        string paid = bill;
        Assert.True(plan.Add(ref paid, month.AddDays(5), "房东", "摊销付款", rent, "管理费用", 50, "", account, StandIn.Staff, "", ref err), err);

        DataSet profit = new DataSet();
        Assert.True(Report.LoadCapticalProfitSummary(StandIn.Server, UIS, month, end, ref profit, ref err), err);
        // Net profit is 16 + 300 − 170 = 146, where 170 = 120 rent + 50 amortised.
        Assert.Equal(new[] { "销售 销售收入 40", "销售 销售成本 24", "销售 销售毛利 16", "其他收入 " + interest + " 300", "其他支出 " + rent + " 170", "利润 净利润 146" },
            profit.Tables[0].Select().Select(r => r["项目类别"] + " " + r["项目"] + " " + Text(r["金额"])));

        DataSet flow = new DataSet();
        // Payouts of 管理费用 in the rent category: the 120 and the 50.
        Assert.True(Report.LoadIncomeExpendFlowSummary(StandIn.Server, UIS, account, month, end, ref flow, "支出", "管理费用", rent, ref err), err);
        Assert.Equal(new[] { payout + " 120", paid + " 50" }, flow.Tables[0].Select().Select(r => r["单据编号"] + " " + Text(r["支出金额"])));
        flow = new DataSet();
        // "%" matches every type, class and category. Only the three income and payout bills
        // count, not the sale or the purchase.
        Assert.True(Report.LoadIncomeExpendFlowSummary(StandIn.Server, UIS, account, month, end, ref flow, "%", "%", "%", ref err), err);
        Assert.Equal(3, flow.Tables[0].Rows.Count);

        // The report object's one DataSet holds each report in turn.
        ClassLibraryOperation.ClassReport report = ClassStaticData.StockReport;
        Assert.True(report.LoadIncome(month, end, ref err), err);
        Assert.Equal(new[] { income + " 300" }, Rows(report.DS, "收款账户", account, "收款单编号", "收款金额"));
        Assert.True(report.LoadPayout(month, end, ref err), err);
        Assert.Equal(new[] { payout + " 120", paid + " 50" }, Rows(report.DS, "支出账户", account, "付款单编号", "付款金额"));
        // Exactly two rows only because the month belongs to this test.
        Assert.Equal(2, report.RowCount);
        Assert.True(report.LoadIncomePayoutSummary(month, end, ref err), err);
        // Rows are picked by this test's own categories: 300 in one bill, and 120 + 50 = 170 in
        // two.
        Assert.Equal(new[] { "收入 财务费用 300 1", "支出 管理费用 170 2" },
            report.DS.Tables[0].Select().Where(r => r["收支分类"].ToString() == interest || r["收支分类"].ToString() == rent)
                .Select(r => r["收支类型"] + " " + r["核算类别"] + " " + Text(r["金额"]) + " " + r["笔数"]));
        Assert.True(report.LoadShouRuMingXi(month, end, ref err), err);
        // The sale's 40 counts as income of the account as well.
        Assert.Equal(new[] { sale + " 40", income + " 300" }, Rows(report.DS, "账户名称", account, "票据编号", "收入金额"));
        Assert.Equal(report.DS.Tables[0].Rows.Count, report.RowCount);
        Assert.Equal("", err);
    }

    [Fact]
    public void MoneyBillsLoadByTheirIDs()
    {
        err = "";
        StandIn.SignIn();
        DateTime month = NewMonth(), end = month.AddMonths(1);
        string account = NewName("账户"), party = NewName("单位");
        DataSet bill = new DataSet(), lines = new DataSet();

        string income = NewIncome(month.AddDays(1), "利息收入", 300, account);
        Assert.True(Report.LoadYBSKDByID(StandIn.Server, UIS, income, ref bill, ref err), err);
        Assert.Equal(new[] { "银行 300 " + account }, Rows(bill, "收款单编号", income, "交款单位", "收款金额", "收款账户"));
        string payout = NewPayout(month.AddDays(2), "房租", 120, account);
        Assert.True(Report.LoadYBFKDByID(StandIn.Server, UIS, payout, ref bill, ref err), err);
        Assert.Equal(new[] { "房东 房租 120 " + account + " 押金" }, Rows(bill, "付款单编号", payout, "收款单位", "支出分类", "付款金额", "支出账户", "备注"));

        ClassAmortize amortize = ClassStaticData.Amortize;
        Assert.True(amortize.Load(month, end, ref err), err);
        string amortized = amortize.GetNewAmortizeID(ref err);
        Assert.True(amortize.Add(amortized, month.AddDays(3), party, "房租", "管理费用", 100, "", account, StandIn.Staff, "", ref err), err);
        // Two periods split 100 into two lines of 50.
        Assert.True(amortize.AutoInsertPlan(amortized, month.AddDays(3), 2, party, account, "房租", "管理费用", 100, StandIn.Staff, ref err), err);
        Assert.True(Report.LoadTXFKDByID(StandIn.Server, UIS, amortized, ref bill, ref lines, ref err), err);
        Assert.Equal(new[] { party + " 100" }, Rows(bill, "摊销付款单编号", amortized, "收款单位", "付款金额"));
        Assert.Equal(new[] { "50", "50" }, Rows(lines, "摊销付款单编号", amortized, "付款金额"));

        Assert.True(ClassStaticData.Virement.Load(month, end, ref err), err);
        string virement = ClassStaticData.Virement.GetNewVirementID(ref err);
        // account pays, so it is read back as 转出账户.
        Assert.True(ClassStaticData.Virement.Add(virement, month.AddDays(4), NewName("账户"), account, 50, "", StandIn.Staff, "", ref err), err);
        Assert.True(Report.LoadZZDBYID(StandIn.Server, UIS, virement, ref bill, ref err), err);
        Assert.Equal(new[] { account + " 50" }, Rows(bill, "转账单编号", virement, "转出账户", "转账金额"));

        Assert.True(ClassStaticData.DuePayout.Load(month, end, ref err), err);
        string duePayout = ClassStaticData.DuePayout.GetNewDuePayoutID(ref err);
        Assert.True(ClassStaticData.DuePayout.Add(duePayout, month.AddDays(5), party, 80, "付货款", account, StandIn.Staff, ref err), err);
        Assert.True(Report.LoadFKDInfoBYID(StandIn.Server, UIS, duePayout, ref bill, ref err), err);
        // The double space comes from an empty 姓名, which prints as nothing rather than "-".
        Assert.Equal(new[] { party + "  80 " + account }, Rows(bill, "应付账款付款单编号", duePayout, "供货商简称", "姓名", "付款金额", "支出账户名称"));

        Assert.True(ClassStaticData.BorrowMoney.Load(month, end, ref err), err);
        string borrowed = ClassStaticData.BorrowMoney.GetNewBorrowMoneyID(ref err);
        Assert.True(ClassStaticData.BorrowMoney.Add(borrowed, month.AddDays(6), party, 70, "周转", account, StandIn.Staff, "短期", ref err), err);
        Assert.True(Report.LoadMoneyJRHUJCHRD(StandIn.Server, UIS, borrowed, "收借入资金", ref bill, ref err), err);
        // month is the 1st of March, so AddDays(6) prints as "03-07".
        Assert.Equal(new[] { "03-07 " + account + " " + party + " 70 周转 短期" }, Rows(bill, "单据编号", borrowed, "开单日期", "账户", "业务往来单位", "金额", "摘要", "备注"));

        Assert.True(ClassStaticData.BadDuePayout.Load(month, end, ref err), err);
        string waived = ClassStaticData.BadDuePayout.GetNewBadDuePayoutID(ref err);
        Assert.True(ClassStaticData.BadDuePayout.Add(waived, month.AddDays(7), party, 5, "尾数", StandIn.Staff, ref err), err);
        Assert.True(Report.LoadMoneyBadBookBill(StandIn.Server, UIS, waived, "应付款免除", ref bill, ref err), err);
        Assert.Equal(new[] { party + " 5 尾数" }, Rows(bill, "单据编号", waived, "业务往来单位", "金额", "摘要"));
        Assert.Equal("", err);

        // A bill the server lacks, a business type it does not know.
        Assert.False(Report.LoadYBSKDByID(StandIn.Server, UIS, payout, ref bill, ref err));
        // A payout ID given to the income loader fails with a message naming that ID.
        Assert.Contains("收款单“" + payout + "”不存在", err);
        err = "";
        // An unknown business type still returns true, but it sets a message and leaves the table
        // empty.
        Assert.True(Report.LoadMoneyJRHUJCHRD(StandIn.Server, UIS, borrowed, "借入", ref bill, ref err));
        Assert.Contains("无效", err);
        Assert.Empty(bill.Tables[0].Rows);
    }

    [Fact]
    public void LoadersFailWithTheirCodeWhenTheServerCannotBeReached()
    {
        err = "";
        StandIn.SignIn();
        DataSet report = new DataSet(), trade = new DataSet(), lending = new DataSet();
        // Port 1 on the local machine, where these tests expect no server. Each loader's failure
        // message carries a code of its own, matched as a substring.
        Assert.False(Report.LoadCapitalAccountSummary("127.0.0.1:1", UIS, DateTime.Today, DateTime.Today.AddDays(1), ref report, ref err));
        Assert.Contains("0712131426", err);
        err = "";
        Assert.False(Report.LoadAccountReceivableSummary("127.0.0.1:1", UIS, DateTime.Today, DateTime.Today.AddDays(1), ref report, ref trade, ref lending, ref err));
        Assert.Contains("080321553", err);
    }
}
