using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryBaseInfo.StaffInfo;
using ClassLibraryData;
using ClassLibraryOperation.Staff;
using ClassLibraryUserInfo;
using Xunit;

/// <summary>The staff list (003) as the main window opens it, and as a picker, driven as a user would.</summary>
public class StaffListTests
{
    /// <summary>A fresh user whose staff are the signed-in 管理员 and 收银员.</summary>
    static void NewUserWithStaff()
    {
        // The first staff row is the signed-in account (StandIn.Staff / StandIn.Password), so
        // signing in still works after the new user is created.
        MiscServiceTests.NewUser(MiscServiceTests.Data(MiscServiceTests.Table("员工基本信息", "员工姓名,登录名称,登录密码,岗位,是否在职",
            new object[] { StandIn.Staff, StandIn.Staff, StandIn.Password, "经理", "是" },
            new object[] { "收银员", "收银员", "1111", "员工", "是" })));
    }

    /// <summary>Answers yes to reactivating a name and to deleting, no to saving on close.</summary>
    static StandIn.Answers<FormInputStaffInfo> NewAnswer()
    {
        // Any other caption, such as 提示 or 员工激活成功, is answered OK.
        return new StandIn.Answers<FormInputStaffInfo>(caption =>
            caption == "确认" ? DialogResult.No : caption == "员工姓名重复" || caption == "请确认删除" ? DialogResult.Yes : DialogResult.OK);
    }

    static void WithStaffList(StandIn.Answers<FormInputStaffInfo> answer, Action<FormStaffInfo> action)
    {
        StandIn.WithScreen<FormStaffInfo>("员工信息", answer.To, action);
    }

    static void Press(Form form, string button)
    {
        StandIn.Field<Button>(form, button).PerformClick();
    }

    static void Select(Form list, string name)
    {
        DataGridView grid = StandIn.Field<DataGridView>(list, "dataGridViewStaff");
        // Single throws if the name is missing or listed twice. Setting CurrentCell also moves the
        // current row.
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["员工姓名"].Value.ToString() == name).Cells[0];
    }

    static string[] Listed(Form list)
    {
        return StandIn.Field<DataGridView>(list, "dataGridViewStaff").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["员工姓名"].Value.ToString()).ToArray();
    }

    static void Password(FormInputStaffInfo input, string password)
    {
        StandIn.Field<TextBox>(input, "textBoxPwd1").Text = password;
        StandIn.Field<TextBox>(input, "textBoxPwd2").Text = password;
    }

    /// <summary>Types the name, the post 员工 and the password, and saves and quits.</summary>
    static Action<FormInputStaffInfo> Save(string name, string password)
    {
        return input =>
        {
            StandIn.Field<TextBox>(input, "textBoxStaffName").Text = name;
            // Index 2 gives the post 员工, as the stored 岗位 shows.
            StandIn.Field<ComboBox>(input, "comboBoxPost").SelectedIndex = 2;
            Password(input, password);
            Press(input, "buttonSaveQuit");
        };
    }

    /// <summary>The active staff members the stand-in holds, by name.</summary>
    static Dictionary<string, DataRow> Stored()
    {
        string err = "";
        ClassStaff staff = new ClassStaff(ClassStaticData.SystemParameter);
        Assert.True(staff.Load(ref err), err);
        // Names are trimmed before being used as keys. ToDictionary throws if a name appears
        // twice.
        return staff.StaffListDS.Tables[0].Rows.Cast<DataRow>().ToDictionary(r => r["员工姓名"].ToString().Trim());
    }

    [Fact]
    public void AddsAStaffMemberWithEveryFunctionRefusesANameInUseAndReactivatesADeletedOne()
    {
        NewUserWithStaff();
        StandIn.Answers<FormInputStaffInfo> answer = NewAnswer();
        WithStaffList(answer, list =>
        {
            answer.Fill = Save("小李", "5555");
            Press(list, "buttonNew");
            Assert.Equal(new[] { StandIn.Staff, "收银员", "小李" }, Listed(list));
            TreeView functions = StandIn.Field<TreeView>(list, "treeViewPermission");
            // A new staff member gets every function, and the tree cannot be edited.
            Assert.All(functions.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
            Assert.False(functions.Enabled);

            // Saving a name in use is refused, so the input form is cancelled. The 确认 asked on
            // cancel is answered No.
            answer.Fill = input => { Save("收银员", "6666")(input); Press(input, "buttonCancelQuit"); };
            Press(list, "buttonNew");
            Assert.Equal(new[] { "提示", "确认" }, answer.Boxes);
            Assert.Contains("“收银员” 正在被其他员工使用", answer.Texts[0]);

            Select(list, "小李");
            Press(list, "buttonDelete");
            Assert.Equal(new[] { StandIn.Staff, "收银员" }, Listed(list));
            answer.Fill = Save("小李", "7777");
            // Re-adding a deleted name asks 员工姓名重复. The Yes reactivates the old record, which
            // keeps its password 5555, not 7777.
            Press(list, "buttonNew");
            Assert.Equal(new[] { StandIn.Staff, "收银员", "小李" }, Listed(list));
        });
        Assert.Equal(new[] { "提示", "确认", "请确认删除", "员工姓名重复", "员工激活成功" }, answer.Boxes);
        Dictionary<string, DataRow> stored = Stored();
        Assert.Equal(new[] { StandIn.Staff, "收银员", "小李" }, stored.Keys);
        Assert.Equal(new object[] { "员工", "5555", "1111" }, new[] { stored["小李"]["岗位"], stored["小李"]["登录密码"], stored["收银员"]["登录密码"] });

        string err = "";
        ClassStaff staff = new ClassStaff(ClassStaticData.SystemParameter);
        Assert.True(staff.LoadStaffPermission(ref err), err);
        // Ordinal ordering makes the comparison independent of culture.
        Assert.Equal(new[] { "员工信息", "商品信息", "门店信息", "仓库信息", "资金账户", "收入类别", "支出类别", "往来单位", "会员信息", "POS结算方式" }.OrderBy(f => f, StringComparer.Ordinal),
            staff.StaffPermissionListDS.Tables[0].Select("员工姓名 = '小李'").Select(r => r["功能名称"].ToString()).OrderBy(f => f, StringComparer.Ordinal));
    }

    [Fact]
    public void EditsAStaffMemberAndTheSignedInOnesNewPasswordReachesTheBusinessObjects()
    {
        NewUserWithStaff();
        string before = ClassStaticData.SystemParameter.UserInfoString;
        StandIn.Answers<FormInputStaffInfo> answer = NewAnswer();
        WithStaffList(answer, list =>
        {
            answer.Fill = input => { StandIn.Field<TextBox>(input, "textBoxTelNo").Text = "13900000001"; Press(input, "buttonSaveQuit"); };
            Select(list, "收银员");
            Press(list, "buttonModify");
            Assert.Equal("13900000001", StandIn.Field<DataGridView>(list, "dataGridViewStaff").CurrentRow.Cells["电话"].Value);
            // Editing another staff member leaves the signed-in user string unchanged.
            Assert.Equal(before, ClassStaticData.SystemParameter.UserInfoString);

            answer.Fill = input => { Password(input, "654321"); Press(input, "buttonSaveQuit"); };
            Select(list, StandIn.Staff);
            Press(list, "buttonModify");
        });
        Assert.Empty(answer.Boxes);
        Assert.Equal("654321", new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString).Password);
        // The new password must reach both the shared parameters and the staff object's own copy
        // of the user string.
        Assert.Equal("654321", new ClassUserInfo(StandIn.Field<string>(ClassStaticData.Staff, "UserInfoString")).Password);
        Dictionary<string, DataRow> stored = Stored();
        Assert.Equal(new object[] { "654321", "13900000001" }, new[] { stored[StandIn.Staff]["登录密码"], stored["收银员"]["电话"] });
    }

    [Fact]
    public void TestMessageIsRefusedForWantOfBalance()
    {
        NewUserWithStaff();
        StandIn.Answers<FormInputStaffInfo> answer = NewAnswer();
        answer.Fill = input =>
        {
            StandIn.Field<TextBox>(input, "textBoxTelNo").Text = "13900000002";
            Press(input, "buttonTestMessage");
            Press(input, "buttonCancelQuit");
        };
        WithStaffList(answer, list => Press(list, "buttonNew"));
        Assert.Equal(new[] { "提示", "确认" }, answer.Boxes);
        // With a zero message balance the test message is refused, and the cancel then asks 确认.
        Assert.StartsWith("当前短信账户余额为0.00元", answer.Texts[0]);
    }

    [Fact]
    public void PickerHandsBackThePickedStaffMember()
    {
        NewUserWithStaff();
        StandIn.WithDialogs(form =>
        {
            Select(form, "收银员");
            Press(form, "buttonChoose");
        }, () =>
        {
            // The "选择" mode turns the list into a picker that sets
            // ClassStaticData.ChoosedStaffName.
            using (FormStaffInfo picker = new FormStaffInfo("选择"))
                picker.ShowDialog();
        });
        Assert.Equal("收银员", ClassStaticData.ChoosedStaffName);
    }
}
