/*
 * Holds the borrow-return list for one date range, together with a parallel list of detail
 * objects, and keeps both in step with a remote web service. Load fetches only when the exact
 * FromDate/BeforeDate pair differs from the loaded one. It then builds one
 * ClassMerchandiseBorrowReturnDetail per row in row order, so BorrowReturnDetail[i] belongs to row
 * i. Add, Update and the two-argument Delete call the service first and then change the cached
 * rows, preserving RowCount and that index pairing. GetNewBorrowReturnID, BorrowReturnIDExist, the
 * three-argument Delete and LoadAllData only talk to the service and leave the cache alone.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryOperation.MerchandiseBorrowReturn;

namespace ClassLibraryOperation.MerchandiseBorrow
{
	/// <summary>
	/// ClassMerchandiseBorrowReturnBase 还出单数据和方法定义
	/// </summary>
	public class ClassMerchandiseBorrowReturnBase
	{
		/// <summary>
		/// Both strings are passed to every service call; the setters replace them without
		/// reloading anything.
		/// </summary>
		private string ServerAddress="";
		private string UserInfoString="";

		//还出单基础数据装载标志
		public bool Loaded;
		//还出单基础数据装载时间
		public DateTime StartDate;//起始装载时间
		/// <summary>
		/// Loaded, StartDate and EndDate start as false and DateTime.MinValue, and together they
		/// decide whether Load can skip the server.
		/// </summary>
		public DateTime EndDate;//结束装载时间		

		/// <summary>
		/// Only table 0 is used. Its schema comes from the first successful fetch, so Add, Update
		/// and the two-argument Delete need a prior Load.
		/// </summary>
		public DataSet BorrowReturnListDS = new DataSet();//还出单基本信息
		/// <summary>
		/// Mirrors the row count of table 0 and bounds the local searches in Update and Delete.
		/// </summary>
		public int RowCount;//记录总数

		/// <summary>
		/// Index i holds the detail object for row i of table 0, and Load, Add and the two-argument
		/// Delete keep the two aligned.
		/// </summary>
		public ArrayList BorrowReturnDetail = new ArrayList();//还出单明细表

		//构造函数
		public ClassMerchandiseBorrowReturnBase(ClassSystemParameter SystemParameter)
		{
			ServerAddress=SystemParameter.ServerAddress;//远程组件服务器地址
			UserInfoString=SystemParameter.UserInfoString;//本地用户信息字符串
		}
		#region 指定时间范围内批量还出单数据读取
		/// <summary>
		/// 装载还出单数据集
		/// </summary>
		/// <param name="FromDate">起始日期</param>
		/// <param name="BeforeDate">截至日期</param>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true表示装载成功，false表示装载失败</returns>
		public bool Load(DateTime	FromDate,DateTime BeforeDate,ref string ErrorMessage)
		{
			// Only an exact match of both dates counts as loaded; even a narrower range inside the
			// loaded one is fetched again.
			bool doneLoad=false;//装载标志，true表示完成装载
			//判断是否已经装载
			if((Loaded==true)&&(StartDate==FromDate)&&(EndDate==BeforeDate))
			{
				doneLoad=true;//已经装载完成
			}				
			else//没有装载
			{
				try//连接远程组件服务器
				{
					WebServiceMerchandiseBorrowReturn	WebService=new WebServiceMerchandiseBorrowReturn();//创建连接对象
					string WebServiceUrl=WebService.Url;
					ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数			
					WebService.Url=WebServiceUrl;
					WebService.Credentials=System.Net.CredentialCache.DefaultCredentials;

					// The cache is emptied before the fetch, so a failed load leaves no rows, no
					// details and Loaded false. Clear keeps the table schema, so Merge refills the
					// same table.
					BorrowReturnListDS.Clear();
					RowCount=0;
					BorrowReturnDetail.Clear();
				
					BorrowReturnListDS.Merge(WebService.GetBorrowReturnList(UserInfoString,FromDate,BeforeDate,ref ErrorMessage));//还出单列表
					if(ErrorMessage=="")
					{						
						// If the service returns a set with no table, Tables[0] throws and the
						// catch marks the load failed. Success is judged by ErrorMessage staying
						// empty, so it must be passed in empty.
						RowCount=BorrowReturnListDS.Tables[0].Rows.Count;//获得还出单数量
						BorrowReturnDetail.Clear();//删除已经装载的还出单详细项目
						if(RowCount>0)//如果所有还出单列表中有还出单
						{
			
							#region 还出单详细数据装载
						
							for(int i=0;i<RowCount;i++)
							{
								string BorrowReturnID=BorrowReturnListDS.Tables[0].Rows[i]["还出单编号"].ToString();//第i个还出单编号
								ClassMerchandiseBorrowReturnDetail CurrentBorrowReturnItem=new ClassMerchandiseBorrowReturnDetail();//建立同还出单同样的数据结构
								// Each detail object receives the same server address and user
								// string plus this row's ID.
								CurrentBorrowReturnItem.Init(ServerAddress,UserInfoString,BorrowReturnID);//初始化该还出单
								BorrowReturnDetail.Add(CurrentBorrowReturnItem);
							}
							#endregion

						}//END RowCount>0

											
						Loaded=true;//设置装载标志
						doneLoad=true;//装载完毕
						StartDate=FromDate;//设置起始时间
						EndDate=BeforeDate;//设置结束时间
					}//END GetBorrowReturnList ErrorMessage=""
					else//调用GetBorrowReturnList函数不成功
					{
						Loaded=false;
						ErrorMessage=ErrorMessage+"错误代码：0710192145。装载还出单基本信息失败。\n";
					}
				
				}
				catch (Exception e)//如果连接服务器不成功，出现异常
				{
					Loaded=false;//没有完成装载
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0710192146。装载还出单基本信息失败。\n";
				}							
			}
			return (doneLoad);
		}//end of Load

		#endregion	

		#region 单条还出单数据操作
		/// <summary>
		/// 新增还出单
		/// </summary>
		/// <param name="BorrowReturnID">还出单ID号</param>
		/// <param name="BorrowReturnDate">还出日期</param>
		/// <param name="Vendor">供应商</param>
		/// <param name="Money">金额</param>
		/// <param name="Staff">经手人</param>
		/// <param name="Memo">备注</param>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true表示增加成功，false表示增加失败</returns>
		public bool Add(string BorrowReturnID,DateTime BorrowReturnDate,string Vendor,decimal Money,string Staff,string Memo
			,ref string ErrorMessage)
		{
			bool doneAdd=false;//增加标志，true表示增加成功
			//创建当前用户信息
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

			try//连接远程组件服务器
			{
			    WebServiceMerchandiseBorrowReturn	WebService=new WebServiceMerchandiseBorrowReturn();//创建连接对象
			    string WebServiceUrl=WebService.Url;
			    ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数			
			    WebService.Url=WebServiceUrl;

				// The server insert comes first, and the local row and detail object are added
				// only after it succeeds.
				if(WebService.InsertBorrowReturnBaseInfo(UserInfoString,BorrowReturnID,BorrowReturnDate,Vendor,Money,Staff,Memo,ref ErrorMessage)==true)//调用服务器端组件增加
				{	
					//设置新的还出单表行数据
					System.Data.DataRow NewRow=BorrowReturnListDS.Tables[0].NewRow();
					NewRow["用户编号"]=UserInfo.UserID;
					NewRow["还出单编号"]=BorrowReturnID;
					NewRow["还出日期"]=BorrowReturnDate;
					NewRow["债务人"]=Vendor;
					NewRow["总金额"]=Money;
					NewRow["经手人"]=Staff;
					NewRow["备注"]=Memo;

					BorrowReturnListDS.Tables[0].Rows.Add(NewRow);//增加一行
					// Recounting from the table keeps RowCount equal to the actual rows.
					RowCount=BorrowReturnListDS.Tables[0].Rows.Count;

					// Rows.Add placed the new row last, so appending here gives the detail object
					// the same index.
					ClassMerchandiseBorrowReturnDetail CurrentBorrowReturnDetail=new ClassMerchandiseBorrowReturnDetail();
					CurrentBorrowReturnDetail.Init(ServerAddress,UserInfoString,BorrowReturnID);
					BorrowReturnDetail.Add(CurrentBorrowReturnDetail);//增加一个还出单详细数据


					doneAdd=true;
					
				}
				else//增加不成功
				{
					ErrorMessage=ErrorMessage+"错误代码：0710192147。新增还出单失败。\n";
				}					
			}
			catch (Exception e)//如果连接服务器不成功
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0710192148。连接服务器失败。\n";
			}						
			return (doneAdd);
		}

		/// <summary>
		/// 更新还出单
		/// </summary>
		/// <param name="BorrowReturnID">还出单ID号</param>
		/// <param name="BorrowReturnDate">还出日期</param>
		/// <param name="Vendor">供应商</param>
		/// <param name="Money">金额</param>
		/// <param name="Staff">经手人</param>
		/// <param name="Memo">备注</param>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true表示更新成功，false表示更新失败</returns>
		public bool Update(string BorrowReturnID,DateTime BorrowReturnDate,string Vendor,decimal Money,string Staff,string Memo
			,ref string ErrorMessage)
		{
			bool doneUpdate=false;//更新标志，true表示更新成功
			bool doneFind=false;//查找到需要更新的行
			
			//创建当前用户信息
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

			try//连接远程组件服务器
			{
				WebServiceMerchandiseBorrowReturn	WebService=new WebServiceMerchandiseBorrowReturn();//创建连接对象
				string WebServiceUrl=WebService.Url;
				ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数			
				WebService.Url=WebServiceUrl;
			
				if(WebService.UpdateBorrowReturnBaseInfo(UserInfoString,BorrowReturnID,BorrowReturnDate,Vendor,Money,Staff,Memo,ref ErrorMessage)==true)//调用服务器端组件更新
				{	
					// The local search runs after the server update. A record missing from the
					// loaded list is still changed on the server, yet the method returns false
					// with the not-exist code. Only the first row with this ID is edited, and its
					// ID and user columns stay as loaded.
					for(int i=0;i<RowCount;i++)
					{
						if(BorrowReturnListDS.Tables[0].Rows[i]["还出单编号"].ToString()==BorrowReturnID)//找到相同编号的行
						{
							BorrowReturnListDS.Tables[0].Rows[i]["还出日期"]=BorrowReturnDate;
							BorrowReturnListDS.Tables[0].Rows[i]["债务人"]=Vendor;
							BorrowReturnListDS.Tables[0].Rows[i]["总金额"]=Money;
							BorrowReturnListDS.Tables[0].Rows[i]["经手人"]=Staff;
							BorrowReturnListDS.Tables[0].Rows[i]["备注"]=Memo;
							doneFind=true;
							break;
						}
					}					

					if(doneFind==true)//如果找到要更新的行
					{
						doneUpdate=true;//更新成功
					}
					else
					{
						ErrorMessage=ErrorMessage+"错误代码：0710192150。该还出单不存在。\n";
					}
								
				}
				else//更新不成功
				{
					ErrorMessage=ErrorMessage+"错误代码：0710192151。更新还出单失败。\n";
				}
					
			}
			catch (Exception e)//如果连接服务器不成功
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0710192152。连接服务器失败。\n";
			}			
			return (doneUpdate);
		}

		/// <summary>
		/// 获得新还出单的编号
		/// </summary>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>新还出单编号，失败时为空字符串</returns>
		public string GetNewBorrowReturnID(ref string ErrorMessage)
		{
			string NewBorrowReturnID="";
			try
			{
				WebServiceMerchandiseBorrowReturn	WebService=new WebServiceMerchandiseBorrowReturn();//创建连接对象
				string WebServiceUrl=WebService.Url;
				ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数			
				WebService.Url=WebServiceUrl;
					
				NewBorrowReturnID=WebService.NewBorrowReturnID(UserInfoString,ref ErrorMessage);//调用服务端组件
			
				// An empty ID is the only failure signal from the service call.
				if(NewBorrowReturnID=="")
				{
					ErrorMessage=ErrorMessage+"错误代码：0710192253。获得新还出单编号失败。\n";
				}
			}
			catch(Exception e)
			{
				// Here the whole exception text, including the stack trace from ToString, is
				// appended rather than just its message.
				ErrorMessage=ErrorMessage+e;			
				ErrorMessage=ErrorMessage+"错误代码：0710192254。连接服务器失败。\n";
			}			

			return NewBorrowReturnID;
		}

		/// <summary>
		/// 检查还出单编号是否已经存在
		/// </summary>
		/// <param name="BorrowReturnID">还出单编号字符串</param>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true表示存在，false表示不存在</returns>
		public bool BorrowReturnIDExist(string BorrowReturnID,ref string ErrorMessage)
		{
			bool OldBorrowReturnIDExist=false;		
			try
			{
				WebServiceMerchandiseBorrowReturn	WebService=new WebServiceMerchandiseBorrowReturn();//创建连接对象
				string WebServiceUrl=WebService.Url;
				ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数			
				WebService.Url=WebServiceUrl;
		
				OldBorrowReturnIDExist=WebService.BorrowReturnIDExist(UserInfoString,BorrowReturnID,ref ErrorMessage);//调用服务端组件
				// Any error text forces false, so false means either that the ID was not found or
				// that the check failed. Callers must pass ErrorMessage in empty and read it
				// afterwards to tell the two cases apart.
				if(ErrorMessage!="")
				{	
					OldBorrowReturnIDExist=false;
					ErrorMessage=ErrorMessage+"错误代码：0710192156。检查还出单编号失败。\n";
				}
			}
			catch(Exception e)
			{
				OldBorrowReturnIDExist=false;
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0710192157。连接服务器失败。\n";
			}			
			return OldBorrowReturnIDExist;
		}

		/// <summary>
		/// 删除还出单
		/// </summary>
		/// <param name="BorrowReturnID">还出单ID号</param>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true表示删除成功，false表示删除失败</returns>
		public bool Delete(string BorrowReturnID,ref string ErrorMessage)
		{
			// The search covers the first RowCount rows and stops at the first match; an ID that
			// is not cached never reaches the server.
			bool doneDelete=false;//删除标志，true表示删除成功
			int RowNumberToDelete=-1;
			bool doneFind=false;

			//查找需要删除的行
			for(int i=0;i<RowCount;i++)
			{
				if(BorrowReturnListDS.Tables[0].Rows[i]["还出单编号"].ToString()==BorrowReturnID)//找到相同编号的行
				{				
					RowNumberToDelete=i;
					doneFind=true;
					break;
				}
			}
	
			if(doneFind==true)//如果找到要删除的数据行
			{
				//                   第1步 从服务端组件中删除还出单		
				//创建当前用户信息
				ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

				try//连接远程组件服务器
				{
					WebServiceMerchandiseBorrowReturn	WebService=new WebServiceMerchandiseBorrowReturn();//创建连接对象
					
					string WebServiceUrl=WebService.Url;
					ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数
					WebService.Url=WebServiceUrl;
			
					if(WebService.DeleteBorrowReturn(UserInfoString,BorrowReturnID,ref ErrorMessage)==true)//调用服务器端组件删除
					{	
						//                本地数据集中删除
						BorrowReturnListDS.Tables[0].Rows.RemoveAt(RowNumberToDelete);//删除该行
						// The same index is removed from the detail list, so rows and details stay
						// paired after the shift.
						BorrowReturnDetail.RemoveAt(RowNumberToDelete);
						RowCount=BorrowReturnListDS.Tables[0].Rows.Count;//修改数据集的记录总数

						doneDelete=true;//删除成功
					}
					else//删除不成功
					{
						ErrorMessage=ErrorMessage+"错误代码：0710192000。删除还出单失败。\n";
					}
				}
				catch (Exception e)//如果连接服务器不成功
				{
					ErrorMessage=ErrorMessage+e.Message;
					ErrorMessage=ErrorMessage+"错误代码：0710192001。连接服务器失败。\n";
				}							
				
			}//if 如果找到要删除的数据行
			else//本地副本Load中不存在该还出单
			{
				ErrorMessage=ErrorMessage+"错误代码：0710192002。该还出单不存在。\n";
			}			
			return (doneDelete);
		}

		/// <summary>
		/// 直接删除特定还出单 - 如果是批量操作的话必须先把值放入UserInfoString和ServerAddress变量后再调用该函数
		/// </summary>
		/// <param name="BorrowReturnID">还出单ID号</param>
		/// <param name="isCheckLocalHave">是否检查本地数据集包含该还出单</param>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true表示删除成功，false表示删除失败</returns>
		public bool Delete(string BorrowReturnID,bool isCheckLocalHave,ref string ErrorMessage)
		{
			// Deletes on the server only and reads nothing from the cache, so it works without a
			// prior Load. Any cached row and detail object for this ID remain until the next Load.
			bool doneDelete=false;//删除标志，true表示删除成功
			//创建当前用户信息
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

			try//连接远程组件服务器
			{
				WebServiceMerchandiseBorrowReturn	WebService=new WebServiceMerchandiseBorrowReturn();//创建连接对象
				string WebServiceUrl=WebService.Url;
				ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数
				WebService.Url=WebServiceUrl;
			
				if(WebService.DeleteBorrowReturn(UserInfoString,BorrowReturnID,ref ErrorMessage)==true)//调用服务器端组件删除
				{						
					doneDelete=true;//删除成功
				}
				else//删除不成功
				{
					ErrorMessage=ErrorMessage+"错误代码：0710200129。删除还出单失败。\n";
				}
			}
			catch (Exception e)//如果连接服务器不成功
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0710200130。连接服务器失败。\n";
			}							
			
			return (doneDelete);
		}
		#endregion		

		#region 设置参数
		/// <summary>
		/// 设置当前登陆用户UserInfoString
		/// </summary>
		/// <param name="UIS">UserInfoString</param>
		public void SetUserInfoString(string UIS)
		{
			// Later calls use the new value, but the cache, Loaded and the dates are not reset. A
			// following Load with the same dates therefore still returns the old list.
			UserInfoString=UIS;
		}

		/// <summary>
		/// 设置当前远程服务器地址
		/// </summary>
		/// <param name="SA">ServerAddress</param>
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}
		#endregion

		#region 数据显示接口
		/// <summary>
		/// 装载所有的还出单
		/// </summary>
		/// <param name="FromDate">起始日期</param>
		/// <param name="BeforeDate">截至日期</param>
		/// <param name="DS">还出单基础数据集</param>
		/// <param name="ErrorMessage">返回错误信息</param>
		/// <returns>true表示装载成功，false表示装载失败</returns>
		public bool LoadAllData(DateTime FromDate,DateTime BeforeDate,ref DataSet DS,ref string ErrorMessage)
		{
			// Fills the caller's DS instead of the cached fields and has no range check, so every
			// call goes to the server.
			bool doneLoadALL=false;//装载标志，true表示完成装载
			
			try//连接远程组件服务器
			{
				WebServiceMerchandiseBorrowReturn	WebService=new WebServiceMerchandiseBorrowReturn();//创建连接对象
				string WebServiceUrl=WebService.Url;
				ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数			
				WebService.Url=WebServiceUrl;
				WebService.Credentials=System.Net.CredentialCache.DefaultCredentials;
				
				// DS is cleared first, so a failed call leaves it empty. A null DS throws here,
				// and the failure is reported through the catch.
				DS.Clear();
				DS.Merge(WebService.GetBorrowReturnAllDataList(UserInfoString,FromDate,BeforeDate,ref ErrorMessage));//还出单列表
				if(ErrorMessage=="")
				{						
					doneLoadALL=true;//装载完毕
				}//END GetBorrowReturnAllDataList ErrorMessage=""
				else//调用GetBorrowReturnAllDataList函数不成功
				{
					ErrorMessage=ErrorMessage+"错误代码：0710192003。装载还出单基本信息失败。\n";
				}
				
			}
			catch (Exception e)//如果连接服务器不成功，出现异常
			{
				ErrorMessage=ErrorMessage+e.Message;
				ErrorMessage=ErrorMessage+"错误代码：0710192004。装载还出单基本信息失败。\n";
			}			

			return (doneLoadALL);
		}
		#endregion
	}//END Class ClassMerchandiseBorrowReturnBase
}
