/*
 * Handles the POS main form's cashier actions: locking the till, stock lookup, uploading local
 * sales and accounting, checkout, opening the cash drawer, receipt printing and the status-bar
 * advert link. Checkout runs an optional salesperson choice, then the payment dialog, then
 * printing, drawer opening, the change display and a fresh sale. Uploading first checks for held
 * sales and only pushes local data when none remain and that check reported no error. Local
 * database setup copies a template file and stamps a version row, which later starts compare
 * against the expected version. Many handlers act only when their button has focus, so code that
 * calls them directly focuses the button first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    public partial class FormPOSMain : System.Windows.Forms.Form
    {
        //锁定收银台
        private void buttonLock_Click(object sender, System.EventArgs e)
        {
            // The handler does nothing unless the button has focus, so a caller that invokes it
            // from code must focus the button first.
            if (buttonLock.Focused)
            {
                // The lock dialog gets the logged-in staff password and is shown modally, so the
                // main form stays blocked until it closes.
                FormLock DLGFormLock = new FormLock(POSRunningState.StaffPassword);
                DLGFormLock.ShowDialog();
            }
        }

        //查询商品库存
        private void buttonCheckMerchandiseStorage_Click(object sender, System.EventArgs e)
        {
            if (buttonCheckMerchandiseStorage.Focused)
            {
                string merchandiseID = operatingMerchandiseID;
                // The item being entered is passed only when its name state is exactly "有效";
                // otherwise an empty ID is passed and the stock dialog opens with no item chosen.
                if (merchandiseNameState != "有效")
                {
                    merchandiseID = "";
                }
                // The stock query is limited to the configured warehouse.
                FormCheckMerchandiseStorage DLGFormCheckMerchandiseStorage = new FormCheckMerchandiseStorage(POSParameters.Warehouse, merchandiseID);
                DLGFormCheckMerchandiseStorage.ShowDialog();
            }
        }

        //上传【本地销售信息表】
        public bool UploadSellInfoAndAccount(ref string errorMessage)
        {
            // Returns true only when no held sales exist, the held-sale check left errorMessage
            // empty and the upload call succeeds; every other path shows a message and returns
            // false.
            bool returnBool = false;
            // The wait form is shown before the checks and hidden on each branch before any
            // message box appears, so it never covers the message.
            ClassWaitMessage waitForm = new ClassWaitMessage("正在上传销售数据，请稍候......");
            waitForm.Show();
            // ExistHungUp gives false both when there are no held sales and when its check fails;
            // the errorMessage test below tells these two cases apart, so the caller must pass in
            // an empty errorMessage.
            if (ExistHungUp(ref errorMessage) == false)
            {
                //==============================================
                if (errorMessage == "")
                {
                    // One call uploads the local sales data and posts it to the accounts, keyed by
                    // user, POS and warehouse; on failure it writes its reason into errorMessage.
                    if (ClassStaticData.POS.UploadLocalDataAndAccounting(ClassStaticData.LocalConnectionString, POSRunningState.UserID, POSParameters.POSID, POSParameters.Warehouse, ref errorMessage))
                    {
                        // The label and button colour switch to the uploaded look; UploadSellData
                        // sets the pending look before calling here.
                        this.labelUpLoad.Text = "已上传销售数据";
                        this.buttonUpload.ForeColor = System.Drawing.Color.Black;
                        returnBool = true;
                        waitForm.Hide();
                    }
                    else
                    {
                        waitForm.Hide();
                        // The fixed error text is appended after whatever the upload call wrote,
                        // so the substring checks below still see the first message.
                        errorMessage = errorMessage + "错误代码：0505031429。上传销售记录失败。请您检查是否连通已经网络，再试一次。\n";
                        // Connection-failure phrases get a plain network hint and an
                        // invalid-identity phrase gets an account hint; anything else shows the
                        // whole accumulated error text.
                        if (errorMessage.IndexOf("基础连接已经关闭") >= 0 || errorMessage.IndexOf("无法分析主机名") >= 0)
                        {
                            ClassStaticData.ShowMessage(this, "无法连接网络服务器，可能是网络连接中断或故障。请确认已连接Internet网，并重试。", "上传销售数据失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        else if (errorMessage.IndexOf("用户身份无效") >= 0)
                        {
                            ClassStaticData.ShowMessage(this, "您的用户身份无效。\n\n如果您用其它生财宝系统修改了密码，请退出系统重新登录。\n\n如果您没有修改过密码，请向管理员咨询。\n\n如果您怀疑您的账号被盗，请联系云泰公司客户服务部门（使用“A-F11客服在线聊”功能）。", "上传销售数据失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, errorMessage, "上传销售记录失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    waitForm.Hide();
                    // Reached when the held-sale check itself failed, so its own error text is
                    // shown instead of the held-sale notice.
                    ClassStaticData.ShowMessage(this, "在上传销售数据之前需要确认是否还有尚未结账的销售单。\n\n在检查销售单结账状态时发生错误，请参考以下错误信息：\n\n" + errorMessage, "检查销售单结账状态失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                waitForm.Hide();
                ClassStaticData.ShowMessage(this, "系统里还有被挂单的销售单，上传销售数据之前必须先将这些挂单的销售单处理完（结账、赊账或删除）。", "不能上传销售数据，请先处理挂单", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                // Focus moves to the resume button so the cashier can go straight to the held
                // sales.
                this.buttonResume.Focus();
            }
            return returnBool;
        }

        //上传【销售数据】
        private void buttonUpload_Click(object sender, System.EventArgs e)
        {
            if (buttonUpload.Focused)
            {
                // Passing true makes a successful upload end with the cash-handover, quit or stay
                // prompt.
                UploadSellData(true);
            }
        }
        /// <summary>
        /// Returns true only when quit is false and an upload really succeeded; with quit true the
        /// result stays false even on success, and it is also false when nothing needed uploading.
        /// </summary>
        private bool UploadSellData(bool quit)
        {
            bool returnBool = false;
            string errorMessage = "";
            // A non-empty errorMessage means the upload state could not be read, and then
            // dataUploaded is ignored.
            bool dataUploaded = GetUpLoadState(ref errorMessage);
            if (errorMessage == "")
            {
                if (dataUploaded)
                {
                    this.labelUpLoad.Text = "已上传销售数据";
                    this.buttonUpload.ForeColor = System.Drawing.Color.Black;
                    ClassStaticData.ShowMessage(this, "现在没有需要上传的销售数据。", "不需要上传", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    this.buttonQuit.Focus();
                }
                else
                {
                    this.labelUpLoad.Text = "未上传销售数据";
                    // The red pending colour is skipped for the POS ID "PRA"; the label text still
                    // changes.
                    if (POSParameters.POSID != "PRA")
                    {
                        this.buttonUpload.ForeColor = System.Drawing.Color.Red;
                    }
                    // errorMessage is still empty here because the state check succeeded, which
                    // UploadSellInfoAndAccount needs: it reads a non-empty message as a failed
                    // held-sale check.
                    if (UploadSellInfoAndAccount(ref errorMessage))
                    {
                        if (quit)
                        {
                            DialogResult result;
                            // Yes runs HandOverCash, No closes the form, and Cancel or closing the
                            // box does nothing, so the cashier stays in the form.
                            result = ClassStaticData.ShowMessage(this, "上传销售数据成功。\n\n您现在是否需要结营业款？\n\n如果要结营业款，请选择“是”；如果要退出生财宝系统，请选择“否”；如果需要返回生财宝系统，请选择“取消”。", "是否结营业款", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                HandOverCash();
                            }
                            else if (result == DialogResult.No)
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            returnBool = true;
                        }
                    }
                }
            }
            else
            {
                // The state check failed, so the upload is not tried and the reading error is
                // shown.
                ClassStaticData.ShowMessage(this, errorMessage, "检查销售数据上传状态失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return returnBool;
        }

        //==========
        public void ShowAD(string Text, string TextColor, string Link)
        {
            this.toolStripStatusLabelAD.Text = Text;
            // Only the exact words "红" and "蓝" choose red and blue; any other value, including
            // empty, gives black.
            if (TextColor == "红")
            {
                this.toolStripStatusLabelAD.ForeColor = Color.Red;
            }
            else if (TextColor == "蓝")
            {
                this.toolStripStatusLabelAD.ForeColor = Color.Blue;
            }
            else
            {
                this.toolStripStatusLabelAD.ForeColor = Color.Black;
            }
            CurrentLink = Link;
        }
        /// <summary>
        /// Puts back the default banner in red and points CurrentLink at NonLinkPage, so a later
        /// click opens that page and not the last advert's link.
        /// </summary>
        public void HideAD()
        {
            this.toolStripStatusLabelAD.Text = "生财宝  全心全意为小商户服务";
            this.toolStripStatusLabelAD.ForeColor = Color.Red;
            CurrentLink = NonLinkPage;
        }

        //超级链接面板
        private void statusStripAD_Resize(object sender, System.EventArgs e)
        {
            // The label stays 20 pixels narrower than the strip; for example, an 800-pixel strip
            // gives a 780-pixel label.
            this.toolStripStatusLabelAD.Width = this.statusStripAD.Width - 20;
        }
        private void toolStripStatusLabelAD_MouseEnter(object sender, System.EventArgs e)
        {
            //光标形状改变
            this.Cursor = Cursors.Hand;
        }
        private void toolStripStatusLabelAD_MouseLeave(object sender, System.EventArgs e)
        {
            //光标形状改变
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Opens the current link by starting iexplore.exe with the link as its argument.
        /// </summary>
        private void toolStripStatusLabelAD_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
            myProcess.StartInfo.FileName = "iexplore.exe";
            if (CurrentLink.ToUpper().IndexOf("HTTP://") >= 0)
            {
                myProcess.StartInfo.Arguments = CurrentLink;
            }
            else
            {
                myProcess.StartInfo.Arguments = "http://" + CurrentLink;
            }
            myProcess.Start();
        }

        //打开钱箱
        public void buttonOpenMoneyBox_Click(object sender, System.EventArgs e)
        {
            // Runs only when the button has focus and a drawer command is configured; checkout
            // focuses this button before calling here, because otherwise the call would do
            // nothing.
            if (buttonOpenMoneyBox.Focused == true && POSParameters.openCommandString != "")
            {
                try
                {
                    //使用打印设备发送到打印机
                    Microsoft.Win32.SafeHandles.SafeFileHandle printerHandle = null;
                    // The command is written to the "PRN" device opened for writing with
                    // CreateFile, so the bytes go out through the printer port.
                    IntPtr printerHandleInt = CreateFile("PRN", System.IO.FileAccess.Write, System.IO.FileShare.Write, 0, System.IO.FileMode.Open, 0, System.IntPtr.Zero);
                    // The handle is wrapped with ownsHandle true, so closing the writer also
                    // releases it.
                    printerHandle = new Microsoft.Win32.SafeHandles.SafeFileHandle(printerHandleInt, true);
                    StreamWriter printerStreamWriter = new StreamWriter(new FileStream(printerHandle, FileAccess.Write), System.Text.Encoding.GetEncoding(28591));
                    string commandString = "";
                    // The command is split on splictChar and empty pieces are dropped; a piece
                    // that is a valid integer becomes the character with that code, and any other
                    // piece is copied as text. For example, the pieces "7", "A" and "65" give the
                    // character with code 7, then "A", then code 65.
                    string[] printCommand = POSParameters.openCommandString.Split(POSParameters.splictChar, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < printCommand.Length; i++)
                    {
                        if (ClassData.IsValidInteger(printCommand[i]) == true)
                        {
                            commandString += Convert.ToChar(int.Parse(printCommand[i]));
                        }
                        else
                        {
                            commandString += printCommand[i];
                        }
                    }
                    printerStreamWriter.Write(commandString);
                    printerStreamWriter.Close();
                    CloseHandle(printerHandleInt);
                }
                catch (System.Exception error)
                {
                    // Device-not-ready errors, found by their phrase in the exception text, get a
                    // power-check hint; any other failure shows the whole exception.
                    string errorMessageString = error.ToString();
                    if (errorMessageString.IndexOf("设备未就绪") >= 0)
                    {
                        ClassStaticData.ShowMessage(this, "打开钱箱失败。请检查是否已经打开打印机的电源。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "错误代码：0707251213。打开钱箱失败！" + error.ToString() , "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        //装载某POS销售单的信息
        private bool LoadPOSSKInfo(string UserID, string SellID, ref DataSet POSSellDS, ref string errorMessage)
        {
            // Fills POSSellDS with the base-info rows of one sale for one user and returns whether
            // the query ran.
            bool successfully = false;
            System.Data.OleDb.OleDbConnection myOleDbConnection = new System.Data.OleDb.OleDbConnection(ClassStaticData.LocalConnectionString);
            // OleDb binds ? placeholders by position, so the parameters must be added in the order
            // user first, then sale ID; their names do not affect binding.
            System.Data.OleDb.OleDbDataAdapter myOleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM POS销售单基本信息 WHERE 用户编号=? AND 销售单编号=?", myOleDbConnection);
            // Null IDs become empty strings, so a value is always bound and such a query just
            // matches no rows.
            myOleDbDataAdapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID ?? "");
            myOleDbDataAdapter.SelectCommand.Parameters.AddWithValue("@SellID", SellID ?? "");
            try
            {
                // The form's own DS dataset is cleared here, not POSSellDS, so Fill adds to
                // whatever rows POSSellDS already holds.
                this.DS.Clear();
                // Fill opens and closes the connection itself because it was closed beforehand.
                myOleDbDataAdapter.Fill(POSSellDS);
                successfully = true;
            }
            catch (System.Data.OleDb.OleDbException OleDbError)
            {
                // Only OleDb errors are caught; each provider error is appended with its index,
                // message and source before the fixed code line, and other exception types reach
                // the caller.
                for (int i = 0; i < OleDbError.Errors.Count; i++)
                {
                    errorMessage += "Index #" + i.ToString()     + "\nMessage: " + OleDbError.Errors[i].Message + "\nSource: "    + OleDbError.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：0707262115。本地数据库操作失败。\n";
            }
            return successfully;
        }

        //处理快捷键
        private void FormPOSMain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A ';' is swallowed and moves focus to the member box through SetCustomFocus, except
            // when the code box is active and CodeType is "Merchandise"; then it is typed as
            // normal.
            if (e.KeyChar == ';')
            {
                if (this.ActiveControl != this.textBoxMerchandiseCode || CodeType != "Merchandise")
                {
                    e.Handled = true;
                    SetCustomFocus();
                }
            }
            else if (e.KeyChar == '\\')
            {
                // A '\' is always swallowed; it opens the memo box only while checkout is enabled
                // and a detail row is current.
                e.Handled = true;
                if (this.buttonCheckOut.Enabled == true)
                {
                    // CurrentCellAddress.Y is -1 when no cell is current, so this test means an
                    // item row is selected.
                    if (this.dataGridViewDetail.CurrentCellAddress.Y >= 0)
                    {
                        if (this.textBoxMerchandiseMemo.Visible == false)
                        {
                            this.textBoxMerchandiseMemo.Enabled = true;
                            this.textBoxMerchandiseMemo.Visible = true;
                            this.textBoxMerchandiseMemo.ReadOnly = false;
                            // The grid shrinks by the memo box height minus one pixel only when
                            // the box is first shown, so pressing the key again does not shrink it
                            // twice.
                            this.dataGridViewDetail.Height = this.dataGridViewDetail.Height - (this.textBoxMerchandiseMemo.Height - 1);
                        }
                        if (this.textBoxMerchandiseMemo.Text.Trim() == "")
                        {
                            // An empty memo gets hint text, which SelectAll then highlights, so
                            // typing replaces it.
                            this.textBoxMerchandiseMemo.Text = "请在这里输入关于当前商品的备注信息";
                        }
                        this.textBoxMerchandiseMemo.SelectAll();
                        this.textBoxMerchandiseMemo.Focus();
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "“\\”键是输入销售商品备注的专用键。\n\n如果您就是要输入商品备注，请您先选中需要输入备注的商品，再按“\\”健。", "操作无效", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        //会员输入框按键处理
        private void textBoxCustom_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Question marks of both widths and the full-width semicolon are blocked in the member
            // box; the half-width ';' is not blocked here.
            if (e.KeyChar == '?' || e.KeyChar == '？' || e.KeyChar == '；')
            {
                e.Handled = true;
            }
            else
            {
                // Enter sends focus back to the merchandise code box with its text selected, ready
                // for the next item.
                if (e.KeyChar == '\r')//回车
                {
                    this.textBoxMerchandiseCode.SelectAll();
                    this.textBoxMerchandiseCode.Focus();
                }
            }
        }

        //保持自动列宽
        private void dataGridViewDetail_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Layoutting stops re-entry: ResizeDataGridView changes column widths, which raises
            // this event again, and the flag makes those nested calls do nothing.
            if (this.Layoutting == false)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewDetail);
                this.Layoutting = false;
            }
        }

        private void dataGridViewDetail_Resize(object sender, System.EventArgs e)
        {
            // Resizing is skipped while the form is minimized; the flag keeps the width changes it
            // causes from starting a second resize.
            if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewDetail);
                this.Layoutting = false;
            }
        }

        private void dataGridViewDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // The flag around the call keeps the column-width handler from resizing again for each
            // width change this causes.
            this.Layoutting = true;
            ClassInterface.ResizeDataGridView(ref dataGridViewDetail);
            this.Layoutting = false;
        }

        private void dataGridViewDetail_ColumnRemoved(object sender, DataGridViewColumnEventArgs e)
        {
            this.Layoutting = true;
            ClassInterface.ResizeDataGridView(ref dataGridViewDetail);
            this.Layoutting = false;
        }

        //结账
        private void buttonCheckOut_Click(object sender, System.EventArgs e)
        {
            if (this.buttonCheckOut.Focused == true)
            {
                // Checkout needs at least one detail row; an empty grid shows a message and sends
                // focus back to the code box.
                if (this.dataGridViewDetail.RowCount > 0)
                {
                    bool needSales = true;
                    // When the inputSales setting is "是", the salesperson dialog must set
                    // inputedStaffName; an empty name or a failed database update stops checkout
                    // before payment.
                    if (POSParameters.inputSales == "是")
                    {
                        FormChooseSales formSa = new FormChooseSales(this);
                        formSa.ShowDialog(this);
                        //=============
                        if (inputedStaffName != "")
                        {
                            if (UpdateSellBaseInfoSales(inputedStaffName) == true)
                            {
                                needSales = true;
                            }
                            else
                            {
                                needSales = false;
                            }
                        }
                        else
                        {
                            needSales = false;
                        }
                    }
                    //=============
                    if (needSales == true)
                    {
                        decimal totalNeedMoney = 0;
                        totalNeedMoney = GetTotalMoney();
                        // The payment dialog gets the sale total from GetTotalMoney plus the price
                        // permissions, member status, the member box text and the prepaid balance;
                        // only a Yes result counts as paid.
                        FormPOSPayment DLGFormPOSPayment = new FormPOSPayment(this, totalNeedMoney, POSParameters.AllowModifyPrice, ClassStaticData.SystemParameter.AllowLowThanMinPrice, IsMemberBuying, this.textBoxCustom.Text.Trim(), CurrentMemberPrepaidBalance);
                        if (DLGFormPOSPayment.ShowDialog(this) == DialogResult.Yes)
                        {
                            //打印销售清单
                            if (POSParameters.AutoPrintList)
                            {
                                PrintBill();
                            }
                            //自动打开钱箱
                            if (POSParameters.openCommandString != "")
                            {
                                // The drawer handler acts only when its button has focus, so focus
                                // is set before it is called directly.
                                this.buttonOpenMoneyBox.Focus();
                                this.buttonOpenMoneyBox_Click(sender, e);
                            }
                            //==================================
                            SetOperationState();
                            //==================================
                            if (ClassStaticData.POSPaymentChangeMoney != 0)
                            {
                                FormPOSPaymentChange DLGFormPOSPaymentChange = new FormPOSPaymentChange(ClassStaticData.POSPaymentGatherMoney, ClassStaticData.POSPaymentCustomPaiedMoney, ClassStaticData.POSPaymentChangeMoney, this.OperatingMode);
                                DLGFormPOSPaymentChange.ShowDialog();
                            }
                            // As with the drawer, focus is set first and then the new-customer
                            // handler is called, which follows each completed payment.
                            this.buttonNewCustom.Focus();
                            this.buttonNewCustom_Click(sender, e);
                        }
                        else
                        {
                            //刷新商品明细
                            RefreshDetail(this.textBoxSellID.Text.Trim());
                            // When payment is not confirmed the sale stays open, its details are
                            // reloaded, and the cashier goes back to the code box.
                            this.textBoxMerchandiseCode.SelectAll();
                            this.textBoxMerchandiseCode.Focus();
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "您尚未销售任何商品，不能结账。", "操作无效", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    this.textBoxMerchandiseCode.SelectAll();
                    this.textBoxMerchandiseCode.Focus();
                }
            }
        }

        //更新POS销售单【收款员】
        private bool UpdateSellBaseInfoSales(string sales)
        {
            bool returnBool = false;
            string errorMessage = "";
            // Writes the chosen name into the 收款员 column of the base-info row keyed by user and
            // sale ID; on failure the error is shown and false is returned, which stops checkout.
            if (ClassDatabase.LocalUpdate(ClassStaticData.LocalConnectionString, "POS销售单基本信息", "用户编号", this.POSRunningState.UserID, "销售单编号", this.textBoxSellID.Text.Trim(), "收款员", sales.Trim(), ref errorMessage) == true)
            {
                returnBool = true;
            }
            else
            {
                ClassStaticData.ShowMessage(this, "更新营业员信息时发生错误，请参考以下错误信息：\n\n" + errorMessage, "更新营业员信息失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return returnBool;
        }

        //根据产品编码确定产品
        private void textBoxMerchandiseCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;//阻止【Windows默认的消息音】
                string inputValue = this.textBoxMerchandiseCode.Text.Trim();
                //=================================
                string checkErrorMessage = "";
                // Input longer than 200 characters is rejected with a message and left selected;
                // other input goes on to PressEnterInMerchandiseCode.
                ClassData.CheckStringLength(inputValue, 200, "商品编码/数量", ref checkErrorMessage);
                if (checkErrorMessage == "")
                {
                    PressEnterInMerchandiseCode();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, checkErrorMessage, "商品编码/数量", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.textBoxMerchandiseCode.SelectAll();
                    this.textBoxMerchandiseCode.Focus();
                }
            }
        }

        //初始化本地数据库文件，返回True表示已经初始化标志
        private bool DatabaseFileExist(string LocalDatabaseFileName, ref string errorMessage)
        {
            // Returns true whenever no exception occurs: a missing file is created from the
            // template, a file with a different version is backed up and replaced, and a file with
            // the same version is kept. Any exception, such as a failed copy or a version that
            // cannot be parsed, returns false and adds the disk hint.
            bool returnBool = false;
            try
            {
                if (System.IO.File.Exists(LocalDatabaseFileName) == false)
                {
                    // The template file is copied into place and then stamped with the current
                    // version.
                    System.IO.File.Copy(POSRunningState.ModelFileName, LocalDatabaseFileName);
                    //=================================================
                    SetLocalDatabaseVersion(LocalDatabaseFileName);
                    //=================================================
                    returnBool = true;
                }
                else
                {
                    // LocalDatabaseInvalidVersion returns false when the versions differ, so this
                    // branch handles an outdated file.
                    if (this.LocalDatabaseInvalidVersion(LocalDatabaseFileName) == false)
                    {
                        //系统对原文件进行备份
                        System.IO.File.Copy(LocalDatabaseFileName, LocalDatabaseFileName + ".BAK", true);
                        System.IO.File.Delete(LocalDatabaseFileName);
                        System.IO.File.Copy(POSRunningState.ModelFileName, LocalDatabaseFileName);
                        //=================================================
                        SetLocalDatabaseVersion(LocalDatabaseFileName);
                        //=================================================
                        returnBool = true;
                        //==========
                        ClassStaticData.ShowMessage(this, "发现了过期的本地数据库文件，系统已经自动将其更新。\n\n系统对原文件进行了备份，文件名为：\n\n" + LocalDatabaseFileName + ".BAK\n\n请妥善保管该文件。", "自动更新文件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Repaints the form after the message box closes.
                        this.Refresh();
                    }
                    else
                    {
                        //不需要操作
                        returnBool = true;
                    }
                }
            }
            catch
            {
                errorMessage = errorMessage + "错误代码：0504041143。初始化本地数据库失败，请检查是否磁盘已满。\n";
            }
            return returnBool;
        }
        //检查版本是否有效（如果本地数据库版本与系统版本不一致，要求更新本地数据库）
        private bool LocalDatabaseInvalidVersion(string LocalDatabaseFileName)
        {
            bool returnBool = true;
            // Both versions are compared as integers, so "07" and "7" count as equal; a stored
            // version that cannot be parsed throws, and DatabaseFileExist catches that as a
            // failure.
            if (int.Parse(GetLocalDatabaseVersion(LocalDatabaseFileName)) != int.Parse(ClassStaticData.LocalDatabaseVersion))
            {
                returnBool = false;
            }
            return returnBool;
        }

        //给文件盖上版本戳
        public bool SetLocalDatabaseVersion(string LocalDatabaseFileName)
        {
            // Opens the given file directly with the Jet provider and the password from GetDBPWD,
            // then inserts the version row with the current version; any failure is swallowed and
            // gives false.
            bool SET_BOOL = false;
            string PWD = ClassData.GetDBPWD();
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + LocalDatabaseFileName + ";Jet OLEDB:Database Password=" + PWD;
            try
            {
                System.Data.OleDb.OleDbConnection myOleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
                // The version is joined into the SQL without quotes, so it is stored as a number.
                System.Data.OleDb.OleDbCommand myOleDbCommand = new System.Data.OleDb.OleDbCommand("Insert Into 本地参数 Values('本地数据库版本', " + ClassStaticData.LocalDatabaseVersion + ")", myOleDbConnection);
                myOleDbConnection.Open();
                myOleDbCommand.ExecuteNonQuery();
                myOleDbCommand.Connection.Close();
                //==============
                SET_BOOL = true;
            }
            catch
            {
            }
            return SET_BOOL;
        }
        //获得数据库版本
        private string GetLocalDatabaseVersion(string FileName)
        {
            // Reads the 参数值 of the 本地参数 row for the version key from the given file, not from the
            // configured local connection; lookup errors go into a local errorMessage and are not
            // passed on.
            string version = "";
            string errorMessage = "";
            string PWD = ClassData.GetDBPWD();
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + FileName + ";Jet OLEDB:Database Password=" + PWD;
            version = ClassDatabase.LocalSelectData(connectionString, "本地参数", "参数名称", "本地数据库版本", "参数值", ref errorMessage);
            return version;
        }

        /// <summary>
        /// 打印销售单
        /// </summary>
        /// <param name="BillType">单据种类：顾客清单、商家小票</param>
        public void PrintList(string BillType, string memberInfoString, string customInfoString, string customName)
        {
            // Loads the current sale, rebuilds item names by the configured name mode, adds serial
            // numbers, reads the payment totals and hands everything to the other PrintList
            // overload; any exception shows a printer-setup hint.
            try
            {
                string errorMessage = "";
                DataSet printList = new DataSet();
                string sellID = this.textBoxSellID.Text.Trim();
                if (this.LoadPOSSell(POSRunningState.UserID, sellID, ref printList, ref errorMessage) == true)
                {
                    printList = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(printList, ClassStaticData.SystemParameter.MerchandiseNameMode);
                    //===========================================================
                    for (int i = 0; i < printList.Tables[0].Rows.Count; i++)
                    {
                        string forSN = printList.Tables[0].Rows[i]["序列号"].ToString();
                        if (forSN.Length > 0)
                        {
                            // Backslashes in the serial text become spaces and the result is put
                            // in brackets; for example, serials "A1\A2" are added to the name as
                            // "[A1 A2]".
                            forSN = "[" + forSN.Replace("\\", " ") + "]";
                            string merchandiseName = printList.Tables[0].Rows[i]["商品名称"].ToString();
                            printList.Tables[0].Rows[i]["商品名称"] = merchandiseName + forSN.Trim();
                        }
                    }
                    //===========================================================
                    decimal totalCustomMoney = 0;
                    decimal returnMoney = 0;
                    decimal totalAmount = 0;
                    // The three totals start at zero and stay zero when GetPayMoneyInfo finds no
                    // rows or only null sums.
                    if (this.GetPayMoneyInfo(sellID, ref totalCustomMoney, ref returnMoney, ref totalAmount, ref errorMessage) == true)
                    {
                        PrintList(printList, ClassStaticData.SystemParameter.NotShowRetailPrice, BillType, sellID, POSRunningState.StaffName, totalCustomMoney, returnMoney, totalAmount, memberInfoString, customInfoString, customName);
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, errorMessage, "获得结账信息失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    //===========================================================
                }
                else
                {
                    ClassStaticData.ShowMessage(this, errorMessage, "装载POS销售信息失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception error)
            {
                ClassStaticData.ShowMessage(this, "系统在打印单据时发生错误，请参考以下信息：\n\n" + error.Message + "\n\n如果系统中没有安装打印机，请您安装打印机并将其指定为默认打印机。", "打印票据失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        //获得POS销款信息
        private bool GetPayMoneyInfo(string SellID, ref decimal fkMoney, ref decimal returnMoney, ref decimal amountTotal, ref string errorMessage)
        {
            // Sums customer payments and change from the payment table, then sums quantities from
            // the detail table, all for the current user and the given sale; a null sum leaves its
            // ref value unchanged.
            bool returnBool = false;
            try
            {
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(ClassStaticData.LocalConnectionString);
                System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand();
                comm.Connection = conn;
                comm.CommandText = "select sum(顾客付款), sum(找零金额) from POS销售单付款信息 where 用户编号=? and 销售单编号=?";
                comm.Parameters.AddWithValue("@UserID", this.POSRunningState.UserID ?? "");
                comm.Parameters.AddWithValue("@SellID", SellID ?? "");
                comm.Connection.Open();
                System.Data.OleDb.OleDbDataReader READER = comm.ExecuteReader();
                if (READER.Read())
                {
                    if (READER.IsDBNull(0) == false)
                    {
                        // The direct cast needs the provider to return the sum as a decimal; any
                        // other numeric type throws and lands in the catch.
                        fkMoney = (decimal)READER.GetValue(0);
                    }
                    if (READER.IsDBNull(1) == false)
                    {
                        returnMoney = (decimal)READER.GetValue(1);
                    }
                }
                READER.Close();
                // The same command and its two parameters are reused, so this query must keep the
                // user-then-sale placeholder order.
                comm.CommandText = "select sum(销售数量) from POS销售单详细信息 where 用户编号=? and 销售单编号=?";
                object execRetrunImage = comm.ExecuteScalar();
                if (execRetrunImage != null && !Convert.IsDBNull(execRetrunImage))
                {
                    string amount = execRetrunImage.ToString();
                    // Going through ToString and decimal.Parse accepts whichever numeric type the
                    // provider returns for the quantity sum.
                    amountTotal = decimal.Parse(amount);
                }
                comm.Connection.Close();
                returnBool = true;
            }
            catch (System.Exception error)
            {
                // Only the exception message is added, and false is returned.
                errorMessage = errorMessage + error.Message;
            }
            return returnBool;
        }

    }
}
