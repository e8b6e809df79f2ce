/*
 * Shows a staff achievement detail report in a dockable window. The user picks a date range with
 * two pickers or a quick range from the split button's drop-down, and btPreview_Click checks it,
 * rebuilds the viewer's binding and calls loadData, which fetches rows from the server into the
 * bound typed dataset and sets the report's header parameters. Drilling into a row hands the
 * drilled report to a bill-specific loader and switches the layout from "横版级" to "竖版级"; the
 * viewer's Back event undoes this through a depth counter. drillTo and drillDeep are shared state
 * read by printing and by setposition, which centres the viewer and places the toolbar relative to
 * it. btPreview_Click sets startDate and stopDate, and loadData reads them, so loadData must run
 * after it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ClassLibraryCommon;
using Microsoft.Reporting.WinForms;

using ClassLibraryHelp.Help;
using WeifenLuo.WinFormsUI.Docking;

using ClassLibraryData;
using ClassLibraryUserInfo;
using System.Globalization;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public partial class FormStaffAchievementDetail : DockContent
    {
        /// <summary>
        /// Layout mode: "横版级" gives a 1010-pixel viewer and print code 0, and "竖版级" gives 750
        /// pixels and code 1. Any other value leaves the viewer size alone in setposition and
        /// matches no case in btPrint_Click.
        /// </summary>
        private String drillTo = "横版级";
        /// <summary>
        /// Stays true until the first Activated event, which uses it to run a single extra report
        /// refresh and layout.
        /// </summary>
        private bool isFirstActived = true;

        private int MouseX;
        private int MouseY;
        private bool IsInitReport;

        public FormStaffAchievementDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Defaults the range to the whole current month and seeds the report parameters so the
        /// empty report can render before any data is loaded.
        /// </summary>
        private void FormFormStaffAchievementDetail_Load(object sender, EventArgs e)
        {
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            // Builds "yyyy/MM/01" and parses it, which gives midnight on the first of the current
            // month.
            string strFrom = year.ToString("0000") + "/" + month.ToString("00") + "/01";
            DateTime objDateFrom = DateTime.Parse(strFrom);
            DTFrom.Value = objDateFrom;

            // Moves to next month. December becomes month 13, which wraps to January of the next
            // year.
            month = month + 1;
            if (month > 12)
            {
                month = 1;
                year += 1;
            }
            string strTo = year.ToString("0000") + "/" + month.ToString("00") + "/01";
            DateTime objDateTo = DateTime.Parse(strTo);

            // Taking one day from the first of next month gives this month's last day without
            // knowing its length. For example, 1 March minus one day is 28 or 29 February.
            Calendar cal = CultureInfo.InvariantCulture.Calendar;
            DateTime d2 = cal.AddDays(objDateTo, -1);
            DTTo.Value = d2;

            // Five parameters, matched to the report by name. The staff name is left empty.
            ReportParameter[] reportParameters = new ReportParameter[5];
            reportParameters[0] = new ReportParameter("编制单位", ClassStaticData.SystemParameter.CompanyName);

            ClassUserInfo objUserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            reportParameters[1] = new ReportParameter("操作员", objUserInfo.StaffName);

            // Month and day are not zero-padded here (month 3, day 5 prints as 3-5), while
            // loadData later writes yyyy-MM-dd.
            string strDate = "起始日期：" + DTFrom.Value.Year + "-" + DTFrom.Value.Month + "-" + DTFrom.Value.Day + " 终止日期：" + DTTo.Value.Year + "-" + DTTo.Value.Month + "-" + DTTo.Value.Day;
            reportParameters[2] = new ReportParameter("日期段", strDate);
            reportParameters[3] = new ReportParameter("打印日期", System.DateTime.Today.Year.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Day.ToString());
            reportParameters[4] = new ReportParameter("员工姓名", "");
            reportViewer.LocalReport.SetParameters(reportParameters);

            this.reportViewer.RefreshReport();
            // The drop-down items are added here, so they exist once the form has loaded.
            AddDropDownItemAndHandle();
        }

        //动态添加下拉菜单项
        private void AddDropDownItemAndHandle()
        {
            // Each quick range sets both pickers and then calls btPreview_Click, so it goes
            // through the same range check, reset and load as the main button.
            splitButtonRefresh.AddDropDownItemAndHandle("查看今日", new EventHandler(RefreshDay));
            splitButtonRefresh.AddDropDownItemAndHandle("查看本周", new EventHandler(RefreshWeek));
            splitButtonRefresh.AddDropDownItemAndHandle("查看当月", new EventHandler(RefreshMonth));
            splitButtonRefresh.AddDropDownItemAndHandle("查看本季度", new EventHandler(RefreshQu));
            splitButtonRefresh.AddDropDownItemAndHandle("查看本年", new EventHandler(RefreshYear));
        }

        private void RefreshDay(object sender, EventArgs e)
        {
            // Today from midnight to 23:59:59. btPreview_Click then sends the following midnight
            // as the stop date.
            DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00"));
            DTTo.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 23:59:59"));
            btPreview_Click(sender, e);
        }

        private void RefreshWeek(object sender, EventArgs e)
        {
            // Days since Monday. DayOfWeek numbers Sunday as 0, so Sunday gives (0-1+7)%7=6 and
            // Wednesday gives (3-1+7)%7=2. The end is today plus 7-week-1 days, so Wednesday plus
            // 4 lands on Sunday.
            int week = ((int)DateTime.Now.DayOfWeek - Convert.ToInt32(DayOfWeek.Monday) + 7) % 7;
            DTFrom.Value = DateTime.Parse((DateTime.Now.AddDays(-week).ToString("yyyy/MM/dd 00:00")));
            DTTo.Value = DateTime.Parse((DateTime.Now.AddDays(7 - week - 1).ToString("yyyy/MM/dd 23:59:59")));
            btPreview_Click(sender, e);
        }

        private void RefreshMonth(object sender, EventArgs e)
        {
            // The last day of the month is the first of next month minus one day. Only its date
            // part matters, because btPreview_Click truncates DTTo.
            DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
            DTTo.Value = DateTime.Parse(DateTime.Now.AddMonths(1).ToString("yyyy-MM-01 23:59:59.59")).AddDays(-1.0);
            btPreview_Click(sender, e);
        }

        private void RefreshQu(object sender, EventArgs e)
        {
            // Zero-based quarter index, using decimal division. Month 5 gives ceil(5/3)=2, minus 1
            // is 1, so the quarter starts in month 4. Month 3 gives ceil(1)=1, so the quarter
            // starts in January. The end is the start plus three months minus one millisecond.
            int quarterCount = (int)Math.Ceiling(System.DateTime.Now.Month / 3M) - 1;
            DTFrom.Value = new DateTime(DateTime.Now.Year, quarterCount * 3 + 1, 1);
            DTTo.Value = DTFrom.Value.AddMonths(3).AddMilliseconds(-1);
            btPreview_Click(sender, e);
        }

        private void RefreshYear(object sender, EventArgs e)
        {
            // The whole calendar year from 1 January to 31 December.
            DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/01/01 00:00"));
            DTTo.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/12/31 23:59:59"));
            btPreview_Click(sender, e);
        }

        /// <summary>
        /// Passes 0 while the main report is shown and 1 after a drill into a bill, following
        /// drillTo.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            PrintReport objPrintReport = new PrintReport();
            switch (drillTo)
            {
                case "横版级":
                    objPrintReport.printReport((LocalReport)reportViewer.LocalReport, 0);
                    break;
                case "竖版级":
                    objPrintReport.printReport((LocalReport)reportViewer.LocalReport, 1);
                    break;
            }
        }

        private void btHelp_Click(object sender, EventArgs e)
        {
            // Opens help for the form's trimmed title. The F1 handler does the same.
            ClassLibraryHelp.Help.FormHelp objFormHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            objFormHelp.ShowDialog();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reset gives the viewer a fresh LocalReport, so the data source and embedded report are
        /// attached again. The data source name must be the one the .rdlc expects, the same as in
        /// the designer.
        /// </summary>
        private void InitReport()
        {
            reportViewer.Reset();

            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();

            ((System.ComponentModel.ISupportInitialize)(this.dataSetStaffAchievementDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.员工业绩明细表BindingSource)).BeginInit();
            this.SuspendLayout();

            reportDataSource.Name = "DataSetStaffAchievementDetail_员工业绩明细表";
            reportDataSource.Value = this.员工业绩明细表BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportStaffAchievementDetail.rdlc";
            this.员工业绩明细表BindingSource.DataMember = "员工业绩明细表";
            this.员工业绩明细表BindingSource.DataSource = this.dataSetStaffAchievementDetail;
            this.dataSetStaffAchievementDetail.DataSetName = "DataSetStaffAchievementDetail";
            this.dataSetStaffAchievementDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            ((System.ComponentModel.ISupportInitialize)(this.dataSetStaffAchievementDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.员工业绩明细表BindingSource)).EndInit();

            // Re-enables the viewer and renders the empty report before loadData fills it.
            this.reportViewer.Enabled = true;
            this.reportViewer.RefreshReport();
        }

        /// <summary>
        /// Range sent to the server. It is set only in btPreview_Click and read by loadData.
        /// </summary>
        private DateTime startDate;
        private DateTime stopDate;
        /// <summary>
        /// Rejects a start after the end. Otherwise it resets the viewer and drill state, so the
        /// wide layout and print code 0 return after any drill, and then loads data.
        /// </summary>
        private void btPreview_Click(object sender, EventArgs e)
        {
            if (DTFrom.Value > DTTo.Value)
            {
                ClassStaticData.ShowMessage(this, "结束日期不应该小于起始日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            startDate = DTFrom.Value;
            // The server receives the midnight after DTTo's day, whatever time a quick range gives
            // DTTo, so a DTTo of 23:59:59 on the 31st is sent as 00:00 on the 1st.
            stopDate = DTTo.Value.Date.AddDays(1);
            // InitReport must run before loadData so that the new report data source already
            // points at the BindingSource whose DataSource loadData replaces. setposition runs
            // after drillTo is reset so it uses the wide width.
            InitReport();
            drillTo = "横版级";
            drillDeep = 0;
            setposition();
            loadData();
        }

        /// <summary>
        /// Shows a wait message, asks the server for the range with an empty third argument, and
        /// copies the result into the typed dataset the report is bound to.
        /// </summary>
        private void loadData()
        {
            string strError = "";
            DataSet dsRecord = new DataSet();
            DataSet temp = new DataSet();

            ClassWaitMessage objClassWaitMessage = new ClassWaitMessage("正在加载数据，请稍候........");
            objClassWaitMessage.Show();

            // Reports success through the return value. It fills dsRecord and strError by
            // reference.
            if (ClassLibraryOperation.Report.ClassReport.LoadStaffAchievementDetail(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, "", startDate, stopDate, ref dsRecord, ref strError))
            {
                ReportParameter[] reportParameters = new ReportParameter[5];
                reportParameters[0] = new ReportParameter("编制单位", ClassStaticData.SystemParameter.CompanyName);
                // Unlike Load, the dates are zero-padded here.
                reportParameters[1] = new ReportParameter("日期段", "起始日期：" + DTFrom.Value.ToString("yyyy-MM-dd") + "  终止日期：" + DTTo.Value.ToString("yyyy-MM-dd"));
                ClassUserInfo objUserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                reportParameters[2] = new ReportParameter("操作员", objUserInfo.StaffName);
                reportParameters[3] = new ReportParameter("打印日期", System.DateTime.Today.Year.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Day.ToString());
                reportParameters[4] = new ReportParameter("员工姓名", "");

                reportViewer.LocalReport.SetParameters(reportParameters);

                if (dsRecord.Tables[0].Rows.Count >= 0)
                {
                    DS.DataSetStaffAchievementDetail statusDataSet = new DS.DataSetStaffAchievementDetail();
                    // Clone copies the typed schema with no rows.
                    temp = statusDataSet.Clone();
                    for (int i = 0; i < dsRecord.Tables[0].Rows.Count; i++)
                    {
                        DataRow row = temp.Tables[0].NewRow();
                        for (int j = 0; j < dsRecord.Tables[0].Columns.Count; j++)
                        {
                            // Copies by column name. Every column the server returns must exist in
                            // the typed table, because setting an unknown column name on a DataRow
                            // throws ArgumentException.
                            row[dsRecord.Tables[0].Columns[j].ColumnName] = dsRecord.Tables[0].Rows[i][dsRecord.Tables[0].Columns[j].ColumnName];
                        }
                        temp.Tables[0].Rows.Add(row);
                    }
                    // Replaces the field with a copy and rebinds the BindingSource. The report
                    // data source refers to the BindingSource, so the refresh shows the new rows.
                    dataSetStaffAchievementDetail = (DS.DataSetStaffAchievementDetail)temp.Copy();
                    员工业绩明细表BindingSource.DataSource = dataSetStaffAchievementDetail;

                    reportViewer.RefreshReport();
                    objClassWaitMessage.Hide();
                }
                else
                {
                    objClassWaitMessage.Hide();
                    reportViewer.LocalReport.DataSources.Clear();
                    ClassStaticData.ShowMessage(this, "没有符合条件的数据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // On failure the server's error text is shown before the fixed message, and the
                // report loses its data sources.
                objClassWaitMessage.Hide();
                reportViewer.LocalReport.DataSources.Clear();
                ClassStaticData.ShowMessage(this, strError + "装载员工明细信息失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            objClassWaitMessage.Hide();
        }

        /// <summary>
        /// Centres the viewer and lays out the toolbar. For a form 1280 pixels wide in wide mode,
        /// Left = (1280-1010)/2 = 135. The viewer sits at top 40 with height Height-50.
        /// </summary>
        private void setposition()
        {
            switch (drillTo)
            {
                case "横版级":
                    reportViewer.Width = 1010;
                    reportViewer.Left = (this.Width - reportViewer.Width) / 2;
                    reportViewer.Top = 40;
                    reportViewer.Height = this.Height - 50;
                    break;
                case "竖版级":
                    reportViewer.Width = 750;
                    reportViewer.Left = (this.Width - reportViewer.Width) / 2;
                    reportViewer.Top = 40;
                    reportViewer.Height = this.Height - 50;
                    break;
            }
            // Close, Help and Print line up from the viewer's right edge with 6-pixel gaps. The
            // date controls and refresh button sit at fixed offsets from its left edge.
            btClose.Left = reportViewer.Left + reportViewer.Width - btClose.Width;
            btClose.Top = 12;
            btHelp.Left = btClose.Left - btHelp.Width - 6;
            btHelp.Top = 12;
            btPrint.Left = btHelp.Left - btPrint.Width - 6;
            btPrint.Top = 12;
            label1.Left = reportViewer.Left;
            label1.Top = 16;
            DTFrom.Left = reportViewer.Left + 30;
            DTFrom.Top = 12;
            labelTo.Left = reportViewer.Left + 147;
            labelTo.Top = 16;
            DTTo.Left = reportViewer.Left + 170;
            DTTo.Top = 12;
            splitButtonRefresh.Left = reportViewer.Left + 310;
            splitButtonRefresh.Top = 12;
        }

        /// <summary>
        /// Number of drill levels below the main report. Drillthrough adds one and Back removes
        /// one, and zero means the main report is showing.
        /// </summary>
        int drillDeep = 0;
        /// <summary>
        /// Fills the drilled report named by the main report's drill action.
        /// </summary>
        private void reportViewer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
            drillDeep++;
            string docNo = "";
            LocalReport lr = (LocalReport)e.Report;
            // Keeps the main report's resource name up to and including the dot before its last
            // two segments, then appends the drill target's name. For example,
            // "ClassLibraryReport.Report.TALREFENReport.Report.ReportStaffAchievementDetail.rdlc"
            // with target "X" becomes "ClassLibraryReport.Report.TALREFENReport.Report.X.rdlc", so
            // drill reports must be embedded in the same folder.
            lr.ReportEmbeddedResource = reportViewer.LocalReport.ReportEmbeddedResource.Substring(0, reportViewer.LocalReport.ReportEmbeddedResource.Substring(0, reportViewer.LocalReport.ReportEmbeddedResource.LastIndexOf(".")).LastIndexOf(".") + 1) + lr.ReportEmbeddedResource + ".rdlc";
            ReportParameterInfoCollection reportParameterInfoCollection = lr.GetParameters();
            ClassWaitMessage objClassWaitMessage = new ClassWaitMessage("正在装载数据，请稍候......");

            // The "单号" parameter carries the document number in its first value and the
            // achievement type in its second. The type picks which ClassDrillToBill loader fills
            // lr, and a type not listed leaves drillTo unchanged.
            foreach (ReportParameterInfo reportParameterInfo in reportParameterInfoCollection)
            {
                if (reportParameterInfo.Name == "单号")
                {
                    docNo = reportParameterInfo.Values[0];
                    string curStaffAchvType = reportParameterInfo.Values[1];
                    switch (curStaffAchvType)
                    {
                        case "收应收款":
                        case "POS收应收款":
                            drillTo = "竖版级";
                            ClassDrillToBill.drillToSKD(this, lr, docNo, curStaffAchvType);
                            break;
                        case "销售":
                        case "退货":
                            drillTo = "竖版级";
                            ClassDrillToBill.drillToManageSaleBill(this, lr, docNo);
                            break;
                        case "POS销售":
                        case "POS退货":
                            drillTo = "竖版级";
                            ClassDrillToBill.drillToPOSSaleBill(this, lr, docNo);
                            break;
                        case "销售订货":
                            drillTo = "竖版级";
                            ClassDrillToBill.drillToXSDDBill(this, lr, docNo);
                            break;
                    }
                }
                // Runs once for each parameter of the drilled report, so the layout follows any
                // change to drillTo.
                setposition();
            }
        }

        /// <summary>
        /// Repaints on every activation. Only the first activation also refreshes the report and
        /// lays it out.
        /// </summary>
        private void FormFormStaffAchievementDetail_Activated(object sender, EventArgs e)
        {
            Refresh();
            if (isFirstActived)
            {
                isFirstActived = false;
                reportViewer.RefreshReport();
                setposition();
            }
        }

        /// <summary>
        /// Both branches lay out again, so every resize recentres the viewer for the current mode.
        /// </summary>
        private void FormStaffPerformance_Resize(object sender, EventArgs e)
        {
            if (drillTo.Equals("横版级") && isFirstActived)
            {
                setposition();
            }
            else
            {
                setposition();
            }
        }

        /// <summary>
        /// Returning to depth 0 restores the wide layout. Any deeper level keeps the narrow one.
        /// </summary>
        private void reportViewer_Back(object sender, BackEventArgs e)
        {
            drillDeep--;
            if (drillDeep == 0)
            {
                drillTo = "横版级";
            }
            else
            {
                drillTo = "竖版级";
            }
            setposition();
        }

        /// <summary>
        /// KeyPreview is set on the form, so F1 reaches it even while a child control has focus.
        /// Handled stops the key from being processed further.
        /// </summary>
        private void FormStaffAchievementDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                ClassLibraryHelp.Help.FormHelp objFormHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                objFormHelp.ShowDialog();
            }
        }

    }
}
