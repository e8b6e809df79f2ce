/*
 * Keeps a client-side cache of stock order rows fetched from the stock web service, together with
 * a parallel list of ClassStockDetail objects built one per row. Load fills StockListDS.Tables[0]
 * for a date range and creates StockDetail entries in the same order, so Rows[i] and
 * StockDetail[i] describe the same order; Add appends to both, while Delete and DeleteFromLocalDS
 * remove the same index from both. Every remote call creates a fresh service proxy, points its Url
 * at ServerAddress and passes UserInfoString. Failures are reported by appending text to a ref
 * ErrorMessage instead of throwing. Add, Update and Delete change the local table only after the
 * server call succeeds, and they need Tables[0] to exist, which Load or LoadStockInfo creates.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.Stock
{
	/// <summary>
	/// Stock 的摘要说明。
	/// </summary>
	public class ClassStock
	{
		/// <summary>
		/// Loaded together with StartDate and EndDate acts as the cache key for Load: a repeat call
		/// with the same two dates returns true without contacting the server.
		/// </summary>
		public bool Loaded=false;
		public DateTime StartDate;
		public DateTime EndDate;

		/// <summary>
		/// Tables[0] holds one row per order, keyed in this class by the 进货单编号 column; StockDetail
		/// holds the matching detail object at the same index.
		/// </summary>
		public DataSet StockListDS=new DataSet();
		public ArrayList StockDetail=new ArrayList();
		/// <summary>
		/// RowCount mirrors Rows.Count after every change; the search loops in Update, Delete and
		/// DeleteFromLocalDS are bounded by it, so it must be refreshed whenever rows are added or
		/// removed.
		/// </summary>
		public int RowCount;

		string ServerAddress="";
		string UserInfoString="";

		//初始化
		public ClassStock(ClassSystemParameter SystemParameter)
		{
			ServerAddress=SystemParameter.ServerAddress;
			UserInfoString=SystemParameter.UserInfoString;
		}
		//装载进货单列表
		public bool Load(DateTime FromDate,DateTime BeforeDate,ref string ErrorMessage)
		{
			bool IsOK=false;
			// Example: Load(1 Mar, 31 Mar) called twice returns true the second time with no
			// request, while changing either date refetches; a failed load leaves Loaded false, so
			// the next call always retries.
			if(Loaded==true&&StartDate==FromDate&&EndDate==BeforeDate)
			{
				IsOK=true;
			}
			else
			{
				try
				{
					ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
					
					string _Url=Web_Object.Url;
					// ClassData.SetUrl rewrites the proxy's default Url against ServerAddress, and
					// it must run before the call so the request goes to the configured server.
					ClassData.SetUrl(ref _Url,ServerAddress);
					Web_Object.Url=_Url;

					// Sends the default credentials of the current process with the request.
					Web_Object.Credentials= System.Net.CredentialCache.DefaultCredentials;

					// Both the table and the detail list are emptied before the request, so rows
					// from a previous range never mix with the new ones, and a failed request
					// leaves the cache empty.
					StockListDS.Clear();
					RowCount=0;
					StockDetail.Clear();
					StockListDS.Merge(Web_Object.GetStockList(UserInfoString,FromDate,BeforeDate,ref ErrorMessage));
					
					// The service signals failure by writing into ErrorMessage rather than by
					// throwing, so callers must pass an empty string in; any text already present
					// makes a successful fetch count as a failure.
					if(ErrorMessage=="")
					{
						RowCount=StockListDS.Tables[0].Rows.Count;
						StockDetail.Clear();
						if(RowCount>0)
						{
							// Creates one detail object per row, in row order, initialised with
							// that row's order ID, which keeps the index pairing with the table.
							for(int i=0;i<RowCount;i++)
							{
								string MerchandiseID=StockListDS.Tables[0].Rows[i]["进货单编号"].ToString();
								ClassStockDetail ClassStockDetailBase=new ClassStockDetail();
								ClassStockDetailBase.Init(ServerAddress,UserInfoString,MerchandiseID);
								StockDetail.Add(ClassStockDetailBase);
							}
						}
						Loaded=true;
						IsOK=true;
						// The dates are stored only after a successful load, so they always
						// describe what the cache actually holds.
						StartDate=FromDate;
						EndDate=BeforeDate;
					}
					else
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0503121437。装载进货单基本信息失败。\n";
					}
				}
				catch(Exception ex)
				{
					Loaded=false;
					ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0503121438。装载进货单基本信息失败。\n";
				}
			}			
			return IsOK;
		}
		//增加进货单
		public bool Add(string StockID,DateTime StockDate,string Type,string Vendor,decimal Money,string State,decimal PaiedMoney, string Account, string Staff, string Memo,ref string ErrorMessage)
		{
			bool IsOK=false;
			// Parsed from UserInfoString to fill the 用户编号 column of the new local row.
			ClassUserInfo UserInfoClass=new ClassUserInfo(UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;
				// The local row and detail object are added only when the server insert returns
				// true; both are appended at the end, so the new order takes index RowCount-1 in
				// both collections.
				if(Web_Object.InsertStockBaseInfo(UserInfoString,StockID,StockDate,Type,Vendor,Money,State,PaiedMoney,Account,Staff,Memo,ref ErrorMessage))
				{
					DataRow NewRow;
					NewRow=StockListDS.Tables[0].NewRow();

					NewRow["用户编号"]=UserInfoClass.UserID;
					NewRow["进货单编号"]=StockID;
					NewRow["进货日期"]=StockDate;
					NewRow["业务类型"]=Type;
					NewRow["供货商"]=Vendor;
					NewRow["总金额"]=Money;
					NewRow["结算状态"]=State;
					NewRow["付款金额"]=PaiedMoney;
					NewRow["货款支出账户"]=Account;
					NewRow["经手人"]=Staff;
					NewRow["备注"]=Memo;

					StockListDS.Tables[0].Rows.Add(NewRow);
					RowCount=StockListDS.Tables[0].Rows.Count;

					ClassStockDetail ClassStockDetailBase=new ClassStockDetail();
					ClassStockDetailBase.Init(ServerAddress,UserInfoString,StockID);
					StockDetail.Add(ClassStockDetailBase);

					IsOK=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0503122337。新增进货单失败。\n";
				}
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0503122338。连接服务器失败。\n";
			}
			return IsOK;
		}
		//更新进货单
		public bool Update(string StockID,DateTime StockDate,string Type,string Vendor,decimal Money,string State,decimal PaiedMoney, string Account, string Staff, string Memo,ref string ErrorMessage)
		{
			bool IsOK=false;
			bool Found=false;
			ClassUserInfo UserInfoClass=new ClassUserInfo(UserInfoString);

			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;
				// The server is updated first; if it succeeds but the ID is not among the cached
				// rows (for example, outside the loaded date range), the method returns false with
				// a not-found message even though the server already holds the change.
				if(Web_Object.UpdateStockBaseInfo(UserInfoString,StockID,StockDate,Type,Vendor,Money,State,PaiedMoney,Account,Staff,Memo,ref ErrorMessage))
				{
					// Linear search for the first row whose order ID matches; the user and ID
					// columns are left as they were.
					for(int i=0;i<RowCount;i++)
					{
						if(StockListDS.Tables[0].Rows[i]["进货单编号"].ToString()==StockID)
						{
							StockListDS.Tables[0].Rows[i]["进货日期"]=StockDate;
							StockListDS.Tables[0].Rows[i]["业务类型"]=Type;
							StockListDS.Tables[0].Rows[i]["供货商"]=Vendor;
							StockListDS.Tables[0].Rows[i]["总金额"]=Money;
							StockListDS.Tables[0].Rows[i]["结算状态"]=State;
							StockListDS.Tables[0].Rows[i]["付款金额"]=PaiedMoney;
							StockListDS.Tables[0].Rows[i]["货款支出账户"]=Account;
							StockListDS.Tables[0].Rows[i]["经手人"]=Staff;
							StockListDS.Tables[0].Rows[i]["备注"]=Memo;
							Found=true;
							break;
						}
					}
					if(Found==true)
					{
						IsOK=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0503130016。该进货单不存在。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0503130011。更新进货单失败。\n";
				}
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0503130017。连接服务器失败。\n";
			}

			return IsOK;
		}
		//产生新的进货单编号
		public string GetNewStockID(string stockIDCategory,ref string ErrorMessage)
		{
			string StockID="";
			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;

				// The service returns an empty string on failure; the value is returned as is, so
				// callers should check both the result and ErrorMessage.
				StockID=Web_Object.NewStockID(UserInfoString,stockIDCategory,ref ErrorMessage);

				
				if(StockID=="")
				{
					ErrorMessage=ErrorMessage+"错误代码：0503081154。获得新进货单编号失败。\n";
				}
			}
			catch(Exception ex)
			{
				// Concatenating the exception itself uses its ToString, which includes the type
				// and stack trace, not just the message.
				ErrorMessage=ErrorMessage+ex;
				ErrorMessage=ErrorMessage+"错误代码：0503130046。连接服务器失败。\n";
			}
			return StockID;
		}
		//检查编号是否已经存在
		public bool StockIDExist(string StockID,ref string ErrorMessage)
		{
			bool IsExistMerchandiseID=false;
			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;

				IsExistMerchandiseID=Web_Object.StockIDExist(UserInfoString,StockID,ref ErrorMessage);
				// Any error text, including text passed in, forces false, so a false result alone
				// cannot distinguish "not in use" from "check failed".
				if(ErrorMessage!="")
				{
					IsExistMerchandiseID=false;
					ErrorMessage=ErrorMessage+"错误代码：0503150124。检查进货单编号失败。\n";
				}
			}
			catch(Exception ex)
			{
				IsExistMerchandiseID=false;
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0503130922。连接服务器失败。\n";
			}
			return IsExistMerchandiseID;
		}
		//删除进货单
		public bool Delete(string StockID,ref string ErrorMessage)
		{
			bool IsOK=false;
			int i=-1;
			bool Found=false;

			// The lookup runs before any server call, so an ID missing from the cache never
			// reaches the server; on a match, i keeps the index used for both RemoveAt calls.
			for(i=0;i<RowCount;i++)
			{
				if(StockListDS.Tables[0].Rows[i]["进货单编号"].ToString()==StockID)
				{
					Found=true;
					break;
				}
			}
			if(Found==true)
			{
				ClassUserInfo UserInfoClass=new ClassUserInfo(UserInfoString);
				try
				{
					ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
					
					string _Url=Web_Object.Url;
					ClassData.SetUrl(ref _Url,ServerAddress);
					Web_Object.Url=_Url;

					if(Web_Object.DeleteStock(UserInfoString,StockID,ref ErrorMessage))
					{
						// Rows.RemoveAt drops the row outright rather than marking it deleted, and
						// the detail at the same index goes with it.
						StockListDS.Tables[0].Rows.RemoveAt(i);
						StockDetail.RemoveAt(i);
						RowCount=StockListDS.Tables[0].Rows.Count;
						IsOK=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0503301011。删除进货单失败。\n";
					}
				}
				catch(Exception ex)
				{
					ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0503301012。连接服务器失败。\n";
				}

			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0503301010。该进货单不存在。\n";
			}
			return IsOK;
			
		}
		//从本地DS中删除进货单
		public bool DeleteFromLocalDS(string StockID,ref string ErrorMessage)
		{
			bool IsOK=false;
			int i=-1;
			// Removes the order only from the cache, leaving the server untouched; returns false
			// when the ID is not among the first RowCount rows.
			for(i=0;i<RowCount;i++)
			{
				if(StockListDS.Tables[0].Rows[i]["进货单编号"].ToString()==StockID)
				{
					StockListDS.Tables[0].Rows.RemoveAt(i);
					StockDetail.RemoveAt(i);
					RowCount=StockListDS.Tables[0].Rows.Count;
					IsOK=true;
					break;
				}
			}
			return IsOK;
		}
		//设置用户信息
		public void SetUserInfoString(string UIS)
		{
			UserInfoString=UIS;
		}
		//设置服务器地址
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}
		//装载进货的全部数据
		public bool LoadAllData(DateTime FromDate,DateTime BeforeDate,ref DataSet DS,ref string ErrorMessage)
		{
			// Fills the caller's DataSet and leaves StockListDS, Loaded and the date cache
			// untouched; DS must be non-null, since Clear is called on it before the request.
			bool IsOK=false;
			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;

				Web_Object.Credentials= System.Net.CredentialCache.DefaultCredentials;

				DS.Clear();
				DS.Merge(Web_Object.GetStockAllDataList(UserInfoString,FromDate,BeforeDate,ref ErrorMessage));
					
				if(ErrorMessage=="")
				{
					IsOK=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0511110905。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0511110906。装载进货单基本信息失败。\n";
			}			
			return IsOK;
		}
		//刷新参考成本
		public void UpdateREFCost(string StockID)
		{
			// Fire-and-forget refresh: the service's error text goes into a local that is
			// discarded, and exceptions are swallowed, so the caller gets no signal either way.
			ClassUserInfo UserInfoClass=new ClassUserInfo(UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;
				string ErrorMessage="";
				Web_Object.UpdateREFCostByStockID(UserInfoString,StockID, ref ErrorMessage);
			}
			catch
			{}

		}
		//刷新参考成本
		public void UpdateREFCost(string merchandiseID,decimal REFPrice,ref string ErrorMessage)
		{
			ClassUserInfo UserInfoClass=new ClassUserInfo(UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;
				// Server error text reaches the caller through ErrorMessage, but exceptions are
				// swallowed without adding any message.
				Web_Object.UpdateREFCostByMerchandise(UserInfoString,merchandiseID, REFPrice, ref ErrorMessage);

			}
			catch
			{}

		}
		//根据SN获得进货单商品编号
		public string GetMerchandiseBySN(string SN,ref string errorMessage)
		{
			string merchandiseID="";
			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;

				// Whatever the service returns is passed back even when errorMessage is set, so
				// callers must check errorMessage.
				merchandiseID=Web_Object.GetMerchandiseBySN(UserInfoString,SN,ref errorMessage);
				
				if(errorMessage!="")
				{
					errorMessage=errorMessage+"错误代码：0803152236。获得商品编号失败。\n";
				}
			}
			catch(Exception ex)
			{
				errorMessage=errorMessage+ex.Message;
				errorMessage=errorMessage+"错误代码：0803152237。连接服务器失败。\n";
			}
			return merchandiseID;
		}
		//装载进货单
		public bool LoadStockInfo(string stockID,ref string ErrorMessage)
		{
			bool Result=false;
			// Clearing Loaded forces the next Load to refetch whatever dates it is given, because
			// this call changes the cache without matching the stored range.
			Loaded=false;
			try
			{
				ClassLibraryOperation.WebServiceStock.WebServiceStock Web_Object=new ClassLibraryOperation.WebServiceStock.WebServiceStock();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;

				Web_Object.Credentials= System.Net.CredentialCache.DefaultCredentials;

				// Merges into the current contents without clearing them first, and the detail
				// object is appended at the end; RowCount is then recomputed from the table.
				this.StockListDS.Merge(Web_Object.LoadStockInfo(UserInfoString,stockID,ref ErrorMessage));
					
				if(ErrorMessage=="")
				{
					RowCount=StockListDS.Tables[0].Rows.Count;

					ClassStockDetail ClassStockDetailBase=new ClassStockDetail();
					ClassStockDetailBase.Init(ServerAddress,UserInfoString,stockID);
					StockDetail.Add(ClassStockDetailBase);

					Result=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0804141955。装载进货单基本信息失败。\n";
				}
			}
			catch(Exception ex)
			{
				Loaded=false;
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0804141956。装载进货单基本信息失败。\n";
			}			
			return Result;
		}
	
	}
}
