/*
 * Builds SQL text for a reimbursement step of salary processing and runs it through an MSDataTier
 * instance. Each IDao method reads a mode value from a HybridDictionary under one fixed key and
 * picks its query from that value. Queries are scoped by Users.CompanyID and by period values held
 * on SalaryData (BaseMonthID, DisplayMonthID, CalculationDate, SalaryPaymentID, EmpQuery), so
 * those values must be set before any call. UpdateData writes grid cells in batches, GetStringData
 * only returns SQL text for its caller to run, and SelectDataSet returns tables renamed so callers
 * can look them up by name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.Collections.Specialized;

using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, not through this class type.
    /// </summary>
    public class SalaryProcess_Reimbursement : BaseDao, IDao
    {
        /// <summary>
        /// One instance per object, shared by every method below for all queries and updates.
        /// </summary>
        MSDataTier dt = new MSDataTier();

        public SalaryProcess_Reimbursement()
        {
        }

        /// <summary>
        /// Returns one DataTable for either of two modes, both filtered by the current company. A
        /// non-dictionary argument or an unmatched mode returns null with str left empty.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string str)
        {
            str = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)obj;

                if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144795066))
                {
                    string query = StringTable.jj(144795038) + Users.CompanyID;

                    return dt.ExecuteDataTable(query, out str);
                }
                else if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144794875))
                {
                    string query = StringTable.jj(144794840) + Users.CompanyID;
                    // This mode appends a fixed tail after the company id, so the id ends up
                    // inside the query text rather than at its end.
                    query += StringTable.jj(144794186);

                    return dt.ExecuteDataTable(query, out str);
                }
            }

            return null;
        }

        /// <summary>
        /// Handles three modes: a batched write of a 2-D grid, execution of a caller-built
        /// StringBuilder, and one statement built from SalaryData. Returns the UpdateDB result, 1
        /// when the grid produced nothing to send, or 0 when no mode applies.
        /// </summary>
        int IDao.UpdateData(object obj, out string str)
        {
            str = string.Empty;

            StringBuilder sbQuery = new StringBuilder();

            if (obj is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)obj;

                if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144794331))
                {
                    // Grid layout per row: column 0 is the account id, column 1 an integer value,
                    // and columns 2 onward hold cells of the form "key|amount". The cast throws
                    // InvalidCastException if the entry holds anything other than string[,].
                    string[,] array = (string[,])param[StringTable.jj(143177181)];

                    {
                        for (int row = 0; row < array.GetLength(0); row++)
                        {
                            string AccountID = string.Empty;
                            AccountID = ValueConverter.StrDBSafe(array[row, 0]);
                            // EmpID is the same fixed string for every row; it is not read from
                            // the grid.
                            string EmpID = StringTable.jj(143289167);

                            // Starts at column 2 because columns 0 and 1 carry per-row values
                            // rather than cells.
                            for (int  col = 2; col < array.GetLength(1) ; col++)
                            {
                                // Null cells are skipped, so a row whose cells are all null adds
                                // no SQL.
                                if (array[row, col] != null)
                                {
                                    // Part 0 of the split is the key, escaped with StrDBSafe, and
                                    // part 1 is the amount, converted with Dbl. A cell with no '|'
                                    // splits into one element, and GetValue(1) then throws
                                    // IndexOutOfRangeException.
                                    sbQuery.Append(StringTable.jj(144794240) + ValueConverter.Dbl(array[row, col].Split('|').GetValue(1)) + StringTable.jj(144793930) + Users.CompanyID + StringTable.jj(144094488) + ValueConverter.Int(array[row, 1]) + StringTable.jj(143159978) + AccountID + StringTable.jj(144793878) + EmpID + StringTable.jj(144534461) + ValueConverter.StrDBSafe(array[row, col].Split('|').GetValue(0)) + StringTable.jj(145315715));
                                    sbQuery.Append(StringTable.jj(144535401) + SalaryData.BaseMonthID);
                                    sbQuery.Append(StringTable.jj(144651371));

                                    // Each non-null cell adds the same statements. This one
                                    // repeats BaseMonthID and CompanyID in its later fragments
                                    // besides the cell's own key, account, amount, EmpID and
                                    // column-1 value.
                                    sbQuery.Append(StringTable.jj(144794091) + Users.CompanyID + StringTable.jj(143288297) + SalaryData.BaseMonthID + StringTable.jj(143288297) + ValueConverter.StrDBSafe(array[row, col].Split('|').GetValue(0)) + StringTable.jj(143288297) + AccountID + StringTable.jj(143288297) + ValueConverter.Dbl(array[row, col].Split('|').GetValue(1)) + StringTable.jj(144793605) + EmpID + StringTable.jj(143288297) + ValueConverter.Int(array[row, 1]) + StringTable.jj(144793621) + SalaryData.BaseMonthID + StringTable.jj(144659101) + Users.CompanyID + StringTable.jj(144797555) + SalaryData.BaseMonthID + StringTable.jj(144659101) + Users.CompanyID + StringTable.jj(143290113));
                                    sbQuery.Append(StringTable.jj(144797464) + Users.CompanyID + StringTable.jj(144704975) + ValueConverter.StrDBSafe(array[row, col].Split('|').GetValue(0)) + StringTable.jj(143142210));
                                }
                            }

                            // The batch is sent whenever the row index is a multiple of 50. Row 0
                            // therefore goes out alone, then rows 1–50, 51–100, and so on. With
                            // 120 rows, sends happen after rows 0, 50 and 100, and the final call
                            // below sends rows 101–119.
                            if (sbQuery.ToString() != string.Empty && row % 50 == 0)
                            {
                                int result = dt.UpdateDB(sbQuery.ToString(), out str);
                                // Clears the builder after each send so statements already sent
                                // are not sent again with the next batch.
                                sbQuery.Length = 0;
                                // A non-empty str ends the loop and returns that batch's result.
                                // Batches sent earlier are not undone here.
                                if (!string.IsNullOrEmpty(str))
                                    return result;
                            }
                        }
                    }

                    // Sends whatever was built after the last multiple-of-50 row.
                    if (sbQuery.ToString() != string.Empty)
                    {
                        return dt.UpdateDB(sbQuery.ToString(), out str);
                    }
                    else
                    {
                        // Returned when nothing is left to send. For example, with 51 rows the
                        // last row (index 50) is flushed inside the loop, so this returns 1
                        // instead of that batch's UpdateDB result.
                        return 1;
                    }
                }
                else if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144797647))
                {
                    // The caller supplies a ready StringBuilder under its own key; it replaces the
                    // local builder and is sent as is.
                    sbQuery = (StringBuilder)param[StringTable.jj(143282900)];
                    return dt.UpdateDB(sbQuery.ToString(), out str);
                }
                else if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144706176))
                {
                    // One statement built only from SalaryData values, with EmpQuery spliced in as
                    // text.
                    sbQuery.Append(StringTable.jj(144797620) + SalaryData.CalculationDate + StringTable.jj(144706015) + SalaryData.SalaryPaymentID + StringTable.jj(144528316) + SalaryData.BaseMonthID + StringTable.jj(144527720) + SalaryData.DisplayMonthID + StringTable.jj(144797425) + SalaryData.EmpQuery + StringTable.jj(144705593));
                    return dt.UpdateDB(sbQuery.ToString(), out str);
                }
            }
            // Reached for a non-dictionary argument or an unmatched mode.
            return 0;
        }

        /// <summary>
        /// Has three modes; two rename their tables and one returns the DataSet with the names the
        /// data tier gave it. Returns null for a non-dictionary argument or an unmatched mode.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string str)
        {
            str = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)obj;

                if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144795066))
                {
                    string query = StringTable.jj(144797035);

                    // The optional flag entry is compared lowercased against two values. When it
                    // matches, a leading fragment is inserted here and a matching fragment later,
                    // under the same test. Every such pair below uses an identical test, so the
                    // two insertions always occur together or not at all.
                    if (param.Contains(StringTable.jj(144796987)))
                    {
                        if ((ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144796957)) || (ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144797155)))
                        {
                            query += StringTable.jj(144797169);
                        }
                    }

                    query = query + StringTable.jj(144797086) + Users.CompanyID;

                    if (param.Contains(StringTable.jj(144796987)))
                    {
                        if ((ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144796957)) || (ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144797155)))
                        {
                            query += StringTable.jj(144796675);
                        }
                    }

                    // The company id is spliced in three more times, once per following fragment.
                    query = query + StringTable.jj(144796909) + Users.CompanyID + StringTable.jj(144709198) + Users.CompanyID + StringTable.jj(144317477) + Users.CompanyID;

                    DataSet ds = dt.ExecuteDataSet(query, out str);

                    if (ds.Tables[0] != null)
                        ds.Tables[0].TableName = StringTable.jj(144796423);

                    // The second table is renamed only when the batch returned more than one
                    // table.
                    if (ds.Tables.Count > 1)
                        if (ds.Tables[1] != null)
                            ds.Tables[1].TableName = StringTable.jj(143380084);

                    return ds;
                }
                // Two statements, each filtered by company; the result keeps default table names.
                if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144796447))
                {
                    string query = StringTable.jj(144796665) + Users.CompanyID;
                    query = query + StringTable.jj(144051925) + Users.CompanyID;

                    return dt.ExecuteDataSet(query, out str);
                }

                // Builds one long batch whose result sets are renamed below by position, so the
                // order of statements fixes which table gets which name.
                if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144796251))
                {
                    string query = string.Empty;
                    string wQuery = string.Empty;

                    // wQuery adds a date and month filter only in Supplementary mode. Otherwise it
                    // stays empty and each place it is spliced in adds nothing.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Supplementary)
                    {
                        wQuery = StringTable.jj(144709167) + SalaryData.CalculationDate + StringTable.jj(144709149) + SalaryData.BaseMonthID + StringTable.jj(144527720) + SalaryData.DisplayMonthID;
                    }

                    // The integer entry chooses the head of the batch. A value of 0 uses a
                    // company-filtered head, 1 uses a head with the flag pairs, and any other
                    // value leaves query empty, so the batch starts at the next fixed fragments.
                    if (ValueConverter.Int(param[StringTable.jj(143147803)]) == 0)
                    {
                        query = StringTable.jj(144796166) + Users.CompanyID + StringTable.jj(143290841);
                    }
                    else if (ValueConverter.Int(param[StringTable.jj(143147803)]) == 1)
                    {
                        query = StringTable.jj(144795964);
                        query += StringTable.jj(144796057);

                        if (param.Contains(StringTable.jj(144796987)))
                        {
                            if ((ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144796957)) || (ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144797155)))
                            {
                                query += StringTable.jj(144797169);
                            }
                        }

                        query = query + StringTable.jj(144795783) + Users.CompanyID + StringTable.jj(143288242);
                        if (param.Contains(StringTable.jj(144796987)))
                        {
                            if ((ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144796957)) || (ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144797155)))
                            {
                                query += StringTable.jj(144796675);
                            }
                        }
                    }

                    query += StringTable.jj(144799528);
                    query += StringTable.jj(144799697);
                    query += StringTable.jj(144799453);
                    query += StringTable.jj(144799110);
                    // SalaryPaymentID is spliced here, and again in later statements of the same
                    // batch.
                    query = query + StringTable.jj(144749474) + SalaryData.SalaryPaymentID + StringTable.jj(144798870);



                    if (param.Contains(StringTable.jj(144796987)))
                    {
                        if ((ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144796957)) || (ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144797155)))
                        {
                            query += StringTable.jj(144797169);
                        }
                    }

                    // Combines company, DisplayMonthID, the optional wQuery filter and EmpQuery in
                    // one fragment; the flag pair below closes what the test above opened.
                    query = query + StringTable.jj(144709860) + Users.CompanyID + StringTable.jj(144219480) + Users.CompanyID + StringTable.jj(144527709) + SalaryData.DisplayMonthID + wQuery + StringTable.jj(144723577) + Users.CompanyID + StringTable.jj(145402280) + SalaryData.EmpQuery + StringTable.jj(143290360);

                    if (param.Contains(StringTable.jj(144796987)))
                    {
                        if ((ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144796957)) || (ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144797155)))
                        {
                            query += StringTable.jj(144796675);
                        }
                    }

                    query = query + StringTable.jj(144798513) + Users.CompanyID + StringTable.jj(144798407);
                    query = query + StringTable.jj(144798068) + Users.CompanyID + StringTable.jj(144798094);
                    query = query + StringTable.jj(144798068) + Users.CompanyID + StringTable.jj(144797724);
                    // This statement and the next share every fragment except the last; each uses
                    // BaseMonthVal three times and the company id three times.
                    query = query + StringTable.jj(144801646) + Users.CompanyID + StringTable.jj(144801701) + Users.CompanyID + StringTable.jj(144801336) + Users.CompanyID + StringTable.jj(144801456) + SalaryData.BaseMonthVal + StringTable.jj(143286483) + SalaryData.BaseMonthVal + StringTable.jj(144801091) + SalaryData.BaseMonthVal + StringTable.jj(144801078);
                    query = query + StringTable.jj(144801040) + Users.CompanyID + StringTable.jj(144801701) + Users.CompanyID + StringTable.jj(144801336) + Users.CompanyID + StringTable.jj(144801456) + SalaryData.BaseMonthVal + StringTable.jj(143286483) + SalaryData.BaseMonthVal + StringTable.jj(144801091) + SalaryData.BaseMonthVal + StringTable.jj(144800802);
                    query = query + StringTable.jj(144800827) + Users.CompanyID + StringTable.jj(144800933);
                    query = query + StringTable.jj(144800717) + SalaryData.SalaryPaymentID + StringTable.jj(144800291);

                    if (param.Contains(StringTable.jj(144796987)))
                    {
                        if ((ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144796957)) || (ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144797155)))
                        {
                            query += StringTable.jj(144797169);
                        }
                    }

                    query = query + StringTable.jj(144800095) + SalaryData.DisplayMonthID + wQuery + StringTable.jj(144331232) + Users.CompanyID + StringTable.jj(144219480) + Users.CompanyID + StringTable.jj(143057318) + Users.CompanyID + StringTable.jj(145402280) + SalaryData.EmpQuery + StringTable.jj(143290360);
                    if (param.Contains(StringTable.jj(144796987)))
                    {
                        if ((ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144796957)) || (ValueConverter.Str(param[StringTable.jj(144796987)]).ToLower() == StringTable.jj(144797155)))
                        {
                            query += StringTable.jj(144796675);
                        }
                    }

                    query = query + StringTable.jj(144800010) + SalaryData.SalaryPaymentID + StringTable.jj(144711010) + SalaryData.EmpQuery + StringTable.jj(144711074) + Users.CompanyID + StringTable.jj(144527709) + SalaryData.DisplayMonthID + wQuery + StringTable.jj(144799873) + Users.CompanyID + StringTable.jj(143290841);
                    // BaseMonthEndDate appears here and in the employee-filtered fragment two
                    // lines down.
                    query = query + StringTable.jj(144787317) + SalaryData.BaseMonthVal + StringTable.jj(144787332) + SalaryData.BaseMonthVal + StringTable.jj(145618825) + SalaryData.BaseMonthEndDate + StringTable.jj(144787054) + Users.CompanyID + StringTable.jj(143290841);
                    query = query + StringTable.jj(144787035) + Users.CompanyID + StringTable.jj(143290841);
                    query = query + StringTable.jj(144786814) + SalaryData.EmpQuery + StringTable.jj(144786750) + SalaryData.BaseMonthEndDate + StringTable.jj(143015930) + Users.CompanyID + StringTable.jj(144786704);
                    query = query + StringTable.jj(144786938) + Users.CompanyID;



                    // Runs the whole batch in one call; str receives the data tier's message text.
                    DataSet ds = dt.ExecuteDataSet(query, out str);

                    if (ds.Tables[0] != null)
                        ds.Tables[0].TableName = StringTable.jj(144786867);

                    // Once more than one table is returned, indexes 1 to 7 are all renamed.
                    // Indexes 4 to 7 are used without checks, so fewer than eight tables makes
                    // this throw IndexOutOfRangeException.
                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1] != null)
                            ds.Tables[1].TableName = StringTable.jj(144710828);

                        if (ds.Tables[2] != null)
                            ds.Tables[2].TableName = StringTable.jj(144710788);

                        if (ds.Tables[3] != null)
                            ds.Tables[3].TableName = StringTable.jj(143367236);

                        ds.Tables[4].TableName = StringTable.jj(144786824);

                        ds.Tables[5].TableName = StringTable.jj(144786847);


                        ds.Tables[6].TableName = StringTable.jj(143361955);

                        ds.Tables[7].TableName = StringTable.jj(143029052);
                        // Gives the eighth table a one-column primary key so callers can use
                        // Rows.Find on it. ADO.NET throws if that column already holds duplicate
                        // or null values.
                        ds.Tables[StringTable.jj(143029052)].PrimaryKey = new DataColumn[] { ds.Tables[StringTable.jj(143029052)].Columns[StringTable.jj(143285830)] };
                    }

                    return ds;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns SQL text without running it, so str is only ever set to empty here. Returns null
        /// for a non-dictionary argument or an unmatched mode.
        /// </summary>
        string IDao.GetStringData(object obj, out string str)
        {
            str = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)obj;

                if (SalaryData.ProcMode == Enums.ProcessMode.Supplementary)
                {
                    string suppPreviousValuesQuery = StringTable.jj(144709167) + SalaryData.CalculationDate + StringTable.jj(144709149) + SalaryData.BaseMonthID + StringTable.jj(144527720) + SalaryData.DisplayMonthID;
                }

                // The first mode returns a fixed string and reads nothing else from the
                // dictionary.
                if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144786539))
                {
                    return StringTable.jj(144786516);

                }
                else if (ValueConverter.Str(param[StringTable.jj(143289925)]) == StringTable.jj(144786462))
                {
                    // An amount of zero or less, for example 0 or -5, returns an empty string.
                    // Callers therefore get "" here, but null when the mode does not match.
                    if(ValueConverter.Dbl(param[StringTable.jj(144786685)]) <= 0)
                        return string.Empty;

                    // Text values from the dictionary are escaped with StrDBSafe before
                    // concatenation; numeric values go through Dbl or Int.
                    string query = StringTable.jj(144710422) + ValueConverter.StrDBSafe(param[StringTable.jj(143330664)]) + StringTable.jj(143287719);
                    query = query + StringTable.jj(144786643) + ValueConverter.StrDBSafe(param[StringTable.jj(144786294)]) + StringTable.jj(143287719);
                    query = query + StringTable.jj(144786253) + SalaryData.BaseMonthID + StringTable.jj(144659101) + Users.CompanyID + StringTable.jj(144797555) + SalaryData.BaseMonthID + StringTable.jj(144659101) + Users.CompanyID + StringTable.jj(143142210);
                    query = query + StringTable.jj(144786334);
                    query = query + StringTable.jj(144536679);
                    // The amount and the integer entry are each spliced in twice across this
                    // statement and the one built three lines down.
                    query = query + StringTable.jj(144785989) + ValueConverter.Dbl(param[StringTable.jj(144786685)]) + StringTable.jj(144785934) + ValueConverter.Int(param[StringTable.jj(143162467)]) + StringTable.jj(144063207) + Users.CompanyID;
                    query = query + StringTable.jj(144094488) + ValueConverter.Int(param[StringTable.jj(143162467)]) + StringTable.jj(144786127);
                    query = query + StringTable.jj(144651371);
                    query = query + StringTable.jj(144786106) + Users.CompanyID + StringTable.jj(144785869) + ValueConverter.Dbl(param[StringTable.jj(144786685)]) + StringTable.jj(144785827) + ValueConverter.Int(param[StringTable.jj(143162467)]) + StringTable.jj(144785853);
                    query = query + StringTable.jj(143553543);
                    return query;
                }
            }

            // Reached when the argument is not a HybridDictionary or neither mode matches.
            return null;
        }
    }
}
