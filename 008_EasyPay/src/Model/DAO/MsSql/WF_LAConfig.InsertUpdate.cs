/*
 * Builds and runs SQL text for the insert and update sides of the IDao interface on this partial
 * class. Each method takes a HybridDictionary, reads its "OpCode" entry and goes into the first
 * matching branch. That branch joins StringTable fragments with values from the dictionary and
 * Users.CompanyID into one command string, then runs it through dataTier, either as a scalar or
 * through UpdateDB. The method returns that call's integer result. Several branches reuse the same
 * dictionary keys, so callers of insert and update fill overlapping entries. A filter of any other
 * type, or an unmatched code, yields 0.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
   public partial class WF_LAConfig:BaseDao,IDao
   {
        /// <summary>
        /// Opcodes are tested in sequence and every matching branch returns, so at most one
        /// statement batch runs per call. Comparisons against literal codes are exact,
        /// case-sensitive string equality.
        /// </summary>
        int IDao.InsertData(object filter, out string retmsg)
        {
            // An out parameter must be assigned on every path; starting empty means the plain
            // return-0 paths report no message.
            retmsg = string.Empty;
            // Any filter that is not a HybridDictionary skips every branch and falls through to
            // the final return of 0.
            if (filter is HybridDictionary)
            {
                HybridDictionary dict = (HybridDictionary)filter;
                if (Conversion.C.Str(dict["OpCode"]) == "INSERT_LEAVE_SETUP")
                {

                    // Loads every existing LeaveLedger row for the current company before any text
                    // is built. The per-type lookups further down search this in-memory table
                    // rather than querying again, so this step must come first. Its message in
                    // retmsg is later replaced by the final scalar call's message.
                    string sQuery = "Select * From LeaveLedger Where ComID = " + Users.CompanyID;
                    DataTable dt = dataTier.ExecuteDataTable(sQuery, out retmsg);
                    #region Create New LeaveTable
                    // The cast throws InvalidCastException if the entry holds some other type.
                    // Each entry's key is converted to an integer. Each value must be a '|'
                    // separated string with at least four parts, or the Split indexing below
                    // throws IndexOutOfRangeException.
                    HybridDictionary AttroHD = (HybridDictionary)dict["AttroHD"];
                    string[] LeaveTypeIDs = (string[])dict["LeaveTypeIDs"];
                    string t_Leave = Conversion.C.Str(dict["AttroHD"]);
                    string[] CreateArr = t_Leave.Split(',');
                    // Collects one fragment per AttroHD entry, appended later after the ledger
                    // header.
                    string LeaveAttrNewPairs = string.Empty;

                    // Fragments follow the HybridDictionary's enumeration order. The value's parts
                    // are written in the order 0, 1, 3, 2, so "a|b|c|d" contributes a, b, d, c.
                    foreach (System.Collections.DictionaryEntry de in AttroHD)
                    {
                        LeaveAttrNewPairs += StringTable.ResolveString(146390781) + Users.CompanyID + StringTable.ResolveString(146390302) + Conversion.C.Int(de.Key) +
                            StringTable.ResolveString(143331851) + Conversion.C.Str(de.Value).Split('|')[0] +
                            StringTable.ResolveString(143331851) + Conversion.C.Str(de.Value).Split('|')[1] +
                            StringTable.ResolveString(143331851) + Conversion.C.Str(de.Value).Split('|')[3] +
                            StringTable.ResolveString(143331851) + Conversion.C.Str(de.Value).Split('|')[2] + StringTable.ResolveString(143332002);
                    }

                    #endregion

                    #region Create Leave Ledger
                    // The header mixes the company ID, one DB-safe string, two integers and a raw
                    // string from the dictionary. The second integer's key also sets the outer
                    // loop count below, so the number written here matches the number of index
                    // blocks generated.
                    string t_LedgerQuery = StringTable.ResolveString(146390516) + Users.CompanyID + StringTable.ResolveString(143331858) +
                        Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146390026)]) + StringTable.ResolveString(143332080) +
                        Conversion.C.Int(dict[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(143331851) +
                        Conversion.C.Int(dict[StringTable.ResolveString(146390247)]) + StringTable.ResolveString(143331858) +
                        Conversion.C.Str(dict[StringTable.ResolveString(143117084)]) + StringTable.ResolveString(146390263);
                    // Attribute pairs sit between the header and the per-index blocks, so that
                    // order is fixed in the final batch.
                    t_LedgerQuery += LeaveAttrNewPairs;
                    string t_LedgerPrefix = string.Empty;
                    string t_LedgerValues = string.Empty;

                    // Runs once per count taken from the dictionary. A zero, negative or
                    // unconvertible count gives no blocks, leaving only the header, the attribute
                    // pairs and the closing fragment. Indexes are written 1-based, so a count of 3
                    // writes 1, 2 and 3.
                    for (int nIndex = 0; nIndex < Conversion.C.Int(dict[StringTable.ResolveString(146390247)]); nIndex++)
                    {
                        // Opens a block for this index, tagged with the company ID and the 1-based
                        // index.
                        t_LedgerQuery += StringTable.ResolveString(146390238) + Users.CompanyID + StringTable.ResolveString(146390302) + (nIndex + 1) + StringTable.ResolveString(146389854);
                        // Every leave type gets a fragment inside every index block. A count of 3
                        // with 4 leave type IDs produces 12 type fragments.
                        for (int nType = 0; nType < LeaveTypeIDs.Length; nType++)
                        {
                            // Cleared on each pass so a type with no existing ledger row does not
                            // reuse the previous type's prefix and copied values.
                            t_LedgerPrefix = string.Empty;
                            t_LedgerValues = string.Empty;
                            // The filter depends only on the leave type, so every index block
                            // finds the same rows for a given type.
                            DataRow[] inrw = dt.Select(StringTable.ResolveString(146389772) + LeaveTypeIDs[nType] + StringTable.ResolveString(143288107));
                            if (inrw != null && inrw.Length > 0)
                            {
                                t_LedgerPrefix = StringTable.ResolveString(146389790);
                                // Only the first matching row is used. Its ComID and emp_id go in
                                // as DB-safe strings, and LeaveTypeID, LedgerID and Nos as
                                // integers.
                                t_LedgerValues = StringTable.ResolveString(145006516) + Conversion.C.StrDBSafe(inrw[0]["ComID"]) + StringTable.ResolveString(143334929) +
                                    Conversion.C.StrDBSafe(inrw[0]["emp_id"]) + StringTable.ResolveString(143332080) + Conversion.C.Int(inrw[0]["LeaveTypeID"]) +
                                    StringTable.ResolveString(143331851) + Conversion.C.Int(inrw[0]["LedgerID"]) + StringTable.ResolveString(143331851) + Conversion.C.Int(inrw[0]["Nos"]);
                            }

                            // When no row matched, prefix and values are empty strings and the
                            // fragment carries only the company, type and the two dictionary
                            // strings. The update method's type filter reads the same two keys.
                            t_LedgerQuery += StringTable.ResolveString(146389890) + t_LedgerPrefix + StringTable.ResolveString(146389553) + Users.CompanyID +
                                StringTable.ResolveString(146389743) + LeaveTypeIDs[nType] + StringTable.ResolveString(143287773) +
                                Conversion.C.Str(dict[StringTable.ResolveString(146389698)]) + StringTable.ResolveString(143287773) +
                                Conversion.C.Str(dict[StringTable.ResolveString(146389717)]) + StringTable.ResolveString(143274813) +
                                t_LedgerValues + StringTable.ResolveString(143141830);
                        }
                    }
                    // Appended once, after all index blocks, to close the batch.
                    t_LedgerQuery += StringTable.ResolveString(146389727);

                    // The whole batch runs as one scalar command. Its result, converted to an
                    // integer, is the method's return, and retmsg now holds this call's message.
                    return Conversion.C.Int(dataTier.GetExecuteScalar(t_LedgerQuery, out retmsg));

                    #endregion
                }
                // An IndexValue of 1 returns 0 without touching the database. Any other value runs
                // the caller's SqlQuery text as a scalar.
                if (Conversion.C.Str(dict["OpCode"]) == "IU_TRANSTAB")
                {
                    if (Conversion.C.Int(dict["IndexValue"]) == 1)
                    {
                        return 0;
                    }
                    else
                    {
                        return Conversion.C.Int(dataTier.GetExecuteScalar(Conversion.C.Str(dict["SqlQuery"]), out retmsg));
                    }
                }
                // These five codes share one path: the caller supplies the complete SqlQuery text,
                // and UpdateDB's integer result is returned unchanged.
                if (Conversion.C.Str(dict["OpCode"]) == "INSERT_RULES" || Conversion.C.Str(dict["OpCode"]) == "INSERT_RULES_DETA" || Conversion.C.Str(dict["OpCode"]) == "MODIFY_RULES"
                    || Conversion.C.Str(dict["OpCode"]) == "DELETE_RULES" || Conversion.C.Str(dict["OpCode"]) == "DELETE_RULES_DETA")
                {
                    return dataTier.UpdateDB(Conversion.C.Str(dict["SqlQuery"]), out retmsg);

                }
                // Unlike the branches above, this code is compared against a resolved string. The
                // statement takes one integer, one DB-safe string and one raw string.
                if (Conversion.C.Str(dict["OpCode"]) == StringTable.ResolveString(146389634))
                {
                    string t_RuleQuery = StringTable.ResolveString(146389346) + Conversion.C.Int(dict[StringTable.ResolveString(146389486)]) +
                        StringTable.ResolveString(143282692) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(143270507)]) +
                        StringTable.ResolveString(143287773) + Conversion.C.Str(dict[StringTable.ResolveString(146389497)]) + StringTable.ResolveString(143273497);
                    return dataTier.UpdateDB(t_RuleQuery, out retmsg);
                }
                // Nine DB-safe values followed by the company ID. Eight of these keys are also
                // read by the last branch of UpdateData, so both paths expect the same entries.
                if (Conversion.C.Str(dict["OpCode"]) == StringTable.ResolveString(146389463))
                {
                    string t_DetailsQuery = StringTable.ResolveString(146389430) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146392496)]) +
                        StringTable.ResolveString(143287773) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389187)]) +
                        StringTable.ResolveString(143334929) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389207)]) +
                        StringTable.ResolveString(142968962) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389209)]) +
                        StringTable.ResolveString(142968962) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389163)]) +
                        StringTable.ResolveString(142968962) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389120)]) +
                        StringTable.ResolveString(142968962) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389147)]) +
                        StringTable.ResolveString(142968962) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146376560)]) +
                        StringTable.ResolveString(142968962) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146376521)]) +
                        StringTable.ResolveString(143282923) + Users.CompanyID + StringTable.ResolveString(143290113);
                    return dataTier.UpdateDB(t_DetailsQuery, out retmsg);
                }
                if (Conversion.C.Str(dict["OpCode"]) == StringTable.ResolveString(146376486))
                {
                    // The setup batch is built in several appended pieces. The first three pieces
                    // consume ten dictionary values, and most of them are written again in the
                    // pieces added after the fixed fragments.
                    string t_SetupQuery = StringTable.ResolveString(146376453) + Conversion.C.Int(dict[StringTable.ResolveString(146376660)]) +
                        StringTable.ResolveString(146376611) + Conversion.C.Str(dict[StringTable.ResolveString(146376583)]) +
                        StringTable.ResolveString(146376604) + Conversion.C.Int(dict[StringTable.ResolveString(146376311)]) + StringTable.ResolveString(143288297);
                    t_SetupQuery += StringTable.ResolveString(146376256) + Conversion.C.Int(dict[StringTable.ResolveString(146376272)]) +
                        StringTable.ResolveString(146376228) + Conversion.C.Int(dict[StringTable.ResolveString(146376251)]) +
                        StringTable.ResolveString(146376210) + Conversion.C.Int(dict[StringTable.ResolveString(146376436)]) +
                        StringTable.ResolveString(146376387) + Conversion.C.Str(dict[StringTable.ResolveString(146376357)]) + StringTable.ResolveString(143288297);
                    t_SetupQuery += StringTable.ResolveString(146376371) + Conversion.C.Str(dict[StringTable.ResolveString(146376330)]) +
                        StringTable.ResolveString(146376038) + Conversion.C.Int(dict[StringTable.ResolveString(146376004)]) +
                        StringTable.ResolveString(146376028) + Conversion.C.Int(dict[StringTable.ResolveString(146375991)]) +
                        StringTable.ResolveString(146375939) + Conversion.C.Int(dict[StringTable.ResolveString(146376169)]) + StringTable.ResolveString(143116915);
                    // These three fragments carry no values and sit between the value pieces, so
                    // their position in the batch is fixed.
                    t_SetupQuery += StringTable.ResolveString(146376130);
                    t_SetupQuery += StringTable.ResolveString(146375681);
                    t_SetupQuery += StringTable.ResolveString(146375848);
                    // Adds one new integer entry first, then repeats values already written above
                    // in a different order.
                    t_SetupQuery += StringTable.ResolveString(143290681) + Conversion.C.Int(dict[StringTable.ResolveString(146392382)]) +
                        StringTable.ResolveString(143331505) + Conversion.C.Int(dict[StringTable.ResolveString(146376660)]) +
                        StringTable.ResolveString(143331858) + Conversion.C.Str(dict[StringTable.ResolveString(146376583)]) +
                        StringTable.ResolveString(143332080) + Conversion.C.Int(dict[StringTable.ResolveString(146376311)]) +
                        StringTable.ResolveString(143331505) + Conversion.C.Int(dict[StringTable.ResolveString(146376272)]) +
                        StringTable.ResolveString(146375865) + Conversion.C.Int(dict[StringTable.ResolveString(146376251)]) + StringTable.ResolveString(143127351);
                    // Closes with more repeated values and the company ID. The entry read as a
                    // string in the second piece is read here as an integer.
                    t_SetupQuery += StringTable.ResolveString(143288242) + Conversion.C.Int(dict[StringTable.ResolveString(146376436)]) +
                        StringTable.ResolveString(145214084) + Conversion.C.Int(dict[StringTable.ResolveString(146376357)]) +
                        StringTable.ResolveString(142968962) + Conversion.C.Str(dict[StringTable.ResolveString(146376330)]) +
                        StringTable.ResolveString(143153377) + Conversion.C.Int(dict[StringTable.ResolveString(146376004)]) +
                        StringTable.ResolveString(143127351) + Conversion.C.Int(dict[StringTable.ResolveString(146375991)]) +
                        StringTable.ResolveString(143127351) + Users.CompanyID + StringTable.ResolveString(144515762);
                    // The whole setup text executes in a single UpdateDB call, whose result is
                    // returned.
                    return dataTier.UpdateDB(t_SetupQuery, out retmsg);
                }

                // A dictionary whose code matches no branch returns 0, the same value as a
                // non-dictionary filter or a zero result from the database.
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Same dispatch pattern as InsertData: each matching branch builds one command string and
        /// returns UpdateDB's integer result.
        /// </summary>
        int IDao.UpdateData(object filter, out string retmsg)
        {
            retmsg = string.Empty;
            if (filter is HybridDictionary)
            {
                HybridDictionary dict = (HybridDictionary)filter;
                // Shared by several branches. Each branch assigns it fresh before appending, so
                // nothing carries over between calls.
                string t_UpdateValues;

                if (Conversion.C.Str(dict["OpCode"]) == "UPDATE_LEVSTNG_EMP_LVLDGR") 
                {
                    // Must be a string array with at least nine entries. Indexes 0 through 8 are
                    // read below, so fewer throws IndexOutOfRangeException, and entries past the
                    // ninth are ignored.
                    string[] CreateArr = (string[])dict["LeaveTypeIDs"];
                    string t_Leave = Conversion.C.Str(dict["AttroHD"]);
                    string[] CreateArr1 = t_Leave.Split(',');
                    HybridDictionary AttroHD = (HybridDictionary)dict["AttroHD"];
                    // The integer under this key is written into the opening fragment, into every
                    // attribute pair and several times in the main statement, tying all parts to
                    // one record.
                    string t_LeavePairs = StringTable.ResolveString(146375838) + Conversion.C.Int(dict[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143290841);
                    // Mirrors the insert-side attribute loop but adds that integer after the
                    // company ID. Value parts are again written in the order 0, 1, 3, 2, and each
                    // value needs at least four '|' parts.
                    foreach (System.Collections.DictionaryEntry de in AttroHD)
                    {
                        t_LeavePairs += StringTable.ResolveString(146390781) + Users.CompanyID + StringTable.ResolveString(143331851) +
                            Conversion.C.Int(dict[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143331851) + Conversion.C.Int(de.Key) +
                            StringTable.ResolveString(143331851) + Conversion.C.Str(de.Value).Split('|')[0] +
                            StringTable.ResolveString(143331851) + Conversion.C.Str(de.Value).Split('|')[1] +
                            StringTable.ResolveString(143331851) + Conversion.C.Str(de.Value).Split('|')[3] +
                            StringTable.ResolveString(143331851) + Conversion.C.Str(de.Value).Split('|')[2] + StringTable.ResolveString(143332002);
                    }

                    // Built once and appended after each of the nine type IDs, so all nine type
                    // clauses share the same two dictionary strings.
                    string t_TypeFilter = StringTable.ResolveString(143287773) + Conversion.C.Str(dict[StringTable.ResolveString(146389698)]) +
                        StringTable.ResolveString(143287773) + Conversion.C.Str(dict[StringTable.ResolveString(146389717)]) + StringTable.ResolveString(146374768);

                    // The statement text is assembled directly in retmsg. It reuses three keys
                    // from the insert-side ledger header, and then one clause per type ID follows.
                    retmsg = StringTable.ResolveString(146375459) + Conversion.C.Int(dict[StringTable.ResolveString(143333753)]) +
                        StringTable.ResolveString(146375593) + Conversion.C.Str(dict[StringTable.ResolveString(146390026)]) +
                        StringTable.ResolveString(146375171) + Conversion.C.Int(dict[StringTable.ResolveString(144319079)]) +
                        StringTable.ResolveString(146375392) + Conversion.C.Int(dict[StringTable.ResolveString(146390247)]) +
                        StringTable.ResolveString(146375361) + Conversion.C.Int(dict[StringTable.ResolveString(143333753)]) +
                        StringTable.ResolveString(146375332) + Conversion.C.Int(dict[StringTable.ResolveString(146390247)]) +
                        StringTable.ResolveString(146375300) + Users.CompanyID + StringTable.ResolveString(143331851) +
                        Conversion.C.Int(dict[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146374914) +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[0] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[1] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[2] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[3] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[4] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[5] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[6] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[7] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146389743) + CreateArr[8] + t_TypeFilter +
                        Users.CompanyID + StringTable.ResolveString(146374890) + Conversion.C.Str(dict[StringTable.ResolveString(146389698)]) +
                        StringTable.ResolveString(143287773) + Conversion.C.Str(dict[StringTable.ResolveString(146389717)]) + StringTable.ResolveString(146374768) +
                        Users.CompanyID + StringTable.ResolveString(146374873) + Conversion.C.Str(dict[StringTable.ResolveString(146389698)]) +
                        StringTable.ResolveString(143287773) + Conversion.C.Str(dict[StringTable.ResolveString(146389717)]) + StringTable.ResolveString(146374768) +
                        Users.CompanyID + StringTable.ResolveString(146374796) + Conversion.C.Str(dict[StringTable.ResolveString(146389698)]) +
                        StringTable.ResolveString(143287773) + Conversion.C.Str(dict[StringTable.ResolveString(146389717)]) +
                        StringTable.ResolveString(146378611) + Conversion.C.Int(dict[StringTable.ResolveString(146390247)]) +
                        StringTable.ResolveString(146378587) + Conversion.C.Int(dict[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146378706);
                    // Attribute pairs go after the main statement, so they run in the same batch
                    // once it completes.
                    retmsg += t_LeavePairs;
                    // The current text is passed as the argument before UpdateDB assigns the out
                    // value, so on return retmsg holds the data tier's message instead of the
                    // statement.
                    return dataTier.UpdateDB(retmsg, out retmsg);
                }

                if (Conversion.C.Str(dict["OpCode"]) == StringTable.ResolveString(146378244))
                {
                    // Stays empty unless the check below matches, in which case it adds one extra
                    // assignment to the statement.
                    string t_ProbField = string.Empty;
                    // The dictionary value is lower-cased before comparison, so case differences
                    // in that entry do not affect the match.
                    if (Conversion.C.Str(dict[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(143391585))
                    {
                        t_ProbField = StringTable.ResolveString(146378265) + Conversion.C.Int(dict[StringTable.ResolveString(146378484)]);
                    }

                    // Fifteen values fill the assignment list. The optional extra field goes just
                    // before the final fragment, which carries the record integer.
                    t_UpdateValues = StringTable.ResolveString(146378439) + Conversion.C.Int(dict[StringTable.ResolveString(146378092)]) +
                        StringTable.ResolveString(146378111) + Conversion.C.Str(dict[StringTable.ResolveString(146378067)]) +
                        StringTable.ResolveString(146378024) + Conversion.C.Int(dict[StringTable.ResolveString(144005600)]) +
                        StringTable.ResolveString(146377994) + Conversion.C.Int(dict[StringTable.ResolveString(143226034)]) +
                        StringTable.ResolveString(146378228) + Conversion.C.Int(dict[StringTable.ResolveString(143225696)]) +
                        StringTable.ResolveString(146378198) + Conversion.C.Int(dict[StringTable.ResolveString(146378167)]) +
                        StringTable.ResolveString(146378116) + Conversion.C.Int(dict[StringTable.ResolveString(146378138)]) +
                        StringTable.ResolveString(146377832) + Conversion.C.Int(dict[StringTable.ResolveString(146377815)]) +
                        StringTable.ResolveString(146377772) + Conversion.C.Int(dict[StringTable.ResolveString(143014808)]) +
                        StringTable.ResolveString(146377741) + Conversion.C.Int(dict[StringTable.ResolveString(145577383)]) +
                        StringTable.ResolveString(146377955) + Conversion.C.Int(dict[StringTable.ResolveString(144359101)]) +
                        StringTable.ResolveString(146377924) + Conversion.C.Str(dict[StringTable.ResolveString(142711312)]) +
                        StringTable.ResolveString(146377894) + Conversion.C.Str(dict[StringTable.ResolveString(146377862)]) +
                        StringTable.ResolveString(146377867) + Conversion.C.Int(dict[StringTable.ResolveString(146377590)]) +
                        StringTable.ResolveString(146377537) + Conversion.C.Int(dict[StringTable.ResolveString(143225996)]) +
                        t_ProbField + StringTable.ResolveString(146377515) + Conversion.C.Int(dict[StringTable.ResolveString(143333753)]);

                    // Must be a Dictionary<int,int>; a null entry throws NullReferenceException at
                    // the Keys access, and an empty one adds nothing.
                    Dictionary<int, int> t_SpecialLeaves = (Dictionary<int, int>)dict[StringTable.ResolveString(146377495)];
                    // Each key is a leave ID, and its value is the number stored with it.
                    foreach (int nLeave in t_SpecialLeaves.Keys)
                    {
                        // Each special leave adds two fragments: the first filters on the company,
                        // two dictionary integers and the leave ID.
                        t_UpdateValues += StringTable.ResolveString(146377711) + Users.CompanyID + StringTable.ResolveString(146377654) +
                            Conversion.C.Int(dict[StringTable.ResolveString(143384806)]) + StringTable.ResolveString(146377322) + nLeave +
                            StringTable.ResolveString(146377301) + Conversion.C.Int(dict[StringTable.ResolveString(143385592)]) + StringTable.ResolveString(143279983);
                        // The second repeats those identifiers and adds the leave's own mapped
                        // number. {5: 2, 7: 0} therefore appends four fragments, writing 2 for
                        // leave 5 and 0 for leave 7.
                        t_UpdateValues += StringTable.ResolveString(146377226) + Users.CompanyID + StringTable.ResolveString(143331851) +
                            Conversion.C.Int(dict[StringTable.ResolveString(143384806)]) + StringTable.ResolveString(143331851) + nLeave +
                            StringTable.ResolveString(143331851) + Conversion.C.Int(dict[StringTable.ResolveString(143385592)]) +
                            StringTable.ResolveString(143218863) + Conversion.C.Int(t_SpecialLeaves[nLeave]) + StringTable.ResolveString(143290113);
                    }
                    // The base update and all special-leave fragments run as one batch.
                    return dataTier.UpdateDB(t_UpdateValues, out retmsg);
                }
                if (Conversion.C.Str(dict["OpCode"]) == StringTable.ResolveString(146377087))
                {
                    // The same entry is written as an integer here and tested as a boolean below,
                    // so one dictionary value both stores the flag and chooses which fields
                    // follow.
                    t_UpdateValues = StringTable.ResolveString(146377052) + Conversion.C.Int(dict[StringTable.ResolveString(146377214)]) +
                        StringTable.ResolveString(146377175) + Conversion.C.Int(dict[StringTable.ResolveString(146377146)]);
                    // When set, writes nine of the fields also used by the previous branch, ending
                    // with two raw strings.
                    if (Conversion.C.Bool(dict[StringTable.ResolveString(146377214)]))
                    {
                        t_UpdateValues += StringTable.ResolveString(146377115) + Conversion.C.Int(dict[StringTable.ResolveString(144005600)]) +
                            StringTable.ResolveString(146377994) + Conversion.C.Int(dict[StringTable.ResolveString(143226034)]) +
                            StringTable.ResolveString(146378228) + Conversion.C.Int(dict[StringTable.ResolveString(143225696)]) +
                            StringTable.ResolveString(146377832) + Conversion.C.Int(dict[StringTable.ResolveString(146377815)]) +
                            StringTable.ResolveString(146377772) + Conversion.C.Int(dict[StringTable.ResolveString(143014808)]) +
                            StringTable.ResolveString(146377741) + Conversion.C.Int(dict[StringTable.ResolveString(145577383)]) +
                            StringTable.ResolveString(146377955) + Conversion.C.Int(dict[StringTable.ResolveString(144359101)]) +
                            StringTable.ResolveString(146377924) + Conversion.C.Str(dict[StringTable.ResolveString(142711312)]) +
                            StringTable.ResolveString(146377894) + Conversion.C.Str(dict[StringTable.ResolveString(146377862)]) + StringTable.ResolveString(143288107);
                    }
                    else
                    {
                        // When clear, a fixed fragment stands in for the whole field list.
                        t_UpdateValues += StringTable.ResolveString(146376773);
                    }
                    // Both paths then append the two type strings and finish with the record
                    // integer.
                    t_UpdateValues += StringTable.ResolveString(146376840) + Conversion.C.Str(dict[StringTable.ResolveString(146389698)]) +
                        StringTable.ResolveString(146376859) + Conversion.C.Str(dict[StringTable.ResolveString(146389717)]) + StringTable.ResolveString(143288107);
                    t_UpdateValues += StringTable.ResolveString(146380660) + Conversion.C.Int(dict[StringTable.ResolveString(143333753)]);
                    return dataTier.UpdateDB(t_UpdateValues, out retmsg);
                }
                if (Conversion.C.Str(dict["OpCode"]) == StringTable.ResolveString(143386225))
                {
                    t_UpdateValues = string.Empty;
                    // The text comes whole from one dictionary entry and runs as given.
                    t_UpdateValues = Conversion.C.Str(dict[StringTable.ResolveString(142935523)]);
                    return dataTier.UpdateDB(t_UpdateValues, out retmsg);
                }
                if (Conversion.C.Str(dict["OpCode"]) == StringTable.ResolveString(146380631))
                {
                    t_UpdateValues = string.Empty;
                    // Same pattern as the branch above, reading a different dictionary entry.
                    t_UpdateValues = Conversion.C.Str(dict[StringTable.ResolveString(143282900)]);
                    return dataTier.UpdateDB(t_UpdateValues, out retmsg);
                }
                if (Conversion.C.Str(dict["OpCode"]) == StringTable.ResolveString(146380588))
                {
                    // Sets eight DB-safe values shared with the insert-side details branch plus
                    // one more, scoped by the company ID. The text is built in retmsg and replaced
                    // by UpdateDB's message on return.
                    retmsg = StringTable.ResolveString(146380559) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389187)]) +
                        StringTable.ResolveString(146380741) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389207)]) +
                        StringTable.ResolveString(146380758) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389209)]) +
                        StringTable.ResolveString(146380719) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389163)]) +
                        StringTable.ResolveString(146380674) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389120)]) +
                        StringTable.ResolveString(146380386) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146389147)]) +
                        StringTable.ResolveString(146380353) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146376560)]) +
                        StringTable.ResolveString(146380324) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146376521)]) +
                        StringTable.ResolveString(146380346) + Conversion.C.StrDBSafe(dict[StringTable.ResolveString(146392065)]) +
                        StringTable.ResolveString(143310428) + Users.CompanyID + StringTable.ResolveString(143288242);
                    return dataTier.UpdateDB(retmsg, out retmsg);
                }

                // An unmatched code returns 0, indistinguishable from a zero result returned by
                // UpdateDB.
                return 0;
           }
            return 0;
         }
    }
}
