/*
 * Implements the IDao data-access contract over a HybridDictionary of request values: each method
 * reads a mode value from the dictionary and uses it to pick which query text to build. Query text
 * is assembled by concatenating StringTable.ResolveString fragments with converted dictionary
 * values and the session values on Users (CompanyID, UserID, LoginEmployeeId). The finished text
 * goes to the instance's DAL.MSDataTier for execution. Reads return a DataTable or a bool, and
 * writes return whatever UpdateDB reports. Any argument that is not a HybridDictionary
 * short-circuits to null, 0 or false without reaching the data tier.
 */
using System.Collections.Specialized;
using System;

namespace EasyPay.Model.DAO.MsSql
{
    public class WF_TDSDeclaration_ViewEmployees: BaseDao, IDao
    {

        /// <summary>
        /// One MSDataTier is created per DAO instance and shared by all five interface methods.
        /// Every query this class builds, whatever its mode, is executed through this field.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        
        /// <summary>
        /// Chooses among three query shapes by comparing the mode entry with three resolved
        /// strings. If no mode matches, selqry stays empty and that empty text is still passed to
        /// ExecuteDataTable. A non-dictionary argument returns null instead.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object dataObject, out string errNo)
        {
            // An out parameter must be assigned on every path, including the null return at the
            // end, so errNo is cleared before any branching.
            errNo = string.Empty;
            // A null or non-dictionary argument fails this type test and falls through to return
            // null. In that case the data tier is never called.
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                string selqry = string.Empty;
                System.Collections.Specialized.HybridDictionary dic = (System.Collections.Specialized.HybridDictionary)dataObject;
                // HybridDictionary's indexer returns null for a missing key rather than throwing.
                // The mode comparison therefore depends on how ValueConverter.Str treats that
                // null.
                if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146784136))
                {
                    // All three filter fragments start empty, so any filter that is not requested
                    // adds nothing when the fragments are concatenated into selqry below.
                    string andCondition = string.Empty;
                    string ymcondition = string.Empty;
                    string canCondition = string.Empty;
                    // The fragment is added only when the key is present. Its value passes through
                    // ValueConverter.Int, so only an integer is placed into the text.
                    if (dic.Contains(StringTable.ResolveString(144221794)))
                    {
                        ymcondition = StringTable.ResolveString(145164689) + ValueConverter.Int(dic[StringTable.ResolveString(144221794)]);
                    }
                    // Only the presence of the first key is checked here. The second key read on
                    // the next line is not tested, so if it is absent its indexer value is null
                    // before StrDBSafe sees it.
                    if (dic.Contains(StringTable.ResolveString(143263602)))
                    {
                        canCondition = StringTable.ResolveString(143695188) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143263602)]) 
                                     + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143263525)]) 
                                     + StringTable.ResolveString(143290360);
                    }

                    // This flag picks between two query layouts. The first layout embeds
                    // LoginEmployeeId twice, while the second filters by CompanyID and then by a
                    // user or condPlus clause.
                    if (ValueConverter.Bool(dic[StringTable.ResolveString(146783842)]) == true)
                    {
                        // The extra condition is appended only when the value under this key is
                        // neither empty nor equal to the second resolved string. Both comparisons
                        // use ValueConverter.Str of the same entry.
                        if (ValueConverter.Str(dic[StringTable.ResolveString(143323589)]) != string.Empty && ValueConverter.Str(dic[StringTable.ResolveString(143323589)]) != StringTable.ResolveString(143389321)) { andCondition = andCondition + StringTable.ResolveString(143225456) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143323589)]) + StringTable.ResolveString(143288107); }

                        // ymcondition and canCondition are each appended twice, once after each
                        // LoginEmployeeId insertion point, so both parts of the text carry the
                        // same period and name filters. andCondition appears only in the second
                        // part, and CompanyID is added near the end.
                        selqry = StringTable.ResolveString(146783858) + Users.LoginEmployeeId
                                   + ymcondition
                                   + canCondition
                                   + StringTable.ResolveString(146783619) + Users.LoginEmployeeId
                                   + andCondition
                                   + ymcondition
                                   + canCondition
                                   + StringTable.ResolveString(146783101) + Users.CompanyID
                                   + StringTable.ResolveString(146783011);
                    }
                    else
                    {
                        // Here the period and name fragments appear once, followed by the
                        // CompanyID restriction. One of the two clauses below is then appended.
                        selqry = StringTable.ResolveString(146782901)
                                   + ymcondition
                                   + canCondition
                                   + StringTable.ResolveString(146769533) + Users.CompanyID;
                        // Contains is checked before Bool, so a missing key takes the else branch.
                        // When the flag is true, QueryConstants.condPlus is spliced in instead of
                        // the current UserID.
                        if (dic.Contains(StringTable.ResolveString(146769409)) && ValueConverter.Bool(dic[StringTable.ResolveString(146769409)]))
                        {
                            selqry = selqry + StringTable.ResolveString(146769428) + QueryConstants.condPlus + StringTable.ResolveString(143290113);
                        }
                        else
                        {
                            // Without the flag, the result is narrowed to the logged-in
                            // Users.UserID.
                            selqry = selqry + StringTable.ResolveString(146463729) + Users.UserID;
                        }

                    }
                    // This closing fragment is appended after either layout of the first mode, so
                    // both layouts share the same ending.
                    selqry += StringTable.ResolveString(146769548);
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143686267))
                {
                    // The second mode takes no dictionary values apart from the mode itself. Only
                    // the session CompanyID is inserted between two fixed fragments.
                    selqry = StringTable.ResolveString(146769231) + Users.CompanyID + StringTable.ResolveString(143686037);
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146798851))
                {
                    // The third mode inserts one integer-converted dictionary value, followed by
                    // the session CompanyID.
                    selqry = StringTable.ResolveString(146769013) + ValueConverter.Int(dic[StringTable.ResolveString(145303036)])
                                   + StringTable.ResolveString(146768709) + Users.CompanyID;
                }
                // ExecuteDataTable's own out parameter overwrites the empty errNo, so callers see
                // the data tier's error code for every dictionary call.
                return dataTier.ExecuteDataTable(selqry, out errNo);
            }
            return null;
        }

        /// <summary>
        /// Has two modes. The first builds a single statement from CompanyID plus eight dictionary
        /// values. The second builds one block per positive id in a comma list and sends all the
        /// blocks to UpdateDB in one call. An unmatched mode sends empty text; a non-dictionary
        /// argument returns 0.
        /// </summary>
        int IDao.InsertData(object dataObject, out string errNo)
        {
           errNo = string.Empty;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                string insqry = string.Empty;
                System.Collections.Specialized.HybridDictionary dic = (System.Collections.Specialized.HybridDictionary)dataObject;
                // This mode value, and the eight keys read below, are the same ones UpdateData
                // uses. UpdateData additionally reads a ninth key that identifies the row.
                if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146777045))
                {
                    // The integer values go through ValueConverter.Int and the text values through
                    // ValueConverter.StrDBSafe. All are interleaved with resolved separator
                    // fragments in this fixed order.
                    insqry = StringTable.ResolveString(146768693) + Users.CompanyID
                                + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(146776790)])
                                + StringTable.ResolveString(143282923) + ValueConverter.Int(dic[StringTable.ResolveString(146776759)])
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(146776719)])
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(143225666)])
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(143330713)])
                                + StringTable.ResolveString(143288297) + ValueConverter.Int(dic[StringTable.ResolveString(143284429)])
                                + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143330416)])
                                + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143330388)])
                                + StringTable.ResolveString(143287719);
                }
                else if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143323589))
                {
                    // The mode string compared above is the same resolved string used as a
                    // dictionary key further down. insqry starts from a fixed prefix, and the loop
                    // appends one block per accepted id.
                    insqry = StringTable.ResolveString(146768466);
                    // Declared outside the loop but reassigned, not appended, at the start of each
                    // extended block. A previous iteration's conditions are therefore never
                    // carried into the next block.
                    string otherCond = string.Empty;
                    // Example: the value "5,0,9" splits into three entries. Only "5" (i=0) and "9"
                    // (i=2) pass the positive test, so two blocks are built. The loop index, not
                    // the id, is spliced in wherever i appears below.
                    string[] arr = ValueConverter.Str(dic[StringTable.ResolveString(146787068)]).Split(',');

                    for( int i = 0; i < arr.Length; i++)
                    {
                        // Ids that convert to zero or a negative number are skipped entirely and
                        // contribute no text.
                        if (ValueConverter.Int(arr[i]) > 0)
                        {
                            // The filter list is re-read and re-split for every id. The same
                            // filters are therefore applied to each block, and only the id value
                            // changes.
                            string exCode = ValueConverter.Str(dic[StringTable.ResolveString(143177181)]);
                            // Entries are separated by a resolved separator string, and empty
                            // pieces are dropped by RemoveEmptyEntries.
                            string[] alstText = exCode.Split(new string[] { StringTable.ResolveString(143029549) }, StringSplitOptions.RemoveEmptyEntries); 
                            string[] arrTempVal = null;
                            // Restarts empty for each id, so filter text from one id never leaks
                            // into the next block.
                            string cofvt = string.Empty;
                            for (int j = 0; j < alstText.Length; j++)
                            {
                                if (alstText[j] != string.Empty)
                                {
                                    // Each entry must have at least four '/'-separated parts, or
                                    // arrTempVal[3] throws IndexOutOfRangeException. Example:
                                    // "k/a/b/f|v" gives kind "k" at index 0 and "f|v" at index 3.
                                    arrTempVal = alstText[j].Split('/');
                                    string tField = string.Empty;
                                    string tFilter = string.Empty;
                                    if (arrTempVal[3] != string.Empty)
                                    {
                                        // Array.GetValue(1) on the next line throws
                                        // IndexOutOfRangeException when index 3 holds no '|'.
                                        // Continuing the example, tField becomes "f" (lowercased)
                                        // and tFilter becomes "v".
                                        tField = ValueConverter.Str(arrTempVal[3].Split('|').GetValue(0)).ToLower();
                                        tFilter = ValueConverter.Str(arrTempVal[3].Split('|').GetValue(1));
                                        // An entry with an empty field part adds nothing to cofvt.
                                        if (tField != string.Empty)
                                        {
                                            // Both sides of each Replace are lowercased to match
                                            // tField, which was already lowered. The two
                                            // substitutions run in this order, so the second one
                                            // sees the result of the first.
                                            tField = tField.Replace(StringTable.ResolveString(146768563).ToLower(), StringTable.ResolveString(146768227).ToLower());
                                            tField = tField.Replace(StringTable.ResolveString(146768210).ToLower(), StringTable.ResolveString(146768131).ToLower());
                                            // The kind is trimmed and lowercased but the resolved
                                            // constants are not, so a match needs lowercase
                                            // constants. A kind matching none of the four branches
                                            // contributes nothing. Each branch appends two
                                            // fragments built from tFilter, the id and tField.
                                            if (arrTempVal[0].Trim().ToLower() == StringTable.ResolveString(146768371))
                                                {
                                                    cofvt = cofvt + StringTable.ResolveString(146768378) + tFilter + StringTable.ResolveString(146768313) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(146767973) + tField + StringTable.ResolveString(143274813);
                                                    cofvt = cofvt + StringTable.ResolveString(146767937) + tFilter + StringTable.ResolveString(146767923) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(146767973) + tField + StringTable.ResolveString(143274813);
                                                }
                                            else if (arrTempVal[0].Trim().ToLower() == StringTable.ResolveString(146767890))
                                                {
                                                    cofvt = cofvt + StringTable.ResolveString(146768101) + tFilter + StringTable.ResolveString(146768090) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(146767973) + tField + StringTable.ResolveString(143274813);
                                                    cofvt = cofvt + StringTable.ResolveString(146768001) + tFilter + StringTable.ResolveString(146771837) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(146767973) + tField + StringTable.ResolveString(143274813);
                                                }
                                            else if (arrTempVal[0].Trim().ToLower() == StringTable.ResolveString(146771807))
                                                {
                                                    // Unlike the first two kinds, these last two
                                                    // branches place tField before tFilter and put the
                                                    // id at the end of each fragment.
                                                    cofvt = cofvt + StringTable.ResolveString(146771745) + tField + StringTable.ResolveString(143286638) + tFilter + StringTable.ResolveString(146767923) + ValueConverter.Int(arr[i]);
                                                    cofvt = cofvt + StringTable.ResolveString(146771726) + tField + StringTable.ResolveString(143286638) + tFilter + StringTable.ResolveString(146771952) + ValueConverter.Int(arr[i]);
                                                }
                                            else if (arrTempVal[0].Trim().ToLower() == StringTable.ResolveString(146771932))
                                                {
                                                    cofvt = cofvt + StringTable.ResolveString(146771878) + tField + StringTable.ResolveString(143275038) + tFilter + StringTable.ResolveString(146771837) + ValueConverter.Int(arr[i]);
                                                    cofvt = cofvt + StringTable.ResolveString(146771726) + tField + StringTable.ResolveString(143275038) + tFilter + StringTable.ResolveString(146771852) + ValueConverter.Int(arr[i]);
                                               }
                                        }
                                    }
                                }
                            }
                            // The filter text for this id is appended before the optional extended
                            // block and the fixed statements that follow.
                            insqry = insqry + cofvt;
                            // The extended block is built only when the value under this key
                            // equals a second resolved string. The same value is later written
                            // into both per-id statements.
                            if (ValueConverter.Str(dic[StringTable.ResolveString(143323589)]) == StringTable.ResolveString(143384769))
                            {
                                // The loop index i is inserted between fragments throughout this
                                // text, so blocks for positions 0 and 2 differ in those digits as
                                // well as in the id.
                                otherCond = StringTable.ResolveString(146771563) + i
                                            + StringTable.ResolveString(146771541) + i
                                            + StringTable.ResolveString(146771466) + i
                                            + StringTable.ResolveString(146771668) + i
                                            + StringTable.ResolveString(146771593) + i
                                            + StringTable.ResolveString(146771284) + i
                                            + StringTable.ResolveString(146771247) + i
                                            + StringTable.ResolveString(146771444) + i
                                            + StringTable.ResolveString(146771400);
                                otherCond = otherCond + StringTable.ResolveString(146771421) + i
                                            + StringTable.ResolveString(146771376) + i
                                            + StringTable.ResolveString(146771041) + i
                                            + StringTable.ResolveString(146770981) + i
                                            + StringTable.ResolveString(146770961);
                                // These conditions mix the loop index, the session CompanyID and
                                // the converted id in a fixed order.
                                otherCond = otherCond + StringTable.ResolveString(146771173) + i
                                            + StringTable.ResolveString(146771142) + Users.CompanyID
                                            + StringTable.ResolveString(146770689) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(146770935);
                                otherCond = otherCond + StringTable.ResolveString(146770556) + i
                                            + StringTable.ResolveString(146770520) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(143142616) + Users.CompanyID
                                            + StringTable.ResolveString(146770655);
                                otherCond = otherCond + StringTable.ResolveString(146770563) + i
                                            + StringTable.ResolveString(146770284) + i
                                            + StringTable.ResolveString(146770261) + i
                                            + StringTable.ResolveString(146770189) + i
                                            + StringTable.ResolveString(146770425) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(143142616) + Users.CompanyID
                                            + StringTable.ResolveString(146770040);
                                // In the extended block, the id fragments come first, then
                                // otherCond, then the long CompanyID and id sequence that follows.
                                insqry = insqry + StringTable.ResolveString(146769962) + ValueConverter.Int(arr[i]);
                                insqry = insqry + StringTable.ResolveString(146773791) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(143290113);
                                insqry = insqry + otherCond;
                                // CompanyID and the id are interleaved repeatedly in this
                                // fragment. Their order must follow the resolved fragments
                                // exactly.
                                insqry = insqry + StringTable.ResolveString(146773912) + Users.CompanyID
                                            + StringTable.ResolveString(146773308) + Users.CompanyID
                                            + StringTable.ResolveString(146773380) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(146773228) + Users.CompanyID
                                            + StringTable.ResolveString(146772829) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(146772953) + Users.CompanyID
                                            + StringTable.ResolveString(146772521) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(146772625) + Users.CompanyID
                                            + StringTable.ResolveString(146772001) + Users.CompanyID
                                            + StringTable.ResolveString(146772146) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(146775834) + Users.CompanyID
                                            + StringTable.ResolveString(146772829) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(146772953) + Users.CompanyID
                                            + StringTable.ResolveString(146775627) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(146775731);
                                insqry = insqry + StringTable.ResolveString(146775403) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(146775041);
                                // These three pieces again use the loop index i, with CompanyID or
                                // the id inserted between the fragments.
                                insqry = insqry + StringTable.ResolveString(146775235) + i + StringTable.ResolveString(146775259) + Users.CompanyID + StringTable.ResolveString(146774832);
                                insqry = insqry + StringTable.ResolveString(146774998) + i + StringTable.ResolveString(146774946) + Users.CompanyID + StringTable.ResolveString(146774591);
                                insqry = insqry + StringTable.ResolveString(146774738) + i
                                            + StringTable.ResolveString(146774296) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(146774026) + i
                                            + StringTable.ResolveString(146564142) + i
                                            + StringTable.ResolveString(146564331);
                                // This flag is read twice, here and at the second check below.
                                // Both reads use the same entry, so they always choose matching
                                // fragments.
                                if (ValueConverter.Bool(dic[StringTable.ResolveString(146782176)]))
                                {
                                    insqry += StringTable.ResolveString(146564259);
                                }
                                else
                                {
                                    insqry += StringTable.ResolveString(146563941);
                                }
                                // This fragment is appended regardless of the flag, between the
                                // two flag-dependent pieces.
                                insqry = insqry + StringTable.ResolveString(146563961) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(146564000);
                                if (ValueConverter.Bool(dic[StringTable.ResolveString(146782176)]))
                                {
                                    // The two branches differ only in their opening fragment. The
                                    // index, id and closing fragment are identical.
                                    insqry = insqry + StringTable.ResolveString(146563971) + i
                                            + StringTable.ResolveString(146567127) + i
                                            + StringTable.ResolveString(146567086) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(143288242);
                                }
                                else
                                {
                                    insqry = insqry + StringTable.ResolveString(146566766) + i
                                            + StringTable.ResolveString(146567127) + i
                                            + StringTable.ResolveString(146567086) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(143288242);
                                }
                                // This closes the extended block with CompanyID and the id.
                                insqry = insqry + StringTable.ResolveString(146566064) + Users.CompanyID + StringTable.ResolveString(146565673) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(143333946);
                            }
                            // From here on, text is appended for every accepted id, whether or not
                            // the extended block was built.
                            insqry = insqry + StringTable.ResolveString(146565385) + ValueConverter.Int(arr[i]) + StringTable.ResolveString(146565524) + Users.CompanyID + StringTable.ResolveString(143290113);
                            // The same fragment precedes two nearly identical statements. They
                            // differ only in the fragment placed before the last dictionary value.
                            insqry = insqry + StringTable.ResolveString(146565207);
                            // Each statement evaluates DateTime.Now and formats it with a resolved
                            // pattern on its own. The statement also records UserID and two
                            // StrDBSafe dictionary values.
                            insqry = insqry + StringTable.ResolveString(144206537) + Users.CompanyID
                                            + StringTable.ResolveString(143288297) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(143282692) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                            + StringTable.ResolveString(143153377) + Users.UserID
                                            + StringTable.ResolveString(146565265) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143323589)])
                                            + StringTable.ResolveString(145727229) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143387864)])
                                            + StringTable.ResolveString(146569057);
                            insqry = insqry + StringTable.ResolveString(146565207);
                            insqry = insqry + StringTable.ResolveString(144206537) + Users.CompanyID
                                            + StringTable.ResolveString(143288297) + ValueConverter.Int(arr[i])
                                            + StringTable.ResolveString(143282692) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829))
                                            + StringTable.ResolveString(143153377) + Users.UserID
                                            + StringTable.ResolveString(146565265) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143323589)])
                                            + StringTable.ResolveString(145726777) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143387864)])
                                            + StringTable.ResolveString(146569057);
                            // Ends the block for this id with CompanyID.
                            insqry = insqry + StringTable.ResolveString(146569083) + Users.CompanyID + StringTable.ResolveString(146569196);
                        }
                    }
                }

                // All blocks for all accepted ids are sent in one UpdateDB call. If no id passes
                // the positive test, only the fixed prefix is sent.
                return dataTier.UpdateDB(insqry,out errNo);
            }
            // Reached only for a non-dictionary argument. The data tier is not called.
            return 0;
        }

        /// <summary>
        /// Has one mode, shared with InsertData's single-statement mode. It writes the same eight
        /// values and selects the row with a ninth integer value plus CompanyID. An unmatched mode
        /// still sends empty text to UpdateDB.
        /// </summary>
        int IDao.UpdateData(object dataObject, out string errNo)
            {
                string updqry = string.Empty;
                errNo = string.Empty;
                if (dataObject is System.Collections.Specialized.HybridDictionary)
                {
                    System.Collections.Specialized.HybridDictionary dic = (System.Collections.Specialized.HybridDictionary)dataObject;
                    if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146777045))
                    {
                        // The fragments here differ from the insert version, but the key order
                        // matches it. The value under the ninth key, converted with Int, precedes
                        // the CompanyID restriction.
                        updqry = StringTable.ResolveString(146569168) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(146776790)])
                                  + StringTable.ResolveString(146780856) + ValueConverter.Int(dic[StringTable.ResolveString(146776759)])
                                  + StringTable.ResolveString(146780828) + ValueConverter.Int(dic[StringTable.ResolveString(146776719)])
                                  + StringTable.ResolveString(146780537) + ValueConverter.Int(dic[StringTable.ResolveString(143225666)])
                                  + StringTable.ResolveString(146780508) + ValueConverter.Int(dic[StringTable.ResolveString(143330713)])
                                  + StringTable.ResolveString(146780464) + ValueConverter.Int(dic[StringTable.ResolveString(143284429)])
                                  + StringTable.ResolveString(146780427) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143330416)])
                                  + StringTable.ResolveString(146780651) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143330388)])
                                  + StringTable.ResolveString(146780617) + ValueConverter.Int(dic[StringTable.ResolveString(146789183)])
                                  + StringTable.ResolveString(143310428) + Users.CompanyID;
                    }
                    // Runs even when the mode did not match, in which case updqry is still empty.
                    return dataTier.UpdateDB(updqry,out errNo);
                }
                return 0;
            }

        /// <summary>
        /// Unlike InsertData and UpdateData, this method calls UpdateDB only when the mode matches.
        /// Any other mode returns 0 without reaching the data tier.
        /// </summary>
        int IDao.DeleteData(object dataObject, out string errNo)
            {
               errNo = string.Empty;
                if (dataObject is System.Collections.Specialized.HybridDictionary)
                {
                    System.Collections.Specialized.HybridDictionary dic = (System.Collections.Specialized.HybridDictionary)dataObject;
                    if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146568830))
                    {
                        // The target is limited by the session CompanyID and one integer-converted
                        // dictionary value.
                        string DelQry = StringTable.ResolveString(146568790) + Users.CompanyID
                                  + StringTable.ResolveString(146568734) + ValueConverter.Int(dic[StringTable.ResolveString(146784180)]);
                        return dataTier.UpdateDB(DelQry,out errNo);
                    }
                }
                return 0;
            }
        
        /// <summary>
        /// Has one mode, which builds its text from Users.UserID alone and returns
        /// checkloginexist's result. Every other case returns false.
        /// </summary>
        bool IDao.CheckRecordExist(object dataObject, out string errNo)
            {
                errNo = string.Empty;
                if (dataObject is System.Collections.Specialized.HybridDictionary)
                {
                    System.Collections.Specialized.HybridDictionary dic = (System.Collections.Specialized.HybridDictionary)dataObject;
                    if (ValueConverter.Str(dic[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146568955))
                    {
                        // Apart from the mode, no dictionary value is used. The check depends only
                        // on the logged-in user.
                        string cheqry = StringTable.ResolveString(146568906) + Users.UserID;
                        return dataTier.checkloginexist(cheqry,out errNo);
                    }
                }
                return false;
            }
    }
}
