/*
 * Caches the line items of one member present order, identified by the number given to Init, and
 * edits them through a web service. Load fetches the lines once into table 0 of
 * MemberPresentDetailListDS; Add, Update and Delete call the service first and change the cached
 * table only when it returns true. Each line carries a per-item points value and a quantity, from
 * which TotalMoney and TotalUseIntegral sum rounded line products. Line numbers are kept as a
 * gap-free run from 1 to RowCount, which GetNewNumber and NumberExist depend on and Delete
 * restores after a removal.
 */
using System;
using System.Data;

namespace ClassLibraryOperation.Member
{
	/// <summary>
	///会员赠品单详细信息资料类：
	/// </summary>
	public class ClassMemberPresentDetail
	{
		public ClassMemberPresentDetail()
		{
		}
		private string ServerAddress="";
		private string UserInfoString="";
		/// <summary>
		/// Set only by Init, which has to run before Load or any edit so that service calls refer
		/// to the right present order.
		/// </summary>
		private string MemberPresentID="";

		public bool Loaded = false;
		public int RowCount = 0;
		public DataSet  MemberPresentDetailListDS = new DataSet();

		public void Init(string SA,string UIS,string SID)
		{
			ServerAddress = SA;
			UserInfoString = UIS;
			MemberPresentID = SID;
		}

		#region 装载会员赠品单详细信息记录
		/// <summary>
		/// 装载会员赠品单详细信息记录
		/// </summary>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true 装载会员赠品单详细信息成功, false 装载会员赠品单详细信息失败</returns>
		public bool Load(ref string ErrorMessage)
		{
			bool Flag = false;
			// After one successful load the cached lines are returned on every call; only a failed
			// load leaves Loaded false.
			if(Loaded)
			{
				Flag = true;
				return Flag;
			}
			
			
			try
			{
				ClassLibraryOperation.WebServiceMemberPresent.WebServiceMemberPresent  WebServiceMemberPresentString = new ClassLibraryOperation.WebServiceMemberPresent.WebServiceMemberPresent();
				#region 为WebServiceMemberPresent设置路径
				string TheUrl = WebServiceMemberPresentString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceMemberPresentString.Url = TheUrl;
				#endregion
				WebServiceMemberPresentString.Credentials = System.Net.CredentialCache.DefaultCredentials;

				MemberPresentDetailListDS.Clear();
				RowCount = 0;
				MemberPresentDetailListDS.Merge(WebServiceMemberPresentString.GetMemberPresentDetailList(UserInfoString,MemberPresentID,ref ErrorMessage));

				// The result is trusted only when ErrorMessage is still empty, so the caller must
				// pass in an empty string.
				if(ErrorMessage=="")
				{
					RowCount = MemberPresentDetailListDS.Tables[0].Rows.Count;
					Loaded = true;
					Flag = true;
				}
				else
				{
					Loaded = false;
					ErrorMessage += "错误代码：0508220700。装载赠品单详细信息失败。\n";
				}
			}
			catch(System.Exception error)
			{
				Loaded = false;
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0508220701。连接服务器失败。\n";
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
			// Returns the row count plus one; with two lines it returns 3.
			int New = MemberPresentDetailListDS.Tables[0].Rows.Count + 1;
			return New;
		}
		#endregion

		#region 序号是否重复
		/// <summary>
		/// 序号是否重复
		///</summary>
		public bool NumberExist(int Number)
		{
			// Relies on gap-free numbering rather than reading the table: with RowCount 2, numbers
			// 1 and 2 exist and 3 does not.
			return Number >= 1 && Number <= RowCount;
		}
		#endregion

		#region 添加会员赠品单详细信息记录
		/// <summary>
		/// 添加会员赠品单详细信息记录
		///</summary>
		public bool Add(int Number,string merchandiseID,string MerchandiseName,string Unit,decimal UseIntegralPrice,decimal Amount,decimal TotalIntegral,ref string ErrorMessage)
		{
			bool Flag = false;
			ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

			try
			{
				ClassLibraryOperation.WebServiceMemberPresent.WebServiceMemberPresent  WebServiceMemberPresentString = new ClassLibraryOperation.WebServiceMemberPresent.WebServiceMemberPresent();
				#region 为WebServiceMemberPresent设置路径
				string TheUrl = WebServiceMemberPresentString.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
				WebServiceMemberPresentString.Url = TheUrl;
				#endregion

				// All three numeric values, including the subtotal, are sent and stored exactly as
				// passed; nothing here derives the subtotal from price and quantity.
				if(WebServiceMemberPresentString.InsertMemberPresentDetail(UserInfoString,MemberPresentID,Number,merchandiseID,MerchandiseName,Unit,UseIntegralPrice,Amount,TotalIntegral,   ref ErrorMessage))
				{
					// Table 0 exists only after a Load has merged a result; on an unloaded object
					// this throws and the catch reports it.
					DataRow NewRow = MemberPresentDetailListDS.Tables[0].NewRow();
					NewRow["用户编号"] = UserInfo.UserID;
					NewRow["赠品单编号"] = MemberPresentID;
					NewRow["单内序号"] = Number;
					NewRow["商品内码"] = merchandiseID;
					NewRow["商品名称"] = MerchandiseName;
					NewRow["计量单位"] = Unit;
                    NewRow["单品抵扣积分"] = UseIntegralPrice;
					NewRow["数量"] = Amount;
                    NewRow["抵扣积分小计"] = TotalIntegral;
					MemberPresentDetailListDS.Tables[0].Rows.Add(NewRow);
					RowCount = MemberPresentDetailListDS.Tables[0].Rows.Count;
					Flag = true;
				}
				else
				{
					ErrorMessage += "错误代码：0704021517。新增赠品单详细信息失败。\n";
				}
			}
			catch(System.Exception error)
			{
				ErrorMessage +=error.Message;
				ErrorMessage += "错误代码：0704021518。连接服务器失败。\n";
			}
			return Flag;
		}
		#endregion

		#region 修改会员赠品单详细信息记录
		/// <summary>
		/// 修改会员赠品单详细信息记录
		///</summary>
		public bool Update(int Number,string merchandiseID,string MerchandiseName,string Unit,decimal UseIntegralPrice,decimal Amount,decimal TotalIntegral,ref string ErrorMessage)
		{
			bool Flag = false;
			bool IsExist = false;
			ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

			int ListIndex = 0;
			for(ListIndex=0;ListIndex<RowCount;ListIndex++)
			{
				// Lines are matched on the string form of the line number; the matched row keeps
				// its number, and the other columns are replaced after the service call succeeds.
				if(MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["单内序号"].ToString() == Number.ToString() )
				{
					IsExist = true;
					break;
				}
			}

			if(IsExist)
			{
				try
				{
					ClassLibraryOperation.WebServiceMemberPresent.WebServiceMemberPresent  WebServiceMemberPresentString = new ClassLibraryOperation.WebServiceMemberPresent.WebServiceMemberPresent();
					#region 为WebServiceMemberPresent设置路径
					string TheUrl = WebServiceMemberPresentString.Url;
					ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
					WebServiceMemberPresentString.Url = TheUrl;
					#endregion

					if(WebServiceMemberPresentString.UpdateMemberPresentDetail(UserInfoString,MemberPresentID,Number,merchandiseID,MerchandiseName,Unit,UseIntegralPrice,Amount,TotalIntegral,   ref ErrorMessage))
					{
						MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["用户编号"] = UserInfo.UserID;
						MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["赠品单编号"] = MemberPresentID;
						MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["商品内码"] = merchandiseID;
						MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["商品名称"] = MerchandiseName;
						MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["计量单位"]  = Unit;
						MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["单品抵扣积分"] = UseIntegralPrice;
						MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["数量"] = Amount;
                        MemberPresentDetailListDS.Tables[0].Rows[ListIndex]["抵扣积分小计"] = TotalIntegral;
						Flag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0704021520。更新赠品单详细信息失败。\n";
					}
				}
				catch(System.Exception error)
				{
					// The whole exception text is appended here, not only its message.
					ErrorMessage +=error;
					ErrorMessage += "错误代码：0704021521。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0704021522。该赠品单详细信息不存在。\n";
			}
			return Flag;
		}
		#endregion
	
		#region 统计总额
		/// <summary>
		/// 统计会员赠品单总额
		///</summary>
		public decimal TotalMoney() 
		{
            // Each line's points value times quantity is rounded to two places before summing: two
            // lines of 0.333 × 1 give 0.33 + 0.33 = 0.66, not 0.67.
            decimal Total=0;

			for(int RowIndex=0;RowIndex<RowCount;RowIndex++)
			{
                decimal UseIntegralPrice = decimal.Parse(MemberPresentDetailListDS.Tables[0].Rows[RowIndex]["单品抵扣积分"].ToString());
				decimal Amount = decimal.Parse(MemberPresentDetailListDS.Tables[0].Rows[RowIndex]["数量"].ToString());
				// Math.Round on decimals rounds halves to even by default, so 1.005 becomes 1.00
				// while 1.015 becomes 1.02.
				Total = Total + (Math.Round((UseIntegralPrice * Amount),2));
			}

			return Total;
		}
		#endregion

		#region 删除 会员赠品单详细信息记录
		/// <summary>
		/// 删除 会员赠品单详细信息记录
		///</summary>
		public bool Delete(int  Number,ref string ErrorMessage)
		{
			bool Flag = false;
			bool IsExist = false;
			int ListIndex = 0;
			for(int Index=0;Index<RowCount;Index++)
			{
				// int.Parse is outside the try block, so a non-integer line-number cell throws to
				// the caller.
				if(int.Parse(MemberPresentDetailListDS.Tables[0].Rows[Index]["单内序号"].ToString()) == Number)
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
					ClassLibraryOperation.WebServiceMemberPresent.WebServiceMemberPresent  WebServiceMemberPresentString = new ClassLibraryOperation.WebServiceMemberPresent.WebServiceMemberPresent();
					#region 为WebServiceMemberPresent设置路径
					string TheUrl = WebServiceMemberPresentString.Url;
					ClassLibraryCommon.ClassData.SetUrl(ref TheUrl,ServerAddress);
					WebServiceMemberPresentString.Url = TheUrl;
					#endregion

					if(WebServiceMemberPresentString.DeleteMemberPresentDetail(UserInfoString,MemberPresentID,Number, ref ErrorMessage))
					{
						MemberPresentDetailListDS.Tables[0].Rows.RemoveAt(ListIndex);
						// One row was removed, so RowCount drops by one and stays equal to the
						// table's row count.
						RowCount --;
						if(RowCount>0)
						{
							for(int Index=0;Index<RowCount;Index++)
							{
								MemberPresentDetailListDS.Tables[0].Rows[Index]["单内序号"] = Index+1;
							}
						}

						Flag = true;
					}
					else
					{
						ErrorMessage += "错误代码：0508220707。删除赠品单详细信息失败。\n";
					}
				}
				catch(System.Exception error)
				{
					ErrorMessage +=error.Message;
					ErrorMessage += "错误代码：0508220708。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage += "错误代码：0508220709。该项目不存在。\n";
			}
			#endregion
			return Flag;
		}
		#endregion

		#region 统计总用积分
		/// <summary>
		/// 统计会员赠品单总用积分
		///</summary>
		public decimal TotalUseIntegral() 
		{
			#region 统计会员赠品单总用积分
			// Uses the same per-line formula as TotalMoney and does not read the stored subtotal
			// column.
			decimal Total=0;

			for(int RowIndex=0;RowIndex<RowCount;RowIndex++)
			{
                // An empty cell gives an empty string here, which decimal.Parse rejects with an
                // exception that this method does not catch.
                decimal UseIntegralPrice = decimal.Parse(MemberPresentDetailListDS.Tables[0].Rows[RowIndex]["单品抵扣积分"].ToString());
				decimal Amount = decimal.Parse(MemberPresentDetailListDS.Tables[0].Rows[RowIndex]["数量"].ToString());
				Total = Total + (Math.Round((UseIntegralPrice * Amount),2));
			}
			#endregion

			return Total;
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
