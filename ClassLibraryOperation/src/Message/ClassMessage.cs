using System;
using System.Data;
using ClassLibraryCommon;
using System.Security.Cryptography;

namespace ClassLibraryOperation.Message
{
    /// <summary>
    /// Wraps the message web service so that each call is one method returning a success flag.
    /// Error text is appended to the caller's ErrorMessage and never cleared, so one string can
    /// collect the failures of several calls.
    /// </summary>
    public class ClassMessage
    {
        string ServerAddress = "";
        string UserInfoString = "";

        /// <summary>
        /// Both values are copied once here. Later changes to SystemParameter have no effect unless
        /// SetServerAddress or SetUserInfoString is called.
        /// </summary>
        public ClassMessage(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }

        /// <summary>
        /// ErrorMessage must be empty on entry. Any text already in it makes the check below append
        /// the failure code even when the server reported nothing.
        /// </summary>
        public bool ExistUnReadMessage(ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                // A new proxy is built on every call and its default Url is rewritten for
                // ServerAddress, so a SetServerAddress call applies from the next request on.
                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                // The server's return value is passed through as is. Failure is detected only by
                // the server writing into ErrorMessage.
                Flag = webServiceKF.UserExistUnReadMessage(UserInfoString, ref ErrorMessage);

                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0612252340。检查是否有新的留言失败。\n";
                }
            }
            catch (Exception ex)
            {
                // On an exception Flag stays false, and the exception text comes before this
                // method's fixed error code.
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0612252341。检查是否有新的留言失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// Unlike the other methods, no error code of its own is appended. A failure shows only the
        /// server's message or the exception text.
        /// </summary>
        public bool SendMessageToKF(string MessageID, string ToKFName, string MSG, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                Flag = webServiceKF.UserSendMessageToKF(UserInfoString, MessageID, ToKFName, MSG, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
            }

            return Flag;
        }

        public bool SendMessageToStaff(string MessageID, string UserStaff, string MSG, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                Flag = webServiceKF.UserSendMessageToStaff(UserInfoString, MessageID, UserStaff, MSG, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
            }

            return Flag;
        }

        /// <summary>
        /// Builds a 17-digit local-time stamp down to milliseconds, in the form yyyyMMddHHmmssfff.
        /// Two calls in the same millisecond return the same ID.
        /// </summary>
        public string generateMessageID()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// Success is judged by ErrorMessage being empty after the call, not by a return value. The
        /// caller must pass an empty string, and UnReadMessageDS must not be null, or the call
        /// lands in the catch block.
        /// </summary>
        public bool GetAllMessageWithKF(string KFName, DateTime StartDate, ref DataSet UnReadMessageDS, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                // Sends the Windows credentials of the current process with the request.
                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Clearing first makes the DataSet hold only this call's history.
                // GetUnReadKFMessage and GetUnReadStaffMessage skip this step and add to what is
                // already there.
                UnReadMessageDS.Clear();
                UnReadMessageDS.Merge(webServiceKF.UserGetAllMessageWithKF(UserInfoString, StartDate, KFName, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810121150。接收客服留言信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810121151。连接服务器失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// Same rules as GetAllMessageWithKF: ErrorMessage must start empty and UnReadMessageDS
        /// must not be null.
        /// </summary>
        public bool GetAllMessageWithStaff(string StaffName, DateTime StartDate, ref DataSet UnReadMessageDS, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                UnReadMessageDS.Clear();
                UnReadMessageDS.Merge(webServiceKF.UserGetAllMessageWithStaff(UserInfoString, StartDate, StaffName, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810121152。接收员工留言信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810121153。连接服务器失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// All four ref arguments are filled by the server. Success comes from the service's return
        /// value, so text already in ErrorMessage does not turn a success into a failure.
        /// </summary>
        public bool GetUnreadMessageType(ref string messageType, ref DataSet PJKFMessageDS, ref int newInterval, ref string ErrorMessage)
        {
            bool Flag = false;

            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                if (webServiceKF.UserGetUnreadMessageType(UserInfoString, ref messageType, ref PJKFMessageDS, ref newInterval, ref ErrorMessage))
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0803040849。检查是否有新的留言失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0803040850。检查是否有新的留言失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// KFDS, StaffDS, PJKFMessageDS and newInterval are replaced by whatever the server returns
        /// in one round trip. Success follows the service's return value.
        /// </summary>
        public bool RefreshKFAndStaffState(ref DataSet KFDS, ref DataSet StaffDS, ref DataSet PJKFMessageDS, ref int newInterval, ref string ErrorMessage)
        {
            bool Flag = false;

            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (webServiceKF.RefreshKFAndStaffState(UserInfoString, ref KFDS, ref StaffDS, ref PJKFMessageDS, ref newInterval, ref ErrorMessage))
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810111544。刷新客服、员工状态失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810111545。连接服务器失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// Success follows the service's return value, and ZXKFInfoDS is replaced by the server's
        /// DataSet.
        /// </summary>
        public bool RefreshZXKFInfo(ref DataSet ZXKFInfoDS, ref string ErrorMessage)
        {
            bool Flag = false;

            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (webServiceKF.UserGetZXKFInfo(UserInfoString, ref ZXKFInfoDS, ref  ErrorMessage))
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810192324。获得咨询客服统计信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810192325。连接服务器失败。\n";
            }

            return Flag;
        }

        public bool GetUnReadKFMessage(string KFName, ref DataSet UnReadKFMessageDS, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // There is no Clear before Merge, so rows from earlier calls stay in
                // UnReadKFMessageDS. The caller must clear it to get only this call's rows.
                UnReadKFMessageDS.Merge(webServiceKF.UserGetUnReadKFMessage(UserInfoString, KFName, ref ErrorMessage));

                // As in GetAllMessageWithKF, ErrorMessage must be empty on entry for this to
                // report success.
                if (ErrorMessage == "")
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810121015。接收客服留言信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810121016。连接服务器失败。\n";
            }

            return Flag;
        }

        public bool GetUnReadStaffMessage(string StaffName, ref DataSet UnReadStaffMessageDS, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // There is no Clear before Merge, so rows from earlier calls stay in
                // UnReadStaffMessageDS.
                UnReadStaffMessageDS.Merge(webServiceKF.UserGetUnReadStaffMessage(UserInfoString, StaffName, ref ErrorMessage));

                if (ErrorMessage == "")
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810121017。接收员工留言信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810121018。连接服务器失败。\n";
            }

            return Flag;
        }


        /// <summary>
        /// Both DataSets are replaced by the server's results. ChatID ties the loaded rating data
        /// to a single conversation.
        /// </summary>
        public bool LoadEvaluateKFInfo(string KFName, string ChatID, ref DataSet KFInfoDS, ref DataSet EvaluateContentDS, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (webServiceKF.GetEvaluateKFInfo(UserInfoString, KFName, ChatID,
                    ref KFInfoDS, ref EvaluateContentDS, ref ErrorMessage))
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810161145。加载客服评价信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810161146。连接服务器失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// This is the per-agent summary form of LoadEvaluateKFInfo and takes no ChatID.
        /// </summary>
        public bool LoadEvaluateKFInfoStatics(string KFName,
            ref DataSet KFInfoDS, ref DataSet EvaluateContentDS, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (webServiceKF.GetEvaluateKFInfoStatics(UserInfoString, KFName,
                    ref KFInfoDS, ref EvaluateContentDS, ref ErrorMessage))
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810181058。加载客服评价信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810181059。连接服务器失败。\n";
            }

            return Flag;
        }

        /// <summary>
        /// EvaluateTypes and EvaluateIDs are passed to the server unchanged, so their format is
        /// whatever the service expects.
        /// </summary>
        public bool InsertUserEvaluateKFInfo(string KFName, string ChatID,
            string EvaluateTypes, string EvaluateIDs, string PjContent, ref string ErrorMessage)
        {
            bool Flag = false;
            try
            {
                WebServiceMessage.WebServiceKF webServiceKF = new WebServiceMessage.WebServiceKF();

                string tempUrl = webServiceKF.Url;
                ClassData.SetUrl(ref tempUrl, ServerAddress);
                webServiceKF.Url = tempUrl;

                webServiceKF.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (webServiceKF.InsertUserEvaluateKFInfo(UserInfoString, KFName, ChatID,
                    EvaluateTypes, EvaluateIDs, PjContent, ref ErrorMessage))
                {
                    Flag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0810171749。保存客服评价信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                // The two error codes here are numbered in the reverse order of the other methods.
                // Anything that matches on the code must use these exact values.
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0810171748。连接服务器失败。\n";
            }

            return Flag;
        }


    }
}
