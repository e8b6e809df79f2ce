/*
 * Implements the whole-order discount on the sales-entry form, plus the form's help button, its
 * order-ID field handling and its disposal. Discount scales every detail row's unit price by the
 * ratio targetMoney / sourceMoney. For each row it checks the new price and subtotal against
 * ClassData.IsValidNumber and the stored lowest price. Rows that pass are written back through
 * ClassSellDetail.Update, and their subtotals are summed into the form's total fields.
 * textBoxSellID_Leave normalises a typed order ID in new-entry mode, either to a placeholder or by
 * adding an XS or XSTH prefix.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.Sell;
using ClassLibraryCommon;
using ClassLibraryHelp.Help;

namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 用于录入销售单的录入窗口
    /// </summary>
    public partial class FormInputSell : Form
    {
        /// <summary>
        /// 整单折扣
        /// </summary>
        /// <param name="sourceMoney"></param>
        /// <param name="targetMoney"></param>
        private void Discount(decimal sourceMoney, decimal targetMoney)
        {
            // This string holds the lowest-price warning text. It is also passed by ref into
            // Operating.Update, which can fill it with failure text that is shown afterwards.
            string strWarnMerchandise = "";//这个字符串用于保存发生警告的商品及
            //原因
            //记录是否已经弹出过重复编号警告
            bool HaveMessageShow = false;

            // sourceMoney must be nonzero, because decimal division by zero throws. For example, a
            // total of 200 discounted to 180 gives d = 0.9.
            decimal d = targetMoney / sourceMoney;
            //基本折扣比率
            ClassSellDetail Operating =
                (ClassSellDetail)ClassStaticData.Sell.SellDetail[OperatingSellRow];
            // Only the first table of the detail dataset is processed. If the dataset has no
            // tables, nothing is changed or shown.
            if (Operating.SellDetailListDS.Tables.Count > 0)
            {
                decimal sum = 0;

                for (int i = 0; //
                    i < Operating.SellDetailListDS.Tables[0].Rows.Count;
                    i++)
                {
                    // Each column is read through ToString and parsed, so a non-numeric cell
                    // throws here and stops the loop part-way.
                    int number =
                        int.Parse(Operating.SellDetailListDS.Tables[0].Rows[i]["单内序号"].ToString());
                    //单内编号
                    string merchandiseID =
                        Operating.SellDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                    //商品编号
                    string name =
                        Operating.SellDetailListDS.Tables[0].Rows[i]["商品名称"].ToString();
                    //商品名称
                    string unit =
                        Operating.SellDetailListDS.Tables[0].Rows[i]["计量单位"].ToString();
                    //计量单位
                    decimal retailPrice =
                        decimal.Parse(Operating.SellDetailListDS.Tables[0].Rows[i]["零售价"].ToString());
                    //零售价
                    decimal sellPricePTM =
                        decimal.Parse(Operating.SellDetailListDS.Tables[0].Rows[i]["销售单价"].ToString());
                    //销售单价
                    decimal sellPrice = Math.Round(sellPricePTM * d, 6);
                    //新的销售单价
                    decimal sellCount =
                        decimal.Parse(Operating.SellDetailListDS.Tables[0].Rows[i]["销售数量"].ToString());
                    //销售数量
                    decimal sellQuantity = Math.Round(sellPrice * sellCount, 6);
                    //销售小计
                    string manufactureNO =
                        Operating.SellDetailListDS.Tables[0].Rows[i]["序列号"].ToString();
                    //检验更新结果合法性
                    bool sellPriceLegality = false;
                    bool sellQuantityLegality = false;
                    // The decimal is checked in its string form, so the limits are whatever
                    // ClassData.IsValidNumber accepts. Continuing the example, a 12.50 price with
                    // d = 0.9 gives 11.25, and 3 units give a subtotal of 33.75.
                    if (ClassData.IsValidNumber(sellPrice.ToString()))
                    {
                        sellPriceLegality = true;
                    }
                    else
                    {
                        HaveMessageShow = true;
                        //提示用户销售单价的修改导致售价不合法
                        ClassStaticData.ShowMessage(this,
                            "在更新商品“" + name + "”的销售单价时发生错误，请参考以下信息：" +
                            "\n\n您设定的打折比例或优惠金额将导致商品的进货价超出系统允许的范围",
                            "错误信息",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    if (ClassData.IsValidNumber(sellQuantity.ToString()))
                    {
                        sellQuantityLegality = true;
                    }
                    else
                    {
                        HaveMessageShow = true;
                        //提示用户销售小计的修改导致小计不合法
                        ClassStaticData.ShowMessage(this,
                            "在更新商品“" + name + "”的销售总金额时发生错误，请参考以下信息：" +
                            "\n\n您设定的打折比例或优惠金额将导致商品的进货总金额超出系统允许的范围",
                            "错误信息",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    //获得最低售价信息
                    decimal specifiedIncomePrice = 0.0M,
                            specifiedLowestPrice = 0.0M;
                    // GetPrice fills both values by ref. If it leaves them at zero, a discounted
                    // price above zero passes the lowest-price check.
                    ClassStaticData.MerchandiseInfo.GetPrice(merchandiseID,
                        ref specifiedIncomePrice,
                        ref specifiedLowestPrice);
                    //检查打折后是否低于最低售价
                    if (!ClassStaticData.SystemParameter.AllowLowThanMinPrice)
                    {
                        // This check runs only when the system parameter forbids selling below the
                        // minimum. It compares the rounded new price, not the subtotal.
                        if (sellPrice < specifiedLowestPrice)
                        {
                            HaveMessageShow = true;
                            // Clearing the subtotal flag is what skips this row's update even
                            // though its price itself was valid.
                            sellQuantityLegality = false;
                            strWarnMerchandise =
                                "商品" + "“" + name + "”的最低售价为 " + specifiedLowestPrice.ToString("0.00####") + " 元，整单打折后的售价已经" +
                                "低于最低售价，系统不允许低于最低售价销售。" +
                                "\n\n您可以在商品基本信息中修改该商品的最低售价。" +
                                "\n如果您想取消最低售价的限制，您可以在“系统设置”菜单中的“设置系统参数”功能里勾选“允许低于最低售价销售”的设置。";
                            MessageBox.Show(this,
                                        strWarnMerchandise,
                                        "提示",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        }
                    }
                    //进行更新
                    if (sellPriceLegality)
                    {
                        if (sellQuantityLegality)
                        {
                            // A row is written only when both flags are true. Only successful
                            // updates add to sum, so failed or skipped rows leave their old
                            // subtotals out of the new total.
                            if (Operating.Update(number,
                                merchandiseID,
                                name,
                                unit,
                                retailPrice,
                                sellPrice,
                                sellCount,
                                sellQuantity,
                                manufactureNO,
                                ref strWarnMerchandise))
                            {
                                sum += sellQuantity;
                            }
                            else
                            {
                                //提示用户进行更新没有成功
                                ClassStaticData.ShowMessage(this,
                                    "在更新商品“" + name + "”的售价时发生错误，请参考以下信息：" +
                                    "\n\n" + strWarnMerchandise +
                                    "\n\n由于数据库中的数据已经更新，建议您逐一核对每种商品的售价是否正确。",
                                    "错误信息",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                // Clearing the text stops this failure message from being reused
                                // in a later row's Update call or message.
                                strWarnMerchandise = "";//清空警告信息
                            }
                        }
                    }

                }
                //检查是否为退货单，是则把总金额转为负值
                if (checkBoxReturn.Checked)
                {
                    // Return orders show a negative total, so the positive sum of subtotals is
                    // negated.
                    sum = -1 * sum;
                }
                // A failed Update does not set HaveMessageShow, so the totals are still refreshed
                // without that row.
                if (!HaveMessageShow)
                {
                    // The collected amount follows the new total only when it matched the old
                    // total. An amount the user typed separately is kept.
                    if (textBoxMoney.Text == textBoxGatherMoney.Text)
                    {
                        textBoxGatherMoney.Text = sum.ToString("0.00");
                    }
                    textBoxMoney.Text = sum.ToString("0.00");
                    //判断总金额是否由于浮点运算的关系导致和用户刚开始输入的总金额不同
                    if (sum != targetMoney)
                    {
                        // Per-row rounding to six places and the partial sums can make the total
                        // differ from the requested amount. For example, 100 split three ways at d
                        // = 1/3 does not add back exactly.
                        ClassStaticData.ShowMessage(this,
                                                    "请注意：由于计算误差，您输入的总金额被调整为：" +
                                                    sum.ToString("0.00") + "元",
                                                    "发生计算误差",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            // The help window is keyed by the trimmed form title and shown modally, so the form
            // waits until it closes.
            FormHelp Help = new FormHelp(this.Text.Trim());
            Help.ShowDialog();
        }

        private void textBoxSellID_Leave(object sender, EventArgs e)
        {
            string id = textBoxSellID.Text.Trim();
            // Normalisation happens only when creating a new order. The two placeholder strings
            // are left untouched.
            if (RunningMode == "新增")
            {
                if (id != "自动生成销售单编号" && id != "自动生成退货单编号")
                {
                    if (id == "")
                    {
                        if (checkBoxReturn.Checked)
                        {
                            id = "自动生成退货单编号";
                        }
                        else
                        {
                            id = "自动生成销售单编号";
                        }
                        // An emptied field is refilled with the placeholder that matches the
                        // return checkbox.
                        textBoxSellID.Text = id;
                    }
                    else
                    {
                        string head = "XS";
                        if (checkBoxReturn.Checked)
                        {
                            head = "XSTH";
                        }
                        // The prefix check ignores case, and the length guard prevents Substring
                        // from throwing on short IDs. For example, "0012" becomes "XS0012", or
                        // "XSTH0012" when return is checked, while "xs0012" is left as typed.
                        if (id.Length < head.Length || id.Substring(0, head.Length).ToUpper() != head)
                        {
                            id = head + id;
                            textBoxSellID.Text = id;
                        }

                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts and may be null. It is released only on
            // explicit disposal, before the base Form cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
