/*
 * Client-side cache and wrapper for a web service that handles member-card top-up slips, each with
 * a card number, amount, receiving account and handler. Like the vendor-side class, it keeps a
 * slip list loaded for a date range, a ledger loaded for a date range with a filtered view for a
 * single card, and a balance list. It also offers a direct balance query for one name. Each load
 * method returns the cached set when its flag and key match; otherwise it clears the set, merges
 * in the server's result, and treats an empty ErrorMessage as success. Add, Update and Delete call
 * the service first and change the loaded list's first table only after it succeeds, so Load must
 * run before them.
 */
using System;
using System.Data;

namespace ClassLibraryOperation.Member
{
	public class ClassPrepaid
	{
		/// <summary>
		/// Loaded, StartDate and EndDate together are the cache key that Load compares; Loaded
		/// turns true only after a load that leaves ErrorMessage empty.
		/// </summary>
		public bool Loaded = false; // 装载PrepaidListDS标记
		public System.Data.DataSet PrepaidListDS = new System.Data.DataSet();
		public DateTime StartDate;
		public DateTime EndDate;
		/// <summary>
		/// Tracks Tables[0].Rows.Count of PrepaidListDS after each load, add and delete; the
		/// searches in Update and Delete look only at this many rows.
		/// </summary>
		public int RowCount;
		/// <summary>
		/// Every service call reads these two strings at call time; the constructor and the two
		/// setters are their only writers.
		/// </summary>
		private string ServerAddress = "";
		private string UserInfoString = "";

		/// <summary>
		/// This flag and the two book dates are the cache key for GetMemberPrepaidBook.
		/// </summary>
		public bool MemberPrepaidBookLoaded = false; // 装载MemberPrepaidBookDS标记
		public System.Data.DataSet MemberPrepaidBookDS = new System.Data.DataSet();
		public DateTime MemberPrepaidBookBeginDate;
		public DateTime MemberPrepaidBookEndDate;
		public int MemberPrepaidBookRowCount;
		/// <summary>
		/// Each filter call clears this instance and then replaces it with a new clone, so an
		/// earlier reference held by a caller ends up empty.
		/// </summary>
		public System.Data.DataSet MemberPrepaidBookDSByFilter = new System.Data.DataSet();
		public int MemberPrepaidBookRowCountByFilter;

		/// <summary>
		/// This flag has no date key and is reset only when a balance load in this class fails.
		/// </summary>
		public bool BalanceListLoaded = false; // 装载BalanceListDS标记
		public System.Data.DataSet MemberPrepaidBalanceListDS = new System.Data.DataSet();
		public int PrepaidBalanceListRowCount;

		/// <summary>
		/// 类的初始化.
		/// </summary>
		public ClassPrepaid(ClassLibraryOperation.ClassSystemParameter SystemParameter)
		{
			this.ServerAddress = SystemParameter.ServerAddress;
			this.UserInfoString = SystemParameter.UserInfoString;
		}

		/// <summary>
		/// 装载PrepaidListDS会员卡充值单基本信息.
		/// </summary>
		public bool Load(DateTime FromDate,DateTime BeforeDate, ref string ErrorMessage)
		{
			bool ReturnFlag = false;
			// A cache hit needs exact DateTime equality including time of day; it returns true
			// without a service call and adds nothing to ErrorMessage.
			if ((this.Loaded) && this.StartDate == FromDate && this.EndDate == BeforeDate)
			{
				ReturnFlag = true;
			}
			else
			{
				try
				{
					// A new proxy is built for every call, and its default Url is passed through
					// ClassData.SetUrl with ServerAddress.
					ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid();string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
					objWebServiceMemberPrepaid.Credentials = System.Net.CredentialCache.DefaultCredentials;
					// Clearing before the call means a failed or throwing load leaves an empty
					// list with RowCount 0, not the previous date range.
					this.PrepaidListDS.Clear();
					this.RowCount = 0;
					this.PrepaidListDS.Merge(objWebServiceMemberPrepaid.GetPrepaidList(this.UserInfoString, FromDate,BeforeDate ,ref ErrorMessage));
					// Text the caller passed in ErrorMessage makes this test fail, so the load
					// then reports failure and Loaded stays false.
					if (ErrorMessage == "")
					{
						this.RowCount = this.PrepaidListDS.Tables[0].Rows.Count;
						this.Loaded = true;
						ReturnFlag = true;
						// The range is stored only on success, which makes the next identical
						// request a cache hit.
						this.StartDate = FromDate;
						this.EndDate = BeforeDate;
					}
					else
					{
						this.Loaded = false;
						ErrorMessage = ErrorMessage + "错误代码：" + "0805270317"+
							"。" + "装载会员卡充值单基本信息失败。" + "\n";
					}
				}
				catch (Exception Ex)
				{
					this.Loaded = false;
					ErrorMessage = ErrorMessage + Ex.Message;
					ErrorMessage = ErrorMessage + "错误代码：" + "0805270318"+
						"。" + "装载会员卡充值单基本信息失败。" +"\n";
				}
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 新增会员卡充值单.
		/// </summary>
		public bool Add(string PrepaidID,DateTime PrepaidDate,string MemberID,decimal PrepaidMoney,string Abstract,string Account,string Staff,string newMemberLevel, ref string ErrorMessage)
		{
			bool ReturnFlag = false;
			// Used only for UserID, which goes into the 用户编号 column of the new local row.
			ClassLibraryUserInfo.ClassUserInfo ObjClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid();string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
				// newMemberLevel is sent to the service but is not stored in the local row.
				if (objWebServiceMemberPrepaid.InsertPrepaidBaseInfo(this.UserInfoString, PrepaidID, PrepaidDate, MemberID,PrepaidMoney, Abstract,Account, Staff,newMemberLevel, ref ErrorMessage))
				{
					// Needs a prior Load so Tables[0] and its columns exist; the row is added even
					// when PrepaidDate falls outside StartDate and EndDate.
					DataRow NewRow = this.PrepaidListDS.Tables[0].NewRow();
					NewRow["用户编号"] = ObjClassUserInfo.UserID;
					NewRow["充值单编号"] = PrepaidID;
					NewRow["充值日期"] = PrepaidDate;
					NewRow["会员卡号"] = MemberID;
					NewRow["充值金额"] = PrepaidMoney;
					NewRow["摘要"] = Abstract;
					NewRow["收款账户名称"] = Account;
					NewRow["经手人"] = Staff;
					this.PrepaidListDS.Tables[0].Rows.Add(NewRow);
					this.RowCount = this.PrepaidListDS.Tables[0].Rows.Count;
					ReturnFlag = true;
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码："+"0805270321"+
						"。"+"新增会员卡充值单失败。"+"\n";
				}
			}
			catch(Exception Ex)
			{
				// An exception raised after a successful server insert, such as a missing local
				// table, also lands here, so false does not prove the server stored nothing.
				ErrorMessage = ErrorMessage + Ex.Message;
				ErrorMessage = ErrorMessage + "错误代码："+"0805270322"+
					"。"+"连接服务器失败。"+"\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 更新会员卡充值单.
		/// </summary>
		public bool Update(string PrepaidID,DateTime PrepaidDate,string MemberID,decimal PrepaidMoney,string Abstract,string Account,string Staff,string newMemberLevel, ref string ErrorMessage)
		{
			bool ReturnFlag = false;
			bool FindFlag=false;
			ClassLibraryUserInfo.ClassUserInfo objClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid();string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
				// The server update comes first; the local row is then matched by exact,
				// case-sensitive comparison among the first RowCount rows, unlike Delete, which
				// ignores case.
				if (objWebServiceMemberPrepaid.UpdatePrepaidBaseInfo(this.UserInfoString, PrepaidID, PrepaidDate, MemberID,PrepaidMoney, Abstract,Account, Staff,newMemberLevel, ref ErrorMessage))
				{
					for (int i = 0 ; i < this.RowCount ; i++)
					{
						if (this.PrepaidListDS.Tables[0].Rows[i]["充值单编号"].ToString() == PrepaidID)
						{
							this.PrepaidListDS.Tables[0].Rows[i]["充值日期"] = PrepaidDate;
							this.PrepaidListDS.Tables[0].Rows[i]["会员卡号"] = MemberID;
							this.PrepaidListDS.Tables[0].Rows[i]["充值金额"] = PrepaidMoney;
							this.PrepaidListDS.Tables[0].Rows[i]["摘要"] = Abstract;
							this.PrepaidListDS.Tables[0].Rows[i]["收款账户名称"] = Account;
							// Only the first matching row is changed; its 用户编号 and slip number
							// keep their values.
							this.PrepaidListDS.Tables[0].Rows[i]["经手人"] = Staff;
							FindFlag=true;
							break;
						}
					}
					if (FindFlag)
					{
						ReturnFlag = true;
					}
					else
					{
						// Reached when the server accepted the update but the slip is not in the
						// loaded list, for example because it lies outside the loaded dates, so
						// false comes back although the server changed it.
						ErrorMessage = ErrorMessage + "错误代码："+"0805270343"+
							"。"+"该会员卡充值单不存在。"+"\n";
					}
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码："+"0805270344"+
						"。"+"更新会员卡充值单失败。"+"\n";
				}
			}
			catch(Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex.Message;
				ErrorMessage = ErrorMessage + "错误代码："+"0805270345"+
					"。"+"连接服务器失败。"+"\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 获得新会员卡充值单编号.
		/// </summary>
		public string GetNewPrepaidID(ref string ErrorMessage)
		{
			string NewPrepaidID= "";
			try
			{
				ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid();string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
				NewPrepaidID = objWebServiceMemberPrepaid.NewPrepaidID(this.UserInfoString,ref ErrorMessage);
				// An empty returned ID is the failure signal; the service's own text stays in
				// ErrorMessage ahead of the appended code.
				if (NewPrepaidID == "")
				{
					ErrorMessage = ErrorMessage + "错误代码："+"0805261128"+
						"。"+"获得新会员卡充值单编号失败。"+"\n";
				}
			}
			catch(Exception Ex)
			{
				// Appends the exception's full string form, whereas the other catch blocks use
				// only Message.
				ErrorMessage = ErrorMessage + Ex;
				ErrorMessage = ErrorMessage + "错误代码："+"0805261129"+
					"。"+"连接服务器失败。"+"\n";
			}
			return NewPrepaidID;
		}

		/// <summary>
		/// 检查会员卡充值单编号是否存在.
		/// </summary>
		public bool PrepaidIDExist(string PrepaidID,ref string ErrorMessage)
		{
			bool ExistFlag = false;
			try
			{
				ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid();string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
				ExistFlag = objWebServiceMemberPrepaid.PrepaidIDExist(this.UserInfoString, PrepaidID,ref ErrorMessage);
				// Any non-empty ErrorMessage, including text the caller passed in, turns the
				// result into false, so a failed check reads as "does not exist".
				if (ErrorMessage!="")
				{
					ExistFlag = false;
					ErrorMessage = ErrorMessage + "错误代码："+"0805261130"+
						"。"+"检查会员卡充值单编号失败。"+"\n";
				}
			}
			catch(Exception Ex)
			{
				ExistFlag = false;
				ErrorMessage = ErrorMessage + Ex.Message;
				ErrorMessage = ErrorMessage + "错误代码："+"0805261131"+
					"。"+"连接服务器失败。"+"\n";
			}
			return ExistFlag;
		}

		/// <summary>
		/// 删除会员卡充值单.
		/// </summary>
		public bool Delete(string PrepaidID, ref string ErrorMessage)
		{
			bool ReturnFlag = false;
			bool FindFlag=false;
			int RowIndex=-1;
			for (int i = 0 ; i < this.RowCount ; i ++)
			{
				// The match ignores case through ToUpper on both sides, so for example "ab01"
				// finds a row stored as "AB01"; a null PrepaidID throws here, outside any try
				// block.
				if (this.PrepaidListDS.Tables[0].Rows[i]["充值单编号"].ToString().ToUpper() == PrepaidID.ToUpper())
				{
					RowIndex=i;
					FindFlag=true;
					break;
				}
			}
			if (FindFlag)
			{
				ClassLibraryUserInfo.ClassUserInfo objClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
				try
				{
					ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid();string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
					// Card number, amount and account come from the cached row rather than from
					// the caller; 充值金额 must be text that decimal.Parse accepts.
					string MemberIDTemp=this.PrepaidListDS.Tables[0].Rows[RowIndex]["会员卡号"].ToString();
					decimal PrepaidMoneyTemp=decimal.Parse(this.PrepaidListDS.Tables[0].Rows[RowIndex]["充值金额"].ToString());
					string PrepaidAccountTemp=this.PrepaidListDS.Tables[0].Rows[RowIndex]["收款账户名称"].ToString();
					// The server delete uses the caller's PrepaidID as given, not the cached ID
					// that matched it regardless of case.
					if (objWebServiceMemberPrepaid.DeletePrepaid(this.UserInfoString,PrepaidID,MemberIDTemp,PrepaidMoneyTemp,PrepaidAccountTemp,ref ErrorMessage))
					{
						// RowIndex is still valid because the table is not changed between the
						// search and this removal.
						this.PrepaidListDS.Tables[0].Rows.RemoveAt(RowIndex);
						RowCount = this.PrepaidListDS.Tables[0].Rows.Count;
						ReturnFlag = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码："+"0805271642"+
							"。"+"删除会员卡充值单失败。"+"\n";
					}
				}
				catch(Exception Ex)
				{
					ErrorMessage = ErrorMessage + Ex.Message;
					ErrorMessage = ErrorMessage + "错误代码："+"0805271643"+
						"。"+"连接服务器失败。"+"\n";
				}
			}
			else
			{
				ErrorMessage = ErrorMessage + "错误代码："+"0805271641"+
					"。"+"该会员卡充值单不存在。"+"\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 设置用户识别字符串.
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			// Setting a new user string or server does not clear any flag or DataSet, so earlier
			// cached data stays in use until a key changes.
			this.UserInfoString = UIS;
		}

		/// <summary>
		/// 设置应用服务器.
		/// </summary>
		public void SetServerAddress(string SA)
		{
			this.ServerAddress = SA;
		}

		/// <summary>
		/// Loads the card ledger for a date range with the same cache check, clear-then-merge step
		/// and empty-ErrorMessage test as Load, using its own flag, dates and count.
		/// </summary>
		public bool GetMemberPrepaidBook(DateTime BeginDate, DateTime EndDate, ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			if (this.MemberPrepaidBookLoaded && this.MemberPrepaidBookBeginDate == BeginDate && this.MemberPrepaidBookEndDate == EndDate)
			{
				ReturnFlag=true;
			}
			else
			{
				try
				{
					ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid();string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
					objWebServiceMemberPrepaid.Credentials = System.Net.CredentialCache.DefaultCredentials;
					this.MemberPrepaidBookDS.Clear();
					this.MemberPrepaidBookDS.Merge(objWebServiceMemberPrepaid.GetMemberPrepaidBook(this.UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					if (ErrorMessage=="")
					{
						this.MemberPrepaidBookRowCount = this.MemberPrepaidBookDS.Tables[0].Rows.Count;
						this.MemberPrepaidBookLoaded= true;
						ReturnFlag = true;
						this.MemberPrepaidBookBeginDate = BeginDate;
						this.MemberPrepaidBookEndDate = EndDate;
					}
					else
					{
						this.MemberPrepaidBookLoaded=false;
						ErrorMessage=ErrorMessage+"错误代码："+"0607251640"+
							"。"+"装载会员卡储值明细账失败。"+"\n";
					}
				}
				catch(Exception Ex)
				{
					this.MemberPrepaidBookLoaded=false;
					ErrorMessage=ErrorMessage+Ex.Message;
					ErrorMessage=ErrorMessage+"错误代码："+"0607251641"+
						"。"+"装载会员卡储值明细账失败。"+"\n";
				}
			}
			return ReturnFlag;
		}

		/// <summary>
		/// Builds a view for one card from Tables[0] of the loaded ledger, so GetMemberPrepaidBook
		/// must have run first; it takes no ErrorMessage, and parse failures reach the caller as
		/// exceptions.
		/// </summary>
		public void GetMemberPrepaidBookByFilter(string MemberID)
		{
			System.Data.DataRow[] MemberPrepaidBookDataRowTemp;
			// Doubling single quotes keeps an ID containing ' as one literal in the Select
			// expression; null becomes an empty string and matches only rows whose card number is
			// empty.
			string MemberIDFilter = MemberID == null ? "" : MemberID.Replace("'", "''");
			string CompareString="会员卡号='"+MemberIDFilter+"'";
			MemberPrepaidBookDataRowTemp= this.MemberPrepaidBookDS.Tables[0].Copy().Select(CompareString);
			this.MemberPrepaidBookDSByFilter.Clear();
			// Clone brings over the schema with no rows, so the loop below fills the view's table
			// from empty.
			this.MemberPrepaidBookDSByFilter=this.MemberPrepaidBookDS.Clone();
			for(int i=0;i<MemberPrepaidBookDataRowTemp.Length;i++)
			{
				// The rows come from a copy of the ledger, so the blanking below leaves
				// MemberPrepaidBookDS as loaded. Rows that are not initialization rows must hold a
				// parsable amount in the column they test.
				string BusinessTypeTemp=MemberPrepaidBookDataRowTemp[i]["业务分类"].ToString();
				// The initialization test comes first, so such a row has both amounts blanked even
				// if its type text also contains "消费".
				if (BusinessTypeTemp.IndexOf("初始化")>=0)
				{
					MemberPrepaidBookDataRowTemp[i]["收入金额"] = System.DBNull.Value;
					MemberPrepaidBookDataRowTemp[i]["支出金额"] = System.DBNull.Value;
				}
				else if (BusinessTypeTemp.IndexOf("消费")>=0)
				{
					string MoneyTemp=MemberPrepaidBookDataRowTemp[i]["收入金额"].ToString();
					// For example, a "消费" row whose 收入金额 reads "0" is shown blank, while one
					// reading "50.00" keeps its value.
					if (decimal.Parse(MoneyTemp)==0)
					{
						MemberPrepaidBookDataRowTemp[i]["收入金额"] = System.DBNull.Value;
					}
				}
				else
				{
					string MoneyTemp=MemberPrepaidBookDataRowTemp[i]["支出金额"].ToString();
					if (decimal.Parse(MoneyTemp)==0)
					{
						MemberPrepaidBookDataRowTemp[i]["支出金额"] = System.DBNull.Value;
					}
				}
				this.MemberPrepaidBookDSByFilter.Tables[0].ImportRow(MemberPrepaidBookDataRowTemp[i]);
			}
			// With at least two rows, row 0 is removed when its 流水号 is 0 and row 1's 流水号 is not 1:
			// for example 0,7,8 becomes 7,8, while 0,1,2 is left whole. Both values must parse as
			// int.
			if (this.MemberPrepaidBookDSByFilter.Tables[0].Rows.Count>1)
			{
				if (int.Parse(this.MemberPrepaidBookDSByFilter.Tables[0].Rows[1]["流水号"].ToString())!=1)
				{
					if (int.Parse(this.MemberPrepaidBookDSByFilter.Tables[0].Rows[0]["流水号"].ToString())==0)
					{
						this.MemberPrepaidBookDSByFilter.Tables[0].Rows.RemoveAt(0);
					}
				}
			}
			this.MemberPrepaidBookRowCountByFilter = this.MemberPrepaidBookDSByFilter.Tables[0].Rows.Count;
		}

		/// <summary>
		/// 获得会员卡余额列表.
		/// </summary>
		public bool GetMemberPrepaidBalanceList(ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			// With no date key, a loaded list is returned until a failed load resets the flag,
			// even if the server or user string has since changed.
			if (this.BalanceListLoaded)
			{
				ReturnFlag=true;
			}
			else
			{
				try
				{
					ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid();string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
					objWebServiceMemberPrepaid.Credentials = System.Net.CredentialCache.DefaultCredentials;
					this.MemberPrepaidBalanceListDS.Clear();
					this.MemberPrepaidBalanceListDS.Merge(objWebServiceMemberPrepaid.GetMemberPrepaidBalanceList(this.UserInfoString,ref ErrorMessage));
					if (ErrorMessage=="")
					{
						this.PrepaidBalanceListRowCount = this.MemberPrepaidBalanceListDS.Tables[0].Rows.Count;
						this.BalanceListLoaded= true;
						ReturnFlag = true;
					}
					else
					{
						this.BalanceListLoaded=false;
						ErrorMessage=ErrorMessage+"错误代码："+"0607251700"+
							"。"+"装载应收账款余额列表失败。"+"\n";
					}
				}
				catch(Exception Ex)
				{
					this.BalanceListLoaded=false;
					ErrorMessage=ErrorMessage+Ex.Message;
					ErrorMessage=ErrorMessage+"错误代码："+"0607251701"+
						"。"+"装载应收账款余额列表失败。"+"\n";
				}
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 获得会员卡余额.
		/// </summary>
		public decimal GetPrepaidBalance(string BargainerName,ref string ErrorMessage)
		{
			// Stays 0 when the call throws, so the caller must check ErrorMessage to tell a zero
			// balance from a failure.
			decimal Balance=0;
			try
			{
				ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid objWebServiceMemberPrepaid = new ClassLibraryOperation.WebServiceMemberPrepaid.WebServiceMemberPrepaid(); string urlTemp=objWebServiceMemberPrepaid.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceMemberPrepaid.Url=urlTemp;
				// Any text the service writes to ErrorMessage is passed through without an added
				// code; only an exception adds one.
				Balance = objWebServiceMemberPrepaid.GetPrepaidBalance(UserInfoString,BargainerName, ref ErrorMessage);
			}
			catch(Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex.Message;
				ErrorMessage = ErrorMessage + "错误代码："+"0704140930"+
					"。" + "装载应收账款余额失败失败。"+"\n";
			}
			return Balance;
		}
	}
}
