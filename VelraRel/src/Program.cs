/*
 * Starts, stops or hands commands to a single recording window, chosen by one command-line
 * argument. With "start", if another process named GalviTro is already running, the command is
 * passed to the window titled 录像窗体 through WM_COPYDATA and this process exits. Otherwise
 * FrmKinescope is run here, and if that throws, installEasyNC registers EasyNcax.ocx and the form
 * is tried once more. With "stop" or "stopImmediately", the command is forwarded to a running
 * instance if one is found, and this process then kills itself.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ClassLibraryData;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;

namespace VelraRel
{
    static class Program
    {
        /// <summary>
        /// Message id that lets the other process receive the command string inside a
        /// COPYDATASTRUCT.
        /// </summary>
        const int WM_COPYDATA = 0x4A;
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd,int Msg, int wParam, ref COPYDATASTRUCT  lParam);
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Exactly one argument is required; a single argument that matches none of the three
            // commands falls through and the process exits having done nothing.
            if (args.Length == 1)
            {
                //获取本进程
                Process proHostProcess = Process.GetCurrentProcess();
                //本进程ID
                int hostProcessId = proHostProcess.Id;
                //启动录像程序
                if (args[0] == "start")
                {
                    //循环进程
                    Process[] processes = Process.GetProcesses();
                    for (int i = 0; i < processes.Length; i++)
                    {
                        // This process's own Id is excluded because it may itself be named
                        // GalviTro; the first other match gets the command and Main returns, so
                        // only one recording window runs.
                        if (processes[i].ProcessName == "GalviTro" && hostProcessId != processes[i].Id)
                        {
                            sendToKinescope(args[0]);
                            return;
                        }
                    }
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // If creating or running the form throws, the catch block below installs the
                    // needed files and retries once.
                    try
                    {
                        Application.Run(new FrmKinescope());
                    }
                    catch
                    {
                        // installEasyNC appends the failed step to this string, and it is shown in
                        // the error message.
                        string errStr = "";
                        //如果运行失败，则安装必要的文件，再进行运行
                        //如果安装的出问题，这个值保存出错的步骤
                        if (installEasyNC(ref errStr))
                        {
                            try
                            {
                                // Second and last attempt; if it also throws, a general
                                // configuration message is shown instead of the installation
                                // error.
                                Application.Run(new FrmKinescope());
                            }
                            catch
                            {
                                ClassStaticData.ShowMessage("启动监控自动录像功能时发生错误。这可能是由于您的系统尚未得到得到正确配置。您现在还不能使用视频监控功能。如果您的系统中安装了防止修改注册表的系统监控软件，请您配置其允许生财宝修改系统注册表（或关闭系统监控软件）。您可以再试一次，如果这个问题依然存在，请与远帆公司的客服联系（使用“客服在线聊”功能），获得技术支持。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            ClassStaticData.ShowMessage("自动录像系统安装系统文件时发生错误：\n\n" + errStr + "\n\n由于您的系统不能得到正确配置，您现在还不能使用视频监控功能。如果您的系统中安装了防止修改注册表的系统监控软件，请您配置其允许生财宝修改系统注册表（或关闭系统监控软件）。您可以再试一次，如果这个问题依然存在，请与远帆公司的客服联系（使用“客服在线聊”功能），获得技术支持。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else if (args[0] == "stop")
                {
                    //循环进程
                    Process[] processes = Process.GetProcesses();
                    for (int i = 0; i < processes.Length; i++)
                    {
                        if (processes[i].ProcessName == "GalviTro" && hostProcessId != processes[i].Id)
                        {
                            sendToKinescope(args[0]);
                            break;
                        }
                    }
                    // The process is killed whether or not a running instance was found, and the
                    // command is sent to at most the first match.
                    proHostProcess.Kill();
                    return;
                }
                else if (args[0] == "stopImmediately")
                {
                    //循环进程
                    Process[] processes = Process.GetProcesses();
                    for (int i = 0; i < processes.Length; i++)
                    {
                        if (processes[i].ProcessName == "GalviTro" && hostProcessId != processes[i].Id)
                        {
                            sendToKinescope(args[0]);
                            break;
                        }
                    }
                    // Same path as "stop"; only the command text differs, so the receiving window
                    // tells the two apart.
                    proHostProcess.Kill();
                    return;
                }
            }
            else
            {
                ClassStaticData.ShowMessage("自动录像控制程序参数错误，请记录下您的摄像机参数设置，并将此错误报告给远帆公司（使用“客服在线聊”功能），并获得技术支持。", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns true as soon as regsvr32 exits within 5 seconds; its exit code is not read, so a
        /// registration that finished with an error still returns true.
        /// </summary>
        private static bool installEasyNC(ref string errStr)
        {
            //1.备份com1024.dll
            string strComFile = Environment.SystemDirectory + "\\com1024.dll";
            // An existing com1024.dll in the system directory is renamed to com1024.dll.bak before
            // registration.
            FileInfo fifo = new FileInfo(strComFile);
            if (fifo.Exists)
            {
                fifo.MoveTo(Environment.SystemDirectory + "\\com1024.dll.bak");
            }
            //2.安装EasyNCax.ocx
            Process proInstall = Process.Start("regsvr32", " /s EasyNcax.ocx");
            if (!proInstall.WaitForExit(5000))
            {
                errStr += "错误代码：0701271949。安装EasyNCax.ocx失败。";
                return false;
            }
            return true;
        }

        private static void sendToKinescope(string command)
        {
            // The target window is found by its title; 0 means no such window, and the command is
            // dropped.
            int appHWND = FindWindow(null, "录像窗体");
            if (appHWND == 0) return;
            //对要发送的字符转换码
            byte[] bytes = System.Text.Encoding.Default.GetBytes(command);
            int returnValue = bytes.Length;
            //发送
            COPYDATASTRUCT cds;
            // Fixed tag that the receiver can check to recognise this kind of message.
            cds.dwData = (IntPtr)100;
            cds.lpData = command;
            cds.cbData = returnValue + 1;
            // SendMessage is synchronous and returns only after the receiving window has handled
            // the message.
            SendMessage(appHWND, WM_COPYDATA, 0, ref cds);

        }
    }
    /// <summary>
    /// 为了系统之间数据发送而建立的结构
    /// </summary>
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// Field order must match the Win32 COPYDATASTRUCT (dwData, cbData, lpData), because the
        /// struct is marshalled by layout.
        /// </summary>
        public IntPtr dwData;
        public int cbData;
        /// <summary>
        /// Marshalled as an ANSI null-terminated string, which matches the Encoding.Default byte
        /// count used for cbData.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }

    /// <summary>
    /// Being a struct, a KinescopeInfo is copied on assignment, but a copy still shares the same
    /// fileInfoDS DataSet.
    /// </summary>
    public struct KinescopeInfo
    {
        public string DevType;
        public string KinescopeType;
        public string KinescopeID;
        public string KinescopeName;
        public string KinescopeSavePath;
        public int KinescopeTimeInterval;
        public string KinescopeMaintenanceType;
        public int KinescopeMaintenanceTime;
        public int KinescopeMaintenanceCapacity;
        public string KinescopeLocalIP;
        public int KinescopePort;
        public string KinescopeAccount;
        public string KinescopePassword;
        public string KinescopeIsTurnImage;
        public int startTick;
        public bool isCheckedFile;
        public byte currentDay;
        public System.Data.DataSet fileInfoDS;
        public long totalFileLen;
        public string currentKinscopeFileName;
    }
}
