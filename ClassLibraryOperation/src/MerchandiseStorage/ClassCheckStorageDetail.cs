/*
 * Keeps a local copy of the detail lines of one stock-check sheet and mirrors each change to the
 * ServiceCheckStorage web service. Init stores the server address, user info string, sheet ID and
 * warehouse name that every later call uses, so it must run before Load or any edit. Load fills
 * CheckStorageDetailListDS once. Add, both Update overloads, Delete and
 * UpdateDetailAccounttingState call the service first and change the cached table only when the
 * service reports success. Lines are keyed by the "商品内码" column, compared trimmed and
 * case-insensitively. Errors are reported by appending coded text to the caller's ErrorMessage,
 * which callers should pass in empty.
 */
using System;
using System.Data;
using System.Net;
using System.Windows.Forms;
using ClassLibraryOperation.CheckStorage;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
namespace ClassLibraryOperation.MerchandiseStorage
{
    /// <summary>
    /// The edit methods index Tables[0], so a successful Load, which gives the DataSet its table,
    /// must come before them. The lookup loops in Update, Delete and UpdateDetailAccounttingState
    /// walk only RowCount rows, so RowCount has to match Tables[0].Rows.Count; Load, Add and Delete
    /// keep the two equal.
    /// </summary>
    public class ClassCheckStorageDetail
    {
        //##Load Parameter Start

        public bool Loaded = false;

        //##Load Parameter End
        //##Fill DS Start

        public DataSet CheckStorageDetailListDS = new DataSet();

        //##Fill DS End
        //##Fill Row Index Start

        public int RowCount = 0;

        //##Fill Row Index End

        private string ServerAddress = "";
        /// <summary>
        /// Passed unchanged to every service call, and parsed by ClassUserInfo to get the UserID
        /// written into new or edited rows.
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// Identifies the sheet on every service call and fills the "盘点表编号" column of rows this
        /// class writes.
        /// </summary>
        private string CheckStorageID = "";
        /// <summary>
        /// Among the service calls here, only AddCheckStorageDetail receives this value; the other
        /// calls identify a line by sheet ID and merchandise ID.
        /// </summary>
        private string WarehouseName = "";
        //构造函数
        public ClassCheckStorageDetail()
        {
        }

    
        /// <summary>
        /// Only stores the four values; nothing is checked or fetched here. Calling it again
        /// retargets later service calls but leaves Loaded and the cached rows as they are, so a
        /// following Load returns the old data until Loaded is cleared.
        /// </summary>
        public void Init(string serverAddress,string userInfoString,string checkStorageID,string warehouseName)
        {
            ServerAddress =serverAddress;
            UserInfoString = userInfoString;
            CheckStorageID=checkStorageID;
            WarehouseName=warehouseName;
        }
        /// <summary>
        /// Returns true when the lines are already cached or were just fetched. Once Loaded is
        /// true, later calls return at once with no server call; set Loaded to false to force a
        /// refresh. On failure Loaded stays false, the result is false and the reason is appended
        /// to ErrorMessage.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            bool RecordExist = false;
          //装载商品盘点完成情况表详细信息
            if (Loaded == true)
            {
                RecordExist = true;
            }
            else
            {
                try
                {
                    //链接CheckStorageDetail Web Services
                    ServiceCheckStorage aboutCheckStorageDetail = new ServiceCheckStorage();
                    string aboutCheckStorageDetailURL = aboutCheckStorageDetail.Url;
                    // The proxy's default URL is passed by reference to ClassData.SetUrl together
                    // with ServerAddress and the result is assigned back, so the call goes to the
                    // server given in Init.
                    ClassData.SetUrl(ref aboutCheckStorageDetailURL, ServerAddress);
                    aboutCheckStorageDetail.Url = aboutCheckStorageDetailURL;
                    // Sends the current Windows identity with the request.
                    aboutCheckStorageDetail.Credentials = CredentialCache.DefaultCredentials;

                    //装载商品盘点完成情况表详细信息 列表
                    {
                        // Rows and the count are reset before the merge so that nothing from an
                        // earlier attempt mixes with the new result, and a failed reload leaves
                        // RowCount at 0.
                        CheckStorageDetailListDS.Clear();
                        RowCount = 0;
                        CheckStorageDetailListDS.Merge(aboutCheckStorageDetail.GetCheckStorageDetailList(UserInfoString ,CheckStorageID,ref ErrorMessage));
                    }
                    // Success is judged by ErrorMessage staying empty, not by the returned data,
                    // so text already in ErrorMessage on entry makes the load count as failed.
                    if (ErrorMessage == "")
                    {
                        // An empty sheet gives RowCount 0 but still marks the data as loaded.
                        RowCount = this.CheckStorageDetailListDS.Tables[0].Rows.Count;

                        Loaded = true;
                        RecordExist = true;
                    }
                    else
                    {
                        Loaded = false;
                        // The coded text goes after any message the service already wrote, so the
                        // caller sees both.
                        ErrorMessage = ErrorMessage + "错误代码：0503130921。装载盘点表详细信息失败。\n";
                    }
                }
                catch (Exception exc)
                {
                    Loaded = false;
                    // Exceptions from building the proxy or calling the service end up here;
                    // Loaded stays false, so the next call tries again.
                    ErrorMessage = ErrorMessage + exc.Message; 
                    ErrorMessage = ErrorMessage + "错误代码：0503130922。连接服务器失败。\n";                               
                }
            }
            return RecordExist;

        }
        /// <summary>
        /// Counts all rows of Tables[0] and adds one: with 4 rows the result is 5.
        /// </summary>
        public int GetNewNumber()
        {
            int MaxNumber=CheckStorageDetailListDS.Tables[0].Rows.Count+1;
            return MaxNumber;
        }
        /// <summary>
        /// Scans every row of Tables[0] rather than RowCount rows and compares both IDs trimmed and
        /// upper-cased, so " abc" matches "ABC". An empty table returns false.
        /// </summary>
        public bool MerchandiseExist(string merchandiseID)
        {
            bool Exist = false;
            for (int i = 0; i < CheckStorageDetailListDS.Tables[0].Rows.Count; i++)
            {
                string TestMerchandiseID = CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                if (merchandiseID.Trim().ToUpper() == TestMerchandiseID.Trim().ToUpper())
                {
                    Exist = true;
                    break;
                }
            }
            return Exist;
        }
        public bool Add(string merchandiseID, string merchandiseName,string Unit, decimal Balance,
                        decimal Amount, decimal DiffAmount, ref string ErrorMessage)
        {
            // Marks the new line "是" for both the check state and the accounting state.
            bool Successful = Add(merchandiseID,merchandiseName,Unit,Balance,Amount,DiffAmount,"是","是", ref ErrorMessage);
            return Successful;
        }
        /// <summary>
        /// Inserts on the server first. Only when AddCheckStorageDetail returns true is a matching
        /// row appended locally and RowCount refreshed. No check for an existing line with the same
        /// merchandise ID is made here; MerchandiseExist can be called beforehand.
        /// </summary>
        public bool Add(string merchandiseID, string merchandiseName, string Unit, decimal Balance,
                        decimal Amount, decimal DiffAmount,string CheckState,string AccountState,ref string ErrorMessage)
        {
            bool Successful = false;
            // Created before the try, so if the ClassUserInfo constructor throws, the exception
            // reaches the caller instead of being appended to ErrorMessage.
            ClassUserInfo UI = new ClassUserInfo(UserInfoString);
           //链接 CheckStorageDetail Web Services
            try
            {
                ServiceCheckStorage aboutCheckStorageDetail = new ServiceCheckStorage();
                string aboutCheckStorageDetailURL = aboutCheckStorageDetail.Url;
                ClassData.SetUrl(ref aboutCheckStorageDetailURL, ServerAddress);
                aboutCheckStorageDetail.Url = aboutCheckStorageDetailURL;

          //新增 CheckStorageDetail
                if (aboutCheckStorageDetail.AddCheckStorageDetail(UserInfoString, CheckStorageID, WarehouseName,
                                                                  merchandiseID,merchandiseName, Unit, Balance, Amount, DiffAmount,
                                                                  CheckState,AccountState, ref ErrorMessage))
                {
                    DataRow NewRow;
                    // NewRow takes its schema from the table that Load fetched, so the column
                    // names written below must match the ones GetCheckStorageDetailList returns.
                    NewRow = CheckStorageDetailListDS.Tables[0].NewRow();
                    NewRow["用户编号"] = UI.UserID;
                    NewRow["盘点表编号"] = CheckStorageID;
                    NewRow["商品内码"] = merchandiseID;
                    NewRow["商品名称"] = merchandiseName;
                    NewRow["计量单位"] =Unit;
                    NewRow["账面数量"] = Balance;
                    NewRow["盘点数量"] = Amount;
                    NewRow["盈亏数量"] = DiffAmount;
                    NewRow["盘点状态"] = CheckState;
                    NewRow["记账状态"] = AccountState;
                    CheckStorageDetailListDS.Tables[0].Rows.Add(NewRow);
                    RowCount = CheckStorageDetailListDS.Tables[0].Rows.Count;
                    Successful = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0603281840。新增盘点表详细信息失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0603281841。连接服务器失败。\n";
            }
            return Successful;

        }
        /// <summary>
        /// Finds the line and derives DiffAmount as counted minus book quantity, then hands
        /// DiffAmount back through ref. Example: a book quantity of 10 and Amount 7 give DiffAmount
        /// -3. The states are sent as "是" and "否", so after a successful edit the line's accounting
        /// state is "否".
        /// </summary>
        public bool Update(string merchandiseID, string merchandiseName,
                            decimal Amount, ref decimal DiffAmount, ref string ErrorMessage)
        {
            bool Successful = false;
            decimal countAmount=0;
            bool TestBool=false;
            ClassUserInfo UI=new ClassUserInfo(UserInfoString);
                        
                        // i is declared outside the loop so it still holds the matching index
                        // after break; the write-back below reuses it.
                        int i = 0;
                        for (i = 0; i < RowCount; i++)
                        {
                            if (CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper()
                                == merchandiseID.Trim().ToUpper())
                            {
                                // This parse runs outside the try, so a book quantity that is not
                                // a valid decimal throws to the caller instead of being appended
                                // to ErrorMessage.
                                countAmount = decimal.Parse(this.CheckStorageDetailListDS.Tables[0].Rows[i]["账面数量"].ToString());
                                DiffAmount = Amount - countAmount;
                                TestBool = true;
                                break;
                            }
                        }
                        // When no row matches, no server call is made and DiffAmount keeps the
                        // value the caller passed in.
                        if (TestBool)
                        {
                            //链接 CheckStorageDetail Web Services
                            try
                            {
                                ServiceCheckStorage aboutCheckStorageDetail = new ServiceCheckStorage();
                                string aboutCheckStorageDetailURL = aboutCheckStorageDetail.Url;
                                ClassData.SetUrl(ref aboutCheckStorageDetailURL, ServerAddress);
                                aboutCheckStorageDetail.Url = aboutCheckStorageDetailURL;

                                //修改 CheckStorageDetail
                                if (aboutCheckStorageDetail.UpdateCheckStorageDetail(UserInfoString,  CheckStorageID, 
                                                                                     merchandiseID,merchandiseName,countAmount, 
                                                                                     Amount, DiffAmount,
                                                                                    "是","否",ref ErrorMessage))
                                {
                                    // The cached row changes only after the server accepts the
                                    // update; the book quantity is written back with the same
                                    // value read above.
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["用户编号"] = UI.UserID;
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["盘点表编号"] =  CheckStorageID;
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"] = merchandiseID;
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["商品名称"] = merchandiseName;
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["账面数量"] = countAmount;
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["盘点数量"] = Amount;                                   
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["盈亏数量"] = DiffAmount;
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["盘点状态"] = "是";
                                    CheckStorageDetailListDS.Tables[0].Rows[i]["记账状态"] = "否";

                                    Successful = true;
                                }
                                else
                                {
                                    ErrorMessage = ErrorMessage + "错误代码：0603281642。更新盘点表详细信息失败。\n";
                                }
                            }
                            catch (Exception exc)
                            {
                                // Appends the exception's full ToString text, which includes type
                                // and stack trace, where the other methods append only Message.
                                ErrorMessage = ErrorMessage + exc;
                                ErrorMessage = ErrorMessage + "错误代码：0603281643。连接服务器失败。\n";
                            }
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0603281644。该盘点表详细信息不存在。\n";
                        }
            
            return Successful;

        }
        /// <summary>
        /// Adds addAmount to one line's counted quantity on the server through
        /// UpdateCheckStorageDetailAddAmount, then applies the same increment to the cached row.
        /// The check and accounting states of the line are left as they were. An unknown
        /// merchandise ID fails without a server call.
        /// </summary>
        public bool Update( string merchandiseID,decimal lastAmount,decimal addAmount, ref string ErrorMessage)
        {
            bool Successful = false;
            bool TestBool=false;
            ClassUserInfo UI = new ClassUserInfo(UserInfoString);

            int i = 0;
            for (i = 0; i < RowCount; i++)
            {
                if (CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper()
                    == merchandiseID.Trim().ToUpper())
                {
                    TestBool = true;
                    break;
                }
            }
            if (TestBool)
            {
                //链接 CheckStorageDetail Web Services
                try
                {
                    ServiceCheckStorage aboutCheckStorageDetail = new ServiceCheckStorage();
                    string aboutCheckStorageDetailURL = aboutCheckStorageDetail.Url;
                    ClassData.SetUrl(ref aboutCheckStorageDetailURL, ServerAddress);
                    aboutCheckStorageDetail.Url = aboutCheckStorageDetailURL;

                    //修改 CheckStorageDetail
                    if (aboutCheckStorageDetail.UpdateCheckStorageDetailAddAmount(UserInfoString, CheckStorageID,
                                                                     merchandiseID, addAmount,ref ErrorMessage))
                    {
                        CheckStorageDetailListDS.Tables[0].Rows[i]["用户编号"] = UI.UserID;
                        CheckStorageDetailListDS.Tables[0].Rows[i]["盘点表编号"] = CheckStorageID;
                        CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"] = merchandiseID;

                        // Counted quantity and difference both grow by addAmount, since difference
                        // is counted minus book and book is unchanged. Example: counted 5,
                        // difference -2 and addAmount 3 give 8 and 1. A value that does not parse
                        // throws inside the try and is reported with the connection-failure text.
                        decimal aboutAmount =decimal.Parse(CheckStorageDetailListDS.Tables[0].Rows[i]["盘点数量"].ToString());
                        aboutAmount += addAmount;          
                        CheckStorageDetailListDS.Tables[0].Rows[i]["盘点数量"] = aboutAmount;

                        aboutAmount=decimal.Parse(CheckStorageDetailListDS.Tables[0].Rows[i]["盈亏数量"].ToString())+addAmount ;
                        CheckStorageDetailListDS.Tables[0].Rows[i]["盈亏数量"] = aboutAmount ;

                        Successful = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0805032016。更新盘点表详细信息失败。\n";
                    }
                }
                catch (Exception exc)
                {
                    ErrorMessage = ErrorMessage + exc;
                    ErrorMessage = ErrorMessage + "错误代码：0805032017。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0805032018。该盘点表详细信息不存在。\n";
            }

            return Successful;

        }
        /// <summary>
        /// Finds the first matching row within RowCount, deletes the line on the server, and then
        /// removes the cached row. An unknown merchandise ID fails with no server call.
        /// </summary>
        public bool Delete(string merchandiseID, ref string ErrorMessage)
        {
            bool Successful = false;
            bool TestBool = false;
            int DeleteIndex = 0;
            for (int i = 0; i < RowCount; i++)
            {
                if (CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper()
                    == merchandiseID.Trim().ToUpper())
                {
                    TestBool = true;
                    DeleteIndex = i;
                    break;
                }
            }
            if (TestBool)
            {
      //链接 CheckStorageDetail Web Services
            ClassUserInfo UI = new ClassUserInfo(UserInfoString);
            try
            {
                ServiceCheckStorage aboutCheckStorageDetail = new ServiceCheckStorage();
                string aboutCheckStorageDetailURL = aboutCheckStorageDetail.Url;
                ClassData.SetUrl(ref aboutCheckStorageDetailURL, ServerAddress);
                aboutCheckStorageDetail.Url = aboutCheckStorageDetailURL;

              //删除 CheckStorageDetail
                if (aboutCheckStorageDetail.DeleteCheckStorageDetail(UserInfoString,  CheckStorageID,
                                                                     merchandiseID, ref ErrorMessage))
                {
                    // RemoveAt takes the row out of the collection entirely. Lowering RowCount by
                    // one keeps it equal to Tables[0].Rows.Count for the later lookup loops.
                    CheckStorageDetailListDS.Tables[0].Rows.RemoveAt(DeleteIndex);
                    RowCount = RowCount -1;
                    Successful = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0603291800。删除盘点表详细信息失败。\n";
                }
            }
            catch (Exception exc)
            {
                ErrorMessage = ErrorMessage + exc.Message;
                ErrorMessage = ErrorMessage + "错误代码：0603291801。连接服务器失败。\n";
            }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0603291802。该商品不存在。\n";
            }
            return Successful;

        }
        /// <summary>
        /// Scans all rows with the same trimmed, case-insensitive match as MerchandiseExist and
        /// returns true on the first hit.
        /// </summary>
        public bool MerchandiseInDetailList(string merchandiseID)
        {
            bool Exist = false;
            for (int i = 0; i < CheckStorageDetailListDS.Tables[0].Rows.Count; i++)
            {
                string TestmerchandiseID = CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                if (merchandiseID.Trim().ToUpper() == TestmerchandiseID.Trim().ToUpper())
                {
                    Exist = true;
                    break;
                }
            }
            return Exist;
        }
        /// <summary>
        /// Changes only the "记账状态" column. The server is updated with State first, and the cached
        /// row takes State only on success. A merchandise ID not found in the first RowCount rows
        /// fails without a server call.
        /// </summary>
        public bool UpdateDetailAccounttingState(string merchandiseID,string State, ref string ErrorMessage)
        {
            bool Successful = false;
            bool TestBool = false;
            int UpdateIndex = 0;
            for (int i = 0; i < RowCount; i++)
            {
                if (CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper()
                    == merchandiseID.Trim().ToUpper())
                {
                    TestBool = true;
                    UpdateIndex = i;
                    break;
                }
            }
            if (TestBool)
            {
                //链接 CheckStorageDetail Web Services
                ClassUserInfo UI = new ClassUserInfo(UserInfoString);
                try
                {
                    ServiceCheckStorage aboutCheckStorageDetail = new ServiceCheckStorage();
                    string aboutCheckStorageDetailURL = aboutCheckStorageDetail.Url;
                    ClassData.SetUrl(ref aboutCheckStorageDetailURL, ServerAddress);
                    aboutCheckStorageDetail.Url = aboutCheckStorageDetailURL;

                    //更新 CheckStorageDetail 记账状态
                    if (aboutCheckStorageDetail.UpdateDetailAccounttingState(UserInfoString, CheckStorageID,
                                                                         merchandiseID, State, ref ErrorMessage))
                    {
                        CheckStorageDetailListDS.Tables[0].Rows[UpdateIndex]["记账状态"] = State;
                        Successful = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0604051655。更新盘点表详细信息记账状态失败。\n";
                    }
                }
                catch (Exception exc)
                {
                    ErrorMessage = ErrorMessage + exc.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0604051656。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0604051657。该商品不存在。\n";
            }
            return Successful;

        }
        //设置UserInfoString：
        public void SetUserInfoString(string UIS)
        {
            // Only later calls use the new value; rows already cached keep the UserID they were
            // written with.
            UserInfoString = UIS;
        }
        //设置服务器链接地址
        public void SetServerAddress(string SA)
        {
            // Affects only later calls. Loaded is not reset, so data cached from the previous
            // server stays in use until Loaded is cleared.
            ServerAddress = SA;
        }
        /// <summary>
        /// Returns the counted quantity from the first row whose ID matches, trimmed and
        /// case-insensitively. It returns 0 both when no row matches and when the stored value does
        /// not parse, so a 0 result does not tell an absent line from one counted as zero.
        /// </summary>
        public decimal GetChechedAmount(string merchandiseID)
        {
            decimal amount=0;
            for (int i = 0; i < CheckStorageDetailListDS.Tables[0].Rows.Count; i++)
            {
                string TestMerchandiseID = CheckStorageDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                if (merchandiseID.Trim().ToUpper() == TestMerchandiseID.Trim().ToUpper())
                {
                    // TryParse also sets amount to 0 when it fails; the else branch repeats that
                    // and stops the scan.
                    if (decimal.TryParse(CheckStorageDetailListDS.Tables[0].Rows[i]["盘点数量"].ToString(), out amount))
                    {
                        break;
                    }
                    else
                    {
                        amount = 0;
                        // 失败的时候就返回
                        break;
                    }
                }
            }
            return amount;
        }
    }
}
