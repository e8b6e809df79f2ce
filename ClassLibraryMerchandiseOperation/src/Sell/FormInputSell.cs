/*
 * Provides the window in which a sales document is entered or changed, or a return document when
 * the return check box is ticked. One of five constructors ties it to a parent window of type
 * FormSell, FormSellIndent or FormAlmighty and passes the ID of the document to edit; an empty ID
 * means a new document. Load adjusts the grid and hides the member labels, and the first Activated
 * event loads the lists and switches into new or modify mode through SetNewState or
 * SetModifyState. Change handlers on the header controls set DataModified and clear
 * SellBaseInfoSaved. The save button and FormClosing read these flags to decide whether to save,
 * ask before discarding, delete a half-saved document or restore the original. CheckData gathers
 * every validation problem into one message, which is empty when the input passes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryHelp.Help;
using ClassLibraryUserInfo;
using ClassLibraryOperation.Sell;


namespace ClassLibraryMerchandiseOperation.Sell
{
    //类描述：销售单录入与修改窗体
    public partial class FormInputSell : Form
    {
        #region 引用
        /// <summary>
        /// Guards FormInputSell_Activated so the lists are loaded and the mode is set only on the
        /// first activation; later activations of the window skip that block.
        /// </summary>
        private bool FirstActive = true;//窗口是否首次被激活
        /// <summary>
        /// True when the header fields match what is stored. Every header change handler sets it to
        /// false, and buttonSaveNew_Click calls SaveSellBaseInfo only while it is false.
        /// </summary>
        private bool SellBaseInfoSaved = true;//销售单基本信息是否已经保存

        private bool UserModifiedGatherMoney = false;
        /// <summary>
        /// Set by every header change handler and reset after a mode is set or a save completes.
        /// FormClosing reads it to decide whether to ask before discarding.
        /// </summary>
        public bool DataModified = false;
        /// <summary>
        /// "销售" hides the return check box and "退货" ticks and locks it. Any other value, including
        /// the empty default left by the constructors that take no category, leaves the check box
        /// as designed.
        /// </summary>
        public string OperatingCategory = "";//父窗口当前操作的商品类别
        public string OperatingSellID = "";
        /// <summary>
        /// Filled in Load from GetRowNumber; a negative value means the document was not found, and
        /// the window then closes.
        /// </summary>
        public int OperatingSellRow = -1;
        /// <summary>
        /// While false, FormClosing runs its discard and restore checks; when true, the window
        /// closes without asking.
        /// </summary>
        private bool AllDataSaved = false;

        /// <summary>
        /// Holds "新增" (new) or "修改" (modify), set by SetNewState or SetModifyState. The handlers
        /// enable buttonSaveNew only in "新增", and FormClosing branches on this value.
        /// </summary>
        private string RunningMode = "";//窗口的运行模式(新增,修改)
        /// <summary>
        /// Only the parent field matching the constructor used is set. FormClosing deletes or
        /// restores documents only through ParentWindow1, so no such cleanup runs for the other two
        /// parents.
        /// </summary>
        private FormSell ParentWindow1;
        private SellIndent.FormSellIndent ParentWindow2;//引用“销售单处理”窗口实例
        private AlmightyTrading.FormAlmighty ParentWindowAlmighty;//引用“万能走单”实例
        /// <summary>
        /// Cleared by ClearInfo when the window is reset for the next new document.
        /// </summary>
        private DataSet DS = new DataSet();
        /// <summary>
        /// True only while Load removes grid columns and resizes the grid.
        /// </summary>
        private bool Layoutting;//窗体是否正在布局;

        private int CurrentKeyValue = 0;//保存按键键值用于判断是否有效键值输入
        /// <summary>
        /// ID of the document whose header has been saved. FormClosing in new mode checks and
        /// deletes this ID when the user discards, and buttonSaveNew_Click clears it after a
        /// successful save.
        /// </summary>
        private string SavedSellID = "";//保存将要操作的销售单ID;
        private string SavedMID = "";//保存将要操作的会员的ID;
        private string SavedCategory = "";//保存将要操作的销售单类别;
        private bool Member = false;//是否输入了会员

        //备份销售单信息
        private DateTime BackupSellDate;
        /// <summary>
        /// These copies of the header and of one detail row are filled by BackupSell when modify
        /// mode starts, so the original values are kept while the user edits.
        /// </summary>
        private string BackupSellID = "";
        private string BackupCategory = "";
        private string BackupBuyer = "";
        private string BackupWarehouse = "";
        private string BackupAccount = "";
        private string BackupStaff = "";
        private decimal BackupMoney = 0;
        private decimal BackupGatherMoney = 0;
        private decimal BackupIntegral = 0;
        private string BackupMemo = "";
        private ClassSellDetail BackupSellDetailItem = new ClassSellDetail();

        private ClassLibraryReport.Report.TALREFENReport.WinForm.FrmXSDPrint frmXSD;
        private ClassLibraryReport.Report.TALREFENReport.WinForm.FrmXSDWithPricePrint frmXSDWithPrice;
        private bool isModify;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private ComboBox comboBoxWarehouse;
        private Label labelWarehouse;
        private ComboBox comboBoxAccount;
        private Label labelMoneyAccount;
        private Button buttonSaveClose;
        private Button buttonCheckSellIDDup;
        private Label labelTitle;
        private Label label4;
        private ComboBox comboBoxBuyer;
        private DateTimePicker dateTimePickerSellDate;
        private Label labelSellID;
        private GroupBox groupBoxDetailInfo;
        private Button buttonDeleteDetail;
        private Button buttonModifyDetail;
        private Button buttonNewDetail;
        private TextBox textBoxMoney;
        private Label labelSellDate;
        private Label label6;
        private Button buttonCancel;
        private GroupBox groupBoxBaseInfo;
        private ComboBox comboBoxStaff;
        private Label labelBuyerTip;
        private TextBox textBoxSellID;
        private Button buttonNewSellID;
        private Button buttonSaveNew;
        private DataGridView dataGridView;
        private Label labelPayMoney;
        private TextBox textBoxGatherMoney;
        private Button buttonManagementStaff;
        private Button buttonManagementWarehouse;
        private Button buttonManagementBuyer;
        private Button buttonManagementAccount;
        private CheckBox checkBoxKeepInfo;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem 新增进货商品ToolStripMenuItem;
        private ToolStripMenuItem 修改进货商品ToolStripMenuItem;
        private ToolStripMenuItem 删除进货商品ToolStripMenuItem;
        private TextBox textBoxMemo;
        private Label label9;
        private CheckBox checkBoxReturn;
        private Button buttonPrintPreview;
        private Button buttonPrint;
        private Label labelNameTip;
        private Label labelLevelTip;
        private Label labelTotalIntegralTip;
        private Label labelName;
        private Label labelLevel;
        private Label labelTotalIntegral;
        private Label labelUsageIntegral;
        private Label labelUsageIntegralTip;
        private Label labelGetIntegral;
        private Label labelGetIntegralTip;
        private Button buttonDiscount;
        private Label labelDRBalance;
        private Label labelDR;
        private Label labelDRBalanceBefore;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label labelBargainerName;
        private Label label2;
        private DataGridViewTextBoxColumn 单内序号;
        private DataGridViewTextBoxColumn 商品名称;
        private DataGridViewTextBoxColumn 计量单位;
        private DataGridViewTextBoxColumn 零售价;
        private DataGridViewTextBoxColumn 折扣率;
        private DataGridViewTextBoxColumn 销售单价;
        private DataGridViewTextBoxColumn 销售数量;
        private DataGridViewTextBoxColumn 金额;
        private ToolTip toolTip;
        private PictureBox pictureBoxHelp;
        #endregion

        //窗体构造
        public FormInputSell(FormSell SW, string SellID)
        {
            // An empty SellID opens the window in new mode; any other value is looked up in Load
            // and then edited in modify mode.
            InitializeComponent();
            this.ParentWindow1 = SW;
            OperatingSellID = SellID;
        }

        //窗体构造
        public FormInputSell(FormSell SW, string currentOperatingCategory, string SellID)
        {
            InitializeComponent();
            this.ParentWindow1 = SW;
            OperatingSellID = SellID;
            // This is the only constructor that sets OperatingCategory; the others leave it empty,
            // so the return check box keeps its designed state.
            OperatingCategory = currentOperatingCategory;
        }

        //窗体构造
        public FormInputSell(SellIndent.FormSellIndent SW, string SellID)
        {
            InitializeComponent();
            this.ParentWindow2 = SW;
            OperatingSellID = SellID;
        }

        //窗体构造
        public FormInputSell(SellIndent.FormSellIndent SW, string SellID,bool paraIsModify)
        {
            InitializeComponent();
            this.ParentWindow2 = SW;
            OperatingSellID = SellID;
            isModify = paraIsModify;
        }
        //窗体构造
        public FormInputSell(AlmightyTrading.FormAlmighty SW, string SellID)
        {
            InitializeComponent();
            this.ParentWindowAlmighty = SW;
            OperatingSellID = SellID;
        }

        //窗体装载过程
        private void FormInputSell_Load(object sender, EventArgs e)
        {
            ClassInterface.SetImeToHangul(this.Controls);

            KeyPreview = true;

            if (OperatingSellID != "")
            {
                // A non-empty ID must resolve to a row of the parent's data. When GetRowNumber
                // returns a negative number, a message is shown and the window is closed.
                OperatingSellRow = GetRowNumber(OperatingSellID);
                if (OperatingSellRow < 0)
                {
                    ClassStaticData.ShowMessage(this, "未能装载此销售单信息，请刷新数据后再重试。",
                        "装载数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            // Layoutting stays true only across the column removal and resize below.
            Layoutting = true;
            if (ClassStaticData.SystemParameter.NotShowRetailPrice)
            {
                // The column at index 3 is removed twice. The first call removes the column at
                // position 3 and the later columns shift left, so the second call removes the one
                // first at position 4. The column first at position 5 now sits at index 3 and is
                // renamed 销售单价.
                this.dataGridView.Columns.RemoveAt(3);
                this.dataGridView.Columns.RemoveAt(3);
                this.dataGridView.Columns[3].HeaderText = "销售单价";
            }
            ClassInterface.ResizeDataGridView(ref dataGridView);
            Layoutting = false;
            //如果商品管理中的会员功能参数设置为关闭
            if (ClassStaticData.SystemParameter.MemberFunctionState!="开启")
            {
                // Unless the member function is "开启", the member labels are hidden, the form is
                // made 18 pixels shorter and the buyer label reads just "客户".
                Height = Height - 18;
                labelBuyerTip.Text = "客户";
                labelGetIntegral.Visible = false;
                labelGetIntegralTip.Visible = false;
                labelLevel.Visible = false;
                labelLevelTip.Visible = false;
                labelName.Visible = false;
                labelNameTip.Visible = false;
                labelTotalIntegral.Visible = false;
                labelTotalIntegralTip.Visible = false;
                labelUsageIntegral.Visible = false;
                labelUsageIntegralTip.Visible = false;
            }
            SetToolTips();
        }

        //窗体激活
        private void FormInputSell_Activated(object sender, EventArgs e)
        {
            //窗体首次被激活的过程
            if (FirstActive)
            {
                // Cleared first so this block runs once, even when a later step shows another
                // window and the form is activated again.
                FirstActive = false;
                //根据父窗口传来的运行类别设置本地窗口运行类别
                if (OperatingCategory == "销售")
                {
                    this.checkBoxReturn.Checked = false;
                    this.checkBoxReturn.Visible = false;
                }
                else if (OperatingCategory == "退货")
                {
                    this.checkBoxReturn.Checked = true;
                    this.checkBoxReturn.Enabled = false;
                    this.checkBoxReturn.Visible = true;
                }
                //根据当前操作员的可选择的经手人权限来设置"经手人"选择按钮的可用性
                if (!ClassStaticData.currentSelectStaffPermission)
                {
                    // Without the staff selection permission, both the staff list and its
                    // management button are locked, so the staff stays the one set by SetNewState
                    // or loaded by SetModifyState.
                    buttonManagementStaff.Enabled = false;
                    comboBoxStaff.Enabled = false;
                }
                // Repaints the form with the settings above before the wait message appears and
                // the lists load.
                this.Refresh();
                //显示正在装载数据的提示
                ClassWaitMessage formWaitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
                formWaitMessage.Show();
                //根据操作员的修改单据日期权限来设置“销售日期”的可用性
                if (!ClassStaticData.currentStaffModifyDatePermission)
                {
                    dateTimePickerSellDate.Enabled = false;
                }
                // Buttons stay disabled while the four lists load and are enabled again once the
                // wait message is hidden.
                EnableButtons(false);
                // The lists must be filled before SetModifyState or SetNewState below, because
                // those methods select entries and set texts in these combo boxes.
                LoadWarehouseList();//装载"店铺列表"
                LoadStaffList();//装载"经手人列表"
                LoadBuyerList();
                LoadAccountList();//装载"账户列表"
                formWaitMessage.Hide();
                EnableButtons(true);

                //窗体按键设置
                if (OperatingSellID != "")
                {
                    // A non-empty ID means an existing document is edited; an empty ID starts a
                    // new one.
                    SetModifyState();
                }
                else
                {
                    SetNewState();
                }
                // Filling the fields in either mode fires the change handlers, which enable
                // buttonSaveNew in new mode. It is disabled again here so it becomes usable only
                // after the user changes something.
                this.buttonSaveNew.Enabled = false;
                comboBoxBuyer.Focus();//焦点定位于"客户"下拉框
            }
        }

        //设置窗体为修改状态
        private void SetModifyState()
        {
            // In modify mode the ID cannot be changed, and the new-ID, duplicate-check,
            // save-and-new and keep-info controls are locked.
            RunningMode = "修改";
            this.Text = "修改销售单";
            textBoxSellID.Enabled = false;
            buttonCheckSellIDDup.Enabled = false;
            buttonNewSellID.Enabled = false;
            buttonSaveNew.Enabled = false;
            checkBoxKeepInfo.Enabled = false;
            // ShowSellBaseInfo and RefreshDetail fill the controls, which fires the change
            // handlers. BackupSell then copies the loaded values, and the two flags are reset last
            // so the loaded data counts as saved and unmodified.
            ShowSellBaseInfo();
            RefreshDetail(false);
            BackupSell();
            SellBaseInfoSaved = true;
            DataModified = false;
        }

        //设置窗体为新增状态
        private void SetNewState()
        {
            RunningMode = "新增";
            comboBoxAccount.SelectedIndex = 0;

            // The ID box shows a placeholder text, chosen by the return check box, until the user
            // types an ID.
            if (checkBoxReturn.Checked)
            {
                textBoxSellID.Text = "自动生成退货单编号";
            }
            else
            {
                textBoxSellID.Text = "自动生成销售单编号";
            }
            // A new document has no stored header yet, so SellBaseInfoSaved starts false.
            SellBaseInfoSaved = false;
            // With exactly one warehouse the entry at index 1 is preselected; otherwise the entry
            // at index 0 stays selected.
            if (ClassStaticData.Warehouse.RowCount == 1)
            {
                comboBoxWarehouse.SelectedIndex = 1;
            }
            else
            {
                comboBoxWarehouse.SelectedIndex = 0;
            }
            // The staff defaults to the logged-in user's name, read from the user info string in
            // the system parameters.
            ClassUserInfo userInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            comboBoxStaff.Text = userInfo.StaffName;
            // CheckData trims the leading space, so there this default counts as the general
            // trading partner. That partner is accepted only when the collected amount equals the
            // total.
            comboBoxBuyer.Text = " 一般往来单位";
            // Cleared last because the assignments above fire change handlers that set it.
            DataModified = false;

        }

        //设置"工具提示"选项
        private void SetToolTips()
        {
            // Each tool tip gives a button's keyboard shortcut or describes a management button or
            // the help picture.
            toolTip.SetToolTip(buttonCancel, " Alt+C ");
            toolTip.SetToolTip(buttonCheckSellIDDup, " Alt+V ");
            toolTip.SetToolTip(buttonDeleteDetail, " Alt+D ");
            toolTip.SetToolTip(buttonDiscount, " Alt+T ");
            toolTip.SetToolTip(buttonManagementAccount, " 选择或管理资金账户 ");
            toolTip.SetToolTip(buttonManagementBuyer, " 选择或管理客户或会员 ");
            toolTip.SetToolTip(buttonManagementStaff, " 选择或管理员工 ");
            toolTip.SetToolTip(buttonManagementWarehouse, " 选择或管理店铺或仓库 ");
            toolTip.SetToolTip(buttonModifyDetail, " Alt+M ");
            toolTip.SetToolTip(buttonNewDetail, " Alt+N ");
            toolTip.SetToolTip(buttonNewSellID, " Alt+A ");
            toolTip.SetToolTip(buttonPrint, " Alt+P ");
            toolTip.SetToolTip(buttonPrintPreview, " Alt+W ");
            toolTip.SetToolTip(buttonSaveClose, " Alt+Q ");
            toolTip.SetToolTip(buttonSaveNew, " Alt+S ");
            toolTip.SetToolTip(checkBoxKeepInfo, " Alt+K ");
            toolTip.SetToolTip(checkBoxReturn, " Alt+R ");
            toolTip.SetToolTip(pictureBoxHelp, " 查看与本功能相关的视屏教学 ");
        }

        //窗口动作：单击"新编号…"按钮
        private void buttonNewSellID_Click(object sender, EventArgs e)
        {
        }

        //窗口事件：窗口正在关闭
        private void FormInputSell_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is asked once the data has been marked as saved.
            if (!AllDataSaved)
            {
                //恢复数据时使用到的变量
                string message = "";
                // Used in modify mode to restore and then reselect the document shown in the
                // window.
                string currentSellID = textBoxSellID.Text.Trim();
                //如果是新增状态
                if (RunningMode == "新增")
                {
                    // An untouched new window closes without asking: no header change, no detail
                    // rows and no saved header.
                    if (!DataModified && dataGridView.RowCount == 0 && !SellBaseInfoSaved)
                    {
                        return;
                    }
                    //询问是否真的放弃确认
                    if (ClassStaticData.ShowMessage(this, "是否真的放弃您刚才录入的所有数据？", "确认",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //检查销售单基本信息是否存在
                        bool sellExist = SellBaseInfoExist(SavedSellID, ref message);
                        if (message == "")
                        {
                            //如果销售单基本信息存在且父窗口不为空
                            if (sellExist && ParentWindow1 != null)
                            {
                                if (!ParentWindow1.DeleteSell(this.SavedSellID, ref message))
                                {
                                    //如果恢复数据失败
                                    message = message + "\n\n自动清除作废销售单失败，建议您使用删除销售单功能将该作废销售单手动删除。";
                                    //显示失败提示
                                    ClassStaticData.ShowMessage(this, message, "自动清理作废销售单失败",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            //如果恢复数据失败
                            message = message + "\n\n自动清除作废销售单失败，建议您使用删除销售单功能将该作废销售单手动删除。";
                            //显示失败提示
                            ClassStaticData.ShowMessage(this, message, "自动清理作废销售单失败",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // A failed lookup gives the same advice, and the window also closes.
                            return;
                        }
                    }
                    else
                    {
                        // Answering No keeps the window open.
                        e.Cancel = true;
                    }
                }
                else
                {
                    // In modify mode, the window closes without asking only when both the header
                    // and the detail rows are unchanged; DetailModified tests the rows.
                    if (!DataModified && !DetailModified())
                    {
                        return;
                    }
                    //询问是否真的放弃确认
                    if (ClassStaticData.ShowMessage(this, "是否真的放弃您刚才修改的所有数据？", "确认",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //如果父窗口不为空
                        if (ParentWindow1 != null)
                        {
                            //恢复窗口初始数据并检查是否成功
                            if (RestoreStore(currentSellID, ref message))
                            {
                                ParentWindow1.SelectRow(currentSellID);
                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this, message, "恢复数据失败",
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        // Answering No keeps the window open with the edits intact.
                        e.Cancel = true;
                    }
                }
            }
        }

        //窗体事件：按键按下
        private void FormInputSell_KeyDown(object sender, KeyEventArgs e)
        {
            //实现连续输入:变Return键为Tab键	
            if (e.KeyCode == Keys.Return)
            {
                // Enter is turned into Tab through SendKeys so the user can move between fields
                // with Enter. KeyPreview, set in Load, lets the form see the key before the
                // focused control does.
                SendKeys.Send("{TAB}");
            }
            //功能帮助
            if (e.KeyCode == Keys.F1)
            {
                // F1 is marked handled and opens a help window keyed by the trimmed window title,
                // which SetModifyState changes to "修改销售单".
                e.Handled = true;
                FormHelp formHelp = new FormHelp(this.Text.Trim());
                formHelp.ShowDialog();
            }
        }

        //更改销售单基本信息
        private void textBoxSellID_TextChanged(object sender, EventArgs e)
        {
            // Every header change handler follows the same steps: mark the data modified, mark the
            // header unsaved and enable the save buttons, with buttonSaveNew enabled only in new
            // mode.
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        private void dateTimePickerSellDate_ValueChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        private void comboBoxWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        private void comboBoxAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        private void comboBoxBuyer_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            // Selecting a buyer also runs CheckBuyer after the flags are set.
            CheckBuyer();
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        private void comboBoxBuyer_TextChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        private void comboBoxStaff_TextChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        private void textBoxMoney_TextChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;

            // A change to the total also refreshes the figures through SetDRInfo.
            SetDRInfo();
        }

        private void comboBoxStaff_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            // Selecting a staff entry also runs CheckStaff.
            CheckStaff();
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        private void textBoxGatherMoney_TextChanged(object sender, EventArgs e)
        {
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;

            // A change to the collected amount refreshes the same figures as a change to the
            // total.
            SetDRInfo();
        }

        //关闭检查
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Focus is moved to the button first so the control being left runs its validation. If
            // that validation cancels the focus change, Focused stays false and the window does
            // not close.
            this.buttonCancel.Focus();
            if (this.buttonCancel.Focused)
            {
                Close();
            }
        }


        //保存数据
        private void buttonSaveNew_Click(object sender, EventArgs e)
        {
            // This uses the same focus check as the cancel button, so a failed validation on the
            // current control stops the save.
            buttonSaveNew.Focus();
            if (buttonSaveNew.Focused)
            {
                bool err = false;
                // All three checks (buyer, warehouse and account) run. A non-empty result lists
                // every problem found and stops the save.
                string errorMessage = CheckData(true, true, true);
                if (errorMessage == "")
                {
                    // The header is written only when it has unsaved changes; a header that is
                    // already saved goes straight to the reset below.
                    if (!SellBaseInfoSaved)
                    {
                        ClassWaitMessage waitMessage = new ClassWaitMessage("正在保存数据，请稍候......");
                        waitMessage.Show();
                        if (!SaveSellBaseInfo(ref errorMessage))
                        {
                            waitMessage.Hide();
                            err = true;
                            ClassStaticData.ShowMessage(this, errorMessage +
                                "错误代码：0508200301。保存销售单基本信息失败！\n", "保存销售单信息失败",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        waitMessage.Hide();
                    }
                }
                else
                {
                    err = true;
                    ClassStaticData.ShowMessage(this, errorMessage,
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // After a successful save the window is reset for the next document instead of
                // closing.
                if (!err)
                {
                    // ClearInfo and the placeholder text fire change handlers, so the flags and
                    // saved IDs are reset after them; otherwise the fresh form would count as
                    // modified.
                    ClearInfo();
                    if (checkBoxReturn.Checked)
                    {
                        textBoxSellID.Text = "自动生成退货单编号";
                    }
                    else
                    {
                        textBoxSellID.Text = "自动生成销售单编号";
                    }
                    SellBaseInfoSaved = false;
                    DataModified = false;
                    SellBaseInfoSaved = false;
                    SavedSellID = "";
                    SavedMID = "";
                    SavedCategory = "";
                    Member = false;
                    comboBoxBuyer.Focus();
                }
            }
        }

        //检查数据完整性
        private string CheckData(bool CheckBuyer, bool CheckWarehouse, bool CheckAccount)
        {
            //错误信息
            string backString = "请检查以下项目：\n";
            //声明一个存储错误信息的变量
            string tempString = "";
            //销售单编号
            string sellID = textBoxSellID.Text.Trim();
            // tempString collects the length errors reported by ClassData.CheckStringLength. The
            // ID limit is 20 characters either way; only the label in the message differs.
            if (checkBoxReturn.Checked)
            {
                //检查退货单编号长度是否合法
                ClassData.CheckStringLength(sellID, 20, "退货单编号", ref tempString);
            }
            else
            {
                //检查销售单编号长度是否合法
                ClassData.CheckStringLength(sellID, 20, "销售单编号", ref tempString);
            }
            if (tempString == "")
            {
                // The emptiness and duplicate checks apply only to new documents, since modify
                // mode locks the ID box.
                if (OperatingSellID == "")
                {
                    if ((textBoxSellID.Text != ""))
                    {
                        if (SellIDDuplicate(textBoxSellID.Text))
                        {
                            if (checkBoxReturn.Checked)
                            {
                                backString = backString + "退货单编号 “" + textBoxSellID.Text + "” 已经存在。\n";
                            }
                            else
                            {
                                backString = backString + "销售单编号 “" + textBoxSellID.Text + "” 已经存在。\n";
                            }
                        }
                    }
                    else
                    {
                        if (checkBoxReturn.Checked)
                        {
                            backString = backString + "“退货单编号”不能为空。\n";
                        }
                        else
                        {
                            backString = backString + "“销售单编号”不能为空。\n";
                        }
                    }
                }
            }
            else
            {
                // A length error replaces the other ID checks. tempString is then cleared so the
                // length checks below report only their own errors.
                backString = backString + tempString;
                tempString = "";
            }

            //检查经手人长度是否合法
            ClassData.CheckStringLength(comboBoxStaff.Text.Trim(), 20, "经手人", ref tempString);
            //检查客户名称长度是否合法
            ClassData.CheckStringLength(comboBoxBuyer.Text.Trim(), 100, "客户", ref tempString);
            //检查备注长度是否合法
            ClassData.CheckStringLength(textBoxMemo.Text.Trim(), 200, "备注", ref tempString);
            // The limits are 20 characters for staff, 100 for buyer and 200 for the memo.
            if (tempString != "")
            {
                backString = backString + tempString;
            }

            //店铺/仓库 非空检查
            if (CheckWarehouse)
            {
                // Empty text and both placeholder texts count as no warehouse.
                string aimWarehouse = comboBoxWarehouse.Text.Trim();
                if (aimWarehouse == "- 请输入或者选择 -" || aimWarehouse == "- 请选择 -" ||
                    aimWarehouse == "")
                {
                    backString += "“店铺/仓库”不能为空。\n";
                }
            }

            //判断是否正确输入了"收款金额(退款金额)"
            decimal gatherMoney = 0;
            // An empty box leaves gatherMoney at 0. A value failing ClassData.IsValidNumber gets a
            // format message, and a negative value is rejected, because refunds are also entered
            // as positive numbers.
            string gatherMoneyString = textBoxGatherMoney.Text.Trim();
            if (gatherMoneyString != "")
            {
                if (ClassData.IsValidNumber(gatherMoneyString))
                {
                    gatherMoney = decimal.Parse(gatherMoneyString);
                    if (gatherMoney < 0)
                    {
                        if (checkBoxReturn.Checked)
                        {
                            backString = backString + "“退款金额”一项不需输入负号。您只需输入数字即可。\n";
                        }
                        else
                        {
                            backString = backString + "“收款金额”一项不能输入负数。如果您要处理退货，" +
                                "请使用退货功能。\n";
                        }
                    }
                }
                else
                {
                    if (checkBoxReturn.Checked)
                    {
                        backString = backString + "“退款金额”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。\n";
                    }
                    else
                    {
                        backString = backString + "“收款金额”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。\n";
                    }
                }
            }

            //如果"合计金额"不为空且不为零，表示他有商品信息，应进行"客户"是否为空的检查
            decimal total = 0;
            // An empty total counts as 0.
            if (textBoxMoney.Text != "")
            {
                total = decimal.Parse(textBoxMoney.Text);
            }
            if (CheckBuyer)
            {
                // The buyer may be empty, the general partner or a placeholder only when the total
                // equals the collected amount. For example, a total of 100 with 100 collected
                // passes, while 60 collected adds the error. Any other name is checked through
                // BuyerExist.
                string buyer = comboBoxBuyer.Text.Trim();
                //如果"客户/会员"为""或"一般往来单位"且合计金额不等于收款金额:
                if ((buyer == "" || buyer == "一般往来单位" || buyer == "- 请选择 -" || buyer == "- 请输入或选择 -") &&
                    total != gatherMoney)
                {
                    if (checkBoxReturn.Checked)
                    {
                        backString = backString + "未退货款或为全额退款的退货单“客户/会员”不能为空或“一般往来单位”。\n";
                    }
                    else
                    {
                        backString = backString + "未收货款或未全额收款的销售单“客户/会员”不能为空或“一般往来单位”。\n";
                    }
                }
                //如果"客户/会员"不为空也不是"一般往来单位",则判断是否合法
                else if (buyer != "" && buyer != "一般往来单位")
                {
                    tempString = "";
                    // BuyerExist may fill tempString with a specific reason; without one, a
                    // generic "does not exist" message is added.
                    if (BuyerExist(ref tempString) == false)
                    {
                        if (tempString == "")
                        {
                            backString += "您输入的“客户/会员”不存在。\n";
                        }
                        else
                        {
                            backString += tempString;
                        }
                    }
                }
            }

            //对收款账户的处理：只有当收款金额不为0时才需要检查是否为空和是否合法
            if (CheckAccount)
            {
                // The account is checked only when money is collected or refunded; with
                // gatherMoney at 0, no account is needed.
                if (gatherMoney != 0)
                {
                    if (comboBoxAccount.Text.Trim() == "" || comboBoxAccount.Text.Trim() == "- 请选择 -")
                    {
                        if (checkBoxReturn.Checked)
                        {
                            backString = backString + "已全额退款或部分退款的退货单“退款支出账户”不能为空。\n";
                        }
                        else
                        {
                            backString = backString + "已全额收款或部分收款的销售单“收款账户”不能为空。\n";
                        }
                    }
                    //如果账户不为""检查账户是否存在
                    else if (AccountExist() == false)
                    {
                        if (checkBoxReturn.Checked)
                        {
                            backString = backString + "您输入的退款支出账户不存在，请在账户列表中选择一个账户。\n";
                        }
                        else
                        {
                            backString = backString + "您输入的收款账户不存在，请在账户列表中选择一个账户。\n";
                        }
                    }
                }
            }

            // If nothing was appended after the heading, an empty string is returned so callers
            // can test for "".
            if (backString == "请检查以下项目：\n")
            {
                backString = "";
            }
            return backString;
        }

        //检查客户(会员)是否存在
        private bool BuyerExist(ref string errorMessage)
        {
            bool existState = false;
            string aimBuyer = comboBoxBuyer.Text.Trim();
            // Text of at least 8 characters that is a valid integer is treated as a member number,
            // for example "12345678". A seven-digit "1234567" is instead looked up as a trading
            // partner name.
            if (aimBuyer.Length >= 8 && ClassData.IsValidInteger(aimBuyer))
            {
                // Member numbers are refused when the member function is "关闭", or when automatic
                // grading is "充值金额" or "储值余额"; the message then points the user to the POS
                // function. Each rejection selects and focuses the buyer text for correction.
                if (ClassStaticData.SystemParameter.MemberFunctionState == "关闭")
                {
                    errorMessage += "尚未开启会员功能，您不能在“客户/会员”中输入会员号。\n";
                    comboBoxBuyer.SelectAll();
                    comboBoxBuyer.Focus();
                }
                else if (ClassStaticData.SystemParameter.MemberAutoGrade == "充值金额" ||
                    ClassStaticData.SystemParameter.MemberAutoGrade == "储值余额")
                {
                    errorMessage += "当前的会员功能参数设置要求必须在收款机（POS）功能中进行对会员的销售，您不能在本功能的“客户/会员”中输入会员号。\n";
                    comboBoxBuyer.SelectAll();
                    comboBoxBuyer.Focus();
                }
                else if (ClassStaticData.MemberBaseInfo.IsValidMID(aimBuyer, true, ref errorMessage))
                {
                    existState = true;
                }
                else
                {
                    if (errorMessage == "")
                    {
                        errorMessage += "您输入的会员号不是您拥有的会员号段，会员号无效。\n";
                    }
                    comboBoxBuyer.SelectAll();
                    comboBoxBuyer.Focus();
                }
            }
            else
            {
                // Names that are not member numbers are checked with BargainerNameExist.
                existState = ClassStaticData.Bargainer.BargainerNameExist(aimBuyer);
            }
            return existState;
        }

        //清空公共信息
        private void ClearInfo()
        {
            // With the keep-info box ticked, buyer, staff and account are kept for the next
            // document. Otherwise they return to the defaults SetNewState uses, with the buyer
            // reset only when the list has more than one entry.
            if (!checkBoxKeepInfo.Checked)
            {
                if (comboBoxBuyer.Items.Count > 1)
                {
                    comboBoxBuyer.Text = " 一般往来单位";
                }
                ClassUserInfo userInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                comboBoxStaff.Text = userInfo.StaffName;
                comboBoxAccount.SelectedIndex = 0;
            }
            
            // The document fields and member labels are always cleared, the ID box is re-enabled
            // and the dataset is emptied.
            textBoxSellID.Text = "";
            textBoxSellID.Enabled = true;
            textBoxMoney.Text = "";
            textBoxGatherMoney.Text = "";
            labelLevel.Text = "";
            labelName.Text = "";
            labelTotalIntegral.Text = "";
            labelUsageIntegral.Text = "";
            textBoxMemo.Text = "";
            DS.Clear();
        }

        //检查临时销售单编号是否已经存在
        private bool SellIDDuplicate(string SellID)
        {
            string tempErrorString = "";
            bool duplicate = ClassStaticData.Sell.SellIDExist(SellID, ref tempErrorString);
            // When the lookup reports an error, the error is shown and false is returned, so
            // CheckData adds no duplicate message for that ID.
            if (tempErrorString != "")
            {
                duplicate = false;
                tempErrorString = tempErrorString + "错误代码：0508200302。检查销售单编号失败。\n";
                ClassStaticData.ShowMessage(this, tempErrorString, "检查销售单编号失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return duplicate;
        }
    }

}
