/*
 * Builds one SQL text from a HybridDictionary of filter options and runs it through an MSDataTier,
 * returning the rows as a DataTable for the IDao interface. SelectData acts only when the
 * "TyERmind" entry is "PND_DAYS". It first builds a leading condition from either an explicit date
 * range or today's date plus a day count. It then adds one SELECT block for each element type that
 * is requested and enabled in AppResources, each scoped to Users.CompanyID and, for users who are
 * not ESSManager, to QueryConstants.condPlus. The blocks are joined with union and executed.
 * CheckRecordExist does no work and returns false.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Core;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so SelectData and CheckRecordExist can only be reached through
    /// an IDao reference, not through a Reminder variable.
    /// </summary>
    public class Reminder : BaseDao, IDao
    {
        /// <summary>
        /// Each Reminder instance creates its own data tier when it is constructed. SelectData uses
        /// it to run the finished SQL.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #region IDao Members
        /// <summary>
        /// Returns null with err empty unless o is a HybridDictionary whose "TyERmind" entry is
        /// "PND_DAYS". It also returns null, with err set, when an explicit date range cannot be
        /// read. Otherwise it returns whatever ExecuteDataTable returns, and err is set by that
        /// call.
        /// </summary>
        DataTable IDao.SelectData(object o, out string err)
        {
            err = string.Empty;
            // Any other argument type, including null, skips all the query building and falls
            // through to the final return null.
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary htu = (HybridDictionary)o;
                string sql = string.Empty;
                // The entry is compared as text after ValueConverter.Str. For example, "PND_DAYS"
                // builds the query, while any other value or a missing entry returns null.
                if (ValueConverter.Str(htu["TyERmind"]) == "PND_DAYS")
                {
                    string strCondt = string.Empty;
                    // This format is used for every date written into the SQL: the range bounds,
                    // and each call that writes today's date.
                    string dateFormat = StringTable.jj(143270829);

                    if (ValueConverter.Bool(htu["Bad0Ug8Y"])) // From date
                    {
                        // Both bounds are converted before they are used. If either bound is
                        // missing or cannot be parsed, the request fails as a whole, and no
                        // partial range is sent.
                        string rangeStart = FormatDateValue(htu[StringTable.jj(143278071)], dateFormat);
                        string rangeEnd = FormatDateValue(htu[StringTable.jj(143278023)], dateFormat);
                        // This stops here, with a message and a null result, before any SQL is
                        // built or run.
                        if (rangeStart == null || rangeEnd == null)
                        {
                            err = "Invalid date range.";
                            return null;
                        }
                        // The leading condition places the start and end bounds between fixed
                        // pieces. The start bound is then used again in the second piece appended
                        // below.
                        strCondt = StringTable.jj(145598462) + rangeStart +
                            StringTable.jj(145598343) + rangeEnd +
                            StringTable.jj(143185442);
                        // The second piece reuses rangeStart only, so the end bound appears just
                        // once in the condition.
                        strCondt = strCondt + StringTable.jj(145598018) + rangeStart +
                            StringTable.jj(145597978);
                    }
                    else
                    {
                        // Without an explicit range, today's date and the integer from
                        // htu["WW4xK4u1"] take the place of the two bounds. For example, a value
                        // of 7 is written as 7 between today's date and the following piece.
                        strCondt = StringTable.jj(145598115) + DateTime.Now.ToString(dateFormat) + StringTable.jj(145597773) +
                            ValueConverter.Int(htu["WW4xK4u1"]) + StringTable.jj(145597936);
                        // This mirrors the range branch, with today's date in the slot where
                        // rangeStart went.
                        strCondt = strCondt + StringTable.jj(145598018) + DateTime.Now.ToString(dateFormat) + StringTable.jj(145597900);
                    }

                    // These keys and fragments are shared by every element-type block below.
                    // typeKey selects the block, dateFlagKey turns the per-block date filter off,
                    // and modeKey switches the last two blocks between two query shapes.
                    string typeKey = StringTable.jj(145597207);
                    string dateFlagKey = StringTable.jj(145596653);
                    string modeKey = StringTable.jj(145600992);
                    string selectStart = StringTable.jj(145596711);
                    string companyFilter = StringTable.jj(144362760);
                    string dateFilter = StringTable.jj(145596666);
                    string dateFilterEnd = StringTable.jj(143274813);
                    string rowEnd = StringTable.jj(145596586);
                    string tailEnd = StringTable.jj(145599060);
                    // The leading and trailing spaces keep each joined block separate. The final
                    // trim depends on this exact text.
                    string unionText = " union ";

                    // Every block is assembled in the same order: prefix, then its own division,
                    // then the shared alias, then its own where text.
                    string prefix = StringTable.jj(145597844);
                    string condition = string.Empty;
                    // For users who are not ESSManager, each block's company filter is followed by
                    // QueryConstants.condPlus. ESSManager users get the company filter alone.
                    if (!Users.ESSManager)
                    {
                        condition = QueryConstants.condPlus;
                    }

                    // The requested element type decides which blocks run. "AllElementTypes"
                    // enters every block, and any other value enters only the blocks whose key it
                    // equals.
                    string elementType = ValueConverter.Str(htu[typeKey]);
                    string query = string.Empty;
                    string from = string.Empty;
                    string division, where;

                    // The alias is worked out once from the requested type and shared by all
                    // blocks. It switches to the other fragment only when the request names the
                    // type checked here, and a fixed suffix is always added.
                    string alias = elementType == StringTable.jj(143280631) ? StringTable.jj(145597408) : StringTable.jj(145376848);
                    alias += StringTable.jj(145597329);

                    // Each block runs only when it is requested and its resource is enabled in
                    // AppResources. A requested block whose resource is disabled adds nothing.
                    if (elementType == StringTable.jj(143280549) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280549)))
                        {
                            query = string.Empty;
                            // This division writes today's date three times between its fragments.
                            // Each write is a separate call to DateTime.Now.
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145596722) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145596914) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145596881);
                            where = StringTable.jj(145596816) + companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145596456);
                            // The date filter is added only when htu[dateFlagKey] converts to
                            // false. A true flag leaves the block unfiltered by date.
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += rowEnd;
                            // query is rebuilt in every block, so after the chain it holds only
                            // the last enabled block. The single-type path at the end runs query
                            // alone.
                            query = prefix + division + alias + where;
                            // Each block is followed by " union ", and the surplus trailing union
                            // is removed after the chain.
                            from = from + query + unionText;
                        }
                    }
                    // This block follows the same pattern as the first. Its where text starts
                    // directly with the company filter, without the extra leading fragment.
                    if (elementType == StringTable.jj(143280216) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280216)))
                        {
                            query = string.Empty;
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145596575) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145600348) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145600304);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145600491);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += rowEnd;
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    if (elementType == StringTable.jj(143280577) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280577)))
                        {
                            query = string.Empty;
                            // This block writes a fixed 1900 date in two of the three date slots
                            // instead of today's date.
                            var fixedDate = "01-Jan-1900";
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(143331542) + fixedDate +
                                StringTable.jj(145600012) + fixedDate + StringTable.jj(145600229);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145600211);
                            // Here the date filter uses its own opening fragment, and a further
                            // fragment with today's date is appended after the row end.
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + StringTable.jj(145599800) + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += rowEnd;
                            where = where + StringTable.jj(145599979) + DateTime.Now.ToString(dateFormat) + StringTable.jj(145599938);
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    // This block and the next both write a source fragment twice into their
                    // division. Each ends with its own closing pieces.
                    if (elementType == StringTable.jj(143280609) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280609)))
                        {
                            query = string.Empty;
                            string source = StringTable.jj(145599720);
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(143153377) + source +
                                StringTable.jj(145599312) + source + StringTable.jj(145599278);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145599457);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += tailEnd;
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    if (elementType == StringTable.jj(143280631) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280631)))
                        {
                            query = string.Empty;
                            string source = StringTable.jj(145599032);
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(143153377) + source +
                                StringTable.jj(145599312) + source + StringTable.jj(145598822);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145598756);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += StringTable.jj(145598857);
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    // This block adds neither the dateFlagKey filter nor a row-end or tail
                    // fragment after its where text.
                    if (elementType == StringTable.jj(143280566) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280566)))
                        {
                            query = string.Empty;
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145598511);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145598660);
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    if (elementType == StringTable.jj(143280169) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280169)))
                        {
                            query = string.Empty;
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145602370);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145602558);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += tailEnd;
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    if (elementType == StringTable.jj(143280596) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280596)))
                        {
                            query = string.Empty;
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145602495) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145602169) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145602142);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145602066);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += tailEnd;
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    if (elementType == StringTable.jj(143280224) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280224)))
                        {
                            query = string.Empty;
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145602257) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145602195) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145601904);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145601841);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += tailEnd;
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    if (elementType == StringTable.jj(143280241) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280241)))
                        {
                            query = string.Empty;
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145601921) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145601602) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145601570);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145601782);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += tailEnd;
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    if (elementType == StringTable.jj(143280199) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280199)))
                        {
                            query = string.Empty;
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145601344) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145601285) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145601309);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145601489);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += tailEnd;
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    if (elementType == StringTable.jj(143280202) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280202)))
                        {
                            query = string.Empty;
                            division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145601107) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145601051) +
                                DateTime.Now.ToString(dateFormat) + StringTable.jj(145601222);
                            where = companyFilter + Users.CompanyID + condition;
                            where += StringTable.jj(145601164);
                            if (!ValueConverter.Bool(htu[dateFlagKey]))
                            {
                                where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                            }
                            where += tailEnd;
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    // The last two blocks have two shapes chosen by htu[modeKey]. Their division
                    // and where start empty so that each shape builds them from scratch.
                    if (elementType == StringTable.jj(143280529) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280529)))
                        {
                            query = string.Empty;
                            division = string.Empty;
                            where = string.Empty;
                            // When modeKey is true, the division carries today's date and the
                            // where text has its own company-filter fragments. The shared
                            // companyFilter is not used here.
                            if (ValueConverter.Bool(htu[modeKey]))
                            {
                                division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145601011);
                                where = StringTable.jj(145600922) + Users.CompanyID + condition + StringTable.jj(145604415);
                            }
                            else
                            {
                                // When modeKey is false, the division is a single fixed fragment,
                                // and the date filter still depends on dateFlagKey.
                                division += StringTable.jj(145604558);
                                where += StringTable.jj(145604193);
                                where = where + StringTable.jj(145604184) + Users.CompanyID + condition + StringTable.jj(145604226);
                                if (!ValueConverter.Bool(htu[dateFlagKey]))
                                {
                                    where = where + dateFilter + DateTime.Now.ToString(dateFormat) + dateFilterEnd;
                                }
                                where += tailEnd;
                            }
                            query = prefix + division + alias + where;
                            from = from + query + unionText;
                        }
                    }
                    // This is the final block. It appends its query to from without a trailing
                    // union, so when it runs, the joined text needs no trimming.
                    if (elementType == StringTable.jj(143280519) || elementType == "AllElementTypes")
                    {
                        if (AppResources.IsapplicableResource(StringTable.jj(143280519)))
                        {
                            query = string.Empty;
                            division = string.Empty;
                            where = string.Empty;
                            // The false shape leaves division empty, so that query is prefix,
                            // alias and where text only.
                            if (ValueConverter.Bool(htu[modeKey]))
                            {
                                division = selectStart + DateTime.Now.ToString(dateFormat) + StringTable.jj(145604031);
                                where = StringTable.jj(145603677) + Users.CompanyID + condition + StringTable.jj(145603554);
                            }
                            else
                            {
                                where += StringTable.jj(145603504);
                                where = where + StringTable.jj(145604184) + Users.CompanyID + condition + StringTable.jj(145603180);
                            }
                            query = prefix + division + alias + where;
                            from += query;
                        }
                    }
                    // Trimming removes the trailing space of the last " union ", so that EndsWith
                    // can match it. For example, "A union B union " becomes "A union B union" and
                    // then "A union B ".
                    from = from.Trim();
                    // LastIndexOf finds the same trailing union that EndsWith matched, so only
                    // that occurrence is cut. Unions between blocks stay in place.
                    if (from.EndsWith("union")) {
                        from = from.Substring(0, from.LastIndexOf("union"));
                    }

                    // The leading condition is always placed before the selected query text.
                    sql = string.Empty;
                    // Only "AllElementTypes" uses the joined text, and it is always ordered by
                    // Abbr.
                    if (elementType == "AllElementTypes") {
                        sql = strCondt + from + " order by Abbr ";
                    }
                    else {
                        // A single-type request uses the last built query. Ordering by Abbr is
                        // left off only when the request names the type of the final block, so
                        // that block comes back unordered.
                        sql = strCondt + query + (elementType == StringTable.jj(143280519) ? string.Empty : " order by Abbr ");
                    }
                    // err is passed through from the data tier, so a database failure shows up
                    // there rather than as an exception thrown here.
                    return dataTier.ExecuteDataTable(sql, out err);
                }
            }
            // This is reached when o is not a HybridDictionary or the "TyERmind" entry is not
            // "PND_DAYS". err stays empty in both cases.
            return null;
        }

        /// <summary>
        /// Returns the value written in the given format, or null when it cannot be read as a date.
        /// The caller treats null as an invalid range.
        /// </summary>
        private static string FormatDateValue(object value, string format)
        {
            // A boxed DateTime is formatted directly, so it does not go through a string round
            // trip.
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(format);
            }
            DateTime parsed;
            // Any other value is turned into text with ValueConverter.Str and parsed with
            // DateTime.TryParse, which reads the text using the current culture's date settings.
            if (DateTime.TryParse(ValueConverter.Str(value), out parsed))
            {
                return parsed.ToString(format);
            }
            // Returns null when parsing fails, so an empty or malformed bound makes SelectData
            // return null with "Invalid date range.".
            return null;
        }

        /// <summary>
        /// Always sets err to empty and returns false, whatever o holds, so it never reports an
        /// existing record.
        /// </summary>
        bool IDao.CheckRecordExist(object o, out string err)
        {

            err = string.Empty;
            return false;
        }
        #endregion
   }
}
