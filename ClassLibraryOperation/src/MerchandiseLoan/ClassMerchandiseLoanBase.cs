/*
 * Keeps a client-side list of merchandise loans for one date range and mirrors each change through
 * a web service. Every method builds a fresh WebServiceMerchandiseLoan aimed at ServerAddress and
 * sends UserInfoString with the request. Local data is changed only after the server reports
 * success. Load fills LoanListDS.Tables[0] and a parallel LoanDetail list, where index i holds the
 * detail object for row i; Add and Delete keep that pairing. Load must succeed before Add, Update,
 * Delete or ReturnMerchandise, because they read Tables[0] and RowCount. Errors pile up in the ref
 * ErrorMessage, and several methods treat any text in it as failure, so callers should pass it in
 * empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.MerchandiseLoan
{
    public class ClassMerchandiseLoanBase
    {
        /// <summary>
        /// The server address and the serialized user info are given to every web service call.
        /// They are set by the constructor or by the two setters further down.
        /// </summary>
        private String ServerAddress = "";
        private String UserInfoString = "";

        /// <summary>
        /// True after a successful Load. Together with StartDate and EndDate, it lets Load skip the
        /// server when the same range is asked for again.
        /// </summary>
        public bool Loaded = false;
        public DateTime StartDate, EndDate;
        /// <summary>
        /// Table 0 holds one row per loan. Update, Delete and ReturnMerchandise find a loan by
        /// comparing its 借出单编号 column with the loan ID as strings.
        /// </summary>
        public DataSet LoanListDS = new DataSet();
        /// <summary>
        /// Cached value of Tables[0].Rows.Count. The search loops use it as their bound, so it is
        /// refreshed after every local row add or removal.
        /// </summary>
        public int RowCount = 0;

        /// <summary>
        /// Holds ClassMerchandiseLoanDetail objects in the same order as the rows of
        /// LoanListDS.Tables[0].
        /// </summary>
        public ArrayList LoanDetail = new ArrayList();

        /// <summary>
        /// Filled by GetLoanBalanceList or GetLoanBalanceListByMerchandiseID. Each call clears it
        /// first, so only the latest result is kept.
        /// </summary>
        public DataSet LoanBalanceListDS = new DataSet();

        public ClassMerchandiseLoanBase(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Returns true at once when this exact range is already loaded. Otherwise it clears the
        /// cached list and details, fetches the list from the server and builds one detail object
        /// per row. For example, a second call with equal FromDate and BeforeDate makes no request,
        /// but changing either date reloads.
        /// </summary>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref String ErrorMessage)
        {
            bool blState = false;

            if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
            {
                blState = true; 
            }
            else
            {
                try
                {
                    WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                    // SetUrl adjusts the proxy's default URL for ServerAddress. The URL goes
                    // through a local because a property can't be passed by ref.
                    String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;

                    WebSvc.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // These are cleared before the request, so a failed fetch leaves no rows from
                    // an earlier range behind.
                    LoanListDS.Clear();
                    RowCount = 0;
                    LoanDetail.Clear();
                    LoanListDS.Merge(WebSvc.GetLoanList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // The server reports failure by writing to ErrorMessage, so any text here
                    // counts as failure even if a DataSet came back.
                    if (ErrorMessage == "")
                    {
                        RowCount = LoanListDS.Tables[0].Rows.Count;

                        LoanDetail.Clear();
                        if (RowCount > 0)
                        {
                            for (int i1 = 0; i1 < RowCount; i1++)
                            {
                                String LoanID = LoanListDS.Tables[0].Rows[i1]["借出单编号"].ToString();
                                ClassMerchandiseLoanDetail MerchandiseLoanDetail = new ClassMerchandiseLoanDetail();
                                // Each detail object is created in row order, so LoanDetail[i]
                                // belongs to row i of Tables[0].
                                MerchandiseLoanDetail.Init(ServerAddress, UserInfoString, LoanID);
                                LoanDetail.Add(MerchandiseLoanDetail);
                            }
                        }

                        // The range is recorded only on success, so the cache check above matches
                        // only a load that really happened.
                        Loaded = true; blState = true; StartDate = FromDate; EndDate = BeforeDate;
                    }
                    else
                    {
                        // Clearing Loaded makes the next call fetch again, even for the same
                        // dates.
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0710232145。装载借出单基本信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232146。装载借出单基本信息失败。\n";
                }

            }

            return blState;
        }


        /// <summary>
        /// Inserts the loan on the server first, then appends a matching row and detail object
        /// locally so no reload is needed. It needs Tables[0], so Load must have succeeded before.
        /// The row is added whether or not LoanDate falls between StartDate and EndDate.
        /// </summary>
        public bool Add(String LoanID, DateTime LoanDate, String Vendor, Decimal Money, String State, String Staff, String Memo, ref String ErrorMessage)
        {
            bool blState = false;

            // UserInfo is built from UserInfoString only to fill the user column of the new row.
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                if (WebSvc.InsertLoanBaseInfo(UserInfoString, LoanID, LoanDate, Vendor, Money, State, Staff, Memo, ref ErrorMessage))
                {

                    DataRow MyRow;
                    MyRow = LoanListDS.Tables[0].NewRow();
                    MyRow["用户编号"] = UserInfo.UserID;
                    MyRow["借出单编号"] = LoanID;
                    MyRow["借出日期"] = LoanDate;
                    MyRow["债务人"] = Vendor;
                    MyRow["总金额"] = Money;
                    MyRow["归还状态"] = State;
                    MyRow["经手人"] = Staff;
                    MyRow["备注"] = Memo;
                    LoanListDS.Tables[0].Rows.Add(MyRow);
                    // RowCount is refreshed so that later searches bounded by it include the new
                    // row.
                    RowCount = LoanListDS.Tables[0].Rows.Count;

                    // The detail object is appended at the same index as the new row, which keeps
                    // LoanDetail parallel to the table.
                    ClassMerchandiseLoanDetail MerchandiseLoanDetail = new ClassMerchandiseLoanDetail();
                    MerchandiseLoanDetail.Init(ServerAddress, UserInfoString, LoanID);
                    LoanDetail.Add(MerchandiseLoanDetail);
                    blState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710232147。新增借出单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232148。连接服务器失败。\n";
            }

            return blState;
        }

        /// <summary>
        /// Sends the update to the server first and only then looks for the local row. If the ID is
        /// not in the loaded list, false is returned even though the server call has already
        /// succeeded. LoanDetail is not touched, since the loan ID stays the same.
        /// </summary>
        public bool Update(String LoanID, DateTime LoanDate, String Vendor, Decimal Money, String State, String Staff, String Memo, ref String ErrorMessage)
        {
            bool blState = false;

            bool blFind = false;
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

            {
                try
                {
                    WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                    String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                    if (WebSvc.UpdateLoanBaseInfo(UserInfoString, LoanID, LoanDate, Vendor, Money, State, Staff, Memo, ref ErrorMessage))
                    {
                        for (int i = 0; i < RowCount; i++)
                        {
                            // The first row whose ID matches as a string gets the new values; the
                            // user and ID columns are left as they are.
                            if (LoanListDS.Tables[0].Rows[i]["借出单编号"].ToString() == LoanID)
                            {
                                LoanListDS.Tables[0].Rows[i]["借出日期"] = LoanDate;
                                LoanListDS.Tables[0].Rows[i]["债务人"] = Vendor;
                                LoanListDS.Tables[0].Rows[i]["总金额"] = Money;
                                LoanListDS.Tables[0].Rows[i]["归还状态"] = State;
                                LoanListDS.Tables[0].Rows[i]["经手人"] = Staff;
                                LoanListDS.Tables[0].Rows[i]["备注"] = Memo;

                                blFind = true;
                                break;
                            }
                        }

                        if (blFind)
                        {
                            blState = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0710232150。该借出单不存在。\n";
                        }

                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710232151。更新借出单失败。\n";
                    }


                }
                catch (Exception Err)
                {
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232152。连接服务器失败。\n";
                }
                

            }

            return blState;

        }

        /// <summary>
        /// Returns the ID issued by the server, or an empty string. Here an empty ID, not the
        /// ErrorMessage text, decides whether the call failed.
        /// </summary>
        public String GetNewLoanID(ref string ErrorMessage)
        {
            String newID = "";
            try
            {
                WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                newID = WebSvc.NewLoanID(UserInfoString, ref ErrorMessage);
                if (newID == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710232253。获得新借出单编号失败。\n";
                }
            }
            catch (Exception Err)
            {
                // This appends the exception's full ToString text, which includes its type and
                // stack trace, not just Message.
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0710232254。连接服务器失败。\n";
            }

            return newID;
        }

        /// <summary>
        /// Asks the server only; the loaded list is not checked. Any message the server writes
        /// turns the answer into false, so a true result also means ErrorMessage stayed empty.
        /// </summary>
        public bool LoanIDExist(String LoanID, ref String ErrorMessage)
        {
            bool blState = false;

            try
            {
                WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                blState = WebSvc.LoanIDExist(UserInfoString, LoanID, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    blState = false;
                    ErrorMessage = ErrorMessage + "错误代码：0710232156。检查借出单编号失败。\n";
                }
            }
            catch (Exception Err)
            {
                blState = false;
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232157。连接服务器失败。\n";
            }

            return blState;
        }



        /// <summary>
        /// Looks for the row locally before calling the server, so an ID that is not loaded is
        /// rejected without any request. On success, the row and the detail object at the same
        /// index are removed together. For example, deleting row 2 of 5 leaves 4 rows and 4
        /// details, and the old row 3 is now at index 2 in both.
        /// </summary>
        public bool Delete(String LoanID, ref String ErrorMessage)
        {
            bool blState = false;

            bool blFind = false;

            // -1 means not found. It is only read after blFind has been set, so it always holds a
            // real row index by then.
            int i1 = -1;
            for (int i2 = 0; i2 < RowCount; i2++)
            {
                if (LoanListDS.Tables[0].Rows[i2]["借出单编号"].ToString() == LoanID)
                {
                    i1 = i2;
                    blFind = true;
                    break;
                }
            }

            if (blFind)
            {
                ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                    String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                    if (WebSvc.DeleteLoan(UserInfoString, LoanID, ref ErrorMessage))
                    {
                        LoanListDS.Tables[0].Rows.RemoveAt(i1);
                        LoanDetail.RemoveAt(i1);
                        RowCount = LoanListDS.Tables[0].Rows.Count;
                        blState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710232000。删除借出单失败。\n";
                    }
                    
                }
                catch (Exception Err)
                {
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232001。连接服务器失败。\n";
                }


            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710232002。该借出单不存在。\n";
            }

            return blState;

        }

        /// <summary>
        /// Setters like this one only affect later requests. Cached data stays, and Load with an
        /// unchanged range still returns it without asking the server.
        /// </summary>
        public void SetUserInfoString(String UIS)
        {
            UserInfoString = UIS;
        }
        public void SetServerAddress(String SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// Fills the caller's DataSet instead of the cached fields. Loaded, LoanListDS, RowCount
        /// and LoanDetail are left untouched, and no caching applies.
        /// </summary>
        public Boolean LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref String ErrorMessage)
        {
            bool blState = false;
            try
            {
                WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;

                WebSvc.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // DS must already exist. It is cleared so that rows from an earlier call are not
                // merged with the new ones.
                DS.Clear();
                DS.Merge(WebSvc.GetLoanAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                if (ErrorMessage == "")
                {

                    blState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710232003。装载借出单基本信息失败。\n";

                }
            }
            catch (System.Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232004。装载借出单基本信息失败。\n";
            }

            return blState;
        }

        /// <summary>
        /// Checks that the loan is in the loaded list, then asks the server to record the return.
        /// On success, LoanReturnID holds the ID the server gives back. No local row is changed
        /// here, so a reload is needed to see any new 归还状态 value.
        /// </summary>
        public bool ReturnMerchandise(String LoanID, ref String LoanReturnID, ref String ErrorMessage)
        {
            bool blState = false; bool blFind = false;
            for (int i = 0; i < RowCount; i++)
            {
                if (LoanListDS.Tables[0].Rows[i]["借出单编号"].ToString() == LoanID)
                {
                    blFind = true;
                    break;
                }
            }
            if (blFind)
            {
                ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                    String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;
                    if (WebSvc.ReturnLoan(UserInfoString, LoanID, ref LoanReturnID, ref ErrorMessage))
                    {
                        blState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710191702。删除借出单失败。\n";
                    }


                }
                catch (Exception Err)
                {
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710191700。连接服务器失败。\n";
                }                
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710191701。该借出单不存在。\n";
            }

            return blState;
        }

        /// <summary>
        /// Replaces LoanBalanceListDS with the balances the server returns for BargainerName.
        /// </summary>
        public bool GetLoanBalanceList(String BargainerName,ref String ErrorMessage)
        {
            bool blState = false;
            try
            {
                WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;

                WebSvc.Credentials = System.Net.CredentialCache.DefaultCredentials;
                LoanBalanceListDS.Clear();
                LoanBalanceListDS.Merge(WebSvc.GetLoanBalanceList(UserInfoString, BargainerName, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    blState = true;
                }
                else
                {
                    // Clearing Loaded here also makes the next Load fetch the loan list again,
                    // even for the same dates.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0710292204。装载商品借出余额列表失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710292205。装载商品借出余额列表失败。\n";
            }

            return blState;
        }

        /// <summary>
        /// Works like GetLoanBalanceList, but the server filters by merchandise ID. Both methods
        /// share LoanBalanceListDS, so the last call wins.
        /// </summary>
        public bool GetLoanBalanceListByMerchandiseID(String MerchandiseID, ref String ErrorMessage)
        {
            bool blState = false;
            try
            {
                WebServiceMerchandiseLoan WebSvc = new WebServiceMerchandiseLoan();
                String Url = WebSvc.Url; ClassData.SetUrl(ref Url, ServerAddress); WebSvc.Url = Url;

                WebSvc.Credentials = System.Net.CredentialCache.DefaultCredentials;
                LoanBalanceListDS.Clear();
                LoanBalanceListDS.Merge(WebSvc.GetLoanBalanceListByMerchandiseID(UserInfoString, MerchandiseID, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    blState = true;
                }
                else
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0711151310。装载商品借出余额列表失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0711151311。装载商品借出余额列表失败。\n";
            }

            return blState;
        }
    }
}
