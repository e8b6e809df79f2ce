/*
 * Caches, in a DataSet, the records returned for one range of two DateTime bounds, and mirrors the
 * changes made through a web service. Load refetches only when the requested bounds differ from
 * the cached ones or the last load failed. Add, Update and Delete call the service first and touch
 * the cached rows only after it reports success. GetNewReturnBorrowMoneyID and
 * ReturnBorrowMoneyIDExist just pass through to the service. Each call builds a fresh proxy whose
 * URL comes from ServerAddress, and every failure appends text to the caller's ErrorMessage.
 */
using System;
using System.Data;

namespace ClassLibraryOperation.ReturnBorrowMoney
{
    public class ClassReturnBorrowMoney
    {
        public Boolean Loaded = false;
        /// <summary>
        /// Bounds of the cached rows. They are set only by a successful Load and compared with the
        /// arguments of the next Load.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Mirrors the first table's row count and bounds the Update and Delete searches. It is
        /// reset after every row add or removal and zeroed when a load fails.
        /// </summary>
        public int RowCount = 0;
        public DataSet ReturnBorrowMoneyListDS = new DataSet();
        private string ServerAddress = "";
        private string UserInfoString = "";

        public ClassReturnBorrowMoney(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }

        public Boolean Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            Boolean blResult = false;
            // A cache hit needs both bounds equal to the stored ones: a second Load with the same
            // two values returns true without a service call, while changing either bound
            // refetches.
            if ((this.Loaded) && (this.StartDate == FromDate) && (this.EndDate == BeforeDate))
            {
                blResult = true;
            }
            else
            {
                try
                {
                    ServiceReturnBorrowMoney serReturnBorrowMoney
                         = new ServiceReturnBorrowMoney();
                    string s = serReturnBorrowMoney.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                    serReturnBorrowMoney.Url = s;
                    serReturnBorrowMoney.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Cleared before Merge so that the new range replaces the old rows rather than
                    // adding to them; if the fetch throws, the cache stays empty.
                    this.ReturnBorrowMoneyListDS.Clear();
                    this.ReturnBorrowMoneyListDS.Merge(serReturnBorrowMoney.GetReturnBorrowMoneyList(
                        this.UserInfoString , FromDate , BeforeDate , ref ErrorMessage));
                    // Success means ErrorMessage is still empty after the call, so it must be
                    // empty on entry.
                    if (ErrorMessage == "")
                    {
                        this.RowCount = this.ReturnBorrowMoneyListDS.Tables[0].Rows.Count;
                        this.Loaded = true;
                        blResult = true;
                        // The bounds are stored only on success, so a failed load never makes a
                        // later call look like a cache hit.
                        this.StartDate = FromDate;
                        this.EndDate = BeforeDate;
                    }
                    else
                    {
                        this.Loaded = false;
                        this.RowCount = 0;
                        ErrorMessage = ErrorMessage + "错误代码：0507130901。装载归还借入资金单基本信息失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    this.Loaded = false;
                    this.RowCount = 0;
                    ErrorMessage = ErrorMessage + ept.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0507130902。装载归还借入资金单基本信息失败。\n";
                }
            }
            return blResult;

        }//Load() End.

        public Boolean Add(string ReturnBorrowMoneyID , DateTime ReturnBorrowMoneyDate , string Bargainer , 
            decimal Money , string Abstract ,string Account ,string Staff ,string Memo,ref string ErrorMessage)
        {
            Boolean blResult = false;
            ClassLibraryUserInfo.ClassUserInfo userInfo 
                = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            try
            {
                ServiceReturnBorrowMoney serReturnBorrowMoney
                     = new ServiceReturnBorrowMoney();
                string s = serReturnBorrowMoney.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                serReturnBorrowMoney.Url = s;

                if (serReturnBorrowMoney.InsertReturnBorrowMoneyBaseInfo(this.UserInfoString ,
                    ReturnBorrowMoneyID , ReturnBorrowMoneyDate , Bargainer, Money , Abstract
                    , Account  , Staff ,  Memo , ref ErrorMessage))
                {
                    // The service insert runs first. Only on success are the nine cached columns
                    // filled from the same arguments, with 用户编号 taken from the parsed
                    // UserInfoString. Tables[0] must exist, so Load must have succeeded.
                    DataRow drNew = this.ReturnBorrowMoneyListDS.Tables[0].NewRow();
                    drNew["用户编号"] = userInfo.UserID;
                    drNew["借入资金归还单编号"] = ReturnBorrowMoneyID;
                    drNew["归还日期"] = ReturnBorrowMoneyDate;
                    drNew["债权人"] = Bargainer ;
                    drNew["归还金额"] = Money;
                    drNew["摘要"] = Abstract;
                    drNew["支出账户"] = Account;
                    drNew["经手人"] = Staff;
                    drNew["备注"] = Memo;
                    this.ReturnBorrowMoneyListDS.Tables[0].Rows.Add(drNew);
                    this.RowCount = this.ReturnBorrowMoneyListDS.Tables[0].Rows.Count;
                    blResult = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507131200。新增归还借入资金单失败。\n";
                }
            }
            catch (Exception ept)
            {
                ErrorMessage = ErrorMessage + ept.Message;
                ErrorMessage = ErrorMessage + "错误代码：0507131201。连接服务器失败。\n";
            }

            return blResult;
        }//Add() End.

        public Boolean Update(string ReturnBorrowMoneyID , DateTime ReturnBorrowMoneyDate , string Bargainer , 
            decimal Money , string Abstract ,string Account ,string Staff ,string Memo,ref string ErrorMessage)
        {
            Boolean blResult = false;
            Boolean blFind = false;
            ClassLibraryUserInfo.ClassUserInfo userInfo = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);

            try
            {
                ServiceReturnBorrowMoney serReturnBorrowMoney
                     = new ServiceReturnBorrowMoney();
                string s = serReturnBorrowMoney.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                serReturnBorrowMoney.Url = s;

                if (serReturnBorrowMoney.UpdateReturnBorrowMoneyBaseInfo(this.UserInfoString ,
                    ReturnBorrowMoneyID , ReturnBorrowMoneyDate , Bargainer, Money , Abstract
                    , Account  , Staff ,  Memo , ref ErrorMessage))
                {
                    // After the server update, the cached row with an exactly matching ID gets the
                    // seven editable columns; its ID and 用户编号 stay as they are.
                    for (int i = 0; i < this.RowCount; i++)
                    {
                        if (this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["借入资金归还单编号"].ToString() == ReturnBorrowMoneyID)
                        {
                            this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["归还日期"] = ReturnBorrowMoneyDate ;
                            this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["债权人"] = Bargainer;
                            this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["归还金额"] = Money;
                            this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["摘要"] = Abstract;
                            this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["支出账户"] = Account;
                            this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["备注"] = Memo;

                            blFind = true;
                            break;
                        }
                    }
                    // True only when the service succeeded and the row was cached. A record
                    // outside the loaded range gives false with the not-exists message even though
                    // the service call returned true.
                    if (blFind)
                    {
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0507131202。该归还借入资金单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507131203。更新归还借入资金单失败。\n";
                }
            }
            catch (Exception ept)
            {
                ErrorMessage = ErrorMessage + ept.Message;
                ErrorMessage = ErrorMessage + "错误代码：0507131204。连接服务器失败。\n";
            }

            return blResult;
        }//Update() End.

        public string GetNewReturnBorrowMoneyID( ref string ErrorMessage)
        {
            string strResult = "";
            try
            {
                ServiceReturnBorrowMoney serReturnBorrowMoney
                     = new ServiceReturnBorrowMoney();
                string s = serReturnBorrowMoney.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                serReturnBorrowMoney.Url = s;

                strResult = serReturnBorrowMoney.NewReturnBorrowMoneyID(this.UserInfoString , ref ErrorMessage);

                // An empty string is the failure signal for callers, and the method also returns
                // an empty string when an exception is caught.
                if (strResult == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507131205。获得新借入资金归还单编号失败。\n";
                }

            }
            catch (Exception ept)
            {
                ErrorMessage = ErrorMessage + ept;
                ErrorMessage = ErrorMessage + "错误代码：0507131206。连接服务器失败。\n";
            }

            return strResult;

        }//GetNewReturnBorrowMoneyID() End.

        public Boolean ReturnBorrowMoneyIDExist(string ReturnBorrowMoneyID , ref string ErrorMessage)
        {
            Boolean blResult = false;
            try
            {
                ServiceReturnBorrowMoney serReturnBorrowMoney
                     = new ServiceReturnBorrowMoney();
                string s = serReturnBorrowMoney.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                serReturnBorrowMoney.Url = s;

                blResult = serReturnBorrowMoney.ReturnBorrowMoneyIDExist(this.UserInfoString, ReturnBorrowMoneyID , 
                    ref ErrorMessage);

                // Any text in ErrorMessage forces false even when the service answered true, so
                // callers must pass an empty string.
                if (ErrorMessage != "")
                {
                    blResult = false;
                    ErrorMessage = ErrorMessage + "错误代码：0507131207。检查借入资金归还单编号失败。\n";
                }
            }
            catch (Exception ept)
            {
                blResult = false;
                ErrorMessage = ErrorMessage + ept.Message;
                ErrorMessage = ErrorMessage + "错误代码：0507131208。连接服务器失败。\n";
            }
            return blResult;

        }//ReturnBorrowMoneyIDExist() End.

        public Boolean Delete(string ReturnBorrowMoneyID , ref string ErrorMessage)
        {
            Boolean blResult = false;
            Boolean blFind = false;
            int intPos = -1;
            // Exact, case-sensitive ID match within the cached rows; an ID that is not cached is
            // reported as missing without calling the service.
            for(int i = 0; i < this.RowCount; i++)
            {
                if(this.ReturnBorrowMoneyListDS.Tables[0].Rows[i]["借入资金归还单编号"].ToString() == ReturnBorrowMoneyID)
                {
                    intPos = i;
                    blFind = true;
                    break;
                }
            }
            if(blFind)
            {
                ClassLibraryUserInfo.ClassUserInfo userInfo 
                    = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);

                try
                {
                    ServiceReturnBorrowMoney serReturnBorrowMoney
                         = new ServiceReturnBorrowMoney();
                    string s = serReturnBorrowMoney.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                    serReturnBorrowMoney.Url = s;
                    // The amount and account are read from the cached row and sent to the service
                    // with the ID. If the cell text does not parse as a decimal, the exception
                    // lands in the catch, the service is not called and the row stays.
                    decimal cost = decimal.Parse(this.ReturnBorrowMoneyListDS.Tables[0].Rows[intPos]["归还金额"].ToString());
                    string conAccount = this.ReturnBorrowMoneyListDS.Tables[0].Rows[intPos]["支出账户"].ToString();

                    if (serReturnBorrowMoney.DeleteReturnBorrowMoney(this.UserInfoString, ReturnBorrowMoneyID , 
                        cost , conAccount , ref ErrorMessage))
                    {
                        // Removes the cached row at the found index only after the service
                        // succeeds, then refreshes RowCount.
                        this.ReturnBorrowMoneyListDS.Tables[0].Rows.RemoveAt(intPos);
                        this.RowCount = this.ReturnBorrowMoneyListDS.Tables[0].Rows.Count;
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0507131210。删除归还借入资金单失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    ErrorMessage = ErrorMessage + ept.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0507131211。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0507131209。该归还借入资金单不存在。\n";
            }
            return blResult;
        }//Delete() End.

        /// <summary>
        /// Used by the next service call; the cached rows and the Loaded state are left as they
        /// are.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            this.ServerAddress = SA;
        } 

    }//ClassReturnBorrowMoney class End.
}
