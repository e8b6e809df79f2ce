/*
 * Caches one user's loan-out money records for a date range in a DataSet and mirrors each server
 * change into that cache. Load fetches the list for a FromDate–BeforeDate range and remembers the
 * range, so a repeat call with the same dates reuses the cache. Add, Update and Delete call the
 * remote loan-money service first and touch the cached Tables[0] only after the service reports
 * success. GetNewLoanMoneyID and LoanMoneyIDExist go straight to the service and leave the cache
 * alone.
 */
using System;
using System.Net;
using System.Data;

namespace ClassLibraryOperation.LoanMoney
{
	/// <summary>
	/// 借出资金单信息类
	/// ClassLoanMoney ：借出资金单信息
	/// </summary>
	public class ClassLoanMoney
	{
		//用于远程访问的服务器地址
		private string ServerAddress = "";
		//用户信息（本系统中的唯一格式信素）
		private string UserInfoString = "";

		/// <summary>
		/// Set only by a load that ended with an empty ErrorMessage. Together with StartDate and
		/// EndDate it decides whether Load may skip the server.
		/// </summary>
		public bool Loaded;
		/// <summary>
		/// Date range of the cached list. Both dates are written only after a successful load.
		/// </summary>
		public DateTime StartDate;
		public DateTime EndDate;
		//借出资金单列表
		public DataSet LoanMoneyListDS = new DataSet();   
		//记录数
		public int RowCount;

		//构造函数
		public ClassLoanMoney(ClassSystemParameter SystemParameter)
		{
			ServerAddress = SystemParameter.ServerAddress;
			UserInfoString = SystemParameter.UserInfoString;
		}

		/// <summary>
		/// 装载借出资金单列表
		/// </summary>
		public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
		{
			// After a good load, a repeat call with the same two dates returns true without a
			// server call. Any other pair, even a range shifted by one day, clears the cache and
			// reloads.
			bool LoadReturn = false;
			//装载标志 如果已经装载 则退出函数 如果没有装载 开始装载
			if (Loaded && (this.StartDate == FromDate) && (this.EndDate == BeforeDate))
			{
				LoadReturn = true;
			}
			else
			{
				try
				{
					ServiceLoanMoney CSC =	new ServiceLoanMoney();
					string StringTemp = CSC.Url;
					ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
					CSC.Url=StringTemp;
					CSC.Credentials = CredentialCache.DefaultCredentials;
					LoanMoneyListDS.Clear();
					RowCount = 0;
                    LoanMoneyListDS.Merge(CSC.GetLoanMoneyList(UserInfoString, FromDate, BeforeDate, 
                        ref ErrorMessage));
					// Success means ErrorMessage stayed empty, so callers must pass it in empty.
					// Text already present makes a good fetch count as failure and leaves Loaded
					// false.
					if(ErrorMessage == "")
					{
						RowCount = LoanMoneyListDS.Tables[0].Rows.Count;
						Loaded = true;
						LoadReturn = true;
						// The range is recorded only here, after success, so a failed load never
						// lets a later call with the same dates skip the server.
						this.StartDate = FromDate;
						this.EndDate = BeforeDate;
					}
					else
					{
						Loaded = false;
						ErrorMessage = ErrorMessage + "错误代码：0505301045。装载借出资金单基本信息失败。\n";
					}
				}
				catch(Exception exceptionC)
				{
					Loaded = false;
					ErrorMessage = ErrorMessage + exceptionC.Message;
					ErrorMessage = ErrorMessage + "错误代码：0505301046。装载借出资金单基本信息失败。\n";
				}
			}
			
			return LoadReturn;
		}


		/// <summary>
		/// 增加借出资金单
		/// </summary>
		/// <param name="LoanMoneyID">借出资金单编号</param>
		/// <param name="LoanMoneyDate">借款日期</param>
		/// <param name="Bargainer">债务人</param>
		/// <param name="Money">借款金额</param>
		/// <param name="Abstract">摘要</param>
		/// <param name="Account">支出账户</param>
		/// <param name="Staff">经手人</param>
		/// <param name="Memo">备注</param>
		/// <param name="ErrorMessage">错误信息</param>

        public bool Add(string LoanMoneyID, DateTime LoanMoneyDate, string Bargainer, decimal Money, string Abstract,
            string Account, string Staff, string Memo, ref string ErrorMessage)
		{
			// Writes to the server first, then appends a matching row carrying the user ID parsed
			// from the user info string. It writes into Tables[0], which exists only after Load
			// has merged a result.
			bool AddReturn = false;
			ClassLibraryUserInfo.ClassUserInfo CUI =
				new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
			try
			{
				ServiceLoanMoney ClientServiceLoanMoney = new ServiceLoanMoney();
				string StringTemp = ClientServiceLoanMoney.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
				ClientServiceLoanMoney.Url = StringTemp;
                if (ClientServiceLoanMoney.InsertLoanMoneyBaseInfo(UserInfoString, LoanMoneyID, LoanMoneyDate,
                    Bargainer, Money, Abstract, Account, Staff, Memo, ref ErrorMessage))
				{
					DataRow DR = LoanMoneyListDS.Tables[0].NewRow();
					DR["用户编号"] = CUI.UserID;
					DR["借出资金单编号"] = LoanMoneyID;
					DR["借款日期"] = LoanMoneyDate;
					DR["债务人"] = Bargainer;
					DR["借款金额"] = Money;
					DR["摘要"] = Abstract;
					DR["支出账户"] = Account;
					DR["经手人"] = Staff;
					DR["备注"] = Memo;
					LoanMoneyListDS.Tables[0].Rows.Add(DR);
					RowCount = LoanMoneyListDS.Tables[0].Rows.Count;
					AddReturn = true;
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0507111609。新增借出资金单失败。\n";
				}
			}
			catch(Exception exceptionC)
			{
				ErrorMessage = ErrorMessage + exceptionC.Message;
				ErrorMessage = ErrorMessage + "错误代码：0507111610。连接服务器失败。\n";
			}
			return AddReturn;
		}


		/// <summary>
		/// 修改借出资金单
		/// </summary>
		/// <param name="LoanMoneyID">借出资金单编号</param>
		/// <param name="LoanMoneyDate">借出日期</param>
		/// <param name="Bargainer">债务人</param>
		/// <param name="Money">借款金额</param>
		/// <param name="Abstract">摘要</param>
		/// <param name="Account">支出账户</param>
		/// <param name="Staff">经手人</param>
		/// <param name="Memo">备注</param>
		/// <param name="ErrorMessage">错误信息</param>
        public bool Update(string LoanMoneyID, DateTime LoanMoneyDate, string Bargainer, decimal Money, string Abstract,
            string Account, string Staff, string Memo, ref string ErrorMessage)
		{
			bool UpdateReturn = false;
			bool Exist = false;
			ClassLibraryUserInfo.ClassUserInfo CUI =
				new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
			try
			{
				ServiceLoanMoney ClientServiceLoanMoney = new ServiceLoanMoney();
				string StringTemp = ClientServiceLoanMoney.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
				ClientServiceLoanMoney.Url = StringTemp;
                if (ClientServiceLoanMoney.UpdateLoanMoneyBaseInfo(UserInfoString, LoanMoneyID, LoanMoneyDate, Bargainer,
                    Money, Abstract, Account, Staff, Memo, ref ErrorMessage))
				{
					// The server has already accepted the change at this point. If the record is
					// outside the cached list, the method still returns false and appends the
					// not-found message.
					for (int i = 0; i < RowCount; i = i + 1)
					{
						if (LoanMoneyListDS.Tables[0].Rows[i]["借出资金单编号"].ToString() == LoanMoneyID)
						{
							LoanMoneyListDS.Tables[0].Rows[i]["借款日期"] = LoanMoneyDate;
							LoanMoneyListDS.Tables[0].Rows[i]["债务人"] = Bargainer;
							LoanMoneyListDS.Tables[0].Rows[i]["借款金额"] = Money;
							LoanMoneyListDS.Tables[0].Rows[i]["摘要"] = Abstract;
							LoanMoneyListDS.Tables[0].Rows[i]["支出账户"] = Account;
							LoanMoneyListDS.Tables[0].Rows[i]["经手人"] = Staff;
							LoanMoneyListDS.Tables[0].Rows[i]["备注"] = Memo;
							Exist = true;
							break;
						}
					}
					if (Exist)
					{
						UpdateReturn = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0507111611。该借出资金单不存在。\n";
					}
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：0507111612。更新借出资金单失败。\n";
				}
			}
			catch(Exception exceptionC)
			{
				ErrorMessage = ErrorMessage + exceptionC.Message;
				ErrorMessage = ErrorMessage + "错误代码：0507111613。连接服务器失败。\n";
			}
			return UpdateReturn;
		}

		/// <summary>
		/// 获得新借出资金单编号
		/// </summary>
		public string GetNewLoanMoneyID(ref string ErrorMessage)
		{
			// An empty return value is the failure signal, alongside the appended error text.
			string GetValue="";
			try
			{
				ServiceLoanMoney CSC =	new ServiceLoanMoney();
				string StringTemp = CSC.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
				CSC.Url=StringTemp;
				
				GetValue = CSC.NewLoanMoneyID(UserInfoString, ref ErrorMessage);
				if (GetValue == "")
				{
					ErrorMessage = ErrorMessage + "错误代码：0507111614。获得新借出资金单编号失败。\n";
				}
			}
			catch(Exception ExceptionC)
			{
				ErrorMessage = ErrorMessage + ExceptionC;
				ErrorMessage = ErrorMessage + "错误代码：0507111615。连接服务器失败。\n";
			}
			return GetValue;
		}

		/// <summary>
		/// 检查借出资金单编号是否存在
		/// </summary>
		public bool LoanMoneyIDExist(string LoanMoneyID, ref string ErrorMessage)
		{
			bool IDExist = false;
			try
			{
				ServiceLoanMoney CSC =	new ServiceLoanMoney();
				string StringTemp = CSC.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
				CSC.Url=StringTemp;
				
				// Any error text after the call forces false. A record that is not found and a
				// check that could not run both return false and differ only in ErrorMessage.
				IDExist = CSC.LoanMoneyIDExist(UserInfoString, LoanMoneyID, ref ErrorMessage);
				if (ErrorMessage != "")
				{
					IDExist = false;
					ErrorMessage = ErrorMessage + "错误代码：0507111616。检查借出资金单编号失败。\n";
				}
			}
			catch(Exception exceptionC)
			{
				IDExist = false;
				ErrorMessage = ErrorMessage + exceptionC.Message;
				ErrorMessage = ErrorMessage + "错误代码：0507111617。连接服务器失败。\n";
			}
			return IDExist;
		}

		/// <summary>
		/// 删除借出资金单
		/// </summary>
		/// <param name="LoanMoneyID">借出资金单编号</param>
		public bool Delete(string LoanMoneyID, ref string ErrorMessage)
		{
			bool DeleteReturn=false;
			bool Exist=false;
			int ID = -1;
			// Works only on records in the cached list. A record outside the loaded date range is
			// reported as missing without contacting the server.
			for (int i=0;i<RowCount;i=i+1)
			{
				if(LoanMoneyListDS.Tables[0].Rows[i]["借出资金单编号"].ToString()==LoanMoneyID)
				{
					ID = i;
					Exist = true;
					break;
				}
			}
			if (Exist)
			{
				ClassLibraryUserInfo.ClassUserInfo CUI =
					new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
				try
				{
					ServiceLoanMoney ClientServiceLoanMoney = new ServiceLoanMoney();
					string StringTemp = ClientServiceLoanMoney.Url;
					ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
					ClientServiceLoanMoney.Url = StringTemp;

                    // The amount and paying account are read from the cached row and sent with the
                    // delete, so the cache must hold this record's current values.
                    decimal Money = decimal.Parse(LoanMoneyListDS.Tables[0].Rows[ID]["借款金额"].ToString());
                    string AccountID = LoanMoneyListDS.Tables[0].Rows[ID]["支出账户"].ToString();

                    if (ClientServiceLoanMoney.DeleteLoanMoney(UserInfoString, LoanMoneyID, Money, AccountID, ref ErrorMessage))
					{
						LoanMoneyListDS.Tables[0].Rows.RemoveAt(ID);
						// Recounting after RemoveAt keeps RowCount equal to the table's row count.
						RowCount = LoanMoneyListDS.Tables[0].Rows.Count;
						DeleteReturn = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0507122002。删除借出资金单失败。\n";
					}
				}
				catch(Exception ExceptionC)
				{
					ErrorMessage = ErrorMessage + ExceptionC.Message;
					ErrorMessage = ErrorMessage + "错误代码：0507122000。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage = ErrorMessage + "错误代码：0507122001。该借出资金单不存在。\n";
			}
			return DeleteReturn;
		}

		//设置用户信息变量
		public void SetUserInfoString(string UIS)
		{
			// Leaves Loaded and the date range untouched, so Load with the same dates keeps
			// returning the list cached under the old user string.
			UserInfoString=UIS;
		}

		//设置服务器地址
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}
	}
}
