using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.AD;
using ClassLibraryOperation.Message;
using ClassLibraryOperation.Recommend;
using ClassLibraryOperation.Survey;
using ClassLibraryOperation.Video;
using ClassLibraryUserInfo;
using Xunit;

/// <summary>Support chat, referral programme, questionnaire, help list, ads and cameras.</summary>
public class MiscServiceTests
{
    // Signs in, then hands the business objects a new user (the same staff member) whose stand-in
    // data start as given: written before the stand-in first reads that user.
    internal static string NewUser(DataSet data = null)
    {
        StandIn.SignIn();
        ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        // "6" plus Next(10000000, 99999999), whose upper bound is exclusive, gives a nine-digit id
        // such as 612345678. A random id keeps each test's saved data apart.
        user.UserID = "6" + new Random().Next(10000000, 99999999);
        if (data != null)
            data.WriteXml(Path.Combine(StandIn.Data, user.UserID + ".xml"), XmlWriteMode.WriteSchema);
        ClassStaticData.SystemParameter.UserInfoString = user.GetUserInfoString();
        // SetUserInfoString takes no argument, so the new string must be on the parameters before
        // it is called.
        ClassStaticData.SetUserInfoString();
        return user.GetUserInfoString();
    }

    static string As(string uis, string staff)
    {
        // Same user, another staff member: the other side of a conversation.
        ClassUserInfo user = new ClassUserInfo(uis);
        user.StaffName = staff;
        return user.GetUserInfoString();
    }

    /// <summary>What the stand-in saved for the user.</summary>
    static DataSet Saved(string uis)
    {
        DataSet data = new DataSet();
        data.ReadXml(Path.Combine(StandIn.Data, new ClassUserInfo(uis).UserID + ".xml"));
        return data;
    }

    internal static DataSet Data(params DataTable[] tables)
    {
        DataSet data = new DataSet("Data");
        data.Tables.AddRange(tables);
        return data;
    }

    // Columns as "名称" or "名称:Int32"; one object[] per row.
    internal static DataTable Table(string name, string columns, params object[][] rows)
    {
        DataTable table = new DataTable(name);
        // A type name is prefixed with "System.", so only core types such as Int32, Decimal or
        // DateTime resolve.
        foreach (string[] column in columns.Split(',').Select(c => c.Split(':')))
            table.Columns.Add(column[0], column.Length > 1 ? Type.GetType("System." + column[1]) : typeof(string));
        foreach (object[] row in rows)
            table.Rows.Add(row);
        return table;
    }

    static string[] Column(DataSet ds, string column)
    {
        return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
    }

    [Fact]
    public void StaffAndSupportMessagesAreStoredAndUnreadOnesFetchedOnce()
    {
        string uis = NewUser(Data(Table("员工基本信息", "员工姓名,是否在职", new object[] { StandIn.Staff, "是" }, new object[] { "收银员", "是" }),
            Table("客服信息", "客服名称,客服状态", new object[] { "小王", "在线" }))), err = "";
        ClassMessage me = new ClassMessage(ClassStaticData.SystemParameter), cashier = new ClassMessage(ClassStaticData.SystemParameter);
        cashier.SetUserInfoString(As(uis, "收银员"));
        Assert.True(me.SendMessageToStaff(me.generateMessageID(), "收银员", "今天盘点", ref err), err);
        Assert.True(me.SendMessageToKF("K" + me.generateMessageID(), "小王", "怎样开单？", ref err), err);
        // A staff member missing from 员工基本信息 is refused, and the error names them.
        Assert.False(me.SendMessageToStaff("X" + me.generateMessageID(), "离职员工", "在吗", ref err));
        Assert.Contains("离职员工", err);
        // Cleared because the later checks expect err to stay empty.
        err = "";

        // A message to 收银员 is unread for the cashier only, not for its sender.
        Assert.False(me.ExistUnReadMessage(ref err));
        Assert.True(cashier.ExistUnReadMessage(ref err));
        DataSet unread = new DataSet();
        Assert.True(cashier.GetUnReadStaffMessage(StandIn.Staff, ref unread, ref err), err);
        Assert.Equal(new[] { "今天盘点" }, Column(unread, "留言内容"));
        // Fetching the unread messages marks them read, so they are reported only once.
        Assert.False(cashier.ExistUnReadMessage(ref err));

        DataSet all = new DataSet();
        Assert.True(cashier.GetAllMessageWithStaff(StandIn.Staff, DateTime.Today, ref all, ref err), err);
        Assert.Equal(new[] { "今天盘点" }, Column(all, "留言内容"));
        Assert.True(me.GetAllMessageWithKF("小王", DateTime.Today, ref all, ref err), err);
        Assert.Equal(new[] { "怎样开单？" }, Column(all, "留言内容"));
        // The date is a lower bound: a day later gives no rows and no error.
        Assert.True(me.GetAllMessageWithKF("小王", DateTime.Today.AddDays(1), ref all, ref err), err);
        Assert.Empty(all.Tables[0].Rows);
        Assert.Equal("", err);
    }

    [Fact]
    public void SupportRatingIsAskedForGivenOnceAndCounted()
    {
        NewUser(Data(Table("客服信息", "客服名称,客服状态", new object[] { "小王", "在线" }),
            Table("客服评价项目", "评价类型,评价编号,评价内容", new object[] { "态度", "1", "满意" }, new object[] { "态度", "2", "不满意" }),
            Table("留言信息", "标识码,留言时间:DateTime,消息类型,发送留言方,接收留言方,留言内容,是否已读",
                new object[] { "C1", DateTime.Now, "评价客服", "小王", StandIn.Staff, "请评价本次服务", "否" })));
        ClassMessage chat = new ClassMessage(ClassStaticData.SystemParameter);
        string type = "", err = "";
        DataSet requests = new DataSet(), agent = new DataSet(), points = new DataSet();
        // Passed by ref and expected back unchanged at 600.
        int interval = 600;
        Assert.True(chat.GetUnreadMessageType(ref type, ref requests, ref interval, ref err), err);
        DataRow request = Assert.Single(requests.Tables[0].Select("消息类型='评价客服'"));
        Assert.Equal(new object[] { "评价客服", "C1", "小王", 600 }, new[] { type, request["标识码"], request["发送留言方"], interval });

        Assert.True(chat.InsertUserEvaluateKFInfo("小王", "C1", "态度", "1", "回答及时", ref err), err);
        // The same request cannot be rated twice, even with another item.
        Assert.False(chat.InsertUserEvaluateKFInfo("小王", "C1", "态度", "2", "", ref err));
        Assert.Contains("已评价", err);
        err = "";
        Assert.True(chat.GetUnreadMessageType(ref type, ref requests, ref interval, ref err), err);
        Assert.Equal("无", type);
        Assert.True(chat.LoadEvaluateKFInfoStatics("小王", ref agent, ref points, ref err), err);
        // One count per rating item, with items never chosen counted as 0.
        Assert.Equal(new[] { "1 1", "2 0" }, points.Tables[0].Rows.Cast<DataRow>().Select(r => r["评价编号"] + " " + r["评价次数"]));
        // An agent with no record fails.
        Assert.False(chat.LoadEvaluateKFInfoStatics("小李", ref agent, ref points, ref err));
    }

    [Fact]
    public void ReferralCodeIsGivenOnceAndEnteredByAnotherUser()
    {
        string owner = new ClassUserInfo(NewUser()).UserID, err = "", code = "", again = "", id = "";
        ClassRecommend recommend = new ClassRecommend(ClassStaticData.SystemParameter);
        Assert.True(recommend.Load(ref err), err);
        Assert.True(recommend.GetRecommendCode(ref code, ref err), err);
        // A second request returns the same code, not a new one.
        Assert.True(recommend.GetRecommendCode(ref again, ref err), err);
        Assert.Equal(code, again);
        // A fresh object reads the code back from the saved parameters.
        recommend = new ClassRecommend(ClassStaticData.SystemParameter);
        Assert.True(recommend.Load(ref err), err);
        Assert.Equal(code, recommend.GetParameterString("推荐码"));
        // The owner cannot enter their own code.
        Assert.False(recommend.IsValidRecommendUserCode(code, ref id, ref err));

        NewUser();
        recommend = new ClassRecommend(ClassStaticData.SystemParameter);
        err = "";
        Assert.True(recommend.IsValidRecommendUserCode(code, ref id, ref err), err);
        Assert.Equal(owner, id);
        Assert.False(recommend.IsValidRecommendUserCode(code + "0", ref id, ref err));
        // The code and the owner id must belong together.
        Assert.False(recommend.SaveMYRecommenderInfo(code, owner + "0", ref err));
        err = "";
        Assert.True(recommend.SaveMYRecommenderInfo(code, owner, ref err), err);
        string myCode = "", myID = "";
        Assert.True(recommend.GetMYRecommenderInfo(ref myCode, ref myID, ref err), err);
        Assert.Equal(new[] { code, owner }, new[] { myCode, myID });
    }

    // A loopback mail server that takes one message; its result is what the client said.
    static Task<string> MailServer(out int port)
    {
        // Port 0 lets the system pick a free port, read back once the listener has started.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Accepts exactly one client, then stops listening.
        return Task.Run(() =>
        {
            StringBuilder said = new StringBuilder();
            using (TcpClient client = listener.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                writer.WriteLine("220 ready");
                bool data = false;
                // Reads until QUIT or until the client closes. QUIT itself is not recorded.
                for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                {
                    said.AppendLine(line);
                    // Inside DATA only the closing "." gets a reply. Commands get 250, and DATA
                    // gets 354.
                    if (!data || line == ".")
                        writer.WriteLine(line.StartsWith("DATA") ? "354 go on" : "250 OK");
                    // E.g. "DATA" sets the flag, body lines keep it, and "." clears it after its
                    // 250.
                    data = line.StartsWith("DATA") || (data && line != ".");
                }
                writer.WriteLine("221 bye");
            }
            listener.Stop();
            return said.ToString();
        });
    }

    [Fact]
    public void ReferralGoesOutByTheConfiguredMailServerOrBySms()
    {
        NewUser();
        // A settings object of its own, so setting ParameterListDS below leaves the shared
        // parameters alone.
        ClassSystemParameter settings = new ClassSystemParameter { ServerAddress = StandIn.Server, UserInfoString = ClassStaticData.SystemParameter.UserInfoString };
        ClassRecommend recommend = new ClassRecommend(settings);
        string err = "";
        // No mail server set: nothing to send to.
        Assert.False(recommend.SendEmail("friend@example.com", "张三", "http://example.com/", ref err));
        Assert.NotEqual("", err);

        int port;
        Task<string> server = MailServer(out port);
        // Set after the recommend object was built, so SendEmail is expected to read the mail
        // settings when it is called.
        settings.ParameterListDS = Data(Table("系统参数信息", "参数名称,参数值",
            new object[] { "RecommendMailServer", "127.0.0.1:" + port }, new object[] { "RecommendMailFrom", "shop@example.com" }));
        err = "";
        Assert.True(recommend.SendEmail("friend@example.com", "张三", "http://example.com/", ref err), err);
        // Bounded wait, so a client that never connects fails the test instead of hanging it.
        Assert.True(server.Wait(10000));
        Assert.Contains("MAIL FROM:<shop@example.com>", server.Result);
        Assert.Contains("RCPT TO:<friend@example.com>", server.Result);

        Assert.True(recommend.SendMessage("13500000001", "推荐你用这款软件", ref err), err);
        // An empty number is refused.
        Assert.False(recommend.SendMessage("", "推荐你用这款软件", ref err));
    }

    [Fact]
    public void SurveyAnswersAndFeedbackAreRecorded()
    {
        string uis = NewUser(Data(Table("调查问题", "问题编号,问题,答案0,答案1,答案2,答案3,选项数:Int32",
            new object[] { "Q2", "价格合适吗？", "是", "否", "", "", 2 }, new object[] { "Q1", "好用吗？", "好", "一般", "差", "", 3 }))), err = "";
        ClassSurvey survey = new ClassSurvey(ClassStaticData.SystemParameter);
        Assert.True(survey.Load(ref err), err);
        // Ordered by 问题编号, although Q2 was seeded first.
        Assert.Equal(new[] { "Q1", "Q2" }, Column(survey.QuestionListDS, "问题编号"));
        Assert.Equal(2, survey.RowCount);
        survey.FeedBack("Q1", 2);
        survey.FeedBack("Q2", 2);
        // Only Q1 is expected to be saved: Q2 has 选项数 2, so answer 2 is past its options, and Q9
        // is not a question.
        survey.FeedBack("Q9", 0);
        survey.FeedBack("希望能导出表格");
        DataSet saved = Saved(uis);
        Assert.Equal(new[] { "Q1 2 " + StandIn.Staff }, saved.Tables["调查回答"].Rows.Cast<DataRow>().Select(r => r["问题编号"] + " " + r["答案"] + " " + r["员工姓名"]));
        Assert.Equal("希望能导出表格", Assert.Single(saved.Tables["调查反馈"].Rows.Cast<DataRow>())["反馈内容"]);
    }

    [Fact]
    public void HelpListIsWhatTheServerHolds()
    {
        // 序号 gives the order, so 登录 comes first.
        NewUser(Data(Table("帮助信息", "序号:Int32,标题,内容,链接", new object[] { 2, "开单", "选择商品后保存。", "" }, new object[] { 1, "登录", "输入用户编号。", "" })));
        string err = "";
        Assert.True(ClassStaticData.SCBHelp.Load(ref err), err);
        Assert.Equal(new[] { "登录", "开单" }, Column(ClassStaticData.SCBHelp.HelpListDS, "标题"));
        Assert.Equal(2, ClassStaticData.SCBHelp.RowCount);
    }

    static string Next(ClassAD ad)
    {
        string id = "", type = "", title = "", titleFont = "", titleSize = "", titleColor = "", text = "", font = "", size = "", color = "", back = "", link = "", err = "";
        Assert.True(ad.LoadNext(ref id, ref type, ref title, ref titleFont, ref titleSize, ref titleColor, ref text, ref font, ref size, ref color, ref back, ref link, ref err), err);
        return id + " " + type + " " + title + " " + text + " " + link;
    }

    [Fact]
    public void AdsRotateWithinTheirDailyLimitsAndPlaysAreRecorded()
    {
        NewUser(Data(Table("广告计划", "播出序号:Int32,广告编号,广告客户编号,广告提交单编号,每天最多单播数:Int32,每天最多点击数:Int32,费用状态,"
                + "单播费用:Decimal,点击费用:Decimal,单播返点:Decimal,点击返点:Decimal",
                new object[] { 1, "A1", "K1", "S1", 1, 1, "正常", 0.1m, 0.5m, 0m, 0m }, new object[] { 2, "A2", "K2", "S2", 5, 0, "正常", 0.1m, 0.5m, 0m, 0m },
                new object[] { 3, "A3", "K3", "S3", 5, 5, "暂停", 0.1m, 0.5m, 0m, 0m }),
            Table("广告内容", "广告编号,广告类型,标题文字,广告文字,链接", new object[] { "A1", "1", "新品", "春装上市", "http://a1.example/" },
                new object[] { "A2", "2", "", "买一送一", "http://a2.example/" }),
            Table("广告参数", "论坛地址,每轮广告数:Int32", new object[] { "http://forum.example/", 3 })));
        ClassAD ad = ClassStaticData.ADObject;
        string err = "";
        Assert.True(ad.Init(ref err), err);
        ad.GetADURLParameters();
        // Both come from 广告参数.
        Assert.Equal(new object[] { "http://forum.example/", 3 }, new object[] { ad.DiscusURL, ad.OnceShowADCount });
        // A1 comes first by 播出序号.
        Assert.Equal("A1 1 新品 春装上市 http://a1.example/", Next(ad));
        ad.FeedBack(true, "127.0.0.1", ref err);
        // No clicks allowed: shown without its link.
        Assert.Equal("A2 2  买一送一 ", Next(ad));
        ad.FeedBack(false, "127.0.0.1", ref err);
        // A1 has had its one play today and A3 is suspended.
        Assert.Equal("A2 2  买一送一 ", Next(ad));
        Assert.Equal("", err);

        // A schedule loaded afresh counts today's plays and clicks from the records.
        ClassAD again = new ClassAD(ClassStaticData.SystemParameter);
        Assert.True(again.Init(ref err), err);
        // FeedBack(true) counts as a click: A1 has 1 play and 1 click, A2 has 1 play, and A3,
        // suspended, has none.
        Assert.Equal(new[] { "1 1", "1 0", "0 0" }, again.ADListDS.Tables[0].Rows.Cast<DataRow>().Select(r => r["已播出数"] + " " + r["已点击数"]));
        Assert.Equal("A2 2  买一送一 ", Next(again));
    }

    [Fact]
    public void CameraListIsTheUsersOwnOrTheDemoAccounts()
    {
        string columns = "摄像机名称,摄像机机身编号,设备类型,内网IP,端口号,录像时间间隔:Int32";
        // The demo account's cameras come from the seed.
        NewUser(Data(Table("摄像机信息", columns, new object[] { "前台", "C1", "1", "192.168.1.5", "8000", 30 })));
        ClassVideo video = ClassStaticData.Video;
        string err = "";
        Assert.True(video.LoadVideoList("User", ref err), err);
        Assert.Equal(new[] { "前台" }, Column(video.VideoListDS, "摄像机名称"));
        // "All" lists the demo account's cameras, not this user's.
        Assert.True(video.LoadVideoList("All", ref err), err);
        Assert.Equal(new[] { "演示1", "演示2" }, Column(video.VideoListDS, "摄像机名称"));
        Assert.Equal(new[] { "摄像机演示账户", "摄像机演示账户" }, Column(video.VideoListDS, "用户编号"));
        // Any other mode fails.
        Assert.False(video.LoadVideoList("Other", ref err));
    }
}
