/*
 * Keeps a cache of one user's merchandise measurement units in a DataSet, loaded once from the
 * remote unit web service and then kept in step with it. Add, Update and Delete call the service
 * first and change the cached first table only when the service reports success, and they keep
 * RowCount equal to that table's row count. Load must succeed before the lookup, fill and write
 * methods are used, because they all read Tables[0]. The loadingUnitList flag lets a second caller
 * of Load wait for a load already under way instead of starting another. UpdateList and the
 * FillComboBox overloads move the cached unit names into WinForms combo boxes.
 */
using System;
using System.Net;
using System.Data;
using System.Windows.Forms;
using ClassLibraryOperation.MerchandiseUnit;

namespace ClassLibraryOperation
{
	/// <summary>
	/// 商品计量单位信息类
	/// </summary>
	public class ClassMerchandiseUnit
	{
		//用于远程访问的服务器地址
		private string ServerAddress = "";
		//用户信息（本系统中的唯一格式信素）
		private string UserInfoString = "";
		//装载完成状态
		public bool Loaded;
        /// <summary>
        /// Set while Load is fetching. A second Load call that sees it polls through
        /// GetUnitLoadState and does not touch the DataSet. It is volatile so the polling thread
        /// reads the current value.
        /// </summary>
        public volatile bool loadingUnitList;

        //所有当前用户下的商品计量单位
		public DataSet MerchandiseUnitListDS = new DataSet(); 

		//记录数
		public int RowCount;

		//构造函数
		public ClassMerchandiseUnit(ClassSystemParameter SystemParameter)
		{
			// Every service call reads these two values at call time, so SetServerAddress and
			// SetUserInfoString can replace them later.
			ServerAddress = SystemParameter.ServerAddress;
			UserInfoString = SystemParameter.UserInfoString;
		}

		/// <summary>
		/// Returns true at once when the units are already loaded. Otherwise it clears the cache,
		/// merges the service result and counts an empty ErrorMessage afterwards as success. The
		/// caller must therefore pass in an empty string: any text already in it makes a good fetch
		/// count as a failure.
		/// </summary>
		public bool Load(ref string ErrorMessage)
		{
			bool LoadReturn = false;
            if (loadingUnitList)
            {
                // Another Load is running, so this call only reports how that load ends.
                LoadReturn = GetUnitLoadState(ref ErrorMessage);
                return LoadReturn;
            }

            loadingUnitList = true;
            if (Loaded) { LoadReturn = true; }
            else
            {
                try
                {
                    ServiceMerchandiseUnit ClientServiceMerchandiseUnit
                        = new ServiceMerchandiseUnit();
                    // SetUrl rewrites the proxy's default URL against ServerAddress before any
                    // call. The same three steps open every service call in this class.
                    string StringTemp = ClientServiceMerchandiseUnit.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
                    ClientServiceMerchandiseUnit.Url = StringTemp;
                    ClientServiceMerchandiseUnit.Credentials = CredentialCache.DefaultCredentials;
                    // Clearing first keeps Merge from combining the old rows with the new result.
                    MerchandiseUnitListDS.Clear();
                    RowCount = 0;
                    MerchandiseUnitListDS.Merge(ClientServiceMerchandiseUnit.GetMerchandiseUnit(UserInfoString, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        // RowCount bounds every loop below, so it must be refreshed whenever the
                        // table changes.
                        RowCount = MerchandiseUnitListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        LoadReturn = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0503111732。装载商品计量单位信息失败。\n";
                    }
                }
                catch (Exception ExceptionC)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + ExceptionC.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0503111733。连接数据库失败。\n";
                }
            }
            // The flag is reset on every path, including the catch. If it stayed set, every later
            // Load would wait out the full polling time.
            loadingUnitList = false;
            return LoadReturn;
		}

        /// <summary>
        /// Polls once a second for at most 180 seconds. It returns true only if the running load
        /// clears the flag and Loaded is set. A failed load or a timeout both append the error text
        /// and return false.
        /// </summary>
        private bool GetUnitLoadState(ref string ErrorMessage)
        {
            bool LoadReturn = false;
            int waitSeconds = 180;
            for (int i = 0; i < waitSeconds; i++)
            {
                System.Threading.Thread.Sleep(1000);
                if (!this.loadingUnitList)
                {
                    if (this.Loaded)
                    {
                        LoadReturn = true;
                        break;
                    }
                    break;
                }
            }
            if (!LoadReturn)
            {
                ErrorMessage = ErrorMessage + "错误代码：0803060135。装载商品计量单位失败。\n";
            }
            return LoadReturn;
        }

		/// <summary>
		/// Inserts on the server first. Only on success does it append a row with the user ID
		/// parsed from the user info string, the unit and the memo, so the cache never holds a unit
		/// the server refused.
		/// </summary>
		public bool Add(string Unit, string Memo, ref string ErrorMessage)
		{
			bool AddReturn = false;
			ClassLibraryUserInfo.ClassUserInfo CUI =
				new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
			try
			{
				ServiceMerchandiseUnit ClientServiceMerchandiseUnit = new ServiceMerchandiseUnit();
				string StringTemp = ClientServiceMerchandiseUnit.Url;
				ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
				ClientServiceMerchandiseUnit.Url = StringTemp;
				if (ClientServiceMerchandiseUnit.InsertMerchandiseUnit(UserInfoString, Unit, Memo, 
                    ref ErrorMessage))
				{
					DataRow DR = MerchandiseUnitListDS.Tables[0].NewRow();
					DR["用户编号"] = CUI.UserID;
					DR["商品计量单位"] = Unit;
					DR["说明"] = Memo;
					MerchandiseUnitListDS.Tables[0].Rows.Add(DR);
					RowCount = MerchandiseUnitListDS.Tables[0].Rows.Count;
					AddReturn = true;
				}
				else
				{
					ErrorMessage = ErrorMessage + "错误代码：05031734。新增商品计量单位信息失败。\n";
				}
			}
			catch(Exception ExceptionC)
			{
                ErrorMessage = ErrorMessage + ExceptionC;
				ErrorMessage = ErrorMessage + "错误代码：0503111735。连接服务器失败。\n";
			}
			return AddReturn;
		}

		/// <summary>
		/// Blank text or either placeholder counts as success with no change. Otherwise a
		/// case-insensitive match against the items returns true; for example, typed "kg" matches
		/// the item "KG". A new unit is saved through Add with a fixed auto-added memo and only
		/// then appended to the box.
		/// </summary>
		public bool UpdateList(ref ComboBox CB, ref string ErrorMessage)
		{
			bool UpdateReturn = false;
			string CBContent1 = CB.Text.Trim();
			//查找该字符串是否已经存在
			bool Exist = false;
			int ListCount = CB.Items.Count;
			if (CBContent1 != "" && CBContent1 != "- 请选择 -" && CBContent1 != "- 请输入或选择 -")
			{
				for (int i = 0; i < ListCount; i = i + 1)
				{
					if (CB.Items[i].ToString().ToUpper() == CBContent1.ToUpper())
					{
						Exist = true;
						UpdateReturn = true;
						break;
					}
				}
				if (!Exist)
				{
					if (Add(CBContent1, "系统自动增加项目", ref ErrorMessage))
					{
						CB.Items.Add(CBContent1);
						UpdateReturn = true;
					}
					else
					{
						//说明插入服务器数据库中失败，ErrorMessage已在上层函数中设定
						ErrorMessage = ErrorMessage + "错误代码：0503140011。自动增加计量单位失败。\n";
					}
				}
			}
			else
			{
				UpdateReturn = true;
			}
			return UpdateReturn;
		}

		/// <summary>
		/// 填充商品行中计量单位列表
		/// </summary>
		/// <param name="CB">商品行中计量单位的ComboBox</param>
		public void FillComboBox(ref ComboBox CB)
		{
			// Rebuilds the list with one placeholder at index 0, followed by the RowCount cached
			// unit names in table order.
			CB.Items.Clear();
			CB.BeginUpdate();
			CB.Items.Add("- 请选择 -");
			for (int i = 0; i < RowCount; i = i + 1)
			{
				string TempStr = MerchandiseUnitListDS.Tables[0].Rows[i]["商品计量单位"].ToString();
				CB.Items.Add(TempStr);
			}
			CB.EndUpdate();
		}

		public void FillComboBox(ref ComboBox CB, int FillMode)
		{
			CB.Items.Clear();
			CB.BeginUpdate();
			// Modes 1 to 3 choose the leading placeholder. Mode 0, or any other value, adds none,
			// leaving only unit names.
			switch (FillMode)
			{
				case 1:
					CB.Items.Add("- 请选择 -");
					break;
				case 2:
					CB.Items.Add("- 请输入或选择 -");
					break;
				case 3:
					CB.Items.Add("- 保留原值 -");
					break;
				case 0:
					//自动填充的状态
					//不做任何操作
					break;
			}
			for (int i = 0; i < RowCount; i = i + 1)
			{
				string TempStr = MerchandiseUnitListDS.Tables[0].Rows[i]["商品计量单位"].ToString();
				CB.Items.Add(TempStr);
			}
			CB.EndUpdate();
		}

		/// <summary>
		/// Checks the cache only, case-insensitively, so the result reflects the last Load plus
		/// later local edits.
		/// </summary>
		public bool UnitNameExist(string UnitName)
		{
			bool bProperty = false;
			for (int i = 0; i < RowCount; i = i + 1)
			{
				if (MerchandiseUnitListDS.Tables[0].Rows[i]["商品计量单位"].ToString().ToUpper() == UnitName.ToUpper())
				{
					bProperty = true;
					break;
				}
			}
			return bProperty;
		}

		/// <summary>
		/// 删除商品计量单位基本信息
		/// </summary>
		public bool Delete(string ShortName, ref string ErrorMessage)
		{
			//初始状态为删除 -> 失败
			bool DeleteReturn = false;
			//内存中项目的序号 -1表示没有找到
			int ID = -1;
			bool bProperty = false;
			// This match is exact and case-sensitive, unlike the case-insensitive lookups in
			// Update and UnitNameExist.
			for (int i = 0; i < RowCount; i = i + 1)
			{
				if (MerchandiseUnitListDS.Tables[0].Rows[i]["商品计量单位"].ToString() == ShortName)
				{
					ID = i;
					bProperty = true;
					break;
				}
			}
			if (bProperty)
			{
				//先删除服务器端的项目 然后再修改本地项目
				try
				{
					ServiceMerchandiseUnit ClientServiceMerchandiseUnit =
						new ServiceMerchandiseUnit();
					string StringTemp = ClientServiceMerchandiseUnit.Url;
					ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
					ClientServiceMerchandiseUnit.Url = StringTemp;
                    if (ClientServiceMerchandiseUnit.DeleteMerchandiseUnit(UserInfoString, ShortName, 
                        ref ErrorMessage))
					{
						//删除本地内存中的相应项目
						MerchandiseUnitListDS.Tables[0].Rows.RemoveAt(ID);
						// Recounting after the removal keeps later loops within range.
						RowCount = MerchandiseUnitListDS.Tables[0].Rows.Count;
						DeleteReturn = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0503111824。删除商品计量单位基本信息失败。\n";
					}
				}
				catch(Exception ExceptionC)
				{
					ErrorMessage = ErrorMessage + ExceptionC;
					ErrorMessage = ErrorMessage + "错误代码：0503111825。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage = ErrorMessage + "错误代码：0503111826。该商品计量单位基本信息不存在。\n";
			}
			return DeleteReturn;
		}

		/// <summary>
		/// 修改商品计量单位基本信息
		/// </summary>
		/// <param name="OldMerchandiseUnit">修改前的商品计量单位</param>
		/// <param name="MerchandiseUnit">新商品计量单位</param>
		/// <param name="Memo">备注</param>
		/// <param name="ErrorMessage">错误信息</param>
		public bool Update(string OldMerchandiseUnit, string MerchandiseUnit, string Memo, ref string ErrorMessage)
		{
			//初始状态为修改 -> 失败
			bool UpdateReturn = false;
			//查找修改的项目是否存在
			bool bProperty = false;
			//内存中项目的序号 -1表示没有找到
			int ID = -1;
			// Finds the old name case-insensitively. On server success only the unit and memo
			// columns of the cached row change.
			for(int i = 0; i < RowCount; i = i + 1)
			{
				if(MerchandiseUnitListDS.Tables[0].Rows[i]["商品计量单位"].ToString().ToUpper() == OldMerchandiseUnit.ToUpper())
				{
					ID = i;
					bProperty = true;
					break;
				}
			}
			//存在
			if(bProperty)
			{
				//先修改服务器端的项目 然后再修改本地项目
				try
				{
					ServiceMerchandiseUnit ClientServiceMerchandiseUnit =
						new ServiceMerchandiseUnit();
					string StringTemp = ClientServiceMerchandiseUnit.Url;
					ClassLibraryCommon.ClassData.SetUrl(ref StringTemp, ServerAddress);
					ClientServiceMerchandiseUnit.Url = StringTemp;
					if (ClientServiceMerchandiseUnit.UpdateMerchandiseUnitInfo(UserInfoString, OldMerchandiseUnit, 
						MerchandiseUnit, Memo,ref ErrorMessage))
					{
						//修改本地内存中的相应项目
						//用户编号 不需要修改（未修改）
						MerchandiseUnitListDS.Tables[0].Rows[ID]["商品计量单位"] = MerchandiseUnit;
						MerchandiseUnitListDS.Tables[0].Rows[ID]["说明"] = Memo;
						UpdateReturn = true;
					}
					else
					{
						ErrorMessage = ErrorMessage + "错误代码：0503111834。更新商品计量单位基本信息失败。\n";
					}
				}
				catch(Exception ExceptionC)
				{
					ErrorMessage = ErrorMessage + ExceptionC;
					ErrorMessage = ErrorMessage + "错误代码：0503111835。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage = ErrorMessage + "错误代码：0503111836。该商品计量单位基本信息不存在。\n";
			}
			return UpdateReturn;
		}

		/// <summary>
		/// Does not reset Loaded, so Load keeps returning the units cached under the previous user
		/// string.
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			UserInfoString = UIS;
		}

		public void SetServerAddress(string SA)
		{
			ServerAddress = SA;
		}
	}
}
