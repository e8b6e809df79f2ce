using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.AccountInfo;
using Xunit;

public class BankAndCategoryTests
{
    static string NewName(string prefix)
    {
        // The 'N' format gives 32 hex digits and the first 8 are kept, so "银行" becomes a name like
        // "银行3f2a9c1b". Every run gets fresh names on the shared server.
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // Each signs in again (new business objects) and loads its list from the stand-in.
    static ClassBank Banks()
    {
        StandIn.SignIn();
        string err = "";
        // Err is passed as the assert message, so a failed load shows the server's text.
        Assert.True(ClassStaticData.Bank.Load(ref err), err);
        return ClassStaticData.Bank;
    }

    static ClassIncomeCategory Incomes()
    {
        StandIn.SignIn();
        string err = "";
        Assert.True(ClassStaticData.IncomeCategory.Load(ref err), err);
        return ClassStaticData.IncomeCategory;
    }

    static ClassPayoutCategory Payouts()
    {
        StandIn.SignIn();
        string err = "";
        Assert.True(ClassStaticData.PayoutCategory.Load(ref err), err);
        return ClassStaticData.PayoutCategory;
    }

    /// <summary>
    /// The name goes straight into the filter text, so it must contain no single quote. NewName
    /// only adds hex digits. SingleOrDefault throws if two rows match and returns null if none do.
    /// </summary>
    static DataRow Row(DataSet ds, string column, string name)
    {
        return ds.Tables[0].Select(column + " = '" + name + "'").SingleOrDefault();
    }

    /// <summary>
    /// Values come back in the order the columns are named, so they compare directly with an
    /// object[] literal.
    /// </summary>
    static object[] Cells(DataRow row, params string[] columns)
    {
        return columns.Select(c => row[c]).ToArray();
    }

    [Fact]
    public void BankAddUpdateDeleteRoundTrip()
    {
        string name = NewName("银行"), err = "";
        Assert.True(Banks().Add(name, "备注", ref err), err);
        Assert.True(ClassStaticData.Bank.BankNameExist(name));

        ClassBank b = Banks();
        // Each Banks() call makes new business objects, so this reads what the server stored, not
        // a cached list.
        Assert.Equal("备注", Row(b.BankListDS, "金融机构名称", name)["说明"]);
        Assert.True(b.Update(name, "改过", ref err), err);
        b = Banks();
        Assert.Equal("改过", Row(b.BankListDS, "金融机构名称", name)["说明"]);
        Assert.True(b.Delete(name, ref err), err);
        Assert.False(b.BankNameExist(name));
        Assert.False(Banks().BankNameExist(name));

        // A second delete of the same name fails, and the message says the name is missing.
        Assert.False(ClassStaticData.Bank.Delete(name, ref err));
        Assert.Contains("不存在", err);
    }

    [Fact]
    public void TypedBankNameIsAddedOnce()
    {
        string name = NewName("银行"), err = "";
        ClassBank b = Banks();
        ComboBox cb = new ComboBox();
        b.FillComboBox(ref cb, 1);
        Assert.Equal("- 请输入或选择 -", cb.Items[0]);
        // Fill mode 1 puts the prompt at index 0, so there is one more item than rows.
        Assert.Equal(b.RowCount + 1, cb.Items.Count);
        cb.Text = name;
        Assert.True(b.UpdateList(ref cb, ref err), err);
        Assert.Equal(name, cb.Items[cb.Items.Count - 1]);
        Assert.True(b.BankNameExist(name));

        b = Banks();
        // Rows added through UpdateList get this fixed remark.
        Assert.Equal("系统自动增加项目", Row(b.BankListDS, "金融机构名称", name)["说明"]);
        int count = b.RowCount;
        b.FillComboBox(ref cb);
        Assert.Equal("- 请选择 -", cb.Items[0]);
        Assert.Contains(name, cb.Items.Cast<string>());
        // The loop uses a name already held, the prompt text and an empty box. Each must succeed
        // without adding a row, which the count check below proves.
        foreach (string text in new[] { name, "- 请选择 -", "" })
        {
            cb.Text = text;
            Assert.True(b.UpdateList(ref cb, ref err), err);
        }
        // A name the server already holds is not added again, by auto-add nor by hand.
        Assert.True(b.SystemAutoAdd(name, ref err), err);
        Assert.Equal(count, Banks().RowCount);
        // Only the hex letters change case, so this checks that names are matched
        // case-insensitively.
        Assert.False(ClassStaticData.Bank.Add(name.ToUpper(), "", ref err));
        Assert.Contains("已存在", err);
    }

    [Fact]
    public void IncomeCategoryRoundTrip()
    {
        string name = NewName("收"), err = "";
        Assert.True(Incomes().Add(name, "主营业务收入", "有效", "备注", ref err), err);
        // The lookup matches whatever the case.
        Assert.True(ClassStaticData.IncomeCategory.IncomeNameExist(name.ToUpper()));

        ClassIncomeCategory c = Incomes();
        Assert.Equal(new object[] { "主营业务收入", "有效", "备注" }, Cells(Row(c.IncomeCategoryListDS, "收入分类", name), "核算类别", "状态", "说明"));
        Assert.True(c.Update(name, "其他业务收入", "无效", "改过", ref err), err);
        c = Incomes();
        Assert.Equal(new object[] { "其他业务收入", "无效", "改过" }, Cells(Row(c.IncomeCategoryListDS, "收入分类", name), "核算类别", "状态", "说明"));
        // The check succeeds with no message for a category that is only 有效 or 无效.
        Assert.True(c.AllowDeleteIncomeCategory(name, ref err), err);
        Assert.True(c.Delete(name, ref err), err);
        Assert.False(c.IncomeNameExist(name));
        Assert.False(Incomes().IncomeNameExist(name));
    }

    [Fact]
    public void PayoutCategoryRoundTrip()
    {
        string name = NewName("支"), err = "";
        Assert.True(Payouts().Add(name, "管理费用", "有效", "备注", ref err), err);
        Assert.True(ClassStaticData.PayoutCategory.PayoutNameExist(name));

        ClassPayoutCategory c = Payouts();
        Assert.Equal(new object[] { "管理费用", "有效", "备注" }, Cells(Row(c.PayoutCategoryListDS, "支出分类", name), "核算类别", "状态", "说明"));
        Assert.True(c.Update(name, "销售费用", "无效", "改过", ref err), err);
        c = Payouts();
        Assert.Equal(new object[] { "销售费用", "无效", "改过" }, Cells(Row(c.PayoutCategoryListDS, "支出分类", name), "核算类别", "状态", "说明"));
        Assert.True(c.AllowDeletePayoutCategory(name, ref err), err);
        Assert.True(c.Delete(name, ref err), err);
        Assert.False(c.PayoutNameExist(name));
        Assert.False(Payouts().PayoutNameExist(name));
    }

    [Fact]
    public void CategoryCombosAndDeletionRules()
    {
        string active = NewName("收"), inactive = NewName("收"), fixedName = NewName("收"), err = "";
        ClassIncomeCategory income = Incomes();
        ClassPayoutCategory payout = Payouts();
        foreach (var entry in new[] { Tuple.Create(active, "有效"), Tuple.Create(inactive, "无效"), Tuple.Create(fixedName, "固定") })
        {
            Assert.True(income.Add(entry.Item1, "", entry.Item2, "", ref err), err);
            Assert.True(payout.Add(entry.Item1, "", entry.Item2, "", ref err), err);
        }

        // 无效 entries are never offered, 固定 ones only in fill mode 1.
        ComboBox a = new ComboBox(), b = new ComboBox(), c = new ComboBox(), d = new ComboBox();
        income.FillComboBox(ref a);
        payout.FillComboBox(ref b);
        income.FillComboBox(ref c, 1);
        payout.FillComboBox(ref d, 1);
        foreach (ComboBox cb in new[] { a, b, c, d })
        {
            Assert.Equal("- 请选择 -", cb.Items[0]);
            Assert.Contains(active, cb.Items.Cast<string>());
            Assert.DoesNotContain(inactive, cb.Items.Cast<string>());
            // Only c and d were filled in mode 1.
            Assert.Equal(cb == c || cb == d, cb.Items.Contains(fixedName));
        }

        // A fixed category may not be deleted: refused without a message by the check, with one by the delete.
        Assert.False(income.AllowDeleteIncomeCategory(fixedName, ref err));
        Assert.False(payout.AllowDeletePayoutCategory(fixedName, ref err));
        // Err was empty before both checks, so neither one wrote a message.
        Assert.Equal("", err);
        Assert.False(income.Delete(fixedName, ref err));
        Assert.Contains("固定", err);
        Assert.True(Incomes().IncomeNameExist(fixedName));

        // Duplicates (any case) are refused; unknown names are refused without a call.
        err = "";
        Assert.False(income.Add(active.ToUpper(), "", "有效", "", ref err));
        Assert.Contains("已存在", err);
        err = "";
        Assert.False(payout.Update(NewName("无"), "", "有效", "", ref err));
        Assert.Contains("不存在", err);
    }
}
