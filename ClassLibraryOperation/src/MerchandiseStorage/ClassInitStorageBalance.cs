/*
 * Manages the warehouse opening-balance sheets and their per-merchandise entries through the
 * WebServiceInitStorageBalance web service, and keeps a local copy for display. The constructor
 * copies the server address and user info from a ClassSystemParameter. Load then fills
 * InitStorageBalanceListDS once and builds a ClassInitStorageBalanceDetail for each warehouse row,
 * so InitStorageBalanceDetail stays index-aligned with the rows of Tables[0]. Each write method
 * calls the service first and patches local tables only when it reports success. Failures are
 * reported by appending coded text to the caller's ErrorMessage, which should start out empty.
 */
using System;
using System.Data;
using System.Collections;
using System.Net;
using System.Windows.Forms;
using ClassLibraryOperation.WebServiceInitStorage;
using ClassLibraryUserInfo;
using ClassLibraryCommon;

namespace ClassLibraryOperation.MerchandiseStorage
{
    /// <summary>
    /// Warehouse rows are matched by exact string equality on the "仓库" column, without trimming or
    /// case folding.
    /// </summary>
    public class ClassInitStorageBalance
    {
        //##Load Parameter Start

        public bool Loaded = false;

        //##Load Parameter End
        //##Fill DS Start

        public DataSet InitStorageBalanceListDS = new DataSet();

        //##Fill DS End
        //##Fill Row Index Start

        public int RowCount = 0;
        /// <summary>
        /// Holds one ClassInitStorageBalanceDetail for each row of
        /// InitStorageBalanceListDS.Tables[0], in the same order. Load, Add and Delete keep the two
        /// in step, and Delete relies on this when it removes the same index from both.
        /// </summary>
        public ArrayList InitStorageBalanceDetail = new ArrayList();

        //##Fill Row Index End

        private string ServerAddress = "";
        /// <summary>
        /// Passed unchanged to every service call and parsed by ClassUserInfo to get the UserID
        /// stored in new rows.
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// Per-merchandise opening balances. This class never fills it; the merchandise methods
        /// below patch it only when a caller has placed a table at index 0.
        /// </summary>
        public DataSet InitStorageBalanceListByMerchandiseDS = new DataSet();
        //构造函数
        public ClassInitStorageBalance(ClassSystemParameter SystemParameter)
        {
            // A null SystemParameter throws here. The two values are copied once, so later changes
            // to the parameter object do not reach this instance unless SetServerAddress or
            // SetUserInfoString is called.
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// Fetches the warehouse list once. While Loaded is true it returns true without a server
        /// call; clear Loaded to reload. On failure Loaded stays false, the result is false and
        /// ErrorMessage gets the reason.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            bool RecordExist = false;
          //装载商品库存初始化表信息
            if (Loaded == true)
            {
                RecordExist = true;
            }
            else
            {
                try
                {
                    //链接InitStorageBalance Web Services
                    
                    WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                    // The proxy's default URL is passed by reference to ClassData.SetUrl together
                    // with ServerAddress and the result is assigned back, so requests go to the
                    // configured server.
                    string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                    ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                    aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;
                    aboutInitStorageBalance.Credentials = CredentialCache.DefaultCredentials;

                    //装载InitStorageBalance列表
                     InitStorageBalanceListDS.Clear();
                     // The list, the count and the detail objects are reset together before the
                     // merge, so a failed reload leaves all three empty rather than out of step.
                     RowCount = 0;
                     InitStorageBalanceDetail.Clear();
                     InitStorageBalanceListDS.Merge(aboutInitStorageBalance.GetInitStorageBalanceList(UserInfoString, ref ErrorMessage));

                    // Success means ErrorMessage is still empty; text already in it on entry makes
                    // the load fail even if the service succeeded.
                    if (ErrorMessage == "")
                    {
                        RowCount = this.InitStorageBalanceListDS.Tables[0].Rows.Count;
                        // Cleared again so the detail list is rebuilt from scratch in row order,
                        // one entry per row.
                        InitStorageBalanceDetail.Clear();
                        if (RowCount > 0)
                        {
                            for (int i = 0; i < RowCount; i++)
                            {
                                // Each detail object gets the same server address and user info,
                                // plus the warehouse name of its own row.
                                string WarehouseName = this.InitStorageBalanceListDS.Tables[0].Rows[i]["仓库"].ToString();

                                 ClassInitStorageBalanceDetail aboutInitStorageBalanceDetail = new ClassInitStorageBalanceDetail();
                                 aboutInitStorageBalanceDetail.Init(ServerAddress, UserInfoString, WarehouseName);
                                InitStorageBalanceDetail.Add(aboutInitStorageBalanceDetail);
                            }
                        }
                        Loaded = true;
                        RecordExist = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0604111730。装载商品库存初始化表基本信息失败。\n";
                    }
                }
                catch (Exception exc)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + exc.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0604111731。装载商品库存初始化表基本信息失败。\n" ;
                }
            }
            return RecordExist;
        }
        /// <summary>
        /// Creates a warehouse sheet on the server. When the list is loaded, a row and a matching
        /// detail object are appended so the index alignment holds. When it is not, only the server
        /// changes and the method still returns true.
        /// </summary>
        public bool Add(string WarehouseName,DateTime InitStorageBalanceDate,string Staff,ref string ErrorMessage)
        {
            bool Successful = false;
            ClassUserInfo UI = new ClassUserInfo (UserInfoString);
          //链接InitStorageBalance Web Services
            try
            {
                WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;

                //Insert InitStorageBalance
                if (aboutInitStorageBalance.InsertInitStorageBalanceBaseInfo(UserInfoString, WarehouseName, InitStorageBalanceDate,Staff, ref ErrorMessage))
                {
                    // Tables.Count is 0 before any successful Load. This guard is what lets Add
                    // succeed on an unloaded object without touching Tables[0].
                    if (InitStorageBalanceListDS.Tables.Count > 0)
                    {
                        DataRow NewRow;
                        NewRow = InitStorageBalanceListDS.Tables[0].NewRow();
                        NewRow["用户编号"] = UI.UserID;
                        NewRow["仓库"] = WarehouseName;
                        NewRow["初始化日期"] = InitStorageBalanceDate;
                        NewRow["经手人"] = Staff;
                        InitStorageBalanceListDS.Tables[0].Rows.Add(NewRow);
                        // RowCount is recomputed from the table rather than incremented, so it
                        // stays equal to the row count.
                        RowCount = InitStorageBalanceListDS.Tables[0].Rows.Count;

                        ClassInitStorageBalanceDetail aboutInitStorageBalanceDetail = new ClassInitStorageBalanceDetail();
                        aboutInitStorageBalanceDetail.Init(ServerAddress, UserInfoString, WarehouseName);
                        InitStorageBalanceDetail.Add(aboutInitStorageBalanceDetail);
                    }
                    Successful = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0604111732。新增商品库存初始化表失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604111733。连接服务器失败。\n";
            }
            return Successful;
        }
        /// <summary>
        /// Updates the sheet's date and staff on the server first, then the first local row whose
        /// "仓库" equals WarehouseName. If the server accepts but no local row matches, for example
        /// before Load, the method returns false with a not-found message even though the server
        /// record was changed.
        /// </summary>
        public bool Update(string WarehouseName, DateTime InitStorageBalanceDate, string Staff, ref string ErrorMessage)
        {
            bool Successful = false;
            bool TestBool = false;
            ClassUserInfo UI = new ClassUserInfo(UserInfoString);
           //链接InitStorageBalance Web Services
            try
            {
                WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;

              //update InitStorageBalance
                if (aboutInitStorageBalance.UpdateInitStorageBalanceBaseInfo(UserInfoString, WarehouseName, InitStorageBalanceDate, Staff, ref ErrorMessage))  
                {
                    // Loops up to RowCount, which is 0 before Load, so Tables[0] is never indexed
                    // on an unloaded object.
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (InitStorageBalanceListDS.Tables[0].Rows[i]["仓库"].ToString() == WarehouseName)
                        {
                            InitStorageBalanceListDS.Tables[0].Rows[i]["初始化日期"] = InitStorageBalanceDate;
                            InitStorageBalanceListDS.Tables[0].Rows[i]["经手人"] = Staff;

                            TestBool = true;
                            break;
                        }
                    }
                    if (TestBool)
                    {
                        Successful = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0604111734。该商品库存初始化表不存在。\n";
                    }

                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0604111735。更新商品库存初始化表失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604111736。连接服务器失败。\n";
            }
            return Successful;
        }
        /// <summary>
        /// Asks the server, not the local list, whether a sheet exists for WarehouseName.
        /// </summary>
        public bool WarehouseNameExist(string WarehouseName, ref string ErrorMessage)
        {
            bool TestBool = false;
             //链接InitStorageBalance Web Services
            try
            {
                WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;

                //Judge whether InitStorageBalance exists
                TestBool = aboutInitStorageBalance.WarehouseNameExist(UserInfoString, WarehouseName, ref ErrorMessage);
                // Any error text, including text present on entry, forces the result to false and
                // adds a coded message.
                if (ErrorMessage != "")
                {
                    TestBool = false;
                    ErrorMessage = ErrorMessage + "错误代码：0604111737。检查商品库存初始化表失败。\n";
                }

            }
            catch (Exception exc)
            {
                TestBool = false;
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604111738。连接服务器失败。\n";
            }
            return TestBool;
        }
        /// <summary>
        /// Looks for the local row first; an unknown warehouse, or any warehouse before Load, fails
        /// without a server call. On success the row and the detail object at the same index p are
        /// removed and RowCount is recomputed.
        /// </summary>
        public bool Delete(string WarehouseName, ref string ErrorMessage)
        {
            bool TestBool = false;
            int p = -1;
            bool Successful = false;
            for (int i = 0; i < RowCount; i++)
             {
                if (InitStorageBalanceListDS.Tables[0].Rows[i]["仓库"].ToString() == WarehouseName)
                {
                    p = i;
                    TestBool = true;
                    break;
                }
             }
            if (TestBool)
            { 
            ClassUserInfo UI = new ClassUserInfo(UserInfoString);
          //链接InitStorageBalance Web Services
            try
            {
                WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;

            //delete InitStorageBalance
                if (aboutInitStorageBalance.DeleteInitStorageBalance(UserInfoString, WarehouseName, ref ErrorMessage))
                {
                    InitStorageBalanceListDS.Tables[0].Rows.RemoveAt(p);
                    // Uses the row index for the detail list as well, which relies on the two
                    // collections sharing order as Load, Add and this method keep them.
                    InitStorageBalanceDetail.RemoveAt(p);
                    RowCount = this.InitStorageBalanceListDS.Tables[0].Rows.Count;

                    Successful = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0604111739。删除商品库存初始化表失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604111740。连接服务器失败。\n";
            }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0604111741。该商品库存初始化表不存在。\n";
            }
            return Successful;
        }
        //设置UserInfoString：
        public void SetUserInfoString(string UIS)
        {
            // Only later service calls and detail objects built afterwards use the new value.
            UserInfoString = UIS;
        }
        //设置服务器链接地址
        public void SetServerAddress(string SA)
        {
            // Loaded is not reset, so the list cached from the previous server remains until
            // Loaded is cleared and Load runs again.
            ServerAddress = SA;
        }
        /// <summary>
        /// Writes one merchandise's opening name, unit, price and quantity for a warehouse to the
        /// server. It then copies those values into the first row of
        /// InitStorageBalanceListByMerchandiseDS that matches both "仓库" and "商品内码" exactly.
        /// InitDate is sent to the server but not stored locally.
        /// </summary>
        public bool UpdateMerchandiseInit(string WarehouseName,DateTime InitDate,
                                          string merchandiseID,string MerchandiseName, string Unit, decimal Price, decimal Amount,
                                          ref string ErrorMessage)
        {
            bool Successful = false;
            // TestBool starts true when no table exists. The loop condition tests TestBool before
            // it touches Tables[0], so the loop is skipped and the call succeeds on the server
            // result alone.
            bool TestBool = InitStorageBalanceListByMerchandiseDS.Tables.Count == 0; // 未装载时无需更新本地数据
            ClassUserInfo UI = new ClassUserInfo(UserInfoString);
            //链接InitStorageBalance Web Services
            try
            {
                WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;

                //update InitStorageBalance
                if (aboutInitStorageBalance.UpdateMerchandiseInit(UserInfoString, WarehouseName, InitDate, merchandiseID, MerchandiseName, Unit, Price, Amount, ref ErrorMessage))
                {
                    // Stops at the first row matching both keys; later duplicates, if any, are
                    // left unchanged.
                    for (int i = 0; !TestBool && i < InitStorageBalanceListByMerchandiseDS.Tables[0].Rows.Count; i++)
                    {
                        if (InitStorageBalanceListByMerchandiseDS.Tables[0].Rows[i]["仓库"].ToString() == WarehouseName &&
                            InitStorageBalanceListByMerchandiseDS.Tables[0].Rows[i]["商品内码"].ToString() == merchandiseID)
                        {
                            InitStorageBalanceListByMerchandiseDS.Tables[0].Rows[i]["商品名称"] = MerchandiseName;
                            InitStorageBalanceListByMerchandiseDS.Tables[0].Rows[i]["计量单位"] = Unit;
                            InitStorageBalanceListByMerchandiseDS.Tables[0].Rows[i]["单价"] = Price;
                            InitStorageBalanceListByMerchandiseDS.Tables[0].Rows[i]["数量"] = Amount;

                            TestBool = true;
                            break;
                        }
                    }
                    // With a table present, a server success still returns false when no local row
                    // matched.
                    if (TestBool)
                    {
                        Successful = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0604211400。该商品库存初始化信息不存在。\n";
                    }

                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0604211401。更新商品库存初始化信息失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604211402。连接服务器失败。\n";
            }
            return Successful;
        }

        /// <summary>
        /// Inserts on the server, then appends a row to InitStorageBalanceListByMerchandiseDS only
        /// if a table has been placed in it. This method does not look for an existing local row
        /// with the same warehouse and merchandise ID.
        /// </summary>
        public bool InsertMerchandiseInit(string WarehouseName, DateTime InitDate,
                                          string merchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount,
                                          ref string ErrorMessage)
        {
            bool Successful = false;
            ClassUserInfo UI = new ClassUserInfo(UserInfoString);
            //链接InitStorageBalance Web Services
            try
            {
                WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;

                //Insert InitStorageBalance
                if (aboutInitStorageBalance.InsertMerchandiseInit(UserInfoString, WarehouseName, InitDate, merchandiseID, MerchandiseName, Unit, Price, Amount, ref ErrorMessage))
                {
                    // Without a table, the server insert alone decides success.
                    if (InitStorageBalanceListByMerchandiseDS.Tables.Count > 0)
                    {
                        DataRow NewRow;
                        NewRow = InitStorageBalanceListByMerchandiseDS.Tables[0].NewRow();
                        NewRow["用户编号"] = UI.UserID;
                        NewRow["仓库"] = WarehouseName;
                        NewRow["商品内码"] = merchandiseID;
                        NewRow["商品名称"] = MerchandiseName;
                        NewRow["计量单位"] = Unit;
                        NewRow["单价"] = Price;
                        NewRow["数量"] = Amount;

                        InitStorageBalanceListByMerchandiseDS.Tables[0].Rows.Add(NewRow);
                    }

                    Successful = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0604211410。新增商品库存初始化信息失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604211411。连接服务器失败。\n";
            }
            return Successful;
        }
        /// <summary>
        /// Deletes on the server, then removes the first local row matching both warehouse and
        /// merchandise ID. MerchandiseName is sent to the server but plays no part in the local
        /// match.
        /// </summary>
        public bool DeleteMerchandiseInit(string WarehouseName, string merchandiseID, string MerchandiseName, 
                                          ref string ErrorMessage)
        {
            bool Successful = false;
            // As in UpdateMerchandiseInit, a missing table skips the loop and lets the server
            // result alone decide success.
            bool TestBool = InitStorageBalanceListByMerchandiseDS.Tables.Count == 0; // 未装载时无需更新本地数据
            ClassUserInfo UI = new ClassUserInfo(UserInfoString);
            //链接InitStorageBalance Web Services
            try
            {
                WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;

                //Delete InitStorageBalance
                if (aboutInitStorageBalance.DeleteMerchandiseInit(UserInfoString, WarehouseName, merchandiseID, MerchandiseName, ref ErrorMessage))
                {
                    for (int i = 0; !TestBool && i < InitStorageBalanceListByMerchandiseDS.Tables[0].Rows.Count; i++)
                    {
                        if (InitStorageBalanceListByMerchandiseDS.Tables[0].Rows[i]["仓库"].ToString() == WarehouseName &&
                            InitStorageBalanceListByMerchandiseDS.Tables[0].Rows[i]["商品内码"].ToString() == merchandiseID)
                        {
                            // The break after RemoveAt means the shifted indices of the remaining
                            // rows are never read in this loop.
                            InitStorageBalanceListByMerchandiseDS.Tables[0].Rows.RemoveAt(i);
                            TestBool = true;
                            break;
                        }
                    }
                    if (TestBool)
                    {
                        Successful = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0604211800。该商品库存初始化信息不存在。\n";
                    }

                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0604211801。删除商品库存初始化信息失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604211802。连接服务器失败。\n";
            }
            return Successful;
        }
        /// <summary>
        /// Asks the server to post one merchandise's opening balance for a warehouse; no local
        /// table is touched.
        /// </summary>
        public bool InitStorageBalanceDetailAccountting(string WarehouseName, DateTime InitDate,
                                                        string merchandiseID, string MerchandiseName, decimal Price, decimal Amount, 
                                                        ref string ErrorMessage)
        {
            bool Successful = false;
            //链接InitStorageBalance Web Services
            try
            {
                WebServiceInitStorageBalance aboutInitStorageBalance = new WebServiceInitStorageBalance();
                string aboutInitStorageBalanceURL = aboutInitStorageBalance.Url;
                ClassData.SetUrl(ref aboutInitStorageBalanceURL, ServerAddress);
                aboutInitStorageBalance.Url = aboutInitStorageBalanceURL;

                //update InitStorageBalance
                Successful = aboutInitStorageBalance.InitStorageBalanceDetailAccountting(UserInfoString, WarehouseName, InitDate, 
                                                                                          merchandiseID, MerchandiseName, Price, Amount, ref ErrorMessage);
                // The service's boolean is overridden here. An empty ErrorMessage yields true even
                // if the service returned false; a non-empty one keeps the service's value and
                // appends a coded message.
                if (ErrorMessage == "")
                {
                    Successful = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0605281400。对指定商品初始化失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0605281401。连接服务器失败。\n";
            }
            return Successful;
        }
        /// <summary>
        /// 装载指定仓库的商品库存初始化详细信息
        /// </summary>
        public DataSet LoadInitDetail(string warehouseName, ref string ErrorMessage)
        {
            //装载商品库存初始化详细信息
            DataSet loadedDS = new DataSet();
            //链接InitStorageBalance Web Services
            try
            {
                // Fetches a new DataSet on each call, without caching it and without changing
                // InitStorageBalanceListByMerchandiseDS; the caller owns the returned set. If the
                // call throws before merging, the returned set is empty.
                WebServiceInitStorageBalance aboutCheckStorage = new WebServiceInitStorageBalance();
                string aboutCheckStorageURL = aboutCheckStorage.Url;
                ClassData.SetUrl(ref aboutCheckStorageURL, ServerAddress);
                aboutCheckStorage.Url = aboutCheckStorageURL;
                aboutCheckStorage.Credentials = CredentialCache.DefaultCredentials;

                //装载期初库存列表
                {
                    loadedDS.Clear();
                    loadedDS.Merge(aboutCheckStorage.GetInitStorageBalanceDetailList(UserInfoString, warehouseName, ref ErrorMessage));

                }
                // A DataSet is returned in every case, so the caller has to check ErrorMessage to
                // tell failure from a warehouse with no entries.
                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0712191036。装载商品库存初始化表详细信息失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0712191037。连接服务器失败。\n";
            }
            return loadedDS;
        }
    }
}
