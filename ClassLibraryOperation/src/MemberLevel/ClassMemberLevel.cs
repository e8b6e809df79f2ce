/*
 * Caches the member-level list from a web service in MemberLevelListDS and keeps it in step with
 * server-side inserts, deletes, renames and reordering. Load fetches once and then reuses the
 * cache until Loaded is cleared. MoveUp and MoveDown clear Loaded instead of reordering rows
 * locally. Add, Delete and Update call the service first and change the cached table only when it
 * reports success. The lookups and FillComboBox read only the first RowCount rows, so Load should
 * have succeeded before they are used.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using ClassLibraryCommon;

namespace ClassLibraryOperation.MemberLevel
{
	public class ClassMemberLevel
	{
		private string ServerAddress="";
		private string UserInfoString="";
		public DataSet MemberLevelListDS=new DataSet();
		public int RowCount=0;
		public bool Loaded=false;
		public ClassMemberLevel(ClassSystemParameter SystemParameter)
		{
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

		/// <summary>
		/// Returns the cached list whenever Loaded is set, however old it is. Otherwise it clears
		/// and refetches, and counts success only if ErrorMessage is still empty afterwards, so
		/// callers must pass it in empty.
		/// </summary>
		public bool Load(ref string ErrorMessage)
		{
			bool returnValue=false;
			if(Loaded==true)
			{
				returnValue=true;
			}
			else
			{
				try
				{
					WebServiceMemberLevel.WebServiceMemberLevel MyWebServiceMemberLevel=new WebServiceMemberLevel.WebServiceMemberLevel();
					string MyUrl=MyWebServiceMemberLevel.Url;
					ClassData.SetUrl(ref MyUrl,ServerAddress);
					MyWebServiceMemberLevel.Url=MyUrl;
					MyWebServiceMemberLevel.Credentials=System.Net.CredentialCache.DefaultCredentials;

					MemberLevelListDS.Clear();
					RowCount=0;
					MemberLevelListDS.Merge(MyWebServiceMemberLevel.GetMemberLevel(UserInfoString,ref ErrorMessage));
					if(ErrorMessage=="")
					{
						RowCount=MemberLevelListDS.Tables[0].Rows.Count;
						Loaded=true;
						returnValue=true;
					}
					else
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0701161746。装载会员级别信息失败。\n";
					}
				}
				catch(Exception exp)
				{
					Loaded=false;
					ErrorMessage=ErrorMessage+exp.Message;
					ErrorMessage=ErrorMessage+"错误代码：0701161747。连接数据库失败。\n";
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Needs a prior successful Load, because after the server insert the new row is appended
		/// to Tables[0] and RowCount is refreshed from it.
		/// </summary>
		public bool Add(int MemberLevel,string MemberLevelName,decimal Integral, decimal IntegralRate, string Memo,ref string ErrorMessage)
		{
			bool returnValue=false;
			ClassLibraryUserInfo.ClassUserInfo TempClassUserInfo=new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
			try
			{
				WebServiceMemberLevel.WebServiceMemberLevel MyWebServiceMemberLevel=new WebServiceMemberLevel.WebServiceMemberLevel();
				string MyUrl=MyWebServiceMemberLevel.Url;
				ClassData.SetUrl(ref MyUrl,ServerAddress);
				MyWebServiceMemberLevel.Url=MyUrl;
				if(MyWebServiceMemberLevel.InsertMemberLevel(UserInfoString,MemberLevel,MemberLevelName,Integral,IntegralRate,Memo,ref ErrorMessage))
				{
					DataRow MyNewRow=MemberLevelListDS.Tables[0].NewRow();
					MyNewRow["用户编号"]=TempClassUserInfo.UserID;
					MyNewRow["等级值"]=MemberLevel;
					MyNewRow["等级名称"]=MemberLevelName;
					MyNewRow["积分线"]=Integral;
					MyNewRow["积分比例"]=IntegralRate;
					MyNewRow["说明"]=Memo;
					MemberLevelListDS.Tables[0].Rows.Add(MyNewRow);
					RowCount=MemberLevelListDS.Tables[0].Rows.Count;			
					returnValue=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701161856。新增会员级别信息失败。\n";
				}
			}
			catch(Exception exp)
			{
				ErrorMessage=ErrorMessage+exp;
				ErrorMessage=ErrorMessage+"错误代码：0701161857。连接服务器失败。\n";
			}
			return returnValue;
			
		}

		
		/// <summary>
		/// Item 0 is always the placeholder, so combo index i+1 maps to row i of the level table.
		/// </summary>
		public void FillComboBox(ref ComboBox CB)
		{
			CB.Items.Clear();
			CB.BeginUpdate();
			CB.Items.Add("- 请选择 -");
			for(int i=0;i<RowCount;i++)
			{
				string str=MemberLevelListDS.Tables[0].Rows[i]["等级名称"].ToString();
				CB.Items.Add(str);
			}
			CB.EndUpdate();
		}

		/// <summary>
		/// FillMode 1 and 2 add one leading item, 3 adds two, and any other value adds none. The
		/// level rows therefore start at combo index 1, 1, 2 or 0 respectively.
		/// </summary>
		public void FillComboBox(ref ComboBox CB,int FillMode)
		{
			CB.Items.Clear();
			CB.BeginUpdate();
			switch(FillMode)
			{
				case 1:
				CB.Items.Add("- 请选择 -");
				break;
				case 2:
				CB.Items.Add("- 请输入或选择 -");
				break;
				case 3:
				CB.Items.Add("- 请选择 -");
				CB.Items.Add("无等级");
				break;
				default:
				break;
			}
			for(int i=0;i<RowCount;i++)
			{
				string str=MemberLevelListDS.Tables[0].Rows[i]["等级名称"].ToString();
				CB.Items.Add(str);
			}
			CB.EndUpdate();
		}

        /// <summary>
        /// Checks the cache only, case-insensitively; the server is not asked.
        /// </summary>
        public bool MemberLevelNameExist(string MemberLevelName)
        {
            bool returnValue = false;
            for (int i = 0; i < RowCount; i++)
            {
                if (this.MemberLevelListDS.Tables[0].Rows[i]["等级名称"].ToString().ToUpper() == MemberLevelName.ToUpper())
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }

		/// <summary>
		/// Finds the level by exact, case-sensitive name before calling the server, so a name that
		/// differs only in case is reported as not existing.
		/// </summary>
		public bool Delete(string MemberLevelName,ref string ErrorMessage)
		{			
			bool returnValue=false;
			int RowIndex=-1;
			bool Exist=false;
			for(int i=0;i<RowCount;i++)
			{
				if(MemberLevelListDS.Tables[0].Rows[i]["等级名称"].ToString()==MemberLevelName)
				{
					RowIndex=i;
					Exist=true;
					break;
				}
			}
			if(Exist==true)
			{
				try
				{
					WebServiceMemberLevel.WebServiceMemberLevel MyWebServiceMemberLevel=new WebServiceMemberLevel.WebServiceMemberLevel();
					string MyUrl=MyWebServiceMemberLevel.Url;
					ClassData.SetUrl(ref MyUrl,ServerAddress);
					MyWebServiceMemberLevel.Url=MyUrl;
					if(MyWebServiceMemberLevel.DeleteMemberLevel(UserInfoString,MemberLevelName,ref ErrorMessage))
					{
						MemberLevelListDS.Tables[0].Rows.RemoveAt(RowIndex);
						RowCount=MemberLevelListDS.Tables[0].Rows.Count;
						// Renumbers 等级值 to match row positions after the removal. For example,
						// values 0,1,2 with row 1 deleted become 0,1. This changes only the cached
						// rows, which MoveUp and MoveDown later look up by this value.
						for(int i=0;i<RowCount;i++)
						{
							MemberLevelListDS.Tables[0].Rows[i]["等级值"]=i;
						}
						returnValue=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0701171603。删除会员级别基本信息失败。\n";
					}
				}
				catch(Exception exp)
				{
					ErrorMessage=ErrorMessage+exp;
					ErrorMessage=ErrorMessage+"错误代码：0701171604。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0701171605。该会员级别基本信息不存在。\n";
			}
			return returnValue;
		}

		/// <summary>
		/// Finds the row by old name, case-insensitively. After the server update it renames the
		/// row and replaces its Integral, IntegralRate and Memo values, while 等级值 stays unchanged.
		/// </summary>
		public bool Update(string OldMemberLevel, string MemberLevel,decimal Integral, decimal IntegralRate, string Memo,ref string ErrorMessage)
		{			
			bool returnValue=false;
			bool Exist=false;
			int RowIndex=-1;
			for(int i=0;i<RowCount;i++)
			{
				if(MemberLevelListDS.Tables[0].Rows[i]["等级名称"].ToString().ToUpper()==OldMemberLevel.ToUpper())
				{
					RowIndex=i;
					Exist=true;
					break;
				}
			}
			if(Exist==true)
			{
				try
				{
					WebServiceMemberLevel.WebServiceMemberLevel MyWebServiceMemberLevel=new WebServiceMemberLevel.WebServiceMemberLevel();
					string MyUrl=MyWebServiceMemberLevel.Url;
					ClassData.SetUrl(ref MyUrl,ServerAddress);
					MyWebServiceMemberLevel.Url=MyUrl;
					if(MyWebServiceMemberLevel.UpdateMemberLevel(UserInfoString,OldMemberLevel,MemberLevel,Integral,IntegralRate,Memo,ref ErrorMessage))
					{
						MemberLevelListDS.Tables[0].Rows[RowIndex]["等级名称"]=MemberLevel;
						MemberLevelListDS.Tables[0].Rows[RowIndex]["积分线"]=Integral;
						MemberLevelListDS.Tables[0].Rows[RowIndex]["积分比例"]=IntegralRate;
						MemberLevelListDS.Tables[0].Rows[RowIndex]["说明"]=Memo;
						returnValue=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0701171600。更新会员级别基本信息失败。\n";
					}
				}
				catch(Exception exp)
				{
					ErrorMessage=ErrorMessage+exp;
					ErrorMessage=ErrorMessage+"错误代码：0701171601。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0701171602。该会员级别基本信息不存在。\n";
			}
			return returnValue;
		}

		/// <summary>
		/// Level 0 is not moved because it is already first. The level is looked up by its 等级值, and
		/// after the server moves it the cache is marked stale rather than reordered, so the caller
		/// must Load again to see the new order.
		/// </summary>
		public bool MoveUp(int Level, ref string ErrorMessage)
		{			
			bool returnValue=false;
			if (Level>0)
			{
				bool Exist=false;
				for(int i=0;i<RowCount;i++)
				{
					if( int.Parse (MemberLevelListDS.Tables[0].Rows[i]["等级值"].ToString()) ==Level)					
					{
						Exist=true;
						break;
					}
				}
				if(Exist==true)
				{
					try
					{
						WebServiceMemberLevel.WebServiceMemberLevel MyWebServiceMemberLevel=new WebServiceMemberLevel.WebServiceMemberLevel();
						string MyUrl=MyWebServiceMemberLevel.Url;
						ClassData.SetUrl(ref MyUrl,ServerAddress);
						MyWebServiceMemberLevel.Url=MyUrl;
						if(MyWebServiceMemberLevel.MoveUp(UserInfoString,Level,ref ErrorMessage))
						{
							Loaded =false ;
							returnValue=true;
						}
						else
						{
							ErrorMessage=ErrorMessage+"错误代码：0701171600。更新会员级别基本信息失败。\n";
						}
					}
					catch(Exception exp)
					{
						ErrorMessage=ErrorMessage+exp;
						ErrorMessage=ErrorMessage+"错误代码：0701171601。连接服务器失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701171602。该会员级别基本信息不存在。\n";
				}
			}
			return returnValue;
		}

		public bool MoveDown(int Level, ref string ErrorMessage)
		{			
			bool returnValue=false;
			// Reads Tables[0] outside the try, so a loaded table must exist. The last row's level
			// (count minus one) cannot move down.
			if (Level< MemberLevelListDS.Tables[0].Rows.Count-1)
			{
				bool Exist=false;
				for(int i=0;i<RowCount;i++)
				{
					if( int.Parse (MemberLevelListDS.Tables[0].Rows[i]["等级值"].ToString()) ==Level)					
					{
						Exist=true;
						break;
					}
				}
				if(Exist==true)
				{
					try
					{
						WebServiceMemberLevel.WebServiceMemberLevel MyWebServiceMemberLevel=new WebServiceMemberLevel.WebServiceMemberLevel();
						string MyUrl=MyWebServiceMemberLevel.Url;
						ClassData.SetUrl(ref MyUrl,ServerAddress);
						MyWebServiceMemberLevel.Url=MyUrl;
						if(MyWebServiceMemberLevel.MoveDown(UserInfoString,Level,ref ErrorMessage))
						{
							Loaded =false ;
							returnValue=true;
						}
						else
						{
							ErrorMessage=ErrorMessage+"错误代码：0701181501。更新会员级别基本信息失败。\n";
						}
					}
					catch(Exception exp)
					{
						ErrorMessage=ErrorMessage+exp;
						ErrorMessage=ErrorMessage+"错误代码：0701181502。连接服务器失败。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0701181503。该会员级别基本信息不存在。\n";
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Takes effect on later service calls; Loaded and the cached rows are kept.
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
