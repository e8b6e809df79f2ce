using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryPOS.POS;
using Xunit;

/// <summary>
/// The till's money: checkout, credit, receivable collection, member-card top-up, whole-bill
/// discount, upload and download, settling the takings and quitting, through its keys and dialogs.
/// The receipt printer (LPT1) and the cash drawer (PRN) are files in a device folder of the test.
/// </summary>
public class TillPaymentTests : IDisposable
{
    const string Bank = "银行卡", BankAccount = "银行存款", Printer = "POS", Buyer = "老客户甲", Member = "80000001";
    static readonly Encoding Gbk = Encoding.GetEncoding(936);
    static readonly DateTime Today = DateTime.Today;
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own device folder and the
    /// GUID keeps parallel runs apart.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));
    readonly string cup = Name("茶杯"), pot = Name("茶壶");
    string err = "";

    public TillPaymentTests()
    {
        Directory.CreateDirectory(folder);
        // The variable is process-wide. Dispose clears it, so a later till can't write into a
        // deleted folder.
        Environment.SetEnvironmentVariable("DEVICE_FOLDER", folder);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("DEVICE_FOLDER", null);
        // The folder is deleted recursively because the till may have left LPT1 and PRN files in
        // it.
        Directory.Delete(folder, true);
    }

    static string Name(string prefix)
    {
        // Six hex digits of a GUID keep names apart across runs on the same server data, e.g.
        // "茶杯3f9a1c".
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
    }

    /// <summary>
    /// A fresh user (Till.NewUser, with the system parameters given) with the money accounts 现金 and
    /// 银行存款, the pay method 银行卡 into 银行存款, the receipt printer POS with the drawer command
    /// the stand-in's seed gives user 10001 for it (as the server lists it),
    /// the customer 老客户甲, the member 80000001 and the goods 茶杯 (12) and 茶壶 (18); its till
    /// allows credit, prints the receipt after checkout on that printer (LPT1), sells online or
    /// not and asks for the salesperson or not.
    /// </summary>
    void NewUser(bool online, bool inputSales, params string[] parameters)
    {
        StandIn.SignIn();
        Assert.True(ClassStaticData.POS.LoadPOSPrinterList(ref err), err);
        // Single throws unless the server lists the model POS exactly once.
        object drawer = ClassStaticData.POS.POSPrinterListDS.Tables[0].Select("打印机型号 = '" + Printer + "'").Single()["开钱箱指令"];
        Till.NewUser(parameters,
            MiscServiceTests.Table("资金账户信息", "账户名称,有效", new object[] { "现金", "是" }, new object[] { BankAccount, "是" }),
            MiscServiceTests.Table("POS顾客结算方式", "结算方式,收款账户,说明", new object[] { Bank, BankAccount, "" }),
            MiscServiceTests.Table("POS打印机", "打印机型号,开钱箱指令", new object[] { Printer, drawer }),
            MiscServiceTests.Table("往来单位基本信息", "往来单位名称,是否为供货商,是否为顾客,是否有资金往来,是否有商品往来,有效",
                new object[] { Buyer, "否", "是", "是", "是", "是" }),
            MiscServiceTests.Table("会员基本信息", "往来单位名称,姓名,当前等级,有效", new object[] { Member, "王五", "金卡", "是" }));
        // This differs from the Add in Till.NewUser only in the third and fifth flags, the online
        // flag, the printer name and the salesperson flag. Every other argument is repeated as is.
        Assert.True(ClassStaticData.POS.Update(Till.POSID, "总店", "是", "是", "是", online ? "是" : "否", "否", "现金", "否", "否", "张三", Printer, "LPT1", "COM1", "",
            "", "", "", "", "", "", Till.LowPricePassword, "POS", "否", "", "是", Till.PracticePassword, "2", inputSales ? "是" : "否", "否", "0", ref err), err);
        // The floor price is half the retail price.
        Till.Goods(cup, 12m, 6m);
        Till.Goods(pot, 18m, 9m);
    }

    static string[] Rows(FormPOSMain till, string query)
    {
        // Decimals go through Till.N, so 30.0000 reads "30". Anything else goes through ToString,
        // so an empty 交易编号 leaves two spaces, as in "0 现金  现金 50 30".
        return Till.Local(till, query).Rows.Cast<DataRow>()
            .Select(r => string.Join(" ", r.ItemArray.Select(v => v is decimal ? Till.N(v) : v.ToString()))).ToArray();
    }

    const string Bills = "SELECT 业务类型, 结账状态, 顾客, 总金额, 销售收入, 收款员 FROM POS销售单基本信息",
        Pays = "SELECT 序号, 结算方式, 交易编号, 收款账户, 顾客付款, 找零金额 FROM POS销售单付款信息 ORDER BY 销售单编号, 序号";

    /// <summary>Pays the whole bill in cash (as the dialog proposes).</summary>
    static void PayInCash(FormPOSPayment payment)
    {
        // The dialog's own proposed amounts are accepted unchanged.
        payment.AcceptButton.PerformClick();
    }

    byte[] Device(string port)
    {
        string file = Path.Combine(folder, port);
        // An empty array means the till never wrote to that port, so an assertion fails on content
        // rather than on a missing file.
        return File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
    }

    [Fact]
    public void CheckoutTakesTwoPayMethodsWithChangePrintsTheReceiptAndOpensTheDrawer()
    {
        NewUser(false, false);
        decimal[] shown = null;
        string[] methods = null;
        // Row 0 is cash and row 1 is the bank card. The test pays 50 + 10 = 60 against a bill of
        // 12 + 18 = 30.
        Till.Answers answers = new Till.Answers().Fill<FormPOSPayment>(payment =>
        {
            DataGridView pays = StandIn.Field<DataGridView>(payment, "dataGridViewPay");
            methods = pays.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
            pays["付款金额", 0].Value = "50";
            pays["付款金额", 1].Value = "10";
            pays["交易编号", 1].Value = "POS-778";
            payment.AcceptButton.PerformClick();
        }).Fill<FormPOSPaymentChange>(change =>
        {
            // The static values are read while the change dialog is still open.
            shown = new[] { ClassStaticData.POSPaymentGatherMoney, ClassStaticData.POSPaymentCustomPaiedMoney, ClassStaticData.POSPaymentChangeMoney };
            change.AcceptButton.PerformClick();
        });
        Till.Open(answers.To, till =>
        {
            string bill = till.textBoxSellID.Text;
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Till.Enter(till, "textBoxMerchandiseCode", pot);
            Till.Key(till, Keys.F5);

            Assert.Equal(new[] { "现金", Bank }, methods);
            Assert.Equal(new[] { "销售 已结账 POS零售客户 30 30 " + StandIn.Staff }, Rows(till, Bills));
            // All 30 of change goes on the cash row (60 paid − 30 due). The card row pays 10 with
            // no change.
            Assert.Equal(new[] { "0 现金  现金 50 30", "1 " + Bank + " POS-778 " + BankAccount + " 10 0" }, Rows(till, Pays));
            Assert.Equal(new[] { 30m, 60m, 30m }, shown);
            // A completed checkout starts a new bill number.
            Assert.NotEqual(bill, till.textBoxSellID.Text);
        });
        // 连接顾显失败 comes from the start. The other two come from closing and are answered by
        // Till.Reply: No to the upload, Yes to 请确认.
        Assert.Equal(new[] { "连接顾显失败", "是否上传销售数据", "请确认" }, answers.Boxes);
        string receipt = Gbk.GetString(Device("LPT1"));
        Assert.Contains(cup, receipt);
        // The 18 spaces of padding are part of what is checked, so any change to the receipt
        // layout breaks this.
        Assert.Contains("付款金额:" + new string(' ', 18) + "60.00", receipt);
        Assert.Contains("找零金额:" + new string(' ', 18) + "30.00", receipt);
        // The whole PRN file is compared, so a second drawer opening would fail this.
        Assert.Equal(new byte[] { 27, 112, 0, 60, 255 }, Device("PRN"));
    }

    [Fact]
    public void CreditSaleLeavesWhatIsNotPaidOwed()
    {
        NewUser(false, false);
        Till.Answers answers = new Till.Answers().Fill<FormPOSOnCredit>(credit =>
        {
            DataGridView pays = StandIn.Field<DataGridView>(credit, "dataGridViewPay");
            // Only 5 of the 12 is paid and the other 7 stays owed.
            pays["付款金额", 0].Value = "5";
            credit.AcceptButton.PerformClick();
        });
        Till.Open(answers.To, till =>
        {
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Till.Enter(till, "textBoxCustom", Buyer);
            Till.Key(till, Keys.Control | Keys.F5);

            Assert.Equal(new[] { "销售 已赊账 " + Buyer + " 12 12 " + StandIn.Staff }, Rows(till, Bills));
            Assert.Equal(new[] { "0 现金  现金 5 0" }, Rows(till, Pays));
            Assert.False(StandIn.Field<Label>(till, "labelOnCer").Visible);
        });
        Assert.Equal(new[] { "连接顾显失败", "是否上传销售数据", "请确认" }, answers.Boxes);
    }

    [Fact]
    public void ReceivableCollectionIsABillOfTheChosenSalespersonWithoutGoods()
    {
        NewUser(false, true);
        // Buyer owes 50 before the till opens, and the gather dialog reports that balance.
        Assert.True(ClassStaticData.Bargainer.Load("%", "%", "%", "%", 0, ref err) && ClassStaticData.Bargainer.InitReceivableMoney(Buyer, 50m, ref err), err);
        // 收银员 becomes the only salesperson the chooser offers.
        Assert.True(ClassStaticData.Staff.Load(ref err) && ClassStaticData.Staff.SetSalesList(Till.Cashier, ref err), err);
        string information = "";
        object[] salespeople = null;
        Till.Answers answers = new Till.Answers().Fill<FormChooseSales>(sales =>
        {
            salespeople = StandIn.Field<ListBox>(sales, "listBoxSales").Items.Cast<object>().ToArray();
            sales.AcceptButton.PerformClick();
        }).Fill<FormPOSReceivableGather>(gather =>
        {
            information = StandIn.Field<Label>(gather, "labelInformation").Text;
            StandIn.Field<TextBox>(gather, "textBoxMoney").Text = "20";
            gather.AcceptButton.PerformClick();
        });
        Till.Open(answers.To, till =>
        {
            string bill = till.textBoxSellID.Text;
            Till.Enter(till, "textBoxCustom", Buyer);
            Till.Key(till, Keys.Control | Keys.F6);

            Assert.Equal(new object[] { Till.Cashier }, salespeople);
            Assert.Contains("欠款余额:50.00元", information);
            // The bill carries the chosen salesperson as 收款员 and has no goods lines. Its total is
            // the 20 collected out of 50.
            Assert.Equal(new[] { "收应收款 收应收款 " + Buyer + " 20 20 " + Till.Cashier }, Rows(till, Bills));
            Assert.Equal(new[] { "0 现金  现金 20 0" }, Rows(till, Pays));
            Assert.NotEqual(bill, till.textBoxSellID.Text);
        });
        Assert.Equal(new[] { "连接顾显失败", "是否上传销售数据", "请确认" }, answers.Boxes);
    }

    [Fact]
    public void MemberCardTopUpOnlineReachesTheCardOnUpload()
    {
        // Parameters are name/value pairs, and this one switches the member function on.
        NewUser(true, false, "MemberFunctionState", "开启");
        string information = "";
        Till.Answers answers = new Till.Answers().Fill<FormInputMemberPrepaid>(prepaid =>
        {
            information = StandIn.Field<Label>(prepaid, "labelInformation").Text;
            StandIn.Field<TextBox>(prepaid, "textBoxMoney").Text = "100";
            prepaid.AcceptButton.PerformClick();
        }).Answer("是否结营业款", DialogResult.Cancel);
        Till.Open(answers.To, till =>
        {
            Till.Enter(till, "textBoxCustom", Member);
            Assert.True(till.IsMemberBuying);
            Till.Key(till, Keys.Control | Keys.F11);
            Assert.Contains("王五[金卡]", information);
            Assert.Contains("储值余额：0.00元", information);
            Assert.Equal(new[] { "会员卡充值 会员卡充值 " + Member + " 100 100 " + StandIn.Staff }, Rows(till, Bills));
            Assert.Equal(new[] { "0 现金  现金 100 0" }, Rows(till, Pays));

            // The server balance goes from 0 to 100 only once the upload has run.
            Till.Key(till, Keys.Control | Keys.F4);
            string name = "", level = "";
            decimal balance = 0;
            Assert.True(ClassStaticData.MemberBaseInfo.GetMemberPrepaidInfo(Member, ref name, ref level, ref balance, ref err), err);
            Assert.Equal(100m, balance);
        });
        // There is no upload question at close because everything was already uploaded.
        Assert.Equal(new[] { "连接顾显失败", "是否结营业款", "请确认" }, answers.Boxes);
    }

    [Fact]
    public void WholeBillDiscountLowersEveryLineAndTheTotal()
    {
        NewUser(false, false);
        string preview = "";
        Till.Answers answers = new Till.Answers().Fill<FormBillDiscount>(discount =>
        {
            // The preview is read after the text is set, so it reflects 80% of 30 = 24.
            StandIn.Field<TextBox>(discount, "textBoxDiscount").Text = "80";
            preview = StandIn.Field<Label>(discount, "labelDiscountMoney").Text;
            discount.AcceptButton.PerformClick();
        });
        Till.Open(answers.To, till =>
        {
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Till.Enter(till, "textBoxMerchandiseCode", pot);
            Till.Key(till, Keys.Control | Keys.F1);

            Assert.Equal("折后金额：24.00", preview);
            // Each line is discounted: 12 × 0.8 = 9.6 and 18 × 0.8 = 14.4.
            Assert.Equal(new[] { "1 9.6 1 9.6", "2 14.4 1 14.4" }, Rows(till, "SELECT 单内序号, 销售单价, 销售数量, 金额 FROM POS销售单详细信息 ORDER BY 单内序号"));
            // The bill stays unpaid, so 销售收入 is still 0.
            Assert.Equal(new[] { "销售 未结账 POS零售客户 24 0 " + StandIn.Staff }, Rows(till, Bills));
            Assert.Equal("总金额：24.00元", StandIn.Field<Label>(till, "labelSum").Text);
        });
        // The unpaid bill counts as held when the till closes.
        Assert.Equal(new[] { "连接顾显失败", "是否处理挂单的销售单" }, answers.Boxes);
    }

    [Fact]
    public void UploadPutsTheBillsOnTheServerAndDownloadBringsNewGoods()
    {
        NewUser(false, false);
        string vase = Name("花瓶");
        Till.Answers answers = new Till.Answers().Fill<FormPOSPayment>(PayInCash).Answer("是否结营业款", DialogResult.Cancel);
        Till.Open(answers.To, till =>
        {
            string bill = till.textBoxSellID.Text;
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Till.Key(till, Keys.F5);
            Till.Key(till, Keys.Control | Keys.F4);

            // The date range Today to tomorrow covers a bill made today.
            Assert.Equal(new[] { bill }, ClassStaticData.POS.GetPOSBillList(Till.POSID, Today, Today.AddDays(1), ref err).Tables[0]
                .Rows.Cast<DataRow>().Select(r => r["销售单编号"].ToString()));
            Assert.Equal(new[] { "是" }, Rows(till, "SELECT 是否已记账 FROM POS销售单基本信息"));
            Assert.Equal("已上传销售数据", till.labelUpLoad.Text);

            // This product is added on the server after the till started, and the download at
            // Ctrl+F3 runs before it is looked up.
            Till.Goods(vase, 30m, 20m);
            Till.Key(till, Keys.Control | Keys.F3);
            Till.Enter(till, "textBoxMerchandiseCode", vase);
            Assert.Equal(new[] { vase + " - " + vase + " 30 1 30" }, Till.Grid(till));
        });
        // 是否处理挂单的销售单 appears because the vase bill is left unpaid.
        Assert.Equal(new[] { "连接顾显失败", "是否结营业款", "下载成功", "是否处理挂单的销售单" }, answers.Boxes);
    }

    [Fact]
    public void TakingsAreSettledOnlyAfterAFullUploadAndThenTheTillCloses()
    {
        NewUser(false, false);
        string[] summary = null;
        // FormConfirmUser is answered by Till.Bind, which confirms as 管理员 before the hand-over.
        Till.Answers answers = new Till.Answers().Fill<FormPOSPayment>(PayInCash).Answer("是否结营业款", DialogResult.Cancel)
            .Fill<FormConfirmUser>(Till.Bind).Fill<FormPOSHandOverCash>(handOver =>
        {
            summary = StandIn.Field<DataGridView>(handOver, "dataGridViewSummary").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToArray();
            StandIn.Field<ComboBox>(handOver, "comboBoxAccount").SelectedItem = BankAccount;
            handOver.AcceptButton.PerformClick();
        });
        Till.Open(answers.To, till =>
        {
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Till.Key(till, Keys.F5);
            // Settling before any upload is refused (结营业款操作无效) and the till stays open.
            Till.Key(till, Keys.Alt | Keys.F10);
            Assert.False(till.IsDisposed);
            // The settle question raised by the upload is cancelled, so the second Alt+F10 is the
            // one that settles and closes.
            Till.Key(till, Keys.Control | Keys.F4);
            Till.Key(till, Keys.Alt | Keys.F10);
            Assert.True(till.IsDisposed);
        });
        Assert.Contains("销售金额 12.00", summary);
        Assert.Contains("现金余额 12.00", summary);
        // Exactly one hand-over row must exist within the range.
        DataRow handedOver = ClassStaticData.POS.GetPOSHandOverList(Today, Today.AddDays(2), ref err).Tables[0].Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { Till.POSID, 12m, BankAccount, StandIn.Staff, "是" },
            new[] { handedOver["POS机编号"], handedOver["结款金额"], handedOver["结款账户"], handedOver["交款人"], handedOver["是否已记账"] });
        Assert.Equal(new[] { "连接顾显失败", "结营业款操作无效", "是否结营业款", "请确认" }, answers.Boxes);
    }

    [Fact]
    public void QuittingWithSalesNotUploadedOffersTheUpload()
    {
        NewUser(false, false);
        // Yes here overrides Reply's No, so quitting uploads the bill.
        Till.Answers answers = new Till.Answers().Fill<FormPOSPayment>(PayInCash).Answer("是否上传销售数据", DialogResult.Yes);
        string bill = "";
        Till.Open(answers.To, till =>
        {
            bill = till.textBoxSellID.Text;
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Till.Key(till, Keys.F5);
            Till.Key(till, Keys.Escape);
            Assert.True(till.IsDisposed);
        });
        Assert.Equal(new[] { "连接顾显失败", "是否上传销售数据", "请确认" }, answers.Boxes);
        // The bill's presence on the server shows that the upload at quit ran.
        Assert.True(ClassStaticData.POS.DataExist("POS销售单基本信息", "销售单编号", bill, ref err), err);
    }
}
