namespace ClassLibraryMerchandiseOperation.Sell
{
    partial class FormInputSell
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxBaseInfo = new System.Windows.Forms.GroupBox();
            this.groupBoxDetailInfo = new System.Windows.Forms.GroupBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.新增进货商品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改进货商品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除进货商品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单内序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.计量单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.零售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.折扣率 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.销售单价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.销售数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSellID = new System.Windows.Forms.Label();
            this.textBoxSellID = new System.Windows.Forms.TextBox();
            this.buttonCheckSellIDDup = new System.Windows.Forms.Button();
            this.buttonNewSellID = new System.Windows.Forms.Button();
            this.labelSellDate = new System.Windows.Forms.Label();
            this.dateTimePickerSellDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxReturn = new System.Windows.Forms.CheckBox();
            this.labelBuyerTip = new System.Windows.Forms.Label();
            this.comboBoxBuyer = new System.Windows.Forms.ComboBox();
            this.buttonManagementBuyer = new System.Windows.Forms.Button();
            this.labelWarehouse = new System.Windows.Forms.Label();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.buttonManagementWarehouse = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxStaff = new System.Windows.Forms.ComboBox();
            this.buttonManagementStaff = new System.Windows.Forms.Button();
            this.labelMoneyAccount = new System.Windows.Forms.Label();
            this.comboBoxAccount = new System.Windows.Forms.ComboBox();
            this.buttonManagementAccount = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.labelNameTip = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelLevelTip = new System.Windows.Forms.Label();
            this.labelLevel = new System.Windows.Forms.Label();
            this.labelTotalIntegralTip = new System.Windows.Forms.Label();
            this.labelTotalIntegral = new System.Windows.Forms.Label();
            this.labelUsageIntegralTip = new System.Windows.Forms.Label();
            this.labelUsageIntegral = new System.Windows.Forms.Label();
            this.labelGetIntegralTip = new System.Windows.Forms.Label();
            this.labelGetIntegral = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelBargainerName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelDRBalanceBefore = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelDR = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelDRBalance = new System.Windows.Forms.Label();
            this.buttonNewDetail = new System.Windows.Forms.Button();
            this.buttonModifyDetail = new System.Windows.Forms.Button();
            this.buttonDeleteDetail = new System.Windows.Forms.Button();
            this.buttonDiscount = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.labelPayMoney = new System.Windows.Forms.Label();
            this.textBoxGatherMoney = new System.Windows.Forms.TextBox();
            this.checkBoxKeepInfo = new System.Windows.Forms.CheckBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.buttonPrintPreview = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonSaveNew = new System.Windows.Forms.Button();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelTitle
            //
            this.labelTitle.Location = new System.Drawing.Point(300, 8);
            this.labelTitle.AutoSize = true;
            this.labelTitle.Text = "销售单";
            this.Controls.Add(this.labelTitle);
            //
            // labelSellID
            //
            this.labelSellID.Location = new System.Drawing.Point(10, 22);
            this.labelSellID.AutoSize = true;
            this.labelSellID.Text = "单据编号";
            this.groupBoxBaseInfo.Controls.Add(this.labelSellID);
            //
            // textBoxSellID
            //
            this.textBoxSellID.Location = new System.Drawing.Point(80, 18);
            this.textBoxSellID.Size = new System.Drawing.Size(150, 20);
            this.textBoxSellID.Leave += new System.EventHandler(this.textBoxSellID_Leave);
            this.textBoxSellID.TextChanged += new System.EventHandler(this.textBoxSellID_TextChanged);
            this.groupBoxBaseInfo.Controls.Add(this.textBoxSellID);
            //
            // buttonCheckSellIDDup
            //
            this.buttonCheckSellIDDup.Location = new System.Drawing.Point(235, 17);
            this.buttonCheckSellIDDup.Size = new System.Drawing.Size(50, 23);
            this.buttonCheckSellIDDup.Text = "查重";
            this.buttonCheckSellIDDup.Click += new System.EventHandler(this.buttonCheckSellIDDup_Click);
            this.groupBoxBaseInfo.Controls.Add(this.buttonCheckSellIDDup);
            //
            // buttonNewSellID
            //
            this.buttonNewSellID.Location = new System.Drawing.Point(290, 17);
            this.buttonNewSellID.Size = new System.Drawing.Size(60, 23);
            this.buttonNewSellID.Text = "新编号";
            this.buttonNewSellID.Click += new System.EventHandler(this.buttonNewSellID_Click);
            this.groupBoxBaseInfo.Controls.Add(this.buttonNewSellID);
            //
            // labelSellDate
            //
            this.labelSellDate.Location = new System.Drawing.Point(360, 22);
            this.labelSellDate.AutoSize = true;
            this.labelSellDate.Text = "销售日期";
            this.groupBoxBaseInfo.Controls.Add(this.labelSellDate);
            //
            // dateTimePickerSellDate
            //
            this.dateTimePickerSellDate.Location = new System.Drawing.Point(430, 18);
            this.dateTimePickerSellDate.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerSellDate.ValueChanged += new System.EventHandler(this.dateTimePickerSellDate_ValueChanged);
            this.groupBoxBaseInfo.Controls.Add(this.dateTimePickerSellDate);
            //
            // checkBoxReturn
            //
            this.checkBoxReturn.Location = new System.Drawing.Point(600, 18);
            this.checkBoxReturn.Size = new System.Drawing.Size(60, 20);
            this.checkBoxReturn.Text = "退货";
            this.checkBoxReturn.CheckedChanged += new System.EventHandler(this.checkBoxReturn_CheckedChanged);
            this.groupBoxBaseInfo.Controls.Add(this.checkBoxReturn);
            //
            // labelBuyerTip
            //
            this.labelBuyerTip.Location = new System.Drawing.Point(10, 52);
            this.labelBuyerTip.AutoSize = true;
            this.labelBuyerTip.Text = "顾客/会员";
            this.groupBoxBaseInfo.Controls.Add(this.labelBuyerTip);
            //
            // comboBoxBuyer
            //
            this.comboBoxBuyer.Location = new System.Drawing.Point(80, 48);
            this.comboBoxBuyer.Size = new System.Drawing.Size(150, 20);
            this.comboBoxBuyer.Enter += new System.EventHandler(this.comboBoxBuyer_Enter);
            this.comboBoxBuyer.Leave += new System.EventHandler(this.comboBoxBuyer_Leave);
            this.comboBoxBuyer.SelectedIndexChanged += new System.EventHandler(this.comboBoxBuyer_SelectedIndexChanged);
            this.comboBoxBuyer.TextChanged += new System.EventHandler(this.comboBoxBuyer_TextChanged);
            this.groupBoxBaseInfo.Controls.Add(this.comboBoxBuyer);
            //
            // buttonManagementBuyer
            //
            this.buttonManagementBuyer.Location = new System.Drawing.Point(235, 47);
            this.buttonManagementBuyer.Size = new System.Drawing.Size(30, 23);
            this.buttonManagementBuyer.Text = "...";
            this.buttonManagementBuyer.Click += new System.EventHandler(this.buttonManagementBuyer_Click);
            this.groupBoxBaseInfo.Controls.Add(this.buttonManagementBuyer);
            //
            // labelWarehouse
            //
            this.labelWarehouse.Location = new System.Drawing.Point(280, 52);
            this.labelWarehouse.AutoSize = true;
            this.labelWarehouse.Text = "仓库";
            this.groupBoxBaseInfo.Controls.Add(this.labelWarehouse);
            //
            // comboBoxWarehouse
            //
            this.comboBoxWarehouse.Location = new System.Drawing.Point(330, 48);
            this.comboBoxWarehouse.Size = new System.Drawing.Size(120, 20);
            this.comboBoxWarehouse.SelectedIndexChanged += new System.EventHandler(this.comboBoxWarehouse_SelectedIndexChanged);
            this.groupBoxBaseInfo.Controls.Add(this.comboBoxWarehouse);
            //
            // buttonManagementWarehouse
            //
            this.buttonManagementWarehouse.Location = new System.Drawing.Point(455, 47);
            this.buttonManagementWarehouse.Size = new System.Drawing.Size(30, 23);
            this.buttonManagementWarehouse.Text = "...";
            this.buttonManagementWarehouse.Click += new System.EventHandler(this.buttonManagementWarehouse_Click);
            this.groupBoxBaseInfo.Controls.Add(this.buttonManagementWarehouse);
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(500, 52);
            this.label4.AutoSize = true;
            this.label4.Text = "收款员";
            this.groupBoxBaseInfo.Controls.Add(this.label4);
            //
            // comboBoxStaff
            //
            this.comboBoxStaff.Location = new System.Drawing.Point(550, 48);
            this.comboBoxStaff.Size = new System.Drawing.Size(120, 20);
            this.comboBoxStaff.Enter += new System.EventHandler(this.comboBoxStaff_Enter);
            this.comboBoxStaff.Leave += new System.EventHandler(this.comboBoxStaff_Leave);
            this.comboBoxStaff.SelectedIndexChanged += new System.EventHandler(this.comboBoxStaff_SelectedIndexChanged);
            this.comboBoxStaff.TextChanged += new System.EventHandler(this.comboBoxStaff_TextChanged);
            this.groupBoxBaseInfo.Controls.Add(this.comboBoxStaff);
            //
            // buttonManagementStaff
            //
            this.buttonManagementStaff.Location = new System.Drawing.Point(675, 47);
            this.buttonManagementStaff.Size = new System.Drawing.Size(30, 23);
            this.buttonManagementStaff.Text = "...";
            this.buttonManagementStaff.Click += new System.EventHandler(this.buttonManagementStaff_Click);
            this.groupBoxBaseInfo.Controls.Add(this.buttonManagementStaff);
            //
            // labelMoneyAccount
            //
            this.labelMoneyAccount.Location = new System.Drawing.Point(10, 82);
            this.labelMoneyAccount.AutoSize = true;
            this.labelMoneyAccount.Text = "收款账户";
            this.groupBoxBaseInfo.Controls.Add(this.labelMoneyAccount);
            //
            // comboBoxAccount
            //
            this.comboBoxAccount.Location = new System.Drawing.Point(80, 78);
            this.comboBoxAccount.Size = new System.Drawing.Size(150, 20);
            this.comboBoxAccount.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccount_SelectedIndexChanged);
            this.groupBoxBaseInfo.Controls.Add(this.comboBoxAccount);
            //
            // buttonManagementAccount
            //
            this.buttonManagementAccount.Location = new System.Drawing.Point(235, 77);
            this.buttonManagementAccount.Size = new System.Drawing.Size(30, 23);
            this.buttonManagementAccount.Text = "...";
            this.buttonManagementAccount.Click += new System.EventHandler(this.buttonManagementAccount_Click);
            this.groupBoxBaseInfo.Controls.Add(this.buttonManagementAccount);
            //
            // label9
            //
            this.label9.Location = new System.Drawing.Point(280, 82);
            this.label9.AutoSize = true;
            this.label9.Text = "备注";
            this.groupBoxBaseInfo.Controls.Add(this.label9);
            //
            // textBoxMemo
            //
            this.textBoxMemo.Location = new System.Drawing.Point(330, 78);
            this.textBoxMemo.Size = new System.Drawing.Size(375, 20);
            this.textBoxMemo.Leave += new System.EventHandler(this.textBoxMemo_Leave);
            this.textBoxMemo.TextChanged += new System.EventHandler(this.textBoxMemo_TextChanged);
            this.groupBoxBaseInfo.Controls.Add(this.textBoxMemo);
            //
            // labelNameTip
            //
            this.labelNameTip.Location = new System.Drawing.Point(10, 108);
            this.labelNameTip.AutoSize = true;
            this.labelNameTip.Text = "姓名";
            this.groupBoxBaseInfo.Controls.Add(this.labelNameTip);
            //
            // labelName
            //
            this.labelName.Location = new System.Drawing.Point(50, 108);
            this.labelName.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelName);
            //
            // labelLevelTip
            //
            this.labelLevelTip.Location = new System.Drawing.Point(135, 108);
            this.labelLevelTip.AutoSize = true;
            this.labelLevelTip.Text = "等级";
            this.groupBoxBaseInfo.Controls.Add(this.labelLevelTip);
            //
            // labelLevel
            //
            this.labelLevel.Location = new System.Drawing.Point(175, 108);
            this.labelLevel.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelLevel);
            //
            // labelTotalIntegralTip
            //
            this.labelTotalIntegralTip.Location = new System.Drawing.Point(240, 108);
            this.labelTotalIntegralTip.AutoSize = true;
            this.labelTotalIntegralTip.Text = "累计积分";
            this.groupBoxBaseInfo.Controls.Add(this.labelTotalIntegralTip);
            //
            // labelTotalIntegral
            //
            this.labelTotalIntegral.Location = new System.Drawing.Point(300, 108);
            this.labelTotalIntegral.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelTotalIntegral);
            //
            // labelUsageIntegralTip
            //
            this.labelUsageIntegralTip.Location = new System.Drawing.Point(375, 108);
            this.labelUsageIntegralTip.AutoSize = true;
            this.labelUsageIntegralTip.Text = "可用积分";
            this.groupBoxBaseInfo.Controls.Add(this.labelUsageIntegralTip);
            //
            // labelUsageIntegral
            //
            this.labelUsageIntegral.Location = new System.Drawing.Point(435, 108);
            this.labelUsageIntegral.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelUsageIntegral);
            //
            // labelGetIntegralTip
            //
            this.labelGetIntegralTip.Location = new System.Drawing.Point(510, 108);
            this.labelGetIntegralTip.AutoSize = true;
            this.labelGetIntegralTip.Text = "本单积分";
            this.groupBoxBaseInfo.Controls.Add(this.labelGetIntegralTip);
            //
            // labelGetIntegral
            //
            this.labelGetIntegral.Location = new System.Drawing.Point(570, 108);
            this.labelGetIntegral.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelGetIntegral);
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(10, 130);
            this.label2.AutoSize = true;
            this.label2.Text = "单位";
            this.groupBoxBaseInfo.Controls.Add(this.label2);
            //
            // labelBargainerName
            //
            this.labelBargainerName.Location = new System.Drawing.Point(50, 130);
            this.labelBargainerName.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelBargainerName);
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(175, 130);
            this.label5.AutoSize = true;
            this.label5.Text = "上次余额";
            this.groupBoxBaseInfo.Controls.Add(this.label5);
            //
            // labelDRBalanceBefore
            //
            this.labelDRBalanceBefore.Location = new System.Drawing.Point(235, 130);
            this.labelDRBalanceBefore.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelDRBalanceBefore);
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(320, 130);
            this.label7.AutoSize = true;
            this.label7.Text = "本次应收";
            this.groupBoxBaseInfo.Controls.Add(this.label7);
            //
            // labelDR
            //
            this.labelDR.Location = new System.Drawing.Point(380, 130);
            this.labelDR.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelDR);
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(465, 130);
            this.label8.AutoSize = true;
            this.label8.Text = "累计余额";
            this.groupBoxBaseInfo.Controls.Add(this.label8);
            //
            // labelDRBalance
            //
            this.labelDRBalance.Location = new System.Drawing.Point(525, 130);
            this.labelDRBalance.AutoSize = true;
            this.groupBoxBaseInfo.Controls.Add(this.labelDRBalance);
            //
            // buttonNewDetail
            //
            this.buttonNewDetail.Location = new System.Drawing.Point(10, 18);
            this.buttonNewDetail.Size = new System.Drawing.Size(70, 23);
            this.buttonNewDetail.Text = "新增";
            this.buttonNewDetail.Click += new System.EventHandler(this.buttonNewDetail_Click);
            this.groupBoxDetailInfo.Controls.Add(this.buttonNewDetail);
            //
            // buttonModifyDetail
            //
            this.buttonModifyDetail.Location = new System.Drawing.Point(85, 18);
            this.buttonModifyDetail.Size = new System.Drawing.Size(70, 23);
            this.buttonModifyDetail.Text = "修改";
            this.buttonModifyDetail.Click += new System.EventHandler(this.buttonModifyDetail_Click);
            this.groupBoxDetailInfo.Controls.Add(this.buttonModifyDetail);
            //
            // buttonDeleteDetail
            //
            this.buttonDeleteDetail.Location = new System.Drawing.Point(160, 18);
            this.buttonDeleteDetail.Size = new System.Drawing.Size(70, 23);
            this.buttonDeleteDetail.Text = "删除";
            this.buttonDeleteDetail.Click += new System.EventHandler(this.buttonDeleteDetail_Click);
            this.groupBoxDetailInfo.Controls.Add(this.buttonDeleteDetail);
            //
            // buttonDiscount
            //
            this.buttonDiscount.Location = new System.Drawing.Point(235, 18);
            this.buttonDiscount.Size = new System.Drawing.Size(80, 23);
            this.buttonDiscount.Text = "整单折扣";
            this.buttonDiscount.Click += new System.EventHandler(this.buttonDiscount_Click);
            this.groupBoxDetailInfo.Controls.Add(this.buttonDiscount);
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(10, 490);
            this.label6.AutoSize = true;
            this.label6.Text = "总金额";
            this.Controls.Add(this.label6);
            //
            // textBoxMoney
            //
            this.textBoxMoney.Location = new System.Drawing.Point(60, 486);
            this.textBoxMoney.Size = new System.Drawing.Size(100, 20);
            this.textBoxMoney.TextChanged += new System.EventHandler(this.textBoxMoney_TextChanged);
            this.Controls.Add(this.textBoxMoney);
            //
            // labelPayMoney
            //
            this.labelPayMoney.Location = new System.Drawing.Point(170, 490);
            this.labelPayMoney.AutoSize = true;
            this.labelPayMoney.Text = "收款金额";
            this.Controls.Add(this.labelPayMoney);
            //
            // textBoxGatherMoney
            //
            this.textBoxGatherMoney.Location = new System.Drawing.Point(230, 486);
            this.textBoxGatherMoney.Size = new System.Drawing.Size(100, 20);
            this.textBoxGatherMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxGatherMoney_KeyDown);
            this.textBoxGatherMoney.Leave += new System.EventHandler(this.textBoxGatherMoney_Leave);
            this.textBoxGatherMoney.TextChanged += new System.EventHandler(this.textBoxGatherMoney_TextChanged);
            this.Controls.Add(this.textBoxGatherMoney);
            //
            // checkBoxKeepInfo
            //
            this.checkBoxKeepInfo.Location = new System.Drawing.Point(340, 486);
            this.checkBoxKeepInfo.Size = new System.Drawing.Size(80, 20);
            this.checkBoxKeepInfo.Text = "保留信息";
            this.Controls.Add(this.checkBoxKeepInfo);
            //
            // pictureBoxHelp
            //
            this.pictureBoxHelp.Location = new System.Drawing.Point(700, 8);
            this.pictureBoxHelp.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxHelp.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            this.Controls.Add(this.pictureBoxHelp);
            //
            // buttonPrintPreview
            //
            this.buttonPrintPreview.Location = new System.Drawing.Point(10, 520);
            this.buttonPrintPreview.Size = new System.Drawing.Size(80, 23);
            this.buttonPrintPreview.Text = "打印预览";
            this.buttonPrintPreview.Click += new System.EventHandler(this.buttonPrintPreview_Click);
            this.Controls.Add(this.buttonPrintPreview);
            //
            // buttonPrint
            //
            this.buttonPrint.Location = new System.Drawing.Point(95, 520);
            this.buttonPrint.Size = new System.Drawing.Size(70, 23);
            this.buttonPrint.Text = "打印";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            this.Controls.Add(this.buttonPrint);
            //
            // buttonSaveNew
            //
            this.buttonSaveNew.Location = new System.Drawing.Point(400, 520);
            this.buttonSaveNew.Size = new System.Drawing.Size(80, 23);
            this.buttonSaveNew.Text = "保存新增";
            this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
            this.Controls.Add(this.buttonSaveNew);
            //
            // buttonSaveClose
            //
            this.buttonSaveClose.Location = new System.Drawing.Point(485, 520);
            this.buttonSaveClose.Size = new System.Drawing.Size(80, 23);
            this.buttonSaveClose.Text = "保存关闭";
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSaveClose_Click);
            this.Controls.Add(this.buttonSaveClose);
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new System.Drawing.Point(570, 520);
            this.buttonCancel.Size = new System.Drawing.Size(70, 23);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.Controls.Add(this.buttonCancel);
            this.新增进货商品ToolStripMenuItem.Text = "新增销售商品";
            this.新增进货商品ToolStripMenuItem.Click += new System.EventHandler(this.新增进货商品ToolStripMenuItem_Click);
            this.修改进货商品ToolStripMenuItem.Text = "修改销售商品";
            this.修改进货商品ToolStripMenuItem.Click += new System.EventHandler(this.修改进货商品ToolStripMenuItem_Click);
            this.删除进货商品ToolStripMenuItem.Text = "删除销售商品";
            this.删除进货商品ToolStripMenuItem.Click += new System.EventHandler(this.删除进货商品ToolStripMenuItem_Click);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.新增进货商品ToolStripMenuItem, this.修改进货商品ToolStripMenuItem, this.删除进货商品ToolStripMenuItem });
            this.单内序号.DataPropertyName = "单内序号";
            this.单内序号.HeaderText = "单内序号";
            this.单内序号.Name = "单内序号";
            this.商品名称.DataPropertyName = "商品名称";
            this.商品名称.HeaderText = "商品名称";
            this.商品名称.Name = "商品名称";
            this.计量单位.DataPropertyName = "计量单位";
            this.计量单位.HeaderText = "计量单位";
            this.计量单位.Name = "计量单位";
            this.零售价.DataPropertyName = "零售价";
            this.零售价.HeaderText = "零售价";
            this.零售价.Name = "零售价";
            this.折扣率.DataPropertyName = "折扣率";
            this.折扣率.HeaderText = "折扣率";
            this.折扣率.Name = "折扣率";
            this.销售单价.DataPropertyName = "销售单价";
            this.销售单价.HeaderText = "销售单价";
            this.销售单价.Name = "销售单价";
            this.销售数量.DataPropertyName = "销售数量";
            this.销售数量.HeaderText = "销售数量";
            this.销售数量.Name = "销售数量";
            this.金额.DataPropertyName = "金额";
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ReadOnly = true;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.单内序号, this.商品名称, this.计量单位, this.零售价, this.折扣率, this.销售单价, this.销售数量, this.金额 });
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridView.Location = new System.Drawing.Point(10, 48);
            this.dataGridView.Size = new System.Drawing.Size(695, 250);
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            this.dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
            this.dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_RowsRemoved);
            this.dataGridView.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            this.groupBoxDetailInfo.Controls.Add(this.dataGridView);
            this.groupBoxBaseInfo.Text = "基本信息";
            this.groupBoxBaseInfo.Location = new System.Drawing.Point(8, 30);
            this.groupBoxBaseInfo.Size = new System.Drawing.Size(715, 150);
            this.groupBoxDetailInfo.Text = "销售商品";
            this.groupBoxDetailInfo.Location = new System.Drawing.Point(8, 180);
            this.groupBoxDetailInfo.Size = new System.Drawing.Size(715, 305);
            this.Controls.Add(this.groupBoxBaseInfo);
            this.Controls.Add(this.groupBoxDetailInfo);
            //
            // FormInputSell
            //
            this.ClientSize = new System.Drawing.Size(730, 555);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "销售单";
            this.Load += new System.EventHandler(this.FormInputSell_Load);
            this.Activated += new System.EventHandler(this.FormInputSell_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputSell_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputSell_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
