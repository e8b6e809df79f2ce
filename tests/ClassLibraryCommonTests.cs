/*
 * Exercises the shared client helpers through xUnit: ClassData's URL, number, text, list,
 * spell-code and machine-ID helpers, ClassXML's reading and writing of configuration files, the
 * wait-message form, the IP monitor client paired with an in-process responder, and the
 * ClassUserInfo string round trip. Each test stands alone. The XML test works on a temp file that
 * it overwrites between cases and deletes at the end. The monitor test keeps its responder inside
 * a using block, so the responder is disposed once the test ends.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using Xunit;

public class ClassLibraryCommonTests
{
    [Fact]
    public void SetUrlSwapsOnlyTheHost()
    {
        string url = "http://localhost/SCBE00V2008Service/WebServiceMemo.asmx";
        // SetUrl rewrites the ref string in place; the test expects only the authority "localhost"
        // to become the given host and port, with the path kept.
        ClassData.SetUrl(ref url, "127.0.0.1:8080");
        Assert.Equal("http://127.0.0.1:8080/SCBE00V2008Service/WebServiceMemo.asmx", url);
    }

    [Fact]
    public void NumberChecksAndFormats()
    {
        Assert.True(ClassData.IsValidNumber("-12.50"));
        Assert.False(ClassData.IsValidNumber("1.2.3"));
        Assert.False(ClassData.IsValidNumber("１２"));            // full-width digits
        Assert.False(ClassData.IsValidNumber("0.1234567"));     // more than six decimals
        Assert.False(ClassData.IsValidNumber("-5", true));       // negative refused on request
        // With a length argument of 8, a number with a five-digit integer part passes and a
        // nine-digit one fails.
        Assert.True(ClassData.IsValidNumber("12345.678", 8));
        Assert.False(ClassData.IsValidNumber("123456789", 8));
        // Leading zeros are accepted but a sign is not.
        Assert.True(ClassData.IsValidInteger("0042"));
        Assert.False(ClassData.IsValidInteger("-1"));
        Assert.False(ClassData.IsValidInteger("123456789012345")); // over 14 digits
        // Short fractions are padded to two decimals, longer ones are kept unrounded, and text
        // that is not a number gives "".
        Assert.Equal("3.00", ClassData.MoneyFormat("3"));
        Assert.Equal("3.14159", ClassData.MoneyFormat("3.14159"));
        Assert.Equal("", ClassData.MoneyFormat("abc"));
    }

    [Fact]
    public void TextChecksListsAndCompare()
    {
        string err = "";
        // The message comes back through ref err and names the field, here "名称".
        Assert.True(ClassData.CheckStringLength("商品", 4, "名称", ref err));
        Assert.False(ClassData.CheckStringLength("a;b", 10, "名称", ref err));
        Assert.Contains("非法字符", err);
        // err is cleared so the next Contains sees only the length message.
        err = "";
        Assert.False(ClassData.CheckStringLength("abcde", 4, "名称", ref err));
        Assert.Contains("最大长度为4", err);

        // Eleven digits are expected; a 139 prefix is accepted, a 106 prefix and a letter are
        // refused.
        Assert.True(ClassData.IsValidMobilePhoneID("13912345678"));
        Assert.False(ClassData.IsValidMobilePhoneID("10612345678"));
        Assert.False(ClassData.IsValidMobilePhoneID("1391234567a"));

        // "a\\\\c" is a, two backslashes, c: items are joined by one backslash, an empty item
        // keeps its place, and GetStringList splits it back.
        Assert.Equal("a\\\\c", ClassData.GetListString(new ArrayList { "a", "", "c" }));
        Assert.Equal(new ArrayList { "a", "", "c" }, ClassData.GetStringList("a\\\\c"));
        Assert.Equal(-1, ClassData.StringCompare("abc", "abd"));
        // With an equal prefix, the longer string sorts after.
        Assert.Equal(1, ClassData.StringCompare("abcd", "abc"));
        Assert.Equal(0, ClassData.StringCompare("abc", "abc"));
    }

    [Fact]
    public void SpellCodeOfMixedText()
    {
        // Hanzi give their initials and letters and digits are kept; passing true as the second
        // argument gives the full spelling instead.
        Assert.Equal("SPA1", ClassData.MakeSpellCode("商品A1", false, false, true));
        // 亍 (chù) and 丌 (jī) are GB2312 level-2 hanzi; 嚞 (zhé) is a GBK extension.
        Assert.Equal("CJZ", ClassData.MakeSpellCode("亍 丌嚞", false, false, true));
        Assert.Equal("SHANGPIN", ClassData.MakeSpellCode("商品", true, false, true));
        // A Roman numeral and a Greek letter are mapped to "3" and "A".
        Assert.Equal("3A", ClassData.MakeSpellCode("ⅲα", false, false, true));
    }

    [Fact]
    public void ComputerSNListsThisMachinesAdapters()
    {
        // Builds the expected list by the same filter: up, non-loopback adapters that have a MAC
        // and a unicast address, each MAC in colon-separated two-digit hex followed by "/".
        string expected = string.Concat(NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && n.GetPhysicalAddress().GetAddressBytes().Length > 0
                && n.OperationalStatus == OperationalStatus.Up && n.GetIPProperties().UnicastAddresses.Count > 0)
            .Select(n => string.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) + "/"));
        Assert.Equal(expected, ClassData.GetComputerSN());
    }

    [Fact]
    public void XmlConfigWriteReadAndDamagedFile()
    {
        string file = Path.GetTempFileName();
        // The seed has an add element directly under configuration, with no appSettings section.
        File.WriteAllText(file, "<configuration><add key=\"POSID\" value=\"1\"/></configuration>");
        string err = "", value = "";
        // Write has string and bool overloads and both update existing keys and add new ones.
        Assert.True(ClassXML.Write(file, "ServerAddress", "127.0.0.1:8080", ref err));
        // A new key is added without an error left behind (the till's first start binds only then).
        Assert.Equal("", err);
        Assert.True(ClassXML.Write(file, "POSID", "2", ref err));
        Assert.True(ClassXML.Write(file, "IsRunningPOS", false, ref err));
        Assert.True(ClassXML.Read(file, "ServerAddress", ref value, ref err));
        Assert.Equal("127.0.0.1:8080", value);
        Assert.True(ClassXML.Read(file, "POSID", ref value, ref err));
        Assert.Equal("2", value);
        bool running = true;
        Assert.True(ClassXML.Read(file, "IsRunningPOS", ref running, ref err));
        Assert.False(running);
        Assert.False(ClassXML.Read(file, "Missing", ref value, ref err));
        Assert.Equal("该关键字不存在。", err);
        // err is passed as the assertion message, so a failure shows the reason.
        Assert.True(ClassXML.AddNode(file, "Added", "1", ref err), err);

        File.WriteAllText(file, "<configuration><appSettings><add key=\"ServiceUrl\" value=\"a\"/><add key=\"Url\" value=\"b\"/></appSettings></configuration>");
        // GetAppConfigSetting matches the key exactly, so "Url" finds "b" and not the "ServiceUrl"
        // entry listed before it.
        Assert.True(ClassXML.GetAppConfigSetting(file, "Url", ref value, ref err));
        Assert.Equal("b", value);

        // Truncated XML makes Read return false with a damaged-file message instead of throwing.
        File.WriteAllText(file, "<configuration><add key=");
        err = "";
        Assert.False(ClassXML.Read(file, "POSID", ref value, ref err));
        Assert.Contains("系统配置文件已损坏", err);
        File.Delete(file);
    }

    [Fact]
    public void WaitMessageShowsAndHides()
    {
        ClassWaitMessage wait = new ClassWaitMessage("正在读取数据");
        wait.Show();
        // Single requires exactly one visible FormWaitMessage among the open forms.
        Form form = Application.OpenForms.OfType<FormWaitMessage>().Single(f => f.Visible);
        Assert.True(form.Visible);
        Assert.Equal("正在读取数据", form.Controls[0].Text);
        wait.Hide();
        Assert.False(form.Visible);
        // Hide leaves the form alive, so the test disposes it.
        form.Dispose();
    }

    [Fact]
    public void MonitorClientGetsTheServersAddress()
    {
        using (new IPMonitorServer.Responder(IPMonitorClient.ServerPort, "127.0.0.1", 8080))
        {
            IPMonitorClient client = new IPMonitorClient();
            client.connectServer(IPAddress.Loopback, IPMonitorClient.ServerPort);
            Assert.Equal("127.0.0.1", client.getIP());
            Assert.Equal(8080, client.getPort());
        }
    }

    [Fact]
    public void UserInfoStringRoundTrips()
    {
        ClassUserInfo info = new ClassUserInfo("");
        info.UserID = "U0001";
        info.StaffName = "张三";
        // The password holds &, = and ;, and the test expects them back unchanged.
        info.Password = "p&ss=;";
        info.IsMessageConfirm = "是";
        ClassUserInfo back = new ClassUserInfo(info.GetUserInfoString());
        Assert.Equal("U0001", back.UserID);
        Assert.Equal("张三", back.StaffName);
        Assert.Equal("p&ss=;", back.Password);
        Assert.Equal("是", back.IsMessageConfirm);
        // A field never set comes back as "".
        Assert.Equal("", back.UserType);
    }
}
