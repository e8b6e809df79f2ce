using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBaseInfo.MerchandiseInfo;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryOperation;
using Xunit;

/// <summary>The goods picker that 008's bill lines and 012's till open: categories and goods as a tree.</summary>
public class MerchandiseTreePickerTests
{
    /// <summary>Opens the picker as its callers do; pick selects the node of that text (and presses 选择), or cancels.</summary>
    static string Pick(string defaultCategory, string connection, string pick, ref string selectedAtStart)
    {
        string selected = null;
        StandIn.WithDialogs(form =>
        {
            TreeView tree = StandIn.AllControls(form).OfType<TreeView>().Single();
            // Read before anything is changed, so it records the node the picker selected on
            // opening, or "" when none is.
            selected = tree.SelectedNode == null ? "" : tree.SelectedNode.Text;
            if (pick == null)
                StandIn.Click(form, DialogResult.Cancel);
            else
            {
                // Nodes flattens the whole tree, so goods under nested categories are found.
                // Single fails unless exactly one node's text contains the pick.
                tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text.Contains(pick));
                StandIn.AllControls(form).OfType<Button>().Single(b => b.Text == "选择").PerformClick();
            }
        }, () =>
        {
            using (FormChooseMerchandiseInTree picker = new FormChooseMerchandiseInTree(defaultCategory, connection))
                picker.ShowDialog();
        });
        selectedAtStart = selected;
        // The pick is read from the shared static, not from the form.
        return ClassStaticData.ChoosedMerchandiseID;
    }

    static TreeNode[] Nodes(TreeNodeCollection nodes)
    {
        // Depth-first: each node comes before its children, one recursive call per level.
        return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))).ToArray();
    }

    [Fact]
    public void PicksGoodsUnderTheirCategoryFromTheServerAndCancelPicksNothing()
    {
        MiscServiceTests.NewUser();
        ClassMerchandiseInfo info = ClassStaticData.MerchandiseInfo;
        string err = "";
        Assert.True(info.CategoryListLoad(ref err) && info.MerchandiseListLoad("是", ref err), err);
        string stationery = MerchandiseInfoTests.AddCategory(info, info.merchandiseTreeRootNodeName, "文具");
        string pens = MerchandiseInfoTests.AddCategory(info, stationery, "笔");
        string pencil = MerchandiseInfoTests.Add(info, "铅笔", "Q1", pens, 2m);
        MerchandiseInfoTests.Add(info, "橡皮", "X1", stationery, 1m);

        string selected = null;
        // The picker opens on the default category, so the node selected at start is that
        // category's.
        Assert.Equal(pencil, Pick(pens, "", "铅笔", ref selected));
        Assert.Equal("笔", selected);
        // Cancel leaves the chosen id empty, even though the previous call picked a good.
        Assert.Equal("", Pick(pens, "", null, ref selected));
    }

    [Fact]
    public void PicksFromTheTillsLocalDatabase()
    {
        StandIn.SignIn();
        string user = new ClassLibraryUserInfo.ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString).UserID;
        string file = Path.Combine(Path.GetTempPath(), "tree-" + Guid.NewGuid().ToString("N") + ".MDB");
        // The inserts go into a copy, never into the model file beside the tests. The copy is
        // deleted in finally.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalBackupModel.MDB"), file);
        try
        {
            // The type is loaded by name at run time. throwOnError is true, so a missing assembly
            // fails here rather than as a null type.
            Type sqlite = Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            using (IDbConnection connection = (IDbConnection)Activator.CreateInstance(sqlite, "Data Source=" + file))
            {
                connection.Open();
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "INSERT INTO 商品类别信息 (用户编号, 类别编号, 商品类别, 分类全称) VALUES ('" + user + "', 'L0001', '饮料', '饮料');"
                        + "INSERT INTO 商品基本信息 (用户编号, 商品内码, 商品名称, 商品编号, 商品类别, 是否正在经营) VALUES ('" + user + "', 'M-LOCAL', '矿泉水', 'K1', 'L0001', '是')";
                    command.ExecuteNonQuery();
                }
            }
            // The till's lists come from its local database (the cached server lists give way).
            ClassStaticData.InitStaticObject();
            string selected = null;
            // Pick gets a Jet OLE DB connection string to the same copy that was written through
            // SQLite above.
            Assert.Equal("M-LOCAL", Pick("L0001", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Jet OLEDB:Database Password=" + ClassData.GetDBPWD(), "矿泉水", ref selected));
            Assert.Equal("饮料", selected);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
