using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using Xunit;

public class MerchandiseAttributeTests
{
    // The attribute lists of ClassStaticData with the column each is read from. Unit, colour,
    // specification, model, vendor, brand and gain/loss reason share one set of method names.
    public static readonly object[][] Lists =
    {
        new object[] { "MerchandiseUnit", "商品计量单位" },
        new object[] { "MerchandiseColor", "商品颜色" },
        new object[] { "MerchandiseSpecification", "商品规格" },
        new object[] { "MerchandiseModel", "商品型号" },
        new object[] { "MerchandiseVendor", "商品厂商" },
        new object[] { "MerchandiseBand", "商品品牌" },
        new object[] { "PALReason", "商品盈亏原因" },
    };

    /// <summary>
    /// Eight hex characters of a Guid keep names apart across tests and runs.
    /// </summary>
    static string NewName(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    static DataRow Row(object list, string column, string value)
    {
        // The list's data is read from its only public DataSet field. Single fails if a class has
        // two.
        DataSet ds = (DataSet)list.GetType().GetFields().Single(f => f.FieldType == typeof(DataSet)).GetValue(list);
        // The value is put inside quotes in a filter expression. Names from NewName hold no quote.
        return ds.Tables[0].Select(column + " = '" + value + "'").SingleOrDefault();
    }

    // One list of ClassStaticData, called by method name (the classes share no interface);
    // the last ref string argument of each call is Error.
    class List
    {
        public readonly object Target;
        public string Error = "";

        // Signs in again (new business objects) and loads the list from the stand-in.
        public List(string field)
        {
            StandIn.SignIn();
            Target = typeof(ClassStaticData).GetField(field).GetValue(null);
            Assert.True(Load(), Error);
        }

        object Call(string name, params object[] args)
        {
            // Error is appended as the last argument. Invoke writes by-ref results back into this
            // array, so the new Error is read from it afterwards.
            object[] all = args.Concat(new object[] { Error }).ToArray();
            // Overloads are told apart by name, count and argument types. For ref parameters the
            // element type is compared.
            MethodInfo method = Target.GetType().GetMethods().Single(m => m.Name == name && m.GetParameters().Length == all.Length
                && m.GetParameters().Zip(all, (p, a) => (p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType).IsInstanceOfType(a)).All(ok => ok));
            object result = method.Invoke(Target, all);
            Error = (string)all[all.Length - 1];
            return result;
        }

        public bool Load() { return (bool)Call("Load"); }
        public bool Add(string value, string memo) { return (bool)Call("Add", value, memo); }
        public bool Update(string old, string value, string memo) { return (bool)Call("Update", old, value, memo); }
        public bool Delete(string value) { return (bool)Call("Delete", value); }
        public bool UpdateList(ComboBox cb) { return (bool)Call("UpdateList", cb); }
        public int RowCount { get { return (int)Target.GetType().GetField("RowCount").GetValue(Target); } }
        public DataRow Row(string column, string value) { return MerchandiseAttributeTests.Row(Target, column, value); }

        public void FillComboBox(ComboBox cb)
        {
            // FillComboBox takes its ComboBox by ref, so it is found with the by-ref type.
            Target.GetType().GetMethod("FillComboBox", new[] { typeof(ComboBox).MakeByRefType() }).Invoke(Target, new object[] { cb });
        }
    }

    [Theory, MemberData(nameof(Lists))]
    public void AddUpdateDeleteRoundTrip(string field, string column)
    {
        string value = NewName("甲"), renamed = NewName("乙");
        List list = new List(field);
        Assert.True(list.Add(value, "说明一"), list.Error);
        Assert.NotNull(list.Row(column, value));

        // A new List at each step checks what the server kept, not the local copy.
        list = new List(field);
        Assert.Equal("说明一", list.Row(column, value)["说明"]);
        Assert.True(list.Update(value, renamed, "说明二"), list.Error);

        list = new List(field);
        Assert.Null(list.Row(column, value));
        Assert.Equal("说明二", list.Row(column, renamed)["说明"]);
        Assert.True(list.Delete(renamed), list.Error);
        // Delete drops the row from the local list at once.
        Assert.Null(list.Row(column, renamed));
        Assert.Null(new List(field).Row(column, renamed));
    }

    [Theory, MemberData(nameof(Lists))]
    public void UpdateListAddsTypedValueAndFillsCombo(string field, string column)
    {
        string value = NewName("丙");
        List list = new List(field);
        ComboBox cb = new ComboBox();
        list.FillComboBox(cb);
        Assert.Equal("- 请选择 -", cb.Items[0]);
        // The combo holds the prompt plus one item per row.
        Assert.Equal(list.RowCount + 1, cb.Items.Count);

        cb.Text = value;
        Assert.True(list.UpdateList(cb), list.Error);
        Assert.Contains(value, cb.Items.Cast<string>());
        list = new List(field);
        // A value added through UpdateList gets this description.
        Assert.Equal("系统自动增加项目", list.Row(column, value)["说明"]);
        list.FillComboBox(cb);
        Assert.Contains(value, cb.Items.Cast<string>());

        // A value already listed and the prompt add nothing.
        int count = list.RowCount;
        cb.Text = value;
        Assert.True(list.UpdateList(cb), list.Error);
        // The prompt itself must never become a list value.
        cb.Text = "- 请选择 -";
        Assert.True(list.UpdateList(cb), list.Error);
        Assert.Equal(count, new List(field).RowCount);
    }

    [Theory, MemberData(nameof(Lists))]
    public void DuplicatesAndMissingNamesAreRefused(string field, string column)
    {
        string value = NewName("丁"), other = NewName("戊");
        List list = new List(field);
        Assert.True(list.Add(value, ""), list.Error);
        Assert.True(list.Add(other, ""), list.Error);
        int count = list.RowCount;
        // ToUpper changes only the hex letters. A name differing just in case still counts as a
        // duplicate.
        Assert.False(list.Add(value.ToUpper(), ""));
        Assert.Contains("已存在", list.Error);
        Assert.Equal(count, list.RowCount);
        list.Error = "";
        // Renaming onto a taken name is refused, and the old name stays.
        Assert.False(list.Update(other, value, ""));
        Assert.Contains("已存在", list.Error);
        Assert.NotNull(list.Row(column, other));

        // Names missing from the local list are refused without a call.
        list.Error = "";
        Assert.False(list.Delete(NewName("无")));
        Assert.Contains("不存在", list.Error);
        list.Error = "";
        Assert.False(list.Update(NewName("无"), NewName("己"), ""));
        Assert.Contains("不存在", list.Error);
    }

    [Fact]
    public void CheckedSizesAndColoursAreAddedAndDeleted()
    {
        string size = NewName("码"), colour = NewName("色"), err = "";
        StandIn.SignIn();
        var sizes = ClassStaticData.MerchandiseSize;
        var colours = ClassStaticData.MerchandiseColor;
        Assert.True(sizes.Load(ref err), err);
        Assert.True(colours.Load(ref err), err);
        CheckedListBox box = new CheckedListBox();
        box.Items.Add(size, true);
        box.Items.Add(colour, true);
        // The same box, with both names checked, goes to both lists.
        Assert.True(sizes.UpdateList(box, ref err), err);
        Assert.True(colours.UpdateList(box, ref err), err);

        StandIn.SignIn();
        sizes = ClassStaticData.MerchandiseSize;
        colours = ClassStaticData.MerchandiseColor;
        Assert.True(sizes.Load(ref err) && colours.Load(ref err), err);
        Assert.NotNull(Row(sizes, "商品尺码", size));
        Assert.NotNull(Row(colours, "商品颜色", colour));
        // With true, deleting a name not listed is reported as an error.
        Assert.True(sizes.Delete(size, ref err, true), err);
        Assert.True(colours.Delete(colour, ref err, true), err);

        // A name not listed counts as deleted unless the caller asks to hear of it.
        Assert.True(sizes.Delete(size, ref err, false), err);
        Assert.False(sizes.Delete(size, ref err, true));
        Assert.Contains("不存在", err);
        err = "";
        // A fresh sign-in reads the server, showing the deletion stuck.
        StandIn.SignIn();
        Assert.True(ClassStaticData.MerchandiseSize.Load(ref err), err);
        Assert.Null(Row(ClassStaticData.MerchandiseSize, "商品尺码", size));
    }
}
