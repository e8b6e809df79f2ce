/*
 * Keeps a client-side copy of member bonus-point gift records for one date range and sends each
 * create, change, delete and ID query to a web service proxy. Every method builds a fresh proxy,
 * points its URL at ServerAddress through ClassData.SetUrl and sends UserInfoString with the
 * request. Load fills MemberIntegralPresentListDS and RowCount. Add, Update and Delete then edit
 * Tables[0] of that DataSet only after the server accepts the change, so Load must succeed first.
 * Exceptions inside each call's try block are caught. The method returns false or an empty string
 * and appends text with an error code to the ref ErrorMessage.
 */
using ClassLibraryOperation.WebServiceMemberIntegralPresent;
using ClassLibraryUserInfo;
using System;
using System.Net;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation.Member
{
	public class ClassMemberIntegralPresent
	{ 
		/// <summary>
		/// Tables[0] holds the gift list. Load refills it, and Add, Update and Delete change it in
		/// place.
		/// </summary>
		public  System.Data.DataSet MemberIntegralPresentListDS = new DataSet();
		/// <summary>
		/// Loaded, StartDate and EndDate together form the cache key for Load. A repeat call with
		/// the same two dates returns true without a request.
		/// </summary>
		public	bool Loaded=false;
		public	System.DateTime StartDate;
		public	System.DateTime EndDate;
		/// <summary>
		/// Used as the loop bound for the searches in Update and Delete. Every method that changes
		/// Tables[0] resets it from Rows.Count, so the two stay equal.
		/// </summary>
		public  int RowCount=0;

		/// <summary>
		/// These fields are read again on every call, so the setters at the bottom take effect on
		/// the next request.
		/// </summary>
		private string ServerAddress="";
		private string UserInfoString="";

		public ClassMemberIntegralPresent(ClassSystemParameter SystemParameter)
		{
			ServerAddress=SystemParameter.ServerAddress;
			UserInfoString=SystemParameter.UserInfoString;
		}

		public bool Load(System.DateTime FromDate,System.DateTime BeforeDate,ref System.String ErrorMessage)
		{
			bool wsReturn=false;

			// Cache hit: the same range is already loaded, so nothing is fetched and ErrorMessage
			// is left alone.
			if(Loaded&&StartDate==FromDate&&EndDate==BeforeDate)
			{
				wsReturn=true;
			}
			else
			{
				try
				{
					//Web服务
					WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent wsMemberIntegralPresent=
						new WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent(); 

					// SetUrl rewrites the proxy's built-in address in place using ServerAddress.
					// It has to run before the first service call on this proxy.
					string wsurl=wsMemberIntegralPresent.Url.ToString();
					ClassData.SetUrl(ref wsurl,ServerAddress);
					wsMemberIntegralPresent.Url=wsurl;
					//以下使用缺省网络凭证访问Web服务
					wsMemberIntegralPresent.Credentials=CredentialCache.DefaultCredentials;

					// The list is cleared before the request, so a failed load leaves no rows from
					// an older range. Clear keeps the table schema.
					MemberIntegralPresentListDS.Clear();
					RowCount=0;
					// Merge adds the returned tables. Success is judged only by ErrorMessage being
					// empty afterwards. Any text the caller passed in makes even a good load
					// report failure.
					MemberIntegralPresentListDS.Merge(wsMemberIntegralPresent.GetMemberIntegralPresentList(UserInfoString,FromDate,BeforeDate,ref ErrorMessage));
					if(ErrorMessage=="")
					{
						// The dates are stored only here, so the cache key always matches data
						// that actually loaded.
						RowCount=MemberIntegralPresentListDS.Tables[0].Rows.Count;
						Loaded=true;
						wsReturn=true;
						StartDate=FromDate;
						EndDate=BeforeDate;
					}
					else
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0704201609。装载会员赠送积分单信息失败。\n";
					}

				}
				catch(Exception ex)
				{
					Loaded=false;
					ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0612051025。装载会员赠送积分单信息失败。\n";
				}
			}
			return wsReturn;		
		}
		
		public bool Add(string MemberIntegralPresentID,System.DateTime MemberIntegralPresentDate,string MemberID,decimal Integral,string Staff,string Memo,string AutoGrade,ref System.String ErrorMessage)
		{
			bool wsReturn=false;

			// UserID for the new local row comes from a ClassUserInfo built from the same
			// UserInfoString that goes to the server.
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);
			try
			{
				//Web服务
				WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent wsMemberIntegralPresent=
					new WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent(); 

				string wsurl=wsMemberIntegralPresent.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsMemberIntegralPresent.Url=wsurl;

				// The server insert runs first, and the local row is added only when it returns
				// true. AutoGrade goes to the server but has no column in the local row.
				if(wsMemberIntegralPresent.InsertMemberIntegralPresentBaseInfo(UserInfoString,MemberIntegralPresentID,MemberIntegralPresentDate,MemberID,Integral,Staff,Memo,AutoGrade,ref ErrorMessage))
				{
					System.Data.DataRow MemberIntegralPresentBaseInfoRow=MemberIntegralPresentListDS.Tables[0].NewRow();
					MemberIntegralPresentBaseInfoRow["用户编号"]=UserInfo.UserID;
					MemberIntegralPresentBaseInfoRow["赠送积分单编号"]=MemberIntegralPresentID;
					MemberIntegralPresentBaseInfoRow["赠送日期"]=MemberIntegralPresentDate;
					MemberIntegralPresentBaseInfoRow["会员编号"]=MemberID;
					MemberIntegralPresentBaseInfoRow["赠送积分"]=Integral;
					MemberIntegralPresentBaseInfoRow["经手人"]=Staff;
					MemberIntegralPresentBaseInfoRow["说明"]=Memo;

					MemberIntegralPresentListDS.Tables[0].Rows.Add(MemberIntegralPresentBaseInfoRow);
					RowCount=MemberIntegralPresentListDS.Tables[0].Rows.Count;
					wsReturn=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0704231720。新增会员赠送积分单失败。\n";
				}
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704231721。连接服务器失败。\n";
			}
			return wsReturn;
		}
		
		public bool Update(string MemberIntegralPresentID,System.DateTime MemberIntegralPresentDate,string MemberID,string OldMemberID,decimal Integral,string Staff,string Memo,string AutoGrade,ref System.String ErrorMessage)
		{
			bool wsReturn=false;
			bool isFind=false;

			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

			try
			{
				//Web服务
				WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent wsMemberIntegralPresent=
					new WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent(); 
				string wsurl=wsMemberIntegralPresent.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsMemberIntegralPresent.Url=wsurl;

				if(wsMemberIntegralPresent.UpdateMemberIntegralPresentBaseInfo(UserInfoString,MemberIntegralPresentID,MemberIntegralPresentDate,MemberID,OldMemberID,Integral,Staff,Memo,AutoGrade,ref ErrorMessage))
				{
					// Linear scan of the first RowCount rows. It compares the ID column as text,
					// case-sensitively, and stops at the first match.
					for(int Row=0;Row<RowCount;Row++)
					{
						if((MemberIntegralPresentListDS.Tables[0].Rows[Row]["赠送积分单编号"].ToString()==MemberIntegralPresentID))
						{
							MemberIntegralPresentListDS.Tables[0].Rows[Row]["赠送日期"]=MemberIntegralPresentDate;
							MemberIntegralPresentListDS.Tables[0].Rows[Row]["会员编号"]=MemberID;
							MemberIntegralPresentListDS.Tables[0].Rows[Row]["赠送积分"]=Integral;
							MemberIntegralPresentListDS.Tables[0].Rows[Row]["经手人"]=Staff;
							MemberIntegralPresentListDS.Tables[0].Rows[Row]["说明"]=Memo;

							isFind=true;
							break;
						}
					}
					// The server has already accepted the update here. A record that is not in the
					// cached list still yields false with the not-found message.
					if(isFind)
					{
						wsReturn=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0704231731。该会员赠送积分单不存在。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0704231732。更新会员赠送积分单失败。\n";
				}
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage+ex.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704231733。连接服务器失败。\n";
			}
			return wsReturn;
		}
		
		public string GetNewMemberIntegralPresentID(ref string ErrorMessage)
		{
			string wsReturn="";

			try
			{
				//Web服务
				WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent wsMemberIntegralPresent=
					new WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent(); 
				string wsurl=wsMemberIntegralPresent.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsMemberIntegralPresent.Url=wsurl;

				// An empty string is the failure signal. The catch appends the whole exception
				// text, not just Message as the other methods do.
				wsReturn=wsMemberIntegralPresent.NewMemberIntegralPresentID(UserInfoString,ref ErrorMessage);
				if(wsReturn=="")
				{
					ErrorMessage=ErrorMessage+"错误代码：0704231755。获得新赠送积分单编号失败。\n";
				}
			}
			catch(Exception ex1)
			{
				ErrorMessage=ErrorMessage+ex1;
				ErrorMessage=ErrorMessage+"错误代码：0704231756。连接服务器失败。\n";
			}
			return wsReturn;
		}

		public bool MemberIntegralPresentIDExist(string MemberIntegralPresentID,ref string ErrorMessage)
		{
			bool wsReturn=false;

			try
			{
				//Web服务
				WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent wsMemberIntegralPresent=
					new WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent(); 
				string wsurl=wsMemberIntegralPresent.Url.ToString();
				ClassData.SetUrl(ref wsurl,ServerAddress);
				wsMemberIntegralPresent.Url=wsurl;

				wsReturn=wsMemberIntegralPresent.MemberIntegralPresentIDExist(UserInfoString,MemberIntegralPresentID,ref ErrorMessage);
				// Any text in ErrorMessage forces false, including text the caller passed in.
				if(ErrorMessage!="")
				{
					wsReturn=false;
					ErrorMessage=ErrorMessage+"错误代码：0704231757。检查赠送积分单编号失败。\n";
				}
			}
			catch(Exception ex1)
			{
				wsReturn=false;
				ErrorMessage=ErrorMessage+ex1.Message;
				ErrorMessage=ErrorMessage+"错误代码：0704231758。连接服务器失败。\n";
			}
			return wsReturn;
		}

		public bool Delete(string MemberIntegralPresentID,string AutoGrade,ref System.String ErrorMessage)
		{
			bool wsReturn=false;
			bool isFind=false;
			int RowNO=-1;

			// The lookup runs before any request. An ID that is not in the cached list fails
			// locally and the server is never contacted.
			for(int Row=0;Row<RowCount;Row++)
			{
				if((MemberIntegralPresentListDS.Tables[0].Rows[Row]["赠送积分单编号"].ToString()==MemberIntegralPresentID))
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
					WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent wsMemberIntegralPresent=
						new WebServiceMemberIntegralPresent.WebServiceMemberIntegralPresent(); 
					string wsurl=wsMemberIntegralPresent.Url.ToString();
					ClassData.SetUrl(ref wsurl,ServerAddress);
					wsMemberIntegralPresent.Url=wsurl;
					// The member ID sent with the delete is read from the cached row, not passed
					// by the caller.
					string MemberID=MemberIntegralPresentListDS.Tables[0].Rows[RowNO]["会员编号"].ToString();

					if(wsMemberIntegralPresent.DeleteMemberIntegralPresent(UserInfoString,MemberIntegralPresentID,MemberID,AutoGrade,ref ErrorMessage))
					{
						// RemoveAt drops the row from the table outright, and RowCount is then
						// re-read so later scans stay in range.
						MemberIntegralPresentListDS.Tables[0].Rows.RemoveAt(RowNO);
						RowCount=MemberIntegralPresentListDS.Tables[0].Rows.Count;
						wsReturn=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0704231810。删除会员赠送积分单失败。\n";
					}
				}
				catch(Exception ex)
				{
					ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0704231811。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0704231812。该会员赠送积分单不存在。\n";
			}
			return wsReturn;
		}
        
		/// <summary>
		/// Neither setter clears the cached list or Loaded. A Load with unchanged dates after
		/// switching still returns the earlier rows.
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			UserInfoString=UIS;
		}
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}

	}
}
