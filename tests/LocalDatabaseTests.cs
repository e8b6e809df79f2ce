using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using ClassLibraryCommon;
using Xunit;

/// <summary>
/// ClassDatabase's Local* helpers on the till's local database: each test works on a fresh copy of
/// the template LocalBackupModel.MDB (as FormPOSMain.DatabaseFileExist copies it), opened with the
/// till's Jet connection string, holding the rows the test writes into it.
/// </summary>
public class LocalDatabaseTests : IDisposable
{
    private const string User = "10001";
    private const string Bills = "POS销售单基本信息";
    private const string Lines = "POS销售单详细信息";

    // The rows are written straight into the file (the template is a SQLite file).
    private static readonly Type Sqlite = Type.GetType(
        "Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);

    /// <summary>
    /// Every copy made, for Dispose to delete.
    /// </summary>
    private readonly List<string> files = new List<string>();
    private string file;

    /// <summary>
    /// A fresh copy of the template with the inserts written in, and the Jet connection string for
    /// it. The Guid name keeps tests from sharing a file, since File.Copy throws when the target
    /// already exists.
    /// </summary>
    private string Database(params string[] inserts)
    {
        file = Path.Combine(Path.GetTempPath(), "local-" + Guid.NewGuid().ToString("N") + ".MDB");
        files.Add(file);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalBackupModel.MDB"), file);
        Write(inserts);
        return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Jet OLEDB:Database Password=" + ClassData.GetDBPWD();
    }

    private void Write(params string[] inserts)
    {
        using (IDbConnection connection = (IDbConnection)Activator.CreateInstance(Sqlite, "Data Source=" + file))
        {
            connection.Open();
            foreach (string insert in inserts)
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = insert;
                    command.ExecuteNonQuery();
                }
        }
    }

    /// <summary>
    /// The bill's POS机编号 is the first three characters of its number, so P01202405010001 gives P01.
    /// The income goes into both 总金额 and 销售收入, the customer is 零售, and the bill is neither handed
    /// over nor posted.
    /// </summary>
    private static string Bill(string user, string sellID, string staff, string state, decimal income)
    {
        string money = income.ToString(CultureInfo.InvariantCulture);
        return "INSERT INTO POS销售单基本信息 (用户编号, 销售单编号, POS机编号, 操作员, 顾客, 结账状态, 总金额, 销售收入, 是否已交班, 是否已记账) VALUES ('"
            + user + "', '" + sellID + "', '" + sellID.Substring(0, 3) + "', '" + staff + "', '零售', '" + state + "', " + income + ", " + income + ", '否', '否')";
    }

    private static string Line(string sellID, int number, string merchandiseID)
    {
        // A line of a bill of User, with amount 1.
        return "INSERT INTO POS销售单详细信息 (用户编号, 销售单编号, 单内序号, 商品内码, 金额) VALUES ('" + User + "', '" + sellID + "', " + number + ", '" + merchandiseID + "', 1)";
    }

    public void Dispose()
    {
        foreach (string name in files)
            File.Delete(name);
    }

    [Fact]
    public void ExistTellsWhetherARowMatchesAllKeys()
    {
        string db = Database(Bill(User, "P01202405010001", "张三", "未结账", 12.5m));
        string err = "";
        // 未上传 (GetUpLoadState), the operator's own bill (SellBaseInfoExist), an open bill on the till (6.cs:799).
        Assert.True(ClassDatabase.LocalDataExist(db, Bills, "用户编号", User, "是否已记账", "否", ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Bills, "用户编号", User, "操作员", "张三", "销售单编号", "P01202405010001", ref err));
        // Every key must match, so the same bill under another operator is not found.
        Assert.False(ClassDatabase.LocalDataExist(db, Bills, "用户编号", User, "操作员", "李四", "销售单编号", "P01202405010001", ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Bills, "用户编号", User, "POS机编号", "P01", "结账状态", "未结账", "操作员", "张三", ref err));
        Assert.False(ClassDatabase.LocalDataExist(db, Bills, "用户编号", "20002", "POS机编号", "P01", "结账状态", "未结账", "操作员", "张三", ref err));
        // No match is not an error: err stays empty.
        Assert.Equal("", err);
    }

    [Fact]
    public void SelectReadsAColumnOfTheMatchingRow()
    {
        string db = Database(Bill(User, "P01202405010001", "张三", "已结账", 12.5m));
        string err = "";
        // The template carries no version until the till stamps it (SetLocalDatabaseVersion).
        Assert.Equal("", ClassDatabase.LocalSelectData(db, "本地参数", "参数名称", "本地数据库版本", "参数值", ref err));
        Write("Insert Into 本地参数 Values('本地数据库版本', 23)");
        Assert.Equal("23", ClassDatabase.LocalSelectData(db, "本地参数", "参数名称", "本地数据库版本", "参数值", ref err));
        Assert.Equal(23, ClassDatabase.LocalSelectIntData(db, "本地参数", "参数值", ref err));

        Assert.Equal("已结账", ClassDatabase.LocalSelectData(db, Bills, "用户编号", User, "销售单编号", "P01202405010001", "结账状态", ref err));
        Assert.Equal(12.5m, ClassDatabase.LocalSelectDecimalData(db, Bills, "用户编号", User, "销售单编号", "P01202405010001", "总金额", ref err));
        // A bill that is not there gives an empty string and 0, with no error.
        Assert.Equal("", ClassDatabase.LocalSelectData(db, Bills, "用户编号", User, "销售单编号", "P01202405010002", "结账状态", ref err));
        Assert.Equal(0m, ClassDatabase.LocalSelectDecimalData(db, Bills, "用户编号", User, "销售单编号", "P01202405010002", "总金额", ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void MaxIDAndMaxNumberOfTheMatchingRows()
    {
        string db = Database(Bill(User, "P01202405010001", "张三", "已结账", 1), Bill(User, "P01202405010002", "张三", "已结账", 1),
            Bill(User, "P02202405010009", "张三", "已结账", 1), Bill("20002", "P01202405010005", "张三", "已结账", 1),
            Line("P01202405010001", 1, "A"), Line("P01202405010001", 2, "B"), Line("P01202405010001", 3, "C"));
        string err = "";
        // Today's bills on till P01 (ClassPOS.GetNewSellID), then the lines of a bill.
        Assert.Equal("P01202405010002", ClassDatabase.LocalSelectMaxID(db, Bills, "用户编号", User, "销售单编号", "P0120240501%", ref err));
        // No bill on that day gives an empty string.
        Assert.Equal("", ClassDatabase.LocalSelectMaxID(db, Bills, "用户编号", User, "销售单编号", "P0120240502%", ref err));
        Assert.Equal(3, ClassDatabase.LocalSelectMaxNumber(db, Lines, "用户编号", User, "销售单编号", "P01202405010001", "单内序号", ref err));
        // A bill with no lines gives 0.
        Assert.Equal(0, ClassDatabase.LocalSelectMaxNumber(db, Lines, "用户编号", User, "销售单编号", "P01202405010002", "单内序号", ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void DeleteRemovesTheMatchingRowsOnly()
    {
        string db = Database(Line("P01202405010001", 1, "A"), Line("P01202405010001", 2, "B"), Line("P01202405010002", 1, "A"));
        string err = "";
        // Only 单内序号 2 of bill 0001 goes; its 1 and 3 stay, and so does bill 0002.
        Assert.True(ClassDatabase.LocalDeleteData(db, Lines, "用户编号", User, "销售单编号", "P01202405010001", "单内序号", 2, ref err));
        Assert.False(ClassDatabase.LocalDataExist(db, Lines, "销售单编号", "P01202405010001", "单内序号", "2", ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Lines, "销售单编号", "P01202405010001", "单内序号", "1", ref err));

        // Without the number, every line of the bill goes, while bill 0002 keeps its line.
        Assert.True(ClassDatabase.LocalDeleteData(db, Lines, "用户编号", User, "销售单编号", "P01202405010001", ref err));
        Assert.False(ClassDatabase.LocalDataExist(db, Lines, "用户编号", User, "销售单编号", "P01202405010001", ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Lines, "用户编号", User, "销售单编号", "P01202405010002", ref err));

        // The whole table, as ClassBackup.DownloadTable clears it before a download.
        Assert.True(ClassDatabase.LocalDeleteData(db, Lines, ref err));
        Assert.False(ClassDatabase.LocalDataExist(db, Lines, "用户编号", User, "销售单编号", "P01202405010002", ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void UpdateSetsTheColumnOfTheMatchingRows()
    {
        string db = Database(Bill(User, "P01202405010001", "张三", "已结账", 5), Bill(User, "P01202405010002", "张三", "未结账", 5),
            Bill(User, "P01202405010003", "李四", "已结账", 5), "Insert Into 本地参数 Values('备份版本', '1')");
        string err = "";
        Assert.True(ClassDatabase.LocalUpdate(db, "本地参数", "参数名称", "备份版本", "参数值", "2", ref err));
        Assert.Equal("2", ClassDatabase.LocalSelectData(db, "本地参数", "参数名称", "备份版本", "参数值", ref err));

        // The customer and the total of one bill (UpdateCustom, UpdateTotalMoney).
        Assert.True(ClassDatabase.LocalUpdate(db, Bills, "用户编号", User, "销售单编号", "P01202405010002", "顾客", "王五", ref err));
        Assert.True(ClassDatabase.LocalUpdate(db, Bills, "用户编号", User, "销售单编号", "P01202405010002", "总金额", 7.25m, ref err));
        Assert.Equal("王五", ClassDatabase.LocalSelectData(db, Bills, "用户编号", User, "销售单编号", "P01202405010002", "顾客", ref err));
        Assert.Equal(7.25m, ClassDatabase.LocalSelectDecimalData(db, Bills, "用户编号", User, "销售单编号", "P01202405010002", "总金额", ref err));
        // The other bill keeps the 零售 that Bill writes.
        Assert.Equal("零售", ClassDatabase.LocalSelectData(db, Bills, "用户编号", User, "销售单编号", "P01202405010001", "顾客", ref err));

        // Hand-over marks every bill of this operator on this till (SetHandOverState).
        Assert.True(ClassDatabase.LocalUpdate(db, Bills, "用户编号", User, "POS机编号", "P01", "操作员", "张三", "是否已交班", "是", ref err));
        Assert.False(ClassDatabase.LocalDataExist(db, Bills, "操作员", "张三", "是否已交班", "否", ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Bills, "操作员", "李四", "是否已交班", "否", ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void RenumberClosesTheGapLeftByADeletedLine()
    {
        string db = Database(Line("P01202405010001", 1, "A"), Line("P01202405010001", 2, "B"), Line("P01202405010001", 3, "C"),
            Line("P01202405010001", 4, "D"), Line("P01202405010002", 3, "E"));
        string err = "";
        // Deleting the second line (FormPOSMain.DeleteSellDetail): lines 3 and 4 become 2 and 3.
        Assert.True(ClassDatabase.LocalDeleteData(db, Lines, "用户编号", User, "销售单编号", "P01202405010001", "单内序号", 2, ref err));
        // The renumbering comes after the delete and is keyed to the same user and bill, so bill
        // 0002's own 单内序号 3 keeps its number.
        Assert.True(ClassDatabase.LocalUpdateNubmer(db, Lines, "用户编号", User, "销售单编号", "P01202405010001", "单内序号", 2, ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Lines, "销售单编号", "P01202405010001", "单内序号", "1", "商品内码", "A", ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Lines, "销售单编号", "P01202405010001", "单内序号", "2", "商品内码", "C", ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Lines, "销售单编号", "P01202405010001", "单内序号", "3", "商品内码", "D", ref err));
        Assert.Equal(3, ClassDatabase.LocalSelectMaxNumber(db, Lines, "用户编号", User, "销售单编号", "P01202405010001", "单内序号", ref err));
        Assert.True(ClassDatabase.LocalDataExist(db, Lines, "销售单编号", "P01202405010002", "单内序号", "3", "商品内码", "E", ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void SumAddsTheColumnOverTheMatchingRows()
    {
        string db = Database(Bill(User, "P01202405010001", "张三", "已结账", 12.5m), Bill(User, "P01202405010002", "张三", "已结账", 0.1m),
            Bill(User, "P01202405010003", "李四", "已结账", 0.2m), Bill(User, "P01202405010004", "张三", "未结账", 100));
        string err = "";
        // The settled bills of User sum to 12.5 + 0.1 + 0.2 = 12.8. The unsettled 100 is left out.
        Assert.Equal(12.8m, ClassDatabase.LocalSum(db, Bills, "用户编号", User, "结账状态", "已结账", "销售收入", ref err));
        // Only 张三's bills count: 12.5 + 0.1 = 12.6.
        Assert.Equal(12.6m, ClassDatabase.LocalSum(db, Bills, "用户编号", User, "结账状态", "已结账", "操作员", "张三", "销售收入", ref err));
        // No matching row sums to 0, with no error.
        Assert.Equal(0m, ClassDatabase.LocalSum(db, Bills, "用户编号", "20002", "结账状态", "已结账", "销售收入", ref err));
        Assert.Equal("", err);
    }

    [Fact]
    public void FailuresComeBackAsErrorTextWithTheDefaultResult()
    {
        string db = Database(Bill(User, "P01202405010001", "张三", "已结账", 1));

        // A missing table, a missing column, bad SQL: each reports the provider's error and returns
        // the empty result.
        string err = "";
        // No table is named POS销售单.
        Assert.False(ClassDatabase.LocalDataExist(db, "POS销售单", "用户编号", User, "是否已记账", "否", ref err));
        Assert.StartsWith("Index #0\nMessage: ", err);
        Assert.Contains("POS销售单", err);
        Assert.Contains("\nSource: ", err);
        err = "";
        // 单号 is no column of the bills.
        Assert.Equal("", ClassDatabase.LocalSelectMaxID(db, Bills, "用户编号", User, "单号", "P01%", ref err));
        Assert.Contains("单号", err);
        err = "";
        // The stray parenthesis in the column name makes the SQL invalid.
        Assert.Equal(0m, ClassDatabase.LocalSum(db, Bills, "用户编号", User, "结账状态", "已结账", "销售收入)", ref err));
        Assert.StartsWith("Index #0", err);
        err = "";
        Assert.False(ClassDatabase.LocalUpdate(db, Bills, "用户编号", User, "销售单编号", "P01202405010001", "总金额)", 1m, ref err));
        Assert.StartsWith("Index #0", err);

        // Clearing a table adds its own code after the provider's error.
        err = "";
        Assert.False(ClassDatabase.LocalDeleteData(db, "POS销售单", ref err));
        Assert.StartsWith("Index #0", err);
        Assert.EndsWith("错误代码：0504051908。本地数据库操作失败。\n", err);

        // A database file that is not there is reported, not made.
        err = "";
        // Points the connection string at a file that does not exist.
        string missing = db.Replace(file, file + ".missing");
        Assert.Equal("", ClassDatabase.LocalSelectData(missing, Bills, "用户编号", User, "顾客", ref err));
        Assert.StartsWith("Index #0", err);
        Assert.False(File.Exists(file + ".missing"));
    }
}
