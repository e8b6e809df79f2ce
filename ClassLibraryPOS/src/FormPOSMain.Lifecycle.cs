/*
 * Runs the POS window's startup and shutdown: loading the signed-in user, building the per-user
 * local Access database connection, reading terminal settings, refreshing base data from the
 * network server and deciding whether the terminal may sell. Load prepares the grid and connection
 * string, and the first Activated event runs the heavier setup once the window is visible. That
 * setup either sends the terminal to numbering (SetPOSID) or loads merchandise, customers and
 * system parameters, then starts the ad window and customer display. FormClosing makes the cashier
 * deal with hung-up bills and unuploaded sales before the window may close, and StopQuit asks the
 * final question. The form shares state with the rest of the class through POSParameters,
 * POSRunningState and ClassStaticData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryMerchandiseInfo;
using ClassLibraryOperation;
using ClassLibraryReport;
using ClassLibraryOperation.POSLED;
using ClassLibraryAD.AD;
using ClassLibraryHelp;
using ClassLibraryMessagerCenter;

namespace ClassLibraryPOS.POS
{
    public partial class FormPOSMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled field by field through the ref arguments of GetPOSID on first activation; the
        /// flags in it decide which buttons, ports and features are enabled.
        /// </summary>
        public POSParametersClass POSParameters = new POSParametersClass();
        /// <summary>
        /// Holds the identity taken from the login user string in FormPOSMain_Load, and the path of
        /// this user's local database file.
        /// </summary>
        public POSRunningStateClass POSRunningState = new POSRunningStateClass();
        /// <summary>
        /// StopQuit sets this to true each time it runs.
        /// </summary>
        public bool FrmPOSQuit = true;
        /// <summary>
        /// Activated fires every time the window regains focus, so this flag limits the one-time
        /// setup to the first activation only.
        /// </summary>
        bool FirstActive = true; // 是否是第一次激活程序
        DataSet DS = new DataSet();
        decimal CurrentDiscount = 100;
        string operatingMerchandiseID = "";
        string merchandiseNameState = "空";
        string defaultCategoryID = "";
        private string OperatingMode = "销售";
        private string CodeType = "Auto";
        public string SN = "";
        private string PrePLU = "";
        private decimal SumOfMoney = -1;
        private string CurrentMemberID = "";
        private string CurrentMemberLevel = "";
        public string inputedStaffName = "";

        public FormPOSMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Column index 3 is captured into DGVC_RetailPrice before SetDataGridTitle may remove it,
        /// so the same column object can be inserted back later when the retail price should show
        /// again.
        /// </summary>
        private void FormPOSMain_Load(object sender, System.EventArgs e)
        {
            // Sorting is turned off for every column so that clicking a header cannot reorder the
            // lines of the current sale.
            for (int i = 0; i < dataGridViewDetail.ColumnCount; i++)
            {
                dataGridViewDetail.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Saved reference; SetDataGridTitle removes and reinserts this exact column object
            // rather than building a new one.
            DGVC_RetailPrice = dataGridViewDetail.Columns[3];

            // First pass uses whatever NotShowRetailPrice holds before parameters are loaded; it
            // runs again after LoadParameters succeeds.
            SetDataGridTitle();

            // 把所有textbox控件设置为可以输入中文
            ClassLibraryCommon.ClassInterface.SetImeToHangul(Controls);

            // KeyPreview lets the form receive key events before the focused control does, so
            // form-level shortcut keys work from any text box.
            this.KeyPreview = true;

            Refresh();

            // User ID, user name, trimmed staff name and password are copied out of the login user
            // info string for use in titles and checks.
            ClassUserInfo userInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            POSRunningState.UserID = userInfo.UserID;
            POSRunningState.UserName = userInfo.UserName;
            POSRunningState.StaffName = userInfo.StaffName.Trim();
            POSRunningState.StaffPassword = userInfo.Password;

            // 本地数据库文件名
            string t = Application.StartupPath;
            // Drops a trailing backslash so the join below never gives a doubled separator, e.g.
            // "D:\App\" becomes "D:\App" and the file becomes "D:\App\<UserID>.MDB".
            if (t.Substring(t.Length - 1, 1) == @"\")
            {
                t = t.Substring(0, t.Length - 1);
            }
            // One Access file per user ID in the startup folder; the connection string built next
            // uses the Jet 4.0 OLE DB provider with a password from ClassData.GetDBPWD.
            POSRunningState.LocalDatabaseFileName = t + @"\" + POSRunningState.UserID + ".MDB";
            // 本地数据库连接用口令
            string Password = ClassData.GetDBPWD();
            // 本地数据库联机字符串
            ClassStaticData.LocalConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + POSRunningState.LocalDatabaseFileName + ";Jet OLEDB:Database Password=" + Password;

            SetPOSExpertMode();

            // The hint on the picture label appears only when the picture feature is off;
            // AutomaticDelay of 60 ms makes it pop up almost at once.
            if (!ClassStaticData.SystemParameter.isShowMerchandisePicture)
            {
                toolTip.SetToolTip(labelPicture, "必须开通商品图片功能并设置商品的图片才可以正常显示\n(1)开通商品图片功能需要在自助交费中购买；\n(2)在商品基本信息管理中设置商品的图片；");
                toolTip.AutomaticDelay = 60;
            }
        }

        /// <summary>
        /// One-time setup on first activation. The order matters: terminal settings are read first,
        /// then base data is downloaded (or network buttons are disabled), and only with a terminal
        /// number are merchandise, customers and parameters loaded before the form becomes usable
        /// for selling.
        /// </summary>
        private void FormPOSMain_Activated(object sender, System.EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;

                // Layoutting is true only while ResizeDataGridView runs; the same bracket is used
                // in SetDataGridTitle.
                Layoutting = true;
                ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref dataGridViewDetail);
                Layoutting = false;

                Refresh();

                // Loaders append error text to this through their ref arguments; it is shown to
                // the cashier when a load fails.
                string LoadState = "";

                // 是否在剩余有效天数90天之内给出倒计时
                string s = "";
                // Countdown shown only from 90 days down, e.g. effectiveDays 30 adds "
                // 剩余有效天数：30天" to the title, while 91 adds nothing.
                if (ClassStaticData.effectiveDays <= 90)
                {
                    s = "    剩余有效天数：" + ClassStaticData.effectiveDays.ToString() + "天";
                }

                // Window title from the system header, version, user ID/name and cashier; it is
                // rebuilt after LoadParameters succeeds so reloaded header and version values
                // appear.
                Text = ClassLibraryData.ClassStaticData.SystemParameter.CalneTraSCBHeader + ClassStaticData.SystemParameter.CalneTraShowVersion + " POS销售 - " + POSRunningState.UserID + "/" + POSRunningState.UserName + "（收银员：" + POSRunningState.StaffName.Trim() + "）" + s;

                // For any user type other than "公测免费用户" the extra button is shown and the quit
                // button is moved just below it, one pixel apart.
                ClassUserInfo u = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                if (!u.UserType.Equals("公测免费用户"))
                {
                    buttonQQ.Visible = true;
                    buttonQuit.Left = buttonQQ.Left;
                    buttonQuit.Top = buttonQQ.Top + buttonQQ.Height + 1;
                    this.Refresh();
                }

                // Clock label format, e.g. "2024年03月05日 14:07".
                labelClock.Text = System.DateTime.Now.ToString("yyyy年MM月dd日 HH:mm");

                //从配置文件POS中读取收款机编号、所属仓库及打印设置
                GetPOSID(ref POSParameters.POSID, ref POSParameters.Warehouse,
                    ref POSParameters.printerMode, ref POSParameters.printerPort, ref POSParameters.CustomMonitorPort,
                    ref POSParameters.openCommandString,
                    ref POSParameters.POSBillHeader1, ref POSParameters.POSBillHeader2, ref POSParameters.POSBillHeader3, ref POSParameters.POSBillHeader4, ref POSParameters.POSBillTail1, ref POSParameters.POSBillTail2,
                    ref POSParameters.AllowOnCredit, ref POSParameters.AllowModifyPrice, ref POSParameters.AutoPrintList,
                    ref POSParameters.POSOnline, ref POSParameters.POSShowSummary, ref POSParameters.POSSellToAccount,
                    ref POSParameters.POSNotChangeFocus, ref POSParameters.SumAmount,
                    ref POSParameters.lowPricePassword, ref POSParameters.POSBillMode, ref POSParameters.sellHistoryPassword,
                    ref POSParameters.PRAPassword, ref POSParameters.dotPosition, ref POSParameters.inputSales,
                    ref POSParameters.openMessager, ref POSParameters.feedLines);

                // By this point GetPOSID has filled POSParameters. A logged-in session refreshes
                // base tables from the server behind a wait message; a temporary (not logged in)
                // session instead disables the network-dependent buttons.
                if (ClassStaticData.loginState == "已登录")
                {
                    ClassWaitMessage wmTemp = new ClassWaitMessage("正在下载网络数据库中的数据，请稍候......");
                    wmTemp.Show();
                    DownLoadBaseInfo();
                    wmTemp.Hide();
                }
                else
                {
                    SetTempSellState();
                }

                // An empty terminal number sends the cashier to SetPOSID, and every path through
                // it closes the form, so nothing below runs without a number.
                if (POSParameters.POSID == "")
                {
                    if (expertMode)
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                    SetPOSID();
                }
                else
                {
                    // The warehouse read from the terminal settings becomes the global warehouse
                    // name used by other modules.
                    ClassStaticData.warehouseName = POSParameters.Warehouse;
                    // 上班考勤
                    if (ClassStaticData.loginState == "已登录")
                    {
                        // The clock-in attendance message is sent only when the session is logged
                        // in to the server.
                        ClassStaticData.mobileMessage.sendKQMessage("上班", POSParameters.Warehouse, ClassStaticData.mobileMessageParameter, false);
                    }

                    if (LoadState == "")
                    {
                        labelPOSID.Text = "本机编号：" + POSParameters.POSID;
                        labelWarehouse.Text = POSParameters.Warehouse;

                        // Merchandise list is loaded from the local database; a false result skips
                        // all selling setup and shows the accumulated LoadState text.
                        if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ClassLibraryData.ClassStaticData.LocalConnectionString, ref LoadState))
                        {
                            // The serial-number tip is shown only when the merchandise data
                            // reports that serial numbers exist.
                            if (ClassStaticData.MerchandiseInfo.merchandiseSNnotExist)
                            {
                                labelSNTip.Hide();
                            }
                            else
                            {
                                labelSNTip.Show();
                            }

                            // Customers are loaded with "%" wildcards; on failure credit sales are
                            // turned off for this session and the cashier is told to re-download
                            // with Ctrl+F3.
                            if (!ClassStaticData.Bargainer.Load("%", "是", "%", "%", ClassLibraryData.ClassStaticData.LocalConnectionString, ref LoadState))
                            {
                                POSParameters.AllowOnCredit = false;
                                LoadState = LoadState + "错误代码：0706281045。获得客户信息失败。\n由于系统没能成功获得客户信息，所以您目前不能使用赊账功能。需要使用赊账功能，请重新下载网络数据库中的基本信息（Ctrl+F3）。\n";
                                ClassStaticData.ShowMessage(this, LoadState, "获得客户信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                            // Shows the detail lines of the bill whose ID is in textBoxSellID.
                            RefreshDetail(textBoxSellID.Text.Trim());

                            // Covers both a terminal setting that forbids credit and a customer
                            // load failure from the step above.
                            if (POSParameters.AllowOnCredit == false)
                            {
                                buttonOnCredit.Enabled = false;
                            }

                            ClassWaitMessage wm = new ClassWaitMessage("正在装载系统参数，请稍候...");
                            wm.Show();
                            string paraErr = "";
                            // On success the grid title is redone because NotShowRetailPrice may
                            // now differ from its value at Load, and the online and summary states
                            // are applied from the fresh parameters.
                            if (LoadParameters(ref paraErr))
                            {
                                SetDataGridTitle();
                                SetOnlineState();
                                SetShowSummaryState();

                                wm.Hide();
                                Text = ClassLibraryData.ClassStaticData.SystemParameter.CalneTraSCBHeader + ClassStaticData.SystemParameter.CalneTraShowVersion + " POS销售 - " + POSRunningState.UserID + "/" + POSRunningState.UserName + "（收银员：" + POSRunningState.StaffName.Trim() + "）" + s;
                            }
                            else
                            {
                                wm.Hide();
                                ClassStaticData.ShowMessage(this, paraErr, "装载系统参数失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                            // These steps run whether or not parameter loading succeeded.
                            SetOperationState();
                            UpdateBaseInfoDownloadTime();

                            // Starts a fresh customer context and labels it as the walk-in retail
                            // customer.
                            NewCustom();
                            textBoxCustom.Text = "POS零售客户";

                            StartAD();

                            // An empty port or "无顾显" means no customer display is attached, so the
                            // port is opened only otherwise.
                            if (POSParameters.CustomMonitorPort != "" && POSParameters.CustomMonitorPort != "无顾显")
                            {
                                InitPort();
                            }

                            if (expertMode)
                            {
                                WindowState = FormWindowState.Maximized;
                            }

                            SetChatState();
                            // Focus lands on the merchandise code box so the cashier can scan or
                            // type at once.
                            textBoxMerchandiseCode.Focus();
                        }
                        else
                        {
                            LoadState = LoadState + "错误代码：0504081706。装载商品基本信息失败。您现在不能进行销售，请重新装载商品基本信息。\n";
                            ClassStaticData.ShowMessage(this, LoadState, "装载商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        LoadState = LoadState + "错误代码：0504062329。获得本收款机的所属仓库信息失败。\n";
                        ClassStaticData.ShowMessage(this, LoadState, "获得本收款机的所属仓库信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// The ad window receives ShowAD and HideAD as callbacks so it can ask this form to show or
        /// hide it.
        /// </summary>
        private void StartAD()
        {
            FormADMainWindow = new FormADMain(ShowAD, HideAD);
        }

        private void SetChatState()
        {
            // Only the exact value "是" enables chat; any other text disables both the button and
            // its polling timer.
            if (POSParameters.openMessager == "是")
            {
                buttonChat.Enabled = true;
                timerChat.Enabled = true;
            }
            else
            {
                buttonChat.Enabled = false;
                timerChat.Enabled = false;
            }
        }

        private void SetShowSummaryState()
        {
            // The summary button follows POSShowSummary directly.
            if (POSParameters.POSShowSummary == true)
            {
                buttonPOSSummary.Enabled = true;
            }
            else
            {
                buttonPOSSummary.Enabled = false;
            }
        }

        private void SetOnlineState()
        {
            // Online selling needs both the terminal setting and a logged-in session; otherwise
            // POSOnline is forced to false so every later check sees offline mode.
            if (POSParameters.POSOnline == true && ClassLibraryData.ClassStaticData.loginState == "已登录")
            {
                labelOnlineState.Text = "本机当前状态：在线销售";
                buttonDailyCollect.Enabled = false;
                // Online, these labels are drawn in the control background colour so they blend
                // in, and daily collection is disabled; offline they return to normal text colour
                // and daily collection is allowed.
                labelCheckOut.ForeColor = System.Drawing.SystemColors.Control;
                labelUpLoad.ForeColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                POSParameters.POSOnline = false;
                labelOnlineState.Text = "本机当前状态：离线销售";
                buttonDailyCollect.Enabled = true;
                labelCheckOut.ForeColor = System.Drawing.SystemColors.ControlText;
                labelUpLoad.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Clears SystemParameter.Loaded first, then loads every parameter from the server when
        /// logged in, or from the local database followed by the offline variant of
        /// LoadAllParameters. The return value is the load result, but the weighing-barcode
        /// settings are applied in either case.
        /// </summary>
        private bool LoadParameters(ref string errorMessage)
        {
            bool b = false;
            ClassLibraryData.ClassStaticData.SystemParameter.Loaded = false;
            // 装载所有参数，由于一个没有装载，则返回false
            if (ClassLibraryData.ClassStaticData.loginState == "已登录")
            {
                b = ClassLibraryData.ClassStaticData.SystemParameter.LoadAllParameters(ref errorMessage);
            }
            else
            {
                if (ClassLibraryData.ClassStaticData.SystemParameter.Load(ClassLibraryData.ClassStaticData.LocalConnectionString, ref errorMessage))
                {
                    b = ClassLibraryData.ClassStaticData.SystemParameter.LoadAllParameters(false, ref errorMessage);
                }
            }
            SetWeightSellParameters();
            return b;
        }

        private void SetWeightSellParameters()
        {
            // WeightSell is a comma-separated rule; an empty string leaves the current barcode
            // fields and PrePLU untouched.
            if (ClassLibraryData.ClassStaticData.SystemParameter.WeightSell.Length > 0)
            {
                // Fields 2 to 6 are barcode length, PLU start and end, and amount start and end,
                // with inclusive ends; e.g. "x,y,18,3,7,8,12" gives length 18, PLUBegin 3,
                // PLULength 5, moneyBegin 8, moneyLength 5. int.Parse throws on a non-numeric
                // field, and fewer than seven fields throws an index exception.
                string[] SNRules = ClassLibraryData.ClassStaticData.SystemParameter.WeightSell.Split(',');
                scalorBarCodeLength = int.Parse(SNRules[2]);
                PLUBegin = int.Parse(SNRules[3]);
                int temp = int.Parse(SNRules[4]);
                PLULength = temp - PLUBegin + 1;
                moneyBegin = int.Parse(SNRules[5]);
                temp = int.Parse(SNRules[6]);
                moneyLength = temp - moneyBegin + 1;
                // Optional eighth field is the PLU prefix, with "空" meaning no prefix; when it is
                // absent PrePLU is also cleared.
                if (SNRules.Length > 7)
                {
                    if (SNRules[7] == "空")
                    {
                        PrePLU = "";
                    }
                    else
                    {
                        PrePLU = SNRules[7];
                    }
                }
                else
                {
                    PrePLU = "";
                }
            }
        }

        /// <summary>
        /// Temporary sessions cannot reach the server, so parameter, download, upload, buyer, price
        /// check and stock check buttons are disabled for the rest of the session.
        /// </summary>
        private void SetTempSellState()
        {
            buttonSystemParameter.Enabled = false;
            buttonDownloadBaseInfo.Enabled = false;
            buttonUpload.Enabled = false;
            buttonBuyer.Enabled = false;
            buttonCheckPrice.Enabled = false;
            buttonCheckMerchandiseStorage.Enabled = false;
        }

        private void SetDataGridTitle()
        {
            // Toggles the retail price column based on the header at index 3. Shown but not
            // wanted: it is removed, the old index 4 slides to 3 and becomes "售价". Hidden but
            // wanted: the saved column goes back at 3 and the shifted column at 4 becomes "实际售价".
            // The other two combinations change nothing, so repeated calls are harmless.
            if (dataGridViewDetail.Columns[3].HeaderText == "零售价")
            {
                if (ClassStaticData.SystemParameter.NotShowRetailPrice)
                {
                    dataGridViewDetail.Columns.RemoveAt(3);
                    dataGridViewDetail.Columns[3].HeaderText = "售价";
                    Layoutting = true;
                    ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref dataGridViewDetail);
                    Layoutting = false;
                }
            }
            else
            {
                if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                {
                    dataGridViewDetail.Columns.Insert(3, DGVC_RetailPrice);
                    dataGridViewDetail.Columns[4].HeaderText = "实际售价";
                    Layoutting = true;
                    ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref dataGridViewDetail);
                    Layoutting = false;
                }
            }
        }

        /// <summary>
        /// Explains why numbering is needed, then asks for a manager confirmation and opens the
        /// terminal settings dialog. Whatever the result, ForceQuit is set and the form closes,
        /// because a new number only takes effect after a restart.
        /// </summary>
        private void SetPOSID()
        {
            ClassStaticData.ShowMessage(this, "本收款机尚未分配编号，请先设置收款机编号。\n\n温馨提示：如果已经设置过收款机编号则直接点击确定按钮进入下一步即可；若尚未为本机设置过编号则请按照下面的两步提示进行操作。\n1.重新启动本系统，登录后选择“管理功能”，然后选择菜单中的“系统设置”下的“基本信息”中的“收款机(POS)”新增或设置收款机基本信息。\n2.重新启动本系统，登录后选择“收款机（POS）功能”，在系统要求设置收款机编号的时候，提供经理级别的账号和密码，然后选择本机的编号。", "收款机编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            FormConfirmUser fcu = new FormConfirmUser("设置收款机编号");
            if (fcu.ShowDialog(this) == DialogResult.OK)
            {
                FormPOSSystemParameter frmSP = new FormPOSSystemParameter(this);
                if (frmSP.ShowDialog(this) == DialogResult.OK)
                {
                    ClassStaticData.ShowMessage(this, "为了使您设置的收款机编号生效，现在需要重新启动本软件。系统将自动关闭，请您重新启动本软件。", "系统自动关闭", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // ForceQuit makes FormClosing skip its logged-in checks for hung-up bills and
                    // unuploaded data.
                    ForceQuit = true;
                    Close();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "您取消了本机编号的设置工作，由于本机没有获得有效的编号因此系统将自动关闭。若要设置本机编号，请重新启动本软件。", "系统自动关闭", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ForceQuit = true;
                    Close();
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您取消了本机编号的设置工作，由于本机没有获得有效的编号因此系统将自动关闭。若要设置本机编号，请重新启动本软件。", "系统自动关闭", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ForceQuit = true;
                Close();
            }
        }

        /// <summary>
        /// Returns the value FormClosing puts into e.Cancel, so true means stay open.
        /// </summary>
        private bool StopQuit()
        {
            bool quit = false;
            FrmPOSQuit = true;
            // When attendance messaging is on and bound to this computer, the cashier picks
            // between going off duty (Yes sends the clock-out message if a sender exists), a
            // temporary exit (No, no message) or Cancel, which keeps the form open.
            if (ClassLibraryData.ClassStaticData.mobileMessageParameter.KQMessageState && ClassLibraryData.ClassStaticData.mobileMessageParameter.KQBindThisComputer)
            {
                DialogResult stateTemp = ClassStaticData.ShowMessage(this, "您是否要下班了？\n\n"
                                                                          + "如果您现在要下班，并且不再使用生财宝系统了，请选择“是”；\n\n"
                                                                          + "如果您现在是临时退出生财宝，一会儿还要登录使用生财宝，请选择“否”；\n\n"
                                                                          + "如果您要取消退出，请选择“取消”。", "是否下班？", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (stateTemp)
                {
                    case DialogResult.Cancel:
                        quit = true;
                        break;
                    case DialogResult.Yes:
                        if (ClassLibraryData.ClassStaticData.mobileMessage != null)
                        {
                            ClassLibraryData.ClassStaticData.mobileMessage.sendKQMessage("下班", POSParameters.Warehouse, ClassLibraryData.ClassStaticData.mobileMessageParameter, false);
                        }
                        break;
                }
            }
            else
            {
                // Without attendance, a plain Yes/No confirmation; anything other than Yes keeps
                // the form open.
                if (ClassStaticData.ShowMessage(this, "退出系统吗？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    quit = true;
                }
                else
                {
                    if (POSParameters.POSID == "PRA")
                    {
                        if (!ClearPractice())
                        {
                            quit = true;
                        }
                    }
                }
            }
            // The practice terminal "PRA" must clear its practice data before closing; if
            // ClearPractice returns false the close is cancelled.
            if (!quit)
            {
                if (POSParameters.POSID == "PRA")
                {
                    if (!ClearPractice())
                    {
                        quit = true;
                    }
                }
            }
            return quit;
        }

        /// <summary>
        /// Logged-in and temporary sessions take different checks. A check that fails with an error
        /// asks whether to stop and fix it, and answering No lets the close go ahead. The customer
        /// display is cleared and the running flag written at the end.
        /// </summary>
        private void FormPOSMain_FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string errMessage = "";

            // 如果系统是登录的，则先检查是否有未处理的销售单据
            if (!ForceQuit && ClassStaticData.loginState == "已登录")
            {
                // If the cashier chooses to handle hung-up bills the close is cancelled and resume
                // opens; answering No closes without the quit confirmation.
                if (ExistHungUp(ref errMessage))
                {
                    if (ClassStaticData.ShowMessage(this, "目前系统中还有挂单的销售单，为了保证账目的准确，退出前应该处理这些挂单的销售单（结账、赊账或者删除）。\n\n您现在要处理这些挂单的销售单？", "是否处理挂单的销售单", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        ResumeHungUpBill();
                    }
                }
                else
                {
                    // An empty errMessage means the hung-up check completed without error, so its
                    // false result can be trusted.
                    if (errMessage == "")
                    {
                        // 再检查是否有未上传的销售数据
                        bool t = ExistUnuploadData(ref errMessage);
                        // errMessage is checked again because ExistUnuploadData reports failures
                        // through it rather than through its return value.
                        if (errMessage == "")
                        {
                            if (!t)
                            {
                                // 询问是否退出
                                e.Cancel = StopQuit();
                            }
                            else
                            {
                                if (ClassStaticData.ShowMessage(this, "系统中还有尚未上传的销售数据，为了账目的准确，请在退出系统之前将本机中的销售数据全部上传。\n\n您现在要上传这些销售数据吗？", "是否上传销售数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    Refresh();
                                    // A failed upload keeps the form open; only a successful
                                    // upload goes on to the final quit question.
                                    if (!UploadSellData(false))
                                    {
                                        e.Cancel = true;
                                    }
                                    else
                                    {
                                        // 询问是否退出
                                        e.Cancel = StopQuit();
                                    }
                                }
                                else
                                {
                                    // 询问是否退出
                                    e.Cancel = StopQuit();
                                }
                            }
                        }
                        else
                        {
                            // Yes cancels the close and puts focus on the upload button so the
                            // cashier can retry from there.
                            if (ClassStaticData.ShowMessage(this,
                                                            "退出系统前需要检查是否有尚未上传的销售数据，在检查销售数据时发生错误，请参考以下信息：\n\n"
                                                            + errMessage + "\n\n"
                                                            + "为了账目的准确，建议您解决问题并上传销售数据之后再退出。\n\n"
                                                            + "您现在要终止退出并解决问题吗？",
                                                            "是否重试",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                e.Cancel = true;
                                buttonUpload.Focus();
                            }
                        }
                    }
                    else
                    {
                        // Same choice for a failed hung-up check, with focus sent to the resume
                        // button.
                        if (ClassStaticData.ShowMessage(this,
                                                        "退出系统前需要检查是否有挂单的销售单，在检查挂单时发生错误，请参考以下信息：\n\n"
                                                        + errMessage + "\n\n"
                                                        + "为了账目的准确，建议您解决问题并处理挂单之后再退出。\n\n"
                                                        + "您现在要终止退出并解决问题吗？",
                                                        "是否重试",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            e.Cancel = true;
                            buttonResume.Focus();
                        }
                    }
                }
            }
            else if (ClassStaticData.loginState != "已登录")
            {
                // Temporary sessions cannot upload, so unuploaded data only triggers a reminder.
                // No quit confirmation is asked here; only hung-up bills or a failed practice
                // cleanup can keep the form open.
                if (ExistHungUp(ref errMessage))
                {
                    if (ClassStaticData.ShowMessage(this, "目前系统中还有挂单的销售单，为了保证账目的准确，退出前应该处理这些挂单的销售单（结账、赊账或者删除）。\n\n您现在要处理这些挂单的销售单？", "是否处理挂单的销售单", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        ResumeHungUpBill();
                    }
                }
                else
                {
                    if (errMessage == "")
                    {
                        bool t = ExistUnuploadData(ref errMessage);
                        if (t)
                        {
                            ClassStaticData.ShowMessage(this, "您的此次登录是临时使用收款机（POS）。\n\n在临时使用的状态下，销售数据不能上传到网络服务器。为了确保账目准确，请您在下次正常登录后，尽快上传销售数据。", "重要信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        if (POSParameters.POSID == "PRA")
                        {
                            if (!ClearPractice())
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        if (ClassStaticData.ShowMessage(this,
                                                        "退出系统前需要检查是否有挂单的销售单，在检查挂单时发生错误，请参考以下信息：\n\n"
                                                        + errMessage + "\n\n"
                                                        + "为了账目的准确，建议您解决问题并处理挂单之后再退出。\n\n"
                                                        + "您现在要终止退出并解决问题吗？",
                                                        "是否重试",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            e.Cancel = true;
                            buttonResume.Focus();
                        }
                    }
                }
            }

            // The customer display is cleared whenever a port is configured, even if the close was
            // cancelled above, because this runs before e.Cancel is checked.
            if (POSParameters.CustomMonitorPort != "" && POSParameters.CustomMonitorPort != "无顾显")
            {
                ClassPOSLED pl = new ClassPOSLED(POSParameters.CustomMonitorPort);
                if (pl.Open())
                {
                    pl.ClearScreen();
                    pl.Close();
                }
            }

            // IsRunningPOS is set to "否" in the application config only when the window is really
            // closing.
            if (!e.Cancel)
            {
                string errMsg = "";
                ClassLibraryCommon.ClassXML.Write(ClassStaticData.AppConfigFileName, "IsRunningPOS", "否", ref errMsg);
            }
        }

        /// <summary>
        /// 下载相关的必要的基本信息
        /// </summary>
        private void DownLoadBaseInfo()
        {
            // Refreshes the local copies of base tables from the server. If the local database
            // file is missing, the form closes instead.
            string errorMessage = "";
            // 如果本地数据库没有丢失，则先到网络服务器上下载用户相关的基本信息
            if (DatabaseFileExist(POSRunningState.LocalDatabaseFileName, ref errorMessage))
            {
                bool success = false;
                // Each pass reruns all seven table downloads and three ID synchronisations, and
                // each call appends its own error text, so one pass can report several failures.
                // Answering No accepts possibly stale data; Yes clears the text and tries every
                // step again.
                while (!success)
                {
                    DownloadUserInfo(ref errorMessage);
                    DownloadStaffBaseInfo(ref errorMessage);
                    DownloadMerchandiseBaseInfo(ref errorMessage);
                    DownloadMerchandiseCategory(ref errorMessage);
                    DownloadPOSCustomPayMethod(ref errorMessage);
                    DownloadBargainerBaseInfo(ref errorMessage);
                    DownloadMemberPrice(ref errorMessage);

                    SynchronizationHandOverID(ref errorMessage);
                    SynchronizationDailyCollectID(ref errorMessage);
                    SynchronizationPOSSellID(ref errorMessage);

                    if (errorMessage != "")
                    {
                        if (ClassStaticData.ShowMessage(this,
                                                        "\n下载网络数据时发生错误。\n\n系统没能将数据更新至最新状态，虽然您还可以在这个状态下继续使用"
                                                        + "，但我们强烈建议您检查网络连接，重新尝试下载网络数据。\n\n是否重试一次？", "下载网络数据失败，是否重试",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            success = true;
                        }
                        else
                        {
                            errorMessage = "";
                        }
                    }
                    else
                    {
                        success = true;
                    }
                }
            }
            else
            {
                // Without the local database nothing can be loaded, so the form closes right after
                // the message.
                ClassStaticData.ShowMessage(this, errorMessage + "\n系统将自动关闭。请通知管理员，排除故障并重新登录系统。", "连接本地数据库失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        /// <summary>
        /// 下载商品基本信息表
        /// </summary>
        private void DownloadMerchandiseBaseInfo(ref string errorMessage)
        {
            // Copies the server table into the local database; success clears the Loaded flag of
            // the matching in-memory list, failure appends an error code to errorMessage.
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "商品基本信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0504041511。下载商品基本信息失败。\n";
            }
            else
            {
                ClassStaticData.MerchandiseInfo.MerchandiseListLoaded = false;
            }
        }

        /// <summary>
        /// 下载商品类别基本信息表
        /// </summary>
        private void DownloadMerchandiseCategory(ref string errorMessage)
        {
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "商品类别信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0706261848。下载商品类别基本信息失败。\n";
            }
            else
            {
                ClassStaticData.MerchandiseInfo.CategoryListLoaded = false;
            }
        }

        /// <summary>
        /// 下载员工基本信息表
        /// </summary>
        private void DownloadStaffBaseInfo(ref string errorMessage)
        {
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "员工基本信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0504041512。下载员工基本信息失败。\n";
            }
            else
            {
                // Both this and the user info download clear the same Staff.Loaded flag.
                ClassStaticData.Staff.Loaded = false;
            }
        }

        /// <summary>
        /// 下载用户基本信息表
        /// </summary>
        private void DownloadUserInfo(ref string errorMessage)
        {
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "用户基本信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0604302241。下载用户基本信息失败。\n";
            }
            else
            {
                ClassStaticData.Staff.Loaded = false;
            }
        }

        /// <summary>
        /// 下载POS机基本信息表
        /// </summary>
        private void DownloadPOSBaseInfo(ref string errorMessage)
        {
            // Success here clears ClassStaticData.POS.Loaded.
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "POS机基本信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0504062253。下载收款机基本信息失败。\n";
            }
            else
            {
                ClassStaticData.POS.Loaded = false;
            }
        }

        /// <summary>
        /// 下载顾客（往来单位）结算方式信息表
        /// </summary>
        private void DownloadPOSCustomPayMethod(ref string errorMessage)
        {
            // Payment methods for POS customers; success clears POSCustomPayMethod.Loaded.
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "POS顾客结算方式", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0801151345。下载POS顾客结算方式失败。\n";
            }
            else
            {
                ClassStaticData.POSCustomPayMethod.Loaded = false;
            }
        }

        /// <summary>
        /// 往来单位基本信息表
        /// </summary>
        private void DownloadBargainerBaseInfo(ref string errorMessage)
        {
            // Customers and members share this table; success clears Bargainer.Loaded, which the
            // customer load during activation depends on.
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "往来单位基本信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0504150947。下载客户/会员基本信息失败。\n";
            }
            else
            {
                ClassStaticData.Bargainer.Loaded = false;
            }
        }

        /// <summary>
        /// 会员等级信息表
        /// </summary>
        private void DownloadMemberLevel(ref string errorMessage)
        {
            // Success clears MemberLevel.Loaded.
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "会员等级信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0702031016。下载会员等级信息失败。\n";
            }
            else
            {
                ClassStaticData.MemberLevel.Loaded = false;
            }
        }

        /// <summary>
        /// 商品会员价格信息表
        /// </summary>
        private void DownloadMemberPrice(ref string errorMessage)
        {
            // Member prices are tracked by MemberBaseInfo.Loaded, which success clears.
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "商品会员价格信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0703261837。下载商品会员价格信息失败。\n";
            }
            else
            {
                ClassStaticData.MemberBaseInfo.Loaded = false;
            }
        }

        /// <summary>
        /// 系统参数信息表
        /// </summary>
        private void DownloadSystemParameter(ref string errorMessage)
        {
            // Unlike the other download helpers, success here resets no Loaded flag.
            if (!ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "系统参数信息", ref errorMessage))
            {
                errorMessage = errorMessage + "错误代码：0504101118。下载系统参数信息失败。\n";
            }
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            // Moving focus first lets the control being left run its validation; if validation
            // keeps focus there, Focused stays false and the form is not closed.
            buttonQuit.Focus();
            if (buttonQuit.Focused)
            {
                Close();
            }
        }
    }
}
