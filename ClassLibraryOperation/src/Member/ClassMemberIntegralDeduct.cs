/*
 * Keeps a client-side cached list of member point-deduction slips and mirrors changes through a
 * web service proxy. Load fills MemberIntegralDeductListDS for a date range and remembers that
 * range. Add, Update and Delete call the server first and only then patch the first table of that
 * DataSet, so the local copy changes only after the server reports success. Each method builds a
 * fresh proxy whose URL is rewritten from ServerAddress, so SetServerAddress and SetUserInfoString
 * take effect on the next call. Errors are reported by appending text to the caller's
 * ErrorMessage.
 */
using System;
using System.Data;
using System.Web.Services;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryOperation.WebServiceMemberIntegralDeduct;
namespace ClassLibraryOperation.Member
{
    /// <summary>
    /// 会员扣除积分单资料操作类
    /// </summary>
	public class ClassMemberIntegralDeduct
	{
        /// <summary>
        /// 已装载会员扣除积分单资料标记,true为已装载,false为未装载
        /// </summary>
		public bool Loaded;

        /// <summary>
        /// Passed to ClassData.SetUrl to rewrite each new proxy's default URL; empty until the
        /// constructor or SetServerAddress sets it.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Sent as the first argument of every web service call, and parsed by ClassUserInfo in
        /// Add, Update and Delete.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime StartDate;
        /// <summary>
        /// 终止日期
        /// </summary>
        public DateTime EndDate;
        /// <summary>
        /// 记录总数
        /// </summary>
        public int RowCount;
        /// <summary>
        /// 记录的DataSet
        /// </summary>
        public DataSet MemberIntegralDeductListDS = new DataSet();   

        /// <summary>
        /// 初始化
        /// </summary>
        public ClassMemberIntegralDeduct(ClassLibraryOperation.ClassSystemParameter SystemParameter)
		{
            // Both strings are read once here; later changes to the parameter object are not seen
            // unless the setter methods are called.
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
		}
        /// <summary>
        /// 装载会员扣除积分单基本信息
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true为成功,false为失败</returns>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool blReturn = false;
            // When the same range is already loaded, this returns true without contacting the
            // server. The cached rows then include any local Add, Update or Delete changes made
            // since.
            if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
            {
                blReturn = true;
            }
            else
            {
                try
                {
                    WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct objWebServiceMemberIntegralDeduct = new WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct();
                    string url = objWebServiceMemberIntegralDeduct.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    objWebServiceMemberIntegralDeduct.Url = url;
                    objWebServiceMemberIntegralDeduct.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Clearing first keeps Merge from mixing in rows from a previous range.
                    // RowCount is reset so that a failed call leaves it at zero.
                    MemberIntegralDeductListDS.Clear();
                    RowCount = 0;
                    MemberIntegralDeductListDS.Merge(objWebServiceMemberIntegralDeduct.GetMemberIntegralDeductList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // Success is judged only by ErrorMessage staying empty. A caller that passes
                    // in a non-empty string therefore always gets false, even if the data arrived.
                    // If the merged DataSet has no first table, the indexer below throws and the
                    // catch handles it.
                    if (ErrorMessage == "")
                    {
                        RowCount = MemberIntegralDeductListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        blReturn = true;
                        // The range is recorded only on success, so the cache check at the top can
                        // match only a range that actually loaded.
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        // Clearing Loaded forces the next call to go to the server, even for the
                        // same range.
                        Loaded = false;
                        ErrorMessage += "错误代码：0704201609。装载会员扣除积分单信息失败。\n";
                    }  
                }
                catch (Exception ce)
                {
                    Loaded = false;
                    ErrorMessage += ce.Message; 
                    ErrorMessage += "错误代码：0612051025。装载会员扣除积分单信息失败。\n";
                }
            }
            return blReturn;
        }
        /// <summary>
        /// 新增会员扣除积分单
        /// </summary>
        /// <param name="MemberIntegralDeductID">会员扣除积分单编码</param>
        /// <param name="MemberIntegralDeductDate">会员扣除积分单日期</param>
        /// <param name="MemberID">会员编号</param>
        /// <param name="Integral">积分</param>
        /// <param name="Staff">经手人</param>
        /// <param name="Memo">说明</param>
        /// <param name="AutoGrade">自动级别设定</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true为成功,false为失败</returns>
        public bool Add(string MemberIntegralDeductID, DateTime MemberIntegralDeductDate, string MemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string ErrorMessage)
        {
            bool blReturn = false;
            // Only UserID is used from the parsed user information, to fill the user column of the
            // new row.
            ClassUserInfo objUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct objWebServiceMemberIntegralDeduct = new WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct();
                string url = objWebServiceMemberIntegralDeduct.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                objWebServiceMemberIntegralDeduct.Url = url;
                // AutoGrade is passed to the server but is not stored in the local row.
                if (objWebServiceMemberIntegralDeduct.InsertMemberIntegralDeductBaseInfo(UserInfoString, MemberIntegralDeductID, MemberIntegralDeductDate, MemberID, Integral, Staff, Memo, AutoGrade, ref ErrorMessage))
                {
                    // The first table must already exist, and Load's Merge is what creates it
                    // here. Without it the indexer throws, and the catch reports a connection
                    // failure.
                    DataRow drNew = MemberIntegralDeductListDS.Tables[0].NewRow();
                    drNew["用户编号"] = objUserInfo.UserID;
                    drNew["扣除积分单编号"] = MemberIntegralDeductID;
                    drNew["扣除日期"] = MemberIntegralDeductDate;
                    drNew["会员编号"] = MemberID;
                    drNew["扣除积分"] = Integral;
                    drNew["经手人"] = Staff;
                    drNew["说明"] = Memo;
                    MemberIntegralDeductListDS.Tables[0].Rows.Add(drNew);
                    // RowCount is recomputed from the table rather than incremented, which keeps
                    // it equal to the bound used by the Update and Delete loops.
                    RowCount = MemberIntegralDeductListDS.Tables[0].Rows.Count;
                    blReturn = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0704231720。新增会员扣除积分单失败。\n";
                }
            }
            catch (Exception ce)
            {
                ErrorMessage += ce.Message;
                ErrorMessage += "错误代码：0704231721。连接服务器失败。\n";
            }
            return blReturn;
        }
        /// <summary>
        /// 更新会员扣除积分单
        /// </summary>
        /// <param name="MemberIntegralDeductID">会员扣除积分单编号</param>
        /// <param name="MemberIntegralDeductDate">会员扣除积分单日期</param>
        /// <param name="MemberID">会员编号</param>
        /// <param name="OldMemberID">原会员编号</param>
        /// <param name="Integral">积分</param>
        /// <param name="Staff">经手人</param>
        /// <param name="Memo">说明</param>
        /// <param name="AutoGrade">自动级别设定</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true为成功,false为失败</returns>
        public bool Update(string MemberIntegralDeductID, DateTime MemberIntegralDeductDate, string MemberID, string OldMemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string ErrorMessage)
        {
            bool blReturn = false;
            bool blFind = false;
            ClassUserInfo objUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct objWebServiceMemberIntegralDeduct = new WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct();
                string url = objWebServiceMemberIntegralDeduct.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                objWebServiceMemberIntegralDeduct.Url = url;
                // The server update runs before the local lookup. If the slip is missing from the
                // cached list (for example, nothing was loaded and RowCount is 0), the server
                // change has already been made, yet false is returned with the not-found message.
                if (objWebServiceMemberIntegralDeduct.UpdateMemberIntegralDeductBaseInfo(UserInfoString, MemberIntegralDeductID, MemberIntegralDeductDate, MemberID, OldMemberID, Integral, Staff, Memo, AutoGrade, ref ErrorMessage))
                {
                    // Scans only the first RowCount rows and stops at the first slip number that
                    // matches as text. The user column and the slip number itself are left
                    // unchanged.
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (MemberIntegralDeductListDS.Tables[0].Rows[i]["扣除积分单编号"].ToString() == MemberIntegralDeductID)
                        {
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["扣除日期"] = MemberIntegralDeductDate;
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["会员编号"] = MemberID;
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["扣除积分"] = Integral;
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            MemberIntegralDeductListDS.Tables[0].Rows[i]["说明"] = Memo;
                            blFind = true;
                            break;
                        }
                    }
                    if (blFind)
                    {
                        blReturn = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0704231731。该会员扣除积分单不存在。\n";

                    }
                }
                else
                {
                    ErrorMessage += "错误代码：0704231732。更新会员扣除积分单失败。\n";
                }
            }
            catch (Exception ce)
            {
                ErrorMessage += ce.Message;
                ErrorMessage += "错误代码：0704231733。连接服务器失败。\n";
            }
            return blReturn;
        }
        /// <summary>
        /// 获得新会员扣除积分单编码
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>新会员扣除积分单编码</returns>
        public string GetNewMemberIntegralDeductID(ref string ErrorMessage)
        {
            string str = "";
            try
            {
                WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct objWebServiceMemberIntegralDeduct = new WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct();
                string url = objWebServiceMemberIntegralDeduct.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                objWebServiceMemberIntegralDeduct.Url = url;
                // An empty string from the service counts as failure, so callers should test the
                // result for empty as well as reading ErrorMessage.
                str = objWebServiceMemberIntegralDeduct.NewMemberIntegralDeductID(UserInfoString, ref ErrorMessage);
                if (str == "")
                {
                    ErrorMessage += "错误代码：0704231755。获得新扣除积分单编号失败。\n";
                }
            }
            catch (Exception ce)
            { 
                // Appends the exception's full ToString text, rather than only its Message as the
                // other methods do.
                ErrorMessage += ce;
                ErrorMessage += "错误代码：0704231756。连接服务器失败。\n";
            }
            return str;
        }
        /// <summary>
        /// 检查会员扣除积分单编号是否存在
        /// </summary>
        /// <param name="MemberIntegralDeductID">会员扣除积分单编号</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true为存在, false为不存在</returns>
        public bool MemberIntegralDeductIDExist(string MemberIntegralDeductID, ref string ErrorMessage)
        {
            bool blReturn = false;
            try
            {
                WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct objWebServiceMemberIntegralDeduct = new WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct();
                string url = objWebServiceMemberIntegralDeduct.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                objWebServiceMemberIntegralDeduct.Url = url;
                blReturn = objWebServiceMemberIntegralDeduct.MemberIntegralDeductIDExist(UserInfoString, MemberIntegralDeductID, ref ErrorMessage);
                // Any error text, including text the caller passed in, forces false. A false
                // result can therefore mean either that the number does not exist or that the
                // check failed, and only ErrorMessage tells them apart.
                if (ErrorMessage != "")
                {
                    blReturn = false;
                    ErrorMessage += "错误代码：0704231757。检查扣除积分单编号失败。\n";
                }
            }
            catch (Exception ce)
            {
                blReturn = false;
                ErrorMessage += ce.Message;
                ErrorMessage += "错误代码：0704231758。连接服务器失败。\n";
            }
            return blReturn;
        }
        /// <summary>
        /// 删除会员扣除积分单
        /// </summary>
        /// <param name="MemberIntegralDeductID">会员扣除积分单编号</param>
        /// <param name="AutoGrade">自动级别设定</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>true为成功,false为失败</returns>
        public bool Delete(string MemberIntegralDeductID, string AutoGrade, ref string ErrorMessage)
        {
            bool blReturn = false;
            bool blFind = false;
            int Rec = -1;
            // The slip is looked up in the cached list before any server call, so Delete fails
            // locally, without calling the server, when the slip was not loaded.
            for (int i = 0; i < RowCount; i++)
            {
                if (MemberIntegralDeductListDS.Tables[0].Rows[i]["扣除积分单编号"].ToString() == MemberIntegralDeductID)
                {
                    Rec = i;
                    blFind = true;
                    break;
                }
            }
            if (blFind)
            {
                ClassUserInfo objUserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct objWebServiceMemberIntegralDeduct = new WebServiceMemberIntegralDeduct.WebServiceMemberIntegralDeduct();
                    string url = objWebServiceMemberIntegralDeduct.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    objWebServiceMemberIntegralDeduct.Url = url;
                    // The member number is taken from the cached row, not supplied by the caller,
                    // and is sent to the server together with the slip number.
                    string MemberID = MemberIntegralDeductListDS.Tables[0].Rows[Rec]["会员编号"].ToString();
                    if (objWebServiceMemberIntegralDeduct.DeleteMemberIntegralDeduct(UserInfoString, MemberIntegralDeductID, MemberID, AutoGrade, ref ErrorMessage))
                    {
                        // The row is removed by position only after the server confirms. Rec still
                        // points at the right row because nothing between the search and here
                        // changes the table.
                        MemberIntegralDeductListDS.Tables[0].Rows.RemoveAt(Rec);
                        RowCount = MemberIntegralDeductListDS.Tables[0].Rows.Count;
                        blReturn = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0704231810。删除会员扣除积分单失败。\n";
                    }
                }
                catch (Exception ce)
                {
                    ErrorMessage += ce.Message;
                    ErrorMessage += "错误代码：0704231811。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0704231812。该会员扣除积分单不存在。\n";
            }
            return blReturn;
        }
        /// <summary>
        /// 设置用户信息字符串
        /// </summary>
        /// <param name="UIS">用户信息字符串</param>
        public void SetUserInfoString(string UIS)
        {
            // Loaded and the cached list are left as they are, so a Load with the same dates still
            // returns the rows fetched under the previous user string.
            UserInfoString = UIS;
        }
        /// <summary>
        /// 设置服务器网址
        /// </summary>
        /// <param name="SA">服务器网址</param>
        public void SetServerAddress(string SA)
        {
            // Like the user string setter, this leaves the cached list and Loaded untouched; only
            // later proxy URLs change.
            ServerAddress = SA;
        }
	}
}
