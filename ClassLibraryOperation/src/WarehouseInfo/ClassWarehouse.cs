/*
 * Keeps a client-side cache of shop and warehouse records fetched from a web service, and keeps
 * that cache in step with changes made on the server. Load fills a master DataSet for one state
 * and splits it by the 类别 column into a warehouse list and a shop list, each with its own row
 * counter. Delete, Add, Update and UpdateWarehouseName call the service first. Only when the
 * service reports success do they apply the same change to the master list and the matching side
 * list. The name lookups and combo-box fillers read only the cache and are bounded by the row
 * counters, so they see no rows until a Load succeeds. Most remaining methods pass a single
 * request to the service and return its answer.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryOperation.WarehouseInfo
{
    /// <summary>
    /// Failures of service calls are not thrown to the caller: each catch appends the exception
    /// text plus an error code to the caller's ErrorMessage, and the method returns false or its
    /// default value.
    /// </summary>
    public class ClassWarehouse
    {
        /// <summary>
        /// Each method builds a new service proxy and points it at this address, so a change
        /// through SetServerAddress takes effect on the next call.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Sent as the first argument of every service call; Add also parses it to get the user ID
        /// written into new rows.
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// Mirrors the row count of the master table and bounds every loop over it, so each method
        /// that adds or removes master rows resets it right after.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// Row count of WListDS, the 仓库 rows, used as the loop bound when searching that list.
        /// </summary>
        public int RowCountW;
        /// <summary>
        /// Row count of SListDS, the shop-side rows, used as the loop bound when searching that
        /// list.
        /// </summary>
        public int RowCountS;
        /// <summary>
        /// Table 0 holds every record for ActiveState; rows are matched by 仓库简称, compared
        /// case-insensitively through ToUpper.
        /// </summary>
        public DataSet WarehouseListDS = new DataSet();
        /// <summary>
        /// FillDS replaces this whole DataSet on each Load, so a reference taken before a reload
        /// points to the old, cleared set.
        /// </summary>
        public DataSet WListDS = new DataSet();
        public DataSet SListDS = new DataSet();
        /// <summary>
        /// The State argument of the last successful Load, used with Loaded to skip a reload for
        /// the same state.
        /// </summary>
        public string ActiveState = "";

        /// <summary>
        /// Set true only after a successful Load and false after any failed one.
        /// </summary>
        public bool Loaded;
        //类设置
        //初始化
        public ClassWarehouse(ClassLibraryOperation.ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        //类方法
        //装载店铺或仓库列表
        public bool Load(string State, ref string ErrorMessage)
        {
            bool OK = false;
            // Cache hit: after Load("是") succeeds, a later Load() passes "是" again and returns
            // true without contacting the server; Load("否") would reload.
            if (Loaded && (ActiveState == State))
            {
                OK = true;
            }
            else 
            {
                try
                {
                    ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                    string Url1 = s1.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                    s1.Url = Url1;
                    s1.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Clearing the cache and zeroing RowCount before the call means a failed load
                    // leaves an empty cache rather than rows from an earlier state.
                    WarehouseListDS.Clear();
                    RowCount = 0;
                    // Merge pulls the server's tables into the existing DataSet object, so the
                    // master DataSet object itself is kept across reloads.
                    WarehouseListDS.Merge(s1.GetWarehouseList(UserInfoString, State, ref ErrorMessage));
                    // Success is judged only by ErrorMessage staying empty, so a caller must pass
                    // an empty string in; any earlier text makes even a good load count as failed.
                    if (ErrorMessage == "")
                    {
                        //记录条数
                        RowCount = WarehouseListDS.Tables[0].Rows.Count;
                        //仓库列表
                        FillDS("仓库", ref WListDS);
                        // FillDS has just replaced WListDS, so the count is read from the new set.
                        RowCountW = WListDS.Tables[0].Rows.Count;
                        FillDS("店铺", ref SListDS);
                        RowCountS = SListDS.Tables[0].Rows.Count;
                        //装载完毕
                        Loaded = true;
                        ActiveState = State;
                        OK = true;
                    }
                    else 
                    {
                        // The lists were already cleared above, so a failed load leaves an empty
                        // cache and Loaded false.
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0503111822。装载店铺或仓库信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0503111823。装载店铺或仓库信息失败。\n";
                }
            }
            return OK;
        }
        //装载活动的店铺或仓库列表
        public bool Load(ref string ErrorMessage)
        {
            // Loads the entries whose state is "是"; the same argument is what the cache check
            // compares against.
            return Load("是", ref ErrorMessage);
        }
        //删除某店铺或仓库
        public bool Delete(string ShortName, ref string ErrorMessage)
        {
            bool OK = false;
            int SelectedIndex = -1;
            bool Exists = false;
            string Category = "";
            // Finds the first row whose short name matches ignoring case, and records its index
            // and category for use after the server call.
            for (int i = 0; i < RowCount; i++)
            {
                if (WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                {
                    SelectedIndex = i;
                    Category = WarehouseListDS.Tables[0].Rows[i]["类别"].ToString();
                    Exists = true;
                    break;
                }
            }
            if (Exists)
            {
                try
                {
                    ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                    string Url1 = s1.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                    s1.Url = Url1;

                    if (s1.DeleteWarehouseInfo(UserInfoString, ShortName, ref ErrorMessage))
                    {
                        // SelectedIndex is still valid here because nothing changes the master
                        // table between the search and this removal.
                        WarehouseListDS.Tables[0].Rows.RemoveAt(SelectedIndex);
                        RowCount = WarehouseListDS.Tables[0].Rows.Count;
                        // Category was read before the master row was removed; any value other
                        // than 仓库 is looked up in the shop list.
                        if (Category == "仓库")
                        {
                            for (int i = 0; i < RowCountW; i++)
                            {
                                if (WListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    WListDS.Tables[0].Rows.RemoveAt(i);
                                    RowCountW = WListDS.Tables[0].Rows.Count;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < RowCountS; i++)
                            {
                                if (SListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    SListDS.Tables[0].Rows.RemoveAt(i);
                                    RowCountS = SListDS.Tables[0].Rows.Count;
                                    break;
                                }
                            }
                        }
                        OK = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503111824。删除店铺或仓库基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    // Concatenating the exception object appends its full ToString text, not only
                    // the message as Load does.
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0503111825。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503111826。该店铺或仓库基本信息不存在。\n";
            }
            return OK;
        }
        //新增某店铺或仓库
        public bool Add(string WarehouseName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string ErrorMessage)
        {
            bool OK = false;

            // Parsed from the stored user string so the new local rows carry the same user ID the
            // server would record.
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                string Url1 = s1.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                s1.Url = Url1;

                // The local lists are changed only after the server reports that the insert
                // succeeded.
                if (s1.InsertWarehouseInfo(UserInfoString, WarehouseName, Category, FullName, TelNo, Staff, Address, Memo, ref ErrorMessage))
                {
                    // Builds the master row from the master table's schema so its columns match
                    // those returned by Load.
                    DataRow NewRow = WarehouseListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["仓库简称"] = WarehouseName;
                    NewRow["类别"] = Category;
                    NewRow["仓库全称"] = FullName;
                    NewRow["联系电话"] = TelNo;
                    NewRow["地址"] = Address;
                    NewRow["负责人"] = Staff;
                    NewRow["说明"] = Memo;
                    WarehouseListDS.Tables[0].Rows.Add(NewRow);
                    RowCount = WarehouseListDS.Tables[0].Rows.Count;
                    // Any category other than 仓库 is added to the shop list, while FillDS selects
                    // only rows whose category is exactly 店铺.
                    if (Category == "仓库")
                    {
                        NewRow = WListDS.Tables[0].NewRow();
                        NewRow["用户编号"] = UserInfo.UserID;
                        NewRow["仓库简称"] = WarehouseName;
                        NewRow["类别"] = Category;
                        NewRow["仓库全称"] = FullName;
                        NewRow["联系电话"] = TelNo;
                        NewRow["地址"] = Address;
                        NewRow["负责人"] = Staff;
                        NewRow["说明"] = Memo;
                        WListDS.Tables[0].Rows.Add(NewRow);
                        RowCountW = WListDS.Tables[0].Rows.Count;
                    }
                    else
                    {
                        NewRow = SListDS.Tables[0].NewRow();
                        NewRow["用户编号"] = UserInfo.UserID;
                        NewRow["仓库简称"] = WarehouseName;
                        NewRow["类别"] = Category;
                        NewRow["仓库全称"] = FullName;
                        NewRow["联系电话"] = TelNo;
                        NewRow["地址"] = Address;
                        NewRow["负责人"] = Staff;
                        NewRow["说明"] = Memo;
                        SListDS.Tables[0].Rows.Add(NewRow);
                        RowCountS = SListDS.Tables[0].Rows.Count;
                    }
                    OK = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503111831。新增店铺或仓库基本信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0503111832。连接服务器失败。\n";
            }
            return OK;
        }
        //更新某店铺或仓库
        public bool Update(string ShortName, string Category, string FullName, string TelNo, string Staff, string Address, string Memo, ref string ErrorMessage)
        {
            bool OK = false;
            bool Exists = false;
            // Declared outside the loop so that after a match it still holds the row's index for
            // the updates below.
            int RowIndex = 0;
            for (; RowIndex < RowCount; RowIndex++)
            {
                if (WarehouseListDS.Tables[0].Rows[RowIndex]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                {
                    Exists = true;
                    break;
                }
            }
            if (Exists)
            {
                try
                {
                    ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                    string Url1 = s1.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                    s1.Url = Url1;
                    if (s1.UpdateWarehouseInfo(UserInfoString, ShortName, Category, FullName, TelNo, Staff, Address, Memo, ref ErrorMessage))
                    {
                        // The old category must be read before it is overwritten, or the
                        // category-change check below could never see a change.
                        string OldCategory = WarehouseListDS.Tables[0].Rows[RowIndex]["类别"].ToString();
                        WarehouseListDS.Tables[0].Rows[RowIndex]["类别"] = Category;
                        WarehouseListDS.Tables[0].Rows[RowIndex]["仓库全称"] = FullName;
                        WarehouseListDS.Tables[0].Rows[RowIndex]["联系电话"] = TelNo;
                        WarehouseListDS.Tables[0].Rows[RowIndex]["地址"] = Address;
                        WarehouseListDS.Tables[0].Rows[RowIndex]["负责人"] = Staff;
                        WarehouseListDS.Tables[0].Rows[RowIndex]["说明"] = Memo;
                        // When the entry moves between categories, move its row between side lists.
                        if ((OldCategory == "仓库") != (Category == "仓库"))
                        {
                            // Example: an entry moves from 店铺 to 仓库, so OldDS is SListDS and NewDS
                            // is WListDS. Its row is removed from the shop list, and the updated
                            // master row is copied into the warehouse list.
                            DataSet OldDS = (Category == "仓库") ? SListDS : WListDS;
                            DataSet NewDS = (Category == "仓库") ? WListDS : SListDS;
                            for (int i = 0; i < OldDS.Tables[0].Rows.Count; i++)
                            {
                                if (OldDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    OldDS.Tables[0].Rows.RemoveAt(i);
                                    break;
                                }
                            }
                            // The master row already holds the new values, so the imported copy is
                            // current; the matching loop below then finds it and writes the same
                            // values again.
                            NewDS.Tables[0].ImportRow(WarehouseListDS.Tables[0].Rows[RowIndex]);
                            // Both counts are refreshed here because the loops below are bounded
                            // by them.
                            RowCountW = WListDS.Tables[0].Rows.Count;
                            RowCountS = SListDS.Tables[0].Rows.Count;
                        }
                        if (Category == "仓库")
                        {
                            for (int i = 0; i < RowCountW; i++)
                            {
                                if (WListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    WListDS.Tables[0].Rows[i]["类别"] = Category;
                                    WListDS.Tables[0].Rows[i]["仓库全称"] = FullName;
                                    WListDS.Tables[0].Rows[i]["联系电话"] = TelNo;
                                    WListDS.Tables[0].Rows[i]["地址"] = Address;
                                    WListDS.Tables[0].Rows[i]["负责人"] = Staff;
                                    WListDS.Tables[0].Rows[i]["说明"] = Memo;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < RowCountS; i++)
                            {
                                if (SListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == ShortName.ToUpper())
                                {
                                    SListDS.Tables[0].Rows[i]["类别"] = Category;
                                    SListDS.Tables[0].Rows[i]["仓库全称"] = FullName;
                                    SListDS.Tables[0].Rows[i]["联系电话"] = TelNo;
                                    SListDS.Tables[0].Rows[i]["地址"] = Address;
                                    SListDS.Tables[0].Rows[i]["负责人"] = Staff;
                                    SListDS.Tables[0].Rows[i]["说明"] = Memo;
                                    break;
                                }
                            }
                        }
                        OK = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503111834。更新店铺或仓库基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0503111835。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503111836。该店铺或仓库基本信息不存在。\n";
            }
            return OK;
        }
        //ComB-装入仓库列表
        public void FillComboBox(ref ComboBox CB)
        {
            // With the placeholder first, combo index n shows master row n-1; for example, row 0
            // appears at index 1.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < RowCount; i++)
            {
                string ss = WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString();
                CB.Items.Add(ss);
            }
            CB.EndUpdate();
        }
        //ComB-装入某一类别的仓库列表
        public void FillComboBox(string WarehouseType, ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < RowCount; i++)
            {
                // The category match is exact and case-sensitive, so combo indexes here do not map
                // to master row indexes.
                if (WarehouseListDS.Tables[0].Rows[i]["类别"].ToString().Equals(WarehouseType))
                {
                    string ss = WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString();
                    CB.Items.Add(ss);
                }
            }
            CB.EndUpdate();
        }
        //ComB-装入仓库列表(参数：所有记录,请选择)
        public void FillComboBox(bool AllItemVisible, bool ChooseItemVisible, ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            // The names start after 0, 1 or 2 leading items: with both flags true, master row 0
            // appears at index 2.
            if (AllItemVisible)
            {
                CB.Items.Add("- 所有店铺或仓库 -");
            }
            if (ChooseItemVisible)
            {
                CB.Items.Add("- 请选择 -");
            }
            for (int i = 0; i < RowCount; i++)
            {
                string ss = WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString();
                CB.Items.Add(ss);
            }
            CB.EndUpdate();
        }
        //仓库或店铺是否存在
        public bool WarehouseNameExist(string WarehouseName)
        {
            bool OK = false;
            for (int i = 0; i < RowCount; i++)
            {
                // Reads only the cache, so it returns false for every name until a Load succeeds,
                // and for names outside ActiveState.
                if (WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == WarehouseName.ToUpper())
                {
                    OK = true;
                    break;
                }
            }
            return OK;
        }
        //设置用户验证字符串
        public void SetUserInfoString(string UIS)
        {
            // Affects later service calls only; the cache and Loaded stay as they are, so a Load
            // for the same state will not refetch.
            UserInfoString = UIS;
        }
        //设置服务器地址
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
        //更新仓库名称
        public bool UpdateWarehouseName(string OperatingWarehouseName, string NewWarehouseName, ref string ErrorMessage)
        {
            bool OK = false;
            bool Exists = false;
            int RowIndex = 0;
            for (; RowIndex < RowCount; RowIndex++)
            {
                if (WarehouseListDS.Tables[0].Rows[RowIndex]["仓库简称"].ToString().ToUpper() == OperatingWarehouseName.ToUpper())
                {
                    Exists = true;
                    break;
                }
            }
            if (Exists)
            {
                try
                {
                    ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                    string Url1 = s1.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                    s1.Url = Url1;
                    if (s1.UpdateWarehouseName(UserInfoString, OperatingWarehouseName, NewWarehouseName, ref ErrorMessage))
                    {
                        // Only the short name changes; the matching side row is then found by the
                        // old name, so the rename must be applied there too.
                        WarehouseListDS.Tables[0].Rows[RowIndex]["仓库简称"] = NewWarehouseName;
                        // The category comes from the master row, which chooses whether the
                        // warehouse list or the shop list holds the side row.
                        if (WarehouseListDS.Tables[0].Rows[RowIndex]["类别"].ToString() == "仓库")
                        {
                            for (int i = 0; i < RowCountW; i++)
                            {
                                if (WListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == OperatingWarehouseName.ToUpper())
                                {
                                    WListDS.Tables[0].Rows[i]["仓库简称"] = NewWarehouseName;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < RowCountS; i++)
                            {
                                if (SListDS.Tables[0].Rows[i]["仓库简称"].ToString().ToUpper() == OperatingWarehouseName.ToUpper())
                                {
                                    SListDS.Tables[0].Rows[i]["仓库简称"] = NewWarehouseName;
                                    break;
                                }
                            }
                        }
                        OK = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0508021730。更新店铺或仓库基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0508021732。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0508021731。该店铺或仓库基本信息不存在。\n";
            }
            return OK;
        }

        //仓库是否在使用中
        public bool WarehouseUsing(string WarehouseName, ref string ErrorMessage)
        {
            // Starts as true, so when the call throws the method reports the warehouse as in use.
            bool Result = true;
            try
            {
                ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                string Url1 = s1.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                s1.Url = Url1;
                Result = s1.WarehouseUsing(UserInfoString, WarehouseName, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0507182320。连接服务器失败。\n";
            }
            return Result;
        }


        //激活库房
        public bool ActiveWarehouse(string WarehouseName, ref string ErrorMessage)
        {
            // Starts as false, so a thrown call reports that the activation did not succeed.
            bool Result = false;
            try
            {
                ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                string Url1 = s1.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                s1.Url = Url1;
                Result = s1.ActiveWarehouse(UserInfoString, WarehouseName, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0511151731。连接服务器失败。\n";
            }
            return Result;
        }

        //库房是否存在
        public bool WarehouseExistPOS(string WarehouseName, ref string ErrorMessage)
        {
            // Starts as true, so a thrown call reports that the warehouse exists.
            bool Result = true;
            try
            {
                ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                string Url1 = s1.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                s1.Url = Url1;
                Result = s1.WarehouseExistPOS(UserInfoString, WarehouseName, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0511151129。连接服务器失败。\n";
            }
            return Result;
        }
        /// <summary>
        /// Asks the service for a maximum count for the given type; returns 0 if the call throws.
        /// </summary>
        public int GetMaxWarehouseAmount(string WarehouseType, ref string ErrorMessage)
        {
            int Result = 0;
            try
            {
                ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                string Url1 = s1.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                s1.Url = Url1;
                Result = s1.GetMaxWarehouseAmount(UserInfoString, WarehouseType, ref ErrorMessage);
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0812051910。连接服务器失败。\n";
            }
            return Result;
        }
        //填充记录源（仓库，或店铺）
        private void FillDS(string Category, ref  DataSet DS)
        {
            DataRow[] Rows;
            // Filter expression for DataTable.Select; Load passes only the literals 仓库 and 店铺 as
            // Category.
            String select = "类别 = '" + Category + "'";
            Rows = WarehouseListDS.Tables[0].Select(select);
            // Clears the old side set first, then Clone copies the master schema with no rows;
            // assigning through ref replaces the caller's field with that new set.
            DS.Clear();
            DS = WarehouseListDS.Clone();
            for (int j = 0; j < Rows.Length; j++)
            {
                // ImportRow copies each row, so side rows are separate objects, which is why the
                // edit methods change both the master list and a side list.
                DS.Tables[0].ImportRow(Rows[j]);
            }
        }
        //判断仓库名称是否存在以及状态
        public string WarehouseNameState(string WarehouseName, ref string ErrorMessage)
        {
            string Result = "";
            for (int i = 0; i < RowCount; i++)
            {
                // Unlike the other name lookups, this one also trims both sides, so " A1 " matches
                // "a1".
                if (WarehouseListDS.Tables[0].Rows[i]["仓库简称"].ToString().Trim().ToUpper() == WarehouseName.Trim().ToUpper())
                {
                    Result = WarehouseListDS.Tables[0].Rows[i]["类别"].ToString();
                    break;
                }
            }
            // An empty result means no cached match, so the service is asked about names that Load
            // did not return.
            if (Result == "")
            {//从数据库查，状态可能为是，否
                try
                {
                    ClassLibraryOperation.Warehouse.ServiceWarehouse s1 = new ClassLibraryOperation.Warehouse.ServiceWarehouse();
                    string Url1 = s1.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref Url1, ServerAddress);
                    s1.Url = Url1;
                    Result = s1.WarehouseNameState(UserInfoString, WarehouseName, ref ErrorMessage);
                    if (Result != "") 
                    {
                        // A suffix is appended to any non-empty server answer, so callers can tell
                        // a name found only on the server from a cache hit, which returns the bare
                        // category.
                        Result += "失效";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0511151603。连接服务器失败。\n";
                }
            }
            return Result;
        }

    }
}
