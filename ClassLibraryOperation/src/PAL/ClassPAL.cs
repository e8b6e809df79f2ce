/*
 * Keeps a local copy of 盈亏单 slips fetched from a web service and sends each load, add, update,
 * delete, number request and check to that service. Each service-facing method builds a fresh
 * WebServicePAL proxy, lets ClassData.SetUrl adjust its Url from ServerAddress, and passes
 * UserInfoString as the first argument. Load fills PALListDS.Tables[0] and, in the same row order,
 * PALDetail with one ClassPALDetail per slip. Add appends to both and Delete removes from both at
 * one index, so row i and PALDetail[i] stay paired. Add needs a prior Load for Tables[0], and
 * Update and Delete only find slips already in the local list. Failures are reported by appending
 * text to the ref ErrorMessage and returning false or an empty string.
 */
using System;
using System.Collections;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryOperation.WebServicePAL;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.PAL
{
    public class ClassPAL
    {
        /// <summary>
        /// Passed to ClassData.SetUrl before every service call. Changing it through
        /// SetServerAddress does not reset Loaded, so a Load with the same dates still returns the
        /// cached list from the old server.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Identity string sent with every service call; it is also parsed by ClassUserInfo to fill
        /// the 用户编号 column of rows added locally.
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// Only Tables[0] is used. Its rows are matched against a PALID through the 盈亏单编号 column,
        /// and its row order is the order of PALDetail.
        /// </summary>
        public DataSet PALListDS = new DataSet();//盈亏单列表数据集
        /// <summary>
        /// Set true only by a successful Load. Together with StartDate and EndDate it lets Load
        /// skip the service when the same range is asked for again.
        /// </summary>
        public bool Loaded = false;
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Copy of Tables[0].Rows.Count, refreshed after each change. Update and Delete scan rows 0
        /// to RowCount-1, so it must be kept in step with the table.
        /// </summary>
        public int RowCount = 0;
        //盈亏单详细清单串
        public ArrayList PALDetail = new ArrayList();

        /// <summary>
        /// Copies the address and identity once; later changes go through SetServerAddress and
        /// SetUserInfoString.
        /// </summary>
        public ClassPAL(ClassSystemParameter SystemParameter)
		{
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// 从数据库中取指定时间段的盈亏单信息
        /// </summary>
        /// <param name="FromDate">起始时间</param>
        /// <param name="BeforeDate">结束时间</param>
        /// <param name="ErrorMessage">调用的webservice返回的错误信息。</param>
        /// <returns>bool是否装载成功</returns>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool Successful = false;
            // Cache hit: the previous Load succeeded for exactly these dates, so it returns true
            // with no request and ErrorMessage untouched. Example: Load(a, b) twice makes one
            // service call; Load(a, b) then Load(a, c) makes two.
            if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
            {
                Successful = true;
                return Successful;
            }
            try
            {
                WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                string Url = NewWebServicePAL.Url;
                // SetUrl receives the proxy's default Url by ref and rewrites it for
                // ServerAddress; the result has to be written back to the proxy before any call.
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServicePAL.Url = Url;
                NewWebServicePAL.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置身份验证信息
                // Cleared before the request, so a failed load leaves an empty list, a zero count
                // and no details rather than stale data, with Loaded set to false.
                PALListDS.Clear();
                RowCount = 0;
                PALDetail.Clear();
                // Merge copies the returned tables into the cleared dataset. If no table comes
                // back, Tables[0] below throws and the catch marks the load failed.
                PALListDS.Merge(NewWebServicePAL.GetPALList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                // Success is judged only by ErrorMessage being empty, so callers must pass an
                // empty string; any text already in it makes the load count as failed.
                if (ErrorMessage == "")
                {
                    RowCount = PALListDS.Tables[0].Rows.Count;
                    //初始化信息类
                    PALDetail.Clear();
                    if (RowCount > 0)
                    {
                        // One detail object per row, added in row order so that PALDetail[i]
                        // belongs to row i.
                        for (int i = 0; i < RowCount; i++)
                        {
                            string TempPALID = PALListDS.Tables[0].Rows[i]["盈亏单编号"].ToString();
                            ClassPALDetail NewClassPALDetail = new ClassPALDetail();
                            NewClassPALDetail.Init(ServerAddress, UserInfoString, TempPALID);
                            PALDetail.Add(NewClassPALDetail);
                        }
                    }
                    Loaded = true;
                    Successful = true;
                    // The range is recorded only on success, which the cache check at the top
                    // relies on.
                    StartDate = FromDate;
                    EndDate = BeforeDate;
                }
                else
                {
                    Loaded = false;
                    ErrorMessage += "错误代码：0507070101。装载盈亏单基本信息失败。\n";
                }
            }
            catch (Exception Err)
            {
                Loaded = false;
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0507070102。装载盈亏单基本信息失败。\n";
            }
            
            
            return Successful;

        }

        /// <summary>
        /// 供用户新增一条盈亏单信息调用的方法。
        /// </summary>
        /// <param name="PALID"></param> 盈亏单编号
        /// <param name="PALDate"></param> 日期
        /// <param name="Warehouse"></param> 仓库
        /// <param name="Staff"></param> 经手人
        /// <param name="Memo"></param> 说明
        /// <param name="ErrorMessage">错误信息字符串</param>
        /// <returns>bool是否插入成功</returns>
        public bool Add(string PALID, DateTime PALDate, string Warehouse, string Staff, string Memo, ref string ErrorMessage)
        {
            bool Successful = false;
            // Parsed from UserInfoString to supply UserID for the new local row.
            ClassUserInfo TempUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                string Url = NewWebServicePAL.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServicePAL.Url = Url;
                // The local row is added only after the service accepts the insert. The columns
                // set here must exist in Tables[0], which needs a prior Load; otherwise the
                // exception reaches the catch after the server has already stored the slip, and
                // false is returned.
                if (NewWebServicePAL.InsertPALBaseInfo(UserInfoString, PALID, PALDate, Warehouse, Staff, Memo, ref ErrorMessage))
                {
                    DataRow Row = PALListDS.Tables[0].NewRow();
                    Row["用户编号"] = TempUserInfo.UserID;
                    Row["盈亏单编号"] = PALID;
                    Row["日期"] = PALDate;
                    Row["仓库"] = Warehouse;
                    Row["经手人"] = Staff;
                    Row["说明"] = Memo;
                    PALListDS.Tables[0].Rows.Add(Row);
                    // RowCount is refreshed and the detail appended last, keeping the new row and
                    // its detail at the same index.
                    RowCount = PALListDS.Tables[0].Rows.Count;
                    ClassPALDetail NewClassPALDetail = new ClassPALDetail();
                    NewClassPALDetail.Init(ServerAddress, UserInfoString, PALID);
                    PALDetail.Add(NewClassPALDetail);
                    Successful = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0506291610。新增盈亏单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0506291611。连接服务器失败。\n";
            }

            return Successful;
        }
        public bool Update(string PALID, DateTime PALDate, string Warehouse, string Staff, string Memo, ref string ErrorMessage)
        {
            bool Successful = false;
            bool IfFindRow = false;
            ClassUserInfo TempUserInfo = new ClassUserInfo(UserInfoString);
            try
            {
                WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                string Url = NewWebServicePAL.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServicePAL.Url = Url;
                // The local row changes only after the server accepts the update.
                if (NewWebServicePAL.UpdatePALBaseInfo(UserInfoString, PALID, PALDate, Warehouse, Staff, Memo, ref ErrorMessage))
                {
                    // Linear scan for the first row whose 盈亏单编号 matches. The user number and the
                    // ID column are left as they are.
                    for (int i = 0; i < RowCount; i++)
                    {
                        if (PALListDS.Tables[0].Rows[i]["盈亏单编号"].ToString() == PALID)
                        {
                            PALListDS.Tables[0].Rows[i]["日期"] = PALDate;
                            PALListDS.Tables[0].Rows[i]["仓库"] = Warehouse;
                            PALListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            PALListDS.Tables[0].Rows[i]["说明"] = Memo;
                            IfFindRow = true;
                            break;
                        }
                    }
                    // False with this message means the server did update, but the slip is not in
                    // the local list, for example when Load covered another date range.
                    if (IfFindRow)
                        Successful = true;
                    else
                        ErrorMessage += "错误代码：0507070001。该盈亏单不存在。\n";
                }
                else
                {
                    ErrorMessage += "错误代码：0507070002。更新盈亏单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0507070003。连接服务器失败。\n";
            }

            return Successful;
        }
        /// <summary>
        /// 从服务器获得一个新的盈亏单编号。
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public string GetNewPALID(ref string ErrorMessage)
        {
            string NewPALID = "";
            try
            {
                WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                string Url = NewWebServicePAL.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServicePAL.Url = Url;
                NewPALID = NewWebServicePAL.NewPALID(UserInfoString, ref ErrorMessage);
                // An empty string is the failure signal to the caller; the exception path below
                // also returns an empty string.
                if (NewPALID == "")
                {
                    ErrorMessage += "错误代码：0503081154。获得新盈亏单编号失败。\n";
                }
            }
            catch (Exception Err)
            {
                // Appends the whole exception text from ToString, which carries type and stack
                // trace, whereas the other methods append only Message.
                ErrorMessage += Err;
                ErrorMessage += "错误代码：0503130046。连接服务器失败。\n";
            }

            return NewPALID;
        }
        /// <summary>
        /// 不比较具体的用户类别编号，只检查是不是有这个编号的单据
        /// </summary>
        /// <param name="PALID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool PALIDExist(string PALID, ref string ErrorMessage)
        {
            bool Successful = false;
            try
            {
                WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                string Url = NewWebServicePAL.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServicePAL.Url = Url;
                Successful = NewWebServicePAL.PALIDExist(UserInfoString, PALID, ref ErrorMessage);
                // Any text in ErrorMessage after the call forces false, including text the caller
                // passed in, even if the service answered true.
                if (ErrorMessage != "")
                {
                    Successful = false;
                    ErrorMessage += "错误代码：0503150124。检查盈亏单编号失败。\n";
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
        /// 删除指定的盈亏单编号，服务器端会把相应的对应数据都删除。
        /// </summary>
        /// <param name="PALID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool Delete(string PALID, ref string ErrorMessage)
        {
	        bool Successful=false;
            bool IfFindRow = false;
            int FindRowIndex = -1;
            // Searches the local list before contacting the server. A slip that was never loaded
            // is reported as missing without any request, and its index is kept for the removal
            // below.
            for (int i = 0; i < RowCount; i++)
            {
                if (PALListDS.Tables[0].Rows[i]["盈亏单编号"].ToString() == PALID)
                {
                    IfFindRow = true;
                    FindRowIndex = i;
                    break;
                }
            }
            if (IfFindRow)
            {
                ClassUserInfo TempUserInfo = new ClassUserInfo(UserInfoString);
                try
                {
                    WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                    string Url = NewWebServicePAL.Url;
                    ClassData.SetUrl(ref Url, ServerAddress);
                    NewWebServicePAL.Url = Url;
                    if (NewWebServicePAL.DeletePAL(UserInfoString, PALID, ref ErrorMessage))
                    {
                        // Row and detail are removed at the same index only after the server
                        // confirms, keeping the pairing for later lookups.
                        PALListDS.Tables[0].Rows.RemoveAt(FindRowIndex);
                        PALDetail.RemoveAt(FindRowIndex);
                        RowCount = PALListDS.Tables[0].Rows.Count;
                        Successful = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0507070041。删除盈亏单失败。\n";
                    }
                }
                catch (Exception Err)
                {
                    ErrorMessage += Err.Message;
                    ErrorMessage += "错误代码：0507070042。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage += "错误代码：0507070040。该盈亏单不存在。\n";
            }
	        
	        return Successful;

        }
        /// <summary>
        /// 设置用户身份识别字符串
        /// </summary>
        /// <param name="UIS"></param> 身份识别字符串
        public void SetUserInfoString(string UIS)
        {
            // Takes effect on the next service call; the cached list, details and Loaded are kept
            // as they are.
            UserInfoString = UIS;
        }
        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA"></param> 服务器地址
        public void SetServerAddress(string SA)
        {
            // Only later calls use the new address; it does not force Load to refetch.
            ServerAddress = SA;
        }

        /// <summary>
        /// 获得盈亏单/盘点表的所有数据供审计使用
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
                WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                string Url = NewWebServicePAL.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServicePAL.Url = Url;
                NewWebServicePAL.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置身份验证信息
                // Fills the caller's DS, not PALListDS, and leaves Loaded and the cache unchanged.
                // A null DS throws at Clear and is reported through the catch.
                DS.Clear();
                DS.Merge(NewWebServicePAL.GetPALAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

		        // As in Load, only an empty ErrorMessage counts as success, so it must be empty on
		        // entry.
		        if(ErrorMessage=="")
		        {
			        Successful=true;
		        }
		        else
		        {
			        ErrorMessage+="错误代码：0602101700。装载盈亏单基本信息失败。\n";
		        }

	        }
	        catch (Exception Err)
	        {
		        ErrorMessage+=Err.Message;
		        ErrorMessage+="错误代码：0602101701。装载盈亏单基本信息失败。\n";
	        }
	        
	        return Successful;
        }
        /// <summary>
        /// 从盘点表直接生成盈亏单信息
        /// </summary>
        /// <param name="AutoGenerateFromCheckStorageID"></param>
        /// <param name="AutoGenerateMerchandiseIDs"></param>
        /// <param name="AutoGenerateMerchandiseNames"></param>
        /// <param name="PALID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool AddFromCheckStorage(string AutoGenerateFromCheckStorageID, ArrayList AutoGenerateMerchandiseIDs, ArrayList AutoGenerateMerchandiseNames, ref string PALID, ref string ErrorMessage)
        {
            bool Successful = false;
            // Both lists are flattened with GetNamesString. IDs and names travel as two separate
            // strings, each in its list's own order.
            string TempMerchandiseNames = GetNamesString(AutoGenerateMerchandiseNames);
            string TempMerchandiseIDs = GetNamesString(AutoGenerateMerchandiseIDs);

            try
            {
                WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                string Url = NewWebServicePAL.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServicePAL.Url = Url;
                NewWebServicePAL.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置身份验证信息
                // PALID is passed by ref so the service can return the number of the generated
                // slip. The local list is not updated, so the slip appears locally only after a
                // Load that is not answered from the cache.
                Successful = NewWebServicePAL.AddFromCheckStorage(UserInfoString, AutoGenerateFromCheckStorageID, TempMerchandiseIDs, TempMerchandiseNames, ref PALID, ref ErrorMessage);

                // Successful stays as the service returned it; a non-empty ErrorMessage only adds
                // this code and does not turn the result to false.
                if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0604042211。自动生成盈亏单失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0604042212。自动生成盈亏单失败。\n";
            }

            return Successful;

        }
        /// <summary>
        /// 把列表中的各项用反斜杠连接成一个字符串
        /// </summary>
        /// <param name="MerchandiseNames"></param>
        /// <returns></returns>
        private string GetNamesString(ArrayList MerchandiseNames)
        {
            string NamesString = "";
            // A backslash goes between items, never after the last. Example: ["A", "B", "C"] gives
            // A\B\C, a single item gives just itself, and an empty list gives an empty string.
            for (int i = 0; i < MerchandiseNames.Count; i++)
            {
                NamesString += MerchandiseNames[i].ToString();
                if (i < MerchandiseNames.Count - 1)
                {
                    NamesString += "\\";
                }
            }
            return NamesString;
        }
        /// <summary>
        /// 无条件地清除指定的盘点表对应的盈亏单详细带有负值的
        /// </summary>
        /// <param name="Warehouse"></param>
        /// <param name="CheckStorageID"></param>
        /// <param name="merchandiseID"></param>
        /// <param name="PALID"></param>
        /// <param name="Number"></param>
        /// <param name="PALDate"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool ClearPALDetailFromCheckStorage(string Warehouse, string CheckStorageID, string merchandiseID, string PALID, int Number, DateTime PALDate, ref string ErrorMessage)
        {
            bool Successful = false;
            try
            {
                WebServicePAL.WebServicePAL NewWebServicePAL = new WebServicePAL.WebServicePAL();
                string Url = NewWebServicePAL.Url;
                ClassData.SetUrl(ref Url, ServerAddress);
                NewWebServicePAL.Url = Url;
                NewWebServicePAL.Credentials = System.Net.CredentialCache.DefaultCredentials;//获取或设置身份验证信息
                // Works entirely on the server; PALListDS, PALDetail and RowCount are not changed
                // here.
                Successful = NewWebServicePAL.ClearPALDetailFromCheckStorage(UserInfoString, Warehouse, CheckStorageID, merchandiseID, PALID, Number, PALDate, ref ErrorMessage);
                // As in AddFromCheckStorage, the service's result is returned unchanged and error
                // text only adds this code.
                if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0604060830。清除有盘点表自动生成的盈亏单详细信息失败。\n";
                }
            }
            catch (Exception Err)
            {
                ErrorMessage += Err.Message;
                ErrorMessage += "错误代码：0604060831。清除有盘点表自动生成的盈亏单详细信息失败。\n";
            }
            return Successful;
        }




    }
}
