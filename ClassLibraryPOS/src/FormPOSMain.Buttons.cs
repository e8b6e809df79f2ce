/*
 * Button and input handlers for the POS main form, plus the local-database helpers they call:
 * moving between bills by sale ID, collecting receivables, practice mode, bill discounts, price
 * and points lookups, and upload-state checks. Most click handlers do nothing unless their own
 * button holds focus, and then either open a modal dialog or read and write the local OLE DB
 * database through LocalConnectionString. Practice mode is shared state: POSParameters.POSID is
 * swapped to "PRA" and the real ID is kept in POSRunningState.SavedPOSID until ClearPractice
 * removes rows whose POS ID or sale ID starts with "PRA". Errors come back through ref string
 * parameters, where an empty string means success and the helpers here append messages rather than
 * replace them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Data;
using System.Data.OleDb;

namespace ClassLibraryPOS.POS
{
	public partial class FormPOSMain : Form
	{
		/// <summary>
		/// Decides whether base data may be downloaded. It returns true only when there are no
		/// hung-up bills, both checks finished without error, and either nothing is waiting for
		/// upload or the upload just offered succeeded; every other path shows a message and
		/// returns false.
		/// </summary>
		private bool CanDownloadBaseInfo()
		{
			//表示当前是否可以进行数据下载
			bool GetIt=false;

			//错误信息
			string ErrorInfo="";

			// Hung-up bills block the download outright: even if the user resumes them here, GetIt
			// stays false, so the download must be requested again after they are settled.
			if(ExistHungUp(ref ErrorInfo))
			{
				if(ClassLibraryData.ClassStaticData.ShowMessage(this,"目前系统中还有挂单的销售单，为了确保账目准确，下载销售用数据之前"
					+"必须处理这些挂单的销售单（结账、赊账或者删除）。\n\n您现在要处理这些挂单的销售单？","是否处理挂单的销售单",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					//恢复挂单
					ResumeHungUpBill();
				}
			}
			else
			{
				// A false result from ExistHungUp is only trusted when ErrorInfo stayed empty;
				// otherwise the check itself failed and the error branch at the end reports it.
				if(ErrorInfo=="")
				{
					//是否存在没有上传的销售数据
					bool ExistUnupload=ExistUnuploadData(ref ErrorInfo);

					// ErrorInfo is reused, so it must still be empty after the unuploaded-data
					// check for ExistUnupload to mean anything.
					if(ErrorInfo=="")
					{
						if(!ExistUnupload)
						{
							GetIt=true;
						}
						else
						{
							if(ClassLibraryData.ClassStaticData.ShowMessage(this,
								"系统中还有尚未上传的销售数据，为了确保账目准确，"
								+"请在下载销售用数据之前将本机中的销售数据全部上传。\n\n您现在要上传这些销售数据吗？",
								"是否上传销售数据",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
							{
								// Repaints the form after the question box closes so the screen is
								// not left stale while the upload runs.
								Refresh();
								// The false argument is passed through to UploadSellData
								// unchanged; only a successful upload permits the download.
								if(UploadSellData(false))
								{
									GetIt=true;
								}
							}
						}
					}
					else
					{
						ClassLibraryData.ClassStaticData.ShowMessage(this,"下载销售用数据之前需要检查是否有尚未上传的销售数据"
							+"，在检查销售数据时发生错误，请参考以下信息：\n\n"+ErrorInfo
							+"\n\n为了确保账目准确，您必须解决问题并上传销售数据之后才能下载销售用数据。",
							"检查数据上传状态失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this,"下载销售用数据之前需要检查是否有挂单的销售单"
						+"，在检查挂单时发生错误，请参考以下信息：\n\n"+ErrorInfo
						+"\n\n为了确保账目准确，您必须先解决问题并处理挂单之后才能下载销售用数据。",
						"检查挂单失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
			return GetIt;
		}

		/// <summary>
		/// Collects money a customer owes on credit. It needs an empty bill and a named customer,
		/// makes sure the sale ID is still unused, optionally asks for a salesperson, opens the
		/// collection dialog, and then starts a fresh bill.
		/// </summary>
		private void buttonRecivableGather_Click(object sender, System.EventArgs e)
		{
			// Acts only when the button itself has focus, the same guard used by the other
			// focused-button handlers in this file.
			if(buttonRecivableGather.Focused)
			{
				//错误信息
				string ErrorInfo="";

				// A collection may not share a bill with goods, so any detail row rejects it and
				// sends the user to start a new bill.
				if(dataGridViewDetail.RowCount>0)
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this,"收赊账款的单据不能同时进行销售，请使用新的销售单编号收赊账款。",
						"操作无效",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					buttonNewCustom.Focus();
					return;
				}

				//获取客户
				string CustomID=textBoxCustom.Text.Trim();

				// The empty string and the default retail-customer name are both rejected, because
				// a debt has to belong to a real customer or member.
				if(CustomID!="" && CustomID!="POS零售客户")
				{
					//原有的销售单编号
					string OldSellID=textBoxSellID.Text.Trim();

					//获取新的销售单编号
					string NewSellID=ClassLibraryData.ClassStaticData.POS.GetNewSellID(
						ClassLibraryData.ClassStaticData.LocalConnectionString,POSRunningState.UserID,POSParameters.POSID,ref ErrorInfo);

					// GetNewSellID returns the next free sale ID; if it differs from the one
					// shown, the shown ID has already been used and is replaced before the dialog
					// receives it.
					if(OldSellID!=NewSellID)
					{
						ClassLibraryData.ClassStaticData.ShowMessage(this,"由于您现在使用的销售单编号已经被使用，系统为您重新生成了一个“"
							+NewSellID+"”。\n\n系统已经为您做好了所有调整工作，您可以使用这个销售单编号进行销售了。","请注意，销售单编号被自动更改",
							MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						textBoxSellID.Text=NewSellID;

						//使OldSellID的内容与textBoxSellID.Text一样
						OldSellID=NewSellID;
					}

					//指定是否继续
					bool GoOn=true;

					// Cleared before the salesperson dialog, which is handed this form; an empty
					// value after the dialog closes is read as a cancel.
					inputedStaffName="";

					//选择营业员
					if(POSParameters.inputSales=="是")
					{
						FormChooseSales fcs=new FormChooseSales(this);
						fcs.ShowDialog(this);
						if(inputedStaffName!="")
						{
							GoOn=true;
						}
						else
						{
							GoOn=false;
						}
					}
					
					if(GoOn)
					{
						// Members also pass the text of labelMemberInfo to the dialog; other
						// customers pass an empty string.
						if(IsMemberBuying)
						{
							//本次是会员客户在消费
							FormPOSReceivableGather fpsc=new FormPOSReceivableGather(this,
								CustomID,labelMemberInfo.Text,OldSellID,inputedStaffName);
							fpsc.ShowDialog(this);
						}
						else
						{
							FormPOSReceivableGather fpsc=new FormPOSReceivableGather(this,
								CustomID,"",OldSellID,inputedStaffName);
							fpsc.ShowDialog(this);
						}
						
						//获得焦点
						buttonNewCustom.Focus();

						//新客户
						buttonNewCustom_Click(sender,e);
						// Whether the dialog completed or was cancelled, the form moves on to a
						// new bill.
						return;
					}	
				}
				else
				{
					// Reached when the customer box is empty or holds the retail-customer name.
					ClassLibraryData.ClassStaticData.ShowMessage(this,"请您先输入正在还款的客户/会员。","客户/会员信息无效",
						MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					textBoxCustom.Focus();
				}
			}
		}

		/// <summary>
		/// Applies the typed price only when the box is not blank, so tabbing through an empty
		/// price box changes nothing.
		/// </summary>
		private void textBoxPrice_Leave(object sender, System.EventArgs e)
		{
			if(textBoxPrice.Text.Trim()!="")
			{
				this.PressEnterInPrice();
			}
		}

		private void textBoxPrice_KeyDown(object sender, KeyEventArgs e)
		{
			//如果输入回车则跳往商品编码输入框
			if(e.KeyCode==Keys.Return)
			{
				// Selecting the text first lets the next scan or typed code replace the old code
				// instead of adding to it.
				textBoxMerchandiseCode.SelectAll();
				textBoxMerchandiseCode.Focus();
			}
		}
		/// <summary>
		/// Toggles practice mode. SavedPOSID being empty means the form is in normal mode, so a
		/// click enters practice; otherwise it clears the practice data and, only if that works,
		/// restores normal mode.
		/// </summary>
		private void buttonPractice_Click(object sender, System.EventArgs e)
		{
			if(buttonPractice.Focused)
			{
				//是否需要打开练习的模式
				if(POSRunningState.SavedPOSID=="")
				{
					//表示用户已经经过密码验证
					bool GetIt=true;

					//如果存在练习密码
					if(POSParameters.PRAPassword.Length>0)
					{
						//查询密码
						FormInputSellHistoryPassword fishp=new FormInputSellHistoryPassword(
							POSParameters.PRAPassword,"练习密码");

						//如果用户输入的密码是正确的
						if(fishp.ShowDialog()==DialogResult.Yes)
						{
							// The password prompt appears only when a practice password is set;
							// with no password, GetIt keeps its initial true.
							GetIt=true;
						}
						else
						{
							GetIt=false;
						}
					}

					if(GetIt)
					{
						//保留原来的POS机编号
						POSRunningState.SavedPOSID=POSParameters.POSID;

						//练习模式的POS机编号采用PRA
						POSParameters.POSID="PRA";

						//显示当前运行模式
						labelOperatingMode.Text="练习模式";
						// Upload, download, settings, quit, the window control box and the daily
						// close are all disabled so practice work cannot be uploaded or closed out
						// as real sales, and the user cannot leave the form while in practice
						// mode.
						labelOperatingMode.Visible=true;
						buttonPractice.Text="C-F10切换到正常销售模式";

						//屏蔽上传、下载和系统设置按钮
						buttonUpload.Enabled=false;
						buttonDownloadBaseInfo.Enabled=false;
						buttonSystemParameter.Enabled=false;

						//不能退出主界面
						buttonQuit.Enabled=false;

						//不能缩小也不能关闭
						this.ControlBox=false;

						//新客户
						buttonNewCustom.Focus();
						// Starts a fresh bill so the next sale is numbered under the practice POS
						// ID.
						buttonNewCustom_Click(sender,e);

						//失效日结账按钮
						buttonHandOverCash.Enabled=false;
					}
				}
				else
				{
					// The wait message is hidden on both branches, so it never stays on screen
					// after ClearPractice returns.
					ClassLibraryCommon.ClassWaitMessage cwm=new ClassLibraryCommon.ClassWaitMessage("正在清理练习模式产生的数据，请稍候......");
					cwm.Show();
					// If clearing fails, the form stays in practice mode with POSID still "PRA",
					// and the user can try again with the same button.
					if(ClearPractice())
					{
						// POSID has to be restored from SavedPOSID before SavedPOSID is cleared,
						// since it holds the only copy of the real POS ID.
						cwm.Hide();
						//恢复原来的POS机编号
						POSParameters.POSID=POSRunningState.SavedPOSID;

						//表示没有进入练习模式
						POSRunningState.SavedPOSID="";

						//是否练习
						labelOperatingMode.Visible=false;
						buttonPractice.Text="C-F10打开练习模式";

						//恢复上传、下载和系统设置按钮
						buttonUpload.Enabled=true;
						buttonDownloadBaseInfo.Enabled=true;
						buttonSystemParameter.Enabled=true;

						//可以退出主界面
						buttonQuit.Enabled=true;

						this.ControlBox=true;

						//新客户
						buttonNewCustom.Focus();
						buttonNewCustom_Click(sender,e);

						//激活日结账按钮
						buttonHandOverCash.Enabled=true;
					}
					else
					{
						cwm.Hide();
					}				
				}			
			}
		}

		/// <summary>
		/// Deletes practice rows from five local tables. Bill headers, handover records and
		/// daily-close records are matched on the POS ID column, while bill details and payments
		/// are matched on the sale ID column, all by the "PRA" prefix.
		/// </summary>
		private bool ClearPractice()
		{
			//错误信息
			string ErrorInfo="";

			//表示是否清理成功
			bool GetIt=true;

			// Each delete runs even if an earlier one failed, and every failure appends to the
			// same ErrorInfo, so one message can list several tables.
			if(!LocalDeleteData(ClassLibraryData.ClassStaticData.LocalConnectionString,"POS销售单基本信息","POS机编号","PRA",ref ErrorInfo))
			{
				GetIt=false;
			}

			if(!LocalDeleteData(ClassLibraryData.ClassStaticData.LocalConnectionString,"POS销售单详细信息","销售单编号","PRA",ref ErrorInfo))
			{
				GetIt=false;
			}

			if(!LocalDeleteData(ClassLibraryData.ClassStaticData.LocalConnectionString,"POS销售单付款信息","销售单编号","PRA",ref ErrorInfo))
			{
				GetIt=false;
			}

			if(!LocalDeleteData(ClassLibraryData.ClassStaticData.LocalConnectionString,"POS交班记录","POS机编号","PRA",ref ErrorInfo))
			{
				GetIt=false;
			}

			if(!LocalDeleteData(ClassLibraryData.ClassStaticData.LocalConnectionString,"POS日结账记录","POS机编号","PRA",ref ErrorInfo))
			{
				GetIt=false;
			}

			if(!GetIt)
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this,ErrorInfo+"清理练习模式产生的数据失败。\n",
					"清理数据失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}

			return GetIt;
		}

		/// <summary>
		/// Deletes every row of TableName whose WhereColumnName value starts with ColumnValue, and
		/// returns true only if the command ran without an OleDbException.
		/// </summary>
		public static bool LocalDeleteData(string LocalConnectionString, string TableName, string WhereColumnName, string ColumnValue, 
			ref string errorMessage)
		{
			// Define and instantiate the OleDbConnection
			// object named conn.
			bool Deleted=false;
			// Table and column names are joined into the SQL text because they cannot be bound as
			// parameters; only the matched value is bound.
			OleDbConnection conn = new OleDbConnection(LocalConnectionString);
			
			// Define the sql statement, use the OLE DB positional
			// parameter syntax as described below
			string sql="DELETE FROM "+TableName+" WHERE "+WhereColumnName+" LIKE ?";
			
			// Instantiate the OleDbCommand object
			// named cmd.
			OleDbCommand myCommand = new OleDbCommand(sql, conn);
			// OLE DB binds the ? placeholder by position, so the parameter name is only a label;
			// the appended % turns LIKE into a prefix match, so "PRA" becomes "PRA%".
			myCommand.Parameters.AddWithValue("@ColumnValue",ColumnValue+"%");

			// Only OleDbException is caught; other exceptions propagate to the caller.
			try
			{
				myCommand.Connection.Open();
				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
				Deleted=true;
			}

			catch (OleDbException myOleDbException)
			{
				// Appends the index, message and source of each provider error to errorMessage,
				// adding to whatever text the caller already put there.
				int i;
				for (i=0; i<myOleDbException.Errors.Count; i++)
				{
					errorMessage+=
						"Index #" + i + "\n" +
						"Message: " + myOleDbException.Errors[i].Message + "\n" +
						"Source: " + myOleDbException.Errors[i].Source + "\n" ;
				}
			}
			return Deleted;
		}

		/// <summary>
		/// Loads the previous bill of this POS. The ID found is written into textBoxSellID and the
		/// box's Leave handler is called to load it, the same path used when an ID is typed.
		/// </summary>
		private void buttonPreBill_Click(object sender, System.EventArgs e)
		{
			if(buttonPreBill.Focused)
			{
				//错误信息
				string ErrerInfo="";

				//原有的销售单编号
				string OldSellID=textBoxSellID.Text.Trim();

				//获取前一张销售单编号
				string NewSellID=GetPreSellID(OldSellID,ref ErrerInfo);

				// An empty ID with no error means the query found no smaller sale ID, so the
				// current bill is the first one.
				if(ErrerInfo=="")
				{
					if(NewSellID!="")
					{
						textBoxSellID.Text=NewSellID;
						textBoxSellID_Leave(sender,e);
					}
					else
					{
						ClassLibraryData.ClassStaticData.ShowMessage(this,"这已经是第一张销售单了。","提示信息",
							MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this,ErrerInfo,"装载上一张销售单数据失败",
						MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Loads the next bill of this POS. When no larger sale ID exists, it compares the current
		/// ID with the next free ID to decide between reporting the last bill and starting a new
		/// one.
		/// </summary>
		private void buttonNextBill_Click(object sender, System.EventArgs e)
		{
			if(buttonNextBill.Focused)
			{
				//错误信息
				string ErrerInfo="";

				//原有的销售单编号
				string OldSellID=textBoxSellID.Text.Trim();

				//获取下一张销售单编号
				string NewSellID=GetNextSellID(OldSellID,ref ErrerInfo);

				// When there is no following bill, the current ID is either the newest unsaved
				// number, which is the last bill, or an existing bill that happens to be the
				// highest stored, in which case a new bill is opened.
				if(ErrerInfo=="")
				{
					if(NewSellID!="")
					{
						textBoxSellID.Text=NewSellID;
						textBoxSellID_Leave(sender,e);
					}
					else
					{
						//获得当前最新的销售单编号
						string CurrentSellID=ClassLibraryData.ClassStaticData.POS.GetNewSellID(ClassLibraryData.ClassStaticData.LocalConnectionString,
							POSRunningState.UserID,POSParameters.POSID,ref ErrerInfo);

						//如果OldSellID等于CurrentSellID，则表示它就是最后一张销售单
						if(OldSellID==CurrentSellID)
						{
							ClassLibraryData.ClassStaticData.ShowMessage(this,"这已经是最后一张销售单了。","提示信息",
								MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

							textBoxMerchandiseCode.SelectAll();
							textBoxMerchandiseCode.Focus();
						}
						else
						{
							buttonNewCustom.Focus();
							buttonNewCustom_Click(sender,e);
						}
					}
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this,ErrerInfo,"装载下一张销售单数据失败",
						MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Opens the bill list, which is handed this form; on Yes, the Leave handler loads whatever
		/// bill ID textBoxSellID now holds, otherwise focus returns to the merchandise code box.
		/// </summary>
		private void buttonBillList_Click(object sender, System.EventArgs e)
		{
			if(buttonBillList.Focused)
			{
				//表示是否选择了一张销售单
				FormChooseSellID fcsi=new FormChooseSellID(POSRunningState.UserID,this,POSRunningState.StaffName);

				if(fcsi.ShowDialog(this)==DialogResult.Yes)
				{
					textBoxSellID_Leave(sender,e);
				}
				else
				{
					textBoxMerchandiseCode.SelectAll();
					textBoxMerchandiseCode.Focus();
				}
			}
		}
		
		/// <summary>
		/// 获取现有的上一张销售单的编号
		/// </summary>
		/// <param name="SellID">当前的销售单编号</param>
		/// <param name="errorMessage">出错信息</param>
		/// <returns>获得的上一张销售单编号</returns>
		private string GetPreSellID(string SellID,ref string errorMessage)
		{
			// Stays empty when nothing matches or when the query fails; callers tell the two apart
			// by errorMessage.
			string PreSellID="";

			//用于代理的数据库
			ClassLibraryUserInfo.ClassUserInfo cu;
			
			try
			{
				//初始化cu
				cu=new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);

				//获得上一张的销售单编号
				OleDbConnection myConnection = new OleDbConnection(ClassLibraryData.ClassStaticData.LocalConnectionString);
				// MAX over sale IDs lower than the current one and starting with this POS ID gives
				// the previous bill. IDs are compared as text: with rows P1-003 and P1-004 and
				// current P1-005, the result is P1-004.
				OleDbCommand myCommand = new OleDbCommand("SELECT MAX(销售单编号) FROM POS销售单基本信息"
					+" WHERE 销售单编号<? AND 销售单编号 LIKE ?",myConnection);
				// A null current ID becomes an empty string, and no ID sorts below it, so MAX
				// returns NULL and the method returns an empty string.
				myCommand.Parameters.AddWithValue("@SellID",SellID==null?"":SellID);
				myCommand.Parameters.AddWithValue("@POSID",POSParameters.POSID+"%");

				//2007-07-10 判断用户是否有权限查看所有员工的数据
				if(cu.AccessOtherStaffData!="是")
				{
					// The operator condition is appended after the other two, and its parameter is
					// added last, because OLE DB fills the ? placeholders in the order the
					// parameters were added.
					myCommand.CommandText=myCommand.CommandText+" AND 操作员=?";
					myCommand.Parameters.AddWithValue("@StaffName",
						POSRunningState.StaffName==null?"":POSRunningState.StaffName);
				}

				myCommand.Connection.Open();
				object ob=myCommand.ExecuteScalar();
				myCommand.Connection.Close();

				// MAX over no rows returns DBNull rather than null, so both cases are checked
				// before converting.
				if(ob!=null && !Convert.IsDBNull(ob))
				{
					PreSellID=ob.ToString();
				}
			}
			catch(OleDbException myOleDbException2)
			{
				int i;
				for (i=0; i<myOleDbException2.Errors.Count; i++)
				{
					errorMessage=errorMessage+
						"Index #" + i + "\n" +
						"Message: " + myOleDbException2.Errors[i].Message + "\n" +
						"Source: " + myOleDbException2.Errors[i].Source + "\n" ;
				}
				errorMessage=errorMessage+"错误代码：0605091730。获得上一张销售单编号失败。\n";
			}
			return PreSellID;
		}

		/// <summary>
		/// 获取销售单列表中当前销售单的下一张
		/// </summary>
		/// <param name="SellID">当前的销售单编号</param>
		/// <param name="errorMessage">出错信息</param>
		/// <returns>获得的下一张销售单编号</returns>
		private string GetNextSellID(string SellID,ref string errorMessage)
		{
			string NextSellID="";

			//用于代理的数据库
			ClassLibraryUserInfo.ClassUserInfo cu;
			
			try
			{
				//初始化cu
				cu=new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);

				//获得下一张的销售单编号
				OleDbConnection myConnection = new OleDbConnection(ClassLibraryData.ClassStaticData.LocalConnectionString);
				// Mirror of GetPreSellID: MIN over sale IDs higher than the current one and
				// starting with this POS ID gives the next bill, with the same operator filter and
				// the same positional parameter order.
				OleDbCommand myCommand = new OleDbCommand("SELECT MIN(销售单编号) FROM POS销售单基本信息"
					+" WHERE 销售单编号>? AND 销售单编号 LIKE ?",myConnection);
				myCommand.Parameters.AddWithValue("@SellID",SellID==null?"":SellID);
				myCommand.Parameters.AddWithValue("@POSID",POSParameters.POSID+"%");

				//2007-07-10 判断用户是否有权限查看所有员工的数据
				if(cu.AccessOtherStaffData!="是")
				{
					myCommand.CommandText=myCommand.CommandText+" AND 操作员=?";
					myCommand.Parameters.AddWithValue("@StaffName",
						POSRunningState.StaffName==null?"":POSRunningState.StaffName);
				}

				myCommand.Connection.Open();
				object ob=myCommand.ExecuteScalar();
				myCommand.Connection.Close();

				if(ob!=null && !Convert.IsDBNull(ob))
				{
					NextSellID=ob.ToString();
				}
			}
			catch(OleDbException myOleDbException2)
			{
				int i;
				for (i=0; i<myOleDbException2.Errors.Count; i++)
				{
					errorMessage=errorMessage+
						"Index #" + i + "\n" +
						"Message: " + myOleDbException2.Errors[i].Message + "\n" +
						"Source: " + myOleDbException2.Errors[i].Source + "\n" ;
				}
				errorMessage=errorMessage+"错误代码：0605091731。获得下一张销售单编号失败。\n";
			}
			return NextSellID;
		}

		/// <summary>
		/// Starts a new bill and then switches it to return mode, shown by red totals and the
		/// return label.
		/// </summary>
		private void buttonReturn_Click(object sender, System.EventArgs e)
		{
			if(buttonReturn.Focused)
			{
				//新客户
				buttonNewCustom.Focus();
				buttonNewCustom_Click(sender,e);

				//指定当前为退货
				OperatingMode="退货";
				labelSum.ForeColor=Color.Red;
				labelReturn.Visible=true;
			}
		}
		
		/// <summary>
		/// True only when the lookup raised no error and the bill's business type is the return
		/// value "退货"; a missing bill or a failed lookup gives false.
		/// </summary>
		private bool IsReturnSell(string SellID, ref string errorMessage)
		{
			//获取当前销售单的业务类型
			string BillType=ClassLibraryCommon.ClassDatabase.LocalSelectData(ClassLibraryData.ClassStaticData.LocalConnectionString,
				"POS销售单基本信息","用户编号",POSRunningState.UserID,"销售单编号",SellID,"业务类型",ref errorMessage);

			bool GetIt=false;

			if(errorMessage=="" && BillType=="退货")
			{
				GetIt=true;
			}
			return GetIt;
		}

		/// <summary>
		/// Opens the whole-bill discount dialog. There is no focus guard here, and it needs at
		/// least one detail row and a non-zero total, since a zero total leaves nothing to
		/// discount.
		/// </summary>
		private void buttonBillDiscount_Click(object sender, System.EventArgs e)
		{
			//必须包含商品记录才可以打折
			if(dataGridViewDetail.RowCount>0)
			{
				//表示总共的商品金额
				decimal TotalMoney=this.GetTotalMoney();

				//只有在总金额不为零的情况下才可以打折
				if(TotalMoney!=0)
				{
					//清计退货的金额
					ReturnedTotalMoney=0;

					//打开打折窗口
					FormBillDiscount fbd=new FormBillDiscount(this,TotalMoney);

					// After the dialog confirms, the detail grid is reloaded from the database for
					// the same sale ID so the discounted prices and amounts appear.
					if(fbd.ShowDialog(this)==DialogResult.Yes)
					{
						//刷新当前销售单的明细
						string SellID=textBoxSellID.Text.Trim();
						RefreshDetail(SellID);
					}
				}
				else
				{
					ClassLibraryData.ClassStaticData.ShowMessage(this,"总金额为零的销售单不可以整单打折。",
						"提示信息",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// 打开计算器
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void buttonCal_Click(object sender, System.EventArgs e)
		{
			// Any failure to start the system calculator, whatever the exception, is shown as a
			// message rather than passed on.
			try
			{
				System.Diagnostics.Process.Start("calc.exe");
			}
			catch
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this,"当前环境不能启动计算器。",
					"启动计算器失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 获得销售单的结账状态
		/// </summary>
		/// <param name="SellID">销售单编号</param>
		/// <param name="errorMessage">错误信息</param>
		/// <returns>销售单的结账状态</returns>
		private string GetCheckState(string SellID, ref string errorMessage)
		{
			// Reads the checkout-state column of the bill matching both the current user and the
			// sale ID.
			string CheckState=ClassLibraryCommon.ClassDatabase.LocalSelectData(ClassLibraryData.ClassStaticData.LocalConnectionString,
				"POS销售单基本信息","用户编号",POSRunningState.UserID,"销售单编号",SellID,"结账状态",ref errorMessage);
			return CheckState;
		}
		
		/// <summary>
		/// Shows whether every bill of this user has been posted. The upload button turns red only
		/// when posting is pending outside practice mode; a failed check shows the error and leaves
		/// the label unchanged.
		/// </summary>
		private void SetOperationState()
		{
			//错误信息
			string ErrorInfo="";

			//是否已经记账
			bool IsAccounting=GetUpLoadState(ref ErrorInfo);
			
			if(ErrorInfo=="")
			{
				if(IsAccounting)
				{
					labelUpLoad.Text="已上传销售数据";
					buttonUpload.ForeColor=Color.Black;
				}
				else
				{
					labelUpLoad.Text="未上传销售数据";
					if(POSParameters.POSID!="PRA")
					{
						buttonUpload.ForeColor=Color.Red;
					}
				}
			}
			else
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this,ErrorInfo,"检查销售数据上传状态失败",
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 获得当日是否已经进行过日结账
		/// </summary>
		/// <param name="errorMessage">出错信息</param>
		/// <returns>当日当前POS是否已经进行过日结账</returns>
		private bool GetDailyCheckState(ref string errorMessage)
		{
			// True when no bill of this user and operator still has the daily-closed flag set to
			// "否", meaning every bill has gone through the daily close.
			bool GetIt=!ClassLibraryCommon.ClassDatabase.LocalDataExist(ClassLibraryData.ClassStaticData.LocalConnectionString,
				"POS销售单基本信息","用户编号", POSRunningState.UserID, "操作员", POSRunningState.StaffName, "是否已日结账", "否",
				ref errorMessage);

			return GetIt;
		}

		/// <summary>
		///  获得当前销售单的上传状态
		/// </summary>
		/// <param name="errorMessage">出错信息</param>
		/// <returns>销售单的上传状态</returns>
		private bool GetUpLoadState(ref string errorMessage)
		{
			//检查是否存在没有上传记账的销售记录
			bool GetIt=!ClassLibraryCommon.ClassDatabase.LocalDataExist(ClassLibraryData.ClassStaticData.LocalConnectionString,
				"POS销售单基本信息","用户编号", POSRunningState.UserID, "是否已记账", "否",
				ref errorMessage);
			// True when no bill of this user still has the posted flag set to "否".
			return GetIt;
		}

		//销售记账的方法
		private bool POSAccounting(ref string errorMessage)
		{
			//是否记账成功
			bool GetIt=false;

			//等待信息
			ClassLibraryCommon.ClassWaitMessage cwm=new ClassLibraryCommon.ClassWaitMessage(
				"正在整理POS销售数据，请稍候......");
			// The wait message stays visible for the whole posting call and is hidden on both the
			// success and failure paths.
			cwm.Show();

			if(ClassLibraryData.ClassStaticData.POS.POSSellAccounting(POSParameters.POSID,POSParameters.Warehouse,ref errorMessage))
			{
				GetIt=true;
			}
			else
			{
				errorMessage=errorMessage+"错误代码：0505111018。POS销售数据记账失败。\n";
			}
			cwm.Hide();
			return GetIt;
		}

		/// <summary>
		/// 获得指定POS机编号的、尚未记账的POS日结账数据
		/// </summary>
		/// <param name="POSID">POS机编号</param>
		/// <param name="DailyCollectIDList">返回获取到的ArrayList</param>
		/// <param name="errorMessage">出错信息</param>
		/// <returns>获取是否成功</returns>
		private bool GetUnaccountingDailyCollectID(string POSID,ref ArrayList DailyCollectIDList,ref string errorMessage)
		{
			//表示是否获得了信息
			bool GetIt=ClassLibraryData.ClassStaticData.POS.GetUnaccountingDailyCollectID(POSID, ref DailyCollectIDList, ref errorMessage);
			// Passes straight through to the shared POS object; the list is filled by that call.
			return GetIt;
		}

		private void buttonCheckStorage_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 查询、兑换会员积分
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonIntegral_Click(object sender, System.EventArgs e)
		{
			//获取客户
			string CustomID=textBoxCustom.Text.Trim();

			// No focus guard here; it needs only a customer to open the points query and
			// redemption dialog.
			if(CustomID!="")
			{
				FormIntegral fi=new FormIntegral(POSParameters.POSID,CustomID);
				fi.ShowDialog();
				textBoxMerchandiseCode.Focus();
			}
			else
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this,"请您先输入需要检查积分情况的客户姓名。","客户姓名无效",
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				textBoxCustom.Focus();
			}
		}

		/// <summary>
		/// 查询客户历史售价
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonCheckPrice_Click(object sender, System.EventArgs e)
		{
			// Opens the customer's price history, behind an optional password. The grid's current
			// row supplies the merchandise ID so the history can be narrowed to that item.
			if(buttonCheckPrice.Focused)
			{
				//表示用户是否有访问查询窗口的权限
				bool GetIt=true;

				if(POSParameters.sellHistoryPassword.Length>0)
				{
					//用于验证密码的窗口
					FormInputSellHistoryPassword fishp=new FormInputSellHistoryPassword(POSParameters.sellHistoryPassword,"查询密码");

					//如果用户输入的密码是正确的
					if(fishp.ShowDialog()==DialogResult.Yes)
					{
						GetIt=true;
					}
					else
					{
						GetIt=false;
					}
				}

				//如果可以访问查询窗口
				if(GetIt)
				{
					//获取客户
					string CustomID=textBoxCustom.Text.Trim();

					if(CustomID!="")
					{
						//当前选择的商品的内码
						string tempMerchandiseID="";

						//判断销售单中是否至少存在一条销售记录
						Point tempPoint=dataGridViewDetail.CurrentCellAddress;
						// CurrentCellAddress.Y is -1 when the grid has no current cell, and then
						// an empty merchandise ID is passed.
						if(tempPoint.Y>=0)
						{
							//获得当前选择的商品的内码
							tempMerchandiseID=dataGridViewDetail["商品内码",dataGridViewDetail.CurrentCellAddress.Y].Value.ToString();
						}

						//传递POSID参数，使窗口只显示自己的销售记录
						FormCustomPriceHistory fcph=new FormCustomPriceHistory(POSParameters.POSID,CustomID,tempMerchandiseID);
						fcph.ShowDialog();
						textBoxMerchandiseCode.SelectAll();
						textBoxMerchandiseCode.Focus();
					}
					else
					{
						ClassLibraryData.ClassStaticData.ShowMessage(this,"请您先输入需要检查售价历史的客户/会员姓名。","客户/会员姓名无效",
							MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						textBoxCustom.Focus();
					}
				}
			}
		}

		/// <summary>
		/// 检查价格是否小于最低售价
		/// </summary>
		/// <param name="merchandiseID">商品内码</param>
		/// <param name="RetailPrice">售价</param>
		/// <returns>价格是否小于最低售价</returns>
		private bool CheckLowestPrice(string merchandiseID, decimal RetailPrice)
		{
			// Returns true when the price is acceptable, not when it is too low. The check is
			// skipped for returns or when the system allows prices below the minimum; for example,
			// with a lowest price of 8.00, a price of 7.50 gives false and 8.00 gives true.
			bool GetIt=false;

			//如果系统参数允许输入低于最低售价的售价，或者是退货则不执行最低售价检查
			if(ClassLibraryData.ClassStaticData.SystemParameter.AllowLowThanMinPrice||OperatingMode=="退货")
			{
				GetIt=true;
			}
			else
			{
				//表示会员价格和最低售价
				decimal MemberPrice=0;
				decimal LowestPrice=0;

				// Fills both the member price and the lowest price, but only the lowest price is
				// compared.
				ClassLibraryData.ClassStaticData.MerchandiseInfo.GetPrice(merchandiseID,ref MemberPrice, ref LowestPrice);

				if(RetailPrice>=LowestPrice)
				{
					GetIt=true;
				}
			}
			return GetIt;

		}

		/// <summary>
		/// Picks a member through the search dialog. The customer box, member label and shared
		/// ChoosedMemberID are cleared before the dialog opens, so a cancelled search leaves no
		/// stale customer behind.
		/// </summary>
		private void buttonBuyer_Click(object sender, System.EventArgs e)
		{
			if(buttonBuyer.Focused)
			{
				textBoxCustom.Text="";
				labelMemberInfo.Text="";
				ClassLibraryData.ClassStaticData.ChoosedMemberID="";

				//打开会员选择窗口
				FormFindMember2 ffm=new FormFindMember2();
				ffm.ShowDialog();

				// The search dialog reports its choice through the static ChoosedMemberID, and an
				// empty value means nothing was chosen.
				if(ClassLibraryData.ClassStaticData.ChoosedMemberID!="")
				{
					textBoxCustom.Text=ClassLibraryData.ClassStaticData.ChoosedMemberID;

					//获得焦点
					textBoxCustom.Focus();
					textBoxMerchandiseCode.SelectAll();
					textBoxMerchandiseCode.Focus();
				}
			}
		}

		/// <summary>
		/// 获取某商品指定会员等级的会员价格
		/// </summary>
		/// <param name="merchandiseID">商品内码</param>
		/// <param name="MemberLevel">会员等级</param>
		/// <returns>会员价格，如果会员等级无效则返回-1</returns>
		private decimal GetMemberPrice(string merchandiseID, string MemberLevel)
		{
			// -1 signals no price: the price list failed to load, no row matched this item and
			// level, or the stored price failed to parse.
			decimal GetIt=-1;
			//表示获得会员价格列表的错误信息
			string ErrorInfo="";

			if(ClassLibraryData.ClassStaticData.MemberPrice.AllLoad(ClassLibraryData.ClassStaticData.LocalConnectionString,ref ErrorInfo))
			{
				// Builds a DataTable.Select filter; for item M01 at level VIP it reads 商品内码='M01'
				// AND 会员等级='VIP', and the first matching row is used.
				string Filter="商品内码='"+merchandiseID+"' AND 会员等级='"+MemberLevel+"'";
				
				DataRow[] Rows=ClassLibraryData.ClassStaticData.MemberPrice.AllMemberPriceListDS.Tables[0].Select(Filter);
				if(Rows.Length>0)
				{
					try
					{
						GetIt=decimal.Parse(Rows[0]["会员价"].ToString());
					}
					catch{}
				}
			}
			else
			{
				ClassLibraryData.ClassStaticData.ShowMessage(this,
					ErrorInfo+"\n由于装载商品会员价格信息失败，"
					+"系统现在不能自动提供各种商品会员价格。您可以自行指定商品的售价，或重新启动POS销售系统。",
					"装载商品会员价格列表失败",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			
			return GetIt;
		}

		/// <summary>
		/// Copies the grid's current row into the editing boxes: the merchandise display name, the
		/// unit price and the discount as a whole percentage of the base price.
		/// </summary>
		private void RefreshSellData()
		{
			//获得焦点所在的行
			System.Drawing.Point tempPoint=dataGridViewDetail.CurrentCellAddress;

			if(tempPoint.Y>=0)
			{
				//获得是哪一行
				int GetRowIndex=dataGridViewDetail.CurrentCellAddress.Y;

				//将当前选择的商品的内码记录下来
				operatingMerchandiseID=dataGridViewDetail["商品内码",GetRowIndex].Value.ToString();
				
				//将当前选择的商品的信息显示出来
				string tempShowName=ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
				// Marks the code box as showing a valid item, so the later search handling treats
				// this text as valid rather than as a code to look up.
				textBoxMerchandiseCode.Text=tempShowName;
		
				//当前的商品编码显示内容是有效的，适合查询所有销售数据
				merchandiseNameState="有效";
				
				//将销售单价放到编辑框
				decimal RetailPrice=decimal.Parse(dataGridViewDetail["销售单价",GetRowIndex].Value.ToString());
				// The format keeps at least two and at most six decimals: 8.5 shows as 8.50 and
				// 8.123456 stays as it is.
				textBoxPrice.Text=RetailPrice.ToString("0.00####");
								
				//计算商品折扣
				decimal BasePrice=ClassLibraryData.ClassStaticData.MerchandiseInfo.GetPrice(operatingMerchandiseID);
				// A base price of zero would make the division fail, so the discount is shown as
				// 100, meaning full price.
				if(BasePrice==0)
				{
					textBoxDiscount.Text="100";
				}
				else
				{
					// Discount percent = retail / base × 100 rounded to a whole number; 8.50
					// against 10.00 gives 85, and decimal.Round rounds half to even, so 84.5
					// becomes 84.
					decimal Rate=decimal.Round(RetailPrice/BasePrice*100,0);
					textBoxDiscount.Text=Rate.ToString();
				}
			}
		}

		private void labelMemberInfo_Click(object sender, System.EventArgs e)
		{
			SetCustomFocus();
		}

		/// <summary>
		/// 获取参与积分的商品总金额
		/// </summary>
		/// <returns>参与积分的商品总金额</returns>
		public decimal GetTotalIntegralMoney(ref string errorMessage)
		{
			// Adds up the amounts of the detail rows that earn points. The loop stops at the first
			// row whose check sets errorMessage and returns the partial sum gathered so far.
			decimal GetIt=0.0M;
			for(int i=0;i<dataGridViewDetail.RowCount;i++)
			{
				//获得当前商品的内码
				string tempMerchandiseID=dataGridViewDetail["商品内码",i].Value.ToString();

				//获得销售单价
				decimal Price=0.0M;
				try
				{
					// An unreadable unit price leaves Price at 0, which qualifies only if the
					// item's points price is 0 or below.
					Price=decimal.Parse(dataGridViewDetail["销售单价",i].Value.ToString());
				}
				catch{}

				if(IsIntegralMerchandise(tempMerchandiseID,Price,ref errorMessage))
				{
					//获得当前商品的金额
					decimal TempMoney=decimal.Parse(dataGridViewDetail["金额",i].Value.ToString());

					//累加金额
					GetIt=GetIt+TempMoney;
				}
				else
				{
					if(errorMessage!="")
					{
						//如果获得商品积分标记出错
						break;
					}
				}
			}
			return GetIt;
		}

		/// <summary>
		/// 获得当前销售单中的积分
		/// </summary>
		/// <param name="errorMessage">获取积分失败的错误信息</param>
		/// <returns>获得的积分</returns>
		public decimal GetTotalIntegral(ref string errorMessage)
		{
			// Adds amount × points rate for each qualifying row and rounds the total to a whole
			// number of points, stopping at the first check error like GetTotalIntegralMoney.
			decimal GetIt=0.0M;
			for(int i=0;i<dataGridViewDetail.RowCount;i++)
			{
				//获得当前商品的内码
				string tempMerchandiseID=dataGridViewDetail["商品内码",i].Value.ToString();

				//当前商品的销售单价
				decimal Price=0.0M;

				//当前商品的积分率
				decimal IntegralRate=-1;

				try
				{
					Price=decimal.Parse(dataGridViewDetail["销售单价",i].Value.ToString());
					// IntegralRate stays -1 if the price parse throws before this line or if the
					// lookup throws, and the system rate is then used.
					IntegralRate=ClassLibraryData.ClassStaticData.MerchandiseInfo.GetIntegralRate(tempMerchandiseID);
				}
				catch{}

				//假如积分计算出错，则为积分率赋予默认值
				if(IntegralRate<0)
				{
					// A negative rate from the item lookup is also replaced by the system member
					// rate.
					IntegralRate=ClassLibraryData.ClassStaticData.SystemParameter.MemberIntegralRate;
				}

				if(IsIntegralMerchandise(tempMerchandiseID,Price,ref errorMessage))
				{
					//获得当前商品的金额
					decimal TempMoney=decimal.Parse(dataGridViewDetail["金额",i].Value.ToString());

					//累加积分
					GetIt=GetIt+TempMoney*IntegralRate;
				}
				else
				{
					if(errorMessage!="")
					{
						//如果获得商品积分标记出错
						break;
					}
				}
			}
			// Rounded half to even: amounts 100 at rate 0.5 and 25 at rate 0.1 give 52.5, which
			// becomes 52.
			GetIt=decimal.Round(GetIt,0);
			return GetIt;
		}

		/// <summary>
		/// 检查某商品是否参与积分
		/// </summary>
		/// <param name="merchandiseID">商品内码</param>
		/// <param name="price">购买价格</param>
		/// <param name="errorMessage">错误信息</param>
		/// <returns>某商品是否参与积分</returns>
		private bool IsIntegralMerchandise(string merchandiseID, decimal price, ref string errorMessage)
		{
			// An item earns points when the merchandise list is loaded, exactly one row has its
			// ID, its points flag is anything but "否", and the sale price is at least its points
			// price.
			bool GetIt=false;

			// Loads the merchandise list on first use; if loading fails, errorMessage carries the
			// reason and the method returns false.
			if(!ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoaded)
			{
				ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是",
					ClassLibraryData.ClassStaticData.LocalConnectionString, ref errorMessage);
			}

			//如果装载成功
			if(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoaded)
			{
				//查询指定的商品是否是积分商品
				DataRow[] rows=ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select(
					"商品内码='"+merchandiseID+"'");

				// Zero matches, or duplicate rows for one ID, both count as not earning points,
				// without an error.
				if(rows.Length==1)
				{
					//获取积分商品标记
					string tempIntegralMark=rows[0]["是否积分"].ToString();
					if(tempIntegralMark!="否")
					{
						//积分单价
						decimal IntegralPrice=0;
						try
						{
							// An unreadable points price stays 0, so any non-negative sale price
							// qualifies.
							IntegralPrice=decimal.Parse(rows[0]["积分单价"].ToString());
						}
						catch{}

						if(price>=IntegralPrice)
						{
							GetIt=true;
						}
					}
				}
			}
			return GetIt;
		}

		/// <summary>
		/// Gathers today's sales totals, returns, discounts, cash, card, cheque, on-account,
		/// collected receivables and top-ups, and shows them in the summary dialog only when the
		/// query succeeds.
		/// </summary>
		private void buttonPOSSummary_Click(object sender, System.EventArgs e)
		{
			if(buttonPOSSummary.Focused)
			{
				//错误信息
				string ErrorInfo="";
				//表示当日总金额
				decimal AllSum=0;
				//表示当日退货金额
				decimal ReturnedSum=0;
				//表示当日折扣金额
				decimal DiscountSum=0;
				//表示当日现金金额
				decimal CashSum=0;
				//表示当日信用卡金额
				decimal CarbSum=0;

				//表示当日支票金额
				decimal CheckSum=0;
				//表示当日记账金额
				decimal OnAccountSum=0;
				//表示当日收赊账款金额
				decimal RecivableSum=0;
				//表示当日充值金额
				decimal ReSum=0;

				// All nine totals are filled by GetDailyCollectSummary through ref parameters, and
				// the dialog receives them in the same order.
				if(GetDailyCollectSummary(ref AllSum,ref ReturnedSum,ref DiscountSum,ref CashSum,ref CarbSum,ref  CheckSum,
					ref OnAccountSum, ref RecivableSum,ref ReSum,ref ErrorInfo))
				{
					FormPOSShowSummary fpss=new FormPOSShowSummary(AllSum,ReturnedSum,DiscountSum,CashSum,CarbSum,CheckSum,
						OnAccountSum,RecivableSum, ReSum);
					fpss.ShowDialog();
				}
				else
				{
					ErrorInfo=ErrorInfo+"错误代码：0704262154。获得即时销售信息汇总失败。\n";
				}
			}
		}
	}
}
