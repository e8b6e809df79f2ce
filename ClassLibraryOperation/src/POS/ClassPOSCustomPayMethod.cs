/*
 * Keeps the current user's POS customer pay methods (结算方式) in a DataSet and in step with the
 * server. Load fetches the list either through the WebServicePOSCustomPayMethod proxy at
 * ServerAddress or from a local OLE DB table filtered by user ID. Both paths fill
 * POSCustomPayMethodListDS.Tables[0] and set RowCount. Add, Update and Delete call the web service
 * and mirror the change into that table. PayMethodExist, Update, Delete and FillComboBox scan only
 * the first RowCount rows, so RowCount has to match the table's row count. Errors are appended to
 * the caller's errorMessage and a bool is returned, rather than exceptions being thrown.
 */
using System.Windows.Forms;

namespace ClassLibraryOperation.POS
{
    public class ClassPOSCustomPayMethod
    {
        /// <summary>
        /// Rewrites each proxy's default URL before every web call; it can be replaced through
        /// SetServerAddress.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Passed to every web call as the user context and parsed by ClassUserInfo to get the user
        /// ID.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// Row count of Tables[0] after the last Load, Add or Delete; the scanning loops trust it
        /// instead of reading Rows.Count.
        /// </summary>
        public int RowCount = 0;
        /// <summary>
        /// Once true, both Load overloads return true at once without refetching, so it must be set
        /// false to force a reload.
        /// </summary>
        public bool Loaded = false;

        public System.Data.DataSet POSCustomPayMethodListDS = new System.Data.DataSet();
     
        public ClassPOSCustomPayMethod(ClassLibraryOperation.ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Success is judged only by errorMessage being empty after the service call. A caller must
        /// therefore pass in an empty string, because any text already there makes the load count
        /// as failed.
        /// </summary>
        public bool Load(ref string errorMessage)//从企业数据库中读取详细信息
        {
            bool returnValue = false;
            if (Loaded == true)
            {
                returnValue = true;
            }
            else
            {
                try
                {
                    //通过Web服务器装载信息
                    ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod WebServicePOSCustomPayMethod = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                    // SetUrl rewrites the default proxy URL in place using ServerAddress; every
                    // web call in this class repeats these three steps.
                    string url = WebServicePOSCustomPayMethod.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
                    WebServicePOSCustomPayMethod.Url = url;
                    WebServicePOSCustomPayMethod.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Clear empties the rows but keeps the tables, so the list holds only what
                    // this call returns.
                    POSCustomPayMethodListDS.Clear();
                    RowCount = 0;
                    POSCustomPayMethodListDS.Merge(WebServicePOSCustomPayMethod.GetPOSPayMethodList(UserInfoString, ref errorMessage));
                    if (errorMessage == "")
                    {
                        this.RowCount = POSCustomPayMethodListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        returnValue = true;
                    }
                    else
                    {
                        Loaded = false;
                        // Loaded stays false, so the next call tries the server again.
                        errorMessage = errorMessage + "错误代码：0801301031。装载结算方式信息失败。\n";
                    }
                }
                catch (System.Exception exc)
                {
                    Loaded = false;
                    errorMessage = errorMessage + exc.Message;
                    errorMessage = errorMessage + "错误代码：0801301032。装载结算方式信息失败。\n";
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Local variant: selects this user's rows from POS顾客结算方式, binding the user ID to the
        /// single positional ? parameter. The adapter opens and closes the connection itself during
        /// Fill.
        /// </summary>
        public bool Load(string LocalConnectionString, ref string errorMessage)//从企业数据库中读取详细信息
        {
            bool returnValue = false;

            if (Loaded == true)
            {
                returnValue = true;
            }
            else
            {
                try
                {
                    ClassLibraryUserInfo.ClassUserInfo ClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                    System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(LocalConnectionString);
                    System.Data.OleDb.OleDbDataAdapter myOleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM POS顾客结算方式 WHERE 用户编号=?", myConnection);
                    // Prepending "" turns UserID into its string form for the parameter value.
                    myOleDbDataAdapter.SelectCommand.Parameters.AddWithValue("用户编号", "" + ClassUserInfo.UserID);
                    POSCustomPayMethodListDS.Clear();
                    RowCount = 0;
                    // The first Fill creates Tables[0]; later fills add rows to that table.
                    myOleDbDataAdapter.Fill(POSCustomPayMethodListDS);
                    RowCount = POSCustomPayMethodListDS.Tables[0].Rows.Count;
                    Loaded = true;
                    returnValue = true;
                }
                catch (System.Data.OleDb.OleDbException ex)
                {
                    // Only OleDbException is caught here; each provider error is appended with its
                    // index, message and source, and returnValue stays false. Other exception
                    // types reach the caller.
                    for (int i = 0; i < ex.Errors.Count; i++)
                    {
                        errorMessage = errorMessage
                        + "Index #" + i + "\n"
                        + "Message: " + ex.Errors[i].Message + "\n"
                        + "Source: " + ex.Errors[i].Source + "\n";
                    }
                    errorMessage = errorMessage + "错误代码：0801151210。本地数据库操作失败。\n";
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Compares case-insensitively by upper-casing both sides, so "cash" matches "CASH". Unlike
        /// Delete it does not trim spaces. PayMethod must not be null.
        /// </summary>
        public bool PayMethodExist(string PayMethod)
        {
            bool returnValue = false;
            for (int i = 0; i < RowCount; i++)
            {
                if (POSCustomPayMethodListDS.Tables[0].Rows[i]["结算方式"].ToString().ToUpper() == PayMethod.ToUpper())
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Add writes its new row into Tables[0], so one of the Load overloads should have created
        /// that table first.
        /// </summary>
        public bool Add(string PayMethodName, string AccountName, string Memo, ref string errorMessage)//增加结算方式
        {
            bool returnValue = false;

            ClassLibraryUserInfo.ClassUserInfo ClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                //通过Web服务器新增结算方式
                ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod WebServicePOSCustomPayMethod = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                string url = WebServicePOSCustomPayMethod.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
                WebServicePOSCustomPayMethod.Url = url;
                // The local row is added only after the server confirms the insert, so a refusal
                // leaves the list unchanged. 用户编号 comes from UserInfoString, the same value the
                // local Load filters on.
                if (WebServicePOSCustomPayMethod.InsertPOSPayMethodInfo(UserInfoString, PayMethodName, AccountName, Memo, ref errorMessage) == true)
                {
                    System.Data.DataRow myNewRow;
                    myNewRow = POSCustomPayMethodListDS.Tables[0].NewRow();
                    myNewRow["用户编号"] = ClassUserInfo.UserID;
                    myNewRow["结算方式"] = PayMethodName;
                    myNewRow["收款账户"] = AccountName;
                    myNewRow["说明"] = Memo;
                    //将新建行附加到结算方式列表上。
                    POSCustomPayMethodListDS.Tables[0].Rows.Add(myNewRow);
                    // Refreshing RowCount makes later scans include the new row.
                    RowCount = POSCustomPayMethodListDS.Tables[0].Rows.Count;
                    returnValue = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0801301033。新增结算方式基本信息失败。\n";
                }
            }
            catch (System.Exception ex)
            {
                // Appending ex uses its ToString, which includes the exception type and stack
                // trace, whereas Load appends only exc.Message.
                errorMessage = errorMessage + ex;
                errorMessage = errorMessage + "错误代码：0801301034。连接服务器失败。\n";
            }
            return returnValue;
        }

        /// <summary>
        /// The second argument is stored in the 收款账户 column. Matching on 结算方式 is exact and
        /// case-sensitive, unlike Delete and PayMethodExist. The local row is edited before the web
        /// call.
        /// </summary>
        public bool Update(string PayMethodName, string SummaryCategory, string Memo, ref string errorMessage)//修改结算方式
        {
            bool returnValue = false;//修改结算方式是否成功
            bool PayMethodFound = false;//找到需要修改的结算方式是否成功

            //找到需要修改的结算方式在DataTable中所处行数
            for (int i = 0; i < RowCount; i++)
            {
                if (POSCustomPayMethodListDS.Tables[0].Rows[i]["结算方式"].ToString() == PayMethodName)
                {
                    POSCustomPayMethodListDS.Tables[0].Rows[i]["收款账户"] = SummaryCategory;
                    POSCustomPayMethodListDS.Tables[0].Rows[i]["说明"] = Memo;
                    PayMethodFound = true;
                    break;
                }
            }
            //如果找到需要修改的结算方式，则更新DataTable
            if (PayMethodFound == true)
            {
                try
                {
                    //通过Web服务器更新结算方式
                    ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod WebServicePOSCustomPayMethod = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                    string url = WebServicePOSCustomPayMethod.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
                    WebServicePOSCustomPayMethod.Url = url;
                    if (WebServicePOSCustomPayMethod.UpdatePOSPayMethodInfo(UserInfoString, PayMethodName, SummaryCategory, Memo, ref errorMessage) == true)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + "错误代码：0801301035。更新结算方式基本信息失败。\n";
                    }
                }
                catch (System.Exception ex)
                {
                    errorMessage = errorMessage + ex;
                    errorMessage = errorMessage + "错误代码：0801301036。连接服务器失败。\n";
                }
            }
            else
            {
                // Reached when no loaded row has exactly this name, including when RowCount is 0.
                errorMessage = errorMessage + "错误代码：0801301037。该结算方式基本信息不存在。\n";
            }
            return returnValue;
        }

        /// <summary>
        /// Matches after Trim and ToUpper on both sides, so " cash " finds "CASH", and keeps the
        /// first matching index. The server still gets the caller's PayMethodName unchanged.
        /// </summary>
        public bool Delete(string PayMethodName, ref string errorMessage)
        {
            bool returnValue = false;

            int PayMethodIndex = -1;//需要删除的结算方式在DataTable中所处的位置
            bool PayMethodFound = false;//找到需要删除的结算方式是否成功
            //找到需要删除的结算方式在DataTable中所处的位置

            for (int i = 0; i < RowCount; i++)
            {
                string PayMethodName_this_time = POSCustomPayMethodListDS.Tables[0].Rows[i]["结算方式"].ToString();
                if (PayMethodName_this_time.Trim().ToUpper() == PayMethodName.Trim().ToUpper())
                {
                    PayMethodIndex = i;
                    PayMethodFound = true;
                    break;
                }
            }
            if (PayMethodFound == true)
            {
                try
                {
                    //通过Web服务器删除结算方式
                    ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod WebServicePOSCustomPayMethod = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                    string url = WebServicePOSCustomPayMethod.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
                    WebServicePOSCustomPayMethod.Url = url;
                    if (WebServicePOSCustomPayMethod.DeletePOSPayMethodInfo(UserInfoString, PayMethodName, ref errorMessage) == true)//如果Web服务器删除信息成功
                    {

                        // The row is removed only after the server reports success. RemoveAt takes
                        // it out of the collection rather than marking it deleted, so Rows.Count
                        // drops and RowCount follows.
                        POSCustomPayMethodListDS.Tables[0].Rows.RemoveAt(PayMethodIndex);
                        RowCount = POSCustomPayMethodListDS.Tables[0].Rows.Count;
                        returnValue = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + "错误代码：0801301038。删除结算方式基本信息失败。\n";
                    }
                }
                catch (System.Exception ex)
                {
                    errorMessage = errorMessage + ex;
                    errorMessage = errorMessage + "错误代码：0801301039。连接服务器失败。\n";
                }
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0801301040。该结算方式基本信息不存在。\n";
            }

            return returnValue;
        }

        /// <summary>
        /// Item 0 is always the "- 请选择 -" placeholder, so loaded pay method i sits at combo index
        /// i+1. With no loaded rows, a single " 现金" entry with a leading space is offered instead.
        /// </summary>
        public void FillComboBox(ref System.Windows.Forms.ComboBox CB)
        {
            //清除结算方式列表
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            if (RowCount > 0)
            {
                for (int i = 0; i < RowCount; i++)
                {
                    string PayMethod = POSCustomPayMethodListDS.Tables[0].Rows[i]["结算方式"].ToString();
                    CB.Items.Add(PayMethod);
                }
            }
            else
            {
                CB.Items.Add(" 现金");
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// Takes effect on the next web call; Loaded is not reset, so a list that is already loaded
        /// is not refetched.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }
        /// <summary>
        /// Affects only later web calls; like SetUserInfoString it leaves Loaded and the current
        /// list unchanged.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// Asks the server whether the named pay method may be deleted and returns true only when
        /// the server says so. The local list is not touched.
        /// </summary>
        public bool AllowDeletePOSCustomPayMethod(string POSCustomPayMethodName, ref string errorMessage)
        {
            bool returnValue = false;

            try
            {
                //通过Web服务器检查结算方式是否允许删除
                ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod WebServicePOSCustomPayMethod = new ClassLibraryOperation.WebServicePOSCustomPayMethod.WebServicePOSCustomPayMethod();
                string url = WebServicePOSCustomPayMethod.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url,ServerAddress);
                WebServicePOSCustomPayMethod.Url = url;
                if (WebServicePOSCustomPayMethod.AllowDeletePOSPayMethodCategory(UserInfoString, POSCustomPayMethodName, ref errorMessage) == true)
                {
                    returnValue = true;
                }
                else
                {
                    // A plain refusal with an empty errorMessage adds no text, so a caller can
                    // tell "not allowed" from a failed check by whether errorMessage is still
                    // empty.
                    if (errorMessage != "")
                    {
                        errorMessage = errorMessage + "错误代码：0608091221。检查结算方式状态失败。\n";
                    }
                }
            }
            catch (System.Exception ex)
            {
                errorMessage = errorMessage + ex;
                errorMessage = errorMessage + "错误代码：0608091222。连接服务器失败。\n";
            }

            return returnValue;
        }
    }
}
