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
    internal const string Cashier = "收银员", CashierPassword = "1111", LowPricePassword = "123", PracticePassword = "789";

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
        for (int i = 0; i < parameters.Length; i += 2)
            parameterTable.Rows.Add(parameters[i], parameters[i + 1]);
        MiscServiceTests.NewUser(MiscServiceTests.Data(new[] { staff, parameterTable }.Concat(tables).ToArray()));
        POSID = "P" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpper();
        string err = "";
        Assert.True(ClassStaticData.POS.Load("是", ref err), err);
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
        HashSet<Form> filled = new HashSet<Form>();
        string database = "", config = File.ReadAllText(ClassStaticData.AppConfigFileName);
        try
        {
            StandIn.WithDialogs(form =>
            {
                if (form is FormConfirmUser && form.Text == "设置收款机编号" || form is FormPOSSystemParameter)
                {
                    if (filled.Add(form))
                        StandIn.FillActivated<Form>(form, Bind);
                }
                else if (form.Text == "收款机编号无效" || form.Text == "系统自动关闭")
                    StandIn.Click(form, DialogResult.OK);
                else
                    answer(form);
            }, () =>
            {
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                Main.FormMain main = new Main.FormMain();
                try
                {
                    main.Show();
                    FormPOSMain till = Start(main);
                    database = till.POSRunningState.LocalDatabaseFileName;
                    if (till.IsDisposed)
                        till = Start(main);
                    Assert.False(till.IsDisposed, "the till did not start");
                    action(till);
                    if (!till.IsDisposed)
                        till.Close();
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Except(open).ToList())
                        form.Dispose();
                }
            });
        }
        finally
        {
            File.WriteAllText(ClassStaticData.AppConfigFileName, config);
            File.Delete(database.Replace('\\', '/'));
        }
    }

    /// <summary>Closes the till (answering its questions) and opens it again from the main window.</summary>
    internal static FormPOSMain Reopen(FormPOSMain till)
    {
        till.Close();
        Assert.True(till.IsDisposed, "the till did not close");
        return Start(Application.OpenForms.OfType<Main.FormMain>().Last());
    }

    // Clicks the menu entry; under Xvfb no window is activated, so Activated is raised as the
    // window manager would.
    static FormPOSMain Start(Main.FormMain main)
    {
        main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "收款机").PerformClick();
        FormPOSMain till = Application.OpenForms.OfType<FormPOSMain>().Last();
        Application.DoEvents();
        typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(till, new object[] { EventArgs.Empty });
        Application.DoEvents();
        return till;
    }

    // 管理员 confirms and the user's till is chosen; a refusal cancels (the till then closes).
    static void Bind(Form form)
    {
        if (form is FormConfirmUser)
        {
            StandIn.Field<TextBox>(form, "textBoxStaffName").Text = StandIn.Staff;
            StandIn.Field<TextBox>(form, "textBoxPassword").Text = StandIn.Password;
        }
        else
            StandIn.Field<ComboBox>(form, "comboBoxPosID").SelectedItem = POSID;
        StandIn.Field<Button>(form, "buttonOK").PerformClick();
        if (form.DialogResult == DialogResult.None)
            form.DialogResult = DialogResult.Cancel;
    }

    /// <summary>The answer to the till's questions when it closes: no held bills to handle, no upload, quit.</summary>
    internal static DialogResult Reply(string caption)
    {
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
        string cup = Till.Goods("茶杯" + Guid.NewGuid().ToString("N").Substring(0, 6), 12m, 6m);
        List<string> boxes = new List<string>();
        Till.Open(form => { boxes.Add(form.Text); StandIn.Click(form, Till.Reply(form.Text)); }, till =>
        {
            Assert.Null(till.MdiParent);
            Assert.Equal("是", ConfigValue("IsRunningPOS"));
            Assert.Equal(Till.POSID, ConfigValue("POSID"));
            string err = "";
            Assert.Equal(ClassData.GetComputerSN(), ClassStaticData.POS.GetPOSComputerSN(Till.POSID, ref err));
            Assert.Equal("本机编号：" + Till.POSID, StandIn.Field<Label>(till, "labelPOSID").Text);
            Assert.Equal(Till.POSID + DateTime.Now.ToString("yyyyMMdd") + "0001", till.textBoxSellID.Text);
            Assert.Equal(new[] { StandIn.Staff, Till.Cashier }, Column(Till.Local(till, "SELECT 员工姓名 FROM 员工基本信息")));
            Assert.Equal(new[] { cup }, Column(Till.Local(till, "SELECT 商品内码 FROM 商品基本信息")));
            till.Close();
            Assert.Equal("否", ConfigValue("IsRunningPOS"));
        });
        // The customer display's test pattern can't reach a serial port here.
        Assert.Equal(new[] { "连接顾显失败", "请确认" }, boxes);
    }

    static string[] Column(DataTable table)
    {
        return table.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
    }
}
