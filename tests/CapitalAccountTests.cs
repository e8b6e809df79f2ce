using System;
using System.Data;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using ClassLibraryData;
using ClassLibraryOperation.CalneTraCapital;
using ClassLibraryUserInfo;
using Xunit;

public class CapitalAccountTests
{
    /// <summary>The stand-in's test-only web method that sets a balance (the client has none).</summary>
    [WebServiceBinding(Name = "WebServiceCalneTraCapitalSoap", Namespace = "http://tempuri.org/")]
    public class TestCapitalService : SoapHttpClientProtocol
    {
        public TestCapitalService()
        {
            Url = "http://" + StandIn.Server + "/SCBE00V2008Service/WebServiceCalneTraCapital.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/SetAccountBalanceForTest", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool SetAccountBalanceForTest(string UserInfoString, string AccountName, decimal Balance, ref string errorMessage)
        {
            // Invoke returns the return value first, then the ref argument's new value.
            object[] results = Invoke("SetAccountBalanceForTest", new object[] { UserInfoString, AccountName, Balance, errorMessage });
            errorMessage = (string)results[1];
            return (bool)results[0];
        }
    }

    // Signs in and points the capital object at a user of its own, which holds nothing yet.
    static ClassCalneTraCapital NewUser(out string userInfoString)
    {
        StandIn.SignIn();
        ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        // Next's upper bound is exclusive, so the ID is "8" plus 8 digits: 9 characters, for
        // example "812345678".
        user.UserID = "8" + new Random().Next(10000000, 99999999);
        userInfoString = user.GetUserInfoString();
        // The shared capital object must point at the new user before any call, or it reads the
        // signed-in user's data.
        ClassStaticData.CalneTraCapitalManage.SetUserInfoString(userInfoString);
        return ClassStaticData.CalneTraCapitalManage;
    }

    static void AssertDeadlinePast(ClassCalneTraCapital c)
    {
        string deadline = "", err = "";
        Assert.True(c.checkDeadlineInfo(ref deadline, ref err), err);
        // The deadline comes back as text and must parse as a date.
        Assert.True(DateTime.Parse(deadline) < DateTime.Today);
    }

    [Fact]
    public void UnpaidAccountHasNothingToSpendAndCardsAreRefused()
    {
        string uis, err = "", show = "", text = "";
        ClassCalneTraCapital c = NewUser(out uis);
        // Balances are preset to −1 so the test proves the call wrote 0.
        decimal balance = -1;
        Assert.True(c.LoadAllLotuTotalAccountBanlance(ref balance, ref err), err);
        Assert.Equal(0m, balance);
        balance = -1;
        Assert.True(c.LoadAccountBanlance("现金账户", ref balance, ref err), err);
        Assert.Equal(0m, balance);
        DataSet services = new DataSet();
        Assert.True(c.LoadCalneTraServiceList(ref services, ref err), err);
        Assert.Equal(0, services.Tables[0].Rows.Count);
        AssertDeadlinePast(c);
        Assert.True(c.checkMemberCardInfo(ref text, ref err), err);
        Assert.Equal("", text);

        Assert.False(c.ProcessPayoutMoney("S1", 10m, ref show, ref err));
        Assert.Contains("余额不足", err);
        err = "";
        Assert.False(c.ProcessExtendDeadlineWithCard("C1", "P1", ref show, ref err));
        Assert.NotEqual("", err);
        err = "";
        Assert.False(c.LoadCalneTraMessage("公告", ref text, ref err));
        Assert.Contains("公告", err);
        AssertDeadlinePast(c);

        // Parameters are the user's own.
        err = "";
        // The user string switches back so the parameter is read from the signed-in user's data.
        c.SetUserInfoString(ClassStaticData.SystemParameter.UserInfoString);
        Assert.True(c.checkParameterInfo("CompanyName", ref text, ref err), err);
        Assert.Equal("示例商店", text);
    }

    [Fact]
    public void PaymentTakesTheBalanceAndExtendsNothing()
    {
        string uis, err = "", show = "";
        ClassCalneTraCapital c = NewUser(out uis);
        TestCapitalService service = new TestCapitalService();
        Assert.True(service.SetAccountBalanceForTest(uis, "A账户", 100m, ref err), err);
        Assert.True(service.SetAccountBalanceForTest(uis, "B账户", 30m, ref err), err);

        // 120 is taken from 100 + 30. A is drained to 0 first, then B goes from 30 to 10, leaving
        // a total of 10.
        Assert.True(c.ProcessPayoutMoney("S1", 120m, ref show, ref err), err);
        Assert.NotEqual("", show);
        decimal a = -1, b = -1, total = -1;
        Assert.True(c.LoadAccountBanlance("A账户", ref a, ref err) && c.LoadAccountBanlance("B账户", ref b, ref err)
            && c.LoadAllLotuTotalAccountBanlance(ref total, ref err), err);
        Assert.Equal(new[] { 0m, 10m, 10m }, new[] { a, b, total });
        DataSet book = new DataSet();
        Assert.True(c.LoadAccountMoneyBook("B账户", DateTime.Today, DateTime.Today, ref book, ref err), err);
        // B's book shows the balance before and after the payment.
        Assert.Equal(new[] { 30m, 10m }, book.Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["余额"]));

        // 20 exceeds the 10 left and is refused.
        Assert.False(c.ProcessPayoutMoney("S1", 20m, ref show, ref err));
        Assert.Contains("余额不足", err);
        // Paying does not move the deadline.
        AssertDeadlinePast(c);
    }
}
