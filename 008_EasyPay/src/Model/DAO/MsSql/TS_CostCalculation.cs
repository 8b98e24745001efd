/*
 * Builds SQL text from the entries of a HybridDictionary and runs it through one MSDataTier
 * instance, implementing the IDao select, insert, update, delete and existence-check operations.
 * Each IDao method reads a selector entry (the key resolved from 143289925) and compares it
 * against resolved strings to choose which statement to assemble. SQL fragments come from
 * StringTable.ResolveString, and caller values are spliced between them after passing through
 * ValueConverter helpers (Int, Dbl, Date, StrDBSafe) or the local SqlIntList. The dictionary
 * carries data both ways: InsertData writes a scalar result and a lookup table back into it for
 * the caller to read after the call. Every IDao method routes its SQL through the shared dTier
 * field.
 */
using System;
using System.Data;
using System.Text;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao through explicit interface members, so callers reach these methods only
    /// through an IDao reference, never through a TS_CostCalculation variable.
    /// </summary>
    public class TS_CostCalculation : BaseDao, IDao
    {
        /// <summary>
        /// Created once per instance and used by every IDao method for all execution (tables, data
        /// sets, scalars, updates and the existence check); no other state is kept between calls.
        /// </summary>
        private DAL.MSDataTier dTier = new DAL.MSDataTier();

        public TS_CostCalculation()
        { }

        /// <summary>
        /// Turns a comma-separated string into a comma-separated list of ValueConverter.Int
        /// results, dropping blank parts. Example: "3,,7," splits into "3", "", "7", "" and yields
        /// "3,7"; an empty string yields an empty result. Split is called on value directly, so
        /// value must not be null.
        /// </summary>
        private static string SqlIntList(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string part in value.Split(','))
            {
                if (!ValueConverter.IsBlank(part))
                {
                    // A comma goes in only before the second and later items, so the result never
                    // starts or ends with one even when blank parts are skipped.
                    if (sb.Length > 0) sb.Append(',');
                    sb.Append(ValueConverter.Int(part));
                }
            }
            return sb.ToString();
        }


        /// <summary>
        /// Returns null without touching the database when oDic is not a HybridDictionary; oRetMsg
        /// is then the empty string. Otherwise the selector entry picks one branch of an if/else-if
        /// chain, a separate check after the chain may replace what was built, and the resulting
        /// text is executed as a DataTable query.
        /// </summary>
        DataTable IDao.SelectData(object oDic, out string oRetMsg)
        {
            string strSQL = string.Empty;
            oRetMsg = string.Empty;

            // Every later lookup goes through oDic2's indexer; a key that is absent is simply read
            // as null and handed to the ValueConverter helpers.
            if (oDic is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary oDic2 = (System.Collections.Specialized.HybridDictionary)oDic;

                // The selector is read and converted again for each comparison; the first branch
                // whose resolved string matches wins and the rest of the chain is skipped. If no
                // branch matches, strSQL stays empty.
                if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973364))
                {
                    strSQL = StringTable.ResolveString(144973312);
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145027292))
                {
                    strSQL = StringTable.ResolveString(145027251);
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973452))
                {
                    // The id entry is converted with ValueConverter.Int before concatenation, so
                    // only the converted number is appended after the fixed fragment.
                    strSQL = StringTable.ResolveString(145031083) + ValueConverter.Int(oDic2[StringTable.ResolveString(145711253)]);
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145030439))
                {
                    string calculationIds = StringTable.ResolveString(143288186);
                    string projectNos = StringTable.ResolveString(143288186);

                    // Each id list is rebuilt only when its entry is non-blank; TrimEnd drops
                    // trailing commas first, and SqlIntList then discards any remaining empty
                    // parts and converts each item with Int.
                    if (!ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145711253)]))
                    {
                        calculationIds = SqlIntList(ValueConverter.Str(oDic2[StringTable.ResolveString(145711253)]).TrimEnd(','));
                    }

                    if (!ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145637664)]))
                    {
                        projectNos = SqlIntList(ValueConverter.Str(oDic2[StringTable.ResolveString(145637664)]).TrimEnd(','));
                    }

                    strSQL = StringTable.ResolveString(145030457);

                    // These three checks cover ids only, project numbers only, and both together;
                    // when both entries are blank no list filter is appended and the base
                    // statement plus the closing fragment runs alone.
                    if (!ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145711253)]) &&
                        ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145637664)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(145029905) + calculationIds + StringTable.ResolveString(143290360);
                    }

                    if (!ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145637664)]) &&
                        ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145711253)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(145030135) + projectNos + StringTable.ResolveString(143331888);
                    }

                    if (!ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145711253)]) &&
                        !ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145637664)]))
                    {
                        // In the combined case the id clause is added first, then the project
                        // clause is joined with a lead-in fragment different from the one used
                        // when project numbers are the only filter.
                        strSQL = strSQL + StringTable.ResolveString(145029905) + calculationIds + StringTable.ResolveString(143290360);
                        strSQL = strSQL + StringTable.ResolveString(145030100) + projectNos + StringTable.ResolveString(143331888);
                    }

                    // Optional entry: Contains guards the lookup, and a present but blank value
                    // adds nothing. When used, the value goes through StrDBSafe between its two
                    // fragments.
                    if (oDic2.Contains(StringTable.ResolveString(143336208)) &&
                        !ValueConverter.IsBlank(oDic2[StringTable.ResolveString(143336208)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(145030059) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143336208)]) +
                                 StringTable.ResolveString(145030078);
                    }

                    // The closing fragment is appended in every case of this branch, whatever
                    // filters were added before it.
                    strSQL += StringTable.ResolveString(145029746);
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145029683))
                {
                    // The two date entries are each used twice, in the same order, and all four
                    // are formatted with the single format string resolved from 143288094, so both
                    // pairs of placeholders receive identical text.
                    strSQL = StringTable.ResolveString(145029651) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(145016503)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145016455) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(143931411)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145016171) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(145016503)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145016118) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(143931411)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145016094) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145016277)]) +
                             StringTable.ResolveString(145016228) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                             StringTable.ResolveString(145015907);
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145015815))
                {
                    // The boolean entry chooses the base statement here and is read again further
                    // down to choose the tail fragments; both reads use the same key, so head and
                    // tail always come from the same case.
                    if (ValueConverter.Bool(oDic2[StringTable.ResolveString(143571679)]))
                    {
                        strSQL = StringTable.ResolveString(145016046);
                    }
                    else
                    {
                        strSQL = StringTable.ResolveString(145015108);
                    }

                    // The shared middle part repeats the two-date pattern of the previous branch,
                    // then adds three StrDBSafe values; it is appended to whichever base statement
                    // the flag chose.
                    strSQL = strSQL + StringTable.ResolveString(145018388) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(145016503)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145018017) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(143931411)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145016171) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(145016503)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145016118) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(143931411)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145017998) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143329470)]) +
                             StringTable.ResolveString(145017669) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                             StringTable.ResolveString(145017661) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145016277)]) +
                             StringTable.ResolveString(143290360);

                    // When the flag is false two tail fragments are appended, when true a single
                    // different one.
                    if (!ValueConverter.Bool(oDic2[StringTable.ResolveString(143571679)]))
                    {
                        strSQL += StringTable.ResolveString(145017835);
                        strSQL += StringTable.ResolveString(145017756);
                    }
                    else
                    {
                        strSQL += StringTable.ResolveString(145017542);
                    }
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145017168))
                {
                    // strSQL is still empty here, so this just concatenates two StrDBSafe values
                    // and one formatted date between fixed fragments.
                    strSQL = strSQL + StringTable.ResolveString(144265163) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145017128)]) +
                             StringTable.ResolveString(145017095) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143329470)]) +
                             StringTable.ResolveString(145017244) +
                             ValueConverter.Date(oDic2[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094)) +
                             StringTable.ResolveString(145016926);
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145017062))
                {
                    strSQL = StringTable.ResolveString(145017078);
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143112487))
                {
                    // Appending to the still-empty strSQL gives the same result as a plain
                    // assignment.
                    strSQL += StringTable.ResolveString(145017048);
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145024928))
                {
                    strSQL = StringTable.ResolveString(145024957);
                }

                // Not part of the else-if chain: this check runs after the chain, and on a match
                // it overwrites whatever the chain produced.
                if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145020920))
                {
                    strSQL = StringTable.ResolveString(145020883);

                    // Same optional-entry pattern as before: the filter is added only when the key
                    // exists and its value is not blank, and the statement is always closed by the
                    // final fragment.
                    if (oDic2.Contains(StringTable.ResolveString(143336208)) &&
                        !ValueConverter.IsBlank(oDic2[StringTable.ResolveString(143336208)]))
                    {
                        strSQL = strSQL + StringTable.ResolveString(145019955) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143336208)]) +
                                 StringTable.ResolveString(143274813);
                    }

                    strSQL += StringTable.ResolveString(145019930);
                }

                // Runs whatever text was built, including an empty string when no selector value
                // matched.
                return dTier.ExecuteDataTable(strSQL, out oRetMsg);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Unlike SelectData, a non-HybridDictionary argument does not return null: strSQL stays
        /// empty and is still passed to ExecuteDataSet. The selector first tests one value for a
        /// single statement, otherwise a nested chain builds multi-statement batches.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object oDic, out string oRetMsg)
        {

            string strSQL = string.Empty;
            oRetMsg = string.Empty;

            if (oDic is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary oDic2 = (System.Collections.Specialized.HybridDictionary)oDic;

                if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145020103))
                {
                    // This single statement, with the same fragments and project entry, is also
                    // appended at the end of the large batch in the next branch, so that batch's
                    // last result matches what this branch returns alone.
                    strSQL = strSQL + StringTable.ResolveString(145020069) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                             StringTable.ResolveString(145019655);
                }
                else
                {
                    if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145019656))
                    {
                        // The batch is assembled in several pieces, each appended to strSQL; the
                        // project entry (145637664) and the entry at 143263525 are repeated into
                        // several statements, so both must be set for the pieces to line up.
                        strSQL = StringTable.ResolveString(145019872);

                        strSQL = strSQL + StringTable.ResolveString(145019819) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                                 StringTable.ResolveString(145019503) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145711253)]) +
                                 StringTable.ResolveString(143290113);

                        // The pair of entries at 143263602 and 143263525 appears twice in this
                        // piece, joined by the same fragment each time.
                        strSQL = strSQL + StringTable.ResolveString(145019469) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                                 StringTable.ResolveString(145019545) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145711253)]) +
                                 StringTable.ResolveString(145019218) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                 StringTable.ResolveString(143286483) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                 StringTable.ResolveString(145019162) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                 StringTable.ResolveString(145019303) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                 StringTable.ResolveString(145019277);

                        strSQL += StringTable.ResolveString(145018965);

                        strSQL = strSQL + StringTable.ResolveString(145018911) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                 StringTable.ResolveString(145022814) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                                 StringTable.ResolveString(145022750);

                        strSQL = strSQL + StringTable.ResolveString(145022884) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                                 StringTable.ResolveString(145022529) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                 StringTable.ResolveString(145022525);

                        strSQL = strSQL + StringTable.ResolveString(145022489) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                 StringTable.ResolveString(145022252) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                                 StringTable.ResolveString(145022442);

                        strSQL = strSQL + StringTable.ResolveString(145022376) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                 StringTable.ResolveString(145022167) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                                 StringTable.ResolveString(145021796);

                        strSQL = strSQL + StringTable.ResolveString(145020069) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145637664)]) +
                                 StringTable.ResolveString(145019655);

                        // Collects up to two code entries, each prefixed by the separator fragment
                        // 143288297; when both are present the second is added after the first.
                        string codes = string.Empty;

                        if (ValueConverter.Str(oDic2[StringTable.ResolveString(143372675)]) != string.Empty)
                        {
                            codes = StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143372675)]);
                        }

                        if (ValueConverter.Str(oDic2[StringTable.ResolveString(145021730)]) != string.Empty)
                        {
                            codes = codes + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145021730)]);
                        }

                        // Trim(',') strips leading and trailing commas before the list is wrapped
                        // in its fragments; when no code entry was given, a fixed fallback
                        // fragment is appended instead.
                        if (codes != string.Empty)
                        {
                            strSQL = strSQL + StringTable.ResolveString(145021754) + codes.Trim(',') + StringTable.ResolveString(145021926);
                        }
                        else
                        {
                            strSQL += StringTable.ResolveString(145021936);
                        }

                        // The entry at 143263525 is used once more before the closing fragment
                        // ends the batch.
                        strSQL = strSQL + StringTable.ResolveString(145021908) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                 StringTable.ResolveString(145021486);

                        strSQL += StringTable.ResolveString(145021679);
                    }
                    else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145027292))
                    {
                        // A fixed two-part statement that reads no dictionary values.
                        strSQL = StringTable.ResolveString(145021262);
                        strSQL += StringTable.ResolveString(145021387);
                    }
                    else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145008470))
                    {
                        // Builds a shared filter from up to three optional entries; each one
                        // present and non-blank adds its own lead fragment, the StrDBSafe value
                        // and the common closing fragment 143551607, in a fixed order. An empty
                        // filter leaves only the date range.
                        string filter = string.Empty;

                        if (oDic2.Contains(StringTable.ResolveString(145008439)) &&
                            !ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145008439)]))
                        {
                            filter = filter + StringTable.ResolveString(145008391) +
                                     ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145008439)]) +
                                     StringTable.ResolveString(143551607);
                        }

                        if (oDic2.Contains(StringTable.ResolveString(145008624)) &&
                            !ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145008624)]))
                        {
                            filter = filter + StringTable.ResolveString(145008579) +
                                     ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145008624)]) +
                                     StringTable.ResolveString(143551607);
                        }

                        if (oDic2.Contains(StringTable.ResolveString(145185681)) &&
                            !ValueConverter.IsBlank(oDic2[StringTable.ResolveString(145185681)]))
                        {
                            filter = filter + StringTable.ResolveString(145008575) +
                                     ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(145185681)]) +
                                     StringTable.ResolveString(143551607);
                        }

                        // The same date range and filter go into two statements that differ only
                        // in their lead and closing fragments, so both result tables cover the
                        // same rows.
                        strSQL = StringTable.ResolveString(145008529);

                        strSQL = strSQL + StringTable.ResolveString(145008223) +
                                 ValueConverter.Date(oDic2[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094)) +
                                 StringTable.ResolveString(145007450) +
                                 ValueConverter.Date(oDic2[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094)) +
                                 StringTable.ResolveString(143274813) +
                                 filter +
                                 StringTable.ResolveString(145007381);

                        strSQL = strSQL + StringTable.ResolveString(145007147) +
                                 ValueConverter.Date(oDic2[StringTable.ResolveString(143278071)]).ToString(StringTable.ResolveString(143288094)) +
                                 StringTable.ResolveString(145007450) +
                                 ValueConverter.Date(oDic2[StringTable.ResolveString(143278023)]).ToString(StringTable.ResolveString(143288094)) +
                                 StringTable.ResolveString(143274813) +
                                 filter +
                                 StringTable.ResolveString(145007294);
                    }
                    else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145006916))
                    {
                        // Emits one statement keyed by the entry at 143550904, then four more
                        // keyed by the same entry, each of which also appends Users.CompanyID
                        // after the fragment 142992345.
                        strSQL = StringTable.ResolveString(145006930) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143550904)]) +
                                 StringTable.ResolveString(143290113);

                        strSQL = strSQL + StringTable.ResolveString(145010227) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143550904)]) +
                                 StringTable.ResolveString(142992345) + Users.CompanyID;

                        strSQL = strSQL + StringTable.ResolveString(145010424) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143550904)]) +
                                 StringTable.ResolveString(142992345) + Users.CompanyID;

                        strSQL = strSQL + StringTable.ResolveString(145010304) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143550904)]) +
                                 StringTable.ResolveString(142992345) + Users.CompanyID;

                        strSQL = strSQL + StringTable.ResolveString(145009987) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143550904)]) +
                                 StringTable.ResolveString(142992345) + Users.CompanyID;

                        strSQL = strSQL + StringTable.ResolveString(145009934) +
                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143550904)]) +
                                 StringTable.ResolveString(142992345) + Users.CompanyID;
                    }
                }
            }

            // Executes the assembled text in every case, even when it is still empty because the
            // argument was not a HybridDictionary or no selector value matched.
            return dTier.ExecuteDataSet(strSQL, out oRetMsg);
        }


        /// <summary>
        /// Returns 1 or 0 depending only on whether CalculationID equals string.Empty at the end.
        /// Since it starts as, and falls back to, the default resolved from 143288186, the result
        /// depends on that default and not on row counts. Results go back into the dictionary.
        /// </summary>
        int IDao.InsertData(object oDic, out string oRetMsg)
        {
            oRetMsg = string.Empty;
            string CalculationID = StringTable.ResolveString(143288186);
            int intReturn = 0;
            StringBuilder strInsert = new StringBuilder();

            if (oDic is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary oDic2 = (System.Collections.Specialized.HybridDictionary)oDic;

                // Only this selector value builds the insert batch; for any other value
                // CalculationID keeps its default, but the lookup query further down still runs
                // for every HybridDictionary.
                if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145010135))
                {
                    // When the flag entry differs from the resolved string 143289167, a new batch
                    // is built and run; otherwise the ID from a previous call is read back from
                    // the dictionary.
                    if (ValueConverter.Str(oDic2[StringTable.ResolveString(145010091)]) != StringTable.ResolveString(143289167))
                    {
                        // The project entry is split on commas and blank parts are skipped; each
                        // remaining part becomes an int through ValueConverter.Int and is repeated
                        // in several statements.
                        string[] ids = ValueConverter.Str(oDic2[StringTable.ResolveString(145637664)]).Split(',');

                        strInsert.Append(StringTable.ResolveString(145010106));

                        for (int i = 0; i < ids.Length; i++)
                        {
                            if (!ValueConverter.IsBlank(ids[i]))
                            {
                                int cost_calc_id = ValueConverter.Int(ids[i]);

                                // For every id, a group of statements is appended in a fixed
                                // order; the entry pair at 143263602 and 143263525 appears twice
                                // in the first and last statements and once each in the middle
                                // one.
                                strInsert.Append(StringTable.ResolveString(145009696));
                                strInsert.Append(StringTable.ResolveString(145009720) + cost_calc_id + StringTable.ResolveString(143290360));
                                strInsert.Append(StringTable.ResolveString(145009864) + cost_calc_id +
                                                 StringTable.ResolveString(145009499) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                                 StringTable.ResolveString(143286483) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                                 StringTable.ResolveString(145009421) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                                 StringTable.ResolveString(143286483) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                                 StringTable.ResolveString(145019655));
                                strInsert.Append(StringTable.ResolveString(145009610));
                                // DateTime.Now is formatted inside the loop, so each id's
                                // statement gets the time at which it was built, in the format
                                // resolved from 143270829.
                                strInsert.Append(StringTable.ResolveString(145009577) + cost_calc_id +
                                                 StringTable.ResolveString(143288297) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                                 StringTable.ResolveString(143288297) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                                 StringTable.ResolveString(143181954) +
                                                 DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                                 StringTable.ResolveString(144223865));
                                strInsert.Append(StringTable.ResolveString(145009378));
                                strInsert.Append(StringTable.ResolveString(145009367));
                                strInsert.Append(StringTable.ResolveString(143333946));
                                strInsert.Append(StringTable.ResolveString(145009306));
                                strInsert.Append(StringTable.ResolveString(145009015) + cost_calc_id +
                                                 StringTable.ResolveString(145009499) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                                 StringTable.ResolveString(143286483) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                                 StringTable.ResolveString(145009421) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                                 StringTable.ResolveString(143286483) +
                                                 ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                                 StringTable.ResolveString(145019655));
                                strInsert.Append(StringTable.ResolveString(145009107));
                            }
                        }

                        // The closing fragment is appended once after all ids; with no non-blank
                        // ids the batch holds only its opening and closing fragments.
                        strInsert.Append(StringTable.ResolveString(145008738));

                        // The batch runs as one scalar call, and the returned value, converted to
                        // a string, becomes CalculationID; oRetMsg takes the message from this
                        // call.
                        CalculationID = ValueConverter.Str(dTier.GetExecuteScalar(strInsert.ToString(), out oRetMsg));

                        // Stored under the same key the other branch reads, so a later call that
                        // takes that branch can reuse this value.
                        oDic2[StringTable.ResolveString(145008762)] = CalculationID;

                        // A blank scalar result is replaced with the default resolved from
                        // 143288186.
                        CalculationID = ValueConverter.IsBlank(CalculationID) ? StringTable.ResolveString(143288186) : CalculationID;
                    }
                    else
                    {
                        // Reuses the value saved in the dictionary, with the same blank-to-default
                        // fallback.
                        CalculationID = ValueConverter.Str(oDic2[StringTable.ResolveString(145008762)]);
                        CalculationID = ValueConverter.IsBlank(CalculationID) ? StringTable.ResolveString(143288186) : CalculationID;
                    }
                }

                string strMsgTemp = string.Empty;

                // The lookup filters on the project entry and on CalculationID, both rebuilt
                // through SqlIntList; CalculationID is trimmed of commas first, and empty parts
                // are dropped.
                string strSQLTemp = StringTable.ResolveString(145008712) +
                                    ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                    StringTable.ResolveString(145008850) +
                                    ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                    StringTable.ResolveString(145008787) +
                                    SqlIntList(ValueConverter.Str(oDic2[StringTable.ResolveString(145637664)])) +
                                    StringTable.ResolveString(145012282) +
                                    SqlIntList(CalculationID.Trim(',')) +
                                    StringTable.ResolveString(145012448) +
                                    ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                    StringTable.ResolveString(143286483) +
                                    ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                    StringTable.ResolveString(145009421) +
                                    ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263602)]) +
                                    StringTable.ResolveString(143286483) +
                                    ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143263525)]) +
                                    StringTable.ResolveString(143290360);

                // The result table is written into the dictionary for the caller; its message goes
                // into strMsgTemp and is not copied to oRetMsg, and it does not affect the return
                // value.
                oDic2[StringTable.ResolveString(145012440)] = dTier.ExecuteDataTable(strSQLTemp, out strMsgTemp);
            }


            if (CalculationID == string.Empty)
            {
                intReturn = 0;
            }
            else
            {
                intReturn = 1;
            }

            return intReturn;
        }


        /// <summary>
        /// Returns the flag from the most recent UpdateDB call made, or 0 if none ran; earlier
        /// flags and messages in the same call are overwritten. The selector chooses between a
        /// row-driven batch update, running caller-supplied text, and a per-item statement list.
        /// </summary>
        int IDao.UpdateData(object oDic, out string oRetMsg)
        {
            oRetMsg = string.Empty;

            string CalculationID = string.Empty;
            string strSQL = string.Empty;

            int iRetFlag = 0;

            StringBuilder strbuilder = new StringBuilder();

            if (oDic is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary oDic2 = (System.Collections.Specialized.HybridDictionary)oDic;

                if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145012392))
                {
                    // The entry must hold a DataTable: another type makes the cast throw
                    // InvalidCastException, and null makes dt.Rows throw NullReferenceException.
                    DataTable dt = (DataTable)oDic2[StringTable.ResolveString(144010765)];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each row contributes one statement made of eight values converted with
                        // Dbl and a row id converted with Int, placed between fixed fragments in
                        // column order.
                        strbuilder.Append(StringTable.ResolveString(145012364) +
                                          ValueConverter.Dbl(dt.Rows[i][StringTable.ResolveString(145012043)]) +
                                          StringTable.ResolveString(145012007) +
                                          ValueConverter.Dbl(dt.Rows[i][StringTable.ResolveString(145011995)]) +
                                          StringTable.ResolveString(145012208) +
                                          ValueConverter.Dbl(dt.Rows[i][StringTable.ResolveString(145012136)]) +
                                          StringTable.ResolveString(145012154) +
                                          ValueConverter.Dbl(dt.Rows[i][StringTable.ResolveString(145011836)]) +
                                          StringTable.ResolveString(145011787) +
                                          ValueConverter.Dbl(dt.Rows[i][StringTable.ResolveString(145011725)]) +
                                          StringTable.ResolveString(145011736) +
                                          ValueConverter.Dbl(dt.Rows[i][StringTable.ResolveString(145011875)]) +
                                          StringTable.ResolveString(145011852) +
                                          ValueConverter.Dbl(dt.Rows[i][StringTable.ResolveString(145011539)]) +
                                          StringTable.ResolveString(145011513) +
                                          ValueConverter.Dbl(dt.Rows[i][StringTable.ResolveString(145011709)]) +
                                          StringTable.ResolveString(145011656) +
                                          ValueConverter.Int(dt.Rows[i][StringTable.ResolveString(145011594)]));

                        // The batch is flushed once it passes 20000 characters and a fresh builder
                        // is started. Example: rows of about 500 characters each flush after 41
                        // rows (20500 characters), since 40 rows reach exactly 20000, which does
                        // not exceed the limit.
                        if (strbuilder.Length > 20000)
                        {
                            iRetFlag = dTier.UpdateDB(strbuilder.ToString(), out oRetMsg);
                            strbuilder = new StringBuilder();
                        }

                        // Each row's id is followed by the separator fragment, giving an id list
                        // that is trimmed at its end before use in the follow-up query.
                        CalculationID = CalculationID + ValueConverter.Int(dt.Rows[i][StringTable.ResolveString(145011594)]) +
                                        StringTable.ResolveString(143288297);
                    }

                    // Sends whatever is left after the last flush.
                    if (strbuilder.Length > 0)
                    {
                        iRetFlag = dTier.UpdateDB(strbuilder.ToString(), out oRetMsg);
                    }

                    // With rows present, the version table entry is written with Dbl values; with
                    // no rows, the same entry is written with Int values and different fragments.
                    // Either way 145202110 must hold a DataTable.
                    if (dt.Rows.Count > 0)
                    {
                        strSQL = string.Empty;
                        strbuilder = new StringBuilder();

                        DataTable dtversion = (DataTable)oDic2[StringTable.ResolveString(145202110)];

                        for (int j = 0; j < dtversion.Rows.Count; j++)
                        {
                            // Every version row gets the current time formatted with the 143270829
                            // format, then five Dbl values and an Int id; flushing uses the same
                            // 20000-character limit as above.
                            strbuilder.Append(StringTable.ResolveString(145011297) +
                                              System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                              StringTable.ResolveString(145011242) +
                                              ValueConverter.Dbl(dtversion.Rows[j][StringTable.ResolveString(145011433)]) +
                                              StringTable.ResolveString(145011394) +
                                              ValueConverter.Dbl(dtversion.Rows[j][StringTable.ResolveString(145011345)]) +
                                              StringTable.ResolveString(145011060) +
                                              ValueConverter.Dbl(dtversion.Rows[j][StringTable.ResolveString(145010987)]) +
                                              StringTable.ResolveString(145010955) +
                                              ValueConverter.Dbl(dtversion.Rows[j][StringTable.ResolveString(145011147)]) +
                                              StringTable.ResolveString(145011117) +
                                              ValueConverter.Dbl(dtversion.Rows[j][StringTable.ResolveString(145010798)]) +
                                              StringTable.ResolveString(145010765) +
                                              ValueConverter.Int(dtversion.Rows[j][StringTable.ResolveString(145010698)]));


                            if (strbuilder.Length > 20000)
                            {
                                iRetFlag = dTier.UpdateDB(strbuilder.ToString(), out oRetMsg);
                                strbuilder = new StringBuilder();
                            }
                        }

                        if (strbuilder.Length > 0)
                        {
                            iRetFlag = dTier.UpdateDB(strbuilder.ToString(), out oRetMsg);
                        }


                        // Runs one query over the collected ids, then for each returned row a
                        // second query built from that row's value in column 145014530.
                        if (CalculationID != string.Empty)
                        {
                            string strSqlSecond = StringTable.ResolveString(145010919) + CalculationID.TrimEnd(',') +
                                                  StringTable.ResolveString(145014601);

                            DataTable dtSecond = dTier.ExecuteDataTable(strSqlSecond, out oRetMsg);

                            for (int i = 0; i < dtSecond.Rows.Count; i++)
                            {
                                string strSqlSecondIns = StringTable.ResolveString(143228136) +
                                                         ValueConverter.Int(dtSecond.Rows[i][StringTable.ResolveString(145014530)]) +
                                                         StringTable.ResolveString(145014558) +
                                                         ValueConverter.Int(dtSecond.Rows[i][StringTable.ResolveString(145014530)]) +
                                                         StringTable.ResolveString(145014308);

                                DataTable dtInsSecond = dTier.ExecuteDataTable(strSqlSecondIns, out oRetMsg);

                                // The update is sent only when the second query returns at least
                                // one row whose first row has 0 in column 145014289; the update is
                                // keyed by column 145014530 of that same row.
                                if (dtInsSecond.Rows.Count > 0 &&
                                    ValueConverter.Int(dtInsSecond.Rows[0][StringTable.ResolveString(145014289)]) == 0)
                                {
                                    strSQL = StringTable.ResolveString(145014496) +
                                             ValueConverter.Int(dtInsSecond.Rows[0][StringTable.ResolveString(145014530)]);

                                    iRetFlag = dTier.UpdateDB(strSQL, out oRetMsg);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the main table has no rows: the version rows are written
                        // with Int conversions and their own fragments, using the same flush rule.
                        strbuilder = new StringBuilder();
                        DataTable dtVerInsert = (DataTable)oDic2[StringTable.ResolveString(145202110)];

                        for (int i = 0; i < dtVerInsert.Rows.Count; i++)
                        {
                            strbuilder.Append(StringTable.ResolveString(145011297) +
                                              System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                              StringTable.ResolveString(145014453) +
                                              ValueConverter.Int(dtVerInsert.Rows[i][StringTable.ResolveString(145011147)]) +
                                              StringTable.ResolveString(145014128) +
                                              ValueConverter.Int(dtVerInsert.Rows[i][StringTable.ResolveString(145010798)]) +
                                              StringTable.ResolveString(145014073) +
                                              ValueConverter.Int(dtVerInsert.Rows[i][StringTable.ResolveString(145011433)]) +
                                              StringTable.ResolveString(145014265) +
                                              ValueConverter.Int(dtVerInsert.Rows[i][StringTable.ResolveString(145010698)]));

                            if (strbuilder.Length > 20000)
                            {
                                iRetFlag = dTier.UpdateDB(strbuilder.ToString(), out oRetMsg);
                                strbuilder = new StringBuilder();
                            }
                        }

                        if (strbuilder.Length > 0)
                        {
                            iRetFlag = dTier.UpdateDB(strbuilder.ToString(), out oRetMsg);
                        }
                    }
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145014157))
                {
                    // Runs the SQL text found in the entry at 143334080 as given, and only when it
                    // is non-empty; otherwise iRetFlag stays 0.
                    strSQL = ValueConverter.Str(oDic2[StringTable.ResolveString(143334080)]);

                    if (strSQL != string.Empty)
                    {
                        iRetFlag = dTier.UpdateDB(strSQL, out oRetMsg);
                    }
                }
                else if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145013859))
                {
                    // Splits the entry at 143171456 on commas; each non-blank part yields one
                    // statement pairing the Int value of the entry at 145013763 with that part
                    // passed through StrDBSafe.
                    string temp = (ValueConverter.Str(oDic2[StringTable.ResolveString(143171456)]));

                    string[] charSplit = temp.Split(',');
                    for (int i = 0; i < charSplit.Length; i++)
                    {
                        if (!ValueConverter.IsBlank(charSplit[i]))
                        {
                            strbuilder.Append(StringTable.ResolveString(145013825) +
                                              ValueConverter.Int(oDic2[StringTable.ResolveString(145013763)]) +
                                              StringTable.ResolveString(145013778) +
                                              ValueConverter.StrDBSafe(charSplit[i]) +
                                              StringTable.ResolveString(145013611));
                        }
                    }

                    // Called even when every part was blank, in which case the builder's text is
                    // empty.
                    iRetFlag = dTier.UpdateDB(strbuilder.ToString(), out oRetMsg);
                }
            }

            return iRetFlag;
        }


        /// <summary>
        /// The argument is cast without a type check: a non-HybridDictionary throws
        /// InvalidCastException, and null makes the first indexer read throw
        /// NullReferenceException. Only one selector value builds statements; any other value
        /// returns 0 without a database call.
        /// </summary>
        int IDao.DeleteData(object oDic, out string oRetMsg)
        {
            oRetMsg = string.Empty;
            System.Collections.Specialized.HybridDictionary oDic2 = (System.Collections.Specialized.HybridDictionary)oDic;

            string strSQL = string.Empty;

            if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145013584))
            {
                // Ids come from the entry at 145013556; blank parts are skipped, and each
                // remaining id is converted with Int and used in three statements.
                string[] ids = ValueConverter.Str(oDic2[StringTable.ResolveString(145013556)]).Split(',');

                for (int i = 0; i < ids.Length; i++)
                {
                    if (!ValueConverter.IsBlank(ids[i]))
                    {
                        // The first two statements share the same fragments after their lead-in,
                        // each placing the id four times; the third uses the id once.
                        strSQL = strSQL + StringTable.ResolveString(145013511) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(145013263) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(145013096) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(145013157) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(145236338);

                        strSQL = strSQL + StringTable.ResolveString(145012798) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(145013263) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(145013096) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(145013157) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(145236338);

                        strSQL = strSQL + StringTable.ResolveString(145000195) +
                                 ValueConverter.Int(ids[i]) +
                                 StringTable.ResolveString(143290360);
                    }
                }
            }

            // All statements for all ids run in one UpdateDB call, whose result is returned.
            if (!ValueConverter.IsBlank(strSQL))
            {
                return dTier.UpdateDB(strSQL, out oRetMsg);
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Returns false without a query when oDic is not a HybridDictionary or the selector does
        /// not match. Otherwise one value passed through StrDBSafe is placed between two fragments,
        /// and checkloginexist gives the result.
        /// </summary>
        bool IDao.CheckRecordExist(object oDic, out string oRetMsg)
        {
            oRetMsg = string.Empty;

            if (oDic is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary oDic2 = (System.Collections.Specialized.HybridDictionary)oDic;
                string strSQL = string.Empty;

                if (ValueConverter.Str(oDic2[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143011547))
                {
                    strSQL = StringTable.ResolveString(143011504) +
                             ValueConverter.StrDBSafe(oDic2[StringTable.ResolveString(143011146)]) +
                             StringTable.ResolveString(143288107);

                    return dTier.checkloginexist(strSQL, out oRetMsg);
                }
            }

            return false;
        }
    }
}
