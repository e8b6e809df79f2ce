/*
 * Keeps a client-side cache of member records and fronts a member web service for every member,
 * points, password and expiry operation. Each call builds a fresh service proxy, points it at
 * ServerAddress and passes UserInfoString, and appends numbered error text to the caller's ref
 * string instead of throwing. Member rows live in table 0 of MemberBaseInfoListDS, filled by one
 * of the two Load overloads, and RowCount bounds every loop over it. Calls that change members on
 * the server also patch the matching cached row, so most of them need a prior Load to find that
 * row. Points rules and points ledgers are cached separately behind their own loaded flags.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using ClassLibraryUserInfo;
using ClassLibraryCommon;

namespace ClassLibraryOperation.Member
{
	using WebServiceMemberBaseInfo = ClassLibraryOperation.WebServiceMemberBaseInfo.WebServiceMemberBaseInfo;   // WebService 声明

	/// <summary>
	/// 会员基本信息类
	/// </summary>
	public class ClassMemberBaseInfo
	{
		/// <summary>
		/// Base address handed to ClassData.SetUrl before each service call; set by the constructor
		/// or SetServerAddress.
		/// </summary>
		private string ServerAddress = "";   // 服务器地址
		/// <summary>
		/// Passed as the first argument to every service method and parsed by ClassUserInfo for the
		/// local query and new rows.
		/// </summary>
		private string UserInfoString = "";  // 用户信息字符串

		// 会员基本信息数据集 
		public DataSet MemberBaseInfoListDS = new DataSet();
		/// <summary>
		/// Row count of table 0, kept in step by Load, Add and Delete; lookup loops stop here
		/// instead of at Rows.Count.
		/// </summary>
		public int RowCount;             // 行数
		/// <summary>
		/// Holds "Network" or "Local" after a successful load, so each Load overload only reuses a
		/// cache that it filled itself.
		/// </summary>
		public string DataSource = "";   // 数据源 网络 或 本地
		/// <summary>
		/// Set true only by a successful load; InsertIntegral and UpdateIntegral clear it so that
		/// the next network Load fetches fresh totals.
		/// </summary>
		public bool Loaded;           // 会员基本信息已装载否？
		/// <summary>
		/// Cache flag for MemberIntegralRuleDS; once true, LoadIntegralRule no longer calls the
		/// server.
		/// </summary>
		public bool IntegralRuleLoaded; // 会员积分规则已装载否

		/// <summary>
		/// Points rules as returned by the service, filled by LoadIntegralRule.
		/// </summary>
		public DataSet MemberIntegralRuleDS = new DataSet();
		// 会员积分明细账数据集
		public DataSet MemberIntegralBookDS = new DataSet();
		/// <summary>
		/// Key of the cached points ledger, along with the two dates below; GetMemberIntegralBook
		/// reuses the ledger only when all three match.
		/// </summary>
		public string MemberIntegralBookMemberID = ""; // 会员编码
		// 会员积分明细账起止日期
		public DateTime MemberIntegralBookBeginDate, MemberIntegralBookEndDate;
		// 会员积分明细账已装载否
		public bool MemberIntegralBookLoaded;

		// 选中的会员编号
		public string SelectedMemberID = "";

		// 是否正在装载会员基本信息
		public volatile bool loadingMemberBaseInfoList = false;
		/// <summary>
		/// Guards the check-and-set of loadingMemberBaseInfoList, so only one caller starts a
		/// network load and the others wait for it.
		/// </summary>
		private readonly object loadStateLock = new object();

		#region "基类构造函数"
		/// <summary>
		/// 基类构造函数
		/// </summary>
		public ClassMemberBaseInfo(ClassSystemParameter SystemParameter)
		{
			// Only the address and user string are kept; the parameter object itself is not held.
			ServerAddress = SystemParameter.ServerAddress;
			UserInfoString = SystemParameter.UserInfoString;
		}
		#endregion

		#region "装载会员基本信息"
		/// <summary>
		/// 装载会员基本信息(网络)
		/// </summary>
		/// <param name="ErrorMessage">错误信息</param>
		public bool Load(ref string ErrorMessage)
		{
			// Result flag; it stays false on every failure path.
			bool TempFlag = false;

			// Under the lock the current flag is read and, if it was clear, claimed in the same
			// step. Two threads entering together cannot both see false.
			bool loadRunning;
			lock (loadStateLock)
			{
				loadRunning = loadingMemberBaseInfoList;
				if (!loadRunning)
					loadingMemberBaseInfoList = true;
			}
			// 等待正在进行的装载完成
			if (loadRunning)
			{
				// Another caller owns the load, so this one polls until that load ends and reports
				// its outcome without touching the DataSet.
				TempFlag = GetMemberBaseInfoLoadState(ref ErrorMessage);
				return TempFlag;
			}

			loadingMemberBaseInfoList = true;
			// 已装载则退出
			if (Loaded && DataSource == "Network")
			{
				TempFlag = true;
			}
			else
			{
				// 服务器连接数据库
				try
				{
					// Each call makes a new proxy and redirects its Url through ClassData.SetUrl
					// using ServerAddress, so address changes take effect on the next call.
					WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();
					// 设定网址
					string TempUrl;
					TempUrl = WSMMBI.Url;
					ClassData.SetUrl(ref TempUrl, ServerAddress);
					WSMMBI.Url = TempUrl;

					WSMMBI.Credentials = System.Net.CredentialCache.DefaultCredentials;

					// The DataSet is cleared before merging so that rows from an earlier load are
					// replaced rather than duplicated.
					MemberBaseInfoListDS.Clear();
					RowCount = 0;
					MemberBaseInfoListDS.Merge(WSMMBI.GetMemberBaseInfo(UserInfoString,
						ref ErrorMessage));
					// Success is judged by ErrorMessage staying empty. A caller that passes in
					// non-empty text gets false, and Loaded stays false, even when data arrived.
					if (ErrorMessage == "")
					{
						RowCount = MemberBaseInfoListDS.Tables[0].Rows.Count;
						DataSource = "Network";
						Loaded = true;							
						TempFlag = true;
					}
					else
					{
						Loaded = false;
						ErrorMessage += "错误代码：0701201302。装载会员基本信息失败。\n";
					}
				}
				catch (Exception err)
				{
					// Any exception (URL setup, transport, missing table) lands here, so control
					// always reaches the flag reset below.
					Loaded = false;
					ErrorMessage += err.Message;
					ErrorMessage += "错误代码：0701201303。连接数据库失败。\n";
				}
			}
			// Clearing the flag ends the wait in GetMemberBaseInfoLoadState for any thread polling
			// this load.
			loadingMemberBaseInfoList = false;

			return TempFlag;
		}
#endregion

		#region 等待异步装载会员基本信息任务完成
		/// <summary>
		/// Polls once a second for at most 180 seconds while another thread runs the network Load.
		/// Returns true only if that load finished with Loaded set; a timeout or a failed load
		/// appends an error and returns false.
		/// </summary>
		private bool GetMemberBaseInfoLoadState(ref string ErrorMessage)
		{
			bool flag = false;

			for (int i = 0; i < 180; i++)
			{
				System.Threading.Thread.Sleep(1000);
				// The volatile field makes the other thread's final write visible here without
				// taking the lock.
				if (!loadingMemberBaseInfoList)
				{
					if (Loaded == true)
					{
						flag = true;
						break;
					}
					else
					{
						// The load ended but failed; leave now instead of sleeping out the
						// remaining iterations.
						break;
					}
				}
			}
			if (!flag)
			{
				ErrorMessage += "错误代码：0803060150。装载会员基本信息失败。\n";
			}

			return flag;
		}
		#endregion

		#region "装载会员基本信息"
		/// <summary>
		/// 装载会员基本信息(本地)
		/// 由于网络上没有访问权限，暂时只从本地装载
		/// </summary>
		/// <param name="LocalConnectionString">本地数据库连接字串</param>
		/// <param name="ErrorMessage">错误信息</param>
		public bool Load(string LocalConnectionString, ref string ErrorMessage)
		{
			// Local counterpart of Load: reads member rows from an OLE DB database instead of the
			// web service.
			bool TempFlag = false;

			// 已装载则退出
			if (Loaded == true && DataSource == "Local")
			{
				TempFlag = true;
			}
			else
			{
				try
				{
					// The current user's ID is taken from the user string so that only that user's
					// member rows are selected.
					ClassUserInfo ClassUserInfo = new ClassUserInfo(UserInfoString);

					OleDbConnection LocalConn = new OleDbConnection(LocalConnectionString);
					// The query has one positional "?" placeholder, bound below by position, plus
					// a fixed filter on the member flag column.
					OleDbDataAdapter LocalDataAdapter = new OleDbDataAdapter(
						"SELECT * FROM 往来单位基本信息 WHERE 用户编号 = ? AND 是否为会员='是'", LocalConn);
					LocalDataAdapter.SelectCommand.Parameters.AddWithValue("?", ClassUserInfo.UserID);

					MemberBaseInfoListDS.Clear();
					RowCount = 0;
					// Fill opens and closes the connection itself and creates table 0 if the
					// DataSet has none.
					LocalDataAdapter.Fill(MemberBaseInfoListDS);
					RowCount = MemberBaseInfoListDS.Tables[0].Rows.Count;

					TempFlag = true;
					Loaded = true;
					DataSource = "Local";
				}
				catch (OleDbException err)
				{
					// Only OleDbException is caught here; each provider error adds its index,
					// message and source to ErrorMessage. Other exceptions reach the caller.
					for (int i = 0; i < err.Errors.Count; i++)
					{
						ErrorMessage += "Index #";
						ErrorMessage += i.ToString();
						ErrorMessage += "\nMessage: ";
						ErrorMessage += err.Errors[i].Message;
						ErrorMessage += "\nSource: ";
						ErrorMessage += err.Errors[i].Source;
						ErrorMessage += "\n";
					}
					Loaded = false;
					ErrorMessage += "错误代码：0702131023。本地数据库操作失败。\n";
				}
			}
			return TempFlag;
		}
#endregion


		#region "增加会员基本信息"
		/// <summary>
		/// 增加会员基本信息
		/// </summary>
		/// <param name="MID">会员编码</param>
		/// <param name="ErrorMessage">错误信息</param>
		public bool Add(string MID, string MemberName, string Password,
			string ID, string Sex, string Title, DateTime JoinDate , DateTime Birthday,string Email,
			string QQ, string MSN, string Tel, string MobTel,
			string PostCode, string Address, int TotalIntegral, int UsageIntegral,
			string MemberLevel, string Memo, string aidCode, DateTime validDate, ref string ErrorMessage)
		{
			// The server insert happens first, and the cached list changes only after the service
			// returns true.
			bool TempFlag = false;

			ClassUserInfo ClassUserInfo = new ClassUserInfo(UserInfoString);  // 用户信息类

			try
			{                
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo ();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

				// The valid flag is always sent as "是", and the same value goes into the cached
				// row below.
				if (WSMMBI.InsertMemberBaseInfo(UserInfoString, MID, MemberName, Password,
					ID, Sex, Title,JoinDate, Birthday,Email, QQ, MSN,
					Tel, MobTel, PostCode, Address,
					TotalIntegral, UsageIntegral,MemberLevel, Memo, aidCode, "是", validDate, ref ErrorMessage)==true)
				
				{
					// 更新DataSet: 增加一行
					if (MemberBaseInfoListDS.Tables.Count > 0)
					{
						// The cached row is added only when a load has already created table 0;
						// otherwise the server still gets the member and the method still returns
						// true.
						DataRow newRow = MemberBaseInfoListDS.Tables[0].NewRow();

						newRow["用户编号"] = ClassUserInfo.UserID;
						newRow["往来单位名称"] = MID;
						newRow["姓名"] = MemberName;
						newRow["密码"]= Password;
						newRow["身份证号"] = ID;
						newRow["性别"] = Sex;
						newRow["称谓"] = Title;
						newRow["入会日期"] = JoinDate;
						newRow["生日"] = Birthday;
						newRow["email"] = Email;
						newRow["QQ"] = QQ;
						newRow["MSN"] = MSN;
						newRow["联系电话"] = Tel;
						newRow["手机电话"] = MobTel;
						newRow["邮政编码"] = PostCode;
						newRow["邮政地址"] = Address;
						newRow["当前总积分"] = TotalIntegral;
						newRow["当前可用积分"] = UsageIntegral;
						newRow["当前等级"] = MemberLevel;
						newRow["说明"] = Memo;
						newRow["往来单位助记码"] = aidCode;
						newRow["有效"] = "是";
						newRow["有效期"] = validDate;                        

						MemberBaseInfoListDS.Tables[0].Rows.Add(newRow);
						// RowCount is refreshed so that loops bounded by it see the new row.
						RowCount = MemberBaseInfoListDS.Tables[0].Rows.Count;
					}
					TempFlag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0701201242。新增会员基本信息失败。\n";
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0701201243。连接服务器失败。\n";
			}
			return TempFlag;
		}
#endregion


		#region "将会员基本信息装载到某一组合框中"
		/// <summary>
		/// 将会员基本信息装载到某一组合框中
		/// </summary>
		/// <param name="CB">组合框名</param>
		/// <param name="FillMode">组合框填充模式：1 - 前面加入"- 请选择 -"
		/// 2 - 前面加入"- 请输入或选择 -"，0 - 默认情况</param>
		public void FillComboBox(ref ComboBox CB)
		{
			// Clears and refills the box from cached column "会员基本信息", always putting the "- 请选择 -"
			// placeholder at index 0, so item i+1 matches cached row i.
			CB.Items.Clear();
			CB.BeginUpdate();
			CB.Items.Add("- 请选择 -");
			for (int i = 0; i < RowCount; i++)
			{
				string TempString = MemberBaseInfoListDS.Tables[0].Rows[i]["会员基本信息"].ToString();
				CB.Items.Add(TempString);
			}
			CB.EndUpdate();
		}

		/// <summary>
		/// Same fill, with the leading placeholder chosen by FillMode: 1 adds "- 请选择 -", 2 adds "-
		/// 请输入或选择 -", and any other value adds none, so items then line up with rows from index 0.
		/// </summary>
		public void FillComboBox(ref ComboBox CB, int FillMode)
		{
			CB.Items.Clear();
			CB.BeginUpdate();
			switch (FillMode)
			{
				case 1:
					CB.Items.Add("- 请选择 -");
					break;
				case 2:
					CB.Items.Add("- 请输入或选择 -");
					break;
			}
			for (int i = 0; i < RowCount; i++)
			{
				String TempString = MemberBaseInfoListDS.Tables[0].Rows[i]["会员基本信息"].ToString();
				CB.Items.Add(TempString);
			}
			CB.EndUpdate();
		}

		#endregion

		#region "判断会员是否存在"
		/// <summary>
		/// 判断会员编码是否存在
		/// </summary>
		/// <param name="MID">会员编码</param>
		/// <param name="ErrorMessage">错误信息</param>
		public bool MemberIDExist(string MID, ref string ErrorMessage)
		{
			// Triggers the network Load (a no-op once cached), then scans the cached rows. If Load
			// fails, the result is false and the Load error text explains why.
			bool TempFlag = false;
			if (Load (ref ErrorMessage) == true)
			{
				for (int i = 0; i < RowCount; i++)
				{
					// The match ignores case through ToUpper on both sides; for example "ab01"
					// matches a stored "AB01".
					if (MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == MID.ToUpper())
					{
						TempFlag = true;
						break;
					}
				}
			}
			return TempFlag;
		}

		/// <summary>
		/// Same lookup as above, and on a match it also returns the member's name, level and mobile
		/// number. On no match the ref values keep whatever the caller passed in.
		/// </summary>
		public bool MemberIDExist(string MID,ref string memberName, ref string memberLevel, ref string mobilPhone, ref string errorMessage)
		{
			bool TempFlag = false;

			if (Load(ref errorMessage) == true)
			{
				for (int i = 0; i < RowCount; i++)
				{
					if (MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == MID.ToUpper())
					{
						memberLevel = MemberBaseInfoListDS.Tables[0].Rows[i]["当前等级"].ToString();
                        memberName = MemberBaseInfoListDS.Tables[0].Rows[i]["姓名"].ToString();
                        mobilPhone = MemberBaseInfoListDS.Tables[0].Rows[i]["手机电话"].ToString();
						TempFlag = true;
						break;
					}
				}
			}

			return TempFlag;
		}
		#endregion

        #region 网络查询会员是否存在
        /// <summary>
        /// Asks the server directly and bypasses the cached list, so it sees members added
        /// elsewhere since the last Load.
        /// </summary>
        public bool MemberIDExistInNetwork(string memberID, ref string ErrorMessage)
        {
            bool flag = false;

            try
            {
                WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

                // 设定网址
                string TempUrl;
                TempUrl = WSMMBI.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WSMMBI.Url = TempUrl;

                flag = WSMMBI.MemberIDExistInNetwork(UserInfoString, memberID, ref ErrorMessage);
            }
            catch (Exception err)
            {
                ErrorMessage += err;
                ErrorMessage += "错误代码：0711091055。连接服务器失败。\n";
            }

            return flag;
        } 
        #endregion

		#region "删除会员基本信息"
		/// <summary>
		/// 删除会员基本信息
		/// </summary>
		/// <param name="ShortName">会员编码</param>
		/// <param name="ErrorMessage">错误信息</param>
		public bool Delete(string ShortName, ref string ErrorMessage)
		{
			// Delete works from the cached list: a member that is not cached is reported as
			// missing without asking the server.
			bool TempFlag = false;

			// 透过查询会员基本信息数据集判断该会员基本信息是否存在
			int Index = -1; // 此会员基本信息集合对应于数据集中的行
			bool flag_Exist = false;
			for (int i = 0; i < RowCount; i++)
			{
				// This match is case-sensitive, unlike the ToUpper comparisons in Update and
				// MemberIDExist.
				if (MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == ShortName)
				{
					Index = i;
					flag_Exist = true;
					break;
				}
			}

			if (flag_Exist == true)
			{
				try
				{                    
					// 初始化 WebService
					WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

					// 设定网址
					string TempUrl;
					TempUrl = WSMMBI.Url;
					ClassData.SetUrl(ref TempUrl, ServerAddress);
					WSMMBI.Url = TempUrl;

					// The cached row is removed only after the server confirms the delete; Index
					// is still valid because nothing changed the table in between.
					if (WSMMBI.DeleteMemberBaseInfo(UserInfoString, ShortName, ref ErrorMessage) == true)
					{
						// 更新DataSet: 删除一行
						MemberBaseInfoListDS.Tables[0].Rows.RemoveAt(Index);
						// Keeps RowCount equal to the shrunken row count so later loops do not
						// step past the end.
						RowCount = MemberBaseInfoListDS.Tables[0].Rows.Count;
						TempFlag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0701171603。删除会员基本信息失败。\n";
					}

				}
				catch (Exception err)
				{
					ErrorMessage += err;
					ErrorMessage += "错误代码：0701171604。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0701171605。该会员基本信息不存在。\n";
			}
			return TempFlag;
		}
#endregion


		#region "更新会员基本信息"
		/// <summary>
		/// 更新会员基本信息
		/// </summary>
		public bool Update(string MID, string MemberName, string Password, string ID,
			string Sex, string Title, DateTime JoinDate, DateTime Birthday,string Email, string QQ, string MSN,
			string Tel, string MobTel, string PostCode, string Address,
			string MemberLevel, string Memo, string aidCode, DateTime validDate, ref string ErrorMessage)
		{
			// Needs a prior Load: the member must be found in the cached list before the server is
			// called.
			bool TempFlag = false;

			// 透过查询会员基本信息数据集判断该会员基本信息是否存在
			int Index = -1; // 此会员基本信息集合对应于数据集中的行
			bool flag_Exist = false;
			for (int i = 0; i < RowCount; i++)
			{
				if (MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper()
					== MID.ToUpper())
				{
					Index = i;
					flag_Exist = true;
					break;
				}
			}

			if (flag_Exist == true)
			{
				try
				{
					WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

					// 设定网址;
					string TempUrl;
					TempUrl = WSMMBI.Url;
					ClassData.SetUrl(ref TempUrl, ServerAddress);
					WSMMBI.Url = TempUrl;

                    // Point totals are not sent and not touched in the cached row; they change
                    // only through the points methods.
                    if (WSMMBI.UpdateMemberBaseInfo(UserInfoString, MID, MemberName, Password,
                        ID, Sex, Title, JoinDate, Birthday, Email, QQ, MSN,
                        Tel, MobTel, PostCode, Address,
                        MemberLevel, Memo, aidCode, validDate, ref ErrorMessage) == true)
					{
						// 更新DataSet
						MemberBaseInfoListDS.Tables[0].Rows[Index]["姓名"] = MemberName;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["密码"] = Password;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["身份证号"] = ID;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["性别"] = Sex;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["称谓"] = Title;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["入会日期"] = JoinDate;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["生日"] = Birthday;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["email"] = Email;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["QQ"] = QQ;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["MSN"] = MSN;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["联系电话"] = Tel;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["手机电话"] = MobTel;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["邮政编码"] = PostCode;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["邮政地址"] = Address;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["当前等级"] = MemberLevel;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["说明"] = Memo;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["往来单位助记码"] = aidCode;
						MemberBaseInfoListDS.Tables[0].Rows[Index]["有效期"] = validDate;
						TempFlag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0701201305。更新会员基本信息失败。\n";
					}
				}
				catch (Exception err)
				{
					ErrorMessage += err;
					ErrorMessage += "错误代码：0701201306。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0701201307。该会员基本信息不存在。\n";
			}
			return TempFlag;
		}
#endregion


		#region 判断会员编号是否有效
		/// <summary>
		/// Shorthand that checks existence only, without the expiry check.
		/// </summary>
		public bool IsValidMID(string MID, ref string ErrorMessage)
		{
			return IsValidMID(MID, false, ref ErrorMessage);
		}

		/// <summary>
		/// Decides whether a member number is usable, with or without an expiry check on the
		/// server.
		/// </summary>
		public bool IsValidMID(string MID, bool checkDeadline, ref string ErrorMessage)
		{
			bool flag = false;

			// 零散卡号
			if ((ClassData.StringCompare(MID, "00000000") == 1 || MID == "00000000") &&
				ClassData.StringCompare(MID, "00000050") == -1 && MID.Length == 8)
			{
				flag = true;
			}
			else if (MID.Length >= 8)
			{
				// 访问服务器判断会员编号存在
				try
				{
					WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

					// 设定网址
					string TempUrl;
					TempUrl = WSMMBI.Url;
					ClassData.SetUrl(ref TempUrl, ServerAddress);
					WSMMBI.Url = TempUrl;

					// With checkDeadline the server also rejects expired cards through
					// IsValidAndActiveMID.
					if (checkDeadline == true)
					{
						if (WSMMBI.IsValidAndActiveMID(UserInfoString,
							MID, ref ErrorMessage) == true)
						{
							flag = true;
						}
						else if (ErrorMessage != "")
						{
							// When the server's message already mentions expiry ("过期") or a
							// missing member ("不存在"), it is left as is for the caller; other
							// failures get the generic code added.
							if (ErrorMessage.IndexOf("过期") < 0 && ErrorMessage.IndexOf("不存在") < 0)
							{
								ErrorMessage += "错误代码：0809121055。检查会员卡号失败。\n";
							}
						}
					}
					else if (WSMMBI.IsValidMID(UserInfoString,
						MID, ref ErrorMessage) == true)
					{
						flag = true;
					}
					else if (ErrorMessage != "")
					{
						ErrorMessage += "错误代码：0612041126。检查会员卡号失败。\n";
					}
				}
				catch (Exception err)
				{
					ErrorMessage += err.Message;
					ErrorMessage += "错误代码：0612041125。检查会员卡号失败。";
				}
			}
			return flag;
		}
#endregion


		#region "装载会员积分规则"
		/// <summary>
		/// Loads the points rules once and then serves later calls from MemberIntegralRuleDS until
		/// IntegralRuleLoaded is cleared.
		/// </summary>
		public bool LoadIntegralRule(ref string ErrorMessage)
		{
			bool TempFlag = false;

			if (IntegralRuleLoaded == true)
			{
				TempFlag = true;
			}
			else
			{
				// 服务器连接数据库
				try
				{
					// WebService 
					WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

					// 设定网址
					string TempUrl;
					TempUrl = WSMMBI.Url;
					ClassData.SetUrl(ref TempUrl, ServerAddress);
					WSMMBI.Url = TempUrl;

					WSMMBI.Credentials = System.Net.CredentialCache.DefaultCredentials;

					MemberIntegralRuleDS.Clear();
					MemberIntegralRuleDS.Merge(WSMMBI.GetMemberIntegralRule(UserInfoString, 
						ref ErrorMessage));
					// As in Load, an empty ErrorMessage is the success test, so the caller must
					// pass it in empty.
					if (ErrorMessage == "")
					{
						IntegralRuleLoaded = true;
						TempFlag = true;
					}
					else
					{
						IntegralRuleLoaded = false;
						ErrorMessage += "错误代码：0702041539。装载会员积分规则失败。\n";
					}
				}
				catch (Exception err)
				{
					IntegralRuleLoaded = false;
					ErrorMessage += err.Message;
					ErrorMessage += "错误代码：0702041540。连接数据库失败。\n";
				}
			}
			return TempFlag;
		}
#endregion


		#region "更新会员积分规则"
		/// <summary>
		/// Sends new points rule settings to the server; the result only reports whether the
		/// service accepted them.
		/// </summary>
		public bool UpdateIntegralRule(string IntegralMode, DateTime StartDate,
			string AutoGrade, decimal IntegralRate, string FunctionState, ref string ErrorMessage)
		{
			bool TempFlag = false;
			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

                if (WSMMBI.UpdateIntegralRule(UserInfoString, IntegralMode, StartDate,
					AutoGrade, IntegralRate, FunctionState, ref ErrorMessage) == true)
				{
					TempFlag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0702041616。更新会员积分规则失败。\n";
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0702041617。连接服务器失败。\n";
			}
			return TempFlag;
		}
#endregion

		#region "解码"
		/// <summary>
		/// Returns the first cached row whose member number equals MID, or null. Needs table 0 to
		/// exist, so call a Load first.
		/// </summary>
		public DataRow Decode(string MID)
		{
			DataRow Carry = null;
			DataRow[] rows;
			// MID is placed inside the quoted filter text as is; a quote character in MID changes
			// the filter expression.
			string sqlFilter = "往来单位名称 = '" + MID +"'";
			rows = MemberBaseInfoListDS.Tables[0].Select(sqlFilter);
			if (rows.Length > 0)
			{                 
				Carry = rows[0];
			}

			return Carry;
		}
        #endregion

        #region "新增会员积分"
		/// <summary>
		/// Posts one points ledger entry to the server with the increase and decrease amounts for
		/// the total and usable points.
		/// </summary>
		public bool InsertIntegral(string MID, DateTime BillDate,string OperationCategory,
			string BillID,string Abstract, decimal IncreaseTotalIntegral,
			decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral,
			decimal DecreaseUsageIntegral, string AutoGrade, ref string ErrorMessage)
		{
			bool TempFlag = false;

			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

                if (WSMMBI.InsertIntegral(UserInfoString, MID, BillDate, OperationCategory,
					BillID, Abstract, IncreaseTotalIntegral, DecreaseTotalIntegral,
                    IncreaseUsageIntegral, DecreaseUsageIntegral, AutoGrade, ref ErrorMessage) == true)
                {
					// 重新装载
                    Loaded=false;
					
					TempFlag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0703151851。新增会员积分失败。\n";
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0703151852。连接服务器失败。\n";
			}
			return TempFlag;
		}
        #endregion

        #region "更新会员积分"
        /// <summary>
        /// Replaces an existing ledger entry; the old member number and old category are sent along
        /// with the new values so that the server can locate the entry.
        /// </summary>
        public bool UpdateIntegral(string MID, string OldMID, DateTime BillDate, string OperationCategory,
            string OldCategory, string BillID, string Abstract, decimal IncreaseTotalIntegral,
            decimal DecreaseTotalIntegral, decimal IncreaseUsageIntegral,
            decimal DecreaseUsageIntegral, string AutoGrade, ref string ErrorMessage)
        {
            bool TempFlag = false;

            try
            {
                WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

                // 设定网址
                string TempUrl;
                TempUrl = WSMMBI.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WSMMBI.Url = TempUrl;

                if (WSMMBI.UpdateIntegral(UserInfoString, MID, OldMID, BillDate, OperationCategory,
                    OldCategory, BillID, Abstract, IncreaseTotalIntegral, DecreaseTotalIntegral,
                    IncreaseUsageIntegral, DecreaseUsageIntegral, AutoGrade, ref ErrorMessage) == true)
                {
                    // 重新装载
                    Loaded = false;
                    
                    TempFlag = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0703151853。更新会员积分失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage += err;
                ErrorMessage += "错误代码：0703151854。连接服务器失败。\n";
            }
            return TempFlag;
        }
        #endregion

        #region "删除会员积分"
        /// <summary>
        /// Removes a ledger entry on the server; Loaded is left unchanged here.
        /// </summary>
        public bool DeleteIntegral(string MID, string OperationCategory,
			string BillID, string AutoGrade, ref string ErrorMessage)
		{
			bool TempFlag = false;

			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

                if (WSMMBI.DeleteIntegral(UserInfoString, MID, OperationCategory,
					BillID, AutoGrade, ref ErrorMessage) == true)
				{
	
					TempFlag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0703211116。删除会员积分失败。\n";
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0703211117。连接服务器失败。\n";
			}
			return TempFlag;
		}
        #endregion


        #region "会员积分明细账是否已经存在"
        /// <summary>
        /// Asks the server whether a ledger entry exists for this category and bill; the server
        /// writes the owning member number into MID.
        /// </summary>
        public bool IntegralItemExist(string OperationCategory, string BillID,
			ref string MID, ref string ErrorMessage)
		{
			bool TempFlag = false;

			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

                TempFlag = WSMMBI.IntegralItemExist(UserInfoString, OperationCategory,
					BillID, ref MID, ref ErrorMessage);
				// The error code is added only when the service itself reported an error; a plain
				// "no such entry" returns false with no text.
				if (ErrorMessage != "")
				{
					ErrorMessage += "错误代码：0703211909。检查会员积分明细账失败。\n";
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0703211910。连接服务器失败。\n";
			}

			return TempFlag;
		}
#endregion

		#region "获取会员积分明细账"
		/// <summary>
		/// Fetches the points ledger for one member and date range, reusing the cached ledger only
		/// when member, start date and end date all match the last successful fetch.
		/// </summary>
		public bool GetMemberIntegralBook(string MemberID, DateTime BeginDate,
			DateTime EndDate, ref string ErrorMessage)
		{
			bool TempFlag = false;

			if (MemberIntegralBookLoaded == true &&
				MemberIntegralBookMemberID == MemberID &&
				MemberIntegralBookBeginDate == BeginDate && 
				MemberIntegralBookEndDate == EndDate)
			{
				TempFlag = true;
			}
			else
			{
				// 服务器连接数据库
				try
				{
					// WebService 
					WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

					// 设定网址
					string TempUrl;
					TempUrl = WSMMBI.Url;
					ClassData.SetUrl(ref TempUrl, ServerAddress);
					WSMMBI.Url = TempUrl;

					WSMMBI.Credentials = System.Net.CredentialCache.DefaultCredentials;

					// The ledger DataSet is cleared first, so a failed fetch leaves it empty with
					// MemberIntegralBookLoaded false.
					MemberIntegralBookDS.Clear();
					MemberIntegralBookDS.Merge(WSMMBI.GetMemberIntegralBook(UserInfoString,
						MemberID, BeginDate, EndDate, ref ErrorMessage));
					if (ErrorMessage == "")
					{
						MemberIntegralBookLoaded = true;
						MemberIntegralBookMemberID = MemberID;
						MemberIntegralBookBeginDate = BeginDate; 
						MemberIntegralBookEndDate = EndDate;
						TempFlag = true;
					}
					else
					{
						MemberIntegralBookLoaded = false;
						ErrorMessage += "错误代码：0703241128。装载会员积分明细账失败。\n";
					}
				}
				catch (Exception err)
				{
					MemberIntegralBookLoaded = false;
					ErrorMessage += err.Message;
					ErrorMessage += "错误代码：0703241129。装载会员积分明细账失败。\n";
				}
			}
			return TempFlag;
		}
#endregion


		#region "获取会员储值信息"
		/// <summary>
		/// Gets a member's name, level and stored-value balance from the server.
		/// </summary>
		public bool GetMemberPrepaidInfo(string MemberID, ref string MemberName,
			ref string MemberLevel, ref decimal prepaidBalance, ref string ErrorMessage)
		{
			bool TempFlag = false;

			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

                if (WSMMBI.GetMemberPrepaidInfo(UserInfoString, MemberID, ref MemberName,
                    ref MemberLevel, ref prepaidBalance, ref ErrorMessage) == true)
				{
					TempFlag = true;
				}
				else if (ErrorMessage != "")
				{
					ErrorMessage += "错误代码：0805091027。检查会员卡储值明细账失败。\n";
				}
				else 
				{
					// Placeholder values so a display shows "无此会员" with an empty level and a zero
					// balance, while the method still returns false.
					MemberName = "无此会员";
					MemberLevel = "";
					prepaidBalance = 0;
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0805091028。连接服务器失败。\n";
			}
			return TempFlag;
		}
        #endregion

        #region "获取会员积分信息"
        /// <summary>
        /// Gets name, level and both point totals from the server; the result rules match
        /// GetMemberPrepaidInfo.
        /// </summary>
        public bool GetMemberIntegralInfo(string MemberID, ref string MemberName,
            ref string MemberLevel, ref decimal TotalIntegral, ref decimal UsageIntegral,
            ref string ErrorMessage)
        {
            bool TempFlag = false;

            try
            {
                WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

                // 设定网址
                string TempUrl;
                TempUrl = WSMMBI.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WSMMBI.Url = TempUrl;

                if (WSMMBI.GetMemberIntegralInfo(UserInfoString, MemberID, ref MemberName,
                    ref MemberLevel, ref TotalIntegral, ref UsageIntegral, ref ErrorMessage) == true)
                {
                    TempFlag = true;
                }
                else if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0703211909。检查会员积分明细账失败。\n";
                }
                else
                {
                    // Unknown member: the name placeholder and zero totals are returned, and the
                    // result stays false.
                    MemberName = "无此会员";
                    MemberLevel = "";
                    TotalIntegral = 0;
                    UsageIntegral = 0;
                }
            }
            catch (Exception err)
            {
                ErrorMessage += err;
                ErrorMessage += "错误代码：0703211910。连接服务器失败。\n";
            }
            return TempFlag;
        }
        #endregion


        #region "重新设置所有会员的会员等级信息"
        /// <summary>
        /// Asks the server to recompute every member's level using gradeMode; cached levels in
        /// MemberBaseInfoListDS are not updated by this call.
        /// </summary>
        public bool ResetAllMemberLevel(string gradeMode, ref string ErrorMessage)
		{
			bool TempFlag = false;

			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

				if (WSMMBI.ResetAllMemberLevel(UserInfoString, gradeMode, ref ErrorMessage) == true)
				{
					TempFlag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0704031404。重新设置所有会员的会员等级信息失败。\n";
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0704031405。连接服务器失败。\n";
			}
			return TempFlag;
		}
#endregion

		#region 更改会员编号

		/// <summary>
		/// Renames a member number on the server and in the cache; the old number must be found in
		/// the cached list, ignoring case.
		/// </summary>
		public bool UpdateMemberID(string OldMemberID,string NewMemberID,ref string ErrorMessage)
		{
			bool TempFlag = false;

			// 透过查询会员基本信息数据集判断该会员基本信息是否存在
			int Index = -1; // 此会员基本信息集合对应于数据集中的行
			bool flag_Exist = false;
			for (int i = 0; i < RowCount; i++)
			{
				if (MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper()
					== OldMemberID.ToUpper())
				{
					Index = i;
					flag_Exist = true;
					break;
				}
			}

			if (flag_Exist == true)
			{
				try
				{
					WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

					// 设定网址;
					string TempUrl;
					TempUrl = WSMMBI.Url;
					ClassData.SetUrl(ref TempUrl, ServerAddress);
					WSMMBI.Url = TempUrl;

					if (WSMMBI.UpdateMemberID(UserInfoString,OldMemberID,NewMemberID, ref ErrorMessage) == true)
					{
						// 更新DataSet
						MemberBaseInfoListDS.Tables[0].Rows[Index]["往来单位名称"] = NewMemberID;						
						TempFlag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0704091716。更新会员基本信息失败。\n";
					}
				}
				catch (Exception err)
				{
					ErrorMessage += err;
					ErrorMessage += "错误代码：0704091717。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0704091718。该会员基本信息不存在。\n";
			}
			return TempFlag;
		}
		#endregion

		#region 判断会员编号是否已被业务单据使用
		/// <summary>
		/// Returns true only when the server confirms that the number appears in business
		/// documents. A failure also returns false, so check errorMessage to tell the two apart.
		/// </summary>
		public bool MemberIDUsed(string MemberID,ref string ErrorMessage)
		{
			bool TempFlag;
			TempFlag = false;

			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

				if (WSMMBI.MemberIDUsed(UserInfoString, MemberID, ref ErrorMessage) == true)
				{
					TempFlag = true;
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0704091835。连接服务器失败。\n";
			}
			return TempFlag;
		}
#endregion

		#region 查找会员
		/// <summary>
		/// Searches members on the server by keyword and returns a new DataSet, empty on failure;
		/// the cache is not used or changed.
		/// </summary>
		public DataSet FindMember(string keyword, ref string ErrorMessage)
		{
			DataSet ds = new DataSet();
			// Unlike the other methods, this one resets the error text at the start instead of
			// appending to it.
			ErrorMessage = "";

			try
			{
				// WebService 
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

				WSMMBI.Credentials = System.Net.CredentialCache.DefaultCredentials;

				ds.Clear();
				ds.Merge(WSMMBI.FindMember(UserInfoString, keyword, ref ErrorMessage));
			}
			catch (Exception err)
			{
				ErrorMessage += err.Message;
				ErrorMessage += "错误代码：0801171747。连接数据库失败。\n";
			}

			return ds;
		}
		#endregion

        /// <summary>
        /// 按简拼码查找会员信息
        /// </summary>
        /// <param name="Code">会员简拼码</param>
        /// <returns>符合条件的 DataRow 数组</returns>
		public DataRow[] DecodeByAidCode(string Code)
		{
			// Wildcard and quote characters are escaped before building the LIKE filter; "[" must
			// be handled first so that the brackets added by the later replacements are not
			// escaped again. For example "a%b" becomes "a[%]b", and "it's" becomes "it''s".
			Code = Code.Replace("[", "[[]");
			Code = Code.Replace("%", "[%]");
			Code = Code.Replace("*", "[*]");
			Code = Code.Replace("'", "''");
			DataRow[] Carry;
			// The same escaped text is matched as a substring against name, aid code, member
			// number, phones, email and messaging columns.
			string sqlFilter = "姓名 LIKE '%" + Code + "%' OR 往来单位助记码 LIKE '%" + Code +
				"%' OR 往来单位名称 LIKE '%" + Code + "%' OR 联系电话 LIKE '%" + Code + 
				"%' OR Email LIKE '%" + Code + "%' OR QQ LIKE '%" + Code +
                "%' OR MSN LIKE '%" + Code + "%' OR 手机电话 LIKE '%" + Code + "%'";
			// Matches come back sorted by member number ascending; an empty array means no match,
			// and table 0 must exist.
			Carry = MemberBaseInfoListDS.Tables[0].Select(sqlFilter, 
				"往来单位名称 ASC");

			return Carry;
		}

		#region "修改会员等级"
		/// <summary>
		/// 修改会员等级
		/// </summary>
		public bool UpdateMemberLevel(string MID, string MemberLevel, 
			ref string ErrorMessage)
		{
			// The server update happens first; the cached level changes only if it succeeded.
			bool TempFlag = false;
			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo ();

				// 设定网址;
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

				if (WSMMBI.UpdateMemberLevel(UserInfoString, MID, MemberLevel, 
					ref ErrorMessage)==true)
				{
					TempFlag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0805151040。更新会员等级信息失败。\n";
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0805151041。连接服务器失败。\n";
			}

			// The cached row is patched when present; a member missing from the cache still counts
			// as success.
			if (TempFlag == true && MemberBaseInfoListDS.Tables.Count > 0)
			{
				// 透过查询会员基本信息数据集判断该会员基本信息是否存在
				for (int i = 0; i < RowCount; i++)
				{
					if (MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper()
						== MID.ToUpper())
					{
						MemberBaseInfoListDS.Tables[0].Rows[i]["当前等级"] = MemberLevel;
						break;
					}	
				}
			}

			return (TempFlag);
		}
		#endregion

		#region "获取会员消费密码"
		/// <summary>
		/// Returns the password from the server, or an empty string when the call throws; check
		/// errorMessage rather than the empty result.
		/// </summary>
		public string GetMemberPassword(string memberID,ref string errorMessage)
		{
			string password = "";

			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo ();

				// 设定网址;
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

				password = WSMMBI.GetMemberPassword(UserInfoString,memberID,ref errorMessage);
			}
			catch (Exception err)
			{
				errorMessage += err;
				errorMessage += "错误代码：0805151610。连接服务器失败。\n";
			}

			return password;
		}

		#endregion

		#region "清除会员消费密码"
		/// <summary>
		/// Requires the member to be in the cached list, matched without case, before the server
		/// clears the password.
		/// </summary>
		public bool ClearPassword(string MID, ref string ErrorMessage)
		{
			bool TempFlag = false;

			// 透过查询会员基本信息数据集判断该会员基本信息是否存在
			int Index = -1; // 此会员基本信息集合对应于数据集中的行
			bool flag_Exist = false;
			for (int i = 0; i < RowCount; i++)
			{
				if (MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper()
					== MID.ToUpper())
				{
					Index = i;
					flag_Exist = true;
					break;
				}
			}

			if (flag_Exist == true)
			{
				try
				{
					WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

					// 设定网址;
					string TempUrl;
					TempUrl = WSMMBI.Url;
					ClassData.SetUrl(ref TempUrl, ServerAddress);
					WSMMBI.Url = TempUrl;

                    if (WSMMBI.ClearPassword(UserInfoString, MID, ref ErrorMessage) == true)
					{
						// 更新DataSet
						MemberBaseInfoListDS.Tables[0].Rows[Index]["密码"] = "";

						TempFlag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0805260937。清除会员消费密码失败。\n";
					}
				}
				catch (Exception err)
				{
					ErrorMessage += err;
					ErrorMessage += "错误代码：0805260938。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0805260939。该会员基本信息不存在。\n";
			}
			return TempFlag;
		}
		#endregion

		#region "修改会员消费密码"
		/// <summary>
		/// The server checks the old password. The cache is searched only after success, and a
		/// member not found in the cache does not change the true result.
		/// </summary>
		public bool ChangePassword(string MID, string oldPassword, 
			string newPassword, ref string ErrorMessage)
		{
			bool TempFlag = false;

			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo();

				// 设定网址;
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

                if (WSMMBI.ChangePassword(UserInfoString, MID, 
					oldPassword, newPassword, ref ErrorMessage) == true)
				{
					// 更新DataSet
					int Index = -1; // 此会员基本信息集合对应于数据集中的行
					for (int i = 0; i < RowCount; i++)
					{
						if (MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper()
							== MID.ToUpper())
						{
							Index = i;
							MemberBaseInfoListDS.Tables[0].Rows[Index]["密码"] = newPassword;
							break;
						}
					}
					TempFlag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0805261032。修改会员消费密码失败。\n";
				}
			}
			catch (Exception err)
			{
				ErrorMessage += err;
				ErrorMessage += "错误代码：0805261033。连接服务器失败。\n";
			}
			return TempFlag;
		}
		#endregion

		#region 清除选中会员的积分和可用积分
		/// <summary>
		/// Sends all selected numbers in one call as a single delimited string, then zeroes the
		/// matching cached rows.
		/// </summary>
		public bool ClearIntegralAndMoneyBalance(ArrayList memberIDs, 
			ref string errorMessage)
		{
			bool flag = false;
			string memberIDString = GetMemberIDString(memberIDs);

			try
			{
				WebServiceMemberBaseInfo wsmmbi = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = wsmmbi.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				wsmmbi.Url = TempUrl;

				// A false result from the service adds no error code of its own, so errorMessage
				// holds only what the service wrote.
				if (wsmmbi.ClearIntegralAndMoneyBalance(UserInfoString, 
					memberIDString, ref errorMessage) == true)
				{
					for (int i = 0; i < memberIDs.Count; i++)
					{
						string memberID = memberIDs[i].ToString();
						ClearIntegralInDS(memberID);
					}
					flag = true;
				}	
			}
			catch (Exception err)
			{
				errorMessage += err;
				errorMessage += "错误代码：0808220931。连接服务器失败。\n";
			}
			
			return flag;
		}

		/// <summary>
		/// Joins IDs with a backslash before each one and one at the end, trimming each ID; for
		/// example "A" and " B " give "\A\B\", and an empty list gives "".
		/// </summary>
		private string GetMemberIDString(ArrayList memberIDs)
		{
			string memberIDString = "";
			for(int i = 0; i < memberIDs.Count; i++)
			{
				memberIDString = memberIDString + @"\" + memberIDs[i].ToString().Trim();
			}
			if (memberIDString.Length > 0)
			{
				memberIDString += @"\";
			}

			return memberIDString;
		}

		#endregion

		#region 设置选中的会员的有效期
		/// <summary>
		/// Sets one expiry date for all selected members on the server, then writes the same date
		/// into their cached rows.
		/// </summary>
		public bool SetMemberValidDate(ArrayList memberIDs, DateTime validDate,
			ref string errorMessage)
		{
			bool flag = false;
			string memberIDString = GetMemberIDString(memberIDs);

			try
			{
				WebServiceMemberBaseInfo wsmmbi = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = wsmmbi.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				wsmmbi.Url = TempUrl;

                // flag is assigned the result of comparing the service result with true; the loop
                // below then updates the cache.
                if (flag = wsmmbi.SetMemberValidDate(UserInfoString,
					memberIDString, validDate, ref errorMessage) == true)
				{
					for (int i = 0; i < memberIDs.Count; i++)
					{
						string memberID = memberIDs[i].ToString();
						UpdateMemberValidDate(memberID,validDate);
					}
					flag = true;
				}	
			}
			catch (Exception err)
			{
				errorMessage += err;
				errorMessage += "错误代码：0808221107。连接服务器失败。\n";
			}

			return flag;
		}

		/// <summary>
		/// Moves the expiry of all selected members forward by addDays on the server, then applies
		/// the same shift to their cached rows.
		/// </summary>
		public bool MemberValidAddDays(ArrayList memberIDs, int addDays,
			ref string errorMessage)
		{
			bool flag = false;
			string memberIDString = GetMemberIDString(memberIDs);

			try
			{
				WebServiceMemberBaseInfo wsmmbi = new WebServiceMemberBaseInfo();

				// 设定网址
				string TempUrl;
				TempUrl = wsmmbi.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				wsmmbi.Url = TempUrl;

                if (flag = wsmmbi.MemberValidAddDays(UserInfoString,
					memberIDString, addDays, ref errorMessage) == true)
				{
					for (int i = 0; i < memberIDs.Count; i++)
					{
						string memberID = memberIDs[i].ToString();
						UpdateMemberValidDateAddDays(memberID,addDays);
					}
					flag = true;
				}	
			}
			catch (Exception err)
			{
				errorMessage += err;
				errorMessage += "错误代码：0808221107。连接服务器失败。\n";
			}

			return flag;
		}
		#endregion

		#region 根据回填的数据更新会员有效期
		/// <summary>
		/// Shifts the cached expiry of one member by addDays. Rows whose stored date cannot be
		/// parsed, or that already hold the 2999-12-31 cap, are left unchanged.
		/// </summary>
		private void UpdateMemberValidDateAddDays(string memberID,int addDays)
		{
			for (int i = 0; i < MemberBaseInfoListDS.Tables[0].Rows.Count; i++)
			{
				string TempString1 = MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
				// Exact, case-sensitive match on the member number, as sent by the caller; only
				// the first matching row is changed.
				if (memberID == TempString1)
				{
					DateTime maxDate = new DateTime(2999,12,31,0,0,0,0);
					DateTime originDate = maxDate;
					// 用最大日期初始化，防止出现最大日期溢位到小于当前有效期的情况
					if (DateTime.TryParse(MemberBaseInfoListDS.Tables[0].Rows[i]["有效期"].ToString(),
						out originDate) == true)
					{
						// 如果原会员有效期为最大，则不能改变
						if (originDate < maxDate)
						{
							// For example, a date ten days before the cap with addDays 30 moves
							// past the cap; only dates at or above the cap are skipped.
							DateTime newValidDate = originDate.AddDays(addDays);
							MemberBaseInfoListDS.Tables[0].Rows[i]["有效期"] = newValidDate;						
						}
					}

					break;
				}
			}	
		}

		/// <summary>
		/// Writes the new expiry into the first cached row whose member number matches exactly.
		/// </summary>
		private void UpdateMemberValidDate(string memberID, DateTime validDate)
		{
			for (int i = 0; i < MemberBaseInfoListDS.Tables[0].Rows.Count; i++)
			{
				string TempString1 = MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
				if (memberID == TempString1)
				{
					MemberBaseInfoListDS.Tables[0].Rows[i]["有效期"] = validDate;
					break;
				}
			}	
		}
        #endregion

        #region 根据回填的数据清除会员积分和可用积分
        /// <summary>
        /// Mirrors the server clear in the cache: both point totals become 0 and the level becomes
        /// "无等级" for the first exact match.
        /// </summary>
        private void ClearIntegralInDS(string memberID)
		{
			for (int i = 0; i < MemberBaseInfoListDS.Tables[0].Rows.Count; i++)
			{
				string TempString1 = MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
				if (memberID == TempString1)
				{
					MemberBaseInfoListDS.Tables[0].Rows[i]["当前总积分"] = 0;
					MemberBaseInfoListDS.Tables[0].Rows[i]["当前可用积分"] = 0;	
					MemberBaseInfoListDS.Tables[0].Rows[i]["当前等级"] = "无等级";
					break;
				}
			}	
		}
        #endregion

		#region 设置类的变量值
		/// <summary>
		/// 设置用户信息字符串
		/// </summary>
		/// <param name="UIS">用户信息字符串</param>
		public void SetUserInfoString(string UIS)
		{
			// Affects only later calls; caches filled under the previous user string are kept.
			UserInfoString = UIS;
		}


		/// <summary>
		/// 设置服务器地址
		/// </summary>
		/// <param name="SA">服务器地址</param>
		public void SetServerAddress(string SA)
		{
			// Takes effect on the next call, because each call builds its proxy URL from this
			// field.
			ServerAddress = SA;
		}
		#endregion

		#region "获取选中会员的的状态"
		/// <summary>
		/// Gets online information and the allow and forbid flags for one member from the server
		/// through the ref parameters.
		/// </summary>
		public bool LoadSelectedMemberState(ref string oneMenberOnlineInfo,
			ref bool IsAllow, ref bool IsForbid, string memberID, ref string errorMessage)
		{
			bool TempFlag = false;
			// 服务器连接数据库
			try
			{
				WebServiceMemberBaseInfo WSMMBI = new WebServiceMemberBaseInfo ();

				// 设定网址;
				string TempUrl;
				TempUrl = WSMMBI.Url;
				ClassData.SetUrl(ref TempUrl, ServerAddress);
				WSMMBI.Url = TempUrl;

				if (WSMMBI.LoadSelectedMemberState(UserInfoString, ref oneMenberOnlineInfo,
					ref IsAllow, ref IsForbid, memberID, ref errorMessage) == true)
				{
					TempFlag = true;
				}
				else
				{
					errorMessage += "错误代码：0903201730。加载选中会员状态失败。\n";	
				}
			}
			catch (Exception err)
			{
				// Here the full exception text follows the code, instead of only its message.
				errorMessage += "错误代码：0903201659。" + err.ToString();
			}
			return TempFlag;
			
		}
		#endregion
	}
}
