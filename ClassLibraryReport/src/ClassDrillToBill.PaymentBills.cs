/*
 * Fills a Reporting Services LocalReport with the header parameters and data sources for three
 * kinds of payment document, each looked up by the document ID in paraValue. Each method shows a
 * wait message and calls a ClassReport loader with the server address and user string from
 * ClassStaticData.SystemParameter. It then copies fields of the first returned row into a
 * fixed-size ReportParameter array. Unless NotShowBargainerInBill is on, the payee's phone and
 * address are found by name in the shared Bargainer list, and in two methods also the
 * MemberBaseInfo list, after those lists are reloaded. On failure, blank or zero placeholder
 * parameters are applied and a message with a distinct code is shown; drillToFKD applies
 * placeholders only when its load call itself fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

using ClassLibraryReport.Report.TALREFENReport.DS;
using Microsoft.Reporting.WinForms;
using ClassLibraryOperation.Report;

namespace ClassLibraryReport
{
    public partial class ClassDrillToBill
    {
        /// <summary>
        /// 转到摊销付款单打印
        /// </summary>
        public static void drillToTXFKD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            // strError collects messages from the loader and the list reloads, and its text is
            // appended to the error messages shown further down.
            string strError = "";
            DataSet ds = new DataSet();
            DataSet dsChaild = new DataSet();
            // IsBargainer marks that the report was filled from loaded data. It is set only once a
            // header row is known to exist, and while it stays false the placeholder block at the
            // end runs.
            bool IsBargainer = false;
            // IsMember records which list matched the payee name, and it decides both the lookup
            // table and how the phone text is built.
            bool IsMember = false;
            // The wait message is shown before the server call and hidden on each path afterwards.
            ClassWaitMessage f = new ClassWaitMessage("正在加载数据，请稍候........");
            f.Show();
            // Loads the header into ds and the detail lines into dsChaild in one call. A true
            // return is not enough on its own: the next test also needs an empty error string and
            // at least one header row.
            if (ClassReport.LoadTXFKDByID(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, paraValue,
                                                                        ref ds, ref dsChaild, ref strError))
            {
                f.Hide(); //隐藏信息
                // All three conditions must hold before Rows[0] is read. Otherwise IsBargainer
                // stays false and the blank report is built instead.
                if (strError == "" && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    IsBargainer = true;
                    // Seventeen slots, each assigned on every branch below, so no entry is left
                    // null when the array is passed to SetParameters.
                    ReportParameter[] paras = new ReportParameter[17];
                    paras[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);

                    paras[1] = new ReportParameter("单号", paraValue);
                    paras[2] = new ReportParameter("开单日期", ds.Tables[0].Rows[0]["付款日期"].ToString());
                    paras[3] = new ReportParameter("账户", ds.Tables[0].Rows[0]["支出账户"].ToString());
                    // The print date is today's short date, while 开单日期 comes from the stored
                    // payment date.
                    paras[4] = new ReportParameter("打印日期", System.DateTime.Now.ToShortDateString());
                    paras[5] = new ReportParameter("单位名称", ds.Tables[0].Rows[0]["收款单位"].ToString());
                    // With this setting on, phone and address stay blank and neither counterparty
                    // list is reloaded.
                    if (ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        paras[6] = new ReportParameter("单位电话", "");
                        paras[7] = new ReportParameter("单位地址", "");
                    }
                    else
                    {
                        // Because of the short-circuit, MemberBaseInfo is loaded only if the
                        // Bargainer load succeeds. If either load fails, phone and address fall
                        // back to blank and the error text stays in strError.
                        if (ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref strError) &&
                            ClassStaticData.MemberBaseInfo.Load(ref strError))
                        {
                            DataRow[] rows = null;

                            // A payee name of eight or more characters that passes IsValidNumber,
                            // such as "12345678", is looked up in the member list. Any other name
                            // is looked up in the Bargainer list.
                            if (ds.Tables[0].Rows[0]["收款单位"].ToString().Length >= 8 && ClassData.IsValidNumber(ds.Tables[0].Rows[0]["收款单位"].ToString()))
                            {
                                IsMember = true;
                                // Single quotes are doubled to escape them inside the
                                // DataTable.Select string literal, so a name A'B becomes 'A''B'
                                // and does not end the literal early.
                                rows = ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + ds.Tables[0].Rows[0]["收款单位"].ToString().Replace("'", "''") + "'");
                            }
                            // rows is assigned on exactly one of these two branches, so it is set
                            // before its Length is read.
                            if (!IsMember)
                            {
                                rows = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + ds.Tables[0].Rows[0]["收款单位"].ToString().Replace("'", "''") + "'");
                            }

                            // When several entries share the same name, only the first match is
                            // used.
                            if (rows.Length > 0)
                            {
                                if(IsMember)
                                {
                                    // For members the two numbers are joined: landline "111" and
                                    // mobile "222" give "111 222". With only the landline the text
                                    // keeps a trailing space, and with neither it stays empty.
                                    string strTel = "";

                                    if (rows[0]["联系电话"] != DBNull.Value)
                                    {
                                        strTel = strTel + rows[0]["联系电话"].ToString() + " ";
                                    }
                                    if (rows[0]["手机电话"] != DBNull.Value)
                                    {
                                        strTel = strTel + rows[0]["手机电话"].ToString();
                                    }

                                    paras[6] = new ReportParameter("单位电话", strTel);
                                }
                                else if (rows[0]["联系电话"] == DBNull.Value)
                                {
                                    // Bargainer entries supply only the 联系电话 column, with no
                                    // mobile number.
                                    paras[6] = new ReportParameter("单位电话", "");
                                }
                                else
                                {
                                    paras[6] = new ReportParameter("单位电话", rows[0]["联系电话"].ToString());
                                }
                                // The address comes from 邮政地址 for both members and bargainers.
                                if (rows[0]["邮政地址"] == DBNull.Value)
                                {
                                    paras[7] = new ReportParameter("单位地址", "");
                                }
                                else
                                {
                                    paras[7] = new ReportParameter("单位地址", rows[0]["邮政地址"].ToString());
                                }
                            }
                            else
                            {
                                // No entry with exactly this name exists in the chosen list.
                                paras[6] = new ReportParameter("单位电话", "");
                                paras[7] = new ReportParameter("单位地址", "");
                            }
                        }
                        else
                        {
                            // Reached when either list reload fails.
                            paras[6] = new ReportParameter("单位电话", "");
                            paras[7] = new ReportParameter("单位地址", "");
                        }
                    }


                    paras[8] = new ReportParameter("支出分类", ds.Tables[0].Rows[0]["支出分类"].ToString());
                    // Money.GetCnString turns the stored amount text into its written Chinese
                    // form, while 金额 prints the same raw text as a figure.
                    paras[9] = new ReportParameter("金额大写", Money.GetCnString(ds.Tables[0].Rows[0]["付款金额"].ToString()));
                    paras[10] = new ReportParameter("金额", ds.Tables[0].Rows[0]["付款金额"].ToString());
                    paras[11] = new ReportParameter("摘要", ds.Tables[0].Rows[0]["摘要"].ToString());
                    paras[12] = new ReportParameter("备注", ds.Tables[0].Rows[0]["备注"].ToString());
                    paras[13] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                    paras[14] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                    // The preparer is the logged-in user parsed from the shared user string, not a
                    // field of the payment record.
                    ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                    paras[15] = new ReportParameter("制单人", UserInfo.StaffName);
                    paras[16] = new ReportParameter("经手人", ds.Tables[0].Rows[0]["经手人"].ToString());


                    // Header parameters are applied before the detail data source is attached.
                    localReport.SetParameters(paras);
                    // Detail lines are copied into a typed DataSetTXFKD table, registered under
                    // the name DataSetTXFKD_付款单信息. Only columns defined in the typed table are
                    // copied, matched by name, and each of them must exist in the loaded child
                    // table.
                    if (dsChaild.Tables.Count > 0)
                    {
                        DataSetTXFKD dsChar = new DataSetTXFKD();
                        for (int i = 0; i < dsChaild.Tables[0].Rows.Count; i++)
                        {
                            DataRow row = dsChar.Tables[0].NewRow();

                            // If the typed table has columns A and B and the child row also has C,
                            // only A and B are copied and C is dropped.
                            for (int j = 0; j < dsChar.Tables[0].Columns.Count; j++)
                            {
                                row[dsChar.Tables[0].Columns[j].ColumnName] = dsChaild.Tables[0].Rows[i][dsChar.Tables[0].Columns[j].ColumnName];
                            }
                            dsChar.Tables[0].Rows.Add(row);
                        }
                        localReport.DataSources.Add(new ReportDataSource("DataSetTXFKD_付款单信息", dsChar.Tables[0]));
                    }
                    else
                    {
                        // Without a detail table, the header parameters still stand and the
                        // message reports the failure. IsBargainer is already true, so the blank
                        // report is not built.
                        localReport.SetParameters(paras);
                        ClassStaticData.ShowMessage(OwnerForm, "错误代码：0712130144，加载摊销付款信息失败。\n" + strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            // The placeholder path runs when the load call returns false, reports an error, or
            // returns no header row.
            if (!IsBargainer)
            {
                // Hides the wait message on the path where the loader returned false, since the
                // hide in the success branch never ran then.
                f.Hide(); //隐藏信息
                ReportParameter[] paras = new ReportParameter[17];
                paras[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);

                paras[1] = new ReportParameter("单号", paraValue);
                // This placeholder writes the full date-and-time string to 开单日期, while the other
                // placeholders use the short date.
                paras[2] = new ReportParameter("开单日期", System.DateTime.Now.ToString());
                paras[3] = new ReportParameter("账户", "");
                paras[4] = new ReportParameter("打印日期", System.DateTime.Now.ToShortDateString());
                paras[5] = new ReportParameter("单位名称", "");
                paras[6] = new ReportParameter("单位电话", "");
                paras[7] = new ReportParameter("单位地址", "");
                paras[8] = new ReportParameter("支出分类", "");
                // The written amount is computed from "0", so the field shows zero in words rather
                // than blank.
                paras[9] = new ReportParameter("金额大写", Money.GetCnString("0"));
                paras[10] = new ReportParameter("金额", "0");
                paras[11] = new ReportParameter("摘要", "");
                paras[12] = new ReportParameter("备注", "");
                paras[13] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                paras[14] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                paras[15] = new ReportParameter("制单人", UserInfo.StaffName);
                paras[16] = new ReportParameter("经手人", "");

                localReport.SetParameters(paras);
                // strError carries whatever the loader or the list reloads reported, appended
                // after the fixed text.
                ClassStaticData.ShowMessage(OwnerForm, "错误代码：0712130145，加载摊销付款信息失败。\n" + strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 转到应付账款付款单打印
        /// </summary>
        public static void drillToYBFKD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            // Same flow as drillToTXFKD, except that the loader returns only a header DataSet and
            // the report takes extra label slots for document, party and category type.
            string strError = "";
            DataSet ds = new DataSet();
            bool IsBargainer = false;
            bool IsMember = false;
            ClassWaitMessage f = new ClassWaitMessage("正在加载数据，请稍候........");
            f.Show();
            // Success here means a true return plus an empty strError. The header row is then read
            // from ds.Tables[0].Rows[0] without a further table or row count test.
            if (ClassReport.LoadYBFKDByID(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, paraValue,
                                                                        ref ds, ref strError))
            {
                f.Hide(); //隐藏信息
                if (strError == "")
                {
                    IsBargainer = true;
                    // Twenty slots, each assigned on every branch below.
                    ReportParameter[] paras = new ReportParameter[20];
                    paras[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                    // Fixed labels: 单类型 is 付款, 单位类型 is 收款, and 分类类型 further down is 支出.
                    paras[1] = new ReportParameter("单类型", "付款");

                    paras[2] = new ReportParameter("单号", paraValue);
                    paras[3] = new ReportParameter("开单日期", ds.Tables[0].Rows[0]["付款日期"].ToString());
                    paras[4] = new ReportParameter("账户", ds.Tables[0].Rows[0]["支出账户"].ToString());
                    paras[5] = new ReportParameter("打印日期", System.DateTime.Now.ToShortDateString());
                    paras[6] = new ReportParameter("单位类型", "收款");
                    paras[7] = new ReportParameter("单位名称", ds.Tables[0].Rows[0]["收款单位"].ToString());
                    if (ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        paras[8] = new ReportParameter("单位电话", "");
                        paras[9] = new ReportParameter("单位地址", "");
                    }
                    else if (ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref strError)&&
                            ClassStaticData.MemberBaseInfo.Load(ref strError))
                        {
                            // rows is set on exactly one of the next two branches before its
                            // Length is read.
                            DataRow[] rows = null;

                            // The length test and the number test both read 收款单位. Both
                            // must hold for the member list to be used.
                            if (ds.Tables[0].Rows[0]["收款单位"].ToString().Length >= 8 && ClassData.IsValidNumber(ds.Tables[0].Rows[0]["收款单位"].ToString()))
                            {
                                IsMember = true;
                                rows = ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + ds.Tables[0].Rows[0]["收款单位"].ToString().Replace("'", "''") + "'");
                            }
                            if (!IsMember)
                            {
                                rows = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + ds.Tables[0].Rows[0]["收款单位"].ToString().Replace("'", "''") + "'");
                            }
                            // As in drillToTXFKD, members get landline and mobile joined by a
                            // space and bargainers get only the landline. Both use 邮政地址 for the
                            // address.
                            if (rows.Length > 0)
                            {
                                if (IsMember)
                                {
                                    string strTel = "";

                                    if (rows[0]["联系电话"] != DBNull.Value)
                                    {
                                        strTel = strTel + rows[0]["联系电话"].ToString() + " ";
                                    }
                                    if (rows[0]["手机电话"] != DBNull.Value)
                                    {
                                        strTel = strTel + rows[0]["手机电话"].ToString();
                                    }

                                    paras[8] = new ReportParameter("单位电话", strTel);
                                }
                                else if (rows[0]["联系电话"] == DBNull.Value)
                                {
                                    paras[8] = new ReportParameter("单位电话", "");
                                }
                                else
                                {
                                    paras[8] = new ReportParameter("单位电话", rows[0]["联系电话"].ToString());
                                }
                                if (rows[0]["邮政地址"] == DBNull.Value)
                                {
                                    paras[9] = new ReportParameter("单位地址", "");
                                }
                                else
                                {
                                    paras[9] = new ReportParameter("单位地址", rows[0]["邮政地址"].ToString());
                                }
                            }
                            else
                            {
                                paras[8] = new ReportParameter("单位电话", "");
                                paras[9] = new ReportParameter("单位地址", "");
                            }
                        }
                        else
                        {
                            // Reached when the Bargainer or MemberBaseInfo reload fails. The error
                            // text is not shown, because IsBargainer is already true and the
                            // message block is skipped.
                            paras[8] = new ReportParameter("单位电话", "");
                            paras[9] = new ReportParameter("单位地址", "");
                        }

                    paras[10] = new ReportParameter("分类类型", "支出");
                    paras[11] = new ReportParameter("分类内容", ds.Tables[0].Rows[0]["支出分类"].ToString());
                    paras[12] = new ReportParameter("金额大写", Money.GetCnString(ds.Tables[0].Rows[0]["付款金额"].ToString()));
                    paras[13] = new ReportParameter("金额", ds.Tables[0].Rows[0]["付款金额"].ToString());
                    paras[14] = new ReportParameter("摘要", ds.Tables[0].Rows[0]["摘要"].ToString());
                    paras[15] = new ReportParameter("备注", ds.Tables[0].Rows[0]["备注"].ToString());
                    paras[16] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                    paras[17] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                    ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                    paras[18] = new ReportParameter("制单人", UserInfo.StaffName);
                    paras[19] = new ReportParameter("经手人", ds.Tables[0].Rows[0]["经手人"].ToString());


                    localReport.SetParameters(paras);
                    // The data source is a newly constructed DataSetYFKFKD table with no rows
                    // added here, so only the header parameters carry the payment's data.
                    DataSetYFKFKD dsYFKFKD = new DataSetYFKFKD();
                    localReport.DataSources.Add(new ReportDataSource("DataSetYFKFKD_应付账款付款信息", dsYFKFKD.Tables[0]));
                }
            }

            // The placeholder path runs for a false load result or a reported error.
            if (!IsBargainer)
            {
                f.Hide(); //隐藏信息
                ReportParameter[] paras = new ReportParameter[20];
                paras[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                paras[1] = new ReportParameter("单类型", "付款");

                paras[2] = new ReportParameter("单号", paraValue);
                paras[3] = new ReportParameter("开单日期", System.DateTime.Now.ToShortDateString());
                paras[4] = new ReportParameter("账户", "");
                paras[5] = new ReportParameter("打印日期", System.DateTime.Now.ToShortDateString());
                paras[6] = new ReportParameter("单位类型", "收款");
                paras[7] = new ReportParameter("单位名称", "");
                paras[8] = new ReportParameter("单位电话", "");
                paras[9] = new ReportParameter("单位地址", "");
                // In this placeholder 分类类型 is 收入, while the filled report uses 支出.
                paras[10] = new ReportParameter("分类类型", "收入");
                paras[11] = new ReportParameter("分类内容", "");
                // 金额大写 is left empty here, while the drillToTXFKD placeholder writes zero in
                // words.
                paras[12] = new ReportParameter("金额大写", "");
                paras[13] = new ReportParameter("金额", "0");
                paras[14] = new ReportParameter("摘要", "");
                paras[15] = new ReportParameter("备注", "");
                paras[16] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                paras[17] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                paras[18] = new ReportParameter("制单人", UserInfo.StaffName);
                paras[19] = new ReportParameter("经手人", "");

                localReport.SetParameters(paras);
                // The same empty data source is registered on this path too, so the report has it
                // whether or not loading succeeded.
                DataSetYFKFKD dsYFKFKD = new DataSetYFKFKD();
                localReport.DataSources.Add(new ReportDataSource("DataSetYFKFKD_应付账款付款信息", dsYFKFKD.Tables[0]));

                ClassStaticData.ShowMessage(OwnerForm, "错误代码：0712121601，加载详细信息失败。\n" + strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        /// <summary>
        /// 转到付款单打印
        /// </summary>
        public static void drillToFKD(IWin32Window OwnerForm, LocalReport localReport, string paraValue)
        {
            // There is no IsBargainer flag in this method. Each failure has its own branch and
            // message code, and only a false loader result builds placeholder parameters.
            string strError = "";
            DataSet ds = new DataSet();

            ClassWaitMessage f = new ClassWaitMessage("正在加载数据，请稍候........");
            f.Show();
            if (ClassReport.LoadFKDInfoBYID(ClassStaticData.SystemParameter.ServerAddress, ClassStaticData.SystemParameter.UserInfoString, paraValue, 
                                                                        ref ds, ref strError))
            {
                f.Hide(); //隐藏信息
                // An empty result gets code 0707071119 and a table with no rows gets 0707071120.
                // On these two paths no parameters or data sources are set.
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Sixteen slots; the document number is written twice, to 付款单号 here and to
                        // 单号 in the last slot.
                        ReportParameter[] paras = new ReportParameter[16];
                        paras[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                        paras[1] = new ReportParameter("付款单号", paraValue);
                        paras[2] = new ReportParameter("开单日期", ds.Tables[0].Rows[0]["付款日期"].ToString());
                        paras[3] = new ReportParameter("付款账户", ds.Tables[0].Rows[0]["支出账户名称"].ToString());
                        paras[4] = new ReportParameter("打印日期", System.DateTime.Now.ToShortDateString());

                        // For a numeric name of at least eight characters the person's name is
                        // appended, so "12345678" with 姓名 "X" prints "12345678 X". Other names
                        // print unchanged.
                        string strName=ds.Tables[0].Rows[0]["供货商简称"].ToString();

                        if (ClassData.IsValidNumber(strName) && strName.Length >= 8)
                        {
                            strName=strName+" " + ds.Tables[0].Rows[0]["姓名"].ToString();
                        }

                        paras[5] = new ReportParameter("收款单位名称",strName);
                        if (ClassStaticData.SystemParameter.NotShowBargainerInBill)
                        {
                            paras[6] = new ReportParameter("收款单位电话", "");
                            paras[7] = new ReportParameter("收款单位地址", "");
                        }
                        else
                        {
                            // The wait message is shown again because this path reloads the
                            // Bargainer list from the server.
                            f.Show();
                            // All four filters are "%" here, while the other two methods pass "是"
                            // as the second argument. The member list is not consulted in this
                            // method.
                            if (ClassStaticData.Bargainer.Load("%", "%", "%", "%", ref strError))
                            {
                                f.Hide();
                                // The lookup uses the raw 供货商简称 value, not strName with the
                                // appended person's name, and doubles single quotes for the Select
                                // filter.
                                DataRow[] dr = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + ds.Tables[0].Rows[0]["供货商简称"].ToString().Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    if (dr[0]["联系电话"] == DBNull.Value)
                                    {
                                        paras[6] = new ReportParameter("收款单位电话", "");
                                    }
                                    else
                                    {
                                        paras[6] = new ReportParameter("收款单位电话", (string)dr[0]["联系电话"]);
                                    }
                                    if (dr[0]["邮政地址"] == DBNull.Value)
                                    {
                                        paras[7] = new ReportParameter("收款单位地址", "");
                                    }
                                    else
                                    {
                                        paras[7] = new ReportParameter("收款单位地址", (string)dr[0]["邮政地址"]);
                                    }
                                }
                                else
                                {
                                    paras[6] = new ReportParameter("收款单位电话", "");
                                    paras[7] = new ReportParameter("收款单位地址", "");
                                }
                            }
                            else
                            {
                                f.Hide();
                                paras[6] = new ReportParameter("收款单位电话", "");
                                paras[7] = new ReportParameter("收款单位地址", "");
                                // A failed Bargainer reload is reported at once with code 07071002
                                // appended. Report building then continues with blank phone and
                                // address.
                                strError = strError + "错误代码：07071002，获取供货商电话、地址信息失败！\n";
                                ClassStaticData.ShowMessage(OwnerForm, strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        // The amount is printed only if IsValidNumber accepts it. Otherwise the
                        // written form is empty and the figure shows 0.
                        if (ClassData.IsValidNumber(ds.Tables[0].Rows[0]["付款金额"].ToString()))
                        {
                            paras[8] = new ReportParameter("金额大写", Money.GetCnString(ds.Tables[0].Rows[0]["付款金额"].ToString()));
                            paras[9] = new ReportParameter("金额", ds.Tables[0].Rows[0]["付款金额"].ToString());
                        }
                        else
                        {
                            paras[8] = new ReportParameter("金额大写", "");
                            paras[9] = new ReportParameter("金额", "0");
                        }
                        paras[10] = new ReportParameter("摘要", ds.Tables[0].Rows[0]["摘要"].ToString());
                        paras[11] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                        paras[12] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                        // The preparer is taken from the shared user string, as in the other
                        // methods.
                        ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                        paras[13] = new ReportParameter("制单人", UserInfo.StaffName);
                        paras[14] = new ReportParameter("经手人", ds.Tables[0].Rows[0]["经手人"].ToString());
                        paras[15] = new ReportParameter("单号", paraValue);

                        // Parameters are set first, then an empty DataSetYFKFKD table is
                        // registered as the data source.
                        localReport.SetParameters(paras);
                        DataSetYFKFKD dsYFKFKD = new DataSetYFKFKD();
                        localReport.DataSources.Add(new ReportDataSource("DataSetYFKFKD_应付账款付款信息", dsYFKFKD.Tables[0]));
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(OwnerForm, "错误代码：0707071120。加载付款单信息失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(OwnerForm, "错误代码：0707071119。加载付款单信息失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // The load call itself failed, so placeholders are applied. 制单人 is left empty
                // here, unlike the other placeholders, which use the current user.
                f.Hide(); //隐藏信息
                ReportParameter[] paras = new ReportParameter[16];
                paras[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                paras[1] = new ReportParameter("付款单号", paraValue);
                paras[2] = new ReportParameter("开单日期", System.DateTime.Now.ToShortDateString());
                paras[3] = new ReportParameter("付款账户", "");
                paras[4] = new ReportParameter("打印日期", System.DateTime.Now.ToShortDateString());
                paras[5] = new ReportParameter("收款单位名称", "");
                paras[6] = new ReportParameter("收款单位电话", "");
                paras[7] = new ReportParameter("收款单位地址", "");
                paras[8] = new ReportParameter("金额大写", "");
                paras[9] = new ReportParameter("金额", "0");
                paras[10] = new ReportParameter("摘要", "");
                paras[11] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel);
                paras[12] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);
                paras[13] = new ReportParameter("制单人", "");
                paras[14] = new ReportParameter("经手人", "");
                paras[15] = new ReportParameter("单号", paraValue);

                localReport.SetParameters(paras);
                // No data source is registered on this path, only the placeholder parameters.
                ClassStaticData.ShowMessage(OwnerForm, "错误代码：0707071118。加载付款单信息失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
       
    }
}
