using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using ClassLibraryUserInfo;

namespace StandIn
{
    /// <summary>
    /// The stand-in's data: one DataSet per user ID, its tables named and columned as the client
    /// reads them, saved as &lt;user ID&gt;.xml in the data folder after every change. A table a user
    /// does not have yet starts with that user's rows of the seed file (Seed.txt), if any.
    /// </summary>
    public static class Store
    {
        public static readonly object Sync = new object();
        private static string folder;
        private static readonly DataSet seed = new DataSet();
        private static readonly Dictionary<string, DataSet> users = new Dictionary<string, DataSet>();

        // The seed file: "[table]" lines, then a tab-separated header line and rows.
        public static void Open(string dataFolder, string seedFile)
        {
            folder = dataFolder;
            Directory.CreateDirectory(folder);
            DataTable table = null;
            foreach (string line in File.ReadAllLines(seedFile, Encoding.UTF8))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("["))
                {
                    table = seed.Tables.Add(line.Trim('[', ']', ' '));
                    continue;
                }
                string[] cells = line.Split('\t');
                if (table.Columns.Count == 0)
                    foreach (string name in cells)
                        table.Columns.Add(name);
                else
                    table.Rows.Add(cells);
            }
        }

        public static string UserID(string userInfoString)
        {
            return new ClassUserInfo(userInfoString).UserID;
        }

        public static DataSet User(string userID)
        {
            DataSet data;
            if (!users.TryGetValue(userID, out data))
            {
                data = new DataSet("Data");
                string file = Path.Combine(folder, userID + ".xml");
                if (File.Exists(file))
                    data.ReadXml(file, XmlReadMode.ReadSchema);
                users[userID] = data;
            }
            return data;
        }

        /// <summary>
        /// The user's table, created or widened to hold the columns given as "名称" (text) or
        /// "名称:Decimal", "名称:DateTime", "名称:Int32", "名称:Boolean".
        /// </summary>
        public static DataTable Table(string userID, string name, params string[] columns)
        {
            DataSet data = User(userID);
            bool created = !data.Tables.Contains(name);
            DataTable table = created ? data.Tables.Add(name) : data.Tables[name];
            if (!table.Columns.Contains("用户编号"))
                table.Columns.Add("用户编号");
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                if (!table.Columns.Contains(parts[0]))
                {
                    DataColumn added = table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
                    if (added.DataType == typeof(string))
                        added.DefaultValue = "";
                }
            }
            if (created && seed.Tables.Contains(name))
            {
                foreach (DataColumn column in seed.Tables[name].Columns)
                    if (!table.Columns.Contains(column.ColumnName))
                        table.Columns.Add(column.ColumnName).DefaultValue = "";
                foreach (DataRow seedRow in seed.Tables[name].Select("用户编号 = '" + userID.Replace("'", "''") + "'"))
                {
                    DataRow row = table.NewRow();
                    foreach (DataColumn column in seed.Tables[name].Columns)
                        if (seedRow[column].ToString() != "")
                            row[column.ColumnName] = seedRow[column];
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        public static void Save(string userID)
        {
            User(userID).WriteXml(Path.Combine(folder, userID + ".xml"), XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// A DataSet holding a copy of the given rows (with the table's columns), as the client
        /// receives lists: the table is named as a data adapter names it ("Table", then "Table1" ...).
        /// </summary>
        public static DataSet Result(DataTable table, IEnumerable<DataRow> rows, string name = "Table")
        {
            DataSet result = new DataSet();
            DataTable copy = table.Clone();
            copy.TableName = name;
            foreach (DataRow row in rows)
                copy.ImportRow(row);
            result.Tables.Add(copy);
            return result;
        }

        /// <summary>
        /// A new bill ID: the prefix, today (yyyyMMdd) and a four-digit number one more than the
        /// highest of today's IDs of that form in the column.
        /// </summary>
        public static string NextID(DataTable table, string column, string prefix)
        {
            string todayPrefix = prefix + DateTime.Now.ToString("yyyyMMdd");
            int last = table.Select().Select(r => r[column].ToString())
                .Where(id => id.Length == todayPrefix.Length + 4 && id.StartsWith(todayPrefix, StringComparison.OrdinalIgnoreCase) && id.Substring(todayPrefix.Length).All(char.IsDigit))
                .Select(id => int.Parse(id.Substring(todayPrefix.Length))).DefaultIfEmpty(0).Max();
            return todayPrefix + (last + 1).ToString("0000");
        }

        public static string Quote(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }
    }
}
