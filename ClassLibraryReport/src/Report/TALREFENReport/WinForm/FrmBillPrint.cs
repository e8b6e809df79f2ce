using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    /// <summary>
    /// 单据打印窗口：以调用者给出的参数和明细显示单据的报表，调用者从 reportViewer 打印或显示它
    /// </summary>
    public class FrmBillPrint : Form
    {
        public ReportViewer reportViewer;

        /// <param name="report">报表名（嵌入的 Report\*.rdlc）</param>
        /// <param name="dataSourceName">明细的数据源名，没有明细的单据为 null</param>
        /// <param name="data">明细（第一个表），没有时显示空明细</param>
        protected FrmBillPrint(string title, string report, string dataSourceName, ReportParameter[] parameters, DataSet data)
        {
            Text = title;
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            reportViewer = new ReportViewer();
            reportViewer.Dock = DockStyle.Fill;
            // The report name picks the embedded resource, e.g. "ReportXSD" becomes
            // "ClassLibraryReport.Report.TALREFENReport.Report.ReportXSD.rdlc".
            reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report." + report + ".rdlc";
            reportViewer.LocalReport.SetParameters(parameters);
            // A null name binds nothing, for bills without lines. Null or table-less data binds an
            // empty table.
            if (dataSourceName != null)
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, data != null && data.Tables.Count > 0 ? data.Tables[0] : new DataTable()));
            Controls.Add(reportViewer);
            reportViewer.RefreshReport();
        }
    }

    /// <summary>销售单（不显示零售价）</summary>
    public class FrmXSDPrint : FrmBillPrint
    {
        /// <summary>
        /// Both sale forms bind under the same data source name, so one DataSet fits either report.
        /// </summary>
        public FrmXSDPrint(ReportParameter[] parameters, DataSet data) : base("销售单", "ReportXSD", "DataSetSell_商品销售信息", parameters, data) { }

        /// <summary>
        /// With only parameters, the bill shows empty lines.
        /// </summary>
        public FrmXSDPrint(ReportParameter[] parameters) : this(parameters, null) { }
    }

    /// <summary>销售单（显示零售价）</summary>
    public class FrmXSDWithPricePrint : FrmBillPrint
    {
        public FrmXSDWithPricePrint(ReportParameter[] parameters, DataSet data) : base("销售单", "ReportXSDWithPrice", "DataSetSell_商品销售信息", parameters, data) { }

        public FrmXSDWithPricePrint(ReportParameter[] parameters) : this(parameters, null) { }
    }

    /// <summary>应收账款收款单</summary>
    public class FrmYSKSKDPrint : FrmBillPrint
    {
        /// <summary>
        /// Receipts pass no data source; all their figures come through the parameters.
        /// </summary>
        public FrmYSKSKDPrint(ReportParameter[] parameters) : base("应收账款收款单", "ReportYSKSKD", null, parameters, null) { }
    }
}
