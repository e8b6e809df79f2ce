/*
 * Keeps a client-side cache of trading partners (往来单位) and a separate list of business partners.
 * Each change is sent to the Bargainer web service first, and the cached DataSets are updated only
 * after the service reports success. The full partner list is fetched once into
 * BargainerListAllTypeDS. Each network Load then copies the rows matching its flag filters into
 * BargainerListDS, whose row count is kept in RowCount and bounds most lookups. Because the
 * filtered rows are copies, most edits update both DataSets. Most methods catch service errors and
 * report them by appending coded text to a ref error string and returning false, an empty value or
 * -1. Several methods also drive WinForms controls: ComboBox fillers, confirmation message boxes
 * and a chooser dialog for ambiguous codes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.BargainerInfo
{
    /// <summary>
    /// 往来单位类
    /// </summary>
    public class ClassBargainer
    {
        #region 成员变量
        /// <summary>
        /// Set once the four extra columns have been appended to the full list's table. Clear() and
        /// Merge() keep the table schema, so adding the same column names again on a later fetch
        /// would throw.
        /// </summary>
        private bool AdditionColumnsAdded;
        /// <summary>
        /// Server address and user-info string come from the constructor or the two setters. They
        /// are read again on every service call, because each method builds its own service proxy.
        /// </summary>
        private string ServerAddress = "";
        private string UserInfoString = "";

        /// <summary>
        /// Every partner of every type as returned by the server, plus the four extra columns. Load
        /// filters from this list, and rename, update, delete, activate and balance methods also
        /// edit its matching row, found with Select by name.
        /// </summary>
        public DataSet BargainerListAllTypeDS = new DataSet();//所有往来单位
        /// <summary>
        /// Rows copied from the full list that match the last network Load, or rows read by the
        /// local-database Load. Add and the auto-add paths also append here directly.
        /// </summary>
        public DataSet BargainerListDS = new DataSet();//满足条件的往来单位
        /// <summary>
        /// Row count of BargainerListDS's first table. Most lookup and fill loops stop at this
        /// value rather than at Rows.Count, so each method that adds or removes rows there
        /// refreshes it.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// True after the full list has been fetched successfully. While it stays true, a Load with
        /// different filters only re-filters the cached rows and does not contact the server.
        /// </summary>
        public bool AllLoaded;
        /// <summary>
        /// True when BargainerListDS holds the result of a successful load. Together with the
        /// filter fields and DataSource, it lets a repeated Load with the same arguments return at
        /// once.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// Set to "Network" or "Local" by the matching Load overload. Each overload's cache check
        /// compares it with its own value, so switching the data source forces a reload.
        /// </summary>
        public string DataSource = "";//数据来自，local/network
        /// <summary>
        /// Filter values from the last successful load, each matched with LIKE, so "%" accepts any
        /// value. SystemAutoAdd also reads them to choose a category and to set the flags of a
        /// newly inserted partner.
        /// </summary>
        public string IsVendor;
        public string IsBuyer;
        public string IsDebtMoney;
        public string IsDebtMerchandise;
        /// <summary>
        /// The 有效 filter applied by the last network load: "是", "否" or "%". The network cache check
        /// compares it, so the same flags with a different state reload the list.
        /// </summary>
        public string ActiveState = "";

        /// <summary>
        /// Separate business-partner list, loaded in full and unfiltered by LoadOther.
        /// OtherRowCount bounds loops over it, as RowCount does for the main list.
        /// </summary>
        public DataSet OtherBargainerListDS = new DataSet();
        public int OtherRowCount;
        /// <summary>
        /// Once true, LoadOther returns immediately without refetching.
        /// </summary>
        public bool OtherLoaded;

        /// <summary>
        /// Read by Decode and OtherDecode after the chooser dialog closes. They return the
        /// candidate row whose trimmed, upper-cased name equals this value, and the dialog is given
        /// this instance.
        /// </summary>
        public string SelectedBargainerName = "";
        /// <summary>
        /// 以表示是否有线程正在装载往来单位信息，以避免重复下载
        /// </summary>
        public volatile bool loadingBargainerBaseInfoList;
        #endregion

        //构造函数

        #region 构造函数
        public ClassBargainer(ClassSystemParameter SystemParameter)
        {
            // Both values are copied as they are at construction. To change them later, use
            // SetServerAddress and SetUserInfoString.
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        #endregion

        //方法 - 加载数据

        #region Load 方法
        #region Load - 装载往来单位基本信息
        /// <summary>
        /// 装载往来单位基本信息
        /// </summary>
        /// <param name="PIsVendor">布尔，是。是 or 是。 any</param>
        /// <param name="PIsBuyer">布尔，是。是 or 是。 any</param>
        /// <param name="PIsDebtMoney">布尔，是。是 or 是。 any</param>
        /// <param name="PIsDebtMerchandise">布尔，是。是 or 是。 any</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回真</returns>
        public bool Load(string PIsVendor, string PIsBuyer, string PIsDebtMoney, string PIsDebtMerchandise, int StateNumber, ref string ErrorMessage)
        {
            // The result starts false and is set on every path. If another load is already
            // running, the result is whatever the wait reports.
            bool returnValue = false;
            

            // A caller arriving while a load runs does not start its own fetch. It blocks and
            // polls, then reports whether the other load succeeded, even if it asked for different
            // filters.
            if (this.loadingBargainerBaseInfoList)//如果已经有一个装载往来单位的线程正在工作中……
            {
                returnValue = GetBargainerBaseInfoLoadState(ref ErrorMessage);
            }
            else
            {
                // Raised before any work and lowered at the end of this branch. Waiting callers
                // therefore see it clear only once the filtered list and Loaded are final.
                this.loadingBargainerBaseInfoList = true;

                // StateNumber maps to the 有效 filter: 1 gives "是", 2 gives "否", and any other
                // number keeps "%". With LIKE, "%" matches every row, so StateNumber 0 lists valid
                // and deleted partners together.
                string UseState = "%";
                if (StateNumber == 1)
                {
                    UseState = "是";
                }
                else if (StateNumber == 2)
                {
                    UseState = "否";
                }

                // The cache is used only when the previous load came from the network with the
                // same four flags and the same state. A previous local load never qualifies,
                // because DataSource would then be "Local".
                if (Loaded && IsVendor == PIsVendor
                    && IsBuyer == PIsBuyer
                    && IsDebtMoney == PIsDebtMoney
                    && IsDebtMerchandise == PIsDebtMerchandise
                    && DataSource == "Network"
                    && ActiveState == UseState
                    )
                {
                    returnValue = true;
                }
                else
                {
                    // The server is contacted only while the full list has not been fetched.
                    // Otherwise the cached BargainerListAllTypeDS is re-filtered below without any
                    // network traffic.
                    if (!AllLoaded)
                    {
                        try//捕获连接服务器失败
                        {
                            // A new proxy is built for this call. Its built-in URL is passed
                            // through ClassData.SetUrl with ServerAddress and assigned back before
                            // any request is made.
                            Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                            string ServiceUrl = MyService.Url;
                            ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                            MyService.Url = ServiceUrl;
                            // The request carries the current Windows user's credentials.
                            MyService.Credentials = CredentialCache.DefaultCredentials;

                            // Clear removes the old rows but keeps the schema, including any extra
                            // columns already added. Merge then adds the server's rows into that
                            // schema.
                            this.BargainerListAllTypeDS.Clear();
                            this.BargainerListAllTypeDS.Merge(MyService.GetAllBargainerList(this.UserInfoString, ref ErrorMessage));

                            // Success is judged only by ErrorMessage still being empty after the
                            // call. A caller that passes in non-empty text therefore gets this
                            // treated as a failure.
                            if (ErrorMessage == "")
                            {
                                if (!this.AdditionColumnsAdded)
                                {
                                    // Appends payable-balance, receivable-balance, money-balance
                                    // and merchandise-summary columns the server list does not
                                    // carry. They start empty, and no method in this class writes
                                    // them.
                                    this.BargainerListAllTypeDS.Tables[0].Columns.Add("应付货款余额", typeof(decimal));
                                    this.BargainerListAllTypeDS.Tables[0].Columns.Add("应收货款余额", typeof(decimal));
                                    this.BargainerListAllTypeDS.Tables[0].Columns.Add("资金往来余额", typeof(decimal));
                                    this.BargainerListAllTypeDS.Tables[0].Columns.Add("商品往来汇总", typeof(string));

                                    this.AdditionColumnsAdded = true;
                                }

                                AllLoaded = true;
                                this.DataSource = "Network";
                            }
                            else
                            {
                                // After a failed fetch AllLoaded stays false, so the next Load
                                // tries the server again.
                                AllLoaded = false;
                                ErrorMessage = ErrorMessage + "错误代码：0503121931。装载往来单位基本信息失败。\n";

                            }
                        }
                        catch (System.Exception Err)//捕获连接服务器失败
                        {
                            AllLoaded = false;
                            ErrorMessage = ErrorMessage + Err.Message;
                            ErrorMessage = ErrorMessage + "错误代码：0503121932。装载往来单位基本信息失败。";
                        }
                    }
                    // Reached both after a fresh fetch and when the full list was already cached.
                    // Changing filters on a cached list costs only one local Select.
                    if (AllLoaded)
                    {
                        // The filter fields are stored only on success. A failed load leaves the
                        // previous values in place.
                        IsVendor = PIsVendor;
                        IsBuyer = PIsBuyer;
                        IsDebtMoney = PIsDebtMoney;
                        IsDebtMerchandise = PIsDebtMerchandise;

                        // Clone copies the schema, including the extra columns, but no rows. The
                        // ImportRow loop then copies each match, so filtered rows are separate
                        // objects from the full list's rows.
                        this.BargainerListDS = this.BargainerListAllTypeDS.Clone();

                        DataTable tableAll = this.BargainerListAllTypeDS.Tables[0];
                        // Builds one filter of five LIKE terms joined by AND. For example,
                        // IsVendor "是", IsBuyer "%", IsDebtMoney "%", IsDebtMerchandise "%" with
                        // state "是" keeps every valid vendor whatever its other flags. A value
                        // without wildcards must equal the column value.
                        DataRow[] dr = tableAll.Select("是否为供货商 like '" + IsVendor + "'" + " AND 是否为顾客 like '" + IsBuyer + "'" + " AND 是否有资金往来 like '" + IsDebtMoney + "'" + " AND 是否有商品往来 like '" + IsDebtMerchandise + "'" + " AND 有效 like '" + UseState + "'");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            this.BargainerListDS.Tables[0].ImportRow(dr[i]);
                        }

                        // Refreshed because BargainerListDS was just replaced by a new DataSet.
                        RowCount = this.BargainerListDS.Tables[0].Rows.Count;

                        // ActiveState is stored together with Loaded, so the cache check can only
                        // match after the list for this state is complete.
                        this.ActiveState = UseState;
                        Loaded = true;
                        returnValue = true;
                    }
                    else
                    {
                        // Cleared on failure so that the next call with the same arguments does
                        // not take the cache path.
                        Loaded = false;
                        returnValue = false;
                    }
                }

                // Lowered on every outcome of this branch, including the failures caught above.
                // Waiting callers then read Loaded to learn the outcome.
                this.loadingBargainerBaseInfoList = false;
            }
            return returnValue;
        }

        /// <summary>
        /// 在这种情况：一个线程正在加载往来单位，其他线程则需要等待，并判断装载是否成功
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>是否成功装载</returns>
        private bool GetBargainerBaseInfoLoadState(ref string ErrorMessage)
        {
            // Polls once per second for at most 180 iterations, roughly three minutes. When the
            // loading flag drops, the result is the other load's Loaded value. If the flag is
            // still raised after the last iteration, the result stays false.
            bool loaded = false;
            for (int i = 0; i < 180; i++)
            {
                System.Threading.Thread.Sleep(1000);
                if (!this.loadingBargainerBaseInfoList)
                {
                    if (Loaded) loaded = true;
                    else loaded = false;
                    break;
                }
            }

            // Covers both a timed-out wait and a load that finished but failed. In either case an
            // error line is appended.
            if (!loaded)
            {
                ErrorMessage = ErrorMessage + "错误代码：0803060152。装载业务往来单位基本信息失败。\n";
            }

            return loaded;
        }
        #endregion

        #region Load - 没有状态参数的装载往来单位基本信息
        /// <summary>
        /// 装载往来单位基本信息
        /// </summary>
        /// <param name="PIsVendor">布尔，是。是 or 是。 any</param>
        /// <param name="PIsBuyer">布尔，是。是 or 是。 any</param>
        /// <param name="PIsDebtMoney">布尔，是。是 or 是。 any</param>
        /// <param name="PIsDebtMerchandise">布尔，是。是 or 是。 any</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回真</returns>
        public bool Load(string PIsVendor, string PIsBuyer, string PIsDebtMoney, string PIsDebtMerchandise, ref string ErrorMessage)
        {
            // Delegates with StateNumber 1, so this overload lists only partners whose 有效 is "是".
            return Load(PIsVendor, PIsBuyer, PIsDebtMoney, PIsDebtMerchandise, 1, ref ErrorMessage);
        }
        #endregion

        #region 从往来单位列表中分类
        /// <summary>
        /// 筛选往来单位列表（分会员和业务往来单位）
        /// </summary>
        /// <param name="Category"></param>
        private void FillDS(string Category, ref DataSet DS) 
        {
            // Picks rows from the filtered list: customers when Category is "会员"; for any other
            // value, vendors that also have money dealings.
            DataRow[] DRs;
            string strQuery = "";

            if (Category == "会员")
            {
                strQuery = "是否为顾客='是'";
            }
            else
            {
                strQuery = "是否为供货商='是' AND 是否有资金往来='是'";
            }

            //按条件过滤
            DRs = this.BargainerListDS.Tables[0].Select(strQuery);

            // Because DS is passed by ref, the caller's variable is replaced by a schema-only
            // clone of BargainerListDS before the matching rows are imported into it.
            DS.Clear();

            DS = this.BargainerListDS.Clone();
            //添加过滤后的数据至新的数据集
            for (int i = 0; i < DRs.Length; i++)
            {
                DS.Tables[0].ImportRow(DRs[i]);
            }
        }

        #endregion

        #region 从本地数据库加载往来单位
        /// <summary>
        /// 从本地数据库加载往来单位
        /// </summary>
        /// <param name="PIsVendor">是不是供货商</param>
        /// <param name="PIsBuyer">是不是顾客</param>
        /// <param name="PIsDebtMoney">有没有资金往来</param>
        /// <param name="PIsDebtMerchandise">有没有商品往来</param>
        /// <param name="LocalConnectionString">本地数据库连接字符串</param>
        /// <param name="ErrorMessage">错误信息，通过引用叠加返回</param>
        /// <returns>是否装载成功</returns>
        public bool Load(string PIsVendor, string PIsBuyer, string PIsDebtMoney, string PIsDebtMerchandise, string LocalConnectionString, ref string ErrorMessage)
        {
            bool returnValue = false;

            // Same cache idea as the network overload but without the 有效 state, which this query
            // does not filter on.
            if (Loaded && IsVendor == PIsVendor
                && IsBuyer == PIsBuyer
                && IsDebtMoney == PIsDebtMoney
                && IsDebtMerchandise == PIsDebtMerchandise
                && DataSource == "Local")
            {
                returnValue = true;
            }
            else
            {
                // The filters are stored before the query runs. After a failure they hold the new
                // values while Loaded is false.
                IsVendor = PIsVendor;
                IsBuyer = PIsBuyer;
                IsDebtMoney = PIsDebtMoney;
                IsDebtMerchandise = PIsDebtMerchandise;
                try
                {
                    // The user id parsed from the user-info string restricts the query to the
                    // current user's rows.
                    ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
                    //建立数据库连接
                    OleDbConnection cn = new OleDbConnection(LocalConnectionString);
                    // OleDb binds the ? placeholders by position and ignores parameter names. The
                    // values below must therefore be added in placeholder order: user id, vendor,
                    // buyer, money, merchandise. Each flag is compared with LIKE, so "%" passes
                    // any value.
                    OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM 往来单位基本信息 WHERE 用户编号 = ? AND 是否为供货商 like ? AND 是否为顾客 like ? AND 是否有资金往来 like ? AND 是否有商品往来 like ?", cn);
                    // Null arguments are turned into empty strings before binding.
                    da.SelectCommand.Parameters.AddWithValue("@UserID", UserInfo.UserID ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@IsVendor", IsVendor ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@IsBuyer", IsBuyer ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@IsDebtMoney", IsDebtMoney ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@IsDebtMerchandise", IsDebtMerchandise ?? "");

                    // Old rows and the count are reset first. Fill opens the closed connection for
                    // the query and closes it again.
                    this.BargainerListDS.Clear();
                    this.RowCount = 0;

                    //填充数据
                    da.Fill(this.BargainerListDS);
                    // The count is read from the first table, which is where Fill put the rows.
                    this.RowCount = this.BargainerListDS.Tables[0].Rows.Count;

                    returnValue = true;
                    Loaded = true;
                    this.DataSource = "Local";
                }
                catch (System.Data.OleDb.OleDbException myException)
                {
                    // Each provider error in the exception adds its index, message and source,
                    // then a general line is appended. Only OleDbException is caught here.
                    for (int i = 0; i < myException.Errors.Count; i++)
                    {
                        ErrorMessage = ErrorMessage + 
                            "Index #" + i 
                            + "\nMessage: " + myException.Errors[i].Message 
                            + "\nSource: " + myException.Errors[i].Source
                            + "\n";
                    }

                    Loaded = false;
                    ErrorMessage = ErrorMessage + "错误代码：0504191104。本地数据库操作失败。\n";
                }
            }

            return returnValue;
        }
        #endregion
        #endregion

        //方法 - Add

        #region 系统自增（开单时）
        /// <summary>
        /// 系统自动增加（在开单时）
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="NeedConfirm">是否需要确认</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>是否成功</returns>
        public bool SystemAutoAdd(string BargainerName, bool NeedConfirm, ref string ErrorMessage)
        {
            // Makes sure a name typed on a bill exists as a partner of the category implied by the
            // current filter flags. If the name exists and is active, the missing attribute is
            // added after optional confirmation. If it exists but was deleted, the user is asked
            // to restore it. If it is new, it is inserted on the server and in both local lists.
            bool returnValue = false;

            // The user id fills the owner column of every row this method adds locally.
            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;

                // The existence check decides the branch. A false result without an exception
                // leads to inserting a brand-new partner further below.
                if (MyService.BargainerExist(this.UserInfoString, BargainerName, ref ErrorMessage))//往来单位存在且有效
                {
                    string BargainerCategory = "";

                    // The category follows the first filter flag equal to "是", in the order
                    // vendor, buyer, money dealings, merchandise dealings. For example, after
                    // Load("%", "是", "是", "%") the category is 客户 even though money dealings is
                    // also "是".
                    if (IsVendor == "是") BargainerCategory = "供货商";
                    else if (IsBuyer == "是") BargainerCategory = "客户";
                    else if (IsDebtMoney == "是") BargainerCategory = "资金往来单位";
                    else if (IsDebtMerchandise == "是") BargainerCategory = "商品往来单位";
                    else
                    {
                        // No flag is "是", so the category stays empty and this error is appended.
                        // The error makes the ErrorMessage check below fail, so the method ends
                        // with the check-failure message and returns false.
                        ErrorMessage = ErrorMessage + "错误代码：0503122039。自动新增往来单位类别无效。\n";
                    }

                    // A true result means the existing partner is active. False sends control to
                    // the restore prompt.
                    bool UseState = MyService.BargainerState(this.UserInfoString, BargainerName, ref ErrorMessage);
                    // As in Load, only an empty ErrorMessage counts as success. Any earlier text,
                    // including text the caller passed in, routes to the failure message.
                    if (ErrorMessage == "")
                    {
                        if (UseState)
                        {
                            if (BargainerCategory != "")
                            {
                                bool ConfirmToAdd = true;
                                // With NeedConfirm, a Yes/No box warns that two different partners
                                // under one name would have their accounts merged. Only Yes
                                // proceeds.
                                if (NeedConfirm)
                                {
                                    string CategoryTemp = BargainerCategory;
                                    if (CategoryTemp == "顾客") CategoryTemp = "客户";
                                    ConfirmToAdd = (MessageBox.Show(
                                        "您在" + CategoryTemp + "一项中输入的“" + BargainerName + "”在往来单位列表中已经存在，请您确认您现在输入的和已经存在的是否为同一个往来单位。" + "\n\n" 
                                        + "如果它们不是同一个往来单位，请给您正准备输入的这个" + CategoryTemp + "另起个名称，否则他们的账目会合并到一起，造成混乱；" + "\n\n" 
                                        + "如果它们是同一个往来单位，系统可以自动的给“" + BargainerName + "”添加" + CategoryTemp + "属性。" + "\n\n" 
                                        + "请问它们是同一个往来单位吗？", "重要提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                        == DialogResult.Yes);
                                }

                                // Answering No still returns true, but makes no server or local
                                // change.
                                if (ConfirmToAdd)
                                {
                                    bool UpdateState = false;
                                    //为这个往来单位设置属性
                                    switch (BargainerCategory)
                                    {
                                        case "供货商":
                                            if (MyService.SetVendor(UserInfoString, BargainerName, ref ErrorMessage)) UpdateState = true;
                                            break;
                                        case "客户":
                                            if (MyService.SetBuyer(UserInfoString, BargainerName, ref ErrorMessage)) UpdateState = true;
                                            break;

                                        case "资金往来单位":
                                            if (MyService.SetDebtMoney(UserInfoString, BargainerName, ref ErrorMessage)) UpdateState = true;
                                            break;

                                        case "商品往来单位":
                                            if (MyService.SetDebtMerchandise(UserInfoString, BargainerName, ref ErrorMessage)) UpdateState = true;
                                            break;
                                    }
                                    if (UpdateState)
                                    {
                                        // Mirrors the change locally. A minimal row is appended to
                                        // the filtered list, and if the name exists in the full
                                        // list, that row's flag for this category is set to "是".
                                        DataRow NewDR = this.BargainerListDS.Tables[0].NewRow();
                                        NewDR["用户编号"] = UserInfo.UserID;
                                        NewDR["往来单位名称"] = BargainerName;
                                        NewDR["往来单位简称"] = BargainerName;
                                        NewDR["说明"] = "系统自动增加项目";
                                        NewDR["有效"] = "是";
                                        this.BargainerListDS.Tables[0].Rows.Add(NewDR);
                                        this.RowCount = this.BargainerListDS.Tables[0].Rows.Count;

                                        // Only the first matching row of the full list is updated.
                                        DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + BargainerName + "'");
                                        if (DRs.Length > 0)
                                        {
                                            switch (BargainerCategory)
                                            {
                                                case "供货商":
                                                    DRs[0]["是否为供货商"] = "是";
                                                    break;
                                                case "客户":
                                                    DRs[0]["是否为顾客"] = "是";
                                                    break;
                                                case "资金往来单位":
                                                    DRs[0]["是否有资金往来"] = "是";
                                                    break;
                                                case "商品往来单位":
                                                    DRs[0]["是否有商品往来"] = "是";
                                                    break;
                                            }
                                        }
                                        returnValue = true;
                                    }
                                }
                                else
                                {
                                    returnValue = true;
                                }
                            }
                        }
                        else
                        {
                            // Reached when the partner exists but is not active. The user decides
                            // whether to restore it and add this category.
                            if (MessageBox.Show("系统发现您在" + BargainerCategory + "一项中输入的“" + BargainerName + "”是已被删除但曾经发生过业务关系的往来单位。"
                                + "\n\n若您现在输入的" + BargainerCategory + "就是以前的那个往来单位的话，系统可以为您自动恢复这个往来单位，并同时增加" + BargainerCategory + "属性。"
                                + "\n\n恢复请点是，不恢复请点否。", "确认恢复数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // The category setter runs only after activation succeeds. The
                                // local rows change only after both calls succeed.
                                if (MyService.ActiveBargainer(this.UserInfoString, BargainerName, ref ErrorMessage))
                                {
                                    bool UpdateState = false;

                                    switch (BargainerCategory)
                                    {
                                        case "供货商":
                                            if (MyService.SetVendor(UserInfoString, BargainerName, ref ErrorMessage)) UpdateState = true;
                                            break;
                                        case "客户":
                                            if (MyService.SetBuyer(UserInfoString, BargainerName, ref ErrorMessage)) UpdateState = true;
                                            break;

                                        case "资金往来单位":
                                            if (MyService.SetDebtMoney(UserInfoString, BargainerName, ref ErrorMessage)) UpdateState = true;
                                            break;

                                        case "商品往来单位":
                                            if (MyService.SetDebtMerchandise(UserInfoString, BargainerName, ref ErrorMessage)) UpdateState = true;
                                            break;
                                    }

                                    if (UpdateState)
                                    {
                                        DataRow NewDR = this.BargainerListDS.Tables[0].NewRow();
                                        NewDR["用户编号"] = UserInfo.UserID;
                                        NewDR["往来单位名称"] = BargainerName;
                                        NewDR["往来单位简称"] = BargainerName;
                                        NewDR["说明"] = "系统自动增加项目";
                                        NewDR["有效"] = "是";
                                        // The new filtered row gets "是" only in the flag column of
                                        // the chosen category.
                                        if (BargainerCategory == "供货商") NewDR["是否为供货商"] = "是";
                                        if (BargainerCategory == "客户") NewDR["是否为顾客"] = "是";
                                        if (BargainerCategory == "资金往来单位") NewDR["是否有资金往来"] = "是";
                                        if (BargainerCategory == "商品往来单位") NewDR["是否有商品往来"] = "是";
                                        this.BargainerListDS.Tables[0].Rows.Add(NewDR);
                                        this.RowCount = this.BargainerListDS.Tables[0].Rows.Count;

                                        DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + BargainerName + "'");
                                        if (DRs.Length > 0)
                                        {
                                            // The full-list row is marked valid again and also
                                            // receives the category flag.
                                            DRs[0]["有效"] = "是";
                                            switch (BargainerCategory)
                                            {
                                                case "供货商":
                                                    DRs[0]["是否为供货商"] = "是";
                                                    break;
                                                case "客户":
                                                    DRs[0]["是否为顾客"] = "是";
                                                    break;
                                                case "资金往来单位":
                                                    DRs[0]["是否有资金往来"] = "是";
                                                    break;
                                                case "商品往来单位":
                                                    DRs[0]["是否有商品往来"] = "是";
                                                    break;
                                            }
                                        }
                                        returnValue = true;
                                    }
                                }
                                else
                                {
                                    ErrorMessage = ErrorMessage + "错误代码：0603131007。激活往来单位基本信息失败。\n";
                                }
                            }
                            else
                            {
                                // Declining the restore returns false and records the cancellation
                                // in ErrorMessage.
                                ErrorMessage = ErrorMessage + "用户取消恢复操作。\n";
                                returnValue = false;
                            }
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0603131006。检查往来单位基本信息失败。\n";
                    }
                }
                else if (MyService.SystemAutoInsertBargainer(this.UserInfoString, BargainerName, IsVendor, IsBuyer, IsDebtMoney, IsDebtMerchandise, ref ErrorMessage))
                {
                    // The same content goes into both lists. The name doubles as short name and as
                    // partner number.
                    DataRow NewDR = this.BargainerListDS.Tables[0].NewRow();
                    NewDR["用户编号"] = UserInfo.UserID;
                    NewDR["往来单位名称"] = BargainerName;
                    NewDR["往来单位简称"] = BargainerName;
                    NewDR["往来单位编号"] = BargainerName;
                    NewDR["是否为供货商"] = IsVendor;
                    NewDR["是否为顾客"] = IsBuyer;
                    NewDR["是否有资金往来"] = IsDebtMoney;
                    NewDR["是否有商品往来"] = IsDebtMerchandise;
                    // The aid code is built from the name by ClassData.MakeSpellCode and cut to
                    // its first 20 characters. For example, a 26-character code keeps characters 0
                    // to 19.
                    string AidCode = ClassData.MakeSpellCode(BargainerName, false, false, true);
                    if (AidCode.Length > 20)
                    {
                        AidCode = AidCode.Substring(0, 20);
                    }
                    NewDR["往来单位助记码"] = AidCode;
                    NewDR["说明"] = "系统自动增加项目";
                    NewDR["有效"] = "是";
                    this.BargainerListDS.Tables[0].Rows.Add(NewDR);
                    this.RowCount = this.BargainerListDS.Tables[0].Rows.Count;

                    NewDR = this.BargainerListAllTypeDS.Tables[0].NewRow();
                    NewDR["用户编号"] = UserInfo.UserID;
                    NewDR["往来单位名称"] = BargainerName;
                    NewDR["往来单位简称"] = BargainerName;
                    NewDR["往来单位编号"] = BargainerName;
                    NewDR["是否为供货商"] = IsVendor;
                    NewDR["是否为顾客"] = IsBuyer;
                    NewDR["是否有资金往来"] = IsDebtMoney;
                    NewDR["是否有商品往来"] = IsDebtMerchandise;
                    NewDR["往来单位助记码"] = AidCode;
                    NewDR["说明"] = "系统自动增加项目";
                    NewDR["有效"] = "是";
                    this.BargainerListAllTypeDS.Tables[0].Rows.Add(NewDR);

                    returnValue = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503121943。新增往来单位基本信息失败。\n";
                }

            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                // The exception object is appended whole, so its full text, not only Message,
                // lands in ErrorMessage.
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0503121944。连接服务器失败。\n";
            }
            return returnValue;
        }
        #endregion

        #region 系统自增（业务往来单位）
        /// <summary>
        /// 业务往来单位
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="NeedConfirm">是否需要确认</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>是否成功</returns>
        public bool SystemAutoAddOtherBargainer(string BargainerName, bool NeedConfirm, ref string ErrorMessage)
        {
            // Same idea for the business-partner list, without categories or prompts. An existing
            // name returns true with no local change; a new name is inserted on the server and
            // then added as a minimal local row.
            bool ret = false;

            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;

                if (MyService.OtherBargainerExist(this.UserInfoString, BargainerName, ref ErrorMessage))
                {
                    ret = true;
                }
                else if (MyService.SystemAutoInsertOtherBargainer(this.UserInfoString, BargainerName, ref ErrorMessage))
                {
                    DataRow NewDR = this.OtherBargainerListDS.Tables[0].NewRow();
                    NewDR["用户编号"] = UserInfo.UserID;
                    NewDR["往来单位名称"] = BargainerName;
                    // The marker text goes into the 负责人 column here; the main list puts it into
                    // 说明.
                    NewDR["负责人"] = "系统自动增加项目";
                    this.OtherBargainerListDS.Tables[0].Rows.Add(NewDR);

                    // Kept in step so loops bounded by OtherRowCount reach the new row.
                    this.OtherRowCount = this.OtherBargainerListDS.Tables[0].Rows.Count;
                    ret = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608111448。新增往来单位基本信息失败。\n";
                }

            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0608111449。连接服务器失败。\n";
            }
            return ret;
        }
        #endregion
        
        #region Add - 新增往来单位基本信息
        /// <summary>
        /// 增加一个往来单位（在往来单位管理中）
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="IsVendor">供货商</param>
        /// <param name="IsBuyer">顾客</param>
        /// <param name="IsDueMoney">资金往来</param>
        /// <param name="IsDueMerchandise">商品往来</param>
        /// <param name="Name">姓名</param>
        /// <param name="Sex">性别</param>
        /// <param name="JoinDate">入会日期</param>
        /// <param name="Birthday">出生日期</param>
        /// <param name="ID">身份证</param>
        /// <param name="Email">电子邮件</param>
        /// <param name="MSN">MSN</param>
        /// <param name="QQ">QQ</param>
        /// <param name="AidCode">助记码</param>
        /// <param name="Leader">负责人</param>
        /// <param name="Bank">开户银行</param>
        /// <param name="AccountID">银行账号</param>
        /// <param name="TaxID">纳税人识别号</param>
        /// <param name="Phone">电话</param>
        /// <param name="Fax">传真</param>
        /// <param name="Address">地址</param>
        /// <param name="PostCode">邮编</param>
        /// <param name="HTTP">主页</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool Add(string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ,
                        string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string ErrorMessage)
        {
            // Sends every field to InsertBargainerInfo. Only on success is a row with the same
            // values appended to both lists; nothing changes locally when the server refuses.
            bool NewState = false;

            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                MyService.Url = ServiceUrl;
                if (MyService.InsertBargainerInfo(UserInfoString, BargainerName, IsVendor, IsBuyer, 
                    IsDueMoney, IsDueMerchandise, Name, Sex, JoinDate, Birthday, ID, Email, MSN, 
                    QQ, AidCode, Leader, Bank, AccountID, TaxID, Phone, Fax, Address, PostCode, HTTP, Memo, ref ErrorMessage))
                {
                    // The full-list row is also marked valid with 有效 = 是.
                    DataRow NewDR = this.BargainerListAllTypeDS.Tables[0].NewRow();
                    NewDR["用户编号"] = UserInfo.UserID;
                    NewDR["往来单位名称"] = BargainerName;
                    NewDR["往来单位助记码"] = AidCode;
                    NewDR["是否为供货商"] = IsVendor;
                    NewDR["是否为顾客"] = IsBuyer;
                    NewDR["是否有资金往来"] = IsDueMoney;
                    NewDR["是否有商品往来"] = IsDueMerchandise;
                    NewDR["负责人"] = Leader;
                    NewDR["开户行"] = Bank;
                    NewDR["账号"] = AccountID;
                    NewDR["税号"] = TaxID;
                    NewDR["联系电话"] = Phone;
                    NewDR["传真"] = Fax;
                    NewDR["Email"] = Email;
                    NewDR["网址"] = HTTP;
                    NewDR["邮政地址"] = Address;
                    NewDR["邮政编码"] = PostCode;
                    NewDR["说明"] = Memo;
                    NewDR["姓名"] = Name;
                    NewDR["性别"] = Sex;
                    NewDR["入会日期"] = JoinDate;
                    NewDR["身份证号"] = ID;
                    NewDR["生日"] = Birthday;
                    NewDR["MSN"] = MSN;
                    NewDR["QQ"] = QQ;
                    NewDR["有效"] = "是";
                    this.BargainerListAllTypeDS.Tables[0].Rows.Add(NewDR);

                    // This row is appended to the filtered list whether or not its flags match the
                    // current filter.
                    NewDR = this.BargainerListDS.Tables[0].NewRow();
                    NewDR["用户编号"] = UserInfo.UserID;
                    NewDR["往来单位名称"] = BargainerName;
                    NewDR["往来单位助记码"] = AidCode;
                    NewDR["是否为供货商"] = IsVendor;
                    NewDR["是否为顾客"] = IsBuyer;
                    NewDR["是否有资金往来"] = IsDueMoney;
                    NewDR["是否有商品往来"] = IsDueMerchandise;
                    NewDR["负责人"] = Leader;
                    NewDR["开户行"] = Bank;
                    NewDR["账号"] = AccountID;
                    NewDR["税号"] = TaxID;
                    NewDR["联系电话"] = Phone;
                    NewDR["传真"] = Fax;
                    NewDR["Email"] = Email;
                    NewDR["网址"] = HTTP;
                    NewDR["邮政地址"] = Address;
                    NewDR["邮政编码"] = PostCode;
                    NewDR["说明"] = Memo;
                    NewDR["姓名"] = Name;
                    NewDR["性别"] = Sex;
                    NewDR["入会日期"] = JoinDate;
                    NewDR["身份证号"] = ID;
                    NewDR["生日"] = Birthday;
                    NewDR["MSN"] = MSN;
                    NewDR["QQ"] = QQ;

                    this.BargainerListDS.Tables[0].Rows.Add(NewDR);

                    // RowCount is refreshed so lookups bounded by it can find the new row.
                    this.RowCount = this.BargainerListDS.Tables[0].Rows.Count;
                    NewState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0504011129。新增往来单位基本信息失败。\n";
                }

            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0504011130。连接服务器失败。\n";
            }
            return NewState;
        }
        #endregion

        //方法 - 更新

        #region 将新往来单位加到列表中
        #region 本地版本
        /// <summary>
        /// 将新往来单位加到列表中
        /// </summary>
        /// <param name="CB">ComboBox</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 true</returns>
        public bool UpdateList(ref ComboBox CB, ref string ErrorMessage)
        {
            // Checks the combo text before a bill uses it. Empty text or either placeholder counts
            // as no choice and succeeds, and a name already in the items succeeds. Otherwise the
            // name is auto-added with confirmation and appended to the items.
            bool NewState = false;

            // These are the placeholder strings that the FillComboBox overloads insert.
            if (CB.Text == "" || CB.Text == "- 请选择 -" || CB.Text == "- 请输入或选择 -")
            {
                NewState = true;
            }
            else
            {
                string BargainerName = CB.Text.Trim();
                bool Find = false;
                int cbMax = CB.Items.Count;
                for (int cbIndex = 0; cbIndex < cbMax; cbIndex++)
                {
                    // Both sides are trimmed and upper-cased, so " abc " matches an item "ABC".
                    if (CB.Items[cbIndex].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                    {
                        Find = true;//系统已经存在此对象
                        NewState = true;//可以赋值了
                        break;//结束搜索循环
                    }
                }

                if (!Find)
                {
                    // Messages from SystemAutoAdd are kept, and a general failure line is appended
                    // when it fails.
                    if (SystemAutoAdd(BargainerName, true, ref ErrorMessage))
                    {
                        CB.Items.Add(BargainerName);
                        NewState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503150155。自动新增往来单位信息失败。\n";
                    }
                }
            }

            return NewState;
        }
        #endregion

        #region 将新往来单位（业务往来单位）加到列表中
        /// <summary>
        /// 将新业务往来单位E加到列表中
        /// </summary>
        /// <param name="CB"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool UpdateOtherBargainerList(ref ComboBox CB, ref string ErrorMessage)
        {
            // Same check as UpdateList, but a missing name is added through
            // SystemAutoAddOtherBargainer instead.
            bool returnValue = false;

            if (CB.Text == "" || CB.Text == "- 请选择 -" || CB.Text == "- 请输入或选择 -")
            {
                returnValue = true;
            }
            else
            {
                string BargainerName = CB.Text.Trim();
                bool Find = false;
                int cbMax = CB.Items.Count;//提高效率
                for (int cbIndex = 0; cbIndex < cbMax; cbIndex++)
                {
                    if (CB.Items[cbIndex].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                    {
                        Find = true;//系统已经存在此对象
                        returnValue = true;//可以赋值了
                        break;//结束搜索循环
                    }
                }

                if (!Find)
                {
                    if (SystemAutoAddOtherBargainer(BargainerName, true, ref ErrorMessage))
                    {
                        CB.Items.Add(BargainerName);
                        returnValue = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0608111440。自动新增往来单位信息失败。\n";
                    }
                }
            }

            return returnValue;
        }
        #endregion
        #endregion

        #region 更新往来单位名称
        /// <summary>
        /// 更新往来单位名称
        /// </summary>
        /// <param name="OperatingBargainerName">往来单位名称</param>
        /// <param name="NewBargainerName">往来单位新名称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool UpdateBargainerName(string OperatingBargainerName, string NewBargainerName, ref string ErrorMessage)
        { 
            // Finds the row among the first RowCount rows by case-insensitive name without
            // trimming, and keeps its index i for the local update. The server rename happens only
            // if the row is found.
            bool Found = false;
            bool NewState = false;
            int i = 0;
            for (; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == OperatingBargainerName.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found) 
            {
                try//捕获连接服务器失败
                {
                    Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                    string ServiceUrl = MyService.Url;
                    ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                    MyService.Url = ServiceUrl;

                    if (MyService.UpdateBargainerName(this.UserInfoString, OperatingBargainerName, NewBargainerName, ref ErrorMessage))
                    {
                        // Only the name column changes locally. The full-list row is found by the
                        // old name with Select, whose matching follows that table's
                        // case-sensitivity setting.
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"] = NewBargainerName;

                        DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + OperatingBargainerName + "'");
                        if (DRs.Length > 0)
                        {
                            DRs[0]["往来单位名称"] = NewBargainerName;
                        }

                        NewState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508021730。更新往来单位或业务往来单位基本信息失败。\n";
                    }

                }
                catch (System.Exception Err)//捕获连接服务器失败
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0508021732。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0508021731。该往来单位或业务往来单位基本信息不存在。\n";
            }
            return NewState;
        }

        /// <summary>
        /// 更新业务往来单位名称
        /// </summary>
        /// <param name="OperatingBargainerName">业务往来单位名称</param>
        /// <param name="NewBargainerName">业务往来单位新名称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool UpdateOtherBargainerName(string OperatingBargainerName, string NewBargainerName, ref string ErrorMessage)
        {
            // Same as UpdateBargainerName but over the business-partner list, which has no full
            // copy to update.
            bool Found = false;
            bool NewState = false;
            int i = 0;
            for (; i < this.OtherRowCount; i++)
            {
                if (this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == OperatingBargainerName.ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try//捕获连接服务器失败
                {
                    Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                    string ServiceUrl = MyService.Url;
                    ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                    MyService.Url = ServiceUrl;

                    if (MyService.UpdateOtherBargainerName(this.UserInfoString, OperatingBargainerName, NewBargainerName, ref ErrorMessage))
                    {
                        this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"] = NewBargainerName;
                        NewState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0608111140。更新往来单位基本信息失败。\n";
                    }
                }
                catch (System.Exception Err)//捕获连接服务器失败
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0608111141。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0608111142。该往来单位基本信息不存在。\n";
            }
            return NewState;
        }
        #endregion

        #region 删除往来单位基本信息

        #region 删除往来单位基本信息
        /// <summary>
        /// 删除往来单位基本信息
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool Delete(string BargainerName, ref string ErrorMessage)
        {
            // Matching here is exact and case-sensitive, unlike the rename methods. A name
            // differing only in case is reported as not existing.
            bool NewState = false;
            int RowNum = -1;
            bool Found = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == BargainerName)
                {
                    RowNum = i; Found = true;
                    break;
                }
            }
            if (Found)
            {
                try//捕获连接服务器失败
                {
                    Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                    string ServiceUrl = MyService.Url;
                    ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                    MyService.Url = ServiceUrl;
                    if (MyService.DeleteBargainerInfo(this.UserInfoString, BargainerName, ref ErrorMessage))
                    {
                        // The row leaves the filtered list entirely, while the full list keeps it
                        // with 有效 = 否. That row is picked up again by a Load with StateNumber 2 on
                        // the cached list, and ActiveBargainer sets it back to 是.
                        this.BargainerListDS.Tables[0].Rows.RemoveAt(RowNum);

                        // Recomputed after the removal so loops bounded by RowCount do not step
                        // past the end.
                        this.RowCount = this.BargainerListDS.Tables[0].Rows.Count;

                        DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + BargainerName + "'");
                        if (DRs.Length > 0)
                        {
                            DRs[0]["有效"] = "否";
                        }

                        NewState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503301625。删除往来单位基本信息失败。\n";	
                    }

                }
                catch (System.Exception Err)//捕获连接服务器失败
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0503301626。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503301627。该往来单位基本信息不存在。\n";
            }
            return NewState;
        }
        #endregion

        #region 删除业务往来单位
        /// <summary>
        /// 删除业务往来单位
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool OtherBargainerDelete(string BargainerName, ref string ErrorMessage)
        {
            // Exact, case-sensitive match. The business-partner row is removed outright, and no
            // other list is touched.
            bool NewState = false;
            int RowNum = -1;
            bool Found = false;
            for (int i = 0; i < this.OtherRowCount; i++)
            {
                if (this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == BargainerName)
                {
                    RowNum = i; Found = true;
                    break;
                }
            }
            if (Found)
            {
                try//捕获连接服务器失败
                {
                    Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                    string ServiceUrl = MyService.Url;
                    ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                    MyService.Url = ServiceUrl;
                    if (MyService.DeleteOtherBargainerInfo(this.UserInfoString, BargainerName, ref ErrorMessage))
                    {
                        this.OtherBargainerListDS.Tables[0].Rows.RemoveAt(RowNum);

                        this.OtherRowCount = this.OtherBargainerListDS.Tables[0].Rows.Count;

                        NewState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0608110230。删除往来单位基本信息失败。\n";
                    }

                }
                catch (System.Exception Err)//捕获连接服务器失败
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0608110231。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0608110232。该往来单位基本信息不存在。\n";
            }
            return NewState;
        }
        #endregion
        #endregion

        #region 检查往来单位名是否已经存在
        /// <summary>
        /// 检查往来单位名是否已经存在
        /// </summary>
        /// <param name="BargainerName">往来单位名</param>
        /// <returns>是否存在</returns>
        public bool BargainerNameExist(string BargainerName) 
        {
            // Searches only the filtered list, trimmed and case-insensitive, with no server call.
            // A partner outside the current filter reports false.
            bool NewState = false;
            for (int i = 0; i < this.RowCount; i++)//检查此往来单位是否已经存在
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                {
                    NewState = true; break;
                }
            }
            return NewState;
        }

        /// <summary>
        /// 检查业务往来单位是否已经存在
        /// </summary>
        /// <param name="BargainerName">业务往来单位名</param>
        /// <returns>是否存在</returns>
        public bool OtherBargainerNameExist(string BargainerName)
        {
            // Case-insensitive, but without trimming.
            bool NewState = false;
            for (int i = 0; i < this.OtherRowCount; i++)//检查此往来单位是否已经存在
            {
                if (this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper() == BargainerName.ToUpper())
                {
                    NewState = true; break;
                }
            }
            return NewState;
        }
        #endregion

        #region Update - 更新往来单位基本情况
        #region Update - 更新完整信息
        /// <summary>
        /// 更新往来单位基本情况
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="IsVendor">供货商</param>
        /// <param name="IsBuyer">顾客</param>
        /// <param name="IsDueMoney">资金往来</param>
        /// <param name="IsDueMerchandise">商品往来</param>
        /// <param name="Name">姓名</param>
        /// <param name="Sex">性别</param>
        /// <param name="JoinDate">入会日期</param>
        /// <param name="Birthday">生日</param>
        /// <param name="ID">身份证号</param>
        /// <param name="Email">电子邮件</param>
        /// <param name="MSN">MSN</param>
        /// <param name="QQ">QQ</param>
        /// <param name="AidCode">助记码</param>
        /// <param name="Leader">负责人</param>
        /// <param name="Bank">开户银行</param>
        /// <param name="AccountID">账号</param>
        /// <param name="TaxID">税号</param>
        /// <param name="Phone">电话</param>
        /// <param name="Fax">传真</param>
        /// <param name="Address">邮政地址</param>
        /// <param name="PostCode">邮编</param>
        /// <param name="HTTP">网址</param>
        /// <param name="Memo">说明</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool Update(string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ,
                        string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string ErrorMessage)
        {
            // The row is found by exact name. The name is only the key here and cannot change. On
            // server success, every editable column of both the filtered row and the full-list row
            // is overwritten with the arguments.
            bool NewState = false;
            bool Found = false;
            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            int i = 0;
            for (; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == BargainerName)
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try//捕获连接服务器失败
                {
                    Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                    string ServiceUrl = MyService.Url;
                    ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                    MyService.Url = ServiceUrl;
                    if (MyService.UpdateBargainerInfo(this.UserInfoString, BargainerName, IsVendor, IsBuyer,
                                        IsDueMoney, IsDueMerchandise, Name, Sex, JoinDate, Birthday, ID, Email, MSN,
                                        QQ, AidCode, Leader, Bank, AccountID, TaxID, Phone, Fax, Address, PostCode, HTTP, Memo, ref ErrorMessage))
                    {
                        this.BargainerListDS.Tables[0].Rows[i]["用户编号"] = UserInfo.UserID;
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"] = BargainerName;
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位助记码"] = AidCode;

                        this.BargainerListDS.Tables[0].Rows[i]["是否为供货商"] = IsVendor;
                        this.BargainerListDS.Tables[0].Rows[i]["是否为顾客"] = IsBuyer;
                        this.BargainerListDS.Tables[0].Rows[i]["是否有资金往来"] = IsDueMoney;
                        this.BargainerListDS.Tables[0].Rows[i]["是否有商品往来"] = IsDueMerchandise;

                        this.BargainerListDS.Tables[0].Rows[i]["负责人"] = Leader;
                        this.BargainerListDS.Tables[0].Rows[i]["开户行"] = Bank;
                        this.BargainerListDS.Tables[0].Rows[i]["账号"] = AccountID;
                        this.BargainerListDS.Tables[0].Rows[i]["税号"] = TaxID;
                        this.BargainerListDS.Tables[0].Rows[i]["联系电话"] = Phone;
                        this.BargainerListDS.Tables[0].Rows[i]["传真"] = Fax;
                        this.BargainerListDS.Tables[0].Rows[i]["Email"] = Email;
                        this.BargainerListDS.Tables[0].Rows[i]["网址"] = HTTP;
                        this.BargainerListDS.Tables[0].Rows[i]["邮政地址"] = Address;
                        this.BargainerListDS.Tables[0].Rows[i]["邮政编码"] = PostCode;
                        this.BargainerListDS.Tables[0].Rows[i]["说明"] = Memo;

                        this.BargainerListDS.Tables[0].Rows[i]["姓名"] = Name;
                        this.BargainerListDS.Tables[0].Rows[i]["性别"] = Sex;
                        this.BargainerListDS.Tables[0].Rows[i]["入会日期"] = JoinDate;
                        this.BargainerListDS.Tables[0].Rows[i]["身份证号"] = ID;
                        this.BargainerListDS.Tables[0].Rows[i]["生日"] = Birthday;
                        this.BargainerListDS.Tables[0].Rows[i]["MSN"] = MSN;
                        this.BargainerListDS.Tables[0].Rows[i]["QQ"] = QQ;


                        // The full-list row is a separate object because the filtered rows were
                        // imported, so it receives the same values field by field.
                        DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + BargainerName + "'");
						if (DRs.Length>0)
						{
                            DRs[0]["用户编号"] = UserInfo.UserID;
                            DRs[0]["往来单位名称"] = BargainerName;
                            DRs[0]["往来单位助记码"] = AidCode;

                            DRs[0]["是否为供货商"] = IsVendor;
                            DRs[0]["是否为顾客"] = IsBuyer;
                            DRs[0]["是否有资金往来"] = IsDueMoney;
                            DRs[0]["是否有商品往来"] = IsDueMerchandise;

                            DRs[0]["负责人"] = Leader;
                            DRs[0]["开户行"] = Bank;
                            DRs[0]["账号"] = AccountID;
                            DRs[0]["税号"] = TaxID;
                            DRs[0]["联系电话"] = Phone;
                            DRs[0]["传真"] = Fax;
                            DRs[0]["Email"] = Email;
                            DRs[0]["网址"] = HTTP;
                            DRs[0]["邮政地址"] = Address;
                            DRs[0]["邮政编码"] = PostCode;
                            DRs[0]["说明"] = Memo;

                            DRs[0]["姓名"] = Name;
                            DRs[0]["性别"] = Sex;
                            DRs[0]["入会日期"] = JoinDate;
                            DRs[0]["身份证号"] = ID;
                            DRs[0]["生日"] = Birthday;
                            DRs[0]["MSN"] = MSN;
                            DRs[0]["QQ"] = QQ;
						}

                        NewState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0504030937。更新往来单位基本信息失败。\n";
                    }
                }
                catch (System.Exception Err)//捕获连接服务器失败
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0504030938。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0504030939。该往来单位基本信息不存在。\n";
            }
            return NewState;
        }
        #endregion
        #region Update - 更新部分信息(用来更新往来单位的一般非业务信息)
        /// <summary>
        /// 用来更新往来单位的一般非业务信息
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="Name">姓名</param>
        /// <param name="Sex">性别</param>
        /// <param name="JoinDate">入会日期</param>
        /// <param name="Birthday">出生日期</param>
        /// <param name="ID">身份证</param>
        /// <param name="Email">电子邮件</param>
        /// <param name="MSN">MSN</param>
        /// <param name="QQ">QQ</param>
        /// <param name="AidCode">助记码</param>
        /// <param name="Phone">电话</param>
        /// <param name="Address">地址</param>
        /// <param name="PostCode">邮编</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool Update(string BargainerName, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ,
                        string AidCode, string Phone, string Address, string PostCode, ref string ErrorMessage)
        {
            // Same lookup and two-list update as the full Update, but only contact and personal
            // columns are sent and changed. Category flags, bank, tax, fax, web and memo fields
            // keep their values.
            bool NewState = false;
            bool Found = false;
            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            int i = 0;
            for (; i < this.RowCount; i++)
            {
                if (this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString() == BargainerName)
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try//捕获连接服务器失败
                {
                    Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                    string ServiceUrl = MyService.Url;
                    ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                    MyService.Url = ServiceUrl;
                    if (MyService.UpdateBargainerInfoPart(this.UserInfoString, BargainerName, Name, Sex, 
                        JoinDate, Birthday, ID, Email, MSN, QQ, AidCode, Phone, Address, PostCode, ref ErrorMessage))
                    {
                        this.BargainerListDS.Tables[0].Rows[i]["用户编号"] = UserInfo.UserID;
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"] = BargainerName;
                        this.BargainerListDS.Tables[0].Rows[i]["往来单位助记码"] = AidCode;
                        this.BargainerListDS.Tables[0].Rows[i]["Email"] = Email;
                        this.BargainerListDS.Tables[0].Rows[i]["姓名"] = Name;
                        this.BargainerListDS.Tables[0].Rows[i]["性别"] = Sex;
                        this.BargainerListDS.Tables[0].Rows[i]["入会日期"] = JoinDate;
                        this.BargainerListDS.Tables[0].Rows[i]["身份证号"] = ID;
                        this.BargainerListDS.Tables[0].Rows[i]["生日"] = Birthday;
                        this.BargainerListDS.Tables[0].Rows[i]["MSN"] = MSN;
                        this.BargainerListDS.Tables[0].Rows[i]["QQ"] = QQ;
                        this.BargainerListDS.Tables[0].Rows[i]["邮政地址"] = Address;
                        this.BargainerListDS.Tables[0].Rows[i]["联系电话"] = Phone;
                        this.BargainerListDS.Tables[0].Rows[i]["邮政编码"] = PostCode;


                        DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + BargainerName + "'");
                        if (DRs.Length > 0)
                        {
                            DRs[0]["用户编号"] = UserInfo.UserID;
                            DRs[0]["往来单位名称"] = BargainerName;
                            DRs[0]["往来单位助记码"] = AidCode;
                            DRs[0]["Email"] = Email;
                            DRs[0]["姓名"] = Name;
                            DRs[0]["性别"] = Sex;
                            DRs[0]["入会日期"] = JoinDate;
                            DRs[0]["身份证号"] = ID;
                            DRs[0]["生日"] = Birthday;
                            DRs[0]["MSN"] = MSN;
                            DRs[0]["QQ"] = QQ;
                            DRs[0]["邮政地址"] = Address;
                            DRs[0]["联系电话"] = Phone;
                            DRs[0]["邮政编码"] = PostCode;
                        }
                        NewState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0612150942。更新往来单位基本信息失败。\n";
                    }
                }
                catch (System.Exception Err)//捕获连接服务器失败
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0612150943。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0612150944。该往来单位基本信息不存在。\n";
            }
            return NewState;
        }
        #endregion
        #endregion

        #region 取得往来单位属性（商品往来还是资金往来）
        /// <summary>
        /// 取得往来单位属性（商品往来还是资金往来）
        /// </summary>
        /// <param name="bargainerName">往来单位名称</param>
        /// <returns>往来单位属性字符串</returns>
        public string GetBargainerCategory(string bargainerName)
        {
            // Concatenates the labels of every flag equal to "是" on the first row whose name
            // matches, trimmed and case-insensitive. A vendor with money dealings yields
            // "供货商资金往来单位", so callers must test for substrings. An unknown name or a row with no
            // flags returns an empty result.
            string ret = "";

            for (int i = 0; i < this.BargainerListDS.Tables[0].Rows.Count; i++)
            {
                string v = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                if (bargainerName.Trim().ToUpper() == v.Trim().ToUpper())
                {
                    if (this.BargainerListDS.Tables[0].Rows[i]["是否为供货商"].ToString() == "是") ret += "供货商";
                    if (this.BargainerListDS.Tables[0].Rows[i]["是否为顾客"].ToString() == "是") ret += "客户";

                    if (this.BargainerListDS.Tables[0].Rows[i]["是否有资金往来"].ToString() == "是") ret += "资金往来单位"; 
                    if (this.BargainerListDS.Tables[0].Rows[i]["是否有商品往来"].ToString() == "是") ret += "商品往来单位"; 
                    break;
                }
            }
            return ret;
        }
        #endregion

        #region 取得往来单位账户余额
        /// <summary>
        /// 取得往来单位账户余额
        /// </summary>
        /// <param name="bargainerName">往来单位名称</param>
        /// <param name="balance">余额，通过引用返回</param>
        /// <param name="errorMessage">错误信息，通过引用返回</param>
        /// <returns>功返回 真</returns>
        public bool GetBargainerBalance(string bargainerName, ref decimal balance, ref string errorMessage)
        {
            // Passes through to the service, which returns the balance through the ref argument.
            // If the call throws, balance keeps the caller's value and ret stays false.
            bool ret = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;

                if (MyService.GetBargainerBalance(this.UserInfoString, bargainerName, ref balance, ref errorMessage))
                {
                    ret = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0707181545。装载往来单位往来款余额失败。\n";
                }

            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                errorMessage = errorMessage + Err.Message;
                errorMessage = errorMessage + "错误代码：0707181546。连接服务器失败。\n";
            }
            return ret;
        }
        #endregion

        //方法 - 其他

        #region Decode
        /// <summary>
        /// 解码往来单位名称，可以解码多种代码
        /// </summary>
        /// <param name="Code">要解码的代码</param>
        /// <returns></returns>
        public DataRow Decode(string Code)
        {
            // Resolves a typed code to one row of the filtered list. It matches a substring of the
            // name, short name or aid code, or the partner number exactly.
            DataRow DR = null;
            // Escapes filter-expression special characters before building the LIKE patterns. "["
            // is handled first so the brackets added for % and * are not escaped again, and quotes
            // are doubled. For example, "A%B" becomes "A[%]B" and matches only that literal text.
            Code = Code.Replace("[", "[[]");
            Code = Code.Replace("%", "[%]");
            Code = Code.Replace("*", "[*]");
            Code = Code.Replace("'", "''");

            DataRow[] DRs = this.BargainerListDS.Tables[0].Select("往来单位名称 LIKE '%" + Code + "%'" + " OR " + "往来单位简称 LIKE '%" + Code + "%'" + " OR " + "往来单位编号='" + Code + "'" + " OR "+"往来单位助记码 LIKE '%"+Code+"%'");
            // No match returns null. Exactly one match returns that row without asking.
            if (DRs.Length > 0)
            {
                if (DRs.Length == 1)
                {
                    DR = DRs[0];
                }
                else
                {
                    // For several matches, the dialog receives a cloned DataSet holding copies of
                    // the candidates. Afterwards the original row is found again by comparing
                    // names with SelectedBargainerName, so the returned row belongs to
                    // BargainerListDS. If no name matches, null is returned.
                    DataSet DS = this.BargainerListDS.Clone();
                    for (int i = 0; i < DRs.Length; i++)
                    {
                        DS.Tables[0].ImportRow(DRs[i]);
                    }
                    FormChooseBargainerInMultiCode FChooseBargainer = new FormChooseBargainerInMultiCode(this, DS);
                    FChooseBargainer.ShowDialog();

                    for (int i = 0; i < DRs.Length; i++)
                    {
                        if (DRs[i]["往来单位名称"].ToString().Trim().ToUpper() == SelectedBargainerName.Trim().ToUpper())
                        {
                            DR = DRs[i];
                            break;
                        }
                    }
                }
            }
            return DR;
        }
        /// <summary>
        /// Same resolution over the business-partner list, matching only name and aid-code
        /// substrings.
        /// </summary>
        public DataRow OtherDecode(string Code)
        {
            DataRow DR = null;
            Code = Code.Replace("[", "[[]");
            Code = Code.Replace("%", "[%]");
            Code = Code.Replace("*", "[*]");
            Code = Code.Replace("'", "''");

            DataRow[] DRs = this.OtherBargainerListDS.Tables[0].Select("往来单位名称 LIKE '%" + Code + "%'" + " OR " + "往来单位助记码 LIKE '%" + Code + "%'");
            if (DRs.Length > 0)
            {
                if (DRs.Length == 1)
                {
                    DR = DRs[0];
                }
                else
                {
                    DataSet DS = this.OtherBargainerListDS.Clone();
                    for (int i = 0; i < DRs.Length; i++)
                    {
                        DS.Tables[0].ImportRow(DRs[i]);
                    }
                    FormChooseBargainerInMultiCode FChooseBargainer = new FormChooseBargainerInMultiCode(this, DS);
                    FChooseBargainer.ShowDialog();

                    for (int i = 0; i < DRs.Length; i++)
                    {
                        if (DRs[i]["往来单位名称"].ToString().Trim().ToUpper() == SelectedBargainerName.Trim().ToUpper())
                        {
                            DR = DRs[i];
                            break;
                        }
                    }
                }
            }
            return DR;
        }
        #endregion

        #region 填充往来单位名称列表
        /// <summary>
        /// 填充往来单位名称列表
        /// </summary>
        /// <param name="CB">待填充的往来单位名称列表框</param>
        public void FillComboBox(ref ComboBox CB)
        {
            // Rebuilds the items from the first RowCount rows of the filtered list, trimmed, after
            // the "- 请选择 -" placeholder. BeginUpdate and EndUpdate hold back redrawing while items
            // are added.
            CB.Items.Clear();
            CB.BeginUpdate();

            CB.Items.Add("- 请选择 -");

            for (int i = 0; i < this.RowCount; i++)
            {
                string t = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim();
                CB.Items.Add(t);
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// Like the basic overload, but when includeNormalBargainer is false the entry named 一般往来单位
        /// is skipped.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, bool includeNormalBargainer)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < this.RowCount; i++)
            {
                string t = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim();
                if (!includeNormalBargainer)
                {
                    if (t.Trim() != "一般往来单位")
                    {
                        CB.Items.Add(t);
                    }
                }
                else
                {
                    CB.Items.Add(t);
                }
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// The placeholder depends on TipMessageType: 1 adds "- 请输入或选择 -", and any other value adds
        /// none. The 一般往来单位 rule is the same as in the previous overload.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int TipMessageType, bool includeNormalBargainer)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            if (TipMessageType == 1)
                CB.Items.Add("- 请输入或选择 -");

            for (int i = 0; i < this.RowCount; i++)
            {
                string t = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim();

                if (!includeNormalBargainer)
                {
                    if (t.Trim() != "一般往来单位")
                    {
                        CB.Items.Add(t);
                    }
                }
                else
                {
                    CB.Items.Add(t);
                }
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// Same placeholder rule as the previous overload, with every name included.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int TipMessageType)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            if (TipMessageType == 1)
                CB.Items.Add("- 请输入或选择 -");

            for (int i = 0; i < this.RowCount; i++)
            {
                string t = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim();
                CB.Items.Add(t);
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// TipMessageType -1 skips the clear, so the business-partner names are appended after the
        /// existing items. A value of 1 adds the placeholder. Names are added without trimming.
        /// </summary>
        public void FillOtherComboBox(ref ComboBox CB, int TipMessageType)
        {
            if (TipMessageType != -1)
            {
                CB.Items.Clear();
                CB.BeginUpdate();
            }
            if (TipMessageType == 1)
                CB.Items.Add("- 请输入或选择 -");

            for (int i = 0; i < this.OtherRowCount; i++)
            {
                string t = this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                CB.Items.Add(t);
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// Business partners come first, then the filtered main list, after the optional
        /// placeholder. Unlike FillComboBox, names are not trimmed.
        /// </summary>
        public void FillALLComboBox(ref ComboBox CB, int TipMessageType)
        {
            CB.Items.Clear();
            CB.BeginUpdate();

            if (TipMessageType == 1)
                CB.Items.Add("- 请输入或选择 -");

            for (int i = 0; i < this.OtherRowCount; i++)
            {
                string t = this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                CB.Items.Add(t);
            }

            for (int i = 0; i < this.RowCount; i++)
            {
                string t = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                CB.Items.Add(t);
            }
            CB.EndUpdate();
        }
        #endregion

        #region 往来单位服务器地址设置
        /// <summary>
        /// 设置用户信息字符串
        /// </summary>
        /// <param name="UIS">用户信息字符串</param>
        public void SetUserInfoString(string UIS)
        {
            // Takes effect on the next service call, since each method reads it when it builds its
            // proxy. Cached lists are not reloaded.
            this.UserInfoString = UIS;
        }

        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA">服务器地址</param>
        public void SetServerAddress(string SA)
        {
            // Same as the user-info setter: only later service calls use the new address.
            this.ServerAddress = SA;
        }
        #endregion
        
        #region BargainerNameState - 检查往来单位名称是否已经存在
        /// <summary>
        /// 检查往来单位名称是否已经存在
        /// </summary>
        /// <param name="BargainerName">待检查的往来单位名称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public string BargainerNameState(string BargainerName, ref string ErrorMessage)
        {
            // Returns the service's answer unchanged. RetString keeps its initial value if the
            // call throws.
            string RetString = "";
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                RetString = MyService.BargainerNameState(this.UserInfoString, BargainerName, ref ErrorMessage);
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0511190844。连接服务器失败。\n";
            }
            return RetString;
        }
        #endregion
        
        #region BargainerCanBeDeleted - 检查往来单位是否可以删除
        /// <summary>
        /// 检查往来单位是否可以删除
        /// </summary>
        /// <param name="BargainerName">往来单位名</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>是否可以删除</returns>
        public bool BargainerCanBeDeleted(string BargainerName, ref string ErrorMessage)
        {
            // Returns the service's verdict. This method itself adds text to ErrorMessage only
            // when the call throws.
            bool NewState = true;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;

                NewState = MyService.BargainerCanBeDeleted(this.UserInfoString, BargainerName, ref ErrorMessage);

            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0510120919。连接服务器失败。\n";
            }
            return NewState;
        }
        #endregion

        #region GetNewMemberID - 获取会员最大ID
        /// <summary>
        /// 获取会员最大ID
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 新ID</returns>
        public string GetNewMemberID(ref string ErrorMessage)
        {
            // Passes through to the service. RetString keeps its initial value if the call throws.
            string RetString = "";
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                RetString = MyService.GetNewMemberID(this.UserInfoString, ref ErrorMessage);
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0510130920。连接服务器失败。\n";
            }
            return RetString;
        }
        #endregion

        #region ActiveBargainer - 激活已经被删除的往来单位
        /// <summary>
        /// 激活已经被删除的往来单位
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool ActiveBargainer(string BargainerName, ref string ErrorMessage)
        {
            // After the server reactivates the partner, 有效 is set back to "是" in the full list
            // and, if the row is present, in the filtered list. The row is not added to the
            // filtered list when it is absent.
            bool NewState = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                NewState = MyService.ActiveBargainer(this.UserInfoString, BargainerName, ref ErrorMessage);
                if(NewState)
                {
                    DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + BargainerName + "'");
                    if (DRs.Length > 0)
                    {
                        DRs[0]["有效"] = "是";
                    }
                    
                    DRs = this.BargainerListDS.Tables[0].Select("往来单位名称='" + BargainerName + "'");
                    if (DRs.Length > 0)
                    {
                        DRs[0]["有效"] = "是";
                    }
                }
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0511181031。连接服务器失败。\n";
            }
            return NewState;
        }
        #endregion

        #region 往来款初始化
        #region 初始化供应商往来款
        /// <summary>
        /// Sets a vendor's opening payable balance on the server. On success, InitMoney is written
        /// into 应付账款初始化余额 of the matching row in each list. The filtered list is scanned over
        /// Rows.Count with trimmed, case-insensitive names; the full list is searched with Select
        /// by name.
        /// </summary>
        public bool InitDueMoney(string VendorName, decimal InitMoney, ref string ErrorMessage)
        {
            bool NewState = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;

                NewState = MyService.InitDueMoney(this.UserInfoString, VendorName, InitMoney, ref ErrorMessage);
                if (NewState)
                {
                    string TempName;
                    for (int i = 0; i < this.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        TempName = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                        if (VendorName.Trim().ToUpper() == TempName.Trim().ToUpper())
                        {
                            this.BargainerListDS.Tables[0].Rows[i]["应付账款初始化余额"] = InitMoney;
                            break;
                        }
                    }
                    DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + VendorName + "'");
                    if (DRs.Length > 0)
                    {
                        DRs[0]["应付账款初始化余额"] = InitMoney;
                    }
                    
                }
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0607261700。连接服务器失败。\n";
            }
            return NewState;
        }
        #endregion

        #region 初始化客户往来款
        /// <summary>
        /// Same flow as InitDueMoney, for a customer's opening receivable in column 应收账款初始化余额.
        /// </summary>
        public bool InitReceivableMoney(string BuyerName, decimal InitMoney, ref string ErrorMessage)
        {
            bool NewState = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;

                NewState = MyService.InitReceivableMoney(this.UserInfoString, BuyerName, InitMoney, ref ErrorMessage);
                if (NewState)
                {
                    string TempName;
                    for (int i = 0; i < this.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        TempName = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                        if (BuyerName.Trim().ToUpper() == TempName.Trim().ToUpper())
                        {
                            this.BargainerListDS.Tables[0].Rows[i]["应收账款初始化余额"] = InitMoney;
                            break;
                        }
                    }
                    DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + BuyerName + "'");
                    if (DRs.Length > 0)
                    {
                        DRs[0]["应收账款初始化余额"] = InitMoney;
                    }

                }
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0607261718。连接服务器失败。\n";
            }
            return NewState;
        }
        #endregion

        #region 初始化商品往来往来款

        /// <summary>
        /// Same flow, for the opening money-dealings balance in column 资金往来初始化余额.
        /// </summary>
        public bool InitBLMoney(string MoneyBargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            bool NewState = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;

                NewState = MyService.InitBLMoney(this.UserInfoString, MoneyBargainerName, InitMoney, ref ErrorMessage);
                if (NewState)
                {
                    string TempName;
                    for (int i = 0; i < this.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        TempName = this.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                        if (MoneyBargainerName.Trim().ToUpper() == TempName.Trim().ToUpper())
                        {
                            this.BargainerListDS.Tables[0].Rows[i]["资金往来初始化余额"] = InitMoney;
                            break;
                        }
                    }
                    DataRow[] DRs = this.BargainerListAllTypeDS.Tables[0].Select("往来单位名称='" + MoneyBargainerName + "'");
                    if (DRs.Length > 0)
                    {
                        DRs[0]["资金往来初始化余额"] = InitMoney;
                    }

                }
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0607271820。连接服务器失败。\n";
            }
            return NewState;
        }
        #endregion
        #endregion
        //=========================================60个字母分隔符============================================

        #region 业务往来单位

        #region 装载
        /// <summary>
        /// 装入业务往来单位
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool LoadOther(ref string ErrorMessage)
        {
            // Loads the whole business-partner list once. Later calls return true without
            // contacting the server.
            bool RetState = false;

            if (this.OtherLoaded)
            {
                RetState = true;
            }
            else
            {
                try//捕获连接服务器失败
                {
                    Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                    string ServiceUrl = MyService.Url;
                    ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                    MyService.Url = ServiceUrl;
                    MyService.Credentials = CredentialCache.DefaultCredentials;

                    // Old rows are cleared and the count zeroed before the merge. If the call
                    // throws, OtherRowCount stays 0 and loops over the list do nothing.
                    this.OtherBargainerListDS.Clear();
                    this.OtherRowCount = 0;
                    this.OtherBargainerListDS.Merge(MyService.GetOtherBargainerList(this.UserInfoString, ref ErrorMessage));

                    // Same success test as Load: only an empty ErrorMessage counts.
                    if (ErrorMessage == "")
                    {
                        this.OtherRowCount = this.OtherBargainerListDS.Tables[0].Rows.Count;
                        this.OtherLoaded = true;
                        RetState = true;
                    }
                    else
                    {
                        this.OtherLoaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0608101630。装载往来单位基本信息失败。\n";
                    }
                }
                catch (System.Exception Err)//捕获连接服务器失败
                {
                    this.OtherLoaded = false;
                    ErrorMessage = ErrorMessage + Err.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0608101631。装载往来单位基本信息失败。";
                }
            }
            return RetState;
        }
        #endregion

        #region 增加
        /// <summary>
        /// 增加业务往来单位
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        /// <param name="Leader">负责人</param>
        /// <param name="Bank">开户银行</param>
        /// <param name="AccountID">银行账号</param>
        /// <param name="TaxID">纳税人识别号</param>
        /// <param name="Email">E-mail</param>
        /// <param name="MSN">MSN</param>
        /// <param name="QQ">QQ</param>
        /// <param name="Phone">电话</param>
        /// <param name="Fax">传真</param>
        /// <param name="Address">邮政地址</param>
        /// <param name="PostCode">邮政编码</param>
        /// <param name="HTTP">网址</param>
        /// <param name="AidCode">助记码</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>成功返回 真</returns>
        public bool AddOther(string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ,
                        string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string ErrorMessage)
        {
            // Inserts on the server, then appends a row with the same fields to the
            // business-partner list and refreshes OtherRowCount.
            bool NewState = false;

            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, ServerAddress);
                MyService.Url = ServiceUrl;
                if (MyService.InsertOtherBargainerInfo(this.UserInfoString, BargainerName, Leader, Bank, AccountID, TaxID,
                                                        Email, MSN, QQ, Phone, Fax, Address, PostCode, HTTP, AidCode, ref ErrorMessage))
                {
                    DataRow NewDR = this.OtherBargainerListDS.Tables[0].NewRow();
                    NewDR["用户编号"] = UserInfo.UserID;
                    NewDR["往来单位名称"] = BargainerName;
                    NewDR["负责人"] = Leader;
                    NewDR["开户行"] = Bank;
                    NewDR["账号"] = AccountID;
                    NewDR["税号"] = TaxID;
                    NewDR["联系电话"] = Phone;
                    NewDR["传真"] = Fax;
                    NewDR["Email"] = Email;
                    NewDR["网址"] = HTTP;
                    NewDR["邮政地址"] = Address;
                    NewDR["邮政编码"] = PostCode;
                    NewDR["MSN"] = MSN;
                    NewDR["QQ"] = QQ;
                    NewDR["往来单位助记码"] = AidCode;

                    this.OtherBargainerListDS.Tables[0].Rows.Add(NewDR);

                    this.OtherRowCount = this.OtherBargainerListDS.Tables[0].Rows.Count;
                    NewState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0608111111。新增往来单位基本信息失败。\n";
                }

            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err;
                ErrorMessage = ErrorMessage + "错误代码：0608111112。连接服务器失败。\n";
            }
            return NewState;
        }
        #endregion

        #region 更新
        public bool UpdateOther(string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ,
                        string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string ErrorMessage)
        {
            // The row is matched trimmed and case-insensitive. The name argument is then written
            // back into the row, so the stored name takes the argument's spelling.
            bool NewState = false;
            bool Found = false;
            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            int i = 0;
            for (; i < this.OtherRowCount; i++)
            {
                if (this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                {
                    Found = true;
                    break;
                }
            }
            if (Found)
            {
                try//捕获连接服务器失败
                {
                    Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                    string ServiceUrl = MyService.Url;
                    ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                    MyService.Url = ServiceUrl;
                    if (MyService.UpdateOtherBargainerInfo(this.UserInfoString, BargainerName, Leader, Bank, AccountID, TaxID,
                                                            Email, MSN, QQ, Phone, Fax, Address, PostCode, HTTP, AidCode, ref ErrorMessage))
                    {
                        this.OtherBargainerListDS.Tables[0].Rows[i]["用户编号"] = UserInfo.UserID;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位名称"] = BargainerName;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["负责人"] = Leader;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["开户行"] = Bank;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["账号"] = AccountID;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["税号"] = TaxID;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["联系电话"] = Phone;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["传真"] = Fax;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["Email"] = Email;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["网址"] = HTTP;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["邮政地址"] = Address;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["邮政编码"] = PostCode;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["MSN"] = MSN;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["QQ"] = QQ;
                        this.OtherBargainerListDS.Tables[0].Rows[i]["往来单位助记码"] = AidCode;

                        NewState = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0608111115。更新往来单位基本信息失败。\n";
                    }

                }
                catch (System.Exception Err)//捕获连接服务器失败
                {
                    ErrorMessage = ErrorMessage + Err;
                    ErrorMessage = ErrorMessage + "错误代码：0608111116。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0608111117。该往来单位基本信息不存在。\n";
            }
            return NewState;
        }
        #endregion
        #endregion
        //=========================================60个字母分隔符============================================

        #region 会员往来单位管理相关操作（会员类型可能以后还会增加，所以这里用 ID 而不用布尔值）
        #region GetCustomTotalMoney - 取得客户累计消费金额
        /// <summary>
        /// 取得客户累计消费金额
        /// </summary>
        /// <param name="CustomName">客户</param>
        /// <param name="DateFrom">统计起始日期</param>
        /// <param name="DateTo">统计终止日期</param>
        /// <param name="ErrorMessage">错误信息，通过引用返回</param>
        /// <returns>成功返回客户累计消费金额，不成功返回 -1</returns>
        public decimal GetCustomTotalMoney(string CustomName, DateTime DateFrom, DateTime DateTo, ref string ErrorMessage)
        {
            // -1 doubles as the failure value. It is returned when the call throws, and any
            // negative amount from the service appends an error, so a negative result means
            // failure.
            decimal SalesAmount = -1;

            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;

                SalesAmount = MyService.GetCustomTotalMoney(this.UserInfoString, CustomName, DateFrom, DateTo, ref ErrorMessage);

                if (SalesAmount < 0)
                {
                    ErrorMessage = ErrorMessage + "错误代码：0612021628。装载客户累计消费金额失败。\n";
                }
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0612021629。装载客户累计消费金额失败。";
            }
            return SalesAmount;
        }
        #endregion

        #region GetCustomLargess - 获取客户赠送商品列表
        /// <summary>
        /// 获取客户赠送商品列表
        /// </summary>
        /// <param name="CustomName">客户</param>
        /// <param name="DateFrom">统计起始日期</param>
        /// <param name="DateTo">统计终止日期</param>
        /// <param name="DS">数据集</param>
        /// <param name="ErrorMessage">错误信息，通过引用返回</param>
        /// <returns>成功返回 真</returns>
        public bool GetCustomLargess(string CustomName, DateTime DateFrom, DateTime DateTo, ref DataSet DS, ref string ErrorMessage)
        {
            // The caller's DataSet is cleared before the merge. On a reported failure it holds
            // whatever the service returned; if the call throws, it may be left empty. Success
            // means ErrorMessage stayed empty.
            bool RetState = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                MyService.Credentials = CredentialCache.DefaultCredentials;

                DS.Clear();
                DS.Merge(MyService.GetCustomLargess(this.UserInfoString, CustomName, DateFrom, DateTo, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    RetState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0612021634。装载赠送商品列表失败。\n";
                }
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0612021635。装载赠送商品列表失败。";
            }
            return RetState;
        }
        #endregion

        #region LoadCustomPriceList - 获取客户优惠商品切不同日期价格对比列表
        /// <summary>
        /// 获取客户优惠商品切不同日期价格对比列表
        /// </summary>
        /// <param name="CustomName">客户</param>
        /// <param name="DateFrom">统计起始日期</param>
        /// <param name="DateTo">统计终止日期</param>
        /// <param name="DS">数据集</param>
        /// <param name="ErrorMessage">错误信息，通过引用返回</param>
        /// <returns>成功返回 真</returns>
        public bool LoadCustomPriceList(string CustomName, string merchandiseID, DateTime DateFrom, DateTime DateTo, ref DataSet DS, ref string ErrorMessage)
        {
            // Same clear, merge and empty-ErrorMessage pattern as GetCustomLargess, with
            // merchandiseID passed through unchanged.
            bool RetState = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                MyService.Credentials = CredentialCache.DefaultCredentials;

                DS.Clear();
                DS.Merge(MyService.LoadCustomPriceList(this.UserInfoString, CustomName, merchandiseID, DateFrom, DateTo, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    RetState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0612031653。装载商品价格列表失败。\n";
                }
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0612031654。装载商品价格列表失败。";
            }
            return RetState;
        }
        #endregion

        #region 客户号列表
        /// <summary>
        /// 装载客户号（不是会员编号）列表
        /// </summary>
        /// <param name="CB">要填充的下拉框</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool FillComboBoxOfBuyerNameList(string LoadMode, ref ComboBox CB, ref string ErrorMessage)
        {
            // Names are fetched into a temporary DataSet. The combo is cleared and refilled only
            // when ErrorMessage stayed empty, so on failure it keeps its old items. LoadMode goes
            // to the service unchanged.
            bool RetState = false;
            DataSet tempDS = new DataSet();
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                MyService.Credentials = CredentialCache.DefaultCredentials;

                tempDS.Merge(MyService.GetBuyerNameList(this.UserInfoString, LoadMode, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    CB.Items.Clear();
                    CB.BeginUpdate();

                    CB.Items.Add("- 请输入或选择 -");

                    for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                    {
                        string t = tempDS.Tables[0].Rows[i]["往来单位名称"].ToString();
                        CB.Items.Add(t);
                    }
                    CB.EndUpdate();
                    RetState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0612131019。装载客户姓名列表信息失败。\n";
                }
            }
            catch (System.Exception Err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + Err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0612131020。装载客户姓名列表信息失败。";
            }
            return RetState;
        }
        #endregion
        #endregion
        //=========================================60个字母分隔符============================================
        //=========================================60个字母分隔符============================================
        #region 往来单位在线信息设置相关
        /// <summary>
        /// 往来单位在线信息设置
        /// </summary>
        /// <param name="allowToUserOnlineQuery"></param>
        /// <param name="bargainerName"></param>
        /// <param name="pwd"></param>
        /// <param name="allowToQueryPrice"></param>
        /// <param name="allowToQueryStorage"></param>
        /// <param name="bargainerType"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool SetOnlineInfo(string OperateType, bool allowToUserOnlineQuery, string bargainerName, string pwd, bool allowToQueryPrice, string allowToQueryStorage, string bargainerType, ref string ErrorMessage)
        {
            // Forwards every argument to SetOnlineQueryInfo. No cached list is changed.
            bool RetState = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                if (MyService.SetOnlineQueryInfo(this.UserInfoString, OperateType, allowToUserOnlineQuery, bargainerName, pwd, allowToQueryPrice, allowToQueryStorage, bargainerType, ref ErrorMessage))
                {
                    RetState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0903151002。新增往来单位在线信息失败。\n";
                }
            }
            catch (System.Exception err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0903151003。连接服务器失败。\n";
            }
            return RetState;
        }
        public bool DeleteOnlineInfo(string bargainer, ref string ErrorMessage)
        {
            // Passes through to the service and appends a coded message when it reports failure.
            bool RetState = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                if (MyService.DeleteOnlineBargainerInfo(this.UserInfoString, bargainer, ref ErrorMessage))
                {
                    RetState = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0903151414。删除往来单位在线信息失败。\n";
                }
            }
            catch (System.Exception err)//捕获连接服务器失败
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0903151415。连接服务器失败。\n";
            }
            return RetState;
        }
        /// <summary>
        /// 取得指定往来单位的在线信息
        /// </summary>
        /// <param name="bargainer"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public DataSet GetOnlineInfo(string bargainer, ref string errorMessage)
        {
            // Returns the service's DataSet even when it has no rows, after appending a message.
            // If the call throws, the empty DataSet created here, which has no tables, is
            // returned.
            DataSet returnValue = new DataSet();
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                returnValue = MyService.GetOnlineBargainerInfo(this.UserInfoString, bargainer, ref errorMessage);

                if (returnValue.Tables[0].Rows.Count <= 0)
                {
                    errorMessage = errorMessage + "错误代码：0903151008。没有获取任何该往来单位的在线信息。\n";
                }
            }
            catch (System.Exception err)//捕获连接服务器失败
            {
                errorMessage = errorMessage + err.Message;
                errorMessage = errorMessage + "错误代码：0903151010。连接服务器失败。\n";
            }
            return returnValue;
        }
        /// <summary>
        /// 修正往来单位在线信息表的往来单位名称/会员编号
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool UpdateOnlineBargainerName(string oldName, string newName, ref string errorMessage)
        {
            // Renames only in the online-info data through the service. The cached partner lists
            // are not touched.
            bool returnValue = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                if (MyService.UpdataOnlineBargainerName(this.UserInfoString, oldName, newName, ref errorMessage))
                {
                    returnValue = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：0903221808。修改 往来单位名称/会员编号 在线信息失败。\n";
                }
            }
            catch (System.Exception err)//捕获连接服务器失败
            {
                errorMessage = errorMessage + err.Message;
                errorMessage = errorMessage + "错误代码：0903221809。连接服务器失败。\n";
            }
            return returnValue;
        }
        /// <summary>
        /// 查询是否存在指定的往来单位名称/会员编号
        /// </summary>
        /// <param name="bargainerName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool IsValueBargainerNameInOnlineInfo(string bargainerName, ref string errorMessage)
        {
            // False comes back both when the name is absent and when the call fails. Only a thrown
            // exception adds text to errorMessage, so check it to tell the two apart.
            bool returnValue = false;
            try//捕获连接服务器失败
            {
                Bargainer.ServiceBargainer MyService = new Bargainer.ServiceBargainer();
                string ServiceUrl = MyService.Url;
                ClassData.SetUrl(ref ServiceUrl, this.ServerAddress);
                MyService.Url = ServiceUrl;
                if (MyService.IsValueBargainerNameInOnlineInfo(this.UserInfoString, bargainerName, ref errorMessage))
                {
                    returnValue = true;
                }
            }
            catch (System.Exception err)//捕获连接服务器失败
            {
                errorMessage = errorMessage + err.Message;
                errorMessage = errorMessage + "错误代码：0903231006。连接服务器失败。\n";
            }
            return returnValue;
        }
        #endregion
    }
}
