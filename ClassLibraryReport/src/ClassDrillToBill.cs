/*
 * Fills a LocalReport with header parameters and a detail data source for one bill, looked up by
 * its number, with two parallel methods for two bill kinds. Each method shows a wait message,
 * loads the bill through ClassReport, reshapes merchandise names, and hides cost data when the
 * current staff lacks cost permission. It then resolves the counterparty's phone and address from
 * either the member list or the bargainer list. A local success flag chooses between that filled
 * report and a fallback that sets the same sixteen parameters with blanks, adds an empty detail
 * table and shows an error message. Both paths set all sixteen parameters and add one data source.
 */
namespace ClassLibraryReport
{
    using ClassLibraryCommon;
    using ClassLibraryData;
    using ClassLibraryOperation.Report;
    using ClassLibraryReport.Report.TALREFENReport.DS;
    using ClassLibraryUserInfo;
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class ClassDrillToBill
    {
        /// <summary>
        /// Loads the bill numbered paraValue into localReport; OwnerForm is used only to parent the
        /// error message shown by the fallback.
        /// </summary>
        public static void drillToSPHCD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            // Receives error text from the bill loader and later from the bargainer and member
            // loads; a non-empty value after the bill load marks failure even when the call
            // returned true.
            string str = "";
            DataSet table = new DataSet();
            // flag becomes true only once the bill loaded with no error text, and while it stays
            // false the fallback at the end runs. flag2 marks a debtor looked up as a member
            // rather than as a bargainer.
            bool flag = false;
            bool flag2 = false;
            // The wait message is hidden on the success branch and again in the fallback, so it is
            // also dismissed when the load returns false.
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
            waitMessage.Show();
            // ServerAddress and UserInfoString come from shared static settings; table and str are
            // filled by reference.
            if (ClassReport.LoadSPHCDByID(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, paraValue, ref table, ref str))
            {
                waitMessage.Hide();
                DataRow[] rowArray;
                ClassUserInfo info;
                DataSetSPHCD rd;
                int num;
                DataRow row2;
                int num2;
                if (str == "")
                {
                    // Reassigned because RebuildMerchandiseName returns the data set to use,
                    // shaped by the configured name mode.
                    table = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(table, ClassStaticData.SystemParameter.MerchandiseNameMode);
                    // The same permission flag also decides below whether the total is printed, so
                    // detail prices and the header amount are hidden together.
                    if (!ClassStaticData.currentStaffViewCostPermission)
                    {
                        ClearCost(ref table, new string[] { "还出单价", "金额" });
                    }
                    // Set before any parameter is built, so from here the fallback cannot run; the
                    // code relies on the loaded table having at least one row, since Rows[0] is
                    // read directly.
                    flag = true;
                    // Each of the sixteen slots is filled on every branch below before the whole
                    // array goes to SetParameters.
                    ReportParameter[] parameterArray = new ReportParameter[0x10];
                    parameterArray[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                    // The bill date is the header row's date column text as stored, whereas the
                    // fallback uses the current time.
                    parameterArray[1] = new ReportParameter("开单日期", table.Tables[0].Rows[0]["还出日期"].ToString());
                    parameterArray[2] = new ReportParameter("打印日期", DateTime.Now.ToShortDateString());
                    parameterArray[3] = new ReportParameter("往来单位名称", table.Tables[0].Rows[0]["债务人"].ToString());
                    // When this setting is on, phone and address are blank while the debtor name
                    // in slot 3 still prints.
                    if (ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        parameterArray[4] = new ReportParameter("往来单位电话", "");
                        parameterArray[5] = new ReportParameter("往来单位地址", "");
                    }
                    else if (ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref str) && ClassStaticData.MemberBaseInfo.Load(ref str))
                    {
                        rowArray = null;
                        // A debtor name of at least eight characters that passes IsValidNumber is
                        // looked up in the member list; for example "12345678" goes to members,
                        // while "1234567" or any name with letters goes to bargainers.
                        if ((table.Tables[0].Rows[0]["债务人"].ToString().Length >= 8) && ClassData.IsValidNumber(table.Tables[0].Rows[0]["债务人"].ToString()))
                        {
                            flag2 = true;
                            // Apostrophes are doubled for DataTable.Select filter syntax, so a
                            // name like A'B becomes the literal 'A''B' instead of ending the
                            // string early.
                            rowArray = ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + table.Tables[0].Rows[0]["债务人"].ToString().Replace("'", "''") + "'");
                        }
                        // rowArray is assigned by exactly one of the two branches, so the Length
                        // check below never sees null.
                        if (!flag2)
                        {
                            rowArray = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + table.Tables[0].Rows[0]["债务人"].ToString().Replace("'", "''") + "'");
                        }
                        // Only the first matching row is used when several share the name; no
                        // match leaves phone and address blank.
                        if (rowArray.Length > 0)
                        {
                            if (flag2)
                            {
                                // Members get both phone columns joined: contact "1234" and mobile
                                // "5678" give "1234 5678", only the contact gives "1234 " with a
                                // trailing space, and only the mobile gives "5678".
                                string str2 = "";
                                if (rowArray[0]["联系电话"] != DBNull.Value)
                                {
                                    str2 = str2 + rowArray[0]["联系电话"].ToString() + " ";
                                }
                                if (rowArray[0]["手机电话"] != DBNull.Value)
                                {
                                    str2 = str2 + rowArray[0]["手机电话"].ToString();
                                }
                                parameterArray[4] = new ReportParameter("往来单位电话", str2);
                            }
                            else if (rowArray[0]["联系电话"] == DBNull.Value)
                            {
                                // Bargainers show only the contact phone column, with DBNull
                                // printed as an empty string.
                                parameterArray[4] = new ReportParameter("往来单位电话", "");
                            }
                            else
                            {
                                parameterArray[4] = new ReportParameter("往来单位电话", rowArray[0]["联系电话"].ToString());
                            }
                            // Both lists supply the address from the same column, with DBNull
                            // printed as blank.
                            if (rowArray[0]["邮政地址"] == DBNull.Value)
                            {
                                parameterArray[5] = new ReportParameter("往来单位地址", "");
                            }
                            else
                            {
                                parameterArray[5] = new ReportParameter("往来单位地址", rowArray[0]["邮政地址"].ToString());
                            }
                        }
                        else
                        {
                            parameterArray[4] = new ReportParameter("往来单位电话", "");
                            parameterArray[5] = new ReportParameter("往来单位地址", "");
                        }
                    }
                    else
                    {
                        // Reached when either list fails to load; its error text lands in str, but
                        // flag is already true, so no message is shown.
                        parameterArray[4] = new ReportParameter("往来单位电话", "");
                        parameterArray[5] = new ReportParameter("往来单位地址", "");
                    }
                    // The total is printed only when its text passes IsValidNumber and the staff
                    // may view cost; then slot 6 gets the text from Money.GetCnString and slot 7
                    // the MoneyFormat text, while an empty or non-numeric total leaves both blank.
                    string str3 = table.Tables[0].Rows[0]["总金额"].ToString();
                    if (ClassData.IsValidNumber(str3))
                    {
                        if (ClassStaticData.currentStaffViewCostPermission)
                        {
                            parameterArray[6] = new ReportParameter("金额大写", Money.GetCnString(str3));
                            parameterArray[7] = new ReportParameter("金额", ClassData.MoneyFormat(str3));
                        }
                        else
                        {
                            parameterArray[6] = new ReportParameter("金额大写", "");
                            // The name-only constructor declares the parameter without a value,
                            // unlike the empty-string form used for slot 6.
                            parameterArray[7] = new ReportParameter("金额");
                        }
                    }
                    else
                    {
                        parameterArray[6] = new ReportParameter("金额大写", "");
                        parameterArray[7] = new ReportParameter("金额");
                    }
                    parameterArray[8] = new ReportParameter("备注", table.Tables[0].Rows[0]["备注"].ToString());
                    parameterArray[9] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                    parameterArray[10] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                    // The preparer is the logged-in staff parsed from the shared user info string,
                    // while the handler in slot 12 comes from the bill row itself.
                    info = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                    parameterArray[11] = new ReportParameter("制单人", info.StaffName);
                    parameterArray[12] = new ReportParameter("经手人", table.Tables[0].Rows[0]["经手人"].ToString());
                    // The bill number printed is the requested paraValue, not a column of the
                    // loaded row.
                    parameterArray[13] = new ReportParameter("单号", paraValue);
                    parameterArray[14] = new ReportParameter("单类型", "");
                    parameterArray[15] = new ReportParameter("表尾", ClassStaticData.ReportTailMessage);
                    // Each parameter name here must match one the report definition declares;
                    // parameters are set before the detail data source is added.
                    localReport.SetParameters(parameterArray);
                    // A fresh typed data set defines which columns the report's detail table
                    // receives.
                    rd = new DataSetSPHCD();
                    // A DBNull item code in the first row is taken to mean the bill has no detail
                    // lines, leaving the typed table empty; otherwise every loaded row is copied.
                    if (table.Tables[0].Rows[0]["商品内码"] != DBNull.Value)
                    {
                        num = 0;
                        while (num < table.Tables[0].Rows.Count)
                        {
                            row2 = rd.Tables[0].NewRow();
                            for (num2 = 0; num2 < rd.Tables[0].Columns.Count; num2++)
                            {
                                // Columns are copied by the typed table's column names, so the
                                // loaded table must contain each of them; extra loaded columns are
                                // ignored.
                                row2[rd.Tables[0].Columns[num2].ColumnName] = table.Tables[0].Rows[num][rd.Tables[0].Columns[num2].ColumnName];
                            }
                            rd.Tables[0].Rows.Add(row2);
                            num++;
                        }
                    }
                    // The data source name must match the dataset name in the report definition;
                    // the fallback adds the same name with an empty table.
                    localReport.DataSources.Add(new ReportDataSource("DataSetSPHCD_商品还出单详细信息", rd.Tables[0]));
                }
            }
            // Runs when the load returned false or returned error text; it mirrors the success
            // parameters with blanks so the report can still render.
            if (!flag)
            {
                waitMessage.Hide();
                ReportParameter[] parameterArray2 = new ReportParameter[0x10];
                parameterArray2[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                // Uses the full current date and time for the bill date, since no bill row is
                // available here.
                parameterArray2[1] = new ReportParameter("开单日期", DateTime.Now.ToString());
                parameterArray2[2] = new ReportParameter("打印日期", DateTime.Now.ToShortDateString());
                parameterArray2[3] = new ReportParameter("往来单位名称", "");
                parameterArray2[4] = new ReportParameter("往来单位电话", "");
                parameterArray2[5] = new ReportParameter("往来单位地址", "");
                parameterArray2[6] = new ReportParameter("金额大写", "");
                parameterArray2[7] = new ReportParameter("金额");
                // The remark is taken from the first row only when the load left a table with
                // rows; otherwise it is blank.
                parameterArray2[8] = new ReportParameter("备注", ((table.Tables.Count > 0) && (table.Tables[0].Rows.Count > 0)) ? table.Tables[0].Rows[0]["备注"].ToString() : "");
                parameterArray2[9] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                parameterArray2[10] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                ClassUserInfo info2 = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                parameterArray2[11] = new ReportParameter("制单人", info2.StaffName);
                parameterArray2[12] = new ReportParameter("经手人", "");
                parameterArray2[13] = new ReportParameter("单号", paraValue);
                parameterArray2[14] = new ReportParameter("单类型", "");
                parameterArray2[15] = new ReportParameter("表尾", ClassStaticData.ReportTailMessage);
                localReport.SetParameters(parameterArray2);
                DataSetSPHCD rph = new DataSetSPHCD();
                // An empty typed table still satisfies the report's dataset, so the layout renders
                // with no lines.
                localReport.DataSources.Add(new ReportDataSource("DataSetSPHCD_商品还出单详细信息", rph.Tables[0]));
                // The loader's error text follows the fixed message; the error code differs
                // between the two methods, so the two bill kinds' failures can be told apart.
                ClassStaticData.ShowMessage(OwnerForm, "错误代码：0712121602，加载详细信息失败。\n" + str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same flow as drillToSPHCD but through LoadSPJCDByID, with its own date and unit-price
        /// columns, typed data set, data source name and error code.
        /// </summary>
        public static void drillToSPJCD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            string str = "";
            DataSet table = new DataSet();
            bool flag = false;
            bool flag2 = false;
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
            waitMessage.Show();
            // The rest of this path matches the first method step for step once this loader fills
            // table and str.
            if (ClassReport.LoadSPJCDByID(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, paraValue, ref table, ref str))
            {
                waitMessage.Hide();
                DataRow[] rowArray;
                ClassUserInfo info;
                DataSetSPJCD rd;
                int num;
                DataRow row2;
                int num2;
                if (str == "")
                {
                    table = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(table, ClassStaticData.SystemParameter.MerchandiseNameMode);
                    if (!ClassStaticData.currentStaffViewCostPermission)
                    {
                        // Passes this bill kind's unit-price column alongside the amount column.
                        ClearCost(ref table, new string[] { "借出单价", "金额" });
                    }
                    flag = true;
                    ReportParameter[] parameterArray = new ReportParameter[0x10];
                    parameterArray[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                    // The bill date comes from this kind's own date column.
                    parameterArray[1] = new ReportParameter("开单日期", table.Tables[0].Rows[0]["借出日期"].ToString());
                    parameterArray[2] = new ReportParameter("打印日期", DateTime.Now.ToShortDateString());
                    parameterArray[3] = new ReportParameter("往来单位名称", table.Tables[0].Rows[0]["债务人"].ToString());
                    if (ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        parameterArray[4] = new ReportParameter("往来单位电话", "");
                        parameterArray[5] = new ReportParameter("往来单位地址", "");
                    }
                    else if (ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref str) && ClassStaticData.MemberBaseInfo.Load(ref str))
                    {
                        rowArray = null;
                        // Same member rule as in the first method: eight or more characters
                        // passing IsValidNumber send the lookup to the member list.
                        if ((table.Tables[0].Rows[0]["债务人"].ToString().Length >= 8) && ClassData.IsValidNumber(table.Tables[0].Rows[0]["债务人"].ToString()))
                        {
                            flag2 = true;
                            rowArray = ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + table.Tables[0].Rows[0]["债务人"].ToString().Replace("'", "''") + "'");
                        }
                        if (!flag2)
                        {
                            rowArray = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + table.Tables[0].Rows[0]["债务人"].ToString().Replace("'", "''") + "'");
                        }
                        if (rowArray.Length > 0)
                        {
                            if (flag2)
                            {
                                // Same phone joining as for members above: contact phone, a space,
                                // then mobile, with either part skipped when DBNull.
                                string str2 = "";
                                if (rowArray[0]["联系电话"] != DBNull.Value)
                                {
                                    str2 = str2 + rowArray[0]["联系电话"].ToString() + " ";
                                }
                                if (rowArray[0]["手机电话"] != DBNull.Value)
                                {
                                    str2 = str2 + rowArray[0]["手机电话"].ToString();
                                }
                                parameterArray[4] = new ReportParameter("往来单位电话", str2);
                            }
                            else if (rowArray[0]["联系电话"] == DBNull.Value)
                            {
                                parameterArray[4] = new ReportParameter("往来单位电话", "");
                            }
                            else
                            {
                                parameterArray[4] = new ReportParameter("往来单位电话", rowArray[0]["联系电话"].ToString());
                            }
                            if (rowArray[0]["邮政地址"] == DBNull.Value)
                            {
                                parameterArray[5] = new ReportParameter("往来单位地址", "");
                            }
                            else
                            {
                                parameterArray[5] = new ReportParameter("往来单位地址", rowArray[0]["邮政地址"].ToString());
                            }
                        }
                        else
                        {
                            parameterArray[4] = new ReportParameter("往来单位电话", "");
                            parameterArray[5] = new ReportParameter("往来单位地址", "");
                        }
                    }
                    else
                    {
                        parameterArray[4] = new ReportParameter("往来单位电话", "");
                        parameterArray[5] = new ReportParameter("往来单位地址", "");
                    }
                    // Same numeric and permission gate on the total as in the first method.
                    string str3 = table.Tables[0].Rows[0]["总金额"].ToString();
                    if (ClassData.IsValidNumber(str3))
                    {
                        if (ClassStaticData.currentStaffViewCostPermission)
                        {
                            parameterArray[6] = new ReportParameter("金额大写", Money.GetCnString(str3));
                            parameterArray[7] = new ReportParameter("金额", ClassData.MoneyFormat(str3));
                        }
                        else
                        {
                            parameterArray[6] = new ReportParameter("金额大写", "");
                            parameterArray[7] = new ReportParameter("金额");
                        }
                    }
                    else
                    {
                        parameterArray[6] = new ReportParameter("金额大写", "");
                        parameterArray[7] = new ReportParameter("金额");
                    }
                    parameterArray[8] = new ReportParameter("备注", table.Tables[0].Rows[0]["备注"].ToString());
                    parameterArray[9] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                    parameterArray[10] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                    info = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                    parameterArray[11] = new ReportParameter("制单人", info.StaffName);
                    parameterArray[12] = new ReportParameter("经手人", table.Tables[0].Rows[0]["经手人"].ToString());
                    parameterArray[13] = new ReportParameter("单号", paraValue);
                    parameterArray[14] = new ReportParameter("单类型", "");
                    parameterArray[15] = new ReportParameter("表尾", ClassStaticData.ReportTailMessage);
                    localReport.SetParameters(parameterArray);
                    rd = new DataSetSPJCD();
                    // Same DBNull item-code test decides whether any detail rows are copied.
                    if (table.Tables[0].Rows[0]["商品内码"] != DBNull.Value)
                    {
                        num = 0;
                        while (num < table.Tables[0].Rows.Count)
                        {
                            row2 = rd.Tables[0].NewRow();
                            for (num2 = 0; num2 < rd.Tables[0].Columns.Count; num2++)
                            {
                                row2[rd.Tables[0].Columns[num2].ColumnName] = table.Tables[0].Rows[num][rd.Tables[0].Columns[num2].ColumnName];
                            }
                            rd.Tables[0].Rows.Add(row2);
                            num++;
                        }
                    }
                    // This data source name differs from the first method's and must match the
                    // dataset in this bill kind's report definition.
                    localReport.DataSources.Add(new ReportDataSource("DataSetSPJCD_商品借出单详细信息", rd.Tables[0]));
                }
            }
            // Fallback with blank parameters, an empty DataSetSPJCD table and this method's own
            // error code.
            if (!flag)
            {
                waitMessage.Hide();
                ReportParameter[] parameterArray2 = new ReportParameter[0x10];
                parameterArray2[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                parameterArray2[1] = new ReportParameter("开单日期", DateTime.Now.ToString());
                parameterArray2[2] = new ReportParameter("打印日期", DateTime.Now.ToShortDateString());
                parameterArray2[3] = new ReportParameter("往来单位名称", "");
                parameterArray2[4] = new ReportParameter("往来单位电话", "");
                parameterArray2[5] = new ReportParameter("往来单位地址", "");
                parameterArray2[6] = new ReportParameter("金额大写", "");
                parameterArray2[7] = new ReportParameter("金额");
                parameterArray2[8] = new ReportParameter("备注", ((table.Tables.Count > 0) && (table.Tables[0].Rows.Count > 0)) ? table.Tables[0].Rows[0]["备注"].ToString() : "");
                parameterArray2[9] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                parameterArray2[10] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                ClassUserInfo info2 = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                parameterArray2[11] = new ReportParameter("制单人", info2.StaffName);
                parameterArray2[12] = new ReportParameter("经手人", "");
                parameterArray2[13] = new ReportParameter("单号", paraValue);
                parameterArray2[14] = new ReportParameter("单类型", "");
                parameterArray2[15] = new ReportParameter("表尾", ClassStaticData.ReportTailMessage);
                localReport.SetParameters(parameterArray2);
                DataSetSPJCD rjd = new DataSetSPJCD();
                localReport.DataSources.Add(new ReportDataSource("DataSetSPJCD_商品借出单详细信息", rjd.Tables[0]));
                ClassStaticData.ShowMessage(OwnerForm, "错误代码：0712121603，加载详细信息失败。\n" + str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
