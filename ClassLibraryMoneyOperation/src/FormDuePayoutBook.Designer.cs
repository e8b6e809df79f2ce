namespace ClassLibraryMoneyOperation.DuePayout
{
    partial class FormDuePayoutBook
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dateColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle categoryColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle billNumberColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle summaryColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle balanceColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle listDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle listCategoryStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle listBillNumberStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle listSummaryStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle listDueAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle listPaidAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle listBalanceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDuePayoutBook));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.buttonClose = new System.Windows.Forms.Button();
            this.comboBoxVendor = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.labelDuePayoutBalance = new System.Windows.Forms.Label();
            this.labelVendorName = new System.Windows.Forms.Label();
            this.buttonManagementVendor = new System.Windows.Forms.Button();
            this.记账日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.业务分类 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单据编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.摘要 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.余额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.应付金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.付款金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitButtonRefresh = new ExoticControls.SplitButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Location = new System.Drawing.Point(805, 5);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 23);
            this.buttonHelp.TabIndex = 220;
            this.buttonHelp.Text = "帮助&H";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(200, 35);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(120, 21);
            this.dateTimePickerTo.TabIndex = 400;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(176, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 23);
            this.label6.TabIndex = 96;
            this.label6.Text = "到";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(320, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 23);
            this.label2.TabIndex = 95;
            this.label2.Text = "的账目";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 23);
            this.label1.TabIndex = 94;
            this.label1.Text = "从";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(55, 35);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(120, 21);
            this.dateTimePickerFrom.TabIndex = 300;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(899, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 23);
            this.buttonClose.TabIndex = 240;
            this.buttonClose.Text = "关闭&Q";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // comboBoxVendor
            // 
            this.comboBoxVendor.Location = new System.Drawing.Point(55, 6);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Size = new System.Drawing.Size(189, 20);
            this.comboBoxVendor.TabIndex = 100;
            this.comboBoxVendor.Leave += new System.EventHandler(this.comboBoxVendor_Leave);
            this.comboBoxVendor.SelectedIndexChanged += new System.EventHandler(this.comboBoxVendor_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(2, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 23);
            this.label8.TabIndex = 99;
            this.label8.Text = "供货商";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDuePayoutBalance
            // 
            this.labelDuePayoutBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDuePayoutBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDuePayoutBalance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDuePayoutBalance.Location = new System.Drawing.Point(195, 585);
            this.labelDuePayoutBalance.Name = "labelDuePayoutBalance";
            this.labelDuePayoutBalance.Size = new System.Drawing.Size(796, 16);
            this.labelDuePayoutBalance.TabIndex = 118;
            this.labelDuePayoutBalance.Text = "应付账款余额";
            // 
            // labelVendorName
            // 
            this.labelVendorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelVendorName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelVendorName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelVendorName.Location = new System.Drawing.Point(2, 585);
            this.labelVendorName.Name = "labelVendorName";
            this.labelVendorName.Size = new System.Drawing.Size(191, 16);
            this.labelVendorName.TabIndex = 117;
            this.labelVendorName.Text = "供货商名称";
            // 
            // buttonManagementVendor
            // 
            this.buttonManagementVendor.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagementVendor.Location = new System.Drawing.Point(250, 6);
            this.buttonManagementVendor.Name = "buttonManagementVendor";
            this.buttonManagementVendor.Size = new System.Drawing.Size(21, 20);
            this.buttonManagementVendor.TabIndex = 200;
            this.buttonManagementVendor.Text = "...";
            this.buttonManagementVendor.Click += new System.EventHandler(this.buttonManagementVendor_Click);
            // 
            // 记账日期
            // 
            this.记账日期.DataPropertyName = "记账日期";
            dateColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dateColumnStyle.Format = "D";
            dateColumnStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dateColumnStyle.NullValue = null;
            this.记账日期.DefaultCellStyle = dateColumnStyle;
            this.记账日期.HeaderText = "记账日期";
            this.记账日期.Name = "记账日期";
            this.记账日期.ReadOnly = true;
            // 
            // 业务分类
            // 
            this.业务分类.DataPropertyName = "业务分类";
            categoryColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            categoryColumnStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.业务分类.DefaultCellStyle = categoryColumnStyle;
            this.业务分类.HeaderText = "业务分类";
            this.业务分类.Name = "业务分类";
            this.业务分类.ReadOnly = true;
            // 
            // 单据编号
            // 
            this.单据编号.DataPropertyName = "单据编号";
            billNumberColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            billNumberColumnStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.单据编号.DefaultCellStyle = billNumberColumnStyle;
            this.单据编号.HeaderText = "单据编号";
            this.单据编号.Name = "单据编号";
            this.单据编号.ReadOnly = true;
            // 
            // 摘要
            // 
            this.摘要.DataPropertyName = "摘要";
            summaryColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            summaryColumnStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.摘要.DefaultCellStyle = summaryColumnStyle;
            this.摘要.HeaderText = "摘要";
            this.摘要.Name = "摘要";
            this.摘要.ReadOnly = true;
            // 
            // 余额
            // 
            this.余额.DataPropertyName = "余额";
            balanceColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            balanceColumnStyle.Format = "C2";
            balanceColumnStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            balanceColumnStyle.NullValue = null;
            this.余额.DefaultCellStyle = balanceColumnStyle;
            this.余额.HeaderText = "余额";
            this.余额.Name = "余额";
            this.余额.ReadOnly = true;
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            alternatingRowsStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewList.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridViewList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewList.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.应付金额,
            this.付款金额,
            this.dataGridViewTextBoxColumn5});
            this.dataGridViewList.Location = new System.Drawing.Point(2, 63);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowTemplate.Height = 23;
            this.dataGridViewList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new System.Drawing.Size(989, 517);
            this.dataGridViewList.TabIndex = 800;
            this.dataGridViewList.Text = "dataGridView1";
            this.dataGridViewList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewList_ColumnWidthChanged);
            this.dataGridViewList.Resize += new System.EventHandler(this.dataGridViewList_Resize);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "记账日期";
            listDateStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            listDateStyle.Format = "g";
            listDateStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            listDateStyle.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = listDateStyle;
            this.dataGridViewTextBoxColumn1.HeaderText = "记账日期";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "业务分类";
            listCategoryStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            listCategoryStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = listCategoryStyle;
            this.dataGridViewTextBoxColumn2.HeaderText = "业务分类";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "票据编号";
            listBillNumberStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            listBillNumberStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = listBillNumberStyle;
            this.dataGridViewTextBoxColumn3.HeaderText = "单据编号";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "摘要";
            listSummaryStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            listSummaryStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = listSummaryStyle;
            this.dataGridViewTextBoxColumn4.HeaderText = "摘要";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // 应付金额
            // 
            this.应付金额.DataPropertyName = "应付金额";
            listDueAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            listDueAmountStyle.Format = "C2";
            listDueAmountStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            listDueAmountStyle.NullValue = null;
            this.应付金额.DefaultCellStyle = listDueAmountStyle;
            this.应付金额.HeaderText = "应付金额";
            this.应付金额.Name = "应付金额";
            this.应付金额.ReadOnly = true;
            // 
            // 付款金额
            // 
            this.付款金额.DataPropertyName = "付款金额";
            listPaidAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            listPaidAmountStyle.Format = "C2";
            listPaidAmountStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            listPaidAmountStyle.NullValue = null;
            this.付款金额.DefaultCellStyle = listPaidAmountStyle;
            this.付款金额.HeaderText = "付款金额";
            this.付款金额.Name = "付款金额";
            this.付款金额.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "余额";
            listBalanceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            listBalanceStyle.Format = "C2";
            listBalanceStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            listBalanceStyle.NullValue = null;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = listBalanceStyle;
            this.dataGridViewTextBoxColumn5.HeaderText = "余额";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // toolTip
            // 
            this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
            // 
            // splitButtonRefresh
            // 
            this.splitButtonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.splitButtonRefresh.ImageKey = "Normal";
            this.splitButtonRefresh.Location = new System.Drawing.Point(374, 35);
            this.splitButtonRefresh.Name = "splitButtonRefresh";
            this.splitButtonRefresh.Size = new System.Drawing.Size(240, 23);
            this.splitButtonRefresh.TabIndex = 402;
            this.splitButtonRefresh.Text = "按此日期范围刷新账目列表&R";
            this.splitButtonRefresh.UseVisualStyleBackColor = true;
            this.splitButtonRefresh.Click += new System.EventHandler(this.splitButtonRefresh_Click);
            this.splitButtonRefresh.ButtonClick += new System.EventHandler(this.splitButtonRefresh_ButtonClick);
            // 
            // FormDuePayoutBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(992, 603);
            this.Controls.Add(this.splitButtonRefresh);
            this.Controls.Add(this.dataGridViewList);
            this.Controls.Add(this.buttonManagementVendor);
            this.Controls.Add(this.labelDuePayoutBalance);
            this.Controls.Add(this.labelVendorName);
            this.Controls.Add(this.comboBoxVendor);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.buttonClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(548, 200);
            this.Name = "FormDuePayoutBook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TabText = "未付货款明细账";
            this.Text = "未付货款明细账";
            this.Activated += new System.EventHandler(this.FormDuePayoutBook_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDuePayoutBook_KeyDown);
            this.Load += new System.EventHandler(this.FormDuePayoutBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ComboBox comboBoxVendor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelDuePayoutBalance;
        private System.Windows.Forms.Label labelVendorName;
        private System.Windows.Forms.Button buttonManagementVendor;
        private System.Windows.Forms.DataGridViewTextBoxColumn 记账日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单据编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 摘要;
        private System.Windows.Forms.DataGridViewTextBoxColumn 余额;
        private System.Windows.Forms.DataGridView dataGridViewList;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 应付金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private ExoticControls.SplitButton splitButtonRefresh;
    }
}
