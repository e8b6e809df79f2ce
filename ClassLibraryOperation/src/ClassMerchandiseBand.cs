/*
 * Keeps a local copy of the merchandise brand list from a web service and keeps it in step with
 * server-side add, update and delete calls. Load fills MerchandiseBandListDS once through
 * ServiceMerchandiseBand.GetMerchandiseBand. Later calls return at once while Loaded stays true. A
 * caller that arrives while another load is running waits in GetBandLoadState instead of sending a
 * second request. Add, Update and Delete call the service first and change the local table only
 * when it reports success; Add and Delete then refresh RowCount, which bounds every loop over the
 * table. Errors are not thrown: each method appends a coded message to the caller's ErrorMessage
 * and returns false.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryOperation
{
	/// <summary>
	/// ClassMerchandiseBand 的摘要说明。商品品牌记录集
	/// </summary>
   public class ClassMerchandiseBand
   {
	   #region 商品品牌基本信息属性定义
      /// <summary>
      /// Number of rows in Tables[0], used as the loop bound by the fill, lookup and delete
      /// methods. It is reset to 0 before a load and set again after success. Update leaves it
      /// alone because renaming does not change the row count.
      /// </summary>
      public int  RowCount;

      
      /// <summary>
      /// Tables[0] is the table merged in by Load, with the columns 用户编号, 商品品牌 and 说明. Add, Update
      /// and Delete index Tables[0] directly, so Load must have succeeded before they are called.
      /// </summary>
      public DataSet      MerchandiseBandListDS=new DataSet();//存放商品品牌信息的表

      /// <summary>
      /// Set true only after a load that leaves ErrorMessage empty; while it is true, Load returns
      /// without contacting the server.
      /// </summary>
      public bool       Loaded;            //是否装载了商品品牌
      /// <summary>
      /// Volatile so that a thread polling in GetBandLoadState sees the change when the loading
      /// thread clears this flag.
      /// </summary>
      public volatile bool      loadingBandList;       //正在装载商品品牌

      /// <summary>
      /// Passed to ClassData.SetUrl on every service call to rewrite the proxy's default Url.
      /// </summary>
      private string       ServerAddress=""; //服务器地址                       
      private string       UserInfoString=""; //存储用户用户信息的字符串
		#endregion

		#region 类的基本方法定义
      /// <summary>
      /// 构造函数，用于初始化数据
      /// </summary>
      public ClassMerchandiseBand(ClassLibraryOperation.ClassSystemParameter SystemParameter)
		{
			// Only the two strings are kept; later changes go through SetServerAddress and
			// SetUserInfoString.
			ServerAddress=SystemParameter.ServerAddress;
			UserInfoString=SystemParameter.UserInfoString;
		}

      /// <summary>
      /// 装载商品品牌信息
      /// </summary>
      /// <param name="ErrorMessage">错误信息</param>
      /// <returns>返回成功与否</returns>
      public bool Load(ref string ErrorMessage)
      {
         
         bool ExecSuccess=false;
		   // Another call is already loading, so wait for its outcome instead of starting a second
		   // request.
		   if (loadingBandList)
            ExecSuccess=GetBandLoadState(ref ErrorMessage);
         else
         {
            // Set before the Loaded check and cleared after the whole branch, so it is reset on
            // the cached path, the success path and the catch path alike.
            loadingBandList=true;//正在装载
            if (Loaded)
               ExecSuccess=true;
            else
            {
               #region 装载商品品牌信息
               try
               {
                  // A new proxy is built for each call and pointed at ServerAddress; Load is the
                  // only method here that sends the current Windows user's default credentials.
                  ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand ClassLoad=new ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand();
			         string Url=ClassLoad.Url ;
			         ClassLibraryCommon.ClassData.SetUrl(ref Url,ServerAddress);
			         ClassLoad.Url=Url;
                  ClassLoad.Credentials =System.Net.CredentialCache.DefaultCredentials;
                  // Cleared before the merge so a reload replaces the old rows instead of
                  // appending to them.
                  MerchandiseBandListDS.Clear();
                  RowCount=0;
                           
			         MerchandiseBandListDS.Merge(ClassLoad.GetMerchandiseBand(UserInfoString,ref ErrorMessage));
            
			         // Success is judged by ErrorMessage staying empty. The caller must therefore
			         // pass an empty string, or a good load is treated as a failure.
			         if (ErrorMessage=="")
			         {
				         RowCount=MerchandiseBandListDS.Tables[0].Rows.Count;

				         Loaded=true;
                     
                     ExecSuccess=true;
			         }
			         else
			         {
				         Loaded=false;
				         ErrorMessage=ErrorMessage+"错误代码：0708041732。装载商品品牌信息失败。\n";
			         }
               }
               catch(Exception e)
               {
                  Loaded=false;
                  ErrorMessage=ErrorMessage+e.Message;
                  ErrorMessage=ErrorMessage+"错误代码：0708041733。连接数据库失败。\n";
               }             
  			      #endregion
            }
            loadingBandList=false;
         }
	      return ExecSuccess;
      }

      
      /// <summary>
      /// 获取商品品牌信息装载状态
      /// </summary>
      /// <param name="ErrorMessage">错误信息</param>
      /// <returns>返回获取成功与否</returns>
      private bool GetBandLoadState(ref string ErrorMessage)
      {
         bool ExecSuccess=false;
         
         // Polls once a second for up to 180 tries, about three minutes. It stops early when the
         // other load finishes, returning true only if that load set Loaded.
         for (int i=0;i<180;i++)//最多等待180秒
         {
            System.Threading.Thread.Sleep(1000);
            if (!loadingBandList)
            {
               if (!Loaded)
                  break;
               else
               {
                  ExecSuccess=true;
                  break;
               }
            }
         }

         // Reached on timeout or when the other load ended with Loaded false.
         if (!ExecSuccess)//未能成功装入商品品牌信息
            ErrorMessage=ErrorMessage+"错误代码：0803060144。装载商品品牌信息失败。\n";

         return ExecSuccess;
      }

      /// <summary>
      /// 在服务器上新增商品品牌信息
      /// </summary>
      /// <param name="Band">商品品牌</param>
      /// <param name="Memo">说明</param>
      /// <param name="ErrorMessage">错误信息</param>
      /// <returns>返回新增成功与否</returns>
      public bool Add(string Band,string Memo,ref string ErrorMessage)		
      {
         bool       ExecSuccess=false;            
         
         // Parsed only to supply the UserID stored in the new local row.
         ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
		   #region 增加商品品牌信息
   
         try
         {
            ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand ClassNew=new ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand();
			   string Url=ClassNew.Url ;
			   ClassLibraryCommon.ClassData.SetUrl(ref Url,ServerAddress);
			   ClassNew.Url=Url;
			
            string strMerchandiseBand=Band;
			  
			   // The local row is added only after the server accepts the insert. Add does not
			   // check for duplicates; UpdateList does that against the combo box first.
			   if (ClassNew.InsertMerchandiseBand(UserInfoString,strMerchandiseBand,Memo,ref ErrorMessage))
			   {
                DataRow dt=MerchandiseBandListDS.Tables[0].NewRow();
                dt["用户编号"]=UserInfo.UserID;
                dt["商品品牌"]=Band;
                dt["说明"]=Memo;
                MerchandiseBandListDS.Tables[0].Rows.Add(dt);

				   RowCount=MerchandiseBandListDS.Tables[0].Rows.Count;
				   ExecSuccess=true;
			   }
			   else
				   ErrorMessage=ErrorMessage+"错误代码：05031734。新增商品品牌信息失败。\n";
         }
         catch(Exception e)
         {
            // Appends the whole exception text, unlike Load, which appends only e.Message.
            ErrorMessage=ErrorMessage+e;
            ErrorMessage=ErrorMessage+"错误代码：0708041735。连接服务器失败。\n";
         }
         #endregion     
  
         return ExecSuccess;
      }

      /// <summary>
      /// 如果商品品牌不在商品品牌列表中，则更新列表
      /// </summary>
      /// <param name="CB">下拉框</param>
      /// <param name="ErrorMessage">错误信息</param>
      /// <returns>返回更新结果</returns>
      public bool UpdateList(ref ComboBox CB,ref string ErrorMessage)
      {
         bool ExecSuccess=false;
         
         string CurrentText =CB.Text.Trim();
         
         bool Found=false;
         int TempCount=CB.Items.Count;
         
         if (CurrentText!="")
         {
            // The two placeholder prompts written by FillComboBox count as "nothing entered" and
            // succeed without any server call.
            if (CurrentText!="- 请选择 -" && CurrentText!="- 请输入或选择 -")
            {
               #region 装载变量到下拉列表框内存变量

               for (int i=0;i<TempCount;i++)//检查商品品牌列表是否已经存在当前的文本
               {
                  // Case-insensitive match: typing "abc" finds an existing "ABC", so no new brand
                  // is added.
                  if (CB.Items[i].ToString().ToUpper()==CurrentText.ToUpper())
                  {
                     Found=true;
                     ExecSuccess=true;
				         break;
                  }
               }
               if (!Found)//不存在则加入表
               {
                  // The brand is created on the server with a fixed memo, and shown in the combo
                  // box only if that succeeds.
                  if (Add(CurrentText,"系统自动增加项目",ref ErrorMessage))
                  {
                     CB.Items.Add(CurrentText);
                     ExecSuccess=true;
                  }
                  else
                     ErrorMessage=ErrorMessage+"错误代码：0503140011。自动增加品牌失败。\n";
               }
               #endregion
            }
            else
               ExecSuccess=true;
         }
         else
            ExecSuccess=true;
         
         return ExecSuccess;
      }

      /// <summary>
      /// 填充下拉框
      /// </summary>
      /// <param name="CB">下拉框</param>
      public void FillComboBox(ref ComboBox CB)
      {
         CB.Items.Clear();

         CB.BeginUpdate();

         #region 装入品牌

         // The prompt takes index 0, so the brand in table row i ends up at combo item i+1.
         CB.Items.Add("- 请选择 -");
		   for (int i=0;i<RowCount;i++)
		   {
            string MerchandiseBand=MerchandiseBandListDS.Tables[0].Rows[i]["商品品牌"].ToString();
            CB.Items.Add(MerchandiseBand);

		   }
         #endregion  
      
         CB.EndUpdate();
      }

      /// <summary>
      /// 填充下拉框
      /// </summary>
      /// <param name="CB">下拉框</param>
      /// <param name="FillMode">对于空变量的不同处理方式，0，无选择提示说明；1：选择提示；2：编辑提示；3：保留原值</param>
      public void FillComboBox(ref ComboBox CB, int FillMode)
      {
         CB.Items.Clear();

         CB.BeginUpdate();

         #region 装入品牌

         // Any FillMode outside 0–3 adds no prompt, the same as 0.
         switch(FillMode)
         {
            case 0: //0，无选择提示说明；
               break;
            case 1: //1：选择提示；
               CB.Items.Add("- 请选择 -");
               break;
            case 2: //2：编辑提示；
               CB.Items.Add("- 请输入或选择 -");
               break;
            case 3: //3：保留原值
               CB.Items.Add("- 保留原值 -");
               break;
         }
		   for (int i=0;i<RowCount;i++)
		   {
            string Band=MerchandiseBandListDS.Tables[0].Rows[i]["商品品牌"].ToString();
            CB.Items.Add(Band);
		   }
         #endregion  
      
         CB.EndUpdate();
      }

      /// <summary>
      /// 检查品牌是否存在
      /// </summary>
      /// <param name="BandName">品牌名称</param>
      public bool UnitNameExist(string BandName)
      {
         bool Exist=false;

		   for (int i=0;i<RowCount;i++)
		   {
            // Case-insensitive, matching the comparison used by UpdateList and Update.
            if (MerchandiseBandListDS.Tables[0].Rows[i]["商品品牌"].ToString().ToUpper() ==BandName.ToUpper()) 
            {
               Exist=true;
               break;
            }
         }

         return Exist;
      }

      /// <summary>
      /// 删除商品品牌表中的某个商品品牌
      /// </summary>
      /// <param name="ShortName">商品品牌</param>
      /// <param name="ErrorMessage">错误信息</param>
      /// <returns>返回删除成功与否</returns>
      public bool Delete(string ShortName,ref string ErrorMessage)
      {
         bool ExecSuccess=false;
         int iRow=-1;

         bool Find=false;
		   for (int i=0;i<RowCount;i++)
		   {
            // Exact, case-sensitive match, unlike Update and UnitNameExist: "ABC" does not find a
            // row stored as "abc".
            if (MerchandiseBandListDS.Tables[0].Rows[i]["商品品牌"].ToString() ==ShortName) 
            {
               iRow=i;
               Find=true;
               break;
            }
         }

         if (Find)
         {
            #region 删除
            try
            {
               ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand ClassDelete=new ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand();
               string Url=ClassDelete.Url ;
               ClassLibraryCommon.ClassData.SetUrl(ref Url,ServerAddress);
               ClassDelete.Url=Url;

               if (ClassDelete.DeleteMerchandiseBand(UserInfoString,ShortName,ref ErrorMessage))
               {//删除数据库内的数据

                  // iRow comes from the loop above; it is still valid because no row was added or
                  // removed in between.
                  MerchandiseBandListDS.Tables[0].Rows.RemoveAt(iRow);


                  RowCount=MerchandiseBandListDS.Tables[0].Rows.Count;

                  ExecSuccess=true;
               }
               else
                  ErrorMessage=ErrorMessage+"错误代码：0708041824。删除商品品牌基本信息失败。\n";
            }
            catch(Exception e)
            {
               ErrorMessage=ErrorMessage+e;
               ErrorMessage=ErrorMessage+"错误代码：0708041825。连接服务器失败。\n"; 
            }
            #endregion
         }
         else
            ErrorMessage=ErrorMessage+"错误代码：0708041826。该商品品牌基本信息不存在。\n";
			
         return ExecSuccess;
      }

      /// <summary>
      /// 更新商品品牌基本信息
      /// </summary>
      /// <param name="OldMerchandiseBand">原商品品牌</param>
      /// <param name="MerchandiseBand">新商品品牌</param>
      /// <param name="Memo">说明</param>
      /// <param name="ErrorMessage">错误信息</param>
      /// <returns>返回更新成功与否</returns>
      public bool Update(string OldMerchandiseBand ,string MerchandiseBand,string Memo,ref string ErrorMessage)		
      {
         bool ExecSuccess=false;
         bool Find=false;
         int iRow=-1;

         //首先获取原商品品牌所在的行
		   for (int i=0;i<RowCount;i++)
		   {
            // The first case-insensitive match is the row that gets edited locally.
            if (MerchandiseBandListDS.Tables[0].Rows[i]["商品品牌"].ToString().ToUpper()==OldMerchandiseBand.ToUpper()) 
            {
               iRow=i;
               Find=true;
               break;
            }
         }

         if (Find)
         {
            #region 修改商品品牌
            try
            {
               ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand ClassUpdate=new ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand();
               string Url=ClassUpdate.Url ;
               ClassLibraryCommon.ClassData.SetUrl(ref Url,ServerAddress);
               ClassUpdate.Url=Url;

               if (ClassUpdate.UpdateMerchandiseBandInfo(UserInfoString,OldMerchandiseBand,MerchandiseBand,Memo,ref ErrorMessage))
               {//修改数据库内的数据

                  // Only the brand and memo are changed locally; 用户编号 keeps its loaded value.
                  MerchandiseBandListDS.Tables[0].Rows[iRow]["商品品牌"]=MerchandiseBand;
                  MerchandiseBandListDS.Tables[0].Rows[iRow]["说明"]=Memo;

                  ExecSuccess=true;
               }
               else
                  ErrorMessage=ErrorMessage+"错误代码：0708041834。更新商品品牌基本信息失败。\n";
            }
            catch(Exception e)
            {
               ErrorMessage=ErrorMessage+e;
               ErrorMessage=ErrorMessage+"错误代码：0708041835。连接服务器失败。\n"; 
            }
            #endregion
         }
         else
            ErrorMessage=ErrorMessage+"错误代码：0708041836。该商品品牌基本信息不存在。\n";
         return ExecSuccess;
      }
		#endregion

		#region 存取器方法定义

      /// <summary>
      /// 设置用户信息字符串
      /// </summary>
      /// <param name="UIS">用户信息字符串</param>
      public void SetUserInfoString(string UIS)
      {
         // Takes effect on the next service call. Loaded is not reset, so the list cached for the
         // previous user stays in place until a reload.
         UserInfoString=UIS;
      }

      /// <summary>
      /// 设置服务器名称
      /// </summary>
      /// <param name="SA">服务器名称</param>
      public void SetServerAddress(string SA)
      {
         // Takes effect on the next service call; the cached list is not reloaded.
         ServerAddress=SA;
      }
      #endregion
   }
}
