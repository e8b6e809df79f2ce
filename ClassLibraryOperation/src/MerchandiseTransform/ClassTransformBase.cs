/*
 * Caches the transform orders (变幻单) for one date range, together with their template list, both
 * fetched through WebServiceMerchandiseTransform. Load fills TransformListDS and builds one
 * ClassTransformDetail per order in TransformDetail, at the same index as its row; Add and Delete
 * change both so that pairing holds. Add, Update and Delete call the service first and edit the
 * cache only on success, while GetNewTransformID, TransformIDExist and LoadAllData go straight to
 * the service. Template lookups read TransformModelListDS, so LoadModelList must succeed before
 * them. Each call builds a fresh proxy aimed at ServerAddress and reports failure as false plus
 * appended ErrorMessage text.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.MerchandiseTransform
{
    // 变幻单类
    public class ClassTransformBase
    {
        #region 属性

        /// <summary>
        /// Handed to ClassData.SetUrl for each proxy and to every ClassTransformDetail created
        /// here.
        /// </summary>
        private String ServerAddress = "";                          // ERP服务器地址
        /// <summary>
        /// Sent with every service call; Add reads the user ID from it for new rows.
        /// </summary>
        private String UserInfoString = "";                         // 用户标识

        /// <summary>
        /// Tables[0] holds one row per order with 用户编号, 变幻单编号, 变幻日期, 经手人 and 备注; rows are matched
        /// by 变幻单编号.
        /// </summary>
        public DataSet TransformListDS = new DataSet();             // 变幻单基本表
        /// <summary>
        /// True after a successful Load; together with StartDate and EndDate it decides whether
        /// Load can reuse the cache.
        /// </summary>
        public Boolean Loaded;
        /// <summary>
        /// Start of the cached range; it is set together with EndDate only when a Load succeeds.
        /// </summary>
        public DateTime StartDate;                                  //装载时间
        public DateTime EndDate;
        /// <summary>
        /// One ClassTransformDetail per row of Tables[0], in the same order, so index i here
        /// belongs to row i. Delete removes both at one index.
        /// </summary>
        public ArrayList TransformDetail = new ArrayList();						// 变幻单详细列表数组
        /// <summary>
        /// Equals Tables[0].Rows.Count after each load, add and delete; Update and Delete loop up
        /// to it, so they find no rows before a Load.
        /// </summary>
        public Int32 RowCount;														// 记录数

        /// <summary>
        /// Template list. Tables[0] carries 用户编号, 模板编号, 模板名称 and 备注, and templates are addressed by
        /// 模板名称 through getModelID.
        /// </summary>
        public DataSet TransformModelListDS = new DataSet();						//变幻单模板列表数据集
        /// <summary>
        /// Set once LoadModelList succeeds and never cleared in this class, so later calls reuse
        /// the cached list, which AddModel and DeleteModel keep current.
        /// </summary>
        private Boolean LoadModel;


        #endregion
        #region 构造函数
        public ClassTransformBase( ClassSystemParameter SystemParameter )			// 构造函数
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        #endregion
        #region 属性赋值
        /// <summary>
        /// Later service calls and new ClassTransformDetail objects use the new value; data already
        /// loaded is not refreshed.
        /// </summary>
        public void SetUserInfoString(String UIS)
        {
            UserInfoString = UIS;
        }

        /// <summary>
        /// Takes effect only for proxies and details created after this call.
        /// </summary>
        public void SetServerAddress(String SA)
        {
            ServerAddress = SA;
        }

        #endregion

        
        #region 主体数据
        /// <summary>
        /// Returns the cache without a server call only when the same FromDate and BeforeDate pair
        /// was the last one loaded successfully; any other pair refetches. The details list is
        /// rebuilt from the new rows so that it pairs index for index with them.
        /// </summary>
        public Boolean Load( DateTime FromDate, DateTime BeforeDate, ref String ErrorMessage ) // 从远程数据库装载变幻单基本数据
        {
            Boolean ReturnValue = false;
            if (Loaded == true && this.StartDate == FromDate && this.EndDate == BeforeDate)
            {
                ReturnValue = true;
                return ReturnValue;
            }
            try
            {
                WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                string tmpString = TempClassTransform.Url;
                ClassData.SetUrl( ref tmpString, ServerAddress );
                TempClassTransform.Url = tmpString;
                // Sends the current Windows user's credentials with the request.
                TempClassTransform.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Rows, RowCount and details are emptied before the merge, so a refetch replaces
                // the old range instead of adding to it.
                TransformListDS.Clear();
                RowCount = 0;
                TransformDetail.Clear();
                TransformListDS.Merge( TempClassTransform.GetTransformList( UserInfoString, FromDate, BeforeDate, ref ErrorMessage ) );
                // Success means ErrorMessage is still empty, so callers must pass in an empty
                // string.
                if( ErrorMessage == "" )
                {
                    RowCount = TransformListDS.Tables[0].Rows.Count;

                    //将所有的变幻明细加到TransformDetail内
                    TransformDetail.Clear();
                    if (RowCount > 0)
                    {
                        for (Int32 Rows = 0; Rows < RowCount; Rows++)
                        {
                            String TransformID = TransformListDS.Tables[0].Rows[Rows]["变幻单编号"].ToString();
                            ClassTransformDetail TD = new ClassTransformDetail();
                            // Each detail is initialised with the server address, the user string
                            // and this row's order ID, in row order.
                            TD.Init(this.ServerAddress, UserInfoString, TransformID);
                            TransformDetail.Add(TD);
                        }
                    }

                    Loaded = true;
                    ReturnValue = true;
                    // Recorded only on success, so the cache check at the top compares against the
                    // last range that actually loaded.
                    StartDate = FromDate;
                    EndDate = BeforeDate;
                }
                else
                {
                    Loaded = false;
                    ErrorMessage += "错误代码：0709290940。装载变幻单基本信息失败。\n";
                }
            }
            catch( Exception e )
            {
                Loaded = false;
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0709290941。装载变幻单基本信息失败。\n";
            }
            return ReturnValue;
        }

        // 从服务器建立数据集－变幻单
        public Boolean LoadAllData( DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref String ErrorMessage ) // 从远程数据库装载变幻单基本数据
        {
            // Fills the caller's DataSet from a separate service query for the range and leaves
            // this object's cache, Loaded and date range untouched. DS is cleared first so that it
            // holds only the new result, and success again requires ErrorMessage to stay empty.
            Boolean ReturnValue = false;
            try
            {
                WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                string tmpString = TempClassTransform.Url;
                ClassData.SetUrl( ref tmpString, ServerAddress );
                TempClassTransform.Url = tmpString;
                TempClassTransform.Credentials = System.Net.CredentialCache.DefaultCredentials;

                DS.Clear();
                DS.Merge( TempClassTransform.GetTransformAllDataList( UserInfoString, FromDate, BeforeDate, ref ErrorMessage ) );
                if( ErrorMessage == "" )
                {
                    ReturnValue = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0710041640。装载变幻单基本信息失败。\n";
                }
            }
            catch( Exception e )
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0710041641。装载变幻单基本信息失败。\n";
            }
            return ReturnValue;
        }
        #endregion
       
        #region 基本数据修改

        /// <summary>
        /// Creates the order on the server and mirrors it into the cache if a list is loaded.
        /// </summary>
        public Boolean Add( String TransformID, DateTime TransformDate, String Staff, String Memo, ref String ErrorMessage )	// 新增变幻单
        {
            Boolean ReturnValue = false;
            ClassUserInfo UserInfo = new ClassUserInfo( UserInfoString );
            try
            {
                WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                string tmpString = TempClassTransform.Url;
                ClassData.SetUrl( ref tmpString, ServerAddress );
                TempClassTransform.Url = tmpString;

                if( TempClassTransform.InsertTransformBaseInfo( UserInfoString,
                    TransformID,
                    TransformDate,
                    Staff,
                    Memo,
                    ref ErrorMessage ) )
                {
                    // Without an earlier Load there is no table to add to; the server insert still
                    // counts as success and the cache is left as it was.
                    if (TransformListDS.Tables.Count > 0)
                    {
                        DataRow NewRow;
                        NewRow = TransformListDS.Tables[0].NewRow();
                        NewRow["用户编号"] = UserInfo.UserID;
                        NewRow["变幻单编号"] = TransformID;
                        NewRow["变幻日期"] = TransformDate;
                        NewRow["经手人"] = Staff;
                        NewRow["备注"] = Memo;

                        TransformListDS.Tables[0].Rows.Add( NewRow );
                        RowCount = TransformListDS.Tables[0].Rows.Count;

                        //添加新变幻单明细到集合中
                        ClassTransformDetail TD = new ClassTransformDetail();
                        TD.Init(this.ServerAddress, UserInfoString, TransformID);
                        // Appended alongside the row so that TransformDetail stays index-aligned
                        // with Tables[0].
                        TransformDetail.Add(TD);
                    }
                    ReturnValue = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0709291642。新增变幻单失败。\n";
                }
            }
            catch( Exception e )
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0709291643。连接服务器失败。\n";
            }
            return ReturnValue;
        }

        /// <summary>
        /// Updates the server first and then the cached row with the same ID. If the ID lies
        /// outside the cached range, the server change has already been made but the method returns
        /// false with the not-exists message. The loop runs only up to RowCount, so before a Load
        /// it simply finds nothing.
        /// </summary>
        public Boolean Update( String TransformID, DateTime TransformDate, String Staff, String Memo, ref String ErrorMessage )	// 更新变幻单
        {
            Boolean ReturnValue = false;
            Boolean UpdateLocalOk = false;
            ClassUserInfo UserInfo = new ClassUserInfo( UserInfoString );
            try
            {
                WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                string tmpString = TempClassTransform.Url;
                ClassData.SetUrl( ref tmpString, ServerAddress );
                TempClassTransform.Url = tmpString;

                if( TempClassTransform.UpdateTransformBaseInfo( UserInfoString,
                    TransformID,
                    TransformDate,
                    Staff,
                    Memo,
                    ref ErrorMessage ) )
                {
                    for( Int32 Rows = 0; Rows < RowCount; Rows++ )
                    {
                        if( TransformListDS.Tables[0].Rows[Rows]["变幻单编号"].ToString() == TransformID )
                        {
                            TransformListDS.Tables[0].Rows[Rows]["变幻日期"] = TransformDate;
                            TransformListDS.Tables[0].Rows[Rows]["经手人"] = Staff;
                            TransformListDS.Tables[0].Rows[Rows]["备注"] = Memo;
                            UpdateLocalOk = true;
                            break;
                        }
                    }
                    if( UpdateLocalOk )
                    {
                        ReturnValue = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0709291650。该变幻单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage += "错误代码：0709291651。更新变幻单失败。\n";
                }
            }
            catch( Exception e )
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0709291652。连接服务器失败。\n";
            }
            return ReturnValue;
        }

        /// <summary>
        /// Asks the service for a fresh order ID. An empty string is both the failure signal
        /// checked here and the value returned on error or exception.
        /// </summary>
        public String GetNewTransformID( ref String ErrorMessage )					// 获得新的变幻单ID
        {
            String ReturnValue = "";
            try
            {
                WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                string tmpString = TempClassTransform.Url;
                ClassData.SetUrl( ref tmpString, ServerAddress );
                TempClassTransform.Url = tmpString;
                ReturnValue = TempClassTransform.NewTransformID( UserInfoString, ref ErrorMessage );
                if( ReturnValue == "" )
                {
                    ErrorMessage += "错误代码：0709291755。获得新变幻单编号失败。\n";
                }
            }
            catch( Exception e )
            {
                // Appends the exception's full ToString text, stack trace included, not just its
                // Message.
                ErrorMessage += e;
                ErrorMessage += "错误代码：0709291757。连接服务器失败。\n";
            }
            return ReturnValue;
        }

        /// <summary>
        /// Returns the service's answer only when ErrorMessage stays empty. Any text in it
        /// afterwards, including text the caller passed in, forces false. A failure therefore reads
        /// as "does not exist", and callers must check ErrorMessage to tell the two apart.
        /// </summary>
        public Boolean TransformIDExist( String TransformID, ref String ErrorMessage )	// 检验变幻单是否已经存在
        {
            Boolean ReturnValue = false;
            try
            {
                WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                string tmpString = TempClassTransform.Url;
                ClassData.SetUrl( ref tmpString, ServerAddress );
                TempClassTransform.Url = tmpString;
                ReturnValue = TempClassTransform.TransformIDExist( UserInfoString, TransformID, ref ErrorMessage );
                if( ErrorMessage != "" )
                {
                    ReturnValue = false;
                    ErrorMessage += "错误代码：0709291758。检查变幻单编号失败。\n";
                }
            }
            catch( Exception e )
            {
                ReturnValue = false;
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0709291759。连接服务器失败。\n";
            }
            return ReturnValue;
        }

        /// <summary>
        /// Only orders in the cached list can be deleted. The ID is looked up locally by exact
        /// match first, and an unknown ID is reported without calling the server. On success the
        /// row and its TransformDetail entry are removed at the same index, which keeps the two
        /// aligned.
        /// </summary>
        public Boolean Delete( String TransformID, ref String ErrorMessage )		// 删除变幻单
        {
            Boolean ReturnValue = false;
            Int32 Row = -1;
            Boolean FoundFlag = false;
            for (Int32 Rows = 0; Rows < RowCount; Rows++)
            {
                if (TransformListDS.Tables[0].Rows[Rows]["变幻单编号"].ToString() == TransformID)
                {
                    Row = Rows;
                    FoundFlag = true;
                    break;
                }
            }
            if( FoundFlag )
            {
                ClassUserInfo UserInfo = new ClassUserInfo( UserInfoString );
                try
                {
                    WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                    string tmpString = TempClassTransform.Url;
                    ClassData.SetUrl( ref tmpString, ServerAddress );
                    TempClassTransform.Url = tmpString;

                    if (TempClassTransform.DeleteTransform(UserInfoString, TransformID, ref ErrorMessage) == true)
                    {
                        TransformListDS.Tables[0].Rows.RemoveAt( Row );
                        TransformDetail.RemoveAt(Row);
                        RowCount = TransformListDS.Tables[0].Rows.Count;

                        ReturnValue = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0709291801。删除变幻单失败。\n";
                    }
                }
                catch( Exception e )
                {
                    ErrorMessage += e.Message;
                    ErrorMessage += "错误代码：0709291802。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0709291803。该变幻单不存在。\n";
            }
            return ReturnValue;
        }


        #endregion
        
        #region 更改变幻单功能
        //装载变幻单模板列表

        public Boolean LoadModelList(ref  String ErrorMessage)
        {
            // Fetches the template list until one fetch succeeds; after that, LoadModel
            // short-circuits the method to true and the cache, kept current by AddModel and
            // DeleteModel, is reused.
            Boolean ReturnValue = false;

            if (LoadModel  == false)
            {
                try
                {
                    WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                    string tmpString = TempClassTransform.Url;
                    ClassData.SetUrl(ref tmpString, ServerAddress);
                    TempClassTransform.Url = tmpString;
                    TempClassTransform.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    TransformModelListDS.Clear();
                    TransformModelListDS.Merge(TempClassTransform.GetTransformModelList(UserInfoString, ref ErrorMessage));
                    // As in Load, an empty ErrorMessage is the success test, so it must start
                    // empty.
                    if (ErrorMessage == "")
                    {
                        ReturnValue = true;
                        
                        LoadModel = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage += "错误代码：0710101706。装载变幻单模板信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    Loaded = false;
                    ErrorMessage += e.Message;
                    ErrorMessage += "错误代码：0710101707。装载变幻单模板信息失败。\n";
                }
            }
            else
            {
                ReturnValue = true;
            }
            return ReturnValue;
        }

        /// <summary>
        /// Asks the service to regenerate the order's details from a template, passing UseType and
        /// UseModelAmount through unchanged. The name "- 空模板 -" skips the lookup and sends an empty
        /// ModelID. Any other name must be in the cached template list, or the method stops before
        /// contacting the server.
        /// </summary>
        public Boolean ConvertWithModel(String TransformID,string  ModelName,String UseType, decimal UseModelAmount,ref String ErrorMessage)
        {
            Boolean ReturnValue = false;
            Boolean IsOK = true;
            String ModelID="";
            try
            {
                //得到模板编号
                if (!ModelName.Equals("- 空模板 -"))
                {
                    // getModelID returns "" for a name missing from the cache, which is reported
                    // as the template having been deleted.
                    ModelID = this.getModelID(ModelName);
                    if (ModelID == "")
                    {
                        IsOK = false;
                        ErrorMessage += "错误代码：0710102218。您选择的模板已经被删除，请您核实。" ;
                    }
                }
                 
                if (IsOK)
                {
                    WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                    string tmpString = TempClassTransform.Url;
                    ClassData.SetUrl(ref tmpString, ServerAddress);
                    TempClassTransform.Url = tmpString;
                    TempClassTransform.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    if (TempClassTransform.ChangeTransformDetialWithModel(
                        UserInfoString, TransformID, ModelID, UseType,UseModelAmount, ref ErrorMessage))
                    {
                        ReturnValue = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：07101809。根据模板生成变幻单明细信息失败。\n";
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：07101810。根据模板生成变幻单明细信息失败。\n";
            }
            return ReturnValue;
        }


        //得到模板编号
        private String getModelID(string ModelName)
        {
            // Exact, case-sensitive match on 模板名称, where the first hit wins; returns "" when none
            // matches. Tables[0] must exist, so LoadModelList must have filled the DataSet, or the
            // indexer throws.
            String ModelID="";
            for (int i = 0; i < TransformModelListDS.Tables[0].Rows.Count; i++)
            {
                if (TransformModelListDS.Tables[0].Rows[i]["模板名称"].ToString().Equals(ModelName))
                {
                    ModelID = this.TransformModelListDS.Tables[0].Rows[i]["模板编号"].ToString();
                    break;
                }
            }
            return ModelID;
        }

        //判断模板是否存在
        public Boolean IsExistModelName(String ModelName)
        {
            // Treats a name as taken if any cached template has exactly that name, and also for
            // the three placeholder texts. "- 空模板 -" therefore reports true even with no
            // templates, so false means only that a real, unused name was given.
            Boolean ReturnValue = false;
            for (int i = 0; i < TransformModelListDS.Tables[0].Rows.Count; i++)
            {
                if (TransformModelListDS.Tables[0].Rows[i]["模板名称"].ToString().Equals(ModelName))
                {
                    ReturnValue = true;
                    break;
                }
            }
            if (ModelName.Equals("- 请选择 -") || ModelName.Equals("- 当前无模板 -") || ModelName.Equals("- 空模板 -"))
            {
                  ReturnValue = true;
            }
            return ReturnValue;
        }

        //保存模板
        public Boolean AddModel(String TransformID,String ModelName,String Memo,ref String ErrorMessage)
        {
            // The service builds the template from the order and returns the new 模板编号 through
            // ModelID. That ID is stored in the cached row so getModelID can find the template by
            // name at once. The template list's Tables[0] must already exist.
            Boolean ReturnValue=false;
            try
            {
                ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
                String ModelID="";

                WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                string tmpString = TempClassTransform.Url;
                ClassData.SetUrl(ref tmpString, ServerAddress);
                TempClassTransform.Url = tmpString;
                TempClassTransform.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (TempClassTransform.SaveAsTransformModel(
                    UserInfoString, TransformID,ModelName,Memo, ref ModelID,ref ErrorMessage))
                {
                    DataRow NewRow;
                    NewRow = TransformModelListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["模板编号"] = ModelID;
                    NewRow["模板名称"] = ModelName;
                    NewRow["备注"] = Memo;

                    this.TransformModelListDS.Tables[0].Rows.Add(NewRow);
                    ReturnValue = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0710102232。保存模板信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0710102233。保存模板信息失败。\n";
            }

            return ReturnValue;
        }

        //删除模板
        public Boolean DeleteModel(String ModelName, ref String ErrorMessage)
        {
            // getModelID runs before the try block, so if the template list was never loaded its
            // exception reaches the caller instead of ErrorMessage. An unknown name gives an empty
            // ModelID, which is still sent to the service.
            String ModelID=this.getModelID(ModelName);

            Boolean ReturnValue = false;
            try
            {
                WebServiceMerchandiseTransform TempClassTransform = new WebServiceMerchandiseTransform();
                string tmpString = TempClassTransform.Url;
                ClassData.SetUrl(ref tmpString, ServerAddress);
                TempClassTransform.Url = tmpString;
                TempClassTransform.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (TempClassTransform.DeleteTransformModel(UserInfoString,ModelID, ref ErrorMessage))
                {
                    // Removes the first cached row whose 模板编号 matches, so the name drops out of
                    // getModelID and IsExistModelName lookups.
                    for (int i = 0; i < TransformModelListDS.Tables[0].Rows.Count; i++)
                    {
                        if (this.TransformModelListDS.Tables[0].Rows[i]["模板编号"].ToString().Equals(ModelID))
                        {
                            this.TransformModelListDS.Tables[0].Rows.RemoveAt(i);
                            break;
                        }
                    }
                    ReturnValue = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0710102331。保存模板信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0710102332。保存模板信息失败。\n";
            }
            return ReturnValue;
        }
        #endregion
    }

}
