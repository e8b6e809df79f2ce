/*
 * Runs a modal dialog that adds one product, edits one, copies one as a template for a new entry,
 * or edits several products at once, depending on the Function string the caller passes in. On the
 * first Activated event it loads the shared attribute lists and the size and colour lists, sets
 * the code-length tips and the weighing controls, and fills the fields for the chosen mode. It
 * then records a snapshot of every field in the Old* fields. Change handlers only enable the two
 * save buttons, and DataModified compares the current fields with that snapshot. CheckData
 * validates the input and moves focus to the first field its messages name, and
 * SaveMerchandiseBaseInfo then either inserts one row per ticked size and colour pair, updates one
 * product, or updates each product in the bulk lists. FormClosing asks whether to save whenever a
 * change is still unsaved.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryHelp.Help;


namespace ClassLibraryMerchandiseInfo
{
	/// <summary>
	/// 新增和修改商品基本信息的窗体。
	/// </summary>
	public class FormInputMerchandiseInfo2 : System.Windows.Forms.Form
	{	 

		/// <summary>
		/// Function picks the mode. "修改" and "管理修改" edit one product, "多行修改" edits every product in
		/// the two lists, "新增类似" copies one product, and anything else adds a new one.
		/// </summary>
		private FormMerchandiseInfo ParentWindow;
		/// <summary>
		/// Lists supplied by the caller that run in parallel: entry j of the name list and entry j
		/// of the code list identify one product. GetMultiMerchandiseInfo and
		/// UpdateMultiMerchandiseInfo walk both by the same index, and the bulk title shows the
		/// name list's count.
		/// </summary>
		private System.Collections.ArrayList MerchandiseNameList, MerchandiseCodeList;
		/// <summary>
		/// Name box. Its text drives the find-similar button, the aid code rebuilt when the box is
		/// left, and the duplicate check in CheckData. CheckData also limits the name to 200
		/// characters, measured on the untrimmed text.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxMerchandiseName;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Memo box. CheckData limits it to 200 characters. Saves and the snapshot both use its
		/// trimmed text, and in a bulk edit an empty memo keeps each product's own memo.
		/// </summary>
		private System.Windows.Forms.RichTextBox richTextBoxMemo;
		/// <summary>
		/// Retail price box. A blank entry passes CheckData and is saved as 0; a non-empty entry
		/// must pass IsValidNumber in CheckData or the save is refused.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxRetailPrice;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Reference cost box. It is disabled for service products, both by GetMerchandiseInfo when
		/// it loads such a product and by the service checkbox handler.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxREFCost;
		/// <summary>
		/// When ticked, ClearInfo keeps most fields after Save-and-new. It then clears only the bar
		/// code and, in automatic PLU mode, gives a weighed product a fresh PLU. Edit modes disable
		/// it, and the copy mode ticks it.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxKeepInfo;
		private System.Windows.Forms.Button buttonSaveQuit;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Points price box. Per its label, sales below this price earn no points.
		/// radioButtonIntegral_CheckedChanged enables it only while the points option is chosen and
		/// the member setting reads exactly 开启.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxIntegralPrice;
		private System.Windows.Forms.Button buttonCancelQuit;
		private System.Windows.Forms.Button buttonSaveNew;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Checked in the designer, so a new product starts as a points product. Its CheckedChanged
		/// handler is the one that enables or disables both points boxes, because the no-points
		/// button is wired only to the shared change handler.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonIntegral;
		private System.Windows.Forms.RadioButton radioButtonNoIntegral;
		/// <summary>
		/// Stock alert amount, disabled in the designer and enabled only while the alert checkbox
		/// is fully Checked. A blank entry is saved as 0.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxAlertAmount;
		private System.Windows.Forms.Label label21;
		/// <summary>
		/// Stock alert flag. In a bulk edit with mixed values it is set to Indeterminate, and
		/// UpdateMultiMerchandiseInfo reads that state as keeping each product's own flag.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxEnableStorageAlert;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxMinPrice;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button buttonFindMerchandise;
		/// <summary>
		/// Read-only display of the category name passed in. The category saved with the product is
		/// currentCategoryCode, not this text.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxCategoryFullName;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Code box, disabled in the designer and showing 自动生成 at first. New and copy modes may
		/// fill it from getNewMerchandiseCode, but an insert requests its own code and does not
		/// read this box. Only an edit reads the code from here.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxMerchandiseCode;
		private System.Windows.Forms.Button buttonCodeList;
		private System.Windows.Forms.Label labelStorageCodeTip;
		private System.Windows.Forms.Label labelBarCodeTip;
		private System.Windows.Forms.TextBox textBoxStorageCode;
		private System.Windows.Forms.TextBox textBoxBarCode;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Button buttonManageVendor;
		private System.Windows.Forms.Button buttonManageBand;
		private System.Windows.Forms.Button buttonManageModel;
		private System.Windows.Forms.Button buttonManageSpecification;
		private System.Windows.Forms.Button buttonManageUnit;
		private System.Windows.Forms.ComboBox comboBoxVendor;
		private System.Windows.Forms.ComboBox comboBoxBand;
		private System.Windows.Forms.ComboBox comboBoxModel;
		private System.Windows.Forms.ComboBox comboBoxSpecification;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox comboBoxUnit;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		/// <summary>
		/// Weighed-product flag. SetWeightSellState enables it only while the weighing setting is
		/// 开启. Ticking it enables the PLU controls and, in automatic mode with an empty PLU box,
		/// generates a PLU.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxWeight;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label label25;
		/// <summary>
		/// PLU text. Whenever the weighed box is ticked, CheckData requires the configured width,
		/// digits only, and no clash with another weighed product. CheckData also limits the text
		/// to 30 characters.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxPLU;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Label labelWeightSell;
		private System.Windows.Forms.Label labelPLULength;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.Label label23;
		/// <summary>
		/// Serial-number flag. In a bulk edit with mixed values it is set to Indeterminate, which
		/// keeps each product's own value.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxManageSN;
		private System.Windows.Forms.Button buttonCodeList1;
		/// <summary>
		/// Aid code box, disabled in the designer, so its text comes only from the loaders and
		/// generateAidCode. Inserts append the size and colour spellings to it for each row.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxAidCode;
		private System.Windows.Forms.Label labelAidCodeTip;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button buttonPLUValid;
		private System.Windows.Forms.Button buttonAutoPLU;
		/// <summary>
		/// Service product flag, disabled in the designer. Ticking it disables cost, stock alert
		/// and weighing; clearing it enables cost and alert again and runs SetWeightSellState.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxServiceMerchandise;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBoxShowCheckedSize;
        /// <summary>
        /// Holds every stored size. For a new product, the ticked entries decide how many rows are
        /// inserted. The context menu deletes the selected size from storage at once.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxSize;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBoxShowCheckedColor;
        /// <summary>
        /// Holds every stored colour. Ticked colours combine with ticked sizes into the rows
        /// inserted for a new product.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxColor;
        private System.Windows.Forms.TextBox textBoxNewSize;
        private System.Windows.Forms.Button buttonAddSize;
        private System.Windows.Forms.Button buttonAddColor;
        private System.Windows.Forms.TextBox textBoxNewColor;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSize;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ContextMenuStrip contextMenuStripColor;
        private ToolStripMenuItem 删除ToolStripMenuItem1;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// Points earned per yuan spent. A single insert saves a blank box as -1, while a bulk edit
        /// reads a blank box as 0, which keeps each product's stored rate.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxIntegralRate;
        private Label label29;

        private System.ComponentModel.IContainer components;							//设计器变量

        private bool FirstActive = true;												// 标记窗体是否首次激活。

        public string ReturnBarCode = "";												// 保存新增商品基本信息窗体临时保存的商品条形码
        public string ReturnMerchandiseName = "";												// 保存新增商品基本信息窗体临时保存的商品名称
        /// <summary>
        /// Values tested in this class are 修改, 管理修改, 多行修改, 新增类似 and 新增. SaveMerchandiseBaseInfo
        /// inserts only for 新增 and 新增类似 and sends every other value to an update. The Activated
        /// setup treats any value it does not recognise as a new entry.
        /// </summary>
        private string Function = "";                                                   // 新增或修改的功能

        /// <summary>
        /// Name and code of the product being edited. When both are empty the dialog counts as a
        /// new entry: CheckData then runs the duplicate check, and the change handlers enable
        /// Save-and-new. An edit passes them to the data class as the old key.
        /// </summary>
        private string OperatingMerchandiseName = "";                               // 当前正在修改的商品名称
        private string OperatingMerchandiseCode = "";                               // 当前正在修改的商品编号
        /// <summary>
        /// Category code given by the caller. InsertMerchandiseInfo passes it in both category
        /// arguments, and the bulk update passes it next to each product's stored category.
        /// </summary>
        private string currentCategoryCode = "";                                        // 当前类别编码
        private string currentCategoryFullName = "";                                    // 当前类别名称
        /// <summary>
        /// Set from the constructor and passed only by UpdateMultiMerchandiseInfo.
        /// InsertMerchandiseInfo declares its own local with the value 否 and does not read this
        /// field.
        /// </summary>
        private string Apart = "否";                                                    // 是否成套转散
        /// <summary>
        /// FormClosing's No branch deletes each category code listed here. Save-and-new empties the
        /// list on the ActivedMerchandise path.
        /// </summary>
        private ArrayList AddedCategory = new ArrayList();                              // 记录本次操作新增的商品类别编码。如果消除操作，则恢复以前的状态

        /// <summary>
        /// Snapshot filled by GetOldMerchandiseInfo, against which DataModified decides whether to
        /// prompt or save. Numbers are parsed, and OldIntegralRate uses -1 for "no rate".
        /// </summary>
        private decimal OldAlertCount = 0;
        private decimal OldREFCost = 0;
        private decimal OldRetailPrice = 0;
        private decimal OldMinPrice = 0;
        /// <summary>
        /// Name and code as they stood at the last snapshot. CheckData passes these to PLUValid, so
        /// after a rename the PLU check still excuses the product's own row.
        /// </summary>
        private string OldMerchandiseName = "";
        private string OldMerchandiseCode = "";
        private string OldUnit = "";
        private string OldSpecification = "";
        private string OldModel = "";
        private string OldVendor = "";
        private string OldBand = "";
        private string OldAlert = "";
        private decimal OldIntegralprice = 0;
        /// <summary>
        /// Stays -1 when the points option is off or the rate box fails IsValidNumber. DataModified
        /// builds its side by the same rule, so the two compare equal.
        /// </summary>
        private decimal OldIntegralRate = 0;
        private string OldIntegralState = "";
        /// <summary>
        /// Bar code, store code and aid code are kept untrimmed, and DataModified also compares the
        /// untrimmed texts. Adding a trailing space therefore counts as a change.
        /// </summary>
        private string OldBarCode = "";
        private string OldStorageCode = "";
        private string OldAidCode = "";
        private string OldManageSN = "";
        private string OldWeightSellMerchandise = "";
        /// <summary>
        /// Holds 是 or 否, or an empty string when the box was Indeterminate at snapshot time.
        /// </summary>
        private string OldServiceMerchandise = "";
        private string OldPLU = "";
        private string OldMemo = "";

        /// <summary>
        /// Set only after a successful Save-and-quit, so FormClosing skips its prompt.
        /// </summary>
        private bool isSaved = false;                                                   // 是否已保存数据
        private bool currentStaffModifyPermission = false;                              // 当前用户是否有修改权限
        /// <summary>
        /// Default 2. It is passed to FillComboBox on every attribute list load, including the
        /// reload after each manage dialog closes. What each number makes a list show is decided
        /// inside FillComboBox.
        /// </summary>
        private int tipMode = 2;                                                        // 提示装载项目的模式

        public FormInputMerchandiseInfo2(FormMerchandiseInfo parentWindow, string Func, ArrayList merchandiseNameList, ArrayList merchandiseCodeList,
            string categoryCode, string categoryFullName, string MerchandiseName, string merchandiseCode, string apart, bool modifyPermission)
		{
			// The controls are built here but no data is loaded. Loading waits for the first
			// Activated event, when the dialog is already on screen.
			InitializeComponent();

			// ParentWindow is called back after inserts, which reselect the new row, and after the
			// find-similar dialog closes, which refreshes its list.
			ParentWindow = parentWindow;
            Function = Func;
            currentCategoryCode = categoryCode;
            currentCategoryFullName = categoryFullName;
            Apart = apart;
            OperatingMerchandiseName = MerchandiseName;
            OperatingMerchandiseCode = merchandiseCode;
            MerchandiseNameList = merchandiseNameList;
            MerchandiseCodeList = merchandiseCodeList;
            currentStaffModifyPermission = modifyPermission;
            // tipMode 3 for bulk edits is passed to each FillComboBox call. The two lists are read
            // only in 多行修改.
            if (Function == "多行修改")
            {
                tipMode = 3;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only the designer container's components, such as the tool tip and the two context
			// menus, are disposed here. The controls in the Controls collection are disposed by
			// the base Form.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputMerchandiseInfo2));
            this.textBoxMerchandiseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBoxMemo = new System.Windows.Forms.RichTextBox();
            this.textBoxRetailPrice = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxREFCost = new System.Windows.Forms.TextBox();
            this.checkBoxKeepInfo = new System.Windows.Forms.CheckBox();
            this.buttonSaveQuit = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxIntegralPrice = new System.Windows.Forms.TextBox();
            this.radioButtonIntegral = new System.Windows.Forms.RadioButton();
            this.radioButtonNoIntegral = new System.Windows.Forms.RadioButton();
            this.textBoxAlertAmount = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.checkBoxEnableStorageAlert = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxMinPrice = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonCancelQuit = new System.Windows.Forms.Button();
            this.buttonSaveNew = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxServiceMerchandise = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMerchandiseCode = new System.Windows.Forms.TextBox();
            this.textBoxCategoryFullName = new System.Windows.Forms.TextBox();
            this.buttonFindMerchandise = new System.Windows.Forms.Button();
            this.buttonCodeList = new System.Windows.Forms.Button();
            this.labelStorageCodeTip = new System.Windows.Forms.Label();
            this.labelBarCodeTip = new System.Windows.Forms.Label();
            this.textBoxStorageCode = new System.Windows.Forms.TextBox();
            this.textBoxBarCode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.comboBoxVendor = new System.Windows.Forms.ComboBox();
            this.comboBoxBand = new System.Windows.Forms.ComboBox();
            this.comboBoxModel = new System.Windows.Forms.ComboBox();
            this.comboBoxSpecification = new System.Windows.Forms.ComboBox();
            this.buttonManageVendor = new System.Windows.Forms.Button();
            this.buttonManageBand = new System.Windows.Forms.Button();
            this.buttonManageModel = new System.Windows.Forms.Button();
            this.buttonManageSpecification = new System.Windows.Forms.Button();
            this.buttonManageUnit = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonCodeList1 = new System.Windows.Forms.Button();
            this.textBoxAidCode = new System.Windows.Forms.TextBox();
            this.labelAidCodeTip = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.buttonAutoPLU = new System.Windows.Forms.Button();
            this.buttonPLUValid = new System.Windows.Forms.Button();
            this.labelWeightSell = new System.Windows.Forms.Label();
            this.labelPLULength = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.checkBoxWeight = new System.Windows.Forms.CheckBox();
            this.textBoxPLU = new System.Windows.Forms.TextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBoxManageSN = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonAddSize = new System.Windows.Forms.Button();
            this.textBoxNewSize = new System.Windows.Forms.TextBox();
            this.checkBoxShowCheckedSize = new System.Windows.Forms.CheckBox();
            this.checkedListBoxSize = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStripSize = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.buttonAddColor = new System.Windows.Forms.Button();
            this.checkBoxShowCheckedColor = new System.Windows.Forms.CheckBox();
            this.textBoxNewColor = new System.Windows.Forms.TextBox();
            this.checkedListBoxColor = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStripColor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxIntegralRate = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.contextMenuStripSize.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.contextMenuStripColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxMerchandiseName
            // 
            this.textBoxMerchandiseName.Location = new System.Drawing.Point(237, 20);
            this.textBoxMerchandiseName.Name = "textBoxMerchandiseName";
            this.textBoxMerchandiseName.Size = new System.Drawing.Size(209, 21);
            this.textBoxMerchandiseName.TabIndex = 12;
            this.textBoxMerchandiseName.Enter += new System.EventHandler(this.textBoxShortName_Enter);
            this.textBoxMerchandiseName.Leave += new System.EventHandler(this.textBoxShortName_Leave);
            this.textBoxMerchandiseName.TextChanged += new System.EventHandler(this.textBoxShortName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "商品名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // richTextBoxMemo
            // 
            this.richTextBoxMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxMemo.Location = new System.Drawing.Point(3, 17);
            this.richTextBoxMemo.Name = "richTextBoxMemo";
            this.richTextBoxMemo.Size = new System.Drawing.Size(569, 28);
            this.richTextBoxMemo.TabIndex = 310;
            this.richTextBoxMemo.Text = "";
            this.richTextBoxMemo.Enter += new System.EventHandler(this.richTextBoxMemo_Enter);
            this.richTextBoxMemo.TextChanged += new System.EventHandler(this.richTextBoxMemo_TextChanged);
            // 
            // textBoxRetailPrice
            // 
            this.textBoxRetailPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxRetailPrice.Location = new System.Drawing.Point(78, 85);
            this.textBoxRetailPrice.Name = "textBoxRetailPrice";
            this.textBoxRetailPrice.Size = new System.Drawing.Size(104, 21);
            this.textBoxRetailPrice.TabIndex = 24;
            this.textBoxRetailPrice.Enter += new System.EventHandler(this.textBoxRetailPrice_Enter);
            this.textBoxRetailPrice.TextChanged += new System.EventHandler(this.textBoxRetailPrice_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "商品类别";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxREFCost
            // 
            this.textBoxREFCost.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxREFCost.Location = new System.Drawing.Point(78, 14);
            this.textBoxREFCost.Name = "textBoxREFCost";
            this.textBoxREFCost.Size = new System.Drawing.Size(104, 21);
            this.textBoxREFCost.TabIndex = 22;
            this.textBoxREFCost.Enter += new System.EventHandler(this.textBoxREFCost_Enter);
            this.textBoxREFCost.TextChanged += new System.EventHandler(this.textBoxREFCost_TextChanged);
            // 
            // checkBoxKeepInfo
            // 
            this.checkBoxKeepInfo.AutoSize = true;
            this.checkBoxKeepInfo.Location = new System.Drawing.Point(8, 549);
            this.checkBoxKeepInfo.Name = "checkBoxKeepInfo";
            this.checkBoxKeepInfo.Size = new System.Drawing.Size(324, 16);
            this.checkBoxKeepInfo.TabIndex = 320;
            this.checkBoxKeepInfo.Text = "新增商品基本信息时保留以上信息，以方便新增类似商品";
            this.checkBoxKeepInfo.CheckedChanged += new System.EventHandler(this.checkBoxKeepInfo_CheckedChanged);
            // 
            // buttonSaveQuit
            // 
            this.buttonSaveQuit.Location = new System.Drawing.Point(253, 574);
            this.buttonSaveQuit.Name = "buttonSaveQuit";
            this.buttonSaveQuit.Size = new System.Drawing.Size(93, 23);
            this.buttonSaveQuit.TabIndex = 340;
            this.buttonSaveQuit.Text = "保存并退出&S";
            this.buttonSaveQuit.Click += new System.EventHandler(this.buttonSaveQuit_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "零售价";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "参考进价";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(198, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "规格";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxIntegralPrice
            // 
            this.textBoxIntegralPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxIntegralPrice.Location = new System.Drawing.Point(167, 38);
            this.textBoxIntegralPrice.Name = "textBoxIntegralPrice";
            this.textBoxIntegralPrice.Size = new System.Drawing.Size(80, 21);
            this.textBoxIntegralPrice.TabIndex = 88;
            this.textBoxIntegralPrice.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // radioButtonIntegral
            // 
            this.radioButtonIntegral.AutoSize = true;
            this.radioButtonIntegral.Checked = true;
            this.radioButtonIntegral.Location = new System.Drawing.Point(15, 16);
            this.radioButtonIntegral.Name = "radioButtonIntegral";
            this.radioButtonIntegral.Size = new System.Drawing.Size(323, 16);
            this.radioButtonIntegral.TabIndex = 84;
            this.radioButtonIntegral.TabStop = true;
            this.radioButtonIntegral.Text = "此商品计会员积分（会员购买此商品时获得相应的积分）";
            this.radioButtonIntegral.UseVisualStyleBackColor = true;
            this.radioButtonIntegral.CheckedChanged += new System.EventHandler(this.radioButtonIntegral_CheckedChanged);
            // 
            // radioButtonNoIntegral
            // 
            this.radioButtonNoIntegral.AutoSize = true;
            this.radioButtonNoIntegral.Location = new System.Drawing.Point(15, 67);
            this.radioButtonNoIntegral.Name = "radioButtonNoIntegral";
            this.radioButtonNoIntegral.Size = new System.Drawing.Size(311, 16);
            this.radioButtonNoIntegral.TabIndex = 90;
            this.radioButtonNoIntegral.Text = "此商品不计会员积分（会员购买此商品时不获得积分）";
            this.radioButtonNoIntegral.UseVisualStyleBackColor = true;
            this.radioButtonNoIntegral.CheckedChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // textBoxAlertAmount
            // 
            this.textBoxAlertAmount.Enabled = false;
            this.textBoxAlertAmount.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxAlertAmount.Location = new System.Drawing.Point(313, 31);
            this.textBoxAlertAmount.Name = "textBoxAlertAmount";
            this.textBoxAlertAmount.Size = new System.Drawing.Size(90, 21);
            this.textBoxAlertAmount.TabIndex = 72;
            this.textBoxAlertAmount.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(230, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 12);
            this.label21.TabIndex = 203;
            this.label21.Text = "库存数量下限";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxEnableStorageAlert
            // 
            this.checkBoxEnableStorageAlert.AutoSize = true;
            this.checkBoxEnableStorageAlert.Location = new System.Drawing.Point(44, 33);
            this.checkBoxEnableStorageAlert.Name = "checkBoxEnableStorageAlert";
            this.checkBoxEnableStorageAlert.Size = new System.Drawing.Size(180, 16);
            this.checkBoxEnableStorageAlert.TabIndex = 70;
            this.checkBoxEnableStorageAlert.Text = "开启该商品库存数量报警功能";
            this.checkBoxEnableStorageAlert.UseVisualStyleBackColor = true;
            this.checkBoxEnableStorageAlert.CheckStateChanged += new System.EventHandler(this.checkBoxEnableStorageAlert_CheckStateChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(18, 63);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 196;
            this.label18.Text = "品牌";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(371, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 192;
            this.label16.Text = "型号";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(198, 63);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 194;
            this.label17.Text = "厂商";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "单位";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxMinPrice
            // 
            this.textBoxMinPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxMinPrice.Location = new System.Drawing.Point(78, 142);
            this.textBoxMinPrice.Name = "textBoxMinPrice";
            this.textBoxMinPrice.Size = new System.Drawing.Size(104, 21);
            this.textBoxMinPrice.TabIndex = 26;
            this.textBoxMinPrice.Enter += new System.EventHandler(this.textBoxMinPrice_Enter);
            this.textBoxMinPrice.TextChanged += new System.EventHandler(this.textBoxMinPrice_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 146);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 32;
            this.label14.Text = "最低售价";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancelQuit
            // 
            this.buttonCancelQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelQuit.Location = new System.Drawing.Point(414, 574);
            this.buttonCancelQuit.Name = "buttonCancelQuit";
            this.buttonCancelQuit.Size = new System.Drawing.Size(93, 23);
            this.buttonCancelQuit.TabIndex = 350;
            this.buttonCancelQuit.Text = "放弃并退出&Q";
            this.buttonCancelQuit.Click += new System.EventHandler(this.buttonCancelQuit_Click);
            // 
            // buttonSaveNew
            // 
            this.buttonSaveNew.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSaveNew.Location = new System.Drawing.Point(92, 574);
            this.buttonSaveNew.Name = "buttonSaveNew";
            this.buttonSaveNew.Size = new System.Drawing.Size(93, 23);
            this.buttonSaveNew.TabIndex = 330;
            this.buttonSaveNew.Text = "保存并新增&A";
            this.buttonSaveNew.UseVisualStyleBackColor = true;
            this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(234, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 33;
            this.label1.Text = "商品基本信息";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxServiceMerchandise);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBoxMerchandiseCode);
            this.groupBox1.Controls.Add(this.textBoxCategoryFullName);
            this.groupBox1.Controls.Add(this.buttonFindMerchandise);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxMerchandiseName);
            this.groupBox1.Location = new System.Drawing.Point(8, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(575, 97);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "必填信息（商品编号和名称至少填写一项）";
            // 
            // checkBoxServiceMerchandise
            // 
            this.checkBoxServiceMerchandise.AutoSize = true;
            this.checkBoxServiceMerchandise.Enabled = false;
            this.checkBoxServiceMerchandise.Location = new System.Drawing.Point(64, 74);
            this.checkBoxServiceMerchandise.Name = "checkBoxServiceMerchandise";
            this.checkBoxServiceMerchandise.Size = new System.Drawing.Size(408, 16);
            this.checkBoxServiceMerchandise.TabIndex = 18;
            this.checkBoxServiceMerchandise.Text = "服务类商品（销售该商品时只记录销售数量和金额，不记录库存数量。）";
            this.checkBoxServiceMerchandise.CheckedChanged += new System.EventHandler(this.checkBoxServiceMerchandise_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 51;
            this.label6.Text = "商品编号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxMerchandiseCode
            // 
            this.textBoxMerchandiseCode.Enabled = false;
            this.textBoxMerchandiseCode.Location = new System.Drawing.Point(65, 20);
            this.textBoxMerchandiseCode.Name = "textBoxMerchandiseCode";
            this.textBoxMerchandiseCode.Size = new System.Drawing.Size(103, 21);
            this.textBoxMerchandiseCode.TabIndex = 10;
            this.textBoxMerchandiseCode.Text = "自动生成";
            this.textBoxMerchandiseCode.Leave += new System.EventHandler(this.textBoxMerchandiseCode_Leave);
            this.textBoxMerchandiseCode.TextChanged += new System.EventHandler(this.textBoxMerchandiseCode_TextChanged);
            // 
            // textBoxCategoryFullName
            // 
            this.textBoxCategoryFullName.Enabled = false;
            this.textBoxCategoryFullName.Location = new System.Drawing.Point(64, 47);
            this.textBoxCategoryFullName.Name = "textBoxCategoryFullName";
            this.textBoxCategoryFullName.Size = new System.Drawing.Size(500, 21);
            this.textBoxCategoryFullName.TabIndex = 16;
            // 
            // buttonFindMerchandise
            // 
            this.buttonFindMerchandise.BackColor = System.Drawing.SystemColors.Control;
            this.buttonFindMerchandise.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonFindMerchandise.Location = new System.Drawing.Point(452, 18);
            this.buttonFindMerchandise.Name = "buttonFindMerchandise";
            this.buttonFindMerchandise.Size = new System.Drawing.Size(113, 23);
            this.buttonFindMerchandise.TabIndex = 14;
            this.buttonFindMerchandise.Text = "查看类似商品&L";
            this.buttonFindMerchandise.UseVisualStyleBackColor = true;
            this.buttonFindMerchandise.Click += new System.EventHandler(this.buttonFindMerchandise_Click);
            // 
            // buttonCodeList
            // 
            this.buttonCodeList.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCodeList.Location = new System.Drawing.Point(205, 59);
            this.buttonCodeList.Name = "buttonCodeList";
            this.buttonCodeList.Size = new System.Drawing.Size(21, 20);
            this.buttonCodeList.TabIndex = 66;
            this.buttonCodeList.Text = "...";
            this.buttonCodeList.Click += new System.EventHandler(this.buttonCodeList_Click);
            // 
            // labelStorageCodeTip
            // 
            this.labelStorageCodeTip.ForeColor = System.Drawing.Color.Blue;
            this.labelStorageCodeTip.Location = new System.Drawing.Point(54, 86);
            this.labelStorageCodeTip.Name = "labelStorageCodeTip";
            this.labelStorageCodeTip.Size = new System.Drawing.Size(180, 15);
            this.labelStorageCodeTip.TabIndex = 285;
            this.labelStorageCodeTip.Text = "店内码必须为13位";
            // 
            // labelBarCodeTip
            // 
            this.labelBarCodeTip.ForeColor = System.Drawing.Color.Blue;
            this.labelBarCodeTip.Location = new System.Drawing.Point(54, 37);
            this.labelBarCodeTip.Name = "labelBarCodeTip";
            this.labelBarCodeTip.Size = new System.Drawing.Size(498, 15);
            this.labelBarCodeTip.TabIndex = 284;
            this.labelBarCodeTip.Text = "条形码必须为13位，多个条形码需要用空格隔开";
            // 
            // textBoxStorageCode
            // 
            this.textBoxStorageCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxStorageCode.Location = new System.Drawing.Point(54, 59);
            this.textBoxStorageCode.Name = "textBoxStorageCode";
            this.textBoxStorageCode.Size = new System.Drawing.Size(145, 21);
            this.textBoxStorageCode.TabIndex = 65;
            this.textBoxStorageCode.TextChanged += new System.EventHandler(this.textBoxStorageCode_TextChanged);
            // 
            // textBoxBarCode
            // 
            this.textBoxBarCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxBarCode.Location = new System.Drawing.Point(54, 13);
            this.textBoxBarCode.Name = "textBoxBarCode";
            this.textBoxBarCode.Size = new System.Drawing.Size(498, 21);
            this.textBoxBarCode.TabIndex = 60;
            this.textBoxBarCode.TextChanged += new System.EventHandler(this.textBoxBarCode_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 282;
            this.label11.Text = "店内码";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 281;
            this.label10.Text = "条形码";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Location = new System.Drawing.Point(61, 23);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(104, 20);
            this.comboBoxUnit.TabIndex = 40;
            this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxUnit.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxVendor
            // 
            this.comboBoxVendor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxVendor.Location = new System.Drawing.Point(233, 59);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Size = new System.Drawing.Size(280, 20);
            this.comboBoxVendor.TabIndex = 55;
            this.comboBoxVendor.Leave += new System.EventHandler(this.comboBoxVendor_Leave);
            this.comboBoxVendor.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxVendor.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxBand
            // 
            this.comboBoxBand.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxBand.Location = new System.Drawing.Point(61, 59);
            this.comboBoxBand.Name = "comboBoxBand";
            this.comboBoxBand.Size = new System.Drawing.Size(104, 20);
            this.comboBoxBand.TabIndex = 52;
            this.comboBoxBand.Leave += new System.EventHandler(this.comboBoxBand_Leave);
            this.comboBoxBand.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxBand.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxModel
            // 
            this.comboBoxModel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxModel.Location = new System.Drawing.Point(409, 24);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Size = new System.Drawing.Size(104, 20);
            this.comboBoxModel.TabIndex = 44;
            this.comboBoxModel.Leave += new System.EventHandler(this.comboBoxModel_Leave);
            this.comboBoxModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxModel.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxSpecification
            // 
            this.comboBoxSpecification.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxSpecification.Location = new System.Drawing.Point(233, 24);
            this.comboBoxSpecification.Name = "comboBoxSpecification";
            this.comboBoxSpecification.Size = new System.Drawing.Size(104, 20);
            this.comboBoxSpecification.TabIndex = 42;
            this.comboBoxSpecification.Leave += new System.EventHandler(this.comboBoxSpecification_Leave);
            this.comboBoxSpecification.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxSpecification.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageVendor
            // 
            this.buttonManageVendor.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageVendor.Location = new System.Drawing.Point(519, 59);
            this.buttonManageVendor.Name = "buttonManageVendor";
            this.buttonManageVendor.Size = new System.Drawing.Size(21, 20);
            this.buttonManageVendor.TabIndex = 56;
            this.buttonManageVendor.Text = "...";
            this.buttonManageVendor.Click += new System.EventHandler(this.buttonManageVendor_Click);
            // 
            // buttonManageBand
            // 
            this.buttonManageBand.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageBand.Location = new System.Drawing.Point(171, 59);
            this.buttonManageBand.Name = "buttonManageBand";
            this.buttonManageBand.Size = new System.Drawing.Size(21, 20);
            this.buttonManageBand.TabIndex = 53;
            this.buttonManageBand.Text = "...";
            this.buttonManageBand.Click += new System.EventHandler(this.buttonManageBand_Click);
            // 
            // buttonManageModel
            // 
            this.buttonManageModel.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageModel.Location = new System.Drawing.Point(519, 24);
            this.buttonManageModel.Name = "buttonManageModel";
            this.buttonManageModel.Size = new System.Drawing.Size(21, 20);
            this.buttonManageModel.TabIndex = 45;
            this.buttonManageModel.Text = "...";
            this.buttonManageModel.Click += new System.EventHandler(this.buttonManageModel_Click);
            // 
            // buttonManageSpecification
            // 
            this.buttonManageSpecification.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageSpecification.Location = new System.Drawing.Point(344, 24);
            this.buttonManageSpecification.Name = "buttonManageSpecification";
            this.buttonManageSpecification.Size = new System.Drawing.Size(21, 20);
            this.buttonManageSpecification.TabIndex = 43;
            this.buttonManageSpecification.Text = "...";
            this.buttonManageSpecification.Click += new System.EventHandler(this.buttonManageSpecification_Click);
            // 
            // buttonManageUnit
            // 
            this.buttonManageUnit.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageUnit.Location = new System.Drawing.Point(171, 24);
            this.buttonManageUnit.Name = "buttonManageUnit";
            this.buttonManageUnit.Size = new System.Drawing.Size(21, 20);
            this.buttonManageUnit.TabIndex = 41;
            this.buttonManageUnit.Text = "...";
            this.buttonManageUnit.Click += new System.EventHandler(this.buttonManageUnit_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(36, 42);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(125, 12);
            this.label15.TabIndex = 288;
            this.label15.Text = "低于此售价时不计积分";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(17, 13);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 12);
            this.label22.TabIndex = 204;
            this.label22.Text = "库存报警功能：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Location = new System.Drawing.Point(8, 352);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(575, 159);
            this.groupBox2.TabIndex = 48;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "参数";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 17);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(569, 139);
            this.tabControl1.TabIndex = 22;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.comboBoxUnit);
            this.tabPage2.Controls.Add(this.comboBoxVendor);
            this.tabPage2.Controls.Add(this.comboBoxBand);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.comboBoxModel);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.comboBoxSpecification);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.buttonManageVendor);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.buttonManageBand);
            this.tabPage2.Controls.Add(this.buttonManageUnit);
            this.tabPage2.Controls.Add(this.buttonManageSpecification);
            this.tabPage2.Controls.Add(this.buttonManageModel);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(561, 114);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "属性";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonCodeList1);
            this.tabPage3.Controls.Add(this.textBoxBarCode);
            this.tabPage3.Controls.Add(this.buttonCodeList);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.labelStorageCodeTip);
            this.tabPage3.Controls.Add(this.labelBarCodeTip);
            this.tabPage3.Controls.Add(this.textBoxStorageCode);
            this.tabPage3.Controls.Add(this.textBoxAidCode);
            this.tabPage3.Controls.Add(this.labelAidCodeTip);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(561, 114);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "编码";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonCodeList1
            // 
            this.buttonCodeList1.Enabled = false;
            this.buttonCodeList1.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCodeList1.Location = new System.Drawing.Point(531, 59);
            this.buttonCodeList1.Name = "buttonCodeList1";
            this.buttonCodeList1.Size = new System.Drawing.Size(21, 20);
            this.buttonCodeList1.TabIndex = 69;
            this.buttonCodeList1.Text = "...";
            this.buttonCodeList1.Visible = false;
            this.buttonCodeList1.Click += new System.EventHandler(this.buttonCodeList1_Click);
            // 
            // textBoxAidCode
            // 
            this.textBoxAidCode.Enabled = false;
            this.textBoxAidCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxAidCode.Location = new System.Drawing.Point(279, 59);
            this.textBoxAidCode.Name = "textBoxAidCode";
            this.textBoxAidCode.Size = new System.Drawing.Size(273, 21);
            this.textBoxAidCode.TabIndex = 68;
            this.textBoxAidCode.TextChanged += new System.EventHandler(this.textBoxAidCode_TextChanged);
            // 
            // labelAidCodeTip
            // 
            this.labelAidCodeTip.Enabled = false;
            this.labelAidCodeTip.ForeColor = System.Drawing.Color.Blue;
            this.labelAidCodeTip.Location = new System.Drawing.Point(279, 86);
            this.labelAidCodeTip.Name = "labelAidCodeTip";
            this.labelAidCodeTip.Size = new System.Drawing.Size(273, 15);
            this.labelAidCodeTip.TabIndex = 286;
            this.labelAidCodeTip.Text = "助记码最多允许500位，使用时用空格分开各字段";
            this.labelAidCodeTip.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(232, 63);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 283;
            this.label12.Text = "助记码";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.checkBoxEnableStorageAlert);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.textBoxAlertAmount);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(561, 114);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "库存";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label28);
            this.tabPage5.Controls.Add(this.textBoxIntegralRate);
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.radioButtonIntegral);
            this.tabPage5.Controls.Add(this.radioButtonNoIntegral);
            this.tabPage5.Controls.Add(this.textBoxIntegralPrice);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(561, 114);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "会员";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.buttonAutoPLU);
            this.tabPage6.Controls.Add(this.buttonPLUValid);
            this.tabPage6.Controls.Add(this.labelWeightSell);
            this.tabPage6.Controls.Add(this.labelPLULength);
            this.tabPage6.Controls.Add(this.label25);
            this.tabPage6.Controls.Add(this.checkBoxWeight);
            this.tabPage6.Controls.Add(this.textBoxPLU);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(561, 114);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "称重";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // buttonAutoPLU
            // 
            this.buttonAutoPLU.Location = new System.Drawing.Point(269, 64);
            this.buttonAutoPLU.Name = "buttonAutoPLU";
            this.buttonAutoPLU.Size = new System.Drawing.Size(112, 23);
            this.buttonAutoPLU.TabIndex = 53;
            this.buttonAutoPLU.Text = "自动生成编号&C";
            this.buttonAutoPLU.UseVisualStyleBackColor = true;
            this.buttonAutoPLU.Click += new System.EventHandler(this.buttonAutoPLU_Click);
            // 
            // buttonPLUValid
            // 
            this.buttonPLUValid.Location = new System.Drawing.Point(387, 64);
            this.buttonPLUValid.Name = "buttonPLUValid";
            this.buttonPLUValid.Size = new System.Drawing.Size(112, 23);
            this.buttonPLUValid.TabIndex = 55;
            this.buttonPLUValid.Text = "检查是否有效&V";
            this.buttonPLUValid.UseVisualStyleBackColor = true;
            this.buttonPLUValid.Click += new System.EventHandler(this.buttonPLUValid_Click);
            // 
            // labelWeightSell
            // 
            this.labelWeightSell.AutoSize = true;
            this.labelWeightSell.ForeColor = System.Drawing.Color.Red;
            this.labelWeightSell.Location = new System.Drawing.Point(15, 19);
            this.labelWeightSell.Name = "labelWeightSell";
            this.labelWeightSell.Size = new System.Drawing.Size(473, 12);
            this.labelWeightSell.TabIndex = 59;
            this.labelWeightSell.Text = "系统尚未开启称重销售功能，请使用“系统设置”菜单下的“设置系统参数”功能开启。";
            this.labelWeightSell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPLULength
            // 
            this.labelPLULength.AutoSize = true;
            this.labelPLULength.Location = new System.Drawing.Point(181, 92);
            this.labelPLULength.Name = "labelPLULength";
            this.labelPLULength.Size = new System.Drawing.Size(191, 12);
            this.labelPLULength.TabIndex = 58;
            this.labelPLULength.Text = "（称重商品编号必须为 6 位数字）";
            this.labelPLULength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(58, 69);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(119, 12);
            this.label25.TabIndex = 53;
            this.label25.Text = "称重商品编号（PLU）";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxWeight
            // 
            this.checkBoxWeight.AutoSize = true;
            this.checkBoxWeight.Location = new System.Drawing.Point(17, 45);
            this.checkBoxWeight.Name = "checkBoxWeight";
            this.checkBoxWeight.Size = new System.Drawing.Size(144, 16);
            this.checkBoxWeight.TabIndex = 51;
            this.checkBoxWeight.Text = "该商品为称重销售商品";
            this.checkBoxWeight.UseVisualStyleBackColor = true;
            this.checkBoxWeight.CheckedChanged += new System.EventHandler(this.checkBoxWeight_CheckedChanged);
            // 
            // textBoxPLU
            // 
            this.textBoxPLU.Location = new System.Drawing.Point(183, 65);
            this.textBoxPLU.Name = "textBoxPLU";
            this.textBoxPLU.Size = new System.Drawing.Size(80, 21);
            this.textBoxPLU.TabIndex = 52;
            this.textBoxPLU.TextChanged += new System.EventHandler(this.textBoxPLU_TextChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label23);
            this.tabPage7.Controls.Add(this.checkBoxManageSN);
            this.tabPage7.Location = new System.Drawing.Point(4, 21);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(561, 114);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "串号";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 13);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(125, 12);
            this.label23.TabIndex = 288;
            this.label23.Text = "商品序列号管理功能：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxManageSN
            // 
            this.checkBoxManageSN.AutoSize = true;
            this.checkBoxManageSN.Location = new System.Drawing.Point(42, 33);
            this.checkBoxManageSN.Name = "checkBoxManageSN";
            this.checkBoxManageSN.Size = new System.Drawing.Size(228, 16);
            this.checkBoxManageSN.TabIndex = 287;
            this.checkBoxManageSN.Text = "开启该商品的序列号（串号）管理功能";
            this.checkBoxManageSN.UseVisualStyleBackColor = true;
            this.checkBoxManageSN.CheckedChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.textBoxREFCost);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.textBoxMinPrice);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxRetailPrice);
            this.groupBox3.Location = new System.Drawing.Point(8, 136);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(261, 210);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "价格";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label27.Location = new System.Drawing.Point(76, 167);
            this.label27.MaximumSize = new System.Drawing.Size(170, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(161, 36);
            this.label27.TabIndex = 55;
            this.label27.Text = "（在“设置系统参数”中可以设置实际售价不得低于此价格销售）";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label26.Location = new System.Drawing.Point(76, 108);
            this.label26.MaximumSize = new System.Drawing.Size(170, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(161, 24);
            this.label26.TabIndex = 54;
            this.label26.Text = "（销售时以此价格为基础进行打折优惠）";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label24.Location = new System.Drawing.Point(76, 39);
            this.label24.MaximumSize = new System.Drawing.Size(170, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(161, 36);
            this.label24.TabIndex = 53;
            this.label24.Text = "（在“设置系统参数”中可以设置参考进价在每次进货时自动更新）";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.richTextBoxMemo);
            this.groupBox4.Location = new System.Drawing.Point(8, 517);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(575, 48);
            this.groupBox4.TabIndex = 300;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "说明";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.buttonAddSize);
            this.groupBox5.Controls.Add(this.textBoxNewSize);
            this.groupBox5.Controls.Add(this.checkBoxShowCheckedSize);
            this.groupBox5.Controls.Add(this.checkedListBoxSize);
            this.groupBox5.Location = new System.Drawing.Point(275, 136);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(151, 210);
            this.groupBox5.TabIndex = 28;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "该商品的所有尺码";
            // 
            // buttonAddSize
            // 
            this.buttonAddSize.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddSize.Location = new System.Drawing.Point(124, 14);
            this.buttonAddSize.Name = "buttonAddSize";
            this.buttonAddSize.Size = new System.Drawing.Size(21, 20);
            this.buttonAddSize.TabIndex = 32;
            this.buttonAddSize.Text = "+";
            this.buttonAddSize.Click += new System.EventHandler(this.buttonAddSize_Click);
            // 
            // textBoxNewSize
            // 
            this.textBoxNewSize.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxNewSize.Location = new System.Drawing.Point(8, 14);
            this.textBoxNewSize.Name = "textBoxNewSize";
            this.textBoxNewSize.Size = new System.Drawing.Size(114, 21);
            this.textBoxNewSize.TabIndex = 30;
            // 
            // checkBoxShowCheckedSize
            // 
            this.checkBoxShowCheckedSize.AutoSize = true;
            this.checkBoxShowCheckedSize.Location = new System.Drawing.Point(8, 188);
            this.checkBoxShowCheckedSize.Name = "checkBoxShowCheckedSize";
            this.checkBoxShowCheckedSize.Size = new System.Drawing.Size(108, 16);
            this.checkBoxShowCheckedSize.TabIndex = 36;
            this.checkBoxShowCheckedSize.Text = "只显示选中尺码";
            this.checkBoxShowCheckedSize.CheckedChanged += new System.EventHandler(this.checkBoxShowCheckedSize_CheckedChanged);
            // 
            // checkedListBoxSize
            // 
            this.checkedListBoxSize.CheckOnClick = true;
            this.checkedListBoxSize.ContextMenuStrip = this.contextMenuStripSize;
            this.checkedListBoxSize.FormattingEnabled = true;
            this.checkedListBoxSize.Location = new System.Drawing.Point(8, 36);
            this.checkedListBoxSize.Name = "checkedListBoxSize";
            this.checkedListBoxSize.Size = new System.Drawing.Size(136, 148);
            this.checkedListBoxSize.TabIndex = 34;
            // 
            // contextMenuStripSize
            // 
            this.contextMenuStripSize.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem});
            this.contextMenuStripSize.Name = "contextMenuStripSize";
            this.contextMenuStripSize.Size = new System.Drawing.Size(95, 26);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.buttonAddColor);
            this.groupBox6.Controls.Add(this.checkBoxShowCheckedColor);
            this.groupBox6.Controls.Add(this.textBoxNewColor);
            this.groupBox6.Controls.Add(this.checkedListBoxColor);
            this.groupBox6.Location = new System.Drawing.Point(432, 136);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(151, 210);
            this.groupBox6.TabIndex = 38;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "该商品的所有颜色";
            // 
            // buttonAddColor
            // 
            this.buttonAddColor.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddColor.Location = new System.Drawing.Point(122, 14);
            this.buttonAddColor.Name = "buttonAddColor";
            this.buttonAddColor.Size = new System.Drawing.Size(21, 20);
            this.buttonAddColor.TabIndex = 42;
            this.buttonAddColor.Text = "+";
            this.buttonAddColor.Click += new System.EventHandler(this.buttonAddColor_Click);
            // 
            // checkBoxShowCheckedColor
            // 
            this.checkBoxShowCheckedColor.AutoSize = true;
            this.checkBoxShowCheckedColor.Location = new System.Drawing.Point(6, 188);
            this.checkBoxShowCheckedColor.Name = "checkBoxShowCheckedColor";
            this.checkBoxShowCheckedColor.Size = new System.Drawing.Size(108, 16);
            this.checkBoxShowCheckedColor.TabIndex = 46;
            this.checkBoxShowCheckedColor.Text = "只显示选中颜色";
            this.checkBoxShowCheckedColor.CheckedChanged += new System.EventHandler(this.checkBoxShowCheckedColor_CheckedChanged);
            // 
            // textBoxNewColor
            // 
            this.textBoxNewColor.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxNewColor.Location = new System.Drawing.Point(6, 14);
            this.textBoxNewColor.Name = "textBoxNewColor";
            this.textBoxNewColor.Size = new System.Drawing.Size(114, 21);
            this.textBoxNewColor.TabIndex = 40;
            // 
            // checkedListBoxColor
            // 
            this.checkedListBoxColor.CheckOnClick = true;
            this.checkedListBoxColor.ContextMenuStrip = this.contextMenuStripColor;
            this.checkedListBoxColor.FormattingEnabled = true;
            this.checkedListBoxColor.Location = new System.Drawing.Point(6, 36);
            this.checkedListBoxColor.Name = "checkedListBoxColor";
            this.checkedListBoxColor.Size = new System.Drawing.Size(136, 148);
            this.checkedListBoxColor.TabIndex = 44;
            // 
            // contextMenuStripColor
            // 
            this.contextMenuStripColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem1});
            this.contextMenuStripColor.Name = "contextMenuStripColor";
            this.contextMenuStripColor.Size = new System.Drawing.Size(95, 26);
            // 
            // 删除ToolStripMenuItem1
            // 
            this.删除ToolStripMenuItem1.Name = "删除ToolStripMenuItem1";
            this.删除ToolStripMenuItem1.Size = new System.Drawing.Size(94, 22);
            this.删除ToolStripMenuItem1.Text = "删除";
            this.删除ToolStripMenuItem1.Click += new System.EventHandler(this.删除ToolStripMenuItem1_Click);
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(472, 42);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 294;
            this.label28.Text = "积分。";
            // 
            // textBoxIntegralRate
            // 
            this.textBoxIntegralRate.Location = new System.Drawing.Point(389, 38);
            this.textBoxIntegralRate.Name = "textBoxIntegralRate";
            this.textBoxIntegralRate.Size = new System.Drawing.Size(76, 21);
            this.textBoxIntegralRate.TabIndex = 89;
            this.textBoxIntegralRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(269, 42);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(113, 12);
            this.label29.TabIndex = 293;
            this.label29.Text = "会员每消费一元获得";
            // 
            // FormInputMerchandiseInfo2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelQuit;
            this.ClientSize = new System.Drawing.Size(594, 610);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonCancelQuit);
            this.Controls.Add(this.buttonSaveNew);
            this.Controls.Add(this.checkBoxKeepInfo);
            this.Controls.Add(this.buttonSaveQuit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputMerchandiseInfo2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增商品基本信息";
            this.Activated += new System.EventHandler(this.FormInputMerchandiseInfo2_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputMerchandiseInfo2_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputMerchandiseInfo2_KeyDown);
            this.Load += new System.EventHandler(this.FormInputMerchandiseInfo2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.contextMenuStripSize.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.contextMenuStripColor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        /// <summary>
        /// 窗体载入时        
        /// </summary>
        private void FormInputMerchandiseInfo2_Load(object sender, System.EventArgs e)
        {           
            // 设置KeyPress List
            this.KeyPreview = true;
            //  检查系统参数表，确定本系统是否启动“积分”功能
            if (ClassStaticData.SystemParameter.MemberFunctionState == "关闭")
            {
                //  如果本系统没有启动“积分”功能，就加一些标记
                radioButtonIntegral.Enabled = false;
                // With member points off, both radio buttons and both points boxes are disabled.
                // SetIntegralInfo repeats the box part, so loading a product cannot enable them
                // again.
                radioButtonNoIntegral.Enabled = false;
                textBoxIntegralPrice.Enabled = false;
                textBoxIntegralRate.Enabled = false;
            }
            else
            {
                //  如果本系统启动“积分”功能，就加一些标记
                radioButtonIntegral.Enabled = true;
                // The points boxes are left in their designer state, which is enabled.
                // radioButtonIntegral_CheckedChanged adjusts them whenever the choice changes.
                radioButtonNoIntegral.Enabled = true;
            }
            // 添加工具提示
            SetToolTips();

            //  将“查看类似商品”按钮暂时设为不可使用
            buttonFindMerchandise.Enabled = false;
            // 显示外部窗体传用进来的商品类别
            textBoxCategoryFullName.Text = currentCategoryFullName;
        }

        /// <summary>
        /// 窗体激活时
        /// </summary>
        private void FormInputMerchandiseInfo2_Activated(object sender, System.EventArgs e)
        {
            // Activated fires every time the dialog regains focus, including after each child
            // dialog it opens. FirstActive therefore limits the load to once. It is cleared first,
            // so an activation raised while loading skips the block.
            if (FirstActive)
            {
                FirstActive = false;
                // Refresh paints the dialog before the blocking load, so the wait message does not
                // sit over an unpainted window.
                this.Refresh();
                // The wait message covers only the list loading and the tip setup. It is hidden
                // before the mode setup, because those steps can show message boxes of their own,
                // such as the lookup failure or a failed code request.
                ClassWaitMessage cwm = new ClassWaitMessage("正在装载数据，请稍候......");
                cwm.Show();

                // 装载属性自动完成列表
                LoadMerchandiseAutoEditList();

                //  设置提示信息
                SetTipMessage();

                cwm.Hide();
                //  查看系统设置页面中关于称重销售商品的设置
                SetWeightSellState();


                //  根据此窗体所要执行的功能，作相应的文本状态设置
                if (Function == "修改" || Function == "管理修改")
                {
                    // 如果是修改，就设置为修改状态
                    SetModifyState();
                }
                else if (Function == "多行修改")
                {
                    // 如果是多行修改，就设置为多行修改状态
                    SetMultiModifyState();
                }
                else if (Function == "新增类似")
                {
                    // 如果是新增类似，就设置为新增类似状态
                    this.SetNewSameState();
                }
                else
                {
                    // 否则设置为新增状态                     
                    this.SetNewState();
                }

                // 将“保存并新增”和“保存并退出”的按钮设置为无效
                buttonSaveNew.Enabled = false;
                // Filling the fields above raised TextChanged and CheckedChanged handlers, which
                // enabled these buttons. Disabling them last means they light up only after the
                // user changes something.
                buttonSaveQuit.Enabled = false;

                // 设置文本框为编辑焦点
                this.textBoxMerchandiseName.Focus();
            }
        }

        /// <summary>
        /// 设置称重销售商品的状态
        /// </summary>
        private void SetWeightSellState()
        {
            // WeightSell is a comma list. Item 0 is the on/off state, item 1 the PLU mode, and
            // items 3 and 4 bound the PLU width inclusively, so 3 and 8 give a width of 6.
            string[] ParameterList = ClassStaticData.SystemParameter.WeightSell.Split(',');
            // Split runs first, but on an empty setting it yields one empty item. This Length test
            // is what keeps items 1, 3 and 4 from being read.
            if (ClassStaticData.SystemParameter.WeightSell.Length > 0)
            {
                // 设置称重销售商品相关参数的状态
                if (ParameterList[0] == "开启")
                {
                    // Once the state is "开启", the list must hold at least five items for indexes
                    // 1, 3 and 4.
                    if (ParameterList[1] == "自动")
                    {
                        // 说明称重销售商品相关参数可用，并且PLU编码联动状态为“自动”
                        labelWeightSell.Text = "系统已经开启称重销售功能，并且将为您自动生成称重商品编号（PLU）。";
                        // Automatic mode: ticking the weighed box fills an empty PLU box from
                        // GetNewPLU, and ClearInfo does the same after a save that keeps the
                        // fields.
                        labelWeightSell.ForeColor = Color.Blue;
                    }
                    else
                    {
                        // 说明称重销售商品相关参数可用，但是PLU编码联动状态不为“自动”
                        labelWeightSell.Text = "系统已经开启称重销售功能，如果此商品为称重商品，请您指定称重商品编号（PLU）。";
                        // Manual mode: the PLU has to be typed or produced with the auto button.
                        // CheckData checks it in both modes.
                        labelWeightSell.ForeColor = Color.Blue;
                    }
                    //  所要求的称重商品编号（PLU）的长度
                    int PLULength = int.Parse(ParameterList[4]) - int.Parse(ParameterList[3]) + 1;
                    labelPLULength.Text = "（称重商品编号必须为 " + PLULength.ToString() + " 位数字）";
                    // The width label is shown only while weighing is on. Both off branches hide
                    // it, so its text never disagrees with the setting.
                    labelPLULength.Show();


                    //  将该商品是否为称重商品的复选按钮设置为有效，并置为无效状态
                    checkBoxWeight.Enabled = true;
                    // Every call resets the weighed box to unchecked, including the call made when
                    // the service box is cleared.
                    checkBoxWeight.Checked = false;
                    // The PLU controls stay disabled until the weighed box is ticked, at which
                    // point checkBoxWeight_CheckedChanged enables them.
                    buttonAutoPLU.Enabled = false;
                    textBoxPLU.Enabled = false;
                    buttonPLUValid.Enabled = false;
                }
                else
                {
                    // 说明系统没有开启称重销售商品相关的参数
                    //  将该商品是否为称重商品的复选按钮设置为无效，并置为无效状态
                    checkBoxWeight.Enabled = false;
                    // Weighing off. A stored weighed flag can still be loaded into this disabled
                    // box by SetWeightSellInfo, and its handler then leaves the PLU controls off
                    // because the setting is not 开启.
                    textBoxPLU.Enabled = false;
                    labelPLULength.Hide();
                    //  将操作PLU的两个按钮设置为无效
                    buttonAutoPLU.Enabled = false;
                    buttonPLUValid.Enabled = false;
                }
            }
            else
            {
                // 说明系统没有开启称重销售商品相关的参数
                //  将该商品是否为称重商品的复选按钮设置为无效，并置为无效状态
                checkBoxWeight.Enabled = false;
                // The same disabled state, reached when the weighing setting is an empty string.
                textBoxPLU.Enabled = false;
                labelPLULength.Hide();
                //  将操作PLU的两个按钮设置为无效
                buttonAutoPLU.Enabled = false;
                buttonPLUValid.Enabled = false;
            }
        }

        /// <summary>
        /// 设置修改的状态
        /// </summary>
        private void SetModifyState()
        {
            // 设置窗体标题到修改状态下的标题
            this.Text = "修改商品基本信息";

            // 装载当前商品的基本信息
            GetMerchandiseInfo();

            // 保存以前的信息，以作为判断商品信息发生修改的依据
            GetOldMerchandiseInfo();

            // “保留以上信息，以方便新增类似商品”只是在新增商品基本信息时有效，修改状态时不需要
            checkBoxKeepInfo.Enabled = false;
            if (ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                // With automatic codes the name is the field to edit; otherwise it is the code.
                this.textBoxMerchandiseName.SelectAll(); 
                this.textBoxMerchandiseName.Focus();
            }
            else
            {
                this.textBoxMerchandiseCode.SelectAll();                
                this.textBoxMerchandiseCode.Focus();
            }
        }
        /// <summary>
        /// 设置多行修改的状态
        /// </summary>
        private void SetMultiModifyState()
        {
            // The lists were already filled by LoadMerchandiseAutoEditList before this runs, and
            // the constructor already set this value. It matters only for the reloads after the
            // manage dialogs.
            tipMode = 3;
            // 设置窗体标题到修改状态下的标题
            this.Text = "修改商品基本信息 - " + MerchandiseNameList.Count.ToString() + "种商品";

            // 装载多行商品各自的基本信息并进行对比，如果多行商品的某项属性相同，就显示当前内容
            GetMultiMerchandiseInfo();

            // 保存以前的信息，以作为判断商品信息发生修改的依据
            GetOldMerchandiseInfo();

            // 多行修改时限制部分信息的修改范围
            textBoxMerchandiseCode.Enabled = false;
            // Name and code fields are locked because each product keeps its own. Weighing
            // controls are locked because PLUs must differ per product.
            textBoxMerchandiseName.Enabled = false;
            textBoxMerchandiseName.Enabled = false;
            // Bar, store and aid codes belong to each product. UpdateMultiMerchandiseInfo writes
            // each product's stored bar and store code back and rebuilds only the aid code.
            textBoxBarCode.Enabled = false;
            textBoxStorageCode.Enabled = false;
            textBoxAidCode.Enabled = false;
            checkBoxKeepInfo.Enabled = false;
            buttonCodeList.Enabled = false;
            buttonCodeList1.Enabled = false;
            checkBoxWeight.Enabled = false;
            textBoxPLU.Enabled = false;
            buttonAutoPLU.Enabled = false;
            buttonPLUValid.Enabled = false;

            // 第一个参考进价的输入框获得焦点
            textBoxREFCost.Focus();            
        }

        /// <summary>
        /// 设置新增类似的状态
        /// </summary>
        private void SetNewSameState()
        {
            // 要复制的内容
            this.GetMerchandiseInfoForCopy();
            
            // “保留以上信息，以方便新增类似商品”默认为勾选状态
            checkBoxKeepInfo.Checked = true;

            // 如果系统设置中设置了商品编号自动生成，则在窗体装载时为此文本框自动生成商品编号
            if (ClassStaticData.SystemParameter.MerchandiseAutoCode == true)
            {
                // The copied code is replaced only when codes are generated automatically.
                // Otherwise the source product's code stays in the box.
                textBoxMerchandiseCode.Text = getNewMerchandiseCode();
            }

            // 保存以前的信息，以作为判断商品信息发生修改的依据
            GetOldMerchandiseInfo();

            // 消除条形码
            textBoxBarCode.Text = "";

            // 将正在修改的商品名称、编号置为空
            this.OperatingMerchandiseName = "";
            // The snapshot above was taken before the bar code was blanked. A source product with
            // a bar code therefore counts as changed right away. Clearing these names makes the
            // dialog act as a new entry: CheckData runs the duplicate check, and the change
            // handlers can enable Save-and-new.
            this.OperatingMerchandiseCode = "";

            // “保留以上信息，以方便新增类似商品”默认为勾选状态
            checkBoxKeepInfo.Checked = true;

            // 设置文本框为编辑焦点
            if (ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                this.textBoxMerchandiseName.SelectAll();
                this.textBoxMerchandiseName.Focus();
            }
            else
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
            }
        }

        /// <summary>
        /// 设置新增的状态
        /// </summary>
        private void SetNewState()
        {
            // 将属性信息的默认选择项设为第一行
            comboBoxUnit.SelectedIndex = 0;
            // Like ClearInfo, this needs each attribute list to hold at least one item, or setting
            // index 0 throws.
            comboBoxSpecification.SelectedIndex = 0;
            comboBoxModel.SelectedIndex = 0;
            comboBoxVendor.SelectedIndex = 0;
            comboBoxBand.SelectedIndex = 0;

            // 设置为积分商品
            radioButtonIntegral.Checked = true;

            // 保存以前的信息，以作为判断商品信息发生修改的依据
            GetOldMerchandiseInfo();

            // 设置文本框为编辑焦点
            if (ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                // Only focus remains to be set. The snapshot taken just above already holds the
                // default selections, so a new dialog left untouched closes without a save prompt.
                this.textBoxMerchandiseName.Focus(); 
            }
            else
            {
                this.textBoxMerchandiseCode.Focus(); 
            }
        }

        // 设置工具提示
        private void SetToolTips()
        {
            // The button tips show the Alt shortcuts given by the & in each caption. The aid code
            // tip tells the user how the aid code is put together.
            toolTip.SetToolTip(this.buttonFindMerchandise, " Alt+L ");
            toolTip.SetToolTip(this.buttonCancelQuit, " Alt+Q ");
            toolTip.SetToolTip(this.buttonCodeList, "商品编码表");
            toolTip.SetToolTip(this.buttonCodeList1, "商品编码表");
            toolTip.SetToolTip(this.buttonManageBand, "选择或管理品牌");
            toolTip.SetToolTip(this.buttonManageModel, "选择或管理型号");
            toolTip.SetToolTip(this.buttonManageSpecification, "选择或管理规格");
            toolTip.SetToolTip(this.buttonManageUnit, "选择或管理单位");
            toolTip.SetToolTip(this.buttonManageVendor, "选择或管理供货商");
            toolTip.SetToolTip(this.buttonSaveNew, " Alt+A ");
            toolTip.SetToolTip(this.buttonSaveQuit, " Alt+S ");
            toolTip.SetToolTip(this.buttonPLUValid, " Alt+V ");
            toolTip.SetToolTip(this.buttonAutoPLU, " Alt+C ");
            toolTip.SetToolTip(this.textBoxAidCode, "助记码是根据“商品编号”，“商品名称”和“属性”标签里各项的拼音缩写\n自动生成的，在诸如进货、销售等功能里需要输入商品时，可以输入助记码的\n一部分，输入时各项字段请用空格分开。");            
        }


        // 得到新的商品编号
        // 允许返回空字符串
        private string getNewMerchandiseCode()
        {
            // The code stays empty if the data class returns nothing.
            string NewMerchandiseCode = "";
            string ErrorString = "";

            // On failure a warning is shown, and the code returned may be empty. Callers use it as
            // it is.
            NewMerchandiseCode = ClassStaticData.MerchandiseInfo.GetNewMerchandiseCode(ref ErrorString);
            // A non-empty ErrorString is the only failure signal read here. The returned code is
            // passed back whether or not it is empty.
            if (!ErrorString.Equals(""))
            {
                ClassStaticData.ShowMessage(this, "错误代码：0708151508。获取新商品的商品编号失败！" + ErrorString,
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            return NewMerchandiseCode;
        }

        /// <summary>
        /// 装载属性自动完成列表
        /// </summary>
        private void LoadMerchandiseAutoEditList()
        {
            // 装载商品单位
            LoadMerchandiseUnitList(tipMode);

            // 装载商品尺码
            LoadMerchandiseSizeList(tipMode);

            // 装载商品颜色
            LoadMerchandiseColorList(tipMode);

            // 装载商品规格
            LoadMerchandiseSpecificationList(tipMode);

            // 装载商品型号
            LoadMerchandiseModelList(tipMode);

            // 装载商品供货商
            LoadMerchandiseVendorList(tipMode);

            // 装载商品品牌
            LoadMerchandiseBandList(tipMode);

            return;
        }

        /// <summary>
        /// 装载商品单位
        /// </summary>
        private void LoadMerchandiseUnitList(int tipMode)
        {
            // Every attribute loader follows one pattern. Load refreshes the shared list held in
            // ClassStaticData, and only on success is the control filled from it. On failure the
            // error text is shown and the control keeps what it had.
            string ErrorString = "";

            // 装载商品单位信息列表
            if (ClassStaticData.MerchandiseUnit.Load(ref ErrorString))
            {
                ClassStaticData.MerchandiseUnit.FillComboBox(ref comboBoxUnit, tipMode);
            }
            else
            {
                // The error code is appended after whatever text Load returned, so the message
                // shows the data class's reason first.
                ErrorString = ErrorString + "错误代码：0503111744。装载商品计量单位信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorString, "装载商品计量单位信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 装载商品尺码
        /// </summary>
        private void LoadMerchandiseSizeList(int tipMode)
        {
            string ErrorString = "";

            // 装载商品尺码到尺码列表
            if (ClassStaticData.MerchandiseSize.Load(ref ErrorString))
            {
                // Items are appended to whatever the list already holds, one per stored row, from
                // the 商品尺码 column in order.
                for (int i = 0; i < ClassStaticData.MerchandiseSize.MerchandiseSizeListDS.Tables[0].Rows.Count; i++)
                {
                    this.checkedListBoxSize.Items.Add(ClassStaticData.MerchandiseSize.MerchandiseSizeListDS.Tables[0].Rows[i]["商品尺码"].ToString());
                }
                if (checkedListBoxSize.Items.Count > 0)
                {
                    // Selecting the first item gives the context-menu delete a target, since the
                    // delete needs a selected index.
                    checkedListBoxSize.SelectedIndex = 0;
                }
            }
            else
            {
                ErrorString = ErrorString + "错误代码：0708070910。装载商品尺码信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorString, "装载商品尺码信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }



            return;
        }

        /// <summary>
        /// 装载商品颜色
        /// </summary>
        private void LoadMerchandiseColorList(int tipMode)
        {
            string ErrorString = "";

            // 装载商品颜色到颜色列表
            if (ClassStaticData.MerchandiseColor.Load(ref ErrorString))
            {
                // Same as the size list, reading the 商品颜色 column.
                for (int i = 0; i < ClassStaticData.MerchandiseColor.MerchandiseColorListDS.Tables[0].Rows.Count; i++)
                {
                    this.checkedListBoxColor.Items.Add(ClassStaticData.MerchandiseColor.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString());
                }
                if (checkedListBoxColor.Items.Count > 0)
                {
                    // Gives the colour context-menu delete a target, as the size list does.
                    checkedListBoxColor.SelectedIndex = 0;
                }
            }
            else
            {
                ErrorString = ErrorString + "错误代码：0708070911。装载商品颜色信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorString, "装载商品颜色信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }

        /// <summary>
        /// 装载商品规格
        /// </summary>
        private void LoadMerchandiseSpecificationList(int tipMode)
        {
            string ErrorString = "";

            // 装载商品规格
            if (ClassStaticData.MerchandiseSpecification.Load(ref ErrorString))
            {
                // Same load-then-fill pattern as the unit list, for specifications.
                ClassStaticData.MerchandiseSpecification.FillComboBox(ref comboBoxSpecification, tipMode);
            }
            else
            {
                ErrorString = ErrorString + "错误代码：0708070912。装载商品规格信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorString, "装载商品规格信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 装载商品型号
        /// </summary>
        private void LoadMerchandiseModelList(int tipMode)
        {
            string ErrorString = "";

            // 装载商品型号
            if (ClassStaticData.MerchandiseModel.Load(ref ErrorString))
            {
                // Same pattern for models.
                ClassStaticData.MerchandiseModel.FillComboBox(ref comboBoxModel, tipMode);
            }
            else
            {
                ErrorString = ErrorString + "错误代码：0708070913。装载商品型号信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorString, "装载商品型号信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 装载商品供货商
        /// </summary>
        private void LoadMerchandiseVendorList(int tipMode)
        {
            string ErrorString = "";

            // 装载商品供货商
            if (ClassStaticData.MerchandiseVendor.Load(ref ErrorString))
            {
                // Same pattern for vendors.
                ClassStaticData.MerchandiseVendor.FillComboBox(ref comboBoxVendor, tipMode);
            }
            else
            {
                ErrorString = ErrorString + "错误代码：0708070914。装载商品厂商信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorString, "装载商品厂商信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 装载商品品牌
        /// </summary>
        private void LoadMerchandiseBandList(int tipMode)
        {
            string ErrorString = "";

            // 装载商品品牌
            if (ClassStaticData.MerchandiseBand.Load(ref ErrorString))
            {
                // Same pattern for brands.
                ClassStaticData.MerchandiseBand.FillComboBox(ref comboBoxBand, tipMode);
            }
            else
            {
                ErrorString = ErrorString + "错误代码：0708070915。装载商品品牌信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorString, "装载商品品牌信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 装载商品的基本信息
        /// </summary>
        private void GetMerchandiseInfo()
        {
            // All the locals start empty, so a lookup that finds no row hands empty strings to the
            // setters below while the dialog closes.
            string Category = "";
            string Unit = "";
            string Size = "";
            string Color = "";
            string Specification = "";
            string Model = "";
            string Vendor = "";
            string Band = "";
            string Alert = "";
            string AlertCount = "";
            string REFCost = "";
            string RetailPrice = "";
            string MinPrice = "";
            string IntegralState = "";
            string IntegralPrice = "";
            string IntegralRate = "";
            string BarCode = "";
            string StorageCode = "";
            string AidCode = "";
            string ManageSN = "";
            string WeightSellMerchandise = "";
            string PLU = "";
            string ServiceMerchandise="";
            string Memo = "";

            // Looks the product up by the name and code the dialog was opened with. Category, size
            // and colour are read too, but this method shows none of them.
            GetMerchandiseInfoDetail(OperatingMerchandiseName, OperatingMerchandiseCode, ref Category, ref Unit, ref Size, ref Color,
                ref Specification, ref Model, ref Vendor, ref Band, ref Alert, ref AlertCount,
                ref REFCost, ref RetailPrice, ref MinPrice, ref IntegralState, ref IntegralPrice, ref IntegralRate,
                ref BarCode, ref StorageCode, ref AidCode, ref ManageSN, ref WeightSellMerchandise, ref PLU,ref ServiceMerchandise, ref Memo);

            // 一般信息
            textBoxMerchandiseName.Text = OperatingMerchandiseName;
            // Name and code come from the opening arguments, not from the row. Because the lookup
            // ignores case, the text keeps the caller's case even if the stored row differs.
            textBoxMerchandiseCode.Text = OperatingMerchandiseCode;

            // 服务类商品
            if (ServiceMerchandise == "是")
            {
                // Checking the box raises its handler, which already disables cost, alert and
                // weighing. The explicit lines after it set the first two again.
                checkBoxServiceMerchandise.Checked = true;
                textBoxREFCost.Enabled = false;
                checkBoxEnableStorageAlert.Enabled = false;
            }
            else
            {
                // Unchecking raises the handler only if the box was checked. The explicit enables
                // cover the usual case, where it was already clear.
                checkBoxServiceMerchandise.Checked = false;
                textBoxREFCost.Enabled = true;
                checkBoxEnableStorageAlert.Enabled = true;
            }

            // 属性信息
            SetProperties(Unit, Size, Color, Specification, Model, Vendor, Band);

            // 价格信息
            SetPriceInfo(REFCost, RetailPrice, MinPrice);
            
            // 是否积分和积分价格
            SetIntegralInfo(IntegralState, IntegralPrice);            
            // The stored rate is shown only when it passes IsValidNumber and is at least 0;
            // otherwise the box stays blank. A stored -1 therefore shows nothing.
            if (ClassData.IsValidNumber(IntegralRate) && decimal.Parse(IntegralRate) >= 0)
            {
                // The 0.00#### format keeps two to six decimals: 2 shows as 2.00, and 1.2345 stays
                // 1.2345.
                textBoxIntegralRate.Text = decimal.Parse(IntegralRate).ToString("0.00####");
            }

            // 库存预警
            SetStorageAlterInfo(Alert, AlertCount);

            // 编码
            SetCodeInfo(BarCode,StorageCode,AidCode);

            // 串号
            SetSNInfo(ManageSN);

            // 称重商品
            SetWeightSellInfo(WeightSellMerchandise, PLU);


            // 说明
            this.richTextBoxMemo.Text = Memo;
        }

        /// <summary>
        /// 装载编码信息
        /// </summary>
        /// <param name="barCode">新的条形码</param>
        /// <param name="storageCode">新的店内码</param>
        /// <param name="aidCode">新的助记码</param>
        private void SetCodeInfo(string barCode, string storageCode, string aidCode)
        {
            // 条形码
            textBoxBarCode.Text = barCode;
            // These setters, the copy loader and generateAidCode are the only writers of the aid
            // code box here, since the box itself is disabled.
            textBoxStorageCode.Text = storageCode;
            textBoxAidCode.Text = aidCode;
        }

        /// <summary>
        /// 装载库存报警信息
        /// </summary>
        /// <param name="storageAlert">是否启用报警功能</param>
        /// <param name="alertAmountString">新的报警数量</param>
        private void SetStorageAlterInfo(string storageAlert, string alertAmountString)
        {
            // 是否设置商品最低库存预警
            if (storageAlert == "是")
            {
                // Only 是 enables the alert; any other stored value, an empty one included, leaves
                // it off. Checking the box also raises its CheckStateChanged handler, which sets
                // the amount box the same way.
                checkBoxEnableStorageAlert.Checked = true;
                textBoxAlertAmount.Enabled = true;
            }
            else
            {
                checkBoxEnableStorageAlert.Checked = false;
                textBoxAlertAmount.Enabled = false;
            }

            // 最低库存量
            textBoxAlertAmount.Text = alertAmountString;
        }

        /// <summary>
        /// 设置积分信息
        /// </summary>
        /// <param name="integralState">该商品是否为积分商品</param>
        /// <param name="integralPriceString">新的积分价格</param>
        private void SetIntegralInfo(string integralState, string integralPriceString)
        {
            // Only "否" means no points. Any other value, an empty one included, selects the points
            // option. A system member setting of "关闭" keeps the boxes disabled either way.
            if (integralState == "否")
            {
                // Checking No unchecks the points option in the same container, and that button's
                // handler then disables both points boxes as well.
                radioButtonNoIntegral.Checked = true;
                textBoxIntegralPrice.Enabled = false;
                textBoxIntegralRate.Enabled = false;
            }
            else
            {
                radioButtonIntegral.Checked = true;
                radioButtonNoIntegral.Checked = false;
            }
            if (ClassStaticData.SystemParameter.MemberFunctionState == "关闭")
            {
                textBoxIntegralPrice.Enabled = false;
                textBoxIntegralRate.Enabled = false;
            }
            // MoneyFormat is applied to the raw stored text whatever the points state, so a
            // no-points product still shows its stored price in the disabled box.
            textBoxIntegralPrice.Text = ClassData.MoneyFormat(integralPriceString);
        }

        /// <summary>
        /// 装载属性信息
        /// </summary>
        private void SetProperties(string unit,  string size, string color, string specification, string model, string vendor, string band)
        {
            // 单位、规格、型号、厂商和品牌
            comboBoxUnit.Text = unit;
            // The text is set directly instead of through SetComboBox, so a stored value missing
            // from the list still shows as text. Size and colour are accepted but not displayed,
            // because the checked lists are used only when new rows are inserted.
            comboBoxSpecification.Text = specification;
            comboBoxModel.Text = model;
            comboBoxVendor.Text = vendor;
            comboBoxBand.Text = band;
        }

        /// <summary>
        /// 设置价格信息
        /// </summary>
        /// <param name="REFCostString">参考进价</param>
        /// <param name="retailPriceString">零售价</param>
        /// <param name="minPriceString">最低售价</param>
        private void SetPriceInfo(string REFCostString, string retailPriceString, string minPriceString)
        {
            // Each stored price goes through MoneyFormat before display. DataModified compares
            // parsed values, so this formatting does not count as a change.
            this.textBoxREFCost.Text = ClassData.MoneyFormat(REFCostString);
            this.textBoxRetailPrice.Text = ClassData.MoneyFormat(retailPriceString);
            this.textBoxMinPrice.Text = ClassData.MoneyFormat(minPriceString);
        }

        /// <summary>
        /// Only 是 ticks the serial-number box; any other value, empty included, clears it.
        /// </summary>
        private void SetSNInfo(string manageSN)
        {
            if (manageSN == "是")
            {
                checkBoxManageSN.Checked = true;
            }
            else
            {
                checkBoxManageSN.Checked = false;
            }
        }
        
        /// <summary>
        /// 设置称重销售功能信息
        /// </summary>
        /// <param name="weightSellMerchandise">该商品是否为称重商品</param>
        /// <param name="PLU">称重商品编号</param>
        private void SetWeightSellInfo(string weightSellMerchandise, string PLU)
        {
            // 设置称重商品编号（PLU）信息
            textBoxPLU.Text = PLU;

            // 设置该商品是不是称重商品信息
            if (weightSellMerchandise == "是")
            {
                // The PLU text was set first, so the weighed box handler finds it filled and does
                // not generate a new PLU over the stored one.
                checkBoxWeight.Checked = true;
            }
            else
            {
                checkBoxWeight.Checked = false;
            }
        }

        /// <summary>
        /// 从商品信息表中获得指定商品的各项信息
        /// </summary>
        /// <param name="merchandiseName">商品名称</param>
        /// <param name="merchandiseCode">商品编号</param>
        private void GetMerchandiseInfoDetail(string merchandiseName, string merchandiseCode, ref string category, ref string unit,ref string size,ref string color,
            ref string specification, ref string model, ref string vendor, ref string band,ref string alertString,ref string alertcountString,
            ref string REFCostString, ref string retailPriceString, ref string minPriceString,ref string integralStateString,ref string integralPriceString, ref string integralRateString, 
            ref string barCode, ref string storageCode, ref string aidCode,ref string manageSNString, ref string weightSellMerchandise, ref string PLU,ref string serviceMerchandise, ref string memo)
        {
            // 遍历商品信息表找到当前用户选择的商品
            int j = 0;
            // j and blnFind record the first matching row, and the scan stops there.
            bool blnFind = false;
            // The loop bound is MerchandiseListRowCount, but rows are read from table 0 of
            // MerchandiseListDS, so the two must agree for the indexes to be valid.
            for (int i = 0; i <ClassStaticData.MerchandiseInfo.MerchandiseListRowCount; i++)
            {
                // The match ignores case on both name and code, and the first matching row wins.
                if (merchandiseName.ToUpper() == ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper()
                    && merchandiseCode.ToUpper() == ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper())
                {
                    blnFind = true;
                    j = i;
                    break;
                }
            }
            if (blnFind)
            {
                // 获得当前商品的商品类别
                category = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["商品类别"].ToString();

                // 获得当前商品的计量单位
                unit = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["计量单位"].ToString();

                // 获得当前商品的规格
                specification = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["规格"].ToString();

                // 获得当前商品的型号
                model = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["型号"].ToString();

                // 获得当前商品的尺码
                size = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["尺码"].ToString();

                // 获得当前商品的颜色
                color = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["颜色"].ToString();

                // 获得当前商品的品牌
                band = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["品牌"].ToString();

                // 获得当前商品的厂商
                vendor = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["厂商"].ToString();

                // 是否设置商品库存预警
                alertString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["是否预警库存数量"].ToString();
                
                // 该商品的最低库存
                alertcountString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["预警数量"].ToString();
                if (alertcountString != "")
                {
                    // Trailing zeros are dropped: "12.500000" becomes "12.5" and "0" stays "0". An
                    // empty value is left empty.
                    alertcountString = decimal.Parse(alertcountString).ToString("0.######");
                }
                // 该商品的参考进货价
                REFCostString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["参考进价"].ToString();

                // 该商品的零售价
                retailPriceString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["零售价"].ToString();

                // 该商品的最低销售价
                minPriceString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["最低售价"].ToString();
                
                // 是否是积分商品
                integralStateString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["是否积分"].ToString();

                // 该商品的积分价格
                integralPriceString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["积分单价"].ToString();

                // 该商品的积分比率
                integralRateString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["积分比率"].ToString();

                // 该商品的条形码
                barCode = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["条形码"].ToString();

                // 该商品的店内码
                storageCode = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["店内码"].ToString();

                // 该商品的助记码
                aidCode = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["助记码"].ToString();

                // 该商品的串号管理功能的开启状态
                manageSNString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["是否管理序列号"].ToString();

                // 该商品是否为称重销售商品
                weightSellMerchandise = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["是否称重"].ToString();

                // 该商品对应的PLU
                PLU = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["PLU"].ToString();

                // 该商品的服务类商品属性
                serviceMerchandise = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["服务类商品"].ToString();

                // 该商品的说明属性
                memo = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["说明"].ToString();                
            }
            else
            {
                // When no row matches, the dialog closes and the ref values stay as they were, so
                // the caller continues with its previous values.
                ClassStaticData.ShowMessage(this, "装载商品基本信息失败，请将此错误通知管理员。", "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
        }
        /// <summary>
        /// 从以前的商品基本信息获得当前模糊查询集合来新增类似的商品
        /// </summary>
        private void GetMerchandiseInfoForCopy()
        {
            // 遍历商品信息表找到当前用户选择的商品
            int j = 0;
            // Records the first row whose name and code match exactly.
            bool blnFind = false;
            for (int i = 0; i < ClassStaticData.MerchandiseInfo.MerchandiseListRowCount; i++)
            {
                // This lookup compares name and code exactly, case included, unlike
                // GetMerchandiseInfoDetail.
                if (OperatingMerchandiseName == ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString()
                    && OperatingMerchandiseCode == ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString())
                {
                    blnFind = true;
                    j = i;
                    break;
                }
            }
            // On a match every field is copied into the form, including name, code, bar code and
            // memo. SetNewSameState then replaces what must differ for the new product.
            if (blnFind)
            {
                // 获得当前商品编号
                textBoxMerchandiseCode.Text = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["商品编号"].ToString();

                // 获得当前商品名称
                textBoxMerchandiseName.Text = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["商品名称"].ToString();

                // 获得当前商品的商品类别
                ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["商品类别"].ToString();

                // 获得当前商品的计量单位
                string Unit = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["计量单位"].ToString();

                // 获得当前商品的规格
                string specification = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["规格"].ToString();

                // 获得当前商品的型号
                string Model = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["型号"].ToString();

                // 获得当前商品的尺码
                string SizeString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["尺码"].ToString();

                // 获得当前商品的颜色
                string ColorString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["颜色"].ToString();

                // 获得当前商品的品牌
                string Band = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["品牌"].ToString();

                // 获得当前商品的厂商
                string Vendor = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["厂商"].ToString();

                // With true, SetComboBox selects the stored value, and inserts it at the top of
                // the list first if the list does not hold it.
                SetComboBox(this.comboBoxUnit, true, Unit);
                SetComboBox(this.comboBoxSpecification, true, specification);
                SetComboBox(this.comboBoxModel, true, Model);
                SetComboBox(this.comboBoxVendor, true, Vendor);
                SetComboBox(this.comboBoxBand, true, Band);

                // 是否设置商品库存预警
                string AlertString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["是否预警库存数量"].ToString();

                // 该商品的最低库存
                string AlertCountString = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["预警数量"].ToString();

                // The alert count goes through ToDecimal, while the prices below use decimal.Parse
                // on the stored text.
                decimal AlertCount = ClassData.ToDecimal(AlertCountString);
                // "#.######" renders 0 as an empty string, so an alert count of 0 shows as a blank
                // box, while 12.5 shows "12.5".
                AlertCountString = AlertCount.ToString("#.######");

                // Checking the alert box raises its CheckStateChanged handler, which enables the
                // amount box only when the box is fully Checked.
                if (AlertString.Equals("是"))
                {
                    this.checkBoxEnableStorageAlert.Checked = true;
                }
                else
                {
                    this.checkBoxEnableStorageAlert.Checked = false;
                }
                // The amount text is set after the flag, so it shows even when the box stays
                // disabled.
                textBoxAlertAmount.Text = AlertCountString;

                // 该商品的参考进货价
                decimal REFCost = decimal.Parse(ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["参考进价"].ToString());
                // "0.00####" keeps at least two decimals: 3.5 gives "3.50", and 1.234567 keeps all
                // six.
                textBoxREFCost.Text = REFCost.ToString("0.00####");
                // The cost is formatted twice: first to at least two decimals, then through
                // MoneyFormat, whose result is what stays in the box.
                textBoxREFCost.Text = ClassData.MoneyFormat(textBoxREFCost.Text.Trim());

                // 该商品的零售价
                decimal RetailPrice = decimal.Parse(ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["零售价"].ToString());
                // As with the cost, the stored retail and minimum prices must be numeric text,
                // because decimal.Parse throws on anything else, an empty string included.
                textBoxRetailPrice.Text = RetailPrice.ToString("0.00####");
                textBoxRetailPrice.Text = ClassData.MoneyFormat(textBoxRetailPrice.Text.Trim());

                // 该商品的最低销售价
                decimal MinPrice = decimal.Parse(ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["最低售价"].ToString());
                textBoxMinPrice.Text = MinPrice.ToString("0.00####");
                textBoxMinPrice.Text = ClassData.MoneyFormat(textBoxMinPrice.Text.Trim());

                // 是否是积分商品
                string IntegralState = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["是否积分"].ToString();

                // 该商品的积分价格
                decimal IntegralPrice = decimal.Parse(ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["积分单价"].ToString());
                // The points price and the rate are formatted the same way. The stored rate must
                // also be numeric text for decimal.Parse.
                string IntegralPriceString = IntegralPrice.ToString("0.00####");

                // 该商品的积分比率
                string IntegralRateString = decimal.Parse(ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["积分比率"].ToString()).ToString("0.00####");

                // Only 是 selects points here, while SetIntegralInfo treats everything except 否 as
                // points. An empty stored state therefore copies as no points but loads for
                // editing as points.
                if (IntegralState.Equals("是"))
                {
                    if (ClassData.IsValidNumber(IntegralPriceString) == true)
                    {
                        radioButtonIntegral.Checked = true;
                        // Negative stored values leave the boxes blank.
                        if (decimal.Parse(IntegralPriceString) >= 0)
                        {
                            this.textBoxIntegralPrice.Text = IntegralPriceString;
                        }
                        if (decimal.Parse(IntegralRateString) >= 0)
                        {
                            this.textBoxIntegralRate.Text = IntegralRateString;
                        }
                    }
                    else
                    {
                        radioButtonIntegral.Checked = true;
                    }
                }
                else
                {
                    // Checking No clears the points option, and that button's handler disables
                    // both points boxes. Their text stays empty in a fresh dialog.
                    radioButtonNoIntegral.Checked = true;
                }

                // 该商品的条形码
                textBoxBarCode.Text = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["条形码"].ToString();

                // 该商品的店内码
                textBoxStorageCode.Text = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["店内码"].ToString();

                // 该商品的助记码
                textBoxAidCode.Text = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["助记码"].ToString();

                // 该商品的串号管理功能的开启状态
                string ManageSN = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["是否管理序列号"].ToString();
                if (ManageSN.Equals("是"))
                {
                    this.checkBoxManageSN.Checked = true;
                }
                else
                {
                    this.checkBoxManageSN.Checked = false;
                }
                
                // 该商品是否为服务类商品
                string serviceMerchandise = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["服务类商品"].ToString();
                // There is no else branch because the box starts unchecked in a fresh dialog.
                // Checking it raises its handler, which disables the cost, alert and weighing
                // controls.
                if (serviceMerchandise == "是")
                {
                    checkBoxServiceMerchandise.Checked = true;
                }

                // 该商品的说明信息
                richTextBoxMemo.Text = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[j]["说明"].ToString();

                // Rebuilds the aid code from the copied fields.
                generateAidCode();
            }
            else
            {
                // Same failure path as GetMerchandiseInfoDetail: a message, then Close, with every
                // field left at its designer default.
                ClassStaticData.ShowMessage(this, "装载商品基本信息失败，请将此错误通知管理员。", "系统错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Enter before the focused control does. Enter in the bar
        /// code box jumps to the store code box, and Enter in the new size or colour box adds the
        /// entry.
        /// </summary>
        private void FormInputMerchandiseInfo2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // 按回车键时移动焦点
            if (e.KeyCode == Keys.Return)
            {
                // 前进光标
                if (this.ActiveControl == this.textBoxBarCode)
                {
                    // SelectAll comes before Focus, so the next input replaces the store code
                    // instead of adding to it.
                    this.textBoxStorageCode.SelectAll();
                    this.textBoxStorageCode.Focus();
                }
                else if (this.ActiveControl == this.textBoxNewSize)
                {
                    buttonAddSize_Click(sender, e);
                }
                else if (this.ActiveControl == this.textBoxNewColor)
                {
                    buttonAddColor_Click(sender, e);
                }
                else
                {
                    // Anywhere else, Enter acts like Tab.
                    SendKeys.Send("{TAB}");
                }
            }
            else if(e.KeyCode == Keys.F1)
            {
                //  打开帮助文档
                e.Handled = true;
                // Help is keyed by the window title, which differs between adding, editing and
                // bulk editing.
                FormHelp f = new FormHelp(this.Text.Trim());
                // The key event is marked handled before the help window opens, and ShowDialog
                // blocks until the help window closes.
                f.ShowDialog();
            }
        }
        // 每当修改文本框内容时，判断是否可用“保存并退出”按钮，
        private void textBoxShortName_TextChanged(object sender, System.EventArgs e)
        {
            // Unlike the other change handlers, this one does not test for 多行修改. In that mode the
            // name box is disabled and the bulk loop leaves the Operating fields set, so
            // Save-and-new still stays off.
            if (this.OperatingMerchandiseName == "" && this.OperatingMerchandiseCode == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;

            // 当商品名称文本框中有文本时，才可以使用“查看类似商品”按钮
            if (textBoxMerchandiseName.Text != "")
            {
                // The find-similar button follows whether the raw name text is empty. A name made
                // only of spaces still enables it, and the search then uses the trimmed, empty
                // text.
                this.buttonFindMerchandise.Enabled = true;
            }
            else
            {
                buttonFindMerchandise.Enabled = false;
            }
        }


        /// <summary>
        /// 窗体关闭前事件
        /// </summary>
        private void FormInputMerchandiseInfo2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            // 如果数据尚未保存，并且数据已修改
            if (isSaved == false && DataModified())
            {
                // FormClosing runs for every close path: the cancel button, Esc through
                // CancelButton, the title bar, and Close() after a save. The prompt appears only
                // when Save-and-quit has not saved and the fields differ from the last snapshot.
                string strError = "";
                // Yes validates and saves, No discards and removes categories recorded in
                // AddedCategory, and Cancel keeps the dialog open. When nothing changed, or after
                // a successful Save-and-quit, no prompt appears at all.
                switch (ClassStaticData.ShowMessage(this, "数据尚未保存，是否保存对数据的修改？", "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        // 检查表单数据是否完整，格式是否合法
                        strError = CheckData();

                        // This marker ends the handler without cancelling, so the close goes ahead
                        // without a save.
                        if (strError == "ActivedMerchandise")
                        {
                            // 如果此数据为已删除的商品
                            return;
                        }
                        else if (strError == "")
                        {
                            // 如果表单数据完整合法，则保存数据
                            ClassWaitMessage cwm = new ClassWaitMessage("正在保存数据，请稍候...");
                            // The wait message stays up while SaveMerchandiseBaseInfo runs,
                            // including while it shows any error boxes for the list updates.
                            cwm.Show();
                            if (!SaveMerchandiseBaseInfo(ref strError))
                            {
                                strError = strError + "错误代码：0503132309。保存商品基本信息失败。\n";
                                ClassStaticData.ShowMessage(this, strError, "保存商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // A failed save keeps the dialog open so the input is not lost.
                                e.Cancel = true;
                            }
                            // A successful save leaves e.Cancel false, so the dialog closes once
                            // this handler returns.
                            cwm.Hide();
                        }
                        else
                        {
                            // 弹出对话框提示用户表单数据有问题，并中止关闭操作
                            ClassStaticData.ShowMessage(this, strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Invalid input keeps the dialog open once the message is closed.
                            e.Cancel = true;
                        }
                        break;
                    case DialogResult.No:
                        // 清理本次新增的类别
                        if (AddedCategory.Count > 0)
                        {
                            // Choosing not to save deletes every category code recorded in
                            // AddedCategory. One failed delete does not stop the rest.
                            bool hasFailed = false;
                            for (int i = 0; i < AddedCategory.Count; i++)
                            {
                                // 获得新建节点的编号
                                string DeleteCategoryCode = AddedCategory[i].ToString();
                                // 尝试删除空列表
                                if (!ClassStaticData.MerchandiseInfo.CategoryListDelete(DeleteCategoryCode, ref strError))
                                {
                                    hasFailed = false;                                    
                                }
                            }
                            if (hasFailed)
                            {
                                ClassStaticData.ShowMessage(this, "清理商品类别失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        break;
                    case DialogResult.Cancel:
                        // Cancel keeps the dialog open and saves nothing.
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 保存并新增新的商品基本信息
        /// </summary>
        private void buttonSaveNew_Click(object sender, System.EventArgs e)
        {
            // 检查表单数据是否完整，格式是否合法
            string strError = CheckData();

            // On this marker the form is reset for the next product without saving. The reset
            // follows the same steps as after a normal Save-and-new, apart from clearing
            // AddedCategory.
            if (strError == "ActivedMerchandise")
            {
                // 如果此数据为已删除的商品
                // 清空界面
                ClearInfo();
                // 将正在修改的商品名称置为空
                this.OperatingMerchandiseName = "";

                // 清空增加的商品类别统计数组
                AddedCategory.Clear();

                // 保存以前的信息，以作为判断商品信息发生修改的依据
                GetOldMerchandiseInfo();

                // 设置文本框为编辑焦点
                this.textBoxMerchandiseName.Focus();

                return;
            }
            else
            {
                if (strError == "")
                {
                    // With no change, nothing is written. The form is only cleared, and a new
                    // snapshot is taken.
                    if (DataModified())
                    {
                        // 如果表单数据完整合法，则保存数据
                        ClassWaitMessage cwm = new ClassWaitMessage("正在保存数据，请稍候......");
                        cwm.Show();
                        // SaveMerchandiseBaseInfo retakes the snapshot itself. ClearInfo then
                        // changes the fields, and the snapshot is taken again so that the cleared
                        // form counts as unchanged.
                        if (SaveMerchandiseBaseInfo(ref strError))
                        {
                            // The wait message is hidden before ClearInfo, which can show a
                            // warning of its own when a new product code cannot be obtained.
                            cwm.Hide();
                            // 清空界面
                            ClearInfo();
                            // 保存以前的信息，以作为判断商品信息发生修改的依据
                            GetOldMerchandiseInfo();
                            // 保存并新增时不退出窗体
                            if (ClassStaticData.SystemParameter.MerchandiseAutoCode)
                            {
                                textBoxMerchandiseCode.Focus();
                            }
                            else
                            {
                                textBoxMerchandiseCode.Focus();
                            }
                            // 将“保存并新增”和“保存并退出”按钮设为可用
                            buttonSaveNew.Enabled = true;
                            // ClearInfo's text changes had already enabled both buttons through
                            // the change handlers. Setting them again after the snapshot keeps
                            // them on.
                            buttonSaveQuit.Enabled = true;
                            // 切换到第一个标签页
                            tabControl1.SelectedIndex = 0;
                            // Of the Focus calls in this branch the last one wins, so the name box
                            // ends up focused and the first tab of the parameter area is shown.
                            this.textBoxMerchandiseName.Focus();
                        }
                        else
                        {
                            cwm.Hide();
                            strError = strError + "错误代码：0503132338。保存商品基本信息失败。\n";
                            // After a failed save the form keeps its input and its old snapshot,
                            // so the user can retry and a later close still prompts.
                            ClassStaticData.ShowMessage(this, strError, "保存商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // 清空界面
                        ClearInfo();
                        // 保存以前的信息，以作为判断商品信息发生修改的依据
                        GetOldMerchandiseInfo();
                        // 保存并新增时不退出窗体
                        this.textBoxMerchandiseName.Focus();
                    }
                }
                else
                {
                    // 弹出对话框提示用户表单数据有问题，并中止关闭操作
                    ClassStaticData.ShowMessage(this, strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 保存并退出新的商品基本信息
        /// </summary>
        private void buttonSaveQuit_Click(object sender, System.EventArgs e)
        {
            // 检查表单数据是否完整，格式是否合法
            string strError = CheckData();

            // The marker path closes the dialog. FormClosing still runs and prompts if the fields
            // differ from the snapshot, because isSaved is still false.
            if (strError == "ActivedMerchandise")
            {
                // 如果此数据为已删除的商品
                this.Close();
                return;
            }
            else
            {
                if (strError == "")
                {
                    // With no change against the snapshot, Save-and-quit closes without writing
                    // anything.
                    if (DataModified())
                    {
                        // 如果表单数据完整合法，则保存数据
                        ClassWaitMessage cwm = new ClassWaitMessage("正在保存数据，请稍候......");
                        cwm.Show();
                        if (SaveMerchandiseBaseInfo(ref strError))
                        {
                            // isSaved is set before Close, so FormClosing does not ask about
                            // saving again.
                            isSaved = true;
                            cwm.Hide();
                            this.Close();
                        }
                        else
                        {
                            // After a failed save the dialog stays open and isSaved stays false,
                            // so a later close still prompts.
                            cwm.Hide();
                            strError = strError + "错误代码：0503132339。保存商品基本信息失败。\n";
                            ClassStaticData.ShowMessage(this, strError, "保存商品基本信息失败",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // With no change, the close raises FormClosing, which finds nothing
                        // modified and closes without a prompt.
                        this.Close();
                        return;
                    }
                }
                else
                {
                    // 弹出对话框提示用户表单数据有问题，并中止关闭操作
                    ClassStaticData.ShowMessage(this, strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 检查表单数据是否完整，格式是否合法
        /// </summary>
        private string CheckData()
        {
            // strError collects every problem found, each ending in blank lines, so a single call
            // reports all invalid fields at once.
            string strError = "";
            
            // The trimmed copies drive the duplicate check. The two length checks just below
            // measure the untrimmed text.
            string Name = textBoxMerchandiseName.Text.Trim();
            string Code = textBoxMerchandiseCode.Text.Trim();
            // 检查商品名称和商品编号的合法性
            ClassData.CheckStringLength(this.textBoxMerchandiseName.Text, 200, "商品名称", ref strError);
            ClassData.CheckStringLength(this.textBoxMerchandiseCode.Text, 50, "商品编号", ref strError);
            // The checks below run only when the name and code lengths are valid; otherwise only
            // the length messages come back. The duplicate check is skipped in 多行修改. It is also
            // skipped when the name and code equal the product being edited, compared
            // case-insensitively after trimming. It runs for new entries and for any rename or
            // recode.
            if (strError == "")
            {
                // 如果商品名称和商品编号有效的话，就查验它们的重复性
                // 只要商品名和编号不改变，就跳过重复性检查

                // 如果是新增或修改为重复的商品信息，就检查。
                if ((this.OperatingMerchandiseName == "" && this.OperatingMerchandiseCode == "" && Function != "多行修改") ||
                    (OperatingMerchandiseName.Trim().ToUpper() != Name.Trim().ToUpper() && Function != "多行修改") ||
                    (OperatingMerchandiseCode.Trim().ToUpper() != Code.Trim().ToUpper() && Function != "多行修改"))
                {
                    // 如果输入的商品名称或商品编号不为空
                    if (Name != "" || Code != "")
                    {
                        // For example, a product opened as Apple with code A01 and saved as APPLE
                        // with the same code skips the lookup. Changing the code to A02 runs it.
                        string strHint = "";
                        // 该项是重复的标志
                        string CategoryFlag = ClassStaticData.MerchandiseInfo.GetMerchandiseState(Name, Code, ref strHint);
                        // A non-empty strHint is an error from the lookup, and it is reported
                        // instead of the duplicate messages.
                        if (strHint == "")
                        {
                            // Going by the messages, "是" means the name and code clash with a
                            // current product and "否" means they clash with one used before.
                            if (CategoryFlag == "是")
                            {
                                // A name-only entry is blamed on the missing code, unless codes
                                // are generated automatically, in which case the joint message is
                                // used.
                                if (Code == "" && !ClassStaticData.SystemParameter.MerchandiseAutoCode)
                                {
                                    strError = strError + "您没有输入商品编号，只输入了商品名称。这个商品名称已经重复。请输入商品编号或者更改商品名称。\n\n";
                                }
                                else
                                {
                                    strError = strError + "您输入的商品编号和商品名称两项同时与已有商品信息重复，请至少更改其中一项的内容。\n\n";
                                }
                                // 清理助记码，因为助记码有可能是刚刚自动生成的
                                textBoxAidCode.Text = "";
                            }
                            else if (CategoryFlag == "否")
                            {
                                if (Code == "" && !ClassStaticData.SystemParameter.MerchandiseAutoCode)
                                {
                                    strError = strError + "您没有输入商品编号，只输入了商品名称。这个商品名称与曾经使用过的商品信息重复。请输入商品编号或者更改商品名称。\n\n";
                                }
                                else
                                {
                                    strError = strError + "您输入的商品编号和商品名称两项同时与曾经使用过的商品信息重复，请至少更改其中一项的内容。\n\n如果您现在就是想输入以前曾经经营的那种商品，您可以在商品列表上单击鼠标右键，选择“查看已删除商品”功能，使用该功能中的“恢复”按钮，将以前那种商品的基本信息恢复即可，不需要重新输入。";
                                }
                            }
                        }
                        else
                        {
                            strError = strError + strHint;
                        }
                    }
                    else
                    {
                        // Both boxes are empty after trimming, so nothing identifies the product.
                        // The message names both fields, and SetFocus sends focus to the code box.
                        strError = strError + "“商品编号”与“商品名称”不能同时为空。\n\n";
                    }
                }

                // 检查数值型内容是否为实数
                string strAlertAmount = this.textBoxAlertAmount.Text.Trim();
                // An empty number box is allowed and is read as 0 when saving.
                if (strAlertAmount != "" && !ClassData.IsValidNumber(strAlertAmount, true))
                {
                    // Each number message names its field. SetFocus searches for those names to
                    // pick the box to focus.
                    strError = strError + "“库存数量下限”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                }
                string strREFCost = this.textBoxREFCost.Text.Trim();
                if (strREFCost != "" && !ClassData.IsValidNumber(strREFCost, true))
                {
                    strError = strError + "“参考进价”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                }
                string strRetailPrice = this.textBoxRetailPrice.Text.Trim();
                if (strRetailPrice != "" && !ClassData.IsValidNumber(strRetailPrice, true))
                {
                    strError = strError + "“零售价”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                }
                string strMinPrice = this.textBoxMinPrice.Text.Trim();
                if (strMinPrice != "" && !ClassData.IsValidNumber(strMinPrice, true))
                {
                    strError = strError + "“最低售价”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                }
                
                // The points price is checked even when the no-points option is chosen, because
                // its text is read whatever the choice.
                string strIntegralPrice = this.textBoxIntegralPrice.Text.Trim();
                if (strIntegralPrice != "" && !ClassData.IsValidNumber(strIntegralPrice, true))
                {
                    strError = strError + "“最低积分售价”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                }

                // 检查条形码和店内码，看是否符合系统设置中的位数要求。如果系统设置中的位数为0，则表示可以为任何位数，不需要检查位数合法性
                string strBarCode = textBoxBarCode.Text.Trim();

                // A configured bar code length of 0 turns the length check off, matching the tip
                // text set in SetTipMessage.
                if (strBarCode != "" &&
                    ClassStaticData.SystemParameter.BarCodeLength != 0 &&
                    IncludeInvalidLength(strBarCode) == true)
                {
                    strError = strError + "“条形码”的位数不正确。如果您输入了多个条形码，请使用空格分隔。\n\n";
                }
                string strStorageCode = textBoxStorageCode.Text.Trim();
                if (strStorageCode != "" &&
                    ClassStaticData.SystemParameter.StorageCodeLength != 0 &&
                    strStorageCode.Length != ClassStaticData.SystemParameter.StorageCodeLength)
                {
                    // When a store code length is configured, the length must match exactly: with
                    // 13, a 12-character code fails. The bar code box, by contrast, may hold
                    // several codes separated by spaces.
                    strError = strError + "“店内码”的长度不正确。\n";
                }

                // 字符串长度是否符合规范
                ClassData.CheckStringLength(comboBoxUnit.Text, 20, "单位", ref strError);
                ClassData.CheckStringLength(this.comboBoxSpecification.Text, 200, "规格", ref strError);
                ClassData.CheckStringLength(this.comboBoxModel.Text, 100, "型号", ref strError);
                ClassData.CheckStringLength(this.comboBoxBand.Text, 100, "品牌", ref strError);
                ClassData.CheckStringLength(this.comboBoxVendor.Text, 100, "厂商", ref strError);


                // These limits match the texts set in SetTipMessage.
                ClassData.CheckStringLength(this.textBoxBarCode.Text, 2000, "条形码", ref strError);
                ClassData.CheckStringLength(this.textBoxStorageCode.Text, 20, "店内码", ref strError);
                ClassData.CheckStringLength(this.textBoxAidCode.Text, 500, "助记码", ref strError);

                // 检查PLU值是否为重复的，如果是就返回错误信息的字符串
                if (ClassData.CheckStringLength(textBoxPLU.Text, 30, "称重商品编号（PLU）",ref strError))
                {
                    // 如果称重商品编号（PLU）的长度不大于30位的话，再进行新的判断
                    // 如果勾选了称重功能的话       
                    if (this.checkBoxWeight.Checked)
                    {
                        // Items 3 and 4 of the weighing setting give the PLU width, as in
                        // SetWeightSellState.
                        string[] ParameterList = ClassStaticData.SystemParameter.WeightSell.Split(',');
                        // 所要求的称重商品编号（PLU）的长度
                        int PLULength = int.Parse(ParameterList[4]) - int.Parse(ParameterList[3]) + 1;
                        // 取得文本框输入的PLU值
                        string strPLU = textBoxPLU.Text.Trim();
                        // For example, with a required width of 6, "123" fails here and "00012A"
                        // fails the digit test below.
                        if (strPLU.Length == PLULength)
                        {
                            if (ClassData.IsValidInteger(strPLU))
                            {
                                // The PLU is checked against the snapshot's code and name, so the
                                // product being edited does not clash with its own PLU.
                                bool isPLUValid = PLUValid(this.OldMerchandiseCode, this.OldMerchandiseName, strPLU, ref strError);
                                if (!isPLUValid)
                                {
                                    // PLUValid has already appended its own message, so only the
                                    // blank-line separator is added here.
                                    strError = strError + "\n\n";
                                }
                            }
                            else
                            {
                                strError = strError + "“称重商品编号（PLU）”必须是数字。\n\n";
                            }
                        }
                        else
                        {
                            strError = strError + "“称重商品编号（PLU）”的位数不正确。\n\n";
                        }
                    }
                }
                



                // 检查说明信息的字符串长度
                ClassData.CheckStringLength(this.richTextBoxMemo.Text, 200, "说明", ref strError);
            }

            // 准备完整的返回字符串
            if (strError != "")
            {
                // SetFocus searches this text for keywords, so message wording and the keywords in
                // SetFocus must stay in step.
                strError = "请检查以下项目：\n\n" + strError;
            }

            // 根据返回的错误字符串，设置文本框的焦点        
            SetFocus(strError);

            // 返回错误字符串，如果没有错误则返回为空
            return strError;
        }

        /// <summary>
        /// 设置选择文本框的焦点
        /// </summary>
        private void SetFocus(string ErrMessage)
        {
            // Keywords are tested in this order and the first match wins. "称重商品编号" must come
            // before "商品编号", which it contains. With several errors, focus goes to the earliest
            // field in this list, not to the first message. An empty message matches nothing and
            // leaves the focus alone. Tab indexes follow the page order in InitializeComponent: 0
            // 属性, 1 编码, 2 库存, 3 会员, 4 称重, 5 串号.
            if (ErrMessage.IndexOf("称重商品编号") >= 0)
            {
                // The PLU box is on the weighing tab, so the tab is switched before the box is
                // focused.
                this.tabControl1.SelectedIndex = 4;
                textBoxPLU.SelectAll();
                textBoxPLU.Focus();
            }
            else if (ErrMessage.IndexOf("商品编号") >=0)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
            }
            else if (ErrMessage.IndexOf("商品名称") >= 0)
            {
                this.textBoxMerchandiseName.SelectAll();
                this.textBoxMerchandiseName.Focus();
            }
            else if (ErrMessage.IndexOf("只输入了商品名称") >= 0)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
            }
            else if (ErrMessage.IndexOf("两项同时与") >= 0)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
            }
            else if (ErrMessage.IndexOf("不能同时为空") >= 0)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
            }
            else if (ErrMessage.IndexOf("库存数量下限") >= 0)
            {
                // The alert amount is on the stock tab.
                this.tabControl1.SelectedIndex = 2;
                this.textBoxAlertAmount.SelectAll();
                this.textBoxAlertAmount.Focus();
            }
            else if (ErrMessage.IndexOf("参考进价") >= 0)
            {
                // The price boxes sit outside the tab control, so no tab switch is needed.
                this.textBoxREFCost.SelectAll();
                this.textBoxREFCost.Focus();
            }
            else if (ErrMessage.IndexOf("零售价") >= 0)
            {
                this.textBoxRetailPrice.SelectAll();
                this.textBoxRetailPrice.Focus();
            }
            else if (ErrMessage.IndexOf("最低售价") >= 0)
            {
                this.textBoxMinPrice.SelectAll();
                this.textBoxMinPrice.Focus();
            }
            else if (ErrMessage.IndexOf("最低积分售价") >= 0)
            {
                // The points price is on the member tab.
                this.tabControl1.SelectedIndex = 3;
                this.textBoxIntegralPrice.SelectAll();
                this.textBoxIntegralPrice.Focus();
            }
            else if (ErrMessage.IndexOf("条形码") >= 0)
            {
                this.tabControl1.SelectedIndex = 1;
                this.textBoxBarCode.SelectAll();
                this.textBoxBarCode.Focus();
            }
            else if (ErrMessage.IndexOf("店内码") >= 0)
            {
                this.tabControl1.SelectedIndex = 1;
                this.textBoxStorageCode.SelectAll();
                this.textBoxStorageCode.Focus();
            }
            else if (ErrMessage.IndexOf("单位") >= 0)
            {
                // The attribute lists are all on the first tab.
                this.tabControl1.SelectedIndex = 0;
                this.comboBoxUnit.SelectAll();
                this.comboBoxUnit.Focus();
            }
            else if (ErrMessage.IndexOf("规格") >= 0)
            {
                this.tabControl1.SelectedIndex = 0;
                this.comboBoxSpecification.SelectAll();
                this.comboBoxSpecification.Focus();
            }
            else if (ErrMessage.IndexOf("型号") >= 0)
            {
                this.tabControl1.SelectedIndex = 0;
                this.comboBoxModel.SelectAll();
                this.comboBoxModel.Focus();
            }
            else if (ErrMessage.IndexOf("品牌") >= 0)
            {
                this.tabControl1.SelectedIndex = 0;
                this.comboBoxBand.SelectAll();
                this.comboBoxBand.Focus();
            }
            else if (ErrMessage.IndexOf("厂商") >= 0)
            {
                this.tabControl1.SelectedIndex = 0;
                this.comboBoxVendor.SelectAll();
                this.comboBoxVendor.Focus();
            }
            else if (ErrMessage.IndexOf("助记码") >= 0)
            {
                this.tabControl1.SelectedIndex = 1;
                this.textBoxAidCode.SelectAll();
                this.textBoxAidCode.Focus();
            }
            else if (ErrMessage.IndexOf("说明") >= 0)
            {
                // The memo box is outside the tabs as well.
                this.richTextBoxMemo.SelectAll();
                this.richTextBoxMemo.Focus();
            }
        }

        /// <summary>
        /// 将商品的信息写到数据库
        /// </summary>
        private bool SaveMerchandiseBaseInfo(ref string ErrorMessage)
        {
            // isOK stays false unless an insert or update reports success.
            bool isOK = false;

            // 保存数据
            if (Function == "新增" || Function =="新增类似")
            {
                // Only new and copied products go through the size and colour expansion. Edits
                // keep the product's own size and colour.
                ArrayList SizeArray = new ArrayList();
                ArrayList ColorArray = new ArrayList();
                // 检查是否勾选了尺码和颜色
                generateSizeColorArray(ref SizeArray,ref ColorArray);
                // SizeArray and ColorArray always have the same length, so index i pairs one size
                // with one colour, and one row is inserted per pair. isOK becomes true if any
                // insert succeeds. Errors from failed inserts accumulate in ErrorMessage.
                for (int i = 0; i < SizeArray.Count; i++)
                {
                    string Size = SizeArray[i].ToString();
                    string Color = ColorArray[i].ToString();
                    // Each pair goes through InsertMerchandiseInfo, which requests a fresh code
                    // for each new row, so three pairs request three codes.
                    if (this.InsertMerchandiseInfo(Size,Color,ref ErrorMessage))
                    {
                        isOK = true;
                    }
                }
                
            }
            else
            {
                // 多行修改 goes to the bulk update; every other value reaches UpdateMerchandiseInfo,
                // which reuses InsertMerchandiseInfo. That method switches to an update only for
                // 修改 and 管理修改.
                isOK = Function == "多行修改" ? UpdateMultiMerchandiseInfo(ref ErrorMessage) : UpdateMerchandiseInfo(ref ErrorMessage);
            }

            // The snapshot is retaken here, before the list updates, so it reflects what was just
            // saved. A failed list update below only shows a message and does not change the
            // result.
            if (isOK)
            {
                // 保存当前信息，以作为判断商品信息发生修改的依据
                GetOldMerchandiseInfo();

                // 更新商品计量单位
                string ErrorString = "";
                // The error texts describe these calls as adding new attribute values
                // automatically. Each failure is reported on its own and does not change the
                // returned result.
                if (!ClassStaticData.MerchandiseUnit.UpdateList(ref this.comboBoxUnit, ref ErrorString))
                {
                    ErrorString = ErrorString + "错误代码：0503140005。自动新增商品计量单位信息失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorString, "自动新增商品计量单位信息失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // 更新商品尺码
                ErrorString = "";
                // The checked list boxes are handed to UpdateList only after at least one row was
                // inserted.
                if (!ClassStaticData.MerchandiseSize.UpdateList(this.checkedListBoxSize,ref ErrorString))
                {
                    ErrorString = ErrorString + "错误代码：0805261100。自动新增商品尺码信息失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorString, "自动新增商品尺码信息失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // 更新商品颜色
                ErrorString = "";
                if (!ClassStaticData.MerchandiseColor.UpdateList(this.checkedListBoxColor, ref ErrorString))
                {
                    ErrorString = ErrorString + "错误代码：0805261101。自动新增商品颜色信息失败。\n";   
                    ClassStaticData.ShowMessage(this, ErrorString, "自动新增商品颜色信息失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // 更新商品规格
                ErrorString = "";
                if (!ClassStaticData.MerchandiseSpecification.UpdateList(ref this.comboBoxSpecification, ref ErrorString))
                {
                    ErrorString = ErrorString + "错误代码：0708141829。自动新增商品规格信息失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorString, "自动新增商品规格信息失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // 更新商品型号
                ErrorString = "";
                if (!ClassStaticData.MerchandiseModel.UpdateList(ref this.comboBoxModel, ref ErrorString))
                {
                    ErrorString = ErrorString + "错误代码：0708141830。自动新增商品型号信息失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorString, "自动新增商品型号信息失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // 更新商品厂家
                ErrorString = "";
                if (!ClassStaticData.MerchandiseVendor.UpdateList(ref this.comboBoxVendor, ref ErrorString))
                {
                    ErrorString = ErrorString + "错误代码：0708141831。自动新增商品厂商信息失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorString, "自动新增商品厂商信息失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // 更新商品品牌列表
                ErrorString = "";
                if (!ClassStaticData.MerchandiseBand.UpdateList(ref this.comboBoxBand, ref ErrorString))
                {
                    ErrorString = ErrorString + "错误代码：0708141832。自动新增商品品牌信息失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorString, "自动新增商品品牌信息失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return isOK;
        }

        /// <summary>
        /// Builds the size and colour pairs to insert. With nothing checked there is one pair of
        /// empty strings, so a plain product is still inserted once. With 2 sizes and 3 colours
        /// checked the result is 6 pairs, with sizes in the outer loop: (S1,C1), (S1,C2), (S1,C3),
        /// (S2,C1) and so on.
        /// </summary>
        private void generateSizeColorArray(ref ArrayList SizeArray, ref ArrayList ColorArray)
        {
            int SizeCount = this.checkedListBoxSize.CheckedItems.Count;           
            int ColorCount = this.checkedListBoxColor.CheckedItems.Count;

            if (SizeCount == 0 && ColorCount == 0)
            {
                SizeArray.Add("");
                ColorArray.Add("");
            }
            else if (SizeCount > 0 && ColorCount == 0)
            {
                for (int i = 0; i < SizeCount; i++)
                {
                    // Sizes only: one row per ticked size, each with an empty colour, in the order
                    // the items are ticked in the list.
                    SizeArray.Add(checkedListBoxSize.CheckedItems[i].ToString());
                    ColorArray.Add("");
                }
            }
            else if (SizeCount == 0 && ColorCount > 0)
            {
                for (int i = 0; i < ColorCount; i++)
                {
                    SizeArray.Add("");
                    ColorArray.Add(checkedListBoxColor.CheckedItems[i].ToString());
                }
            }
            else if (SizeCount > 0 && ColorCount > 0)
            {
                for (int i = 0; i < SizeCount; i++)
                {
                    for (int j = 0; j < ColorCount; j++)
                    {
                        // Both ticked: each size is repeated once per colour, so both lists grow
                        // to SizeCount times ColorCount entries.
                        SizeArray.Add(checkedListBoxSize.CheckedItems[i].ToString());
                        ColorArray.Add(checkedListBoxColor.CheckedItems[j].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 放弃修改内容
        /// </summary>
        private void buttonCancelQuit_Click(object sender, System.EventArgs e)
        {
            // The button also carries DialogResult.Cancel and is the form's CancelButton. Either
            // way, FormClosing decides whether to prompt.
            this.Close();
        }       

        /// <summary>
        /// 新增一条商品基本信息（“修改”、“管理修改”时改为修改正在修改的商品）
        /// </summary>
        private bool InsertMerchandiseInfo(string Size,string Color,ref string ErrorMessage)
        {
            // Inserts one row for one size and colour pair. The code for the row comes from
            // getNewMerchandiseCode on each call, not from the code box. Each variant therefore
            // asks for its own code, and that code can be empty after a warning. Placeholder texts
            // in the lists are stored as empty. An edit keeps the code box's code and the
            // product's own size and colour, and rewrites the product found by the name and code
            // it was opened with.
            bool isOK = false;
            // modify chooses MerchandiseListUpdate over MerchandiseListAdd at the end. It also
            // keeps the code box's code instead of requesting a new one.
            bool modify = Function == "修改" || Function == "管理修改";

            // 该商品的名称
            string Name = textBoxMerchandiseName.Text.Trim();
            
            // 该商品的编号
            string Code = modify ? textBoxMerchandiseCode.Text.Trim() : getNewMerchandiseCode();

            // 该商品的商品计量单位
            string Unit = comboBoxUnit.Text.Trim();
            // The two placeholder texts mean nothing was chosen, and they are stored as empty,
            // matching the snapshot and DataModified.
            if (Unit == "- 请输入或选择 -" || Unit == "- 请选择 -")
            {
                Unit = "";
            }
            
            // 该商品的规格
            string specification = comboBoxSpecification.Text.Trim();
            if (specification == "- 请输入或选择 -" || specification == "- 请选择 -")
            {
                specification = "";
            }

            // 该商品的型号
            string model = comboBoxModel.Text.Trim();
            if (model == "- 请输入或选择 -" || model == "- 请选择 -")
            {
                model = "";
            }

            // 该商品的生产厂商
            string Vendor = comboBoxVendor.Text.Trim();
            if (Vendor == "- 请输入或选择 -" || Vendor == "- 请选择 -")
            {
                Vendor = "";
            }

            // 该商品是否有品牌
            string Band = comboBoxBand.Text.Trim();
            if (Band == "- 请输入或选择 -" || Band == "- 请选择 -")
            {
                Band = "";
            }

            // 该商品是否是成套转散
            string Apart = "否";

            // 是否设置商品库存预警
            string Alert = "否";
            if (checkBoxEnableStorageAlert.Checked)
            {
                Alert = "是";
            }
            
            // 该商品的最低库存
            decimal AlertCount = 0;
            // A blank alert amount, or one that fails IsValidNumber, is saved as 0. CheckData has
            // already rejected a non-empty invalid amount.
            if (ClassData.IsValidNumber(textBoxAlertAmount.Text.Trim()))
            {
                AlertCount = decimal.Parse(textBoxAlertAmount.Text.Trim());
            }

            // 该商品的参考进货价
            decimal REFCost;
            if (ClassData.IsValidNumber(textBoxREFCost.Text.Trim()))
            {
                REFCost = decimal.Parse(textBoxREFCost.Text.Trim());
            }
            else
            {
                REFCost = 0;
            }

            // 该商品的零售价
            decimal RetailPrice;
            if (ClassData.IsValidNumber(textBoxRetailPrice.Text.Trim()))
            {
                RetailPrice = decimal.Parse(textBoxRetailPrice.Text.Trim());
            }
            else
            {
                RetailPrice = 0;
            }

            // 该商品的最低销售价
            decimal MinPrice;
            if (ClassData.IsValidNumber(textBoxMinPrice.Text.Trim()))
            {
                MinPrice = decimal.Parse(textBoxMinPrice.Text.Trim());
            }
            else
            {
                MinPrice = 0;
            }

            // 该商品是否是积分商品
            string IntegralState = "是";
            // The product earns points unless the no-points button is checked.
            if (radioButtonNoIntegral.Checked)
            {
                IntegralState = "否";
            }

            // 该商品的积分价格
            decimal IntegralPrice = 0;
            if (ClassData.IsValidNumber(textBoxIntegralPrice.Text.Trim()))
            {
                IntegralPrice = decimal.Parse(textBoxIntegralPrice.Text.Trim());
            }


            // 该商品的积分比率
            decimal IntegralRate = -1;
            // -1 marks "no rate entered", so a blank rate is stored differently from an entered 0.
            if (ClassData.IsValidNumber(textBoxIntegralRate.Text.Trim()))
            {
                IntegralRate = decimal.Parse(textBoxIntegralRate.Text.Trim());
            }


            // 该商品的条形码
            string BarCode = textBoxBarCode.Text.Trim();

            // 该商品的店内码
            string storageCode = textBoxStorageCode.Text.Trim();

            // 该商品的助记码
            string mnemonicString = textBoxAidCode.Text.Trim();
            // 助记码加上尺码颜色拼音
            if (Size != "")
            {
                // Size and colour spellings are appended to this row's aid code only, so each
                // variant can be found by its own size and colour. For an aid code T, size S and
                // colour C, the result is T, then the spelling of S, then the spelling of C,
                // separated by single spaces.
                mnemonicString = mnemonicString + " " + ClassData.MakeSpellCode(Size, false, false, true);
            }
            if (Color != "")
            {
                mnemonicString = mnemonicString + " " + ClassData.MakeSpellCode(Color, false, false, true);
            }
            mnemonicString = mnemonicString.Trim();
            // 防止超长
            if (mnemonicString.Length > 500)
            {
                // The 500 limit is the same one CheckData applies to the aid code box.
                mnemonicString = mnemonicString.Substring(0, 500);
            }
            // The "ZDSC" token is replaced with this row's code. This happens after the size and
            // colour spellings are added and after the text is cut to 500 characters.
            mnemonicString = mnemonicString.Replace("ZDSC", Code);

            // 该商品串号管理功能的开启状态
            string ManageSN = "否";
            if (checkBoxManageSN.Checked)
            {
                ManageSN = "是";
            }

            // 该商品是否称重销售商品
            string WeightSellMerchandise = "否";
            if (checkBoxWeight.Checked)
            {
                WeightSellMerchandise = "是";
            }

            // 该商品所对应的PLU
            string PLU = textBoxPLU.Text.Trim();

            // 该商品是否为服务类商品
            string ServiceMerchandise = "否";
            if (checkBoxServiceMerchandise.Checked)
            {
                ServiceMerchandise = "是";
            }

            // 该商品的说明
            string memo = richTextBoxMemo.Text.Trim();
            // The update passes the opening name and code as the old key and the box values as the
            // new ones, so a rename or recode rewrites the same product. Both calls end with the
            // same empty string and 正在销售 arguments, and the add also passes 主.
            if (modify ? ClassStaticData.MerchandiseInfo.MerchandiseListUpdate(OperatingMerchandiseName, Name, OperatingMerchandiseCode, Code, currentCategoryCode, currentCategoryCode, Unit, Size, Color, specification,
                    model, Vendor, Band, Apart, Alert, AlertCount, REFCost, RetailPrice, MinPrice, IntegralState, IntegralPrice, IntegralRate, BarCode, storageCode, mnemonicString, ManageSN, WeightSellMerchandise,
                    PLU, ServiceMerchandise, memo, "", "正在销售", ref ErrorMessage)
                : ClassStaticData.MerchandiseInfo.MerchandiseListAdd(Name, Code, currentCategoryCode, currentCategoryCode, Unit, Size, Color, specification,
                model,Vendor,Band, Apart, "主", Alert, AlertCount, REFCost, RetailPrice, MinPrice, IntegralState, IntegralPrice, IntegralRate, BarCode, storageCode, mnemonicString, ManageSN, WeightSellMerchandise,
                PLU,ServiceMerchandise, memo, "", "正在销售", ref ErrorMessage))
            {
                // 将本次新增的数据的商品编号与商品名称记录下来
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = Name;
                // The chosen name and code let the parent find the saved row again after it
                // refreshes.
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode = Code;

                // With several variants, each insert reselects in the parent, so the last inserted
                // variant ends up selected.
                ParentWindow.SelectMerchandise(Name, Code);
                isOK = true;
            }

            return isOK;
        }

        /// <summary>
        /// 修改商品基本信息
        /// </summary>
        private bool UpdateMerchandiseInfo(ref string ErrorMessage)
        {
            // 尺码和颜色不在修改界面上，保留该商品原来的值
            System.Data.DataRow row = ClassStaticData.MerchandiseInfo.GetMerchandiseInfo(
                ClassStaticData.MerchandiseInfo.GetMerchandiseID(OperatingMerchandiseName, OperatingMerchandiseCode, ref ErrorMessage));
            // The stored row supplies size and colour, so the product keeps them, and
            // InsertMerchandiseInfo appends their spellings to the aid code as it does for new
            // rows.
            return InsertMerchandiseInfo(row["尺码"].ToString(), row["颜色"].ToString(), ref ErrorMessage);
        }

        /// <summary>
        /// 每次焦点移入“商品名称”输入框时，选中该输入框的所有内容
        /// </summary>
        private void textBoxShortName_Enter(object sender, System.EventArgs e)
        {
            textBoxMerchandiseName.SelectAll();
        }

        /// <summary>
        /// 清空消除表单内容
        /// </summary>
        private void ClearInfo()
        {
            // 条形码
            textBoxBarCode.Text = "";

            // 如果没有选择保留属性信息的话，就将属性控件清空
            if (checkBoxKeepInfo.Checked == false)
            {
                // The bar code above is cleared even when the fields are kept. Everything else is
                // cleared only without that option.
                textBoxStorageCode.Text = "";
                textBoxAidCode.Text = "";
                textBoxMerchandiseCode.Text = "";
                textBoxMerchandiseName.Text = "";
                // SelectedIndex = 0 needs at least one item in each list. On an empty list it
                // throws ArgumentOutOfRangeException.
                comboBoxUnit.SelectedIndex = 0;
                // Unticking a filter box raises its handler, which adds the stored entries back to
                // the list. The full lists are back before ClearColor and ClearSize untick
                // everything.
                checkBoxShowCheckedSize.Checked = false;
                checkBoxShowCheckedColor.Checked = false;
                comboBoxSpecification.SelectedIndex = 0;
                comboBoxModel.SelectedIndex = 0;
                comboBoxVendor.SelectedIndex = 0;
                comboBoxBand.SelectedIndex = 0;

                // 价格
                textBoxREFCost.Text = "";
                textBoxRetailPrice.Text = "";
                textBoxMinPrice.Text = "";

                // 说明信息
                richTextBoxMemo.Text = "";

                // 库存预警
                checkBoxEnableStorageAlert.Checked = false;
                textBoxAlertAmount.Text = "";

                // 串号
                checkBoxManageSN.Checked = false;

                // 积分设置
                radioButtonNoIntegral.Checked = false;
                // No is cleared first and points are chosen. Choosing points raises
                // radioButtonIntegral's handler, which enables the points boxes again when the
                // member setting is 开启.
                radioButtonIntegral.Checked = true;
                textBoxIntegralPrice.Text = "";
                // Clearing the service box, if it was ticked, enables cost and alert again and
                // calls SetWeightSellState, which also unticks the weighed box.
                checkBoxServiceMerchandise.Checked = false;

                // ClearColor and ClearSize untick every entry but keep the entries themselves in
                // the lists.
                ClearColor();
                ClearSize();
            }
            else
            {
                // 检查是否开启称重商品相关的参数
                string[] ParameterList = ClassStaticData.SystemParameter.WeightSell.Split(',');
                // The && short-circuits, so item 1 is read only after item 0 is "开启". An empty
                // setting yields one empty item and stops here.
                if (ParameterList[0] == "开启" && ParameterList[1] == "自动")
                {
                    //  所要求的称重商品编号（PLU）的长度
                    int PLULength = int.Parse(ParameterList[4]) - int.Parse(ParameterList[3]) + 1;
                    if (checkBoxWeight.Checked)
                    {
                        // Kept fields would otherwise carry the previous product's PLU, so in
                        // automatic mode a weighed product gets a fresh one.
                        string PLU = GetNewPLU(PLULength);
                        textBoxPLU.Text = PLU;
                    }
                }
            }

            // 清空数据后，如果系统参数设置中有商品编号自动生成功能的话，就为窗体中的文本框设置商品编号
            if (ClassStaticData.SystemParameter.MerchandiseAutoCode == true)
            {
                // With automatic codes, a fresh code is issued after every clear and the aid code
                // is rebuilt from it.
                textBoxMerchandiseCode.Text = getNewMerchandiseCode();
                // 自动生成助记码
                this.generateAidCode();
            }
        }

        /// <summary>
        /// Unticks every colour without removing any, so the stored list stays on screen.
        /// </summary>
        private void ClearColor()
        {
            for (int i = 0; i < checkedListBoxColor.Items.Count; i++ )
            {
                checkedListBoxColor.SetItemChecked(i, false);
            }
        }
        private void ClearSize()
        {
            for (int i = 0; i < checkedListBoxSize.Items.Count; i++)
            {
                checkedListBoxSize.SetItemChecked(i, false);
            }
        }
        
        /// <summary>
        /// 装载条形码和店内码的限定值标签
        /// </summary>
        private void SetTipMessage()
        {
            // 条形码位数的提示标签
            if (ClassStaticData.SystemParameter.BarCodeLength == 0)
            {
                // The limits shown, 2000 and 20, are the ones CheckData enforces when no fixed
                // length is set.
                labelBarCodeTip.Text = "条形码最多允许2000位，多个条形码需要用空格分隔";
            }
            else
            {
                // With a fixed length, such as 13, the tip says that each bar code must have 13
                // characters.
                labelBarCodeTip.Text = "条形码必须为" + ClassStaticData.SystemParameter.BarCodeLength.ToString() + "位，多个条形码需要用空格分隔";
            }
            // 店内码位数的提示标签
            if (ClassStaticData.SystemParameter.StorageCodeLength == 0)
            {
                labelStorageCodeTip.Text = "店内码最多允许20位";
            }
            else
            {
                labelStorageCodeTip.Text = "店内码必须为" + ClassStaticData.SystemParameter.StorageCodeLength.ToString() + "位";
            }
        }


        /// <summary>
        /// 检查条形码字符串中的条形码绝对位数是否符合设定值(如果设置为0，则不需要检查合法性)
        /// </summary>
        private bool IncludeInvalidLength(string BarCodeString)
        {
            // 返回值
            bool IncludeInvalidLength = false;

            // 删除首尾的空格
            BarCodeString = BarCodeString.Trim();

            //如果条码字符串未尾不是以空格结尾，就追加一个空格结尾
            BarCodeString = BarCodeString + " ";
            // The appended space makes the last code end on a space too, so it is checked like the
            // others. For example, with a length of 13, a 13-character code followed by a
            // 6-character one gives segments of 13 and 6, and the result is true. Two spaces in a
            // row make a 0-length segment, which also fails.
            int i;
            // After the appended space the length is at least 1, so this test passes on every
            // call.
            if (BarCodeString.Length > 0)
            {
                // PreviousSpaceIndex marks where the current code begins, starting at 0 for the
                // first one.
                int PreviousSpaceIndex = 0;
                // For example, with a length of 3 and the text ABC DEF, spaces sit at 3 and at 7
                // once the extra space is added. 3 - 0 and 7 - 4 are both 3, so the result is
                // false.
                for (i = 0; i < BarCodeString.Length; i++)
                {
                    //  判断当前字符是不是空格
                    if (BarCodeString.Substring(i, 1) == " ")
                    {
                        //  如果是空格，就检查与上一个空格之间的字符串长度是否等于系统参数中设定的条码长度
                        if (i - PreviousSpaceIndex != ClassStaticData.SystemParameter.BarCodeLength)
                        {
                            // One segment of the wrong length is enough, and the scan stops there.
                            IncludeInvalidLength = true;
                            break;
                        }
                        else
                        {
                            // PreviousSpaceIndex points just past the space, so i -
                            // PreviousSpaceIndex is the length of the next code.
                            PreviousSpaceIndex = i + 1;
                        }
                    }
                }
            }

            // true means at least one segment has the wrong length, which CheckData reports as an
            // error.
            return IncludeInvalidLength;
        }

        /// <summary>
        /// 启用已经标记为删除的商品
        /// </summary>
        /// <param name="ShortName">商品名称</param>
        /// <param name="MerchandiseCode">商品编号</param>
        /// <param name="Category">商品类别</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>是否启用成功</returns>
        private bool ActiveMerchandise(string ShortName, string MerchandiseCode, string Category, ref string ErrorMessage)
        {
            // 启用已经被标记为删除的进货商品
            bool blnOK = ClassStaticData.MerchandiseInfo.MerchandiseListEnable(ShortName, MerchandiseCode, Category, ref ErrorMessage);
            // The selection and parent refresh happen only when no error text came back.
            if (ErrorMessage == "")
            {
                // 将新增加的节点设置为当前已选择节点，以便于父窗口调用
                ClassStaticData.MerchandiseInfo.ChoosedCategory = Category;
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = ShortName;
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode = MerchandiseCode;

                // 刷新父窗体的商品列表，以便用户立刻看见该商品
                ParentWindow.RefreshMerchandiseList(Category);
            }

            // The returned flag comes from MerchandiseListEnable, whether or not ErrorMessage was
            // set.
            return blnOK;
        }

        /// <summary>
        /// 将以前的信息保存到变量中
        /// </summary>
        private void GetOldMerchandiseInfo()
        {
            // 商品名称
            OldMerchandiseName = textBoxMerchandiseName.Text.Trim();

            // 商品编号
            OldMerchandiseCode = textBoxMerchandiseCode.Text.Trim();            
            
            // 获取当前商品计量单位
            OldUnit = comboBoxUnit.Text.Trim();
            // Placeholder texts are stored as empty, the same way DataModified normalises them, so
            // both sides compare equal. Both methods must keep the same rule.
            if (OldUnit == "- 请输入或选择 -" || OldUnit == "- 请选择 -")
            {
                OldUnit = "";
            }

            // 获取当前商品的的规格
            OldSpecification = comboBoxSpecification.Text.Trim();
            if (OldSpecification == "- 请输入或选择 -" || OldSpecification == "- 请选择 -")
            {
                OldSpecification = "";
            }

            // 获取当前商品的型号
            OldModel = comboBoxModel.Text.Trim();
            if (OldModel == "- 请输入或选择 -" || OldModel == "- 请选择 -")
            {
                OldModel = "";
            }

            // 获取当前商品的厂商
            OldVendor = comboBoxVendor.Text.Trim();
            if (OldVendor == "- 请输入或选择 -" || OldVendor == "- 请选择 -")
            {
                OldVendor = "";
            }
            // 获取当前商品的品牌
            OldBand = comboBoxBand.Text.Trim();
            if (OldBand == "- 请输入或选择 -" || OldBand == "- 请选择 -")
            {
                OldBand = "";
            }

            // 是否设置商品库存预警
            OldAlert = "否";
            if (checkBoxEnableStorageAlert.Checked)
            {
                OldAlert = "是";
            }
            
            // 该商品的最低库存
            OldAlertCount = 0;
            // The alert count is parsed from the untrimmed text here and in DataModified alike, so
            // both sides read it the same way.
            if (ClassData.IsValidNumber(textBoxAlertAmount.Text))
            {
                OldAlertCount = decimal.Parse(textBoxAlertAmount.Text);
            }

            // 该商品的参考进货价
            OldREFCost = 0;
            if (ClassData.IsValidNumber(textBoxREFCost.Text.Trim()))
            {
                OldREFCost = decimal.Parse(textBoxREFCost.Text.Trim());
            }

            // 该商品的零售价
            OldRetailPrice = 0;
            if (ClassData.IsValidNumber(textBoxRetailPrice.Text.Trim()))
            {
                OldRetailPrice = decimal.Parse(textBoxRetailPrice.Text.Trim());
            }

            // 该商品的最低售价
            OldMinPrice = 0;
            if (ClassData.IsValidNumber(textBoxMinPrice.Text.Trim()))
            {
                OldMinPrice = decimal.Parse(textBoxMinPrice.Text.Trim());
            }
            // 设置该商品为不是积分商品
            OldIntegralState = "否";
            // The points state follows radioButtonIntegral; when neither button is checked it
            // reads 否.
            if (radioButtonIntegral.Checked)
            {
                OldIntegralState = "是";
            }

            // 设置该商品的积分价格
            OldIntegralprice = 0;
            if (ClassData.IsValidNumber(textBoxIntegralPrice.Text))
            {
                OldIntegralprice = decimal.Parse(textBoxIntegralPrice.Text);
            }

            // 设置该商品的积分比率
            OldIntegralRate = -1;
            // The rate counts only while the points option is chosen. DataModified builds its
            // value by the same rule, so a rate left in a no-points product does not count as a
            // change.
            if (radioButtonIntegral.Checked && ClassData.IsValidNumber(textBoxIntegralRate.Text.Trim()))
            {
                OldIntegralRate = decimal.Parse(textBoxIntegralRate.Text.Trim());
            }

            // 获得该商品的条码
            OldBarCode = textBoxBarCode.Text;

            // 获得该商品店内码
            OldStorageCode = textBoxStorageCode.Text;

            // 获得该商品的助记符
            OldAidCode = textBoxAidCode.Text;

            // 该商品串号管理功能的开启状态
            OldManageSN = "否";
            if (this.checkBoxManageSN.Checked)
            {
                OldManageSN = "是";
            }

            // 该商品是否为称重销售商品
            OldWeightSellMerchandise = "否";
            if (checkBoxWeight.Checked == true)
            {
                OldWeightSellMerchandise = "是";
            }

            // 该商品所对应的PLU
            OldPLU = textBoxPLU.Text.Trim();

            // 该商品是否为服务类商品
            OldServiceMerchandise = "";
            // An Indeterminate box leaves this value empty.
            if (checkBoxServiceMerchandise.CheckState == CheckState.Checked)
            {
                OldServiceMerchandise = "是";
            }
            else if (checkBoxServiceMerchandise.CheckState == CheckState.Unchecked)
            {
                OldServiceMerchandise = "否";
            }

            // 获得该商品的说明信息
            OldMemo = richTextBoxMemo.Text.Trim();
        }

        /// <summary>
        /// 判断该窗体是否修改过，返回修改标志
        /// </summary>
        private bool DataModified()
        {
            // Rebuilds each field value the way GetOldMerchandiseInfo did and compares it with the
            // snapshot. Every comparison runs, and any single difference makes the result true.
            bool isModified = false;

            // 核心数据（商品名称、编号）
            string Name = textBoxMerchandiseName.Text.Trim();
            string Code = textBoxMerchandiseCode.Text.Trim();

            // 商品计量单位
            string Unit = comboBoxUnit.Text.Trim();
            if (Unit == "- 请输入或选择 -" || Unit == "- 请选择 -")
            {
                Unit = "";
            }

            // 获取当前商品的规格
            string specification = comboBoxSpecification.Text.Trim();
            if (specification== "- 请输入或选择 -" || specification == "- 请选择 -")
            {
                specification = "";
            }

            // 获取当前商品的型号
            string model = comboBoxModel.Text.Trim();
            if (model == "- 请输入或选择 -" || model == "- 请选择 -")
            {
                model = "";
            }

            // 获取当前商品的厂商
            string Vendor = comboBoxVendor.Text.Trim();
            if (Vendor == "- 请输入或选择 -" || Vendor == "- 请选择 -")
            {
                Vendor = "";
            }
            // 获取当前商品的品牌
            string Band = comboBoxBand.Text.Trim();
            if (Band == "- 请输入或选择 -" || Band == "- 请选择 -")
            {
                Band = "";
            }

            // 是否设置商品库存预警
            string Alert = "否";
            if (checkBoxEnableStorageAlert.Checked)
            {
                Alert = "是";
            }
            
            // 该商品的最低库存
            decimal AlertCount = 0;
            // A snapshot count of 0 and a blank box both read as 0, so clearing a zero count is
            // not a change.
            if (ClassData.IsValidNumber(textBoxAlertAmount.Text))
            {
                AlertCount = decimal.Parse(textBoxAlertAmount.Text);
            }

            
            // 该商品的参考进货价
            decimal REFCost;
            if (ClassData.IsValidNumber(textBoxREFCost.Text.Trim()))
            {
                REFCost = decimal.Parse(textBoxREFCost.Text.Trim());
            }
            else
            {
                REFCost = 0;
            }

            // 该商品的零售价
            decimal RetailPrice;
            if (ClassData.IsValidNumber(textBoxRetailPrice.Text.Trim()))
            {
                RetailPrice = decimal.Parse(textBoxRetailPrice.Text.Trim());
            }
            else
            {
                RetailPrice = 0;
            }

            // 该商品的最低销售价
            decimal MinPrice;
            if (ClassData.IsValidNumber(textBoxMinPrice.Text.Trim()))
            {
                MinPrice = decimal.Parse(textBoxMinPrice.Text.Trim());
            }
            else
            {
                MinPrice = 0;
            }

            // 该商品是否是积分商品
            string IntegralState = "否";
            if (radioButtonIntegral.Checked)
            {
                IntegralState = "是";
            }

            // 该商品的积分价格
            decimal IntegralPrice = 0;
            // IntegralPrice and IntegralRate keep 0 and -1 unless the points option is chosen.
            decimal IntegralRate = -1;
            if (radioButtonIntegral.Checked)
            {
                if (ClassData.IsValidNumber(textBoxIntegralPrice.Text.Trim()))
                {
                    IntegralPrice = decimal.Parse(textBoxIntegralPrice.Text.Trim());
                }

                // 该商品的积分比率
                if (ClassData.IsValidNumber(textBoxIntegralRate.Text.Trim()))
                {
                    IntegralRate = decimal.Parse(textBoxIntegralRate.Text.Trim());
                }
                else
                {
                    IntegralRate = -1;
                }
            }
            // 该商品的条码
            string BarCode = textBoxBarCode.Text;

            // 该商品店内码
            string storageCode = textBoxStorageCode.Text;

            // 该商品的辅助助记符
            string mnemonicString = textBoxAidCode.Text;

            // 该商品串号管理功能的开启状态
            string ManageSN = "否";
            if (this.checkBoxManageSN.Checked)
            {
                ManageSN = "是";
            }

            // 该商品是否为称重销售商品
            string WeightSellMerchandise = "否";
            if (checkBoxWeight.Checked == true)
            {
                WeightSellMerchandise = "是";
            }

            // 该商品所对应的PLU
            string PLU = textBoxPLU.Text.Trim();
            
            // 该商品是否为服务类商品
            string ServiceMerchandise = "否";
            if (checkBoxServiceMerchandise.Checked)
            {
                ServiceMerchandise = "是";
            }

            // 该商品的说明
            string memo = richTextBoxMemo.Text.Trim();

            // 判断数据是否修改。通过比较窗口当前值和初始值的方法可以判断
            if (OldMerchandiseCode != Code)
            {
                isModified = true;
            }
            if (OldMerchandiseName != Name)
            {
                isModified = true;
            }
			if (OldUnit != Unit)
            {
                isModified = true;
            }
            if (OldSpecification != specification)
            {
                isModified = true;
            }
            if (OldModel != model)
            {
                isModified = true;
            }
            if (OldVendor != Vendor)
            {
                isModified = true;
            }
            if (OldBand != Band)
            {
                isModified = true;
            }
            if (OldAlert != Alert)
            {
                isModified = true;
            }
            if (OldAlertCount != AlertCount)
            {
                isModified = true;
            }
            
            // Values are compared as decimals, so "10" and "10.00" count as equal and reformatting
            // a price is not a change.
            if (OldREFCost != REFCost)
			{
                isModified = true;
            }
            if (OldRetailPrice != RetailPrice)
            {
                isModified = true;
            }
            if (OldMinPrice != MinPrice)
            {
                isModified = true;
            }
            // Points fields count as changes only while the member function is not "关闭".
            if (!ClassStaticData.SystemParameter.MemberFunctionState.Equals("关闭"))
            {
                if (OldIntegralState != IntegralState)
				{
                    isModified = true;
                }
                if (OldIntegralprice != IntegralPrice)
				{
                    isModified = true;
                }

                if (OldIntegralRate != IntegralRate)
                {
                    isModified = true;
                }
            }
            if (OldBarCode != BarCode)
            {
                isModified = true;
            }
            if (OldStorageCode != storageCode)
            {
                isModified = true;
            }
            if (OldAidCode != mnemonicString)
            {
                isModified = true;
            }
            if (OldManageSN != ManageSN)
            {
                isModified = true;
            }
            if (OldWeightSellMerchandise != WeightSellMerchandise)
            {
                isModified = true;
            }            
            if (OldServiceMerchandise != ServiceMerchandise)
            {
                isModified = true;
            }            
            if (OldPLU != PLU)
            {
                isModified = true;
            }
            if (OldMemo != memo)
            {
                isModified = true;
            }
            // No category field is compared, since the dialog only shows the category and never
            // changes it.
            return isModified;
        }


        /// <summary>
        /// 装载多行商品的基本信息，各行相同的属性才显示出来
        /// </summary>
        private void GetMultiMerchandiseInfo()
        {
            // 准备存放商品信息数据的数组
            ArrayList CategoryArray = new ArrayList();
            // Each list gets one entry per selected product, in the order of MerchandiseNameList.
            // Only entry j-1 is read back, for the comparison with the product before.
            ArrayList UnitArray = new ArrayList();
            ArrayList SizeArray = new ArrayList();
            ArrayList ColorArray = new ArrayList();
            ArrayList SpecificationArray = new ArrayList();
            ArrayList ModelArray = new ArrayList();
            ArrayList VendorArray = new ArrayList();
            ArrayList BandArray = new ArrayList();
            ArrayList AlertArray = new ArrayList();
            ArrayList AlertCountArray = new ArrayList();
            ArrayList REFCostArray = new ArrayList();
            ArrayList RetailPriceArray = new ArrayList();
            ArrayList MinPriceArray = new ArrayList();
            ArrayList IntegralStateArray = new ArrayList();
            ArrayList IntegralPriceArray = new ArrayList();
            ArrayList IntegralRateArray = new ArrayList();
            ArrayList ManageSNArray = new ArrayList();
            ArrayList WeightSellMerchandiseArray = new ArrayList();
            ArrayList ServicetMerchandiseArray = new ArrayList();
            ArrayList MemoArray = new ArrayList();

            // 准备对比商品信息的变量
            bool AllTheSameUnit = true;
            // Each flag starts true and turns false at the first pair of neighbouring products
            // that differ. With a single selected product every flag stays true.
            bool AllTheSameSize = true;
            bool AllTheSameColor = true;
            bool AllTheSameSpecification = true;
            bool AllTheSameModel = true;
            bool AllTheSameVendor = true;
            bool AllTheSameBand = true;
            bool AllTheSameAlert = true;
            bool AllTheSameAlertCount = true;
            bool AllTheSameREFCost = true;
            bool AllTheSameRetailPrice = true;
            bool AllTheSameMinPrice = true;
            bool AllTheSameIntegralState = true;
            bool AllTheSameIntegralPrice = true;
            bool AllTheSameIntegralRate = true;
            bool AllTheSameManageSN = true;
            bool AllTheSameWeightSell = true;
            bool AllTheSameServiceMerchandise = true;
            bool AllTheSameMemo = true;

            // 当前商品属性的值
            string CurrentCategory = "";
            string CurrentUnit = "";
            string CurrentSize = "";
            string CurrentColor = "";
            string CurrentSpecification = "";
            string CurrentModel = "";
            string CurrentVendor = "";
            string CurrentBand = "";
            string CurrentAlert = "";
            string CurrentAlertCount = "";
            string CurrentREFCost = "";
            string CurrentRetailPrice = "";
            string CurrentMinPrice = "";
            string CurrentIntegralState = "";
            string CurrentIntegralPrice = "";
            string CurrentIntegralRate = "";
            string CurrentBarCode = "";
            string CurrentStorageCode = "";
            string CurrentAidCode = "";
            string CurrentManageSN = "";
            string CurrentWeightSellMerchandise = "";
            string CurrentPLU = "";
            string currentService = "";
            string CurrentMemo = "";


            // 逐条检查每种商品的属性
            int i = MerchandiseNameList.Count;
            // Each product is compared only with the one before it. Because equality carries along
            // the chain, a flag stays true only when every selected product has the same value.
            // The Current* variables end with the last product's values, and they are used only
            // when the matching flag is true.
            for (int j = 0; j < i; j++)
            {
                // This loop leaves OperatingMerchandiseName and OperatingMerchandiseCode set to
                // the last selected product. The Save-and-new test needs both to be empty, so it
                // stays false in this mode.
                OperatingMerchandiseName = MerchandiseNameList[j].ToString();
                OperatingMerchandiseCode = MerchandiseCodeList[j].ToString();
                GetMerchandiseInfoDetail(OperatingMerchandiseName, OperatingMerchandiseCode, ref CurrentCategory, ref CurrentUnit, ref CurrentSize, ref CurrentColor, ref CurrentSpecification, ref CurrentModel,
                    ref CurrentVendor, ref CurrentBand, ref CurrentAlert, ref CurrentAlertCount, ref CurrentREFCost, ref CurrentRetailPrice, ref CurrentMinPrice,
                    ref CurrentIntegralState, ref CurrentIntegralPrice, ref CurrentIntegralRate, ref CurrentBarCode, ref CurrentStorageCode, ref CurrentAidCode, ref CurrentManageSN,
                    ref CurrentWeightSellMerchandise, ref CurrentPLU,ref currentService, ref CurrentMemo);
                CategoryArray.Add(CurrentCategory);
                UnitArray.Add(CurrentUnit);
                SizeArray.Add(CurrentSize);
                ColorArray.Add(CurrentColor);
                SpecificationArray.Add(CurrentSpecification);
                ModelArray.Add(CurrentModel);
                VendorArray.Add(CurrentVendor);
                BandArray.Add(CurrentBand);
                AlertArray.Add(CurrentAlert);
                AlertCountArray.Add(CurrentAlertCount);
                REFCostArray.Add(CurrentREFCost);
                RetailPriceArray.Add(CurrentRetailPrice);
                MinPriceArray.Add(CurrentMinPrice);
                // 没有标记为不积分的商品都按积分商品处理
                if (CurrentIntegralState != "否")
                {
                    // Any value other than "否", an empty one included, counts as a points product.
                    // This way "" and "是" compare as equal between products.
                    CurrentIntegralState = "是";
                }
                IntegralStateArray.Add(CurrentIntegralState);
                IntegralPriceArray.Add(CurrentIntegralPrice);
                IntegralRateArray.Add(CurrentIntegralRate);
                ManageSNArray.Add(CurrentManageSN);
                WeightSellMerchandiseArray.Add(CurrentWeightSellMerchandise);
                ServicetMerchandiseArray.Add(currentService);
                MemoArray.Add(CurrentMemo);

                // 第一次的时候不用比较
                if (j > 0)
                {
                    // Stored texts are compared exactly, so two spellings of the same number, such
                    // as 10 and 10.00, count as different values.
                    if (CurrentUnit != UnitArray[j-1].ToString()) AllTheSameUnit = false;
                    if (CurrentSize != SizeArray[j-1].ToString()) AllTheSameSize = false;
                    if (CurrentColor != ColorArray[j - 1].ToString()) AllTheSameColor = false;
                    if (CurrentSpecification != SpecificationArray[j-1].ToString()) AllTheSameSpecification = false;
                    if (CurrentModel != ModelArray[j-1].ToString()) AllTheSameModel = false;
                    if (CurrentVendor != VendorArray[j-1].ToString()) AllTheSameVendor = false;
                    if (CurrentBand != BandArray[j - 1].ToString()) AllTheSameBand = false;
                    if (CurrentAlert != AlertArray[j-1].ToString()) AllTheSameAlert = false;
                    if (CurrentAlertCount != AlertCountArray[j-1].ToString()) AllTheSameAlertCount = false;
                    if (CurrentREFCost != REFCostArray[j-1].ToString()) AllTheSameREFCost = false;
                    if (CurrentRetailPrice != RetailPriceArray[j-1].ToString()) AllTheSameRetailPrice = false;
                    if (CurrentMinPrice != MinPriceArray[j-1].ToString()) AllTheSameMinPrice = false;
                    if (CurrentIntegralState != IntegralStateArray[j-1].ToString()) AllTheSameIntegralState = false;
                    if (CurrentIntegralPrice != IntegralPriceArray[j-1].ToString()) AllTheSameIntegralPrice = false;
                    if (CurrentIntegralRate != IntegralRateArray[j-1].ToString()) AllTheSameIntegralRate = false;
                    if (CurrentManageSN != ManageSNArray[j-1].ToString()) AllTheSameManageSN = false;
                    if (CurrentWeightSellMerchandise != WeightSellMerchandiseArray[j-1].ToString()) AllTheSameWeightSell = false;
                    if (currentService != ServicetMerchandiseArray[j - 1].ToString()) AllTheSameServiceMerchandise = false;
                    if (CurrentMemo != MemoArray[j-1].ToString()) AllTheSameMemo = false;
                }
            }

            // 装载属性信息
            SetComboBox(comboBoxUnit, AllTheSameUnit, CurrentUnit);
            // When a flag is false the list shows item 0, whatever FillComboBox put first.
            // UpdateMultiMerchandiseInfo keeps each product's value only if the list text reads -
            // 保留原值 -.
            SetComboBox(comboBoxSpecification, AllTheSameSpecification, CurrentSpecification);
            SetComboBox(comboBoxModel, AllTheSameModel, CurrentModel);
            SetComboBox(comboBoxVendor, AllTheSameVendor, CurrentVendor);
            SetComboBox(comboBoxBand, AllTheSameBand, CurrentBand);

            //  库存报警
            if (AllTheSameAlert)
            {
                if (CurrentAlert.Equals("是"))
                {
                    this.checkBoxEnableStorageAlert.Checked = true;
                }
                else
                {
                    this.checkBoxEnableStorageAlert.Checked = false;
                }
            }
            else
            {
                // Mixed values show as Indeterminate, and UpdateMultiMerchandiseInfo reads that
                // state as "keep each product's value".
                this.checkBoxEnableStorageAlert.CheckState = CheckState.Indeterminate;
            }
            if (AllTheSameAlertCount)
            {
                // With differing counts the box stays blank. A blank reads as 0, and 0 keeps every
                // product's own count.
                textBoxAlertAmount.Text = CurrentAlertCount;
            }

            // 装载价格信息
            if (AllTheSameREFCost)
            {
                textBoxREFCost.Text = ClassData.MoneyFormat(CurrentREFCost);
            }
            if (AllTheSameRetailPrice)
            {
                textBoxRetailPrice.Text = ClassData.MoneyFormat(CurrentRetailPrice);
            }
            if (AllTheSameMinPrice)
            {
                textBoxMinPrice.Text = ClassData.MoneyFormat(CurrentMinPrice);
            }
            if (AllTheSameIntegralState)
            {
                if (CurrentIntegralState.Equals("是"))
                {
                    radioButtonIntegral.Checked = true;
                }
                else
                {
                    radioButtonNoIntegral.Checked = true;
                }
            }
            // A shared integral price of "-1" is not put in the box.
            if (AllTheSameIntegralPrice && CurrentIntegralPrice != "-1")
            {
                textBoxIntegralPrice.Text = ClassData.MoneyFormat(CurrentIntegralPrice);
            }

            // 装载串号和称重功能
            if (AllTheSameManageSN)
            {
                if (CurrentManageSN.Equals("是"))
                {
                    this.checkBoxManageSN.Checked = true;
                }
                else
                {
                    this.checkBoxManageSN.Checked = false;
                }
            }
            else
            {
                this.checkBoxManageSN.CheckState = CheckState.Indeterminate;
            }
            if (AllTheSameWeightSell)
            {
                if (CurrentWeightSellMerchandise.Equals("是"))
                {
                    // Ticking the weighed box raises its handler, which can enable the PLU
                    // controls. SetMultiModifyState disables them again afterwards.
                    this.checkBoxWeight.Checked = true;
                }
                else
                {
                    this.checkBoxWeight.Checked = false;
                }
            }
            else
            {
                this.checkBoxWeight.CheckState = CheckState.Indeterminate;
            }
            if (AllTheSameServiceMerchandise)
            {
                if (currentService.Equals("是"))
                {
                    // Ticking the service box raises its handler, which disables cost, alert and
                    // weighing for the whole bulk edit.
                    this.checkBoxServiceMerchandise.Checked = true;
                }
                else
                {
                    this.checkBoxServiceMerchandise.Checked = false;
                }
            }
            else
            {
                this.checkBoxServiceMerchandise.CheckState = CheckState.Indeterminate;
            }

            // 装载商品说明信息
            if (AllTheSameMemo)
            {
                this.richTextBoxMemo.Text = CurrentMemo;
            }
        }

        /// <summary>
        /// 设置下拉列表框的值
        /// </summary>
        /// <param name="paraComboBox">要操作的下拉列表</param>
        /// <param name="isOK">状态标记，为真则设置到该项，否则设置为第一项</param>
        /// <param name="itemName">选中项的值</param>
        private void SetComboBox(ComboBox paraComboBox, bool isOK, string itemName)
        {
            int i = 0;
            // A value missing from the list is inserted at the top and selected, so stored text
            // shows even if its entry is gone. When the values differ, item 0 is selected.
            if (isOK)
            {
                // 获得该项所在的项数
                i = ClassData.GetItemIndex(paraComboBox, itemName);
                if (i >= 0)
                {
                    paraComboBox.SelectedIndex = i;
                }
                else
                {
                    // Inserting at 0 moves every other item down by one. The inserted text then
                    // becomes the selection. For example, a stored unit missing from the list
                    // takes index 0, and the former item 0 moves to index 1.
                    paraComboBox.Items.Insert(0, itemName);
                    paraComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                // 如果不一致的话，就选中第一项
                paraComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 修改多行商品基本信息
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        private bool UpdateMultiMerchandiseInfo(ref string ErrorMessage)
        {
            bool isOK = true;

            // 该临时变量用于保存当前修改的商品名
            string ShortName = "";

            // 获取该商品的商品计量单位
            string Unit =  comboBoxUnit.Text.Trim();            

            
            // 获取该商品的规格
            string specification = comboBoxSpecification.Text.Trim();

            // 获取该商品的型号
            string model = comboBoxModel.Text.Trim();

            // 获取该商品的厂商
            string Vendor = comboBoxVendor.Text.Trim();

            // 获取该商品的品牌
            string Band = comboBoxBand.Text.Trim();

            // 是否设置商品库存预警
            string Alert = "否";
            if (checkBoxEnableStorageAlert.Checked)
            {
                Alert = "是";
            }
            
            // 该商品的最低库存
            decimal AlertCount = 0;
            if (ClassData.IsValidNumber(textBoxAlertAmount.Text.Trim()))
            {
                AlertCount = decimal.Parse(textBoxAlertAmount.Text.Trim());
            }

            // 该商品的参考进货价
            decimal REFCost;
            if (ClassData.IsValidNumber(textBoxREFCost.Text.Trim()))
            {
                REFCost = decimal.Parse(textBoxREFCost.Text.Trim());
            }
            else
            {
                REFCost = 0;
            }

            // 该商品的零售价
            decimal RetailPrice;
            if (ClassData.IsValidNumber(textBoxRetailPrice.Text.Trim()))
            {
                RetailPrice = decimal.Parse(textBoxRetailPrice.Text.Trim());
            }
            else
            {
                RetailPrice = 0;
            }

            // 该商品的最低销售价
            decimal MinPrice;
            if (ClassData.IsValidNumber(textBoxMinPrice.Text.Trim()))
            {
                MinPrice = decimal.Parse(textBoxMinPrice.Text.Trim());
            }
            else
            {
                MinPrice = 0;
            }

            // 该商品是否是积分商品
            string IntegralState = "";
            if (radioButtonIntegral.Checked)
            {
                IntegralState = "是";
            }
            else if (radioButtonNoIntegral.Checked)
            {
                IntegralState = "否";
            }

            // 该商品的积分价格
            decimal IntegralPrice = 0;
            if (ClassData.IsValidNumber(textBoxIntegralPrice.Text.Trim()))
            {
                IntegralPrice = decimal.Parse(textBoxIntegralPrice.Text.Trim());
            }

            // 该商品的积分比率
            decimal IntegralRate = 0;
            // Unlike a single insert, a blank rate becomes 0 here, and 0 keeps each product's
            // stored rate.
            if (ClassData.IsValidNumber(textBoxIntegralRate.Text.Trim()))
            {
                IntegralRate = decimal.Parse(textBoxIntegralRate.Text.Trim());
            }

            // 该商品的串号管理功能的开启状态
            string ManageSN = "否";
            if (checkBoxManageSN.Checked)
            {
                ManageSN = "是";
            }

            // 该商品是否为称重销售商品
            string WeightSellMerchandise = "否";
            if (this.checkBoxWeight.Checked == true)
            {
                WeightSellMerchandise = "是";
            }

            // 该商品是否为服务类商品
            string ServiceMerchandise = "否";
            if (checkBoxServiceMerchandise.Checked == true)
            {
                ServiceMerchandise = "是";
            }
            else if (checkBoxServiceMerchandise.CheckState == CheckState.Indeterminate)
            {
                ServiceMerchandise = "";
            }
            

            // 该商品的说明
            string memo = this.richTextBoxMemo.Text.Trim();

            // 每种商品原有的信息
            string Category = "";
            // These receive each product's stored values in turn. They are then overwritten
            // wherever the form supplies a value.
            string CurrentUnit = "";
            string Size = "";
            string Color = "";
            string CurrentSpecification = "";
            string CurrentModel = "";
            string CurrentVendor = "";
            string CurrentBand = "";
            string CurrentAlert = "";
            string CurrentAlertCount = "";
            string CurrentREFCost = "";
            string CurrentRetailPrice = "";
            string CurrentMinPrice = "";
            string CurrentIntegralState = "";
            string CurrentIntegralPrice = "";
            string CurrentIntegralRate = "";
            string BarCode = "";
            string StorageCode = "";
            string AidCode = "";
            string CurrentManageSN = "";
            string CurrentWeightSellMerchandise = "";
            string PLU = "";
            string CurrentService = "";
            string CurrentMemo = "";

            // 逐条修改每种商品的属性
            int MerchandiseNumber = MerchandiseNameList.Count;
            // MerchandiseNameList and MerchandiseCodeList are parallel. Entry j of each must
            // describe the same product.
            for (int j = 0; j < MerchandiseNumber; j++)
            {
                // 获得当前商品名
                ShortName = MerchandiseNameList[j].ToString();

                // 获得当前商品编号
                string MerchandiseCode = MerchandiseCodeList[j].ToString();

                // Below, the text "- 保留原值 -" in an attribute list means keep each product's own
                // value. Any other text, an empty one included, is written to every selected
                // product.
                GetMerchandiseInfoDetail(ShortName, MerchandiseCode, ref Category, ref CurrentUnit, ref Size, ref Color, ref CurrentSpecification, ref CurrentModel,
                    ref CurrentVendor, ref CurrentBand, ref CurrentAlert, ref CurrentAlertCount, ref CurrentREFCost, ref CurrentRetailPrice, ref CurrentMinPrice,
                    ref CurrentIntegralState, ref CurrentIntegralPrice, ref CurrentIntegralRate, ref BarCode, ref StorageCode, ref AidCode, ref CurrentManageSN,
                    ref CurrentWeightSellMerchandise, ref PLU, ref CurrentService, ref CurrentMemo);

                // 如果没有选择保留原值，就使用编辑框中的值，否则保留该商品原来的值
                if (Unit != "- 保留原值 -")
                {
                    // 商品计量单位
                    CurrentUnit = Unit;
                }
                if (specification != "- 保留原值 -")
                {
                    // 商品规格
                    CurrentSpecification = specification;
                }
                if (model != "- 保留原值 -")
                {
                    // 商品型号
                    CurrentModel = model;
                }
                if (Vendor != "- 保留原值 -")
                {
                    // 商品厂商
                    CurrentVendor = Vendor;
                }
                if (Band != "- 保留原值 -")
                {
                    // 商品品牌
                    CurrentBand = Band;
                }
                // CheckBox.Checked is also true in the Indeterminate state, so Alert above reads
                // "是" when the products disagree. Only this CheckState test keeps each product's
                // own alert flag when the box is left indeterminate.
                if (checkBoxEnableStorageAlert.CheckState != CheckState.Indeterminate)
                {
                    CurrentAlert = Alert;
                }
                // A zero in the box keeps each product's stored value, and a blank box also reads
                // as zero. Only a non-zero entry overwrites every selected product. For example,
                // typing 5 gives every product 5, while a blank box lets one keep 3 and another
                // keep 10. A zero cannot be written to several products this way.
                decimal NewAlertCount = ClassData.ToDecimal(CurrentAlertCount);
                if (AlertCount != 0)
                {
                    NewAlertCount = AlertCount;
                }
                decimal NewREFCost = ClassData.ToDecimal(CurrentREFCost);
                if (REFCost != 0)
                {
                    NewREFCost = REFCost;
                }
                decimal NewRetailPrice = ClassData.ToDecimal(CurrentRetailPrice);
                if (RetailPrice != 0)
                {
                    NewRetailPrice = RetailPrice;
                }
                decimal NewMinPrice = ClassData.ToDecimal(CurrentMinPrice);
                if (MinPrice != 0)
                {
                    NewMinPrice = MinPrice;
                }
                // An empty state, meaning neither radio button is checked, keeps each product's
                // own points state.
                if (IntegralState != "")
                {
                    CurrentIntegralState = IntegralState;
                }
                decimal NewIntegralPrice = ClassData.ToDecimal(CurrentIntegralPrice);
                if (IntegralPrice != 0)
                {
                    NewIntegralPrice = IntegralPrice;
                }
                decimal NewIntegralRate = ClassData.ToDecimal(CurrentIntegralRate);
                if (IntegralRate != 0)
                {
                    // As with the prices, a non-zero rate overwrites every product, while 0 or a
                    // blank box keeps each stored rate. For example, typing 2 gives every product
                    // 2, while a blank box lets one keep 1.5 and another keep -1.
                    NewIntegralRate = IntegralRate;
                }
                // Same rule as the alert flag: an indeterminate serial-number box leaves each
                // product's own value.
                if (checkBoxManageSN.CheckState != CheckState.Indeterminate)
                {
                    CurrentManageSN = ManageSN;
                }
                // Same rule again: an indeterminate weighed box leaves each product's own value.
                if (checkBoxWeight.CheckState != CheckState.Indeterminate)
                {
                    CurrentWeightSellMerchandise = WeightSellMerchandise;
                }
                // For an indeterminate box, ServiceMerchandise above is "是", because Checked is
                // true for Indeterminate. This CheckState test is what keeps the stored value.
                if (this.checkBoxServiceMerchandise.CheckState != CheckState.Indeterminate && ServiceMerchandise != "")
                {
                    CurrentService = ServiceMerchandise;
                }
                // An empty memo keeps each product's memo, so memos cannot be cleared in bulk
                // here.
                if (memo != "")
                {
                    CurrentMemo = memo;
                }

                // 重新生成助记码
                AidCode = generateAidCode(MerchandiseCode, ShortName, CurrentSpecification, CurrentModel, Size, Color, CurrentBand, CurrentVendor);
                // The aid code is rebuilt per product from its merged values, so a new
                // specification, model, brand or vendor reaches every aid code. Bar code, store
                // code and PLU are written back as stored.
                AidCode = AidCode.Trim();

                // Old and new name and code are passed as the same values, so a bulk edit never
                // renames or recodes a product. If one product fails, isOK becomes false but the
                // loop goes on with the rest, and ErrorMessage collects the messages.
                if (!ClassStaticData.MerchandiseInfo.MerchandiseListUpdate(ShortName, ShortName, MerchandiseCode, MerchandiseCode, currentCategoryCode, Category, CurrentUnit, Size, Color, CurrentSpecification, CurrentModel, CurrentVendor, CurrentBand, Apart, CurrentAlert, NewAlertCount,
                    NewREFCost, NewRetailPrice, NewMinPrice, CurrentIntegralState, NewIntegralPrice, NewIntegralRate, BarCode, StorageCode, AidCode, CurrentManageSN, CurrentWeightSellMerchandise,
                    PLU, CurrentService, CurrentMemo, "", "正在销售", ref ErrorMessage))
                {
                    isOK = false;

                }
            }

            return isOK;
        }

        /// <summary>
        /// 判断文本框是否输入，如果内容修改，就标记数据为未保存状态
        /// </summary>
        private void textBoxFullName_TextChanged(object sender, System.EventArgs e)
        {
            // Rule shared by the change handlers: Save-and-new is offered only for a new entry,
            // meaning no product is being edited and the mode is not 多行修改. Any change enables
            // Save-and-quit.
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == ""  && Function !="多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        /// <summary>
        /// 判断文本框是否输入，如果内容修改，就标记数据为未保存状态
        /// </summary>
        private void comboBoxCategory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        /// <summary>
        /// 判断文本框是否输入，如果内容修改，就标记数据为未保存状态
        /// </summary>
        private void comboBoxUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Wired to the SelectedIndexChanged events of all five attribute lists. It uses the
            // same enable rule as the text handlers.
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void textBoxREFCost_TextChanged(object sender, System.EventArgs e)
        {
            // Wired to the cost box, with the same enable rule.
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void textBoxRetailPrice_TextChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void textBoxBarCode_TextChanged(object sender, System.EventArgs e)
        {
            // This also runs when SetNewSameState blanks the bar code. At that moment the opening
            // name and code are still set, so only Save-and-quit turns on, and the Activated
            // handler turns both buttons off afterwards.
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void textBoxStorageCode_TextChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void textBoxMinPrice_TextChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void textBoxAidCode_TextChanged(object sender, System.EventArgs e)
        {
            // This fires whenever generateAidCode rewrites the box, which is why generateAidCode
            // writes only a changed text.
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void richTextBoxMemo_TextChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void checkBoxKeepInfo_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void comboBoxCategory_TextChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        /// <summary>
        /// This handler is also wired to the points boxes, the alert amount, the no-points radio
        /// button, the serial-number box and the attribute lists.
        /// </summary>
        private void comboBoxUnit_TextChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void checkBoxIntegralState_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        /// <summary>
        /// 参考进价输入框获得焦点时，选中内容
        /// </summary>
        private void textBoxREFCost_Enter(object sender, System.EventArgs e)
        {
            this.textBoxREFCost.SelectAll();
        }

        /// <summary>
        /// 零售价输入框获得焦点时，选中内容
        /// </summary>
        private void textBoxRetailPrice_Enter(object sender, System.EventArgs e)
        {
            this.textBoxRetailPrice.SelectAll();
        }

        /// <summary>
        /// 最低销售价输入框获得焦点时，选中内容
        /// </summary>
        private void textBoxMinPrice_Enter(object sender, System.EventArgs e)
        {
            this.textBoxMinPrice.SelectAll();
        }

        /// <summary>
        /// 条形码输入框获得焦点时，选中内容
        /// </summary>
        private void textBoxBarCode_Enter(object sender, System.EventArgs e)
        {
            this.textBoxBarCode.SelectAll();
        }

        /// <summary>
        /// 店内码获得焦点时，选中内容
        /// </summary>
        private void textBoxStorageCode_Enter(object sender, System.EventArgs e)
        {
            this.textBoxStorageCode.SelectAll();
        }

        /// <summary>
        /// 助记码输入框获得焦点时，选中内容
        /// </summary>
        private void textBoxAidCode_Enter(object sender, System.EventArgs e)
        {
            this.textBoxAidCode.SelectAll();
        }

        /// <summary>
        /// 说明输入框获得焦点时，选中内容
        /// </summary>
        private void richTextBoxMemo_Enter(object sender, System.EventArgs e)
        {
            this.richTextBoxMemo.SelectAll();
        }

        /// <summary>
        /// 获得当前商品计量单位的值
        /// </summary>
        public string GetMerchandiseUnit()
        {
            // Public accessor for the trimmed unit text, placeholder texts included.
            string strCategory = this.comboBoxUnit.Text.Trim();
            return strCategory;
        }

        private void buttonCodeList_Click(object sender, System.EventArgs e)
        {
            // 打开商品编码表界面
            FormMerchandiseCodeList fblct = new FormMerchandiseCodeList(ClassStaticData.MerchandiseInfo);
            // Opens the code table modally over this dialog and hands it the shared product info
            // object.
            fblct.ShowDialog(this);
        }

        private void buttonCodeList1_Click(object sender, System.EventArgs e)
        {
            // Same as the other code table button, which the designer keeps hidden and disabled.
            FormMerchandiseCodeList fblct = new FormMerchandiseCodeList(ClassStaticData.MerchandiseInfo);
            fblct.ShowDialog(this);
        }

        /// <summary>
        /// 查看类似商品
        /// </summary>
        private void buttonFindMerchandise_Click(object sender, System.EventArgs e)
        {
            // 得到当前输入的商品名称
            string ShortName = textBoxMerchandiseName.Text.Trim();
            
            // 以当前商品名称为查询条件打开商品档案窗体
            FormMerchandiseInfo f = new FormMerchandiseInfo("InputMerchandiseInfo", ShortName);
            // The search dialog is centred on this dialog and uses the trimmed name as its filter.
            // After it closes, the parent list is refreshed for the current category.
            f.StartPosition = FormStartPosition.CenterParent;
            

            // 将本次新增的数据的商品编号与商品名称记录下来,以便于刷新父窗体时回归到新增的数据
            ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode = this.textBoxMerchandiseCode.Text;
            // These let the parent return to the entry being typed after its list is refreshed.
            ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = this.textBoxMerchandiseName.Text;

            // 显示商品档案窗体
            f.ShowDialog(this);
            
            // 刷新上级窗体
            ParentWindow.RefreshMerchandiseList(currentCategoryCode);
        }

        private void radioButtonPriceIntegral_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 勾选或者消除勾选报警功能
        /// </summary>
        private void checkBoxEnableStorageAlert_CheckStateChanged(object sender, System.EventArgs e)
        {
            // CheckStateChanged is used so the Indeterminate state of a bulk edit also disables
            // the amount box.
            if (checkBoxEnableStorageAlert.CheckState == CheckState.Checked)
            {
                this.textBoxAlertAmount.Enabled = true;
            }
            else
            {
                this.textBoxAlertAmount.Enabled = false;
            }
            // 设置保存按钮的状态
            this.comboBoxUnit_TextChanged(sender, e);

        }

        /// <summary>
        /// 串号管理功能状态改变时，重新设置保存按钮的状态
        /// </summary>
        private void checkBoxManageSN_CheckedChanged(object sender, System.EventArgs e)
        {
            this.comboBoxUnit_TextChanged(sender, e);
        }

        /// <summary>
        /// 管理商品计量单位
        /// </summary>
        private void buttonManageUnit_Click(object sender, System.EventArgs e)
        {

            // The manage dialog starts from the current unit text. After it closes, the list is
            // refilled so additions and deletions show, and a unit picked there is selected
            // through SetComboBox.
            FormMerchandiseUnitInfo f = new FormMerchandiseUnitInfo(this.comboBoxUnit.Text.Trim());
            f.MinimizeBox = false;
            f.WindowState = FormWindowState.Normal;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);

            // The reload runs whether or not anything changed in the manage dialog.
            LoadMerchandiseUnitList(this.tipMode);
            // 当管理商品计量单位窗体成功以后，如果用户选择了窗体中的值的话，就将此值设置为选中项
            if (f.isChoosedNew)
            {
                SetComboBox(this.comboBoxUnit, true, f.ChoosedUnitName);
            }
        }

        /// <summary>
        /// 管理规格
        /// </summary>
        private void buttonManageSpecification_Click(object sender, System.EventArgs e)
        {
            // Same flow as the unit button, for specifications.
            FormMerchandiseSpecificationInfo f = new FormMerchandiseSpecificationInfo(this.comboBoxSpecification.Text.Trim());
            f.MinimizeBox = false;
            f.WindowState = FormWindowState.Normal;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);

            LoadMerchandiseSpecificationList(this.tipMode);
            // 当管理商品规格窗体成功以后，如果用户选择了窗体中的值的话，就将此值设置为选中项
            if (f.isChoosedNew)
            {
                SetComboBox(this.comboBoxSpecification, true, f.ChoosedSpecificationName);
            }
        }

        /// <summary>
        /// 管理型号
        /// </summary>
        private void buttonManageModel_Click(object sender, System.EventArgs e)
        {
            // Same flow, for models.
            FormMerchandiseModelInfo f = new FormMerchandiseModelInfo(this.comboBoxModel.Text.Trim());
            f.MinimizeBox = false;
            f.WindowState = FormWindowState.Normal;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);

            LoadMerchandiseModelList(this.tipMode);
            // 当管理商品型号窗体成功以后，如果用户选择了窗体中的值的话，就将此值设置为选中项
            if (f.isChoosedNew)
            {
                SetComboBox(this.comboBoxModel, true, f.ChoosedModelName);
            }

        }

        /// <summary>
        /// 管理厂商
        /// </summary>
        private void buttonManageVendor_Click(object sender, System.EventArgs e)
        {
            // Same flow, for vendors.
            FormMerchandiseVendorInfo f = new FormMerchandiseVendorInfo(this.comboBoxVendor.Text.Trim());
            f.MinimizeBox = false;
            f.WindowState = FormWindowState.Normal;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);

            LoadMerchandiseVendorList(this.tipMode);
            // 当管理商品厂商窗体成功以后，如果用户选择了窗体中的值的话，就将此值设置为选中项
            if (f.isChoosedNew)
            {
                SetComboBox(this.comboBoxVendor, true, f.ChoosedVendorName);
            }
        }

        /// <summary>
        /// 管理品牌
        /// </summary>
        private void buttonManageBand_Click(object sender, System.EventArgs e)
        {
            // Same flow, for brands.
            FormMerchandiseBandInfo f = new FormMerchandiseBandInfo(this.comboBoxBand.Text.Trim());
            f.MinimizeBox = false;
            f.WindowState = FormWindowState.Normal;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);

            LoadMerchandiseBandList(this.tipMode);
            // 当管理商品品牌窗体成功以后，如果用户选择了窗体中的值的话，就将此值设置为选中项
            if (f.isChoosedNew)
            {
                SetComboBox(this.comboBoxBand, true, f.ChoosedBandName);
            }
        }

        private void textBoxMerchandiseCode_TextChanged(object sender, System.EventArgs e)
        {
            if (this.OperatingMerchandiseCode == "" && this.OperatingMerchandiseName == "" && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
            this.buttonSaveQuit.Enabled = true;
        }

        private void radioButtonIntegral_CheckedChanged(object sender, EventArgs e)
        {
            // The other radio button is wired only to the shared change handler. Unchecking this
            // one runs this handler, which disables both boxes.
            if (radioButtonIntegral.Checked == true)
            {
                // The boxes are enabled only when the member setting reads exactly "开启".
                if (ClassStaticData.SystemParameter.MemberFunctionState.Equals("开启"))
                {
                    textBoxIntegralPrice.Enabled = true;
                    textBoxIntegralRate.Enabled = true;
                }
            }
            else
            {
                textBoxIntegralPrice.Enabled = false;
                textBoxIntegralRate.Enabled = false;
            }

            // 设置保存按钮的状态
            this.comboBoxUnit_TextChanged(sender, e);
        }
        /// <summary>
        /// 自动生成助记码
        /// </summary>
        private void generateAidCode()
        {
            //  自动生成助记符
            if (this.ActiveControl != this.buttonCancelQuit && textBoxMerchandiseName.Enabled == true)
            {
                // Skipped while the cancel button holds focus, so leaving a field by clicking
                // cancel does not rewrite the aid code and count as a change. Also skipped when
                // the name box is disabled, as in 多行修改. Parts are joined with spaces in this
                // order: code, name, specification, model, brand, vendor. Placeholder texts and
                // blanks are left out.
                string strCodeAndName = "";
                // 商品编码 
                if (textBoxMerchandiseCode.Text.Trim().Equals("") == false)
                {
                    // Each part adds its MakeSpellCode text plus a space, and the final Trim
                    // removes the last space. The order is fixed: code first, then name, then the
                    // attribute lists.
                    strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(textBoxMerchandiseCode.Text.Trim(), false, false, true) + " ";
                }
                // 商品名称 
                if (textBoxMerchandiseName.Text.Trim().Equals("") == false)
                {
                    strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(textBoxMerchandiseName.Text.Trim(), false, false, true) + " ";
                }
                
                // 商品规格  
                if (comboBoxSpecification.Text.Trim().Equals("- 请输入或选择 -") == false && comboBoxSpecification.Text.Trim().Equals("- 请选择 -") == false && comboBoxSpecification.Text.Trim().Equals("") == false)
                {
                    strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(comboBoxSpecification.Text.Trim(), false, false, true) + " ";
                }
                // 商品型号  
                if (comboBoxModel.Text.Trim().Equals("- 请输入或选择 -") == false && comboBoxModel.Text.Trim().Equals("- 请选择 -") == false && comboBoxModel.Text.Trim().Equals("") == false)
                {
                    strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(comboBoxModel.Text.Trim(), false, false, true) + " ";
                }

                // 商品品牌
                if (comboBoxBand.Text.Trim().Equals("- 请输入或选择 -") == false && comboBoxBand.Text.Trim().Equals("- 请选择 -") == false && comboBoxBand.Text.Trim().Equals("") == false)
                {
                    strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(comboBoxBand.Text.Trim(), false, false, true) + " ";
                }
                // 商品厂商
                if (comboBoxVendor.Text.Trim().Equals("- 请输入或选择 -") == false && comboBoxVendor.Text.Trim().Equals("- 请选择 -") == false && comboBoxVendor.Text.Trim().Equals("") == false)
                {
                    strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(comboBoxVendor.Text.Trim(), false, false, true) + " ";
                }
                // The box is written only when the text differs, because each write raises
                // TextChanged and enables the save buttons.
                if (textBoxAidCode.Text != strCodeAndName.Trim())
                {
                    // 助记码
                    textBoxAidCode.Text = strCodeAndName.Trim();
                }
                // Same 500 limit as CheckData applies to the aid code.
                if (textBoxAidCode.Text.Length > 500)
                {
                    // Writing the shortened text back raises TextChanged again.
                    textBoxAidCode.Text = textBoxAidCode.Text.Substring(0, 500);
                }
            }
        }
        private void textBoxShortName_Leave(object sender, EventArgs e)
        {
            // Leaving the name box rebuilds the aid code from the current fields. The aid box
            // itself is disabled, so this replaces nothing the user typed.
            generateAidCode();

       }

        private void textBoxMerchandiseCode_Leave(object sender, EventArgs e)
        {
            // Leaving the code box rebuilds the aid code in the same way.
            generateAidCode();

       }

        private void comboBoxSpecification_Leave(object sender, EventArgs e)
        {
            // Leaving the specification list rebuilds the aid code, and the model, brand and
            // vendor lists do the same below.
            generateAidCode();

       }

        private void comboBoxModel_Leave(object sender, EventArgs e)
        {
            generateAidCode();

       }

        private void comboBoxSize_Leave(object sender, EventArgs e)
        {
            generateAidCode();

       }

        private void comboBoxColor_Leave(object sender, EventArgs e)
        {
            generateAidCode();

       }

        private void comboBoxBand_Leave(object sender, EventArgs e)
        {
            generateAidCode();

        }

        private void comboBoxVendor_Leave(object sender, EventArgs e)
        {
            generateAidCode();

        }
        /// <summary>
        /// Per-product form used by bulk edits. It adds size and colour between model and brand,
        /// cuts at 500, and returns the text with a trailing space that the caller trims.
        /// </summary>
        private string generateAidCode(string merchandiseCode,string merchandiseName,string specification,string model,string size,string color,string band,string vendor)
        {
            string strCodeAndName = "";
            // 商品编码 
            if (merchandiseCode.Trim().Equals("") == false)
            {
                strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(merchandiseCode.Trim(), false, false, true) + " ";
            }
            // 商品名称 
            if (merchandiseName.Trim().Equals("") == false)
            {
                strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(merchandiseName.Trim(), false, false, true) + " ";
            }

            // 商品规格  
            if (specification.Trim().Equals("") == false)
            {
                strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(specification.Trim(), false, false, true) + " ";
            }
            // 商品型号  
            if (model.Trim().Equals("") == false)
            {
                strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(model.Trim(), false, false, true) + " ";
            }
            // 商品尺码
            if (size.Trim().Equals("") == false)
            {
                strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(size.Trim().Trim(), false, false, true) + " ";
            }
            // 商品颜色
            if (color.Trim().Equals("") == false)
            {
                strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(color.Trim(), false, false, true) + " ";
            }
            // 商品品牌
            if (band.Trim().Equals("") == false)
            {
                strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(band.Trim(), false, false, true) + " ";
            }
            // 商品厂商
            if (vendor.Trim().Equals("") == false)
            {
                strCodeAndName = strCodeAndName + ClassData.MakeSpellCode(vendor.Trim(), false, false, true) + " ";
            }
            // The cut at 500 can leave part of a spelling at the end.
            if (strCodeAndName.Length > 500)
            {
                strCodeAndName = strCodeAndName.Substring(0, 500);
            }
            return strCodeAndName;
        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns the largest PLU among weighed products plus one, padded to PLULength digits.
        /// </summary>
        private string GetNewPLU(int PLULength)
        {
            // 获得新的PLU值
            string strPLU = "000000000000000000000000000000";
            // The template is 30 zeros, the same cap CheckData puts on the PLU text. It is both
            // the starting maximum and the output format, and a PLULength above 30 makes Substring
            // throw.
            strPLU = strPLU.Substring(0, PLULength);
            // 记录原始最大值
            string strMaxPLU = strPLU;

            // Only rows marked as weighed and holding a PLU of exactly the required width count.
            // For example, with width 6 and weighed PLUs 000041 and 12345, only 000041 qualifies,
            // and it becomes the maximum.
            for (int i = 0; i < ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                // 判断是否为称重商品
                string strWeight = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["是否称重"].ToString();
                if (strWeight == "是")
                {
                    // 判断PLU的长度
                    string strCurrentPLU = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["PLU"].ToString();
                    // Only weighed rows with a PLU of exactly the required width count. For digit
                    // strings of equal length, string order matches numeric order, so Compare
                    // finds the largest.
                    if ((strCurrentPLU.Length == PLULength) && (string.Compare(strCurrentPLU, strMaxPLU) > 0))
                    {
                        // 查找最大值
                        strMaxPLU = strCurrentPLU;
                    }
                }

            }


            // 计算新的PLU值
            int NewPLUValue = int.Parse(strMaxPLU);
            NewPLUValue++;
            // The zeros format pads the number. With width 6, a largest PLU of "000041" gives 42,
            // which becomes "000042". With no weighed rows the result is "000001". A largest value
            // of "999999" gives "1000000", one digit wider than the template. The largest PLU must
            // fit in an int for int.Parse.
            string strNewPLU = NewPLUValue.ToString(strPLU);

            return strNewPLU;
        }

        /// <summary>
        /// This button checks against the code and name currently in the boxes, while CheckData
        /// uses the snapshot's values.
        /// </summary>
        private void buttonPLUValid_Click(object sender, EventArgs e)
        {
            string Code = textBoxMerchandiseCode.Text.Trim();
            string Name = textBoxMerchandiseName.Text.Trim();
            string PLU = textBoxPLU.Text.Trim();
            string ErrorMessage = "";
            // 判断PLU值是否有效
            if (PLUValid( Code, Name, PLU,ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, "您当前的称重商品编号（PLU）有效。", "称重商品编号有效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // 给用户一个提示
                ClassStaticData.ShowMessage(this, ErrorMessage,"称重商品编号无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After an invalid result the PLU text is selected, so it can be retyped at once.
                this.textBoxPLU.SelectAll();
                this.textBoxPLU.Focus();
            }
            
        }
        /// <summary>
        /// Width is checked first, then digits, then uniqueness, and errorMessage is appended to
        /// rather than replaced. A PLU counts as taken only when a weighed product with a different
        /// code or name holds the same text. Rows that are not weighed are ignored, and the
        /// comparison is exact.
        /// </summary>
        private bool PLUValid(string merchandiseCode,string merchandiseName,string PLU, ref string errorMessage)
        {           
            // 判断PLU值是否有效            
            bool isOK = true;

            // The width comes from the weighing setting, as in the other PLU code, so the setting
            // must hold at least five items here.
            string[] ParameterList = ClassStaticData.SystemParameter.WeightSell.Split(',');
            // 所要求的称重商品编号（PLU）的长度
            int PLULength = int.Parse(ParameterList[4]) - int.Parse(ParameterList[3]) + 1;

            // 判断PLU的长度是否有效
            if (PLU.Length == PLULength)
            {

                // 判断是否为数字
                if (ClassData.IsValidInteger(PLU))
                {
                    for (int i = 0; i < ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
                    {
                        // 判断该商品是否为称重商品
                        string Weight = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["是否称重"].ToString();
                        if (Weight == "是")
                        {
                            // 该商品的编号
                            string MerchandiseCode = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString();

                            // 该商品的名称
                            string MerchandiseName = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString();

                            string PLU1 = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["PLU"].ToString();

                            // 判断新修改的PLU是否已经被其他商品占用
                            if (PLU == PLU1)
                            {
                                // A row with the same code and name is the product itself and is
                                // excused. A code or name that differs, even only in case, counts
                                // as another product.
                                if (MerchandiseCode != merchandiseCode || MerchandiseName != merchandiseName)
                                {                                    
                                    errorMessage = errorMessage + "当前称重商品编号无效，该称重商品编号已经被其他商品使用。";
                                    isOK = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    errorMessage = errorMessage + "当前称重商品编号无效，应为 " + PLULength.ToString() + " 位数字。";
                    isOK = false;
                }
            }
            else
            {
                errorMessage = errorMessage + "当前称重商品编号的位数无效，应为 " + PLULength.ToString() + " 位。";
                isOK = false;
            }
            return isOK;
        }

        private void checkBoxWeight_CheckedChanged(object sender, EventArgs e)
        {
            // Same save-button rule as the other change handlers; after that, the PLU controls
            // follow the box.
            if (this.OperatingMerchandiseCode == ""
                && this.OperatingMerchandiseName == ""
                && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;

            if (this.checkBoxWeight.Checked == true)
            {
                string[] ParameterList = ClassStaticData.SystemParameter.WeightSell.Split(',');
                // The PLU controls are enabled only when weighing is 开启. With weighing off,
                // ticking the box changes nothing further.
                if (ParameterList[0] == "开启")
                {
                    // 开启称重销售功能，设置PLU文本框的可用状态
                    this.textBoxPLU.Enabled = true;
                    this.buttonAutoPLU.Enabled = true;
                    this.buttonPLUValid.Enabled = true;

                    // An existing PLU is kept when the box is checked again. A number is generated
                    // only for an empty box in automatic mode.
                    if (textBoxPLU.Text.Trim() == "")
                    {
                        // 为每个称重商品赋予PLU值
                        if (ParameterList[1] == "自动")
                        {
                            //  所要求的称重商品编号（PLU）的长度
                            int PLULength = int.Parse(ParameterList[4]) - int.Parse(ParameterList[3]) + 1;
                            string PLU = GetNewPLU(PLULength);
                            textBoxPLU.Text = PLU;
                        }
                    }


                }
            }
            else
            {
                // Unticking disables the PLU controls but keeps their text, and
                // InsertMerchandiseInfo still saves the PLU as typed.
                textBoxPLU.Enabled = false;
                this.buttonPLUValid.Enabled = false;
                 this.buttonAutoPLU.Enabled = false;
            }
        }

        private void textBoxPLU_TextChanged(object sender, EventArgs e)
        {
            if (this.OperatingMerchandiseCode == ""
                && this.OperatingMerchandiseName == ""
                && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void buttonAutoPLU_Click(object sender, EventArgs e)
        {
            // This button is enabled only after the setting was found to be "开启", so items 3 and 4
            // are read without a length check.
            string[] ParameterList = ClassStaticData.SystemParameter.WeightSell.Split(',');
            //  所要求的称重商品编号（PLU）的长度
            int PLULength = int.Parse(ParameterList[4]) - int.Parse(ParameterList[3]) + 1;

            //  生成新的称重商品编号（PLU）
            string PLU = GetNewPLU(PLULength);
            // Replaces any typed PLU with the largest stored PLU of the required width plus one.
            // PLUValid still checks it when the product is saved.
            textBoxPLU.Text = PLU;
        }

        private void checkBoxServiceMerchandise_CheckedChanged(object sender, EventArgs e)
        {
            if (this.OperatingMerchandiseCode == ""
                && this.OperatingMerchandiseName == ""
                && Function != "多行修改")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;

            // A service product has no cost price, stock alert or weighing, so those controls are
            // disabled.
            if (checkBoxServiceMerchandise.Checked)
            {
                // 如果是服务类商品
                // 进价不能输入，进价总和统计中不记录，储存报警不可用
                textBoxREFCost.Enabled = false;
                checkBoxEnableStorageAlert.Enabled = false;
                // 不支持称重
                checkBoxWeight.Enabled = false;
                textBoxPLU.Enabled = false;
                buttonAutoPLU.Enabled = false;
                buttonPLUValid.Enabled = false;

            }
            else
            {
                textBoxREFCost.Enabled = true;
                // SetWeightSellState below also unchecks the weighed box, so clearing the service
                // box does not bring back a weighed flag.
                checkBoxEnableStorageAlert.Enabled = true;
                // 恢复称重设置信息
                SetWeightSellState();
            }
        }

        private void buttonAddSize_Click(object sender, EventArgs e)
        {
            string strError = "";
            string Size = textBoxNewSize.Text.Trim();
            int Flag = -1;
            // An entry over 100 characters is ignored without a message, since strError is not
            // shown.
            if (Size != "" 
                && ClassData.CheckStringLength(Size, 100, "尺码", ref strError))
            {
                // Matching ignores case and the spaces around listed items, so "xl" re-checks an
                // existing "XL" instead of adding a second one.
                if (!isInList(this.checkedListBoxSize, Size,ref Flag))
                {
                    // 不在列表中,添加到列表中
                    this.checkedListBoxSize.Items.Insert(0, Size);
                    // A new entry goes to the top and is checked, so it becomes part of the next
                    // save.
                    this.checkedListBoxSize.SelectedIndex = 0;
                    this.checkedListBoxSize.SelectedItem = this.checkedListBoxSize.Items[checkedListBoxSize.SelectedIndex];
                    this.checkedListBoxSize.SetItemChecked(0, true);
                }
                else
                {
                    // 在列表中，定位到原先的列表
                    this.checkedListBoxSize.SelectedItem = checkedListBoxSize.Items[Flag];
                    // An entry already in the list is selected and ticked instead of being added
                    // again.
                    this.checkedListBoxSize.SetItemChecked(Flag, true);
                }
                // The input box is cleared and refocused for the next entry.
                this.textBoxNewSize.Text = "";
                this.textBoxNewSize.Focus();
            }
        }

        private void buttonAddColor_Click(object sender, EventArgs e)
        {
            // Same rules as adding a size: the text is trimmed, limited to 100 characters, matched
            // ignoring case, and a new entry is inserted at the top and ticked.
            string strError = "";
            string Color = textBoxNewColor.Text.Trim();
            int Flag = -1;
            if (Color != "" && ClassData.CheckStringLength(Color, 100, "颜色", ref strError))
            {
                if (!isInList(this.checkedListBoxColor, Color, ref Flag))
                {
                    // 不在列表中,添加到列表中
                    this.checkedListBoxColor.Items.Insert(0, Color);
                    this.checkedListBoxColor.SelectedIndex = 0;
                    this.checkedListBoxColor.SelectedItem = this.checkedListBoxColor.Items[checkedListBoxColor.SelectedIndex];
                    this.checkedListBoxColor.SetItemChecked(0, true);
                }
                else
                {
                    // 在列表中，定位到原先的列表
                    this.checkedListBoxColor.SelectedItem = this.checkedListBoxColor.Items[Flag];
                    this.checkedListBoxColor.SetItemChecked(Flag, true);
                }
                this.textBoxNewColor.Text = "";
                this.textBoxNewColor.Focus();
            }
        }

        /// <summary>
        /// Flag is written only on a match, so callers preset it.
        /// </summary>
        private bool isInList(CheckedListBox checkListBox, string newItem, ref int Flag)
        {
            bool isIn = false;
            for (int i = 0; i < checkListBox.Items.Count; i++)
            {
                // The listed item is trimmed and upper-cased, the new one only upper-cased, so
                // callers trim it first. For example, a listed entry " xl " matches the input XL,
                // and Flag gets its index.
                if (checkListBox.Items[i].ToString().Trim().ToUpper().Equals(newItem.ToUpper()))
                {
                    Flag = i;
                    isIn = true;
                    break;
                }                
            }
            return isIn;
        }

        private void checkBoxShowCheckedSize_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowCheckedSize.Checked)
            {
                // 如果是勾选状态，就显示勾选的内容。
                // 复制已经勾选的选项
                string[] checkedString = new string[checkedListBoxSize.CheckedItems.Count];

                // The filter rebuilds the list from the checked items only, so unchecked entries
                // added with "+" are dropped. CopyTo into a string array works because every item
                // is added as a string. Turning the filter off re-adds the missing stored entries
                // after the checked ones.
                checkedListBoxSize.CheckedItems.CopyTo(checkedString, 0);

                // 重新清空数组
                checkedListBoxSize.Items.Clear();

                // 重设指定选项
                for (int i = 0; i < checkedString.Length; i++)
                {
                    // Re-adding in order makes item i the i-th formerly ticked entry, so
                    // SetItemChecked(i, true) ticks exactly those.
                    checkedListBoxSize.Items.Add(checkedString[i]);

                    checkedListBoxSize.SetItemChecked(i, true);
                }
            }
            else
            {
                // 如果没有勾选，就重新填充商品尺码
                string ErrorString = "";
                if (ClassStaticData.MerchandiseSize.Load(ref ErrorString))
                {
                    // Flag is set only because isInList requires it; this loop does not use the
                    // index.
                    int Flag = 0;
                    for (int i = 0; i < ClassStaticData.MerchandiseSize.MerchandiseSizeListDS.Tables[0].Rows.Count; i++)
                    {
                        string newItem = ClassStaticData.MerchandiseSize.MerchandiseSizeListDS.Tables[0].Rows[i]["商品尺码"].ToString();
                        if (!isInList(this.checkedListBoxSize, newItem, ref Flag))
                        {
                            this.checkedListBoxSize.Items.Add(newItem);
                        }                        
                    }
                }
                else
                {
                    ErrorString = ErrorString + "错误代码：0805260940。装载商品尺码信息列表失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorString, "装载商品尺码信息列表失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }

        private void checkBoxShowCheckedColor_CheckedChanged(object sender, EventArgs e)
        {
            // Same filter as the size list, applied to colours.
            if (checkBoxShowCheckedColor.Checked)
            {
                // 如果是勾选状态，就显示勾选的内容。
                // 复制已经勾选的选项
                string[] checkedString = new string[checkedListBoxColor.CheckedItems.Count];

                checkedListBoxColor.CheckedItems.CopyTo(checkedString, 0);

                // 重新清空数组
                checkedListBoxColor.Items.Clear();

                // 重设指定选项
                for (int i = 0; i < checkedString.Length; i++)
                {
                    checkedListBoxColor.Items.Add(checkedString[i]);

                    checkedListBoxColor.SetItemChecked(i, true);
                }
            }
            else
            {
                // 如果没有勾选，就重新填充商品颜色
                string ErrorString = "";
                if (ClassStaticData.MerchandiseColor.Load(ref ErrorString))
                {
                    int Flag = 0;
                    for (int i = 0; i < ClassStaticData.MerchandiseColor.MerchandiseColorListDS.Tables[0].Rows.Count; i++)
                    {
                        string newItem = ClassStaticData.MerchandiseColor.MerchandiseColorListDS.Tables[0].Rows[i]["商品颜色"].ToString();
                        if (!isInList(this.checkedListBoxColor, newItem, ref Flag))
                        {
                            this.checkedListBoxColor.Items.Add(newItem);
                        }                        
                    }
                }
                else
                {
                    ErrorString = ErrorString + "错误代码：0805260941。装载商品尺码信息列表失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorString, "装载商品尺码信息列表失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection. LoadMerchandiseSizeList selects the first
            // entry, so a filled list normally has one.
            if (checkedListBoxSize.SelectedIndex >= 0)
            {
                string strCaption = "您确定要删除尺码“" + checkedListBoxSize.SelectedItem.ToString() + "”吗？";
                if (ClassStaticData.ShowMessage(this, strCaption,
                    "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // 删除指定的选项
                    string Size = checkedListBoxSize.SelectedItem.ToString();
                    string ErrorMessage = "";
                    // The entry is deleted from the stored list at once, not at save time. The
                    // list then selects whatever now sits at the same position, or the last entry.
                    if (ClassStaticData.MerchandiseSize.Delete(Size, ref ErrorMessage,false))
                    {
                        // The index is read before removal, so the entry that moves into that
                        // position can be selected next.
                        int DeletedRowIndex = checkedListBoxSize.SelectedIndex;
                        // Remove finds the entry by its text. isInList stops case-insensitive
                        // duplicates from being added, so the text identifies the selected entry.
                        checkedListBoxSize.Items.Remove(Size);
                        if (DeletedRowIndex < checkedListBoxSize.Items.Count)
                        {
                            checkedListBoxSize.SelectedItem = checkedListBoxSize.Items[DeletedRowIndex];
                        }
                        else
                        {
                            // When the removed entry was the last one, the new last entry is
                            // selected. An emptied list selects nothing.
                            if (checkedListBoxSize.Items.Count > 0)
                            {
                                checkedListBoxSize.SelectedItem = this.checkedListBoxSize.Items[checkedListBoxSize.Items.Count - 1];
                            }
                        }
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "错误代码：0805302338。删除尺码“" + Size + "”失败。\n",
                            "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        private void 删除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Same flow as deleting a size, against the stored colour list.
            if (checkedListBoxColor.SelectedIndex >= 0)
            {
                string strCaption = "您确定要删除颜色“" + checkedListBoxColor.SelectedItem.ToString() + "”吗？";
                if (ClassStaticData.ShowMessage(this, strCaption,
                    "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // 删除指定的选项
                    string Color = checkedListBoxColor.SelectedItem.ToString();
                    string ErrorMessage = "";
                    if (ClassStaticData.MerchandiseColor.Delete(Color, ref ErrorMessage, false))
                    {
                        int DeletedRowIndex = checkedListBoxColor.SelectedIndex;
                        checkedListBoxColor.Items.Remove(Color);
                        if (DeletedRowIndex < checkedListBoxColor.Items.Count)
                        {
                            checkedListBoxColor.SelectedItem = checkedListBoxColor.Items[DeletedRowIndex];
                        }
                        else
                        {
                            if (checkedListBoxColor.Items.Count > 0)
                            {
                                checkedListBoxColor.SelectedItem = this.checkedListBoxColor.Items[this.checkedListBoxColor.Items.Count - 1];
                            }
                        }
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "错误代码：0805302338。删除颜色“" + Color + "”失败。\n",
                            "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
 
	}
}
