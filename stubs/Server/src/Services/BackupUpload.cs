using System;
using System.Data;
using System.Web.Services;

namespace StandIn
{
    /// <summary>The upload part of the backup service (WebServiceBackup.asmx); the rest stands in another file.</summary>
    public partial class WebServiceBackup : WebService
    {
        /// <summary>
        /// Stores the rows of the DataSet's first table in the user's table of that name (a restore
        /// after ClearTable, or the till's local rows: a row of the till's tables replaces the
        /// stored row with its key, see POSSalesBooks.Put).
        /// </summary>
        [WebMethod]
        public bool UploadLocalData(string UserInfoString, string TableName, DataSet LocalDS, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                if (!Writable(TableName, ref errorMessage))
                    return false;
                if (LocalDS == null || LocalDS.Tables.Count == 0)
                {
                    errorMessage = "没有上传的数据。";
                    return false;
                }
                string userID = Store.UserID(UserInfoString);
                POSSalesBooks.Put(userID, TableName, LocalDS.Tables[0]);
                Store.Save(userID);
                return true;
            }
        }
    }
}
