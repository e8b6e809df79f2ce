/*
 * Keeps a client-side copy of the merchandise specification list, fetched from a web service into
 * a DataSet, and mirrors successful server-side inserts, updates and deletes into that copy. Load
 * fetches once and then serves the cache through the Loaded flag. A caller that arrives while a
 * fetch is running sees loadingSpecificationList set and waits in GetSpecificationLoadState
 * instead of fetching again. Add, Update and Delete call the service first and touch Tables[0]
 * only when it reports success. RowCount bounds every lookup and FillComboBox, so a successful
 * Load must come first. Failures return false and append coded text to ErrorMessage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryOperation.MerchandiseSpecification;

namespace ClassLibraryOperation
{
    // 商品规格信息
    public class ClassMerchandiseSpecification
    {
        // 基础属性
        private String ServerAddress = "";                                                    // ERP服务器地址
        /// <summary>
        /// Sent with every service call, and parsed by Add for the user ID written into new rows.
        /// </summary>
        private String UserInfoString = "";                                                   // 客户端标识

        /// <summary>
        /// Load fills Tables[0]; Add writes the columns 用户编号, 商品规格 and 说明, and all lookups read
        /// 商品规格.
        /// </summary>
        public DataSet MerchandiseSpecificationListDS = new DataSet();                        // 商品规格信息表
        /// <summary>
        /// Set to Tables[0].Rows.Count after each load, add and delete; lookups and FillComboBox
        /// loop up to this value, so it stays 0 until a Load succeeds.
        /// </summary>
        public Int32 RowCount;                                                                // 基本信息记录数
        /// <summary>
        /// Once true, Load returns the cached list without contacting the server; only a failed
        /// Load sets it back to false.
        /// </summary>
        public Boolean Loaded;                                                                // 信息是否已经装载标志
        /// <summary>
        /// Set while a fetch runs so that concurrent callers wait instead of fetching; volatile
        /// makes the polling loop in GetSpecificationLoadState read the current value on each pass.
        /// </summary>
        public volatile Boolean loadingSpecificationList;
        // 构造函数
        public ClassMerchandiseSpecification( ClassSystemParameter SystemParameter )
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #region 1. 通用方法
        public Boolean Load( ref String ErrorMessage )
        {
            Boolean ReturnValue = false;
            // A fetch is already running on another thread, so this call waits for that outcome
            // and reports it instead of starting a second fetch.
            if(loadingSpecificationList)
            {
                ReturnValue = GetSpecificationLoadState( ref ErrorMessage );
                return ReturnValue;
            }
            this.loadingSpecificationList = true;
            if( Loaded == true )
            {
                ReturnValue = true;
                this.loadingSpecificationList = false;
                return ReturnValue;
            }
            try
            {
                ServiceMerchandiseSpecification TempClassMerchandiseSpecification = new ServiceMerchandiseSpecification();
                string tmpString = TempClassMerchandiseSpecification.Url;
                ClassData.SetUrl( ref tmpString, ServerAddress );
                TempClassMerchandiseSpecification.Url = tmpString;
                // Sends the current Windows user's credentials with the request.
                TempClassMerchandiseSpecification.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Clear removes the rows of every table but keeps the schema, so the Merge below
                // replaces the old rows instead of adding to them.
                this.MerchandiseSpecificationListDS.Clear();
                RowCount = 0;
                this.MerchandiseSpecificationListDS.Merge( TempClassMerchandiseSpecification.GetMerchandiseSpecification( UserInfoString, ref ErrorMessage ) );
                // Success is judged only by ErrorMessage staying empty, so callers must pass in an
                // empty string; any text already in it makes a successful fetch count as a
                // failure.
                if( ErrorMessage == "" )
                {
                    RowCount = MerchandiseSpecificationListDS.Tables[0].Rows.Count;
                    Loaded = true;
                    ReturnValue = true;
                }
                else
                {
                    Loaded = false;
                    ErrorMessage += "错误代码：0708041732。装载商品规格信息失败。\n";
                }
            }
            catch( Exception e )
            {
                Loaded = false;
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0708041733。连接数据库失败。\n";
            }
            // Cleared on both the success and the failure path so that callers waiting in
            // GetSpecificationLoadState can stop polling.
            this.loadingSpecificationList = false;
            return ReturnValue;
        }

        //完成数据更新：前端正在更新：则等待更新完成或失败
        private bool GetSpecificationLoadState( ref string ErrorMessage )
        {
            // Polls once a second for up to 180 passes, about three minutes, until the running
            // Load clears its flag. It returns true only if that Load left Loaded true; a failed
            // Load and a timeout both append the same error and return false.
            Boolean GetNewUpdateData = false;
            for( Int32 i = 0; i < 180; i++ )
            {
                System.Threading.Thread.Sleep(1000);
                if( this.loadingSpecificationList == false )
                {
                    if( this.Loaded == false )
                    {
                        break;
                    }
                    else
                    {
                        GetNewUpdateData = true;
                        break;
                    }
                }
            }
            if( !GetNewUpdateData )
            {
                ErrorMessage += "错误代码：0803060144。装载商品规格信息失败。\n";
            }
            return GetNewUpdateData;
        }

        #region 新增商品规格

        /// <summary>
        /// Inserts on the server first and only then appends the row locally. The local append
        /// needs Tables[0] to exist, so Load must already have succeeded. RowCount is refreshed so
        /// later lookups see the new entry.
        /// </summary>
        public Boolean Add(String Specification, String Memo, ref String ErrorMessage)		// 新增商品规格基本信息
        {
            Boolean ReturnValue = false;
            ClassUserInfo UserInfo = new ClassUserInfo( UserInfoString );
            try
            {
                ServiceMerchandiseSpecification TempClassMerchandiseSpecification = new ServiceMerchandiseSpecification();
                string tmpString = TempClassMerchandiseSpecification.Url;
                ClassData.SetUrl(ref tmpString, ServerAddress);
                TempClassMerchandiseSpecification.Url = tmpString;

                if (TempClassMerchandiseSpecification.InsertMerchandiseSpecification(
                    UserInfoString,
                    Specification,
                    Memo,
                    ref ErrorMessage))
                {
                    DataRow NewRow;
                    NewRow = MerchandiseSpecificationListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["商品规格"] = Specification;
                    NewRow["说明"] = Memo;

                    MerchandiseSpecificationListDS.Tables[0].Rows.Add(NewRow);
                    RowCount = MerchandiseSpecificationListDS.Tables[0].Rows.Count;

                    ReturnValue = true;
                }
                else
                {
                    ErrorMessage += "错误代码：05031734。新增商品规格信息失败。\n";
                }
            }
            catch( Exception e )
            {
                // Appending the exception object adds its full ToString text, stack trace
                // included, where Load adds only Message.
                ErrorMessage += e;
                ErrorMessage += "错误代码：0708041735。连接服务器失败。\n";
            }
            return ReturnValue;
        }

        /// <summary>
        /// Makes sure the text typed into a ComboBox exists as a specification. Empty text and the
        /// two placeholder prompts count as success, and nothing is added for them. The match
        /// against existing items ignores case. With the item "XL" and the typed text " xl ", the
        /// trimmed text matches and nothing is added. Typing "XXL" instead calls Add with a fixed
        /// memo and then appends the new item.
        /// </summary>
        public Boolean UpdateList( ref System.Windows.Forms.ComboBox CB, ref String ErrorMessage )				// 自动增加规格
        {
            Boolean ReturnValue = false;

            String CBText = CB.Text.Trim();
            Boolean FillListOk = false;
            Int32 CBRows = CB.Items.Count;
            if (CBText != "" && CBText != "- 请选择 -" && CBText != "- 请输入或选择 -")
            {
                for (Int32 Rows = 0; Rows < CBRows; Rows++)
                {
                    if (CB.Items[Rows].ToString().ToUpper() == CBText.ToUpper())
                    {
                        FillListOk = true;
                        ReturnValue = true;
                        break;
                    }
                }
                if (FillListOk == false)
                {
                    if (Add(CBText, "系统自动增加项目", ref ErrorMessage) == true)
                    {
                        // Only the ComboBox needs the item here; Add has already appended the row
                        // to the DataSet.
                        CB.Items.Add(CBText);
                        ReturnValue = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503140011。自动增加颜色失败。\n";
                    }
                }
            }
            else
            {
                ReturnValue = true;
            }
            return ReturnValue;
        }
        #endregion	//end 新增商品规格

        #region 填充下拉列表

        /// <summary>
        /// Rebuilds the items from the cached rows, with "- 请选择 -" first. BeginUpdate and EndUpdate
        /// suppress repainting while the items are added. Because the loop is bounded by RowCount,
        /// the list holds only the placeholder until a Load succeeds.
        /// </summary>
        public void FillComboBox(ref System.Windows.Forms.ComboBox CB)					// 用基本资料表填充COMBOBOX
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (Int32 Rows = 0; Rows < RowCount; Rows++)
            {
                String Member = MerchandiseSpecificationListDS.Tables[0].Rows[Rows]["商品规格"].ToString();
                CB.Items.Add(Member);
            }
            CB.EndUpdate();

        }

        /// <summary>
        /// FillMode picks the leading placeholder: 1 adds "- 请选择 -", 2 adds "- 请输入或选择 -" and 3 adds
        /// "- 保留原值 -". Any other value adds no placeholder and leaves only the specifications.
        /// </summary>
        public void FillComboBox(ref System.Windows.Forms.ComboBox CB, Int32 FillMode)	// 用基本资料表填充COMBOBOX
        {
            CB.Items.Clear();
            CB.BeginUpdate();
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
                default:
                    break;
            }
            for (Int32 Rows = 0; Rows < RowCount; Rows++)
            {
                String Member = MerchandiseSpecificationListDS.Tables[0].Rows[Rows]["商品规格"].ToString();
                CB.Items.Add(Member);
            }
            CB.EndUpdate();
        }
        #endregion	//end 填充下拉列表

        #region 查询商品规格是否存在
        /// <summary>
        /// Case-insensitive search of the cached rows, so "xl" finds "XL"; returns false when
        /// nothing is loaded because RowCount is 0.
        /// </summary>
        public Boolean SpecificationNameExist( String SpecificationName )
        {
            Boolean ReturnValue = false;
            for (Int32 Rows = 0; Rows < RowCount; Rows++)
            {
                if (MerchandiseSpecificationListDS.Tables[0].Rows[Rows]["商品规格"].ToString().ToUpper() == SpecificationName.ToUpper())
                {
                    ReturnValue = true;
                    break;
                }
            }
            return ReturnValue;
        }
        #endregion //end 查询商品规格是否存在

        #region 删除商品规格基本信息
        /// <summary>
        /// Unlike Update and SpecificationNameExist, this lookup is case-sensitive. A name that is
        /// not in the cache is reported without contacting the server. The index found here is
        /// reused to remove the same row after the server delete succeeds.
        /// </summary>
        public Boolean Delete(String ShortName, ref String ErrorMessage)			// 删除商品规格基本信息
        {
            Boolean ReturnValue = false;
            Int32 Row = -1;
            Boolean Find = false;
            for (Int32 Rows = 0; Rows < RowCount; Rows++)
            {
                if (MerchandiseSpecificationListDS.Tables[0].Rows[Rows]["商品规格"].ToString() == ShortName)
                {
                    Row = Rows;
                    Find = true;
                    break;
                }
            }
            if (Find == true)
            {
                try
                {
                    ServiceMerchandiseSpecification TempClassMerchandiseSpecification = new ServiceMerchandiseSpecification();
                    string tmpString = TempClassMerchandiseSpecification.Url;
                    ClassData.SetUrl(ref tmpString, ServerAddress);
                    TempClassMerchandiseSpecification.Url = tmpString;

                    if (TempClassMerchandiseSpecification.DeleteMerchandiseSpecification(
                        UserInfoString,
                        ShortName,
                        ref ErrorMessage) == true)
                    {
                        // RemoveAt takes the row out of the collection, so the refreshed RowCount
                        // falls by one and later index loops stay within range.
                        MerchandiseSpecificationListDS.Tables[0].Rows.RemoveAt(Row);
                        RowCount = MerchandiseSpecificationListDS.Tables[0].Rows.Count;

                        ReturnValue = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0708041824。删除商品规格基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0708041825。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0708041826。该商品规格基本信息不存在。\n";
            }
            return ReturnValue;
        }

        #endregion	//end删除商品规格基本信息
        #region 修改商品规格基本信息
        /// <summary>
        /// Finds the old name ignoring case, renames it on the server, then overwrites 商品规格 and 说明
        /// in that cached row. RowCount is unchanged because the row is edited in place.
        /// </summary>
        public Boolean Update(String OldMerchandiseSpecificatio, String MerchandiseSpecification, String Memo, ref String ErrorMessage)			//修改商品规格基本信息
        {
            Boolean ReturnValue = false;
            Boolean FoundFlag = false;
            Int32 Row = -1;

            for (Int32 Rows = 0; Rows < RowCount; Rows++)
            {
                if (MerchandiseSpecificationListDS.Tables[0].Rows[Rows]["商品规格"].ToString().ToUpper() == OldMerchandiseSpecificatio.ToUpper())
                {
                    Row = Rows;
                    FoundFlag = true;
                    break;
                }
            }
            if (FoundFlag)
            {
                try
                {
                    ServiceMerchandiseSpecification TempClassMerchandiseSpecification = new ServiceMerchandiseSpecification();
                     string tmpString = TempClassMerchandiseSpecification.Url;
                    ClassData.SetUrl(ref tmpString, ServerAddress);
                    TempClassMerchandiseSpecification.Url = tmpString;
                    if (TempClassMerchandiseSpecification.UpdateMerchandiseSpecificationInfo(UserInfoString,
                        OldMerchandiseSpecificatio,
                        MerchandiseSpecification,
                        Memo,
                        ref ErrorMessage))
                    {
                        MerchandiseSpecificationListDS.Tables[0].Rows[Row]["商品规格"] = MerchandiseSpecification;
                        MerchandiseSpecificationListDS.Tables[0].Rows[Row]["说明"] = Memo;

                        ReturnValue = true;

                    }
                    else
                    {
                        ErrorMessage += "错误代码：0708041834。更新商品规格基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;
                    ErrorMessage += "错误代码：0708041835。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0708041836。该商品规格基本信息不存在。\n";
            }
            return ReturnValue;
        }
        #endregion // 修改商品规格基本信息
        #region 方法设置
        /// <summary>
        /// Later service calls use the new value; the cached list and Loaded are not reset, so Load
        /// keeps returning what was fetched before.
        /// </summary>
        public void SetUserInfoString(String UIS)
        {
            UserInfoString = UIS;
        }
        /// <summary>
        /// Affects only proxies built after this call; the cached list stays as it was loaded.
        /// </summary>
        public void SetServerAddress(String SA)
        {
            ServerAddress = SA;
        }
        #endregion //方法设置
        #endregion
    }
}
