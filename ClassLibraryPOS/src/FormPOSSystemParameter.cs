/*
 * Lets the cashier pick a till number, bind it to this computer on the server, and then copy that
 * till's settings into the main window and the local config file. On load, the combo box is filled
 * from ClassStaticData.POS. OK then runs this sequence: write POSID to the config, call
 * BindingPOSID, fetch settings by this computer's hardware SN, fill in defaults, write each
 * setting key, and close with DialogResult.OK. BindingPOSID asks for confirmation before it takes
 * a number away from another computer. The management button opens a till dialog, downloads the
 * till table again, reloads the list and reselects ClassStaticData.ChoosedPOSID. Shared state is
 * the cached list in ClassStaticData.POS, with its Loaded flag, and ParentWindow.POSParameters.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// Dialog that binds a till number to this computer and copies that till's settings into
    /// ParentWindow.POSParameters and the local config file.
    /// </summary>
    public class FormPOSSystemParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Receives every fetched setting on a successful OK. It is only read from buttonOK_Click,
        /// so it may be set after InitializeComponent.
        /// </summary>
        private FormPOSMain ParentWindow;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The only source of the till number. Its DropDownList style means Text is either the
        /// selected item's text or empty.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPosID;
        private System.Windows.Forms.LinkLabel linkLabelTip;
        /// <summary>
        /// Holds the how-to-add-numbers text. Load replaces the designer's placeholder text with it
        /// each time the form opens.
        /// </summary>
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.Button buttonManagementPOSID;

        /// <summary>
        /// FPM must be non-null, because OK writes the fetched settings into FPM.POSParameters.
        /// </summary>
        public FormPOSSystemParameter(FormPOSMain FPM)
        {
            InitializeComponent();
            ParentWindow = FPM;
        }

        #region 初始化
        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Esc and a click both end here with a Cancel result.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void FormPOSSystemParameter_Load(object sender, System.EventArgs e)
        {
            ClassLibraryCommon.ClassInterface.SetImeToHangul(this.Controls);

            labelTip.Text = "没有可选择的收款机编号？\n\n" +
                "如果此处没有可供选择的编号，是因为尚无可用编号。添加编号的方法如下：\n" +
                "点击取消按钮退出本系统，重新登录后选择“管理功能”。" +
                "启动成功后，选择菜单“系统设置”下的“基本信息”中的“收款机(POS)”一项，新增收款机编号，保存并退出。" +
                "再次重新启动本系统并选择“收款机（POS）功能”，然后设置本机编号即可。";
            // Repaints so the tip text shows before the list load below, which may take time.
            this.Refresh();
            LoadPOSIDList();
            // If no numbers load, nothing is selected and Text stays empty, so OK shows the "no
            // number selected" message instead of binding.
            if (comboBoxPosID.Items.Count > 0)
            {
                comboBoxPosID.SelectedIndex = 0;
            }

            // Lets FormPOSSystemParameter_KeyDown see F1 before the focused control does.
            this.KeyPreview = true;
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Trimmed so that an item padded with spaces still compares equal to the placeholder
            // and is written to the config without the padding.
            string POSID = comboBoxPosID.Text.Trim();
            // Empty text and the "- 请选择 -" placeholder both count as no choice.
            if ( POSID != "" && POSID != "- 请选择 -")
            {
                string err = "";
                // POSID is saved to the config before binding is tried, so it stays saved even
                // when the binding below fails or is declined.
                if (ClassLibraryCommon.ClassXML.Write(ClassStaticData.AppConfigFileName, "POSID", POSID, ref err))
                {
                    // Binding must succeed before any settings are fetched. A failed lookup, a
                    // failed bind or a declined takeover all return false, and nothing below runs.
                    if(BindingPOSID(POSID, ref err))
                    {
                        // This is the same SN call BindingPOSID makes. The two must agree for
                        // GetPOSID to find the number that was just bound.
                        string computerSN = ClassLibraryCommon.ClassData.GetComputerSN();
                        // This looks up the till by this computer's hardware SN, not by POSID. It
                        // returns the chosen till's settings only because BindingPOSID has just
                        // tied that number to this SN.
                        if (ClassStaticData.POS.GetPOSID(computerSN, 
                            ref ParentWindow.POSParameters.POSID,
                            ref ParentWindow.POSParameters.Warehouse,
                            ref ParentWindow.POSParameters.printerMode, 
                            ref ParentWindow.POSParameters.printerPort, 
                            ref ParentWindow.POSParameters.CustomMonitorPort,
                            ref ParentWindow.POSParameters.openCommandString,
                            ref ParentWindow.POSParameters.POSBillHeader1, 
                            ref ParentWindow.POSParameters.POSBillHeader2, 
                            ref ParentWindow.POSParameters.POSBillHeader3,
                            ref ParentWindow.POSParameters.POSBillHeader4, 
                            ref ParentWindow.POSParameters.POSBillTail1, 
                            ref ParentWindow.POSParameters.POSBillTail2,
                            ref ParentWindow.POSParameters.AllowOnCredit,
                            ref ParentWindow.POSParameters.AllowModifyPrice,
                            ref ParentWindow.POSParameters.AutoPrintList,
                            ref ParentWindow.POSParameters.POSOnline,
                            ref ParentWindow.POSParameters.POSShowSummary,
                            ref ParentWindow.POSParameters.POSSellToAccount,
                            ref ParentWindow.POSParameters.POSNotChangeFocus,
                            ref ParentWindow.POSParameters.SumAmount,
                            ref ParentWindow.POSParameters.lowPricePassword,
                            ref ParentWindow.POSParameters.POSBillMode,
                            ref ParentWindow.POSParameters.sellHistoryPassword,
							ref ParentWindow.POSParameters.PRAPassword,
                            ref ParentWindow.POSParameters.dotPosition,
                            ref ParentWindow.POSParameters.inputSales,
                            ref ParentWindow.POSParameters.openMessager,
                            ref ParentWindow.POSParameters.feedLines,
                            ref err
                            ))
                        {
                            // An empty printer mode falls back to "58", and an empty port falls
                            // back to "LPT1" below, so the saved config always has both values.
                            if (ParentWindow.POSParameters.printerMode == "")
                            {
                                ParentWindow.POSParameters.printerMode = "58"; //默认为58mm小票打印机
                            }

                            if (ParentWindow.POSParameters.printerPort == "")
                            {
                                ParentWindow.POSParameters.printerPort = "LPT1"; //默认为小票打印机为LPT1
                            }
                            // The defaults are used only when all six header and tail lines are
                            // empty. If even one line is set, all six are kept as fetched,
                            // including the empty ones.
                            if (ParentWindow.POSParameters.POSBillHeader1 == "" && ParentWindow.POSParameters.POSBillHeader2 == "" &&
                                ParentWindow.POSParameters.POSBillHeader3 == "" && ParentWindow.POSParameters.POSBillHeader4 == "" &&
                                ParentWindow.POSParameters.POSBillTail1 == "" && ParentWindow.POSParameters.POSBillTail2 == "")
                            {
                                ParentWindow.POSParameters.POSBillHeader1 = ClassStaticData.SystemParameter.CompanyName;
                                ParentWindow.POSParameters.POSBillHeader2 = ClassStaticData.SystemParameter.CompanyAddress;
                                ParentWindow.POSParameters.POSBillHeader3 = ClassStaticData.SystemParameter.CompanyTel;
                                ParentWindow.POSParameters.POSBillHeader4 = "生财宝 全心全意为您服务";
                                ParentWindow.POSParameters.POSBillTail1 = "本系统由浩莲生财宝提供";
                                ParentWindow.POSParameters.POSBillTail2 = "www.ralvonia.com";
                            }
                            
                            // The return values of these writes are not checked. The dialog closes
                            // with OK even if some keys were not saved.
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "Warehouse", ParentWindow.POSParameters.Warehouse, ref err);
                            // Config key names do not always match the field names, for example
                            // POSPrinterMode for printerMode and DotPosition for dotPosition. Code
                            // that reads the config back must use these exact keys.
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "OpenCommandString", ParentWindow.POSParameters.openCommandString, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSPrinterMode", ParentWindow.POSParameters.printerMode, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSPrinterPort", ParentWindow.POSParameters.printerPort, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "CustomMonitorPort", ParentWindow.POSParameters.CustomMonitorPort, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSBillHeader1", ParentWindow.POSParameters.POSBillHeader1, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSBillHeader2", ParentWindow.POSParameters.POSBillHeader2, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSBillHeader3", ParentWindow.POSParameters.POSBillHeader3, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSBillHeader4", ParentWindow.POSParameters.POSBillHeader4, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSBillTail1", ParentWindow.POSParameters.POSBillTail1, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSBillTail2", ParentWindow.POSParameters.POSBillTail2, ref err);

                            // POSID was written before binding. lowPricePassword,
                            // sellHistoryPassword and PRAPassword are fetched but not written
                            // here, so those three exist only in ParentWindow.POSParameters.
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "AllowOnCredit", ParentWindow.POSParameters.AllowOnCredit, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "AllowModifyPrice", ParentWindow.POSParameters.AllowModifyPrice, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "AutoPrintList", ParentWindow.POSParameters.AutoPrintList, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSOnline", ParentWindow.POSParameters.POSOnline, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSShowSummary", ParentWindow.POSParameters.POSShowSummary, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSSellToAccount", ParentWindow.POSParameters.POSSellToAccount, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSNotChangeFocus", ParentWindow.POSParameters.POSNotChangeFocus, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "SumAmount", ParentWindow.POSParameters.SumAmount, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "POSBillMode", ParentWindow.POSParameters.POSBillMode, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "DotPosition", ParentWindow.POSParameters.dotPosition, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "InputSales", ParentWindow.POSParameters.inputSales, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "OpenMessager", ParentWindow.POSParameters.openMessager, ref err);
                            ClassXML.Write(ClassStaticData.AppConfigFileName, "FeedLines", ParentWindow.POSParameters.feedLines, ref err);
                           
                            // OK is returned only on this path. Cancel and the designer's
                            // CancelButton close with DialogResult.Cancel.
                            this.DialogResult = DialogResult.OK;
                            // Close runs only after every config write, so the caller sees OK only
                            // once all settings are in POSParameters.
                            this.Close();
                        }
                        else
                        {
                            // By this point the number is already saved in the config and bound on
                            // the server. A failed settings fetch does not undo either step, and
                            // the dialog stays open for another attempt.
                            ClassStaticData.ShowMessage(this, err, "保存系统参数失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else 
                    {
                        // An empty err here means the cashier answered No to the takeover prompt.
                        // No message is shown and the dialog stays open so another number can be
                        // picked.
                        if(err != "") 
                        {
                            // A fixed error code is appended after the message BindingPOSID left
                            // in err. The combined text is shown in one box.
                            err += "错误代码：0504071307。保存系统参数失败。";
                            ClassStaticData.ShowMessage(this, err, "保存系统参数失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    // err already holds the message from the failed POSID write. The code is added
                    // after it.
                    err += "错误代码：0706270851。保存系统参数失败。";
                    ClassStaticData.ShowMessage(this, err, "保存系统参数失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // This covers both an empty Text and the placeholder item. Focus goes back to the
                // combo box so the cashier can pick again straight away.
                ClassStaticData.ShowMessage(this, "您没有选择这台收款机的编号，请您选择。", "收款机编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                comboBoxPosID.Focus();
            }
        }

        /// <summary>
        /// A failed load shows an error and leaves the combo box as it was.
        /// </summary>
        private void LoadPOSIDList()
        {
            // Starts empty so that, on failure, the shown text is Load's own message followed by
            // the error code.
            string ErrorMessage = "";
            // The literal argument is passed to Load as is. Whether Load reads again or reuses its
            // list depends on the Loaded flag that the management path clears.
            if (ClassStaticData.POS.Load("是", ref ErrorMessage))
            {
                // Passed by ref, so FillComboBox works directly on this form's combo box.
                ClassStaticData.POS.FillComboBox(ref comboBoxPosID);
            }
            else
            {
                // The error code and a trailing newline go after whatever Load put into
                // ErrorMessage.
                ErrorMessage += "错误代码：0603301200。" + "装载收款机编号列表失败。" + "\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载收款机编号列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
		#endregion

        #region “如何添加收款机编号？”超文本
        /// <summary>
        /// This text is kept apart from the labelTip text set in Load. Changing one leaves the
        /// other as it was.
        /// </summary>
        private void linkLabelTip_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ClassStaticData.ShowMessage(this,
                "如果此处没有可供选择的编号，是因为尚无可用编号。" +
                "添加编号的方法如下：\n" +
                "点击“取消”按钮退出本软件，然后重新启动本软件并使用管理员账户登录。" +
                "启动成功后，选择菜单“基本信息管理”下的“收款机基本信息”一项，新增收款机编号，保存并退出。" +
                "再次重新启动本软件并使用售货员账号登录，设置收款机编号即可。",
                "如何添加收款机编号",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region 管理收款机编号
        private void buttonManagementPOSID_Click(object sender, System.EventArgs e)
        {
            // The dialog is created with the literal argument and shown modally over this form.
            // The refresh below runs however that dialog closed.
            ClassLibraryBaseInfo.WarehouseInfo.FormPOSInfo f = new ClassLibraryBaseInfo.WarehouseInfo.FormPOSInfo("选择");
            f.MinimizeBox = false;
            f.WindowState = FormWindowState.Normal;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            
            //强制重新读取列表
            ClassStaticData.POS.Loaded = false;
            string ErrorMessage = "";
            // The list is reloaded and the chosen number reselected only after a successful
            // download. On failure the combo box keeps its old items.
            if (DownloadPOSBaseInfo(ref ErrorMessage))
            {
                LoadPOSIDList(); //重新列出收款机编号列表
                // The number picked in the management dialog is read back from
                // ClassStaticData.ChoosedPOSID.
                ShowPOSIDInList(ClassStaticData.ChoosedPOSID);//选择刚刚选定的那个收款机编号
            }
            else
            {
                // The download's own message comes first, then two newlines and a connectivity
                // hint.
                ClassStaticData.ShowMessage(this, ErrorMessage + "\n\n"
                    + "更新收款机信息失败，请检查您是否已经连接Internet，确认已经联网再一次。", "更新收款机信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //下载POS基本信息
        private bool DownloadPOSBaseInfo(ref string ErrorMessage)
        {
            // Stays false unless DownloadTable reports success, and ErrorMessage then carries its
            // reason back to the caller.
            bool ret = false;
            // Copies the till table into the local database. The list is reloaded only if this
            // succeeds.
            if( ClassStaticData.Backup.DownloadTable(ClassStaticData.LocalConnectionString, "POS机基本信息",ref  ErrorMessage) )
            {
                // Clearing Loaded makes the next POS.Load read the table again instead of reusing
                // the cached list.
                ClassStaticData.POS.Loaded = false;
                ret = true;
            }

            return ret;
        }

        //在收款机编号列表中选中指定的收款机编号
        private void ShowPOSIDInList(string POSID)
        {
            // POSID must be non-null, because Trim is called on it. For example, the item " p01 "
            // matches "P01" because both sides become "P01".
            for(int i=0; i<comboBoxPosID.Items.Count; i++)
            {
                // The match ignores case and surrounding spaces, and the first match wins. If
                // nothing matches, the current selection stays.
                if(comboBoxPosID.Items[i].ToString().Trim().ToUpper()==POSID.Trim().ToUpper())
                {
                    comboBoxPosID.SelectedIndex=i;
                    break;
                }
            }
        }
        #endregion

        //绑定收款机编号
        private bool BindingPOSID(string POSID, ref string errorMessage)
        {
            // Starts false, so any path that neither confirms nor binds returns false, for example
            // a lookup error or the cashier answering No.
            bool blResult = false;
            //获得对方服务器上绑定到本台机器的机器卡号(如果有的话)
            string localComputerSN = ClassLibraryCommon.ClassData.GetComputerSN(); //本机的硬件组合号
            // errorMessage here is the caller's err, the same string the POSID config write just
            // used. The lookup's result is checked through it.
            string bindingComputerSN = ClassStaticData.POS.GetPOSComputerSN(POSID, ref errorMessage);
            // Any error from the lookup makes the method return false without binding, and the
            // caller then shows errorMessage.
            if(errorMessage == "")
            {
                // If the number is already bound to this computer, nothing is written to the
                // server.
                if (bindingComputerSN == localComputerSN)
                {
                    // The SN comparisons are exact, case-sensitive string equality, unlike the
                    // case-insensitive matching in ShowPOSIDInList.
                    blResult = true;
                }
                else if (bindingComputerSN == "")//从来没有绑定过机器卡号
                {
                    //绑定到本台计算机
                    blResult = ClassStaticData.POS.BindingPOSID(POSID, localComputerSN, ref errorMessage);
                }
                else//已经绑定到其它计算机
                {
                    // Moving the number from another computer needs an explicit Yes. No leaves
                    // blResult false and errorMessage empty.
                    if (ClassStaticData.ShowMessage(this, "这个收款机编号已经被绑定到另外一台电脑上。" +
                        "\n\n系统要求一个收款机编号只能被绑定到一台电脑上，如果您要将这个收款机编号绑定在这台电脑上，系统会自动取消原绑定电脑的收款机编号。" +
                        "\n\n请注意：如果您想要取消原绑定电脑的收款机编号，您必须先在原绑定电脑上的POS销售功能里进行上传销售数据的操作，然后才能在这里取消原绑定电脑的收款机编号。" +
                        "在将这个收款机编号绑定到这台电脑上之前，您必须确保原绑定电脑中的销售数据已经全部上传到服务器，否则，未上传的数据将会丢失，且无法恢复。" +
                        "\n\n\n您是否已经将原绑定电脑中的销售数据全部上传，并想要将这个收款机编号绑定到这台电脑上？", "重要信息",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //调用本地服务器上的接口，用户修改指定收款机编号所绑定的服务器硬件组合号
                        blResult = ClassStaticData.POS.BindingPOSID(POSID, localComputerSN, ref errorMessage);
                    }
                }
            }
            // blResult is true only for an existing match with this SN, or when POS.BindingPOSID
            // reports success. In both cases errorMessage is whatever the lookup and binding calls
            // left in it.
            return blResult;
        }

        #region  快捷键
        private void FormPOSSystemParameter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only F1 is handled. Every other key, including Enter and Esc, goes through to the
            // controls and to AcceptButton and CancelButton.
            if (e.KeyCode == Keys.F1)
            {
                // The trimmed window title is passed to FormHelp, so renaming the form's Text
                // changes what the help form receives.
                ClassLibraryHelp.Help.FormHelp hf = new ClassLibraryHelp.Help.FormHelp (this.Text.Trim());
                // Shown modally with no owner passed, so this dialog waits until the help form
                // closes.
                hf.ShowDialog();
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only when disposing is true, meaning on an explicit Dispose
            // and not on finalization.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Sets AcceptButton to OK and CancelButton to Cancel, which matches the Enter and Esc
        /// labels on the buttons. With ControlBox off there is no title-bar close, so the form is
        /// left through OK, Cancel or Esc. KeyPreview is turned on here as well as in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPOSSystemParameter));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPosID = new System.Windows.Forms.ComboBox();
            this.linkLabelTip = new System.Windows.Forms.LinkLabel();
            this.labelTip = new System.Windows.Forms.Label();
            this.buttonManagementPOSID = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(164, 196);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "取消 Esc";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(52, 196);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "确定 Enter";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "收款机编号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxPosID
            // 
            this.comboBoxPosID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosID.FormattingEnabled = true;
            this.comboBoxPosID.Location = new System.Drawing.Point(94, 12);
            this.comboBoxPosID.Name = "comboBoxPosID";
            this.comboBoxPosID.Size = new System.Drawing.Size(176, 20);
            this.comboBoxPosID.TabIndex = 1;
            // 
            // linkLabelTip
            // 
            this.linkLabelTip.AutoSize = true;
            this.linkLabelTip.Location = new System.Drawing.Point(140, -3);
            this.linkLabelTip.Name = "linkLabelTip";
            this.linkLabelTip.Size = new System.Drawing.Size(113, 12);
            this.linkLabelTip.TabIndex = 9;
            this.linkLabelTip.TabStop = true;
            this.linkLabelTip.Text = "没有可选择的编号？";
            this.linkLabelTip.Visible = false;
            this.linkLabelTip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTip_LinkClicked);
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(15, 48);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(288, 145);
            this.labelTip.TabIndex = 10;
            this.labelTip.Text = "说明";
            // 
            // buttonManagementPOSID
            // 
            this.buttonManagementPOSID.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagementPOSID.Location = new System.Drawing.Point(249, 12);
            this.buttonManagementPOSID.Name = "buttonManagementPOSID";
            this.buttonManagementPOSID.Size = new System.Drawing.Size(21, 20);
            this.buttonManagementPOSID.TabIndex = 2;
            this.buttonManagementPOSID.Text = "...";
            this.buttonManagementPOSID.Visible = false;
            this.buttonManagementPOSID.Click += new System.EventHandler(this.buttonManagementPOSID_Click);
            // 
            // FormPOSSystemParameter
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(306, 226);
            this.ControlBox = false;
            this.Controls.Add(this.buttonManagementPOSID);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.linkLabelTip);
            this.Controls.Add(this.comboBoxPosID);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPOSSystemParameter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置收款机编号";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPOSSystemParameter_KeyDown);
            this.Load += new System.EventHandler(this.FormPOSSystemParameter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
