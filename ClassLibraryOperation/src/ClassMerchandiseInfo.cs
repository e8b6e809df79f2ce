/*
 * Keeps client-side caches of one user's products and categories, and sends most changes to a web
 * service first, copying them into the caches only when the service accepts them.
 * MerchandiseListDS is the master product table, filled from the web service or a local OLE DB
 * database. MerchandiseListDSByFilter is a view rebuilt from it by keyword or category and then
 * patched by the add, update and delete methods. CategoryListDS holds categories whose 类别编号 codes
 * nest in 4-character steps. Most lookups read Tables[0] up to stored row counts, so a load has to
 * succeed first, and results come back as a bool plus text appended to a ref error string.
 */
using System;
using System.Data; 
using System.Threading;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryOperation.MerchandiseInfo;

namespace ClassLibraryOperation
{
    /// <summary>
    /// ClassMerchandiseInfo 的摘要说明。
    /// </summary>
    public class ClassMerchandiseInfo
    {
        /// <summary>
        /// 数据源字符串和服务器地址
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// 数据源字符串和服务器地址
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// 商品列表
        /// </summary>
        public System.Data.DataSet MerchandiseListDS = new System.Data.DataSet();
        /// <summary>
        /// 过滤后的商品列表
        /// </summary>
        public System.Data.DataSet MerchandiseListDSByFilter = new System.Data.DataSet();
        /// <summary>
        /// Shared by the network product-load path and its waiting loop. MerchandiseListLoad raises
        /// it while it fetches, and GetMerchandiseLoadState polls it for any caller that arrives
        /// meanwhile. Because it is volatile, each poll reads the current value rather than one
        /// held from an earlier read, so the waiting loop notices the reset without taking a lock.
        /// </summary>
        public volatile bool loadingMerchandiseList = false;
        //装载商品列表的状态	
        public volatile bool loadingCategoryList = false;
        /// <summary>
        /// 记录商品列表的行数
        /// </summary>
        public int MerchandiseListRowCount = 0;
        /// <summary>
        /// 记录商品列表过滤之后的行数
        /// </summary>
        public int MerchandiseListRowCountByFilter = 0;
        /// <summary>
        /// 商品列表的显示方式
        /// </summary>
        public string MerchandiseListMode = "是";
        /// <summary>
        /// 是否已装载商品列表
        /// </summary>
        public bool MerchandiseListLoaded = false;
        /// <summary>
        /// 当前选中的商品
        /// </summary>
        public System.Data.DataRow MerchandiseListSelectedRow = null;
        /// <summary>
        /// 选中的商品名称
        /// </summary>
        public string ChoosedMerchandiseName = "";
        /// <summary>
        /// 选中的商品编号
        /// </summary>
        public string ChoosedMerchandiseCode = "";
        /// <summary>
        /// 记录选中的商品ID
        /// </summary>
        public string ChoosedMerchandiseID = "";
        /// <summary>
        /// 商品分类列表
        /// </summary>
        public System.Data.DataSet CategoryListDS = new System.Data.DataSet();
        /// <summary>
        /// 记录商品类别列表的行数
        /// </summary>
        public int CategoryListRowCount = 0;
        /// <summary>
        /// 记住当前选择的商品类别
        /// </summary>
        public string SelectedCategory = "";
        /// <summary>
        /// 是否已装载商品类别列表
        /// </summary>
        public bool CategoryListLoaded = false;
        /// <summary>
        /// 记录选中的商品类别
        /// </summary>
        public string ChoosedCategory = "";
        /// <summary>
        /// 商品拆分汇总表
        /// </summary>
        public DataSet MerchandiseApartListDS = new DataSet();
        /// <summary>
        /// 商品拆分信息是否已经被加载
        /// </summary>
        public bool ApartListLoaded = false;
        /// <summary>
        /// 记录商品列表的数据源(a.local b.network)
        /// </summary>
        public string MerchandiseListDataSource = "";
        /// <summary>
        /// Text of the category tree's root node. GetNewCategoryCode treats a parent equal to this
        /// text as having no parent, and GetCategoryFullName(string) returns an empty full name for
        /// it. A real 类别编号 equal to this text would be handled as the root by both methods.
        /// </summary>
        public string merchandiseTreeRootNodeName = "商品分类";

        /// <summary>
        /// True when no cached product has 是否管理序列号 set to "是". It is derived from the rows rather
        /// than stored with them, so it is correct only after SetMerchandiseSNState has run on the
        /// current rows. The load, add, delete, activate and sale-state paths call that method
        /// right after they change rows.
        /// </summary>
        public bool merchandiseSNnotExist = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="SystemParameter">数据源字符串和服务器地址</param>
        public ClassMerchandiseInfo(ClassSystemParameter SystemParameter)
        {
            // Only the two strings are copied, so later changes to SystemParameter do not reach
            // this object; SetServerAddress and SetUserInfoString replace them instead. Every web
            // call below rebuilds its proxy URL from ServerAddress at call time, so a new address
            // applies from the next call on.
            ServerAddress = SystemParameter.ServerAddress;
            // UserInfoString is sent with every web call and is also parsed by ClassUserInfo
            // wherever a method needs the user ID or the store type, so both uses always see the
            // same value.
            UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// 从数据库装载商品基本信息
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListLoad(string State, ref string ErrorMessage)
        {
            // Stays false unless the cache check passes, the web call returns with an empty
            // ErrorMessage, or a load already running on another thread is seen to succeed within
            // the wait.
            bool Finished = false;
            // A load is already running on another thread, so this call does not start a second
            // web request; it waits for that load's outcome instead.
            if (loadingMerchandiseList)
            {
                // The State argument plays no part on this path: the waiting caller accepts
                // whatever list the running load produced, even if that load was started with a
                // different State, and MerchandiseListMode then records that other State.
                Finished = GetMerchandiseLoadState(ref ErrorMessage);
            }
            else
            {
                // Set before the cache check so that concurrent callers wait even during the short
                // cache-hit path.
                loadingMerchandiseList = true;
                // The cached list is reused only if it came from the web service with the same
                // State; a list loaded from the local database, or under another State, is always
                // fetched again.
                if (this.MerchandiseListLoaded && this.MerchandiseListMode == State && MerchandiseListDataSource == "NetWork")
                {
                    // A cache hit makes no network call and leaves ErrorMessage untouched;
                    // MerchandiseListDS and MerchandiseListRowCount keep the values from the
                    // earlier successful load.
                    Finished = true;
                }
                else
                {
                    // Building the proxy, clearing the table, fetching, counting and recording the
                    // mode all sit in one try block, so a failure at any of these steps is
                    // reported with the connection-failure code and leaves MerchandiseListLoaded
                    // false.
                    try
                    {
                        //定义webservice对象
                        WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                        //构造webservice的地址
                        string url = MyWebService.Url;
                        // ClassData.SetUrl takes the proxy's built-in URL by ref and rewrites it
                        // against ServerAddress; the result is assigned back to the proxy before
                        // any call is made. The same three steps open every web call in this
                        // class.
                        ClassData.SetUrl(ref url, ServerAddress);
                        MyWebService.Url = url;
                        // Sends the credentials of the current security context with each request.
                        // Only the calls that load whole lists set this; the other web calls in
                        // this class keep the proxy's default credentials.
                        MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                        //清空商品基本信息表
                        MerchandiseListDS.Clear();
                        // The count is zeroed together with the table, so if the web call throws,
                        // code that loops up to MerchandiseListRowCount sees an empty list rather
                        // than indexes into rows that were just cleared.
                        MerchandiseListRowCount = 0;
                        //从webservice获取商品基本信息表
                        MerchandiseListDS.Merge(MyWebService.GetMerchandiseList(UserInfoString, State, ref ErrorMessage));
                        // Recomputed right after the merge so merchandiseSNnotExist matches
                        // whatever rows arrived, even when the service also reported an error.
                        SetMerchandiseSNState();
                        //判断是否出错
                        if (ErrorMessage == "")
                        {
                            //记录表的行数
                            MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                            SetMerchandiseSNState();
                            MerchandiseListLoaded = true;
                            Finished = true;
                            // Mode and source are stored only on success. Together with
                            // MerchandiseListLoaded they form the cache key that the next call to
                            // either load overload checks before deciding whether to fetch again.
                            MerchandiseListMode = State;
                            MerchandiseListDataSource = "NetWork";
                        }
                        else
                        {
                            MerchandiseListLoaded = false;
                            // The list was already cleared and merged above, so after a failure
                            // MerchandiseListDS may hold partial data while MerchandiseListLoaded
                            // is false.
                            ErrorMessage += "错误代码：0503111029。装载商品基本信息失败。\n";
                        }
                    }
                    catch (Exception myException)
                    {
                        // The catch clears the loaded flag but does not reset the table or the
                        // count, which were already emptied before the failing step; the
                        // exception's Message comes before the code in ErrorMessage.
                        MerchandiseListLoaded = false;
                        ErrorMessage += myException.Message;
                        ErrorMessage += "错误代码：0503111031。连接服务器失败。\n";
                    }
                }
                // Cleared on every path, including the cache hit and the caught exception, so
                // waiting callers in GetMerchandiseLoadState can finish.
                loadingMerchandiseList = false;
            }
            return Finished;

        }
        /// <summary>
        /// Must run after every add, remove or reload of MerchandiseListDS rows, because
        /// merchandiseSNnotExist is derived from the whole table.
        /// </summary>
        private void SetMerchandiseSNState()
        {
            // Starts as "no product manages serial numbers" and flips to false at the first row
            // whose 是否管理序列号 is "是"; an empty table leaves it true.
            merchandiseSNnotExist = true;

            // The scan stops at the first row marked "是", so for a table of n rows it reads at
            // most n values and often far fewer. Each value is compared exactly, so " 是" with a
            // space does not count.
            for (int n = 0; n < MerchandiseListDS.Tables[0].Rows.Count; n++)
            {
                string isManageSN = MerchandiseListDS.Tables[0].Rows[n]["是否管理序列号"].ToString();
                if (isManageSN == "是")
                {
                    merchandiseSNnotExist = false;
                    return;
                }
            }
        }
        /// <summary>
        /// Runs only when MerchandiseListLoad finds loadingMerchandiseList already set, and it
        /// issues no request of its own; it simply waits for the other load to clear the flag and
        /// reports how that load ended.
        /// </summary>
        private bool GetMerchandiseLoadState(ref string ErrorMessage)
        {
            bool Finished = false;
            // Polls once a second for at most 180 rounds (180 × 1000 ms = 3 minutes) while another
            // call holds loadingMerchandiseList, then reports the result that call left in
            // MerchandiseListLoaded.
            for (int n = 0; n < 180; n++)//在3分钟之内
            {
                // The sleep comes before the first check, so a waiting caller always blocks its
                // thread for at least one second, and for up to 180 seconds if the other load
                // never clears the flag.
                Thread.Sleep(1000);
                if (!loadingMerchandiseList)
                {
                    // The outcome is read from MerchandiseListLoaded as left by the other load,
                    // which sets it true only on success; a failed load sets it false, so the wait
                    // ends early with Finished false.
                    if (!(MerchandiseListLoaded))
                    {
                        break;
                    }
                    else
                    {
                        Finished = true;
                        break;
                    }
                }
            }
            if (!Finished)
            {
                // This code is appended both when the other load failed and when the 180 rounds
                // ran out, so the text alone does not tell the two apart. Any message the other
                // load wrote went to its own caller's string, not to this one.
                ErrorMessage += "错误代码：0803060821。装载商品基本信息失败。\n";
            }
            return Finished;
        }
        /// <summary>
        /// 从本地装载商品基本信息
        /// </summary>
        /// <param name="LocalConnectionString">数据源</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListLoad(string State, string LocalConnectionString, ref string ErrorMessage)
        {
            // Stays false unless the cached local list already matches State or the query fills
            // the table without an OLE DB error.
            bool Finished = false;
            // Local loads use their own cache key, "Local", so switching between network and local
            // sources always reloads.
            if (this.MerchandiseListLoaded && this.MerchandiseListMode == State && MerchandiseListDataSource == "Local")
            {
                Finished = true;
            }
            else
            {
                // Only OleDbException is caught below, so any other exception thrown while
                // building the connection, adapter or parameters reaches the caller with the flags
                // and counts as they were at that moment.
                try
                {
                    // ClassUserInfo is built from UserInfoString here only to obtain UserID for
                    // the query's user filter.
                    ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                    // The connection is never opened explicitly: OleDbDataAdapter.Fill opens a
                    // closed connection itself and closes it again when it is done, so no Close or
                    // Dispose call is needed for the query to finish.
                    System.Data.OleDb.OleDbConnection objConnection = new System.Data.OleDb.OleDbConnection(LocalConnectionString);
                    // OLE DB binds "?" markers by position, so the two parameters must be added in
                    // this order: user ID first, then State. State is matched with LIKE, so a
                    // pattern such as "%" can select both states.
                    System.Data.OleDb.OleDbDataAdapter objCommand = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM 商品基本信息 WHERE 用户编号 = ? AND 是否正在经营 like ? ORDER BY (商品编号+商品名称)", objConnection);
                    // Concatenating with "" turns UserID into a string before it is bound,
                    // whatever its declared type, and turns a null into an empty string.
                    objCommand.SelectCommand.Parameters.AddWithValue("@UserID", "" + UserInfo.UserID);
                    // A null State is passed as "", which matches only rows whose 是否正在经营 is empty.
                    objCommand.SelectCommand.Parameters.AddWithValue("@State", State ?? "");
                    // Table and count are cleared before Fill, so rows from an earlier load, local
                    // or network, do not remain next to the query results, and a failing Fill
                    // leaves both empty.
                    MerchandiseListDS.Clear();
                    MerchandiseListRowCount = 0;
                    objCommand.Fill(MerchandiseListDS);
                    // Counted right after Fill so the lookup loops elsewhere, which stop at
                    // MerchandiseListRowCount rather than Rows.Count, cover exactly the rows just
                    // read.
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    SetMerchandiseSNState();
                    Finished = true;
                    MerchandiseListLoaded = true;
                    MerchandiseListMode = State;
                    MerchandiseListDataSource = "Local";
                }
                catch (System.Data.OleDb.OleDbException myException)
                {
                    // Each provider error is appended with its index so several OLE DB errors from
                    // one failure stay distinguishable in ErrorMessage.
                    for (int i = 0; i < myException.Errors.Count; i++)
                    {
                        ErrorMessage += "Index #" + i + "\n" +
                            "Message: " + myException.Errors[i].Message + "\n" + "Source: " + myException.Errors[i].Source + "\n";
                    }
                    // Clearing the flag makes the next call load again instead of treating the
                    // emptied table as a valid cache.
                    MerchandiseListLoaded = false;
                    ErrorMessage += "错误代码：0504081655。本地数据库操作失败。\n";
                }
            }
            return Finished;
        }
        /// <summary>
        /// 删除商品基本信息
        /// </summary>
        /// <param name="MerchandiseName">商品名称</param>
        /// <param name="MerchandiseCode">商品编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListDelete(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            // DeletedOrDisabled starts true and is overwritten by the service through ref; i holds
            // the matched row index used later by RemoveAt, and MerchandiseID is the key the
            // server receives.
            bool Finished = false;
            bool DeletedOrDisabled = true;
            int i = -1;
            bool Found = false;
            string MerchandiseID = "";
            //查询是否有该商品
            for (int n = 0; n < this.MerchandiseListRowCount; n++)
            {
                // Name and code are compared upper-cased and untrimmed, and both must match; the
                // first such row wins. The loop stops at MerchandiseListRowCount, so that count
                // has to agree with the table's real row count.
                if (this.MerchandiseListDS.Tables[0].Rows[n]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper() &&
                    this.MerchandiseListDS.Tables[0].Rows[n]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper())
                {
                    i = n;
                    Found = true;
                    // The server identifies the product by 商品内码, so the ID is read from the
                    // matched row here instead of sending the name and code on.
                    MerchandiseID = MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString();
                    break;
                }
            }
            // When the product is not in the cached list, nothing is sent to the server and only
            // the not-found code is appended.
            if (Found)//如果存在则删除并更新被删除的标志
            {
                try
                {
                    //webserice 对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    //构造webService地址
                    string url = MyWebService.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    // The service reports through DeletedOrDisabled whether the product was
                    // removed or only disabled; this overload removes the local row in either
                    // case.
                    if (MyWebService.DeleteMerchandiseInfo(UserInfoString, MerchandiseID, ref DeletedOrDisabled, ref ErrorMessage))//判断是被删除了还是被禁用了
                    {
                        //从数据集中也删除
                        MerchandiseListDS.Tables[0].Rows.RemoveAt(i);
                        // Recomputed from Rows.Count rather than decremented, so the count stays
                        // in step with the table after the removal.
                        MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                        SetMerchandiseSNState();
                        // The filtered list may never have been built; without this check
                        // Tables[0] would throw.
                        if (MerchandiseListDSByFilter.Tables.Count > 0)
                        {
                            for (int j = 0; j < MerchandiseListDSByFilter.Tables[0].Rows.Count; j++)
                            {
                                if (this.MerchandiseListDSByFilter.Tables[0].Rows[j]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper() &&
                                    this.MerchandiseListDSByFilter.Tables[0].Rows[j]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper())
                                {
                                    // Rows are removed without adjusting j, so a matching row that
                                    // slides into position j is skipped on this pass.
                                    MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(j);
                                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                }
                            }
                        }
                        
                        // Finished becomes true once the server accepted the delete and the master
                        // row is gone, whether or not the filtered view held a copy of it.
                        Finished = true;
                    }
                    else
                    {
                        // A false return from the service means nothing was removed locally; any
                        // text the service wrote into ErrorMessage comes before this code.
                        ErrorMessage += "错误代码：0512032348。删除商品基本信息失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException.Message;
                    ErrorMessage += "错误代码：0512051046。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0503111158。该商品基本信息不存在。\n";
            }
            return Finished;
        }
        /// <summary>
        /// 在本地商品列表中删除商品
        /// </summary>
        /// <param name="MerchandiseID">商品内码</param>
        public bool MerchandiseListDelete(string MerchandiseID, ref string ErrorMessage)
        {
            // Same local variables as the name-and-code overload, except that the ID itself is the
            // search key and is passed to the server unchanged.
            bool Finished = false;
            bool DeletedOrDisabled = true;
            int i = -1;
            bool Found = false;
            //查询是否有该商品
            for (int n = 0; n < this.MerchandiseListRowCount; n++)
            {
                // Both IDs are upper-cased, so the match ignores case.
                if (this.MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString().ToUpper() == MerchandiseID.ToUpper())
                {
                    i = n;
                    Found = true;
                    break;
                }
            }
            if (Found)//如果存在则删除并更新被删除的标志
            {
                try
                {
                    //webserice 对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    //构造webService地址
                    string url = MyWebService.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    // DeletedOrDisabled is passed by ref so the service can report which of the
                    // two actions it took; its starting value true matters only if the service
                    // leaves it unchanged.
                    if (MyWebService.DeleteMerchandiseInfo(UserInfoString, MerchandiseID, ref DeletedOrDisabled, ref ErrorMessage))//判断是被删除了还是被禁用了
                    {
                        // true means the server deleted the product: the row leaves both lists.
                        // false means it was only disabled: the master row stays, marked "否", and
                        // only leaves the filtered view.
                        if (DeletedOrDisabled)//删除了
                        {
                            //从数据集中删除
                            MerchandiseListDS.Tables[0].Rows.RemoveAt(i);
                            MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                            SetMerchandiseSNState();
                            if (MerchandiseListDSByFilter.Tables.Count > 0)
                            {
                                for (int j = 0; j < MerchandiseListDSByFilter.Tables[0].Rows.Count; j++)
                                {
                                    if (this.MerchandiseListDSByFilter.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == MerchandiseID.ToUpper())
                                    {
                                        MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(j);
                                        MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                        // The break stops after the first filtered row with this
                                        // ID, so only one copy is removed from the view.
                                        break;
                                    }
                                }
                            }
                            Finished = true;
                        }
                        else
                        {
                            //禁用了,不会从本地删除的(标记)
                            MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"] = "否";
                            // Unlike the delete branch, this loop does not check that the filtered
                            // table exists, so it relies on MerchandiseListDSByFilter having been
                            // built.
                            for (int j = 0; j < MerchandiseListDSByFilter.Tables[0].Rows.Count; j++)
                            {
                                if (this.MerchandiseListDSByFilter.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == MerchandiseID.ToUpper())
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(j);
                                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                }
                            }
                            // Finished is true here although the master row count is unchanged,
                            // because the row stays in MerchandiseListDS with 是否正在经营 set to "否".
                            Finished = true;
                        }
                    }
                    else
                    {
                        // The service refused, so neither the master table nor the filtered view
                        // is changed; any text the service wrote precedes this code.
                        ErrorMessage += "错误代码：0712091200。删除商品基本信息失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException.Message;
                    ErrorMessage += "错误代码：0712091201。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0712091202。该商品基本信息不存在。\n";
            }
            return Finished;
        }
        /// <summary>
        /// 增加商品基本信息
        /// </summary>
        /// <param name="ShortName">商品名称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListAdd(string ShortName, string MerchandiseCode, string OperatingCategory, string Category, string Unit, string Size, string Color, string Specification,
            string Model, string Vendor, string Band,string AllowApart,string MainSubType,string AlertString, decimal AlertAmount,decimal RefCost,
            decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, decimal IntegralRate, string BarCode,
            string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise,string Memo, string PicURL, string SaleState, ref string ErrorMessage)
        {
            // Finish turns true only when the server insert succeeds; the local table updates that
            // follow do not change it unless one of them throws.
            bool Finish = false;
            //获得用户信息
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            // The try covers both the server insert and the local row copies, so an exception from
            // either one ends up in the catch below with Finish false and the connection-failure
            // code.
            try
            {
                // Filled by the service through ref with the new product's 商品内码, which then
                // becomes the key of the local rows.
                string MerchandiseID = "";
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The server insert comes first, and the local tables change only when it returns
                // true, so a refused insert leaves both caches untouched.
                if (MyWebService.InsertMerchandiseInfo(UserInfoString, ShortName, MerchandiseCode, 
                    Category, Unit, Size, Color, Specification,Model, Vendor, Band,AlertString,
                    AlertAmount,AllowApart,MainSubType,RefCost, RetailPrice, MinPrice, IntegralStateString,IntegralPrice,IntegralRate,
                    BarCode, StorageCode, AidCode, ManageSN, weightSellMerchandise, PLU, serviceMerchandise,Memo,PicURL,SaleState, ref MerchandiseID, ref ErrorMessage))
                {
                    // Products added with any other sale state are saved on the server only; the
                    // in-memory lists, which hold products for sale, are not touched.
                    if (SaleState.Equals("正在销售"))
                    {
                        //更新本地数据库
                        if (MerchandiseListDS.Tables.Count > 0)
                        {
                            // NewRow takes the schema of the loaded table, so every column named
                            // below must exist in it; the row stays detached until Rows.Add
                            // attaches it.
                            DataRow MerchandiseRow = MerchandiseListDS.Tables[0].NewRow();
                            MerchandiseRow["用户编号"] = UserInfo.UserID;
                            MerchandiseRow["商品内码"] = MerchandiseID;
                            MerchandiseRow["商品名称"] = ShortName;
                            MerchandiseRow["商品编号"] = MerchandiseCode;
                            MerchandiseRow["商品类别"] = Category;
                            MerchandiseRow["计量单位"] = Unit;
                            MerchandiseRow["尺码"] = Size;
                            MerchandiseRow["颜色"] = Color;
                            MerchandiseRow["规格"] = Specification;
                            MerchandiseRow["型号"] = Model;
                            MerchandiseRow["厂商"] = Vendor;
                            MerchandiseRow["品牌"] = Band;
                            MerchandiseRow["是否预警库存数量"] = AlertString;
                            MerchandiseRow["预警数量"] = AlertAmount;
                            MerchandiseRow["可拆"] = AllowApart;
                            MerchandiseRow["主子类别"] = MainSubType;
                            MerchandiseRow["参考进价"] = RefCost;
                            MerchandiseRow["零售价"] = RetailPrice;
                            MerchandiseRow["最低售价"] = MinPrice;
                            MerchandiseRow["是否积分"] = IntegralStateString;
                            MerchandiseRow["积分单价"] = IntegralPrice;
                            MerchandiseRow["积分比率"] = IntegralRate;
                            MerchandiseRow["条形码"] = BarCode;
                            MerchandiseRow["店内码"] = StorageCode;
                            MerchandiseRow["助记码"] = AidCode;
                            MerchandiseRow["是否管理序列号"] = ManageSN;
                            MerchandiseRow["是否称重"] = weightSellMerchandise;
                            MerchandiseRow["PLU"] = PLU;
                            MerchandiseRow["服务类商品"] = serviceMerchandise;
                            MerchandiseRow["说明"] = Memo;
                            // 是否正在经营 is always written as "是" here, whatever the caller passes in
                            // the other arguments.
                            MerchandiseRow["是否正在经营"] = "是";
                            MerchandiseRow["图片位置"] = PicURL;
                            MerchandiseRow["销售状态"] = SaleState;
                            //插入行
                            MerchandiseListDS.Tables[0].Rows.Add(MerchandiseRow);
                            // The master count is refreshed right after Add so later lookups
                            // include the new row, and SetMerchandiseSNState re-evaluates the
                            // serial-number flag in case ManageSN is "是".
                            MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                            SetMerchandiseSNState();
                            // The new row is shown in the filtered view only when that view is the
                            // category just added to and the product is a main ("主") item; sub
                            // items never enter it here.
                            if (OperatingCategory == Category && MainSubType == "主" && MerchandiseListDSByFilter.Tables.Count > 0)
                            {
                                //当前类别是某商品类别，并且增加到这个商品类别时，才将该商品添加到当前类别的MerchandiseListDSByFilter中去
                                DataRow MerchandiseRowByFilter = MerchandiseListDSByFilter.Tables[0].NewRow();
                                // A second row is built for the filtered table because a DataRow
                                // belongs to one table only; its values match the master row until
                                // 规格 is rewritten for display below.
                                MerchandiseRowByFilter["用户编号"] = UserInfo.UserID;
                                MerchandiseRowByFilter["商品内码"] = MerchandiseID;
                                MerchandiseRowByFilter["商品名称"] = ShortName;
                                MerchandiseRowByFilter["商品编号"] = MerchandiseCode;
                                MerchandiseRowByFilter["商品类别"] = Category;
                                MerchandiseRowByFilter["计量单位"] = Unit;
                                MerchandiseRowByFilter["尺码"] = Size;
                                MerchandiseRowByFilter["颜色"] = Color;
                                MerchandiseRowByFilter["规格"] = Specification;
                                MerchandiseRowByFilter["型号"] = Model;
                                MerchandiseRowByFilter["厂商"] = Vendor;
                                MerchandiseRowByFilter["品牌"] = Band;
                                MerchandiseRowByFilter["是否预警库存数量"] = AlertString;
                                MerchandiseRowByFilter["预警数量"] = AlertAmount;
                                MerchandiseRowByFilter["可拆"] = AllowApart;
                                MerchandiseRowByFilter["主子类别"] = MainSubType;
                                MerchandiseRowByFilter["参考进价"] = RefCost;
                                MerchandiseRowByFilter["零售价"] = RetailPrice;
                                MerchandiseRowByFilter["最低售价"] = MinPrice;
                                MerchandiseRowByFilter["是否积分"] = IntegralStateString;
                                MerchandiseRowByFilter["积分单价"] = IntegralPrice;
                                MerchandiseRowByFilter["积分比率"] = IntegralRate;
                                MerchandiseRowByFilter["条形码"] = BarCode;
                                MerchandiseRowByFilter["店内码"] = StorageCode;
                                MerchandiseRowByFilter["助记码"] = AidCode;
                                MerchandiseRowByFilter["是否管理序列号"] = ManageSN;
                                MerchandiseRowByFilter["是否称重"] = weightSellMerchandise;
                                MerchandiseRowByFilter["PLU"] = PLU;
                                MerchandiseRowByFilter["服务类商品"] = serviceMerchandise;
                                MerchandiseRowByFilter["说明"] = Memo;
                                MerchandiseRowByFilter["是否正在经营"] = "是";
                                MerchandiseRowByFilter["图片位置"] = PicURL;
                                MerchandiseRowByFilter["销售状态"] = SaleState;
                                // The filtered view shows one combined attribute text in the 规格
                                // column, so the raw values are read back and joined in a fixed
                                // order: 规格, 型号, 尺码, 颜色, 品牌, 厂商.
                                string sp_caraCompony = MerchandiseRowByFilter["规格"].ToString();
                                string sp_caraModel = MerchandiseRowByFilter["型号"].ToString();
                                string sp_caraSize = MerchandiseRowByFilter["尺码"].ToString();
                                string sp_caraColor = MerchandiseRowByFilter["颜色"].ToString();
                                string sp_caraBrand = MerchandiseRowByFilter["品牌"].ToString();
                                string sp_manufacturer = MerchandiseRowByFilter["厂商"].ToString();
                                string stringtemp = "";
                                if (sp_caraCompony != "")
                                {
                                    stringtemp += sp_caraCompony + " / ";
                                }
                                if (sp_caraModel != "")
                                {
                                    stringtemp += sp_caraModel + " / ";
                                }
                                if (sp_caraSize != "")
                                {
                                    stringtemp += sp_caraSize + " / ";
                                }
                                if (sp_caraColor != "")
                                {
                                    stringtemp += sp_caraColor + " / ";
                                }
                                if (sp_caraBrand != "")
                                {
                                    stringtemp += sp_caraBrand + " / ";
                                }
                                if (sp_manufacturer != "")
                                {
                                    stringtemp += sp_manufacturer + " / ";
                                }
                                // Drops the trailing " / " (3 characters). For example, 规格 "A4",
                                // 颜色 "红" gives "A4 / 红 / ", which becomes "A4 / 红". When every
                                // field is empty, 规格 keeps its raw value.
                                if (stringtemp != "")
                                {
                                    stringtemp = stringtemp.Substring(0, stringtemp.Length - 3);
                                    MerchandiseRowByFilter["规格"] = stringtemp;
                                }

                                // Puts the new row before the first row whose name sorts after it,
                                // so a view sorted by name stays sorted. If no such row exists,
                                // the row goes at the end.
                                int newIndex = -1;
                                // For example, with view names "Apple" and "Cherry" and ShortName
                                // "Banana", "Apple" compares lower and "Cherry" higher, so
                                // newIndex becomes 1 and the new row lands between them.
                                for (int j = 0; j < MerchandiseListRowCountByFilter; j++)
                                {
                                    //找到新增的商品应该插入的位置，遍历商品分类中的商品；
                                    string merchandiseName = MerchandiseListDSByFilter.Tables[0].Rows[j]["商品名称"].ToString();
                                    // String.CompareTo compares using the current culture, so the
                                    // order follows the culture's collation of the names.
                                    if (merchandiseName.CompareTo(ShortName) > 0)
                                    {
                                        newIndex = j;
                                        break;
                                    }
                                }
                                if (newIndex >= 0)
                                {
                                    //插入行
                                    MerchandiseListDSByFilter.Tables[0].Rows.InsertAt(MerchandiseRowByFilter, newIndex);
                                }
                                else
                                {
                                    // Reached when no existing name sorts after ShortName or the
                                    // view is empty, so the new row goes last.
                                    MerchandiseListDSByFilter.Tables[0].Rows.Add(MerchandiseRowByFilter);
                                }
                                // Refreshed from Rows.Count so later loops bounded by
                                // MerchandiseListRowCountByFilter include the inserted row.
                                MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                            }
                        }
                        // Set even when no master table was loaded and nothing was added locally;
                        // on this branch the server insert alone decides success.
                        Finish = true;
                    }
                    else//暂不销售商品 且 当前系统时间内没有添加过此类商品
                    {
                        Finish = true;//只返回Finsh = true;不影响其他数据
                    }
                }
                else
                {
                    ErrorMessage += "错误代码：0503111359。新增商品基本信息失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0503111402。连接服务器失败。\n";
            }
            return Finish;
        }
        /// <summary>
        /// 增加排除约束重复后的商品基本信息
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListAdd(System.Data.DataSet paraDS, string MerchandiseShowName, ref string MerchandiseID, ref string categoryCode, ref string ErrorMessage)
        {
            // Finish reflects only the service's answer. MerchandiseID and categoryCode are filled
            // by the service through ref and handed back to the caller unchanged.
            bool Finish = false;
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The service decides whether the imported row clashes with existing products and
                // hands back the new ID and category code; nothing is added to the local lists
                // here.
                if (MyWebService.ImportOneMerchandiseInfo(UserInfoString, paraDS, MerchandiseShowName, ref MerchandiseID, ref categoryCode, ref ErrorMessage))
                {
                    // Neither MerchandiseListDS nor the filtered view is touched on success, so
                    // the caches do not show the imported product until something adds it or the
                    // list is reloaded.
                    Finish = true;
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0712251608。连接服务器失败。\n";
            }
            return Finish;
        }
        /// <summary>
        /// 向本地商品信息系统添加商品
        /// </summary>
        /// <param name="MerchandiseID">商品ID</param>
        /// <param name="ShortName">商品名称</param>
        /// <param name="MerchandiseCode">商品编号</param>
        /// <param name="Category">商品类别</param>
        /// <param name="Unit">商品单位</param>
        /// <param name="Size">商品尺码</param>
        /// <param name="Color">商品颜色</param>
        /// <param name="Model">商品型号</param>
        /// <param name="Vendor">商品供应商</param>
        /// <param name="RefCost">商品参考进价</param>
        /// <param name="RetailPrice">商品零售价格</param>
        /// <param name="MinPrice">商品最低售价</param>
        /// <param name="IntegralStateString">商品是否积分</param>
        /// <param name="IntegralPrice">商品积分单价</param>
        /// <param name="BarCode">商品条码</param>
        /// <param name="StorageCode">商品店内码</param>
        /// <param name="AidCode">商品助记码</param>
        /// <param name="Memo">商品说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListAddToLoacalDS(string MerchandiseID, string ShortName, string MerchandiseCode, string OperatingCategory, string Category, string Unit, string Size, string Color, string Specification,
            string Model,
            string Vendor, string Band,string AllowApart,string MainSubType,string AlertString, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice,
            decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string Memo, ref string ErrorMessage)
        {
            // This method only mirrors into memory a product that already exists on the server,
            // and it makes no web call. It returns true even when no table is loaded and nothing
            // was added.
            bool Finish = false;
            // UserInfo supplies the UserID written into both new rows; nothing else is read from
            // it.
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            //更新本地数据库
            if (MerchandiseListDS.Tables.Count > 0)
            {
                // Values come straight from the arguments, and nothing here checks whether
                // MerchandiseID is already present in the table before the row is added.
                DataRow MerchandiseRow = MerchandiseListDS.Tables[0].NewRow();
                MerchandiseRow["用户编号"] = UserInfo.UserID;
                MerchandiseRow["商品内码"] = MerchandiseID;
                MerchandiseRow["商品名称"] = ShortName;
                MerchandiseRow["商品编号"] = MerchandiseCode;
                MerchandiseRow["商品类别"] = Category;
                MerchandiseRow["计量单位"] = Unit;
                MerchandiseRow["尺码"] = Size;
                MerchandiseRow["颜色"] = Color;
                MerchandiseRow["规格"] = Specification;
                MerchandiseRow["型号"] = Model;
                MerchandiseRow["厂商"] = Vendor;
                MerchandiseRow["品牌"] = Band;
                MerchandiseRow["是否预警库存数量"] = AlertString;
                MerchandiseRow["预警数量"] = AlertAmount;
                MerchandiseRow["可拆"] = AllowApart;
                MerchandiseRow["主子类别"] = MainSubType;
                MerchandiseRow["参考进价"] = RefCost;
                MerchandiseRow["零售价"] = RetailPrice;
                MerchandiseRow["最低售价"] = MinPrice;
                MerchandiseRow["是否积分"] = IntegralStateString;
                MerchandiseRow["积分单价"] = IntegralPrice;
                MerchandiseRow["积分比率"] = IntegralRate;
                MerchandiseRow["条形码"] = BarCode;
                MerchandiseRow["店内码"] = StorageCode;
                MerchandiseRow["助记码"] = AidCode;
                MerchandiseRow["是否管理序列号"] = ManageSN;
                MerchandiseRow["是否称重"] = weightSellMerchandise;
                MerchandiseRow["PLU"] = PLU;
                MerchandiseRow["说明"] = Memo;
                // 服务类商品, 图片位置 and 销售状态 are not set here, so they keep their column defaults in the
                // new row.
                MerchandiseRow["是否正在经营"] = "是";
                //插入行
                MerchandiseListDS.Tables[0].Rows.Add(MerchandiseRow);
                // The count refresh and the serial-number re-check follow the insert in the same
                // order as in MerchandiseListAdd.
                MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                SetMerchandiseSNState();
                // Same rule as MerchandiseListAdd: only a main ("主") item added to the category
                // currently shown enters the filtered view, and only if that view exists.
                if (OperatingCategory == Category && MainSubType == "主" && MerchandiseListDSByFilter.Tables.Count > 0)
                {
                    //当前类别是某商品类别，并且增加到这个商品类别时，才将该商品添加到当前类别的MerchandiseListDSByFilter中去
                    DataRow MerchandiseRowByFilter = MerchandiseListDSByFilter.Tables[0].NewRow();
                    MerchandiseRowByFilter["用户编号"] = UserInfo.UserID;
                    MerchandiseRowByFilter["商品内码"] = MerchandiseID;
                    MerchandiseRowByFilter["商品名称"] = ShortName;
                    MerchandiseRowByFilter["商品编号"] = MerchandiseCode;
                    MerchandiseRowByFilter["商品类别"] = Category;
                    MerchandiseRowByFilter["计量单位"] = Unit;
                    MerchandiseRowByFilter["尺码"] = Size;
                    MerchandiseRowByFilter["颜色"] = Color;
                    MerchandiseRowByFilter["规格"] = Specification;
                    MerchandiseRowByFilter["型号"] = Model;
                    MerchandiseRowByFilter["厂商"] = Vendor;
                    MerchandiseRowByFilter["品牌"] = Band;
                    MerchandiseRowByFilter["是否预警库存数量"] = AlertString;
                    MerchandiseRowByFilter["预警数量"] = AlertAmount;
                    MerchandiseRowByFilter["可拆"] = AllowApart;
                    MerchandiseRowByFilter["主子类别"] = MainSubType;
                    MerchandiseRowByFilter["参考进价"] = RefCost;
                    MerchandiseRowByFilter["零售价"] = RetailPrice;
                    MerchandiseRowByFilter["最低售价"] = MinPrice;
                    MerchandiseRowByFilter["是否积分"] = IntegralStateString;
                    MerchandiseRowByFilter["积分单价"] = IntegralPrice;
                    MerchandiseRowByFilter["积分比率"] = IntegralRate;
                    MerchandiseRowByFilter["条形码"] = BarCode;
                    MerchandiseRowByFilter["店内码"] = StorageCode;
                    MerchandiseRowByFilter["助记码"] = AidCode;
                    MerchandiseRowByFilter["是否管理序列号"] = ManageSN;
                    MerchandiseRowByFilter["是否称重"] = weightSellMerchandise;
                    MerchandiseRowByFilter["PLU"] = PLU;
                    MerchandiseRowByFilter["说明"] = Memo;
                    MerchandiseRowByFilter["是否正在经营"] = "是";
                    // As in the other add path, the six attribute fields are joined with " / "
                    // into 规格 for display; for example, 型号 "X1" and 品牌 "B" alone give "X1 / B".
                    string sp_caraCompony = MerchandiseRowByFilter["规格"].ToString();
                    string sp_caraModel = MerchandiseRowByFilter["型号"].ToString();
                    string sp_caraSize = MerchandiseRowByFilter["尺码"].ToString();
                    string sp_caraColor = MerchandiseRowByFilter["颜色"].ToString();
                    string sp_caraBrand = MerchandiseRowByFilter["品牌"].ToString();
                    string sp_manufacturer = MerchandiseRowByFilter["厂商"].ToString();
                    string stringtemp = "";
                    if (sp_caraCompony != "")
                    {
                        stringtemp += sp_caraCompony + " / ";
                    }
                    if (sp_caraModel != "")
                    {
                        stringtemp += sp_caraModel + " / ";
                    }
                    if (sp_caraSize != "")
                    {
                        stringtemp += sp_caraSize + " / ";
                    }
                    if (sp_caraColor != "")
                    {
                        stringtemp += sp_caraColor + " / ";
                    }
                    if (sp_caraBrand != "")
                    {
                        stringtemp += sp_caraBrand + " / ";
                    }
                    if (sp_manufacturer != "")
                    {
                        stringtemp += sp_manufacturer + " / ";
                    } 
                    if (stringtemp != "")
                    {
                        stringtemp = stringtemp.Substring(0, stringtemp.Length - 3);
                        MerchandiseRowByFilter["规格"] = stringtemp;
                    }

                    // The insertion point is the first row whose 商品名称 sorts after ShortName, or
                    // the end of the view; this keeps a name-sorted view in order.
                    int newIndex = -1;
                    for (int j = 0; j < MerchandiseListRowCountByFilter; j++)
                    {
                        //找到新增的商品应该插入的位置，遍历商品分类中的商品；
                        string merchandiseName = MerchandiseListDSByFilter.Tables[0].Rows[j]["商品名称"].ToString();
                        if (merchandiseName.CompareTo(ShortName) > 0)
                        {
                            newIndex = j;
                            break;
                        }
                    }
                    if (newIndex >= 0)
                    {
                        //插入行
                        MerchandiseListDSByFilter.Tables[0].Rows.InsertAt(MerchandiseRowByFilter, newIndex);
                    }
                    else
                    {
                        MerchandiseListDSByFilter.Tables[0].Rows.Add(MerchandiseRowByFilter);
                    }
                    // Only the filtered count is refreshed here; the master count was already
                    // refreshed right after its own Add.
                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                }
            }
            Finish = true;
            return Finish;
        }
        /// <summary>
        /// 检查导入的仓库名称是否已经存在
        /// </summary>
        public bool CheckImportMerchandiseWarehouseInfo(System.Collections.ArrayList WarehouseArray, ref string ErrorMessage)
        {
            // Finish copies the service's boolean answer and stays false when the call throws;
            // ErrorMessage carries any text the service wrote.
            bool Finish = false;
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;

                // The web proxy takes a string array, so each ArrayList element is converted with
                // ToString.
                string[] arrWarehouseStringArray = new string[WarehouseArray.Count];
                for (int n = 0; n < WarehouseArray.Count; n++)
                {
                    arrWarehouseStringArray[n] = WarehouseArray[n].ToString();
                }

                // The whole list of names goes to the server in one request; the cached tables are
                // not read or changed by this method.
                if (MyWebService.IsExistImportMerchandiseWarehouseInfo(UserInfoString, arrWarehouseStringArray, ref ErrorMessage))
                {
                    Finish = true;
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0712251852。连接服务器失败。\n";
            }
            return Finish;
        }
        /// <summary>
        /// 更新商品基本信息
        /// </summary>
        /// <param name="OldShortName">原商品名称</param>
        /// <param name="ShortName">新商品名称</param>
        /// <param name="OldCode">原商品编号</param>
        /// <param name="newCode">新商品编号</param>
        /// <param name="Category">商品类别</param>
        /// <param name="Unit">商品单位</param>
        /// <param name="Size">商品尺码</param>
        /// <param name="Color">商品颜色</param>
        /// <param name="Model">商品型号</param>
        /// <param name="Vendor">商品供应商</param>
        /// <param name="RefCost">商品参考进价</param>
        /// <param name="RetailPrice">商品零售价格</param>
        /// <param name="MinPrice">商品最低售价</param>
        /// <param name="IntegralStateString">商品是否积分</param>
        /// <param name="IntegralPrice">商品积分单价</param>
        /// <param name="BarCode">商品条码</param>
        /// <param name="StorageCode">商品店内码</param>
        /// <param name="AidCode">商品助记码</param>
        /// <param name="Memo">商品说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListUpdate(string OldShortName, string ShortName, string OldCode, string newCode, string OperatingCategory, string Category, string Unit, string Size, string Color, string Specification,
            string Model, string Vendor, string Band, string Apart, string Alertstring, decimal AlertAmount, decimal RefCost, decimal RetailPrice, decimal MinPrice, string IntegralStateString, decimal IntegralPrice, 
            decimal IntegralRate, string BarCode, string StorageCode, string AidCode, string ManageSN, string weightSellMerchandise, string PLU, string serviceMerchandise, string Memo, string PicURL, string SaleState, ref string ErrorMessage)
        {
            // Finished stays false when the product is not cached, when the server refuses the
            // update, or when the call throws.
            bool Finished = false;
            bool Found = false;
            // i is declared outside the search loop so that, after break, it still indexes the
            // matched master row used by the field writes below.
            int i;
            //查询是否有该商品(name and code)
            for (i = 0; i < this.MerchandiseListRowCount; i++)
            {
                // The name is compared trimmed and case-free, but the code only after trimming the
                // argument, and with exact case.
                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().Trim().ToUpper() == OldShortName.Trim().ToUpper() &&
                    this.MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString() == OldCode.Trim())
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try
                {
                    //定义webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    // The server is updated first; local rows change only after it accepts, so a
                    // failed call leaves the cached lists untouched.
                    if (MyWebService.UpdateMerchandiseInfo(UserInfoString, OldShortName, ShortName, OldCode, newCode,
                        Category, Unit, Size, Color, Specification, Model, Vendor, Band, Apart,Alertstring,AlertAmount,RefCost, RetailPrice, MinPrice, IntegralStateString,
                        IntegralPrice, IntegralRate, BarCode, StorageCode, AidCode, ManageSN, weightSellMerchandise, PLU, serviceMerchandise,Memo, PicURL,SaleState, ref ErrorMessage))
                    {
                        // Only products that stay on sale keep their in-memory row. Any other sale
                        // state removes them from both lists in the else branch.
                        if (SaleState.Equals("正在销售"))
                        {
                            // Apart is sent to the server, but 可拆 and 主子类别 are not written here,
                            // so the cached row keeps its earlier values for those two columns.
                            MerchandiseListDS.Tables[0].Rows[i]["商品名称"] = ShortName;
                            MerchandiseListDS.Tables[0].Rows[i]["商品类别"] = Category;
                            MerchandiseListDS.Tables[0].Rows[i]["商品编号"] = newCode;
                            MerchandiseListDS.Tables[0].Rows[i]["计量单位"] = Unit;
                            MerchandiseListDS.Tables[0].Rows[i]["尺码"] = Size;
                            MerchandiseListDS.Tables[0].Rows[i]["颜色"] = Color;
                            MerchandiseListDS.Tables[0].Rows[i]["规格"] = Specification;
                            MerchandiseListDS.Tables[0].Rows[i]["型号"] = Model;
                            MerchandiseListDS.Tables[0].Rows[i]["厂商"] = Vendor;
                            MerchandiseListDS.Tables[0].Rows[i]["品牌"] = Band;
                            MerchandiseListDS.Tables[0].Rows[i]["是否预警库存数量"] = Alertstring;
                            MerchandiseListDS.Tables[0].Rows[i]["预警数量"] = AlertAmount;
                            MerchandiseListDS.Tables[0].Rows[i]["参考进价"] = RefCost;
                            MerchandiseListDS.Tables[0].Rows[i]["零售价"] = RetailPrice;
                            MerchandiseListDS.Tables[0].Rows[i]["最低售价"] = MinPrice;
                            MerchandiseListDS.Tables[0].Rows[i]["是否积分"] = IntegralStateString;
                            MerchandiseListDS.Tables[0].Rows[i]["积分单价"] = IntegralPrice;
                            MerchandiseListDS.Tables[0].Rows[i]["积分比率"] = IntegralRate;
                            MerchandiseListDS.Tables[0].Rows[i]["条形码"] = BarCode;
                            MerchandiseListDS.Tables[0].Rows[i]["店内码"] = StorageCode;
                            MerchandiseListDS.Tables[0].Rows[i]["助记码"] = AidCode;
                            MerchandiseListDS.Tables[0].Rows[i]["是否管理序列号"] = ManageSN;
                            MerchandiseListDS.Tables[0].Rows[i]["是否称重"] = weightSellMerchandise;
                            MerchandiseListDS.Tables[0].Rows[i]["PLU"] = PLU;
                            MerchandiseListDS.Tables[0].Rows[i]["服务类商品"] = serviceMerchandise;
                            MerchandiseListDS.Tables[0].Rows[i]["说明"] = Memo;
                            // 是否正在经营 is set to "是" whatever its earlier value, the same value the
                            // add paths write.
                            MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"] = "是";
                            MerchandiseListDS.Tables[0].Rows[i]["图片位置"] = PicURL;
                            MerchandiseListDS.Tables[0].Rows[i]["销售状态"] = SaleState;
                            // Row i is reused below as the loop variable for the filtered table,
                            // so the master row must be finished before that loop starts.
                            SetMerchandiseSNState();
                            //更新各商品分类中的MerchandiseListDSByFilter的表
                            for (i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                            {
                                // The filtered row is matched by the old name and code, which is
                                // why the master row's new values cannot be used as the key.
                                if (this.MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"].ToString().Trim().ToUpper() == OldShortName.Trim().ToUpper() &&
                                    this.MerchandiseListDSByFilter.Tables[0].Rows[i]["商品编号"].ToString() == OldCode)
                                {
                                    // The row stays in the view if the product remains in the
                                    // category being shown, or if the view is the special "////"
                                    // category; otherwise the category changed and the row is
                                    // removed from this view.
                                    if (OperatingCategory == Category || OperatingCategory == "////")
                                    {
                                        //更改名称
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"] = ShortName;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["商品类别"] = Category;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["商品编号"] = newCode;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["计量单位"] = Unit;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["尺码"] = Size;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["颜色"] = Color;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"] = Specification;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["型号"] = Model;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["厂商"] = Vendor;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["品牌"] = Band;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否预警库存数量"] = Alertstring;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["预警数量"] = AlertAmount;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["参考进价"] = RefCost;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["零售价"] = RetailPrice;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["最低售价"] = MinPrice;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否积分"] = IntegralStateString;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["积分单价"] = IntegralPrice;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["积分比率"] = IntegralRate;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["条形码"] = BarCode;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["店内码"] = StorageCode;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["助记码"] = AidCode;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否管理序列号"] = ManageSN;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否称重"] = weightSellMerchandise;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["PLU"] = PLU;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["服务类商品"] = serviceMerchandise;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["说明"] = Memo;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["是否正在经营"] = "是";
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["图片位置"] = PicURL;
                                        MerchandiseListDSByFilter.Tables[0].Rows[i]["销售状态"] = SaleState;
                                        // The filtered copy again gets the joined attribute text
                                        // in 规格, built from the raw values just written into that
                                        // row.
                                        string sp_caraCompony = MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"].ToString();
                                        string sp_caraModel = MerchandiseListDSByFilter.Tables[0].Rows[i]["型号"].ToString();
                                        string sp_caraSize = MerchandiseListDSByFilter.Tables[0].Rows[i]["尺码"].ToString();
                                        string sp_caraColor = MerchandiseListDSByFilter.Tables[0].Rows[i]["颜色"].ToString();
                                        string sp_caraBrand = MerchandiseListDSByFilter.Tables[0].Rows[i]["品牌"].ToString();
                                        string sp_manufacturer = MerchandiseListDSByFilter.Tables[0].Rows[i]["厂商"].ToString();
                                        string stringtemp = "";
                                        if (sp_caraCompony != "")
                                        {
                                            stringtemp += sp_caraCompony + " / ";
                                        }
                                        if (sp_caraModel != "")
                                        {
                                            stringtemp += sp_caraModel + " / ";
                                        }
                                        if (sp_caraSize != "")
                                        {
                                            stringtemp += sp_caraSize + " / ";
                                        }
                                        if (sp_caraColor != "")
                                        {
                                            stringtemp += sp_caraColor + " / ";
                                        }
                                        if (sp_caraBrand != "")
                                        {
                                            stringtemp += sp_caraBrand + " / ";
                                        }
                                        if (sp_manufacturer != "")
                                        {
                                            stringtemp += sp_manufacturer + " / ";
                                        }
                                        if (stringtemp != "")
                                        {
                                            stringtemp = stringtemp.Substring(0, stringtemp.Length - 3);
                                            MerchandiseListDSByFilter.Tables[0].Rows[i]["规格"] = stringtemp;
                                        }
                                    }
                                    else
                                    {
                                        // Removing the row and then breaking is fine, because only
                                        // one row is expected to match.
                                        MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                                    }
                                    // The break ends the search after the first row that matched
                                    // the old name and code, whether that row was updated or
                                    // removed.
                                    break;
                                }
                            }
                            // Finished is true once the server accepted, whether or not the
                            // filtered view held the product.
                            Finished = true;
                        }
                        else//暂不销售，属性删除，不增加
                        {
                            // The in-memory rows still hold the old name and code, so the row is
                            // looked up by those values. Found is cleared before the search.
                            int removeIndex = 0;
                            // removeIndex starts at 0 but is used only when this second search
                            // sets Found, so a product missing from the cache removes nothing.
                            Found = false;
                            for (i = 0; i < MerchandiseListRowCount; i++)
                            {
                                // Unlike the first search, the code here is compared upper-cased
                                // on both sides, so a code that differs only in letter case also
                                // matches.
                                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().Trim().ToUpper() == OldShortName.Trim().ToUpper() &&
                                    this.MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == OldCode.Trim().ToUpper())
                                {
                                    removeIndex = i;
                                    Found = true;
                                    break;
                                }
                            }
                            //存在则删除
                            if (Found)
                            {
                                // The master row leaves first, then the count and the
                                // serial-number flag are recomputed before the filtered view is
                                // searched.
                                MerchandiseListDS.Tables[0].Rows.RemoveAt(removeIndex);
                                MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                                SetMerchandiseSNState();
                                if (MerchandiseListDSByFilter.Tables.Count > 0)
                                {
                                    for (i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                                    {
                                        if (this.MerchandiseListDSByFilter.Tables[0].Rows[i]["商品名称"].ToString().Trim().ToUpper() == OldShortName.Trim().ToUpper() &&
                                            this.MerchandiseListDSByFilter.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == OldCode.Trim().ToUpper())
                                        {
                                            MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(i);
                                            MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                            break;
                                        }
                                    }
                                }
                                
                            }
                            // Finished is true even when the product was no longer cached, because
                            // the server update has already succeeded.
                            Finished = true;
                        }
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503111420。更新商品基本信息失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException.Message;
                    ErrorMessage += "错误代码：0503111421。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0503111422。该商品基本信息不存在。\n";
            }
            return Finished;
        }
        /// <summary>
        /// 检查商品名称是否已经存在
        /// </summary>
        /// <param name="ShortName">商品名称</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListShortNameExist(string ShortName)
        {
            // Case-free exact match on 商品名称 over the first MerchandiseListRowCount rows, with no
            // trimming, so "Pen" and "Pen " count as different names. Only the cache is read.
            bool Found = false;
            for (int i = 0; i < this.MerchandiseListRowCount; i++)
            {
                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == ShortName.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            return Found;
        }
        /// <summary>
        /// 检查商品ID是否已经存在
        /// </summary>
        /// <param name="merchandiseID">商品ID</param>
        public bool MerchandiseIDExist(string merchandiseID)
        {
            // Same scan as MerchandiseListShortNameExist but on 商品内码; it reads the cache only and
            // never asks the server.
            bool Found = false;
            for (int i = 0; i < this.MerchandiseListRowCount; i++)
            {
                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            return Found;
        }
        public string IsManageSN(string merchandiseID)
        {
            // Defaults to "否", so an ID that is not cached reads as a product that does not manage
            // serial numbers.
            string IsManageSN = "否";
            // The ID is put between single quotes in the DataTable filter, so an ID that contains
            // a quote changes the expression.
            string str = "商品内码='" + merchandiseID + "'";
            DataRow[] FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            if (FoundRows.Length > 0)
            {
                // Only the first matching row is read, and its value is trimmed before it is
                // returned.
                IsManageSN = FoundRows[0]["是否管理序列号"].ToString().Trim();
            }
            return IsManageSN;
        }

        /// <summary>
        /// 解码
        /// </summary>
        public DataRow MerchandiseListDecode(string Code)
        {
            // The one-argument form always searches in barcode mode and gives the caller no way to
            // tell a cancelled choice from no match.
            DataRow FoundRow = MerchandiseListDecode(Code,true);
            return FoundRow;
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="Code">关键字</param>
        /// <param name="BarCodeMode">true:条码模式 false:关键字模模式</param>
        public DataRow MerchandiseListDecode(string Code, bool BarCodeMode)
        {
            // canceled is a local that is thrown away, so a null result from this overload means
            // either no match or a dialog closed without a choice.
            bool canceled = false;
            DataRow FoundRow = MerchandiseListDecode( Code,  BarCodeMode, ref canceled);
            return FoundRow;
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="Code">关键字</param>
        /// <param name="BarCodeMode">true:条码模式 false:关键字模模式</param>
        public DataRow MerchandiseListDecode(string Code, bool BarCodeMode,ref bool canceled)
        {
            // Reset on entry so a true from an earlier call never carries over; only the
            // multi-match dialog path sets it to true.
            canceled = false;
            //商品显示名解码
            DataRow FoundRow = null;
            // An exact match on the full display name, such as "001 - 笔 [ A4 / 红 ]", wins first,
            // so picking a name from a list always resolves to that one product.
            if (!DecodeByShowName(Code, ref FoundRow))
            {
                DataRow[] FoundRows;
                string Str = Code;
                //转换'[',防止出错，因为'[xxx]'在Select中属于可选字符
                Str = Str.Replace("[", "[[]");
                // % and * are wildcards in DataColumn LIKE patterns, so each is wrapped in
                // brackets to be matched literally; for example, "50%" becomes "50[%]".
                Str = Str.Replace("%", "[%]");
                Str = Str.Replace("*", "[*]");
                // Quotes are doubled after the bracket escapes, so the escaped text can sit inside
                // a single-quoted literal in the filter.
                Str = Str.Replace("'", "''");
                // The = comparisons need only the quote escaping; the bracket escaping in Str is
                // for LIKE patterns, where brackets carry meaning.
                string QuotedCode = Code.Replace("'", "''");
                string SearchCondition = "";
                if (BarCodeMode)
                {
                    // Barcode mode needs an exact match on name, code, barcode or store code; only
                    // the mnemonic code (助记码) is matched by substring.
                    SearchCondition = "商品名称='" + QuotedCode + "' OR 商品编号='" + QuotedCode + "' OR 条形码='" + QuotedCode +
                       "' OR 店内码='" + QuotedCode + "' OR 助记码 LIKE '%" + Str + "%'";
                }
                else
                {
                    // In keyword mode, space-separated words must each match one of the five
                    // columns (AND between words). A single word needs just one column to match.
                    string[] keyWordsArray = Str.Split(new char[] { ' ' });
                    // For example, "red pen" gives two groups, one per word, joined by AND, so a
                    // row must contain both words, each in any of the five columns. An empty word
                    // from two adjacent spaces becomes LIKE '%%', which matches any value.
                    if (keyWordsArray.Length > 1)//关键字为多个
                    {
                        for (int i = 0; i < keyWordsArray.Length; i++)
                        {
                            SearchCondition += "(商品名称 LIKE '%" + keyWordsArray[i] + "%' OR 商品编号 LIKE '%" + keyWordsArray[i] + "%' OR 条形码 LIKE '%" + keyWordsArray[i] +
                                   "%' OR 店内码 LIKE '%" + keyWordsArray[i] + "%' OR 助记码 LIKE '%" + keyWordsArray[i] + "%') AND ";
                        }
                        // Removes the final " AND " (5 characters) left by the loop.
                        SearchCondition = SearchCondition.Substring(0, SearchCondition.Length - 5);
                    }
                    else
                    {
                        SearchCondition = "商品名称 LIKE '%" + Str + "%' OR 商品编号 LIKE '%" + Str + "%' OR 条形码 LIKE '%" + Str +
                   "%' OR 店内码 LIKE '%" + Str + "%' OR 助记码 LIKE '%" + Str + "%'";
                    }
                }
                // Products marked "暂不销售" are never returned by a search, just as DecodeByShowName
                // skips them.
                SearchCondition = "(" + SearchCondition + ") and 销售状态<>'暂不销售'";
                // The search runs against all rows of MerchandiseListDS, not against the filtered
                // view.
                FoundRows = MerchandiseListDS.Tables[0].Select(SearchCondition);
                if (FoundRows.Length > 0)
                {
                    // A single hit is returned directly, without asking the user to choose.
                    if (FoundRows.Length == 1)
                    {
                        FoundRow = FoundRows[0];
                    }
                    else
                    {
                        // When several rows match, the user chooses in a dialog. The choice is
                        // read back from MerchandiseListSelectedRow, and null is reported as
                        // canceled.
                        DataSet ds = MerchandiseListDS.Clone();
                        for (int i = 0; i < FoundRows.Length; i++)
                        {
                            ds.Tables[0].ImportRow(FoundRows[i]);
                        }
                        // The dialog gets a copy holding only the matched rows, so the master
                        // table is not changed by what the dialog shows.
                        MerchandiseListSelectedRow = null;
                        FormChooseMerchandiseInMultiCode sp = new FormChooseMerchandiseInMultiCode(this, ds);
                        // ShowDialog blocks until the form closes, so this method must run on a
                        // thread that can show a modal dialog.
                        sp.ShowDialog();
                        FoundRow = MerchandiseListSelectedRow;
                        if (FoundRow == null)
                        {
                            canceled = true;
                        }
                    }
                }
            }
            // No match at all returns null with canceled left false, which lets callers tell an
            // empty search from a cancelled choice.
            return FoundRow;
        }

        /// <summary>
        /// 通过商品显示名称找商品
        /// </summary>
        /// <param name="Code">Code</param>
        /// <param name="FoundRow">找到的商品行</param>
        /// <returns>true/false</returns>
        private bool DecodeByShowName(string Code, ref DataRow FoundRow)
        {
            // Scans rows in table order and stops at the first one whose built display name equals
            // Code; rows marked 暂不销售 are skipped before any name is built.
            bool FoundRowflag = false;
            // When no table is loaded the method returns false without touching FoundRow.
            if (MerchandiseListDS.Tables.Count > 0)
            {
                for (int j = 0; j < MerchandiseListDS.Tables[0].Rows.Count; j++)
                {
                    if (!MerchandiseListDS.Tables[0].Rows[j]["销售状态"].ToString().Equals("暂不销售"))
                    {
                        string merchandiseName = MerchandiseListDS.Tables[0].Rows[j]["商品名称"].ToString();
                        string merchandiseID = MerchandiseListDS.Tables[0].Rows[j]["商品编号"].ToString();
                        string merchandiseSpecification = MerchandiseListDS.Tables[0].Rows[j]["规格"].ToString();
                        string merchandiseModel = MerchandiseListDS.Tables[0].Rows[j]["型号"].ToString();
                        string merchandiseSize = MerchandiseListDS.Tables[0].Rows[j]["尺码"].ToString();
                        string merchandiseColor = MerchandiseListDS.Tables[0].Rows[j]["颜色"].ToString();
                        string merchandiseBand = MerchandiseListDS.Tables[0].Rows[j]["品牌"].ToString();
                        string merchandiseVendor = MerchandiseListDS.Tables[0].Rows[j]["厂商"].ToString();
                        // The same display-name rules as GetMerchandiseShowName in "全部" mode; the
                        // comparison is trimmed and case-free.
                        string merchandiseShowName = GetMerchandiseShowName(merchandiseID, merchandiseName, merchandiseSpecification, merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor);
                        // For example, a row with code "001", name "笔", 规格 "A4" and 颜色 "红" builds
                        // "001 - 笔 [ A4 / 红 ]", and an input of " 001 - 笔 [ a4 / 红 ] " also
                        // matches after trimming and upper-casing.
                        if (merchandiseShowName.Trim().ToUpper() == Code.Trim().ToUpper())
                        {
                            FoundRow = MerchandiseListDS.Tables[0].Rows[j];
                            FoundRowflag = true;
                            break;
                        }
                    }
                }
            }
            return FoundRowflag;
        }
        /// <summary>
        /// 获得商品信息
        /// </summary>
        /// <param name="merchandiseID">商品ID</param>
        /// <returns>找到的行</returns>
        public DataRow GetMerchandiseInfo(string merchandiseID)
        {
            DataRow FoundRow = null;
            DataRow[] FoundRows;
            string str = "";
            //按编号查找
            str = "商品内码='" + merchandiseID + "'";
            // The first matching row is returned, or null when the ID is not in the master table.
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            if (FoundRows.Length > 0)
            {
                FoundRow = FoundRows[0];
            }
            return FoundRow;
        }
        /// <summary>
        /// 获得商品跟踪价格
        /// </summary>
        /// <param name="merchandiseID">商品ID</param>
        /// <returns>商品价格</returns>
        public decimal GetMerchandiseTrackPrice(string merchandiseID,string customer,ref string ErrorMessage)
        {
            // Price stays 0 when the call throws, so a failed lookup and a real price of 0 look
            // the same to the caller apart from ErrorMessage.
            decimal Price = 0;
            try
            {
                //webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                //构造webservice服务器地址
                string url = MyWebService.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The value comes straight from the service for this product and customer; nothing
                // is read from or written to the cached tables.
                Price = MyWebService.GetMerchandiseTrackPrice(this.UserInfoString, merchandiseID,customer, ref ErrorMessage);
            }
            catch (Exception myException)
            {
                // Here the error code comes first and the full exception text follows, stack trace
                // included, instead of only the exception's Message.
                ErrorMessage += "错误代码：200812011823。加载跟踪价格信息失败。\n" + myException.ToString();

            }
            return Price;
        }
        /// <summary>
        /// 获得商品零售价
        /// </summary>
        /// <param name="merchandiseID">商品ID</param>
        /// <returns>零售价</returns>
        public decimal GetPrice(string merchandiseID)
        {
            // Stays 0 when the stored 零售价 text fails ClassData.IsValidNumber, so an empty price
            // reads as 0.
            decimal Price = 0;
            DataRow[] FoundRows;
            string str = "";
            //按编号查找
            str = "商品内码='" + merchandiseID + "'";
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            // Precondition: the ID must exist in MerchandiseListDS. An empty result makes
            // FoundRows[0] throw.
            string stringtemp = FoundRows[0]["零售价"].ToString();
            // The value is parsed only when ClassData.IsValidNumber accepts it; otherwise the
            // price stays 0.
            if (ClassData.IsValidNumber(stringtemp))
            {
                // decimal.Parse uses the current culture, so the stored text is read in that
                // culture's number format once IsValidNumber has accepted it.
                Price = decimal.Parse(stringtemp);
            }
            return Price;
        }
        /// <summary>
        /// 获取商品积分比率
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <returns>积分比率</returns>
        public decimal GetIntegralRate(string merchandiseID)
        {
            decimal IntegralRate = 0.0m;
            DataRow[] FoundRows;
            string str = "";
            //按编号查找
            str = "商品内码='" + merchandiseID + "'";
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            // Unlike GetPrice, an ID that is not cached is handled here and yields 0 instead of an
            // exception.
            if (FoundRows.Length > 0)
            {
                string stringtemp = FoundRows[0]["积分比率"].ToString();
                if (ClassData.IsValidNumber(stringtemp))
                {
                    IntegralRate = decimal.Parse(stringtemp);
                }
            }
            return IntegralRate;            
        }
        /// <summary>
        /// 获得商品零售价和最低售价
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <param name="Price">商品价格</param>
        /// <param name="MinPrice">商品最低售价</param>
        public void GetPrice(string merchandiseID, ref decimal Price, ref decimal MinPrice)
        {
            // Both outputs are reset to 0 first, so a field that fails IsValidNumber reads as 0
            // rather than the caller's old value.
            Price = 0;
            MinPrice = 0;
            DataRow[] FoundRows;
            string str = "";
            //按编号查找
            str = "商品内码='" + merchandiseID + "'";
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            // Same precondition as the single-price overload: the ID must exist in the list.
            string stringtemp = FoundRows[0]["零售价"].ToString();
            if (ClassData.IsValidNumber(stringtemp))
            {
                Price = decimal.Parse(stringtemp);
            }
            // stringtemp is reused for 最低售价, and each field is validated on its own, so one bad
            // field does not block the other.
            stringtemp = FoundRows[0]["最低售价"].ToString();
            if (ClassData.IsValidNumber(stringtemp))
            {
                MinPrice = decimal.Parse(stringtemp);
            }
        }

        /// <summary>
        /// REFCost is not reset first, so when 参考进价 is not a valid number the caller's value is
        /// kept, while Price and MinPrice fall back to 0.
        /// </summary>
        public void GetPrice(string merchandiseID, ref decimal REFCost, ref decimal Price, ref decimal MinPrice)
        {
            Price = 0;
            MinPrice = 0;
            DataRow[] FoundRows;
            string str = "";
            //按编号查找
            str = "商品内码='" + merchandiseID + "'";
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            // All three fields come from the same first matching row, read in the order 参考进价, 零售价,
            // 最低售价.
            string stringtemp = FoundRows[0]["参考进价"].ToString();
            if (ClassData.IsValidNumber(stringtemp))
            {
                REFCost = decimal.Parse(stringtemp);
            }
            stringtemp = FoundRows[0]["零售价"].ToString();
            if (ClassData.IsValidNumber(stringtemp))
            {
                Price = decimal.Parse(stringtemp);
            }
            stringtemp = FoundRows[0]["最低售价"].ToString();
            if (ClassData.IsValidNumber(stringtemp))
            {
                MinPrice = decimal.Parse(stringtemp);
            }
        }
        /// <summary>
        /// 通过过滤条件获得商品列表
        /// </summary>
        /// <param name="State">状态(是/否)</param>
        /// <param name="KeyWord">关键字</param>
        public void GetMerchandiseListDSByFilter(string State, string KeyWord)
        {
            //转换'[',防止出错，因为'[xxx]'在Select中属于可选字符
            KeyWord = KeyWord.Replace("[", "[[]");
            KeyWord = KeyWord.Replace("%", "[%]");
            KeyWord = KeyWord.Replace("*", "[*]");
            KeyWord = KeyWord.Replace("'", "''");
            DataRow[] FoundRows;
            // State is matched with LIKE, so "%" covers both states. KeyWord is searched as a
            // substring across every text column, including category and notes.
            string str = "是否正在经营 LIKE '" + State + "' AND (商品名称 LIKE '%" + KeyWord + "%' OR 商品类别 LIKE '%" + KeyWord +     
                "%' OR 计量单位 LIKE '%" + KeyWord + "%' OR 商品编号 LIKE '%" + KeyWord + "%' OR 规格 LIKE '%" + KeyWord +  
                "%' OR 型号 LIKE '%" + KeyWord + "%' OR 尺码 LIKE '%" + KeyWord   
                + "%' OR 颜色 LIKE '%" + KeyWord + "%' OR 品牌 LIKE '%" + KeyWord + "%' OR 厂商 LIKE '%" + KeyWord + "%' OR 条形码 LIKE '%" + KeyWord  
                + "%' OR 店内码 LIKE '%" + KeyWord + "%' OR 助记码 LIKE '%" + KeyWord + "%' OR 说明 LIKE '%" + KeyWord + "%')";

            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            // The field is replaced by a new clone, so any code still holding the old DataSet
            // object keeps seeing the old, cleared data.
            this.MerchandiseListDSByFilter.Clear();
            this.MerchandiseListDSByFilter = this.MerchandiseListDS.Clone();
            for (int j = 0; j < FoundRows.Length; j++)
            {
                // ImportRow copies each found row with its values into the clone, so the view's
                // rows are separate objects from the master rows; this is why other methods write
                // both tables when they change a product.
                this.MerchandiseListDSByFilter.Tables[0].ImportRow(FoundRows[j]);
            }
            // 序号 exists only in the filtered copy, numbered 1..n in the order Select returned.
            this.MerchandiseListDSByFilter.Tables[0].Columns.Add("序号", Type.GetType("System.Int32"));
            // Numbering and the 规格 rewrite happen in one pass. The rewrite replaces the copied 规格
            // with the joined text, so the view no longer holds the raw 规格 value, which
            // UpdateMerchandiseInfoByDS restores from the master table before saving.
            for (int j = 0; j < FoundRows.Length; j++)
            {
                //为序号列赋值
                MerchandiseListDSByFilter.Tables[0].Rows[j]["序号"] = j + 1;
                string sp_caraCompony = MerchandiseListDSByFilter.Tables[0].Rows[j]["规格"].ToString();
                string sp_caraModel = MerchandiseListDSByFilter.Tables[0].Rows[j]["型号"].ToString();
                string sp_caraSize = MerchandiseListDSByFilter.Tables[0].Rows[j]["尺码"].ToString();
                string sp_caraColor = MerchandiseListDSByFilter.Tables[0].Rows[j]["颜色"].ToString();
                string sp_caraBrand = MerchandiseListDSByFilter.Tables[0].Rows[j]["品牌"].ToString();
                string sp_manufacturer = MerchandiseListDSByFilter.Tables[0].Rows[j]["厂商"].ToString();
                string stringtemp = "";
                if (sp_caraCompony != "")
                {
                    stringtemp += sp_caraCompony + " / ";
                }
                if (sp_caraModel != "")
                {
                    stringtemp += sp_caraModel + " / ";
                }
                if (sp_caraSize != "")
                {
                    stringtemp += sp_caraSize + " / ";
                }
                if (sp_caraColor != "")
                {
                    stringtemp += sp_caraColor + " / ";
                }
                if (sp_caraBrand != "")
                {
                    stringtemp += sp_caraBrand + " / ";
                }
                if (sp_manufacturer != "")
                {
                    stringtemp += sp_manufacturer + " / ";
                }
                if (stringtemp != "")
                {
                    stringtemp = stringtemp.Substring(0, stringtemp.Length - 3);
                    MerchandiseListDSByFilter.Tables[0].Rows[j]["规格"] = stringtemp;
                }
            }
            // Kept equal to the number of imported rows; other methods loop up to this count
            // instead of Rows.Count.
            MerchandiseListRowCountByFilter = FoundRows.Length;
        }
        /// <summary>
        /// 禁用商品基本信息(商品编号变为空)
        /// </summary>
        /// <param name="ShortName">商品名称</param>
        /// <param name="MerchandiseCode">商品编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListDisable(string ShortName, string MerchandiseCode, ref string ErrorMessage)
        {
            // Finish stays false when the name is not cached, when the server refuses the state
            // change, or when the call throws.
            bool Finish = false;
            bool Found = false;
            bool childMerchandise = false;
            int i;
            //查询是否有该商品
            for (i = 0; i < this.MerchandiseListRowCount; i++)
            {
                // The product is found by name only, so with duplicate names the first row is the
                // one disabled locally, while the server call also gets the code.
                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == ShortName.ToUpper())
                {
                    // A 主子类别 of "子" sets childMerchandise, which goes to the server as its own
                    // argument next to the fixed category and state.
                    if (this.MerchandiseListDS.Tables[0].Rows[i]["主子类别"].ToString() == "子")
                        childMerchandise = true;
                    Found = true;
                    break;
                }
            }
            if (Found)//存在则删除
            {
                try
                {
                    string MerchandiseCodeNotUse = "";
                    //webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    // A disabled product is sent to the "已淘汰商品" category with state "否". Locally
                    // its code is then blanked, which is why later lookups by name plus code no
                    // longer find it under its old code.
                    if (MyWebService.UpdateMerchandiseState(UserInfoString, ShortName, MerchandiseCode, "已淘汰商品", childMerchandise, "否", ref ErrorMessage))
                    {
                        // Only the master row changes; the filtered view keeps its copy, with its
                        // old code and state, until the view is rebuilt.
                        MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"] = "否";
                        MerchandiseListDS.Tables[0].Rows[i]["商品编号"] = MerchandiseCodeNotUse;
                        Finish = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0505252132。更新商品基本信息失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException.Message;
                    ErrorMessage += "错误代码：0505252133。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0505252134。该商品基本信息不存在。\n";
            }
            return Finish;
        }
        /// <summary>
        /// 激活商品基本信息
        /// </summary>
        /// <param name="MerchandiseName">商品名称</param>
        /// <param name="MerchandiseCode">商品编号</param>
        /// <param name="Category">商品类别(要修改)</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool MerchandiseListEnable(string MerchandiseName, string MerchandiseCode, string Category, ref string ErrorMessage)
        {
            // Wraps MerchandiseEnable only to add its own error code on failure.
            bool Finish = true;
            if (!MerchandiseEnable(MerchandiseName, MerchandiseCode, Category, ref ErrorMessage))
            {
                ErrorMessage += "错误代码：0512041343。激活商品基本信息失败。\n";
                Finish = false;
            }
            return Finish;
        }
        private bool MerchandiseEnable(string MerchandiseName, string MerchandiseCode, string Category, ref string ErrorMessage)
        {
            bool Finished = false;
            bool Found = false;
            bool childMerchandise = false;
            // i starts at 0 and, after the search loop's break, indexes the matched row used by
            // the updates below.
            int i = 0;
            //查询是否有该商品名称
            for (i = 0; i < this.MerchandiseListRowCount; i++)
            {
                // Name and code are matched upper-cased, and the row's current 是否正在经营 value is not
                // checked, so a product already in operation with this name and code is found too.
                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper() &&
                    this.MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found)//存在则激活
            {
                try
                {
                    //webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    // The chosen Category goes to the server with state "是"; the local row takes
                    // the same values only after the server returns true.
                    if (MyWebService.UpdateMerchandiseState(UserInfoString, MerchandiseName, MerchandiseCode, Category, childMerchandise, "是", ref ErrorMessage))
                    {
                        MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"] = "是";
                        MerchandiseListDS.Tables[0].Rows[i]["商品编号"] = MerchandiseCode;
                        MerchandiseListDS.Tables[0].Rows[i]["商品类别"] = Category;
                        // childMerchandise is never set to true in this method, so an enabled
                        // product is always added to the filtered view.
                        if (!childMerchandise)
                        {
                            // Copies the fields one by one, including 是否为赠品, 抵扣积分 and 总库存数量. The
                            // row is appended at the end rather than inserted in name order.
                            DataRow MerchandiseRowByFilter = MerchandiseListDSByFilter.Tables[0].NewRow();
                            MerchandiseRowByFilter["用户编号"] = MerchandiseListDS.Tables[0].Rows[i]["用户编号"];
                            MerchandiseRowByFilter["商品名称"] = MerchandiseListDS.Tables[0].Rows[i]["商品名称"];
                            MerchandiseRowByFilter["商品编号"] = MerchandiseListDS.Tables[0].Rows[i]["商品编号"];
                            MerchandiseRowByFilter["商品类别"] = MerchandiseListDS.Tables[0].Rows[i]["商品类别"];
                            MerchandiseRowByFilter["计量单位"] = MerchandiseListDS.Tables[0].Rows[i]["计量单位"];
                            MerchandiseRowByFilter["尺码"] = MerchandiseListDS.Tables[0].Rows[i]["尺码"];
                            MerchandiseRowByFilter["颜色"] = MerchandiseListDS.Tables[0].Rows[i]["颜色"];
                            MerchandiseRowByFilter["规格"] = MerchandiseListDS.Tables[0].Rows[i]["规格"];
                            MerchandiseRowByFilter["型号"] = MerchandiseListDS.Tables[0].Rows[i]["型号"];
                            MerchandiseRowByFilter["厂商"] = MerchandiseListDS.Tables[0].Rows[i]["厂商"];
                            MerchandiseRowByFilter["品牌"] = MerchandiseListDS.Tables[0].Rows[i]["品牌"];
                            MerchandiseRowByFilter["可拆"] = MerchandiseListDS.Tables[0].Rows[i]["可拆"];
                            MerchandiseRowByFilter["主子类别"] = MerchandiseListDS.Tables[0].Rows[i]["主子类别"];
                            MerchandiseRowByFilter["参考进价"] = MerchandiseListDS.Tables[0].Rows[i]["参考进价"];
                            MerchandiseRowByFilter["零售价"] = MerchandiseListDS.Tables[0].Rows[i]["零售价"];
                            MerchandiseRowByFilter["最低售价"] = MerchandiseListDS.Tables[0].Rows[i]["最低售价"];
                            MerchandiseRowByFilter["条形码"] = MerchandiseListDS.Tables[0].Rows[i]["条形码"];
                            MerchandiseRowByFilter["店内码"] = MerchandiseListDS.Tables[0].Rows[i]["店内码"];
                            MerchandiseRowByFilter["助记码"] = MerchandiseListDS.Tables[0].Rows[i]["助记码"];
                            MerchandiseRowByFilter["说明"] = MerchandiseListDS.Tables[0].Rows[i]["说明"];
                            MerchandiseRowByFilter["是否正在经营"] = MerchandiseListDS.Tables[0].Rows[i]["是否正在经营"];
                            MerchandiseRowByFilter["是否积分"] = MerchandiseListDS.Tables[0].Rows[i]["是否积分"];
                            MerchandiseRowByFilter["积分单价"] = MerchandiseListDS.Tables[0].Rows[i]["积分单价"];
                            MerchandiseRowByFilter["是否为赠品"] = MerchandiseListDS.Tables[0].Rows[i]["是否为赠品"];
                            MerchandiseRowByFilter["抵扣积分"] = MerchandiseListDS.Tables[0].Rows[i]["抵扣积分"];
                            MerchandiseRowByFilter["是否预警库存数量"] = MerchandiseListDS.Tables[0].Rows[i]["是否预警库存数量"];
                            MerchandiseRowByFilter["预警数量"] = MerchandiseListDS.Tables[0].Rows[i]["预警数量"];
                            MerchandiseRowByFilter["总库存数量"] = MerchandiseListDS.Tables[0].Rows[i]["总库存数量"];
                            MerchandiseRowByFilter["是否管理序列号"] = MerchandiseListDS.Tables[0].Rows[i]["是否管理序列号"];
                            //插入行
                            MerchandiseListDSByFilter.Tables[0].Rows.Add(MerchandiseRowByFilter);
                            // Only the filtered count changes, because the product's row already
                            // existed in MerchandiseListDS and is only updated there.
                            MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                        }
                        Finished = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0505252227。更新商品基本信息失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException.Message;
                    ErrorMessage += "错误代码：0505252228。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0505252229。该商品基本信息不存在。\n";
            }
            return Finished;
        }
        /// <summary>
        /// 通过类别获得商品列表
        /// </summary>
        /// <param name="State">状态(是/否)</param>
        /// <param name="Category">类别</param>
        public void GetMerchandiseListDSByCategory(string State, string Category)
        {
            DataRow[] FoundRows;
            string str = "";
            // "%" stands for all categories, so only the State filter applies.
            if (Category == "%")
            {
                // For example, State "是" with Category "%" gives the filter 是否正在经营 LIKE '是', which
                // selects every product in operation.
                str = "是否正在经营 LIKE '" + State + "'" ;
            }
            else
            {
                // Both values go into LIKE patterns as given, so a category text containing % or *
                // acts as a pattern rather than literal text.
                str = "是否正在经营 LIKE '" + State + "' AND 商品类别 LIKE '" + Category + "'" ;
            }
            // Sorted by name, then code, which keeps the order MerchandiseListAdd relies on when
            // it inserts new rows by name.
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str, "商品名称 asc,商品编号 asc");
            this.MerchandiseListDSByFilter.Clear();
            this.MerchandiseListDSByFilter = this.MerchandiseListDS.Clone();
            for (int j = 0; j < FoundRows.Length; j++)
            {
                this.MerchandiseListDSByFilter.Tables[0].ImportRow(FoundRows[j]);
            }
            // The count is set before the formatting loop, which uses it as its bound.
            MerchandiseListRowCountByFilter = FoundRows.Length;
            for (int j = 0; j < MerchandiseListRowCountByFilter; j++)
            {
                //获得商品规格
                string sp_caraCompony = MerchandiseListDSByFilter.Tables[0].Rows[j]["规格"].ToString();
                string sp_caraModel = MerchandiseListDSByFilter.Tables[0].Rows[j]["型号"].ToString();
                string sp_caraSize = MerchandiseListDSByFilter.Tables[0].Rows[j]["尺码"].ToString();
                string sp_caraColor = MerchandiseListDSByFilter.Tables[0].Rows[j]["颜色"].ToString();
                string sp_caraBrand = MerchandiseListDSByFilter.Tables[0].Rows[j]["品牌"].ToString();
                string sp_manufacturer = MerchandiseListDSByFilter.Tables[0].Rows[j]["厂商"].ToString();
                string stringtemp = "";
                if (sp_caraCompony != "")
                {
                    stringtemp += sp_caraCompony + " / ";
                }
                if (sp_caraModel != "")
                {
                    stringtemp += sp_caraModel + " / ";
                }
                if (sp_caraSize != "")
                {
                    stringtemp += sp_caraSize + " / ";
                }
                if (sp_caraColor != "")
                {
                    stringtemp += sp_caraColor + " / ";
                }
                if (sp_caraBrand != "")
                {
                    stringtemp += sp_caraBrand + " / ";
                }
                if (sp_manufacturer != "")
                {
                    stringtemp += sp_manufacturer + " / ";
                }
                if (stringtemp != "")
                {
                    stringtemp = stringtemp.Substring(0, stringtemp.Length - 3);
                    MerchandiseListDSByFilter.Tables[0].Rows[j]["规格"] = stringtemp;
                }
            }
        }
        /// <summary>
        /// 通过类别获得商品列表
        /// </summary>
        /// <param name="State">状态(是/否)</param>
        /// <param name="Category">类别</param>
        public void GetMerchandiseListDSByCategory(string State, string Category, ref System.Data.DataSet DS)
        {
            DataRow[] FoundRows;
            // With Category "%" this LIKE matches any category text, so the all-categories case
            // needs no separate branch in this overload.
            string str = "是否正在经营 LIKE '" + State + "' AND 商品类别 LIKE '" + Category + "'";
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            // Clearing DS first empties the DataSet object the caller passed in before DS is
            // pointed at the new clone, so any other reference to that object sees it empty.
            DS.Clear();
            // DS is reassigned through ref, so the caller's variable ends up pointing at the new
            // clone. Unlike the other overload, no sort and no combined 规格 text are applied.
            DS = this.MerchandiseListDS.Clone();
            for (int j = 0; j < FoundRows.Length; j++)
            {
                DS.Tables[0].ImportRow(FoundRows[j]);
            }
        }
        /// <summary>
        /// 设置用户数据源信息
        /// </summary>
        /// <param name="UIS">用户数据源信息</param>
        public void SetUserInfoString(string UIS)
        {
            // Takes effect with the next call; loaded tables and cache flags are not reset, so
            // lists loaded for the previous user stay cached until something reloads them.
            UserInfoString = UIS;
        }
        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="SA">服务器地址</param>
        public void SetServerAddress(string SA)
        {
            // The new address is used the next time a web call rebuilds its proxy URL; the caches
            // are kept as they are.
            ServerAddress = SA;
        }
        /// <summary>
        /// 检查商品是否可以被删除
        /// </summary>
        /// <param name="MerchandiseName">商品名称</param>
        /// <param name="MerchandiseCode">商品编号</param>
        /// <returns>true/false</returns>
        public bool MerchandiseCanBeDeleted(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            //定义函数返回值
            bool Result = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                //构造Webservice服务器地址
                string url = MyWebService.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The cached list is not consulted; name and code go to the server exactly as
                // given, without trimming or case changes.
                Result = MyWebService.MerchandiseCanBeDeleted(UserInfoString, MerchandiseName, MerchandiseCode, ref ErrorMessage);
                // The service reports problems through ErrorMessage, so a non-empty message counts
                // as a failure even when it returns true.
                if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0508011036。检查商品库存数量失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0508011037。检查商品库存数量失败。\n";
            }
            // When the call throws, Result stays false, so a lost connection reads as "cannot
            // delete" apart from the text in ErrorMessage.
            return Result;
        }

        /// <summary>
        /// 检查商品是否可以被删除
        /// </summary>
        /// <param name="merchandiseID">商品ID</param>
        /// <returns>true/false</returns>
        public bool MerchandiseCanBeDeleted(string merchandiseID, ref string ErrorMessage)
        {
            //定义函数返回值
            bool Result = false;
            string merchandiseName = "";
            string merchandiseCode = "";
            // No break here, so if IDs repeat, the last matching row supplies the name and code.
            // An unknown ID sends empty strings to the server.
            for (int n = 0; n < this.MerchandiseListRowCount; n++)
            {
                // This ID comparison is exact and case-sensitive, unlike the upper-cased ID
                // comparisons in most other methods of this class.
                if (this.MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString() == merchandiseID)
                {
                    merchandiseName = this.MerchandiseListDS.Tables[0].Rows[n]["商品名称"].ToString();
                    merchandiseCode = this.MerchandiseListDS.Tables[0].Rows[n]["商品编号"].ToString();
                }
            }
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                //构造Webservice服务器地址
                string url = MyWebService.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                Result = MyWebService.MerchandiseCanBeDeleted(UserInfoString, merchandiseName, merchandiseCode, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0712091205。检查商品库存数量失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0712091206。检查商品库存数量失败。\n";
            }
            return Result;
        }
        public string GetMerchandiseState(string merchandiseName, string merchandiseCode, ref string ErrorMessage)
        {
            // Returns "" when the call throws; otherwise whatever state text the service sends
            // back for this name and code, with a failure code appended if the service wrote an
            // error.
            string merchandiseState = "";
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                //构造Webservice服务器地址
                string url = MyWebService.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                merchandiseState = MyWebService.GetMerchandiseState(UserInfoString, merchandiseName, merchandiseCode, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0712101540。检查商品名称是否重复失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0712101541。检查商品名称是否重复失败。\n";
            }
            return merchandiseState;
        }
        public string GetMerchandiseID(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            // Reads only the cache and returns "" when no row matches the name and code, both
            // compared upper-cased without trimming; ErrorMessage is not written here.
            string MerchandiseID = "";
            for (int n = 0; n < this.MerchandiseListRowCount; n++)
            {
                if (this.MerchandiseListDS.Tables[0].Rows[n]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper() &&
                this.MerchandiseListDS.Tables[0].Rows[n]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper())
                {
                    MerchandiseID = this.MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString();
                    break;
                }
            }
            return MerchandiseID;
        }
        /// <summary>
        /// 获取商品类别
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <returns>商品类别</returns>
        public string GetMerchandiseCategoryCode(string merchandiseID)
        {
            // Returns the 商品类别 value of the first row whose 商品内码 matches case-free, or "" when
            // none does; UpdateMerchandiseCategoryInDS and ActiveMerchandiseInfo write category
            // codes into that column.
            string CategoryCode = "";
            for (int n = 0; n < this.MerchandiseListRowCount; n++)
            {
                if (this.MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    CategoryCode = this.MerchandiseListDS.Tables[0].Rows[n]["商品类别"].ToString();
                    break;
                }
            }
            return CategoryCode;
        }
        public string GetMerchandiseCategoryCode(string merchandiseName, string merchandiseCode)
        {
            // Same lookup keyed by name and code, both compared upper-cased and untrimmed; the
            // first match wins.
            string CategoryCode = "";
            for (int n = 0; n < this.MerchandiseListRowCount; n++)
            {
                if (this.MerchandiseListDS.Tables[0].Rows[n]["商品名称"].ToString().ToUpper() == merchandiseName.ToUpper() &&
                    this.MerchandiseListDS.Tables[0].Rows[n]["商品编号"].ToString().ToUpper() == merchandiseCode.ToUpper())
                {
                    CategoryCode = this.MerchandiseListDS.Tables[0].Rows[n]["商品类别"].ToString();
                    break;
                }
            }
            return CategoryCode;
        }

        /// <summary>
        /// 装载商品类别信息
        /// </summary>
        /// <returns>true/false</returns>
        public bool CategoryListLoad(ref string ErrorMessage)
        {
            bool Finish = false;
            if (loadingCategoryList)
            {
                // A caller arriving while another load runs waits in GetCategoryLoadState and gets
                // that load's result instead of starting a second request.
                Finish = GetCategoryLoadState(ref ErrorMessage);
            }
            else
            {
                // Set twice, both here and below, so the flag is already up during the cache
                // check; other callers then wait in GetCategoryLoadState.
                loadingCategoryList = true;
                if (CategoryListLoaded)
                {
                    // A cached list is reused with no check on its age; RenameCategory,
                    // MoveCategory and CombinationCategory clear CategoryListLoaded before calling
                    // this method so that it fetches again.
                    Finish = true;
                }
                else
                {
                    loadingCategoryList = true;
                    try
                    {
                        //定义webservice对象
                        WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                        string url = MyWebService.Url;
                        //构造webservice服务器地址
                        ClassData.SetUrl(ref url, ServerAddress);
                        MyWebService.Url = url;
                        MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                        // Table and count are emptied together before the request, so after a
                        // throw both read as empty and lookups bounded by CategoryListRowCount
                        // find nothing.
                        CategoryListDS.Clear();
                        CategoryListRowCount = 0;
                        CategoryListDS.Merge(MyWebService.GetMerchandiseCategory(UserInfoString, ref ErrorMessage));
                        if (ErrorMessage == "")
                        {
                            CategoryListRowCount = this.CategoryListDS.Tables[0].Rows.Count;
                            CategoryListLoaded = true;
                            Finish = true;
                        }
                        else
                        {
                            CategoryListLoaded = false;
                            ErrorMessage += "错误代码：0503111644。装载商品类别列表失败。\n";
                        }
                    }
                    catch (Exception myException)
                    {
                        CategoryListLoaded = false;
                        ErrorMessage += myException.Message;
                        ErrorMessage += "错误代码：0503111645。装载商品类别列表失败。\n";
                    }
                }
                // Reset on every path, so waiting callers always see the load finish within their
                // 180-second window.
                loadingCategoryList = false;
            }
            return Finish;
        }
        private bool GetCategoryLoadState(ref string ErrorMessage)
        {
            bool Finished = false;
            // Same wait rule as GetMerchandiseLoadState: 180 checks, one second apart.
            for (int n = 0; n < 180; n++)
            {
                // As in the product wait, each round sleeps before it checks, so the caller blocks
                // for at least one second even if the other load has already finished.
                Thread.Sleep(1000);
                if (!loadingCategoryList)
                {
                    if (!(CategoryListLoaded))
                    {
                        break;
                    }
                    else
                    {
                        Finished = true;
                        break;
                    }
                }
            }
            if (!Finished)
            {
                // Appended on failure and on timeout alike; the other load's own error text went
                // to its caller's string.
                ErrorMessage += "错误代码：0803061012。装载商品分类信息失败。\n";
            }
            return Finished;
        }
        /// <summary>
        /// 从本地数据源装载商品类别信息
        /// </summary>
        /// <param name="localConnectionString">本地数据源字符串</param>
        /// <returns>true/false</returns>
        public bool CategoryListLoad(string localConnectionString, ref string ErrorMessage)
        {
            bool Finish = false;
            // The cache flag is shared with the network load, so a list already loaded from the
            // web service is returned here unchanged, and the same holds the other way round.
            if (CategoryListLoaded)
            {
                Finish = true;
            }
            else
            {
                try
                {
                    ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                    System.Data.OleDb.OleDbConnection objConnection = new System.Data.OleDb.OleDbConnection(localConnectionString);
                    // Rows come back ordered by 分类全称, so a parent's full name sorts before its
                    // children's names that extend it, such as "A" before "A - B".
                    System.Data.OleDb.OleDbDataAdapter objCommand = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM 商品类别信息 WHERE 用户编号 = ? order by 分类全称", objConnection);
                    // The user ID is the only parameter and is bound to the single ? marker by
                    // position.
                    objCommand.SelectCommand.Parameters.AddWithValue("@UserID", "" + UserInfo.UserID);
                    CategoryListDS.Clear();
                    CategoryListRowCount = 0;
                    objCommand.Fill(CategoryListDS);
                    CategoryListRowCount = this.CategoryListDS.Tables[0].Rows.Count;
                    Finish = true;
                    CategoryListLoaded = true;
                }
                catch (System.Data.OleDb.OleDbException myException)
                {
                    for (int i = 0; i < myException.Errors.Count; i++)
                    {
                        ErrorMessage += "Index #" + i + "\n" +
                            "Message: " + myException.Errors[i].Message + "\n" + "Source: " + myException.Errors[i].Source + "\n";
                    }
                    // This catch sets MerchandiseListLoaded to false, not CategoryListLoaded.
                    MerchandiseListLoaded = false;
                    ErrorMessage += "错误代码：0706261835。本地数据库操作失败。\n";
                }
            }
            return Finish;
        }
        /// <summary>
        /// 增加商品类别信息
        /// </summary>
        /// <param name="Category">类别</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool CategoryListAdd(string Category, string CategoryID, string Memo, string categoryFullName, ref string ErrorMessage)
        {
            bool Finish = false;
            //获得用户信息
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The local row is added only after the server accepts the new category, which
                // keeps the cache a subset of the server.
                if (MyWebService.InsertCategory(UserInfoString, Category, CategoryID, Memo, categoryFullName, ref ErrorMessage))
                {
                    //更新本地数据库
                    DataRow CategoryRow = this.CategoryListDS.Tables[0].NewRow();
                    // The row is appended at the end of the cached table rather than placed by
                    // 分类全称, so the cached order differs from a fresh load until the next reload.
                    CategoryRow["用户编号"] = UserInfo.UserID;
                    CategoryRow["商品类别"] = Category;
                    CategoryRow["类别编号"] = CategoryID;
                    CategoryRow["说明"] = Memo;
                    CategoryRow["分类全称"] = categoryFullName;
                    //插入行
                    this.CategoryListDS.Tables[0].Rows.Add(CategoryRow);
                    // Recomputed from Rows.Count so the combo and list fillers, which loop to
                    // CategoryListRowCount, include the new category.
                    CategoryListRowCount = this.CategoryListDS.Tables[0].Rows.Count;
                    Finish = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0503111708。新增商品类别信息失败。\n";
                }
            }
            catch (Exception myException)
            {
                // Appending the exception object itself adds its full ToString text, stack trace
                // included, rather than only its Message.
                ErrorMessage += myException;
                ErrorMessage += "错误代码：0503111709。连接服务器失败。\n";
            }
            return Finish;
        }
        /// <summary>
        /// 将商品类别添加到本地的商品类别表中
        /// </summary>
        /// <param name="Category">类别</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool CategoryListAddToLocalDS(string Category, string CategoryID, string Memo, string categoryFullName, ref string ErrorMessage)
        {
            bool Finish = false;
            //获得用户信息
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            //更新本地数据库
            if (CategoryListDS.Tables.Count > 0)
            {
                // Only a loaded table receives the row; nothing is sent to the server, and Finish
                // is true either way.
                DataRow CategoryRow = this.CategoryListDS.Tables[0].NewRow();
                CategoryRow["用户编号"] = UserInfo.UserID;
                CategoryRow["商品类别"] = Category;
                CategoryRow["类别编号"] = CategoryID;
                CategoryRow["说明"] = Memo;
                CategoryRow["分类全称"] = categoryFullName;
                //插入行
                this.CategoryListDS.Tables[0].Rows.Add(CategoryRow);
                CategoryListRowCount = this.CategoryListDS.Tables[0].Rows.Count;
            }
            Finish = true;
            return Finish;
        }
        /// <summary>
        /// 将商品类装到ComboBox(要选择-没有输入)
        /// </summary>
        /// <param name="CB">ComboBox控件</param>
        public void CategoryListFillComboBox(ref ComboBox CB)
        {
            //清空
            CB.Items.Clear();
            // The placeholder takes index 0, so the category in row j of CategoryListDS appears at
            // item j + 1; callers mapping a selected index back to a row must subtract one.
            CB.BeginUpdate();
            //装载
            CB.Items.Add("- 请选择 -");
            for (int j = 0; j < this.CategoryListRowCount; j++)
            {
                string Category = this.CategoryListDS.Tables[0].Rows[j]["商品类别"].ToString();
                CB.Items.Add(Category);
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// 将商品类别装到ComboBox
        /// </summary>
        /// <param name="CB">ComboBox控件</param>
        /// <param name="FillMode">0:不选择</param>
        public void CategoryListFillComboBox(ref ComboBox CB, int FillMode)
        {
            //清空
            CB.Items.Clear();
            // Items are cleared before BeginUpdate, and categories follow in table order after
            // whatever placeholder the mode adds.
            CB.BeginUpdate();
            //装载
            switch (FillMode)
            {
                // Mode 1 adds a "please choose" placeholder, mode 2 a "type or choose"
                // placeholder, and mode 0 none. Any other value also adds no placeholder.
                case 1:
                    CB.Items.Add("- 请选择 -");
                    break;
                case 2:
                    CB.Items.Add("- 请输入或选择 -");
                    break;
                case 0:
                    break;
            }
            // Without a placeholder (mode 0 or an unknown value) row j maps to item j; with one,
            // row j maps to item j + 1.
            for (int j = 0; j < this.CategoryListRowCount; j++)
            {
                string Category = this.CategoryListDS.Tables[0].Rows[j]["商品类别"].ToString();
                CB.Items.Add(Category);
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// 将商品类装到ListBox
        /// </summary>
        /// <param name="LB">ListBox控件</param>
        public void CategoryListFillListBox(ref ListBox LB)
        {
            //清空
            LB.Items.Clear();
            // The "- 所有类别 -" entry is item 0, so list positions are shifted by one against the
            // CategoryListDS rows.
            LB.BeginUpdate();
            //装载
            LB.Items.Add("- 所有类别 -");
            for (int j = 0; j < this.CategoryListRowCount; j++)
            {
                string Category = this.CategoryListDS.Tables[0].Rows[j]["商品类别"].ToString();
                LB.Items.Add(Category);
            }
            LB.EndUpdate();
        }
        /// <summary>
        /// 删除商品类别信息
        /// </summary>
        /// <param name="Category">类别</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool CategoryListDelete(string Category, ref string ErrorMessage)
        {
            bool Finish = false;
            int i = -1;
            bool Found = false;
            //查询是否有该类别
            for (int n = 0; n < this.CategoryListRowCount; n++)
            {
                // Matched by 商品类别 text, upper-cased on both sides; the first match supplies the
                // row index.
                if (this.CategoryListDS.Tables[0].Rows[n]["商品类别"].ToString().ToUpper() == Category.ToUpper())
                {
                    i = n;
                    Found = true;
                    break;
                }
            }
            if (Found)//存在则删除
            {
                try
                {
                    //定义webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    if (MyWebService.DeleteMerchandiseCategory(UserInfoString, Category, ref ErrorMessage))
                    {
                        // Only this one row leaves the cache; DeleteCategory, by contrast, removes
                        // every cached category whose code starts with the deleted code.
                        CategoryListDS.Tables[0].Rows.RemoveAt(i);
                        CategoryListRowCount = this.CategoryListDS.Tables[0].Rows.Count;
                        Finish = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503182204。删除商品类别失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException;
                    ErrorMessage += "错误代码：0503182205。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0503182206。该商品类别不存在。\n";
            }
            return Finish;
        }
        /// <summary>
        /// 检查类别名称是否已经存在
        /// </summary>
        /// <param name="categoryName">类别</param>
        /// <returns>true/false</returns>
        public bool CategoryNameExist(string categoryName)
        {
            // Case-free exact match on 商品类别 within the cached rows; no server call is made.
            bool Found = false;
            for (int i = 0; i < this.CategoryListRowCount; i++)
            {
                if (this.CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString().ToUpper() == categoryName.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            return Found;
        }
        /// <summary>
        /// 检查类别全称是否已经存在
        /// </summary>
        /// <param name="categoryFullName">类别全称</param>
        /// <returns>true/false</returns>
        public bool CategoryFullNameExist(string categoryFullName)
        {
            // Same scan as CategoryNameExist but on 分类全称, so two categories with the same short
            // name under different parents are told apart here.
            bool Found = false;
            for (int i = 0; i < this.CategoryListRowCount; i++)
            {
                if (this.CategoryListDS.Tables[0].Rows[i]["分类全称"].ToString().ToUpper() == categoryFullName.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            return Found;
        }
        /// <summary>
        /// 获得与类别全称相关的类别编号
        /// </summary>
        /// <param name="categoryFullName">类别全称</param>
        /// <returns>CategoryCode</returns>
        public string GetCategoryCode(string categoryFullName)
        {
            // Returns "" when no row's 分类全称 matches case-free; otherwise the 类别编号 of the first
            // match.
            string CategoryCode = "";
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                if (CategoryListDS.Tables[0].Rows[i]["分类全称"].ToString().ToUpper() == categoryFullName.ToUpper())
                {
                    CategoryCode = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                    break; 
                }
            }
            return CategoryCode;
        }
        /// <summary>
        /// 更新商品类别信息
        /// </summary>
        /// <param name="Category">类别</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool CategoryListUpdate(string Category, string CategoryID, string Memo, ref string ErrorMessage)
        {
            bool Finish = false;
            bool Found = false;
            int i;
            //查询是否有该类别
            for (i = 0; i < this.CategoryListRowCount; i++)
            {
                // The category is found by its 商品类别 text, which this method never changes; only 说明
                // and 类别编号 are written, and only after the server accepts.
                if (this.CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString().ToUpper() == Category.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try
                {
                    //定义webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    if (MyWebService.UpdateCategory(UserInfoString, Category, CategoryID, Memo, ref ErrorMessage))
                    {
                        CategoryListDS.Tables[0].Rows[i]["说明"] = Memo;
                        CategoryListDS.Tables[0].Rows[i]["类别编号"] = CategoryID;
                        Finish = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503191545。更新商品类别信息失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException;
                    ErrorMessage += "错误代码：0503191546。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0503191547。该商品类别信息不存在。\n";
            }
            return Finish;
        }
        /// <summary>
        /// 转移至新的类别中
        /// </summary>
        public bool TransCategory(string OperatingCategory, string NewCategory, ref string ErrorMessage)
        {
            bool Finish = false;
            bool Found = false;
            int i;
            //查询是否有该类别
            for (i = 0; i < this.CategoryListRowCount; i++)
            {
                if (this.CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString().ToUpper() == OperatingCategory.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try
                {
                    //定义webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    // The server moves the category under its new name; locally only the row found
                    // by OperatingCategory is touched.
                    if (MyWebService.TransCategory(UserInfoString, OperatingCategory, NewCategory, ref ErrorMessage))
                    {
                        // Only the 商品类别 text of the cached category row changes. Products already
                        // in memory keep their old category value until they are reloaded.
                        CategoryListDS.Tables[0].Rows[i]["商品类别"] = NewCategory;
                        Finish = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0507300933。更新商品类别信息失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException;
                    ErrorMessage += "错误代码：0507300934。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0507300935。该商品类别信息不存在。\n";
            }
            return Finish;
        }

        /// <summary>
        /// 调价时，检查这个商品类别是否被使用
        /// </summary>
        /// <param name="Category">商品类别</param>
        /// <param name="ErrorMessage">系统错误信息</param>
        /// <returns>true/false</returns>
        public bool CategoryUsed(string Category, ref string ErrorMessage)
        {
            bool Finish = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // Finish is the service's answer itself and stays false when the call throws, so a
                // connection failure reads like "not used" apart from ErrorMessage.
                Finish = MyWebService.CategoryUsed(UserInfoString, Category, ref ErrorMessage);
            }
            catch (Exception myException)
            {
                ErrorMessage += myException;
                ErrorMessage += "错误代码：0507310955。连接服务器失败。\n";
            }
            return Finish;
        }

        /// <summary>
        /// 类别拖动
        /// </summary>
        public bool GetCategoryName(string CategoryString, ref string OldCategory, ref string NewCategory)
        {
            // Keeps the position of the last backslash. For example, "A\B\C" gives OldCategory
            // "A\B" and NewCategory "C". Without a backslash, both refs stay unchanged and the
            // method returns false.
            int i = 0;
            bool Founded = false;
            for (int j = 0; j < CategoryString.Length; j++)
            {
                if (CategoryString[j] == '\\')
                {
                    i = j;
                    Founded = true;
                }
            }
            if (Founded)
            {
                OldCategory = CategoryString.Substring(0, i);
                // The length argument Length - i - 1 covers everything after the backslash; for
                // "A\B\C", i is 3, so Substring(4, 1) gives "C" and Substring(0, 3) gives "A\B".
                NewCategory = CategoryString.Substring(i + 1, CategoryString.Length - i - 1);
            }
            return Founded;
        }
        private void DeletedMainMerchandiseInList(string merchandiseID, System.Collections.ArrayList SubMerchandiseList)
        {
            // The main product goes first, then each entry of SubMerchandiseList converted with
            // ToString; every removal goes through DeleteMerchandiseInList, which also updates the
            // counts.
            DeleteMerchandiseInList(merchandiseID);
            for (int i = 0; i < SubMerchandiseList.Count; i++)
            {
                string subID = SubMerchandiseList[i].ToString();
                DeleteMerchandiseInList(subID);
            }
        }
        private void DeleteMerchandiseInList(string merchandiseID)
        {
            // IDs are compared case-free, and only the first master row with that ID is removed.
            for (int j = 0; j < this.MerchandiseListDS.Tables[0].Rows.Count; j++)
            {
                if (MerchandiseListDS.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    MerchandiseListDS.Tables[0].Rows.RemoveAt(j);
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    SetMerchandiseSNState();
                    break;
                }
            }
            // The filtered view is searched without a table check, so it must have been built
            // before this runs.
            for (int j = 0; j < MerchandiseListDSByFilter.Tables[0].Rows.Count; j++)
            {
                if (MerchandiseListDSByFilter.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(j);
                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                }
            }
        }
        private void DisableMainMerchandiseInList(string merchandiseID, System.Collections.ArrayList SubMerchandiseList)
        {
            // Same order as DeletedMainMerchandiseInList: the main product first, then each sub
            // ID, each marked "否" in the master table and dropped from the view.
            DisableMerchandiseInList(merchandiseID);
            for (int i = 0; i < SubMerchandiseList.Count; i++)
            {
                string subID = SubMerchandiseList[i].ToString();
                DisableMerchandiseInList(subID);
            }
        }
        /// <summary>
        /// Disabling keeps the master row, marked "否", but removes it from the filtered view, which
        /// shows products that are in operation.
        /// </summary>
        private void DisableMerchandiseInList(string merchandiseID)
        {
            for (int j = 0; j < this.MerchandiseListDS.Tables[0].Rows.Count; j++)
            {
                if (MerchandiseListDS.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    MerchandiseListDS.Tables[0].Rows[j]["是否正在经营"] = "否";
                    break;
                }
            }
            for (int j = 0; j < MerchandiseListDSByFilter.Tables[0].Rows.Count; j++)
            {
                if (MerchandiseListDSByFilter.Tables[0].Rows[j]["商品内码"].ToString().ToUpper() == merchandiseID.ToUpper())
                {
                    MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(j);
                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                }
            }
        }
        /// <summary>
        /// 获得商品的参考进价
        /// </summary>
        /// <param name="merchandiseID">商主键</param>
        /// <returns>参考进价</returns>
        public decimal GetRefCost(string merchandiseID)
        {
            decimal RefCost = 0;
            DataRow[] FoundRows;
            string str = "";
            //按编号查找
            str = "商品内码='" + merchandiseID + "'";
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            // Precondition: the ID must exist in the list, or FoundRows[0] throws.
            string stringtemp = FoundRows[0]["参考进价"].ToString();
            // An empty or invalid 参考进价 gives 0 rather than an exception.
            if (ClassData.IsValidNumber(stringtemp))
            {
                RefCost = decimal.Parse(stringtemp);
            }
            return RefCost;
        }

        public string GetPicURL(string merchandiseID)
        {
            // Returns "" when the ID is not cached; otherwise the 图片位置 text of the first matching
            // row.
            string url = "";
            DataRow[] FoundRows;
            string str = "";
            //按编号查找
            str = "商品内码='" + merchandiseID + "'";
            FoundRows = this.MerchandiseListDS.Tables[0].Select(str);
            if (FoundRows.Length > 0)
                url = FoundRows[0]["图片位置"].ToString();
            return url;
        }

        //加载全部商品基本信息的单位
        public bool GetAllUnitFromMerchandiseList(ref System.Data.DataSet DS, ref string ErrorMessage)
        {
            bool Finish = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                //构造webservice服务器地址
                string url = MyWebService.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The caller's DataSet is cleared before the request, so it is empty rather than
                // stale when the request fails or throws.
                DS.Clear();
                DS.Merge(MyWebService.GetAllUnitFromMerchandiseList(UserInfoString, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    Finish = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0701100843。从商品基本信息列表中获得所有商品计量单位信息失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0701100844。连接服务器失败。\n";
            }
            return Finish;
        }
        //更新赠品状态
        public bool UpdatePresentState(string merchandiseID, string State, ref string ErrorMessage)
        {
            bool Finish = false;
            bool Found = false;
            int i;
            //查询是否有该商品(id)
            for (i = 0; i < this.MerchandiseListRowCount; i++)
            {
                // The ID is matched trimmed and case-free, and i keeps the row index after break
                // for the write below.
                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try
                {
                    //定义webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    if (MyWebService.UpdatePresentState(UserInfoString, merchandiseID, State, ref ErrorMessage))
                    {
                        // The master row is written first, then i is reused to search the filtered
                        // view, where only the first matching row is changed.
                        MerchandiseListDS.Tables[0].Rows[i]["是否为赠品"] = State;
                        if (MerchandiseListDSByFilter.Tables.Count > 0)
                        {
                            for (i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                            {
                                if (this.MerchandiseListDSByFilter.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows[i]["是否为赠品"] = State;
                                    break;
                                }
                            }
                        }
                        
                        Finish = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0703301715。更新赠品状态失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException.Message;
                    ErrorMessage += "错误代码：0703301716。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0703301717。该商品基本信息不存在。\n";
            }
            return Finish;
        }
        //更新赠品抵扣积分
        public bool UpdatePresentRequireIntegral(string merchandiseID, decimal RequireIntegral, ref string ErrorMessage)
        {
            bool Finish = false;
            bool Found = false;
            int i;
            //查询是否有该商品(id)
            for (i = 0; i < this.MerchandiseListRowCount; i++)
            {
                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try
                {
                    //定义webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    if (MyWebService.UpdatePresentRequireIntegral(UserInfoString, merchandiseID, RequireIntegral, ref ErrorMessage))
                    {
                        // Same order as UpdatePresentState: the master row at i first, then the
                        // first filtered row with that ID.
                        MerchandiseListDS.Tables[0].Rows[i]["抵扣积分"] = RequireIntegral;
                        if (MerchandiseListDSByFilter.Tables.Count > 0)
                        {
                            for (i = 0; i < MerchandiseListDSByFilter.Tables[0].Rows.Count; i++)
                            {
                                if (this.MerchandiseListDSByFilter.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                                {
                                    MerchandiseListDSByFilter.Tables[0].Rows[i]["抵扣积分"] = RequireIntegral;
                                    break;
                                }
                            }
                        }
                        
                        Finish = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0703310820。更新赠品状态失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException.Message;
                    ErrorMessage += "错误代码：0703310821。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0703310822。该商品基本信息不存在。\n";
            }
            return Finish;
        }
        public bool RenameCategory(string categoryCode, string newCategoryName, ref string errorMessage)
        {
            bool Result = false;
            bool Founded = false;
            for (int i = 0; i < CategoryListRowCount; i++)
            {
                // Found by 类别编号, case-free; the loop index is not kept, because the whole category
                // cache is reloaded after the rename.
                if (CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString().ToUpper() == categoryCode.ToUpper())
                {
                    Founded = true;
                    break;
                }
            }
            if (Founded)
            {
                try
                {
                    // The full name is worked out from the cached tree before the server call,
                    // using the parent's 分类全称; for a top-level code it is just newCategoryName.
                    string categoryFullName = GetCategoryFullName(categoryCode, newCategoryName);

                    //定义webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    if (MyWebService.RenameCategory(UserInfoString, categoryCode, newCategoryName, categoryFullName, ref errorMessage))
                    {
                        // Clearing the flag forces CategoryListLoad to fetch again. Full names of
                        // child categories depend on this category's name, so the whole tree is
                        // reloaded rather than patched.
                        CategoryListLoaded = false;
                        if (CategoryListLoad(ref errorMessage))
                        {
                            Result = true;
                        }
                        else
                        {
                            errorMessage += "错误代码：0705100923。刷新商品分类信息失败。\n";
                        }
                    }
                    else
                    {
                        errorMessage += "错误代码：0705100924。更新商品分类名称失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    errorMessage += myException;
                    errorMessage += "错误代码：0705100925。连接服务器失败。\n";
                }
            }
            else
            {
                errorMessage += "错误代码：0705100926。该商品分类信息不存在。\n";
            }
            return Result;
        }
        private string GetCategoryFullName(string categoryCode, string categoryName)
        {
            string result = "";
            // A top-level code is 4 digits, or 5 characters with the "P" prefix used for the head
            // store (see GetNewCategoryCode), so its full name is just its own name.
            if (categoryCode.Length == 4 || categoryCode.Length == 5)
            {
                result = categoryName;
            }
            else
            {
                for (int i = 0; i < CategoryListDS.Tables[0].Rows.Count; i++)
                {
                    string mainCategoryCode = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                    // The parent code is this code minus its last 4 digits. For example,
                    // "P00010003" has parent "P0001", and the full name becomes "<parent full
                    // name> - <name>". If no parent is found, the result is "".
                    if (mainCategoryCode == categoryCode.Substring(0, categoryCode.Length - 4))
                    {
                        string mainCategoryName = CategoryListDS.Tables[0].Rows[i]["分类全称"].ToString();
                        result = mainCategoryName + " - " + categoryName;
                        break;
                    }
                }
            }
            return result;
        }
        public bool DeleteCategory(string categoryCode, ref string ErrorMessage)
        {
            bool Finish = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The server delete comes first, and the cache is pruned only after it returns
                // true.
                if (MyWebService.DeleteCategory(UserInfoString, categoryCode, ref ErrorMessage))
                {
                    int n = 0;
                    // Any code that starts with categoryCode belongs to its subtree, so the
                    // category and all its descendants leave the cache. After RemoveAt, n is not
                    // advanced, because the next row slides into index n.
                    while (n < CategoryListDS.Tables[0].Rows.Count)
                    {
                        string code = CategoryListDS.Tables[0].Rows[n]["类别编号"].ToString();
                        // IndexOf == 0 is a prefix test: deleting "P0001" removes "P0001" and
                        // "P00010002" but keeps "P0002".
                        if (code.IndexOf(categoryCode) == 0)
                        {
                            CategoryListDS.Tables[0].Rows.RemoveAt(n);
                        }
                        else
                        {
                            n++;
                        }
                    }
                    // The count is recomputed once after the loop rather than after each removal,
                    // since the loop bound reads Rows.Count directly.
                    CategoryListRowCount = this.CategoryListDS.Tables[0].Rows.Count;
                    Finish = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0705111042。删除商品分类失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException;
                ErrorMessage += "错误代码：0705111043。连接服务器失败。\n";
            }
            return Finish;
        }

        public bool MoveCategory(string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string newCategoryCode, ref string errorMessage)
        {
            bool Result = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                if (MyWebService.MoveCategory(UserInfoString, sourceCategoryCode, sourceCategoryFullName, targetCategoryCode, targetCategoryFullName, ref newCategoryCode, ref errorMessage))
                {
                    // Moving or merging changes category codes and the categories products belong
                    // to, so both the category list and the product list are reloaded. The product
                    // list is reloaded with state "是".
                    CategoryListLoaded = false;
                    // If the category reload fails, the method returns false at once although the
                    // server move has already happened; errorMessage then holds the reload
                    // failure.
                    if (!CategoryListLoad(ref errorMessage))
                    {
                        return Result;
                    }
                    MerchandiseListLoaded = false;
                    // MerchandiseListLoaded was cleared above, so this reload does not take the
                    // cached path.
                    if (!MerchandiseListLoad("是", ref errorMessage))
                    {
                        return Result;
                    }
                    Result = true;
                }
                else
                {
                    errorMessage += "错误代码：0705112334。移动商品分类失败。\n";
                }
            }
            catch (Exception myException)
            {
                errorMessage += myException;
                errorMessage += "错误代码：0705112335。连接服务器失败。\n";
            }
            return Result;
        }
        public bool CombinationCategory(string sourceCategoryCode, string sourceCategoryFullName, string targetCategoryCode, string targetCategoryFullName, ref string errorMessage)
        {
            bool Result = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                if (MyWebService.CombinationCategory(UserInfoString, sourceCategoryCode, sourceCategoryFullName, targetCategoryCode, targetCategoryFullName, ref errorMessage))
                {
                    // Same reload sequence as MoveCategory: categories first, then products with
                    // state "是", each forced by clearing its loaded flag.
                    CategoryListLoaded = false;
                    if (!CategoryListLoad(ref errorMessage))
                    {
                        // An early return leaves Result false after the server merge has
                        // succeeded; errorMessage tells which reload failed.
                        return Result;
                    }
                    MerchandiseListLoaded = false;
                    if (!MerchandiseListLoad("是", ref errorMessage))
                    {
                        return Result;
                    }
                    Result = true;
                }
                else
                {
                    errorMessage += "错误代码：0705111416。合并商品分类失败。\n";
                }
            }
            catch (Exception myException)
            {
                errorMessage += myException;
                errorMessage += "错误代码：0705111417。连接服务器失败。\n";
            }
            return Result;
        }
        public bool UpdateMerchandiseCategory(string merchandiseNames, string categoryCode, ref string errorMessage)
        {
            bool Result = false;
            // The head-store check runs on the cached list before any server call, so a refused
            // request never reaches the service.
            if (checkIsCanUpdateCategory(merchandiseNames, ref errorMessage))
            {
                try
                {
                    //定义webservice对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    string url = MyWebService.Url;
                    //构造webservice服务器地址
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    if (MyWebService.UpdateMerchandiseCategory(UserInfoString, merchandiseNames, categoryCode, ref errorMessage))
                    {
                        // merchandiseNames alternates code and name, joined by backslashes, for
                        // example "001\笔\002\尺". The update loop relies on this pairing.
                        string[] merchandiseNameArray = merchandiseNames.Split(new char[] { '\\' });
                        // Only the master table's 商品类别 values change; the filtered view keeps its
                        // rows and values until it is rebuilt.
                        UpdateMerchandiseCategoryInDS(ref MerchandiseListDS, merchandiseNameArray, categoryCode);
                        // Clearing the flag makes the split summary load again after products
                        // change category.
                        ApartListLoaded = false;
                        Result = true;
                    }
                    else
                    {
                        errorMessage += "错误代码：0705151615。更新商品基本信息失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    errorMessage += myException.Message;
                    errorMessage += "错误代码：0705151614。连接服务器失败。\n";
                }
            }
            return Result;
        }

        private bool checkIsCanUpdateCategory(string merchandiseNames, ref string errorMessage)
        {
            bool result = true;
            // ChainStoreCategory comes from UserInfoString; for the head store the check is
            // skipped and result stays true.
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            // Only the head store ("总店") may move head-store products, which are those whose
            // category code starts with "P". Other stores are stopped when any listed product is
            // one of them.
            if (!UserInfo.ChainStoreCategory.Equals("总店"))
            {
                string[] merchandiseNameArray = merchandiseNames.Split(new char[] { '\\' });
                for (int n = 0; n < this.MerchandiseListDS.Tables[0].Rows.Count; n++)
                {
                    // The index moves in steps of 2 across code/name pairs. An odd number of
                    // elements makes i + 1 run past the end of the array.
                    for (int i = 0; i < merchandiseNameArray.Length; i += 2)
                    {
                        // Code and name are compared exactly, and Substring(0, 1) needs a
                        // non-empty 商品类别 on any row whose code and name both match.
                        if (MerchandiseListDS.Tables[0].Rows[n]["商品编号"].ToString() == merchandiseNameArray[i] &&
                            MerchandiseListDS.Tables[0].Rows[n]["商品名称"].ToString() == merchandiseNameArray[i + 1] &&
                            MerchandiseListDS.Tables[0].Rows[n]["商品类别"].ToString().Substring(0, 1).Equals("P"))
                        {
                            result = false;
                            errorMessage += "您不能拖动总店的商品更改其所属商品分类。\n";
                            // The break leaves only the inner loop, so the outer scan continues
                            // and the message can be appended once per matching row.
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 修改DS中的类别
        /// </summary>
        /// <param name="DS">商品数据集</param>
        /// <param name="merchandiseNamesArray">商品编号与商品名称交替组成的数组</param>
        /// <param name="categoryCode">新类别编号</param>
        private void UpdateMerchandiseCategoryInDS(ref System.Data.DataSet DS, string[] merchandiseNamesArray, string categoryCode)
        {
            // Every row is compared against every code/name pair, exactly and case-sensitively;
            // for n rows and k pairs this is up to n × k comparisons.
            for (int j = 0; j < DS.Tables[0].Rows.Count; j++)
            {
                for (int i = 0; i < merchandiseNamesArray.Length; i += 2)
                {
                    if (DS.Tables[0].Rows[j]["商品编号"].ToString() == merchandiseNamesArray[i] &&
                        DS.Tables[0].Rows[j]["商品名称"].ToString() == merchandiseNamesArray[i + 1])
                    {
                        DS.Tables[0].Rows[j]["商品类别"] = categoryCode;
                        // After one pair matches, this row is done and the outer loop moves to the
                        // next row, so several rows with the same code and name all change.
                        break;
                    }
                }
            }
        }
        public string GetCategoryFullName(string categoryCode)
        {
            string categoryFullName = "";
            // The root node's name has no full name and returns ""; a code not in the cache also
            // gives "".
            if (categoryCode != merchandiseTreeRootNodeName)
            {
                for (int i = 0; i < CategoryListDS.Tables[0].Rows.Count; i++)
                {
                    string categoryID = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                    if (categoryCode == categoryID)
                    {
                        categoryFullName = CategoryListDS.Tables[0].Rows[i]["分类全称"].ToString();
                        break;
                    }
                }
            }
            return categoryFullName;
        }

        public string GetNewCategoryCode(string ChainStoreType, string parentCategoryCode)
        {
            // The tree's root node name stands for "no parent". At the head store, top-level codes
            // take the "P" prefix; other stores use no prefix.
            if (parentCategoryCode == merchandiseTreeRootNodeName)
            {
                if (ChainStoreType.Equals("总店"))
                {
                    parentCategoryCode = "P";
                }
                else
                {
                    parentCategoryCode = "";
                }
            }

            // Starts from "<parent>0000". The loop keeps the largest code of the same length under
            // this parent, and the result is that code plus one. For example, with parent "P0001"
            // and an existing "P00010002", the result is "P00010003". With no children, it is
            // "P00010001".
            string maxCategoryCode = parentCategoryCode + "0000";
            for (int i = 0; i < CategoryListDS.Tables[0].Rows.Count; i++)
            {
                string categoryCode = CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                if (categoryCode.Length == maxCategoryCode.Length)
                {
                    // Ordinal string comparison works here only because the codes have the same
                    // length and use fixed 4-digit segments.
                    if ((string.Compare(categoryCode, maxCategoryCode) > 0) && categoryCode.Substring(0, parentCategoryCode.Length) == parentCategoryCode)
                        maxCategoryCode = categoryCode;
                }
            }
            // The last 4 characters must be digits, otherwise int.Parse throws.
            int code = int.Parse(maxCategoryCode.Substring(maxCategoryCode.Length - 4, 4));
            code++;
            // "0000" pads to at least 4 digits, so for example 7 becomes "0007".
            maxCategoryCode = parentCategoryCode + code.ToString("0000");
            return maxCategoryCode;
        }

        public string GetNewMerchandiseCode(ref string ErrorMessage)
        {
            string newMerchandiseCode = "";
            // Uses the list cached with state "是" when it is available, so codes in the cache for
            // that state are the only ones considered.
            if (MerchandiseListLoad("是", ref ErrorMessage))
            {
                // Only 6-character codes count. Because they all have the same length, a
                // descending string sort also puts the numeric ones in descending order, and the
                // first all-digit code is the highest.
                DataRow[] rows = MerchandiseListDS.Tables[0].Select("len(商品编号)=6", "商品编号 desc");
                for (int i = 0; i < rows.Length; i++)
                {
                    //找到编号后6位为数字的最大商品编号
                    if (ClassData.IsValidInteger(rows[i]["商品编号"].ToString()))
                    {
                        //自动生成的商品编号为最大后六位数字编号+1
                        newMerchandiseCode = (int.Parse(rows[i]["商品编号"].ToString()) + 1).ToString("000000");
                        break;
                    }
                }
                if (newMerchandiseCode.Equals(""))
                {
                    // With no six-digit numeric code cached, numbering starts at "000001".
                    newMerchandiseCode = "000001";
                }
            }
            else
            {
                // On a failed load newMerchandiseCode stays "", so callers can tell a failure from
                // a generated code.
                ErrorMessage += "错误代码：0708151455。装载商品名称基本信息列表失败。\n";
            }
            return newMerchandiseCode;
        }

        public bool IsApartMerchandise(string merchandiseName)
        {
            // Matched by name only, case-free; the result is true as soon as one row with that
            // name has 可拆 "是", even if another row with the same name does not.
            bool isApart = false;
            for (int i = 0; i < this.MerchandiseListRowCount; i++)
            {
                if (this.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper() == merchandiseName.ToUpper() &&
                    this.MerchandiseListDS.Tables[0].Rows[i]["可拆"].ToString() == "是")
                {
                    isApart = true;
                    break;
                }
            }
            return isApart;
        }
        public bool IsServiceMerchandise(string merchandiseID)
        {
            bool result = false;
            // Both conditions sit in one filter, so the result is true only when a row with this
            // ID also has 服务类商品 "是".
            DataRow[] FoundRows = MerchandiseListDS.Tables[0].Select("商品内码='" + merchandiseID + "' and 服务类商品='是'");
            if (FoundRows.Length > 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 获得显示商品名
        /// </summary>
        public string GetMerchandiseShowName(string merchandiseID)
        {
            // The "全部" mode includes every attribute, vendor included.
            return GetMerchandiseShowNameByID(merchandiseID, "全部");
        }
        /// <summary>
        /// 通过ID获取商品显示名称
        /// </summary>
        public string GetMerchandiseShowNameByID(string merchandiseID, string merchandiseNameMode)
        {
            // Returns "" when no table is loaded or the ID is not found; RebuildMerchandiseName
            // treats a blank result as "keep the original name".
            string merchandiseShowName = "";
            if (MerchandiseListDS.Tables.Count > 0)
            {
                string merchandiseCode = "";
                string merchandiseName = "";
                string merchandiseSpecification = "";
                string merchandiseModel = "";
                string merchandiseSize = "";
                string merchandiseColor = "";
                string merchandiseBand = "";
                string merchandiseVendor = "";
                for (int j = 0; j < MerchandiseListDS.Tables[0].Rows.Count; j++)
                {
                    // The ID is compared exactly and case-sensitively; the first match is
                    // formatted in the requested mode and the scan stops.
                    if (MerchandiseListDS.Tables[0].Rows[j]["商品内码"].ToString() == merchandiseID)
                    {
                        merchandiseCode = MerchandiseListDS.Tables[0].Rows[j]["商品编号"].ToString();
                        merchandiseName = MerchandiseListDS.Tables[0].Rows[j]["商品名称"].ToString();
                        merchandiseSpecification = MerchandiseListDS.Tables[0].Rows[j]["规格"].ToString();
                        merchandiseModel = MerchandiseListDS.Tables[0].Rows[j]["型号"].ToString();
                        merchandiseSize = MerchandiseListDS.Tables[0].Rows[j]["尺码"].ToString();
                        merchandiseColor = MerchandiseListDS.Tables[0].Rows[j]["颜色"].ToString();
                        merchandiseBand = MerchandiseListDS.Tables[0].Rows[j]["品牌"].ToString();
                        merchandiseVendor = MerchandiseListDS.Tables[0].Rows[j]["厂商"].ToString();
                        merchandiseShowName = GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification, merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor, merchandiseNameMode);
                        break;
                    }
                }
            }
            // Keeps the display name at 200 characters or fewer, the same limit as the formatter.
            if (merchandiseShowName.Length > 200)
            {
                merchandiseShowName = merchandiseShowName.Substring(0, 200);
            }
            return merchandiseShowName;
        }
        /// <summary>
        /// 通过商品全称获取显示名称
        /// </summary>
        public string GetMerchandiseShowNameByName(string merchandiseFullName, string merchandiseNameMode)
        {
            // A name that matches no product comes back unchanged.
            string merchandiseShowName = merchandiseFullName;
            if (MerchandiseListDS.Tables.Count > 0)
            {
                // Every row's full "全部" name is built and compared until one matches, so the work
                // grows with the list size on each call.
                for (int j = 0; j < MerchandiseListDS.Tables[0].Rows.Count; j++)
                {
                    string merchandiseCode = MerchandiseListDS.Tables[0].Rows[j]["商品编号"].ToString();
                    string merchandiseName = MerchandiseListDS.Tables[0].Rows[j]["商品名称"].ToString();
                    string merchandiseSpecification = MerchandiseListDS.Tables[0].Rows[j]["规格"].ToString();
                    string merchandiseModel = MerchandiseListDS.Tables[0].Rows[j]["型号"].ToString();
                    string merchandiseSize = MerchandiseListDS.Tables[0].Rows[j]["尺码"].ToString();
                    string merchandiseColor = MerchandiseListDS.Tables[0].Rows[j]["颜色"].ToString();
                    string merchandiseBand = MerchandiseListDS.Tables[0].Rows[j]["品牌"].ToString();
                    string merchandiseVendor = MerchandiseListDS.Tables[0].Rows[j]["厂商"].ToString();
                    // A row matches only when its full "全部" display name equals the given text
                    // exactly, case included. Only then is the name rebuilt in the requested mode.
                    string merchandiseFullName2 = GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification, merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor, "全部");
                    if (merchandiseFullName == merchandiseFullName2)
                    {
                        merchandiseShowName = GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification, merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor, merchandiseNameMode);
                        break;
                    }
                }
            }
            if (merchandiseShowName.Length > 200)
            {
                merchandiseShowName = merchandiseShowName.Substring(0, 200);
            }
            return merchandiseShowName;
        }

        public string GetMerchandiseUnit(string merchandiseID)
        {
            // Returns "" when nothing is loaded or the ID is not found; the comparison is exact.
            string result = "";
            if (MerchandiseListDS.Tables.Count > 0)
            {
                for (int j = 0; j < MerchandiseListDS.Tables[0].Rows.Count; j++)
                {
                    if (MerchandiseListDS.Tables[0].Rows[j]["商品内码"].ToString() == merchandiseID)
                    {
                        result = MerchandiseListDS.Tables[0].Rows[j]["计量单位"].ToString();
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 获得商品显示名
        /// </summary>
        public string GetMerchandiseShowName(string merchandiseCode, string merchandiseName, string merchandiseSpecification, string merchandiseModel, string merchandiseSize, string merchandiseColor, string merchandiseBand, string merchandiseVendor)
        {
            // Shorthand for the "全部" mode, which DecodeByShowName uses so that a name picked from
            // a full display list matches its row.
            return GetMerchandiseShowName(merchandiseCode, merchandiseName, merchandiseSpecification, merchandiseModel, merchandiseSize, merchandiseColor, merchandiseBand, merchandiseVendor, "全部");
        }
        public string GetMerchandiseShowName(string merchandiseCode, string merchandiseName, string merchandiseSpecification, string merchandiseModel, string merchandiseSize, string merchandiseColor, string merchandiseBand, string merchandiseVendor, string merchandiseNameMode)
        {
            string merchandiseShowName = "";
            // Layout: "code - name", or whichever of the two is not empty. For example, code "001"
            // and name "笔" give "001 - 笔".
            if (merchandiseCode != "")
            {
                if (merchandiseName != "")
                {
                    merchandiseShowName = merchandiseCode + " - " + merchandiseName;
                }
                else
                {
                    merchandiseShowName = merchandiseCode;
                }
            }
            else
            {
                merchandiseShowName = merchandiseName;
            }
            // "编号名称" shows only the code and name. Other modes add a bracketed attribute list;
            // only "全部" includes the vendor. For example: "001 - 笔 [ A4 / 红 ]".
            if (merchandiseNameMode != "编号名称")
            {
                string merchandiseInfo = "";
                if (merchandiseSpecification != "")
                {
                    merchandiseInfo += merchandiseSpecification + " / ";
                }
                if (merchandiseModel != "")
                {
                    merchandiseInfo += merchandiseModel + " / ";
                }
                if (merchandiseSize != "")
                {
                    merchandiseInfo += merchandiseSize + " / ";
                }
                if (merchandiseColor != "")
                {
                    merchandiseInfo += merchandiseColor + " / ";
                }
                if (merchandiseBand != "")
                {
                    merchandiseInfo += merchandiseBand + " / ";
                }
                // For example, with 厂商 "V1" the "全部" mode ends the list with "V1", while any other
                // mode except "编号名称" leaves 厂商 out but keeps the other five attributes.
                if (merchandiseNameMode == "全部" && merchandiseVendor != "")
                {
                    merchandiseInfo += merchandiseVendor + " / ";
                }
                if (merchandiseInfo != "")
                {
                    // Removes the trailing " / " before the brackets are added.
                    merchandiseInfo = merchandiseInfo.Substring(0, merchandiseInfo.Length - 3);
                    merchandiseInfo = " [ " + merchandiseInfo + " ]";
                    merchandiseShowName += merchandiseInfo;
                }
            }
            // The 200-character cap applies after the brackets are added, so a long attribute list
            // can be cut mid-way, closing bracket included.
            if (merchandiseShowName.Length > 200)
            {
                merchandiseShowName = merchandiseShowName.Substring(0, 200);
            }
            return merchandiseShowName;
        }
        /// <summary>
        /// 1.8系统升级时处理商品的子类别属性
        /// </summary>
        public bool TidyUpMerchandiseAttribute()
        {
            // ErrorMessage is local, so the service's text and the codes appended below never
            // reach the caller; only the returned bool reports the outcome.
            string ErrorMessage = "";
            bool Result = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                //构造webservice服务器地址
                string url = MyWebService.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                if (MyWebService.TidyUpMerchandiseAttribute(UserInfoString, ref ErrorMessage))
                {
                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0708211109。维护商品个性化属性失败失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0708211110。连接服务器失败。\n";
            }
            return Result;
        }
        /// <summary>
        /// 装载商品信息
        /// </summary>
        public bool LoadAllMerchandiseInfo(ref System.Data.DataSet merchandiseAllBaseInfoDS, ref System.Data.DataSet MerchandiseListDS, ref System.Data.DataSet CategoryListDS, ref System.Data.DataSet MerchandiseUnitListDS, ref System.Data.DataSet MerchandiseColorListDS, ref System.Data.DataSet MerchandiseVendorListDS, ref System.Data.DataSet MerchandiseSizeListDS, ref System.Data.DataSet MerchandiseBandListDS, ref System.Data.DataSet MerchandiseModelListDS, ref System.Data.DataSet MerchandiseSpecificationListDS, ref string ErrorMessage)
        {
            // The parameters MerchandiseListDS and CategoryListDS have the same names as the
            // fields, so inside this method they refer to the caller's DataSets; the class caches
            // and their loaded flags are not touched.
            bool Result = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                //构造webservice服务器地址
                string url = MyWebService.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                MyWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Only merchandiseAllBaseInfoDS is cleared here; the other DataSets are passed to
                // the proxy by ref exactly as the caller supplied them.
                merchandiseAllBaseInfoDS.Clear();
                // The other DataSets are filled through the ref parameters, and the return value
                // is merged into merchandiseAllBaseInfoDS. A non-empty ErrorMessage counts as a
                // failure.
                merchandiseAllBaseInfoDS.Merge(MyWebService.LoadAllMerchandiseInfo(UserInfoString, ref MerchandiseListDS, ref CategoryListDS, ref MerchandiseUnitListDS, ref MerchandiseColorListDS,ref MerchandiseVendorListDS, ref MerchandiseSizeListDS, ref MerchandiseBandListDS, ref MerchandiseModelListDS, ref MerchandiseSpecificationListDS, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0711301201。装载所有商品基本信息失败。\n";
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0711301202。连接服务器失败。\n";
            }
            return Result;
        }
        /// <summary>
        /// 激活商品基本信息
        /// </summary>
        public bool ActiveMerchandiseInfo(System.Data.DataRow merchandiseRow, string categoryCode, ref string errorMessage)
        {
            bool Result = false;
            // Name and code are read from the row before the call, because the server identifies
            // the product by these two values.
            string merchandiseName = merchandiseRow["商品名称"].ToString();
            string merchandiseCode = merchandiseRow["商品编号"].ToString();
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // childMerchandise is always passed as false from this method, whatever the row's
                // 主子类别 holds.
                if (MyWebService.UpdateMerchandiseState(UserInfoString, merchandiseName, merchandiseCode, categoryCode, false, "是", ref errorMessage))
                {
                    merchandiseRow["是否正在经营"] = "是";
                    merchandiseRow["商品类别"] = categoryCode;
                    // ImportRow adds a copy of merchandiseRow, so the caller's row is not placed
                    // into the table itself. Its values were set to "是" and the new category just
                    // before the copy.
                    MerchandiseListDS.Tables[0].ImportRow(merchandiseRow);
                    // Only the master table gains the row and its count; the filtered view is left
                    // as it was.
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    SetMerchandiseSNState();
                    Result = true;
                }
                else
                {
                    errorMessage += "错误代码：0712121104。更新商品基本信息失败。\n";
                }
            }
            catch (Exception myException)
            {
                errorMessage += myException.Message;
                errorMessage += "错误代码：0712121105。连接服务器失败。\n";
            }
            return Result;
        }
    
        /// <summary>
        /// 修改本地商品参考进价
        /// </summary>
        public void UpdateLocalMerchandiseREFPrice(string MerchandiseID, decimal REFPrice)
        {
            // Changes only the cached master row, without a server call or a filtered-view update;
            // IDs are compared exactly and the first match wins.
            if (MerchandiseListDS.Tables.Count > 0)
            {
                string merchandiseID = "";
                for (int n = 0; n < MerchandiseListDS.Tables[0].Rows.Count; n++)
                {
                    merchandiseID = MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString();
                    if (merchandiseID.Equals(MerchandiseID))
                    {
                        MerchandiseListDS.Tables[0].Rows[n]["参考进价"] = REFPrice;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 更新商品标准售价（零售价）
        /// </summary>
        public bool UpdateRetailPrice(string merchandiseID,decimal RetailPrice ,ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // Result is taken from the service, which may already have written to ErrorMessage
                // before the local update runs.
                Result = MyWebService.UpdateRetailPriceByMerchandise(UserInfoString, merchandiseID, RetailPrice, ref ErrorMessage);
                // The local price changes only after the server confirms, and only for the first
                // row with that ID.
                if (Result && MerchandiseListDS.Tables.Count > 0)
                {
                    string merID = "";
                    for (int n = 0; n < MerchandiseListDS.Tables[0].Rows.Count; n++)
                    {
                        merID = MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString();
                        if (merID.Equals(merchandiseID))
                        {                           
                            // Only the master table changes; the filtered view keeps its old price
                            // until it is rebuilt.
                            MerchandiseListDS.Tables[0].Rows[n]["零售价"] = RetailPrice;                            
                            break;
                        }
                    }
                } 
            }
            catch
            {
                // The failure code is put in front of whatever the service already wrote. The
                // exception text itself is dropped.
                ErrorMessage = "错误代码：0801291006。更新商品零售价失败。\n" + ErrorMessage;
            }
            return Result;
        }
        /// <summary>
        /// 更新商品售价信息
        /// </summary>
        public bool UpdateMerchandisePriceInfo(string merchandiseID, decimal RetailPrice, decimal MinPrice,string IsIntegral,decimal IntegralPrice, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The four price fields are written to the first cached row with this exact ID,
                // and only after the service returns true.
                Result = MyWebService.UpdateMerchandisePriceInfo(UserInfoString, merchandiseID, RetailPrice, MinPrice, IsIntegral,IntegralPrice, ref ErrorMessage);
                if (Result && MerchandiseListDS.Tables.Count > 0)
                {
                    string merID = "";
                    for (int n = 0; n < MerchandiseListDS.Tables[0].Rows.Count; n++)
                    {
                        merID = MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString();
                        if (merID.Equals(merchandiseID))
                        {
                            MerchandiseListDS.Tables[0].Rows[n]["零售价"] = RetailPrice;
                            MerchandiseListDS.Tables[0].Rows[n]["最低售价"] = MinPrice;
                            MerchandiseListDS.Tables[0].Rows[n]["是否积分"] = IsIntegral;
                            MerchandiseListDS.Tables[0].Rows[n]["积分单价"] = IntegralPrice;                           
                            break;
                        }
                    }
                } 
            }
            catch
            {
                // As in UpdateRetailPrice, the failure code goes in front of the service text and
                // the exception itself is not recorded.
                ErrorMessage = "错误代码：0801291307。更新售价信息失败。\n" + ErrorMessage;
            }
            return Result;
        }
        /// <summary>
        /// 批量更新商品基本信息表
        /// </summary>
        public bool UpdateMerchandiseInfoByDS(System.Data.DataSet DS, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                //定义webservice对象
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // Works on a copy so the caller's DS keeps its values. In the copy, 规格 is restored
                // from the master list, because filtered rows keep the combined "A / B" text in
                // that column.
                System.Data.DataSet dsTemp = DS.Copy();
                for (int i = 0; i < dsTemp.Tables[0].Rows.Count; i++)
                {
                    // Each row's 商品内码 is looked up in the master table; rows whose ID is not
                    // cached keep the 规格 they arrived with.
                    string merchandiseID = dsTemp.Tables[0].Rows[i]["商品内码"].ToString();
                    System.Data.DataRow[] dr = MerchandiseListDS.Tables[0].Select("商品内码='" + merchandiseID + "'");
                    if (dr.Length > 0)
                    {
                        dsTemp.Tables[0].Rows[i]["规格"] = dr[0]["规格"];
                    }
                }
                // Only the corrected copy goes to the server; the caller's DS is not changed by
                // this call.
                Result = MyWebService.UpdateMerchandiseInfoByDS(UserInfoString, dsTemp, ref ErrorMessage);
                if (Result)
                {
                    for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                    {
                        // The master list gets the row with the plain 规格. The filtered view gets
                        // the caller's row, which keeps its combined display text.
                        UpdateMerchandiseDS(dsTemp.Tables[0].Rows[i], ref this.MerchandiseListDS);
                        UpdateMerchandiseDS(DS.Tables[0].Rows[i], ref this.MerchandiseListDSByFilter);
                    }
                }
            }
            catch (Exception myException)
            {
                ErrorMessage += myException.Message;
                ErrorMessage += "错误代码：0806211439。保存商品信息失败。\n";
            }
            return Result;
        }
        /// <summary>
        /// 更新商品信息数据集
        /// </summary>
        /// <param name="dr">源数据行</param>
        /// <param name="DesDS">目标数据集</param>
        private void UpdateMerchandiseDS(System.Data.DataRow dr, ref System.Data.DataSet DesDS)
        {
            // Rows are matched by column index 1 and copied column by column by position. Source
            // and target must have the same column order, and the source needs at least as many
            // columns as the target.
            string merchandiseID = dr[1].ToString();
            for (int j = 0; j < DesDS.Tables[0].Rows.Count; j++)
            {
                // The value at column 1 is compared as text, exactly; the first matching target
                // row is overwritten and the search stops.
                if (DesDS.Tables[0].Rows[j][1].ToString() == merchandiseID)
                {
                    // The loop runs over the target's columns, so extra source columns, such as 序号
                    // added last in a filtered view, are ignored when the target is the master
                    // table.
                    for (int i = 0; i < DesDS.Tables[0].Columns.Count; i++)
                    {
                        DesDS.Tables[0].Rows[j][i] = dr[i];
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// 整理商品显示名称，并返回显示名称
        /// </summary>
        public System.Data.DataSet RebuildMerchandiseName(System.Data.DataSet sourceDS, string merchandiseNameMode)
        {
            // Copy takes schema and data, so sourceDS itself is never changed; the renamed rows
            // exist only in the returned DataSet.
            System.Data.DataSet result = sourceDS.Copy();
            if (result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
            {
                // If the source has a 商品内码 column, rows are renamed by ID. Otherwise their 商品名称
                // must already be the full "全部" display name so it can be matched.
                if (ExistMerchandiseID(sourceDS))
                {
                    for (int i = 0; i < result.Tables[0].Rows.Count; i++)
                    {
                        string merchandiseID = result.Tables[0].Rows[i]["商品内码"].ToString();
                        string merchandiseShowName = GetMerchandiseShowNameByID(merchandiseID, merchandiseNameMode);
                        // A blank result means the ID was not found, so the original name is kept.
                        if (merchandiseShowName.Trim() != "")
                        {
                            result.Tables[0].Rows[i]["商品名称"] = merchandiseShowName;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < result.Tables[0].Rows.Count; i++)
                    {
                        string merchandiseFullName = result.Tables[0].Rows[i]["商品名称"].ToString();
                        // Each 商品名称 must equal a product's full "全部" name; otherwise
                        // GetMerchandiseShowNameByName returns it unchanged and the row keeps it.
                        string merchandiseShowName = GetMerchandiseShowNameByName(merchandiseFullName, merchandiseNameMode);
                        if (merchandiseShowName.Trim() != "")
                        {
                            result.Tables[0].Rows[i]["商品名称"] = merchandiseShowName;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 整理商品显示名称，并返回显示名称，指定列名
        /// </summary>
        public System.Data.DataSet RebuildMerchandiseName(System.Data.DataSet sourceDS,string ColName ,string merchandiseNameMode)
        {
            // ColName names the column holding the full display name; each row goes through
            // GetMerchandiseShowNameByName, which hands back the input when no product matches.
            System.Data.DataSet result = sourceDS.Copy();
            if (result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < result.Tables[0].Rows.Count; i++)
                {
                    string merchandiseFullName = result.Tables[0].Rows[i][ColName].ToString();
                    string merchandiseShowName = GetMerchandiseShowNameByName(merchandiseFullName, merchandiseNameMode);
                    // Compared with "" untrimmed, unlike the other overload, so a whitespace-only
                    // result is still written back.
                    if (merchandiseShowName != "")
                    {
                        result.Tables[0].Rows[i][ColName] = merchandiseShowName;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 检查输入数据集中是否包含商品ID属性
        /// </summary>
        private bool ExistMerchandiseID(System.Data.DataSet DS)
        {
            bool result = false;
            if (DS.Tables.Count > 0)
            {
                for (int i = 0; i < DS.Tables[0].Columns.Count; i++)
                {
                    // Column names are trimmed before the comparison, so a column named " 商品内码"
                    // also counts.
                    if (DS.Tables[0].Columns[i].ColumnName.Trim() == "商品内码")
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        public bool UpdateMerchandiseNotSale(string MerchandiseName, string MerchandiseCode, ref string ErrorMessage)
        {
            bool Finish = false;
            int i = -1;
            bool Found = false;
            string MerchandiseID = "";
            //查询是否有该商品
            for (int n = 0; n < this.MerchandiseListRowCount; n++)
            {
                // Name and code are matched case-free and untrimmed; the matched row's 商品内码 is
                // what the server receives.
                if (this.MerchandiseListDS.Tables[0].Rows[n]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper() &&
                    this.MerchandiseListDS.Tables[0].Rows[n]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper())
                {
                    i = n;
                    Found = true;
                    MerchandiseID = MerchandiseListDS.Tables[0].Rows[n]["商品内码"].ToString();
                    break;
                }
            }
            if (Found)//如果存在则更新
            {
                try
                {
                    //webserice 对象
                    WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                    //构造webService地址
                    string url = MyWebService.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    MyWebService.Url = url;
                    // Only products for sale stay in memory. Once the server marks one "暂不销售", its
                    // row leaves both lists.
                    if (MyWebService.UpdateMerchandiseSaleSate(UserInfoString, MerchandiseID, "暂不销售", ref ErrorMessage))
                    {
                            // Removal follows only the server's success; the filtered copy is then
                            // matched by the same name and code and removed with its count
                            // refreshed.
                            MerchandiseListDS.Tables[0].Rows.RemoveAt(i);
                            MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                            SetMerchandiseSNState();
                            if (MerchandiseListDSByFilter.Tables.Count > 0)
                            {
                                for (int j = 0; j < MerchandiseListDSByFilter.Tables[0].Rows.Count; j++)
                                {
                                    if (this.MerchandiseListDSByFilter.Tables[0].Rows[j]["商品名称"].ToString().ToUpper() == MerchandiseName.ToUpper() &&
                                        this.MerchandiseListDSByFilter.Tables[0].Rows[j]["商品编号"].ToString().ToUpper() == MerchandiseCode.ToUpper())
                                    {
                                        MerchandiseListDSByFilter.Tables[0].Rows.RemoveAt(j);
                                        MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                                        break;
                                    }
                                }
                            }
                            Finish = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0812101320。更新商品基本信息销售状态失败。\n";
                    }
                }
                catch (Exception myException)
                {
                    ErrorMessage += myException.Message;
                    ErrorMessage += "错误代码：0812101321。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0812101322。该商品基本信息不存在。\n";
            }
            return Finish;
        }

        /// <summary>
        /// 更改暂不销售商品基本信息
        /// </summary>
        /// <param name="MerchandiseRow">暂不销售商品的数据行</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool UpdateMerchandiseOnSale(DataRow MerchandiseRow, ref string ErrorMessage)
        {
            bool Finish = false;
            //Web服务对象
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                string url = MyWebService.Url;
                //构造webservice服务器地址
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The ID comes from the given row, which need not belong to MerchandiseListDS.
                string merchandiseID = MerchandiseRow["商品内码"].ToString();
                if (MyWebService.UpdateMerchandiseSaleSate(UserInfoString, merchandiseID, "正在销售", ref ErrorMessage))
                {
                    // The row comes from the not-for-sale list. A copy is appended to both the
                    // master and the filtered tables, at the end rather than in sorted order. The
                    // filtered table must already exist.
                    MerchandiseListDS.Tables[0].ImportRow(MerchandiseRow);
                    MerchandiseListRowCount = MerchandiseListDS.Tables[0].Rows.Count;
                    // ImportRow is called once per table, so each table gets its own copy of the
                    // row and later edits to one copy do not reach the other.
                    SetMerchandiseSNState(); MerchandiseListDSByFilter.Tables[0].ImportRow(MerchandiseRow);
                    MerchandiseListRowCountByFilter = MerchandiseListDSByFilter.Tables[0].Rows.Count;
                    Finish = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0812101459。更新商品基本信息销售状态失败。\n";
                }
            }
            catch(Exception)
            {
                // The exception text is not added; ErrorMessage gains only this code.
                ErrorMessage += "错误代码：0812101500。更新商品基本信息销售状态失败。\n";
            }
            return Finish;
        }
        /// <summary>
        /// 加载暂不销售商品基本信息
        /// </summary>
        /// <param name="tempDS">存储暂不销售商品基本信息的临时DataSet</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true/false</returns>
        public bool LoadNotSaleMerchandiseList(ref DataSet tempDS, ref string ErrorMessage)
        {
            bool Finish = false;
            try
            {
                WebServiceMerchandiseInfo.WebServiceMerchandiseInfo MyWebService = new WebServiceMerchandiseInfo.WebServiceMerchandiseInfo();
                //构造webservice服务器地址
                string url = MyWebService.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                MyWebService.Url = url;
                // The caller's DataSet is cleared before the request, so it is empty rather than
                // stale if the call throws.
                tempDS.Clear();
                // A non-empty ErrorMessage from the service counts as a failure, even when data
                // was merged.
                tempDS.Merge(MyWebService.LoadNotSaleMerchandiseList(UserInfoString, ref ErrorMessage));
                if (ErrorMessage.Equals(""))
                {
                    Finish = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0812101546。加载暂不销售商品基本信息失败。";
                }
            }
            catch (Exception)
            {
                ErrorMessage += "错误代码：0812101540。加载暂不销售商品基本信息失败。\n";
            }
            return Finish;
        }
    }
}
