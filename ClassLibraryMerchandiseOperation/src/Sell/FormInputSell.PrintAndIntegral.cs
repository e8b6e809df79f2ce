/*
 * Builds the printed sell or return bill and keeps member points in step with it, reading its
 * inputs from this form's controls, the line-item DataSet DS and the shared ClassStaticData
 * settings. generateFrmXSD fills a 23-slot ReportParameter array and constructs one of two print
 * forms, choosing the priced or unpriced layout from NotShowRetailPrice. InsertIntegral and
 * UpdateIntegral first run GetTotalIntegralMoney to surface item lookup errors, then compute
 * rounded points with GetTotalIntegral and pass them to MemberBaseInfo. Both point sums walk DS
 * rows and count a row only when IsIntegralMerchandise accepts its merchandise ID and price,
 * negating the total when checkBoxReturn is ticked. buttonDiscount_Click applies a whole-bill
 * discount, and SetDRInfo recomputes the receivable balance labels from the bill and paid amounts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Microsoft.Reporting.WinForms;
using WeifenLuo.WinFormsUI.Docking;

using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryUserInfo;
using ClassLibraryBaseInfo;
using ClassLibraryMerchandiseInfo;
using ClassLibraryOperation.Sell;
using ClassLibraryReport;
using ClassLibraryReport.Report.TALREFENReport;
using ClassLibraryReport.Report.TALREFENReport.WinForm;

namespace ClassLibraryMerchandiseOperation.Sell
{
    public partial class FormInputSell : Form
    {
        /// <summary>
        /// Has two paths. When OperatingSellRow points at a current sell entry, it fills every
        /// parameter, including the settlement state and a discount summary, and passes DS to the
        /// print form. Otherwise it builds the same header with a blank settlement state and blank
        /// discount text, and the print form gets no data set. Either way, exactly one of
        /// frmXSDWithPrice or frmXSD is assigned, and the other field keeps whatever it held
        /// before.
        /// </summary>
        private void generateFrmXSD()
        {            
            // Money and Paid are used only on the full-bill path. They come from textBoxMoney and
            // textBoxGatherMoney.
            decimal Money, Paid;
            string State;            

            // Set when the buyer text looks like a member number. It decides which table is
            // searched for the buyer and how the phone number is built.
            bool IsMember = false;
            // Holds 23 slots, indexes 0 to 22. Both paths fill every index before a print form is
            // constructed, so adding a report parameter means growing this size and setting the
            // new index on both paths.
            ReportParameter[] CustomReportParameter = new ReportParameter[16 + 6 + 1];

            // A negative OperatingSellRow means there is no current entry in
            // ClassStaticData.Sell.SellDetail to print from.
            if (this.OperatingSellRow >= 0)
            {
                // Only this entry's SellDetailListDS is used later, as the source of retail prices
                // and quantities for the discount summary.
                ClassSellDetail ClassSellDetail = (ClassSellDetail)ClassStaticData.Sell.SellDetail[this.OperatingSellRow];
                
                CustomReportParameter[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                CustomReportParameter[1] = new ReportParameter("开单日期", dateTimePickerSellDate.Value.ToShortDateString());
                // The combo boxes still show their prompt text when nothing has been chosen. That
                // prompt is swapped for a fixed fallback string instead of being printed.
                if (this.comboBoxAccount.Text.Trim() == "- 请选择 -")
                {
                    CustomReportParameter[2] = new ReportParameter("收款账户", "尚未指定");
                }
                else
                {
                    CustomReportParameter[2] = new ReportParameter("收款账户", this.comboBoxAccount.Text.Trim());
                }
                CustomReportParameter[3] = new ReportParameter("打印日期", System.DateTime.Now.ToShortDateString());
                if (this.comboBoxWarehouse.Text.Trim() == "- 请选择 -")
                {
                    CustomReportParameter[4] = new ReportParameter("出货仓库", "未知店铺");
                }
                else
                {
                    CustomReportParameter[4] = new ReportParameter("出货仓库", this.comboBoxWarehouse.Text.Trim());
                }
                if (this.comboBoxBuyer.Text.Trim() == "- 请输入或选择 -")
                {
                    CustomReportParameter[5] = new ReportParameter("购货单位名称", "一般往来单位");  //Value
                }
                else
                {
                    CustomReportParameter[5] = new ReportParameter("购货单位名称", this.comboBoxBuyer.Text.Trim());
                }
                #region   加入会员的名字、级别

                // Uses the untrimmed buyer text. It counts as a member number when it is at least
                // 8 characters long and passes IsValidInteger, so "12345678" qualifies and
                // "1234567" does not. For members, the name and level labels are appended to the
                // buyer parameter, each preceded by a space.
                string BuyerString = this.comboBoxBuyer.Text;
                DataRow[] BuyerRow;
                if (BuyerString.Length >= 8 && ClassData.IsValidInteger(BuyerString))
                {
                    IsMember = true;
                    if (this.labelName.Text != "")
                    {
                        // Edits Values[0] of the parameter created just above in place, rather
                        // than creating a new one.
                        CustomReportParameter[5].Values[0] = CustomReportParameter[5].Values[0] + " " + this.labelName.Text;
                    }
                    if (this.labelLevel.Text != "")
                    {
                        CustomReportParameter[5].Values[0] = CustomReportParameter[5].Values[0] + " " + this.labelLevel.Text;
                    }
                    // Doubling single quotes keeps the DataTable.Select filter well formed, so a
                    // buyer typed as O'Neil is searched as 'O''Neil'.
                    BuyerRow = ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + BuyerString.Replace("'", "''") + "'");
                }
                else
                {
                    BuyerRow = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + BuyerString.Replace("'", "''") + "'");
                }

                #endregion

                // Only the first matching row supplies the buyer's phone and address. When no row
                // matches, both are printed blank.
                if (BuyerRow.Length > 0)
                {
                    // For members, the landline and mobile numbers are joined with a space, and
                    // NotShowBargainerInBill is ignored. For other buyers, the single landline
                    // number is printed only when that setting is off.
                    if (IsMember)
                    {
                        string TEL = "";
                        if (BuyerRow[0]["联系电话"] != System.DBNull.Value)
                        {
                            TEL += BuyerRow[0]["联系电话"].ToString() + " ";
                        }

                        if (BuyerRow[0]["手机电话"] != System.DBNull.Value)
                        {
                            TEL += BuyerRow[0]["手机电话"].ToString();
                        }
                        CustomReportParameter[6] = new ReportParameter("购货单位电话", TEL);
                    }
                    else
                    {
                        if (BuyerRow[0]["联系电话"] != System.DBNull.Value && !ClassStaticData.SystemParameter.NotShowBargainerInBill)
                        {
                            CustomReportParameter[6] = new ReportParameter("购货单位电话", BuyerRow[0]["联系电话"].ToString());
                        }
                        else
                        {
                            CustomReportParameter[6] = new ReportParameter("购货单位电话", "");
                        }
                    }

                    // The address is hidden by NotShowBargainerInBill for members and non-members
                    // alike. The cast to string expects the column to hold text whenever it is not
                    // DBNull.
                    if (BuyerRow[0]["邮政地址"] != System.DBNull.Value && !ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        CustomReportParameter[7] = new ReportParameter("购货单位地址", (string)BuyerRow[0]["邮政地址"]);
                    }
                    else
                    {
                        CustomReportParameter[7] = new ReportParameter("购货单位地址", "");
                    }
                }
                else
                {
                    CustomReportParameter[6] = new ReportParameter("购货单位电话", ""); //Values
                    CustomReportParameter[7] = new ReportParameter("购货单位地址", ""); //Values
                }

                // An empty box counts as zero. Any other text goes to decimal.Parse, which throws
                // on non-numeric input, before the IsValidNumber check further down is reached.
                if (textBoxMoney.Text.Equals(""))
                {
                    Money = (new decimal(0));
                }
                else
                {
                    Money = decimal.Parse(textBoxMoney.Text);
                }

                if (this.textBoxGatherMoney.Text.Equals(""))
                {
                    Paid = (new decimal(0));
                }
                else
                {
                    Paid = decimal.Parse(textBoxGatherMoney.Text);
                }

                //未付金额
                decimal UnPaid = Money - Paid;

                // The amount in words comes from Money.GetCnString only when the trimmed text is a
                // valid number. Otherwise the words are blank and the amount prints as "0".
                if (ClassData.IsValidNumber(this.textBoxMoney.Text.Trim()))
                {
                    CustomReportParameter[8] = new ReportParameter("金额大写", ClassLibraryCommon.Money.GetCnString(this.textBoxMoney.Text.Trim()));
                    CustomReportParameter[9] = new ReportParameter("金额", this.textBoxMoney.Text.Trim());
                }
                else
                {
                    CustomReportParameter[8] = new ReportParameter("金额大写", ""); //Value
                    CustomReportParameter[9] = new ReportParameter("金额", "0"); //Value
                }

                // The settlement wording depends on the sign of UnPaid and on whether this is a
                // return. With Money 100 and Paid 80, UnPaid is 20 and prints as the amount still
                // owed. With Paid 120, UnPaid is -20, which is made positive and printed as the
                // overpaid amount. A zero difference prints the settled text.
                if (this.checkBoxReturn.Checked)
                {
                    if (UnPaid == (new decimal(0)))
                    {
                        State = "已结清";
                    }
                    else if (UnPaid > (new decimal(0)))
                    {
                        State = "实付货款: " + ClassLibraryCommon.Money.getMoneyFormatString(this.textBoxGatherMoney.Text) + " 未付货款: "
                             + ClassLibraryCommon.Money.getMoneyFormatString(UnPaid.ToString());
                    }
                    else
                    {
                        // Takes the absolute value so an overpayment prints as a positive figure.
                        UnPaid = System.Math.Abs(UnPaid); //绝对值
                        State = "实付货款: " + ClassLibraryCommon.Money.getMoneyFormatString(this.textBoxGatherMoney.Text) + " 多付货款: "
                             + ClassLibraryCommon.Money.getMoneyFormatString(UnPaid.ToString());
                    }
                }
                else
                {
                    if (UnPaid == (new decimal(0)))
                    {
                        State = "已结清";
                    }
                    else if (UnPaid > (new decimal(0)))
                    {
                        State = "实收货款: " + ClassLibraryCommon.Money.getMoneyFormatString(this.textBoxGatherMoney.Text) + " 未收货款: "
                              + ClassLibraryCommon.Money.getMoneyFormatString(UnPaid.ToString());
                    }
                    else
                    {
                        UnPaid = System.Math.Abs(UnPaid); //绝对值
                        State = "实收货款: " + ClassLibraryCommon.Money.getMoneyFormatString(this.textBoxGatherMoney.Text) + " 多收货款: "
                              + ClassLibraryCommon.Money.getMoneyFormatString(UnPaid.ToString());
                    }
                }
                // SellBillPrintPayState decides whether the settlement text computed above reaches
                // the report. When it is off, the text is replaced by an empty string.
                if (ClassStaticData.SystemParameter.SellBillPrintPayState)
                {
                    CustomReportParameter[10] = new ReportParameter("结算状态", State); //Value
                }
                else
                {
                    CustomReportParameter[10] = new ReportParameter("结算状态", ""); //Value
                }
                CustomReportParameter[11] = new ReportParameter("备注", this.textBoxMemo.Text);  //Value
                CustomReportParameter[12] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel); //Value
                CustomReportParameter[13] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);  //Value
                // The bill maker's name is taken from the logged-in user's info string, not from
                // any control on this form.
                ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                CustomReportParameter[14] = new ReportParameter("制单人", UserInfo.StaffName);  //Value
                if (this.comboBoxStaff.Text.Trim() == "- 请输入或选择 -")
                {
                    CustomReportParameter[15] = new ReportParameter("经手人", "未知经手人");  //Value
                }
                else
                {
                    CustomReportParameter[15] = new ReportParameter("经手人", this.comboBoxStaff.Text.Trim());  //Value
                }

                // On a return bill, the labels flip to the payment and inbound wording, and the
                // discount summary is left blank.
                if (checkBoxReturn.Checked)
                {
                    CustomReportParameter[16] = new ReportParameter("单类型", "(退货)");
                    CustomReportParameter[17] = new ReportParameter("单号类型", "退货");  //Value
                    CustomReportParameter[18] = new ReportParameter("单号", textBoxSellID.Text);
                    CustomReportParameter[19] = new ReportParameter("账户类型", "付款"); //Value
                    CustomReportParameter[20] = new ReportParameter("仓库类型", "入库"); //Value
                    CustomReportParameter[21] = new ReportParameter("折扣信息", ""); //Value
                    CustomReportParameter[22] = new ReportParameter("表尾", ClassStaticData.ReportTailMessage);

                    // When NotShowRetailPrice is off, the priced layout is built. Otherwise the
                    // plain layout is built. Both receive the same parameters and DS.
                    if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                    {
                        frmXSDWithPrice = new FrmXSDWithPricePrint(CustomReportParameter, DS);
                    }
                    else
                    {
                        frmXSD = new FrmXSDPrint(CustomReportParameter, DS);
                    }
                }
                else
                {
                    CustomReportParameter[16] = new ReportParameter("单类型", "");  //Value
                    CustomReportParameter[17] = new ReportParameter("单号类型", "销售");  //Value
                    CustomReportParameter[18] = new ReportParameter("单号", textBoxSellID.Text);
                    CustomReportParameter[19] = new ReportParameter("账户类型", "收款"); //Value
                    CustomReportParameter[20] = new ReportParameter("仓库类型", "出库"); //Value
                    #region 折扣信息字段

                    decimal dRetail;
                    decimal dNumber;
                    decimal dTotal;

                    dTotal = 0;

                    // Sums retail price times quantity over the current sell entry's detail rows,
                    // treating a DBNull in either column as 0. This total is the undiscounted
                    // value that the bill amount is compared against.
                    for (int i = 0; i < ClassSellDetail.SellDetailListDS.Tables[0].Rows.Count; i++)
                    {
                        if ((ClassSellDetail.SellDetailListDS.Tables[0].Rows[i]["零售价"]) != System.DBNull.Value)
                        {
                            dRetail = decimal.Parse(ClassSellDetail.SellDetailListDS.Tables[0].Rows[i]["零售价"].ToString());
                        }
                        else
                        {
                            dRetail = 0;
                        }

                        if ((ClassSellDetail.SellDetailListDS.Tables[0].Rows[i]["销售数量"]) != System.DBNull.Value)
                        {
                            dNumber = decimal.Parse(ClassSellDetail.SellDetailListDS.Tables[0].Rows[i]["销售数量"].ToString());
                        }
                        else
                        {
                            dNumber = 0;
                        }

                        dTotal = dTotal + (dRetail * dNumber);
                    }

                    string str = "";

                    // A zero retail total, from an empty detail list or missing prices, prints a
                    // fixed message instead of dividing by zero.
                    if (dTotal == 0)
                    {
                        str = "商品原价无效";
                    }
                    else
                    {
                        // Expresses the discount on a ten-point scale: Money 85 against a retail
                        // total of 100 gives 8.5. The "#.#" format rounds to one decimal and drops
                        // a leading zero, so 8.46 shows as "8.5" and 0.5 shows as ".5".
                        decimal dDiscount = Money * 10 / dTotal;
                        str = "商品总折扣：" + dDiscount.ToString("#.#") + "折";
                    }
                    #endregion
                    CustomReportParameter[21] = new ReportParameter("折扣信息", str); //Value 折扣信息
                    CustomReportParameter[22] = new ReportParameter("表尾", ClassStaticData.ReportTailMessage);

                    if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                    {
                        frmXSDWithPrice = new FrmXSDWithPricePrint(CustomReportParameter, DS);
                    }
                    else
                    {
                        frmXSD = new FrmXSDPrint(CustomReportParameter, DS);
                    }
                }
            }
            else//取一个空的报表
            {
                // This path repeats the header, buyer and amount logic above but never computes
                // the settlement state or the discount.
                CustomReportParameter[0] = new ReportParameter("商户名", ClassStaticData.SystemParameter.CompanyName);
                CustomReportParameter[1] = new ReportParameter("开单日期", dateTimePickerSellDate.Value.ToShortDateString());
                if (this.comboBoxAccount.Text.Trim() == "- 请选择 -")
                {
                    CustomReportParameter[2] = new ReportParameter("收款账户", "尚未指定");
                }
                else
                {
                    CustomReportParameter[2] = new ReportParameter("收款账户", this.comboBoxAccount.Text.Trim());
                }
                CustomReportParameter[3] = new ReportParameter("打印日期", System.DateTime.Now.ToShortDateString());
                if (this.comboBoxWarehouse.Text.Trim() == "- 请选择 -")
                {
                    CustomReportParameter[4] = new ReportParameter("出货仓库", "未知店铺");
                }
                else
                {
                    CustomReportParameter[4] = new ReportParameter("出货仓库", this.comboBoxWarehouse.Text.Trim());
                }
                if (this.comboBoxBuyer.Text.Trim() == "- 请输入或选择 -")
                {
                    CustomReportParameter[5] = new ReportParameter("购货单位名称", "一般往来单位");  //Value
                }
                else
                {
                    CustomReportParameter[5] = new ReportParameter("购货单位名称", this.comboBoxBuyer.Text.Trim());
                }

                #region   加入会员的名字、级别

                string BuyerString = this.comboBoxBuyer.Text;
                DataRow[] BuyerRow;
                if (BuyerString.Length >= 8 && ClassData.IsValidInteger(BuyerString))
                {
                    IsMember = true;
                    if (this.labelName.Text != "")
                    {
                        CustomReportParameter[5].Values[0] = CustomReportParameter[5].Values[0] + " " + this.labelName.Text;
                    }
                    if (this.labelLevel.Text != "")
                    {
                        CustomReportParameter[5].Values[0] = CustomReportParameter[5].Values[0] + " " + this.labelLevel.Text;
                    }
                    BuyerRow = ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select("往来单位名称='" + BuyerString.Replace("'", "''") + "'");
                }
                else
                {
                    BuyerRow = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + BuyerString.Replace("'", "''") + "'");
                }

                #endregion

                if (BuyerRow.Length > 0)
                {
                    if (IsMember)
                    {
                        string TEL = "";
                        if (BuyerRow[0]["联系电话"] != System.DBNull.Value)
                        {
                            TEL += BuyerRow[0]["联系电话"].ToString() + " ";
                        }

                        if (BuyerRow[0]["手机电话"] != System.DBNull.Value)
                        {
                            TEL += BuyerRow[0]["手机电话"].ToString();
                        }
                        CustomReportParameter[6] = new ReportParameter("购货单位电话", TEL);
                    }
                    else
                    {
                        if (BuyerRow[0]["联系电话"] != System.DBNull.Value && !ClassStaticData.SystemParameter.NotShowBargainerInBill)
                        {
                            CustomReportParameter[6] = new ReportParameter("购货单位电话", BuyerRow[0]["联系电话"].ToString());
                        }
                        else
                        {
                            CustomReportParameter[6] = new ReportParameter("购货单位电话", "");
                        }
                    }

                    if (BuyerRow[0]["邮政地址"] != System.DBNull.Value && !ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        CustomReportParameter[7] = new ReportParameter("购货单位地址", (string)BuyerRow[0]["邮政地址"]);
                    }
                    else
                    {
                        CustomReportParameter[7] = new ReportParameter("购货单位地址", "");
                    }
                }
                else
                {
                    CustomReportParameter[6] = new ReportParameter("购货单位电话", ""); //Values
                    CustomReportParameter[7] = new ReportParameter("购货单位地址", ""); //Values
                }

                if (ClassData.IsValidNumber(this.textBoxMoney.Text.Trim()))
                {
                    CustomReportParameter[8] = new ReportParameter("金额大写", ClassLibraryCommon.Money.GetCnString(this.textBoxMoney.Text.Trim()));
                    CustomReportParameter[9] = new ReportParameter("金额", this.textBoxMoney.Text.Trim());
                }
                else
                {
                    CustomReportParameter[8] = new ReportParameter("金额大写", ""); //Value
                    CustomReportParameter[9] = new ReportParameter("金额", "0"); //Value
                }

                CustomReportParameter[10] = new ReportParameter("结算状态", ""); //Value
                CustomReportParameter[11] = new ReportParameter("备注", this.textBoxMemo.Text);  //Value
                CustomReportParameter[12] = new ReportParameter("电话", ClassStaticData.SystemParameter.CompanyTel); //Value
                CustomReportParameter[13] = new ReportParameter("地址", ClassStaticData.SystemParameter.CompanyAddress);  //Value
                ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                CustomReportParameter[14] = new ReportParameter("制单人", UserInfo.StaffName);  //Value
                if (this.comboBoxStaff.Text.Trim() == "- 请输入或选择 -")
                {
                    CustomReportParameter[15] = new ReportParameter("经手人", "未知经手人");  //Value
                }
                else
                {
                    CustomReportParameter[15] = new ReportParameter("经手人", this.comboBoxStaff.Text.Trim());  //Value
                }

                if (this.checkBoxReturn.Checked)
                {
                    CustomReportParameter[16] = new ReportParameter("单类型", "(退货)");
                    CustomReportParameter[17] = new ReportParameter("单号类型", "退货");  //Value

                    CustomReportParameter[19] = new ReportParameter("账户类型", "付款"); //Value
                    CustomReportParameter[20] = new ReportParameter("仓库类型", "入库"); //Value
                    CustomReportParameter[21] = new ReportParameter("折扣信息", ""); //Value
                }
                else
                {
                    CustomReportParameter[16] = new ReportParameter("单类型", "");  //Value
                    CustomReportParameter[17] = new ReportParameter("单号类型", "销售");  //Value

                    CustomReportParameter[19] = new ReportParameter("账户类型", "收款"); //Value
                    CustomReportParameter[20] = new ReportParameter("仓库类型", "出库"); //Value
                    CustomReportParameter[21] = new ReportParameter("折扣信息", ""); //Value
                }
                // The bill number and the footer are the same for sales and returns, so they are
                // set after the branch.
                CustomReportParameter[18] = new ReportParameter("单号", textBoxSellID.Text);
                CustomReportParameter[22] = new ReportParameter("表尾", ClassStaticData.ReportTailMessage);

                if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                {
                    // These constructors take only the parameters, without DS, so the report is
                    // built without line-item data.
                    frmXSDWithPrice = new FrmXSDWithPricePrint(CustomReportParameter);
                }
                else
                {
                    frmXSD = new FrmXSDPrint(CustomReportParameter);
                }
            }
        }

        //处理一卡通
        private bool InsertIntegral(ref string ErrorMessage)
        {
            // Writes one new points entry for the member buyer. It returns true without writing
            // anything when Member is false. ErrorMessage must be empty on entry, because the
            // later checks read any non-empty value as a failure.
            bool WriteSucceed = false;
            if (Member)
            {
                // The member ID is the trimmed buyer text. This differs from generateFrmXSD, which
                // tests the untrimmed text.
                string MemberID = this.comboBoxBuyer.Text.Trim();
                DateTime IntegralDate = this.dateTimePickerSellDate.Value;
                string BillID = this.textBoxSellID.Text.Trim();
                decimal SellMoney = (new decimal(0));

                // SellMoney is used only for the entry's description, which is the bill type, the
                // amount with two decimals and a currency unit. For a return, the amount is
                // negated first, so 30 is written as -30.00.
                if (this.textBoxMoney.Text.Trim() != "")
                {
                    SellMoney = decimal.Parse(this.textBoxMoney.Text.Trim());
                }

                string BillType = "销售";
                if (this.checkBoxReturn.Checked)
                {
                    SellMoney = (new decimal(0)) - SellMoney;
                    BillType = "退货";
                }

                // Run first so that a failed merchandise lookup stops the write. Only the
                // ErrorMessage this call leaves behind decides whether the write goes ahead.
                GetTotalIntegralMoney(ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    decimal Integral = GetTotalIntegral(ref ErrorMessage);
                    // decimal Math.Round to 0 places uses banker's rounding, so 2.5 points become
                    // 2 and 3.5 become 4.
                    Integral = System.Math.Round(Integral, 0);

                    // The rounded points appear in two argument positions, with zero in the other
                    // two numeric positions. The result of this call becomes the method's return
                    // value.
                    if (ClassStaticData.MemberBaseInfo.InsertIntegral(MemberID, IntegralDate, BillType, BillID, BillType + "金额"
                        + SellMoney.ToString("0.00") + "元", Integral, (new decimal(0)), Integral, (new decimal(0)),
                        ClassStaticData.SystemParameter.MemberAutoGrade, ref ErrorMessage)) //不生成提货码
                    {
                        WriteSucceed = true;
                    }
                    else
                    {
                        WriteSucceed = false;
                    }
                }
                else
                {
                    WriteSucceed = false;
                }
            }
            else
            {
                WriteSucceed = true; //本次操作没有会员处理操作
            }

            return (WriteSucceed);
        }

        //处理一卡通2: 更新会员积分
        private bool UpdateIntegral(ref string ErrorMessage)
        {
            // Used when a saved bill is saved again. For a member buyer, it passes both the new
            // member and the previously saved SavedMID and SavedCategory, so MemberBaseInfo can
            // adjust the existing points entry. For a non-member, it removes any points entry the
            // bill had.
            bool WriteSucceed = false;
            string BillID = textBoxSellID.Text.Trim();
            string new_member = "";
            if (Member)
            {
                new_member = this.comboBoxBuyer.Text.Trim();
                DateTime IntegralDate = this.dateTimePickerSellDate.Value;
                decimal SellMoney = (new decimal(0));

                // Same amount handling as InsertIntegral: empty text counts as zero, and the sign
                // is flipped for returns.
                if (this.textBoxMoney.Text.Trim() != "")
                {
                    SellMoney = decimal.Parse(this.textBoxMoney.Text.Trim());
                }

                string BillType = "销售";
                if (this.checkBoxReturn.Checked)
                {
                    SellMoney = (new decimal(0)) - SellMoney;
                    BillType = "退货";
                }

                // As in InsertIntegral, any error from the money pass stops the update before
                // points are computed.
                GetTotalIntegralMoney(ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    decimal Integral = GetTotalIntegral(ref ErrorMessage);
                    Integral = System.Math.Round(Integral, 0);

                    if (ClassStaticData.MemberBaseInfo.UpdateIntegral(new_member, this.SavedMID, IntegralDate,
                        BillType, this.SavedCategory, BillID, BillType + "金额" + SellMoney.ToString("0.00") + "元",
                        Integral, (new decimal(0)), Integral, (new decimal(0)),
                        ClassStaticData.SystemParameter.MemberAutoGrade, ref ErrorMessage))  //不生成提货码
                    {
                        WriteSucceed = true;
                    }
                    else
                    {
                        WriteSucceed = false;
                    }
                }
                else
                {
                    WriteSucceed = false;
                }
            }
            else
            {
                // When the buyer is not a member, any "销售" or "退货" points entry for this bill is deleted.
                // The member it belonged to comes back through new_member and is then passed to
                // DeleteIntegral.
                string OldType = "销售";
                // Sale entries are searched first. The return search runs only when no sale entry
                // was found and no error was reported.
                bool Found = ClassStaticData.MemberBaseInfo.IntegralItemExist("销售", BillID, ref new_member, ref ErrorMessage);
                if (!Found && ErrorMessage == "")
                {
                    OldType = "退货";
                    Found = ClassStaticData.MemberBaseInfo.IntegralItemExist("退货", BillID, ref new_member, ref ErrorMessage);
                }
                if (Found)
                {
                    if (ClassStaticData.MemberBaseInfo.DeleteIntegral(new_member, OldType, BillID, ClassStaticData.SystemParameter.MemberAutoGrade, ref ErrorMessage))
                    {
                        WriteSucceed = true;
                    }
                    else
                    {
                        WriteSucceed = false;
                    }
                }
                else
                {
                    // Finding no old entry and getting no error counts as success. An error from
                    // either lookup makes the method return false.
                    if (ErrorMessage == "")
                    {
                        WriteSucceed = true; //若该资金流水不存在相关积分新增操作，则本次操作成功
                    }
                    else
                    {
                        WriteSucceed = false;
                    }
                }
            }

            return (WriteSucceed);
        }

        //计算总积分
        private decimal GetTotalIntegral(ref string ErrorMessage)
        {
            // Sums each qualifying row's 金额 times its rate. For example, a row of 50 at rate 0.1
            // gives 5 points. A negative rate from GetIntegralRate means the item has no rate of
            // its own, so the system-wide MemberIntegralRate is used. The loop stops at the first
            // lookup error and returns the partial sum so far. The total is negated for returns,
            // and a DS with no tables gives 0.
            decimal Integral = (new decimal(0));

            if (DS.Tables.Count > 0)
            {
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    string MID = DS.Tables[0].Rows[i]["商品内码"].ToString();
                    // 销售单价 and 金额 are parsed from their string form. A DBNull cell becomes an
                    // empty string, and decimal.Parse throws on it.
                    decimal Price = decimal.Parse(DS.Tables[0].Rows[i]["销售单价"].ToString());
                    decimal IntegRate = ClassStaticData.MerchandiseInfo.GetIntegralRate(MID);

                    if (IntegRate < (new decimal(0)))
                    {
                        IntegRate = ClassStaticData.SystemParameter.MemberIntegralRate;
                    }

                    if (this.IsIntegralMerchandise(MID, Price, ref ErrorMessage))
                    {
                        decimal Money = decimal.Parse(DS.Tables[0].Rows[i]["金额"].ToString());
                        Integral += Money * IntegRate;
                    }
                    else
                    {
                        if (ErrorMessage != "")
                        {
                            break;
                        }
                    }
                }
                if (checkBoxReturn.Checked)
                {
                    Integral = (new decimal(0)) - Integral;
                }
            }

            return (Integral);
        }

        private decimal GetTotalIntegralMoney(ref string ErrorMessage)
        {
            // Uses the same row filter and error stop as GetTotalIntegral but sums the raw 金额 with
            // no rate applied, again negated for returns.
            decimal IntegralMoney = (new decimal(0));

            if (DS.Tables.Count > 0)
            {
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    string MID = DS.Tables[0].Rows[i]["商品内码"].ToString();
                    decimal Price = decimal.Parse(DS.Tables[0].Rows[i]["销售单价"].ToString());

                    if (this.IsIntegralMerchandise(MID, Price, ref ErrorMessage))
                    {
                        decimal Money = decimal.Parse(DS.Tables[0].Rows[i]["金额"].ToString());
                        IntegralMoney += Money;
                    }
                    else
                    {
                        if (ErrorMessage != "")
                        {
                            break;
                        }
                    }
                }
                if (checkBoxReturn.Checked)
                {
                    IntegralMoney = (new decimal(0)) - IntegralMoney;
                }
            }

            return (IntegralMoney);
        }

        /// <summary>
        /// Loads the merchandise list on first use. If it still is not loaded afterwards, the item
        /// does not qualify. The caller's loop stops only if ErrorMessage has been filled, and
        /// otherwise moves on to the next row.
        /// </summary>
        private bool IsIntegralMerchandise(string merchandiseID, decimal price, ref string ErrorMessage)
        {
            bool IsIntegral = false;

            if (!ClassStaticData.MerchandiseInfo.MerchandiseListLoaded)
            {
                ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrorMessage);
            }

            if (ClassStaticData.MerchandiseInfo.MerchandiseListLoaded)
            {
                DataRow[] rows;
                rows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品内码='" + merchandiseID + "'");
                // Zero matches, or more than one, both count as not qualifying.
                if (rows.Length == 1)
                {
                    string IntegralName = rows[0]["是否积分"].ToString();
                    if (IntegralName != "否")
                    {
                        decimal PriceMin = (new decimal(0));
                        // A 积分单价 that fails to parse leaves the minimum at 0, so any non-negative
                        // price then qualifies.
                        try
                        {
                            PriceMin = decimal.Parse(rows[0]["积分单价"].ToString());
                        }
                        catch
                        {
                        }
                        // With a 积分单价 of 20, a price of 19.9 earns no points, while a price of
                        // exactly 20 does.
                        if (price >= PriceMin)
                        {
                            IsIntegral = true;
                        }
                    }
                }
                else
                {
                    IsIntegral = false;
                }
            }

            return (IsIntegral);
        }

        /// <summary>
        /// Shows the rounded points preview for the current rows. Any lookup error is collected
        /// locally and not shown, so a failed lookup just yields a smaller or zero figure.
        /// </summary>
        private void SetIntegral()
        {
            string ErrorMessage = "";
            decimal TotalIntegral = GetTotalIntegral(ref ErrorMessage);
            TotalIntegral = System.Math.Round(TotalIntegral);
            // The value is already whole, so "0.#######" prints no decimals: 12 shows as "12", and
            // a return's -5 shows as "-5".
            labelGetIntegral.Text = TotalIntegral.ToString("0.#######");
        }

        /// <summary>
        /// Whole-bill discounting needs at least one row and a total above zero. Text in
        /// textBoxMoney that is not a valid number is read as zero and refused. After the dialog
        /// returns OK, the discount is applied, the detail is refreshed, and SetDRInfo runs last so
        /// the balance labels read the amounts as they stand after the refresh.
        /// </summary>
        private void buttonDiscount_Click(object sender, EventArgs e)
        {
            if (this.dataGridView.RowCount > 0)
            {
                decimal TheMoney = (new decimal(0));
                if (ClassData.IsValidNumber(this.textBoxMoney.Text))
                {
                    TheMoney = decimal.Parse(this.textBoxMoney.Text);
                }

                if (TheMoney > (new decimal(0)))
                {
                    // The chosen discount is read back from this shared static after the dialog
                    // closes, so it is reset before the dialog opens to avoid reusing a value left
                    // by an earlier dialog.
                    ClassStaticData.UserInputNubmer = (new decimal(0));  //置为无效
                    FormDiscount FormDiscount = new FormDiscount(TheMoney);
                    if (FormDiscount.ShowDialog() == DialogResult.OK)
                    {
                        Discount(TheMoney, ClassStaticData.UserInputNubmer);

                        RefreshDetail(true);

                        SetDRInfo();
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "总金额小于等于零时不能进行整单打折。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // With no rows entered, the hint wording is chosen by whether the bill is a
                // return.
                if (this.checkBoxReturn.Checked)
                {
                    ClassStaticData.ShowMessage(this, "请先输入退货商品。" + "\n\n"
                        + "输入退货的各种商品时，您可以使用单品打折功能。" + "\n\n"
                        + "如果需要对整个退货单的所有商品进行打折，请在输入所有退货商品之后，使用本功能进行打折。",
                        "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "请先输入销售商品。" + "\n\n"
                        + "输入销售的各种商品时，您可以使用单品打折功能。" + "\n\n"
                        + "如果需要对整个销售单的所有商品进行打折，请在输入所有销售商品之后，使用本功能进行打折。",
                        "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Updates the balance labels only when labelDRBalanceBefore holds a valid number. The
        /// amount for this bill is the bill amount minus the amount paid, and the sign is flipped
        /// for returns. For example, a prior balance of 200 with a sale of 100 and 60 paid gives 40
        /// and a new balance of 240. A return of 50 with 20 paid gives -30 and a new balance of
        /// 170. Invalid amount text counts as zero.
        /// </summary>
        private void SetDRInfo()
        {
            if (ClassData.IsValidNumber(this.labelDRBalanceBefore.Text))
            {
                decimal BillMoney = (new decimal(0));
                decimal PayMoney = (new decimal(0));

                if (ClassData.IsValidNumber(this.textBoxMoney.Text))
                {
                    BillMoney = decimal.Parse(this.textBoxMoney.Text);
                }

                if (ClassData.IsValidNumber(this.textBoxGatherMoney.Text))
                {
                    PayMoney = decimal.Parse(this.textBoxGatherMoney.Text);
                }

                decimal MoneyThisTime = BillMoney - PayMoney;
                if (this.checkBoxReturn.Checked)
                {
                    MoneyThisTime = (new decimal(0)) - MoneyThisTime;
                }
                decimal Before = decimal.Parse(this.labelDRBalanceBefore.Text);

                decimal Balance = Before + MoneyThisTime;
                // "#,##0.00" adds thousands separators and two decimals, so 1234.5 shows as
                // "1,234.50".
                this.labelDR.Text = MoneyThisTime.ToString("#,##0.00");
                this.labelDRBalance.Text = Balance.ToString("#,##0.00");
            }
        }

    }
}
