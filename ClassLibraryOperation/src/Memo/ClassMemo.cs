/*
 * Keeps a client-side cache of memo rows for a growing date range and mirrors edits made through a
 * remote web service. Load compares the requested range with loadedStart and loadedEnd.
 * GetDateRange then works out which slice to fetch and how the recorded range grows, and FillDS
 * appends the fetched rows to loadedMemoListDS. Add, Update, UpdateState and Delete call the
 * service first and change the cached table only when the call reports success; rows are found by
 * their 时间 value. FindNext searches the cache before asking the server, and like Update, Delete
 * and UpdateState it needs a prior successful Load so that Tables[0] exists.
 */
using System;
using System.Data;
using System.Net;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.Memo
{
	/// <summary>
	/// ClassMemo 记事数据和方法定义
	/// </summary>
	public class ClassMemo
	{
		/// <summary>
		/// Both strings are passed to every web-service call; the setters at the end of the class
		/// replace them.
		/// </summary>
		private string ServerAddress="";
		private string UserInfoString="";

		//记事装载标志
		private DateTime initDate = new DateTime(1900,1,1,0,0,0,0);
		/// <summary>
		/// loadedStart and loadedEnd bound the dates whose memos sit in loadedMemoListDS. Both
		/// start at the same 1900-01-01 value that initDate holds, and that pair means nothing is
		/// cached yet.
		/// </summary>
		public DateTime loadedStart = new DateTime(1900,1,1,0,0,0,0);//起始装载时间
		public DateTime loadedEnd = new DateTime(1900,1,1,0,0,0,0);//结束装载时间
		/// <summary>
		/// Only its first table is used. It has no tables until the first successful fetch, when
		/// FillDS gives it the fetched schema.
		/// </summary>
		public DataSet loadedMemoListDS = new DataSet();//记事基本信息

		//构造函数
		public ClassMemo(ClassSystemParameter SystemParameter)
		{
			ServerAddress=SystemParameter.ServerAddress;//远程组件服务器地址
			UserInfoString=SystemParameter.UserInfoString;//本地用户信息字符串
		}
		#region 指定时间范围内批量数据读取
		/// <summary>
		/// 装载记事数据集
		/// </summary>
		public DataSet Load(DateTime startDate,DateTime endDate,ref string errorMessage)
		{
			// Without a forced reload the cache is kept and only the missing part of the range is
			// fetched.
			return Load(startDate,endDate,false,ref errorMessage);
		}
		/// <summary>
		/// 装载记事数据集
		/// </summary>
		public DataSet Load(DateTime startDate, DateTime endDate, bool initDS, ref string errorMessage)
		{
			bool doneLoad=false;//装载标志，true表示完成装载
			DataSet returnDS = new DataSet();
			
			// A cache hit needs three things: the request lies inside the loaded range, that range
			// is non-empty, and no reload is forced. loadedStart < loadedEnd excludes the initial
			// 1900 pair, so the first call always fetches.
			if((startDate >= loadedStart)&&(endDate <= loadedEnd)&&(loadedStart < loadedEnd)&&(initDS == false))
			{
				doneLoad=true;//已经装载完成
			}				
			else
			{
				// One of the two branches below always assigns all four values. startToLoad and
				// endToLoad bound the fetch, and toLoadedStart and toLoadedEnd are the range
				// recorded once it succeeds.
				DateTime startToLoad = new DateTime();
				DateTime endToLoad = new DateTime();
				DateTime toLoadedStart = new DateTime();
				DateTime toLoadedEnd = new DateTime();
				bool needClear=false;
				// A forced reload discards the cache and fetches exactly the requested range.
				if(initDS)
				{
					startToLoad = startDate;
					endToLoad = endDate;
					toLoadedStart = startDate;
					toLoadedEnd = endDate;
					needClear = true;
				}
				else
				{
				    GetDateRange(loadedStart,loadedEnd,startDate,endDate,ref startToLoad,ref endToLoad,ref toLoadedStart,ref toLoadedEnd,ref needClear);
				}

				try//连接远程组件服务器
				{
					WebServiceMemo.WebServiceMemo	WebService=new WebServiceMemo.WebServiceMemo();//创建连接对象
					string WebServiceUrl=WebService.Url;
					ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数			
					WebService.Url=WebServiceUrl;
					WebService.Credentials=System.Net.CredentialCache.DefaultCredentials;

					// The cache is cleared only after the service object has been built, so an
					// exception while building it leaves the cache as it was.
					if(needClear == true)
					{
						loadedMemoListDS.Clear();
						this.loadedStart = initDate;
						this.loadedEnd = initDate;
					}

					//装载数据集
					DataSet currentDS = new DataSet();
					// Fetched rows land in a fresh set first, and FillDS then copies them into the
					// cache. Success is judged only by errorMessage staying empty, so callers must
					// pass it in empty.
					currentDS.Merge(WebService.GetMemoList(UserInfoString,startToLoad,endToLoad,ref errorMessage));//记事列表
					if(errorMessage == "")
					{						
						//merge数据集
						FillDS(ref loadedMemoListDS,currentDS);
						
						doneLoad = true;//装载完毕
						// The recorded range widens only after a successful fetch and merge, so a
						// failed load leaves the old range in place (none, when the cache was
						// cleared for it).
						this.loadedStart = toLoadedStart;//设置起始时间
						this.loadedEnd = toLoadedEnd;//设置结束时间
					}
					else
					{
						errorMessage=errorMessage+"错误代码：0808151546。装载记事信息失败。\n";
					}
				}
				catch (Exception e)//如果连接服务器不成功
				{
					errorMessage = errorMessage + e.Message;
					errorMessage = errorMessage + "错误代码：0808151547。装载记事信息失败。\n";
				}							
			}
			if(doneLoad == true)
			{
				// Callers get a deep copy of the whole cached range, which may be wider than the
				// request, so editing it does not touch the cache. When loading fails, an empty
				// DataSet is returned.
				returnDS = loadedMemoListDS.Copy();
			}
			return returnDS;
		}//end of Load

		/// <summary>
		/// targetDS is passed by ref because an empty target is replaced by a schema-only clone of
		/// the source. Rows of the source's first table are then imported one by one into the
		/// target's first table.
		/// </summary>
		private void FillDS(ref DataSet targetDS,DataSet sourceDS)
		{
			if(targetDS.Tables.Count == 0)
			{
				targetDS = sourceDS.Clone();
			}
			
			if(sourceDS.Tables.Count>0)
			{
				// The always-true filter returns every row of the fetched table.
				DataRow[] drarr = sourceDS.Tables[0].Select("1=1");
				for(int i=0; i<drarr.Length; i++)
				{
					targetDS.Tables[0].ImportRow(drarr[i]);
				}
			}
		}

		/// <summary>
		/// get appened part from db
		/// </summary>
		private void GetDateRange(DateTime loadedStart,DateTime loadedEnd,DateTime startDate, DateTime endDate, ref DateTime startToLoad, ref DateTime endToLoad, ref DateTime toLoadedStart, ref DateTime toLoadedEnd, ref bool needClear)
		{
			// The loadedStart and loadedEnd parameters shadow the fields, which is why initDate is
			// reached through this.
			needClear = false;
			
			// Nothing is cached yet, so exactly the request is fetched and recorded.
			if((loadedStart == loadedEnd)&&(loadedEnd == this.initDate))
			{
				startToLoad = startDate;
				endToLoad = endDate;
				toLoadedStart = startDate;
				toLoadedEnd = endDate;
				return;
			}
			
			// Example with Mar 1–Mar 31 cached: a request for Feb 1–Mar 15 fetches Feb 1–Mar 1 and
			// records Feb 1–Mar 31. A request for Jan 1–Jan 31 fetches Jan 1–Mar 1, filling the
			// gap as well, and records Jan 1–Mar 31.
			if(startDate<loadedStart)
			{
				startToLoad = startDate;
				toLoadedStart = startDate;
				if(endDate>loadedStart)
				{
					// A request reaching past both ends, such as Feb 1–Apr 15, is fetched whole.
					// needClear makes Load empty the cache first, so the old rows are not imported
					// a second time.
					if(endDate>loadedEnd)
					{
						endToLoad = endDate;
						needClear = true;
						toLoadedEnd = endDate;
					}
					else
					{
						endToLoad = loadedStart;
						toLoadedEnd = loadedEnd;
					}
				}
				else
				{
					endToLoad = loadedStart;
					toLoadedEnd = loadedEnd;
				}
			}
			else //startDate>=loadedStart
			{
				toLoadedStart = loadedStart;
				// Against Mar 1–Mar 31, a request for May 1–May 31 fetches Mar 31–May 31, filling
				// the gap, and records Mar 1–May 31. A request for Mar 10–Apr 15 fetches Mar
				// 31–Apr 15.
				if(startDate>loadedEnd)
				{
					startToLoad = loadedEnd;
					endToLoad = endDate;
					toLoadedEnd = endDate;
				}
				else
				{
					if(endDate>loadedEnd)
					{
						startToLoad = loadedEnd;
						endToLoad = endDate;
						toLoadedEnd = endDate;
					}
					else
					{
						// The request already lies inside the range, so both fetch bounds become
						// initDate and the range is kept. Load only reaches this case when its hit
						// test failed, for example when loadedStart equals loadedEnd.
						startToLoad = initDate;
						endToLoad = initDate;
						toLoadedEnd = loadedEnd;
					}
				}
			}
		}
		#endregion	

		#region 数据操作
		/// <summary>
		/// 新增记事
		/// </summary>
		public bool Add(DateTime memoDate,string category,string memoStaff,string targetStaff,string remind,
			DateTime remindTime,string memo,string state,ref string errorMessage)
		{
			bool doneAdd=false;//增加标志，true表示增加成功
			//创建当前用户信息
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

			try//连接远程组件服务器
			{
				WebServiceMemo.WebServiceMemo	WebService=new WebServiceMemo.WebServiceMemo();//创建连接对象
				string WebServiceUrl=WebService.Url;
				ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数			
				WebService.Url=WebServiceUrl;
			
				if(WebService.InsertMemo(UserInfoString,memoDate,category,memoStaff,targetStaff,
					remind,remindTime,memo,state,ref errorMessage)==true)//调用服务器端组件
				{	
					// The local row is added only when a cached table exists, so Add also works
					// before any Load. A successful server insert returns true either way.
					if(loadedMemoListDS.Tables.Count > 0)
					{
						//设置新的记事表行数据
						System.Data.DataRow NewRow=loadedMemoListDS.Tables[0].NewRow();
						NewRow["用户编号"]=UserInfo.UserID;
						NewRow["时间"]=memoDate;
						NewRow["类型"]=category;
						NewRow["记事员工"]=memoStaff;
						NewRow["通知员工"]=targetStaff;
						NewRow["提醒类型"]=remind;
						NewRow["提醒时间"]=remindTime;
						NewRow["记事内容"]=memo;
						NewRow["处理状态"]=state;

						loadedMemoListDS.Tables[0].Rows.Add(NewRow);//增加一行
					}
					doneAdd=true;
				}
				else//增加不成功
				{
					errorMessage=errorMessage+"错误代码：0808160926。新增记事失败。\n";
				}					
			}
			catch (Exception e)//如果连接服务器不成功
			{
				errorMessage=errorMessage+e.Message;
				errorMessage=errorMessage+"错误代码：0808160930。连接服务器失败。\n";
			}						
			return doneAdd;
		}

		/// <summary>
		/// 更新记事
		/// </summary>
		public bool Update(DateTime oldMemoDate,DateTime memoDate,string category,string memoStaff,string targetStaff,string remind,
			DateTime remindTime,string memo,string state,ref string errorMessage)
		{
			bool doneCorrect=false;//更新标志，true表示更新成功

			//创建当前用户信息
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

			// Every cached row whose 时间 equals oldMemoDate triggers its own UpdateMemo call. With
			// no match, nothing is sent and false is returned with errorMessage unchanged.
			for(int i=0;i<loadedMemoListDS.Tables[0].Rows.Count;i++)	//修改loadedMemo表中相应的数据
			{
				DateTime memoDateI = (DateTime)loadedMemoListDS.Tables[0].Rows[i]["时间"];
				if(memoDateI == oldMemoDate)
				{					
					try//连接远程组件服务器
					{
						WebServiceMemo.WebServiceMemo	WebService=new WebServiceMemo.WebServiceMemo();//创建连接对象
						string WebServiceUrl=WebService.Url;
						ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数
						WebService.Url=WebServiceUrl;
			
						if(WebService.UpdateMemo(UserInfoString,oldMemoDate,memoDate,category,memoStaff,
							targetStaff,remind,remindTime,memo,state,ref errorMessage)==true)//调用服务器端组件更新
						{					
							//设置新的记事表行数据
							loadedMemoListDS.Tables[0].Rows[i]["用户编号"]=UserInfo.UserID;
							// 时间 is the value the other methods search by, so afterwards this row
							// is found under memoDate.
							loadedMemoListDS.Tables[0].Rows[i]["时间"]=memoDate;
							loadedMemoListDS.Tables[0].Rows[i]["类型"]=category;
							loadedMemoListDS.Tables[0].Rows[i]["记事员工"]=memoStaff;
							loadedMemoListDS.Tables[0].Rows[i]["通知员工"]=targetStaff;
							loadedMemoListDS.Tables[0].Rows[i]["提醒类型"]=remind;
							loadedMemoListDS.Tables[0].Rows[i]["提醒时间"]=remindTime;
							loadedMemoListDS.Tables[0].Rows[i]["记事内容"]=memo;
							loadedMemoListDS.Tables[0].Rows[i]["处理状态"]=state;
							
							doneCorrect=true;//更新成功
						}
						else//更新不成功
						{
							errorMessage=errorMessage+"错误代码：0808161444。更新记事失败。\n";
						}
					
					}
					catch (Exception e)//如果连接服务器不成功
					{
						errorMessage=errorMessage+e.Message;
						errorMessage=errorMessage+"错误代码：0808161445。连接服务器失败。\n";
					}							

				}//if 如果找到要更新的数据行
			}
			return doneCorrect;
		}
		
		/// <summary>
		/// 删除记事
		/// </summary>
		public bool Delete(DateTime memoDate,ref string errorMessage)
		{
			bool doneDelete=false;//删除标志，true表示删除成功
			bool doneFind=false;
			// Only the first row with this time is targeted, on the server by memoDate and locally
			// by its index. A time that is not cached never reaches the server.
			int rowToDelete=-1;
			//1. 查找需要删除的行
			for(int i=0;i<loadedMemoListDS.Tables[0].Rows.Count;i++)
			{
				DateTime memoDateI = (DateTime)loadedMemoListDS.Tables[0].Rows[i]["时间"];
				if(memoDateI == memoDate)
				{				
					rowToDelete = i;	
					doneFind = true;
					break;
				}
			}
	
			//2. 删除第1步找到的要删除的数据行
			if(doneFind==true)//如果找到要删除的数据行
			{
				//创建当前用户信息
				ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

				try//连接远程组件服务器
				{
					WebServiceMemo.WebServiceMemo	WebService=new WebServiceMemo.WebServiceMemo();//创建连接对象
					string WebServiceUrl=WebService.Url;
					ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数
					WebService.Url=WebServiceUrl;
			
					if(WebService.DeleteMemo(UserInfoString,memoDate,ref errorMessage)==true)//调用服务器端组件删除
					{
						// RemoveAt takes the row out of the collection outright rather than
						// marking it deleted.
						this.loadedMemoListDS.Tables[0].Rows.RemoveAt(rowToDelete);
						doneDelete=true;//删除成功
					}
					else//删除不成功
					{
						errorMessage=errorMessage+"错误代码：0808161704。删除记事失败。\n";
					}
					
				}
				catch (Exception e)//如果连接服务器不成功
				{
					errorMessage=errorMessage+e.Message;
					errorMessage=errorMessage+"错误代码：0808161705。连接服务器失败。\n";
				}							
				
			}//if 如果找到要删除的数据行
			else//本地副本Load中不存在该记事
			{
				errorMessage=errorMessage+"错误代码：0808161706。该记事不存在。\n";
			}			
			return doneDelete;
		}

		/// <summary>
		/// 查找记事
		/// </summary>
		public bool FindNext(string memoString, bool reverse, DateTime findFromDate, ref DateTime foundDate, ref string errorMessage)
		{
			// The server is asked only when the cached rows hold no match on the wanted side of
			// findFromDate.
			bool doneFound = false;
			//1.首先在已经装载的记录范围搜寻
			if(this.foundInDataSet(memoString, reverse, findFromDate, ref foundDate))
			{
				doneFound = true;
			}
			else if(this.foundInDatabase(memoString, reverse, findFromDate, ref foundDate, ref errorMessage))
			{
				doneFound = true;
			}
			return doneFound;
		}

		private bool foundInDatabase(string memoString, bool reverse, DateTime findFromDate, ref DateTime foundDate, ref string errorMessage)
		{
			bool doneFound = false;
			//创建当前用户信息
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);
			try//连接远程组件服务器
			{
				WebServiceMemo.WebServiceMemo	WebService=new WebServiceMemo.WebServiceMemo();//创建连接对象
				string WebServiceUrl=WebService.Url;
				ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数	
				WebService.Url=WebServiceUrl;
		
				if(WebService.FindNext(UserInfoString,memoString, reverse, findFromDate, ref foundDate, ref errorMessage)==true)//调用服务器端组件查找
				{						
					doneFound=true;//查找成功
				}
				else//查找不成功
				{
					// A false result with an empty errorMessage means the server simply found
					// nothing, so no error code is added.
					if(errorMessage != "")
					{
						errorMessage=errorMessage+"错误代码：0808181657。查找记事失败。\n";
					}
				}
			}
			catch (Exception e)//如果连接服务器不成功
			{
				errorMessage=errorMessage+e.Message;
				errorMessage=errorMessage+"错误代码：0808181656。连接服务器失败。\n";
			}							
			
			return doneFound;
		}

		/// <summary>
		/// The matching rows are taken in time order, so the first later one (reverse: the last
		/// earlier one) is the nearest. Comparisons are strict, so a memo exactly at findFromDate
		/// is skipped.
		/// </summary>
		private bool foundInDataSet(string memoString, bool reverse, DateTime findFromDate, ref DateTime foundDate)
		{
			bool doneFound = false;
			// Example: memoString 50% becomes 记事内容 like '%50[%]%', so the percent sign is matched
			// literally.
			string filterString = "记事内容 like '%" + EscapeLikeValue(memoString) + "%'";
			DataRow[] rows = this.loadedMemoListDS.Tables[0].Select(filterString, "时间 ASC");
			if(rows.Length > 0)
			{
				if(reverse)
				{
					for(int i=rows.Length-1; i>=0; i--)
					{
						DateTime foundTemp = (DateTime)rows[i]["时间"];
						if(foundTemp < findFromDate)
						{
							foundDate = foundTemp;
							doneFound = true;
							break;
						}
					}
				}
				else
				{
					for(int i=0; i<rows.Length; i++)
					{
						DateTime foundTemp = (DateTime)rows[i]["时间"];
						if(foundTemp > findFromDate)
						{
							foundDate = foundTemp;
							doneFound = true;
							break;
						}
					}
				}
			}
			return doneFound;
		}

		/// <summary>
		/// Square brackets, * and % are wrapped in brackets so DataTable LIKE treats them as plain
		/// characters. A single quote is doubled so it stays inside the quoted literal, and null
		/// becomes an empty search term.
		/// </summary>
		private static string EscapeLikeValue(string value)
		{
			if(value == null)
			{
				return "";
			}
			System.Text.StringBuilder escaped = new System.Text.StringBuilder();
			foreach(char c in value)
			{
				if(c=='[' || c==']' || c=='*' || c=='%')
				{
					escaped.Append('[').Append(c).Append(']');
				}
				else if(c=='\'')
				{
					escaped.Append("''");
				}
				else
				{
					escaped.Append(c);
				}
			}
			return escaped.ToString();
		}
		
		public bool UpdateState(DateTime memoDate,string state, ref string errorMessage)
		{
			bool doneCorrect=false;//更新标志，true表示更新成功
			//创建当前用户信息
			ClassUserInfo UserInfo=new ClassUserInfo(UserInfoString);

			// Matching works as in Update: each row with this time triggers its own
			// UpdateMemoState call, and only 处理状态 changes locally. With no match, false is
			// returned with no message.
			for(int i=0;i<loadedMemoListDS.Tables[0].Rows.Count;i++)	//修改loadedMemo表中相应的数据
			{
				DateTime memoDateI = (DateTime)loadedMemoListDS.Tables[0].Rows[i]["时间"];
				if(memoDateI == memoDate)
				{					
					try//连接远程组件服务器
					{
						WebServiceMemo.WebServiceMemo	WebService=new WebServiceMemo.WebServiceMemo();//创建连接对象
						string WebServiceUrl=WebService.Url;
						ClassData.SetUrl(ref WebServiceUrl,ServerAddress);//设置连接参数
						WebService.Url=WebServiceUrl;
			
						if(WebService.UpdateMemoState(UserInfoString,memoDate,state,ref errorMessage)==true)//调用服务器端组件更新
						{					
							//设置新的记事表行数据
							loadedMemoListDS.Tables[0].Rows[i]["处理状态"]=state;
							
							doneCorrect=true;//更新成功
						}
						else//更新不成功
						{
							errorMessage=errorMessage+"错误代码：0808191317。更新记事提醒状态失败。\n";
						}
					
					}
					catch (Exception e)//如果连接服务器不成功
					{
						errorMessage=errorMessage+e.Message;
						errorMessage=errorMessage+"错误代码：0808191318。连接服务器失败。\n";
					}							

				}//if 如果找到要更新的数据行
			}
			return doneCorrect;
		}
		#endregion	
		
		#region 设置参数
		/// <summary>
		/// 设置当前登陆用户UserInfoString
		/// </summary>
		public void SetUserInfoString(string UIS)
		{
			// The new value applies to later service calls only; the cached rows and their range
			// stay as they are.
			UserInfoString=UIS;
		}

		/// <summary>
		/// 设置当前远程服务器地址
		/// </summary>
		public void SetServerAddress(string SA)
		{
			ServerAddress=SA;
		}
		#endregion
	}//END Class
}
