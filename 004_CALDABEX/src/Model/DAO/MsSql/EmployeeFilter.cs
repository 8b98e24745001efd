/*
 * Builds SQL text for employee lists and filter options, scoped to the current company through
 * Users.CompanyID, and runs it through one MSDataTier. Callers pass a HybridDictionary whose
 * l.av-keyed entries choose the branch and supply the filter parts. SelectObject joins the paging,
 * code and location fragments onto a base query and returns either a DataTable or a CSV string.
 * SelectDataSet builds one multi-part query whose parts depend on the Enable*Master switches.
 * GetStringData builds a condition string from filter-panel checkboxes, the grid's filter
 * expression and panel-bar items. Input that is not a HybridDictionary yields null or an empty
 * string.
 */
using System;
using System.Linq;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using EasyPay.Model;
using System.Data;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Collections;

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for EmployeeFilter
    /// </summary>
    public class EmployeeFilter : BaseDao, IDao

    {
        /// <summary>
        /// One data tier per instance serves every query in this class.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public EmployeeFilter()
        {
        }
        /// <summary>
        /// Company ID is concatenated in three times; pageSize and then pageIndex are spliced
        /// between fixed pieces as plain text.
        /// </summary>
        private string GetSpPaging(int pageIndex, int pageSize)
        {
            return l.av(255520109) + QueryConstants.sqlPlus + l.av(255520122) + EasyPay.Users.CompanyID + l.av(255520527) + pageSize +
                l.av(255520580) + pageIndex + l.av(255520614) + EasyPay.Users.CompanyID + l.av(255518937) +
                EasyPay.Users.CompanyID + QueryConstants.condPlus;
        }
        private string GetCodeFilter(System.Collections.Specialized.HybridDictionary _select)
        {

            string query = string.Empty;
            // When the code entry's string form is empty the result is an empty string; otherwise
            // a fixed prefix is followed by the raw entry.
            if (Conversion.C.Str(_select[l.av(255518750)]).Length > 0)
            {
                query = query + l.av(255518762) + Conversion.C.Str(_select[l.av(255518750)]);
            }
            return query;
        }
        private string GetLocationFilter(System.Collections.Specialized.HybridDictionary _select)
        {

            string query = string.Empty;
            if (Conversion.C.Str(_select[l.av(255518758)]).Length > 0)
            {
                string x = Conversion.C.Str(_select[l.av(255518758)]);
                // When the marker is present, every '^' is turned into a single quote before the
                // value is appended.
                if (x.Contains(l.av(255518769)))
                {
                    x = x.Replace('^', '\'');
                }
                query = query + l.av(255518762) + x;
            }
            // The second entry is wrapped in fixed pieces and appended unless it equals the
            // sentinel value.
            if (Conversion.C.Str(_select[l.av(255518793)]) != l.av(255518808))
            {
                query = query + l.av(255518803) + Conversion.C.Str(_select[l.av(255518793)]) + l.av(255518845);
            }
            return query;
        }
        #region IDao Members
        object IDao.SelectObject(object o, out string result)
        {
            result = string.Empty;
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary _select = (System.Collections.Specialized.HybridDictionary)o;
                
                string query = string.Empty;
                string loc = GetLocationFilter(_select);
                string cd = GetCodeFilter(_select);
                string filter = string.Empty;
                string dt;
                // Paging and filters are added only when this entry differs from the sentinel;
                // otherwise filter stays empty and the base query runs without them.
                if (Conversion.C.Str(_select[l.av(255519132)]) != l.av(255519127))
                {
                    filter = filter + GetSpPaging(Conversion.C.Int(_select[l.av(255519151)]), Conversion.C.Int(_select[l.av(255519163)]));                    
                    // Order: paging, code filter, connector, location filter, then one more entry
                    // wrapped in fixed text.
                    filter = filter + cd + l.av(255495332) + loc + l.av(255519179) + Conversion.C.Str(_select[l.av(255519214)]) + l.av(255519230);
                    
                }
                if (Conversion.C.Str(_select[l.av(255495988)]) == l.av(255518996))
                {
                    if (Conversion.C.Str(_select[l.av(255519033)]) == l.av(255519030))
                    {
                        query = l.av(255519064);
                        query += filter;
                        // The user's sort statement goes last, after every filter fragment.
                        query += EasyPay.Users.QuerySortStatement;
                        return dataTier.ExecuteDataTable(query, out result);
                    }
                    else if (Conversion.C.Str(_select[l.av(255519033)]) == l.av(255519289))
                    {
                        // This entry decides both the base query and, below, whether a DataTable
                        // or a CSV string is returned.
                        if (Conversion.C.Str(_select[l.av(255519286)]) == l.av(255519303))
                        {
                            query = l.av(255519319);
                        }
                        else
                        {
                            query = l.av(255519713);
                        }
                        query += filter;
                        if (Conversion.C.Str(_select[l.av(255519286)]) == l.av(255519303))
                        {
                            return dataTier.ExecuteDataTable(query, out result);
                        }
                        else
                        {                            
                            // The finished query is written back into the caller's dictionary, so
                            // the caller can read the exact text that ran.
                            _select[l.av(255519493)] = query;
                            dt = dataTier.GetCsvResult(query, false, false, l.av(255520093), out result);
                            // A blank or whitespace-only CSV result is replaced by the fallback
                            // l.av value, so the caller never gets an empty string here.
                            if (dt.Trim() == string.Empty)
                            {
                                dt = l.av(255520085);
                            }
                            return dt;
                        }
                    }
                }
                else if (Conversion.C.Str(_select[l.av(255495988)]) == l.av(255519508))
                {
                    // In this mode the code-key entry itself is run as the query text.
                    return dataTier.GetCsvResult(Conversion.C.Str(_select[l.av(255518750)]), false, false, l.av(255520093), out result);
                }
            }
            // Any mode that matches no branch ends here with null and an empty result.
            return null;
        }

        System.Data.DataSet IDao.SelectDataSet(object o, out string result)
        {
            result = string.Empty;
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary _select = (System.Collections.Specialized.HybridDictionary)o;
                if (Conversion.C.Str(_select[l.av(255495988)]) == l.av(255519523))
                {
                    // Company ID appears four times in the base text; only the one matching mode
                    // builds any query.
                    string query = l.av(255519561) + EasyPay.Users.CompanyID + l.av(255517826) +
                        EasyPay.Users.CompanyID + l.av(255517949) + EasyPay.Users.CompanyID +
                        l.av(255517789) + EasyPay.Users.CompanyID + l.av(255518154);
                    // Each of the four switches appends either a company-scoped fragment or a
                    // fixed alternative, always in the order unit, category, division, project.
                    if (EasyPay.Users.EnableUnitMaster)
                    {
                        query += l.av(255518187) + EasyPay.Users.CompanyID + l.av(255517998);
                    }
                    else
                    {
                        query += l.av(255518025);
                    }
                    if (EasyPay.Users.EnableEmpCatMaster)
                    {
                        query += l.av(255518052) + EasyPay.Users.CompanyID + l.av(255518427);
                    }
                    else
                    {
                        query += l.av(255518450);
                    }
                    if (EasyPay.Users.EnableDivisionMaster)
                    {
                        query += l.av(255518261) + EasyPay.Users.CompanyID + l.av(255518596);
                    }
                    else
                    {
                        query += l.av(255518626);
                    }
                    if (EasyPay.Users.EnableProjectMaster)
                    {
                        query += l.av(255518677) + EasyPay.Users.CompanyID + l.av(255518497);
                    }
                    else
                    {
                        query += l.av(255518541);
                    }
                    return dataTier.ExecuteDataSet(query, out result);
                    
                }

            }
            // A non-matching mode or input returns null.
            return null;
        }                

        #endregion

        #region IDao Members


        string IDao.GetStringData(object o, out string result)
        {
            result = string.Empty;
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hash = (System.Collections.Specialized.HybridDictionary)o;                
                // Four entries are read: a dictionary of panels, the RadGrid, a bool switch and a
                // RadPanelBar. An entry of the wrong type throws InvalidCastException.
                System.Collections.Specialized.HybridDictionary df = (System.Collections.Specialized.HybridDictionary)hash[l.av(255518591)];
                Telerik.Web.UI.RadGrid gw = (Telerik.Web.UI.RadGrid)hash[l.av(255516809)];
                bool isAddFilters = Conversion.C.Bool(hash[l.av(255516804)]);
                Telerik.Web.UI.RadPanelBar rpb = (Telerik.Web.UI.RadPanelBar)hash[l.av(255516816)];
                string[] values = null;
                string cond = string.Empty;
                string panelItemValues = string.Empty;
                // With the switch off, the panel and grid-filter steps are skipped and only the
                // panel-bar part can contribute.
                if (isAddFilters)
                {
                    foreach (DictionaryEntry item in df)
                    {
                        string key = string.Empty;
                        string val = string.Empty;
                        Panel pn = (Panel)item.Value;
                        // Each panel must hold a DropDownList at Controls[1] and a CheckBoxList at
                        // Controls[3].Controls[1]; any other layout throws.
                        DropDownList ddl = (DropDownList)pn.Controls[1];
                        CheckBoxList clist = (CheckBoxList)pn.Controls[3].Controls[1];
                        key = Conversion.C.Str(item.Key);
                        for (int i = 0; i < clist.Items.Count; i++)
                        {
                            if (clist.Items[i].Selected == true)
                            {
                                val = val + clist.Items[i].Value + l.av(255520093);
                            }
                        }
                        if (val.Length > 0)
                        {
                            // Cutting from the last ',' onward drops the separator left after the
                            // final checked value.
                            val = val.Substring(0, val.LastIndexOf(','));
                        }

                        // The dropdown value picks one of two condition forms, and the second
                        // names the key twice. A panel with nothing checked adds nothing.
                        if (ddl.SelectedValue == l.av(255516847))
                        {
                            if (val.Length > 0)
                            {
                                cond = cond + l.av(255516839) + key + l.av(255516863) + val + l.av(255516875);
                            }
                        }
                        else
                        {
                            if (val.Length > 0)
                            {
                                cond = cond + l.av(255516839) + key + l.av(255516889) + val + l.av(255516905) + key + l.av(255516901);
                            }
                        }
                    }

                    string filter = gw.MasterTableView.FilterExpression;
                    if (filter != string.Empty)
                    {

                        // The grid's filter expression is split on an l.av delimiter into one
                        // expression per filtered column.
                        values = filter.Split(new string[] { l.av(255516683) }, StringSplitOptions.None);



                        String fn = string.Empty;
                        String fop = string.Empty;
                        if (values[0].Length > 0)
                        {
                            for (int i = 0; i < values.Length; i++)
                            {
                                string expr = values[i];
                                string expr2 = expr.TrimStart('(');
                                string expressionnew = string.Empty;
                                // With either marker present, all trailing ')' are trimmed;
                                // otherwise the part is cut at its last ')', which throws
                                // ArgumentOutOfRangeException when there is none.
                                if (expr2.Contains(l.av(255516679)) || expr2.Contains(l.av(255516688)))
                                {
                                    expressionnew = expr2.TrimEnd(')');
                                }
                                else
                                {
                                    expressionnew = expr2.Substring(0, expr2.LastIndexOf(')'));
                                }
                                Regex reg = new Regex(l.av(255516713));
                                var col = reg.Match(expressionnew);
                                // The first regex match is taken as the column name; surrounding
                                // brackets and quotes are stripped next.
                                fn = Conversion.C.Str(col);

                                if (fn.Length > 0)
                                {
                                    String name1 = fn.TrimStart('[', '"');
                                    fn = name1.TrimEnd('"', ']');
                                    // One column name is remapped to a different name before it is
                                    // used in the condition.
                                    if (fn == l.av(255496747))
                                    {
                                        fn = l.av(255516722);
                                    }
                                    Regex regg = new Regex(l.av(255517071));
                                    var coll = regg.Matches(expressionnew.Replace(l.av(255517096), string.Empty));
                                    // The second match of another regex, taken after removing a
                                    // fixed substring, is the operand. With fewer than two matches
                                    // the fallback below is used.
                                    if (coll.Count > 1)
                                    {
                                        fop = Conversion.C.Str(coll[1]);
                                        if (fop.Length > 0)
                                        {
                                            string name2 = fop.TrimStart('(', '"');
                                            fop = name2.TrimEnd('"', ')');
                                        }
                                        
                                    }
                                    else
                                    {
                                        // Fallback: when the expression ends with the marker, the
                                        // operand is the text between the last two markers. For
                                        // example, two adjacent markers at the end leave fop
                                        // empty.
                                        if (expressionnew.EndsWith(l.av(255517113)))
                                        {
                                            fop = expressionnew.Substring(0, expressionnew.LastIndexOf(l.av(255517113)));
                                            if (fop.EndsWith(l.av(255517113)))
                                            {
                                                fop = string.Empty;
                                            }
                                            else
                                            {
                                                fop = fop.Substring(fop.LastIndexOf(l.av(255517113)) + 1);
                                            }
                                        }
                                    }
                                    // Every single quote in the operand is doubled before it goes
                                    // into the condition text.
                                    fop = fop.Replace("'", "''");
                                    // The first matching test wins, so these checks must stay in
                                    // this order. Two branches use no operand, and an expression
                                    // matching no test adds nothing.
                                    if (expressionnew.StartsWith(l.av(255517105)) && expressionnew.Contains(l.av(255517129)))
                                    {
                                        cond = cond + l.av(255495332) + fn + l.av(255517144) + fop + l.av(255517163);
                                    }
                                    else if (!expressionnew.StartsWith(l.av(255517105)) && expressionnew.Contains(l.av(255517129)))
                                    {
                                        cond = cond + l.av(255495332) + fn + l.av(255517177) + fop + l.av(255517163);
                                    }
                                    else if (expressionnew.Contains(l.av(255516936)))
                                    {
                                        cond = cond + l.av(255495332) + fn + l.av(255516953) + fop + l.av(255517163);
                                    }
                                    else if (expressionnew.Contains(l.av(255516951)))
                                    {
                                        cond = cond + l.av(255495332) + fn + l.av(255517177) + fop + l.av(255516966);
                                    }
                                    else if (expressionnew.Contains(l.av(255516979)))
                                    {
                                        cond = cond + l.av(255495332) + fn + l.av(255516993);
                                    }
                                    else if (expressionnew.Contains(l.av(255517013)))
                                    {
                                        cond = cond + l.av(255495332) + fn + l.av(255517027);
                                    }
                                    else if (expressionnew.Contains(l.av(255517323)))
                                    {
                                        cond = cond + l.av(255495332) + fn + l.av(255517315) + fop + l.av(255516966);
                                    }
                                    else if (expressionnew.Contains(l.av(255517342)))
                                    {
                                        cond = cond + l.av(255495332) + fn + l.av(255517335) + fop + l.av(255516966);
                                    }
                                }
                            }
                        }
                    }
                }
                if (rpb != null)
                {
                    // Every panel-bar item value is included, whether or not it is selected, and
                    // the connector depends on the isAddFilters switch.
                    for (int i = 0; i < rpb.Items.Count; i++)
                    {
                        panelItemValues = panelItemValues + rpb.Items[i].Value + l.av(255520093);
                    }
                    if (isAddFilters)
                    {
                        cond = cond + l.av(255517347) + panelItemValues.TrimEnd(',')
                            + l.av(255517376);
                    }
                    else
                    {
                        cond = cond + l.av(255517401) + panelItemValues.TrimEnd(',')
                            + l.av(255517376);
                    }
                    
                }
                cond = cond.Trim();
                // A trailing connector is removed by cutting at its last occurrence. The result is
                // then wrapped in l.av(255495332) on both sides and trimmed.
                if (cond.EndsWith(l.av(255517410)))
                {
                    cond = cond.Substring(0, cond.LastIndexOf(l.av(255517410)));
                }
                return (l.av(255495332) + cond + l.av(255495332)).Trim();
            }
            return string.Empty;
        }

        #endregion
    }
}
