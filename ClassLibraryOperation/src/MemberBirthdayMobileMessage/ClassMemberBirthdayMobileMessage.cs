/*
 * Saves and loads a user's SMS customization settings through the
 * WebServiceMemberBirthdayMobileMessage SOAP proxy. Both methods create a new proxy, route its URL
 * through SetUrl with ServerAddress, attach default credentials and send UserInfoString first.
 * ServerAddress and UserInfoString are copied once from the system parameters in the constructor
 * and have no setters here.
 */
using System;
using ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage;

namespace ClassLibraryOperation.MemberBirthdayMobileMessage
{
    public class ClassMemberBirthdayMobileMessage
    {
        private string ServerAddress = "";
        private string UserInfoString = "";

        public ClassMemberBirthdayMobileMessage(ClassLibraryOperation.ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// KTState, RemindDay and MessageModel go to the service unchanged; the proxy replaces
        /// ErrorMessage with the server's returned value, so on false the server's text is followed
        /// by 0904051449.
        /// </summary>
        public bool SaveMemberBirthdayMobileMessageInfo(string KTState, int RemindDay, string MessageModel, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage.WebServiceMemberBirthdayMobileMessage WS = new ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage.WebServiceMemberBirthdayMobileMessage();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                if (WS.SaveMemberBirthdayMobileMessageInfo(UserInfoString, KTState,RemindDay,MessageModel,  ref ErrorMessage))
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0904051449。保存短信定制信息失败。\n";
            }
            catch (Exception WrongInformation)
            {
                // Exception text first, then the catch-only code 0904051450, separating client or
                // transport errors from a refusal by the service.
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0904051450。保存短信定制信息失败。\n";
            }

            return OperationSucceedOrNot;
        }
        public bool LoadMemberBirthdayMobileMessageInfo(ref System.Data.DataSet DS, ref string ErrorMessage)
        {
            bool OperationSucceedOrNot = false;
            try
            {
                ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage.WebServiceMemberBirthdayMobileMessage WS = new ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage.WebServiceMemberBirthdayMobileMessage();
                string TempWebServiceURL = WS.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref TempWebServiceURL, ServerAddress);
                WS.Url = TempWebServiceURL;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The result is merged into the caller's DS, and ErrorMessage is overwritten by
                // the proxy with the server's value before the emptiness check, so text passed in
                // by the caller does not by itself make this fail.
                DS.Merge(WS.LoadMemberBirthdayMobileMessageInfo(UserInfoString, ref ErrorMessage));

                if (ErrorMessage == "")
                { OperationSucceedOrNot = true; }
                else
                    ErrorMessage = ErrorMessage + "错误代码：0904051551。加载短信定制信息失败。\n";
            }
            catch (Exception WrongInformation)
            {
                ErrorMessage = ErrorMessage + WrongInformation.Message;
                ErrorMessage = ErrorMessage + "错误代码：0904051552。加载短信定制失败。\n";
            }

            return OperationSucceedOrNot;
        }

    }
}
