/*
 * Caches write-off slips for amounts customers owe, plus a ledger and a balance list built from
 * them, and routes every change through a web service proxy. Each method builds a fresh proxy
 * aimed at ServerAddress and sends UserInfoString. Load fills BadReceivableIncomeListDS, which
 * Add, Update and Delete then patch after the server accepts the change.
 * GetBadReceivableIncomeBook loads a ledger for a date range. GetBadReceivableIncomeBookByFilter
 * derives a per-customer view from that ledger, so it needs the ledger call to have succeeded
 * first. The balance list and the single-customer balance are separate requests, and only the list
 * is cached.
 */
using ClassLibraryOperation.WebServiceBadReceivableIncome;
using ClassLibraryUserInfo;
using System;
using System.Net;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation.ReceivableIncome
{
	public class ClassBadReceivableIncome
	{ 
		/// <summary>
		/// The slip list lives in Tables[0], kept in step with RowCount by every method that adds
		/// or removes rows.
		/// </summary>
		public  System.Data.DataSet BadReceivableIncomeListDS = new DataSet();
		public	bool Loaded=false;
		public	System.DateTime StartDate;
		public	System.DateTime EndDate;
		public  int RowCount=0;

		/// <summary>
		/// These four fields are the ledger cache. The flag plus both dates must match for
		/// GetBadReceivableIncomeBook to skip the request.
		/// </summary>
		public	bool BadReceivableIncomeBookLoaded=false;
		public	System.DateTime BadReceivableIncomeBookBeginDate;
		public	System.DateTime BadReceivableIncomeBookEndDate;
		public  int BadReceivableIncomeBookRowCount=0;
		public  System.Data.DataSet BadReceivableIncomeBookDS=new DataSet();

		/// <summary>
		/// Output of the per-customer filter. It is replaced by a new DataSet on every filter call
		/// rather than edited in place.
		/// </summary>
		public int BadReceivableIncomeBookRowCountByFilter=0;
		public System.Data.DataSet BadReceivableIncomeBookDSByFilter=new DataSet();
	

		/// <summary>
		/// Balance list cache keyed by the flag alone, with no dates. Once it is loaded, the list
		/// is never re-requested by this class unless a later load fails.
		/// </summary>
		public bool BalanceListLoaded=false;
		public  int BadReceivableIncomeBalanceListRowCount=0;
		public  System.Data.DataSet BadReceivableIncomeBalanceListDS=new DataSet();
		
		
		private string ServerAddress="";
		private string UserInfoString="";

		public ClassBadReceivableIncome(ClassSystemParameter SystemParameter)
		{
			ServerAddress=SystemParameter.ServerAddress;
			UserInfoString=SystemParameter.UserInfoString;
		}

		public bool Load(System.DateTime FromDate,System.DateTime BeforeDate,ref System.String ErrorMessage)
		{
			bool wsReturn=false;

			// Cache hit when the same range is already loaded. No request is made and ErrorMessage
			// is left untouched.
			if(Loaded&&StartDate==FromDate&&EndDate==BeforeDate)
			{
				wsReturn=true;
			}
			else
			{
				try
				{
					//Web服务
					WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
						new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 

					string wsurl=wsBadReceivableIncome.Url.ToString();
					ClassData.SetUrl(ref wsurl,ServerAddress);
					wsBadReceivableIncome.Url=wsurl;
					//以下使用缺省网络凭证访问Web服务
					wsBadReceivableIncome.Credentials=CredentialCache.DefaultCredentials;

					// The list is cleared before the request, so a failure leaves an empty list
					// and RowCount 0 rather than rows from another range.
					BadReceivableIncomeListDS.Clear();
					RowCount=0;
					BadReceivableIncomeListDS.Merge(wsBadReceivableIncome.GetBadReceivableIncomeList(UserInfoString,FromDate,BeforeDate,ref ErrorMessage));
					// Success means ErrorMessage is still empty after the call. Callers must pass
					// it in empty or a good load counts as failure.
					if(ErrorMessage=="")
					{
						RowCount=BadReceivableIncomeListDS.Tables[0].Rows.Count;
						Loaded=true;
						wsReturn=true;
						StartDate=FromDate;
						EndDate=BeforeDate;
					}
					else
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0809270317。装载应收款免除单基本信息失败。\n";
					}

				}
				catch(Exception ex)
				{
					Loaded=false;
					ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0809270318。装载应收款免除单基本信息失败。\n";
				}
			}
			return wsReturn;		
		}
		
		public bool Add(string BadIncomeID,System.DateTime BadIncomeDate,string Buyer,decimal Money,string Abstract,string Staff,ref System.String ErrorMessage)
		{
			bool wsReturn=false;

			// UserID for the local row comes from ClassUserInfo built from the same UserInfoString
			// sent to the server.
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);
			try
			{
				//Web服务
				WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
					new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 

				string wsurl=wsBadReceivableIncome.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsBadReceivableIncome.Url=wsurl;

				// The server insert comes first, and the local row is only built after it returns
				// true, so a rejected slip never enters the cache.
				if(wsBadReceivableIncome.InsertBadReceivableIncomeBaseInfo(UserInfoString,BadIncomeID,BadIncomeDate,Buyer,Money,Abstract,Staff,ref ErrorMessage))
				{
					System.Data.DataRow BadReceivableIncomeBaseInfoRow=BadReceivableIncomeListDS.Tables[0].NewRow();
					BadReceivableIncomeBaseInfoRow["用户编号"]=UserInfo.UserID;
					BadReceivableIncomeBaseInfoRow["应收账款免除单编号"]=BadIncomeID;
					BadReceivableIncomeBaseInfoRow["免除日期"]=BadIncomeDate;
					BadReceivableIncomeBaseInfoRow["顾客"]=Buyer;
					BadReceivableIncomeBaseInfoRow["免除金额"]=Money;
					BadReceivableIncomeBaseInfoRow["摘要"]=Abstract;
					BadReceivableIncomeBaseInfoRow["经手人"]=Staff;

					BadReceivableIncomeListDS.Tables[0].Rows.Add(BadReceivableIncomeBaseInfoRow);
					RowCount=BadReceivableIncomeListDS.Tables[0].Rows.Count;
					wsReturn=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0809270321。新增应收款免除单失败。\n";
				}
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0809270322。连接服务器失败。\n";
			}
			return wsReturn;
		}
		
		public bool Update(string BadIncomeID,System.DateTime BadIncomeDate,string Buyer,decimal Money,string Abstract,string Staff,ref System.String ErrorMessage)
		{
			bool wsReturn=false;
			bool isFind=false;

			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

			try
			{
				//Web服务
				WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
					new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 
				string wsurl=wsBadReceivableIncome.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsBadReceivableIncome.Url=wsurl;

				if(wsBadReceivableIncome.UpdateBadReceivableIncomeBaseInfo(UserInfoString,BadIncomeID,BadIncomeDate,Buyer,Money,Abstract,Staff,ref ErrorMessage))
				{
					// Case-sensitive text match on the slip ID over the first RowCount rows. The
					// first hit is patched and the scan stops.
					for(int Row=0;Row<RowCount;Row++)
					{
						if((BadReceivableIncomeListDS.Tables[0].Rows[Row]["应收账款免除单编号"].ToString()==BadIncomeID))
						{
							BadReceivableIncomeListDS.Tables[0].Rows[Row]["免除日期"]=BadIncomeDate;
							BadReceivableIncomeListDS.Tables[0].Rows[Row]["顾客"]=Buyer;
							BadReceivableIncomeListDS.Tables[0].Rows[Row]["免除金额"]=Money;
							BadReceivableIncomeListDS.Tables[0].Rows[Row]["摘要"]=Abstract;
							BadReceivableIncomeListDS.Tables[0].Rows[Row]["经手人"]=Staff;

							isFind=true;
							break;
						}
					}
					// A slip missing from the cache gives false with the not-found message even
					// though the server call returned true.
					if(isFind)
					{
						wsReturn=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0809270343。该应收款免除单不存在。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0809270344。更新应收款免除单失败。\n";
				}
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0809270345。连接服务器失败。\n";
			}
			return wsReturn;
		}
		
		public string GetNewBadReceivableIncomeID(ref string ErrorMessage)
		{
			string wsReturn="";

			try
			{
				//Web服务
				WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
					new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 
				string wsurl=wsBadReceivableIncome.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsBadReceivableIncome.Url=wsurl;

				// An empty ID means failure. The catch appends the full exception text rather than
				// only Message.
				wsReturn=wsBadReceivableIncome.NewBadReceivableIncomeID(UserInfoString,ref ErrorMessage);
				if(wsReturn=="")
				{
					ErrorMessage=ErrorMessage+"错误代码：0809261128。获得新应收款免除单编号失败。\n";
				}
			}
			catch(Exception ex1)
			{
				ErrorMessage=ErrorMessage+ex1;
				ErrorMessage=ErrorMessage+"错误代码：0809261129。连接服务器失败。\n";
			}
			return wsReturn;
		}

		public bool BadReceivableIncomeIDExist(string BadIncomeID,ref string ErrorMessage)
		{
			bool wsReturn=false;

			try
			{
				//Web服务
				WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
					new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 
				string wsurl=wsBadReceivableIncome.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsBadReceivableIncome.Url=wsurl;

				wsReturn=wsBadReceivableIncome.BadReceivableIncomeIDExist(UserInfoString,BadIncomeID,ref ErrorMessage);
				// Any text in ErrorMessage, including text passed in, turns the answer into false.
				if(ErrorMessage!="")
				{
					wsReturn=false;
					ErrorMessage=ErrorMessage+"错误代码：0809261130。检查应收款免除单编号失败。\n";
				}
			}
			catch(Exception ex1)
			{
				wsReturn=false;
				ErrorMessage=ErrorMessage+ex1.Message;
				ErrorMessage=ErrorMessage+"错误代码：0809261131。连接服务器失败。\n";
			}
			return wsReturn;
		}

		public bool Delete(string BadReceivableIncomeID,ref System.String ErrorMessage)
		{
			bool wsReturn=false;
			bool isFind=false;
			int RowNO=-1;

			// Unlike the update search, this match upper-cases both sides. For example, "ab12"
			// finds a row stored as "AB12".
			for(int Row=0;Row<RowCount;Row++)
			{
				if((BadReceivableIncomeListDS.Tables[0].Rows[Row]["应收账款免除单编号"].ToString().ToUpper()==BadReceivableIncomeID.ToUpper()))
				{
					RowNO=Row;
					isFind=true;
					break;
				}
			}
			if(isFind)
			{
				ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

				try
				{
					//Web服务
					WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
						new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 
					string wsurl=wsBadReceivableIncome.Url.ToString();
					ClassData.SetUrl(ref wsurl,ServerAddress);
					wsBadReceivableIncome.Url=wsurl;
					// Customer and amount sent to the server come from the cached row.
					// decimal.Parse reads the amount from its string form inside the try, so a
					// value that will not parse is caught and appended like a service error.
					string Buyer=BadReceivableIncomeListDS.Tables[0].Rows[RowNO]["顾客"].ToString();
					decimal Amount=decimal.Parse(BadReceivableIncomeListDS.Tables[0].Rows[RowNO]["免除金额"].ToString());

					if(wsBadReceivableIncome.DeleteBadReceivableIncome(UserInfoString,BadReceivableIncomeID,Buyer,Amount,ref ErrorMessage))
					{
						// The local row is removed only after the server confirms, and RowCount is
						// re-read from the table.
						BadReceivableIncomeListDS.Tables[0].Rows.RemoveAt(RowNO);
						RowCount=BadReceivableIncomeListDS.Tables[0].Rows.Count;
						wsReturn=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0809271642。删除应收款免除单失败。\n";
					}
				}
				catch(Exception ex)
				{
					ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0809271643。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0809271641。该应收款免除单不存在。\n";
			}
			return wsReturn;
		}
        
		public void SetUserInfoString(string UIS)
		{
			UserInfoString=UIS;
		}
		/// <summary>
		/// Like SetUserInfoString, this does not reset Loaded, BadReceivableIncomeBookLoaded or
		/// BalanceListLoaded, so cached data from the old server stays in use.
		/// </summary>
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}

		#region 应收账款明细账
		public bool GetBadReceivableIncomeBook(System.DateTime BeginDate,System.DateTime EndDate,ref System.String ErrorMessage)
		{
			bool wsReturn=false;

			// Ledger cache hit: the same begin and end dates were loaded successfully before.
			if(BadReceivableIncomeBookLoaded&&BadReceivableIncomeBookBeginDate==BeginDate&&BadReceivableIncomeBookEndDate==EndDate)
			{
				wsReturn=true;
			}
			else
			{
				try
				{
					//Web服务
					WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
						new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 

					string wsurl=wsBadReceivableIncome.Url.ToString();
					ClassData.SetUrl(ref wsurl,ServerAddress);
					wsBadReceivableIncome.Url=wsurl;
					//以下使用缺省网络凭证访问Web服务
					wsBadReceivableIncome.Credentials=CredentialCache.DefaultCredentials;

					// Cleared before merging, so after a failed request the ledger table is empty
					// and the flag is false.
					BadReceivableIncomeBookDS.Clear();
					BadReceivableIncomeBookDS.Merge(wsBadReceivableIncome.GetBadReceivableIncomeBook(UserInfoString,BeginDate,EndDate,ref ErrorMessage));
					if(ErrorMessage=="")
					{
						// The row count and dates are stored only on success, so the cache key
						// always describes the rows now held.
						BadReceivableIncomeBookRowCount=BadReceivableIncomeBookDS.Tables[0].Rows.Count;
						BadReceivableIncomeBookLoaded=true;
						wsReturn=true;
						BadReceivableIncomeBookBeginDate=BeginDate;
						BadReceivableIncomeBookEndDate=EndDate;
					
					}
					else
					{
						BadReceivableIncomeBookLoaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0607251640。装载应收账款明细账失败。\n";
					}

				}
				catch(Exception ex)
				{
					BadReceivableIncomeBookLoaded=false;
					ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0607251641。装载应收账款明细账失败。\n";
				}
			}
			return wsReturn;		
		}

		/// <summary>
		/// Needs a loaded ledger in BadReceivableIncomeBookDS.Tables[0]. It has no return value and
		/// writes its results to the ByFilter fields.
		/// </summary>
		public void GetBadReceivableIncomeBookByFilter(string BuyerName)
		{
			System.Data.DataRow [] Finded;
			// Null becomes an empty name, and each single quote is doubled so the name stays one
			// literal. For example, O'Neil gives 顾客='O''Neil'.
			string Filter="顾客='"+(BuyerName??"").Replace("'","''")+"'";
			
			
			// The rows come from a copy of the ledger. The edits below change the filtered copy
			// only, not the cached ledger.
			Finded=BadReceivableIncomeBookDS.Tables[0].Copy().Select(Filter);
			
			BadReceivableIncomeBookDSByFilter.Clear();
			// Clone gives a new DataSet with the ledger's schema and no rows. Clear only empties
			// the previous object before the field is repointed.
			BadReceivableIncomeBookDSByFilter=BadReceivableIncomeBookDS.Clone();  //一定要有这个，不然会是空或其他的东西覆盖掉

			for(int i=0;i<Finded.Length;i++)
			{
				// The checks run in order: an 初始化 row loses both amounts; otherwise a row whose
				// category contains 收 loses a zero 应收金额; any other row loses a zero 免除金额. A zero
				// amount thus shows as blank instead of 0.
				string BusinessSort=Finded[i]["业务分类"].ToString();
				if(BusinessSort.IndexOf("初始化")>=0)
				{
					Finded[i]["应收金额"]=System.DBNull.Value;
					Finded[i]["免除金额"]=System.DBNull.Value;
				}
				else if(BusinessSort.IndexOf("收")>=0)
				{

					string ReceivableAmount=Finded[i]["应收金额"].ToString();
					if(decimal.Parse(ReceivableAmount)==0)
					{
						Finded[i]["应收金额"]=System.DBNull.Value;
					}
				}
				else
				{
					if(decimal.Parse(Finded[i]["免除金额"].ToString())==0)
					{
						Finded[i]["免除金额"]=System.DBNull.Value;
					}
				}
				// ImportRow copies the edited row, values included, into the clone's table.
				BadReceivableIncomeBookDSByFilter.Tables[0].ImportRow(Finded[i]);
			}
			
			// The first row is dropped only when there are at least two rows, its 流水号 is 0 and the
			// second row's 流水号 is not 1. Serials 0,5,6 lose the first row, while 0,1,2 keep all
			// three.
			if(BadReceivableIncomeBookDSByFilter.Tables[0].Rows.Count>1
				&&int.Parse(BadReceivableIncomeBookDSByFilter.Tables[0].Rows[1]["流水号"].ToString())!=1
				&& int.Parse(BadReceivableIncomeBookDSByFilter.Tables[0].Rows[0]["流水号"].ToString())==0)
			{
				BadReceivableIncomeBookDSByFilter.Tables[0].Rows.RemoveAt(0);
			}
			BadReceivableIncomeBookRowCountByFilter=BadReceivableIncomeBookDSByFilter.Tables[0].Rows.Count;
		}
		
		public bool GetBadReceivableIncomeBalanceList(ref System.String ErrorMessage)
		{
			bool wsReturn=false;

			// Returns true whenever the list was loaded once, regardless of when.
			if(BalanceListLoaded)
			{
				wsReturn=true;
			}
			else
			{
				try
				{
					//Web服务
					WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
						new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 

					string wsurl=wsBadReceivableIncome.Url.ToString();
					ClassData.SetUrl(ref wsurl,ServerAddress);
					wsBadReceivableIncome.Url=wsurl;
					//以下使用缺省网络凭证访问Web服务
					wsBadReceivableIncome.Credentials=CredentialCache.DefaultCredentials;

					BadReceivableIncomeBalanceListDS.Clear();
					// Success again depends on ErrorMessage being empty after the merge.
					BadReceivableIncomeBalanceListDS.Merge(wsBadReceivableIncome.GetBadReceivableIncomeBalanceList(UserInfoString,ref ErrorMessage));
					if(ErrorMessage=="")
					{
						BadReceivableIncomeBalanceListRowCount=BadReceivableIncomeBalanceListDS.Tables[0].Rows.Count;
						BalanceListLoaded=true;
						wsReturn=true;
					}
					else
					{
						BalanceListLoaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0607251700。装载应收账款余额列表失败。\n";
					}

				}
				catch(Exception ex)
				{
					BalanceListLoaded=false;
					ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0607251701。装载应收账款余额列表失败。\n";
				}
			}
			return wsReturn;		
		}

		/// <summary>
		/// Always makes a request and caches nothing. On an exception it returns 0, and it adds no
		/// error code of its own when the service reports an error through ErrorMessage.
		/// </summary>
		public decimal GetBadReceivableIncomeBalance(string BargainerName,ref System.String ErrorMessage)
		{
			decimal wsReturn=0;
			try
			{
				//Web服务
				WebServiceBadReceivableIncome.WebServiceBadReceivableIncome wsBadReceivableIncome=
					new WebServiceBadReceivableIncome.WebServiceBadReceivableIncome(); 

				string wsurl=wsBadReceivableIncome.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsBadReceivableIncome.Url=wsurl;

				wsReturn=wsBadReceivableIncome.GetBadReceivableIncomeBalance(UserInfoString,BargainerName,ref ErrorMessage);

			}
			catch(Exception ex)
			{
				
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704140930。装载应收账款余额失败失败。\n";
			}
			return wsReturn;		
		}

		#endregion
	}
}
