/*
 * Runs a modal dialog that adds or edits one line of a sales slip, or of a return slip when
 * ReturnMode is set. The constructor only stores the parent window and the indexes into
 * ClassStaticData.Sell.SellDetail. The first Activated event loads the product list and then
 * either fills the boxes from the existing line or asks the slip for a new line number. Leaving
 * the product box decodes the typed text into operatingMerchandiseID, fills unit, retail price,
 * stock and a suggested price, and may widen the form for serial numbers. Leaving the price and
 * amount boxes recomputes the subtotal, and the save buttons validate through CheckData before
 * writing through ClassSellDetail.Add or Update and refreshing the parent. The handlers share
 * merchandiseNameState, operatingMerchandiseID, DataModified and validPrice, and which of them
 * fires depends on the order of focus changes.
 */
namespace ClassLibraryMerchandiseOperation.Sell
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	
	public class FormInputSellDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns the tooltip and the product box's context menu, which the designer creates against
		/// it, and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The slip window that opened this dialog. After a save it receives AddDS or UpdateDS,
		/// SelectRow, SetMoneyText and, on save-and-close, its DataModified flag.
		/// </summary>
		private FormInputSell ParentWindow = null;
		/// <summary>
		/// Set by every TextChanged handler and cleared after loading and after each successful
		/// save. FormClosing offers to save only while it is true.
		/// </summary>
		private bool DataModified = false;
		public string ChoosedShortName = "";
		private bool FirstActive = true;								// 用于控制第一次进入非模态窗口执行相关代码
		/// <summary>
		/// In return mode the labels and colours change, SaveSellDetail stores the amount as a
		/// negative number, and the minimum-price check in textBoxPrice_Leave is skipped.
		/// </summary>
		private bool ReturnMode = false;
		/// <summary>
		/// An empty name makes GetBalance add up the stock of every warehouse row and label it as
		/// the total. Any other name reads only that warehouse's row.
		/// </summary>
		private string WarehouseName = "";

		private string OperatingSellID = "";							// 需要操作的销售单号
		private int OperatingSellRow = -1;								// 需要操作的销售单的行号
		private int OperatingNumber = -1;								// 确定了需要修改的详细单内序号
		/// <summary>
		/// Row index into the slip's SellDetailListDS.Tables[0]. Only SetDetailInfo reads it, and
		/// only when an existing line is being edited.
		/// </summary>
		private int OperatingNumberRow = -1;
		/// <summary>
		/// Internal code of the product the dialog currently points at. SetDetailInfo, Decode and
		/// the tree picker set it, and CheckPrice, the stock lookup, the F9 picture and
		/// SaveSellDetail read it.
		/// </summary>
		private string operatingMerchandiseID = "";

		/// <summary>
		/// DecodeMerchandise calls Decode only while this flag is true. The stock reload that
		/// follows Decode sits in the same branch.
		/// </summary>
		private bool AllowDecode = true;
		/// <summary>
		/// Category code of the last product picked from the tree. It is passed back to the tree
		/// dialog so the next pick opens in that category, and it starts empty.
		/// </summary>
		private string DefaultCategory = "";
		private string Customer = "";									// 销售商品时，传入客户的名称。如果是会员消费，则为会员的名称。此项参数用于取得商品的最近售价
		private string MemberLevel = "";								// 如果是会员消费，则此参数为会员的级别，用户取得会员价。如果不是会员消费，参数为空
		private string CustomLevel = "";

		/// <summary>
		/// Tracks the product name box. "空" means empty, "尚未检查" means edited but not yet decoded,
		/// and "有效" means it resolved to operatingMerchandiseID. CheckData accepts only "有效".
		/// </summary>
		private string merchandiseNameState = "空";

		/// <summary>
		/// Holds the per-warehouse stock rows for the current product. Each stock lookup refills
		/// it, and GetBalance reads from it.
		/// </summary>
		private DataSet MerchandiseStorageDS = new DataSet();
		/// <summary>
		/// width0 is the narrow form width and width1 the width with the serial-number column
		/// shown. ShowSNBox switches between them.
		/// </summary>
		private int width0 = 310;
		private int width1 = 535;

		private bool validPrice = true;         // 实际销售价是否有效

		#region 私有控件

		private System.Windows.Forms.TextBox textBoxUnit;
		private System.Windows.Forms.TextBox textBoxMoney;
		private System.Windows.Forms.TextBox textBoxAmount;
		private System.Windows.Forms.TextBox textBoxPrice;
		private System.Windows.Forms.TextBox textBoxNumber;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button buttonSaveClose;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSaveNew;
		private System.Windows.Forms.Button buttonSelectMerchandise;
		private System.Windows.Forms.Label labelMoney;
		private System.Windows.Forms.Label labelAmount;
		private System.Windows.Forms.Label labelPrice;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxStorageBalance;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxRetailPrice;
		private System.Windows.Forms.Label labelRetailPrice;
		private System.Windows.Forms.TextBox textBoxDiscount;
		private System.Windows.Forms.Label labelDiscount;
		private System.Windows.Forms.Label labelDC;
		private System.Windows.Forms.Label labelSNMemo;
		private System.Windows.Forms.Label labelSNTitle;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label labelSNTip;
        private ContextMenuStrip contextMenuStripMerchandiseCode;
        private ToolStripMenuItem 输入串号销售ToolStripMenuItem;
        private TextBox textBoxShortName;
        private RichTextBox richTextBoxSN;
        private PictureBox pictureBoxHelp;
		#endregion

		#region 构造函数和析构函数
		/// <summary>
		/// Number is the line number to edit, or -1 for a new line. NumberRow is that line's row
		/// index in the slip's detail DataSet. SellRow indexes ClassStaticData.Sell.SellDetail.
		/// </summary>
		public FormInputSellDetail(FormInputSell ISW, string warehouseName, string SellID, int SellRow, int Number, int NumberRow, bool returnMode
			, string customer, string memberLevel, string customLevel)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// The constructor stores its arguments and loads nothing. Data is read in the first
			// Activated event, so the fields fill only once the form is shown.
			ParentWindow = ISW;
			WarehouseName = warehouseName;
			OperatingSellID = SellID;
			OperatingSellRow = SellRow;
			OperatingNumber = Number;
			OperatingNumberRow = NumberRow;
			ReturnMode = returnMode;
			Customer = customer;
			MemberLevel = memberLevel;
			CustomLevel = customLevel;
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Frees the designer components (tooltip and context menu) before the base form
			// disposes its controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputSellDetail));
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.textBoxShortName = new System.Windows.Forms.TextBox();
            this.contextMenuStripMerchandiseCode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.输入串号销售ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSaveNew = new System.Windows.Forms.Button();
            this.buttonSelectMerchandise = new System.Windows.Forms.Button();
            this.labelMoney = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxStorageBalance = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxRetailPrice = new System.Windows.Forms.TextBox();
            this.labelRetailPrice = new System.Windows.Forms.Label();
            this.textBoxDiscount = new System.Windows.Forms.TextBox();
            this.labelDiscount = new System.Windows.Forms.Label();
            this.labelDC = new System.Windows.Forms.Label();
            this.labelSNMemo = new System.Windows.Forms.Label();
            this.richTextBoxSN = new System.Windows.Forms.RichTextBox();
            this.labelSNTitle = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelSNTip = new System.Windows.Forms.Label();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.contextMenuStripMerchandiseCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Location = new System.Drawing.Point(83, 135);
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.ReadOnly = true;
            this.textBoxUnit.Size = new System.Drawing.Size(200, 21);
            this.textBoxUnit.TabIndex = 40;
            this.textBoxUnit.TabStop = false;
            this.textBoxUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Location = new System.Drawing.Point(83, 297);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.ReadOnly = true;
            this.textBoxMoney.Size = new System.Drawing.Size(200, 21);
            this.textBoxMoney.TabIndex = 100;
            this.textBoxMoney.TabStop = false;
            this.textBoxMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Location = new System.Drawing.Point(83, 270);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(200, 21);
            this.textBoxAmount.TabIndex = 90;
            this.textBoxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAmount.Enter += new System.EventHandler(this.textBoxAmount_Enter);
            this.textBoxAmount.Leave += new System.EventHandler(this.textBoxAmount_Leave);
            this.textBoxAmount.TextChanged += new System.EventHandler(this.textBoxAmount_TextChanged);
            this.textBoxAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAmount_KeyDown);
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(83, 243);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(200, 21);
            this.textBoxPrice.TabIndex = 70;
            this.textBoxPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPrice.Enter += new System.EventHandler(this.textBoxPrice_Enter);
            this.textBoxPrice.Leave += new System.EventHandler(this.textBoxPrice_Leave);
            this.textBoxPrice.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
            this.textBoxPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPrice_KeyDown);
            // 
            // textBoxShortName
            // 
            this.textBoxShortName.ContextMenuStrip = this.contextMenuStripMerchandiseCode;
            this.textBoxShortName.Location = new System.Drawing.Point(83, 39);
            this.textBoxShortName.Multiline = true;
            this.textBoxShortName.Name = "textBoxShortName";
            this.textBoxShortName.Size = new System.Drawing.Size(175, 48);
            this.textBoxShortName.TabIndex = 20;
            this.textBoxShortName.Leave += new System.EventHandler(this.textBoxShortName_Leave);
            this.textBoxShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxShortName_KeyPress);
            this.textBoxShortName.TextChanged += new System.EventHandler(this.textBoxShortName_TextChanged);
            // 
            // contextMenuStripMerchandiseCode
            // 
            this.contextMenuStripMerchandiseCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.输入串号销售ToolStripMenuItem});
            this.contextMenuStripMerchandiseCode.Name = "contextMenuStripMerchandiseCode";
            this.contextMenuStripMerchandiseCode.Size = new System.Drawing.Size(143, 26);
            // 
            // 输入串号销售ToolStripMenuItem
            // 
            this.输入串号销售ToolStripMenuItem.Name = "输入串号销售ToolStripMenuItem";
            this.输入串号销售ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.输入串号销售ToolStripMenuItem.Text = "输入串号销售";
            this.输入串号销售ToolStripMenuItem.Click += new System.EventHandler(this.输入串号销售ToolStripMenuItem_Click);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(83, 13);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.ReadOnly = true;
            this.textBoxNumber.Size = new System.Drawing.Size(175, 21);
            this.textBoxNumber.TabIndex = 10;
            this.textBoxNumber.TabStop = false;
            this.textBoxNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(14, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 18);
            this.label8.TabIndex = 67;
            this.label8.Text = "计量单位";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSaveClose
            // 
            this.buttonSaveClose.Location = new System.Drawing.Point(111, 329);
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size(81, 23);
            this.buttonSaveClose.TabIndex = 120;
            this.buttonSaveClose.Text = "保存并退出&Q";
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSaveClose_Click);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(83, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(202, 42);
            this.label6.TabIndex = 60;
            this.label6.Text = "您可以在这里输入商品编号、名称，也可以在这里输入商品的条形码、店内码或助记码等编码" +
    "";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(203, 329);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.TabIndex = 130;
            this.buttonCancel.Text = "取消&C";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSaveNew
            // 
            this.buttonSaveNew.Location = new System.Drawing.Point(21, 329);
            this.buttonSaveNew.Name = "buttonSaveNew";
            this.buttonSaveNew.Size = new System.Drawing.Size(80, 23);
            this.buttonSaveNew.TabIndex = 110;
            this.buttonSaveNew.Text = "保存并新增&S";
            this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
            // 
            // buttonSelectMerchandise
            // 
            this.buttonSelectMerchandise.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.buttonSelectMerchandise.Location = new System.Drawing.Point(262, 53);
            this.buttonSelectMerchandise.Name = "buttonSelectMerchandise";
            this.buttonSelectMerchandise.Size = new System.Drawing.Size(21, 20);
            this.buttonSelectMerchandise.TabIndex = 30;
            this.buttonSelectMerchandise.Text = "...";
            this.buttonSelectMerchandise.Click += new System.EventHandler(this.buttonSelectMerchandise_Click);
            this.buttonSelectMerchandise.Leave += new System.EventHandler(this.buttonSelectMerchandise_Leave);
            // 
            // labelMoney
            // 
            this.labelMoney.Location = new System.Drawing.Point(14, 298);
            this.labelMoney.Name = "labelMoney";
            this.labelMoney.Size = new System.Drawing.Size(62, 18);
            this.labelMoney.TabIndex = 65;
            this.labelMoney.Text = "小计金额";
            this.labelMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAmount
            // 
            this.labelAmount.Location = new System.Drawing.Point(14, 271);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(62, 18);
            this.labelAmount.TabIndex = 64;
            this.labelAmount.Text = "销售数量";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPrice
            // 
            this.labelPrice.Location = new System.Drawing.Point(17, 244);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(62, 18);
            this.labelPrice.TabIndex = 63;
            this.labelPrice.Text = "实际售价";
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 57);
            this.label2.MaximumSize = new System.Drawing.Size(62, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 62;
            this.label2.Text = "商品";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 23);
            this.label1.TabIndex = 61;
            this.label1.Text = "序号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxStorageBalance
            // 
            this.textBoxStorageBalance.Location = new System.Drawing.Point(83, 162);
            this.textBoxStorageBalance.Name = "textBoxStorageBalance";
            this.textBoxStorageBalance.ReadOnly = true;
            this.textBoxStorageBalance.Size = new System.Drawing.Size(200, 21);
            this.textBoxStorageBalance.TabIndex = 50;
            this.textBoxStorageBalance.TabStop = false;
            this.textBoxStorageBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(14, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 18);
            this.label3.TabIndex = 71;
            this.label3.Text = "当前库存";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxRetailPrice
            // 
            this.textBoxRetailPrice.Location = new System.Drawing.Point(83, 189);
            this.textBoxRetailPrice.Name = "textBoxRetailPrice";
            this.textBoxRetailPrice.ReadOnly = true;
            this.textBoxRetailPrice.Size = new System.Drawing.Size(200, 21);
            this.textBoxRetailPrice.TabIndex = 60;
            this.textBoxRetailPrice.TabStop = false;
            this.textBoxRetailPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelRetailPrice
            // 
            this.labelRetailPrice.Location = new System.Drawing.Point(14, 190);
            this.labelRetailPrice.Name = "labelRetailPrice";
            this.labelRetailPrice.Size = new System.Drawing.Size(62, 18);
            this.labelRetailPrice.TabIndex = 74;
            this.labelRetailPrice.Text = "零售价";
            this.labelRetailPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxDiscount
            // 
            this.textBoxDiscount.Enabled = false;
            this.textBoxDiscount.Location = new System.Drawing.Point(83, 216);
            this.textBoxDiscount.Name = "textBoxDiscount";
            this.textBoxDiscount.Size = new System.Drawing.Size(183, 21);
            this.textBoxDiscount.TabIndex = 80;
            this.textBoxDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDiscount.Leave += new System.EventHandler(this.textBoxDiscount_Leave);
            this.textBoxDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDiscount_KeyDown);
            // 
            // labelDiscount
            // 
            this.labelDiscount.Location = new System.Drawing.Point(15, 217);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Size = new System.Drawing.Size(62, 18);
            this.labelDiscount.TabIndex = 76;
            this.labelDiscount.Text = "F5折扣率";
            this.labelDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDC
            // 
            this.labelDC.AutoSize = true;
            this.labelDC.Location = new System.Drawing.Point(272, 220);
            this.labelDC.Name = "labelDC";
            this.labelDC.Size = new System.Drawing.Size(11, 12);
            this.labelDC.TabIndex = 77;
            this.labelDC.Text = "%";
            // 
            // labelSNMemo
            // 
            this.labelSNMemo.AutoSize = true;
            this.labelSNMemo.Enabled = false;
            this.labelSNMemo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelSNMemo.Location = new System.Drawing.Point(291, 215);
            this.labelSNMemo.MaximumSize = new System.Drawing.Size(215, 0);
            this.labelSNMemo.Name = "labelSNMemo";
            this.labelSNMemo.Size = new System.Drawing.Size(215, 60);
            this.labelSNMemo.TabIndex = 524;
            this.labelSNMemo.Text = "如果您需要记录序列号/串号，请您在上面的输入框中输入需要记录的序列号/串号。\r\n输入序列号/串号时，每行输入一个，用回车键换行。";
            this.labelSNMemo.Visible = false;
            // 
            // richTextBoxSN
            // 
            this.richTextBoxSN.Enabled = false;
            this.richTextBoxSN.Location = new System.Drawing.Point(293, 35);
            this.richTextBoxSN.Name = "richTextBoxSN";
            this.richTextBoxSN.Size = new System.Drawing.Size(215, 170);
            this.richTextBoxSN.TabIndex = 95;
            this.richTextBoxSN.Text = "";
            this.richTextBoxSN.Visible = false;
            this.richTextBoxSN.TextChanged += new System.EventHandler(this.richTextBoxSN_TextChanged);
            // 
            // labelSNTitle
            // 
            this.labelSNTitle.AutoSize = true;
            this.labelSNTitle.Enabled = false;
            this.labelSNTitle.Location = new System.Drawing.Point(295, 15);
            this.labelSNTitle.Name = "labelSNTitle";
            this.labelSNTitle.Size = new System.Drawing.Size(83, 12);
            this.labelSNTitle.TabIndex = 522;
            this.labelSNTitle.Text = "序列号/串号：";
            this.labelSNTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSNTitle.Visible = false;
            // 
            // labelSNTip
            // 
            this.labelSNTip.AutoSize = true;
            this.labelSNTip.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelSNTip.Location = new System.Drawing.Point(19, 80);
            this.labelSNTip.MaximumSize = new System.Drawing.Size(62, 0);
            this.labelSNTip.Name = "labelSNTip";
            this.labelSNTip.Size = new System.Drawing.Size(53, 36);
            this.labelSNTip.TabIndex = 62;
            this.labelSNTip.Text = "F4或鼠标右键输入串号销售";
            this.labelSNTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHelp.Image")));
            this.pictureBoxHelp.Location = new System.Drawing.Point(269, 10);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHelp.TabIndex = 529;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // FormInputSellDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(304, 364);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.labelSNMemo);
            this.Controls.Add(this.richTextBoxSN);
            this.Controls.Add(this.labelSNTitle);
            this.Controls.Add(this.labelDC);
            this.Controls.Add(this.textBoxDiscount);
            this.Controls.Add(this.labelDiscount);
            this.Controls.Add(this.textBoxRetailPrice);
            this.Controls.Add(this.labelRetailPrice);
            this.Controls.Add(this.textBoxStorageBalance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxUnit);
            this.Controls.Add(this.textBoxMoney);
            this.Controls.Add(this.textBoxAmount);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.textBoxShortName);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonSaveClose);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSaveNew);
            this.Controls.Add(this.buttonSelectMerchandise);
            this.Controls.Add(this.labelMoney);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.labelSNTip);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputSellDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入销售商品信息";
            this.Activated += new System.EventHandler(this.FormInputSellDetail_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputSellDetail_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputSellDetail_KeyDown);
            this.Load += new System.EventHandler(this.FormInputSellDetail_Load);
            this.contextMenuStripMerchandiseCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region 窗体事件

		/// <summary>
		/// Load adjusts only the layout and the labels. Data loading is left to
		/// FormInputSellDetail_Activated.
		/// </summary>
		private void FormInputSellDetail_Load(object sender, System.EventArgs e)
		{
			ClassLibraryCommon.ClassInterface.SetImeToHangul(this.Controls);
			// KeyPreview lets FormInputSellDetail_KeyDown see F1, F4, F5 and F9 before the focused
			// text box does. The designer sets it as well.
			KeyPreview = true;

			// Return mode relabels the dialog before it is first shown. SaveSellDetail and
			// textBoxPrice_Leave also read the flag later.
			if(ReturnMode)
			{
				SetReturnMode();
			}

			// With the retail price hidden, CloseRetailPrice also hides the discount row and moves
			// the controls below it up.
			if(ClassLibraryData.ClassStaticData.SystemParameter.NotShowRetailPrice)
			{
				CloseRetailPrice();
			}

			// When merchandiseSNnotExist is set, the F4 hint is hidden. The F4 branch in KeyDown
			// then does nothing either.
			if(ClassLibraryData.ClassStaticData.MerchandiseInfo.merchandiseSNnotExist)
			{
				labelSNTip.Hide();
			}

			SetToolTips();
		}

		private void FormInputSellDetail_Activated(object sender, System.EventArgs e)
		{
			// Loading runs in the first Activated event rather than in Load, so the dialog is
			// already drawn when the wait message appears. FirstActive stops it from running again
			// each time the form regains focus.
			if(FirstActive)
			{
				FirstActive = false;

				#region 界面准备

				// Repaints the dialog before the blocking product-list load, so the form does not
				// appear half drawn behind the wait message.
				this.Refresh();
				ClassLibraryCommon.ClassWaitMessage waitMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
				waitMessage.Show();

				#endregion

                // CheckPrice and GetMerchandiseDetail read MerchandiseListDS without loading it
                // themselves, so they depend on this load, or on a later one done by Decode or the
                // tree picker.
                LoadMerchandiseInfoList();

				#region 判断新增销售的详细信息还是修改详细信息

				// The ClassSellDetail for this slip. For a new line it supplies the next line
				// number.
				ClassLibraryOperation.Sell.ClassSellDetail sellDetail = (ClassLibraryOperation.Sell.ClassSellDetail)ClassLibraryData.ClassStaticData.Sell.SellDetail[OperatingSellRow];

				// A line number of 0 or more means an existing line is being edited. The title
				// changes, and Save-and-new stays off for the whole session because only the
				// product box's TextChanged turns it back on, and only when OperatingNumber is -1.
				if(OperatingNumber >= 0)
				{
					this.Text = "修改销售商品信息";
					buttonSaveNew.Enabled = false;
					
					// If the stored product has been deleted, SetDetailInfo shows a message and
					// closes the dialog.
					SetDetailInfo();	// 装载详细信息
				}
				else
				{
					// The number box is read-only, so this number later decides in SaveSellDetail
					// whether the line is added or updated.
					int newNumber = sellDetail.GetNewNumber();	// 新增
					textBoxNumber.Text = newNumber.ToString();
				}

				#endregion

				// Filling the boxes in SetDetailInfo fires their TextChanged handlers. Both the
				// flag and the buttons are reset afterwards so an untouched line counts as
				// unmodified.
				DataModified = false;

				#region 界面处理

				// The wait message is hidden only after the boxes have been filled, so the user
				// does not type into a half-loaded form.
				waitMessage.Hide();
				
				// Both save buttons start disabled and are enabled only by the TextChanged
				// handlers once the user edits something.
				buttonSaveNew.Enabled = false;
				buttonSaveClose.Enabled = false;

				// The cursor starts in the product box in both modes. Leaving it with unchanged
				// text decodes nothing, because decoding needs the state "尚未检查".
				textBoxShortName.Focus();

				#endregion
			}
		}

		/// <summary>
		/// Changes only titles and colours. The negative sign of a return is applied later in
		/// SaveSellDetail.
		/// </summary>
		private void SetReturnMode()
		{
			this.Text = "输入退货商品信息";
			labelPrice.Text = "退货单价";
			labelAmount.Text = "退货数量";
			// Red text marks the amount and the subtotal as a return. The boxes still hold
			// positive numbers.
			textBoxAmount.ForeColor = Color.Red;
			textBoxMoney.ForeColor = Color.Red;
		}

		/// <summary>
		/// 系统参数设置为不显示零售价，则将零售价相关的功能都关闭
		/// </summary>
		private void CloseRetailPrice()
		{
			labelRetailPrice.Visible = false;
			textBoxRetailPrice.Visible = false;
			textBoxRetailPrice.Enabled = false;
			
			labelDiscount.Visible = false;
			textBoxDiscount.Visible = false;
			textBoxDiscount.Enabled = false;
			labelDC.Visible = false;

			#region 移动显示控件
			// The retail-price row and the discount row each take 27 pixels (tops 189, 216, 243),
			// so every control below them moves up 2 × 27 = 54.
			labelPrice.Top -= 54;
			textBoxPrice.Top -= 54;

			labelAmount.Top -= 54;
			textBoxAmount.Top -= 54;

			labelMoney.Top -= 54;
			textBoxMoney.Top -= 54;

			buttonSaveNew.Top -= 54;
			buttonSaveClose.Top -= 54;
			buttonCancel.Top -= 54;

			// The serial-number box is not moved, because it starts near the top beside the
			// product rows. It is shortened by the same 54 pixels so its bottom stays in line with
			// the moved rows.
			richTextBoxSN.Height -= 54;
			labelSNMemo.Top -= 54;

			// The form itself loses the same 54 pixels, so the save buttons stay at the same
			// distance from the bottom edge.
			this.Height -= 54;
			#endregion
		}

		#endregion

		#region 事件

		/// <summary>
		/// The Alt shortcuts shown here come from the &amp; markers in the button texts set by the
		/// designer.
		/// </summary>
		private void SetToolTips()
		{
			toolTip.SetToolTip(this.buttonCancel, " Alt+C ");
			toolTip.SetToolTip(this.buttonSaveClose, " Alt+Q ");
			toolTip.SetToolTip(this.buttonSaveNew, " Alt+S ");
			toolTip.SetToolTip(this.buttonSelectMerchandise, " 选择或管理商品 ");
			toolTip.SetToolTip(this.pictureBoxHelp, " 查看与本功能相关的视屏教学 ");
		}

		/// <summary>
		/// Fills every box from one stored detail row. The order matters, because each assignment
		/// fires TextChanged and later values depend on earlier ones.
		/// </summary>
		private void SetDetailInfo()
		{
			ClassLibraryOperation.Sell.ClassSellDetail sellDetail = (ClassLibraryOperation.Sell.ClassSellDetail)ClassLibraryData.ClassStaticData.Sell.SellDetail[OperatingSellRow];
			int NRow = OperatingNumberRow;

			#region 装载详细信息
			
			// Shows the line number that is already stored, so SaveSellDetail later finds it with
			// NumberExist and takes the update path.
			textBoxNumber.Text = sellDetail.SellDetailListDS.Tables[0].Rows[NRow]["单内序号"].ToString();

			operatingMerchandiseID = sellDetail.SellDetailListDS.Tables[0].Rows[NRow]["商品内码"].ToString();
			// The show name comes from the current catalogue, not from the row. An empty result is
			// taken to mean the product has been deleted.
			textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
			if(textBoxShortName.Text.Trim() == "")
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this, "该商品已经被删除，您不能再修改这个商品的相关信息。\n\n"
					+ "如果必须修改，请先到“系统设置”下的“基本信息”下的“商品”一项中，使用鼠标右键菜单中的“查看已删除商品”功能恢复"
					+ "该商品的商品信息，然后再到此处进行修改。", "装载详细信息失败"
					, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Close();
				return;
			}
			// Set after the text assignment above, because that assignment fired TextChanged and
			// marked the name as "尚未检查". Without this, CheckData would reject an untouched line.
			merchandiseNameState = "有效";
			
			// The unit comes from the stored line rather than from the catalogue, so an edit keeps
			// the unit the line was saved with.
			textBoxUnit.Text = sellDetail.SellDetailListDS.Tables[0].Rows[NRow]["计量单位"].ToString();

			// 零售价
			string RetailStr = sellDetail.SellDetailListDS.Tables[0].Rows[NRow]["零售价"].ToString();
			// decimal.Parse assumes the stored value is numeric text. A value that cannot be
			// parsed would throw here.
			decimal RetailDecimal = decimal.Parse(RetailStr);
			// "0.00####" shows at least 2 and at most 6 decimals: 12.5 shows as "12.50" and
			// 1.234567 is kept in full.
			textBoxRetailPrice.Text = RetailDecimal.ToString("0.00####");

			// 实际售价
			string PriceStr = sellDetail.SellDetailListDS.Tables[0].Rows[NRow]["销售单价"].ToString();
			decimal PriceDecimal = decimal.Parse(PriceStr);
			textBoxPrice.Text = PriceDecimal.ToString("0.00####");
			// GetDiscount reads the retail and price boxes, so it has to run after both have been
			// filled. For example, retail 20.00 and price 15.00 give "75".
			textBoxDiscount.Text = GetDiscount();
			
			// 销售数量
			decimal AmountDecimal = Math.Abs(decimal.Parse(sellDetail.SellDetailListDS.Tables[0].Rows[NRow]["销售数量"].ToString()));
			// "0.######" drops trailing zeros and keeps up to six decimals, so a stored 3.500
			// shows as "3.5" and 2 as "2".
			textBoxAmount.Text = AmountDecimal.ToString("0.######");

			// 金额
			decimal MoneyDecimal = Math.Abs(decimal.Parse(sellDetail.SellDetailListDS.Tables[0].Rows[NRow]["金额"].ToString()));
			textBoxMoney.Text = MoneyDecimal.ToString("0.00####");
			
			// 序列号
			richTextBoxSN.Text = GetSNTextData(sellDetail.SellDetailListDS.Tables[0].Rows[NRow]["序列号"].ToString());
			// Whether serial numbers are shown follows the current catalogue flag, read with
			// IsManageSN, and not whether the stored line has any serial numbers.
			string recordSN = ClassLibraryData.ClassStaticData.MerchandiseInfo.IsManageSN(operatingMerchandiseID);
			ShowSNBox(recordSN);

			#endregion

			#region 装载库存量
			
			string ErrorInfo = "";
			// Loads the per-warehouse stock of this product into MerchandiseStorageDS. If the
			// lookup fails, a text message replaces the number.
			if(ClassLibraryData.ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalanceList(operatingMerchandiseID
				, ref MerchandiseStorageDS, ref ErrorInfo))
			{
				// For example, if warehouse A holds 5 and B holds 3, an empty WarehouseName shows
				// "8 [总库存]" and "A" shows "5 [A]".
				decimal balance = GetBalance(WarehouseName);
				textBoxStorageBalance.Text = balance.ToString("0.######");
				if(WarehouseName == "")
				{
					textBoxStorageBalance.Text += " [总库存]";
				}
				else
				{
					textBoxStorageBalance.Text += " [" + WarehouseName + "]";
				}
			}
			else
			{
				textBoxStorageBalance.Text = "未能获得当前库存数量";
			}

			#endregion
		}

		/// <summary>
		/// Reverses the wrapping made by GetSNSaveData. It strips one trailing and one leading
		/// backslash, then turns the inner backslashes back into newlines, so "\A\B\" becomes
		/// "A\nB". An empty string is returned unchanged.
		/// </summary>
		private string GetSNTextData(string SNSaveData)		// 将待保存的串号数据转换成用于显示和保存的文本数据
		{
			// The backslash wrapping removed here is the one GetSNSaveData adds, so the two
			// methods have to change together.
			string data = SNSaveData;
            if (data.Length > 0)
            {
                if (data[data.Length - 1] == '\\')
                {
                    data = data.Substring(0, data.Length - 1);
                }
                if (data[0] == '\\')
                {
                    data = data.Substring(1, data.Length - 1);
                }
                data = data.Replace("\\", "\n");
            }
			return data;
		}

		private void FormInputSellDetail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The form previews the keys, so these shortcuts work whichever box has focus. Keys
			// not listed pass through unchanged.
			switch(e.KeyCode)
			{
				case Keys.F5:
                    // Retail prices are shown with "0.00####", so a zero retail price shows as
                    // "0.00". In that case, or when the box is empty, no discount can be computed.
                    if (textBoxRetailPrice.Text == "" || textBoxRetailPrice.Text == "0.00")
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "由于该商品的零售价没有输入，您不能使用折扣率的方式输入实际售价。", "零售价无效"
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The discount starts at 100 with the price set to retail, so leaving the
                        // discount box untouched keeps the full retail price.
                        textBoxPrice.Text = textBoxRetailPrice.Text;
                        // The discount box stays disabled except between pressing F5 and leaving
                        // the box, so a discount can be typed only through this key.
                        textBoxDiscount.Text = "100";
                        textBoxDiscount.Enabled = true;
                        textBoxDiscount.SelectAll();
                        textBoxDiscount.Focus();
                    }
					break;
				
				#region 输入串号销售
				case Keys.F4:
					// F4 opens the serial-number entry only when serial-numbered products exist.
					// The context menu item calls InputSN without this check.
					if(ClassLibraryData.ClassStaticData.MerchandiseInfo.merchandiseSNnotExist)
                    {
                        break;
                    }
                    else
                    {
                        InputSN();
                    }
					break;
				#endregion

				case Keys.F9:
					// Handled stops the focused text box from also reacting to F9.
					e.Handled = true;
					// A picture is shown only for a product that has been resolved. Typed text
					// that has not yet been decoded is ignored.
					if(merchandiseNameState == "有效")
					{
						string picURL = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetPicURL(operatingMerchandiseID);
						
						Boolean b1 = false;
						// A picture path starting with "http:" is used as given. Any other path is
						// treated as relative to the picture root folder.
						if(picURL.Length > 5 && picURL.Substring(0, 5).Equals("http:"))
						{
							b1 = true;
						}
						
						if(!b1)
						{
							// The root is a plain string prefix with no separator added, so it
							// must already end in a path separator for a relative name to join
							// correctly.
							picURL = ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePicturePathRoot + picURL;
						}
						
						ClassLibraryMerchandiseInfo.FormMerchandisePicture formMerchandisePicture
							= new ClassLibraryMerchandiseInfo.FormMerchandisePicture(picURL);
						formMerchandisePicture.ShowDialog(this);
					}
					break;
                // Help is looked up by the window title, which depends on the mode (set in
                // Activated and SetReturnMode), so new, edit and return lines can open different
                // help topics.
                case Keys.F1:
                    e.Handled = true;
                    ClassLibraryHelp.Help.FormHelp formHelp
                        = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                    formHelp.ShowDialog();
                    break;
			}
		}

		private void LoadMerchandiseInfoList()
		{
			string ErrorInfo = "";
			// "是" is passed as the code expects. A failed load is only reported, and opening the
			// dialog continues.
			if(!ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrorInfo))
			{
				ErrorInfo += "错误代码：0512121732。装载正在经营的商品列表失败。\n";
				ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorInfo, "装载正在经营的商品列表失败"
					, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void textBoxShortName_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingNumber == -1)
			{
				// Save-and-new becomes available only for a new line, so an edited line can only
				// be saved and closed.
				buttonSaveNew.Enabled = true;
			}
			buttonSaveClose.Enabled = true;
			DataModified = true;
			// Any edit invalidates the earlier match, so leaving the box decodes it again.
			// Save-and-new is enabled only when adding a new line (OperatingNumber == -1).
			merchandiseNameState = "尚未检查";
		}

		private void textBoxPrice_TextChanged(object sender, System.EventArgs e)
		{
			// Editing price, amount or serial numbers enables only Save-and-close. Save-and-new is
			// turned on only by an edit in the product box.
			buttonSaveClose.Enabled = true;
			DataModified = true;
		}

		private void textBoxAmount_TextChanged(object sender, System.EventArgs e)
		{
			buttonSaveClose.Enabled = true;
			DataModified = true;
		}

		private void richTextBoxSN_TextChanged(object sender, System.EventArgs e)
		{
			buttonSaveClose.Enabled = true;
			DataModified = true;
		}

		private void FormInputSellDetail_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Runs for Cancel, for Close after a save and for any other close. Only unsaved edits
			// lead to a prompt.
			if(DataModified)
			{
				// While the last minimum-price check has failed, closing is refused without a
				// prompt, because saving an invalid price is not offered.
				if(validPrice)
				{
					// Yes saves through the same SaveSellDetail path as the buttons, No closes
					// without saving, and Cancel keeps the dialog open.
					DialogResult dr = ClassLibraryData.ClassStaticData.ShowMessage(this, "数据尚未保存，是否保存对数据的修改？", "确认"
						, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					switch(dr)
					{
						case DialogResult.No:
							break;
						case DialogResult.Yes:
							string ErrorInfo = "";
							if(SaveSellDetail(ref ErrorInfo))
							{
								ClassLibraryOperation.Sell.ClassSellDetail sellDetail = (ClassLibraryOperation.Sell.ClassSellDetail)ClassLibraryData.ClassStaticData.Sell.SellDetail[OperatingSellRow];
								// After a save from this prompt, the parent's total and selected
								// row are updated just as after Save-and-close, so the slip view
								// matches the stored lines.
								ParentWindow.SetMoneyText(sellDetail.TotalMoney().ToString("0.00"));
								int NewNumber = int.Parse(textBoxNumber.Text);
								ParentWindow.SelectRow(NewNumber);
								// Cleared so the dialog closes without asking again.
								DataModified = false;
							}
							else
							{
								ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorInfo, "保存销售单详细信息失败"
									, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								// A failed save keeps the dialog open so the entered line is not
								// lost.
								e.Cancel = true;
							}
							break;
						case DialogResult.Cancel:
							e.Cancel = true;
							break;
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		private void textBoxPrice_Enter(object sender, System.EventArgs e)
		{
			textBoxPrice.SelectAll();
		}

		private void textBoxAmount_Enter(object sender, System.EventArgs e)
		{
			textBoxAmount.SelectAll();
		}

        /// <summary>
        /// 检查实际售价/退货单价是否可用
        /// </summary>
        /// <param name="CurrentPrice"></param>
        /// <returns></returns>
        private bool CheckPrice(decimal CurrentPrice)
        {
            // Starts as true, so an empty product box passes the check here. CheckData reports the
            // empty box instead.
            bool returnValue = true;

            string merchandiseName = textBoxShortName.Text.Trim();
            if (merchandiseName != "")
            {
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoaded)
                {
                    bool foundit = false;
                    for (int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
                    {
                        string ID = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
                        // IDs are compared in upper case, so stored codes that differ only in
                        // letter case still match.
                        if (operatingMerchandiseID.ToUpper() == ID.ToUpper())
                        {
                            // decimal.Parse assumes the catalogue's minimum price is numeric text.
                            decimal lowestPrice = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["最低售价"].ToString());
                            // A minimum price of 0 means no limit for this product.
                            if (CurrentPrice >= lowestPrice || lowestPrice == (decimal)0)
                            {
                                returnValue = true;
                            }
                            else
                            {
                                if (ClassLibraryData.ClassStaticData.ShowMessage(this, "该商品的最低售价为 " + lowestPrice.ToString("0.00####")
                                    + " 元，您现在输入的售价已经低于最低售价，系统不允许低于最低售价销售。\n\n您是否需要将您现在输入的"
                                    + "实际售价改为该商品的最低售价？\n\n如果您想取消最低售价的限制，您可以在“系统设置”菜单中的“设置系统参数”"
                                    + "功能里勾选“允许低于最低售价销售”的设置。", "实际售价无效"
                                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Even when the user accepts the minimum price, the method
                                    // still returns false. The new price is checked again the next
                                    // time the box is left.
                                    textBoxPrice.Text = lowestPrice.ToString("0.00####");
                                }
                                // Refusing a price below the minimum also returns false, and the
                                // caller keeps focus in the price box.
                                returnValue = false;
                            }
                            foundit = true;
                            break;
                        }
                    }
                    // The product was resolved but is missing from the loaded list, for example
                    // when it is no longer in the "是" list, so the price is treated as not
                    // checked.
                    if (!foundit)
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "没有找到该商品的价格信息。", "检查商品最低售价失败"
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        returnValue = false;
                    }
                }
                else
                {
                    // The check needs the list loaded in Activated or Decode. If it is not loaded,
                    // the price is refused.
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "装载商品基本信息失败。", "检查商品最低售价失败"
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    returnValue = false;
                }
            }

            return returnValue;
        }

		private void textBoxPrice_Leave(object sender, System.EventArgs e)
		{
			// An empty price becomes "0.00" before validation, so leaving the box empty means a
			// price of zero. CheckData allows zero but not negative prices.
			if(textBoxPrice.Text.Trim() == "")
			{
				textBoxPrice.Text = "0.00";
			}

			// IsValidNumber rejects text that is not numeric, such as "abc", and the messages
			// below say it also limits the digits to 14 with at most 6 decimals.
			string inputPrice = textBoxPrice.Text.Trim();
			if(ClassLibraryCommon.ClassData.IsValidNumber(inputPrice))
			{
				decimal inputPriceDecimal = decimal.Parse(inputPrice);

                // The minimum-price check applies only to sales, not returns, and only when the
                // system parameter forbids selling below the minimum. A failure clears validPrice,
                // which makes FormClosing refuse to close.
                if (!ClassLibraryData.ClassStaticData.SystemParameter.AllowLowThanMinPrice
                    && !ReturnMode)
                {
                    if (CheckPrice(inputPriceDecimal))
                    {
                        validPrice = true;
                    }
                    else
                    {
                        validPrice = false;
                        textBoxPrice.SelectAll();
                        textBoxPrice.Focus();
                        return;
                    }
                }

				// When the minimum check is skipped (it is allowed, or this is a return),
				// validPrice keeps its earlier value, which starts as true.
				if(validPrice)
				{
					// Focus is pulled back only when the user is not moving to the amount box or
					// to Cancel, so the user can go and fix the amount instead of being stuck in
					// the price box.
					if(!SetMoney() && this.ActiveControl != textBoxAmount && this.ActiveControl != buttonCancel)
					{
						textBoxPrice.Focus();
					}
				}
				else
				{
					textBoxPrice.SelectAll();
					textBoxPrice.Focus();
					return;
				}
			}
			else
			{
				// A price that is not a valid number keeps focus in the price box. validPrice is
				// not changed on this path.
				if(ReturnMode == true)
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的退货单价无效。退货单价必须是不大于14位的数字"
						+ "（不含正负号和小数点，小数点后最多支持6位）。", "退货单价无效"
						, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的实际售价无效。实际售价必须是不大于14位的数字"
						+ "（不含正负号和小数点，小数点后最多支持6位）。", "实际售价无效"
						, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				textBoxPrice.SelectAll();
				textBoxPrice.Focus();
			}
		}

		private void textBoxAmount_Leave(object sender, System.EventArgs e)
		{
			// Mirrors the price box: the user may move to the price box or to Cancel to fix or
			// abandon the line.
			if(!SetMoney() && this.ActiveControl != textBoxPrice && this.ActiveControl != buttonCancel)
			{
				textBoxAmount.Focus();
			}
		}

		/// <summary>
		/// Returns true only when price and amount are both valid numbers and price × amount stays
		/// within 14 integer digits (at most 99999999999999). Empty boxes are first filled with
		/// "0.00" and "0", so an empty amount gives a subtotal of 0. The catch covers a decimal
		/// overflow from very large inputs.
		/// </summary>
		private bool SetMoney()
		{
			// Every failing branch shows its own message and leaves OK false. Only the in-range
			// branch sets it true.
			bool OK = false;				// 初始时假定数据无效
			if(textBoxPrice.Text == "")
			{
				// Clearing the price also clears the discount, which is shown as blank rather than
				// "0".
				textBoxPrice.Text = "0.00";
				textBoxDiscount.Text = "";
			}
			if(textBoxAmount.Text == "")
			{
				textBoxAmount.Text = "0";
			}
			if(ClassLibraryCommon.ClassData.IsValidNumber(textBoxPrice.Text.Trim()))
			{
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxAmount.Text.Trim()))
				{
					try
					{
						decimal Price = decimal.Parse(textBoxPrice.Text.Trim());
						// The discount is recomputed from the new price before the amount is
						// parsed, so it refreshes even if the amount later turns out invalid.
						textBoxDiscount.Text = GetDiscount();
						decimal Amount = decimal.Parse(textBoxAmount.Text.Trim());
						decimal Money = Price * Amount;
						// The subtotal is displayed before the range check, so an over-limit total
						// stays visible. CheckData reads this box and rejects it at save time.
						textBoxMoney.Text = Money.ToString("0.00####");
						// For example, price 1000000 × amount 100000000 = 100000000000000, which
						// is one more than the limit, so the check fails and OK stays false.
						if(Money > (decimal)99999999999999.0)
						{
							// No message when the user is moving to Cancel, so the dialog can be
							// left without being stopped by a warning.
							if(this.ActiveControl != buttonCancel)
							{
								if(ReturnMode == true)
								{
									ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的实际售价、退货数量以及计算得到的小计金额都必须是不大于14位的数字"
										+ "（不含正负号和小数点，小数点后最多支持6位），现在小计金额已经超过14位。如果您这笔退货的小计金额"
										+ "确实超过了14位数字，请将这笔退货分成多笔退货输入，避免小计金额的数值过大。", "小计金额无效"
										, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}
								else
								{
									ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的实际售价、销售数量以及计算得到的小计金额都必须是不大于14位的数字"
										+ "（不含正负号和小数点，小数点后最多支持6位），现在小计金额已经超过14位。如果您这笔销售的小计金额"
										+ "确实超过了14位数字，请将这笔销售分成多笔销售输入，避免小计金额的数值过大。", "小计金额无效"
										, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}
							}
						}
						else
						{
							OK = true;
						}
					}
					catch
					{
						if(ReturnMode == true)
						{
							ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的实际售价、退货数量以及计算得到的小计金额都必须是不大于14位的数字"
								+ "（不含正负号和小数点，小数点后最多支持6位），现在小计金额已经超过14位。如果您这笔退货的小计金额"
								+ "确实超过了14位数字，请将这笔退货分成多笔退货输入，避免小计金额的数值过大。", "小计金额无效"
								, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else
						{
							ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的实际售价、销售数量以及计算得到的小计金额都必须是不大于14位的数字"
								+ "（不含正负号和小数点，小数点后最多支持6位），现在小计金额已经超过14位。如果您这笔销售的小计金额"
								+ "确实超过了14位数字，请将这笔销售分成多笔销售输入，避免小计金额的数值过大。", "小计金额无效"
								, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
				else
				{
					if(ReturnMode == true)
					{
						ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的退货数量无效。退货数量必须是不大于14位的数字"
							+ "（不含正负号和小数点，小数点后最多支持6位）。", "退货数量无效"
							, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的销售数量无效。销售数量必须是不大于14位的数字"
							+ "（不含正负号和小数点，小数点后最多支持6位）。", "销售数量无效"
							, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					// Focus goes back to the amount box whatever the user was moving to, unlike
					// the over-limit case above.
					textBoxAmount.SelectAll();
					textBoxAmount.Focus();
				}
			}
			else
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的实际售价无效。实际售价必须是不大于14位的数字"
					+ "（不含正负号和小数点，小数点后最多支持6位）。", "实际售价无效"
					, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBoxPrice.SelectAll();
				textBoxPrice.Focus();
			}
			return OK;
		}

		private void ClearAll()
		{
			// Each assignment fires TextChanged, which marks the data as modified and sets the
			// name state to "尚未检查". The line number box is left alone.
			textBoxShortName.Text = "";
			textBoxUnit.Text = "";
			textBoxStorageBalance.Text = "";
			textBoxRetailPrice.Text = "";
			textBoxPrice.Text = "";
			textBoxDiscount.Text = "";
			textBoxAmount.Text = "";
			textBoxMoney.Text = "";
			richTextBoxSN.Text = "";

			// Set last, after the TextChanged of the product box has already overwritten the
			// state.
			merchandiseNameState = "空";
		}

		/// <summary>
		/// Returns "" when every field passes. Otherwise it returns the header line followed by one
		/// line per problem. The price may be 0 but not negative. The amount must be greater than
		/// 0. The product text is limited to 200 characters and the serial numbers to 8000.
		/// </summary>
		private string CheckData()
		{
			// The header line is compared at the end to tell whether anything was added, so
			// changing it means changing that comparison too.
			string ErrorInfo = "请检查以下项目：\n";
			
			// 商品代码（商品检验之前已经装载过商品基本信息，所以以下代码不用再进行记录集 Load）
			string shortName = textBoxShortName.Text.Trim();
			string ErrorInfoLength = "";
			if(shortName == "")
			{
				ErrorInfo += "“商品”不能为空。\n";
			}
			else
			{
				// CheckStringLength writes its message into ErrorInfoLength when the text is
				// longer than 200. Only text within the limit goes on to the state check.
				ClassLibraryCommon.ClassData.CheckStringLength(shortName, 200, "商品名称", ref ErrorInfoLength);
				if(ErrorInfoLength == "")
				{
					// Text that was typed but not decoded, or that did not match any product,
					// fails here even if it looks like a real product name.
					if(merchandiseNameState != "有效")
					{
						ErrorInfo += "无此商品，商品名称或编码不存在。\n";
						textBoxShortName.SelectAll();
						textBoxShortName.Focus();
					}
				}
				else
				{
					ErrorInfo += ErrorInfoLength;
				}
			}

			// 实际售价
			if(textBoxPrice.Text == "")
			{
				if(ReturnMode == true)
				{
					ErrorInfo += "“退货单价”不能为空。\n";
				}
				else
				{
					ErrorInfo += "“实际售价”不能为空。\n";
				}
			}
			else if(!ClassLibraryCommon.ClassData.IsValidNumber(textBoxPrice.Text.Trim()))
			{
				if(ReturnMode)
				{
					ErrorInfo += "“退货单价”无效。“退货单价”必须是不大于14位的数字"
					+ "（不含正负号和小数点，小数点后最多支持6位）。\n";
				}
				else
				{
					ErrorInfo += "“实际售价”无效。“实际售价”必须是不大于14位的数字"
						+ "（不含正负号和小数点，小数点后最多支持6位）。\n";
				}
			}
			else if(decimal.Parse(textBoxPrice.Text.Trim()) < 0)
			{
				if(ReturnMode)
				{
					ErrorInfo += "“退货单价”无效。“退货单价”不能为负数。\n";
				}
				else
				{
					ErrorInfo += "“实际售价”无效。“实际售价”不能为负数。\n";
				}
			}

			// 销售数量
			if(textBoxAmount.Text == "")
			{
				if(ReturnMode)
				{
					ErrorInfo += "“退货数量”不能为空。\n";
				}
				else
				{
					ErrorInfo += "“销售数量”不能为空。\n";
				}
			}
			else if(!ClassLibraryCommon.ClassData.IsValidNumber(textBoxAmount.Text.Trim()))
			{
				if(ReturnMode)
				{
					ErrorInfo += "“退货数量”无效。“退货数量”必须是不大于14位的数字"
						+ "（不含正负号和小数点，小数点后最多支持6位）。\n";
				}
				else
				{
					ErrorInfo += "“销售数量”无效。“销售数量”必须是不大于14位的数字"
						+ "（不含正负号和小数点，小数点后最多支持6位）。\n";
				}
			}
			else if(decimal.Parse(textBoxAmount.Text.Trim()) <= 0)
			{
				if(ReturnMode)
				{
					ErrorInfo += "“退货数量”无效。“退货数量”不能为负数或零。\n";
				}
				else
				{
					ErrorInfo += "“销售数量”无效。“销售数量”不能为负数或零。\n";
				}
			}

			// 计算得到的小计金额
			decimal money = 0;
			// The subtotal is read from the display box, which holds the last value SetMoney
			// wrote, and is not recomputed here.
			if(textBoxMoney.Text.Trim() != "")
			{
				money = decimal.Parse(textBoxMoney.Text);
				if(money > (decimal)99999999999999.0)
				{
					if(ReturnMode == true)
					{
						ErrorInfo += "您输入的退货单价、退货数量以及计算得到的小计金额"
							+ "都必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），"
							+ "现在小计金额已经超过14位。如果您这笔退货的小计金额确实超过了14位数字，请将"
							+ "这笔退货分成多笔退货输入，避免小计金额的数值过大。\n";
					}
					else
					{
						ErrorInfo += "您输入的实际售价、销售数量以及计算得到的小计金额"
							+ "都必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），"
							+ "现在小计金额已经超过14位。如果您这笔销售的小计金额确实超过了14位数字，请将"
							+ "这笔销售分成多笔销售输入，避免小计金额的数值过大。\n";
					}
				}
			}

			// 序列号/串号
			ErrorInfoLength = "";
			// The limit applies to the displayed text with its line breaks, not to the backslash
			// form GetSNSaveData produces.
			ClassLibraryCommon.ClassData.CheckStringLength(richTextBoxSN.Text, 8000, "序列号/串号", ref ErrorInfoLength);
			if(ErrorInfoLength != "")
			{
				ErrorInfo += ErrorInfoLength;
			}
			
			if(ErrorInfo == "请检查以下项目：\n")
			{
				ErrorInfo = "";
			}
			return ErrorInfo;
		}

		/// <summary>
		/// 保存销售单详细信息，返回值表示是否保存成功，
		/// </summary>
		/// <param name="ErrorMessage"></param>
		/// 错误信息
		/// <returns></returns>
		private bool SaveSellDetail(ref string ErrorMessage)
		{
			bool OK = false;				// 初始时假定数据无效

			decimal money = 0;
			int NewNumber = 0;

			// CheckData runs first, and nothing is written unless it returns an empty string. Its
			// message list becomes the error shown to the caller.
			ErrorMessage = CheckData();
			if(ErrorMessage == "")
			{
				// The number box always holds an integer, either from GetNewNumber or from the
				// stored line.
				NewNumber = int.Parse(textBoxNumber.Text);
				
				string merchandiseName = textBoxShortName.Text.Trim();

				string merchandiseUnit = textBoxUnit.Text;

				decimal retailPrice = 0;
				// An empty retail box, such as after ClearAll before a product is decoded, is
				// saved as 0.
				if(textBoxRetailPrice.Text != "")
				{
					retailPrice = decimal.Parse(textBoxRetailPrice.Text);
				}

				decimal price = 0;    // 金额单价
				if(textBoxPrice.Text != "")
				{
					price = decimal.Parse(textBoxPrice.Text);
				}

				decimal amount = 0;
				if(textBoxAmount.Text != "")
				{
					amount = decimal.Parse(textBoxAmount.Text);
				}

				// Returns are stored with a negative amount, so the subtotal is negative too. For
				// example, a price of 5 and a return of 3 store -3 and -15. SetDetailInfo shows
				// both with Math.Abs.
				if(ReturnMode)
				{
					amount = 0 - amount;
				}

				// The stored subtotal is recomputed from the price and the signed amount rather
				// than read from the display box, so a return of 3 at 5 stores -15.
				money = price * amount;

				// Leading and trailing blank lines are trimmed before the conversion, so they do
				// not create empty entries between the backslashes.
				string sn = GetSNSaveData(richTextBoxSN.Text.Trim());

				#region 保存详细信息

				// The wait message covers the Add or Update call and is hidden on both the success
				// and the failure path.
				ClassLibraryCommon.ClassWaitMessage waitMessage = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
				waitMessage.Show();

				ClassLibraryOperation.Sell.ClassSellDetail sellDetail = (ClassLibraryOperation.Sell.ClassSellDetail)ClassLibraryData.ClassStaticData.Sell.SellDetail[OperatingSellRow];

				#region 保存
				// The line number decides the path: a number not yet on the slip adds a new line,
				// and an existing one updates that line in place.
				if(!sellDetail.NumberExist(NewNumber))	// 不存在，新增数据
				{
					if(sellDetail.Add(NewNumber, operatingMerchandiseID, merchandiseName, merchandiseUnit
						, retailPrice, price, amount, money, sn, ref ErrorMessage))
					{
						// The parent gets the new row first and then selects it, so the selection
						// finds the row that was just added.
						ParentWindow.AddDS(NewNumber);		// 增加销售单详细信息列表集的一行数据到父窗口中
						ParentWindow.SelectRow(NewNumber);	// 在父窗口中挑选显示新增的那一行，同时也修改了父窗口中的小计金额
						OK = true;
					}
					else
					{
						ErrorMessage += "错误代码：0503162324。新增销售单详细信息失败。\n";
					}
				}
				else			// 已经存在，更新该数据
				{
					if(sellDetail.Update(NewNumber, operatingMerchandiseID, merchandiseName, merchandiseUnit
						, retailPrice, price, amount, money, sn, ref ErrorMessage))
					{
						// An existing line is refreshed in the parent's view rather than added a
						// second time.
						ParentWindow.UpdateDS(NewNumber);
						ParentWindow.SelectRow(NewNumber);	// 在父窗口中挑选显示新增的那一行，同时也修改了父窗口中的小计金额
						OK = true;
					}
					else
					{
						ErrorMessage += "错误代码：053162325。更新销售单详细信息失败。\n";
					}
				}
				#endregion

				waitMessage.Hide();

				#endregion
			}

			return OK;
		}

		/// <summary>
		/// Turns the serial-number box text into its stored form. Blank lines are removed first,
		/// and the Replace repeats until nothing changes, because one pass turns three newlines
		/// into two rather than one. Then each newline becomes a backslash and the result is
		/// wrapped in backslashes. For example, "A\n\n\nB" becomes "A\nB" and then "\A\B\". Empty
		/// input stays empty.
		/// </summary>
		private string GetSNSaveData(string SNTextData)		// 将待保存的数据转换成用于显示和保存的数据
		{
            // RichTextBox lines are joined with "\n", so this collapses blank lines between serial
            // numbers.
            string tempData = SNTextData.Replace("\n\n", "\n");
			// Loop until stable: "\n\n\n".Replace("\n\n", "\n") gives "\n\n", so a single pass is
			// not enough.
			while(tempData != SNTextData)
			{
				SNTextData = tempData;
				tempData = SNTextData.Replace("\n\n", "\n");
			}
			string data = "";
			if(SNTextData.Length > 0)
			{
				data = SNTextData.Replace("\n", "\\");
				// A leading or trailing newline that survived trimming already gives a backslash
				// at that end, so these checks add one only where it is missing.
				if(data.Substring(0, 1) != "\\")
				{
					data = "\\" + data;
				}
				if(data.Substring(data.Length - 1, 1) != "\\")
				{
					data = data + "\\";
				}
			}
			return data;
		}

		#endregion

		private void buttonSaveNew_Click(object sender, System.EventArgs e)
		{
			// Moving focus to the button first fires the Leave handler of the field being edited,
			// which runs decoding or price and amount checks. If that handler pulls focus back to
			// a bad field, Focused is false and nothing is saved.
			buttonSaveNew.Focus();
			// Focused is true only if no Leave handler pulled focus back to a field that failed
			// its check.
			if(buttonSaveNew.Focused)
			{
				string ErrorInfo = "";

				// Captured before ClearAll empties the number box, so the parent can still
				// reselect the row that was just saved.
				int PreNumber = int.Parse(textBoxNumber.Text);		// 当前行的序号

				// On failure the boxes keep their content and the error list is shown, so the user
				// can correct and retry.
				if(SaveSellDetail(ref ErrorInfo))
				{
					ClearAll();

					ClassLibraryOperation.Sell.ClassSellDetail sellDetail = (ClassLibraryOperation.Sell.ClassSellDetail)ClassLibraryData.ClassStaticData.Sell.SellDetail[OperatingSellRow];
					
					// Return lines are stored with negative amounts, so the parent is shown the
					// absolute total.
					decimal totalMoney = Math.Abs(sellDetail.TotalMoney());
					ParentWindow.SetMoneyText(totalMoney.ToString("0.00"));
					ParentWindow.SelectRow(PreNumber);		// 使用父窗口中新行中的数字重新对父窗口进行 Select，主要用于重新显示序列号
					
					// 取得新增的单内序号
					int newNumber = sellDetail.GetNewNumber();
					textBoxNumber.Text = newNumber.ToString();

					// Returns to the product box for the next line. The save buttons stay enabled
					// because ClearAll fired the TextChanged handlers.
					textBoxShortName.Focus();

					// Reset after ClearAll, because clearing the boxes fires their TextChanged
					// handlers, which set DataModified again.
					DataModified = false;
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorInfo, "保存销售单详细信息失败"
						, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		private void buttonSaveClose_Click(object sender, System.EventArgs e)
		{
			// Same focus trick as Save-and-new: the current field's Leave checks run first, and a
			// failed check that keeps focus skips the save.
			buttonSaveClose.Focus();
			if(buttonSaveClose.Focused)
			{
				string ErrorInfo = "";
				if(SaveSellDetail(ref ErrorInfo))
				{
					ClassLibraryOperation.Sell.ClassSellDetail sellDetail = (ClassLibraryOperation.Sell.ClassSellDetail)ClassLibraryData.ClassStaticData.Sell.SellDetail[OperatingSellRow];

					// Tells the slip window it has unsaved changes of its own, separate from this
					// dialog's flag.
					ParentWindow.DataModified = true;			// 通知父窗口数据已经被修改

					decimal totalMoney = Math.Abs(sellDetail.TotalMoney());
					ParentWindow.SetMoneyText(totalMoney.ToString("0.00"));
					// Read before Close, while the number box still shows the saved line's number.
					int NewNumber = int.Parse(textBoxNumber.Text);
					ParentWindow.SelectRow(NewNumber);

					// Cleared before Close so FormClosing does not ask again to save data that was
					// just saved.
					DataModified = false;
					Close();
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorInfo, "保存销售单详细信息失败"
						, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Picks a product from the category tree and fills the same fields Decode would, without
		/// parsing the typed text.
		/// </summary>
		private void buttonSelectMerchandise_Click(object sender, System.EventArgs e)
		{
			string ErrorInfo = "";
			string choosedID = ChooseMerchandiseInTree(DefaultCategory, ref ErrorInfo);
			// A cancelled tree dialog returns an empty ID, so the current product and the name
			// state are kept.
			if(choosedID != "")
			{
				operatingMerchandiseID = choosedID;
			}
			if(ErrorInfo == "")
			{
				if(choosedID != "")
				{
					// Repaints after the tree dialog closes, before the slower lookups below.
					this.Refresh();

					textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
					// Set after the show name is written, because writing it fired TextChanged and
					// marked the name as "尚未检查".
					merchandiseNameState = "有效";
					// The category is remembered so the next tree dialog opens where the last
					// product was picked.
					DefaultCategory = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseCategoryCode(operatingMerchandiseID);

					string Unit = "";
					decimal Retail = 0;
					string recordSN="";
					// The ref arguments keep these starting values if the ID is not in the loaded
					// list, so the unit stays empty and the retail price 0.
					GetMerchandiseDetail(operatingMerchandiseID, ref Unit, ref Retail, ref recordSN);
					textBoxUnit.Text = Unit;
					textBoxRetailPrice.Text = Retail.ToString("0.00####");

					ShowSNBox(recordSN);

                    // Same price-selection rules as in Decode. Keep the two copies in step.
                    if (MemberLevel != "")
                    {
                        decimal tempPrice = 0;
                        if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePriceTrackType.Equals("全部跟踪"))
                        {
                            tempPrice = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseTrackPrice(operatingMerchandiseID, Customer, ref ErrorInfo);
                            if (tempPrice <= 0)
                            {
                                tempPrice = GetMemberPrice(operatingMerchandiseID, MemberLevel, ref ErrorInfo);
                            }
                        }
                        else
                        {
                            tempPrice = GetMemberPrice(operatingMerchandiseID, MemberLevel, ref ErrorInfo);
                        }

                        if (tempPrice > 0)
                        {
                            textBoxPrice.Text = tempPrice.ToString("0.00####");
                            textBoxDiscount.Text = GetDiscount();
                        }
                        else if (ErrorInfo == "")
                        {
                            textBoxPrice.Text = textBoxRetailPrice.Text;
                            textBoxDiscount.Text = GetDiscount();
                        }
                        else
                        {
                            // On a member-price error the name box gets focus, but the stock
                            // lookup and the later focus move to the price box still run.
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorInfo, "装载商品会员价失败"
                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            textBoxShortName.SelectAll();
                            textBoxShortName.Focus();
                        }
                    }
                    else
                    {
                        if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePriceTrackType.Equals("全部跟踪")
                            || ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePriceTrackType.Equals("非会员跟踪"))
                        {
                            // "一般往来单位" is excluded, so for that customer the retail price is
                            // always used.
                            if (!Customer.Trim().Equals("一般往来单位"))
                            {
                                decimal tempPrice = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseTrackPrice(operatingMerchandiseID, Customer, ref ErrorInfo);
                                if (tempPrice > 0)
                                {
                                    Retail = tempPrice;
                                }
                            }
                        }
                        textBoxPrice.Text = Retail.ToString("0.00####");
                        textBoxDiscount.Text = GetDiscount();
                    }
					
					#region 装载库存量

					// Stock is reloaded for the newly picked product so the balance matches the
					// product shown.
					this.Refresh();
					ClassLibraryCommon.ClassWaitMessage waitMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
					waitMessage.Show();

					if(ClassLibraryData.ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalanceList(operatingMerchandiseID
						, ref MerchandiseStorageDS, ref ErrorInfo))
					{
						decimal balance = GetBalance(WarehouseName);
						textBoxStorageBalance.Text = balance.ToString("0.######");
						if(WarehouseName == "")
						{
							textBoxStorageBalance.Text += " [总库存]";
						}
						else
						{
							textBoxStorageBalance.Text += " [" + WarehouseName + "]";
						}
					}
					else
					{
						textBoxStorageBalance.Text = "未能获得当前库存数量";
					}

					waitMessage.Hide();

					#endregion

					// Focus goes straight to the price box, since the product is already resolved.
					textBoxPrice.SelectAll();
					textBoxPrice.Focus();
				}
				else
				{
					textBoxShortName.SelectAll();
					textBoxShortName.Focus();
				}
			}
			else
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorInfo, "选择商品失败"
					, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 根据商品简称查找出类别名称
		/// </summary>
		/// <param name="ShortName"></param>
		/// <returns></returns>
		private string GetMerchandiseCategoryName(string ShortName)
		{
			// Matches the product name trimmed and case-insensitively and returns the first
			// match's category, or "" when nothing matches.
			string returnValue = "";
			for(int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
			{
				if(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().Trim().ToUpper() == ShortName.Trim().ToUpper())
				{
					returnValue = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品类别"].ToString();
					break;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// 使用树型控件挑选商品类别，再使用列表控件显示类别下的商品，双击该商品返回商品内码
		/// </summary>
		/// <returns></returns>
		private string ChooseMerchandiseInTree(string DefaultCategoryName, ref string ErrorMessage)
		{
			string MerchandiseID = "";
			// Reloads the product list before showing the tree. If that fails, no dialog is shown
			// and an error is appended.
			if(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrorMessage))
			{
				ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree formChooseMerchandiseInTree
					= new ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree(DefaultCategoryName, "");
				formChooseMerchandiseInTree.ShowDialog(this);
				// The chosen ID is read from shared static data after the dialog closes. An empty
				// string means no product was picked.
				MerchandiseID = ClassLibraryData.ClassStaticData.ChoosedMerchandiseID; 
			}
			else
			{
				ErrorMessage += "错误代码：0512131839。装载商品基本信息列表失败。\n";
			}
			return MerchandiseID;
		}

		/// <summary>
		/// Matches IDs trimmed and case-insensitively. When there is no match the ref arguments
		/// keep the values the caller passed in.
		/// </summary>
		private void GetMerchandiseDetail(string merchandiseID, ref string Unit, ref decimal Retail, ref string recordSN)
		{
			for(int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
			{
				if(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
				{
					Unit = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["计量单位"].ToString();
					// decimal.Parse assumes the catalogue's retail price is numeric text.
					Retail = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["零售价"].ToString());
					recordSN = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["是否管理序列号"].ToString();
					break;
				}
			}
		}

		private void textBoxShortName_Leave(object sender, System.EventArgs e)
		{
			// All decoding goes through DecodeMerchandise, which decides from the focus target and
			// the name state whether to decode.
			DecodeMerchandise();
		}

		private void DecodeMerchandise()
		{
			// During Leave, ActiveControl already points at the control that is getting focus, so
			// it shows where the user is going.
			Control focusControl = this.ActiveControl;
			// Decoding is skipped when focus moves to the "..." button, so picking from the tree
			// does not first try to decode half-typed text. buttonSelectMerchandise_Leave runs it
			// later if needed.
			if(focusControl != buttonSelectMerchandise)
			{
				// Only text edited since the last decode is looked up. Leaving an unchanged or
				// empty name does nothing.
				if(merchandiseNameState == "尚未检查")
				{
					#region 解码
					this.Refresh();
					string MerchandiseName = textBoxShortName.Text.Trim();
					if(MerchandiseName != "")
					{
						string inputValidString = "";		// 检验需要搜索的条件
						// The 200-character limit matches the one in CheckData, so text that
						// passes here also passes the length check at save time.
						if(ClassLibraryCommon.ClassData.CheckStringLength(MerchandiseName, 200, "商品名称或编码", ref inputValidString))
						{
							if(AllowDecode)
							{
								// Stock is reloaded right after the decode, using whatever
								// operatingMerchandiseID holds at that point.
								Decode();

								#region 装载库存量
								
								string ErrorInfo = "";
								if(ClassLibraryData.ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalanceList(operatingMerchandiseID
									, ref MerchandiseStorageDS, ref ErrorInfo))
								{
									decimal balance = GetBalance(WarehouseName);
									textBoxStorageBalance.Text = balance.ToString("0.######");
									if(WarehouseName == "")
									{
										textBoxStorageBalance.Text += " [总库存]";
									}
									else
									{
										textBoxStorageBalance.Text += " [" + WarehouseName + "]";
									}
								}
								else
								{
									textBoxStorageBalance.Text = "未能获得当前库存数量";
								}

								#endregion

							}
						}
						else
						{
							ClassLibraryData.ClassStaticData.ShowMessage(this, inputValidString
								, "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							textBoxShortName.SelectAll();
							textBoxShortName.Focus();
						}
					}
					else
					{
						// No message when the user is heading for a save button, because CheckData
						// reports the empty product there.
						if(focusControl != buttonSaveClose && focusControl != buttonSaveNew)
						{
							ClassLibraryData.ClassStaticData.ShowMessage(this, "“商品”不能为空，请输入商品名称或编码。", "商品名称或编码无效"
								, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						// The state is set to "空" explicitly so CheckData reports an empty product
						// rather than an unknown one.
						merchandiseNameState = "空";
						textBoxShortName.SelectAll();
						textBoxShortName.Focus();
					}
					#endregion
				}
			}
		}

		private void Decode()
		{
			string ErrorInfo = "";
			string decodeStr = textBoxShortName.Text.Trim();
			// Reloads the product list (or confirms it is loaded) on each decode. If that fails,
			// no lookup is done.
			if(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrorInfo))
			{
				DataRow merchandiseInfo = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].NewRow();
				
				this.Refresh();
				// MerchandiseListDecode returns the matching catalogue row or null. The typed text
				// may be any of the codes named in label6.
				merchandiseInfo = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDecode(decodeStr, false);
				this.Refresh();
				
				if(merchandiseInfo != null)			// 找到了此商品
				{
					operatingMerchandiseID = merchandiseInfo["商品内码"].ToString();
					// The typed code is replaced by the product's show name. The replacement fires
					// TextChanged, so the state is set only on the next line.
					textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
					merchandiseNameState = "有效";
					textBoxUnit.Text = merchandiseInfo["计量单位"].ToString();
					decimal RetailDecimal = decimal.Parse(merchandiseInfo["零售价"].ToString());
					textBoxRetailPrice.Text = RetailDecimal.ToString("0.00####");
					string recordSN = merchandiseInfo["是否管理序列号"].ToString();
					// The serial-number column is shown or hidden to match this product's
					// catalogue flag.
					ShowSNBox(recordSN);

                    // Member price order: under "全部跟踪", the customer's last tracked price comes
                    // first, and a result of 0 or less falls back to the member price. Otherwise
                    // the member price is used directly. A positive price wins. With no price and
                    // no error the retail price is used. An error keeps focus on the name box.
                    if (MemberLevel != "")
                    {
                        decimal tempPrice = 0;
                        if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePriceTrackType.Equals("全部跟踪"))
                        {
                            tempPrice = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseTrackPrice(operatingMerchandiseID, Customer, ref ErrorInfo);
                            if (tempPrice <= 0)
                            {
                                tempPrice = GetMemberPrice(operatingMerchandiseID, MemberLevel, ref ErrorInfo);
                            }
                        }
                        else
                        {
                            tempPrice = GetMemberPrice(operatingMerchandiseID, MemberLevel, ref ErrorInfo);
                        }

                        if (tempPrice > 0)
                        {
                            textBoxPrice.Text = tempPrice.ToString("0.00####");
                            textBoxDiscount.Text = GetDiscount();
                        }
                        else if (ErrorInfo == "")
                        {
                            textBoxPrice.Text = textBoxRetailPrice.Text;
                            textBoxDiscount.Text = GetDiscount();
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorInfo, "装载商品会员价失败"
                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            textBoxShortName.SelectAll();
                            textBoxShortName.Focus();
                            // Returns before the storage reload in the caller is affected. The
                            // caller still reloads stock for the new ID.
                            return;
                        }
                    }
                    else
                    {
                        // Non-members get the last tracked price only under "全部跟踪" or "非会员跟踪", and
                        // never for "一般往来单位". Only a positive tracked price replaces the retail
                        // price.
                        if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePriceTrackType.Equals("全部跟踪")
                            || ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePriceTrackType.Equals("非会员跟踪"))
                        {
                            if (!Customer.Trim().Equals("一般往来单位"))
                            {
                                decimal tempPrice = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseTrackPrice(operatingMerchandiseID, Customer, ref ErrorInfo);
                                if (tempPrice > 0)
                                {
                                    RetailDecimal = tempPrice;
                                }
                            }
                        }
                        // For non-members the suggested price is the tracked price when one above
                        // 0 exists, and the retail price otherwise.
                        textBoxPrice.Text = RetailDecimal.ToString("0.00####");
                        textBoxDiscount.Text = GetDiscount();
                    }
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, "无此商品，请核对后重新输入。"
						, "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					textBoxShortName.SelectAll();
					textBoxShortName.Focus();
				}
			}
			else
			{
				ErrorInfo += "错误代码：0504090900。装载商品基本信息列表失败。\n";
				ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorInfo, "装载商品基本信息列表失败"
					, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBoxShortName.SelectAll();
				textBoxShortName.Focus();
			}
		}

		/// <summary>
		/// Only "是" widens the form and only "否" narrows it; any other value leaves the layout as
		/// it is. The Visible checks keep a repeated call from shifting the form twice. The width
		/// grows by 535 - 310 = 225. The form moves left by 225 / 2 = 112 (integer division) so it
		/// stays roughly where it was, and the buttons move right by 112 so they keep their place
		/// under the left column.
		/// </summary>
		private void ShowSNBox(string recordSN)		// 需要记录序列号的时候进行显示
		{
			// For example, from a form 310 wide, showing the box makes it 535 wide, moves it 112
			// pixels left, and moves the three buttons 112 pixels right.
			if(recordSN == "是" && !richTextBoxSN.Visible)
			{
				this.Left -= (width1 - width0) / 2;
				buttonSaveNew.Left += (width1 - width0) / 2;
				buttonSaveClose.Left += (width1 - width0) / 2;
				buttonCancel.Left += (width1 - width0) / 2;
				this.Width = width1;
				labelSNTitle.Enabled = true;
				labelSNMemo.Enabled = true;
				richTextBoxSN.Enabled = true;
				labelSNTitle.Visible = true;
				labelSNMemo.Visible = true;
				richTextBoxSN.Visible = true;
			}
			else if(recordSN == "否" && richTextBoxSN.Visible)
			{
				this.Left += (width1 - width0) / 2;
				buttonSaveNew.Left -= (width1 - width0) / 2;
				buttonSaveClose.Left -= (width1 - width0) / 2;
				buttonCancel.Left -= (width1 - width0) / 2;
				this.Width = width0;
				labelSNTitle.Enabled = false;
				labelSNMemo.Enabled = false;
				richTextBoxSN.Enabled = false;
				labelSNTitle.Visible = false;
				labelSNMemo.Visible = false;
				richTextBoxSN.Visible = false;
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Close goes through FormClosing, so unsaved edits still lead to the save prompt.
			Close();
		}

		private void textBoxPrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// Moving focus runs the price box's Leave first, so the subtotal is computed
				// before the amount box is reached.
				textBoxAmount.Focus();
			}
		}

		private void textBoxAmount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// Enter moves on to the serial-number box when it is shown. Otherwise it goes to
				// Save-and-new for a new line, or to Save-and-close when editing.
				if(richTextBoxSN.Visible == true)
				{
					richTextBoxSN.Focus();
				}
				else if(buttonSaveNew.Enabled)
				{
					buttonSaveNew.Focus();
				}
				else
				{
					buttonSaveClose.Focus();
				}
			}
		}

		/// <summary>
		/// 从库存数据集中获取某一仓库相关的库存数量
		/// </summary>
		/// <param name="WarehouseName"></param>
		/// <returns></returns>
		private decimal GetBalance(string WarehouseName)
		{
			decimal balance = 0;
			// A named warehouse takes the first row with exactly that name and gives 0 when none
			// matches. An empty name adds up every row.
			if(WarehouseName != "")
			{
				for(int i = 0; i < this.MerchandiseStorageDS.Tables[0].Rows.Count; i++)
				{
					string warehouseName = this.MerchandiseStorageDS.Tables[0].Rows[i]["仓库"].ToString();
					if(WarehouseName == warehouseName)
					{
						balance = decimal.Parse(MerchandiseStorageDS.Tables[0].Rows[i]["数量余额"].ToString());
						break;
					}
				}
			}
			else
			{
				for(int i = 0; i < this.MerchandiseStorageDS.Tables[0].Rows.Count; i++)
				{
					balance += decimal.Parse(MerchandiseStorageDS.Tables[0].Rows[i]["数量余额"].ToString());
				}
			}
			return balance;
		}

		/// <summary>
		/// 获取商品的会员价
		/// </summary>
		/// <param name="merchandiseID"></param>
		/// <param name="MemberLevel"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		private decimal GetMemberPrice(string merchandiseID, string MemberLevel, ref string ErrorMessage)
		{
			// Returns -1 when the member-price list fails to load, when there is no row for this
			// product and level, or when the price cannot be parsed, so callers treat any value of
			// 0 or less as "no member price". Single quotes are doubled because the values are
			// embedded in a DataTable.Select filter string. Only the first matching row is used.
			decimal returnValue = -1;
            if (ClassLibraryData.ClassStaticData.MemberPrice.AllLoad(ref ErrorMessage))
            {
                string selectString = "商品内码='" + (merchandiseID ?? "").Replace("'", "''") + "' AND 会员等级='" + (MemberLevel ?? "").Replace("'", "''") + "'";
                DataRow[] dRows = ClassLibraryData.ClassStaticData.MemberPrice.AllMemberPriceListDS.Tables[0].Select(selectString);
                if (dRows.Length > 0)
                {
                    try
                    {
                        // A value that cannot be parsed leaves -1, which the callers treat as no
                        // member price.
                        returnValue = decimal.Parse(dRows[0]["会员价"].ToString());
                    }
                    catch
                    { }
                }
            }
            
			return returnValue;
		}

		/// <summary>
		/// 计算此时的折扣率
		/// </summary>
		/// <returns></returns>
		private string GetDiscount()
		{
			// Returns "" when the retail price is missing, invalid or zero, or when the rounded
			// discount is 0, so the discount box shows blank instead of "0".
			string discountStr = "";

			decimal retailPrice = 0;
			string retailPriceStr = textBoxRetailPrice.Text.Trim();
			if(ClassLibraryCommon.ClassData.IsValidNumber(retailPriceStr))
			{
				retailPrice = decimal.Parse(retailPriceStr);
			}
		
			decimal price = 0;
			string priceStr = textBoxPrice.Text.Trim();
			if(ClassLibraryCommon.ClassData.IsValidNumber(priceStr))
			{
				price = decimal.Parse(priceStr);
			}

			if(retailPrice != 0)
			{
				// For example, price 11.04 over retail 12.99 gives 84.99…, which rounds to 85.
				// Math.Round on a decimal rounds halves to even, so 84.5 gives 84.
				decimal discount = Math.Round(price / retailPrice * 100);
				if(discount != 0)
				{
					discountStr = discount.ToString();
				}
			}

			return discountStr;
		}

		private void textBoxDiscount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// Enter moves on to the amount box. The discount's Leave then sets the price and
				// moves focus to the price box.
				textBoxAmount.Focus();
			}
		}

		/// <summary>
		/// An empty discount means full price: the discount goes back to 100 and the price to
		/// retail. A valid 1 to 100 sets the price to retail × discount / 100, rounded to 2 places.
		/// For example, 12.99 at 85 gives 11.0415, which becomes 11.04. A zero retail price gives
		/// 0.00. The box is disabled again, so only F5 reopens it.
		/// </summary>
		private void textBoxDiscount_Leave(object sender, System.EventArgs e)
		{
			string discountStr = textBoxDiscount.Text.Trim();
			if(discountStr == "")
			{
				textBoxDiscount.Text = "100";
				textBoxPrice.Text = textBoxRetailPrice.Text;
				textBoxDiscount.Enabled = false;
				
				return;
			}

			// Only whole numbers are accepted. A value such as 85.5 gets the same message as text
			// that is not a number.
			if(ClassLibraryCommon.ClassData.IsValidInteger(discountStr))
			{
				int discount = int.Parse(discountStr);
				if(discount > 100 || discount < 1)
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, "“折扣”只能是 1 到 100 的整数，请重新输入。"
						, "折扣无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					textBoxDiscount.SelectAll();
					textBoxDiscount.Focus();
					return;
				}
				else
				{
					decimal retailPrice = 0;
					string retailPriceStr = textBoxRetailPrice.Text.Trim();
					if(ClassLibraryCommon.ClassData.IsValidNumber(retailPriceStr))
					{
						retailPrice = decimal.Parse(retailPriceStr);
					}
					
					decimal price = 0;
					if(retailPrice != 0)
					{
						// Math.Round to two places rounds halves to even, so 11.045 becomes 11.04
						// and 11.055 becomes 11.06.
						price = Math.Round(retailPrice * (decimal)discount / 100, 2);
					}
					// The price is written with exactly two decimals here, while other paths use
					// "0.00####".
					textBoxPrice.Text = price.ToString("0.00");
					textBoxDiscount.Enabled = false;

					textBoxPrice.SelectAll();
					// Focus goes to the price box, so its Leave will run the minimum-price check
					// and SetMoney on the discounted price.
					textBoxPrice.Focus();

					return;
				}
			}
			else
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this, "“折扣”只能是 1 到 100 的整数，请重新输入。"
					, "折扣无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				textBoxDiscount.SelectAll();
				textBoxDiscount.Focus();
				return;
			}
		}

		private void textBoxShortName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				// Enter is swallowed so the multiline box gets no line break. Moving focus to the
				// price box triggers Leave, which decodes the name.
				e.Handled = true;
				textBoxPrice.SelectAll();
				textBoxPrice.Focus();
			}
		}

		private void buttonSelectMerchandise_Leave(object sender, System.EventArgs e)
		{
			Control focusControl = this.ActiveControl;
			// Going back to the product box does not decode here, because leaving that box later
			// will decode it.
			if(focusControl != textBoxShortName)
			{
				// Catches the case where the user typed a name, went to the "..." button and then
				// left it without choosing, so the typed text still gets decoded.
				if(merchandiseNameState == "尚未检查")
				{
					textBoxShortName_Leave(sender, e);
				}
			}
		}

		#region 输入串号销售
		private void 输入串号销售ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InputSN();
		}

		private void InputSN()
		{
			// The serial-number dialog receives this form and is shown modally without an owner
			// argument.
			FormInputSN FIS = new FormInputSN(this);

			FIS.ShowDialog();
		}

        /// <summary>
        /// 把选择的商品设置到窗体的商品中（用来返回输入的串号的相关商品）
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <param name="SN"></param>
		public void SetMerchandiseNameAndSN(string merchandiseID, string SN)
		{
			// Writing the name fires TextChanged, which marks it as "尚未检查". The direct
			// DecodeMerchandise call then resolves it, since no Leave event happens here.
			string shortName = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID);
			textBoxShortName.Text = shortName;
			// The serial numbers are filled in before decoding, so they are already in the box
			// when Decode shows or hides the serial-number column.
			richTextBoxSN.Text = SN;
			DecodeMerchandise();
		}

        /// <summary>
        /// 查看与本功能相关的视屏文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            // Same help lookup as F1, keyed by the current window title.
            ClassLibraryHelp.Help.FormHelp formHelp
                = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            formHelp.ShowDialog();
        }

		#endregion

	}
}
