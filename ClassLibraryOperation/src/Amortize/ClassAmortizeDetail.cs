/*
 * Keeps a client-side copy of one amortize plan's detail rows in table 0 of AmortizeDetailListDS
 * and passes each change through the WebServiceAmortize service. Init must run first, because it
 * sets the server address, the user info string and the plan ID that every later call uses. Load
 * fills the cache once and then reuses it while Loaded is true. Update and Delete first find the
 * target row by its 付款单编号 value in that cache, so they only work on rows that are already loaded.
 * Every mutation edits the local table only after the service reports success, and every failure
 * is reported by appending text to the caller's ErrorMessage.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.Amortize
{
	public class ClassAmortizeDetail 
	{
		/// <summary>
		/// Set true by a successful Load. While it is true, Load returns at once without contacting
		/// the server, so a caller has to clear this public field to force a fresh fetch.
		/// </summary>
		public bool Loaded;
		/// <summary>
		/// Number of rows in table 0 that the lookup loops in Update, Delete and TotalMoney scan.
		/// Load, Add and Delete keep it equal to the table's row count.
		/// </summary>
		public int RowCount;

		private string ServerAddress="";
		private string UserInfoString="";
		/// <summary>
		/// Plan identifier sent to GetAmortizeDetailList. It can only be set through Init.
		/// </summary>
		private string AmortizeID="";

		//Main sheet dataset variables
		public DataSet AmortizeDetailListDS=new DataSet();

		/// <summary>
		/// Constructor();
		/// </summary>
		public ClassAmortizeDetail()
		{}
		//******************************************************************
		/// <summary>
		/// Initializer;
		/// </summary>
		public void Init(string SA, string UIS, string SID)
		{
			// All three fields start as empty strings, so Init has to run before Load, Add, Update
			// or Delete.
			ServerAddress=SA;
			UserInfoString=UIS;
			AmortizeID=SID;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 装载摊销计划数据集
		/// Name: Load
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Load( ref string ErrorMessage)
		{
			bool lOperationResult=false;
						
			// The cache test does not look at AmortizeID. If Init is called with a different plan
			// ID after a successful load, Load still returns the old rows until Loaded is cleared.
			if(Loaded)
			{
				lOperationResult=true;
			}
			else			//重新装载
			{
				try
				{
					//使用WebService-----------------------
					WebServiceAmortize ws = new WebServiceAmortize();
                    // The proxy's built-in URL is rewritten by ClassData.SetUrl against
                    // ServerAddress before use. The same three steps come before every service
                    // call in this class, so a changed ServerAddress takes effect on the next
                    // call.
                    string sjt = ws.Url;
                    ClassData.SetUrl(ref sjt, ServerAddress);
                    ws.Url = sjt;
                    // Sends the current process's default network credentials with the list
                    // request.
                    ws.Credentials=System.Net.CredentialCache.DefaultCredentials;
				
					// The cache is emptied before the fetch. If the service call throws, the table
					// is left empty and Loaded stays false.
					AmortizeDetailListDS.Clear();
					RowCount=0;
					AmortizeDetailListDS.Merge(ws.GetAmortizeDetailList(UserInfoString, AmortizeID, ref ErrorMessage));
					
					
					// Success is judged only by ErrorMessage still being empty after the call. The
					// caller must therefore pass in an empty string, because any earlier text
					// makes a good fetch count as a failure.
					if(ErrorMessage=="")
					{
						//获得总记录数
						RowCount=AmortizeDetailListDS.Tables[0].Rows.Count;
						Loaded =true;
						lOperationResult=true;
					}
					else
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0608251352。装载摊销计划失败。\n";
					}
				}
				catch(Exception e)
				{
					Loaded=false;
					// The exception message goes in front of the fixed error text. Loaded stays
					// false, so the next Load tries the server again.
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0608251353。连接服务器失败。\n";
				}
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 新增摊销计划
		/// Name: Add
		/// Input parameter:
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Add(ref string PayID,
			DateTime AmortizeDate,
			string Bargainer,
			string OperationCategory,
			string PayoutCategory,
			string SummaryCategory,
			decimal Money,
			string Abstract,
			string Account,
			string Staff,
			string Memo,					 
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			// Built from UserInfoString to supply the user ID written into the new local row.
			ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);

			try
			{
				//使用Webservice
                WebServiceAmortize ws = new WebServiceAmortize();
                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				// PayID is passed by reference, so whatever value the service leaves in it is both
				// stored in the new row and handed back to the caller.
				if(ws.InsertAmortizeDetail(UserInfoString,
					ref PayID,
					AmortizeDate,
					OperationCategory,
					Bargainer,
					PayoutCategory,
					SummaryCategory,
					Money,
					Abstract,
					Account,
					Staff,
					Memo,					
					ref ErrorMessage))
				{
					// Needs table 0 with these columns, which Load creates. The row is added only
					// after the server insert succeeds, so the cache never shows a plan the server
					// rejected.
					DataRow NewRow=AmortizeDetailListDS.Tables[0].NewRow();
					NewRow["用户编号"]=lUserInfo.UserID;
					NewRow["付款单编号"]=PayID;
					NewRow["付款日期"]=AmortizeDate;
					NewRow["业务分类"]=OperationCategory;
					NewRow["收款单位"]=Bargainer;
					NewRow["支出分类"]=PayoutCategory;
					NewRow["核算类别"]=SummaryCategory;
					NewRow["付款金额"]=Money;
					NewRow["摘要"]=Abstract;
					NewRow["支出账户"]=Account;
					NewRow["经手人"]=Staff;
					NewRow["备注"]=Memo;
					AmortizeDetailListDS.Tables[0].Rows.Add(NewRow);
					RowCount=AmortizeDetailListDS.Tables[0].Rows.Count;
					lOperationResult=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0608251354。新增摊销计划失败。\n";
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0608251355。连接服务器失败。\n";
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 更新摊销计划
		/// Name: Update
		/// Input parameter:
		/// PayID,摊销计划编号
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Update(string PayID,
			DateTime AmortizeDate,
			string Bargainer,
			string OperationCategory,
			string PayoutCategory,
			string SummaryCategory,
			decimal Money,
			string Abstract,
			string Account,
			string Staff,
			string Memo,			
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			bool lRowExist=false;
			ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);
			int RowIndex=0;
			// Linear search over the first RowCount rows. For example, with cached IDs A, B, C and
			// PayID B, RowIndex becomes 1. With no match the service is never called and the
			// not-found text is appended.
			for(int i=0;i<RowCount;i++)
			{ 
				if(AmortizeDetailListDS.Tables[0].Rows[i]["付款单编号"].ToString()==PayID)
				{
					RowIndex=i;
					lRowExist=true;
					break;
				}
			}
			if(lRowExist)
			{
				try
				{
					//使用WebService
                    WebServiceAmortize ws = new WebServiceAmortize();
                    string sjt = ws.Url;
                    ClassData.SetUrl(ref sjt, ServerAddress);
                    ws.Url = sjt;
					if(ws.UpdateAmortizeDetail(UserInfoString,
						PayID, 
						AmortizeDate,
						Bargainer,
						OperationCategory,
						PayoutCategory,
						SummaryCategory,
						Money,
						Abstract,
						Account, 
						Staff, 
						Memo,						
						ref ErrorMessage))
					{
						// Every column of the matched row is overwritten, including the user ID
						// taken from the current user info string.
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["用户编号"]=lUserInfo.UserID;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["付款单编号"]=PayID;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["付款日期"]=AmortizeDate;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["业务分类"]=OperationCategory;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["收款单位"]=Bargainer;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["支出分类"]=PayoutCategory;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["核算类别"]=SummaryCategory;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["付款金额"]=Money;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["摘要"]=Abstract;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["支出账户"]=Account;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["经手人"]=Staff;
						AmortizeDetailListDS.Tables[0].Rows[RowIndex]["备注"]=Memo;
						lOperationResult=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0608251356。更新摊销计划失败。\n";
					}
				}
				catch(Exception e)
				{
					ErrorMessage=ErrorMessage+e;
					ErrorMessage=ErrorMessage+"错误代码：0608251357。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0608251358。该摊销计划不存在。\n";
			}
			return lOperationResult;
		}
		/// <summary>
		/// Sums the 付款金额 column of the cached rows by turning each value into text and parsing it
		/// back with decimal.Parse under the current culture. For example, rows of 100.50 and 20
		/// give 120.50. Every row must hold a parseable amount, because exceptions are not caught
		/// here. With nothing loaded, RowCount is 0 and the result is 0.
		/// </summary>
		public decimal TotalMoney()
		{
			decimal totalmoney=0;
			for(int i=0;i<RowCount;i++)
			{
				decimal lMoney=decimal.Parse(AmortizeDetailListDS.Tables[0].Rows[i]["付款金额"].ToString());
				totalmoney+=lMoney;
			}
			return totalmoney;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 删除摊销计划
		/// Name: Delete
		/// Input parameter:
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Delete(string PayID,				  
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			bool lRowExist=false;
			int lRowIndex=0;//行序号
			// Uses the same cached-row lookup as Update, so only a loaded row can be deleted.
			for(int i=0;i<RowCount;i++)
			{
				if(AmortizeDetailListDS.Tables[0].Rows[i]["付款单编号"].ToString()==PayID)
				{
					lRowExist=true;
					lRowIndex=i;
					break;
				}
			}
			if(lRowExist)
			{
				ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);
				try
				{
					//使用WebService
                    WebServiceAmortize ws = new WebServiceAmortize();
                    string sjt = ws.Url;
                    ClassData.SetUrl(ref sjt, ServerAddress);
                    ws.Url = sjt;
					if( ws.DeleteAmortizeDetail( UserInfoString, PayID,ref ErrorMessage))
					{
						// RowCount is decremented after the removal, which keeps it equal to the
						// table's row count.
						AmortizeDetailListDS.Tables[0].Rows.RemoveAt(lRowIndex);
						RowCount--;
						lOperationResult=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0608251359。删除摊销计划失败。\n";
					}
				}
				catch(Exception e)
				{
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0608251400。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0608251401。该项目不存在。\n";
			}
			return lOperationResult;
		}
		//******************************************************************
		/// <summary>
		/// Set Function of UserInfoString
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			// Used by the next service call. The cached rows and the Loaded flag are left as they
			// are.
			UserInfoString=UIS;
		}
		//******************************************************************
		/// <summary>
		/// Set Function of ServerAddress
		/// </summary>
		public void SetServerAddress(string SA)
		{
			// Read again before each service call. Changing it does not clear or reload the cache.
			ServerAddress=SA;
		}
	}
}
