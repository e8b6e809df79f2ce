/*
 * Fetches the survey question list from the survey web service once and caches it, and sends
 * either a numeric answer to a question or free-text feedback. Each call builds a fresh proxy
 * pointed at ServerAddress. Both FeedBack overloads catch exceptions into a local string that is
 * discarded, so callers receive no result or error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.Survey
{
	/// <summary>
	/// ClassSurvey 的摘要说明。
	/// </summary>
	public class ClassSurvey
	{
		public int RowCount;
		public bool Loaded=false;
		
		public DataSet QuestionListDS=new DataSet();

		string ServerAddress="";
		string UserInfoString="";


		//初始化
		public ClassSurvey(ClassSystemParameter SystemParameter)
		{
			ServerAddress=SystemParameter.ServerAddress;
			UserInfoString=SystemParameter.UserInfoString;
		}
		//装载问题列表
		public bool Load(ref string ErrorMessage)
		{
			bool IsOK=false;
			// Unlike the date-keyed stock cache, there is no key here: once a load succeeds,
			// nothing in this class sets Loaded back to false, so later calls return the cached
			// list.
			if(Loaded)
			{
				IsOK=true;
			}
			else
			{
				try
				{
					ClassLibraryOperation.WebServiceSurvey.WebServiceSurvey Web_Object=new ClassLibraryOperation.WebServiceSurvey.WebServiceSurvey();
					
					string _Url=Web_Object.Url;
					ClassData.SetUrl(ref _Url,ServerAddress);
					Web_Object.Url=_Url;

					Web_Object.Credentials= System.Net.CredentialCache.DefaultCredentials;

					// Cleared before merging so that a retry after a failed load does not
					// duplicate rows.
					QuestionListDS.Clear();
					QuestionListDS.Merge(Web_Object.GetQuestionList(UserInfoString,ref ErrorMessage));
					
					// Success depends on ErrorMessage staying empty, so callers must pass an empty
					// string in.
					if(ErrorMessage=="")
					{
						RowCount=QuestionListDS.Tables[0].Rows.Count;
						Loaded=true;
						IsOK=true;
					}
					else
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0611201215。装载反馈问题失败。\n";
					}
				}
				catch(Exception ex)
				{
					Loaded=false;
                    ErrorMessage=ErrorMessage+ex.Message;
					ErrorMessage=ErrorMessage+"错误代码：0611201216。连接数据库失败。\n";
				}
			}
			return IsOK;
		}
		//回答一个问题
		public void FeedBack(string QuestionNumber,int Answer)
		{
			string ErrorMessage="";
			ClassUserInfo UserInfoClass=new ClassUserInfo(UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceSurvey.WebServiceSurvey Web_Object=new ClassLibraryOperation.WebServiceSurvey.WebServiceSurvey();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;

				// The service's return value is ignored; only exceptions are caught.
				Web_Object.FeendBack(UserInfoString,QuestionNumber, Answer);
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage + ex;
			}
		}
		//反馈信息
		public void FeedBack(string FeedBackText)
		{
			string ErrorMessage="";
			ClassUserInfo UserInfoClass=new ClassUserInfo(UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceSurvey.WebServiceSurvey Web_Object=new ClassLibraryOperation.WebServiceSurvey.WebServiceSurvey();
				
				string _Url=Web_Object.Url;
				ClassData.SetUrl(ref _Url,ServerAddress);
				Web_Object.Url=_Url;
				Web_Object.FeendBackText(UserInfoString, FeedBackText);
			}
			catch(Exception ex)
			{
				ErrorMessage=ErrorMessage + ex;
			}
		}
		//设置用户信息
		public void SetUserInfoString(string UIS)
		{
			// Affects only calls made after this, since each call reads the field when it builds
			// its proxy.
			UserInfoString=UIS;
		}
		//设置服务器地址
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}
	}
}
