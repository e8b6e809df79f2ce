using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMemo.Memo;
using ClassLibraryOperation.Memo;
using Xunit;

/// <summary>The memo book (006) as the main window opens it, driven as a user would.</summary>
public class MemoBookTests
{
    /// <summary>A fresh user with memos of its staff (or of another staff member) at the given times.</summary>
    static void NewUserWithMemos(params Tuple<DateTime, string, string>[] memos)
    {
        // A fresh user keeps memos left by earlier tests out of the list and the calendar.
        MiscServiceTests.NewUser();
        string err = "";
        // The memos go through a ClassMemo of its own. A memo lands only in the cache of the
        // client that adds it, so the memo book has to read these from the server.
        ClassMemo other = new ClassMemo(ClassStaticData.SystemParameter);
        other.Load(DateTime.Today, DateTime.Today, true, ref err);
        // Item2 is the memo text and Item3 the staff it belongs to. The memo time is also passed
        // as its reminder time.
        foreach (Tuple<DateTime, string, string> memo in memos)
            Assert.True(other.Add(memo.Item1, "记事", memo.Item3, "所有员工", "不提醒", memo.Item1, memo.Item2, "", ref err), err);
    }

    /// <summary>
    /// The default staff is the signed-in user. Naming anyone else makes a memo the user may not
    /// change or delete.
    /// </summary>
    static Tuple<DateTime, string, string> Memo(DateTime time, string text, string staff = StandIn.Staff)
    {
        return Tuple.Create(time, text, staff);
    }

    static void WithMemoBook(Action<Form> answer, Action<FormMemoMain> action)
    {
        StandIn.WithScreen("记事中心", answer, action);
    }

    static string[] Listed(FormMemoMain book)
    {
        // Rows come back in grid order. Tests that don't depend on that order sort first.
        return StandIn.Field<DataGridView>(book, "dataGridViewList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["记事内容"].Value.ToString()).ToArray();
    }

    static void Select(FormMemoMain book, string text)
    {
        DataGridView grid = StandIn.Field<DataGridView>(book, "dataGridViewList");
        // Single requires the text to be listed exactly once, so texts within a test must be
        // unique. The current cell is what the buttons act on.
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["记事内容"].Value.ToString() == text).Cells[0];
    }

    static void Press(FormMemoMain book, string button)
    {
        StandIn.Field<Button>(book, button).PerformClick();
    }

    static string[] Stored(DateTime from, DateTime to)
    {
        string err = "";
        DataSet ds = new ClassMemo(ClassStaticData.SystemParameter).Load(from, to, true, ref err);
        Assert.Equal("", err);
        return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["记事内容"].ToString()).ToArray();
    }

    /// <summary>Types text into the memo dialog and saves it.</summary>
    static Action<Form> Type(string text)
    {
        return form =>
        {
            // Every box the screen opens passes through here. Only the memo dialog is filled; any
            // other form is left untouched.
            if (form is FormInputMemo)
            {
                StandIn.AllControls(form).OfType<RichTextBox>().Single().Text = text;
                StandIn.AllControls(form).OfType<Button>().Single(b => b.Text.StartsWith("确定")).PerformClick();
            }
        };
    }

    [Fact]
    public void ShowsTheMonthsMemosInBoldAndSavesANewOne()
    {
        // morning is in today's list. later is one month ahead and beyond four months ahead. The
        // calendar bolds the first two but not the third.
        DateTime today = DateTime.Today, morning = today.AddHours(8), later = today.AddMonths(1).AddHours(9), beyond = today.AddMonths(4);
        NewUserWithMemos(Memo(morning, "开晨会"), Memo(later, "盘点"), Memo(beyond, "年检"));
        WithMemoBook(Type("给供应商回电话"), book =>
        {
            MonthCalendar calendar = StandIn.Field<MonthCalendar>(book, "monthCalendar");
            Assert.Equal(new[] { "开晨会" }, Listed(book));
            Assert.Contains(morning, calendar.BoldedDates);
            Assert.Contains(later, calendar.BoldedDates);
            Assert.DoesNotContain(beyond, calendar.BoldedDates);
            DataGridView grid = StandIn.Field<DataGridView>(book, "dataGridViewList");
            // The columns fill the grid's width exactly, less the row headers and room for a
            // vertical scroll bar.
            Assert.Equal(grid.ClientSize.Width - grid.RowHeadersWidth - SystemInformation.VerticalScrollBarWidth,
                grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width));

            Press(book, "buttonNew");
            // Ordering on a bool puts false first, so the new memo is compared last wherever the
            // grid placed it.
            Assert.Equal(new[] { "开晨会", "给供应商回电话" }, Listed(book).OrderBy(t => t == "给供应商回电话"));
        });
        // A fresh load after the screen has closed shows the new memo reached the server.
        Assert.Contains("给供应商回电话", Stored(DateTime.Today, DateTime.Today.AddDays(1)));
    }

    [Fact]
    public void OwnMemosAreEditedAndDeletedAnotherStaffMembersAreNot()
    {
        DateTime today = DateTime.Today;
        // 进货 belongs to another staff member, so the user may not change it.
        NewUserWithMemos(Memo(today.AddHours(9), "对账"), Memo(today.AddHours(10), "进货", "其他员工"));
        List<string> boxes = new List<string>();
        WithMemoBook(form =>
        {
            if (form is FormInputMemo)
                Type("对账并开票")(form);
            else
            {
                boxes.Add(form.Text);
                // Only the delete confirmation is answered Yes. Every other box just gets OK.
                StandIn.Click(form, form.Text == "请确认删除" ? DialogResult.Yes : DialogResult.OK);
            }
        }, book =>
        {
            Select(book, "对账");
            Press(book, "buttonModify");
            Assert.Contains("对账并开票", Listed(book));

            Select(book, "进货");
            Press(book, "buttonDelete");
            // Deleting another staff member's memo raises 操作无效 and no confirmation, and the memo
            // stays listed.
            Assert.Equal(new[] { "操作无效" }, boxes);

            Select(book, "对账并开票");
            Press(book, "buttonDelete");
            Assert.Equal(new[] { "进货" }, Listed(book));
        });
        // Exactly one confirmation was asked, for the user's own memo.
        Assert.Equal(new[] { "操作无效", "请确认删除" }, boxes);
        Assert.Equal(new[] { "进货" }, Stored(today, today.AddDays(1)));
    }

    [Fact]
    public void FindMovesToTheNextAndPreviousMatchAndSaysWhenNoneIsLeft()
    {
        // The texts' order (整, 检, 补) is not their time order: each find lands on the nearest in time.
        DateTime now = DateTime.Today.AddHours(10.25), soon = DateTime.Today.AddDays(3).AddHours(9), later = DateTime.Today.AddMonths(1).AddHours(15);
        // 别的事 lacks 货架, so the finds below pass over it.
        NewUserWithMemos(Memo(now, "整理货架标签"), Memo(soon, "补货架上的饮料"), Memo(later, "检查货架安全"), Memo(DateTime.Today.AddDays(4), "别的事"));
        List<string> boxes = new List<string>();
        WithMemoBook(box => { boxes.Add(box.Text); StandIn.Click(box, DialogResult.OK); }, book =>
        {
            MonthCalendar calendar = StandIn.Field<MonthCalendar>(book, "monthCalendar");
            Select(book, "整理货架标签");
            Press(book, "buttonFind");
            // The find window is open alongside the memo book, so it is looked up among the open
            // forms. Only the visible one counts.
            FormFind find = Application.OpenForms.OfType<FormFind>().Single(f => f.Visible);
            StandIn.AllControls(find).OfType<TextBox>().Single().Text = "货架";
            Button next = StandIn.AllControls(find).OfType<Button>().Single(b => b.Text.StartsWith("查找下一个"));
            Button previous = StandIn.AllControls(find).OfType<Button>().Single(b => b.Text.StartsWith("查找上一个"));
            Action<Button, DateTime, string> found = (button, time, text) =>
            {
                button.PerformClick();
                Assert.Equal(time.Date, calendar.SelectionStart.Date);
                Assert.Equal(text, StandIn.Field<DataGridView>(book, "dataGridViewList").CurrentRow.Cells["记事内容"].Value);
            };

            found(next, soon, "补货架上的饮料");
            found(next, later, "检查货架安全");
            Assert.Empty(boxes);
            // Past the last match no row is moved to. A 查找记事 box says so instead.
            next.PerformClick();
            Assert.Equal(new[] { "查找记事" }, boxes);
            found(previous, soon, "补货架上的饮料");
            found(previous, now, "整理货架标签");
            // Finding backwards from there raises no further box.
            Assert.Single(boxes);
        });
    }

    [Fact]
    public void MemoListMovesTheCalendarToThePickedDay()
    {
        DateTime picked = DateTime.Today.AddDays(20).AddHours(14);
        NewUserWithMemos(Memo(DateTime.Today.AddHours(9), "今天的事"), Memo(picked, "交房租"));
        WithMemoBook(form =>
        {
            // Here the box answered is the memo list dialog. 交房租 is picked and confirmed.
            DataGridView list = StandIn.AllControls(form).OfType<DataGridView>().Single();
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["记事内容"].Value.ToString() == "交房租").Cells[0];
            StandIn.AllControls(form).OfType<Button>().Single(b => b.Text.StartsWith("确定")).PerformClick();
        }, book =>
        {
            Press(book, "buttonList");
            Assert.Equal(picked.Date, StandIn.Field<MonthCalendar>(book, "monthCalendar").SelectionStart.Date);
            Assert.Equal(new[] { "交房租" }, Listed(book));
            // choosedDate keeps the full time of the picked memo, not just its day.
            Assert.Equal(picked, book.choosedDate);
        });
    }

    [Fact]
    public void F1ShowsTheHelpEntriesOfTheScreen()
    {
        // The help rows are out of 序号 order and include another screen's entry.
        MiscServiceTests.NewUser(MiscServiceTests.Data(MiscServiceTests.Table("帮助信息", "序号:Int32,标题,内容,链接",
            new object[] { 2, "记事中心", "双击记事可修改。", "" }, new object[] { 1, "记事中心", "新增记事请按新增。", "" },
            new object[] { 3, "开单", "选择商品后保存。", "" })));
        string[] shown = null;
        WithMemoBook(form =>
        {
            shown = StandIn.AllControls(form).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["内容"].Value.ToString()).ToArray();
            form.Close();
        }, book =>
        {
            // OnKeyDown is protected, so it is invoked through reflection to act as an F1 press.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { new KeyEventArgs(Keys.F1) });
        });
        // Only 记事中心 entries show, ordered by 序号.
        Assert.Equal(new[] { "新增记事请按新增。", "双击记事可修改。" }, shown);
    }
}
