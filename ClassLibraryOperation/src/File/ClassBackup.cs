/*
 * Moves table data between a backup web service and a local OLE DB database, and asks the server
 * to run backup, restore and clearing jobs. Each method that talks to the server builds a new
 * service proxy, passes its default URL and ServerAddress to ClassData.SetUrl, and sends
 * UserInfoString as the first argument, so those two fields are the state every server call
 * shares. Load puts the server's table-name list for a backup mode into TableNameListDS and
 * RowCount, and UploadLocalData and ClearDatabase then index that list, so Load must succeed
 * first. A download fetches the remote rows, empties the local table, fills an adapter-backed
 * DataSet, copies rows in by column position and writes them back with Update. Errors are appended
 * to the caller's ErrorMessage, and several methods count a still-empty ErrorMessage as success.
 */
using System;

namespace ClassLibraryOperation.File
{
    /// <summary>
    /// 本类用于服务器的系统内部备份。
    /// </summary>
    public class ClassBackup
    {
        /// <summary>
        /// Set true only by a successful Load and false by a failed one; together with
        /// CurrentBackupMode it lets Load skip the server call when the list is already loaded.
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// Number of rows in the first table of TableNameListDS after the last successful Load;
        /// ClearDatabase loops over exactly this many table names.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// Its first table holds the server's table list, read through the 表名 column by
        /// UploadLocalData and ClearDatabase; Load clears and refills it.
        /// </summary>
        public System.Data.DataSet TableNameListDS = new System.Data.DataSet();	//存放表名列表
        /// <summary>
        /// Passed with the proxy's default URL to ClassData.SetUrl before every server call;
        /// changing it through SetServerAddress affects the next call but does not reset Loaded.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Sent as the first argument of every web service call, and parsed by ExistInLocal to get
        /// the user's ID.
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// The mode of the list now in TableNameListDS; it starts at 1, but Loaded starts false, so
        /// the first Load always calls the server whatever mode is asked for.
        /// </summary>
        private int CurrentBackupMode = 1;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="SystemParameter">系统参数</param>
        public ClassBackup(ClassLibraryOperation.ClassSystemParameter SystemParameter)
        {
            // Only the two strings are copied; the parameter object is not kept, so later changes
            // must go through SetServerAddress and SetUserInfoString.
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 装载时至备份对象，以后访问，提倡使用此对象成员
        /// </summary>
        /// <param name="BackupMode">备份方式</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool Load(int BackupMode, ref string ErrorMessage)
        {
            bool Result = false;
            // Cache check: for example, after Load(2) succeeds, a second Load(2) returns true at
            // once with no network call, while Load(3) fetches a new list.
            if ((Loaded == true) && (BackupMode == CurrentBackupMode))
            {
                Result = true;
            }
            else
            {
                try
                {
                    ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                    string tURLString = WebService.Url;
                    // SetUrl receives the proxy's generated URL by reference together with
                    // ServerAddress, and the rewritten value is assigned back so the request goes
                    // to the configured server.
                    ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                    WebService.Url = tURLString;
                    WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // The old list and count are discarded before the call, so after a failure
                    // TableNameListDS is empty or holds only what was merged, and RowCount stays
                    // 0.
                    TableNameListDS.Clear();
                    RowCount = 0;
                    // The service reports errors by appending to ErrorMessage, not by throwing, so
                    // the check below decides success.
                    TableNameListDS.Merge(WebService.GetTableNameList(UserInfoString, BackupMode, ref ErrorMessage));
                    // ErrorMessage must be empty on entry: any text already in it makes a
                    // successful call look like a failure here.
                    if (ErrorMessage == "")
                    {
                        // Only the first table of the returned set is counted; for example, 12
                        // rows here lets ClearDatabase visit indexes 0 to 11.
                        RowCount = TableNameListDS.Tables[0].Rows.Count;

                        // The mode is recorded only on success, so a failed Load leaves the cache
                        // check unable to match.
                        CurrentBackupMode = BackupMode;

                        Loaded = true;
                        Result = true;
                    }
                    else
                    {
                        Loaded = false;
                        ErrorMessage += "错误代码：0503171826。装载备份数据失败。\n";
                    }
                }
                catch (Exception e)
                {
                    Loaded = false;
                    // Network or proxy failures land here; the exception text comes first, then
                    // the fixed error code line.
                    ErrorMessage += e.Message;
                    ErrorMessage += "错误代码：0503171827。装载备份数据失败。\n";
                }
            }
            return Result;
        }

        /// <summary>
        /// 获得制定表记录数
        /// </summary>
        /// <param name="TableName">指定表名</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>返回的表名记录数目</returns>
        public int GetTableRowCount(string TableName, ref string ErrorMessage)
        {
            // -1 is returned when the call throws; if the service reports an error without
            // throwing, its own return value is kept and a code is appended.
            int Result = -1;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                Result = WebService.GetTableRowCount(UserInfoString, TableName, ref ErrorMessage);
                // Unlike Load, this appends the code whenever any text is present, including text
                // the caller passed in.
                if (ErrorMessage != "")
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503171920。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0503171916。\n";
            }
            return Result;
        }

        /// <summary>
        /// 从网络获得数据集
        /// </summary>
        /// <param name="TableName">需要备份数据的表名称</param>
        /// <param name="DS">用于存放备份数据的数据集</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool GetTableRows(string TableName, ref System.Data.DataSet DS, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();

                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;

                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The caller's DataSet is reused: its rows are cleared and the downloaded set is
                // merged in, so tables and schema already in it stay.
                DS.Clear();
                DS.Merge(WebService.GetTableRows(UserInfoString, TableName, ref ErrorMessage));

                // Success is judged by ErrorMessage staying empty, so the caller must pass it
                // empty.
                if (ErrorMessage == "")
                {
                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0503172039。装载数据行失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0503172040。装载数据行失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 分块上传本地数据
        /// </summary>
        /// <param name="Row">表的行数</param>
        /// <param name="LocalDS">本地表对应的数据集</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool UploadLocalData(int Row, System.Data.DataSet LocalDS, ref string ErrorMessage)
        {
            bool Result = true;
            // Row indexes TableNameListDS after Load; an index at or beyond RowCount throws before
            // the try block and is not turned into an error message.
            string MyTableName = TableNameListDS.Tables[0].Rows[Row]["表名"].ToString();
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;

                // Blocks are numbered from 0 and each holds up to BlockSize rows of the first
                // table of LocalDS.
                int BlockNumber = 0;
                int BlockSize = 1000;
                // For example, 2500 rows give blocks 0, 1 and 2 (rows 0–999, 1000–1999,
                // 2000–2499); the loop stops when 3 × 1000 reaches 2500. An empty table uploads
                // nothing and returns true.
                while (BlockNumber * BlockSize < LocalDS.Tables[0].Rows.Count)
                {
                    // A fresh DataSet per block; CopyData replaces it through the ref with a
                    // schema clone of LocalDS that holds only that block's rows.
                    System.Data.DataSet DS = new System.Data.DataSet();
                    CopyData(LocalDS, ref DS, BlockNumber, BlockSize);
                    // The service returns false on failure and adds its own text to ErrorMessage.
                    if (WebService.UploadLocalData(UserInfoString, MyTableName, DS, ref ErrorMessage)) //上传DataSet,即执行了
                    {
                        // Advancing only on success means a failed block ends the loop below
                        // instead of being retried.
                        BlockNumber += 1;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0503181927。上传数据失败。\n";
                        Result = false;
                        // Blocks already sent stay on the server; the caller gets false and no
                        // count of how many went through.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0503181928。上传数据失败。\n";
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// 将源数据集中的从第BlockNumber*BlockSize行开始的BlockSize行数据复制到目的数据集中。
        /// </summary>
        /// <param name="SDS">源数据集</param>
        /// <param name="DDS">目的数据集</param>
        /// <param name="BlockNumber">块号</param>
        /// <param name="BlockSize">每块数目</param>
        private void CopyData(System.Data.DataSet SDS, ref System.Data.DataSet DDS, int BlockNumber, int BlockSize)
        {
            DDS.Clear();
            // Clone copies tables, columns and constraints but no rows, and because DDS is passed
            // by ref the caller's variable now points at this new set.
            DDS = SDS.Clone();
            // Copies rows BlockNumber × BlockSize up to (BlockNumber + 1) × BlockSize − 1,
            // stopping early at the end; for example block 2 of size 1000 over 2500 rows copies
            // rows 2000–2499.
            for (int i = BlockNumber * BlockSize; (i < ((BlockNumber + 1) * BlockSize)) && (i < SDS.Tables[0].Rows.Count); i++)
            {
                // ImportRow keeps each row's values and row state, so the block carries the same
                // states as the source rows.
                DDS.Tables[0].ImportRow(SDS.Tables[0].Rows[i]);
            }
        }

        /// <summary>
        /// 清除网络数据库中的数据
        /// </summary>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool ClearDatabase(ref string ErrorMessage)
        {
            bool Result = true;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                // Uses the list from the last successful Load; with RowCount 0 nothing is cleared
                // and true is returned.
                for (int i = 0; i < RowCount; i++)
                {
                    string MyTableName = TableNameListDS.Tables[0].Rows[i]["表名"].ToString();
                    // A failure does not stop the loop: the remaining tables are still cleared,
                    // and every failed one adds a code while Result stays false.
                    if (WebService.ClearTable(UserInfoString, MyTableName, ref ErrorMessage) == false)
                    {
                        Result = false;
                        ErrorMessage = ErrorMessage + "错误代码：0503181947。删除网络数据失败。\n";
                    }
                }
            }
            catch (Exception e)
            {
                Result = false;
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0503181948。删除网络数据失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 装载本地数据集
        /// </summary>
        /// <param name="LocalConnectionString">本地数据库的【连接字符串】</param>
        /// <param name="TableName">表名</param>
        /// <param name="LocalDA">本地数据适配器</param>
        /// <param name="LocalDS">本地数据集</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool SetLocalDS(string LocalConnectionString, string TableName, ref System.Data.OleDb.OleDbDataAdapter LocalDA, ref System.Data.DataSet LocalDS, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                System.Data.OleDb.OleDbConnection LocalConnection = new System.Data.OleDb.OleDbConnection(LocalConnectionString);
                // The table name is put straight into the query text, so it must be a plain local
                // table name.
                LocalDA = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + TableName, LocalConnection);
                // The command builder hooks itself to the adapter so that the later LocalDA.Update
                // can generate the insert, update and delete commands from this SELECT; the
                // variable itself is not used again.
                System.Data.OleDb.OleDbCommandBuilder cmdBuilder = new System.Data.OleDb.OleDbCommandBuilder(LocalDA);
                // Fill opens and closes the connection itself, adding the table's rows and schema
                // as the first table of LocalDS.
                LocalDA.Fill(LocalDS);
                Result = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                // Only OleDbException is caught; each provider error adds its index, message and
                // source to ErrorMessage. Other exception types pass to the caller.
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0504041430。准备本地数据集失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 获得Dataset中指定行(j)的数据传送到LocalDS.,以便将其内容写入本地数据库。
        /// </summary>
        /// <param name="RemoteDS">网络数据集</param>
        /// <param name="j">在表格数据集中的行数</param>
        /// <param name="LocalDS">本地数据集</param>
        public void TransData(System.Data.DataSet RemoteDS, int j,
            ref System.Data.DataSet LocalDS)
        {
            try
            {
                // NewRow gives a detached row with the local table's columns and defaults; it
                // joins the table only at Rows.Add.
                System.Data.DataRow TempDR = LocalDS.Tables[0].NewRow();
                //此方法创建的行,不会使表格中【用户编号】、【记录编号】出现数据
                //其数值另外我们自己填入的
                for (int i = 0; i < LocalDS.Tables[0].Columns.Count; i++)
                {
                    // Values are copied by position over the local column count, so the remote
                    // table must have its columns in the same order and at least as many of them.
                    TempDR[i] = RemoteDS.Tables[0].Rows[j][i];
                }
                // The added row is in the Added state, so a later Update on the adapter inserts it
                // into the local database.
                LocalDS.Tables[0].Rows.Add(TempDR);
            }
            catch (Exception e)
            {
                // Any failure, such as a missing row j, is dropped here and no row is added;
                // callers find out by counting rows, as DownloadTable does, or by reading row 0,
                // as LoadRow does.
                e.ToString();
            }
        }

        /// <summary>
        /// 获得网络数据库中指定Tablename的表格并将此表格数据存入RemoteDS
        /// </summary>
        /// <param name="TableName">指定表名</param>
        /// <param name="RemoteDS">网络数据集</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool LoadRemoteDS(string TableName, ref System.Data.DataSet RemoteDS, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                // A thin wrapper over GetTableRows that appends one more error code on failure.
                if (GetTableRows(TableName, ref RemoteDS, ref ErrorMessage) == true)
                {
                    Result = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503172042。装载网络数据失败。\n";
                }
            }
            catch (Exception e)
            {
                // Here ErrorMessage is replaced, not appended, so earlier text is lost.
                ErrorMessage = e.ToString();
            }
            return Result;
        }

        /// <summary>
        /// 下载指定的表格到本地数据库
        /// </summary>
        /// <param name="LocalConnectionString">本地数据库的【连接字符串】</param>
        /// <param name="TableName">表名</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool DownloadTable(string LocalConnectionString, string TableName, ref string ErrorMessage)
        {
            bool Result = false;
            System.Data.DataSet RemoteDS = new System.Data.DataSet(); //远程数据集
            // The remote table is fetched first, so the local table is emptied only once the
            // download has succeeded.
            if (LoadRemoteDS(TableName, ref RemoteDS, ref ErrorMessage) == true)
            {
                // Deletes the local table's rows before the fresh copy goes in; if this fails
                // nothing further is done.
                if (ClassLibraryCommon.ClassDatabase.LocalDeleteData(LocalConnectionString, TableName, ref ErrorMessage))
                {
                    System.Data.OleDb.OleDbDataAdapter LocalDA = new System.Data.OleDb.OleDbDataAdapter();
                    System.Data.DataSet LocalDS = new System.Data.DataSet();

                    // With the table just emptied, this fill mostly serves to give LocalDS the
                    // schema and LocalDA its generated commands.
                    if (SetLocalDS(LocalConnectionString, TableName, ref LocalDA, ref LocalDS, ref ErrorMessage))
                    {
                        // The row count before copying lets the check below tell how many rows
                        // TransData really added.
                        int LocalRowCount = LocalDS.Tables[0].Rows.Count;
                        for (int i = 0; i < RemoteDS.Tables[0].Rows.Count; i++)
                        {
                            TransData(RemoteDS, i, ref LocalDS);
                        }
                        // For example, 0 local rows and 50 remote rows must give 50; any row
                        // TransData failed to add shows as a shortfall, and the method returns
                        // false before Update, with the local table already emptied.
                        if (LocalDS.Tables[0].Rows.Count != LocalRowCount + RemoteDS.Tables[0].Rows.Count)
                        {
                            ErrorMessage = ErrorMessage + "复制网络数据行失败。\n";
                            return false;
                        }
                        // Writes every Added row to the local database through the commands built
                        // in SetLocalDS.
                        LocalDA.Update(LocalDS);
                        Result = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0504041449。准备本地数据集失败。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0504051903。清除本地数据失败。\n";
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0504041451。装载网络数据失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 将网络数据库中的指定表的最大编号记录插入Local数据库。
        /// </summary>
        /// <param name="LocalConnectionString">本地数据库的【连接字符串】</param>
        /// <param name="TableName">表名</param>
        /// <param name="KeyColumnName">关键字段名</param>
        /// <param name="IDModel">关键字长度格式</param>
        /// <param name="LocalDA">本地数据适配器</param>
        /// <param name="LocalDS">本地数据集</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool LoadMaxRow(string LocalConnectionString, string TableName, string KeyColumnName, string IDModel, ref System.Data.OleDb.OleDbDataAdapter LocalDA, ref System.Data.DataSet LocalDS, ref string ErrorMessage)
        {
            bool Result = false;
            // Asks the server for the largest key value in the table; an empty string is taken
            // below to mean there is no such record.
            string RecordID = SelectMaxID(TableName, KeyColumnName, IDModel, ref ErrorMessage);
            // If SelectMaxID reported an error it has already added its code, so the method just
            // returns false.
            if (ErrorMessage == "")
            {
                // Gives LocalDS the local table's columns and LocalDA its update commands, usually
                // with no rows.
                if (SetStructureLocalDS(LocalConnectionString, TableName, ref LocalDA, ref LocalDS, ref ErrorMessage))
                {
                    // For example, if the remote table has no records and the ID comes back empty,
                    // the method still returns true with an empty LocalDS ready for use.
                    if (RecordID != "")
                    {
                        if (LoadRow(TableName, KeyColumnName, RecordID, ref LocalDS, ref ErrorMessage) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0505091106。装载网络数据失败。\n";
                        }
                    }
                    else
                    {
                        // No remote record to copy; LocalDS keeps only the structure.
                        Result = true;
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0505091101。准备本地数据集失败。\n";
                }
            }
            return Result;
        }


        /// <summary>
        /// Returns the ID text from GetMaxID, or an empty string if the call throws; an error
        /// reported by the service adds a code and leaves ErrorMessage non-empty for LoadMaxRow to
        /// check.
        /// </summary>
        private string SelectMaxID(string TableName, string KeyColumnName, string IDModel, ref string ErrorMessage)
        {
            string Result = "";
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();

                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;

                Result = WebService.GetMaxID(UserInfoString, TableName, KeyColumnName, IDModel, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0505092105。获得网络数据库中指定表的最大编号失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0505092106。获得网络数据库中指定表的最大编号失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 装载本地数据集框架
        /// </summary>
        /// <param name="LocalConnectionString">本地数据库的【连接字符串】</param>
        /// <param name="TableName">表名</param>
        /// <param name="LocalDA">本地数据适配器</param>
        /// <param name="LocalDS">本地数据集</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool SetStructureLocalDS(string LocalConnectionString, string TableName, ref System.Data.OleDb.OleDbDataAdapter LocalDA, ref System.Data.DataSet LocalDS, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                System.Data.OleDb.OleDbConnection LocalConnection = new System.Data.OleDb.OleDbConnection(LocalConnectionString);
                // The filter on 用户编号 equal to an empty string is meant to bring back only the
                // table's columns; rows whose 用户编号 is an empty string would also be returned.
                LocalDA = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM " + TableName + " WHERE 用户编号=''", LocalConnection);
                System.Data.OleDb.OleDbCommandBuilder cmdBuilder = new System.Data.OleDb.OleDbCommandBuilder(LocalDA);
                // As in SetLocalDS, Fill supplies the schema and the command builder gives LocalDA
                // the commands InsertIntoLocal will use.
                LocalDA.Fill(LocalDS);
                Result = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0505092124。准备本地数据集框架失败。\n";
            }
            return Result;
        }
        /// <summary>
        /// 根据指定关键字数据取远程表格中指定记录行，将记录行传入LocalDS
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="KeyColumnName">关键字段名</param>
        /// <param name="Data">指定数据内容</param>
        /// <param name="LocalDS">本地数据集</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        private bool LoadRow(string TableName, string KeyColumnName, string Data, ref System.Data.DataSet LocalDS, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();

                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;

                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Removes rows from LocalDS but keeps its schema, so the fetched row becomes row
                // 0.
                LocalDS.Clear();

                System.Data.DataSet RowDS = new System.Data.DataSet();
                // Fetches the row whose KeyColumnName equals Data into a separate DataSet, and
                // TransData then copies it into LocalDS by column position.
                RowDS.Merge(WebService.GetTableRow(UserInfoString, TableName, KeyColumnName, Data, ref ErrorMessage));

                // Copies only row 0 of the result; if the service returned no rows, TransData adds
                // nothing.
                TransData(RowDS, 0, ref LocalDS);

                // Marks the copied row with 是 in the 是否已记账 column; with no row copied, Rows[0]
                // throws and the catch below reports the failure.
                LocalDS.Tables[0].Rows[0]["是否已记账"] = "是";	//特殊字段

                // Checked after the row is copied, so a service error still leaves a marked row in
                // LocalDS while the method returns false.
                if (ErrorMessage == "")
                {
                    Result = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0505092129。装载数据行失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0505092130。装载数据行失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// 将log数据插入本地数据库指定be表中
        /// </summary>
        /// <param name="LocalDA">本地log数据适配器对象</param>
        /// <param name="LocalDS">本地log数据集合对象</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool InsertIntoLocal(ref System.Data.OleDb.OleDbDataAdapter LocalDA, ref System.Data.DataSet LocalDS, ref string ErrorMessage)
        {
            bool Result = false;

            try
            {
                // LocalDA must come from SetStructureLocalDS or SetLocalDS, whose command builder
                // supplies the insert command for the Added rows in LocalDS.
                LocalDA.Update(LocalDS);
                Result = true;
            }
            catch (System.Data.OleDb.OleDbException Ex)
            {
                for (int i = 0; i < Ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Index #" + i + "\n" +
                        "Message: " + Ex.Errors[i].Message + "\n" +
                        "Source: " + Ex.Errors[i].Source + "\n";
                }
                ErrorMessage = ErrorMessage + "错误代码：0505092144。更新本地数据库失败。\n";
            }
            return Result;
        }
        /// <summary>
        /// 实现在向数据库中插入数据前的确认机制
        /// </summary>
        /// <param name="LocalConnectionString">本地数据库的【连接字符串】</param>
        /// <param name="TableName">表名</param>
        /// <param name="KeyColumnName">关键字段名</param>
        /// <param name="LocalDS">本地数据集</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool ExistInLocal(string LocalConnectionString, string TableName, string KeyColumnName, System.Data.DataSet LocalDS, ref string ErrorMessage)
        {
            bool Result = false;
            // Parses UserInfoString to get the user ID that the local lookup filters on.
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            // Reads the key from row 0, so LocalDS must hold at least one row, as it does after a
            // LoadMaxRow that found a record.
            string data = LocalDS.Tables[0].Rows[0][KeyColumnName].ToString();
            // Checks for a local row where 用户编号 equals the current user's ID and KeyColumnName
            // equals that key; the result is returned as given.
            Result = ClassLibraryCommon.ClassDatabase.LocalDataExist(LocalConnectionString, TableName, "用户编号", UserInfo.UserID, KeyColumnName, data, ref ErrorMessage);
            return Result;
        }

        /// <summary>
        /// 设置调用web service 的账户名
        /// </summary>
        /// <param name="UIS">用户信息字符串</param>
        public void SetUserInfoString(string UIS)
        {
            // Takes effect on the next server call, since every method reads this field when it
            // calls the service.
            UserInfoString = UIS;
        }

        /// <summary>
        /// 设置服务器地址
        /// </summary>
        /// <param name="SA">服务器地址</param>
        public void SetServerAddress(string SA)
        {
            // The next server call uses the new address; Load's cached table list is kept, so a
            // Load with the same mode still returns the old server's list.
            ServerAddress = SA;
        }

        /// <summary>
        /// 清除远程服务器上的指定账簿数据
        /// </summary>
        /// <param name="ClearMode">清除方式</param>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>是否正常执行</returns>
        public bool ClearBook(int ClearMode, ref string ErrorMessage)
        {
            bool Result = true;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;

                // A single service call; ClearMode is passed through unchanged and its meaning is
                // up to the server.
                if (WebService.ClearBook(UserInfoString, ClearMode, ref ErrorMessage) == false)
                {
                    Result = false;
                    ErrorMessage = ErrorMessage + "错误代码：0606171030。删除网络数据失败。\n";
                }
            }
            catch (Exception e)
            {
                Result = false;
                ErrorMessage += e.Message;
                ErrorMessage += "错误代码：0606171031。删除网络数据失败。\n";
            }
            return Result;
        }


        /// <summary>
        /// 系统的复制
        /// </summary>
        public void SystemBackup()
        {
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                // Any exception is discarded and the method returns nothing, so the caller gets no
                // sign of success or failure.
                WebService.SystemBackup(UserInfoString);
            }
            catch { }
        }

        /// <summary>
        /// 系统的重演
        /// </summary>
        public void SystemRestore()
        {
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                // Like SystemBackup: failures are dropped and nothing is reported.
                WebService.SystemRestore(UserInfoString);
            }
            catch { }
        }

        /// <summary>
        /// 设置本地备份版本
        /// </summary>
        /// <param name="LocalConnectionString">本地数据库连接字符串</param>
        /// <param name="backupVersion">备份版本</param>
        /// <returns>是否正常执行</returns>
        public bool SetBackupVersion(string LocalConnectionString, string backupVersion)
        {
            bool Result = false;
            try
            {
                System.Data.OleDb.OleDbConnection LDC = new System.Data.OleDb.OleDbConnection(LocalConnectionString);
                // The insert gives two values in column order: the fixed key text 备份版本 and the
                // version string bound to the single placeholder.
                System.Data.OleDb.OleDbCommand LDCom = new System.Data.OleDb.OleDbCommand("Insert Into 本地参数 Values('备份版本', ?)", LDC);
                // OLE DB binds ? placeholders by position, so the parameter's name does not
                // matter, only that it is the first one added.
                LDCom.Parameters.AddWithValue("?", backupVersion);
                LDC.Open();
                // Any failure in opening or executing falls into the empty catch, and the method
                // returns false with no message.
                LDCom.ExecuteNonQuery();
                LDCom.Connection.Close();
                Result = true;
            }
            catch { }
            return Result;
        }

        /// <summary>
        /// 获得网络数据库上次备份的时间
        /// </summary>
        /// <param name="ErrorMessage">错误信息对象</param>
        /// <returns>上次备份时间</returns>
        public DateTime GetNetworkLastBackupDatetime(ref string ErrorMessage)
        {
            // A fixed default that is returned unchanged if the call throws, so the caller must
            // check ErrorMessage rather than the value.
            DateTime Backupdatetime = System.DateTime.Parse("2000/1/1");
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // The service returns the timestamp and reports its own errors through
                // ErrorMessage without throwing.
                Backupdatetime = WebService.GetNetworkLastBackupDatetime(UserInfoString, ref ErrorMessage);
            }
            catch (System.Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808081614。获得上次备份时间失败。\n";
            }
            return Backupdatetime;
        }

        /// <summary>
        /// Asks the server to make a backup, recording staffName and memo, and returns the
        /// timestamp it reports; on an exception the fixed default below is returned and
        /// ErrorMessage gets a code.
        /// </summary>
        public DateTime NetworkBackup(string staffName, string memo, ref string ErrorMessage)
        {
            DateTime Backupdatetime = System.DateTime.Parse("2000/1/1");
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Success is only visible through ErrorMessage; the returned value alone does not
                // show whether a backup was made.
                Backupdatetime = WebService.NetworkBackup(UserInfoString, staffName, memo, ref ErrorMessage);
            }
            catch (System.Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808081712。网络备份失败。\n";
            }
            return Backupdatetime;
        }

        /// <summary>
        /// Asks the server to remove the earliest stored backup; returns the service's result, or
        /// false if the call throws.
        /// </summary>
        public bool ClearEarliestBackup(ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                Result = WebService.ClearEarliestBackup(UserInfoString, ref ErrorMessage);
            }
            catch (System.Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808091346。网络备份失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// Fills BackupDatetimeMark through the ref from the server's reply; the mark is then used
        /// by NetworkRestore.
        /// </summary>
        public bool GetBackupDatetimeMark(ref string BackupDatetimeMark, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                Result = WebService.GetBackupDatetimeMark(UserInfoString, ref BackupDatetimeMark, ref ErrorMessage);
            }
            catch (System.Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808091448。检查网络备份时间失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// Same as GetBackupDatetimeMark but for the named account; RestoreDataFromOtherAccount
        /// uses it to find that account's backup mark.
        /// </summary>
        public bool GetAccountBackupDatetimeMark(string account, ref string BackupDatetimeMark, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                Result = WebService.GetAccountBackupDatetimeMark(UserInfoString, account, ref BackupDatetimeMark, ref ErrorMessage);
            }
            catch (System.Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0812092017。检查网络备份时间失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// Restores the server data from the backup named by BackupDatetimeMark, which comes from
        /// GetBackupDatetimeMark.
        /// </summary>
        public bool NetworkRestore(string BackupDatetimeMark, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                Result = WebService.NetworkRestore(UserInfoString, BackupDatetimeMark, ref ErrorMessage);
            }
            catch (System.Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808091503。还原网络备份失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// Always returns a DataSet object: on failure it is the empty one created below and the
        /// reason is in ErrorMessage.
        /// </summary>
        public System.Data.DataSet LoadDemoList(ref string ErrorMessage)
        {
            System.Data.DataSet Result = new System.Data.DataSet();
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                Result.Clear();
                // The downloaded list is merged into the new DataSet; the Clear above acts on a
                // set that is still empty.
                Result.Merge(WebService.GetDemoList(UserInfoString, ref ErrorMessage));
            }
            catch (System.Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0812082035。装载例子账簿列表失败。\n";
            }
            return Result;
        }

        /// <summary>
        /// Passes the category string to the server for the current user and returns the service's
        /// result, or false if the call throws.
        /// </summary>
        public bool SetCurrentDataCategory(string currentDataCategory, ref string ErrorMessage)
        {
            bool Result = false;
            try
            {
                ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                string tURLString = WebService.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                WebService.Url = tURLString;
                WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                Result = WebService.SetCurrentDataCategory(UserInfoString, currentDataCategory, ref ErrorMessage);
            }
            catch (System.Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;
                ErrorMessage = ErrorMessage + "错误代码：0812091950。设置当前账户数据类型失败。\n";
            }
            return Result;
        }

        public bool RestoreDataFromOtherAccount(string account, ref string ErrorMessage)
        {
            bool Result = false;
            string BackupDatetimeMark = "";
            // First step: get the other account's backup mark; if that fails the restore is not
            // attempted and false is returned.
            if (GetAccountBackupDatetimeMark(account, ref BackupDatetimeMark, ref ErrorMessage))
            {
                try
                {
                    ClassLibraryOperation.WebServiceBackup.WebServiceBackup WebService = new ClassLibraryOperation.WebServiceBackup.WebServiceBackup();
                    string tURLString = WebService.Url;
                    ClassLibraryCommon.ClassData.SetUrl(ref tURLString, ServerAddress);
                    WebService.Url = tURLString;
                    WebService.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    // Second step: a new proxy restores the named account's backup, identified by
                    // the mark just fetched, into the current user's data.
                    Result = WebService.RestoreDataFromOtherAccount(UserInfoString, account, BackupDatetimeMark, ref ErrorMessage);
                }
                catch (System.Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0812092008。从指定账户导入数据失败。\n";
                }
            }
            return Result;
        }
    }
}
