/*
 * Fetches stock data from a web service: stock ledgers, per-warehouse balance lists, related bills
 * and serial-number lists. One warehouse's balance list is cached in
 * MerchandiseStorageBalanceListDS, keyed by LoadedWarehouse and MerchandiseStorageListLoaded, and
 * GetMerchandiseStorageBalanceList and GetMerchandiseStorageBalance reuse that list until a
 * different warehouse is requested. The category and keyword filters copy matching rows of the
 * cache into MerchandiseStorageBalanceListDSByFilter and set RowCountByFilter, so they need a
 * loaded list first. Other methods fetch into a caller's DataSet or return a new one and leave the
 * cache alone. Service failures are reported by appending text to the caller's error message
 * rather than by throwing.
 */
using System;
using System.Data;
using System.Net;
using System.Windows.Forms;

using ClassLibraryCommon;  // 类库：通用类
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.MerchandiseStorage
{
    ///<summary>
    /// ClassMerchandiseStorage ：商品库存类
    ///</summary>
    public class ClassMerchandiseStorage
    {
        /// <summary>
        /// Copied from ClassSystemParameter in the constructor and read on every service call; the
        /// two setters change them for later calls only.
        /// </summary>
        private string ServerAddress = "";
        private string UserInfoString = "";
        /// <summary>
        /// These two fields together form the cache key: the balance list is reused only while this
        /// flag is true and LoadedWarehouse equals the requested warehouse.
        /// </summary>
        public bool MerchandiseStorageListLoaded = false;
        public string LoadedWarehouse = "";
        /// <summary>
        /// Written both by Load, from the ledger set, and by the balance-list loads, so it holds
        /// the row count of whichever of the two ran last.
        /// </summary>
        public int RowCount = 0;
        /// <summary>
        /// Number of rows in MerchandiseStorageBalanceListDSByFilter after the most recent filter
        /// call.
        /// </summary>
        public int RowCountByFilter = 0;

        /// <summary>
        /// Ledger rows from the most recent Load; only its Tables[0] is counted.
        /// </summary>
        public DataSet MerchandiseStorageListDS = new DataSet();

        /// <summary>
        /// Full balance list of LoadedWarehouse. Each filter call clears the old filter set and
        /// then points the field at a fresh clone, so any reference held to the previous filter set
        /// is left empty.
        /// </summary>
        public DataSet MerchandiseStorageBalanceListDS = new DataSet();
        public DataSet MerchandiseStorageBalanceListDSByFilter = new DataSet();
        public int CurrentRow = -1;
        public int LastRow = -1;

        ///<summary>
        /// ClassMerchandiseStorage ()商品库存初始化
        ///</summary>
        public ClassMerchandiseStorage(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }//商品库存初始化结束

        // 商品库存明细账加载方法
        public bool Load(string warehouse,
                         string merchandiseID,
                         DateTime dateFrom,
                         DateTime dateTo,
                         ref string errorMessage)
        {
            bool tempBool = false;
            try
            {
                //装载商品库存明细账
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                // Earlier ledger rows are cleared before the merge. Success is judged by
                // errorMessage staying empty, so it must be empty on entry.
                MerchandiseStorageListDS.Clear();
                MerchandiseStorageListDS.Merge(wsMerchandiseStorage.GetMerchandiseStorage(UserInfoString,
                                                                                          warehouse,
                                                                                          merchandiseID, 
                                                                                          dateFrom, 
                                                                                          dateTo, 
                                                                                          ref errorMessage));
                if (errorMessage == "")
                {
                    // RowCount now counts ledger rows, replacing any balance-list count held
                    // before.
                    RowCount = MerchandiseStorageListDS.Tables[0].Rows.Count;
                    tempBool = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0507181538。" + "装载商品库存明细账失败。\n";
                }
            }
            catch (Exception err)
            {
                errorMessage = errorMessage + err.Message;
                errorMessage = errorMessage + "错误代码：0507181539。" + "装载商品库存明细账失败。\n";
            }
            return tempBool;
        }//装载商品库存明细账结束

        // 商品库存明细账和收发存统计报表加载方法
        public bool LoadAllData(string Warehouse,
                                DateTime DateFrom,
                                DateTime DateTo,
                                ref DataSet DS,
                                ref string ErrorMessage)
        {
            bool TempBool = false;
            try
            {
                //装载商品库存明细账
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                // Fills the caller's DataSet, not a field of this class, and clears it first. No
                // row count is kept for this data.
                DS.Clear();
                DS.Merge(wsMerchandiseStorage.GetAllMerchandiseStorage(UserInfoString,
                                                                       Warehouse,
                                                                       DateFrom,
                                                                       DateTo,
                                                                       ref ErrorMessage));
                // An empty ErrorMessage is the only sign of success, so the caller must pass it in
                // empty.
                if (ErrorMessage == "")
                {
                    TempBool = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608160100。" + "装载商品库存明细账失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0608160101。" + "装载商品库存明细账失败。\n";
            }
            return TempBool;
        }//装载商品库存明细账结束

        // 装载商品库存信息列表方法
        public bool GetMerchandiseStorageBalanceList(string Warehouse, 
                                                     string Type,
                                                     string KeyWord,
                                                     ref string ErrorMessage)
        {
            bool TempBool = false;
            // A cache hit needs the same warehouse, a loaded list and Type "C" or "K"; any other
            // Type goes to the reload branch, even for the warehouse already loaded. Example: Type
            // "C" for the loaded warehouse only filters again, while Type "X" fetches from the
            // server and then filters by keyword.
            if (Warehouse == LoadedWarehouse && MerchandiseStorageListLoaded && Type == "C")
            {
                //如果要装载的仓库的商品列表已经被装载了，并且查询的类型是类别，则刷新商品列表的过滤表
                GetMerchandiseStorageBalanceListDSByCategory(KeyWord);
                TempBool = true;
            }
            else if (Warehouse == LoadedWarehouse && MerchandiseStorageListLoaded && Type == "K")
            {
                //如果要装载的仓库的商品列表已经被装载了，并且查询的类型是关键字，刷新并更新商品列表的过滤表
                GetMerchandiseStorageBalanceListDSByKeyWord(KeyWord);
                TempBool = true;
            }
            else
            {
                //如果是要装载新仓库商品列表，则直接从数据库装载
                try
                {
                    //装载商品列表
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                        ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                    //指定网络服务器的访问地址
                    string url = wsMerchandiseStorage.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    wsMerchandiseStorage.Url = url;
                    wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                    MerchandiseStorageBalanceListDS.Clear();
                    // The flag is cleared before the fetch, so if the service call or merge fails,
                    // no warehouse counts as cached and the next call fetches again.
                    MerchandiseStorageListLoaded = false;
                    MerchandiseStorageBalanceListDS.Merge(wsMerchandiseStorage.GetMerchandiseStorageBalanceList(UserInfoString,
                                                                                                                Warehouse,
                                                                                                                ref ErrorMessage));
                    // As elsewhere, success depends on ErrorMessage being empty on entry and still
                    // empty after the call.
                    if (ErrorMessage == "")
                    {
                        //修改商品列表已经装载标志
                        LoadedWarehouse = Warehouse;
                        // The cache key is set only after a fetch that left no error text.
                        MerchandiseStorageListLoaded = true;
                        TempBool = true;
                        RowCount = MerchandiseStorageBalanceListDS.Tables[0].Rows.Count;
                        // After a reload, every Type other than "C" is treated as a keyword
                        // search.
                        if (Type == "C")
                        {//如果查询的类型是类别，则刷新商品列表的过滤表
                            GetMerchandiseStorageBalanceListDSByCategory(KeyWord);
                        }
                        else
                        {//如果查询的类型是关键字，则刷新商品列表的过滤表
                            GetMerchandiseStorageBalanceListDSByKeyWord(KeyWord);
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508081328。" + "装载商品库存信息失败。\n";
                    }
                }
                catch (Exception err)
                {
                    ErrorMessage = ErrorMessage + err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508081329。" + "装载商品库存信息失败。\n";
                }
            }
            return TempBool;
        }//装载商品列表结束

        /// <summary>
        /// Selects rows whose 商品类别 matches Category through LIKE, with no wildcards added, so a
        /// plain name must match in full, while "*" or "%" inside Category act as wildcards. Single
        /// quotes are doubled so they stay inside the string literal, and a null Category becomes
        /// an empty pattern.
        /// </summary>
        public void GetMerchandiseStorageBalanceListDSByCategory(string Category)
        //按类别匹配查询方法，更新商品过滤查询表
        {
            DataRow[] drs;
            string searchStr = "商品类别 LIKE '" + (Category ?? "").Replace("'", "''") + "'";  //设定查询条件
            drs = MerchandiseStorageBalanceListDS.Tables[0].Select(searchStr);
            // The old filter set is emptied and then replaced by a copy of the full list's schema
            // with no rows, so the imported rows have the same columns. RowCountByFilter then
            // equals the number of matched rows.
            MerchandiseStorageBalanceListDSByFilter.Clear();
            MerchandiseStorageBalanceListDSByFilter = MerchandiseStorageBalanceListDS.Clone();
            for (int i = 0; i < drs.Length; i++)
            {
                MerchandiseStorageBalanceListDSByFilter.Tables[0].ImportRow(drs[i]);
            }
            RowCountByFilter = drs.Length;
        }//按类别匹配查询方法结束

        /// <summary>
        /// Builds a DataTable filter expression that looks for the keyword inside 商品名称, 商品编号, 条形码,
        /// 店内码 and 助记码. KeyWord must not be null, since Replace is called on it directly.
        /// </summary>
        public void GetMerchandiseStorageBalanceListDSByKeyWord(string KeyWord)
        //按关键字匹查询方法，更新商品过滤查询表
        {
            DataRow[] drs;

            //处理关键字里所有非法字符
            string tempKeyWord = KeyWord;
            // "[" is escaped first; done later, it would also catch the brackets added around "%"
            // and "*". Example: "50%" becomes "50[%]", so it matches a literal percent sign, and
            // an apostrophe is doubled to stay inside the quoted literal.
            tempKeyWord = tempKeyWord.Replace("[", "[[]");
            tempKeyWord = tempKeyWord.Replace("%", "[%]");
            tempKeyWord = tempKeyWord.Replace("*", "[*]");
            tempKeyWord = tempKeyWord.Replace("'", "''");

            string searchStr = ""; //设定查询条件
            string[] spiltstr;
            string tempstr = tempKeyWord;
            // When there are several space-separated words, each word must match and may match in
            // any of the five columns. Example: "ab cd" gives (… LIKE '%ab%' …) AND (… LIKE '%cd%'
            // …). Two spaces in a row produce an empty word, whose '%%' pattern matches any
            // non-null value.
            spiltstr = tempstr.Split(new char[] { ' ' });    //根据空格将关键字分割成小关键字
            if (spiltstr.Length > 1)
            {
                //查询拆开后的小关键字：每一个都要符合条件才通过
                for (int i = 0; i < spiltstr.Length; i++)
                {
                    searchStr = searchStr + "(" +
                        "商品名称 LIKE '%" + spiltstr[i] + "%'" + " OR " +
                        "商品编号 LIKE '%" + spiltstr[i] + "%'" + " OR " +
                        "条形码 LIKE '%" + spiltstr[i] + "%'" + " OR " +
                        "店内码 LIKE '%" + spiltstr[i] + "%'" + " OR " +
                        "助记码 LIKE '%" + spiltstr[i] + "%'" + ") AND ";
                }
                // Removes the trailing " AND ", which is five characters long.
                searchStr = searchStr.Substring(0, searchStr.Length - 5);
            }
            else
            {
                // A single word, or an empty KeyWord, gives one OR group; an empty keyword yields
                // '%%' patterns.
                searchStr = "商品名称 LIKE '%" + tempKeyWord + "%'" + " OR " +
                     "商品编号 LIKE '%" + tempKeyWord + "%'" + " OR " +
                     "条形码 LIKE '%" + tempKeyWord + "%'" + " OR " +
                     "店内码 LIKE '%" + tempKeyWord + "%'" + " OR " +
                     "助记码 LIKE '%" + tempKeyWord + "%'";
            }

            drs = MerchandiseStorageBalanceListDS.Tables[0].Select(searchStr);
            // The rows are copied into a fresh clone in the same way as in the category filter.
            MerchandiseStorageBalanceListDSByFilter.Clear();
            MerchandiseStorageBalanceListDSByFilter = MerchandiseStorageBalanceListDS.Clone();
            for (int i = 0; i < drs.Length; i++)
            {
                MerchandiseStorageBalanceListDSByFilter.Tables[0].ImportRow(drs[i]);
            }
            RowCountByFilter = drs.Length;
        }//按关键字匹查询方法结束

        /// <summary>
        /// Returns the quantity and amount balances of one item in Warehouse, read from the cached
        /// list, which is fetched first if another warehouse or nothing is cached. Despite its
        /// name, FindMerchandise is set true only when that fetch fails; this skips the lookup and
        /// makes the method return false.
        /// </summary>
        public bool GetMerchandiseStorageBalance(string Warehouse, 
                                                 string merchandiseID,
                                                 ref decimal AmountBalance,
                                                 ref decimal MoneyBalance,
                                                 ref string ErrorMessage)
        {
            bool TempBool = false;
            bool FindMerchandise = false;
            if (Warehouse != LoadedWarehouse || !MerchandiseStorageListLoaded)
            {
                //如果要装载的仓库的商品列表没有被装载，则装载该仓库商品列表
                try
                {
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                        ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                    //指定网络服务器的访问地址
                    string url = wsMerchandiseStorage.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    wsMerchandiseStorage.Url = url;
                    wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                    MerchandiseStorageBalanceListDS.Clear();
                    MerchandiseStorageListLoaded = false;
                    MerchandiseStorageBalanceListDS.Merge(wsMerchandiseStorage.GetMerchandiseStorageBalanceList(UserInfoString,
                                                                                                                Warehouse,
                                                                                                                ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        //修改商品列表已经装载标志
                        LoadedWarehouse = Warehouse;
                        MerchandiseStorageListLoaded = true;
                        RowCount = MerchandiseStorageBalanceListDS.Tables[0].Rows.Count;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0605262300。" + "装载商品库存信息失败。\n";
                        // Marks the failed fetch, so the lookup below is skipped and false is
                        // returned.
                        FindMerchandise = true;
                    }
                }
                catch (Exception err)
                {
                    ErrorMessage = ErrorMessage + err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0605262300。" + "装载商品库存信息失败。\n";
                    FindMerchandise = true;
                }
            }

            if (!FindMerchandise)
            {
                // 如果已经装载了该仓库的商品列表则进行查询
                DataRow[] drs;
                string searchStr = "";
                // The lookup is an exact match on 商品内码; quotes are doubled and a null id becomes
                // an empty string.
                searchStr = "商品内码='" + (merchandiseID ?? "").Replace("'", "''") + "'";  //设定查询条件
                drs = MerchandiseStorageBalanceListDS.Tables[0].Select(searchStr);
                // Only the first match is read. When nothing matches, both balances are set to
                // zero and the method still returns true, so true does not mean the item has a
                // record.
                if (drs.Length > 0)
                {
                    // Decimal.Parse runs outside any try block, so a value that is not a number
                    // throws to the caller.
                    AmountBalance = Decimal.Parse(drs[0]["数量余额"].ToString());
                    MoneyBalance = Decimal.Parse(drs[0]["金额余额"].ToString());
                }
                else
                {
                    AmountBalance = 0;
                    MoneyBalance = 0;
                }
                TempBool = true;
            }
            return TempBool;
        }

        /// <summary>
        /// Asks the service directly for the item's initial amount in WarehouseName, without the
        /// cache. InitAmount is filled through the service's ref parameter, and the return value is
        /// the service's own success flag.
        /// </summary>
        public bool GetMerchandiseInitAmount(string WarehouseName, 
                                             string merchandiseID, 
                                             ref decimal InitAmount,
                                             ref string ErrorMessage)
        {
            bool FindMerchandise = false;

            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
                    
            try
            {
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                if (wsMerchandiseStorage.GetMerchandiseInitAmount(UserInfoString,
                                                                  WarehouseName,
                                                                  merchandiseID,
                                                                  ref InitAmount,
                                                                  ref ErrorMessage))
                {
                   FindMerchandise = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0604211401。" + "更新商品库存初始化信息失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604211402。" + "连接服务器失败。\n";
            }
            return FindMerchandise;
        }

        // 获得UserInfoString方法
        public void SetUserInfoString(string UIS)
        {
            // Used by the next service call; the cached balance list and its key are left
            // unchanged.
            UserInfoString = UIS;
        }//获得UserInfoString方法结束

        public void SetServerAddress(string SA)
        {
            // Changes only the address used by later calls; a list already cached for
            // LoadedWarehouse is still reused.
            ServerAddress = SA;
        }


        // 获得商品库存信息列表方法
        public bool GetMerchandiseStorageBalanceList(string merchandiseID,
                                                     ref DataSet DS,
                                                     ref string ErrorMessage)
        {
            // This overload takes an item id instead of a warehouse and calls a different service
            // method. It clears and refills the caller's DS and leaves the cache and RowCount
            // alone.
            bool TempBool = false;
            
            try
            {
                //装载商品列表
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                DS.Clear();
                DS.Merge(wsMerchandiseStorage.LoadMerchandiseStorageBalanceList(UserInfoString,
                                                                                merchandiseID,
                                                                                ref ErrorMessage));
                // An empty ErrorMessage after the call is the only sign of success here.
                if (ErrorMessage == "")
                {
                    TempBool = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608011400。" + "装载商品库存信息失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0608011401。" + "装载商品库存信息失败。\n";
            }
            return TempBool;
        }//装载商品列表结束


        // 根据商品查询当前的库存和成本.
        public bool GetOneMerchandiseStorageBalance(string warehouse,
                                                    string merchandiseID,
                                                    DateTime costDate,
                                                    ref decimal CostPrice,
                                                    ref decimal Amount,
                                                    ref string ErrorMessage)
        {
            // Gets the cost price and quantity of one item in one warehouse as of costDate; both
            // come back through the ref parameters, and the error text is appended only when the
            // service returns false.
            bool TempBool = false;
            try
            {
                //获得商品当前成本和库存
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                if (!wsMerchandiseStorage.GetOneMerchandiseStorageBalance(UserInfoString,
                                                                warehouse,
                                                                merchandiseID,
                                                                costDate,
                                                                ref CostPrice,
                                                                ref Amount,
                                                                ref ErrorMessage))
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710031204。" + "获得商品当前成本和库存失败。\n";
                }
                else
                {
                    TempBool = true;
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710031205。" + "获得商品当前成本和库存失败。\n";
            }
            return TempBool;
        }//获得商品当前库存和成本结束


        // 装载商品库存信息列表方法
        public DataSet GetMerchandiseStorageBalanceList(string Warehouse,
                                                     ref string ErrorMessage)
        {
            // A new DataSet is always returned; after an exception it is empty. ErrorMessage is
            // not checked here, so callers must inspect it themselves, and the cache is not
            // touched.
            DataSet DS = new DataSet();
            try
            {
                //装载商品列表
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                DS.Merge(wsMerchandiseStorage.GetMerchandiseStorageBalanceList(UserInfoString,
                                                                                Warehouse,
                                                                                ref ErrorMessage));
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0712121555。" + "装载商品库存信息失败。\n";
            }
            return DS;
        }//装载商品列表结束

        // 根据商品库存票据的单号返回相关票据的信息
        public DataSet GetBillBySN(string SN,
                                  ref string errorMessage)
        {
            // Starts as null, so an exception in the service call returns null rather than an
            // empty set, and callers must check for null.
            DataSet DS = null;
            try
            {
                //装载相关单据列表
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                DS = wsMerchandiseStorage.GetBillBySN(UserInfoString,
                                                      SN,
                                                      ref errorMessage);
            }
            catch (Exception err)
            {
                errorMessage = errorMessage + err.Message;
                errorMessage = errorMessage + "错误代码：0803181807。" + "装载相关单据列表失败。\n";
            }
            return DS;
        }//装载相关单据列表结束

        // 根据商品号加载串号列表信息
        public DataSet GetMerchandiseSNStorage(
                        string merchandiseID,
                        ref string errorMessage)
        {
            //定义局部变量
            DataSet DS = null;

            // As in GetBillBySN, an exception leaves the result null.
            try
            {
                //装载串号列表
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                DS = wsMerchandiseStorage.GetSNListByMerchandiseID(
                                                      UserInfoString,
                                                      merchandiseID,
                                                      ref errorMessage);
            }
            catch (Exception err)
            {
                errorMessage = errorMessage + err.Message;
                errorMessage = errorMessage + "错误代码：0803191850。" + "装载串号列表失败。\n";
            }
            return DS;
        }//装载串号列表信息结束

        /// <summary>
        /// MerchandiseIDS is passed to the service as a single string, unchanged. The caller's DS
        /// is cleared and refilled, and success again depends on ErrorMessage being empty on entry.
        /// </summary>
        public bool GetSomeMerchandiseStorageBalanceList(string MerchandiseIDS,
            ref DataSet DS,
            ref string ErrorMessage)
        {// 装载多个商品库存信息列表方法
            bool TempBool = false;

            try
            {
                //装载商品列表
                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage wsMerchandiseStorage = new
                    ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();
                //指定网络服务器的访问地址
                string url = wsMerchandiseStorage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                wsMerchandiseStorage.Url = url;
                wsMerchandiseStorage.Credentials = CredentialCache.DefaultCredentials;
                DS.Clear();
                DS.Merge(wsMerchandiseStorage.LoadSomeMerchandiseStorageBalanceList(UserInfoString,
                                                                                MerchandiseIDS,
                                                                                ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    TempBool = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0805292326。" + "装载多个商品库存信息失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0805292327。" + "装载商品库存信息失败。\n";
            }
            return TempBool;
        }//装载多个商品列表结束

    }//类ClassMerchandiseStorage结束
}//namsepace结束
