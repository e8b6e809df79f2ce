/*
 * Keeps a client-side cache of buyer levels fetched from a web service and changes it through that
 * service. Load fills BuyerLevelListDS and RowCount, and every other method searches or changes
 * the first table of that dataset, so a successful Load has to come first. Each server call builds
 * a new service proxy, sets its URL with ClassData.SetUrl using ServerAddress, and passes
 * UserInfoString. Add, Delete and Update change the cached rows only after the service returns
 * true. MoveUp and MoveDown clear Loaded instead, so the next Load fetches the new order again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryOperation.WebServiceBuyerLevel;

namespace ClassLibraryOperation.BargainerInfo
{
    /// <summary>
    /// 客户级别基本信息的操作
    /// </summary>
    public class ClassBuyerLevel
    {        
        #region 变量声明
        /// <summary>
        /// 客户级别基本信息数据集
        /// </summary>
        public DataSet BuyerLevelListDS = new DataSet();
        /// <summary>
        /// 客户级别基本信息行数
        /// </summary>
        public int RowCount;
        /// <summary>
        /// 客户级别基本信息装载标志
        /// </summary>
        public bool Loaded;
        
        /// <summary>
        /// Set by the constructor or SetServerAddress and read again at every service call, so a
        /// change affects only later calls.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Passed as the first argument of every service call and parsed by Add to get the user ID
        /// for new cached rows.
        /// </summary>
        private string UserInfoString = "";
        #endregion
        
        #region 客户级别基本信息操作
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClassBuyerLevel(ClassSystemParameter SystemParameter)
        {
            // Only these two values are copied; the parameter object is not kept, so later changes
            // to it do not reach this instance.
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }


        /// <summary>
        /// 从服务器读取客户级别基本信息
        /// </summary>
        public bool Load(ref String ErrorMessage)
        {
            // Once Loaded is true, Load returns true without contacting the server and leaves
            // ErrorMessage untouched.
            bool blnReturn = false;
            if (Loaded)
                blnReturn = true;
            else
            {
                try
                {
                    WebServiceBuyerLevel.WebServiceBuyerLevel Service = new WebServiceBuyerLevel.WebServiceBuyerLevel();
                    string Url = Service.Url;
                    ClassData.SetUrl(ref Url, ServerAddress);
                    Service.Url = Url;
                    Service.Credentials = CredentialCache.DefaultCredentials;
                    // The dataset is cleared before Merge so rows from an earlier load are not
                    // combined with the new result.
                    BuyerLevelListDS.Clear();
                    RowCount = 0;
                    // Success is judged only by ErrorMessage being empty after the call. If the
                    // caller passes in a message that already has text, the load counts as failed
                    // even when data arrived.
                    BuyerLevelListDS.Merge(Service.GetBuyerLevel(UserInfoString, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        // RowCount is taken from the first table and sets the bound for every
                        // later scan of the cache.
                        RowCount = BuyerLevelListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        blnReturn = true;
                    }
                    else
                    {
                        // Loaded is cleared on every failure path, so the next Load tries the
                        // server again.
                        Loaded = false;
                        ErrorMessage += "错误代码：0701161746。装载客户级别信息失败。\n";
                    }
                }
                catch (Exception err)
                {
                    Loaded = false;
                    ErrorMessage += err.Message;
                    ErrorMessage += "错误代码：0701161747。连接数据库失败。\n";
                }
            }
            return blnReturn;
        }

        /// <summary>
        /// 插入客户级别基本信息
        /// </summary>
        public bool Add(int BuyerLevel, string BuyerLevelName, string Memo, ref String ErrorMessage)
        {
            bool blnReturn = false;
            // The user ID for the new cached row comes from parsing UserInfoString, not from the
            // server's reply.
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceBuyerLevel.WebServiceBuyerLevel Service = new WebServiceBuyerLevel.WebServiceBuyerLevel();
                string Url = Service.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                Service.Url = Url;
                // The local row is appended only after the server reports success, so the cache
                // never holds a level the server rejected.
                if (Service.InsertBuyerLevel(UserInfoString, BuyerLevel, BuyerLevelName, Memo, ref ErrorMessage))
                {
                    DataRow DRReturn = this.BuyerLevelListDS.Tables[0].NewRow();
                    DRReturn["用户编号"] = UserInfo.UserID;
                    DRReturn["等级值"] = BuyerLevel;
                    DRReturn["等级名称"] = BuyerLevelName;
                    DRReturn["说明"] = Memo;
                    this.BuyerLevelListDS.Tables[0].Rows.Add(DRReturn);
                    // RowCount is recomputed from the table so later scans include the new row.
                    this.RowCount = this.BuyerLevelListDS.Tables[0].Rows.Count;
                    blnReturn = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0701161856。新增客户级别信息失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage += err;
                ErrorMessage += "错误代码：0701161857。连接服务器失败。\n";
            }
            return blnReturn;
        }


        /// <summary>
        /// 根据客户级别装填下拉列表框
        /// </summary>
        public void FillComboBox(ref ComboBox CB)
        {
            // Item 0 is the placeholder, so the combo box index is one more than the row index.
            // For example, with 3 levels the box holds 4 items and picking item 2 means row 1.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");
            // Only the first RowCount rows are listed. If Load has not succeeded, RowCount is 0
            // and only the placeholder appears.
            for (int i = 0; i < this.RowCount; i++)
            {
                string str = BuyerLevelListDS.Tables[0].Rows[i]["等级名称"].ToString();
                CB.Items.Add(str);
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// 根据客户级别装填下拉列表框
        /// </summary>
        public void FillComboBox(ref ComboBox CB, int FillMode)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            // FillMode 1 and 2 add different placeholder texts at index 0. FillMode 0 or any other
            // value adds none, so combo box indexes then match row indexes directly.
            switch (FillMode)
            {
                case 1:
                    CB.Items.Add("- 请选择 -");
                    break;
                case 2:
                    CB.Items.Add("- 请输入或选择 -");
                    break;
                case 0:
                default:
                    break;
            }
            for (int i = 0; i < this.RowCount; i++)
            {
                string str = BuyerLevelListDS.Tables[0].Rows[i]["等级名称"].ToString();
                CB.Items.Add(str);
            }
            CB.EndUpdate();
        }


        /// <summary>
        /// 判断客户级别名称是否存在
        /// </summary>
        public bool BuyerLevelNameExist(string BuyerLevelName)
        {
            bool Exist = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                // The match ignores case through ToUpper on both sides, so "vip" counts as an
                // existing "VIP".
                if (this.BuyerLevelListDS.Tables[0].Rows[i]["等级名称"].ToString().ToUpper() == BuyerLevelName.ToUpper())
                {
                    Exist = true;
                    break;
                }
            }
            return Exist;
        }

        /// <summary>
        /// 删除一个客户级别记录
        /// </summary>
        public bool Delete(string ShortName, ref String ErrorMessage)
        {
            bool blnReturn = false;
            int RowIndex = -1;
            bool FindIt = false;
            for (int i = 0; i < this.RowCount; i++)
            {
                // This lookup is case-sensitive, unlike Update and BuyerLevelNameExist, so "vip"
                // does not find a row named "VIP" here.
                if (this.BuyerLevelListDS.Tables[0].Rows[i]["等级名称"].ToString() == ShortName)
                {
                    RowIndex = i;
                    FindIt = true;
                    break;
                }
            }
            if (FindIt)
            {
                try
                {
                    WebServiceBuyerLevel.WebServiceBuyerLevel Service = new WebServiceBuyerLevel.WebServiceBuyerLevel();
                    string Url = Service.Url;
                    ClassData.SetUrl(ref Url, ServerAddress);
                    Service.Url = Url;
                    // The server gets the name, while the cache row is removed by the index found
                    // above, and only after the server confirms.
                    if (Service.DeleteBuyerLevel(this.UserInfoString, ShortName, ref ErrorMessage))
                    {
                        this.BuyerLevelListDS.Tables[0].Rows.RemoveAt(RowIndex);
                        // RowCount is recomputed so later scans stop at the new end of the table.
                        this.RowCount = this.BuyerLevelListDS.Tables[0].Rows.Count;
                        blnReturn = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0701171603。删除客户级别基本信息失败。\n";
                    }
                }
                catch (Exception err)
                {
                    ErrorMessage += err;
                    ErrorMessage += "错误代码：0701171604。连接服务器失败。\n";
                }
            }
            else
            {
                // When no cached row has this name, the server is never called.
                ErrorMessage += "错误代码：0701171605。该客户级别基本信息不存在。\n";
            }
            return blnReturn;
        }


        /// <summary>
        /// 更新客户级别基本信息
        /// </summary>
        public bool Update(string OldBuyerLevel, string BuyerLevel, string Memo, ref String ErrorMessage)
        {
            bool blnReturn = false;
            bool FindIt = false;
            int RowIndex = -1;
            for (int i = 0; i < this.RowCount; i++)
            {
                // The match ignores case, so the row found may differ in case from OldBuyerLevel.
                // The server receives OldBuyerLevel exactly as given.
                if (this.BuyerLevelListDS.Tables[0].Rows[i]["等级名称"].ToString().ToUpper()
                    == OldBuyerLevel.ToUpper())
                {
                    RowIndex = i;
                    FindIt = true;
                    break;
                }
            }
            if (FindIt)
            {
                try
                {
                    WebServiceBuyerLevel.WebServiceBuyerLevel Service = new WebServiceBuyerLevel.WebServiceBuyerLevel();
                    string Url = Service.Url;
                    ClassData.SetUrl(ref Url, ServerAddress);
                    Service.Url = Url;
                    if (Service.UpdateBuyerLevel(this.UserInfoString, OldBuyerLevel, BuyerLevel, Memo, 
                        ref ErrorMessage))
                    {
                       // Only the name and description columns change. 等级值 and the row count stay
                       // the same, so RowCount is not recomputed.
                       this.BuyerLevelListDS.Tables[0].Rows[RowIndex]["等级名称"] = BuyerLevel;
                       this.BuyerLevelListDS.Tables[0].Rows[RowIndex]["说明"] = Memo;
                       blnReturn = true;
                    }
                    else
                    {
                       ErrorMessage += "错误代码：0701171600。更新客户级别基本信息失败。\n";
                    }
                }
                catch (Exception err)
                {
                    ErrorMessage += err;
                    ErrorMessage += "错误代码：0701171601。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0701171602。该客户级别基本信息不存在。\n";
            }
            return blnReturn;
        }


        /// <summary>
        /// 客户级别基本信息上移
        /// </summary>
        public bool MoveUp(int Level, ref String ErrorMessage)
        {
            bool blnReturn = false;
            // Level 0 or below returns false without a message, because the top level cannot move
            // further up.
            if (Level > 0)
            {
                bool FindIt = false;
                for (int i = 0; i < this.RowCount; i++)
                {
                    // Levels are compared as integers parsed from the 等级值 column's text.
                    if (int.Parse(this.BuyerLevelListDS.Tables[0].Rows[i]["等级值"].ToString())
                        == Level)
                    {
                        FindIt = true;
                        break;
                    }
                }
                if (FindIt)
                {
                    try
                    {
                        WebServiceBuyerLevel.WebServiceBuyerLevel Service
                            = new WebServiceBuyerLevel.WebServiceBuyerLevel();
                        string Url = Service.Url;
                        ClassData.SetUrl(ref Url, ServerAddress);
                        Service.Url = Url;
                        if (Service.MoveUp(this.UserInfoString, Level, ref ErrorMessage))
                        {
                            // The cached rows are not reordered here. Clearing Loaded makes the
                            // next Load fetch the new order from the server.
                            Loaded = false;
                            blnReturn = true;
                        }
                        else
                        {
                            ErrorMessage += "错误代码：0701171600。更新客户级别基本信息失败。\n";
                        }
                    }
                    catch (Exception err)
                    {
                        ErrorMessage += err;
                        ErrorMessage += "错误代码：0701171601。连接服务器失败。\n";
                    }
                }
                else
                {
                    ErrorMessage += "错误代码：0701171602。该客户级别基本信息不存在。\n";
                }
            }
            return blnReturn;
        }


        /// <summary>
        /// 客户级别基本信息下移
        /// </summary>
        public bool MoveDown(int Level, ref String ErrorMessage)
        {
            bool blnReturn = false;
            // The upper bound uses the table's row count. For example, with 5 rows, Levels 0 to 3
            // go on to the search, while Level 4 returns false without a message.
            if (Level < BuyerLevelListDS.Tables[0].Rows.Count - 1)
            {
                bool FindIt = false;
                for (int i = 0; i < this.RowCount; i++)
                {
                    if (int.Parse(this.BuyerLevelListDS.Tables[0].Rows[i]["等级值"].ToString())
                        == Level)
                    {
                        FindIt = true;
                        break;
                    }
                }
                if (FindIt)
                {
                    try
                    {
                        WebServiceBuyerLevel.WebServiceBuyerLevel Service = new WebServiceBuyerLevel.WebServiceBuyerLevel();
                        string Url = Service.Url;
                        ClassData.SetUrl(ref Url, ServerAddress);
                        Service.Url = Url;
                        if (Service.MoveDown(this.UserInfoString, Level, ref ErrorMessage))
                        {
                            // As in MoveUp, the server does the reordering, and clearing Loaded
                            // makes the next Load fetch it.
                            Loaded = false;
                            blnReturn = true;
                        }
                        else
                        {
                            ErrorMessage += "错误代码：0701181501。更新客户级别基本信息失败。\n";
                        }
                    }
                    catch (Exception err)
                    {
                        ErrorMessage += err;
                        ErrorMessage += "错误代码：0701181502。连接服务器失败。\n";
                    }
                }
                else
                {
                    ErrorMessage += "错误代码：0701181503。该客户级别基本信息不存在。\n";
                }
            }
            return blnReturn;
        }
        #endregion
        #region 系统参数
        /// <summary>
        /// 设置用户信息字符
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            // Takes effect at the next service call. Loaded is not reset, so cached rows loaded
            // under the old user info stay until Loaded is cleared.
            this.UserInfoString = UIS;
        }


        /// <summary>
        /// 设置服务器地址
        /// </summary>
        public void SetServerAddress(string SA)
        {
            // Loaded is not reset either, so Load keeps returning the cached rows from the earlier
            // server until Loaded is cleared.
            this.ServerAddress = SA;
        }
        #endregion
    }
}
