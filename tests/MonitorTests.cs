using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxAxRemoteProj1;
using ClassLibraryMonitor;
using Xunit;
using static MiscServiceTests;

/// <summary>The shop video monitor (010) as the main window's 店面视频监视 opens it, with the camera control's stand-in.</summary>
public class MonitorTests
{
    /// <summary>A fresh user with the cameras 前台 (flipped, on the LAN at 192.168.1.5:8000) and 仓库, segments of one minute.</summary>
    static void Cameras()
    {
        // 前台 has 翻转图像 是 and 仓库 has 否; the tests look for that difference in TurnImg.
        NewUser(Data(Table("摄像机信息", "摄像机名称,摄像机机身编号,设备类型,内网IP,端口号,账户,密码,翻转图像,录像时间间隔:Int32",
            new object[] { "前台", "C1", "A968", "192.168.1.5", "8000", "admin", "1", "是", 1 },
            new object[] { "仓库", "C2", "MS系列", "192.168.1.6", "8000", "admin", "1", "否", 1 })));
    }

    /// <summary>Opens the monitor, answering message boxes Yes and the file and folder dialogs with path.</summary>
    static StandIn.Answers<FrmMonitor> Monitor(Action<FrmMonitor> action, string path = "")
    {
        // Every message box is answered Yes, so the stop-recording and close confirmations go
        // ahead.
        StandIn.Answers<FrmMonitor> answers = new StandIn.Answers<FrmMonitor>(caption => DialogResult.Yes);
        StandIn.WithScreen<FrmMonitor>("店面视频监视", form =>
        {
            // The dialogs are found by their English captions. Only the plain editable ComboBox,
            // and no subclass of it, takes the file name.
            if (form.Text == "Save As")
                StandIn.AllControls(form).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            if (form.Text == "Browse For Folder")
                StandIn.Field<FolderBrowserDialog>(form, "owner").SelectedPath = path;
            // Both file dialogs confirm with their Save or OK button. Every other window is a
            // message box, and answers records its text.
            if (form.Text == "Save As" || form.Text == "Browse For Folder")
                StandIn.AllControls(form).OfType<Button>().Single(b => b.Text == "Save" || b.Text == "OK").PerformClick();
            else
                answers.To(form);
        }, action);
        return answers;
    }

    static void Raise(object target, string method)
    {
        // GetMethod returns null for anything other than a non-public instance method, and the
        // Invoke call then throws.
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { EventArgs.Empty });
    }

    /// <summary>Raises a timer's Tick as its interval passing would.</summary>
    internal static void Tick(Form screen, string timer)
    {
        // Raising Tick directly means the test never waits out the timer's interval.
        Raise(StandIn.Field<Timer>(screen, timer), "OnTick");
    }

    static DataGridView List(FrmMonitor screen)
    {
        return StandIn.Field<DataGridView>(screen, "dataGridViewList");
    }

    static string[] Shown(FrmMonitor screen)
    {
        // Each row reads as name and status, for example "前台 [监控][录像]".
        return List(screen).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["摄像头名称"].Value + " " + r.Cells["当前状态"].Value).ToArray();
    }

    /// <summary>Double-clicks the camera's row and lets the connection check pass.</summary>
    static void Open(FrmMonitor screen, string camera)
    {
        DataGridView list = List(screen);
        // Single requires camera names to be unique within the list.
        int row = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["摄像头名称"].Value == camera).Index;
        typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new DataGridViewCellEventArgs(0, row) });
        // The double-click only starts the connection, and this tick is what completes the check.
        Tick(screen, "timerCheckBtState");
    }

    /// <summary>Opens 前台 on the first view and records it into the folder the dialog answers, once the recording control has connected.</summary>
    static void Record(FrmMonitor screen)
    {
        Open(screen, "前台");
        StandIn.Field<Button>(screen, "btStartRec1").PerformClick();
        // The recording counts as started only after timerRecCheck has seen the recording control
        // connect.
        Tick(screen, "timerRecCheck");
    }

    /// <summary>What the view's camera control was given (stubs/Camera).</summary>
    static string Devices(AxAxRemote view)
    {
        // Each entry is the camera name followed by the ID or the LAN address it was given.
        return string.Join(", ", StandIn.Field<Dictionary<string, string>>(StandIn.Field<object>(view, "ocx"), "devices").Select(d => d.Key + " " + d.Value));
    }

    [Fact]
    public void TheListShowsTheUsersCamerasOrTheDemoAccountsWhenTheUserHasNone()
    {
        NewUser();
        Monitor(screen =>
        {
            // A user with no cameras sees the two demo accounts, and the demo box comes up
            // checked.
            Assert.Equal(new[] { "演示1 [空闲]", "演示2 [空闲]" }, Shown(screen));
            Assert.True(StandIn.Field<CheckBox>(screen, "checkBoxLoadDemo").Checked);
        });
        Cameras();
        Monitor(screen =>
        {
            // The list order differs from the order in which Cameras inserts them.
            Assert.Equal(new[] { "仓库 [空闲]", "前台 [空闲]" }, Shown(screen));
            Assert.False(StandIn.Field<CheckBox>(screen, "checkBoxLoadDemo").Checked);
        });
    }

    [Fact]
    public void AnOpenedCameraConnectsOnAFreeViewByItsIDOrItsLANAddressAndFlips()
    {
        Cameras();
        Monitor(screen =>
        {
            Open(screen, "前台");
            Open(screen, "仓库");
            AxAxRemote first = StandIn.Field<AxAxRemote>(screen, "AxRemote1"), second = StandIn.Field<AxAxRemote>(screen, "AxRemote2");
            Assert.Equal(new[] { "仓库 [监控]", "前台 [监控]" }, Shown(screen));
            Assert.Equal("前台 C1", Devices(first));
            // The first view is already busy with 前台, so 仓库 takes the second view.
            Assert.Equal("仓库 C2", Devices(second));
            // Both views reach DevState 3. TurnImg follows 翻转图像: 是 gives 1 and 否 gives 0.
            Assert.Equal(new[] { 3, 1, 3, 0 }, new[] { first.DevState, first.TurnImg, second.DevState, second.TurnImg });
            Assert.True(StandIn.Field<Button>(screen, "btCapture1").Enabled);

            Raise(StandIn.Field<RadioButton>(screen, "radioBtLocal1"), "OnClick");
            // The switch to the LAN address takes effect only at the next check tick.
            Tick(screen, "timerCheckBtState");
            Assert.Equal("前台 192.168.1.5:8000", Devices(first));
            Assert.Equal(3, first.DevState);
            Raise(StandIn.Field<RadioButton>(screen, "radioBtWeb1"), "OnClick");
            Tick(screen, "timerCheckBtState");
            Assert.Equal("前台 C1", Devices(first));

            // Turning a flipped view clears the flip.
            StandIn.Field<Button>(screen, "btTurn1").PerformClick();
            Assert.Equal(0, first.TurnImg);
        });
    }

    [Fact]
    public void ASnapshotIsSavedToTheFileChosen()
    {
        Cameras();
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bmp");
        Monitor(screen =>
        {
            Open(screen, "前台");
            StandIn.Field<Button>(screen, "btCapture1").PerformClick();
        }, file);
        // A bitmap file begins with the bytes "BM".
        Assert.Equal(new[] { (byte)'B', (byte)'M' }, File.ReadAllBytes(file).Take(2));
        File.Delete(file);
    }

    [Fact]
    public void ARecordingGoesToTheFolderChosenInANewFileEachIntervalUntilStopped()
    {
        Cameras();
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        StandIn.Answers<FrmMonitor> answers = Monitor(screen =>
        {
            Record(screen);
            Assert.Equal(new[] { "仓库 [空闲]", "前台 [监控][录像]" }, Shown(screen));
            string first = Directory.GetFiles(folder).Single();
            // The time uses a full-width colon, since Windows does not allow ":" in file names.
            Assert.Matches(@"前台\d{4}-\d\d-\d\d\(\d\d：\d\d\)\.avi$", first);
            // The segment so far is taken away: the next interval's file comes anew.
            File.Move(first, Path.Combine(folder, "taken"));
            Tick(screen, "timerRec");
            // The pattern skips "taken", so this match is the file the tick started.
            Assert.Single(Directory.GetFiles(folder, "前台*.avi"));

            StandIn.Field<Button>(screen, "btStopRec1").PerformClick();
            Assert.Equal(new[] { "仓库 [空闲]", "前台 [监控]" }, Shown(screen));
            // The recording control axAxRemote1 is a different field from the view AxRemote1.
            // Stopping returns it to DevState 0.
            Assert.Equal(0, StandIn.Field<AxAxRemote>(screen, "axAxRemote1").DevState);
        }, folder);
        // Starting and recording ask nothing; the only question comes from the stop.
        Assert.Equal(new[] { "确实要停止录像？" }, answers.Texts);
        Directory.Delete(folder, true);
    }

    [Fact]
    public void ClosingTheMonitorWhileRecordingAsksAndStopsTheRecordings()
    {
        Cameras();
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        AxAxRemote recorder = null;
        StandIn.Answers<FrmMonitor> answers = Monitor(screen =>
        {
            Record(screen);
            recorder = StandIn.Field<AxAxRemote>(screen, "axAxRemote1");
            screen.Close();
            // The Yes answer lets the close go ahead.
            Assert.True(screen.IsDisposed);
        }, folder);
        // Each recording camera is listed on its own "*  " line.
        Assert.Equal(new[] { "以下摄像头正在录像：\n\n*  前台\n\n关闭窗体将停止所有录像,是否关闭窗体" }, answers.Texts);
        Assert.Equal(0, recorder.DevState);
        Directory.Delete(folder, true);
    }
}
