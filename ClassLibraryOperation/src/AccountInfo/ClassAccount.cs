/*
 * Keeps client-side caches of fund account data fetched through the ServiceAccount web-service
 * proxy, and applies edits both on the server and in those caches. Each server call builds a new
 * proxy, rewrites its Url with ClassData.SetUrl from the stored server address, and passes the
 * stored user info string. The loading methods skip the call when their Loaded flag and key
 * (state, account name or date range) still match. Add, Update, Delete and UpdateInitBalance
 * change the cached account list only after the service reports success, so Load must have filled
 * AccountListDS first; the ByFilter methods read rows already loaded by GetMoneyBook and
 * GetMoneyBLBook.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;


namespace ClassLibraryOperation.AccountInfo
{
    /// <summary>
    /// 用于账户信息的加载、查询和操作
    /// </summary>
    public class ClassAccount
    {
        /// <summary>
        /// Number of rows in the first table of AccountListDS after the last successful load or
        /// edit; the search and fill loops over the account list run up to this value instead of
        /// reading Rows.Count.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// Set true only by a successful Load and false on a failed one; together with ActiveState
        /// it decides whether Load can return without calling the service.
        /// </summary>
        public bool Loaded;
        public DataSet AccountListDS = new DataSet();       //资金账户信息集
        /// <summary>
        /// Row count of SummaryCategoryListDS; FillLoadSummaryCategoryComboBox loops up to it, so
        /// it stays 0 until LoadSummaryCategoryList succeeds.
        /// </summary>
        public int SummaryCategoryListRowCount;
        public bool SummaryCategoryListLoaded;
        public DataSet SummaryCategoryListDS = new DataSet();       //资金往来收支分类对照表信息集
        /// <summary>
        /// Once true, GetMoneyAccountBalanceList returns at once; only a failed load in this class
        /// sets it back to false, so a refresh needs the caller to clear it.
        /// </summary>
        public bool BalanceListLoaded;
        public DataSet AccountBalanceListDS = new DataSet();        //资金账户余额
        public int AccountBalanceListRowCount;
        public string MoneyBookAccountName = "";        //当前装载的资金账户名称，用于加载资金账户明细账
        public bool MoneyBookLoaded;                    //是否装载过当前帐目
        public DateTime MoneyBookBeginDate;             //当前明细账目的开始时间
        public DateTime MoneyBookEndDate;               //当前明细账目的截至时间
        public DataSet MoneyBookDS=new DataSet();       //资金账户明细账记录集
        public DataSet MoneyBookDSByFilter = new DataSet();     //资金账户明细账记录集，当按照明细账科目（账户）显示时，样式为账户名称出现在每一行
        /// <summary>
        /// Row counts for MoneyBookDS and MoneyBookDSByFilter, set by GetMoneyBook and
        /// GetMoneyBookByFilter respectively.
        /// </summary>
        public int MoneyBookRowCount;
        public int MoneyBookRowCountByFilter;

        /// <summary>
        /// Cache flag for GetMoneyBLBalanceList, handled the same way as BalanceListLoaded.
        /// </summary>
        public bool MoneyBLBalanceListLoaded;
        public int MoneyBLBalanceListRowCount;
        public DataSet MoneyBLBalanceListDS = new DataSet();        //往来单位余额
        public bool MoneyBLBookLoaded;                    //是否装载过资金往来帐目
        public DateTime MoneyBLBookBeginDate;             //当前明细账目的开始时间
        public DateTime MoneyBLBookEndDate;               //当前明细账目的截至时间
        public DataSet MoneyBLBookDS = new DataSet();       //资金账户往来账记录集
        public DataSet MoneyBLBookDSByFilter = new DataSet();     //资金账户往来账记录集，当按照往来单位（账户）显示时，样式为账户名称出现在每一行
        public int MoneyBLBookRowCount;
        public int MoneyBLBookRowCountByFilter;
      


        private string ServerAddress = "";              //应用服务器地址
        private string UserInfoString = "";             //当前登录用户信息
        /// <summary>
        /// Holds the State argument of the last successful Load, e.g. "是" after Load(ref msg); a
        /// later Load("") sees a different state and fetches again.
        /// </summary>
        public string ActiveState = "";         //激活查询的活动状态

        /// <summary>
        /// 类构造子
        /// </summary>
        /// <param name="SystemParameter">系统参数</param>
        public ClassAccount(ClassSystemParameter SystemParameter)
        {
            // Both values are sent with every proxy call; SetUserInfoString and SetServerAddress
            // can replace them later, which affects only calls made afterwards.
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// 装载账户信息
        /// 访问 ServiceAccount 的 ServiceAccount 中的 GetAccountList
        /// </summary>
        /// <param name="State">装载活动账户或者全部账户：“是”装载活动账户，“”装载全部账户</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>装载成功返回true；否则返回false</returns>
        public bool Load(string State, ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            // A repeat call with the same State returns true without contacting the service; a
            // different State, or an earlier failure, falls through to a fresh load.
            if (Loaded && ActiveState == State)
            {
                blnSuccessful = true;
                return blnSuccessful;
            }
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl=objProxy.Url;
                // SetUrl receives the proxy's default Url by reference and adjusts it using
                // ServerAddress; the result is written back so the request goes to the configured
                // server.
                ClassData.SetUrl(ref strUrl,ServerAddress);
                objProxy.Url = strUrl;
                objProxy.Credentials=System.Net.CredentialCache.DefaultCredentials;
                // Clear drops the rows but keeps the table schema, so Merge fills the existing
                // tables. RowCount is zeroed first, so after a failure the loops in this class see
                // no accounts.
                AccountListDS.Clear();
                RowCount = 0;
                AccountListDS.Merge(objProxy.GetAccountList(UserInfoString, State, ref ErrorMessage));
                // Failure is detected only by ErrorMessage being non-empty, so the caller must
                // pass an empty string; text already in it makes a good reply count as a failure.
                if (ErrorMessage != "")
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0508142259。装载资金账户列表失败。\n";
                    return blnSuccessful;
                }
                // The account list is always read from Tables[0] of the merged reply.
                RowCount = AccountListDS.Tables[0].Rows.Count;
                Loaded = true;
                ActiveState = State;
                blnSuccessful = true;
            }
            catch (Exception e)
            {
                // The exception message and an error code are appended rather than assigned, so
                // text from earlier calls sharing the same string is kept.
                Loaded = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508142250。装载资金账户列表失败。\n";
            }
            return blnSuccessful;
        }
        /// <summary>
        /// 装载资金账户
        /// 访问 ServiceAccount 的 ServiceAccount 中的 GetAccountList
        /// </summary>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Load(ref string ErrorMessage)
        {
            // Loads with State "是", which the State parameter describes as loading only active
            // accounts; CreateAccountInitBook relies on this overload.
            return Load("是", ref ErrorMessage);
            
        }

        /// <summary>
        /// 删除账户信息
        /// 访问 ServiceAccount 的 ServiceAccount 中的 DeleteAccountInfo
        /// </summary>
        /// <param name="AccountName">要删除的账户名称</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Delete(string AccountName, ref string ErrorMessage)
        {
            bool blnSuccessful = false;

            //检查账户集中是否存在指定账户
            int i = -1;
            bool blnFind = false;
            // The search runs up to RowCount rather than Rows.Count. A failed load resets RowCount
            // to 0.
            for (i = 0; i < RowCount; i++)
            {
                // Exact, case-sensitive match, unlike Update and UpdateInitBalance, which trim and
                // upper-case both sides; " ACC" does not find "ACC" here.
                if (AccountListDS.Tables[0].Rows[i]["账户名称"].ToString() == AccountName)
                {
                    blnFind = true;
                    break;
                }
            }
            // The name must already be in the cached list before the service is asked, so deleting
            // requires a prior Load.
            if (!blnFind)
            {
                ErrorMessage = ErrorMessage + "错误代码：0505211601。该资金账户基本信息不存在。\n";
                return blnSuccessful;
            }
            try
            {
                //通过Web服务删除账户
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                // Only after the service confirms the deletion is the cached row removed; a false
                // reply leaves AccountListDS unchanged.
                if (!objProxy.DeleteAccountInfo(UserInfoString, AccountName, ref ErrorMessage))
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505211559。删除资金账户基本信息失败。\n";
                    return blnSuccessful;
                }
                //内存集更新
                AccountListDS.Tables[0].Rows.RemoveAt(i);
                RowCount = AccountListDS.Tables[0].Rows.Count;
                blnSuccessful = true;
            }

            catch (Exception e)
            {
                // Appends the whole exception text, including the stack trace, not just e.Message
                // as the load methods do.
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0505211600。连接服务器失败。\n";
                return blnSuccessful;
            }
            return blnSuccessful;
        }
        /// <summary>
        /// 新增账户
        /// 访问 ServiceAccount 的 ServiceAccount 中的 InsertAccountInfo
        /// </summary>
        /// <param name="ShortName">账号缩写</param>
        /// <param name="FullName">账户全称</param>
        /// <param name="OpenDate">开户时间</param>
        /// <param name="OpenBalance">开户余额</param>
        /// <param name="OpenBank">开户行</param>
        /// <param name="Account">账号</param>
        /// <param name="LinkMan">联系人</param>
        /// <param name="PhoneNo">联系电话</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool Add(string ShortName, string FullName, DateTime OpenDate, decimal OpenBalance, string OpenBank, string Account,
            string LinkMan, string PhoneNo, string Memo, decimal CurrentBalance, ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            // Built before the service call so that its UserID can fill the 用户编号 column of the
            // cached row.
            ClassUserInfo crrUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                //通过Web服务添加账户
                if (!objProxy.InsertAccountInfo(UserInfoString, ShortName, FullName, OpenDate, OpenBalance, OpenBank,
                    Account, LinkMan, PhoneNo, Memo, CurrentBalance, ref ErrorMessage))
                {
                    
                    ErrorMessage = ErrorMessage + "错误代码：0505221818。新增资金账户基本信息失败。\n";
                    return blnSuccessful;
                }
                //内存集更新
                DataRow NewRow = AccountListDS.Tables[0].NewRow();
                NewRow["用户编号"] = crrUserInfo.UserID;
                NewRow["账户名称"] = ShortName;
                NewRow["资金账户全称"] = FullName;
                NewRow["开户日期"] = OpenDate;
                NewRow["开户余额"] = OpenBalance;
                NewRow["开户行"] = OpenBank;
                NewRow["账号"] = Account;
                NewRow["联系人"] = LinkMan;
                NewRow["联系电话"] = PhoneNo;
                NewRow["说明"] = Memo;
                AccountListDS.Tables[0].Rows.Add(NewRow);
                // Refreshing RowCount makes the new account visible to FillComboBox,
                // ShortNameExist and the search loops.
                RowCount = AccountListDS.Tables[0].Rows.Count;
                blnSuccessful = true;

            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0505221819。连接服务器失败。\n";
            }
            return blnSuccessful;
        }
        /// <summary>
        /// 更新账户基本信息
        /// 访问 ServiceAccount 的 ServiceAccount 中的 UpdateAccountInfo
        /// </summary>
        /// <param name="ShortName">账户名称</param>
        /// <param name="FullName">账户全称</param>
        /// <param name="OpenDate">开户日期</param>
        /// <param name="OpenBalance">开户金额</param>
        /// <param name="Bank">开户行</param>
        /// <param name="AccountID">账号</param>
        /// <param name="LinkMan">联系人</param>
        /// <param name="PhoneNo">联系电话</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool Update(string ShortName, string FullName, DateTime OpenDate, decimal OpenBalance, string Bank, string AccountID,
                        string LinkMan, string PhoneNo, string Memo, ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            bool FindedFlag = false;
            int i = 0;
            //搜索账户是否存在
            for (i = 0; i < RowCount; i++)
            {
                // Example: ShortName " cash " matches a cached "CASH" because both sides are
                // trimmed and upper-cased. i keeps the matched index for the row update below.
                if (AccountListDS.Tables[0].Rows[i]["账户名称"].ToString().Trim().ToUpper() == ShortName.Trim().ToUpper())
                {
                    FindedFlag = true;
                    break;
                }
            }
            if (!FindedFlag)
            {
                ErrorMessage = ErrorMessage + "错误代码：0505221802。该资金账户基本信息不存在。\n";
                return blnSuccessful;
            }
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                //通过Web服务更新账户信息
                if (!objProxy.UpdateAccountInfo(UserInfoString, ShortName, FullName, OpenDate, OpenBalance, Bank, AccountID,
                                LinkMan, PhoneNo, Memo, ref ErrorMessage))
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505221039。更新资金账户基本信息失败。\n";
                    return blnSuccessful;
                }

                //内存集中账户信息更新
                AccountListDS.Tables[0].Rows[i]["资金账户全称"] = FullName;
                AccountListDS.Tables[0].Rows[i]["开户日期"] = OpenDate;
                AccountListDS.Tables[0].Rows[i]["开户余额"] = OpenBalance;
                AccountListDS.Tables[0].Rows[i]["开户行"] = Bank;
                AccountListDS.Tables[0].Rows[i]["账号"] = AccountID;
                AccountListDS.Tables[0].Rows[i]["联系人"] = LinkMan;
                AccountListDS.Tables[0].Rows[i]["联系电话"] = PhoneNo;
                AccountListDS.Tables[0].Rows[i]["说明"] = Memo;

                blnSuccessful = true;
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0505221803。连接服务器失败。\n";
            }
            return blnSuccessful;
        }
        /// <summary>
        /// 用账户集填充下拉框
        ///账户缩写作为可选项内容
        /// </summary>
        /// <param name="CB">下拉框</param>
        public void FillComboBox(ref ComboBox CB)
        {
            // The placeholder sits at index 0, so account row i appears at index i+1 and a
            // selected index of 0 means no account was chosen.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            // With no successful Load, RowCount is 0 and the box holds only the placeholder.
            for (int i = 0; i < RowCount; i++)
            {
                string TempCB = AccountListDS.Tables[0].Rows[i]["账户名称"].ToString();
                CB.Items.Add(TempCB);
            }
            CB.EndUpdate();
        }



      
        /// <summary>
        /// 判断账户缩写是否存在
        /// </summary>
        /// <param name="ShortName">账户缩写</param>
        /// <returns>存在返回true，否则返回false</returns>
        public bool ShortNameExist(string ShortName)
        {
            bool blnExist = false;
            for (int i = 0; i < RowCount; i++)
            {
                // Exact, case-sensitive comparison against the cached list only; an account
                // missing from the last load, such as an inactive one after an active-only load,
                // reports false.
                if (AccountListDS.Tables[0].Rows[i]["账户名称"].ToString() == ShortName)
                {
                    blnExist = true;
                    break;
                }
            }
            return blnExist;
        }
        /// <summary>
        /// Sends the new opening balance to UpdateAccountInitBalance for an account that must be in
        /// the cached list, found with the same trim and upper-case match as Update. On success it
        /// writes the balance to the 开户余额 column of the cached row. CreateAccountInitBook calls
        /// this for each loaded account whose opening balance is not zero.
        /// </summary>
        public bool UpdateInitBalance(string ShortName, decimal OldInitBalance, decimal NewInitBalance, ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            bool FindedFlag = false;
            int i = 0;
            //搜索账户是否存在
            for (i = 0; i < RowCount; i++)
            {
                if (AccountListDS.Tables[0].Rows[i]["账户名称"].ToString().Trim().ToUpper() == ShortName.Trim().ToUpper())
                {
                    FindedFlag = true;
                    break;
                }
            }
            // The lookup is local, so an account added on the server since the last Load is
            // reported as missing here.
            if (!FindedFlag)
            {
                ErrorMessage = ErrorMessage + "错误代码：0505221801。该资金账户基本信息不存在。\n";
                return blnSuccessful;
            }
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                if (objProxy.UpdateAccountInitBalance(UserInfoString, ShortName, NewInitBalance, ref ErrorMessage))
                {
                    // i is the index from the search loop, so the matched cached row receives the
                    // new balance.
                    AccountListDS.Tables[0].Rows[i]["开户余额"] = NewInitBalance;
                    blnSuccessful = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505221759。更新资金账户开户金额失败。\n";
                    return blnSuccessful;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0505221800。连接服务器失败。\n";
            }
            return blnSuccessful;
        }

        /// <summary>
        /// 设置用户信息
        /// </summary>
        /// <param name="UIS">用户信息字符串</param>
        public void SetUserInfoString(string UIS)
        {
            // Cached DataSets are not reloaded; only later service calls use the new string.
            UserInfoString = UIS;
        }
        /// <summary>
        /// 设置地址
        /// </summary>
        /// <param name="SA">应用服务器地址</param>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
  
  
        /// <summary>
        /// 判断资金账户是否被相关表引用
        /// </summary>
        /// <param name="AccountName">资金账户名称</param>
        /// <param name="ErrorMessage">返回出错信息</param>
        /// <returns>被引用返回true，否则返回false</returns>
        public bool AccountUsing(string AccountName, ref string ErrorMessage)
        {
            // Starts true, so if the proxy call throws, the method reports the account as
            // referenced.
            bool blnUsed=true;
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strURL = objProxy.Url;
                ClassData.SetUrl(ref strURL, ServerAddress);
                objProxy.Url = strURL;
                // The result comes straight from the service, which may also append text to
                // ErrorMessage.
                blnUsed = objProxy.AccountUsing(UserInfoString, AccountName, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0508051345。连接服务器失败。\n";
            }
            return blnUsed;
        }
        /// <summary>
        /// 装载资金账户余额列表
        /// </summary>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool GetMoneyAccountBalanceList(ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            // After the first successful load the cached list is returned with no service call.
            if (this.BalanceListLoaded)
            {
                blnSuccessful = true;
                return blnSuccessful;
            }
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                objProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                this.AccountBalanceListDS.Clear();
                // Same clear-then-merge pattern and empty-ErrorMessage precondition as Load.
                this.AccountBalanceListDS.Merge(objProxy.GetMoneyAccountBalanceList(UserInfoString, ref ErrorMessage));
                if (ErrorMessage != "")
                {
                    BalanceListLoaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0508142257。装载资金账户余额列表失败。\n";
                    return blnSuccessful;
                }
                this.AccountBalanceListRowCount = this.AccountBalanceListDS.Tables[0].Rows.Count;
                this.BalanceListLoaded = true;
                blnSuccessful = true;
            }
            catch (Exception e)
            {
                BalanceListLoaded = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508142258。装载资金账户余额列表失败。\n";
            }
            return blnSuccessful;
        }

        /// <summary>
        ///装载资金帐目信息
        ///访问 ServiceAccount 的 ServiceAccount 中的 GetMoneyBook
        /// </summary>
        /// <param name="moneyAccountName">资金账户名称</param>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">截至时间</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool GetMoneyBook(string moneyAccountName, DateTime BeginDate, DateTime EndDate, ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            // The cache key is the account name plus both dates; asking again for the same account
            // and range returns at once, while changing only EndDate fetches again.
            if (MoneyBookAccountName == moneyAccountName && MoneyBookLoaded == true
                && MoneyBookBeginDate == BeginDate && MoneyBookEndDate == EndDate)
            {
                blnSuccessful = true;
                return blnSuccessful;
            }
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                objProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The old ledger rows are dropped before the call, so a failure leaves MoneyBookDS
                // empty while the name and date fields still hold the previous key;
                // MoneyBookLoaded being false forces the next call to fetch.
                MoneyBookDS.Clear();
                MoneyBookDS.Merge(objProxy.GetMoneyBook(UserInfoString, moneyAccountName, BeginDate, EndDate, ref ErrorMessage));
                if (ErrorMessage != "")
                {
                    MoneyBookLoaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0508151324。装载资金账户明细账失败。\n";
                    return blnSuccessful;
                }
                MoneyBookRowCount = MoneyBookDS.Tables[0].Rows.Count;
                MoneyBookLoaded = true;
                MoneyBookBeginDate = BeginDate;
                MoneyBookEndDate = EndDate;
                MoneyBookAccountName = moneyAccountName;    //提供给汇总表调用
                blnSuccessful = true;
            }
            catch (Exception e)
            {
                MoneyBookLoaded = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508151325。装载资金账户明细账失败。\n";
            }
            return blnSuccessful;
        }
        /// <summary>
        /// 从账户明细账集中过滤出指定账户的资金账户明细账集
        /// </summary>
        /// <param name="MoneyAccount">指定账户名称</param>
        public void GetMoneyBookByFilter(string MoneyAccount)
        {
            DataRow[] FilterRows;
            string FilterExpress;
            // Single quotes are doubled to fit DataTable filter syntax, so O'Neil becomes
            // 'O''Neil'. A null name becomes an empty literal, which matches rows whose 账户名称 is
            // empty.
            FilterExpress = "账户名称='" + (MoneyAccount ?? "").Replace("'", "''") + "'";
            // Select returns rows of MoneyBookDS itself, not copies, so the zero-blanking below
            // also changes the cached ledger.
            FilterRows = MoneyBookDS.Tables[0].Select(FilterExpress);
            MoneyBookDSByFilter.Clear();
            // Clone copies the schema without rows, and the field now points to a new DataSet; the
            // Clear above acted on the previous object.
            MoneyBookDSByFilter = MoneyBookDS.Clone();
            for (int i = 0; i < FilterRows.Length; i++)
            {
                // A non-null amount equal to 0 becomes DBNull so the cell shows blank. For
                // example, income 0 with expense 50 leaves only 50 visible. The value's text is
                // parsed with the current culture's decimal format.
                if (FilterRows[i]["收入金额"] != System.DBNull.Value && decimal.Parse(FilterRows[i]["收入金额"].ToString()) == 0)
                    FilterRows[i]["收入金额"] = System.DBNull.Value;
                if (FilterRows[i]["支出金额"] != System.DBNull.Value && decimal.Parse(FilterRows[i]["支出金额"].ToString()) == 0)
                    FilterRows[i]["支出金额"] = System.DBNull.Value;
                // ImportRow copies the row, including the blanked cells, into the cloned table.
                MoneyBookDSByFilter.Tables[0].ImportRow(FilterRows[i]);
            }
            // The count is the Select result length, which equals the rows imported.
            MoneyBookRowCountByFilter = FilterRows.Length;

        }
        /// <summary>
        /// 激活账户
        /// 访问 ServiceAccount 的 ServiceAccount 中的 ActiveAccount
        /// </summary>
        /// <param name="AccountName">资金账户名称</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool ActiveAccount(string AccountName, ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;

                // Returns the service's answer, or false with the exception text appended if the
                // call throws. The cached account list is not changed; seeing the account requires
                // another Load with a different State, or with Loaded cleared.
                blnSuccessful = objProxy.ActiveAccount(UserInfoString, AccountName, ref ErrorMessage); 
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0511221719。连接服务器失败。\n";
            }
            return blnSuccessful;
        }
        /// <summary>
        /// 监测资金账户名称的有效状态
        /// </summary>
        /// <param name="AccountName">资金账户名称</param>
        /// <param name="ErrorMessage">返回出错信息</param>
        /// <returns>有效返回“有效”，不存在返回“不存在”，失效返回“失效”，发生错误返回“发生错误”</returns>
        public string AccountNameState(string AccountName, ref string ErrorMessage)
        {
            string blnState="";
            for (int i = 0; i < RowCount; i++)
            {
                // A trimmed, upper-cased match in the cached list returns "有效" with no service
                // call.
                if (AccountListDS.Tables[0].Rows[i]["账户名称"].ToString().Trim().ToUpper() == AccountName.Trim().ToUpper())
                {
                    blnState = "有效";
                    break;
                }
            }
            // The service is asked only when the local search misses. If the call throws, blnState
            // stays empty and the method returns "" rather than one of the states its summary
            // lists.
            if(blnState=="")
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strURL = objProxy.Url;
                ClassData.SetUrl(ref strURL, ServerAddress);
                objProxy.Url = strURL;
                blnState = objProxy.AccountNameState(UserInfoString,AccountName, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0511221751。连接服务器失败。\n";
            }
            return blnState;
        }

        /// <summary>
        /// 装载资金往来对照表
        /// </summary>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool LoadSummaryCategoryList(ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            // After the first successful load the cached table is reused.
            if (this.SummaryCategoryListLoaded)
            {
                blnSuccessful = true;
                return blnSuccessful;
            }
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                objProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;       
                this.SummaryCategoryListDS.Clear();
                this.SummaryCategoryListRowCount = 0;
                // Same clear-then-merge pattern and empty-ErrorMessage precondition as Load.
                this.SummaryCategoryListDS.Merge(objProxy.GetSummaryCategoryList(UserInfoString, ref ErrorMessage));
                if (ErrorMessage != "")
                {
                    SummaryCategoryListLoaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0608181745。装载核算类别列表失败。\n";
                    return blnSuccessful;
                }
                this.SummaryCategoryListRowCount = this.SummaryCategoryListDS.Tables[0].Rows.Count;
                this.SummaryCategoryListLoaded = true;
                blnSuccessful = true;
            }
            catch (Exception e)
            {
                SummaryCategoryListLoaded = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0608181746。装载核算类别列表失败。\n";
            }
            return blnSuccessful;
        }

        /// <summary>
        /// 根据资金往来对照表为资金往来填充用途
        /// </summary>
        /// <param name="CB">下拉框</param>
        /// <param name="Category">收支分类</param>
        public void FillLoadSummaryCategoryComboBox(ref ComboBox CB, string Category)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            // Loops to SummaryCategoryListRowCount, so before LoadSummaryCategoryList succeeds
            // only the placeholder is added.
            for (int i = 0; i < this.SummaryCategoryListRowCount; i++)
            {
                string dataCategory = this.SummaryCategoryListDS.Tables[0].Rows[i]["收支分类"].ToString();
                string dataSummary = this.SummaryCategoryListDS.Tables[0].Rows[i]["核算类别"].ToString();
                // Example: Category "收入 " matches rows whose 收支分类 is "收入", and each match adds its
                // 核算类别 text in table order, with no duplicate filtering.
                if (dataCategory.Trim().ToUpper() == Category.Trim().ToUpper())//对相应的项目进行加载
                {
                    CB.Items.Add(dataSummary);
                }
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// 装载资金往来帐目信息
        ///访问 ServiceAccount 的 ServiceAccount 中的 GetMoneyBLBook
        /// </summary>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">截至时间</param>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool GetMoneyBLBook(DateTime BeginDate, DateTime EndDate, ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            // The cache key is only the date range, because one reply covers all counterparties;
            // GetMoneyBLBookByFilter narrows it to one counterparty afterwards.
            if (MoneyBLBookLoaded == true && MoneyBLBookBeginDate == BeginDate && MoneyBLBookEndDate == EndDate)
            {
                blnSuccessful = true;
                return blnSuccessful;
            }
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                objProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                MoneyBLBookDS.Clear();
                // A failure leaves MoneyBLBookDS empty, because it was cleared before the call.
                MoneyBLBookDS.Merge(objProxy.GetMoneyBLBook(UserInfoString, BeginDate, EndDate, ref ErrorMessage));
                if (ErrorMessage != "")
                {
                    MoneyBLBookLoaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0508151324。装载资金账户明细账失败。\n";
                    return blnSuccessful;
                }
                MoneyBLBookRowCount = MoneyBLBookDS.Tables[0].Rows.Count;
                MoneyBLBookLoaded = true;
                MoneyBLBookBeginDate = BeginDate;
                MoneyBLBookEndDate = EndDate;
                blnSuccessful = true;
            }
            catch (Exception e)
            {
                MoneyBLBookLoaded = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508151325。装载资金账户明细账失败。\n";
            }
            return blnSuccessful;
        }
        /// <summary>
        /// 从账户明细账集中过滤出指定账户的资金往来账账户明细账集
        /// </summary>
        /// <param name="BargainerName">资金往来账户</param>
        public void GetMoneyBLBookByFilter(string BargainerName)
        {
            DataRow[] FilterRows;
            string FilterExpress;
            // Same quote doubling as GetMoneyBookByFilter, applied to the 资金往来单位 column.
            FilterExpress = "资金往来单位='" + (BargainerName ?? "").Replace("'", "''") + "'";
            FilterRows = MoneyBLBookDS.Tables[0].Copy().Select(FilterExpress);
            MoneyBLBookDSByFilter.Clear();
            MoneyBLBookDSByFilter = MoneyBLBookDS.Clone();


            //设置明细表的加减逻辑
            for (int i = 0; i < FilterRows.Length; i++)
            {
                // The rows come from a copy of the cached ledger, so blanking cells here leaves
                // MoneyBLBookDS as the server sent it.
                string type = FilterRows[i]["业务分类"].ToString();
                // Branch order matters. A type containing "初始化" blanks both amounts even if it
                // also contains "入" or "出", and a type containing both "入" and "出" is handled as
                // incoming. Types matching no branch keep both amounts.
                if(type.IndexOf("初始化")>=0)
                {
                    FilterRows[i]["收入金额"] = System.DBNull.Value ;
                    FilterRows[i]["支出金额"] = System.DBNull.Value ;
                }                    
                else if(type.IndexOf("入")>=0)              //入账
                {
                    // For incoming entries only a zero expense is blanked; the income amount is
                    // left as it is.
                    if (decimal.Parse(FilterRows[i]["支出金额"].ToString()) == 0)
                        FilterRows[i]["支出金额"] = System.DBNull.Value;
                }
                else if(type.IndexOf("出")>=0)          //出账
                {
                    if (decimal.Parse(FilterRows[i]["收入金额"].ToString()) == 0)
                        FilterRows[i]["收入金额"] = System.DBNull.Value;
                }
                else if(type.IndexOf("免除")>=0)          //免除
                {
                    // These rows always keep just one amount: a zero income is blanked; otherwise
                    // the expense is blanked even when it is not zero.
                    if (decimal.Parse(FilterRows[i]["收入金额"].ToString()) == 0)
                        FilterRows[i]["收入金额"] = System.DBNull.Value;
                    else
                        FilterRows[i]["支出金额"] = System.DBNull.Value;
                }

                // The adjusted row is copied into the filtered table, in the order Select returned
                // it.
                MoneyBLBookDSByFilter.Tables[0].ImportRow(FilterRows[i]);
            }

            //如果过滤后的明细账记录大于1，且“流水号为1”的记录不是第一条，且第一条“流水号为0”，则删除第一条的期初记录
            if (MoneyBLBookDSByFilter.Tables[0].Rows.Count > 1 && int.Parse(MoneyBLBookDSByFilter.Tables[0].Rows[1]["流水号"].ToString()) != 1
                 &&int.Parse( MoneyBLBookDSByFilter.Tables[0].Rows[0]["流水号"].ToString())==0)
            {
                MoneyBLBookDSByFilter.Tables[0].Rows.RemoveAt(0);
            }

            // The count is taken after the possible removal, so it can be one less than the number
            // of rows Select matched.
            MoneyBLBookRowCountByFilter = MoneyBLBookDSByFilter.Tables[0].Rows.Count;
        }
        /// <summary>
        /// 装载资金往来帐户的初始余额表
        /// </summary>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool GetMoneyBLBalanceList(ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            // After the first successful load the cached list is returned with no service call.
            if (this.MoneyBLBalanceListLoaded)
            {
                blnSuccessful = true;
                return blnSuccessful;
            }
            try
            {
                ClassLibraryOperation.ServiceAccount.ServiceAccount objProxy = new ClassLibraryOperation.ServiceAccount.ServiceAccount();
                string strUrl = objProxy.Url;
                ClassData.SetUrl(ref strUrl, ServerAddress);
                objProxy.Url = strUrl;
                objProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                this.MoneyBLBalanceListDS.Clear();
                this.MoneyBLBalanceListDS.Merge(objProxy.GetMoneyBLBalanceList(UserInfoString, ref ErrorMessage));
                if (ErrorMessage != "")
                {
                    MoneyBLBalanceListLoaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0610091700。装载资金往来余额列表失败。\n";
                    return blnSuccessful;
                }
                // Reached only when ErrorMessage stayed empty, so the flag and count describe a
                // complete reply.
                this.MoneyBLBalanceListRowCount = this.MoneyBLBalanceListDS.Tables[0].Rows.Count;
                this.MoneyBLBalanceListLoaded = true;
                blnSuccessful = true;
            }
            catch (Exception e)
            {
                MoneyBLBalanceListLoaded = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0610091701。装载资金往来余额列表失败。\n";
            }
            return blnSuccessful;
        }
        /// <summary>
        /// 统一账户初始化，按开户余额更新每个资金账户
        /// </summary>
        /// <param name="ErrorMessage">返回错误信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool CreateAccountInitBook(ref string ErrorMessage)
        {
            bool blnSuccessful = false;
            // Clearing Loaded forces Load to fetch fresh data even when the active-account list is
            // already cached.
            Loaded = false;//每次都重新更新账户列表
            
            bool blnFindedWrongAccount = false;
            if (Load(ref ErrorMessage))
            {
                for (int i = 0; i < RowCount; i++)
                {
                    string tempMyAccount = AccountListDS.Tables[0].Rows[i]["账户名称"].ToString();
                    // A name stored as " 现金" with a leading space is sent as "现金". Other names are
                    // passed as stored; UpdateInitBalance trims them only for its local lookup.
                    if (tempMyAccount == " 现金")
                        tempMyAccount = "现金";
                    decimal tempInitBalance = 0;
                    // The 开户余额 text is parsed as a decimal, so an account with balance 0 skips the
                    // service call below.
                    if (AccountListDS.Tables[0].Rows[i]["开户余额"] != null)
                        tempInitBalance = decimal.Parse(AccountListDS.Tables[0].Rows[i]["开户余额"].ToString());

                    if (tempInitBalance != 0)//金额不为零的话，再进行操作
                        if (!this.UpdateInitBalance(tempMyAccount, 0, tempInitBalance, ref ErrorMessage))
                        {
                            blnFindedWrongAccount = true;
                            break;
                        }
                }
                // Reached only after a successful Load; if Load fails, the method returns false
                // without updating any account.
                blnSuccessful = !blnFindedWrongAccount;
            }
            return blnSuccessful;
        }
    }
}
