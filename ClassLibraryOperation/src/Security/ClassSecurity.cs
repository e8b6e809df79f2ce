/*
 * Fetches the security question list from the staff web service once and caches it in QuestionDS.
 * It fills a ComboBox with those questions behind an enter-or-select prompt, and it sends the
 * chosen question and answer back through the same service. Loaded prevents repeat fetches. A
 * connection failure while saving clears Loaded, so the next load contacts the server again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryCommon;

namespace ClassLibraryOperation.Security
{
    public class ClassSecurity
    {
        /// <summary>
        /// Set only after a fetch whose ErrorMessage comes back empty. It is cleared by a failed
        /// load and by a save that throws.
        /// </summary>
        public bool Loaded = false;  //安全问题列表是否已经装载
        private string ServerAddress = "";
        private string UserInfoString = "";
        public DataSet QuestionDS = new DataSet();

        /// <summary>
        /// 存取安全问题共享数据类
        /// </summary>
        /// <param name="SystemParameter">数据存取共享参数</param>
        public ClassSecurity(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        public bool LoadAllSecurityQuestion(ref string ErrorMessage)
        {
            bool Success = false;

            if (Loaded == true)
            {
                Success = true;
            }
            else
            {
                try
                {
                    WebServiceStaff.WebServiceStaff webService = new WebServiceStaff.WebServiceStaff();
                    WebServiceStaff.WebServiceStaff ws2 = webService;
                    string url = ws2.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    ws2.Url = url;
                    webService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    // Cleared first so a repeat load replaces the cached questions instead of
                    // duplicating them.
                    QuestionDS.Clear();

                    QuestionDS.Merge(webService.GetAllSecurityQuestion(UserInfoString, ref ErrorMessage));

                    // An empty ErrorMessage after the call is the only test of success; the
                    // returned data is not checked.
                    if (ErrorMessage == "")
                    {
                        Loaded = true;
                        Success = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0904201830。装载安全问题列表失败。\n";
                    }
                }
                catch (Exception ex)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + ex.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0904201831。连接服务器失败。\n";
                }
            }

            return Success;
        }

        /// <summary>
        /// 装载安全问题列表
        /// </summary>
        /// <param name="CB">数据装载控件ComboBox</param>
        public void FillComboBox(ref ComboBox CB)
        {
            CB.Items.Clear();
            CB.BeginUpdate();
            CB.Items.Add("- 请输入或选择 -");

            // Reads the live row count of table 0 rather than a stored count, so a table must
            // exist, which holds after a successful load.
            for (int i = 0; i < QuestionDS.Tables[0].Rows.Count; i++)
            {
                string sTemp = QuestionDS.Tables[0].Rows[i]["参数值"].ToString().Trim();
                CB.Items.Add(sTemp);
            }

            CB.EndUpdate();
        }

        public bool SaveSecurityInfo(string question, string answer, ref string ErrorMessage)
        {
            bool Success = false;

            try
            {
                WebServiceStaff.WebServiceStaff webService = new WebServiceStaff.WebServiceStaff();
                WebServiceStaff.WebServiceStaff ws2 = webService;
                string url = ws2.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                ws2.Url = url;
                webService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The result follows the service's boolean. Saving leaves the cached question list
                // unchanged.
                if (webService.UpdateStaffSecurityInfo(UserInfoString, question, answer, ref ErrorMessage))
                {
                    Success = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0904221322。保存安全问题信息失败。\n";
                }
            }
            catch (Exception ex)
            {
                // A failed connection here also marks the question list as not loaded, so
                // LoadAllSecurityQuestion fetches it again next time.
                Loaded = false;
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0904221323。连接服务器失败。\n";
            }

            return Success;
        }
    }
}
