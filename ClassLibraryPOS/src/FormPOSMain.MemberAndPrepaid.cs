/*
 * Implements the member and prepaid-card side of the POS main window, together with on-credit
 * checkout, bill printing, resuming hung-up bills and shift hand-over. A member lookup goes
 * through the shared MemberBaseInfo object and, when nothing is found, falls back to ID-range
 * validation and an add-member dialog; the results come back through ref parameters. The click
 * handlers here act only while their own button holds focus, and the credit and print handlers end
 * by starting a new customer. Printing branches on POSBillMode: empty or "POS" drives the receipt
 * printer directly, and other modes fill report parameters for a report viewer. Hand-over refuses
 * while this operator has unsettled bills on this POS, then inserts a record and flags the
 * operator's bills.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ClassLibraryCommon;
using System.Reflection;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// POS主窗口
    /// </summary>
    public partial class FormPOSMain : Form
    {
        /// <summary>
        /// 获得客户/会员名称
        /// </summary>
        /// <param name="MemberID">会员编号</param>
        /// <param name="MemberName">返回的会员名称</param>
        /// <param name="MemberLevel">返回的会员等级</param>
        private void GetMemberName(string MemberID, ref string MemberName, ref string MemberLevel,ref decimal memberPrepaidBalance)
        {
            // Collects the text of every failure in this method; later branches test it for
            // emptiness, so it starts as "" and is reset before each new check.
            string ErrorMessage = "";

            // When the member function is switched off, the method returns before any lookup and
            // leaves all three ref values exactly as the caller passed them.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "关闭")
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您在“客户/会员”中输入了会员编号，但是您现在尚未开启会员功能。请开启会员功能或重新输入客户信息。", "会员功能尚未开启", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Every path after Show reaches one of the Hide calls below, so the wait message never
            // stays on screen once a result or prompt appears.
            ClassWaitMessage WM = new ClassWaitMessage("正在装载数据，请稍候......");

            WM.Show();
            // Success means the member was found, and the name, level and prepaid balance are
            // already filled in; the only work left is hiding the wait message.
            if (!this.GetMemberNameAndLevelFromNetwork(MemberID, ref MemberName, ref MemberLevel,ref memberPrepaidBalance, ref ErrorMessage))
            {
                // A false result with no error text is read as "member not found". A false result
                // with error text is read as a lookup failure and handled in the final else
                // branch.
                if (ErrorMessage == "")
                {
                    // The name is cleared so the caller sees no member until one is created below.
                    // The prepaid balance is left as the lookup left it.
                    MemberName = "";
                    // IsValidMID decides whether the ID falls in a usable range. Even when it
                    // returns true it may still have written error text, which is checked right
                    // after the wait message is hidden.
                    if (ClassLibraryData.ClassStaticData.MemberBaseInfo.IsValidMID(MemberID, true, ref ErrorMessage))
                    {
                        WM.Hide();
                        // A valid ID that came back with error text is treated as a failed check
                        // rather than as a new member, and focus returns to the customer box.
                        if (ErrorMessage.Length > 0)
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查会员编号有效性失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.SetCustomFocus();
                            return;
                        }

                        // Only a Yes answer continues to member creation. No just puts focus back
                        // on the customer field so the operator can correct the ID.
                        if (ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号不存在。\n\n如果您是要输入一个新的会员信息，请选择“是”，否则选“否”并检查您输入的会员编号是否正确。\n\n是否输入一个新会员？", "是否需要新增会员信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ErrorMessage = "";
                            // This network check catches an ID that another POS or the back office
                            // added after this POS last downloaded its data. In that case the
                            // customer box is cleared and nothing is created.
                            if (ClassLibraryData.ClassStaticData.MemberBaseInfo.MemberIDExistInNetwork(MemberID, ref ErrorMessage))
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "您要新增的会员编号在网络数据库中已经存在，这可能是其他POS或后台管理系统新增了该会员。\n\n请您使用“下载销售用数据”（Ctrl+F3）功能下载最新的会员信息。", "会员编号被占用", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                this.textBoxCustom.Text = "";
                                this.textBoxCustom.Focus();
                                return;
                            }

                            // The add-member dialog opens only when the existence check produced
                            // no error text. A failed check shows its message instead of risking a
                            // duplicate ID.
                            if (ErrorMessage == "")
                            {
                                FormPOSAddMember FPA = new FormPOSAddMember(MemberID);
                                FPA.ShowDialog();
                                // The add-member dialog returns its result through the static
                                // ChoosedMemberName and ChoosedMemberLevel fields, so they are
                                // read only after ShowDialog returns.
                                MemberName = ClassLibraryData.ClassStaticData.ChoosedMemberName;
                                MemberLevel = ClassLibraryData.ClassStaticData.ChoosedMemberLevel;
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查会员编号失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.SetCustomFocus();
                            }
                        }
                        else
                        {
                            this.SetCustomFocus();
                        }
                    }
                    else
                    {
                        // From here IsValidMID has returned false. Empty error text means the ID
                        // is outside the allowed ID range. Non-empty text is treated as an ID that
                        // does not exist yet.
                        WM.Hide();
                        // An ID outside the range gets only an explanatory message. No creation is
                        // offered.
                        if (ErrorMessage == "")
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号不是您拥有的会员编号段，您不可以使用这个号段的编号。\n\n如果您需要新的号段，请与浩莲公司客户服务部门联系。", "会员编号无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.SetCustomFocus();
                        }
                        else
                        {
                            // With POS ID "PRA" the method returns after the message without
                            // moving focus, so no member can be created.
                            if (POSParameters.POSID == "PRA")//如果是练习模式
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号不存在。\n\n您现在是练习模式，如果在正常的销售状态，您可以新增该会员信息。\n\n练习模式不能新增会员，请您选择一个已经存在的会员进行练习。\n\n您可以使用 CTRL+F8 键打开“查会员”功能，查找、选择会员。", "练习模式不能新增会员", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            // This repeats the create-member flow of the valid-ID branch: confirm,
                            // re-check the network for the ID, then open FormPOSAddMember and read
                            // the chosen name and level.
                            if (ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号不存在。\n\n如果您是要输入一个新的会员信息，请选择“是”，否则选“否”并检查您输入的会员编号是否正确。\n\n是否输入一个新会员？", "是否需要新增会员信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                ErrorMessage = "";
                                if (ClassLibraryData.ClassStaticData.MemberBaseInfo.MemberIDExistInNetwork(MemberID, ref ErrorMessage))
                                {
                                    ClassLibraryData.ClassStaticData.ShowMessage(this, "您要新增的会员编号在网络数据库中已经存在，这可能是其他POS或后台管理系统新增了该会员。\n\n请您使用“下载销售用数据”（Ctrl+F3）功能下载最新的会员信息。", "会员编号被占用", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    this.textBoxCustom.Text = "";
                                    this.textBoxCustom.Focus();
                                    return;
                                }

                                if (ErrorMessage == "")
                                {
                                    FormPOSAddMember FPA = new FormPOSAddMember(MemberID);
                                    FPA.ShowDialog();
                                    MemberName = ClassLibraryData.ClassStaticData.ChoosedMemberName;
                                    MemberLevel = ClassLibraryData.ClassStaticData.ChoosedMemberLevel;
                                }
                                else
                                {
                                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查会员编号失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.SetCustomFocus();
                                }
                            }
                            else
                            {
                                this.SetCustomFocus();
                            }
                        }
                    }
                }
                else
                {
                    // This branch is reached when the lookup itself failed and reported error
                    // text.
                    WM.Hide();
                    // Errors whose text contains any of these connection-failure phrases are
                    // replaced with a clearer "check the network" message. Any other error text is
                    // shown as it is.
                    if (ErrorMessage.IndexOf("基础连接已关闭") >= 0 || ErrorMessage.IndexOf("基础连接已经关闭") >= 0 || ErrorMessage.IndexOf("无法连接到") >= 0 || ErrorMessage.IndexOf("无法分析主机名") >= 0 || ErrorMessage.IndexOf("无法解析此远程名称") >= 0)
                    {
                        // An enabled checkout button selects the wording that warns that member
                        // sales cannot proceed offline. Otherwise the message only says the member
                        // information cannot be shown.
                        if (this.buttonCheckOut.Enabled)
                        {
                            ErrorMessage = "检查会员信息时发生错误，请确认是否已经连通网络。\n\n在无法连通网络时不能向会员进行销售。";
                        }
                        else
                        {
                            ErrorMessage = "检查会员信息时发生错误，无法显示会员信息，请确认是否已经连通网络。";
                        }
                    }
                    // The member-info label background is set to match whether the customer box is
                    // editable, Window when enabled and ButtonFace when not, before the error is
                    // shown.
                    if (this.textBoxCustom.Enabled)
                    {
                        this.labelMemberInfo.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else
                    {
                        this.labelMemberInfo.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查会员信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.SetCustomFocus();
                }
            }
            else
            {
                WM.Hide();
            }

        }
        /// <summary>
        /// 从后台服务器获得客户/会员名称
        /// </summary>
        /// <param name="MemberID">会员编号</param>
        /// <param name="MemberName">会员名称</param>
        /// <param name="MemberLevel">会员等级</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns>是否成功</returns>
        public bool GetMemberNameAndLevelFromNetwork(string MemberID, ref string MemberName, ref string MemberLevel,ref decimal memberPrepaidBalance, ref string errorMessage)
        {
            // This is a direct pass-through: every ref value and the success flag come from
            // MemberBaseInfo.GetMemberPrepaidInfo without any change.
            bool Flag = ClassLibraryData.ClassStaticData.MemberBaseInfo.GetMemberPrepaidInfo(MemberID, ref MemberName, ref MemberLevel,ref memberPrepaidBalance, ref errorMessage);
            return Flag;
        }
        /// <summary>
        /// 保存客户/会员信息
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool SaveCustomInfo(ref string errorMessage)
        {
            bool Flag = false;
            // The customer is written to the local database only after the bill's base row has
            // been saved. Before that there is no row to update, and the call counts as success
            // without writing anything.
            if (this.SellBaseInfoSaved)
            {
                if (this.UpdateCustomInfoIntoSellBaseInfo(ref errorMessage))
                {
                    Flag = true;
                }
                else
                {
                    // The error code is appended after any text that
                    // UpdateCustomInfoIntoSellBaseInfo already wrote, so the most specific message
                    // comes first.
                    errorMessage = errorMessage + "错误代码：0504221136。更新销售基本信息中的客户/会员信息失败。\n";
                }
            }
            else
            {
                Flag = true;
            }
            return Flag;
        }
        /// <summary>
        /// 更新销售基本信息表中的客户/会员信息
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool UpdateCustomInfoIntoSellBaseInfo(ref string errorMessage)
        {
            // Passes 用户编号 and 销售单编号 with the current user and the trimmed bill number, and 顾客 with
            // the trimmed customer text, to the local "POS销售单基本信息" table.
            bool Flag = ClassLibraryCommon.ClassDatabase.LocalUpdate(ClassLibraryData.ClassStaticData.LocalConnectionString, "POS销售单基本信息", "用户编号", POSRunningState.UserID, "销售单编号", this.textBoxSellID.Text.Trim(), "顾客", this.textBoxCustom.Text.Trim(), ref errorMessage);
            return Flag;
        }
        /// <summary>
        /// 获得当前客户/会员名称
        /// </summary>
        /// <returns></returns>
        private string GetCustom()
        {
            string Custom = "";
            string ErrorMessage = "";

            // Reads the 顾客 column for the current user and the bill number shown in textBoxSellID.
            Custom = ClassLibraryCommon.ClassDatabase.LocalSelectData(ClassLibraryData.ClassStaticData.LocalConnectionString, "POS销售单基本信息", "用户编号", POSRunningState.UserID, "销售单编号", this.textBoxSellID.Text.Trim(), "顾客", ref ErrorMessage);

            // Failures are shown to the user here rather than returned. The caller always receives
            // Custom, which may then be whatever the failed select left behind.
            if (ErrorMessage != "")
            {
                ErrorMessage = ErrorMessage + "错误代码：0504221202。获得客户/会员信息失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "获得客户/会员信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return Custom;
        }
        /// <summary>
        /// 单击“赊账”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOnCredit_Click(object sender, EventArgs e)
        {
            // The handler does nothing unless the button has focus and the bill has at least one
            // detail row, so a credit sale never starts on an empty bill.
            if (this.buttonOnCredit.Focused && this.dataGridViewDetail.RowCount > 0)
            {
                string ErrorMessage = "";
                // Credit sales need a named customer. Both an empty box and the "POS零售客户" walk-in
                // placeholder are rejected, with focus sent back to the customer box.
                string Custom = this.textBoxCustom.Text.Trim();
                if (Custom == "")
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "客户/会员信息不能为空。\n赊账处理的销售单必须填写客户/会员信息，否则不能进行赊账处理。\n请填写客户/会员信息。\n", "客户/会员信息不能为空", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.textBoxCustom.Focus();
                }
                else if (Custom == "POS零售客户")
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "客户/会员不能为“POS零售客户”。\n赊账处理的销售单必须填写客户/会员信息，否则不能进行赊账处理。\n请填写客户/会员信息。\n", "客户/会员信息无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.textBoxCustom.Focus();
                }
                else
                {
                    //如果会员赊账，弹出提醒：欠款还清前不能换取赠品
                    bool DoOnCredit = true;
                    // For a member, the operator must confirm after the warning. Answering No
                    // cancels the credit sale and moves focus to the checkout button.
                    if (IsMemberBuying)
                    {
                        System.Windows.Forms.DialogResult AlertR = ClassLibraryData.ClassStaticData.ShowMessage(this, "现在正在购买商品的顾客是一位会员，系统规定会员赊账消费正常计入积分。但是，该会员在还清所有欠款之前，不可以使用所得积分换取任何赠品。\n\n请向该会员说明此情况。\n\n您是否继续赊账操作？", "提示：会员欠账时不可以换取赠品", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (AlertR == DialogResult.No)
                        {
                            DoOnCredit = false;
                            this.buttonCheckOut.Focus();
                        }
                    }
                    if (DoOnCredit)
                    {
                        bool goon = true;
                        // When a salesperson must be entered, the credit sale goes ahead only if
                        // inputedStaffName is non-empty after FormChooseSales closes and
                        // UpdateSellBaseInfoSales stores it.
                        if (this.POSParameters.inputSales == "是")
                        {
                            FormChooseSales FCS = new FormChooseSales(this);
                            FCS.ShowDialog(this);
                            if (this.inputedStaffName != "")
                            {
                                if (UpdateSellBaseInfoSales(inputedStaffName))
                                {
                                    goon = true;
                                }
                                else
                                {
                                    goon = false;
                                }
                            }
                            else
                            {
                                goon = false;
                            }
                        }
                        if (goon)
                        {
                            // The on-credit label is shown before OnCredit runs and is hidden only
                            // on success. A failed attempt leaves it visible.
                            labelOnCer.Visible = true;
                            // If OnCredit succeeds, the form moves straight to a new customer,
                            // with focus placed on buttonNewCustom before its click handler is
                            // called directly.
                            if (this.OnCredit(ref ErrorMessage))
                            {
                                labelOnCer.Visible = false;

                                this.buttonNewCustom.Focus();
                                buttonNewCustom_Click(sender, e);
                            }
                            else
                            {
                                // A failure with empty error text shows nothing, so OnCredit is
                                // expected to have reported the problem already or to have been
                                // cancelled.
                                if (ErrorMessage != "")
                                {
                                    ErrorMessage = ErrorMessage + "错误代码：0504241057。赊账处理失败。\n";
                                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "赊账处理失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 单击“打印票据”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Acts only when the print button has focus, which keeps the handler from running when
            // the button does not hold focus.
            if (buttonPrint.Focused)
            {
                // An empty POSBillMode is treated the same as "POS", so the receipt printer is the
                // default when no mode is configured.
                if (POSParameters.POSBillMode.Equals("") || POSParameters.POSBillMode.Equals("POS"))
                {
                    // The visible status labels decide which document is printed. A collection
                    // bill and a prepaid top-up take priority over any kind of sales bill.
                    if (labelGather.Visible)
                    {
                        this.PrintSKD();
                    }
                    else if (labelMemberPrepaid.Visible)
                    {
                        PrintPrepaidBill();
                    }
                    else
                    {
                        // The combined return-plus-credit title is tested first. Without that
                        // order, a bill with both labels would print with only the credit title.
                        if (labelOnCer.Visible && labelReturn.Visible)
                        {
                            PrintList("销售单(退货赊账)", "", "", textBoxCustom.Text.Trim());
                        }
                        else if (labelOnCer.Visible)
                        {
                            PrintList("销售单(赊账)", "", "", textBoxCustom.Text.Trim());
                        }
                        else if (labelReturn.Visible)
                        {
                            PrintList("销售单(退货)", "", "", textBoxCustom.Text.Trim());
                        }
                        else
                        {
                            PrintList("销售单", "", "", textBoxCustom.Text.Trim());
                        }
                    }
                }
                else
                {//使用报表模式
                    // Report mode picks from the same labels, but every sales-bill variant goes
                    // through printReportBill.
                    if (labelGather.Visible)
                    {
                        this.PrintSKDReportBill();
                    }
                    else if (labelMemberPrepaid.Visible)
                    {
                        PrintPrepaidBill();
                    }
                    else
                    {
                        printReportBill();
                    }
                }
                // Every print, whatever its mode or document, ends by starting a new customer.
                this.buttonNewCustom.Focus();
                buttonNewCustom_Click(sender, e);
            }
        }
        /// <summary>
        /// 按POS模式打印会员预存交易单
        /// </summary>
        private void PrintPrepaidBill()
        {
            try
            {
                string ErrorMessage = "";
                System.Data.DataSet POSSKDS = new DataSet();
                string billID = this.textBoxSellID.Text.Trim();
                // Loads the saved bill for the current user and the bill number in textBoxSellID.
                // Failure shows the loader's error text and prints nothing.
                if (LoadPOSSKInfo(POSRunningState.UserID, billID, ref POSSKDS, ref ErrorMessage))
                {
                    decimal Money = new decimal(0);
                    // Any failure reading 总金额, including a missing table, a missing row or text
                    // that does not parse, sets the amount to 0. The bill is still printed.
                    try
                    {
                        Money = decimal.Parse(POSSKDS.Tables[0].Rows[0]["总金额"].ToString());
                    }
                    catch
                    {
                        Money = new decimal(0);
                    }

                    // The cashier name printed on the bill comes from the logged-in user info
                    // string, not from the POS running state.
                    ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);

                    // "" and "POS" print a receipt. The three report modes print through the
                    // report viewer with empty member info and an empty summary.
                    switch (POSParameters.POSBillMode)
                    {
                        case "":
                        case "POS":
                            PrintPrepaidBill(billID, UserInfo.StaffName.Trim(), this.textBoxCustom.Text.Trim(), Money);
                            break;
                        case "整页":
                        case "二等分":
                        case "三等分":
                            PrintReportPrepaid(billID, UserInfo.StaffName.Trim(), this.textBoxCustom.Text.Trim(), "", Money, "");
                            break;
                        // Any other bill mode prints nothing and shows no message.
                        default:
                            break;
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载POS销售信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Ex)
            {
                // Any exception raised while loading or printing, not only a printer fault, ends
                // up in this single message with a hint about installing a default printer.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "系统在打印单据时发生错误，请参考以下信息：\n\n" + Ex.Message + "\n\n如果系统中没有安装打印机，请您安装打印机并将其指定为默认打印机。", "打印票据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 按POS模式打印会员预存交易单
        /// </summary>
        /// <param name="billID"></param>
        /// <param name="staffName"></param>
        /// <param name="memberID"></param>
        /// <param name="prepaidMoney"></param>
        private void PrintPrepaidBill(string billID, string staffName, string memberID, decimal prepaidMoney)
        {
            // This run of spaces is a padding source. The amount line takes a Substring of it to
            // right-align the figure.
            string Sp = "                                                            ";
            // Cols is the printer's character width: 32 by default and 42 when printerMode is
            // "80". The 80 setting also switches to the longer date-time and bill-number layouts.
            int Cols = 32;
            string Line2 = System.DateTime.Now.ToString("时间:yyyy-MM-dd HH:mm:ss ") + "POS:" + this.POSParameters.POSID;
            string Line4 = "单号:" + billID + " 收款:" + staffName;
            if (this.POSParameters.printerMode == "80")
            {
                Cols = 42;
                Line2 = System.DateTime.Now.ToString("日期/时间:yyyy-MM-dd HH:mm:ss    POSNo:") + this.POSParameters.POSID;
                Line4 = "单号:" + billID + "         收款:" + staffName;
            }
            // The printer is opened on the configured port with the column width and open command.
            // It is closed only after the paper feed at the end.
            ClassLibraryOperation.POSPrinter.POSPrinter POSPrinter = new ClassLibraryOperation.POSPrinter.POSPrinter(this.POSParameters.printerPort, Cols, this.POSParameters.openCommandString);
            POSPrinter.Open();
            // Header 1 is printed in double width, which is cleared again right away so that later
            // lines print at normal width.
            if (this.POSParameters.POSBillHeader1.Length > 0)
            {
                POSPrinter.SetDoubleWidth();
                POSPrinter.Print(this.POSParameters.POSBillHeader1);
                POSPrinter.ClearDoubleWidth();
            }
            POSPrinter.Print("会员卡充值");
            POSPrinter.Print("");
            // Flag records whether any of headers 2 to 4 was printed. Only then is a blank line
            // added to separate them from the time line.
            bool Flag = false;
            if (this.POSParameters.POSBillHeader2.Length > 0)
            {
                POSPrinter.Print("地址:" + this.POSParameters.POSBillHeader2);
                Flag = true;
            }
            if (this.POSParameters.POSBillHeader3.Length > 0)
            {
                POSPrinter.Print("电话:" + this.POSParameters.POSBillHeader3);
                Flag = true;
            }
            if (this.POSParameters.POSBillHeader4.Length > 0)
            {
                POSPrinter.Print(this.POSParameters.POSBillHeader4);
                Flag = true;
            }
            if (Flag)
            {
                POSPrinter.Print("");
            }
            POSPrinter.Print(Line2);
            POSPrinter.PrintSplitter(0);
            POSPrinter.Print("会员编号:" + memberID);
            POSPrinter.SetDoubleWidth();
            // The amount always has two decimals, for example 100 becomes "100.00", which has 6
            // characters.
            string p = prepaidMoney.ToString("0.00");
            // The padding is Cols/2 - 5 - p.Length spaces, halved because the line prints in
            // double width. Example: Cols 32 with "100.00" gives 16 - 5 - 6 = 5 spaces; Cols 42
            // gives 21 - 5 - 6 = 10 spaces.
            string PayMoney = "充值:" + Sp.Substring(0, Cols / 2 - 5 - p.Length) + p;
            POSPrinter.Print(PayMoney);
            POSPrinter.ClearDoubleWidth();
            POSPrinter.PrintSplitter(0);
            POSPrinter.Print(Line4);
            // A single blank line comes before the tail lines, and only when at least one tail
            // line is set.
            if (this.POSParameters.POSBillTail1.Length > 0 || this.POSParameters.POSBillTail2.Length > 0)
            {
                POSPrinter.Print("");
            }
            if (this.POSParameters.POSBillTail1.Length > 0)
            {
                POSPrinter.Print(this.POSParameters.POSBillTail1);
            }
            if (this.POSParameters.POSBillTail2.Length > 0)
            {
                POSPrinter.Print(this.POSParameters.POSBillTail2);
            }
            // The configured number of lines is fed before closing, so the printed section clears
            // the printer before it is torn off.
            POSPrinter.Feed(this.POSParameters.feedLines);
            POSPrinter.Close();         
        }

        /// <summary>
        /// 按报表模式打印小票（二等分、整页、三等分模式)）
        /// </summary>
        public void PrintReportPrepaid(string sellID, string StaffName, string memberID, string MemberInfo, decimal prepaidMoney, string LastBalance)
        {
            // The report takes exactly 15 named parameters. Every branch below assigns slots 6 and
            // 7, so no slot is left null when the array is handed to the viewer.
            Microsoft.Reporting.WinForms.ReportParameter[] reportParameter = new ReportParameter[15];
            reportParameter[0] = new ReportParameter("商户名", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            reportParameter[1] = new ReportParameter("单号", sellID);
            // Both the bill date and the print date come from the current time, in the full
            // default format and in yyyy-MM-dd respectively.
            reportParameter[2] = new ReportParameter("开单日期", System.DateTime.Now.ToString());
            reportParameter[3] = new ReportParameter("收款账户", this.POSParameters.POSSellToAccount);
            reportParameter[4] = new ReportParameter("打印日期", System.DateTime.Now.ToString("yyyy-MM-dd"));
            // memberID and MemberInfo are joined with no separator. The prepaid path passes "" for
            // MemberInfo, so only the ID appears.
            reportParameter[5] = new ReportParameter("会员信息", memberID + MemberInfo);

            //从网络得到并打印会员地址或电话
            string MessageError = "";
            // When the setting hides trading-party details on bills, the phone and address stay
            // blank and no member data is loaded.
            if (ClassLibraryData.ClassStaticData.SystemParameter.NotShowBargainerInBill == true)
            {
                reportParameter[6] = new ReportParameter("会员电话", "");
                reportParameter[7] = new ReportParameter("会员地址", "");
            }
            else
            {
                //从网络加载会员信息
                if (ClassLibraryData.ClassStaticData.Bargainer.Load("%", "是", "%", "%", ref MessageError))
                {
                    if (ClassLibraryData.ClassStaticData.MemberBaseInfo.Load(ref MessageError))
                    {
                        // Single quotes in the ID are doubled so the value stays one literal
                        // inside the DataTable.Select filter. Only the first matching row by
                        // 往来单位名称 is used.
                        DataRow[] drs = ClassLibraryData.ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Select(
                            "往来单位名称='" + (memberID ?? "").Replace("'", "''") + "'");
                        if (drs.Length > 0)
                        {
                            // The landline gets a trailing space before the mobile number is
                            // added. For example "123" and "456" give "123 456", and a mobile
                            // number alone gives "456".
                            string TelCom = "";
                            if (drs[0]["联系电话"] != DBNull.Value)
                            {
                                TelCom += drs[0]["联系电话"].ToString() + " ";
                            }
                            if (drs[0]["手机电话"] != DBNull.Value)
                            {
                                TelCom += drs[0]["手机电话"].ToString();
                            }
                            reportParameter[6] = new ReportParameter("会员电话", TelCom);
                            if (drs[0]["邮政地址"] == DBNull.Value)
                            {
                                reportParameter[7] = new ReportParameter("会员地址", "");
                            }
                            else
                            {
                                reportParameter[7] = new ReportParameter("会员地址", drs[0]["邮政地址"].ToString());
                            }
                        }
                        else
                        {
                            reportParameter[6] = new ReportParameter("会员电话", "");
                            reportParameter[7] = new ReportParameter("会员地址", "");
                        }
                    }
                    else
                    {
                        reportParameter[6] = new ReportParameter("会员电话", "");
                        reportParameter[7] = new ReportParameter("会员地址", "");
                    }
                }
                else
                {
                    reportParameter[6] = new ReportParameter("会员电话", "");
                    reportParameter[7] = new ReportParameter("会员地址", "");
                }
            }

            // The amount is formatted with two decimals and then converted to the uppercase
            // Chinese amount text shown beside the figure.
            reportParameter[8] = new ReportParameter("金额大写", ClassLibraryCommon.Money.GetCnString(prepaidMoney.ToString("0.00")));
            reportParameter[9] = new ReportParameter("金额", prepaidMoney.ToString("0.00"));
            // The summary slot carries the LastBalance text. The prepaid path passes "".
            reportParameter[10] = new ReportParameter("摘要", LastBalance);
            reportParameter[11] = new ReportParameter("电话", ClassLibraryData.ClassStaticData.SystemParameter.CompanyTel);
            reportParameter[12] = new ReportParameter("地址", ClassLibraryData.ClassStaticData.SystemParameter.CompanyAddress);
            ClassLibraryUserInfo.ClassUserInfo userInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            reportParameter[13] = new ReportParameter("制单人", userInfo.StaffName);
            reportParameter[14] = new ReportParameter("经手人", userInfo.StaffName);

            // The form is kept in the frmMemberPrepaidPrint field only for the print call. Its
            // report viewer's LocalReport is printed in the current bill mode, and the field is
            // then set back to null.
            this.frmMemberPrepaidPrint = new FrmMemberPrepaidPrint(reportParameter);
            ClassLibraryCommon.PrintReport frmPrintBill = new ClassLibraryCommon.PrintReport();
            frmPrintBill.printReport(frmMemberPrepaidPrint.reportViewer.LocalReport, POSParameters.POSBillMode);
            this.frmMemberPrepaidPrint = null;
        }
        /// <summary>
        /// 加载POS销售信息
        /// </summary>
        /// <param name="UserID">用户编号</param>
        /// <param name="SellID">销售单编号</param>
        /// <param name="POSSellDS">返回的结果数据集</param>
        /// <param name="errorMessage">返回的错误消息</param>
        /// <returns></returns>
        private bool LoadPOSSell(string UserID, string SellID, ref System.Data.DataSet POSSellDS, ref string errorMessage)
        {
            bool Flag = false;
            System.Data.OleDb.OleDbConnection MyConn = new OleDbConnection(ClassLibraryData.ClassStaticData.LocalConnectionString);
            // OleDb binds "?" placeholders by position, so the two parameters must be added in the
            // order user ID then bill number. Their names are not used for matching. Rows come
            // back in 单内序号 order.
            System.Data.OleDb.OleDbDataAdapter MyDA = new OleDbDataAdapter("SELECT * FROM POS销售信息 WHERE 用户编号=? AND 销售单编号=? ORDER BY 单内序号", MyConn);
            // Null IDs are replaced with empty strings before binding.
            MyDA.SelectCommand.Parameters.AddWithValue("@UserID", UserID ?? "");
            MyDA.SelectCommand.Parameters.AddWithValue("@SellID", SellID ?? "");
            try
            {
                this.DS.Clear();
                // Fill opens and closes the connection itself. Flag becomes true only when Fill
                // completes without throwing.
                MyDA.Fill(POSSellDS);
                Flag = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                // Only OleDbException is caught. Each provider error's index, message and source
                // is appended, followed by the error code; any other exception reaches the caller.
                for (int I = 0; I < Ex.Errors.Count; I++)
                {
                    errorMessage += "Index #" + I + "\nMessage: " + Ex.Errors[I].Message + "\nSource: " + Ex.Errors[I].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：0604301725。本地数据库操作失败。\n";
            }
            return Flag;
        }


        #region　可挂单销售

        #region 单击“恢复”

        /// <summary>
        /// 单击“恢复”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResume_Click(object sender, EventArgs e)
        {
            // As with the other handlers, resuming runs only when the button itself holds focus.
            if (this.buttonResume.Focused)
            {
                ResumeHungUpBill();
            }
        }
        /// <summary>
        /// 恢复挂单
        /// </summary>
        private void ResumeHungUpBill()
        {
            FormChooseHungUpSellID FCHUSID = new FormChooseHungUpSellID(POSRunningState.UserID, this, POSRunningState.StaffName);
            // Only a Yes result from the chooser reloads the bill details. Any other result keeps
            // the current bill on screen.
            if (FCHUSID.ShowDialog(this) == DialogResult.Yes)
            {
                this.RefreshBillDetail();
            }
            // Whatever the outcome, the merchandise code box is selected and focused so scanning
            // can continue.
            this.textBoxMerchandiseCode.SelectAll();
            this.textBoxMerchandiseCode.Focus();
        }
        #endregion
        #endregion

        #region 单击“交班”

        /// <summary>
        /// 单击“交班”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHandOver_Click(object sender, EventArgs e)
        {
            // Hand-over needs explicit confirmation. The steps then run in a fixed order: check
            // for hung-up bills, insert the hand-over record, flag the bills.
            if (ClassLibraryData.ClassStaticData.ShowMessage(this, "您确实是要交班吗？", "请确认交班操作", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string ErrorMessage = "";

                // Errors are detected through the error text, not through the return value,
                // because Flag only answers whether a hung-up bill exists.
                bool Flag = this.ExistHungUp(ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    if (!Flag)
                    {
                        // The record is inserted before the bills are flagged. If flagging fails,
                        // the inserted record remains and the label does not change to 已交班.
                        if (this.SaveHandOverInfo(ref ErrorMessage))
                        {
                            if (this.SetHandOverState(ref ErrorMessage))
                            {
                                this.labelHandOver.Text = "已交班";
                                if (ClassLibraryData.ClassStaticData.ShowMessage(this, "交班成功。如果您不再使用本系统的其它功能，请您退出系统。下一班次售货员需要重新登录。\n是否退出系统？", "交班成功", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    this.Close();
                                }
                                else
                                {
                                    this.buttonDailyCollect.Focus();
                                }
                            }
                            else
                            {
                                ErrorMessage = ErrorMessage + "错误代码：0504270856。设置交班状态失败。\n";
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "设置交班状态失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0504270855。保存交班记录失败。\n";
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "保存交班记录失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // Any unsettled bill for this operator blocks hand-over, and focus moves
                        // to Resume so that bill can be dealt with.
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "系统中还有被挂单的销售单，现在不能交班，请先处理所有被挂单的销售单（将其结账、赊账或删除）。", "有未完成工作不能交班", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.buttonResume.Focus();
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0504270853。检查销售单结账状态失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查销售单结账状态失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 是否有被挂单
        /// </summary>
        /// <param name="errorMessage">返回的错误消息</param>
        /// <returns>是否存在挂单</returns>
        private bool ExistHungUp(ref string errorMessage)
        {
            // Looks for any row in "POS销售单基本信息" with the current user, this POS, this operator and
            // 结账状态 "未结账", which marks a hung-up bill.
            bool Flag = ClassLibraryCommon.ClassDatabase.LocalDataExist(ClassLibraryData.ClassStaticData.LocalConnectionString, "POS销售单基本信息", "用户编号", POSRunningState.UserID, "POS机编号", POSParameters.POSID, "结账状态", "未结账", "操作员", POSRunningState.StaffName, ref errorMessage);
            return Flag;
        }
        /// <summary>
        /// 新增交班记录
        /// </summary>
        /// <param name="UserID">用户编号</param>
        /// <param name="HandOverID">交班单编号</param>
        /// <param name="POSID">POS机编号</param>
        /// <param name="HandOverDate">交班日期</param>
        /// <param name="HandOverStaff">交班售货员</param>
        /// <param name="Manager">接班员工</param>
        /// <param name="TotalMoney">总销售额</param>
        /// <param name="GatherMoney">结账销售额</param>
        /// <param name="DueMoney">赊账销售额</param>
        /// <param name="Memo">备注</param>
        /// <param name="errorMessage">返回的错误消息</param>
        /// <returns>是否成功</returns>
        private bool AddHandOverInfo(string UserID, string HandOverID, string POSID, DateTime HandOverDate, string HandOverStaff, string Manager, decimal TotalMoney, decimal GatherMoney, decimal DueMoney, string Memo, ref string errorMessage)
        {
            bool Flag = false;
            try
            {
                System.Data.OleDb.OleDbConnection MyCon = new OleDbConnection(ClassLibraryData.ClassStaticData.LocalConnectionString);
                // The ten "?" placeholders are bound by position, so the AddWithValue calls must
                // keep this column order. 是否已记账 is always written as '否'.
                System.Data.OleDb.OleDbCommand MyCom = new OleDbCommand("INSERT INTO POS交班记录 ( 用户编号, POS交班单编号, POS机编号, 交班日期, 交班收款员, 接班员工, 总销售额, 结账销售额, 赊账销售额, 备注, 是否已记账 ) VALUES ( ?,?,?,?,?,?,?,?,?,?,'否' )", MyCon);
                MyCom.Parameters.AddWithValue("@UserID", UserID ?? "");
                MyCom.Parameters.AddWithValue("@HandOverID", HandOverID ?? "");
                MyCom.Parameters.AddWithValue("@POSID", POSID ?? "");
                // The date is bound as text using the current culture's default format, not as a
                // DateTime value.
                MyCom.Parameters.AddWithValue("@HandOverDate", HandOverDate.ToString());
                MyCom.Parameters.AddWithValue("@HandOverStaff", HandOverStaff ?? "");
                MyCom.Parameters.AddWithValue("@Manager", Manager ?? "");
                MyCom.Parameters.AddWithValue("@TotalMoney", TotalMoney);
                MyCom.Parameters.AddWithValue("@GatherMoney", GatherMoney);
                MyCom.Parameters.AddWithValue("@DueMoney", DueMoney);
                MyCom.Parameters.AddWithValue("@Memo", Memo ?? "");
                MyCom.Connection.Open();
                MyCom.ExecuteNonQuery();
                MyCom.Connection.Close();
                Flag = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                // Only OleDbException is caught. Provider errors are listed and followed by the
                // insert error code, and Flag stays false.
                for (int I = 0; I < Ex.Errors.Count; I++)
                {
                    errorMessage += "Index #" + I + "\nMessage: " + Ex.Errors[I].Message + "\nSource: " + Ex.Errors[I].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：0504271021。新增交班记录失败。\n";
            }
            return Flag;
        }

        /// <summary>
        /// 保存交班信息
        /// </summary>
        /// <param name="errorMessage">返回的错误消息</param>
        /// <returns>是否保存成功</returns>
        private bool SaveHandOverInfo(ref string errorMessage)
        {
            bool Flag = false;
            decimal TotalMoney = new decimal();
            decimal GatherMoney = new decimal();
            decimal DueMoney = new decimal();

            // GetHandOverSummary fills the total, settled and on-credit sales for the shift. If it
            // fails, nothing is inserted and its error text gets this method's code appended.
            if (this.GetHandOverSummary(ref TotalMoney, ref GatherMoney, ref DueMoney, ref errorMessage))
            {
                // The new ID is derived from the largest existing hand-over ID. Empty errorMessage
                // is the success test, so callers must pass it in empty, as the hand-over button
                // does.
                string MaxID = this.GetMaxHandOverID(ref errorMessage);
                string NewHandOverID = "";
                if (errorMessage == "")
                {
                    // Takes the 6 characters that follow the POS ID prefix as the running number.
                    // Example: POSID "P01" and MaxID "P01000041" give "000041", which is 41.
                    long s = long.Parse(MaxID.Substring(this.POSParameters.POSID.Length, 6));
                    s++;
                    // The next number is zero-padded to six digits after the POS ID, so 41 becomes
                    // "P01000042".
                    NewHandOverID = this.POSParameters.POSID + s.ToString("000000");
                    System.DateTime HandOverDate = System.DateTime.Now;
                    string HandOverStaff = this.POSRunningState.StaffName;
                    // The manager and memo are stored as the literal "未设置" because this path
                    // collects neither.
                    string Manager = "未设置";
                    string Memo = "未设置";
                    if (AddHandOverInfo(this.POSRunningState.UserID, NewHandOverID, this.POSParameters.POSID, HandOverDate, HandOverStaff, Manager, TotalMoney, GatherMoney, DueMoney, Memo, ref errorMessage))
                    {
                        Flag = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + "错误代码：0504271134。新增交班信息失败。\n";
                    }
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0504271114。获得交班单编号失败。\n";
                }
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0504271104。获得本班次的销售信息汇总失败。\n";
            }
            return Flag;
        }
        /// <summary>
        /// 设置交班状态为已交班
        /// </summary>
        /// <param name="errorMessage">返回的错误消息</param>
        /// <returns>是否设置成功</returns>
        private bool SetHandOverState(ref string errorMessage)
        {
            // Sets 是否已交班 to "是" on every bill of this user, POS and operator. Because of the
            // earlier check, none of them are still unsettled at this point.
            bool Flag = ClassLibraryCommon.ClassDatabase.LocalUpdate(ClassLibraryData.ClassStaticData.LocalConnectionString, "POS销售单基本信息", "用户编号", POSRunningState.UserID, "POS机编号", POSParameters.POSID, "操作员", POSRunningState.StaffName, "是否已交班", "是", ref errorMessage);
            return Flag;
        }

        #endregion
    }
}
