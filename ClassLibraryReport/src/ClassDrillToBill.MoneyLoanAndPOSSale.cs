/*
 * Fills a WinForms LocalReport with the parameters and data sources it needs to render one bill
 * chosen from a report. The bill is either a funds voucher, for money borrowed or lent and the
 * repayments of each, or a POS sale ticket. Each method shows a wait message and fetches the bill
 * through ClassReport, using the server address and user info string kept in ClassStaticData. It
 * then fills the report parameters from the first returned row, looks up counterpart or member
 * details in lists held by ClassStaticData, and binds a typed dataset table. When the fetch call
 * reports failure, a blank bill with the same parameter names is bound and a message box tells the
 * user; the POS method does the same when no rows come back. Nothing is returned; the passed
 * LocalReport is changed in place.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using ClassLibraryOperation;
using ClassLibraryReport.Report;
using ClassLibraryReport.Report.TALREFENReport.DS;


namespace ClassLibraryReport
{
    /// <summary>
    /// 报表钻取到单据
    /// </summary>
    public partial class ClassDrillToBill
    {
        /// <summary>
        /// 钻取到付款单
        /// </summary>
        public static void drillToMoneyJRHUJCHRD(IWin32Window OwnerForm, Microsoft.Reporting.WinForms.LocalReport localReport,
            string paraValue, string bussinessType)
        {
            // Passed by ref to the server call and to the counterpart list load, which add to it;
            // it is shown to the user only when the counterpart load fails.
            string strInfo = "";

            // Filled by LoadMoneyJRHUJCHRD; only table 0, row 0 is read below.
            System.Data.DataSet aDataSet = new System.Data.DataSet();

            // The wait message is hidden on each path before any message box appears, and is shown
            // again around the counterpart list load below.
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在加载数据，请稍候........");

            waitMessage.Show();

            // Folds the several spellings a calling report may pass into four canonical types;
            // e.g. "资金借入" and "收借入资金 - 借入资金" both become "收借入资金". Any other value passes through
            // unchanged. The server call and both label switches below receive the folded value,
            // so they must all agree on these four strings.
            switch (bussinessType)
            {
                case "借入资金":
                case "资金借入":
                case "收借入资金 - 借入资金":
                    bussinessType = "收借入资金";
                    break;
                case "还出资金":
                case "资金还出":
                case "还借入资金 - 还出资金":
                    bussinessType = "还借入资金";
                    break;
                case "借出资金":
                case "资金借出":
                case "付借出资金 - 借出资金":
                    bussinessType = "付借出资金";
                    break;
                case "还入资金":
                case "资金还入":
                case "还借出资金 - 还入资金":
                    bussinessType = "还借出资金";
                    break;
            }

            // Fetches the voucher whose number is paraValue for the folded type. A false return
            // sends control to the else branch, which binds a blank bill.
            if (ClassLibraryOperation.Report.ClassReport.LoadMoneyJRHUJCHRD(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString,
                paraValue, bussinessType, ref aDataSet, ref strInfo))
            {
                waitMessage.Hide();

                // A true return with no table or no row only shows a message: no parameters or
                // data sources are set on localReport in these two cases, unlike the failure
                // branch.
                if (aDataSet.Tables.Count > 0)
                {
                    if (aDataSet.Tables[0].Rows.Count > 0)
                    {
                        //设置报表的参数

                        Microsoft.Reporting.WinForms.ReportParameter[] paras = new Microsoft.Reporting.WinForms.ReportParameter[19];

                        #region

                        // The switch below fills slots 1, 4 and 7; the remaining slots are set one
                        // by one after it.
                        paras[0] = new Microsoft.Reporting.WinForms.ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName.ToString());
                        // Each canonical type sets the bill label, whether the account receives or
                        // pays, and the counterpart's opposite role. For example, "还借入资金" gives 还出
                        // / 支出 / 还入, and "付借出资金" gives 借出 / 支出 / 借入.
                        switch (bussinessType)
                        {
                            case "收借入资金":
                                paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "借入");
                                paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "收入");
                                paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单位类型", "借出");
                                break;
                            case "还借入资金":
                                paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "还出");
                                paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "支出");
                                paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单位类型", "还入");
                                break;
                            case "付借出资金":
                                paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "借出");
                                paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "支出");
                                paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单位类型", "借入");
                                break;
                            case "还借出资金":
                                paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "还入");
                                paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "收入");
                                paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单位类型", "还出");
                                break;
                        }
                        // The bill number shown is the value that was drilled on, not a column of
                        // the result.
                        paras[2] = new Microsoft.Reporting.WinForms.ReportParameter("单号", paraValue);
                        // Passed as the column's ToString text, with no date formatting applied
                        // here.
                        paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("开单日期", aDataSet.Tables[0].Rows[0]["开单日期"].ToString());
                        paras[5] = new Microsoft.Reporting.WinForms.ReportParameter("账户名称", aDataSet.Tables[0].Rows[0]["账户"].ToString());

                        // The print date is today in a fixed yyyy-MM-dd format, independent of the
                        // voucher.
                        paras[6] = new Microsoft.Reporting.WinForms.ReportParameter("打印日期", DateTime.Now.ToString("yyyy-MM-dd"));

                        string drawee = aDataSet.Tables[0].Rows[0]["业务往来单位"].ToString();

                        // A counterpart value that passes IsValidNumber and has at least 8
                        // characters gets the row's 姓名 appended after a space. For example,
                        // 12345678 becomes "12345678 " followed by the 姓名 text. A 7-character
                        // value, or one that fails IsValidNumber, is shown as is.
                        if (ClassData.IsValidNumber(drawee))
                        {
                            if (drawee.Length >= 8)
                            {
                                drawee = drawee + " " + aDataSet.Tables[0].Rows[0]["姓名"].ToString();
                            }
                        }

                        paras[8] = new Microsoft.Reporting.WinForms.ReportParameter("单位名称", drawee);

                        // When the system setting hides counterpart details, phone and address
                        // stay blank and the counterpart list is not loaded at all.
                        if (ClassStaticData.SystemParameter.NotShowBargainerInBill)
                        {
                            paras[9] = new Microsoft.Reporting.WinForms.ReportParameter("单位电话", "");
                            paras[10] = new Microsoft.Reporting.WinForms.ReportParameter("单位地址", "");
                        }
                        else
                        {
                            // Shows the wait message again while the counterpart list loads; both
                            // outcomes of Load hide it.
                            waitMessage.Show();

                            // Loads with "%" in all four filters. The lookup below reads the
                            // shared ClassStaticData.Bargainer.BargainerListDS only after this
                            // call returns true.
                            if (ClassStaticData.Bargainer.Load("%", "%", "%", "%", ref  strInfo))
                            {
                                waitMessage.Hide();

                                // Matches on the raw 业务往来单位 value, not on the display text with 姓名
                                // appended. Single quotes are doubled for the DataTable.Select
                                // expression, so A'B becomes 'A''B' instead of ending the string
                                // literal early.
                                DataRow[] rows = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + aDataSet.Tables[0].Rows[0]["业务往来单位"].ToString().Replace("'", "''")
                                    + "'");

                                // Only the first matching row is used; with no match, both phone
                                // and address are blank.
                                if (rows.Length > 0)
                                {
                                    // A DBNull phone or address becomes empty text.
                                    if (rows[0]["联系电话"] == DBNull.Value)
                                        paras[9] = new Microsoft.Reporting.WinForms.ReportParameter("单位电话", "");
                                    else
                                        paras[9] = new Microsoft.Reporting.WinForms.ReportParameter("单位电话", rows[0]["联系电话"].ToString());

                                    if (rows[0]["邮政地址"] == DBNull.Value)
                                        paras[10] = new Microsoft.Reporting.WinForms.ReportParameter("单位地址", "");
                                    else
                                        paras[10] = new Microsoft.Reporting.WinForms.ReportParameter("单位地址", rows[0]["邮政地址"].ToString());
                                }
                                else
                                {
                                    paras[9] = new Microsoft.Reporting.WinForms.ReportParameter("单位电话", "");
                                    paras[10] = new Microsoft.Reporting.WinForms.ReportParameter("单位地址", "");
                                }
                            }
                            else
                            {
                                // A failed list load does not stop the bill. Phone and address are
                                // blanked, the error code is appended to strInfo, the collected
                                // text is shown, and the remaining parameters are still filled.
                                waitMessage.Hide();

                                paras[9] = new Microsoft.Reporting.WinForms.ReportParameter("单位电话", "");
                                paras[10] = new Microsoft.Reporting.WinForms.ReportParameter("单位地址", "");

                                strInfo += "错误代码：07071002，获取供货商电话、地址信息失败！\n";

                                ClassStaticData.ShowMessage(OwnerForm, strInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }

                        // A valid amount yields both the 金额大写 text from Money.GetCnString and the
                        // raw text. Otherwise 金额大写 is blank and 金额 is "0", so the report never
                        // receives a non-numeric amount from this path.
                        if (ClassData.IsValidNumber(aDataSet.Tables[0].Rows[0]["金额"].ToString()))
                        {
                            paras[11] = new Microsoft.Reporting.WinForms.ReportParameter("金额大写", Money.GetCnString(aDataSet.Tables[0].Rows[0]["金额"].ToString()));
                            paras[12] = new Microsoft.Reporting.WinForms.ReportParameter("金额", aDataSet.Tables[0].Rows[0]["金额"].ToString());
                        }
                        else
                        {
                            paras[11] = new Microsoft.Reporting.WinForms.ReportParameter("金额大写", "");
                            paras[12] = new Microsoft.Reporting.WinForms.ReportParameter("金额", "0");
                        }

                        // A DBNull 摘要 or 备注 becomes "" through ToString.
                        paras[13] = new Microsoft.Reporting.WinForms.ReportParameter("摘要", aDataSet.Tables[0].Rows[0]["摘要"].ToString());
                        paras[14] = new Microsoft.Reporting.WinForms.ReportParameter("备注", aDataSet.Tables[0].Rows[0]["备注"].ToString());
                        // Company phone and address come from system parameters, not from the
                        // voucher.
                        paras[15] = new Microsoft.Reporting.WinForms.ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                        paras[16] = new Microsoft.Reporting.WinForms.ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);

                        // 制单人 is the staff name parsed from the same user info string sent with
                        // the server call, while 经手人 is read from the voucher row.
                        ClassUserInfo aUserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);

                        paras[17] = new Microsoft.Reporting.WinForms.ReportParameter("制单人", aUserInfo.StaffName);

                        paras[18] = new Microsoft.Reporting.WinForms.ReportParameter("经手人", aDataSet.Tables[0].Rows[0]["经手人"].ToString());

                        //设置报表的参数
                        localReport.SetParameters(paras);

                        #endregion

                        // A new DataSetJHD table holds no rows, so the bill renders from
                        // parameters alone. The data source name must match the one in the report
                        // definition for the report to bind it.
                        DataSetJHD ds = new DataSetJHD();

                        localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetJHD_进货单详细信息", ds.Tables[0]));
                    }
                    else ClassStaticData.ShowMessage(OwnerForm, "错误代码：0707071120。加载付款单信息失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else ClassStaticData.ShowMessage(OwnerForm, "错误代码：0707071119。加载付款单信息失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The fetch failed, so a blank bill is built with the same 19 parameter names,
                // letting the same report definition render.
                waitMessage.Hide();

                //获取付款单失败时显示空白单据并提示用户

                Microsoft.Reporting.WinForms.ReportParameter[] paras = new Microsoft.Reporting.WinForms.ReportParameter[19];

                paras[0] = new Microsoft.Reporting.WinForms.ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName.ToString());
                // Repeats the label switch so the blank bill still carries the titles for the
                // requested type.
                switch (bussinessType)
                {
                    case "收借入资金":
                        paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "借入");
                        paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "收入");
                        paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单位类型", "借出");
                        break;
                    case "还借入资金":
                        paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "还出");
                        paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "支出");
                        paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单位类型", "还入");
                        break;
                    case "付借出资金":
                        paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "借出");
                        paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "支出");
                        paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单位类型", "借入");
                        break;
                    case "还借出资金":
                        paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "还入");
                        paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "收入");
                        paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单位类型", "还出");
                        break;
                }
                paras[2] = new Microsoft.Reporting.WinForms.ReportParameter("单号", paraValue);
                // With no voucher to read, the bill date falls back to today, in the same format
                // as the print date.
                paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("开单日期", DateTime.Now.ToString("yyyy-MM-dd"));
              
                paras[5] = new Microsoft.Reporting.WinForms.ReportParameter("账户名称", "");

                paras[6] = new Microsoft.Reporting.WinForms.ReportParameter("打印日期", DateTime.Now.ToString("yyyy-MM-dd"));

                paras[8] = new Microsoft.Reporting.WinForms.ReportParameter("单位名称", "");
                paras[9] = new Microsoft.Reporting.WinForms.ReportParameter("单位电话", "");
                paras[10] = new Microsoft.Reporting.WinForms.ReportParameter("单位地址", "");

                paras[11] = new Microsoft.Reporting.WinForms.ReportParameter("金额大写", "");

                
                    // The amount is "0" rather than blank, matching the success path's non-number
                    // case.
                    paras[12] = new Microsoft.Reporting.WinForms.ReportParameter("金额", "0");
              

                paras[13] = new Microsoft.Reporting.WinForms.ReportParameter("摘要", "");
                paras[14] = new Microsoft.Reporting.WinForms.ReportParameter("备注", "");
                paras[15] = new Microsoft.Reporting.WinForms.ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                paras[16] = new Microsoft.Reporting.WinForms.ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                // 制单人 is blank here, unlike the success path, which fills it from the user info
                // string.
                paras[17] = new Microsoft.Reporting.WinForms.ReportParameter("制单人", "");
                paras[18] = new Microsoft.Reporting.WinForms.ReportParameter("经手人", "");

                //设置报表的参数
                localReport.SetParameters(paras);

                // Binds the same empty table under the same name as the success path.
                DataSetJHD ds = new DataSetJHD();

                localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetJHD_进货单详细信息", ds.Tables[0]));

                // Shows a fixed text and error code; strInfo from the failed call is not included.
                ClassStaticData.ShowMessage(OwnerForm, "错误代码：0707071118。加载付款单信息失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 钻取到POS销售单
        /// </summary>
        public static void drillToPOSSaleBill(IWin32Window OwnerForm,
            Microsoft.Reporting.WinForms.LocalReport localReport, string paraValue)
        {
            // Collects text from the fetch and the list loads; only the fetch-failure message
            // shows it.
            string strInfo = "";

            System.Data.DataSet aDataSet = new System.Data.DataSet();

            // Set only when 顾客 passes the card checks below. It chooses between the member list
            // and the counterpart list when the customer name is resolved.
            bool vip = false;

            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");

            // Unlike the funds method, the wait message is not shown again around the list loads
            // below.
            waitMessage.Show();
            // Fetches the sale ticket by the drilled value. A false return leads to the blank
            // ticket in the outer else branch.
            if (ClassLibraryOperation.Report.ClassReport.LoadPOSSaleBillBYID(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString,
                paraValue, ref  aDataSet, ref strInfo))
            {
                waitMessage.Hide();

                // Reads table 0 directly after a true return; an empty table leads to the blank
                // ticket with a hint that the bill may have been deleted.
                if (aDataSet.Tables[0].Rows.Count > 0)
                {
                    // Merchandise names are rebuilt per MerchandiseNameMode before any row is
                    // read, and aDataSet is replaced by the returned dataset. As a result, the
                    // 商品名称 copied into the detail rows below is the rebuilt name.
                    aDataSet = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(aDataSet,
                       ClassStaticData.SystemParameter.MerchandiseNameMode);

                    //设置报表的参数

                    Microsoft.Reporting.WinForms.ReportParameter[] paras = new Microsoft.Reporting.WinForms.ReportParameter[9];

                    // Header values come from the first row only; detail rows are copied in the
                    // loop below.
                    paras[0] = new Microsoft.Reporting.WinForms.ReportParameter("收款机编号", aDataSet.Tables[0].Rows[0]["POS机编号"].ToString());
                    paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("仓库名称", aDataSet.Tables[0].Rows[0]["仓库"].ToString());

                    paras[2] = new Microsoft.Reporting.WinForms.ReportParameter("结算状态", aDataSet.Tables[0].Rows[0]["结账状态"].ToString());
                    paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("会员卡", aDataSet.Tables[0].Rows[0]["顾客"].ToString());

                    // 会员卡 is first set from 顾客, then cleared unless the value has at least 8
                    // characters and passes IsValidNumber; only in that case does vip become true.
                    // For example, a 6-character 顾客 yields a blank card and vip false.
                    if (aDataSet.Tables[0].Rows[0]["顾客"].ToString().Length < 8)
                        paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("会员卡", "");
                    else
                    {
                        if (!ClassData.IsValidNumber(aDataSet.Tables[0].Rows[0]["顾客"].ToString()))
                            paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("会员卡", "");
                        else
                            vip = true;
                    }

                    if (vip)
                    {
                        // Member path. The customer is the 姓名 of the first member row whose 往来单位名称
                        // equals 顾客, with quotes doubled as in the funds method. No match, a
                        // DBNull 姓名 or a failed load all give "", and strInfo is not shown.
                        if (ClassStaticData.MemberBaseInfo.Load(ref strInfo))
                        {
                            DataRow[] rows = ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + aDataSet.Tables[0].Rows[0]["顾客"].ToString().Replace("'", "''")
                            + "'");

                            if (rows.Length > 0)
                            {
                                if (rows[0]["姓名"] == DBNull.Value)
                                    paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", "");
                                else
                                    paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", rows[0]["姓名"].ToString());
                            }
                            else
                                paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", "");
                        }
                        else
                        {
                            paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", "");
                        }
                    }
                    else
                    {

                        // Non-member path, loading with "是" in the second filter and "%" in the
                        // others. A match yields the row's own 往来单位名称, which is the same text that
                        // was matched. No match falls back to the raw 顾客 text, and only a failed
                        // load blanks the customer.
                        if (ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref  strInfo))
                        {
                            DataRow[] rows = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + aDataSet.Tables[0].Rows[0]["顾客"].ToString().Replace("'", "''")
                            + "'");

                            if (rows.Length > 0)
                            {
                                if (rows[0]["往来单位名称"] == DBNull.Value)
                                    paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", "");
                                else
                                    paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", rows[0]["往来单位名称"].ToString());
                            }
                            else
                                paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", aDataSet.Tables[0].Rows[0]["顾客"].ToString());

                        }
                        else
                        {
                            paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", "");
                        }
                    }
                    // The 收款员 column fills the 售货员 parameter.
                    paras[5] = new Microsoft.Reporting.WinForms.ReportParameter("售货员", aDataSet.Tables[0].Rows[0]["收款员"].ToString());

                    paras[6] = new Microsoft.Reporting.WinForms.ReportParameter("日期", aDataSet.Tables[0].Rows[0]["销售日期"].ToString());

                    string type = aDataSet.Tables[0].Rows[0]["业务类型"].ToString();

                    // A total above zero gives no suffix; zero or a negative total marks the
                    // ticket "(退货)", e.g. -12.50. decimal.Parse throws if 总金额 is empty or not
                    // numeric text.
                    if (decimal.Parse(aDataSet.Tables[0].Rows[0]["总金额"].ToString()) > 0)
                        type = "";
                    else
                        type = "(退货)";

                    paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", type);

                    paras[8] = new Microsoft.Reporting.WinForms.ReportParameter("单号", paraValue);

                    //设置报表的参数
                    localReport.SetParameters(paras);

                    // The blank bills below bind the same typed dataset under the same data
                    // source name, so the report sees one column layout.
                    ClassLibraryReport.Report.TALREFENReport.DS.DataSetPOSSaleDetail ds = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetPOSSaleDetail();
                    // Copies each source row into the typed table column by column. The names are
                    // the same except 零售价, which goes into 原始单价. A source column that is absent
                    // makes the indexer throw.
                    for (int j = 0; j < aDataSet.Tables[0].Rows.Count; j++)
                    {
                        // NewRow gives a row with the typed table's schema; it joins the table
                        // only at Rows.Add.
                        DataRow aRow = ds.Tables[0].NewRow();

                        aRow["用户编号"] = aDataSet.Tables[0].Rows[j]["用户编号"];
                        aRow["销售单编号"] = aDataSet.Tables[0].Rows[j]["销售单编号"];
                        aRow["单内序号"] = aDataSet.Tables[0].Rows[j]["单内序号"];
                        aRow["商品名称"] = aDataSet.Tables[0].Rows[j]["商品名称"];
                        aRow["规格"] = aDataSet.Tables[0].Rows[j]["规格"];
                        aRow["计量单位"] = aDataSet.Tables[0].Rows[j]["计量单位"];
                        aRow["原始单价"] = aDataSet.Tables[0].Rows[j]["零售价"];
                        aRow["销售单价"] = aDataSet.Tables[0].Rows[j]["销售单价"];
                        aRow["销售数量"] = aDataSet.Tables[0].Rows[j]["销售数量"];
                        aRow["金额"] = aDataSet.Tables[0].Rows[j]["金额"];
                        ds.Tables[0].Rows.Add(aRow);
                    }

                    // The name must match the data source in the report definition.
                    localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetPOSSaleDetail_POS销售详细信息", ds.Tables[0]));
                }
                else
                {
                    //未找到POS销售单时显示空白单据并提示用户

                    Microsoft.Reporting.WinForms.ReportParameter[] paras = new Microsoft.Reporting.WinForms.ReportParameter[9];

                    // Ticket not found: every header field is blank except the number, so the user
                    // still sees which ticket was asked for.
                    paras[0] = new Microsoft.Reporting.WinForms.ReportParameter("收款机编号", "");
                    paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("仓库名称", "");

                    paras[2] = new Microsoft.Reporting.WinForms.ReportParameter("结算状态","");
                    paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("会员卡", "");
                    paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", "");
                    paras[5] = new Microsoft.Reporting.WinForms.ReportParameter("售货员", "");
                    paras[6] = new Microsoft.Reporting.WinForms.ReportParameter("日期", "");

                    paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "");
                    paras[8] = new Microsoft.Reporting.WinForms.ReportParameter("单号", paraValue);

                    //设置报表的参数
                    localReport.SetParameters(paras);

                    // An empty typed table is bound so the report still has its detail source.
                    ClassLibraryReport.Report.TALREFENReport.DS.DataSetPOSSaleDetail ds = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetPOSSaleDetail();

                    localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetPOSSaleDetail_POS销售详细信息", ds.Tables[0]));

                    // Suggests the ticket may have been deleted; no error code or strInfo is
                    // shown.
                    ClassStaticData.ShowMessage(OwnerForm, "未找到该POS销售单，请确认该单是否已删除！\n", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // The fetch failed; the same blank ticket as the not-found case is built.
                waitMessage.Hide();

                //获取POS销售单失败时显示空白单据并提示用户

                Microsoft.Reporting.WinForms.ReportParameter[] paras = new Microsoft.Reporting.WinForms.ReportParameter[9];

                paras[0] = new Microsoft.Reporting.WinForms.ReportParameter("收款机编号", "");
                paras[1] = new Microsoft.Reporting.WinForms.ReportParameter("仓库名称", "");

                paras[2] = new Microsoft.Reporting.WinForms.ReportParameter("结算状态", "");
                paras[3] = new Microsoft.Reporting.WinForms.ReportParameter("会员卡", "");
                paras[4] = new Microsoft.Reporting.WinForms.ReportParameter("客户", "");
                paras[5] = new Microsoft.Reporting.WinForms.ReportParameter("售货员", "");
                paras[6] = new Microsoft.Reporting.WinForms.ReportParameter("日期", "");

                paras[7] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "");
                paras[8] = new Microsoft.Reporting.WinForms.ReportParameter("单号", paraValue);
                //设置报表的参数
                localReport.SetParameters(paras);

                ClassLibraryReport.Report.TALREFENReport.DS.DataSetPOSSaleDetail ds = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetPOSSaleDetail();

                localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetPOSSaleDetail_POS销售详细信息", ds.Tables[0]));

                // Unlike the funds method's failure message, this one appends strInfo from the
                // failed call.
                ClassStaticData.ShowMessage(OwnerForm, "错误代码：0704162221。获取POS端销售单失败！\n" + strInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
