using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryUserInfo;
using Xunit;

public class ClassLibraryDataTests
{
    // Every business object of ClassStaticData with the user string it holds.
    static List<KeyValuePair<string, string>> UserStrings()
    {
        var found = new List<KeyValuePair<string, string>>();
        foreach (FieldInfo field in typeof(ClassStaticData).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            object value = field.GetValue(null);
            // Only objects from ClassLibraryOperation count. SystemParameter is skipped because it
            // is the source the others are compared with.
            if (value == null || !field.FieldType.Assembly.GetName().Name.Equals("ClassLibraryOperation") || field.Name == "SystemParameter")
                continue;
            // UserInfoString may be static or per instance, and may be non-public, so every
            // binding flag is given and a static field is read with null.
            FieldInfo uis = field.FieldType.GetField("UserInfoString", BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            found.Add(new KeyValuePair<string, string>(field.Name, (string)uis.GetValue(uis.IsStatic ? null : value)));
        }
        return found;
    }

    [Fact]
    public void SignInGivesEveryBusinessObjectTheUserString()
    {
        StandIn.SignIn();
        ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        Assert.Equal(StandIn.User, user.UserID);
        Assert.Equal(StandIn.Staff, user.StaffName);
        Assert.Equal("已登录", ClassStaticData.loginState);
        // A sign-in leaves OutOfDate set and effectiveDays negative.
        Assert.True(ClassStaticData.OutOfDate);
        Assert.True(ClassStaticData.effectiveDays < 0);
        var strings = UserStrings();
        // Guards against the reflection finding nothing, since Assert.All passes on an empty list.
        Assert.True(strings.Count > 60);
        Assert.All(strings, s => Assert.Equal(ClassStaticData.SystemParameter.UserInfoString, s.Value));

        string err = "";
        Assert.True(ClassStaticData.SystemParameter.LoadAllParameters(ref err), err);
        Assert.Equal("示例商店", ClassStaticData.SystemParameter.CompanyName);
        Assert.Equal(13, ClassStaticData.SystemParameter.BarCodeLength);
        Assert.False(ClassStaticData.SystemParameter.AllowLowThanMinPrice);
    }

    [Fact]
    public void SetUserInfoStringPushesAChangedString()
    {
        StandIn.SignIn();
        ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        user.IsMessageConfirm = "是";
        ClassStaticData.SystemParameter.UserInfoString = user.GetUserInfoString();
        // Changing SystemParameter's string alone does not reach the others; SetUserInfoString
        // copies it to every business object.
        ClassStaticData.SetUserInfoString();
        Assert.All(UserStrings(), s => Assert.Equal(user.GetUserInfoString(), s.Value));
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        // Set first, so the last assertion shows that a refused sign-in leaves the state as it
        // was.
        ClassStaticData.loginState = "未登录";
        string err = "";
        Assert.False(Main.Program.SignIn(StandIn.Server, StandIn.User, StandIn.Staff, "wrong", ref err));
        Assert.Contains("密码错误", err);
        err = "";
        Assert.False(Main.Program.SignIn(StandIn.Server, StandIn.User, "无此人", StandIn.Password, ref err));
        Assert.Contains("员工不存在", err);
        Assert.Equal("未登录", ClassStaticData.loginState);
    }

    [Fact]
    public void ServerTimeAndLocalFallback()
    {
        // A one-shot SOAP answer standing for a server whose clock differs from this machine's.
        HttpListener listener = new HttpListener();
        // Port + 3 keeps this listener off the port the regular server uses.
        listener.Prefixes.Add("http://127.0.0.1:" + (StandIn.Port + 3) + "/");
        listener.Start();
        // Answers a single request; the listener is closed once the call returns.
        ThreadPool.QueueUserWorkItem(delegate
        {
            HttpListenerContext context = listener.GetContext();
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><GetServerDatetimeResponse xmlns=\"http://tempuri.org/\"><GetServerDatetimeResult>2001-02-03T04:05:06</GetServerDatetimeResult></GetServerDatetimeResponse></soap:Body></soap:Envelope>");
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        });
        ClassStaticData.SystemParameter.ServerAddress = "127.0.0.1:" + (StandIn.Port + 3);
        Assert.Equal(new DateTime(2001, 2, 3, 4, 5, 6), ClassStaticData.GetServerDateTime());
        listener.Close();

        DateTime before = DateTime.Now;
        // With no server the call falls back to this machine's clock instead of failing, so the
        // result lies between the two local readings.
        ClassStaticData.SystemParameter.ServerAddress = "127.0.0.1:" + (StandIn.Port + 4); // nothing listens there
        DateTime local = ClassStaticData.GetServerDateTime();
        Assert.InRange(local, before, DateTime.Now);

        ClassStaticData.SystemParameter.ServerAddress = StandIn.Server;
        // The real server's clock is allowed one minute either way.
        Assert.InRange(ClassStaticData.GetServerDateTime(), before.AddMinutes(-1), DateTime.Now.AddMinutes(1));
    }

    [Fact]
    public void KickMessageSignsOutAndClearsIsRunningPOS()
    {
        StandIn.SignIn();
        string config = Path.GetTempFileName();
        File.WriteAllText(config, "<configuration><add key=\"IsRunningPOS\" value=\"是\"/></configuration>");
        ClassStaticData.AppConfigFileName = config;
        // This message makes ShowMessage sign out: IsRunningPOS turns to 否 and the open login
        // record gets its 退出时间. The box is closed unanswered.
        StandIn.WithDialogs(box => box.Close(), () => ClassStaticData.ShowMessage("检测到同名员工登录，您已被迫下线。demo-node 10.0.0.1"));

        string err = "", running = "";
        Assert.True(ClassXML.Read(config, "IsRunningPOS", ref running, ref err), err);
        Assert.Equal("否", running);
        DataSet data = new DataSet();
        data.ReadXml(Path.Combine(StandIn.Data, StandIn.User + ".xml"));
        Assert.Empty(data.Tables["登录记录"].Select("员工姓名 = '" + StandIn.Staff + "' AND 退出时间 IS NULL"));
        // Restores the default name, so later tests do not write to the deleted temp file.
        ClassStaticData.AppConfigFileName = "Application.Config.XML";
        File.Delete(config);
    }
}
