/*
 * Gathers the recommendation features: loading recommendation parameters, fetching the user's
 * recommend code, looking up, checking and saving the user's recommender, and sending a
 * recommendation by text message or e-mail. Each service call builds a fresh proxy pointed at
 * ServerAddress and passes UserInfoString. Both are static fields that the constructor copies from
 * ClassSystemParameter, so the most recently constructed instance sets them for all instances.
 * Load caches RecommendInfDS behind Loaded, and GetRecommendCode and GetParameterString use its
 * Tables[0] rows keyed by 参数名称. The e-mail path instead reads the server, sender and password from
 * the system parameters' own DataSet.
 */
using System;
using System.Text;
using System.Data;
using ClassLibraryCommon;
using System.Net.Mail;
using ClassLibraryOperation.MobileMessage;
using System.Net.Mime;

namespace ClassLibraryOperation.Recommend
{
    public class ClassRecommend
    {
        /// <summary>
        /// Static, so shared by every ClassRecommend. Each constructor call overwrites them for
        /// existing instances too.
        /// </summary>
        static String ServerAddress = "";
        static String UserInfoString = "";
        public bool Loaded = false;

        public DataSet RecommendInfDS = new DataSet();
        // 发件服务器（“主机”或“主机:端口”）、发送人及其密码取自系统参数 RecommendMailServer、RecommendMailFrom、RecommendMailPassword
        private ClassSystemParameter SystemParameter;
        /// <summary>
        /// Filled by SendEmail on each send, not at construction.
        /// </summary>
        private string strSmtpServer = "";
        private string strFrom = "";//发送人
        private string strFromPass = "";//密码

        /// <summary>
        /// Keeps the parameter object for later mail-setting lookups and copies its address and
        /// user string into the static fields.
        /// </summary>
        public ClassRecommend(ClassSystemParameter SystemParameter)
        {
            this.SystemParameter = SystemParameter;
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }


        public bool Load(ref String ErrorMessage)
        {
            Boolean R = false;

            // Once loaded, later calls return true without fetching again.
            if (Loaded == true)
            {
                R = true;
            }
            else
            {
                try
                {
                    WebServiceRecommend.WebServiceRecommend WS = new WebServiceRecommend.WebServiceRecommend();
                    string TempUrl = WS.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    WS.Url = TempUrl;
                    WS.Credentials = System.Net.CredentialCache.DefaultCredentials;


                    // Emptying the DataSet before Merge keeps a retry from adding a second copy of
                    // the parameter rows.
                    RecommendInfDS.Clear();
                    RecommendInfDS.Merge(WS.LoadRecommendInfo(UserInfoString, ref ErrorMessage));

                    // Success rests only on ErrorMessage still being empty, so callers must pass
                    // in an empty string.
                    if (ErrorMessage == "")
                    {
                        Loaded = true;
                        R = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0903151838。装载推荐信息参数失败。\n";
                    }

                }
                catch (Exception EX)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + EX.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0903151839。装载推荐信息参数失败。\n";

                }

            }

            return R;
        }



        /// <summary>
        /// 获取推荐代码
        /// </summary>
        /// <param name="RecommendCode"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool GetRecommendCode(ref String RecommendCode, ref String ErrorMessage)
        {
            bool R = false;
            try
            {
                WebServiceRecommend.WebServiceRecommend WS = new WebServiceRecommend.WebServiceRecommend();
                string TempUrl = WS.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WS.Url = TempUrl;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // After the service returns the code, it is also written into the cached 推荐码 row
                // when that row exists, so GetParameterString sees it without a reload. This
                // indexes RecommendInfDS.Tables[0], so Load must have succeeded first.
                if (WS.GetRecommendCode(UserInfoString, ref RecommendCode, ref ErrorMessage))
                {
                    DataRow[] DR = RecommendInfDS.Tables[0].Select("参数名称='推荐码'");
                    if (DR.Length > 0)
                    {
                        DR[0]["参数值"] = RecommendCode;
                    }
                    R = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0903151841。获得推荐码失败。\n";
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message;
                ErrorMessage = ErrorMessage + "错误代码：0903151840。获得推荐码失败。\n";
            }
            return R;
        }



       

        public bool SendMessage(string mobilePhone, string RecommendMessage, ref string errString)
        {
            bool R = false;

            // The service takes arrays, so the single phone number is wrapped in a one-element
            // array, and the text is split into parts by MobileMessage.splitMessage.
            String[] MobileArray = new String[1];
            MobileArray[0] = mobilePhone;
            char[] splitCharArray = { '^' };

            //短信间隔时间设定为0.1秒
            Decimal WaitTime = 0.1m;

            // Nothing in this method is inside try/catch, so proxy or network exceptions reach the
            // caller instead of being added to errString.
            WebServiceMobileMessage.WebServiceMobileMessage WS = new WebServiceMobileMessage.WebServiceMobileMessage();
            string TempUrl = WS.Url;
            ClassData.SetUrl(ref TempUrl, ServerAddress);
            WS.Url = TempUrl;
            WS.Credentials = System.Net.CredentialCache.DefaultCredentials;

            String[] MessageArray= MobileMessage.MobileMessage.splitMessage(RecommendMessage);

            if (WS.insertWaitSendedMessageService01("浩莲短信控制台", "认证短信", "", "", MessageArray, MobileArray, splitCharArray, WaitTime,ref errString) )
            {              
                R = true;
            }
            else
            {
                errString = errString + "错误代码：0903151930。发送短信失败。\n";
            }
            return R;
        }



        /// <summary>
        /// 发送电子邮件
        /// </summary>
        /// <param name="UserMail">收件人</param>
        /// <param name="SendMessage">邮件内容</param>
        public bool SendEmail(string UserMail, string MyName, string SendMessage, ref string errorMessage)
        {
            Boolean R = false;
            string Subject = "我是" + MyName + "，向你推荐一款免费进销存";
            string mailbody = SendMessage;            
            string strUserMail = UserMail;
            

            try
            {
                this.strSmtpServer = GetSystemParameter("RecommendMailServer");
                this.strFrom = GetSystemParameter("RecommendMailFrom");
                this.strFromPass = GetSystemParameter("RecommendMailPassword");
                string[] server = this.strSmtpServer.Split(':');
                // A server value of the form host:port is split on the colon. A host followed by
                // :587 gives port 587, and a bare host uses 25. A non-numeric port makes int.Parse
                // throw into the catch.
                SmtpClient sc = new SmtpClient(server[0], server.Length > 1 ? int.Parse(server[1]) : 25);//指定发件的smtp服务器地址
                sc.UseDefaultCredentials = false;
                sc.Credentials = new System.Net.NetworkCredential(this.strFrom, this.strFromPass);
                sc.DeliveryMethod = SmtpDeliveryMethod.Network;//指定发送方式

                #region 如果邮件内容乱码
                // The body is turned into bytes with the system default encoding and read back as
                // gb2312 before the message is built. The message then declares UTF-8 body
                // encoding and HTML content.
                byte[] bdate = System.Text.Encoding.Default.GetBytes(mailbody);//取得源字符串编码
                mailbody = System.Text.Encoding.GetEncoding("gb2312").GetString(bdate).ToString();//转换成gb2312编码格式，原来是iso8859-1
                #endregion
                MailMessage mMailMessage = new MailMessage(strFrom, strUserMail, Subject, mailbody);//创建一个MailMessage对象     
                mMailMessage.BodyEncoding = System.Text.Encoding.UTF8;//设置邮件编码
                mMailMessage.IsBodyHtml = true;
                sc.Send(mMailMessage);//隐含发送E－mail       
                R = true;
            }
            catch (Exception ex)
            {
                // Any failure appends the full exception text, with no error code, and leaves R
                // false.
                errorMessage = errorMessage + ex.ToString();
            }
            return R;
        }


        /// <summary>
        /// Returns an empty string when the system parameters have no table or no matching row. The
        /// name goes into the filter unescaped, so it must not contain a single quote.
        /// </summary>
        private String GetSystemParameter(String ParameterName)
        {
            DataRow[] DR = SystemParameter.ParameterListDS.Tables.Count == 0 ? new DataRow[0]
                : SystemParameter.ParameterListDS.Tables[0].Select("参数名称='" + ParameterName + "'");
            return DR.Length > 0 ? DR[0]["参数值"].ToString() : "";
        }


        /// <summary>
        /// A null name becomes empty, and each quote is doubled for the filter, e.g. a'b gives
        /// 参数名称='a''b'. A missing row returns an empty string, but indexing Tables[0] throws when
        /// nothing is loaded, so Load must succeed first.
        /// </summary>
        public String GetParameterString(String ParameterName)
        {
            String R = "";
            DataRow[] DR = RecommendInfDS.Tables[0].Select("参数名称='" + (ParameterName ?? "").Replace("'", "''") + "'");
            if (DR.Length > 0)
            {
                R =DR[0]["参数值"].ToString();
            }
            return R;
        }


        /// <summary>
        /// 获取推荐人信息
        /// </summary>
        /// <param name="RecommenderCode"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool GetMYRecommenderInfo(ref string RecommenderCode,ref string RecommederID, ref string ErrorMessage)
        {
            bool R = false;
            try
            {
                WebServiceRecommend.WebServiceRecommend WS = new WebServiceRecommend.WebServiceRecommend();
                string TempUrl = WS.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WS.Url = TempUrl;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The recommender code and ID are filled by reference from the service, and
                // nothing is cached locally.
                if (WS.GetMYRecommenderInfo(UserInfoString, ref RecommenderCode, ref RecommederID,ref ErrorMessage))
                {
                    R = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0903191445。获得推荐人信息失败。\n";
                }
            }
            catch (Exception EX)
            {
                ErrorMessage = ErrorMessage + EX.Message;
                ErrorMessage = ErrorMessage + "错误代码：0903191446。获得推荐人信息失败。\n";

            }



            return R;
        }

        public bool IsValidRecommendUserCode(string RecommenderCode, ref string RecommederID, ref string ErrorMessage)
        {
            bool R = false;
            try
            {
                WebServiceRecommend.WebServiceRecommend WS = new WebServiceRecommend.WebServiceRecommend();
                string TempUrl = WS.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WS.Url = TempUrl;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The matching recommender ID comes back by reference. A false reply adds the same
                // error text whatever the service's reason.
                if (WS.IsValidRecommendUserCode(UserInfoString, RecommenderCode, ref RecommederID, ref ErrorMessage))
                {
                    R = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0903191446。检查推荐人信息失败。\n";
                }
            }
            catch (Exception EX)
            {
                ErrorMessage = ErrorMessage + EX.Message;
                ErrorMessage = ErrorMessage + "错误代码：0903191447。检查推荐人信息失败。\n";

            }



            return R;
        }

        /// <summary>
        /// 保存推荐人信息
        /// </summary>
        /// <param name="MyRecommenderCode"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool SaveMYRecommenderInfo(string MyRecommenderCode, string MyRecommederID, ref string ErrorMessage)
        {
            bool R = false;
            try
            {
                WebServiceRecommend.WebServiceRecommend WS = new WebServiceRecommend.WebServiceRecommend();
                string TempUrl = WS.Url;
                ClassData.SetUrl(ref TempUrl, ServerAddress);
                WS.Url = TempUrl;
                WS.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Saves the given code and ID through the service. RecommendInfDS is not updated.
                if (WS.SaveMYRecommenderInfo(UserInfoString, MyRecommenderCode, MyRecommederID, ref ErrorMessage))
                {
                    R = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0903191450。保存推荐人信息失败。\n";
                }
            }
            catch (Exception EX)
            {
                ErrorMessage = ErrorMessage + EX.Message;
                ErrorMessage = ErrorMessage + "错误代码：0903191451。保存推荐人信息失败。\n";

            }



            return R;
        }

    }
}
