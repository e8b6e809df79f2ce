/*
 * Keeps a client-side cached list of BadBLMoney records in a DataSet and keeps it in step with a
 * web service proxy. Load fills the list for a date range. Add, Update and Delete first call the
 * service and then change the cached table to match. Every call builds a new proxy and points it
 * at ServerAddress through ClassData.SetUrl. Errors are reported by appending text to the caller's
 * ErrorMessage, and several success checks compare ErrorMessage with "", so callers should pass it
 * in empty.
 */
using System;
using System.Data;
using System.Net;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.BadBLMoney
{
    public class ClassBadBLMoney
    {
        /// <summary>
        /// Passed to ClassData.SetUrl on each call, so it can rewrite the proxy's default Url
        /// before any request is sent.
        /// </summary>
        private string ServerAddress = "";
        private string UserInfoString = "";
        /// <summary>
        /// True only after a Load whose service call left ErrorMessage empty. Together with
        /// StartDate and EndDate, it decides whether Load can reuse the cached list.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// Table 0 is the working list. Add, Update and Delete assume it exists, so Load must
        /// succeed before any of them.
        /// </summary>
        public System.Data.DataSet BadBLMoneyListDS = new DataSet();
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Mirrors Tables[0].Rows.Count and bounds the search loops in Update and Delete, so it is
        /// refreshed after every change to the rows.
        /// </summary>
        public int RowCount;

        public ClassBadBLMoney(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Returns true without contacting the server when the same range is already loaded. For
        /// example, a second call with identical FromDate and BeforeDate reuses the cached rows,
        /// even if SetServerAddress or SetUserInfoString was called in between.
        /// </summary>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool blnUpdate = false;
            if (Loaded == true && StartDate == FromDate && EndDate == BeforeDate)
            {
                blnUpdate = true;
            }
            else
            {
                try
                {
                    WebServiceBadBLMoney.WebServiceBadBLMoney objBadBLMoney = new WebServiceBadBLMoney.WebServiceBadBLMoney();
                    string strUrl = objBadBLMoney.Url;
                    ClassData.SetUrl(ref strUrl, ServerAddress);
                    objBadBLMoney.Url = strUrl;
                    objBadBLMoney.Credentials = CredentialCache.DefaultCredentials;
                    // Clearing before Merge stops rows from an earlier range from mixing with the
                    // new result.
                    BadBLMoneyListDS.Clear();
                    RowCount = 0;
                    BadBLMoneyListDS.Merge(objBadBLMoney.GetBadBLMoneyList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // Success is judged by the service leaving ErrorMessage empty. Any text
                    // already in it on entry makes a good load count as a failure.
                    if (ErrorMessage == "")
                    {
                        RowCount = BadBLMoneyListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        blnUpdate = true;
                        // The range is recorded only on success, so a failed load is never treated
                        // as cached.
                        StartDate=FromDate;
                        EndDate= BeforeDate;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage += "错误代码：0809301045。装载资金拆借免除单基本信息失败。\n";
                    }
                }
                catch (Exception objException)
                {
                    Loaded = false;
                    ErrorMessage += objException.Message;
                    ErrorMessage += "错误代码：0809301046。装载资金拆借免除单基本信息失败。\n";
                }
            }
            return blnUpdate;
        }

        public bool Add(string BadBLMoneyID, DateTime BadBLMoneyDate, string Bargainer, decimal Money, string Abstract, string Staff, ref string ErrorMessage)
        {
            bool blnUpdate = false; ;
            ClassUserInfo objUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceBadBLMoney.WebServiceBadBLMoney objBadBLMoney = new WebServiceBadBLMoney.WebServiceBadBLMoney();
                string strUrl = objBadBLMoney.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objBadBLMoney.Url = strUrl;
                // The local row is added only after the server accepts the insert, so the cache
                // never holds a record the server rejected.
                if (objBadBLMoney.InsertBadBLMoneyBaseInfo (UserInfoString,BadBLMoneyID,BadBLMoneyDate,Bargainer,Money,Abstract,Staff,ref ErrorMessage))
                {
                    System.Data.DataRow ObjDataRow = null;
                    ObjDataRow = BadBLMoneyListDS.Tables[0].NewRow();
                    // The user ID comes from parsing UserInfoString through ClassUserInfo, not
                    // from a parameter.
                    ObjDataRow["用户编号"] = objUserInfo.UserID;
                    ObjDataRow["资金拆借免除单编号"] = BadBLMoneyID;
                    ObjDataRow["免除日期"] = BadBLMoneyDate;
                    ObjDataRow["资金往来单位"] = Bargainer ;
                    ObjDataRow["免除金额"] = Money ;
                    ObjDataRow["摘要"] = Abstract ;
                    ObjDataRow["经手人"] = Staff ;
                    BadBLMoneyListDS.Tables[0].Rows.Add(ObjDataRow );
                    RowCount = BadBLMoneyListDS.Tables[0].Rows.Count;
                    blnUpdate = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0809111640。新增资金拆借免除单失败。\n";
                }
            }
            catch (Exception objException)
            {
                ErrorMessage += objException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0809111641。连接服务器失败。\n";
            }
            return blnUpdate;
        }
        public bool Update(string BadBLMoneyID, DateTime BadBLMoneyDate, string Bargainer, decimal Money, string Abstract, string Staff, ref string ErrorMessage)
        {
            bool blnUpdate = false; ;
            bool blnFind = false;
            ClassUserInfo objUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceBadBLMoney.WebServiceBadBLMoney objBadBLMoney = new WebServiceBadBLMoney.WebServiceBadBLMoney();
                string strUrl = objBadBLMoney.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objBadBLMoney.Url = strUrl;
                // The server is updated before the cached row is searched. If the ID is not in the
                // cache, the server change still stands, yet the method returns false with the
                // not-found message.
                if (objBadBLMoney.UpdateBadBLMoneyBaseInfo(UserInfoString, BadBLMoneyID, BadBLMoneyDate, Bargainer, Money, Abstract, Staff, ref ErrorMessage))
                {
                    // Only the first row whose ID column matches is changed, because of the break.
                    // Any duplicates further down stay as they were.
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (BadBLMoneyListDS.Tables[0].Rows[i]["资金拆借免除单编号"].ToString() == BadBLMoneyID)
                        {
                            BadBLMoneyListDS.Tables[0].Rows[i]["免除日期"] = BadBLMoneyDate;
                            BadBLMoneyListDS.Tables[0].Rows[i]["资金往来单位"] = Bargainer;
                            BadBLMoneyListDS.Tables[0].Rows[i]["免除金额"] = Money;
                            BadBLMoneyListDS.Tables[0].Rows[i]["摘要"] = Abstract;
                            BadBLMoneyListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            blnFind = true;
                            break;
                        }
                    }
                    if (blnFind)
                    {
                        blnUpdate = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0809111700。该资金拆借免除单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0809111701。更新资金拆借免除单失败。\n";
                }
            }
            catch (Exception objException)
            {
                ErrorMessage += objException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0809111702。连接服务器失败。\n";
            }
            return blnUpdate;
        }

        /// <summary>
        /// Returns the ID produced by the service. An empty string means failure, and the error
        /// code is appended in that case.
        /// </summary>
        public string GetNewBadBLMoneyID(ref string ErrorMessage)
        {
            string NewID = "";
            try
            {
                WebServiceBadBLMoney.WebServiceBadBLMoney objBadBLMoney = new WebServiceBadBLMoney.WebServiceBadBLMoney();
                string strUrl = objBadBLMoney.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objBadBLMoney.Url = strUrl;
                NewID = objBadBLMoney.NewBadBLMoneyID(UserInfoString,ref ErrorMessage);
                if (NewID == "")
                {
                    ErrorMessage += "错误代码：0809111635。获得新资金拆借免除单编号失败。\n";
                }
            }
            catch (Exception objException)
            {
                // Appends the exception's full ToString text, including its type and stack trace,
                // unlike the other methods, which append only Message.
                ErrorMessage += objException;
                ErrorMessage = ErrorMessage + "错误代码：0809111636。连接服务器失败。\n";
            }
            return NewID;
        }
        public bool BadBLMoneyIDExist(string BadBLMoneyID, ref string ErrorMessage)
        {
            bool blnExist = false;
            try
            {
                WebServiceBadBLMoney.WebServiceBadBLMoney objBadBLMoney = new WebServiceBadBLMoney.WebServiceBadBLMoney();
                string strUrl = objBadBLMoney.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objBadBLMoney.Url = strUrl;
                blnExist = objBadBLMoney.BadBLMoneyIDExist(UserInfoString, BadBLMoneyID, ref ErrorMessage);
                // Any text in ErrorMessage after the call, including text the caller passed in,
                // forces the result to false.
                if (ErrorMessage != "")
                {
                    blnExist = false;
                    ErrorMessage += "错误代码：0809111630。检查资金拆借免除单编号失败。\n";
                }
            }
            catch (Exception objException)
            {
                blnExist = false;
                ErrorMessage += objException.Message;
                ErrorMessage = ErrorMessage + "错误代码：0809111631。连接服务器失败。\n";
            }
            return blnExist;
        }
        /// <summary>
        /// Looks the ID up in the cache first. When it is absent, the server is never called and
        /// only the not-found message is appended.
        /// </summary>
        public bool Delete(string BadBLMoneyID, ref string ErrorMessage)
        {
            bool blnUpdate = false; ;
            bool blnFind = false;
            // Holds the index of the matching row. It stays -1 unless a match is found, and it is
            // used only when blnFind is true.
            int RowsCount = -1;
            for (int i = 0; i < RowCount; i++)
            {
                if (BadBLMoneyListDS.Tables[0].Rows[i]["资金拆借免除单编号"].ToString()  == BadBLMoneyID)
                {
                    RowsCount = i;
                    blnFind = true;
                    break;
                }
            }
            if (blnFind)
            {
                ClassUserInfo objUserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceBadBLMoney.WebServiceBadBLMoney objBadBLMoney = new WebServiceBadBLMoney.WebServiceBadBLMoney();
                    string strUrl = objBadBLMoney.Url;
                    ClassData.SetUrl(ref strUrl, ServerAddress);
                    objBadBLMoney.Url = strUrl;
                    if (objBadBLMoney.DeleteBadBLMoney(UserInfoString, BadBLMoneyID, ref ErrorMessage))
                    {
                        // Removes the row by the index found before the server call. For example,
                        // a match at index 3 removes row 3, and RowCount drops from 10 to 9.
                        BadBLMoneyListDS.Tables[0].Rows.RemoveAt(RowsCount);
                        RowCount = BadBLMoneyListDS.Tables[0].Rows.Count;
                        blnUpdate = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0809122041。删除资金拆借免除单失败。\n";
                    }
                }
                catch (Exception objException)
                {
                    ErrorMessage += objException.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0809122042。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0809122040。该资金拆借免除单不存在。\n";
            }
            return blnUpdate;
        }
        /// <summary>
        /// Changes the user string sent with later calls. It does not clear Loaded, so the cached
        /// list stays as it is.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }
        /// <summary>
        /// Changes the address used by later calls. It does not clear Loaded, so Load may still
        /// return the list fetched from the previous server.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
    }
}
