/*
 * Keeps client-side cached copies of two server-held lists, income categories and financial
 * institutions. It mirrors each add, update and delete onto the cache only after the matching SOAP
 * web-service call reports success. Each class takes the server address and user-info string from
 * a ClassSystemParameter, and each remote call builds a fresh proxy whose URL is rewritten by
 * ClassData.SetUrl from that address. Load must succeed first: it fills the DataSet's first table
 * and RowCount, which every lookup, edit and combo-box fill then scans. Failures inside the remote
 * calls are caught and reported by appending text to the caller's ErrorMessage.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using System.Net;
using ClassLibraryOperation.Bank;
namespace ClassLibraryOperation.AccountInfo
{
    /// <summary>
    /// Caches the income-category list in IncomeCategoryListDS, whose rows carry the columns 用户编号,
    /// 收入分类, 核算类别, 状态 and 说明; every lookup keys on 收入分类.
    /// </summary>
    public class ClassIncomeCategory
    {
        /// <summary>
        /// Bounds every scan loop in this class and is set only by a successful Load, Add or
        /// Delete, so before Load it stays 0 and every search finds nothing.
        /// </summary>
        public int RowCount = 0;
        /// <summary>
        /// Once true, Load returns immediately without contacting the server; setting it back to
        /// false is what forces a reload.
        /// </summary>
        public bool Loaded = false;
        private string ServerAddress = "";
        private string UserInfoString = "";
        /// <summary>
        /// Tables[0] exists only after a successful merge, so Add, Update and Delete, which index
        /// Tables[0] directly, depend on Load having run first.
        /// </summary>
        public DataSet IncomeCategoryListDS = new DataSet();
        public ClassIncomeCategory(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// Returns true at once when already loaded; otherwise it points a new proxy at
        /// ServerAddress, fetches the list and records the row count.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            bool Ret = false;
            if (Loaded)
                Ret = true;
            else
            {
                try
                {
                    ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory RemoteObject = new ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory();
                    string TempUrl = RemoteObject.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    RemoteObject.Url = TempUrl;
                    // Only the Load methods attach the current user's default credentials; the
                    // add, update, delete and check calls build their proxies without setting
                    // Credentials.
                    RemoteObject.Credentials = CredentialCache.DefaultCredentials;
                    // Clearing before Merge keeps a reload from stacking a second copy of every
                    // row onto the first.
                    IncomeCategoryListDS.Clear();
                    RowCount = 0;
                    IncomeCategoryListDS.Merge(RemoteObject.GetIncomeList(this.UserInfoString, ref ErrorMessage));
                    // Success is judged only by ErrorMessage being empty after the call. On
                    // failure the merged rows stay in the DataSet, but RowCount stays 0 and
                    // Loaded stays false.
                    if (ErrorMessage == "")
                    {
                        // Only the first table's rows are counted, and every member of the class
                        // reads Tables[0] alone.
                        RowCount = IncomeCategoryListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        Ret = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0505301031。装载收入分类信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    // Only the exception's Message is appended here, whereas the edit methods
                    // append the whole exception text.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0505301032。装载收入分类信息失败。\n";
                }
            }
            return Ret;
        }
        /// <summary>
        /// Case-insensitive match against 收入分类 over the first RowCount rows, so "salary" matches a
        /// stored "Salary". Unlike Delete it does not trim spaces, and a null IncomeName throws
        /// once any row is scanned.
        /// </summary>
        public bool IncomeNameExist(string IncomeName)
        {
            bool ret = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (IncomeCategoryListDS.Tables[0].Rows[i]["收入分类"].ToString().ToUpper() == IncomeName.ToUpper())
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Inserts on the server first and only then appends a matching row to the cache, so a
        /// rejected insert leaves the cache untouched. The ClassUserInfo parse of UserInfoString
        /// happens before the try block, so its exceptions are not caught here.
        /// </summary>
        public bool Add(string IncomeName, string SummaryCateogry, string Enable, string Memo, ref string ErrorMessage)
        {
            bool ret = false;
            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            try
            {
                ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory RemoteObject = new ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory();
                string TempUrl = RemoteObject.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                RemoteObject.Url = TempUrl;
                if (RemoteObject.InsertIncomeInfo(UserInfoString, IncomeName, SummaryCateogry, Enable, Memo, ref ErrorMessage))
                {
                    // NewRow takes the loaded table's schema, so each column name set below must
                    // exist in what GetIncomeList returned.
                    DataRow NewRow = IncomeCategoryListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["收入分类"] = IncomeName;
                    NewRow["核算类别"] = SummaryCateogry;
                    NewRow["状态"] = Enable;
                    NewRow["说明"] = Memo;
                    IncomeCategoryListDS.Tables[0].Rows.Add(NewRow);
                    // RowCount is re-read from the table so the scan loops include the new row.
                    this.RowCount = IncomeCategoryListDS.Tables[0].Rows.Count;
                    ret = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505301033。新增收入分类基本信息失败。\n";
                }
            }
            catch (Exception e)
            {
                // Concatenating e appends the exception's full ToString text, type and stack trace
                // included, ahead of the error code.
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0505301034。连接服务器失败。\n";
            }
            return ret;
        }
        /// <summary>
        /// Matches 收入分类 exactly and case-sensitively, writes the new 核算类别, 状态 and 说明 into that
        /// cached row, and only then calls UpdateIncomeInfo on the server.
        /// </summary>
        public bool Update(string IncomeName, string SummaryCategory, string Enable, string Memo, ref string ErrorMessage)
        {
            bool ret = false;
            // Fasle becomes true when a matching row was found and decides whether the server is
            // called at all.
            bool Fasle = false;
            for (int i = 0; i < RowCount; i++)
            {
                if (IncomeCategoryListDS.Tables[0].Rows[i]["收入分类"].ToString() == IncomeName)
                {
                    IncomeCategoryListDS.Tables[0].Rows[i]["核算类别"] = SummaryCategory;
                    IncomeCategoryListDS.Tables[0].Rows[i]["状态"] = Enable;
                    IncomeCategoryListDS.Tables[0].Rows[i]["说明"] = Memo;
                    Fasle = true;
                    break;
                }
            }
            if (Fasle)
            {
                try
                {
                    ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory RemoteObject = new ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory();
                    string TempUrl = RemoteObject.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    RemoteObject.Url = TempUrl;
                    if (RemoteObject.UpdateIncomeInfo(UserInfoString, IncomeName, SummaryCategory, Enable, Memo, ref ErrorMessage))
                    {
                        ret = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505301035。更新收入分类基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0505301036。连接服务器失败。\n";
                }
            }
            else
            {
                // With no matching cached row the server is never contacted and the method returns
                // false.
                ErrorMessage = ErrorMessage + "错误代码：0505301037。该收入分类基本信息不存在。\n";
            }
            return ret;
        }
        /// <summary>
        /// Matching trims both sides and ignores case, so " Bonus " matches "BONUS". The row index
        /// is remembered and removed only after DeleteIncomeInfo succeeds, and the server receives
        /// IncomeName exactly as passed, untrimmed.
        /// </summary>
        public bool Delete(string IncomeName, ref string ErrorMessage)
        {
            bool ret = false;
            int i = -1;
            bool False = false;
            for (int j = 0; j < RowCount; j++)
            {
                string TempIncomeName = IncomeCategoryListDS.Tables[0].Rows[j]["收入分类"].ToString();
                if (TempIncomeName.Trim().ToUpper() == IncomeName.Trim().ToUpper())
                {
                    i = j;
                    False = true;
                    break;
                }
            }
            if (False)
            {
                try
                {
                    ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory RemoteObject = new ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory();
                    string TempUrl = RemoteObject.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    RemoteObject.Url = TempUrl;
                    if (RemoteObject.DeleteIncomeInfo(UserInfoString, IncomeName, ref ErrorMessage))
                    {
                        // Index i is still valid because nothing touches the table between the
                        // scan and this removal.
                        IncomeCategoryListDS.Tables[0].Rows.RemoveAt(i);
                        this.RowCount = IncomeCategoryListDS.Tables[0].Rows.Count;
                        ret = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505301038。删除收入分类基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0505301039。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0505301040。该收入分类基本信息不存在。\n";
            }
            return ret;
        }
        /// <summary>
        /// Rebuilds the combo with a placeholder at index 0, then adds each category whose 状态 is
        /// neither 无效 nor 固定, in cached row order. Item positions are therefore offset by one and
        /// stop lining up with DataSet row indexes once any row is skipped.
        /// </summary>
        public void FillComboBox(ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < RowCount; i++)
            {
                string t1;
                t1 = IncomeCategoryListDS.Tables[0].Rows[i]["收入分类"].ToString();
                string t2 = IncomeCategoryListDS.Tables[0].Rows[i]["状态"].ToString();
                if (t2 != "无效" && t2 != "固定")
                {
                    CB.Items.Add(t1);
                }
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// Same as the one-argument fill except for 固定 rows: FillMode 1 includes them, any other
        /// value leaves them out; 无效 rows are excluded in every mode.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int FillMode)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < RowCount; i++)
            {
                string t1;
                t1 = IncomeCategoryListDS.Tables[0].Rows[i]["收入分类"].ToString();
                string t2 = IncomeCategoryListDS.Tables[0].Rows[i]["状态"].ToString();
                if (t2 != "无效")
                {
                    if (FillMode == 1)
                    {
                        CB.Items.Add(t1);
                    }
                    else
                    {
                        if (t2 != "固定")
                        {
                            CB.Items.Add(t1);
                        }
                    }
                }
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// Both setters only affect later calls, since each remote method reads ServerAddress and
        /// UserInfoString when it builds its proxy; neither reloads the cached list or clears
        /// Loaded.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
        /// <summary>
        /// 检查是否允许删除账号类(收入分类)
        /// </summary>
        public bool AllowDeleteIncomeCategory(string IncomeCategoryName, ref string ErrorMessage)
        {
            // A false result with ErrorMessage still empty means the server answered and refused;
            // the check-failed code is appended only when the server also supplied a message, so
            // an empty ErrorMessage separates a refusal from a failure. The cache is not consulted
            // or changed.
            bool ret = false;
            try
            {
                ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory RemoteObject = new ClassLibraryOperation.WebServiceIncomeCategory.WebServiceIncomeCategory();
                string TempUrl = RemoteObject.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                RemoteObject.Url = TempUrl;
                bool TempRet = RemoteObject.AllowDeleteIncomeCategory(this.UserInfoString, IncomeCategoryName, ref ErrorMessage);
                if (TempRet)
                {
                    ret = true;
                }
                else
                {
                    if (ErrorMessage != "")
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0608091221。检查收入分类状态失败。\n";
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0608091222。连接服务器失败。\n";
            }
            return ret;
        }
    }
    /// <summary>
    /// Same caching pattern for the financial-institution list in BankListDS, keyed by 金融机构名称, with
    /// columns 用户编号 and 说明 and no status column.
    /// </summary>
    public class ClassBank
    {
        public int RowCount = 0;
        public bool Loaded = false;
        private string ServerAddress = "";
        private string UserInfoString = "";
        public DataSet BankListDS = new DataSet();
        public ClassBank(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// Same flow as the income-category Load but against ServiceBank.GetBankList; success again
        /// rests only on ErrorMessage being empty after the call.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            bool Ret = false;
            if (Loaded)
                Ret = true;
            else
            {
                try
                {
                    ServiceBank RemoteObject = new ServiceBank();
                    string TempUrl = RemoteObject.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    RemoteObject.Url = TempUrl;
                    RemoteObject.Credentials = CredentialCache.DefaultCredentials;
                    BankListDS.Clear();
                    RowCount = 0;
                    BankListDS.Merge(RemoteObject.GetBankList(this.UserInfoString, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        RowCount = BankListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        Ret = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0503302237。装载金融机构列表失败。\n";
                    }
                }
                catch (Exception e)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0503302238。装载金融机构列表失败。\n";
                }
            }
            return Ret;
        }
        /// <summary>
        /// Adds every cached name after the placeholder, with no status filter.
        /// </summary>
        public void FillComboBox(ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            for (int i = 0; i < RowCount; i++)
            {
                string t1;
                t1 = BankListDS.Tables[0].Rows[i]["金融机构名称"].ToString();
                CB.Items.Add(t1);
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// TipMessageType 1 puts a different placeholder first; any other value adds none, so item
        /// 0 is then the first institution.
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int TipMessageType)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            if (TipMessageType == 1)
            {
                CB.Items.Add("- 请输入或选择 -");
            }
            for (int i = 0; i < RowCount; i++)
            {
                string t1;
                t1 = BankListDS.Tables[0].Rows[i]["金融机构名称"].ToString();
                CB.Items.Add(t1);
            }
            CB.EndUpdate();
        }
        /// <summary>
        /// Empty text or the "- 请选择 -" placeholder counts as success with nothing to do. Otherwise
        /// the text is compared exactly with every item; if absent it is registered on the server
        /// through SystemAutoAdd and appended to the combo. For example, text "ABC" not among the
        /// items triggers one server insert, one new cached row and one new item, and returns true.
        /// </summary>
        public bool UpdateList(ref ComboBox CB, ref string ErrorMessage)
        {
            bool Ret = false;
            string S1 = CB.Text;
            if (S1 == "" || S1 == "- 请选择 -")
            {
                Ret = true;
            }
            else
            {
                bool False = false;
                int j;
                int i;
                string st1;
                // j captures the item count once, before any item can be added below.
                for (j = CB.Items.Count, i = 0; i < j; i++)
                {
                    st1 = CB.Items[i].ToString();
                    if (st1 == S1)
                    {
                        False = true;
                        Ret = true;
                        break;
                    }
                }
                // False stays false only when no existing item equals the typed text.
                if (False == false)
                {
                    // On a failed auto-add the combo keeps its text but gains no item, and the
                    // method returns false.
                    if (SystemAutoAdd(S1, ref ErrorMessage))
                    {
                        CB.Items.Add(S1);
                        Ret = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505211536。自动新增金融机构信息失败。\n";
                    }
                }
            }
            return Ret;
        }

        /// <summary>
        /// On success of InsertSystemAutoBank it caches a row whose 说明 is a fixed marker text and
        /// refreshes RowCount. It never touches a combo box; UpdateList does that.
        /// </summary>
        public bool SystemAutoAdd(string Name, ref string ErrorMessage)
        {
            bool Ret = false;
            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            try
            {
                ServiceBank RemoteObject = new ServiceBank();
                string TempUrl = RemoteObject.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                RemoteObject.Url = TempUrl;
                if (RemoteObject.InsertSystemAutoBank(UserInfoString, Name, ref ErrorMessage))
                {
                    DataRow NewRow = BankListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["金融机构名称"] = Name;
                    NewRow["说明"] = "系统自动增加项目";
                    BankListDS.Tables[0].Rows.Add(NewRow);
                    RowCount = BankListDS.Tables[0].Rows.Count;
                    Ret = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505211534。新增金融机构信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505211535。连接服务器失败。\n";
            }
            return Ret;
        }
        /// <summary>
        /// Exact, case-sensitive comparison with no trimming, unlike IncomeNameExist in the
        /// income-category class.
        /// </summary>
        public bool BankNameExist(string BankName)
        {
            bool ret = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                if (BankListDS.Tables[0].Rows[i]["金融机构名称"].ToString() == BankName)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Only 说明 can change; ShortName must exactly match a cached 金融机构名称, and the cached 说明 is
        /// written before UpdateBankInfo is called.
        /// </summary>
        public bool Update(string ShortName, string Memo, ref string ErrorMessage)
        {
            bool ret = false;
            bool Fasle = false;
            for (int i = 0; i < RowCount; i++)
            {
                if (BankListDS.Tables[0].Rows[i]["金融机构名称"].ToString() == ShortName)
                {
                    BankListDS.Tables[0].Rows[i]["说明"] = Memo;
                    Fasle = true;
                    break;
                }
            }
            if (Fasle)
            {
                try
                {
                    ServiceBank RemoteObject = new ServiceBank();
                    string TempUrl = RemoteObject.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    RemoteObject.Url = TempUrl;

                    if (RemoteObject.UpdateBankInfo(UserInfoString, ShortName, Memo, ref ErrorMessage))
                    {
                        ret = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：05052115331。更新金融机构基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0505211532。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0505211531。该金融机构基本信息不存在。\n";
            }
            return ret;
        }
        /// <summary>
        /// Server insert first, then a cached row with 用户编号, name and memo. No local duplicate
        /// check is made here; BankNameExist is the separate lookup for that.
        /// </summary>
        public bool Add(string BankName, string Memo, ref string ErrorMessage)
        {
            bool ret = false;
            ClassUserInfo UserInfo = new ClassUserInfo(this.UserInfoString);
            try
            {
                ServiceBank RemoteObject = new ServiceBank();
                string TempUrl = RemoteObject.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                RemoteObject.Url = TempUrl;
                if (RemoteObject.InsertBankInfo(UserInfoString, BankName, Memo, ref ErrorMessage))
                {
                    DataRow NewRow = BankListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["金融机构名称"] = BankName;
                    NewRow["说明"] = Memo;
                    BankListDS.Tables[0].Rows.Add(NewRow);
                    this.RowCount = BankListDS.Tables[0].Rows.Count;
                    ret = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505211526。新增金融机构基本信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0505211530。连接服务器失败。\n";
            }
            return ret;
        }
        /// <summary>
        /// Exact match on 金融机构名称, then the server delete, then removal of the remembered row index
        /// and a RowCount refresh; a name not in the cache skips the server entirely.
        /// </summary>
        public bool Delete(string ShortName, ref string ErrorMessage)
        {
            bool ret = false;
            int i = -1;
            bool false1 = false;
            for (int j = 0; j < RowCount; j++)
            {
                if (BankListDS.Tables[0].Rows[j]["金融机构名称"].ToString() == ShortName)
                {
                    i = j;
                    false1 = true;
                    break;
                }
            }
            if (false1)
            {
                try
                {
                    ServiceBank RemoteObject = new ServiceBank();
                    string TempUrl = RemoteObject.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    RemoteObject.Url = TempUrl;
                    if (RemoteObject.DeleteBankInfo(UserInfoString, ShortName, ref ErrorMessage))
                    {
                        BankListDS.Tables[0].Rows.RemoveAt(i);
                        RowCount = BankListDS.Tables[0].Rows.Count;
                        ret = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505211529。删除金融机构基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0505211528。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0505211527。该金融机构基本信息不存在。\n";
            }
            return ret;
        }
        /// <summary>
        /// Affects only proxies built by later calls; the cached list keeps the rows loaded under
        /// the previous user string.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
    }
}
