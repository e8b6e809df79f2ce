/*
 * Keeps a client-side copy of borrow records fetched from a web service for one date range, with
 * one detail object per record held in a list that runs parallel to the rows. Each method builds a
 * new service proxy aimed at ServerAddress and calls the server. Write methods change the local
 * copy only after the server reports success. Errors are appended to the caller's ErrorMessage,
 * and several methods judge success only by that string staying empty, so callers should pass in
 * an empty string. Load should succeed first, because Add, Update, Delete and ReturnMerchandise
 * read BorrowListDS.Tables[0] and scan its first RowCount rows.
 */
using System;
using System.Data;

namespace ClassLibraryOperation.MerchandiseBorrow
{
    public class ClassMerchandiseBorrowBase
    {
        /// <summary>
        /// Tables[0] holds one row per borrow record. Load, Add, Update, Delete and
        /// ReturnMerchandise all look records up by matching the 借入单编号 column as a string.
        /// </summary>
        public DataSet BorrowListDS = new DataSet();//此HTTP GET服务返回的DataSet
        /// <summary>
        /// Holds one ClassMerchandiseBorrowDetail for each row of BorrowListDS.Tables[0], at the
        /// same index. Delete removes the same index from both collections, so this alignment has
        /// to hold.
        /// </summary>
        public System.Collections.ArrayList BorrowDetail = new System.Collections.ArrayList();//商品借入详细类列表
        /// <summary>
        /// Filled by GetBorrowBalanceList and GetBorrowBalanceListByMerchandiseID. Whichever of
        /// them runs last replaces what the other left here.
        /// </summary>
        public DataSet BorrowBalanceListDS = new DataSet();//此HTTP GET服务返回的DataSet
        /// <summary>
        /// This and UserInfoString are set by the constructor or the setters and are read again on
        /// every call, so a change applies to later calls only.
        /// </summary>
        string ServerAddress = "";
        string UserInfoString = "";
        /// <summary>
        /// Loaded, StartDate and EndDate together act as the cache key that Load checks before it
        /// contacts the server.
        /// </summary>
        public bool Loaded = false;//是否已装载
        public DateTime StartDate;//装载开始日期
        public DateTime EndDate;//装载结束日期
        /// <summary>
        /// Kept equal to Tables[0].Rows.Count after each change. The lookup loops scan only this
        /// many rows, so a row added to the table some other way would not be searched.
        /// </summary>
        public int RowCount = 0;//行数
        /// <summary>
        /// Only copies the two connection values. No data is fetched until Load is called.
        /// </summary>
        public ClassMerchandiseBorrowBase(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 装载商品借入五表数据集
        /// </summary>
        /// <param name="FromDate">起始日期</param>
        /// <param name="BeforeDate">结束日期</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>是否成功</returns>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool Result = false;
            // Returns true at once when the same range is already loaded, without contacting the
            // server or touching ErrorMessage. For example, Load(1 Jan, 31 Jan) twice fetches only
            // once, while a later Load(1 Jan, 28 Feb) fetches again.
            if ((Loaded == true) && (StartDate == FromDate) && (EndDate == BeforeDate))
            {
                Result = true;
            }
            else
            {
                try
                {
                    WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                    string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                    // SetUrl rewrites the proxy's default Url through a ref string using
                    // ServerAddress. A property can't be passed by ref, so the result is copied
                    // back on the next line.
                    ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                    ClassWebServiceMerchandiseBorrow.Url = strTemp;
                    // Sends the current process's default credentials with the request.
                    ClassWebServiceMerchandiseBorrow.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Rows are cleared before the merge so the fetched rows replace the old ones
                    // instead of mixing with them. Resetting RowCount and BorrowDetail leaves the
                    // cache empty if the call then fails.
                    BorrowListDS.Clear();
                    RowCount = 0;
                    BorrowDetail.Clear();
                    BorrowListDS.Merge(ClassWebServiceMerchandiseBorrow.GetBorrowList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // Success is judged only by ErrorMessage being empty. If the string already
                    // holds text on entry, this path is skipped and the load is reported as
                    // failed.
                    if (ErrorMessage == "")
                    {
                        // Assumes the merge produced at least one table. If it did not, the
                        // exception is caught below.
                        RowCount = BorrowListDS.Tables[0].Rows.Count;
                        BorrowDetail.Clear();
                        if (RowCount > 0)
                        {
                            // Builds one detail object for each row, in row order, so
                            // BorrowDetail[i] matches Rows[i].
                            for (int i = 0; i < RowCount; i++)
                            {
                                string id = BorrowListDS.Tables[0].Rows[i]["借入单编号"].ToString();
                                ClassMerchandiseBorrowDetail ClassTemp = new ClassMerchandiseBorrowDetail();
                                ClassTemp.Init(ServerAddress, UserInfoString, id);
                                BorrowDetail.Add(ClassTemp);
                            }
                        }
                        Loaded = true;
                        Result = true;
                        // The range is recorded only on success, so the cache check at the top
                        // matches only data that was actually loaded.
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        // Clearing Loaded makes the next call fetch again, even with the same
                        // dates.
                        Loaded = false;
                        ErrorMessage += "错误代码：0710142145。装载借入单基本信息失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a bad address or a network failure, ends here with
                    // Result still false.
                    Loaded = false;
                    ErrorMessage += ex.Message;
                    ErrorMessage += "错误代码：0710142146。装载借入单基本信息失败。\n";
                }
            }
            return Result;
        }

        /// <summary>
        /// 增加一个借入单
        /// </summary>
        /// <param name="BorrowID">借入单编号</param>
        /// <param name="BorrowDate">日期</param>
        /// <param name="Vendor">债务人</param>
        /// <param name="Money">总金额</param>
        /// <param name="State">归还状态</param>
        /// <param name="Staff">经手人</param>
        /// <param name="Memo">备注</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>是否成功</returns>
        public bool Add(string BorrowID, DateTime BorrowDate, string Vendor, decimal Money, string State, string Staff, string Memo, ref string ErrorMessage)
        {
            bool Result = false;
            // Parsed only to get UserID for the local row's 用户编号 column.
            ClassLibraryUserInfo.ClassUserInfo ClassTempUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                ClassWebServiceMerchandiseBorrow.Url = strTemp;
                // The local row is added only after the server accepts the insert. It is appended
                // whether or not BorrowDate falls within StartDate and EndDate.
                if (ClassWebServiceMerchandiseBorrow.InsertBorrowBaseInfo(UserInfoString, BorrowID, BorrowDate, Vendor, Money, State, Staff, Memo, ref ErrorMessage))
                {
                    // Needs Tables[0] to exist, which normally means a successful Load. Without it
                    // the exception is caught below and the server insert has already happened.
                    DataRow NewRow = BorrowListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = ClassTempUserInfo.UserID;
                    NewRow["借入单编号"] = BorrowID;
                    NewRow["借入日期"] = BorrowDate;
                    NewRow["债务人"] = Vendor;
                    NewRow["总金额"] = Money;
                    NewRow["归还状态"] = State;
                    NewRow["经手人"] = Staff;
                    NewRow["备注"] = Memo;
                    BorrowListDS.Tables[0].Rows.Add(NewRow);
                    // RowCount is refreshed so later lookups include the new row. The detail
                    // object goes at the end of the list to match the new last row.
                    RowCount = BorrowListDS.Tables[0].Rows.Count;
                    ClassMerchandiseBorrowDetail ClassTemp = new ClassMerchandiseBorrowDetail();
                    ClassTemp.Init(ServerAddress, UserInfoString, BorrowID);
                    BorrowDetail.Add(ClassTemp);
                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0710142147。新增借入单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                ErrorMessage += "错误代码：0710142148。连接服务器失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 更新借入单
        /// </summary>
        /// <param name="BorrowID">借入单编号</param>
        /// <param name="BorrowDate">借入日期</param>
        /// <param name="Vendor">债务人</param>
        /// <param name="Money">总金额</param>
        /// <param name="State">归还状态</param>
        /// <param name="Staff">经手人</param>
        /// <param name="Memo">备注</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>是否成功</returns>
        public bool Update(string BorrowID, DateTime BorrowDate, string Vendor, decimal Money, string State, string Staff, string Memo, ref string ErrorMessage)
        {
            bool Result = false;
            bool Exist = false;
            int i;
            // Created but not read in this method.
            ClassLibraryUserInfo.ClassUserInfo ClassTempUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                ClassWebServiceMerchandiseBorrow.Url = strTemp;
                // The server is updated first. The local row is found afterwards by a linear scan,
                // and only the first row with a matching 借入单编号 is changed. BorrowDetail is not
                // touched.
                if (ClassWebServiceMerchandiseBorrow.UpdateBorrowBaseInfo(UserInfoString, BorrowID, BorrowDate, Vendor, Money, State, Staff, Memo, ref ErrorMessage))
                {
                    for (i = 0; i < RowCount; i++)//检查该借入单是否存在于列表中
                    {
                        if (BorrowListDS.Tables[0].Rows[i]["借入单编号"].ToString() == BorrowID)
                        {
                            BorrowListDS.Tables[0].Rows[i]["借入日期"] = BorrowDate;
                            BorrowListDS.Tables[0].Rows[i]["债务人"] = Vendor;
                            BorrowListDS.Tables[0].Rows[i]["总金额"] = Money;
                            BorrowListDS.Tables[0].Rows[i]["归还状态"] = State;
                            BorrowListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            BorrowListDS.Tables[0].Rows[i]["备注"] = Memo;
                            Exist = true;
                            break;
                        }
                    }
                    if (Exist)
                    {
                        Result = true;
                    }
                    else
                    {
                        // Reached when the server update succeeded but the record is not in the
                        // loaded rows, for example because it lies outside the loaded date range.
                        // The method then returns false even though the server already changed.
                        ErrorMessage += "错误代码：0710142150。该借入单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage += "错误代码：0710142151。更新借入单失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                ErrorMessage += "错误代码：0710142152。连接服务器失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 获取新的借入单编号
        /// </summary>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>返回新的借入单编号</returns>
        public string GetNewBorrowID(ref string ErrorMessage)
        {
            string Result = "";
            try
            {
                WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                ClassWebServiceMerchandiseBorrow.Url = strTemp;
                Result = ClassWebServiceMerchandiseBorrow.NewBorrowID(UserInfoString, ref ErrorMessage);
                // An empty return value is treated as failure. No local state changes here.
                if (Result == "")
                {
                    ErrorMessage += "错误代码：0710152253。获得新借入单编号失败。\n";
                }
            }
            catch (Exception ex)
            {
                // Appending the exception itself adds its full ToString text, including the type
                // and stack trace, not just Message as the other methods do.
                ErrorMessage += ex;
                ErrorMessage += "错误代码：0710152254。连接服务器失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 检查借入单编号是否已存在
        /// </summary>
        /// <param name="BorrowID">借入单编号</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>是否已存在</returns>
        public bool BorrowIDExist(string BorrowID, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                ClassWebServiceMerchandiseBorrow.Url = strTemp;
                Result = ClassWebServiceMerchandiseBorrow.BorrowIDExist(UserInfoString, BorrowID, ref ErrorMessage);
                // Any text in ErrorMessage forces false, including text that was already there on
                // entry. A false result therefore means either "not found" or "check failed", and
                // only ErrorMessage tells them apart.
                if (ErrorMessage != "")
                {
                    Result = false;
                    ErrorMessage += "错误代码：0710142156。检查借入单编号失败。\n";
                }
            }
            catch (Exception ex)
            {
                Result = false;
                ErrorMessage += ex.Message;
                ErrorMessage += "错误代码：0710142157。连接服务器失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 删除一个借入单
        /// </summary>
        /// <param name="BorrowID">借入单编号</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>是否成功</returns>
        public bool Delete(string BorrowID, ref string ErrorMessage)
        {
            bool Result = false;
            int i;
            // The -1 is never used as an index, because the removal runs only when succeed is
            // true.
            int delete_count = -1;
            bool succeed = false;
            // The record must be in the loaded rows. Otherwise the server is not called and the
            // not-found message is added.
            for (i = 0; i < RowCount; i++)
            {
                if (BorrowListDS.Tables[0].Rows[i]["借入单编号"].ToString() == BorrowID)
                {
                    delete_count = i;
                    succeed = true;
                    break;
                }
            }
            if (succeed)
            {
                ClassLibraryUserInfo.ClassUserInfo ClassTempUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                    string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                    ClassWebServiceMerchandiseBorrow.Url = strTemp;
                    // The server delete runs first. The row and its detail are then removed at the
                    // same index, which keeps both collections aligned.
                    if (ClassWebServiceMerchandiseBorrow.DeleteBorrow(UserInfoString, BorrowID, ref ErrorMessage))
                    {
                        BorrowListDS.Tables[0].Rows.RemoveAt(delete_count);
                        BorrowDetail.RemoveAt(delete_count);
                        RowCount = BorrowListDS.Tables[0].Rows.Count;
                        Result = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0710142000。删除借入单失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage += ex.Message;
                    ErrorMessage += "错误代码：0710142001。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0710142002。该借入单不存在。\n";
            }
            return Result;
        }

        /// <summary>
        /// 设置用户信息字符串
        /// </summary>
        /// <param name="UIS">用户信息字符串</param>
        public void SetUserInfoString(string UIS)
        {
            // Does not reset Loaded, so a later Load with the same dates still returns the cached
            // rows without contacting the server.
            UserInfoString = UIS;
        }

        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA">服务期地址</param>
        public void SetServerAddress(string SA)
        {
            // Like SetUserInfoString, this affects only the proxies built by later calls and
            // leaves any cached data in place.
            ServerAddress = SA;
        }

        /// <summary>
        /// 装载所有数据
        /// </summary>
        /// <param name="FromDate">起始日期</param>
        /// <param name="BeforeDate">结束日期</param>
        /// <param name="DS">数据集</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>是否成功</returns>
        public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref System.Data.DataSet DS, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                ClassWebServiceMerchandiseBorrow.Url = strTemp;
                ClassWebServiceMerchandiseBorrow.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Works only on the caller's DataSet, which must not be null. The class's own
                // fields and cache are not changed, and nothing is cached, so every call goes to
                // the server.
                DS.Clear();
                DS.Merge(ClassWebServiceMerchandiseBorrow.GetBorrowAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0710142003。装载借入单基本信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                ErrorMessage += "错误代码：0710142004。装载借入单基本信息失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 归还商品功能
        /// </summary>
        /// <param name="BorrowID">借入单编号</param>
        /// <param name="BorrowReturnID">返回的借入还款单编号</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>是否成功</returns>
        public bool ReturnMerchandise(string BorrowID, ref string BorrowReturnID, ref string ErrorMessage)
        {
            bool Result = false;
            bool Exist = false;
            int i;
            // Checks only that the record is among the loaded rows. No local row or detail object
            // is changed afterwards, so the cached 归还状态 column keeps its old value.
            for (i = 0; i < RowCount; i++)
            {
                if (BorrowListDS.Tables[0].Rows[i]["借入单编号"].ToString() == BorrowID)
                {
                    Exist = true;
                    break;
                }
            }
            if (Exist)
            {
                ClassLibraryUserInfo.ClassUserInfo ClassTempUserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                    string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                    ClassWebServiceMerchandiseBorrow.Url = strTemp;
                    // On success the service fills BorrowReturnID through the ref parameter. On
                    // failure it keeps whatever value the caller passed in.
                    if (ClassWebServiceMerchandiseBorrow.ReturnBorrow(UserInfoString, BorrowID, ref BorrowReturnID, ref ErrorMessage))
                    {
                        Result = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0710191702。删除借入单失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage += ex.Message;
                    ErrorMessage += "错误代码：0710191700。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0710191701。该借入单不存在。\n";
            }
            return Result;
        }

        /// <summary>
        /// 获取商品借入余额列表
        /// </summary>
        /// <param name="BargainerName">债务人名字</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>是否成功</returns>
        public bool GetBorrowBalanceList(string BargainerName, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                ClassWebServiceMerchandiseBorrow.Url = strTemp;
                ClassWebServiceMerchandiseBorrow.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Cleared first so each call's result replaces the previous balance list instead
                // of being merged into it.
                BorrowBalanceListDS.Clear();
                BorrowBalanceListDS.Merge(ClassWebServiceMerchandiseBorrow.GetBorrowBalanceList(UserInfoString, BargainerName, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    Result = true;
                }
                else
                {
                    // A failed balance query also clears Loaded, so the next Load fetches the
                    // borrow list again even for the same dates. The exception path below does not
                    // do this.
                    Loaded = false;
                    ErrorMessage += "错误代码：0710292204。装载商品借入余额列表失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                ErrorMessage += "错误代码：0710292205。装载商品借入余额列表失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 获取指定商品的商品借入余额列表
        /// </summary>
        /// <param name="MerchandiseID">商品编号</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns>是否成功</returns>
        public bool GetBorrowBalanceListByMerchandiseID(string MerchandiseID, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                WebServiceMerchandiseBorrow ClassWebServiceMerchandiseBorrow = new WebServiceMerchandiseBorrow();
                string strTemp = ClassWebServiceMerchandiseBorrow.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref strTemp, ServerAddress);
                ClassWebServiceMerchandiseBorrow.Url = strTemp;
                ClassWebServiceMerchandiseBorrow.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Shares BorrowBalanceListDS with GetBorrowBalanceList, so this call replaces that
                // method's result.
                BorrowBalanceListDS.Clear();
                BorrowBalanceListDS.Merge(ClassWebServiceMerchandiseBorrow.GetBorrowBalanceListByMerchandiseID(UserInfoString, MerchandiseID, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    Result = true;
                }
                else
                {
                    // As in GetBorrowBalanceList, a reported failure clears Loaded and forces the
                    // next Load to fetch again.
                    Loaded = false;
                    ErrorMessage += "错误代码：0711151308。装载商品借入余额列表失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                ErrorMessage += "错误代码：0711151309。装载商品借入余额列表失败。\n";
            }
            return Result;
        }
    }
}
