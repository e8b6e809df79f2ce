/*
 * Loads a sale bill from the local OleDb database into the main POS form, and routes keyboard
 * shortcuts to the form's buttons. Pressing Enter in the bill-number box, or leaving it, runs
 * RefreshBillDetail. That method reads the bill's header record, decides between sale and return
 * and its checkout state, and switches the form between editing and a read-only summary through
 * SetButtonsState. It then calls RefreshDetail to fill the line grid and ShowBuyerInfo to restore
 * the customer or member. FormPOSMain_KeyDown maps Ctrl, Alt and unmodified keys onto button click
 * handlers, focusing each button first. The shared dataset DS, OperatingMode and the member fields
 * are form state that these methods read and overwrite.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Reporting.WinForms;
using WeifenLuo.WinFormsUI.Docking;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryOperation;
using ClassLibraryOperation.POSLED;
using ClassLibraryBaseInfo;
using ClassLibraryMerchandiseInfo;
using ClassLibraryAD;
using ClassLibraryPOS;

namespace ClassLibraryPOS.POS
{
    public partial class FormPOSMain : System.Windows.Forms.Form
	{
        // 当需要刷新订单单内容时使用
        public void RefreshDetail(string SellID)
        {
            // 连接数据库
            OleDbConnection Conn = new OleDbConnection(ClassStaticData.LocalConnectionString);

            // 建立数据集
            OleDbDataAdapter OLEDBDC = new OleDbDataAdapter("SELECT 单内序号, 商品内码, 商品名称, 计量单位, 零售价, 销售单价, 销售数量, 金额, 序列号 FROM POS销售单详细信息 WHERE 用户编号=? AND 销售单编号=? ORDER BY 单内序号", Conn);
            // The query uses positional "?" markers, and OleDb binds parameters by the order they
            // are added, not by name, so the user ID must be added before the bill number; null
            // values are sent as empty strings.
            OLEDBDC.SelectCommand.Parameters.AddWithValue("@UserID", POSRunningState.UserID ?? "");
            OLEDBDC.SelectCommand.Parameters.AddWithValue("@SellID", SellID ?? "");
            try
            {
                // DS is a form field reused on every refresh; clearing it before Fill keeps rows
                // from an earlier bill from staying in the grid alongside the new ones.
                DS.Clear();
                OLEDBDC.Fill(DS);

                // The dataset is replaced by what RebuildMerchandiseName returns, so the grid
                // binding below has to be set after this call to point at that result.
                DS = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(DS, ClassStaticData.SystemParameter.MerchandiseNameMode);

                // With column generation off, the grid keeps its designer-defined columns and
                // shows only the fields those columns are bound to.
                dataGridViewDetail.AutoGenerateColumns = false;
                dataGridViewDetail.DataSource = DS;
                dataGridViewDetail.DataMember = DS.Tables[0].TableName;

                // Lines that carry serial numbers get them appended to the name for display; for a
                // stored value "A01\A02" the name "Pen" becomes "Pen[A01 A02]", because
                // backslashes between the numbers are turned into spaces. Only the in-memory table
                // changes here; nothing is written back to the database.
                for (int CountNum = 0; CountNum < DS.Tables[0].Rows.Count; CountNum++)
                {
                    string Sequence = DS.Tables[0].Rows[CountNum]["序列号"].ToString();
                    if (Sequence.Length > 0)
                    {
                        Sequence = "[" + Sequence.Replace("\\", " ") + "]";
                        string MerchandiseName = DS.Tables[0].Rows[CountNum]["商品名称"].ToString();
                        DS.Tables[0].Rows[CountNum]["商品名称"] = MerchandiseName + Sequence.Trim();
                    }
                }
				// The total is shown as a magnitude, so a negative line sum still reads as a
				// positive figure; the red colour set by SetOperatingMode is what marks a return.
				decimal sumMoney = Math.Abs(GetTotalMoney());
				decimal totalIntegral = 0.0M;
				// Points are computed only while a member is buying; a failure in that calculation
				// is shown in a message but does not stop the total from being displayed.
				if(IsMemberBuying)
				{
					string errorMessage = "";
					totalIntegral = GetTotalIntegral(ref errorMessage);

					if(errorMessage != "")
					{
						ClassStaticData.ShowMessage(this, errorMessage, "计算会员积分失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				labelSum.Text = "总金额：" + sumMoney.ToString("0.00") + "元";
				// The points line is added only for a non-zero value; "0.#######" keeps up to
				// seven decimals and drops trailing zeros, so 12.50 prints as "12.5" and 3 prints
				// as "3".
				if(totalIntegral != 0.0M)
				{
					labelSum.Text += "\n获得积分：" + totalIntegral.ToString("0.#######");
				}
            }
            catch (OleDbException SQLEx)
            {
                // Only OleDb errors are caught here; each entry of the error collection is listed
                // with its index, message and source before the fixed local-database failure text
                // is added.
                string errorMessage = "";
                for (int i = 0; i < SQLEx.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\n" +
                        "Message: " + SQLEx.Errors[i].Message + "\n" +
                        "Source: " + SQLEx.Errors[i].Source + "\n";
                }

                errorMessage = errorMessage + "错误代码：0504041534。本地数据库操作失败。\n";

                ClassStaticData.ShowMessage(this, errorMessage, "本地数据库操作失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Unlocks the bill-number box and selects its text so typing replaces it;
        /// RefreshBillDetail sets the box back to read-only once a number has been checked.
        /// </summary>
        private void buttonModifySellID_Click(object sender, EventArgs e)
        {
            textBoxSellID.ReadOnly = false;
            textBoxSellID.SelectAll();
            textBoxSellID.Focus();
        }

        /// <summary>
        /// Routes keyboard shortcuts to the same handlers the buttons use. Most shortcuts first
        /// check the button's Enabled state (Visible for Alt+F12, the serial-number flag for
        /// Ctrl+F9), so a key cannot reach an action the current bill state has switched off. Each
        /// one focuses the button before calling its click handler, because some handlers, such as
        /// buttonNewCustom_Click, act only when their button has focus.
        /// </summary>
        private void FormPOSMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F toggles a wider bill list, but only in expert mode; the next toggle
            // undoes the width change, so the flag and the width have to stay in step.
            if (e.KeyCode == Keys.F && e.Shift && e.Control)
            {
                if (expertMode)
                {
                    if (sellListWideMode)
                    {
                        sellListWideMode = false;
                        groupBox1.Width = groupBox1.Width - 206;
                    }
                    else
                    {
                        sellListWideMode = true;
                        groupBox1.Width = groupBox1.Width + 206;
                    }
                }
            }
            else if (e.Modifiers == Keys.Control)
            {
                // Modifiers must equal Control exactly; Ctrl+Shift with any key other than F is
                // not handled here and falls through to the final branch.
                switch (e.KeyCode)
                {
                    case Keys.F1:
                        if (buttonBillDiscount.Enabled)
                        {
                            e.Handled = true;
                            buttonBillDiscount.Focus();

                            buttonBillDiscount_Click(sender, e);
                        }
                        break;
                    case Keys.F2:
                        if (buttonSystemParameter.Enabled)
                        {
                            e.Handled = true;
                            buttonSystemParameter.Focus();

                            buttonSystemParameter_Click(sender, e);
                        }
                        break;
                    case Keys.F3:
                        if (buttonDownloadBaseInfo.Enabled)
                        {
                            e.Handled = true;

                            buttonDownloadBaseInfo.Focus();
                            buttonDownloadBaseInfo_Click(sender, e);
                        }
                        break;
                    case Keys.F4:
                        if (buttonUpload.Enabled)
                        {
                            e.Handled = true;
                            buttonUpload.Focus();

                            buttonUpload_Click(sender, e);
                        }
                        break;
                    case Keys.F5:
                        if (buttonOnCredit.Enabled)
                        {
                            e.Handled = true;
                            buttonOnCredit.Focus();

                            buttonOnCredit_Click(sender, e);
                        }
                        break;
                    case Keys.F6:
                        if (buttonRecivableGather.Enabled)
                        {
                            e.Handled = true;
                            buttonRecivableGather.Focus();

                            buttonRecivableGather_Click(sender, e);
                        }
                        break;
                    case Keys.F7:
                        if (buttonReturn.Enabled)
                        {
                            e.Handled = true;
                            buttonReturn.Focus();

                            buttonReturn_Click(sender, e);
                        }
                        break;
                    case Keys.F8:
                        if (buttonBuyer.Enabled)
                        {
                            e.Handled = true;
                            buttonBuyer.Focus();

                            buttonBuyer_Click(sender, e);
                        }
                        break;
                    case Keys.F9:
                        // This key is gated on the merchandise serial-number feature being
                        // available, rather than on the button's Enabled state.
                        if (!ClassStaticData.MerchandiseInfo.merchandiseSNnotExist)     // 若商品的序列号功能没有被禁用
                        {
                            e.Handled = true;
                            buttonInputSN.Focus();

                            buttonInputSN_Click(sender, e);
                        }
                        break;
                    case Keys.F10:
                        if (buttonPractice.Enabled)
                        {
                            e.Handled = true;
                            buttonPractice.Focus();

                            buttonPractice_Click(sender, e);
                        }
                        break;
					case Keys.F11:
					{
						if(buttonMemberPrepaid.Enabled)
						{
							e.Handled = true;
							buttonMemberPrepaid.Focus();

							buttonMemberPrepaid_Click(sender, e);
						}
						break;
					}
					case Keys.F12:
                        if (buttonBillList.Enabled)
                        {
                            e.Handled = true;
                            buttonBillList.Focus();
                            buttonBillList_Click(sender, e);
                        }
						break;
                }
            }
			else if(e.Modifiers == Keys.Alt)
			{
				// Alt shortcuts are matched the same way; Alt+F3 has no entry, and Alt+P opens the
				// picture of the merchandise currently being worked on.
				switch(e.KeyCode)
				{
                    case Keys.F1:
                        if(buttonIntegral.Enabled)
                        {
                            e.Handled = true;
                            buttonIntegral.Focus();

                            buttonIntegral_Click(sender,e);
                        }
                        break;
                    case Keys.F2:
						if(buttonCheckPrice.Enabled)
						{
							e.Handled = true;
                            buttonCheckPrice.Focus();

                            buttonCheckPrice_Click(sender,e);
						}
						break;
                    case Keys.F4:
						if(buttonPOSSummary.Enabled)
						{
							e.Handled = true;
                            buttonPOSSummary.Focus();

							buttonPOSSummary_Click(sender,e);
						}
						break;
                    case Keys.F5:
						if(buttonLock.Enabled)
						{
							e.Handled = true;
							buttonLock.Focus();

							buttonLock_Click(sender,e);
						}
						break;
                    case Keys.F6:
						if(buttonCheckMerchandiseStorage.Enabled)
						{
							e.Handled = true;
							buttonCheckMerchandiseStorage.Focus();

							buttonCheckMerchandiseStorage_Click(sender,e);
						}
						break;
                    case Keys.F7:
						if(buttonOpenMoneyBox.Enabled)
						{
							e.Handled = true;
							buttonOpenMoneyBox.Focus();

							buttonOpenMoneyBox_Click(sender,e);
						}
						break;
                    case Keys.F8:
						if(buttonChangeUser.Enabled)
						{
							e.Handled = true;
							buttonChangeUser.Focus();

							buttonChangeUser_Click(sender,e);
						}
						break;
                    case Keys.F9:
						if(buttonHelp.Enabled)
						{
							e.Handled = true;
							buttonHelp.Focus();

							buttonHelp_Click(sender,e);
						}
						break;
                    case Keys.F10:
                        if (buttonHandOverCash.Enabled)
                        {
                            e.Handled = true;
                            buttonHandOverCash.Focus();

                            buttonHandOverCash_Click(sender, e);
                        }
						break;
                    case Keys.F11:
						if(buttonChat.Enabled)
						{
							e.Handled = true;
							buttonChat.Focus();

							buttonChat_Click(sender,e);
						}
						break;
                    case Keys.F12:
						if(buttonQQ.Visible)
						{
							e.Handled = true;
							buttonQQ.Focus();
							buttonQQ_Click(sender,e);
						}
						break;
					case Keys.P:
						// An empty operatingMerchandiseID means no merchandise is selected, so the
						// key is ignored.
						if(!operatingMerchandiseID.Equals(""))
						{
							e.Handled = true;
							string picPath = ClassStaticData.MerchandiseInfo.GetPicURL(operatingMerchandiseID);
							bool flagPicPath = false;
							// A path starting with "http:" is used as given. Anything else is
							// treated as relative to the configured picture root, so "a/1.jpg"
							// becomes the root followed by "a/1.jpg". The length check keeps
							// Substring from running on paths shorter than five characters.
							if(picPath.Length >5)
							{
								if(picPath.Substring(0,5).Equals("http:"))
								{
									flagPicPath = true;
								}
							}
							if(!flagPicPath)
							{
								picPath = ClassStaticData.SystemParameter.MerchandisePicturePathRoot + picPath;
							}
							FormMerchandisePicture picDialog = new FormMerchandisePicture(picPath);
							picDialog.ShowDialog(this);
						}
                        break;
                }
			}
            else
            {
                // This branch takes every key whose modifiers are neither exactly Control nor
                // exactly Alt, which includes unmodified keys as well as Shift or Ctrl+Shift
                // combinations.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        if (buttonQuit.Enabled)
                        {
                            e.Handled = true;
                            buttonQuit.Focus();
                            buttonQuit_Click(sender, e);
                        }
                        break;
                    case Keys.PageUp:
                        if (buttonPreBill.Enabled)
                        {
                            e.Handled = true;
                            buttonPreBill.Focus();
                            buttonPreBill_Click(sender, e);
                        }
                        break;
                    case Keys.PageDown:
                        if (buttonNextBill.Enabled)
                        {
                            e.Handled = true;
                            buttonNextBill.Focus();
                            buttonNextBill_Click(sender, e);
                        }
                        break;
                    // Up and Down are always marked handled, even when the bill has no lines and
                    // PressKeyUp or PressKeyDown does nothing.
                    case Keys.Up:
                        PressKeyUp();       // 向上翻列表
                        e.Handled = true;
                        break;
                    case Keys.Down:
                        PressKeyDown();     // 向下翻列表
                        e.Handled = true;
                        break;
                    case Keys.F1:
                        if (buttonNewCustom.Enabled)
                        {
                            e.Handled = true;
                            buttonNewCustom.Focus();
                            buttonNewCustom_Click(sender, e);
                        }
                        break;
                    // F2 moves to the customer box only after SellDetailValid agrees; if the user
                    // declines clearing the lines, focus stays where it was.
                    case Keys.F2:
                        e.Handled = true;
                        if (SellDetailValid())
                        {
                            SetCustomFocus();
                        }
                        else
                        {
                            break;
                        }
                        break;
                    case Keys.F3:
                        if (textBoxDiscount.Enabled)
                        {
                            e.Handled = true;
                            textBoxDiscount.SelectAll();
                            textBoxDiscount.Focus();
                        }
                        break;
                    // When price changes are not allowed the price box is disabled, so F4 shows a
                    // message explaining that instead of doing nothing.
                    case Keys.F4:
                        if (textBoxPrice.Enabled)
                        {
                            e.Handled = true;
                            textBoxPrice.SelectAll();
                            textBoxPrice.Focus();
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, "您现在的系统设置不允许您修改单价。", "不允许修改单价", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    case Keys.F5:
                        if (buttonCheckOut.Enabled)
                        {
                            e.Handled = true;
                            buttonCheckOut.Focus();
                            buttonCheckOut_Click(sender, e);
                        }
                        break;
                    // F6 and F7 call their handlers without an Enabled check, unlike the
                    // neighbouring keys.
                    case Keys.F6:
                        e.Handled = true;
                        buttonInputMerchandise.Focus();
                        buttonInputMerchandise_Click(sender, e);
                        break;
                    case Keys.F7:
                        e.Handled = true;
                        buttonInputAmount.Focus();
                        buttonInputAmount_Click(sender, e);
                        break;
                    case Keys.F8:
                        if (buttonSelectMerchandise.Enabled)
                        {
                            e.Handled = true;
                            buttonSelectMerchandise.Focus();
                            buttonSelectMerchandise_Click(sender, e);
                        }
                        break;
                    case Keys.F9:
                        if (buttonResume.Enabled)
                        {
                            e.Handled = true;
                            buttonResume.Focus();
                            buttonResume_Click(sender, e);
                        }
                        break;
                    case Keys.F10:
                        if (buttonDeleteRow.Enabled)
                        {
                            e.Handled = true;
                            buttonDeleteRow.Focus();

                            buttonDeleteRow_Click(sender, e);
                        }
                        break;
                    case Keys.F11:
                        if (buttonDeleteBill.Enabled)
                        {
                            e.Handled = true;
                            buttonDeleteBill.Focus();
                            buttonDeleteBill_Click(sender, e);
                        }
                        break;
                    case Keys.F12:
                        if (buttonPrint.Enabled)
                        {
                            e.Handled = true;

                            buttonPrint.Focus();
                            buttonPrint_Click(sender, e);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Decides whether the customer may be changed. This is allowed at once for the default
        /// retail customer "POS零售客户" or for an empty bill. Otherwise the user must agree to delete
        /// the lines already entered, because prices depend on the customer or member. The lines
        /// are removed with DeleteSellDetailInfo and the grid is reloaded; if deletion fails, the
        /// error is shown and false is returned.
        /// </summary>
        private bool SellDetailValid()
        {
            bool isValid = false;

            if (textBoxCustom.Text.Trim() == "POS零售客户" || dataGridViewDetail.RowCount == 0)
            {
                isValid = true;
            }
            else
            {
                DialogResult result = ClassStaticData.ShowMessage(this, "为了保证售价的准确性，系统会在您修改“客户/会员”之前自动将您已经输入的销售商品列表清除，您需要重新输入销售商品列表。\n\n您是否要继续修改“客户/会员”信息？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    string sellID = textBoxSellID.Text.Trim();
                    string errorMessage = "";
                    if (DeleteSellDetailInfo(sellID, ref errorMessage))
                    {
                        RefreshDetail(sellID);
                        isValid = true;
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "删除销售商品列表时发生错误，请参考以下错误信息：\n\n" + errorMessage, "删除销售商品列表商失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            return isValid;
        }

        private void PressKeyUp()
        {
            if (dataGridViewDetail.RowCount > 0)
            {
                Point currentCellAddress = dataGridViewDetail.CurrentCellAddress;

                if (currentCellAddress.Y > 0)
                {
                    dataGridViewDetail.CurrentCell
                        = dataGridViewDetail
                        [dataGridViewDetail.CurrentCellAddress.X,
                         dataGridViewDetail.CurrentCellAddress.Y - 1];

                    RefreshSellData();
                }
                else
                {
                    dataGridViewDetail.CurrentCell
                        = dataGridViewDetail
                        [dataGridViewDetail.CurrentCellAddress.X,
                         dataGridViewDetail.RowCount - 1];

                    RefreshSellData();
                }

                // Reselecting the text in whichever entry box has focus lets the next keystroke or
                // scan overwrite its contents instead of appending to them.
                if (this.ActiveControl == textBoxMerchandiseCode)
                {
                    textBoxMerchandiseCode.SelectAll();
                }
                else if (this.ActiveControl == textBoxPrice)
                {
                    textBoxPrice.SelectAll();
                }
                else if (this.ActiveControl == textBoxDiscount)
                {
                    textBoxDiscount.SelectAll();
                }
            }
        }

        private void PressKeyDown()
        {
            if (dataGridViewDetail.RowCount > 0)
            {
                Point currentCellAddress = dataGridViewDetail.CurrentCellAddress;

                if (currentCellAddress.Y < (dataGridViewDetail.RowCount - 1))
                {
                    dataGridViewDetail.CurrentCell
                        = dataGridViewDetail
                        [dataGridViewDetail.CurrentCellAddress.X,
                         dataGridViewDetail.CurrentCellAddress.Y + 1];

                    RefreshSellData();
                }
                else
                {
                    dataGridViewDetail.CurrentCell
                        = dataGridViewDetail
                        [dataGridViewDetail.CurrentCellAddress.X, 0];

                    RefreshSellData();
                }

                if (this.ActiveControl == textBoxMerchandiseCode)
                {
                    textBoxMerchandiseCode.SelectAll();
                }
                else if (this.ActiveControl == textBoxPrice)
                {
                    textBoxPrice.SelectAll();
                }
                else if (this.ActiveControl == textBoxDiscount)
                {
                    textBoxDiscount.SelectAll();
                }
            }
        }

        /// <summary>
        /// Enter in the bill-number box loads the bill at once by running the same code as leaving
        /// the box.
        /// </summary>
        private void textBoxSellID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                textBoxSellID_Leave(sender, e);
            }
        }

        private void textBoxSellID_Leave(object sender, System.EventArgs e)
        {
            RefreshBillDetail();
        }

        /// <summary>
        /// Checks and loads the bill typed in the box. The number must pass the 20-character length
        /// check, then its header record is looked up, and SellBaseInfoSaved records whether that
        /// record exists. The box is locked again and the sale or return mode and checkout state
        /// are set. The form then switches to editing for an open bill, or to a read-only summary
        /// for a closed one. The grid, buyer and hung-up indicator are refreshed in either case.
        /// </summary>
        private void RefreshBillDetail()
        {
            string errorMessage = "";

            string SellID = textBoxSellID.Text.Trim();

            ClassData.CheckStringLength(SellID, 20, "销售单编号", ref errorMessage);
            if (errorMessage == "")
            {
                bool isExist = SellBaseInfoExist(SellID, ref errorMessage);
                if (errorMessage == "")
                {
                    if (isExist)
                    {
                        SellBaseInfoSaved = true;
                    }
                    else
                    {
                        SellBaseInfoSaved = false;
                    }

                    textBoxSellID.ReadOnly = true;

                    // Both calls update OperatingMode, the state labels and errorMessage through
                    // ref parameters before CheckedOut decides which way the form goes.
                    SetOperatingMode(SellID, ref OperatingMode, ref errorMessage);
                    
                    string checkState = "";
                    SetCheckState(SellID, ref checkState, ref errorMessage);
                    
                    // An open bill enables editing and puts the cursor in the merchandise code box
                    // for the next scan.
                    if (!CheckedOut(SellID))
                    {
                        SetButtonsState(true);

                        textBoxMerchandiseCode.SelectAll();
                        textBoxMerchandiseCode.Focus();
                    }
                    else
                    {
                        // For a closed bill, the stored header totals are shown rather than
                        // recomputed from the lines. Amounts are shown as magnitudes, except on a
                        // receivable-collection bill ("收应收款"), whose sign is kept.
                        decimal sumMoney = GetSumMoneyInBaseInfo(SellID, ref errorMessage);
						decimal totalIntegral = GetSumIntegralInBaseInfo(SellID, ref errorMessage);
                        if (checkState != "收应收款")
                        {
                            sumMoney = Math.Abs(sumMoney);
                        }


						labelSum.Text = "总金额：" + sumMoney.ToString("0.00") + "元";
						if(totalIntegral != 0.0M)
						{
							labelSum.Text += "\n获得积分：" + totalIntegral.ToString("0.#######");
							// A bill that earned points is treated as a member purchase here;
							// ShowBuyerInfo below may set IsMemberBuying again from the bill's
							// buyer.
							IsMemberBuying = true;
						}

						if (errorMessage == "")
						{
							decimal gather = GetGatherInBaseInfo(SellID, ref errorMessage);
							if (checkState != "收应收款")
							{
								gather = Math.Abs(gather);
							}
							if (errorMessage == "")
							{
								// The amount received is listed only when it differs from the
								// total. With a total of 100.00 and 120.00 received, a second line
								// shows 120.00, labelled as received for a sale and as refunded
								// for a return.
								if (sumMoney != gather)
								{
									if (OperatingMode == "销售")
									{
										labelSum.Text += "\n实收金额：" + gather.ToString("0.00") + "元";
									}
									else
									{
										labelSum.Text += "\n实退金额：" + gather.ToString("0.00") + "元";
									}
								}
							}
							else
							{
								ClassStaticData.ShowMessage(this, errorMessage, "获得实收金额失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						else
						{
							ClassStaticData.ShowMessage(this, errorMessage, "获得总金额失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

                        // Once the summary is shown the bill is read-only: editing is disabled,
                        // printing is enabled and focused, and any leftover discount text is
                        // cleared.
                        SetSales(SellID);

                        buttonPrint.Focus();
                        SetButtonsState(false);

                        textBoxDiscount.Text = "";
                    }

                    RefreshDetail(SellID.Trim());

                    ShowBuyerInfo();

                    SetHungUpState(ref errorMessage);
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0504111034。检查销售信息失败。\n";
                    ClassStaticData.ShowMessage(this, errorMessage, "检查销售信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // An invalid number leaves the box editable and selects its text so it can be
                // retyped.
                ClassStaticData.ShowMessage(this, errorMessage, "销售单编号无效", MessageBoxButtons.OK, MessageBoxIcon.Information);

                textBoxSellID.SelectAll();
                textBoxSellID.Focus();
            }
        }

        /// <summary>
        /// Puts the clerk's name in the list caption when the POS is set to record clerks
        /// (inputSales is "是"). The name is read from the header's "收款员" column; an empty or
        /// unreadable value leaves the plain caption.
        /// </summary>
        private void SetSales(string SellID)
        {
            if(POSParameters.inputSales == "是")
            {
                string sales = GetSalesName(SellID);
                if(sales != "")
                {
                    groupBox1.Text = "销售商品列表  [营业员：" + sales + "]";
                }
                else
                {
                    groupBox1.Text = "销售商品列表";
                }
            }
            else
            {
                groupBox1.Text = "销售商品列表";
            }
        }
        /// <summary>
        /// Marks the bill as a return, showing the return label and a red total, or as a sale with
        /// a black total. If the return check fails, the error is shown and OperatingMode keeps its
        /// previous value.
        /// </summary>
        private void SetOperatingMode(string SellID, ref string OperatingMode, ref string errorMessage)
        {
            if (IsReturnSell(SellID, ref errorMessage))
            {
                labelReturn.Visible = true;
                OperatingMode = "退货";
                labelSum.ForeColor = Color.Red;
            }
            else
            {
                labelSum.ForeColor = Color.Black;
                if (errorMessage == "")
                {
                    labelReturn.Visible = false;
                    OperatingMode = "销售";
                }
                else
                {
                    ClassStaticData.ShowMessage(this, errorMessage, "获得业务类型失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Hides the three state labels first so that only the one matching the current bill is
        /// shown. It then reads the checkout state from the header and hands it back through
        /// CheckState. Receivable collection, member card top-up ("会员卡充值") and on-credit ("已赊账")
        /// each reveal their own label.
        /// </summary>
        private void SetCheckState(string SellID, ref string CheckState, ref string errorMessage)
        {
            labelOnCer.Visible = false;
            labelGather.Visible = false;
			labelMemberPrepaid.Visible = false;

            CheckState = GetCheckState(SellID, ref errorMessage);

            if (CheckState == "收应收款")
            {
                labelGather.Visible = true;
            }
			if(CheckState == "会员卡充值")
			{
				labelMemberPrepaid.Visible = true;
			}
            else if (CheckState == "已赊账")
            {
                labelOnCer.Show();
            }
            else
            {
                if (errorMessage != "")
                {
                    ClassStaticData.ShowMessage(this, errorMessage, "获得结账状态失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Colours the resume button red while any hung-up bill exists and black otherwise.
        /// </summary>
        private void SetHungUpState(ref string errorMessage)
        {
            bool isExist = ExistHungUp(ref errorMessage);
            if (isExist)
            {
                buttonResume.ForeColor = Color.Red;
            }
            else
            {
                buttonResume.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Reads the bill's customer or member ID and shows the matching name. A customer name
        /// replaces the ID in the box and clears the member state. A member name goes in the
        /// separate member label with the level in brackets, and sets IsMemberBuying,
        /// CurrentMemberID and CurrentMemberLevel. The lookup also loads
        /// CurrentMemberPrepaidBalance. An empty ID clears the member state.
        /// </summary>
        private void ShowBuyerInfo()
        {
			string customMemberID = GetCustom();
			textBoxCustom.Text = customMemberID;

			if (customMemberID != "")
			{
				string	custom = "";
				string	member = "";
				string levelName = "";

				GetCustomOrMemberName(customMemberID, ref custom, ref member, ref levelName, ref CurrentMemberPrepaidBalance);

				if (custom != "")
				{
					textBoxCustom.Text = custom;
					labelMemberInfo.Hide();
					IsMemberBuying = false;
                    CurrentMemberID = "";
                    CurrentMemberLevel = "";
				}
				else if (member != "")
				{
					labelMemberInfo.Text = member + "[" + levelName + "]";
					labelMemberInfo.Show();
					// The label's background follows the customer box, so it matches whether the
					// box is enabled or greyed out.
					if (textBoxCustom.Enabled)
					{
						labelMemberInfo.BackColor = SystemColors.Window;
					}
					else
					{
						labelMemberInfo.BackColor = SystemColors.ButtonFace;
					}
					IsMemberBuying = true;
                    CurrentMemberID = customMemberID;
                    CurrentMemberLevel = levelName;
				}
			}
			else
			{
				labelMemberInfo.Hide();
				IsMemberBuying = false;
                CurrentMemberID = "";
                CurrentMemberLevel = "";
			}
        }

        /// <summary>
        /// Each of these helpers reads one decimal column of the bill's header record, keyed by the
        /// current user ID and the bill number, and reports problems through errorMessage.
        /// </summary>
        private decimal GetSumMoneyInBaseInfo(string SellID, ref string errorMessage)
        {
            return ClassDatabase.LocalSelectDecimalData(ClassStaticData.LocalConnectionString,
                "POS销售单基本信息", "用户编号", POSRunningState.UserID, "销售单编号", SellID, "总金额", ref errorMessage);
        }

		private decimal GetSumIntegralInBaseInfo(string SellID, ref string errorMessage)
		{
			return ClassDatabase.LocalSelectDecimalData(ClassStaticData.LocalConnectionString,
				"POS销售单基本信息", "用户编号", POSRunningState.UserID, "销售单编号", SellID, "获得积分", ref errorMessage);
		}

        /// <summary>
        /// This column is what RefreshBillDetail compares with the total and shows as the amount
        /// received or refunded.
        /// </summary>
        private decimal GetGatherInBaseInfo(string SellID, ref string errorMessage)
        {
            return ClassDatabase.LocalSelectDecimalData(ClassStaticData.LocalConnectionString,
                    "POS销售单基本信息", "用户编号", POSRunningState.UserID, "销售单编号", SellID, "销售收入", ref errorMessage);
        }

        /// <summary>
        /// Any read error is swallowed and turned into an empty name, which SetSales treats as no
        /// clerk.
        /// </summary>
        private string GetSalesName(string SellID)
        {
            string errorMessage = "";

            string salesName = ClassDatabase.LocalSelectData(ClassStaticData.LocalConnectionString,
                "POS销售单基本信息", "用户编号", POSRunningState.UserID, "销售单编号", SellID, "收款员", ref errorMessage);

            if(errorMessage != "")
            {
                salesName = "";
            }
            return salesName;
        }

        /// <summary>
        /// Switches the form between editing (true) and the read-only view of a closed bill
        /// (false). Editing controls follow the flag, and printing takes its opposite. Two settings
        /// can only narrow it: on-credit sales also need AllowOnCredit, and the discount and price
        /// boxes need AllowModifyPrice. With that setting off, those boxes stay disabled even while
        /// editing.
        /// </summary>
        private void SetButtonsState(bool state)
        {
            buttonCheckOut.Enabled = state;

            if (POSParameters.AllowOnCredit && state != false)
            {
                buttonOnCredit.Enabled = true;
            }
            else
            {
                buttonOnCredit.Enabled = false;
            }
            buttonDeleteRow.Enabled = state;
            buttonDeleteBill.Enabled = state;

            buttonInputMerchandise.Enabled = state;
            buttonInputAmount.Enabled = state;
            buttonSelectMerchandise.Enabled = state;

            buttonRecivableGather.Enabled = state;

			buttonMemberPrepaid.Enabled = state;

            textBoxMerchandiseCode.Enabled = state;
            textBoxCustom.Enabled = state;

            if (POSParameters.AllowModifyPrice)
            {
                textBoxDiscount.Enabled = state;
                textBoxPrice.Enabled = state;
            }
            else
            {
                textBoxDiscount.Enabled = false;
                textBoxPrice.Enabled = false;
            }

            buttonPrint.Enabled = !state;
			buttonBillDiscount.Enabled = state;
        }

        /// <summary>
        /// Treats a bill as closed when its state is checked out ("已结账"), on credit, receivable
        /// collection or member card top-up. Any other value, or a read error, counts as still
        /// open.
        /// </summary>
        private bool CheckedOut(string SellID)
        {
            bool isCheckedOut = false;

            string errorMessage = "";

            string checkState = ClassDatabase.LocalSelectData(ClassStaticData.LocalConnectionString,
                "POS销售单基本信息", "用户编号", POSRunningState.UserID, "销售单编号", SellID, "结账状态", ref errorMessage);

            if (errorMessage == "")
            {
				if (checkState == "已结账" || checkState == "已赊账" || checkState == "收应收款" || checkState == "会员卡充值")
                {
                    isCheckedOut = true;
                }
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0504052137。检查结账状态失败。\n";
            }

            return isCheckedOut;
        }

        /// <summary>
        /// Only acts when the button holds focus, which is why the F1 shortcut focuses it before
        /// calling this handler.
        /// </summary>
        private void buttonNewCustom_Click(object sender, EventArgs e)
        {
            if (buttonNewCustom.Focused)
            {
                NewCustom();
            }
        }

        /// <summary>
        /// Starts a new bill. Without a configured cash account, the form sets ForceQuit and
        /// closes, returning before NextCustom so no bill is started.
        /// </summary>
        private void NewCustom()
        {
            groupBox1.Text = "销售商品列表";
            if (POSParameters.POSSellToAccount == "" || POSParameters.POSSellToAccount == null)
            {
                ClassStaticData.ShowMessage(this, "您尚未设置本收款机(POS)的现金收入收款账户。\n\n这可能是由于您在第二十三次升级之后没有进行本收款机(POS)的参数设置，请您使用管理端的基本信息管理菜单中的收款机(POS)基本信息管理功能对本收款机(POS)的各项参数进行正确设置，然后重新启动本功能。", "参数无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ForceQuit = true;
                Close();
                return;
            }

            NextCustom();

            // While the download reminder timer runs, the reminder is written into the merchandise
            // code box and selected, so the next scan or keystroke replaces it.
            if (timerNeedDownloadBaseInfoNotice.Enabled)
            {
                textBoxMerchandiseCode.Text = "您需要尽快下载销售用数据(Ctrl+F3)";
                textBoxMerchandiseCode.SelectAll();
                textBoxMerchandiseCode.Focus();
            }
        }
        
        /// <summary>
        /// Clears the customer display when a port is configured; an empty port or "无顾显" means
        /// there is no display. The device is opened, cleared and closed each time, and nothing
        /// happens if it cannot be opened.
        /// </summary>
        private void ClearCustomMonitor()
        {
            if (POSParameters.CustomMonitorPort != "" && POSParameters.CustomMonitorPort != "无顾显")
            {
                ClassPOSLED posCustomMonitor = new ClassPOSLED(POSParameters.CustomMonitorPort);
                if (posCustomMonitor.Open())
                {
                    posCustomMonitor.ClearScreen();
                    posCustomMonitor.Close();
                }
            }
        }
    }
}
