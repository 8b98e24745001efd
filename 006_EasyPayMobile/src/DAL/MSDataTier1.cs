/*
 * Runs SQL text and stored procedures against SQL Server through ADO.NET and reports most failures
 * as the exception message in the out parameter s instead of throwing; the update methods are the
 * exception, since they open the connection and start the transaction before their try block.
 * ExecuteDataReader, both GetExecuteScalar overloads and closeconnection share the conSQL field,
 * while the DataSet, DataTable, FillDataset and update methods each open and close a local
 * connection of their own. Every write method runs inside a transaction, commits on success, and
 * rolls back and returns -1 on failure. A reader from ExecuteDataReader leaves the shared
 * connection open, so closeconnection must run before that connection is opened again, as
 * GetCsvResult does.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Specialized;
namespace DAL
{
    public class MSDataTier1
    {
        public string Err;
        /// <summary>
        /// Connection shared by ExecuteDataReader, both GetExecuteScalar overloads, closeconnection
        /// and the finalizer; the other methods declare a local conSQL that hides this field.
        /// </summary>
        SqlConnection conSQL = new SqlConnection();
        /// <summary>
        /// Default connection string, used unless the string constructor replaces it; each method
        /// copies it into its connection just before opening.
        /// </summary>
        private string ConnString = "server=203.0.113.10\\Sql2012dbserver;database=dbeasypay_sydavik;uid=sa;pwd=<password>";
        public MSDataTier1()
        {
        }
        /// <summary>
        /// Replaces the default connection string for every later call on this instance.
        /// </summary>
        public MSDataTier1(string cString) { ConnString = cString; }
        /// <summary>
        /// Closes the shared connection when the instance is collected, so a connection left open
        /// by ExecuteDataReader is closed at the latest then.
        /// </summary>
        ~MSDataTier1()
        {
            if (this.conSQL.State != ConnectionState.Closed || this.conSQL.State != ConnectionState.Broken)
            {
                this.conSQL.Close();
            }
        }
        /// <summary>
        /// Data Reader Object
        /// 
        /// </summary>
        /// <param name="strsql">Query String</param>
        /// <returns>Data Reader Object</returns>
        public SqlDataReader ExecuteDataReader(string strsql, out string s)
        {
            SqlCommand scommand = new SqlCommand();
            s = "";
            try
            {
                if (ConnString == "") { ConnString = ""; }
                conSQL.ConnectionString = ConnString;
                // Opens the shared connection and leaves it open, because the returned reader
                // needs it; if an earlier reader still holds it open, Open throws and the method
                // returns null with the message in s.
                conSQL.Open();
                scommand.Connection = conSQL;
                // CommandTimeout is in seconds, so 30000 allows about eight and a third hours
                // before the command is cancelled.
                scommand.CommandTimeout = 30000;
                scommand.CommandType = CommandType.Text;
                scommand.CommandText = strsql;
                return scommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                // Null signals failure, so callers must test for null before reading; s holds the
                // reason.
                return null;
            }
        }
        /// <summary>
        /// Data Set Object
        /// 
        /// </summary>
        /// <param name="strsql">Query String</param>
        /// <returns>Data Set Object</returns>
        public DataSet ExecuteDataSet(string strsql, out string s)
        {
            // The local connection hides the shared field, so this method neither depends on nor
            // disturbs a reader open on the instance.
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            SqlDataAdapter adapter;
            DataSet dataset = new DataSet();
            s = "";
            try
            {
                if (ConnString == "") { ConnString = ""; }
                conSQL.ConnectionString = ConnString;
                conSQL.Open();

                scommand.Connection = conSQL;
                scommand.CommandType = CommandType.Text;
                scommand.CommandText = strsql;
                // 300000 seconds, ten times the limit that most other methods here use.
                scommand.CommandTimeout = 300000;
                adapter = new SqlDataAdapter(scommand);
                dataset.EnforceConstraints = false;
                // Each result set of the batch becomes its own table, named Table, Table1, Table2
                // and so on in order.
                adapter.Fill(dataset);
                return dataset;
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                // Returns null on failure; the finally block still closes the connection.
                return null;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }

        public DataTable ExecuteDataTable(string strsql, out string s)
        {
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            SqlDataAdapter adapter;
            DataTable dataTable = new DataTable();
            s = "";
            try
            {
                if (ConnString == "") { ConnString = ""; }
                conSQL.ConnectionString = ConnString;
                conSQL.Open();

                scommand.Connection = conSQL;
                scommand.CommandType = CommandType.Text;
                scommand.CommandText = strsql;
                scommand.CommandTimeout = 30000;
                adapter = new SqlDataAdapter(scommand);
                // Fill into a DataTable loads only the first result set of the batch.
                adapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                // Null on failure with the message in s; a query with no rows still returns a
                // table with its columns.
                return null;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }

        /// <summary>
        /// FIll the Dataset
        /// </summary>
        /// <param name="dataset">DataSet Instance</param>
        /// <param name="strsql">Query String</param>
        /// <param name="DataSetTables">Name of the Tables in the Dataset</param>
        public void FillDataset(DataSet dataset, string strsql, out string s, params string[] DataSetTables)
        {
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            s = "";
            try
            {
                if (ConnString == "") { ConnString = ""; }
                conSQL.ConnectionString = ConnString;
                conSQL.Open();
                scommand.Connection = conSQL;
                scommand.CommandType = CommandType.Text;
                scommand.CommandText = strsql;
                scommand.CommandTimeout = 30000;
                SqlDataAdapter adapter = new SqlDataAdapter(scommand);
                //Add the mapping names
                for (int counter = 0; counter < DataSetTables.Length; counter++)
                {
                    // Maps the adapter's default source names to the caller's names by position:
                    // for names ("Emp", "Dept") the first result set, Table, fills Emp and the
                    // second, Table1, fills Dept; result sets beyond the given names keep their
                    // default names.
                    adapter.TableMappings.Add("Table" + (counter == 0 ? "" : counter.ToString()), DataSetTables[counter]);
                }
                adapter.Fill(dataset);
            }
            catch (Exception ex)
            {
                // The method returns nothing, so s is the only sign of failure.
                s = ex.Message.ToString();
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }

        /// <summary>
        /// To insert, update or delete.
        /// </summary>
        /// <param name="strsql">Query String</param>
        /// <returns>Number of rows affected, -1 on failure</returns>
        public int UpdateDB(string strsql, out string s)
        {
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            SqlTransaction trans;
            s = "";
            if (ConnString == "") { ConnString = ""; }
            conSQL.ConnectionString = ConnString;
            scommand.Connection = conSQL;
            scommand.CommandText = strsql;
            scommand.CommandTimeout = 30000;
            int returnvalue;
            // Open and BeginTransaction run before the try block, so a connection failure throws
            // to the caller instead of returning -1.
            conSQL.Open();
            // Serializable isolation keeps range locks on what the statement reads until the
            // commit.
            trans = conSQL.BeginTransaction(IsolationLevel.Serializable);
            scommand.Transaction = trans;

            try
            {
                // The count is the number of rows changed by insert, update or delete; it is -1
                // when the statement changes none that way or row counts are turned off, so
                // callers must also check s to tell that result from failure.
                returnvalue = scommand.ExecuteNonQuery();
                trans.Commit();
                return returnvalue;
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                // Rollback undoes any partial work of the batch before -1 is returned.
                trans.Rollback();
                if (trans.Connection != null)
                {
                    if (trans.Connection.State != ConnectionState.Closed || trans.Connection.State != ConnectionState.Broken)
                    {
                        trans.Connection.Close();
                    }
                }

                return -1;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }
        /// <summary>
        /// Works like the two-argument overload, but with a 300-second command timeout instead of
        /// 30000.
        /// </summary>
        public int UpdateDB(string strsql, out string s, string db)
        {
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            SqlTransaction trans;
            s = "";
            if (ConnString == "") { ConnString = ""; }
            conSQL.ConnectionString = ConnString;
            scommand.Connection = conSQL;
            scommand.CommandText = strsql;
            scommand.CommandTimeout = 300;
            int returnvalue;
            conSQL.Open();
            trans = conSQL.BeginTransaction(IsolationLevel.Serializable);
            scommand.Transaction = trans;

            try
            {
                returnvalue = scommand.ExecuteNonQuery();
                trans.Commit();
                return returnvalue;
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                trans.Rollback();
                if (trans.Connection != null)
                {
                    if (trans.Connection.State != ConnectionState.Closed || trans.Connection.State != ConnectionState.Broken)
                    {
                        trans.Connection.Close();
                    }
                }

                return -1;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }

        public int ParamaterizedUpdateDB(string strsql, out string s, DataTable dt, string colParameterName, string colValueName)
        {
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            SqlTransaction trans;
            s = "";
            if (ConnString == "") { ConnString = ""; }
            conSQL.ConnectionString = ConnString;
            scommand.Connection = conSQL;
            scommand.CommandText = strsql;
            scommand.CommandTimeout = 30000;
            int returnvalue;
            conSQL.Open();
            trans = conSQL.BeginTransaction(IsolationLevel.Serializable);
            scommand.Transaction = trans;

            try
            {
                // Builds one parameter per DataTable row, taking the name from column
                // colParameterName and the value from colValueName; a row ("@id", 5) binds @id to
                // 5, and a table with no rows binds nothing.
                for (int counter = 0; counter < dt.Rows.Count; counter++)
                {
                    // Parameters are added inside the try block, so a missing column, or a
                    // duplicate name that fails at execution, is rolled back and reported as -1
                    // with the message in s.
                    scommand.Parameters.AddWithValue(Convert.ToString(dt.Rows[counter][colParameterName]), dt.Rows[counter][colValueName]);
                }

                returnvalue = scommand.ExecuteNonQuery();
                trans.Commit();
                return returnvalue;
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                trans.Rollback();
                if (trans.Connection != null)
                {
                    if (trans.Connection.State != ConnectionState.Closed || trans.Connection.State != ConnectionState.Broken)
                    {
                        trans.Connection.Close();
                    }
                }

                return -1;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }

        public int ParamaterizedUpdateDB(string strsql, out string s, params object[] parameters)
        {
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            SqlTransaction trans;
            s = "";
            if (ConnString == "") { ConnString = ""; }
            conSQL.ConnectionString = ConnString;
            scommand.Connection = conSQL;
            scommand.CommandText = strsql;
            scommand.CommandTimeout = 30000;
            int returnvalue;
            conSQL.Open();
            trans = conSQL.BeginTransaction(IsolationLevel.Serializable);
            scommand.Transaction = trans;

            try
            {
                int j = 0;
                // Reads the arguments as name, value pairs: ("@a", 1, "@b", "x") gives two
                // parameters; with five elements, 5 / 2 = 2 pairs are bound and the last element
                // is ignored.
                for (int counter = 0; counter < parameters.Length / 2; counter++)
                {
                    // j walks the array two at a time while counter counts pairs; names pass
                    // through Convert.ToString, so a null name becomes an empty string.
                    scommand.Parameters.AddWithValue(Convert.ToString(parameters[j]), parameters[j + 1]);
                    j += 2;
                }

                returnvalue = scommand.ExecuteNonQuery();
                trans.Commit();
                return returnvalue;
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                trans.Rollback();
                if (trans.Connection != null)
                {
                    if (trans.Connection.State != ConnectionState.Closed || trans.Connection.State != ConnectionState.Broken)
                    {
                        trans.Connection.Close();
                    }
                }

                return -1;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }

        public string GetCsvResult(string strsql, bool newline, bool numbering, string separator, out string s)
        {
            string msg = "";
            s = "";
            int i = 0;
            // Reads through the shared connection, and any error from ExecuteDataReader lands in
            // s; when it returns null, the HasRows call throws, the exception is swallowed and the
            // result is an empty string.
            SqlDataReader sdr = this.ExecuteDataReader(strsql, out s);
            try
            {
                if (sdr.HasRows)
                {
                    // Only the first column of each row is used, and i counts rows from 1 for the
                    // numbering prefix.
                    while (sdr.Read())
                    {
                        i++;
                        if (newline)
                        {
                            if (numbering)
                            {
                                // With rows A and B and both numbering and newline on, the text
                                // becomes "(1) A\n(2) B\n" before the trailing newline is cut.
                                msg = msg + "(" + i.ToString() + ") " + sdr[0].ToString() + "\n";
                            }
                            else
                            {
                                msg = msg + sdr[0].ToString() + "\n";
                            }
                        }
                        else
                        {
                            if (numbering)
                            {
                                msg = msg + "(" + i.ToString() + ") " + sdr[0].ToString() + separator;
                            }
                            else
                            {
                                msg = msg + sdr[0].ToString() + separator;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
            finally
            {
                // Closing the shared connection also ends the reader, and it must happen before
                // the next reader or scalar call on this instance.
                this.closeconnection();
            }
            if (msg.Length > 1)
            {
                if (newline)
                {
                    msg = msg.Substring(0, msg.Length - 1); ;
                }
                else
                {
                    // Removes the one trailing separator: with separator ", " and rows A and B,
                    // "A, B, " becomes "A, B".
                    msg = msg.Substring(0, msg.Length - separator.Length);
                }
            }
            return msg;
        }


        /// <summary>
        /// To insert, update, delete, using Hybrid Dictionary
        /// </summary>
        /// <param name="hsh">Parameter Hash Table</param>
        /// <param name="hshType">Parameter Hash Table for Type</param>
        /// <param name="sp_name">Name of the Stored Procedure</param>
        /// <returns>Number of rows affected, -1 on failure</returns>
        public int UpdateDB(HybridDictionary hsh, HybridDictionary hshType, string sp_name, out string s)
        {
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            SqlTransaction trans;
            s = "";
            if (ConnString == "") { ConnString = ""; }
            conSQL.ConnectionString = ConnString;
            conSQL.Open();
            scommand.Connection = conSQL;
            scommand.CommandType = CommandType.StoredProcedure;
            scommand.CommandTimeout = 30000;
            scommand.CommandText = sp_name;
            int intReturnVal;
            // Uses read-committed isolation, unlike the serializable level of the text-command
            // methods.
            trans = conSQL.BeginTransaction(IsolationLevel.ReadCommitted);
            scommand.Transaction = trans;
            try
            {
                // Every dictionary key becomes a stored-procedure parameter whose SqlDbType is
                // looked up in hshType under the same key, and a null value is sent as DBNull; a
                // key missing from hshType makes the cast throw, which rolls back and returns -1.
                foreach (DictionaryEntry de in hsh)
                {
                    if (de.Value != null)
                    {
                        scommand.Parameters.Add(de.Key.ToString(), (SqlDbType)hshType[de.Key.ToString()]);
                        scommand.Parameters[de.Key.ToString()].Value = de.Value;
                    }
                    else
                    {
                        scommand.Parameters.Add(de.Key.ToString(), (SqlDbType)hshType[de.Key.ToString()]);
                        scommand.Parameters[de.Key.ToString()].Value = DBNull.Value;
                    }
                }

                intReturnVal = scommand.ExecuteNonQuery();
                trans.Commit();
                return intReturnVal;
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                trans.Rollback();
                return -1;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }



        /// <summary>
        /// To insert, update, delete, using Hybrid Dictionary
        /// </summary>
        /// <param name="hsh">Parameter Hash Table</param>
        /// <param name="sp_name">Name of the Stored Procedure</param>
        /// <returns>Number of rows affected, -1 on failure</returns>
        public int UpdateDB(HybridDictionary hsh, string sp_name, out string s)
        {
            SqlConnection conSQL = new SqlConnection();
            SqlCommand scommand = new SqlCommand();
            SqlTransaction trans;
            s = "";
            if (ConnString == "") { ConnString = ""; }
            conSQL.ConnectionString = ConnString;
            conSQL.Open();
            scommand.Connection = conSQL;
            scommand.CommandType = CommandType.StoredProcedure;
            scommand.CommandTimeout = 30000;
            scommand.CommandText = sp_name;
            int intReturnVal;
            trans = conSQL.BeginTransaction(IsolationLevel.ReadCommitted);
            scommand.Transaction = trans;
            try
            {
                // Each non-null value is sent as its ToString text, so every parameter goes as
                // NVarChar and SQL Server converts it to the procedure's declared type; a null
                // value is sent as DBNull.
                foreach (DictionaryEntry de in hsh)
                {
                    if (de.Value != null)
                    {
                        scommand.Parameters.AddWithValue(de.Key.ToString(), de.Value.ToString());
                    }
                    else
                    {
                        scommand.Parameters.AddWithValue(de.Key.ToString(), DBNull.Value);
                    }
                }

                intReturnVal = scommand.ExecuteNonQuery();
                trans.Commit();
                return intReturnVal;
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                trans.Rollback();
                return -1;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }
        /// <summary>
        /// To return a single value, using Execution Scalar
        /// </summary>
        /// <param name="strsql">Dynamic sql Query</param>
        /// <returns>The scalar value, null on failure</returns>
        public object GetExecuteScalar(string strsql, out string s)
        {
            SqlCommand scc = new SqlCommand();
            s = "";
            try
            {
                if (ConnString == "") { ConnString = ""; }
                conSQL.ConnectionString = (ConnString);
                // Uses the shared connection but closes it in finally, so Open fails and null is
                // returned while a reader still holds that connection.
                conSQL.Open();
                scc.Connection = conSQL;
                scc.CommandText = strsql;
                scc.CommandTimeout = 30000;
                // ExecuteScalar gives the first column of the first row, null when there are no
                // rows and DBNull.Value when that cell is NULL; null is also the failure result,
                // so check s.
                return scc.ExecuteScalar();
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                return null;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }
        /// <summary>
        /// To return a single value, using Execution Scalar
        /// </summary>
        /// <param name="strsql">Dynamic sql Query</param>
        /// <returns>The scalar value as text, empty if none, null on failure</returns>
        public string GetExecuteScalar(string strsql, string tmp, out string s)
        {

            SqlCommand scc = new SqlCommand();
            s = "";
            try
            {
                if (ConnString == "") { ConnString = ""; }
                conSQL.ConnectionString = (ConnString);
                conSQL.Open();
                scc.Connection = conSQL;
                scc.CommandText = strsql;
                scc.CommandTimeout = 30000;
                Object ox = scc.ExecuteScalar();
                // No rows give "", and so does a NULL cell, because DBNull.Value.ToString() is
                // empty; null is left to mean failure.
                if (ox != null)
                {
                    return ox.ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                s = ex.Message.ToString();
                return null;
            }
            finally
            {
                if (conSQL.State == ConnectionState.Open)
                    conSQL.Close();
            }
        }

        /// <summary>
        /// Closes the shared connection that ExecuteDataReader leaves open; GetCsvResult calls it
        /// after reading, and every other caller of ExecuteDataReader needs to as well. Closing an
        /// already closed connection does nothing.
        /// </summary>
        public void closeconnection()
        {
            if (this.conSQL.State != ConnectionState.Closed || this.conSQL.State != ConnectionState.Broken)
            {
                this.conSQL.Close();
            }
        }

    }
}
