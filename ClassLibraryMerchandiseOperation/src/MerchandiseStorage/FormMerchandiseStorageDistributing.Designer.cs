namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    partial class FormMerchandiseStorageDistributing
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMerchandiseStorageDistributing));
            this.textBoxMerchandiseShortName = new System.Windows.Forms.TextBox();
            this.buttonSelectMerchandise = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewMerchandiseList = new System.Windows.Forms.DataGridView();
            this.仓库 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.库存数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额余额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.textBoxCategory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewAmountOnly = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.库存数量2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxShowAmountOnly = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandiseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAmountOnly)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxMerchandiseShortName
            // 
            this.textBoxMerchandiseShortName.Location = new System.Drawing.Point(43, 13);
            this.textBoxMerchandiseShortName.Name = "textBoxMerchandiseShortName";
            this.textBoxMerchandiseShortName.Size = new System.Drawing.Size(309, 21);
            this.textBoxMerchandiseShortName.TabIndex = 10;
            this.textBoxMerchandiseShortName.Leave += new System.EventHandler(this.textBoxMerchandiseShortName_Leave);
            this.textBoxMerchandiseShortName.TextChanged += new System.EventHandler(this.textBoxMerchandiseShortName_TextChanged);
            this.textBoxMerchandiseShortName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMerchandiseShortName_KeyDown);
            // 
            // buttonSelectMerchandise
            // 
            this.buttonSelectMerchandise.Font = new System.Drawing.Font("宋体", 3.75F);
            this.buttonSelectMerchandise.Location = new System.Drawing.Point(358, 14);
            this.buttonSelectMerchandise.Name = "buttonSelectMerchandise";
            this.buttonSelectMerchandise.Size = new System.Drawing.Size(21, 20);
            this.buttonSelectMerchandise.TabIndex = 20;
            this.buttonSelectMerchandise.Text = "...";
            this.buttonSelectMerchandise.Click += new System.EventHandler(this.buttonSelectMerchandise_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 83;
            this.label4.Text = "商品";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridViewMerchandiseList
            // 
            this.dataGridViewMerchandiseList.AllowUserToAddRows = false;
            this.dataGridViewMerchandiseList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewMerchandiseList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMerchandiseList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMerchandiseList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMerchandiseList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMerchandiseList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.仓库,
            this.库存数量,
            this.金额余额});
            this.dataGridViewMerchandiseList.Location = new System.Drawing.Point(8, 90);
            this.dataGridViewMerchandiseList.Name = "dataGridViewMerchandiseList";
            this.dataGridViewMerchandiseList.ReadOnly = true;
            this.dataGridViewMerchandiseList.RowTemplate.Height = 23;
            this.dataGridViewMerchandiseList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewMerchandiseList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMerchandiseList.Size = new System.Drawing.Size(465, 408);
            this.dataGridViewMerchandiseList.TabIndex = 60;
            this.dataGridViewMerchandiseList.Text = "dataGridView2";
            this.dataGridViewMerchandiseList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewMerchandiseList_ColumnWidthChanged);
            // 
            // 仓库
            // 
            this.仓库.DataPropertyName = "仓库";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.仓库.DefaultCellStyle = dataGridViewCellStyle3;
            this.仓库.HeaderText = "店铺/仓库";
            this.仓库.Name = "仓库";
            this.仓库.ReadOnly = true;
            // 
            // 库存数量
            // 
            this.库存数量.DataPropertyName = "数量余额";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.########";
            dataGridViewCellStyle4.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.库存数量.DefaultCellStyle = dataGridViewCellStyle4;
            this.库存数量.FillWeight = 70F;
            this.库存数量.HeaderText = "库存数量";
            this.库存数量.Name = "库存数量";
            this.库存数量.ReadOnly = true;
            this.库存数量.Width = 70;
            // 
            // 金额余额
            // 
            this.金额余额.DataPropertyName = "金额余额";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle5.NullValue = null;
            this.金额余额.DefaultCellStyle = dataGridViewCellStyle5;
            this.金额余额.HeaderText = "库存金额";
            this.金额余额.Name = "金额余额";
            this.金额余额.ReadOnly = true;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(385, 12);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 23);
            this.buttonClose.TabIndex = 40;
            this.buttonClose.Text = "关闭";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 87;
            this.label1.Text = "单位";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Enabled = false;
            this.textBoxUnit.Location = new System.Drawing.Point(43, 41);
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(70, 21);
            this.textBoxUnit.TabIndex = 30;
            this.textBoxUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCategory
            // 
            this.textBoxCategory.Enabled = false;
            this.textBoxCategory.Location = new System.Drawing.Point(181, 41);
            this.textBoxCategory.Name = "textBoxCategory";
            this.textBoxCategory.Size = new System.Drawing.Size(292, 21);
            this.textBoxCategory.TabIndex = 50;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(119, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 23);
            this.label2.TabIndex = 90;
            this.label2.Text = "商品类别";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridViewAmountOnly
            // 
            this.dataGridViewAmountOnly.AllowUserToAddRows = false;
            this.dataGridViewAmountOnly.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle6.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewAmountOnly.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewAmountOnly.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAmountOnly.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewAmountOnly.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAmountOnly.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.库存数量2});
            this.dataGridViewAmountOnly.Location = new System.Drawing.Point(8, 90);
            this.dataGridViewAmountOnly.Name = "dataGridViewAmountOnly";
            this.dataGridViewAmountOnly.ReadOnly = true;
            this.dataGridViewAmountOnly.RowTemplate.Height = 23;
            this.dataGridViewAmountOnly.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewAmountOnly.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAmountOnly.Size = new System.Drawing.Size(465, 408);
            this.dataGridViewAmountOnly.TabIndex = 91;
            this.dataGridViewAmountOnly.Text = "dataGridView2";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "仓库";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn1.HeaderText = "店铺/仓库";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // 库存数量2
            // 
            this.库存数量2.DataPropertyName = "数量余额";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "0.########";
            dataGridViewCellStyle9.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.库存数量2.DefaultCellStyle = dataGridViewCellStyle9;
            this.库存数量2.FillWeight = 70F;
            this.库存数量2.HeaderText = "库存数量";
            this.库存数量2.Name = "库存数量2";
            this.库存数量2.ReadOnly = true;
            this.库存数量2.Width = 70;
            // 
            // checkBoxShowAmountOnly
            // 
            this.checkBoxShowAmountOnly.AutoSize = true;
            this.checkBoxShowAmountOnly.Enabled = false;
            this.checkBoxShowAmountOnly.Location = new System.Drawing.Point(8, 68);
            this.checkBoxShowAmountOnly.Name = "checkBoxShowAmountOnly";
            this.checkBoxShowAmountOnly.Size = new System.Drawing.Size(108, 16);
            this.checkBoxShowAmountOnly.TabIndex = 51;
            this.checkBoxShowAmountOnly.Text = "只显示库存数量";
            this.checkBoxShowAmountOnly.UseVisualStyleBackColor = true;
            this.checkBoxShowAmountOnly.CheckedChanged += new System.EventHandler(this.checkBoxShowAmountOnly_CheckedChanged);
            // 
            // FormMerchandiseStorageDistributing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(485, 509);
            this.Controls.Add(this.checkBoxShowAmountOnly);
            this.Controls.Add(this.dataGridViewAmountOnly);
            this.Controls.Add(this.textBoxCategory);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxUnit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridViewMerchandiseList);
            this.Controls.Add(this.textBoxMerchandiseShortName);
            this.Controls.Add(this.buttonSelectMerchandise);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMerchandiseStorageDistributing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品库存分布";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormMerchandiseStorageDistributing_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FormMerchandiseStorageDistributing_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMerchandiseStorageDistributing_KeyDown);
            this.Load += new System.EventHandler(this.FormMerchandiseStorageDistributing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandiseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAmountOnly)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxMerchandiseShortName;
        private System.Windows.Forms.Button buttonSelectMerchandise;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataGridViewMerchandiseList;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxUnit;
        private System.Windows.Forms.TextBox textBoxCategory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额余额;
        private System.Windows.Forms.DataGridView dataGridViewAmountOnly;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量2;
        private System.Windows.Forms.CheckBox checkBoxShowAmountOnly;
    }
}
