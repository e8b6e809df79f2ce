/*
 * Handles the edits a cashier makes to the open sale in the POS main form: changing the price or
 * quantity of the selected grid line, deleting one line or the whole bill, and resolving the
 * customer or member field. Price and quantity edits read the current row of dataGridViewDetail
 * and validate the typed number. They then check the bill total with CheckMoneySum, write the line
 * through UpdateSellDetailInfo, reload the grid with RefreshDetail and store the recomputed total
 * with UpdateTotalMoney. Deletions work on local tables keyed by user ID and sale ID, plus the
 * one-based in-bill sequence for single lines. Helpers report failure by returning false and
 * appending a coded line to a shared ref message string, which the caller shows in a dialog before
 * moving focus back to an input box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// POS窗口基类
    /// </summary>
    public partial class FormPOSMain : Form
    {
        /// <summary>
        /// 按“Enter”键之后处理单价
        /// </summary>
        private void PressEnterInPrice()
        {
            // The grid's current row decides which sale line is repriced. Y is -1 when no cell is
            // current, for example on an empty bill, and that case falls through to
            // MerchandiseNullMessage at the end.
            int row = dataGridViewDetail.CurrentCellAddress.Y;
            if (row >= 0)
            {
                string strPrice = textBoxPrice.Text.Trim();
                // The text is validated before decimal.Parse, so Parse is only reached with input
                // that IsValidNumber accepted. Any rejected text goes to InvalidPriceMessage
                // instead.
                if (ClassLibraryCommon.ClassData.IsValidNumber(strPrice))
                {
                    // flag stays true unless a negative price or a refused below-minimum price
                    // clears it, and only while it is true is the line written. On the
                    // negative-price path GetPrice is never called, so marketPrice and buyPrice
                    // stay at 0.
                    bool flag = true;
                    decimal marketPrice = 0;        //销售市场价格
                    decimal buyPrice = 0;           //销售进货价格
                    // Quantity is read from the grid row as it stands before the edit; it is
                    // multiplied by the new price to get the line subtotal further down.
                    decimal amount = GetAmount(row);        //销售数量
                    string message = "";            //错误信息
                    decimal price;                  //销售单价
                    string merchandiseName;         //商品名称
                    price = decimal.Parse(strPrice);
                    // Negative prices are refused in both modes. The two messages differ only in
                    // their advice: sales mode is pointed to the return function, and return mode
                    // is told to type a positive number.
                    if (price < 0)
                    {
                        if (this.OperatingMode == "销售")
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(
                                this,
                                "售价不能输入负数，请重新输入。\n\n" +
                                "如果您是想要进行退货处理，请使用“退货”功能。",
                                "售价无效",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(
                                this,
                                "售价不能输入负数，请重新输入。\n\n" +
                                "在进行退货处理时，您只要输入正数即可。",
                                "售价无效",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                        }
                        // Emptying the price box and focusing it lets the cashier type the price
                        // again straight away.
                        this.textBoxPrice.Text = "";
                        this.textBoxPrice.Focus();
                        flag = false;
                    }
                    else
                    {
                        // Stores the row's merchandise ID in a form field, shows the product's
                        // display name in the code box and sets merchandiseNameState to the valid
                        // state, so the code box reflects the line being edited.
                        this.operatingMerchandiseID = this.GetMerchandiseID(row);        //得到当前操作的商品编号
                        merchandiseName = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID); //得到当前操作的商品的显示名称
                        this.textBoxMerchandiseCode.Text = merchandiseName;      //将商品名称显示在商品编号输入框中
                        this.merchandiseNameState = "有效";
                        // GetPrice fills marketPrice and buyPrice through ref. buyPrice is then
                        // the floor compared against, and the messages call it the system's
                        // minimum sale price.
                        ClassLibraryData.ClassStaticData.MerchandiseInfo.GetPrice(this.operatingMerchandiseID, ref marketPrice, ref buyPrice);    //得到当前操作的商品的市场和批发价格
                        // The floor is not checked in return mode. When AllowLowThanMinPrice is
                        // set, a lower price only triggers a warning. Otherwise the price is kept
                        // only if ValidLowPricePassword returns true.
                        if (price < buyPrice && this.OperatingMode != "退货")
                        {
                            //以低于进货价进行销售的不应该出现，故强制修改价格   2007.11.26
                            if (ClassLibraryData.ClassStaticData.SystemParameter.AllowLowThanMinPrice)
                            {
                                // No warning appears while the delete-row or delete-bill button is
                                // the active control. The low price is still accepted in that
                                // case, because flag is left untouched.
                                if (this.ActiveControl != this.buttonDeleteRow && this.ActiveControl != this.buttonDeleteBill)
                                {
                                    ClassLibraryData.ClassStaticData.ShowMessage(
                                        this,
                                        "注意：您现在输入的“" + merchandiseName + "”售价已经低于系统设置的最低售价！",
                                        "售价过低",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk
                                        );
                                    // After the warning, if the cursor is still in the price box,
                                    // it moves to the code box with its text selected.
                                    if (this.ActiveControl == this.textBoxPrice)
                                    {
                                        this.textBoxMerchandiseCode.SelectAll();
                                        this.textBoxMerchandiseCode.Focus();
                                    }
                                }
                            }
                            else
                            {
                                // A failed password check rejects the price, empties the price box
                                // and clears flag, so nothing below runs.
                                if (!ValidLowPricePassword())
                                {
                                    ClassLibraryData.ClassStaticData.ShowMessage(
                                        this,
                                        "您输入的“" + merchandiseName + "”售价低于系统设置的最低售价，您不能以现在的价格销售，请重新输入。",
                                        "售价无效",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk
                                        );
                                    this.textBoxPrice.Text = "";
                                    this.textBoxPrice.Focus();
                                    flag = false;
                                }
                            }
                        }
                    }
                    if (flag)
                    {
                        // The discount is a whole-number percentage of the market price. For
                        // example, a price of 8.50 against a market price of 10.00 gives
                        // Math.Round(85, 0) = 85. A market price of 0 leaves the discount at 100
                        // and avoids a division by zero. The "00" format pads single digits, so 5
                        // shows as "05".
                        decimal discount = 100;
                        if (marketPrice != 0)
                        {
                            discount = Math.Round(price / marketPrice * 100, 0);
                        }
                        this.textBoxDiscount.Text = discount.ToString("00");
                        // Rewrites the price with at least two and at most six decimals. For
                        // example, 3.5 becomes "3.50" and 1.2345678 becomes "1.234568".
                        this.textBoxPrice.Text = price.ToString("0.00####");     //$$2$$  2008.1.2
                        
                        //检查当前单总计金额   2008.1.2
                        decimal amountOrign = amount * price;
                        if (CheckMoneySum(amountOrign, ref message))
                        {
                            //检查当前商品单小计的最大值   2008.2.27
                            if (Math.Abs(amountOrign) <= 99999999999999)     //$$2$$  2008.1.2
                            {
                                // GetNumber returns the line's one-based in-bill sequence. It keys
                                // the UpdateSellDetailInfo call, and number - 1 is used to
                                // reselect the row after the grid is reloaded.
                                int number = this.GetNumber(row);
                                //更新当前商品的销售数量、金额   2007.11.19
                                if (this.UpdateSellDetailInfo(number, price, amount, ref message))
                                {
                                    //更新当前销售单总计金额
                                    this.SumOfMoney = this.SumOfMoney + amountOrign;
                                    //刷新当前的销售详细
                                    this.RefreshDetail(this.textBoxSellID.Text.Trim());
                                    //选中本销售单的该行   2007.11.19
                                    this.SelectRow(number - 1);
                                    //由于单内序号是显示就从1开始不是从0开始因此此处仍然用number做参数   2008.3.31
                                    decimal totalMoney = this.GetTotalMoney();   //得到总金额
                                    // The total is recomputed from the refreshed grid and written
                                    // to the sale header. A failure here appends its coded line to
                                    // message.
                                    if (!this.UpdateTotalMoney(totalMoney, ref message))
                                    {
                                        message = message + "错误代码：0604290154。更新销售基本信息总金额失败。\n";
                                    }
                                }
                                else
                                {
                                    // When the line update fails, the collected message is shown
                                    // and the price box is cleared for another try.
                                    message = message + "错误代码：0504102248。更新销售信息失败。\n";
                                    ClassLibraryData.ClassStaticData.ShowMessage(
                                        this,
                                        message,
                                        "更新销售信息失败",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk
                                        );
                                    this.textBoxPrice.Text = "";
                                    this.textBoxPrice.Focus();
                                }

                            }
                            else
                            {
                                // Handles subtotals whose absolute value is above 99999999999999,
                                // the largest 14-digit number. For example, a quantity of 100000
                                // at a price of 1000000000 gives 1e14 and is refused.
                                ClassLibraryData.ClassStaticData.ShowMessage(
                                    this,
                                    "您输入的数量和单价过大，导致该商品的小计金额超过14位数字，这超出了系统的处理能力，请重新输入。",
                                    "小计金额无效",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk
                                    );
                                this.textBoxPrice.Text = "";
                                this.textBoxPrice.Focus();
                            }
                        }
                        else
                        {
                            // An empty message means CheckMoneySum found that the new amount would
                            // push the bill total past what can be represented. A non-empty
                            // message means the check itself failed, and its text is shown as
                            // returned.
                            if (message == "")
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(
                                    this,
                                    "您刚刚输入的这一笔销售使得全部销售的总金额超过了系统的表示能力。\n\n如果是销售笔数很多造成累计总金额过大，则请您删除刚刚输入的最后一笔并上传销售数据，然后再进行销售；\n\n如果是单笔销售就使总金额过大且销售数量和售价无误，则请您将这笔业务拆成多笔销售处理。",
                                    "销售总额超限",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk
                                    );
                                this.textBoxPrice.Text = "";
                                this.textBoxPrice.Focus();
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(
                                    this,
                                    message,
                                    "检查当前销售总金额失败",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk
                                    );
                                this.textBoxPrice.Text = "";
                                this.textBoxPrice.Focus();
                            }
                        }

                    }
                }
                else
                {
                    // The typed price failed IsValidNumber; the message describes the accepted
                    // format of at most 14 digits with up to 6 decimals.
                    this.InvalidPriceMessage();
                }
            }
            else
            {
                // No current grid row means there is no line to price, so the cashier is sent back
                // to enter merchandise.
                this.MerchandiseNullMessage();
            }
        }


        /// <summary>
        /// 提示价格无效
        /// </summary>
        private void InvalidPriceMessage()
        {
            // Shows the format rules and clears the price box; whether focus moves depends on
            // which control is active.
            ClassLibraryData.ClassStaticData.ShowMessage(
                                        this,
                                        "您输入的售价无效。售价只能是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），并且不能包含其它字符。",
                                        "售价无效",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk
                                        );
            // If the code box is active, focus is moved to the now-empty price box. Otherwise the
            // box is only emptied and focus stays where it is.
            if (this.ActiveControl == this.textBoxMerchandiseCode)
            {
                this.textBoxPrice.Text = "";
                this.textBoxPrice.Focus();
            }
            else
            {
                this.textBoxPrice.Text = "";
            }
        }

        /// <summary>
        /// 提示对应的商品编号无效
        /// </summary>
        private void MerchandiseNullMessage()
        {
            // Clears the price and selects the code box text, so whatever is typed next replaces
            // its content.
            ClassLibraryData.ClassStaticData.ShowMessage(
                                        this,
                                        "请您先输入销售商品。",
                                        "商品无效",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk
                                        );
            this.textBoxPrice.Text = "";
            this.textBoxMerchandiseCode.SelectAll();
            this.textBoxMerchandiseCode.Focus();
        }

        /// <summary>
        /// 按“Enter”修改销售单中当前商品的销售数量
        /// </summary>
        private void ModifyAmount()
        {
            // The new quantity is read from the merchandise code box, the same box used for
            // product codes. The message below mentions F6 for forcing code entry instead.
            string amount = this.textBoxMerchandiseCode.Text.Trim();   //取得修改后的商品销售数量
            // IsValidNumber guards decimal.Parse; text it rejects only produces the
            // quantity-format message.
            if (ClassLibraryCommon.ClassData.IsValidNumber(amount))
            {
                string message = "";
                // The price stays as stored on the row, and only the quantity changes.
                int row = this.dataGridViewDetail.CurrentCellAddress.Y;
                decimal numberAmount = decimal.Parse(amount);    //得到修改后的商品销售数量
                decimal price = this.GetPrice(row);
                // The new subtotal is the new quantity times the row's existing price; for
                // example, 4 × 2.50 = 10.00.
                decimal amountOrign = numberAmount * price;
                // Zero passes this test and negative quantities are refused. After a negative
                // quantity, the quantity and the bill total stay as they were.
                if (numberAmount >= 0)
                {
                    //检查当前单总计金额   2008.1.2
                    if (CheckMoneySum(amountOrign, ref message))
                    {
                            // The one-based sequence from GetNumber keys the update, while row is
                            // passed to SelectRow after the grid is reloaded.
                            int number = this.GetNumber(row);
                            //更新当前商品的销售数量、金额   2007.11.19
                            if (this.UpdateSellDetailInfo(number, price, numberAmount, ref message))
                            {
                                //更新当前销售单总计金额
                                this.SumOfMoney = this.SumOfMoney + amountOrign;
                                //刷新当前的销售详细
                                this.RefreshDetail(this.textBoxSellID.Text.Trim());
                                //选中本销售单的该行   2007.11.19
                                this.SelectRow(row);
                                //由于单内序号是显示就从1开始不是从0开始因此此处仍然用row做参数   2008.3.31
                                decimal totalMoney = this.GetTotalMoney();   //得到总金额
                                // As in the price path, a failed header total update only appends
                                // its coded line to message.
                                if (!this.UpdateTotalMoney(totalMoney, ref message))
                                {
                                    message = message + "错误代码：0604290155。更新销售基本信息总金额失败。\n";
                                }
                            }
                            else
                            {
                                message = message + "错误代码：0504102304。更新销售信息失败。\n";
                                ClassLibraryData.ClassStaticData.ShowMessage(
                                    this,
                                    message,
                                    "更新销售信息失败",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk
                                    );
                            }
                    }
                    else
                    {
                        // An empty message again means the bill total would overflow; a non-empty
                        // message carries the failed check's own text.
                        if (message == "")
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(
                                this,
                                "您刚刚输入的这一笔销售使得全部销售的总金额超过了系统的表示能力。\n\n如果是销售笔数很多造成累计总金额过大，则请您删除刚刚输入的最后一笔并上传销售数据，然后再进行销售；\n\n如果是单笔销售就使总金额过大且销售数量和售价无误，则请您将这笔业务拆成多笔销售处理。",
                                "销售总额超限",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(
                                this,
                                message,
                                "检查当前销售总金额失败",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                        }
                    }
                }
                else
                {
                    // The two negative-quantity messages differ only in advice: sales mode is
                    // pointed to the return function, and return mode is told to type a positive
                    // number.
                    if (this.OperatingMode == "销售")
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(
                            this,
                            "销售数量不能为负数，请您重新输入。\n\n" +
                            "如果您是想要进行退货处理，请您使用“退货”功能。",
                            "销售数量无效",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                            );
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(
                            this,
                            "销售数量不能为负数，请您重新输入。\n\n" +
                            "在进行退货处理时，您只要输入正数即可。",
                            "销售数量无效",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                            );
                    }
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(
                    this,
                    "您输入的销售数量无效。销售数量只能是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），并且不能包含其它字符。\n" +
                    "如果您是想输入商品编码，您可以按F6键，强制系统进入商品编码输入状态。",
                    "销售数量无效",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
            }
            // Whatever the outcome, the code box is selected and focused, so the next entry
            // replaces the quantity just typed.
            this.textBoxMerchandiseCode.SelectAll();
            this.textBoxMerchandiseCode.Focus();
        }

        /// <summary>
        /// Does nothing unless the button holds keyboard focus at the moment of the click.
        /// Otherwise it sets CodeType to "Merchandise" and puts the cursor in the shared input box.
        /// </summary>
        private void buttonInputMerchandise_Click(object sender, EventArgs e)
        {
            if (this.buttonInputMerchandise.Focused)
            {
                this.CodeType = "Merchandise";
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
            }
        }

        /// <summary>
        /// Same pattern as the merchandise button, but it sets CodeType to "Amount" so the shared
        /// box is set up for a quantity.
        /// </summary>
        private void buttonInputAmount_Click(object sender, EventArgs e)
        {
            if (this.buttonInputAmount.Focused)
            {
                this.CodeType = "Amount";
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
            }
        }

        /// <summary>
        /// DeleteRow runs only when this button is focused at the moment of the click.
        /// </summary>
        private void buttonDeleteRow_Click(object sender, EventArgs e)
        {
            if (buttonDeleteRow.Focused)
            {
                DeleteRow();
            }
        }

        /// <summary>
        /// 删除当前行
        /// </summary>
        private void DeleteRow()
        {
            // The bounds check rejects Y = -1, meaning no current cell, as well as any index past
            // the last row.
            int row = dataGridViewDetail.CurrentCellAddress.Y;   //得到当前行的行数
            int rowCount = dataGridViewDetail.RowCount;          //得到总行数
            string message;
            if (row >= 0 && row < rowCount)
            {
                message = "";
                // DeleteSellDetail reloads the grid, so RowCount must be read again before
                // deciding what to select.
                if (DeleteSellDetail(row, ref message))
                {
                    // If the bill is now empty, the sale header is deleted too and
                    // SellBaseInfoSaved is set to false. If the deleted line was the last one, for
                    // example row 4 of 5, the new count of 4 makes row >= rowCount and the new
                    // last row is selected. Otherwise the same index, now holding the following
                    // line, is selected.
                    rowCount = this.dataGridViewDetail.RowCount;     //刷新当前总行数  2007.11.14
                    //如果当前单没有任何商品信息则删除当前单的基本信息
                    if (rowCount == 0)
                    {
                        if (DeleteSellBaseInfo(this.textBoxSellID.Text.Trim(), ref message))
                        {
                            this.SellBaseInfoSaved = false;
                        }
                        else
                        {
                            message = message + "错误代码：0504131830。删除销售基本信息失败。\n";
                            ClassLibraryData.ClassStaticData.ShowMessage(
                                this,
                                message,
                                "删除销售基本信息失败",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                        }
                    }
                    else if (row >= rowCount)
                    {
                        //刷新时选中最后一行
                        SelectLastRow();
                    }
                    else
                    {
                        //刷新时选中当前行
                        SelectRow(row);
                    }

                }
                else
                {
                    // Failure text from DeleteSellDetail already names the step that failed; this
                    // adds the outer code and shows the whole message.
                    message = message + "错误代码：0504102343。删除销售信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(
                        this,
                        message,
                        "删除销售信息失败",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                }
                // Focus goes back to the code box whether or not the delete succeeded.
                textBoxMerchandiseCode.SelectAll();        //选中文本框内容
                textBoxMerchandiseCode.Focus();            //给textBoxMerchandiseCode聚焦
            }
        }

        /// <summary>
        /// 删除销售商品详细信息
        /// </summary>
        /// <param name="Row">行号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>返回删除是否成功</returns>
        private bool DeleteSellDetail(int Row, ref string errorMessage)
        {
            // Returns true only when the delete, the renumbering, the grid reload and the total
            // update all succeed. Each failing step appends its own code to errorMessage, and the
            // steps after it are skipped.
            bool success = false;
            // The row is keyed by user ID, sale ID and the one-based sequence Row + 1, so grid row
            // 2 is sequence 3.
            if (ClassLibraryCommon.ClassDatabase.LocalDeleteData(
                                        ClassStaticData.LocalConnectionString,
                                        "POS销售单详细信息",
                                        "用户编号",
                                        this.POSRunningState.UserID,
                                        "销售单编号",
                                        this.textBoxSellID.Text.Trim(),
                                        "单内序号",
                                        Row + 1,
                                        ref errorMessage
                                        ))
            {
                //更新当前销售单详细信息中的序号   2007.11.14
                if (ClassLibraryCommon.ClassDatabase.LocalUpdateNubmer(
                    ClassStaticData.LocalConnectionString,
                    "POS销售单详细信息",
                    "用户编号",
                    this.POSRunningState.UserID,
                    "销售单编号",
                    this.textBoxSellID.Text.Trim(),
                    "单内序号",
                    Row + 1,
                    ref errorMessage
                    ))
                {
                    // The grid is reloaded before GetTotalMoney so the new total excludes the
                    // removed line.
                    RefreshDetail(this.textBoxSellID.Text.Trim());
                    decimal totalMoney = GetTotalMoney();
                    if (UpdateTotalMoney(totalMoney,ref errorMessage))
                    {
                        success = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + "错误代码：0604290154。更新销售基本信息总金额失败。\n";
                    }
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0504110003。更新销售商品序号信息失败。\n";
                }
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0504110004。删除商品销售信息失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Key presses in the customer box have no handling in this empty handler.
        /// </summary>
        private void textBoxCustom_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 整单删除销售单
        /// </summary>
        private void buttonDeleteBill_Click(object sender, EventArgs e)
        {
            // Deleting the whole bill needs three things: the button must have focus, the grid
            // must hold at least one line and the cashier must answer Yes to the confirmation.
            if (this.buttonDeleteBill.Focused)
            {
                if (this.dataGridViewDetail.RowCount > 0)
                {
                    if (ClassStaticData.ShowMessage(
                        this,
                        "整单删除会彻底清除这张销售单的所有信息，整单删除是不能恢复的。\n" +
                        "您确认要将这张销售单彻底删除？",
                        "请确认删除",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question
                        ) == DialogResult.Yes)
                    {
                        string errorMessage = "";
                        string sellID = this.textBoxSellID.Text.Trim();
                        // Lines are deleted before the header. If deleting the lines fails, the
                        // header is left in place and only the error is shown.
                        if (DeleteSellDetailInfo(sellID, ref errorMessage))
                        {
                            if (DeleteSellBaseInfo(sellID, ref errorMessage))
                            {
                                // After both deletes succeed, SetOperationState resets the form.
                                // buttonNewCustom then gets focus before its click handler is
                                // called directly with this event's sender and args; the click
                                // handlers shown here act only when their button is focused.
                                SetOperationState();
                                buttonNewCustom.Focus();
                                buttonNewCustom_Click(sender, e);
                                textBoxMerchandiseCode.SelectAll();
                                textBoxMerchandiseCode.Focus();
                            }
                            else
                            {
                                errorMessage = errorMessage + "错误代码：0504111058。删除销售单基本信息失败。\n";
                                ClassLibraryData.ClassStaticData.ShowMessage(
                                    this,
                                    errorMessage,
                                    "删除销售单基本信息失败",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk
                                    );
                            }
                        }
                        else
                        {
                            errorMessage = errorMessage + "错误代码：0504111057。删除销售商品信息失败。\n";
                            ClassLibraryData.ClassStaticData.ShowMessage(
                                this,
                                errorMessage,
                                "删除销售商品信息失败",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every line of the given sale for the current user at once; no sequence key is
        /// passed, unlike DeleteSellDetail.
        /// </summary>
        private bool DeleteSellDetailInfo(string SellID, ref string errorMessage)
        {
            bool success = false;
            if (ClassLibraryCommon.ClassDatabase.LocalDeleteData(
                                                    ClassStaticData.LocalConnectionString,
                                                    "POS销售单详细信息",
                                                    "用户编号",
                                                    POSRunningState.UserID,
                                                    "销售单编号",
                                                    SellID,
                                                    ref errorMessage
                                                    ))
            {
                success = true;
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0504111107。删除销售商品信息失败。\n";
            }
            return success;
        }

        /// <summary>
        /// Removes the sale's header row for the current user, keyed only by user ID and sale ID.
        /// </summary>
        private bool DeleteSellBaseInfo(string SellID, ref string errorMessage)
        {
            bool success = false;
            if (ClassLibraryCommon.ClassDatabase.LocalDeleteData(
                                                ClassStaticData.LocalConnectionString,
                                                "POS销售单基本信息",
                                                "用户编号",
                                                POSRunningState.UserID,
                                                "销售单编号",
                                                SellID,
                                                ref errorMessage
                                                ))
            {
                success = true;
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0504111108。删除销售单基本信息失败。\n";
            }
            return success;
        }

        /// <summary>
        /// 客户/会员编号离开
        /// </summary>
        private void textBoxCustom_Leave(object sender, EventArgs e)
        {
            // A blank customer box falls back to the default retail customer name before any
            // lookup.
            if (textBoxCustom.Text.Trim() == "")
            {
                //这是默认的客户/会员名称
                textBoxCustom.Text = "POS零售客户";
            }
            string custom = textBoxCustom.Text.Trim();
            // A value of eight or more characters that passes IsValidInteger is treated as a
            // member number, using the same test as GetCustomOrMemberName. Offline, when the
            // member grade rule is based on top-up amount or stored balance, the member sale is
            // refused and focus stays in the box without calling UpdateCustom.
            if (custom.Length >= 8 && ClassLibraryCommon.ClassData.IsValidInteger(custom) && !POSParameters.POSOnline)
            {
                //会员规则要求会员卡储值结账时，离线状态不能向会员销售
                if (ClassStaticData.SystemParameter.MemberAutoGrade == "充值金额" || ClassStaticData.SystemParameter.MemberAutoGrade == "储值余额")
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(
                        this,
                        "当前的会员规则要求会员消费时必须使用“会员卡储值”方式结账，该结账方式要求收款机（POS）必须使用在线销售模式。\n\n" +
                        "由于本收款机（POS）处于离线销售状态，所以您现在不能对会员进行销售。\n\n" +
                        "如果本收款机（POS）当前的设置为离线销售状态，您可以使用管理端的“收款机（POS）”功能将本收款机（POS）设置为在线销售模式以便向会员进行销售。（设置方法：您可以使用管理端的“系统设置”下“基本信息”菜单下的“收款机(POS)”管理功能，将本收款机（POS）的“运行参数”中“销售之后立即上传数据”参数设置为有效（挑勾），即将本收款机（POS）设置为在线销售模式。）\n\n" +
                        "如果本收款机（POS）当前处于临时销售状态，您需要等到网络连通之后才能对会员进行销售。",
                        "当前状态不能向会员进行销售",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                    SetCustomFocus();
                    return;
                }
            }
            // Every path that does not return early, including the default retail customer, goes
            // through UpdateCustom.
            UpdateCustom(textBoxCustom.Text.Trim());
        }

        /// <summary>
        /// 选中并聚焦客户/会员输入框
        /// </summary>
        private void SetCustomFocus()
        {
            textBoxCustom.SelectAll();
            textBoxCustom.Focus();
        }

        /// <summary>
        /// 处理输入的客户/会员信息
        /// </summary>
        /// <param name="Custom">客户/会员名称或编号</param>
        private void UpdateCustom(string Custom)
        {
            // An empty value only clears the member label and leaves the member state fields
            // unchanged.
            if (Custom != "")
            {
                string errorMessage = "";
                // CheckStringLength reports a value over 100 characters by filling errorMessage,
                // so an empty errorMessage means the length is acceptable.
                ClassLibraryCommon.ClassData.CheckStringLength(Custom, 100, "客户/会员", ref errorMessage);
                if (errorMessage == "")
                {
                    string customName = "";
                    string memberName = "";
                    string memberLevel = "";
                    decimal memberPrepaidBalance = 0;
                    // The lookup fills either the customer name, or the member name, level and
                    // balance; at most one of the two names is expected to be non-empty.
                    GetCustomOrMemberName(Custom, ref customName, ref memberName, ref memberLevel, ref memberPrepaidBalance);
                    // A matched customer replaces the typed code with the customer's name and
                    // clears every member field, so no member state from an earlier entry carries
                    // over.
                    if (customName != "")
                    {
                        //是客户
                        textBoxCustom.Text = customName;
                        labelMemberInfo.Hide();
                        IsMemberBuying = false;
                        CurrentMemberID = "";
                        CurrentMemberLevel = "";
                        CurrentMemberPrepaidBalance = 0;
                    }
                    else if (memberName != "")
                    {
                        //是会员
                        if (memberPrepaidBalance != 0)
                        {
                            // A non-zero balance is shown before the name and level; for example,
                            // a balance of 25 shows as "储值：25.00元", followed by the name and the
                            // level in brackets. A zero balance shows only the name and level.
                            labelMemberInfo.Text = "储值：" + memberPrepaidBalance.ToString("0.00") + "元  " + memberName + "[" + memberLevel + "]";
                        }
                        else
                        {
                            labelMemberInfo.Text = memberName + "[" + memberLevel + "]";
                        }
                        labelMemberInfo.Show();
                        IsMemberBuying = true;
                        // The member ID kept is the text as typed, since the box itself is not
                        // changed on this branch.
                        CurrentMemberID = Custom;
                        CurrentMemberLevel = memberLevel;
                        CurrentMemberPrepaidBalance = memberPrepaidBalance;
                    }
                    else
                    {
                        // Neither kind was found, including an offline member lookup, so the box
                        // is emptied and focused for another entry.
                        textBoxCustom.Text = "";
                        labelMemberInfo.Hide();
                        textBoxCustom.Focus();
                    }
                    // SaveCustomInfo is called on all three branches, including the one that just
                    // emptied the box. A failure is shown and the box is cleared.
                    if (!SaveCustomInfo(ref errorMessage))
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(
                            this,
                            errorMessage,
                            "保存客户/会员信息失败",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk
                            );
                        textBoxCustom.Text = "";
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(
                        this,
                        errorMessage,
                        "客户/会员信息无效",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                    SetCustomFocus();
                }
            }
            else
            {
                labelMemberInfo.Text = "";
            }
        }

        /// <summary>
        /// 根据客户/会员编号得到客户名称或会员信息
        /// </summary>
        private void GetCustomOrMemberName(string CustomOrMemberID, ref string CustomName, ref string MemberName, ref string MemberLevel, ref decimal memberPrepaidBalance)
        {
            // The three name outputs are reset here, but memberPrepaidBalance is not, so the
            // caller's starting value of 0 is what remains when no member is found.
            CustomName = "";
            MemberName = "";
            MemberLevel = "";
            // Eight or more characters that pass IsValidInteger count as a member number; anything
            // else is looked up as a customer name or code.
            if (CustomOrMemberID.Length >= 8 && ClassLibraryCommon.ClassData.IsValidInteger(CustomOrMemberID))
            {
                //会员编号
                if (labelOnlineState.Text.IndexOf("在线销售") >= 0)
                {
                    // Online state is read from the label text, which must contain the
                    // online-sales wording. When it does not, a notice is shown and all names stay
                    // empty.
                    GetMemberName(CustomOrMemberID, ref MemberName, ref MemberLevel, ref memberPrepaidBalance);
                }
                else
                {
                    MessageBox.Show(
                        this,
                        "由于您不是在线销售，本单中涉及的会员信息不能正常显示。",
                        "提示",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                        );
                }
            }
            else
            {
                // Customer lookup handles both names and codes and may open the add-customer
                // dialog.
                GetCustomName(CustomOrMemberID, ref CustomName);
            }
        }

        /// <summary>
        /// 根据客户名称或编号得到客户名称
        /// </summary>
        private void GetCustomName(string CustomCode, ref string CustomName)
        {
            // Loads the trading-partner list from the local database using the arguments shown. If
            // loading fails, credit sales are turned off through POSParameters.AllowOnCredit and
            // the coded error is shown, leaving CustomName empty.
            string errorMessage = "";
            if (ClassStaticData.Bargainer.Load("%", "是", "%", "%", ClassStaticData.LocalConnectionString, ref errorMessage))
            {
                // With the customer box enabled, the code is decoded against the loaded list. With
                // it disabled, the code is returned as the name unchanged.
                if (textBoxCustom.Enabled)
                {
                    DataRow customRow = ClassStaticData.Bargainer.Decode(CustomCode);
                    if (customRow != null)
                    {
                        CustomName = customRow["往来单位名称"].ToString().Trim();
                    }
                    else
                    {
                        // An unknown code offers to add a new customer. Answering No leaves
                        // CustomName empty, so UpdateCustom clears the box.
                        if (ClassLibraryData.ClassStaticData.ShowMessage(
                            this,
                            "您输入的客户名称或编号不存在。\n\n" +
                            "如果您是要输入一个新的客户信息，请选择“是”，否则选“否”并检查您输入的客户名称或编号是否正确。\n\n" +
                            "是否输入一个新客户？",
                            "是否需要新增客户信息",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question
                            ) == DialogResult.Yes)
                        {
                            // The new customer dialog is opened with the typed code, and the name
                            // is read from ClassStaticData.ChoosedBargainerName after the dialog
                            // closes.
                            FormPOSAddBuyer addBuyerForm = new FormPOSAddBuyer(CustomCode);
                            addBuyerForm.ShowDialog();
                            CustomName = ClassStaticData.ChoosedBargainerName;
                        }
                    }
                }
                else
                {
                    CustomName = CustomCode;
                }
            }
            else
            {
                POSParameters.AllowOnCredit = false;
                errorMessage = errorMessage + "错误代码：0702131854。获得客户/会员信息失败。\n" +
                    "由于系统没能成功获得客户/会员信息，所以您目前不能记录客户/会员消费历史，也不能使用赊账功能。需要使用这些功能，请重新下载网络数据库中的基本信息（Ctrl+F3）。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(
                    this,
                    errorMessage,
                    "获得客户/会员信息失败",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
            }
        }
    }
}
