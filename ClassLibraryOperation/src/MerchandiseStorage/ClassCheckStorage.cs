/*
 * Caches stock-check headers for one date range in table 0 of CheckStorageListDS. Alongside it,
 * CheckStorageDetail is an ArrayList holding one ClassCheckStorageDetail per header row in the
 * same order, so index i in both refers to the same stock check. Every call goes through the
 * ServiceCheckStorage proxy reached through the Model alias, pointed at ServerAddress before each
 * use. Load rebuilds both collections together, Add appends to both, and Delete removes the same
 * index from both, which keeps them aligned. Update and UpdateCheckStorageAccountState change
 * header rows only, while LoadAllData and LoadCheckStorageDetail return data to the caller without
 * touching the cache.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using Model = ClassLibraryOperation.CheckStorage;


namespace ClassLibraryOperation.MerchandiseStorage
{
	/// <summary>
	/// Summary concerning CheckStorage and CheckStoragedetail class.
	/// </summary>
	public class ClassCheckStorage 
	{
		public bool Loaded;
		public DateTime StartDate;
		public DateTime EndDate;
		public int RowCount;

		private string ServerAddress="";
		private string UserInfoString="";

		//Main sheet dataset variables
		public DataSet CheckStorageListDS = new DataSet();

		//CheckStorage detail
		public ArrayList CheckStorageDetail = new ArrayList();

		/// <summary>
		/// Constructor();
		/// </summary>
		public ClassCheckStorage(ClassSystemParameter SystemParameter)
		{
			// Server address and user info are copied once from the parameter object. The setters
			// below replace them later.
			ServerAddress=SystemParameter.ServerAddress;
			UserInfoString=SystemParameter.UserInfoString;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 装载盘点表基本信息数据集
		/// Name: Load
		/// Input parameter:
		/// [FromDate]开始日期
		/// [BeforeDate]结束日期
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
		{
			bool lOperationResult=false;
						
			// The cache is reused only when it is loaded for exactly this date range. Any other
			// range triggers a full reload of headers and detail objects.
			if(Loaded && StartDate==FromDate && EndDate==BeforeDate)
			{
				lOperationResult=true;
			}
			else			//重新装载
			{
				try
				{
					Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();
                    
                    string sjt = ws.Url;
                    ClassData.SetUrl(ref sjt, ServerAddress);
                    ws.Url = sjt;
                    // Sends the current process's default network credentials with the list
                    // request.
                    ws.Credentials=System.Net.CredentialCache.DefaultCredentials;
				
					CheckStorageListDS.Clear();
					RowCount=0;
					// The detail list is emptied together with the table, so a failed fetch leaves
					// no stale objects. It is cleared again below just before it is rebuilt.
					CheckStorageDetail.Clear();
					CheckStorageListDS.Merge(ws.GetCheckStorageList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
					
					// Success depends only on ErrorMessage staying empty, so the caller has to
					// pass in an empty string.
					if(ErrorMessage=="")
					{
						//获得总记录数
						RowCount=CheckStorageListDS.Tables[0].Rows.Count;
						CheckStorageDetail.Clear();
						if(RowCount>0)
						{
							// Builds one detail object per header row, in row order, from that
							// row's 盘点表编号 and 仓库 values. For example, three rows give elements 0
							// to 2 that match rows 0 to 2. When RowCount is 0 the list stays
							// empty.
							for(int i=0;i<RowCount;i++)
							{
								string CheckStorageID=CheckStorageListDS.Tables[0].Rows[i]["盘点表编号"].ToString();
								string Warehouse=CheckStorageListDS.Tables[0].Rows[i]["仓库"].ToString();
								ClassCheckStorageDetail NewCheckStorageDetailRow=new ClassCheckStorageDetail();
								// Each detail object receives the same server address and user
								// info as this class, so later changes made through the setters
								// here do not reach objects that already exist.
								NewCheckStorageDetailRow.Init(ServerAddress, UserInfoString, CheckStorageID,Warehouse);
								CheckStorageDetail.Add(NewCheckStorageDetailRow);
							}
						}
						Loaded =true;
						lOperationResult=true;
						// The range is stored only on success, which lets the cache test above
						// match only a completed load.
						StartDate=FromDate;
						EndDate=BeforeDate;
					}
					else
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0503121437。装载盘点表基本信息失败。\n";
					}
				}
				catch(Exception e)
				{
					Loaded=false;
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0503121438。装载盘点表基本信息失败。\n";
				}
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 新增盘点表基本信息
		/// Name: Add
		/// Input parameter:
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Add( string CheckStorageID, DateTime CheckStorageDate, string Catagory, string Warehouse, string Staff,
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);

			try
			{
				Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				if(ws.InsertCheckStorageBaseInfo(UserInfoString, 
					CheckStorageID, 
					CheckStorageDate,
					Catagory,
					Warehouse, 
					Staff, 
					ref ErrorMessage))
				{
					// The new header row is added locally with 记账状态 set to "否" after the server
					// insert succeeds. Table 0 must already exist from Load.
					DataRow NewRow=CheckStorageListDS.Tables[0].NewRow();
					NewRow["用户编号"]=lUserInfo.UserID;
					NewRow["盘点表编号"]=CheckStorageID;
					NewRow["盘点日期"]=CheckStorageDate;
					NewRow["业务类型"]=Catagory;
					NewRow["仓库"]=Warehouse;
					NewRow["经手人"]=Staff;
					NewRow["记账状态"]="否";
					CheckStorageListDS.Tables[0].Rows.Add(NewRow);
					RowCount=CheckStorageListDS.Tables[0].Rows.Count;

					// A matching detail object is appended straight after the row, so the new
					// header and its detail share the same index.
					ClassCheckStorageDetail CheckStorageDetailRow=new ClassCheckStorageDetail();
					CheckStorageDetailRow.Init(ServerAddress, UserInfoString, CheckStorageID,Warehouse);
					CheckStorageDetail.Add(CheckStorageDetailRow);
					lOperationResult=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0603281617。新增盘点表失败。\n";
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0603281618。连接服务器失败。\n";
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// Update code
		/// Name: Update
		/// Input parameter:
		/// [CheckStorageID]CheckStorage header ID
		/// [CheckStorageDate]
		/// [Type]
		/// [Vendor]
		/// [Money]
		/// [State]
		/// [PaiedMoney]
		/// [Account]
		/// [Staff]
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Update(string CheckStorageID, 
			DateTime CheckStorageDate,
			string Type,
			string Vendor,
			decimal Money,
			string State, 
			decimal PaiedMoney, 
			string Account, 
			string Staff, 
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			bool lRowExist=false;
			ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);
			try
			{
				Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				// The server is updated before the cached row is searched. If the row is not
				// cached, the server change has still been made, but the method returns false with
				// the not-found text.
				if(ws.UpdateCheckStorageBaseInfo(UserInfoString, CheckStorageID, 
					CheckStorageDate, 
					Type, 
					Vendor, 
					Money,
					State, 
					PaiedMoney,
					Account,
					Staff, 
					ref ErrorMessage))
				{
					for(int i=0;i<RowCount;i++)
					{ 
						if(CheckStorageListDS.Tables[0].Rows[i]["盘点表编号"].ToString()==CheckStorageID)
						{
							// 盘点表编号 and 仓库 are not rewritten, so the detail object built from them
							// at the same index stays consistent with the row.
							CheckStorageListDS.Tables[0].Rows[i]["盘点日期"]=CheckStorageDate;
							CheckStorageListDS.Tables[0].Rows[i]["业务类型"]=Type;
							CheckStorageListDS.Tables[0].Rows[i]["供货商"]=Vendor;
							CheckStorageListDS.Tables[0].Rows[i]["总金额"]=Money;
							CheckStorageListDS.Tables[0].Rows[i]["结算状态"]=State;
							CheckStorageListDS.Tables[0].Rows[i]["付款金额"]=PaiedMoney;
							CheckStorageListDS.Tables[0].Rows[i]["货款支出账户"]=Account;
							CheckStorageListDS.Tables[0].Rows[i]["经手人"]=Staff;
							lRowExist=true;
							break;
						}
					}
					if(lRowExist)
					{
						lOperationResult=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0503130016。该盘点表不存在。\n";
					}
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0503130011。更新盘点表失败。\n";
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0503130017。连接服务器失败。\n";
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 获得新盘点表编号
		/// Return value: CheckStorageID
		/// ***************************************************************************************************************
		/// </summary>
		public string GetNewCheckStorageID(ref string ErrorMessage)
		{
			string lCheckStorageID="";
			try
			{
				Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				// An empty returned ID counts as failure. The result is passed back as received.
				lCheckStorageID=ws.NewCheckStorageID(UserInfoString,ref ErrorMessage);
				if(lCheckStorageID=="")
				{
					ErrorMessage=ErrorMessage+"错误代码：0503081154。获得新盘点表编号失败。\n";
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e;
				ErrorMessage=ErrorMessage+"错误代码：0503130046。连接服务器失败。\n";
			}
			return lCheckStorageID;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 检查盘点表编号是否已经存在
		/// Input parameter:
		/// [CheckStorageID]盘点表编号
		/// Return value: true,存在,false不存在
		/// ***************************************************************************************************************
		/// </summary>
		public bool CheckStorageIDExist(string CheckStorageID, 
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			try
			{
				Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
				// Any non-empty ErrorMessage afterwards, including text the caller supplied, turns
				// the result into false, so false covers both "does not exist" and "could not
				// check".
				lOperationResult=ws.CheckStorageIDExist(UserInfoString,CheckStorageID,ref ErrorMessage);
				if(ErrorMessage!="")
				{
					lOperationResult=false;
					ErrorMessage=ErrorMessage+"错误代码：0503150124。检查盘点表编号失败。\n";
				}
			}
			catch(Exception e)
			{
				lOperationResult=false;
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0503130922。连接服务器失败。\n";			
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 删除盘点表资料
		/// Name: Delete
		/// Input parameter:
		/// 
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool Delete(string CheckStorageID, ref string ErrorMessage)
		{
			bool lOperationResult=false;
			// -1 marks no match. lExpression guards its use.
			int RowIndex=-1;//行序号
			bool lExpression=false;
			for(int i=0;i<RowCount;i++)
			{
				if(CheckStorageListDS.Tables[0].Rows[i]["盘点表编号"].ToString()==CheckStorageID)
				{
					RowIndex=i;
					lExpression=true;
					break;
				}
			}
			
			if(lExpression)
			{
				ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);
				try
				{
					Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();

                    string sjt = ws.Url;
                    ClassData.SetUrl(ref sjt, ServerAddress);
                    ws.Url = sjt;
					if( ws.DeleteCheckStorage(UserInfoString, 
						CheckStorageID, 
						ref ErrorMessage))
					{
						// The header row and its detail object are removed at the same index,
						// which keeps both lists aligned. For example, deleting the check in row 2
						// also drops element 2 of CheckStorageDetail.
						CheckStorageListDS.Tables[0].Rows.RemoveAt(RowIndex);
						CheckStorageDetail.RemoveAt(RowIndex);
						// RowCount is read again from the table so the lookup loops stay in range.
						RowCount=CheckStorageListDS.Tables[0].Rows.Count;
						lOperationResult=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0603291500。删除盘点表失败。\n";
					}
				}
				catch(Exception e)
				{
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0603291501。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0603291502。该盘点表不存在。\n";
			}
			return lOperationResult;
		}
		//******************************************************************
		/// <summary>
		/// Set Function of UserInfoString
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			UserInfoString=UIS;
		}
		//******************************************************************
		/// <summary>
		/// Set Function of ServerAddress
		/// </summary>
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 装载盘点表基所有信息数据集
		/// Name: LoadAllData
		/// Input parameter:
		/// [FromDate]开始日期
		/// [BeforeDate]结束日期
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref string ErrorMessage)
		{
			// Fills the caller's DataSet rather than the cache, so Loaded, the date range,
			// RowCount and CheckStorageDetail are left untouched.
			bool lOperationResult=false;
				
			try
			{
				Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
                ws.Credentials=System.Net.CredentialCache.DefaultCredentials;
			
				// DS must already exist, because it is cleared before the service call. If the
				// call throws, DS is left empty.
				DS.Clear();
				DS.Merge(ws.GetCheckStorageAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
				
				// As in Load, success means the service left ErrorMessage empty.
				if(ErrorMessage=="")
				{
					lOperationResult=true;
				}
				else
				{
					ErrorMessage=ErrorMessage+"错误代码：0511110905。装载盘点表基本信息失败。\n";
				}
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0511110906。装载盘点表基本信息失败。\n";
			}
			return lOperationResult;
		}
		//****************************************************************************************************************
		/// <summary>
		/// 更新盘点表记账状态
		/// Name: UpdateCheckStorageAccountState
		/// Input parameter:
		/// CheckStorageID,盘点表编号
		/// [State]记账状态
		/// Return value: bool
		/// ***************************************************************************************************************
		/// </summary>
		public bool UpdateCheckStorageAccountState(string CheckStorageID, 
			string State,
			ref string ErrorMessage)
		{
			bool lOperationResult=false;
			int RowIndex=-1;//行序号
			bool lExpression=false;
			// The check must be in the cached list before the server is contacted. Otherwise only
			// the not-found text is appended.
			for(int i=0;i<RowCount;i++)
			{
				if(CheckStorageListDS.Tables[0].Rows[i]["盘点表编号"].ToString()==CheckStorageID)
				{
					RowIndex=i;
					lExpression=true;
					break;
				}
			}
			
			if(lExpression)
			{
				ClassUserInfo lUserInfo=new ClassUserInfo(UserInfoString);
				try
				{
					Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();

                    string sjt = ws.Url;
                    ClassData.SetUrl(ref sjt, ServerAddress);
                    ws.Url = sjt;
					if( ws.UpdateCheckStorageAccountState(UserInfoString, 
						CheckStorageID,
						State,
						ref ErrorMessage))
					{
						// Only the 记账状态 column of the cached row is changed, to the same State
						// value sent to the server.
						CheckStorageListDS.Tables[0].Rows[RowIndex]["记账状态"]=State;
						lOperationResult=true;
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0604061400。更新盘点表失败。\n";
					}
				}
				catch(Exception e)
				{
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0604061401。连接服务器失败。\n";
				}
			}
			else
			{
				ErrorMessage=ErrorMessage+"错误代码：0604061402。该盘点表不存在。\n";
			}
			return lOperationResult;
		}

		//****************************************************************************************************************
		/// <summary>
		/// 装载盘点表商品信息数据集
		/// Name: LoadCheckStorageDetail
		/// Input parameter:
		/// [checkStorageID]盘点表编号
		/// Return value: DataSet
		/// ***************************************************************************************************************
		/// </summary>
		public DataSet LoadCheckStorageDetail(string checkStorageID, ref string ErrorMessage)
		{
            // A new DataSet is returned on every call, so callers never get null. It stays empty
            // when the service call throws.
            DataSet dataSetCheckStorageDetail = new DataSet();

			// ErrorMessage is reset here, while the other methods append to it. After the call, an
			// empty message means success, and an error reported by the service is returned
			// without an added error code.
			ErrorMessage="";
			try
			{
				Model.ServiceCheckStorage ws=new Model.ServiceCheckStorage();

                string sjt = ws.Url;
                ClassData.SetUrl(ref sjt, ServerAddress);
                ws.Url = sjt;
                ws.Credentials=System.Net.CredentialCache.DefaultCredentials;
				
				dataSetCheckStorageDetail.Clear();
				dataSetCheckStorageDetail.Merge(ws.GetCheckStorageDetailList(UserInfoString, checkStorageID, ref ErrorMessage));
				
				//ErrorMessage为空是表示对信息进行操作成功
			}
			catch(Exception e)
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0712052027。连接服务器失败。\n";
			}
			return dataSetCheckStorageDetail;
		}
	}
}
