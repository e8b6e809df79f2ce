// Stand-in for System.Data.OleDb on the till's local Access (Jet) database, which Mono does not
// implement ("OleDb is not implemented"). Only the members the code calls. Linked into the projects
// that use them, where these types win over System.Data's (warning CS0436).
// Every call hands on to Mono.Data.Sqlite: the Data Source of the Jet connection string is a SQLite
// file (LocalBackupModel.MDB is made from ClassLibraryPOS/LocalBackupModel.sql); the rest of
// the connection string (provider, Jet password) is left as given. What Jet does and SQLite does
// not, as far as the code needs it:
// - ? markers bind by position and parameter names are ignored (SQLite: unnamed parameters);
// - a date column takes a DateTime or the current culture's DateTime.ToString() text: a parameter
//   of either kind is written as "yyyy-MM-dd HH:mm:ss", the form SQLite compares and reads back as
//   DATETIME;
// - + joins text (the code does so only in ORDER BY (商品编号+商品名称)); SQLite joins with ||;
// - sums of money come back as decimal (every non-integer column of the local schema is money);
// - a missing database file fails to open instead of being created;
// - errors arrive as OleDbException with one OleDbError.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = DataSource(connectionString);
            builder.FailIfMissing = true;
            Inner = new SqliteConnection(builder.ToString());
        }

        // "Provider=...;Data Source=<file>;Jet OLEDB:Database Password=..." gives <file>, with the
        // code's Windows separators made native.
        private static string DataSource(string connectionString)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && string.Equals(part.Substring(0, equals).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(equals + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
            return "";
        }

        public void Open()
        {
            OleDbException.Run(() => { Inner.Open(); return 0; });
        }

        public void Close()
        {
            Inner.Close();
        }
    }

    public enum OleDbType
    {
        Date = 7
    }

    public sealed class OleDbParameter
    {
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter();
            parameter.Value = value;
            list.Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return AddWithValue(parameterName, null);
        }

        public void Clear()
        {
            list.Clear();
        }

        // Bound in order to the command's ? markers.
        internal void Bind(SqliteCommand command)
        {
            foreach (OleDbParameter parameter in list)
            {
                SqliteParameter bound = new SqliteParameter();
                bound.Value = Value(parameter.Value);
                command.Parameters.Add(bound);
            }
        }

        private static object Value(object value)
        {
            if (value == null)
                return DBNull.Value;
            DateTime date;
            if (value is DateTime)
                date = (DateTime)value;
            else if (!(value is string) || !DateTime.TryParseExact((string)value,
                CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns('G'),
                CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return value;
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    public sealed class OleDbCommand
    {
        public OleDbCommand()
            : this("", null)
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        internal SqliteCommand Build()
        {
            string text = Regex.Replace(CommandText ?? "", @"ORDER BY \(([^()]*)\)",
                m => "ORDER BY (" + m.Groups[1].Value.Replace("+", "||") + ")", RegexOptions.IgnoreCase);
            SqliteCommand command = new SqliteCommand(text, Connection == null ? null : Connection.Inner);
            Parameters.Bind(command);
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build())
                return OleDbException.Run(command.ExecuteNonQuery);
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Build())
                return OleDbDataReader.Jet(OleDbException.Run(command.ExecuteScalar));
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = Build();
            return new OleDbDataReader(command, OleDbException.Run(command.ExecuteReader));
        }
    }

    public sealed class OleDbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        // SQLite answers a sum of money as a double, Jet as a decimal.
        internal static object Jet(object value)
        {
            return value is double ? (object)(decimal)(double)value : value;
        }

        public bool Read()
        {
            return OleDbException.Run(reader.Read);
        }

        public bool IsDBNull(int ordinal)
        {
            return reader.IsDBNull(ordinal);
        }

        public object GetValue(int ordinal)
        {
            object value = reader.GetValue(ordinal);
            // A whole number in a column of no declared type is a sum of money (SQLite answers a
            // sum of whole amounts as an integer), which Jet answers as a decimal.
            if (value is long && reader.GetDataTypeName(ordinal) == "")
                return (decimal)(long)value;
            return Jet(value);
        }

        public string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal));
        }

        public int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal));
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }
    }

    public sealed class OleDbDataAdapter
    {
        internal readonly SqliteDataAdapter Inner = new SqliteDataAdapter();

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        // Fill opens and closes the connection itself when it is closed.
        public int Fill(DataSet dataSet)
        {
            Inner.SelectCommand = SelectCommand.Build();
            using (Inner.SelectCommand)
                return OleDbException.Run(() => Inner.Fill(dataSet));
        }

        // Writes the rows added, changed or deleted since Fill, through the OleDbCommandBuilder's
        // commands.
        public int Update(DataSet dataSet)
        {
            Inner.SelectCommand = SelectCommand.Build();
            using (Inner.SelectCommand)
                return OleDbException.Run(() => Inner.Update(dataSet));
        }
    }

    public sealed class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            new SqliteCommandBuilder(adapter.Inner);
        }
    }

    public sealed class OleDbError
    {
        internal OleDbError(string message, string source)
        {
            Message = message;
            Source = source;
        }

        public string Message { get; private set; }

        public string Source { get; private set; }
    }

    public sealed class OleDbErrorCollection
    {
        private readonly OleDbError[] errors;

        internal OleDbErrorCollection(params OleDbError[] errors)
        {
            this.errors = errors;
        }

        public int Count
        {
            get { return errors.Length; }
        }

        public OleDbError this[int index]
        {
            get { return errors[index]; }
        }
    }

    public sealed class OleDbException : DbException
    {
        private OleDbException(SqliteException inner)
            : base(inner.Message, inner)
        {
            Errors = new OleDbErrorCollection(new OleDbError(inner.Message, inner.Source));
        }

        public OleDbErrorCollection Errors { get; private set; }

        internal static T Run<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }
    }
}
