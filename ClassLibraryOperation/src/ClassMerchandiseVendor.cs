/*
 * Keeps a local copy of the merchandise vendor list in a DataSet and mirrors add, rename and
 * delete operations to a remote vendor web service. Load fetches the list once and marks it
 * Loaded. A second caller that arrives while a load is running polls for its outcome for up to
 * about three minutes instead of sending another request. Add, Update and Delete call the service
 * first and change the cached table only when the service reports success. The FillComboBox
 * overloads and UnitNameExist read only the first RowCount rows of table 0, and UpdateList passes
 * new ComboBox text to Add.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ClassLibraryUserInfo;
using ClassLibraryCommon;

namespace ClassLibraryOperation
{
    /// <summary>
    /// 管理商品厂商列表操作类
    /// </summary>
    public class ClassMerchandiseVendor
    {
        /// <summary>
        /// Number of cached rows that the lookup and fill loops walk. It stays 0 until a load or an
        /// add succeeds, so before that those loops read no rows.
        /// </summary>
        public int RowCount = 0;
        public bool Loaded = false;  //商品厂商是否已经装载
        /// <summary>
        /// Marked volatile so the polling loop in GetVendorLoadState, running on another thread,
        /// sees the value written by the thread doing the load.
        /// </summary>
        public volatile bool loadingVendorList = false;      //是否处于装载商品厂商列表过程
        private string ServerAddress = "";
        private string UserInfoString = "";
        public DataSet MerchandiseVendorListDS = new DataSet();

        /// <summary>
        /// 管理商品厂商列表操作类
        /// </summary>
        /// <param name="SystemParameter">数据存取共享参数</param>
        public ClassMerchandiseVendor(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Returns true when the list is already cached, is fetched now, or finishes loading on
        /// another thread within the wait. Service and connection errors are appended to
        /// ErrorMessage rather than thrown.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            bool Success = false;

            // Another call is already fetching the list, so this call waits for that result
            // instead of sending a second request.
            if (loadingVendorList == true)
            {
                Success = GetVendorLoadState(ref ErrorMessage);
            }
            else
            {
                loadingVendorList = true;

                // A cached list is reused without contacting the server. The in-progress flag set
                // above is still cleared at the end of this branch.
                if (Loaded == true)
                {
                    Success = true;
                }
                else
                {
                    try
                    {
                        MerchandiseVendor.ServiceMerchandiseVendor webService = new MerchandiseVendor.ServiceMerchandiseVendor();
                        MerchandiseVendor.ServiceMerchandiseVendor ws2 = webService;
                        string url = ws2.Url;
                        // The proxy's default URL is replaced by the result of ClassData.SetUrl
                        // against ServerAddress, so the request goes to the server this instance
                        // was configured with.
                        ClassData.SetUrl(ref url, ServerAddress);
                        ws2.Url = url;
                        webService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                        // Clearing before the merge stops rows from an earlier attempt from being
                        // duplicated. RowCount is zeroed so readers see no rows until the new data
                        // has been counted.
                        MerchandiseVendorListDS.Clear();
                        RowCount = 0;

                        // Success is judged only by ErrorMessage being empty after this call, not
                        // by what the returned DataSet contains.
                        MerchandiseVendorListDS.Merge(webService.GetMerchandiseVendor(UserInfoString, ref ErrorMessage));

                        //数据库相关操作有错误产生
                        if (ErrorMessage == "")
                        {
                            // RowCount is refreshed only on success, so a failed load leaves the
                            // bound at 0.
                            RowCount = MerchandiseVendorListDS.Tables[0].Rows.Count;
                            Loaded = true;          //商品厂商是否已经装载
                            Success = true;
                        }
                        else
                        {
                            Loaded = false;
                            ErrorMessage = ErrorMessage + "错误代码：0708041732。装载商品厂商信息失败。\n";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the proxy or from reading Tables[0] land here. Loaded
                        // stays false, so the next Load call tries again.
                        Loaded = false;
                        ErrorMessage = ErrorMessage + ex.Message;
                        ErrorMessage = ErrorMessage + "错误代码：0708041733。连接数据库失败。\n";
                    }
                }

                // Cleared on every path out of this branch, failures included; this is what
                // releases any caller waiting in GetVendorLoadState.
                loadingVendorList = false;
            }

            return Success;
        }

        /// <summary>
        /// 等待商品厂商列表装载完成
        /// </summary>
        private bool GetVendorLoadState(ref string ErrorMessage)
        {
            // Polls once a second, up to 180 times, for the loading flag to drop, then reports the
            // other load's Loaded result. For example, if the other load finishes after 3.2 s, the
            // fourth check (at 4 s) sees the flag cleared and returns true. If the flag never
            // clears, the call returns false after about 180 s.
            bool Success = false;

            for (int i = 0; i < 180; i++)
            {
                Thread.Sleep(1000);

                //退出
                if (loadingVendorList == false)
                {
                    if (Loaded == false)
                    {
                        break;
                    }
                    else
                    {
                        Success = true;
                        break;
                    }
                }
            }

            // A timeout and a failed load on the other thread both end here, with the same
            // appended message.
            if (Success == false)
            {
                ErrorMessage = ErrorMessage + "错误代码：0803060145。装载商品厂商信息失败。\n";
            }

            return Success;
        }

        /// <summary>
        /// 添加商品厂商
        /// </summary>
        /// <param name="Vendor">商品厂商</param>
        /// <param name="Memo">备注说明</param>
        /// <param name="ErrorMessage">成功与否消息文本</param>
        /// <returns>成功与否</returns>
        public bool Add(string Vendor, string Memo, ref string ErrorMessage)
        {
            bool Success = false;
            // Built from UserInfoString so the new row can carry the current user's ID in the user
            // column.
            ClassUserInfo UserInfo = new ClassUserInfo(UserInfoString);

            try
            {
                MerchandiseVendor.ServiceMerchandiseVendor webService = new MerchandiseVendor.ServiceMerchandiseVendor();
                MerchandiseVendor.ServiceMerchandiseVendor ws2 = webService;
                string url = ws2.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                ws2.Url = url;

                // The cached table changes only after the service accepts the insert, which keeps
                // the local list in step with the server.
                if (webService.InsertMerchandiseVendor(UserInfoString, Vendor, Memo, ref ErrorMessage))
                {
                    // Relies on table 0 existing with the user, vendor and memo columns, which is
                    // the case after a successful Load.
                    DataRow TempDataRow = MerchandiseVendorListDS.Tables[0].NewRow();
                    TempDataRow["用户编号"] = UserInfo.UserID;
                    TempDataRow["商品厂商"] = Vendor;
                    TempDataRow["说明"] = Memo;
                    MerchandiseVendorListDS.Tables[0].Rows.Add(TempDataRow);       //向数据集中添加新增行
                    // Recounted from the table so the fill and lookup loops include the new row.
                    RowCount = MerchandiseVendorListDS.Tables[0].Rows.Count;
                    Success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：05031734。新增商品厂商信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                // Unlike in Load, the whole exception text is appended here, not just its message.
                ErrorMessage = ErrorMessage + ex;
                ErrorMessage = ErrorMessage + "错误代码：0708041735。连接服务器失败。\n";
            }

            return Success;
        }

        /// <summary>
        /// 检查下拉列表的值是否在列表中已经存在，并将新值加入到对应列表中
        /// </summary>
        /// <param name="CB">待检查的下拉列表</param>
        /// <param name="ErrorMessage">操作信息</param>
        /// <returns>检查是否成功执行</returns>
        public bool UpdateList(ref ComboBox CB, ref string ErrorMessage)
        {
            bool Success = false;
            // The text is trimmed before it is compared, so " acme " is treated as "acme".
            string Temp = CB.Text.Trim();
            bool IsFound = false;
            int NewParameter = CB.Items.Count;

            // Empty text and the two placeholder prompts that FillComboBox inserts count as
            // nothing to add, and the method reports success.
            if ((Temp != "") && (Temp != "- 请选择 -") && (Temp != "- 请输入或选择 -"))
            {
                //检查值是否存在
                for (int i = 0; i < NewParameter; i++)
                {
                    // Case-insensitive match against the ComboBox items, not against the DataSet.
                    // With text "acme" and an existing item "ACME", the value is found and no
                    // server call is made.
                    if (CB.Items[i].ToString().ToUpper() == Temp.ToUpper())
                    {
                        IsFound = true;
                        Success = true;
                        break;
                    }
                }

                //如果不存在，则增加到当前ComboBox的列表中，并更新数据库
                if (IsFound == false)
                {
                    //修改数据库中的备用参数表
                    if (Add(Temp, "系统自动增加项目", ref ErrorMessage))
                    {
                        // The item is added to the control only after Add has stored it on the
                        // server and in the cache.
                        CB.Items.Add(Temp);     //向当前列表中添加新值
                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503140011。自动增加颜色失败。\n";
                    }
                }
            }
            else
            {
                Success = true;
            }

            return Success;
        }

        /// <summary>
        /// 装载商品厂商列表
        /// </summary>
        /// <param name="CB">数据装载控件ComboBox</param>
        public void FillComboBox(ref ComboBox CB)
        {
            // The first item is always the select placeholder, so list index 0 is never a vendor.
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");

            // Walks only the first RowCount rows; table 0 is not touched while RowCount is 0.
            for (int i = 0; i < RowCount; i++)
            {
                string sTemp = MerchandiseVendorListDS.Tables[0].Rows[i]["商品厂商"].ToString();
                CB.Items.Add(sTemp);
            }
            CB.EndUpdate();
        }

        /// <summary>
        /// 装载商品厂商列表
        /// </summary>
        /// <param name="CB">数据装载控件ComboBox</param>
        /// <param name="FillMode">装载模式</param>
        public void FillComboBox(ref ComboBox CB, int FillMode)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            int i;
            string sTemp;

            // The mode picks the leading prompt: 1 gives select, 2 gives enter-or-select and 3
            // gives keep-original-value. Mode 0, or any other value, adds no prompt, so the
            // vendors start at index 0.
            switch (FillMode)
            {
                case 1:
                    CB.Items.Add("- 请选择 -");
                    break;
                case 2:
                    CB.Items.Add("- 请输入或选择 -");
                    break;
                case 3:
                    CB.Items.Add("- 保留原值 -");
                    break;
                case 0:
                    break;
            }

            for (i = 0; i < RowCount; i++)
            {
                sTemp = MerchandiseVendorListDS.Tables[0].Rows[i]["商品厂商"].ToString();
                CB.Items.Add(sTemp);
            }

            CB.EndUpdate();
        }

        /// <summary>
        /// 检查商品厂商名词是否存在
        /// </summary>
        /// <param name="VendorName">指定的商品厂商名称</param>
        /// <returns>是否存在</returns>
        public bool UnitNameExist(string VendorName)
        {
            bool IsFound = false;

            // Case-insensitive search over the cached rows only. It returns false before any
            // successful Load, because RowCount is 0 then.
            for (int i = 0; i < RowCount; i++)
            {
                if (MerchandiseVendorListDS.Tables[0].Rows[i]["商品厂商"].ToString().ToUpper() == VendorName.ToUpper())
                {
                    IsFound = true;
                    break;
                }
            }

            return IsFound;
        }

        /// <summary>
        /// 删除指定的商品厂商
        /// </summary>
        /// <param name="ShortName">指定的商品厂商名称</param>
        /// <param name="ErrorMessage">成功与否消息文本</param>
        /// <returns>成功与否</returns>
        public bool Delete(string ShortName, ref string ErrorMessage)
        {
            bool Success = false;
            int Number = -1;
            bool IsFound = false;

            // Unlike Update and UnitNameExist, this match is case-sensitive, so the name must
            // equal the cached value exactly.
            for (int i = 0; i < RowCount; i++)
            {
                if (MerchandiseVendorListDS.Tables[0].Rows[i]["商品厂商"].ToString() == ShortName)
                {
                    Number = i;
                    IsFound = true;
                    break;
                }
            }

            if (IsFound == true)
            {
                try
                {
                    MerchandiseVendor.ServiceMerchandiseVendor webService = new MerchandiseVendor.ServiceMerchandiseVendor();
                    MerchandiseVendor.ServiceMerchandiseVendor ws2 = webService;
                    string url = ws2.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    ws2.Url = url;

                    if (webService.DeleteMerchandiseVendor(UserInfoString, ShortName, ref ErrorMessage))
                    {
                        // Removes the row at the index found above, then recounts so RowCount
                        // equals the number of remaining rows.
                        MerchandiseVendorListDS.Tables[0].Rows.RemoveAt(Number);
                        RowCount = MerchandiseVendorListDS.Tables[0].Rows.Count;
                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041824。删除商品厂商基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage = ErrorMessage + ex;
                    ErrorMessage = ErrorMessage + "错误代码：0708041825。连接服务器失败。\n";
                }
            }
            else
            {
                // No request is sent when the name is not in the cache.
                ErrorMessage = ErrorMessage + "错误代码：0708041826。该商品厂商基本信息不存在。\n";
            }

            return Success;
        }

        /// <summary>
        /// 修改指定的商品厂商名称及备注说明
        /// </summary>
        /// <param name="OldMerchandiseVendor">初始指定的商品厂商名称</param>
        /// <param name="MerchandiseVendor">现有指定的商品厂商名称</param>
        /// <param name="Memo">备注说明</param>
        /// <param name="ErrorMessage">成功与否消息文本</param>
        /// <returns>成功与否</returns>
        public bool Update(string OldMerchandiseVendor, string MerchandiseVendor, string Memo, ref string ErrorMessage)
        {
            bool Success = false;
            bool IsFound = false;
            int Number = -1;

            for (int i = 0; i < RowCount; i++)
            {
                // The old name is matched case-insensitively, but the service receives it exactly
                // as the caller passed it.
                if (MerchandiseVendorListDS.Tables[0].Rows[i]["商品厂商"].ToString().ToUpper() == OldMerchandiseVendor.ToUpper())
                {
                    Number = i;
                    IsFound = true;
                    break;
                }
            }

            if (IsFound == true)
            {
                try
                {
                    global::ClassLibraryOperation.MerchandiseVendor.ServiceMerchandiseVendor webService = new global::ClassLibraryOperation.MerchandiseVendor.ServiceMerchandiseVendor();
                    global::ClassLibraryOperation.MerchandiseVendor.ServiceMerchandiseVendor ws2 = webService;
                    string url = ws2.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    ws2.Url = url;

                    if (webService.UpdateMerchandiseVendorInfo(UserInfoString, OldMerchandiseVendor, MerchandiseVendor, Memo, ref ErrorMessage))
                    {
                        // The row is edited in place, so RowCount does not change.
                        MerchandiseVendorListDS.Tables[0].Rows[Number]["商品厂商"] = MerchandiseVendor;
                        MerchandiseVendorListDS.Tables[0].Rows[Number]["说明"] = Memo;
                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041834。更新商品厂商基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage = ErrorMessage + ex;
                    ErrorMessage = ErrorMessage + "错误代码：0708041835。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0708041836。该商品厂商基本信息不存在。\n";
            }

            return Success;
        }

        /// <summary>
        /// 修改商品厂商类的用户信息字符串
        /// </summary>
        /// <param name="UIS">新的用户信息字符串</param>
        public void SetUserInfoString(string UIS)
        {
            // Affects only later calls; the cached list is not reloaded.
            UserInfoString = UIS;
        }

        /// <summary>
        /// 修改商品厂商类的服务器地址
        /// </summary>
        /// <param name="SA">新的服务器地址</param>
        public void SetServerAddress(string SA)
        {
            // Only requests made after this call go to the new server, and Loaded keeps its
            // current value.
            ServerAddress = SA;
        }
    }
}
