/*
 * Keeps a client-side copy of amortized payment records for one date range. Every change goes to
 * the amortize web service first and is mirrored locally only after the service accepts it. Each
 * public call builds a fresh service proxy and points its URL at the configured server through
 * ClassData.SetUrl. Failures do not throw; they append text with a distinct error code to the
 * caller's ErrorMessage. Load fills AmortizeListDS and builds one ClassAmortizeDetail per row in
 * AmortizeDetail, in the same order, and Add and Delete keep the two aligned by index. LoadAllData
 * and AutoInsertPlan talk to the service without changing the cached state.
 */
using System;
using System.Data;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using System.Net;
using System.Collections;

namespace ClassLibraryOperation.Amortize
{
    public class ClassAmortize
    {
        /// <summary>
        /// Server address and serialized user info sent with every service call. The constructor
        /// sets them, and SetServerAddress and SetUserInfoString replace them for later calls only.
        /// </summary>
        private string ServerAddress = "";
        private string UserInfoString = "";

        /// <summary>
        /// True only after a Load whose service call left ErrorMessage empty. A failed Load sets it
        /// back to false, so the next Load contacts the server again.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// Date range of the last successful Load. The next Load compares its arguments with these
        /// to decide whether the cache can be reused.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Table 0 holds the loaded rows. Add, Update and Delete index into it, so they rely on a
        /// Load having created that table through Merge.
        /// </summary>
        public DataSet AmortizeListDS = new DataSet();
        /// <summary>
        /// Number of rows in table 0, refreshed by Load, Add and Delete. The search loops in Update
        /// and Delete stop at this count.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// One ClassAmortizeDetail per row of table 0, at the same index, so row i and entry i
        /// describe the same record. Delete removes by that shared index.
        /// </summary>
        public ArrayList AmortizeDetail = new ArrayList();

        /// <summary>
        /// Copies server address and user info from the shared parameter object; no service call
        /// happens here.
        /// </summary>
        public ClassAmortize(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Returns true without contacting the server when the cache is already loaded for exactly
        /// the same FromDate and BeforeDate; any other pair reloads everything. ErrorMessage must
        /// be empty on entry, since success is judged by the service leaving it empty.
        /// </summary>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            if (Loaded == true && StartDate == FromDate && EndDate == BeforeDate)
            {
                ReturnFlag = true;
            }
            else
            {
                try
                {
                    //Read
                    WebServiceAmortize aWebServiceAmortize = new WebServiceAmortize();
                    string strWebServiceURL = aWebServiceAmortize.Url;
                    // SetUrl rewrites the proxy's default URL to target ServerAddress. This read,
                    // rewrite and assign sequence comes before every service call in the class.
                    ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                    aWebServiceAmortize.Url = strWebServiceURL;
                    // Sends the default credentials of the current security context with the
                    // request.
                    aWebServiceAmortize.Credentials = CredentialCache.DefaultCredentials;

                    //清除重叠
                    AmortizeListDS.Clear();
                    // The table and detail list are cleared before the merge because Merge adds to
                    // existing content, so rows from an earlier range would otherwise stay mixed
                    // in.
                    RowCount = 0;
                    AmortizeDetail.Clear();
                    //通信
                    AmortizeListDS.Merge(aWebServiceAmortize.GetAmortizeList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // The service reports failure through ErrorMessage rather than through the
                    // returned DataSet, so only a still-empty message counts as success.
                    if (ErrorMessage == "")
                    {
                        RowCount = AmortizeListDS.Tables[0].Rows.Count;
                        AmortizeDetail.Clear();
                        if (RowCount > 0)
                        {
                            // Walks the merged rows in order and binds one detail object to each
                            // row's ID. Appending them in the same order is what keeps
                            // AmortizeDetail index-aligned with table 0.
                            for (int i = 0; i < RowCount; i++)
                            {
                                string MyAmortizeID = AmortizeListDS.Tables[0].Rows[i]["摊销付款单编号"].ToString();
                                ClassAmortizeDetail aClassAmortizeDetail = new ClassAmortizeDetail();
                                aClassAmortizeDetail.Init(ServerAddress, UserInfoString, MyAmortizeID);
                                AmortizeDetail.Add(aClassAmortizeDetail);
                            }
                        }
                        Loaded = true;
                        ReturnFlag = true;
                        // The range is recorded only on success, so a repeat call with the same
                        // dates can skip the server.
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0608251334。装载摊销付款单基本信息失败。" + "\n";
                    }
                }
                catch (Exception e)
                {

                    // An exception can leave the cache cleared or only partly rebuilt. Setting
                    // Loaded to false makes the next call reload from scratch.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0608251335。装载摊销付款单基本信息失败。" + "\n";
                }
            }

            return ReturnFlag;
        }

        /// <summary>
        /// Asks the service for a fresh ID. An empty result counts as failure, and any message the
        /// service wrote stays ahead of the appended code.
        /// </summary>
        public string GetNewAmortizeID(ref string ErrorMessage)
        {
            string ReturnValue = "";

            try
            {
                //Write
                WebServiceAmortize aWebServiceAmortize = new WebServiceAmortize();
                string strWebServiceURL = aWebServiceAmortize.Url;
                ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                aWebServiceAmortize.Url = strWebServiceURL;

                ReturnValue = aWebServiceAmortize.NewAmortizeID(UserInfoString, ref ErrorMessage);

                if (ReturnValue == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608251336。获得新摊销付款单编号失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                // Concatenating the exception itself appends its full text, including type and
                // stack trace; every other handler in this class appends only Message.
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0608251337。连接服务器失败。" + "\n";
            }

            return ReturnValue;
        }
        /// <summary>
        /// Returns the service's answer only when ErrorMessage ends up empty. Any message,
        /// including one already present on entry, or an exception forces false.
        /// </summary>
        public bool AmortizeIDExist(string AmortizeID, ref string ErrorMessage)
        {
            bool ReturnFlag = false;



            try
            {
                WebServiceAmortize aWebServiceAmortize = new WebServiceAmortize();
                string strWebServiceURL = aWebServiceAmortize.Url;
                ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                aWebServiceAmortize.Url = strWebServiceURL;
                ReturnFlag = aWebServiceAmortize.AmortizeIDExist(UserInfoString, AmortizeID, ref ErrorMessage);

                if (ErrorMessage != "")
                {
                    ReturnFlag = false;
                    ErrorMessage = ErrorMessage + "错误代码：0608251338。检查摊销付款单编号失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ReturnFlag = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0608251339。连接服务器失败。" + "\n";
            }

            return ReturnFlag;
        }
        /// <summary>
        /// Looks the ID up in the cached rows first, so an ID that is not loaded is reported as
        /// missing without contacting the server. On success it removes the row and the detail at
        /// the same index, keeping both lists aligned. If the service delete fails, the cache is
        /// left unchanged.
        /// </summary>
        public bool Delete(string AmortizeID, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            int RowIndex = -1;
            bool Flag = false;

            for (int i = 0; i < RowCount; i++)
            {
                // Matches on the string form of the ID column; the first match wins.
                if (AmortizeListDS.Tables[0].Rows[i]["摊销付款单编号"].ToString() == AmortizeID)
                {
                    RowIndex = i;
                    Flag = true;
                    break;
                }
            }

            if (Flag == true)
            {
                ClassUserInfo ClassUserInfo1 = new ClassUserInfo(UserInfoString);
                try
                {
                    //删除数据库中的数据
                    WebServiceAmortize aWebServiceAmortize = new WebServiceAmortize();
                    string strWebServiceURL = aWebServiceAmortize.Url;
                    ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                    aWebServiceAmortize.Url = strWebServiceURL;
                    if (aWebServiceAmortize.DeleteAmortize(UserInfoString, AmortizeID, ref ErrorMessage) == true)
                    {
                        //修改数据集
                        AmortizeListDS.Tables[0].Rows.RemoveAt(RowIndex);
                        AmortizeDetail.RemoveAt(RowIndex);
                        // RowCount is re-read from the table after the removal.
                        RowCount = AmortizeListDS.Tables[0].Rows.Count;

                        ReturnFlag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0608251340。删除摊销付款单失败。" + "\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0608251341。连接服务器失败。" + "\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0608251342。该摊销付款单不存在。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// Only affects service calls made after this point.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// Fetches the service's full data list for the range into the caller's DataSet, clearing
        /// it first. AmortizeListDS, RowCount and the Loaded cache are left alone. Success again
        /// depends on ErrorMessage staying empty, so it must be empty on entry.
        /// </summary>
        public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS,  ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                //Read
                WebServiceAmortize aWebServiceAmortize = new WebServiceAmortize();
                string strWebServiceURL = aWebServiceAmortize.Url;
                ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                aWebServiceAmortize.Url = strWebServiceURL;
                aWebServiceAmortize.Credentials = CredentialCache.DefaultCredentials;

                //清除重叠
                DS.Clear();
                //通信
                DS.Merge(aWebServiceAmortize.GetAmortizeAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608251343。装载摊销付款单基本信息失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0608251344。装载摊销付款单基本信息失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// Forwards the plan parameters to the service and returns its boolean result. No cached
        /// row or detail is added here.
        /// </summary>
        public bool AutoInsertPlan(
            string AmortizeID,
            DateTime BeginDate,
            decimal Monthes,
            string Bargainer,
            string Account,
            string PayoutCategory,
            string SummaryCategory,
            decimal Money,
            string staff,
            ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                //Write
                WebServiceAmortize aWebServiceAmortize = new WebServiceAmortize();
                //写入数据库
                string strWebServiceURL = aWebServiceAmortize.Url;
                ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                aWebServiceAmortize.Url = strWebServiceURL;

                if (aWebServiceAmortize.AutoInsertPlan(
                    UserInfoString,
                    AmortizeID,
                    BeginDate,
                    Monthes,
                    Bargainer,
                    Account,
                    PayoutCategory,
                    SummaryCategory,
                    Money,
                    staff,
                    ref ErrorMessage) == true)
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608251345。自动生成摊销计划失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0608251346。连接服务器失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// Writes the record through the service first and mirrors it locally only when the service
        /// returns true. The mirror appends a row to table 0 and a matching detail object, so index
        /// alignment with AmortizeDetail holds. The user info is parsed before the try, so an
        /// exception from it reaches the caller.
        /// </summary>
        public bool Add(
            string AmortizeID,
            DateTime AmortizeDate,
            string Bargainer,
            string PayoutCategory,
            string SummaryCategory,
            Decimal Money,
            string Abstract,
            string Account,
            string Staff,
            string Memo,
            ref string ErrorMessage)
        {
            ClassUserInfo aClassUserInfo = new ClassUserInfo(UserInfoString);

            bool ReturnFlag = false;

            try
            {
                //Write
                WebServiceAmortize aWebServiceAmortize = new WebServiceAmortize();
                //写入数据库
                string strWebServiceURL = aWebServiceAmortize.Url;
                ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                aWebServiceAmortize.Url = strWebServiceURL;

                if (aWebServiceAmortize.InsertAmortizeBaseInfo(
                    UserInfoString,
                    AmortizeID,
                    AmortizeDate,
                    Bargainer,
                    PayoutCategory,
                    SummaryCategory,
                    Money,
                    Abstract,
                    Account,
                    Staff,
                    Memo,
                    ref ErrorMessage) == true)
                {
                    //修改到表格
                    DataRow aDataRow = AmortizeListDS.Tables[0].NewRow();

                    // The user ID column comes from the parsed user info, not from a parameter.
                    aDataRow["用户编号"] = aClassUserInfo.UserID;
                    aDataRow["摊销付款单编号"] = AmortizeID;
                    aDataRow["付款日期"] = AmortizeDate;
                    aDataRow["收款单位"] = Bargainer;
                    aDataRow["支出分类"] = PayoutCategory;
                    aDataRow["核算类别"] = SummaryCategory;
                    aDataRow["付款金额"] = Money;
                    aDataRow["摘要"] = Abstract;
                    aDataRow["支出账户"] = Account;
                    aDataRow["经手人"] = Staff;
                    aDataRow["备注"] = Memo;

                    AmortizeListDS.Tables[0].Rows.Add(aDataRow);
                    // Re-read after the append, so with 5 cached rows it becomes 6.
                    RowCount = AmortizeListDS.Tables[0].Rows.Count;

                    ClassAmortizeDetail aClassAmortizeDetail = new ClassAmortizeDetail();
                    aClassAmortizeDetail.Init(ServerAddress, UserInfoString, AmortizeID);
                    AmortizeDetail.Add(aClassAmortizeDetail);

                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608251347。新增摊销付款单失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0608251348。连接服务器失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// Updates the service first, then searches cached rows up to RowCount for the ID and
        /// overwrites that row's columns. If the service succeeds but the ID is not cached, the
        /// result is false with a not-found message, although the server record has already been
        /// changed. AmortizeDetail is not touched.
        /// </summary>
        public bool Update(
            string AmortizeID,
            DateTime AmortizeDate,
            string Bargainer,
            string PayoutCategory,
            string SummaryCategory,
            Decimal Money,
            string Abstract,
            string Account,
            string Staff,
            string Memo,
            ref string ErrorMessage)
        {
            bool ReturnFlag = false;
            bool Temp = false;

            ClassUserInfo aClassUserInfo = new ClassUserInfo(UserInfoString);

            try
            {
                //Write
                WebServiceAmortize aWebServiceAmortize = new WebServiceAmortize();
                //写入数据库
                string strWebServiceURL = aWebServiceAmortize.Url;
                ClassData.SetUrl(ref strWebServiceURL, ServerAddress);
                aWebServiceAmortize.Url = strWebServiceURL;

                if (aWebServiceAmortize.UpdateAmortizeBaseInfo(
                    UserInfoString,
                    AmortizeID,
                    AmortizeDate,
                    Bargainer,
                    PayoutCategory,
                    SummaryCategory,
                    Money,
                    Abstract,
                    Account,
                    Staff,
                    Memo,
                    ref ErrorMessage) == true)
                {
                    //修改到表格
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (AmortizeListDS.Tables[0].Rows[i]["摊销付款单编号"].ToString() == AmortizeID)
                        {
                            AmortizeListDS.Tables[0].Rows[i]["用户编号"] = aClassUserInfo.UserID;
                            // Writes back the same ID the row was matched on, leaving the key
                            // unchanged.
                            AmortizeListDS.Tables[0].Rows[i]["摊销付款单编号"] = AmortizeID;
                            AmortizeListDS.Tables[0].Rows[i]["付款日期"] = AmortizeDate;
                            AmortizeListDS.Tables[0].Rows[i]["收款单位"] = Bargainer;
                            AmortizeListDS.Tables[0].Rows[i]["支出分类"] = PayoutCategory;
                            AmortizeListDS.Tables[0].Rows[i]["核算类别"] = SummaryCategory;
                            AmortizeListDS.Tables[0].Rows[i]["付款金额"] = Money;
                            AmortizeListDS.Tables[0].Rows[i]["摘要"] = Abstract;
                            AmortizeListDS.Tables[0].Rows[i]["支出账户"] = Account;
                            AmortizeListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            AmortizeListDS.Tables[0].Rows[i]["备注"] = Memo;

                            Temp = true;
                            break;
                        }
                    }

                    if (Temp == true)
                    {
                        ReturnFlag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0608251349。该摊销付款单不存在。" + "\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608251350。更新摊销付款单失败。" + "\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0608251351。连接服务器失败。" + "\n";
            }

            return ReturnFlag;
        }

    }
}
