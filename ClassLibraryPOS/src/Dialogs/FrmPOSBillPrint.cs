using System.Data;
using ClassLibraryReport.Report.TALREFENReport.WinForm;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryPOS.POS
{
    /// <summary>收款机小票</summary>
    public class FrmNewPOSBillPrint : FrmBillPrint
    {
        /// <summary>
        /// All four receipt forms pass the same title and data source name, so each variant differs
        /// only in report layout.
        /// </summary>
        public FrmNewPOSBillPrint(ReportParameter[] parameters, DataSet data) : base("销售小票", "ReportNewPOSBill", "DataSetPOSSell_POS销售信息", parameters, data) { }
    }

    /// <summary>收款机小票（带备注）</summary>
    public class FrmNewPOSBillPrintWithMemo : FrmBillPrint
    {
        public FrmNewPOSBillPrintWithMemo(ReportParameter[] parameters, DataSet data) : base("销售小票", "ReportNewPOSBillWithMemo", "DataSetPOSSell_POS销售信息", parameters, data) { }
    }

    /// <summary>收款机小票（显示零售价）</summary>
    public class FrmNewPOSBillWithPricePrint : FrmBillPrint
    {
        public FrmNewPOSBillWithPricePrint(ReportParameter[] parameters, DataSet data) : base("销售小票", "ReportNewPOSBillWithPrice", "DataSetPOSSell_POS销售信息", parameters, data) { }
    }

    /// <summary>收款机小票（显示零售价，带备注）</summary>
    public class FrmNewPOSBillWithPricePrintWithMemo : FrmBillPrint
    {
        public FrmNewPOSBillWithPricePrintWithMemo(ReportParameter[] parameters, DataSet data)
            : base("销售小票", "ReportNewPOSBillWithPriceWithMemo", "DataSetPOSSell_POS销售信息", parameters, data) { }
    }

    /// <summary>会员充值单</summary>
    public class FrmMemberPrepaidPrint : FrmBillPrint
    {
        /// <summary>
        /// The prepaid slip passes no data source name and no data set, only the report parameters.
        /// </summary>
        public FrmMemberPrepaidPrint(ReportParameter[] parameters) : base("会员充值单", "ReportMemberPrepaid", null, parameters, null) { }
    }
}
