using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryUserInfo;
using Xunit;

/// <summary>The recording program (001, GalviTro.exe) and its window 录像窗体.</summary>
public class RecorderTests
{
    // Hands the window a command as sendToKinescope does: WM_COPYDATA, its LParam pointing at a COPYDATASTRUCT.
    static void Send(Form recorder, string command)
    {
        // cbData counts the command plus a terminating null, as the sender counts it.
        VelraRel.COPYDATASTRUCT cds = new VelraRel.COPYDATASTRUCT { dwData = (IntPtr)100, cbData = command.Length + 1, lpData = command };
        IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
        // The block is fresh, so there is no old structure for StructureToPtr to free first.
        Marshal.StructureToPtr(cds, lParam, false);
        // WndProc is protected; calling it by reflection handles the message at once, without a
        // message loop. 0x4A is WM_COPYDATA.
        recorder.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(recorder, new object[] { Message.Create(recorder.Handle, 0x4A, IntPtr.Zero, lParam) });
        // DestroyStructure releases the string marshalled for lpData; it must come before
        // FreeHGlobal, which frees the block that points to it.
        Marshal.DestroyStructure(lParam, typeof(VelraRel.COPYDATASTRUCT));
        Marshal.FreeHGlobal(lParam);
    }

    [Fact]
    public void RecordsTheCamerasBoundToThisComputerAFileAnIntervalUntilStop()
    {
        // A temporary folder of its own serves as the cameras' save path and is deleted in the
        // finally block.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        string config = ClassStaticData.AppConfigFileName;
        // Two cameras: one bound to this computer's serial number, one to another computer. Only
        // the first should record. The ":Int32" suffix types the interval column.
        string user = new ClassUserInfo(MiscServiceTests.NewUser(MiscServiceTests.Data(
            MiscServiceTests.Table("用户基本信息", "用户名称,用户类型,连锁类型", new object[] { "录像店", "正式用户", "总店" }),
            MiscServiceTests.Table("员工基本信息", "员工姓名,登录密码,是否在职", new object[] { StandIn.Staff, StandIn.Password, "是" }),
            MiscServiceTests.Table("摄像机信息", "摄像机名称,设备类型,内网IP,端口号,保存路径,录像时间间隔:Int32,绑定的cpu号",
                new object[] { "门口", "A966", "192.168.1.10", "5000", folder, 1, ClassData.GetComputerSN() },
                new object[] { "仓库", "MS系列", "192.168.1.11", "5000", folder, 1, "另一台电脑" })))).UserID;
        List<string> boxes = new List<string>();
        // The recording program starts in a process of its own: nobody signed in.
        ClassStaticData.SystemParameter = new ClassLibraryOperation.ClassSystemParameter();
        // The configuration file is redirected into the temporary folder; the finally block
        // restores the original name.
        ClassStaticData.AppConfigFileName = Path.Combine(folder, "Application.Config.XML");
        File.WriteAllText(ClassStaticData.AppConfigFileName, "<configuration><add key=\"ServerAddress\" value=\"" + StandIn.Server
            + "\"/><add key=\"UserID\" value=\"" + user + "\"/><add key=\"StaffName\" value=\"" + StandIn.Staff
            + "\"/><add key=\"Password\" value=\"" + StandIn.Password + "\"/></configuration>");
        try
        {
            // Any message box is recorded and closed; the test expects none.
            StandIn.WithDialogs(box => { boxes.Add(box.Text); box.Close(); }, () =>
            {
                using (Form recorder = new VelraRel.FrmKinescope())
                {
                    recorder.Show();
                    Assert.Equal("录像窗体", recorder.Text);
                    // The check timer starts recording: exactly one file, from 门口. 仓库 is bound to
                    // another computer and is skipped.
                    MonitorTests.Tick(recorder, "timerRecCheck");
                    string first = Assert.Single(Directory.GetFiles(folder, "*.avi"));
                    Assert.StartsWith("门口", Path.GetFileName(first));
                    // Names go to the minute: the first file put away, the interval's tick (1 minute)
                    // starts the next one, held open while it records and ended by "stop".
                    File.Delete(first);
                    MonitorTests.Tick(recorder, "timerRec");
                    string next = Assert.Single(Directory.GetFiles(folder, "*.avi"));
                    // While recording, the file is held open, so an exclusive open fails.
                    Assert.Throws<IOException>(() => File.Open(next, FileMode.Open, FileAccess.ReadWrite, FileShare.None));
                    Send(recorder, "stop");
                    // After "stop" the file is released and an exclusive open succeeds.
                    File.Open(next, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                }
            });
            Assert.Empty(boxes);
        }
        finally
        {
            ClassStaticData.AppConfigFileName = config;
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void AWrongArgumentCountGivesItsMessage()
    {
        List<string> texts = new List<string>();
        StandIn.WithDialogs(box => { texts.Add(StandIn.Field<string>(box, "msgbox_text")); box.Close(); },
            () => typeof(VelraRel.FrmKinescope).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "start", "stop" } }));
        Assert.StartsWith("自动录像控制程序参数错误", Assert.Single(texts));
    }
}
