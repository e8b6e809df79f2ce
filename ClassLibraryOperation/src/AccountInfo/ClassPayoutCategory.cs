/*
 * Keeps one local copy of the user's payout categories, loaded once from a web service. Add,
 * Update and Delete are mirrored into that copy. RowCount tracks the row count of Tables[0] and
 * bounds every local loop, so Load must succeed before the other members are used. Errors are
 * appended to the caller's ref message with a code. The combo-box fillers read only the local
 * copy.
 */
using System;

namespace ClassLibraryOperation.AccountInfo
{
    public class ClassPayoutCategory
    {
        /// <summary>
        /// Only Tables[0] is used; it exists once Load has merged a result.
        /// </summary>
        public  System.Data.DataSet PayoutCategoryListDS = new System.Data.DataSet();

        private string ServerAddress = "";
        private string UserInfoString = "";

        /// <summary>
        /// Loops use this instead of Rows.Count. It is refreshed after every load, add and delete.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// Once true, Load returns at once without contacting the server. A refresh needs this
        /// field set back to false first.
        /// </summary>
        public bool Loaded;

        public ClassPayoutCategory(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Returns true right away when the data is already loaded. Otherwise it clears and
        /// reloads, with success meaning the service left ErrorMessage empty.
        /// </summary>
        public bool Load(ref String ErrorMessage)
        {
            bool OK = false;

            if (this.Loaded)
            {
                OK = true;
            }
            else
            {
                try
                {

                    ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory service = new ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory();
                   
                    String strUrl = service.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref strUrl,this.ServerAddress); 
                    service.Url=strUrl; 

                    service.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Clearing and zeroing first keeps RowCount at 0 if the load fails partway.
                    this.PayoutCategoryListDS.Clear();
                    this.RowCount = 0;
                    this.PayoutCategoryListDS.Merge(service.GetPayoutList(this.UserInfoString, ref ErrorMessage));

                    // Any text already in ErrorMessage counts as failure, so callers must pass in
                    // an empty string.
                    if (ErrorMessage == "")
                    {
                        this.RowCount = this.PayoutCategoryListDS.Tables[0].Rows.Count;
                        this.Loaded = true;
                        OK = true;
                    }
                    else
                    {
                        this.Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0503111822。装载支出分类信息失败。\n";
                    }

                }
                catch (System.Exception obe)
                {
                    this.Loaded = false;
                    ErrorMessage = ErrorMessage + obe.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0503111823。装载仓可行性失败。\n";
                }
            }

            return OK;
        }

        /// <summary>
        /// Finds the first row whose name matches exactly, case and spaces included, within
        /// RowCount. The server is called only when such a row exists, and the local row is removed
        /// only after the server confirms the delete.
        /// </summary>
        public bool Delete(String PayoutName, ref String ErrorMessage)
        {
            bool OK = false;

            int RowID = -1;
            bool ExistInLocal = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.PayoutCategoryListDS.Tables[0].Rows[i]["支出分类"].ToString() == PayoutName)
                {
                    RowID = i;
                    ExistInLocal = true;
                    break;
                }
            }

            if (ExistInLocal)
            {
                try
                {
                    ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory service = new ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory();
                    String strUrl = service.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref strUrl,this.ServerAddress); 
                    service.Url=strUrl; 
   
                    if (service.DeletePayoutInfo(this.UserInfoString, PayoutName, ref ErrorMessage))
                    {
                        // RemoveAt takes the row out of the collection, so the indexes of later
                        // rows shift down and RowCount is recomputed.
                        this.PayoutCategoryListDS.Tables[0].Rows.RemoveAt(RowID);
                        this.RowCount = this.PayoutCategoryListDS.Tables[0].Rows.Count;
                        OK = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503111824。删除支出分类基本信息失败。\n";
                    }
                }
                catch (System.Exception obe)
                {
                    // Unlike the load path, this appends the exception's full ToString text, not
                    // just its Message.
                    ErrorMessage = ErrorMessage + obe;
                    ErrorMessage = ErrorMessage + "错误代码：0503111825。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503111826。该支出分类基本信息不存在。\n";
            }

            return OK;
        }

        /// <summary>
        /// Inserts on the server and appends a matching local row only after it succeeds. Nothing
        /// here checks for duplicates, so callers can use PayoutNameExist first.
        /// </summary>
        public bool Add(String PayoutName,String SummaryCategory,
            String Enable, String Memo,ref String ErrorMessage)
        {
            bool OK = false;

            // Built before the try, so an exception from it reaches the caller without a code.
            ClassLibraryUserInfo.ClassUserInfo UI = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);

            try
            {
                 ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory service = new ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory();
                    String strUrl = service.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref strUrl,this.ServerAddress); 
                    service.Url=strUrl; 
   
                if (service.InsertPayoutInfo(this.UserInfoString, PayoutName, SummaryCategory,
                    Enable, Memo, ref ErrorMessage))
                {
                    // Requires Tables[0] from a successful Load; the row's user ID comes from the
                    // parsed user string.
                    System.Data.DataRow dr = this.PayoutCategoryListDS.Tables[0].NewRow();
                    
                    dr["用户编号"] = UI.UserID;
                    dr["支出分类"] = PayoutName;
                    dr["核算类别"] = SummaryCategory;                                        
                    dr["状态"] = Enable;
                    dr["说明"] = Memo;
                    
                    this.PayoutCategoryListDS.Tables[0].Rows.Add(dr);
                    this.RowCount = this.PayoutCategoryListDS.Tables[0].Rows.Count;

                    OK = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503111831。新增支出分类基本信息失败。\n";
                }
            }
            catch (System.Exception obe)
            {
                ErrorMessage = ErrorMessage + obe;
                ErrorMessage = ErrorMessage + "错误代码：0503111832。连接服务器失败。\n";
            }         

            return OK;
        }

        /// <summary>
        /// Edits the first exactly matching local row, then sends the update to the server. Because
        /// the local change comes first, a refused or failed server update leaves the new values in
        /// the local copy.
        /// </summary>
        public bool Update(String PayoutName, String SummaryCategory,
            String Enable, String Memo, ref String ErrorMessage)
        {
            bool OK = false;

            bool ExistInLocal = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.PayoutCategoryListDS.Tables[0].Rows[i]["支出分类"].ToString() == PayoutName)
                {
                    this.PayoutCategoryListDS.Tables[0].Rows[i]["核算类别"] = SummaryCategory;                        
                    this.PayoutCategoryListDS.Tables[0].Rows[i]["状态"] = Enable;
                    this.PayoutCategoryListDS.Tables[0].Rows[i]["说明"] = Memo;

                    ExistInLocal = true;
                    break;
                }
            }

            if (ExistInLocal)
            {                
                try
                {
                     ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory service = new ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory();
                    String strUrl = service.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref strUrl,this.ServerAddress); 
                    service.Url=strUrl; 
   
                    if (service.UpdatePayoutInfo(this.UserInfoString,PayoutName, SummaryCategory, 
                        Enable, Memo, ref ErrorMessage))
                    {                       
                        OK = true;                   
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503111834。更新支出分类基本信息失败。\n";
                    }
                }
                catch (System.Exception obe)
                {
                    ErrorMessage = ErrorMessage + obe;
                    ErrorMessage = ErrorMessage + "错误代码：0503111835。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503111836。该支出分类基本信息不存在。\n";
            }

            return OK;
        }

        /// <summary>
        /// Exact, case-sensitive comparison over the loaded rows; false before any load, since
        /// RowCount is 0.
        /// </summary>
        public bool PayoutNameExist(String PayoutName)
        {
            bool OK = false;

            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.PayoutCategoryListDS.Tables[0].Rows[i]["支出分类"].ToString() == PayoutName)
                {
                    OK = true;
                    break;
                }
            }

            return OK;
        }

        /// <summary>
        /// The placeholder takes index 0, and rows with either excluded status are skipped. A combo
        /// index therefore does not equal a row index.
        /// </summary>
        public void FillComboBox(ref System.Windows.Forms.ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            CB.Items.Add("- 请选择 -");

            for (int i = 0; i < this.RowCount; i++)
            {
                String Name = this.PayoutCategoryListDS.Tables[0].Rows[i]["支出分类"].ToString();
                String Status = this.PayoutCategoryListDS.Tables[0].Rows[i]["状态"].ToString();

                if (Status != "无效" && Status != "固定")
                {
                    CB.Items.Add(Name);
                }                    
            }

            CB.EndUpdate();
        }

        /// <summary>
        /// FillMode 1 also lists rows in the second excluded status; any other value behaves like
        /// the overload above. Rows in the first excluded status are always left out.
        /// </summary>
        public void FillComboBox(ref System.Windows.Forms.ComboBox CB, int FillMode)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            CB.Items.Add("- 请选择 -");

            for (int i = 0; i < this.RowCount; i++)
            {
                String Name = this.PayoutCategoryListDS.Tables[0].Rows[i]["支出分类"].ToString();
                String Status = this.PayoutCategoryListDS.Tables[0].Rows[i]["状态"].ToString();

                if (Status != "无效")
                {
                    switch(FillMode)
                    {
                        case 1:
                            CB.Items.Add(Name);
                            break;
                        default:
                            if (Status != "固定")
                            {
                                CB.Items.Add(Name);
                            }
                            break;
                    }                    
                }
            }

            CB.EndUpdate();
        }

        public void SetUserInfoString(String UIS)
        {
            this.UserInfoString = UIS;
        }
        public void SetServerAddress(String SA)
        {
            this.ServerAddress = SA;
        }

        /// <summary>
        /// Lets the server decide. A false result with an empty ErrorMessage means "not allowed"
        /// rather than a failure, so the code is appended only when the service supplied a message.
        /// </summary>
        public bool AllowDeletePayoutCategory(String PayoutCategoryName, ref String ErrorMessage)
        {
            bool OK = false;

            try
            {
                ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory service = new ClassLibraryOperation.PayoutCateogry.ServicePayoutCategory();
                String strUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strUrl,this.ServerAddress); 
                service.Url=strUrl; 

                if (service.AllowDeletePayoutCategory(this.UserInfoString, PayoutCategoryName, ref ErrorMessage))
                {
                    OK = true;
                }
                else
                {
                    if (ErrorMessage != "")
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0608091229。检查支出分类状态失败。\n";
                    }
                }
            }
            catch (System.Exception obe)
            {
                ErrorMessage = ErrorMessage + obe;
                ErrorMessage = ErrorMessage + "错误代码：0608091228。连接服务器失败。\n";
            }

            return OK;
        }
    }
}
