using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.MobileMessage;
using ClassLibraryUserInfo;
using Xunit;

public class MobileMessageTests
{
    /// <summary>The stand-in's test-only web method that opens an SMS account (the client has none).</summary>
    [WebServiceBinding(Name = "WebServiceMobileMessageSoap", Namespace = "http://tempuri.org/")]
    public class TestMessageService : SoapHttpClientProtocol
    {
        public TestMessageService()
        {
            // Built from the same server address the client uses.
            Url = "http://" + StandIn.Server + "/SCBE00V2008Service/WebServiceMobileMessage.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/SetMessageBalanceForTest", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool SetMessageBalanceForTest(string UserInfoString, decimal Balance, decimal Price, ref string errorMessage)
        {
            // Invoke returns the return value first, then the ref parameters in order, so
            // results[1] is errorMessage.
            object[] results = Invoke("SetMessageBalanceForTest", new object[] { UserInfoString, Balance, Price, errorMessage });
            errorMessage = (string)results[1];
            return (bool)results[0];
        }
    }

    // Signs in, then hands the business objects a user of their own (the same staff member),
    // which has no SMS account or settings yet.
    static string NewUser()
    {
        StandIn.SignIn();
        ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        // The prefix "7" keeps these ids apart from the "6…" users of the other tests.
        user.UserID = "7" + new Random().Next(10000000, 99999999);
        ClassStaticData.SystemParameter.UserInfoString = user.GetUserInfoString();
        ClassStaticData.SetUserInfoString();
        return user.GetUserInfoString();
    }

    static void SetBalance(string uis, decimal balance, decimal price)
    {
        string err = "";
        Assert.True(new TestMessageService().SetMessageBalanceForTest(uis, balance, price, ref err), err);
    }

    static decimal Balance()
    {
        decimal money = 0, price = 0;
        string err = "";
        // The result is ignored, so the balance is read even when one message cannot be paid. With
        // no account it reads -9999.
        ClassStaticData.mobileMessage.checkMessageCanSend(1, ref money, ref price, ref err);
        return money;
    }

    /// <summary>The messages the stand-in queued for the user, as it saved them.</summary>
    static DataRow[] Queued(string uis)
    {
        DataSet data = new DataSet();
        data.ReadXml(Path.Combine(StandIn.Data, new ClassUserInfo(uis).UserID + ".xml"));
        // Ordered by 序号. A user with nothing queued has no such table.
        return data.Tables.Contains("短信发送记录") ? data.Tables["短信发送记录"].Select("", "序号") : new DataRow[0];
    }

    /// <summary>Runs action, answering every message box it shows with OK; returns how many it showed.</summary>
    static int Dialogs(Action action)
    {
        int shown = 0;
        // Every form shown is counted, not only message boxes.
        StandIn.WithDialogs(f => { shown++; StandIn.Click(f, DialogResult.OK); }, action);
        return shown;
    }

    static DataSet Rows(string columns, params object[][] rows)
    {
        DataSet ds = new DataSet();
        DataTable table = ds.Tables.Add();
        foreach (string column in columns.Split(','))
            table.Columns.Add(column);
        foreach (object[] row in rows)
            table.Rows.Add(row);
        return ds;
    }

    [Fact]
    public void ClockInNoticeGoesToTheStaffPhonesOnceADayAndIsPaidFromTheBalance()
    {
        string uis = NewUser(), err = "";
        MobileMessageParameter settings = ClassStaticData.mobileMessageParameter;
        Assert.True(settings.saveMessageState("考勤短信", "开通", "13900000009", ref err), err);
        Assert.True(settings.saveBindComputerS(true, ref err), err);
        // "^^" separates two phones, and each gets a message of its own.
        Assert.True(settings.saveKQStaffInfo(Rows("员工姓名,考勤手机", new object[] { StandIn.Staff, "13800000001^^13800000002" }), ref err), err);
        Assert.True(settings.KQMessageState && settings.KQBindThisComputer);

        // No SMS account: the notice is refused (and said so), nothing is queued.
        Assert.Equal(1, Dialogs(() => ClassStaticData.mobileMessage.sendKQMessage("上班", "总店", settings, true)));
        Assert.Empty(Queued(uis));

        SetBalance(uis, 10m, 0.1m);
        Assert.Equal(0, Dialogs(() => ClassStaticData.mobileMessage.sendKQMessage("上班", "总店", settings, true)));
        // A second clock-in the same day queues nothing more: still one message per phone.
        Assert.Equal(0, Dialogs(() => ClassStaticData.mobileMessage.sendKQMessage("上班", "总店", settings, true)));
        DataRow[] queued = Queued(uis);
        Assert.Equal(new[] { "13800000001", "13800000002" }, queued.Select(r => r["接收手机"].ToString()));
        Assert.All(queued, r => Assert.Contains(StandIn.Staff, r["短信内容"].ToString()));
        Assert.All(queued, r => Assert.Contains("登录" + new ClassUserInfo(uis).UserID + "总店", r["短信内容"].ToString()));
        // 10 − 2 × 0.1 = 9.8.
        Assert.Equal(9.8m, Balance());
        Assert.True(ClassStaticData.mobileMessage.loadMoneyDetail(DateTime.Today, DateTime.Today, ref err), err);
        DataRow line = ClassStaticData.mobileMessage.messageMoneyDetailDS.Tables[0].Rows.Cast<DataRow>().Last();
        // The day's last ledger line: 2 messages, 0.2 spent, 9.8 left.
        Assert.Equal(new object[] { 2, 0.2m, 9.8m }, new[] { line["短信条数"], line["支出金额"], line["余额"] });

        // Clocking out is a notice of its own.
        Assert.Equal(0, Dialogs(() => ClassStaticData.mobileMessage.sendKQMessage("下班", "总店", settings, true)));
        // Two more for clocking out, one per phone.
        Assert.Equal(4, Queued(uis).Length);
        Assert.Contains("退出", Queued(uis).Last()["短信内容"].ToString());
    }

    [Fact]
    public void ClockInNoticeNeedsItsStateOnAndThisComputerBound()
    {
        string uis = NewUser(), err = "";
        SetBalance(uis, 10m, 0.1m);
        MobileMessageParameter settings = ClassStaticData.mobileMessageParameter;
        Assert.True(settings.saveMessageState("考勤短信", "未开通", "", ref err), err);
        Assert.True(settings.saveBindComputerS(true, ref err), err);
        Assert.True(settings.saveKQStaffInfo(Rows("员工姓名,考勤手机", new object[] { StandIn.Staff, "13800000001" }), ref err), err);
        Assert.False(settings.KQMessageState);
        // With the state off, nothing is sent and no box is shown.
        Assert.Equal(0, Dialogs(() => ClassStaticData.mobileMessage.sendKQMessage("上班", "总店", settings, true)));

        // The settings are read once per object: a new one sees the state on but the computer unbound.
        Assert.True(settings.saveMessageState("考勤短信", "开通", "", ref err), err);
        Assert.True(settings.saveBindComputerS(false, ref err), err);
        settings = new MobileMessageParameter(ClassStaticData.SystemParameter);
        Assert.True(settings.KQMessageState);
        Assert.False(settings.KQBindThisComputer);
        // An unbound computer also sends nothing silently, and the balance stays at 10.
        Assert.Equal(0, Dialogs(() => ClassStaticData.mobileMessage.sendKQMessage("上班", "总店", settings, true)));
        Assert.Empty(Queued(uis));
        Assert.Equal(10m, Balance());
    }

    [Fact]
    public void MemberBulkMessageIsQueuedPerMemberAndShownInTheHistory()
    {
        string uis = NewUser(), err = "";
        MobileMessage sms = ClassStaticData.mobileMessage;
        DataSet members = Rows("往来单位名称,手机电话", new object[] { "张三", "13700000001" }, new object[] { "李四", "13700000002" });
        // With no account the bulk send shows one box and leaves no history.
        Assert.Equal(1, Dialogs(() => sms.sendMemberMessage(members, "周末全场八折", "会员等级='金卡'")));
        Assert.True(sms.loadMemberMessageHistoryList(DateTime.Today, DateTime.Today, ref err), err);
        Assert.Empty(sms.memberMessageHistoryListDS.Tables[0].Rows);

        SetBalance(uis, 1m, 0.1m);
        // 1 covers both members at 0.1 each, and one box is still shown.
        Assert.Equal(1, Dialogs(() => sms.sendMemberMessage(members, "周末全场八折", "会员等级='金卡'")));
        Assert.True(sms.loadMemberMessageHistoryList(DateTime.Today, DateTime.Today, ref err), err);
        DataRow[] history = sms.memberMessageHistoryListDS.Tables[0].Select("", "序号");
        Assert.Equal(new[] { "张三 13700000001", "李四 13700000002" }, history.Select(r => r["接收人"] + " " + r["接收手机"]));
        Assert.All(history, r => Assert.Equal(new object[] { "周末全场八折", "会员等级='金卡'" }, new[] { r["短信内容"], r["筛选条件"] }));
        Assert.True(sms.loadMemberMessageHistoryList(DateTime.Today.AddDays(1), DateTime.Today.AddDays(7), ref err), err);
        Assert.Empty(sms.memberMessageHistoryListDS.Tables[0].Rows);
        // 1 − 2 × 0.1 = 0.8.
        Assert.Equal(0.8m, Balance());
    }

    [Fact]
    public void SendingNeedsTheBalanceToCoverEverySegment()
    {
        string uis = NewUser(), err = "";
        MobileMessage sms = ClassStaticData.mobileMessage;
        decimal money = 0, price = 0;
        Assert.False(sms.checkMessageCanSend(1, ref money, ref price, ref err));
        // With no account both come back as these fixed negatives.
        Assert.Equal(new[] { -9999m, -1m }, new[] { money, price });
        Assert.False(sms.SendConfirmMessage("13600000001", "验证码：1234", ref err));
        Assert.Contains("当前可用余额为：0.00元", err);

        // 0.15 covers one message at 0.1 but not two (0.2).
        SetBalance(uis, 0.15m, 0.1m);
        err = "";
        Assert.True(sms.checkMessageCanSend(1, ref money, ref price, ref err));
        Assert.False(sms.checkMessageCanSend(2, ref money, ref price, ref err));
        Assert.Equal(new[] { 0.15m, 0.1m }, new[] { money, price });
        // The check asks for one message; the two segments of 100 characters are more than the balance covers.
        Assert.False(sms.SendConfirmMessage("13600000001", new string('测', 100), ref err));
        Assert.Contains("余额不足", err);
        err = "";
        Assert.True(sms.SendConfirmMessage("13600000001", "验证码：1234", ref err), err);
        // appendString is added to every queued text.
        Assert.Equal("验证码：1234" + MobileMessage.appendString, Assert.Single(Queued(uis))["短信内容"]);
        // 0.15 − 0.1: the refused message charged nothing.
        Assert.Equal(0.05m, Balance());
    }

    [Fact]
    public void SalesMessageSchedulesAreSavedAndReadBack()
    {
        NewUser();
        string err = "";
        MobileMessageParameter settings = ClassStaticData.mobileMessageParameter;
        Assert.True(settings.saveMessageState("管理端销售额短信", "开通", "13900000001^13900000002^", ref err), err);
        Assert.True(settings.saveManageSaleMessageSetInfo("否", "1010100", "21:30", ref err), err);
        DataSet pos = Rows("POS机编号,仓库,是否开通,发送内容,发送星期,发送时间,接收手机1,接收手机2",
            new object[] { "1", "总店", "是", "销售额", "1111111", "22:00", "13900000003^", "" });
        Assert.True(settings.savePosSaleMessageSetInfo(pos, ref err), err);
        pos.Tables[0].Rows[0]["发送时间"] = "23:00";
        // Saving the same POS again replaces its entry, so one entry is read back with 23:00.
        Assert.True(settings.savePosSaleMessageSetInfo(pos, ref err), err);

        // A new object, so the values come from what was saved.
        settings = new MobileMessageParameter(ClassStaticData.SystemParameter);
        Assert.True(settings.getManageSaleMessageState(ref err));
        Assert.Equal("13900000001^13900000002^", settings.getManageSaleMessagePhoneIDS(ref err));
        // "否" is read back as false.
        Assert.Equal(new object[] { "1010100", "21:30", false },
            new object[] { settings.getManageSaleSendWeek(ref err), settings.getManageSaleSendTime(ref err), settings.getManageSaleIsContainDetail(ref err) });
        PosSaleSet till = (PosSaleSet)Assert.Single(settings.getPosSaleSetInfo(ref err).Cast<object>());
        Assert.Equal(new object[] { "1", "总店", true, "23:00", "13900000003^" },
            new object[] { till.POSID, till.Warehouse, till.PosSaleMessageState, till.PosSaleSendTime, till.PosSalePhoneIDS });
        // Never set for this user: false, with no error.
        Assert.False(settings.getKQMessageState(ref err));
        Assert.Equal("", err);
    }
}
