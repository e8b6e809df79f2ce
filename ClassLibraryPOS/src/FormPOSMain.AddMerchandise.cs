/*
 * Handles the sales loop of the POS main form: resetting the form for the next sale, changing the
 * terminal's parameters, loading terminal settings, and turning text typed into the code box into
 * sale lines. Pressing Enter calls PressEnterInMerchandiseCode, which decides whether the text is
 * a code or a quantity. Codes go through AddMerchandise, which checks the terminal ID, warehouse
 * and sale ID before building the line. Each line is priced by GetSellPrice from the discount box
 * and any member price. It is then appended with quantity 1, and SetFoucsByLowPriceChecking either
 * moves focus on or removes the line again. Shared state lives in form fields such as
 * CurrentDiscount, IsMemberBuying, CurrentMemberLevel, operatingMerchandiseID and CodeType.
 */
using System;
using System.Data;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryBaseInfo;
using ClassLibraryMerchandiseInfo;
using ClassLibraryOperation;
using ClassLibraryAD;
using ClassLibraryReport;
using ClassLibraryHelp;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryMessagerCenter;

namespace ClassLibraryPOS.POS
{
	/// <summary>
	/// 收款机（POS）销售主界面，销售员进行商品销售操作的界面。在本界面中可以制作新的销售单，可以挂起销售单，可以检索并读取未检出的销售单，可以删除已经挂起的销售单。除此之外可以打开商品基本信息数据表，点击录入，可以录入新增商品的编码，点击查询，可以查询已经录入到开始信息数据表中的商品。开需要修改主界面上某个零售的数量、金额等，可以在数据表上单机相应单元格进行修改，修改结束是按回车键。本界面点击统计按钮或按F4键，就会产生一张销售统计单，点击打印按钮或按F12键，就会产生一张销售单。（调用ClassLibraryPOS.POS.FormPOSSellResume和ClassLibraryPOS.POS.FormPOSSell窗体）
	/// </summary>
	public partial class FormPOSMain : Form
	{
		#region 内部函数

		/// <summary>
		/// 销售单被处理结束后的下一个操作。
		/// </summary>
		private void NextCustom()
		{
			// Clears the per-sale member and low-price flags first, so nothing from the finished
			// sale carries over into the next one.
			this.POSRunningState.lowPricePasswordInputted = false;
			this.CustomMonitorUsing = false;
			this.ClearCustomMonitor();
			this.labelMemberInfo.Text = "";
			this.labelMemberInfo.BackColor = this.textBoxCustom.BackColor;
			this.IsMemberBuying = false;
			this.CurrentMemberID = "";
			this.CurrentMemberLevel = "";
			// Credit sales are re-enabled only when the terminal parameters allow them.
			this.buttonOnCredit.Enabled = this.POSParameters.AllowOnCredit;
			// Without a terminal ID or warehouse no sale ID can be generated. The method sends the
			// user to SetPOSID and stops, so no new sale state is set.
			if ((this.POSParameters.POSID == "") || (this.POSParameters.Warehouse == ""))
			{
				SetPOSID();
				return;
			}
			string errorMessage = "";
			// The new sale ID comes from the local database and is keyed by the current user and
			// terminal ID. Any failure is reported through errorMessage rather than the return
			// value, so an empty errorMessage is the success test.
			string newSellID = ClassLibraryData.ClassStaticData.POS.GetNewSellID(ClassLibraryData.ClassStaticData.LocalConnectionString, this.POSRunningState.UserID, this.POSParameters.POSID, ref errorMessage);
			if (errorMessage == "")
			{
				// SetNewCustomState may append its own errors to errorMessage (from ExistHungUp),
				// but these are not shown here.
				SetNewCustomState(newSellID, ref errorMessage);

			}
			else
			{
				// The fixed error code is appended after whatever the database layer reported, so
				// the dialog shows the cause first.
				errorMessage = errorMessage + "错误代码：0504060836。自动生成销售单编号失败。\n";
				ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "自动生成销售单编号失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.buttonNewCustom.Focus();
			}
		}

		/// <summary>
		/// 进入开始一个新销售单状态。
		/// </summary>
		/// <param name="sellID"></param>
		/// <param name="errorMessage"></param>
		private void SetNewCustomState(string sellID, ref string errorMessage)
		{
			// A discount of 100 means full price. GetSellPrice multiplies the retail price by this
			// value over 100, so 100 leaves the price unchanged.
			this.CurrentDiscount = 100;

			// The discount text box is what GetSellPrice actually parses, so it must hold a
			// number. It is reset here together with CurrentDiscount.
			this.textBoxDiscount.Text = "100";
			this.textBoxDiscount.Enabled = true;
			this.textBoxSellID.Text = sellID;
			this.textBoxSellID.Enabled = true;
			this.textBoxCustom.Text = "POS零售客户";
			this.textBoxCustom.Enabled = true;
			this.textBoxPrice.Text = "";
			// Marks the header of the new sale as not yet saved.
			this.SellBaseInfoSaved = false;
			this.labelSum.Text = "总金额：0.00元";
			this.labelSum.ForeColor = Color.Black;
			// Reloads the detail grid for the new sale ID, which normally yields an empty list for
			// a fresh number.
			RefreshDetail(this.textBoxSellID.Text.Trim());
			SetButtonsState(true);
			this.labelReturn.Visible = false;
			this.labelOnCer.Visible = false;
			this.labelGather.Visible = false;
			this.labelMemberPrepaid.Visible = false;
			this.OperatingMode = "销售";
			// The resume button turns red while any suspended sale exists, as a hint that one is
			// waiting to be picked up.
			if (ExistHungUp(ref errorMessage))
				this.buttonResume.ForeColor = Color.Red;
			else
				this.buttonResume.ForeColor = Color.Black;
			this.textBoxMerchandiseMemo.Text = "";
			// The grid is stretched back over the memo box only while the memo is visible. Doing
			// it unconditionally would grow the grid a little more on every new sale.
			if (this.textBoxMerchandiseMemo.Visible)
			{
				this.dataGridViewDetail.Height = this.dataGridViewDetail.Height + this.textBoxMerchandiseMemo.Height - 1;
				this.textBoxMerchandiseMemo.Visible = false;
				this.textBoxMerchandiseMemo.Enabled = false;
				this.textBoxMerchandiseMemo.ReadOnly = true;
			}
			// Focus ends in the code box so the next scan or keystroke starts the new sale.
			this.textBoxMerchandiseCode.Text = "";
			this.textBoxMerchandiseCode.Focus();
		}

		/// <summary>
		/// 设置系统参数。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSystemParameter_Click(object sender, EventArgs e)
		{
			// The dialog opens only when the button itself has focus when the click event fires.
			if (this.buttonSystemParameter.Focused)
			{
				string errorMessage = "";
				// Changing the terminal ID is refused while this user still has sales that are not
				// marked as posted. Those sales would otherwise be filed under the old terminal
				// ID.
				bool UnuploadDataExist = ExistUnuploadData(ref errorMessage);
				if (errorMessage == "")
				{
					if (!UnuploadDataExist)
					{
						// A second user confirmation is required before the parameter dialog
						// opens.
						FormConfirmUser frm = new FormConfirmUser("设置收款机编号");
						if (frm.ShowDialog(this) == DialogResult.OK)
						{
							// FormPOSSystemParameter receives this form and is expected to update
							// POSParameters. The labels are refreshed from POSParameters after the
							// dialog closes.
							FormPOSSystemParameter fmpp = new FormPOSSystemParameter(this);
							fmpp.ShowDialog(this);
							this.labelPOSID.Text = "本机编号：" + this.POSParameters.POSID;
							this.labelWarehouse.Text = this.POSParameters.Warehouse;
							if (errorMessage == "")
							{
								// Both ID counters are resynchronised for the new terminal ID.
								// Each call appends to the same errorMessage, so one check after
								// both catches a failure in either.
								SynchronizationDailyCollectID(ref errorMessage);
								SynchronizationPOSSellID(ref errorMessage);
								if (errorMessage != "")
								{
									// If synchronisation fails, focus is moved to the base-info
									// download button, which the message names as one way to
									// recover.
									ClassLibraryData.ClassStaticData.ShowMessage(this, "使用新的收款机（POS）编号时需要重新设定系统参数，系统在下载这些参数是发生错误，请参看以下信息：\n\n" + errorMessage + "\n\n为了确保账目准确，您必须在正确设置这些参数之后才能开始使用收款机（POS）进行销售。\n\n您可以使用“下载销售用数据”（Ctrl+F3）功能进行设置，也可以退出后重新登录以便系统能够自动的进行设置。", "下载收款机（POS）参数失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									this.buttonDownloadBaseInfo.Focus();
								}
							}
							else
							{
								errorMessage = errorMessage + "错误代码：0504071653。获得本收款机所属仓库失败。\n";
								ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "获得本收款机所属仓库失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								this.buttonSystemParameter.Focus();
							}
							// Whatever the outcome of synchronisation, the buttons are updated to
							// the new online and summary settings, and a fresh sale is started.
							SetParameterState();
							this.buttonNewCustom.Focus();
							this.buttonNewCustom_Click(sender, e);
						}
					}
					else
					{
						// Sends the user to the upload button, because uploading is the only way
						// this check can pass.
						ClassLibraryData.ClassStaticData.ShowMessage(this, "在设置本机的收款机编号之前，需要将本机中的销售数据全部上传。目前本机中还有尚未上传的数据，您现在还不能设置本机的收款机编号。", "设置收款机编号失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.buttonUpload.Focus();
					}
				}
				else
				{
					// This branch is reached when the un-uploaded-data query itself failed.
					// Nothing is changed in that case.
					ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "检查销售数据失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// 设置收款机配置状态。
		/// </summary>
		private void SetParameterState()
		{
			// The summary button follows the POSShowSummary setting directly.
			if (this.POSParameters.POSShowSummary)
			{
				this.buttonPOSSummary.Enabled = true;
			}
			else
			{
				this.buttonPOSSummary.Enabled = false;
			}
			// In online mode the daily-collect button is disabled. The check-out and upload hint
			// labels are drawn in the standard control colour so they fade from view. Offline mode
			// shows them in normal text colour.
			if (this.POSParameters.POSOnline)
			{
				this.labelOnlineState.Text = "本机当前状态：在线销售";
				this.buttonDailyCollect.Enabled = false;
				this.labelCheckOut.ForeColor = SystemColors.Control;
				this.labelUpLoad.ForeColor = SystemColors.Control;
			}
			else
			{
				this.labelOnlineState.Text = "本机当前状态：离线销售";
				this.buttonDailyCollect.Enabled = true;
				this.labelCheckOut.ForeColor = SystemColors.ControlText;
				this.labelUpLoad.ForeColor = SystemColors.ControlText;
			}
			// The chat state is refreshed last, after the online and offline state has been set.
			SetChatState();
		}

		/// <summary>
		/// 判断是否存在没有上传的销售数据。
		/// </summary>
		/// <param name="errorMessage"></param>
		private bool ExistUnuploadData(ref string errorMessage)
		{
			// Looks for rows in the local sale-header table where the user ID is the current user
			// and the posted flag is "否". The result is true as soon as any such row exists. Query
			// errors come back through errorMessage, so the caller must check it before trusting
			// the result.
			bool UnuploadDataExist = ClassLibraryCommon.ClassDatabase.LocalDataExist(ClassLibraryData.ClassStaticData.LocalConnectionString, "POS销售单基本信息", "用户编号", this.POSRunningState.UserID, "是否已记账", "否", ref errorMessage);
			return UnuploadDataExist;
		}

		/// <summary>
		/// 获取当前登录的收款机（POS）信息，如果没有当前登录收款机信息将读取本机相关的设置。
		/// </summary>
		/// <param name="POSID"></param>
		/// <param name="warehouseName"></param>
		/// <param name="printerMode"></param>
		/// <param name="printPort"></param>
		/// <param name="customMonitorPort"></param>
		/// <param name="openBoxCommandString"></param>
		/// <param name="POSBillHeader1"></param>
		/// <param name="POSBillHeader2"></param>
		/// <param name="POSBillHeader3"></param>
		/// <param name="POSBillHeader4"></param>
		/// <param name="POSBillTail1"></param>
		/// <param name="POSBillTail2"></param>
		/// <param name="AllowOnCredit"></param>
		/// <param name="AllowModifyPrice"></param>
		/// <param name="AutoPrintList"></param>
		/// <param name="POSOnline"></param>
		/// <param name="POSShowSummary"></param>
		/// <param name="POSSellToAccount"></param>
		/// <param name="POSNotChangeFocus"></param>
		/// <param name="sumAmount"></param>
		/// <param name="lowPricePassword"></param>
		/// <param name="POSBillMode"></param>
		/// <param name="sellHistoryPassword"></param>
		/// <param name="PRAPassword"></param>
		/// <param name="dotPosition"></param>
		/// <param name="inputSales"></param>
		/// <param name="openMessager"></param>
		/// <param name="feedLines"></param>
		/// <returns></returns>
		private bool GetPOSID(ref string POSID, ref string warehouseName, ref string printerMode, ref string printPort, ref string customMonitorPort, ref string openBoxCommandString, ref string POSBillHeader1, ref string POSBillHeader2, ref string POSBillHeader3, ref string POSBillHeader4, ref string POSBillTail1, ref string POSBillTail2, ref bool AllowOnCredit, ref bool AllowModifyPrice, ref bool AutoPrintList, ref bool POSOnline, ref bool POSShowSummary, ref string POSSellToAccount, ref bool POSNotChangeFocus, ref bool sumAmount, ref string lowPricePassword, ref string POSBillMode, ref string sellHistoryPassword, ref string PRAPassword, ref string dotPosition, ref string inputSales, ref string openMessager, ref string feedLines)
		{
			// Returns false only when the user is logged in and the server lookup fails. The
			// offline branch always reports success, even if some config reads failed.
			bool success = false;
			string errorMessage = "";
			if (ClassLibraryData.ClassStaticData.loginState == "已登录")
			{
				// When logged in, the terminal is identified by this computer's serial number. The
				// server returns every setting for it through the ref parameters.
				string computerSN = ClassLibraryCommon.ClassData.GetComputerSN();
				if (ClassLibraryData.ClassStaticData.POS.GetPOSID(computerSN, ref POSID, ref warehouseName, ref printerMode, ref printPort, ref customMonitorPort, ref openBoxCommandString, ref POSBillHeader1, ref POSBillHeader2, ref POSBillHeader3, ref POSBillHeader4, ref POSBillTail1, ref POSBillTail2, ref AllowOnCredit, ref AllowModifyPrice, ref AutoPrintList, ref POSOnline, ref POSShowSummary, ref POSSellToAccount, ref POSNotChangeFocus, ref sumAmount, ref lowPricePassword, ref POSBillMode, ref sellHistoryPassword, ref PRAPassword, ref dotPosition, ref inputSales, ref openMessager, ref feedLines, ref errorMessage))
				{
					// An empty printer mode defaults to "58" and an empty printer port defaults to
					// "LPT1". These defaults are also what get written to the local config.
					if (printerMode == "")
					{
						printerMode = "58";
					}
					if (printPort == "")
					{
						printPort = "LPT1";
					}
					// This test looks at the header and tail fields stored in POSParameters, not
					// at the ref values just returned. When all six are empty, the company name,
					// address and phone from the system parameters are used, together with fixed
					// texts.
					if ((this.POSParameters.POSBillHeader1 == "") && (this.POSParameters.POSBillHeader2 == "") && (this.POSParameters.POSBillHeader3 == "") && (this.POSParameters.POSBillHeader4 == "") && (this.POSParameters.POSBillTail1 == "") && (this.POSParameters.POSBillTail2 == ""))
					{
						this.POSParameters.POSBillHeader1 = ClassLibraryData.ClassStaticData.SystemParameter.CompanyName;
						this.POSParameters.POSBillHeader2 = ClassLibraryData.ClassStaticData.SystemParameter.CompanyAddress;
						this.POSParameters.POSBillHeader3 = ClassLibraryData.ClassStaticData.SystemParameter.CompanyTel;
						this.POSParameters.POSBillHeader4 = "生财宝 全心全意为您服务";
						this.POSParameters.POSBillTail1 = "本系统由示例软件生财宝提供";
						this.POSParameters.POSBillTail2 = "www.vendor.example";
					}
					// Each server value is copied into the local XML config so the offline branch
					// can read it back later. Three values are not written here: lowPricePassword,
					// sellHistoryPassword and PRAPassword.
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSID", POSID, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "Warehouse", warehouseName, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "OpenCommandString", openBoxCommandString, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSPrinterMode", printerMode, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSPrinterPort", printPort, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "CustomMonitorPort", customMonitorPort, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillHeader1", POSBillHeader1, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillHeader2", POSBillHeader2, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillHeader3", POSBillHeader3, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillHeader4", POSBillHeader4, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillTail1", POSBillTail1, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillTail2", POSBillTail2, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "AllowOnCredit", AllowOnCredit, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "AllowModifyPrice", AllowModifyPrice, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "AutoPrintList", AutoPrintList, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSOnline", POSOnline, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSShowSummary", POSShowSummary, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSSellToAccount", POSSellToAccount, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSNotChangeFocus", POSNotChangeFocus, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "SumAmount", sumAmount, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillMode", POSBillMode, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "DotPosition", dotPosition, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "InputSales", inputSales, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "OpenMessager", openMessager, ref errorMessage);
					ClassLibraryCommon.ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "FeedLines", feedLines, ref errorMessage);
					success = true;
				}
			}
			else
			{
				// When not logged in, the settings are read from the local XML config under the
				// same keys the online branch writes. sellHistoryPassword and PRAPassword keep
				// whatever the caller passed in.
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSID", ref POSID, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "Warehouse", ref warehouseName, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "OpenCommandString", ref openBoxCommandString, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSPrinterMode", ref printerMode, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSPrinterPort", ref printPort, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "CustomMonitorPort", ref customMonitorPort, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillHeader1", ref POSBillHeader1, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillHeader2", ref POSBillHeader2, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillHeader3", ref POSBillHeader3, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillHeader4", ref POSBillHeader4, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillTail1", ref POSBillTail1, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillTail2", ref POSBillTail2, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "AllowOnCredit", ref AllowOnCredit, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "AllowModifyPrice", ref AllowModifyPrice, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "AutoPrintList", ref AutoPrintList, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSOnline", ref POSOnline, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSShowSummary", ref POSShowSummary, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSSellToAccount", ref POSSellToAccount, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSNotChangeFocus", ref POSNotChangeFocus, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "SumAmount", ref sumAmount, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "POSBillMode", ref POSBillMode, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "DotPosition", ref dotPosition, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "InputSales", ref inputSales, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "OpenMessager", ref openMessager, ref errorMessage);
				ClassLibraryCommon.ClassXML.Read(ClassLibraryData.ClassStaticData.AppConfigFileName, "FeedLines", ref feedLines, ref errorMessage);
				// The low-price password is never stored locally, so offline it is always blanked.
				lowPricePassword = "";
				success = true;
			}
			// The cash drawer can be opened only when an open command string is configured. This
			// is applied on both branches.
			if (openBoxCommandString == "")
			{
				buttonOpenMoneyBox.Enabled = false;
			}
			else
			{
				buttonOpenMoneyBox.Enabled = true;
			}
			return success;
		}

        /// <summary>
        /// 在输入框中按回车键。如果是商品编码或其它单据编码则添加商品，如果是商品数量则修改商品数量。
        /// </summary>
        private void PressEnterInMerchandiseCode()
        {
            // CodeType can force the next Enter to be treated as a code ("Merchandise") or a
            // quantity ("Amount"). Any other value, including "Auto", makes the method guess from
            // the text.
            switch (this.CodeType)
            {
                case "Merchandise":
                    AddMerchandise();
                    break;
                case "Amount":
                    // A forced quantity needs a selected grid cell. A row index of -1 means
                    // nothing is selected.
                    Point CurrentCell = this.dataGridViewDetail.CurrentCellAddress;
                    if (CurrentCell.Y >= 0)
                    {
                        ModifyAmount();
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "系统判定您输入的是销售数量，但是您现在没有选择任何销售商品，您输入的销售数量无效。\n" + "如果您输入的是商品编码，请您按F6键，然后输入商品编码", "输入无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBoxMerchandiseCode.SelectAll();
                        this.textBoxMerchandiseCode.Focus();
                    }
                    break;
                // In auto mode the guess works in this order. Text containing letters is a code,
                // and text with a decimal point is a quantity. Otherwise anything longer than two
                // characters is a code, and anything shorter is a quantity. For example, "3" or
                // "12" changes the amount of a line, while "123" is looked up as a code.
                case "Auto":
                    if (this.textBoxMerchandiseCode.Text.Trim() != "")
                    {
                        if (ClassLibraryCommon.ClassData.IncludeWord(this.textBoxMerchandiseCode.Text))
                        {
                            AddMerchandise();
                        }
                        else if (ClassLibraryCommon.ClassData.IncludeDot(this.textBoxMerchandiseCode.Text))
                        {
                            // A decimal quantity requires a selected row, just as a forced
                            // quantity does.
                            if (this.dataGridViewDetail.CurrentCellAddress.Y >= 0)
                            {
                                ModifyAmount();
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "系统判定您输入的是销售数量，但是您现在没有选择任何销售商品，您输入的销售数量无效。\n" + "如果您输入的是商品编码，请您按F6键，然后输入商品编码", "输入无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.textBoxMerchandiseCode.SelectAll();
                                this.textBoxMerchandiseCode.Focus();
                            }
                        }
                        else if (this.textBoxMerchandiseCode.Text.Length > 2)
                        {
                            AddMerchandise();
                        }
                        else
                        {
                            // A short number only needs the grid to have at least one row. This
                            // differs from the decimal case, which needs a selected cell.
                            if (dataGridViewDetail.RowCount > 0)
                            {
                                ModifyAmount();
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "系统判定您输入的是销售数量，但是您现在还没有输入任何销售商品，所以您输入的销售数量无效。\n" + "如果您输入的是商品编码，请您按F6键，然后输入商品编码", "输入无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.textBoxMerchandiseCode.SelectAll();
                                this.textBoxMerchandiseCode.Focus();
                            }
                        }
                    }
                    break;
            }
            // The type is reset to "Auto" after every Enter, so a forced code or quantity mode
            // applies to one entry only.
            this.CodeType = "Auto";
        }
        
		/// <summary>
		/// 顾客购买的单个商品添加到销售列表中。
		/// </summary>
		private void AddMerchandise()
		{
			// A line can only be added when the terminal ID and warehouse are set and a sale ID is
			// present. The same guard is used in the overloads below.
			if ((this.POSParameters.POSID == "") || (this.POSParameters.Warehouse == ""))
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this, "您还没有正确配置系统参数，请先配置系统参数。", "系统参数无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				if (this.textBoxSellID.Text.Trim() == "")
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, "销售单编号为空，请您先选择一个销售单（按PageUp/PageDown键）或自动生成（按F1键）销售单编号。", "销售单编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.buttonNewCustom.Focus();
					return;
				}
				AddMerchandiseSellDetail();
			}
		}
		
		/// <summary>
		/// 顾客购买的单个商品添加到销售列表中。以扫描枪录入的编码为条件。
		/// </summary>
		private void AddMerchandiseSellDetail()
		{
			// Empty or blank input does nothing.
			string inputString = this.textBoxMerchandiseCode.Text.Trim();
			if (inputString != "")
			{
				bool founded = false;
				bool PLUCodeMatched = true;
				// PrePLU holds the prefix that weighing-scale barcodes must start with. Empty or
				// "空" means no prefix is required. For example, with PrePLU "22", the input
				// "2212345…" matches, "2112345…" does not, and an input shorter than two
				// characters never matches.
				if (this.PrePLU != "" && this.PrePLU != "空")
				{
					int PrePLULength = this.PrePLU.Length;
					if (inputString.Length >= PrePLULength)
					{
						if (inputString.Substring(0, PrePLULength) != this.PrePLU)
						{
							PLUCodeMatched = false;
						}
					}
					else
					{
						PLUCodeMatched = false;
					}
				}
				// Only input exactly as long as the scale barcode, and carrying the prefix, is
				// first tried as a weighed item. If that attempt fails, or the input does not
				// qualify, it falls through to the normal code lookup.
				if (inputString.Length == this.scalorBarCodeLength)
				{
					if (PLUCodeMatched)
					{
						founded = AddWeightSellMerchandiseSellDetail(inputString);
					}
				}
				if (!founded)
				{
					string MerchandiseName = "";
					string MerchandiseUnit = "";
					decimal MerchandisePrice = 0.0M;
					decimal SellPrice = 0.0M;
					// The discount box is reset to the sale's discount before pricing.
					// GetSellPrice reads it and may overwrite it with a member-derived discount,
					// which must not carry over to the next item.
					this.textBoxDiscount.Text = this.CurrentDiscount.ToString();
					DataRow mdr = null;

					bool merchananCodeMatched = false;
					// When the decoder sets merchananCodeMatched, no line is appended here and the
					// code box is simply cleared. When it is not set, a returned row is treated as
					// an ordinary item, and a null row means the code is unknown.
					mdr = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDecode(inputString, false, ref merchananCodeMatched);
					if (!merchananCodeMatched)
					{
						if (mdr != null)
						{
							this.operatingMerchandiseID = mdr["商品内码"].ToString();
							MerchandiseName = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);
							this.merchandiseNameState = "有效";
							MerchandiseUnit = mdr["计量单位"].ToString();
							// The retail price is parsed from the row's text with decimal.Parse,
							// which throws if the field does not hold a number.
							MerchandisePrice = decimal.Parse(mdr["零售价"].ToString());
							SellPrice = GetSellPrice(this.operatingMerchandiseID, MerchandisePrice, this.CurrentMemberLevel);
							this.textBoxPrice.Text = SellPrice.ToString("0.00####");
							// After a hit, the code box shows the item name instead of the scanned
							// code, and merchandiseNameState records that the box holds a valid
							// item.
							this.textBoxMerchandiseCode.Text = MerchandiseName;
							string SN = "";
							string ManageSN = mdr["是否管理序列号"].ToString();
							bool mgrSN = false;
							// Items that track serial numbers prompt for one through GetSN before
							// the line is appended. Other items get an empty serial.
							if (ManageSN == "是")
							{
								mgrSN = true;
								SN = GetSN();
							}
							// Every line added this way starts at quantity 1. The unit price and
							// discounted sell price are both stored, so the discount stays visible
							// on the line.
							MerchandiseListAppend(this.operatingMerchandiseID, MerchandiseName, MerchandiseUnit, MerchandisePrice, SellPrice, 1.0M, mgrSN, SN);
							// The lowest-price check runs after the append. A rejected price
							// therefore has to remove the line again.
							SetFoucsByLowPriceChecking(this.operatingMerchandiseID, SellPrice);

						}
						else
						{
							MerchandiseInvalidMessge();
						}
					}
					else
					{
						ClearMerchandiseCode();
					}

				}
			}
		}
		
		/// <summary>
		/// 商品无效时消息的显示。
		/// </summary>
		private void MerchandiseInvalidMessge()
		{
			// Selecting the text keeps the rejected code in place, so the next keystroke replaces
			// it.
			ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的商品编码无效，请核对后重新输入。", "商品编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.textBoxMerchandiseCode.SelectAll();
			this.textBoxMerchandiseCode.Focus();
		}

		/// <summary>
		/// 清除商品编码框的内容，使输入焦点回到商品编号输入并清除有关商品的信息。
		/// </summary>
		private void ClearMerchandiseCode()
		{
			// Besides clearing the box, this resets merchandiseNameState to "空" and forgets the
			// current item ID, so nothing refers to the previous item.
			this.textBoxMerchandiseCode.Text = "";
			this.textBoxMerchandiseCode.Focus();
			this.merchandiseNameState = "空";
			this.operatingMerchandiseID = "";
		}

		/// <summary>
		/// 根据检查售价是否低于最低售价的结果，决定可以进行单价修改还是重新输入商品编码。
		/// </summary>
		/// <param name="operatingMerchandiseID"></param>
		/// <param name="SellPrice"></param>
		private void SetFoucsByLowPriceChecking(string operatingMerchandiseID, decimal SellPrice)
		{
			// CheckLowestPrice returns true when the price is acceptable. Then focus goes to the
			// price box only if price changes are allowed and POSNotChangeFocus is off. In every
			// other accepted case it returns to the code box for the next scan.
			if (CheckLowestPrice(operatingMerchandiseID, SellPrice))
			{
				if (this.POSParameters.AllowModifyPrice)
				{
					if (this.POSParameters.POSNotChangeFocus)
					{
						this.textBoxMerchandiseCode.SelectAll();
						this.textBoxMerchandiseCode.Focus();
					}
					else
					{
						this.textBoxPrice.SelectAll();
						this.textBoxPrice.Focus();
					}
				}
				else
				{
					this.textBoxMerchandiseCode.SelectAll();
					this.textBoxMerchandiseCode.Focus();
				}
			}
			else
			{
				// A price below the lowest allowed price removes the line that was just appended,
				// via DeleteRow, and returns focus to the code box.
				ClassLibraryData.ClassStaticData.ShowMessage(this, "您的系统设置不允许低于最低售价销售，但目前您输入的商品售价低于最低售价。这可能是由于商品基本信息输入有误造成的，请您核对商品基本信息中的设置。\n\n您现在不能销售该商品。", "售价无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				DeleteRow();
				this.textBoxMerchandiseCode.SelectAll();
				this.textBoxMerchandiseCode.Focus();
			}
		}
		
		/// <summary>
		/// 获得销售单价。
		/// </summary>
		/// <param name="operatingMerchandiseID">商品内码。</param>
		/// <param name="RetailPrice">零售价。</param>
		/// <returns>返回数据库中查询到的该商品对于顾客的销售单价。</returns>
		private decimal GetSellPrice(string operatingMerchandiseID, decimal RetailPrice, string CurrentMemberLevel)
		{
			// The discount is a percentage read from the discount box. The price is rounded to six
			// decimals. For example, a retail price of 10.00 at discount 90 gives 9.00.
			decimal SellPrice = 0.0M;
			decimal Discount = 100;
			Discount = decimal.Parse(this.textBoxDiscount.Text);
			// For a member sale, a member price greater than 0 replaces the discounted price. The
			// discount box is then recomputed to match, so a member price of 8.50 on a retail
			// price of 10.00 shows discount 85. A member price of 0 or less falls back to the
			// normal discount.
			if (this.IsMemberBuying)
			{
				decimal MemberPrice = GetMemberPrice(operatingMerchandiseID, CurrentMemberLevel);
				if (MemberPrice > 0)
				{
					SellPrice = MemberPrice;
					// The discount is recomputed only when the retail price is positive, which
					// avoids dividing by zero. With a zero retail price the member price still
					// applies, but the discount box is left unchanged.
					if (RetailPrice > 0)
					{
						Discount = Math.Round(SellPrice / RetailPrice * 100, 0);
						this.textBoxDiscount.Text = Discount.ToString();
					}
				}
				else
				{
					SellPrice = Math.Round(RetailPrice * Discount / 100, 6);
				}
			}
			else
			{
				SellPrice = Math.Round(RetailPrice * Discount / 100, 6);
			}
			return SellPrice;
		}

		/// <summary>
		/// 挂起销售的状态下添加商品。
		/// </summary>
		/// <param name="merchandiseID"></param>
		private void AddMerchandise(string merchandiseID)
		{
			// Same guards as the parameterless AddMerchandise, but the item is given by its
			// internal ID instead of being read from the code box.
			if ((this.POSParameters.POSID == "") || (this.POSParameters.Warehouse == ""))
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this, "您还没有正确配置系统参数，请先配置系统参数。", "系统参数无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				if (this.textBoxSellID.Text.Trim() == "")
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, "销售单编号为空，请您先选择一个销售单（按PageUp/PageDown键）或自动生成（按F1键）销售单编号。", "销售单编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.buttonNewCustom.Focus();
					return;
				}
				AddMerchandiseSellDetail(merchandiseID);
			}

		}
		
		/// <summary>
		/// 挂起销售的状态下添加商品。
		/// </summary>
		/// <param name="merchandiseID"></param>
		private void AddMerchandiseSellDetail(string merchandiseID)
		{
			string MerchandiseName = "";
			string MerchandiseUnit = "";
			decimal MerchandisePrice = 0.0M;
			decimal SellPrice = 0.0M;
			// The discount box is reset here for the same reason as in the scanner path:
			// GetSellPrice reads and may change it.
			this.textBoxDiscount.Text = this.CurrentDiscount.ToString();

			// An empty ID does nothing. Unlike the scanner path, there is no weighed-item attempt
			// and no decoding: the ID is looked up directly.
			if (merchandiseID != "")
			{
				DataRow mdr = null;
				mdr = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseInfo(merchandiseID);
				if (mdr != null)
				{
					// From here on the steps match the scanner path. The line gets quantity 1, a
					// serial number is asked for when the item tracks serials, and the
					// lowest-price check follows the append.
					this.operatingMerchandiseID = merchandiseID;
					MerchandiseName = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);
					MerchandiseUnit = mdr["计量单位"].ToString();
					MerchandisePrice = decimal.Parse(mdr["零售价"].ToString());
					SellPrice = GetSellPrice(this.operatingMerchandiseID, MerchandisePrice, this.CurrentMemberLevel);
					this.textBoxPrice.Text = SellPrice.ToString("0.00####");
					this.textBoxMerchandiseCode.Text = MerchandiseName;
					string SN = "";
					string ManageSN = mdr["是否管理序列号"].ToString();
					bool mgrSN = false;
					if (ManageSN == "是")
					{
						mgrSN = true;
						SN = GetSN();
					}
					MerchandiseListAppend(this.operatingMerchandiseID, MerchandiseName, MerchandiseUnit, MerchandisePrice, SellPrice, 1.0M, mgrSN, SN);
					SetFoucsByLowPriceChecking(this.operatingMerchandiseID, SellPrice);
				}
				else
				{
					// An unknown ID shows the same invalid-code message as
					// MerchandiseInvalidMessge. Unlike the scanner path, it does not set
					// merchandiseNameState.
					ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的商品编码无效，请核对后重新输入。", "商品编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.textBoxMerchandiseCode.SelectAll();
					this.textBoxMerchandiseCode.Focus();
				}
			}
		}

		/// <summary>
		/// 挂起销售的状态下添加商品。
		/// </summary>
		/// <param name="merchandiseID"></param>
		/// <param name="SN"></param>
		private void AddMerchandise(string merchandiseID, string SN)
		{

			// Same guards again. This overload passes along a serial number the caller already has
			// to the matching two-argument AddMerchandiseSellDetail.
			if ((this.POSParameters.POSID == "") || (this.POSParameters.Warehouse == ""))
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this, "您还没有正确配置系统参数，请先配置系统参数。", "系统参数无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				if (this.textBoxSellID.Text.Trim() == "")
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this, "销售单编号为空，请您先选择一个销售单（按PageUp/PageDown键）或自动生成（按F1键）销售单编号。", "销售单编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.buttonNewCustom.Focus();
					return;
				}
				AddMerchandiseSellDetail(merchandiseID, SN);
			}

		}


		#endregion

	}
}
