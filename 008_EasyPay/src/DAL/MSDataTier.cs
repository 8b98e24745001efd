/*
 * Runs SQL Server commands and queries through ADO.NET. Each method opens a connection, runs SQL
 * text or a stored procedure, logs the statement and a result figure through
 * Logging.Logger.Profile, and reports failure by putting the exception message into the out string
 * s instead of throwing, returning null, -1 or the caller's dictionary. The connection string
 * comes from the constructor or, while still empty, from DBConnStrings.GetConnStr on first use,
 * and is then kept in connstr; the time-log methods use DBConnStrings.GetTimeLogConnStr instead.
 * Most methods open a local connection and close it in finally, but ExecuteDataReader and both
 * GetExecuteScalar overloads use the shared sqlconn, which the caller releases with
 * closeconnection. Static helpers reorder date strings, and one helper doubles quotes in text
 * boxes.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace DAL
{
    /// <summary>
    /// One instance holds one shared connection and one cached connection string. ExecuteDataReader
    /// leaves sqlconn open, so the reader must be consumed and closeconnection called before
    /// another method on the same instance opens sqlconn again. Opening a connection that is
    /// already open throws, and those methods catch that and report it through s.
    /// </summary>
    public class MSDataTier
    {
        public string Err;

        /// <summary>
        /// Used only by ExecuteDataReader, both GetExecuteScalar overloads, closeconnection and the
        /// finalizer. Each of those calls sets its connection string again before Open, picking up
        /// the current connstr.
        /// </summary>
        SqlConnection sqlconn = new SqlConnection();
        /// <summary>
        /// Empty means not yet known. The first method that needs it fills it from
        /// DBConnStrings.GetConnStr, and the value then stays for the life of the instance. The
        /// methods taking a db argument neither read nor change it.
        /// </summary>
        string connstr = string.Empty;

        /// <summary>
        /// Leaves connstr empty, so the connection string is resolved on the first database call.
        /// </summary>
        public MSDataTier()
        {}

        /// <summary>
        /// Fixes the connection string up front. Passing string.Empty behaves like the
        /// parameterless constructor, because every method tests connstr against string.Empty
        /// before use.
        /// </summary>
        public MSDataTier(string cString)
        {
            this.connstr = cString;
        }

        /// <summary>
        /// Runs when the object is finalized and closes only the shared sqlconn. The other methods
        /// close their local connections in their own finally blocks.
        /// </summary>
        ~MSDataTier()
        {
            if (sqlconn.State != ConnectionState.Closed || sqlconn.State != ConnectionState.Broken)
            {
                sqlconn.Close();
            }
        }

        // Function to Read SQL and return its output to a DataReader
        public SqlDataReader ExecuteDataReader(string strsql, out string s, params object[] parameters)
        {
            // No using or finally closes anything here. The connection must stay open while the
            // caller reads, so releasing it is left to closeconnection.
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            // The statement is logged before connecting, so it appears in the log even when Open
            // fails.
            Logging.Logger.Profile(strsql);
            try
            {

                if (connstr == string.Empty)
                {
                    // Resolved once and cached in connstr, so later calls on this instance skip
                    // the lookup.
                    connstr = DBConnStrings.GetConnStr();
                }
                sqlconn.ConnectionString = connstr; // Assign Connection String to Connection (sqlconn)
                // Opens the shared connection and returns with it still open. A second call before
                // closeconnection throws here and returns null with the message in s.
                sqlconn.Open();
                cmd.Connection = sqlconn;
                // CommandTimeout is in seconds, so this allows 30000 seconds.
                cmd.CommandTimeout = 30000;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strsql;   // Store the string to commandtext for the command object
                int j = 0;
                // parameters is a flat list of name/value pairs. For example ("@id", 5, "@name",
                // "x") gives 4 / 2 = 2 passes, adding @id = 5 and @name = "x". An odd trailing
                // element is ignored because integer division drops it: 5 elements still give 2
                // pairs.
                for (int i = 0; i < parameters.Length / 2; i++)
                {
                    cmd.Parameters.AddWithValue(Convert.ToString(parameters[j]), parameters[j + 1]);
                    j += 2;
                }
                // The reader is tied to sqlconn. Closing that connection ends the reader.
                SqlDataReader ReturnedDataReader = cmd.ExecuteReader();
                if (ReturnedDataReader != null)
                {
                    // Logs 1 when the result has rows and 0 when it has none. -99 is logged for a
                    // null reader.
                    Logging.Logger.Profile(ReturnedDataReader.HasRows ? 1 : 0);
                }
                else
                {
                    Logging.Logger.Profile(-99);
                }
                return ReturnedDataReader;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                // On any failure the caller gets null, with the reason in s.
                s = ex.Message.ToString();
                return null;
            }
        }

        public DataSet ExecuteDataSet(string strsql, out string s)
        {
            Logging.Logger.Profile(strsql);
            // A local connection, unlike sqlconn, so this method does not disturb a reader open on
            // the shared connection.
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da;
            DataSet ds = new DataSet();
            s = string.Empty;
            try
            {
                if (connstr == string.Empty)
                {
                    connstr = DBConnStrings.GetConnStr();
                }
                conn.ConnectionString = connstr;
                conn.Open();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strsql;
                // 300000 seconds, ten times the limit most other methods here use.
                cmd.CommandTimeout = 300000;
                da = new SqlDataAdapter(cmd);
                // Turns off constraint checking so Fill is not stopped by keys or constraints on
                // the loaded tables.
                ds.EnforceConstraints = false;
                // Each result set of a batch becomes its own table, named Table, Table1, Table2
                // and so on.
                da.Fill(ds);
                if (ds != null)
                {
                    // Logs the number of tables loaded, not rows.
                    Logging.Logger.Profile(ds.Tables.Count);
                }
                else
                {
                    Logging.Logger.Profile(-99);
                }
                return ds;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                return null;
            }
            finally
            {
                // Runs on success and on failure, so the local connection never outlives the call.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        // To Query and store into Final Datasource (Original Codes)
        public DataTable ExecuteDataTable(string strsql, out string s)
        {
            Logging.Logger.Profile(strsql);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da;
            // Filling a DataTable rather than a DataSet keeps only the first result set of the
            // batch.
            DataTable dt = new DataTable();
            s = string.Empty;
            try
            {
                if (connstr == string.Empty)
                {
                    connstr = DBConnStrings.GetConnStr();
                }
                conn.ConnectionString = connstr;
                conn.Open();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strsql;
                cmd.CommandTimeout = 30000;
                da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                if (dt != null)
                {
                    // Logs the row count of that single table.
                    Logging.Logger.Profile(dt.Rows.Count);
                }
                else
                {
                    Logging.Logger.Profile(-99);
                }
                return dt;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                return null;
            }
            finally 
            { 
                if(conn.State == ConnectionState.Open) 
                    conn.Close(); 
            }
        }

        /// <summary>
        /// Fills the caller's DataSet in place and returns nothing. The caller learns of a failure
        /// only by checking s for a non-empty message.
        /// </summary>
        public void FillDataset(DataSet dataset, string strsql, out string s, params string[] DataSetTables)
        {
            Logging.Logger.Profile(strsql);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            try
            {
                if (connstr == string.Empty)
                {
                    connstr = DBConnStrings.GetConnStr();
                }
                conn.ConnectionString = connstr;
                conn.Open();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strsql;
                cmd.CommandTimeout = 30000;
                SqlDataAdapter da = new SqlDataAdapter(cmd);

                // Maps the adapter's default table names to the caller's names. With ("Emp",
                // "Dept"), pass 0 maps "Table" to "Emp" and pass 1 maps "Table1" to "Dept". Result
                // sets beyond the list keep their default names.
                for (int i = 0; i < DataSetTables.Length; i++)
                {
                    da.TableMappings.Add("Table" + (i == 0 ? string.Empty : i.ToString()), DataSetTables[i]);
                }

                // Rows are added to any table in dataset that already has the mapped name.
                da.Fill(dataset);
                if (dataset != null)
                {
                    // On success this logs the statement text a second time rather than a count.
                    Logging.Logger.Profile(strsql);
                }
                else
                {
                    Logging.Logger.Profile(-99);
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// Runs a text statement inside a Serializable transaction and returns the affected row
        /// count, or -1 with s set on failure.
        /// </summary>
        public int UpdateDB(string strsql, out string s)
        {
            Logging.Logger.Profile(strsql);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            // This step, and Open below, run before the try. A failure here reaches the caller as
            // an exception, not through s.
            if (connstr == string.Empty)
            {
                connstr = DBConnStrings.GetConnStr();
            }
            conn.ConnectionString = connstr;
            cmd.Connection = conn;
            cmd.CommandText = strsql;
            cmd.CommandTimeout = 30000;
            conn.Open();
            // Serializable is the strictest isolation level. Locks taken by the statement are held
            // until Commit or Rollback.
            SqlTransaction transaction = conn.BeginTransaction(IsolationLevel.Serializable);
            cmd.Transaction = transaction;

            try
            {
                // ExecuteNonQuery returns the number of affected rows. It returns -1 for
                // statements that report no count.
                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                Logging.Logger.Profile(result);
                return result;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                // Undoes all the statement's work before the connection is closed.
                transaction.Rollback();
                if (transaction.Connection != null)
                {
                    if (transaction.Connection.State != ConnectionState.Closed || transaction.Connection.State != ConnectionState.Broken)
                    {
                        transaction.Connection.Close();
                    }
                }
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// The same as the other text UpdateDB, but against the time-log database named by db. That
        /// connection string is looked up on every call and never cached in connstr.
        /// </summary>
        public int UpdateDB(string strsql, out string s, string db)
        {
            Logging.Logger.Profile(strsql);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            conn.ConnectionString = DBConnStrings.GetTimeLogConnStr(db);
            cmd.Connection = conn;
            cmd.CommandText = strsql;
            // 300 seconds, a much shorter limit than the 30000 used against the main database.
            cmd.CommandTimeout = 300;   // For Time Logs
            conn.Open();
            SqlTransaction transaction = conn.BeginTransaction(IsolationLevel.Serializable);
            cmd.Transaction = transaction;

            try
            {
                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                Logging.Logger.Profile(result);
                return result;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                transaction.Rollback();
                if (transaction.Connection != null)
                {
                    if (transaction.Connection.State != ConnectionState.Closed || transaction.Connection.State != ConnectionState.Broken)
                    {
                        transaction.Connection.Close();
                    }
                }
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// Runs a text statement with parameters taken from dt. Each row supplies one parameter:
        /// its name from column colParameterName and its value from column colValueName.
        /// </summary>
        public int ParamaterizedUpdateDB(string strsql, out string s, DataTable dt, string colParameterName, string colValueName)
        {
            Logging.Logger.Profile(strsql);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            if (connstr == string.Empty)
            {
                connstr = DBConnStrings.GetConnStr();
            }
            conn.ConnectionString = connstr;
            cmd.Connection = conn;
            cmd.CommandText = strsql;
            cmd.CommandTimeout = 30000;
            conn.Open();
            SqlTransaction transaction = conn.BeginTransaction(IsolationLevel.Serializable);
            cmd.Transaction = transaction;

            try
            {
                // A row holding "@id" and 7 in those two columns adds @id = 7. A missing column
                // throws inside the try, so the transaction is rolled back and -1 is returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                    cmd.Parameters.AddWithValue(Convert.ToString(dt.Rows[i][colParameterName]), dt.Rows[i][colValueName]);
                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                Logging.Logger.Profile(result);
                return result;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                transaction.Rollback();
                if (transaction.Connection != null)
                {
                    if (transaction.Connection.State != ConnectionState.Closed || transaction.Connection.State != ConnectionState.Broken)
                    {
                        transaction.Connection.Close();
                    }
                }
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// The same as the DataTable overload, but parameters arrive as name/value pairs in one
        /// array, as in ExecuteDataReader.
        /// </summary>
        public int ParamaterizedUpdateDB(string strsql, out string s, params object[] parameters)
        {
            Logging.Logger.Profile(strsql);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            if (connstr == string.Empty)
            {
                connstr = DBConnStrings.GetConnStr();
            }
            conn.ConnectionString = connstr;
            cmd.Connection = conn;
            cmd.CommandText = strsql;
            cmd.CommandTimeout = 30000;
            conn.Open();
            SqlTransaction transaction = conn.BeginTransaction(IsolationLevel.Serializable);
            cmd.Transaction = transaction;

            try
            {
                int j = 0;
                // Pairs are read two at a time. A trailing unpaired element is skipped, because
                // the length is halved with integer division.
                for (int i = 0; i < parameters.Length / 2; i++)
                {
                    cmd.Parameters.AddWithValue(Convert.ToString(parameters[j]), parameters[j + 1]);
                    j += 2;
                }
                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                Logging.Logger.Profile(result);
                return result;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                transaction.Rollback();
                if (transaction.Connection != null)
                {
                    if (transaction.Connection.State != ConnectionState.Closed || transaction.Connection.State != ConnectionState.Broken)
                    {
                        transaction.Connection.Close();
                    }
                }
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        public string GetCsvResult_FromPayslipConfig(string strsql, DataTable dtPayslipConfig, string separator, out string s)
        {
            string temp = string.Empty;
            s = string.Empty;
            return temp;
        }

        // To Lookup Table, ensure only one field only
        public string GetCsvResult(string strsql, bool newline, bool numbering, string separator, out string s)
        {
            string temp = string.Empty;
            s = string.Empty;
            int count = 0;
            SqlDataReader reader = ExecuteDataReader(strsql, out s);

            try
            {
                // If ExecuteDataReader failed, reader is null and this line throws. The catch
                // below swallows that, so the result is an empty string, with s still holding the
                // query error from ExecuteDataReader.
                if (reader.HasRows)
                {
                    // Only column 0 of each row is read. Any other columns are ignored.
                    while (reader.Read())
                    {
                        count++;
                        if (newline)
                        {
                            // With numbering and newline on, rows "A" and "B" build "(1) A\r(2)
                            // B\r". Without numbering they build "A\rB\r".
                            if (numbering)
                                temp += "(" + count + ") " + reader[0].ToString() + "\r";
                            else
                                temp += reader[0].ToString() + "\r";
                        }
                        else
                        {
                            // With separator ", " and no numbering, rows "A" and "B" build "A, B,
                            // ".
                            if (numbering)
                                temp += "(" + count + ") " + reader[0].ToString() + separator;
                            else
                                temp += reader[0].ToString() + separator;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Closing the shared connection also ends the reader, so this must wait until
                // reading is complete.
                closeconnection();
            }
            // Removes the terminator added after the last row: "(1) A\r(2) B\r" becomes "(1)
            // A\r(2) B", and "A, B, " becomes "A, B". The separator is removed by its full length.
            if (temp.Length > 1)
            {
                if (newline)
                    temp = temp.Substring(0, temp.Length - 1);   // remove last newline character "\r"
                else
                    temp = temp.Substring(0, temp.Length - separator.Length);
            }
            return temp;
        }
        /// <summary>
        /// Calls the stored procedure sp_name with typed parameters under ReadCommitted. Each key
        /// in hsh is a parameter name, and the same key in hshType must hold its SqlDbType.
        /// </summary>
        public int UpdateDB(HybridDictionary hsh, HybridDictionary hshType, string sp_name, out string s)
        {
            Logging.Logger.Profile(sp_name);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            if (connstr == string.Empty)
            {
                connstr = DBConnStrings.GetConnStr();
            }
            conn.ConnectionString = connstr;
            conn.Open();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 30000;
            cmd.CommandText = sp_name;
            SqlTransaction transaction = conn.BeginTransaction(IsolationLevel.ReadCommitted);
            cmd.Transaction = transaction;

            try
            {
                foreach (System.Collections.DictionaryEntry de in hsh)
                {
                    if (de.Value != null)
                    {
                        // A key missing from hshType gives null here, and unboxing null to
                        // SqlDbType throws. That happens inside the try, so it rolls back and
                        // returns -1.
                        cmd.Parameters.Add(de.Key.ToString(), (SqlDbType)hshType[de.Key.ToString()]);
                        cmd.Parameters[de.Key.ToString()].Value = de.Value;
                    }
                    else
                    {
                        cmd.Parameters.Add(de.Key.ToString(), (SqlDbType)hshType[de.Key.ToString()]);
                        // A null value is sent as DBNull.Value, which SQL Server receives as NULL.
                        cmd.Parameters[de.Key.ToString()].Value = DBNull.Value;
                    }
                }
                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                Logging.Logger.Profile(result);
                return result;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                transaction.Rollback();
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }
        /// <summary>
        /// Like the typed stored-procedure UpdateDB, but without type information.
        /// </summary>
        public int UpdateDB(HybridDictionary hsh, string sp_name, out string s)
        {
            Logging.Logger.Profile(sp_name);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            if (connstr == string.Empty)
            {
                connstr = DBConnStrings.GetConnStr();
            }
            conn.ConnectionString = connstr;
            conn.Open();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 30000;
            cmd.CommandText = sp_name;
            SqlTransaction transaction = conn.BeginTransaction(IsolationLevel.ReadCommitted);
            cmd.Transaction = transaction;

            try
            {
                foreach (System.Collections.DictionaryEntry de in hsh)
                {
                    // Every non-null value is converted with ToString. AddWithValue then sends it
                    // as a string, and the procedure's declared parameter types take over from
                    // there.
                    if (de.Value != null)
                        cmd.Parameters.AddWithValue(de.Key.ToString(), de.Value.ToString());
                    else
                        cmd.Parameters.AddWithValue(de.Key.ToString(), DBNull.Value);
                }
                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                Logging.Logger.Profile(result);
                return result;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                transaction.Rollback();
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// Runs the statement with no transaction, unlike UpdateDB. Statements that SQL Server
        /// refuses inside a user transaction can go through here. Failures still come back as -1
        /// with s set.
        /// </summary>
        public int Backup(string strsql, out string s)
        {
            Logging.Logger.Profile(strsql);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            if (connstr == string.Empty)
            {
                connstr = DBConnStrings.GetConnStr();
            }
            conn.ConnectionString = connstr;
            cmd.Connection = conn;
            cmd.CommandText = strsql;
            cmd.CommandTimeout = 30000;
            conn.Open();
            try
            {
                int result = cmd.ExecuteNonQuery();
                Logging.Logger.Profile(result);
                return result;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// Calls stored procedure sp_name and returns its output parameter values in outHsh, which
        /// is changed in place and also returned.
        /// </summary>
        public HybridDictionary output(HybridDictionary hsh, HybridDictionary outHsh, string sp_name, out string s)
        {
            Logging.Logger.Profile(sp_name);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            if (connstr == string.Empty)
            {
                connstr = DBConnStrings.GetConnStr();
            }
            conn.ConnectionString = connstr;
            conn.Open();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 30000;
            cmd.CommandText = sp_name;
            SqlTransaction transaction = conn.BeginTransaction(IsolationLevel.Serializable);
            cmd.Transaction = transaction;

            try
            {
                // Only the keys of outHsh are used. Each becomes an Int output parameter, and the
                // values it holds on entry are ignored.
                foreach (System.Collections.DictionaryEntry de in outHsh)
                {
                    cmd.Parameters.Add(de.Key.ToString(), SqlDbType.Int);
                    cmd.Parameters[de.Key.ToString()].Direction = ParameterDirection.Output;

                }
                // Input values are sent as strings, and null becomes DBNull.Value, as in the
                // untyped UpdateDB.
                foreach (System.Collections.DictionaryEntry de in hsh)
                {
                    if (de.Value != null)
                        cmd.Parameters.AddWithValue(de.Key.ToString(), de.Value.ToString());
                    else
                        cmd.Parameters.AddWithValue(de.Key.ToString(), DBNull.Value);
                }
                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                Logging.Logger.Profile(result);
                // The dictionary is rebuilt from the command's output parameters. {"@newId": 0} on
                // entry can come back as {"@newId": 42}. On failure it is returned untouched, with
                // s set.
                outHsh.Clear();
                for (int i = 0; i < cmd.Parameters.Count; i++)
                {
                    if (cmd.Parameters[i].Direction == ParameterDirection.Output)
                        outHsh[cmd.Parameters[i].ParameterName] = cmd.Parameters[i].Value;
                }
                return outHsh;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                transaction.Rollback();
                return outHsh;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }
        /// <summary>
        /// Like the other output overload, but input parameters are typed from hshType, and two
        /// keys of hsh are left out of the call.
        /// </summary>
        public HybridDictionary output(HybridDictionary hsh, HybridDictionary hshType, HybridDictionary outHsh, string sp_name, out string s)
        {
            Logging.Logger.Profile(sp_name);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            if (connstr == string.Empty)
            {
                connstr = DBConnStrings.GetConnStr();
            }
            conn.ConnectionString = connstr;
            conn.Open();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 30000;
            cmd.CommandText = sp_name;
            SqlTransaction transaction = conn.BeginTransaction(IsolationLevel.Serializable);
            cmd.Transaction = transaction;

            try
            {
                foreach (System.Collections.DictionaryEntry de in outHsh)
                {
                    cmd.Parameters.Add(de.Key.ToString(), SqlDbType.Int);
                    cmd.Parameters[de.Key.ToString()].Direction = ParameterDirection.Output;

                }
                foreach (System.Collections.DictionaryEntry de in hsh)
                {
                    // The casts to object make this a reference comparison. A key is skipped only
                    // when it is the very string instance of the literal, such as another literal,
                    // since literals are interned. A key built at run time with the same text is
                    // still sent.
                    if (de.Key != (object)"iCompanyId" && de.Key != (object)"iUserId")
                    {
                        if (de.Value != null)
                        {
                            cmd.Parameters.Add(de.Key.ToString(), (SqlDbType)hshType[de.Key.ToString()]);
                            cmd.Parameters[de.Key.ToString()].Value = de.Value;
                        }
                        else
                        {
                            cmd.Parameters.Add(de.Key.ToString(), (SqlDbType)hshType[de.Key.ToString()]);
                            cmd.Parameters[de.Key.ToString()].Value = DBNull.Value;
                        }
                    }

                }
                int result = cmd.ExecuteNonQuery();
                transaction.Commit();
                Logging.Logger.Profile(result);
                outHsh.Clear();
                for (int i = 0; i < cmd.Parameters.Count; i++)
                {
                    if (cmd.Parameters[i].Direction == ParameterDirection.Output)
                        outHsh[cmd.Parameters[i].ParameterName] = cmd.Parameters[i].Value;
                }
                return outHsh;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                transaction.Rollback();
                return outHsh;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }
        /// <summary>
        /// Returns the first column of the first row, or null when there are no rows. A database
        /// NULL comes back as DBNull.Value. Uses the shared sqlconn and closes it in finally.
        /// </summary>
        public object GetExecuteScalar(string strsql, out string s)
        {
            Logging.Logger.Profile(strsql);
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            try
            {
                if (connstr == string.Empty)
                {
                    connstr = DBConnStrings.GetConnStr();

                }
                sqlconn.ConnectionString = connstr;
                sqlconn.Open();
                cmd.Connection = sqlconn;
                cmd.CommandText = strsql;   // Store the string to commandtext for the command object
                cmd.CommandTimeout = 30000;
                object tmp = cmd.ExecuteScalar();
                // Logs 1 when a value came back, otherwise -99.
                Logging.Logger.Profile(tmp != null ? 1 : -99);
                return tmp;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                return null;
            }
            finally
            {
                if (sqlconn.State == ConnectionState.Open)
                    sqlconn.Close();
            }
        }

        /// <summary>
        /// The tmp argument is never read. It only sets this overload apart from the one returning
        /// object.
        /// </summary>
        public string GetExecuteScalar(string strsql, string tmp, out string s)
        {
            Logging.Logger.Profile(strsql);
            SqlCommand cmd = new SqlCommand();
            s = string.Empty;
            try
            {
                if (connstr == string.Empty)
                {
                    connstr = DBConnStrings.GetConnStr();
                }
                sqlconn.ConnectionString = connstr;
                sqlconn.Open();
                cmd.Connection = sqlconn;
                cmd.CommandText = strsql;   // Store the string to commandtext for the command object
                cmd.CommandTimeout = 30000;
                object obj = cmd.ExecuteScalar();
                Logging.Logger.Profile(obj != null ? 1 : -99);
                // Gives string.Empty when there are no rows and null on error, so callers can tell
                // the two cases apart.
                if (obj != null)
                    return obj.ToString();
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                return null;
            }
            finally
            {
                if (sqlconn.State == ConnectionState.Open)
                    sqlconn.Close();
            }
        }
        /// <summary>
        /// Returns true when the query returns at least one row, and false when it returns none or
        /// fails. parameters are name/value pairs, as in ExecuteDataReader.
        /// </summary>
        public bool checkloginexist(string strsql, out string s, params object[] parameters)
        {
            s = string.Empty;
            SqlDataReader reader = ExecuteDataReader(strsql, out s, parameters);

            try
            {
                if (reader.HasRows)
                {
                    // closeconnection also ends the reader. Calling it again in finally does no
                    // harm, because closing a closed connection does nothing.
                    closeconnection();
                    return true;
                }
                else
                {
                    closeconnection();
                    return false;
                }
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
            }
            finally
            {
                closeconnection();
            }
            return false;
        }
        /// <summary>
        /// Builds the next identifier after the largest one the query returns. Column 0 of each row
        /// must be prefix followed by digits.
        /// </summary>
        public string getuniqueid(string strsql, string prefix)
        {
            string error = string.Empty;
            DataTable dt = ExecuteDataTable(strsql, out error);

            int max = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string reference = dt.Rows[i][0].ToString();
                // The prefix is cut off by length and the rest is parsed. "EMP007" with prefix
                // "EMP" gives 7. A value that is not numeric throws FormatException to the caller,
                // and if the query failed, dt is null and the loop throws.
                int referencenum = Convert.ToInt32(reference.Substring(prefix.Length, reference.Length - prefix.Length));
                if (max < referencenum)
                    max = referencenum;
            }
            // For "EMP007" and "EMP012", max is 12, giving 13. An empty result gives 1.
            int referenceid = max + 1;
            string uniquenum = string.Empty;
            if (prefix != string.Empty)
            {
                // Pads to three digits: 1 becomes "EMP001", 13 becomes "EMP013" and 100 becomes
                // "EMP100". From 1000 on, the number is written in full, as in "EMP1000".
                if (referenceid < 10)
                {
                    uniquenum = prefix + "00" + referenceid;
                    return uniquenum;
                }
                else if (referenceid >= 10 & referenceid < 100)
                {
                    uniquenum = prefix + "0" + referenceid;
                    return uniquenum;
                }
                else if (referenceid >= 100)
                {
                    uniquenum = prefix + referenceid;
                    return uniquenum;
                }
            }
            else
            {
                // With no prefix there is no padding, so 13 becomes "13".
                uniquenum = referenceid.ToString();
            }
            return uniquenum;
        }

        // change '
        //AND ' can stoarge into database
        public void maintainDataIntegrity(params TextBox[] txt)
        {
            // Each box's text is changed in place. Calling this twice doubles the quotes again, so
            // "O'Neil" becomes "O''Neil" and then "O''''Neil".
            for (int i = 0; i < txt.Length; i++)
            {
                txt[i].Text = txt[i].Text.Replace("'", "''");
            }
        }


        /// <summary>
        /// Reverses a three-part date around its first and last separator: "25-12-2023" becomes
        /// "2023-12-25", and "25/12/2023" becomes "2023/12/25". A hyphen is checked before a slash,
        /// and input with neither gives an empty string.
        /// </summary>
        public static string FormatDateYyMmDd(string dmy)
        {
            string dmy_mmddyy_format = string.Empty;
            if (dmy.IndexOf("-") > -1)
            {
                // The middle part lies between the first and last separator. With only one
                // separator its length works out to -1, and Substring throws.
                dmy_mmddyy_format = dmy.Substring(dmy.LastIndexOf("-") + 1) + "-" + dmy.Substring(dmy.IndexOf("-") + 1, dmy.LastIndexOf("-") - dmy.IndexOf("-") - 1) + "-" + dmy.Substring(0, dmy.IndexOf("-")); ;
            }
            else if (dmy.IndexOf("/") > -1)
            {
                dmy_mmddyy_format = dmy.Substring(dmy.LastIndexOf("/") + 1) + "/" + dmy.Substring(dmy.IndexOf("/") + 1, dmy.LastIndexOf("/") - dmy.IndexOf("/") - 1) + "/" + dmy.Substring(0, dmy.IndexOf("/")); ;
            }
            return dmy_mmddyy_format;
        }

        /// <summary>
        /// The same reversal as FormatDateYyMmDd, but the output always uses slashes: "25-12-2023"
        /// becomes "2023/12/25".
        /// </summary>
        public static string FormatDateYyMmDdSeparated(string dmy)
        {
            string dmy_mmddyy_format = string.Empty;
            if (dmy.IndexOf("-") > -1)
            {
                dmy_mmddyy_format = dmy.Substring(dmy.LastIndexOf("-") + 1) + "/" + dmy.Substring(dmy.IndexOf("-") + 1, dmy.LastIndexOf("-") - dmy.IndexOf("-") - 1) + "/" + dmy.Substring(0, dmy.IndexOf("-")); ;
            }
            else if (dmy.IndexOf("/") > -1)
            {
                dmy_mmddyy_format = dmy.Substring(dmy.LastIndexOf("/") + 1) + "/" + dmy.Substring(dmy.IndexOf("/") + 1, dmy.LastIndexOf("/") - dmy.IndexOf("/") - 1) + "/" + dmy.Substring(0, dmy.IndexOf("/")); ;
            }
            return dmy_mmddyy_format;
        }

        /// <summary>
        /// Swaps the first two parts and keeps the last: "25-12-2023" becomes "12-25-2023" and
        /// "25/12/2023" becomes "12/25/2023". Like the others, it needs two separators.
        /// </summary>
        public static string FormatDateMmDdYy(string dmy)
        {
            string dmy_mmddyy_format = string.Empty;
            if (dmy.IndexOf("-") > -1)
            {
                dmy_mmddyy_format = dmy.Substring(dmy.IndexOf("-") + 1, dmy.LastIndexOf("-") - dmy.IndexOf("-") - 1) + "-" + dmy.Substring(0, dmy.IndexOf("-")) + "-" + dmy.Substring(dmy.LastIndexOf("-") + 1);
            }
            else if (dmy.IndexOf("/") > -1)
            {
                dmy_mmddyy_format = dmy.Substring(dmy.IndexOf("/") + 1, dmy.LastIndexOf("/") - dmy.IndexOf("/") - 1) + "/" + dmy.Substring(0, dmy.IndexOf("/")) + "/" + dmy.Substring(dmy.LastIndexOf("/") + 1);
            }
            return dmy_mmddyy_format;
        }


        // Function to Query and store into Final Datasource (Original Codes)
        public DataSet ExecuteTimeLogDataSet(string strsql, out string s, string db)
        {
            // The same flow as ExecuteDataSet, but against the time-log database named by db. It
            // uses a 300-second timeout and leaves constraint checking on.
            Logging.Logger.Profile(strsql);
            SqlConnection conn = new SqlConnection();
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da;
            DataSet ds = new DataSet();
            s = string.Empty;
            try
            {
                conn.ConnectionString = DBConnStrings.GetTimeLogConnStr(db);
                conn.Open();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strsql;   // Store the string to commandtext for the command object
                cmd.CommandTimeout = 300;   // Time for timelogs
                da = new SqlDataAdapter(cmd);
                da.Fill(ds);
                if (ds != null)
                {
                    Logging.Logger.Profile(ds.Tables.Count);
                }
                else
                {
                    Logging.Logger.Profile(-99);
                }
                return ds;
            }
            catch (Exception ex)
            {
                Logging.Logger.Profile(ex);
                s = ex.Message.ToString();
                return null;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }
        /// <summary>
        /// Closes the shared sqlconn, which also ends any reader returned by ExecuteDataReader.
        /// Call it once the reader has been read to the end.
        /// </summary>
        public void closeconnection()
        {
            if (sqlconn.State != ConnectionState.Closed || sqlconn.State != ConnectionState.Broken)
            {
                sqlconn.Close();
            }
        }
    }
}
