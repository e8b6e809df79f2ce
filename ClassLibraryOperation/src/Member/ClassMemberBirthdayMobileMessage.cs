/*
 * Saves and loads the single settings record for member birthday greeting text messages through a
 * web service: whether the feature is on, how many days ahead to send, and the message template.
 * Both methods build a new proxy aimed at the stored server address with the current Windows
 * credentials. The load method unpacks the first row of the returned table into three ref outputs
 * and falls back to fixed defaults when the table is empty.
 */
using System;
using ClassLibraryOperation.WebServiceMemberBirthdayMobileMessage;
using ClassLibraryCommon;
using System.Data;
namespace ClassLibraryOperation.Member
{
    public class ClassMemberBirthdayMobileMessage
    {
        private string ServerAddress = "";
        /// <summary>
        /// Forwarded as the first argument of both service calls; replaced only by constructing a
        /// new instance.
        /// </summary>
        private string UserInfoString = "";

        public ClassMemberBirthdayMobileMessage(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        /// <summary>
        /// 保存会员生日祝福短息
        /// </summary>
        /// <param name="KTState">开通状态</param>
        /// <param name="SendDay">提前发送天数</param>
        /// <param name="MessagContent">短消息模板</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool SaveMemberBirthdayMobileMessageInfo(string KTState, int SendDay, string MessagContent, ref string ErrorMessage)
        {
            bool SaveOK = false;
            try
            {
                WebServiceMemberBirthdayMobileMessage.WebServiceMemberBirthdayMobileMessage WSMemberBirthDayMobileMessage = new WebServiceMemberBirthdayMobileMessage.WebServiceMemberBirthdayMobileMessage();

                string WebUrlString = WSMemberBirthDayMobileMessage.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberBirthDayMobileMessage.Url = WebUrlString;
                WSMemberBirthDayMobileMessage.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // The service result is returned as is; a false result with no exception appends
                // no code here, leaving only the service's own message.
                SaveOK = WSMemberBirthDayMobileMessage.SaveMemberBirthdayMobileMessageInfo(UserInfoString, KTState, SendDay,MessagContent, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0910140940。保存会员生日祝福短信信息失败。\n";
            }

            return SaveOK;
        }


        /// <summary>
        /// 装载会员生日祝福短息
        /// </summary>
        /// <param name="KTState">开通状态</param>
        /// <param name="SendDay">提前发送天数</param>
        /// <param name="MessagContent">短消息模板</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool LoadMemberBirthdayMobileMessageInfo(ref string KTState, ref int SendDay, ref string MessagContent, ref string ErrorMessage)
        {
            bool LoadOK = false;

            try
            {
                // A fresh local DataSet, so nothing from an earlier load can mix into this one.
                DataSet LoadDS = new DataSet();

                

                WebServiceMemberBirthdayMobileMessage.WebServiceMemberBirthdayMobileMessage WSMemberBirthDayMobileMessage = new WebServiceMemberBirthdayMobileMessage.WebServiceMemberBirthdayMobileMessage();

                string WebUrlString = WSMemberBirthDayMobileMessage.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberBirthDayMobileMessage.Url = WebUrlString;
                WSMemberBirthDayMobileMessage.Credentials = System.Net.CredentialCache.DefaultCredentials;



               

                LoadDS.Merge(WSMemberBirthDayMobileMessage.LoadMemberBirthdayMobileMessageInfo(UserInfoString, ref ErrorMessage));

                // An empty ErrorMessage is the success signal, so the caller must pass it in
                // empty.
                if (ErrorMessage.Equals(""))
                {
                    LoadOK = true;
                    // Only the first row of the first table is read and any further rows are
                    // ignored; the three column names must match the service's table exactly, and
                    // 提前发送天数 is trimmed before int.Parse, so " 3 " gives 3.
                    if (LoadDS.Tables[0].Rows.Count > 0)
                    {
                        KTState = LoadDS.Tables[0].Rows[0]["是否开通"].ToString().Trim();
                        SendDay = int.Parse(LoadDS.Tables[0].Rows[0]["提前发送天数"].ToString().Trim());
                        MessagContent = LoadDS.Tables[0].Rows[0]["短信模板"].ToString().Trim();
                    }
                    else
                    {
                        // No stored settings yet: the feature reads as off ("否"), one day ahead
                        // and an empty template, and the call still counts as a success.
                        KTState = "否";
                        SendDay = 1;
                        MessagContent = "";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0910140944。保存会员生日祝福短信信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0910140940。保存会员生日祝福短信信息失败。\n";
            }

            return LoadOK;

        }
    }
}
