/*
 * Wraps a payables web service for payout slips, a payables ledger and a balance list, and caches
 * each result set in a public DataSet beside a loaded flag, the range that was asked for and a row
 * count. Every method that talks to the server builds a new service proxy, points it at
 * ServerAddress through ClassData.SetUrl and passes UserInfoString on each call. Load must run
 * before Add, Update or Delete, which edit DuePayoutListDS.Tables[0] to match the server instead
 * of reloading it. GetDuePayoutBook must run before GetDuePayoutBookByFilter. Server-facing
 * methods report failure by returning false or an empty string and appending text to the caller's
 * ErrorMessage.
 */
using System;
using System.Data;
using System.Net;
using ClassLibraryCommon;
using ClassLibraryOperation.WebServiceDuePayout;
using ClassLibraryUserInfo;
//使用时增加对ClassLibraryCommon类库和ClassLibraryUserInfo类库的引用。
namespace ClassLibraryOperation.DuePayout
{
    /// <summary>
    /// Holds three separate caches, each with its own loaded flag, and callers read the public
    /// DataSets and counts directly once a load call has returned true.
    /// </summary>
    public class ClassDuePayout
    {

        #region 数据

        //应付账款付款单表
        public DataSet DuePayoutListDS = new DataSet();
        /// <summary>
        /// Together with StartDate and EndDate this is the cache key for DuePayoutListDS, and Load
        /// skips the server only when all three match the request.
        /// </summary>
        public bool Loaded = false;
        public DateTime StartDate, EndDate;
        /// <summary>
        /// Mirrors DuePayoutListDS.Tables[0].Rows.Count and is refreshed after each load, add and
        /// delete, while Update and Delete use it as the bound of their row scans.
        /// </summary>
        public int RowCount = 0;

        //应付账款明细账
        public DataSet DuePayoutBookDS = new DataSet();
        /// <summary>
        /// Same cache key scheme as the slip list, applied to DuePayoutBookDS with its own begin
        /// and end dates.
        /// </summary>
        public bool DuePayoutBookLoaded = false;
        public DateTime DuePayoutBookBeginDate;
        public DateTime DuePayoutBookEndDate;
        public int DuePayoutBookRowCount = 0;
        /// <summary>
        /// GetDuePayoutBookByFilter rebuilds this set, with DuePayoutBookDS's columns and one
        /// vendor's rows, and DuePayoutBookRowCountByFilter follows it.
        /// </summary>
        public DataSet DuePayoutBookDSByFilter = new DataSet();
        public int DuePayoutBookRowCountByFilter = 0;

        //应付账款余额表
        public DataSet DuePayoutBalanceListDS = new DataSet();
        /// <summary>
        /// This flag has no date range beside it, so once it is true GetDuePayoutBalanceList keeps
        /// returning the cached set until a caller sets it back to false.
        /// </summary>
        public bool BalanceListLoaded = false;
        public int DuePayoutBalanceListRowCount = 0;

        #endregion

        #region 私有系统数据

        /// <summary>
        /// Both values go to the server on every call, and the two setters below replace them
        /// without clearing any of the cached sets or flags.
        /// </summary>
        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 公共方法


        public ClassDuePayout(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        //装入应付账款付款单基本信息
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool Flag = false;
            // On a cache hit the method returns true without a server call and leaves ErrorMessage
            // as it was. For example, Load(1 Jan, 31 Jan) called twice returns at once the second
            // time, while Load(1 Jan, 28 Feb) reloads.
            if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
            {
                Flag = true;
            }
            else
            {
                try
                {
                    WebServiceDuePayout.WebServiceDuePayout WSDP = new ClassLibraryOperation.WebServiceDuePayout.WebServiceDuePayout();
                    string Url = WSDP.Url;
                    ClassData.SetUrl(ref Url, ServerAddress);
                    WSDP.Url = Url;
                    // Sends the current Windows credentials with the request, which Add, Update,
                    // GetNewDuePayoutID, DuePayoutIDExist and Delete do not set on their proxies.
                    WSDP.Credentials = CredentialCache.DefaultCredentials;
                    // Clearing first stops rows from an earlier range from mixing with the new
                    // ones, and if the call then fails the list stays empty with Loaded false.
                    DuePayoutListDS.Clear();
                    RowCount = 0;
                    DuePayoutListDS.Merge(WSDP.GetDuePayoutList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // Success is judged only by ErrorMessage still being empty, so text already
                    // present when the method is called makes even a good load count as failed.
                    if (ErrorMessage == "")
                    {
                        RowCount = DuePayoutListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        Flag = true;
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0506261117。装载应付款付款单基本信息失败。\n";
                    }
                }
                catch (Exception e1)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e1.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0506261118。装载应付款付款单基本信息失败。\n";
                }
            }
            return Flag;
        }

        public bool Add(string PayoutID, DateTime PayoutDate, string Vendor, decimal Money, string Abstract, string Account, string Staff, ref string ErrorMessage)
        {
            bool Flag = false;
            // The ClassUserInfo built from UserInfoString supplies the UserID stored in the new
            // cached row.
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                //生成一个WebServiceDuePayout的对象实例
                WebServiceDuePayout.WebServiceDuePayout WSDP = new ClassLibraryOperation.WebServiceDuePayout.WebServiceDuePayout();
                //指定Web服务的地址
                string Url = WSDP.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                WSDP.Url = Url;

                // The local row is added only after the server accepts the insert, and it needs
                // Tables[0] to exist, which a successful Load provides.
                if (WSDP.InsertDuePayoutBaseInfo(UserInfoString, PayoutID, PayoutDate, Vendor,
                    Money, Abstract, Account, Staff, ref ErrorMessage))
                {
                    //更新本地缓存表

                    DataRow DR = DuePayoutListDS.Tables[0].NewRow();
                    DR["用户编号"] = UserInfo.UserID;
                    DR["应付账款付款单编号"] = PayoutID;
                    DR["付款日期"] = PayoutDate;
                    DR["供货商简称"] = Vendor;
                    DR["付款金额"] = Money;
                    DR["摘要"] = Abstract;
                    DR["支出账户名称"] = Account;
                    DR["经手人"] = Staff;

                    DuePayoutListDS.Tables[0].Rows.Add(DR);
                    RowCount = DuePayoutListDS.Tables[0].Rows.Count;
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0506261122。新增应付款付款单失败。\n";
                }
            }
            catch (Exception e1)
            {
                ErrorMessage = ErrorMessage + e1.Message;
                ErrorMessage = ErrorMessage + "错误代码：0506261123。连接服务器失败。\n";
            }
            return Flag;
        }

        public bool Update(string PayoutID, DateTime PayoutDate, string Vendor, decimal Money, string Abstract, string Account, string Staff, ref string ErrorMessage)
        {
            bool Flag = false;
            bool ExistFlag = false;
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                //生成一个WebServiceDuePayout的对象实例
                WebServiceDuePayout.WebServiceDuePayout WSVG = new ClassLibraryOperation.WebServiceDuePayout.WebServiceDuePayout();
                //指定Web服务的地址
                string Url = WSVG.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                WSVG.Url = Url;

                // The server is updated first, and the cache is touched only when the service
                // reports success.
                if (WSVG.UpdateDuePayoutBaseInfo(UserInfoString, PayoutID, PayoutDate, Vendor,
                    Money, Abstract, Account, Staff, ref ErrorMessage))
                {
                    // Only the first RowCount rows are searched, and the scan stops at the first
                    // row whose ID matches.
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (DuePayoutListDS.Tables[0].Rows[i]["应付账款付款单编号"].ToString() == PayoutID)
                        {
                            DuePayoutListDS.Tables[0].Rows[i]["付款日期"] = PayoutDate;
                            DuePayoutListDS.Tables[0].Rows[i]["供货商简称"] = Vendor;
                            DuePayoutListDS.Tables[0].Rows[i]["付款金额"] = Money;
                            DuePayoutListDS.Tables[0].Rows[i]["摘要"] = Abstract;
                            DuePayoutListDS.Tables[0].Rows[i]["支出账户名称"] = Account;
                            DuePayoutListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            ExistFlag = true;
                            break;
                        }
                    }
                    // If the server update succeeded but the slip is not in the cache, the method
                    // still returns false and appends the not-found error.
                    if (ExistFlag)
                    {
                        Flag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0506261125。该应付款付款单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0506261126。更新应付款付款单失败。\n";
                }
            }
            catch (Exception e1)
            {
                ErrorMessage = ErrorMessage + e1.Message;
                ErrorMessage = ErrorMessage + "错误代码：0506261127。连接服务器失败。\n";
            }

            return Flag;
        }

        public string GetNewDuePayoutID(ref string ErrorMessage)
        {
            string IDString = "";
            try
            {
                //生成一个WebServiceDuePayout的对象实例
                WebServiceDuePayout.WebServiceDuePayout WSDP = new ClassLibraryOperation.WebServiceDuePayout.WebServiceDuePayout();
                //指定Web服务的地址
                string Url = WSDP.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                WSDP.Url = Url;

                IDString = WSDP.NewDuePayoutID(UserInfoString, ref ErrorMessage);
                // An empty ID from the service is the only failure this check detects, so text in
                // ErrorMessage alone does not clear IDString.
                if (IDString == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0506261128。获得新应付款付款单编号失败。\n";
                }
            }
            catch (Exception e1)
            {
                // Appends the whole exception text, type and stack trace included, whereas the
                // other methods append only its Message.
                ErrorMessage = ErrorMessage + e1;
                ErrorMessage = ErrorMessage + "错误代码：0506261129。连接服务器失败。\n";
            }
            return IDString;
        }

        public bool DuePayoutIDExist(string PayoutID, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                //生成一个WebServiceDuePayout的对象实例
                WebServiceDuePayout.WebServiceDuePayout WSDP = new ClassLibraryOperation.WebServiceDuePayout.WebServiceDuePayout();
                //指定Web服务的地址
                string Url = WSDP.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                WSDP.Url = Url;

                Flag = WSDP.DuePayoutIDExist(UserInfoString, PayoutID, ref ErrorMessage);
                // Any error text, including text present on entry, forces the result to false even
                // when the service said the ID exists.
                if (ErrorMessage != "")
                {
                    Flag = false;
                    ErrorMessage = ErrorMessage + "错误代码：0506261130。检查应付款付款单编号失败。\n";
                }
            }
            catch (Exception e1)
            {
                Flag = false;
                ErrorMessage = ErrorMessage + e1.Message;
                ErrorMessage = ErrorMessage + "错误代码：0506261131。连接服务器失败。\n";
            }
            return Flag;
        }

        public bool Delete(string DuePayoutID, ref string ErrorMessage)
        {
            bool Flag = false;
            bool ExistFlag = false;
            int Position = -1;
            // The cached list is searched first, and a slip that is not loaded locally is reported
            // missing without contacting the server.
            for (int i = 0; i < RowCount; i++)
            {
                if (DuePayoutListDS.Tables[0].Rows[i]["应付账款付款单编号"].ToString() == DuePayoutID)
                {
                    Position = i;
                    ExistFlag = true;
                    break;
                }
            }
            if (ExistFlag)
            {
                ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    //生成一个WebServiceDuePayout的对象实例
                    WebServiceDuePayout.WebServiceDuePayout WSDP = new ClassLibraryOperation.WebServiceDuePayout.WebServiceDuePayout();
                    //指定Web服务的地址
                    string Url = WSDP.Url;
                    ClassData.SetUrl(ref Url, ServerAddress);
                    WSDP.Url = Url;

                    // The vendor, amount and account sent with the ID come from the cached row, so
                    // they carry the values from the last Load, Add or Update. decimal.Parse uses
                    // the current culture and throws on an empty cell, which the catch below
                    // reports.
                    string Vendor = DuePayoutListDS.Tables[0].Rows[Position]["供货商简称"].ToString();
                    decimal Money = decimal.Parse(DuePayoutListDS.Tables[0].Rows[Position]["付款金额"].ToString());
                    string Account = DuePayoutListDS.Tables[0].Rows[Position]["支出账户名称"].ToString();
                    if (WSDP.DeleteDuePayout(UserInfoString, DuePayoutID, Vendor, Money, Account, ref ErrorMessage))
                    {
                        // Removing the row at the position found above keeps the cache matched to
                        // the server, and RowCount is then recounted.
                        DuePayoutListDS.Tables[0].Rows.RemoveAt(Position);
                        RowCount = DuePayoutListDS.Tables[0].Rows.Count;
                        Flag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0506261133。删除应付款付款单失败。\n";
                    }
                }
                catch (Exception e1)
                {
                    ErrorMessage = ErrorMessage + e1.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0506261134。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0506261132。该应付款付款单不存在。\n";
            }
            return Flag;
        }

        /// <summary>
        /// Later server calls use the new string at once, but the caches loaded under the old one
        /// stay, along with their flags.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        #region 应付账款明细账
        //装入明细账
        public bool GetDuePayoutBook(DateTime BeginDate, DateTime EndDate, ref string ErrorMessage)
        {
            bool Flag = false;
            // Same cache-hit rule as Load: a matching range that is already loaded returns true
            // with no server call.
            if (DuePayoutBookLoaded && DuePayoutBookBeginDate == BeginDate && DuePayoutBookEndDate == EndDate)
            {
                Flag = true;
            }
            else
            {
                try
                {
                    //生成一个WebServiceDuePayout的对象实例
                    WebServiceDuePayout.WebServiceDuePayout WSDP = new ClassLibraryOperation.WebServiceDuePayout.WebServiceDuePayout();
                    //指定Web服务的地址
                    string Url = WSDP.Url;
                    ClassData.SetUrl(ref Url, ServerAddress);
                    WSDP.Url = Url;
                    WSDP.Credentials = CredentialCache.DefaultCredentials;
                    DuePayoutBookDS.Clear();
                    // The ledger is cleared before the merge, so a failed call leaves it empty and
                    // DuePayoutBookLoaded false.
                    DuePayoutBookDS.Merge(WSDP.GetDuePayoutBook(UserInfoString, BeginDate, EndDate, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        DuePayoutBookRowCount = DuePayoutBookDS.Tables[0].Rows.Count;
                        DuePayoutBookLoaded = true;
                        Flag = true;
                        DuePayoutBookBeginDate = BeginDate;
                        DuePayoutBookEndDate = EndDate;
                    }
                    else
                    {
                        DuePayoutBookLoaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0607251640。装载应付账款明细账失败。\n";
                    }
                }
                catch (Exception e1)
                {
                    DuePayoutBookLoaded = false;
                    ErrorMessage = ErrorMessage + e1.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0607251641。装载应付账款明细账失败。\n";
                }
            }
            return Flag;
        }

        //按供货商简称 过滤
        public void GetDuePayoutBookByFilter(string VendorName)
        {
            DataRow[] DR;
            // Single quotes are doubled so the name stays a valid DataTable.Select literal,
            // turning O'Hara into 供货商简称='O''Hara'. A null name is treated as an empty one.
            string strExpr = "供货商简称='" + (VendorName ?? "").Replace("'", "''") + "'";
            // Throws if DuePayoutBookDS has no table yet, which is the case until GetDuePayoutBook
            // has loaded it successfully.
            DR = DuePayoutBookDS.Tables[0].Copy().Select(strExpr);
            DuePayoutBookDSByFilter.Clear();
            // Clone copies only the schema, giving an empty table with the same columns for
            // ImportRow. It also swaps in a new DataSet object, so anyone holding the old
            // reference sees only the cleared set.
            DuePayoutBookDSByFilter = DuePayoutBookDS.Clone();
            for (int i = 0; i < DR.Length; i++)
            {
                // These edits write to rows of a copy of the ledger, so DuePayoutBookDS keeps its
                // amounts for the next filter.
                string TempString = DR[i]["业务分类"].ToString();
                // "初始化" is tested before "付", so a category containing both is treated as the
                // first case and both amount cells are blanked.
                if (TempString.IndexOf("初始化") >= 0)
                {
                    //初始化
                    DR[i]["应付金额"] = System.DBNull.Value;
                    DR[i]["付款金额"] = System.DBNull.Value;
                }
                else if (TempString.IndexOf("付") >= 0)
                {
                    // Categories containing 付 blank 应付金额 only when it is zero, and all other
                    // categories blank 付款金额 only when it is zero, so a zero amount shows as an
                    // empty cell.
                    string TempString2 = DR[i]["应付金额"].ToString();
                    // decimal.Parse throws when the cell is DBNull or empty, because ToString then
                    // yields an empty string.
                    if (decimal.Parse(TempString2) == 0)
                    {
                        DR[i]["应付金额"] = System.DBNull.Value;
                    }
                }
                else
                {
                    if (decimal.Parse(DR[i]["付款金额"].ToString()) == 0)
                    {
                        DR[i]["付款金额"] = System.DBNull.Value;
                    }
                }
                // ImportRow adds a copy of the edited row to the filtered table, keeping its
                // values and row state.
                DuePayoutBookDSByFilter.Tables[0].ImportRow(DR[i]);
            }
            // The first row is dropped only when there are at least two rows, the second row's 流水号
            // is not 1 and the first row's 流水号 is 0. For example, 流水号 0, 5, 6 loses the first row,
            // while 0, 1, 2 keeps it.
            if (DuePayoutBookDSByFilter.Tables[0].Rows.Count > 1)
            {
                if (int.Parse(DuePayoutBookDSByFilter.Tables[0].Rows[1]["流水号"].ToString()) != 1)
                {
                    if (int.Parse(DuePayoutBookDSByFilter.Tables[0].Rows[0]["流水号"].ToString()) == 0)
                    {
                        DuePayoutBookDSByFilter.Tables[0].Rows.RemoveAt(0);
                    }
                }
            }
            // The count is taken after the possible removal, so it always matches the rows in
            // DuePayoutBookDSByFilter.
            DuePayoutBookRowCountByFilter = DuePayoutBookDSByFilter.Tables[0].Rows.Count;
        }

        #endregion

        #region 明细账余额列表

        public bool GetDuePayoutBalanceList(ref string ErrorMessage)
        {
            bool Flag = false;
            if (BalanceListLoaded)
            {
                Flag = true;
            }
            else
            {
                try
                {
                    //生成一个WebServiceDuePayout的对象实例
                    WebServiceDuePayout.WebServiceDuePayout WSDP = new ClassLibraryOperation.WebServiceDuePayout.WebServiceDuePayout();
                    //指定Web服务的地址
                    string Url = WSDP.Url;
                    ClassData.SetUrl(ref Url, ServerAddress);
                    WSDP.Url = Url;
                    WSDP.Credentials = CredentialCache.DefaultCredentials;
                    DuePayoutBalanceListDS.Clear();
                    // Success is again judged by an empty ErrorMessage, and Tables[0] of the
                    // merged set must exist for the row count.
                    DuePayoutBalanceListDS.Merge(WSDP.GetDuePayoutBalanceList(UserInfoString, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        DuePayoutBalanceListRowCount = DuePayoutBalanceListDS.Tables[0].Rows.Count;
                        BalanceListLoaded = true;
                        Flag = true;
                    }
                    else
                    {
                        BalanceListLoaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0607251700。装载应付账款余额列表失败。\n";
                    }
                }
                catch (Exception e1)
                {
                    BalanceListLoaded = false;
                    ErrorMessage = ErrorMessage + e1.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0607251701。装载应付账款余额列表失败。\n";
                }
            }
            return Flag;
        }

        #endregion

        #endregion

    }
}
