/*
 * Loads and saves one user's SMS settings through a web service proxy, and caches what it loads.
 * The constructor copies the server address and user info string into static fields, and every
 * request sends them. Five loaders each fill one DataSet once, each guarded by its own flag. The
 * getters run the matching loader on first use and then read the first table of that DataSet. The
 * save methods call the service directly and, when they succeed, leave every cache as it was, so a
 * getter called after a save still returns the data loaded before it; errors are reported by
 * appending text to a ref string, not by throwing.
 */
using System;
using System.Data;
using System.Collections;
using System.Net ;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using ClassLibraryOperation.WebServiceMobileMessage;
using System.Data.SqlClient;

namespace ClassLibraryOperation.MobileMessage
{
	public class MobileMessageParameter
	{
        /// <summary>
        /// This field and UserInfoString are static, so all instances share them, and the most
        /// recently constructed instance sets the address and user string that every instance
        /// sends.
        /// </summary>
        private static string ServerAddress = "";
        private static string UserInfoString = "";
        /// <summary>
        /// Set true only after load succeeds; while it is true, the getters reuse ParameterDS
        /// without contacting the server. It is public, so a caller can set it false to force a
        /// reload on the next getter.
        /// </summary>
        public bool isLoad = false;
        /// <summary>
        /// Each read passes a fresh empty error string and discards it, so a load failure reads as
        /// false and its message is lost; the first read can make a network call.
        /// </summary>
        public bool KQMessageState { get { string errorStr = ""; return getKQMessageState(ref errorStr); } }
        public bool isLoadKQSetInfo = false;
        private bool isLoadKQStaff = false;
        /// <summary>
        /// Like KQMessageState, each read discards the error text; the answer comes from comparing
        /// this computer's serial with the cached bind list.
        /// </summary>
        public bool KQBindThisComputer { get { string errorStr = ""; return getKQBindState(ref errorStr); } }
        public bool ManageSaleMessageState = false;

        /// <summary>
        /// Guards loadManageSaleSetInfo and is shared by the three manage-sale getters, so one
        /// successful load serves all of them.
        /// </summary>
        public bool isLoadManageSale = false;
        public bool isLoadPosSaleSet = false;


        /// <summary>
        /// Filled by load; the getters filter its first table by the message type column.
        /// </summary>
        private DataSet ParameterDS = new DataSet();
        private DataSet KQBindComputerDS = new DataSet();
        public DataSet KQStaffDS = new DataSet();
        public string KQPhoneIDS = "";
        public string ManageSalePhoneIDS = "";
        private DataSet ManageSaleSetInfoDS = new DataSet();//管理平台销售额短信定时发送设置列表
        
        
        public bool ManageSaleIsContainDetail = true;//管理端销售额发送时是否包含明细
        /// <summary>
        /// Matches the fallback that getManageSaleSendWeek returns when no seven-character value is
        /// stored.
        /// </summary>
        public string ManageSaleSendWeek = "0000000";
        public string ManageSaleSendTime = "";


        //POS端销售额短信定时发送设置列表
        private DataSet PosSaleSetInfoDS = new DataSet();
        //POS端销售额短信发送设置列表
        public ArrayList PosSaleSetArray = new ArrayList();

        //获取WebService地址和用户信息字符串
		public MobileMessageParameter(ClassSystemParameter SystemParameter)
		{
             // These assignments overwrite the static fields, so every existing instance is
             // affected as well.
             ServerAddress = SystemParameter.ServerAddress;
             UserInfoString = SystemParameter.UserInfoString;
		}

        //导入短信参数
        private bool load(ref string errorStr)
        {
            bool result = false;

            // Once a load has succeeded, no further request is made until isLoad is cleared.
            if (isLoad)
            {
                result = true;
            }
            else
            {
                #region
                try
                {
                    //解释：创建WebService实例
                    WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                    //解释：获取访问路径，将本地IP替换为指定的服务器IP
                    string wsu = My_WSVR.Url;
                    // Each method builds its own proxy, so the host rewrite and the credentials
                    // must be applied on every call; otherwise the proxy keeps whatever Url its
                    // class carries by default.
                    ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                    My_WSVR.Url = wsu;
                    //解释：指定证书管理
                    My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    //解释：先清空列表，防止有其他人的数据
                    ParameterDS.Clear();
                    // Merge adds to any rows already present, which is why the Clear above must
                    // run first; without it, a reload would mix old and new rows. Success is
                    // judged only by errorStr being empty afterwards, so callers must pass in an
                    // empty string: any earlier text makes even a good load count as failed and
                    // stay uncached.
                    ParameterDS.Merge(My_WSVR.loadUserMobileMessageParameters(UserInfoString, ref errorStr));
                    if (errorStr=="")
                    {
                        isLoad = true;
                        result = true;
                    }
                    else
                    {
                        isLoad=false ;
                        errorStr = errorStr + "错误代码：0703111046。装载短信参数信息列表失败。\n";
                    }
                }
                catch (Exception e)
                {
                    // On an exception, result stays false and the flag stays false, so the next
                    // getter retries the request.
                    isLoad = false;
                    errorStr = errorStr + e.Message;
                    errorStr = errorStr + "错误代码：0703111047。连接服务器失败。\n";
                }
                #endregion
            }
            return result;
        }

        //导入考勤短信绑定主机信息
        private bool loadKQSetInfo(ref string errorStr)
        {
            bool result = false;

            if (isLoadKQSetInfo)
            {
                result = true;
            }
            else
            {
                #region
                try
                {
                    //解释：创建WebService实例
                    WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                    //解释：获取访问路径，将本地IP替换为指定的服务器IP
                    string wsu = My_WSVR.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                    My_WSVR.Url = wsu;
                    //解释：指定证书管理
                    My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    //解释：先清空列表，防止有其他人的数据
                    KQBindComputerDS.Clear();
                    // Uses the same Clear-then-Merge step and empty-errorStr test as load; this is
                    // the list that getKQBindState searches for this computer's serial.
                    KQBindComputerDS.Merge(My_WSVR.getKQMessageBindComputers(UserInfoString, ref errorStr));
                    if (errorStr == "")
                    {
                        isLoadKQSetInfo = true;
                        result = true;
                    }
                    else
                    {
                        isLoadKQSetInfo = false;
                        errorStr = errorStr + "错误代码：0703111046。装载短信参数信息列表失败。\n";
                    }
                }
                catch (Exception e)
                {
                    isLoadKQSetInfo = false;
                    errorStr = errorStr + e.Message;
                    errorStr = errorStr + "错误代码：0703111047。连接服务器失败。\n";
                }
                #endregion
            }
            return result;
        }

        //导入员工通讯录表
        public bool loadKQStaff(ref string errorStr)
        {
            bool result = false;

            // Unlike the other loaders, this one is public; its rows land in the public KQStaffDS,
            // which callers read directly after a true return.
            if (isLoadKQStaff)
            {
                result = true;
            }
            else
            {
                #region

                try
                {
                    //解释：创建WebService实例
                    WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                    //解释：获取访问路径，将本地IP替换为指定的服务器IP
                    string wsu = My_WSVR.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                    My_WSVR.Url = wsu;
                    //解释：指定证书管理
                    My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    KQStaffDS.Clear();
                    KQStaffDS.Merge(My_WSVR.getKQStaffDS(UserInfoString, ref errorStr));
                    if (errorStr == "")
                    {
                        isLoadKQStaff = true;
                        result = true;
                    }
                    else
                    {
                        isLoadKQStaff = false;
                        result = false;
                        errorStr = errorStr + "错误代码：070227526。装载短信客户信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    isLoadKQStaff = false;
                    errorStr = errorStr + e.Message;
                    errorStr = errorStr + "错误代码：070227527。连接服务器失败。\n";
                }

                #endregion
            }
            return result;
        }

        //加载管理平台销售额短信设置
        private bool loadManageSaleSetInfo(ref string errorStr)
        {
            bool result = false;

            if (isLoadManageSale)
            {
                result = true;
            }
            else
            {
                #region
                try
                {
                    //解释：创建WebService实例
                    WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                    //解释：获取访问路径，将本地IP替换为指定的服务器IP
                    string wsu = My_WSVR.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                    My_WSVR.Url = wsu;
                    //解释：指定证书管理
                    My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    //解释：先清空列表，防止有其他人的数据
                    ManageSaleSetInfoDS.Clear();
                    // The getters read only Rows[0] of the first table, so any rows after the
                    // first are ignored.
                    ManageSaleSetInfoDS.Merge(My_WSVR.getUserManageSaleSendInfo(UserInfoString, ref errorStr));
                    if (errorStr == "")
                    {
                        isLoadManageSale = true;
                        result = true;
                    }
                    else
                    {
                        isLoadManageSale = false;
                        errorStr = errorStr + "错误代码：0703181046。获得管理端销售额短信发送设置信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    isLoadManageSale = false;
                    errorStr = errorStr + e.Message;
                    errorStr = errorStr + "错误代码：0703181047。连接服务器失败。\n";
                }
                #endregion
            }
            return result;
        }

        //加载POS端销售额短信设置
        private bool loadPosSaleSetInfo(ref string errorStr)
        {
            bool result = false;

            if (isLoadPosSaleSet)
            {
                result = true;
            }
            else
            {
                #region
                try
                {
                    //解释：创建WebService实例
                    WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                    //解释：获取访问路径，将本地IP替换为指定的服务器IP
                    string wsu = My_WSVR.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                    My_WSVR.Url = wsu;
                    //解释：指定证书管理
                    My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    //解释：先清空列表，防止有其他人的数据
                    PosSaleSetInfoDS.Clear();
                    // Each row of the first table becomes one entry in getPosSaleSetInfo.
                    PosSaleSetInfoDS.Merge(My_WSVR.getUserPosSaleSetInfo(UserInfoString, ref errorStr));
                    if (errorStr == "")
                    {
                        isLoadPosSaleSet = true;
                        result = true;
                    }
                    else
                    {
                        isLoadPosSaleSet = false;
                        errorStr = errorStr + "错误代码：07061027。获得POS端销售额短信发送设置信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    isLoadPosSaleSet = false;
                    errorStr = errorStr + e.Message;
                    errorStr = errorStr + "错误代码：07061028。连接服务器失败。\n";
                }
                #endregion
            }
            return result;
        }

        //保存短信开通状态信息
        public bool saveMessageState(string messageType,string messageState, string phoneIDS, ref string errorStr)
        {
            // Only the service reply sets this, so an exception leaves it false.
            bool result = false;
            try
            {
                //解释：创建WebService实例
                WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                //解释：获取访问路径，将本地IP替换为指定的服务器IP
                string wsu = My_WSVR.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                My_WSVR.Url = wsu;
                //解释：指定证书管理
                My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // No local cache is updated: ParameterDS and isLoad keep their values, so
                // getKQMessageState and the phone getters still report the state loaded before
                // this save unless isLoad is cleared.
                result = My_WSVR.saveMessageState(UserInfoString, messageType, messageState, phoneIDS, ref errorStr);
            }
            catch (Exception e)
            {
                errorStr = errorStr + e.Message;
                errorStr = errorStr + "错误代码：0703111047。连接服务器失败。\n";
            }

            return result;
        }

        //保存管理平台销售额发送设置
        public bool saveManageSaleMessageSetInfo(string isContainDetail,string weekInfoStr,string timeInfoStr, ref string errorStr)
        {
            bool result = false;
            try
            {
                //解释：创建WebService实例
                WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                //解释：获取访问路径，将本地IP替换为指定的服务器IP
                string wsu = My_WSVR.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                My_WSVR.Url = wsu;
                //解释：指定证书管理
                My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // The three strings are sent unchanged, and ManageSaleSetInfoDS is not refreshed,
                // so the manage-sale getters keep returning the earlier settings.
                result = My_WSVR.saveManageSaleMessageSetInfo(UserInfoString, isContainDetail, weekInfoStr, timeInfoStr, ref errorStr);
            }
            catch (Exception e)
            {
                errorStr = errorStr + e.Message;
                errorStr = errorStr + "错误代码：0703111047。连接服务器失败。\n";
            }

            return result;
        }

        //保存POS端销售额发送设置
        public bool savePosSaleMessageSetInfo(DataSet posSaleSetInfoDS, ref string errorStr)
        {
            bool result = false;
            try
            {
                //解释：创建WebService实例
                WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                //解释：获取访问路径，将本地IP替换为指定的服务器IP
                string wsu = My_WSVR.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                My_WSVR.Url = wsu;
                //解释：指定证书管理
                My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;


                // The caller's DataSet is sent as it is; PosSaleSetInfoDS and isLoadPosSaleSet are
                // left alone, so getPosSaleSetInfo keeps returning the earlier rows.
                result = My_WSVR.savePOSSaleMessageSetInfo(UserInfoString, posSaleSetInfoDS, ref errorStr);
            }
            catch (Exception e)
            {
                errorStr = errorStr + e.Message;
                errorStr = errorStr + "错误代码：0703211047。连接服务器失败。\n";
            }

            return result;
        }

        //保存绑定主机情况信息
        public bool saveBindComputerS(bool isAdd,ref string errorStr)
        {
            bool result = false;
            try
            {
                //解释：创建WebService实例
                WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                //解释：获取访问路径，将本地IP替换为指定的服务器IP
                string wsu = My_WSVR.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                My_WSVR.Url = wsu;
                //解释：指定证书管理
                My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Sends the same serial that getKQBindState matches against; isLoadKQSetInfo is
                // not cleared, so KQBindThisComputer keeps answering from the list loaded before
                // this save.
                string computerSN = ClassData.GetComputerSN();
                result = My_WSVR.saveBindComputerS(UserInfoString, isAdd, computerSN, ref errorStr);
            }
            catch (Exception e)
            {
                // On failure only the parameter cache flag is cleared, so the next parameter
                // getter reloads; the bind-list cache is left as it was.
                isLoad = false;
                errorStr = errorStr + e.Message;
                errorStr = errorStr + "错误代码：0703111439。连接服务器失败。\n";
            }
           
            return result;
        }

        //保存员工通讯录表
        public bool saveKQStaffInfo(DataSet paraDS, ref string errorStr)
        {
            bool result = false;
            try
            {
                //解释：创建WebService实例
                WebServiceMobileMessage.WebServiceMobileMessage My_WSVR = new ClassLibraryOperation.WebServiceMobileMessage.WebServiceMobileMessage();

                //解释：获取访问路径，将本地IP替换为指定的服务器IP
                string wsu = My_WSVR.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref wsu, ServerAddress);
                My_WSVR.Url = wsu;
                //解释：指定证书管理
                My_WSVR.Credentials = System.Net.CredentialCache.DefaultCredentials;
                new ClassUserInfo(UserInfoString);
                // The service's bool decides the result; a false reply adds a local message after
                // whatever text the service put in errorStr.
                bool save = My_WSVR.saveKQStaffInfo(UserInfoString, paraDS, ref errorStr);
                if (save == true)
                {
                    result = true;
                }
                else
                {
                    result = false;
                    errorStr = errorStr + "错误代码：0703061928。保存员工考勤信息失败。\n";
                }
            }
            catch (Exception e)
            {                
                errorStr = errorStr + e.Message;
                errorStr = errorStr + "错误代码：070227527。连接服务器失败。\n";
            }
            return result;
        }



        //获取指定短信功能的当前状态
        private string getSystemStringParameter(string ParameterName, ref string errorStr)
        {
            // Returns the stored state text for one message type, loading ParameterDS first if
            // needed.
            string result = "";

            bool theload = true;

            if (!isLoad)
            {
                //解释如果是未载入状态，则执行装载功能
                theload = load(ref errorStr);
            }

            //如果赋值成功了
            if (theload)
            {
                // This assumes a successful load leaves at least one table; if it does not, the
                // index throws out of this method, because nothing here catches it. Only the first
                // matching row is read.
                DataRow[] serRow = this.ParameterDS.Tables[0].Select("短信功能类型='" + ParameterName + "'");
                if (serRow.Length > 0)
                {
                    result = serRow[0]["当前状态"].ToString();
                }
                else
                {
                    // A type with no row gets the literal "未开通", which getMessageState turns into
                    // false.
                    result = "未开通";
                }
            }
            else
            {
                // A load failure returns an empty string, with the loader's text and this text
                // both added to errorStr.
                errorStr = errorStr + "错误代码：0703111100。装载短信参数信息时失败!\n";
            }
            return result;
        }

        private bool getMessageState(string messageType, ref string errorStr)
        {
            bool result = false;

            string parameter = getSystemStringParameter(messageType, ref errorStr);

            // Only an exact match counts: the empty string from a failed load, the default for a
            // missing row and any other text all give false, so the bool alone cannot tell a
            // failure from a disabled feature.
            if (parameter == "开通")
            {
                result = true;
            }
            return result;
        }

        //获取考勤短信是否开通信息
        public bool getKQMessageState( ref string errorStr)
        {
            return getMessageState("考勤短信", ref errorStr);
        }

        //获取考勤短信接收手机信息 0703111135
        public string getKQPhoneIDS(ref string errorStr)
        {
            string result = "";

            bool theload = true;

            if (!isLoad)
            {
                //解释如果是未载入状态，则执行装载功能
                theload = load(ref errorStr);
            }

            //如果赋值成功了
            if (theload)
            {
                DataRow[] serRow = this.ParameterDS.Tables[0].Select("短信功能类型='考勤短信'");
                if (serRow.Length > 0)
                {
                    // The two phone columns are joined with no separator, e.g. "123" and "456"
                    // give "123456". A DBNull column converts to an empty string, so a row with
                    // only one phone yields just that phone.
                    result = serRow[0]["接收手机1"].ToString() + serRow[0]["接收手机2"].ToString();
                }
                else
                {
                    result = "";
                }
            }
            else
            {
                errorStr = errorStr + "错误代码：0703111100。装载短信接收手机时失败!\n";
            }

            return result;
        }
    
        //获取考勤短信是否绑定本机信息
        public bool getKQBindState( ref string errorStr)
        {
            bool result = false;

            bool theload = true;
            try
            {
                if (!isLoadKQSetInfo)
                {
                    //解释如果是未载入状态，则执行装载功能
                    theload = loadKQSetInfo(ref errorStr);
                }

                //如果赋值成功了
                if (theload)
                {
                    // Any row whose bind column equals the serial from ClassData.GetComputerSN
                    // means this computer is bound.
                    DataRow[] serRow = this.KQBindComputerDS.Tables[0].Select("绑定机器='" + ClassData.GetComputerSN() + "'");
                    if (serRow.Length > 0)
                    {
                        result = true;
                    }
                }
            }
            catch
            {
                // Any exception here, such as a missing table, is swallowed and gives false. A
                // failed loadKQSetInfo does not throw, so in that case only the loader's own
                // message is added.
                errorStr = errorStr + "错误代码：0703181528。获取短信考勤是否绑定本机时失败！";
            }
            return result;
        }

        //获取管理端销售额短信是否开通
        public bool getManageSaleMessageState(ref string errorStr)
        {
            return getMessageState("管理端销售额短信", ref errorStr);
        }

        //获取获取管理端销售额短信发送电话号码信息 
        public string getManageSaleMessagePhoneIDS(ref string errorStr) 
        {
            string result = "";

            bool theload = true;

            if (!isLoad)
            {
                //解释如果是未载入状态，则执行装载功能
                theload = load(ref errorStr);
            }

            //如果赋值成功了
            if (theload)
            {
                DataRow[] serRow = this.ParameterDS.Tables[0].Select("短信功能类型='管理端销售额短信'");
                if (serRow.Length > 0)
                {
                    // Joins the two phones as getKQPhoneIDS does, but for the management sale row.
                    result = serRow[0]["接收手机1"].ToString() + serRow[0]["接收手机2"].ToString();
                }
                else
                {
                    result = "";
                }
            }
            else
            {
                errorStr = errorStr + "错误代码：0703111135。装载短信参数信息时失败!\n";
            }

            return result;
        }
        
        //获取管理端销售额短信发送星期
        public string getManageSaleSendWeek(ref string errorStr)
        {
            // Starts at the seven-zero default, so a load failure, an empty table and an invalid
            // stored value all return it.
            string result = "0000000";

             bool theload = true;
            if (!isLoadManageSale)
            {
                //解释如果是未载入状态，则执行装载功能
                theload = loadManageSaleSetInfo(ref errorStr);
            }

            //如果赋值成功了
            if (theload)
            {
                if (ManageSaleSetInfoDS.Tables.Count > 0 && ManageSaleSetInfoDS.Tables[0].Rows.Count > 0)
                {
                    result = ManageSaleSetInfoDS.Tables[0].Rows[0]["发送星期"].ToString();
                    // Any stored value that is not exactly seven characters is replaced, e.g.
                    // "1010" (length 4) becomes "0000000"; a DBNull column becomes "" and is
                    // replaced too. The characters themselves are not checked.
                    if (result.Length != 7)
                    {
                        result = "0000000";
                    }
                }
            }
            else
            {
                errorStr = errorStr + "错误代码：0703181705。装载管理端销售额短信发送星期时失败!\n";
            }
            return result;
        }

        //获取获取管理端销售额短信发送时间
        public string getManageSaleSendTime(ref string errorStr)
        {
            // Empty when the load fails or no row exists; otherwise the stored text is returned
            // without validation.
            string result = "";

            bool theload = true;
            if (!isLoadManageSale)
            {
                //解释如果是未载入状态，则执行装载功能
                theload = loadManageSaleSetInfo(ref errorStr);
            }

            //如果赋值成功了
            if (theload)
            {
                if (ManageSaleSetInfoDS.Tables.Count > 0 && ManageSaleSetInfoDS.Tables[0].Rows.Count > 0)
                {
                    result = ManageSaleSetInfoDS.Tables[0].Rows[0]["发送时间"].ToString();
                }
            }
            else
            {
                errorStr = errorStr + "错误代码：0703181705。装载管理端销售额短信发送星期时失败!\n";
            }
            return result;
        }

        //获取管理端销售额短信发送时是否包含明细
        public bool getManageSaleIsContainDetail(ref string errorStr)
        {
            // Defaults to true, so a load failure or a missing row reports that detail is
            // included.
            bool result = true;

            bool theload = true;
            if (!isLoadManageSale)
            {
                //解释如果是未载入状态，则执行装载功能
                theload = loadManageSaleSetInfo(ref errorStr);
            }

            //如果赋值成功了
            if (theload)
            {
                if (ManageSaleSetInfoDS.Tables.Count > 0 && ManageSaleSetInfoDS.Tables[0].Rows.Count > 0)
                {
                    // Any value other than the exact literal "是", including an empty or DBNull
                    // column, turns detail off.
                    if (ManageSaleSetInfoDS.Tables[0].Rows[0]["是否包含明细"].ToString() != "是")
                    {
                        result = false;
                    }
                }
            }
            else
            {
                errorStr = errorStr + "错误代码：0703181705。装载管理端销售额短信是否包含明细时失败!\n";
            }
            return result;
        }

        //获取POS端销售额短信设置信息
        public ArrayList  getPosSaleSetInfo(ref string errorStr)
        {
            // A new list is built on each call; PosSaleSetArray is not filled here.
            ArrayList result = new ArrayList();         

            bool theload = true;
            if (!isLoadPosSaleSet)
            {
                //解释如果是未载入状态，则执行装载功能
                theload = loadPosSaleSetInfo(ref errorStr);
            }

            //如果赋值成功了
            if (theload)
            {
                // With no table, an error is appended and an empty list is returned; a table with
                // zero rows also returns an empty list, but without an error.
                if (PosSaleSetInfoDS.Tables.Count > 0)
                {
                    for (int i = 0; i < PosSaleSetInfoDS.Tables[0].Rows.Count; i++)
                    {
                        // Declared without new, which compiles only because PosSaleSet is a struct
                        // and every field is assigned below before use; any field added to the
                        // struct must also be assigned here. Add boxes a copy, so reusing ps on
                        // each pass does not change earlier entries.
                        PosSaleSet ps;
                        ps.POSID = PosSaleSetInfoDS.Tables[0].Rows[i]["POS机编号"].ToString();
                        ps.Warehouse = PosSaleSetInfoDS.Tables[0].Rows[i]["仓库"].ToString();
                        // Only the exact literal "是" turns the entry on; any other value,
                        // including an empty one, turns it off.
                        if (PosSaleSetInfoDS.Tables[0].Rows[i]["是否开通"].ToString().Equals("是"))
                        {
                            ps.PosSaleMessageState = true;
                        }
                        else
                        {
                            ps.PosSaleMessageState = false;
                        }
                        ps.PosSaleContents = PosSaleSetInfoDS.Tables[0].Rows[i]["发送内容"].ToString();
                        ps.PosSaleSendWeek = PosSaleSetInfoDS.Tables[0].Rows[i]["发送星期"].ToString();
                        ps.PosSaleSendTime = PosSaleSetInfoDS.Tables[0].Rows[i]["发送时间"].ToString();
                        // Joins the two phones without a separator, as getKQPhoneIDS does.
                        ps.PosSalePhoneIDS = PosSaleSetInfoDS.Tables[0].Rows[i]["接收手机1"].ToString() + PosSaleSetInfoDS.Tables[0].Rows[i]["接收手机2"].ToString();

                        result.Add(ps);
                    }
                }
                else
                {
                    errorStr = errorStr + "错误代码：0706301035。装载POS端销售额短信信息失败!\n";
                }
            }
            else
            {
                errorStr = errorStr + "错误代码：0706301034。装载POS端销售额短信信息失败!\n";
            }
            
            return result;
        }
        
        
    }
}
