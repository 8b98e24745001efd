/*
 * Runs SQL text and stored procedures against MySQL, building the connection string through
 * DBConnStrings.GetConnStr on every call. Failures are reported through the out string s together
 * with a null, -1 or empty result. Most methods open a private connection and close it in finally.
 * ExecuteDataReader and both GetExecuteScalar overloads instead use the instance field connection,
 * and a reader keeps it open until closeconnection is called, as GetCsvResult and checkloginexist
 * do. Static helpers reorder the three parts of a separated date string, and getuniqueid produces
 * the next prefixed id.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

namespace DAL
{
    public class DataTier
    {
        public string Err;
        /// <summary>
        /// Shared by ExecuteDataReader, GetExecuteScalar and closeconnection, and reassigned and
        /// reopened on each of those calls. A second such call while a reader still holds it open
        /// fails inside the try and returns null, with the message in s.
        /// </summary>
        private MySqlConnection connection = new MySqlConnection();

        public DataTier()
        {
        }

        /// <summary>
        /// Finalizer that closes the shared connection if the object is collected while a reader
        /// still holds it.
        /// </summary>
        ~DataTier()
        {
            if (connection.State != ConnectionState.Closed || connection.State != ConnectionState.Broken)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns an open reader over the shared connection, which stays open after return. The
        /// caller must finish reading and then call closeconnection. On any failure the message
        /// goes to s and null is returned, so callers must test for null before touching the
        /// reader.
        /// </summary>
        public MySqlDataReader ExecuteDataReader(string strsql, out string s)
        {
            MySqlCommand command = new MySqlCommand();
            s = string.Empty;
            try
            {
                connection.ConnectionString = DBConnStrings.GetConnStr();
                connection.Open();
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = strsql;
                return command.ExecuteReader();
            }
            catch (Exception ex)
            {
                s = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Fills a DataSet on a private connection, one table per result set of the query. It
        /// returns null with the message in s on failure, and the finally block closes the
        /// connection on both paths.
        /// </summary>
        public DataSet ExecuteDataSet(string strsql, out string s)
        {
            MySqlConnection conn = new MySqlConnection();
            MySqlCommand command = new MySqlCommand();
            DataSet dataSet = new DataSet();
            s = string.Empty;
            try
            {
                conn.ConnectionString = DBConnStrings.GetConnStr();
                conn.Open();
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = strsql;
                MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                adapter.Fill(dataSet);
            }
            catch (Exception ex)
            {
                s = ex.Message;
                return null;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dataSet;
        }

        /// <summary>
        /// Works like ExecuteDataSet but fills a single DataTable from the first result set.
        /// </summary>
        public DataTable ExecuteDataTable(string strsql, out string s)
        {
            MySqlConnection conn = new MySqlConnection();
            MySqlCommand command = new MySqlCommand();
            DataTable table = new DataTable();
            s = string.Empty;
            try
            {
                conn.ConnectionString = DBConnStrings.GetConnStr();
                conn.Open();
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = strsql;
                MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                adapter.Fill(table);
            }
            catch (Exception ex)
            {
                s = ex.Message;
                return null;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return table;
        }

        /// <summary>
        /// Runs a text command in a Serializable transaction and returns the affected row count, or
        /// -1 after rollback with the message in s. Building the connection string and opening the
        /// connection happen outside try, so failures there propagate as exceptions rather than
        /// being reported in s.
        /// </summary>
        public int UpdateDB(string strsql, out string s)
        {
            MySqlConnection conn = new MySqlConnection();
            MySqlCommand command = new MySqlCommand();
            s = string.Empty;
            conn.ConnectionString = DBConnStrings.GetConnStr();
            command.Connection = conn;
            command.CommandText = strsql;
            conn.Open();
            MySqlTransaction transaction = conn.BeginTransaction(IsolationLevel.Serializable);
            command.Transaction = transaction;
            try
            {
                int affected = command.ExecuteNonQuery();
                transaction.Commit();
                return affected;
            }
            catch (Exception ex)
            {
                s = ex.Message;
                transaction.Rollback();
                transaction.Connection.Close();
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Joins the first column of every row into one string. With newline, each value ends in
        /// the resolved line terminator; otherwise it ends in separator. With numbering, the row
        /// number wrapped in two resolved strings comes before each value. For rows a and b,
        /// separator "," and no numbering, the loop builds "a,b," and the trim below leaves "a,b".
        /// </summary>
        public string GetCsvResult(string strsql, bool newline, bool numbering, string separator, out string s)
        {
            string result = string.Empty;
            s = string.Empty;
            int rowNumber = 0;
            MySqlDataReader reader = ExecuteDataReader(strsql, out s);
            try
            {
                // If ExecuteDataReader failed, reader is null and HasRows throws. The empty catch
                // swallows that, so the result is empty and s holds the query error.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        rowNumber++;
                        string value = reader[0].ToString();
                        if (newline)
                        {
                            if (numbering)
                            {
                                result = string.Concat(result, StringTable.ResolveString(143290352), rowNumber.ToString(), StringTable.ResolveString(143290360), value, StringTable.ResolveString(143287877));
                            }
                            else
                            {
                                result = result + value + StringTable.ResolveString(143287877);
                            }
                        }
                        else if (numbering)
                        {
                            result = string.Concat(result, StringTable.ResolveString(143290352), rowNumber.ToString(), StringTable.ResolveString(143290360), value, separator);
                        }
                        else
                        {
                            result = result + value + separator;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closes the shared connection opened by ExecuteDataReader, whether reading
                // finished or threw.
                closeconnection();
            }

            // Drops the final terminator or separator. The length test skips only very short
            // results: a single empty value with separator "," gives ",", of length 1, which is
            // returned as is.
            if (result.Length > 1)
            {
                if (newline)
                {
                    result = result.Substring(0, result.Length - StringTable.ResolveString(143287877).Length);
                }
                else
                {
                    result = result.Substring(0, result.Length - separator.Length);
                }
            }
            return result;
        }

        /// <summary>
        /// Calls stored procedure sp_name inside a ReadCommitted transaction, passing each hsh
        /// entry as a parameter whose MySqlDbType comes from hshType under the same key. It returns
        /// the affected row count, or -1 after rollback. A key missing from hshType yields null, so
        /// the cast throws and lands in the catch like any execution error.
        /// </summary>
        public int UpdateDB(Hashtable hsh, Hashtable hshType, string sp_name, out string s)
        {
            MySqlConnection conn = new MySqlConnection();
            MySqlCommand command = new MySqlCommand();
            s = string.Empty;
            conn.ConnectionString = DBConnStrings.GetConnStr();
            conn.Open();
            command.Connection = conn;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = sp_name;
            MySqlTransaction transaction = conn.BeginTransaction(IsolationLevel.ReadCommitted);
            command.Transaction = transaction;
            try
            {
                foreach (DictionaryEntry entry in hsh)
                {
                    string name = entry.Key.ToString();
                    command.Parameters.Add(name, (MySqlDbType)hshType[name]);
                    command.Parameters[name].Value = entry.Value;
                }
                int affected = command.ExecuteNonQuery();
                transaction.Commit();
                return affected;
            }
            catch (Exception ex)
            {
                s = ex.Message;
                transaction.Rollback();
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Works like the typed overload, but each non-null value is sent as its ToString text with
        /// the type inferred by AddWithValue, and null values are added as null.
        /// </summary>
        public int UpdateDB(Hashtable hsh, string sp_name, out string s)
        {
            MySqlConnection conn = new MySqlConnection();
            MySqlCommand command = new MySqlCommand();
            s = string.Empty;
            conn.ConnectionString = DBConnStrings.GetConnStr();
            conn.Open();
            command.Connection = conn;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = sp_name;
            MySqlTransaction transaction = conn.BeginTransaction(IsolationLevel.ReadCommitted);
            command.Transaction = transaction;
            try
            {
                foreach (DictionaryEntry entry in hsh)
                {
                    if (entry.Value != null)
                    {
                        command.Parameters.AddWithValue(entry.Key.ToString(), entry.Value.ToString());
                    }
                    else
                    {
                        command.Parameters.AddWithValue(entry.Key.ToString(), null);
                    }
                }
                int affected = command.ExecuteNonQuery();
                transaction.Commit();
                return affected;
            }
            catch (Exception ex)
            {
                s = ex.Message;
                transaction.Rollback();
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Calls stored procedure sp_name and returns its output parameters. Each key of outHsh
        /// becomes an output parameter seeded with an empty string, and each hsh entry becomes an
        /// input parameter converted to text. After commit, outHsh itself is cleared and refilled
        /// with each output parameter's name and returned value. The caller's table is therefore
        /// changed in place and is the same instance that is returned.
        /// </summary>
        public Hashtable output(Hashtable hsh, Hashtable outHsh, string sp_name, out string s)
        {
            MySqlConnection conn = new MySqlConnection();
            MySqlCommand command = new MySqlCommand();
            s = string.Empty;
            conn.ConnectionString = DBConnStrings.GetConnStr();
            conn.Open();
            command.Connection = conn;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = sp_name;
            MySqlTransaction transaction = conn.BeginTransaction(IsolationLevel.Serializable);
            command.Transaction = transaction;
            try
            {
                foreach (DictionaryEntry entry in outHsh)
                {
                    command.Parameters.AddWithValue(entry.Key.ToString(), string.Empty);
                    command.Parameters[entry.Key.ToString()].Direction = ParameterDirection.Output;
                }
                foreach (DictionaryEntry entry in hsh)
                {
                    if (entry.Value != null)
                    {
                        command.Parameters.AddWithValue(entry.Key.ToString(), entry.Value.ToString());
                    }
                    else
                    {
                        command.Parameters.AddWithValue(entry.Key.ToString(), null);
                    }
                }
                command.ExecuteNonQuery();
                transaction.Commit();
                outHsh.Clear();
                for (int index = 0; index < command.Parameters.Count; index++)
                {
                    if (command.Parameters[index].Direction == ParameterDirection.Output)
                    {
                        outHsh[command.Parameters[index].ParameterName] = command.Parameters[index].Value;
                    }
                }
                return outHsh;
            }
            catch (Exception ex)
            {
                // When execution or commit fails, the transaction is rolled back and outHsh comes
                // back as passed in, with the message in s.
                s = ex.Message;
                transaction.Rollback();
                return outHsh;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row using the shared connection, which is closed
        /// again in finally. A null result means either no row or an error; only a non-empty s
        /// tells the two apart.
        /// </summary>
        public object GetExecuteScalar(string strsql, out string s)
        {
            MySqlCommand command = new MySqlCommand();
            s = string.Empty;
            try
            {
                connection.ConnectionString = DBConnStrings.GetConnStr();
                connection.Open();
                command.Connection = connection;
                command.CommandText = strsql;
                return command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                s = ex.Message;
                return null;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// String form of GetExecuteScalar. It returns an empty string when there is no row, the
        /// value's text otherwise (a database NULL, which arrives as DBNull, also becomes empty),
        /// and null only on error.
        /// </summary>
        public string GetExecuteScalar(string strsql, string tmp, out string s)
        {
            MySqlCommand command = new MySqlCommand();
            s = string.Empty;
            try
            {
                connection.ConnectionString = DBConnStrings.GetConnStr();
                connection.Open();
                command.Connection = connection;
                command.CommandText = strsql;
                object value = command.ExecuteScalar();
                if (value != null)
                {
                    return value.ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                s = ex.Message;
                return null;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns true when the query yields at least one row; only HasRows is checked and no row
        /// is read. The shared connection is closed on every path. A failed query gives a null
        /// reader whose HasRows throws, so false is returned and s is replaced by that exception's
        /// message.
        /// </summary>
        public bool checkloginexist(string strsql, out string s)
        {
            s = string.Empty;
            MySqlDataReader reader = ExecuteDataReader(strsql, out s);
            try
            {
                if (reader.HasRows)
                {
                    closeconnection();
                    return true;
                }
                closeconnection();
                return false;
            }
            catch (Exception ex)
            {
                s = ex.Message;
            }
            finally
            {
                closeconnection();
            }
            return false;
        }

        /// <summary>
        /// Computes the next id after the highest one the query returns. Each first-column value
        /// must be prefix followed by digits: the prefix length is cut off and the rest is parsed,
        /// so other text throws a FormatException that is not caught. A failed query leaves table
        /// null, and Rows then throws. For ids P7 and P12 with prefix "P", highest is 12 and next
        /// is 13; an empty result gives 1.
        /// </summary>
        public string getuniqueid(string strsql, string prefix)
        {
            string error = string.Empty;
            DataTable table = ExecuteDataTable(strsql, out error);
            int highest = 0;
            for (int row = 0; row < table.Rows.Count; row++)
            {
                string id = table.Rows[row][0].ToString();
                int number = Convert.ToInt32(id.Substring(prefix.Length, id.Length - prefix.Length));
                if (highest < number)
                {
                    highest = number;
                }
            }

            int next = highest + 1;
            string result = string.Empty;
            // One resolved string goes between prefix and number when next is below 10, and
            // another when it is 10 to 99. From 100 up, the number follows the prefix directly.
            // With an empty prefix, only the number is returned.
            if (prefix != string.Empty)
            {
                if (next < 10)
                {
                    result = prefix + StringTable.ResolveString(143290307) + next;
                    return result;
                }
                if (next >= 10 & next < 100)
                {
                    result = prefix + StringTable.ResolveString(143288186) + next;
                    return result;
                }
                if (next >= 100)
                {
                    result = prefix + next;
                    return result;
                }
            }
            else
            {
                result = next.ToString();
            }
            return result;
        }

        /// <summary>
        /// Replaces every occurrence of one resolved string with another in the Text of each given
        /// TextBox, in place.
        /// </summary>
        public void maintainDataIntegrity(params TextBox[] txt)
        {
            for (int index = 0; index < txt.Length; index++)
            {
                txt[index].Text = txt[index].Text.Replace(StringTable.ResolveString(143288107), StringTable.ResolveString(143288115));
            }
        }

        /// <summary>
        /// Reverses the three parts of a date string, keeping whichever of the two resolved
        /// separators it contains; the first separator is tried before the alternate. Input
        /// A&lt;sep&gt;B&lt;sep&gt;C becomes C&lt;sep&gt;B&lt;sep&gt;A, and input with neither
        /// separator gives an empty string.
        /// </summary>
        public static string yymmdd(string dmy)
        {
            string result = string.Empty;
            string dateSeparator = StringTable.ResolveString(143288194);
            string altSeparator = StringTable.ResolveString(143288226);
            if (dmy.IndexOf(dateSeparator) > -1)
            {
                result = ReverseParts(dmy, dateSeparator, dateSeparator);
            }
            else if (dmy.IndexOf(altSeparator) > -1)
            {
                result = ReverseParts(dmy, altSeparator, altSeparator);
            }
            return result;
        }

        /// <summary>
        /// Works like yymmdd, but the output always uses the alternate separator, whichever one the
        /// input had.
        /// </summary>
        public static string yy_mm_dd(string dmy)
        {
            string result = string.Empty;
            string dateSeparator = StringTable.ResolveString(143288194);
            string altSeparator = StringTable.ResolveString(143288226);
            if (dmy.IndexOf(dateSeparator) > -1)
            {
                result = ReverseParts(dmy, dateSeparator, altSeparator);
            }
            else if (dmy.IndexOf(altSeparator) > -1)
            {
                result = ReverseParts(dmy, altSeparator, altSeparator);
            }
            return result;
        }

        /// <summary>
        /// Swaps the first two parts and keeps the third, so A&lt;sep&gt;B&lt;sep&gt;C becomes
        /// B&lt;sep&gt;A&lt;sep&gt;C with the input's separator. It returns an empty string when
        /// neither separator is found.
        /// </summary>
        public static string mmddyy(string dmy)
        {
            string result = string.Empty;
            string dateSeparator = StringTable.ResolveString(143288194);
            string altSeparator = StringTable.ResolveString(143288226);
            if (dmy.IndexOf(dateSeparator) > -1)
            {
                result = SwapFirstParts(dmy, dateSeparator);
            }
            else if (dmy.IndexOf(altSeparator) > -1)
            {
                result = SwapFirstParts(dmy, altSeparator);
            }
            return result;
        }

        /// <summary>
        /// Splits at the first and last separator, so the middle part is everything between them.
        /// Offsets advance one character past each separator, which assumes a one-character
        /// separator. At least two separators are needed: with only one, first equals last, the
        /// middle length is -1 and Substring throws.
        /// </summary>
        private static string ReverseParts(string dmy, string inSeparator, string outSeparator)
        {
            int first = dmy.IndexOf(inSeparator);
            int last = dmy.LastIndexOf(inSeparator);
            return string.Concat(
                dmy.Substring(last + 1),
                outSeparator,
                dmy.Substring(first + 1, last - first - 1),
                outSeparator,
                dmy.Substring(0, first));
        }

        /// <summary>
        /// Uses the same split and preconditions as ReverseParts, returning middle, first, last.
        /// </summary>
        private static string SwapFirstParts(string dmy, string separator)
        {
            int first = dmy.IndexOf(separator);
            int last = dmy.LastIndexOf(separator);
            return string.Concat(
                dmy.Substring(first + 1, last - first - 1),
                separator,
                dmy.Substring(0, first),
                separator,
                dmy.Substring(last + 1));
        }

        /// <summary>
        /// Closes the shared connection once a reader from ExecuteDataReader is done. Callers of
        /// ExecuteDataReader outside this class must call it themselves.
        /// </summary>
        public void closeconnection()
        {
            if (connection.State != ConnectionState.Closed || connection.State != ConnectionState.Broken)
            {
                connection.Close();
            }
        }
    }
}
