using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMerchandiseOperation.Sell;
using ClassLibraryOperation.Sell;
using Xunit;
using static MiscServiceTests;

/// <summary>The sales bills (008 FormSell) from the main window's 销售单, and the bill and line dialogs they open, driven as a user would.</summary>
public class SellBillTests
{
    const string Buyer = "张记商店", Cup = "C1 - 茶杯 [ A4 / 红 ]", Pot = "C2 - 茶壶 [ A4 / 红 ]";

    /// <summary>
    /// Answers the bill screen's windows: the bill (FormInputSell) to Bill, each line dialog to the next of Lines,
    /// the discount to Discount; message boxes with the reply for their caption (recorded).
    /// </summary>
    class Answer
    {
        public Action<FormInputSell> Bill;
        public Queue<Action<FormInputSellDetail>> Lines = new Queue<Action<FormInputSellDetail>>();
        public Action<FormDiscount> Discount;
        public Action<FormInputSN> SN;
        public Action<ClassLibraryReport.Report.TALREFENReport.WinForm.FrmXSDWithPricePrint> Preview;
        /// <summary>
        /// By default every box is answered OK. Tests that must confirm a delete or an abandon
        /// answer Yes to that caption.
        /// </summary>
        public Func<string, DialogResult> Reply = caption => DialogResult.OK;
        /// <summary>The rows to pick, in turn, in the pickers (windows with a list) the bill opens.</summary>
        public Queue<string> Picks = new Queue<string>();
        public List<string> Boxes = new List<string>();
        readonly HashSet<Form> seen = new HashSet<Form>();

        public void To(Form form)
        {
            // Each form is handled once, however often it is passed in. Message boxes are the
            // exception because they are taken out of seen again below.
            if (!seen.Add(form))
                return;
            if (form is FormInputSell)
                StandIn.FillActivated(form, Bill);
            else if (form is FormInputSellDetail)
                StandIn.FillActivated(form, Lines.Dequeue());
            else if (form is FormDiscount)
                StandIn.FillActivated(form, Discount);
            else if (form is FormInputSN)
                StandIn.FillActivated(form, SN);
            else if (form is ClassLibraryReport.Report.TALREFENReport.WinForm.FrmXSDWithPricePrint)
                StandIn.FillActivated(form, Preview);
            else if (form is ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree)
                StandIn.Click(form, DialogResult.Cancel);
            else if (Picks.Count > 0 && StandIn.AllControls(form).OfType<DataGridView>().Any())
                PickerTests.Answer(form, Picks.Dequeue());
            else
            {
                // Removed so the same box, if shown again, is recorded and answered again.
                seen.Remove(form);
                // Caption and text are recorded before the reply, so tests can assert on both
                // after the box is closed.
                Boxes.Add(form.Text + ": " + StandIn.Field<string>(form, "msgbox_text"));
                StandIn.Click(form, Reply(form.Text));
            }
        }
    }

    /// <summary>A fresh user with a customer, a warehouse, staff, an account and two goods (茶杯 at 10, 茶壶 at 50); returns their IDs.</summary>
    static string[] NewUserWithGoods()
    {
        NewUser(Data(Table("往来单位基本信息", "往来单位名称,是否为供货商,是否为顾客,是否有资金往来,是否有商品往来,有效",
                new object[] { Buyer, "否", "是", "是", "是", "是" }),
            Table("仓库基本信息", "仓库简称,类别,有效", new object[] { "主仓", "仓库", "是" }),
            Table("资金账户信息", "账户名称,有效", new object[] { "现金", "是" }),
            Table("员工基本信息", "员工姓名,是否在职", new object[] { StandIn.Staff, "是" })));
        ClassLibraryOperation.ClassMerchandiseInfo info = ClassStaticData.MerchandiseInfo;
        string err = "";
        Assert.True(info.MerchandiseListLoad("是", ref err), err);
        Assert.True(info.CategoryListLoad(ref err), err);
        string category = MerchandiseInfoTests.AddCategory(info, info.merchandiseTreeRootNodeName, "茶具");
        return new[] { MerchandiseInfoTests.Add(info, "茶杯", "C1", category, 10m), MerchandiseInfoTests.Add(info, "茶壶", "C2", category, 50m) };
    }

    static T F<T>(Form form, string name)
    {
        return StandIn.Field<T>(form, name);
    }

    /// <summary>Fills the bill's header: customer, warehouse, staff and account.</summary>
    static void Header(FormInputSell bill, string buyer)
    {
        foreach (string[] pick in new[] { new[] { "comboBoxBuyer", buyer }, new[] { "comboBoxWarehouse", "主仓" },
            new[] { "comboBoxStaff", StandIn.Staff }, new[] { "comboBoxAccount", "现金" } })
        {
            ComboBox box = F<ComboBox>(bill, pick[0]);
            box.SelectedIndex = box.FindStringExact(pick[1]);
        }
    }

    /// <summary>A line dialog's fill: the goods by name and the amount, saved and closed (the price as the dialog sets it, or price).</summary>
    static Action<FormInputSellDetail> Line(string name, decimal amount, decimal? price = null)
    {
        return detail =>
        {
            TextBox shortName = F<TextBox>(detail, "textBoxShortName");
            shortName.Text = name;
            // Focus leaves the name box before the price and amount are written. A price passed in
            // is therefore written after whatever the dialog sets for the goods.
            F<TextBox>(detail, "textBoxAmount").Focus();
            if (price != null)
                F<TextBox>(detail, "textBoxPrice").Text = price.Value.ToString();
            F<TextBox>(detail, "textBoxAmount").Text = amount.ToString();
            F<Button>(detail, "buttonSaveClose").PerformClick();
        };
    }

    /// <summary>The bill's lines in its grid: "name price amount money".</summary>
    static string[] Lines(FormInputSell bill)
    {
        return F<DataGridView>(bill, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ",
            new[] { "商品名称", "销售单价", "销售数量", "金额" }.Select(c => decimal.TryParse(r.Cells[c].Value.ToString(), out decimal d) ? d.ToString("0.##") : r.Cells[c].Value.ToString()))).ToArray();
    }

    /// <summary>The bills the list shows: "id category buyer money".</summary>
    static string[] Listed(FormSell list)
    {
        return ((DataTable)F<DataGridView>(list, "dataGridView").DataSource).Rows.Cast<DataRow>()
            .Select(r => r["销售单编号"] + " " + r["业务类型"] + " " + r["顾客"] + " " + ((decimal)r["总金额"]).ToString("0.##")).ToArray();
    }

    static Button Press(Form list, string text)
    {
        // Single throws if the form has no button with that text or more than one.
        Button button = StandIn.AllControls(list).OfType<Button>().Single(b => b.Text == text);
        button.PerformClick();
        return button;
    }

    [Fact]
    public void ANewBillWithTwoLinesIsSavedListedAndReadBack()
    {
        NewUserWithGoods();
        Answer answer = new Answer();
        answer.Lines.Enqueue(Line("茶杯", 2m));
        answer.Lines.Enqueue(Line("茶壶", 1m));
        string[] shown = null;
        answer.Bill = bill =>
        {
            Header(bill, Buyer);
            F<Button>(bill, "buttonNewDetail").PerformClick();
            F<Button>(bill, "buttonNewDetail").PerformClick();
            shown = Lines(bill);
            F<Button>(bill, "buttonSaveClose").PerformClick();
        };
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            Press(list, "新增");
            Assert.Empty(answer.Boxes);
            // Cup 10 × 2 = 20 and pot 50 × 1 = 50. The bill's total, 70, shows in the list.
            Assert.Equal(new[] { Cup + " 10 2 20", Pot + " 50 1 50" }, shown);
            // The user is fresh, so the list holds only this bill.
            string id = Listed(list).Single().Split(' ')[0];
            Assert.Equal(id + " 销售 " + Buyer + " 70", Listed(list).Single());
            Assert.Equal(new[] { Cup + " 2 20", Pot + " 1 50" }, Saved(id));
        });
    }

    /// <summary>Enters a bill of the cup (2) and the pot (1) through the list's button (新增 or 退货) and saves it; returns its ID.</summary>
    static string EnterBill(Answer answer, FormSell list, string button)
    {
        answer.Lines.Enqueue(Line("茶杯", 2m));
        answer.Lines.Enqueue(Line("茶壶", 1m));
        answer.Bill = bill =>
        {
            Header(bill, Buyer);
            F<Button>(bill, "buttonNewDetail").PerformClick();
            F<Button>(bill, "buttonNewDetail").PerformClick();
            F<Button>(bill, "buttonSaveClose").PerformClick();
        };
        Press(list, button);
        // The bill just saved is taken to be the list's last row.
        return Listed(list).Last().Split(' ')[0];
    }

    /// <summary>
    /// The next edit of a bill of the cup and the pot: the cup's amount set to amount, the pot's line
    /// deleted, then (after look, if any) the bill closed with the button close.
    /// </summary>
    static void EditFirstLineDeleteSecond(Answer answer, string amount, string close, Action<FormInputSell> look = null)
    {
        answer.Lines.Enqueue(detail =>
        {
            F<TextBox>(detail, "textBoxAmount").Text = amount;
            F<Button>(detail, "buttonSaveClose").PerformClick();
        });
        answer.Bill = bill =>
        {
            DataGridView grid = F<DataGridView>(bill, "dataGridView");
            // Modify acts on the current row, the cup's line, before the current cell is moved to
            // the pot's line for the delete.
            F<Button>(bill, "buttonModifyDetail").PerformClick();
            grid.CurrentCell = grid.Rows[1].Cells[1];
            // Deleting a line asks 请确认删除, so the test's Reply decides whether it goes.
            F<Button>(bill, "buttonDeleteDetail").PerformClick();
            look?.Invoke(bill);
            F<Button>(bill, close).PerformClick();
        };
    }

    [Fact]
    public void EditingABillChangesOneLineAndDeletesAnother()
    {
        NewUserWithGoods();
        // Yes lets the pot's line be deleted. Every other box gets OK.
        Answer answer = new Answer { Reply = caption => caption == "请确认删除" ? DialogResult.Yes : DialogResult.OK };
        string[] shown = null;
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            string id = EnterBill(answer, list, "新增");
            EditFirstLineDeleteSecond(answer, "3", "buttonSaveClose", bill => shown = Lines(bill));
            Press(list, "修改");
            Assert.Equal(new[] { "请确认删除: 是否删除第2行（商品为 “" + Pot + "” ）销售信息？" }, answer.Boxes);
            // Cup 10 × 3 = 30 after the pot's line is gone.
            Assert.Equal(new[] { Cup + " 10 3 30" }, shown);
            Assert.Equal(new[] { id + " 销售 " + Buyer + " 30" }, Listed(list));
        });
    }

    [Fact]
    public void AReturnBillIsListedAsAReturn()
    {
        NewUserWithGoods();
        Answer answer = new Answer();
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            string id = EnterBill(answer, list, "退货");
            Assert.Empty(answer.Boxes);
            // The same lines entered through 退货 list with the total negated: -70.
            Assert.Equal(new[] { id + " 退货 " + Buyer + " -70" }, Listed(list));
        });
    }

    /// <summary>The bill's lines as a fresh load from the server gives them: "name amount money".</summary>
    static string[] Saved(string id, Func<DataRow, string> shown = null)
    {
        string err = "";
        ClassSellDetail lines = new ClassSellDetail();
        lines.Init(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, id);
        Assert.True(lines.Load(ref err), err);
        return lines.SellDetailListDS.Tables[0].Rows.Cast<DataRow>()
            .Select(shown ?? (r => r["商品名称"] + " " + ((decimal)r["销售数量"]).ToString("0.##") + " " + ((decimal)r["金额"]).ToString("0.##"))).ToArray();
    }

    [Fact]
    public void AWholeBillDiscountRepricesTheLines()
    {
        NewUserWithGoods();
        Answer answer = new Answer();
        string[] shown = null;
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            string id = EnterBill(answer, list, "新增");
            answer.Discount = discount =>
            {
                // Bringing the 70 total down to 63 is a factor of 0.9. Cup 10 → 9 (2 × 9 = 18),
                // pot 50 → 45.
                F<TextBox>(discount, "textBoxMoney").Text = "63";
                StandIn.AllControls(discount).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            };
            answer.Bill = bill =>
            {
                F<Button>(bill, "buttonDiscount").PerformClick();
                shown = Lines(bill);
                F<Button>(bill, "buttonSaveClose").PerformClick();
            };
            Press(list, "修改");
            Assert.Empty(answer.Boxes);
            Assert.Equal(new[] { Cup + " 9 2 18", Pot + " 45 1 45" }, shown);
            Assert.Equal(new[] { id + " 销售 " + Buyer + " 63" }, Listed(list));
            Assert.Equal(new[] { Cup + " 2 18", Pot + " 1 45" }, Saved(id));
        });
    }

    [Fact]
    public void CancellingANewBillDeletesIt()
    {
        NewUserWithGoods();
        // Yes confirms abandoning the second, unsaved bill.
        Answer answer = new Answer { Reply = caption => caption == "确认" ? DialogResult.Yes : DialogResult.OK };
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            string id = EnterBill(answer, list, "新增");
            answer.Lines.Enqueue(Line("茶杯", 1m));
            answer.Bill = bill =>
            {
                Header(bill, Buyer);
                F<Button>(bill, "buttonNewDetail").PerformClick();
                F<Button>(bill, "buttonCancel").PerformClick();
            };
            Press(list, "新增");
            Assert.Equal(new[] { "确认: 是否真的放弃您刚才录入的所有数据？" }, answer.Boxes);
            // Only the first bill remains. The abandoned one is not listed.
            Assert.Equal(new[] { id + " 销售 " + Buyer + " 70" }, Listed(list));
        });
    }

    [Fact]
    public void CancellingAnEditRestoresTheBill()
    {
        NewUserWithGoods();
        // Both the line delete and the abandon are confirmed. The saved bill must still come back
        // unchanged.
        Answer answer = new Answer { Reply = caption => caption == "请确认删除" || caption == "确认" ? DialogResult.Yes : DialogResult.OK };
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            string id = EnterBill(answer, list, "新增");
            EditFirstLineDeleteSecond(answer, "5", "buttonCancel");
            Press(list, "修改");
            Assert.Equal(new[] { "请确认删除", "确认" }, answer.Boxes.Select(b => b.Split(':')[0]));
            Assert.Equal(new[] { id + " 销售 " + Buyer + " 70" }, Listed(list));
            // The cancelled edit's amount 5 and the deleted pot line are both gone from the saved
            // lines.
            Assert.Equal(new[] { Cup + " 2 20", Pot + " 1 50" }, Saved(id));
        });
    }

    [Fact]
    public void ThePickersHandTheirRowsToTheBill()
    {
        NewUserWithGoods();
        Answer answer = new Answer { Reply = caption => caption == "确认" ? DialogResult.Yes : DialogResult.OK };
        string[] shown = null;
        answer.Bill = bill =>
        {
            foreach (string button in new[] { "Buyer", "Warehouse", "Staff", "Account" })
            {
                // Each box is cleared first, so its text afterwards can only come from the picker.
                F<ComboBox>(bill, "comboBox" + button).SelectedIndex = -1;
                F<Button>(bill, "buttonManagement" + button).PerformClick();
            }
            shown = new[] { "Buyer", "Warehouse", "Staff", "Account" }.Select(c => F<ComboBox>(bill, "comboBox" + c).Text).ToArray();
            F<Button>(bill, "buttonCancel").PerformClick();
        };
        // The member function on: the buyer's button asks customer or member first.
        ClassStaticData.SystemParameter.MemberFunctionState = "开启";
        // Empty here, before the screen opens.
        ClassStaticData.SystemParameter.MemberAutoGrade = "";
        // The order matches the buttons pressed above: 客户 answers the customer-or-member choice,
        // then the buyer, warehouse, staff and account rows.
        foreach (string pick in new[] { "客户", Buyer, "仓库", "主仓", StandIn.Staff, "现金" })
            answer.Picks.Enqueue(pick);
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            Press(list, "新增");
            // Cancelling a bill with data asks to abandon it. That box is the only one expected.
            Assert.Equal(new[] { "确认: 是否真的放弃您刚才录入的所有数据？" }, answer.Boxes);
            Assert.Equal(new[] { Buyer, "主仓", StandIn.Staff, "现金" }, shown);
        });
    }

    [Fact]
    public void ALinesGoodsStayWhenTheGoodsPickerIsClosedWithoutAPick()
    {
        string cup = NewUserWithGoods()[0];
        Answer answer = new Answer();
        answer.Lines.Enqueue(detail =>
        {
            F<TextBox>(detail, "textBoxShortName").Text = "茶杯";
            F<TextBox>(detail, "textBoxAmount").Focus();
            // The picker this opens is cancelled by Answer.To. The goods already found from 茶杯
            // must stay on the line.
            F<Button>(detail, "buttonSelectMerchandise").PerformClick();
            F<TextBox>(detail, "textBoxAmount").Text = "2";
            F<Button>(detail, "buttonSaveClose").PerformClick();
        });
        answer.Bill = bill =>
        {
            Header(bill, Buyer);
            F<Button>(bill, "buttonNewDetail").PerformClick();
            F<Button>(bill, "buttonSaveClose").PerformClick();
        };
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            Press(list, "新增");
            Assert.Empty(answer.Boxes);
            // 商品内码 is the ID that NewUserWithGoods returned for 茶杯.
            Assert.Equal(new[] { cup }, Saved(Listed(list).Single().Split(' ')[0], r => r["商品内码"].ToString()));
        });
    }

    [Fact]
    public void ThePrintPreviewShowsTheBillWithItsAmountInCapitalsAndPrintReachesThePrinter()
    {
        NewUserWithGoods();
        Answer answer = new Answer();
        string[] shown = null;
        Exception printed = null;
        // Read once, before the screen opens, and used below for the print check.
        System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PrintDocument().DefaultPageSettings.PaperSize;
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            EnterBill(answer, list, "新增");
            answer.Preview = preview =>
            {
                shown = preview.reportViewer.LocalReport.GetParameters().Where(p => p.Name == "金额大写" || p.Name == "购货单位名称")
                    .Select(p => p.Name + ": " + string.Join(",", p.Values)).ToArray();
                preview.Close();
            };
            answer.Bill = bill =>
            {
                F<Button>(bill, "buttonPrintPreview").PerformClick();
                // The exception is captured so buttonCancel still closes the bill. The assertion
                // is made after the screen returns.
                printed = Record.Exception(() => PrintReportTests.AssertPrinted(F<Button>(bill, "buttonPrint").PerformClick, paper.Width * 0.72, paper.Height * 0.72));
                F<Button>(bill, "buttonCancel").PerformClick();
            };
            Press(list, "修改");
            Assert.Empty(answer.Boxes);
            Assert.Null(printed);
            // Sorting puts 金额大写 last whatever order the report gives. The bill's 70 reads 柒拾元整.
            Assert.Equal(new[] { "购货单位名称: " + Buyer, "金额大写: 柒拾元整" }, shown.OrderBy(x => x.StartsWith("金") ? 1 : 0));
        });
    }

    const string Member = "88880001";

    /// <summary>
    /// Opens the sales bills with the member function on (a point per 元) and the member Member of level 金卡, whose price
    /// for item is 8; the member function is off again afterwards.
    /// </summary>
    static void WithMember(string item, Answer answer, Action<FormSell> action)
    {
        string err = "";
        // 1m is the points earned per 元 of sales.
        Assert.True(ClassStaticData.MemberBaseInfo.UpdateIntegralRule("按金额", DateTime.Today, "", 1m, "开启", ref err), err);
        // Parameters are reloaded so the bill screen sees the rule just saved.
        Assert.True(ClassStaticData.SystemParameter.LoadAllParameters(ref err), err);
        Assert.True(ClassStaticData.MemberLevel.Load(ref err), err);
        Assert.True(ClassStaticData.MemberLevel.Add(1, "金卡", 0m, 1m, "", ref err), err);
        Assert.True(ClassStaticData.MemberPrice.Add(item, "茶杯", "金卡", 8m, ref err), err);
        Assert.True(ClassStaticData.MemberBaseInfo.Add(Member, "王五", "", "", "男", "", DateTime.Today, DateTime.Today, "", "", "", "", "", "", "",
            0, 0, "金卡", "", "", new DateTime(2999, 12, 31), ref err), err);
        // ClassStaticData is shared by every test. The finally turns the member function off even
        // when the action fails, so later tests don't open with it on.
        try
        {
            StandIn.WithScreen("销售单", answer.To, action);
        }
        finally
        {
            ClassStaticData.SystemParameter.MemberFunctionState = "关闭";
        }
    }

    [Fact]
    public void AMembersLineIsAtTheMembersPrice()
    {
        string cup = NewUserWithGoods()[0];
        Answer answer = new Answer();
        answer.Lines.Enqueue(Line("茶杯", 2m));
        string[] shown = null;
        answer.Bill = bill =>
        {
            Header(bill, Buyer);
            // Set after Header, so the member's number replaces the customer's name as buyer.
            F<ComboBox>(bill, "comboBoxBuyer").Text = Member;
            F<Button>(bill, "buttonNewDetail").PerformClick();
            shown = Lines(bill);
            F<Button>(bill, "buttonSaveClose").PerformClick();
        };
        WithMember(cup, answer, list => Press(list, "新增"));
        Assert.Empty(answer.Boxes);
        // The member's price of 8 replaces 茶杯's 10: 2 × 8 = 16.
        Assert.Equal(new[] { Cup + " 8 2 16" }, shown);
    }

    [Fact]
    public void AMembersNextBillShowsHisUnpaidBalanceAndThePointsOfHisLastBill()
    {
        string cup = NewUserWithGoods()[0], err = "";
        // 茶盘 at 20, earning points at the user's rate (an item rate of -1).
        Assert.True(ClassStaticData.MerchandiseInfo.MerchandiseListAdd("茶盘", "C3", "0000", "0000", "个", "", "", "", "", "", "", "否", "主", "否", 0m,
            10m, 20m, 10m, "是", 0m, -1m, "", "", "", "否", "否", "", "否", "", "", "正在销售", ref err), err);
        Answer answer = new Answer { Reply = caption => caption == "确认" ? DialogResult.Yes : DialogResult.OK };
        answer.Lines.Enqueue(Line("茶盘", 2m));
        string[] shown = null;
        WithMember(cup, answer, list =>
        {
            answer.Bill = bill =>
            {
                Header(bill, Buyer);
                F<ComboBox>(bill, "comboBoxBuyer").Text = Member;
                F<Button>(bill, "buttonNewDetail").PerformClick();
                // Nothing is collected, so the whole 2 × 20 = 40 stays unpaid.
                F<TextBox>(bill, "textBoxGatherMoney").Text = "0";
                F<Button>(bill, "buttonSaveClose").PerformClick();
            };
            Press(list, "新增");
            answer.Bill = bill =>
            {
                F<ComboBox>(bill, "comboBoxBuyer").Text = Member;
                // The balance and points are read only after focus leaves the buyer box.
                F<ComboBox>(bill, "comboBoxWarehouse").Focus();
                shown = new[] { "labelDRBalanceBefore", "labelTotalIntegral" }.Select(l => F<Label>(bill, l).Text).ToArray();
                F<Button>(bill, "buttonCancel").PerformClick();
            };
            Press(list, "新增");
        });
        Assert.Equal(new[] { "确认: 是否真的放弃您刚才录入的所有数据？" }, answer.Boxes);
        // The unpaid 40.00 from the first bill, and 40 points at one point per 元 on the same 40.
        Assert.Equal(new[] { "40.00", "40" }, shown);
    }

    [Fact]
    public void ALineEnteredBySerialNumberIsSavedWithItAndTakesItOutOfStock()
    {
        NewUserWithGoods();
        // 手机 manages serial numbers; SN1 comes into 主仓 with a purchase.
        ClassLibraryOperation.Stock.ClassStock stock = ClassStaticData.Stock;
        string phone = Till.Goods("手机", 999m, 500m, "", "是"), err = "", purchase = stock.GetNewStockID("自动生成进货单编号", ref err);
        Assert.True(stock.Load(DateTime.Today, DateTime.Today.AddDays(1), ref err), err);
        Assert.True(stock.Add(purchase, DateTime.Today, "进货", "供货商", 500m, "已结清", 500m, "现金", StandIn.Staff, "", ref err), err);
        ClassLibraryOperation.Stock.ClassStockDetail bought = (ClassLibraryOperation.Stock.ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(bought.Load(ref err), err);
        // The line's serial is written wrapped in backslashes.
        Assert.True(bought.Add(1, phone, "手机", "个", 500m, 1m, 500m, "主仓", @"\SN1\", ref err), err);
        Answer answer = new Answer { SN = dialog => { F<TextBox>(dialog, "textBoxSN").Text = "SN1"; F<Button>(dialog, "buttonOK").PerformClick(); } };
        answer.Lines.Enqueue(detail =>
        {
            // This opens the serial dialog, which the SN fill answers with SN1.
            F<ToolStripMenuItem>(detail, "输入串号销售ToolStripMenuItem").PerformClick();
            F<TextBox>(detail, "textBoxAmount").Text = "1";
            F<Button>(detail, "buttonSaveClose").PerformClick();
        });
        answer.Bill = bill =>
        {
            Header(bill, Buyer);
            F<Button>(bill, "buttonNewDetail").PerformClick();
            F<Button>(bill, "buttonSaveClose").PerformClick();
        };
        StandIn.WithScreen<FormSell>("销售单", answer.To, list =>
        {
            Press(list, "新增");
            string id = Listed(list).Single().Split(' ')[0];
            Assert.Empty(answer.Boxes);
            // One phone at its sale price: 1 × 999 = 999.
            Assert.Equal(new[] { "手机 - 手机 1 999" }, Saved(id));
            // The server books the line's serial out with the bill: the serial's last bill is this sale.
            Assert.Equal(new[] { phone + " " + purchase + " 入", phone + " " + id + " 出" }, ClassStaticData.MerchandiseStorage.GetBillBySN("SN1", ref err)
                .Tables[0].Rows.Cast<DataRow>().Select(r => r["商品内码"] + " " + r["票据编号"] + " " + r["方向"]));
        });
    }
}
