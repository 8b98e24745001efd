/*
 * Builds report queries by joining text fragments resolved from StringTable with values read from
 * a caller-supplied HybridDictionary, then runs them through one MSDataTier instance. Each IDao
 * entry point reads the entry under one shared selector key and compares it with resolved strings
 * to choose a branch. When no branch matches, the query text stays empty. SelectData is the main
 * path, and several of its branches run a preliminary query or derive month lists, then write the
 * results back into the same dictionary, so the caller sees new entries after the call.
 * SelectDataSet makes one round-trip to build a column list before its final query, and UpdateData
 * issues a single write.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so its four data methods are reachable only through an IDao
    /// reference and not through a RptSalarySummary variable.
    /// </summary>
    public class RptSalarySummary : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier object per instance, shared by every method. Each query below, including
        /// the preliminary lookups, goes through it.
        /// </summary>
        MSDataTier msda = new MSDataTier();
        public RptSalarySummary() { }
        /// <summary>
        /// Normalises a comma-separated list. Each piece is converted with ValueConverter.Int and
        /// back with ValueConverter.Str, then the pieces are rejoined with commas. The number of
        /// pieces never changes: "202401,202402" splits into two pieces and comes back as two
        /// converted values. Text used with it is meant to go into a query as numbers only.
        /// </summary>
        private static string IntList(string list)
        {
            // Splitting on ',' alone keeps surrounding spaces on each piece, so what happens to "
            // 5" depends on how ValueConverter.Int treats it.
            string[] parts = list.Split(',');
            for (int i = 0; i < parts.Length; i++) { parts[i] = ValueConverter.Str(ValueConverter.Int(parts[i])); }
            return string.Join(",", parts);
        }
        /// <summary>
        /// Returns a fixed resolved string only when the selector entry equals one particular
        /// resolved value, and an empty string for any other selector. Input that is not a
        /// HybridDictionary returns null. err is set to empty on every path.
        /// </summary>
        string IDao.GetStringData(object ht, out string err)
        {
            err = string.Empty;
            if (ht is HybridDictionary)
            {
                string query = string.Empty;
                HybridDictionary hc = (HybridDictionary)ht;

                if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144902488))
                {
                    query = StringTable.ResolveString(144902454);
                }
                return query;
            }
            else { return null; }
        }

        /// <summary>
        /// Main query dispatcher. It reads the selector entry, builds a query in the matching
        /// branch and runs it once at the end with ExecuteDataTable. A non-HybridDictionary
        /// argument returns null without touching the database.
        /// </summary>
        DataTable IDao.SelectData(object ht, out string err)
        {
            err = string.Empty;
            if (ht is HybridDictionary)
            {
                HybridDictionary hc = (HybridDictionary)ht;
                string query = string.Empty;
                // The branch's WHERE text comes from three optional pieces: an employee filter, an
                // extra fragment, and a numeric range or single value.
                if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144057556))
                {
                    string cond = string.Empty;
                    // When the second key matches, the result is limited to the logged-in
                    // employee. Users.LoginEmployeeId passes through ValueConverter.Int before it
                    // is concatenated.
                    if (ValueConverter.Str(hc[StringTable.ResolveString(143073434)]) == StringTable.ResolveString(143278662))
                    {
                        cond = StringTable.ResolveString(144532775) + ValueConverter.Int(Users.LoginEmployeeId);
                    }
                    // Contains is checked first, so the extra fragment is added only when the key
                    // is present and its value matches.
                    if (hc.Contains(StringTable.ResolveString(144958316)) && ValueConverter.Str(hc[StringTable.ResolveString(144958316)]) == StringTable.ResolveString(144958329))
                    {
                        cond += StringTable.ResolveString(144958274);
                    }
                    // The company id comes from the dictionary when that entry is not blank and
                    // falls back to Users.CompanyID otherwise. Unlike the other branches, this
                    // lets a caller query a company other than the logged-in one.
                    query = StringTable.ResolveString(144902423) + (ValueConverter.IsBlank(hc[StringTable.ResolveString(143285492)]) ? Users.CompanyID : ValueConverter.Int(hc[StringTable.ResolveString(143285492)])) + StringTable.ResolveString(144958265) + cond + StringTable.ResolveString(144957699);
                    // A matching flag appends a single integer bound. Any other flag value,
                    // including a missing key, appends two integers from separate keys joined by a
                    // resolved separator. The first integer key is the same in both cases.
                    if (hc.Contains(StringTable.ResolveString(143263518)) && ValueConverter.Str(hc[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(145345938))
                    {
                        query += StringTable.ResolveString(144957555) + ValueConverter.Int(hc[StringTable.ResolveString(143261808)]);
                    }
                    else
                    {
                        query += StringTable.ResolveString(144957525) + ValueConverter.Int(hc[StringTable.ResolveString(143261808)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(hc[StringTable.ResolveString(143261760)]);
                    }
                    query += StringTable.ResolveString(144957482);
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144601333))
                {
                    query = StringTable.ResolveString(142997512) + Users.CompanyID + StringTable.ResolveString(142985075);
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144961306))
                {
                    // Sub-selects on a second key. If that key matches neither value, query stays
                    // empty and the empty text is still passed to ExecuteDataTable.
                    if (ValueConverter.Str(hc[StringTable.ResolveString(144961514)]) == StringTable.ResolveString(144961528))
                    {
                        query = StringTable.ResolveString(144961487) + Users.CompanyID;
                    }
                    else if (ValueConverter.Str(hc[StringTable.ResolveString(144961514)]) == StringTable.ResolveString(144961123))
                    {
                        query = StringTable.ResolveString(144961151) + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144961263))
                {
                    // Report branch. Two comma lists are cleaned first because both may be
                    // appended directly after other column text later on.
                    string closingM = ValueConverter.Str(hc[StringTable.ResolveString(144961274)]);
                    // Trim removes only leading and trailing commas and spaces. ", a, b ," becomes
                    // "a, b", and interior separators stay as they are.
                    closingM = closingM.Trim(',', ' ');
                    string tmpM = ValueConverter.Str(hc[StringTable.ResolveString(144961244)]);
                    tmpM = tmpM.Trim(',', ' ');
                    // The prefix is added only to a non-empty list. This keeps an empty list from
                    // leaving a stray separator when closingM or tmpM is concatenated later.
                    if (closingM != string.Empty) { closingM = StringTable.ResolveString(143331851) + closingM; }
                    if (tmpM != string.Empty) { tmpM = StringTable.ResolveString(143331851) + tmpM; }

                    // A preliminary lookup query is built and run before the report itself. It is
                    // company-scoped twice and has an optional filter on a string key.
                    string codeQuery = StringTable.ResolveString(144961199) + Users.CompanyID + StringTable.ResolveString(144960802);
                    codeQuery += StringTable.ResolveString(144960983) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144960758)]) + StringTable.ResolveString(144960707) + Users.CompanyID + StringTable.ResolveString(143288242);
                    if (!ValueConverter.IsBlank(hc[StringTable.ResolveString(143311421)]))
                    {
                        codeQuery += StringTable.ResolveString(143000270) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(143290360);
                    }
                    // The lookup result is stored back into the caller's dictionary as a DataSet.
                    // err is written here, but it is overwritten by the final ExecuteDataTable
                    // call, so only the last call's err reaches the caller.
                    hc[StringTable.ResolveString(144960698)] = msda.ExecuteDataSet(codeQuery, out err);

                    // A second key picks one of four report layouts. If it matches none, query
                    // stays empty.
                    if (ValueConverter.Str(hc[StringTable.ResolveString(143181338)]) == StringTable.ResolveString(143844198))
                    {
                        StringBuilder columns = new StringBuilder();
                        string amountExpr = string.Empty;
                        columns.Append(StringTable.ResolveString(144960662));
                        // The boolean flag switches between a grouped layout driven by a
                        // caller-named field and a fixed layout. The same flag later decides
                        // whether deductCond is included and which ordering is used, so all of
                        // these must stay in step.
                        if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                        {
                            // The field name is lowercased before every use. One particular name
                            // maps to a fixed amount expression, and any other name is inserted
                            // twice into a built expression.
                            if (ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() == StringTable.ResolveString(144882816))
                            {
                                amountExpr = StringTable.ResolveString(144960381);
                            }
                            else
                            {
                                // The caller's field text is concatenated into the query after
                                // ToLower, with no ValueConverter call.
                                amountExpr = StringTable.ResolveString(143286483) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(143323989) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(143327094);
                            }
                            columns.Append(ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144960492) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144960451));
                            // The amount expression is only filled in the flag-true path. In the
                            // flag-false path it stays empty and is not appended.
                            columns.Append(StringTable.ResolveString(144960421) + amountExpr + StringTable.ResolveString(144960115));
                        }
                        else
                        {
                            columns.Append(StringTable.ResolveString(144960066));
                            columns.Append(StringTable.ResolveString(144960017));
                            columns.Append(StringTable.ResolveString(144960240));
                        }
                        // closingM goes after every other column fragment. When it is empty
                        // nothing is added, thanks to the prefix rule above.
                        columns.Append(closingM);
                        // deductCond takes an integer key and the company id, and it is used only
                        // when the flag is false.
                        string deductCond = StringTable.ResolveString(144959764) + ValueConverter.Int(hc[StringTable.ResolveString(144959519)]) + StringTable.ResolveString(144152172) + Users.CompanyID + StringTable.ResolveString(144959727);
                        // Three string values go through StrDBSafe. The final company filter
                        // always uses Users.CompanyID.
                        query = StringTable.ResolveString(142719942) + columns.ToString() + StringTable.ResolveString(144959657) + (!ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]) ? deductCond : string.Empty) + StringTable.ResolveString(144963164) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144221772)]) + StringTable.ResolveString(144962915) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143278071)]) + StringTable.ResolveString(144962880) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143278023)]) + StringTable.ResolveString(142977499) + Users.CompanyID + StringTable.ResolveString(143288242);
                        query += StringTable.ResolveString(144962855);
                        // The ordering mirrors the column choice. The grouped layout orders by the
                        // caller's field, twice, and adds one more fragment for the special field
                        // name. The fixed layout uses a fixed ordering.
                        if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                        {
                            query += StringTable.ResolveString(143331505) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144962818) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144962833);
                            if (ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() == StringTable.ResolveString(144882816))
                            {
                                query += StringTable.ResolveString(144963045);
                            }
                        }
                        else
                        {
                            query += StringTable.ResolveString(144963026);
                        }
                        query += StringTable.ResolveString(144962966);
                    }
                    else if (ValueConverter.Str(hc[StringTable.ResolveString(143181338)]) == StringTable.ResolveString(144962676))
                    {
                        query = string.Empty;
                        string prevMonths = string.Empty;
                        string amountExpr = string.Empty;
                        string prevMonth = string.Empty;
                        // The order of this array matters. The first section is the only one
                        // queried against the previous-month list, and the same array is returned
                        // to the caller.
                        string[] sections = new string[] { StringTable.ResolveString(145614748), StringTable.ResolveString(144962631), StringTable.ResolveString(144497855), StringTable.ResolveString(143143315) };
                        // Each month must be at least six characters with year first and month
                        // next. A shorter entry makes Substring throw ArgumentOutOfRangeException,
                        // and that exception is not caught.
                        string[] months = ValueConverter.Str(hc[StringTable.ResolveString(144962646)]).Split(',');
                        StringBuilder columns = new StringBuilder();
                        Dictionary<string, string> monthMap = new Dictionary<string, string>();
                        // For each month this computes the month before it, adds that month to
                        // prevMonths, and records previous-to-original in monthMap.
                        for (int m = 0; m < months.Length; m++)
                        {
                            prevMonth = months[m];
                            string year = months[m].Substring(0, 4);
                            string month = months[m].Substring(4, 2);
                            // January rolls back a year: the previous month is (year - 1) followed
                            // by a fixed resolved suffix.
                            if (ValueConverter.Int(month) == 1)
                            {
                                prevMonth = ValueConverter.Str((ValueConverter.Int(year) - 1) + StringTable.ResolveString(144108803));
                                prevMonths = prevMonths + prevMonth + StringTable.ResolveString(143288297);
                                monthMap[prevMonth] = months[m];
                            }
                            else
                            {
                                // In other months the month number drops by one. "202411" gives
                                // prev "10", length 2, so prevMonth is "202410". "202405" gives
                                // prev "4", length 1, so a resolved string is placed between the
                                // year and the digit.
                                string prev = ValueConverter.Str(ValueConverter.Int(month) - 1);
                                if (prev.Length == 1)
                                {
                                    prevMonth = ValueConverter.Str(year + StringTable.ResolveString(143288186) + prev);
                                }
                                else
                                {
                                    prevMonth = ValueConverter.Str(year + prev);
                                }
                                prevMonths = prevMonths + prevMonth + StringTable.ResolveString(143288297);
                                // The indexer overwrites, so duplicate input months keep one map
                                // entry (the last one wins). prevMonths still gets a repeated
                                // entry for each duplicate.
                                monthMap[prevMonth] = months[m];
                            }
                        }
                        string monthList = string.Empty;
                        for (int sec = 0; sec < sections.Length; sec++)
                        {
                            // The shared StringBuilder is cleared at the top of each section so
                            // column text does not carry over from the previous SELECT.
                            columns.Length = 0;
                            monthList = ValueConverter.Str(hc[StringTable.ResolveString(144962646)]);
                            if (sections[sec] == StringTable.ResolveString(145614748))
                            {
                                // Only the first section swaps in the previous-month list. The
                                // others use the caller's month list unchanged.
                                monthList = prevMonths.Trim(',');
                            }
                            columns.Append(StringTable.ResolveString(144960662));
                            // amountExpr is recomputed for every section from the same inputs, so
                            // it is identical in every section.
                            if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                            {
                                if (ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() == StringTable.ResolveString(144882816))
                                {
                                    amountExpr = StringTable.ResolveString(144960381);
                                }
                                else
                                {
                                    amountExpr = StringTable.ResolveString(143286483) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144962593) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(143327094);
                                }
                                columns.Append(ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144960492) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144960451));
                            }
                            else
                            {
                                columns.Append(StringTable.ResolveString(144960066));
                            }
                            // Each section adds its own amount column. The flag-true variants wrap
                            // amountExpr between section-specific fragments, and the flag-false
                            // variants use fixed text.
                            if (sections[sec] == StringTable.ResolveString(145614748))
                            {
                                if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                                {
                                    columns.Append(StringTable.ResolveString(144960421) + amountExpr + StringTable.ResolveString(144962567));
                                }
                                else
                                {
                                    columns.Append(StringTable.ResolveString(144962748));
                                }
                            }
                            else if (sections[sec] == StringTable.ResolveString(143143315))
                            {
                                if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                                {
                                    columns.Append(StringTable.ResolveString(144960421) + amountExpr + StringTable.ResolveString(144962538));
                                }
                                else
                                {
                                    columns.Append(StringTable.ResolveString(144962147));
                                }
                            }
                            else if (sections[sec] == StringTable.ResolveString(144962631))
                            {
                                if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                                {
                                    columns.Append(StringTable.ResolveString(144962265) + amountExpr + StringTable.ResolveString(144960115));
                                }
                                else
                                {
                                    columns.Append(StringTable.ResolveString(144961822));
                                }
                            }
                            else if (sections[sec] == StringTable.ResolveString(144497855))
                            {
                                if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                                {
                                    columns.Append(StringTable.ResolveString(144961576) + amountExpr + StringTable.ResolveString(144960115));
                                }
                                else
                                {
                                    columns.Append(StringTable.ResolveString(144965484));
                                }
                            }
                            columns.Append(closingM);
                            string deductCond = string.Empty;
                            // deductCond is built only in the flag-false case. The ternary further
                            // down repeats the same test, so it is empty whenever the flag is
                            // true.
                            if (!ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                            {
                                deductCond = StringTable.ResolveString(144965554) + ValueConverter.Int(hc[StringTable.ResolveString(144959519)]) + StringTable.ResolveString(144152172) + Users.CompanyID + StringTable.ResolveString(144959727);
                            }
                            // Sections after the first are preceded by a resolved connector, so
                            // the SELECTs end up as one statement.
                            if (sec > 0)
                            {
                                query += StringTable.ResolveString(144375754);
                            }
                            // The section name itself is placed in the SELECT, and the month list
                            // passes through IntList before it is concatenated.
                            query += StringTable.ResolveString(143228136) + columns.ToString() + StringTable.ResolveString(143331858) + sections[sec] + StringTable.ResolveString(144965253) + (!ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]) ? deductCond : string.Empty) + StringTable.ResolveString(144964668) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144221772)]) + StringTable.ResolveString(144964449) + IntList(monthList) + StringTable.ResolveString(144964385) + Users.CompanyID + StringTable.ResolveString(143288242);
                            // The first and last sections share one trailing clause. The two
                            // middle sections each add their own, built around amountExpr.
                            if (sections[sec] == StringTable.ResolveString(145614748) || sections[sec] == StringTable.ResolveString(143143315))
                            {
                                if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                                {
                                    query = query + StringTable.ResolveString(144964599) + amountExpr + StringTable.ResolveString(143290113);
                                }
                                else
                                {
                                    query += StringTable.ResolveString(144964497);
                                }
                            }
                            else if (sections[sec] == StringTable.ResolveString(144962631))
                            {
                                query = query + StringTable.ResolveString(144964331) + amountExpr + StringTable.ResolveString(143290360);
                            }
                            else if (sections[sec] == StringTable.ResolveString(144497855))
                            {
                                query = query + StringTable.ResolveString(144963885) + amountExpr + StringTable.ResolveString(143290360);
                            }
                            query += StringTable.ResolveString(144963994);
                            // The ordering clause follows the same rules as the single-layout
                            // path.
                            if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                            {
                                query += StringTable.ResolveString(143331505) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144962818) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144962833);
                                if (ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() == StringTable.ResolveString(144882816))
                                {
                                    query += StringTable.ResolveString(144963045);
                                }
                            }
                            else
                            {
                                query += StringTable.ResolveString(144963026);
                            }
                        }
                        query += StringTable.ResolveString(144962966);
                        // The derived lists are written back into the caller's dictionary: the
                        // trimmed previous-month list, the section names, and the
                        // previous-to-original month map. The caller can use them to match result
                        // rows back to the requested months.
                        hc[StringTable.ResolveString(144963620)] = prevMonths.Trim(',');
                        hc[StringTable.ResolveString(144963644)] = sections;
                        hc[StringTable.ResolveString(144963598)] = monthMap;
                    }
                    else if (ValueConverter.Str(hc[StringTable.ResolveString(143181338)]) == StringTable.ResolveString(144963608))
                    {
                        string amountExpr = string.Empty;
                        if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                        {
                            if (ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() == StringTable.ResolveString(144882816))
                            {
                                amountExpr = StringTable.ResolveString(144960381);
                            }
                            else
                            {
                                amountExpr = StringTable.ResolveString(143286483) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144963828) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(143327094);
                            }
                            // The flag-true query groups by the caller's lowercased field and
                            // filters by IntList of the months and by the company.
                            query = StringTable.ResolveString(144963785) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144960492) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144963744) + amountExpr + StringTable.ResolveString(144951045) + IntList(ValueConverter.Str(hc[StringTable.ResolveString(144962646)])) + StringTable.ResolveString(144964385) + Users.CompanyID + StringTable.ResolveString(143288242);
                            query += StringTable.ResolveString(144311335);
                            // This re-checks the flag already known to be true in this block, so
                            // the ordering fragment is always added here.
                            if (ValueConverter.Bool(hc[StringTable.ResolveString(144960355)]))
                            {
                                query += StringTable.ResolveString(143288242) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144962818) + ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() + StringTable.ResolveString(144950592);
                                if (ValueConverter.Str(hc[StringTable.ResolveString(143268369)]).ToLower() == StringTable.ResolveString(144882816))
                                {
                                    query += StringTable.ResolveString(144950615);
                                }
                            }
                        }
                        else
                        {
                            // The flag-false query filters on an integer key and the normalised
                            // month list instead of a field.
                            query = StringTable.ResolveString(144950541) + ValueConverter.Int(hc[StringTable.ResolveString(144959519)]) + StringTable.ResolveString(144950086) + IntList(ValueConverter.Str(hc[StringTable.ResolveString(144962646)])) + StringTable.ResolveString(144964385) + Users.CompanyID + StringTable.ResolveString(143288242);
                            query += StringTable.ResolveString(144950257);
                        }
                        query += StringTable.ResolveString(144950153);
                        query += StringTable.ResolveString(144962966);
                    }
                    else if (ValueConverter.Str(hc[StringTable.ResolveString(143181338)]) == StringTable.ResolveString(144949824))
                    {
                        // Detail layout. It uses both cleaned lists directly, four StrDBSafe
                        // values and the company id. An optional list, trimmed of commas, is added
                        // behind a separator only when it is not blank.
                        query = StringTable.ResolveString(144949846) + closingM + StringTable.ResolveString(143288242) + tmpM + StringTable.ResolveString(144949976) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144221772)]) + StringTable.ResolveString(145292059) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(144962915) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143278071)]) + StringTable.ResolveString(144962880) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143278023)]) + StringTable.ResolveString(142977499) + Users.CompanyID + StringTable.ResolveString(144949486) + (!ValueConverter.IsBlank(hc[StringTable.ResolveString(144949398)]) ? StringTable.ResolveString(143288297) + ValueConverter.Str(hc[StringTable.ResolveString(144949398)]).Trim(',') : string.Empty) + StringTable.ResolveString(144953184);
                    }
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144953178))
                {
                    // The pay type is compared in upper case, so the extra fragment is added for
                    // either of two values whatever their casing.
                    string payType = ValueConverter.Str(hc[StringTable.ResolveString(144657581)]);
                    query += StringTable.ResolveString(144953149);
                    if (payType.ToUpper() == StringTable.ResolveString(145309228) || payType.ToUpper() == StringTable.ResolveString(145307122))
                    {
                        query += StringTable.ResolveString(144952950);
                    }
                    // The company id appears twice and two integer keys follow, giving two scoped
                    // parts with one numeric range.
                    query += StringTable.ResolveString(144952874) + Users.CompanyID + StringTable.ResolveString(144952184) + Users.CompanyID + StringTable.ResolveString(144952286) + ValueConverter.Int(hc[StringTable.ResolveString(143261808)]) + StringTable.ResolveString(144952216) + ValueConverter.Int(hc[StringTable.ResolveString(143261760)]) + StringTable.ResolveString(144951882);
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144952022))
                {
                    query = StringTable.ResolveString(144951989);
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144951661))
                {
                    // Two company-scoped statements are concatenated into one query text.
                    query = StringTable.ResolveString(144951678) + Users.CompanyID;
                    query += StringTable.ResolveString(144951713) + Users.CompanyID;
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144951326))
                {
                    // The sub-selector value is reused as data here. It is passed through
                    // StrDBSafe and inserted three times, each time next to Users.CompanyID.
                    query = StringTable.ResolveString(144951528);
                    query += StringTable.ResolveString(144955250);
                    query += StringTable.ResolveString(144955349) + Users.CompanyID + StringTable.ResolveString(144954956) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143181338)]) + StringTable.ResolveString(144954894) + Users.CompanyID + StringTable.ResolveString(144954722) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143181338)]) + StringTable.ResolveString(143153443);
                    query += StringTable.ResolveString(144954718) + Users.CompanyID + StringTable.ResolveString(144954873) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143181338)]) + StringTable.ResolveString(143260871);
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954834))
                {
                    // The integer key goes through ValueConverter.Int before the company filter is
                    // appended.
                    query = StringTable.ResolveString(144954805) + ValueConverter.Int(hc[StringTable.ResolveString(144954479)]) + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954495))
                {
                    // The status comparison is case-insensitive through ToUpper. Either matching
                    // status uses one integer key, and any other status uses two integers joined
                    // by a resolved separator.
                    string status = ValueConverter.Str(hc[StringTable.ResolveString(144954440)]);
                    if (status.ToUpper() == StringTable.ResolveString(145345650) || status.ToUpper() == StringTable.ResolveString(145345938))
                    {
                        query = StringTable.ResolveString(144954450) + Users.LoginEmployeeId + StringTable.ResolveString(144535401) + ValueConverter.Int(hc[StringTable.ResolveString(143282541)]);
                    }
                    else
                    {
                        query = StringTable.ResolveString(144954450) + Users.LoginEmployeeId + StringTable.ResolveString(144954399) + ValueConverter.Int(hc[StringTable.ResolveString(143004472)]) + StringTable.ResolveString(143286483) + ValueConverter.Int(hc[StringTable.ResolveString(143004426)]);
                    }
                }
                else if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954621))
                {
                    // Repeats only the opening text of the preliminary lookup from the report
                    // branch, without its second half or the optional filter.
                    query = StringTable.ResolveString(144961199) + Users.CompanyID + StringTable.ResolveString(144960802);
                }
                // Every branch ends here. An unmatched selector leaves query empty, and the empty
                // string is still passed to ExecuteDataTable.
                return msda.ExecuteDataTable(query, out err);
            }
            else
                return null;
        }

        /// <summary>
        /// Returns a DataSet. Only one selector value builds a query. Any other value passes an
        /// empty query, and a non-HybridDictionary argument returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object ht, out string err)
        {
            err = string.Empty;
            if (ht is HybridDictionary)
            {
                HybridDictionary hc = (HybridDictionary)ht;
                string query = string.Empty;
                if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144954568))
                {
                    // The first round-trip returns two result sets that are used to decide which
                    // columns the final query selects.
                    query = StringTable.ResolveString(143801677) + Users.CompanyID;
                    query += StringTable.ResolveString(144954541) + Users.CompanyID;

                    DataSet ds = msda.ExecuteDataSet(query, out err);
                    // This assumes the first query produced at least two tables. Tables[0]
                    // supplies candidate names as row values and Tables[1] supplies actual column
                    // names.
                    DataTable dt = ds.Tables[0];
                    DataTable mt = ds.Tables[1];
                    StringBuilder cc = new StringBuilder();
                    // A column is kept when its name equals the value of a given field in any row.
                    // The loop does not stop after a match, so a name found in two rows is
                    // appended twice.
                    for (int c = 0; c < mt.Columns.Count; c++)
                    {
                        for (int r = 0; r < dt.Rows.Count; r++)
                        {
                            if (mt.Columns[c].ColumnName == ValueConverter.Str(dt.Rows[r][StringTable.ResolveString(143282021)]))
                            {
                                cc.Append(StringTable.ResolveString(145319503) + mt.Columns[c].ColumnName + StringTable.ResolveString(144076773) + mt.Columns[c].ColumnName + StringTable.ResolveString(143288297));
                            }
                        }
                    }
                    query = string.Empty;
                    // Trim removes the separator left after the last kept column. If nothing
                    // matched, the column list is empty.
                    query = StringTable.ResolveString(144954220) + cc.ToString().Trim(',');
                    // The same two integer keys and string key are used in both halves of the
                    // statement, so both halves cover the same range.
                    query += StringTable.ResolveString(144954331) + ValueConverter.Int(hc[StringTable.ResolveString(144166637)]);
                    query += StringTable.ResolveString(144953867) + ValueConverter.Int(hc[StringTable.ResolveString(144155137)]);
                    query += StringTable.ResolveString(144954097) + Users.CompanyID;
                    query += StringTable.ResolveString(145319375) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144221772)]) + StringTable.ResolveString(144954035);
                    query += StringTable.ResolveString(144953681) + ValueConverter.Int(hc[StringTable.ResolveString(144166637)]);
                    query += StringTable.ResolveString(144953867) + ValueConverter.Int(hc[StringTable.ResolveString(144155137)]);
                    query += StringTable.ResolveString(144177462) + Users.CompanyID;
                    query += StringTable.ResolveString(145319375) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144221772)]) + StringTable.ResolveString(144953373);
                    // A company-scoped tail is appended, so the final call returns several tables
                    // and the caller must index them by position.
                    query += StringTable.ResolveString(143801677) + Users.CompanyID + StringTable.ResolveString(144953500);
                    query += StringTable.ResolveString(144957259);
                }
                return msda.ExecuteDataSet(query, out err);
            }
            return null;
        }

        /// <summary>
        /// Performs one write, and only for one selector value. Any other selector, or a
        /// non-HybridDictionary argument, returns 0 without running anything.
        /// </summary>
        int IDao.UpdateData(object ht, out string err)
        {
            err = string.Empty;
            string query = string.Empty;
            if (ht is HybridDictionary)
            {
                HybridDictionary hc = (HybridDictionary)ht;
                if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144957233))
                {
                    // Text fields go through StrDBSafe and numeric fields through
                    // ValueConverter.Int. The two comma lists come from the same keys the report
                    // branch of SelectData reads.
                    query = StringTable.ResolveString(144957192) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143181338)]);
                    query += StringTable.ResolveString(144957432) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144961244)]);
                    query += StringTable.ResolveString(144957395) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144957327)]);
                    query += StringTable.ResolveString(144957342) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(144961274)]) + StringTable.ResolveString(143274813);
                    query += StringTable.ResolveString(144957043) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(143311421)]);
                    query += StringTable.ResolveString(144957015) + ValueConverter.StrDBSafe(hc[StringTable.ResolveString(142900748)]);
                    query += StringTable.ResolveString(144956975) + ValueConverter.Int(hc[StringTable.ResolveString(145558474)]);
                    query += StringTable.ResolveString(144956932) + ValueConverter.Int(hc[StringTable.ResolveString(143261808)]);
                    query += StringTable.ResolveString(144957174) + ValueConverter.Int(hc[StringTable.ResolveString(143261760)]);
                    query += StringTable.ResolveString(144858984) + ValueConverter.Int(hc[StringTable.ResolveString(143181333)]);
                    query += StringTable.ResolveString(143290841);
                    // Returns the result of UpdateDB directly, with err set by that call.
                    return msda.UpdateDB(query, out err);
                }
            }

            return 0;
        }
    }
}
