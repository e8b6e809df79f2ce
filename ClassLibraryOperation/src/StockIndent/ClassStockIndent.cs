/*
 * Client-side cache and gateway for purchase orders: each operation builds a WebServiceStockIndent
 * proxy, points it at ServerAddress through ClassData.SetUrl, calls one remote method with
 * UserInfoString, and on success mirrors the change in local state. Load fills StockIndentListDS
 * with order rows and StockIDListDS with order-to-receipt links for a date range, and builds one
 * ClassStockIndentDetail per order row. Later calls such as Add, Update, Delete and
 * UpdateStockIndentDetailLocalDS assume that Tables[0] exists and that StockIndentDetail[i]
 * belongs to row i of that table. Failures inside the try blocks are not rethrown; they append the
 * exception or server text plus an error code to the caller's ErrorMessage and return false or an
 * empty string. Several methods judge success by ErrorMessage staying empty, so callers should
 * pass an empty string in.
 */
using System;
using System.Collections;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation.StockIndent
{
    public class ClassStockIndent
    {
        /// <summary>
        /// 是否已装载
        /// </summary>
        public bool Loaded;

        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime StartDate;

        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDate;

        /// <summary>
        /// 订单详细信息集合
        /// </summary>
        public DataSet StockIndentListDS = new DataSet();

        
        /// <summary>
        /// 已做进货单汇总列表
        /// </summary>
        public DataSet StockIDListDS = new DataSet();
        
        /// <summary>
        /// 记录条数
        /// </summary>
        public int RowCount;
        
        /// <summary>
        /// Base address handed to ClassData.SetUrl before every remote call; a detail entry built
        /// by SID.Init received the string value at that moment, so later changes here do not reach
        /// entries that already exist.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Opaque user string passed as the first argument of every web-service call and used to
        /// build ClassUserInfo when a new row needs its 用户编号 value.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// 进货订单明细集合
        /// </summary>
        public ArrayList StockIndentDetail = new ArrayList();

        /// <summary>
        /// Copies only the address and user string out of SystemParameter; both DataSets start with
        /// no tables, so Load or LoadStockIndentInfo must run before any method that indexes
        /// Tables[0].
        /// </summary>
        public ClassStockIndent(ClassLibraryOperation.ClassSystemParameter SystemParameter)
        { 
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 装载进货订单数据列表
        /// </summary>
        /// <returns>成功返回值</returns>
        public bool Load(DateTime FromDate,DateTime BeforeDate,ref string ErrorMessage)
        { 
            // Stays false unless the cached branch or a fully error-free fetch sets it.
            bool OperationResult = false;
            
            new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            // 如果已装载，且装载的条件未变，则不必重新装载
            if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
            {
                // Example: a successful Load(A, B) followed by Load(A, B) returns true here with
                // no server call, while Load(A, C) refetches; after a failed load Loaded is false,
                // so the same range is fetched again.
                OperationResult = true;
            }
            else
            {
            
                // The fetch sits in a try so network or proxy faults become an appended error code
                // instead of an exception for the caller.
                try
                {
                    // 初始化服务器位置
                    WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                    // The proxy's built-in URL is passed by ref through ClassData.SetUrl with
                    // ServerAddress and the result is assigned back, so the request goes to the
                    // configured server.
                    string webServiceUrl = MyWebService.Url;
                    ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                    MyWebService.Url = webServiceUrl;

                    // Sends the current Windows user's default network credentials with the
                    // request.
                    MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // 清空订单详细明细页集合
                    StockIndentListDS.Clear();
                    // Both DataSets and the detail list are emptied before fetching, so rows from
                    // an earlier range are gone even if this fetch then fails.
                    StockIDListDS.Clear();
                    RowCount = 0;
                    StockIndentDetail.Clear();
                    
                    // 装载进货订单信息列表
                    StockIndentListDS.Merge(MyWebService.GetStockIndentList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // Both calls share ErrorMessage, so error text from either one sends control
                    // to the failure branch below, although both merges have already run by then.
                    StockIDListDS.Merge(MyWebService.GetStockIDList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                    // 装载成功
                    if (ErrorMessage == "")
                    {
                        // RowCount caches the order row count; Update, Delete and
                        // DeleteFromLocalDS bound their loops by it instead of Rows.Count, so it
                        // has to be refreshed after every row change.
                        RowCount = StockIndentListDS.Tables[0].Rows.Count;
                        StockIndentDetail.Clear();

                        if (RowCount > 0)
                        {
                            // One detail entry per order row in row order, which sets up the rule
                            // that StockIndentDetail[i] describes row i of Tables[0].
                            for (int i = 0; i < RowCount; i++)
                            {
                                string StockIndentID = StockIndentListDS.Tables[0].Rows[i]["进货订单编号"].ToString();

                                ClassStockIndentDetail SID = new ClassStockIndentDetail();
                                // Each entry is tied to the 进货订单编号 value of its row together with
                                // the current address and user string.
                                SID.Init(ServerAddress, UserInfoString, StockIndentID);
                                StockIndentDetail.Add(SID);
                            }
                        }

                        Loaded = true;
                        OperationResult = true;
                        // The range is stored only on success, so the cache check always compares
                        // against the last range that actually loaded.
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        Loaded = false;
                        // The server's own message comes first and this code is appended after it.
                        ErrorMessage = ErrorMessage + "错误代码：0804121437。装载进货订单基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    // An exception clears Loaded, so the next call retries the fetch whatever
                    // range it is given.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0804121438。装载进货订单基本信息失败。\n";
                }
            }
            return OperationResult;
        }

        /// <summary>
        /// 增加新订单
        /// </summary>
        /// 
        /// <param name="StockIndentID"></param>
        /// <param name="StockIndentDate"></param>
        /// <param name="Vendor"></param>
        /// <param name="totalMoney"></param>
        /// <param name="PaiedMoney"></param>
        /// <param name="Account"></param>
        /// <param name="Staff"></param>
        /// <param name="Memo"></param>
        /// <param name="State"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns>成功返回值</returns>
        public bool Add(string StockIndentID, DateTime StockIndentDate, string Vendor, decimal totalMoney, decimal PaiedMoney, string Account, string Staff, string Memo, string State, ref string ErrorMessage)
        {
            // True only when the server insert succeeds and both the local row and its detail
            // entry have been appended.
            bool OperationResult = false;


            // Supplies UserID for the new row's 用户编号 column.
            ClassLibraryUserInfo.ClassUserInfo User = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                // 新增操作
                if (MyWebService.InsertStockIndentBaseInfo(UserInfoString, StockIndentID, StockIndentDate, Vendor, totalMoney, PaiedMoney, Account, Staff, Memo, State, ref ErrorMessage))
                {
                    // Needs Tables[0] from an earlier load; if it is missing, the indexer throws
                    // after the server insert has already succeeded, and the catch below appends
                    // 0804122338.
                    DataRow DR = StockIndentListDS.Tables[0].NewRow();
                    DR["用户编号"] = User.UserID;
                    DR["进货订单编号"] = StockIndentID;
                    DR["订货日期"] = StockIndentDate;
                    DR["供货商"] = Vendor;
                    DR["总金额"] = totalMoney;
                    DR["预付款金额"] = PaiedMoney;
                    DR["货款支出账户"] = Account;
                    DR["经手人"] = Staff;
                    DR["备注"] = Memo;
                    DR["订单状态"] = State;

                    // The row goes at the end of the table and the detail entry is appended at the
                    // end of the list, so index i still matches in both.
                    StockIndentListDS.Tables[0].Rows.Add(DR);

                    // Refreshed here because other methods loop only up to RowCount.
                    RowCount = StockIndentListDS.Tables[0].Rows.Count;

                    // 增加新订单明细列表
                    ClassStockIndentDetail SID = new ClassStockIndentDetail();
                    SID.Init(ServerAddress, UserInfoString, StockIndentID);
                    StockIndentDetail.Add(SID);

                    // Set only after both local structures have been extended.
                    OperationResult = true;

                }
                else
                {
                    // Reached when the server returns false without throwing.
                    ErrorMessage = ErrorMessage + "错误代码：0804122337。新增进货订单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804122338。连接服务器失败。\n";
            }
            return OperationResult;
        }
        /// <summary>
        /// 修改订单基本信息
        /// </summary>
        /// <param name="StockIndentID"></param>
        /// <param name="StockIndentDate"></param>
        /// <param name="Vendor"></param>
        /// <param name="totalMoney"></param>
        /// <param name="PaiedMoney"></param>
        /// <param name="Account"></param>
        /// <param name="Staff"></param>
        /// <param name="Memo"></param>
        /// <param name="State"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns>成功返回值</returns>
        public bool Update(string StockIndentID, DateTime StockIndentDate,  string Vendor, decimal totalMoney, decimal PaiedMoney, string Account, string Staff, string Memo, string State, ref string ErrorMessage)
        { 
            bool OperationResult = false;

            // Records whether a local row with the id was found; by this point the server update
            // has already been applied.
            bool tag = false;

            new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                // 更新操作
                if (MyWebService.UpdateStockIndentBaseInfo(UserInfoString, StockIndentID, StockIndentDate, Vendor, totalMoney, PaiedMoney, Account, Staff, Memo, State, ref ErrorMessage))
                {
                    // 修改列表中的数据
                    for (int i = 0; i < RowCount; i++)
                    {
                        // Exact, case-sensitive id comparison; only the first matching row within
                        // the first RowCount rows is changed, and 用户编号 and the id itself keep
                        // their values.
                        if (StockIndentListDS.Tables[0].Rows[i]["进货订单编号"].ToString() == StockIndentID)
                        {
                            StockIndentListDS.Tables[0].Rows[i]["订货日期"] = StockIndentDate;
                            StockIndentListDS.Tables[0].Rows[i]["供货商"] = Vendor;
                            StockIndentListDS.Tables[0].Rows[i]["总金额"] = totalMoney;
                            StockIndentListDS.Tables[0].Rows[i]["预付款金额"] = PaiedMoney;
                            StockIndentListDS.Tables[0].Rows[i]["货款支出账户"] = Account;
                            StockIndentListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            StockIndentListDS.Tables[0].Rows[i]["备注"] = Memo;
                            StockIndentListDS.Tables[0].Rows[i]["订单状态"] = State;

                            tag = true;

                            break;
                        }
                    }

                    // A server success with no local match still returns false and appends
                    // 0804130016, so the caller cannot tell from the result alone whether the
                    // server changed.
                    if (tag)
                    {
                        OperationResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0804130016。该进货订单不存在。\n";
                    }
                }
                else
                {
                    // Reached when the server rejects the update without throwing.
                    ErrorMessage = ErrorMessage + "错误代码：0804130011。更新进货订单失败。\n";
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a missing Tables[0] after a server success, end up here.
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804130017。连接服务器失败。\n";
            }
            return OperationResult;
        }
        /// <summary>
        /// 读取一个新的进货订单号
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public string GetNewStockIndentID(ref string ErrorMessage)
        {
            // An empty string is the failure value handed back to the caller.
            string OperationResult = "";
            
            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                // Only asks the server for an id; nothing is added to the local lists, and Add is
                // the call that records an order under it.
                OperationResult = MyWebService.NewStockIndentID(UserInfoString, ref ErrorMessage);

                // An empty id counts as failure even when the server left ErrorMessage empty.
                if (OperationResult == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804081154。获得新进货订单编号失败。\n";
                }
            }
            catch (Exception ex)
            {
                // Concatenating the exception itself appends its ToString text, with type and
                // stack trace, whereas the other catch blocks append only Message.
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0804130046。连接服务器失败。\n";
            }
            return OperationResult;
        }
        /// <summary>
        /// 检查进货订单编号是否存在
        /// </summary>
        /// <param name="StockIndentID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool StockIndentIDExist(string StockIndentID, ref string ErrorMessage)
        {
            // False is also the value used when the check itself fails.
            bool OperationResult = false;


            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                // No local data is consulted; the answer comes entirely from the server.
                OperationResult = MyWebService.StockIndentIDExist(UserInfoString, StockIndentID, ref ErrorMessage);
                // Any text in ErrorMessage, including text the caller passed in, forces false, so
                // a false result means either that the id is absent or that the check failed, and
                // ErrorMessage tells these apart.
                if (ErrorMessage != "")
                {
                    OperationResult = false;
                    ErrorMessage = ErrorMessage + "错误代码：0804150124。检查进货订单编号失败。\n";
                }

            }
            catch (Exception ex)
            {
                // A thrown call is reported as false, the same as an absent id.
                OperationResult = false;
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804130922。连接服务器失败。\n"; 
            }
            return OperationResult;
        }
        /// <summary>
        /// 删除一笔订单，包括删除所有订单下的订货商品明细，并要更新库存商品信息
        /// </summary>
        /// <param name="StockIndentID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool Delete(string StockIndentID, ref string ErrorMessage)
        {
             bool OperationResult = false;

             // Index of the order's row, used for both the DataTable and StockIndentDetail.
             int RowNumber = -1;

             bool tag = false;

             // The local lookup runs before any server call, so an order missing from the loaded
             // list is never deleted on the server; with RowCount 0 the loop is skipped and
             // Tables[0] is not touched.
             for (int i = 0; i < RowCount; i++)
             {
                 if (StockIndentListDS.Tables[0].Rows[i]["进货订单编号"].ToString() == StockIndentID)
                 {
                     RowNumber = i;
                     tag = true;
                     break;
                 }
             }
             if (tag)
             {

                 ClassLibraryUserInfo.ClassUserInfo User = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

                 try
                 {
                     // 初始化服务器位置
                     WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                     string webServiceUrl = MyWebService.Url;
                     ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                     MyWebService.Url = webServiceUrl;

                     // 删除操作
                     if (MyWebService.DeleteStockIndent(UserInfoString,StockIndentID, ref ErrorMessage))
                     {

                        // 删除相应的订单明细表
                         StockIndentListDS.Tables[0].Rows.RemoveAt(RowNumber);
                         // Row and detail entry are removed at the same index. Example: ids A, B,
                         // C and deleting B gives RowNumber 1; after both removals C is at index 1
                         // in each list and RowCount drops from 3 to 2.
                         StockIndentDetail.RemoveAt(RowNumber);
                         RowCount = StockIndentListDS.Tables[0].Rows.Count;

                         OperationResult = true;

                     }
                     else
                     {
                         ErrorMessage = ErrorMessage + "错误代码：0804301011。删除进货订单失败。\n";
                     }
                 }
                 catch (Exception ex)
                 {
                     ErrorMessage = ErrorMessage + ex.Message;
                     ErrorMessage = ErrorMessage + "错误代码：0804301012。连接服务器失败。\n";
                 }
             }
             else
             {
                 // No server call is made in this branch.
                 ErrorMessage = ErrorMessage + "错误代码：0804301010。该进货订单不存在。\n";
             }
             return OperationResult;
        }
        /// <summary>
        /// 修改用户信息字符串
        /// </summary>
        /// <param name="UIS"></param>
        public void SetUserInfoString(string UIS)
        {
            // Takes effect for proxies built by later calls; detail entries already created keep
            // the string they were given.
            UserInfoString = UIS;
        }
        /// <summary>
        /// 修改服务器地址
        /// </summary>
        /// <param name="SA"></param>
        public void SetServerAddress(string SA)
        {
            // Used by the next proxy each method builds; nothing is reconnected here.
            ServerAddress = SA;
        }

        /// <summary>
        /// 装载期间内所有订单，装载DS中
        /// </summary>
        /// <returns>成功返回值</returns>
        public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref string ErrorMessage)
        {
            // Fills the caller's DataSet instead of this class's own, so Loaded, RowCount, the
            // detail list and the date-range cache are all left as they were.
            bool OperationResult = false;

            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                // Sends the current Windows user's default credentials, as Load does.
                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // 清空
                DS.Clear();

                // 装载进货订单信息列表
                DS.Merge(MyWebService.GetStockIndentAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                // 装载成功
                if (ErrorMessage == "")
                {
                    // A non-empty incoming ErrorMessage makes this count as a failure even when
                    // the merge worked.
                    OperationResult = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804110905。装载进货订单基本信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0804110906。装载进货订单基本信息失败。\n";
            }
            return OperationResult;
        }

        /// <summary>
        /// 生成进货单
        /// </summary>
        /// <param name="stockIndentID">进货订单编号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>生成的进货单编号</returns>
        public string BuildStock(string stockIndentID, ref string errorMessage)
        {
            // The server's result is returned unchanged; only an exception is turned into an
            // appended code, and in that case the result stays empty.
            string OperationResult = "";


            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                
                // No local list is updated here; AddStockID and UpdateStockIndentReceiveAmount are
                // the methods that mirror receipt changes locally.
                OperationResult = MyWebService.BuildStock(UserInfoString,stockIndentID,ref errorMessage);
                
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0804141804。自动生成进货单失败。\n";
            }
            return OperationResult;
        }

        /// <summary>
        /// 生成部分进货单
        /// </summary>
        /// <param name="stockIndentID"></param>
        /// <param name="receivedMerchandiseID"></param>
        /// <param name="receivedAmount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string BuildStock(string stockIndentID, string[] receivedMerchandiseID, decimal[] receivedAmount, ref string errorMessage)
        {
            // Partial-receipt overload: the merchandise ids and received amounts go to
            // BuildStockPart exactly as given, with no local check on the arrays.
            string OperationResult = "";
            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // As in the other overload, the server's result and error text are passed straight
                // back.
                OperationResult = MyWebService.BuildStockPart(UserInfoString, stockIndentID, receivedMerchandiseID, receivedAmount, ref errorMessage);

            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0804151642。自动生成进货单失败。\n";
            }
            return OperationResult;
        }

        /// <summary>
        /// 更新订单状态
        /// </summary>
        /// <param name="stockIndentID">订单ID</param>
        /// <param name="state">执行状态</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>成功返回值</returns>
        public bool UpdateStockIndentState(string stockIndentID, string state, ref string errorMessage)
        {
            // Reflects the server's answer, even when the local copy could not be updated.
            bool OperationResult = false;


            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // The server is updated first; the local row is changed only if it returns true.
                OperationResult = MyWebService.UpdateStockIndentState(UserInfoString, stockIndentID, state, ref errorMessage);

                // 同时更新本地订单信息状态
                if (OperationResult)
                {
                    // Loops over Rows.Count rather than RowCount and changes only the first exact
                    // match; with no match the server's true is still returned, and if Tables[0]
                    // is missing the exception arrives after OperationResult is already true, so
                    // true is returned along with 0804141813.
                    for (int i = 0; i < StockIndentListDS.Tables[0].Rows.Count; i++)
                    {
                        string S = StockIndentListDS.Tables[0].Rows[i]["进货订单编号"].ToString();
                        if (S == stockIndentID)
                        {
                            StockIndentListDS.Tables[0].Rows[i]["订单状态"] = state;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0804141813。更新订单状态失败。\n";
            }
            return OperationResult;
        }

        /// <summary>
        /// 更新所有商品的累计到货数量
        /// </summary>
        /// <param name="stockIndentID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool UpdateAllReceiveAmount(string stockIndentID, ref string errorMessage)
        {
            bool OperationResult = false;


            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // Only the server is updated; neither DataSet nor any detail entry is refreshed,
                // unlike UpdateStockIndentReceiveAmount.
                OperationResult = MyWebService.UpdateAllReceiveAmount(UserInfoString, stockIndentID, ref errorMessage);

                
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0804141821。更新到货数量失败。\n";
            }
            return OperationResult;
        }

        /// <summary>
        /// 更新进货订单因被做进货单的累计数量
        /// </summary>
        /// <param name="stockIndentID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool UpdateStockIndentReceiveAmount(string stockIndentID, ref string errorMessage)
        {
            bool OperationResult = false;


            try
            {
                // 初始化服务器位置
                
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // The && short-circuits, so the local detail refresh runs only after the server
                // update returns true, and success needs both; a server success followed by a
                // failed refresh returns false although the server has already changed.
                if(MyWebService.UpdateStockIndentReceiveAmount(UserInfoString, stockIndentID, ref errorMessage) && UpdateStockIndentDetailLocalDS(stockIndentID,ref errorMessage))
                {
                    OperationResult = true;
                }


            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0804151704。更新到货数量失败。\n";
            }
            return OperationResult;
        }


        /// <summary>
        /// 更新本地数据
        /// </summary>
        /// <param name="stockIndentID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool UpdateStockIndentDetailLocalDS(string stockIndentID, ref string errorMessage)
        {
            // Stays false when no row matches or when the reload fails.
            bool OperationResult = false;
            for (int i = 0; i < StockIndentListDS.Tables[0].Rows.Count; i++)
            {
                string stockIndentIDEach = StockIndentListDS.Tables[0].Rows[i]["进货订单编号"].ToString();
                // Ids are compared after Trim and ToUpper, so " ab1 " matches "AB1", while the
                // other lookups in this class compare exactly.
                if (stockIndentID.Trim().ToUpper() == stockIndentIDEach.Trim().ToUpper())
                {
                    // Relies on StockIndentDetail[i] belonging to row i; the cast holds because
                    // every adder in this class stores ClassStockIndentDetail objects.
                    ClassStockIndentDetail stockIndentDetailEach = (ClassStockIndentDetail)StockIndentDetail[i];
                    // The entry's Loaded flag is cleared before its Load is called, just as this
                    // class's own Loaded flag is what lets Load skip fetching.
                    stockIndentDetailEach.Loaded = false;
                    // On a failed reload the loop exits with false, and the detail's error text is
                    // left in errorMessage.
                    if (!stockIndentDetailEach.Load(ref errorMessage))
                    {
                        break;
                    }
                    OperationResult = true;
                    break;
                }
            }
            return OperationResult;
        }

        /// <summary>
        /// 删除进货单
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool ClearStockBill(string stockID, ref string errorMessage)
        {
            // False is returned both on a server refusal and on an exception.
            bool OperationResult = false;


            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // Deletes the receipt on the server only; the matching link row in StockIDListDS
                // has to be removed separately through DeleteStockIDFromLocal.
                OperationResult = MyWebService.ClearStockBill(UserInfoString, stockID, ref errorMessage);


            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0804141821。更新到货数量失败。\n";
            }
            return OperationResult;
        }

        /// <summary>
        /// 增加进货单
        /// </summary>
        /// <param name="stockIndentID"></param>
        /// <param name="stockID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool AddStockID(string stockIndentID, string stockID, ref string errorMessage)
        {
            // True once the server accepts the link, whether or not a local row could be added.
            bool OperationResult = false;
            try
            {
                // 初始化服务器位置
                WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                string webServiceUrl = MyWebService.Url;
                ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                MyWebService.Url = webServiceUrl;

                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // The local link row is added only after the server accepts it.
                if (MyWebService.AddStockID(UserInfoString, stockIndentID, stockID, ref errorMessage))
                {
                    // With no loaded receipt table there is no local list to extend.
                    if (StockIDListDS.Tables.Count > 0)
                    {
                        DataRow DR = StockIDListDS.Tables[0].NewRow();
                        // The user number is taken from the current user information.
                        DR["用户编号"] = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString).UserID;
                        DR["进货订单编号"] = stockIndentID;
                        DR["进货单编号"] = stockID;

                        StockIDListDS.Tables[0].Rows.Add(DR);
                    }
                    // Success does not depend on a local table being present.
                    OperationResult = true;
                }


            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + ex.Message;
                errorMessage = errorMessage + "错误代码：0804141801。生成到货记录失败。\n";
            }
            return OperationResult;
        }

        /// <summary>
        /// Removes the first link row in StockIDListDS whose 进货单编号 equals stockID exactly; returns
        /// false if none matches and true when no table is loaded, and errorMessage is never
        /// written.
        /// </summary>
        public bool DeleteStockIDFromLocal(string stockID, ref string errorMessage)
        {
            bool OperationResult = false;

            if (StockIDListDS.Tables.Count > 0)
            {
                for (int i = 0;i < StockIDListDS.Tables[0].Rows.Count; i++)
                {
                    if (StockIDListDS.Tables[0].Rows[i]["进货单编号"].ToString().Equals(stockID))
                    {
                        StockIDListDS.Tables[0].Rows.RemoveAt(i);
                        OperationResult = true;
                        break;

                    }
                }
            }
            else
            {
                OperationResult = true;
            }
            return OperationResult;
        }

       /// <summary>
        /// 装载进货订单基本信息
       /// </summary>
       /// <param name="stockIndetID"></param>
       /// <param name="ErrorMessage"></param>
       /// <returns></returns>
        public bool LoadStockIndentInfo(string stockIndetID, ref string ErrorMessage)
        {
            // True only when the merge leaves ErrorMessage empty.
            bool OperationResult = false;

             // Cleared up front, so the next Load call refetches whatever range it is given.
             Loaded = false;

                try
                {
                    // 初始化服务器位置
                    WebServiceStockIndent.WebServiceStockIndent MyWebService = new WebServiceStockIndent.WebServiceStockIndent();

                    string webServiceUrl = MyWebService.Url;
                    ClassData.SetUrl(ref webServiceUrl, ServerAddress);
                    MyWebService.Url = webServiceUrl;

                    // Sends the current Windows user's default credentials with the request.
                    MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;


                    
                    // 装载进货订单信息列表
                    StockIndentListDS.Merge( MyWebService.LoadStockIndentInfo(UserInfoString, stockIndetID, ref ErrorMessage));
                    

                    // 装载成功
                    if (ErrorMessage == "")
                    {
                        // The order's rows are merged into the existing list without clearing it
                        // first, so RowCount counts every row now in the table.
                        RowCount = StockIndentListDS.Tables[0].Rows.Count;
                       

                            //添加相应的进货订单明细集合
                            ClassStockIndentDetail SID = new ClassStockIndentDetail();
                            // Exactly one detail entry is appended per successful call, for the
                            // requested id.
                            SID.Init(ServerAddress, UserInfoString, stockIndetID);
                            StockIndentDetail.Add(SID);
                        

                        OperationResult = true;
                    }
                    else
                    {
                        // Reached when the server reported error text during the merge.
                        ErrorMessage = ErrorMessage + "错误代码：0808081008。装载进货订单基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    // Already false from the start of the method; it is set again here on the
                    // exception path.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0808081009。装载进货订单基本信息失败。\n";
                }
            
            return OperationResult;
        }

        /// <summary>
        /// 从集合中删除基本信息
        /// </summary>
        /// <param name="StockIndentID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool DeleteFromLocalDS(string StockIndentID, ref string ErrorMessage)
        {
            {
                // The same local removal as Delete without a server call: the first exact match
                // within RowCount rows is removed together with the detail entry at that index;
                // false means no match, and ErrorMessage is not written.
                bool OperationResult = false;

                int RowNumber = -1;

                for (int i = 0; i < RowCount; i++)
                {
                    if (StockIndentListDS.Tables[0].Rows[i]["进货订单编号"].ToString() == StockIndentID)
                    {
                        RowNumber = i;

                        // 删除相应的表
                        StockIndentListDS.Tables[0].Rows.RemoveAt(RowNumber);
                        StockIndentDetail.RemoveAt(RowNumber);
                        // Refreshed at once so later RowCount-bounded loops see the shorter table.
                        RowCount = StockIndentListDS.Tables[0].Rows.Count;
                        OperationResult = true;

                        break;
                    }
                }

                return OperationResult;
            }
        }
    }
}
