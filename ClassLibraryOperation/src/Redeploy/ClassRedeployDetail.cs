using System;
using System.Data;
using System.Data.OleDb;

using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.Redeploy
{

	/// <summary>
	/// 调拨单详细信息。
	/// </summary>
	public class ClassRedeployDetail
	{
		// 本类的属性在此定位

		// 调拨单详细信息列表
		public DataSet RedeployDetailListDS = new DataSet();

		public bool Loaded;               // 详细信息是否装载
		public int RowCount;              // 调拨单详细信息数

		private string ServerAddress = ""; // 服务器地址 
		private string UserInfoString = "";// 用户信息字符串

		private string RedeployID = "";       // 调拨单编号

		/// <summary>
		/// 构造函数
		/// </summary>
		public ClassRedeployDetail()
		{
		}

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="SA"></param>
		/// <param name="UIS"></param>
		/// <param name="SID"></param>
		public void Init(string SA, string UIS, string SID)
		{
			ServerAddress = SA;                    
			UserInfoString = UIS;
			RedeployID = SID;
		} // end of Init

		/// <summary>
		/// 装载调拨单详细信息表
		/// </summary>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>装载成功标志</returns>
		public bool Load(ref string ErrorMessage)
		{
			bool Success = false;

			// 如果调拨单详细信息表已装载，退出
			if (Loaded) 
			{
				Success = true;
				return Success;
			} // end of if

			try
			{
				// 连接服务器
				WebServiceRedeploy.WebServiceRedeploy TheService  = new WebServiceRedeploy.WebServiceRedeploy();
				string url = TheService.Url;
				ClassData.SetUrl(ref url, ServerAddress);
				TheService.Url = url;
				TheService.Credentials = System.Net.CredentialCache.DefaultCredentials;

				// 获得调拨单详细信息表
				RedeployDetailListDS.Clear();
				// The service reports failure through ErrorMessage, so an ErrorMessage that is not
				// empty on entry makes this load fail even when the fetch worked; callers must
				// pass an empty string.
				RedeployDetailListDS.Merge(TheService.GetRedeployDetailList(UserInfoString, RedeployID, ref ErrorMessage));
				if (ErrorMessage == "") 
				{
					RowCount = RedeployDetailListDS.Tables[0].Rows.Count;
					Loaded = true;
					Success = true;
				} // end of if
				else 
				{
					Loaded = false;
					ErrorMessage = ErrorMessage + "错误代码：0503121439。装载调拨单详细信息失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				Loaded = false;
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0503121440。连接服务器失败。\n";
			} // end of catch

			return Success;
		} // end of function Load
	} // end of class ClassRedeployDetail
} // end of namespace
