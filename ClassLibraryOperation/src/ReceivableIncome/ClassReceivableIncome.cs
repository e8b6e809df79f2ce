using System;
using System.Data;
using System.Data.OleDb;
using ClassLibraryUserInfo;
using ClassLibraryCommon;

namespace ClassLibraryOperation.ReceivableIncome
{

	/// <summary>
	/// 应收账款收款单。
	/// </summary>
	public class ClassReceivableIncome
	{
		// 本类的属性在此定位

		// 应收账款收款单内存数据表
		public DataSet ReceivableIncomeListDS = new DataSet(); // 数据集

		public bool Loaded;               // 是否装载 
		public DateTime StartDate;        // 起始日期
		public DateTime EndDate;          // 结束日期
		public int RowCount;              // 应收账款收款单数

		private string ServerAddress = ""; // 服务器地址
		private string UserInfoString = "";// 用户信息字符串

		// 应收账款明细账
		public bool ReceivableIncomeBookLoaded; // 是否装载 
		public DateTime ReceivableIncomeBookBeginDate; // 起始日期
		public DateTime ReceivableIncomeBookEndDate;   // 结束日期
		public int ReceivableIncomeBookRowCount;       // 记录数

		public DataSet ReceivableIncomeBookDS = new DataSet(); // 数据集

		// 过滤相关
		public int ReceivableIncomeBookRowCountByFilter; // 过滤值
		public DataSet ReceivableIncomeBookDSByFilter = new DataSet();  // 数据集

		// 余额列表
		public bool BalanceListLoaded; // 是否装载 
		public int ReceivableIncomeBalanceListRowCount; // 记录数

		public DataSet ReceivableIncomeBalanceListDS = new DataSet(); // 余额列表



		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SystemParameter">系统参数</param>
		public ClassReceivableIncome(ClassSystemParameter SystemParameter)
		{
			// 初始化服务器地址和用户信息字符串
			ServerAddress = SystemParameter.ServerAddress;
			UserInfoString = SystemParameter.UserInfoString;
		} //end of Constructor

		/// <summary>
		/// 装载数据
		/// </summary>
		/// 条件：某一时段的数据，如果已经装载，且时段相同，不需重新装载
		/// <param name="FromDate">起始日期</param>
		/// <param name="BeforeDate">结束日期</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>装载成功标志</returns>
		public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
		{
			bool Success = false;

			// 如果应收款收款单已装载,且装载期间相同，退出
			if ((Loaded)&&(StartDate == FromDate)&&(EndDate == BeforeDate)) 
			{
				Success = true;
				return Success;
			} // end of if

			try
			{
				// 连接服务器
				ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
				string serviceURl = TheService.Url;
				ClassData.SetUrl(ref serviceURl, ServerAddress);
				TheService.Url = serviceURl;
				TheService.Credentials = System.Net.CredentialCache.DefaultCredentials;

				// 获得应收款收款单
				ReceivableIncomeListDS.Clear();
				RowCount = 0;
				// As with the other loads, a non-empty ErrorMessage on entry is read as a service
				// failure.
				ReceivableIncomeListDS.Merge(TheService.GetReceivableIncomeList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
				if (ErrorMessage == "") 
				{
					RowCount = ReceivableIncomeListDS.Tables[0].Rows.Count;
					Loaded = true;
					Success = true;
					// The dates are recorded only on success, so a failed load never leaves a
					// stale period marked as cached.
					StartDate = FromDate;
					EndDate = BeforeDate;
				} // end of if
				else 
				{
					Loaded = false;
					ErrorMessage = ErrorMessage + "错误代码：0506270317。装载应收款收款单基本信息失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				Loaded = false;
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0506270318。装载应收款收款单基本信息失败。\n";
			} // end of catch

			return Success;
		} // end of function Load

		/// <summary>
		/// 增加应收账款收款单基本信息 
		/// </summary>
		/// <param name="IncomeID">编号</param>
		/// <param name="IncomeDate">收款日期</param>
		/// <param name="Buyer">顾客</param>
		/// <param name="Money">收款金额</param>
		/// <param name="Abstract">摘要</param>
		/// <param name="Account">收款账户名称</param>
		/// <param name="Staff">经手人</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>成功增加标志</returns>
		public bool Add(string IncomeID, DateTime IncomeDate, string Buyer, decimal Money, string Abstract, string Account, string Staff, ref string ErrorMessage) 
		{
			bool Success = false;

			// 新建用户信息类
			 ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

			// 增加应收账款收款单基本信息
			try 
			{
				// 增加新的应收账款收款单
				 ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
				string s = TheService.Url;
				ClassData.SetUrl(ref s, ServerAddress);
				TheService.Url = s;
				if (TheService.InsertReceivableIncomeBaseInfo(UserInfoString, IncomeID, IncomeDate, Buyer, Money, Abstract, Account, Staff, ref  ErrorMessage))
				{
					DataRow NewRow = ReceivableIncomeListDS.Tables[0].NewRow();
					NewRow["用户编号"] = UserInfo.UserID;
					NewRow["应收账款收款单编号"] = IncomeID;
					// 加入新的行数据
					NewRow["收款日期"] = IncomeDate;
					NewRow["顾客"] = Buyer;
					NewRow["收款金额"] = Money;
					NewRow["摘要"] = Abstract;
					NewRow["收款账户名称"] = Account;
					NewRow["经手人"] = Staff;
					ReceivableIncomeListDS.Tables[0].Rows.Add(NewRow);
					RowCount = ReceivableIncomeListDS.Tables[0].Rows.Count;
					Success = true;
				} // end of if
				else 
				{
					ErrorMessage = ErrorMessage + "错误代码：0506270321。新增应收款收款单失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0506270322。连接服务器失败。\n";
			} // end of catch
        
			return Success;
		} // end of function Add

		/// <summary>
		/// 更新应收账款收款单基本信息
		/// </summary>
		/// <param name="IncomeID">编号</param>
		/// <param name="IncomeDate">收款日期</param>
		/// <param name="Buyer">顾客</param>
		/// <param name="Money">收款金额</param>
		/// <param name="Abstract">摘要</param>
		/// <param name="Account">收款账户名称</param>
		/// <param name="Staff">经手人</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>成功更新标志</returns>
		public bool Update(string IncomeID, DateTime IncomeDate, string Buyer, decimal Money, string Abstract, string Account, string Staff, ref string ErrorMessage) 
		{
			bool Success = false;
			bool ExistOrNot = false; // 数据是否存在

			// 新建用户信息类
			 ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

			try 
			{
				// 更新
				 ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
				string s = TheService.Url;
				ClassData.SetUrl(ref s, ServerAddress);
				TheService.Url = s;
				// The server is updated first and the local row searched afterwards, so a receipt
				// missing locally still reports failure even though the server copy changed.
				if (TheService.UpdateReceivableIncomeBaseInfo(UserInfoString, IncomeID, IncomeDate, Buyer, Money, Abstract, Account, Staff, ref ErrorMessage))
				{
					int i ;
					// 更新 ReceivableIncomeListDS
					for (i=0; i<RowCount; i++) 
					{
						// The match here is case-sensitive, while Delete compares IDs in upper
						// case.
						if (ReceivableIncomeListDS.Tables[0].Rows[i]["应收账款收款单编号"].ToString() == IncomeID) 
						{
							ReceivableIncomeListDS.Tables[0].Rows[i]["收款日期"] = IncomeDate;
							ReceivableIncomeListDS.Tables[0].Rows[i]["顾客"] = Buyer;
							ReceivableIncomeListDS.Tables[0].Rows[i]["收款金额"] = Money;
							ReceivableIncomeListDS.Tables[0].Rows[i]["摘要"] = Abstract;
							ReceivableIncomeListDS.Tables[0].Rows[i]["收款账户名称"] = Account;
							ReceivableIncomeListDS.Tables[0].Rows[i]["经手人"] = Staff;
							ExistOrNot = true;
							break;
						} // end of if
					} // end of for
            
					if (ExistOrNot) 
					{
						Success = true;
					} // end of if
					else 
					{
						ErrorMessage = ErrorMessage + "错误代码：0506270343。该应收款收款单不存在。\n";
					} // end of else
				} // end of if
				else 
				{
					ErrorMessage = ErrorMessage + "错误代码：0506270344。更新应收款收款单失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0506270345。连接服务器失败。\n";
			} // end of catch
		
			return Success;
		} // end of function Update

		/// <summary>
		/// 产生新编号
		/// </summary>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>新编号</returns>
		public string GetNewReceivableIncomeID(ref string ErrorMessage) 
		{
			string ID = "";

			try 
			{
				 ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
				string s = TheService.Url;
				ClassData.SetUrl(ref s, ServerAddress);
				TheService.Url = s;
				ID =  TheService.NewReceivableIncomeID(UserInfoString, ref ErrorMessage);
				// An empty ID is treated as failure; callers must check for it before using the
				// result.
				if (ID == "") 
				{
					ErrorMessage = ErrorMessage + "错误代码：0506261128。获得新应收款收款单编号失败。\n";
				} // end of if
			} // end of try 
			catch (Exception e) 
			{
				ErrorMessage = ErrorMessage + e ;
				ErrorMessage = ErrorMessage + "错误代码：0506261129。连接服务器失败。\n";
			} // end of catch
       
			return ID;
		}  // end of function GetNewReceivableIncomeID

		/// <summary>
		/// 判断应收款收款单编号是否存在
		/// </summary>
		/// <param name="IncomeID">编号</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>应收款收款单编号是否存在</returns>
		public bool ReceivableIncomeIDExist(string IncomeID, ref string ErrorMessage) 
		{
			bool ExistOrNot = false;

			try 
			{
				 ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
				string s = TheService.Url;
				ClassData.SetUrl(ref s, ServerAddress);
				TheService.Url = s;
				ExistOrNot =  TheService.ReceivableIncomeIDExist(UserInfoString, IncomeID, ref ErrorMessage);
				// Any text in ErrorMessage, including text passed in by the caller, forces the
				// result to false.
				if (ErrorMessage != "") 
				{
					ExistOrNot = false;
					ErrorMessage = ErrorMessage + "错误代码：0506261130。检查应收款收款单编号失败。\n";
				} // end of if
			} // end of try 
			catch (Exception e) 
			{
				ExistOrNot = false;
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0506261131。连接服务器失败。\n";
			} // end of catch
        
			return ExistOrNot;
		} // end of function ReceivableIncomeIDExist

		/// <summary>
		/// 删除应收账款收款单
		/// </summary>
		/// <param name="ReceivableIncomeID">应收账款收款单号</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>成功删除标志</returns>
		public bool Delete(string ReceivableIncomeID, ref string ErrorMessage) 
		{
			bool Success = false;
			bool ExistOrNot = false; // 应收账款收款是否存在

			// 搜索该应收账款收款
			int Location = -1;
			for (int i=0; i<RowCount; i++) 
			{
				// IDs are compared without regard to case.
				if (ReceivableIncomeListDS.Tables[0].Rows[i]["应收账款收款单编号"].ToString().ToUpper() == ReceivableIncomeID.ToUpper()) 
				{
					Location = i;
					ExistOrNot = true;
					break;
				} // end of if
			} // end of for

			if (ExistOrNot) 
			{
				// 新建用户信息类
				 ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

				try 
				{
					// 删除入账
					 ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
					string s = TheService.Url;
					ClassData.SetUrl(ref s, ServerAddress);
					TheService.Url = s;
					// Customer, amount and account are read from the cached row and sent with the
					// delete, so the cached row must agree with the server copy.
					string Buyer = ReceivableIncomeListDS.Tables[0].Rows[Location]["顾客"].ToString();
					decimal Money = decimal.Parse(ReceivableIncomeListDS.Tables[0].Rows[Location]["收款金额"].ToString());
					string Account = ReceivableIncomeListDS.Tables[0].Rows[Location]["收款账户名称"].ToString();
					// The local row is removed only after the server confirms the delete.
					if (TheService.DeleteReceivableIncome(UserInfoString, ReceivableIncomeID, Buyer, Money, Account, ref ErrorMessage)) 
					{
						// 更新
						ReceivableIncomeListDS.Tables[0].Rows.RemoveAt(Location);
						RowCount = ReceivableIncomeListDS.Tables[0].Rows.Count;
						Success = true;
					} // end of if
					else 
					{
						ErrorMessage = ErrorMessage + "错误代码：0506271642。删除应收款收款单失败。\n";
					} // end of else
				} // end of try 
				catch (Exception e) 
				{
					ErrorMessage = ErrorMessage + e.Message;
					ErrorMessage = ErrorMessage + "错误代码：0506271643。连接服务器失败。\n";
				} // end of catch
			}  // end of if
			else 
			{
				ErrorMessage = ErrorMessage + "错误代码：0506271641。该应收款收款单不存在。\n";
			} // end of else
        
			return Success;
		} // end of function Delete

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


		/// <summary>
		/// 给出应收账款明细账
		/// </summary>
		/// <param name="BeginDate">起始日期</param>
		/// <param name="EndDate">结束日期</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>给出成功标志</returns>
		public bool GetReceivableIncomeBook(DateTime BeginDate, DateTime EndDate, ref string ErrorMessage) 
		{
			bool Success = false;

			// 如果已经装载，且条件不变，不需重新装载
			if ((ReceivableIncomeBookLoaded)&&(ReceivableIncomeBookBeginDate == BeginDate)&&(ReceivableIncomeBookEndDate == EndDate)) 
			{
				Success = true;
				return Success;
			} // end of if

			try
			{
				// 设置应收账款明细账
				// 连接服务器
				 ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
				string s = TheService.Url;
				ClassData.SetUrl(ref s, ServerAddress);
				TheService.Url = s;
				TheService.Credentials = System.Net.CredentialCache.DefaultCredentials;

				// 获得应收账款明细账
				ReceivableIncomeBookDS.Clear();
				ReceivableIncomeBookDS.Merge(TheService.GetReceivableIncomeBook(UserInfoString, BeginDate, EndDate, ref ErrorMessage));
				if (ErrorMessage == "") 
				{
					ReceivableIncomeBookRowCount = ReceivableIncomeBookDS.Tables[0].Rows.Count;
					ReceivableIncomeBookLoaded = true;
					Success = true;
					ReceivableIncomeBookBeginDate = BeginDate;
					ReceivableIncomeBookEndDate = EndDate;
				} // end of if
				else 
				{
					ReceivableIncomeBookLoaded = false;
					ErrorMessage = ErrorMessage + "错误代码：0607251640。装载应收账款明细账失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				ReceivableIncomeBookLoaded = false;
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0607251641。装载应收账款明细账失败。\n";
			} // end of catch

			return Success;
		} // end of function GetReceivableIncomeBook

		/// <summary>
		/// 给出过滤明细账
		/// </summary>
		/// <param name="BuyerName">顾客名称</param>
		public void GetReceivableIncomeBookByFilter(string BuyerName) 
		{
			DataRow[] tempRows;
			// 过滤
			string MyFilter = "顾客='" + (BuyerName ?? "").Replace("'", "''") + "'";
			tempRows = ReceivableIncomeBookDS.Tables[0].Copy().Select(MyFilter);
			// 这里修改重复年初余额的问题。
			// 方法是：把支出和年初金额复制到后台的数据集中，并删除重复的年初余额记录 
			ReceivableIncomeBookDSByFilter.Clear();
			// Clone copies only the schema, so the filtered set starts empty with the same columns
			// as the ledger.
			ReceivableIncomeBookDSByFilter = ReceivableIncomeBookDS.Clone();
			for (int i = 0; i < tempRows.Length; i++) 
			{
				string BussinessClassification = tempRows[i]["业务分类"].ToString();
				// Initialisation rows show neither amount column, so opening balances are not
				// shown as movements.
				if (BussinessClassification.IndexOf("初始化") >=0 ) 
				{
					// These edits change rows of a copy of ReceivableIncomeBookDS, which keeps its
					// amounts for the next filter.
					tempRows[i]["应收金额"] = DBNull.Value;
					tempRows[i]["收款金额"] = DBNull.Value;
				} // end of if
				else 
				{
					// On receipt rows a zero receivable amount is blanked; on other rows a zero
					// received amount is blanked, so each row shows only its own side.
					if (BussinessClassification.IndexOf("收") >=0) 
					{
						string temp = tempRows[i]["应收金额"].ToString();
						if (decimal.Parse(temp) == 0) 
						{
							tempRows[i]["应收金额"] = DBNull.Value;
						} // end of if
					} // end of if
					else 
					{
						if (decimal.Parse(tempRows[i]["收款金额"].ToString())==0) 
						{
							tempRows[i]["收款金额"] = DBNull.Value;
						} // end of if
					} // end of else
				}//end of else
				ReceivableIncomeBookDSByFilter.Tables[0].ImportRow(tempRows[i]);
			} // end of for

			// 删除重复的初始化信息
			if ((ReceivableIncomeBookDSByFilter.Tables[0].Rows.Count>1)&&(int.Parse(ReceivableIncomeBookDSByFilter.Tables[0].Rows[1]["流水号"].ToString())!=1)&&(int.Parse(ReceivableIncomeBookDSByFilter.Tables[0].Rows[0]["流水号"].ToString())==0)) 
			{
				ReceivableIncomeBookDSByFilter.Tables[0].Rows.RemoveAt(0);
			}//end of if

			ReceivableIncomeBookRowCountByFilter = ReceivableIncomeBookDSByFilter.Tables[0].Rows.Count;
		} // end of function GetReceivableIncomeBookByFilter

		/// <summary>
		/// 给出余额列表
		/// </summary>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>成功标志</returns>
		public bool GetReceivableIncomeBalanceList(ref string ErrorMessage) 
		{
			bool Success = false;

			// 如果已经装载，不需重新装载
			if (BalanceListLoaded) 
			{
				Success = true;
				return Success;
			} // end of if

			try
			{
				// 设置余额列表
				// 连接服务器
				 ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
				string s = TheService.Url;
				ClassData.SetUrl(ref s, ServerAddress);
				TheService.Url = s;
				TheService.Credentials = System.Net.CredentialCache.DefaultCredentials;

				// 获得余额列表
				ReceivableIncomeBalanceListDS.Clear();
				ReceivableIncomeBalanceListDS.Merge(TheService.GetReceivableIncomeBalanceList(UserInfoString, ref ErrorMessage));
				if (ErrorMessage == "") 
				{
					ReceivableIncomeBalanceListRowCount = ReceivableIncomeBalanceListDS.Tables[0].Rows.Count;
					BalanceListLoaded = true;
					Success = true;
				} // end of if
				else 
				{
					BalanceListLoaded = false;
					ErrorMessage = ErrorMessage + "错误代码：0607251700。装载应收账款余额列表失败。\n";
				} // end of else
			} // end of try 
			catch (Exception e) 
			{
				BalanceListLoaded = false;
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0607251701。装载应收账款余额列表失败。\n";
			} // end of catch

			return Success;
		} // end of function GetReceivableIncomeBalanceList

		/// <summary>
		/// 获得某顾客的应收账款余额
		/// </summary>
		/// <param name="BargainerName"></param>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public decimal GetReceivableIncomeBalance(string BargainerName, ref string ErrorMessage) 
		{
			decimal Balance = 0;

			try 
			{
				 ServiceReceivableIncome TheService  = new ServiceReceivableIncome();
				string s = TheService.Url;
				ClassData.SetUrl(ref s, ServerAddress);
				TheService.Url = s;

				// 获得余额
				Balance = TheService.GetReceivableIncomeBalance(UserInfoString, BargainerName, ref ErrorMessage);
			} // end of try 
			catch (Exception e)
			{
				ErrorMessage = ErrorMessage + e.Message;
				ErrorMessage = ErrorMessage + "错误代码：0704140930。装载应收账款余额失败失败。\n";
			} // end of catch

			return Balance;
		} // end of function GetReceivableIncomeBalance



	} // end of class ClassReceivableIncome
} // end of namespace
