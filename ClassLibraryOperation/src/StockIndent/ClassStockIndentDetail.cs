using System;
using System.Data;
using System.Data.OleDb;
using ClassLibraryOperation.WebServiceStockIndent;

using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.StockIndent
{

	/// <summary>
	/// 进货订单详细信息。
	/// </summary>
	public class ClassStockIndentDetail
	{
		// 本类的属性在此定位

		// 进货订单详细信息列表
		public DataSet StockIndentDetailListDS = new DataSet();

		public bool Loaded;               // 详细信息是否装载
		public int RowCount;              // 进货订单详细信息数

		private string ServerAddress = ""; // 服务器地址 
		private string UserInfoString = "";// 用户信息字符串

		private string StockIndentID = "";       // 订单编号

		/// <summary>
		/// 构造函数
		/// </summary>
		public ClassStockIndentDetail()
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
			StockIndentID = SID;
		} // end of Init

		/// <summary>
		/// 装载进货订单详细信息表
		/// </summary>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>装载成功标志</returns>
		public bool Load(ref string ErrorMessage)
		{
			bool Success = false;

			// 如果进货订单详细信息表已装载，退出
			if (Loaded) 
			{
				Success = true;
				return Success;
			} // end of if

			try
			{
				// 连接服务器
				WebServiceStockIndent.WebServiceStockIndent TheService  = new WebServiceStockIndent.WebServiceStockIndent();
				string a = TheService.Url;
				ClassData.SetUrl(ref a, ServerAddress);
				TheService.Url = a;
				TheService.Credentials = System.Net.CredentialCache.DefaultCredentials;

				// 获得进货订单详细信息表
				StockIndentDetailListDS.Clear();
				RowCount = 0;
				// The service reports failure through ErrorMessage, so an ErrorMessage that is not
				// empty on entry makes this load fail even when the fetch worked; callers must
				// pass an empty string.
				StockIndentDetailListDS.Merge(TheService.GetStockIndentDetailList(UserInfoString, StockIndentID, ref ErrorMessage));
				if (ErrorMessage == "") 
				{
					RowCount = StockIndentDetailListDS.Tables[0].Rows.Count;
					Loaded = true;
					Success = true;
				} // end of if
				else 
				{
					Loaded = false;
					ErrorMessage = ErrorMessage + "错误代码：0804130921。装载进货订单详细信息失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				Loaded = false;
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0804130922。连接服务器失败。\n";
			} // end of catch

			return Success;
		} // end of function Load

		/// <summary>
		/// 给出新的序号
		/// </summary>
		/// <returns>序号</returns>
		public int GetNewNumber() 
		{
			int NewNumber;

			// Line numbers are expected to run 1..RowCount with no gaps, which Delete keeps by
			// renumbering; with 3 rows the next number is 4.
			NewNumber = StockIndentDetailListDS.Tables[0].Rows.Count + 1;

			return NewNumber;
		} // end of GetNewNumber

		/// <summary>
		/// 判断序号是否在范围内
		/// </summary>
		/// <param name="Number"></param>
		/// <returns></returns>
		public bool NumberExist(int Number)
		{
			bool Exist = true;

			// Valid numbers are 1..RowCount, so with RowCount 0 every number is out of range.
			if (Number <= 0) 
			{
				Exist = false;
			} // end of if
			else 
			{
				if (Number > RowCount) 
				{
					Exist = false;
				} // end of if
			} // end of else
		
			return Exist;
		} // end of NumberExist

		/// <summary>
		/// 增加进货订单详细信息
		/// </summary>
		/// <param name="Number">单内序号</param>
		/// <param name="merchandiseID">商品内码</param>
		/// <param name="merchandiseName">商品名称</param>
		/// <param name="Unit">计量单位</param>
		/// <param name="Price">订货单价</param>
		/// <param name="Amount">订货数量</param>
		/// <param name="totalMoney">金额</param>
		/// <param name="Warehouse">仓库</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>成功增加标志</returns>
		public bool Add(int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal totalMoney, string Warehouse, ref string ErrorMessage) 
		{
			bool Success = false;

			// 新建用户信息类
			ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

			// 增加进货订单详细信息
			try 
			{
				// 增加进货订单详细
				WebServiceStockIndent.WebServiceStockIndent TheService  = new WebServiceStockIndent.WebServiceStockIndent();
				string a = TheService.Url;
				ClassData.SetUrl(ref a, ServerAddress);
				TheService.Url = a;

				// The local row is added only after the server accepts the insert, so a failed
				// call leaves the cached table unchanged.
				if (TheService.InsertStockIndentDetail(UserInfoString, StockIndentID, Number, merchandiseID, merchandiseName, Unit, Price, Amount, totalMoney, Warehouse, ref ErrorMessage))
				{
					// 更新StockIndentDetailListDS.Tables
					DataRow NewRow = StockIndentDetailListDS.Tables[0].NewRow();
					NewRow["用户编号"] = UserInfo.UserID;
					NewRow["进货订单编号"] = StockIndentID;
					NewRow["单内序号"] = Number;
					NewRow["商品内码"] = merchandiseID;
					NewRow["商品名称"] = merchandiseName;
					NewRow["计量单位"] = Unit;
					NewRow["订货单价"] = Price;
					NewRow["订货数量"] = Amount;
					NewRow["金额"] = totalMoney;
					NewRow["仓库"] = Warehouse;
					StockIndentDetailListDS.Tables[0].Rows.Add(NewRow);
					RowCount = StockIndentDetailListDS.Tables[0].Rows.Count;
					Success = true;
				} // end of if
				else 
				{
					ErrorMessage = ErrorMessage + "错误代码：0804162241。新增进货订单详细信息失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0804162218。连接服务器失败。\n";
			} // end of catch

			return Success;
		} // end of function Add

		/// <summary>
		/// 更新进货订单详细
		/// </summary>
		/// <param name="Number">单内序号</param>
		/// <param name="merchandiseID">商品内码</param>
		/// <param name="merchandiseName">商品名称</param>
		/// <param name="Unit">计量单位</param>
		/// <param name="Amount">订货数量</param>
		/// <param name="Price">订货单价</param>
		/// <param name="totalMoney">金额</param>
		/// <param name="Warehouse">仓库</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>成功更新标志</returns>
		public bool Update(int Number, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal totalMoney, string Warehouse, ref string ErrorMessage) 
		{
			bool Success = false;
			bool ExistOrNot = false; // 数据是否存在
        
			// 新建用户信息类
			ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
    
			int i = 0;

			// 搜索该项目
			for (i=0; i<RowCount; i++) 
			{
				// Comparing as strings avoids parsing the cell; i is left at the match and reused
				// below as the row index.
				if (StockIndentDetailListDS.Tables[0].Rows[i]["单内序号"].ToString() == Number.ToString()) 
				{
					ExistOrNot = true;
					break;
				} // end of if
			} // end of for

			if (ExistOrNot) 
			{
				try 
				{
					// 更新进货订单详细信息

					//连接服务器
					WebServiceStockIndent.WebServiceStockIndent TheService  = new WebServiceStockIndent.WebServiceStockIndent();
					string s = TheService.Url;
					ClassData.SetUrl(ref s, ServerAddress);
					TheService.Url = s;

					// Only the local copy at row i is changed after the server confirms; the line
					// number itself is never rewritten.
					if (TheService.UpdateStockIndentDetail(UserInfoString, StockIndentID, Number, merchandiseID, merchandiseName, Unit, Price, Amount, totalMoney, Warehouse, ref ErrorMessage))
					{
						// 更新StockIndentDetailListDS.Tables
						StockIndentDetailListDS.Tables[0].Rows[i]["用户编号"] = UserInfo.UserID;
						StockIndentDetailListDS.Tables[0].Rows[i]["进货订单编号"] = StockIndentID;
						StockIndentDetailListDS.Tables[0].Rows[i]["商品内码"] = merchandiseID;
						StockIndentDetailListDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
						StockIndentDetailListDS.Tables[0].Rows[i]["计量单位"] = Unit;
						StockIndentDetailListDS.Tables[0].Rows[i]["订货单价"] = Price;
						StockIndentDetailListDS.Tables[0].Rows[i]["订货数量"] = Amount;
						StockIndentDetailListDS.Tables[0].Rows[i]["金额"] = totalMoney;
						StockIndentDetailListDS.Tables[0].Rows[i]["仓库"] = Warehouse;

						Success = true;
					} // end of if
					else 
					{
						ErrorMessage = ErrorMessage + "错误代码：0804162250。更新进货订单详细信息失败。\n";
					} // end of else
				} // end of try 
				catch (Exception e) 
				{
					ErrorMessage = ErrorMessage + e;
					ErrorMessage = ErrorMessage + "错误代码：0804162251。连接服务器失败。\n";
				} // end of catch
			} // end of if
			else 
			{
				ErrorMessage = ErrorMessage + "错误代码：0804162252。该进货订单详细信息不存在。\n";
			} // end of else

			return Success;
		} // end of function Update

		/// <summary>
		/// 给出合计金额
		/// </summary>
		/// <returns>合计金额</returns>
		public decimal TotalMoney() 
		{
			decimal Money = 0;

			// 累计表中金额数据
			for (int i = 0; i < RowCount; i++) 
			{
				// Each line is rounded to 2 places before summing, so 3 lines of 0.333 x 1 give
				// 0.99, not 1.00; the stored 金额 column is not used here.
				decimal a = decimal.Parse(StockIndentDetailListDS.Tables[0].Rows[i]["订货单价"].ToString());
				decimal b = decimal.Parse(StockIndentDetailListDS.Tables[0].Rows[i]["订货数量"].ToString());
				Money = Money + Math.Round(a * b,2);
			} // end of for

			return Money;
		} // end of function Total

		/// <summary>
		/// 删除进货订单详细信息 
		/// </summary>
		/// <param name="Number">单内序号</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>成功删除标志</returns>
		public bool Delete(int Number, ref string ErrorMessage) 
		{
			bool Success = false;
			bool ExistOrNot = false; // 进货订单详细信息是否存在

			int Location = 0;

			// 搜索该进货订单详细信息
			for (int i=0; i<RowCount; i++) 
			{
				// int.Parse throws if a line number cell is empty or not numeric, before any
				// server call is made.
				if (int.Parse(StockIndentDetailListDS.Tables[0].Rows[i]["单内序号"].ToString()) == Number) 
				{
					ExistOrNot = true;
					Location = i;
					break;
				} // end of if
			} // end of for

			if (ExistOrNot) 
			{
				// 新建用户信息类
				ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

				try 
				{
					// 删除进货订单详细信息

					//连接服务器
					WebServiceStockIndent.WebServiceStockIndent TheService  = new WebServiceStockIndent.WebServiceStockIndent();
					string s = TheService.Url;
					ClassData.SetUrl(ref s, ServerAddress);
					TheService.Url = s;

					if (TheService.DeleteStockIndentDetail(UserInfoString, StockIndentID, Number, ref ErrorMessage))
					{
						// 更新StockIndentDetailListDS.Tables
						StockIndentDetailListDS.Tables[0].Rows.RemoveAt(Location);
						RowCount = RowCount - 1;
						if (RowCount > 0) 
						{
							for (int i = 0; i < RowCount; i++) 
							{
								StockIndentDetailListDS.Tables[0].Rows[i]["单内序号"] = i + 1;
							} // end of for
						} // end of if
						Success = true;
					} // end of if
					else 
					{
						ErrorMessage = ErrorMessage + "错误代码：0804292305。删除进货订单详细信息失败。\n";
					} // end of else
				} // end of try 
				catch (Exception e) 
				{
					ErrorMessage = ErrorMessage + e.Message;
					ErrorMessage = ErrorMessage + "错误代码：0804292306。连接服务器失败。\n";
				} // end of catch
			} // end of if
			else 
			{
				ErrorMessage = ErrorMessage + "错误代码：0508102223。该项目不存在。\n";
			} // end of else
        
			return Success;
		}  // end of function Delete

		/// <summary>
		/// 更换用户信息字符串
		/// </summary>
		/// <param name="UIS">用户信息字符串</param>
		public void SetUserInfoString(string UIS) 
		{
			UserInfoString = UIS;
		} // end of SetUserInfoString

		/// <summary>
		/// 更换服务器地址
		/// </summary>
		/// <param name="SA">服务器地址</param>
		public void SetServerAddress(string SA) 
		{
		
			ServerAddress = SA;
		
		} // end of SetServerAddress



	} // end of class ClassStockIndentDetail
} // end of namespace
