using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClassLibraryData;

namespace VelraRel
{
    /// <summary>
    /// 录像窗体：登录后为绑定本机的每个摄像头自动录像，每隔录像时间间隔分钟换一个文件；
    /// 其它程序用 WM_COPYDATA 发来 "start"、"stop" 或 "stopImmediately"
    /// </summary>
    public class FrmKinescope : Form
    {
        const int WM_COPYDATA = 0x4A;
        private KinescopeInfo[] kinescopes = new KinescopeInfo[0];
        private AxAxRemoteProj1.AxAxRemote[] devRecs = new AxAxRemoteProj1.AxAxRemote[0];
        private Timer timerRecCheck = new Timer();
        private Timer timerRec = new Timer();
        // timerRec 每分钟加一，录像时间间隔按它计算。
        private int recTick = 0;

        public FrmKinescope()
        {
            this.Text = "录像窗体";
            // The connection check polls every 3 s. timerRec ticks once a minute, so recording
            // intervals are whole minutes.
            this.timerRecCheck.Interval = 3000;
            this.timerRecCheck.Tick += new System.EventHandler(this.timerRecCheck_Tick);
            this.timerRec.Interval = 60000;
            this.timerRec.Tick += new System.EventHandler(this.timerRec_Tick);
            // Creating the form signs in and starts recording at once.
            startRec();
        }

        /// <summary>
        /// 登录，装载绑定本机的摄像头，连接后由 timerRecCheck 开始录像
        /// </summary>
        private void startRec()
        {
            // Old cameras are torn down first, so a repeated "start" rebuilds the list rather than
            // adding to it.
            stopRec();
            string errorMessage = "";
            bool signedIn = Main.Program.SignIn(ref errorMessage);
            ClassLibraryOperation.Video.ClassVideo video = new ClassLibraryOperation.Video.ClassVideo(ClassStaticData.SystemParameter);
            // Without a sign-in there is no camera list: the message says why, and nothing records
            // until the next "start".
            if (!signedIn || !video.LoadVideoList("User", ref errorMessage))
            {
                ClassStaticData.ShowMessage(errorMessage, "不能自动录像", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only cameras bound to this computer's serial are used. With none, the arrays are
            // empty and the timers find nothing to do.
            DataRow[] cameras = video.VideoListDS.Tables[0].Select("绑定的cpu号='" + ClassLibraryCommon.ClassData.GetComputerSN() + "'");
            kinescopes = new KinescopeInfo[cameras.Length];
            devRecs = new AxAxRemoteProj1.AxAxRemote[cameras.Length];
            for (int i = 0; i < cameras.Length; i++)
            {
                kinescopes[i].KinescopeName = cameras[i]["摄像机名称"].ToString();
                kinescopes[i].KinescopeSavePath = cameras[i]["保存路径"].ToString();
                // The interval in minutes must parse as an integer.
                kinescopes[i].KinescopeTimeInterval = int.Parse(cameras[i]["录像时间间隔"].ToString());
                // The camera sits by this computer: it is dialled by 内网IP and 端口号, with the type
                // mapping of FrmMonitor.addDev (A966, A968 and ES系列 are 6, the rest 8).
                kinescopes[i].DevType = cameras[i]["设备类型"].ToString();
                int port;
                devRecs[i] = new AxAxRemoteProj1.AxAxRemote();
                this.Controls.Add(devRecs[i]);
                devRecs[i].AddDev4(kinescopes[i].DevType == "A966" || kinescopes[i].DevType == "A968" || kinescopes[i].DevType == "ES系列" ? 6 : 8, 1,
                    cameras[i]["内网IP"].ToString(), int.TryParse(cameras[i]["端口号"].ToString(), out port) ? port : -1,
                    kinescopes[i].KinescopeName, cameras[i]["账户"].ToString(), cameras[i]["密码"].ToString(), 1);
                devRecs[i].set_Selected(1, 1);
                devRecs[i].ConnectAll();
                // "是" flips the image; any other value leaves it as is.
                devRecs[i].TurnImg = cameras[i]["翻转图像"].ToString() == "是" ? 1 : 0;
            }
            timerRecCheck.Start();
            timerRec.Start();
        }

        /// <summary>
        /// 停止全部录像，断开并移除摄像头
        /// </summary>
        private void stopRec()
        {
            // The timers stop before the controls are disposed, so no tick reaches a disposed
            // control.
            timerRecCheck.Stop();
            timerRec.Stop();
            for (int i = 0; i < devRecs.Length; i++)
            {
                devRecs[i].StopRec();
                devRecs[i].DisConnectAll();
                devRecs[i].Dispose();
            }
            kinescopes = new KinescopeInfo[0];
            devRecs = new AxAxRemoteProj1.AxAxRemote[0];
        }

        /// <summary>
        /// 开始录像文件：保存路径下的 摄像机名称+日期时间.avi
        /// </summary>
        private void newFile(int i)
        {
            // startTick is the minute count timerRec measures the interval from.
            kinescopes[i].startTick = recTick;
            kinescopes[i].currentKinscopeFileName = Path.Combine(kinescopes[i].KinescopeSavePath,
                kinescopes[i].KinescopeName + System.DateTime.Now.ToString("yyyy-MM-dd(HH：mm).avi"));
            // Stopping first closes the previous file when the file is swapped.
            devRecs[i].StopRec();
            devRecs[i].StartRec(kinescopes[i].currentKinscopeFileName);
        }

        /// <summary>
        /// 定时查询摄像头是否已经连上，连上的开始录像
        /// </summary>
        private void timerRecCheck_Tick(object sender, EventArgs e)
        {
            // The timer restarts only while some camera is still unconnected. State 3 counts as
            // connected, and once every camera records, polling ends.
            timerRecCheck.Stop();
            for (int i = 0; i < devRecs.Length; i++)
            {
                if (kinescopes[i].currentKinscopeFileName == null)
                {
                    if (devRecs[i].DevState == 3)
                    {
                        newFile(i);
                    }
                    else
                    {
                        timerRecCheck.Start();
                    }
                }
            }
        }

        /// <summary>
        /// 定时检查录像时间间隔，到时换一个录像文件
        /// </summary>
        private void timerRec_Tick(object sender, EventArgs e)
        {
            recTick++;
            for (int i = 0; i < devRecs.Length; i++)
            {
                // Only cameras already recording are checked. With an interval of 0 or 1, a new
                // file starts at the next tick.
                if (kinescopes[i].currentKinscopeFileName != null && recTick - kinescopes[i].startTick >= kinescopes[i].KinescopeTimeInterval)
                {
                    newFile(i);
                }
            }
        }

        /// <summary>
        /// 接收 Program.sendToKinescope 发来的命令：start 重新开始录像，stop 停止录像（窗体留着等下一个 start），
        /// stopImmediately 停止录像并关闭
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                // Only dwData 100 marks a command. Other values or texts fall through to the base
                // handler.
                if (cds.dwData == (IntPtr)100 && cds.lpData == "start")
                {
                    startRec();
                }
                else if (cds.dwData == (IntPtr)100 && cds.lpData == "stop")
                {
                    stopRec();
                }
                else if (cds.dwData == (IntPtr)100 && cds.lpData == "stopImmediately")
                {
                    stopRec();
                    this.Close();
                }
            }
            // The base handler runs for every message, handled commands included.
            base.WndProc(ref m);
        }
    }
}
