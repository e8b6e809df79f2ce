using System.Data;
using System.IO;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryPOS.POS;
using ClassLibraryUserInfo;
using Xunit;

/// <summary>The libraries the till starts with: its ad bar.</summary>
public class TillLibrariesTests
{
    [Fact]
    public void TillStartsWithTheScheduledAdInItsBarAndItsPlayIsRecorded()
    {
        Till.NewUser(new string[0], MiscServiceTests.Table("广告计划", "播出序号:Int32,广告编号,广告客户编号,广告提交单编号,每天最多单播数:Int32,"
                + "每天最多点击数:Int32,费用状态,单播费用:Decimal,点击费用:Decimal,单播返点:Decimal,点击返点:Decimal",
                new object[] { 1, "A1", "K1", "S1", 5, 1, "正常", 0.1m, 0.5m, 0m, 0m }),
            MiscServiceTests.Table("广告内容", "广告编号,广告类型,标题文字,广告文字,广告颜色,链接", new object[] { "A1", "1", "新品", "春装上市", "蓝", "a1.example" }));
        Till.Open(new Till.Answers().To, till =>
        {
            ToolStripStatusLabel ad = StandIn.Field<ToolStripStatusLabel>(till, "toolStripStatusLabelAD");
            // The title and the ad text are joined by two spaces. The colour 蓝 is shown as Blue,
            // and the link becomes the current one.
            Assert.Equal(new object[] { "新品  春装上市", "Blue", "a1.example" }, new object[] { ad.Text, ad.ForeColor.Name, FormPOSMain.CurrentLink });
        });
        DataSet saved = new DataSet();
        saved.ReadXml(Path.Combine(StandIn.Data, new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString).UserID + ".xml"));
        // Opening the till records one feedback row for the ad shown.
        Assert.Equal("A1", Assert.Single(saved.Tables["广告反馈"].Select())["广告编号"]);
    }
}
