/*
 * A dockable window that shows a staff achievement summary report for a chosen date range and lets
 * the user drill through to per-staff detail and to source bills. On load it sets the range to the
 * current month and fills the report header parameters. The refresh button, or any of its
 * quick-range menu items, checks the range, rebuilds the viewer through InitReport, fixes
 * startDate and stopDate, and then loadData fetches rows from the server into the typed data set
 * bound to the viewer. Drill-through and Back events update drillDeep and drillTo. setposition
 * lays out the viewer and toolbar from drillTo, which also chooses the print orientation.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using ClassLibraryHelp.Help;
using WeifenLuo.WinFormsUI.Docking;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryOperation.Report;
using ClassLibraryReport.Report.TALREFENReport.DS;
using ClassLibraryUserInfo;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public partial class FormStaffAchievementSummary : DockContent
    {
        private int MouseX, MouseY;
        /// <summary>
        /// Counts drill-through levels below the summary: each Drillthrough event adds one, each
        /// Back subtracts one, and a refresh resets it to 0.
        /// </summary>
        private int drillDeep = 0;
        private bool IsInitReport = false;
        /// <summary>
        /// The range passed to the server loaders, set only in splitButtonRefresh_Click. A
        /// drill-through therefore queries the range of the last refresh, even if the pickers were
        /// changed afterwards.
        /// </summary>
        private DateTime startDate, stopDate;
        /// <summary>
        /// Layout mode. "横版级" gives a 1010-pixel viewer and print mode 0, and "竖版级" gives a
        /// 750-pixel viewer and print mode 1. With any other value setposition keeps the viewer's
        /// size and printing does nothing.
        /// </summary>
        private string drillTo = "横版级";
        /// <summary>
        /// Cleared on the first activation so that the Activated handler refreshes the report and
        /// lays out only once.
        /// </summary>
        private bool isFirstActived=true;

        public FormStaffAchievementSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults the range to the whole current month, sets the three header parameters and
        /// renders the report with the empty designer-created data set. No rows are fetched until a
        /// refresh, and the quick-range menu items are added last.
        /// </summary>
        private void FormStaffPerformance_Load(object sender, System.EventArgs e)
        {
            int intMonth;
            int intYear;
            string strTemp;
            DateTime dtTemp;

            string strToDate;
            DateTime dtToDate;

            //从日期  缺省的起始日期为当前月的起始日期
            intYear = DateTime.Now.Year;
            intMonth = DateTime.Now.Month;
            // Builds the first day of the current month as "yyyy/MM/01", with the month
            // zero-padded to two digits, and parses it back into a DateTime.
            strTemp = intYear.ToString("0000") + '/' + intMonth.ToString("00") + "/01";
            dtTemp = DateTime.Parse(strTemp);
            DTFrom.Value = dtTemp;

            //到日期 缺省的为当前月的最后一天
            intMonth = intMonth + 1;
            // For month 12 the next month rolls over to month 1 of the following year. The first
            // of that month minus one day is then the last day of the current month, 28 or 29 in
            // February included.
            if (intMonth > 12)
            {
                intMonth = 1;
                intYear++;
            }
            strToDate = intYear.ToString("0000") + '/' + intMonth.ToString("00") + "/01";
            dtToDate = DateTime.Parse(strToDate);
            //计算当前月的最后一天
            System.Globalization.Calendar cal = System.Globalization.CultureInfo.InvariantCulture.Calendar;
            // Subtracting one day from the first of the next month in the invariant (Gregorian)
            // calendar gives the last day of the current month at midnight.
            dtToDate = cal.AddDays(dtToDate, -1);

            DTTo.Value = dtToDate;

            //调用动态参数值
            ReportParameter[] parameters = new ReportParameter[3];
            //编制单位
            parameters[0] = new ReportParameter("编制单位", ClassStaticData.SystemParameter.CompanyName);
            //操作员
            ClassUserInfo tempObj = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            parameters[1] = new ReportParameter("操作员", tempObj.StaffName);
            //时间段
            string dateTime = "起始日期：" + DTFrom.Value.Year + "-" + DTFrom.Value.Month + "-" + DTFrom.Value.Day
                             + " 终止日期：" + DTTo.Value.Year + "-" + DTTo.Value.Month + "-" + DTTo.Value.Day;
            parameters[2] = new ReportParameter("时间段", dateTime);


            // The parameter names must match those declared in the embedded summary report that
            // the designer assigns.
            this.reportViewer.LocalReport.SetParameters(parameters);
            this.reportViewer.RefreshReport();
            // Runs once per load, so each menu item is added once. Every item sets both pickers
            // and then follows the same path as the refresh button.
            AddDropDownItemAndHandle();
        }

        private void AddDropDownItemAndHandle()
        {
            splitButtonRefresh.AddDropDownItemAndHandle("查看今日", RefreshDay);
            splitButtonRefresh.AddDropDownItemAndHandle("查看本周", RefreshWeek);
            splitButtonRefresh.AddDropDownItemAndHandle("查看当月", RefreshMonth);
            splitButtonRefresh.AddDropDownItemAndHandle("查看本季度", RefreshQu);
            splitButtonRefresh.AddDropDownItemAndHandle("查看本年", RefreshYear);
        }

        private void RefreshDay(object sender, EventArgs e)
        {
            // From is today at midnight and To is today at 23:59:59, so the whole day is covered.
            this.DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00"));
            this.DTTo.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 23:59:59"));
            splitButtonRefresh_Click(sender, e);
        }

        private void RefreshWeek(object sender, EventArgs e)
        {
            // n counts the days since Monday: Sunday (0) gives (0-1+7)%7 = 6, Monday gives 0 and
            // Wednesday (3) gives 2. From is that Monday at midnight, and To is 6-n days ahead,
            // which is the following Sunday, at 23:59:59.
            int n = ((int)System.DateTime.Now.DayOfWeek - 1 + 7) % 7;
            this.DTFrom.Value = DateTime.Parse(DateTime.Now.AddDays(-n).ToString("yyyy/MM/dd 00:00"));
            this.DTTo.Value = DateTime.Parse(DateTime.Now.AddDays(7 - n - 1).ToString("yyyy/MM/dd 23:59:59"));
            splitButtonRefresh_Click(sender, e);
        }
        private void RefreshMonth(object sender, EventArgs e)
        {
            // From is the first of this month. To parses the first of next month with a late time
            // including fractional seconds and steps back one day, giving the last day of this
            // month at that time.
            this.DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
            this.DTTo.Value = DateTime.Parse(DateTime.Now.AddMonths(1).ToString("yyyy-MM-01 23:59:59.59")).AddDays(-1);
            splitButtonRefresh_Click(sender, e);
        }
        private void RefreshQu(object sender, EventArgs e)
        {
            // Zero-based quarter index. Month 5 gives ceiling(5/3) = 2, minus 1 is 1, so From is
            // day 1 of month 4. The decimal cast stops integer division from truncating before
            // Ceiling runs.
            int intQu = (int)Math.Ceiling(DateTime.Now.Month / (decimal)3) - 1;
            this.DTFrom.Value = new DateTime(System.DateTime.Now.Year, intQu * 3 + 1, 1);
            // Three months on minus one millisecond is the last instant of the quarter's final
            // day.
            this.DTTo.Value = DTFrom.Value.AddMonths(3).AddMilliseconds(-1);
            splitButtonRefresh_Click(sender, e);
        }
        private void RefreshYear(object sender, EventArgs e)
        {
            this.DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/01/01 00:00"));
            this.DTTo.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/12/31 23:59:59"));
            splitButtonRefresh_Click(sender, e);
        }

        /// <summary>
        /// Repaints on every activation; the report refresh and the layout run only on the first
        /// activation.
        /// </summary>
        private void FormStaffPerformance_Activated(object sender, System.EventArgs e)
        {
            this.Refresh();
            if (isFirstActived) 
            {
                isFirstActived = false;
                reportViewer.RefreshReport();
                setposition();
            }
        }

        private void FormStaffPerformance_Resize(object sender, EventArgs e)
        {
            setposition();
        }

        /// <summary>
        /// Centres the viewer horizontally at the width chosen by drillTo and makes it the form
        /// height minus 50. The buttons are right-aligned from the viewer's right edge and the date
        /// controls left-aligned from its left edge. For example, a form 1200 wide in 横版级 gives
        /// Left = (1200-1010)/2 = 95. At the 770 minimum width, Left is (770-1010)/2 = -120.
        /// </summary>
        private void setposition()
        {

            switch (drillTo)
            {
                case "横版级":
                    this.reportViewer.Width = 1010;
                    this.reportViewer.Left = (this.Width - reportViewer.Width) / 2;
                    this.reportViewer.Top = 40;
                    this.reportViewer.Height = this.Height - 50;
                    break;
                case "竖版级":
                    this.reportViewer.Width = 750;
                    this.reportViewer.Left = (this.Width - reportViewer.Width) / 2;
                    this.reportViewer.Top = 40;
                    this.reportViewer.Height = this.Height - 50;
                    break;
            }

            // btClose ends at the viewer's right edge, and btHelp and btPrint follow to its left
            // with 6-pixel gaps.
            btClose.Left = reportViewer.Left + (reportViewer.Width - btClose.Width);
            btClose.Top = 12;

            btHelp.Left = btClose.Left - btHelp.Width - 6;
            btHelp.Top = 12;


            btPrint.Left = btHelp.Left - btPrint.Width - 6;
            btPrint.Top = 12;

            label1.Left = reportViewer.Left;
            label1.Top = 16;

            // The date controls sit at fixed offsets from the viewer's left edge: DTFrom at +30,
            // labelTo at +147 and DTTo at +170. The refresh button goes 6 pixels right of DTTo.
            DTFrom.Left = reportViewer.Left + 30;
            DTFrom.Top = 12;

            labelTo.Left = reportViewer.Left + (30 + 117);
            labelTo.Top = 16;

            DTTo.Left = reportViewer.Left + 30 + 140;
            DTTo.Top = 12;

            splitButtonRefresh.Left = DTTo.Left + DTTo.Width + 6;
            splitButtonRefresh.Top = 12;
        }

        /// <summary>
        /// Reset discards the viewer's current report state, including any drilled-through pages.
        /// The binding source and data set settings are then reapplied, the data source is
        /// registered again, and the summary report is reloaded, as the designer does.
        /// </summary>
        private void InitReport()
        {
            this.reportViewer.Reset();
            ReportDataSource rd = new ReportDataSource();
            //重置数据源
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStaffAchievementSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.员工业绩汇总表BindingSource)).BeginInit();
            this.SuspendLayout();

            this.员工业绩汇总表BindingSource.DataMember = "员工业绩汇总表";
            this.员工业绩汇总表BindingSource.DataSource = this.dataSetStaffAchievementSummary;

            this.dataSetStaffAchievementSummary.DataSetName = "DataSetStaffAchievementSummary";
            this.dataSetStaffAchievementSummary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            // This name must match the data set name used inside the summary report. loadData
            // later swaps the binding source's DataSource, and the report reads the new rows
            // through this registration.
            rd.Name = "DataSetStaffAchievementSummary_员工业绩汇总表";
            rd.Value = this.员工业绩汇总表BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(rd);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportStaffAchievementSummay.rdlc";
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStaffAchievementSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.员工业绩汇总表BindingSource)).EndInit();
            reportViewer.Enabled = true;
            this.reportViewer.RefreshReport();
        }

        /// <summary>
        /// Checks the range, rebuilds the viewer, fixes the loader range, resets the drill state
        /// and layout to summary level, and then loads data. Every quick-range handler also ends
        /// here.
        /// </summary>
        private void splitButtonRefresh_Click(object sender, EventArgs e)
        {
            // The comparison includes the time parts of both picker values.
            if (DTFrom.Value > DTTo.Value)
            {
                ClassStaticData.ShowMessage(this, "结束日期不应该小于起始日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //重置Report的数据源和内容
            InitReport();
            // startDate keeps DTFrom's time part, which is midnight for every quick range except a
            // quarter, where it is also midnight.
            startDate = DTFrom.Value;
            // The loader gets the midnight after the To day, so rows on the last chosen day fall
            // inside the range and none of the next day's, whatever time a quick range gives To.
            stopDate = DTTo.Value.Date.AddDays(1);
            drillTo = "横版级";
            drillDeep = 0;
            setposition();
            loadData();
        }

        /// <summary>
        /// Prints the report the viewer currently shows, passing 0 for 横版级 and 1 for 竖版级. The
        /// viewer's own print button is hidden in the designer, so printing goes through here.
        /// </summary>
        private void btPrint_Click(object sender, System.EventArgs e)
        {
            ClassLibraryCommon.PrintReport print = new PrintReport();
            switch (drillTo)
            {
                case "横版级":
                    print.printReport(reportViewer.LocalReport, (byte)0);
                    break;
                case "竖版级":
                    print.printReport(reportViewer.LocalReport, (byte)1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens help keyed by the trimmed window title. F1 does the same in KeyDown, which sees
        /// keys first because KeyPreview is set.
        /// </summary>
        private void btHelp_Click(object sender, System.EventArgs e)
        {
            ClassLibraryHelp.Help.FormHelp helpObj = new FormHelp(this.Text.Trim());
            helpObj.ShowDialog();
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #region 装载数据
        /// <summary>
        /// 读取报表数据
        /// </summary>
        private void loadData()
        {
            // Fetches the summary for startDate to stopDate into D1, then copies it row by row
            // into an empty clone of the typed data set, matching columns by name. Every server
            // column must therefore exist in the typed table. Typed columns that the server omits
            // are left unset.
            string strError = "";
            DataSet D1 = new DataSet();
            DataSet DS_cur = new DataSet();
            ClassWaitMessage waitMessageObj = new ClassWaitMessage("正在加载数据，请稍候........");
            waitMessageObj.Show();
            // On success the header parameters are set again, with the period formatted as
            // yyyy-MM-dd from the pickers. On failure the viewer's data sources are cleared and
            // the server's error text is shown ahead of the message.
            if (ClassReport.LoadStaffAchievementSummay(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, startDate, stopDate, ref D1, ref strError))
            {
                //重置报表预设参数日期段
                ReportParameter[] parameters = new ReportParameter[3];
                parameters[0] = new ReportParameter("编制单位", ClassStaticData.SystemParameter.CompanyName);
                parameters[1] = new ReportParameter("时间段", "起始日期：" + DTFrom.Value.ToString("yyyy-MM-dd") + "  终止日期：" + DTTo.Value.ToString("yyyy-MM-dd"));
                ClassUserInfo tempObj = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                parameters[2] = new ReportParameter("操作员", tempObj.StaffName);
                this.reportViewer.LocalReport.SetParameters(parameters);
                if (D1.Tables[0].Rows.Count >= 0)
                {
                    // Clone copies the typed schema without rows, so DS_cur starts empty with the
                    // target table at index 0.
                    DataSetStaffAchievementSummary T1 = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetStaffAchievementSummary();
                    DS_cur = T1.Clone();
                    for (int i = 0; i <= D1.Tables[0].Rows.Count - 1; i++)
                    {
                        DataRow dr = DS_cur.Tables[0].NewRow();
                        for (int j = 0; j <= D1.Tables[0].Columns.Count - 1; j++)
                        {
                            dr[D1.Tables[0].Columns[j].ColumnName] = D1.Tables[0].Rows[i][D1.Tables[0].Columns[j].ColumnName];
                        }
                        DS_cur.Tables[0].Rows.Add(dr);
                    }
                    // The copy replaces the field and the binding source is pointed at it. The
                    // viewer reads through that binding source, so RefreshReport shows the new
                    // rows.
                    dataSetStaffAchievementSummary = (ClassLibraryReport.Report.TALREFENReport.DS.DataSetStaffAchievementSummary)DS_cur.Copy();
                    this.员工业绩汇总表BindingSource.DataSource = dataSetStaffAchievementSummary;
                    this.reportViewer.RefreshReport();
                    waitMessageObj.Hide();
                }
                else
                {
                    waitMessageObj.Hide();
                    this.reportViewer.LocalReport.DataSources.Clear();
                    ClassStaticData.ShowMessage(this, "没有符合条件的数据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                waitMessageObj.Hide();
                this.reportViewer.LocalReport.DataSources.Clear();
                ClassStaticData.ShowMessage(this, strError + "装载员工汇总信息失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            waitMessageObj.Hide();
        }

        #endregion

        #region 退出下钻
        /// <summary>
        /// e.Report holds the drill target, whose ReportEmbeddedResource is made into a full
        /// resource path. Every parameter is then scanned: 员工姓名 opens that staff member's detail at
        /// 横版级, and 单号 opens a source bill at 竖版级, with the bill type taken from the parameter.
        /// Bill types not listed below leave drillTo unchanged. setposition then applies the chosen
        /// layout.
        /// </summary>
        private void reportViewer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
            drillDeep++;
            string paraValue = "";
            LocalReport localReport = (LocalReport)e.Report;
            // The drill-through target is only a bare report name. It takes the current resource's
            // namespace prefix, dropping the last two dot segments, and gets ".rdlc" appended.
            // Target "X" becomes "ClassLibraryReport.Report.TALREFENReport.Report.X.rdlc", so the
            // target report must be embedded beside the summary report.
            localReport.ReportEmbeddedResource = 
                reportViewer.LocalReport.ReportEmbeddedResource.Substring(0, reportViewer.LocalReport.ReportEmbeddedResource.Substring(0,reportViewer.LocalReport.ReportEmbeddedResource.LastIndexOf(".")).LastIndexOf(".")+1)
                    + localReport.ReportEmbeddedResource + ".rdlc";

            ReportParameterInfoCollection reportParameterInfoCollection = localReport.GetParameters();
            ClassWaitMessage waitMessageObj = new ClassWaitMessage("正在装载数据，请稍候......");

            foreach (ReportParameterInfo reportParameterInfo in reportParameterInfoCollection)
            {
                if (reportParameterInfo.Name == "员工姓名")
                {
                    paraValue = reportParameterInfo.Values[0];
                    //关联来源单据
                    drillTo = "横版级";
                    drillToStaffAchievementDetail(localReport, paraValue);

                }
                //关联来源单据 
                else if (reportParameterInfo.Name == "单号")
                {
                    paraValue = reportParameterInfo.Values[0];
                    // The bill type is read from the second value of 单号, so that parameter must
                    // carry at least two values.
                    string billType = reportParameterInfo.Values[1];

                    switch (billType)
                    {
                        case "收应收款":
                        case "POS收应收款":
                            drillTo = "竖版级";
                            ClassDrillToBill.drillToSKD(this, localReport, paraValue, billType);
                            break;
                        case "销售":
                        case "退货":
                            drillTo = "竖版级";
                            ClassDrillToBill.drillToManageSaleBill(this, localReport, paraValue);
                            break;
                        case "POS销售":
                        case "POS退货":
                            drillTo = "竖版级";
                            ClassDrillToBill.drillToPOSSaleBill(this, localReport, paraValue);
                            break;
                        case "销售订货":
                            drillTo = "竖版级";
                            ClassDrillToBill.drillToXSDDBill(this, localReport, paraValue);
                            break;
                        default:
                            break;
                    }
                }

            }
            setposition();
        }

        /// <summary>
        /// Fills the five header parameters of the detail report and loads one staff member's rows
        /// for the range of the last refresh. The rows are copied into a typed detail table and
        /// registered under the data source name the detail report expects. The period text comes
        /// from the pickers' current values.
        /// </summary>
        private void drillToStaffAchievementDetail(LocalReport localReport, string paraValue)
        {
            string strError = "";

            //条件直接填写，然后可以根据条件直接下钻出员工业绩明细报表
            ReportParameter[] parameters = new ReportParameter[5];

            parameters[0] = new ReportParameter("编制单位", ClassStaticData.SystemParameter.CompanyName);
            string dateTime = "起始日期：" + DTFrom.Value.Year + "-" + DTFrom.Value.Month + "-" + DTFrom.Value.Day
                             + " 终止日期：" + DTTo.Value.Year + "-" + DTTo.Value.Month + "-" + DTTo.Value.Day;
            parameters[1] = new ReportParameter("日期段", dateTime);
            ClassUserInfo tempObj = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            parameters[2] = new ReportParameter("操作员", tempObj.StaffName);
            // Built from unpadded parts, so month 3 prints as "3".
            parameters[3] = new ReportParameter("打印日期", DateTime.Today.Year + "-" + DateTime.Today.Month + "-" + DateTime.Today.Day);
            parameters[4] = new ReportParameter("员工姓名", paraValue);
            localReport.SetParameters(parameters);

            ClassWaitMessage waitMessageObj = new ClassWaitMessage("正在加载数据，请稍候........");
            waitMessageObj.Show();

            DataSet D1 = new DataSet();
            DataSet DS_cur = new DataSet();
            if (ClassReport.LoadStaffAchievementDetail(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString
                , paraValue, startDate, stopDate, ref D1, ref strError))
            {
                if (D1.Tables[0].Rows.Count >= 0)
                {
                    ClassLibraryReport.Report.TALREFENReport.DS.DataSetStaffAchievementDetail T1 = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetStaffAchievementDetail();

                    DS_cur = T1.Clone();
                    for (int i = 0; i <= D1.Tables[0].Rows.Count - 1; i++)
                    {
                        DataRow dr = DS_cur.Tables[0].NewRow();
                        for (int j = 0; j <= D1.Tables[0].Columns.Count - 1; j++)
                        {
                            dr[D1.Tables[0].Columns[j].ColumnName] = D1.Tables[0].Rows[i][D1.Tables[0].Columns[j].ColumnName];
                        }
                        DS_cur.Tables[0].Rows.Add(dr);
                    }
                    // The detail table is given directly to the drilled report, and the summary's
                    // data set and binding source stay as they are.
                    localReport.DataSources.Add(new ReportDataSource("DataSetStaffAchievementDetail_员工业绩明细表", DS_cur.Tables[0]));

                    waitMessageObj.Hide();

                }
                else
                {
                    waitMessageObj.Hide();
                    this.reportViewer.LocalReport.DataSources.Clear();
                    ClassStaticData.ShowMessage(this, "没有符合条件的数据。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                waitMessageObj.Hide();
                this.reportViewer.LocalReport.DataSources.Clear();
                ClassStaticData.ShowMessage(this, strError, "装载商品销售信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        /// <summary>
        /// After the decrement, a depth of 1 or less means the summary or staff detail is showing,
        /// both 横版级, while deeper levels are bills at 竖版级. For example, summary, then detail, then
        /// bill gives depth 2; Back leaves 1 and restores 横版级.
        /// </summary>
        private void reportViewer_Back(object sender, BackEventArgs e)
        {
            drillDeep--;
            if (drillDeep <= 1)
            {
                drillTo = "横版级";
            }
            else
            {
                drillTo = "竖版级";
            }
            setposition();
        }

        private void DTTo_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// F1 opens the same help as btHelp. Handled stops the key from being processed further.
        /// </summary>
        private void FormStaffAchievementSummary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                ClassLibraryHelp.Help.FormHelp helpObj = new FormHelp(this.Text.Trim());
                helpObj.ShowDialog();
            }
        }

    }
}
