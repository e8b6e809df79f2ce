using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.BargainerInfo;
using ClassLibraryOperation.Member;
using ClassLibraryOperation.POS;
using ClassLibraryOperation.Staff;
using ClassLibraryOperation.WarehouseInfo;
using ClassLibraryUserInfo;
using Xunit;
using ClassBackup = ClassLibraryOperation.File.ClassBackup;

/// <summary>
/// The backup service: the till's tables copied into a fresh copy of the local database template
/// and read back by the business classes' local loads, the newest row pulled down, uploads,
/// clearing, network and system backups, demo books.
/// </summary>
public class BackupTests : IDisposable
{
    /// <summary>
    /// The type is looked up by name with throwOnError set, so a missing assembly makes every test
    /// fail up front.
    /// </summary>
    private static readonly Type Sqlite = Type.GetType(
        "Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);

    private readonly List<string> files = new List<string>();
    private string file;

    /// <summary>A fresh copy of the template, as the till's connection string names it, holding the rows given.</summary>
    private string LocalDatabase(params string[] inserts)
    {
        // Each call gets its own file, recorded so that Dispose removes it, even when one test
        // creates several.
        file = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N") + ".MDB");
        files.Add(file);
        System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalBackupModel.MDB"), file);
        Write(inserts);
        // This connection string is what the business classes receive as db; Write opens the same
        // file directly.
        return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Jet OLEDB:Database Password=" + ClassData.GetDBPWD();
    }

    // Rows written straight into the file (the template is a SQLite file).
    private void Write(params string[] inserts)
    {
        using (IDbConnection connection = (IDbConnection)Activator.CreateInstance(Sqlite, "Data Source=" + file))
        {
            connection.Open();
            // All inserts commit together, which keeps large batches such as the 1001 lines below
            // to a single commit.
            using (IDbTransaction transaction = connection.BeginTransaction())
            {
                foreach (string insert in inserts)
                    using (IDbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = insert;
                        command.ExecuteNonQuery();
                    }
                transaction.Commit();
            }
        }
    }

    public void Dispose()
    {
        foreach (string name in files)
            System.IO.File.Delete(name);
    }

    static string Tag()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>
    /// Signs in, then hands the business objects a new user (the same staff member) whose stand-in
    /// data start as given: written before the stand-in first reads that user.
    /// </summary>
    static string NewUser(DataSet data = null, string userID = null)
    {
        StandIn.SignIn();
        ClassUserInfo user = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
        // A "7" followed by eight random digits gives a new nine-character user every call; the
        // demo account uses "8", so the two cannot clash.
        user.UserID = userID ?? "7" + new Random().Next(10000000, 99999999);
        if (data != null)
            data.WriteXml(Path.Combine(StandIn.Data, user.UserID + ".xml"), XmlWriteMode.WriteSchema);
        ClassStaticData.SystemParameter.UserInfoString = user.GetUserInfoString();
        // The user string is set first and then pushed out, so the business objects pick up the
        // new user.
        ClassStaticData.SetUserInfoString();
        return user.UserID;
    }

    static DataSet Data(params DataTable[] tables)
    {
        DataSet data = new DataSet("Data");
        data.Tables.AddRange(tables);
        return data;
    }

    // Columns as "名称" or "名称:Decimal"; one object[] per row.
    static DataTable Table(string name, string columns, params object[][] rows)
    {
        DataTable table = new DataTable(name);
        // "总销售额:Decimal" makes a System.Decimal column; with no suffix the column is a string.
        // Only System types resolve this way.
        foreach (string[] column in columns.Split(',').Select(c => c.Split(':')))
            table.Columns.Add(column[0], column.Length > 1 ? Type.GetType("System." + column[1]) : typeof(string));
        foreach (object[] row in rows)
            table.Rows.Add(row);
        return table;
    }

    static string[] Column(DataSet ds, string column)
    {
        // ToString turns DBNull into "", so missing values compare as empty strings.
        return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
    }

    /// <summary>
    /// Calls a ClassBackup method that takes the local data adapter by reference (the test can't
    /// name the OleDb types), with a new adapter in place of null; the arguments come back updated.
    /// </summary>
    static bool Call(string method, params object[] args)
    {
        MethodInfo called = typeof(ClassBackup).GetMethod(method);
        ParameterInfo[] parameters = called.GetParameters();
        for (int i = 0; i < args.Length; i++)
            if (args[i] == null)
                args[i] = Activator.CreateInstance(parameters[i].ParameterType.GetElementType());
        // Invoke writes by-ref results back into args, so callers read the adapter, DataSet and
        // error from the same array.
        return (bool)called.Invoke(ClassStaticData.Backup, args);
    }

    static int Count(string table)
    {
        string err = "";
        int count = ClassStaticData.Backup.GetTableRowCount(table, ref err);
        // Every count also asserts that no error was raised.
        Assert.Equal("", err);
        return count;
    }

    [Fact]
    public void GoodsAndCategoriesComeDownAndLoadLocally()
    {
        StandIn.SignIn();
        ClassMerchandiseInfo info = ClassStaticData.MerchandiseInfo;
        string tag = Tag(), err = "";
        Assert.True(info.MerchandiseListLoad("是", ref err), err);
        Assert.True(info.CategoryListLoad(ref err), err);
        // The new category code sits under the tree's root node.
        string category = info.GetNewCategoryCode("总店", info.merchandiseTreeRootNodeName);
        Assert.True(info.CategoryListAdd("文具" + tag, category, "笔墨", "文具" + tag, ref err), err);
        Assert.True(info.MerchandiseListAdd("笔" + tag, "B" + tag, category, category, "支", "", "黑", "", "", "", "", "否", "主", "否", 0m,
            1m, 2.5m, 1.2m, "否", 0m, 0m, "690" + tag, "", "", "否", "否", "", "否", "", "", "正在销售", ref err), err);

        string db = LocalDatabase();
        Assert.True(ClassStaticData.Backup.DownloadTable(db, "商品基本信息", ref err), err);
        Assert.True(ClassStaticData.Backup.DownloadTable(db, "商品类别信息", ref err), err);

        ClassMerchandiseInfo local = new ClassMerchandiseInfo(ClassStaticData.SystemParameter);
        Assert.True(local.MerchandiseListLoad("是", db, ref err), err);
        DataRow item = local.MerchandiseListDS.Tables[0].Select("商品名称 = '笔" + tag + "'").Single();
        // 用户编号 is the signed-in user's, although the download was not given it.
        Assert.Equal(new object[] { StandIn.User, "B" + tag, category, "支", 2.5m, 1.2m, "690" + tag },
            new[] { "用户编号", "商品编号", "商品类别", "计量单位", "零售价", "最低售价", "条形码" }.Select(c => item[c]));
        Assert.True(local.CategoryListLoad(db, ref err), err);
        DataRow row = local.CategoryListDS.Tables[0].Select("类别编号 = '" + category + "'").Single();
        Assert.Equal("文具" + tag + " 文具" + tag + " 笔墨", row["商品类别"] + " " + row["分类全称"] + " " + row["说明"]);
    }

    [Fact]
    public void BargainersStaffAndMemberPricesComeDownAndLoadLocally()
    {
        StandIn.SignIn();
        string tag = Tag(), err = "";
        ClassBargainer bargainer = ClassStaticData.Bargainer;
        Assert.True(bargainer.Load("%", "%", "%", "%", 0, ref err), err);
        Assert.True(bargainer.Add("供货商" + tag, "是", "否", "是", "否", "张三", "男", new DateTime(2020, 1, 2), new DateTime(1990, 3, 4), "110", "a@b.cn",
            "", "10000", "ZS", "李四", "工行", "6222", "T1", "12345", "67890", "北京路1号", "100000", "http://a.cn", "老客户", ref err), err);
        Assert.True(ClassStaticData.Staff.Load(ref err), err);
        Assert.True(ClassStaticData.Staff.Add("员工" + tag, "login" + tag, "pw", "是", "否", "否", "否", "否", "收银员", "", "女",
            new DateTime(1991, 5, 6), "", "13800000000", "是", "", "否", "", "", ref err), err);
        Assert.True(ClassStaticData.MemberPrice.Add("M" + tag, "茶杯" + tag, "金卡", 8.5m, ref err), err);

        string db = LocalDatabase();
        foreach (string table in new[] { "往来单位基本信息", "员工基本信息", "商品会员价格信息" })
            Assert.True(ClassStaticData.Backup.DownloadTable(db, table, ref err), err);

        ClassBargainer localBargainers = new ClassBargainer(ClassStaticData.SystemParameter);
        Assert.True(localBargainers.Load("是", "%", "%", "%", db, ref err), err);
        DataRow vendor = localBargainers.BargainerListDS.Tables[0].Select("往来单位名称 = '供货商" + tag + "'").Single();
        Assert.Equal(new object[] { "李四", "12345", new DateTime(1990, 3, 4) }, new[] { "负责人", "联系电话", "生日" }.Select(c => vendor[c]));
        // Loading with "是" first brings back vendors only.
        Assert.Empty(localBargainers.BargainerListDS.Tables[0].Select("是否为供货商 <> '是'"));

        ClassStaff localStaff = new ClassStaff(ClassStaticData.SystemParameter);
        Assert.True(localStaff.Load(db, ref err), err);
        DataRow staff = localStaff.StaffListDS.Tables[0].Select("员工姓名 = '员工" + tag + "'").Single();
        Assert.Equal("login" + tag + " 收银员 pw", staff["登录名称"] + " " + staff["岗位"] + " " + staff["登录密码"]);
        // The signed-in staff member comes down with the rest.
        Assert.Contains(StandIn.Staff, Column(localStaff.StaffListDS, "员工姓名"));

        ClassMemberPrice localPrices = new ClassMemberPrice(ClassStaticData.SystemParameter);
        Assert.True(localPrices.AllLoad(db, ref err), err);
        DataRow price = localPrices.AllMemberPriceListDS.Tables[0].Select("商品内码 = 'M" + tag + "'").Single();
        Assert.Equal(new object[] { "茶杯" + tag, "金卡", 8.5m }, new[] { "商品名称", "会员等级", "会员价" }.Select(c => price[c]));
    }

    [Fact]
    public void PayMethodsTillsLevelsUserAndParametersComeDownAndLoadLocally()
    {
        // Tables other services would fill, with some of the columns the till keeps.
        string user = NewUser(Data(Table("POS顾客结算方式", "结算方式,收款账户,说明", new object[] { "现金", "钱箱", "" }, new object[] { "银行卡", "工行", "刷卡" }),
            Table("POS机基本信息", "POS机编号,仓库,有效", new object[] { "P01", "门店", "是" }, new object[] { "P02", "门店", "否" }),
            Table("会员等级信息", "等级值:Int32,等级名称,积分线:Decimal,积分比例:Decimal", new object[] { 0, "银卡", 0m, 1m }, new object[] { 1, "金卡", 1000m, 1.5m }),
            Table("用户基本信息", "用户名称,用户类型,连锁类型,最大仓库数", new object[] { "分店", "正式用户", "分店", "3" }),
            Table("系统参数信息", "参数名称,参数值", new object[] { "CompanyName", "分店公司" }, new object[] { "BarCodeLength", "8" },
                new object[] { "AllowLowThanMinPrice", "是" }, new object[] { "MemberIntegralRate", "0.5" })));
        string db = LocalDatabase(), err = "";
        foreach (string table in new[] { "POS顾客结算方式", "POS机基本信息", "会员等级信息", "用户基本信息", "系统参数信息" })
            Assert.True(ClassStaticData.Backup.DownloadTable(db, table, ref err), err);

        ClassPOSCustomPayMethod payMethods = new ClassPOSCustomPayMethod(ClassStaticData.SystemParameter);
        Assert.True(payMethods.Load(db, ref err), err);
        Assert.Equal(new[] { "现金 钱箱", "银行卡 工行" }, payMethods.POSCustomPayMethodListDS.Tables[0].Rows.Cast<DataRow>()
            .Select(r => r["结算方式"] + " " + r["收款账户"]).OrderBy(s => s));

        ClassPOS tills = new ClassPOS(ClassStaticData.SystemParameter);
        Assert.True(tills.Load(db, "是", ref err), err);
        // P02 is left out because its 有效 is 否 and the load asks for "是".
        DataRow till = tills.POSListDS.Tables[0].Rows.Cast<DataRow>().Single();
        // Columns the server's table lacks come down as their defaults.
        Assert.Equal(new object[] { user, "P01", "门店", "", "" }, new[] { "用户编号", "POS机编号", "仓库", "打印机端口", "允许赊账" }.Select(c => till[c]));

        Assert.Equal(1.5m, ClassDatabase.LocalSelectDecimalData(db, "会员等级信息", "用户编号", user, "等级名称", "金卡", "积分比例", ref err));
        Assert.Equal("分店", ClassDatabase.LocalSelectData(db, "用户基本信息", "用户编号", user, "连锁类型", ref err));
        // A column the server's table lacks reads back as "".
        Assert.Equal("", ClassDatabase.LocalSelectData(db, "用户基本信息", "用户编号", user, "电话", ref err));

        ClassSystemParameter parameters = new ClassSystemParameter { UserInfoString = ClassStaticData.SystemParameter.UserInfoString };
        Assert.True(parameters.Load(db, ref err), err);
        // Parameters are read into the local file first and then parsed: "是" becomes True, and "8"
        // and "0.5" become numbers.
        Assert.True(parameters.LoadAllParameters(false, ref err), err);
        Assert.Equal("分店公司 8 True 0.5", parameters.CompanyName + " " + parameters.BarCodeLength + " " + parameters.AllowLowThanMinPrice + " " + parameters.MemberIntegralRate);
        Assert.Equal("", err);
    }

    [Fact]
    public void NewestRowOfTheTillComesDownOnce()
    {
        string columns = "POS交班单编号,POS机编号,交班日期:DateTime,交班收款员,总销售额:Decimal,是否已记账";
        NewUser(Data(Table("POS交班记录", columns, new object[] { "P01202405010001", "P01", new DateTime(2024, 5, 1), "张三", 10m, "否" },
            new object[] { "P01202405020001", "P01", new DateTime(2024, 5, 2, 18, 0, 0), "李四", 25.5m, "否" },
            new object[] { "P02202405030001", "P02", new DateTime(2024, 5, 3), "王五", 3m, "否" })));
        string db = LocalDatabase(), err = "";
        object[] args = { db, "POS交班记录", "POS交班单编号", "P01%", null, new DataSet(), err };
        // args holds db, table, key, pattern, adapter, result and error; the pattern keeps P02
        // out, and the largest P01 key wins.
        Assert.True(Call("LoadMaxRow", args), (string)args[6]);
        DataSet newest = (DataSet)args[5];
        // 是否已记账 comes down as 是, although the server row says 否.
        Assert.Equal(new object[] { "P01202405020001", "李四", 25.5m, new DateTime(2024, 5, 2, 18, 0, 0), "是" },
            new[] { "POS交班单编号", "交班收款员", "总销售额", "交班日期", "是否已记账" }.Select(c => newest.Tables[0].Rows[0][c]));
        Assert.False(ClassStaticData.Backup.ExistInLocal(db, "POS交班记录", "POS交班单编号", newest, ref err));
        // The insert reuses the adapter that LoadMaxRow filled in.
        object[] insert = { args[4], newest, "" };
        Assert.True(Call("InsertIntoLocal", insert), (string)insert[2]);
        Assert.True(ClassStaticData.Backup.ExistInLocal(db, "POS交班记录", "POS交班单编号", newest, ref err));
        Assert.Equal("李四", ClassDatabase.LocalSelectData(db, "POS交班记录", "POS交班单编号", "P01202405020001", "交班收款员", ref err));
        Assert.Equal("是", ClassDatabase.LocalSelectData(db, "POS交班记录", "POS交班单编号", "P01202405020001", "是否已记账", ref err));

        // A till with no row on the server gets none.
        args = new object[] { db, "POS交班记录", "POS交班单编号", "P03%", null, new DataSet(), "" };
        Assert.True(Call("LoadMaxRow", args), (string)args[6]);
        // With no match the result still has a table, just no rows.
        Assert.Empty(((DataSet)args[5]).Tables[0].Rows);
        Assert.Equal("", err);
    }

    [Fact]
    public void TillTablesAreUploadedInBlocks()
    {
        string user = NewUser();
        // 1001 lines: two blocks of upload.
        string[] rows = new[] { "INSERT INTO POS销售单基本信息 (用户编号, 销售单编号, 总金额, 是否已记账) VALUES ('" + user + "', 'P01202405010001', 1001, '否')" }
            .Concat(Enumerable.Range(1, 1001).Select(i => "INSERT INTO POS销售单详细信息 (用户编号, 销售单编号, 单内序号, 商品内码, 销售数量, 金额) VALUES ('"
                + user + "', 'P01202405010001', " + i + ", 'M" + i + "', 1, 1)")).ToArray();
        string db = LocalDatabase(rows), err = "";
        ClassBackup backup = ClassStaticData.Backup;
        // Mode 2 lists the five till tables, in the order they are uploaded.
        Assert.True(backup.Load(2, ref err), err);
        Assert.Equal(new[] { "POS销售单基本信息", "POS销售单详细信息", "POS销售单付款信息", "POS交班记录", "POS日结账记录" }, Column(backup.TableNameListDS, "表名"));
        for (int i = 0; i < backup.RowCount; i++)
        {
            // The null slot becomes the adapter, and SetLocalDS fills the DataSet from the local
            // file.
            object[] args = { db, backup.TableNameListDS.Tables[0].Rows[i]["表名"].ToString(), null, new DataSet(), "" };
            Assert.True(Call("SetLocalDS", args), (string)args[4]);
            Assert.True(backup.UploadLocalData(i, (DataSet)args[3], ref err), err);
        }
        Assert.Equal(1, Count("POS销售单基本信息"));
        Assert.Equal(1001, Count("POS销售单详细信息"));
        // A table with no local rows uploads nothing.
        Assert.Equal(0, Count("POS交班记录"));
        DataSet lines = new DataSet();
        Assert.True(backup.GetTableRows("POS销售单详细信息", ref lines, ref err), err);
        DataRow last = lines.Tables[0].Select("单内序号 = 1001").Single();
        Assert.Equal(user + " M1001 1", last["用户编号"] + " " + last["商品内码"] + " " + last["金额"]);

        // The version of the data in the local database.
        Assert.True(backup.SetBackupVersion(db, "23"));
        // The version is stored in 本地参数 under 备份版本.
        Assert.Equal("23", ClassDatabase.LocalSelectData(db, "本地参数", "参数名称", "备份版本", "参数值", ref err));
    }

    // A user holding goods, staff and parameters, a collection bill with its money line, a
    // till's bill with its line, and the vendor's account of the user.
    static string UserWithBook()
    {
        return NewUser(Data(Table("商品基本信息", "商品内码,商品名称", new object[] { "1", "茶杯" }),
            Table("员工基本信息", "员工姓名,是否在职", new object[] { StandIn.Staff, "是" }),
            Table("系统参数信息", "参数名称,参数值", new object[] { "CompanyName", "小店" }),
            Table("应收账款收款单基本信息", "应收账款收款单编号,收款金额:Decimal", new object[] { "SK0001", 5m }),
            Table("POS销售单基本信息", "销售单编号,总金额:Decimal", new object[] { "P01202405010001", 8m }),
            Table("资金流水", "流水号:Int32,账户名称,票据编号,收入金额:Decimal,支出金额:Decimal",
                new object[] { 1, "现金", "SK0001", 5m, 0m }, new object[] { 2, "现金", "P01202405010001", 8m, 0m }),
            Table("服务账户", "账户名称,余额:Decimal", new object[] { "服务费", 0m })));
    }

    [Fact]
    public void TablesAndTheBookAreCleared()
    {
        UserWithBook();
        ClassBackup backup = ClassStaticData.Backup;
        string err = "";
        // The till's tables: a bill's money lines go with it.
        Assert.True(backup.Load(2, ref err), err);
        // After Load(2), ClearDatabase clears the till tables; the till bill's money line goes
        // with it, and the collection bill's line stays.
        Assert.True(backup.ClearDatabase(ref err), err);
        Assert.Equal(0, Count("POS销售单基本信息"));
        DataSet lines = new DataSet();
        Assert.True(backup.GetTableRows("资金流水", ref lines, ref err), err);
        Assert.Equal(new[] { "SK0001" }, Column(lines, "票据编号"));

        // Business records only: bills and journals.
        Assert.True(backup.ClearBook(2, ref err), err);
        // ClearBook(2) removes bills and journals but keeps goods.
        Assert.Equal(new[] { 0, 0, 1 }, new[] { "应收账款收款单基本信息", "资金流水", "商品基本信息" }.Select(Count));
        // The book but for staff and parameters.
        Assert.True(backup.ClearBook(1, ref err), err);
        // ClearBook(1) also removes goods, but keeps staff and parameters.
        Assert.Equal(new[] { 0, 1, 1 }, new[] { "商品基本信息", "员工基本信息", "系统参数信息" }.Select(Count));
        // Every table of the book; the vendor's stay.
        Assert.True(backup.Load(1, ref err), err);
        Assert.True(backup.ClearDatabase(ref err), err);
        // After Load(1), ClearDatabase reaches staff and parameters too; the vendor's 服务账户 still
        // stays.
        Assert.Equal(new[] { 0, 0, 1 }, new[] { "员工基本信息", "系统参数信息", "服务账户" }.Select(Count));
    }

    [Fact]
    public void NetworkBackupIsRestored()
    {
        UserWithBook();
        ClassBackup backup = ClassStaticData.Backup;
        string err = "", first = "", second = "";
        DateTime time = backup.NetworkBackup(StandIn.Staff, "月底", ref err);
        Assert.Equal("", err);
        Assert.Equal(time, backup.GetNetworkLastBackupDatetime(ref err));
        Assert.True(backup.GetBackupDatetimeMark(ref first, ref err), err);
        // The mark is the backup time down to the millisecond, as seventeen digits.
        Assert.Equal(time.ToString("yyyyMMddHHmmssfff"), first);

        Assert.True(backup.ClearBook(1, ref err), err);
        Assert.True(backup.NetworkRestore(first, ref err), err);
        // The restore brings back the goods, the collection bill and both money lines.
        Assert.Equal(new[] { 1, 1, 2 }, new[] { "商品基本信息", "应收账款收款单基本信息", "资金流水" }.Select(Count));

        // A later backup; the earliest is dropped and can no longer be restored.
        Assert.True(backup.ClearBook(2, ref err), err);
        // This backup is taken after ClearBook(2), so restoring it brings back no money lines.
        Assert.True(backup.NetworkBackup(StandIn.Staff, "", ref err) > time, err);
        Assert.True(backup.ClearEarliestBackup(ref err), err);
        Assert.True(backup.GetBackupDatetimeMark(ref second, ref err), err);
        Assert.NotEqual(first, second);
        Assert.False(backup.NetworkRestore(first, ref err));
        // The error names the mark that could not be found.
        Assert.Contains(first, err);
        err = "";
        Assert.True(backup.NetworkRestore(second, ref err), err);
        Assert.Equal(new[] { 1, 0 }, new[] { "商品基本信息", "资金流水" }.Select(Count));
    }

    [Fact]
    public void SystemCopyIsPutBack()
    {
        UserWithBook();
        ClassBackup backup = ClassStaticData.Backup;
        string err = "", mark = "";
        backup.SystemBackup();
        Assert.True(backup.ClearBook(1, ref err), err);
        Assert.Equal(0, Count("商品基本信息"));
        backup.SystemRestore();
        Assert.Equal(1, Count("商品基本信息"));
        // The copy is not one of the network backups.
        Assert.False(backup.GetBackupDatetimeMark(ref mark, ref err));
    }

    [Fact]
    public void DemoBookIsImported()
    {
        // A demo account with its goods, staff and a paid vendor account, backed up.
        string demo = "8" + new Random().Next(10000000, 99999999), err = "";
        Data(Table("例子账簿列表", "用户编号,账户,账簿名称,说明", new object[] { "例子账簿", demo, "服装店", "" }))
            .WriteXml(Path.Combine(StandIn.Data, "例子账簿.xml"), XmlWriteMode.WriteSchema);
        NewUser(Data(Table("商品基本信息", "商品内码,商品名称,零售价:Decimal", new object[] { "1", "衬衫", 99m }, new object[] { "2", "长裤", 120m }),
            Table("员工基本信息", "员工姓名,是否在职", new object[] { "例子店长", "是" }),
            Table("服务账户", "账户名称,余额:Decimal", new object[] { "服务费", 500m })), demo);
        // The demo's network backup is what the import reads.
        ClassStaticData.Backup.NetworkBackup("例子店长", "", ref err);

        string user = NewUser(Data(Table("用户基本信息", "用户名称", new object[] { "我的店" }),
            Table("商品基本信息", "商品内码,商品名称", new object[] { "1", "茶杯" }),
            Table("员工基本信息", "员工姓名,是否在职", new object[] { StandIn.Staff, "是" }),
            Table("服务账户", "账户名称,余额:Decimal", new object[] { "服务费", 0m })));
        ClassBackup backup = ClassStaticData.Backup;
        DataSet demos = backup.LoadDemoList(ref err);
        Assert.Equal("服装店", demos.Tables[0].Select("账户 = '" + demo + "'").Single()["账簿名称"]);
        Assert.True(backup.RestoreDataFromOtherAccount(demo, ref err), err);
        // The category is written to 当前数据类型 in the user's data.
        Assert.True(backup.SetCurrentDataCategory("例子", ref err), err);

        // The demo's goods as the user's own, the user's own staff, the vendor's account untouched.
        string db = LocalDatabase();
        Assert.True(backup.DownloadTable(db, "商品基本信息", ref err), err);
        ClassMerchandiseInfo local = new ClassMerchandiseInfo(ClassStaticData.SystemParameter);
        Assert.True(local.MerchandiseListLoad("%", db, ref err), err);
        Assert.Equal(new[] { "衬衫", "长裤" }, Column(local.MerchandiseListDS, "商品名称").OrderBy(n => n));
        DataSet rows = new DataSet();
        Assert.True(backup.GetTableRows("员工基本信息", ref rows, ref err), err);
        Assert.Equal(new[] { StandIn.Staff }, Column(rows, "员工姓名"));
        DataSet saved = new DataSet();
        saved.ReadXml(Path.Combine(StandIn.Data, user + ".xml"));
        // 余额 stays 0, not the demo's 500.
        Assert.Equal("0 例子", saved.Tables["服务账户"].Rows[0]["余额"] + " " + saved.Tables["用户基本信息"].Rows[0]["当前数据类型"]);

        // Only demo books are imported.
        Assert.False(backup.RestoreDataFromOtherAccount(StandIn.User, ref err));
        // The error names the account that was refused.
        Assert.Contains(StandIn.User, err);
    }

    [Fact]
    public void DownloadReplacesTheLocalTableAndNeedsTheTableOnBothSides()
    {
        NewUser(Data(Table("POS顾客结算方式", "结算方式", new object[] { "现金" }), Table("资金账户信息", "账户名称", new object[] { "现金" })));
        string db = LocalDatabase(), err = "";
        ClassBackup backup = ClassStaticData.Backup;
        Assert.True(backup.DownloadTable(db, "POS顾客结算方式", ref err), err);
        // Downloading twice still leaves one row, so a download replaces the table rather than
        // adding to it.
        Assert.True(backup.DownloadTable(db, "POS顾客结算方式", ref err), err);
        ClassPOSCustomPayMethod payMethods = new ClassPOSCustomPayMethod(ClassStaticData.SystemParameter);
        Assert.True(payMethods.Load(db, ref err), err);
        Assert.Equal(1, payMethods.RowCount);
        // A till table the user has nothing in yet comes down empty.
        Assert.True(backup.DownloadTable(db, "POS机基本信息", ref err), err);
        // An empty table makes the lookup return "".
        Assert.Equal("", ClassDatabase.LocalSelectData(db, "POS机基本信息", "有效", "是", "POS机编号", ref err));

        // A table the till does not keep, and one neither side has.
        Assert.False(backup.DownloadTable(db, "资金账户信息", ref err));
        // The error carries this code as it stands.
        Assert.Contains("错误代码：0504051903", err);
        err = "";
        Assert.False(backup.DownloadTable(db, "没有的表", ref err));
        Assert.StartsWith("表“没有的表”不存在。", err);
    }

    [Fact]
    public void LocalLoadsReadTheLocalRowsOfTheUserOnly()
    {
        string user = NewUser(Data(Table("商品基本信息", "商品内码,商品名称,商品编号,是否正在经营", new object[] { "1", "茶杯", "C1", "是" },
                new object[] { "2", "旧杯", "C2", "否" }),
            Table("员工基本信息", "员工姓名,是否在职", new object[] { "甲", "是" }, new object[] { "乙", "否" }),
            Table("商品会员价格信息", "商品内码,商品名称,会员等级,会员价:Decimal", new object[] { "1", "茶杯", "金卡", 8m })));
        string db = LocalDatabase(), err = "";
        foreach (string table in new[] { "商品基本信息", "员工基本信息", "商品会员价格信息" })
            Assert.True(ClassStaticData.Backup.DownloadTable(db, table, ref err), err);
        // Rows only the local database holds, the user's and another user's.
        Write("INSERT INTO 商品基本信息 (用户编号, 商品内码, 商品名称, 商品编号, 是否正在经营) VALUES ('" + user + "', '3', '本地杯', 'C3', '是')",
            "INSERT INTO 商品基本信息 (用户编号, 商品内码, 商品名称, 商品编号, 是否正在经营) VALUES ('other', '9', '别人的', 'C9', '是')",
            "INSERT INTO 员工基本信息 (用户编号, 员工姓名, 是否在职) VALUES ('other', '丙', '是')",
            "INSERT INTO 商品会员价格信息 (用户编号, 商品内码, 会员等级, 会员价) VALUES ('" + user + "', '3', '金卡', 6)");

        ClassMerchandiseInfo info = new ClassMerchandiseInfo(ClassStaticData.SystemParameter);
        Assert.True(info.MerchandiseListLoad("是", db, ref err), err);
        // 旧杯 is left out because it is not 正在经营, and 别人的 because it belongs to another user.
        Assert.Equal(new[] { "茶杯", "本地杯" }, Column(info.MerchandiseListDS, "商品名称"));
        ClassStaff staff = new ClassStaff(ClassStaticData.SystemParameter);
        Assert.True(staff.Load(db, ref err), err);
        // 乙 is not 在职, and 丙 belongs to another user.
        Assert.Equal(new[] { "甲" }, Column(staff.StaffListDS, "员工姓名"));
        ClassMemberPrice prices = new ClassMemberPrice(ClassStaticData.SystemParameter);
        Assert.True(prices.AllLoad(db, ref err), err);
        // The price that exists only locally is kept.
        Assert.Equal(new[] { "1", "3" }, Column(prices.AllMemberPriceListDS, "商品内码").OrderBy(id => id));
    }

    [Fact]
    public void TableListsAndBackupsRefuseWhatIsNotThere()
    {
        UserWithBook();
        ClassBackup backup = ClassStaticData.Backup;
        string err = "", mark = "";
        // Mode 3 is refused and leaves Loaded false.
        Assert.False(backup.Load(3, ref err));
        Assert.False(backup.Loaded);
        err = "";
        // The book's tables, not the vendor's; the list is kept until another mode is asked for.
        Assert.True(backup.Load(1, ref err), err);
        string[] book = Column(backup.TableNameListDS, "表名");
        Assert.Contains("商品基本信息", book);
        Assert.DoesNotContain("服务账户", book);
        DataSet count = Data(Table("盘点单", "盘点单编号", new object[] { "PD0001" }));
        Assert.True(ClassStaticData.POS.UploadLocalData("盘点单", count, ref err), err);
        Assert.True(backup.Load(1, ref err), err);
        // The table made by the upload does not appear until another mode is loaded and mode 1 is
        // then loaded again.
        Assert.DoesNotContain("盘点单", Column(backup.TableNameListDS, "表名"));
        Assert.True(backup.Load(2, ref err) && backup.Load(1, ref err), err);
        Assert.Contains("盘点单", Column(backup.TableNameListDS, "表名"));

        // Nothing goes into the vendor's tables.
        DataSet paid = Data(Table("服务账户", "账户名称,余额:Decimal", new object[] { "服务费", 999m }));
        Assert.False(ClassStaticData.POS.UploadLocalData("服务账户", paid, ref err));
        Assert.StartsWith("不能修改表“服务账户”。", err);
        // The refused upload leaves the one existing row unchanged.
        Assert.Equal(1, Count("服务账户"));

        // No backup yet, no such mode.
        err = "";
        // With no backup, a fixed early time comes back together with this message.
        Assert.Equal(new DateTime(2000, 1, 1), backup.GetNetworkLastBackupDatetime(ref err));
        Assert.Equal("尚无网络备份。", err);
        err = "";
        Assert.False(backup.GetBackupDatetimeMark(ref mark, ref err));
        Assert.False(backup.ClearEarliestBackup(ref err));
        // A mark in the right form fails when no backup has it.
        Assert.False(backup.NetworkRestore("20240101000000000", ref err));
        Assert.False(backup.ClearBook(3, ref err));
        // The refused ClearBook(3) removed nothing.
        Assert.Equal(1, Count("商品基本信息"));
    }
}
