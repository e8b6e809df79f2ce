/*
 * Wraps the WebServiceVirement proxy and keeps a local DataSet copy of the records for one date
 * range. Every server method builds a fresh proxy, passes its default Url and ServerAddress
 * through ClassData.SetUrl, calls one service operation, and on success mirrors the change into
 * the first table of VirementListDS and into RowCount. Failures are not thrown: each catch or
 * rejected call appends text and an error code to the caller's ErrorMessage and returns false or
 * an empty ID. Add, Update and Delete read Tables[0] and RowCount, so a successful Load must come
 * first.
 */
namespace ClassLibraryOperation.Virement
{
    public class ClassVirement
    {
        /// <summary>
        /// Read on every call rather than stored in a proxy, so a change made through
        /// SetServerAddress takes effect on the next call.
        /// </summary>
        string ServerAddress = "";
        /// <summary>
        /// Passed as the first argument of every service operation and also parsed into
        /// ClassUserInfo in Add, Update and Delete.
        /// </summary>
        string UserInfoString = "";

        /// <summary>
        /// Together with StartDate and EndDate this forms the cache key for Load. It is set true
        /// only after a load with an empty ErrorMessage and reset to false on any load failure.
        /// </summary>
        public bool Loaded;
        public System.DateTime StartDate;
        public System.DateTime EndDate;
        public System.Data.DataSet VirementListDS = new System.Data.DataSet();
        /// <summary>
        /// Mirrors the row count of Tables[0]. The loops in Update and Delete are bounded by this
        /// field, not by Rows.Count, so every code path that changes the rows also refreshes it.
        /// </summary>
        public int RowCount;

        public ClassVirement(ClassLibraryOperation.ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 载入转账单表
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        public bool Load(System.DateTime FromDate, System.DateTime BeforeDate, ref string ErrorMessage)
        {
            bool Flag = false;
            // Cache hit: if the same range was already loaded, it returns true with no server call
            // and leaves VirementListDS and ErrorMessage untouched. A later SetUserInfoString or
            // SetServerAddress does not reset Loaded, so the same dates still hit the cache.
            if (Loaded && StartDate == FromDate && EndDate == BeforeDate)
            {
                Flag = true;                
            }
            else
            {
                try
                {
                    WebServiceVirement clsWSV = new WebServiceVirement();
                    string TempStr = clsWSV.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref TempStr, ServerAddress);
                    clsWSV.Url = TempStr;
                    // This is the only method here that assigns default credentials to the proxy.
                    clsWSV.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // The old rows are cleared before the call, so after a failed load the DataSet
                    // is empty and RowCount stays 0, not at its previous value.
                    VirementListDS.Clear();
                    RowCount = 0;
                    // Merge copies the returned tables into the existing DataSet, so callers
                    // holding a reference to VirementListDS see the new rows.
                    VirementListDS.Merge(clsWSV.GetVirementList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // Success is judged only by the service leaving ErrorMessage empty, not by
                    // what the call returns. Tables[0] is then assumed to exist.
                    if (ErrorMessage == "")
                    {
                        RowCount = VirementListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        Flag = true;
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0606121740。装载转账单基本信息失败。\n";
                    }
                }
                catch (System.Exception er)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + er.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0606121741。装载转账单基本信息失败。\n";
                }
            }

            return Flag;
        }

        /// <summary>
        /// 新增转账单
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        public bool Add(string VirementID,
                        System.DateTime VirementDate,
                        string InAccount,
                        string OutAccount,
                        decimal Money,
                        string Abstract,
                        string Staff,
                        string Memo,
                        ref string ErrorMessage)
        {
            bool Flag = false;
            ClassLibraryUserInfo.ClassUserInfo UIC = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                WebServiceVirement clsWSV = new WebServiceVirement();
                string TempStr = clsWSV.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempStr, ServerAddress);
                clsWSV.Url = TempStr;
                // The service receives OutAccount before InAccount, the reverse of this method's
                // parameter order.
                if (clsWSV.InsertVirementBaseInfo(UserInfoString,
                                                  VirementID,
                                                  VirementDate,
                                                  OutAccount,
                                                  InAccount,
                                                  Money,
                                                  Abstract,
                                                  Staff,
                                                  Memo,
                                                  ref ErrorMessage))
                {
                    // The local row is added only after the server accepted the insert. This needs
                    // Load to have created Tables[0] first; any exception here goes to the catch
                    // below, which reports a connection failure.
                    System.Data.DataRow NewRow = VirementListDS.Tables[0].NewRow();
                    // The user ID comes from parsing UserInfoString. The other columns copy the
                    // arguments.
                    NewRow["用户编号"] = UIC.UserID;
                    NewRow["转账单编号"] = VirementID;
                    NewRow["转账日期"] = VirementDate;
                    NewRow["转出账户"] = OutAccount;
                    NewRow["转入账户"] = InAccount;
                    NewRow["转账金额"] = Money;
                    NewRow["摘要"] = Abstract;
                    NewRow["经手人"] = Staff;
                    NewRow["备注"] = Memo;
                    VirementListDS.Tables[0].Rows.Add(NewRow);

                    RowCount = VirementListDS.Tables[0].Rows.Count;
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0606121742。新增转账单失败。\n";
                }
            }
            catch (System.Exception er)
            {
                ErrorMessage = ErrorMessage + er.Message;
                ErrorMessage = ErrorMessage + "错误代码：0606121743。连接服务器失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// 更新转账单
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        public bool Update(string VirementID,
                           System.DateTime VirementDate,
                           string InAccount,
                           string OutAccount,
                           decimal Money,
                           string Abstract,
                           string Staff,
                           string Memo,
                           ref string ErrorMessage)
        {
            bool Flag = false;
            bool TmpFlag = false;
            ClassLibraryUserInfo.ClassUserInfo UIC = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            try
            {
                WebServiceVirement clsWSV = new WebServiceVirement();
                string TempStr = clsWSV.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempStr, ServerAddress);
                clsWSV.Url = TempStr;
                if (clsWSV.UpdateVirementBaseInfo(UserInfoString,
                                                  VirementID,
                                                  VirementDate,
                                                  OutAccount,
                                                  InAccount,
                                                  Money,
                                                  Abstract,
                                                  Staff,
                                                  Memo,
                                                  ref ErrorMessage))
                {
                    // Linear search over the cached rows using an exact, case-sensitive match on
                    // the ID column. Only the first match is updated.
                    for (int RowIndex = 0; RowIndex < RowCount; RowIndex++)
                    {
                        if (VirementListDS.Tables[0].Rows[RowIndex]["转账单编号"].ToString() == VirementID)
                        {
                            VirementListDS.Tables[0].Rows[RowIndex]["转账日期"] = VirementDate;
                            VirementListDS.Tables[0].Rows[RowIndex]["转出账户"] = OutAccount;
                            VirementListDS.Tables[0].Rows[RowIndex]["转入账户"] = InAccount;
                            VirementListDS.Tables[0].Rows[RowIndex]["转账金额"] = Money;
                            VirementListDS.Tables[0].Rows[RowIndex]["摘要"] = Abstract;
                            VirementListDS.Tables[0].Rows[RowIndex]["经手人"] = Staff;
                            VirementListDS.Tables[0].Rows[RowIndex]["备注"] = Memo;

                            TmpFlag = true;
                            break;
                        }
                    }

                    // If the server update succeeded but the record is not in the loaded range,
                    // the method still returns false and appends a not-found message, even though
                    // the server data changed.
                    if (TmpFlag)
                    {
                        Flag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0606121744。该转账单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0606121745。更新转账单失败。\n";
                }
            }
            catch (System.Exception er)
            {
                ErrorMessage = ErrorMessage + er.Message;
                ErrorMessage = ErrorMessage + "错误代码：0606121746。连接服务器失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// 获得新转账单编号
        /// </summary>
        public string GetNewVirementID(ref string ErrorMessage)
        {
            string NewID = "";
            try
            {
                WebServiceVirement clsWSV = new WebServiceVirement();
                string TempStr = clsWSV.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempStr, ServerAddress);
                clsWSV.Url = TempStr;
                NewID = clsWSV.NewVirementID(UserInfoString, ref ErrorMessage);
                // An empty ID is the failure signal that callers check. It is also the result when
                // an exception is caught.
                if (NewID == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0606121747。获得新转账单编号失败。\n";
                }
            }
            catch (System.Exception er)
            {
                // The whole exception is appended, so its ToString output with type and stack
                // trace is included, not just Message as in the other methods.
                ErrorMessage = ErrorMessage + er;
                ErrorMessage = ErrorMessage + "错误代码：0606121748。连接服务器失败。\n";
            }

            return NewID;
        }

        /// <summary>
        /// 检查转账单ID是否已经存在
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        public bool VirementIDExist(string VirementID, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceVirement clsWSV = new WebServiceVirement();
                string TempStr = clsWSV.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempStr, ServerAddress);
                clsWSV.Url = TempStr;
                Flag = clsWSV.VirementIDExist(UserInfoString, VirementID, ref ErrorMessage);
                // Any message from the service overrides the returned value, so a non-empty
                // ErrorMessage always yields false. Because ErrorMessage is passed through by ref,
                // text already in it from the caller also takes this branch.
                if (ErrorMessage != "")
                {
                    Flag = false;
                    ErrorMessage = ErrorMessage + "错误代码：0606121749。检查转账单编号失败。\n";
                }
            }
            catch (System.Exception er)
            {
                Flag = false;
                ErrorMessage = ErrorMessage + er.Message;
                ErrorMessage = ErrorMessage + "错误代码：0606121750。连接服务器失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ErrorMessage">错误信息</param>
        public bool Delete(string VirementID, ref string ErrorMessage)
        {
            bool Flag = false;
            bool TmpFlag = false;
            int TmpIndex = -1;
            // The record is first looked up in the cached list, comparing IDs case-insensitively
            // through ToUpper, unlike the exact match in Update. The index is kept so the row can
            // be removed after the server call.
            for (int i = 0; i < RowCount; i++)
            {
                if (VirementListDS.Tables[0].Rows[i]["转账单编号"].ToString().ToUpper() ==
                    VirementID.ToUpper())
                {
                    TmpIndex = i;
                    TmpFlag = true;
                    break;
                }
            }
            // A record outside the loaded range is never sent to the server. The method returns
            // false with a not-found code.
            if (TmpFlag)
            {
                ClassLibraryUserInfo.ClassUserInfo UIC = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                try
                {
                    WebServiceVirement clsWSV = new WebServiceVirement();
                    string TempStr = clsWSV.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref TempStr, ServerAddress);
                    clsWSV.Url = TempStr;
                    if (clsWSV.DeleteVirement(UserInfoString, VirementID, ref ErrorMessage))
                    {
                        // The row is removed by the index found before the server call. RowCount
                        // is then refreshed so later loops stay inside the table.
                        VirementListDS.Tables[0].Rows.RemoveAt(TmpIndex);
                        RowCount = VirementListDS.Tables[0].Rows.Count;
                        Flag = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0606121751。删除转账单失败。\n";
                    }
                }
                catch (System.Exception er)
                {
                    ErrorMessage = ErrorMessage + er.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0606121752。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0606121753。该转账单不存在。\n";
            }

            return Flag;
        }

        /// <summary>
        /// 设置用户信息字符串
        /// </summary>
        /// <param name="UIS">用户信息字符串</param>        
        public void SetUserInfoString(string UIS)
        {
            // Affects only later calls. It does not invalidate the cached list or the Loaded flag.
            UserInfoString = UIS;
        }

        /// <summary>
        /// 设置服务器中间件地址
        /// </summary>
        /// <param name="SA">服务器中间件地址</param>        
        public void SetServerAddress(string SA)
        {
            // Used on the next call when the Url is rebuilt through SetUrl. A cached Load result
            // for the same dates is still returned from the old server's data.
            ServerAddress = SA;
        }
    }
}
