/*
 * Shows a camera list in a grid and up to four live feeds, each with its own record, stop,
 * capture, flip, close and 本地/远程 controls. The shared state is devInfoDS, whose helper columns are
 * added after each load and hold each camera's window slot, recording slot, recording and
 * connection states, and the 当前状态 text the grid shows. Double-clicking a row claims a window and
 * connects it. Three timers then poll the ActiveX controls to unlock buttons, start requested
 * recordings and roll recordings into new files. Recording runs in twenty hidden controls, so a
 * window can close while its camera keeps recording.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryMonitor
{
    /// <summary>
    /// 店面视频监控
    /// </summary>
    public class FrmMonitor : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// 数据源
        /// </summary>
        private System.Data.DataSet devInfoDS = new System.Data.DataSet();
        /// <summary>
        /// 判断是否第一次获取焦点
        /// </summary>
        private bool isFirstActive = true;
        /// <summary>
        /// 监控窗口是否已被使用
        /// </summary>
        private bool[] devWindowUsing = new bool[4];

        /// <summary>
        /// 录像窗口是否已被使用
        /// </summary>
        private bool[] devKinescopeUsing = new bool[20];
        /// <summary>
        /// 设备监控窗口
        /// </summary>
        private AxAxRemoteProj1.AxAxRemote[] devMonitors;
        /// <summary>
        /// 设备录像窗口
        /// </summary>
        private AxAxRemoteProj1.AxAxRemote[] devRecs;
        /// <summary>
        /// 录像（线程Tick)
        /// </summary>
        private int recTick;
        /// <summary>
        /// 最大录像数
        /// </summary>
        private int maxKinescope = 20;
        /// <summary>
        /// 正在录像数
        /// </summary>
        private int totalKinescope;
        /// <summary>
        /// 录像保存对话框
        /// </summary>
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// 截图保存对话框
        /// </summary>
        private SaveFileDialog saveBMPDialog;
        /// <summary>
        /// 临时截图文件名
        /// </summary>
        private string tempBMPPath = "";
        /// <summary>
        /// 定义一个系统参数类
        /// </summary>
        private ClassLibraryOperation.ClassSystemParameter SystemParameter;
        /// <summary>
        /// 网格数据重新布局
        /// </summary>
        private bool Layoutting;
        /// <summary>
        /// 当前网格记录Key值
        /// </summary>
        private string CurrentKeyValue = "";
        /// <summary>
        /// 用户更改演示店面状态
        /// </summary>
        private bool UserChangedDemoState = true;
        /// <summary>
        /// 当前电脑SN号
        /// </summary>
        private string currentComputerSN = "";
        /// <summary>
        /// 清晰行row的索引
        /// </summary>
        private int currentRowIndex = -1;

        /// <summary>
        /// 窗口现在的鼠标位置X轴
        /// </summary>
        private int currentX;

        /// <summary>
        /// 窗口现在的鼠标位置Y轴
        /// </summary>
        private int currentY;

        /// <summary>
        /// 构造
        /// </summary>
        public FrmMonitor(ClassLibraryOperation.ClassSystemParameter systemParameter)
        {
            // SystemParameter is stored here and used when the list is loaded on first activation.
            InitializeComponent();
            // InitializeComponent has already created every control, so the handlers wired there
            // have targets. devMonitors and devRecs stay null until initDevs runs on the first
            // activation, and no button is enabled before that.
            SystemParameter = systemParameter;


        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        #region 查询设备是否连接成功
        /// <summary>
        /// 查询设备是否连接成功
        /// </summary>
        private void timerCheckBtState_Tick(object sender, EventArgs e)
        {
            // The timer stops itself while it works. It restarts only after a pass that found rows
            // still in 正在连接; once none are left it stays stopped until showMonitor or
            // radioBtChange starts it.
            timerCheckBtState.Stop();
            // 查找所有正在连接的dataRow。
            System.Data.DataRow[] tempDRs = devInfoDS.Tables[0].Select("connectState='正在连接'");
            // An empty result returns before the Start at the end. After the last connection is
            // seen, one more tick runs and finds nothing, and that tick leaves the timer off.
            if (tempDRs.Length == 0)
            {
                return;
            }
            // A row whose control has not reached DevState 3 keeps 正在连接 and is checked again on
            // the next tick, 3000 ms later. No limit is placed on how many ticks a row may wait.
            for (int i = 0; i < tempDRs.Length; i++)
            {
                // Each 正在连接 row holds a window from 0 to 3. showMonitor and radioBtChange set 正在连接
                // only on rows that already have a windowID, and closeMonitor puts connectState
                // back to 空闲 when it resets windowID to -1.
                int devMonitorIndex = int.Parse(tempDRs[i]["windowID"].ToString());
                // A DevState of 3 is the value this form takes as connected. Only then does
                // setBtState unlock recording, capture and flip for that window.
                if (devMonitors[devMonitorIndex].DevState == 3)
                {
                    // Marking the row 已连通 first takes it out of the next Select, so setBtState
                    // runs once for each connection.
                    tempDRs[i]["connectState"] = "已连通";
                    // setBtState picks the layout from recState. A camera reopened while its
                    // hidden recording still runs therefore comes up with stop enabled and record
                    // disabled, not the idle layout.
                    setBtState(tempDRs[i]);
                }
            }
            timerCheckBtState.Start();
        }
        #endregion

        #region 根据视频状态设置界面上按钮状态
        /// <summary>
        /// 根据视频状态设置界面上按钮状态
        /// </summary>
        /// <param name="paraDR">dataRow行</param>
        private void setBtState(System.Data.DataRow paraDR)
        {
            // 如果现在处于录像状态
            if (paraDR["recState"].ToString() != "空闲")
            {
                // windowID is compared as text "0" to "3". A row with windowID -1 matches no case
                // and changes no buttons.
                switch (paraDR["windowID"].ToString())
                {
                    // Each case drives the controls of one group box. The four setBtState methods
                    // differ only in which window's buttons they touch.
                    case "0":
                        // Only the exact text 是 selects the local layout. The 否 default and any
                        // other value are treated as remote.
                        if (paraDR["isLocal"].ToString() == "是") // 本地
                        {
                            // Arguments run in this order: radio enabled, 远程 checked, record,
                            // stop, capture, flip, close. While recording, record, flip and the
                            // 本地/远程 switch are off, and 远程 is checked whenever isLocal is not "是".
                            setBtState1(false, false, false, true, true, false, true);
                        }
                        else // 远程
                        {
                            setBtState1(false, true, false, true, true, false, true);
                        }
                        break;
                    case "1":
                        if (paraDR["isLocal"].ToString() == "是") // 本地
                        {
                            setBtState2(false, false, false, true, true, false, true);
                        }
                        else // 远程
                        {
                            setBtState2(false, true, false, true, true, false, true);
                        }
                        break;
                    case "2":
                        if (paraDR["isLocal"].ToString() == "是") // 本地
                        {
                            setBtState3(false, false, false, true, true, false, true);
                        }
                        else // 远程
                        {
                            setBtState3(false, true, false, true, true, false, true);
                        }
                        break;
                    case "3":
                        if (paraDR["isLocal"].ToString() == "是") // 本地
                        {
                            setBtState4(false, false, false, true, true, false, true);
                        }
                        else // 远程
                        {
                            setBtState4(false, true, false, true, true, false, true);
                        }
                        break;
                }
            }
            else
            {
                // When idle, the switch, record, capture, flip and close are enabled and stop is
                // off. Only the 远程/本地 selection depends on isLocal.
                switch (paraDR["windowID"].ToString())
                {
                    case "0":
                        if (paraDR["isLocal"].ToString() == "是") // 本地
                        {
                            setBtState1(true, false, true, false, true, true, true);
                        }
                        else // 远程
                        {
                            setBtState1(true, true, true, false, true, true, true);
                        }
                        break;
                    case "1":
                        if (paraDR["isLocal"].ToString() == "是") // 本地
                        {
                            setBtState2(true, false, true, false, true, true, true);
                        }
                        else // 远程
                        {
                            setBtState2(true, true, true, false, true, true, true);
                        }
                        break;
                    case "2":
                        if (paraDR["isLocal"].ToString() == "是") // 本地
                        {
                            setBtState3(true, false, true, false, true, true, true);
                        }
                        else // 远程
                        {
                            setBtState3(true, true, true, false, true, true, true);
                        }
                        break;
                    case "3":
                        if (paraDR["isLocal"].ToString() == "是") // 本地
                        {
                            setBtState4(true, false, true, false, true, true, true);
                        }
                        else // 远程
                        {
                            setBtState4(true, true, true, false, true, true, true);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="radioBtEnabel"></param>
        /// <param name="radioBtWebChecked"></param>
        /// <param name="startRec"></param>
        /// <param name="stopRec"></param>
        /// <param name="capture"></param>
        /// <param name="turnImg"></param>
        /// <param name="closeMonitor"></param>
        private void setBtState1(bool radioBtEnabel, bool radioBtWebChecked, bool startRec, bool stopRec, bool capture, bool turnImg, bool closeMonitor)
        {
            // Checking one radio button unchecks the other in the same group box.
            if (radioBtWebChecked)
            {
                radioBtWeb1.Checked = true;
            }
            else
            {
                radioBtLocal1.Checked = true;
            }
            // Only radioBtWeb1's Enabled is set here; radioBtWeb1_EnabledChanged copies it to
            // radioBtLocal1.
            if (radioBtEnabel)
            {
                radioBtWeb1.Enabled = true;
            }
            else
            {
                radioBtWeb1.Enabled = false;
            }

            // The last five flags go straight onto the five buttons, so the order of the caller's
            // arguments decides which button each value reaches.
            btStartRec1.Enabled = startRec;
            btStopRec1.Enabled = stopRec;
            btCapture1.Enabled = capture;
            btTurn1.Enabled = turnImg;
            btCloseMonitor1.Enabled = closeMonitor;
        }
        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="radioBtEnabel"></param>
        /// <param name="radioBtWebChecked"></param>
        /// <param name="startRec"></param>
        /// <param name="stopRec"></param>
        /// <param name="capture"></param>
        /// <param name="turnImg"></param>
        /// <param name="closeMonitor"></param>
        private void setBtState2(bool radioBtEnabel, bool radioBtWebChecked, bool startRec, bool stopRec, bool capture, bool turnImg, bool closeMonitor)
        {
            // Same mapping as setBtState1, applied to window 1's controls in groupBox2.
            if (radioBtWebChecked)
            {
                radioBtWeb2.Checked = true;
            }
            else
            {
                radioBtLocal2.Checked = true;
            }
            if (radioBtEnabel)
            {
                radioBtWeb2.Enabled = true;
            }
            else
            {
                radioBtWeb2.Enabled = false;
            }

            btStartRec2.Enabled = startRec;
            btStopRec2.Enabled = stopRec;
            btCapture2.Enabled = capture;
            btTurn2.Enabled = turnImg;
            btCloseMonitor2.Enabled = closeMonitor;
        }
        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="radioBtEnabel"></param>
        /// <param name="radioBtWebChecked"></param>
        /// <param name="startRec"></param>
        /// <param name="stopRec"></param>
        /// <param name="capture"></param>
        /// <param name="turnImg"></param>
        /// <param name="closeMonitor"></param>
        private void setBtState3(bool radioBtEnabel, bool radioBtWebChecked, bool startRec, bool stopRec, bool capture, bool turnImg, bool closeMonitor)
        {
            // Same mapping as setBtState1, applied to window 2's controls in groupBox3.
            if (radioBtWebChecked)
            {
                radioBtWeb3.Checked = true;
            }
            else
            {
                radioBtLocal3.Checked = true;
            }
            if (radioBtEnabel)
            {
                radioBtWeb3.Enabled = true;
            }
            else
            {
                radioBtWeb3.Enabled = false;
            }

            btStartRec3.Enabled = startRec;
            btStopRec3.Enabled = stopRec;
            btCapture3.Enabled = capture;
            btTurn3.Enabled = turnImg;
            btCloseMonitor3.Enabled = closeMonitor;
        }
        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="radioBtEnabel"></param>
        /// <param name="radioBtWebChecked"></param>
        /// <param name="startRec"></param>
        /// <param name="stopRec"></param>
        /// <param name="capture"></param>
        /// <param name="turnImg"></param>
        /// <param name="closeMonitor"></param>
        private void setBtState4(bool radioBtEnabel, bool radioBtWebChecked, bool startRec, bool stopRec, bool capture, bool turnImg, bool closeMonitor)
        {
            // Same mapping as setBtState1, applied to window 3's controls in groupBox4.
            if (radioBtWebChecked)
            {
                radioBtWeb4.Checked = true;
            }
            else
            {
                radioBtLocal4.Checked = true;
            }
            if (radioBtEnabel)
            {
                radioBtWeb4.Enabled = true;
            }
            else
            {
                radioBtWeb4.Enabled = false;
            }

            btStartRec4.Enabled = startRec;
            btStopRec4.Enabled = stopRec;
            btCapture4.Enabled = capture;
            btTurn4.Enabled = turnImg;
            btCloseMonitor4.Enabled = closeMonitor;
        }
        #endregion

        #region 系统按钮
        /// <summary>
        /// “帮助”按钮
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The trimmed form title is passed to FormHelp's constructor and the help opens
            // modally. F1 in FrmMonitor_KeyDown makes the same call.
            ClassLibraryHelp.Help.FormHelp formHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            formHelp.ShowDialog();
        }

        /// <summary>
        /// “关闭”按钮
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so recordings still running are listed and confirmed there
            // before the form goes away.
            this.Close();
        }
        #endregion

        #region 加载列表信息
        /// <summary>
        /// 第一次获取焦点时
        /// </summary>
        private void FrmMonitor_Activated(object sender, EventArgs e)
        {
            // Loading runs on the first activation rather than in Load; later activations do
            // nothing.
            if (isFirstActive)
            {
                // 更改标志。
                isFirstActive = false;
                // The tip label is widened from its designer width of 96 to 220 pixels before it
                // can first be shown over the grid.
                labelKeyTip.Width = 220;
                // Refresh paints the form before the list loads.
                this.Refresh();
                // 装载监控设备列表。                
                RefreshVidiconIDList("Auto");
                // initDevs fills devMonitors and devRecs, which every button handler indexes.
                // timerRec, started by the load above, first ticks a minute later.
                initDevs();
                // The computer's SN is read once here and kept for startRec, which compares it
                // with the camera's 绑定的cpu号.
                currentComputerSN = ClassLibraryCommon.ClassData.GetComputerSN();
            }
        }


        /// <summary>
        /// 刷新监控列表
        /// </summary>
        /// <param name="LoadListMode">装载模式（User，All，Auto）</param>
        private void RefreshVidiconIDList(string LoadListMode)
        {
            // temErr is passed by ref to LoadVideoList, which may fill it. Each error code text is
            // appended after whatever it already holds, so the message shows both parts.
            string temErr = "";
            // A new ClassVideo is built on each call, so each load reads into its own VideoListDS.
            // The form keeps only a copy of that set.
            ClassLibraryOperation.Video.ClassVideo classVideo = new ClassLibraryOperation.Video.ClassVideo(SystemParameter);
            bool isBigError = false; // 是否需要停下来的错误
            switch (LoadListMode)
            {
                case "Auto": // 如果没有加载信息，则加载演示信息。
                    // Auto mode loads the user's own cameras and falls back to the full demo list
                    // ("All") only when the user has none. Either failure shows a message and
                    // leaves the current list in place.
                    if (classVideo.LoadVideoList("User", ref temErr))
                    {
                        // With one or more user rows, the user list is bound and checkBoxLoadDemo
                        // is left as it was.
                        if (classVideo.VideoListDS.Tables[0].Rows.Count <= 0)
                        {
                            if (!classVideo.LoadVideoList("All", ref temErr))
                            {
                                isBigError = true;
                                temErr = temErr + "错误代码：0702120846。装载演示设备信息列表失败。\n";
                                ClassLibraryData.ClassStaticData.ShowMessage(this, temErr, "装载演示设备信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                // The flag is cleared so that ticking the box from code does not
                                // run checkBoxLoadDemo_CheckedChanged and reload the list a second
                                // time.
                                UserChangedDemoState = false;
                                checkBoxLoadDemo.Checked = true;
                                UserChangedDemoState = true;
                            }
                        }
                    }
                    else
                    {
                        isBigError = true;
                        temErr = temErr + "错误代码：0701161816。装载监控设备信息列表失败。\n";
                        ClassLibraryData.ClassStaticData.ShowMessage(this, temErr, "装载监控设备信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                // User and All are the modes checkBoxLoadDemo_CheckedChanged asks for. Unlike Auto
                // they have no fallback, so an empty list is bound as it is.
                case "User":
                    if (!classVideo.LoadVideoList("User", ref temErr))
                    {
                        isBigError = true;
                        temErr = temErr + "错误代码：0702120847。装载监控设备信息列表失败。\n";
                        ClassLibraryData.ClassStaticData.ShowMessage(this, temErr, "装载监控设备信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "All":
                    if (!classVideo.LoadVideoList("All", ref temErr))
                    {
                        isBigError = true;
                        temErr = temErr + "错误代码：0702120848。装载监控设备信息列表失败。\n";
                        ClassLibraryData.ClassStaticData.ShowMessage(this, temErr, "装载监控设备信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
            }


            // 如果没有大的错误
            if (!isBigError)
            {
                // 绑定数据源。               
                dataGridViewList.AutoGenerateColumns = false;
                // The helper columns must be added to the fresh copy before binding, because the
                // grid column 当前状态 and every Select filter in this form read them.
                devInfoDS.Clear();
                // DataSet.Copy takes both schema and rows, so the helper columns added next exist
                // only in the form's copy and not in classVideo.VideoListDS.
                devInfoDS = classVideo.VideoListDS.Copy();
                // Each reload starts from a fresh copy. The columns are added once per load, and
                // every row begins with no window, no recording slot, recState 空闲 and 当前状态 [空闲].
                addColsToDevInfoDS();
                // DataSource is set before DataMember, so the grid binds to the first table
                // through its own table name.
                dataGridViewList.DataSource = this.devInfoDS;
                dataGridViewList.DataMember = devInfoDS.Tables[0].TableName;
                // 定时存储摄像头截图文件。
                timerRec.Start();
            }
        }
        /// <summary>
        /// 向dataSource中添加辅助字段
        /// </summary>
        private void addColsToDevInfoDS()
        {
            // Ten helper columns are added. Each has a default that the rows already in the table
            // take when the column is added, so no row starts with DBNull in them.
            System.Data.DataColumn parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "devIntType";
            // devIntType holds the codes 6 or 8 that addDev writes, or the 0 default before any
            // mapping.
            parameterDC.DataType = typeof(System.Int16);
            // 0 means the type has not been worked out yet; addDev fills it on first use.
            parameterDC.DefaultValue = 0;
            devInfoDS.Tables[0].Columns.Add(parameterDC);

            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "isLocal";
            parameterDC.DataType = typeof(System.String);
            // isLocal is "是" or "否". It picks the address addDev uses and is changed by the 本地/远程
            // radio buttons.
            parameterDC.DefaultValue = "否"; // 是,否。
            devInfoDS.Tables[0].Columns.Add(parameterDC);

            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "windowID";
            parameterDC.DataType = typeof(System.Int16);
            // windowID indexes devMonitors and devWindowUsing (0 to 3). -1 means the camera is in
            // no window.
            parameterDC.DefaultValue = -1; // -1表示没有使用。
            devInfoDS.Tables[0].Columns.Add(parameterDC);

            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "kinescopeID";
            parameterDC.DataType = typeof(System.Int16);
            // kinescopeID indexes devRecs and devKinescopeUsing (0 to 19). -1 means no recording
            // slot is held.
            parameterDC.DefaultValue = -1; // -1表示没有使用。
            devInfoDS.Tables[0].Columns.Add(parameterDC);

            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "recState";
            parameterDC.DataType = typeof(System.String);
            // recState moves from 空闲 to 申请录像 in startRec, then to 正在录像 in timerRecCheck_Tick, and
            // back to 空闲 in stopRec.
            parameterDC.DefaultValue = "空闲"; // 空闲，申请，正在
            devInfoDS.Tables[0].Columns.Add(parameterDC);

            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "startTick";
            // This is an Int32 column, the same type as recTick, so it can hold any startTick
            // copied from recTick.
            parameterDC.DataType = typeof(System.Int32);
            parameterDC.DefaultValue = -1;
            devInfoDS.Tables[0].Columns.Add(parameterDC);


            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "savePath";
            parameterDC.DataType = typeof(System.String);
            // savePath is the folder with a trailing backslash plus the camera name; each segment
            // appends its timestamp and ".avi".
            parameterDC.DefaultValue = "";
            devInfoDS.Tables[0].Columns.Add(parameterDC);

            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "turnImg";
            parameterDC.DataType = typeof(System.String);
            // turnImg is "" until first used, then "是" or "否". "" means the camera's 翻转图像 value
            // has not been copied yet.
            parameterDC.DefaultValue = "";
            devInfoDS.Tables[0].Columns.Add(parameterDC);

            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "connectState";
            parameterDC.DataType = typeof(System.String);
            // connectState moves from 空闲 to 正在连接 to 已连通, and back to 空闲 when the window closes.
            parameterDC.DefaultValue = "空闲";
            devInfoDS.Tables[0].Columns.Add(parameterDC);
            // The column name matches the DataPropertyName of the grid's second column, so adding
            // it here fills that column.
            parameterDC = new System.Data.DataColumn();
            parameterDC.ColumnName = "当前状态";
            parameterDC.DataType = typeof(System.String);
            // This default is the same literal that checkBoxLoadDemo_CheckedChanged and the hover
            // tip test for to mean idle.
            parameterDC.DefaultValue = "[空闲]";
            devInfoDS.Tables[0].Columns.Add(parameterDC);

        }
        #endregion

        #region 监控设备
        /// <summary>
        /// 初始化dll控件
        /// </summary>
        private void initDevs()
        {
            // 初始化设备控件数组。
            devMonitors = new AxAxRemoteProj1.AxAxRemote[4];
            // Window indexes 0 to 3 map to AxRemote1 to AxRemote4. These sit in groupBox1 to
            // groupBox4, next to the buttons suffixed 1 to 4 that pass the same index.
            devMonitors[0] = this.AxRemote1;
            devMonitors[1] = this.AxRemote2;
            devMonitors[2] = this.AxRemote3;
            devMonitors[3] = this.AxRemote4;
            // 设置设备控件
            for (int i = 0; i < 4; i++)
            {
                // The same display settings go to all four window controls. The hidden recording
                // controls get none of them.
                devMonitors[i].ShowOSDName = 1;
                devMonitors[i].ShowOSDTime = 1;
                devMonitors[i].ShowRate = 1;
                devMonitors[i].ShowStatus = 1;
                devMonitors[i].ShowTitle = 0;
                devMonitors[i].ShowToolBar = 0;
                devMonitors[i].CanPopupMenu = 0;
            }
            // 初始化设备录像控件数组。
            devRecs = new AxAxRemoteProj1.AxAxRemote[maxKinescope];
            // devRecs indexes 0 to 19 are axAxRemote1 to axAxRemote20 in order. axAxRemote16 sits
            // inside groupBox1, the others directly on the form, and all are hidden.
            devRecs[0] = axAxRemote1;
            devRecs[1] = axAxRemote2;
            devRecs[2] = axAxRemote3;
            devRecs[3] = axAxRemote4;
            devRecs[4] = axAxRemote5;
            devRecs[5] = axAxRemote6;
            devRecs[6] = axAxRemote7;
            devRecs[7] = axAxRemote8;
            devRecs[8] = axAxRemote9;
            devRecs[9] = axAxRemote10;
            devRecs[10] = axAxRemote11;
            devRecs[11] = axAxRemote12;
            devRecs[12] = axAxRemote13;
            devRecs[13] = axAxRemote14;
            devRecs[14] = axAxRemote15;
            devRecs[15] = axAxRemote16;
            devRecs[16] = axAxRemote17;
            devRecs[17] = axAxRemote18;
            devRecs[18] = axAxRemote19;
            devRecs[19] = axAxRemote20;
            // 初始化摄像头录像占用情况。
            devKinescopeUsing = new bool[maxKinescope];
            // 隐藏录像控件。
            for (int i = 0; i < maxKinescope; i++)
            {
                // Visible is also false in the designer. Nothing in this form sets it back to
                // true, so the recording controls stay out of sight whatever they connect to.
                devRecs[i].Visible = false;
            }
        }
        /// <summary>
        /// 加载事件
        /// </summary>
        private void FrmMonitor_Load(object sender, EventArgs e)
        {
            this.Refresh();
            // 录像保存对话框
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "视频文件 (*.avi)|*.avi";
            // 截图保存对话框
            saveBMPDialog = new SaveFileDialog();
            // saveBMPDialog is built once here and reused by caputre for every capture. Its filter
            // lists .bmp files.
            saveBMPDialog.Filter = "图片文件 (*.bmp)|*.bmp";

        }
        /// <summary>
        /// 根据传来的摄像头名称开启监视窗口。
        /// </summary>
        /// <param name="devName">摄像头名称</param>
        private void showMonitor(string devName)
        {
            // 找到符合上述要求的dataRow行。
            System.Data.DataRow[] tempDRs = devInfoDS.Tables[0].Select("摄像机名称='" + (devName ?? "").Replace("'", "''") + "'");
            // Single quotes in the name are doubled in the filter above, so the name stays inside
            // the quoted literal. A name that matches no row does nothing, and only the first
            // match is used.
            if (tempDRs.Length > 0)
            {
                // A camera already shown in a window is not opened a second time.
                if (int.Parse(tempDRs[0]["windowID"].ToString()) >= 0)
                {
                    return;
                }
                // 找一个没有可用的窗口
                int usingWindow = getUseableWindow();
                // 没有可用窗口，则返回。
                if (usingWindow < 0)
                {
                    // On this path no slot was claimed, because getUseableWindow returns -1
                    // without changing devWindowUsing.
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "当前四个窗口都在演示，请先关闭一个监视。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else // 找到可用窗口
                {
                    // getUseableWindow has already claimed the slot. windowID must be set before
                    // addDev, which reads it to pick the control.
                    tempDRs[0]["windowID"] = usingWindow; // 记录占用窗口信息
                    // On a camera's first open, isLocal is still 否, so addDev identifies the
                    // device by 摄像机机身编号.
                    addDev(tempDRs[0], true); // 添加设备信息
                    // ConnectAll runs after addDev has called AddDev4, so it connects the device
                    // just added to this window control.
                    devMonitors[usingWindow].ConnectAll(); // 设置为链接状态            
                    // 如果本地摄像头带演示性质，则需要执行此步。
                    if (tempDRs[0]["用户编号"].ToString() == "摄像机演示账户")
                    {
                        // Demo-account cameras get their own button layout and skip connection
                        // polling.
                        processDemoDev(tempDRs[0]);
                        // Returning here leaves connectState at 空闲, so timerCheckBtState never
                        // picks this row up.
                        return;
                    }
                    // 如果来自本地设备，现判断之前是否翻转过图片。
                    if (tempDRs[0]["turnImg"].ToString() == "")
                    {
                        // The stored 翻转图像 setting seeds turnImg only once. After that, the user's
                        // last flip is kept across reopenings.
                        tempDRs[0]["turnImg"] = tempDRs[0]["翻转图像"];
                    }
                    // 如果翻转过图片则继续翻转。
                    if (tempDRs[0]["turnImg"].ToString() == "是")
                    {
                        devMonitors[usingWindow].TurnImg = 1;
                    }
                    else
                    {
                        devMonitors[usingWindow].TurnImg = 0;
                    }
                    // A camera closed while recording still has its recording running in a hidden
                    // control, so reopening it must show both tags, with the monitor tag first.
                    if (tempDRs[0]["recState"].ToString() == "申请录像" || tempDRs[0]["recState"].ToString() == "正在录像")
                    {
                        tempDRs[0]["当前状态"] = "[监控][录像]";
                    }
                    else
                    {
                        tempDRs[0]["当前状态"] = "[监控]";
                    }
                    // Recording and capture stay disabled until timerCheckBtState sees the control
                    // connected.
                    tempDRs[0]["connectState"] = "正在连接";
                    // The window opens with 远程 checked and only the switch and close enabled.
                    switch (usingWindow)
                    {
                        case 0:
                            setBtState1(true, true, false, false, false, false, true);
                            break;
                        case 1:
                            setBtState2(true, true, false, false, false, false, true);
                            break;
                        case 2:
                            setBtState3(true, true, false, false, false, false, true);
                            break;
                        case 3:
                            setBtState4(true, true, false, false, false, false, true);
                            break;
                    }
                    timerCheckBtState.Start();
                }
            }
        }
        /// <summary>
        /// 获取可用窗体
        /// </summary>
        /// <returns>可用窗体下标</returns>
        private int getUseableWindow()
        {
            // Claims the first free window slot in place and returns -1 when all four are taken.
            // closeMonitor is the only method here that frees a slot.
            int tempInt = -1;
            // Slots are scanned from 0 upward, so a freed lower window is reused first. Example:
            // with windows 0 and 2 in use, the next open gets 1.
            for (int i = 0; i < 4; i++)
            {
                if (devWindowUsing[i] == false)
                {
                    tempInt = i;
                    devWindowUsing[i] = true;
                    break;
                }
            }
            return tempInt;
        }
        /// <summary>
        /// 调用Dll方法，向当前设备列表窗口添加摄像机。
        /// </summary>
        /// <param name="paraDR">摄像机信息记录行</param>
        /// <param name="isMonitor">true 监控窗口 false 录像窗口</param>
        private void addDev(System.Data.DataRow paraDR, bool isMonitor)
        {
            // These locals carry AddDev4's eight arguments. tempParentId is always 1, while
            // tempDevIsIP stays 0 and tempIPORT stays -1 unless local mode sets them.
            int tempDevIntType = 0;
            int tempDevIsIP = 0;
            int tempIPORT = -1;
            int tempParentId = 1;
            int tempWindowID = -1;
            int tempKinescopeID = -1;
            string tempIP = "";
            string userId = "";
            string tempPassword = "";
            string tempExchangeId = "";

            // Local mode dials the device directly by 内网IP and 端口号. Remote mode identifies it by
            // 摄像机机身编号, with port -1.
            if (paraDR["isLocal"].ToString() == "是")
            {
                tempDevIsIP = 1;
                // In local mode the mapped type is cached in devIntType and reused. Remote mode
                // maps it again on every call.
                if (int.Parse(paraDR["devIntType"].ToString()) == 0)
                {
                    // A966, A968 and ES系列 map to 6; MS系列 and any other type map to 8.
                    switch (paraDR["设备类型"].ToString())
                    {
                        case @"A966":
                        case @"A968":
                        case @"ES系列":
                            tempDevIntType = 6;
                            break;
                        case @"MS系列":
                            tempDevIntType = 8;
                            break;
                        default:
                            tempDevIntType = 8;
                            break;
                    }
                    // The mapped value is written back, so later local calls take the else branch
                    // and skip the switch.
                    paraDR["devIntType"] = tempDevIntType;
                }
                else
                {
                    tempDevIntType = int.Parse(paraDR["devIntType"].ToString());
                }
                // A DBNull 内网IP is passed on as an empty address.
                if (paraDR["内网IP"] != System.DBNull.Value)
                {
                    tempIP = paraDR["内网IP"].ToString();
                }
                else
                {
                    tempIP = "";
                }
                try
                {
                    // A missing or non-numeric port is passed on as -1 rather than failing the
                    // whole add.
                    tempIPORT = int.Parse(paraDR["端口号"].ToString());
                }
                catch
                {
                    tempIPORT = -1;
                }
            }
            else
            {
                // devIntType is also written in remote mode. A later switch to local therefore
                // finds it non-zero and reuses this mapping instead of mapping again.
                switch (paraDR["设备类型"].ToString())
                {
                    case @"A966":
                    case @"A968":
                    case @"ES系列":
                        tempDevIntType = 6;
                        break;
                    case @"MS系列":
                        tempDevIntType = 8;
                        break;
                    default:
                        tempDevIntType = 8;
                        break;
                }
                paraDR["devIntType"] = tempDevIntType;
                // In remote mode the 摄像机机身编号 goes in the IP argument's slot, and the port stays
                // -1.
                tempIP = paraDR["摄像机机身编号"].ToString();
            }
            // The camera name, account and password come from the row in both modes.
            tempExchangeId = paraDR["摄像机名称"].ToString();
            userId = paraDR["账户"].ToString();
            tempPassword = paraDR["密码"].ToString();
            tempParentId = 1;
            // isMonitor selects a visible window control by windowID. Otherwise a hidden recording
            // control is selected by kinescopeID, which must already be set on the row.
            if (isMonitor)
            {
                // Callers set windowID before calling. Its value picks the one devMonitors control
                // that is rebuilt.
                tempWindowID = int.Parse(paraDR["windowID"].ToString());
                // The target control is disconnected before the device is added, so nothing from
                // the previous camera stays connected on it.
                devMonitors[tempWindowID].DisConnectAll();
                devMonitors[tempWindowID].AddDev4(tempDevIntType, tempDevIsIP, tempIP, tempIPORT, tempExchangeId, userId, tempPassword, tempParentId);
                devMonitors[tempWindowID].set_Selected(1, 1);
            }
            else
            {
                // startRec writes kinescopeID from getKinescopeID just before this call, so the
                // index names the slot it has just claimed.
                tempKinescopeID = int.Parse(paraDR["kinescopeID"].ToString());
                devRecs[tempKinescopeID].DisConnectAll();
                devRecs[tempKinescopeID].AddDev4(tempDevIntType, tempDevIsIP, tempIP, tempIPORT, tempExchangeId, userId, tempPassword, tempParentId);
                devRecs[tempKinescopeID].set_Selected(1, 1);
            }
        }
        /// <summary>
        /// 处理演示设备。
        /// </summary>
        /// <param name="paraDR">摄像机信息记录行</param>
        private void processDemoDev(System.Data.DataRow paraDR)
        {
            // For demo cameras, switching, recording and capture stay off and flip is on. The
            // connection is not polled, so the buttons stay as set here.
            int tempWindowID = int.Parse(paraDR["windowID"].ToString());
            // turnImg is seeded from 翻转图像 in the same way as in showMonitor, so a demo camera also
            // keeps its last flip across reopenings.
            if (paraDR["turnImg"].ToString() == "")
            {
                paraDR["turnImg"] = paraDR["翻转图像"];
            }
            // 如果翻转过图片则继续翻转。
            if (paraDR["turnImg"].ToString() == "是")
            {
                devMonitors[tempWindowID].TurnImg = 1;
            }
            else
            {
                devMonitors[tempWindowID].TurnImg = 0;
            }
            // With record disabled in the demo layout, a demo row gets no [录像] tag from this
            // window.
            paraDR["当前状态"] = "[监控]";
            switch (tempWindowID)
            {
                case 0:
                    setBtState1(false, true, false, false, false, true, true);
                    break;
                case 1:
                    setBtState2(false, true, false, false, false, true, true);
                    break;
                case 2:
                    setBtState3(false, true, false, false, false, true, true);
                    break;
                case 3:
                    setBtState4(false, true, false, false, false, true, true);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 列表双击事件
        /// </summary>
        private void dataGridViewList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        #region 监视原位/监视异地
        /// <summary>
        /// “原位监视”按钮Enabled变化时
        /// </summary>
        private void radioBtWeb1_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the pair enabled together, so setBtState only has to set the 远程 button.
            radioBtLocal1.Enabled = radioBtWeb1.Enabled;
        }
        /// <summary>
        /// “原位监视”按钮Enabled变化时
        /// </summary>
        private void radioBtWeb2_EnabledChanged(object sender, EventArgs e)
        {
            // Same pairing for window 1's radio buttons.
            radioBtLocal2.Enabled = radioBtWeb2.Enabled;
        }
        /// <summary>
        /// “原位监视”按钮Enabled变化时
        /// </summary>
        private void radioBtWeb3_EnabledChanged(object sender, EventArgs e)
        {
            // Same pairing for window 2's radio buttons.
            radioBtLocal3.Enabled = radioBtWeb3.Enabled;
        }
        /// <summary>
        /// “原位监视”按钮Enabled变化时
        /// </summary>
        private void radioBtWeb4_EnabledChanged(object sender, EventArgs e)
        {
            // Same pairing for window 3's radio buttons.
            radioBtLocal4.Enabled = radioBtWeb4.Enabled;
        }
        #endregion

        #region 录像
        /// <summary>
        /// 定时查询录像进程是否已经最终连上设备
        /// </summary>
        private void timerRecCheck_Tick(object sender, EventArgs e)
        {
            // The timer stops itself while it works. It restarts only after a pass that found rows
            // still in 申请录像; once none are left it stays stopped until startRec starts it again.
            timerRecCheck.Stop();
            // 查找所有申请录像的dataRow。
            System.Data.DataRow[] tempDRs = devInfoDS.Tables[0].Select("recState='申请录像'");
            if (tempDRs.Length == 0)
            {
                return;
            }
            for (int i = 0; i < tempDRs.Length; i++)
            {
                // startRec sets kinescopeID before it sets 申请录像, so every row found here has a
                // devRecs index from 0 to 19.
                int devRecIndex = int.Parse(tempDRs[i]["kinescopeID"].ToString());
                // A row whose hidden control has not reached DevState 3 keeps 申请录像 and waits for
                // the next 3000 ms tick.
                if (devRecs[devRecIndex].DevState == 3)
                {
                    // Setting recState first moves the row out of this filter and into the 正在录像
                    // filter that timerRec_Tick uses.
                    tempDRs[i]["recState"] = "正在录像";
                    // StopRec runs before every StartRec, here and in timerRec_Tick. startTick is
                    // taken on the same tick, so the first segment is timed from the moment the
                    // control connected.
                    devRecs[devRecIndex].StopRec();
                    // recTick counts timerRec ticks, so startTick records the tick count at which
                    // this first file begins.
                    tempDRs[i]["startTick"] = recTick;
                    devRecs[devRecIndex].StartRec(tempDRs[i]["savePath"].ToString() + (@System.DateTime.Now.ToString("yyyy-MM-dd(HH：mm).avi")));
                }
            }
            timerRecCheck.Start();
        }
        /// <summary>
        /// 定时给录像进程添加一个时间片段
        /// </summary>
        private void timerRec_Tick(object sender, EventArgs e)
        {
            // recTick keeps counting while nothing records. Segments only use its difference from
            // each row's startTick.
            recTick++;
            // The timer is stopped during the pass and started again after it, so the next tick
            // comes a full interval after the work finishes.
            timerRec.Stop();
            // A DataSet with no tables, as before any list has loaded, is skipped, and only
            // recTick advances.
            if (devInfoDS.Tables.Count > 0)
            {
                System.Data.DataRow[] tempDRs = devInfoDS.Tables[0].Select("recState='正在录像'");
                // Each recording row is timed against its own startTick, so cameras started at
                // different ticks roll over on their own schedules.
                for (int i = 0; i < tempDRs.Length; i++)
                {
                    if (tempDRs.Length > 0)
                    {
                        // recTick advances once per timerRec tick (Interval 60000 ms, about one
                        // minute), so 录像时间间隔 acts as a segment length in minutes. Example: with
                        // startTick 10 and an interval of 30, the file rolls over when recTick
                        // reaches 40.
                        if (recTick - int.Parse(tempDRs[i]["startTick"].ToString()) >= int.Parse(tempDRs[i]["录像时间间隔"].ToString()))
                        {
                            // startTick is reset before the restart, so the next segment is
                            // measured from this tick rather than from when recording began.
                            tempDRs[i]["startTick"] = recTick;
                            // kinescopeID is parsed on each use to find the hidden control for
                            // this row's recording.
                            devRecs[int.Parse(tempDRs[i]["kinescopeID"].ToString())].StopRec();
                            // The full-width colon in the time pattern keeps ':' out of the name,
                            // since Windows file names cannot contain it. The name is savePath
                            // (folder plus camera name) followed directly by the date and the time
                            // to the minute, with no separator.
                            devRecs[int.Parse(tempDRs[i]["kinescopeID"].ToString())].StartRec(tempDRs[i]["savePath"].ToString() + (@System.DateTime.Now.ToString("yyyy-MM-dd(HH：mm).avi")));
                        }
                    }
                }
            }
            // The timer restarts even when no row is recording, so recTick keeps advancing for
            // recordings that start later.
            timerRec.Start();
        }
        /// <summary>
        /// ”录像“按钮的单击事件
        /// </summary>
        private void btStartRec1_Click(object sender, EventArgs e)
        {
            // Each record button passes its zero-based window index, so button 1 is window 0.
            startRec(0);
        }
        /// <summary>
        /// ”录像“按钮的单击事件
        /// </summary>
        private void btStartRec2_Click(object sender, EventArgs e)
        {
            startRec(1);
        }
        /// <summary>
        /// ”录像“按钮的单击事件
        /// </summary>
        private void btStartRec3_Click(object sender, EventArgs e)
        {
            startRec(2);
        }
        /// <summary>
        /// ”录像“按钮的单击事件
        /// </summary>
        private void btStartRec4_Click(object sender, EventArgs e)
        {
            startRec(3);
        }
        /// <summary>
        /// 开始录像
        /// </summary>
        /// <param name="windowID">视窗ID</param>
        private void startRec(int windowID)
        {
            // 如果已经超出最大录像数，则不允许进行录像操作。
            if (totalKinescope >= maxKinescope)
            {
                // The limit is maxKinescope, which is 20, the length of both devRecs and
                // devKinescopeUsing. This count check stops a 21st recording before any slot is
                // searched.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "目前本系统只支持最多" + maxKinescope.ToString() + "头同时录像！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // 调出文件保存对话框。
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // 获取录像保存位置。
                    string tempPath = folderBrowserDialog.SelectedPath;
                    // The row shown in this window is found by its windowID. If no row matches,
                    // nothing happens and the chosen folder is dropped.
                    System.Data.DataRow[] tempDRs = devInfoDS.Tables[0].Select("windowID='" + windowID.ToString() + "'");
                    // The chosen folder may not match the camera's automatic-recording folder, but
                    // that check applies only when this computer's SN equals the 绑定的cpu号 bound to
                    // the camera.
                    if (tempDRs.Length > 0)
                    {
                        // 判断录像保存位置是否与自动录像的保存位置冲突
                        if (tempPath == tempDRs[0]["保存路径"].ToString() && currentComputerSN == tempDRs[0]["绑定的cpu号"].ToString())
                        {
                            // Returning here comes before getKinescopeID, so a refused folder
                            // takes no recording slot.
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "您选择的当前路径与该摄像头自动录像的保存路径冲突，请选择其它保存路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // A trailing backslash is added so that savePath becomes folder plus
                        // camera name. Example: "D:\rec" with camera "门口" gives "D:\rec\门口", and
                        // each segment then appends its timestamp and ".avi".
                        if (tempPath.Substring(tempPath.Length - 1, 1) != "\\")
                        {
                            tempPath += "\\";
                        }
                        // 获取当前录像设备码。
                        int tempKinescopeID = getKinescopeID();
                        // The count was already checked against maxKinescope, so getKinescopeID
                        // can only fail when totalKinescope and devKinescopeUsing disagree.
                        if (tempKinescopeID < 0)
                        {
                            // getKinescopeID claims nothing when it returns -1, so this return
                            // leaves totalKinescope and devKinescopeUsing unchanged.
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "错误代码：20070211。totalKinescope控制出错 或 devKinescopeUsing[i] 状态控制出错。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // kinescopeID is stored before addDev and before recState changes, so both
                        // addDev and timerRecCheck_Tick can find the slot on the row.
                        tempDRs[0]["kinescopeID"] = tempKinescopeID;
                        tempDRs[0]["savePath"] = tempPath + tempDRs[0]["摄像机名称"].ToString();
                        // Appending keeps "[录像]" as the last tag, which stopRec relies on when it
                        // cuts four characters from the end.
                        tempDRs[0]["当前状态"] = tempDRs[0]["当前状态"].ToString() + "[录像]";
                        // addDev reads the kinescopeID set just above to pick the hidden control.
                        // The recording connection is separate from the monitor window's
                        // connection.
                        addDev(tempDRs[0], false);
                        devRecs[tempKinescopeID].ConnectAll();
                        // The recording control takes the window's flip state once, here. Later
                        // flips only change the monitor window.
                        if (tempDRs[0]["turnImg"].ToString() == "是")
                        {
                            devRecs[tempKinescopeID].TurnImg = 1;
                        }
                        else
                        {
                            devRecs[tempKinescopeID].TurnImg = 0;
                        }
                        // In 申请录像 the row waits for timerRecCheck_Tick to see the control
                        // connected before recording starts.
                        tempDRs[0]["recState"] = "申请录像";

                        #region 刷新按钮
                        switch (windowID)
                        {
                            case 0:
                                // The 本地/远程 choice is locked while recording, because the
                                // recording control keeps the address chosen when it was added.
                                // The current radio selection is passed back so it stays as it is.
                                setBtState1(false, radioBtWeb1.Checked, false, true, true, false, true);
                                break;
                            case 1:
                                setBtState2(false, radioBtWeb2.Checked, false, true, true, false, true);
                                break;
                            case 2:
                                setBtState3(false, radioBtWeb3.Checked, false, true, true, false, true);
                                break;
                            case 3:
                                setBtState4(false, radioBtWeb4.Checked, false, true, true, false, true);
                                break;
                        }
                        #endregion
                        // timerRecCheck is started for each new request, and its first check comes
                        // 3000 ms later.
                        timerRecCheck.Start();
                    }
                }
            }
        }
        /// <summary>
        /// 获取可用录像号
        /// </summary>
        /// <returns>可用录像号</returns>
        private int getKinescopeID()
        {
            // Claims the first free recording slot in place and counts it in totalKinescope.
            // stopRec undoes both, and the two must always change together.
            int tempInt = -1;
            // Slots are scanned from 0 upward. Example: with slots 0 and 1 held and slot 0 later
            // freed by stopRec, the next recording takes slot 0 again.
            for (int i = 0; i < maxKinescope; i++)
            {
                if (devKinescopeUsing[i] == false)
                {
                    tempInt = i;
                    devKinescopeUsing[i] = true;
                    totalKinescope++;
                    break;
                }
            }
            return tempInt;
        }
        #endregion

        #region 关闭
        /// <summary>
        /// 关闭监控窗口
        /// </summary>
        private void btCloseMonitor1_Click(object sender, EventArgs e)
        {
            // Each close button passes its zero-based window index, like the other per-window
            // buttons.
            closeMonitor(0);
        }
        /// <summary>
        /// 关闭监控窗口
        /// </summary>
        private void btCloseMonitor2_Click(object sender, EventArgs e)
        {
            closeMonitor(1);
        }
        /// <summary>
        /// 关闭监控窗口
        /// </summary>
        private void btCloseMonitor3_Click(object sender, EventArgs e)
        {
            closeMonitor(2);
        }
        /// <summary>
        /// 关闭监控窗口
        /// </summary>
        private void btCloseMonitor4_Click(object sender, EventArgs e)
        {
            closeMonitor(3);
        }
        /// <summary>
        /// 关闭视频窗口
        /// </summary>
        /// <param name="windowID"></param>
        private void closeMonitor(int windowID)
        {
            // Closing a window that is already free does nothing.
            if (devWindowUsing[windowID])
            {
                // The slot is freed first, so a later showMonitor can claim this window again.
                devWindowUsing[windowID] = false;
                // Only the monitor control is released here. A recording on this camera keeps
                // running in its hidden devRecs control, and the row keeps its kinescopeID and
                // recState, so reopening the camera shows "[监控][录像]".
                devMonitors[windowID].DisConnectAll();
                // 清空设备列表
                devMonitors[windowID].ClearDevs();
                // The row found is the camera this window was showing. If no row matches, the
                // controls are still cleared and the buttons reset.
                System.Data.DataRow[] tempDR = devInfoDS.Tables[0].Select("windowID=" + windowID.ToString());
                if (tempDR.Length > 0)
                {
                    // With windowID reset to -1, showMonitor will open this camera again, since it
                    // refuses rows whose windowID is 0 or more.
                    tempDR[0]["windowID"] = -1;
                    // 当前状态 is built from four-character tags. "[监控]" always comes first and "[录像]"
                    // always comes last, so dropping the first four characters removes only the
                    // monitor tag. Example: "[监控][录像]" becomes "[录像]", and "[监控]" becomes "",
                    // which is then shown as "[空闲]".
                    tempDR[0]["当前状态"] = tempDR[0]["当前状态"].ToString().Remove(0, 4);
                    if (tempDR[0]["当前状态"].ToString() == "")
                    {
                        tempDR[0]["当前状态"] = "[空闲]";
                    }
                    // Setting connectState to 空闲 keeps timerCheckBtState from polling a window
                    // that no longer holds this camera.
                    tempDR[0]["connectState"] = "空闲";
                }
                switch (windowID)
                {
                    case 0:
                        // After closing, the window shows 远程 with every button off until a camera
                        // is opened again.
                        setBtState1(false, true, false, false, false, false, false);
                        break;
                    case 1:
                        setBtState2(false, true, false, false, false, false, false);
                        break;
                    case 2:
                        setBtState3(false, true, false, false, false, false, false);
                        break;
                    case 3:
                        setBtState4(false, true, false, false, false, false, false);
                        break;
                }
            }
        }
        #endregion

        #region 翻转
        /// <summary>
        /// 翻转图像
        /// </summary>
        private void btTurn1_Click(object sender, EventArgs e)
        {
            // Each flip button passes its zero-based window index.
            turnImg(0);
        }
        /// <summary>
        /// 翻转图像
        /// </summary>
        private void btTurn2_Click(object sender, EventArgs e)
        {
            turnImg(1);
        }
        /// <summary>
        /// 翻转图像
        /// </summary>
        private void btTurn3_Click(object sender, EventArgs e)
        {
            turnImg(2);
        }
        /// <summary>
        /// 翻转图像
        /// </summary>
        private void btTurn4_Click(object sender, EventArgs e)
        {
            turnImg(3);
        }
        /// <summary>
        /// 翻转图像
        /// </summary>
        private void turnImg(int windowID)
        {
            // TurnImg toggles between 0 and 1: 0 becomes 1, and 1 becomes 0.
            devMonitors[windowID].TurnImg = (devMonitors[windowID].TurnImg + 1) % 2;
            // The control is flipped before the lookup, so the picture changes even if no row
            // matches. The row only records the new state.
            System.Data.DataRow[] tempDR = devInfoDS.Tables[0].Select("windowID=" + windowID.ToString());
            if (tempDR.Length > 0)
            {
                // The flip is saved on the row as "是" or "否", so reopening or reconnecting the
                // camera restores it.
                if (devMonitors[windowID].TurnImg == 1)
                {
                    tempDR[0]["turnImg"] = "是";
                }
                else
                {
                    tempDR[0]["turnImg"] = "否";
                }
            }
        }
        #endregion

        #region 截图
        /// <summary>
        /// 截图
        /// </summary>
        private void btCapture1_Click(object sender, EventArgs e)
        {
            // Each capture button passes its zero-based window index.
            caputre(0);
        }
        /// <summary>
        /// 截图
        /// </summary>
        private void btCapture2_Click(object sender, EventArgs e)
        {
            caputre(1);
        }
        /// <summary>
        /// 截图
        /// </summary>
        private void btCapture3_Click(object sender, EventArgs e)
        {
            caputre(2);
        }
        /// <summary>
        /// 截图
        /// </summary>
        private void btCapture4_Click(object sender, EventArgs e)
        {
            caputre(3);
        }
        /// <summary>
        /// 执行截图操作。
        /// </summary>
        /// <param name="windowID"></param>
        private void caputre(int windowID)
        {
            // Capture runs only when the control reports the same DevState that marks a window as
            // connected.
            if (devMonitors[windowID].DevState == 3)
            {
                if (tempBMPPath == "")
                {
                    // The capture goes to one fixed temporary file first. It is moved to the
                    // chosen name only after the save dialog returns OK.
                    tempBMPPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\tempPic.bmp";
                }
                devMonitors[windowID].Capture(tempBMPPath);
                // If the dialog is cancelled, the picture stays in the temporary file, and the
                // next capture uses the same path.
                if (saveBMPDialog.ShowDialog() == DialogResult.OK)
                {
                    string exportBMPFilePath = saveBMPDialog.FileName;
                    System.IO.FileInfo fileOperater = new System.IO.FileInfo(tempBMPPath);
                    try
                    {
                        fileOperater.MoveTo(exportBMPFilePath);
                    }
                    catch (Exception)
                    {
                        // FileInfo.MoveTo throws when the destination exists, so the existing file
                        // is deleted and the move is retried.
                        System.IO.FileInfo tempBMPFile = new System.IO.FileInfo(exportBMPFilePath);
                        tempBMPFile.Delete();
                        fileOperater.MoveTo(exportBMPFilePath);
                    }
                }
            }
        }
        #endregion

        #region 停止录像
        /// <summary>
        /// 停止录像
        /// </summary>
        private void btStopRec1_Click(object sender, EventArgs e)
        {
            // Each stop button passes its zero-based window index.
            stopRec(0);
        }
        /// <summary>
        /// 停止录像
        /// </summary>
        private void btStopRec2_Click(object sender, EventArgs e)
        {
            stopRec(1);
        }
        /// <summary>
        /// 停止录像
        /// </summary>
        private void btStopRec3_Click(object sender, EventArgs e)
        {
            stopRec(2);
        }
        /// <summary>
        /// 停止录像
        /// </summary>
        private void btStopRec4_Click(object sender, EventArgs e)
        {
            stopRec(3);
        }
        /// <summary>
        /// 停止录像
        /// </summary>
        /// <param name="windowID"></param>
        private void stopRec(int windowID)
        {
            // Nothing is stopped or released unless the user answers Yes.
            if (ClassLibraryData.ClassStaticData.ShowMessage("确实要停止录像？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // The row is found by the window's windowID. A recording can therefore be stopped
                // from here only while its camera's window is open.
                System.Data.DataRow[] tempDR = devInfoDS.Tables[0].Select("windowID=" + windowID.ToString());
                if (tempDR.Length > 0)
                {
                    // kinescopeID is read before it is reset to -1 below, since it is the only
                    // link to the hidden control and to its slot.
                    int tempDRIndex = int.Parse(tempDR[0]["kinescopeID"].ToString());
                    // StopRec and DisConnectAll run on the hidden control before its slot is
                    // marked free further down.
                    devRecs[tempDRIndex].StopRec();
                    devRecs[tempDRIndex].DisConnectAll();
                    // totalKinescope drops here and devKinescopeUsing is cleared below. Together
                    // these undo both changes that getKinescopeID made.
                    totalKinescope--;
                    tempDR[0]["recState"] = "空闲";
                    tempDR[0]["kinescopeID"] = -1;
                    // Dropping the last four characters removes the "[录像]" tag that startRec
                    // appended. Example: "[监控][录像]" becomes "[监控]". A lone "[录像]", left after the
                    // monitor window was closed, becomes "" and is replaced with "[空闲]".
                    tempDR[0]["当前状态"] = tempDR[0]["当前状态"].ToString().Remove(tempDR[0]["当前状态"].ToString().Length - 4, 4);
                    if (tempDR[0]["当前状态"].ToString() == "")
                    {
                        tempDR[0]["当前状态"] = "[空闲]";
                    }
                    devKinescopeUsing[tempDRIndex] = false;
                }
                switch (windowID)
                {
                    case 0:
                        // After stopping, the idle layout returns: switch, record, capture, flip
                        // and close on, stop off. The current radio selection is passed back, so
                        // it does not change.
                        setBtState1(true, radioBtWeb1.Checked, true, false, true, true, true);
                        break;
                    case 1:
                        setBtState2(true, radioBtWeb2.Checked, true, false, true, true, true);
                        break;
                    case 2:
                        setBtState3(true, radioBtWeb3.Checked, true, false, true, true, true);
                        break;
                    case 3:
                        setBtState4(true, radioBtWeb4.Checked, true, false, true, true, true);
                        break;
                }
            }
        }
        #endregion

        #region 单选按钮变化时
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtWeb1_Click(object sender, EventArgs e)
        {
            // Click, unlike CheckedChanged, is not raised when setBtState sets Checked from code,
            // so only a user's choice reconnects the window.
            if (radioBtWeb1.Checked)
            {
                // Clicking 远程 passes isLocal false, and clicking 本地 passes true.
                radioBtChange(0, false);

            }
        }
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtLocal1_Click(object sender, EventArgs e)
        {
            if (radioBtLocal1.Checked)
            {
                radioBtChange(0, true);
            }
        }
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtWeb2_Click(object sender, EventArgs e)
        {
            if (radioBtWeb2.Checked)
            {
                radioBtChange(1, false);
            }
        }
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtLocal2_Click(object sender, EventArgs e)
        {
            if (radioBtLocal2.Checked)
            {
                radioBtChange(1, true);
            }
        }
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtWeb3_Click(object sender, EventArgs e)
        {
            if (radioBtWeb3.Checked)
            {
                radioBtChange(2, false);
            }
        }
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtLocal3_Click(object sender, EventArgs e)
        {
            if (radioBtLocal3.Checked)
            {
                radioBtChange(2, true);
            }
        }
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtWeb4_Click(object sender, EventArgs e)
        {
            if (radioBtWeb4.Checked)
            {
                radioBtChange(3, false);
            }
        }
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtLocal4_Click(object sender, EventArgs e)
        {
            if (radioBtLocal4.Checked)
            {
                radioBtChange(3, true);
            }
        }
        /// <summary>
        /// 单选按钮变化时
        /// </summary>
        private void radioBtChange(int windowID, bool isLocal)
        {
            // Switching rebuilds the device with the new address and reconnects it. Record and
            // capture stay off until timerCheckBtState sees the connection again.
            System.Data.DataRow[] tempDR = devInfoDS.Tables[0].Select("windowID=" + windowID.ToString());
            if (tempDR.Length > 0)
            {
                // isLocal is written before addDev, which reads it to choose between 内网IP with 端口号
                // and 摄像机机身编号.
                if (isLocal)
                {
                    tempDR[0]["isLocal"] = "是";
                }
                else
                {
                    tempDR[0]["isLocal"] = "否";
                }
                // addDev disconnects and refills the same window control, so the old address is
                // dropped before the new one is connected.
                addDev(tempDR[0], true);
                // connectState returns to 正在连接 even from 已连通, so timerCheckBtState re-enables the
                // buttons only after the new address has connected.
                tempDR[0]["connectState"] = "正在连接";
                devMonitors[windowID].ConnectAll();
                if (tempDR[0]["turnImg"].ToString() == "")
                {
                    tempDR[0]["turnImg"] = tempDR[0]["翻转图像"];
                }
                // 如果翻转过图片则继续翻转。
                if (tempDR[0]["turnImg"].ToString() == "是")
                {
                    devMonitors[windowID].TurnImg = 1;
                }
                else
                {
                    devMonitors[windowID].TurnImg = 0;
                }
                switch (windowID)
                {
                    case 0:
                        // Record, stop, capture and flip stay off and close stays on until the new
                        // connection is seen.
                        setBtState1(true, radioBtWeb1.Checked, false, false, false, false, true);
                        break;
                    case 1:
                        setBtState2(true, radioBtWeb2.Checked, false, false, false, false, true);
                        break;
                    case 2:
                        setBtState3(true, radioBtWeb3.Checked, false, false, false, false, true);
                        break;
                    case 3:
                        setBtState4(true, radioBtWeb4.Checked, false, false, false, false, true);
                        break;
                }
                timerCheckBtState.Start();
            }
        }
        #endregion

        #region 演示店面
        /// <summary>
        /// 演示店面
        /// </summary>
        private void checkBoxLoadDemo_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is false while RefreshVidiconIDList or this handler sets Checked from code,
            // so only a user's click reloads the list.
            if (UserChangedDemoState)
            {
                string temInfo = "";
                // Reloading replaces devInfoDS together with its helper columns (windowID,
                // kinescopeID, recState). For that reason the switch is refused while any camera
                // is monitored or recording; otherwise open windows and held recording slots would
                // no longer be tied to any row.
                System.Data.DataRow[] tempDRs = devInfoDS.Tables.Count > 0 ? devInfoDS.Tables[0].Select("当前状态<>'[空闲]'") : new System.Data.DataRow[0];
                // The filter tests the displayed 当前状态 text, so a row tagged [监控], [录像] or both
                // blocks the switch. Example: a camera closed while recording shows [录像] and still
                // blocks it.
                if (tempDRs.Length > 0)
                {
                    // Clearing the flag lets the box be set back without this handler running
                    // again and reloading.
                    UserChangedDemoState = false;
                    // The box goes back to its state before the user's click. Example: ticking it
                    // while one camera records sets Checked back to false, and the list stays as
                    // it was.
                    checkBoxLoadDemo.Checked = !checkBoxLoadDemo.Checked;
                    UserChangedDemoState = true;
                    for (int i = 0; i < tempDRs.Length; i++)
                    {
                        // Each working camera is listed on its own line, after an asterisk.
                        temInfo = temInfo + "*  " + tempDRs[i]["摄像机名称"].ToString() + "\n";
                    }
                    // The heading is inserted at the front after the list is built, and the
                    // closing note is appended at the end.
                    temInfo = temInfo.Insert(0, "以下摄像头正在工作：\n\n");
                    temInfo = temInfo.Insert(temInfo.Length, "\n只有所有的摄像头都处于空闲状态时才允许执行此操作！");
                    ClassLibraryData.ClassStaticData.ShowMessage(this, temInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Checked loads the full demo list and unchecked loads the user's own list.
                    // Either reload resets every helper column through RefreshVidiconIDList.
                    if (checkBoxLoadDemo.Checked)
                    {
                        RefreshVidiconIDList("All");
                    }
                    else
                    {
                        RefreshVidiconIDList("User");
                    }
                }
            }
        }
        #endregion

        #region 初始化设备集
        /// <summary>
        /// 重新整理控件。
        /// </summary>
        private void refreshCloseAll()
        {

        }
        #endregion

        #region 清理全部设备
        private void FrmMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            string temInfo = "";
            // Rows still waiting in 申请录像 count as recording too and are stopped with the rest.
            System.Data.DataRow[] tempDRs = devInfoDS.Tables.Count > 0 ? devInfoDS.Tables[0].Select("recState<>'空闲'") : new System.Data.DataRow[0];
            // With no camera recording, nothing is asked and the close goes ahead.
            if (tempDRs.Length > 0)
            {
                for (int i = 0; i < tempDRs.Length; i++)
                {
                    temInfo = temInfo + "*  " + tempDRs[i]["摄像机名称"].ToString() + "\n";
                }
                temInfo = temInfo.Insert(0, "以下摄像头正在录像：\n\n");
                temInfo = temInfo.Insert(temInfo.Length, "\n关闭窗体将停止所有录像,是否关闭窗体");
                if (ClassLibraryData.ClassStaticData.ShowMessage(this, temInfo, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    // Cancelling the close leaves every recording running.
                    e.Cancel = true;
                    return;
                }
                // Each recording's hidden control is stopped and disconnected. The rows and slot
                // counters are not changed here.
                for (int i = 0; i < tempDRs.Length; i++)
                {
                    // Rows still in 申请录像 also hold a kinescopeID set by startRec, so every row
                    // found has an index from 0 to 19.
                    int tempDRIndex = int.Parse((tempDRs[i]["kinescopeID"].ToString()));
                    devRecs[tempDRIndex].StopRec();
                    devRecs[tempDRIndex].DisConnectAll();
                }
            }
        }
        #endregion

        #region 双击监控打开监视

        /// <summary>
        /// 设备双击打开监视窗口。
        /// </summary>
        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string temDevIDStr = "";
            // Double-clicks on the header row (index -1) are ignored.
            if (e.RowIndex >= 0)
            {
                // The grid column is named 摄像头名称 but bound to 摄像机名称. showMonitor turns a null
                // value into an empty name.
                temDevIDStr = dataGridViewList["摄像头名称", e.RowIndex].Value as string;
                showMonitor(temDevIDStr);
            }
        }
        #endregion

        #region 刷新列布局
        /// <summary>
        /// 大小改变时
        /// </summary>
        private void dataGridViewList_Resize(object sender, EventArgs e)
        {
            // The Layoutting flag keeps a width change made during ResizeDataGridView from running
            // the resize again through ColumnWidthChanged.
            Layoutting = true;
            ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
            // Layoutting is cleared after the call, so a column the user drags later still
            // triggers a new layout.
            Layoutting = false;
        }
        /// <summary>
        /// 列改变时
        /// </summary>
        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!Layoutting)
            {
                Layoutting = true;
                ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref dataGridViewList);
                Layoutting = false;
            }
        }
        /// <summary>
        /// 排序后
        /// </summary>
        private void dataGridViewList_Sorted(object sender, EventArgs e)
        {
            // Sorting moves rows, so the current cell is set back to the record whose key
            // dataGridViewList_MouseDown saved.
            SetListFoucs();
        }
        /// <summary>
        /// 设置行
        /// </summary>
        private void SetListFoucs()
        {
            // Selects the first row whose first cell matches CurrentKeyValue.
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                // Column 0 is the 摄像头名称 column, so the key compared here is the camera name. The
                // first matching row wins.
                if (dataGridViewList[0, i].Value.ToString() == CurrentKeyValue)
                {
                    // With FullRowSelect, setting CurrentCell also moves the row selection to that
                    // record.
                    this.dataGridViewList.CurrentCell = dataGridViewList[0, i];
                    break;
                }
            }
        }
        #endregion
        #region 双击列
        /// <summary>
        /// 双击列
        /// </summary>
        private void dataGridViewList_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press on a column header saves the key. Presses on cells leave
            // CurrentKeyValue as it was.
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTest = dataGridViewList.HitTest(e.X, e.Y);
                if (hitTest.Type == DataGridViewHitTestType.ColumnHeader && dataGridViewList.CurrentCell != null)
                {
                    // The first-column value of the current row is saved on a header click, before
                    // the sort, so dataGridViewList_Sorted can reselect the same record.
                    CurrentKeyValue = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value as string;
                }
            }
        }

        /// <summary>
        /// 监控画面第一次得到焦点
        /// </summary>
        private void AxRemote1_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 监控画面时得到焦点
        /// </summary>
        private void AxRemote1_Leave(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 鼠标悬停在DataGridView
        /// </summary>
        private void dataGridViewList_MouseHover(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 鼠标进入DataGridView的单元格
        /// </summary>
        private void dataGridViewList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Entering a header cell (row -1) keeps the last row index.
                currentRowIndex = e.RowIndex;
            }
            if (currentRowIndex >= 0)
            {
                // 当前状态 is read from the grid cell, which is bound to the row's 当前状态 column and so
                // follows every state change.
                string curState = dataGridViewList["当前状态", currentRowIndex].Value.ToString();
                // The tip appears only for idle cameras, at the mouse position recorded in
                // dataGridViewList_MouseMove.
                if (curState.Equals("[空闲]"))
                {
                    // 设定提示标签的位置。
                    labelKeyTip.Left = currentX;
                    labelKeyTip.Top = currentY;
                    labelKeyTip.Visible = true;
                }
            }
        }
        /// <summary>
        /// 离开DataGridView的单元格
        /// </summary>
        private void dataGridViewList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving any cell resets the row and hides the tip. The next CellMouseEnter decides
            // whether to show it again.
            currentRowIndex = -1;
            // 隐藏提示标签。
            labelKeyTip.Visible = false;
        }
        /// <summary>
        /// 在DataGridView的单元格内移动
        /// </summary>
        private void dataGridViewList_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report row -1, so moving over the header sets currentRowIndex to -1.
            if (e.RowIndex != currentRowIndex)
            {
                currentRowIndex = e.RowIndex;
            }
        }
        /// <summary>
        /// dataGridViewList的MouseMove事件
        /// </summary>
        private void dataGridViewList_MouseMove(object sender, MouseEventArgs e)
        {
            // The 20-pixel offset places the tip below and to the right of the cursor.
            currentX = e.X + 20;
            currentY = e.Y + 20;
        }

        /// <summary>
        /// “F1”按键事件
        /// </summary>
        private void FrmMonitor_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so F1 reaches this handler even when a child control
            // has focus.
            if (e.KeyCode == Keys.F1)
            {
                ClassLibraryHelp.Help.FormHelp formHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                formHelp.ShowDialog();
            }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the three timers, which were created with it as their container, so
            // disposing it disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMonitor));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.groupBox4 = new GroupBox();
            this.AxRemote4 = new AxAxRemoteProj1.AxAxRemote();
            this.btCloseMonitor4 = new Button();
            this.radioBtLocal4 = new RadioButton();
            this.radioBtWeb4 = new RadioButton();
            this.btCapture4 = new Button();
            this.btTurn4 = new Button();
            this.btStopRec4 = new Button();
            this.btStartRec4 = new Button();
            this.groupBox3 = new GroupBox();
            this.AxRemote3 = new AxAxRemoteProj1.AxAxRemote();
            this.btCloseMonitor3 = new Button();
            this.radioBtLocal3 = new RadioButton();
            this.radioBtWeb3 = new RadioButton();
            this.btCapture3 = new Button();
            this.btTurn3 = new Button();
            this.btStopRec3 = new Button();
            this.btStartRec3 = new Button();
            this.groupBox2 = new GroupBox();
            this.AxRemote2 = new AxAxRemoteProj1.AxAxRemote();
            this.btCloseMonitor2 = new Button();
            this.radioBtLocal2 = new RadioButton();
            this.radioBtWeb2 = new RadioButton();
            this.btCapture2 = new Button();
            this.btTurn2 = new Button();
            this.btStopRec2 = new Button();
            this.btStartRec2 = new Button();
            this.groupBox1 = new GroupBox();
            this.AxRemote1 = new AxAxRemoteProj1.AxAxRemote();
            this.btCloseMonitor1 = new Button();
            this.radioBtLocal1 = new RadioButton();
            this.radioBtWeb1 = new RadioButton();
            this.btCapture1 = new Button();
            this.btTurn1 = new Button();
            this.btStopRec1 = new Button();
            this.btStartRec1 = new Button();
            this.axAxRemote16 = new AxAxRemoteProj1.AxAxRemote();
            this.timerRec = new Timer(this.components);
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.timerCheckBtState = new Timer(this.components);
            this.buttonClose = new Button();
            this.buttonHelp = new Button();
            this.checkBoxLoadDemo = new CheckBox();
            this.timerRecCheck = new Timer(this.components);
            this.dataGridViewList = new DataGridView();
            this.摄像头名称 = new DataGridViewTextBoxColumn();
            this.当前状态 = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.axAxRemote1 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote2 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote3 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote4 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote5 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote6 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote7 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote8 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote9 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote10 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote11 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote12 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote13 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote14 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote15 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote17 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote18 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote19 = new AxAxRemoteProj1.AxAxRemote();
            this.axAxRemote20 = new AxAxRemoteProj1.AxAxRemote();
            this.labelKeyTip = new Label();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxRemote4)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxRemote3)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxRemote2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxRemote1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote20)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.AxRemote4);
            this.groupBox4.Controls.Add(this.btCloseMonitor4);
            this.groupBox4.Controls.Add(this.radioBtLocal4);
            this.groupBox4.Controls.Add(this.radioBtWeb4);
            this.groupBox4.Controls.Add(this.btCapture4);
            this.groupBox4.Controls.Add(this.btTurn4);
            this.groupBox4.Controls.Add(this.btStopRec4);
            this.groupBox4.Controls.Add(this.btStartRec4);
            this.groupBox4.Location = new System.Drawing.Point(537, 300);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(342, 298);
            this.groupBox4.TabIndex = 512;
            this.groupBox4.TabStop = false;
            // 
            // AxRemote4
            // 
            this.AxRemote4.Location = new System.Drawing.Point(6, 14);
            this.AxRemote4.Name = "AxRemote4";
            this.AxRemote4.OcxState = ((AxHost.State)(resources.GetObject("AxRemote4.OcxState")));
            this.AxRemote4.Size = new System.Drawing.Size(329, 257);
            this.AxRemote4.TabIndex = 35;
            // 
            // btCloseMonitor4
            // 
            this.btCloseMonitor4.Enabled = false;
            this.btCloseMonitor4.Location = new System.Drawing.Point(296, 272);
            this.btCloseMonitor4.Name = "btCloseMonitor4";
            this.btCloseMonitor4.Size = new System.Drawing.Size(37, 22);
            this.btCloseMonitor4.TabIndex = 34;
            this.btCloseMonitor4.Text = "关闭";
            this.btCloseMonitor4.UseVisualStyleBackColor = true;
            this.btCloseMonitor4.Click += new System.EventHandler(this.btCloseMonitor4_Click);
            // 
            // radioBtLocal4
            // 
            this.radioBtLocal4.AutoSize = true;
            this.radioBtLocal4.Enabled = false;
            this.radioBtLocal4.Location = new System.Drawing.Point(61, 275);
            this.radioBtLocal4.Name = "radioBtLocal4";
            this.radioBtLocal4.Size = new System.Drawing.Size(47, 16);
            this.radioBtLocal4.TabIndex = 33;
            this.radioBtLocal4.TabStop = true;
            this.radioBtLocal4.Text = "本地";
            this.radioBtLocal4.UseVisualStyleBackColor = true;
            this.radioBtLocal4.Click += new System.EventHandler(this.radioBtLocal4_Click);
            // 
            // radioBtWeb4
            // 
            this.radioBtWeb4.AutoSize = true;
            this.radioBtWeb4.Checked = true;
            this.radioBtWeb4.Enabled = false;
            this.radioBtWeb4.Location = new System.Drawing.Point(6, 275);
            this.radioBtWeb4.Name = "radioBtWeb4";
            this.radioBtWeb4.Size = new System.Drawing.Size(47, 16);
            this.radioBtWeb4.TabIndex = 32;
            this.radioBtWeb4.TabStop = true;
            this.radioBtWeb4.Text = "远程";
            this.radioBtWeb4.UseVisualStyleBackColor = true;
            this.radioBtWeb4.Click += new System.EventHandler(this.radioBtWeb4_Click);
            this.radioBtWeb4.EnabledChanged += new System.EventHandler(this.radioBtWeb4_EnabledChanged);
            // 
            // btCapture4
            // 
            this.btCapture4.Enabled = false;
            this.btCapture4.Location = new System.Drawing.Point(222, 272);
            this.btCapture4.Name = "btCapture4";
            this.btCapture4.Size = new System.Drawing.Size(37, 22);
            this.btCapture4.TabIndex = 27;
            this.btCapture4.Text = "抓图";
            this.btCapture4.UseVisualStyleBackColor = true;
            this.btCapture4.Click += new System.EventHandler(this.btCapture4_Click);
            // 
            // btTurn4
            // 
            this.btTurn4.Enabled = false;
            this.btTurn4.Location = new System.Drawing.Point(259, 272);
            this.btTurn4.Name = "btTurn4";
            this.btTurn4.Size = new System.Drawing.Size(37, 22);
            this.btTurn4.TabIndex = 28;
            this.btTurn4.Text = "翻转";
            this.btTurn4.UseVisualStyleBackColor = true;
            this.btTurn4.Click += new System.EventHandler(this.btTurn4_Click);
            // 
            // btStopRec4
            // 
            this.btStopRec4.Enabled = false;
            this.btStopRec4.Location = new System.Drawing.Point(185, 272);
            this.btStopRec4.Name = "btStopRec4";
            this.btStopRec4.Size = new System.Drawing.Size(37, 22);
            this.btStopRec4.TabIndex = 26;
            this.btStopRec4.Text = "停止";
            this.btStopRec4.UseVisualStyleBackColor = true;
            this.btStopRec4.Click += new System.EventHandler(this.btStopRec4_Click);
            // 
            // btStartRec4
            // 
            this.btStartRec4.Enabled = false;
            this.btStartRec4.Location = new System.Drawing.Point(148, 272);
            this.btStartRec4.Name = "btStartRec4";
            this.btStartRec4.Size = new System.Drawing.Size(37, 22);
            this.btStartRec4.TabIndex = 25;
            this.btStartRec4.Text = "录像";
            this.btStartRec4.UseVisualStyleBackColor = true;
            this.btStartRec4.Click += new System.EventHandler(this.btStartRec4_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.AxRemote3);
            this.groupBox3.Controls.Add(this.btCloseMonitor3);
            this.groupBox3.Controls.Add(this.radioBtLocal3);
            this.groupBox3.Controls.Add(this.radioBtWeb3);
            this.groupBox3.Controls.Add(this.btCapture3);
            this.groupBox3.Controls.Add(this.btTurn3);
            this.groupBox3.Controls.Add(this.btStopRec3);
            this.groupBox3.Controls.Add(this.btStartRec3);
            this.groupBox3.Location = new System.Drawing.Point(185, 300);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(342, 298);
            this.groupBox3.TabIndex = 511;
            this.groupBox3.TabStop = false;
            // 
            // AxRemote3
            // 
            this.AxRemote3.Location = new System.Drawing.Point(6, 14);
            this.AxRemote3.Name = "AxRemote3";
            this.AxRemote3.OcxState = ((AxHost.State)(resources.GetObject("AxRemote3.OcxState")));
            this.AxRemote3.Size = new System.Drawing.Size(329, 257);
            this.AxRemote3.TabIndex = 31;
            // 
            // btCloseMonitor3
            // 
            this.btCloseMonitor3.Enabled = false;
            this.btCloseMonitor3.Location = new System.Drawing.Point(299, 272);
            this.btCloseMonitor3.Name = "btCloseMonitor3";
            this.btCloseMonitor3.Size = new System.Drawing.Size(37, 22);
            this.btCloseMonitor3.TabIndex = 30;
            this.btCloseMonitor3.Text = "关闭";
            this.btCloseMonitor3.UseVisualStyleBackColor = true;
            this.btCloseMonitor3.Click += new System.EventHandler(this.btCloseMonitor3_Click);
            // 
            // radioBtLocal3
            // 
            this.radioBtLocal3.AutoSize = true;
            this.radioBtLocal3.Enabled = false;
            this.radioBtLocal3.Location = new System.Drawing.Point(60, 275);
            this.radioBtLocal3.Name = "radioBtLocal3";
            this.radioBtLocal3.Size = new System.Drawing.Size(47, 16);
            this.radioBtLocal3.TabIndex = 29;
            this.radioBtLocal3.TabStop = true;
            this.radioBtLocal3.Text = "本地";
            this.radioBtLocal3.UseVisualStyleBackColor = true;
            this.radioBtLocal3.Click += new System.EventHandler(this.radioBtLocal3_Click);
            // 
            // radioBtWeb3
            // 
            this.radioBtWeb3.AutoSize = true;
            this.radioBtWeb3.Checked = true;
            this.radioBtWeb3.Enabled = false;
            this.radioBtWeb3.Location = new System.Drawing.Point(6, 275);
            this.radioBtWeb3.Name = "radioBtWeb3";
            this.radioBtWeb3.Size = new System.Drawing.Size(47, 16);
            this.radioBtWeb3.TabIndex = 28;
            this.radioBtWeb3.TabStop = true;
            this.radioBtWeb3.Text = "远程";
            this.radioBtWeb3.UseVisualStyleBackColor = true;
            this.radioBtWeb3.Click += new System.EventHandler(this.radioBtWeb3_Click);
            this.radioBtWeb3.EnabledChanged += new System.EventHandler(this.radioBtWeb3_EnabledChanged);
            // 
            // btCapture3
            // 
            this.btCapture3.Enabled = false;
            this.btCapture3.Location = new System.Drawing.Point(225, 272);
            this.btCapture3.Name = "btCapture3";
            this.btCapture3.Size = new System.Drawing.Size(37, 22);
            this.btCapture3.TabIndex = 23;
            this.btCapture3.Text = "抓图";
            this.btCapture3.UseVisualStyleBackColor = true;
            this.btCapture3.Click += new System.EventHandler(this.btCapture3_Click);
            // 
            // btTurn3
            // 
            this.btTurn3.Enabled = false;
            this.btTurn3.Location = new System.Drawing.Point(262, 272);
            this.btTurn3.Name = "btTurn3";
            this.btTurn3.Size = new System.Drawing.Size(37, 22);
            this.btTurn3.TabIndex = 24;
            this.btTurn3.Text = "翻转";
            this.btTurn3.UseVisualStyleBackColor = true;
            this.btTurn3.Click += new System.EventHandler(this.btTurn3_Click);
            // 
            // btStopRec3
            // 
            this.btStopRec3.Enabled = false;
            this.btStopRec3.Location = new System.Drawing.Point(188, 272);
            this.btStopRec3.Name = "btStopRec3";
            this.btStopRec3.Size = new System.Drawing.Size(37, 22);
            this.btStopRec3.TabIndex = 22;
            this.btStopRec3.Text = "停止";
            this.btStopRec3.UseVisualStyleBackColor = true;
            this.btStopRec3.Click += new System.EventHandler(this.btStopRec3_Click);
            // 
            // btStartRec3
            // 
            this.btStartRec3.Enabled = false;
            this.btStartRec3.Location = new System.Drawing.Point(150, 272);
            this.btStartRec3.Name = "btStartRec3";
            this.btStartRec3.Size = new System.Drawing.Size(37, 22);
            this.btStartRec3.TabIndex = 20;
            this.btStartRec3.Text = "录像";
            this.btStartRec3.UseVisualStyleBackColor = true;
            this.btStartRec3.Click += new System.EventHandler(this.btStartRec3_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.AxRemote2);
            this.groupBox2.Controls.Add(this.btCloseMonitor2);
            this.groupBox2.Controls.Add(this.radioBtLocal2);
            this.groupBox2.Controls.Add(this.radioBtWeb2);
            this.groupBox2.Controls.Add(this.btCapture2);
            this.groupBox2.Controls.Add(this.btTurn2);
            this.groupBox2.Controls.Add(this.btStopRec2);
            this.groupBox2.Controls.Add(this.btStartRec2);
            this.groupBox2.Location = new System.Drawing.Point(537, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 298);
            this.groupBox2.TabIndex = 510;
            this.groupBox2.TabStop = false;
            // 
            // AxRemote2
            // 
            this.AxRemote2.Location = new System.Drawing.Point(6, 10);
            this.AxRemote2.Name = "AxRemote2";
            this.AxRemote2.OcxState = ((AxHost.State)(resources.GetObject("AxRemote2.OcxState")));
            this.AxRemote2.Size = new System.Drawing.Size(329, 257);
            this.AxRemote2.TabIndex = 25;
            // 
            // btCloseMonitor2
            // 
            this.btCloseMonitor2.Enabled = false;
            this.btCloseMonitor2.Location = new System.Drawing.Point(296, 273);
            this.btCloseMonitor2.Name = "btCloseMonitor2";
            this.btCloseMonitor2.Size = new System.Drawing.Size(37, 22);
            this.btCloseMonitor2.TabIndex = 24;
            this.btCloseMonitor2.Text = "关闭";
            this.btCloseMonitor2.UseVisualStyleBackColor = true;
            this.btCloseMonitor2.Click += new System.EventHandler(this.btCloseMonitor2_Click);
            // 
            // radioBtLocal2
            // 
            this.radioBtLocal2.AutoSize = true;
            this.radioBtLocal2.Enabled = false;
            this.radioBtLocal2.Location = new System.Drawing.Point(61, 276);
            this.radioBtLocal2.Name = "radioBtLocal2";
            this.radioBtLocal2.Size = new System.Drawing.Size(47, 16);
            this.radioBtLocal2.TabIndex = 23;
            this.radioBtLocal2.TabStop = true;
            this.radioBtLocal2.Text = "本地";
            this.radioBtLocal2.UseVisualStyleBackColor = true;
            this.radioBtLocal2.Click += new System.EventHandler(this.radioBtLocal2_Click);
            // 
            // radioBtWeb2
            // 
            this.radioBtWeb2.AutoSize = true;
            this.radioBtWeb2.Checked = true;
            this.radioBtWeb2.Enabled = false;
            this.radioBtWeb2.Location = new System.Drawing.Point(6, 276);
            this.radioBtWeb2.Name = "radioBtWeb2";
            this.radioBtWeb2.Size = new System.Drawing.Size(47, 16);
            this.radioBtWeb2.TabIndex = 22;
            this.radioBtWeb2.TabStop = true;
            this.radioBtWeb2.Text = "远程";
            this.radioBtWeb2.UseVisualStyleBackColor = true;
            this.radioBtWeb2.Click += new System.EventHandler(this.radioBtWeb2_Click);
            this.radioBtWeb2.EnabledChanged += new System.EventHandler(this.radioBtWeb2_EnabledChanged);
            // 
            // btCapture2
            // 
            this.btCapture2.Enabled = false;
            this.btCapture2.Location = new System.Drawing.Point(222, 273);
            this.btCapture2.Name = "btCapture2";
            this.btCapture2.Size = new System.Drawing.Size(37, 22);
            this.btCapture2.TabIndex = 16;
            this.btCapture2.Text = "抓图";
            this.btCapture2.UseVisualStyleBackColor = true;
            this.btCapture2.Click += new System.EventHandler(this.btCapture2_Click);
            // 
            // btTurn2
            // 
            this.btTurn2.Enabled = false;
            this.btTurn2.Location = new System.Drawing.Point(259, 273);
            this.btTurn2.Name = "btTurn2";
            this.btTurn2.Size = new System.Drawing.Size(37, 22);
            this.btTurn2.TabIndex = 18;
            this.btTurn2.Text = "翻转";
            this.btTurn2.UseVisualStyleBackColor = true;
            this.btTurn2.Click += new System.EventHandler(this.btTurn2_Click);
            // 
            // btStopRec2
            // 
            this.btStopRec2.DialogResult = DialogResult.Cancel;
            this.btStopRec2.Enabled = false;
            this.btStopRec2.Location = new System.Drawing.Point(185, 273);
            this.btStopRec2.Name = "btStopRec2";
            this.btStopRec2.Size = new System.Drawing.Size(37, 22);
            this.btStopRec2.TabIndex = 12;
            this.btStopRec2.Text = "停止";
            this.btStopRec2.UseVisualStyleBackColor = true;
            this.btStopRec2.Click += new System.EventHandler(this.btStopRec2_Click);
            // 
            // btStartRec2
            // 
            this.btStartRec2.Enabled = false;
            this.btStartRec2.Location = new System.Drawing.Point(148, 273);
            this.btStartRec2.Name = "btStartRec2";
            this.btStartRec2.Size = new System.Drawing.Size(37, 22);
            this.btStartRec2.TabIndex = 10;
            this.btStartRec2.Text = "录像";
            this.btStartRec2.UseVisualStyleBackColor = true;
            this.btStartRec2.Click += new System.EventHandler(this.btStartRec2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.AxRemote1);
            this.groupBox1.Controls.Add(this.btCloseMonitor1);
            this.groupBox1.Controls.Add(this.radioBtLocal1);
            this.groupBox1.Controls.Add(this.radioBtWeb1);
            this.groupBox1.Controls.Add(this.btCapture1);
            this.groupBox1.Controls.Add(this.btTurn1);
            this.groupBox1.Controls.Add(this.btStopRec1);
            this.groupBox1.Controls.Add(this.btStartRec1);
            this.groupBox1.Controls.Add(this.axAxRemote16);
            this.groupBox1.Location = new System.Drawing.Point(186, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(342, 298);
            this.groupBox1.TabIndex = 509;
            this.groupBox1.TabStop = false;
            // 
            // AxRemote1
            // 
            this.AxRemote1.Location = new System.Drawing.Point(6, 14);
            this.AxRemote1.Name = "AxRemote1";
            this.AxRemote1.OcxState = ((AxHost.State)(resources.GetObject("AxRemote1.OcxState")));
            this.AxRemote1.Size = new System.Drawing.Size(329, 257);
            this.AxRemote1.TabIndex = 27;
            // 
            // btCloseMonitor1
            // 
            this.btCloseMonitor1.Enabled = false;
            this.btCloseMonitor1.Location = new System.Drawing.Point(298, 273);
            this.btCloseMonitor1.Name = "btCloseMonitor1";
            this.btCloseMonitor1.Size = new System.Drawing.Size(37, 22);
            this.btCloseMonitor1.TabIndex = 26;
            this.btCloseMonitor1.Text = "关闭";
            this.btCloseMonitor1.UseVisualStyleBackColor = true;
            this.btCloseMonitor1.Click += new System.EventHandler(this.btCloseMonitor1_Click);
            // 
            // radioBtLocal1
            // 
            this.radioBtLocal1.AutoSize = true;
            this.radioBtLocal1.Enabled = false;
            this.radioBtLocal1.Location = new System.Drawing.Point(60, 276);
            this.radioBtLocal1.Name = "radioBtLocal1";
            this.radioBtLocal1.Size = new System.Drawing.Size(47, 16);
            this.radioBtLocal1.TabIndex = 25;
            this.radioBtLocal1.TabStop = true;
            this.radioBtLocal1.Text = "本地";
            this.radioBtLocal1.UseVisualStyleBackColor = true;
            this.radioBtLocal1.Click += new System.EventHandler(this.radioBtLocal1_Click);
            // 
            // radioBtWeb1
            // 
            this.radioBtWeb1.AutoSize = true;
            this.radioBtWeb1.Checked = true;
            this.radioBtWeb1.Enabled = false;
            this.radioBtWeb1.Location = new System.Drawing.Point(6, 276);
            this.radioBtWeb1.Name = "radioBtWeb1";
            this.radioBtWeb1.Size = new System.Drawing.Size(47, 16);
            this.radioBtWeb1.TabIndex = 24;
            this.radioBtWeb1.TabStop = true;
            this.radioBtWeb1.Text = "远程";
            this.radioBtWeb1.UseVisualStyleBackColor = true;
            this.radioBtWeb1.Click += new System.EventHandler(this.radioBtWeb1_Click);
            this.radioBtWeb1.EnabledChanged += new System.EventHandler(this.radioBtWeb1_EnabledChanged);
            // 
            // btCapture1
            // 
            this.btCapture1.Enabled = false;
            this.btCapture1.Location = new System.Drawing.Point(224, 273);
            this.btCapture1.Name = "btCapture1";
            this.btCapture1.Size = new System.Drawing.Size(37, 22);
            this.btCapture1.TabIndex = 5;
            this.btCapture1.Text = "抓图";
            this.btCapture1.UseVisualStyleBackColor = true;
            this.btCapture1.Click += new System.EventHandler(this.btCapture1_Click);
            // 
            // btTurn1
            // 
            this.btTurn1.Enabled = false;
            this.btTurn1.Location = new System.Drawing.Point(261, 273);
            this.btTurn1.Name = "btTurn1";
            this.btTurn1.Size = new System.Drawing.Size(37, 22);
            this.btTurn1.TabIndex = 7;
            this.btTurn1.Text = "翻转";
            this.btTurn1.UseVisualStyleBackColor = true;
            this.btTurn1.Click += new System.EventHandler(this.btTurn1_Click);
            // 
            // btStopRec1
            // 
            this.btStopRec1.DialogResult = DialogResult.Cancel;
            this.btStopRec1.Enabled = false;
            this.btStopRec1.Location = new System.Drawing.Point(187, 273);
            this.btStopRec1.Name = "btStopRec1";
            this.btStopRec1.Size = new System.Drawing.Size(37, 22);
            this.btStopRec1.TabIndex = 2;
            this.btStopRec1.Text = "停止";
            this.btStopRec1.UseVisualStyleBackColor = true;
            this.btStopRec1.Click += new System.EventHandler(this.btStopRec1_Click);
            // 
            // btStartRec1
            // 
            this.btStartRec1.Enabled = false;
            this.btStartRec1.Location = new System.Drawing.Point(150, 273);
            this.btStartRec1.Name = "btStartRec1";
            this.btStartRec1.Size = new System.Drawing.Size(37, 22);
            this.btStartRec1.TabIndex = 1;
            this.btStartRec1.Text = "录像";
            this.btStartRec1.UseVisualStyleBackColor = true;
            this.btStartRec1.Click += new System.EventHandler(this.btStartRec1_Click);
            // 
            // axAxRemote16
            // 
            this.axAxRemote16.Location = new System.Drawing.Point(341, 0);
            this.axAxRemote16.Name = "axAxRemote16";
            this.axAxRemote16.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote16.OcxState")));
            this.axAxRemote16.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote16.TabIndex = 554;
            this.axAxRemote16.Visible = false;
            // 
            // timerRec
            // 
            this.timerRec.Interval = 60000;
            this.timerRec.Tick += new System.EventHandler(this.timerRec_Tick);
            // 
            // timerCheckBtState
            // 
            this.timerCheckBtState.Interval = 3000;
            this.timerCheckBtState.Tick += new System.EventHandler(this.timerCheckBtState_Tick);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(791, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 23);
            this.buttonClose.TabIndex = 514;
            this.buttonClose.Tag = "60";
            this.buttonClose.Text = "关闭&Q";
            this.buttonClose.Visible = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Location = new System.Drawing.Point(697, 3);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 23);
            this.buttonHelp.TabIndex = 513;
            this.buttonHelp.Tag = "40";
            this.buttonHelp.Text = "帮助&H";
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Visible = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // checkBoxLoadDemo
            // 
            this.checkBoxLoadDemo.AutoSize = true;
            this.checkBoxLoadDemo.Location = new System.Drawing.Point(8, 576);
            this.checkBoxLoadDemo.Name = "checkBoxLoadDemo";
            this.checkBoxLoadDemo.Size = new System.Drawing.Size(96, 16);
            this.checkBoxLoadDemo.TabIndex = 536;
            this.checkBoxLoadDemo.Text = "显示演示店铺";
            this.checkBoxLoadDemo.UseVisualStyleBackColor = true;
            this.checkBoxLoadDemo.CheckedChanged += new System.EventHandler(this.checkBoxLoadDemo_CheckedChanged);
            // 
            // timerRecCheck
            // 
            this.timerRecCheck.Interval = 3000;
            this.timerRecCheck.Tick += new System.EventHandler(this.timerRecCheck_Tick);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewList.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridViewList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridViewList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] {
            this.摄像头名称,
            this.当前状态});
            this.dataGridViewList.Location = new System.Drawing.Point(8, 7);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersWidth = 15;
            this.dataGridViewList.RowTemplate.Height = 23;
            this.dataGridViewList.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new System.Drawing.Size(166, 564);
            this.dataGridViewList.TabIndex = 537;
            this.dataGridViewList.Text = "dataGridView1";
            this.dataGridViewList.MouseDown += new MouseEventHandler(this.dataGridViewList_MouseDown);
            this.dataGridViewList.CellMouseLeave += new DataGridViewCellEventHandler(this.dataGridViewList_CellMouseLeave);
            this.dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            this.dataGridViewList.MouseMove += new MouseEventHandler(this.dataGridViewList_MouseMove);
            this.dataGridViewList.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dataGridViewList_CellMouseMove);
            this.dataGridViewList.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellContentDoubleClick);
            this.dataGridViewList.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridViewList_CellMouseEnter);
            this.dataGridViewList.Sorted += new System.EventHandler(this.dataGridViewList_Sorted);
            this.dataGridViewList.MouseHover += new System.EventHandler(this.dataGridViewList_MouseHover);
            this.dataGridViewList.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGridViewList_ColumnWidthChanged);
            this.dataGridViewList.Resize += new System.EventHandler(this.dataGridViewList_Resize);
            // 
            // 摄像头名称
            // 
            this.摄像头名称.DataPropertyName = "摄像机名称";
            this.摄像头名称.HeaderText = "摄像机名称";
            this.摄像头名称.Name = "摄像头名称";
            this.摄像头名称.ReadOnly = true;
            // 
            // 当前状态
            // 
            this.当前状态.DataPropertyName = "当前状态";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.当前状态.DefaultCellStyle = dataGridViewCellStyle3;
            this.当前状态.HeaderText = "当前状态";
            this.当前状态.Name = "当前状态";
            this.当前状态.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 12);
            this.label1.TabIndex = 538;
            this.label1.Text = "摄像机列表（双击摄像机打开监控画面）";
            this.label1.Visible = false;
            // 
            // axAxRemote1
            // 
            this.axAxRemote1.Location = new System.Drawing.Point(36, 3);
            this.axAxRemote1.Name = "axAxRemote1";
            this.axAxRemote1.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote1.OcxState")));
            this.axAxRemote1.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote1.TabIndex = 539;
            this.axAxRemote1.Visible = false;
            // 
            // axAxRemote2
            // 
            this.axAxRemote2.Location = new System.Drawing.Point(69, 3);
            this.axAxRemote2.Name = "axAxRemote2";
            this.axAxRemote2.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote2.OcxState")));
            this.axAxRemote2.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote2.TabIndex = 540;
            this.axAxRemote2.Visible = false;
            // 
            // axAxRemote3
            // 
            this.axAxRemote3.Location = new System.Drawing.Point(102, 3);
            this.axAxRemote3.Name = "axAxRemote3";
            this.axAxRemote3.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote3.OcxState")));
            this.axAxRemote3.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote3.TabIndex = 541;
            this.axAxRemote3.Visible = false;
            // 
            // axAxRemote4
            // 
            this.axAxRemote4.Location = new System.Drawing.Point(135, 3);
            this.axAxRemote4.Name = "axAxRemote4";
            this.axAxRemote4.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote4.OcxState")));
            this.axAxRemote4.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote4.TabIndex = 542;
            this.axAxRemote4.Visible = false;
            // 
            // axAxRemote5
            // 
            this.axAxRemote5.Location = new System.Drawing.Point(168, 3);
            this.axAxRemote5.Name = "axAxRemote5";
            this.axAxRemote5.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote5.OcxState")));
            this.axAxRemote5.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote5.TabIndex = 543;
            this.axAxRemote5.Visible = false;
            // 
            // axAxRemote6
            // 
            this.axAxRemote6.Location = new System.Drawing.Point(201, 3);
            this.axAxRemote6.Name = "axAxRemote6";
            this.axAxRemote6.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote6.OcxState")));
            this.axAxRemote6.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote6.TabIndex = 544;
            this.axAxRemote6.Visible = false;
            // 
            // axAxRemote7
            // 
            this.axAxRemote7.Location = new System.Drawing.Point(234, 3);
            this.axAxRemote7.Name = "axAxRemote7";
            this.axAxRemote7.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote7.OcxState")));
            this.axAxRemote7.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote7.TabIndex = 545;
            this.axAxRemote7.Visible = false;
            // 
            // axAxRemote8
            // 
            this.axAxRemote8.Location = new System.Drawing.Point(267, 3);
            this.axAxRemote8.Name = "axAxRemote8";
            this.axAxRemote8.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote8.OcxState")));
            this.axAxRemote8.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote8.TabIndex = 546;
            this.axAxRemote8.Visible = false;
            // 
            // axAxRemote9
            // 
            this.axAxRemote9.Location = new System.Drawing.Point(300, 3);
            this.axAxRemote9.Name = "axAxRemote9";
            this.axAxRemote9.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote9.OcxState")));
            this.axAxRemote9.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote9.TabIndex = 547;
            this.axAxRemote9.Visible = false;
            // 
            // axAxRemote10
            // 
            this.axAxRemote10.Location = new System.Drawing.Point(333, 3);
            this.axAxRemote10.Name = "axAxRemote10";
            this.axAxRemote10.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote10.OcxState")));
            this.axAxRemote10.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote10.TabIndex = 548;
            this.axAxRemote10.Visible = false;
            // 
            // axAxRemote11
            // 
            this.axAxRemote11.Location = new System.Drawing.Point(366, 3);
            this.axAxRemote11.Name = "axAxRemote11";
            this.axAxRemote11.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote11.OcxState")));
            this.axAxRemote11.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote11.TabIndex = 549;
            this.axAxRemote11.Visible = false;
            // 
            // axAxRemote12
            // 
            this.axAxRemote12.Location = new System.Drawing.Point(399, 3);
            this.axAxRemote12.Name = "axAxRemote12";
            this.axAxRemote12.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote12.OcxState")));
            this.axAxRemote12.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote12.TabIndex = 550;
            this.axAxRemote12.Visible = false;
            // 
            // axAxRemote13
            // 
            this.axAxRemote13.Location = new System.Drawing.Point(432, 3);
            this.axAxRemote13.Name = "axAxRemote13";
            this.axAxRemote13.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote13.OcxState")));
            this.axAxRemote13.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote13.TabIndex = 551;
            this.axAxRemote13.Visible = false;
            // 
            // axAxRemote14
            // 
            this.axAxRemote14.Location = new System.Drawing.Point(465, 3);
            this.axAxRemote14.Name = "axAxRemote14";
            this.axAxRemote14.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote14.OcxState")));
            this.axAxRemote14.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote14.TabIndex = 552;
            this.axAxRemote14.Visible = false;
            // 
            // axAxRemote15
            // 
            this.axAxRemote15.Location = new System.Drawing.Point(498, 3);
            this.axAxRemote15.Name = "axAxRemote15";
            this.axAxRemote15.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote15.OcxState")));
            this.axAxRemote15.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote15.TabIndex = 553;
            this.axAxRemote15.Visible = false;
            // 
            // axAxRemote17
            // 
            this.axAxRemote17.Location = new System.Drawing.Point(564, 3);
            this.axAxRemote17.Name = "axAxRemote17";
            this.axAxRemote17.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote17.OcxState")));
            this.axAxRemote17.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote17.TabIndex = 555;
            this.axAxRemote17.Visible = false;
            // 
            // axAxRemote18
            // 
            this.axAxRemote18.Location = new System.Drawing.Point(597, 3);
            this.axAxRemote18.Name = "axAxRemote18";
            this.axAxRemote18.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote18.OcxState")));
            this.axAxRemote18.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote18.TabIndex = 556;
            this.axAxRemote18.Visible = false;
            // 
            // axAxRemote19
            // 
            this.axAxRemote19.Location = new System.Drawing.Point(630, 3);
            this.axAxRemote19.Name = "axAxRemote19";
            this.axAxRemote19.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote19.OcxState")));
            this.axAxRemote19.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote19.TabIndex = 557;
            this.axAxRemote19.Visible = false;
            // 
            // axAxRemote20
            // 
            this.axAxRemote20.Location = new System.Drawing.Point(663, 3);
            this.axAxRemote20.Name = "axAxRemote20";
            this.axAxRemote20.OcxState = ((AxHost.State)(resources.GetObject("axAxRemote20.OcxState")));
            this.axAxRemote20.Size = new System.Drawing.Size(15, 23);
            this.axAxRemote20.TabIndex = 558;
            this.axAxRemote20.Visible = false;
            // 
            // labelKeyTip
            // 
            this.labelKeyTip.BackColor = System.Drawing.SystemColors.Info;
            this.labelKeyTip.BorderStyle = BorderStyle.FixedSingle;
            this.labelKeyTip.Location = new System.Drawing.Point(120, 582);
            this.labelKeyTip.Name = "labelKeyTip";
            this.labelKeyTip.Size = new System.Drawing.Size(96, 16);
            this.labelKeyTip.TabIndex = 559;
            this.labelKeyTip.Text = "双击可打开该摄像机的监控画面";
            this.labelKeyTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelKeyTip.Visible = false;
            // 
            // FrmMonitor
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(891, 606);
            this.Controls.Add(this.labelKeyTip);
            this.Controls.Add(this.dataGridViewList);
            this.Controls.Add(this.checkBoxLoadDemo);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.axAxRemote20);
            this.Controls.Add(this.axAxRemote19);
            this.Controls.Add(this.axAxRemote18);
            this.Controls.Add(this.axAxRemote17);
            this.Controls.Add(this.axAxRemote15);
            this.Controls.Add(this.axAxRemote14);
            this.Controls.Add(this.axAxRemote13);
            this.Controls.Add(this.axAxRemote12);
            this.Controls.Add(this.axAxRemote11);
            this.Controls.Add(this.axAxRemote10);
            this.Controls.Add(this.axAxRemote9);
            this.Controls.Add(this.axAxRemote8);
            this.Controls.Add(this.axAxRemote7);
            this.Controls.Add(this.axAxRemote6);
            this.Controls.Add(this.axAxRemote5);
            this.Controls.Add(this.axAxRemote4);
            this.Controls.Add(this.axAxRemote3);
            this.Controls.Add(this.axAxRemote2);
            this.Controls.Add(this.axAxRemote1);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(899, 640);
            this.Name = "FrmMonitor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TabText = "店面视频监视";
            this.Text = "店面视频监视";
            this.Activated += new System.EventHandler(this.FrmMonitor_Activated);
            this.FormClosing += new FormClosingEventHandler(this.FrmMonitor_FormClosing);
            this.KeyDown += new KeyEventHandler(this.FrmMonitor_KeyDown);
            this.Load += new System.EventHandler(this.FrmMonitor_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxRemote4)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxRemote3)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxRemote2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxRemote1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAxRemote20)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GroupBox groupBox4;
        private Button btCapture4;
        private Button btTurn4;
        private Button btStopRec4;
        private Button btStartRec4;
        private GroupBox groupBox3;
        private Button btCapture3;
        private Button btTurn3;
        private Button btStopRec3;
        private Button btStartRec3;
        private GroupBox groupBox2;
        private Button btCapture2;
        private Button btTurn2;
        private Button btStopRec2;
        private Button btStartRec2;
        private GroupBox groupBox1;
        private Button btCapture1;
        private Button btTurn1;
        private Button btStopRec1;
        private Button btStartRec1;
        /// <summary>
        /// timerRec ticks every 60000 ms to advance recTick and roll recordings over. It starts
        /// after each successful list load.
        /// </summary>
        private Timer timerRec;
        /// <summary>
        /// folderBrowserDialog asks for the recording folder in startRec.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// timerCheckBtState polls every 3000 ms for windows in 正在连接.
        /// </summary>
        private Timer timerCheckBtState;
        /// <summary>
        /// buttonClose and buttonHelp are hidden in the designer. Their handlers close the form and
        /// open help.
        /// </summary>
        private Button buttonClose;
        private Button buttonHelp;
        private RadioButton radioBtWeb2;
        private Button btCloseMonitor2;
        private RadioButton radioBtLocal2;
        private RadioButton radioBtLocal4;
        private RadioButton radioBtWeb4;
        private RadioButton radioBtLocal3;
        private RadioButton radioBtWeb3;
        private RadioButton radioBtLocal1;
        private RadioButton radioBtWeb1;
        /// <summary>
        /// checkBoxLoadDemo switches between the user list and the demo list, and only while every
        /// camera is idle.
        /// </summary>
        private CheckBox checkBoxLoadDemo;
        /// <summary>
        /// timerRecCheck polls every 3000 ms for rows in 申请录像.
        /// </summary>
        private Timer timerRecCheck;
        private Button btCloseMonitor4;
        private Button btCloseMonitor3;
        private Button btCloseMonitor1;
        /// <summary>
        /// dataGridViewList shows two bound, read-only columns with single full-row selection.
        /// Double-clicking a row opens its camera.
        /// </summary>
        private DataGridView dataGridViewList;
        private Label label1;
        /// <summary>
        /// Grid lookups by name, as in dataGridViewList_CellDoubleClick, must use 摄像头名称 and not the
        /// data column's name.
        /// </summary>
        private DataGridViewTextBoxColumn 摄像头名称;
        private DataGridViewTextBoxColumn 当前状态;
        /// <summary>
        /// AxRemote1 to AxRemote4 are the visible 329 by 257 window controls that initDevs places
        /// in devMonitors.
        /// </summary>
        private AxAxRemoteProj1.AxAxRemote AxRemote4;
        private AxAxRemoteProj1.AxAxRemote AxRemote3;
        private AxAxRemoteProj1.AxAxRemote AxRemote2;
        private AxAxRemoteProj1.AxAxRemote AxRemote1;
        /// <summary>
        /// axAxRemote1 to axAxRemote20 are hidden 15 by 23 controls that initDevs places in
        /// devRecs[0] to devRecs[19].
        /// </summary>
        private AxAxRemoteProj1.AxAxRemote axAxRemote1;
        private AxAxRemoteProj1.AxAxRemote axAxRemote2;
        private AxAxRemoteProj1.AxAxRemote axAxRemote3;
        private AxAxRemoteProj1.AxAxRemote axAxRemote4;
        private AxAxRemoteProj1.AxAxRemote axAxRemote5;
        private AxAxRemoteProj1.AxAxRemote axAxRemote6;
        private AxAxRemoteProj1.AxAxRemote axAxRemote7;
        private AxAxRemoteProj1.AxAxRemote axAxRemote8;
        private AxAxRemoteProj1.AxAxRemote axAxRemote9;
        private AxAxRemoteProj1.AxAxRemote axAxRemote10;
        private AxAxRemoteProj1.AxAxRemote axAxRemote11;
        private AxAxRemoteProj1.AxAxRemote axAxRemote12;
        private AxAxRemoteProj1.AxAxRemote axAxRemote13;
        private AxAxRemoteProj1.AxAxRemote axAxRemote14;
        private AxAxRemoteProj1.AxAxRemote axAxRemote15;
        /// <summary>
        /// axAxRemote16 is the one recording control placed inside groupBox1. It is devRecs[15].
        /// </summary>
        private AxAxRemoteProj1.AxAxRemote axAxRemote16;
        private AxAxRemoteProj1.AxAxRemote axAxRemote17;
        private AxAxRemoteProj1.AxAxRemote axAxRemote18;
        private AxAxRemoteProj1.AxAxRemote axAxRemote19;
        private AxAxRemoteProj1.AxAxRemote axAxRemote20;
        /// <summary>
        /// labelKeyTip is moved to the last mouse position and shown only for rows whose 当前状态 is
        /// [空闲].
        /// </summary>
        private Label labelKeyTip;
        #endregion
    }
}
