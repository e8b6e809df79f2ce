/*
 * Builds the report parameters for printed POS receipts and holds several handlers of the main POS
 * sales form. Each of the two receipt builders reads the form's controls, the POS settings and
 * static data into 21 ReportParameter slots, then constructs a plain receipt form and a memo
 * receipt form from that array and the sale DataSet. getAccountInfo supplies the per-account
 * payment line from the local OleDb database, and getSaveMoneyString supplies the savings
 * sentence. The remaining members handle several tasks: user switching, serial-number entry,
 * parsing weighed-item barcodes, member card top-up and cash hand-over, plus timers for the clock,
 * the base-info download reminder and the chat messenger. They share form fields such as
 * IsMemberBuying, SN, inputedStaffName and operatingMerchandiseID, and the static POSRunningState.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

using System.Data.OleDb;

using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryBaseInfo;

using ClassLibraryHelp.Help;
using ClassLibraryReport.Report;
using ClassLibraryMessagerCenter.Message;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryPOS.POS
{
    public partial class FormPOSMain :Form 
    {
        //构造收款机小票打印打印参数 - 不显示零售价
        private void generateNoRetailPriceReportParas(DataSet paraDS, decimal fkMoney, decimal returnMoney)
        {
            // The 21 slots are filled by index, and every branch below assigns each index from 0
            // to 20, so no slot reaches the print forms as null.
            ReportParameter[] paras = new ReportParameter[21];
                      
            paras[0] = new ReportParameter("商户名", POSParameters.POSBillHeader1);

            // A visible labelReturn marks the bill as a return. For returns, the type, stock
            // direction and account wording switch to the return, inbound and payment forms. A
            // sale uses an empty type marker and the sales, outbound and receipt wording.
            if (this.labelReturn.Visible == true)   //退货
            {
                paras[1] = new ReportParameter("单类型", "(退货)");
                paras[2] = new ReportParameter("单号类型", "退货");
                paras[4] = new ReportParameter("仓库类型", "入库");
                paras[5] = new ReportParameter("账户类型", "付款");
            }
            else   //销售
            {
                paras[1] = new ReportParameter("单类型", "");
                paras[2] = new ReportParameter("单号类型", "销售");
                paras[4] = new ReportParameter("仓库类型", "出库");
                paras[5] = new ReportParameter("账户类型", "收款");
            }
            paras[3] = new ReportParameter("单号", this.textBoxSellID.Text.Trim());

            paras[6] = new ReportParameter("出货仓库", POSParameters.Warehouse);

            // The bill date is the moment the parameters are built, formatted with the current
            // culture's default date and time pattern.
            paras[7] = new ReportParameter("开单日期", DateTime.Now.ToString());

            string memberInfo = "";
            if (IsMemberBuying == true)
            {
                memberInfo = GetMemberInfo();
            }
            string customInfo = "";
            // Extra customer text is fetched only for a named customer, not the default "POS零售客户"
            // walk-in customer. It is also skipped while the print button holds focus.
            if (this.textBoxCustom.Text.Trim() != "POS零售客户" && !this.buttonPrint.Focused)
            {
                customInfo = GetCustomInfo();
            }

            string customName = this.textBoxCustom.Text.Trim();
            // The member label is cut before its first "[". For example, customer "1001" with
            // label "X[Y]" becomes "1001-X".
            if (IsMemberBuying == true & this.labelMemberInfo.Text != "")
            {
                customName = customName + "-" + this.labelMemberInfo.Text.Substring(0,this.labelMemberInfo.Text.IndexOf("["));
            }
            // Member and customer detail is appended only when member info exists and the print
            // button is not focused. Newlines in the member text become three spaces, so
            // everything stays on one receipt line.
            if (memberInfo != "" && !this.buttonPrint.Focused)
            {
                customName = customName + "   " + memberInfo.Replace("\n", "   ")+ "   " + customInfo;
            }

            paras[8] = new ReportParameter("顾客信息", customName);

            // This reads the 总金额 column of the first row, so table 0 of paraDS must hold at least
            // one row or the indexer throws.
            paras[9] = new ReportParameter("金额大写", ClassLibraryCommon.Money.GetCnString(paraDS.Tables[0].Rows[0]["总金额"].ToString()));

            // Both amounts use two decimals. For example, 100 paid and 12.5 change give "付款金额:
            // 100.00  找零金额: 12.50".
            paras[10] = new ReportParameter("付款找零信息", "付款金额: " + fkMoney.ToString("0.00") + "  找零金额: " + returnMoney.ToString("0.00"));

            // The settlement state is printed only when SellBillPrintPayState is on. A visible
            // labelOnCer marks a credit sale (赊账); otherwise the bill is shown as settled (已结清).
            if (ClassLibraryData.ClassStaticData.SystemParameter.SellBillPrintPayState == true)
            {
                if (this.labelOnCer.Visible == true)
                {
                    paras[11] = new ReportParameter("结算状态", "赊账");
                }
                else
                {
                    paras[11] = new ReportParameter("结算状态", "已结清");
                }
            }
            else
            {
                paras[11] = new ReportParameter("结算状态", "");
            }


            string accountInfo;
            // The account line is looked up by the trimmed bill number, so it reflects the payment
            // rows already stored locally for this bill.
            accountInfo = getAccountInfo(this.textBoxSellID.Text.Trim());
            paras[12] = new ReportParameter("收款账户", accountInfo);

            paras[13] = new ReportParameter("电话", POSParameters.POSBillHeader3);

            paras[14] = new ReportParameter("地址", POSParameters.POSBillHeader2);

            paras[15] = new ReportParameter("制单人", POSRunningState.StaffName);

            paras[16] = new ReportParameter("经手人", "");

            paras[17] = new ReportParameter("表尾", POSParameters.POSBillTail1);

            string error = "";
            // With NotShowBargainerInBill set, the customer phone and address are blanked without
            // loading any customer data.
            if (ClassLibraryData.ClassStaticData.SystemParameter.NotShowBargainerInBill)
            {
                paras[18] = new ReportParameter("顾客电话", "");
                paras[19] = new ReportParameter("顾客地址", "");
            }
            else
            {
                // Both the trading-partner list and the member list are reloaded on every print.
                // If either load fails, phone and address fall back to empty strings.
                if (ClassLibraryData.ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref error)
                    && ClassLibraryData.ClassStaticData.MemberBaseInfo.Load(ref error))
                {
                    DataRow[] rows = null;
                    if (IsMemberBuying == false)
                    {
                        // Single quotes are doubled so that a name containing an apostrophe still
                        // forms a valid DataTable.Select filter. Non-members are matched in the
                        // trading-partner list, and members in the member list.
                        rows = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + this.textBoxCustom.Text.Replace("'", "''") + "'");
                    }
                    else
                    {
                        rows = ClassLibraryData.ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + this.textBoxCustom.Text.Replace("'", "''") + "'");
                    }

                    // Only the first matching row is used. When no row matches, phone and address
                    // are printed empty.
                    if (rows.Length > 0)
                    {
                        if (IsMemberBuying == true)
                        {
                            // For members, the landline and mobile are joined with a space, and a
                            // null column is skipped. For example, "A" and "B" give "A B", and
                            // only "B" gives "B".
                            string memberPhone = "";
                            if (rows[0]["联系电话"] != System.DBNull.Value)
                            {
                                memberPhone = memberPhone + rows[0]["联系电话"].ToString() + " ";
                            }
                            if (rows[0]["手机电话"] != System.DBNull.Value)
                            {
                                memberPhone = memberPhone + rows[0]["手机电话"].ToString();
                            }
                            paras[18] = new ReportParameter("顾客电话", memberPhone);
                        }
                        else
                        {
                            // For non-members, only the 联系电话 column is printed, and a DBNull value
                            // becomes an empty string.
                            if (rows[0]["联系电话"] == System.DBNull.Value)
                            {
                                paras[18] = new ReportParameter("顾客电话", "");
                            }
                            else
                            {
                                paras[18] = new ReportParameter("顾客电话", rows[0]["联系电话"].ToString());
                            }

                        }
                        if (rows[0]["邮政地址"] == System.DBNull.Value)
                        {
                            paras[19] = new ReportParameter("顾客地址", "");
                        }
                        else
                        {
                            paras[19] = new ReportParameter("顾客地址", rows[0]["邮政地址"].ToString());
                        }
                    }
                    else
                    {
                        paras[18] = new ReportParameter("顾客电话", "");
                        paras[19] = new ReportParameter("顾客地址", "");
                    }
                }
                else
                {
                    paras[18] = new ReportParameter("顾客电话", "");
                    paras[19] = new ReportParameter("顾客地址", "");
                }
            }

            paras[20] = new ReportParameter("POS机编号", POSParameters.POSID);

            // Both receipt forms share the same parameter array and sale DataSet. They differ only
            // in the form class that renders them.
            frmNewPOSBillPrint = new FrmNewPOSBillPrint(paras, paraDS);
            frmNewPOSBillPrintWithMemo = new FrmNewPOSBillPrintWithMemo(paras, paraDS);
        }

        //构造收款机小票打印打印参数 - 显示零售价
        private void generateWithRetailPriceReportParas(DataSet paraDS, decimal fkMoney, decimal returnMoney)
        {
            // Fills the same 21 slots as the builder without retail prices. The difference is that
            // the settlement-state slot (index 11) also carries the savings sentence from
            // getSaveMoneyString.
            ReportParameter[] paras = new ReportParameter[21];
                      
            paras[0] = new ReportParameter("商户名", POSParameters.POSBillHeader1);

            if (this.labelReturn.Visible == true)   //退货
            {
                paras[1] = new ReportParameter("单类型", "(退货)");
                paras[2] = new ReportParameter("单号类型", "退货");
                paras[4] = new ReportParameter("仓库类型", "入库");
                paras[5] = new ReportParameter("账户类型", "付款");
            }
            else   //销售
            {
                paras[1] = new ReportParameter("单类型", "");
                paras[2] = new ReportParameter("单号类型", "销售");
                paras[4] = new ReportParameter("仓库类型", "出库");
                paras[5] = new ReportParameter("账户类型", "收款");
            }

            paras[3] = new ReportParameter("单号", this.textBoxSellID.Text.Trim());

            paras[6] = new ReportParameter("出货仓库", POSParameters.Warehouse);

            paras[7] = new ReportParameter("开单日期", DateTime.Now.ToString());

            string memberInfo = "";
            if (IsMemberBuying == true)
            {
                memberInfo = GetMemberInfo();
            }

            string customInfo = "";
            if (this.textBoxCustom.Text.Trim() != "POS零售客户" && !this.buttonPrint.Focused)
            {
                customInfo = GetCustomInfo();
            }

            string customName = this.textBoxCustom.Text.Trim();
            if (IsMemberBuying == true & this.labelMemberInfo.Text != "")
            {
                customName = customName + "-" + this.labelMemberInfo.Text.Substring(0, this.labelMemberInfo.Text.IndexOf("["));
            }

            if (memberInfo != "" && !this.buttonPrint.Focused)
            {
                customName = customName + "  " +  memberInfo.Replace("\n", "   ")  + "   " + customInfo;
            }
          

            paras[8] = new ReportParameter("顾客信息", customName);

            paras[9] = new ReportParameter("金额大写", ClassLibraryCommon.Money.GetCnString(paraDS.Tables[0].Rows[0]["总金额"].ToString()));

            paras[10] = new ReportParameter("付款找零信息", "付款金额: " + fkMoney.ToString("0.00") + "  找零金额: " + returnMoney.ToString("0.00"));

            string moneyString;
            // The savings text is computed before the settlement state because it is appended to
            // that state. It is empty for returns and when retail prices are hidden.
            moneyString = getSaveMoneyString(paraDS);

            string payStateString="";
            // When the pay-state option is on, a sale gets the state plus two spaces plus the
            // savings, for example "已结清  此次消费您节省了3.00元。". A return gets the state alone. When the
            // option is off, only the savings text is printed, which may be empty.
            if (ClassLibraryData.ClassStaticData.SystemParameter.SellBillPrintPayState == true)
            {
                if (this.labelReturn.Visible == true)
                {
                    if (this.labelOnCer.Visible == true)
                    {
                        payStateString = "赊账";
                    }
                    else
                    {
                        payStateString = "已结清";
                    }
                }
                else
                {
                    if (this.labelOnCer.Visible == true)
                    {
                        payStateString = "赊账" + "  " + moneyString;
                    }
                    else
                    {
                        payStateString = "已结清" + "  " + moneyString;
                    }
                }
            }
            else
            {
                payStateString = moneyString;
            }

            paras[11] = new ReportParameter("结算状态", payStateString);

            string accountInfo;
            accountInfo = getAccountInfo(this.textBoxSellID.Text.Trim());
            paras[12] = new ReportParameter("收款账户", accountInfo);

            paras[13] = new ReportParameter("电话", POSParameters.POSBillHeader3);

            paras[14] = new ReportParameter("地址", POSParameters.POSBillHeader2);

            paras[15] = new ReportParameter("制单人", POSRunningState.StaffName);

            paras[16] = new ReportParameter("经手人", "");

            paras[17] = new ReportParameter("表尾", POSParameters.POSBillTail1);

            string error = "";

            if (ClassLibraryData.ClassStaticData.SystemParameter.NotShowBargainerInBill)
            {
                paras[18] = new ReportParameter("顾客电话", "");
                paras[19] = new ReportParameter("顾客地址", "");
            }
            else
            {
                if (ClassLibraryData.ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref error)
                   && ClassLibraryData.ClassStaticData.MemberBaseInfo.Load(ref error))
                {
                    DataRow[] rows = null;
                    if (IsMemberBuying == false)
                    {
                        rows = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + this.textBoxCustom.Text.Replace("'", "''") + "'");
                    }
                    else
                    {
                        rows = ClassLibraryData.ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + this.textBoxCustom.Text.Replace("'", "''") + "'");
                    }

                    if (rows.Length > 0)
                    {
                        if (IsMemberBuying == true)
                        {
                            string memberPhone = "";
                            if (rows[0]["联系电话"] != System.DBNull.Value)
                            {
                                memberPhone = memberPhone + rows[0]["联系电话"].ToString() + " ";
                            }
                            if (rows[0]["手机电话"] != System.DBNull.Value)
                            {
                                memberPhone = memberPhone + rows[0]["手机电话"].ToString();
                            }
                            paras[18] = new ReportParameter("顾客电话", memberPhone);
                        }
                        else
                        {
                            if (rows[0]["联系电话"] == System.DBNull.Value)
                            {
                                paras[18] = new ReportParameter("顾客电话", "");
                            }
                            else
                            {
                                paras[18] = new ReportParameter("顾客电话", rows[0]["联系电话"].ToString());
                            }

                        }

                        if (rows[0]["邮政地址"] == System.DBNull.Value)
                        {
                            paras[19] = new ReportParameter("顾客地址", "");
                        }
                        else
                        {
                            paras[19] = new ReportParameter("顾客地址", rows[0]["邮政地址"].ToString());
                        }
                    }
                    else
                    {
                        paras[18] = new ReportParameter("顾客电话", "");
                        paras[19] = new ReportParameter("顾客地址", "");
                    }
                }
                else
                {
                    paras[18] = new ReportParameter("顾客电话", "");
                    paras[19] = new ReportParameter("顾客地址", "");
                }
            }

            paras[20] = new ReportParameter("POS机编号", POSParameters.POSID);

            frmNewPOSBillWithPricePrint = new FrmNewPOSBillWithPricePrint(paras, paraDS);
            // These two fields hold the with-price receipt forms, which are separate from the
            // forms set by the builder without retail prices.
            frmNewPOSBillWithPricePrintWithMemo = new FrmNewPOSBillWithPricePrintWithMemo(paras, paraDS);
        }

        // 金额
        private string getSaveMoneyString(DataSet POSSellDS)
        {
            string saveMoney = "";
            // The savings are computed only when retail prices are shown; otherwise the method
            // returns an empty string.
            if (ClassLibraryData.ClassStaticData.SystemParameter.NotShowRetailPrice == false)  //如果显示零售价
            {
                //计算节约金额
                decimal s1=0;
                decimal s2=0;
                for (int i = 0; i < POSSellDS.Tables[0].Rows.Count; i++)
                {
                    string temp;
                    temp = POSSellDS.Tables[0].Rows[i]["商品名称"].ToString();

                    decimal retailPrice;
                    // Each row's values are parsed from their string form, so the 零售价, 销售单价, 销售数量
                    // and 金额 columns must hold numeric text or decimal.Parse throws.
                    retailPrice = decimal.Parse(POSSellDS.Tables[0].Rows[i]["零售价"].ToString());

                    decimal price;
                    price = decimal.Parse(POSSellDS.Tables[0].Rows[i]["销售单价"].ToString());

                    decimal amount;
                    amount = decimal.Parse(POSSellDS.Tables[0].Rows[i]["销售数量"].ToString());

                    decimal money;
                    money = decimal.Parse(POSSellDS.Tables[0].Rows[i]["金额"].ToString());

                    // For returns, quantity and amount are negated, so both totals are built with
                    // the return's sign.
                    if (this.labelReturn.Visible == true)   //退货
                    {
                        amount = -amount;
                        money = -1 * money;
                    }

                    // s1 sums retail price times quantity, and s2 sums the actual line amounts.
                    // For example, retail 10 × 3 = 30 and amount 27 give savings of 3.00.
                    s1 = s1 + retailPrice * amount;
                    s2 = s2 + money;
                }

                decimal ys;
                ys = s1 - s2;
                string a1;

                a1 = ys.ToString("0.00");

                // The sentence is produced only for a non-zero difference on a sale. A negative
                // difference, where the paid price is above retail, is still printed with its
                // minus sign.
                if (ys != 0 && this.labelReturn.Visible == false)
                {
                    saveMoney = "此次消费您节省了" + a1 + "元。";
                }
            }
            return saveMoney;
        }

        //收款账户信息
        private string getAccountInfo(string BillID)
        {
            string accountInfo="";
            decimal temp=0;
            DataSet sellMethodDS = new DataSet();
            // OleDb binds "?" placeholders by position, so the two AddWithValue calls must stay in
            // the order 用户编号 then 销售单编号. The parameter names are not used for matching.
            String sqlCode5 = "SELECT * FROM POS销售单付款信息 WHERE 用户编号=? AND 销售单编号=? ORDER BY 序号";

            OleDbConnection oleDbConnection5 = new OleDbConnection(ClassLibraryData.ClassStaticData.LocalConnectionString);
            OleDbDataAdapter sqlDataAdapter5 = new OleDbDataAdapter(sqlCode5, oleDbConnection5);
            // Null IDs are replaced with an empty string, so both parameters always carry a string
            // value.
            sqlDataAdapter5.SelectCommand.Parameters.AddWithValue("@用户编号", POSRunningState.UserID ?? "");
            sqlDataAdapter5.SelectCommand.Parameters.AddWithValue("@销售单编号", BillID ?? "");
            try
            {
                DS.Clear();
                // Fill opens the closed connection itself and closes it again afterwards, so the
                // method never opens the connection explicitly.
                sqlDataAdapter5.Fill(sellMethodDS);

                if (sellMethodDS.Tables.Count > 0)
                {
                    for (int i = 0; i < sellMethodDS.Tables[0].Rows.Count; i++)
                    {
                        accountInfo = accountInfo + sellMethodDS.Tables[0].Rows[i]["收款账户"].ToString() + ":";

                        // Each account's net receipt is the customer payment minus change. For
                        // example, 100 paid and 12.5 change give "￥87.50" after the account name
                        // and a colon.
                        temp = decimal.Parse(sellMethodDS.Tables[0].Rows[i]["顾客付款"].ToString()) - decimal.Parse(sellMethodDS.Tables[0].Rows[i]["找零金额"].ToString());

                        accountInfo = accountInfo + temp.ToString("￥0.00") + "";
                        if (i > 0)
                        {
                            accountInfo = accountInfo + "   ";
                        }
                    }
                }
            }
            catch (OleDbException E)
            {
                string errorInfo = "";
                for (int count = 0; count < E.Errors.Count; count++)
                {
                    errorInfo = errorInfo
                        + "Index #" + count + "\n"
                        + "Message: " + E.Errors[count].Message + "\n"
                        + "Source: " + E.Errors[count].Source + "\n";
                }
                errorInfo = errorInfo + "错误代码：0801191525。本地数据库操作失败。无法获得收款账户信息。\n";

                ClassLibraryData.ClassStaticData.ShowMessage(this, errorInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The result is an empty string when no payment rows exist for the bill.
            return accountInfo;
        }
        private void buttonChangeUser_Click(object sender, EventArgs e)
        {
            // This handler acts only when the button itself holds focus.
            if (this.buttonChangeUser.Focused == true)
            {
                // After the modal login dialog closes, the title is rebuilt from POSRunningState.
                // NewCustom then starts a fresh sale, and focus returns to the cleared merchandise
                // code box.
                FormPOSUserLogin frm = new FormPOSUserLogin(this);
                frm.ShowDialog();

                //显示当前登录用户名
                this.Text = "生财宝 - E00 - V2009 - POS销售 - "
                          + POSRunningState.UserID + "/" + POSRunningState.UserName + "（" + POSRunningState.StaffName + "）";
                NewCustom();
                this.textBoxMerchandiseCode.Text = "";
                this.textBoxMerchandiseCode.Focus();
            }
        }

        private void buttonInputSN_Click(object sender, EventArgs e)
        {
            // The dialog is opened with true here, while GetSN opens the same form with false.
            FormInputSN FrmSN = new FormInputSN(this,true);
            FrmSN.ShowDialog();
        }
        private string GetSN()
        {
            // SN is cleared first, so the method returns an empty string if the dialog closes
            // without setting this form's SN field.
            SN = "";
            FormInputSN FrmSN = new FormInputSN(this,false);
            FrmSN.ShowDialog();
            return SN;
        }
        /// <summary>
        /// This public entry point lets another form add a product with its serial number through
        /// AddMerchandise.
        /// </summary>
        public void AddMerchandiseWithSN(string merchandiseID, string SN)
        {
            //根据商品内码往POS销售单明细表中添加商品销售信息
            AddMerchandise(merchandiseID, SN);
        }
        /// <summary>
        /// Decodes a weighed-item barcode and adds a line to the bill. PLUBegin and moneyBegin are
        /// 1-based positions, hence the "- 1". A code shorter than the configured positions plus
        /// lengths makes Substring throw.
        /// </summary>
        bool AddWeightSellMerchandiseSellDetail(string merchandiseCode)
        {
            bool succeeded = false;
            string checkInfo = "";
            // The PLU part must have exactly PLULength characters and be a valid integer before
            // the money part is examined.
            string strPLU = merchandiseCode.Substring(PLUBegin - 1, PLULength);
            //先判断商品编号的组合（PLU）是否有效
            if (ClassLibraryCommon.ClassData.CheckStringLength(strPLU, PLULength, "称重商品编号", ref checkInfo)
                && ClassLibraryCommon.ClassData.IsValidInteger(strPLU))
            {
                // The money digits carry two implied decimals. For example, "01250" becomes 1250 /
                // 100 = 12.50 in the division below.
                string strMoney = merchandiseCode.Substring(moneyBegin - 1, moneyLength);
                //判断称重商品金额组合中除小数点以外的字符是否全是数字
                if (ClassLibraryCommon.ClassData.IsValidNumber(strMoney))
                {
                    //再根据称重商品条码分割后商品的PLU组合从当前的商品数据中读取商品信息
                    decimal RetailPrice = 0;
                    string Unit = "", recordSNString = "";
                    // A non-empty ID means a weighed product with this PLU was found. The ID is
                    // kept in the operatingMerchandiseID field for later steps.
                    operatingMerchandiseID = GetMerchandiseInfoByPLU(strPLU, ref RetailPrice, ref Unit,ref recordSNString);
                    if (operatingMerchandiseID != "")
                    {
                        //获得商品金额
                        decimal Money = decimal.Parse(strMoney) / 100;

                        //取得商品编号 - 带规格名称
                        string merchandiseCodeName = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);

                        merchandiseNameState = "有效";
                        this.textBoxMerchandiseCode.Text = merchandiseCodeName;

                        //获得商品售价
                        decimal price = GetSellPrice(operatingMerchandiseID, RetailPrice, CurrentMemberLevel);
                        // A zero price stops the method before the quantity division Money /
                        // price. The method still returns true, so the code counts as handled
                        // although nothing is added. Otherwise, 12.50 at a price of 25.00 gives a
                        // quantity of 0.5, rounded to six decimals.
                        if (price == 0)
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的商品没有设置有效的售价，请检查该商品基本信息中的售价设置。"
                                + "如果您使用的会员功能，您还需要检查该商品的各个会员等级的会员价设置。", "售价设置无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            textBoxMerchandiseCode.SelectAll();
                            textBoxMerchandiseCode.Focus();
                            succeeded = true;
                            return succeeded;
                        }

                        //计算称重商品数量
                        decimal amount = System.Math.Round(Money / price, 6);

                        //将商品加入到POS销售单中
                        this.textBoxPrice.Text = price.ToString("0.00####");

                        string sn = "";
                        bool needInputSN = false;
                        // Products whose 是否管理序列号 column is "是" open the serial-number dialog
                        // before the line is appended.
                        if (recordSNString == "是")
                        {
                            needInputSN = true;
                            sn = GetSN();
                        }

                        MerchandiseListAppend(operatingMerchandiseID, merchandiseCodeName, Unit, RetailPrice, price, amount, needInputSN, sn);

                        //判断销售价格是否低于最低售价
                        SetFoucsByLowPriceChecking(operatingMerchandiseID, price);

                        succeeded = true;
                        return succeeded;
                    }
                }
            }
            // Reaching this line means the PLU was invalid, the money part was not numeric or no
            // weighed product matched, so false is returned.
            return succeeded;
        }
        private string GetMerchandiseInfoByPLU(string PLU, ref decimal RetailPrice, ref string Unit,ref string recordSNString)
        {
            string merchandiseID = "";
            // This is a linear scan of the cached product list that stops at the first weighed row
            // whose PLU matches. When nothing matches, the ref arguments keep their incoming
            // values and an empty ID is returned.
            for (int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                string strPLUState = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["是否称重"].ToString();
                if (strPLUState == "是")
                {
                    string strPLU = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["PLU"].ToString();
                    if (strPLU == PLU)
                    {
                        merchandiseID = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString();
                        Unit = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["计量单位"].ToString();
                        recordSNString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["是否管理序列号"].ToString();
                        RetailPrice = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["零售价"].ToString());
                        break;
                    }
                }
            }
            return merchandiseID;
        }
        private void SetPOSExpertMode()
        {
            // Expert mode depends only on whether a fixed file exists under the system folder, and
            // the file's contents are not read.
            string s = @"C:\WINDOWS\SYSTEM32\CalnetraPOSConfig.XML";
            if (File.Exists(s))
            {
                expertMode = true;
                // Expert mode widens groupBox1 by 206 pixels and switches the sale list to wide
                // mode.
                this.groupBox1.Width = this.groupBox1.Width + 206;
                sellListWideMode = true;
            }
            else
            {
                expertMode = false;
            }
        }
        private void textBoxCustom_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the customer box resets the stored prepaid balance, so a previous
            // member's balance is not carried to the new entry.
            this.CurrentMemberPrepaidBalance = 0;
        }
        private void buttonMemberPrepaid_Click(object sender, EventArgs e)
        {
            if (this.buttonMemberPrepaid.Focused == true)
            {
                // Top-up is allowed only when loginState is "已登录", which is the formal sales mode.
                // It also requires the POS to be online.
                if (ClassLibraryData.ClassStaticData.loginState == "已登录")  //如果已经处于正规销售模式下
                {
                    if (POSParameters.POSOnline == false)  //如果当前未联网
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "该收款机（POS）当前为离线销售状态，在此状态下不能给会员充值。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    string memberID = this.textBoxCustom.Text.Trim();
                    // A member top-up needs a non-empty member number while the form is in
                    // member-buying mode.
                    if (memberID!="" && IsMemberBuying)
                    {
                        string POSID = "";

                        // Top-up must use a bill with no detail rows, so a top-up is never mixed
                        // with a sale.
                        if (this.dataGridViewDetail.RowCount > 0)
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "会员卡充值的单据不能同时进行销售，请使用新的销售单编号给会员卡充值。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.buttonNewCustom.Focus();
                            return;
                        }

                        //检查销售单编号是否可用，如果不可用，程序需要更新该单据的销售单编号！
                        string oldBillID = this.textBoxSellID.Text.Trim();
                        // A fresh sale ID is requested. When it differs from the one shown, the
                        // shown ID was already used, so the text box is updated and that new ID is
                        // passed to the top-up dialog.
                        string curBillID = ClassLibraryData.ClassStaticData.POS.GetNewSellID(ClassLibraryData.ClassStaticData.LocalConnectionString, POSRunningState.UserID, POSParameters.POSID, ref POSID);

                        if (oldBillID != curBillID)
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "由于您现在使用的销售单编号已经被使用，系统为您重新生成了一个“" + curBillID + "”。\n\n系统已经为您做好了所有调整工作，您可以使用这个销售单编号进行销售了。", "请注意，销售单编号被自动更改", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.textBoxSellID.Text = curBillID;
                            oldBillID = curBillID;
                        }

                        bool canNext = true;
                        // inputedStaffName is cleared before the salesperson dialog, so only a
                        // name chosen in this dialog lets the top-up continue.
                        inputedStaffName = "";
                        if (POSParameters.inputSales == "是")
                        {
                            FormChooseSales frmChooseSales = new FormChooseSales(this);
                            frmChooseSales.ShowDialog(this);
                            if (inputedStaffName != "")
                            {
                                canNext = true;
                            }
                            else
                            {
                                canNext = false;
                            }
                        }
                        if (canNext)
                        {
                            //会员卡充值充次
                            FormInputMemberPrepaid frm = new FormInputMemberPrepaid(this, memberID, oldBillID, inputedStaffName);
                            DialogResult res = frm.ShowDialog();
                            // DialogResult.Yes means the top-up was submitted, and a new customer
                            // is started. Any other result returns focus to the customer entry.
                            if (res == DialogResult.Yes)
                            {
                                //提交完成，开始下一笔业务
                                this.buttonNewCustom.Focus();
                                this.buttonNewCustom_Click(sender, e);
                            }
                            else
                            {
                                //返回原来的界面
                                SetCustomFocus();
                            }
                        }
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "请您先输入需要充值或查询储值余额的会员卡号。", "会员卡号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBoxCustom.Focus();
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "您的收款机（POS）目前工作在临时销售模式。\n\n在这种模式下，您不能进行会员卡充值操作。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            
        }

        private void textBoxCustom_Enter(object sender, EventArgs e)
        {
            //检查当前界面中的销售单明细，如果需要录入价格，则不能选择往来单位录入界面
            if (SellDetailValid() == false)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
                return;
            }
            this.textBoxCustom.SelectAll();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            FormHelp frm = new FormHelp("收款机主窗口");
            frm.ShowDialog();
        }

        
        /// <summary>
        /// Like the other buttons, this handler acts only when the button holds focus.
        /// </summary>
        private void buttonHandOverCash_Click(object sender, EventArgs e)
        {
            //检查销售数据是否已经全部上传
            if (this.buttonHandOverCash.Focused == true)
            {
                HandOverCash();
            }
        }

        //结营业款
        private void HandOverCash()
        {
            string error = "";
            // An empty error string means the check for unuploaded sales ran. Only then is its
            // boolean result trusted.
            bool existUnuploadData = ExistUnuploadData(ref error);
            if (error == "")
            {
                // Hand-over requires every local sale to be uploaded. After the user is confirmed,
                // an OK result from the hand-over dialog closes the main form.
                if (existUnuploadData == false)
                {
                    FormConfirmUser frmConfirmUser = new FormConfirmUser("结营业款", this);
                    if (frmConfirmUser.ShowDialog(this) == DialogResult.OK)
                    {
                        FormPOSHandOverCash frm = new FormPOSHandOverCash(this, POSRunningState.StaffName, inputedStaffName);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.Close();
                        }
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "在结营业款之前，需要将本机中的销售数据全部上传。目前本机中还有尚未上传的数据，您现在还不能结营业款。", "结营业款操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.buttonUpload.Focus();
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, error, "检查销售数据失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
       
        //最后上传基本数据时间
        private void UpdateBaseInfoDownloadTime()
        {
            //登录后再上传基本信息，并且更新最后上传时间
            string error = "";
            // The error text from this server update is not examined. The local check time is
            // reset and the reminder is switched off either way.
            ClassLibraryData.ClassStaticData.POS.UpdateBaseInfoDownloadTime(POSParameters.POSID, ref error);

            POSRunningState.lastCheckBaseInfoTime = System.DateTime.Now;
            CloseDownloadBaseInfoNotice();
        }

        private void timerClock_Tick(object sender, EventArgs e)
        {
            // The clock label updates on every tick, whether or not a base-info check runs.
            this.labelClock.Text = System.DateTime.Now.ToString("yyyy年MM月dd日 HH:mm");

            //检查是否有更新数据的通知
            if (POSRunningState.downloadingBaseInfo == false)
            {
                //当前没有更新基本信息，计算当前时间离最近一次更新的时间是否已经超过10分钟，超过了则检查（如果有新的提示则点亮【下载基本信息】按钮并闪烁）
                TimeSpan SubTime = System.DateTime.Now - POSRunningState.lastCheckBaseInfoTime;
                // A check runs once the Minutes value of the elapsed time span reaches 10.
                // Resetting lastCheckBaseInfoTime starts the next interval.
                if (SubTime.Minutes >= 10)
                {
                    CheckBaseInfoDownloadTime();
                    POSRunningState.lastCheckBaseInfoTime = System.DateTime.Now;
                }
            }
        }
        //检查是否有提醒重新下载基本数据的提示
        private void CheckBaseInfoDownloadTime()
        {
            string error = "";
            // Only a true answer about a pending notice starts the reminder, and a failed check
            // leaves the reminder unchanged.
            if (ClassLibraryData.ClassStaticData.POS.CheckBaseInfoDownloadNotice(POSParameters.POSID, ref error) == true)
            {
                OpenDownloadBaseInfoNotice();
            }
        }
        //打开下载基本数据提示
        private void OpenDownloadBaseInfoNotice()
        {
            // The reminder timer makes the button blink by toggling its text colour, starting from
            // red.
            this.timerNeedDownloadBaseInfoNotice.Enabled = true;
            this.buttonDownloadBaseInfo.ForeColor = System.Drawing.Color.Red;
        }
        //关闭下载基本数据提示
        private void CloseDownloadBaseInfoNotice()
        {
            this.timerNeedDownloadBaseInfoNotice.Enabled = false;
            this.buttonDownloadBaseInfo.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        private void timerNeedDownloadBaseInfoNotice_Tick(object sender, EventArgs e)
        {
            // Each tick flips the download button between red and the normal control text colour.
            if (this.buttonDownloadBaseInfo.ForeColor == System.Drawing.SystemColors.ControlText)
            {
                this.buttonDownloadBaseInfo.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.buttonDownloadBaseInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }

        private void buttonChat_Click(object sender, EventArgs e)
        {
            // Flashing stops before the messenger opens. The two delegates let the dialog switch
            // message polling and flashing back on from inside.
            SetMenuFlash(false);
            this.Refresh();

            FormMessage frmSend = new FormMessage(new FormMessage.EnableCheckMessageMethod(EnableCheckMessage), new FormMessage.SetMenuFlashMethod(SetMenuFlash));
            // Polling is off and messagerOpened is true while the modal dialog is shown. Both are
            // restored after it closes, and the dialog is disposed in between.
            this.timerChat.Enabled = false;
            POSRunningState.messagerOpened = true;
            frmSend.ShowDialog(this);
            frmSend.Dispose();
            POSRunningState.messagerOpened = false;
            this.timerChat.Enabled = true;
        }
        public void EnableCheckMessage(bool State)
        {
            timerChat.Enabled = State;
        }
        public void SetMenuFlash(bool State)
        {
            if (State)
            {
                // Flashing starts only when the messenger is not open. Turning it off also resets
                // the button colour to black.
                if (!POSRunningState.messagerOpened)
                {
                    timerChangeColor.Enabled = true;
                    buttonChat.Text = "A-F11客服在线聊";
                }
            }
            else
            {
                timerChangeColor.Enabled = false;
                buttonChat.Text = "A-F11客服在线聊";
                buttonChat.ForeColor = Color.Black;
            }
        }

        private void timerChat_Tick(object sender, EventArgs e)
        {
            // Each chat timer tick polls for new messages through CheckMessage.
            this.CheckMessage();
        }
    }
}
