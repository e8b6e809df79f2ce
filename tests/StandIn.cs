using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The stand-in server that test.sh starts, and the seeded account.</summary>
static class StandIn
{
    public static readonly string Server = Environment.GetEnvironmentVariable("STANDIN_SERVER") ?? "127.0.0.1:8090";
    public static readonly int Port = int.Parse(Server.Split(':')[1]);
    public static readonly string Data = Environment.GetEnvironmentVariable("STANDIN_DATA") ?? "";
    public const string User = "10001", Staff = "管理员", Password = "888888";

    /// <summary>
    /// Runs action on a thread of its own (so that a sign-out's Application.ExitThread ends only
    /// that thread's message loop); whenever a modal window (a message box, a pick dialog) is up
    /// meanwhile, hands it to answer, which closes it (e.g. with Click(form, DialogResult.Yes)).
    /// </summary>
    public static void WithDialogs(Action<Form> answer, Action action)
    {
        ExceptionDispatchInfo error = null;
        Thread thread = new Thread(() =>
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.Modal && open.Visible)
                        answer(open);
            };
            timer.Start();
            try { action(); }
            catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            finally { timer.Stop(); timer.Dispose(); }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null)
            error.Throw();
    }

    /// <summary>
    /// Opens the screen of the main window's menu entry as a user clicks it, lets it load and hands
    /// it to action, while answer closes the modal windows (as WithDialogs); then disposes the
    /// windows it opened (a dialog left to the finalizer would find its owner gone).
    /// </summary>
    public static void WithScreen<T>(string entry, Action<Form> answer, Action<T> action) where T : Form
    {
        List<Form> dialogs = new List<Form>();
        WithDialogs(form => { dialogs.Add(form); answer(form); }, () =>
        {
            List<Form> open = Application.OpenForms.Cast<Form>().ToList();
            Main.FormMain main = new Main.FormMain();
            try
            {
                main.Show();
                Items(main.MainMenuStrip.Items).Single(i => i.Text == entry).PerformClick();
                T screen = main.MdiChildren.OfType<T>().Single();
                Application.DoEvents();
                action(screen);
            }
            finally
            {
                foreach (Form form in dialogs.Concat(Application.OpenForms.Cast<Form>().Except(open).ToList()))
                    form.Dispose();
            }
        });
    }

    /// <summary>
    /// Hands a shown dialog to fill after the answering timer's tick (the timer does not tick again
    /// while its handler runs, so the dialog's own message boxes are answered meanwhile), first
    /// raising OnActivated: under Xvfb, with no window manager, a shown dialog is never activated.
    /// </summary>
    public static void FillActivated<T>(Form form, Action<T> fill) where T : Form
    {
        form.BeginInvoke((MethodInvoker)(() =>
        {
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
            fill((T)form);
        }));
    }

    /// <summary>
    /// Answers a screen's modal windows: hands each dialog of type T once to the current Fill
    /// (through FillActivated), and closes each message box with the button reply gives for its
    /// caption, recording caption and text (Mono's message box keeps its text in msgbox_text).
    /// </summary>
    public class Answers<T> where T : Form
    {
        public Action<T> Fill;
        public List<string> Boxes = new List<string>(), Texts = new List<string>();
        readonly Func<string, DialogResult> reply;
        readonly HashSet<Form> filled = new HashSet<Form>();

        public Answers(Func<string, DialogResult> reply)
        {
            this.reply = reply;
        }

        public void To(Form form)
        {
            if (form is T)
            {
                if (filled.Add(form))
                    FillActivated(form, Fill);
                return;
            }
            Boxes.Add(form.Text);
            Texts.Add(Field<string>(form, "msgbox_text"));
            Click(form, reply(form.Text));
        }
    }

    /// <summary>A form's control or other field, public or not.</summary>
    public static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
    }

    static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
    {
        foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
        {
            yield return item;
            foreach (ToolStripMenuItem child in Items(item.DropDownItems))
                yield return child;
        }
    }

    /// <summary>Clicks the dialog's button that gives result (a message box's buttons are named after it).</summary>
    public static void Click(Form dialog, DialogResult result)
    {
        List<Button> buttons = AllControls(dialog).OfType<Button>().ToList();
        Button button = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == result.ToString())
            ?? buttons.FirstOrDefault(b => b.DialogResult == result);
        if (button != null)
            button.PerformClick();
        else
            dialog.DialogResult = result;
    }

    public static IEnumerable<Control> AllControls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandChild in AllControls(child))
                yield return grandChild;
        }
    }

    /// <summary>Signs the seeded staff member in and creates the business objects, as the start does.</summary>
    public static void SignIn()
    {
        string err = "";
        Assert.True(Main.Program.SignIn(Server, User, Staff, Password, ref err), err);
        ClassLibraryData.ClassStaticData.InitStaticObject();
    }
}
