using System;
using System.Data;

namespace ClassLibraryOperation.Video
{
    /// <summary>
    /// 监控设备（摄像头）列表
    /// </summary>
    public class ClassVideo
    {
        public DataSet VideoListDS = new DataSet();
        private string ServerAddress = "";
        private string UserInfoString = "";

        public ClassVideo(ClassSystemParameter SystemParameter)
        {
            this.ServerAddress = SystemParameter.ServerAddress;
            this.UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 装载监控设备列表：LoadMode 为 "User"（本用户的设备）或 "All"（演示设备）
        /// </summary>
        public Boolean LoadVideoList(string LoadMode, ref string ErrorMessage)
        {
            // There is no cache, so every call goes to the server again.
            Boolean blResult = false;
            try
            {
                WebServiceVideo.WebServiceVideo serVideo = new WebServiceVideo.WebServiceVideo();
                string s = serVideo.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref s, this.ServerAddress);
                serVideo.Url = s;
                serVideo.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // Cleared before the merge so an earlier list never mixes with the new one. After
                // an exception the list is left empty.
                this.VideoListDS.Clear();
                this.VideoListDS.Merge(serVideo.GetVideoList(this.UserInfoString, LoadMode, ref ErrorMessage));
                // Success rests only on the server returning an empty ErrorMessage.
                if (ErrorMessage == "")
                {
                    blResult = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "装载监控设备列表失败。\n";
                }
            }
            catch (Exception ept)
            {
                ErrorMessage = ErrorMessage + ept.Message + "连接服务器失败。\n";
            }
            return blResult;
        }
    }
}
