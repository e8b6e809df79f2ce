using System;
using System.Data;
using System.Linq;
using ClassLibraryData;
using Xunit;
using ReminderSettings = ClassLibraryOperation.Member.ClassMemberBirthdayReminder;
using GreetingSettings = ClassLibraryOperation.Member.ClassMemberBirthdayMobileMessage;
using GreetingSettingsSet = ClassLibraryOperation.MemberBirthdayMobileMessage.ClassMemberBirthdayMobileMessage;

public class MemberBirthdayTests
{
    [Fact]
    public void ReminderSettingsAreSavedAndLoaded()
    {
        StandIn.SignIn();
        // A new receiver name each run, so a value left by an earlier run cannot pass the check.
        string staff = "店员" + Guid.NewGuid().ToString("N").Substring(0, 8), err = "";
        Assert.True(new ReminderSettings(ClassStaticData.SystemParameter).SaveMemberBirthdayReminderInfo("是", 3, staff, ref err), err);
        string state = "", receiver = "";
        int days = 0;
        Assert.True(new ReminderSettings(ClassStaticData.SystemParameter).LoadMemberBirthdayReminderInfo(ref state, ref days, ref receiver, ref err), err);
        Assert.Equal(new object[] { "是", 3, staff }, new object[] { state, days, receiver });

        // Only 是 or 否, and no negative days; the settings stay as they were.
        Assert.False(new ReminderSettings(ClassStaticData.SystemParameter).SaveMemberBirthdayReminderInfo("开", 3, staff, ref err));
        // A failed call fills err. It is cleared so that the next check shows only its own error.
        err = "";
        Assert.False(new ReminderSettings(ClassStaticData.SystemParameter).SaveMemberBirthdayReminderInfo("否", -1, staff, ref err));
        err = "";
        Assert.True(new ReminderSettings(ClassStaticData.SystemParameter).LoadMemberBirthdayReminderInfo(ref state, ref days, ref receiver, ref err), err);
        Assert.Equal(new object[] { "是", 3, staff }, new object[] { state, days, receiver });
    }

    [Fact]
    public void GreetingSettingsAreSharedByBothWrappers()
    {
        StandIn.SignIn();
        string text = "生日快乐" + Guid.NewGuid().ToString("N").Substring(0, 8), err = "";
        Assert.True(new GreetingSettings(ClassStaticData.SystemParameter).SaveMemberBirthdayMobileMessageInfo("是", 2, text, ref err), err);
        DataSet loaded = new DataSet();
        // Saved through one class and read through the other. Both reach the same settings, held
        // as a single row.
        Assert.True(new GreetingSettingsSet(ClassStaticData.SystemParameter).LoadMemberBirthdayMobileMessageInfo(ref loaded, ref err), err);
        DataRow row = Assert.Single(loaded.Tables[0].Rows.Cast<DataRow>());
        Assert.Equal(new object[] { "是", 2, text }, new[] { row["是否开通"], row["提前发送天数"], row["短信模板"] });

        Assert.True(new GreetingSettingsSet(ClassStaticData.SystemParameter).SaveMemberBirthdayMobileMessageInfo("否", 0, text + "!", ref err), err);
        string state = "", template = "";
        // Starts at -1, so reading back 0 proves the load wrote the field.
        int days = -1;
        Assert.True(new GreetingSettings(ClassStaticData.SystemParameter).LoadMemberBirthdayMobileMessageInfo(ref state, ref days, ref template, ref err), err);
        Assert.Equal(new object[] { "否", 0, text + "!" }, new object[] { state, days, template });
    }
}
