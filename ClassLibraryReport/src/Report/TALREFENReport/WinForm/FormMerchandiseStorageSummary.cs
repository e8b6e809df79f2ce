/*
 * Shows a stock ledger summary report in a dockable window: the user picks a date range and a
 * warehouse, fetches summary rows from the server, and can drill into a per-item ledger or into
 * individual bills. A preview resets the viewer, sets the report parameters, copies the fetched
 * rows into DataDS, and binds either every row or only rows with movement. Drill-through events
 * load a child report, fill its parameters and data, and record in HVState whether that depth uses
 * the wide or narrow layout. drillDeep tracks the current depth and drives both setposition and
 * printing. Drill-downs reuse the dates and warehouse saved at preview time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ClassLibraryReport.Report.TALREFENReport.DS;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    /// <summary>
    /// Docking report window that owns the viewer, the date and warehouse filters, and the
    /// drill-depth state that is shared by the event handlers below.
    /// </summary>
    public class FormMerchandiseStorageSummary : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private int MouseX;
        private int MouseY;
        /// <summary>
        /// Layout name per drill depth, indexed by drillDeep, with room for depths 0 through 9.
        /// Only depth 0 is set up front; deeper entries are written by reportViewer_Drillthrough
        /// and are never cleared, so a depth may keep the value from an earlier drill.
        /// </summary>
        private string[] HVState;      //第0层版式

        /// <summary>
        /// Incremented on each drill-through, decremented on Back, and reset to 0 by every preview.
        /// setposition and btPrint_Click read HVState at this index.
        /// </summary>
        private int drillDeep = 0;        //钻入深度
        /// <summary>
        /// Set by loadData. It gates showDSInReport both after a preview and when the show-all box
        /// is toggled, so a failed load leaves the previous binding untouched.
        /// </summary>
        private bool isLoadData = false;  //判断主报表数据是否已经装载
        /// <summary>
        /// Warehouse text captured when the summary was loaded. drillToMerchandiseStorageDetail
        /// queries with this value rather than the combo box, so the child ledger matches the
        /// summary even if the selection changed after the preview.
        /// </summary>
        private string loadedWarehouse = "";  //主报表数据所对应的仓库

        /// <summary>
        /// Holds every summary row from the last successful load. showDSInReport binds it directly
        /// or filters it into a new set, so a toggle of the show-all box needs no server call.
        /// </summary>
        private DataSet DataDS = new DataSetMerchandiseStorageSummary();//存储从后台检索的报表数据
        private bool IsInitReport = false;//判断是否已经初始化报表

        /// <summary>
        /// Start and stop dates sent to the server. btPreview_Click truncates them to whole days,
        /// and the stop date becomes the day after the chosen end date.
        /// </summary>
        private DateTime startDate;     //报表时间范围：起始日期
        private DateTime stopDate;      //报表时间范围：终止日期

        /// <summary>
        /// Makes FormMerchandiseStorageSummary_Activated do its one-time setup only on the first
        /// activation.
        /// </summary>
        private Boolean isFirstActived = true; //第一次激活菜单
        /// <summary>
        /// Lowered while checkBoxShowAll_CheckedChanged reverts the box itself, so the
        /// CheckedChanged event raised by that revert is ignored.
        /// </summary>
        private bool isUserOpertate = true;    //是否为用户操作

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <returns></returns>
        public FormMerchandiseStorageSummary()
        {
            InitializeComponent();

            // Depth 0 starts in the wide layout, which sets the viewer width used by setposition
            // at startup.
            HVState = new string[10];
            HVState[0] = "横版级";              //钻入前，默认第0层版式为横版
        }

        /// <summary>
        /// 載入窗體
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMerchandiseStorageSummary_Load(object sender, EventArgs e)
        {
            // Defaults the range to the current calendar month. For a day in mid-March, startDate
            // is 1 March and stopDate is 31 March, found as 1 April minus one day.
            startDate = DateTime.Parse(DateTime.Now.ToString("yyyy-MM") + "-01");
            stopDate = startDate.AddMonths(1).AddDays(-1);

            DTFrom.Value = startDate;
            DTTo.Value = stopDate;

            // Parameters must be set before the first RefreshReport so the report header shows the
            // company, the range, the operator and the warehouse.
            setParameters();

            this.reportViewer.RefreshReport();

            // Registers the quick range presets on the split button. Each preset sets the pickers
            // and then runs the same preview as a plain click.
            AddDropDownItemAndHandle();//添加DropDown事件
        }

        private void AddDropDownItemAndHandle()
        {
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看今日",this.RefreshDay);
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本周", this.RefreshWeek);
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看当月", this.RefreshMonth);
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本季度", this.RefreshQu);
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本年", this.RefreshYear);
        }

        private void RefreshDay(object sender, EventArgs e)
        {
            // Sets the range from midnight to 23:59:59 of today, then previews.
            DateTime now = DateTime.Now;

            this.DTFrom.Value = DateTime.Parse(now.ToString("yyyy/MM/dd 00:00"));
            this.DTTo.Value = DateTime.Parse(now.ToString("yyyy/MM/dd 23:59:59"));

            this.btPreview_Click(sender,e);
        }

        private void RefreshWeek(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            
            // w is the number of days since Monday. On a Sunday DayOfWeek is 0, so (0-1+7)%7 = 6:
            // the range starts six days back on Monday and ends 7-6-1 = 0 days ahead, on that
            // Sunday. On a Wednesday w is 2, and the range runs from two days back to four days
            // ahead.
            var w = ((int)now.DayOfWeek - 1 + 7) % 7;
            this.DTFrom.Value = DateTime.Parse(now.AddDays(-w).ToString("yyyy/MM/dd 00:00"));
            this.DTTo.Value = DateTime.Parse(now.AddDays(7 - w - 1).ToString("yyyy/MM/dd 23:59:59"));

            this.btPreview_Click(sender, e);
        }

        private void RefreshMonth(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;

            this.DTFrom.Value = DateTime.Parse(now.ToString("yyyy-MM-01 00:00:00"));
            // Takes the first day of next month and steps back one day, which gives the last day
            // of the current month near the end of that day.
            this.DTTo.Value = DateTime.Parse(now.AddMonths(1).ToString("yyyy-MM-01 23:59:59.59")).AddDays(-1);

            this.btPreview_Click(sender, e);
        }

        private void RefreshQu(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;

            // n is the zero-based quarter. For May, 5/3.0 = 1.67 rounds up to 2, so n = 1 and the
            // start month is 4. The end is 1 July minus one millisecond, which is 30 June
            // 23:59:59.999.
            var n = (int)Math.Ceiling(now.Month / 3.0m) - 1;
            this.DTFrom.Value = new DateTime(DateTime.Now.Year, n * 3 + 1, 1);
            this.DTTo.Value = this.DTFrom.Value.AddMonths(3).AddMilliseconds(-1);
            
            this.btPreview_Click(sender, e);
        }

        private void RefreshYear(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;

            // Covers 1 January 00:00 through 31 December 23:59:59 of the current year.
            this.DTFrom.Value = DateTime.Parse(now.ToString("yyyy/01/01 00:00"));
            this.DTTo.Value = DateTime.Parse(now.ToString("yyyy/12/31 23:59:59"));

            this.btPreview_Click(sender, e);
        }

        /// <summary>
        /// 設置報表查詢參數
        /// </summary>
        private void setParameters()
        {
            // Every parameter name here must match a parameter defined in the summary report's
            // rdlc. The range text is taken from the pickers at the time of the call.
            Microsoft.Reporting.WinForms.ReportParameter[] RptPara = new Microsoft.Reporting.WinForms.ReportParameter[4];

            RptPara[0] = new Microsoft.Reporting.WinForms.ReportParameter("编制单位", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            RptPara[1] = new Microsoft.Reporting.WinForms.ReportParameter("时间段", "起始日期：" + DTFrom.Value.ToString("yyyy-MM-dd") + "  终止日期：" + DTTo.Value.ToString("yyyy-MM-dd"));
            // The operator name is parsed from the session's user info string on each call.
            ClassLibraryUserInfo.ClassUserInfo userinfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            RptPara[2] = new Microsoft.Reporting.WinForms.ReportParameter("操作员", userinfo.StaffName);
            // The warehouse parameter is only display text here. The data itself is filtered by
            // loadData using the same combo text.
            RptPara[3] = new Microsoft.Reporting.WinForms.ReportParameter("仓库", this.comboBoxWarehouse.Text.Trim());

            this.reportViewer.LocalReport.SetParameters(RptPara);   //设置主报表查询参数
        }

        /// <summary>
        /// 激活窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMerchandiseStorageSummary_Activated(object sender, EventArgs e)
        {
            // Runs on every activation. The block below runs only once, so the warehouse list is
            // not reloaded each time the window regains focus.
            this.Refresh();

            if (isFirstActived)         //第一次激活菜单
            {
                isFirstActived = false;             //设置为非第一次装载菜单
                this.reportViewer.RefreshReport();  //初始化主报表
                // Positions the controls for the depth-0 layout on first display.
                this.setposition();                 //设置版式位置

                LoadWarehouseList();
            }
        }
        
        /// <summary>
        /// 装载仓库信息下拉框
        /// </summary>
        private void LoadWarehouseList()
        {
            string strErrMessage="";
            // Fills the combo from the shared warehouse cache. The first entry FillComboBox adds
            // is then replaced with an all-warehouses entry, which becomes the default selection.
            if (ClassLibraryData.ClassStaticData.Warehouse.Load(ref strErrMessage))
            {
                ClassLibraryData.ClassStaticData.Warehouse.FillComboBox(ref this.comboBoxWarehouse);
                this.comboBoxWarehouse.Items.RemoveAt(0);
                this.comboBoxWarehouse.Items.Insert(0, "全部仓库");
                this.comboBoxWarehouse.SelectedItem = "全部仓库";
            }
            else
            {
                strErrMessage += "错误代码：0508200315。装载店铺/仓库信息列表失败。\n";
                // On failure the combo stays unfilled and the error code is added to whatever
                // message the loader returned.
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrMessage, "装载店铺/仓库信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPrint_Click(object sender, EventArgs e)
        {
            ClassLibraryCommon.PrintReport print = new ClassLibraryCommon.PrintReport();
            // Prints the current depth's report with the orientation code for its layout: 0 for
            // wide and 1 for narrow. A depth with an unknown or null layout prints nothing.
            switch (HVState[drillDeep])
            {
                case "横版级":
                    print.printReport(this.reportViewer.LocalReport, 0);//横版打印
                    break;
                case "竖版级":
                    print.printReport(this.reportViewer.LocalReport, 1);//竖版打印
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btHelp_Click(object sender, EventArgs e)
        {
            // Help is keyed by the window caption. F1 in FormMerchandiseStorageSummary_KeyDown
            // opens the same help.
            ClassLibraryHelp.Help.FormHelp formhelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            formhelp.ShowDialog();
        }

        /// <summary>
        /// 关闭报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗体尺寸发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMerchandiseStorageSummary_Resize(object sender, EventArgs e)
        {
            // Re-centres the viewer and the toolbar whenever the window size changes.
            this.setposition();
        }

        /// <summary>
        /// 设置报表位置
        /// </summary>
        private void setposition()
        {
            // Picks the viewer width for the current depth and centres it. With a window 1200
            // pixels wide in the wide layout, Left = (1200-1010)/2 = 95. An unknown layout keeps
            // the current width and position, and the toolbar below is still re-laid out.
            switch (HVState[drillDeep])
            {
                case "横版级":
                    this.reportViewer.Width = 1010;
                    this.reportViewer.Left = (this.Width - this.reportViewer.Width) / 2;
                    this.reportViewer.Top = 55;
                    this.reportViewer.Height = this.Height - 65;
                    break;
                case "竖版级":
                    this.reportViewer.Width = 750;
                    this.reportViewer.Left = (this.Width - this.reportViewer.Width) / 2;
                    this.reportViewer.Top = 55;
                    this.reportViewer.Height = this.Height - 65;
                    break;
                default:
                    break;
            }

            // Close, Help and Print are stacked right to left from the viewer's right edge, 6
            // pixels apart, so they follow the viewer's width.
            this.btClose.Left = this.reportViewer.Left + this.reportViewer.Width - this.btClose.Width-6;
            this.btClose.Top = 12;

            this.btHelp.Left = this.btClose.Left - this.btHelp.Width-6;
            this.btHelp.Top = 12;

            this.btPrint.Left = this.btHelp.Left - this.btPrint.Width-6;
            this.btPrint.Top = 12;

            // The filters run left to right from the viewer's left edge, each placed after the
            // previous one's right edge plus 6 pixels.
            this.labelFrom.Left = this.reportViewer.Left;
            this.labelFrom.Top = 16;

            this.DTFrom.Left = this.labelFrom.Left + this.labelFrom.Width + 6;
            this.DTFrom.Top = 12;

            this.labelTo.Left = this.DTFrom.Left + this.DTFrom.Width + 6;
            this.labelTo.Top = 16;

            this.DTTo.Left = this.labelTo.Left + this.labelTo.Width + 6;
            this.DTTo.Top = 12;

            this.comboBoxWarehouse.Left = this.DTTo.Left + this.DTTo.Width + 6;
            this.comboBoxWarehouse.Top = 12;

            this.splitButtonRefresh.Left = comboBoxWarehouse.Left + comboBoxWarehouse.Width + 6;
            this.splitButtonRefresh.Top = 12;

            this.checkBoxShowAll.Top = 35;
            this.checkBoxShowAll.Left = this.DTFrom.Left;
        }

        /// <summary>
        /// 初始化报表
        /// </summary>
        /// <returns></returns>
        private void InitReport()
        {
            // Reset drops the report definition and data sources, so both are re-attached here in
            // the same way as InitializeComponent. Any child report left from a drill-through is
            // discarded.
            this.reportViewer.Reset();                                  		//重置报表
            Microsoft.Reporting.WinForms.ReportDataSource ReportDS = new Microsoft.Reporting.WinForms.ReportDataSource();

            ((System.ComponentModel.ISupportInitialize)(this.商品库存明细账汇总信息BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMerchandiseStorageSummary)).BeginInit();
            this.SuspendLayout();

            //设定myReportViewer 控件的 DataSources 属性集的初始值。
            this.商品库存明细账汇总信息BindingSource.DataMember = "商品库存明细账汇总信息";
            // The binding source points back at the designer-created empty set. showDSInReport
            // later swaps in the loaded rows.
            this.商品库存明细账汇总信息BindingSource.DataSource = this.dataSetMerchandiseStorageSummary;

            this.dataSetMerchandiseStorageSummary.DataSetName = "DataSetMerchandiseStorageSummary";
            this.dataSetMerchandiseStorageSummary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            //设定绑定DS信息
            ReportDS.Name = "DataSetMerchandiseStorageSummary_商品库存明细账汇总信息";
            ReportDS.Value = this.商品库存明细账汇总信息BindingSource;

            this.reportViewer.LocalReport.DataSources.Add(ReportDS);                       //绑定DS
            // reportViewer_Drillthrough builds child resource names from this string, so it must
            // keep the "<namespace>.<name>.rdlc" form.
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportMerchandiseStorageSummary.rdlc"; //设置版式

            ((System.ComponentModel.ISupportInitialize)(this.商品库存明细账汇总信息BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMerchandiseStorageSummary)).EndInit();
            
            this.reportViewer.Enabled = true;
            this.reportViewer.RefreshReport();
        }

        /// <summary>
        /// 检索报表资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPreview_Click(object sender, EventArgs e)
        {
            // Equal dates are allowed, while a start after the end stops the preview with a
            // message.
            if (DTFrom.Value > DTTo.Value)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "结束日期不应该小于起始日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Time parts are dropped. The stop date moves to the next day, so 1 to 31 January
                // is sent as 1 January and 1 February.
                startDate = DateTime.Parse(DTFrom.Value.ToString("yyyy-MM-dd"));
                stopDate = DateTime.Parse(DTTo.Value.AddDays(1).ToString("yyyy-MM-dd"));

                // Order matters. InitReport must run before setParameters because Reset clears the
                // report, and drillDeep returns to 0 so the layout and printing use the summary's
                // entry.
                this.InitReport();              //初始化报表
                this.drillDeep = 0;             //设置钻入深度
                this.setParameters();           //设置报表查询参数

                this.loadData();                //装载数据
                if (this.isLoadData)            //数据装载完毕
                {
                    // On a failed load the freshly reset report stays bound to the empty designer
                    // set.
                    this.showDSInReport();      //将数据表绑定到报表
                }

                // Runs after binding, so the viewer width matches the depth-0 layout.
                this.setposition();             //设置版式位置
            }
        }

        /// <summary>
        /// 装载数据
        /// </summary>
        /// <returns></returns>
        private void loadData()
        {
            string strErrMessage = "";
            DataSet MainDS = new DataSet();
            // Clears earlier rows first, so a failed load leaves DataDS empty. isLoadData is false
            // in that case, so the empty set is not rebound.
            DataDS.Clear();
            loadedWarehouse = this.comboBoxWarehouse.Text.Trim();

            ClassLibraryCommon.ClassWaitMessage WaitDis = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
            WaitDis.Show();
            if (ClassLibraryOperation.Report.ClassReport.LoadMerchandiseStorageSummary(ClassLibraryData.ClassStaticData.SystemParameter.ServerAddress, ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString, this.comboBoxWarehouse.Text.Trim(), this.startDate, this.stopDate, ref MainDS, ref strErrMessage))
            {//商品库存明细账汇总
                // Rebuilds item names according to the configured name mode before the rows are
                // copied.
                MainDS = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(MainDS, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);   //重新生成商品名称

                WaitDis.Hide();
                isLoadData = true;      //装载成功

                // Copies each server row into the typed table by column name. Only columns defined
                // in the typed schema are taken, and extra server columns are ignored.
                for (int index = 0; index < MainDS.Tables[0].Rows.Count; index++)
                {
                    DataRow dr = DataDS.Tables[0].NewRow();
                    for (int i = 0; i < DataDS.Tables[0].Columns.Count; i++)
                    {
                        dr[DataDS.Tables[0].Columns[i].ColumnName] = MainDS.Tables[0].Rows[index][DataDS.Tables[0].Columns[i].ColumnName];
                    }
                    DataDS.Tables[0].Rows.Add(dr);
                }
            }
            else
            {
                this.isLoadData = false;//装载失败
                WaitDis.Hide();
                strErrMessage += "错误代码：0711271403。装载商品库存明细账汇总信息失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrMessage, "装载商品库存明细账汇总信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 将数据显示到报表中
        /// </summary>
        /// <returns></returns>
        private void showDSInReport()
        {
            // Checked shows every item, including those with no stock movement. Unchecked keeps
            // only rows where the in or out quantity is nonzero, sorted by item name.
            if (checkBoxShowAll.Checked)//显示全部
            {
                this.商品库存明细账汇总信息BindingSource.DataSource = this.DataDS;
                this.reportViewer.RefreshReport();
            }
            else
            {
                // A fresh typed set is built on each call, so the filter never changes DataDS and
                // unchecking the box can be undone without a reload.
                DataSetMerchandiseStorageSummary SelectedDataDS = new DataSetMerchandiseStorageSummary();
                DataRow[] drSelected = DataDS.Tables[0].Select("入库数量<>0 or 出库数量<>0", "商品名称 asc");
                for (int index = 0; index < drSelected.Length; index++)
                {
                    DataRow dr = SelectedDataDS.Tables[0].NewRow();
                    for (int i = 0; i < DataDS.Tables[0].Columns.Count; i++)
                    {
                        dr[DataDS.Tables[0].Columns[i].ColumnName] = drSelected[index][DataDS.Tables[0].Columns[i].ColumnName];
                    }
                    SelectedDataDS.Tables[0].Rows.Add(dr);
                }
                this.商品库存明细账汇总信息BindingSource.DataSource = SelectedDataDS;//设置数据绑定
                this.reportViewer.RefreshReport();
            }
        }

        /// <summary>
        /// 钻取事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reportViewer_Drillthrough(object sender, Microsoft.Reporting.WinForms.DrillthroughEventArgs e)
        {
            // The depth is raised before HVState is written, so the layout chosen below is stored
            // at the new depth.
            this.drillDeep++;
            string strBillID = "";

            Microsoft.Reporting.WinForms.LocalReport localReport = (Microsoft.Reporting.WinForms.LocalReport)e.Report;  //取得当前的版式报表
            // Builds the child report's resource name from the viewer's main report. Both trailing
            // dotted segments (the file name and "rdlc") are cut off, then the drillthrough target
            // name and ".rdlc" are added.
            // "ClassLibraryReport.Report.TALREFENReport.Report.ReportMerchandiseStorageSummary.rdlc"
            // with target X gives "ClassLibraryReport.Report.TALREFENReport.Report.X.rdlc". This
            // relies on the main resource name ending in "<name>.rdlc".
            localReport.ReportEmbeddedResource = reportViewer.LocalReport.ReportEmbeddedResource.Substring(0, reportViewer.LocalReport.ReportEmbeddedResource.Substring(0, reportViewer.LocalReport.ReportEmbeddedResource.LastIndexOf(".")).LastIndexOf(".") + 1)
                                        + localReport.ReportEmbeddedResource + ".rdlc";      //设置报表版式
            Microsoft.Reporting.WinForms.ReportParameterInfoCollection reportParameters;
            // The child report's parameters say which drill this is. An item-id parameter means
            // the item ledger, and a bill-number parameter means a bill. In each case Values[0] is
            // the key, and Values[1] is the item name or the bill type.
            reportParameters = localReport.GetParameters();                 //返回当前报表集中的全部参数

            foreach (Microsoft.Reporting.WinForms.ReportParameterInfo parameter in reportParameters)
            {
                if (parameter.Name == "商品内码")//钻入到商品库存明细汇总
                {
                    string MerchandiseID = parameter.Values[0];
                    string MerchandiseName = parameter.Values[1];
                    // The item ledger uses the wide layout.
                    HVState[drillDeep] = "横版级";
                    this.drillToMerchandiseStorageDetail(localReport, MerchandiseID, MerchandiseName);//钻入到商品库存明细账
                }
                else if (parameter.Name == "单号")//钻入到单据明细
                {
                    strBillID = parameter.Values[0];
                    // The bill type text selects the bill form to open, and every bill form uses
                    // the narrow layout. An unknown type skips the drill, and HVState at this
                    // depth keeps any earlier value.
                    switch (parameter.Values[1])
                    {
                        case "销售出库":
                        case "退货入库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToManageSaleBill(this, localReport, strBillID);
                            //钻入到销售出库单、或者退货入库单
                            break;
                        case "POS销售出库":
                        case "POS退货入库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToPOSSaleBill(this, localReport, strBillID);
                            //钻入到POS销售出库单、或者POS退货入库单
                            break;
                        case "进货入库":
                        case "退货出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToJHD(this, localReport, strBillID);//钻入到进货单
                            break;
                        case "借入商品入库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToSPJRD(this, localReport, strBillID);//钻入到商品借入单
                            break;
                        case "还出商品出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToSPHCD(this, localReport, strBillID);//钻入到商品还出单
                            break;
                        case "借出商品出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToSPJCD(this, localReport, strBillID);//钻入到商品借出单
                            break;
                        case "还入商品入库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToSPHRD(this, localReport, strBillID);//钻入到商品还入单
                            break;
                        case "变幻入库":
                        case "变幻出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToBHD(this, localReport, strBillID);//钻入到商品变幻单
                            break;
                        case "盘点报盈入库":
                        case "盘点报亏出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToPDD(this, localReport, strBillID);//钻入到盘点单
                            break;
                        case "报盈入库":
                        case "报亏出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToYKD(this, localReport, strBillID);//钻入到报溢单
                            break;
                        case "调拨入库":
                        case "调拨出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToDBD(this, localReport, strBillID);//钻入到调拨单
                            break;
                        case "赠品出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToZPD(this, localReport, strBillID);//钻入到赠品单
                            break;
                        case "领用出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToLYD(this, localReport, strBillID);//钻入到领用单
                            break;
                        default:
                            break;
                    }
                }
            }

            // Re-centres the viewer for the layout just chosen for this depth.
            this.setposition();       //设置版式位置
        }

        /// <summary>
        /// 钻取到商品库存明细账
        /// </summary>
        /// <param name="localReport">钻入前的版式</param>
        /// <param name="MerchandiseID">商品内码</param>
        private void drillToMerchandiseStorageDetail(Microsoft.Reporting.WinForms.LocalReport localReport, string MerchandiseID, string MerchandiseName)
        {
            // Fills the child ledger report passed in by the drill-through event. Its range label
            // uses the current pickers.
            ClassLibraryCommon.ClassWaitMessage WaitMsg = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
            WaitMsg.Show();

            DataSetMerchandiseStorageDetail DataDSTemp = new DataSetMerchandiseStorageDetail();
            // These five names must match the parameters defined in the ledger rdlc.
            Microsoft.Reporting.WinForms.ReportParameter[] RptPara = new Microsoft.Reporting.WinForms.ReportParameter[5]; //设置报表的参数
            RptPara[0] = new Microsoft.Reporting.WinForms.ReportParameter("编制单位", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            string RptParaDate = "起始日期：" + this.DTFrom.Value.ToString("yyyy-MM-dd") + " 终止日期：" + this.DTTo.Value.ToString("yyyy-MM-dd");
            RptPara[1] = new Microsoft.Reporting.WinForms.ReportParameter("时间段", RptParaDate);
            ClassLibraryUserInfo.ClassUserInfo userinfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            RptPara[2] = new Microsoft.Reporting.WinForms.ReportParameter("操作员", userinfo.StaffName);
            RptPara[3] = new Microsoft.Reporting.WinForms.ReportParameter("商品内码", MerchandiseID);
            RptPara[4] = new Microsoft.Reporting.WinForms.ReportParameter("商品名称", MerchandiseName);

            localReport.SetParameters(RptPara);                    //设置列印报表的参数

            DataSet MerchandiseStorageDetailDS = new DataSet();
            string strErrMerchandiseStorageDetail = "";
            // The query uses the dates and warehouse saved at the last preview, so the ledger
            // covers the same scope as the summary row that was clicked.
            if (ClassLibraryOperation.Report.ClassReport.LoadMerchandiseStorageDetail(ClassLibraryData.ClassStaticData.SystemParameter.ServerAddress, ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString, loadedWarehouse, MerchandiseID, startDate, stopDate, ref MerchandiseStorageDetailDS, ref strErrMerchandiseStorageDetail))
            {//商品库存明细账
                for (int index = 0; index < MerchandiseStorageDetailDS.Tables[0].Rows.Count; index++)
                {
                    DataRow dr = DataDSTemp.Tables[0].NewRow();
                    for (int i = 0; i < DataDSTemp.Tables[0].Columns.Count; i++)
                    {
                        // Copies only the columns defined in the typed detail table, matched by
                        // name.
                        dr[DataDSTemp.Tables[0].Columns[i].ColumnName] = MerchandiseStorageDetailDS.Tables[0].Rows[index][DataDSTemp.Tables[0].Columns[i].ColumnName];
                    }
                    DataDSTemp.Tables[0].Rows.Add(dr);
                }

                // The name must match the dataset in the ledger rdlc. When the load fails no data
                // source is added, and a message is shown instead.
                localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetMerchandiseStorageDetail_商品库存明细账均价", DataDSTemp.Tables[0]));     //在钻入后的版式绑定数据
        
                WaitMsg.Hide();
            }
            else
            {
                WaitMsg.Hide();

                strErrMerchandiseStorageDetail+= "\n错误代码：0801100937。加载商品库存明细账明细信息失败！";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrMerchandiseStorageDetail, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 钻取返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reportViewer_Back(object sender, Microsoft.Reporting.WinForms.BackEventArgs e)
        {
            // The viewer has already returned to the parent report. Lowering the depth makes
            // setposition and printing use the parent's layout again.
            drillDeep--;
            this.setposition();
        }

        private void DTTo_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 显示全部/显示有发生额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxShowAll_CheckedChanged(object sender, EventArgs e)
        {
            // Refiltering applies only at depth 0, where the summary is shown, and only after a
            // successful load.
            if (isUserOpertate)//用户操作
            {
                if (drillDeep == 0)//钻入深度为0
                {
                    if (this.isLoadData) //成功启动报表
                    {
                        this.showDSInReport();//将汇总数据绑定到报表
                    }
                }
                else
                {
                    // At a drilled depth the change is undone. The flag is lowered first so the
                    // CheckedChanged event raised by the revert is skipped, then the user is told
                    // to go back to the top level.
                    isUserOpertate = false;
                    checkBoxShowAll.Checked = !checkBoxShowAll.Checked;
                    isUserOpertate = true;
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "必须返回报表首层才可执行此操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void FormMerchandiseStorageSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled, so F1 reaches this handler from any focused control. Marking
            // it handled stops further processing of the key.
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                ClassLibraryHelp.Help.FormHelp formhelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                formhelp.ShowDialog();
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its text feeds both the report's warehouse label and the server query.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        /// <summary>
        /// Raises Drillthrough and Back, which keep drillDeep in step with the report the viewer is
        /// showing.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.Button btPrint;
        /// <summary>
        /// Together with DTFrom, it is read by previews, the range presets and setParameters.
        /// </summary>
        private System.Windows.Forms.DateTimePicker DTTo;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.DateTimePicker DTFrom;
        private System.Windows.Forms.Label labelFrom;
        /// <summary>
        /// The designer-created empty typed set that the binding source starts on. InitReport
        /// rebinds to it on each preview.
        /// </summary>
        private DataSetMerchandiseStorageSummary dataSetMerchandiseStorageSummary;
        /// <summary>
        /// Bound to the report's summary dataset. showDSInReport swaps its DataSource between
        /// DataDS and filtered copies.
        /// </summary>
        private System.Windows.Forms.BindingSource 商品库存明细账汇总信息BindingSource;
        /// <summary>
        /// Its checked state decides whether rows with no movement are shown. Changes are honoured
        /// only at depth 0.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxShowAll;
        /// <summary>
        /// Its main click runs btPreview_Click, and its drop-down items run the range presets.
        /// </summary>
        private ExoticControls.SplitButton splitButtonRefresh;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit dispose, then lets the base
            // window clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMerchandiseStorageSummary));
            this.商品库存明细账汇总信息BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetMerchandiseStorageSummary = new DataSetMerchandiseStorageSummary();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btClose = new System.Windows.Forms.Button();
            this.btHelp = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.DTTo = new System.Windows.Forms.DateTimePicker();
            this.labelTo = new System.Windows.Forms.Label();
            this.DTFrom = new System.Windows.Forms.DateTimePicker();
            this.labelFrom = new System.Windows.Forms.Label();
            this.checkBoxShowAll = new System.Windows.Forms.CheckBox();
            this.splitButtonRefresh = new ExoticControls.SplitButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.商品库存明细账汇总信息BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMerchandiseStorageSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // 商品库存明细账汇总信息BindingSource
            // 
            this.商品库存明细账汇总信息BindingSource.DataMember = "商品库存明细账汇总信息";
            this.商品库存明细账汇总信息BindingSource.DataSource = this.dataSetMerchandiseStorageSummary;
            // 
            // dataSetMerchandiseStorageSummary
            // 
            this.dataSetMerchandiseStorageSummary.DataSetName = "DataSetMerchandiseStorageSummary";
            this.dataSetMerchandiseStorageSummary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.FormattingEnabled = true;
            this.comboBoxWarehouse.Location = new System.Drawing.Point(290, 14);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(123, 20);
            this.comboBoxWarehouse.TabIndex = 15;
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = System.Windows.Forms.AnchorStyles.None;
            reportDataSource1.Name = "DataSetMerchandiseStorageSummary_商品库存明细账汇总信息";
            reportDataSource1.Value = this.商品库存明细账汇总信息BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportMerchandiseStorageSummary.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(13, 63);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowPrintButton = false;
            this.reportViewer.Size = new System.Drawing.Size(889, 378);
            this.reportViewer.TabIndex = 50;
            this.reportViewer.Back += new Microsoft.Reporting.WinForms.BackEventHandler(this.reportViewer_Back);
            this.reportViewer.Drillthrough += new Microsoft.Reporting.WinForms.DrillthroughEventHandler(this.reportViewer_Drillthrough);
            // 
            // btClose
            // 
            this.btClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(805, 12);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(88, 22);
            this.btClose.TabIndex = 607;
            this.btClose.Tag = "40";
            this.btClose.Text = "关闭&Q";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btHelp
            // 
            this.btHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btHelp.Location = new System.Drawing.Point(710, 12);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(88, 22);
            this.btHelp.TabIndex = 30;
            this.btHelp.Text = "帮助&H";
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btPrint.Location = new System.Drawing.Point(616, 12);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(88, 22);
            this.btPrint.TabIndex = 25;
            this.btPrint.Text = "打印&P";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // DTTo
            // 
            this.DTTo.Location = new System.Drawing.Point(172, 13);
            this.DTTo.Name = "DTTo";
            this.DTTo.Size = new System.Drawing.Size(112, 21);
            this.DTTo.TabIndex = 10;
            this.DTTo.ValueChanged += new System.EventHandler(this.DTTo_ValueChanged);
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(149, 17);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(17, 12);
            this.labelTo.TabIndex = 609;
            this.labelTo.Text = "到";
            // 
            // DTFrom
            // 
            this.DTFrom.Location = new System.Drawing.Point(31, 13);
            this.DTFrom.Name = "DTFrom";
            this.DTFrom.Size = new System.Drawing.Size(112, 21);
            this.DTFrom.TabIndex = 5;
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(11, 17);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(17, 12);
            this.labelFrom.TabIndex = 608;
            this.labelFrom.Text = "从";
            // 
            // checkBoxShowAll
            // 
            this.checkBoxShowAll.AutoSize = true;
            this.checkBoxShowAll.Location = new System.Drawing.Point(31, 41);
            this.checkBoxShowAll.Name = "checkBoxShowAll";
            this.checkBoxShowAll.Size = new System.Drawing.Size(120, 16);
            this.checkBoxShowAll.TabIndex = 21;
            this.checkBoxShowAll.Text = "显示无发生额商品";
            this.checkBoxShowAll.UseVisualStyleBackColor = true;
            this.checkBoxShowAll.CheckedChanged += new System.EventHandler(this.checkBoxShowAll_CheckedChanged);
            // 
            // splitButtonRefresh
            // 
            this.splitButtonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.splitButtonRefresh.ImageKey = "Normal";
            this.splitButtonRefresh.Location = new System.Drawing.Point(419, 11);
            this.splitButtonRefresh.Name = "splitButtonRefresh";
            this.splitButtonRefresh.Size = new System.Drawing.Size(75, 23);
            this.splitButtonRefresh.TabIndex = 611;
            this.splitButtonRefresh.Text = "查看&R";
            this.splitButtonRefresh.UseVisualStyleBackColor = true;
            this.splitButtonRefresh.ButtonClick += new System.EventHandler(this.btPreview_Click);
            // 
            // FormMerchandiseStorageSummary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(914, 453);
            this.Controls.Add(this.splitButtonRefresh);
            this.Controls.Add(this.checkBoxShowAll);
            this.Controls.Add(this.comboBoxWarehouse);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.DTTo);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.DTFrom);
            this.Controls.Add(this.labelFrom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(819, 27);
            this.Name = "FormMerchandiseStorageSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TabText = "库存账汇总表";
            this.Text = "库存账汇总表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.FormMerchandiseStorageSummary_Resize);
            this.Activated += new System.EventHandler(this.FormMerchandiseStorageSummary_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMerchandiseStorageSummary_KeyDown);
            this.Load += new System.EventHandler(this.FormMerchandiseStorageSummary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.商品库存明细账汇总信息BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMerchandiseStorageSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
