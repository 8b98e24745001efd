/*
 * Maps HybridDictionary requests to SQL text and runs it through a per-instance MSDataTier. Each
 * IDao method reads the selector entry, picks a statement by comparing the selector with resolved
 * strings, then appends values converted by ValueConverter. Many select branches also append
 * Users.CompanyID, which the caller never supplies. InsertData and UpdateData read largely the
 * same dictionary keys and the same boolean flag, converting each value the same way, so one
 * dictionary shape serves both. SelectData returns a DataTable, InsertData returns
 * GetExecuteScalar's result as an int, and UpdateData and DeleteData return UpdateDB's value.
 */
using System.Linq;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao methods are implemented explicitly, and the class has no state beyond the data-tier
    /// object. CheckRecordExist matches TS_Filler's version key for key.
    /// </summary>
    public class TS_Policy : BaseDao, IDao
    {

        #region Public Services

        
        #region" Variables "

        /// <summary>
        /// One data-tier object per instance, shared by every method below.
        /// </summary>
        MSDataTier objSQLHelper = new MSDataTier();

        #endregion


        #region Select

        System.Data.DataTable IDao.SelectData(object objParameter, out string strErrMessage)
        {
            // Stays empty if no branch in any of the select tests matches. That empty text then
            // reaches ExecuteDataTable at the end.
            string strQuery = string.Empty;
            strErrMessage = string.Empty;

            #region Input Checking

            // Non-dictionary arguments, null included, return null without touching the database.
            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                #region To get all records(without any filter) from Table
                // The selector is tested by five separate if-blocks or chains in sequence. A match
                // in a later one overwrites the query an earlier one chose, and two selector
                // values return as soon as their query is built.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145602897))
                {
                    strQuery = StringTable.ResolveString(145602860);
                }
                #endregion

                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115026))
                {
                    // Users.CompanyID is concatenated in its string form. Another selector value
                    // further down this chain builds exactly the same text.
                    strQuery = StringTable.ResolveString(145114734) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145114826))
                {
                    // A fixed query with no spliced values. A later selector value in this chain
                    // yields the identical text.
                    strQuery = StringTable.ResolveString(143679825);
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143903169))
                {
                    strQuery = StringTable.ResolveString(145000784) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145000867))
                {
                    strQuery = StringTable.ResolveString(145114734) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145000888))
                {
                    strQuery = StringTable.ResolveString(143679825);
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145000853))
                {
                    // The caller's string entry, converted with ValueConverter.Str, goes between
                    // two fixed fragments, and CompanyID follows it.
                    strQuery = StringTable.ResolveString(145114769) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(145114414)]) + StringTable.ResolveString(144370347) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143857861))
                {
                    strQuery = StringTable.ResolveString(145000548);
                    // The integer filter is appended only for values above zero. A value of 0
                    // leaves the base query unfiltered.
                    if (ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143167736)]) > 0)
                    {
                        strQuery = strQuery + StringTable.ResolveString(144970322) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143167736)]);
                    }
                }

                // A second chain, tested after the first whatever its outcome. A match here
                // replaces any query set above.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145000465))
                {
                    // Two caller strings are inserted through ValueConverter.Str, followed by
                    // CompanyID and a closing fragment.
                    strQuery = StringTable.ResolveString(145000683) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(145004350)]) + StringTable.ResolveString(145004308) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(144263966)]) + StringTable.ResolveString(145004523) + Users.CompanyID + StringTable.ResolveString(145004488);
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145004509))
                {
                    strQuery = StringTable.ResolveString(145000548);
                    // Starts from the same base text as the filtered branch above but always
                    // appends the integer from the entry resolved from 143910019. An id of 0 is
                    // therefore sent as 0 rather than dropped.
                    strQuery = strQuery + StringTable.ResolveString(145004460) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143910019)]);
                }

                // This branch and the next build their query and return at once, so the last chain
                // cannot overwrite them.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143271452))
                {
                    strQuery = StringTable.ResolveString(145004417) + Users.CompanyID;

                    strQuery = strQuery + StringTable.ResolveString(145004225);

                    return objSQLHelper.ExecuteDataTable(strQuery, out strErrMessage);
                }

                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144263966))
                {
                    // Here CompanyID comes before the caller's string, the reverse of the order in
                    // the earlier two-string branch.
                    strQuery = StringTable.ResolveString(145003849) + Users.CompanyID + StringTable.ResolveString(145004014) + ValueConverter.Str(ObjDicValues[StringTable.ResolveString(145003981)]) + StringTable.ResolveString(143288107);

                    return objSQLHelper.ExecuteDataTable(strQuery, out strErrMessage);
                }

                // The last chain. A match here overwrites whatever the earlier chains chose, and
                // without a match the earlier query stands.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143050399))
                {
                    strQuery = StringTable.ResolveString(145003993);
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143285460))
                {
                    strQuery = StringTable.ResolveString(145003629) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145003719))
                {
                    strQuery = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(145003692);
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143263586))
                {
                    strQuery = StringTable.ResolveString(145003674) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145003348))
                {
                    strQuery = StringTable.ResolveString(145003309) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145003516))
                {
                    strQuery = StringTable.ResolveString(145003473) + Users.CompanyID;
                }
                // A single exit for every branch that did not return early. Error text comes back
                // through the out parameter.
                return objSQLHelper.ExecuteDataTable(strQuery, out strErrMessage);
            }
            #endregion

            return null;
        }


        #endregion

        #region Insert
        int IDao.InsertData(object objParameter, out string strErrMessage)
        {
            strErrMessage = string.Empty;
            string strQuery = string.Empty;
            // Holds GetExecuteScalar's result after ValueConverter.Int conversion. The scalar call
            // runs even when no insert text was built.
            int intResult = 0;

            #region Input Checking

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;


                #region Insert Policy


                // Only this selector value builds an insert. Any other value leaves the text
                // empty.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145003106))
                {
                    strQuery = StringTable.ResolveString(145003135);
                    // The boolean entry is read here and again further down. Both checks use the
                    // same entry, so the extra leading fragment and the two extra text values are
                    // added together or not at all.
                    if (ValueConverter.Bool(ObjDicValues[StringTable.ResolveString(145002991)]))
                    {
                        strQuery = strQuery + StringTable.ResolveString(145003007);
                    }
                    // Two more fixed fragments complete the leading part before the first value is
                    // spliced in.
                    strQuery = strQuery + StringTable.ResolveString(145002914);
                    strQuery = strQuery + StringTable.ResolveString(145002590);

                    // Twenty-four values follow in a fixed order: fourteen through
                    // ValueConverter.Int and ten through StrDBSafe, separated by fixed fragments.
                    // The order of the keys here fixes the order of the values in the statement,
                    // so moving a key changes the statement.
                    strQuery = strQuery + StringTable.ResolveString(143213262) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143167736)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143901788)]) + StringTable.ResolveString(143282923) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002546)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002510)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002725)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002739)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145002701)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145002715)]) + StringTable.ResolveString(143282923) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002666)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002637)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002655)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006453)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006456)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006415)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006418)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006371)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006384)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006337)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006359)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006565)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006571)]) + StringTable.ResolveString(143332080) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006587)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006538)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006501)]);

                    if (ValueConverter.Bool(ObjDicValues[StringTable.ResolveString(145002991)]))
                    {
                        // When the flag is set, these two text values sit right after the first
                        // twenty-four values and before the next three integers.
                        strQuery = strQuery + StringTable.ResolveString(145006516) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145017128)]) + StringTable.ResolveString(143222058) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(143274813);
                    }

                    // Three more integers are followed by two text values and one final integer,
                    // each pair separated by fixed fragments.
                    strQuery = strQuery + StringTable.ResolveString(143127351) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006521)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006486)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006190)]);

                    strQuery = strQuery + StringTable.ResolveString(145214084) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006150)]) + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006173)]) + StringTable.ResolveString(143288107);

                    strQuery = strQuery + StringTable.ResolveString(143288297) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006123)]) + StringTable.ResolveString(143331888);

                    // A trailing fragment is appended last, before the whole text goes to
                    // GetExecuteScalar.
                    strQuery = strQuery + StringTable.ResolveString(144137999);
                }
                #endregion

            }
            #endregion

            // GetExecuteScalar's result goes through ValueConverter.Int, so the caller always
            // receives an int, whatever the data tier returns.
            intResult = ValueConverter.Int(objSQLHelper.GetExecuteScalar(strQuery, out strErrMessage));

            return intResult;
        }
        #endregion

        #region Update

        int IDao.UpdateData(object objParameter, out string strErrMessage)
        {
            // UpdateDB below runs even when the argument is not a dictionary or the selector does
            // not match, and in that case it receives empty text.
            strErrMessage = string.Empty;
            string strQuery = string.Empty;
            int intResult = 0;

            #region Input Checking

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                #region Update Policy

                // Only this selector value builds the update statement.
                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145006080))
                {
                    // The assignments reuse InsertData's keys, and each value uses the same
                    // conversion it has there (Int or StrDBSafe). A dictionary filled for an
                    // insert therefore also drives this update.
                    strQuery = StringTable.ResolveString(145006109) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143901788)]) + StringTable.ResolveString(145006274) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002546)]) + StringTable.ResolveString(145006221) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002510)]) + StringTable.ResolveString(145005934) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002725)]) + StringTable.ResolveString(145005865) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002739)]) + StringTable.ResolveString(145005831) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145002701)]) + StringTable.ResolveString(145006078) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145002715)]) + StringTable.ResolveString(145006034) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002666)]) + StringTable.ResolveString(145005971) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002637)]) + StringTable.ResolveString(145005655) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145002655)]);

                    strQuery = strQuery + StringTable.ResolveString(145005609) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006453)]);
                    strQuery = strQuery + StringTable.ResolveString(145005569) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006456)]);
                    strQuery = strQuery + StringTable.ResolveString(145005593) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006415)]);
                    strQuery = strQuery + StringTable.ResolveString(145005809) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006587)]);
                    strQuery = strQuery + StringTable.ResolveString(145005782) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006538)]);
                    strQuery = strQuery + StringTable.ResolveString(145005751) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006501)]);
                    // From here on, each text value goes through StrDBSafe and is followed by the
                    // same closing fragment.
                    strQuery = strQuery + StringTable.ResolveString(145005716) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006418)]) + StringTable.ResolveString(143288107);
                    strQuery = strQuery + StringTable.ResolveString(145005425) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006371)]) + StringTable.ResolveString(143288107);
                    strQuery = strQuery + StringTable.ResolveString(145005394) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006384)]) + StringTable.ResolveString(143288107);
                    strQuery = strQuery + StringTable.ResolveString(145005375) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006337)]) + StringTable.ResolveString(143288107);
                    strQuery = strQuery + StringTable.ResolveString(145005336) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006359)]) + StringTable.ResolveString(143288107);
                    strQuery = strQuery + StringTable.ResolveString(145005509) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006565)]) + StringTable.ResolveString(143288107);
                    strQuery = strQuery + StringTable.ResolveString(145005478) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006123)]);
                    strQuery = strQuery + StringTable.ResolveString(145005445) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006571)]) + StringTable.ResolveString(143288107);

                    // The same flag as in InsertData. When it is set, two more text assignments
                    // are added for the same two keys that insert uses.
                    if (ValueConverter.Bool(ObjDicValues[StringTable.ResolveString(145002991)]))
                    {
                        strQuery = strQuery + StringTable.ResolveString(145005469) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145017128)]) + StringTable.ResolveString(143288107);
                        strQuery = strQuery + StringTable.ResolveString(145005180) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143151382)]) + StringTable.ResolveString(143288107);
                    }

                    // These three integers are followed by a different closing fragment from the
                    // earlier integer assignments. The next two text values close with yet another
                    // fragment.
                    strQuery = strQuery + StringTable.ResolveString(145005136) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006521)]) + StringTable.ResolveString(143288242);
                    strQuery = strQuery + StringTable.ResolveString(145005107) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006486)]) + StringTable.ResolveString(143288242);
                    strQuery = strQuery + StringTable.ResolveString(145005085) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(145006190)]) + StringTable.ResolveString(143288242);
                    strQuery = strQuery + StringTable.ResolveString(145005296) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006150)]) + StringTable.ResolveString(143274813);
                    strQuery = strQuery + StringTable.ResolveString(145005265) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(145006173)]) + StringTable.ResolveString(143274813);
                    // The row filter comes last and uses the entry resolved from 143910019. The
                    // same entry is read by the always-appended-id select branch and by the first
                    // delete branch.
                    strQuery = strQuery + StringTable.ResolveString(145004460) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143910019)]);
                }
                #endregion

            }
            #endregion

            // UpdateDB's value is returned unconverted, unlike InsertData's scalar.
            intResult = objSQLHelper.UpdateDB(strQuery, out strErrMessage);

            return intResult;
        }

        #endregion

        #region Delete

        int IDao.DeleteData(object objParameter, out string strErrMessage)
        {

            strErrMessage = string.Empty;

            #region Input Checking

            // There is no type check before the cast. A non-dictionary argument throws
            // InvalidCastException here, and null fails at the first indexer read.
            System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

            string strQuery = string.Empty;

            // Two delete forms, each keyed by a different id entry, and each id goes through
            // ValueConverter.Int. An unmatched selector sends empty text to UpdateDB.
            if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145005233))
            {
                strQuery = StringTable.ResolveString(145005198) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143910019)]);
            }
            else if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143014848))
            {
                strQuery = StringTable.ResolveString(143844034) + ValueConverter.Int(ObjDicValues[StringTable.ResolveString(143014808)]);
            }
            #endregion

            // The out parameter is set by UpdateDB, and its return value is passed back unchanged.
            return objSQLHelper.UpdateDB(strQuery, out strErrMessage);
        }

        #endregion
        
        #region CheckRecordExist


        /// <summary>
        /// The same logic and keys as TS_Filler's CheckRecordExist. It returns true only for a
        /// matching selector and a hit reported by checkloginexist, and false otherwise with an
        /// empty message.
        /// </summary>
        bool IDao.CheckRecordExist(object objParameter, out string strErrMessage)
        {
            strErrMessage = string.Empty;

            if (objParameter is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ObjDicValues = (System.Collections.Specialized.HybridDictionary)objParameter;

                string strQuery = string.Empty;

                if (ValueConverter.Str(ObjDicValues[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011547))
                {
                    strQuery = StringTable.ResolveString(143011504) + ValueConverter.StrDBSafe(ObjDicValues[StringTable.ResolveString(143011146)]) + StringTable.ResolveString(143288107);

                    return objSQLHelper.checkloginexist(strQuery, out strErrMessage);
                }
            }
            return false;

        }
        #endregion 
        #endregion
    }

}
