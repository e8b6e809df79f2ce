using System;
using System.Data;
using System.Data.OleDb;

using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.SellIndent
{

	/// <summary>
	/// 销售订单详细信息。
	/// </summary>
	public class ClassSellIndentDetail
	{
		// 本类的属性在此定位

		// 销售订单详细信息列表
		public DataSet SellIndentDetailListDS = new DataSet();

		public bool Loaded;               // 详细信息是否装载
		public int RowCount;              // 销售订单详细信息数

		private string ServerAddress = ""; // 服务器地址 
		private string UserInfoString = "";// 用户信息字符串

		private string SellIndentID = "";       // 订单编号

		/// <summary>
		/// 构造函数
		/// </summary>
		public ClassSellIndentDetail()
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
			SellIndentID = SID;
		} // end of Init

		/// <summary>
		/// 装载销售订单详细信息表
		/// </summary>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>装载成功标志</returns>
		public bool Load(ref string ErrorMessage)
		{
			bool Success = false;

			// 如果销售订单详细信息表已装载，退出
			if (Loaded) 
			{
				Success = true;
				return Success;
			} // end of if

			try
			{
				// 连接服务器
				WebServiceSellIndent.WebServiceSellIndent TheService  = new WebServiceSellIndent.WebServiceSellIndent();
				string url = TheService.Url;
				ClassData.SetUrl(ref url, ServerAddress);
				TheService.Url = url;
				TheService.Credentials = System.Net.CredentialCache.DefaultCredentials;

				// 获得销售订单详细信息表
				SellIndentDetailListDS.Clear();
				// The service reports failure through ErrorMessage, so an ErrorMessage that is not
				// empty on entry makes this load fail even when the fetch worked; callers must
				// pass an empty string.
				SellIndentDetailListDS.Merge(TheService.GetSellIndentDetailList(UserInfoString, SellIndentID, ref ErrorMessage));
				if (ErrorMessage == "") 
				{
					RowCount = SellIndentDetailListDS.Tables[0].Rows.Count;
					Loaded = true;
					Success = true;
				} // end of if
				else 
				{
					Loaded = false;
					ErrorMessage = ErrorMessage + "错误代码：0804130923。装载销售订单详细信息失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				Loaded = false;
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0804130924。连接服务器失败。\n";
			} // end of catch

			return Success;
		} // end of function Load
	} // end of class ClassSellIndentDetail
} // end of namespace
