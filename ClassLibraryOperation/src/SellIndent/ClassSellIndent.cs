/*
 * Keeps a local copy of sales orders and passes changes to a sales-order web service. Load fills
 * two data sets, one for the orders and one for the order-to-sales-bill pairs, from a date range.
 * Alongside the order rows it builds a list of detail objects, one per row at the same index. Add,
 * Update and Delete call the service first and then change the local rows, and the other methods
 * pass single calls through to the service. Each method makes its own proxy, points it at the
 * stored server address, and adds a coded Chinese message to the caller's error string on failure.
 */
using System;
using System.Collections;
using System.Data;
using ClassLibraryOperation.SellIndent;

namespace ClassLibraryOperation.SellIndent
{
    /// <summary>
    /// Three pieces of state must stay in step: row i of SellIndentListDS.Tables[0], element i of
    /// SellIndentDetail, and RowCount, which equals the row count. Add, Delete, Load and
    /// DeleteFromLocalDS change all three together, and the lookups by order number depend on that.
    /// </summary>
    public class ClassSellIndent
    {
        /// <summary>
        /// Given to SetUrl before each call so the proxy URL points at this server. Also passed to
        /// every detail object through Init.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Sent as the first argument of every service call. Also parsed by ClassUserInfo to get
        /// the user number for new local rows.
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// Set true only after Load succeeds, and used with StartDate and EndDate to skip a
        /// refetch. LoadSellIndentInfo sets it false, so the next Load always asks the server
        /// again.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// The range of the last successful Load. Load reuses the cache only when both dates are
        /// exactly equal.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Loop bound for Update, Delete and DeleteFromLocalDS. It is reset from the table after
        /// each change, so it must never be larger than the real row count.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// Load and LoadSellIndentInfo fill only table 0, whose columns are read by their Chinese
        /// names. Add, Update and Delete index Tables[0] directly, so one of the load methods must
        /// have run first.
        /// </summary>
        public System.Data.DataSet SellIndentListDS = new DataSet();
        /// <summary>
        /// Holds order-to-sales-bill pairs. AddSellID and DeleteSellIDFromLocal check whether the
        /// table exists before they use it.
        /// </summary>
        public System.Data.DataSet SellIDListDS = new System.Data.DataSet();
        /// <summary>
        /// Holds ClassSellIndentDetail objects at the same index as the order rows, so both lists
        /// are added to and removed from at the same position.
        /// </summary>
        public ArrayList SellIndentDetail = new ArrayList();

        /// <summary>
        /// Copies the two settings from the shared parameter object. After this, SetServerAddress
        /// and SetUserInfoString are the only way to change them.
        /// </summary>
        public ClassSellIndent(ClassLibraryOperation.ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Returns true straight away, with no network call, when data is already loaded for the
        /// same FromDate and BeforeDate. Otherwise it refetches both lists and rebuilds the detail
        /// list.
        /// </summary>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool Load = false;
            // Cache example: a first call for the range Jan 1 to Jan 31 fetches data. A second
            // call with the same two values returns true. A call for Jan 1 to Feb 1 fetches again.
            if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
            {
                Load = true;
            }
            else
            {
                try
                {
                    // The proxy's default URL is passed to SetUrl by reference together with
                    // ServerAddress, and the result is written back before any request. The
                    // current Windows credentials go with the request.
                    ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                    string Url = WebServiceSellIndent.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                    WebServiceSellIndent.Url = Url;
                    WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Clear removes rows but keeps the table layout, so Merge can add the fresh
                    // results. Because this happens before the calls, a failed load leaves the
                    // local data empty or partly filled.
                    SellIndentListDS.Clear();
                    SellIDListDS.Clear();
                    RowCount = 0;
                    SellIndentDetail.Clear();
                    // Both calls share ErrorMessage, so a message from the first call is still
                    // there when the second one runs.
                    SellIndentListDS.Merge(WebServiceSellIndent.GetSellIndentList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    SellIDListDS.Merge(WebServiceSellIndent.GetSellIDList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // Success is judged only by ErrorMessage being empty. Any text the caller
                    // passes in makes the load count as failed even when the server answered, so
                    // callers should pass an empty string.
                    if (ErrorMessage == "")
                    {
                        RowCount = SellIndentListDS.Tables[0].Rows.Count;
                        SellIndentDetail.Clear();
                        if (RowCount > 0)
                        {
                            // One detail object is made per order row, in row order, which sets up
                            // the index match that Update, Delete and
                            // UpdateSellIndentDetailLocalDS rely on.
                            for (int ScanSellIndent = 0; ScanSellIndent < RowCount; ScanSellIndent++)
                            {
                                string SellIndentID = SellIndentListDS.Tables[0].Rows[ScanSellIndent]["销售订单编号"].ToString();
                                ClassLibraryOperation.SellIndent.ClassSellIndentDetail ClassSellIndentDetail = new ClassLibraryOperation.SellIndent.ClassSellIndentDetail();
                                // Init receives the connection settings and the order number.
                                // UpdateSellIndentDetailLocalDS later calls Load on these objects.
                                ClassSellIndentDetail.Init(ServerAddress, UserInfoString, SellIndentID);
                                SellIndentDetail.Add(ClassSellIndentDetail);
                            }
                        }
                        // The cached range is recorded only on success, so a failed attempt never
                        // matches the cache check on a later call.
                        Loaded = true;
                        Load = true;
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0804121437。装载销售订单基本信息失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0804121438。装载销售订单基本信息失败。\n";
                }
            }
            return Load;
        }

        /// <summary>
        /// Inserts the order on the server first, and adds a local row and a detail object only
        /// after the server reports success. On failure the local data is left as it was.
        /// </summary>
        public bool Add(string SellIndentID, DateTime SellIndentDate, string warehouse, string Buyer, decimal totalMoney, decimal PaiedMoney, string Account, string Staff, string Memo, string State, ref string ErrorMessage)
        {
            bool Add = false;
            // The user number for the new local row is read from the user info string, not from
            // any argument.
            ClassLibraryUserInfo.ClassUserInfo ClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                if (WebServiceSellIndent.InsertSellIndentBaseInfo(UserInfoString, SellIndentID, SellIndentDate, warehouse, Buyer, totalMoney, PaiedMoney, Account, Staff, Memo, State, ref ErrorMessage))
                {
                    // NewRow needs Tables[0]. If no load has filled it, the exception here goes to
                    // the catch block after the server insert has already happened.
                    System.Data.DataRow NewRow = SellIndentListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = ClassUserInfo.UserID;
                    NewRow["销售订单编号"] = SellIndentID;
                    NewRow["订货日期"] = SellIndentDate;
                    NewRow["仓库"] = warehouse;
                    NewRow["客户"] = Buyer;
                    NewRow["总金额"] = totalMoney;
                    NewRow["预付款金额"] = PaiedMoney;
                    NewRow["收款账户"] = Account;
                    NewRow["经手人"] = Staff;
                    NewRow["备注"] = Memo;
                    NewRow["订单状态"] = State;
                    SellIndentListDS.Tables[0].Rows.Add(NewRow);
                    // RowCount is reset from the table, and the detail object is added at the end,
                    // so both stay at the same index as the new row.
                    RowCount = SellIndentListDS.Tables[0].Rows.Count;
                    ClassSellIndentDetail NewClassSellIndentDetail = new ClassSellIndentDetail();
                    NewClassSellIndentDetail.Init(ServerAddress, UserInfoString, SellIndentID);
                    SellIndentDetail.Add(NewClassSellIndentDetail);
                    Add = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804122337。新增销售订单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804122338。连接服务器失败。\n";
            }
            return Add;
        }

        /// <summary>
        /// Updates the server first. Then it finds the first local row whose order number exactly
        /// equals SellIndentID and overwrites every column except the user number and the order
        /// number.
        /// </summary>
        public bool Update(string SellIndentID, DateTime SellIndentDate, string warehouse, string Buyer, decimal totalMoney, decimal PaiedMoney, string Account, string Staff, string Memo, string State, ref string ErrorMessage)
        {
            bool Update = false;
            bool Updated = false;
            ClassLibraryUserInfo.ClassUserInfo ClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                if (WebServiceSellIndent.UpdateSellIndentBaseInfo(UserInfoString, SellIndentID, SellIndentDate, warehouse, Buyer, totalMoney, PaiedMoney, Account, Staff, Memo, State, ref ErrorMessage))
                {
                    // The match is exact and case-sensitive, unlike the trimmed, upper-case
                    // comparison in UpdateSellIndentDetailLocalDS. Only the first matching row is
                    // changed.
                    for (int Order = 0; Order < RowCount; Order++)
                    {
                        if (SellIndentListDS.Tables[0].Rows[Order]["销售订单编号"].ToString() == SellIndentID)
                        {
                            SellIndentListDS.Tables[0].Rows[Order]["订货日期"] = SellIndentDate;
                            SellIndentListDS.Tables[0].Rows[Order]["仓库"] = warehouse;
                            SellIndentListDS.Tables[0].Rows[Order]["客户"] = Buyer;
                            SellIndentListDS.Tables[0].Rows[Order]["总金额"] = totalMoney;
                            SellIndentListDS.Tables[0].Rows[Order]["预付款金额"] = PaiedMoney;
                            SellIndentListDS.Tables[0].Rows[Order]["收款账户"] = Account;
                            SellIndentListDS.Tables[0].Rows[Order]["经手人"] = Staff;
                            SellIndentListDS.Tables[0].Rows[Order]["备注"] = Memo;
                            SellIndentListDS.Tables[0].Rows[Order]["订单状态"] = State;
                            Updated = true;
                            break;
                        }
                    }
                    // When the server update succeeds but no local row matches, the method returns
                    // false with a "not found" code. The server change stays in place.
                    if (Updated)
                    {
                        Update = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0804130016。该销售订单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804130011。更新销售订单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804130017。连接服务器失败。\n";
            }
            return Update;
        }

        /// <summary>
        /// Asks the service for a new order number. An empty result means failure, and it also adds
        /// its own code then, on top of any message the service wrote.
        /// </summary>
        public string GetNewSellIndentID(ref string ErrorMessage)
        {
            string SellIndentID = "";
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                SellIndentID = WebServiceSellIndent.NewSellIndentID(UserInfoString, ref ErrorMessage);
                if (SellIndentID == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804081154。获得新销售订单编号失败。\n";
                }
            }
            catch (Exception Err)
            {
                // Unlike the other handlers, this adds the whole exception text rather than only
                // its Message.
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0804130046。连接服务器失败。\n";
            }
            return SellIndentID;
        }

        /// <summary>
        /// Returns the service's answer only when ErrorMessage is still empty afterwards. Any text
        /// in it, including text passed in by the caller, forces false.
        /// </summary>
        public bool SellIndentIDExist(string SellIndentID, ref string ErrorMessage)
        {
            bool SellIndentIDExist = false;
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                SellIndentIDExist = WebServiceSellIndent.SellIndentIDExist(UserInfoString, SellIndentID, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    SellIndentIDExist = false;
                    ErrorMessage = ErrorMessage + "错误代码：0804150124。检查销售订单编号失败。\n";
                }
            }
            catch (Exception Err)
            {
                SellIndentIDExist = false;
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804130922。连接服务器失败。\n";
            }
            return SellIndentIDExist;
        }

        /// <summary>
        /// Looks up the order locally before calling the server, so an order that is not in the
        /// local list is never sent for deletion. Then it removes the row and the detail object at
        /// the same index.
        /// </summary>
        public bool Delete(string SellIndentID, ref string ErrorMessage)
        {
            bool Delete = false;
            int SellIndentRow = -1;
            bool Deleted = false;
            // Example: with rows for A, B and C and SellIndentID B, SellIndentRow becomes 1. After
            // the server deletes it, rows A and C stay and RowCount becomes 2.
            for (int Order = 0; Order < RowCount; Order++)
            {
                if (SellIndentListDS.Tables[0].Rows[Order]["销售订单编号"].ToString() == SellIndentID)
                {
                    SellIndentRow = Order;
                    Deleted = true;
                    break;
                }
            }
            if (Deleted)
            {
                ClassLibraryUserInfo.ClassUserInfo ClassUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                try
                {
                    ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                    string Url = WebServiceSellIndent.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                    WebServiceSellIndent.Url = Url;
                    if (WebServiceSellIndent.DeleteSellIndent(UserInfoString, SellIndentID, ref ErrorMessage))
                    {
                        // The row and its detail object are removed at the same index so later
                        // rows still line up with their detail objects.
                        SellIndentListDS.Tables[0].Rows.RemoveAt(SellIndentRow);
                        SellIndentDetail.RemoveAt(SellIndentRow);
                        RowCount = SellIndentListDS.Tables[0].Rows.Count;
                        Delete = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0804301011。删除销售订单失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0804301012。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0804301010。该销售订单不存在。\n";
            }
            return Delete;
        }

        /// <summary>
        /// Affects only later service calls. Detail objects already made keep the string they were
        /// given through Init.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        /// <summary>
        /// Like SetUserInfoString, this applies to proxies made after the call. Existing detail
        /// objects keep their old address.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// Fetches the full order data for a range into the caller's DataSet, after clearing it. It
        /// does not touch the cached lists, Loaded or the cached dates.
        /// </summary>
        public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref string ErrorMessage)
        {
            bool Load = false;
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                DS.Clear();
                DS.Merge(WebServiceSellIndent.GetSellIndentAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                // As in Load, the result is judged only by the error string being empty after the
                // call.
                if (ErrorMessage == "")
                {
                    Load = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804110905。装载销售订单基本信息失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804110906。装载销售订单基本信息失败。\n";
            }
            return Load;
        }

        /// <summary>
        /// Asks the service to make a sales bill from the whole order and returns the new bill
        /// number. It adds its own code only when an exception is thrown, and leaves other failures
        /// to the message from the service.
        /// </summary>
        public string BuildSell(string SellIndentID, ref string errorMessage)
        {
            string SellID = "";
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                SellID = WebServiceSellIndent.BuildSell(UserInfoString, SellIndentID, ref errorMessage);
            }
            catch (Exception Err)
            {
                errorMessage = errorMessage + Err.Message;
                errorMessage = errorMessage + "错误代码：0804141804。自动生成销售单失败。\n";
            }
            return SellID;
        }

        /// <summary>
        /// Makes a sales bill for part of an order. SenddMerchandiseID and SenddAmount are passed
        /// to BuildSellPart as they are, so item i of one array goes with item i of the other.
        /// </summary>
        public string BuildSell(string SellIndentID, string[] SenddMerchandiseID, decimal[] SenddAmount, ref string errorMessage)
        {
            string SellID = "";
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                SellID = WebServiceSellIndent.BuildSellPart(UserInfoString, SellIndentID, SenddMerchandiseID, SenddAmount, ref errorMessage);
            }
            catch (Exception Err)
            {
                errorMessage = errorMessage + Err.Message;
                errorMessage = errorMessage + "错误代码：0804151642。自动生成销售单失败。\n";
            }
            return SellID;
        }

        /// <summary>
        /// Changes the order state only on the server. The local row's 订单状态 column keeps its old
        /// value until the next load or Update.
        /// </summary>
        public bool UpdateSellIndentState(string SellIndentID, string state, ref string errorMessage)
        {
            bool UpdateOk = false;
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                UpdateOk = WebServiceSellIndent.UpdateSellIndentState(UserInfoString, SellIndentID, state, ref errorMessage);
            }
            catch (Exception Err)
            {
                errorMessage = errorMessage + Err.Message;
                errorMessage = errorMessage + "错误代码：0804141813。更新订单状态失败。\n";
            }
            return UpdateOk;
        }

        /// <summary>
        /// A single pass-through to the server. Neither the local order rows nor the detail objects
        /// are refreshed.
        /// </summary>
        public bool UpdateAllSendAmount(string SellIndentID, ref string errorMessage)
        {
            bool UpdateOk = false;
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                UpdateOk = WebServiceSellIndent.UpdateAllSendAmount(UserInfoString, SellIndentID, ref errorMessage);
            }
            catch (Exception Err)
            {
                errorMessage = errorMessage + Err.Message;
                errorMessage = errorMessage + "错误代码：0804141821。更新到货数量失败。\n";
            }
            return UpdateOk;
        }

        /// <summary>
        /// The &amp;&amp; means the local detail reload runs only when the server update succeeded.
        /// Either step failing gives false.
        /// </summary>
        public bool UpdateSellIndentSendAmount(string SellIndentID, ref string errorMessage)
        {
            bool UpdateOk = false;
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The local step refreshes the matching detail object, so cached detail data shows
                // the amounts just changed on the server.
                if (WebServiceSellIndent.UpdateSellIndentSendAmount(UserInfoString, SellIndentID, ref errorMessage) && UpdateSellIndentDetailLocalDS(SellIndentID, ref errorMessage))
                {
                    UpdateOk = true;
                }
            }
            catch (Exception Err)
            {
                errorMessage = errorMessage + Err.Message;
                errorMessage = errorMessage + "错误代码：0804151704。更新到货数量失败。\n";
            }
            return UpdateOk;
        }

        /// <summary>
        /// Finds the order by a trimmed, case-insensitive comparison and forces its detail object
        /// to load again. It returns false when there is no match or the reload fails.
        /// </summary>
        public bool UpdateSellIndentDetailLocalDS(string SellIndentID, ref string errorMessage)
        {
            bool Update = false;
            for (int ScanSellIndentID = 0; ScanSellIndentID < SellIndentListDS.Tables[0].Rows.Count; ScanSellIndentID++)
            {
                string SellIndentListSellIndentID = SellIndentListDS.Tables[0].Rows[ScanSellIndentID]["销售订单编号"].ToString();
                // Example: an argument of " si001 " and a row value of "SI001" both become
                // "SI001", so they match.
                if (SellIndentID.Trim().ToUpper() == SellIndentListSellIndentID.Trim().ToUpper())
                {
                    // Reads the detail object at the row's index, which relies on the two lists
                    // being in step.
                    ClassSellIndentDetail ClassSellIndentDetail = (ClassSellIndentDetail)SellIndentDetail[ScanSellIndentID];
                    // Setting Loaded to false first makes the detail object's Load fetch again
                    // rather than reuse its cache.
                    ClassSellIndentDetail.Loaded = false;
                    if (!ClassSellIndentDetail.Load(ref errorMessage))
                    {
                        break;
                    }
                    Update = true;
                    break;
                }
            }
            return Update;
        }

        /// <summary>
        /// A server-only call for the given sales bill number. No local data set is changed.
        /// </summary>
        public bool ClearSellBill(string SellID, ref string errorMessage)
        {
            bool UpdateOk = false;
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                UpdateOk = WebServiceSellIndent.ClearSellBill(UserInfoString, SellID, ref errorMessage);
            }
            catch (Exception Err)
            {
                errorMessage = errorMessage + Err.Message;
                errorMessage = errorMessage + "错误代码：0804141821。更新到货数量失败。\n";
            }
            return UpdateOk;
        }

        /// <summary>
        /// Records the order-to-bill link on the server. It adds a local row only when SellIDListDS
        /// already has a table, and still returns true when it does not.
        /// </summary>
        public bool AddSellID(string SellIndentID, string SellID, ref string errorMessage)
        {
            bool AddOk = false;
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                if(WebServiceSellIndent.AddSellID(UserInfoString, SellIndentID, SellID, ref errorMessage))
                {
                    if (SellIDListDS.Tables.Count > 0)
                    {
                        System.Data.DataRow NewRow = SellIDListDS.Tables[0].NewRow();
                        // The user number is taken from the current user information.
                        NewRow["用户编号"] = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString).UserID;
                        NewRow["销售订单编号"] = SellIndentID;
                        NewRow["销售单编号"] = SellID;
                        SellIDListDS.Tables[0].Rows.Add(NewRow);
                    }
                    AddOk = true;
                }
            }
            catch (Exception Err)
            {
                errorMessage = errorMessage + Err.Message;
                errorMessage = errorMessage + "错误代码：0804141801。生成到货记录失败。\n";
            }
            return AddOk;
        }

        /// <summary>
        /// Removes the first local pair whose bill number exactly equals SellID. It returns false
        /// when a table exists but nothing matches.
        /// </summary>
        public bool DeleteSellIDFromLocal(string SellID, ref string errorMessage)
        {
            bool DeleteFromLocalok = false;
            if (SellIDListDS.Tables.Count > 0)
            {
                for (int ScanSell = 0; ScanSell < SellIDListDS.Tables[0].Rows.Count; ScanSell++)
                {
                    // Equals does an ordinal, case-sensitive match, so "s01" does not remove
                    // "S01".
                    if(SellIDListDS.Tables[0].Rows[ScanSell]["销售单编号"].ToString().Equals(SellID))
                    {
                        SellIDListDS.Tables[0].Rows.RemoveAt(ScanSell);
                        DeleteFromLocalok = true;
                        break;
                    }
                }
            }
            else
            {
                DeleteFromLocalok = true;
            }
            return DeleteFromLocalok;
        }

        /// <summary>
        /// Merges one order's data from the server into the existing list without clearing it
        /// first, and adds one detail object at the end.
        /// </summary>
        public bool LoadSellIndentInfo(string SellIndetID, ref string ErrorMessage)
        {
            bool Load = false;
            // Loaded is cleared and the dates are kept, so the next Load always fetches again
            // instead of trusting the range cache.
            Loaded = false;
            try
            {
                ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent WebServiceSellIndent = new ClassLibraryOperation.WebServiceSellIndent.WebServiceSellIndent();
                string Url = WebServiceSellIndent.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url, ServerAddress);
                WebServiceSellIndent.Url = Url;
                WebServiceSellIndent.Credentials = System.Net.CredentialCache.DefaultCredentials;
                SellIndentListDS.Merge(WebServiceSellIndent.LoadSellIndentInfo(UserInfoString, SellIndetID, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // The detail list stays in step only if the merge adds exactly one row at the
                    // end of table 0.
                    RowCount = SellIndentListDS.Tables[0].Rows.Count;
                    ClassSellIndentDetail Detail = new ClassSellIndentDetail();
                    Detail.Init(ServerAddress, UserInfoString, SellIndetID);
                    SellIndentDetail.Add(Detail);
                    Load = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808111535。装载销售订单基本信息失败。\n";
                }
            }
            catch (Exception Err)
            {
                Loaded = false;
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808111536。装载销售订单基本信息失败。\n";
            }
            return Load;
        }

        /// <summary>
        /// Removes the first exact match from the local list and its detail object at the same
        /// index, without any server call. It returns false when the order is not present.
        /// </summary>
        public bool DeleteFromLocalDS(string SellIndentID, ref string ErrorMessage)
        {
            bool Delete = false;
            int SellIndentRow = -1;
            for (int Order = 0; Order < RowCount; Order++)
            {
                if (SellIndentListDS.Tables[0].Rows[Order]["销售订单编号"].ToString() == SellIndentID)
                {
                    SellIndentRow = Order;
                    SellIndentListDS.Tables[0].Rows.RemoveAt(SellIndentRow);
                    SellIndentDetail.RemoveAt(SellIndentRow);
                    RowCount = SellIndentListDS.Tables[0].Rows.Count;
                    Delete = true;
                    break;
                }
            }
            return Delete;
        }
    }
}
