using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms; 

using System.Threading;
using System.Security.Cryptography;
using ClassLibraryOperation;
using ClassLibraryData;
using ClassLibraryBaseInfo;
using ClassLibraryPOS.POS;
using ClassLibraryMerchandiseInfo;

namespace ClassLibraryPOS.POS
{
    public partial class FormPOSMain:Form
    {

        /// <summary>
        /// Builds the checkout layout; grid columns bind by DataPropertyName, so renaming a
        /// column's data property breaks binding to the sale detail rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPOSMain));
            this.buttonSelectMerchandise = new System.Windows.Forms.Button();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonSystemParameter = new System.Windows.Forms.Button();
            this.buttonModifySellID = new System.Windows.Forms.Button();
            this.buttonDeleteBill = new System.Windows.Forms.Button();
            this.buttonResume = new System.Windows.Forms.Button();
            this.buttonPrintRegister = new System.Windows.Forms.Button();
            this.buttonOnCredit = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.textBoxCustom = new System.Windows.Forms.TextBox();
            this.textBoxDiscount = new System.Windows.Forms.TextBox();
            this.textBoxMerchandiseCode = new System.Windows.Forms.TextBox();
            this.textBoxSellID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.buttonInputAmount = new System.Windows.Forms.Button();
            this.buttonInputMerchandise = new System.Windows.Forms.Button();
            this.buttonNewCustom = new System.Windows.Forms.Button();
            this.buttonDailyCollect = new System.Windows.Forms.Button();
            this.buttonDeleteRow = new System.Windows.Forms.Button();
            this.buttonCheckOut = new System.Windows.Forms.Button();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.buttonQuit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonHandOver = new System.Windows.Forms.Button();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.dataGridViewDetail = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxMerchandiseMemo = new System.Windows.Forms.TextBox();
            this.labelMemberPrepaid = new System.Windows.Forms.Label();
            this.buttonInputSN = new System.Windows.Forms.Button();
            this.labelOperatingMode = new System.Windows.Forms.Label();
            this.buttonCheckStorage = new System.Windows.Forms.Button();
            this.buttonIntegral = new System.Windows.Forms.Button();
            this.buttonBillDiscount = new System.Windows.Forms.Button();
            this.buttonCal = new System.Windows.Forms.Button();
            this.labelCheckOut = new System.Windows.Forms.Label();
            this.labelHandOver = new System.Windows.Forms.Label();
            this.labelOnCer = new System.Windows.Forms.Label();
            this.labelGather = new System.Windows.Forms.Label();
            this.labelReturn = new System.Windows.Forms.Label();
            this.buttonDownloadBaseInfo = new System.Windows.Forms.Button();
            this.buttonRecivableGather = new System.Windows.Forms.Button();
            this.buttonPractice = new System.Windows.Forms.Button();
            this.buttonReturn = new System.Windows.Forms.Button();
            this.buttonNextBill = new System.Windows.Forms.Button();
            this.buttonPreBill = new System.Windows.Forms.Button();
            this.buttonBillList = new System.Windows.Forms.Button();
            this.labelPOSID = new System.Windows.Forms.Label();
            this.labelWarehouse = new System.Windows.Forms.Label();
            this.labelBlank = new System.Windows.Forms.Label();
            this.labelUpLoad = new System.Windows.Forms.Label();
            this.buttonCheckPrice = new System.Windows.Forms.Button();
            this.labelMemberInfo = new System.Windows.Forms.Label();
            this.buttonBuyer = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonLock = new System.Windows.Forms.Button();
            this.buttonPOSSummary = new System.Windows.Forms.Button();
            this.buttonCheckMerchandiseStorage = new System.Windows.Forms.Button();
            this.labelOnlineState = new System.Windows.Forms.Label();
            this.toolStripStatusLabelAD = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripAD = new System.Windows.Forms.StatusStrip();
            this.buttonOpenMoneyBox = new System.Windows.Forms.Button();
            this.timerCustomMonitorClock = new System.Windows.Forms.Timer(this.components);
            this.buttonChangeUser = new System.Windows.Forms.Button();
            this.labelSNTip = new System.Windows.Forms.Label();
            this.labelClock = new System.Windows.Forms.Label();
            this.buttonMemberPrepaid = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonHandOverCash = new System.Windows.Forms.Button();
            this.buttonChat = new System.Windows.Forms.Button();
            this.timerNeedDownloadBaseInfoNotice = new System.Windows.Forms.Timer(this.components);
            this.timerChat = new System.Windows.Forms.Timer(this.components);
            this.timerChangeColor = new System.Windows.Forms.Timer(this.components);
            this.buttonQQ = new System.Windows.Forms.Button();
            this.labelPicture = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.单内序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.计量单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.零售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.销售单价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.销售数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品内码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.statusStripAD.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSelectMerchandise
            // 
            this.buttonSelectMerchandise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectMerchandise.Location = new System.Drawing.Point(911, 149);
            this.buttonSelectMerchandise.Name = "buttonSelectMerchandise";
            this.buttonSelectMerchandise.Size = new System.Drawing.Size(96, 23);
            this.buttonSelectMerchandise.TabIndex = 21;
            this.buttonSelectMerchandise.Text = "F8选择商品";
            this.buttonSelectMerchandise.Click += new System.EventHandler(this.buttonSelectMerchandise_Click);
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxPrice.Location = new System.Drawing.Point(557, 39);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(226, 21);
            this.textBoxPrice.TabIndex = 9;
            this.textBoxPrice.Leave += new System.EventHandler(this.textBoxPrice_Leave);
            this.textBoxPrice.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
            this.textBoxPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPrice_KeyDown);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(508, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 23);
            this.label5.TabIndex = 162;
            this.label5.Text = "F4售价";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonSystemParameter
            // 
            this.buttonSystemParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSystemParameter.Location = new System.Drawing.Point(811, 77);
            this.buttonSystemParameter.Name = "buttonSystemParameter";
            this.buttonSystemParameter.Size = new System.Drawing.Size(196, 23);
            this.buttonSystemParameter.TabIndex = 13;
            this.buttonSystemParameter.Text = "C-F2设置收款机编号";
            this.buttonSystemParameter.Click += new System.EventHandler(this.buttonSystemParameter_Click);
            // 
            // buttonModifySellID
            // 
            this.buttonModifySellID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonModifySellID.Enabled = false;
            this.buttonModifySellID.Location = new System.Drawing.Point(502, 216);
            this.buttonModifySellID.Name = "buttonModifySellID";
            this.buttonModifySellID.Size = new System.Drawing.Size(96, 23);
            this.buttonModifySellID.TabIndex = 25;
            this.buttonModifySellID.Text = "C-F1输入销售单编号";
            this.buttonModifySellID.Visible = false;
            this.buttonModifySellID.Click += new System.EventHandler(this.buttonModifySellID_Click);
            // 
            // buttonDeleteBill
            // 
            this.buttonDeleteBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteBill.Location = new System.Drawing.Point(911, 197);
            this.buttonDeleteBill.Name = "buttonDeleteBill";
            this.buttonDeleteBill.Size = new System.Drawing.Size(96, 23);
            this.buttonDeleteBill.TabIndex = 32;
            this.buttonDeleteBill.Text = "F11整单删除";
            this.buttonDeleteBill.Click += new System.EventHandler(this.buttonDeleteBill_Click);
            // 
            // buttonResume
            // 
            this.buttonResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResume.Location = new System.Drawing.Point(811, 316);
            this.buttonResume.Name = "buttonResume";
            this.buttonResume.Size = new System.Drawing.Size(96, 23);
            this.buttonResume.TabIndex = 40;
            this.buttonResume.Text = "F9挂单恢复";
            this.buttonResume.Click += new System.EventHandler(this.buttonResume_Click);
            // 
            // buttonPrintRegister
            // 
            this.buttonPrintRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrintRegister.Location = new System.Drawing.Point(298, 187);
            this.buttonPrintRegister.Name = "buttonPrintRegister";
            this.buttonPrintRegister.Size = new System.Drawing.Size(96, 23);
            this.buttonPrintRegister.TabIndex = 55;
            this.buttonPrintRegister.Text = "C-F6打印客户登记单";
            this.buttonPrintRegister.Visible = false;
            // 
            // buttonOnCredit
            // 
            this.buttonOnCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOnCredit.Location = new System.Drawing.Point(811, 268);
            this.buttonOnCredit.Name = "buttonOnCredit";
            this.buttonOnCredit.Size = new System.Drawing.Size(96, 23);
            this.buttonOnCredit.TabIndex = 36;
            this.buttonOnCredit.Text = "C-F5赊账";
            this.buttonOnCredit.Click += new System.EventHandler(this.buttonOnCredit_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrint.Location = new System.Drawing.Point(911, 292);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(96, 23);
            this.buttonPrint.TabIndex = 39;
            this.buttonPrint.Text = "F12补打小票";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // textBoxCustom
            // 
            this.textBoxCustom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxCustom.Location = new System.Drawing.Point(96, 39);
            this.textBoxCustom.Name = "textBoxCustom";
            this.textBoxCustom.Size = new System.Drawing.Size(310, 21);
            this.textBoxCustom.TabIndex = 5;
            this.textBoxCustom.Enter += new System.EventHandler(this.textBoxCustom_Enter);
            this.textBoxCustom.Leave += new System.EventHandler(this.textBoxCustom_Leave);
            this.textBoxCustom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCustom_KeyPress);
            this.textBoxCustom.TextChanged += new System.EventHandler(this.textBoxCustom_TextChanged);
            this.textBoxCustom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCustom_KeyDown);
            // 
            // textBoxDiscount
            // 
            this.textBoxDiscount.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxDiscount.Location = new System.Drawing.Point(457, 39);
            this.textBoxDiscount.Name = "textBoxDiscount";
            this.textBoxDiscount.Size = new System.Drawing.Size(47, 21);
            this.textBoxDiscount.TabIndex = 7;
            this.textBoxDiscount.Text = "100";
            this.textBoxDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDiscount_KeyPress);
            this.textBoxDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDiscount_KeyDown);
            // 
            // textBoxMerchandiseCode
            // 
            this.textBoxMerchandiseCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMerchandiseCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxMerchandiseCode.Location = new System.Drawing.Point(346, 10);
            this.textBoxMerchandiseCode.Name = "textBoxMerchandiseCode";
            this.textBoxMerchandiseCode.Size = new System.Drawing.Size(437, 21);
            this.textBoxMerchandiseCode.TabIndex = 3;
            this.textBoxMerchandiseCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMerchandiseCode_KeyPress);
            this.textBoxMerchandiseCode.TextChanged += new System.EventHandler(this.textBoxMerchandiseCode_TextChanged);
            // 
            // textBoxSellID
            // 
            this.textBoxSellID.Location = new System.Drawing.Point(96, 10);
            this.textBoxSellID.Name = "textBoxSellID";
            this.textBoxSellID.ReadOnly = true;
            this.textBoxSellID.Size = new System.Drawing.Size(125, 21);
            this.textBoxSellID.TabIndex = 1;
            this.textBoxSellID.Leave += new System.EventHandler(this.textBoxSellID_Leave);
            this.textBoxSellID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSellID_KeyDown);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 142;
            this.label4.Text = "F2客户/会员";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(410, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 23);
            this.label3.TabIndex = 140;
            this.label3.Text = "F3折扣";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSum
            // 
            this.labelSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSum.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSum.Location = new System.Drawing.Point(811, 6);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(196, 60);
            this.labelSum.TabIndex = 138;
            this.labelSum.Text = "总金额:0.00元";
            this.labelSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonInputAmount
            // 
            this.buttonInputAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInputAmount.Location = new System.Drawing.Point(911, 173);
            this.buttonInputAmount.Name = "buttonInputAmount";
            this.buttonInputAmount.Size = new System.Drawing.Size(96, 23);
            this.buttonInputAmount.TabIndex = 29;
            this.buttonInputAmount.Text = "F7输入数量";
            this.buttonInputAmount.Click += new System.EventHandler(this.buttonInputAmount_Click);
            // 
            // buttonInputMerchandise
            // 
            this.buttonInputMerchandise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInputMerchandise.Location = new System.Drawing.Point(811, 173);
            this.buttonInputMerchandise.Name = "buttonInputMerchandise";
            this.buttonInputMerchandise.Size = new System.Drawing.Size(96, 23);
            this.buttonInputMerchandise.TabIndex = 27;
            this.buttonInputMerchandise.Text = "F6输入商品";
            this.buttonInputMerchandise.Click += new System.EventHandler(this.buttonInputMerchandise_Click);
            // 
            // buttonNewCustom
            // 
            this.buttonNewCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewCustom.Location = new System.Drawing.Point(811, 149);
            this.buttonNewCustom.Name = "buttonNewCustom";
            this.buttonNewCustom.Size = new System.Drawing.Size(96, 23);
            this.buttonNewCustom.TabIndex = 19;
            this.buttonNewCustom.Text = "F1新开单";
            this.buttonNewCustom.Click += new System.EventHandler(this.buttonNewCustom_Click);
            // 
            // buttonDailyCollect
            // 
            this.buttonDailyCollect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDailyCollect.Enabled = false;
            this.buttonDailyCollect.Location = new System.Drawing.Point(298, 245);
            this.buttonDailyCollect.Name = "buttonDailyCollect";
            this.buttonDailyCollect.Size = new System.Drawing.Size(96, 23);
            this.buttonDailyCollect.TabIndex = 46;
            this.buttonDailyCollect.Text = "C-F9日结账";
            this.buttonDailyCollect.Visible = false;
            this.buttonDailyCollect.Click += new System.EventHandler(this.buttonDailyCollect_Click);
            // 
            // buttonDeleteRow
            // 
            this.buttonDeleteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteRow.Location = new System.Drawing.Point(811, 197);
            this.buttonDeleteRow.Name = "buttonDeleteRow";
            this.buttonDeleteRow.Size = new System.Drawing.Size(96, 23);
            this.buttonDeleteRow.TabIndex = 31;
            this.buttonDeleteRow.Text = "F10单行删除";
            this.buttonDeleteRow.Click += new System.EventHandler(this.buttonDeleteRow_Click);
            // 
            // buttonCheckOut
            // 
            this.buttonCheckOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckOut.Location = new System.Drawing.Point(811, 221);
            this.buttonCheckOut.Name = "buttonCheckOut";
            this.buttonCheckOut.Size = new System.Drawing.Size(196, 46);
            this.buttonCheckOut.TabIndex = 35;
            this.buttonCheckOut.Text = "F5结账";
            this.buttonCheckOut.Click += new System.EventHandler(this.buttonCheckOut_Click);
            // 
            // timerClock
            // 
            this.timerClock.Enabled = true;
            this.timerClock.Interval = 60000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonQuit.Location = new System.Drawing.Point(811, 556);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(196, 23);
            this.buttonQuit.TabIndex = 101;
            this.buttonQuit.Text = "A-&Q退出";
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(227, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 12);
            this.label2.TabIndex = 135;
            this.label2.Text = "F6/F7商品编码/数量";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 134;
            this.label1.Text = "销售单编号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonHandOver
            // 
            this.buttonHandOver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHandOver.Enabled = false;
            this.buttonHandOver.Location = new System.Drawing.Point(298, 216);
            this.buttonHandOver.Name = "buttonHandOver";
            this.buttonHandOver.Size = new System.Drawing.Size(96, 23);
            this.buttonHandOver.TabIndex = 45;
            this.buttonHandOver.Text = "C-F8交班";
            this.buttonHandOver.Visible = false;
            this.buttonHandOver.Click += new System.EventHandler(this.buttonHandOver_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpload.Location = new System.Drawing.Point(811, 125);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(196, 23);
            this.buttonUpload.TabIndex = 17;
            this.buttonUpload.Text = "C-F4上传销售数据";
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // dataGridViewDetail
            // 
            this.dataGridViewDetail.AllowUserToAddRows = false;
            this.dataGridViewDetail.AllowUserToDeleteRows = false;
            this.dataGridViewDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDetail.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.单内序号,
            this.商品名称,
            this.计量单位,
            this.零售价,
            this.销售单价,
            this.销售数量,
            this.金额,
            this.商品内码});
            this.dataGridViewDetail.Location = new System.Drawing.Point(15, 23);
            this.dataGridViewDetail.Name = "dataGridViewDetail";
            this.dataGridViewDetail.ReadOnly = true;
            this.dataGridViewDetail.RowHeadersVisible = false;
            this.dataGridViewDetail.RowHeadersWidth = 11;
            this.dataGridViewDetail.RowTemplate.Height = 23;
            this.dataGridViewDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDetail.Size = new System.Drawing.Size(757, 533);
            this.dataGridViewDetail.TabIndex = 11;
            this.dataGridViewDetail.CurrentCellChanged += new System.EventHandler(this.dataGridViewDetail_CurrentCellChanged);
            this.dataGridViewDetail.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewDetail_ColumnWidthChanged);
            this.dataGridViewDetail.Resize += new System.EventHandler(this.dataGridViewDetail_Resize);
            this.dataGridViewDetail.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewDetail_ColumnAdded);
            this.dataGridViewDetail.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewDetail_ColumnRemoved);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.textBoxMerchandiseMemo);
            this.groupBox1.Controls.Add(this.dataGridViewDetail);
            this.groupBox1.Controls.Add(this.labelMemberPrepaid);
            this.groupBox1.Controls.Add(this.buttonInputSN);
            this.groupBox1.Controls.Add(this.labelOperatingMode);
            this.groupBox1.Controls.Add(this.buttonDailyCollect);
            this.groupBox1.Controls.Add(this.buttonCheckStorage);
            this.groupBox1.Controls.Add(this.buttonIntegral);
            this.groupBox1.Controls.Add(this.buttonModifySellID);
            this.groupBox1.Controls.Add(this.buttonBillDiscount);
            this.groupBox1.Controls.Add(this.buttonCal);
            this.groupBox1.Controls.Add(this.buttonPrintRegister);
            this.groupBox1.Controls.Add(this.labelCheckOut);
            this.groupBox1.Controls.Add(this.labelHandOver);
            this.groupBox1.Controls.Add(this.buttonHandOver);
            this.groupBox1.Controls.Add(this.labelOnCer);
            this.groupBox1.Controls.Add(this.labelGather);
            this.groupBox1.Controls.Add(this.labelReturn);
            this.groupBox1.Location = new System.Drawing.Point(12, 71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(789, 569);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "销售商品列表";
            // 
            // textBoxMerchandiseMemo
            // 
            this.textBoxMerchandiseMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMerchandiseMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMerchandiseMemo.Enabled = false;
            this.textBoxMerchandiseMemo.Location = new System.Drawing.Point(15, 502);
            this.textBoxMerchandiseMemo.Multiline = true;
            this.textBoxMerchandiseMemo.Name = "textBoxMerchandiseMemo";
            this.textBoxMerchandiseMemo.Size = new System.Drawing.Size(757, 54);
            this.textBoxMerchandiseMemo.TabIndex = 169;
            this.textBoxMerchandiseMemo.Visible = false;
            this.textBoxMerchandiseMemo.Leave += new System.EventHandler(this.textBoxMerchandiseMemo_Leave);
            this.textBoxMerchandiseMemo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMerchandiseMemo_KeyPress);
            // 
            // labelMemberPrepaid
            // 
            this.labelMemberPrepaid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMemberPrepaid.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelMemberPrepaid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMemberPrepaid.Location = new System.Drawing.Point(623, 0);
            this.labelMemberPrepaid.Name = "labelMemberPrepaid";
            this.labelMemberPrepaid.Size = new System.Drawing.Size(112, 21);
            this.labelMemberPrepaid.TabIndex = 168;
            this.labelMemberPrepaid.Text = "会员卡充值";
            this.labelMemberPrepaid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMemberPrepaid.Visible = false;
            // 
            // buttonInputSN
            // 
            this.buttonInputSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInputSN.Location = new System.Drawing.Point(400, 245);
            this.buttonInputSN.Name = "buttonInputSN";
            this.buttonInputSN.Size = new System.Drawing.Size(96, 23);
            this.buttonInputSN.TabIndex = 18;
            this.buttonInputSN.Text = "C-F9输入串号";
            this.buttonInputSN.Visible = false;
            this.buttonInputSN.Click += new System.EventHandler(this.buttonInputSN_Click);
            // 
            // labelOperatingMode
            // 
            this.labelOperatingMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOperatingMode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelOperatingMode.ForeColor = System.Drawing.Color.Red;
            this.labelOperatingMode.Location = new System.Drawing.Point(288, 0);
            this.labelOperatingMode.Name = "labelOperatingMode";
            this.labelOperatingMode.Size = new System.Drawing.Size(236, 21);
            this.labelOperatingMode.TabIndex = 12;
            this.labelOperatingMode.Text = "练习模式";
            this.labelOperatingMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelOperatingMode.Visible = false;
            // 
            // buttonCheckStorage
            // 
            this.buttonCheckStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckStorage.Location = new System.Drawing.Point(400, 216);
            this.buttonCheckStorage.Name = "buttonCheckStorage";
            this.buttonCheckStorage.Size = new System.Drawing.Size(96, 23);
            this.buttonCheckStorage.TabIndex = 49;
            this.buttonCheckStorage.Text = "C-F商品库存盘点";
            this.buttonCheckStorage.Visible = false;
            this.buttonCheckStorage.Click += new System.EventHandler(this.buttonCheckStorage_Click);
            // 
            // buttonIntegral
            // 
            this.buttonIntegral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonIntegral.Enabled = false;
            this.buttonIntegral.Location = new System.Drawing.Point(298, 158);
            this.buttonIntegral.Name = "buttonIntegral";
            this.buttonIntegral.Size = new System.Drawing.Size(96, 23);
            this.buttonIntegral.TabIndex = 50;
            this.buttonIntegral.Text = "A-F1查积分";
            this.buttonIntegral.Visible = false;
            this.buttonIntegral.Click += new System.EventHandler(this.buttonIntegral_Click);
            // 
            // buttonBillDiscount
            // 
            this.buttonBillDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBillDiscount.Enabled = false;
            this.buttonBillDiscount.Location = new System.Drawing.Point(502, 158);
            this.buttonBillDiscount.Name = "buttonBillDiscount";
            this.buttonBillDiscount.Size = new System.Drawing.Size(96, 23);
            this.buttonBillDiscount.TabIndex = 33;
            this.buttonBillDiscount.Text = "C-F1均摊多收或让利";
            this.buttonBillDiscount.Visible = false;
            this.buttonBillDiscount.Click += new System.EventHandler(this.buttonBillDiscount_Click);
            // 
            // buttonCal
            // 
            this.buttonCal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCal.Enabled = false;
            this.buttonCal.Location = new System.Drawing.Point(400, 158);
            this.buttonCal.Name = "buttonCal";
            this.buttonCal.Size = new System.Drawing.Size(96, 23);
            this.buttonCal.TabIndex = 34;
            this.buttonCal.Text = "A-F6计算器";
            this.buttonCal.Visible = false;
            this.buttonCal.Click += new System.EventHandler(this.buttonCal_Click);
            // 
            // labelCheckOut
            // 
            this.labelCheckOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCheckOut.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCheckOut.Location = new System.Drawing.Point(127, 381);
            this.labelCheckOut.Name = "labelCheckOut";
            this.labelCheckOut.Size = new System.Drawing.Size(56, 17);
            this.labelCheckOut.TabIndex = 166;
            this.labelCheckOut.Text = "未日结账";
            this.labelCheckOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCheckOut.Visible = false;
            // 
            // labelHandOver
            // 
            this.labelHandOver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelHandOver.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelHandOver.Location = new System.Drawing.Point(70, 381);
            this.labelHandOver.Name = "labelHandOver";
            this.labelHandOver.Size = new System.Drawing.Size(51, 17);
            this.labelHandOver.TabIndex = 167;
            this.labelHandOver.Text = "未交班";
            this.labelHandOver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHandOver.Visible = false;
            // 
            // labelOnCer
            // 
            this.labelOnCer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOnCer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelOnCer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOnCer.Location = new System.Drawing.Point(623, 0);
            this.labelOnCer.Name = "labelOnCer";
            this.labelOnCer.Size = new System.Drawing.Size(112, 21);
            this.labelOnCer.TabIndex = 15;
            this.labelOnCer.Text = "赊账";
            this.labelOnCer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelOnCer.Visible = false;
            // 
            // labelGather
            // 
            this.labelGather.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGather.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelGather.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelGather.Location = new System.Drawing.Point(623, 0);
            this.labelGather.Name = "labelGather";
            this.labelGather.Size = new System.Drawing.Size(112, 21);
            this.labelGather.TabIndex = 14;
            this.labelGather.Text = "收赊账款";
            this.labelGather.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelGather.Visible = false;
            // 
            // labelReturn
            // 
            this.labelReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReturn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelReturn.ForeColor = System.Drawing.Color.Red;
            this.labelReturn.Location = new System.Drawing.Point(623, 0);
            this.labelReturn.Name = "labelReturn";
            this.labelReturn.Size = new System.Drawing.Size(112, 20);
            this.labelReturn.TabIndex = 13;
            this.labelReturn.Text = "退货";
            this.labelReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelReturn.Visible = false;
            // 
            // buttonDownloadBaseInfo
            // 
            this.buttonDownloadBaseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDownloadBaseInfo.Location = new System.Drawing.Point(811, 101);
            this.buttonDownloadBaseInfo.Name = "buttonDownloadBaseInfo";
            this.buttonDownloadBaseInfo.Size = new System.Drawing.Size(196, 23);
            this.buttonDownloadBaseInfo.TabIndex = 15;
            this.buttonDownloadBaseInfo.Text = "C-F3下载销售用数据";
            this.buttonDownloadBaseInfo.Click += new System.EventHandler(this.buttonDownloadBaseInfo_Click);
            // 
            // buttonRecivableGather
            // 
            this.buttonRecivableGather.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRecivableGather.Location = new System.Drawing.Point(911, 268);
            this.buttonRecivableGather.Name = "buttonRecivableGather";
            this.buttonRecivableGather.Size = new System.Drawing.Size(96, 23);
            this.buttonRecivableGather.TabIndex = 37;
            this.buttonRecivableGather.Text = "C-F6收赊账款";
            this.buttonRecivableGather.Click += new System.EventHandler(this.buttonRecivableGather_Click);
            // 
            // buttonPractice
            // 
            this.buttonPractice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPractice.Location = new System.Drawing.Point(811, 460);
            this.buttonPractice.Name = "buttonPractice";
            this.buttonPractice.Size = new System.Drawing.Size(196, 23);
            this.buttonPractice.TabIndex = 90;
            this.buttonPractice.Text = "C-F10打开练习模式";
            this.buttonPractice.Click += new System.EventHandler(this.buttonPractice_Click);
            // 
            // buttonReturn
            // 
            this.buttonReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReturn.Location = new System.Drawing.Point(911, 316);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.Size = new System.Drawing.Size(96, 23);
            this.buttonReturn.TabIndex = 41;
            this.buttonReturn.Text = "C-F7退货";
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // buttonNextBill
            // 
            this.buttonNextBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNextBill.Location = new System.Drawing.Point(911, 340);
            this.buttonNextBill.Name = "buttonNextBill";
            this.buttonNextBill.Size = new System.Drawing.Size(96, 23);
            this.buttonNextBill.TabIndex = 43;
            this.buttonNextBill.Text = "PgDn后一单";
            this.buttonNextBill.Click += new System.EventHandler(this.buttonNextBill_Click);
            // 
            // buttonPreBill
            // 
            this.buttonPreBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreBill.Location = new System.Drawing.Point(811, 340);
            this.buttonPreBill.Name = "buttonPreBill";
            this.buttonPreBill.Size = new System.Drawing.Size(96, 23);
            this.buttonPreBill.TabIndex = 42;
            this.buttonPreBill.Text = "PgUp前一单";
            this.buttonPreBill.Click += new System.EventHandler(this.buttonPreBill_Click);
            // 
            // buttonBillList
            // 
            this.buttonBillList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBillList.Location = new System.Drawing.Point(811, 292);
            this.buttonBillList.Name = "buttonBillList";
            this.buttonBillList.Size = new System.Drawing.Size(96, 23);
            this.buttonBillList.TabIndex = 38;
            this.buttonBillList.Text = "C-F12查小票";
            this.buttonBillList.Click += new System.EventHandler(this.buttonBillList_Click);
            // 
            // labelPOSID
            // 
            this.labelPOSID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPOSID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelPOSID.Location = new System.Drawing.Point(2, 667);
            this.labelPOSID.Name = "labelPOSID";
            this.labelPOSID.Size = new System.Drawing.Size(100, 17);
            this.labelPOSID.TabIndex = 16;
            this.labelPOSID.Text = "本机编号";
            this.labelPOSID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWarehouse
            // 
            this.labelWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelWarehouse.Location = new System.Drawing.Point(103, 667);
            this.labelWarehouse.Name = "labelWarehouse";
            this.labelWarehouse.Size = new System.Drawing.Size(217, 17);
            this.labelWarehouse.TabIndex = 163;
            this.labelWarehouse.Text = "所属店铺/仓库";
            this.labelWarehouse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBlank
            // 
            this.labelBlank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBlank.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBlank.Location = new System.Drawing.Point(473, 667);
            this.labelBlank.Name = "labelBlank";
            this.labelBlank.Size = new System.Drawing.Size(259, 17);
            this.labelBlank.TabIndex = 164;
            this.labelBlank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUpLoad
            // 
            this.labelUpLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUpLoad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelUpLoad.Location = new System.Drawing.Point(321, 667);
            this.labelUpLoad.Name = "labelUpLoad";
            this.labelUpLoad.Size = new System.Drawing.Size(151, 17);
            this.labelUpLoad.TabIndex = 165;
            this.labelUpLoad.Text = "未上传销售数据";
            this.labelUpLoad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCheckPrice
            // 
            this.buttonCheckPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckPrice.Location = new System.Drawing.Point(911, 364);
            this.buttonCheckPrice.Name = "buttonCheckPrice";
            this.buttonCheckPrice.Size = new System.Drawing.Size(96, 23);
            this.buttonCheckPrice.TabIndex = 60;
            this.buttonCheckPrice.Text = "A-F2消费历史";
            this.buttonCheckPrice.Click += new System.EventHandler(this.buttonCheckPrice_Click);
            // 
            // labelMemberInfo
            // 
            this.labelMemberInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelMemberInfo.Location = new System.Drawing.Point(181, 43);
            this.labelMemberInfo.Name = "labelMemberInfo";
            this.labelMemberInfo.Size = new System.Drawing.Size(221, 14);
            this.labelMemberInfo.TabIndex = 169;
            this.labelMemberInfo.Text = "刘德华[高级会员]";
            this.labelMemberInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMemberInfo.Visible = false;
            this.labelMemberInfo.Click += new System.EventHandler(this.labelMemberInfo_Click);
            // 
            // buttonBuyer
            // 
            this.buttonBuyer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBuyer.Location = new System.Drawing.Point(811, 364);
            this.buttonBuyer.Name = "buttonBuyer";
            this.buttonBuyer.Size = new System.Drawing.Size(96, 23);
            this.buttonBuyer.TabIndex = 45;
            this.buttonBuyer.Text = "C-F8查会员";
            this.buttonBuyer.Click += new System.EventHandler(this.buttonBuyer_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 646);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(533, 12);
            this.label6.TabIndex = 170;
            this.label6.Text = "提示：如果您需要使用查库存和会员管理的相关功能（包括查会员、消费历史），请保证网络连通。";
            // 
            // buttonLock
            // 
            this.buttonLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLock.Location = new System.Drawing.Point(911, 388);
            this.buttonLock.Name = "buttonLock";
            this.buttonLock.Size = new System.Drawing.Size(96, 23);
            this.buttonLock.TabIndex = 76;
            this.buttonLock.Text = "A-F5锁定";
            this.buttonLock.Click += new System.EventHandler(this.buttonLock_Click);
            // 
            // buttonPOSSummary
            // 
            this.buttonPOSSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPOSSummary.Location = new System.Drawing.Point(811, 388);
            this.buttonPOSSummary.Name = "buttonPOSSummary";
            this.buttonPOSSummary.Size = new System.Drawing.Size(96, 23);
            this.buttonPOSSummary.TabIndex = 74;
            this.buttonPOSSummary.Text = "A-F4销售汇总";
            this.buttonPOSSummary.Click += new System.EventHandler(this.buttonPOSSummary_Click);
            // 
            // buttonCheckMerchandiseStorage
            // 
            this.buttonCheckMerchandiseStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckMerchandiseStorage.Location = new System.Drawing.Point(811, 412);
            this.buttonCheckMerchandiseStorage.Name = "buttonCheckMerchandiseStorage";
            this.buttonCheckMerchandiseStorage.Size = new System.Drawing.Size(96, 23);
            this.buttonCheckMerchandiseStorage.TabIndex = 78;
            this.buttonCheckMerchandiseStorage.Text = "A-F6查库存";
            this.buttonCheckMerchandiseStorage.Click += new System.EventHandler(this.buttonCheckMerchandiseStorage_Click);
            // 
            // labelOnlineState
            // 
            this.labelOnlineState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOnlineState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelOnlineState.Location = new System.Drawing.Point(733, 667);
            this.labelOnlineState.Name = "labelOnlineState";
            this.labelOnlineState.Size = new System.Drawing.Size(143, 17);
            this.labelOnlineState.TabIndex = 171;
            this.labelOnlineState.Text = "本机当前状态：离线销售";
            this.labelOnlineState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelAD
            // 
            this.toolStripStatusLabelAD.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelAD.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.toolStripStatusLabelAD.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelAD.Name = "toolStripStatusLabelAD";
            this.toolStripStatusLabelAD.Size = new System.Drawing.Size(177, 17);
            this.toolStripStatusLabelAD.Text = "生财宝  全心全意为小商户服务";
            this.toolStripStatusLabelAD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelAD.MouseEnter += new System.EventHandler(this.toolStripStatusLabelAD_MouseEnter);
            this.toolStripStatusLabelAD.MouseLeave += new System.EventHandler(this.toolStripStatusLabelAD_MouseLeave);
            this.toolStripStatusLabelAD.Click += new System.EventHandler(this.toolStripStatusLabelAD_Click);
            // 
            // statusStripAD
            // 
            this.statusStripAD.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.statusStripAD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelAD});
            this.statusStripAD.Location = new System.Drawing.Point(0, 686);
            this.statusStripAD.Name = "statusStripAD";
            this.statusStripAD.Size = new System.Drawing.Size(1020, 22);
            this.statusStripAD.SizingGrip = false;
            this.statusStripAD.TabIndex = 172;
            this.statusStripAD.Resize += new System.EventHandler(this.statusStripAD_Resize);
            // 
            // buttonOpenMoneyBox
            // 
            this.buttonOpenMoneyBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenMoneyBox.Location = new System.Drawing.Point(911, 412);
            this.buttonOpenMoneyBox.Name = "buttonOpenMoneyBox";
            this.buttonOpenMoneyBox.Size = new System.Drawing.Size(96, 23);
            this.buttonOpenMoneyBox.TabIndex = 80;
            this.buttonOpenMoneyBox.Text = "A-F7开钱箱";
            this.buttonOpenMoneyBox.Click += new System.EventHandler(this.buttonOpenMoneyBox_Click);
            // 
            // timerCustomMonitorClock
            // 
            this.timerCustomMonitorClock.Interval = 1000;
            this.timerCustomMonitorClock.Tick += new System.EventHandler(this.timerCustomMonitorClock_Tick);
            // 
            // buttonChangeUser
            // 
            this.buttonChangeUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChangeUser.Location = new System.Drawing.Point(811, 484);
            this.buttonChangeUser.Name = "buttonChangeUser";
            this.buttonChangeUser.Size = new System.Drawing.Size(196, 23);
            this.buttonChangeUser.TabIndex = 95;
            this.buttonChangeUser.Text = "A-F8切换登录员工";
            this.buttonChangeUser.Click += new System.EventHandler(this.buttonChangeUser_Click);
            // 
            // labelSNTip
            // 
            this.labelSNTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSNTip.AutoSize = true;
            this.labelSNTip.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelSNTip.Location = new System.Drawing.Point(707, 646);
            this.labelSNTip.Name = "labelSNTip";
            this.labelSNTip.Size = new System.Drawing.Size(311, 12);
            this.labelSNTip.TabIndex = 174;
            this.labelSNTip.Text = "Ctrl+F9键输入商品串号进行销售（此功能需联网使用）。";
            // 
            // labelClock
            // 
            this.labelClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelClock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelClock.Location = new System.Drawing.Point(877, 667);
            this.labelClock.Name = "labelClock";
            this.labelClock.Size = new System.Drawing.Size(141, 17);
            this.labelClock.TabIndex = 175;
            this.labelClock.Text = "当前日期时间";
            this.labelClock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonMemberPrepaid
            // 
            this.buttonMemberPrepaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMemberPrepaid.Location = new System.Drawing.Point(811, 436);
            this.buttonMemberPrepaid.Name = "buttonMemberPrepaid";
            this.buttonMemberPrepaid.Size = new System.Drawing.Size(196, 23);
            this.buttonMemberPrepaid.TabIndex = 85;
            this.buttonMemberPrepaid.Text = "C-F11会员卡充值";
            this.buttonMemberPrepaid.Click += new System.EventHandler(this.buttonMemberPrepaid_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(811, 508);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(96, 23);
            this.buttonHelp.TabIndex = 96;
            this.buttonHelp.Text = "A-F9视屏教学";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonHandOverCash
            // 
            this.buttonHandOverCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHandOverCash.Location = new System.Drawing.Point(911, 508);
            this.buttonHandOverCash.Name = "buttonHandOverCash";
            this.buttonHandOverCash.Size = new System.Drawing.Size(96, 23);
            this.buttonHandOverCash.TabIndex = 97;
            this.buttonHandOverCash.Text = "A-F10结营业款";
            this.buttonHandOverCash.Click += new System.EventHandler(this.buttonHandOverCash_Click);
            // 
            // buttonChat
            // 
            this.buttonChat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChat.Location = new System.Drawing.Point(811, 532);
            this.buttonChat.Name = "buttonChat";
            this.buttonChat.Size = new System.Drawing.Size(196, 23);
            this.buttonChat.TabIndex = 98;
            this.buttonChat.Text = "A-F11 客服在线聊";
            this.buttonChat.Click += new System.EventHandler(this.buttonChat_Click);
            // 
            // timerNeedDownloadBaseInfoNotice
            // 
            this.timerNeedDownloadBaseInfoNotice.Interval = 1000;
            this.timerNeedDownloadBaseInfoNotice.Tick += new System.EventHandler(this.timerNeedDownloadBaseInfoNotice_Tick);
            // 
            // timerChat
            // 
            this.timerChat.Interval = 300000;
            this.timerChat.Tick += new System.EventHandler(this.timerChat_Tick);
            // 
            // timerChangeColor
            // 
            this.timerChangeColor.Interval = 500;
            this.timerChangeColor.Tick += new System.EventHandler(this.timerChangeColor_Tick);
            // 
            // buttonQQ
            // 
            this.buttonQQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonQQ.Location = new System.Drawing.Point(811, 556);
            this.buttonQQ.Name = "buttonQQ";
            this.buttonQQ.Size = new System.Drawing.Size(196, 23);
            this.buttonQQ.TabIndex = 100;
            this.buttonQQ.Text = "A-F12 QQ语音客服";
            this.buttonQQ.UseVisualStyleBackColor = true;
            this.buttonQQ.Visible = false;
            this.buttonQQ.Click += new System.EventHandler(this.buttonQQ_Click);
            // 
            // labelPicture
            // 
            this.labelPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPicture.AutoSize = true;
            this.labelPicture.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelPicture.Location = new System.Drawing.Point(549, 646);
            this.labelPicture.Name = "labelPicture";
            this.labelPicture.Size = new System.Drawing.Size(107, 12);
            this.labelPicture.TabIndex = 176;
            this.labelPicture.Text = "Alt+P显示商品图片";
            // 
            // 单内序号
            // 
            this.单内序号.DataPropertyName = "单内序号";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.单内序号.DefaultCellStyle = dataGridViewCellStyle2;
            this.单内序号.HeaderText = "序号";
            this.单内序号.Name = "单内序号";
            this.单内序号.ReadOnly = true;
            this.单内序号.Width = 50;
            // 
            // 商品名称
            // 
            this.商品名称.DataPropertyName = "商品名称";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.商品名称.DefaultCellStyle = dataGridViewCellStyle3;
            this.商品名称.HeaderText = "商品";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            this.商品名称.Width = 260;
            // 
            // 计量单位
            // 
            this.计量单位.DataPropertyName = "计量单位";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.计量单位.DefaultCellStyle = dataGridViewCellStyle4;
            this.计量单位.FillWeight = 50F;
            this.计量单位.HeaderText = "单位";
            this.计量单位.Name = "计量单位";
            this.计量单位.ReadOnly = true;
            this.计量单位.Width = 50;
            // 
            // 零售价
            // 
            this.零售价.DataPropertyName = "零售价";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "0.00####";
            dataGridViewCellStyle5.NullValue = null;
            this.零售价.DefaultCellStyle = dataGridViewCellStyle5;
            this.零售价.HeaderText = "零售价";
            this.零售价.Name = "零售价";
            this.零售价.ReadOnly = true;
            // 
            // 销售单价
            // 
            this.销售单价.DataPropertyName = "销售单价";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "0.00####";
            dataGridViewCellStyle6.NullValue = null;
            this.销售单价.DefaultCellStyle = dataGridViewCellStyle6;
            this.销售单价.HeaderText = "实际售价";
            this.销售单价.Name = "销售单价";
            this.销售单价.ReadOnly = true;
            // 
            // 销售数量
            // 
            this.销售数量.DataPropertyName = "销售数量";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "0.######";
            dataGridViewCellStyle7.NullValue = null;
            this.销售数量.DefaultCellStyle = dataGridViewCellStyle7;
            this.销售数量.FillWeight = 50F;
            this.销售数量.HeaderText = "数量";
            this.销售数量.Name = "销售数量";
            this.销售数量.ReadOnly = true;
            this.销售数量.Width = 50;
            // 
            // 金额
            // 
            this.金额.DataPropertyName = "金额";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "0.00####";
            dataGridViewCellStyle8.NullValue = null;
            this.金额.DefaultCellStyle = dataGridViewCellStyle8;
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.金额.ReadOnly = true;
            // 
            // 商品内码
            // 
            this.商品内码.DataPropertyName = "商品内码";
            this.商品内码.HeaderText = "商品内码";
            this.商品内码.Name = "商品内码";
            this.商品内码.ReadOnly = true;
            this.商品内码.Visible = false;
            this.商品内码.Width = 5;
            // 
            // FormPOSMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 708);
            this.Controls.Add(this.labelPicture);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelClock);
            this.Controls.Add(this.labelSNTip);
            this.Controls.Add(this.statusStripAD);
            this.Controls.Add(this.labelOnlineState);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelMemberInfo);
            this.Controls.Add(this.labelUpLoad);
            this.Controls.Add(this.labelBlank);
            this.Controls.Add(this.labelWarehouse);
            this.Controls.Add(this.labelPOSID);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxCustom);
            this.Controls.Add(this.textBoxDiscount);
            this.Controls.Add(this.textBoxMerchandiseCode);
            this.Controls.Add(this.textBoxSellID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCheckMerchandiseStorage);
            this.Controls.Add(this.buttonPOSSummary);
            this.Controls.Add(this.buttonBuyer);
            this.Controls.Add(this.buttonBillList);
            this.Controls.Add(this.buttonPreBill);
            this.Controls.Add(this.buttonResume);
            this.Controls.Add(this.buttonOnCredit);
            this.Controls.Add(this.buttonInputMerchandise);
            this.Controls.Add(this.buttonNewCustom);
            this.Controls.Add(this.buttonDeleteRow);
            this.Controls.Add(this.buttonChangeUser);
            this.Controls.Add(this.buttonOpenMoneyBox);
            this.Controls.Add(this.buttonLock);
            this.Controls.Add(this.buttonCheckPrice);
            this.Controls.Add(this.buttonNextBill);
            this.Controls.Add(this.buttonReturn);
            this.Controls.Add(this.buttonRecivableGather);
            this.Controls.Add(this.buttonDownloadBaseInfo);
            this.Controls.Add(this.buttonSelectMerchandise);
            this.Controls.Add(this.buttonSystemParameter);
            this.Controls.Add(this.buttonDeleteBill);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonInputAmount);
            this.Controls.Add(this.buttonCheckOut);
            this.Controls.Add(this.buttonUpload);
            this.Controls.Add(this.buttonPractice);
            this.Controls.Add(this.buttonMemberPrepaid);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonHandOverCash);
            this.Controls.Add(this.buttonChat);
            this.Controls.Add(this.buttonQQ);
            this.Controls.Add(this.buttonQuit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPOSMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生财宝 V2008 - POS销售";
            this.Activated += new System.EventHandler(this.FormPOSMain_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormPOSMain_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPOSMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPOSMain_KeyDown);
            this.Load += new System.EventHandler(this.FormPOSMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStripAD.ResumeLayout(false);
            this.statusStripAD.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
