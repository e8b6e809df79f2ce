/*
 * Keeps a client-side cache of receipt records for one date range and forwards each change to the
 * ServiceIncome web service. A change is copied into the cached table only after the service
 * reports success. Load fills IncomeListDS and sets Loaded, StartDate, EndDate and RowCount. Add,
 * Update and Delete then edit Tables[0] of that same DataSet, so a successful Load has to come
 * first. Each method that reaches the server builds its own proxy and points it at ServerAddress.
 * Failures are reported by returning false (or an empty string) and by appending text and an error
 * code to the caller's ErrorMessage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.OtherIncome
{
    /// <summary>
    /// 类定义。封装有关“ClassOtherIncome”的功能和方法。
    /// </summary>
    public class ClassOtherIncome
    {
        //定义属性变量。
        public bool Loaded;
        /// <summary>
        /// StartDate and EndDate hold the range of the last successful Load. Together with Loaded,
        /// they decide whether the next Load can skip the server.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Passed to ClassData.SetUrl to rewrite each proxy's default Url before a call.
        /// SetServerAddress can replace it later.
        /// </summary>
        private string ServerAddress="";
        /// <summary>
        /// Sent as the first argument of every service call, and parsed by ClassUserInfo to get the
        /// user ID written into new rows.
        /// </summary>
        private string UserInfoString="";
        /// <summary>
        /// Only Tables[0] is used, and it exists once a successful Load has merged the service
        /// result into this DataSet.
        /// </summary>
        public System.Data.DataSet IncomeListDS = new System.Data.DataSet();
        //行数。
        public int RowCount;
        
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="SystemParameter">系统参数</param>
        public ClassOtherIncome(ClassSystemParameter SystemParameter)
        {
            // Both strings are assigned once here, so later reassignment of SystemParameter's
            // properties does not reach this object unless the setters are called.
            ServerAddress=SystemParameter.ServerAddress;
            UserInfoString=SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 装载收款单基本信息
        /// </summary>
        /// <param name="FromDate">日期始</param>
        /// <param name="BeforeDate">日期终</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>状态</returns>
        public bool Load(DateTime FromDate, DateTime BeforeDate,ref string ErrorMessage)
        {
            bool ErrorCode = false;

            try
            {
                // This is the cache hit: asking again for the range that is already loaded returns
                // true without contacting the server. Rows changed through Add, Update or Delete
                // since then are still in the cache, because those methods mirror their changes
                // locally.
                if (Loaded && (StartDate == FromDate) && (EndDate == BeforeDate))
                {
                    ErrorCode = true;
                }
                else
                {
                    ClassLibraryOperation.Income.ServiceIncome Service = new ClassLibraryOperation.Income.ServiceIncome();
                    string StrUrl = Service.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                    Service.Url = StrUrl;
                    // Only Load sets DefaultCredentials on its proxy; the other methods leave
                    // Credentials as the proxy was created.
                    Service.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Clear removes all rows but keeps the tables, so rows from a previously
                    // loaded range do not mix with the new result.
                    IncomeListDS.Clear();
                    IncomeListDS.Merge(Service.GetIncomeList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // Success is judged only by ErrorMessage still being empty, so the caller must
                    // pass in an empty string. A non-empty incoming message makes even a good load
                    // count as failed.
                    if (ErrorMessage == "")
                    {

                        // RowCount is the loop bound that Update and Delete use when they search
                        // the cache.
                        RowCount = IncomeListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        ErrorCode = true;
                        // The range is recorded only on success, so the cache check can match only
                        // a range that really loaded.
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        // Clearing Loaded makes the next Load go back to the server. Rows already
                        // merged above stay in IncomeListDS.
                        Loaded = false;
                        RowCount = 0;
                        ErrorMessage = ErrorMessage + "错误代码：0505301045。装载收款单基本信息失败。\n";
                    }
                }
            }
            catch (Exception e)
            {
                // ErrorMessage receives the exception's Message followed by the error code, and
                // the cache flags are reset as in the failure branch.
                Loaded = false;
                RowCount = 0;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505301046。装载收款单基本信息失败。\n";
            }
            return ErrorCode;
        }

        /// <summary>
        /// 增加收款单
        /// </summary>
        /// <param name="IncomeID">收款单编号</param>
        /// <param name="IncomeDate">收款日期</param>
        /// <param name="OperationCategory">业务分类</param>
        /// <param name="Bargainer">交款单位</param>
        /// <param name="IncomeCategory">收入分类</param> 
        /// <param name="SummaryCategory">核算分类</param> 
        /// <param name="Money">收款金额</param>
        /// <param name="Abstract">摘要</param>
        /// <param name="Account">收款账户</param>
        /// <param name="Staff">经手人</param>
        /// <param name="Memo">备注</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>状态</returns>
        public bool Add(string IncomeID,DateTime IncomeDate, string OperationCategory,string Bargainer,string IncomeCategory,string SummaryCategory,decimal Money,string Abstract,string Account,string Staff,string Memo, ref string ErrorMessage)
        {
            bool ErrorCode=false;
            // Parsed before the service call; only its UserID is used, and only for the local row.
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            //初始化网络服务类。
            try
            {
                ClassLibraryOperation.Income.ServiceIncome service = new ClassLibraryOperation.Income.ServiceIncome();
                string StrUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                service.Url = StrUrl;
              
                //收获款内插入新记录。
                if (service.InsertIncomeBaseInfo(UserInfoString,
                    IncomeID,
                    IncomeDate,
                    OperationCategory,
                    Bargainer,
                    IncomeCategory,
                    SummaryCategory,
                    Money,
                    Abstract,
                    Account,
                    Staff,
                    Memo,
                    ref ErrorMessage))
                {
                    // Reached only after the server accepted the insert, so the cache gains a row
                    // only for receipts the server stored.
                    DataRow NewRow = IncomeListDS.Tables[0].NewRow();
                    // The user ID comes from the parsed UserInfoString, not from a parameter.
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["收款单编号"] = IncomeID;
                    NewRow["收款日期"] = IncomeDate;
                    NewRow["业务分类"] = OperationCategory;
                    NewRow["交款单位"] = Bargainer;
                    NewRow["收入分类"] = IncomeCategory;
                    // The SummaryCategory argument is stored in the 核算类别 column.
                    NewRow["核算类别"] = SummaryCategory;
                    NewRow["收款金额"] = Money;
                    NewRow["摘要"] = Abstract;
                    NewRow["收款账户"] = Account;
                    NewRow["经手人"] = Staff;
                    NewRow["备注"] = Memo;
                    IncomeListDS.Tables[0].Rows.Add(NewRow);
                    // RowCount is re-read from the table instead of incremented, so it matches the
                    // rows that Update and Delete loop over.
                    RowCount = IncomeListDS.Tables[0].Rows.Count;
                    ErrorCode = true;
                }
                else
                {
                    // Any message the service appended is kept, and the code is added after it;
                    // the cache is left unchanged.
                    ErrorMessage = ErrorMessage + "错误代码：0505311716。新增收款单失败。\n";
                }

            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505311717。连接服务器失败。\n";
            }
            return ErrorCode;
        }

        /// <summary>
        /// 修改收款单
        /// </summary>
        /// <param name="IncomeID">收款单编号</param>
        /// <param name="IncomeDate">收款日期</param>
        /// <param name="OperationCategory">业务分类</param>
        /// <param name="Bargainer">交款单位</param>
        /// <param name="IncomeCategory">收入分类</param> 
        /// <param name="SummaryCategory">核算分类</param> 
        /// <param name="Money">收款金额</param>
        /// <param name="Abstract">摘要</param>
        /// <param name="Account">收款账户</param>
        /// <param name="Staff">经手人</param>
        /// <param name="Memo">备注</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>状态</returns>
        public bool Update(string IncomeID, DateTime IncomeDate, string OperationCategory, string Bargainer, string IncomeCategory, string SummaryCategory, decimal Money, string Abstract, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            bool ErrorCode = false;
            bool Find = false;
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            //初始化网络服务类。
            try
            {
                ClassLibraryOperation.Income.ServiceIncome service = new ClassLibraryOperation.Income.ServiceIncome();
                string StrUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                service.Url = StrUrl;
                //收获款内修改记录。
                if (service.UpdateIncomeBaseInfo(UserInfoString,
                    IncomeID,
                    IncomeDate,
                    OperationCategory,
                    Bargainer,
                    IncomeCategory,
                    SummaryCategory,
                    Money,
                    Abstract,
                    Account,
                    Staff,
                    Memo,
                    ref ErrorMessage))
                {
                    // The server is updated before the cache is searched. If the ID is not in the
                    // cache, the server change has already been made, yet false is returned with
                    // the not-found code. The comparison is exact and case-sensitive, unlike the
                    // upper-cased match in Delete.
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (IncomeListDS.Tables[0].Rows[i]["收款单编号"].ToString() == IncomeID)
                        {
                            // Every column except the user ID and the receipt ID is overwritten.
                            // Because of the break, only the first matching row is changed.
                            IncomeListDS.Tables[0].Rows[i]["收款日期"] = IncomeDate;
                            IncomeListDS.Tables[0].Rows[i]["业务分类"] = OperationCategory;
                            IncomeListDS.Tables[0].Rows[i]["交款单位"] = Bargainer;
                            IncomeListDS.Tables[0].Rows[i]["收入分类"] = IncomeCategory;
                            IncomeListDS.Tables[0].Rows[i]["核算类别"] = SummaryCategory;
                            IncomeListDS.Tables[0].Rows[i]["收款金额"] = Money;
                            IncomeListDS.Tables[0].Rows[i]["摘要"] = Abstract;
                            IncomeListDS.Tables[0].Rows[i]["收款账户"] = Account;
                            IncomeListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            IncomeListDS.Tables[0].Rows[i]["备注"] = Memo;
                            Find = true;
                            break;
                        }
                    }
                    if (Find)
                    {
                        ErrorCode = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505312119。该收款单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505312120。更新收款单失败。\n";
                }

            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505312121。连接服务器失败。\n";
            }
            return ErrorCode;
        }

        /// <summary>
        /// 获得新收款单编号
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>收款单编号</returns>
        public string GetNewIncomeID(ref string ErrorMessage)
        {
            string NewNumber = "";
            //初始化网络服务类。
            try
            {
                ClassLibraryOperation.Income.ServiceIncome service = new ClassLibraryOperation.Income.ServiceIncome();
                string StrUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                service.Url = StrUrl;

                // The method returns whatever the service produced, and an empty string is the
                // failure signal, so callers test for "" rather than a boolean.
                NewNumber = service.NewIncomeID(UserInfoString, ref ErrorMessage);
                if (NewNumber == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505311646。获得新收款单编号失败。\n";
                }
            }
            catch (Exception e)
            {
                // Here the whole exception (its ToString, with type and stack trace) is appended,
                // not just Message as in the other methods.
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0505311647。连接服务器失败。\n";
            }
            return NewNumber;
        }

        /// <summary>
        /// 检查收款单编号是否存在
        /// </summary>
        /// <param name="IncomeID">收款单编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>状态</returns>
        public bool IncomeIDExist(string IncomeID, ref string ErrorMessage)
        {
            bool ErrorCode = false;
            try
            {
                //检查收款单编号是否存在。
                ClassLibraryOperation.Income.ServiceIncome service = new ClassLibraryOperation.Income.ServiceIncome();
                string StrUrl = service.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                service.Url = StrUrl;
                // The service's boolean is the answer, but any text in ErrorMessage forces it to
                // false. So false means either the ID is absent or the check failed, and callers
                // tell the two apart by ErrorMessage.
                ErrorCode = service.IncomeIDExist(UserInfoString, IncomeID, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    ErrorCode = false;
                    ErrorMessage = ErrorMessage + "错误代码：0505311648。检查收款单编号失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorCode = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0505311649。连接服务器失败。\n";
            }
            return ErrorCode;
        }

        /// <summary>
        /// 删除收款单
        /// </summary>
        /// <param name="IncomeID">收款单编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>状态</returns>
        public bool Delete(string IncomeID,ref string ErrorMessage)
        {
            bool ErrorCode=false;
            bool Find=false;
            int CurrentRow=-1;

            // Only the cache is searched, case-insensitively through ToUpper. An ID outside the
            // loaded range is reported as not existing, without calling the service.
            for (int i=0;i<RowCount;i++)
            {
                if (IncomeListDS.Tables[0].Rows[i]["收款单编号"].ToString().ToUpper() == IncomeID.ToUpper())
                {
                    CurrentRow = i;
                    Find=true;
                    break;
                }
            }
            if (Find)
            {
                ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                //初始化网络服务类。
                try
                {
                    ClassLibraryOperation.Income.ServiceIncome service = new ClassLibraryOperation.Income.ServiceIncome();
                    string StrUrl = service.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                    service.Url = StrUrl;

                    // The cached amount is parsed and sent along with the delete. decimal.Parse
                    // uses the current culture, and a parse failure ends in the catch with the
                    // connection-failure code.
                    decimal TotalMoney = decimal.Parse(IncomeListDS.Tables[0].Rows[CurrentRow]["收款金额"].ToString());
                    if (service.DeleteIncome(UserInfoString,IncomeID,TotalMoney,ref ErrorMessage))
                    {
                        // The row at the index found above is removed locally, and only after the
                        // server has confirmed the delete.
                        IncomeListDS.Tables[0].Rows.RemoveAt(CurrentRow);
                        RowCount = IncomeListDS.Tables[0].Rows.Count;
                        ErrorCode = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0505312126。删除收款单失败。\n";
                    }

                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0505312127。连接服务器失败。\n";
                }
            }
            else
            {
                    ErrorMessage = ErrorMessage + "错误代码：0505312125。该收款单不存在。\n";

            }

            return ErrorCode;
        }

        /// <summary>
        /// 设置用户信息参数
        /// </summary>
        /// <param name="UIS">用户信息参数</param>
        public void SetUserInfoString(string UIS)
        {
            // Takes effect on the next service call. The cache check in Load compares only dates,
            // so a list already loaded is still returned after this changes.
            UserInfoString = UIS;
        }

        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA">服务器地址</param>
        public void SetServerAddress(string SA)
        {
            // Only later proxies use the new address; the cached rows are kept.
            ServerAddress = SA;
        }
    }
}
