using System;
using System.Data;

namespace ClassLibraryReport.Report.TALREFENReport.DS
{
    /// <summary>
    /// A typed DataSet of the reports: one table, named as the report's data source names it
    /// ("DataSetX_table"), holding the columns of the server's answer that the forms copy by name
    /// ("name" for text, "name:Type" otherwise).
    /// </summary>
    public class ReportDataSet : DataSet
    {
        /// <summary>
        /// Each spec splits at ':'. "金额:Decimal" gives a System.Decimal column named 金额, and "单号"
        /// gives a string column. The suffix must name a type in the System namespace, since
        /// "System." is prepended.
        /// </summary>
        protected ReportDataSet(string table, params string[] columns)
        {
            // DataSetName is the runtime class name, e.g. DataSetJHD. It forms the first half of
            // the data source name drillToBill binds.
            DataSetName = GetType().Name;
            // The table name is the second half of that data source name, so renaming it unbinds
            // the report.
            DataTable dataTable = Tables.Add(table);
            foreach (string column in columns)
            {
                string[] nameAndType = column.Split(':');
                dataTable.Columns.Add(nameAndType[0], nameAndType.Length > 1 ? Type.GetType("System." + nameAndType[1]) : typeof(string));
            }
        }
    }

    public class DataSetStaffAchievementDetail : ReportDataSet
    {
        public DataSetStaffAchievementDetail() : base("员工业绩明细表", "员工姓名", "日期:DateTime", "单号", "业务类型", "往来单位", "金额:Decimal") { }
    }

    public class DataSetStaffAchievementSummary : ReportDataSet
    {
        public DataSetStaffAchievementSummary() : base("员工业绩汇总表", "员工姓名", "销售金额:Decimal", "退货金额:Decimal", "POS销售金额:Decimal",
            "POS退货金额:Decimal", "销售订货金额:Decimal", "收应收款金额:Decimal", "业绩金额:Decimal", "单据数:Int32") { }
    }

    public class DataSetStorageTypeSummary : ReportDataSet
    {
        public DataSetStorageTypeSummary() : base("商品类别库存汇总表", "商品类别编号", "商品类别", "期初数量:Decimal", "期初金额:Decimal", "入库数量:Decimal",
            "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "期末数量:Decimal", "期末金额:Decimal") { }
    }

    public class DataSetStorageSummary : ReportDataSet
    {
        /// <summary>
        /// ItemSummary also builds DataSetMerchandiseStorageSummary, so changing it changes both.
        /// Static initialisers run before the first instance, so the array is set by the time the
        /// base call reads it.
        /// </summary>
        public DataSetStorageSummary() : base("商品库存汇总表", ItemSummary) { }

        /// <summary>An item's figures over the range, as the stock summaries answer them.</summary>
        internal static readonly string[] ItemSummary = { "商品内码", "商品名称", "商品编号", "计量单位", "商品类别", "商品类别编号", "期初数量:Decimal",
            "期初金额:Decimal", "入库数量:Decimal", "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "期末数量:Decimal", "期末金额:Decimal" };

        /// <summary>A stock ledger line with what the item holds after it, as the ledgers answer them.</summary>
        internal static readonly string[] Ledger = { "记账日期:DateTime", "业务分类", "单号", "摘要", "仓库", "商品内码", "商品名称", "计量单位",
            "入库数量:Decimal", "入库金额:Decimal", "出库数量:Decimal", "出库金额:Decimal", "单价:Decimal", "结存数量:Decimal", "结存金额:Decimal",
            "结存均价:Decimal", "经手人" };
    }

    public class DataSetStorageDetail : ReportDataSet
    {
        public DataSetStorageDetail() : base("商品库存明细表", DataSetStorageSummary.Ledger) { }
    }

    public class DataSetMerchandiseStorageSummary : ReportDataSet
    {
        public DataSetMerchandiseStorageSummary() : base("商品库存明细账汇总信息", DataSetStorageSummary.ItemSummary) { }
    }

    public class DataSetMerchandiseStorageDetail : ReportDataSet
    {
        public DataSetMerchandiseStorageDetail() : base("商品库存明细账均价", DataSetStorageSummary.Ledger) { }
    }

    public class DataSetSPHCD : ReportDataSet
    {
        public DataSetSPHCD() : base("商品还出单详细信息", "还出单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位", "还出单价:Decimal",
            "还出数量:Decimal", "金额:Decimal", "仓库") { }
    }

    public class DataSetSPJCD : ReportDataSet
    {
        public DataSetSPJCD() : base("商品借出单详细信息", "借出单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位", "借出单价:Decimal",
            "借出数量:Decimal", "金额:Decimal", "仓库") { }
    }

    public class DataSetTXFKD : ReportDataSet
    {
        public DataSetTXFKD() : base("付款单信息", "付款单编号", "付款日期:DateTime", "收款单位", "支出分类", "付款金额:Decimal", "摘要", "支出账户", "经手人", "备注") { }
    }

    /// <summary>Bound empty: the payment bills show their figures as parameters.</summary>
    public class DataSetYFKFKD : ReportDataSet
    {
        /// <summary>
        /// No columns: the table binds empty.
        /// </summary>
        public DataSetYFKFKD() : base("应付账款付款信息") { }
    }

    public class DataSetJHD : ReportDataSet
    {
        /// <summary>
        /// drillToJHD copies lines by these names, and clears 进货单价 and 金额 for staff without cost
        /// permission.
        /// </summary>
        public DataSetJHD() : base("进货单详细信息", "进货单编号", "单内序号:Int32", "商品内码", "商品名称", "计量单位", "进货单价:Decimal", "进货数量:Decimal", "金额:Decimal") { }
    }

    public class DataSetPOSSaleDetail : ReportDataSet
    {
        public DataSetPOSSaleDetail() : base("POS销售详细信息", "用户编号", "销售单编号", "单内序号:Int32", "商品名称", "规格", "计量单位", "原始单价:Decimal",
            "销售单价:Decimal", "销售数量:Decimal", "金额:Decimal") { }
    }
}
