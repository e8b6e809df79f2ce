using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.Staff;
using Xunit;

public class StaffTests
{
    /// <summary>
    /// Eight hex digits of a fresh Guid keep each run's members apart from rows left by earlier
    /// runs, since deleted members stay in the database.
    /// </summary>
    static string NewName()
    {
        return "员工" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // Adds a member who may sign in under their name, to the loaded list.
    static string AddStaff(string post, string password)
    {
        // The login name is set to the member's name, so SignIn(name, ...) works and the name also
        // counts as a taken login name.
        string name = NewName(), err = "";
        Assert.True(ClassStaticData.Staff.Load(ref err), err);
        Assert.True(ClassStaticData.Staff.Add(name, name, password, "是", "否", "否", "否", "否", post, "110101199001010011", "男",
            new DateTime(1990, 5, 6), "示例路2号", "13800000000", "是", "新员工", "否", "", "", ref err), err);
        return name;
    }

    // The member's row in a list loaded afresh from the server, or null.
    static DataRow Fresh(string name)
    {
        string err = "";
        // Clearing Loaded makes Load read the server again instead of keeping the cached list.
        ClassStaticData.Staff.Loaded = false;
        Assert.True(ClassStaticData.Staff.Load(ref err), err);
        // The filter quotes the name, and NewName never yields a quote. SingleOrDefault gives null
        // once the member is gone from the list and throws on a duplicate.
        return ClassStaticData.Staff.StaffListDS.Tables[0].Select("员工姓名 = '" + name + "'").SingleOrDefault();
    }

    static bool SignIn(string name, string password, ref string err)
    {
        err = "";
        return Main.Program.SignIn(StandIn.Server, StandIn.User, name, password, ref err);
    }

    [Fact]
    public void AddedStaffSignsInAndIsUpdatedDeletedAndReactivated()
    {
        StandIn.SignIn();
        ClassStaff staff = ClassStaticData.Staff;
        string name = AddStaff("员工", "pw1"), err = "";
        Assert.True(SignIn(name, "pw1", ref err), err);
        DataRow row = Fresh(name);
        Assert.Equal(new object[] { name, "pw1", "员工", "男", new DateTime(1990, 5, 6), "13800000000", "是", "是" },
            new[] { row["登录名称"], row["登录密码"], row["岗位"], row["性别"], row["生日"], row["电话"], row["是否在职"], row["POS营业员"] });

        Assert.True(staff.Update(name, name, name, "010-1", "pw2", "否", "是", "是", "是", "是", "X1", "女", new DateTime(1991, 1, 2),
            "经理", "新址", "调岗", "是", "小学", "一小", ref err), err);
        row = Fresh(name);
        Assert.Equal(new object[] { "pw2", "否", "是", "是", "经理", "女", new DateTime(1991, 1, 2), "新址", "调岗", "小学", "一小" },
            new[] { row["登录密码"], row["允许修改单据"], row["允许选择经手人"], row["允许查看敏感数据"], row["岗位"], row["性别"],
                row["生日"], row["住址"], row["备注"], row["安全问题"], row["安全问题答案"] });
        // After the update only the new password signs in.
        Assert.False(SignIn(name, "pw1", ref err));
        Assert.True(SignIn(name, "pw2", ref err), err);

        Assert.True(staff.Delete(name, ref err), err);
        // A deleted member drops out of the loaded list and can no longer sign in.
        Assert.Null(Fresh(name));
        Assert.False(SignIn(name, "pw2", ref err));
        Assert.Contains("员工不存在", err);
        err = "";
        // The row still exists in the database, which is what lets ActiveStaff bring the member
        // back with the password they had.
        Assert.True(staff.StaffNameExistInDatabase(name, ref err), err);
        Assert.True(staff.ActiveStaff(name, ref err), err);
        Assert.NotNull(Fresh(name));
        Assert.True(SignIn(name, "pw2", ref err), err);
    }

    [Fact]
    public void NameLoginNameAndOwnPasswordAreChanged()
    {
        StandIn.SignIn();
        string name = AddStaff("员工", "pw1"), renamed = NewName(), err = "";
        Assert.True(ClassStaticData.Staff.UpdateStaffName(name, renamed, ref err), err);
        Assert.True(ClassStaticData.Staff.UpdateLoginName(renamed, "L" + renamed, ref err), err);
        Assert.True(ClassStaticData.Staff.NameExist(renamed));
        // A lowercase "l" still matches, so the login lookup in the loaded list ignores case.
        Assert.True(ClassStaticData.Staff.LoginNameExist("l" + renamed));
        Assert.Equal("L" + renamed, Fresh(renamed)["登录名称"]);
        Assert.True(ClassStaticData.Staff.LoginNameExistInDatabase("L" + renamed, ref err), err);
        // After a rename the old name is free in the database.
        Assert.False(ClassStaticData.Staff.StaffNameExistInDatabase(name, ref err));

        // The signed-in member changes their own password.
        Assert.True(SignIn(renamed, "pw1", ref err), err);
        // Signing in as the member replaces the session. Resetting the static objects makes
        // ChangePassword act on the renamed member, and the list has to be loaded again before it.
        ClassStaticData.InitStaticObject();
        Assert.True(ClassStaticData.Staff.Load(ref err), err);
        Assert.True(ClassStaticData.Staff.ChangePassword("pw3", ref err), err);
        Assert.False(SignIn(renamed, "pw1", ref err));
        Assert.True(SignIn(renamed, "pw3", ref err), err);
    }

    [Fact]
    public void TakenNamesAndMissingMembersFail()
    {
        StandIn.SignIn();
        ClassStaff staff = ClassStaticData.Staff;
        string name = AddStaff("员工", "pw1"), other = AddStaff("员工", "pw1"), err = "";
        Assert.False(staff.Add(name, "禁止登录", "", "否", "否", "否", "否", "否", "员工", "", "", DateTime.Today, "", "", "是", "", "否", "", "", ref err));
        Assert.Contains("员工姓名已被使用", err);
        err = "";
        Assert.False(staff.UpdateStaffName(other, name, ref err));
        Assert.Contains("员工姓名已被使用", err);
        err = "";
        // AddStaff made name a login name too, so giving it to another member as a login fails.
        Assert.False(staff.UpdateLoginName(other, name, ref err));
        Assert.Contains("登录名称已被使用", err);
        err = "";
        Assert.False(staff.Delete(NewName(), ref err));
        Assert.Contains("该员工基本信息不存在", err);
        err = "";
        // The signed-in administrator is refused and stays in the list.
        Assert.False(staff.Delete(StandIn.Staff, ref err));
        Assert.Contains("管理员不能删除", err);
        Assert.NotNull(Fresh(StandIn.Staff));
    }

    [Fact]
    public void TypedNameIsAddedOrItsDeletedMemberRestoredOnYes()
    {
        StandIn.SignIn();
        ClassStaff staff = ClassStaticData.Staff;
        string typed = NewName(), deleted = AddStaff("员工", "pw1"), err = "";
        ComboBox combo = new ComboBox();
        staff.FillComboBox(ref combo, 1);
        combo.Text = typed;
        // A typed name not yet in the list is added as a member with defaults: no sign-in, no
        // post, and a note that the system added it.
        Assert.True(staff.UpdateList(ref combo, ref err), err);
        Assert.Contains(typed, combo.Items.Cast<string>());
        DataRow row = Fresh(typed);
        Assert.Equal(new object[] { "禁止登录", "尚未设置岗位", "系统自动增加项目" }, new[] { row["登录名称"], row["岗位"], row["备注"] });

        // A deleted member's name asks whether to restore them: No keeps them deleted, Yes restores.
        Assert.True(staff.Delete(deleted, ref err), err);
        staff.FillComboBox(ref combo, 1);
        combo.Text = deleted;
        // Answering No leaves the member deleted, yet the check still returns true.
        StandIn.WithDialogs(box => StandIn.Click(box, DialogResult.No), () => Assert.True(staff.CheckAndMaintenanceList(ref combo, ref err), err));
        Assert.Null(Fresh(deleted));
        StandIn.WithDialogs(box => StandIn.Click(box, DialogResult.Yes), () => Assert.True(staff.UpdateList(ref combo, ref err), err));
        Assert.NotNull(Fresh(deleted));
    }

    [Fact]
    public void CombosAndTheSalesListFollowPostAndLogin()
    {
        StandIn.SignIn();
        ClassStaff staff = ClassStaticData.Staff;
        string manager = AddStaff("经理", "pw1"), clerk = AddStaff("员工", "pw1"), err = "";
        // With 禁止登录 as login name the clerk is left out of modes 3 and 10, while the default fill
        // still shows them.
        Assert.True(staff.UpdateLoginName(clerk, "禁止登录", ref err), err);
        Assert.Equal("禁止登录", Fresh(clerk)["登录名称"]);
        ComboBox combo = new ComboBox();
        staff.FillComboBox(ref combo, 3);
        Assert.Contains(manager, combo.Items.Cast<string>());
        Assert.DoesNotContain(clerk, combo.Items.Cast<string>());
        staff.FillComboBox(ref combo, 10);
        Assert.Contains(manager, combo.Items.Cast<string>());
        Assert.DoesNotContain(clerk, combo.Items.Cast<string>());
        // Mode 10 also leaves out the signed-in member.
        Assert.DoesNotContain(StandIn.Staff, combo.Items.Cast<string>());
        staff.FillComboBox(ref combo);
        Assert.Equal("- 请选择 -", combo.Items[0]);
        Assert.Contains(clerk, combo.Items.Cast<string>());

        // Names are separated by a backslash. Every listed member becomes a POS clerk and every
        // other one, like the manager, stops being one.
        Assert.True(staff.SetSalesList(StandIn.Staff + "\\" + clerk, ref err), err);
        Assert.Equal(new object[] { "否", "是", "是" }, new[] { Fresh(manager)["POS营业员"], Fresh(clerk)["POS营业员"], Fresh(StandIn.Staff)["POS营业员"] });
    }

    [Fact]
    public void PermissionListIsReplacedAndFollowsARename()
    {
        StandIn.SignIn();
        ClassStaff staff = ClassStaticData.Staff;
        string name = AddStaff("员工", "pw1"), renamed = NewName(), err = "";
        Assert.True(staff.UpdateStaffPermissionList(name, name, new ArrayList { "销售单", "进货单" }, ref err), err);
        // The second call replaces the first list, so 进货单 goes and 盘点单 comes in.
        Assert.True(staff.UpdateStaffPermissionList(name, name, new ArrayList { "销售单", "盘点单" }, ref err), err);
        Assert.False(staff.UpdateStaffPermissionList(NewName(), "", new ArrayList { "销售单" }, ref err));
        Assert.Contains("员工不存在", err);

        err = "";
        Assert.True(staff.LoadStaffPermission(ref err), err);
        Assert.True(staff.Update(name, renamed, renamed, "", "pw1", "是", "否", "否", "否", "否", "", "", DateTime.Today, "员工", "", "", "否", "", "", ref err), err);
        // A rename marks the loaded permission list stale; it must be loaded again to see the rows
        // under the new name.
        Assert.False(staff.StaffPermissionListLoaded);
        Assert.True(staff.LoadStaffPermission(ref err), err);
        Assert.Equal(new[] { "盘点单", "销售单" }, staff.StaffPermissionListDS.Tables[0].Select("员工姓名 = '" + renamed + "'", "功能名称")
            .Select(r => r["功能名称"].ToString()));
    }

    [Fact]
    public void SecurityQuestionIsSavedAndOfferedToNewLoads()
    {
        StandIn.SignIn();
        string name = AddStaff("员工", "pw1"), question = "问题" + Guid.NewGuid().ToString("N"), err = "";
        Assert.True(SignIn(name, "pw1", ref err), err);
        ClassStaticData.InitStaticObject();
        Assert.True(ClassStaticData.Security.LoadAllSecurityQuestion(ref err), err);
        // The question is saved for the member signed in just before.
        Assert.True(ClassStaticData.Security.SaveSecurityInfo(question, "答案", ref err), err);
        DataRow row = Fresh(name);
        Assert.Equal(new object[] { question, "答案" }, new[] { row["安全问题"], row["安全问题答案"] });

        // The loaded list is kept; a new load offers the question, after the prompt.
        ComboBox combo = new ComboBox();
        // Without a reset this load keeps the list read before the save, so the new question is
        // not offered.
        Assert.True(ClassStaticData.Security.LoadAllSecurityQuestion(ref err), err);
        ClassStaticData.Security.FillComboBox(ref combo);
        Assert.DoesNotContain(question, combo.Items.Cast<string>());
        ClassStaticData.InitStaticObject();
        Assert.True(ClassStaticData.Security.LoadAllSecurityQuestion(ref err), err);
        ClassStaticData.Security.FillComboBox(ref combo);
        Assert.Equal("- 请输入或选择 -", combo.Items[0]);
        // The question appears exactly once, after the prompt at index 0.
        Assert.Equal(1, combo.Items.Cast<string>().Count(q => q == question));
    }
}
