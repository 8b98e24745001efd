/*
 * Builds query text by joining fragments from StringTable.ResolveString with values read from a
 * HybridDictionary, then runs it through one DAL.MSDataTier held in the field mt. Each IDao method
 * first checks that its argument is a HybridDictionary and then reads a selector entry to choose a
 * branch. The branch assembles the statement, and the method hands the text to ExecuteDataSet,
 * ExecuteDataTable, UpdateDB or checkloginexist and returns that call's result. Users.CompanyID
 * and Users.UserID are read directly inside the text. SelectData also writes the query it built
 * back into the caller's dictionary.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;

using DAO = EasyPay.Model.DAO;
using EasyPay.Model.DAO;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Derives from BaseDao and implements IDao explicitly, so the five data methods are reachable
    /// only through an IDao-typed reference, not through a variable of this class type.
    /// </summary>
    public class RCR_CandidateList:BaseDao, IDao
    {
        /// <summary>
        /// One MSDataTier is created per DAO instance, and every method below sends its finished
        /// query text through this same object.
        /// </summary>
        DAL.MSDataTier mt = new DAL.MSDataTier();
        /// <summary>
        /// The body is empty; mt is set by its field initialiser before this constructor body runs.
        /// </summary>
        public RCR_CandidateList()
        { }

        /// <summary>
        /// Returns a DataSet built from a query that can hold several sections. The selector entry
        /// decides whether anything is built. The first accepted selector value adds range or field
        /// filters, an optional match join, and a trailing section that repeats the filters.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object Obj, out string ErrMsg)
        {
          
            string strqry = string.Empty;
            // ErrMsg must be assigned before any return because it is an out parameter; the
            // ExecuteDataSet call at the end overwrites it.
            ErrMsg = string.Empty;

            // Any argument that is not a HybridDictionary skips all building, and the empty strqry
            // still reaches ExecuteDataSet.
            if (Obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hd = (System.Collections.Specialized.HybridDictionary)Obj;
                // Only two selector values build a query; any other value leaves strqry empty.
                // Both accepted values share the base part assembled in the next lines.
                if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143284836) || Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145706365))
                {
                    // The base part joins integers taken through Conversion.ValueConverter.Int.
                    // The entries at keys 145715756 and 145712356 are each read twice, in swapped
                    // order, and the part ends with Users.CompanyID.
                    strqry = StringTable.ResolveString(145706313) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(143906235)]);
                    strqry = strqry + StringTable.ResolveString(145714477) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                                       StringTable.ResolveString(145714258) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]);
                    strqry = strqry + StringTable.ResolveString(145714317) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                       StringTable.ResolveString(145713976) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]);
                    strqry = strqry + StringTable.ResolveString(145711258) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(143792894)]);
                    strqry = strqry + StringTable.ResolveString(145711327) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145711253)]);
                    strqry = strqry + StringTable.ResolveString(145706240) + Users.CompanyID + StringTable.ResolveString(145706020);

                    // Only the first of the two accepted selector values adds the filtered
                    // sections below; the second returns the base part alone.
                    if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143284836))
                    {
                        string searchColumn = string.Empty;

                        // searchColumn is chosen only when the entry at key 145706192 is absent or
                        // reads as false. The Contains test lets callers leave that entry out.
                        // When both flags below read false, searchColumn stays empty and nothing
                        // extra is appended where it is used.
                        if (!hd.Contains(StringTable.ResolveString(145706192)) || !Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145706192)]))
                        {
                            // The flags are tested in order, so the first one wins when both are
                            // true.
                            if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145706159)]))
                            {
                                searchColumn = StringTable.ResolveString(145706171);
                            }
                            else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145706141)]))
                            {
                                searchColumn = StringTable.ResolveString(145705835);
                            }
                        }

                        // Exactly one of rangeFilter and fieldFilter is assigned, depending on the
                        // flag below. matchJoin and matchFilter are either assigned together or
                        // both left empty.
                        string fieldFilter = string.Empty;
                        string rangeFilter = string.Empty;
                        string matchFilter = string.Empty;
                        string matchJoin = string.Empty;

                        // When this flag is true, a range is built from the entries at keys
                        // 144221963 and 143002724, and fieldFilter stays empty.
                        if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145712835)]))
                        {
                            string fromValue = Conversion.ValueConverter.Str(hd[StringTable.ResolveString(144221963)]);
                            string toValue = Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143002724)]);

                            // Cuts fromValue at the last occurrence of the first fragment, but
                            // only if that occurrence lies after the last occurrence of the
                            // second. Example: if they sit at 10 and 4, fromValue keeps its first
                            // 10 characters. If the first is absent, LastIndexOf returns -1, which
                            // cannot exceed the other result, so fromValue is left whole.
                            if (fromValue.LastIndexOf(StringTable.ResolveString(145712848)) > fromValue.LastIndexOf(StringTable.ResolveString(143290113)))
                            {
                                fromValue = fromValue.Substring(0, fromValue.LastIndexOf(StringTable.ResolveString(145712848)));
                            }

                            // The start value goes through StrDBSafe and sits between two fixed
                            // fragments. The end value is added only when present, and a closing
                            // fragment always follows.
                            fromValue = StringTable.ResolveString(145712807) + Conversion.ValueConverter.StrDBSafe(fromValue) + StringTable.ResolveString(145712782);

                            // A toValue that is empty or only whitespace is skipped; a toValue
                            // with content is appended untrimmed.
                            if (toValue.Trim().Length > 0)
                            {
                                fromValue = fromValue + StringTable.ResolveString(143227912) + Conversion.ValueConverter.StrDBSafe(toValue);
                            }

                            fromValue += StringTable.ResolveString(145712485);

                            rangeFilter = fromValue;

                        }
                        else
                        {
                            // Without the range flag, the single value at key 145705731 becomes
                            // fieldFilter. The same entry is read again in the final section
                            // below.
                            fieldFilter = StringTable.ResolveString(145705809) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145705731)]) + StringTable.ResolveString(143290113);
                        }

                        // The entry at key 145712578 is compared with the same two values that
                        // choose OfferLetter and AppointmentLetter in SelectData. Either match
                        // adds a join and a filter that embeds the integer at key 145712356.
                        if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145705756) || Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145705967))
                        {
                            matchJoin = StringTable.ResolveString(145712081);
                            matchFilter = StringTable.ResolveString(145711626) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(145711460);
                        }
                        // Two shapes exist for this section. The first value omits matchJoin and
                        // matchFilter entirely. Every other value takes the second shape, which
                        // includes them, and they are empty unless the check above matched.
                        if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145712605))
                        {
                            strqry = strqry + StringTable.ResolveString(145705981) + rangeFilter + StringTable.ResolveString(145705330) +
                                Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) + searchColumn + fieldFilter;
                        }
                        else
                        {
                            // In this shape, rangeFilter and matchFilter follow the integer at key
                            // 145715756. The integer at key 145712356, searchColumn and
                            // fieldFilter close the section.
                            strqry = strqry + StringTable.ResolveString(145705259) + matchJoin + StringTable.ResolveString(145705053) +
                                Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145705112) +
                                rangeFilter + matchFilter + StringTable.ResolveString(145708828) +
                                Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) + searchColumn + fieldFilter;
                        }

                        // This section is appended for every path and repeats rangeFilter and
                        // fieldFilter, so whichever filter was built appears in two places in the
                        // final text.
                        strqry = strqry + StringTable.ResolveString(145714931) + rangeFilter + StringTable.ResolveString(145708992) +
                            Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) + fieldFilter;

                        // The last section repeats the two integer keys twice more, adds
                        // Users.CompanyID and the StrDBSafe form of the value at key 145705731,
                        // and ends with a closing fragment.
                        strqry = strqry + StringTable.ResolveString(145708982) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                            StringTable.ResolveString(145708672) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                            StringTable.ResolveString(145708373) + Users.CompanyID +
                            StringTable.ResolveString(145708299) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                            StringTable.ResolveString(145708431) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                            StringTable.ResolveString(145708116) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145705731)]) +
                            StringTable.ResolveString(143290360);
                    }
                }
            }
            // Runs whatever text was built, including an empty string when no branch matched, and
            // passes the data tier's error text back through ErrMsg.
            return this.mt.ExecuteDataSet(strqry, out ErrMsg);
        }

        /// <summary>
        /// Returns a DataTable for one of several query shapes chosen by the selector entry. The
        /// largest branch combines an optional where clause with a mode entry and several flags,
        /// and stores the finished text back into the dictionary before running it.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object Obj, out string ErrMsg)
        {
     
            string strqry = string.Empty;
            // ErrMsg is assigned early to satisfy the out parameter; ExecuteDataTable assigns it
            // again.
            ErrMsg = string.Empty;

            if (Obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hd = (System.Collections.Specialized.HybridDictionary)Obj;

                // This selector value enables the where-clause builder and the mode-driven shapes
                // below. It is the only branch that writes strqry back into hd.
                if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145668041))
                {
                    string whereClause = string.Empty;
                    // whereClause is built only when this flag is true. Otherwise it stays empty,
                    // and every shape below that appends it gets no extra filtering.
                    if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145708048)]))
                    {
                        whereClause = StringTable.ResolveString(145708259) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145707885)]) + StringTable.ResolveString(142947061);

                        // The same resolved fragment is both the mode value tested here and, in
                        // the position branch further down, a dictionary key. With this mode, the
                        // list from key 145708001 is matched as a list and through a like-style
                        // fragment.
                        if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707890)]) == StringTable.ResolveString(143323589))
                        {
                            string cbo = Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145708001)]);
                            // Trim(',') removes every leading and trailing comma but leaves inner
                            // ones. For example, ",12,15," becomes "12,15", so empty list items do
                            // not appear at either end.
                            string likeClause = StringTable.ResolveString(145707843) + cbo.Trim(',') + StringTable.ResolveString(143290113);
                            whereClause = whereClause + StringTable.ResolveString(145708016) + cbo.Trim(',') +
                                StringTable.ResolveString(145707991) + likeClause +
                                StringTable.ResolveString(145707534) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145712578)]) +
                                StringTable.ResolveString(145707756) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145711253)]) +
                                StringTable.ResolveString(143290360);
                        }
                        else
                        {
                            // For other modes, the where clause filters on the integers at keys
                            // 145715756 and 145712356 instead of the list.
                            whereClause = whereClause + StringTable.ResolveString(145713786) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                                StringTable.ResolveString(145707741) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                StringTable.ResolveString(143288242);
                        }

                        // The entry at key 145707700 is tested against three values that share one
                        // handling path. Each of the later else-if values appends one fixed
                        // fragment, and any other value appends nothing.
                        if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) == StringTable.ResolveString(143286638)
                            || Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) == StringTable.ResolveString(143805770)
                            || Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) == StringTable.ResolveString(143802454))
                        {
                            // A blank value at key 145707652 skips the comparison entirely, even
                            // when one of the three values matched.
                            if (!Conversion.ValueConverter.IsBlank(hd[StringTable.ResolveString(145707652)]))
                            {
                                // The raw entry at key 145707700 is appended without StrDBSafe.
                                // Inside this branch it always equals one of the three resolved
                                // comparison values. The number goes through Dbl. The inner
                                // IsBlank test repeats the outer one and is always true here, so
                                // the extra StrDBSafe part depends only on matching the first
                                // value.
                                whereClause = whereClause + StringTable.ResolveString(145707670) + Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) +
                                    StringTable.ResolveString(143288242) + Conversion.ValueConverter.Dbl(hd[StringTable.ResolveString(145707652)])
                                    + (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) == StringTable.ResolveString(143286638)
                                    && !Conversion.ValueConverter.IsBlank(hd[StringTable.ResolveString(145707652)])
                                        ? StringTable.ResolveString(145707342) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145707652)]) + StringTable.ResolveString(143274813)
                                        : string.Empty)
                                    + StringTable.ResolveString(143331888);
                            }
                        }
                        else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) == StringTable.ResolveString(143380346))
                        {
                            // Each of these values adds a fixed fragment with no user input in it.
                            whereClause += StringTable.ResolveString(145707352);
                        }
                        else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) == StringTable.ResolveString(145707264))
                        {
                            whereClause += StringTable.ResolveString(145707275);
                        }
                        else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) == StringTable.ResolveString(143338276))
                        {
                            whereClause += StringTable.ResolveString(145707507);
                        }
                        else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707700)]) == StringTable.ResolveString(145707484))
                        {
                            whereClause += StringTable.ResolveString(145707431);
                        }
                        // The closing fragment is added whenever the flag was true, whichever
                        // operator branch ran, so the opening at the start of whereClause is
                        // always closed.
                        whereClause += StringTable.ResolveString(143290360);
                    }

                    // Status mode: the query shape depends on the entry at key 145712578, and for
                    // the general case also on the previous status returned by M_RCR_Main.
                    if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707890)]) == StringTable.ResolveString(145707396))
                    {
                        // statusName comes from M_RCR_Main.GetUserStatusName for the integer at
                        // key 145707408. The resolved fragment passed as the second argument is
                        // also the value compared with the entry at key 145712578 and with
                        // previousStatus further down.
                        string statusName = M_RCR_Main.GetUserStatusName(Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145707408)]), StringTable.ResolveString(145707105));
                        string joinClause = string.Empty;

                        // First status shape. joinClause keeps its default unless the first flag
                        // below replaces it with a join on the two integer keys.
                        if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145712605))
                        {
                            string extraClause = string.Empty;
                            joinClause = StringTable.ResolveString(145707121);
                            // The flags are tested in a fixed order and only the first true one
                            // sets extraClause. Example: if the second and fourth flags are both
                            // true, only the second one's fragment is used.
                            if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145707089)]))
                            {
                                extraClause = StringTable.ResolveString(145707047);
                                joinClause = StringTable.ResolveString(145707161) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                    StringTable.ResolveString(145711012) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                                    StringTable.ResolveString(145710702);
                            }
                            else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710668)]))
                            {
                                extraClause = StringTable.ResolveString(145710680);
                            }
                            else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710823)]))
                            {
                                extraClause = StringTable.ResolveString(145710835);
                            }
                            else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710748)]))
                            {
                                extraClause = StringTable.ResolveString(145710441);
                            }
                            else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710357)]))
                            {
                                extraClause = StringTable.ResolveString(145710563);
                            }

                            // Assembles statusName, joinClause, the integer at key 145712356,
                            // Users.CompanyID, extraClause and whereClause, then adds a trailing
                            // fragment used only in this shape.
                            strqry = StringTable.ResolveString(145710180) + statusName + StringTable.ResolveString(145710255) + joinClause +
                                StringTable.ResolveString(145709923) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                StringTable.ResolveString(145709688) + Users.CompanyID + extraClause + whereClause;
                            strqry += StringTable.ResolveString(145709613);
                        }
                        else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145707105))
                        {
                            // Second status shape. Only the first flag is tested, and it changes
                            // both filterClause and joinClause together.
                            string filterClause = string.Empty;
                            joinClause = StringTable.ResolveString(145707121);
                            if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145707089)]))
                            {
                                filterClause = StringTable.ResolveString(145709811);
                                joinClause = StringTable.ResolveString(145707161) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                    StringTable.ResolveString(145711012) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                                    StringTable.ResolveString(145710702);
                            }

                            // Same layout as the first shape, but with different fixed fragments
                            // and no trailing fragment.
                            strqry = StringTable.ResolveString(145709729) + statusName + StringTable.ResolveString(145709331) + joinClause +
                                StringTable.ResolveString(145709567) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                StringTable.ResolveString(145709688) + Users.CompanyID + filterClause + whereClause;
                        }
                        else
                        {
                            int previousStatusID = 0;
                            // GetPreviousStatus returns a status name and sets previousStatusID
                            // through the out argument. The ID starts at 0, and the else branch
                            // below embeds it several times.
                            string previousStatus = M_RCR_Main.GetPreviousStatus(Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145707408)]), Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]), out previousStatusID);
                            string statusFilter = string.Empty;
                            string extraJoin = string.Empty;
                            string extraJoinCondition = string.Empty;

                            // If the previous status equals the same resolved fragment used above,
                            // the query is built from statusName. Otherwise it is built from
                            // previousStatusID.
                            if (previousStatus == StringTable.ResolveString(145707105))
                            {
                                joinClause = StringTable.ResolveString(145707121);
                                extraJoin = StringTable.ResolveString(145709286);
                                extraJoinCondition = StringTable.ResolveString(145709221);

                                // These flags are tested in order and the first true one wins. The
                                // first adds a filter on the integer at key 145715756. The second
                                // also rebuilds joinClause. The last three also replace extraJoin
                                // and extraJoinCondition.
                                if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145696598)]))
                                {
                                    statusFilter = StringTable.ResolveString(145696551) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696518);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145707089)]))
                                {
                                    statusFilter = StringTable.ResolveString(145696712);
                                    joinClause = StringTable.ResolveString(145707161) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                        StringTable.ResolveString(145711012) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                                        StringTable.ResolveString(145710702);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710668)]))
                                {
                                    statusFilter = StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696701);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710823)]))
                                {
                                    statusFilter = StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696357);
                                    extraJoin = StringTable.ResolveString(145696333);
                                    // extraJoinCondition embeds the same integer, key 145707408,
                                    // that was passed to GetUserStatusName, so the joined rows are
                                    // tied to that status.
                                    extraJoinCondition = StringTable.ResolveString(145696499) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145707408)]);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710748)]))
                                {
                                    statusFilter = StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696112);
                                    extraJoin = StringTable.ResolveString(145696333);
                                    extraJoinCondition = StringTable.ResolveString(145696499) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145707408)]);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710357)]))
                                {
                                    statusFilter = StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696048);
                                    extraJoin = StringTable.ResolveString(145696333);
                                    extraJoinCondition = StringTable.ResolveString(145696499) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145707408)]);
                                }

                                // Order matters: the joins come before the integer at key
                                // 145712356, statusFilter and whereClause, and Users.CompanyID
                                // plus a closing fragment finish the statement.
                                strqry = StringTable.ResolveString(145696240) + statusName + StringTable.ResolveString(145695830) + joinClause +
                                    StringTable.ResolveString(145695615) + extraJoin + extraJoinCondition +
                                    StringTable.ResolveString(145695740) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                    statusFilter + whereClause +
                                    StringTable.ResolveString(145709688) + Users.CompanyID + StringTable.ResolveString(145695677);
                            }
                            else
                            {
                                joinClause = StringTable.ResolveString(145707121);
                                extraJoin = StringTable.ResolveString(145709286);
                                // This branch uses a different condition prefix from the
                                // statusName branch, both here and in the flag cases below that
                                // replace extraJoinCondition.
                                extraJoinCondition = StringTable.ResolveString(145695332);

                                if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145696598)]))
                                {
                                    // Unlike the matching flag in the other branch, this filter
                                    // embeds previousStatusID as well as the integer at key
                                    // 145715756.
                                    statusFilter = StringTable.ResolveString(145696551) + previousStatusID + StringTable.ResolveString(145695242) +
                                        Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145695429);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145707089)]))
                                {
                                    statusFilter = StringTable.ResolveString(145695407) + previousStatusID + StringTable.ResolveString(145695375);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710668)]))
                                {
                                    statusFilter = StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696701);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710823)]))
                                {
                                    statusFilter = StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696357);
                                    extraJoin = StringTable.ResolveString(145696333);
                                    extraJoinCondition = StringTable.ResolveString(145695073) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145707408)]);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710748)]))
                                {
                                    statusFilter = StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696112);
                                    extraJoin = StringTable.ResolveString(145696333);
                                    extraJoinCondition = StringTable.ResolveString(145695073) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145707408)]);
                                }
                                else if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145710357)]))
                                {
                                    statusFilter = StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) + StringTable.ResolveString(145696048);
                                    extraJoin = StringTable.ResolveString(145696333);
                                    extraJoinCondition = StringTable.ResolveString(145695073) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145707408)]);
                                }

                                // nextStatusClause starts from previousStatusID with a default
                                // suffix. The checks below may swap the suffix, and it stays at
                                // the default when nothing matches.
                                string nextStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145695174);
                                // M_RCR_Main.RequiresAuthorisation, called with the integer at key
                                // 145715756, decides which set of suffixes applies.
                                bool IsRequiresAuthorisation = M_RCR_Main.RequiresAuthorisation(Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]));
                                if (IsRequiresAuthorisation)
                                {
                                    // When authorisation is required, two values of the entry at
                                    // key 145712578 get their own suffixes and every other value
                                    // falls to the else suffix, so the default is always replaced.
                                    if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145694788))
                                    {
                                        nextStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145694795);
                                    }
                                    else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145694891))
                                    {
                                        nextStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145694910);
                                    }
                                    else
                                    {
                                        nextStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145698590);
                                    }
                                }
                                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145705756))
                                {
                                    nextStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145698412);
                                }
                                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145705967))
                                {
                                    nextStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145698524);
                                }
                                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145694788))
                                {
                                    nextStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145698106);
                                }
                                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145694891))
                                {
                                    nextStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145698220);
                                }

                                // currentStatusClause is always built from previousStatusID with
                                // one fixed suffix, whatever the mode value.
                                string currentStatusClause = StringTable.ResolveString(145695003) + previousStatusID + StringTable.ResolveString(145697878);

                                // Puts currentStatusClause before nextStatusClause, then the
                                // joins, the integer at key 145712356, statusFilter and
                                // whereClause, and ends with Users.CompanyID and a closing
                                // fragment.
                                strqry = StringTable.ResolveString(145697810) + currentStatusClause +
                                    StringTable.ResolveString(145697658) + nextStatusClause +
                                    StringTable.ResolveString(145697576) + extraJoin + extraJoinCondition +
                                    StringTable.ResolveString(145697310) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                                    statusFilter + whereClause +
                                    StringTable.ResolveString(145697489) + Users.CompanyID + StringTable.ResolveString(145695677);
                            }
                        }
                    }
                    else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707890)]) == StringTable.ResolveString(143323589))
                    {
                        string positionFilter = string.Empty;
                        // positionFilter is added only for a positive integer. Zero, which is also
                        // the result for an absent entry if Int maps it to zero, adds no position
                        // filter.
                        if (Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) > 0)
                        {
                            positionFilter = StringTable.ResolveString(145697413) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) + StringTable.ResolveString(143286483);
                        }

                        // This flag and the upper-cased test below pick one of four shapes. Every
                        // shape embeds positionFilter, the values at keys 145696831 and 145712578,
                        // Users.UserID and whereClause.
                        if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145697425)]))
                        {
                            // The input is upper-cased before the comparison, so its casing does
                            // not matter as long as the resolved comparison value is itself
                            // upper-case. The non-matching shapes append the value itself.
                            if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143323589)]).ToUpper() == StringTable.ResolveString(143389321))
                            {
                                strqry = StringTable.ResolveString(145697126) + positionFilter +
                                    StringTable.ResolveString(145696862) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145696831)]) +
                                    StringTable.ResolveString(145696789) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145712578)]) +
                                    StringTable.ResolveString(145697001) + Users.UserID + whereClause + StringTable.ResolveString(145695677);
                            }
                            else
                            {
                                strqry = StringTable.ResolveString(145700705) + positionFilter +
                                    StringTable.ResolveString(145700599) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145696831)]) +
                                    StringTable.ResolveString(145700526) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145712578)]) +
                                    StringTable.ResolveString(145700493) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143323589)]) +
                                    StringTable.ResolveString(145700504) + Users.UserID + whereClause + StringTable.ResolveString(145695677);
                            }
                        }
                        else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143323589)]).ToUpper() == StringTable.ResolveString(143389321))
                        {
                            strqry = StringTable.ResolveString(145700178) + positionFilter +
                                StringTable.ResolveString(145696862) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145696831)]) +
                                StringTable.ResolveString(145696789) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145712578)]) +
                                StringTable.ResolveString(145699655) + Users.UserID + whereClause + StringTable.ResolveString(145695677);
                        }
                        else
                        {
                            strqry = StringTable.ResolveString(145699824) + positionFilter +
                                StringTable.ResolveString(145696862) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145696831)]) +
                                StringTable.ResolveString(145696789) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145712578)]) +
                                StringTable.ResolveString(145700493) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143323589)]) +
                                StringTable.ResolveString(145699301) + Users.UserID + whereClause + StringTable.ResolveString(145695677);
                        }
                    }
                    else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707890)]) == StringTable.ResolveString(145699232))
                    {
                        // The entry at key 145699248 either equals a fixed value, giving a query
                        // filtered only by Users.CompanyID, or is embedded as text alongside
                        // Users.UserID and Users.CompanyID.
                        if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145699248)]) == StringTable.ResolveString(145699201))
                        {
                            strqry = StringTable.ResolveString(145699211) + Users.CompanyID + StringTable.ResolveString(145699029);
                        }
                        else
                        {
                            strqry = StringTable.ResolveString(145698986) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145699248)]) +
                                StringTable.ResolveString(145702803) + Users.UserID +
                                StringTable.ResolveString(145709688) + Users.CompanyID + StringTable.ResolveString(145702505);
                        }
                    }
                    else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707890)]) == StringTable.ResolveString(145702439))
                    {
                        // In this mode the same key, 145699248, is read as an integer rather than
                        // as text.
                        strqry = StringTable.ResolveString(145702442) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145699248)]) +
                            StringTable.ResolveString(145697489) + Users.CompanyID + StringTable.ResolveString(145702232);
                    }
                    else
                    {
                        // Any other mode falls back to a query filtered only by Users.CompanyID.
                        strqry = StringTable.ResolveString(145702167) + Users.CompanyID;
                    }
                    // Writes the built text into the caller's dictionary under key 144221963,
                    // replacing any value there. SelectDataSet reads the same key as the start of
                    // its range.
                    hd[StringTable.ResolveString(144221963)] = strqry;
                }
                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143948291))
                {
                    strqry = StringTable.ResolveString(145702012) + Users.CompanyID;
                }
                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145701908))
                {
                    // The letter type is the name of an enum member, because ToString on an enum
                    // value gives the member name, for example "OfferLetter". Any mode value other
                    // than the two tested gives InterviewLetter.
                    string letterType = string.Empty;
                    if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145705756))
                    {
                        letterType = EasyPay.Core.RecruitmentLetter.LetterType.OfferLetter.ToString();
                    }
                    else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145712578)]) == StringTable.ResolveString(145705967))
                    {
                        letterType = EasyPay.Core.RecruitmentLetter.LetterType.AppointmentLetter.ToString();
                    }
                    else
                    {
                        letterType = EasyPay.Core.RecruitmentLetter.LetterType.InterviewLetter.ToString();
                    }
                    // Filters by Users.CompanyID, the integer at key 145711253 and the letter type
                    // name, which sits between fixed fragments.
                    strqry = StringTable.ResolveString(145702113) + Users.CompanyID +
                        StringTable.ResolveString(145717172) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145711253)]) +
                        StringTable.ResolveString(145702065) + letterType + StringTable.ResolveString(143288107);
                }
                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145716993))
                {
                    // Same company and integer filter as the letter query, with a different fixed
                    // ending and no letter type.
                    strqry = StringTable.ResolveString(145702027) + Users.CompanyID +
                        StringTable.ResolveString(145717172) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145711253)]) +
                        StringTable.ResolveString(145701712);
                }
                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145701680))
                {
                    // Repeats the list logic of the where-clause builder as a standalone query.
                    // The comma-trimmed list is embedded directly and inside the like fragment,
                    // with a different opening and ending.
                    if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(145707890)]) == StringTable.ResolveString(143323589))
                    {
                        string cbo = Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145708001)]);
                        string likeClause = StringTable.ResolveString(145707843) + cbo.Trim(',') + StringTable.ResolveString(143290113);
                        strqry = StringTable.ResolveString(145701635) + cbo.Trim(',') +
                            StringTable.ResolveString(145707991) + likeClause +
                            StringTable.ResolveString(145707534) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145712578)]) +
                            StringTable.ResolveString(145707756) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145711253)]) +
                            StringTable.ResolveString(145701801);
                    }
                    else
                    {
                        // Without the list mode, the query uses the integers at keys 145712356 and
                        // 145715756.
                        strqry = StringTable.ResolveString(145701459) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145712356)]) +
                            StringTable.ResolveString(145713786) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                            StringTable.ResolveString(145701618);
                    }
                }
            }

            // An unmatched selector or a non-dictionary argument leaves strqry empty, and that
            // empty text is still executed.
            return this.mt.ExecuteDataTable(strqry, out ErrMsg);
        }

        /// <summary>
        /// Adds one or two statements per row of a DataTable to a single batch and runs it with one
        /// UpdateDB call. Returns the call's result, or 0 when the argument is not a dictionary or
        /// the selector does not match.
        /// </summary>
        int IDao.InsertData(object Obj, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string strqry = string.Empty;
            int intResult = 0;
            if (Obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hd = (System.Collections.Specialized.HybridDictionary)Obj;

                // Only this selector value, the same first value SelectDataSet accepts, produces
                // any statements.
                if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143284836))
                {
                    // The entry must hold a DataTable. A missing entry makes dt null, and dt.Rows
                    // then throws a NullReferenceException; an entry of another type throws an
                    // InvalidCastException on the cast.
                    DataTable dt = (DataTable)hd[StringTable.ResolveString(145716039)];
                    strqry = string.Empty;
                    StringBuilder sb = new StringBuilder();
                    // An empty table appends nothing, so an empty string is sent to UpdateDB.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];
                        // STR_RefID starts at a default fragment and str_RefSAB starts empty. The
                        // checks below may replace both for the current row only, because they are
                        // declared inside the loop.
                        string STR_RefID = StringTable.ResolveString(143281833);
                        string str_RefSAB = string.Empty;

                        // The dictionary flag takes precedence: when it is true, the row's value
                        // in column 143388489 is ignored and str_RefSAB stays empty.
                        if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145701221)]))
                        {
                            STR_RefID = StringTable.ResolveString(143281673);
                        }
                        else if (!Conversion.ValueConverter.IsBlank(row[StringTable.ResolveString(143388489)]))
                        {
                            STR_RefID = StringTable.ResolveString(143269351);
                            str_RefSAB = Conversion.ValueConverter.StrDBSafe(row[StringTable.ResolveString(143388489)]);
                        }

                        // This is the same flag that chooses searchColumn in SelectDataSet. When
                        // it is true, only one statement per row is appended and the second,
                        // larger statement below is skipped.
                        if (Conversion.ValueConverter.Bool(hd[StringTable.ResolveString(145706159)]))
                        {
                            // A positive integer in column 145701239 selects a statement keyed on
                            // that value. Zero or below selects one that uses column 145665129,
                            // the row's value in column 145712356 through DBInt, and the integer
                            // at key 145715756.
                            if (Conversion.ValueConverter.Int(row[StringTable.ResolveString(145701239)]) > 0)
                            {
                                sb.Append(StringTable.ResolveString(145701190) + STR_RefID +
                                    StringTable.ResolveString(145715550) + str_RefSAB +
                                    StringTable.ResolveString(145701125) + Conversion.ValueConverter.Int(row[StringTable.ResolveString(145701239)]) +
                                    StringTable.ResolveString(143290841));
                            }
                            else
                            {
                                sb.Append(StringTable.ResolveString(145701190) + STR_RefID +
                                    StringTable.ResolveString(145715550) + str_RefSAB +
                                    StringTable.ResolveString(145701344) + Conversion.ValueConverter.Int(row[StringTable.ResolveString(145665129)]) +
                                    StringTable.ResolveString(145713416) + Conversion.ValueConverter.DBInt(row[StringTable.ResolveString(145712356)]) +
                                    StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                                    StringTable.ResolveString(143290841));
                            }
                        }
                        else
                        {
                            // Without the flag, the same positive-or-not test picks the first of
                            // two statements, with different fragments and no reference values.
                            if (Conversion.ValueConverter.Int(row[StringTable.ResolveString(145701239)]) > 0)
                            {
                                sb.Append(StringTable.ResolveString(145701319) + Conversion.ValueConverter.Int(row[StringTable.ResolveString(145701239)]) +
                                    StringTable.ResolveString(145701268));
                            }
                            else
                            {
                                sb.Append(StringTable.ResolveString(145700974) + Conversion.ValueConverter.Int(row[StringTable.ResolveString(145665129)]) +
                                    StringTable.ResolveString(145713416) + Conversion.ValueConverter.DBInt(row[StringTable.ResolveString(145712356)]) +
                                    StringTable.ResolveString(145712112) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                                    StringTable.ResolveString(145701268));
                            }

                            // This statement is always added in this branch. It carries the row's
                            // values, the integer at key 143792894, reference values, and
                            // DateTime.Now formatted with a resolved format string. Now is read
                            // once per row, so rows in one batch can carry different times.
                            sb.Append(StringTable.ResolveString(145716052) + Conversion.ValueConverter.Int(row[StringTable.ResolveString(145665129)]) +
                                StringTable.ResolveString(143288297) + Conversion.ValueConverter.DBInt(row[StringTable.ResolveString(145700919)]) +
                                StringTable.ResolveString(143288297) + Conversion.ValueConverter.DBInt(row[StringTable.ResolveString(145712356)]) +
                                StringTable.ResolveString(143288297) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145715756)]) +
                                StringTable.ResolveString(143288297) + Conversion.ValueConverter.DBInt(row[StringTable.ResolveString(145701239)]) +
                                StringTable.ResolveString(142893157) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(143792894)]) +
                                StringTable.ResolveString(143282692) + System.DateTime.Now.ToString(StringTable.ResolveString(143270829)) +
                                StringTable.ResolveString(142968962) + Conversion.ValueConverter.StrDBSafe(row[StringTable.ResolveString(143151944)]) +
                                StringTable.ResolveString(143287773) + Conversion.ValueConverter.StrDBSafe(row[StringTable.ResolveString(143151962)]) +
                                StringTable.ResolveString(145700865) + STR_RefID +
                                StringTable.ResolveString(143287773) + str_RefSAB +
                                StringTable.ResolveString(143287719));
                        }

                    }
                    // Trim removes every leading and trailing semicolon from the batch. For
                    // example, "a;b;" becomes "a;b", while separators between statements stay in
                    // place.
                    strqry = sb.ToString().Trim(";".ToCharArray());

                    // All rows go to the database in this one UpdateDB call, and intResult and
                    // ErrMsg come from it.
                    intResult = mt.UpdateDB(strqry, out ErrMsg);
                }
                return intResult;
            }
            return 0;
        }

        /// <summary>
        /// Runs one of two update statements chosen by the selector and returns UpdateDB's result.
        /// When the selector matches neither value, nothing is executed and 0 is returned.
        /// </summary>
        int IDao.UpdateData(object Obj, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string strqry = string.Empty;
            int intResult = 0;
            if (Obj is System.Collections.Specialized.HybridDictionary)
            {

                HybridDictionary hd = (HybridDictionary)Obj;
                if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145654342))
                {

                    // Every text field goes through StrDBSafe, and one field, key 145655160,
                    // through Int. The statement ends with Users.CompanyID and the integer row
                    // identifier at key 145665129, which decides which row is changed.
                    strqry = StringTable.ResolveString(145700891) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143205869)]) +
                                StringTable.ResolveString(145654296) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143205885)]) +
                                StringTable.ResolveString(145654504) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143205836)]) +
                                StringTable.ResolveString(145654520) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143380788)]) +
                                StringTable.ResolveString(145654475) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145655471)]) +
                                StringTable.ResolveString(145654438) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143212244)]) +
                                StringTable.ResolveString(145654463) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383605)]) +
                                StringTable.ResolveString(143201391) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383555)]) +
                                StringTable.ResolveString(144609934) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383783)]) +
                                StringTable.ResolveString(143201352) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383805)]) +
                                StringTable.ResolveString(143201369) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383755)]) +
                                StringTable.ResolveString(144609951) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383709)]) +
                                StringTable.ResolveString(143201338) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383713)]) +
                                StringTable.ResolveString(144609641) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383737)]) +
                                StringTable.ResolveString(143201136) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383125)]) +
                                StringTable.ResolveString(144609538) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143383128)]) +
                                StringTable.ResolveString(145701068) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143135187)]) +
                                StringTable.ResolveString(145701084) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145655487)]) +
                                StringTable.ResolveString(143201157) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143382906)]) +
                                StringTable.ResolveString(145654185) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143138794)]) +
                                StringTable.ResolveString(145654145) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(143210880)]) +
                                StringTable.ResolveString(145654168) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145655437)]) +
                                StringTable.ResolveString(145653870) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145655453)]) +
                                StringTable.ResolveString(145653793) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145655160)]) +
                                StringTable.ResolveString(145653767) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145655133)]) +
                                StringTable.ResolveString(145653986) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145655092)]) +
                                StringTable.ResolveString(145653957) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145655043)]) +
                                StringTable.ResolveString(145701036) + Users.CompanyID +
                                StringTable.ResolveString(145657726) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145665129)]);


                    intResult = mt.UpdateDB(strqry, out ErrMsg);
                }
                else if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145701051))
                {
                    // Changes a single text field, key 145701011, for the row whose identifier is
                    // the integer at key 145665129.
                    strqry = StringTable.ResolveString(145688429) + Conversion.ValueConverter.StrDBSafe(hd[StringTable.ResolveString(145701011)]) +
                            StringTable.ResolveString(145688353) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145665129)]);
                    intResult = mt.UpdateDB(strqry, out ErrMsg);
                }
                return intResult;
            }
            return 0;
        }

        /// <summary>
        /// Builds a delete by the integer at key 145665129 when the selector matches. Unlike
        /// UpdateData, it calls UpdateDB even when no statement was built, passing an empty string.
        /// </summary>
        int IDao.DeleteData(object Obj, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            string strqry = string.Empty;
            int intResult = 0;
            if (Obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hd = (System.Collections.Specialized.HybridDictionary)Obj;
                if (Conversion.ValueConverter.Str(hd[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145657784))
                {
                    strqry = StringTable.ResolveString(145657750) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145665129)]);
                }
                // This runs for any dictionary argument, so an unmatched selector still sends
                // empty text and returns whatever UpdateDB returns for it.
                intResult = mt.UpdateDB(strqry, out ErrMsg);
                return intResult;
            }
            return 0;
        }

        /// <summary>
        /// Builds a check query for delete mode and returns checkloginexist's answer. A
        /// non-dictionary argument returns false without any database call.
        /// </summary>
        bool IDao.CheckRecordExist(object Obj, out string ErrMsg)
        {
            ErrMsg = string.Empty;
            if (Obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hd = (System.Collections.Specialized.HybridDictionary)Obj;
                string iQry = string.Empty;
                // The entry at key 143011686 is unboxed straight to Enums.CRUDMode. A missing
                // entry throws a NullReferenceException, and a boxed value of another type throws
                // an InvalidCastException, before any query is built.
                if ((Enums.CRUDMode)hd[StringTable.ResolveString(143011686)] == Enums.CRUDMode.Delete)
                {
                    // The same integer identifier, key 145665129, is embedded twice around a fixed
                    // middle fragment.
                    iQry = StringTable.ResolveString(145657586) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145665129)]) +
                        StringTable.ResolveString(145715229) + Conversion.ValueConverter.Int(hd[StringTable.ResolveString(145665129)]);
                }

                // Any mode other than Delete leaves iQry empty, and the empty text is still passed
                // to checkloginexist, which decides the returned bool.
                return mt.checkloginexist(iQry, out ErrMsg);
            }
            return false;
        }

    }
}
