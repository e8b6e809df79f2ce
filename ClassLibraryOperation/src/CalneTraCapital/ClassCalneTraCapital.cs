/*
 * Wraps SOAP calls for account balances, service lists, prompt messages, account money books,
 * payouts, card-based extensions and user checks. Each call becomes a bool result plus error text.
 * Every public method builds a new WebServiceCalneTraCapital proxy and aims it at ServerAddress
 * through ClassLibraryCommon.ClassData.SetUrl. It then sends UserInfoString as the first argument.
 * ServerAddress and UserInfoString are the only shared state. They come from the constructor and
 * can be replaced by SetUserInfoString and SetServerAddress, and each call reads them when it
 * runs. On failure this class only appends to the caller's ErrorMessage, so a reused string still
 * carries earlier text.
 */
using System;
using ClassLibraryOperation.CalneTraCapital;

namespace ClassLibraryOperation.CalneTraCapital
{
    public class ClassCalneTraCapital
    {
        /// <summary>
        /// Base server address given to SetUrl on every call; empty until the constructor or
        /// SetServerAddress assigns it.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// User identification string passed unchanged as the first argument of every service call.
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// Both values are copied once here, so later changes to SystemParameter do not reach this
        /// instance; only the two setters below change them.
        /// </summary>
        public ClassCalneTraCapital(ClassLibraryOperation.ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        //获得总账户余额
        public bool LoadAllLotuTotalAccountBanlance(ref decimal Banlance, ref string ErrorMessage)
        {
            // Stays false unless the service call returns true; any exception leaves it false.
            bool OperationSucceedOrNot = false;
            try
            {
                // A new proxy per call, so no URL or connection state carries over between
                // methods.
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                // SetUrl receives the proxy's built-in URL by ref together with ServerAddress, and
                // whatever it leaves in the temporary becomes the endpoint, which is why it is
                // written back to WS.Url next.
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                // Sends the current Windows identity's credentials with the request.
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Banlance and ErrorMessage are filled through ref by the service; on false,
                // whatever text the service left is kept and this method's code is appended after
                // it.
                if (WS.getTotalAccountBanlance(UserInfoString, ref Banlance, ref ErrorMessage))
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0807231330。获得总账户余额失败。\n";
            }
            catch (Exception WrongInformation)
            {
                // Exception text comes first, then a catch-only code, so 0807231330 and 0807231331
                // tell a refusal by the service apart from a failure in the call itself.
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807231331。获得总账户余额失败。\n";
            }

            return OperationSucceedOrNot;
        }
        /// <summary>
        /// Same flow as the total balance, but for the single account named by AccountName, with
        /// its own pair of error codes.
        /// </summary>
        public bool LoadAccountBanlance(string AccountName, ref decimal Banlance, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;
                if (WS.getAccountBanlance(UserInfoString, AccountName, ref Banlance, ref ErrorMessage))
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0903201200。获得账户余额失败。\n";
            }
            catch (Exception WrongInformation)
            {
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0903201201。获得账户余额失败。\n";
            }
            return OperationSucceedOrNot;
        }
        //加载服务列表
        public bool LoadCalneTraServiceList(ref System.Data.DataSet DS, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;

                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The returned DataSet is merged into the caller's DS rather than replacing it, so
                // DS must already exist and tables it already holds are combined with the result.
                DS.Merge(WS.getCalneTraServiceList(UserInfoString, ref ErrorMessage));

                // Success is judged only by ErrorMessage being empty after the call, not by the
                // data returned, so the caller should pass an empty string; any text that survives
                // the call turns a load into false.
                if (ErrorMessage == "")
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0807231332。获得服务列表失败。\n";
            }
            catch (Exception WrongInformation)
            {
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807231333。获得服务列表失败。\n";
            }
            return OperationSucceedOrNot;
        }
        //获取提示信息
        public bool LoadCalneTraMessage(string MessageName, ref string MessageContentRTF, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                // MessageName selects which message the service returns into MessageContentRTF.
                if (WS.GetCalneTraMessage(UserInfoString, MessageName, ref MessageContentRTF, ref ErrorMessage))
                {
                    OperationSucceedOrNot = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804011331。获取提示信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                // Here the whole ex.ToString() (type, message and stack trace) is appended after
                // the code, not before it as in the other methods.
                ErrorMessage = ErrorMessage + "错误代码：0804011332。获取提示信息失败。\n" + (ex.ToString());
            }
            return OperationSucceedOrNot;
        }
        //获得单一账户资金明细账
        public bool LoadAccountMoneyBook(string AccountName, DateTime StartDate, DateTime EndDate, ref System.Data.DataSet DS, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;

                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // AccountName, StartDate and EndDate are passed through without any check in this
                // method.
                DS.Merge(WS.getAccountMoneyBook(UserInfoString, AccountName, StartDate, EndDate, ref ErrorMessage));

                if (ErrorMessage == "")
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0807241250。加载" + AccountName + "资金明细账失败。\n";
            }
            catch (Exception WrongInformation)
            {
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807241251。加载" + AccountName + "资金明细账失败。\n";
            }

            return OperationSucceedOrNot;
        }

        //处理付款
        public bool ProcessPayoutMoney(string ServiceID, decimal FKMoney, ref string showMessage, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // FKMoney is sent as given, with no sign or range check here; showMessage and
                // ErrorMessage are both filled through ref by the service.
                if (WS.ProcessPayoutMoney(UserInfoString, ServiceID, FKMoney, ref showMessage, ref ErrorMessage))
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0807261044。处理用户购买服务失败。\n请查看相应账户的对账单，如有问题，您可以通过客服在线聊功能给我们的客服留言。\n";
            }
            catch (Exception)
            {
                // The exception itself is dropped, so only this generic retry notice reaches
                // ErrorMessage and the real cause of a failed payout is not reported.
                ErrorMessage = ErrorMessage + "操作未成功，可能是由于网络故障，请稍候再试。\n";
            }
            return OperationSucceedOrNot;
        }

        public bool ProcessExtendDeadlineWithCard(string CardID, string CardPass, ref string showMessage, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

               
                // A false result adds no code of its own, so ErrorMessage then holds only what the
                // service returned.
                if (WS.ProcessExtendDeadlineWithCard(UserInfoString, CardID, CardPass, ref showMessage, ref ErrorMessage))
                { OperationSucceedOrNot = true; }
            }
            catch (Exception WrongInformation)
            {
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "操作未成功，可能是由于网络故障，请稍候再试。\n";
            }
            return OperationSucceedOrNot;
        }



        public bool checkDeadlineInfo(ref string deadlineString, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Any return value of this call is discarded; the outcome is read from
                // ErrorMessage alone, and deadlineString is filled through ref.
                WS.checkDeadlineInfo(UserInfoString, ref deadlineString, ref ErrorMessage);
                if (ErrorMessage == "")
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0808181428。检查用户有效期失败。\n";
            }
            catch (Exception WrongInformation)
            {
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808181429。检查用户有效期失败。\n";
            }
            return OperationSucceedOrNot;
        }
        /// <summary>
        /// 检查用户会员号情况
        /// </summary>
        /// <param name="memberCardInfoString"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool checkMemberCardInfo(ref string memberCardInfoString, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Same rule as checkDeadlineInfo: memberCardInfoString is filled through ref and
                // success depends only on ErrorMessage staying empty.
                WS.checkMemberCardInfo(UserInfoString, ref memberCardInfoString, ref ErrorMessage);
                
                if (ErrorMessage == "")
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0808181438。检查用户会员号失败。\n";
            }
            catch (Exception WrongInformation)
            {
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808181439。检查用户会员号失败。\n";
            }
            return OperationSucceedOrNot;
        }
        /// <summary>
        /// paraName picks the parameter to query and also appears in both error texts, e.g. 检查用户X失败
        /// for paraName X.
        /// </summary>
        public bool checkParameterInfo(string paraName, ref string parameterInfoString, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                WebServiceCalneTraCapital WS = new WebServiceCalneTraCapital();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                WS.checkParameterInfo(UserInfoString, paraName, ref parameterInfoString, ref ErrorMessage);

                if (ErrorMessage == "")
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0901031707。检查用户"+paraName+"失败。\n";
            }
            catch (Exception WrongInformation)
            {
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0901031708。检查用户" + paraName + "失败。\n";
            }
            return OperationSucceedOrNot;
        }


        /// <summary>
        /// Only calls made after this one use the new value.
        /// </summary>
        public void SetUserInfoString(string UIS)
        { UserInfoString = UIS; }

        /// <summary>
        /// Only calls made after this one use the new address.
        /// </summary>
        public void SetServerAddress(string SA)
        { ServerAddress = SA; }
    }
}
