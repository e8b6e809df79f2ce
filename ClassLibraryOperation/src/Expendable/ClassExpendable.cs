/*
 * Keeps a client-side cache of expendable requisition headers for a date range and exchanges it
 * with a web service. Load fetches the list into table 0 of ExpendableListDS and builds one
 * ClassExpendableDetail per row, in row order. Add, Update and Delete call the service first and
 * change the cached table only when the call returns true. Every method creates its own service
 * proxy pointed at ServerAddress and reports failures by appending to the caller's ErrorMessage.
 * LoadAllData fills a DataSet owned by the caller and does not touch the cached list.
 */
using System;
using System.Data;
using System.Collections;
using ClassLibraryCommon;

namespace ClassLibraryOperation.Expendable
{
	/// <summary>
	///领用单信息资料类：
	///包括领用单详细信息
	/// </summary>
	public class ClassExpendable
	{
		/// <summary>
		/// The server address and user info string copied here are passed to every proxy and to
		/// each detail object's Init; detail objects keep the values they were given, so later
		/// setter calls reach only proxies and details created afterwards.
		/// </summary>
		public ClassExpendable(ClassSystemParameter SystemParameter)
		{
			#region 装载系统函数库
			ServerAddress = SystemParameter.ServerAddress;
			UserInfoString = SystemParameter.UserInfoString;
			#endregion
		}
		private string ServerAddress="";
		private string UserInfoString="";

		/// <summary>
		/// Loaded, StartDate and EndDate together form the cache key that Load checks before
		/// contacting the server.
		/// </summary>
		public bool Loaded = false;              //装载标志
		public DateTime StartDate;
		public DateTime EndDate;
		public int RowCount = 0;                 //记录总数
		/// <summary>
		/// Row i of table 0 and item i of ExpendableDetail describe the same requisition; Add
		/// appends to both and Delete removes the same index from both to keep them aligned.
		/// </summary>
		public DataSet ExpendableListDS = new DataSet();//领用单记录DataSet
		public ArrayList ExpendableDetail = new ArrayList(); //存放领用单详细信息

		#region 装载领用单记录
		/// <summary>
		/// 装载领用单记录
		///</summary>
		public bool Load(DateTime FromDate,DateTime BeforeDate, ref string ErrorMessage)
		{
			bool Flag = false;
			// A repeated call with the same two dates after a successful load returns true without
			// a server round trip; any other pair of dates refetches.
			if(Loaded)
			{
				if(StartDate == FromDate && EndDate == BeforeDate)
				{
					Flag = true;
					return Flag;
				}
			}
			try
			{
				// A new proxy is built on every call; SetUrl rewrites its default URL using
				// ServerAddress before any request is sent.
				ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
				#region 为WebServiceExpendable设置路径
				string TheUrl = WebServiceExpendableString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceExpendableString.Url = TheUrl;
				#endregion
				WebServiceExpendableString.Credentials = System.Net.CredentialCache.DefaultCredentials;
			

				// DataSet.Clear removes rows but keeps the tables and their schema, so Merge adds
				// the fresh rows into the existing table structure.
				ExpendableListDS.Clear();
				RowCount = 0;
				ExpendableDetail.Clear();
				ExpendableListDS.Merge(WebServiceExpendableString.GetExpendableList(UserInfoString,FromDate, BeforeDate, ref ErrorMessage));
				// Success is judged only by ErrorMessage staying empty, so the caller must pass in
				// an empty string or a successful fetch is treated as a failure.
				if(ErrorMessage=="")
				{
					RowCount = ExpendableListDS.Tables[0].Rows.Count;
					#region 创建领用单详细信息数组
                    ExpendableDetail.Clear();
					if(RowCount > 0)
					{
						// Each detail object is only initialised here with the requisition number;
						// its lines are not fetched until its own Load is called.
						for(int Index=0;Index<RowCount;Index++)
						{
							string TempExpendableID = ExpendableListDS.Tables[0].Rows[Index]["领用单编号"].ToString();
							//==============================================================
							ClassExpendableDetail TempExpendableDetail = new ClassExpendableDetail();
							TempExpendableDetail.Init(ServerAddress,UserInfoString,TempExpendableID);
							ExpendableDetail.Add(TempExpendableDetail);
							//==============================================================
						}
					}
					#endregion
					// The dates are recorded only on success, so a failed load never creates a
					// cache hit.
					Loaded = true;
					Flag = true;
					StartDate = FromDate;
					EndDate = BeforeDate;
				}
				else
				{
					// The list was already cleared above, and with Loaded false the next Load
					// refetches even for the same dates.
					Loaded = false;
					ErrorMessage += "错误代码：0804200400。装载领用单基本信息失败。\n";
				}
			}
			catch(System.Exception error)
			{
				Loaded = false;
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0804200401。装载领用单基本信息失败。\n";
			}
			return Flag;
		}
		#endregion

		#region 添加一个领用单记录
		/// <summary>
		/// 添加一个领用单记录
		///</summary>
		public bool Add(string ExpendableID,DateTime ExpendableDate,string Warehouse,string Staff,
						string memo,ref string ErrorMessage)
		{
			bool Flag = false;
			ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

			try
			{
				ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
				#region 为WebServiceExpendable设置路径
				string TheUrl = WebServiceExpendableString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceExpendableString.Url = TheUrl;
				#endregion
				// The local row is added only after the service reports success, so a failed
				// insert leaves the cache unchanged.
				if(WebServiceExpendableString.InsertExpendableBaseInfo(UserInfoString,ExpendableID,ExpendableDate,Warehouse,Staff,memo,   ref ErrorMessage))
				{
					// Table 0 exists only after a Load has merged a result; on a never-loaded
					// object this line throws and the catch block reports it.
					DataRow NewRow = ExpendableListDS.Tables[0].NewRow();
					NewRow["用户编号"] = UserInfo.UserID;
					NewRow["领用单编号"] = ExpendableID;
					NewRow["领用日期"] = ExpendableDate;
					NewRow["仓库"] = Warehouse;
					NewRow["领用人"] = Staff;
					NewRow["备注"] = memo;
					ExpendableListDS.Tables[0].Rows.Add(NewRow);
					RowCount = ExpendableListDS.Tables[0].Rows.Count;
					// The new detail object lands at the same index as the new row and holds no
					// lines until it is loaded.
					ClassExpendableDetail TempExpendableDetail = new ClassExpendableDetail();
					TempExpendableDetail.Init(ServerAddress,UserInfoString,ExpendableID);
					ExpendableDetail.Add(TempExpendableDetail);
					Flag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0804200402。新增领用单失败。\n";
				}
			}
			catch(System.Exception error)
			{
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0804200403。连接服务器失败。\n";
			}
			return Flag;
		}
		#endregion

		#region 修改领用单记录
		/// <summary>
		/// 修改领用单记录
		///</summary>
		public bool Update(string ExpendableID,DateTime ExpendableDate,string Warehouse,string Staff,
						   string memo,ref string ErrorMessage)
		{
			bool Flag = false;
			bool IsExist = false;
			ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
			try
			{
				ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
				#region 为WebServiceExpendable设置路径
				string TheUrl = WebServiceExpendableString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceExpendableString.Url = TheUrl;
				#endregion
				if(WebServiceExpendableString.UpdateExpendableBaseInfo(UserInfoString,ExpendableID,ExpendableDate,Warehouse,Staff,memo,  ref ErrorMessage))
				{
					// Linear search by requisition number; the first matching row is updated and
					// its user number column is left as it was.
					for(int Index=0;Index<RowCount;Index++)
					{
						if(ExpendableListDS.Tables[0].Rows[Index]["领用单编号"].ToString() == ExpendableID)
						{
							ExpendableListDS.Tables[0].Rows[Index]["领用日期"] = ExpendableDate;
							ExpendableListDS.Tables[0].Rows[Index]["仓库"] = Warehouse;
							ExpendableListDS.Tables[0].Rows[Index]["领用人"] = Staff;
							ExpendableListDS.Tables[0].Rows[Index]["备注"] = memo;
							IsExist = true;
							break;
						}
					}
					// The server call has already returned true at this point, so this error means
					// only that the row was not in the local list.
					if(IsExist)
					{
						Flag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0804200404。该领用单不存在。\n";
					}
				}
				else
				{
					ErrorMessage += "错误代码：0804200405。更新领用单失败。\n";
				}
			}
			catch(System.Exception error)
			{
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0804200406。连接服务器失败。\n";
			}
			return Flag;
		}
		#endregion

		#region 获得新的领用单编号
		/// <summary>
		/// 获得新的领用单编号
		///</summary>
		public string GetNewExpendableID(ref string ErrorMessage)
		{
			string Flag = "";
			try
			{
				ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
				#region 为WebServiceExpendable设置路径
				string TheUrl = WebServiceExpendableString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceExpendableString.Url = TheUrl;
				#endregion
				// The service signals failure by returning an empty string, which this method
				// passes back to the caller as is.
				Flag = WebServiceExpendableString.NewExpendableID(UserInfoString,ref ErrorMessage);
				if(Flag == "")
				{
					ErrorMessage += "错误代码：0804200407。获得新领用单编号失败。\n";
				}
			}
			catch(System.Exception error)
			{
				// The whole exception text, including its type and stack trace, is appended here
				// rather than only its message.
				ErrorMessage += error;
				ErrorMessage += "错误代码：0804200408。连接服务器失败。\n";
			}
			return Flag;
		}
		#endregion

		#region 检查领用单编号是否存在
		/// <summary>
		/// 检查领用单编号是否存在
		///</summary>
		public bool ExpendableIDExist(string ExpendableID,ref string ErrorMessage)
		{
			bool Flag = false;
			try
			{
				ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
				#region 为WebServiceExpendable设置路径
				string TheUrl = WebServiceExpendableString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceExpendableString.Url = TheUrl;
				#endregion
				Flag = WebServiceExpendableString.ExpendableIDExist(UserInfoString,ExpendableID,ref ErrorMessage);
				// Any text in ErrorMessage after the call forces a false result, even if the
				// service returned true.
				if(ErrorMessage!="")
				{
					Flag = false;
					ErrorMessage += "错误代码：0804200409。检查领用单编号失败。\n";
				}
			}
			catch(System.Exception error)
			{
				Flag = false;
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0804200410。连接服务器失败。\n";
			}
			return Flag;
		}
		#endregion

		#region 删除 领用单
		/// <summary>
		/// 删除 领用单
		///</summary>
		public bool Delete(string ExpendableID,ref string ErrorMessage)
		{
			bool Flag = false;
			int ListIndex = -1;
			bool IsExist = false;
			// The local list is searched before contacting the server, so a number not in the
			// cache never reaches the service.
			for(int Index=0;Index<RowCount;Index++)
			{
				if(ExpendableListDS.Tables[0].Rows[Index]["领用单编号"].ToString() == ExpendableID)
				{
					ListIndex = Index;
					IsExist = true;
					break;
				}
			}
			#region 当项目存在时进行的操作
			if(IsExist)
			{
				ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
				try
				{
					ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
					#region 为WebServiceExpendable设置路径
					string TheUrl = WebServiceExpendableString.Url;
					ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
					WebServiceExpendableString.Url = TheUrl;
					#endregion

					if(WebServiceExpendableString.DeleteExpendable(UserInfoString,ExpendableID, ref ErrorMessage))
					{
						// Removing the same index from the table and from ExpendableDetail keeps
						// each detail object paired with its row.
						ExpendableListDS.Tables[0].Rows.RemoveAt(ListIndex);
						ExpendableDetail.RemoveAt(ListIndex);
						RowCount = ExpendableListDS.Tables[0].Rows.Count;
						Flag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0804200413。删除领用单失败。\n";
					}
				}
				catch(System.Exception error)
				{
					ErrorMessage +=error.Message;
					ErrorMessage += "错误代码：0804200414。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0804200415。该领用单不存在。\n";
			}
			#endregion
			return Flag;
		}
		#endregion

		#region 设置UserInfoString
		/// <summary>
		///设置用户信息
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			UserInfoString = UIS;
		}
		#endregion

		#region 设置ServerAddress
		/// <summary>
		///设置服务器地址
		/// </summary>
		public void SetServerAddress(string SA)
		{
			ServerAddress = SA;
		}
		#endregion

		#region 装载全部数据
		/// <summary>
		/// 装载全部数据
		///</summary>
		public bool LoadAllData(DateTime FromDate,DateTime BeforeDate,ref DataSet DS, ref string ErrorMessage)
		{
			// Results go into the caller's DataSet; this object's list, Loaded flag and dates stay
			// as they were.
			bool Flag = false;
			
			try
			{
				ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
				#region 为WebServiceExpendable设置路径
				string TheUrl = WebServiceExpendableString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceExpendableString.Url = TheUrl;
				#endregion
				WebServiceExpendableString.Credentials = System.Net.CredentialCache.DefaultCredentials;

				DS.Clear();
				DS.Merge(WebServiceExpendableString.GetExpendableAllDataList(UserInfoString,FromDate,BeforeDate,ref ErrorMessage));

				// As in Load, success depends on the caller passing in an empty ErrorMessage.
				if(ErrorMessage=="")
				{
					Flag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0512131810。装载领用单基本信息失败。\n";
				}
			}
			catch(System.Exception error)
			{
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0512131811。装载领用单基本信息失败。\n";
			}

			return Flag;
		}
		#endregion

	}
}
