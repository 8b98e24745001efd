/*
 * Builds and runs SQL for reimbursement policies of the current company, taking a HybridDictionary
 * of form values as its only input. The two select methods pick a query by a mode entry and return
 * null when the mode or the input type does not match. InsertData and UpdateData each build one
 * multi-statement batch: the policy statement, then either exemption-limit statements or
 * plan-by-limit statements, then optional rows from a nested dictionary. They trim the final
 * character of the batch and send it in a single call. Every statement is scoped by the static
 * Users.CompanyID, so that value must be set before any call.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using global::Conversion;
    using System;
    using System.Collections.Specialized;
    using System.Data;

    /// <summary>
    /// All members are explicit IDao implementations, so callers reach them only through an IDao
    /// reference.
    /// </summary>
    public class ReimbursementPolicy_Add : BaseDao, IDao
    {
        /// <summary>
        /// Each instance owns its own data tier; every method sends its SQL through it, and the
        /// data tier's error text comes back through the out parameter.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        public ReimbursementPolicy_Add()
        {
        }

        /// <summary>
        /// Runs a query only when the mode entry equals the expected resolved string; otherwise it
        /// returns null with an empty error, so null on its own does not carry error text.
        /// </summary>
        object IDao.SelectObject(object criteria, out string error)
        {
            error = "";
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                if (ValueConverter.Str(values[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142984965))
                {
                    // The company id is the only criterion appended to the resolved query text.
                    string query = StringTable.ResolveString(145609392) + Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(query, out error);
                }
            }
            return null;
        }

        DataTable IDao.SelectData(object criteria, out string error)
        {
            // Error is cleared first so that both null paths below report empty error text.
            error = "";
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                if (ValueConverter.Str(values[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145609024))
                {
                    // The key value passes through StrDBSafe before it is placed between two
                    // resolved fragments, and the company id is appended last.
                    string query = StringTable.ResolveString(145608998) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145617728)]) + StringTable.ResolveString(145566276) + Users.CompanyID;
                    return this.dataTier.ExecuteDataTable(query, out error);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the scalar produced by the whole batch, converted with ValueConverter.Int, or 0
        /// when criteria is not a HybridDictionary.
        /// </summary>
        int IDao.InsertData(object criteria, out string error)
        {
            error = "";
            string sql = "";
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                sql = StringTable.ResolveString(145609096);
                // Values are joined mostly by one shared resolved separator: text goes through
                // StrDBSafe, amounts through Dbl, and flags and counts through Int. The order of
                // the terms must stay aligned with the resolved leading fragment. Two of the flags
                // written here also decide below which child statements are added.
                sql = sql + StringTable.ResolveString(145608808) + Users.CompanyID
                    + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145376793)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Dbl(values[StringTable.ResolveString(143265864)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Int(values[StringTable.ResolveString(145612645)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Int(values[StringTable.ResolveString(145612661)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Dbl(values[StringTable.ResolveString(143266833)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Int(values[StringTable.ResolveString(144333988)])
                    + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143901788)])
                    + StringTable.ResolveString(143282923) + ValueConverter.Int(values[StringTable.ResolveString(145612608)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Int(values[StringTable.ResolveString(145612633)])
                    + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145612597)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Int(values[StringTable.ResolveString(145612557)])
                    + StringTable.ResolveString(143288297) + ValueConverter.Int(values[StringTable.ResolveString(145612573)])
                    + StringTable.ResolveString(143141830);
                // Another resolved fragment follows the policy statement before any child
                // statements are appended.
                sql += StringTable.ResolveString(145612780);
                // When this flag is 1, only exemption limits are added; for any other value, plan
                // and limit pairs from the company selections are added instead.
                if (ValueConverter.Int(values[StringTable.ResolveString(144333988)]) == 1)
                {
                    // Only the first element of the array is read, and its limit list is comma
                    // separated. Split keeps empty entries, so "4,,6" yields three ids with an
                    // empty one in the middle.
                    HybridDictionary[] exemptions = (HybridDictionary[])values[StringTable.ResolveString(144333628)];
                    if (ValueConverter.Str(exemptions[0][StringTable.ResolveString(143324683)]).Length > 0)
                    {
                        string[] limitIds = ValueConverter.Str(exemptions[0][StringTable.ResolveString(143324683)]).Split(',');
                        for (int limitIndex = 0; limitIndex < limitIds.Length; limitIndex++)
                        {
                            // Each limit id yields one statement tagged with the company id.
                            sql = sql + StringTable.ResolveString(145612709) + Users.CompanyID + StringTable.ResolveString(145612361) + ValueConverter.StrDBSafe(limitIds[limitIndex]) + StringTable.ResolveString(143332002);
                        }
                    }
                }
                else
                {
                    // Each selection row carries a comma-separated plan list and a comma-separated
                    // limit list, and the statements added for it are their cross product.
                    HybridDictionary[] companySelections = (HybridDictionary[])values[StringTable.ResolveString(144333701)];
                    for (int row = 0; row < companySelections.Length; row++)
                    {
                        // Both lists are split before the emptiness checks. Splitting an empty
                        // string gives one empty entry, so the length checks below are what stop
                        // the loops from emitting a blank plan or limit.
                        string[] plans = ValueConverter.Str(companySelections[row][StringTable.ResolveString(143268775)]).Split(',');
                        string[] limitIds = ValueConverter.Str(companySelections[row][StringTable.ResolveString(143324683)]).Split(',');
                        if (ValueConverter.Str(companySelections[row][StringTable.ResolveString(143268775)]).Length > 0)
                        {
                            // Example: plans "3,5" and limits "1,2" give four statements, in the
                            // order 3-1, 3-2, 5-1, 5-2.
                            for (int planIndex = 0; planIndex < plans.Length; planIndex++)
                            {
                                if (ValueConverter.Str(companySelections[row][StringTable.ResolveString(143324683)]).Length > 0 && ValueConverter.Str(companySelections[row][StringTable.ResolveString(143324683)]).Length > 0)
                                {
                                    for (int limitIndex = 0; limitIndex < limitIds.Length; limitIndex++)
                                    {
                                        sql = sql + StringTable.ResolveString(145612324) + Users.CompanyID + StringTable.ResolveString(145612361) + ValueConverter.StrDBSafe(plans[planIndex]) + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(limitIds[limitIndex]) + StringTable.ResolveString(143332002);
                                    }
                                }
                            }
                        }
                    }
                }
                // Rows from the nested dictionary are added only when this flag, also written into
                // the policy statement, equals 1.
                if (ValueConverter.Int(values[StringTable.ResolveString(145612608)]) == 1)
                {
                    // The nested dictionary holds the rows flattened: each key is a field name, a
                    // resolved separator and the zero-based row index.
                    HybridDictionary esiValues = (HybridDictionary)values[StringTable.ResolveString(145612509)];
                    // The array index of each field name decides where its value lands in the
                    // statement, not the order in which the names are listed.
                    string[] fields = { StringTable.ResolveString(143307380), StringTable.ResolveString(145612459), StringTable.ResolveString(145612475), StringTable.ResolveString(145612430), StringTable.ResolveString(145612447), StringTable.ResolveString(145612143) };
                    // The row count uses integer division by six, so 12 entries give rows 0 and 1,
                    // and any leftover entries are never read.
                    for (int row = 0; row < esiValues.Count / 6; row++)
                    {
                        sql = sql + StringTable.ResolveString(145612152) + Users.CompanyID + StringTable.ResolveString(145612173);
                        // Fields 0 and 2 pass through StrDBSafe and field 1 through Int, each
                        // followed by its own resolved fragment.
                        sql = sql + ValueConverter.StrDBSafe(esiValues[fields[0] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) + StringTable.ResolveString(143282923) + ValueConverter.Int(esiValues[ValueConverter.Str(fields[1] + StringTable.ResolveString(143292615) + ValueConverter.Str(row))]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(esiValues[fields[2] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) + StringTable.ResolveString(143282923);
                        // An empty field 4 is replaced by one resolved literal; otherwise its
                        // value is wrapped on both sides by another resolved fragment. Field 4 is
                        // written before field 3.
                        sql = sql + (ValueConverter.Str(esiValues[fields[4] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) == string.Empty ? StringTable.ResolveString(143288085) : StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(esiValues[fields[4] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) + StringTable.ResolveString(143288107)) + StringTable.ResolveString(143288297);
                        // An empty field 3 becomes a different resolved literal, while a non-empty
                        // value is inserted without wrapping.
                        sql = sql + (ValueConverter.Str(esiValues[fields[3] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) == string.Empty ? StringTable.ResolveString(143288186) : ValueConverter.StrDBSafe(esiValues[fields[3] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)])) + StringTable.ResolveString(143288297);
                        // Field 5 closes the row as an integer, followed by the same terminator
                        // used after the policy statement.
                        sql = sql + ValueConverter.Int(esiValues[fields[5] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) + StringTable.ResolveString(143141830);
                    }
                }
                // Exactly one trailing character is dropped from whichever fragment was appended
                // last. Any new fragment added at the end of the batch must allow for that.
                if (sql.Length > 0)
                {
                    sql = sql.Substring(0, sql.Length - 1);
                }
                // All statements run in one call, and the scalar it returns is converted with
                // ValueConverter.Int.
                return ValueConverter.Int(this.dataTier.GetExecuteScalar(sql, out error));
            }
            return 0;
        }

        /// <summary>
        /// Rewrites a policy and its child statements in one batch and returns UpdateDB's result,
        /// or 0 for non-dictionary criteria.
        /// </summary>
        int IDao.UpdateData(object criteria, out string error)
        {
            error = "";
            string sql = "";
            int result = 0;
            if (criteria is HybridDictionary)
            {
                HybridDictionary values = (HybridDictionary)criteria;
                // Each value here follows its own resolved fragment rather than a shared
                // separator. The last value is the record id that the child statements below
                // reuse. It is written here through Int, but inserted into the child statements
                // through StrDBSafe.
                sql = sql + StringTable.ResolveString(145612186) + Users.CompanyID
                    + StringTable.ResolveString(145611856) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143265864)])
                    + StringTable.ResolveString(145611826) + ValueConverter.Int(values[StringTable.ResolveString(145612645)])
                    + StringTable.ResolveString(145612005) + ValueConverter.Int(values[StringTable.ResolveString(145612661)])
                    + StringTable.ResolveString(145611975) + ValueConverter.Dbl(values[StringTable.ResolveString(143266833)])
                    + StringTable.ResolveString(145611948) + ValueConverter.Int(values[StringTable.ResolveString(144333988)])
                    + StringTable.ResolveString(145611904) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(143901788)])
                    + StringTable.ResolveString(145611619) + ValueConverter.Int(values[StringTable.ResolveString(145612608)])
                    + StringTable.ResolveString(145611585) + ValueConverter.Int(values[StringTable.ResolveString(145612633)])
                    + StringTable.ResolveString(145611554) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145612597)])
                    + StringTable.ResolveString(145611528) + ValueConverter.Int(values[StringTable.ResolveString(145612557)])
                    + StringTable.ResolveString(145611764) + ValueConverter.Int(values[StringTable.ResolveString(145612573)])
                    + StringTable.ResolveString(145611721) + ValueConverter.Int(values[StringTable.ResolveString(145611703)]);
                // The text value that InsertData writes first is appended here after its own
                // fragment and closed by a resolved terminator.
                sql = sql + StringTable.ResolveString(145611655) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145376793)]) + StringTable.ResolveString(143290841);
                // The branch choice is the same as in InsertData, but each child statement also
                // carries the record id between the company id and the limit id.
                if (ValueConverter.Int(values[StringTable.ResolveString(144333988)]) == 1)
                {
                    HybridDictionary[] exemptions = (HybridDictionary[])values[StringTable.ResolveString(144333628)];
                    if (ValueConverter.Str(exemptions[0][StringTable.ResolveString(143324683)]).Length > 0)
                    {
                        string[] limitIds = ValueConverter.Str(exemptions[0][StringTable.ResolveString(143324683)]).Split(',');
                        for (int limitIndex = 0; limitIndex < limitIds.Length; limitIndex++)
                        {
                            sql = sql + StringTable.ResolveString(145612709) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145611703)]) + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(limitIds[limitIndex]) + StringTable.ResolveString(143332002);
                        }
                    }
                }
                else
                {
                    // As in the insert, each selection row gives the cross product of its plans
                    // and limits. Each statement holds the company id, the record id, a plan and a
                    // limit.
                    HybridDictionary[] companySelections = (HybridDictionary[])values[StringTable.ResolveString(144333701)];
                    for (int row = 0; row < companySelections.Length; row++)
                    {
                        string[] plans = ValueConverter.Str(companySelections[row][StringTable.ResolveString(143268775)]).Split(',');
                        string[] limitIds = ValueConverter.Str(companySelections[row][StringTable.ResolveString(143324683)]).Split(',');
                        if (ValueConverter.Str(companySelections[row][StringTable.ResolveString(143268775)]).Length > 0)
                        {
                            for (int planIndex = 0; planIndex < plans.Length; planIndex++)
                            {
                                if (ValueConverter.Str(companySelections[row][StringTable.ResolveString(143324683)]).Length > 0 && ValueConverter.Str(companySelections[row][StringTable.ResolveString(143324683)]).Length > 0)
                                {
                                    for (int limitIndex = 0; limitIndex < limitIds.Length; limitIndex++)
                                    {
                                        sql = sql + StringTable.ResolveString(145612324) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145611703)]) + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(plans[planIndex]) + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(limitIds[limitIndex]) + StringTable.ResolveString(143332002);
                                    }
                                }
                            }
                        }
                    }
                }
                if (ValueConverter.Int(values[StringTable.ResolveString(145612608)]) == 1)
                {
                    HybridDictionary esiValues = (HybridDictionary)values[StringTable.ResolveString(145612509)];
                    // Nested rows are rebuilt only when the nested dictionary's own flag entry
                    // equals a resolved value. That flag entry is counted in Count, so 13 entries
                    // still give 13 / 6 = 2 rows.
                    if (ValueConverter.Str(esiValues[StringTable.ResolveString(145611344)]) == StringTable.ResolveString(143289167))
                    {
                        // A statement keyed by the record id and the company id is added before
                        // the rows are written again.
                        sql = sql + StringTable.ResolveString(145611297) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145611703)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(143290841);
                        string[] fields = { StringTable.ResolveString(143307380), StringTable.ResolveString(145612459), StringTable.ResolveString(145612475), StringTable.ResolveString(145612430), StringTable.ResolveString(145612447), StringTable.ResolveString(145612143) };
                        for (int row = 0; row < esiValues.Count / 6; row++)
                        {
                            // Row statements here put the record id before the six field values,
                            // which then follow the same rules as in InsertData.
                            sql = sql + StringTable.ResolveString(145612152) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.StrDBSafe(values[StringTable.ResolveString(145611703)]) + StringTable.ResolveString(143282692);
                            sql = sql + ValueConverter.StrDBSafe(esiValues[fields[0] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) + StringTable.ResolveString(143282923) + ValueConverter.Int(esiValues[ValueConverter.Str(fields[1] + StringTable.ResolveString(143292615) + ValueConverter.Str(row))]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(esiValues[fields[2] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) + StringTable.ResolveString(143282923);
                            sql = sql + (ValueConverter.Str(esiValues[fields[4] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) == string.Empty ? StringTable.ResolveString(143288085) : StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(esiValues[fields[4] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) + StringTable.ResolveString(143288107)) + StringTable.ResolveString(143288297);
                            sql = sql + (ValueConverter.Str(esiValues[fields[3] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) == string.Empty ? StringTable.ResolveString(143288186) : ValueConverter.StrDBSafe(esiValues[fields[3] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)])) + StringTable.ResolveString(143288297);
                            sql = sql + ValueConverter.Int(esiValues[fields[5] + StringTable.ResolveString(143292615) + ValueConverter.Str(row)]) + StringTable.ResolveString(143141830);
                        }
                    }
                }
                // The same one-character trim as in InsertData applies, so the last fragment
                // appended must allow for it.
                if (sql.Length > 0)
                {
                    sql = sql.Substring(0, sql.Length - 1);
                }
                // Unlike InsertData, the batch runs through UpdateDB, and its int result is
                // returned unchanged.
                result = this.dataTier.UpdateDB(sql, out error);
                return result;
            }
            return 0;
        }
    }
}
