/*
 * Handles user input and field checks on the sale/return entry form. Grid double-clicks, the
 * Insert/Delete/Enter keys and the context menu items all go to the new/modify/delete detail
 * button handlers. A left click on a column header stores the focused row's 单内序号 in
 * CurrentKeyValue, so dataGridView_Sorted can put focus back on that row after the sort. Leaving
 * the staff, buyer, memo and gather-money fields runs checks that show a message and put focus
 * back on the field when they fail; the checks are skipped when focus has moved to buttonCancel.
 * The buyer check goes either to member lookup or to customer lookup, and both successful paths
 * end in SetDRBalance, which combines the stored balance with the current total minus the money
 * gathered.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryReport.Report.TALREFENReport.WinForm;

namespace ClassLibraryMerchandiseOperation.Sell
{
    public partial class FormInputSell : Form
    {
        #region 相应用户操作事件

        /// <summary>
        /// 系统将当前选择的商品明细记录到控件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header row reports RowIndex -1, so only double-clicks
            // on real rows open the detail editor.
            if (e.RowIndex >= 0)
            {
                buttonModifyDetail_Click(sender, e);
            }
        }

        /// <summary>
        /// 列表响应键盘操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid keys call the same handlers as the detail buttons, so keyboard and button
            // actions behave the same.
            if (e.KeyCode == Keys.Insert)
            {
                buttonNewDetail_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                buttonDeleteDetail_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Marking Enter as handled stops the grid's default Enter move to the next row, so
                // the editor opens for the row that had focus.
                e.Handled = true;
                buttonModifyDetail_Click(sender, e);
            }
        }

        /// <summary>
        /// 用于菜单显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dataGridView.Focus(); // 此行必须，否则菜单将停留在启动此窗口的按钮上

                // HitTest gives RowIndex -1 for clicks on headers or empty grid space. In that
                // case the menu items at indexes 1 and 2 are hidden because no row is under the
                // cursor.
                DataGridView.HitTestInfo THTI = dataGridView.HitTest(e.X, e.Y);
                if (THTI.RowIndex >= 0)
                {
                    contextMenuStrip.Items[1].Visible = true;
                    contextMenuStrip.Items[2].Visible = true;

                    // Right-clicking a row that is not selected moves the current cell to column 0
                    // of that row, so the menu acts on the clicked row. Right-clicking a row that
                    // is already selected leaves the selection as it is.
                    if (!dataGridView.Rows[THTI.RowIndex].Selected)
                    {
                        dataGridView.CurrentCell = dataGridView[0, THTI.RowIndex];
                    }
                }
                else
                {
                    contextMenuStrip.Items[1].Visible = false;
                    contextMenuStrip.Items[2].Visible = false;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo THTI = dataGridView.HitTest(e.X, e.Y);
                // The header click arrives before the grid sorts. The key is read here, while
                // CurrentCellAddress still points at the row the user had focused.
                if (THTI.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (dataGridView.CurrentRow != null)
                    {
                        // The cell value goes through int.Parse, so every row's 单内序号 must hold an
                        // integer.
                        CurrentKeyValue = int.Parse(dataGridView["单内序号", dataGridView.CurrentCellAddress.Y].Value.ToString()); // 记住当前聚焦记录的关键字，以便在排序后让其仍获得焦点
                    }
                }
            }
        }

        /// <summary>
        /// 设置金额
        /// </summary>
        /// <param name="MoneyText"></param>
        public void SetMoneyText(string MoneyText)
        {
            // The total is always shown. Gather money copies the total only while the user has not
            // typed digits into it, and only when ParentWindow1 is set.
            textBoxMoney.Text = MoneyText;
            if ((!UserModifiedGatherMoney) && (ParentWindow1 != null))
            {
                textBoxGatherMoney.Text = MoneyText;
            }
        }

        /// <summary>
        /// 设置用户操作标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxGatherMoney_KeyDown(object sender, KeyEventArgs e)
        {
            // Only digit keys on the main row and the keypad set the flag. Deleting, pasting or
            // typing a decimal point leaves it unchanged, and nothing in this file resets it to
            // false.
            if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) || ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)))
            {
                UserModifiedGatherMoney = true;
            }
        }

        /// <summary>
        /// 将文本框中的格式换成 ??????0.00 的格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxGatherMoney_Leave(object sender, EventArgs e)
        {
            // Validation is skipped when focus went to Cancel, so the user can leave the form
            // without fixing the field first.
            if (this.ActiveControl != buttonCancel)
            {
                string TempMoney = textBoxGatherMoney.Text.Trim();
                if (TempMoney != "")
                {
                    // IsValidNumber is checked before decimal.Parse so invalid text never reaches
                    // Parse. For example, "12.5" is rewritten as "12.50".
                    if (ClassData.IsValidNumber(TempMoney))
                    {
                        decimal TempValue = decimal.Parse(TempMoney);
                        textBoxGatherMoney.Text = TempValue.ToString("0.00");

                        // A negative value is still reformatted. The user is then told to enter no
                        // sign, and focus goes back to the field for correction.
                        if (TempValue < 0)
                        {
                            if (checkBoxReturn.Checked)
                            {
                                // The message wording follows the mode: refund wording when
                                // checkBoxReturn is checked, gather wording otherwise.
                                ClassStaticData.ShowMessage(this, "“退款金额”一项不需输入负号。您只需输入数字即可。\n", "退款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this, "“收款金额”一项不能输入负数。如果您要处理退货，请使用退货功能。\n", "收款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            textBoxGatherMoney.SelectAll();
                            textBoxGatherMoney.Focus();
                        }
                    }
                    else
                    {
                        if (checkBoxReturn.Checked)
                        {
                            ClassStaticData.ShowMessage(this, "“退款金额”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请您重新输入。", "退款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, "“收款金额”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请您重新输入。", "收款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        textBoxGatherMoney.SelectAll();
                        textBoxGatherMoney.Focus();
                    }
                }
                else
                {
                    // An empty gather amount is stored as "0.00", so later number checks always
                    // see a valid number.
                    textBoxGatherMoney.Text = "0.00";
                }
            }
        }

        /// <summary>
        /// 经手人得到焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxStaff_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 往来单位得到焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxBuyer_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 列表排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_Sorted(object sender, EventArgs e)
        {
            // Focus is restored from the key saved by the header click in dataGridView_MouseDown.
            SetListFoucs(); // 将经过排序的列表重新获得焦点
        }

        /// <summary>
        /// 获得焦点
        /// </summary>
        private void SetListFoucs()
        {
            // Scans rows in order and moves focus to the first row whose 单内序号 equals
            // CurrentKeyValue, keeping the current column. If no row matches, the current cell
            // stays where the sort left it.
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                int KeyValue = int.Parse(dataGridView["单内序号", i].Value.ToString());
                if (KeyValue == CurrentKeyValue)
                {
                    dataGridView.CurrentCell = dataGridView[dataGridView.CurrentCellAddress.X, i];
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Red text on the checkbox marks return mode, and SetReturnTips switches every label to
        /// return or sale wording.
        /// </summary>
        private void checkBoxReturn_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxReturn.Checked)
            {
                checkBoxReturn.ForeColor = Color.Red;
                SetReturnTips(true);
            }
            else
            {
                checkBoxReturn.ForeColor = Color.Black;
                SetReturnTips(false);
            }
        }

        /// <summary>
        /// 设置是否是退货的说明
        /// </summary>
        /// <param name="State">是否是退货</param>
        private void SetReturnTips(bool State)
        {
            // True applies return wording and red title and amount colours; false restores the
            // sale wording in black.
            if (State)
            {
                groupBoxBaseInfo.Text = "退货单基本信息";
                labelTitle.Text = "销售单 - 退货";
                labelTitle.ForeColor = Color.Red;

                labelSellID.Text = "退货单编号";
                buttonNewSellID.Text = "自动生成一个退货单编号&A";
                labelSellDate.Text = "退货日期";
                labelMoneyAccount.Text = "退款账户";
                labelPayMoney.Text = "退款金额";
                textBoxMoney.ForeColor = Color.Red;

                groupBoxDetailInfo.Text = "退货单详细信息";
                buttonNewDetail.Text = "新增退货商品&N";
                buttonModifyDetail.Text = "修改退货商品&M";
                buttonDeleteDetail.Text = "删除退货商品&D";

                // The price and quantity headers move with the retail-price setting. They are
                // columns 5 and 6 when the retail price is shown and columns 3 and 4 when it is
                // hidden, so the grid's column layout must match this.
                if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                {
                    dataGridView.Columns[5].HeaderText = "退货单价";
                    dataGridView.Columns[6].HeaderText = "退货数量";
                }
                else
                {
                    dataGridView.Columns[3].HeaderText = "退货单价";
                    dataGridView.Columns[4].HeaderText = "退货数量";
                }

                checkBoxKeepInfo.Text = "新增退货单时保留当前基本信息，以方便新增类似退货单&K";
                buttonSaveNew.Text = "保存并新增退货单&S";

                // The three menu items keep their 进货 names; only their display text changes here.
                新增进货商品ToolStripMenuItem.Text = "新增退货商品";
                修改进货商品ToolStripMenuItem.Text = "修改退货商品";
                删除进货商品ToolStripMenuItem.Text = "删除退货商品";
            }
            else
            {
                groupBoxBaseInfo.Text = "销售单基本信息";
                labelTitle.Text = "销售单";
                labelTitle.ForeColor = Color.Black;

                labelSellID.Text = "销售单编号";
                buttonNewSellID.Text = "自动生成一个销售单编号&A";
                labelSellDate.Text = "销售日期";
                labelMoneyAccount.Text = "收款账户";
                labelPayMoney.Text = "收款金额";
                textBoxMoney.ForeColor = Color.Black;

                groupBoxDetailInfo.Text = "销售单详细信息";
                buttonNewDetail.Text = "新增销售商品&N";
                buttonModifyDetail.Text = "修改销售商品&M";
                buttonDeleteDetail.Text = "删除销售商品&D";

                if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                {
                    dataGridView.Columns[5].HeaderText = "实际单价";
                    dataGridView.Columns[6].HeaderText = "销售数量";
                }
                else
                {
                    dataGridView.Columns[3].HeaderText = "销售单价";
                    dataGridView.Columns[4].HeaderText = "销售数量";
                }

                checkBoxKeepInfo.Text = "新增销售单时保留当前基本信息，以方便新增类似销售单&K";
                buttonSaveNew.Text = "保存并新增销售单&S";

                新增进货商品ToolStripMenuItem.Text = "新增销售商品";
                修改进货商品ToolStripMenuItem.Text = "修改销售商品";
                删除进货商品ToolStripMenuItem.Text = "删除销售商品";
            }
        }

        /// <summary>
        /// Each context menu item calls the matching detail button handler, so the menu and the
        /// buttons share one code path.
        /// </summary>
        private void 新增进货商品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonNewDetail_Click(sender, e);
        }

        private void 修改进货商品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonModifyDetail_Click(sender, e);
        }

        private void 删除进货商品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonDeleteDetail_Click(sender, e);
        }

        private void comboBoxStaff_Leave(object sender, EventArgs e)
        {
            string TempString = comboBoxStaff.Text.Trim();
            // Empty or placeholder text becomes " 未知经手人" with a leading space. CheckStaff trims
            // the text before checking it.
            if (TempString == "" || TempString == "- 请选择 -" || TempString == "- 请输入或选择 -")
            {
                comboBoxStaff.Text = " 未知经手人";
            }

            // The Cancel exception applies only to the check. The default name above is filled in
            // even when the user is cancelling.
            if (this.ActiveControl != buttonCancel)
            {
                CheckStaff();
            }
        }

        /// <summary>
        /// 检查经手人
        /// </summary>
        private void CheckStaff()
        {
            string ErrorMessage = "";
            string TempString = comboBoxStaff.Text.Trim();
            // The name is limited to 20 characters. UpdateList may add the typed name to the staff
            // list, and when it fails, focus goes back to the combo box.
            if (ClassData.CheckStringLength(TempString, 20, "经手人", ref ErrorMessage))
            {
                if (!ClassStaticData.Staff.UpdateList(ref comboBoxStaff, ref ErrorMessage))
                {
                    // An error containing "用户取消恢复操作" gets a prompt to choose a different name
                    // instead of the raw error text.
                    if (ErrorMessage.IndexOf("用户取消恢复操作") > -1)
                    {
                        ClassStaticData.ShowMessage("请您给这个经手人重新起名，以避免与以前的那个经手人重名。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(ErrorMessage, "自动维护经手人列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    comboBoxStaff.SelectAll();
                    comboBoxStaff.Focus();
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "经手人无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxStaff.SelectAll();
                comboBoxStaff.Focus();
            }
        }

        private void comboBoxBuyer_Leave(object sender, EventArgs e)
        {
            // The balance labels are cleared first, so a failed check does not leave the previous
            // buyer's figures on screen.
            labelBargainerName.Text = "";
            labelDR.Text = "";
            labelDRBalance.Text = "";
            labelDRBalanceBefore.Text = "";

            // An empty or placeholder buyer defaults to " 一般往来单位". That value takes the customer
            // path below.
            if (comboBoxBuyer.Text.Trim() == "" || comboBoxBuyer.Text.Trim() == "- 请输入或选择 -")
            {
                comboBoxBuyer.Text = " 一般往来单位";
            }

            if (this.ActiveControl != buttonCancel)
            {
                // Gather money is re-enabled and Member is reset before every check. CheckMember
                // sets Member again and may disable gather money when a new member is added.
                textBoxGatherMoney.Enabled = true;
                Member = false;
                CheckBuyer();
            }
        }

        /// <summary>
        /// 检查往来单位
        /// </summary>
        private void CheckBuyer()
        {
            string BargainerName = comboBoxBuyer.Text.Trim();
            labelLevel.Text = "";
            labelName.Text = "";
            labelTotalIntegral.Text = "";
            labelUsageIntegral.Text = "";

            // Text of 8 or more characters that passes IsValidInteger is treated as a member
            // number. For example, "12345678" takes the member path and "1234567" takes the
            // customer path.
            if (BargainerName.Length >= 8 && ClassData.IsValidInteger(BargainerName))
            {
                // Member numbers are refused when the member function is switched off. Focus goes
                // back to the buyer box and the checks stop.
                if (ClassStaticData.SystemParameter.MemberFunctionState == "关闭")
                {
                    ClassStaticData.ShowMessage(this, "您在“客户/会员”中输入的是一个会员编号，但是您现在尚未开启会员功能。\n\n如果您想使用会员销售功能，请您先使用“会员管理”菜单中的“开通/停用会员管理功能”开启会员管理功能。", "会员管理功能尚未开启", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxBuyer.SelectAll();
                    comboBoxBuyer.Focus();
                    return;
                }
                // When member grading depends on top-up amounts, member sales must settle by
                // member card, which this form does not offer, so the user is sent to POS.
                if (ClassStaticData.SystemParameter.MemberAutoGrade == "充值金额" || ClassStaticData.SystemParameter.MemberAutoGrade == "储值余额")
                {
                    ClassStaticData.ShowMessage(this, "会员消费时请使用“收款机（POS）”功能。\n\n由于当前的会员等级规则为“依据充值金额自动设置”或“依据充值后的储值余额自动设置”，会员消费只能以“会员卡”方式结算。这里的销售单不支持“会员卡”结算方式，因此请使用“收款机（POS）”功能处理会员销售。", "请使用收款机（POS）进行销售", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxBuyer.SelectAll();
                    comboBoxBuyer.Focus();
                    return;
                }

                string ErrorMessage = "";
                // A valid number loads the member. A failure with an empty error means the number
                // is outside the owned number range. An error containing "不存在" still goes to
                // CheckMember, which offers to create the member. Any other error is shown as is.
                if (ClassStaticData.MemberBaseInfo.IsValidMID(BargainerName, true, ref ErrorMessage)) 
                {
                    CheckMember(BargainerName);
                }
                else
                {
                    if (ErrorMessage == "")
                    {
                        ClassStaticData.ShowMessage(this, "您输入的会员编号不是您拥有的会员编号段，您不可以使用这个号段的编号。\n\n如果您需要新的号段，请与青禾公司客户服务部门联系。", "会员编号无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        comboBoxBuyer.SelectAll();
                        comboBoxBuyer.Focus();
                    }
                    else
                    {
                        if (ErrorMessage.IndexOf("不存在") >= 0)
                        {
                            CheckMember(BargainerName);
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, ErrorMessage, "检查会员编号有效性失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            comboBoxBuyer.SelectAll();
                            comboBoxBuyer.Focus();
                        }
                    }
                }
            }
            else
            {
                CheckCustom();
            }
        }

        /// <summary>
        /// 检查会员
        /// </summary>
        /// <param name="BargainerName">往来单位</param>
        private void CheckMember(string BargainerName)
        {
            string ErrorMessage = "";

            // The wait message stays up only during the lookup. Both branches hide it before any
            // dialog appears.
            ClassWaitMessage ClassWaitMessageInstance = new ClassWaitMessage("正在装在信息，请稍候......");
            ClassWaitMessageInstance.Show();

            string Name = "";
            string Level = "";
            decimal TotalIntegral = 0;
            decimal UsageIntegral = 0;

            // On success the labels show the points in "0.#######" format, so 12.5000 shows as
            // "12.5". SetIntegral, SetDRBalance and Member = true follow.
            if (ClassStaticData.MemberBaseInfo.GetMemberIntegralInfo(BargainerName, ref Name, ref Level, ref TotalIntegral, ref UsageIntegral, ref ErrorMessage))
            {
                ClassWaitMessageInstance.Hide();
                labelName.Text = Name;
                labelLevel.Text = Level;
                labelTotalIntegral.Text = TotalIntegral.ToString("0.#######");
                labelUsageIntegral.Text = UsageIntegral.ToString("0.#######");
                SetIntegral();
                SetDRBalance(BargainerName);
                Member = true;
            }
            else
            {
                ClassWaitMessageInstance.Hide();

                // An empty error with a failed lookup means the member was not found. The user may
                // then add the member with this number.
                if (ErrorMessage == "")
                {
                    labelName.Text = "";
                    labelLevel.Text = "";
                    labelTotalIntegral.Text = "";
                    labelUsageIntegral.Text = "";

                    if (ClassStaticData.ShowMessage(this, "您输入的会员编号不存在。\n\n如果您是要输入一个新的会员信息，请选择“是”，否则选“否”并检查您输入的会员编号是否正确。\n\n是否输入一个新会员？", "是否需要新增会员信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ClassLibraryPOS.POS.FormPOSAddMember FormPOSAddMemberInstance = new ClassLibraryPOS.POS.FormPOSAddMember(BargainerName, false);
                        FormPOSAddMemberInstance.ShowDialog();
                        // A non-empty ChoosedMemberID after the dialog means a member was created.
                        // Points start at 0, gather money is disabled, and SetDRBalance is not
                        // called on this path, so the balance labels stay cleared.
                        if (ClassStaticData.ChoosedMemberID != "")
                        {
                            labelName.Text = ClassStaticData.ChoosedMemberName;
                            labelLevel.Text = ClassStaticData.ChoosedMemberLevel;
                            labelTotalIntegral.Text = "0";
                            labelUsageIntegral.Text = "0";
                            SetIntegral();
                            textBoxGatherMoney.Enabled = false;
                            Member = true;
                        }
                        else
                        {
                            comboBoxBuyer.SelectAll();
                            comboBoxBuyer.Focus();
                        }
                    }
                    else
                    {
                        comboBoxBuyer.SelectAll();
                        comboBoxBuyer.Focus();
                    }
                }
                else
                {
                    // A fixed error code is appended to the lookup error before it is shown.
                    ErrorMessage += "错误代码：0703121638。获得会员信息失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorMessage, "获得会员信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxBuyer.SelectAll();
                    comboBoxBuyer.Focus();
                }
            }
        }

        /// <summary>
        /// 检查客户名称
        /// </summary>
        private void CheckCustom()
        {
            string BargainerName = comboBoxBuyer.Text.Trim();
            // SelectedIndex below 0 means the text was typed rather than picked from the list, so
            // it must be resolved through Bargainer.Decode. It is checked against a 200-character
            // limit first.
            if (comboBoxBuyer.SelectedIndex < 0)
            {
                string ErrorMessage = "";
                if (ClassData.CheckStringLength(BargainerName, 200, "客户/会员", ref ErrorMessage))
                {
                    DataRow TempDataRow = ClassStaticData.Bargainer.BargainerListDS.Tables[0].NewRow();
                    TempDataRow = ClassStaticData.Bargainer.Decode(BargainerName);
                    if (TempDataRow != null)
                    {
                        string BargainerNameTrue = TempDataRow["往来单位名称"].ToString();
                        // The POS retail customer is shown as " 一般往来单位" in this form.
                        if (BargainerNameTrue.Trim() == "POS零售客户")
                        {
                            BargainerNameTrue = " 一般往来单位";
                        }

                        // The resolved name replaces the typed text (for example, a mnemonic code
                        // becomes the full name) after its balance is loaded.
                        SetDRBalance(BargainerNameTrue);

                        comboBoxBuyer.Text = BargainerNameTrue;
                    }
                    else
                    {
                        // If focus left for the buyer management button, item 1 is selected
                        // without an error, so the management window can open.
                        if (this.ActiveControl == buttonManagementBuyer)
                        {
                            comboBoxBuyer.SelectedIndex = 1;
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, "您输入的客户名称或编码无效，请您重新选择或输入。\n\n您可以在列表中选择一个已有的客户，也可以输入该客户的名称或助记码（或其中的一部分）输入一个已有的客户。\n\n如果您现在想要新增一个客户，您可以点击客户下拉列表框右侧的三点按钮，打开业务往来单位管理窗口进行新增操作。", "客户名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            comboBoxBuyer.SelectAll();
                            comboBoxBuyer.Focus();
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage, "客户/会员无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxBuyer.SelectAll();
                    comboBoxBuyer.Focus();
                }
            }
            else
            {
                // A name picked from the list is already exact, so its balance is loaded directly.
                SetDRBalance(BargainerName);
            }
        }

        /// <summary>
        /// 设置往来单位的本次欠款和欠款余额
        /// </summary>
        /// <param name="bargainerName">往来单位名称</param>
        private void SetDRBalance(string bargainerName)
        {
            ClassWaitMessage ClassWaitMessageInstance = new ClassWaitMessage("正在获取数据，请稍候......");
            ClassWaitMessageInstance.Show();

            // The current debt is read from the total and gather fields before the balance lookup.
            decimal currentDR = GetCurrentDR();
            decimal oDRBefore = 0;
            decimal reduce = 0;

            // When an existing document is edited (RunningMode "修改" with ParentWindow1, or
            // ParentWindow2 with isModify), the stored balance already includes this document's
            // debt, so that debt is subtracted. In every other case, including when no parent
            // window is set, nothing is subtracted.
            if (RunningMode == "修改" && ParentWindow1 != null)
            {
                reduce = currentDR;
            }
            else
                if (ParentWindow2 != null && isModify == true)
                {
                    reduce = currentDR;
                }
                else
                    if (ParentWindow2 != null && isModify == false)
                    {
                        reduce = 0;
                    }
                    else
                        if (ParentWindowAlmighty != null)
                        {
                            //修改进销存操作
                            reduce = 0;
                        }

            labelBargainerName.Text = bargainerName;
            // Worked example with a stored balance that GetDRBefore turns into 100 and a current
            // debt of 30. When editing, before = 100 - 30 = 70 and the new balance is 70 + 30 =
            // 100. When adding, before = 100 and the new balance is 130.
            if (GetDRBefore(bargainerName, reduce, ref oDRBefore))
            {
                labelDRBalanceBefore.Text = oDRBefore.ToString("#,##0.00");
                labelDR.Text = currentDR.ToString("#,##0.00");
                decimal tempValue = oDRBefore + currentDR;
                labelDRBalance.Text = tempValue.ToString("#,##0.00");
            }
            else
            {
                // On failure the previous and new balances show a failure text. The current debt
                // uses "0.00" without thousand separators.
                labelDRBalanceBefore.Text = "获得数据失败";
                labelDR.Text = currentDR.ToString("0.00");
                labelDRBalance.Text = "获得数据失败";
            }

            ClassWaitMessageInstance.Hide();
        }

        /// <summary>
        /// 获得往来单位的上次欠款余额
        /// </summary>
        /// <param name="bargainerName">往来单位名称</param>
        /// <param name="reduce">基数差</param>
        /// <param name="before">上次欠款</param>
        /// <returns>成功/失败</returns>
        private bool GetDRBefore(string bargainerName, decimal reduce, ref decimal before)
        {
            bool Result = false;
            string ErrorMessage = "";

            // before is only changed when the balance call succeeds. On failure the method returns
            // false and the caller shows the failure text.
            if (ClassStaticData.Bargainer.GetBargainerBalance(bargainerName, ref before, ref ErrorMessage))
            {
                before = 0 - before; // 公司作为乙方，欠对方（往来单位）为负数

                // 减去差值（如果修改当前数据，则差值是修改前后基数差；如果是新增加当前数据，则该差值为0），重新计算当前发生欠款前的欠款余额。
                before = before - reduce;

                // before now holds the balance without this document's effect when reduce equals
                // the current debt.
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// 获得当前零售的欠款金额
        /// </summary>
        /// <returns>欠款金额</returns>
        private decimal GetCurrentDR()
        {
            // Returns 0 unless both amounts are valid numbers. For example, a total of 200 with
            // 150 gathered gives 50, and in return mode it gives -50.
            decimal Result = 0;
            if (ClassData.IsValidNumber(textBoxGatherMoney.Text) && ClassData.IsValidNumber(textBoxMoney.Text))
            {
                decimal allMoney = decimal.Parse(textBoxMoney.Text);
                decimal gatherMoney = decimal.Parse(textBoxGatherMoney.Text);

                Result = allMoney - gatherMoney;

                if (checkBoxReturn.Checked)
                {
                    Result = 0 - Result; // 公司作为乙方，欠对方（往来单位）为负数
                }
            }

            return Result;
        }

        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Once any detail row exists, the return mode is locked: the checkbox is disabled when
            // checked and hidden when unchecked. Nothing here restores it when rows are removed.
            if (checkBoxReturn.Checked)
            {
                checkBoxReturn.Enabled = false;
            }
            else
            {
                checkBoxReturn.Visible = false;
            }
        }

        private void dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {

        }

        private void textBoxMemo_Leave(object sender, EventArgs e)
        {
            // The memo is limited to 200 characters. Leaving the memo for Cancel skips the check.
            if (this.ActiveControl != buttonCancel)
            {
                string ErrorMessage = "";
                if (!ClassData.CheckStringLength(textBoxMemo.Text, 200, "备注", ref ErrorMessage))
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage, "备注无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxMemo.SelectAll();
                    textBoxMemo.Focus();
                }
            }
        }

        private void textBoxMemo_TextChanged(object sender, EventArgs e)
        {
            // Any memo edit marks the form as changed and the base info as unsaved. Save-and-new
            // is enabled only in "新增" mode, while save-and-close is always enabled.
            DataModified = true;
            SellBaseInfoSaved = false;
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        #region 报表打印

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Focusing the button first fires the Leave check of the previous field. If that check
            // puts focus back on the field, Focused is false and printing is skipped.
            buttonPrint.Focus();
            if (buttonPrint.Focused)
            {
                // CheckData returns an empty string when the data passes, or otherwise the message
                // to show.
                string ErrorMessage = CheckData(true, true, true);
                if (ErrorMessage == "")
                {
                    // The report forms are rebuilt from the current data each time. The
                    // retail-price setting picks which viewer is printed, together with the
                    // configured BillMode.
                    generateFrmXSD();

                    ClassLibraryCommon.PrintReport PrintReportInstance = new PrintReport();
                    if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                    {
                        PrintReportInstance.printReport(frmXSDWithPrice.reportViewer.LocalReport, ClassStaticData.SystemParameter.BillMode);
                    }
                    else
                    {
                        PrintReportInstance.printReport(frmXSD.reportViewer.LocalReport, ClassStaticData.SystemParameter.BillMode);
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrintPreview_Click(object sender, EventArgs e)
        {
            // Same pattern as printing: a field whose Leave check fails keeps focus and blocks the
            // preview.
            buttonPrintPreview.Focus();
            if (buttonPrintPreview.Focused)
            {
                string ErrorMessage = CheckData(true, true, true);
                if (ErrorMessage == "")
                {
                    // Preview shows the same report form that printing would use, picked by the
                    // retail-price setting.
                    generateFrmXSD();

                    if (!ClassStaticData.SystemParameter.NotShowRetailPrice)
                    {
                        frmXSDWithPrice.ShowDialog();
                    }
                    else
                    {
                        frmXSD.ShowDialog();
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion
    }
}
