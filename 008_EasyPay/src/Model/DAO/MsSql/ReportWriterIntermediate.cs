/*
 * Runs report-writer data access for a company, dispatching each call on an operation code read
 * from a HybridDictionary argument. Each IDao method compares the value stored under one shared
 * dictionary key with a set of resolved strings, then builds SQL text from StringTable fragments,
 * dictionary values and Users.CompanyID. It runs that text through one MSDataTier instance or
 * hands the call to UDFReportWriterStore. GetStringData returns its SQL without running it. Any
 * argument that is not a HybridDictionary, or a code that matches no branch, gets null, 0 or an
 * empty string.
 */
#region Using directives
#pragma warning disable -- DAO TEMPLATE

using System;
using System.Data;
using System.Data.Sql;
using System.Collections.Specialized;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

#region References

using Conversion;
using EasyPay.Model.DAO;
using DAL;

#endregion

#pragma warning restore -- DAO TEMPLATE
#endregion



namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, not through a ReportWriterIntermediate variable.
    /// </summary>
    public class ReportWriterIntermediate : BaseDao, IDao
    {
        #region DECLARATIONS

        /// <summary>
        /// Created with the instance and used by every method that runs SQL, so the calls made on
        /// one DAO object share the same data-tier object.
        /// </summary>
        private MSDataTier objms = new MSDataTier();

        #endregion

        #region K'TORS & D'TORS

        public ReportWriterIntermediate()
        {
        }

        #endregion

        #region MEMBERS

        #region CHECK

        /// <summary>
        /// Doubles each single quote so a text value can sit inside a quoted SQL literal. For
        /// example, it's becomes it''s, and null becomes an empty string. Integers and doubles are
        /// appended without this step because they come from typed conversions.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #endregion
        
        #region CREATE

        /// <summary>
        /// Returns a DataSet either from a built query batch or from UDFReportWriterStore, based on
        /// the operation code. It returns null when nothing matches.
        /// </summary>
        DataSet
            IDao.SelectDataSet(object _object, out string errormessage)
        {

            errormessage = string.Empty;
            string sql = string.Empty;
            
            #region HYBRID DICTIONARY INPUT

            // The type test comes before the cast. Any other argument type skips every branch and
            // falls through to null.
            if (_object is HybridDictionary)
            {
                HybridDictionary hdic = (HybridDictionary)_object;

                // The same key is read again in each else-if. Only the first matching code runs,
                // so the order of these comparisons decides which branch wins.
                if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858631))
                {

                    int objectname = ValueConverter.Int(hdic[StringTable.ResolveString(143181333)]);

                    // The integer from the dictionary is spliced into two separate fragments.
                    // Three statements are then joined and run as a single batch.
                    sql = StringTable.ResolveString(144858648) + objectname + StringTable.ResolveString(143290841);

                    sql += StringTable.ResolveString(144858847) + objectname + StringTable.ResolveString(143290841);

                    // The last fragment ends with the company id, so the batch is limited to the
                    // current user's company.
                    sql += StringTable.ResolveString(144858781) + Users.CompanyID;

                    return objms.ExecuteDataSet(sql, out errormessage);

                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858441))
                {

                    // This branch passes the whole dictionary to the store, and no SQL is built
                    // here.
                    return UDFReportWriterStore.CreateDataStore(hdic);
                    
                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858406))
                {

                    // No dictionary values are used. The store's result is returned as it is.
                    return UDFReportWriterStore.GetDataStore();
                    
                }
            }

            #endregion

            // This is reached for non-dictionary input or an unmatched code. errormessage stays
            // empty, so callers cannot tell this case from an empty result by the message alone.
            return null;
        }

        #endregion

        #region READ

        /// <summary>
        /// Works like SelectDataSet but returns a single DataTable. Three of its branches query
        /// through objms, and the other two read from UDFReportWriterStore.
        /// </summary>
        DataTable
            IDao.SelectData(object _object, out string errormessage)
        {
            errormessage = string.Empty;

            #region HYBRID DICTIONARY INPUT

            if (_object is HybridDictionary)
            {
                HybridDictionary hdic = (HybridDictionary)_object;

                // Both of the first two codes lead to the same GetReportDataStore call, so either
                // code gives the same table.
                if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858368))
                {
                    return UDFReportWriterStore.GetReportDataStore();
                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858396))
                {
                    return UDFReportWriterStore.GetReportDataStore();
                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858600))
                {
                    // The numeric id from the dictionary is converted to an int before it is
                    // appended. The query text therefore holds a bare number.
                    string sql = StringTable.ResolveString(144858573) +
                                 ValueConverter.Int(hdic[StringTable.ResolveString(143181333)]);

                    return objms.ExecuteDataTable(sql, out errormessage);

                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858554))
                {
                    // This query is scoped only by the current company id, with no value taken
                    // from the dictionary.
                    string sql = StringTable.ResolveString(144858518) + Users.CompanyID +
                                 StringTable.ResolveString(143290841);

                    return objms.ExecuteDataTable(sql, out errormessage);
                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858367))
                {
                    // It starts with the same opening fragment as the first SelectDataSet query,
                    // but it reads its id from a different dictionary key and adds a company
                    // filter.
                    string sql = StringTable.ResolveString(144858648) + 
                        ValueConverter.Int(hdic[StringTable.ResolveString(144854979)]) 
                        + StringTable.ResolveString(143142616) + Users.CompanyID + 
                        StringTable.ResolveString(143290841);

                    return objms.ExecuteDataTable(sql, out errormessage);
                }
            }

            #endregion

            // Returned for non-dictionary input or an unmatched code.
            return null;
        }
        #endregion

        #region UPDATE

        /// <summary>
        /// Returns the result of objms.UpdateDB for a matched code. It returns 1 when the
        /// field-list branch has nothing to save and 0 otherwise.
        /// </summary>
        int 
            IDao.UpdateData(object _object, out string errormessage)
        {
            errormessage = string.Empty;

            string sql = string.Empty;

            #region HYBRID DICTIONARY INPUT

            if (_object is HybridDictionary)
            {
                HybridDictionary hdic = (HybridDictionary)_object;

                if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858314))
                {
                    // The command text is taken straight from a dictionary entry and run without
                    // any change.
                    sql += ValueConverter.Str(hdic[StringTable.ResolveString(143282900)]);
                    return objms.UpdateDB(sql, out errormessage);
                } 
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858275))
                {
                    // Five fragments are joined into one batch, and the company id appears in two
                    // of them. Changing the order of the fragments changes the statement sequence
                    // sent in the single UpdateDB call.
                    sql = StringTable.ResolveString(144858301) + Users.CompanyID + StringTable.ResolveString(143290841);
                    sql += StringTable.ResolveString(143118521);
                    sql += StringTable.ResolveString(144536679);
                    sql += StringTable.ResolveString(144857950) + Users.CompanyID + StringTable.ResolveString(143141830);
                    sql += StringTable.ResolveString(143553543);

                    return objms.UpdateDB(sql, out errormessage);
                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144858040))
                {
                    // Builds one statement from many dictionary entries. Text values go through
                    // EscapeSql, and ints and doubles are appended as converted numbers, so the
                    // fragment order must match the column order the fragments expect.
                    sql = StringTable.ResolveString(144858009) +
                          EscapeSql(ValueConverter.Str(hdic[StringTable.ResolveString(144857634)])) +
                          StringTable.ResolveString(144857651) +
                          ValueConverter.Int(hdic[StringTable.ResolveString(144857614)]) +
                          StringTable.ResolveString(144857624) +
                          ValueConverter.Dbl(hdic[StringTable.ResolveString(144857845)]) +
                          StringTable.ResolveString(144857796) +
                          ValueConverter.Dbl(hdic[StringTable.ResolveString(144857811)]);

                    sql += StringTable.ResolveString(144857773) +
                           ValueConverter.Dbl(hdic[StringTable.ResolveString(144857790)]) +
                           StringTable.ResolveString(144857742) +
                           ValueConverter.Dbl(hdic[StringTable.ResolveString(144857444)]) +
                           StringTable.ResolveString(144857457) +
                           ValueConverter.Dbl(hdic[StringTable.ResolveString(144857411)]);

                    sql += StringTable.ResolveString(144857427) +
                           EscapeSql(ValueConverter.Str(hdic[StringTable.ResolveString(144857396)])) +
                           StringTable.ResolveString(144857350) +
                           EscapeSql(ValueConverter.Str(hdic[StringTable.ResolveString(144857374)])) +
                           StringTable.ResolveString(144857578) +
                           EscapeSql(ValueConverter.Str(hdic[StringTable.ResolveString(144857549)])) +
                           StringTable.ResolveString(144857561) +
                           EscapeSql(ValueConverter.Str(hdic[StringTable.ResolveString(144857520)])) +
                           StringTable.ResolveString(144857480) +
                           ValueConverter.Int(hdic[StringTable.ResolveString(144857498)]) +
                           StringTable.ResolveString(144857195) +
                           ValueConverter.Int(hdic[StringTable.ResolveString(144857211)]);

                    // The final fragment adds the record id, so the statement applies to the row
                    // with that id.
                    sql += StringTable.ResolveString(144858984) +
                           ValueConverter.Int(hdic[StringTable.ResolveString(143181333)]);
                    
                    return objms.UpdateDB(sql, out errormessage);
                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144857161))
                {
                    // Expects a comma-separated list, for example "4,9" gives two items. An empty
                    // string still gives one empty item, so the loop runs once with an empty
                    // value.
                    string[] recinograp = ValueConverter.Str(hdic[StringTable.ResolveString(143289703)]).Split(',');
                    string cmd = string.Empty;

                    // For each item, the same five-part block is built, with the item and the
                    // company id placed in it.
                    for (int ctr = 0; ctr < recinograp.Length; ctr++)
                    {
                        sql = StringTable.ResolveString(144857127) +
                              ValueConverter.Int(hdic[StringTable.ResolveString(144854979)]) +
                              StringTable.ResolveString(143142616) + Users.CompanyID +
                              StringTable.ResolveString(144857333) + EscapeSql(recinograp[ctr]) +
                              StringTable.ResolveString(143260871);
                        sql += StringTable.ResolveString(143118521);
                        sql += StringTable.ResolveString(144536679);
                        sql += StringTable.ResolveString(144857301) + Users.CompanyID +
                              StringTable.ResolveString(143288297) +
                              ValueConverter.Int(hdic[StringTable.ResolveString(144854979)]) +
                              StringTable.ResolveString(143282692) + EscapeSql(recinograp[ctr]) +
                              StringTable.ResolveString(143168244);
                        sql += StringTable.ResolveString(143553543);

                        // The blocks are appended to cmd rather than run one at a time. "4,9"
                        // produces two blocks that go to the database in one UpdateDB call.
                        cmd += sql;
                    }
                    // One call runs the whole batch, and its return value is what UpdateData
                    // returns.
                    return objms.UpdateDB(cmd, out errormessage);
                }
                else if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144844665))
                {
                    // Expects entries of the form a:b separated by commas. Each entry becomes its
                    // own statement, appended to sql.
                    string fieldlist = ValueConverter.Str(hdic[StringTable.ResolveString(144844631)]);

                    if (fieldlist != string.Empty)
                    {
                        // A trailing comma gives an empty last entry. For example, "x:1," splits
                        // into "x:1" and "".
                        string[] fields = fieldlist.Split(',');

                        for (int ctr = 0; ctr < fields.Length; ctr++)
                        {
                            // Empty entries are skipped, so repeated or trailing commas add no
                            // statement.
                            if (fields[ctr] != string.Empty)
                            {
                                // Each non-empty entry must contain a colon. The part after the
                                // colon is placed first in the statement and the part before it
                                // second.
                                string[] pair = fields[ctr].Split(':');

                                sql += StringTable.ResolveString(144844577) + EscapeSql(pair[1]) +
                                       StringTable.ResolveString(144859100) + EscapeSql(pair[0]) +
                                       StringTable.ResolveString(144844571) +
                                       ValueConverter.Int(hdic[StringTable.ResolveString(144854979)]) +
                                       StringTable.ResolveString(143142616) + Users.CompanyID +
                                       StringTable.ResolveString(143290841);
                            }
                        }
                    }
                    else
                    {
                        // An empty field list returns 1 without touching the database.
                        return 1;
                    }

                    // All the per-field statements run together in one call.
                    return objms.UpdateDB(sql, out errormessage);
                }
            }

            #endregion

            // Returned for non-dictionary input or an unmatched code.
            return 0;
        }


        #endregion

        #region DELETE

        #endregion

        #region SAVE new

        /// <summary>
        /// Builds SQL text and returns it without running it, so the caller decides when and where
        /// the statement is executed.
        /// </summary>
        string 
            IDao.GetStringData(object _object, out string errormessage)
        {

            errormessage = string.Empty;
            string sql = string.Empty;

            #region HYBRID DICTIONARY INPUT

            if (_object is HybridDictionary)
            {
                HybridDictionary hdic = (HybridDictionary)_object;

                if (ValueConverter.Str(hdic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144844796))
                {
                    // A flag value of exactly 1 picks the first ending fragment, and any other
                    // value picks the second. The two branches differ only in their last fragment.
                    if (ValueConverter.Int(hdic[StringTable.ResolveString(144844758)]) == 1)
                    {
                        sql = StringTable.ResolveString(144844713) +
                              ValueConverter.Int(hdic[StringTable.ResolveString(144844631)]) +
                              StringTable.ResolveString(144859100) +
                              EscapeSql(ValueConverter.Str(hdic[StringTable.ResolveString(144844386)])) +
                              StringTable.ResolveString(144844571) +
                              ValueConverter.Int(hdic[StringTable.ResolveString(143181333)]) +
                              StringTable.ResolveString(143142616) + Users.CompanyID +
                              StringTable.ResolveString(144844408);

                    }
                    else
                    {
                        sql = StringTable.ResolveString(144844713) +
                              ValueConverter.Int(hdic[StringTable.ResolveString(144844631)]) +
                              StringTable.ResolveString(144859100) +
                              EscapeSql(ValueConverter.Str(hdic[StringTable.ResolveString(144844386)])) +
                              StringTable.ResolveString(144844571) +
                              ValueConverter.Int(hdic[StringTable.ResolveString(143181333)]) +
                              StringTable.ResolveString(143142616) + Users.CompanyID +
                              StringTable.ResolveString(144844383);
                    }
                    
                    // This value is the SQL string itself, not a query result.
                    return sql;

                }
            }

            #endregion

            // Returned for non-dictionary input or an unmatched code. errormessage is also left
            // empty.
            return string.Empty;
        }

        #endregion
        #endregion
    }
}
