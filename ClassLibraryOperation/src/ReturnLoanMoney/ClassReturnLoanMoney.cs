using System;
using System.Data;

namespace ClassLibraryOperation.ReturnLoanMoney
{
    /// <summary>
    /// 借出资金归还单（与 ClassReturnBorrowMoney 对应）：一个日期范围内的归还单缓存，与网络服务保持一致。
    /// 各方法先调用网络服务，成功后才修改本地表。
    /// </summary>
    public class ClassReturnLoanMoney
    {
        /// <summary>
        /// 只在无错误的装载之后为真；新增、修改、删除都使用 Tables[0]，它在装载之后才存在。
        /// </summary>
        public Boolean Loaded = false;
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// 每次增删之后等于 Tables[0].Rows.Count，Update 与 Delete 按它查找。
        /// </summary>
        public int RowCount = 0;
        public DataSet ReturnLoanMoneyListDS = new DataSet();
        private string ServerAddress = "";
        private string UserInfoString = "";

        /// <summary>
        /// Copies the address and user string once, so later changes to SystemParameter are not
        /// seen here. Use SetServerAddress and SetUserInfoString instead.
        /// </summary>
        public ClassReturnLoanMoney(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// Builds a fresh proxy for every call and points its Url at ServerAddress, so a changed
        /// address takes effect on the next call. Credentials are not set here; only Load sets
        /// them.
        /// </summary>
        private ServiceReturnLoanMoney NewService()
        {
            ServiceReturnLoanMoney serReturnLoanMoney = new ServiceReturnLoanMoney();
            string s = serReturnLoanMoney.Url;
            ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
            serReturnLoanMoney.Url = s;
            return serReturnLoanMoney;
        }

        public Boolean Load(DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            Boolean blResult = false;
            // 与上次成功装载的日期范围完全相同时使用缓存。
            if ((this.Loaded) && (this.StartDate == FromDate) && (this.EndDate == BeforeDate))
            {
                blResult = true;
            }
            else
            {
                try
                {
                    ServiceReturnLoanMoney serReturnLoanMoney = NewService();
                    serReturnLoanMoney.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Clearing first stops rows of an earlier range from staying beside the new
                    // ones. A failed load leaves the list cleared, with Loaded false.
                    this.ReturnLoanMoneyListDS.Clear();
                    this.RowCount = 0;
                    this.ReturnLoanMoneyListDS.Merge(serReturnLoanMoney.GetReturnLoanMoneyList(
                        this.UserInfoString, FromDate, BeforeDate, ref ErrorMessage));
                    // The proxy replaces ErrorMessage with the server's reply. Success means the
                    // server sent back an empty message, whatever data came with it.
                    if (ErrorMessage == "")
                    {
                        this.RowCount = this.ReturnLoanMoneyListDS.Tables[0].Rows.Count;
                        this.Loaded = true;
                        blResult = true;
                        // The dates are stored only here, so the cache test above matches only a
                        // range that loaded without error.
                        this.StartDate = FromDate;
                        this.EndDate = BeforeDate;
                    }
                    else
                    {
                        this.Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0507140901。装载归还借出资金单基本信息失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    this.Loaded = false;
                    ErrorMessage = ErrorMessage + ept.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0507140902。装载归还借出资金单基本信息失败。\n";
                }
            }
            return blResult;

        }//Load() End.

        /// <summary>
        /// Needs a prior successful Load, because the new row goes into Tables[0]. The server
        /// insert comes first, and the local row is added only when it returns true.
        /// </summary>
        public Boolean Add(string ReturnLoanMoneyID, DateTime ReturnLoanMoneyDate, string Bargainer,
            decimal Money, string Abstract, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            Boolean blResult = false;
            // This is built outside the try, so an exception from this constructor reaches the
            // caller instead of ErrorMessage.
            ClassLibraryUserInfo.ClassUserInfo userInfo
                = new ClassLibraryUserInfo.ClassUserInfo(this.UserInfoString);
            try
            {
                if (NewService().InsertReturnLoanMoneyBaseInfo(this.UserInfoString,
                    ReturnLoanMoneyID, ReturnLoanMoneyDate, Bargainer, Money, Abstract,
                    Account, Staff, Memo, ref ErrorMessage))
                {
                    DataRow drNew = this.ReturnLoanMoneyListDS.Tables[0].NewRow();
                    drNew["用户编号"] = userInfo.UserID;
                    drNew["借出资金归还单编号"] = ReturnLoanMoneyID;
                    drNew["归还日期"] = ReturnLoanMoneyDate;
                    drNew["债务人"] = Bargainer;
                    drNew["归还金额"] = Money;
                    drNew["摘要"] = Abstract;
                    drNew["收款账户"] = Account;
                    drNew["经手人"] = Staff;
                    drNew["备注"] = Memo;
                    this.ReturnLoanMoneyListDS.Tables[0].Rows.Add(drNew);
                    this.RowCount = this.ReturnLoanMoneyListDS.Tables[0].Rows.Count;
                    blResult = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507141200。新增归还借出资金单失败。\n";
                }
            }
            catch (Exception ept)
            {
                ErrorMessage = ErrorMessage + ept.Message;
                ErrorMessage = ErrorMessage + "错误代码：0507141201。连接服务器失败。\n";
            }

            return blResult;
        }//Add() End.

        public Boolean Update(string ReturnLoanMoneyID, DateTime ReturnLoanMoneyDate, string Bargainer,
            decimal Money, string Abstract, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            Boolean blResult = false;
            Boolean blFind = false;

            try
            {
                if (NewService().UpdateReturnLoanMoneyBaseInfo(this.UserInfoString,
                    ReturnLoanMoneyID, ReturnLoanMoneyDate, Bargainer, Money, Abstract,
                    Account, Staff, Memo, ref ErrorMessage))
                {
                    // 服务器已更新；本地缓存中没有该单时返回 false。
                    for (int i = 0; i < this.RowCount; i++)
                    {
                        if (this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["借出资金归还单编号"].ToString() == ReturnLoanMoneyID)
                        {
                            this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["归还日期"] = ReturnLoanMoneyDate;
                            this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["债务人"] = Bargainer;
                            this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["归还金额"] = Money;
                            this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["摘要"] = Abstract;
                            this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["收款账户"] = Account;
                            this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["经手人"] = Staff;
                            this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["备注"] = Memo;

                            blFind = true;
                            break;
                        }
                    }
                    if (blFind)
                    {
                        blResult = true;
                    }
                    else
                    {
                        // This is reached after the server update succeeded, so the server row has
                        // changed even though this returns false.
                        ErrorMessage = ErrorMessage + "错误代码：0507141202。该归还借出资金单不存在。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507141203。更新归还借出资金单失败。\n";
                }
            }
            catch (Exception ept)
            {
                ErrorMessage = ErrorMessage + ept.Message;
                ErrorMessage = ErrorMessage + "错误代码：0507141204。连接服务器失败。\n";
            }

            return blResult;
        }//Update() End.

        public string GetNewReturnLoanMoneyID(ref string ErrorMessage)
        {
            string strResult = "";
            try
            {
                strResult = NewService().NewReturnLoanMoneyID(this.UserInfoString, ref ErrorMessage);
                if (strResult == "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0507141205。获得新借出资金归还单编号失败。\n";
                }
            }
            catch (Exception ept)
            {
                // Appends the whole exception text, stack trace included, while the other methods
                // append only Message.
                ErrorMessage = ErrorMessage + ept;
                ErrorMessage = ErrorMessage + "错误代码：0507141206。连接服务器失败。\n";
            }

            return strResult;

        }//GetNewReturnLoanMoneyID() End.

        public Boolean ReturnLoanMoneyIDExist(string ReturnLoanMoneyID, ref string ErrorMessage)
        {
            Boolean blResult = false;
            try
            {
                blResult = NewService().ReturnLoanMoneyIDExist(this.UserInfoString, ReturnLoanMoneyID,
                    ref ErrorMessage);
                // A non-empty message turns the server's answer into false, so false alone does
                // not mean the ID is free.
                if (ErrorMessage != "")
                {
                    blResult = false;
                    ErrorMessage = ErrorMessage + "错误代码：0507141207。检查借出资金归还单编号失败。\n";
                }
            }
            catch (Exception ept)
            {
                blResult = false;
                ErrorMessage = ErrorMessage + ept.Message;
                ErrorMessage = ErrorMessage + "错误代码：0507141208。连接服务器失败。\n";
            }
            return blResult;

        }//ReturnLoanMoneyIDExist() End.

        public Boolean Delete(string ReturnLoanMoneyID, ref string ErrorMessage)
        {
            Boolean blResult = false;
            Boolean blFind = false;
            int intPos = -1;
            // 只删除缓存中有的单；金额与账户取自缓存行。
            for (int i = 0; i < this.RowCount; i++)
            {
                if (this.ReturnLoanMoneyListDS.Tables[0].Rows[i]["借出资金归还单编号"].ToString() == ReturnLoanMoneyID)
                {
                    intPos = i;
                    blFind = true;
                    break;
                }
            }
            if (blFind)
            {
                try
                {
                    // The amount and account sent to the server come from the cached row, so they
                    // are the values last loaded or saved here. An empty amount cell makes
                    // decimal.Parse throw, and that is reported as a connection failure.
                    decimal cost = decimal.Parse(this.ReturnLoanMoneyListDS.Tables[0].Rows[intPos]["归还金额"].ToString());
                    string conAccount = this.ReturnLoanMoneyListDS.Tables[0].Rows[intPos]["收款账户"].ToString();

                    if (NewService().DeleteReturnLoanMoney(this.UserInfoString, ReturnLoanMoneyID,
                        cost, conAccount, ref ErrorMessage))
                    {
                        // RemoveAt takes the row out of the collection rather than marking it
                        // deleted, so Rows.Count drops by one and RowCount follows it.
                        this.ReturnLoanMoneyListDS.Tables[0].Rows.RemoveAt(intPos);
                        this.RowCount = this.ReturnLoanMoneyListDS.Tables[0].Rows.Count;
                        blResult = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0507141210。删除归还借出资金单失败。\n";
                    }
                }
                catch (Exception ept)
                {
                    ErrorMessage = ErrorMessage + ept.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0507141211。连接服务器失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0507141209。该归还借出资金单不存在。\n";
            }
            return blResult;
        }//Delete() End.

        /// <summary>
        /// Does not reset Loaded, so a later Load with the same dates still returns the rows cached
        /// under the previous string.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            this.ServerAddress = SA;
        }

    }//ClassReturnLoanMoney class End.
}
