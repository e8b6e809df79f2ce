/*
 * Caches the line items of one expendable requisition, identified by the number given to Init, and
 * edits them through a web service. Load fetches the lines once into table 0 of
 * ExpendableDetailListDS; Add, Update and Delete call the service first and then change the cached
 * table to match. Line numbers are treated as running from 1 to RowCount without gaps:
 * GetNewNumber and NumberExist rely on that, and Delete renumbers the remaining rows to keep it.
 */
using System;
using System.Data;

namespace ClassLibraryOperation.Expendable
{
	/// <summary>
	///领用单详细信息资料类：
	/// </summary>
	public class ClassExpendableDetail
	{
		public ClassExpendableDetail()
		{
		}
		private string ServerAddress="";
		private string UserInfoString="";
		/// <summary>
		/// Set only through Init, which must run before Load or any edit so that the service calls
		/// target the right requisition.
		/// </summary>
		private string ExpendableID="";

		public bool Loaded = false;
		public int RowCount = 0;
		public DataSet  ExpendableDetailListDS = new DataSet();

		public void Init(string SA,string UIS,string SID)
		{
			ServerAddress = SA;
			UserInfoString = UIS;
			ExpendableID = SID;
		}

		#region 装载领用单详细信息记录
		/// <summary>
		/// 装载领用单详细信息记录
		/// </summary>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true 装载领用单详细信息成功, false 装载领用单详细信息失败</returns>
		public bool Load(ref string ErrorMessage)
		{
			bool Flag = false;
			// Nothing in this class resets Loaded after a successful load, so every later call
			// returns the cached lines without a server call.
			if(Loaded)
			{
				Flag = true;
				return Flag;
			}
			
			
			try
			{
				ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
				#region 为WebServiceExpendable设置路径
				string TheUrl = WebServiceExpendableString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceExpendableString.Url = TheUrl;
				#endregion
				WebServiceExpendableString.Credentials = System.Net.CredentialCache.DefaultCredentials;

				// Clear keeps the schema of table 0 while dropping its rows; success below again
				// depends on the caller passing an empty ErrorMessage.
				ExpendableDetailListDS.Clear();
				RowCount = 0;
				ExpendableDetailListDS.Merge(WebServiceExpendableString.GetExpendableDetailList(UserInfoString,ExpendableID,ref ErrorMessage));

				if(ErrorMessage=="")
				{
					RowCount = ExpendableDetailListDS.Tables[0].Rows.Count;
					Loaded = true;
					Flag = true;
				}
				else
				{
					Loaded = false;
					ErrorMessage += "错误代码：0804220700。装载领用单详细信息失败。\n";
				}
			}
			catch(System.Exception error)
			{
				Loaded = false;
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0804220701。连接服务器失败。\n";
			}

			return Flag;
		}
		#endregion

		#region 获得新的序号
		/// <summary>
		/// 获得新的编号
		/// </summary>
		public int GetNewNumber()
		{
			// The next number is the row count plus one; with three lines numbered 1 to 3 it
			// returns 4.
			int New = ExpendableDetailListDS.Tables[0].Rows.Count + 1;
			return New;
		}
		#endregion

		#region 序号是否重复
		/// <summary>
		/// 序号是否重复
		///</summary>
		public bool NumberExist(int Number)
		{
			// The check uses only RowCount and the gap-free numbering: with RowCount 3, numbers 1
			// to 3 count as taken while 0 and 4 do not.
			return Number >= 1 && Number <= RowCount;
		}
		#endregion

		#region 添加领用单详细信息记录
		/// <summary>
		/// 添加领用单详细信息记录
		///</summary>
		public bool Add(int Number,string merchandiseID,string merchandiseName,string Unit,decimal Amount,ref string ErrorMessage)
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

				// Number is sent to the service as given, with no local check against existing
				// lines.
				if(WebServiceExpendableString.InsertExpendableDetail(UserInfoString,ExpendableID,Number,merchandiseID,merchandiseName,Unit,Amount,ref ErrorMessage))
				{
					// Table 0 exists only after a Load has merged a result; before that this line
					// throws and the catch reports it.
					DataRow NewRow = ExpendableDetailListDS.Tables[0].NewRow();
					NewRow["用户编号"] = UserInfo.UserID;
					NewRow["领用单编号"] = ExpendableID;
					NewRow["单内序号"] = Number;
					NewRow["商品内码"] = merchandiseID;
					NewRow["商品名称"] = merchandiseName;
					NewRow["计量单位"] = Unit;
					NewRow["领用数量"] = Amount;
					ExpendableDetailListDS.Tables[0].Rows.Add(NewRow);
					RowCount = ExpendableDetailListDS.Tables[0].Rows.Count;
					Flag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0804220702。新增领用单详细信息失败。\n";
				}
			}
			catch(System.Exception error)
			{
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0804220703。连接服务器失败。\n";
			}
			return Flag;
		}
		#endregion

		#region 修改领用单详细信息记录
		/// <summary>
		/// 修改领用单详细信息记录
		///</summary>
		public bool Update(int Number,string merchandiseID,string merchandiseName,string Unit,decimal Amount,ref string ErrorMessage)
		{
			bool Flag = false;
			bool IsExist = false;
			ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

			int ListIndex = 0;
			// Rows are matched by comparing the line-number cell and Number as strings; with no
			// match the loop leaves ListIndex equal to RowCount, but IsExist stays false so it is
			// not used.
			for(ListIndex=0;ListIndex<RowCount;ListIndex++)
			{
				if(ExpendableDetailListDS.Tables[0].Rows[ListIndex]["单内序号"].ToString() == Number.ToString() )
				{
					IsExist = true;
					break;
				}
			}

			if(IsExist)
			{
				try
				{
					ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable  WebServiceExpendableString = new ClassLibraryOperation.WebServiceExpendable.WebServiceExpendable();
					#region 为WebServiceExpendable设置路径
					string TheUrl = WebServiceExpendableString.Url;
					ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
					WebServiceExpendableString.Url = TheUrl;
					#endregion

					if(WebServiceExpendableString.UpdateExpendableDetail(UserInfoString,ExpendableID,Number,merchandiseID,merchandiseName,Unit,Amount,ref ErrorMessage))
					{
						// The line-number column is not rewritten, so an updated line keeps its
						// position.
						ExpendableDetailListDS.Tables[0].Rows[ListIndex]["用户编号"] = UserInfo.UserID;
						ExpendableDetailListDS.Tables[0].Rows[ListIndex]["领用单编号"] = ExpendableID;
						ExpendableDetailListDS.Tables[0].Rows[ListIndex]["商品内码"] = merchandiseID;
						ExpendableDetailListDS.Tables[0].Rows[ListIndex]["商品名称"] = merchandiseName;
						ExpendableDetailListDS.Tables[0].Rows[ListIndex]["计量单位"]  = Unit;
						ExpendableDetailListDS.Tables[0].Rows[ListIndex]["领用数量"] = Amount;
						Flag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0804220704。更新领用单详细信息失败。\n";
					}
				}
				catch(System.Exception error)
				{
					// The whole exception text is appended here, not only its message.
					ErrorMessage +=error;
					ErrorMessage += "错误代码：0804220705。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0804220706。该领用单详细信息不存在。\n";
			}
			return Flag;
		}
		#endregion
	
		#region 删除 领用单详细信息记录
		/// <summary>
		/// 删除 领用单详细信息记录
		///</summary>
		public bool Delete(int  Number,ref string ErrorMessage)
		{
			bool Flag = false;
			bool IsExist = false;
			int ListIndex = 0;
			for(int Index=0;Index<RowCount;Index++)
			{
				// int.Parse sits outside the try block, so a cell that is not an integer throws
				// straight to the caller.
				if(int.Parse(ExpendableDetailListDS.Tables[0].Rows[Index]["单内序号"].ToString()) == Number)
				{
					IsExist = true;
					ListIndex = Index;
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

					if(WebServiceExpendableString.DeleteExpendableDetail(UserInfoString,ExpendableID,Number, ref ErrorMessage))
					{
						ExpendableDetailListDS.Tables[0].Rows.RemoveAt(ListIndex);
						// Exactly one row was removed, so decrementing keeps RowCount equal to the
						// table's row count.
						RowCount --;
						if(RowCount>0)
						{
							for(int Index=0;Index<RowCount;Index++)
							{
								ExpendableDetailListDS.Tables[0].Rows[Index]["单内序号"] = Index+1;
							}
						}

						Flag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0804220707。删除领用单详细信息失败。\n";
					}
				}
				catch(System.Exception error)
				{
					ErrorMessage +=error.Message;
					ErrorMessage += "错误代码：0804220708。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0804220709。该项目不存在。\n";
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
	}
}
