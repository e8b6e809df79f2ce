using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryPOS.POS;
using Xunit;

/// <summary>
/// The till (012) as the main window's 收款机 opens it, for a fresh user: its staff 管理员 (the
/// signed-in one, 经理) and 收银员 (员工), one till of 总店 not yet bound to this computer.
/// </summary>
internal static class Till
{
    /// <summary>
    /// These passwords must match the arguments passed to Add below.
    /// </summary>
    internal const string Cashier = "收银员", CashierPassword = "1111", LowPricePassword = "123", PracticePassword = "789";

    /// <summary>
    /// With throwOnError set to true, a missing assembly fails the class's static initialisation
    /// instead of leaving a null type.
    /// </summary>
    static readonly Type Sqlite = Type.GetType(
        "Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);

    /// <summary>The POS number of the fresh user's till, chosen on its first start.</summary>
    internal static string POSID = "";

    /// <summary>
    /// A fresh user with the staff, the system parameters given as name/value pairs and the other
    /// tables; its till (POSID) changes prices, takes the low-price password, asks the practice
    /// password, shows the customer display on COM1 and sells to the account 现金.
    /// </summary>
    internal static void NewUser(string[] parameters, params DataTable[] tables)
    {
        DataTable staff = MiscServiceTests.Table("员工基本信息", "员工姓名,登录名称,登录密码,岗位,是否在职",
            new object[] { StandIn.Staff, StandIn.Staff, StandIn.Password, "经理", "是" },
            new object[] { Cashier, Cashier, CashierPassword, "员工", "是" });
        DataTable parameterTable = MiscServiceTests.Table("系统参数信息", "参数名称,参数值");
        // The flat array is read in pairs, so an odd length throws IndexOutOfRangeException. For
        // example, {"AllowLowThanMinPrice","否"} gives one row.
        for (int i = 0; i < parameters.Length; i += 2)
            parameterTable.Rows.Add(parameters[i], parameters[i + 1]);
        MiscServiceTests.NewUser(MiscServiceTests.Data(new[] { staff, parameterTable }.Concat(tables).ToArray()));
        // This produces e.g. "P3F9A1". Bill numbers are this plus yyyyMMdd plus four digits.
        POSID = "P" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpper();
        string err = "";
        Assert.True(ClassStaticData.POS.Load("是", ref err), err);
        // The till starts with no printer named, and TillPaymentTests updates it.
        Assert.True(ClassStaticData.POS.Add(POSID, "总店", "否", "是", "否", "否", "否", "现金", "否", "否", "张三", "", "LPT1", "COM1", "",
            "", "", "", "", "", "", LowPricePassword, "POS", "否", "", "是", PracticePassword, "2", "否", "否", "0", ref err), err);
    }

    /// <summary>A new product of the fresh user (through the goods class), its 商品内码.</summary>
    internal static string Goods(string name, decimal retail, decimal minPrice, string barCode = "", string manageSN = "否", string PLU = "")
    {
        string err = "";
        Assert.True(ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref err), err);
        Assert.True(ClassStaticData.MerchandiseInfo.MerchandiseListAdd(name, name, "0000", "0000", "个", "", "", "", "", "", "", "否", "主", "否", 0m,
            minPrice, retail, minPrice, "否", 0m, 0m, barCode, "", "", manageSN, PLU == "" ? "否" : "是", PLU, "否", "", "", "正在销售", ref err), err);
        return ClassStaticData.MerchandiseInfo.GetMerchandiseID(name, name, ref err);
    }

    /// <summary>
    /// Opens the till from the main window's menu entry 收款机 and lets it start; on its first start
    /// binds the till POSID (confirmed by 管理员) and opens it again, as the till asks. Hands the
    /// running till to action while answer closes the other modal windows; then closes the till
    /// (answer gets its questions), disposes what it opened, deletes the local database and puts
    /// the configuration file back as it was.
    /// </summary>
    internal static void Open(Action<Form> answer, Action<FormPOSMain> action)
    {
        HashSet<Form> filled = new HashSet<Form>(), dialogs = new HashSet<Form>();
        // The configuration is read before anything runs, so the finally block can restore it even
        // when action fails.
        string database = "", config = File.ReadAllText(ClassStaticData.AppConfigFileName);
        try
        {
            StandIn.WithDialogs(form =>
            {
                dialogs.Add(form);
                // && binds tighter than ||, so every FormPOSSystemParameter is filled, but
                // FormConfirmUser only with that title.
                if (form is FormConfirmUser && form.Text == "设置收款机编号" || form is FormPOSSystemParameter)
                {
                    // The set prevents a dialog that is activated again from being filled twice.
                    if (filled.Add(form))
                        StandIn.FillActivated<Form>(form, Bind);
                }
                else if (form.Text == "收款机编号无效" || form.Text == "系统自动关闭")
                    StandIn.Click(form, DialogResult.OK);
                else
                    answer(form);
            }, () =>
            {
                // Forms open before this call are excluded from disposal below.
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                Main.FormMain main = new Main.FormMain();
                try
                {
                    main.Show();
                    FormPOSMain till = Start(main);
                    // The database name is taken from the first start, before any restart.
                    database = till.POSRunningState.LocalDatabaseFileName;
                    // After binding, the first start closes itself, so the till is started once
                    // more.
                    if (till.IsDisposed)
                        till = Start(main);
                    Assert.False(till.IsDisposed, "the till did not start");
                    action(till);
                    // Closing happens here so the closing questions still reach answer.
                    foreach (FormPOSMain running in Application.OpenForms.OfType<FormPOSMain>().ToList())
                        running.Close();
                }
                finally
                {
                    // A dialog left to the finalizer would find its owner gone.
                    foreach (Form form in dialogs.Concat(Application.OpenForms.Cast<Form>().Except(open)).ToList())
                        form.Dispose();
                }
            });
        }
        finally
        {
            File.WriteAllText(ClassStaticData.AppConfigFileName, config);
            // The path's backslashes become slashes before deleting.
            File.Delete(database.Replace('\\', '/'));
        }
    }

    /// <summary>Closes the till (answering its questions) and opens it again from the main window.</summary>
    internal static FormPOSMain Reopen(FormPOSMain till)
    {
        till.Close();
        Assert.True(till.IsDisposed, "the till did not close");
        // Last picks the main window most recently opened, i.e. the one Open created.
        return Start(Application.OpenForms.OfType<Main.FormMain>().Last());
    }

    // Clicks the menu entry; under Xvfb no window is activated, so Activated is raised as the
    // window manager would.
    static FormPOSMain Start(Main.FormMain main)
    {
        // Single requires exactly one top menu entry titled 收款机.
        main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "收款机").PerformClick();
        FormPOSMain till = Application.OpenForms.OfType<FormPOSMain>().Last();
        Application.DoEvents();
        // The first DoEvents lets the opening messages run before Activated. The second lets
        // whatever Activated queued run.
        typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(till, new object[] { EventArgs.Empty });
        Application.DoEvents();
        return till;
    }

    /// <summary>管理员 confirms (FormConfirmUser) or the user's till is chosen; a refusal cancels.</summary>
    internal static void Bind(Form form)
    {
        if (form is FormConfirmUser)
        {
            StandIn.Field<TextBox>(form, "textBoxStaffName").Text = StandIn.Staff;
            StandIn.Field<TextBox>(form, "textBoxPassword").Text = StandIn.Password;
        }
        else
            StandIn.Field<ComboBox>(form, "comboBoxPosID").SelectedItem = POSID;
        StandIn.Field<Button>(form, "buttonOK").PerformClick();
        // If OK left the dialog open after bad input, Cancel closes it so the modal loop can't
        // hang.
        if (form.DialogResult == DialogResult.None)
            form.DialogResult = DialogResult.Cancel;
    }

    /// <summary>Presses keys on the till (KeyPreview: the window takes them first).</summary>
    internal static void Key(FormPOSMain till, Keys keys)
    {
        Raise(till, "OnKeyDown", new KeyEventArgs(keys));
    }

    /// <summary>Types a character on the till (KeyPreview: the window takes it first).</summary>
    internal static void Press(FormPOSMain till, char key)
    {
        Raise(till, "OnKeyPress", new KeyPressEventArgs(key));
    }

    /// <summary>Types text into the till's box and presses Enter there.</summary>
    internal static void Enter(FormPOSMain till, string box, string text)
    {
        TextBox textBox = StandIn.Field<TextBox>(till, box);
        textBox.Focus();
        textBox.Text = text;
        // Enter is raised as KeyDown and as KeyPress '\r', as a real keystroke produces both.
        Raise(textBox, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        Raise(textBox, "OnKeyPress", new KeyPressEventArgs('\r'));
        Application.DoEvents();
    }

    static void Raise(Control control, string method, EventArgs e)
    {
        // OnKeyDown and OnKeyPress are protected, so reflection is the only way in from here.
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    /// <summary>The bill's lines in the grid: name, price, quantity, amount.</summary>
    internal static string[] Grid(FormPOSMain till)
    {
        return till.dataGridViewDetail.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["商品名称"].Value + " " + N(r.Cells["销售单价"].Value)
            + " " + N(r.Cells["销售数量"].Value) + " " + N(r.Cells["金额"].Value)).ToArray();
    }

    internal static string N(object value)
    {
        // Up to six decimals with trailing zeros dropped: 7.5000 gives "7.5" and 30.00 gives "30".
        return Convert.ToDecimal(value).ToString("0.######");
    }

    /// <summary>
    /// Answers the till's modal windows: each dialog of a type given to Fill goes once to the next
    /// fill of that type (through StandIn.FillActivated); each message box is recorded (caption
    /// and text) and closed with the button Reply gives for its caption.
    /// </summary>
    internal class Answers
    {
        public List<string> Boxes = new List<string>(), Texts = new List<string>(), Titles = new List<string>();
        readonly List<KeyValuePair<Type, Action<Form>>> fills = new List<KeyValuePair<Type, Action<Form>>>();
        readonly HashSet<Form> filled = new HashSet<Form>();
        readonly Dictionary<string, DialogResult> replies = new Dictionary<string, DialogResult>();

        /// <summary>Closes the message boxes of that caption with result instead of Reply's.</summary>
        public Answers Answer(string caption, DialogResult result)
        {
            replies[caption] = result;
            return this;
        }

        public Answers Fill<T>(Action<T> fill) where T : Form
        {
            fills.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), form => fill((T)form)));
            return this;
        }

        public void To(Form form)
        {
            // A form is answered only once, even if it raises Activated again.
            if (!filled.Add(form))
                return;
            // The type must match exactly, and the first remaining fill wins. Two
            // Fill<FormInputSN> therefore go, in order, to two dialogs.
            int next = fills.FindIndex(f => f.Key == form.GetType());
            if (next >= 0)
            {
                Titles.Add(form.Text);
                StandIn.FillActivated(form, fills[next].Value);
                fills.RemoveAt(next);
                return;
            }
            // Without the private msgbox_text field, the type name is recorded instead.
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Boxes.Add(form.Text);
            Texts.Add(text == null ? form.GetType().Name : (string)text.GetValue(form));
            // A caption set through Answer takes precedence over Reply.
            StandIn.Click(form, replies.ContainsKey(form.Text) ? replies[form.Text] : Reply(form.Text));
        }
    }

    /// <summary>The answer to the till's questions when it closes: no held bills to handle, no upload, quit.</summary>
    internal static DialogResult Reply(string caption)
    {
        // The answers are Yes to 请确认, No to the held-bill, upload and leave questions, and OK to
        // everything else.
        return caption == "请确认" ? DialogResult.Yes
            : caption == "是否处理挂单的销售单" || caption == "是否上传销售数据" || caption == "是否下班？" ? DialogResult.No : DialogResult.OK;
    }

    /// <summary>The rows of a query on the till's local database (a SQLite file).</summary>
    internal static DataTable Local(FormPOSMain till, string query)
    {
        using (IDbConnection connection = (IDbConnection)Activator.CreateInstance(Sqlite,
            "Data Source=" + till.POSRunningState.LocalDatabaseFileName.Replace('\\', '/')))
        {
            connection.Open();
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = query;
                DataTable table = new DataTable();
                // Load reads every row before the connection is disposed.
                table.Load(command.ExecuteReader());
                return table;
            }
        }
    }
}

/// <summary>The till's start from the main window, and selling through its keys.</summary>
public class TillTests
{
    static string ConfigValue(string key)
    {
        string value = "", err = "";
        ClassXML.Read(ClassStaticData.AppConfigFileName, key, ref value, ref err);
        return value;
    }

    [Fact]
    public void FirstStartBindsTheTillAndDownloadsTheBaseTables()
    {
        Till.NewUser(new string[0]);
        string cup = Till.Goods(Name("茶杯"), 12m, 6m);
        Till.Answers answers = new Till.Answers();
        Till.Open(answers.To, till =>
        {
            Assert.Null(till.MdiParent);
            // The flag reads 是 while the till runs and 否 after it closes.
            Assert.Equal("是", ConfigValue("IsRunningPOS"));
            Assert.Equal(Till.POSID, ConfigValue("POSID"));
            string err = "";
            // Binding stores this computer's serial number with the till on the server.
            Assert.Equal(ClassData.GetComputerSN(), ClassStaticData.POS.GetPOSComputerSN(Till.POSID, ref err));
            Assert.Equal("本机编号：" + Till.POSID, StandIn.Field<Label>(till, "labelPOSID").Text);
            Assert.Equal(Till.POSID + Day + "0001", till.textBoxSellID.Text);
            Assert.Equal(new[] { StandIn.Staff, Till.Cashier }, Column(Till.Local(till, "SELECT 员工姓名 FROM 员工基本信息")));
            Assert.Equal(new[] { cup }, Column(Till.Local(till, "SELECT 商品内码 FROM 商品基本信息")));
            till.Close();
            Assert.Equal("否", ConfigValue("IsRunningPOS"));
        });
        // The customer display's test pattern can't reach a serial port here.
        Assert.Equal(new[] { "连接顾显失败", "请确认" }, answers.Boxes);
    }

    [Fact]
    public void ANewBillTakesItemsByCodeBarcodeAndScaleLabel()
    {
        // Scale labels: 13 digits, 28, the PLU in digits 3-7 and the money in cents in 8-12.
        Till.NewUser(new[] { "WeightSell", "开启,自动,13,3,7,8,12,28", "AllowLowThanMinPrice", "否" });
        string cup = Name("茶杯"), pen = Name("钢笔"), rice = Name("大米"), barCode = "69" + Name("");
        Till.Goods(cup, 12m, 6m);
        Till.Goods(pen, 8m, 4m, barCode);
        Till.Goods(rice, 15m, 10m, "", "否", "00123");
        Till.Answers answers = new Till.Answers();
        Till.Open(answers.To, till =>
        {
            Till.Key(till, Keys.F1);
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Till.Enter(till, "textBoxMerchandiseCode", barCode);
            // In this label, digits 3-7 are 00123, rice's PLU. Digits 8-12 are 00750, which is
            // 7.50, so at 15 the quantity is 0.5.
            Till.Enter(till, "textBoxMerchandiseCode", "2800123007509");
            Assert.Equal(new[] { cup + " - " + cup + " 12 1 12", pen + " - " + pen + " 8 1 8", rice + " - " + rice + " 15 0.5 7.5" }, Till.Grid(till));
            Assert.Equal("总金额：27.50元", StandIn.Field<Label>(till, "labelSum").Text);
            string id = Till.POSID + Day + "0001";
            Assert.Equal(new[] { id + " 销售 " + Till.POSID + " 总店 POS零售客户 27.5 未结账 " + StandIn.Staff },
                Rows(Till.Local(till, "SELECT 销售单编号, 业务类型, POS机编号, 仓库, 顾客, 总金额, 结账状态, 收款员 FROM POS销售单基本信息")));
            Assert.Equal(new[] { id + " 1 12 12 1 12", id + " 2 8 8 1 8", id + " 3 15 15 0.5 7.5" },
                Rows(Till.Local(till, "SELECT 销售单编号, 单内序号, 零售价, 销售单价, 销售数量, 金额 FROM POS销售单详细信息 ORDER BY 单内序号")));
        });
        Assert.Equal(new[] { "连接顾显失败", "是否处理挂单的销售单" }, answers.Boxes);
    }

    [Fact]
    public void QuantityPriceAndDiscountChangeTheLineAndBelowTheFloorPriceNeedThePassword()
    {
        Till.NewUser(new[] { "AllowLowThanMinPrice", "否" });
        string cup = Name("茶杯"), pen = Name("钢笔");
        Till.Goods(cup, 12m, 6m);
        Till.Goods(pen, 8m, 4m);
        Till.Answers answers = new Till.Answers().Fill<FormInputLowPricePassword>(dialog =>
        {
            Password(dialog, "000");
            Password(dialog, Till.LowPricePassword);
        });
        Till.Open(answers.To, till =>
        {
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            // A bare number entered after an item sets that line's quantity, so 3 × 10 = 30.
            Till.Enter(till, "textBoxMerchandiseCode", "3");
            Till.Enter(till, "textBoxPrice", "10");
            Assert.Equal(new[] { cup + " - " + cup + " 10 3 30" }, Till.Grid(till));
            // 5 is below the floor of 6 and low prices aren't allowed, so the password dialog
            // refuses "000" before taking the right password.
            Till.Enter(till, "textBoxPrice", "5");
            Till.Enter(till, "textBoxMerchandiseCode", pen);
            Till.Key(till, Keys.F3);
            // 40% off the pen gives 8 × 0.4 = 3.2, for a total of 15 + 3.2 = 18.2.
            Till.Enter(till, "textBoxDiscount", "40");
            Assert.Equal(new[] { cup + " - " + cup + " 5 3 15", pen + " - " + pen + " 3.2 1 3.2" }, Till.Grid(till));
            Assert.Equal(new[] { "18.2" }, Column(Till.Local(till, "SELECT 总金额 FROM POS销售单基本信息")));
            Assert.Equal(new[] { "1 5 3 15", "2 3.2 1 3.2" },
                Rows(Till.Local(till, "SELECT 单内序号, 销售单价, 销售数量, 金额 FROM POS销售单详细信息 ORDER BY 单内序号")));
        });
        Assert.Equal(new[] { "连接顾显失败", "密码错误", "是否处理挂单的销售单" }, answers.Boxes);
    }

    [Fact]
    public void ALinesMemoIsSavedAndADeletedRowRenumbersTheRest()
    {
        Till.NewUser(new string[0]);
        string cup = Name("茶杯"), pen = Name("钢笔"), pot = Name("茶壶");
        Till.Goods(cup, 12m, 6m);
        Till.Goods(pen, 8m, 4m);
        Till.Goods(pot, 30m, 20m);
        Till.Answers answers = new Till.Answers();
        Till.Open(answers.To, till =>
        {
            foreach (string code in new[] { cup, pen, pot })
                Till.Enter(till, "textBoxMerchandiseCode", code);
            // Cell [1, 2] is on the third row, the pot, whose memo is entered next.
            till.dataGridViewDetail.CurrentCell = till.dataGridViewDetail[1, 2];
            Till.Press(till, '\\');
            Till.Enter(till, "textBoxMerchandiseMemo", "送货上门");
            till.dataGridViewDetail.CurrentCell = till.dataGridViewDetail[1, 0];
            // Deleting the first row renumbers the rest to 1 and 2, and the total falls to 8 + 30
            // = 38.
            Till.Key(till, Keys.F10);
            Assert.Equal(new[] { pen + " - " + pen + " 8 1 8", pot + " - " + pot + " 30 1 30" }, Till.Grid(till));
            Assert.Equal(new[] { "1 " + pen + " ", "2 " + pot + " 送货上门" },
                Rows(Till.Local(till, "SELECT 单内序号, 商品名称, 商品备注 FROM POS销售单详细信息 ORDER BY 单内序号")).Select(r => r.Replace(pen + " - ", "").Replace(pot + " - ", "")).ToArray());
            Assert.Equal(new[] { "38" }, Column(Till.Local(till, "SELECT 总金额 FROM POS销售单基本信息")));
        });
    }

    [Fact]
    public void SerialNumberedGoodsTakeTheirSerialAndCtrlF9FindsTheGoodsOfASerialBought()
    {
        Till.NewUser(new string[0]);
        string phone = Name("手机"), sold = Name("SN"), bought = Name("SN"), err = "";
        string id = Till.Goods(phone, 999m, 500m, "", "是");
        ClassLibraryOperation.Stock.ClassStock stock = ClassStaticData.Stock;
        string purchase = stock.GetNewStockID("自动生成进货单编号", ref err);
        Assert.True(stock.Load(DateTime.Today, DateTime.Today.AddDays(1), ref err), err);
        Assert.True(stock.Add(purchase, DateTime.Now, "进货", Name("供货商"), 500m, "已结清", 500m, "现金", StandIn.Staff, "", ref err), err);
        ClassLibraryOperation.Stock.ClassStockDetail lines = (ClassLibraryOperation.Stock.ClassStockDetail)stock.StockDetail[stock.RowCount - 1];
        Assert.True(lines.Load(ref err), err);
        Assert.True(lines.Add(lines.GetNewNumber(), id, phone, "个", 500m, 1m, 500m, "总店", "\\" + bought + "\\", ref err), err);
        // The first serial dialog comes when the phone is entered. The second, at Ctrl+F9, first
        // gets an unknown serial (按序列号查找商品失败) and then the one bought.
        Till.Answers answers = new Till.Answers().Fill<FormInputSN>(dialog => SN(dialog, sold)).Fill<FormInputSN>(dialog =>
        {
            SN(dialog, Name("SN"));
            SN(dialog, bought);
        });
        Till.Open(answers.To, till =>
        {
            Till.Enter(till, "textBoxMerchandiseCode", phone);
            Till.Key(till, Keys.Control | Keys.F9);
            string name = phone + " - " + phone;
            Assert.Equal(new[] { name + "[" + sold + "] 999 1 999", name + "[" + bought + "] 999 1 999" }, Till.Grid(till));
            Assert.Equal(new[] { "1 " + id + " " + sold, "2 " + id + " " + bought },
                Rows(Till.Local(till, "SELECT 单内序号, 商品内码, 序列号 FROM POS销售单详细信息 ORDER BY 单内序号")));
        });
        Assert.Equal(new[] { "连接顾显失败", "按序列号查找商品失败", "是否处理挂单的销售单" }, answers.Boxes);
    }

    [Fact]
    public void TheLockOpensOnlyToTheCashiersPasswordAndSwitchingStaffMakesAnotherTheCashier()
    {
        Till.NewUser(new string[0]);
        string cup = Name("茶杯");
        Till.Goods(cup, 12m, 6m);
        Till.Answers answers = new Till.Answers().Fill<FormLock>(dialog =>
        {
            Password(dialog, Till.CashierPassword);
            Password(dialog, StandIn.Password);
        }).Fill<FormPOSUserLogin>(dialog =>
        {
            StandIn.Field<ComboBox>(dialog, "comboBoxStaff").SelectedItem = Till.Cashier;
            Password(dialog, Till.CashierPassword);
        }).Fill<FormLock>(dialog =>
        {
            Password(dialog, StandIn.Password);
            Password(dialog, Till.CashierPassword);
        });
        Till.Open(answers.To, till =>
        {
            // The first lock refuses the cashier's password because 管理员 is the signed-in staff.
            // The second lock, after Alt+F8, refuses 管理员's.
            Till.Key(till, Keys.Alt | Keys.F5);
            Till.Key(till, Keys.Alt | Keys.F8);
            Assert.EndsWith("（" + Till.Cashier + "）", till.Text);
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            // After switching staff, both 收款员 and 操作员 are the new cashier.
            Assert.Equal(new[] { Till.Cashier + " " + Till.Cashier }, Rows(Till.Local(till, "SELECT 收款员, 操作员 FROM POS销售单基本信息")));
            Till.Key(till, Keys.Alt | Keys.F5);
        });
        Assert.Equal(new[] { "连接顾显失败", "密码错误", "密码错误", "是否处理挂单的销售单" }, answers.Boxes);
    }

    [Fact]
    public void PracticeSalesGoUnderPRAAndClearingThemLeavesTheRealBills()
    {
        Till.NewUser(new string[0]);
        string cup = Name("茶杯");
        Till.Goods(cup, 12m, 6m);
        Till.Answers answers = new Till.Answers().Fill<FormInputSellHistoryPassword>(dialog => Password(dialog, Till.PracticePassword));
        Till.Open(answers.To, till =>
        {
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            string real = till.textBoxSellID.Text;
            Till.Key(till, Keys.Control | Keys.F10);
            Assert.Equal("练习模式", StandIn.Field<Label>(till, "labelOperatingMode").Text);
            Assert.Equal("PRA" + Day + "0001", till.textBoxSellID.Text);
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Assert.Equal(new[] { real + " " + Till.POSID, "PRA" + Day + "0001 PRA" },
                Rows(Till.Local(till, "SELECT 销售单编号, POS机编号 FROM POS销售单基本信息 ORDER BY 销售单编号")));
            // Leaving practice deletes the PRA bills from both tables. The next real number is
            // 0002 because 0001 is taken.
            Till.Key(till, Keys.Control | Keys.F10);
            Assert.False(StandIn.Field<Label>(till, "labelOperatingMode").Visible);
            Assert.Equal(new[] { real }, Column(Till.Local(till, "SELECT 销售单编号 FROM POS销售单基本信息")));
            Assert.Equal(new[] { real }, Column(Till.Local(till, "SELECT 销售单编号 FROM POS销售单详细信息")));
            Assert.Equal(Till.POSID + Day + "0002", till.textBoxSellID.Text);
        });
        Assert.Equal("练习密码", answers.Titles.Single());
    }

    [Fact]
    public void OfflineTheTillSellsInTemporarySaleModeFromItsConfigurationAndLocalDatabase()
    {
        Till.NewUser(new string[0]);
        string cup = Name("茶杯");
        Till.Goods(cup, 12m, 6m);
        ClassLibraryUserInfo.ClassUserInfo user = new ClassLibraryUserInfo.ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        // Port 0 picks a free port, and stopping the listener leaves nothing there to answer.
        System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        string nobody = "127.0.0.1:" + ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Till.Answers answers = new Till.Answers().Fill<FormPOSPayment>(payment => payment.AcceptButton.PerformClick());
        Till.Open(answers.To, till =>
        {
            // The next start, as a new process: its sign-in fails (no server at the configured
            // address), and the till runs on the configuration and the local database of this one.
            string err = "", file = ClassStaticData.AppConfigFileName;
            Assert.True(ClassXML.Write(file, "ServerAddress", nobody, ref err) && ClassXML.Write(file, "UserID", user.UserID, ref err)
                && ClassXML.Write(file, "StaffName", StandIn.Staff, ref err) && ClassXML.Write(file, "Password", StandIn.Password, ref err), err);
            // The sign-in state is reset so SignIn tries again and fails against that address.
            ClassStaticData.loginState = "未登录";
            ClassStaticData.SystemParameter.UserInfoString = "";
            Assert.False(Main.Program.SignIn(ref err));
            ClassStaticData.InitStaticObject();
            till = Till.Reopen(till);
            Assert.Contains(" POS销售 - " + user.UserID + "/", till.Text);
            Assert.Equal("本机编号：" + Till.POSID, StandIn.Field<Label>(till, "labelPOSID").Text);
            Assert.Equal("本机当前状态：离线销售", StandIn.Field<Label>(till, "labelOnlineState").Text);
            Assert.False(StandIn.Field<Button>(till, "buttonUpload").Enabled);
            Assert.False(StandIn.Field<Button>(till, "buttonDownloadBaseInfo").Enabled);
            Till.Enter(till, "textBoxMerchandiseCode", cup);
            Assert.Equal(new[] { cup + " - " + cup + " 12 1 12" }, Till.Grid(till));
            Till.Key(till, Keys.F5);
            Assert.Equal(new[] { Till.POSID + Day + "0001 12 已结账 否" },
                Rows(Till.Local(till, "SELECT 销售单编号, 总金额, 结账状态, 是否已记账 FROM POS销售单基本信息")));
        });
        // This signs in again because the static sign-in state was cleared above.
        StandIn.SignIn();
        // Offline the till closes without the quit question, reminding that the bills are not uploaded.
        Assert.Equal(new[] { "连接顾显失败", "连接顾显失败", "重要信息" }, answers.Boxes);
    }

    static void SN(FormInputSN dialog, string sn)
    {
        StandIn.Field<TextBox>(dialog, "textBoxSN").Text = sn;
        StandIn.Field<Button>(dialog, "buttonOK").PerformClick();
    }

    static void Password(Form dialog, string password)
    {
        StandIn.Field<TextBox>(dialog, "textBoxPassword").Text = password;
        StandIn.Field<Button>(dialog, "buttonOK").PerformClick();
    }

    static readonly string Day = DateTime.Now.ToString("yyyyMMdd");

    static string Name(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
    }

    static string[] Column(DataTable table)
    {
        return table.Rows.Cast<DataRow>().Select(r => Text(r[0])).ToArray();
    }

    static string[] Rows(DataTable table)
    {
        return table.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(Text))).ToArray();
    }

    static string Text(object value)
    {
        // The local database hands back decimal or double, and both go through Till.N.
        return value is decimal || value is double ? Till.N(value) : value.ToString();
    }
}
