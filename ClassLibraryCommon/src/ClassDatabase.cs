/*
 * Runs single-statement queries against two stores: a SQL Server database whose connection string
 * comes from application settings, and a local OLE DB source whose connection string each Local*
 * caller passes in. Every helper builds its SQL text by joining caller-supplied table and column
 * names, binds most compared values as parameters, and returns a bool, string, number or date.
 * Database-provider errors are appended to a caller-owned ref ErrorMessage instead of being
 * rethrown. Non-transaction SQL Server helpers open a connection per call, while overloads taking
 * a ref SqlCommand run on the caller's command and never open or close it. OperationDataExist and
 * IsCheckDeadline combine these queries into per-user checks.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ClassLibraryCommon
{
	/// <summary>
	/// 数据库设置公共类
	/// </summary>
	public class ClassDatabase
	{
        #region 数据测试函数
        /// <summary>
        /// 该数据是否存在
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="ColumnName"></param>
        /// <param name="Data"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DataExist(string TableName, string ColumnName, string Data, ref string ErrorMessage)
        {
            // Counts the rows where ColumnName equals Data and answers true for a count of one or
            // more. The table and column names go into the SQL text exactly as given, so they must
            // be valid identifiers in this database; only Data travels as a parameter. false is
            // returned both when no row matches and when a SqlException was caught, so callers
            // must read ErrorMessage to tell these two cases apart.
            bool FunctionReturn = false;

            // A new connection is built from the settings string on every call, so this overload
            // does not share a connection or transaction with anything the caller holds; the
            // overloads taking a ref SqlCommand exist for that case.
            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName + "=@Data", MyConnection);
            // A null Data is sent as an empty string, so a null argument matches rows whose column
            // holds '' and never rows where the column is NULL, because SQL equality with NULL is
            // never true.
            myCommand.Parameters.AddWithValue("@Data", Data ?? "");

            try
            {
                // n stays 0 unless a real value comes back; the COUNT(*) result is converted
                // through its text, so 3 becomes "3" and then the int 3.
                int n = 0;
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                // ExecuteScalar gives null when no row is returned and DBNull for a NULL value;
                // both leave n at 0 and the method answers false.
                if (o != null && !Convert.IsDBNull(o))
                {
                    n = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (SqlException SqlEx)
            {
                // Only SqlException is handled. Each entry in its Errors collection adds a
                // three-line block, so two errors produce an "Index #0" block followed by an
                // "Index #1" block. The text is appended with +=, never reset, so whatever
                // ErrorMessage held on entry is kept in front. Any other exception type, such as a
                // FormatException from int.Parse, leaves the method and reaches the caller.
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 该数据是否存在
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="ColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="ColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, ref string ErrorMessage)
        {
            // Same existence test as the one-column overload, with both conditions joined by AND.
            // With ColumnName1 "A", Data1 "x", ColumnName2 "B" and Data2 "y" the text becomes
            // SELECT COUNT(*) FROM T WHERE A=@Data1 AND B=@Data2, and the result is true only when
            // some single row has A='x' and B='y'. OperationDataExist calls this overload with its
            // first column fixed.
            bool FunctionReturn = false;

            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND "+ ColumnName2 + "=@Data2", MyConnection);
            // Both values are named parameters, so SqlClient binds them by name and the order of
            // these two AddWithValue calls does not matter.
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            try
            {
                int n = 0;
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // The count is parsed from text; a count of zero leaves FunctionReturn at its
                    // initial false.
                    n = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 该数据是否存在 事务
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="ColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="ColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="TransactionCommand"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            // Runs the two-condition count on the caller's command rather than a new connection,
            // so it is evaluated on whatever connection and transaction that command already
            // carries. The command's connection must be open before the call; this method neither
            // opens nor closes it.
            bool FunctionReturn = false;

            // CommandText is overwritten, so whatever statement the caller last ran on this
            // command is replaced; after return the command still holds this SELECT and its two
            // parameters.
            TransactionCommand.CommandText = "SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2";
            // Clear is needed because one command object is reused across several helper calls;
            // without it the parameters of the previous statement would still be attached and sent
            // alongside the new ones.
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            try
            {
                int n = 0;
                // There is no Open around this call; on a closed connection
                // SqlCommand.ExecuteScalar throws InvalidOperationException, which this catch does
                // not handle and which therefore reaches the caller.
                Object o = TransactionCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    n = int.Parse(o.ToString()); 
                }
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    // Errors are appended in the same format as the stand-alone overloads, so a
                    // caller running several transactional helpers in a row collects every failure
                    // in one string.
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 该数据是否存在
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="ColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="ColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="ColumnName3"></param>
        /// <param name="Data3"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, ref string ErrorMessage)
        {
            // Three-condition version of the existence test; all three conditions must hold in the
            // same row. A null in any of Data1..Data3 is compared as '' like the other overloads.
            bool FunctionReturn = false;

            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            // Each @DataN placeholder in the text has a matching AddWithValue below; a name added
            // below that does not appear in the text would be sent but ignored by the statement,
            // and a placeholder without a value makes the server reject the statement.
            SqlCommand myCommand = new SqlCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2 AND " + ColumnName3 + "=@Data3", MyConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            myCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            try
            {
                int n = 0;
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    n = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 该数据是否存在 事务
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="ColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="ColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="ColumnName3"></param>
        /// <param name="Data3"></param>
        /// <param name="TransactionCommand"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            // Transactional three-condition count on the caller's command; the command must
            // already be on an open connection, and the previous CommandText and parameters are
            // replaced.
            bool FunctionReturn = false;

            TransactionCommand.CommandText = "SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2 AND " + ColumnName3 + "=@Data3";
            // Parameters from the caller's previous use of the command are dropped before the
            // three new ones are added.
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            TransactionCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            try
            {
                int n = 0;
                Object o = TransactionCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    n = int.Parse(o.ToString()); 
                }
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 该数据是否存在
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="ColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="ColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="ColumnName3"></param>
        /// <param name="Data3"></param>
        /// <param name="ColumnName4"></param>
        /// <param name="Data4"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DataExist(string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, string ColumnName4, int Data4, ref string ErrorMessage)
        {
            // Four-condition existence test whose last value is an int. Data1 to Data3 are
            // parameters; Data4 is written straight into the SQL text.
            bool FunctionReturn = false;

            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            // Data4 is spliced in through ToString, so Data4 = 7 appends "AND Col4=7" and -5
            // appends "AND Col4=-5"; the comparison therefore uses whatever type the server gives
            // the literal, an integer.
            SqlCommand myCommand = new SqlCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=@Data1 AND " + ColumnName2 + "=@Data2 AND " + ColumnName3 + "=@Data3 AND " + ColumnName4 + "=" + Data4.ToString(), MyConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            myCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            try
            {
                int n = 0;
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    n = int.Parse(o.ToString()); 
                }
                // The connection is closed before the count is tested; n is already a local value,
                // so the test below does not need the connection.
                myCommand.Connection.Close();
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        #endregion

        #region 数据库连接字符串
        /// <summary>
        /// 数据库连接字符
        /// </summary>
        /// <returns></returns>
        public static string GetDatabaseConnectionString()
        {
            // Reads the main connection string from the library's settings on every call, so every
            // SQL Server helper without a ref SqlCommand follows a change to this setting.
            // ToString on the setting returns the same string.
            string strCon = ClassLibraryCommon.Properties.Settings.Default.DatabaseConnectionSetting.ToString();
            return strCon;
        }

        /// <summary>
        /// 备份数据库连接字符串
        /// </summary>
        /// <returns></returns>
        public static string GetBackupDatabaseConnectionString()
        {
            // Returns a separate setting for the backup database; it is read independently of
            // GetDatabaseConnectionString, so changing one setting does not affect the other.
            string strCon = ClassLibraryCommon.Properties.Settings.Default.BackupDatabaseConnection.ToString();
            return strCon;
        }
        #endregion

        #region 根据主关键字取数据
        /// <summary>
        /// 根据主关键字取数据
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName"></param>
        /// <param name="WhereData"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static string SelectData(string TableName, string WhereColumnName, string WhereData, string DataColumnName, ref string ErrorMessage)
        {
            // Returns, as text, the first column of the first row whose WhereColumnName equals
            // WhereData. If several rows match, which one comes first is left to the server since
            // there is no ORDER BY. No match, a NULL value and a caught error all return the empty
            // string, the same as a stored empty string; ErrorMessage is the only way to tell an
            // error apart.
            string Value = "";
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            // DataColumnName is inserted verbatim after SELECT, so it may be any expression the
            // server accepts, and ExecuteScalar keeps only its first column.
            SqlCommand myCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName + "=@WhereData", myConnection);
            myCommand.Parameters.AddWithValue("@WhereData", WhereData ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // Any column type is turned into text through ToString, so a decimal 12.50
                    // comes back as "12.50" and a date in the current culture's format.
                    Value = o.ToString(); 
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }

            return Value;
        }

        /// <summary>
        /// 根据主关键字取数据
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static string SelectData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // Two-key form of SelectData: both key columns must match in the same row, and the
            // return rules for no match, NULL and errors are the same as the one-key version.
            string Value = "";
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // The first column of the first matching row is the only value read; remaining
                    // rows and columns are discarded by ExecuteScalar.
                    Value = o.ToString();                    
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        /// <summary>
        /// 根据主关键字取数据 日期型
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static DateTime SelectDateTimeData(string TableName, string WhereColumnName1, string Data1, string DataColumnName, ref string ErrorMessage)
        {
            // DateTime.Now is the fallback, so no match, a NULL value or a caught SqlException all
            // return the current time, which looks like a real timestamp. This overload adds no
            // message of its own for the no-match case, so only an error fills ErrorMessage.
            DateTime Value= DateTime.Now;
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // The value makes a round trip through text: o.ToString() formats it in the
                    // current culture and DateTime.Parse reads it back in the same culture. If the
                    // column holds text that does not parse as a date, a FormatException reaches
                    // the caller because only SqlException is caught.
                    Value = DateTime.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        /// <summary>
        /// 根据主关键字取数据 日期型 带错误提示
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static DateTime SelectDateTimeData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // Like the one-key overload it returns DateTime.Now when nothing usable comes back,
            // but it also reports that case in ErrorMessage.
            DateTime Value=DateTime.Now;
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    Value = DateTime.Parse(o.ToString()); 
                }
                else
                {
                    // This is an assignment, not +=, so any earlier text in ErrorMessage is
                    // replaced by this message; a caller testing ErrorMessage != "" sees a failure
                    // even though no exception occurred.
                    ErrorMessage = "无有效返回结果";
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    // SqlException details are appended after any text already present, including
                    // the no-result message when both paths were taken in earlier calls.
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        /// <summary>
        /// 根据主关键字取数据 取出小数
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static decimal SelectDecimalData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // Returns 0 when nothing matches, when the value is NULL or after a caught error, so a
            // stored zero and a missing row give the same answer. The value passes through text
            // and decimal.Parse, so int, float and money columns all work; a stored 12.5000 parses
            // back to 12.5000m.
            decimal Value = 0;
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar(); 
                if (o != null && !Convert.IsDBNull(o))
                {
                    // A non-numeric value throws FormatException from decimal.Parse, which reaches
                    // the caller because only SqlException is caught.
                    Value = decimal.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        /// <summary>
        /// 根据主关键字取数据 取出小数
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="WhereColumnName3"></param>
        /// <param name="Data3"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static decimal SelectDecimalData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string WhereColumnName3, string Data3, string DataColumnName, ref string ErrorMessage)
        {
            // Three-key decimal lookup; the row must match all three keys, and 0 again stands for
            // no match, NULL or error.
            decimal Value = 0;
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2 AND "+WhereColumnName3 + "=@Data3", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            myCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    Value = decimal.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        /// <summary>
        /// 根据主关键字取数据 取出小数
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="WhereColumnName3"></param>
        /// <param name="Data3"></param>
        /// <param name="WhereColumnName4"></param>
        /// <param name="Data4"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static decimal SelectDecimalData(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string WhereColumnName3, string Data3, string WhereColumnName4, string Data4, string DataColumnName, ref string ErrorMessage)
        {
            // Four-key decimal lookup; every key, including Data4, is a string parameter here,
            // unlike the existence test whose fourth value is an int spliced into the text.
            decimal Value = 0;
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2 AND " + WhereColumnName3 + "=@Data3 AND " + WhereColumnName4 + "=@Data4", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            myCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");
            // A null Data4 is compared as '' like the other keys, so rows with NULL in the fourth
            // key column never match.
            myCommand.Parameters.AddWithValue("@Data4", Data4 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    Value = decimal.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        #endregion

        #region 根据主关键字删除数据
        /// <summary>
        /// 根据主关键字删除数据
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="ColumnName"></param>
        /// <param name="Data"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DeleteData(string TableName, string ColumnName, string Data, ref string ErrorMessage)
        {
            // Deletes every row whose ColumnName equals Data. true means the statement ran without
            // a SqlException, even when it removed zero rows, because the affected-row count from
            // ExecuteNonQuery is discarded.
            bool FunctionReturn = false;
            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("DELETE FROM " + TableName + " WHERE " + ColumnName + "=@Data", MyConnection);
            // A null Data becomes '', which deletes rows holding the empty string and never rows
            // holding NULL.
            myCommand.Parameters.AddWithValue("@Data", Data ?? "");

            try
            {
                
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n"+"Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 根据主关键字删除数据
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="ColumnValue1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="ColumnValue2"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, ref string ErrorMessage)
        {
            // Two-key delete: only rows matching both values are removed; the result follows the
            // same rule as the one-key version, true whenever no SqlException occurred.
            bool FunctionReturn = false;
            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2", MyConnection);
            myCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            myCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            try
            {

                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 根据主关键字删除数据 事务
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="ColumnValue1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="ColumnValue2"></param>
        /// <param name="TransactionCommand"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            // Deletes on the caller's command, so the removal happens on that command's connection
            // and inside any transaction it carries; whether it is kept depends on what the caller
            // does with that transaction afterwards.
            bool functionReturn = false;
            TransactionCommand.CommandText = "DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2";
            // The previous statement's parameters are cleared before the two delete keys are
            // added, as in the transactional count helpers.
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");
            try
            {
                // ExecuteNonQuery runs on the caller's open connection; a closed connection raises
                // InvalidOperationException, which is not caught here.
                TransactionCommand.ExecuteNonQuery();
                functionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return functionReturn;
        }

        /// <summary>
        /// 根据主关键字删除数据
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="ColumnValue1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="ColumnValue2"></param>
        /// <param name="WhereColumnName3"></param>
        /// <param name="ColumnValue3"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, int ColumnValue3, ref string ErrorMessage)
        {
            // Three-key delete whose third key is an int written straight into the text, so
            // ColumnValue3 = 2 appends "AND Col3=2"; only the first two keys are parameters.
            bool FunctionReturn = false;
            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2 AND " + WhereColumnName3 + "=" + ColumnValue3.ToString(), MyConnection);
            myCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            myCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            try
            {

                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                // Reached only when ExecuteNonQuery returns normally; the number of deleted rows
                // is not checked.
                myCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 根据主关键字删除数据 事务
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="ColumnValue1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="ColumnValue2"></param>
        /// <param name="WhereColumnName3"></param>
        /// <param name="ColumnValue3"></param>
        /// <param name="TransactionCommand"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, int ColumnValue3, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            // Transactional form of the int-keyed three-key delete; the int is again spliced into
            // CommandText and the two string keys are fresh parameters.
            bool FunctionReturn = false;
            TransactionCommand.CommandText = "DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2 AND " + WhereColumnName3 + "=" + ColumnValue3.ToString();
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");
            try
            {
                TransactionCommand.ExecuteNonQuery();
                // true reports that the statement ran on the caller's command, not that a row
                // existed.
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }

            return FunctionReturn;
        }

        /// <summary>
        /// 根据主关键字删除数据 事物
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="ColumnValue1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="ColumnValue2"></param>
        /// <param name="WhereColumnName3"></param>
        /// <param name="ColumnValue3"></param>
        /// <param name="TransactionCommand"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, string ColumnValue3, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            // Transactional three-key delete where all three keys are string parameters.
            bool functionReturn = false;
            TransactionCommand.CommandText = "DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2 AND " + WhereColumnName3 + "=@ColumnValue3";
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");
            // A null ColumnValue3 is sent as '', so this key never matches NULL.
            TransactionCommand.Parameters.AddWithValue("@ColumnValue3", ColumnValue3 ?? "");
            try
            {
                TransactionCommand.ExecuteNonQuery();
                functionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }

            return functionReturn;
        }

        /// <summary>
        /// 根据主关键字删除数据
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="ColumnValue1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="ColumnValue2"></param>
        /// <param name="WhereColumnName3"></param>
        /// <param name="ColumnValue3"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool DeleteData(string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, string ColumnValue3, ref string ErrorMessage)
        {
            // Stand-alone three-key delete with all keys as string parameters; the SQL text is
            // built into a local string first, then given to the command.
            bool FunctionReturn = false;
            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            string strSQLCommand = "DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=@ColumnValue1 AND " + WhereColumnName2 + "=@ColumnValue2 AND " + WhereColumnName3 + "=@ColumnValue3";
            SqlCommand myCommand = new SqlCommand(strSQLCommand, MyConnection);
            myCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            myCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");
            myCommand.Parameters.AddWithValue("@ColumnValue3", ColumnValue3 ?? "");

            try
            {

                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
                // true is set only after ExecuteNonQuery and Close both return.
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }
        #endregion

        #region 更新数据

        /// <summary>
        /// 更新日期
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool UpdateDateTime(string TableName, string KeyColumnName1, string KeyData1, string UpdateColumnName, DateTime UpdateValue, ref string ErrorMessage)
        {
            // Sets a date column for rows matching one key. UpdateValue is not a parameter: it is
            // converted by DateTime's default ToString in the current culture and placed inside
            // single quotes, so the server must be able to read that format back as a date for the
            // statement to work.
            bool FunctionReturn = false;

            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            // The quotes around UpdateValue come from the string pieces on either side, so the
            // text reads SET Col='<formatted date>' WHERE Key=@KeyData1.
            SqlCommand MyCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "='" + UpdateValue + "' WHERE " + KeyColumnName1 + "=@KeyData1", MyConnection);
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");

            try
            {

                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 更新日期
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool UpdateDateTime(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, DateTime UpdateValue, ref string ErrorMessage)
        {
            // Two-key form of UpdateDateTime with the same embedded date literal; true means the
            // statement ran, even if no row matched both keys.
            bool FunctionReturn = false;

            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand MyCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "='" + UpdateValue + "' WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2", MyConnection);
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            try
            {

                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 更新字符
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            // Sets UpdateColumnName to UpdateValue for rows matching both keys; all three values
            // are parameters. A null UpdateValue is stored as '' rather than NULL, so this helper
            // cannot clear a column to NULL.
            bool FunctionReturn = false;

            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand MyCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=@UpdateValue WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2", MyConnection);
            // Named parameters let UpdateValue be added before the keys even though it appears
            // first in the text; SqlClient matches by name, not position.
            MyCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            try
            {

                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 更新字符
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="TransactionCommand"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, string UpdateValue, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            // Transactional string update on the caller's command; the command's connection must
            // already be open, and its previous text and parameters are replaced.
            bool FunctionReturn = false;

            TransactionCommand.CommandText = "UPDATE " + TableName + " SET " + UpdateColumnName + "=@UpdateValue WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2";
            TransactionCommand.Parameters.Clear();
            // Three fresh parameters follow the Clear, so exactly the values for this UPDATE are
            // sent.
            TransactionCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            TransactionCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            try
            {
                TransactionCommand.ExecuteNonQuery();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }

            return FunctionReturn;
        }

        /// <summary>
        /// 更新数字
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, decimal UpdateValue, ref string ErrorMessage)
        {
            // Sets a numeric column for rows matching both keys. The new value is embedded through
            // decimal.ToString(), so 12.50m yields SET Col=12.50 and -3m yields SET Col=-3; the
            // text parses as a number only when the current culture writes a point as the decimal
            // separator.
            bool FunctionReturn = false;

            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand MyCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=" + UpdateValue.ToString() + " WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2", MyConnection);
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            try
            {

                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                // true is independent of how many rows matched both keys.
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 更新数字
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="TransactionCommand"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, decimal UpdateValue, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            // Transactional numeric update: the decimal is spliced into CommandText the same way
            // as the stand-alone version, and only the two keys become parameters after the Clear.
            bool FunctionReturn = false;
            TransactionCommand.CommandText = "UPDATE " + TableName + " SET " + UpdateColumnName + "=" + UpdateValue.ToString() + " WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2";
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            try
            {
                TransactionCommand.ExecuteNonQuery();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }

            return FunctionReturn;
        }

        /// <summary>
        /// Sql数据库更新字符
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="KeyColumnName3"></param>
        /// <param name="KeyData3"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool Update(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string KeyColumnName3, int KeyData3, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            // Three-key string update whose third key is an int written into the text, e.g.
            // KeyData3 = 4 appends "AND Key3=4"; UpdateValue and the two string keys are
            // parameters.
            bool FunctionReturn = false;

            string strCon = GetDatabaseConnectionString();
            SqlConnection MyConnection = new SqlConnection(strCon);
            SqlCommand MyCommand = new SqlCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=@UpdateValue WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2 AND " + KeyColumnName3 + "=" + KeyData3.ToString(), MyConnection);
            MyCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            try
            {

                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 更新自动编号
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="NumberColumnName"></param>
        /// <param name="StartNumber"></param>
        /// <param name="TransactionCommand"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool UpdateNubmer(string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string NumberColumnName, int StartNumber, ref SqlCommand TransactionCommand, ref string ErrorMessage)
        {
            // Moves every number above StartNumber in one key group down by one. With numbers 1,
            // 2, 4, 5 and StartNumber 3, rows 4 and 5 become 3 and 4, giving 1, 2, 3, 4; numbers
            // at or below 3 are untouched. Because it uses the caller's command, it runs on the
            // same connection as any DeleteData the caller issued on that command.
            bool FunctionReturn = false;
            // The decrement is done by the server in a single statement, so every qualifying row
            // moves by exactly one however many there are; StartNumber is written into the text as
            // digits.
            TransactionCommand.CommandText = "UPDATE " + TableName + " SET " + NumberColumnName + "=" + NumberColumnName + "-1 WHERE " + KeyColumnName1 + "=@KeyData1 AND " + KeyColumnName2 + "=@KeyData2 AND " + NumberColumnName + ">" + StartNumber.ToString();
            TransactionCommand.Parameters.Clear();
            TransactionCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            TransactionCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            try
            {
                // The number of rows renumbered is not returned; true only says that the statement
                // ran.
                TransactionCommand.ExecuteNonQuery();
                FunctionReturn = true;
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }

            return FunctionReturn;
        }
        #endregion

        #region 取重要数据值
        /// <summary>
        /// 返回最大ID的ID
        /// </summary>
        /// <param name="TableName">数据表</param>
        /// <param name="WhereColumnName">条件列</param>
        /// <param name="Data">条件数据</param>
        /// <param name="IDColumnName">ID列</param>
        /// <param name="IDModel">ID格式</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>最大ID</returns>
        public static string SelectMaxID(string TableName, string WhereColumnName, string Data, string IDColumnName, string IDModel, ref string ErrorMessage)
        {
            // Returns the largest ID in the group whose text matches IDModel. IDModel is a LIKE
            // pattern, so the caller supplies the wildcards; "AB%" limits the maximum to IDs
            // starting with AB, and a pattern without wildcards acts like an equality test. MAX on
            // text compares as strings, so "AB9" outranks "AB10", while zero-padded IDs such as
            // "AB009" and "AB010" keep string and numeric order the same.
            string ID = "";
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT MAX(" + IDColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName + "=@Data AND " + IDColumnName +" LIKE @IDModel", myConnection);
            myCommand.Parameters.AddWithValue("@Data", Data ?? "");
            myCommand.Parameters.AddWithValue("@IDModel", IDModel ?? "");
            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // An empty string is returned when no ID matches the pattern, because MAX over
                    // no rows yields NULL.
                    ID = o.ToString(); 
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return ID;
        }
        
        /// <summary>
        /// 返回最大编号
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="NumberColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static int SelectMaxNumber(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string NumberColumnName, ref string ErrorMessage)
        {
            // Returns the largest number in the two-key group, e.g. 5 for stored numbers 1, 2, 5.
            // When the group is empty, MAX yields NULL and the result stays -1; a caught error
            // also returns -1. SelectMaxLineNumber and LocalSelectMaxNumber use 0 for the empty
            // case instead.
            int Number = -1;
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT MAX(" + NumberColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            try
            {

                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // The value is parsed as an int through text, so the column must hold whole
                    // numbers; a value rendered as "5.00" throws FormatException to the caller.
                    Number = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return Number;
        }

        /// <summary>
        /// 返回最大行号
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="LineNumberColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static int SelectMaxLineNumber(string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string LineNumberColumnName, ref string ErrorMessage)
        {
            int Number = 0;
            string strCon = GetDatabaseConnectionString();
            SqlConnection myConnection = new SqlConnection(strCon);
            SqlCommand myCommand = new SqlCommand("SELECT MAX(" + LineNumberColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=@Data1 AND " + WhereColumnName2 + "=@Data2", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // The maximum is parsed as an int; a decimal or text column that does not
                    // render as a whole number throws FormatException.
                    Number = int.Parse(o.ToString()); 
                }
                else
                {
                    Number = 0; 
                }
                myCommand.Connection.Close();
            }
            catch (SqlException SqlEx)
            {
                int i;
                for (i = 0; i < SqlEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                }
            }
            return Number;
        }
        #endregion
        #region 本地数据操作
        #region 测试函数
   

        /// <summary>
        /// 该数据是否存在
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="ColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalDataExist(string LocalConnectionString, string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, ref string ErrorMessage)
        {
            // OLE DB counterpart of the two-column existence test, run against the local database
            // named by the connection string the caller passes in. A new connection is created for
            // each call.
            bool FunctionReturn = false;

            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            // OLE DB binds '?' placeholders by position, not by name: the "@Data1" and "@Data2"
            // names given to AddWithValue below are ignored, so the values must be added in the
            // order the '?' marks appear in this text.
            OleDbCommand myCommand = new OleDbCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=? AND " + ColumnName2 + "=?", MyConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            try
            {
                int n = 0;
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // Parsing the text accepts whatever integer type the provider returns for
                    // COUNT(*).
                    n = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (OleDbException dbEx)
            {
                // OleDbException carries its own Errors collection; each entry adds the same
                // three-line block as the SQL Server helpers, so ErrorMessage has one format
                // whichever store failed. Other exception types reach the caller.
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 该数据是否存在
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="ColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="ColumnName3"></param>
        /// <param name="Data3"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalDataExist(string LocalConnectionString, string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, ref string ErrorMessage)
        {
            // Three-column local existence test; all three values must match in one row, and the
            // parameters are added in the order of the three '?' marks.
            bool FunctionReturn = false;

            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=? AND " + ColumnName2 + "=? AND " + ColumnName3 + "=?", MyConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            myCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");

            try
            {
                int n = 0;
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    n = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 该数据是否存在
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="ColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="ColumnName3"></param>
        /// <param name="Data3"></param>
        /// <param name="ColumnName4"></param>
        /// <param name="Data4"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalDataExist(string LocalConnectionString, string TableName, string ColumnName1, string Data1, string ColumnName2, string Data2, string ColumnName3, string Data3, string ColumnName4, string Data4,  ref string ErrorMessage)
        {
            // Four-column local existence test; unlike the SQL Server four-column version, the
            // fourth value here is a string parameter rather than an int in the text.
            bool FunctionReturn = false;

            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT COUNT(*) FROM " + TableName + " WHERE " + ColumnName1 + "=? AND " + ColumnName2 + "=? AND " + ColumnName3 + "=? AND " + ColumnName4 + "=?", MyConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            myCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");
            // Fourth positional parameter, matching the last '?' in the WHERE clause.
            myCommand.Parameters.AddWithValue("@Data4", Data4 ?? "");

            try
            {
                int n = 0;
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    n = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
                if (n > 0)
                {
                    FunctionReturn = true; 
                }
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 删除对应表中所有数据
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalDeleteData(string LocalConnectionString, string TableName, ref string ErrorMessage)
        {
            // Empties TableName completely since there is no WHERE clause. true means the
            // statement ran, whatever the row count; false means an OleDbException was caught.
            bool FunctionReturn = false;
            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("DELETE FROM " + TableName, MyConnection);

            try
            {
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
                // After the provider's error blocks, one fixed coded line is appended per failure;
                // among the Local helpers this is the only one that tags its message with a code.
                ErrorMessage += "错误代码：0504051908。本地数据库操作失败。\n";
            }
            return FunctionReturn;
        }

        #endregion

        #region 根据主关键字取数据
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static string LocalSelectData(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string DataColumnName, ref string ErrorMessage)
        {
            // Reads one value from the local database by a single key; the first column of the
            // first matching row is returned as text, and no match, NULL or a caught error all
            // give the empty string.
            string Value = "";
            OleDbConnection myConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=?", myConnection);
            // The single '?' takes this one value; its "@Data1" name plays no part in binding.
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    Value = o.ToString(); 
                }
                myCommand.Connection.Close();
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static string LocalSelectData(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // Two-key local text lookup; Data1 must be added before Data2 because they fill the
            // two '?' marks in that order.
            string Value = "";
            OleDbConnection myConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    Value = o.ToString(); 
                }
                myCommand.Connection.Close();
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }
       
        /// <summary>
        /// 根据主关键字取数据 取出小数
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static decimal LocalSelectDecimalData(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // Two-key local decimal lookup: 0 stands for no match, NULL or a caught
            // OleDbException, and the value passes through text and decimal.Parse like the SQL
            // Server version.
            decimal Value = 0;
            OleDbConnection myConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT " + DataColumnName + " FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // A value that does not parse as a decimal throws FormatException, which is
                    // not caught here.
                    Value = decimal.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        /// <summary>
        /// 获取filed中数据源
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static int LocalSelectIntData(string LocalConnectionString, string TableName, string DataColumnName, ref string ErrorMessage)
        {
            // Reads DataColumnName with no WHERE clause, so ExecuteScalar returns the value from
            // whichever row the provider yields first; the answer is fixed only when the table
            // holds one row. An empty table or a NULL value returns 0.
            int Value = 0;
            OleDbConnection myConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT " + DataColumnName + " FROM " + TableName, myConnection);

            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // The value must parse as an int; text such as "3.5" throws FormatException to
                    // the caller.
                    Value = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return Value;
        }

        #endregion
   
        #region 取重要数据值
        /// <summary>
        /// 返回最大ID的ID
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName"></param>
        /// <param name="Data"></param>
        /// <param name="IDColumnName"></param>
        /// <param name="IDModel"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static string LocalSelectMaxID(string LocalConnectionString, string TableName, string WhereColumnName, string Data, string IDColumnName, string IDModel, ref string ErrorMessage)
        {
            // Local form of SelectMaxID. The two values fill the '?' marks in order, the key value
            // first and the LIKE pattern second; the wildcard characters the pattern needs are
            // those the local provider's LIKE understands.
            string ID = "";
            OleDbConnection myConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT MAX(" + IDColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName + "=? AND " + IDColumnName +" LIKE ?", myConnection);
            myCommand.Parameters.AddWithValue("@Data", Data ?? "");
            myCommand.Parameters.AddWithValue("@IDModel", IDModel ?? "");
            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // Empty string when no ID matches, because MAX over no rows yields NULL.
                    ID = o.ToString(); 
                }
                myCommand.Connection.Close();
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return ID;
        }

        /// <summary>
        /// 返回最大编号
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="NumberColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static int LocalSelectMaxNumber(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string NumberColumnName, ref string ErrorMessage)
        {
            // Local maximum for a two-key group. An empty group or a caught error returns 0,
            // whereas the SQL Server SelectMaxNumber returns -1 for the same case.
            int Number = 0;
            OleDbConnection myConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT MAX(" + NumberColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            try
            {

                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // The maximum is parsed through text as an int, so the column must hold whole
                    // numbers.
                    Number = int.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return Number;
        }
        #endregion

        #region 根据主关键字删除数据
        /// <summary>
        /// 根据主关键字删除数据
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="ColumnValue1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="ColumnValue2"></param>
        /// <param name="WhereColumnName3"></param>
        /// <param name="ColumnValue3"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalDeleteData(string LocalConnectionString, string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, string WhereColumnName3, int ColumnValue3, ref string ErrorMessage)
        {
            // Local three-key delete whose third key is an int written into the text; only the
            // first two keys are positional parameters, added in the order of their '?' marks.
            bool FunctionReturn = false;
            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=? AND " + WhereColumnName3 + "=" + ColumnValue3.ToString(), MyConnection);
            myCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            myCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            try
            {
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
                // true whenever no OleDbException was caught, even if nothing was deleted.
                FunctionReturn = true;
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 根据主关键字删除数据
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="ColumnValue1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="ColumnValue2"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalDeleteData(string LocalConnectionString, string TableName, string WhereColumnName1, string ColumnValue1, string WhereColumnName2, string ColumnValue2, ref string ErrorMessage)
        {
            // Local two-key delete; both keys must match in a row for it to be removed.
            bool FunctionReturn = false;
            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("DELETE FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", MyConnection);
            myCommand.Parameters.AddWithValue("@ColumnValue1", ColumnValue1 ?? "");
            myCommand.Parameters.AddWithValue("@ColumnValue2", ColumnValue2 ?? "");

            try
            {
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }
    
        #endregion

        #region 更新数据
        /// <summary>
        /// 更新自动编号
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="NumberColumnName"></param>
        /// <param name="StartNumber"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalUpdateNubmer(string LocalConnectionString, string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string NumberColumnName, int StartNumber, ref string ErrorMessage)
        {
            // Local form of UpdateNubmer: numbers above StartNumber in the key group drop by one,
            // so 1, 2, 4, 5 with StartNumber 3 become 1, 2, 3, 4. It opens its own connection, so
            // a local delete and this renumbering run as separate statements with no shared
            // transaction.
            bool FunctionReturn = false;
            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand MyCommand = new OleDbCommand("UPDATE " + TableName + " SET " + NumberColumnName + "=" + NumberColumnName + "-1 WHERE " + KeyColumnName1 + "=? AND " + KeyColumnName2 + "=? AND " + NumberColumnName + ">" + StartNumber.ToString(), MyConnection);
            // The two keys fill the two '?' marks in the WHERE clause; StartNumber is already in
            // the text as digits.
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            try
            {
                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }

            return FunctionReturn;
        }

        /// <summary>
        /// 更新字符
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalUpdate(string LocalConnectionString, string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            // Sets a string column locally for rows matching two keys. UpdateValue is added first
            // because its '?' comes first, in the SET clause; swapping it with the key lines would
            // write a key into the column and filter by the new value.
            bool FunctionReturn = false;
            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand MyCommand = new OleDbCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=? WHERE " + KeyColumnName1 + "=? AND " + KeyColumnName2 + "=?", MyConnection);
            MyCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            try
            {
                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 更新字符
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="KeyColumnName3"></param>
        /// <param name="KeyData3"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalUpdate(string LocalConnectionString, string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string KeyColumnName3, string KeyData3, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            // Three-key local string update; four positional values are added in text order: the
            // new value, then the three keys.
            bool FunctionReturn = false;
            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand MyCommand = new OleDbCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=? WHERE " + KeyColumnName1 + "=? AND " + KeyColumnName2 + "=? AND " + KeyColumnName3 + "=?", MyConnection);
            MyCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");
            // Last positional value, for the third key's '?'.
            MyCommand.Parameters.AddWithValue("@KeyData3", KeyData3 ?? "");

            try
            {
                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 更新数字
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName1"></param>
        /// <param name="KeyData1"></param>
        /// <param name="KeyColumnName2"></param>
        /// <param name="KeyData2"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalUpdate(string LocalConnectionString, string TableName, string KeyColumnName1, string KeyData1, string KeyColumnName2, string KeyData2, string UpdateColumnName, decimal UpdateValue, ref string ErrorMessage)
        {
            // Local numeric update: the decimal is written into the text by decimal.ToString(),
            // e.g. 7.25m gives SET Col=7.25, so only the two keys are positional parameters.
            bool FunctionReturn = false;
            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand MyCommand = new OleDbCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=" + UpdateValue.ToString() + " WHERE " + KeyColumnName1 + "=? AND " + KeyColumnName2 + "=?", MyConnection);
            MyCommand.Parameters.AddWithValue("@KeyData1", KeyData1 ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData2", KeyData2 ?? "");

            try
            {
                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 更新字符
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="KeyColumnName"></param>
        /// <param name="KeyData"></param>
        /// <param name="UpdateColumnName"></param>
        /// <param name="UpdateValue"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool LocalUpdate(string LocalConnectionString, string TableName, string KeyColumnName, string KeyData, string UpdateColumnName, string UpdateValue, ref string ErrorMessage)
        {
            // One-key local string update; the new value is bound before the key, in the same
            // order as the two '?' marks.
            bool FunctionReturn = false;
            OleDbConnection MyConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand MyCommand = new OleDbCommand("UPDATE " + TableName + " SET " + UpdateColumnName + "=? WHERE " + KeyColumnName + "=?", MyConnection);
            MyCommand.Parameters.AddWithValue("@UpdateValue", UpdateValue ?? "");
            MyCommand.Parameters.AddWithValue("@KeyData", KeyData ?? "");

            try
            {
                MyCommand.Connection.Open();
                MyCommand.ExecuteNonQuery();
                MyCommand.Connection.Close();
                FunctionReturn = true;
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return FunctionReturn;
        }
        #endregion

        #region 特殊函数
        /// <summary>
        /// 本地统计某字段
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static decimal LocalSum(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string DataColumnName, ref string ErrorMessage)
        {
            // Sums DataColumnName over the rows matching two keys. SUM over no matching rows
            // yields NULL, which leaves SumValue at 0; rows holding 10.5 and 4.5 sum to 15.0,
            // parsed back through text into a decimal.
            decimal SumValue = 0;
            OleDbConnection myConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT SUM(" + DataColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=?", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    // A provider result that does not parse as a decimal throws FormatException,
                    // which reaches the caller.
                    SumValue = decimal.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return SumValue;
        }

        /// <summary>
        /// 本地统计某字段
        /// </summary>
        /// <param name="LocalConnectionString"></param>
        /// <param name="TableName"></param>
        /// <param name="WhereColumnName1"></param>
        /// <param name="Data1"></param>
        /// <param name="WhereColumnName2"></param>
        /// <param name="Data2"></param>
        /// <param name="WhereColumnName3"></param>
        /// <param name="Data3"></param>
        /// <param name="DataColumnName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static decimal LocalSum(string LocalConnectionString, string TableName, string WhereColumnName1, string Data1, string WhereColumnName2, string Data2, string WhereColumnName3, string Data3, string DataColumnName, ref string ErrorMessage)
        {
            // Three-key local sum; the three values fill the '?' marks in order, and an empty
            // match still returns 0.
            decimal SumValue = 0;
            OleDbConnection myConnection = new OleDbConnection(LocalConnectionString);
            OleDbCommand myCommand = new OleDbCommand("SELECT SUM(" + DataColumnName + ") FROM " + TableName + " WHERE " + WhereColumnName1 + "=? AND " + WhereColumnName2 + "=? AND " + WhereColumnName3 + "=?", myConnection);
            myCommand.Parameters.AddWithValue("@Data1", Data1 ?? "");
            myCommand.Parameters.AddWithValue("@Data2", Data2 ?? "");
            myCommand.Parameters.AddWithValue("@Data3", Data3 ?? "");
            try
            {
                myCommand.Connection.Open();
                Object o = myCommand.ExecuteScalar();
                if (o != null && !Convert.IsDBNull(o))
                {
                    SumValue = decimal.Parse(o.ToString()); 
                }
                myCommand.Connection.Close();
            }
            catch (OleDbException dbEx)
            {
                int i;
                for (i = 0; i < dbEx.Errors.Count; i++)
                {
                    ErrorMessage += "Index #" + i + "\n" + "Message: " + dbEx.Errors[i].Message + "\n" + "Source: " + dbEx.Errors[i].Source + "\n";
                }
            }
            return SumValue;
        }
        #endregion
        #endregion

        #region 特定数据库操作
        /// <summary>
        /// 数据可操作性
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="Tables"></param>
        /// <param name="ColumnNames"></param>
        /// <param name="KeyData"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool OperationDataExist(string UserID, ArrayList Tables, ArrayList ColumnNames,string KeyData, ref string ErrorMessage)
        {
            // Answers true if any listed table has a row for UserID with the paired column equal
            // to KeyData, or if any check reports an error. Tables and ColumnNames are paired by
            // index, and each pair is tested with the two-column DataExist against the SQL Server
            // database. An empty Tables list returns false.
            bool FunctionReturn = false;
            // The count is captured once into i and j walks both lists together, so ColumnNames
            // needs at least Tables.Count entries or its indexer throws
            // ArgumentOutOfRangeException.
            for (int i = Tables.Count,j=0; j < i;j++ )
            {
                string TempTable = Tables[j].ToString();
                string TempColumn= ColumnNames[j].ToString();
                // Each check looks for one row where the fixed column 用户编号 equals UserID and the
                // table's own column equals KeyData; the same ErrorMessage is passed to every
                // call.
                bool write = ClassDatabase.DataExist(TempTable, "用户编号", UserID, TempColumn, KeyData,  ref ErrorMessage);
                // Any non-empty ErrorMessage counts as a hit, so a database error makes the answer
                // true. This test also sees text that was already in ErrorMessage before the call,
                // so the caller must pass an empty string for the loop to get past the first
                // table.
                if (ErrorMessage != "")
                {
                    FunctionReturn = true;
                    break;
                }
                else
                {
                    // The first table with a matching row ends the search; later tables are not
                    // queried.
                    if (write)
                    {
                        FunctionReturn = true;
                        break;
                    }
                }
            }
            return FunctionReturn;
        }

        /// <summary>
        /// 是否查询费用截至日期
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="FunctionName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static bool IsCheckDeadline(string UserID, string FunctionName, ref string ErrorMessage)
        {
            // Starts at true and turns false only when the query counts at least one row. A user
            // whose assigned template lists FunctionName with 是否有效 set to '是' therefore gets
            // false; any other user, or any failure, gets true.
            bool FunctionReturn = true;
            string strCon = GetDatabaseConnectionString();
            // The using block closes and disposes the connection on every exit from the block,
            // normal or exceptional.
            using (SqlConnection cn = new SqlConnection(strCon ))
            {
                 try
                 {
                     cn.Open();
                     SqlCommand cmd = cn.CreateCommand();
                     // The join links the user's row, selected by @UserID, to detail rows of the
                     // template named in its 所属功能模板 column, keeping only rows whose 功能名称 equals
                     // @FunctionName and whose 是否有效 equals '是'. All filters sit in the ON clause,
                     // which for an inner join keeps the same rows as a WHERE clause.
                     cmd.CommandText = "select count(Base.用户编号)  from 用户基本信息 as Base inner join 生财宝系统免费模板详细信息 as Func  " +
                     "     on Base.用户编号=@UserID and Base.所属功能模板=Func.模板编号 and Func.功能名称=@FunctionName and 是否有效='是'";
                     cmd.Parameters.AddWithValue("@UserID", UserID ?? "");
                     cmd.Parameters.AddWithValue("@FunctionName", FunctionName ?? "");
                     Object admin = cmd.ExecuteScalar();
                     // A null or DBNull scalar appends a coded message and leaves the result true.
                     if (admin != null && admin != DBNull.Value)
                     {
                         int count = int.Parse(admin.ToString());
                         if (count > 0)
                         {
                             // A count above zero flips the result to false; a count of exactly 0
                             // keeps it true.
                             FunctionReturn = false;
                         }
                     }
                     else
                     {
                         // Appended with +=, so earlier text in ErrorMessage is kept in front of
                         // this coded line.
                         ErrorMessage = ErrorMessage + "错误代码：0901171510。检查功能参数失败。\n"; 
                     }
                 }
                 catch (SqlException SqlEx)
                 {
                     int i;
                     for (i = 0; i < SqlEx.Errors.Count; i++)
                     {
                         // SqlException details are added in the class's usual three-line format;
                         // the result stays true in that case.
                         ErrorMessage += "Index #" + i + "\n" + "Message: " + SqlEx.Errors[i].Message + "\n" + "Source: " + SqlEx.Errors[i].Source + "\n";
                     }
                 }
            }
            return FunctionReturn;
        }
        #endregion
    }
}
