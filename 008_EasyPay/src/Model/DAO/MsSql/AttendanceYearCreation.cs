/*
 * Builds SQL text by joining fixed pieces from StringTable with values from a HybridDictionary
 * argument and the signed-in Users.CompanyID, then runs it through the MSDataTier instance held by
 * each object. Every IDao method first checks that its argument is a HybridDictionary; any other
 * argument yields null, 0 or false. Inside, a selector entry is compared with StringTable text to
 * pick a branch. Reads go through ExecuteDataTable, ExecuteDataSet or GetCsvResult, writes through
 * UpdateDB, and existence checks through ExecuteDataTable or checkloginexist. The private helpers
 * Setorderby and FNGetSQLPayrollTableHD build the fragments that SelectObject and SelectDataSet
 * then extend.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model;
using System.Web;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao by branching inside each interface method on dictionary entries, not through
    /// separate methods. The members are implemented explicitly, so callers reach them only through
    /// an IDao reference.
    /// </summary>
    public class AttendanceYearCreation : BaseDao, IDao
    {
        /// <summary>
        /// Every method in this class sends its SQL through this one MSDataTier, so all calls made
        /// on the same instance share it.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
      
        public AttendanceYearCreation()
        {
            
        }
        #region IDao Members

        /// <summary>
        /// Returns either a DataTable or the GetCsvResult output for the same query, chosen by a
        /// format entry; the object return type lets both fit. The result is null when the argument
        /// is not a dictionary, when the mode entry does not match, or when the format entry
        /// matches neither value.
        /// </summary>
        object IDao.SelectObject(object obj, out string errmessage)
        {
            object returnObject = null;
            string strSQL = string.Empty;
            errmessage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)obj;
                string strString = string.Empty;
                // The order-by entry holds five apostrophe-separated parts, and apostrophes become
                // pipes so one Split handles both separators. For example "x'g'd'p'c" becomes
                // "x|g|d|p|c" and splits into five parts. Fewer than five parts make the index
                // reads below throw IndexOutOfRangeException, and a pipe already inside a part
                // shifts every later position.
                string orderbyarray = ValueConverter.Str(hdc[StringTable.ResolveString(143002724)]).Replace('\'', '|');
                var orderby = orderbyarray.Split('|');
                // Part 0 goes in as given between two fixed pieces. Parts 1 to 4 are passed to
                // Setorderby in that order, which adds the company id and wraps each part in its
                // own piece.
                strString = StringTable.ResolveString(142998057) + orderby[0] + StringTable.ResolveString(143290841);
                strString = strString + Setorderby(orderby[1], orderby[2], orderby[3], orderby[4]);

                // The condition text is kept apart from strString so that either of the two
                // statement heads chosen below can be placed in front of it.
                // QueryConstants.sqlPlus and condPlus are spliced between the fixed pieces.
                strSQL = StringTable.ResolveString(143385144) + QueryConstants.sqlPlus + StringTable.ResolveString(142998271) + QueryConstants.condPlus;

                // The id condition is added only for a positive id, so an entry that
                // ValueConverter.Int turns into 0 leaves it out. It must be appended before the
                // branches below copy strSQL into strString, or it would be lost.
                if (ValueConverter.Int(hdc[StringTable.ResolveString(142874085)]) > 0)
                {
                    strSQL = strSQL + StringTable.ResolveString(143084132) + ValueConverter.Int(hdc[StringTable.ResolveString(142874085)]) + StringTable.ResolveString(143288242);
                }
                
                // Only one mode value is handled here; any other mode falls through to the null
                // result.
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142714017))
                {
                    // The two format branches differ only in the head piece placed before strSQL
                    // and in the call that runs the text. The optional trailing text is handled
                    // the same way in both.
                    if (ValueConverter.Str(hdc[StringTable.ResolveString(143002815)]) == StringTable.ResolveString(143002754))
                    {
                        strString = strString + StringTable.ResolveString(142874018) + strSQL;
                        // The extra text is appended as given after a separator piece, and only
                        // when it is non-empty, so an empty entry leaves the query as it is.
                        if (ValueConverter.Str(hdc[StringTable.ResolveString(143334080)]).Length > 0)
                        {
                            strString = strString + StringTable.ResolveString(143286483) + ValueConverter.Str(hdc[StringTable.ResolveString(143334080)]);
                        }
                        // errmessage is filled by MSDataTier through the out parameter.
                        return (dataTier.ExecuteDataTable(strString, out errmessage));
                    }
                    else if (ValueConverter.Str(hdc[StringTable.ResolveString(143002815)]) == StringTable.ResolveString(142873763))
                    {
                        strString = strString + StringTable.ResolveString(142873782) + strSQL;
                        if (ValueConverter.Str(hdc[StringTable.ResolveString(143334080)]).Length > 0)
                        {
                            strString = strString + StringTable.ResolveString(143286483) + ValueConverter.Str(hdc[StringTable.ResolveString(143334080)]);
                        }
                        // GetCsvResult gets two false flags and a separator piece from
                        // StringTable. InsertData places the same piece between concatenated
                        // values.
                        return (dataTier.GetCsvResult(strString, false, false, StringTable.ResolveString(143288297), out errmessage));
                    }
                }

            }

            return returnObject;
        }

        /// <summary>
        /// Runs one query per dictionary argument and returns its DataTable. The query comes from
        /// the first mode value that matches, tested in order. The last test reads a different
        /// selector entry, so it is reached only when the usual mode entry matched none of the
        /// earlier values. A non-dictionary argument returns null without a database call.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errmessage)
        {
            errmessage = string.Empty;
            string SQLString = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)obj;
                // The first two modes differ only in their fixed pieces and take no value from the
                // dictionary, only the signed-in company id.
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142997551))
                {
                    SQLString = StringTable.ResolveString(142997512) + Users.CompanyID + StringTable.ResolveString(142985075);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142984965))
                {
                    SQLString = StringTable.ResolveString(142984978) + Users.CompanyID + StringTable.ResolveString(142985128);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142985097))
                {
                    // Every numeric entry here passes through ValueConverter.Int, so only the
                    // digits of an int are concatenated into these queries.
                    SQLString = StringTable.ResolveString(142984802) + ValueConverter.Int(hdc[StringTable.ResolveString(142984908)]) + StringTable.ResolveString(142984878);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142984857))
                {
                    // This mode ends with the id value itself, with no closing piece after it.
                    SQLString = StringTable.ResolveString(142984564) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142984502))
                {
                    SQLString = StringTable.ResolveString(142984457) + Users.CompanyID + StringTable.ResolveString(142984623) + ValueConverter.Int(hdc[StringTable.ResolveString(143262361)]) + StringTable.ResolveString(142984878);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142984593))
                {
                    SQLString = StringTable.ResolveString(142984300) + ValueConverter.Int(hdc[StringTable.ResolveString(142984048)]) + StringTable.ResolveString(142984009);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(142983475))
                {
                    // The head is built from the same three pieces as the head in InsertData's
                    // first mode, company id then record id, so changing one of those pieces
                    // changes both queries.
                    SQLString = StringTable.ResolveString(142983446) + Users.CompanyID + StringTable.ResolveString(142983272) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]) + StringTable.ResolveString(143290841);
                    string filter = ValueConverter.Str(hdc[StringTable.ResolveString(142983218)]);
                    // A non-empty filter is wrapped between two pieces and appended as given; an
                    // empty one adds nothing.
                    if (filter.Length > 0)
                    {
                        SQLString = SQLString + StringTable.ResolveString(142983177) + filter + StringTable.ResolveString(142987071);
                    }
                }
                return dataTier.ExecuteDataTable(SQLString, out errmessage);
            }
            return null;
        }

        /// <summary>
        /// Returns a DataSet whose tables are renamed by position so callers can look them up by
        /// name. Three modes share a head from FNGetSQLPayrollTableHD and differ in the statements
        /// appended after it. A fourth mode, tested on a different selector entry, runs its own
        /// query and returns the DataSet without renaming. A non-dictionary argument or an
        /// unmatched mode returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string errmessage)
        {
            errmessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)obj;

                if (ValueConverter.Str(hdc[StringTable.ResolveString(143276405)]) == StringTable.ResolveString(143266477))
                {
                    // The two ids are passed as _CompanyID and then _RecordID.
                    // FNGetSQLPayrollTableHD also adds Users.CompanyID itself, so the head depends
                    // on both this entry and the signed-in company.
                    string SQLString = FNGetSQLPayrollTableHD(ValueConverter.Int(hdc[StringTable.ResolveString(143262361)]), ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]));

                    // Four statements follow the head. Each is built from a fixed piece, sqlPlus,
                    // a condition piece, condPlus and the same entry value inserted as text, and
                    // the second and fourth use the same condition piece. The order in which they
                    // are joined fixes the order of the result tables renamed below.
                    SQLString = SQLString + StringTable.ResolveString(142987205) + QueryConstants.sqlPlus + StringTable.ResolveString(142986507) + QueryConstants.condPlus
                                + StringTable.ResolveString(143086571) + ValueConverter.Str(hdc[StringTable.ResolveString(143262019)])
                                + StringTable.ResolveString(142986051) + QueryConstants.sqlPlus + StringTable.ResolveString(142985804) + QueryConstants.condPlus
                                + StringTable.ResolveString(143086571) + ValueConverter.Str(hdc[StringTable.ResolveString(143262019)])
                                + StringTable.ResolveString(142985607) + QueryConstants.sqlPlus + StringTable.ResolveString(142989216) + QueryConstants.condPlus
                                + StringTable.ResolveString(143086571) + ValueConverter.Str(hdc[StringTable.ResolveString(143262019)])
                                + StringTable.ResolveString(142988548) + QueryConstants.sqlPlus + StringTable.ResolveString(142985804) + QueryConstants.condPlus
                                + StringTable.ResolveString(143086571) + ValueConverter.Str(hdc[StringTable.ResolveString(143262019)])
                                + StringTable.ResolveString(142988198);
                    DataSet ds = (dataTier.ExecuteDataSet(SQLString, out errmessage));

                    // Table 0 is renamed first on its own. Positions 1 to 6 are handled only when
                    // more than one table came back, so a one-table result keeps just the first
                    // name.
                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = StringTable.ResolveString(143267089);
                    }
                    if (ds.Tables.Count > 1)
                    {

                        // Each position from 1 to 6 gets a fixed name. Where the code finds the
                        // slot null, it adds an empty table with that name to the end of the
                        // collection.
                        if (ds.Tables[1] != null)
                        {
                            ds.Tables[1].TableName = StringTable.ResolveString(143267308);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267308));
                        }
                        if (ds.Tables[2] != null)
                        {
                            ds.Tables[2].TableName = StringTable.ResolveString(143267326);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267326));
                        }
                        if (ds.Tables[3] != null)
                        {
                            ds.Tables[3].TableName = StringTable.ResolveString(143267280);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267280));
                        }
                        if (ds.Tables[4] != null)
                        {
                            ds.Tables[4].TableName = StringTable.ResolveString(143267242);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267242));
                        }
                        if (ds.Tables[5] != null)
                        {
                            ds.Tables[5].TableName = StringTable.ResolveString(143266934);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143266934));
                        }
                        if (ds.Tables[6] != null)
                        {
                            ds.Tables[6].TableName = StringTable.ResolveString(143267222);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267222));
                        }
                    }
                    return ds;
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143276405)]) == StringTable.ResolveString(143276518))
                {
                    // Same head as the first mode. The statements after it are assembled partly
                    // from the reusable parts defined next.
                    string SQLString = FNGetSQLPayrollTableHD(ValueConverter.Int(hdc[StringTable.ResolveString(143262361)]), ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]));
                    // repeatHead, repeatFilter and repeatTail are shared by four similar
                    // statements appended below. Only the piece between repeatHead and
                    // repeatFilter and the piece between repeatFilter and repeatTail change from
                    // one statement to the next. repeatFilter holds the same entry value that the
                    // three statements before it use.
                    string repeatHead = StringTable.ResolveString(142987833);
                    string repeatFilter = StringTable.ResolveString(142987983) + QueryConstants.sqlPlus + StringTable.ResolveString(142987359) + QueryConstants.condPlus
                                          + StringTable.ResolveString(143086571) + ValueConverter.Str(hdc[StringTable.ResolveString(143262019)])
                                          + StringTable.ResolveString(142991244);
                    string repeatTail = StringTable.ResolveString(142990924);
                    string finalTail = StringTable.ResolveString(142990882);

                    // Three statements shaped like those of the first mode come first, and each
                    // ends with its own closing piece.
                    SQLString = SQLString + StringTable.ResolveString(142990848) + QueryConstants.sqlPlus + StringTable.ResolveString(142989868) + QueryConstants.condPlus
                                + StringTable.ResolveString(143086571) + ValueConverter.Str(hdc[StringTable.ResolveString(143262019)])
                                + StringTable.ResolveString(142989725) + QueryConstants.sqlPlus + StringTable.ResolveString(142987359) + QueryConstants.condPlus
                                + StringTable.ResolveString(143086571) + ValueConverter.Str(hdc[StringTable.ResolveString(143262019)])
                                + StringTable.ResolveString(142976748) + QueryConstants.sqlPlus + StringTable.ResolveString(142987359) + QueryConstants.condPlus
                                + StringTable.ResolveString(143086571) + ValueConverter.Str(hdc[StringTable.ResolveString(143262019)])
                                + StringTable.ResolveString(142976031);
                    SQLString += StringTable.ResolveString(142975824);
                    // First of the four repeated statements. The first three are each followed by
                    // repeatTail and a shared separator piece, while the fourth ends with
                    // repeatTail and then finalTail.
                    SQLString = SQLString + repeatHead + StringTable.ResolveString(142975800);
                    SQLString += repeatFilter;
                    SQLString += StringTable.ResolveString(142975771);
                    SQLString += repeatTail;
                    SQLString += StringTable.ResolveString(143073165);
                    SQLString = SQLString + repeatHead + StringTable.ResolveString(142975903);
                    SQLString += repeatFilter;
                    SQLString += StringTable.ResolveString(142975613);
                    SQLString += repeatTail;
                    SQLString += StringTable.ResolveString(143073165);
                    SQLString = SQLString + repeatHead + StringTable.ResolveString(142975686);
                    SQLString += repeatFilter;
                    SQLString += StringTable.ResolveString(142975707);
                    SQLString += repeatTail;
                    SQLString += StringTable.ResolveString(143073165);
                    SQLString = SQLString + repeatHead + StringTable.ResolveString(142975280);
                    SQLString += repeatFilter;
                    SQLString += StringTable.ResolveString(142975240);
                    SQLString += repeatTail;
                    // finalTail and one more piece close the text, and only after them is the
                    // company id appended, so Users.CompanyID is the last value in the whole
                    // batch.
                    SQLString = SQLString + finalTail + StringTable.ResolveString(143279983);
                    SQLString = SQLString + StringTable.ResolveString(142975095) + Users.CompanyID;

                    DataSet ds = (dataTier.ExecuteDataSet(SQLString, out errmessage));

                    // Eight names cover positions 0 to 7, again with positions 1 onward handled
                    // only when more than one table came back.
                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = StringTable.ResolveString(143267089);
                    }
                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1] != null)
                        {
                            ds.Tables[1].TableName = StringTable.ResolveString(143267308);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267308));
                        }
                        // Positions 2 and 3 here get the names that the first mode gives to
                        // positions 3 and 4, so a name shared by both modes can label a table at a
                        // different position in each mode.
                        if (ds.Tables[2] != null)
                        {
                            ds.Tables[2].TableName = StringTable.ResolveString(143267280);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267280));
                        }
                        if (ds.Tables[3] != null)
                        {
                            ds.Tables[3].TableName = StringTable.ResolveString(143267242);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267242));
                        }
                        if (ds.Tables[4] != null)
                        {
                            // Positions 4 to 7 get names that the first mode never uses.
                            ds.Tables[4].TableName = StringTable.ResolveString(143266070);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143266070));
                        }
                        if (ds.Tables[5] != null)
                        {
                            ds.Tables[5].TableName = StringTable.ResolveString(143266285);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143266285));
                        }
                        if (ds.Tables[6] != null)
                        {
                            ds.Tables[6].TableName = StringTable.ResolveString(143266245);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143266245));
                        }
                        if (ds.Tables[7] != null)
                        {
                            ds.Tables[7].TableName = StringTable.ResolveString(143266259);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143266259));
                        }
                    }
                    return ds;
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143276405)]) == StringTable.ResolveString(143268643))
                {
                    // The shortest mode: the head plus one statement that uses sqlPlus and
                    // condPlus but no dictionary value, with names only for positions 0 and 1.
                    string SQLString = FNGetSQLPayrollTableHD(ValueConverter.Int(hdc[StringTable.ResolveString(143262361)]), ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]));

                    SQLString = SQLString + StringTable.ResolveString(142975157) + QueryConstants.sqlPlus + StringTable.ResolveString(142978482) + QueryConstants.condPlus + StringTable.ResolveString(142978018);
                    DataSet ds = (dataTier.ExecuteDataSet(SQLString, out errmessage));

                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = StringTable.ResolveString(143267089);
                    }
                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1] != null)
                        {
                            ds.Tables[1].TableName = StringTable.ResolveString(143267308);
                        }
                        else
                        {
                            ds.Tables.Add(StringTable.ResolveString(143267308));
                        }
                    }
                    return ds;
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142977558))
                {
                    // This mode skips the shared head. One query holds the entry text and the
                    // company id, and its DataSet is returned without renaming.
                    string SQLString = String.Empty;
                    SQLString = SQLString + StringTable.ResolveString(142977783) + ValueConverter.Str(hdc[StringTable.ResolveString(142977486)])
                                + StringTable.ResolveString(142977499) + Users.CompanyID + StringTable.ResolveString(142977411);
                    return dataTier.ExecuteDataSet(SQLString, out errmessage);
                }

            }
            return null;
        }
        
        /// <summary>
        /// Each mode builds one batch of statement text and runs it in a single UpdateDB call,
        /// returning UpdateDB's integer result. Three modes take their rows from a DataTable in the
        /// dictionary; the other two take every value straight from dictionary entries. A
        /// non-dictionary argument or an unmatched mode returns 0 without a database call.
        /// </summary>
        int IDao.InsertData(object obj, out string errmessage)
        {
            errmessage = string.Empty;
            
            if (obj is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)obj;

                if (ValueConverter.Str(hdc[StringTable.ResolveString(143276405)]) == StringTable.ResolveString(143276518))
                {
                    // The head matches the last SelectData mode: company id, then record id.
                    string strSQL = StringTable.ResolveString(142983446) + Users.CompanyID + StringTable.ResolveString(142983272) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]) + StringTable.ResolveString(143290841);
                    // dtNEW must be present under its key, because a null entry makes the Columns
                    // check below throw NullReferenceException. existing may be null, but then no
                    // row statements are produced at all.
                    DataTable dtNEW = (DataTable)hdc[StringTable.ResolveString(143289952)];
                    string filter = ValueConverter.Str(hdc[StringTable.ResolveString(142983218)]);
                    DataTable existing = (DataTable)hdc[StringTable.ResolveString(142977095)];
                    // With a filter, extra pieces come before the row statements. One is added
                    // when the boolean entry reads false, another when existing already holds
                    // rows, and then the filter text is placed as given between two pieces.
                    if (filter.Length > 0)
                    {
                        strSQL += StringTable.ResolveString(142977119);
                        if (!ValueConverter.Bool(hdc[StringTable.ResolveString(142977180)]))
                        {
                            strSQL += StringTable.ResolveString(142980981);
                        }
                        if (existing != null && existing.Rows.Count > 0)
                        {
                            strSQL += StringTable.ResolveString(142980953);
                        }
                        strSQL = strSQL + StringTable.ResolveString(143000270) + filter + StringTable.ResolveString(143290360);
                        strSQL += StringTable.ResolveString(142980870);
                    }
                    // Checked once before the loop. When dtNEW has this column, each generated
                    // statement names one more column and appends that row's value at the end, so
                    // the column list and the value list grow together.
                    bool hasExtraColumn = dtNEW.Columns.Contains(StringTable.ResolveString(143276447));
                    foreach (DataRow dr in dtNEW.Rows)
                    {
                        DataRow[] matchedRows = null;
                        // A row counts as new when no row in existing has the same two integer
                        // values; the Select expression joins them with fixed pieces. Example: if
                        // existing holds a row with 12 and 4, an incoming row with 12 and 4 is
                        // skipped, while one with 12 and 5 passes this test.
                        if (existing != null)
                        {
                            matchedRows = existing.Select(StringTable.ResolveString(143266326) + ValueConverter.Int(dr[StringTable.ResolveString(143276475)])
                                                          + StringTable.ResolveString(143159978) + ValueConverter.Int(dr[StringTable.ResolveString(143276369)]));
                        }
                        // Three conditions must all hold: existing was supplied, it holds no
                        // match, and the Dbl column is above zero. When existing is null,
                        // matchedRows stays null, so only the head and filter part are run. A row
                        // whose Dbl value is 0 or negative is never written.
                        if (matchedRows != null && matchedRows.Length == 0 && ValueConverter.Dbl(dr[StringTable.ResolveString(143276523)]) > 0d)
                        {
                            // The values follow this order: the integer column read second in the
                            // Select, the one read first, the Dbl value, two more integer columns,
                            // then the optional extra column. The extra column's name and its
                            // value both depend on hasExtraColumn.
                            strSQL = strSQL + StringTable.ResolveString(142981099)
                                     + (hasExtraColumn ? StringTable.ResolveString(142980652) : string.Empty)
                                     + StringTable.ResolveString(142980667) + ValueConverter.Int(dr[StringTable.ResolveString(143276369)])
                                     + StringTable.ResolveString(142953744) + ValueConverter.Int(dr[StringTable.ResolveString(143276475)])
                                     + StringTable.ResolveString(142953973) + ValueConverter.Dbl(dr[StringTable.ResolveString(143276523)])
                                     + StringTable.ResolveString(143288297) + ValueConverter.Int(dr[StringTable.ResolveString(143276323)])
                                     + StringTable.ResolveString(143288297) + ValueConverter.Int(dr[StringTable.ResolveString(143276455)])
                                     + (hasExtraColumn ? StringTable.ResolveString(143288297) + ValueConverter.Int(dr[StringTable.ResolveString(143276447)]) : string.Empty)
                                     + StringTable.ResolveString(143141830);
                        }
                    }
                    // The head, the filter part and one statement per qualifying row run together
                    // in one call.
                    return dataTier.UpdateDB(strSQL, out errmessage);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143276405)]) == StringTable.ResolveString(143266477))
                {
                    // This mode has its own head and writes every row of dtNEW. It makes no
                    // comparison with existing rows and no check on the Dbl value.
                    string strSQL = StringTable.ResolveString(142980808) + Users.CompanyID + StringTable.ResolveString(142980412) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]) + StringTable.ResolveString(143290841);
                    DataTable dtNEW = (DataTable)hdc[StringTable.ResolveString(143289952)];
                    string filter = ValueConverter.Str(hdc[StringTable.ResolveString(142983218)]);
                    // The filter is closed with the same piece that ends each row statement below.
                    if (filter.Length > 0)
                    {
                        strSQL = strSQL + StringTable.ResolveString(142980519) + filter + StringTable.ResolveString(143141830);
                    }
                    foreach (DataRow dr in dtNEW.Rows)
                    {
                        // The text column goes through ValueConverter.StrDBSafe and sits between
                        // two pieces. The numeric columns are concatenated after Int or Dbl
                        // conversion.
                        strSQL = strSQL + StringTable.ResolveString(142980301) + ValueConverter.Int(dr[StringTable.ResolveString(143276369)])
                                 + StringTable.ResolveString(142953744) + ValueConverter.Int(dr[StringTable.ResolveString(143276475)])
                                 + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dr[StringTable.ResolveString(143276293)])
                                 + StringTable.ResolveString(143282923) + ValueConverter.Dbl(dr[StringTable.ResolveString(143276523)])
                                 + StringTable.ResolveString(143288297) + ValueConverter.Int(dr[StringTable.ResolveString(143276323)])
                                 + StringTable.ResolveString(143141830);
                    }
                    return dataTier.UpdateDB(strSQL, out errmessage);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143276405)]) == StringTable.ResolveString(143268643))
                {
                    // The head starts with the same pieces as the first mode but uses a different
                    // piece before the record id.
                    string strSQL = StringTable.ResolveString(142983446) + Users.CompanyID + StringTable.ResolveString(142979860) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]) + StringTable.ResolveString(143290841);
                    DataTable dtNEW = (DataTable)hdc[StringTable.ResolveString(143289952)];
                    foreach (DataRow dr in dtNEW.Rows)
                    {
                        // Each row adds a fragment in which the Dbl value and both integer columns
                        // appear twice, first in one clause and again, reordered, in a second. An
                        // empty dtNEW adds no fragments, leaving only the head and the closing
                        // piece.
                        strSQL = strSQL + StringTable.ResolveString(142980062) + ValueConverter.Dbl(dr[StringTable.ResolveString(143276523)])
                                 + StringTable.ResolveString(142979675) + ValueConverter.Int(dr[StringTable.ResolveString(143276369)])
                                 + StringTable.ResolveString(143269315) + ValueConverter.Int(dr[StringTable.ResolveString(143276475)])
                                 + StringTable.ResolveString(142979740) + ValueConverter.Int(dr[StringTable.ResolveString(143276369)])
                                 + StringTable.ResolveString(142953744) + ValueConverter.Int(dr[StringTable.ResolveString(143276475)])
                                 + StringTable.ResolveString(142953973) + ValueConverter.Dbl(dr[StringTable.ResolveString(143276523)])
                                 + StringTable.ResolveString(142979515);
                    }
                    // The closing piece is appended once after the loop, so it always follows the
                    // last fragment, whatever the row count.
                    strSQL += StringTable.ResolveString(142979168);
                    return dataTier.UpdateDB(strSQL, out errmessage);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143276405)]) == StringTable.ResolveString(143276410))
                {
                    // Single-record mode: every value comes straight from the dictionary, so no
                    // DataTable is read.
                    string strSQL = string.Empty;
                    strSQL = strSQL + StringTable.ResolveString(142979092) + ValueConverter.Dbl(hdc[StringTable.ResolveString(143276523)])
                             + StringTable.ResolveString(142979274) + ValueConverter.Int(hdc[StringTable.ResolveString(143276455)])
                             + StringTable.ResolveString(142979240) + ValueConverter.Int(hdc[StringTable.ResolveString(143276447)])
                             + StringTable.ResolveString(142979206);
                    // Each condition line ends with the same separator piece. The text entry is
                    // the only value passed through StrDBSafe.
                    strSQL = strSQL + StringTable.ResolveString(143173879) + ValueConverter.Int(hdc[StringTable.ResolveString(143276369)]) + StringTable.ResolveString(143286483);
                    strSQL = strSQL + StringTable.ResolveString(142979223) + ValueConverter.Int(hdc[StringTable.ResolveString(143276495)]) + StringTable.ResolveString(143286483);
                    strSQL = strSQL + StringTable.ResolveString(142983016) + ValueConverter.Int(hdc[StringTable.ResolveString(143276475)]) + StringTable.ResolveString(143286483);
                    strSQL = strSQL + StringTable.ResolveString(142982985) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143276293)]) + StringTable.ResolveString(142982966);
                    strSQL = strSQL + StringTable.ResolveString(142982917) + ValueConverter.Int(hdc[StringTable.ResolveString(143276323)]) + StringTable.ResolveString(143286483);
                    strSQL += StringTable.ResolveString(142982936);
                    // This integer entry is used twice, here in a clause and again as the first
                    // value of the list below.
                    strSQL = strSQL + StringTable.ResolveString(142983166) + ValueConverter.Int(hdc[StringTable.ResolveString(143285492)]);
                    strSQL += StringTable.ResolveString(142994337);
                    // The value list repeats the entries used in the clauses above in a different
                    // order and ends with the two integer entries from the first clause.
                    strSQL = strSQL + StringTable.ResolveString(142983114) + ValueConverter.Int(hdc[StringTable.ResolveString(143285492)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276369)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276495)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276475)])
                             + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143276293)])
                             + StringTable.ResolveString(143282923) + ValueConverter.Dbl(hdc[StringTable.ResolveString(143276523)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276323)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276455)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276447)])
                             + StringTable.ResolveString(142982675);
                    return dataTier.UpdateDB(strSQL, out errmessage);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143276405)]) == StringTable.ResolveString(143276110))
                {
                    string strSQL = string.Empty;
                    // Follows the same pattern as the previous mode, but starts with a leading
                    // statement that carries a formatted date and the same integer entry used
                    // later.
                    strSQL += StringTable.ResolveString(142982885);
                    // The DateTime from ValueConverter.Date is formatted with a pattern from
                    // StringTable. The resulting text depends on that pattern and, for
                    // culture-sensitive specifiers, on the current culture.
                    strSQL = strSQL + StringTable.ResolveString(142982904) + ValueConverter.Date(hdc[StringTable.ResolveString(143276078)]).ToString(StringTable.ResolveString(143288094))
                             + StringTable.ResolveString(142982796) + ValueConverter.Int(hdc[StringTable.ResolveString(143285492)])
                             + StringTable.ResolveString(142982483);
                    strSQL = strSQL + StringTable.ResolveString(142979092) + ValueConverter.Dbl(hdc[StringTable.ResolveString(143276523)]) + StringTable.ResolveString(143227912);
                    strSQL = strSQL + StringTable.ResolveString(143173879) + ValueConverter.Int(hdc[StringTable.ResolveString(143276369)]) + StringTable.ResolveString(143286483);
                    strSQL = strSQL + StringTable.ResolveString(142979223) + ValueConverter.Int(hdc[StringTable.ResolveString(143276495)]) + StringTable.ResolveString(143286483);
                    strSQL = strSQL + StringTable.ResolveString(142983016) + ValueConverter.Int(hdc[StringTable.ResolveString(143276475)]) + StringTable.ResolveString(143286483);
                    strSQL = strSQL + StringTable.ResolveString(142982985) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143276293)]) + StringTable.ResolveString(142982966);
                    strSQL = strSQL + StringTable.ResolveString(142982917) + ValueConverter.Int(hdc[StringTable.ResolveString(143276323)]) + StringTable.ResolveString(143286483);
                    // Unlike the previous mode, an extra piece follows the condition lines before
                    // the shared continuation piece.
                    strSQL += StringTable.ResolveString(142982432);
                    strSQL += StringTable.ResolveString(142982936);
                    strSQL = strSQL + StringTable.ResolveString(142983166) + ValueConverter.Int(hdc[StringTable.ResolveString(143285492)]);
                    strSQL += StringTable.ResolveString(142982401);
                    // This value list leaves out the two trailing integer entries that the
                    // previous mode includes, and it uses different separator pieces around the
                    // third integer and the Dbl value.
                    strSQL = strSQL + StringTable.ResolveString(142982633) + ValueConverter.Int(hdc[StringTable.ResolveString(143285492)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276369)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276495)])
                             + StringTable.ResolveString(142982149) + ValueConverter.Int(hdc[StringTable.ResolveString(143276475)])
                             + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143276293)])
                             + StringTable.ResolveString(143219216) + ValueConverter.Dbl(hdc[StringTable.ResolveString(143276523)])
                             + StringTable.ResolveString(143288297) + ValueConverter.Int(hdc[StringTable.ResolveString(143276323)])
                             + StringTable.ResolveString(142982675);
                    return dataTier.UpdateDB(strSQL, out errmessage);
                }

            }
            return 0;
        }

        /// <summary>
        /// Runs one statement built from the record id entry and the signed-in company, with no
        /// mode check, so every dictionary argument triggers the update. Returns UpdateDB's result,
        /// or 0 for a non-dictionary argument.
        /// </summary>
        int IDao.UpdateData(object obj, out string errmessage)
        {
            string strSQL = string.Empty;
            errmessage = string.Empty;
            int intResult = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)obj;
                strSQL = StringTable.ResolveString(142982378) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]) + StringTable.ResolveString(143254392) + Users.CompanyID;
                intResult = dataTier.UpdateDB(strSQL, out errmessage);
            }
            return intResult;
        }

        int IDao.DeleteData(object obj, out string errmessage)
        {
            errmessage = string.Empty;
            string strSQL = string.Empty;
            int intResult = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)obj;
                // The mode test only decides whether strSQL is filled; the UpdateDB call below
                // runs for every dictionary argument.
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142981957))
                {
                    strSQL = StringTable.ResolveString(142981982) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]);
                }
                intResult = dataTier.UpdateDB(strSQL.ToString(), out errmessage);
                return intResult;
            }
            return 0;
        }

        /// <summary>
        /// Answers a yes/no question chosen by a check-type entry. Three checks run a query and
        /// read its table; two pass their text to checkloginexist and return its answer unchanged.
        /// A non-dictionary argument, or a check type that matches none of the five values, returns
        /// false.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string errmessage)
        {
            errmessage = string.Empty;

            if (obj is HybridDictionary)
            {
                HybridDictionary hdc = (HybridDictionary)obj;
                string strSQL = string.Empty;
                if (ValueConverter.Str(hdc[StringTable.ResolveString(143324846)]) == StringTable.ResolveString(142981915))
                {
                    // Both ids are converted to integers. The closing piece differs from the one
                    // in the next check.
                    strSQL = StringTable.ResolveString(142982136) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)])
                             + StringTable.ResolveString(142981685) + ValueConverter.Int(hdc[StringTable.ResolveString(143262361)])
                             + StringTable.ResolveString(142981887);

                    DataTable updateRecord = dataTier.ExecuteDataTable(strSQL, out errmessage);

                    // No table or no rows reads as false. Otherwise the flag column of the first
                    // row decides, and any further rows are ignored.
                    if (updateRecord == null || updateRecord.Rows.Count == 0)
                    {
                        return false;
                    }
                    return ValueConverter.Bool(updateRecord.Rows[0][StringTable.ResolveString(143007844)]);

                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143324846)]) == StringTable.ResolveString(142981807))
                {
                    // Same shape as the previous check, but here an empty result reads as true, so
                    // a missing row means the opposite in these two checks.
                    strSQL = StringTable.ResolveString(142981773) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)])
                             + StringTable.ResolveString(142981685) + ValueConverter.Int(hdc[StringTable.ResolveString(143262361)])
                             + StringTable.ResolveString(142984878);

                    DataTable updateRecord = dataTier.ExecuteDataTable(strSQL, out errmessage);

                    if (updateRecord == null || updateRecord.Rows.Count == 0)
                    {
                        return true;
                    }
                    return ValueConverter.Bool(updateRecord.Rows[0][StringTable.ResolveString(143007844)]);

                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143324846)]) == StringTable.ResolveString(142981631))
                {
                    // The record id entry is inserted twice, after two different pieces.
                    strSQL = StringTable.ResolveString(142981591) + Users.CompanyID
                             + StringTable.ResolveString(142981220) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)])
                             + StringTable.ResolveString(142981366) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)])
                             + StringTable.ResolveString(143290113);

                    DataTable updateRecord = dataTier.ExecuteDataTable(strSQL, out errmessage);

                    // Only the row count matters here: any row at all gives true, and no column is
                    // read.
                    if (updateRecord == null || updateRecord.Rows.Count == 0)
                    {
                        return false;
                    }
                    if (updateRecord.Rows.Count > 0)
                    {
                        return true;
                    }

                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143324846)]) == StringTable.ResolveString(142968693))
                {
                    // The text entry goes through StrDBSafe. This check and the next one differ
                    // only in the record id that the next one appends after its own piece.
                    strSQL = StringTable.ResolveString(142968644) + Users.CompanyID
                             + StringTable.ResolveString(142968800) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143341191)])
                             + StringTable.ResolveString(143288107);

                    return dataTier.checkloginexist(strSQL, out errmessage);
                }
                else if (ValueConverter.Str(hdc[StringTable.ResolveString(143324846)]) == StringTable.ResolveString(142968780))
                {
                    strSQL = StringTable.ResolveString(142968644) + Users.CompanyID
                             + StringTable.ResolveString(142968800) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143341191)])
                             + StringTable.ResolveString(142968799) + ValueConverter.Int(hdc[StringTable.ResolveString(143262346)]);

                    return dataTier.checkloginexist(strSQL, out errmessage);
                }
            }
            return false;
        }

        #endregion

        #region Helper Method
        /// <summary>
        /// Builds the trailing part of SelectObject's query: the signed-in company id and then the
        /// four strings in parameter order, each after its own piece. The strings are inserted
        /// exactly as received, with no conversion.
        /// </summary>
        private string Setorderby(string _AttendanceGroupName, string _DivisionName, string _DepartmentName, string _CompanyName)
        {
            string strSQL;

            strSQL = StringTable.ResolveString(142968762) + Users.CompanyID +
                     StringTable.ResolveString(142968521) + _AttendanceGroupName +
                     StringTable.ResolveString(142968489) + _DivisionName +
                     StringTable.ResolveString(142968463) + _DepartmentName +
                     StringTable.ResolveString(142968174) + _CompanyName +
                     StringTable.ResolveString(142968143);

            return strSQL;
        }

        #region SQL

        /// <summary>
        /// Builds the head shared by the first three SelectDataSet modes. Users.CompanyID and the
        /// _CompanyID argument go in as two separate values, so the two need not be equal. Callers
        /// pass dictionary entries already converted with ValueConverter.Int.
        /// </summary>
        private string FNGetSQLPayrollTableHD(Int32 _CompanyID, Int32 _RecordID)
        {
            string strSQL = StringTable.ResolveString(142967947) + Users.CompanyID
                            + StringTable.ResolveString(142874943) + _CompanyID
                            + StringTable.ResolveString(142967363) + _RecordID
                            + StringTable.ResolveString(142967332);

            return strSQL;
        }
        #endregion

        #endregion
    }
}
