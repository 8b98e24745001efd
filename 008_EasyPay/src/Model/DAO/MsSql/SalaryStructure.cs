/*
 * Builds query text for salary-structure reads and writes by joining StringTable.jj fragments with
 * values from a HybridDictionary of parameters and with Users.CompanyID, then runs that text
 * through one DAL.MSDataTier instance. Each IDao method first checks that its argument is a
 * HybridDictionary. It then picks a branch by comparing one dictionary entry against fixed jj
 * values. Several branches write back into the caller's dictionary: an entry forced to -1 or 0, a
 * count, a change log. Later reads in the same call, and the caller afterwards, see those altered
 * values. UpdateData can run one statement inside a branch and another at its single exit, and
 * returns only the last result.
 */
using System;
using System.Collections.Specialized;

using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so its four methods can be called only through an IDao
    /// reference, not through a SalaryStructure variable. The constructor does nothing; the
    /// data-tier field is the only instance state.
    /// </summary>
    public class SalaryStructure : BaseDao, IDao
    {
        /// <summary>
        /// Created once per SalaryStructure and used by every method for all execution, so every
        /// query run by one object goes through this same instance.
        /// </summary>
        private DAL.MSDataTier objMSDataTier = new DAL.MSDataTier();
        public SalaryStructure()
        {
        }

        /// <summary>
        /// Turns a parameter value into date text for queries. A value ValueConverter.IsEmpty
        /// treats as empty gives string.Empty; any other value goes through ValueConverter.Date and
        /// AppManager.DbDateFormat. Callers that want a fallback date test IsEmpty themselves
        /// before calling, because an empty result here is embedded exactly as returned.
        /// </summary>
        private static string FormatDbDate(object objValue)
        {
            return ValueConverter.IsEmpty(objValue) ? string.Empty : ValueConverter.Date(objValue).ToString(AppManager.DbDateFormat);
        }

        #region IDao Members

        /// <summary>
        /// Returns a DataSet for one of three request kinds, chosen by the jj(143289925) entry. Two
        /// of its values share the large first branch, a third builds the BaseMonthValPartNo query,
        /// and a fourth builds a short per-id query. Any other value, or a non-dictionary argument,
        /// returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object objData, out string strMessage)
        {
            // strMessage is set before any branching, so every return path leaves it defined,
            // including the null ones. Only paths that reach ExecuteDataSet overwrite it.
            strMessage = string.Empty;
            string strQuery = string.Empty;
            if (objData is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objData;

                // The same entry is converted with ValueConverter.Str at each comparison. The two
                // accepted values share all the query building below. They differ only in the
                // default-date step that follows and in the final piece at the end of the branch.
                if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(142717867) || ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144827976))
                {
                    if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144827976))
                    {
                        // For the second accepted value, a blank date entry is replaced in the
                        // caller's dictionary by jj(144827941) before any date is read. Every
                        // later date piece in this branch therefore sees that value instead of a
                        // blank. The test here uses IsBlank, while the date pieces below test
                        // IsEmpty.
                        objParam[StringTable.jj(143336208)] = ValueConverter.IsBlank(objParam[StringTable.jj(143336208)]) ? StringTable.jj(144827941) : objParam[StringTable.jj(143336208)];
                    }

                    // strWhere is picked from three or four cases in priority order and then
                    // spliced into strQuery more than once, so changing one case changes every
                    // place where that text appears.
                    string strWhere = string.Empty;
                    // With the jj(144827956) flag set, the first set of where fragments is used.
                    // Without it, the else branch uses the jj(145516908) form with two ids or one.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144827956)]))
                    {
                        if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                        {
                            strWhere = StringTable.jj(143288242);
                            // Forcing the jj(143282841) entry to -1 in the caller's dictionary
                            // means the later tail pieces that read this entry embed -1. The
                            // caller also finds -1 there after the call returns.
                            objParam[StringTable.jj(143282841)] = -1;
                        }
                        else if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            // Taken when ValueConverter.Int of the jj(143182315) entry is above
                            // zero. The test reads that entry, but the id spliced in comes from
                            // the jj(143182331) entry.
                            strWhere = StringTable.jj(144827914) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144828129);
                        }
                        else
                        {
                            // Last case, used when neither the flag nor a positive jj(143182315)
                            // value applies. The id comes from the jj(143282841) entry converted
                            // to an integer.
                            strWhere = StringTable.jj(143173879) + ValueConverter.Int(objParam[StringTable.jj(143282841)]) + StringTable.jj(144828064);
                        }
                        // A positive jj(143185217) value selects a head that uses neither strWhere
                        // nor the date. It splices that id in twice and Users.CompanyID three
                        // times. Zero or a negative value uses the strWhere-based head below.
                        if (ValueConverter.Int(objParam[StringTable.jj(143185217)]) > 0)
                        {
                            strQuery = StringTable.jj(144827765) + ValueConverter.Int(objParam[StringTable.jj(143185217)])
                                + StringTable.jj(143142616) + Users.CompanyID
                                + StringTable.jj(144212230) + ValueConverter.Int(objParam[StringTable.jj(144827443)])
                                + StringTable.jj(144738118) + Users.CompanyID
                                + StringTable.jj(144827392) + ValueConverter.Int(objParam[StringTable.jj(143185217)])
                                + StringTable.jj(143543744) + Users.CompanyID;
                        }
                        else
                        {
                            // strWhere appears twice, each time with the jj(144827288) fragment
                            // removed and followed by the date piece. The date piece is
                            // jj(143288085) when the date entry is empty. Otherwise it is the date
                            // formatted with jj(143288094) and wrapped on both sides in
                            // jj(143288107).
                            strQuery = StringTable.jj(144827574) + strWhere.Replace(StringTable.jj(144827288), string.Empty)
                                + StringTable.jj(143847828) + (ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? StringTable.jj(143288085) : StringTable.jj(143288107) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107))
                                + StringTable.jj(143142616) + Users.CompanyID
                                + StringTable.jj(144212230) + ValueConverter.Int(objParam[StringTable.jj(144827443)])
                                + StringTable.jj(144738118) + Users.CompanyID
                                + StringTable.jj(144826978) + strWhere.Replace(StringTable.jj(144827288), string.Empty)
                                + StringTable.jj(143847828) + (ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? StringTable.jj(143288085) : StringTable.jj(143288107) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107))
                                + StringTable.jj(143543744) + Users.CompanyID;
                        }
                    }
                    else
                    {
                        // Without the jj(144827956) flag there are four cases. The first two also
                        // force jj(143282841) to -1. The last two mirror the flag branch but close
                        // with jj(144826889) and jj(144827087).
                        if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                        {
                            // Both ids are embedded as integers. For example, entries 12 and 4
                            // give jj(145516908) + 12 + jj(145713416) + 4.
                            strWhere = StringTable.jj(145516908) + ValueConverter.Int(objParam[StringTable.jj(145665129)]) + StringTable.jj(145713416) + ValueConverter.Int(objParam[StringTable.jj(145712356)]);
                            objParam[StringTable.jj(143282841)] = -1;
                        }
                        else if (ValueConverter.Bool(objParam[StringTable.jj(142719542)]))
                        {
                            // Same opening fragment as the two-id case but with only the first id.
                            // This case is reached only when jj(144827908) is not set.
                            strWhere = StringTable.jj(145516908) + ValueConverter.Int(objParam[StringTable.jj(145665129)]);
                            objParam[StringTable.jj(143282841)] = -1;
                        }
                        else if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            strWhere = StringTable.jj(144826943) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144826889);
                        }
                        else
                        {
                            strWhere = StringTable.jj(143173879) + ValueConverter.Int(objParam[StringTable.jj(143282841)]) + StringTable.jj(144827087);
                        }
                        // Taken when jj(142719542) is set. The date piece is written here with the
                        // IsEmpty test inverted, but it yields the same text as the other arm: the
                        // wrapped date when one is present, jj(143288085) when the entry is empty.
                        if (ValueConverter.Bool(objParam[StringTable.jj(142719542)]))
                        {
                            strQuery = StringTable.jj(144827574) + strWhere
                                + StringTable.jj(143847828) + (!ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? StringTable.jj(143288107) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107) : StringTable.jj(143288085))
                                + StringTable.jj(143142616) + Users.CompanyID
                                + StringTable.jj(144212230) + ValueConverter.Int(objParam[StringTable.jj(144827443)])
                                + StringTable.jj(144738118) + Users.CompanyID
                                + StringTable.jj(144826978) + strWhere
                                + StringTable.jj(143847828) + (!ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? StringTable.jj(143288107) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107) : StringTable.jj(143288085))
                                + StringTable.jj(143543744) + Users.CompanyID;
                        }
                        else
                        {
                            strQuery = StringTable.jj(144827574) + strWhere
                                + StringTable.jj(143847828) + (ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? StringTable.jj(143288085) : StringTable.jj(143288107) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107))
                                + StringTable.jj(143142616) + Users.CompanyID
                                + StringTable.jj(144212230) + ValueConverter.Int(objParam[StringTable.jj(144827443)])
                                + StringTable.jj(144738118) + Users.CompanyID
                                + StringTable.jj(144826978) + strWhere
                                + StringTable.jj(143847828) + (ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? StringTable.jj(143288085) : StringTable.jj(143288107) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107))
                                + StringTable.jj(143543744) + Users.CompanyID;
                        }
                    }

                    // From here on the tail is shared by both accepted request values and is
                    // appended after whichever head was built above.
                    strQuery += StringTable.jj(144827018);
                    // The jj(143282841) entry is read again after the -1 assignments above. When
                    // jj(144827908) is set, the text therefore contains jj(144826738) + -1 +
                    // jj(144219480) + CompanyID.
                    strQuery = strQuery + StringTable.jj(144826738) + ValueConverter.Int(objParam[StringTable.jj(143282841)])
                        + StringTable.jj(144219480) + Users.CompanyID
                        + StringTable.jj(144826477) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(144826445);
                    // Four fixed pieces, each ending with Users.CompanyID; the last one adds
                    // jj(143059483) after the company id.
                    strQuery = strQuery + StringTable.jj(144826419) + Users.CompanyID;
                    strQuery = strQuery + StringTable.jj(144830439) + Users.CompanyID;
                    strQuery = strQuery + StringTable.jj(144830171) + Users.CompanyID;
                    strQuery = strQuery + StringTable.jj(144829540) + Users.CompanyID + StringTable.jj(143059483);
                    // Second use of the possibly overridden jj(143282841) id, together with the
                    // date entry formatted with jj(143288094). The company id is spliced in twice
                    // here.
                    strQuery = strQuery + StringTable.jj(144829584) + ValueConverter.Int(objParam[StringTable.jj(143282841)])
                        + StringTable.jj(143058449) + Users.CompanyID
                        + StringTable.jj(144517167) + Users.CompanyID
                        + StringTable.jj(144826477) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094))
                        + StringTable.jj(144829047);
                    strQuery = strQuery + StringTable.jj(144829021) + Users.CompanyID;
                    // When jj(144827908) or jj(142719542) is set, the current strWhere (the two-id
                    // or one-id form) is appended. Otherwise the filter is the bare jj(143282841)
                    // integer.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]) || ValueConverter.Bool(objParam[StringTable.jj(142719542)]))
                    {
                        strQuery = strQuery + StringTable.jj(144829165) + strWhere;
                    }
                    else
                    {
                        strQuery = strQuery + StringTable.jj(144828770) + ValueConverter.Int(objParam[StringTable.jj(143282841)]);
                    }
                    // In the jj(144827956) case, strWhere is rebuilt for the last piece using the
                    // fragments the non-flag path used, so the tail filters with a different shape
                    // from the head. Without that flag, strWhere is left as it was and only the
                    // fixed jj(143130340) piece is added.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144827956)]))
                    {
                        if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                        {
                            strWhere = StringTable.jj(145516908) + ValueConverter.Int(objParam[StringTable.jj(145665129)]) + StringTable.jj(145713416) + ValueConverter.Int(objParam[StringTable.jj(145712356)]);
                            // In this same flag combination the head had already set the entry to
                            // -1, so this assignment leaves it unchanged.
                            objParam[StringTable.jj(143282841)] = -1;
                        }
                        else if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            strWhere = StringTable.jj(144826943) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144826889);
                        }
                        else
                        {
                            strWhere = StringTable.jj(143173879) + ValueConverter.Int(objParam[StringTable.jj(143282841)]) + StringTable.jj(144827087);
                        }
                        // The jj(144827976) request ends with a date-free piece closed by
                        // jj(144828889). The other accepted value repeats strWhere with the same
                        // empty-or-wrapped date piece used in the head.
                        if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144827976))
                        {
                            strQuery = strQuery + StringTable.jj(144828896) + strWhere + StringTable.jj(143543744) + Users.CompanyID + StringTable.jj(144828889);
                        }
                        else
                        {
                            strQuery = strQuery + StringTable.jj(144828803) + strWhere
                                + StringTable.jj(143847828) + (ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? StringTable.jj(143288085) : StringTable.jj(143288107) + ValueConverter.Date(objParam[StringTable.jj(143336208)]).ToString(StringTable.jj(143288094)) + StringTable.jj(143288107))
                                + StringTable.jj(143543744) + Users.CompanyID;
                        }
                    }
                    else
                    {
                        strQuery += StringTable.jj(143130340);
                    }

                    // The whole multi-part text goes to the data tier in one ExecuteDataSet call,
                    // and its message replaces the empty one set at the start.
                    return objMSDataTier.ExecuteDataSet(strQuery, out strMessage);
                }
                // Second request kind. The head is five fixed pieces mixing Users.CompanyID and
                // SalaryData.BaseMonthValPartNo, with no parameter values; only the join and
                // filter built next depend on the dictionary.
                if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144828530))
                {
                    strQuery = StringTable.jj(144828495) + Users.CompanyID + StringTable.jj(143839315);
                    strQuery = strQuery + StringTable.jj(144725168) + SalaryData.BaseMonthValPartNo + StringTable.jj(144724917) + Users.CompanyID;
                    strQuery = strQuery + StringTable.jj(144832292) + SalaryData.BaseMonthValPartNo + StringTable.jj(144724235) + Users.CompanyID;
                    strQuery = strQuery + StringTable.jj(144832052) + SalaryData.BaseMonthValPartNo + StringTable.jj(144727917) + Users.CompanyID;
                    strQuery = strQuery + StringTable.jj(144831748) + SalaryData.BaseMonthValPartNo + StringTable.jj(144727807) + Users.CompanyID + StringTable.jj(143059483);

                    // Both start empty, so any flag combination not matched below adds nothing in
                    // their place.
                    string strJoin = string.Empty;
                    string strFilter = string.Empty;
                    // Call jj(144831492) A and jj(144831499) B. A with B adds a join and an
                    // integer filter on jj(143163048). A without B adds only that filter. Without
                    // A, the choice moves to the text-filter test. For example, A true, B false
                    // and jj(144831439) true give the integer filter followed by the text filter
                    // added further down, with no join.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144831492)]) && ValueConverter.Bool(objParam[StringTable.jj(144831499)]))
                    {
                        strJoin = StringTable.jj(144831518) + Users.CompanyID + StringTable.jj(144831632);
                        strFilter = StringTable.jj(144831462) + ValueConverter.Int(objParam[StringTable.jj(143163048)]);
                    }
                    else if (ValueConverter.Bool(objParam[StringTable.jj(144831492)]) && !ValueConverter.Bool(objParam[StringTable.jj(144831499)]))
                    {
                        strFilter = StringTable.jj(144831462) + ValueConverter.Int(objParam[StringTable.jj(143163048)]);
                    }
                    else if (!ValueConverter.Bool(objParam[StringTable.jj(144831492)]))
                    {
                        // Without A, jj(144831439) selects a text filter built from the
                        // jj(143311421) entry passed through StrDBSafe and wrapped in
                        // jj(142933172) and jj(143290360). The join is added only if jj(144831449)
                        // is also set. If jj(144831439) is not set, strFilter gets the fixed
                        // jj(144831412) piece.
                        if (ValueConverter.Bool(objParam[StringTable.jj(144831439)]))
                        {
                            strFilter = StringTable.jj(142933172) + ValueConverter.StrDBSafe(objParam[StringTable.jj(143311421)]) + StringTable.jj(143290360);
                            if (ValueConverter.Bool(objParam[StringTable.jj(144831449)]))
                            {
                                strJoin = StringTable.jj(144831518) + Users.CompanyID + StringTable.jj(144831632);
                            }
                        }
                        else
                        {
                            strFilter += StringTable.jj(144831412);
                        }
                    }
                    // The A branches above never add the text filter, so A together with
                    // jj(144831439) ends with the integer filter first and the text filter after
                    // it.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144831492)]) && ValueConverter.Bool(objParam[StringTable.jj(144831439)]))
                    {
                        strFilter = strFilter + StringTable.jj(142933172) + ValueConverter.StrDBSafe(objParam[StringTable.jj(143311421)]) + StringTable.jj(143290360);
                    }
                    string strTable = StringTable.jj(144831375) + Users.CompanyID + StringTable.jj(144830741);
                    // strJoin is placed in front of strTable, and strFilter comes after the next
                    // company id, just before the closing jj(144834542).
                    strQuery = strQuery + StringTable.jj(144830709) + strJoin + strTable + StringTable.jj(144834370) + Users.CompanyID + strFilter + StringTable.jj(144834542);

                    return objMSDataTier.ExecuteDataSet(strQuery, out strMessage);
                }
                // Third request kind: one integer from the jj(143182592) entry and the company id,
                // followed by a fixed closing piece.
                if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(143182645))
                {
                    strQuery = StringTable.jj(144834483) + ValueConverter.Int(objParam[StringTable.jj(143182592)]) + StringTable.jj(143254392) + Users.CompanyID;
                    strQuery += StringTable.jj(144834124);

                    return objMSDataTier.ExecuteDataSet(strQuery, out strMessage);
                }
            }

            // Reached when the argument is not a HybridDictionary, or when the jj(143289925) entry
            // matches none of the four values tested above.
            return null;
        }

        /// <summary>
        /// Returns one DataTable for four request kinds selected by the jj(143289925) entry.
        /// Anything unmatched gives null with an empty message, as in SelectDataSet.
        /// </summary>
        DataTable IDao.SelectData(object objData, out string strMessage)
        {
            strMessage = string.Empty;
            if (objData is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objData;
                if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144748334))
                {
                    string strWhere = string.Empty;
                    string strSQL = string.Empty;
                    // jj(144834052) is reset to 0 before branching, so the caller always finds a
                    // number there. Only the jj(144827956) path replaces it with a count.
                    objParam[StringTable.jj(144834052)] = 0;
                    // Uses the same three-way where choice as the flag path of SelectDataSet, but
                    // without the -1 assignments, so the caller's jj(143282841) entry is not
                    // altered.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144827956)]))
                    {
                        if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                        {
                            strWhere = StringTable.jj(143288242);
                        }
                        else if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            strWhere = StringTable.jj(144827914) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144828129);
                        }
                        else
                        {
                            strWhere = StringTable.jj(143173879) + ValueConverter.Int(objParam[StringTable.jj(143282841)]) + StringTable.jj(144828064);
                        }
                        // strWhere appears twice: once with jj(144827288) removed and once as
                        // built. The company id is spliced in between and again after.
                        strSQL = StringTable.jj(144834079) + strWhere.Replace(StringTable.jj(144827288), string.Empty)
                            + StringTable.jj(144834019) + Users.CompanyID
                            + StringTable.jj(144833955) + strWhere
                            + StringTable.jj(144833675) + Users.CompanyID
                            + StringTable.jj(144833283);
                        // The count query uses only Users.UserID and Users.CompanyID, not the
                        // where text. It runs before the main query, its message goes into
                        // strCountMessage, which nothing reads, and its scalar is converted with
                        // ValueConverter.Int before being stored in the caller's dictionary.
                        string strCountQuery = StringTable.jj(144833448) + Users.UserID + StringTable.jj(144364489) + Users.CompanyID;
                        string strCountMessage = string.Empty;
                        objParam[StringTable.jj(144834052)] = ValueConverter.Int(objMSDataTier.GetExecuteScalar(strCountQuery, out strCountMessage));
                    }
                    else
                    {
                        // Four-way where choice matching the non-flag head of SelectDataSet, again
                        // without changing the caller's dictionary. The query places strWhere
                        // between fixed pieces with one company id.
                        if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                        {
                            strWhere = StringTable.jj(145516908) + ValueConverter.Int(objParam[StringTable.jj(145665129)]) + StringTable.jj(145713416) + ValueConverter.Int(objParam[StringTable.jj(145712356)]);
                        }
                        else if (ValueConverter.Bool(objParam[StringTable.jj(142719542)]))
                        {
                            strWhere = StringTable.jj(145516908) + ValueConverter.Int(objParam[StringTable.jj(145665129)]);
                        }
                        else if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            strWhere = StringTable.jj(144826943) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144826889);
                        }
                        else
                        {
                            strWhere = StringTable.jj(143173879) + ValueConverter.Int(objParam[StringTable.jj(143282841)]) + StringTable.jj(144827087);
                        }
                        strSQL = StringTable.jj(144833109) + strWhere + StringTable.jj(143142616) + Users.CompanyID + StringTable.jj(144833181);
                    }
                    // Both paths run strSQL once through ExecuteDataTable, and its message is the
                    // one returned.
                    return objMSDataTier.ExecuteDataTable(strSQL, out strMessage);
                }
                if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(143682415))
                {
                    // Company-scoped query with no other parameters.
                    string strTrans = StringTable.jj(144832837) + Users.CompanyID;

                    return (objMSDataTier.ExecuteDataTable(strTrans, out strMessage));
                }
                if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144832830))
                {
                    // The date goes through FormatDbDate, so an empty date entry puts an empty
                    // string between jj(144832787) and jj(144832929) instead of a default date.
                    string strSQL = StringTable.jj(144832787) + FormatDbDate(objParam[StringTable.jj(143336208)])
                        + StringTable.jj(144832929) + ValueConverter.Int(objParam[StringTable.jj(143282841)])
                        + StringTable.jj(143551607);

                    return (objMSDataTier.ExecuteDataTable(strSQL, out strMessage));
                }
                if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144832767))
                {
                    string strSQL = string.Empty;
                    string strOrgFilter = string.Empty;
                    string strEmpFilter = string.Empty;
                    // The two filters are chosen as a pair. A positive jj(143182315) puts the
                    // jj(143182331) id in both; otherwise both use the jj(143215126) id.
                    if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                    {
                        strOrgFilter = StringTable.jj(144832719) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144832672);
                        strEmpFilter = StringTable.jj(144827914) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144820073);
                    }
                    else
                    {
                        strOrgFilter = StringTable.jj(144819969) + ValueConverter.Int(objParam[StringTable.jj(143215126)]) + StringTable.jj(144820199);
                        strEmpFilter = StringTable.jj(144820149) + ValueConverter.Int(objParam[StringTable.jj(143215126)]) + StringTable.jj(144828064);
                    }
                    // With jj(144287259) set, the query embeds both filters and ends with
                    // jj(144481946). Without it, strSQL is still empty, so the result is only
                    // jj(144818335) plus the company id, and neither filter is embedded.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144287259)]))
                    {
                        strSQL = StringTable.jj(144820121) + strOrgFilter
                            + StringTable.jj(144819232) + Users.CompanyID
                            + StringTable.jj(144819203) + strEmpFilter
                            + StringTable.jj(144819015) + Users.CompanyID
                            + StringTable.jj(143290360);
                        strSQL = strSQL + StringTable.jj(144818960) + strEmpFilter + StringTable.jj(144818385) + Users.CompanyID;
                        strSQL += StringTable.jj(144481946);
                    }
                    else
                    {
                        strSQL = strSQL + StringTable.jj(144818335) + Users.CompanyID;
                    }
                    return (objMSDataTier.ExecuteDataTable(strSQL, out strMessage));
                }
            }

            // Same fallback as the first method: a non-dictionary argument or an unmatched request
            // kind.
            return null;
        }

        /// <summary>
        /// Builds query text and returns it without running anything. It tests the jj(143323592)
        /// entry, a different key from the one the other three methods test, and returns
        /// string.Empty for any other input.
        /// </summary>
        string IDao.GetStringData(object objData, out string strMessage)
        {
            strMessage = string.Empty;
            string strQuery = string.Empty;
            if (objData is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objData;

                if (ValueConverter.Str(objParam[StringTable.jj(143323592)]) == StringTable.jj(144821743))
                {
                    // Falls back to DateTime.Now in AppManager.DbDateFormat when the jj(143336208)
                    // entry is empty, and wraps the date on both sides in jj(143288107). An empty
                    // entry therefore embeds the current time in that format.
                    string strTmpDt = StringTable.jj(143288107) + (!ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? FormatDbDate(objParam[StringTable.jj(143336208)]) : DateTime.Now.ToString(AppManager.DbDateFormat)) + StringTable.jj(143288107);

                    // The integer id, the wrapped date and the company id are spliced in that
                    // order, and the text is closed by jj(143290113).
                    strQuery = StringTable.jj(144821703) + ValueConverter.Int(objParam[StringTable.jj(143282841)])
                        + StringTable.jj(143847828) + strTmpDt
                        + StringTable.jj(143142616) + Users.CompanyID
                        + StringTable.jj(143290113);
                }
            }

            return strQuery;
        }

        /// <summary>
        /// Runs writes for three request kinds and returns the int from the final UpdateDB call.
        /// The first kind builds one large batch from the salary-structure store and runs it at
        /// that exit. The second runs its batch inside the branch and then one more statement at
        /// the exit. The third optionally runs a statement taken from the dictionary and then
        /// another. A dictionary matching none of the three still reaches the exit with an empty
        /// string; only a non-dictionary argument returns 0 without a database call.
        /// </summary>
        int IDao.UpdateData(object objData, out string strMessage)
        {
            strMessage = string.Empty;
            string strQuery = string.Empty;
            if (objData is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objData;

                if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144821663))
                {
                    // The store is fetched with a null argument and two tables are read by name.
                    // DataSet table lookup by name gives null for a missing table, and the loop
                    // below reads both tables, so the store has to supply both.
                    DataSet dsStore = SalaryStructureStore.GetDataStore(null);
                    DataTable dtFields = dsStore.Tables[StringTable.jj(143278543)];
                    DataTable dtColumns = dsStore.Tables[StringTable.jj(144821344)];
                    string strWhere = string.Empty;
                    // Four-way where choice as in the reads, but closed with jj(144821372) and
                    // jj(144821339). Unlike SelectDataSet, it leaves jj(143282841) untouched.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                    {
                        strWhere = StringTable.jj(145516908) + ValueConverter.Int(objParam[StringTable.jj(145665129)]) + StringTable.jj(145713416) + ValueConverter.Int(objParam[StringTable.jj(145712356)]);
                    }
                    else if (ValueConverter.Bool(objParam[StringTable.jj(142719542)]))
                    {
                        strWhere = StringTable.jj(145516908) + ValueConverter.Int(objParam[StringTable.jj(145665129)]);
                    }
                    else if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                    {
                        strWhere = StringTable.jj(144826943) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144821372);
                    }
                    else
                    {
                        strWhere = StringTable.jj(143173879) + ValueConverter.Int(objParam[StringTable.jj(143282841)]) + StringTable.jj(144821339);
                    }

                    string strValues = string.Empty;
                    // Both dates are wrapped in jj(143288107) and default to DateTime.Now when
                    // empty. An update with no dates therefore uses DateTime.Now, formatted with
                    // AppManager.DbDateFormat, for both from and to.
                    string strDateFrom = StringTable.jj(143288107) + (!ValueConverter.IsEmpty(objParam[StringTable.jj(143336208)]) ? FormatDbDate(objParam[StringTable.jj(143336208)]) : DateTime.Now.ToString(AppManager.DbDateFormat)) + StringTable.jj(143288107);
                    string strDateTo = StringTable.jj(143288107) + (!ValueConverter.IsEmpty(objParam[StringTable.jj(143182305)]) ? FormatDbDate(objParam[StringTable.jj(143182305)]) : DateTime.Now.ToString(AppManager.DbDateFormat)) + StringTable.jj(143288107);
                    // strValues becomes a delimited list that is later split on '|' into entries,
                    // and each entry split on ',' into name and value. The pieces appended before
                    // the field loop form the leading entries.
                    strValues = strValues + StringTable.jj(144821253) + strDateFrom;
                    strValues = strValues + StringTable.jj(144821278) + strDateTo;
                    strValues = strValues + StringTable.jj(144821480) + ValueConverter.Int(objParam[StringTable.jj(143182315)]) + StringTable.jj(143288107);
                    if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                    {
                        strValues = strValues + StringTable.jj(144821452) + ValueConverter.Int(objParam[StringTable.jj(145665129)]) + StringTable.jj(144821466) + ValueConverter.Int(objParam[StringTable.jj(145712356)]);
                    }
                    else if (ValueConverter.Bool(objParam[StringTable.jj(142719542)]))
                    {
                        strValues = strValues + StringTable.jj(144821452) + ValueConverter.Int(objParam[StringTable.jj(145665129)]);
                    }
                    else if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                    {
                        strValues += StringTable.jj(144821430);
                    }
                    else
                    {
                        // A zero jj(143282841) is written as jj(143288085) instead of 0, so 0
                        // gives that fragment and 42 gives 42. The next two pieces apply the same
                        // rule to jj(143182331) and jj(143163048).
                        strValues = strValues + StringTable.jj(144821384) + (ValueConverter.Int(objParam[StringTable.jj(143282841)]) != 0 ? ValueConverter.Int(objParam[StringTable.jj(143282841)]).ToString() : StringTable.jj(143288085));
                    }
                    strValues = strValues + StringTable.jj(144821095) + (ValueConverter.Int(objParam[StringTable.jj(143182331)]) != 0 ? ValueConverter.Int(objParam[StringTable.jj(143182331)]).ToString() : StringTable.jj(143288085));
                    strValues = strValues + StringTable.jj(144821105) + (ValueConverter.Int(objParam[StringTable.jj(143163048)]) != 0 ? ValueConverter.Int(objParam[StringTable.jj(143163048)]).ToString() : StringTable.jj(143288085));

                    // Four accumulators are filled for each qualifying field in the loop below and
                    // spliced into the batch later: a history column list, a history select list,
                    // per-column component statements and per-column detail statements.
                    string strHistoryColumns = StringTable.jj(144821062);
                    string strHistorySelect = string.Empty;
                    string strComponentQuery = string.Empty;
                    string strDetailQuery = string.Empty;
                    // Each field row whose jj(143282021) name is a column of dtColumns adds a
                    // name/value pair, with the value taken from its jj(143316534) field as a
                    // double. Rows naming unknown columns are skipped entirely.
                    for (int i = 0; i < dtFields.Rows.Count; i++)
                    {
                        if (dtColumns.Columns.Contains(ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282021)])))
                        {
                            string strColumn = ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282021)]);
                            double dblValue = ValueConverter.Dbl(dtFields.Rows[i][StringTable.jj(143316534)]);
                            strValues = strValues + StringTable.jj(143292649) + strColumn + StringTable.jj(143288297) + dblValue;
                            // History and per-column statements are built only when jj(142719542)
                            // and jj(144827908) are both unset, the row's jj(143379521) flag is
                            // false, and its jj(143282133) text matches one of two values,
                            // ignoring case.
                            if (!ValueConverter.Bool(objParam[StringTable.jj(142719542)]) && !ValueConverter.Bool(objParam[StringTable.jj(144827908)]) && !ValueConverter.Bool(dtFields.Rows[i][StringTable.jj(143379521)]))
                            {
                                if (ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282133)]).ToLower() == StringTable.jj(143281825).ToLower() || ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282133)]).ToLower() == StringTable.jj(143281833).ToLower())
                                {
                                    strHistoryColumns = strHistoryColumns + StringTable.jj(143292564) + strColumn + StringTable.jj(144821080);
                                    strHistorySelect = strHistorySelect + StringTable.jj(143292564) + strColumn + StringTable.jj(143286638) + strColumn + StringTable.jj(143288297);
                                    // Each component block embeds the column name, its value, the
                                    // row's jj(143285830) integer, strWhere, the jj(143182315)
                                    // count and the wrapped from-date. A positive count adds a
                                    // second part keyed by the jj(143182331) id, and each block
                                    // ends with jj(143553543).
                                    strComponentQuery = strComponentQuery + StringTable.jj(144821038) + strColumn + StringTable.jj(144821048) + dblValue + StringTable.jj(144821006);
                                    strComponentQuery += StringTable.jj(144536679);
                                    strComponentQuery += StringTable.jj(144821008);
                                    strComponentQuery = strComponentQuery + StringTable.jj(143228136) + Users.CompanyID
                                        + StringTable.jj(144821181) + ValueConverter.Int(dtFields.Rows[i][StringTable.jj(143285830)])
                                        + StringTable.jj(144821131) + strColumn
                                        + StringTable.jj(143288297) + dblValue
                                        + StringTable.jj(144821138) + strWhere
                                        + StringTable.jj(144820861) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                                        + StringTable.jj(143837178) + strDateFrom
                                        + StringTable.jj(143142616) + Users.CompanyID;
                                    if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                                    {
                                        strComponentQuery += StringTable.jj(144820772);
                                        strComponentQuery = strComponentQuery + StringTable.jj(143228136) + Users.CompanyID
                                            + StringTable.jj(144821181) + ValueConverter.Int(dtFields.Rows[i][StringTable.jj(143285830)])
                                            + StringTable.jj(144821131) + strColumn
                                            + StringTable.jj(143288297) + dblValue
                                            + StringTable.jj(144820928) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                            + StringTable.jj(144820917) + strDateFrom
                                            + StringTable.jj(143142616) + Users.CompanyID;
                                    }
                                    strComponentQuery += StringTable.jj(143553543);
                                    strDetailQuery += StringTable.jj(144820553);
                                    strDetailQuery += StringTable.jj(144536679);
                                    // Each detail block embeds the value and the row's
                                    // jj(143285830) integer. A positive jj(143182315) adds parts
                                    // keyed by the from-date, the company id and the jj(143182331)
                                    // id, and each block ends with jj(143553543).
                                    strDetailQuery = strDetailQuery + StringTable.jj(143843001) + dblValue + StringTable.jj(145561841) + ValueConverter.Int(dtFields.Rows[i][StringTable.jj(143285830)]) + StringTable.jj(144820513);
                                    if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                                    {
                                        strDetailQuery = strDetailQuery + StringTable.jj(143843001) + dblValue + StringTable.jj(144820480);
                                        strDetailQuery = strDetailQuery + StringTable.jj(144820704) + strDateFrom
                                            + StringTable.jj(143142616) + Users.CompanyID
                                            + StringTable.jj(144820630) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                            + StringTable.jj(144820297);
                                        strDetailQuery += StringTable.jj(144820246);
                                        strDetailQuery += StringTable.jj(144820447);
                                        strDetailQuery = strDetailQuery + StringTable.jj(144820383) + strDateFrom
                                            + StringTable.jj(144824178) + Users.CompanyID
                                            + StringTable.jj(144820630) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                            + StringTable.jj(144824152) + ValueConverter.Int(dtFields.Rows[i][StringTable.jj(143285830)]);
                                    }
                                    strDetailQuery += StringTable.jj(143553543);
                                }
                            }
                        }
                    }

                    // Splits the accumulated list into entries. Both loops below read index [1] of
                    // each entry split on ',', so every entry they visit needs at least two parts.
                    string[] arrValues = strValues.Split('|');
                    string strSelectMessage = string.Empty;
                    string strSelectQuery = StringTable.jj(144824080) + strWhere + StringTable.jj(143847828) + strDateFrom + StringTable.jj(143254392) + Users.CompanyID;
                    strSelectQuery = strSelectQuery + StringTable.jj(144082342) + Users.CompanyID;
                    // This read runs at once, before anything is written in this call, so the
                    // change log compares against stored values as they were. It must return at
                    // least two tables: only Rows[0] of the first is compared, and the second is
                    // searched for labels by column name.
                    DataSet dsCurrent = objMSDataTier.ExecuteDataSet(strSelectQuery, out strSelectMessage);
                    DataTable dtCurrent = dsCurrent.Tables[0];
                    DataTable dtLabels = dsCurrent.Tables[1];
                    // The change log opens and closes with jj(144082328) and is handed back
                    // through the caller's dictionary, not through the return value.
                    string strChangeLog = StringTable.jj(144082328);
                    strQuery = strHistoryColumns.Trim(' ', ',') + StringTable.jj(144824256);
                    strQuery += StringTable.jj(144824227);
                    // Starts at index 5, so the first five entries are left out of this statement
                    // and the change log. The insert loop further down starts at 0 and includes
                    // them.
                    for (int i = 5; i < arrValues.Length; i++)
                    {
                        string[] arrPair = arrValues[i].Split(',');
                        strQuery = strQuery + arrPair[0] + StringTable.jj(143286638) + arrPair[1] + StringTable.jj(143288297);
                        // Entries whose lower-cased name contains either of two fragments are
                        // still written to the statement but left out of the change log.
                        if (!arrPair[0].ToLower().Contains(StringTable.jj(143327094)) && !arrPair[0].ToLower().Contains(StringTable.jj(143184249)))
                        {
                            // With no existing row, each logged entry records only the new value.
                            // With a row, an entry is logged only when the StrDBSafe texts differ,
                            // and the log shows the old value then the new one. For example,
                            // stored 1500 and new 1500 give no entry; stored 1500 and new 1600
                            // give label, 1500, 1600.
                            if (dtCurrent == null || dtCurrent.Rows.Count == 0)
                            {
                                // The label lookup uses DataTable.Select with the column name
                                // placed between jj(143307204) and jj(143288107). When no label
                                // row matches, the upper-cased column name is logged instead.
                                DataRow[] drLabels = dtLabels.Select(StringTable.jj(143307204) + arrPair[0] + StringTable.jj(143288107));
                                if (drLabels != null && drLabels.Length > 0)
                                {
                                    strChangeLog = strChangeLog + drLabels[0][StringTable.jj(143278121)] + StringTable.jj(144082049) + ValueConverter.StrDBSafe(ValueConverter.Dbl(arrPair[1])) + StringTable.jj(143029549);
                                }
                                else
                                {
                                    strChangeLog = strChangeLog + arrPair[0].ToUpper() + StringTable.jj(144082049) + ValueConverter.StrDBSafe(ValueConverter.Dbl(arrPair[1])) + StringTable.jj(143029549);
                                }
                            }
                            else if (ValueConverter.StrDBSafe(dtCurrent.Rows[0][arrPair[0]]) != ValueConverter.StrDBSafe(arrPair[1]))
                            {
                                DataRow[] drLabels = dtLabels.Select(StringTable.jj(143307204) + arrPair[0] + StringTable.jj(143288107));
                                if (drLabels != null && drLabels.Length > 0)
                                {
                                    strChangeLog = strChangeLog + drLabels[0][StringTable.jj(143278121)]
                                        + StringTable.jj(144082068) + ValueConverter.StrDBSafe(dtCurrent.Rows[0][arrPair[0]])
                                        + StringTable.jj(144082068) + ValueConverter.StrDBSafe(ValueConverter.Dbl(arrPair[1]))
                                        + StringTable.jj(143029549);
                                }
                                else
                                {
                                    strChangeLog = strChangeLog + arrPair[0].ToUpper()
                                        + StringTable.jj(144082068) + ValueConverter.StrDBSafe(dtCurrent.Rows[0][arrPair[0]])
                                        + StringTable.jj(144082068) + ValueConverter.StrDBSafe(ValueConverter.Dbl(arrPair[1]))
                                        + StringTable.jj(143029549);
                                }
                            }
                        }
                    }
                    strChangeLog += StringTable.jj(144082328);
                    objParam[StringTable.jj(144734868)] = strChangeLog;
                    // TrimEnd removes the separator left after the last pair before strWhere and
                    // the from-date are appended.
                    strQuery = strQuery.TrimEnd(' ', ',');
                    strQuery = strQuery + StringTable.jj(143227912) + strWhere + StringTable.jj(143847828) + strDateFrom;
                    strQuery += StringTable.jj(144824201);
                    strQuery += StringTable.jj(144536679);

                    string strColumns = string.Empty;
                    string strColumnValues = string.Empty;
                    // Unlike the loop above, this one starts at 0, so the leading entries are
                    // included in the column and value lists. Each name and each value is followed
                    // by jj(143288297).
                    for (int i = 0; i < arrValues.Length; i++)
                    {
                        string[] arrPair = arrValues[i].Split(',');
                        strColumns = strColumns + arrPair[0] + StringTable.jj(143288297);
                        strColumnValues = strColumnValues + arrPair[1] + StringTable.jj(143288297);
                    }
                    // In the value list, jj(144823855) is replaced by jj(143288085), and the
                    // company id is appended directly after it. The positive-count variant below
                    // uses jj(143284824) as the replacement instead.
                    strQuery = strQuery + StringTable.jj(144823917) + strColumns
                        + StringTable.jj(144823882) + strColumnValues.Replace(StringTable.jj(144823855), StringTable.jj(143288085))
                        + Users.CompanyID + StringTable.jj(143290113);
                    strQuery += StringTable.jj(143553543);
                    // Extra statements for a positive jj(143182315), keyed by the jj(143182331) id
                    // and the wrapped from-date, reusing the same column and value lists.
                    if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                    {
                        strQuery = strQuery + StringTable.jj(144823859) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                            + StringTable.jj(144824040) + strDateFrom
                            + StringTable.jj(143142616) + Users.CompanyID
                            + StringTable.jj(143290841);
                        strQuery = strQuery + StringTable.jj(144823917) + strColumns
                            + StringTable.jj(144823947) + strColumnValues.Replace(StringTable.jj(144823855), StringTable.jj(143284824))
                            + Users.CompanyID
                            + StringTable.jj(144823671) + strDateFrom
                            + StringTable.jj(144823700) + strDateFrom
                            + StringTable.jj(144659101) + Users.CompanyID
                            + StringTable.jj(144823403) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                            + StringTable.jj(144823344) + strDateFrom
                            + StringTable.jj(144823317) + Users.CompanyID
                            + StringTable.jj(143290841);
                    }
                    // The rest of the batch, including the component and detail blocks, is added
                    // only when jj(144827908) and jj(142719542) are both unset. The field loop
                    // fills those blocks only under the same condition, so with either flag set
                    // they are empty anyway.
                    if (!ValueConverter.Bool(objParam[StringTable.jj(144827908)]) && !ValueConverter.Bool(objParam[StringTable.jj(142719542)]))
                    {
                        strQuery = strQuery + StringTable.jj(144823497) + strWhere
                            + StringTable.jj(143837178) + strDateFrom
                            + StringTable.jj(144820861) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                            + StringTable.jj(143142616) + Users.CompanyID;
                        if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            strQuery = strQuery + StringTable.jj(143796900) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                + StringTable.jj(144820917) + strDateFrom
                                + StringTable.jj(143142616) + Users.CompanyID
                                + StringTable.jj(143290841);
                        }
                        strQuery = strQuery + StringTable.jj(144823478) + strWhere
                            + StringTable.jj(144820861) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                            + StringTable.jj(144823166) + strDateFrom
                            + StringTable.jj(143142616) + Users.CompanyID
                            + StringTable.jj(144823122);
                        strQuery += StringTable.jj(144823096);
                        // strHistorySelect is trimmed of leading and trailing spaces and commas;
                        // if no field qualified in the loop, the select list embedded here is
                        // empty.
                        strQuery = strQuery + StringTable.jj(142719578) + strHistorySelect.Trim(' ', ',')
                            + StringTable.jj(144823268) + strWhere
                            + StringTable.jj(144823245) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                            + StringTable.jj(144823220) + strDateFrom
                            + StringTable.jj(143543527) + Users.CompanyID
                            + StringTable.jj(144481946);
                        strQuery += StringTable.jj(144823188);
                        strQuery += StringTable.jj(144822888);
                        strQuery += StringTable.jj(144822905);
                        strQuery = strQuery + StringTable.jj(144822866) + strWhere + StringTable.jj(143847828) + strDateFrom + StringTable.jj(144823031);
                        strQuery += StringTable.jj(144823034);
                        strQuery += StringTable.jj(144822916);
                        // Zero ids are written as jj(143288085) instead of 0, as in the value
                        // list. Nonzero ids are written with ValueConverter.Str rather than Int,
                        // so the entry's own text is used.
                        strQuery = strQuery + StringTable.jj(144206537) + Users.CompanyID
                            + StringTable.jj(143288297) + (ValueConverter.Int(objParam[StringTable.jj(143282841)]) == 0 ? StringTable.jj(143288085) : ValueConverter.Str(objParam[StringTable.jj(143282841)]))
                            + StringTable.jj(143288297) + (ValueConverter.Int(objParam[StringTable.jj(143182331)]) == 0 ? StringTable.jj(143288085) : ValueConverter.Str(objParam[StringTable.jj(143182331)]))
                            + StringTable.jj(143288297) + strDateFrom
                            + StringTable.jj(143288297) + strDateTo
                            + StringTable.jj(143288297) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                            + StringTable.jj(144822585);
                        if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            strQuery += StringTable.jj(144822916);
                            strQuery = strQuery + StringTable.jj(144866707) + Users.CompanyID
                                + StringTable.jj(144822536) + strDateFrom
                                + StringTable.jj(143288297) + strDateFrom
                                + StringTable.jj(144822745) + strDateFrom
                                + StringTable.jj(144823700) + strDateFrom
                                + StringTable.jj(144659101) + Users.CompanyID
                                + StringTable.jj(144822514) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                + StringTable.jj(144823344) + strDateFrom
                                + StringTable.jj(144823317) + Users.CompanyID
                                + StringTable.jj(143290841);
                        }
                        // The component blocks come first, then a jj(143553543) separator, then
                        // the detail blocks, each already closed per column.
                        strQuery += strComponentQuery;
                        strQuery += StringTable.jj(143553543);
                        strQuery += strDetailQuery;
                    }
                    // When Users.EnableCTCPerHourRate is set, two more statements are appended
                    // whatever the flags above. They use the jj(144826237) amount as a double, the
                    // bare FormatDbDate date and the jj(143282841) id.
                    if (Users.EnableCTCPerHourRate)
                    {
                        strQuery = strQuery + StringTable.jj(144822458) + ValueConverter.Dbl(objParam[StringTable.jj(144826237)])
                            + StringTable.jj(144826184) + FormatDbDate(objParam[StringTable.jj(143336208)])
                            + StringTable.jj(144826133) + ValueConverter.Int(objParam[StringTable.jj(143282841)])
                            + StringTable.jj(143551607);
                        strQuery = strQuery + StringTable.jj(144825888) + ValueConverter.Int(objParam[StringTable.jj(143282841)])
                            + StringTable.jj(144825683) + FormatDbDate(objParam[StringTable.jj(143336208)])
                            + StringTable.jj(143332080) + ValueConverter.Dbl(objParam[StringTable.jj(144826237)])
                            + StringTable.jj(144515762);
                    }
                }
                else if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144828530))
                {
                    // The second kind takes a DataTable and a DataRow from the dictionary by
                    // direct cast. Other types throw InvalidCastException, and a null row fails
                    // when drSalary.Table is read.
                    DataTable dtFields = (DataTable)objParam[StringTable.jj(143147858)];
                    DataRow drSalary = (DataRow)objParam[StringTable.jj(144825743)];
                    string strColumnValues = string.Empty;
                    // Here the dates are bare FormatDbDate results: empty when the entry is empty,
                    // with no DateTime.Now fallback and no jj(143288107) wrapping, unlike the
                    // first kind.
                    string strDateFrom = FormatDbDate(objParam[StringTable.jj(143336208)]);
                    string strDateTo = FormatDbDate(objParam[StringTable.jj(143182305)]);
                    strQuery = string.Empty;
                    DataTable dtSalary = drSalary.Table;
                    string strWhere = string.Empty;
                    // Three-way where choice; the single-id jj(142719542) case of the first kind
                    // has no counterpart here.
                    if (ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                    {
                        strWhere = StringTable.jj(145516908) + ValueConverter.Int(objParam[StringTable.jj(145665129)]) + StringTable.jj(145713416) + ValueConverter.Int(objParam[StringTable.jj(145712356)]);
                    }
                    else if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                    {
                        strWhere = StringTable.jj(144826943) + ValueConverter.Int(objParam[StringTable.jj(143182331)]) + StringTable.jj(144821372);
                    }
                    else
                    {
                        strWhere = StringTable.jj(143173879) + ValueConverter.Int(objParam[StringTable.jj(143282841)]) + StringTable.jj(144821339);
                    }
                    // Appends name + jj(143286638) + value + jj(143288297) for each field whose
                    // column exists in the row's table. The result is stripped of leading and
                    // trailing commas and reused both in the batch and in the final statement.
                    for (int i = 0; i < dtFields.Rows.Count; i++)
                    {
                        if (drSalary.Table.Columns.Contains(ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282021)])))
                        {
                            strColumnValues = strColumnValues + ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282021)])
                                + StringTable.jj(143286638) + ValueConverter.Dbl(dtFields.Rows[i][StringTable.jj(143316534)])
                                + StringTable.jj(143288297);
                        }
                    }
                    strColumnValues = strColumnValues.Trim(',');

                    string strHistoryColumns = StringTable.jj(144821062);
                    string strHistorySelect = string.Empty;
                    string strComponentQuery = string.Empty;
                    string strDetailQuery = string.Empty;
                    for (int i = 0; i < dtFields.Rows.Count; i++)
                    {
                        if (dtSalary.Columns.Contains(ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282021)])))
                        {
                            string strColumn = ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282021)]);
                            double dblValue = ValueConverter.Dbl(dtFields.Rows[i][StringTable.jj(143316534)]);
                            // Here only jj(144827908) and the row's jj(143379521) flag decide
                            // whether history is built; jj(142719542) is not checked in this kind.
                            if (!ValueConverter.Bool(objParam[StringTable.jj(144827908)]) && !ValueConverter.Bool(dtFields.Rows[i][StringTable.jj(143379521)]))
                            {
                                if (ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282133)]).ToLower() == StringTable.jj(143281825).ToLower() || ValueConverter.Str(dtFields.Rows[i][StringTable.jj(143282133)]).ToLower() == StringTable.jj(143281833).ToLower())
                                {
                                    strHistoryColumns = strHistoryColumns + StringTable.jj(143292564) + strColumn + StringTable.jj(144821080);
                                    strHistorySelect = strHistorySelect + StringTable.jj(143292564) + strColumn + StringTable.jj(143286638) + strColumn + StringTable.jj(143288297);
                                    strComponentQuery = strComponentQuery + StringTable.jj(144821038) + strColumn + StringTable.jj(144821048) + dblValue + StringTable.jj(144821006);
                                    strComponentQuery += StringTable.jj(144536679);
                                    strComponentQuery += StringTable.jj(144821008);
                                    strComponentQuery = strComponentQuery + StringTable.jj(143228136) + Users.CompanyID
                                        + StringTable.jj(144821181) + ValueConverter.Int(dtFields.Rows[i][StringTable.jj(143285830)])
                                        + StringTable.jj(144821131) + strColumn
                                        + StringTable.jj(143288297) + dblValue
                                        + StringTable.jj(144821138) + strWhere
                                        + StringTable.jj(144820861) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                                        + StringTable.jj(144825747) + strDateFrom
                                        + StringTable.jj(143015930) + Users.CompanyID;
                                    if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                                    {
                                        strComponentQuery += StringTable.jj(144820772);
                                        strComponentQuery = strComponentQuery + StringTable.jj(143228136) + Users.CompanyID
                                            + StringTable.jj(144821181) + ValueConverter.Int(dtFields.Rows[i][StringTable.jj(143285830)])
                                            + StringTable.jj(144821131) + strColumn
                                            + StringTable.jj(143288297) + dblValue
                                            + StringTable.jj(144820928) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                            + StringTable.jj(144825462) + strDateFrom
                                            + StringTable.jj(143015930) + Users.CompanyID;
                                    }
                                    strComponentQuery += StringTable.jj(143553543);
                                    strDetailQuery += StringTable.jj(144820553);
                                    strDetailQuery += StringTable.jj(144536679);
                                    strDetailQuery = strDetailQuery + StringTable.jj(144825365) + dblValue + StringTable.jj(145561841) + ValueConverter.Int(dtFields.Rows[i][StringTable.jj(143285830)]) + StringTable.jj(144820513);
                                    if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                                    {
                                        strDetailQuery = strDetailQuery + StringTable.jj(144825365) + dblValue + StringTable.jj(144820480);
                                        strDetailQuery = strDetailQuery + StringTable.jj(144825594) + strDateFrom
                                            + StringTable.jj(143015930) + Users.CompanyID
                                            + StringTable.jj(144820630) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                            + StringTable.jj(144820297);
                                        strDetailQuery += StringTable.jj(144820246);
                                        strDetailQuery += StringTable.jj(144820447);
                                        strDetailQuery = strDetailQuery + StringTable.jj(144825195) + strDateFrom
                                            + StringTable.jj(144825160) + Users.CompanyID
                                            + StringTable.jj(144820630) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                            + StringTable.jj(144824152) + ValueConverter.Int(dtFields.Rows[i][StringTable.jj(143285830)]);
                                    }
                                    strDetailQuery += StringTable.jj(143553543);
                                }
                            }
                        }
                    }

                    // Entries are split on ','. Splitting an already-split entry on ',' again
                    // returns it whole, so arrPart[0] is the entire entry.
                    string[] arrValues = strColumnValues.Split(',');
                    strQuery = strQuery + strHistoryColumns.Trim(' ', ',') + StringTable.jj(143290841);
                    strQuery += StringTable.jj(144824227);
                    for (int i = 0; i < arrValues.Length; i++)
                    {
                        string[] arrPart = arrValues[i].Split(',');
                        strQuery = strQuery + arrPart[0] + StringTable.jj(143288297);
                    }
                    strQuery = strQuery.TrimEnd(' ', ',');
                    strQuery = strQuery + StringTable.jj(143227912) + strWhere + StringTable.jj(143362765) + strDateFrom + StringTable.jj(143288107);
                    strQuery += StringTable.jj(144824201);
                    strQuery += StringTable.jj(144536679);

                    string strColumns = string.Empty;
                    string strValues = string.Empty;
                    for (int i = 0; i < arrValues.Length; i++)
                    {
                        // Each entry is split on '=' and both halves are used, so an entry without
                        // '=' makes indexing [1] throw.
                        string[] arrPair = arrValues[i].Split('=');
                        strColumns = strColumns + arrPair[0] + StringTable.jj(143288297);
                        strValues = strValues + arrPair[1] + StringTable.jj(143288297);
                    }
                    strQuery = strQuery + StringTable.jj(144823917) + strColumns
                        + StringTable.jj(144823882) + strValues.Replace(StringTable.jj(144823855), StringTable.jj(143288085))
                        + Users.CompanyID + StringTable.jj(143290113);
                    strQuery += StringTable.jj(143553543);
                    if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                    {
                        strQuery = strQuery + StringTable.jj(144823859) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                            + StringTable.jj(144825137) + strDateFrom
                            + StringTable.jj(143015930) + Users.CompanyID
                            + StringTable.jj(143290841);
                        strQuery = strQuery + StringTable.jj(144823917) + strColumns
                            + StringTable.jj(144823947) + strValues.Replace(StringTable.jj(144823855), StringTable.jj(143284824))
                            + Users.CompanyID
                            + StringTable.jj(144825299) + strDateFrom
                            + StringTable.jj(144825067) + strDateFrom
                            + StringTable.jj(144825032) + Users.CompanyID
                            + StringTable.jj(144825013) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                            + StringTable.jj(144824697) + strDateFrom
                            + StringTable.jj(144824668) + Users.CompanyID
                            + StringTable.jj(143290841);
                    }
                    // The trailing statements are added only when jj(144827908) is unset, the same
                    // condition, together with the row flag, under which the field loop filled the
                    // component and detail text.
                    if (!ValueConverter.Bool(objParam[StringTable.jj(144827908)]))
                    {
                        strQuery = strQuery + StringTable.jj(144823497) + strWhere
                            + StringTable.jj(144824595) + strDateFrom
                            + StringTable.jj(144824817) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                            + StringTable.jj(143142616) + Users.CompanyID;
                        if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            strQuery = strQuery + StringTable.jj(143796900) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                + StringTable.jj(144824795) + strDateFrom
                                + StringTable.jj(143015930) + Users.CompanyID
                                + StringTable.jj(143290841);
                        }
                        strQuery = strQuery + StringTable.jj(144823478) + strWhere
                            + StringTable.jj(144820861) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                            + StringTable.jj(144824441) + strDateFrom
                            + StringTable.jj(143015930) + Users.CompanyID
                            + StringTable.jj(144823122);
                        strQuery += StringTable.jj(144823096);
                        strQuery = strQuery + StringTable.jj(142719578) + strHistorySelect.Trim(' ', ',')
                            + StringTable.jj(144823268) + strWhere
                            + StringTable.jj(144823245) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                            + StringTable.jj(144824415) + strDateFrom
                            + StringTable.jj(143015930) + Users.CompanyID
                            + StringTable.jj(144481946);
                        strQuery += StringTable.jj(144823188);
                        strQuery += StringTable.jj(144822888);
                        strQuery += StringTable.jj(144822905);
                        strQuery = strQuery + StringTable.jj(144822866) + strWhere + StringTable.jj(143362765) + strDateFrom + StringTable.jj(144824377);
                        strQuery += StringTable.jj(144823034);
                        strQuery += StringTable.jj(144822916);
                        strQuery = strQuery + StringTable.jj(144206537) + Users.CompanyID
                            + StringTable.jj(143288297) + (ValueConverter.Int(objParam[StringTable.jj(143282841)]) == 0 ? StringTable.jj(143288085) : ValueConverter.Str(objParam[StringTable.jj(143282841)]))
                            + StringTable.jj(143288297) + (ValueConverter.Int(objParam[StringTable.jj(143182331)]) == 0 ? StringTable.jj(143288085) : ValueConverter.Str(objParam[StringTable.jj(143182331)]))
                            + StringTable.jj(143282692) + strDateFrom
                            + StringTable.jj(143287773) + strDateTo
                            + StringTable.jj(143282923) + ValueConverter.Int(objParam[StringTable.jj(143182315)])
                            + StringTable.jj(144822585);
                        if (ValueConverter.Int(objParam[StringTable.jj(143182315)]) > 0)
                        {
                            strQuery += StringTable.jj(144822916);
                            strQuery = strQuery + StringTable.jj(144866707) + Users.CompanyID
                                + StringTable.jj(144824335) + strDateFrom
                                + StringTable.jj(143287773) + strDateFrom
                                + StringTable.jj(144824543) + strDateFrom
                                + StringTable.jj(144825067) + strDateFrom
                                + StringTable.jj(144825032) + Users.CompanyID
                                + StringTable.jj(144822514) + ValueConverter.Int(objParam[StringTable.jj(143182331)])
                                + StringTable.jj(144812028) + strDateFrom
                                + StringTable.jj(144824668) + Users.CompanyID
                                + StringTable.jj(143290841);
                        }
                        strQuery += strComponentQuery;
                        strQuery += StringTable.jj(143553543);
                        strQuery += strDetailQuery;
                    }
                    // The batch runs here. Its row count is not returned, and its message is
                    // overwritten by the final UpdateDB call.
                    objMSDataTier.UpdateDB(strQuery, out strMessage);
                    // The follow-up statement embeds the same column/value text and the row's
                    // jj(144811624) integer. The method's return value comes from running this
                    // statement.
                    strQuery = StringTable.jj(144811984) + strColumnValues + StringTable.jj(144811961) + ValueConverter.Int(drSalary[StringTable.jj(144811624)]);
                }
                else if (ValueConverter.Str(objParam[StringTable.jj(143289925)]) == StringTable.jj(144811586))
                {
                    // Third kind: an optional statement from the jj(143182730) entry runs first
                    // when it is not blank. Its count and message are replaced by those of the
                    // final call, which runs the jj(143334080) entry.
                    if (!ValueConverter.IsBlank(objParam[StringTable.jj(143182730)]))
                    {
                        objMSDataTier.UpdateDB(ValueConverter.Str(objParam[StringTable.jj(143182730)]), out strMessage);
                    }
                    strQuery = ValueConverter.Str(objParam[StringTable.jj(143334080)]);
                }
                // Single exit for dictionary input: whatever strQuery holds is run, so an
                // unmatched request kind sends an empty string.
                return objMSDataTier.UpdateDB(strQuery, out strMessage);
            }

            // Returned only for a non-dictionary argument, with strMessage left empty and no
            // database call.
            return 0;
        }

        #endregion
    }
}
