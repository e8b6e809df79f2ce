/*
 * Keeps a local copy of 调拨单 slips and sends each load, add, update, delete, number request and
 * existence check to a WebServiceRedeploy proxy. Each call builds the proxy fresh, lets
 * ClassData.SetUrl adjust its Url from ServerAddress, and passes UserInfoString along. Load fills
 * RedeployListDS.Tables[0] and RedeployDetail with one ClassRedeployDetail per row in the same
 * order. Add, Delete and DeleteFromLocalDS act on both collections at one index, keeping row i and
 * detail i paired. LoadRedeployInfo merges one slip into the existing list and clears Loaded so
 * the next Load refetches. Failures are reported by appending to the ref ErrorMessage and
 * returning false or an empty string.
 */
using System;
using System.Collections;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryOperation.WebServiceRedeploy;
using ClassLibraryUserInfo;


namespace ClassLibraryOperation.Redeploy
{
	public class ClassRedeploy
    {
        /// <summary>
        /// Fed to ClassData.SetUrl on every call. SetServerAddress changes it without resetting
        /// Loaded.
        /// </summary>
        private string ServerAddress="";
        private string UserInfoString = "";
        /// <summary>
        /// Only Tables[0] is used; rows are identified by the 调拨单编号 column, and their order matches
        /// RedeployDetail.
        /// </summary>
        public DataSet RedeployListDS = new DataSet();//调拨单列表数据集
        /// <summary>
        /// True after a successful Load. LoadRedeployInfo sets it back to false, so a repeat Load
        /// with the same dates will call the service again.
        /// </summary>
        public bool Loaded = false;
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Copy of Tables[0].Rows.Count, used as the loop bound in Update, Delete and
        /// DeleteFromLocalDS; every change refreshes it.
        /// </summary>
        public int RowCount = 0;
        //调拨单详细清单串
        public ArrayList RedeployDetail = new ArrayList();

		/// <summary>
		/// Copies the address and identity once; SetServerAddress and SetUserInfoString replace
		/// them later.
		/// </summary>
		public ClassRedeploy(ClassSystemParameter SystemParameter)
		{
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// 从数据库中取指定时间段的调拨单信息
        /// </summary>
        /// <param name="FromDate">起始时间</param>
        /// <param name="BeforeDate">结束时间</param>
        /// <param name="ErrorMessage">调用的webservice返回的错误信息。</param>
        /// <returns>bool是否装载成功</returns>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool Successful = false;
            // Returns the cached list when the previous Load succeeded for exactly these dates; no
            // request is made and ErrorMessage is left untouched.
            if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
            {
                Successful = true;
                return Successful;
            }
            try
            {
                WebServiceRedeploy.WebServiceRedeploy NewWebServiceRedeploy = new WebServiceRedeploy.WebServiceRedeploy();
                string Url = NewWebServiceRedeploy.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServiceRedeploy.Url = Url;
                NewWebServiceRedeploy.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置身份验证信息
                // Emptied before the request so that a failed load leaves nothing stale behind and
                // RowCount reads zero.
                RedeployListDS.Clear();
                RowCount = 0;
                RedeployDetail.Clear();
                // If the service returns no table, Tables[0] below throws and the catch marks the
                // load failed.
                RedeployListDS.Merge(NewWebServiceRedeploy.GetRedeployList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                // Only an empty ErrorMessage counts as success, so it must be empty on entry.
                if (ErrorMessage == "")
                {
                    RowCount = RedeployListDS.Tables[0].Rows.Count;
                    //初始化信息类
                    RedeployDetail.Clear();
                    if (RowCount > 0)
                    {
                        // Details are created in row order, so RedeployDetail[i] goes with row i.
                        for (int i = 0; i < RowCount; i++)
                        {
                            string TempRedeployID = RedeployListDS.Tables[0].Rows[i]["调拨单编号"].ToString();
                            ClassRedeployDetail NewClassRedeployDetail = new ClassRedeployDetail();
                            NewClassRedeployDetail.Init(ServerAddress, UserInfoString, TempRedeployID);
                            RedeployDetail.Add(NewClassRedeployDetail);
                        }
                    }
                    Loaded = true;
                    Successful = true;
                    StartDate = FromDate;
                    EndDate = BeforeDate;
                }
                else
                {
                    Loaded = false;
                    ErrorMessage += "错误代码：0503121437。装载调拨单基本信息失败。\n";
                }
            }
            catch (Exception Err)
            {
                Loaded = false;
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0503121438。装载调拨单基本信息失败。\n";
            }
            
            
            return Successful;

        }

        /// <summary>
        /// 供用户新增一条调拨单信息调用的方法。
        /// </summary>
        /// <param name="RedeployID"></param> 调拨单编号
        /// <param name="RedeployDate"></param> 日期
        /// <param name="FromWarehouse"></param> 调出仓库
        /// <param name="ToWarehouse"></param> 调入仓库
        /// <param name="Money"></param> 金额
        /// <param name="Staff"></param> 经手人
        /// <param name="memo"></param> 备注
        /// <param name="ErrorMessage">错误信息字符串</param>
        /// <returns>bool是否插入成功</returns>
        public bool Add(string RedeployID, DateTime RedeployDate, string FromWarehouse, string ToWarehouse, Decimal Money, string Staff, string memo, ref string ErrorMessage)
        {
            bool Successful = false;
            // Parsed from UserInfoString to supply UserID for the 用户编号 column of the new local
            // row.
            ClassUserInfo TempUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceRedeploy.WebServiceRedeploy NewWebServiceRedeploy = new WebServiceRedeploy.WebServiceRedeploy();
                string Url = NewWebServiceRedeploy.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServiceRedeploy.Url = Url;
                // The local row is built only after the insert succeeds. It needs Tables[0] with
                // these columns, so Load or LoadRedeployInfo must have run; otherwise the
                // exception is caught after the server already holds the slip, and false is
                // returned.
                if (NewWebServiceRedeploy.InsertRedeployBaseInfo(UserInfoString, RedeployID, RedeployDate, FromWarehouse, ToWarehouse, Money, Staff, memo, ref ErrorMessage))
                {
                    DataRow Row = RedeployListDS.Tables[0].NewRow();
                    Row["用户编号"] = TempUserInfo.UserID;
                    Row["调拨单编号"] = RedeployID;
                    Row["调拨日期"] = RedeployDate;
                    Row["调出仓库"] = FromWarehouse;
                    Row["调入仓库"] = ToWarehouse;
                    Row["调拨总金额"] = Money;
                    Row["经手人"] = Staff;
                    Row["备注"] = memo;
                    RedeployListDS.Tables[0].Rows.Add(Row);
                    // RowCount is refreshed before the detail is appended, so the new row and its
                    // detail share the last index.
                    RowCount = RedeployListDS.Tables[0].Rows.Count;
                    ClassRedeployDetail NewClassRedeployDetail = new ClassRedeployDetail();
                    NewClassRedeployDetail.Init(ServerAddress, UserInfoString, RedeployID);
                    RedeployDetail.Add(NewClassRedeployDetail);
                    Successful = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0506291610。新增调拨单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0506291611。连接服务器失败。\n";
            }

            return Successful;
        }

        public bool Update(string RedeployID, DateTime RedeployDate, string FromWarehouse, string ToWarehouse, Decimal Money, string Staff, string memo, ref string ErrorMessage)
        {
            bool Successful = false;
            bool IfFindRow=false;
            ClassUserInfo TempUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceRedeploy.WebServiceRedeploy NewWebServiceRedeploy = new WebServiceRedeploy.WebServiceRedeploy();
                string Url = NewWebServiceRedeploy.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServiceRedeploy.Url = Url;
                // The local row is touched only after the server accepts the update.
                if (NewWebServiceRedeploy.UpdateRedeployBaseInfo(UserInfoString, RedeployID, RedeployDate, FromWarehouse, ToWarehouse, Money, Staff, memo, ref ErrorMessage))
                {
                    // Scans up to RowCount for the first matching 调拨单编号 and rewrites every column
                    // except the user number and the ID itself.
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (RedeployListDS.Tables[0].Rows[i]["调拨单编号"].ToString() == RedeployID)
                        {
                            RedeployListDS.Tables[0].Rows[i]["调拨日期"] = RedeployDate;
                            RedeployListDS.Tables[0].Rows[i]["调出仓库"] = FromWarehouse;
                            RedeployListDS.Tables[0].Rows[i]["调入仓库"] = ToWarehouse;
                            RedeployListDS.Tables[0].Rows[i]["调拨总金额"] = Money;
                            RedeployListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            RedeployListDS.Tables[0].Rows[i]["备注"] = memo;
                            
                            IfFindRow = true;
                            break;
                        }
                    }
                    // False with this message means the server accepted the update but the slip is
                    // not in the local list.
                    if (IfFindRow)
                        Successful = true;
                    else
                        ErrorMessage += "错误代码：0506291738。该调拨单不存在。\n";
                }
                else
                {
                    ErrorMessage += "错误代码：0506291739。更新调拨单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0506291740。连接服务器失败。\n";
            }

            return Successful;
        }
        /// <summary>
        /// 从服务器获得一个新的调拨单编号。
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public string GetNewRedeployID(ref string ErrorMessage)
        {
            string NewRedeployID = "";
            try
            {
                WebServiceRedeploy.WebServiceRedeploy NewWebServiceRedeploy = new WebServiceRedeploy.WebServiceRedeploy();
                string Url = NewWebServiceRedeploy.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServiceRedeploy.Url = Url;
                // An empty ID signals failure to the caller; the exception path also returns an
                // empty string.
                NewRedeployID = NewWebServiceRedeploy.NewRedeployID(UserInfoString, ref ErrorMessage);
                if (NewRedeployID == "")
                {
                    ErrorMessage += "错误代码：0503081154。获得新调拨单编号失败。\n";
                }
            }
            catch (Exception Err)
            {
                // Appends the full exception text from ToString rather than only Message.
                ErrorMessage += Err;
                ErrorMessage += "错误代码：0503130046。连接服务器失败。\n";
            }

            return NewRedeployID;
        }
        /// <summary>
        /// 不比较具体的用户类别编号，只检查是不是有这个编号的单据
        /// </summary>
        /// <param name="RedeployID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool RedeployIDExist(string RedeployID, ref string ErrorMessage)
        {
            bool Successful = false;
            try
            {
                WebServiceRedeploy.WebServiceRedeploy NewWebServiceRedeploy = new WebServiceRedeploy.WebServiceRedeploy();
                string Url = NewWebServiceRedeploy.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServiceRedeploy.Url = Url;
                Successful = NewWebServiceRedeploy.RedeployIDExist(UserInfoString, RedeployID, ref ErrorMessage);
                // Any text in ErrorMessage after the call, including text the caller passed in,
                // turns the result to false.
                if (ErrorMessage != "")
                {
                    Successful = false;
                    ErrorMessage += "错误代码：0503150124。检查调拨单编号失败。\n";
                }
            }
            catch (Exception Err)
            {
                Successful = false;
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0503130922。连接服务器失败。\n";
            }
            return Successful;
        }

        /// <summary>
        /// 删除指定的调拨单编号，服务器端会把相应的对应数据都删除。
        /// </summary>
        /// <param name="RedeployID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool Delete(string RedeployID, ref string ErrorMessage)
        {
	        bool Successful=false;
            bool FindID = false;
            ClassUserInfo TempUserInfo=new ClassUserInfo(UserInfoString);
            try
            {
                WebServiceRedeploy.WebServiceRedeploy NewWebServiceRedeploy = new WebServiceRedeploy.WebServiceRedeploy();
                string Url = NewWebServiceRedeploy.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServiceRedeploy.Url = Url;
                // Deletes on the server first, then looks for the row locally. If the slip was
                // never loaded, the server copy is already gone, yet false is returned with the
                // not-exist message.
                if (NewWebServiceRedeploy.DeleteRedeploy(UserInfoString, RedeployID, ref ErrorMessage))
                {
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (RedeployListDS.Tables[0].Rows[i]["调拨单编号"].ToString() == RedeployID)
                        {
                            // Row and detail are removed at the same index to keep the pairing;
                            // break is needed because indexes shift after RemoveAt and RowCount
                            // drops.
                            RedeployListDS.Tables[0].Rows.RemoveAt(i);
                            RedeployDetail.RemoveAt(i);
                            RowCount = RedeployListDS.Tables[0].Rows.Count;
                            FindID = true;
                            break;
                        }
                    }
                    if (FindID)
                    {
                        Successful = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0506300136。该调拨单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage += "错误代码：0506300137。删除调拨单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0506300138。连接服务器失败。\n";
            }

            return Successful;

        }
        /// <summary>
        /// 设置用户身份识别字符串
        /// </summary>
        /// <param name="UIS"></param> 身份识别字符串
        public void SetUserInfoString(string UIS)
        {
            // Used from the next service call on; cached rows and details are kept.
            UserInfoString = UIS;
        }
        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA"></param> 服务器地址
        public void SetServerAddress(string SA)
        {
            // Only later calls use the new address; Load's cache is not reset.
            ServerAddress = SA;
        }

        /// <summary>
        /// 获得调拨单的所有数据供审计使用
        /// </summary>
        /// <param name="FromDate">起始日期</param>
        /// <param name="BeforeDate">终止日期</param>
        /// <param name="DS">返回的数据</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns></returns>
        public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref string ErrorMessage)
        {
	        bool Successful=false;
	        try
	        {
                WebServiceRedeploy.WebServiceRedeploy NewWebServiceRedeploy = new WebServiceRedeploy.WebServiceRedeploy();
                string Url = NewWebServiceRedeploy.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServiceRedeploy.Url = Url;
                NewWebServiceRedeploy.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置身份验证信息
                // Works on the caller's DataSet and does not touch RedeployListDS or Loaded. A
                // null DS throws at Clear and is reported through the catch.
                DS.Clear();
                DS.Merge(NewWebServiceRedeploy.GetRedeployAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

		        // As in Load, only an empty ErrorMessage counts as success.
		        if(ErrorMessage=="")
		        {
			        Successful=true;
		        }
		        else
		        {
			        ErrorMessage+="错误代码：0602091601。装载调拨单基本信息失败。\n";
		        }

	        }
	        catch (Exception Err)
	        {
		        ErrorMessage+=Err.Message;
		        ErrorMessage+="错误代码：0602091602。装载调拨单基本信息失败。\n";
	        }
	        return Successful;
        }
        /// <summary>
        /// 从数据库装入指定编号的调拨单信息
        /// </summary>
        /// <param name="RedeployID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadRedeployInfo(string RedeployID, ref string ErrorMessage)
        {
            bool Successful = false;
            // Cleared up front whatever the outcome, so the next Load cannot be answered from the
            // cache once the list holds rows outside a single date-range load.
            Loaded = false;
            try
            {
                WebServiceRedeploy.WebServiceRedeploy NewWebServiceRedeploy = new WebServiceRedeploy.WebServiceRedeploy();
                string Url = NewWebServiceRedeploy.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServiceRedeploy.Url = Url;
                NewWebServiceRedeploy.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置身份验证信息
                // Merged without clearing, so the slip's rows join whatever list is already
                // cached.
                RedeployListDS.Merge(NewWebServiceRedeploy.LoadRedeployInfo(UserInfoString, RedeployID, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    // RowCount is recomputed from the whole table, and exactly one detail object
                    // is appended for RedeployID, however many rows the merge brought in.
                    RowCount = RedeployListDS.Tables[0].Rows.Count;
                    //初始化信息类
                    ClassRedeployDetail NewClassRedeployDetail = new ClassRedeployDetail();
                    NewClassRedeployDetail.Init(ServerAddress, UserInfoString, RedeployID);
                    RedeployDetail.Add(NewClassRedeployDetail);
                    Successful = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0808102201。装载调拨单基本信息失败。\n";
                }
            }
            catch (Exception Err)
            {
                Loaded = false;
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0808102202。装载调拨单基本信息失败。\n";
            }

            return Successful;

        }
        /// <summary>
        /// 从本地缓存中删除指定编的调拨单信息
        /// </summary>
        /// <param name="RedeployID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool DeleteFromLocalDS(string RedeployID, ref string ErrorMessage)
        {
            bool Successful = false;
            int FindRedeployIndex=-1;
            // Removes only from the local list and details, with no server call. ErrorMessage is
            // never written; false just means no row matched within RowCount.
            for (int i = 0; i < RowCount; i++)
            {
                if (RedeployListDS.Tables[0].Rows[i]["调拨单编号"].ToString() == RedeployID)
                {
                    FindRedeployIndex = i;
                    // Row and detail leave at the same index, and the loop stops at once since
                    // later indexes shift.
                    RedeployListDS.Tables[0].Rows.RemoveAt(FindRedeployIndex);
                    RedeployDetail.RemoveAt(FindRedeployIndex);
                    RowCount = RedeployListDS.Tables[0].Rows.Count;
                    Successful=true;
                    break;
                }
            }
            
            return Successful;

        }
	}
}
