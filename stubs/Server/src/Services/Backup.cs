using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;

namespace StandIn
{
    /// <summary>
    /// Stands in for the backup service (WebServiceBackup.asmx).
    /// - The user's book is every table the user holds except the vendor's own records of the
    ///   account (Vendor: the account row with its limits, sign-ins, the paid services and SMS
    ///   accounts with their lines, sent messages, ads, support, help, questionnaire and referral
    ///   settings). Backups copy the book, and nothing here clears, uploads or restores into a
    ///   vendor table.
    /// - Tables of the till's local database are answered in its column order (the schema
    ///   ClassLibraryPOS/LocalBackupModel.sql, which ClassBackup.TransData copies by
    ///   position), 用户编号 first; a column the server table lacks comes as its default ("", 0, no
    ///   date). Other tables are answered as held.
    /// - A network backup is a copy of the book kept as the data set "&lt;user&gt;#&lt;mark&gt;", the
    ///   mark being its time (yyyyMMddHHmmssfff), listed in 网络备份记录 of the data set
    ///   "&lt;user&gt;#备份"; the system copy (SystemBackup) is "&lt;user&gt;#系统". A restore puts the
    ///   copy's book in place of the current one.
    /// - Demo books: the accounts listed in 例子账簿列表 of the data set "例子账簿" (empty unless
    ///   seeded). Any user may import a demo account's latest backup (RestoreDataFromOtherAccount),
    ///   which replaces the book but keeps the user's own staff and system parameters, as ClearBook
    ///   mode 1 does. The account's data category (SetCurrentDataCategory) is 用户基本信息.当前数据类型.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public partial class WebServiceBackup : WebService
    {
        internal static readonly string[] Vendor = { "用户基本信息", "登录记录", "服务账户", "服务账户流水", "服务列表", "服务提示信息",
            "短信账户", "短信资金明细", "短信发送记录", "推荐信息", "调查问题", "调查回答", "调查反馈", "帮助信息", "广告计划", "广告内容",
            "广告反馈", "广告参数", "留言信息", "客服信息", "客服评价项目", "客服评价" };

        // What signing in and the settings need: kept by ClearBook mode 1 and by an import.
        private static readonly string[] Kept = { "员工基本信息", "系统参数信息" };

        // The tables the till writes in its local database and uploads (BackupMode 2).
        private static readonly string[] TillTables = { "POS销售单基本信息", "POS销售单详细信息", "POS销售单付款信息", "POS交班记录", "POS日结账记录" };

        private const string DemoAccounts = "例子账簿";
        private const string SystemMark = "系统";

        private static readonly Dictionary<string, Type> SqlTypes = new Dictionary<string, Type>
        {
            { "TEXT", typeof(string) }, { "DECIMAL", typeof(decimal) }, { "INT", typeof(int) }, { "DATETIME", typeof(DateTime) }
        };

        private static Dictionary<string, DataTable> localSchema;

        /// <summary>An empty table with the columns of the local table of that name, or null when the till has none.</summary>
        internal static DataTable LocalTable(string name)
        {
            if (localSchema == null)
            {
                localSchema = new Dictionary<string, DataTable>();
                string sql = File.ReadAllText(Path.Combine(HttpRuntime.AppDomainAppPath, "..", "..", "ClassLibraryPOS", "LocalBackupModel.sql"));
                sql = Regex.Replace(sql, "--[^\n]*", "");
                foreach (Match table in Regex.Matches(sql, @"CREATE TABLE\s+(\S+)\s*\((.*?)\);", RegexOptions.Singleline))
                {
                    DataTable columns = new DataTable(table.Groups[1].Value);
                    foreach (string column in table.Groups[2].Value.Split(','))
                    {
                        string[] parts = column.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        columns.Columns.Add(parts[0], SqlTypes[parts[1].ToUpperInvariant()]);
                    }
                    localSchema[columns.TableName] = columns;
                }
            }
            DataTable found;
            return localSchema.TryGetValue(name ?? "", out found) ? found.Clone() : null;
        }

        private static object Default(Type type)
        {
            if (type == typeof(string))
                return "";
            if (type == typeof(DateTime))
                return DBNull.Value;
            return Convert.ChangeType(0, type);
        }

        // A held value as the local column's type.
        private static object Value(object value, Type type)
        {
            if (value == DBNull.Value || (value is string && (string)value == "" && type != typeof(string)))
                return Default(type);
            if (type == typeof(string))
                return value is bool ? ((bool)value ? "是" : "否") : Convert.ToString(value, CultureInfo.InvariantCulture);
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return Default(type);
            }
        }

        /// <summary>The rows as the client receives them: in the local column order for a table the till keeps.</summary>
        private static DataSet Answer(string userID, DataTable held, IEnumerable<DataRow> rows)
        {
            DataTable local = LocalTable(held.TableName);
            if (local == null)
                return Store.Result(held, rows);
            foreach (DataRow row in rows)
            {
                DataRow copy = local.NewRow();
                foreach (DataColumn column in local.Columns)
                    copy[column] = column.ColumnName == "用户编号" ? userID
                        : held.Columns.Contains(column.ColumnName) ? Value(row[column.ColumnName], column.DataType) : Default(column.DataType);
                local.Rows.Add(copy);
            }
            DataSet result = new DataSet();
            result.Tables.Add(local);
            return result;
        }

        /// <summary>The user's table of that name, when the user holds it or the till keeps one; otherwise null and the error.</summary>
        private static DataTable Held(string userID, string tableName, ref string errorMessage)
        {
            if (Store.User(userID).Tables.Contains(tableName ?? "") || LocalTable(tableName) != null)
                return Store.Table(userID, tableName);
            errorMessage = "表“" + tableName + "”不存在。";
            return null;
        }

        private static bool IsVendor(string tableName)
        {
            return Vendor.Contains(tableName);
        }

        // Refuses the vendor's tables (and no name).
        private static bool Writable(string tableName, ref string errorMessage)
        {
            if ((tableName ?? "").Trim() != "" && !IsVendor(tableName))
                return true;
            errorMessage = "不能修改表“" + tableName + "”。";
            return false;
        }

        /// <summary>The names of the user's book tables (the seeded ones that signing in needs made real first).</summary>
        private static List<string> Book(string userID)
        {
            foreach (string name in Kept)
                Store.Table(userID, name);
            return Store.User(userID).Tables.Cast<DataTable>().Select(t => t.TableName).Where(n => !IsVendor(n))
                .OrderBy(n => n, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// Puts the book tables of from (those which says) in place of the user's own, their rows
        /// owned by the user.
        /// </summary>
        private static void CopyBook(DataSet from, DataSet to, string userID, Func<string, bool> which)
        {
            foreach (DataTable table in to.Tables.Cast<DataTable>().Where(t => !IsVendor(t.TableName) && which(t.TableName)).ToList())
                to.Tables.Remove(table);
            foreach (DataTable table in from.Tables)
            {
                if (IsVendor(table.TableName) || !which(table.TableName))
                    continue;
                DataTable copy = table.Copy();
                copy.AcceptChanges();
                if (copy.Columns.Contains("用户编号"))
                    foreach (DataRow row in copy.Rows)
                        row["用户编号"] = userID;
                copy.AcceptChanges();
                to.Tables.Add(copy);
            }
        }

        private static DataTable Backups(string userID)
        {
            return Store.Table(userID + "#备份", "网络备份记录", "备份时间标记", "备份时间:DateTime", "员工姓名", "备注");
        }

        private static DataRow Latest(string userID)
        {
            return Backups(userID).Select("", "备份时间标记 DESC").FirstOrDefault();
        }

        private static bool IsDemo(string account, ref string errorMessage)
        {
            if (Store.Table(DemoAccounts, "例子账簿列表", "账户", "账簿名称", "说明").Select("账户 = " + Store.Quote(account ?? "")).Length > 0)
                return true;
            errorMessage = "账户“" + account + "”不是例子账簿。";
            return false;
        }

        // Copies the user's book into the data set of the mark.
        private static void Copy(string userID, string mark)
        {
            Book(userID);
            DataSet copy = Store.User(userID + "#" + mark);
            CopyBook(Store.User(userID), copy, userID, name => true);
            Store.Save(userID + "#" + mark);
        }

        /// <summary>
        /// The list of tables: 1 the user's whole book, 2 the tables the till writes in its local
        /// database; column 表名.
        /// </summary>
        [WebMethod]
        public DataSet GetTableNameList(string UserInfoString, int BackupMode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = new DataTable("表名列表");
                list.Columns.Add("表名");
                if (BackupMode == 1)
                    foreach (string name in Book(Store.UserID(UserInfoString)))
                        list.Rows.Add(name);
                else if (BackupMode == 2)
                    foreach (string name in TillTables)
                        list.Rows.Add(name);
                else
                    errorMessage = "备份方式无效。";
                DataSet result = new DataSet();
                result.Tables.Add(list);
                return result;
            }
        }

        [WebMethod]
        public int GetTableRowCount(string UserInfoString, string TableName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable table = Held(Store.UserID(UserInfoString), TableName, ref errorMessage);
                return table == null ? -1 : table.Select().Length;
            }
        }

        [WebMethod]
        public DataSet GetTableRows(string UserInfoString, string TableName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable table = Held(userID, TableName, ref errorMessage);
                return table == null ? new DataSet() : Answer(userID, table, table.Select());
            }
        }

        /// <summary>The row whose KeyColumnName is Data.</summary>
        [WebMethod]
        public DataSet GetTableRow(string UserInfoString, string TableName, string KeyColumnName, string Data, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable table = Held(userID, TableName, ref errorMessage);
                if (table == null)
                    return new DataSet();
                DataRow[] rows = table.Columns.Contains(KeyColumnName ?? "")
                    ? table.Select().Where(r => r[KeyColumnName].ToString() == Data).Take(1).ToArray() : new DataRow[0];
                if (rows.Length == 0)
                    errorMessage = "记录“" + Data + "”不存在。";
                return Answer(userID, table, rows);
            }
        }

        /// <summary>The greatest KeyColumnName (ordinal) of the rows whose key is like IDModel (% and _ as in SQL); "" when none.</summary>
        [WebMethod]
        public string GetMaxID(string UserInfoString, string TableName, string KeyColumnName, string IDModel, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable table = Held(Store.UserID(UserInfoString), TableName, ref errorMessage);
                if (table == null)
                    return "";
                if (!table.Columns.Contains(KeyColumnName ?? ""))
                {
                    if (table.Rows.Count > 0)
                        errorMessage = "列“" + KeyColumnName + "”不存在。";
                    return "";
                }
                Regex like = new Regex("^" + Regex.Escape(IDModel ?? "").Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.Singleline);
                return table.Select().Select(r => r[KeyColumnName].ToString()).Where(k => like.IsMatch(k))
                    .OrderByDescending(k => k, StringComparer.Ordinal).FirstOrDefault() ?? "";
            }
        }

        /// <summary>Empties the user's table; a bill table's bills leave the journals with it.</summary>
        [WebMethod]
        public bool ClearTable(string UserInfoString, string MyTableName, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (!Writable(MyTableName, ref errorMessage))
                    return false;
                DataSet data = Store.User(userID);
                if (data.Tables.Contains(MyTableName))
                    Clear(userID, data.Tables[MyTableName]);
                Store.Save(userID);
                return true;
            }
        }

        private static void Clear(string userID, DataTable table)
        {
            DataColumn billID = table.Columns.Cast<DataColumn>().FirstOrDefault(c => c.ColumnName.EndsWith("单编号"));
            if (billID != null)
                foreach (DataRow row in table.Select())
                    Ledger.Remove(userID, row[billID].ToString());
            table.Clear();
        }

        /// <summary>
        /// Clears the book: 1 all of it but the staff and system parameters, 2 the business
        /// records only (bill tables, those with a …单编号 column, and the journals, tables named …流水).
        /// </summary>
        [WebMethod]
        public bool ClearBook(string UserInfoString, int ClearMode, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (ClearMode != 1 && ClearMode != 2)
                {
                    errorMessage = "清除方式无效。";
                    return false;
                }
                DataSet data = Store.User(userID);
                foreach (string name in Book(userID))
                {
                    DataTable table = data.Tables[name];
                    bool business = name.EndsWith("流水") || table.Columns.Cast<DataColumn>().Any(c => c.ColumnName.EndsWith("单编号"));
                    if (ClearMode == 1 ? !Kept.Contains(name) : business)
                        table.Clear();
                }
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Keeps a copy of the book under a new mark; answers its time.</summary>
        [WebMethod]
        public DateTime NetworkBackup(string UserInfoString, string staffName, string memo, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataTable backups = Backups(userID);
                DateTime time = DateTime.Now;
                while (backups.Select("备份时间标记 = " + Store.Quote(time.ToString("yyyyMMddHHmmssfff"))).Length > 0)
                    time = time.AddMilliseconds(1);
                string mark = time.ToString("yyyyMMddHHmmssfff");
                Copy(userID, mark);
                backups.Rows.Add(userID, mark, time, staffName, memo);
                Store.Save(userID + "#备份");
                return time;
            }
        }

        [WebMethod]
        public DateTime GetNetworkLastBackupDatetime(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow latest = Latest(Store.UserID(UserInfoString));
                if (latest != null)
                    return (DateTime)latest["备份时间"];
                errorMessage = "尚无网络备份。";
                return new DateTime(2000, 1, 1);
            }
        }

        /// <summary>Drops the earliest network backup.</summary>
        [WebMethod]
        public bool ClearEarliestBackup(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow earliest = Backups(userID).Select("", "备份时间标记").FirstOrDefault();
                if (earliest == null)
                {
                    errorMessage = "尚无网络备份。";
                    return false;
                }
                string copy = userID + "#" + earliest["备份时间标记"];
                Store.User(copy).Tables.Clear();
                Store.Save(copy);
                earliest.Delete();
                Store.Save(userID + "#备份");
                return true;
            }
        }

        /// <summary>The mark of the latest network backup.</summary>
        [WebMethod]
        public bool GetBackupDatetimeMark(string UserInfoString, ref string BackupDatetimeMark, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataRow latest = Latest(Store.UserID(UserInfoString));
                if (latest == null)
                {
                    errorMessage = "尚无网络备份。";
                    return false;
                }
                BackupDatetimeMark = latest["备份时间标记"].ToString();
                return true;
            }
        }

        /// <summary>The mark of a demo account's latest backup.</summary>
        [WebMethod]
        public bool GetAccountBackupDatetimeMark(string UserInfoString, string account, ref string BackupDatetimeMark, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                if (!IsDemo(account, ref errorMessage))
                    return false;
                DataRow latest = Latest(account);
                if (latest == null)
                {
                    errorMessage = "账户“" + account + "”尚无网络备份。";
                    return false;
                }
                BackupDatetimeMark = latest["备份时间标记"].ToString();
                return true;
            }
        }

        /// <summary>Puts the book of the user's backup of that mark back.</summary>
        [WebMethod]
        public bool NetworkRestore(string UserInfoString, string BackupDatetimeMark, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (Backups(userID).Select("备份时间标记 = " + Store.Quote(BackupDatetimeMark ?? "")).Length == 0)
                {
                    errorMessage = "备份“" + BackupDatetimeMark + "”不存在。";
                    return false;
                }
                CopyBook(Store.User(userID + "#" + BackupDatetimeMark), Store.User(userID), userID, name => true);
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Replaces the book, but for the user's own staff and system parameters, by a demo account's backup.</summary>
        [WebMethod]
        public bool RestoreDataFromOtherAccount(string UserInfoString, string account, string BackupDatetimeMark, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                if (!IsDemo(account, ref errorMessage))
                    return false;
                if (Backups(account).Select("备份时间标记 = " + Store.Quote(BackupDatetimeMark ?? "")).Length == 0)
                {
                    errorMessage = "备份“" + BackupDatetimeMark + "”不存在。";
                    return false;
                }
                CopyBook(Store.User(account + "#" + BackupDatetimeMark), Store.User(userID), userID, name => !Kept.Contains(name));
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>The demo books: 账户, 账簿名称, 说明.</summary>
        [WebMethod]
        public DataSet GetDemoList(string UserInfoString, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                DataTable list = Store.Table(DemoAccounts, "例子账簿列表", "账户", "账簿名称", "说明");
                return Store.Result(list, list.Select("", "账户"));
            }
        }

        [WebMethod]
        public bool SetCurrentDataCategory(string UserInfoString, string currentDataCategory, ref string errorMessage)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataRow user = Store.Table(userID, "用户基本信息", "当前数据类型").Select().FirstOrDefault();
                if (user == null)
                {
                    errorMessage = "用户“" + userID + "”不存在。";
                    return false;
                }
                user["当前数据类型"] = currentDataCategory ?? "";
                Store.Save(userID);
                return true;
            }
        }

        /// <summary>Keeps the system copy of the book, in place of the earlier one.</summary>
        [WebMethod]
        public bool SystemBackup(string UserInfoString)
        {
            lock (Store.Sync)
            {
                Copy(Store.UserID(UserInfoString), SystemMark);
                return true;
            }
        }

        /// <summary>Puts the system copy's book back; false when there is none.</summary>
        [WebMethod]
        public bool SystemRestore(string UserInfoString)
        {
            lock (Store.Sync)
            {
                string userID = Store.UserID(UserInfoString);
                DataSet copy = Store.User(userID + "#" + SystemMark);
                if (copy.Tables.Count == 0)
                    return false;
                CopyBook(copy, Store.User(userID), userID, name => true);
                Store.Save(userID);
                return true;
            }
        }
    }
}
