/*
 * Shows stock totals by merchandise category for a date range and warehouse in a local RDLC
 * report, and lets the user drill down from category to item summary, then to item movement
 * detail, and then to the single stock bill. The refresh split button, or one of its preset
 * ranges, rebuilds the main report through InitReport, loads rows through ClassReport and binds
 * them through the binding source. Drillthrough events then fill each child report with its own
 * parameters and data. The fields grade and currentReport record how deep the viewer is, the Back
 * handler steps them up one level, and loadedWarehouse carries the warehouse of the last query
 * into every drill-down. Control layout follows the viewer's width and left edge, so each level
 * change resets the width, centres the viewer and calls setposition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using WeifenLuo.WinFormsUI.Docking;
using ExoticControls;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    /// <summary>
    /// Dockable content window; the Close button is also the CancelButton, so Esc closes the form.
    /// </summary>
    public class FormStorageTypeSummary : DockContent
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnprint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker DT1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker DT2;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.ComboBox CB1;
        private System.Windows.Forms.ComboBox comboBoxTypeGrade;
        private System.Windows.Forms.Label labelTypeGrade;
        /// <summary>
        /// The main report reads its rows through this binding source; button1_Click replaces its
        /// DataSource with a newly filled typed set, and the report data source name built on it
        /// must match the dataset name inside the embedded RDLC.
        /// </summary>
        private System.Windows.Forms.BindingSource 商品类别库存汇总表BindingSource;
        private ClassLibraryReport.Report.TALREFENReport.DS.DataSetStorageTypeSummary dataSetStorageTypeSummary;
        private System.Windows.Forms.ToolTip toolTip;
        private ExoticControls.SplitButton splitButtonRefresh;

        private bool IsInitReport = false;
        private int MouseX;
        private int MouseY;

        private DataSet[] tempDS = new DataSet[3];
        private DataRow[] tempDRS;
        private DataSet DS0 = new DataSet();
        private DataSet DS1 = new DataSet();
        private DataSet DS2 = new DataSet();
        private DataSet DS3 = new DataSet();
        private DataSet DS4 = new DataSet();
        private DataSet DS5 = new DataSet();
        private DataSet DS6 = new DataSet();
        private DataSet DS7 = new DataSet();
        private DataSet DS8 = new DataSet();

        private DataSet DS = new DataSet();
        
        /// <summary>
        /// Drill depth of the viewer: 0 after a query on the main report, 1 on the item summary, 2
        /// on item detail, 3 on a bill; it starts at 1 before any query. btnprint_Click picks its
        /// print call from this value and reportViewer_Back lowers it.
        /// </summary>
        private int grade = 1;
        /// <summary>
        /// Lets the Activated handler load supplier and warehouse lists only on the first
        /// activation; Load sets it back to true.
        /// </summary>
        bool FirstActived = true;
        /// <summary>
        /// Name of the report level now shown, changed by the drillthrough handler and stepped back
        /// by reportViewer_Back together with grade.
        /// </summary>
        string currentReport = "类别库存";
        /// <summary>
        /// Centres a 1010-pixel viewer in the form and lays out the buttons and filters around it;
        /// the Resize handler repeats the centring whenever the form size changes.
        /// </summary>
        public FormStorageTypeSummary()
        {
            InitializeComponent();
            Text = "商品类别库存汇总表";
            // 设置报表宽度
            reportViewer.Width = 1010;
            reportViewer.Left = (this.Width - reportViewer.Width) / 2;
            setposition();
        }
        /// <summary>
        /// Steps one level up after the viewer's back navigation: 库存明细 becomes 库存汇总, 库存汇总 becomes
        /// 类别库存, and any other name, a bill level included, becomes 库存明细. grade moves down with it,
        /// e.g. back from a bill (3) gives 2, and back from the item summary (1) gives 0, the value
        /// button1_Click uses for the main report. The width reset to 1010 undoes the 750 used for
        /// bills.
        /// </summary>
        private void reportViewer_Back(object sender, BackEventArgs e)
        {
            if (currentReport == "库存明细")
            {
                currentReport = "库存汇总";
            }
            else if (currentReport == "库存汇总")
            {
                currentReport = "类别库存";
            }
            else
            {
                currentReport = "库存明细";
            }
            grade--;
            // 设置报表宽度
            reportViewer.Width = 1010;
            reportViewer.Left = (this.Width - reportViewer.Width) / 2;
            setposition();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The viewer loads ReportStorageTypeSummary.rdlc from the assembly's embedded resources,
        /// and its own print button is hidden, so printing goes through btnprint. Back and
        /// Drillthrough are wired to the handlers that keep grade in step. The grade combo offers 1
        /// to 5, and the split button's main click runs button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStorageTypeSummary));
            this.商品类别库存汇总表BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetStorageTypeSummary = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetStorageTypeSummary();
            this.btnprint = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.DT1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.DT2 = new System.Windows.Forms.DateTimePicker();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.CB1 = new System.Windows.Forms.ComboBox();
            this.comboBoxTypeGrade = new System.Windows.Forms.ComboBox();
            this.labelTypeGrade = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitButtonRefresh = new ExoticControls.SplitButton();
            ((System.ComponentModel.ISupportInitialize)(this.商品类别库存汇总表BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStorageTypeSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // 商品类别库存汇总表BindingSource
            // 
            this.商品类别库存汇总表BindingSource.DataMember = "商品类别库存汇总表";
            this.商品类别库存汇总表BindingSource.DataSource = this.dataSetStorageTypeSummary;
            // 
            // dataSetStorageTypeSummary
            // 
            this.dataSetStorageTypeSummary.DataSetName = "DataSetStorageTypeSummary";
            this.dataSetStorageTypeSummary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnprint
            // 
            this.btnprint.Location = new System.Drawing.Point(724, 9);
            this.btnprint.Name = "btnprint";
            this.btnprint.Size = new System.Drawing.Size(88, 22);
            this.btnprint.TabIndex = 25;
            this.btnprint.Text = "打印&P";
            this.btnprint.UseVisualStyleBackColor = true;
            this.btnprint.Click += new System.EventHandler(this.btnprint_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "从";
            // 
            // DT1
            // 
            this.DT1.Location = new System.Drawing.Point(35, 38);
            this.DT1.Name = "DT1";
            this.DT1.Size = new System.Drawing.Size(112, 21);
            this.DT1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "到";
            // 
            // DT2
            // 
            this.DT2.Location = new System.Drawing.Point(185, 38);
            this.DT2.Name = "DT2";
            this.DT2.Size = new System.Drawing.Size(112, 21);
            this.DT2.TabIndex = 5;
            // 
            // reportViewer
            // 
            reportDataSource1.Name = "DataSetStorageTypeSummary_商品类别库存汇总表";
            reportDataSource1.Value = this.商品类别库存汇总表BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportStorageTypeSummary.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(12, 65);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowPrintButton = false;
            this.reportViewer.Size = new System.Drawing.Size(988, 368);
            this.reportViewer.TabIndex = 100;
            this.reportViewer.Back += new Microsoft.Reporting.WinForms.BackEventHandler(this.reportViewer_Back);
            this.reportViewer.Drillthrough += new Microsoft.Reporting.WinForms.DrillthroughEventHandler(this.reportViewer_Drillthrough);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(912, 9);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 22);
            this.buttonClose.TabIndex = 60;
            this.buttonClose.Tag = "60";
            this.buttonClose.Text = "关闭&Q";
            this.buttonClose.Click += new System.EventHandler(buttonClose_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Location = new System.Drawing.Point(818, 9);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 22);
            this.buttonHelp.TabIndex = 40;
            this.buttonHelp.Tag = "30";
            this.buttonHelp.Text = "帮助&H";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // CB1
            // 
            this.CB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB1.FormattingEnabled = true;
            this.CB1.Location = new System.Drawing.Point(303, 39);
            this.CB1.Name = "CB1";
            this.CB1.Size = new System.Drawing.Size(150, 20);
            this.CB1.TabIndex = 10;
            // 
            // comboBoxTypeGrade
            // 
            this.comboBoxTypeGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeGrade.FormattingEnabled = true;
            this.comboBoxTypeGrade.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comboBoxTypeGrade.Location = new System.Drawing.Point(502, 37);
            this.comboBoxTypeGrade.Name = "comboBoxTypeGrade";
            this.comboBoxTypeGrade.Size = new System.Drawing.Size(43, 20);
            this.comboBoxTypeGrade.TabIndex = 15;
            // 
            // labelTypeGrade
            // 
            this.labelTypeGrade.AutoSize = true;
            this.labelTypeGrade.Location = new System.Drawing.Point(467, 41);
            this.labelTypeGrade.Name = "labelTypeGrade";
            this.labelTypeGrade.Size = new System.Drawing.Size(29, 12);
            this.labelTypeGrade.TabIndex = 513;
            this.labelTypeGrade.Text = "等级";
            // 
            // splitButtonRefresh
            // 
            this.splitButtonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.splitButtonRefresh.ImageKey = "Normal";
            this.splitButtonRefresh.Location = new System.Drawing.Point(560, 36);
            this.splitButtonRefresh.Name = "splitButtonRefresh";
            this.splitButtonRefresh.Size = new System.Drawing.Size(88, 22);
            this.splitButtonRefresh.TabIndex = 514;
            this.splitButtonRefresh.Text = "查看&R";
            this.splitButtonRefresh.UseVisualStyleBackColor = true;
            this.splitButtonRefresh.ButtonClick += new System.EventHandler(button1_Click);
            // 
            // FormStorageTypeSummary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(1012, 438);
            this.Controls.Add(this.splitButtonRefresh);
            this.Controls.Add(this.comboBoxTypeGrade);
            this.Controls.Add(this.labelTypeGrade);
            this.Controls.Add(this.CB1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.DT2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DT1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnprint);
            this.Controls.Add(this.reportViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1020, 0);
            this.Name = "FormStorageTypeSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TabText = "商品类别库存汇总表";
            this.Text = "商品类别库存汇总表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormStockPrint_Load);
            this.Activated += new System.EventHandler(this.FormStockPrint_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormStock_KeyDown);
            this.Resize += new System.EventHandler(this.FormStockPrint_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.商品类别库存汇总表BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStorageTypeSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Opens the help window keyed by the trimmed form caption, the same lookup that F1 uses in
        /// FormStock_KeyDown.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ClassLibraryHelp.Help.FormHelp form = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            form.ShowDialog();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 设定界面控件位置坐标
        /// </summary>
        private void setposition()
        {
            // Top row is right-aligned: Close ends at the viewer's right edge, and Help and Print
            // each sit 6 pixels left of the button before them. For a viewer at Left 1 and Width
            // 1010 with 88-pixel buttons, Close starts at 923, Help at 829 and Print at 735.
            buttonClose.Left = reportViewer.Left + (reportViewer.Width - buttonClose.Width);
            buttonClose.Top = 4;
            buttonHelp.Left = buttonClose.Left - buttonHelp.Width - 6;
            buttonHelp.Top = 4;
            btnprint.Left = buttonHelp.Left - btnprint.Width - 6;
            btnprint.Top = 4;
            // 第二行
            label1.Top = 37;
            // The filter row flows left to right from the viewer's left edge with 6-pixel gaps, so
            // changing any control's width shifts every control after it.
            label1.Left = reportViewer.Left;
            DT1.Top = 32;
            DT1.Left = label1.Left + label1.Width + 6;
            label2.Left = DT1.Left + DT1.Width + 6;
            label2.Top = label1.Top;
            DT2.Top = 32;
            DT2.Left = label2.Left + label2.Width + 6;
            CB1.Left = DT2.Left + DT2.Width + 6;
            CB1.Top = 33;
            labelTypeGrade.Top = 37;
            labelTypeGrade.Left = CB1.Left + CB1.Width + 6;
            comboBoxTypeGrade.Top = CB1.Top;
            comboBoxTypeGrade.Left = labelTypeGrade.Left + labelTypeGrade.Width + 6;

            splitButtonRefresh.Left = comboBoxTypeGrade.Left + comboBoxTypeGrade.Width + 6;
            splitButtonRefresh.Top = 32;
            // The viewer fills the form height below the two control rows, leaving 68 pixels for
            // them.
            reportViewer.Height = this.Height - 68;
        }
        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormStock_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control as Tab would; the form only sees the key first
            // because Load sets KeyPreview.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            if (e.KeyCode == Keys.F1)
            {
                // Marked handled before the help window opens, so F1 does not also reach the
                // focused control.
                e.Handled = true;
                ClassLibraryHelp.Help.FormHelp form = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                form.ShowDialog();
            }
        }
        /// <summary>
        /// Sets default dates and report parameters but loads no rows; the viewer stays disabled,
        /// so printing does nothing until a query runs.
        /// </summary>
        private void FormStockPrint_Load(object sender, EventArgs e)
        {
            FirstActived = true;
            //设置快捷键有效
            this.KeyPreview = true;
            int year, month;
            string DT1Str;
            DateTime firstDay;
            int nextmonth;
            string DT2Str;
            DateTime lastDay;
            System.Globalization.Calendar cal;
            year = System.DateTime.Now.Year;
            month = System.DateTime.Now.Month;
            // DT1 becomes the first day of the current month, built as a "yyyy/MM/01" string and
            // parsed back.
            DT1Str = year.ToString("0000") + "/" + month.ToString("00") + "/01";
            firstDay = DateTime.Parse(DT1Str);
            DT1.Value = firstDay;
            // The month's last day is found as the first day of the next month minus one day; in
            // December the month wraps to 1 and the year goes up, so DT2Str names January 1 of
            // next year and DT2 becomes December 31.
            nextmonth = month + 1;
            if (nextmonth > 12)
            {
                nextmonth = 1;
                year = year + 1;
            }
            DT2Str = year.ToString("0000") + "/" + nextmonth.ToString("00") + "/01";
            lastDay = DateTime.Parse(DT2Str);
            cal = System.Globalization.CultureInfo.InvariantCulture.Calendar;
            lastDay = cal.AddDays(lastDay, -1);
            DT2.Value = lastDay;
            // btnprint_Click returns early while the viewer is disabled; InitReport turns it back
            // on.
            reportViewer.Enabled = false;
            //日期段(起始、终止日期)
            string TempStr;
            // Array slots are filled by index, not in creation order; the main report takes these
            // four parameters, without the 商品类别 value the drilled reports take.
            ReportParameter[] parameters = new ReportParameter[4];
            parameters[1] = new ReportParameter("编制单位", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            ClassLibraryUserInfo.ClassUserInfo userinfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            parameters[2] = new ReportParameter("操作员", userinfo.StaffName);
            TempStr = "起始日期：" + DT1.Value.Year + "-" + DT1.Value.Month + "-" + DT1.Value.Day + " 终止日期：" + DT2.Value.Year + "-" + DT2.Value.Month + "-" + DT2.Value.Day;
            parameters[3] = new ReportParameter("日期段", TempStr);
            parameters[0] = new ReportParameter("打印日期", System.DateTime.Today.Year.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Day.ToString());
            this.reportViewer.LocalReport.SetParameters(parameters);
            // Renders the main report before any rows are loaded, so its layout and parameters
            // show right away.
            this.reportViewer.RefreshReport();
            setToolTipeMessage();
            AddDropDownItemAndHandle();          
        }
        /// <summary>
        /// 添加SplitButton下拉按钮
        /// </summary>
        private void AddDropDownItemAndHandle()
        {
            // Each entry sets DT1 and DT2 to a preset range and then runs the same query as the
            // main button.
            splitButtonRefresh.AddDropDownItemAndHandle("查看今日", RefreshDay);
            splitButtonRefresh.AddDropDownItemAndHandle("查看本周", RefreshWeek);
            splitButtonRefresh.AddDropDownItemAndHandle("查看当月", RefreshMonth);
            splitButtonRefresh.AddDropDownItemAndHandle("查看本季度", RefreshQu);
            splitButtonRefresh.AddDropDownItemAndHandle("查看本年", RefreshYear);
        }
        /// <summary>
        /// 查看今日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshDay(object sender, EventArgs e)
        {
            // Today from midnight to 23:59:59; the query later moves the end to the next midnight
            // anyway.
            DT1.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00"));
            DT2.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 23:59:59"));
            button1_Click(sender, e);
        }
        /// <summary>
        /// 查看本周
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshWeek(object sender, EventArgs e)
        {
            // DayOfWeek counts Sunday as 0, so subtracting 1 and wrapping modulo 7 gives days
            // since Monday: Wednesday (3) gives 2, Sunday (0) gives -1, then 6.
            int weekDay = (int)DateTime.Now.DayOfWeek - 1;
            weekDay = (weekDay + 7) % 7;
            // Range runs Monday to Sunday: on a Wednesday DT1 is two days back and DT2 is 7 - 2 -
            // 1 = 4 days ahead.
            DT1.Value = DateTime.Parse(DateTime.Now.AddDays(-weekDay).ToString("yyyy/MM/dd 00:00"));
            DT2.Value = DateTime.Parse(DateTime.Now.AddDays(7 - weekDay - 1).ToString("yyyy/MM/dd 23:59:59"));
            button1_Click(sender, e);
        }
        /// <summary>
        /// 查看本月
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshMonth(object sender, EventArgs e)
        {
            DT1.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
            // Takes the first of next month and subtracts one day, giving the end of this month's
            // last day; from January 31, AddMonths(1) lands in February, the format still yields
            // February 1, and the result is January 31.
            DT2.Value = DateTime.Parse(DateTime.Now.AddMonths(1).ToString("yyyy-MM-01 23:59:59.59")).AddDays(-1);
            button1_Click(sender, e);
        }
        /// <summary>
        /// 查看本季
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshQu(object sender, EventArgs e)
        {
            // Zero-based quarter index: month 5 gives ceil(5/3) = 2, minus 1 = 1, so DT1 is April
            // 1 and DT2 is June 30 at 23:59:59.999.
            int quarter = (int)Math.Ceiling(Convert.ToDecimal(DateTime.Now.Month) / 3) - 1;
            //第一天设置成本季度第一天，最后一天是第一天加3个月减一毫秒，效果是本季度第一天开始到最后一天晚上12点即第二天开始
            DT1.Value = new DateTime(DateTime.Now.Year, quarter * 3 + 1, 1); ;
            DT2.Value = DT1.Value.AddMonths(3).AddMilliseconds(-1);
            button1_Click(sender, e);
        }
        /// <summary>
        /// 查看今年
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshYear(object sender, EventArgs e)
        {
            // Covers January 1 to December 31 of the current year.
            DT1.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/01/01 00:00"));
            DT2.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/12/31 23:59:59"));
            button1_Click(sender, e);
        }
        /// <summary>
        /// 设置快捷键
        /// </summary>
        private void setToolTipeMessage()
        {
            // Tooltips show the Alt keys that come from the "&" mnemonics in the button texts.
            this.toolTip.SetToolTip(splitButtonRefresh, "Alt+R");
            this.toolTip.SetToolTip(this.btnprint, "Alt+P");
            this.toolTip.SetToolTip(this.buttonHelp, "Alt+H");
            this.toolTip.SetToolTip(this.buttonClose, "Alt+Q");
        }
        
        private void btnprint_Click(object sender, EventArgs e)
        {
            // Nothing is printed until a query has enabled the viewer.
            if (reportViewer.Enabled == false) return;
            ClassLibraryCommon.PrintReport clreport = new ClassLibraryCommon.PrintReport();
            // The item summary (1) and item detail (2) levels pass an extra 0 to printReport; the
            // main report (0) and bill reports (3) use the one-argument call.
            if (grade == 1 || grade == 2)
            {
                clreport.printReport(reportViewer.LocalReport, 0);
            }
            else
            {
                clreport.printReport(reportViewer.LocalReport);
            }
            
        }
        /// <summary>
        /// Recentres the viewer at its current width and lays out the controls again, so the width
        /// set for each report level (1010 or 750) survives resizing.
        /// </summary>
        private void FormStockPrint_Resize(object sender, EventArgs e)
        {
            switch (currentReport)
            {
                case "库存汇总":
                    break;
                case "POS端销售单":
                    break;
                case "库存明细":
                    break;
                default:
                    break;
            }
            this.reportViewer.Left = (this.Width - this.reportViewer.Width) / 2;
            // 调整界面控件位置
            setposition();
        }
        /// <summary>
        /// Picks the target level from the parameter names the drilled report declares, then fills
        /// that report. 商品类别 means item summary (grade 1), 商品内码 with a value means item detail
        /// (grade 2), and 单号 means a bill (grade 3), whose second value is the bill type. The last
        /// matching parameter in the loop decides.
        /// </summary>
        private void reportViewer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
            string paraValueStr = "";
            string BILLTYPENAMEStr = "";
            Microsoft.Reporting.WinForms.LocalReport localReport = (Microsoft.Reporting.WinForms.LocalReport)e.Report;
            // The drillthrough report arrives with only its target name in ReportEmbeddedResource.
            // This takes the main report's resource name, cuts it after the dot that precedes the
            // file name, and appends the target name plus ".rdlc". For example,
            // "ClassLibraryReport.Report.TALREFENReport.Report.ReportStorageTypeSummary.rdlc"
            // keeps "ClassLibraryReport.Report.TALREFENReport.Report.", so every drill target must
            // be embedded in that same folder.
            localReport.ReportEmbeddedResource = reportViewer.LocalReport.ReportEmbeddedResource.Substring(0, reportViewer.LocalReport.ReportEmbeddedResource.Substring(0, reportViewer.LocalReport.ReportEmbeddedResource.LastIndexOf(".")).LastIndexOf(".") + 1) + localReport.ReportEmbeddedResource + ".rdlc";
            // Reads the target's declared parameters, holding the values passed by the
            // drillthrough action in the parent report.
            ReportParameterInfoCollection reportParameterInfos = localReport.GetParameters();
            // 输出参数
            ClassLibraryCommon.ClassWaitMessage viewMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
            foreach (ReportParameterInfo rptParameterInfo in reportParameterInfos)
            {
                if (rptParameterInfo.Name == "商品类别")
                {
                    grade = 1;
                    // An empty value list leaves the category as an empty string instead of
                    // reading index 0.
                    if (rptParameterInfo.Values.Count == 0)
                    {
                        paraValueStr = "";
                    }
                    else
                    {
                        paraValueStr = rptParameterInfo.Values[0];
                    }
                    currentReport = "库存汇总";
                }
                if ((rptParameterInfo.Name == "商品内码") && (rptParameterInfo.Values.Count > 0))
                {
                    grade = 2;
                    paraValueStr = rptParameterInfo.Values[0];
                    currentReport = "库存明细";
                }
                if (rptParameterInfo.Name == "单号")
                {
                    grade = 3;
                    // The bill number is at index 0 and the bill type name at index 1 of the same
                    // parameter.
                    paraValueStr = rptParameterInfo.Values[0];
                    BILLTYPENAMEStr = rptParameterInfo.Values[1]; //单据类型说明
                }

            }
            switch (grade)
            {
                case 1:
                    // Item summary, shown at the full 1010-pixel width.
                    drillToStorageSummaryRPT(localReport, paraValueStr);
                    // 设置报表宽度
                    reportViewer.Width = 1010;
                    reportViewer.Left = (this.Width - reportViewer.Width) / 2;
                    setposition();
                    break;
                case 2:
                    // Item movement detail for one merchandise code, also at full width.
                    drillToStorageDetailRPT(localReport, paraValueStr);
                    // 设置报表宽度
                    reportViewer.Width = 1010;
                    reportViewer.Left = (this.Width - reportViewer.Width) / 2;
                    setposition();
                    break;
                case 3:
                    currentReport = "管理端销售单";
                    if (BILLTYPENAMEStr.Equals("")) //如果销售单类型（对于组装赠品出库）
                    {
                        BILLTYPENAMEStr = "赠品出库";
                    }
                    // Bill types that share one form share a loader, e.g. 进货入库 and 退货出库 both open
                    // through drillToJHD; a type name not listed here loads nothing but still gets
                    // the bill width.
                    switch (BILLTYPENAMEStr)
                    {
                        case "进货入库":    //还有"退货出库"
                        case "退货出库":
                            ClassDrillToBill.drillToJHD(this, localReport, paraValueStr);
                            break;
                        case "销售出库":    //还有"退货入库"   //注意不是管理端"销售出库"或管理端"退货入库"
                        case "退货入库":
                            ClassDrillToBill.drillToManageSaleBill(this, localReport, paraValueStr);
                            break;
                        case "调拨入库":    //还有"调拨出库"
                        case "调拨出库":
                            ClassDrillToBill.drillToDBD(this, localReport, paraValueStr);
                            break;
                        case "变幻入库":    //还有"变幻出库"
                        case "变幻出库":
                            ClassDrillToBill.drillToBHD(this, localReport, paraValueStr);
                            break;
                        case "借入商品入库":    
                            ClassDrillToBill.drillToSPJRD(this, localReport, paraValueStr);
                            break;
                        case "还出商品出库":   
                            ClassDrillToBill.drillToSPHCD(this, localReport, paraValueStr);
                            break;
                        case "还入商品入库":   
                            ClassDrillToBill.drillToSPHRD(this, localReport, paraValueStr);
                            break;
                        case "借出商品出库":   
                            ClassDrillToBill.drillToSPJCD(this, localReport, paraValueStr);
                            break;
                        case "报盈入库":    //还有"报亏出库"
                        case "报亏出库":
                            ClassDrillToBill.drillToYKD(this, localReport, paraValueStr);
                            break;
                        case "盘点报盈入库":    
                        case "盘点报亏出库":
                            ClassDrillToBill.drillToPDD(this, localReport, paraValueStr);
                            break;
                        case "赠品出库":    
                            ClassDrillToBill.drillToZPD(this, localReport, paraValueStr);
                            break;
                        case "POS销售出库":     //还有POS端退货入库
                        case "POS退货入库":
                            ClassDrillToBill.drillToPOSSaleBill(this, localReport, paraValueStr);
                            break;
                        case "领用出库":
                            ClassDrillToBill.drillToLYD(this, localReport, paraValueStr);
                            break;
                    }
                    // 设置报表宽度
                    reportViewer.Width = 750;
                    // Bills use a narrower 750-pixel viewer; Back and the other levels set 1010
                    // again.
                    reportViewer.Left = (this.Width - reportViewer.Width) / 2;
                    isPOS = false;
                    setposition();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 下钻至商品类别库存汇总表
        /// </summary>
        /// <param name="localReport"></param>
        /// <param name="paraValue"></param>
        private void drillToStorageSummaryRPT(Microsoft.Reporting.WinForms.LocalReport localReport, string paraValue)
        {
            string TempStr;
            // Five parameters: the category from the parent row comes first, and the rest repeat
            // company, operator, date range and print date from the form.
            Microsoft.Reporting.WinForms.ReportParameter[] parameters = new Microsoft.Reporting.WinForms.ReportParameter[5];
            // 商品类别
            parameters[0] = new Microsoft.Reporting.WinForms.ReportParameter("商品类别", paraValue);
            // 编制单位
            parameters[1] = new Microsoft.Reporting.WinForms.ReportParameter("编制单位", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            // 操作员
            ClassLibraryUserInfo.ClassUserInfo userinfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            parameters[2] = new Microsoft.Reporting.WinForms.ReportParameter("操作员", userinfo.StaffName);
            //日期段(起始、终止日期)
            TempStr = "起始日期：" + this.DT1.Value.Year + "-" + this.DT1.Value.Month + "-" + this.DT1.Value.Day + " 终止日期：" + this.DT2.Value.Year + "-" + this.DT2.Value.Month + "-" + this.DT2.Value.Day;
            parameters[3] = new Microsoft.Reporting.WinForms.ReportParameter("日期段", TempStr);
            parameters[4] = new Microsoft.Reporting.WinForms.ReportParameter("打印日期", System.DateTime.Today.Year.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Day.ToString());

            // Parameters are set before data is added, on the drilled LocalReport, not on the
            // viewer's main report.
            localReport.SetParameters(parameters);
            // 装载库存汇总表
            DataSet DS = new DataSet();
            string ERRString = "";
            ClassLibraryCommon.ClassWaitMessage viewMessage = new ClassLibraryCommon.ClassWaitMessage("正在加载数据,请稍等.....");
            viewMessage.Show();
            DateTime DT1 = this.DT1.Value;
            DateTime DT2 = this.DT2.Value;
            // Drops any time of day and moves the end to the following midnight, e.g. March 31
            // 23:59:59 becomes April 1 00:00.
            DT2 = DT2.Date.AddDays(1);
            // Uses loadedWarehouse from the last main query, not CB1's current text; the category
            // comes before the warehouse in this call.
            if ((ClassLibraryOperation.Report.ClassReport.LoadStorageSummary(ClassLibraryData.ClassStaticData.SystemParameter.ServerAddress, ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString,paraValue, loadedWarehouse, DT1, DT2, ref DS, ref ERRString)) == true)
            {
                DS = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(DS, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);
                // Rows are copied into a new typed DataSetStorageSummary so the table has the
                // schema the child report expects; the data source name added below must match the
                // dataset name in that RDLC.
                ClassLibraryReport.Report.TALREFENReport.DS.DataSetStorageSummary tempDS = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetStorageSummary();
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    tempDS.Tables[0].ImportRow(DS.Tables[0].Rows[i]);
                }
                localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetStorageSummary_商品库存汇总表", tempDS.Tables[0]));
                viewMessage.Hide();
            }
            else
            {
                viewMessage.Hide();
                // On failure the loader's error text gets a fixed error code and is shown, and no
                // data source is added to the child report.
                ERRString = ERRString + "\n错误代码：0806201709。加载商品库存汇总表失败！";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ERRString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// 下钻至商品类别库存明细表
        /// </summary>
        /// <param name="localReport"></param>
        /// <param name="paraValue"></param>
        private void drillToStorageDetailRPT(Microsoft.Reporting.WinForms.LocalReport localReport, string paraValue)
        {
            string TempStr;
            Microsoft.Reporting.WinForms.ReportParameter[] parameters = new Microsoft.Reporting.WinForms.ReportParameter[5];
            // 商品内码
            parameters[0] = new Microsoft.Reporting.WinForms.ReportParameter("商品内码", paraValue);
            // 编制单位
            parameters[1] = new Microsoft.Reporting.WinForms.ReportParameter("编制单位", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            // 操作员
            ClassLibraryUserInfo.ClassUserInfo userinfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            parameters[2] = new Microsoft.Reporting.WinForms.ReportParameter("操作员", userinfo.StaffName);
            //日期段(起始、终止日期)
            TempStr = "起始日期：" + this.DT1.Value.Year + "-" + this.DT1.Value.Month + "-" + this.DT1.Value.Day + " 终止日期：" + this.DT2.Value.Year + "-" + this.DT2.Value.Month + "-" + this.DT2.Value.Day;
            parameters[3] = new Microsoft.Reporting.WinForms.ReportParameter("日期段", TempStr);
            parameters[4] = new Microsoft.Reporting.WinForms.ReportParameter("打印日期", System.DateTime.Today.Year.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Day.ToString());

            localReport.SetParameters(parameters);
            // 装载库存明细表
            DataSet DS = new DataSet();
            string ERRString = "";
            ClassLibraryCommon.ClassWaitMessage viewMessage = new ClassLibraryCommon.ClassWaitMessage("正在加载数据,请稍等.....");
            viewMessage.Show();
            DateTime DT1 = this.DT1.Value;
            DateTime DT2 = this.DT2.Value;
            DT2 = DT2.Date.AddDays(1);
            // Here the warehouse comes before the merchandise code, the opposite order from
            // LoadStorageSummary.
            if ((ClassLibraryOperation.Report.ClassReport.LoadStorageDetail(ClassLibraryData.ClassStaticData.SystemParameter.ServerAddress, ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString, loadedWarehouse, paraValue, DT1, DT2, ref DS, ref ERRString)) == true)
            {
                DS = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(DS, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);
                // Rows are copied into a typed DataSetStorageDetail; the data source name below
                // must match the dataset name in the detail RDLC.
                ClassLibraryReport.Report.TALREFENReport.DS.DataSetStorageDetail tempDS = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetStorageDetail();
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    tempDS.Tables[0].ImportRow(DS.Tables[0].Rows[i]);
                }
                localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetStorageDetail_商品库存明细表", tempDS.Tables[0]));
                viewMessage.Hide();
            }
            else
            {
                viewMessage.Hide();
                // Same failure path as the summary load, with its own error code.
                ERRString = ERRString + "\n错误代码：0806211709。加载商品库存明细表失败！";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ERRString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
        }
        #region 自添方法
        /// <summary>
        /// Reset clears the viewer, drilled reports and added data sources included, so the main
        /// report has to be bound again: the binding source, its data source entry and the embedded
        /// RDLC name are repeated from InitializeComponent before the parameters are set.
        /// </summary>
        private void InitReport()
        {
            reportViewer.Reset();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            ((System.ComponentModel.ISupportInitialize)(this.商品类别库存汇总表BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStorageTypeSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // 商品类别库存汇总表BindingSource
            // 
            this.商品类别库存汇总表BindingSource.DataMember = "商品类别库存汇总表";
            this.商品类别库存汇总表BindingSource.DataSource = this.dataSetStorageTypeSummary;
            // 
            // dataSetStorageTypeSummary
            // 
            this.dataSetStorageTypeSummary.DataSetName = "DataSetStorageTypeSummary";
            this.dataSetStorageTypeSummary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportDataSource
            // 
            reportDataSource1.Name = "DataSetStorageTypeSummary_商品类别库存汇总表";
            reportDataSource1.Value = this.商品类别库存汇总表BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportStorageTypeSummary.rdlc";
            ((System.ComponentModel.ISupportInitialize)(this.商品类别库存汇总表BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStorageTypeSummary)).EndInit();
            // Enabling the viewer is what lets btnprint_Click print again.
            reportViewer.Enabled = true;
            ReportParameter[] parameters = new ReportParameter[4];
            // 编制单位
            parameters[1] = new ReportParameter("编制单位", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            // 操作员
            ClassLibraryUserInfo.ClassUserInfo userinfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            parameters[2] = new ReportParameter("操作员", userinfo.StaffName);
            //日期段(起始、终止日期)
            string TempStr;
            TempStr = "起始日期：" + DT1.Value.Year + "-" + DT1.Value.Month + "-" + DT1.Value.Day + " 终止日期：" + DT2.Value.Year + "-" + DT2.Value.Month + "-" + DT2.Value.Day;
            parameters[3] = new ReportParameter("日期段", TempStr);
            parameters[0] = new ReportParameter("打印日期", System.DateTime.Today.Year.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Day.ToString());
            this.reportViewer.LocalReport.SetParameters(parameters);
            this.reportViewer.RefreshReport(); 
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // grade 0 marks the main report, so printing and Back work from the top level.
            grade = 0;
            isLoadData = false;
            // InitReport runs before the date check, so even a rejected range leaves the viewer
            // reset and enabled.
            InitReport();
            string ERRString = "";
            DateTime DT1 = this.DT1.Value;
            DateTime DT2 = this.DT2.Value;
            DT2 = DT2.Date.AddDays(1);
            // The comparison uses the shifted end, so a start and end on the same day pass.
            if (DT2 < DT1)
            {
                reportViewer.LocalReport.DataSources.Clear();
                ClassLibraryData.ClassStaticData.ShowMessage(this, "结束日期应该大于等于起始日期，请重新输入。", "日期范围无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ClassLibraryCommon.ClassWaitMessage viewMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
            viewMessage.Show();
            DataSet ds = new DataSet();
            // Keeps the warehouse text for later drill-downs, so changing CB1 afterwards does not
            // affect them; "全部仓库" is passed on as text.
            loadedWarehouse = CB1.Text.Trim();
            // The grade combo text gives the category depth; it is a drop-down list set to "5" on
            // first activation.
            if (ClassLibraryOperation.Report.ClassReport.LoadStorageTypeSummary(ClassLibraryData.ClassStaticData.SystemParameter.ServerAddress, ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString, int.Parse(comboBoxTypeGrade.Text), DT1, DT2, ref ds, CB1.Text.Trim(), ref ERRString) == true)
            {
                // Rows are copied into a new typed set and assigned to the binding source, whose
                // DataMember 商品类别库存汇总表 picks the table the report reads.
                ClassLibraryReport.Report.TALREFENReport.DS.DataSetStorageTypeSummary newds = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetStorageTypeSummary();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    newds.Tables[0].ImportRow(ds.Tables[0].Rows[i]);
                }
                this.商品类别库存汇总表BindingSource.DataSource = newds;
                reportViewer.RefreshReport();                       
                viewMessage.Hide();
            }
            else
            {
                viewMessage.Hide();
                // On a failed load the data sources are cleared, so the main report shows no rows.
                reportViewer.LocalReport.DataSources.Clear();
                ClassLibraryData.ClassStaticData.ShowMessage(this, ERRString, "装载库存汇总失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // 设置报表宽度
            reportViewer.Width = 1010;
            // Resets width and position in case a bill had left the viewer at 750.
            reportViewer.Left = (this.Width - reportViewer.Width) / 2;
            setposition(); 
        }

        private void FormStockPrint_Activated(object sender, EventArgs e)
        {
            // Activated fires each time the form gets focus; the flag limits the loading to the
            // first time.
            if (FirstActived == true)
            {
                string informationString = "";
                FirstActived = false;
                ClassLibraryCommon.ClassWaitMessage viewMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
                // Sets the default depth and repaints, so the form is drawn before the wait
                // message appears.
                comboBoxTypeGrade.SelectedItem = "5";
                this.Refresh();
                viewMessage.Show();
                //装载供货商供货人基本信息
                if (ClassLibraryData.ClassStaticData.Bargainer.Load("是", "%", "%", "%", ref informationString) == false)
                {
                    // A failed supplier load is reported, but the warehouse list still loads.
                    viewMessage.Hide();
                    MessageBox.Show(this, informationString, "装载供货商基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //3.装载仓库基本信息
                LoadWarehouseList();
                // The first entry put in by FillComboBox is replaced with "全部仓库". If the
                // warehouse list added no item, "全部仓库" is simply inserted.
                if (CB1.Items.Count > 0)
                {
                    CB1.Items.RemoveAt(0);
                }
                CB1.Items.Insert(0, "全部仓库");
                CB1.SelectedIndex = 0;
                viewMessage.Hide();
            }
        }
        /// <summary>
        /// Fills CB1 from the shared warehouse data; on failure CB1 keeps whatever it held and a
        /// message with an error code is shown.
        /// </summary>
        private void LoadWarehouseList()
        {
            string ErrInfo = "";
            if (ClassLibraryData.ClassStaticData.Warehouse.Load(ref ErrInfo) == true)
            {
                ClassLibraryData.ClassStaticData.Warehouse.FillComboBox(ref CB1);
            }
            else
            {
                ErrInfo = ErrInfo + "错误代码：0701311637。装载店铺/仓库信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrInfo, "装载店铺/仓库信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Stores the pointer's X in form coordinates by adding the split button's left edge; Y
        /// stays relative to the button.
        /// </summary>
        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            MouseX = e.X + splitButtonRefresh.Left;
            MouseY = e.Y;
        }
        #endregion
        private bool isPOS = false;
        private bool isLoadData = false;
        private string loadedWarehouse = "";  //主报表数据所对应的仓库

    }
}
