namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    partial class FormStaffAchievementSummary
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStaffAchievementSummary));
            this.员工业绩汇总表BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetStaffAchievementSummary = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetStaffAchievementSummary();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btClose = new System.Windows.Forms.Button();
            this.btHelp = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.DTTo = new System.Windows.Forms.DateTimePicker();
            this.labelTo = new System.Windows.Forms.Label();
            this.DTFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.splitButtonRefresh = new ExoticControls.SplitButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.员工业绩汇总表BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStaffAchievementSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // 员工业绩汇总表BindingSource
            // 
            this.员工业绩汇总表BindingSource.DataMember = "员工业绩汇总表";
            this.员工业绩汇总表BindingSource.DataSource = this.dataSetStaffAchievementSummary;
            // 
            // dataSetStaffAchievementSummary
            // 
            this.dataSetStaffAchievementSummary.DataSetName = "DataSetStaffAchievementSummary";
            this.dataSetStaffAchievementSummary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer
            // 
            reportDataSource1.Name = "DataSetStaffAchievementSummary_员工业绩汇总表";
            reportDataSource1.Value = this.员工业绩汇总表BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportStaffAchievementSummay.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(21, 50);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowPrintButton = false;
            this.reportViewer.Size = new System.Drawing.Size(721, 377);
            this.reportViewer.TabIndex = 100;
            this.reportViewer.Back += new Microsoft.Reporting.WinForms.BackEventHandler(this.reportViewer_Back);
            this.reportViewer.Drillthrough += new Microsoft.Reporting.WinForms.DrillthroughEventHandler(this.reportViewer_Drillthrough);
            // 
            // btClose
            // 
            this.btClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(666, 11);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(88, 22);
            this.btClose.TabIndex = 522;
            this.btClose.Tag = "60";
            this.btClose.Text = "关闭&Q";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btHelp
            // 
            this.btHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btHelp.Location = new System.Drawing.Point(572, 11);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(88, 22);
            this.btHelp.TabIndex = 20;
            this.btHelp.Text = "帮助&H";
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btPrint.Location = new System.Drawing.Point(478, 11);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(88, 22);
            this.btPrint.TabIndex = 15;
            this.btPrint.Text = "打印&P";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // DTTo
            // 
            this.DTTo.Location = new System.Drawing.Point(178, 12);
            this.DTTo.Name = "DTTo";
            this.DTTo.Size = new System.Drawing.Size(112, 21);
            this.DTTo.TabIndex = 5;
            this.DTTo.ValueChanged += new System.EventHandler(this.DTTo_ValueChanged);
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(155, 16);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(17, 12);
            this.labelTo.TabIndex = 518;
            this.labelTo.Text = "到";
            // 
            // DTFrom
            // 
            this.DTFrom.Location = new System.Drawing.Point(37, 12);
            this.DTFrom.Name = "DTFrom";
            this.DTFrom.Size = new System.Drawing.Size(112, 21);
            this.DTFrom.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 514;
            this.label1.Text = "从";
            // 
            // splitButtonRefresh
            // 
            this.splitButtonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.splitButtonRefresh.ImageKey = "Normal";
            this.splitButtonRefresh.Location = new System.Drawing.Point(310, 11);
            this.splitButtonRefresh.Name = "splitButtonRefresh";
            this.splitButtonRefresh.Size = new System.Drawing.Size(88, 22);
            this.splitButtonRefresh.TabIndex = 523;
            this.splitButtonRefresh.Text = "查看&R";
            this.splitButtonRefresh.UseVisualStyleBackColor = true;
            this.splitButtonRefresh.ButtonClick += new System.EventHandler(this.splitButtonRefresh_Click);
            // 
            // FormStaffAchievementSummary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(762, 438);
            this.Controls.Add(this.splitButtonRefresh);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.DTTo);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.DTFrom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.reportViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(770, 0);
            this.Name = "FormStaffAchievementSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TabText = "员工业绩汇总表";
            this.Text = "员工业绩汇总表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.FormStaffPerformance_Resize);
            this.Activated += new System.EventHandler(this.FormStaffPerformance_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormStaffAchievementSummary_KeyDown);
            this.Load += new System.EventHandler(this.FormStaffPerformance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.员工业绩汇总表BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStaffAchievementSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.DateTimePicker DTTo;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.DateTimePicker DTFrom;
        private System.Windows.Forms.Label label1;
        private ClassLibraryReport.Report.TALREFENReport.DS.DataSetStaffAchievementSummary dataSetStaffAchievementSummary;
        private System.Windows.Forms.BindingSource 员工业绩汇总表BindingSource;
        private ExoticControls.SplitButton splitButtonRefresh;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
