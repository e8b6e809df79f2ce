/*
 * Keeps an in-memory staff list (the first table of StaffListDS) and a staff permission list. The
 * staff list is filled from a staff web service or a local OleDb database. Server-side adds,
 * updates, deletes, renames and activations are copied into that list only after the web call
 * reports success. Each web call builds a new proxy, runs its default URL through SetUrl with
 * ServerAddress, and appends coded messages to the caller's ErrorMessage instead of throwing.
 * RowCount caches the first table's row count and bounds most lookups. Loaded and
 * StaffPermissionListLoaded are cache flags that let later loads return at once while they are
 * true.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;

namespace ClassLibraryOperation.Staff
{
	//员工
	public class ClassStaff
	{
		/// <summary>
		/// Both values come from the constructor or the setters below; UserInfoString is sent with
		/// every web call.
		/// </summary>
		private string ServerAddress = "";
		private string UserInfoString = "";

		/// <summary>
		/// Members that index Tables[0] expect a successful load to have created that table first.
		/// </summary>
		public DataSet StaffListDS = new DataSet();
		public DataSet StaffPermissionListDS = new DataSet();
		/// <summary>
		/// Most lookups loop up to RowCount rather than Rows.Count, so any change to the rows must
		/// refresh it or those lookups will miss or overrun rows.
		/// </summary>
		public int RowCount;
		/// <summary>
		/// While true, both Load overloads return true without fetching; clearing it forces the
		/// next Load to fetch again.
		/// </summary>
		public bool Loaded;
		public bool StaffPermissionListLoaded;

		/// <summary>
		/// Marks a web load in progress so that a second caller of Load waits in
		/// GetStaffBaseInfoLoadState instead of fetching again; volatile lets the polling thread
		/// see the change.
		/// </summary>
		public volatile bool loadingStaffBaseInfoList;

		public ClassStaff(ClassLibraryOperation.ClassSystemParameter SystemParameter)
		{
			ServerAddress = SystemParameter.ServerAddress;
			UserInfoString = SystemParameter.UserInfoString;
		}

		public bool Load(ref string ErrorMessage)
		{
			bool loadResult = false;

			// Another call is already loading, so wait for it and take its outcome.
			if (loadingStaffBaseInfoList)
			{
				loadResult = this.GetStaffBaseInfoLoadState(ref ErrorMessage);
			}
			else
			{
				// Set before Loaded is checked so that callers arriving now will wait; it is
				// cleared at the end of this branch on every path, including after a caught
				// exception.
				loadingStaffBaseInfoList = true;

				if (Loaded)
				{
					loadResult = true;
				}
				else
				{
					try
					{
                        WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();

						string NewUrl = WS.Url;
                        ClassLibraryCommon.ClassData.SetUrl(ref NewUrl, ServerAddress);
						WS.Url = NewUrl;
						// Only the two list-loading methods send the current Windows credentials
						// with the request.
						WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

						// Clear plus Merge replaces the old contents. Because RowCount is zeroed
						// first, lookups see no rows if GetStaffList throws.
						this.StaffListDS.Clear();
						RowCount = 0;
						StaffListDS.Merge(WS.GetStaffList(UserInfoString, ref ErrorMessage));

						// Success is judged by ErrorMessage still being empty, so callers must
						// pass it in empty; any earlier text makes a good fetch count as a failure
						// and leaves Loaded false.
						if (ErrorMessage == "")
						{
							RowCount = StaffListDS.Tables[0].Rows.Count;
							Loaded = true;
							loadResult = true;
						}
						else
						{
							Loaded = false;
							ErrorMessage = ErrorMessage + "错误代码：0503121027。装载员工基本信息列表失败。\n";
						}
					}
					catch (Exception ex)
					{
						Loaded = false;
						ErrorMessage = ErrorMessage + ex.Message;
						ErrorMessage = ErrorMessage + "错误代码：0503121028。连接服务器失败。\n";
					}
				}

				loadingStaffBaseInfoList = false;
			}

			return loadResult;
		}

		/// <summary>
		/// Local overload: fills the list with the current user's active staff (是否在职 = 是) from an
		/// OleDb database. It does not touch loadingStaffBaseInfoList, and only OleDbException is
		/// caught, so other exceptions reach the caller.
		/// </summary>
		public bool Load(string LocalConnectionString, ref string ErrorMessage)
		{
			bool Result = false;

			if (Loaded)
			{
				Result = true;
			}
			else
			{
				try
				{
					ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

					OleDbConnection LocalCon = new OleDbConnection(LocalConnectionString);
					OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM 员工基本信息 WHERE 用户编号 = ? AND 是否在职='是'" , LocalCon);
					// OleDb binds '?' placeholders by position, so the parameter name is ignored;
					// the user ID is passed as a string.
					da.SelectCommand.Parameters.AddWithValue("?", Convert.ToString(UserInfo.UserID));
                    this.StaffListDS.Clear();
					RowCount = 0;
					// Fill opens and closes the connection itself because it has not been opened
					// here.
					da.Fill(StaffListDS);

					RowCount = StaffListDS.Tables[0].Rows.Count;
					Loaded=true;
					Result = true;
				}
				catch(OleDbException e)
				{
					// Appends each provider error's index, message and source before the coded
					// message.
					for(int i=0; i<e.Errors.Count; i++)
					{
						ErrorMessage = ErrorMessage + 
							"Index #" + i + "\n" +
							"Message: " + e.Errors[i].Message + "\n" +
							"Source: " + e.Errors[i].Source + "\n";
					}

					Loaded=false;
					ErrorMessage = ErrorMessage + "错误代码：0808291150。本地数据库操作失败。\n";
				}
			}

			return Result;
		}

		/// <summary>
		/// Polls every 1000 ms for at most 180000 / 1000 = 180 rounds, about three minutes, until
		/// the loading flag clears, then reports Loaded. The first check comes only after one
		/// sleep, so even a finished load costs a second. If the time runs out, or the other load
		/// failed, it returns false and appends a message.
		/// </summary>
		private bool GetStaffBaseInfoLoadState(ref string ErrorMessage)
		{
			bool haveLoadStaffList4SystemAutoMaintenanceTimer = false;

			int timeout = 180000;
			int waitInterval = 1000;
			int waitCount = timeout / waitInterval;

			for (int i = 0; i < waitCount; i++)
			{
				Thread.Sleep(waitInterval);
				if (!loadingStaffBaseInfoList)
				{
					if (!Loaded)
					{
						haveLoadStaffList4SystemAutoMaintenanceTimer = false;
					}
					else
					{
						haveLoadStaffList4SystemAutoMaintenanceTimer = true;
					}

					break;
				}
			}

			if (!haveLoadStaffList4SystemAutoMaintenanceTimer)
			{
				ErrorMessage = ErrorMessage + "错误代码：0803060155。装载员工基本信息失败。\n";
			}

			return haveLoadStaffList4SystemAutoMaintenanceTimer;
		}


		/// <summary>
		/// Finds the first row whose 员工姓名 equals StaffName exactly, with no trimming or case
		/// folding. The server is called only if such a row exists, and the local row is removed
		/// only when the server returns true.
		/// </summary>
		public bool Delete(string StaffName, ref string ErrorMessage)
		{
			bool Result = false;

			int Index=-1;
			bool Exist=false;

			for (int i=0;i<RowCount;i++)
				if(StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString()==StaffName)
				{
					Index=i;
					Exist=true;
					break;
				}
			if (Exist)
				try
				{
                    WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();

					string NewUrl=WS.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
					WS.Url=NewUrl;

					if (WS.DeleteStaffInfo(UserInfoString,StaffName,ref ErrorMessage))
					{
						// Index is still valid because nothing in this call changes the table
						// between the search and the removal.
						StaffListDS.Tables[0].Rows.RemoveAt(Index);
						RowCount=StaffListDS.Tables[0].Rows.Count;
						Result = true;
					}
					else
						ErrorMessage=ErrorMessage+"错误代码：0505221807。删除员工基本信息失败。\n";
				}
				catch (Exception ex)
				{
					// Concatenating ex appends its full ToString text, including the stack trace,
					// not just the message.
					ErrorMessage=ErrorMessage+ex;
					ErrorMessage=ErrorMessage+"错误代码：0505221808。连接服务器失败。\n";
				}
			else
				ErrorMessage=ErrorMessage+"错误代码：0505221809。该员工基本信息不存在。\n";

			return Result;
		}


		/// <summary>
		/// Asks the server whether the name already exists; the dialog text treats an existing name
		/// as a deleted former staff member. On Yes it reactivates that person on the server; for a
		/// new name it inserts one. Either way it adds a placeholder row locally. Each branch also
		/// requires ErrorMessage to be empty, so callers must pass it in empty.
		/// </summary>
		public bool SystemAutoAdd(string StaffName, ref string ErrorMessage)
		{
			bool result = false;
			
			ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
		
			try
			{
				WebServiceStaff.WebServiceStaff ws = new WebServiceStaff.WebServiceStaff();
				string newUrl = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref newUrl, ServerAddress);
				ws.Url = newUrl;

				if(ws.StaffNameExist(UserInfoString, StaffName,ref ErrorMessage))
				{
					// The boolean alone is not trusted: text in ErrorMessage means the existence
					// check itself failed.
					if(ErrorMessage == "")
					{
						DialogResult dialogResult = MessageBox.Show("系统发现您在经手人一项中输入的“" + StaffName + "”是" +
							"已被删除但曾经发生过经手业务的员工。\n\n" +
							"若您现在输入的员工就是以前的那个员工的话，系统可以为您自动恢复这个员工以及与其" +
							"相关的历史信息。\n\n恢复请点是，不恢复请点否。", "确认恢复数据",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);

						// Shows a modal dialog and waits for the answer, so this method has to run
						// where UI can be shown.
						if(dialogResult == DialogResult.Yes)
						{
							if(ws.ActiveStaff(UserInfoString, StaffName, ref ErrorMessage))
							{
								// The placeholder row has login name 禁止登录, which FillComboBox type
								// 10 hides, a fixed birthday of 2005-01-01 and a memo marking it
								// as system added; other columns keep their defaults.
								DataRow newRow = StaffListDS.Tables[0].NewRow();

								newRow["用户编号"] = UserInfo.UserID;
								newRow["员工姓名"] = StaffName;
								newRow["登录名称"] = "禁止登录";
								newRow["岗位"] = "尚未设置岗位";
								newRow["生日"] = DateTime.Parse("2005-01-01");
								newRow["备注"] = "系统自动增加项目";

								StaffListDS.Tables[0].Rows.Add(newRow);
								RowCount = StaffListDS.Tables[0].Rows.Count;
								// Cleared so that the next Load fetches the restored record from
								// the server in place of this placeholder; the insert branch below
								// leaves Loaded as it is.
								Loaded = false;
								result = true;
							}
							else
							{
								ErrorMessage = ErrorMessage + "错误代码：0603122336。新增员工基本信息失败。\n";
							}
						}
						else
						{
							// CheckAndMaintenanceList searches for this exact text to treat a
							// declined restore as success.
							ErrorMessage = ErrorMessage + "用户取消恢复操作。\n";
							result = false;
						}
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0603122335。新增员工基本信息失败。\n";
					}
				}
				else
				{
					if(ErrorMessage == "")
					{
						if(ws.InsertSystemAutoStaff(UserInfoString, StaffName ,ref ErrorMessage))
						{
							DataRow newRow = StaffListDS.Tables[0].NewRow();

							newRow["用户编号"] = UserInfo.UserID;
							newRow["员工姓名"] = StaffName;
							newRow["登录名称"] = "禁止登录";
							newRow["岗位"] = "尚未设置岗位";
							newRow["生日"] = DateTime.Parse("2005-01-01");
							newRow["备注"] = "系统自动增加项目";

							StaffListDS.Tables[0].Rows.Add(newRow);
							RowCount = StaffListDS.Tables[0].Rows.Count;
							result = true;
						}
						else
						{
							ErrorMessage = ErrorMessage + "错误代码：0505221810。新增员工基本信息失败。\n";
						}
						
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0603122334。新增员工基本信息失败。\n";
					}
				}
			}
			catch(Exception e)
			{
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0505221811。连接服务器失败。\n";
			}

			return result;
		}

		/// <summary>
		/// Finds the row for OldStaffName by trimmed, case-insensitive match, sends every field to
		/// the server, and only on success overwrites that row column by column.
		/// </summary>
		public bool Update(
			string OldStaffName,
			string StaffName, 
			string LoginName, 
			string TelNo, 
			string Pwd, 
			string modifyPermission,
			string selectStaffPermission,
			string modifyDatePermission,
			string accessOtherStaffDataPermission,
			string viewCost,
			string ID, 
			string Sex, 
			DateTime Birthday, 
			string Position, 
			string Address, 
			string Memo, 
			string IsMessageConfirm,
			string SecurityQuestion,
			string SecurityAnswer,
			ref string ErrorMessage)
		{
			bool Result = false;

			// A name that trims to 管理员 is stored with a leading space, so "管理员 " becomes " 管理员";
			// lookups elsewhere trim, so they still match. SetSalesList applies the same rewrite.
			if (StaffName.Trim() == "管理员")
			{
				StaffName = " 管理员";
			}

			bool Exist = false;

			int Index = 0;
			for (; Index < RowCount; Index++)
			{
				if (StaffListDS.Tables[0].Rows[Index]["员工姓名"].ToString().Trim().ToUpper() == OldStaffName.Trim().ToUpper())
				{
					Exist = true;
					break;
				}
			}

			if (Exist)
			{
				try
				{
                    WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();

					string NewUrl = WS.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
					WS.Url = NewUrl;

					if (WS.UpdateStaffInfo(UserInfoString, OldStaffName, StaffName, LoginName, TelNo, Pwd, modifyPermission, selectStaffPermission, modifyDatePermission, accessOtherStaffDataPermission, viewCost, ID, Sex, Birthday, Position, Address, Memo, IsMessageConfirm, SecurityQuestion, SecurityAnswer,ref ErrorMessage))
					{									
						StaffListDS.Tables[0].Rows[Index]["员工姓名"] = StaffName;
						StaffListDS.Tables[0].Rows[Index]["登录名称"] = LoginName;
						StaffListDS.Tables[0].Rows[Index]["电话"] = TelNo;
						StaffListDS.Tables[0].Rows[Index]["登录密码"] = Pwd;
						StaffListDS.Tables[0].Rows[Index]["允许修改单据"] = modifyPermission;
						StaffListDS.Tables[0].Rows[Index]["允许选择经手人"] = selectStaffPermission;
						StaffListDS.Tables[0].Rows[Index]["允许修改票据时间"] = modifyDatePermission;
						StaffListDS.Tables[0].Rows[Index]["允许操作其他员工票据"] = accessOtherStaffDataPermission;
                        StaffListDS.Tables[0].Rows[Index]["允许查看敏感数据"] = viewCost;
						StaffListDS.Tables[0].Rows[Index]["身份证号"] = ID;
						StaffListDS.Tables[0].Rows[Index]["性别"] = Sex;
						StaffListDS.Tables[0].Rows[Index]["岗位"] = Position;
						StaffListDS.Tables[0].Rows[Index]["住址"] = Address;
						StaffListDS.Tables[0].Rows[Index]["备注"] = Memo;
						StaffListDS.Tables[0].Rows[Index]["生日"] = Birthday;
						StaffListDS.Tables[0].Rows[Index]["是否短信认证"] = IsMessageConfirm;
						StaffListDS.Tables[0].Rows[Index]["安全问题"] = SecurityQuestion;
						StaffListDS.Tables[0].Rows[Index]["安全问题答案"] = SecurityAnswer;
						
						Result = true;

						// A rename invalidates the permission cache. The comparison uses the raw
						// strings, so a change only in surrounding spaces, or the 管理员 rewrite
						// above, also clears it.
						if (StaffName != OldStaffName)
						{
							this.StaffPermissionListLoaded = false;
						}
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0505221804。更新员工基本信息失败。\n";
					}
				}
				catch (Exception ex)
				{
					ErrorMessage = ErrorMessage + ex;
					ErrorMessage = ErrorMessage + "错误代码：0505221805。连接服务器失败。\n";
				}
			}
			else
				ErrorMessage = ErrorMessage + "错误代码：0505221806。该员工基本信息不存在。\n";

			return Result;
		}


		/// <summary>
		/// The prompt item goes in at index 0, followed by every name up to RowCount.
		/// </summary>
		public void FillComboBox(ref System.Windows.Forms.ComboBox CB)
		{
			CB.Items.Clear();

			CB.BeginUpdate();

			CB.Items.Add("- 请选择 -");

			for (int i = 0; i < RowCount; i++)
			{

				string StaffName = StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString();
				CB.Items.Add(StaffName);
			}
			CB.EndUpdate();
		}

		/// <summary>
		/// TipMessageType 3 lists only staff whose 岗位 is 经理, with no prompt. Types 1 and 10 add the
		/// input prompt first. Type 10 also skips 管理员 and rows whose login name is 禁止登录, such as
		/// SystemAutoAdd placeholders. Any other value lists every name without a prompt. The non-3
		/// branch loops to Rows.Count instead of RowCount.
		/// </summary>
		public void FillComboBox(ref System.Windows.Forms.ComboBox CB, int TipMessageType)
		{
			CB.Items.Clear();
			CB.BeginUpdate();

			if(TipMessageType == 3)
			{
				for (int i = 0; i < RowCount; i++)
				{
					string StaffName = StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString();

					if (StaffListDS.Tables[0].Rows[i]["岗位"].ToString() == "经理")
					{
						CB.Items.Add(StaffName);
					}
				}
			}
			else
			{
				if(TipMessageType == 1 || TipMessageType==10)
				{
					CB.Items.Add("- 请输入或选择 -");
				}

				for(int i = 0; i < this.StaffListDS.Tables[0].Rows.Count; i++)
				{
					string staffName = StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString();
					
					if(TipMessageType==10)
					{
						string loginName = StaffListDS.Tables[0].Rows[i]["登录名称"].ToString();

						if(!(staffName.Trim() == "管理员" || loginName == "禁止登录"))
						{
							CB.Items.Add(staffName);
						}
					}
					else
					{
						CB.Items.Add(staffName);
					}					
				}
			}

			CB.EndUpdate();
		}

		/// <summary>
		/// Empty text or either prompt counts as success with nothing done. A name already in the
		/// box, compared trimmed and case-insensitively, also succeeds. Any other name goes to
		/// SystemAutoAdd and is added to the box only if that succeeds.
		/// </summary>
		public bool UpdateList(ref ComboBox CB, ref string ErrorMessage)
		{
			bool success = false;
			string staffName = CB.Text.Trim();

			if (staffName == ""	 || staffName == "- 请选择 -" || staffName == "- 请输入或选择 -")
			{
				success = true;
			}
			else
			{
				bool finded = false;
				// This local hides the field and counts combo box items, not table rows.
				int RowCount = CB.Items.Count;

				for (int i = 0; i < RowCount; i ++)
				{
					if (CB.Items[i].ToString().Trim().ToUpper() == staffName.Trim().ToUpper())
					{
						finded = true;
						success = true;
						break;
					}
				}

				if (finded == false)
				{
					if (this.SystemAutoAdd(staffName, ref ErrorMessage))
					{
						CB.Items.Add(staffName);
						success = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0503140126。自动新增员工信息失败。\n";
					}

				}

			}
			return success;
		}

		/// <summary>
		/// Trims and case-folds both sides; LoginNameExist below only case-folds and does not trim.
		/// </summary>
		public bool NameExist(string StaffName)
		{
			bool Exist=false;

			for (int i=0; i<RowCount; i++)
			{
				if (StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString().Trim().ToUpper() == StaffName.Trim().ToUpper())
				{
					Exist = true;
					break;
				}
			}

			return Exist;
		}

		public bool LoginNameExist(string LoginName)
		{
			bool Exist=false;

			for (int i=0; i<RowCount; i++)
			{
				if (StaffListDS.Tables[0].Rows[i]["登录名称"].ToString().ToUpper() == LoginName.ToUpper())
				{
					Exist = true;
					break;
				}
			}

			return Exist;
		}

		/// <summary>
		/// Inserts on the server, then mirrors the row locally with 是否在职 and POS营业员 both set to 是.
		/// IsPost is sent to the server only.
		/// </summary>
		public bool Add(
			String StaffName,
			String LoginName,
			String Pwd,
			string modifyPermission,
			string selectStaffPermission,
			string modifyDatePermission,
			string accessOtherStaffDataPermission,
			String viewCost,
			String Post,
			String Id,
			String Sex,
			DateTime Birthday,
			String Address,
			String Tel,
			String IsPost,
			String Memo,
			string IsMessageConfirm,
			string SecurityQuestion,
			string SecurityAnswer,
			ref String ErrorMessage)
		{
			bool Result = false;

			ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

			try
			{
				WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();

				string NewUrl=WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
				WS.Url=NewUrl;

				if (WS.InsertStaffInfo(UserInfoString, StaffName, LoginName, Pwd,modifyPermission,selectStaffPermission,modifyDatePermission,accessOtherStaffDataPermission,viewCost, Post, Id, Sex, Birthday, Address, Tel, IsPost, Memo, IsMessageConfirm, SecurityQuestion, SecurityAnswer,ref ErrorMessage))
				{
					DataRow NewRow = StaffListDS.Tables[0].NewRow();
					NewRow["用户编号"] = UserInfo.UserID;
					NewRow["员工姓名"] = StaffName;
					NewRow["登录名称"] = LoginName;
					NewRow["登录密码"] = Pwd;
					NewRow["允许修改单据"] = modifyPermission;
					NewRow["允许选择经手人"] = selectStaffPermission;
					NewRow["允许修改票据时间"] = modifyDatePermission;
					NewRow["允许操作其他员工票据"] = accessOtherStaffDataPermission;
					NewRow["允许查看敏感数据"] = viewCost;
					NewRow["岗位"] = Post;
					NewRow["身份证号"] = Id;
					NewRow["性别"] = Sex;
					NewRow["生日"] = Birthday;
					NewRow["住址"] = Address;
					NewRow["电话"] = Tel;
					NewRow["是否在职"] = "是";
					NewRow["备注"] = Memo;
					NewRow["POS营业员"] = "是";
					NewRow["是否短信认证"] = IsMessageConfirm;
					NewRow["安全问题"] = SecurityQuestion;
					NewRow["安全问题答案"] = SecurityAnswer;

					StaffListDS.Tables[0].Rows.Add(NewRow);
					// Refreshed so that the RowCount-bounded lookups can see the new row.
					RowCount = StaffListDS.Tables[0].Rows.Count;

					Result = true;
				}
				else
					ErrorMessage = ErrorMessage + "错误代码：0503111831。新增人员基本信息失败。\n";
			}
			catch (Exception ex)
			{
				ErrorMessage = ErrorMessage + ex;
				ErrorMessage = ErrorMessage + "错误代码：0503111832。连接服务器失败。\n";
			}
			
			return Result;
		}


		/// <summary>
		/// Changes the password of the logged-in staff member, whose name comes from
		/// UserInfoString. A local row must match that name before the server is called, and the
		/// server receives only UserInfoString and the new password.
		/// </summary>
		public bool ChangePassword(string NewPassword, ref string ErrorMessage)
		{
			ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
			string Name = UserInfo.StaffName;

			bool Result = false;

			bool Exist = false;

			int Index = 0;
			for (Index = 0; Index < RowCount; Index++)
			{
				if (StaffListDS.Tables[0].Rows[Index]["员工姓名"].ToString().Trim().ToUpper() == Name.Trim().ToUpper())
				{
					Exist = true;
					break;
				}
			}
			if (Exist)
			{
				try
				{
					WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();

					string NewUrl = WS.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
					WS.Url = NewUrl;

					if (WS.ChangeStaffPassword(UserInfoString, NewPassword, ref ErrorMessage))
					{
						StaffListDS.Tables[0].Rows[Index]["登录密码"] = NewPassword;
						Result = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0506031013。更新员工基本信息失败。\n";
					}
				}
				catch (Exception ex)
				{
					ErrorMessage = ErrorMessage + ex;
					ErrorMessage = ErrorMessage + "错误代码：0506031014。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage = ErrorMessage + "错误代码：0506031015。该员工基本信息不存在。\n";
			}

			return Result;
		}

		public void SetUserInfoString(string UIS)
		{
			UserInfoString = UIS;
		}

		public void SetServerAddress(string SA)
		{
			ServerAddress = SA;
		}

		/// <summary>
		/// The server is updated first, then the local row is found by exact name. If the server
		/// succeeds but no local row matches, the method returns false with a message even though
		/// the server already changed.
		/// </summary>
		public bool UpdateLoginName(string StaffName, string NewLoginName, ref String ErrorMessage)
		{
			bool Result = false;

			try
			{
				WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();

				string NewUrl = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
				WS.Url = NewUrl;

				if (WS.UpdateLoginName(UserInfoString, StaffName, NewLoginName, ref ErrorMessage))
				{
					for (int i = 0; i < RowCount; i++)
					{
						if (StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString() == StaffName)
						{
							StaffListDS.Tables[0].Rows[i]["登录名称"] = NewLoginName;
							Result = true;
							break;
						}
					}

					if (!Result)
					{
						ErrorMessage = ErrorMessage + "错误代码：0507280933。刷新员工登录名称失败。\n";
					}
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0507182319。更新员工登录名称失败。\n";
				}
			}
			catch (Exception ex)
			{
				ErrorMessage = ErrorMessage + ex;
				ErrorMessage = ErrorMessage + "错误代码：0507182320。连接服务器失败。\n";
			}

			return Result;
		}

		public bool StaffNameExistInDatabase(string StaffName, ref string ErrorMessage)
		{
			// Starts true and stays true when the call throws, so a connection failure reads as
			// the name being taken; LoginNameExistInDatabase works the same way.
			bool result = true;

			try
			{
				WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();
				string NewUrl = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
				WS.Url = NewUrl;

				result = WS.StaffNameExist(UserInfoString, StaffName, ref ErrorMessage);
			}
			catch (Exception ex)
			{
				ErrorMessage = ErrorMessage + ex;
				ErrorMessage = ErrorMessage + "错误代码：0507182320。连接服务器失败。\n";
			}

			return result;
		}

		public bool LoginNameExistInDatabase(string LoginName, ref string ErrorMessage)
		{
			bool result = true;

			try
			{
				WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();
				string NewUrl = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
				WS.Url = NewUrl;

				result = WS.LoginNameExist(UserInfoString, LoginName, ref ErrorMessage);
			}
			catch (Exception ex)
			{
				ErrorMessage = ErrorMessage + ex;
				ErrorMessage = ErrorMessage + "错误代码：0507182321。连接服务器失败。\n";
			}

			return result;
		}

		/// <summary>
		/// Looks for an exact local match before calling the server, and does not call it when none
		/// is found. Unlike Update, it leaves StaffPermissionListLoaded unchanged.
		/// </summary>
		public bool UpdateStaffName(string StaffName, string NewStaffName, ref string ErrorMessage)
		{
			bool Result = false;

			try
			{
				bool Exist = false;
				int Index;

				WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();

				string NewUrl = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
				WS.Url = NewUrl;

				Index = 0;
				for (; Index < RowCount; Index++)
				{
					if (StaffName == StaffListDS.Tables[0].Rows[Index]["员工姓名"].ToString())
					{
						Exist = true;
						break;
					}
				}

				if (Exist)
				{
					if (WS.UpdateStaffName(UserInfoString, StaffName, NewStaffName, ref ErrorMessage))
					{
						StaffListDS.Tables[0].Rows[Index]["员工姓名"] = NewStaffName;
						Result = true;
					}
					else
						ErrorMessage = ErrorMessage + "错误代码：0507191352。更新员工姓名失败。\n";
				}
				else
					ErrorMessage = ErrorMessage + "错误代码：0507280936。更新员工姓名失败。\n";

			}
			catch (Exception ex)
			{
				ErrorMessage = ErrorMessage + ex;
				ErrorMessage = ErrorMessage + "错误代码：0507191353。连接服务器失败。\n";
			}

			return Result;
		}

		/// <summary>
		/// Reactivates the staff member on the server, forces a full reload through Load, and
		/// succeeds only if the reloaded list holds an exact match for the name.
		/// </summary>
		public bool ActiveStaff(string StaffName, ref string ErrorMessage)
		{
			bool success = false;

			try
			{
				WebServiceStaff.WebServiceStaff ws = new WebServiceStaff.WebServiceStaff();

				string NewUrl = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
				ws.Url = NewUrl;

				if (ws.ActiveStaff(this.UserInfoString, StaffName, ref ErrorMessage))
				{
					// Cleared so that Load fetches instead of returning the cached list; if
					// another load is running, Load waits for it instead.
					this.Loaded = false;

					if (this.Load(ref ErrorMessage))
					{
						bool StaffFinded = false;
						for (int i = 0; i < this.RowCount; i++)
						{
							if (StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString() == StaffName)
							{
								StaffFinded = true;
								break;
							}
						}
						if (!StaffFinded)
						{
							ErrorMessage = ErrorMessage + "错误代码：0507220904。装载新员工基本信息失败。\n";
						}
						else
						{
							success = true;
						}
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0507220901。装载新员工基本信息失败。\n";
					}
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0507220902。激活员工基本信息失败。\n";
				}
			}
			catch (Exception ex)
			{
				ErrorMessage = ErrorMessage + ex;
				ErrorMessage = ErrorMessage + "错误代码：0507220903。连接服务器失败。\n";
			}

			return success;
		}

		/// <summary>
		/// GetListString turns the function names into one string for the server. No local data or
		/// cache flag changes here.
		/// </summary>
		public bool UpdateStaffPermissionList(String StaffName, string LoginName, System.Collections.ArrayList FunctionNameList,  ref String ErrorMessage)
		{
			bool result = false;

			string functionList = ClassLibraryCommon.ClassData.GetListString(FunctionNameList);

			try
			{
				WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();
				
				string NewUrl =	WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref NewUrl, ServerAddress);
				WS.Url = NewUrl;
				
				result = WS.UpdateStaffPermissionList(this.UserInfoString, StaffName, LoginName, functionList, ref ErrorMessage);
			}
			catch (Exception ex)
			{
				ErrorMessage = ErrorMessage + ex;
				ErrorMessage = ErrorMessage + "错误代码：0606091000。连接服务器失败。\n";
			}

			return result;
		}

		/// <summary>
		/// Uses the same cache pattern as Load but without the in-progress flag, and also judges
		/// success by ErrorMessage staying empty.
		/// </summary>
		public bool LoadStaffPermission(ref string ErrorMessage)
		{
			bool loadResult = false;

			if (this.StaffPermissionListLoaded)
			{
				loadResult = true;
			}
			else
			{
				try
				{
                    WebServiceStaff.WebServiceStaff WS = new WebServiceStaff.WebServiceStaff();

					string NewUrl = WS.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref NewUrl,ServerAddress);
					WS.Url = NewUrl;
					WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

					this.StaffPermissionListDS.Clear();
					StaffPermissionListDS.Merge(WS.GetStaffsPermissionList(UserInfoString, ref ErrorMessage));

					if (ErrorMessage == "")
					{
						StaffPermissionListLoaded = true;
						loadResult = true;
					}
					else
					{
						StaffPermissionListLoaded = false;
						ErrorMessage = ErrorMessage + "错误代码：0606082020。装载员工基本信息列表失败。\n";
					}
				}
				catch (Exception ex)
				{
					StaffPermissionListLoaded = false;
					ErrorMessage = ErrorMessage + ex.Message;
					ErrorMessage = ErrorMessage + "错误代码：0606082021。连接服务器失败。\n";
				}

			}

			return loadResult;
		}

		/// <summary>
		/// Returns true unless UpdateList fails for some reason other than a declined restore. A
		/// declined restore clears ErrorMessage entirely, including any earlier text.
		/// </summary>
		public bool CheckAndMaintenanceList(ref System.Windows.Forms.ComboBox CB, ref string ErrorMessage)
		{
			bool success = true;

			if (!this.UpdateList(ref CB, ref ErrorMessage))
			{
				if (ErrorMessage.IndexOf("用户取消恢复操作") >= 0)
				{
					ErrorMessage = "";
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0610271000。自动维护员工信息列表失败。\n";
					success = false;
				}
			}

			return success;
		}

		/// <summary>
		/// Splits on backslash, so "A\B" gives two names. Every row is reset to 否, then the first
		/// match for each name is set to 是. These local changes happen before the server call and
		/// stay even if that call fails. The reset loops to Rows.Count, while matching loops to
		/// RowCount.
		/// </summary>
		public bool SetSalesList(string salesList, ref string ErrorMessage)
		{
			bool result = false;
			string[] salesMan = salesList.Split('\\');
			
			for(int i = 0; i < this.StaffListDS.Tables[0].Rows.Count; i++)
			{
				this.StaffListDS.Tables[0].Rows[i]["POS营业员"] = "否";
			}

			for (int j = 0; j < salesMan.Length; j++)
			{
				// The 管理员 rewrite changes only the array used for local matching; the unchanged
				// salesList string is what is sent to the server.
				if (salesMan[j].Trim() == "管理员")
				{
					salesMan[j] = " 管理员";
				}

				//改变与员工列表一致
				for (int i = 0; i < RowCount; i++)
				{
					if (StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString().Trim().ToUpper() == salesMan[j].Trim().ToUpper())
					{
						StaffListDS.Tables[0].Rows[i]["POS营业员"] = "是";
						break;
					}
				}
			}

			try
			{
                WebServiceStaff.WebServiceStaff ws = new WebServiceStaff.WebServiceStaff();
				string newUrl = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref newUrl,ServerAddress);
				ws.Url = newUrl;

				if(ws.SetSalesList(this.UserInfoString, salesList, ref ErrorMessage))
				{
					result = true;
				}
				else
					ErrorMessage = ErrorMessage + "错误代码：0809011726。更新员工基本信息失败。\n";
			}
			catch (Exception ex)
			{
				ErrorMessage = ErrorMessage + ex;
				ErrorMessage = ErrorMessage + "错误代码：0809011727。连接服务器失败。\n";
			}

			return result;
		}
	}
}
