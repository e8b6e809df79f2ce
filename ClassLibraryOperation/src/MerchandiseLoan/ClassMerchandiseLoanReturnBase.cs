/*
 * Keeps a client-side cache of loan-return notes for a date range and mirrors each change to a web
 * service. Load fetches the list into LoanReturnListDS and builds one
 * ClassMerchandiseLoanReturnDetail per row in the same order. Add, Update and the first Delete
 * overload call the service first and then patch that cache, so the list row at index i and
 * LoanReturnDetail[i] stay paired. Every method creates its own service proxy pointed at
 * ServerAddress and passes UserInfoString. Failures are reported by returning false or an empty
 * value and appending a code to the ref ErrorMessage.
 */
using System;
using System.Data;
using System.Collections;
using System.Web.Services;
using ClassLibraryUserInfo;
namespace ClassLibraryOperation.MerchandiseLoan
{
    public class ClassMerchandiseLoanReturnBase
    {
        //标识是否装载
        public bool Loaded = false;

        //用户指定的时间   
        public DateTime StartDate;
        /// <summary>
        /// StartDate and EndDate hold the range of the last successful Load and are unset until
        /// then. Together with Loaded, which is set only after that success and cleared on any Load
        /// failure, they decide whether Load can skip the server.
        /// </summary>
        public DateTime EndDate;

        //数据保存在DataSet中，获得对应的指针
        //还入单列表
        public DataSet LoanReturnListDS = new DataSet();
        /// <summary>
        /// Update and the first Delete overload scan only this many rows, so it is refreshed after
        /// every change to Tables[0].
        /// </summary>
        public int RowCount;

        //还入单详细信息
        public ArrayList LoanReturnDetail = new ArrayList();

        //服务器地址
        private string ServerAddress = "";

        //用户信息字符串
        private string UserInfoString = "";

        /// <summary>
        /// The server address and user identity string are copied once here; SetServerAddress and
        /// SetUserInfoString can replace them later.
        /// </summary>
        public ClassMerchandiseLoanReturnBase(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        //************************************************************
        //
        // 名称：Load
        // 功能：装载基本信息
        // 输入参数：FromDate,BeforeDate为日期范围
        //
        //*************************************************************
        public bool Load(DateTime FromDate, DateTime BeforeDate,ref string ErrorMessage)
        {
            bool Success = false;

            //已经装载
            if (Loaded && (this.StartDate == FromDate) &&(this.EndDate == BeforeDate))
            {
                // A repeat call for the same range returns the cache without contacting the server
                // and leaves ErrorMessage untouched. For example, Load(d1,d2) twice sends one
                // request, while Load(d1,d3) reloads. A changed ServerAddress or UserInfoString
                // does not trigger a reload.
                Success = true;
            }
            else
            {
                try
                {
                    MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn Adapter = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();

                    string url = Adapter.Url;
                    // The proxy's default Url is passed through ClassData.SetUrl with
                    // ServerAddress and written back, so the request goes to the configured
                    // server.
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Adapter.Url = url;

                    // Only Load and LoadAllData attach the process's default network credentials
                    // to the proxy.
                    Adapter.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // Clear and then Merge replace the previous rows with the service result
                    // instead of adding to them.
                    LoanReturnListDS.Clear();
                    LoanReturnListDS.Merge(Adapter.GetLoanReturnList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                    // Success is judged only by ErrorMessage being empty after the call. A caller
                    // must therefore pass in an empty string, or the load is treated as failed and
                    // the cache is emptied.
                    if (ErrorMessage == "")
                    {
                        RowCount = LoanReturnListDS.Tables[0].Rows.Count;

                        // Detail objects are rebuilt from scratch so that their order matches the
                        // rows just loaded.
                        LoanReturnDetail.Clear();

                        if (RowCount > 0)
                        {
                            for (int Index = 0; Index < RowCount; Index++)
                            {
                                // Each detail object gets the note ID from the 还入单编号 column of its
                                // row, in row order.
                                string LoanReturnID = LoanReturnListDS.Tables[0].Rows[Index]["还入单编号"].ToString();

                                ClassMerchandiseLoanReturnDetail LoanReturnDetailObject = new ClassMerchandiseLoanReturnDetail();
                                LoanReturnDetailObject.Init(ServerAddress, UserInfoString, LoanReturnID);

                                LoanReturnDetail.Add(LoanReturnDetailObject);
                            }
                        }

                        // The range is recorded only here, so the cache check above matches only
                        // data that actually arrived.
                        Loaded = true;
                        Success = true;

                        //日期保存
                        StartDate = FromDate;
                        EndDate = BeforeDate;
                    }
                    else
                    {
                        // On a service-reported error the cache is emptied and Loaded is cleared,
                        // so the next call always goes to the server.
                        Loaded = false;
                        LoanReturnListDS.Clear();
                        LoanReturnDetail.Clear();
                        RowCount = 0;
                        ErrorMessage = ErrorMessage + "错误代码：0710232145。装载还入单基本信息失败。\n";
                    }
                }
                catch (Exception Error)
                {
                    // An exception, from the network call or from a missing Tables[0], resets the
                    // cache the same way and appends the exception message before the code.
                    Loaded = false;
                    LoanReturnListDS.Clear();
                    LoanReturnDetail.Clear();
                    RowCount = 0;
                    ErrorMessage = ErrorMessage + Error.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232146。装载还入单基本信息失败。\n";
                }
            }

            return Success;
        }

        //*************************************************************
        //
        // 名称：Add
        // 功能：新增
        //
        //*************************************************************
        public bool Add(string LoanReturnID, DateTime LoanReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string ErrorMessage)
        {
            // Returns true only when the service insert succeeds. The local row and its detail
            // object are then appended at the end, which keeps their indexes paired.
            bool Success = false;

            // Supplies the UserID that is written into the 用户编号 column of the new cached row.
            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn Adapter = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();

                string url = Adapter.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                Adapter.Url = url;

                if (Adapter.InsertLoanReturnBaseInfo(UserInfoString, LoanReturnID, LoanReturnDate, Vendor, Money, Staff, Memo,ref ErrorMessage))
                {
                    // The row is added even when LoanReturnDate lies outside StartDate–EndDate, so
                    // the cache can hold notes that a fresh Load of that range would not return.
                    DataRow NewLoanReturnRow = LoanReturnListDS.Tables[0].NewRow();

                    NewLoanReturnRow["用户编号"] = UserInfoObject.UserID;
                    NewLoanReturnRow["还入单编号"] = LoanReturnID;
                    NewLoanReturnRow["还入日期"] = LoanReturnDate;
                    NewLoanReturnRow["债务人"] = Vendor;
                    NewLoanReturnRow["总金额"] = Money;
                    NewLoanReturnRow["经手人"] = Staff;
                    NewLoanReturnRow["备注"] = Memo;

                    LoanReturnListDS.Tables[0].Rows.Add(NewLoanReturnRow);
                    // RowCount is refreshed so that later Update and Delete scans include the new
                    // row.
                    RowCount = LoanReturnListDS.Tables[0].Rows.Count;

                    ClassMerchandiseLoanReturnDetail LoanReturnDetailObject = new ClassMerchandiseLoanReturnDetail();

                    LoanReturnDetailObject.Init(ServerAddress, UserInfoString, LoanReturnID);

                    LoanReturnDetail.Add(LoanReturnDetailObject);


                    Success = true;
                }
                else
                {
                    // The service refused the insert, so nothing is added locally.
                    ErrorMessage = ErrorMessage + "错误代码：0710232147。新增还入单失败。\n";
                }
            }
            catch (Exception Error)
            {
                ErrorMessage = ErrorMessage + Error.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232148。连接服务器失败。\n";
            }

            return Success;
        }

        //**************************************************************************************
        //
        // 名称：Update
        // 功能：修改
        //
        //****************************************************************************************
        public bool Update(string LoanReturnID, DateTime LoanReturnDate, string Vendor, decimal Money, string Staff, string Memo, ref string ErrorMessage)
        {
            bool Success = false;
            bool Found = false;

            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn Adapter = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();

                string url = Adapter.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                Adapter.Url = url;
               
                // The server is updated first; the cached row changes only after the server
                // reports success.
                if(Adapter.UpdateLoanReturnBaseInfo(UserInfoString, LoanReturnID,LoanReturnDate, Vendor, Money, Staff,Memo,ref ErrorMessage))
                {
                    // Only the first RowCount rows are searched, and the first row whose 还入单编号
                    // equals LoanReturnID is changed. The 用户编号 column and the matching detail
                    // object are left as they are.
                    for (int Index = 0; Index < RowCount; Index++)
                    {
                        if (LoanReturnListDS.Tables[0].Rows[Index]["还入单编号"].ToString() ==LoanReturnID)
                        {
                            LoanReturnListDS.Tables[0].Rows[Index]["还入日期"] = LoanReturnDate;
                            LoanReturnListDS.Tables[0].Rows[Index]["债务人"] = Vendor;
                            LoanReturnListDS.Tables[0].Rows[Index]["总金额"] = Money;
                            LoanReturnListDS.Tables[0].Rows[Index]["经手人"] = Staff;
                            LoanReturnListDS.Tables[0].Rows[Index]["备注"] = Memo;

                            Found = true;

                            break;
                        }
                    }

                    if (Found)
                    {
                        Success = true;
                    }
                    else
                    {
                        // At this point the server update has already succeeded. The method still
                        // returns false because the note is not in the local cache, for example
                        // when it lies outside the loaded range.
                        ErrorMessage = ErrorMessage + "错误代码：0710232150。该还入单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710232151。更新还入单失败。\n";
                }
            }
            catch (Exception Error)
            {
                ErrorMessage = ErrorMessage + Error.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232152。连接服务器失败。\n";
            }

            return Success;
        }

        /// <summary>
        /// Asks the service for a fresh note number and returns it as given. An empty string means
        /// failure, and the local cache is not changed.
        /// </summary>
        public string GetNewLoanReturnID(ref string ErrorMessage)
        {
            string NewLoanReturnID = "";

            try
            {
                MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn Adapter = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();

                string url = Adapter.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                Adapter.Url = url;

                NewLoanReturnID = Adapter.NewLoanReturnID(UserInfoString,ref ErrorMessage);

                if (NewLoanReturnID == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710232253。获得新还入单编号失败。\n";
                }
            }
            catch (System.Exception Error)
            {
                // Appends the exception's full ToString text, including its type and stack trace,
                // not just its Message as the other methods do.
                ErrorMessage = ErrorMessage + Error;
                ErrorMessage = ErrorMessage + "错误代码：0710232254。连接服务器失败。\n";
            }

            return NewLoanReturnID;
        }

        /// <summary>
        /// Checks the ID on the server only, not in the cached list.
        /// </summary>
        public bool LoanReturnIDExist(string LoanReturnID, ref string ErrorMessage)
        {
            bool IDExist = false;

            try
            {
                MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn Adapter = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();

                string url = Adapter.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                Adapter.Url = url;

                IDExist = Adapter.LoanReturnIDExist(UserInfoString,LoanReturnID,ref ErrorMessage);

                // Any text in ErrorMessage after the call forces the result to false, including
                // text the caller passed in.
                if (ErrorMessage != "")
                {
                    IDExist = false;
                    ErrorMessage = ErrorMessage + "错误代码：0710232156。检查还入单编号失败。\n";
                }
            }
            catch (Exception Error)
            {
                IDExist = false;
                ErrorMessage = ErrorMessage + Error.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232157。连接服务器失败。\n";
            }

            return IDExist;
        }

        //**************************************************************************************
        //
        // 名称：Delete
        // 功能：删除
        //
        //****************************************************************************************
        public bool Delete(string LoanReturnID, ref string ErrorMessage)
        {
            bool Success = false;
            int Index = -1;
            bool Found = false;

            // The local lookup runs first. If the ID is not among the first RowCount cached rows,
            // the server is never called.
            for (int I = 0; I < RowCount; I++)
            {
                if (LoanReturnListDS.Tables[0].Rows[I]["还入单编号"].ToString() ==LoanReturnID)
                {
                    Index = I;
                    Found = true;

                    break;
                }
            }

            if (Found)
            {
                ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

                try
                {
                    MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn Adapter = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();

                    string url = Adapter.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                    Adapter.Url = url;

                    if (Adapter.DeleteLoanReturn(UserInfoString, LoanReturnID, ref ErrorMessage))
                    {
                        // Removing the same index from both collections keeps them paired. With
                        // cached A, B, C, deleting B gives Index 1; both entries at 1 are removed,
                        // RowCount falls from 3 to 2, and C moves to index 1 in each.
                        LoanReturnListDS.Tables[0].Rows.RemoveAt(Index);
                        LoanReturnDetail.RemoveAt(Index);

                        RowCount = LoanReturnListDS.Tables[0].Rows.Count;

                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710232000。删除还入单失败。\n";
                    }
                }
                catch (Exception Error)
                {
                    ErrorMessage = ErrorMessage + Error.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710232001。连接服务器失败。\n";
                }            
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0710232002。该还入单不存在。\n";
            }

            return Success;
        }

        /// <summary>
        /// Deletes on the server without reading or changing the cached list or detail objects, and
        /// isCheckLocalHave does not alter the path taken. A deleted note can therefore stay in the
        /// cache until a Load of a different range.
        /// </summary>
        public bool Delete(string LoanReturnID,bool isCheckLocalHave, ref string ErrorMessage)
        {
            bool Success = false;

            ClassLibraryUserInfo.ClassUserInfo UserInfoObject = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn Adapter = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();

                string url = Adapter.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                Adapter.Url = url;

                if (Adapter.DeleteLoanReturn(UserInfoString, LoanReturnID, ref ErrorMessage))
                {
                    Success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710200129。删除还入单失败。\n";
                }
            }
            catch (Exception Error)
            {
                ErrorMessage = ErrorMessage + Error.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710200130。连接服务器失败。\n";
            }

            return Success;
        }
        //**************************************************************************************
        //
        // 名称：SetUserInfoString
        // 功能：设置用户身份字符串
        //
        //****************************************************************************************
        public void SetUserInfoString(string UIS)
        {
            // Affects only service calls made after this. Load with the same range still returns
            // the cached data.
            this.UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            // Later proxies use the new address, but Load with an unchanged range still returns
            // data from the old one.
            this.ServerAddress = SA;
        }

        /// <summary>
        /// Fills the caller's DataSet with the service's full data for the range, clearing it
        /// first. The instance cache, Loaded and the stored range are not touched.
        /// </summary>
        public bool LoadAllData(DateTime FromDate, DateTime BeforeDate, ref DataSet DS, ref string ErrorMessage)
        {
            bool Success = false;

            try
            {
                MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn Adapter = new MerchandiseLoanReturn.WebServiceMerchandiseLoanReturn();

                string url = Adapter.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref url, ServerAddress);
                Adapter.Url = url;

                Adapter.Credentials = System.Net.CredentialCache.DefaultCredentials;

                DS.Clear();
                DS.Merge(Adapter.GetLoanReturnAllDataList(UserInfoString, FromDate, BeforeDate, ref ErrorMessage));

                // As in Load, success depends on ErrorMessage being empty after the call, so text
                // passed in by the caller makes it fail.
                if (ErrorMessage == "")
                {
                    Success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710232003。装载还入单基本信息失败。\n";
                }
            }
            catch (Exception Error)
            {
                ErrorMessage = ErrorMessage + Error.Message;
                ErrorMessage = ErrorMessage + "错误代码：0710232004。装载还入单基本信息失败。\n";
            }

            return Success;
        }

    }
}
