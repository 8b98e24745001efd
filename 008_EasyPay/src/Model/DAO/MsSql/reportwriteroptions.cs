/*
 * Builds SQL text for a report writer from a HybridDictionary of criteria, then either runs it
 * through an MSDataTier instance or returns it as a string for the caller to run. Each IDao method
 * reads the entry under StringTable.jj(143289925), called action in GetStringData, and compares it
 * with fixed table strings to choose which statement to assemble. Integer criteria pass through
 * ValueConverter.Int and text criteria through ValueConverter.StrDBSafe or ValueConverter.Str
 * before they are concatenated between table strings. SelectDataSet builds its column list one
 * entry at a time with BuildColumnExpression. Company scope comes from Users.CompanyID on every
 * call, and GetStringData's first group can replace it with a value from the criteria.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so SelectData, SelectDataSet, UpdateData, GetStringData and
    /// CheckRecordExist can be reached only through an IDao reference. BuildColumnExpression is
    /// internal and is the only member here that can be called on the class type itself.
    /// </summary>
    public class ReportWriterOptions : BaseDao, IDao
    {
        /// <summary>
        /// Data tier that runs the statements built by SelectData, SelectDataSet, UpdateData and
        /// CheckRecordExist. GetStringData never uses it and only returns text. The field
        /// initializer runs for each instance, so every ReportWriterOptions object gets its own
        /// MSDataTier.
        /// </summary>
        DAL.MSDataTier MsDal = new DAL.MSDataTier();
        /// <summary>
        /// Performs no setup of its own; the MsDal field initializer does all of it.
        /// </summary>
        public ReportWriterOptions()
        {
        }

        /// <summary>
        /// Picks one of four statements by the action entry and runs it with ExecuteDataTable,
        /// which also fills result. Returns null without a database call when data is not a
        /// HybridDictionary, and null data fails the type test the same way.
        /// </summary>
        DataTable IDao.SelectData(object data, out string result)
        {
            // Set up front so that the null return path still assigns the out parameter, as C#
            // requires.
            result = string.Empty;
            string query = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)data;
                // First action: the statement is read whole from the criteria entry under
                // StringTable.jj(143282900) and executed as given. No company scope is added in
                // this branch.
                if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144844338))
                {
                    query = ValueConverter.Str(Criteria[StringTable.jj(143282900)]);
                }
                else if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144844301))
                {
                    // Second action: the integer criterion under StringTable.jj(143181333) and
                    // Users.CompanyID are placed between three fixed table strings.
                    query = StringTable.jj(144844313) + ValueConverter.Int(Criteria[StringTable.jj(143181333)]) + StringTable.jj(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144844497))
                {
                    // Third action: the text criterion under StringTable.jj(143278046) passes
                    // through StrDBSafe and is enclosed between two table strings.
                    query = StringTable.jj(144844461) + ValueConverter.StrDBSafe(Criteria[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                }
                else if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144843959))
                {
                    // query is still empty at this point, so the result is just the company id
                    // between two table strings.
                    query = query + StringTable.jj(144843919) + Users.CompanyID + StringTable.jj(144843762);
                }
                // When no action matches, query stays empty and the empty string is still passed
                // to ExecuteDataTable. Both the table and the result message then come from the
                // data tier.
                return MsDal.ExecuteDataTable(query, out result);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Builds multi-statement text for ExecuteDataSet. Two actions share the same header and
        /// column-list section and differ only in their tail. Two further actions each build a pair
        /// of statements scoped to the company. Returns null for anything that is not a
        /// HybridDictionary.
        /// </summary>
        DataSet IDao.SelectDataSet(object data, out string result)
        {
            result = string.Empty;
            string query = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)data;
                if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144843332))
                {
                    // Header: company id, then the integer criteria under
                    // StringTable.jj(143181333), StringTable.jj(144506018) and
                    // StringTable.jj(144506034), in that fixed order, each after its own table
                    // string.
                    query = StringTable.jj(144843356) + Users.CompanyID
                        + StringTable.jj(144843480) + ValueConverter.Int(Criteria[StringTable.jj(143181333)])
                        + StringTable.jj(144843452) + ValueConverter.Int(Criteria[StringTable.jj(144506018)])
                        + StringTable.jj(144843408) + ValueConverter.Int(Criteria[StringTable.jj(144506034)])
                        + StringTable.jj(143290841);
                    // This fixed text follows the header whether or not an explicit column list is
                    // built.
                    query += StringTable.jj(144843114);
                    // Column mode: when the entry under StringTable.jj(143181338) equals
                    // StringTable.jj(144843037), the column list is generated from pipe-separated
                    // text. The same table string is also one of GetStringData's action names. In
                    // every other case a single fixed text stands in for the list.
                    if (ValueConverter.Str(Criteria[StringTable.jj(143181338)]) == StringTable.jj(144843037))
                    {
                        string columns = string.Empty;
                        // Expected as pipe-separated column names whose last segment is the offset
                        // rather than a name, for example "a|b|3".
                        string columnText = ValueConverter.Str(Criteria[StringTable.jj(144843242)]);
                        Int32 offset = 0;
                        // Offset is read only when the text holds at least one pipe. For "a|b|3",
                        // Split gives three parts and the last one, "3", goes through
                        // ValueConverter.Int. Text without a pipe, including empty text, leaves
                        // offset at 0.
                        if (columnText.Length > 0 && columnText.Contains('|'))
                        {
                            string[] parts = columnText.Split('|');
                            // Any text that contains '|' splits into at least two parts, so this
                            // test always passes once the outer check has passed.
                            if (parts.Length > 1)
                            {
                                offset = ValueConverter.Int(parts[parts.Length - 1]);
                            }
                        }
                        // Same test as above. Text without a pipe produces no per-name entries at
                        // all, only the three fixed entries in the trailer.
                        if (columnText.Length > 0 && columnText.Contains('|'))
                        {
                            string[] columnNames = columnText.Split('|');
                            // Split on a string that contains '|' never returns an empty array, so
                            // this branch is always entered here.
                            if (columnNames.Length > 0)
                            {
                                // Stops one element short of the end so that the offset segment is
                                // never emitted as a column. For "a|b|3" only "a" and "b" are
                                // visited.
                                for (Int32 index = 0; index < columnNames.Length - 1; index++)
                                {
                                    // isSystem stays 0 for names the caller listed. The companion
                                    // columns added automatically pass 1 instead.
                                    Int32 isSystem = 0;
                                    // A segment whose lower-case form equals
                                    // StringTable.jj(143295207) is skipped entirely and adds
                                    // nothing to the list.
                                    if (columnNames[index].ToLower() != StringTable.jj(143295207))
                                    {
                                        // The names StringTable.jj(143606763) and
                                        // StringTable.jj(143282357) are kept as a pair. Listing
                                        // one while the other is absent inserts the missing one
                                        // first, unselected (0), offset 0, isSystem 1. The absence
                                        // check is a case-sensitive substring test on the whole
                                        // raw text, while the name itself is compared in lower
                                        // case.
                                        if (columnNames[index].ToLower() == StringTable.jj(143606763))
                                        {
                                            if (!columnText.Contains(StringTable.jj(143282357)))
                                            {
                                                columns = columns + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143282357), StringTable.jj(143282357), 0, 0, 1);
                                            }
                                        }
                                        else if (columnNames[index].ToLower() == StringTable.jj(143282357) && !columnText.Contains(StringTable.jj(143606763)))
                                        {
                                            // Mirror of the case above: listing
                                            // StringTable.jj(143282357) without
                                            // StringTable.jj(143606763) inserts the latter just
                                            // ahead of it.
                                            columns = columns + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143606763), StringTable.jj(143606763), 0, 0, 1);
                                        }
                                        // Every segment that survives the skip, companion names
                                        // included, is emitted as selected (1) with offset 0 and
                                        // isSystem 0. The segment serves as both column and
                                        // expression.
                                        columns = columns + StringTable.jj(144843262) + BuildColumnExpression(columnNames[index], columnNames[index], 1, 0, isSystem);
                                    }
                                }
                                // When neither companion name appears anywhere in the text, both
                                // are appended after the loop as unselected system entries. The
                                // second one always follows the first.
                                if (!columnText.Contains(StringTable.jj(143282357)) && !columnText.Contains(StringTable.jj(143606763)))
                                {
                                    columns = columns + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143282357), StringTable.jj(143282357), 0, 0, 1);
                                    columns = columns + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143606763), StringTable.jj(143606763), 0, 0, 1);
                                }
                            }
                        }
                        // Trailer: the parsed offset twice, the company id, then three fixed
                        // column entries that are unselected with isSystem 1. Unlike the per-name
                        // entries, which always get offset 0, these three receive the offset taken
                        // from the last segment.
                        columns = columns + StringTable.jj(144843208) + offset
                            + StringTable.jj(144842766) + offset
                            + StringTable.jj(144842936) + Users.CompanyID
                            + StringTable.jj(144846608) + BuildColumnExpression(StringTable.jj(143374599), StringTable.jj(143361142), 0, offset, 1)
                            + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143361112), StringTable.jj(143361091), 0, offset, 1)
                            + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143326766), StringTable.jj(143361078), 0, offset, 1);
                        // When the list begins with the entry separator string, the first ten
                        // characters are removed so the text does not open with a separator. If no
                        // per-name entry was added, the trailer's own opening text is what gets
                        // tested.
                        if (columns.StartsWith(StringTable.jj(144843262)))
                        {
                            columns = columns.Substring(10);
                        }
                        query += columns;
                    }
                    else
                    {
                        // Non-column mode: one fixed text replaces the whole generated list and
                        // the offset is never read.
                        query += StringTable.jj(144846763);
                    }
                    // Two fixed closing texts finish this action's statement.
                    query += StringTable.jj(144846429);
                    query += StringTable.jj(144846334);
                }
                // This is a separate if, not an else-if. After the first block runs, the chain
                // below is still evaluated, and a later match would overwrite query.
                if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144845894))
                {
                    // Same header and column section as the previous action. Only the tail, built
                    // around the report name, is different.
                    query = StringTable.jj(144843356) + Users.CompanyID
                        + StringTable.jj(144843480) + ValueConverter.Int(Criteria[StringTable.jj(143181333)])
                        + StringTable.jj(144843452) + ValueConverter.Int(Criteria[StringTable.jj(144506018)])
                        + StringTable.jj(144843408) + ValueConverter.Int(Criteria[StringTable.jj(144506034)])
                        + StringTable.jj(143290841);
                    query += StringTable.jj(144843114);
                    if (ValueConverter.Str(Criteria[StringTable.jj(143181338)]) == StringTable.jj(144843037))
                    {
                        string columns = string.Empty;
                        string columnText = ValueConverter.Str(Criteria[StringTable.jj(144843242)]);
                        Int32 offset = 0;
                        if (columnText.Length > 0 && columnText.Contains('|'))
                        {
                            string[] parts = columnText.Split('|');
                            if (parts.Length > 1)
                            {
                                offset = ValueConverter.Int(parts[parts.Length - 1]);
                            }
                        }
                        if (columnText.Length > 0 && columnText.Contains('|'))
                        {
                            string[] columnNames = columnText.Split('|');
                            if (columnNames.Length > 0)
                            {
                                for (Int32 index = 0; index < columnNames.Length - 1; index++)
                                {
                                    Int32 isSystem = 0;
                                    if (columnNames[index].ToLower() != StringTable.jj(143295207))
                                    {
                                        if (columnNames[index].ToLower() == StringTable.jj(143606763))
                                        {
                                            if (!columnText.Contains(StringTable.jj(143282357)))
                                            {
                                                columns = columns + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143282357), StringTable.jj(143282357), 0, 0, 1);
                                            }
                                        }
                                        else if (columnNames[index].ToLower() == StringTable.jj(143282357) && !columnText.Contains(StringTable.jj(143606763)))
                                        {
                                            columns = columns + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143606763), StringTable.jj(143606763), 0, 0, 1);
                                        }
                                        columns = columns + StringTable.jj(144843262) + BuildColumnExpression(columnNames[index], columnNames[index], 1, 0, isSystem);
                                    }
                                }
                                if (!columnText.Contains(StringTable.jj(143282357)) && !columnText.Contains(StringTable.jj(143606763)))
                                {
                                    columns = columns + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143282357), StringTable.jj(143282357), 0, 0, 1);
                                    columns = columns + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143606763), StringTable.jj(143606763), 0, 0, 1);
                                }
                            }
                        }
                        columns = columns + StringTable.jj(144843208) + offset
                            + StringTable.jj(144842766) + offset
                            + StringTable.jj(144842936) + Users.CompanyID
                            + StringTable.jj(144846608) + BuildColumnExpression(StringTable.jj(143374599), StringTable.jj(143361142), 0, offset, 1)
                            + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143361112), StringTable.jj(143361091), 0, offset, 1)
                            + StringTable.jj(144843262) + BuildColumnExpression(StringTable.jj(143326766), StringTable.jj(143361078), 0, offset, 1);
                        if (columns.StartsWith(StringTable.jj(144843262)))
                        {
                            columns = columns.Substring(10);
                        }
                        query += columns;
                    }
                    else
                    {
                        query += StringTable.jj(144846763);
                    }
                    // The criterion under StringTable.jj(143278046) passes through StrDBSafe once
                    // and is reused in five slots of the tail.
                    string reportName = ValueConverter.StrDBSafe(Criteria[StringTable.jj(143278046)]);
                    query = query + StringTable.jj(144845870) + reportName
                        + StringTable.jj(144845997) + reportName
                        + StringTable.jj(144845730) + reportName
                        + StringTable.jj(144845552) + reportName
                        + StringTable.jj(144845093) + reportName
                        + StringTable.jj(144844914);
                    query += StringTable.jj(144844825);
                }
                else if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144848745))
                {
                    // Two statements, each pairing the integer criterion under
                    // StringTable.jj(143181333) with Users.CompanyID through the same linking
                    // text. They differ only in their opening table string.
                    query = StringTable.jj(144848709) + ValueConverter.Int(Criteria[StringTable.jj(143181333)]) + StringTable.jj(143142616) + Users.CompanyID;
                    query = query + StringTable.jj(144848702) + ValueConverter.Int(Criteria[StringTable.jj(143181333)]) + StringTable.jj(143142616) + Users.CompanyID;
                }
                else if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144848889))
                {
                    // Same shape as the previous action, but it uses the StrDBSafe text criterion
                    // in place of the integer.
                    query = StringTable.jj(144848848) + ValueConverter.StrDBSafe(Criteria[StringTable.jj(143278046)]) + StringTable.jj(142992345) + Users.CompanyID;
                    query = query + StringTable.jj(144848496) + ValueConverter.StrDBSafe(Criteria[StringTable.jj(143278046)]) + StringTable.jj(142992345) + Users.CompanyID;
                }

                // As in SelectData, an action that matches nothing sends an empty string to the
                // data tier.
                return MsDal.ExecuteDataSet(query, out result);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Runs the statement text under StringTable.jj(143282900) through UpdateDB for one action
        /// only. Any other action returns 0 without a database call. The cast is unconditional: a
        /// non-HybridDictionary argument throws InvalidCastException, and null data throws
        /// NullReferenceException at the first indexer.
        /// </summary>
        Int32 IDao.UpdateData(object data, out string result)
        {
            result = string.Empty;
            HybridDictionary Criteria = (HybridDictionary)data;
            if (ValueConverter.Str(Criteria[StringTable.jj(143289925)]) == StringTable.jj(144848609))
            {
                string query = ValueConverter.Str(Criteria[StringTable.jj(143282900)]);
                // The return value and result message are exactly what UpdateDB produces.
                return MsDal.UpdateDB(query, out result);
            }
            return 0;
        }

        /// <summary>
        /// Formats one column entry for SelectDataSet's generated list. The parameter order differs
        /// from the output order, which is column, isSystem, isSelected, offset, expression and
        /// then offset a second time, each preceded by a fixed table string. Example:
        /// BuildColumnExpression(n, n, 1, 0, 0) gives column n, isSystem 0, isSelected 1, offset 0,
        /// expression n, offset 0, then the closing string.
        /// </summary>
        internal string BuildColumnExpression(string column, string expression, int isSelected, int offset, int isSystem)
        {
            return StringTable.jj(144848633) + column
                + StringTable.jj(144848213) + isSystem
                + StringTable.jj(144848180) + isSelected
                + StringTable.jj(144848136) + offset
                + StringTable.jj(144848365) + expression
                + StringTable.jj(144848334) + offset
                + StringTable.jj(144848276);
        }


        /// <summary>
        /// Assembles query text and returns it without running it. Five action groups produce
        /// statements of different shapes. An unrecognised action returns an empty string, and data
        /// that is not a HybridDictionary returns null. result is always empty when this method
        /// returns.
        /// </summary>
        string IDao.GetStringData(object data, out string result)
        {
            result = string.Empty;
            if (data is HybridDictionary)
            {
                HybridDictionary Criteria = (HybridDictionary)data;
                string returnQuery = string.Empty;

                // Optional grouping suffix. When present it is prefixed with
                // StringTable.jj(143286483), the same text later placed between the two integer
                // criteria. Most groups append it just before orderBy.
                string groupcode = ValueConverter.Str(Criteria[StringTable.jj(144848107)]);
                if (groupcode != string.Empty)
                {
                    groupcode = StringTable.jj(143286483) + groupcode;
                }
                // Each occurrence of StringTable.jj(143263011), which is also the detail-row
                // column name read later, is replaced with StringTable.jj(144848065).
                if (groupcode.Contains(StringTable.jj(143263011)))
                {
                    groupcode = groupcode.Replace(StringTable.jj(143263011), StringTable.jj(144848065));
                }
                // Lower-cased once here. Every comparison below also lowers the table string, so
                // matching ignores case on both sides.
                string action = ValueConverter.Str(Criteria[StringTable.jj(143289925)]).ToLower();
                if (action == StringTable.jj(143188097).ToLower() || action == StringTable.jj(143188326).ToLower())
                {
                    DataTable ma_master = new DataTable();
                    DataTable col_map = new DataTable();
                    DataTable dtl_map = new DataTable();
                    // Grouping text from the criteria. When it contains StringTable.jj(144848057),
                    // the text StringTable.jj(143394167) inside it is replaced with
                    // StringTable.jj(144848020). If the result is non-empty, it later prefixes
                    // groupClause.
                    string sql = ValueConverter.Str(Criteria[StringTable.jj(144848088)]);
                    if (sql.Contains(StringTable.jj(144848057)))
                    {
                        sql = sql.Replace(StringTable.jj(143394167), StringTable.jj(144848020));
                    }
                    if (sql.ToLower().Contains(StringTable.jj(144848057).ToLower()))
                    {
                        sql = sql.Replace(StringTable.jj(143394167), StringTable.jj(144848020));
                    }
                    // fields is the select list. It is tested for substrings many times below to
                    // decide which joins and clauses appear, two replacements change it, and its
                    // leading and trailing commas are trimmed only when it is placed into the
                    // final select.
                    string fields = ValueConverter.Str(Criteria[StringTable.jj(144847620)]);
                    // column turns on the total statement and the extra fragments at the end of
                    // checkJoin and chartJoin.
                    Boolean column = ValueConverter.Bool(Criteria[StringTable.jj(144847632)]);
                    string orderBy = ValueConverter.Str(Criteria[StringTable.jj(144847856)]);
                    // groupBy is placed into fromClause only when ValueConverter.IsBlank reports
                    // that it has content.
                    string groupBy = ValueConverter.Str(Criteria[StringTable.jj(144847822)]);
                    // Appended as received to the end of the header statements.
                    string extraQuery = ValueConverter.Str(Criteria[StringTable.jj(144847777)]);
                    // These three tables are cast straight from the criteria, so the empty
                    // DataTables created above are replaced. A missing entry yields null, and the
                    // loops below then throw. ma_master drives the per-code columns, col_map adds
                    // mapped columns for each master row, and dtl_map drives one insert per row.
                    ma_master = (DataTable)Criteria[StringTable.jj(143008113)];
                    col_map = (DataTable)Criteria[StringTable.jj(143870764)];
                    dtl_map = (DataTable)Criteria[StringTable.jj(144847751)];

                    // Company id defaults to Users.CompanyID. An entry under
                    // StringTable.jj(143285492) overrides it only when it converts to a value
                    // above 0. It is used in the header and in whereClause, while the other groups
                    // still read Users.CompanyID directly.
                    Int32 cid = Users.CompanyID;
                    if (Criteria.Contains(StringTable.jj(143285492)) && ValueConverter.Int(Criteria[StringTable.jj(143285492)]) > 0)
                    {
                        cid = ValueConverter.Int(Criteria[StringTable.jj(143285492)]);
                    }
                    string headerQuery = string.Empty;
                    headerQuery = StringTable.jj(144847761) + cid + StringTable.jj(143290841);
                    // The integer criteria under StringTable.jj(144506018) and
                    // StringTable.jj(144506034) recur as a pair throughout this group. Here each
                    // one sits in its own header statement.
                    headerQuery = headerQuery + StringTable.jj(144847565) + ValueConverter.Int(Criteria[StringTable.jj(144506018)]) + StringTable.jj(143260871);
                    headerQuery = headerQuery + StringTable.jj(144847523) + ValueConverter.Int(Criteria[StringTable.jj(144506034)]) + StringTable.jj(143185442);
                    headerQuery += StringTable.jj(144847495);
                    headerQuery += StringTable.jj(144847515);
                    headerQuery += StringTable.jj(144847231);
                    headerQuery += StringTable.jj(144847186);
                    headerQuery += StringTable.jj(144847158);
                    headerQuery += StringTable.jj(144847114);
                    headerQuery += StringTable.jj(144847342);
                    headerQuery += StringTable.jj(144847299);
                    headerQuery += StringTable.jj(144847268);
                    headerQuery += extraQuery;

                    // Per-master-row accumulators. tableColumns, createTable and insertColumns
                    // grow together, so the select list, the created table and the insert column
                    // list gain matching entries. Each columnList feeds one part of every detail
                    // row's source query.
                    string valueColumns = string.Empty;
                    string codeList = string.Empty;
                    string columnList1 = string.Empty;
                    string columnList2 = string.Empty;
                    string columnList3 = string.Empty;
                    string columnList4 = string.Empty;
                    string columnList5 = string.Empty;
                    string columnList6 = string.Empty;
                    string columnList7 = string.Empty;
                    string columnList8 = string.Empty;
                    string columnList9 = string.Empty;
                    string columnList10 = string.Empty;
                    string columnList11 = string.Empty;
                    string columnList12 = string.Empty;
                    string aggregateColumns = string.Empty;
                    string tableColumns = StringTable.jj(144847289);
                    string tableQuery = string.Empty;
                    string createTable = StringTable.jj(144846917);
                    string insertColumns = StringTable.jj(144847085);
                    string insertQueries = string.Empty;

                    // Each master row adds its code to every accumulator, then adds the mapped
                    // columns that col_map lists for that row.
                    for (Int32 masterRow = 0; masterRow < ma_master.Rows.Count; masterRow++)
                    {
                        // The code comes from the master column StringTable.jj(143366488) and is
                        // inserted into names and lists without any conversion.
                        string code = ValueConverter.Str(ma_master.Rows[masterRow][StringTable.jj(143366488)]);
                        // Each code is wrapped between StringTable.jj(143282692) and
                        // StringTable.jj(143288107). After the loop, the first character of the
                        // finished list is dropped.
                        codeList = codeList + StringTable.jj(143282692) + code + StringTable.jj(143288107);
                        // The same code fills many slots of one long select fragment. With n
                        // master rows, this fragment appears n times in tableColumns.
                        tableColumns = tableColumns
                            + StringTable.jj(144847015) + code + StringTable.jj(144847030) + code
                            + StringTable.jj(144846990) + code + StringTable.jj(144850790) + code
                            + StringTable.jj(144850756) + code + StringTable.jj(144850778) + code
                            + StringTable.jj(144850744) + code + StringTable.jj(144850704) + code
                            + StringTable.jj(144850926) + code + StringTable.jj(144850886) + code
                            + StringTable.jj(144850908) + code + StringTable.jj(144850868) + code
                            + StringTable.jj(144850818) + code + StringTable.jj(144850842) + code
                            + StringTable.jj(144850544) + code + StringTable.jj(144850504) + code
                            + StringTable.jj(144847030) + code + StringTable.jj(144846990) + code
                            + StringTable.jj(144850790) + code + StringTable.jj(144850756) + code
                            + StringTable.jj(144850778) + code + StringTable.jj(144850465) + code
                            + StringTable.jj(144850433) + code + StringTable.jj(144850663) + code
                            + StringTable.jj(144850629) + code + StringTable.jj(144850544) + code
                            + StringTable.jj(144850651);
                        // The code appears six times in createTable and six times in
                        // insertColumns, keeping the created table and the insert list in step for
                        // each master row.
                        createTable = createTable + code + StringTable.jj(144850605) + code + StringTable.jj(144850623) + code + StringTable.jj(144850569) + code + StringTable.jj(144850587) + code + StringTable.jj(144850293) + code + StringTable.jj(144850247);
                        insertColumns = insertColumns + code + StringTable.jj(144850263) + code + StringTable.jj(144850267) + code + StringTable.jj(144850223) + code + StringTable.jj(144850227) + code + StringTable.jj(144850183) + code + StringTable.jj(144850651);
                        // Ten of the twelve lists use one pattern and differ only in their closing
                        // string. Lists 5 and 10 use a different opening and middle text.
                        columnList1 = columnList1 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(143266477);
                        columnList2 = columnList2 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(143276518);
                        columnList3 = columnList3 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(143159611);
                        columnList4 = columnList4 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(143159562);
                        columnList5 = columnList5 + StringTable.jj(144076566) + code + StringTable.jj(144850317) + code + StringTable.jj(143159562);
                        columnList6 = columnList6 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(143159781);
                        columnList7 = columnList7 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(143159796);
                        columnList8 = columnList8 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(142713610);
                        columnList9 = columnList9 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(142713844);
                        columnList10 = columnList10 + StringTable.jj(144076566) + code + StringTable.jj(144850331) + code + StringTable.jj(144850033);
                        columnList11 = columnList11 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(142713829);
                        columnList12 = columnList12 + StringTable.jj(144850187) + code + StringTable.jj(144850384) + code + StringTable.jj(142713799);
                        // Filters col_map's DefaultView to the rows matching this master row's
                        // value in column StringTable.jj(143384682). This changes the view on the
                        // caller's DataTable, and the filter for the last master row is still set
                        // after the method returns.
                        col_map.DefaultView.RowFilter = StringTable.jj(143266326) + ValueConverter.Int(ma_master.Rows[masterRow][StringTable.jj(143384682)]);
                        for (Int32 mapRow = 0; mapRow < col_map.DefaultView.Count; mapRow++)
                        {
                            string mapColumn = ValueConverter.Str(col_map.DefaultView[mapRow][StringTable.jj(143366534)]);
                            string mapColumnLower = mapColumn.ToLower();
                            // Eight mapped names, compared without regard to case, get two entries
                            // each. Every other name gets one entry, and the name
                            // StringTable.jj(143166905) also gets an extra fixed entry.
                            if (mapColumnLower == StringTable.jj(143366588).ToLower() || mapColumnLower == StringTable.jj(143166049).ToLower() || mapColumnLower == StringTable.jj(143366463).ToLower() || mapColumnLower == StringTable.jj(143366594).ToLower() || mapColumnLower == StringTable.jj(144849987).ToLower() || mapColumnLower == StringTable.jj(144850004).ToLower() || mapColumnLower == StringTable.jj(143165916).ToLower() || mapColumnLower == StringTable.jj(143165899).ToLower())
                            {
                                // Depends only on whether fields contains any of eight substrings,
                                // not on mapColumn, so it has the same value for every matching
                                // column in one call. It selects StringTable.jj(144849738) over
                                // StringTable.jj(143288242) inside the first aggregate expression.
                                Boolean isSelected = false;
                                string fieldsLower = fields.ToLower();
                                if (fieldsLower.Contains(StringTable.jj(144850009)) || fieldsLower.Contains(StringTable.jj(144849975)) || fieldsLower.Contains(StringTable.jj(144849933)) || fieldsLower.Contains(StringTable.jj(144849947)) || fieldsLower.Contains(StringTable.jj(144850161)) || fieldsLower.Contains(StringTable.jj(144850126)) || fieldsLower.Contains(StringTable.jj(144850087)) || fieldsLower.Contains(StringTable.jj(144850108)))
                                {
                                    isSelected = true;
                                }
                                aggregateColumns = aggregateColumns + StringTable.jj(144850069) + mapColumn + StringTable.jj(143274813) + (isSelected ? StringTable.jj(144849738) : StringTable.jj(143288242)) + StringTable.jj(144849714) + mapColumn + StringTable.jj(144849900);
                                // Each entry adds one select item, one created column and one
                                // insert column so the three lists stay aligned. The second entry
                                // of the pair wraps the same name in different fragments.
                                tableColumns = tableColumns + StringTable.jj(144849917) + mapColumn + StringTable.jj(144849869) + mapColumn + StringTable.jj(144849883);
                                createTable = createTable + mapColumn + StringTable.jj(144849835);
                                insertColumns = insertColumns + mapColumn + StringTable.jj(144849793);
                                aggregateColumns = aggregateColumns + StringTable.jj(144850069) + mapColumn + StringTable.jj(144849808) + mapColumn + StringTable.jj(144849453);
                                tableColumns = tableColumns + StringTable.jj(144849917) + mapColumn + StringTable.jj(144849470) + mapColumn + StringTable.jj(144849424);
                                createTable = createTable + mapColumn + StringTable.jj(144849644);
                                insertColumns = insertColumns + mapColumn + StringTable.jj(144849606);
                            }
                            else
                            {
                                // Single entry for ordinary mapped names, using the same fragments
                                // as the first entry of the pair above except in the aggregate
                                // expression.
                                aggregateColumns = aggregateColumns + StringTable.jj(144850069) + mapColumn + StringTable.jj(144850384) + mapColumn + StringTable.jj(144849900);
                                tableColumns = tableColumns + StringTable.jj(144849917) + mapColumn + StringTable.jj(144849869) + mapColumn + StringTable.jj(144849883);
                                createTable = createTable + mapColumn + StringTable.jj(144849835);
                                insertColumns = insertColumns + mapColumn + StringTable.jj(144849793);
                                if (mapColumnLower == StringTable.jj(143166905).ToLower())
                                {
                                    // The extra entry adds fixed text to all four lists without
                                    // repeating the column name, so the lists remain aligned.
                                    aggregateColumns = aggregateColumns + StringTable.jj(144850069) + mapColumn + StringTable.jj(144849629);
                                    tableColumns += StringTable.jj(144849253);
                                    createTable += StringTable.jj(144849233);
                                    insertColumns += StringTable.jj(144849204);
                                }
                            }
                        }
                    }
                    // Closes the created-table definition after all codes and mapped columns have
                    // been added.
                    createTable += StringTable.jj(143551122);
                    // Drops the first character of the code list. With no master rows the list
                    // stays empty and is left unchanged.
                    if (codeList.Length > 0)
                    {
                        codeList = codeList.Substring(1, codeList.Length - 1);
                    }
                    // Drops the last character of tableColumns and, below, of insertColumns. The
                    // trim runs whenever the text is non-empty, including when the loop added
                    // nothing to it.
                    if (tableColumns.Length > 0)
                    {
                        tableColumns = tableColumns.Substring(0, tableColumns.Length - 1);
                    }
                    if (insertColumns.Length > 0)
                    {
                        insertColumns = insertColumns.Substring(0, insertColumns.Length - 1);
                    }
                    string insertHeader = string.Empty;
                    string selectPrefix = string.Empty;
                    string sourceQuery = string.Empty;
                    string filterClause = string.Empty;
                    // Filter rules: an empty criterion gives StringTable.jj(143288186). A value
                    // that starts with StringTable.jj(142719942) after trimming gives the fixed
                    // text StringTable.jj(144849164), and the value itself is later turned into
                    // prefixQuery. Any other value passes through StrDBSafe.
                    if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) != string.Empty)
                    {
                        if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]).Trim().StartsWith(StringTable.jj(142719942)))
                        {
                            filterClause = StringTable.jj(144849164);
                        }
                        else
                        {
                            filterClause = ValueConverter.StrDBSafe(Criteria[StringTable.jj(143278046)]);
                        }
                    }
                    else
                    {
                        filterClause = StringTable.jj(143288186);
                    }
                    // Most places treat this value as absent when it is empty or equals the same
                    // default text used for filterClause. checkJoin, chartJoin and totalQuery test
                    // only for empty.
                    string criteriaValue = ValueConverter.Str(Criteria[StringTable.jj(144841367)]);
                    // One insert statement per detail row: a header, a long source query made of
                    // eleven parts, and a select that feeds them into the created table. With no
                    // detail rows, insertQueries holds only its two closing texts.
                    for (Int32 detailRow = 0; detailRow < dtl_map.Rows.Count; detailRow++)
                    {
                        // Code and id come from the same column, StringTable.jj(143263011): as
                        // text for names and through ValueConverter.Int for id comparisons.
                        string detailCode = ValueConverter.Str(dtl_map.Rows[detailRow][StringTable.jj(143263011)]);
                        Int32 detailId = ValueConverter.Int(dtl_map.Rows[detailRow][StringTable.jj(143263011)]);
                        // valueColumns and sourceQuery start over for every detail row, while
                        // insertQueries keeps accumulating across rows.
                        valueColumns = string.Empty;
                        insertHeader = StringTable.jj(144849405) + detailId + StringTable.jj(143290841);
                        insertHeader = insertHeader + StringTable.jj(144849360) + detailId + StringTable.jj(143290841);
                        selectPrefix = StringTable.jj(143228136);
                        sourceQuery = string.Empty;
                        // Each part follows one pattern: a columnList fragment, the detail code,
                        // codeList, sometimes detailId, filterClause, two closing fragments
                        // carrying the detail code, and a matching valueColumns segment that
                        // starts with StringTable.jj(144849332).
                        valueColumns += StringTable.jj(144849332);
                        sourceQuery = sourceQuery + StringTable.jj(144849286) + columnList1 + StringTable.jj(144849307) + detailCode + StringTable.jj(144848990) + codeList + StringTable.jj(144836435) + filterClause + StringTable.jj(144836543);
                        sourceQuery = sourceQuery + StringTable.jj(144836190) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144836113) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144836310) + detailCode + StringTable.jj(144836263) + detailCode + StringTable.jj(144836273) + detailCode + StringTable.jj(144835947);
                        valueColumns += StringTable.jj(144849332);
                        sourceQuery = sourceQuery + StringTable.jj(144835929) + columnList2 + StringTable.jj(144835891) + detailCode + StringTable.jj(144836086) + codeList + StringTable.jj(144836435) + filterClause + StringTable.jj(144836543);
                        sourceQuery = sourceQuery + StringTable.jj(144835819) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144835797) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144835767) + detailCode + StringTable.jj(144835716) + detailCode + StringTable.jj(144835734) + detailCode + StringTable.jj(144835947);
                        valueColumns += StringTable.jj(144849332);
                        // From this part on, several parts also embed detailId, which the first
                        // two do not.
                        sourceQuery = sourceQuery + StringTable.jj(144835400) + columnList3 + StringTable.jj(144835387) + detailCode + StringTable.jj(144835527) + codeList + StringTable.jj(144835274) + detailId + StringTable.jj(144835209) + filterClause + StringTable.jj(144835059);
                        sourceQuery = sourceQuery + StringTable.jj(144834665) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144834641) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144834617) + detailCode + StringTable.jj(144834583) + detailCode + StringTable.jj(144834799) + detailCode + StringTable.jj(144835947);
                        valueColumns += StringTable.jj(144849332);
                        // This part wraps columnList5 around two columnList4 parts joined by
                        // StringTable.jj(143073165). Both inner parts use the same codeList,
                        // detailId and filterClause.
                        sourceQuery = sourceQuery + StringTable.jj(144834735) + columnList5 + StringTable.jj(144838523) + detailCode + StringTable.jj(144838421);
                        sourceQuery = sourceQuery + StringTable.jj(144835400) + columnList4 + StringTable.jj(144838427) + codeList + StringTable.jj(144835274) + detailId + StringTable.jj(144838398) + filterClause + StringTable.jj(144837923);
                        sourceQuery += StringTable.jj(143073165);
                        sourceQuery = sourceQuery + StringTable.jj(144835400) + columnList4 + StringTable.jj(144838048) + codeList + StringTable.jj(144835274) + detailId + StringTable.jj(144838398) + filterClause + StringTable.jj(144837923);
                        sourceQuery += StringTable.jj(144837479);
                        sourceQuery += StringTable.jj(144837501);
                        sourceQuery = sourceQuery + StringTable.jj(144837627) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144837539) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144837515) + detailCode + StringTable.jj(144837222) + detailCode + StringTable.jj(144837246) + detailCode + StringTable.jj(144835947);
                        valueColumns += StringTable.jj(144849332);
                        // Uses the linking text StringTable.jj(144836674) before detailId instead
                        // of StringTable.jj(144835274), and the columnList7 part below does the
                        // same.
                        sourceQuery = sourceQuery + StringTable.jj(144837182) + columnList6 + StringTable.jj(144837358) + detailCode + StringTable.jj(144837290) + codeList + StringTable.jj(144836674) + detailId + StringTable.jj(144838398) + filterClause + StringTable.jj(144835059);
                        sourceQuery = sourceQuery + StringTable.jj(144836608) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144836840) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144836816) + detailCode + StringTable.jj(144836783) + detailCode + StringTable.jj(144836743) + detailCode + StringTable.jj(144835947);
                        valueColumns += StringTable.jj(144849332);
                        sourceQuery = sourceQuery + StringTable.jj(144835400) + columnList7 + StringTable.jj(144840519) + detailCode + StringTable.jj(144840448) + codeList + StringTable.jj(144836674) + detailId + StringTable.jj(144838398) + filterClause + StringTable.jj(144840396);
                        sourceQuery = sourceQuery + StringTable.jj(144840005) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144839981) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144839957) + detailCode + StringTable.jj(144840160) + detailCode + StringTable.jj(144840184) + detailCode + StringTable.jj(144835947);
                        valueColumns += StringTable.jj(144849332);
                        // No detailId here. This part links codeList to filterClause through
                        // StringTable.jj(144839482).
                        sourceQuery = sourceQuery + StringTable.jj(144840120) + columnList8 + StringTable.jj(144839749) + detailCode + StringTable.jj(144839686) + codeList + StringTable.jj(144839482) + filterClause + StringTable.jj(144839562);
                        sourceQuery = sourceQuery + StringTable.jj(144839199) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144839367) + detailCode + StringTable.jj(144836339);
                        // From this part on, each valueColumns segment repeats the detail code
                        // four times instead of three.
                        valueColumns = valueColumns + StringTable.jj(144839343) + detailCode + StringTable.jj(144839354) + detailCode + StringTable.jj(144839314) + detailCode + StringTable.jj(144838994) + detailCode + StringTable.jj(144838931);
                        valueColumns += StringTable.jj(144849332);
                        // Same nested shape as the columnList5 part: columnList10 wrapping two
                        // columnList9 parts joined by StringTable.jj(143073165).
                        sourceQuery = sourceQuery + StringTable.jj(144839164) + columnList10 + StringTable.jj(144839094) + detailCode + StringTable.jj(144838421);
                        sourceQuery = sourceQuery + StringTable.jj(144838693) + columnList9 + StringTable.jj(144838881) + codeList + StringTable.jj(144842729) + filterClause + StringTable.jj(144839562);
                        sourceQuery += StringTable.jj(143073165);
                        sourceQuery = sourceQuery + StringTable.jj(144838693) + columnList9 + StringTable.jj(144842360) + codeList + StringTable.jj(144842729) + filterClause + StringTable.jj(144839562);
                        sourceQuery += StringTable.jj(144842023);
                        sourceQuery += StringTable.jj(144842044);
                        sourceQuery = sourceQuery + StringTable.jj(144842117) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144841837) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144841813) + detailCode + StringTable.jj(144841760) + detailCode + StringTable.jj(144841784) + detailCode + StringTable.jj(144841976) + detailCode + StringTable.jj(144838931);
                        valueColumns += StringTable.jj(144849332);
                        // The columnList11 part and the aggregate part are the only ones that add
                        // criteriaValue, and only when it is neither empty nor the default text.
                        sourceQuery = sourceQuery + StringTable.jj(144838693) + columnList11 + StringTable.jj(144841913) + detailCode + StringTable.jj(144841594) + codeList + StringTable.jj(144841223) + filterClause + StringTable.jj(143290360);
                        if (criteriaValue != string.Empty && criteriaValue != StringTable.jj(143288186))
                        {
                            sourceQuery = sourceQuery + StringTable.jj(145402544) + ValueConverter.StrDBSafe(criteriaValue) + StringTable.jj(143290113);
                        }
                        sourceQuery += StringTable.jj(144841068);
                        sourceQuery = sourceQuery + StringTable.jj(144840991) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144841159) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144841135) + detailCode + StringTable.jj(144841093) + detailCode + StringTable.jj(144841117) + detailCode + StringTable.jj(144840797) + detailCode + StringTable.jj(144840722);
                        valueColumns += StringTable.jj(144849332);
                        sourceQuery = sourceQuery + StringTable.jj(144838693) + columnList12 + StringTable.jj(144840958) + detailCode + StringTable.jj(144840891) + codeList + StringTable.jj(144842729) + filterClause + StringTable.jj(144839562);
                        sourceQuery = sourceQuery + StringTable.jj(144893546) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144893522) + detailCode + StringTable.jj(144836339);
                        valueColumns = valueColumns + StringTable.jj(144893498) + detailCode + StringTable.jj(144893457) + detailCode + StringTable.jj(144893673) + detailCode + StringTable.jj(144893609) + detailCode + StringTable.jj(144838931);
                        valueColumns += StringTable.jj(144849332);
                        // The aggregate part uses the mapped-column expressions built in the
                        // master loop instead of a columnList.
                        sourceQuery = sourceQuery + StringTable.jj(144893294) + aggregateColumns + StringTable.jj(144893237) + detailCode + StringTable.jj(144893438) + codeList + StringTable.jj(144893085) + filterClause + StringTable.jj(143290360);
                        if (criteriaValue != string.Empty && criteriaValue != StringTable.jj(143288186))
                        {
                            sourceQuery = sourceQuery + StringTable.jj(145402544) + ValueConverter.StrDBSafe(criteriaValue) + StringTable.jj(143290113);
                        }
                        sourceQuery += StringTable.jj(144892692);
                        sourceQuery = sourceQuery + StringTable.jj(144892801) + detailCode + StringTable.jj(144836152);
                        sourceQuery = sourceQuery + StringTable.jj(144892529) + detailCode + StringTable.jj(144836339);
                        // Only the last part gets this third closing fragment with the detail
                        // code.
                        sourceQuery = sourceQuery + StringTable.jj(144892449) + detailCode + StringTable.jj(144892433);
                        valueColumns = valueColumns + StringTable.jj(144892642) + detailCode + StringTable.jj(144892609) + detailCode + StringTable.jj(144892577) + detailCode + StringTable.jj(144892265) + detailCode + StringTable.jj(144840722);
                        string selectQuery = string.Empty;
                        // The select for this detail row: the shared select opening, then the
                        // trimmed tableColumns, then this row's valueColumns.
                        selectQuery = selectPrefix + tableColumns + StringTable.jj(144892214) + valueColumns;
                        selectQuery += StringTable.jj(144892017);
                        // Adds filterClause again only when the raw filter criterion is non-empty,
                        // so the default text StringTable.jj(143288186) never reaches this slot.
                        if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) != string.Empty)
                        {
                            selectQuery = selectQuery + StringTable.jj(143277380) + filterClause + StringTable.jj(143290113);
                        }
                        // Header, source query, insert column list and select are joined into one
                        // insert statement for this detail row.
                        insertQueries = insertQueries + insertHeader + sourceQuery + StringTable.jj(144892127) + insertColumns + StringTable.jj(144892080) + selectQuery + StringTable.jj(143332002);
                        // After each insert comes a fixed block that repeats the detail code
                        // eleven times.
                        insertQueries = insertQueries
                            + StringTable.jj(144892090) + detailCode + StringTable.jj(144892061) + detailCode
                            + StringTable.jj(144895833) + detailCode + StringTable.jj(144895971) + detailCode
                            + StringTable.jj(144895925) + detailCode + StringTable.jj(144895615) + detailCode
                            + StringTable.jj(144895489) + detailCode + StringTable.jj(144895691) + detailCode
                            + StringTable.jj(144895645) + detailCode + StringTable.jj(144895271) + detailCode
                            + StringTable.jj(144895465) + detailCode + StringTable.jj(143290841);
                    }
                    // Two closing texts follow the last detail row's statements.
                    insertQueries += StringTable.jj(144895399);
                    insertQueries += StringTable.jj(144895383);
                    // The header statements come first, then the created table, then the inserts,
                    // so the table exists before any insert runs.
                    tableQuery = headerQuery + createTable + insertQueries;

                    string fromClause = string.Empty;
                    string groupClause = string.Empty;
                    string totalQuery = string.Empty;
                    // Fixed source text. groupBy is wrapped between two table strings only when it
                    // is not blank.
                    fromClause = StringTable.jj(144895098);
                    if (!ValueConverter.IsBlank(groupBy))
                    {
                        fromClause = fromClause + StringTable.jj(144895228) + groupBy + StringTable.jj(144895177);
                    }
                    fromClause += StringTable.jj(144894825);
                    fromClause += StringTable.jj(144894699);
                    fromClause += StringTable.jj(144894307);
                    fromClause += StringTable.jj(144894251);
                    fromClause += StringTable.jj(144894413);
                    fromClause += StringTable.jj(144894358);

                    // Defaults to StringTable.jj(143545537), which stays in place whenever fields
                    // matches none of the five substrings.
                    string checkJoin = StringTable.jj(143545537);
                    // Added only when fields contains any of five substrings. It restricts by the
                    // two integer criteria joined with StringTable.jj(143286483) and, when
                    // criteriaValue is non-empty, by that value as well. When column is set, one
                    // more fragment is appended.
                    if (fields.Contains(StringTable.jj(144893995)) || fields.Contains(StringTable.jj(144893965)) || fields.Contains(StringTable.jj(144894178)) || fields.Contains(StringTable.jj(144894206)) || fields.Contains(StringTable.jj(144894160)))
                    {
                        checkJoin = StringTable.jj(144849332);
                        checkJoin += StringTable.jj(144894123);
                        checkJoin += StringTable.jj(144897362);
                        checkJoin = checkJoin + StringTable.jj(144897141) + ValueConverter.Int(Criteria[StringTable.jj(144506018)]) + StringTable.jj(143286483) + ValueConverter.Int(Criteria[StringTable.jj(144506034)]) + StringTable.jj(144897117);
                        if (criteriaValue != string.Empty)
                        {
                            checkJoin = checkJoin + StringTable.jj(144897055) + ValueConverter.StrDBSafe(criteriaValue) + StringTable.jj(144897222);
                        }
                        checkJoin += StringTable.jj(144897215);
                        if (column)
                        {
                            checkJoin += StringTable.jj(144896781);
                        }
                    }
                    // Same default as checkJoin. Six substrings in fields trigger it, with the
                    // same integer and criteriaValue rules.
                    string chartJoin = StringTable.jj(143545537);
                    if (fields.Contains(StringTable.jj(142629592)) || fields.Contains(StringTable.jj(143326516)) || fields.Contains(StringTable.jj(143326681)) || fields.Contains(StringTable.jj(143381329)) || fields.Contains(StringTable.jj(143326688)) || fields.Contains(StringTable.jj(143374732)))
                    {
                        chartJoin = StringTable.jj(144849332);
                        chartJoin += StringTable.jj(144896941);
                        chartJoin += StringTable.jj(144896094);
                        chartJoin = chartJoin + StringTable.jj(144899954) + ValueConverter.Int(Criteria[StringTable.jj(144506018)]) + StringTable.jj(143286483) + ValueConverter.Int(Criteria[StringTable.jj(144506034)]) + StringTable.jj(144899879);
                        if (criteriaValue != string.Empty)
                        {
                            chartJoin = chartJoin + StringTable.jj(144900066) + ValueConverter.StrDBSafe(criteriaValue) + StringTable.jj(144900054);
                        }
                        chartJoin += StringTable.jj(144899979);
                        if (column)
                        {
                            chartJoin += StringTable.jj(144899612);
                        }
                    }
                    // Total statement and join: built only when column is set. The statement adds
                    // criteriaValue when it is non-empty and the filter text when the raw filter
                    // criterion is non-empty.
                    if (column)
                    {
                        string totalJoin = string.Empty;
                        totalQuery = string.Empty;
                        totalJoin = StringTable.jj(144849332);
                        totalQuery = StringTable.jj(144899763);
                        totalQuery = totalQuery + StringTable.jj(144658999) + ValueConverter.Int(Criteria[StringTable.jj(144506018)]) + StringTable.jj(143286483) + ValueConverter.Int(Criteria[StringTable.jj(144506034)]);
                        if (criteriaValue != string.Empty)
                        {
                            totalQuery = totalQuery + StringTable.jj(145402544) + ValueConverter.StrDBSafe(criteriaValue) + StringTable.jj(143290113);
                        }
                        if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) != string.Empty)
                        {
                            totalQuery = totalQuery + StringTable.jj(144898684) + filterClause + StringTable.jj(143290113);
                        }
                        totalQuery += StringTable.jj(144898603);
                        totalQuery += StringTable.jj(144898803);
                        totalJoin += StringTable.jj(144898750);
                        // The total join lands at the end of fromClause, ahead of columnClause and
                        // the other joins.
                        fromClause += totalJoin;
                    }
                    string columnClause = string.Empty;
                    // Default grouping text. A non-empty sql replaces it with
                    // StringTable.jj(144898559) followed by sql.
                    groupClause = StringTable.jj(144898326);
                    if (sql.Length > 0)
                    {
                        groupClause = StringTable.jj(144898559) + sql;
                    }
                    // The same six-substring test on fields adds StringTable.jj(144898120) twice:
                    // once here and once after StringTable.jj(144885285).
                    if (fields.Contains(StringTable.jj(143282870)) || fields.Contains(StringTable.jj(144898471)) || fields.Contains(StringTable.jj(144898492)) || fields.Contains(StringTable.jj(144898455)) || fields.Contains(StringTable.jj(144898144)) || fields.Contains(StringTable.jj(144898175)))
                    {
                        groupClause += StringTable.jj(144898120);
                    }
                    // The grouping statement restricts by the two integer criteria and, below, by
                    // criteriaValue unless it is empty or the default text.
                    groupClause = groupClause + StringTable.jj(144898300) + ValueConverter.Int(Criteria[StringTable.jj(144506018)]) + StringTable.jj(143286483) + ValueConverter.Int(Criteria[StringTable.jj(144506034)]);
                    if (criteriaValue != string.Empty && criteriaValue != StringTable.jj(143288186))
                    {
                        groupClause = groupClause + StringTable.jj(145402544) + ValueConverter.StrDBSafe(criteriaValue) + StringTable.jj(143290113);
                    }
                    // When the raw filter starts with StringTable.jj(142719942), the filter itself
                    // becomes a leading statement after three replacements and a closing text, and
                    // groupClause gets an extra piece. Otherwise prefixQuery is empty.
                    string prefixQuery = ValueConverter.Str(Criteria[StringTable.jj(143278046)]);
                    if (prefixQuery.Trim().StartsWith(StringTable.jj(142719942)))
                    {
                        prefixQuery = prefixQuery.Replace(StringTable.jj(143545537), StringTable.jj(143288242));
                        prefixQuery = prefixQuery.Replace(StringTable.jj(143545537), StringTable.jj(143288242));
                        prefixQuery = prefixQuery.Replace(StringTable.jj(145376848), StringTable.jj(144885750));
                        prefixQuery += StringTable.jj(144885668);
                        groupClause += StringTable.jj(144885663);
                    }
                    else
                    {
                        prefixQuery = string.Empty;
                    }
                    groupClause += StringTable.jj(144885285);
                    if (fields.Contains(StringTable.jj(143282870)) || fields.Contains(StringTable.jj(144898471)) || fields.Contains(StringTable.jj(144898492)) || fields.Contains(StringTable.jj(144898455)) || fields.Contains(StringTable.jj(144898144)) || fields.Contains(StringTable.jj(144898175)))
                    {
                        groupClause += StringTable.jj(144898120);
                    }
                    // A true value under StringTable.jj(144657509) uses StringTable.jj(144849332)
                    // as the column clause, and false uses StringTable.jj(144885261). Two fixed
                    // texts follow in both cases.
                    if (ValueConverter.Bool(Criteria[StringTable.jj(144657509)]))
                    {
                        columnClause = StringTable.jj(144849332);
                    }
                    else
                    {
                        columnClause = StringTable.jj(144885261);
                    }
                    string controlQuery = string.Empty;
                    // The control statement is the finished grouping statement plus two closing
                    // texts, and it sits just before the final select.
                    controlQuery = groupClause;
                    controlQuery += StringTable.jj(144885278);
                    controlQuery += StringTable.jj(144885462);
                    columnClause += StringTable.jj(144885389);
                    columnClause += StringTable.jj(144885006);
                    // Starts with the cid scope, possibly overridden. The filter follows
                    // filterClause's three cases, and the integer pair is added when either
                    // criterion is non-empty as text, even though both values go through
                    // ValueConverter.Int.
                    string whereClause = string.Empty;
                    whereClause = whereClause + StringTable.jj(144668870) + cid;
                    if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) != string.Empty)
                    {
                        if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]).Trim().StartsWith(StringTable.jj(142719942)))
                        {
                            whereClause += StringTable.jj(144884846);
                        }
                        else
                        {
                            whereClause = whereClause + StringTable.jj(145466763) + ValueConverter.StrDBSafe(Criteria[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                        }
                    }
                    else
                    {
                        whereClause += StringTable.jj(144884795);
                    }
                    if (ValueConverter.Str(Criteria[StringTable.jj(144506018)]) != string.Empty || ValueConverter.Str(Criteria[StringTable.jj(144506034)]) != string.Empty)
                    {
                        whereClause = whereClause + StringTable.jj(144884975) + ValueConverter.Int(Criteria[StringTable.jj(144506018)]) + StringTable.jj(143286483) + ValueConverter.Int(Criteria[StringTable.jj(144506034)]) + StringTable.jj(143290113);
                    }
                    // Two replacements on fields run just before it is placed in the final select.
                    // The substring tests above saw the unreplaced text.
                    fields = fields.Replace(StringTable.jj(144884950), StringTable.jj(144884899));
                    fields = fields.Replace(StringTable.jj(144884927), StringTable.jj(144884872));
                    string distinctClause = string.Empty;
                    // distinctClause is set only when the entry under StringTable.jj(144884580)
                    // equals StringTable.jj(143289167).
                    if (ValueConverter.Str(Criteria[StringTable.jj(144884580)]) == StringTable.jj(143289167))
                    {
                        distinctClause = StringTable.jj(144884592);
                    }
                    // Final order: prefixQuery, tableQuery, totalQuery, controlQuery, then the
                    // select opening, fields with leading and trailing commas trimmed,
                    // distinctClause, fromClause, columnClause, checkJoin, chartJoin, whereClause,
                    // groupcode and orderBy. Changing this order changes which statements run
                    // before the final select.
                    returnQuery = prefixQuery + tableQuery + totalQuery + controlQuery + StringTable.jj(143228136) + fields.Trim(',') + StringTable.jj(144884473) + distinctClause + fromClause + columnClause + checkJoin + chartJoin + whereClause + groupcode + orderBy;
                    returnQuery += StringTable.jj(144884390);
                    // The extra closing text is appended only when a total statement was built,
                    // that is, only when column is set.
                    if (totalQuery != string.Empty)
                    {
                        returnQuery += StringTable.jj(144884038);
                    }
                }
                else if (action == StringTable.jj(143194977).ToLower() || action == StringTable.jj(143188623).ToLower())
                {
                    // Second group: a single select over fixed joins plus optional joins scoped to
                    // the company. StringTable.jj(143188623) also clears groupcode and rewrites
                    // fields, and StringTable.jj(143194977) removes three texts from the finished
                    // query.
                    string fromQuery = string.Empty;
                    string fields = ValueConverter.Str(Criteria[StringTable.jj(144847620)]);
                    string orderBy = ValueConverter.Str(Criteria[StringTable.jj(144847856)]);
                    if (action == StringTable.jj(143188623).ToLower())
                    {
                        groupcode = string.Empty;
                    }
                    if (action == StringTable.jj(143188623).ToLower())
                    {
                        // A fixed suffix is added, then four replacements run in order. A later
                        // replacement can act on text introduced by an earlier one.
                        fields += StringTable.jj(144884013);
                        fields = fields.Replace(StringTable.jj(144883980), StringTable.jj(144884205));
                        fields = fields.Replace(StringTable.jj(144884222), StringTable.jj(144884188));
                        fields = fields.Replace(StringTable.jj(143310796), StringTable.jj(144884107));
                        fields = fields.Replace(StringTable.jj(144883804), StringTable.jj(144883759));
                    }
                    fromQuery = StringTable.jj(144883720);
                    fromQuery += StringTable.jj(144887762);
                    fromQuery += StringTable.jj(144887369);
                    // Seven substrings in fields, the six tested for chartJoin plus
                    // StringTable.jj(143326447), add a join scoped twice by Users.CompanyID. cid
                    // is not used in this group.
                    if (fields.Contains(StringTable.jj(142629592)) || fields.Contains(StringTable.jj(143326516)) || fields.Contains(StringTable.jj(143326681)) || fields.Contains(StringTable.jj(143381329)) || fields.Contains(StringTable.jj(143326688)) || fields.Contains(StringTable.jj(143374732)) || fields.Contains(StringTable.jj(143326447)))
                    {
                        fromQuery = fromQuery + StringTable.jj(144887105) + Users.CompanyID + StringTable.jj(144886828) + Users.CompanyID + StringTable.jj(144886742);
                    }
                    // The same five substrings as checkJoin add a second join, also scoped twice
                    // by Users.CompanyID.
                    if (fields.Contains(StringTable.jj(144893995)) || fields.Contains(StringTable.jj(144893965)) || fields.Contains(StringTable.jj(144894178)) || fields.Contains(StringTable.jj(144894206)) || fields.Contains(StringTable.jj(144894160)))
                    {
                        fromQuery = fromQuery + StringTable.jj(144886127) + Users.CompanyID + StringTable.jj(144885836) + Users.CompanyID + StringTable.jj(144889832);
                    }
                    fromQuery += StringTable.jj(144889476);
                    fromQuery += StringTable.jj(144889167);
                    fromQuery += StringTable.jj(144894307);
                    fromQuery += StringTable.jj(144894251);
                    fromQuery += StringTable.jj(144894413);
                    fromQuery += StringTable.jj(144894358);
                    // An empty filter scopes by Users.CompanyID. A non-empty filter replaces that
                    // scope and is then inserted a second time after StringTable.jj(143125085).
                    if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) == string.Empty)
                    {
                        fromQuery = fromQuery + StringTable.jj(144889117) + Users.CompanyID;
                    }
                    else
                    {
                        fromQuery = fromQuery + StringTable.jj(144889338) + ValueConverter.Str(Criteria[StringTable.jj(143278046)]) + StringTable.jj(143310060);
                    }
                    if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) != string.Empty)
                    {
                        fromQuery = fromQuery + StringTable.jj(143125085) + ValueConverter.Str(Criteria[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                    }
                    // Opens with StringTable.jj(142719942), the same text whose presence at the
                    // start of a filter marks that filter as a leading statement in the first
                    // group.
                    returnQuery = StringTable.jj(142719942) + fields.Trim(',') + StringTable.jj(144884473) + fromQuery + groupcode + orderBy;
                    if (action == StringTable.jj(143194977).ToLower())
                    {
                        // These removals act on the whole assembled query, including fields,
                        // joins, filter, groupcode and orderBy.
                        returnQuery = returnQuery.Replace(StringTable.jj(144888938), string.Empty);
                        returnQuery = returnQuery.Replace(StringTable.jj(144888898), string.Empty);
                        returnQuery = returnQuery.Replace(StringTable.jj(143381329), string.Empty);
                    }
                }
                else if (action == StringTable.jj(144843037).ToLower())
                {
                    // Third group: one statement built from the company, the two integer criteria,
                    // an integer under StringTable.jj(144888671), trimmed fields, the filter text
                    // under StringTable.jj(144848088), criteriaValue through StrDBSafe, the report
                    // filter twice, and orderBy. An empty report filter becomes
                    // StringTable.jj(143288186). groupcode is not used here.
                    string filter = ValueConverter.Str(Criteria[StringTable.jj(144848088)]);
                    string fields = ValueConverter.Str(Criteria[StringTable.jj(144847620)]);
                    string orderBy = ValueConverter.Str(Criteria[StringTable.jj(144847856)]);
                    string reportFilter = ValueConverter.Str(Criteria[StringTable.jj(143278046)]);
                    if (reportFilter.Length == 0)
                    {
                        reportFilter = StringTable.jj(143288186);
                    }
                    // returnQuery is still empty at this point, so the statement starts directly
                    // with the first table string.
                    returnQuery = returnQuery + StringTable.jj(144888922) + Users.CompanyID
                        + StringTable.jj(144888965) + ValueConverter.Int(Criteria[StringTable.jj(144506018)])
                        + StringTable.jj(144888987) + ValueConverter.Int(Criteria[StringTable.jj(144506034)])
                        + StringTable.jj(144888703) + ValueConverter.Int(Criteria[StringTable.jj(144888671)])
                        + StringTable.jj(144888617) + fields.Trim(',')
                        + StringTable.jj(144888633) + filter
                        + StringTable.jj(144888106) + ValueConverter.StrDBSafe(Criteria[StringTable.jj(144841367)])
                        + StringTable.jj(144887945) + reportFilter
                        + StringTable.jj(144891755) + reportFilter
                        + StringTable.jj(144891801) + orderBy;
                }
                else if (action == StringTable.jj(143188307).ToLower())
                {
                    // Fourth group: a leading date statement, then a select whose source depends
                    // on which dates were supplied, with the same filter and company scope as the
                    // second group.
                    string fromQuery = string.Empty;
                    string fields = ValueConverter.Str(Criteria[StringTable.jj(144847620)]);
                    string orderBy = ValueConverter.Str(Criteria[StringTable.jj(144847856)]);
                    string dateQuery = string.Empty;
                    dateQuery += StringTable.jj(144891427);
                    dateQuery += StringTable.jj(144891404);
                    // Both dates pass through ValueConverter.Date and are formatted with
                    // StringTable.jj(143288094), even when their criteria are absent. Presence
                    // decides only which source fragment follows.
                    dateQuery = dateQuery + StringTable.jj(144891630) + ValueConverter.Date(Criteria[StringTable.jj(143263602)]).ToString(StringTable.jj(143288094)) + StringTable.jj(144891591);
                    dateQuery = dateQuery + StringTable.jj(144891601) + ValueConverter.Date(Criteria[StringTable.jj(143263525)]).ToString(StringTable.jj(143288094)) + StringTable.jj(144891567);
                    fromQuery = StringTable.jj(145376848);
                    fromQuery += StringTable.jj(144891577);
                    // Both dates, only the first, or only the second each add their own fragment.
                    // With neither date, no fragment is added.
                    if (ValueConverter.Str(Criteria[StringTable.jj(143263602)]) != string.Empty && ValueConverter.Str(Criteria[StringTable.jj(143263525)]) != string.Empty)
                    {
                        fromQuery += StringTable.jj(144891215);
                    }
                    else if (ValueConverter.Str(Criteria[StringTable.jj(143263602)]) != string.Empty)
                    {
                        fromQuery += StringTable.jj(144891194);
                    }
                    else if (ValueConverter.Str(Criteria[StringTable.jj(143263525)]) != string.Empty)
                    {
                        fromQuery += StringTable.jj(144891162);
                    }
                    fromQuery += StringTable.jj(144891387);
                    fromQuery += StringTable.jj(144321114);
                    fromQuery += StringTable.jj(144889167);
                    fromQuery += StringTable.jj(144894307);
                    fromQuery += StringTable.jj(144894251);
                    fromQuery += StringTable.jj(144894413);
                    fromQuery += StringTable.jj(144894358);
                    fromQuery += StringTable.jj(144887762);
                    // Same filter and company scope rule as the second group: an empty filter uses
                    // Users.CompanyID, and a non-empty filter is inserted twice.
                    if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) == string.Empty)
                    {
                        fromQuery = fromQuery + StringTable.jj(144889117) + Users.CompanyID;
                    }
                    else
                    {
                        fromQuery = fromQuery + StringTable.jj(144889338) + ValueConverter.Str(Criteria[StringTable.jj(143278046)]) + StringTable.jj(143310060);
                    }
                    if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) != string.Empty)
                    {
                        fromQuery = fromQuery + StringTable.jj(143125085) + ValueConverter.Str(Criteria[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                    }
                    // The date statement comes first, then the select opening, trimmed fields,
                    // source, groupcode and orderBy.
                    returnQuery = dateQuery + StringTable.jj(143228136) + fields.Trim(',') + StringTable.jj(144884473) + fromQuery + groupcode + orderBy;
                }
                else if (action == StringTable.jj(143188350).ToLower())
                {
                    // Fifth group: the same date statement and date-dependent source choice as the
                    // fourth group, with different fixed source fragments and a closing text
                    // appended at the end.
                    string fromQuery = string.Empty;
                    string dateQuery = string.Empty;
                    dateQuery += StringTable.jj(144891427);
                    dateQuery += StringTable.jj(144891404);
                    dateQuery = dateQuery + StringTable.jj(144891630) + ValueConverter.Date(Criteria[StringTable.jj(143263602)]).ToString(StringTable.jj(143288094)) + StringTable.jj(144891591);
                    dateQuery = dateQuery + StringTable.jj(144891601) + ValueConverter.Date(Criteria[StringTable.jj(143263525)]).ToString(StringTable.jj(143288094)) + StringTable.jj(144891567);
                    string fields = ValueConverter.Str(Criteria[StringTable.jj(144847620)]);
                    string orderBy = ValueConverter.Str(Criteria[StringTable.jj(144847856)]);
                    fromQuery = StringTable.jj(145376848);
                    fromQuery += StringTable.jj(144890983);
                    // Same three-way choice as the fourth group, using this group's own fragments.
                    if (ValueConverter.Str(Criteria[StringTable.jj(143263602)]) != string.Empty && ValueConverter.Str(Criteria[StringTable.jj(143263525)]) != string.Empty)
                    {
                        fromQuery += StringTable.jj(144890931);
                    }
                    else if (ValueConverter.Str(Criteria[StringTable.jj(143263602)]) != string.Empty)
                    {
                        fromQuery += StringTable.jj(144891132);
                    }
                    else if (ValueConverter.Str(Criteria[StringTable.jj(143263525)]) != string.Empty)
                    {
                        fromQuery += StringTable.jj(144891040);
                    }
                    fromQuery += StringTable.jj(144891029);
                    fromQuery += StringTable.jj(144890666);
                    fromQuery += StringTable.jj(144890829);
                    fromQuery += StringTable.jj(144890479);
                    fromQuery += StringTable.jj(144321114);
                    fromQuery += StringTable.jj(144889167);
                    fromQuery += StringTable.jj(144894307);
                    fromQuery += StringTable.jj(144894251);
                    fromQuery += StringTable.jj(144894413);
                    fromQuery += StringTable.jj(144894358);
                    fromQuery += StringTable.jj(144887762);
                    if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) == string.Empty)
                    {
                        fromQuery = fromQuery + StringTable.jj(144889117) + Users.CompanyID;
                    }
                    else
                    {
                        fromQuery = fromQuery + StringTable.jj(144889338) + ValueConverter.Str(Criteria[StringTable.jj(143278046)]) + StringTable.jj(143310060);
                    }
                    if (ValueConverter.Str(Criteria[StringTable.jj(143278046)]) != string.Empty)
                    {
                        fromQuery = fromQuery + StringTable.jj(143125085) + ValueConverter.Str(Criteria[StringTable.jj(143278046)]) + StringTable.jj(143290113);
                    }
                    returnQuery = dateQuery + StringTable.jj(143228136) + fields.Trim(',') + StringTable.jj(144884473) + fromQuery + groupcode + orderBy;
                    // The closing text is added after orderBy, so callers that extend the order
                    // clause must do so before this point.
                    returnQuery += StringTable.jj(144890371);
                }
                // An unrecognised action leaves returnQuery empty, so the caller gets an empty
                // string rather than null.
                return returnQuery;
            }
            return null;
        }

        /// <summary>
        /// Returns false without any call when data is not a HybridDictionary. Otherwise the answer
        /// and result come from MsDal.checkloginexist, which is passed strQuery while it is still
        /// empty.
        /// </summary>
        bool IDao.CheckRecordExist(object data, out string result)
        {
            result = string.Empty;
            string strQuery = string.Empty;
            if (data is HybridDictionary)
            {
                return MsDal.checkloginexist(strQuery, out result);
            }
            return false;
        }
    }
}
