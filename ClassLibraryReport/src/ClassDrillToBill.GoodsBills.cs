using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryOperation.Report;
using ClassLibraryReport.Report.TALREFENReport.DS;
using ClassLibraryUserInfo;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryReport
{
    /// <summary>
    /// The goods and sales bills the reports drill to. Each loads the bill through its ClassReport
    /// loader (one row per line, each holding the header's columns), sets the bill report's
    /// parameters from the header and binds the lines; a bill that can't be loaded shows as a
    /// blank bill with a message.
    /// </summary>
    public partial class ClassDrillToBill
    {
        /// <summary>
        /// The loader returns its rows and message through the ref arguments. A true return alone
        /// does not count as loaded: drillToBill also needs an empty message and at least one row
        /// in the first table.
        /// </summary>
        private delegate bool BillLoader(string ServerAddress, string UserInfoString, string BillID, ref DataSet DS, ref string ErrorMessage);

        /// <summary>Lines bound under this name unless a bill has a typed DataSet of its own.</summary>
        private const string BillDataSourceName = "DataSetBill_单据详细信息";

        /// <summary>钻取到管理端销售单（销售、退货）</summary>
        public static void drillToManageSaleBill(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            // Sale bills pass no cost columns, so their total shows whatever the staff's cost
            // permission is.
            drillToBill(OwnerForm, localReport, paraValue, "销售单", ClassReport.LoadSaleBillBYID, "销售日期", "顾客", "总金额", null, null);
        }

        /// <summary>钻取到销售订单</summary>
        public static void drillToXSDDBill(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            drillToBill(OwnerForm, localReport, paraValue, "销售订单", ClassReport.LoadXSDDBYID, "订货日期", "客户", "总金额", null, null);
        }

        /// <summary>钻取到进货单</summary>
        public static void drillToJHD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            // Only purchase bills bind through a typed DataSet. Each line is copied into
            // DataSetJHD by that set's column names, so the loader's answer must hold every one of
            // them.
            drillToBill(OwnerForm, localReport, paraValue, "进货单", ClassReport.LoadJHDInfoBYID, "进货日期", "供货商", "总金额",
                new string[] { "进货单价", "金额" }, new DataSetJHD());
        }

        /// <summary>钻取到调拨单</summary>
        public static void drillToDBD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            drillToBill(OwnerForm, localReport, paraValue, "调拨单", ClassReport.LoadDBDByID, "调拨日期", "调入仓库", "调拨总金额", null, null);
        }

        /// <summary>钻取到变幻单</summary>
        public static void drillToBHD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            // With no party or amount column, those parameters stay empty and so does the amount
            // in words.
            drillToBill(OwnerForm, localReport, paraValue, "变幻单", ClassReport.LoadBHDByID, "变幻日期", null, null, null, null);
        }

        /// <summary>钻取到商品借入单</summary>
        public static void drillToSPJRD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            drillToBill(OwnerForm, localReport, paraValue, "商品借入单", ClassReport.LoadSPJRDByID, "借入日期", "债务人", "总金额",
                new string[] { "借入单价", "金额" }, null);
        }

        /// <summary>钻取到商品还入单</summary>
        public static void drillToSPHRD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            drillToBill(OwnerForm, localReport, paraValue, "商品还入单", ClassReport.LoadSPHRDByID, "还入日期", "债务人", "总金额",
                new string[] { "还入单价", "金额" }, null);
        }

        /// <summary>钻取到盈亏单（报盈、报亏）</summary>
        public static void drillToYKD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            drillToBill(OwnerForm, localReport, paraValue, "盈亏单", ClassReport.LoadPALByID, "日期", null, null, null, null);
        }

        /// <summary>钻取到盘点单</summary>
        public static void drillToPDD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            drillToBill(OwnerForm, localReport, paraValue, "盘点单", ClassReport.LoadPDDByID, "盘点日期", null, null, null, null);
        }

        /// <summary>钻取到赠品单</summary>
        public static void drillToZPD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            drillToBill(OwnerForm, localReport, paraValue, "赠品单", ClassReport.LoadMemberPresentBillBYID, "赠送日期", "会员编号", null, null, null);
        }

        /// <summary>钻取到领用单</summary>
        public static void drillToLYD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            drillToBill(OwnerForm, localReport, paraValue, "领用单", ClassReport.LoadLYDByID, "领用日期", "领用人", null, null, null);
        }

        /// <summary>钻取到应收账款收款单：管理端的（收应收款），或收款机上的（POS收应收款）</summary>
        public static void drillToSKD(IWin32Window OwnerForm, LocalReport localReport, string paraValue, string billType)
        {
            // Only "POS收应收款" uses the POS loader. Any other billType, null included, loads the
            // management bill.
            if (billType == "POS收应收款")
                drillToBill(OwnerForm, localReport, paraValue, "应收账款收款单", ClassReport.LoadYSKSKDInfoBYID, "销售日期", "顾客", "总金额", null, null);
            else
                drillToBill(OwnerForm, localReport, paraValue, "应收账款收款单", ClassReport.LoadManageYSKSKDInfoBYID, "收款日期", "顾客", "收款金额", null, null);
        }

        /// <summary>Clears the given columns (those the bill has) in every row, for staff who may not see costs.</summary>
        private static void ClearCost(ref DataSet paraDS, string[] columns)
        {
            // Only the first table is touched. Columns the bill lacks are skipped, so one list can
            // serve bills of different shapes. Callers reach this only once the bill has loaded,
            // so the table exists.
            foreach (DataRow row in paraDS.Tables[0].Rows)
                foreach (string column in columns)
                    if (paraDS.Tables[0].Columns.Contains(column))
                        row[column] = DBNull.Value;
        }

        /// <summary>
        /// Loads the bill and fills the bill report: the header's date, counterparty and amount
        /// columns (null for none), the lines (their cost columns cleared for staff without cost
        /// permission, copied into the typed DataSet when there is one).
        /// </summary>
        private static void drillToBill(IWin32Window OwnerForm, LocalReport localReport, string paraValue, string billName, BillLoader load,
            string dateColumn, string partyColumn, string moneyColumn, string[] costColumns, DataSet typedDS)
        {
            string strInfo = "";
            DataSet aDataSet = new DataSet();
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
            waitMessage.Show();
            // The && short-circuits, so a false return skips the message and table checks. An
            // empty answer counts as a failed load just like a loader error.
            bool loaded = load(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, paraValue, ref aDataSet, ref strInfo)
                && strInfo == "" && aDataSet.Tables.Count > 0 && aDataSet.Tables[0].Rows.Count > 0;
            // The wait message is hidden before any message box can appear.
            waitMessage.Hide();
            // Bills passing null cost columns always show money. Otherwise money shows only with
            // cost permission, and hiding it also blanks the total parameter, not just the line
            // columns.
            bool showMoney = costColumns == null || ClassStaticData.currentStaffViewCostPermission;
            if (loaded)
            {
                // The names are rebuilt before costs are cleared. The rebuild hands back a
                // DataSet, so aDataSet is reassigned and later steps work on that one.
                if (aDataSet.Tables[0].Columns.Contains("商品名称"))
                    aDataSet = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(aDataSet, ClassStaticData.SystemParameter.MerchandiseNameMode);
                if (!showMoney)
                    ClearCost(ref aDataSet, costColumns);
            }
            // head is null on a failed load. text then returns "" for a null head, a null column
            // name or a missing column, so all 14 parameters still get a value.
            DataRow head = loaded ? aDataSet.Tables[0].Rows[0] : null;
            Func<string, string> text = column => head != null && column != null && head.Table.Columns.Contains(column) ? head[column].ToString() : "";
            string money = showMoney ? text(moneyColumn) : "";
            ReportParameter[] paras = new ReportParameter[14];
            paras[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
            paras[1] = new ReportParameter("单类型", billName);
            paras[2] = new ReportParameter("单号", paraValue);
            // A failed load shows the current time as the bill date.
            paras[3] = new ReportParameter("开单日期", loaded ? text(dateColumn) : DateTime.Now.ToString());
            paras[4] = new ReportParameter("往来单位名称", text(partyColumn));
            // Bills without 经手人 fall back to 收款员 for the handler.
            paras[5] = new ReportParameter("经手人", text(head != null && head.Table.Columns.Contains("经手人") ? "经手人" : "收款员"));
            paras[6] = new ReportParameter("备注", text("备注"));
            // An empty or non-numeric amount leaves both the amount and its words empty.
            paras[7] = new ReportParameter("金额", ClassData.IsValidNumber(money) ? ClassData.MoneyFormat(money) : "");
            paras[8] = new ReportParameter("金额大写", ClassData.IsValidNumber(money) ? Money.GetCnString(money) : "");
            paras[9] = new ReportParameter("制单人", new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString).StaffName);
            paras[10] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
            paras[11] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
            paras[12] = new ReportParameter("打印日期", DateTime.Now.ToShortDateString());
            paras[13] = new ReportParameter("表尾", ClassStaticData.ReportTailMessage);
            localReport.SetParameters(paras);
            // With a typed DataSet the table starts empty and is filled below. A failed load binds
            // an empty table, so the blank bill still renders.
            DataTable lines = typedDS != null ? typedDS.Tables[0] : loaded ? aDataSet.Tables[0] : new DataTable();
            // A bill without lines answers one row whose line columns are empty.
            if (typedDS != null && loaded && head["商品内码"] != DBNull.Value)
            {
                foreach (DataRow line in aDataSet.Tables[0].Rows)
                {
                    DataRow row = lines.NewRow();
                    foreach (DataColumn column in lines.Columns)
                        row[column.ColumnName] = line[column.ColumnName];
                    lines.Rows.Add(row);
                }
            }
            // A typed set binds as DataSetName + "_" + table name, e.g. "DataSetJHD_进货单详细信息". This
            // must match the name the bill's report uses.
            localReport.DataSources.Add(new ReportDataSource(typedDS != null ? typedDS.DataSetName + "_" + lines.TableName : BillDataSourceName, lines));
            // The report is already filled when this shows, so the blank bill sits behind the
            // message.
            if (!loaded)
                ClassStaticData.ShowMessage(OwnerForm, "加载" + billName + "失败，请确认该单是否已删除！\n" + strInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
