/*
 * Client-side cache and wrapper for a web service that handles waiver slips for amounts owed to
 * vendors. It keeps three DataSets: a slip list loaded for a date range, a ledger loaded for a
 * date range with a per-vendor filtered view built from it, and a balance list. Each load method
 * returns true from cache when its flag is set and its key matches; otherwise it clears the
 * DataSet and merges in the server's result. Add, Update and Delete call the service first and
 * change the list's first table only after the service succeeds, so Load must have run before
 * them. Failures are appended to the caller's ErrorMessage with a code, and a load counts as
 * successful only if ErrorMessage is still empty after the service call.
 */
using System;
using System.Data;

namespace ClassLibraryOperation.DuePayout
{
	public class ClassBadDuePayout
	{
		/// <summary>
		/// Loaded, StartDate and EndDate together are the cache key that Load checks; Load sets
		/// Loaded to true only after a load that leaves no error text.
		/// </summary>
		public bool Loaded = false; // 装载BadDuePayoutListDS标记
		public System.Data.DataSet BadDuePayoutListDS = new System.Data.DataSet();
		public DateTime StartDate;
		public DateTime EndDate;
		/// <summary>
		/// Holds Tables[0].Rows.Count of BadDuePayoutListDS after each load, add and delete; Update
		/// and Delete scan only this many rows.
		/// </summary>
		public int RowCount;
		/// <summary>
		/// Both strings are read at call time by every service call, so a change made through the
		/// setters applies to the next request.
		/// </summary>
		private string ServerAddress = "";
		private string UserInfoString = "";

		/// <summary>
		/// This flag and the two book dates are the cache key for GetBadDuePayoutBook.
		/// </summary>
		public bool BadDuePayoutBookLoaded = false; // 装载BadDuePayoutBookDS标记
		public System.Data.DataSet BadDuePayoutBookDS = new System.Data.DataSet();
		public DateTime BadDuePayoutBookBeginDate;
		public DateTime BadDuePayoutBookEndDate;
		public int BadDuePayoutBookRowCount;
		/// <summary>
		/// Each filter call clears the old instance and then replaces it with a fresh clone, so a
		/// reference a caller kept from before ends up empty.
		/// </summary>
		public System.Data.DataSet BadDuePayoutBookDSByFilter = new System.Data.DataSet();
		public int BadDuePayoutBookRowCountByFilter;

		/// <summary>
		/// This flag has no date key, and in this class only a failed balance load sets it back to
		/// false.
		/// </summary>
		public bool BalanceListLoaded = false; // 装载BalanceListDS标记
		public System.Data.DataSet BadDuePayoutBalanceListDS = new System.Data.DataSet();
		public int BadDuePayoutBalanceListRowCount;

		/// <summary>
		/// 类的初始化.
		/// </summary>
		public ClassBadDuePayout(ClassLibraryOperation.ClassSystemParameter SystemParameter)
		{
			// Only copies the two strings; no service call is made and no DataSet is filled here.
			this.ServerAddress = SystemParameter.ServerAddress;
			this.UserInfoString = SystemParameter.UserInfoString;
		}

		/// <summary>
		/// 装载BadDuePayoutListDS应付款免除单基本信息.
		/// </summary>
		public bool Load(DateTime FromDate,DateTime BeforeDate, ref string ErrorMessage)
		{
			bool ReturnFlag = false;
			// On a cache hit, where the flag is set and both DateTime values are exactly equal
			// including time of day, the method returns true with no service call and leaves
			// ErrorMessage unchanged.
			if ((this.Loaded) && this.StartDate == FromDate && this.EndDate == BeforeDate)
			{
				ReturnFlag = true;
			}
			else
			{
				try
				{
					// A new proxy is built for each call, and its default Url is passed through
					// ClassData.SetUrl with ServerAddress.
					ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout objWebServiceBadDuePayout = new ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout();string urlTemp=objWebServiceBadDuePayout.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceBadDuePayout.Url=urlTemp;
					// Only the load methods set Credentials; the add, update, ID and delete calls
					// use the proxy's default.
					objWebServiceBadDuePayout.Credentials = System.Net.CredentialCache.DefaultCredentials;
					// Clearing before the call means a failed or throwing load leaves the list
					// empty with RowCount 0 rather than holding the previous range.
					this.BadDuePayoutListDS.Clear();
					this.RowCount = 0;
					this.BadDuePayoutListDS.Merge(objWebServiceBadDuePayout.GetBadDuePayoutList(this.UserInfoString, FromDate,BeforeDate ,ref ErrorMessage));
					// Success is judged only by ErrorMessage, so a caller that passes in non-empty
					// text makes even a good load return false and keep Loaded false.
					if (ErrorMessage == "")
					{
						this.RowCount = this.BadDuePayoutListDS.Tables[0].Rows.Count;
						this.Loaded = true;
						ReturnFlag = true;
						// The dates are stored only on success, so a repeat call with the same
						// range becomes a cache hit.
						this.StartDate = FromDate;
						this.EndDate = BeforeDate;
					}
					else
					{
						this.Loaded = false;
						ErrorMessage = ErrorMessage + "错误代码：" + "0809261117"+
							"。" + "装载应付款免除单基本信息失败。" + "\n";
					}
				}
				catch (Exception Ex)
				{
					this.Loaded = false;
					ErrorMessage = ErrorMessage + Ex.Message;
					ErrorMessage = ErrorMessage + "错误代码：" + "0809261118"+
						"。" + "装载应付款免除单基本信息失败。" +"\n";
				}
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 新增应付款免除单.
		/// </summary>
		public bool Add(string BadPayoutID,DateTime BadPayoutDate,string Vendor,decimal Money,string Abstract,string Staff, ref string ErrorMessage)
		{
			bool ReturnFlag = false;
			// Built only for its UserID, which fills the 用户编号 column of the row added locally.
			ClassLibraryUserInfo.ClassUserInfo ObjClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout objWebServiceBadDuePayout = new ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout();string urlTemp=objWebServiceBadDuePayout.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceBadDuePayout.Url=urlTemp;
				// The server insert runs first, and the local row is added only when it returns
				// true.
				if (objWebServiceBadDuePayout.InsertBadDuePayoutBaseInfo(this.UserInfoString, BadPayoutID, BadPayoutDate, Vendor,Money, Abstract,Staff,ref ErrorMessage))
				{
					// This needs a prior Load so that Tables[0] and its columns exist; the row is
					// appended whether or not BadPayoutDate lies within StartDate and EndDate.
					DataRow NewRow = this.BadDuePayoutListDS.Tables[0].NewRow();
					NewRow["用户编号"] = ObjClassUserInfo.UserID;
					NewRow["应付账款免除单编号"] = BadPayoutID;
					NewRow["免除日期"] = BadPayoutDate;
					NewRow["供货商简称"] = Vendor;
					NewRow["免除金额"] = Money;
					NewRow["摘要"] = Abstract;
					NewRow["经手人"] = Staff;
					this.BadDuePayoutListDS.Tables[0].Rows.Add(NewRow);
					this.RowCount = this.BadDuePayoutListDS.Tables[0].Rows.Count;
					ReturnFlag = true;
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码："+"0809261122"+
						"。"+"新增应付款免除单失败。"+"\n";
				}
			}
			catch(Exception Ex)
			{
				// An exception raised after a successful server insert, such as a missing local
				// table, also ends up here, so a false return does not prove that the server
				// stored nothing.
				ErrorMessage = ErrorMessage + Ex.Message;
				ErrorMessage = ErrorMessage + "错误代码：" + "0809261123"+
					"。" + "连接服务器失败。" + "\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 更新应付款免除单.
		/// </summary>
		public bool Update(string BadPayoutID,DateTime BadPayoutDate,string Vendor,decimal Money,string Abstract,string Staff, ref string ErrorMessage)
		{
			bool ReturnFlag = false;
			bool FindFlag=false;
			ClassLibraryUserInfo.ClassUserInfo objClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout objWebServiceBadDuePayout = new ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout();string urlTemp=objWebServiceBadDuePayout.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceBadDuePayout.Url=urlTemp;
				// The server update runs first; the local row is then found by an exact,
				// case-sensitive ID match among the first RowCount rows.
				if (objWebServiceBadDuePayout.UpdateBadDuePayoutBaseInfo(this.UserInfoString, BadPayoutID,BadPayoutDate, Vendor,Money, Abstract,Staff, ref ErrorMessage))
				{
					for (int i = 0 ; i < this.RowCount ; i++)
					{
						if (this.BadDuePayoutListDS.Tables[0].Rows[i]["应付账款免除单编号"].ToString() == BadPayoutID)
						{
							this.BadDuePayoutListDS.Tables[0].Rows[i]["免除日期"] = BadPayoutDate;
							this.BadDuePayoutListDS.Tables[0].Rows[i]["供货商简称"] = Vendor;
							this.BadDuePayoutListDS.Tables[0].Rows[i]["免除金额"] = Money;
							this.BadDuePayoutListDS.Tables[0].Rows[i]["摘要"] = Abstract;
							this.BadDuePayoutListDS.Tables[0].Rows[i]["经手人"] = Staff;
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
						// Reached when the server accepted the update but the ID is not in the
						// loaded list, for example a slip outside the loaded dates, so the method
						// returns false even though the server changed the slip.
						ErrorMessage = ErrorMessage + "错误代码："+"0809261125"+
							"。"+"该应付款免除单不存在。"+"\n";
					}
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码："+"0809261126"+
						"。"+"更新应付款免除单失败。"+"\n";
				}
			}
			catch(Exception Ex)
			{
				ErrorMessage = ErrorMessage + Ex.Message;
				ErrorMessage = ErrorMessage + "错误代码："+"0809261127"+
					"。"+"连接服务器失败。"+"\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 获得新应付款免除单编号.
		/// </summary>
		public string GetNewBadDuePayoutID(ref string ErrorMessage)
		{
			string NewBadPayoutID= "";
			try
			{
				ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout objWebServiceBadDuePayout = new ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout();string urlTemp=objWebServiceBadDuePayout.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceBadDuePayout.Url=urlTemp;
				NewBadPayoutID = objWebServiceBadDuePayout.NewBadDuePayoutID(this.UserInfoString,ref ErrorMessage);
				// An empty returned ID is the failure signal here; any text the service wrote is
				// kept and the code is appended after it.
				if (NewBadPayoutID == "")
				{
					ErrorMessage = ErrorMessage + "错误代码："+"0809261128"+
						"。"+"获得新应付款免除单编号失败。"+"\n";
				}
			}
			catch(Exception Ex)
			{
				// Appends the exception's full string form, whereas the other catch blocks append
				// only Message.
				ErrorMessage = ErrorMessage + Ex;
				ErrorMessage = ErrorMessage + "错误代码："+"0809261129"+
					"。"+"连接服务器失败。"+"\n";
			}
			return NewBadPayoutID;
		}

		/// <summary>
		/// 检查应付款免除单编号是否存在.
		/// </summary>
		public bool BadDuePayoutIDExist(string BadPayoutID,ref string ErrorMessage)
		{
			bool ExistFlag = false;
			try
			{
				ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout objWebServiceBadDuePayout = new ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout();string urlTemp=objWebServiceBadDuePayout.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceBadDuePayout.Url=urlTemp;
				ExistFlag = objWebServiceBadDuePayout.BadDuePayoutIDExist(this.UserInfoString, BadPayoutID,ref ErrorMessage);
				// The service's answer is replaced by false whenever ErrorMessage is non-empty,
				// including text the caller passed in, so a failed check reads as "does not
				// exist".
				if (ErrorMessage!="")
				{
					ExistFlag = false;
					ErrorMessage = ErrorMessage + "错误代码："+"0809261130"+
						"。"+"检查应付款免除单编号失败。"+"\n";
				}
			}
			catch(Exception Ex)
			{
				ExistFlag = false;
				ErrorMessage = ErrorMessage + Ex.Message;
				ErrorMessage = ErrorMessage + "错误代码："+"0809261131"+
					"。"+"连接服务器失败。"+"\n";
			}
			return ExistFlag;
		}

		/// <summary>
		/// 删除应付款免除单.
		/// </summary>
		public bool Delete(string BadDuePayoutID, ref string ErrorMessage)
		{
			bool ReturnFlag = false;
			bool FindFlag=false;
			int RowIndex=-1;
			// The row is looked up locally before any server call, so an ID that is not in the
			// loaded list is rejected without contacting the server.
			for (int i = 0 ; i < this.RowCount ; i ++)
			{
				if (this.BadDuePayoutListDS.Tables[0].Rows[i]["应付账款免除单编号"].ToString() == BadDuePayoutID)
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
					ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout objWebServiceBadDuePayout = new ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout();string urlTemp=objWebServiceBadDuePayout.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceBadDuePayout.Url=urlTemp;
					// The vendor and amount sent to the delete call come from the cached row, not
					// from the caller; the 免除金额 text must be accepted by decimal.Parse.
					string VendorTemp=this.BadDuePayoutListDS.Tables[0].Rows[RowIndex]["供货商简称"].ToString();
					decimal MoneyTemp=decimal.Parse(this.BadDuePayoutListDS.Tables[0].Rows[RowIndex]["免除金额"].ToString());
					if (objWebServiceBadDuePayout.DeleteBadDuePayout(this.UserInfoString,BadDuePayoutID,VendorTemp,MoneyTemp,ref ErrorMessage))
					{
						// RowIndex is still valid here because nothing touches the table between
						// the search and this removal.
						this.BadDuePayoutListDS.Tables[0].Rows.RemoveAt(RowIndex);
						RowCount = this.BadDuePayoutListDS.Tables[0].Rows.Count;
						ReturnFlag = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码："+"0809261133"+
							"。"+"删除应付款免除单失败。"+"\n";
					}
				}
				catch(Exception Ex)
				{
					ErrorMessage = ErrorMessage + Ex.Message;
					ErrorMessage = ErrorMessage + "错误代码："+"0809261134"+
						"。"+"连接服务器失败。"+"\n";
				}
			}
			else
			{
				ErrorMessage = ErrorMessage + "错误代码："+"0809261132"+
					"。"+"该应付款免除单不存在。"+"\n";
			}
			return ReturnFlag;
		}

		/// <summary>
		/// 设置用户识别字符串.
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			// The setters do not reset any flag or DataSet, so data cached under the previous user
			// or server stays in use until a key changes.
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
		/// Loads the ledger for a date range using the same cache check, clear-then-merge step and
		/// empty-ErrorMessage test as Load, but with its own flag, dates and row count.
		/// </summary>
		public bool GetBadDuePayoutBook(DateTime BeginDate, DateTime EndDate, ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			if (this.BadDuePayoutBookLoaded && this.BadDuePayoutBookBeginDate == BeginDate && this.BadDuePayoutBookEndDate == EndDate)
			{
				ReturnFlag=true;
			}
			else
			{
				try
				{
					ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout objWebServiceVendorDuePayout = new ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout();string urlTemp=objWebServiceVendorDuePayout.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceVendorDuePayout.Url=urlTemp;
					objWebServiceVendorDuePayout.Credentials = System.Net.CredentialCache.DefaultCredentials;
					this.BadDuePayoutBookDS.Clear();
					this.BadDuePayoutBookDS.Merge(objWebServiceVendorDuePayout.GetBadDuePayoutBook(this.UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					if (ErrorMessage=="")
					{
						this.BadDuePayoutBookRowCount = this.BadDuePayoutBookDS.Tables[0].Rows.Count;
						this.BadDuePayoutBookLoaded= true;
						ReturnFlag = true;
						this.BadDuePayoutBookBeginDate = BeginDate;
						this.BadDuePayoutBookEndDate = EndDate;
					}
					else
					{
						this.BadDuePayoutBookLoaded=false;
						ErrorMessage=ErrorMessage+"错误代码："+"0607251640"+
							"。"+"装载应付账款明细账失败。"+"\n";
					}
				}
				catch(Exception Ex)
				{
					this.BadDuePayoutBookLoaded=false;
					ErrorMessage=ErrorMessage+Ex.Message;
					ErrorMessage=ErrorMessage+"错误代码："+"0607251641"+
						"。"+"装载应付账款明细账失败。"+"\n";
				}
			}
			return ReturnFlag;
		}

		/// <summary>
		/// Builds the per-vendor view from Tables[0] of the loaded ledger, so GetBadDuePayoutBook
		/// must have filled it first; there is no ErrorMessage, and parse failures propagate to the
		/// caller.
		/// </summary>
		public void GetBadDuePayoutBookByFilter(string VendorName)
		{
			System.Data.DataRow[] BadDuePayoutBookDataRowTemp;
			// Single quotes are doubled so a name containing ' stays one string literal in the
			// Select expression; a null name matches only rows whose vendor is the empty string.
			string VendorNameFilter = VendorName == null ? "" : VendorName.Replace("'", "''");
			string CompareString="供货商简称='"+VendorNameFilter+"'";
			BadDuePayoutBookDataRowTemp= this.BadDuePayoutBookDS.Tables[0].Copy().Select(CompareString);
			this.BadDuePayoutBookDSByFilter.Clear();
			// Clone copies the schema only, so the view starts with the ledger's tables and
			// columns but no rows.
			this.BadDuePayoutBookDSByFilter=this.BadDuePayoutBookDS.Clone();
			for(int i=0;i<BadDuePayoutBookDataRowTemp.Length;i++)
			{
				// The rows come from a copy of the ledger, so the blanking below leaves
				// BadDuePayoutBookDS as loaded. Rows that are not initialization rows need a
				// parsable amount in the column tested.
				string BusinessTypeTemp=BadDuePayoutBookDataRowTemp[i]["业务分类"].ToString();
				// Order matters: the initialization test runs before the "付" test, so such a row
				// has both amount columns blanked even if its type text also contains "付".
				if (BusinessTypeTemp.IndexOf("初始化")>=0)
				{
					BadDuePayoutBookDataRowTemp[i]["应付金额"] = System.DBNull.Value;
					BadDuePayoutBookDataRowTemp[i]["免除金额"] = System.DBNull.Value;
				}
				else if (BusinessTypeTemp.IndexOf("付")>=0)
				{
					// For example, a "付" row with 应付金额 "0.00" parses to 0 and is shown blank,
					// while "150" is kept.
					string MoneyTemp=BadDuePayoutBookDataRowTemp[i]["应付金额"].ToString();
					if (decimal.Parse(MoneyTemp)==0)
					{
						BadDuePayoutBookDataRowTemp[i]["应付金额"] = System.DBNull.Value;
					}
				}
				else
				{
					string MoneyTemp=BadDuePayoutBookDataRowTemp[i]["免除金额"].ToString();
					if (decimal.Parse(MoneyTemp)==0)
					{
						BadDuePayoutBookDataRowTemp[i]["免除金额"] = System.DBNull.Value;
					}
				}
				// ImportRow copies the row, including the values just blanked, into the view's
				// table.
				this.BadDuePayoutBookDSByFilter.Tables[0].ImportRow(BadDuePayoutBookDataRowTemp[i]);
			}
			// With two or more rows, a leading row whose 流水号 is 0 is dropped unless the second
			// row's 流水号 is 1: for example 0,4,5 becomes 4,5, while 0,1,2 is kept. Both values must
			// parse as int.
			if (this.BadDuePayoutBookDSByFilter.Tables[0].Rows.Count>1)
			{
				if (int.Parse(this.BadDuePayoutBookDSByFilter.Tables[0].Rows[1]["流水号"].ToString())!=1)
				{
					if (int.Parse(this.BadDuePayoutBookDSByFilter.Tables[0].Rows[0]["流水号"].ToString())==0)
					{
						this.BadDuePayoutBookDSByFilter.Tables[0].Rows.RemoveAt(0);
					}
				}
			}
			this.BadDuePayoutBookRowCountByFilter = this.BadDuePayoutBookDSByFilter.Tables[0].Rows.Count;
		}

		/// <summary>
		/// 获得应付款余额列表.
		/// </summary>
		public bool GetBadDuePayoutBalanceList(ref string ErrorMessage)
		{
			bool ReturnFlag=false;
			// With no date key, the cached list is returned until a failed load clears the flag,
			// even after the server or user string changes.
			if (this.BalanceListLoaded)
			{
				ReturnFlag=true;
			}
			else
			{
				try
				{
					ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout objWebServiceBadDuePayout = new ClassLibraryOperation.WebServiceBadDuePayout.WebServiceBadDuePayout();string urlTemp=objWebServiceBadDuePayout.Url;ClassLibraryCommon.ClassData.SetUrl(ref urlTemp, this.ServerAddress);objWebServiceBadDuePayout.Url=urlTemp;
					objWebServiceBadDuePayout.Credentials = System.Net.CredentialCache.DefaultCredentials;
					this.BadDuePayoutBalanceListDS.Clear();
					this.BadDuePayoutBalanceListDS.Merge(objWebServiceBadDuePayout.GetBadDuePayoutBalanceList(this.UserInfoString,ref ErrorMessage));
					if (ErrorMessage=="")
					{
						this.BadDuePayoutBalanceListRowCount = this.BadDuePayoutBalanceListDS.Tables[0].Rows.Count;
						this.BalanceListLoaded= true;
						ReturnFlag = true;
					}
					else
					{
						this.BalanceListLoaded=false;
						ErrorMessage=ErrorMessage+"错误代码："+"0607251700"+
							"。"+"装载应付账款余额列表失败。"+"\n";
					}
				}
				catch(Exception Ex)
				{
					this.BalanceListLoaded=false;
					ErrorMessage=ErrorMessage+Ex.Message;
					ErrorMessage=ErrorMessage+"错误代码："+"0607251701"+
						"。"+"装载应付账款余额列表失败。"+"\n";
				}
			}
			return ReturnFlag;
		}
	}
}
