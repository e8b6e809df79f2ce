using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryOperation.MobileMessage;
using ClassLibraryOperation.POS;
using ClassLibraryOperation.WarehouseInfo;
using Xunit;

/// <summary>
/// Tills (ClassPOS, the terminal part) and the till's pay methods (ClassPOSCustomPayMethod), from
/// the stand-in and from a copy of the till's local database.
/// </summary>
public class POSTests : IDisposable
{
    /// <summary>
    /// throwOnError is true, so if this assembly cannot be found the type initializer throws and
    /// every test in the class fails.
    /// </summary>
    private static readonly Type Sqlite = Type.GetType(
        "Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);

    private readonly List<string> files = new List<string>();

    public void Dispose()
    {
        foreach (string name in files)
            File.Delete(name);
    }

    // A fresh copy of the template local database holding the rows inserted, with the till's connection string.
    private string LocalCopy(params string[] inserts)
    {
        string file = Path.Combine(Path.GetTempPath(), "pos-" + Guid.NewGuid().ToString("N") + ".MDB");
        // Registered before the copy so that Dispose removes the file even when a later step
        // throws; File.Delete does not throw for a missing file.
        files.Add(file);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalBackupModel.MDB"), file);
        // The rows are written through this connection, which the using block closes before the
        // till's own code opens the file with the returned string.
        using (IDbConnection connection = (IDbConnection)Activator.CreateInstance(Sqlite, "Data Source=" + file))
        {
            connection.Open();
            foreach (string insert in inserts)
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = insert;
                    command.ExecuteNonQuery();
                }
        }
        return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Jet OLEDB:Database Password=" + ClassData.GetDBPWD();
    }

    static string NewID()
    {
        // Guid "N" text is lowercase hex, so an ID such as "T1a2b3c4d" differs from its ToLower()
        // only in the leading letter; the any-case duplicate checks rely on that.
        return "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // Signs in again (new business objects) and loads the tills of the state from the stand-in.
    static ClassPOS Fresh(string state = "是")
    {
        StandIn.SignIn();
        string err = "";
        Assert.True(ClassStaticData.POS.Load(state, ref err), err);
        return ClassStaticData.POS;
    }

    static ClassPOSCustomPayMethod FreshPayMethods()
    {
        StandIn.SignIn();
        string err = "";
        Assert.True(ClassStaticData.POSCustomPayMethod.Load(ref err), err);
        return ClassStaticData.POSCustomPayMethod;
    }

    static DataRow Row(ClassPOS p, string POSID)
    {
        // SingleOrDefault throws if two rows match, so each lookup also checks the ID is unique;
        // it returns null when there is none.
        return p.POSListDS.Tables[0].Select("POS机编号 = '" + POSID + "'").SingleOrDefault();
    }

    static DataRow Row(ClassPOSCustomPayMethod m, string name)
    {
        return m.POSCustomPayMethodListDS.Tables[0].Select("结算方式 = '" + name + "'").SingleOrDefault();
    }

    // A till of 总店 whose receipt history needs a password and whose practice mode does not.
    static bool AddTill(ClassPOS p, string POSID, string printer, ref string err)
    {
        return p.Add(POSID, "总店", "是", "否", "是", "否", "是", "现金", "否", "是", "张三", printer, "LPT1", "COM1", "一号机",
            "h1", "h2", "h3", "h4", "t1", "t2", "123", "80", "是", "456", "否", "789", "2", "是", "否", "3", ref err);
    }

    static bool UpdateTill(ClassPOS p, string POSID, ref string err)
    {
        // The -1 for decimal places and the empty passwords are stored as given; the checks after
        // the next Fresh read them back.
        return p.Update(POSID, "分店", "否", "是", "否", "是", "否", "银行", "是", "否", "李四", "", "COM2", "COM3", "二号机",
            "H一", "H二", "H三", "H四", "T一", "T二", "", "58", "否", "", "是", "000", "-1", "否", "是", "5", ref err);
    }

    // The settings GetPOSID answers for the computer, or null when it fails.
    static object[] Settings(ClassPOS p, string computerSN, ref string err)
    {
        string POSID = "", warehouse = "", mode = "", port = "", monitor = "", drawer = "", h1 = "", h2 = "", h3 = "", h4 = "", t1 = "", t2 = "";
        string account = "", lowPrice = "", billMode = "", history = "", practice = "", dot = "", sales = "", messager = "", feed = "";
        bool credit = false, modify = false, autoPrint = false, online = false, summary = false, focus = false, sum = false;
        if (!p.GetPOSID(computerSN, ref POSID, ref warehouse, ref mode, ref port, ref monitor, ref drawer, ref h1, ref h2, ref h3, ref h4,
            ref t1, ref t2, ref credit, ref modify, ref autoPrint, ref online, ref summary, ref account, ref focus, ref sum, ref lowPrice,
            ref billMode, ref history, ref practice, ref dot, ref sales, ref messager, ref feed, ref err))
            return null;
        // The expected arrays compare against this order; h2, h3 and t1 are left out.
        return new object[] { POSID, warehouse, mode, port, monitor, drawer, h1, h4, t2, credit, modify, autoPrint, online, summary,
            account, focus, sum, lowPrice, billMode, history, practice, dot, sales, messager, feed };
    }

    [Fact]
    public void TillAddUpdateRenameDeleteRoundTrip()
    {
        string id = NewID(), renamed = NewID(), err = "";
        ClassPOS p = Fresh();
        Assert.True(AddTill(p, id, "", ref err), err);
        Assert.Equal("张三", Row(p, id)["负责人"]);

        // Each Fresh signs in again, so the checks read what the server stored, not the list in
        // memory.
        p = Fresh();
        DataRow row = Row(p, id);
        Assert.Equal(new object[] { "总店", "是", "张三", "LPT1", "COM1", "一号机", "h4", "t2", "现金", "456", "3" },
            new[] { row["仓库"], row["有效"], row["负责人"], row["打印机端口"], row["顾显端口"], row["说明"], row["H4"], row["T2"],
                row["对应资金账户"], row["消费历史查看密码"], row["打印小票后走纸"] });
        Assert.True(UpdateTill(p, id, ref err), err);

        p = Fresh();
        row = Row(p, id);
        Assert.Equal(new object[] { "分店", "李四", "COM2", "二号机", "H四", "银行", "否", "是", "000", "-1", "5" },
            new[] { row["仓库"], row["负责人"], row["打印机端口"], row["说明"], row["H4"], row["对应资金账户"], row["查看消费历史需要密码"],
                row["进入练习模式需要密码"], row["练习模式进入密码"], row["打印小数位"], row["打印小票后走纸"] });
        Assert.True(p.UpdatePOSID(id, renamed, ref err), err);
        Assert.NotNull(Row(p, renamed));

        p = Fresh();
        Assert.Null(Row(p, id));
        // "在用" for a till in the active list; "失效" for one the server holds outside it; "" for
        // none.
        Assert.Equal("在用", p.POSIDExist(renamed, ref err));
        ComboBox cb = new ComboBox();
        p.FillComboBox(ref cb);
        Assert.Equal("- 请选择 -", cb.Items[0]);
        Assert.Contains(renamed, cb.Items.Cast<string>());
        // The placeholder item comes first, so the count is one more than the rows.
        Assert.Equal(p.RowCount + 1, cb.Items.Count);

        Assert.False(p.POSUsed(renamed, ref err));
        Assert.True(p.CanDelete(renamed, ref err), err);
        Assert.True(p.Delete(renamed, ref err), err);
        Assert.Null(Row(p, renamed));
        // Nothing named it, so it is gone, not just inactive.
        Assert.Equal("", Fresh("%").POSIDExist(renamed, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void BindTheTillToThisComputerAndGetItsSettings()
    {
        string id = NewID(), other = NewID(), printer = NewID(), err = "";
        ClassPOS p = Fresh();
        Assert.True(AddTill(p, id, printer, ref err), err);
        Assert.True(AddTill(p, other, "", ref err), err);
        // The printer model's cash-drawer command (no business class registers one).
        ClassLibraryOperation.WebServicePOS.WebServicePOS service = new ClassLibraryOperation.WebServicePOS.WebServicePOS();
        service.Url = "http://" + StandIn.Server + "/SCBE00V2008Service/WebServicePOS.asmx";
        // The drawer command is stored for the printer model and comes back unchanged as the
        // drawer setting in Settings.
        Assert.True(service.InsertOpenMoneyBoxCommand(ClassStaticData.SystemParameter.UserInfoString, printer, "27,112,0,60,255", ref err), err);

        string computerSN = ClassData.GetComputerSN();
        Assert.NotEqual("", computerSN);
        Assert.Equal("", p.GetPOSComputerSN(id, ref err));
        Assert.True(p.BindingPOSID(id, computerSN, ref err), err);
        Assert.Equal(computerSN, Fresh().GetPOSComputerSN(id, ref err));
        // The history password comes only because the till asks for it; the practice one does not.
        Assert.Equal(new object[] { id, "总店", printer, "LPT1", "COM1", "27,112,0,60,255", "h1", "h4", "t2", true, false, true, false, true,
            "现金", false, true, "123", "80", "456", "", "2", "是", "否", "3" }, Settings(ClassStaticData.POS, computerSN, ref err));

        // One till per computer: binding the other till unbinds the first.
        Assert.True(ClassStaticData.POS.BindingPOSID(other, computerSN, ref err), err);
        Assert.Equal("", ClassStaticData.POS.GetPOSComputerSN(id, ref err));
        Assert.Equal(other, Settings(ClassStaticData.POS, computerSN, ref err)[0]);
        Assert.Equal("", err);
    }

    [Fact]
    public void PrinterListHoldsTheTillsModels()
    {
        string printer = NewID(), err = "";
        ClassPOS p = Fresh();
        Assert.True(AddTill(p, NewID(), printer, ref err), err);
        Assert.True(p.LoadPOSPrinterList(ref err), err);
        ComboBox cb = new ComboBox();
        p.FillPOSPrinterComboBox(ref cb);
        Assert.Equal("无小票打印机", cb.Items[0]);
        Assert.Contains(printer, cb.Items.Cast<string>());
        // The first item is the no-printer choice, so the count is one more than the rows.
        Assert.Equal(p.POSPrinterListDS.Tables[0].Rows.Count + 1, cb.Items.Count);
        Assert.Equal("", err);
    }

    [Fact]
    public void DownloadNoticeReachesTillsThatHaveNotDownloadedSince()
    {
        string id = NewID(), err = "";
        ClassPOS p = Fresh();
        Assert.True(AddTill(p, id, "", ref err), err);
        Assert.True(p.UpdateBaseInfoDownloadTime(id, ref err), err);
        // The notice is up only when NotifyDownloadBaseInfo ran after the till's last download
        // time.
        Assert.False(p.CheckBaseInfoDownloadNotice(id, ref err));
        Assert.True(p.NotifyDownloadBaseInfo(ref err), err);
        Assert.True(p.CheckBaseInfoDownloadNotice(id, ref err), err);
        Assert.True(p.UpdateBaseInfoDownloadTime(id, ref err), err);
        Assert.False(p.CheckBaseInfoDownloadNotice(id, ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void TillsFromALocalDatabaseCopy()
    {
        string db = LocalCopy("INSERT INTO POS机基本信息 (用户编号, POS机编号, 仓库, 有效) VALUES ('" + StandIn.User + "', 'L1', '总店', '是')",
            "INSERT INTO POS机基本信息 (用户编号, POS机编号, 仓库, 有效) VALUES ('" + StandIn.User + "', 'L2', '总店', '否')",
            "INSERT INTO POS机基本信息 (用户编号, POS机编号, 仓库, 有效) VALUES ('20002', 'L3', '总店', '是')");
        string err = "";
        StandIn.SignIn();
        ClassPOS p = ClassStaticData.POS;
        Assert.True(p.Load(db, "是", ref err), err);
        Assert.Equal(new[] { "L1" }, p.POSListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["POS机编号"].ToString()));
        Assert.True(p.Load(db, "否", ref err), err);
        Assert.Equal("L2", Row(p, "L2")["POS机编号"]);
        // RowCount reflects only the last Load; "否" leaves L2 alone.
        Assert.Equal(1, p.RowCount);
        Assert.True(p.POSIDExistInLocal(db, "L1", ref err));
        // L3 is under another user number, so the till's lookup does not see it.
        Assert.False(p.POSIDExistInLocal(db, "L3", ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void PayMethodAddUpdateDeleteRoundTrip()
    {
        string name = NewID(), account = NewID(), other = NewID(), err = "";
        StandIn.SignIn();
        Assert.True(ClassStaticData.Account.Load(ref err), err);
        // Pay methods must name an account the server holds, so the accounts are added first.
        foreach (string a in new[] { account, other })
            Assert.True(ClassStaticData.Account.Add(a, "", DateTime.Today, 0m, "", "", "", "", "", 0m, ref err), err);

        ClassPOSCustomPayMethod m = FreshPayMethods();
        Assert.True(m.Add(name, account, "刷卡", ref err), err);
        Assert.True(m.PayMethodExist(name.ToLower()));

        m = FreshPayMethods();
        Assert.Equal(new object[] { account, "刷卡" }, new[] { Row(m, name)["收款账户"], Row(m, name)["说明"] });
        Assert.True(m.Update(name, other, "改过", ref err), err);

        m = FreshPayMethods();
        Assert.Equal(new object[] { other, "改过" }, new[] { Row(m, name)["收款账户"], Row(m, name)["说明"] });
        ComboBox cb = new ComboBox();
        m.FillComboBox(ref cb);
        Assert.Equal("- 请选择 -", cb.Items[0]);
        Assert.Contains(name, cb.Items.Cast<string>());
        Assert.True(m.AllowDeletePOSCustomPayMethod(name, ref err), err);
        Assert.True(m.Delete(name, ref err), err);
        Assert.False(m.PayMethodExist(name));
        Assert.False(FreshPayMethods().PayMethodExist(name));
        Assert.Equal("", err);
    }

    [Fact]
    public void PayMethodsFromALocalDatabaseCopy()
    {
        // No column list, so the values must follow the template table's column order: user, name,
        // account, note.
        string db = LocalCopy("INSERT INTO POS顾客结算方式 VALUES ('" + StandIn.User + "', '银行卡', '银行', '刷卡')",
            "INSERT INTO POS顾客结算方式 VALUES ('20002', '支票', '银行', '')");
        string err = "";
        StandIn.SignIn();
        ClassPOSCustomPayMethod m = ClassStaticData.POSCustomPayMethod;
        Assert.True(m.Load(db, ref err), err);
        Assert.Equal(1, m.RowCount);
        Assert.Equal("银行", Row(m, "银行卡")["收款账户"]);
        Assert.False(m.PayMethodExist("支票"));
        Assert.Equal("", err);
    }

    [Fact]
    public void TillCachesAndFailureBranches()
    {
        string id = NewID(), other = NewID(), printer = NewID(), err = "";
        ClassPOS p = Fresh();
        Assert.True(p.LoadPOSPrinterList(ref err), err);
        // Another client adds a till: the cached list does not show it until reloaded, and the
        // server knows it, so it counts as 失效 (not in this list).
        ClassPOS second = new ClassPOS(ClassStaticData.SystemParameter);
        Assert.True(second.Load(ref err), err);
        Assert.True(AddTill(second, id, printer, ref err), err);
        Assert.True(p.Load(ref err), err);
        Assert.Null(Row(p, id));
        Assert.Equal("失效", p.POSIDExist(id, ref err));
        Assert.True(p.LoadPOSPrinterList(ref err), err);
        Assert.Empty(p.POSPrinterListDS.Tables[0].Select("打印机型号 = '" + printer + "'"));
        // LoadPOSPrinterList keeps the cached list while this flag is set; clearing it forces a
        // new query.
        p.POSPrinterLoaded = false;
        Assert.True(p.LoadPOSPrinterList(ref err), err);
        Assert.Single(p.POSPrinterListDS.Tables[0].Select("打印机型号 = '" + printer + "'"));

        // Update, delete and rename look in the cached list only.
        Assert.False(UpdateTill(p, id, ref err));
        Assert.Contains("不存在", err);
        // err is reset so each Contains checks the message of its own call, not one left over.
        err = "";
        Assert.False(p.Delete(id, ref err));
        Assert.Contains("不存在", err);
        err = "";
        Assert.False(p.UpdatePOSID(id, other, ref err));
        Assert.Contains("不存在", err);
        err = "";

        // Another state reloads; duplicates (any case) and renames onto a till are refused and
        // leave the list as it was.
        Assert.True(p.Load("%", ref err), err);
        Assert.NotNull(Row(p, id));
        int count = p.RowCount;
        // Differs from id only in its first letter ("T" against "t").
        Assert.False(AddTill(p, id.ToLower(), "", ref err));
        Assert.Contains("已存在", err);
        Assert.Equal(count, p.POSListDS.Tables[0].Rows.Count);
        err = "";
        Assert.True(AddTill(p, other, "", ref err), err);
        Assert.False(p.UpdatePOSID(other, id, ref err));
        Assert.Contains("已存在", err);
        Assert.NotNull(Row(p, other));
        err = "";

        // Unknown tills: no settings, no activation, no computer.
        Assert.False(p.ActivePOS(NewID(), ref err));
        Assert.Contains("不存在", err);
        err = "";
        // An empty computer SN matches no binding.
        Assert.Null(Settings(p, "", ref err));
        Assert.Contains("未绑定", err);
        err = "";

        // With the server out of reach the load fails and clears the cache flag; the till then
        // counts as in use.
        p.SetServerAddress("127.0.0.1:1");
        Assert.False(p.Load("否", ref err));
        Assert.False(p.Loaded);
        // When the check itself fails the till counts as in use, so it cannot be deleted blind.
        Assert.True(p.POSUsed(id, ref err));
        Assert.Contains("0508030122", err);
    }

    [Fact]
    public void UsedTillsAreDeactivatedAndBoundTillsKept()
    {
        string used = NewID(), bound = NewID(), renamed = NewID(), err = "";
        ClassPOS p = Fresh();
        Assert.True(AddTill(p, used, "", ref err), err);
        Assert.True(AddTill(p, bound, "", ref err), err);
        // The sales-SMS settings name the till: it is in use, and a rename carries over to them.
        DataSet sms = new DataSet();
        // A single column naming the till is what this save needs here.
        sms.Tables.Add().Columns.Add("POS机编号");
        sms.Tables[0].Rows.Add(used);
        Assert.True(ClassStaticData.mobileMessageParameter.savePosSaleMessageSetInfo(sms, ref err), err);
        Assert.True(p.POSUsed(used, ref err));
        Assert.True(p.UpdatePOSID(used, renamed, ref err), err);
        Assert.True(p.POSUsed(renamed, ref err));
        Assert.Contains(ClassStaticData.mobileMessageParameter.getPosSaleSetInfo(ref err).Cast<PosSaleSet>(), s => s.POSID == renamed);

        // Deleting it only deactivates it; activating lists it again.
        Assert.True(p.Delete(renamed, ref err), err);
        p = Fresh("否");
        Assert.NotNull(Row(p, renamed));
        Assert.Equal("失效", Fresh().POSIDExist(renamed, ref err));
        Assert.True(ClassStaticData.POS.ActivePOS(renamed, ref err), err);
        Assert.NotNull(Row(Fresh(), renamed));

        // A till bound to a computer can not be deleted until the computer is bound to another.
        Assert.True(ClassStaticData.POS.BindingPOSID(bound, ClassData.GetComputerSN(), ref err), err);
        // Being bound is a refusal, not an error, so err stays empty; Delete then gives the
        // reason.
        Assert.False(ClassStaticData.POS.CanDelete(bound, ref err));
        Assert.Equal("", err);
        Assert.False(ClassStaticData.POS.Delete(bound, ref err));
        Assert.Contains("绑定", err);
        err = "";
        // Binding the computer to another till frees this one, because a computer holds one till.
        Assert.True(ClassStaticData.POS.BindingPOSID(renamed, ClassData.GetComputerSN(), ref err), err);
        Assert.True(ClassStaticData.POS.CanDelete(bound, ref err), err);
        Assert.True(ClassStaticData.POS.Delete(bound, ref err), err);
        Assert.Equal("", err);
    }

    [Fact]
    public void PayMethodCachesAndFailureBranches()
    {
        string name = NewID(), account = NewID(), err = "";
        StandIn.SignIn();
        Assert.True(ClassStaticData.Account.Load(ref err), err);
        Assert.True(ClassStaticData.Account.Add(account, "", DateTime.Today, 0m, "", "", "", "", "", 0m, ref err), err);
        ClassPOSCustomPayMethod m = FreshPayMethods();

        // The server refuses an account it does not hold, and a name twice (any case).
        Assert.False(m.Add(name, NewID(), "", ref err));
        Assert.Contains("收款账户", err);
        err = "";
        Assert.True(m.Add(name, account, "", ref err), err);
        Assert.False(m.Add(name.ToLower(), account, "", ref err));
        Assert.Contains("已存在", err);
        err = "";
        Assert.False(m.Update(name, NewID(), "", ref err));
        Assert.Contains("收款账户", err);
        err = "";

        // The list stays cached while Loaded: another client's pay method shows after a reload.
        string other = NewID();
        ClassPOSCustomPayMethod second = new ClassPOSCustomPayMethod(ClassStaticData.SystemParameter);
        Assert.True(second.Load(ref err), err);
        Assert.True(second.Add(other, account, "", ref err), err);
        Assert.True(m.Load(ref err), err);
        Assert.False(m.PayMethodExist(other));
        Assert.False(m.Delete(other, ref err));
        Assert.Contains("不存在", err);
        err = "";
        // Load returns the cached list while Loaded is true, so it is cleared to reach the server.
        m.Loaded = false;
        Assert.True(m.Load(ref err), err);
        Assert.True(m.PayMethodExist(other));

        // Unknown names: the check says why; an empty list offers cash.
        Assert.False(m.AllowDeletePOSCustomPayMethod(NewID(), ref err));
        Assert.Contains("不存在", err);
        err = "";
        ClassPOSCustomPayMethod local = new ClassPOSCustomPayMethod(ClassStaticData.SystemParameter);
        Assert.True(local.Load(LocalCopy(), ref err), err);
        ComboBox cb = new ComboBox();
        local.FillComboBox(ref cb);
        // The leading space is part of the cash item.
        Assert.Equal(new[] { "- 请选择 -", " 现金" }, cb.Items.Cast<string>());

        // With the server out of reach the load fails and clears the cache flag.
        m.SetServerAddress("127.0.0.1:1");
        // Cleared so this Load goes to the server instead of answering from the cache.
        m.Loaded = false;
        Assert.False(m.Load(ref err));
        Assert.False(m.Loaded);
        Assert.Contains("0801301032", err);
    }
}
