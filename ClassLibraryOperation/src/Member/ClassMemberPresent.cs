/*
 * Keeps a client-side copy of member gift bills (赠品单) for one date range and keeps it in step with
 * the server. Load fetches the list into MemberPresentListDS and builds one
 * ClassMemberPresentDetail per row in an ArrayList. Add, Update and Delete call the web service
 * first and, only when it succeeds, patch the local table and list instead of reloading. Table
 * rows and MemberPresentDetail entries stay index-aligned and RowCount follows the table's row
 * count, so the three edit methods rely on a successful Load first. LoadAllData is a separate
 * query into a caller-owned DataSet and changes none of this state.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using ClassLibraryOperation.WebServiceMemberPresent;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.Member
{
    public class ClassMemberPresent
    {
        private string ServerAddress = "";
        /// <summary>
        /// Forwarded to every service call and to each detail object; it is also parsed by
        /// ClassUserInfo when a new local row needs the user number.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// True only after a successful Load; a failed Load resets it, which makes the next Load
        /// fetch again even for the same dates.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// Tables[0] holds one row per gift bill once Load has merged the service result; before
        /// that the DataSet has no tables.
        /// </summary>
        public DataSet MemberPresentListDS = new DataSet();
        /// <summary>
        /// ClassMemberPresentDetail objects in the same order as the rows of Tables[0]; entry i
        /// belongs to row i, which is what lets Delete remove both at the same index.
        /// </summary>
        public ArrayList MemberPresentDetail = new ArrayList();

        /// <summary>
        /// Range of the last successful Load, compared with the next request to decide whether a
        /// fetch is needed.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Cached row count of Tables[0]; the search loops in Update and Delete scan only this many
        /// rows.
        /// </summary>
        public int RowCount;

        public ClassMemberPresent(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 装载会员赠品单记录
        /// </summary>
        /// <param name="FromDate">起始日期</param>
        /// <param name="BeforeDate">截止日期</param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            bool LoadSuccess = false;

            // Cache hit: when Loaded is set and both DateTime values equal the last ones,
            // including their time part, no server call is made and ErrorMessage is left
            // untouched; any other pair of values fetches again.
            if (Loaded == true && StartDate == FromDate && EndDate == BeforeDate)
            {
                LoadSuccess = true;
            }
            else
            {
                try
                {
                    WebServiceMemberPresent.WebServiceMemberPresent WSMemberPresent = new WebServiceMemberPresent.WebServiceMemberPresent();

                    string WebUrlString = WSMemberPresent.Url;
                    ClassData.SetUrl(ref WebUrlString, ServerAddress);
                    WSMemberPresent.Url = WebUrlString;

                    WSMemberPresent.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // Local state is wiped before the fetch, so after a failed reload the previous
                    // range's rows and detail objects are gone.
                    MemberPresentListDS.Clear();
                    RowCount = 0;
                    MemberPresentDetail.Clear();

                    MemberPresentListDS.Merge(WSMemberPresent.GetMemberPresentList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                    if (ErrorMessage == "")
                    {
                        // RowCount is set before the loop, so details are created for exactly the
                        // rows merged; three rows give detail objects at indexes 0, 1 and 2.
                        RowCount = MemberPresentListDS.Tables[0].Rows.Count;

                        MemberPresentDetail.Clear();

                        if (RowCount > 0)
                        {
                            for (int DSNumber = 0; DSNumber < RowCount; DSNumber++)
                            {
                                string MemberPresentID = MemberPresentListDS.Tables[0].Rows[DSNumber]["赠品单编号"].ToString();

                                ClassMemberPresentDetail TempclassMemberPresentDetail = new ClassMemberPresentDetail();
                                // Each detail object receives the server address, the user info
                                // string and its own bill number read from the row.
                                TempclassMemberPresentDetail.Init(ServerAddress, UserInfoString, MemberPresentID);

                                MemberPresentDetail.Add(TempclassMemberPresentDetail);
                            }
                        }

                        // The range is recorded only on success, together with the Loaded flag.
                        Loaded = true;
                        LoadSuccess = true;

                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        // The stored dates are left as they were, but with Loaded false they no
                        // longer cause a cache hit.
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0508200400。装载赠品单基本信息失败。\n";
                    }

                }
                catch (Exception e)
                {
                    Loaded = false;

                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0508200401。装载赠品单基本信息失败。\n";
                }
            }

            return LoadSuccess;
        }

        /// <summary>
        /// 新增一条会员赠品单记录
        /// </summary>
        /// <param name="MemberPresentID">需要生成的赠品单编号</param>
        /// <param name="MemberID">会员编号</param>
        /// <param name="MemberPresentDate">会员赠送日期</param>
        /// <param name="Warehouse">赠送仓库</param>
        /// <param name="MemberName">会员姓名</param>
        /// <param name="UseIntegral">抵扣积分总数</param>                 
        /// <param name="Staff">经手人</param>
        /// <param name="Memo">备注</param>
        /// <param name="AutoGrade">是否自动归档</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns></returns>
        public bool Add(string MemberPresentID, string MemberID, DateTime MemberPresentDate, string Warehouse, string MemberName,
                        decimal UseIntegral, string Staff, string Memo, string AutoGrade, ref string ErrorMessage)
        {
            bool AddSuccess = false;

            // Its UserID fills the 用户编号 column of the new local row.
            ClassUserInfo UserInfoClass = new ClassUserInfo(UserInfoString);

            try
            {
                WebServiceMemberPresent.WebServiceMemberPresent WSMemberPresent = new WebServiceMemberPresent.WebServiceMemberPresent();

                string WebUrlString = WSMemberPresent.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberPresent.Url = WebUrlString;

                // The server insert comes first; the local table and list change only when it
                // returns true, so a failed insert leaves local state as it was.
                if (WSMemberPresent.InsertMemberPresentBaseInfo(UserInfoString, MemberPresentID, MemberPresentDate, Warehouse, MemberID, MemberName, UseIntegral, Staff, Memo, AutoGrade, ref ErrorMessage) == true)
                {
                    //修改本地数据，不重新装载
                    DataRow MemberPresentRow = MemberPresentListDS.Tables[0].NewRow();

                    // Writes straight into Tables[0], so Add needs a prior successful Load to have
                    // created that table; AutoGrade goes only to the server and is not kept
                    // locally.
                    MemberPresentRow["用户编号"] = UserInfoClass.UserID;
                    MemberPresentRow["赠品单编号"] = MemberPresentID;
                    MemberPresentRow["赠送日期"] = MemberPresentDate;
                    MemberPresentRow["仓库"] = Warehouse;
                    MemberPresentRow["会员编号"] = MemberID;
                    MemberPresentRow["会员姓名"] = MemberName;
                    MemberPresentRow["抵扣积分总数"] = UseIntegral;
                    MemberPresentRow["经手人"] = Staff;
                    MemberPresentRow["备注"] = Memo;

                    // Appending the row and then the detail object keeps both collections
                    // index-aligned at their ends, and RowCount is refreshed from the table.
                    MemberPresentListDS.Tables[0].Rows.Add(MemberPresentRow);

                    RowCount = MemberPresentListDS.Tables[0].Rows.Count;

                    ClassMemberPresentDetail TempclassMemberPresentDetail = new ClassMemberPresentDetail();
                    TempclassMemberPresentDetail.Init(ServerAddress, UserInfoString, MemberPresentID);

                    MemberPresentDetail.Add(TempclassMemberPresentDetail);//增加赠品单明细类

                    AddSuccess = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0704021417。新增赠品单失败。\n";
                }

            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                // Shares its code with the service-failure branch above, so only the message text
                // tells the two paths apart.
                ErrorMessage = ErrorMessage + "错误代码：0704021417。连接服务器失败。\n";
            }

            return AddSuccess;
        }

        /// <summary>
        /// 修改基本信息
        /// </summary>
        /// <param name="MemberPresentID">会员赠品单编号</param>
        /// <param name="MemberPresentDate">会员赠品日期</param>
        /// <param name="Warehouse">仓库</param>
        /// <param name="MemberID">会员编号</param>
        /// <param name="MemberName">会员姓名</param> 
        /// <param name="UseIntegral">抵扣积分总数</param>
        /// <param name="Staff">经手人</param>
        /// <param name="Memo">备注</param>
        /// <param name="AutoGrade">是否自动归档</param>
        /// <param name="ErrorMessage">返回的错误信息</param>
        /// <returns></returns>
        public bool Update(string MemberPresentID, DateTime MemberPresentDate, string Warehouse, string MemberID, string MemberName,
                           decimal UseIntegral, string Staff, string Memo, string AutoGrade, ref string ErrorMessage)
        {
            bool UpdateSuccess = false;
            bool IDExists = false;

            ClassUserInfo UserInfoClass = new ClassUserInfo(UserInfoString);

            try
            {
                WebServiceMemberPresent.WebServiceMemberPresent WSMemberPresent = new WebServiceMemberPresent.WebServiceMemberPresent();

                string WebUrlString = WSMemberPresent.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberPresent.Url = WebUrlString;

                // The server update comes first; the local copy is then searched by comparing
                // 赠品单编号 as text, stopping at the first match.
                if (WSMemberPresent.UpdateMemberPresentBaseInfo(UserInfoString, MemberPresentID, MemberPresentDate, Warehouse, MemberID, MemberName, UseIntegral, Staff, Memo, AutoGrade, ref ErrorMessage) == true)
                {
                    //修改本地数据，不重新装载
                    for (int RowNumber = 0; RowNumber < RowCount; RowNumber++)
                    {
                        if (MemberPresentListDS.Tables[0].Rows[RowNumber]["赠品单编号"].ToString() == MemberPresentID)
                        {
                            // 用户编号 is left as it was; the other listed columns take the new
                            // values, and AutoGrade stays on the server side.
                            MemberPresentListDS.Tables[0].Rows[RowNumber]["赠送日期"] = MemberPresentDate;
                            MemberPresentListDS.Tables[0].Rows[RowNumber]["仓库"] = Warehouse;
                            MemberPresentListDS.Tables[0].Rows[RowNumber]["会员编号"] = MemberID;
                            MemberPresentListDS.Tables[0].Rows[RowNumber]["会员姓名"] = MemberName;
                            MemberPresentListDS.Tables[0].Rows[RowNumber]["抵扣积分总数"] = UseIntegral;
                            MemberPresentListDS.Tables[0].Rows[RowNumber]["经手人"] = Staff;
                            MemberPresentListDS.Tables[0].Rows[RowNumber]["备注"] = Memo;

                            IDExists = true;
                            break;
                        }
                    }

                    // A bill the server accepted but that is not in the loaded list, for example
                    // one outside the loaded date range, returns false with the "not found" code
                    // even though the server change has been made.
                    if (IDExists == true)
                    {
                        UpdateSuccess = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0704021454。该赠品单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0704021455。更新赠品单失败。\n";
                }

            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0704021456。连接服务器失败。\n";
            }

            return UpdateSuccess;
        }


        /// <summary>
        ///取得新的会员赠品单编号
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public string GetNewMemberPresentID(ref string ErrorMessage)
        {
            // The empty string is both the starting value and the failure signal; callers test the
            // returned ID for "" rather than the error text.
            string NewMemberPresentID = "";

            try
            {
                WebServiceMemberPresent.WebServiceMemberPresent WSMemberPresent = new WebServiceMemberPresent.WebServiceMemberPresent();

                string WebUrlString = WSMemberPresent.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberPresent.Url = WebUrlString;

                NewMemberPresentID = WSMemberPresent.NewMemberPresentID(UserInfoString, ref ErrorMessage);

                if (NewMemberPresentID == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0704021459。获得新赠品单编号失败。\n";
                }

            }
            catch (Exception e)
            {
                // Concatenating the exception object appends its ToString text, which includes the
                // type name and stack trace, not just the message as the other catches do.
                ErrorMessage = ErrorMessage + e;
                ErrorMessage = ErrorMessage + "错误代码：0704021458。连接服务器失败。\n";
            }

            return NewMemberPresentID;
        }

        /// <summary>
        /// 检测赠品单编号是否存在
        /// </summary>
        /// <param name="MemberPresentID"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool MemberPresentIDExist(string MemberPresentID, ref string ErrorMessage)
        {
            bool IDExist = false;

            try
            {
                WebServiceMemberPresent.WebServiceMemberPresent WSMemberPresent = new WebServiceMemberPresent.WebServiceMemberPresent();

                string WebUrlString = WSMemberPresent.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberPresent.Url = WebUrlString;

                IDExist = WSMemberPresent.MemberPresentIDExist(UserInfoString, MemberPresentID, ref ErrorMessage);

                // Any text in ErrorMessage, including text the caller passed in, forces the result
                // to false, so true means the service found the ID and reported no error.
                if (ErrorMessage != "")
                {
                    IDExist = false;
                    ErrorMessage = ErrorMessage + "错误代码：0508200409。检查赠品单编号失败。\n";
                }
            }
            catch (Exception e)
            {
                IDExist = false;
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0508200410。连接服务器失败。\n";
            }

            return IDExist;
        }


        /// <summary>
        /// 删除指定会员赠品单
        /// </summary>
        /// <param name="MemberPresentID"></param>
        /// <param name="AutoGrade"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool Delete(string MemberPresentID, string AutoGrade, ref string ErrorMessage)
        {
            bool DeleteSuccess = false;

            //确定记录所在位置序号
            int RowNumber = -1;

            bool IDExists = false;
            
            // The bill must be in the loaded list: its local index is found first, and a bill that
            // was not loaded never reaches the server.
            for (int I = 0; I < RowCount; I++)
            {
                if (MemberPresentListDS.Tables[0].Rows[I]["赠品单编号"].ToString() == MemberPresentID)
                {
                    RowNumber = I;
                    IDExists = true;
                    break;
                }
            }
            if (IDExists)
            {
                ClassUserInfo UserInfoClass = new ClassUserInfo(UserInfoString);


                try
                {
                    WebServiceMemberPresent.WebServiceMemberPresent WSMemberPresent = new WebServiceMemberPresent.WebServiceMemberPresent();

                    string WebUrlString = WSMemberPresent.Url;
                    ClassData.SetUrl(ref WebUrlString, ServerAddress);
                    WSMemberPresent.Url = WebUrlString;

                    // AutoGrade is passed through to the service as given.
                    if ((WSMemberPresent.DeleteMemberPresent(UserInfoString, MemberPresentID, AutoGrade, ref ErrorMessage)) == true)
                    {
                        //修改本地数据，不重新装载
                        MemberPresentListDS.Tables[0].Rows.RemoveAt(RowNumber);

                        MemberPresentDetail.RemoveAt(RowNumber);//从数组中删除该会员赠品单明细类

                        // Refreshing RowCount keeps later loops in Update and Delete from indexing
                        // past the shortened table.
                        RowCount = MemberPresentListDS.Tables[0].Rows.Count;

                        DeleteSuccess = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0704031442。删除赠品单失败。\n";

                    }

                }
                catch (Exception ex)
                {
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0704031443。连接服务器失败。\n";
                }
            }
            else
            {
                // Reached without any server call, because the lookup above only searches the
                // locally loaded rows.
                ErrorMessage = ErrorMessage + "错误代码：0704031444。该赠品单不存在。\n";
            }                     
            return DeleteSuccess;
        }

        /// <summary>
        /// 设置用户信息字符串
        /// </summary>
        /// <param name="UIS"></param>
        public void SetUserInfoString(string UIS)
        {
            // The cache is not invalidated: Loaded and the stored dates remain, so Load with the
            // same range still returns rows fetched under the previous user.
            UserInfoString = UIS;//修改用户信息字符串
        }

        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA"></param>
        public void SetServerAddress(string SA)
        {
            // Used from the next server call on; data already loaded is kept.
            ServerAddress = SA;
        }


        /// <summary>
        /// Fetches the full gift-bill data for a date range into a caller-owned DataSet; it neither
        /// reads nor changes the cached list, the Loaded flag or the stored dates, so it never
        /// counts as a Load.
        /// </summary>
        public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref string ErrorMessage)
        {
            bool LoadSuccess = false;

            try
            {
                WebServiceMemberPresent.WebServiceMemberPresent WSMemberPresentCommon = new WebServiceMemberPresent.WebServiceMemberPresent();

                string WebUrlString = WSMemberPresentCommon.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberPresentCommon.Url = WebUrlString;

                WSMemberPresentCommon.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The caller's DataSet is emptied first, so each call replaces the previous result
                // instead of adding to it; a null DS throws here and is reported by the catch.
                DS.Clear();

                DS.Merge(WSMemberPresentCommon.GetMemberPresentAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                // As elsewhere, success means the service left ErrorMessage empty, so it must be
                // passed in empty.
                if (ErrorMessage == "")
                {
                    LoadSuccess = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0512131810。装载赠品单基本信息失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0512131811。装载赠品单基本信息失败。\n";
            }
            return LoadSuccess;
        }

    }
}
