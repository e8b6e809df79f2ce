/*
 * Saves and loads the single settings record for member birthday reminders through a web service:
 * whether the reminder is on, how many days ahead to remind, and which staff receive it. Each
 * method builds a new proxy aimed at the stored server address with the current Windows
 * credentials. The load method copies the first row of the returned table into three ref outputs,
 * or fills in fixed defaults when no row is stored.
 */
using System;
using ClassLibraryOperation.WebserviceMemberBirthdayReminder;
using ClassLibraryCommon;
using System.Data;

namespace ClassLibraryOperation.Member
{
   public  class ClassMemberBirthdayReminder
    {
        private string ServerAddress = "";
        /// <summary>
        /// Forwarded as the first argument of both service calls; it can only change by building a
        /// new instance.
        /// </summary>
        private string UserInfoString = "";

        public ClassMemberBirthdayReminder(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
       /// <summary>
        /// 保存会员生日提醒信息
        /// </summary>
        /// <param name="KTState">开通状态</param>
        /// <param name="RemindDay">提前提醒天数</param>
        /// <param name="ReceiveStaffS">接收人员</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool SaveMemberBirthdayReminderInfo(string KTState, int RemindDay, string ReceiveStaffS, ref string ErrorMessage)
        {
            bool SaveOK = false;
            try
            {
                WebServiceMemberBirthDayReminder WSMemberBirthDay = new WebServiceMemberBirthDayReminder();

                string WebUrlString = WSMemberBirthDay.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberBirthDay.Url = WebUrlString;
                WSMemberBirthDay.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // The service result is returned directly; a false result without an exception
                // appends no code of this method.
                SaveOK = WSMemberBirthDay.SaveMemberBirthdayReminderInfo(UserInfoString, KTState, RemindDay, ReceiveStaffS, ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0910141618。保存会员生日提醒信息失败。\n";
            }

            return SaveOK;
        }


        /// <summary>
        /// 装载会员生日提醒信息
        /// </summary>
        /// <param name="KTState">开通状态</param>
        /// <param name="RemindDay">提前提醒天数</param>
        /// <param name="ReceiveStaffS">接收人员</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns></returns>
        public bool LoadMemberBirthdayReminderInfo(ref string KTState, ref int RemindDay, ref string ReceiveStaffS, ref string ErrorMessage)
        {
            bool LoadOK = false;

            try
            {
                // A local DataSet per call, so results from earlier loads cannot accumulate.
                DataSet LoadDS = new DataSet();

              

                WebServiceMemberBirthDayReminder WSMemberReminder = new WebServiceMemberBirthDayReminder();

                string WebUrlString = WSMemberReminder.Url;
                ClassData.SetUrl(ref WebUrlString, ServerAddress);
                WSMemberReminder.Url = WebUrlString;
                WSMemberReminder.Credentials = System.Net.CredentialCache.DefaultCredentials;



               

                LoadDS.Merge(WSMemberReminder.LoadMemberBirthdayReminderInfo(UserInfoString,  ref ErrorMessage));

                // Success means ErrorMessage is still empty after the call, so it must be passed
                // in empty.
                if (ErrorMessage.Equals(""))
                {
                    LoadOK = true;
                    // Only the first row is used; 提前提醒天数 is trimmed and parsed as an integer, and
                    // 接收员工 is returned as one string, not split into separate staff.
                    if (LoadDS.Tables[0].Rows.Count > 0)
                    {
                        KTState = LoadDS.Tables[0].Rows[0]["是否开通"].ToString().Trim();
                        RemindDay = int.Parse(LoadDS.Tables[0].Rows[0]["提前提醒天数"].ToString().Trim());
                        ReceiveStaffS = LoadDS.Tables[0].Rows[0]["接收员工"].ToString().Trim();
                    }
                    else
                    {
                        // With no stored row the reminder is off ("否"), one day ahead, with "管理员"
                        // as receiver, and the call still returns true.
                        KTState = "否";
                        RemindDay = 1;
                        ReceiveStaffS = "管理员";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0910141619。保存会员生日提醒信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0910141620。保存会员生日提醒信息失败。\n";
            }

            return LoadOK;

        }

    }
}
