/*
 * Fetches the help list once from the help web service into HelpListDS, using the server address
 * and user string taken from ClassSystemParameter at construction. Loaded caches the result so
 * later Load calls skip the server, and RowCount holds the number of rows loaded. The setters
 * change where, and as which user, the next load connects.
 */
using System;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation.SCBHelp
{
    public class ClassSCBHelp
    {
        /// <summary>
        /// Set from Tables[0].Rows.Count only after a successful load, and stays 0 otherwise.
        /// </summary>
        public int RowCount = 0;
        public bool Loaded = false;

        String ServerAddress = "";
        String UserInfoString = "";


        public DataSet HelpListDS = new DataSet();

        public ClassSCBHelp(ClassSystemParameter SystemParameter)
        {

            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }


        /// <summary>
        /// 基础信息装载
        /// </summary>
        public bool Load(ref String ErrorMessage)
        {
            Boolean R = false;

            // Once loaded, returns true at once; Loaded must be cleared to fetch again.
            if (Loaded == true)
            {
                R = true;
            }
            else
            {
                try
                {
                    WebServiceHelp.WebServiceHelp WS = new WebServiceHelp.WebServiceHelp();
                    string TempUrl = WS.Url;
                    ClassData.SetUrl(ref TempUrl, ServerAddress);
                    WS.Url = TempUrl;
                    WS.Credentials = System.Net.CredentialCache.DefaultCredentials;


                    // The DataSet is cleared before Merge so that a retry after a failed load does
                    // not duplicate rows.
                    HelpListDS.Clear();
                    HelpListDS.Merge(WS.GetHelpList(UserInfoString, ref ErrorMessage));


                    // Success depends only on ErrorMessage being empty after the call, so callers
                    // must pass in an empty string.
                    if (ErrorMessage == "")
                    {
                        //获得记录数
                        RowCount = HelpListDS.Tables[0].Rows.Count;
                        Loaded = true;
                        R = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage = ErrorMessage + "错误代码：0802221302。装载帮助失败。\n";
                    }

                }
                catch (Exception EX)
                {
                    Loaded = false;
                    ErrorMessage = ErrorMessage + EX.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0802221303。连接数据库失败。\n";

                }

            }

            return R;
        }



        /// <summary>
        /// Affects only later loads; rows already loaded and the Loaded flag are kept.
        /// </summary>
        public void SetUserInfoString(String UIS)
        {
            UserInfoString = UIS;

        }

        public void SetServerAddress(String SA)
        {
            ServerAddress = SA;
        }



    }//end class
}//namespace
