/*
 * Caches the borrowed-money headers for one date range in table 0 of BorrowMoneyListDS. It
 * forwards each add, update, delete, new-ID request and ID-existence check to the
 * ServiceBorrowMoney web service. Server address and user info come from the ClassSystemParameter
 * given to the constructor and can be replaced later through the setters. Load fetches again only
 * when nothing is loaded or the requested range differs from StartDate and EndDate. Add, Update
 * and Delete change the local table only after the service reports success, and every method
 * reports problems by appending to the caller's ErrorMessage instead of throwing.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.BorrowMoney
{
	/// <summary>
	/// Summary concerning BorrowMoney classes.
	/// </summary>
	public class ClassBorrowMoney 
	{
		/// <summary>
		/// True after a successful Load. Together with StartDate and EndDate it decides whether
		/// Load can reuse the cached rows.
		/// </summary>
		public bool Loaded;
		/// <summary>
		/// Start of the range the cached rows belong to. It is written only when a load succeeds,
		/// so a failed load leaves the previous range here.
		/// </summary>
		public DateTime StartDate;
		public DateTime EndDate;
		/// <summary>
		/// Row count of table 0, scanned by the lookup loops in Update and Delete.
		/// </summary>
		public int RowCount;

		private string ServerAddress="";
		private string UserInfoString="";

		//Main sheet dataset variables
		public DataSet BorrowMoneyListDS=new DataSet();

		/// <summary>
		/// Constructor();
		/// </summary>
		public ClassBorrowMoney(ClassSystemParameter SystemParameter)
		{
			// Both values are copied once here. Later changes to the parameter object are not seen
			// unless the setters are called.
			ServerAddress=SystemParameter.ServerAddress;
			UserInfoString=SystemParameter.UserInfoString;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 装载借入资金单基本信息数据集
		/// Name: Load
		/// Input parameter:
		/// [FromDate]开始日期
		/// [BeforeDate]结束日期
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
		{
			bool lOperationResult=false;
						
			// All three conditions must hold to skip the service. For example, loading 1 to 31
			// March twice fetches once, but changing either date fetches again.
			if(Loaded && StartDate==FromDate && EndDate==BeforeDate)
			{
				lOperationResult=true;
			}
			else			//重新装载
			{
				try
				{
					ServiceBorrowMoney ws=new ServiceBorrowMoney();
                    // ClassData.SetUrl rewrites the proxy's default URL against ServerAddress.
                    // Each method repeats this on a fresh proxy.
                    string sjt = ws.Url;
                    ClassData.SetUrl(ref sjt, ServerAddress);
                    ws.Url = sjt;
                    ws.Credentials=System.Net.CredentialCache.DefaultCredentials;
				
					// The cache is emptied before the fetch, so an exception leaves it empty with
					// Loaded false.
					BorrowMoneyListDS.Clear();
					RowCount=0;
					BorrowMoneyListDS.Merge(ws.GetBorrowMoneyList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
					
					// An empty ErrorMessage is the only sign of success. Any text the caller
					// passed in makes the load count as failed.
					if(ErrorMessage=="")
					{
						//获得总记录数
						RowCount=BorrowMoneyListDS.Tables[0].Rows.Count;
						Loaded =true;
						lOperationResult=true;
						// The range is stored only here on success, so the cache test above cannot
						// match a range whose load failed.
						StartDate=FromDate;
						EndDate=BeforeDate;
					}
					else
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0505301045。装载借入资金单基本信息失败。\n";
					}
				}
				catch(Exception e)
				{
					Loaded=false;
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0505301046。装载借入资金单基本信息失败。\n";
				}
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 新增借入资金单基本信息
		/// Name: Add
		/// Input parameter:
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Add(string BorrowMoneyID, DateTime BorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo,
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			// Parsed from UserInfoString to supply the user ID for the new local row.
			ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);

			try
			{
				ServiceBorrowMoney ws=new ServiceBorrowMoney();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				// The caller supplies BorrowMoneyID, which GetNewBorrowMoneyID can provide, and it
				// is stored unchanged.
				if(ws.InsertBorrowMoneyBaseInfo(UserInfoString, BorrowMoneyID,
					BorrowMoneyDate,
					Bargainer, 
					Money, 
					Abstract,
					Account, 
					Staff,
					Memo, 
					ref ErrorMessage))
				{
					// Needs table 0 with these columns, which Load creates. The row is added only
					// after the server insert succeeds.
					DataRow NewRow=BorrowMoneyListDS.Tables[0].NewRow();
					NewRow["用户编号"]=lUserInfo.UserID;
					NewRow["借入资金单编号"]=BorrowMoneyID;
					NewRow["借款日期"]=BorrowMoneyDate;
					NewRow["债权人"]=Bargainer;
					NewRow["借款金额"]=Money;
					NewRow["摘要"]=Abstract;
					NewRow["收款账户"]=Account;
					NewRow["经手人"]=Staff;
					NewRow["备注"]=Memo;
					BorrowMoneyListDS.Tables[0].Rows.Add(NewRow);
					RowCount=BorrowMoneyListDS.Tables[0].Rows.Count;
					lOperationResult=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0507111640。新增借入资金单失败。\n";
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0507111641。连接服务器失败。\n";
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 更新借入资金单基本信息
		/// Name: Update
		/// Input parameter:
		/// BorrowMoneyID,借入资金单编号
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Update(string BorrowMoneyID, DateTime BorrowMoneyDate, string Bargainer, decimal Money, string Abstract, string Account, string Staff, string Memo,
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			bool lRowExist=false;
			ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);
			try
			{
				ServiceBorrowMoney ws=new ServiceBorrowMoney();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				// The server is updated before the cached row is searched. If the ID is not among
				// the cached rows, the server change has already been made, yet the method returns
				// false with the not-found text.
				if(ws.UpdateBorrowMoneyBaseInfo(
					UserInfoString, 
					BorrowMoneyID,
					BorrowMoneyDate,
					Bargainer, 
					Money, 
					Abstract,
					Account, 
					Staff,
					Memo, 
					ref ErrorMessage))
				{
					for(int i=0;i<RowCount;i++)
					{ 
						if(BorrowMoneyListDS.Tables[0].Rows[i]["借入资金单编号"].ToString()==BorrowMoneyID)
						{
							// Only the editable columns are rewritten. The ID and 用户编号 keep their
							// cached values.
							BorrowMoneyListDS.Tables[0].Rows[i]["借款日期"]=BorrowMoneyDate;
							BorrowMoneyListDS.Tables[0].Rows[i]["债权人"]=Bargainer;
							BorrowMoneyListDS.Tables[0].Rows[i]["借款金额"]=Money;
							BorrowMoneyListDS.Tables[0].Rows[i]["摘要"]=Abstract;
							BorrowMoneyListDS.Tables[0].Rows[i]["收款账户"]=Account;
							BorrowMoneyListDS.Tables[0].Rows[i]["经手人"]=Staff;
							BorrowMoneyListDS.Tables[0].Rows[i]["备注"]=Memo;
							lRowExist=true;
							break;
						}
					}
					if(lRowExist)
					{
						lOperationResult=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0507111700。该借入资金单不存在。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0507111701。更新借入资金单失败。\n";
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0507111702。连接服务器失败。\n";
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 获得新借入资金单编号
		/// Return value: BorrowMoneyID
		/// ***************************************************************************************************************
		/// </summary>
		public string GetNewBorrowMoneyID(ref string ErrorMessage)
		{
			string lBorrowMoneyID="";
			try
			{
				ServiceBorrowMoney ws=new ServiceBorrowMoney();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				// An empty returned ID counts as failure and gets the error text. The returned
				// string is passed back unchanged either way.
				lBorrowMoneyID=ws.NewBorrowMoneyID(UserInfoString,ref ErrorMessage);
				if(lBorrowMoneyID=="")
				{
					ErrorMessage=ErrorMessage+"错误代码：0507111635。获得新借入资金单编号失败。\n";
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e;
				ErrorMessage=ErrorMessage+"错误代码：0507111636。连接服务器失败。\n";
			}
			return lBorrowMoneyID;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 检查借入资金单编号是否已经存在
		/// Input parameter:
		/// [BorrowMoneyID]借入资金单编号
		/// Return value: true,存在,false不存在
		/// ***************************************************************************************************************
		/// </summary>
		public bool BorrowMoneyIDExist(string BorrowMoneyID, 
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			try
			{
				ServiceBorrowMoney ws=new ServiceBorrowMoney();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				// Any non-empty ErrorMessage after the call, including text the caller passed in,
				// forces the result to false. A false result therefore means either that the ID
				// was not found or that the check did not complete.
				lOperationResult=ws.BorrowMoneyIDExist(UserInfoString,BorrowMoneyID,ref ErrorMessage);
				if(ErrorMessage!="")
				{
					lOperationResult=false;
					ErrorMessage=ErrorMessage+"错误代码：0507111630。检查借入资金单编号失败。\n";
				}
			}
			catch(Exception e)
			{
				lOperationResult=false;
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0507111631。连接服务器失败。\n";			
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 删除借入资金单资料
		/// Name: Delete
		/// Input parameter:
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Delete(string BorrowMoneyID, ref string ErrorMessage)
		{
			bool lOperationResult=false;
			bool lRowExist=false;
			// -1 marks no match. It is only used after lRowExist confirms that a row was found.
			int lRowIndex=-1;//行序号
			for(int i=0;i<this.RowCount;i++)
			{
				if(BorrowMoneyListDS.Tables[0].Rows[i]["借入资金单编号"].ToString()==BorrowMoneyID)
				{
					lRowIndex=i;
					lRowExist=true;
					break;
				}
			}
			
			if(lRowExist)
			{
				ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);
				try
				{
					ServiceBorrowMoney ws=new ServiceBorrowMoney();

                    string sjt = ws.Url;
                    ClassData.SetUrl(ref sjt, ServerAddress);
                    ws.Url = sjt;
					// The amount and account are read from the cached row and sent with the delete
					// request, so the cache must match the server record. An amount that
					// decimal.Parse cannot read throws into the catch below, and the service is
					// not called.
					decimal lMoney=decimal.Parse(BorrowMoneyListDS.Tables[0].Rows[lRowIndex]["借款金额"].ToString());
					string lAccountID=BorrowMoneyListDS.Tables[0].Rows[lRowIndex]["收款账户"].ToString();
					if( ws.DeleteBorrowMoney(UserInfoString, BorrowMoneyID, lMoney, lAccountID, ref ErrorMessage))
					{
						BorrowMoneyListDS.Tables[0].Rows.RemoveAt(lRowIndex);
						// RowCount is read again from the table after the removal.
						RowCount=BorrowMoneyListDS.Tables[0].Rows.Count;
						lOperationResult=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0507122041。删除借入资金单失败。\n";
					}
				}
				catch(Exception e)
				{
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0507122042。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0507122040。该借入资金单不存在。\n";
			}
			return lOperationResult;
		}
		//******************************************************************
		/// <summary>
		/// Set Function of UserInfoString
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			// Used from the next service call on. The cache is kept.
			UserInfoString=UIS;
		}
		//******************************************************************
		/// <summary>
		/// Set Function of ServerAddress
		/// </summary>
		public void SetServerAddress(string SA)
		{
			// Applied through ClassData.SetUrl on the next service call. The cache is kept.
			ServerAddress=SA;
		}
		//******************************************************************
	}
}
