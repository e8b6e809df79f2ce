/*
 * Keeps a client-side DataSet copy of the opening stock balance lines for one warehouse and
 * mirrors changes made through a web service proxy. Init stores the server address, user string
 * and warehouse. Load fills the DataSet once and then serves the cache until Loaded is cleared.
 * Add, Update and Delete call the server first and change the local table only when the call
 * succeeds. RowCount bounds the loops in Update and Delete, while the lookup helpers read the live
 * table. Each server method appends to the ref ErrorMessage and returns false on failure.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.MerchandiseStorage
{
    /// <summary>
    /// Opening stock balance lines for one warehouse, named by the third Init argument. Rows are
    /// keyed by merchandise id.
    /// </summary>
    public class ClassInitStorageBalanceDetail
    {
        /// <summary>
        /// Passed with the proxy's default Url to ClassData.SetUrl before every server call, so
        /// changing it affects only later calls.
        /// </summary>
        private string ServerAddress="";
        private string UserInfoString="";
        /// <summary>
        /// Sent with every service call to pick the warehouse; it is also written into the local
        /// rows by Add and Update.
        /// </summary>
        private string WarehouseName = "";

        

        /// <summary>
        /// Tables[0] exists only after a successful Load merges the server result, so every member
        /// except Load and the setters depends on it.
        /// </summary>
        public System.Data.DataSet InitStorageBalanceDetailListDS = new System.Data.DataSet();

        /// <summary>
        /// Set true only by a successful Load and never cleared by any member here; once true, Load
        /// skips the server.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// Kept equal to Tables[0].Rows.Count by Load, Add and Delete, because Update and Delete
        /// loop only up to this value.
        /// </summary>
        public int RowCount;

        public ClassInitStorageBalanceDetail()
        {}

        /// <summary>
        /// Loaded is not reset, so changing the warehouse does not cause a reload.
        /// </summary>
        public void Init(string SA, string UIS, string SID)
        {
            ServerAddress = SA;
            UserInfoString = UIS;
            WarehouseName= SID;
        }

        /// <summary>
        /// Returns true without calling the server once Loaded is set. Success requires
        /// ErrorMessage to stay empty, so pass an empty string.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            // Starts false; only the cached path and the success branch set it to true.
            bool ErrorCode = false;
       
            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．从数据库表Sale.[InitStorageBalance]中读取指定仓库
            //的商品库存初始化表记录详细清单。
            //2．检查是否发生错误。
            //3．如果出错，返回“ErrorCode=false”，并返回错误信息。
            //4．如果没有，则返回“ErrorCode=true”。

            //开始。
            if (Loaded)
            {
                // The cached rows are not checked against the server, and ErrorMessage is left
                // untouched.
                ErrorCode = true;
            }
            else
            {
                try
                {
                    // A new proxy is built on every call, so no connection state carries over
                    // between methods.
                    ClassLibraryOperation.WebServiceInitStorage.WebServiceInitStorageBalance ServiceSP = new ClassLibraryOperation.WebServiceInitStorage.WebServiceInitStorageBalance();
                    string StrUrl = ServiceSP.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                    ServiceSP.Url = StrUrl;
                    // Only Load sets the current Windows credentials on its proxy; Add, Update and
                    // Delete send none.
                    ServiceSP.Credentials =
                        System.Net.CredentialCache.DefaultCredentials;
                    // Clear empties the rows but keeps the table schema, so old lines are not
                    // merged together with the new ones. Resetting RowCount here keeps it matching
                    // the empty table if the server reports an error.
                    InitStorageBalanceDetailListDS.Clear();
                    RowCount = 0;
                    //装载商品库存初始化表记录详细清单。
                    InitStorageBalanceDetailListDS.Merge(ServiceSP.GetInitStorageBalanceDetailList(UserInfoString, WarehouseName, ref ErrorMessage));
                    if (ErrorMessage == "")
                    {
                        // The count is taken from the first table of the merged result, which the
                        // other members treat as the detail list.
                        RowCount = InitStorageBalanceDetailListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        ErrorCode = true;
                    }
                    else
                    {
                        // Leaving Loaded false makes the next Load call ask the server again.
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0604112230。装载商品库存初始化表详细信息失败。\n";
                    }

                }
                catch (Exception e)
                {
                    // Catches failures from building the proxy, the call or the Merge. If the
                    // failure came before the Clear, RowCount keeps its old value.
                    Loaded = false;
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0604112231。连接服务器失败。\n";
                }
            }

            //结束。
            return ErrorCode;
        }


        /// <summary>
        /// The server record gets DateTime.Now as its init date, but no date is stored in the local
        /// row. The user id is read by parsing UserInfoString through ClassUserInfo.
        /// </summary>
        public bool Add(string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, ref string ErrorMessage)
        {
            bool ErrorCode = false;

            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．将新商品库存初始化记录上传数据库表Sale.
            //InitStorageBalance中，并加入商品库存初始化表记录详细清单。
            //2．检查是否发生错误。
            //3．如果出错，返回“ErrorCode=false”，并返回错误信息。
            //4．如果没有，则返回“ErrorCode=true”。

            //开始。
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
            //初始化网络服务类。
            try
            {
                ClassLibraryOperation.WebServiceInitStorage.WebServiceInitStorageBalance ServiceSP = new ClassLibraryOperation.WebServiceInitStorage.WebServiceInitStorageBalance();
                string StrUrl = ServiceSP.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                ServiceSP.Url = StrUrl;
                ////////////////////////////////////////////////////////////////////////
                //商品库存初始化表记录详细清单中插入新记录。
                if (ServiceSP.InsertMerchandiseInit(UserInfoString, WarehouseName, DateTime.Now, merchandiseID, merchandiseName, Unit, Price, Amount, ref ErrorMessage))
                {
                    // NewRow needs Tables[0], so Add requires an earlier successful Load, and
                    // every column named below must exist in the loaded schema.
                    DataRow NewRow = InitStorageBalanceDetailListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["仓库"] = WarehouseName;
                    NewRow["商品内码"] = merchandiseID;
                    NewRow["商品名称"] = merchandiseName;
                    NewRow["计量单位"] = Unit;
                    NewRow["单价"] = Price;
                    NewRow["数量"] = Amount;
                    InitStorageBalanceDetailListDS.Tables[0].Rows.Add(NewRow);
                    // Re-read from the table so that the Update and Delete loops also reach the
                    // new row.
                    RowCount = InitStorageBalanceDetailListDS.Tables[0].Rows.Count;
                    ErrorCode = true;
                }
                else
                {
                    // When the service returns false, the local table is left exactly as it was.
                    ErrorMessage = ErrorMessage + "错误代码：0604112232。新增商品库存初始化表详细信息失败。\n";
                }

            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0604112233。连接服务器失败。\n";
            }
            //结束。
            return ErrorCode;
        }


        /// <summary>
        /// InitDate is passed only to the server and is not copied into the local row. If the id is
        /// not found locally, the server is never called.
        /// </summary>
        public bool Update(DateTime InitDate, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, ref string ErrorMessage)
        {
            bool ErrorCode = false;
            bool Find = false;

            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．将修改后的商品库存初始化记录上传数据库表Sale.
            //InitStorageBalance中，并更新商品库存初始化表记录详细清单。
            //2．检查是否发生错误。
            //3．如果出错，返回“ErrorCode=false”，并返回错误信息。
            //4．如果没有，则返回“ErrorCode=true”。

            //开始。
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            //打开ClassInitStorageBalanceDetail类数据集。
            int i = 0;
            // The match is case-sensitive and untrimmed, unlike Delete and the lookup helpers,
            // which trim and ignore case.
            for (i=0;i<RowCount;i++)
            {
                // After the break, i holds the index of the matching row, and the writes below use
                // it.
                if (InitStorageBalanceDetailListDS.Tables[0].Rows[i]["商品内码"].ToString() == merchandiseID)
                {
                    Find = true;
                    break;
                }
            }
            //初始化网络服务类。
            if (Find)
            {
                try
                {
                    ClassLibraryOperation.WebServiceInitStorage.WebServiceInitStorageBalance ServiceSP = new ClassLibraryOperation.WebServiceInitStorage.WebServiceInitStorageBalance();
                    string StrUrl = ServiceSP.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                    ServiceSP.Url = StrUrl;
                    ////////////////////////////////////////////////////////////////////////
                    //商品库存初始化表记录详细清单中更改记录。
                    if (ServiceSP.UpdateMerchandiseInit(UserInfoString, WarehouseName, InitDate, merchandiseID, merchandiseName, Unit, Price, Amount, ref ErrorMessage))
                    {
                        // Merchandise id is the lookup key and is left unchanged.
                        InitStorageBalanceDetailListDS.Tables[0].Rows[i]["用户编号"] = UserInfo.UserID;
                        // The warehouse cell is overwritten with the current WarehouseName, which
                        // can differ from the loaded value if Init was called again.
                        InitStorageBalanceDetailListDS.Tables[0].Rows[i]["仓库"] = WarehouseName;
                        InitStorageBalanceDetailListDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                        InitStorageBalanceDetailListDS.Tables[0].Rows[i]["计量单位"] = Unit;
                        InitStorageBalanceDetailListDS.Tables[0].Rows[i]["单价"] = Price;
                        InitStorageBalanceDetailListDS.Tables[0].Rows[i]["数量"] = Amount;
                        ErrorCode = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0604112234。更新商品库存初始化表详细信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    // This branch appends the whole exception text, while Load, Add and Delete
                    // append only e.Message.
                    ErrorMessage = ErrorMessage + e;
                    ErrorMessage = ErrorMessage + "错误代码：0604112235。连接服务器失败。\n";
                }
            }
            else
            {
                // Reached when the id is not among the first RowCount rows, including an empty
                // list.
                ErrorMessage = ErrorMessage + "错误代码：0604112236。该商品库存初始化表详细信息不存在。\n";
            }
            //结束。
            return ErrorCode;
        }


        /// <summary>
        /// merchandiseName is passed to the server only; the local lookup matches on the id alone.
        /// </summary>
        public bool Delete(string merchandiseID, string merchandiseName, ref string ErrorMessage)
        {
            bool ErrorCode = false;
            bool Find = false;
            // Used only when Find is true, so the default of 0 is never used to remove a row.
            int CurrentRow = 0;

            /////////////////////////////////////////////
            //此方法完成以下功能：
            //1．删除该商品库存初始化表记录详细清单中某条记录在服务器
            //上的记载。
            //2．删除该商品库存初始化表记录详细清单中某条记录在客户端
            //的记载，删除数据集中的该项记录，更新商品库存初始化表
            //记录数。
            //3．检查是否发生错误。
            //4．如果出错，返回“ErrorCode=false”，并返回错误信息。
            //5．如果没有，则返回“ErrorCode=true”。

            //开始。
            for (int i = 0; i < RowCount; i++)
            {
                // Trims and ignores case, so " ab " matches "AB".
                if (InitStorageBalanceDetailListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                {
                    Find = true;
                    CurrentRow = i;
                    break;
                }
            }
            if (Find)
            {
                ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);
                try
                {
                    ClassLibraryOperation.WebServiceInitStorage.WebServiceInitStorageBalance ServiceSP = new ClassLibraryOperation.WebServiceInitStorage.WebServiceInitStorageBalance();
                    string StrUrl = ServiceSP.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref StrUrl, ServerAddress);
                    ServiceSP.Url = StrUrl;
                    ////////////////////////////////////////////////////////////////////////
                    //商品库存初始化表记录详细清单中删除记录。
                    if (ServiceSP.DeleteInitStorageBalanceDetail(UserInfoString, WarehouseName, merchandiseID, merchandiseName, ref ErrorMessage))
                    {
                        // The row is removed only after the server delete succeeds. No renumbering
                        // is needed because rows are keyed by id.
                        InitStorageBalanceDetailListDS.Tables[0].Rows.RemoveAt(CurrentRow);
                        // Decremented instead of re-read, so it stays equal to the table count
                        // only if it already matched before the delete.
                        RowCount = RowCount - 1;
                        ErrorCode = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0604112237。删除商品库存初始化表详细信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0604112238。连接服务器失败。\n";
                }
            }
            else
            {
                // Returned without contacting the server when no row matches, for example when
                // RowCount is 0.
                ErrorMessage = ErrorMessage + "错误代码：0604112239。该项目不存在。\n";
            }
            //结束。
            return ErrorCode;
        }
        /// <summary>
        /// 判断商品是否在商品状态详细列表中
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <returns>真假</returns>
        public bool MerchandiseInDetailList(string merchandiseID)
        {
            bool status = false;
            string thisID = "";
            // Loops over the live table count rather than RowCount, so it needs Tables[0] to exist
            // (after Load). Returns the first match.
            for (int i = 0; i < InitStorageBalanceDetailListDS.Tables[0].Rows.Count; i++)
            {
                thisID = InitStorageBalanceDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                // A null merchandiseID throws at Trim here, because nothing checks for null first.
                if (merchandiseID.Trim().ToUpper() == thisID.Trim().ToUpper())
                {
                    status = true;
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// 获得商品初始数量
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <returns>初始数量</returns>
        public decimal GetInitAmount(string merchandiseID)
        {
            // Starts at 0, which is also the result when no row matches. For example, a stored
            // quantity of "12.50" returns 12.50, and "" returns 0.
            decimal Amount=0;
            string thisID = "";
            for (int i = 0; i < InitStorageBalanceDetailListDS.Tables[0].Rows.Count; i++)
            {
                thisID = InitStorageBalanceDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                if (merchandiseID.Trim().ToUpper() == thisID.Trim().ToUpper())
                {
                    // A quantity that is missing or unparsable gives 0. An id that is not found
                    // also gives 0, so the two cases cannot be told apart.
                    if (decimal.TryParse(InitStorageBalanceDetailListDS.Tables[0].Rows[i]["数量"].ToString(), out Amount))
                    { break; }
                    else
                    {
                        Amount = 0;
                        break;
                    }
                }
            }
            return Amount;
        }
        /// <summary>
        /// 设置用户信息参数
        /// </summary>
        /// <param name="UIS">用户信息参数</param>
        public void SetUserInfoString(string UIS)
        {
            // Does not clear Loaded or the DataSet; only later server calls use the new value.
            UserInfoString = UIS;
        }

        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA">服务器地址</param>
        public void SetServerAddress(string SA)
        {
            // Like SetUserInfoString, this takes effect on the next call that builds a proxy and
            // leaves the cached rows as they are.
            ServerAddress = SA;
        }
    }
}
