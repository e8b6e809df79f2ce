using System;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBaseInfo;
using ClassLibraryBaseInfo.AccountInfo;
using ClassLibraryBaseInfo.BargainerInfo;
using ClassLibraryBaseInfo.WarehouseInfo;
using ClassLibraryData;
using Xunit;
using static MiscServiceTests;

/// <summary>The pickers 008, 009 and 012 open (003), opened as their callers open them.</summary>
public class PickerTests
{
    /// <summary>A fresh user with customers and a vendor, shops and warehouses, accounts, members and tills, inactive ones among them.</summary>
    static void NewUserWithBaseInfo()
    {
        // Only 华联批发 is a vendor, so customers are 张记商店 and 李记商店; 停业商店 is inactive. 东门店 is a shop,
        // not a warehouse. 旧仓, 旧账户 and P03 are inactive.
        NewUser(Data(
            Table("往来单位基本信息", "往来单位名称,是否为供货商,是否为顾客,是否有资金往来,是否有商品往来,有效",
                new object[] { "华联批发", "是", "否", "否", "是", "是" }, new object[] { "张记商店", "否", "是", "否", "是", "是" },
                new object[] { "李记商店", "否", "是", "否", "是", "是" }, new object[] { "停业商店", "否", "是", "否", "是", "否" }),
            Table("仓库基本信息", "仓库简称,类别,有效", new object[] { "东门店", "店铺", "是" }, new object[] { "主仓", "仓库", "是" },
                new object[] { "副仓", "仓库", "是" }, new object[] { "旧仓", "仓库", "否" }),
            Table("资金账户信息", "账户名称,有效", new object[] { "现金", "是" }, new object[] { "工行", "是" }, new object[] { "旧账户", "否" }),
            Table("会员基本信息", "往来单位名称,姓名,当前等级,有效", new object[] { "M001", "王五", "金卡", "是" }, new object[] { "M002", "赵六", "银卡", "是" }),
            Table("POS机基本信息", "POS机编号,仓库,有效", new object[] { "P01", "东门店", "是" }, new object[] { "P02", "东门店", "是" },
                new object[] { "P03", "东门店", "否" })));
    }

    /// <summary>Presses 选择 on the picker's row whose first cell is value, or 取消 when value is null.</summary>
    internal static void Answer(Form picker, string value)
    {
        // Each picker holds exactly one grid.
        DataGridView grid = StandIn.AllControls(picker).OfType<DataGridView>().Single();
        if (value != null)
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == value).Cells[0];
        // The button is found by its text, so a picker must show exactly one 选择 and one 取消.
        StandIn.AllControls(picker).OfType<Button>().Single(b => b.Text == (value == null ? "取消" : "选择")).PerformClick();
    }

    /// <summary>Opens the picker modally, answers it (see Answer) and returns the rows it listed, in ordinal order.</summary>
    static string[] Pick(Func<Form> picker, string value)
    {
        string[] listed = null;
        // The first action handles the dialog that the second one opens modally. listed is set
        // inside the handler, before the answer closes the picker.
        StandIn.WithDialogs(form =>
        {
            listed = StandIn.AllControls(form).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value.ToString()).OrderBy(v => v, StringComparer.Ordinal).ToArray();
            Answer(form, value);
        }, () => picker().ShowDialog());
        return listed;
    }

    [Fact]
    public void ACustomerOrAMemberIsPickedAfterTheBuyerMode()
    {
        NewUserWithBaseInfo();
        Assert.Equal(new[] { "会员", "客户" }, Pick(() => new FormChooseBargainerMode(), "客户"));
        Assert.Equal("客户", ClassStaticData.ChoosedBargainerMode);
        // The inactive 停业商店 and the vendor 华联批发 are left out of the customer list.
        Assert.Equal(new[] { "张记商店", "李记商店" }, Pick(() => new FormBargainer("往来单位模式", "选择", "客户"), "张记商店"));
        Assert.Equal("张记商店", ClassStaticData.ChoosedBargainerName);

        Pick(() => new FormChooseBargainerMode(), "会员");
        Assert.Equal("会员", ClassStaticData.ChoosedBargainerMode);
        // Members are listed by their 往来单位名称, not by name.
        Assert.Equal(new[] { "M001", "M002" }, Pick(() => new ClassLibraryBaseInfo.Member.FormMemberBaseInfo("选择"), "M002"));
        Assert.Equal("M002", ClassStaticData.ChoosedMemberID);
    }

    [Fact]
    public void AWarehouseIsPickedAmongTheActiveOnesOfTheChosenCategory()
    {
        NewUserWithBaseInfo();
        Assert.Equal(new[] { "仓库", "店铺" }, Pick(() => new FormChooseMode(), "仓库"));
        Assert.Equal("仓库", ClassStaticData.ChoosedWarehouseMode);
        // Only active places of the chosen category are listed: 东门店 is a shop and 旧仓 is inactive.
        Assert.Equal(new[] { "主仓", "副仓" }, Pick(() => new FormWarehouseInfo(ClassStaticData.ChoosedWarehouseMode, "选择"), "副仓"));
        Assert.Equal("副仓", ClassStaticData.ChoosedWarehouseName);
    }

    [Fact]
    public void AnAccountOrATillIsPickedAndACancelledPickLeavesNoneFromBefore()
    {
        NewUserWithBaseInfo();
        Assert.Equal(new[] { "工行", "现金" }, Pick(() => new FormAccountInfo("选择"), "工行"));
        Assert.Equal("工行", ClassStaticData.ChoosedAccountName);
        Pick(() => new FormAccountInfo("选择"), null);
        // Cancelling clears the earlier choice to "" rather than keeping 工行.
        Assert.Equal("", ClassStaticData.ChoosedAccountName);

        // The inactive till P03 is not offered.
        Assert.Equal(new[] { "P01", "P02" }, Pick(() => new FormPOSInfo("选择"), "P02"));
        Assert.Equal("P02", ClassStaticData.ChoosedPOSID);
    }
}
