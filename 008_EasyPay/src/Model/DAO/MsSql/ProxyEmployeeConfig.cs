/*
 * Builds SQL text from a HybridDictionary of criteria and runs it through one MSDataTier instance,
 * implementing the IDao existence-check, delete, select, insert and update operations. Each method
 * first checks that the criteria object is a HybridDictionary. It then reads the same dictionary
 * entry (keyed by ResolveString(143289925)) and compares it with a series of resolved strings to
 * pick one branch. A branch concatenates resolved SQL fragments with converted dictionary values
 * and, in most branches, Users.CompanyID. Results come back as a boolean from checkloginexist, an
 * affected-row count from UpdateDB, or a DataTable or DataSet from the Execute methods. Several
 * selector values are shared between CheckRecordExist and the write methods, so one criteria
 * dictionary can drive both a duplicate check and the matching write.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using DAL;

    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, not through a ProxyEmployeeConfig variable.
    /// </summary>
    public class ProxyEmployeeConfig : BaseDao, IDao
    {
        /// <summary>
        /// Single data-tier instance created with the object and used by every method here; all
        /// query text built below is handed to it, and no other state is kept between calls.
        /// </summary>
        private MSDataTier _MSDataTier = new MSDataTier();

        /// <summary>
        /// Returns the result of checkloginexist for the query picked by the selector entry. It
        /// returns false when the criteria is not a HybridDictionary or when no selector value
        /// matches, and in those cases no query runs.
        /// </summary>
        bool IDao.CheckRecordExist(object searchCriteria, out string errMsg)
        {
            // The out parameter must be assigned before any return, so it starts empty and is only
            // overwritten by the data tier when a query actually runs.
            errMsg = string.Empty;
            // Any other criteria type skips all branches and falls to the final return false.
            if (searchCriteria is HybridDictionary)
            {
                // Only the dictionary is used from here on; each branch re-reads the selector
                // entry rather than caching it, so the branches are tried strictly in order and
                // the first match returns.
                HybridDictionary dictionary = (HybridDictionary) searchCriteria;
                string str = string.Empty;
                // The selector value here is also an insert selector in InsertData, so this check
                // uses the same three integer entries that the matching insert writes.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630103))
                {
                    // string.Concat calls ToString on each element in order, so with integer
                    // entries 5, 2 and 7 and CompanyID 3 the text is fragment, "5", fragment, "2",
                    // fragment, "7", fragment, "3". ValueConverter.Int keeps these values numeric
                    // before they are concatenated.
                    str = string.Concat(new object[] { StringTable.ResolveString(145629812), ValueConverter.Int(dictionary[StringTable.ResolveString(144067025)]), StringTable.ResolveString(145629920), ValueConverter.Int(dictionary[StringTable.ResolveString(144067003)]), StringTable.ResolveString(145629913), ValueConverter.Int(dictionary[StringTable.ResolveString(144066669)]), StringTable.ResolveString(143310428), Users.CompanyID });
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
                // Pairs with the UpdateData branch that uses the same selector value. It repeats
                // the insert-style check and appends one more condition.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145629844))
                {
                    // Identical to the previous query up to CompanyID, then adds a fragment and
                    // the integer from the entry keyed by ResolveString(143333753). The update
                    // query for this selector also ends with that entry.
                    str = string.Concat(new object[] { StringTable.ResolveString(145629812), ValueConverter.Int(dictionary[StringTable.ResolveString(144067025)]), StringTable.ResolveString(145629920), ValueConverter.Int(dictionary[StringTable.ResolveString(144067003)]), StringTable.ResolveString(145629913), ValueConverter.Int(dictionary[StringTable.ResolveString(144066669)]), StringTable.ResolveString(143310428), Users.CompanyID, StringTable.ResolveString(145629557), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) });
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
                // Pairs with the third InsertData branch. The check mixes one text entry with two
                // integer entries.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145629521))
                {
                    // The text entry goes through ValueConverter.StrDBSafe while the numeric ones
                    // go through ValueConverter.Int. The same entries feed the insert for this
                    // selector, so a change to one conversion should be mirrored there.
                    str = string.Concat(new object[] { StringTable.ResolveString(145629495), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145630744)]), StringTable.ResolveString(143159978), ValueConverter.Int(dictionary[StringTable.ResolveString(143364430)]), StringTable.ResolveString(145629602), ValueConverter.Int(dictionary[StringTable.ResolveString(145629576)]), StringTable.ResolveString(143543744), Users.CompanyID });
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
                // Update counterpart of the previous check. Used together with the UpdateData
                // branch that has the same selector value.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145629292))
                {
                    // Same parts as the previous query, followed by a fragment and the integer
                    // from the entry keyed by ResolveString(143333753).
                    str = string.Concat(new object[] { StringTable.ResolveString(145629495), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145630744)]), StringTable.ResolveString(143159978), ValueConverter.Int(dictionary[StringTable.ResolveString(143364430)]), StringTable.ResolveString(145629602), ValueConverter.Int(dictionary[StringTable.ResolveString(145629576)]), StringTable.ResolveString(143543744), Users.CompanyID, StringTable.ResolveString(145629250), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) });
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
                // Pairs with the first InsertData branch. It combines one integer entry with three
                // text entries and CompanyID.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145629231))
                {
                    // The three StrDBSafe values are the same three entries the first insert
                    // writes, in the same order.
                    str = string.Concat(new object[] { StringTable.ResolveString(145629199), ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]), StringTable.ResolveString(145629353), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517061)]), StringTable.ResolveString(145629316), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517067)]), StringTable.ResolveString(145629330), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517081)]), StringTable.ResolveString(144364236), Users.CompanyID });
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
                // Pairs with the first UpdateData branch. Here the query is built only when the
                // boolean entry read next is true.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145633128))
                {
                    // ValueConverter.Bool decides whether the longer check query is built. When it
                    // is false, str keeps its initial value from above when it reaches
                    // checkloginexist.
                    if (ValueConverter.Bool(dictionary[StringTable.ResolveString(144067229)]))
                    {
                        // Uses a different leading fragment from the insert-side check, then the
                        // same integer and three text values. It adds CompanyID twice, each
                        // followed by a fragment and the integer from the entry keyed by
                        // ResolveString(143333753).
                        str = string.Concat(new object[] { StringTable.ResolveString(145633096), ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]), StringTable.ResolveString(145629353), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517061)]), StringTable.ResolveString(145629316), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517067)]), StringTable.ResolveString(145629330), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517081)]), StringTable.ResolveString(144364236), Users.CompanyID, StringTable.ResolveString(145633267), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]), StringTable.ResolveString(145633238), Users.CompanyID, StringTable.ResolveString(145642122), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) });
                    }
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
                // The same selector value chooses a delete branch in DeleteData, so this check and
                // that delete take the same integer entry.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630030))
                {
                    // Query built only from CompanyID and one integer entry. For example, with
                    // CompanyID 3 and entry 12 it is fragment, "3", fragment, "12".
                    str = string.Concat(new object[] { StringTable.ResolveString(145632854), Users.CompanyID, StringTable.ResolveString(145642122), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) });
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
                // Another selector shared with DeleteData. It has the same shape as the previous
                // check but uses its own fragments.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630179))
                {
                    str = string.Concat(new object[] { StringTable.ResolveString(145632963), Users.CompanyID, StringTable.ResolveString(145632639), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) });
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
                // Two selector values lead to one check: the first is also an InsertData selector
                // and the second an UpdateData selector, so inserts and updates of this kind run
                // the same existence query.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145632603) || ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145632519))
                {
                    // One StrDBSafe text value plus CompanyID and the integer from the entry keyed
                    // by ResolveString(143333753).
                    str = string.Concat(new object[] { StringTable.ResolveString(145632739), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632358)]), StringTable.ResolveString(144364236), Users.CompanyID, StringTable.ResolveString(145632370), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) });
                    return this._MSDataTier.checkloginexist(str, out errMsg);
                }
            }
            // Reached for non-dictionary criteria and for selector values not listed above.
            return false;
        }

        /// <summary>
        /// Picks one delete statement by selector and runs it through UpdateDB. It returns the
        /// count UpdateDB gives, or 0 when the criteria is not a HybridDictionary.
        /// </summary>
        int IDao.DeleteData(object deleteCriteria, out string errMsg)
        {
            // Assigned first so the out parameter is set on the path that never reaches UpdateDB.
            errMsg = string.Empty;
            string query = string.Empty;
            // Stays 0 unless UpdateDB runs, and 0 is what a non-dictionary caller receives.
            int num = 0;
            if (deleteCriteria is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary) deleteCriteria;
                // Every delete branch appends the same trailing fragment and Users.CompanyID after
                // the integer key. Each statement therefore combines the supplied key with the
                // current company value.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630296))
                {
                    // Built with + rather than string.Concat. The integer is converted with
                    // ValueConverter.Int before concatenation, so only its numeric text enters the
                    // statement.
                    query = StringTable.ResolveString(145630265) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630400))
                {
                    query = StringTable.ResolveString(145630374) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630062))
                {
                    // Unlike the other delete branches, this one reads its integer from the entry
                    // keyed by ResolveString(143014808).
                    query = StringTable.ResolveString(143844034) + ValueConverter.Int(dictionary[StringTable.ResolveString(143014808)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630030))
                {
                    // Same selector value as a CheckRecordExist branch. That check and this delete
                    // both read the entry keyed by ResolveString(143333753).
                    query = StringTable.ResolveString(145629998) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630179))
                {
                    query = StringTable.ResolveString(145630147) + ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143142616) + Users.CompanyID;
                }
                // Runs inside the dictionary block whichever branch was taken, so the UpdateDB
                // call and its errMsg cover all delete selectors.
                num = this._MSDataTier.UpdateDB(query, out errMsg);
            }
            return num;
        }

        /// <summary>
        /// Returns a DataSet only for one selector value. Every other case returns null without
        /// touching the data tier.
        /// </summary>
        DataSet IDao.SelectDataSet(object reportCriteria, out string errMsg)
        {
            errMsg = string.Empty;
            string query = string.Empty;
            if (reportCriteria is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary) reportCriteria;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145637785))
                {
                    // Starts the query with an integer entry and CompanyID.
                    query = string.Concat(new object[] { StringTable.ResolveString(145637488), ValueConverter.Int(dictionary[StringTable.ResolveString(143158462)]), StringTable.ResolveString(143142616), Users.CompanyID });
                    // Appends a second fragment with CompanyID again, so the text passed to
                    // ExecuteDataSet holds both pieces in this order.
                    query = query + StringTable.ResolveString(145637422) + Users.CompanyID;
                    return this._MSDataTier.ExecuteDataSet(query, out errMsg);
                }
            }
            // Callers get null both for non-dictionary criteria and for unmatched selector values,
            // so a null result does not tell them which case occurred.
            return null;
        }

        /// <summary>
        /// Chooses one of many report queries by selector and runs the chosen text through
        /// ExecuteDataTable. It returns null only when the criteria is not a HybridDictionary.
        /// </summary>
        DataTable IDao.SelectData(object reportCriteria, out string errMsg)
        {
            // Initialised so the out parameter is set on the null-return path.
            errMsg = string.Empty;
            string query = string.Empty;
            if (reportCriteria is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary) reportCriteria;
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144077155))
                {
                    // CompanyID sits between two fixed fragments. For CompanyID 3 the text is
                    // fragment, "3", fragment.
                    query = StringTable.ResolveString(144503225) + Users.CompanyID + StringTable.ResolveString(145641321);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144077170))
                {
                    // Combines CompanyID with the entry keyed by ResolveString(143333753), which
                    // is the same key used by the delete and update branches.
                    query = string.Concat(new object[] { StringTable.ResolveString(145641236), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144076825))
                {
                    // Shares its leading fragment with a later branch. The pattern is CompanyID, a
                    // condition fragment, the integer from the entry keyed by
                    // ResolveString(145640988), a middle fragment, CompanyID again, and a closing
                    // fragment.
                    query = string.Concat(new object[] { StringTable.ResolveString(145641378), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145641192), Users.CompanyID, StringTable.ResolveString(144078803) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144080298))
                {
                    // Same pattern as the previous branch with different leading and middle
                    // fragments. A later branch reuses this leading fragment and adds another
                    // integer condition.
                    query = string.Concat(new object[] { StringTable.ResolveString(145640760), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145640554), Users.CompanyID, StringTable.ResolveString(144078803) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144079436))
                {
                    // Third variant of the same pattern. A later branch extends this leading
                    // fragment with two more integer conditions.
                    query = string.Concat(new object[] { StringTable.ResolveString(145640634), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145640436), Users.CompanyID, StringTable.ResolveString(144078803) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144068397))
                {
                    query = StringTable.ResolveString(145639940) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145640099))
                {
                    // The integer entry precedes CompanyID here, which is the reverse of the order
                    // in most select branches.
                    query = string.Concat(new object[] { StringTable.ResolveString(145640067), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]), StringTable.ResolveString(144068179), Users.CompanyID });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145639765))
                {
                    // The integer from the entry keyed by ResolveString(145639732) chooses the
                    // query form: values 1 and 3 take the long form, and any other value takes the
                    // short form.
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]) == 1 || ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]) == 3)
                    {
                        // The long form repeats CompanyID and the same integer entry four times,
                        // each pair joined by its own fragment, then ends with the shared closing
                        // fragment.
                        query = string.Concat(new object[] { StringTable.ResolveString(145639685), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145639512), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145639626), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145643332), Users.CompanyID, StringTable.ResolveString(145643250), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(144078803) });
                    }
                    else
                    {
                        // The short form keeps only the final CompanyID and integer pair from the
                        // long form.
                        query = string.Concat(new object[] { StringTable.ResolveString(145643217), Users.CompanyID, StringTable.ResolveString(145643250), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]) });
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                {
                    // Adds a closing fragment after CompanyID. This is the only branch that reads
                    // the entry keyed by ResolveString(143282841).
                    query = string.Concat(new object[] { StringTable.ResolveString(145642872), ValueConverter.Int(dictionary[StringTable.ResolveString(143282841)]), StringTable.ResolveString(145642532), Users.CompanyID, StringTable.ResolveString(143005520) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145642521))
                {
                    // Uses the same 1-or-3 test as the earlier branch on the entry keyed by
                    // ResolveString(145639732).
                    if (ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]) == 1 || ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]) == 3)
                    {
                        // The first twelve parts match the long form above. After them come a
                        // fragment, an integer, and two dates formatted with the same resolved
                        // format string, then the 1-or-3 integer itself and the integer from the
                        // entry keyed by ResolveString(145640988).
                        query = string.Concat(new object[] { 
                            StringTable.ResolveString(145639685), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145639512), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145639626), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), 
                            StringTable.ResolveString(145642749), Users.CompanyID, StringTable.ResolveString(145642215), ValueConverter.Int(dictionary[StringTable.ResolveString(143053032)]), StringTable.ResolveString(145642235), ValueConverter.Date(dictionary[StringTable.ResolveString(143310390)]).ToString(StringTable.ResolveString(143288094)), StringTable.ResolveString(145642202), ValueConverter.Date(dictionary[StringTable.ResolveString(143310349)]).ToString(StringTable.ResolveString(143288094)), StringTable.ResolveString(145642154), ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]), StringTable.ResolveString(145642122), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145641838)
                         });
                    }
                    else
                    {
                        // Begins with query, which is still empty at this point, so it adds
                        // nothing. The remaining parts use different fragments but the same
                        // integer, the two formatted dates and the trailing integers as the long
                        // form.
                        query = string.Concat(new object[] { query, StringTable.ResolveString(145641778), Users.CompanyID, StringTable.ResolveString(145642215), ValueConverter.Int(dictionary[StringTable.ResolveString(143053032)]), StringTable.ResolveString(143809042), ValueConverter.Date(dictionary[StringTable.ResolveString(143310390)]).ToString(StringTable.ResolveString(143288094)), StringTable.ResolveString(143105869), ValueConverter.Date(dictionary[StringTable.ResolveString(143310349)]).ToString(StringTable.ResolveString(143288094)), StringTable.ResolveString(145641546), ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]), StringTable.ResolveString(145642122), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145641515) });
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145641487))
                {
                    // Reuses the leading fragment of the branch built from CompanyID and one
                    // integer. Only the middle fragment differs.
                    query = string.Concat(new object[] { StringTable.ResolveString(145641378), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145641703), Users.CompanyID, StringTable.ResolveString(144078803) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145645555))
                {
                    // Extends the earlier pattern by inserting the integer from the entry keyed by
                    // ResolveString(145645247) after the second CompanyID.
                    query = string.Concat(new object[] { StringTable.ResolveString(145640760), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145645515), Users.CompanyID, StringTable.ResolveString(145645223), ValueConverter.Int(dictionary[StringTable.ResolveString(145645247)]), StringTable.ResolveString(144078803) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145645199))
                {
                    // Like the previous branch, plus a further condition on the integer from the
                    // entry keyed by ResolveString(145644619), before the closing fragment.
                    query = string.Concat(new object[] { StringTable.ResolveString(145640634), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145644903), Users.CompanyID, StringTable.ResolveString(145645223), ValueConverter.Int(dictionary[StringTable.ResolveString(145645247)]), StringTable.ResolveString(145644659), ValueConverter.Int(dictionary[StringTable.ResolveString(145644619)]), StringTable.ResolveString(144078803) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145644635))
                {
                    // Here the entry keyed by ResolveString(145639732) is compared as a string,
                    // not through ValueConverter.Int as in the other branches that read it. The
                    // comparison chooses between a query with four integer conditions and a query
                    // with one.
                    if (ValueConverter.Str(dictionary[StringTable.ResolveString(145639732)]) != StringTable.ResolveString(143341470))
                    {
                        // Chains four integer entries and then appends the common trailing
                        // fragment with CompanyID.
                        query = string.Concat(new object[] { StringTable.ResolveString(145644598), ValueConverter.Int(dictionary[StringTable.ResolveString(145645247)]), StringTable.ResolveString(145644659), ValueConverter.Int(dictionary[StringTable.ResolveString(145644619)]), StringTable.ResolveString(145644753), ValueConverter.Int(dictionary[StringTable.ResolveString(145644713)]), StringTable.ResolveString(145644729), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(143142616), Users.CompanyID });
                    }
                    else
                    {
                        // Keeps only the last integer condition and the company suffix from the
                        // longer form.
                        query = string.Concat(new object[] { StringTable.ResolveString(145644702), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(143142616), Users.CompanyID });
                    }
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145644294))
                {
                    // Same key-plus-company shape as the delete statements, but with its own
                    // leading fragment.
                    query = string.Concat(new object[] { StringTable.ResolveString(145644314), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]), StringTable.ResolveString(143142616), Users.CompanyID });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145644456))
                {
                    // The first twelve parts follow the same shape as the long forms above, with a
                    // different opening fragment. After CompanyID, QueryConstants.condPlus is
                    // inserted with one resolved substring replaced by another, so the shared
                    // constant itself is left unchanged.
                    query = string.Concat(new object[] { 
                        StringTable.ResolveString(145644416), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145639512), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(145639626), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), 
                        StringTable.ResolveString(145644244), ValueConverter.Int(dictionary[StringTable.ResolveString(143364430)]), StringTable.ResolveString(145631208), Users.CompanyID, QueryConstants.condPlus.Replace(StringTable.ResolveString(143288107), StringTable.ResolveString(143288115)), StringTable.ResolveString(145631190)
                     });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145631113))
                {
                    // Two StrDBSafe text entries surround an integer entry, and the CompanyID
                    // suffix is followed by a closing fragment.
                    query = string.Concat(new object[] { StringTable.ResolveString(145630830), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143282021)]), StringTable.ResolveString(145630789), ValueConverter.Int(dictionary[StringTable.ResolveString(143364430)]), StringTable.ResolveString(145251786), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145630744)]), StringTable.ResolveString(143142616), Users.CompanyID, StringTable.ResolveString(145630952) });
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630921))
                {
                    // Only CompanyID varies in this query.
                    query = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(145630890);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630565))
                {
                    // Only CompanyID varies here as well, appended after a single fragment.
                    query = StringTable.ResolveString(145630587) + Users.CompanyID;
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630515) || ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630481))
                {
                    // Two selector values run the same query. Because string equality is tested
                    // first for one value and then the other, either value reaches this branch.
                    query = StringTable.ResolveString(145630708) + Users.CompanyID + StringTable.ResolveString(144352428);
                }
                else if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630644))
                {
                    // Key-plus-company shape with an extra closing fragment after CompanyID.
                    query = string.Concat(new object[] { StringTable.ResolveString(145630602), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]), StringTable.ResolveString(143142616), Users.CompanyID, StringTable.ResolveString(143288242) });
                }
                // Runs whichever query text the branches above produced, inside the dictionary
                // block.
                return this._MSDataTier.ExecuteDataTable(query, out errMsg);
            }
            // Reached only when the criteria object is not a HybridDictionary.
            return null;
        }

        /// <summary>
        /// Picks one insert statement by selector and returns the UpdateDB count. It returns 0 when
        /// the criteria is not a dictionary or no selector matches, because num is never
        /// reassigned.
        /// </summary>
        int IDao.InsertData(object insertCriteria, out string errMsg)
        {
            errMsg = string.Empty;
            string query = string.Empty;
            int num = 0;
            if (insertCriteria is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary) insertCriteria;
                // This selector value also picks a CheckRecordExist branch, so a caller can run
                // that check on the same dictionary before inserting.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145629231))
                {
                    // Values alternate between ValueConverter.Int and StrDBSafe. The separator
                    // fragment depends on whether the next value is numeric or text, and CompanyID
                    // is placed just before the closing fragment.
                    query = string.Concat(new object[] { StringTable.ResolveString(145632347), ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]), StringTable.ResolveString(143282692), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632474)]), StringTable.ResolveString(143282923), ValueConverter.Int(dictionary[StringTable.ResolveString(145632439)]), StringTable.ResolveString(143282692), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517061)]), StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517067)]), StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517081)]), StringTable.ResolveString(143282923), Users.CompanyID, StringTable.ResolveString(143290113) });
                    return this._MSDataTier.UpdateDB(query, out errMsg);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145630103))
                {
                    // Writes the three integer entries used by the matching existence check,
                    // together with text, integer and CompanyID values. It ends with the same
                    // closing fragment as the other inserts.
                    query = string.Concat(new object[] { 
                        StringTable.ResolveString(145632392), ValueConverter.Int(dictionary[StringTable.ResolveString(144067025)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(144067003)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(144066669)]), StringTable.ResolveString(143282692), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632250)]), StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143151367)]), StringTable.ResolveString(143282923), ValueConverter.Int(dictionary[StringTable.ResolveString(143310747)]), 
                        StringTable.ResolveString(143288297), Users.CompanyID, StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(143282692), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632202)]), StringTable.ResolveString(143282923), ValueConverter.Int(dictionary[StringTable.ResolveString(145632164)]), StringTable.ResolveString(143290113)
                     });
                    return this._MSDataTier.UpdateDB(query, out errMsg);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145629521))
                {
                    // Writes the text and integer entries used by its existence check plus further
                    // integer entries, all joined by the same separator fragment, with CompanyID
                    // in the middle of the list.
                    query = string.Concat(new object[] { 
                        StringTable.ResolveString(145632178), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145630744)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(143364430)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(144067025)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(144067003)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(144066669)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145631983)]), 
                        StringTable.ResolveString(143288297), Users.CompanyID, StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145631984)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145631939)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145640988)]), StringTable.ResolveString(143288297), ValueConverter.Int(dictionary[StringTable.ResolveString(145629576)]), StringTable.ResolveString(143290113)
                     });
                    return this._MSDataTier.UpdateDB(query, out errMsg);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145632603))
                {
                    // CompanyID comes first here, followed by two text entries and one integer.
                    // The first text entry is the one the shared existence check compares.
                    query = string.Concat(new object[] { StringTable.ResolveString(145631963), Users.CompanyID, StringTable.ResolveString(143282692), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632358)]), StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145631535)]), StringTable.ResolveString(143282923), ValueConverter.Int(dictionary[StringTable.ResolveString(143268559)]), StringTable.ResolveString(143290113) });
                    return this._MSDataTier.UpdateDB(query, out errMsg);
                }
            }
            // Each matching branch returns directly, so this line is reached only for
            // non-dictionary criteria or unmatched selectors, and it returns 0.
            return num;
        }

        /// <summary>
        /// Picks one update statement by selector and returns the UpdateDB count. Each branch ends
        /// with CompanyID and the integer from the entry keyed by ResolveString(143333753).
        /// </summary>
        int IDao.UpdateData(object updateCriteria, out string errMsg)
        {
            errMsg = string.Empty;
            string query = string.Empty;
            int num = 0;
            if (updateCriteria is HybridDictionary)
            {
                HybridDictionary dictionary = (HybridDictionary) updateCriteria;
                // Same value set as the first insert, written as assignments, with CompanyID and
                // the key entry placed in the trailing condition.
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145633128))
                {
                    query = string.Concat(new object[] { 
                        StringTable.ResolveString(145631547), ValueConverter.Int(dictionary[StringTable.ResolveString(145639732)]), StringTable.ResolveString(145631720), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632474)]), StringTable.ResolveString(145631654), ValueConverter.Int(dictionary[StringTable.ResolveString(145632439)]), StringTable.ResolveString(145631334), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517061)]), StringTable.ResolveString(145631313), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517067)]), StringTable.ResolveString(144070041), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143517081)]), 
                        StringTable.ResolveString(144069593), Users.CompanyID, StringTable.ResolveString(145641422), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)])
                     });
                    return this._MSDataTier.UpdateDB(query, out errMsg);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145629844))
                {
                    // Assigns the entries written by the second insert. The entry keyed by
                    // ResolveString(143310747) is converted with ValueConverter.Dbl here.
                    query = string.Concat(new object[] { 
                        StringTable.ResolveString(145631233), ValueConverter.Int(dictionary[StringTable.ResolveString(144067025)]), StringTable.ResolveString(144069144), ValueConverter.Int(dictionary[StringTable.ResolveString(144067003)]), StringTable.ResolveString(144069332), ValueConverter.Int(dictionary[StringTable.ResolveString(144066669)]), StringTable.ResolveString(145631480), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632250)]), StringTable.ResolveString(145631402), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(143151367)]), StringTable.ResolveString(145635170), ValueConverter.Dbl(dictionary[StringTable.ResolveString(143310747)]), 
                        StringTable.ResolveString(145635155), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632202)]), StringTable.ResolveString(145635087), ValueConverter.Int(dictionary[StringTable.ResolveString(145632164)]), StringTable.ResolveString(145635271), Users.CompanyID, StringTable.ResolveString(145635262), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)])
                     });
                    return this._MSDataTier.UpdateDB(query, out errMsg);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145629292))
                {
                    // Assigns the text entry and the integer entries that the third insert writes,
                    // then appends CompanyID and the key entry.
                    query = string.Concat(new object[] { 
                        StringTable.ResolveString(145635227), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145630744)]), StringTable.ResolveString(145634899), ValueConverter.Int(dictionary[StringTable.ResolveString(143364430)]), StringTable.ResolveString(144069144), ValueConverter.Int(dictionary[StringTable.ResolveString(144067003)]), StringTable.ResolveString(144069332), ValueConverter.Int(dictionary[StringTable.ResolveString(144066669)]), StringTable.ResolveString(145634830), ValueConverter.Int(dictionary[StringTable.ResolveString(145631984)]), StringTable.ResolveString(145635009), ValueConverter.Int(dictionary[StringTable.ResolveString(145631983)]), 
                        StringTable.ResolveString(145634997), ValueConverter.Int(dictionary[StringTable.ResolveString(145629576)]), StringTable.ResolveString(145635271), Users.CompanyID, StringTable.ResolveString(145634677), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)])
                     });
                    return this._MSDataTier.UpdateDB(query, out errMsg);
                }
                if (ValueConverter.Str(dictionary[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145632519))
                {
                    // Assigns the two text entries and the integer written by the fourth insert.
                    // Its selector value also leads to the shared existence check in
                    // CheckRecordExist.
                    query = string.Concat(new object[] { StringTable.ResolveString(145634647), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145632358)]), StringTable.ResolveString(145634577), ValueConverter.StrDBSafe(dictionary[StringTable.ResolveString(145631535)]), StringTable.ResolveString(145634761), ValueConverter.Int(dictionary[StringTable.ResolveString(143268559)]), StringTable.ResolveString(145635271), Users.CompanyID, StringTable.ResolveString(145634746), ValueConverter.Int(dictionary[StringTable.ResolveString(143333753)]) });
                    return this._MSDataTier.UpdateDB(query, out errMsg);
                }
            }
            // Reached only when no branch returned, and it runs UpdateDB on the query text as it
            // stands at this point.
            num = this._MSDataTier.UpdateDB(query, out errMsg);
            return num;
        }
    }
}
