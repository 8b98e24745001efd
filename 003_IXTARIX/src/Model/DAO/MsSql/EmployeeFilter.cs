/*
 * Builds SQL text for an employee filtering screen from a HybridDictionary of request values, runs
 * it through an MSDataTier helper, or assembles a filter condition string from web controls.
 * SelectObject puts GetFilter's join text together with the "whereClause", "filters" and
 * "resignedEmp" entries. It then returns a DataTable, CSV text or null, depending on
 * "postBackType", "returnType" and "pageSize". SelectDataSet returns a union of category rows for
 * four parameter criteria, plus unit, category, division and project rows only where the matching
 * EasyPay.Users switch is on. GetStringData turns checkbox panels, the RadGrid's filter expression
 * and a criteria panel bar into one condition string wrapped in Constants.SingleQuote.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using EasyPay.Model.DAO.MsSql;
using EasyPay.Model.DAO;
using EasyPay.Model;
using QueryConstants = EasyPay.Model.DAO.MsSql.QueryConstants;
using System.Text.RegularExpressions;
using Telerik.Web.UI;

namespace IXTARIX.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao methods are implemented explicitly, so SelectObject, SelectDataSet and
    /// GetStringData can be called only through an IDao reference.
    /// </summary>
    public class EmployeeFilter:BaseDao,IDao
    {
        /// <summary>
        /// One helper instance per EmployeeFilter runs every query this class issues.
        /// </summary>
        DAL.MSDataTier sqlHelper = new DAL.MSDataTier();

        public EmployeeFilter()
        {
        }

        /// <summary>
        /// Returns the text that follows SELECT: two employee columns from the employee master,
        /// joined through QueryConstants.sqlPlus to the category master filtered by session
        /// company, criteriaID and paramID. Left outer joins to the division and unit masters are
        /// scoped to the session company, and the text ends with QueryConstants.condPlus so the
        /// caller can append more conditions.
        /// </summary>
        private string GetFilter(int paramID, int criteriaID )
        {
            return "a.T0200_emp_no, a.T0200_CO_ID FROM dbo.T0200_EMP_MASTER a " + QueryConstants.sqlPlus +
                    "dbo.T0040_CAT_MASTER b on a.T0200_cat_id = b.t0040_cat_id and b.T0040_co_id = " +
                    EasyPay.Users.CompanyID +" and b.t0040_criteria_id = " + criteriaID + " and b.t0040_param_id = " + paramID + " left outer join " +
                    "dbo.T0040_DIVISION_MASTER c on a.t0200_division_id = c.t0040_division_id and c.T0040_co_id = " +
                    EasyPay.Users.CompanyID + "left outer join dbo.T0040_UNIT_MASTER d on a.t0200_unit_id = d.t0040_unit_id and d.T0040_co_id = "+
                    EasyPay.Users.CompanyID + QueryConstants.condPlus;
        }

        /// <summary>
        /// Yields " AND " followed by the raw "whereClause" entry, or an empty string when that
        /// entry converts to empty.
        /// </summary>
        private string AddParameterFilters(HybridDictionary XMLObjects)
        {
            string sqlCriteria = string.Empty;
            if (Conversion.C.Str(XMLObjects["whereClause"]).Length > 0)
                sqlCriteria += " AND " + Conversion.C.Str(XMLObjects["whereClause"]);
            return sqlCriteria;
        }

        /// <summary>
        /// Collects the "filters" and "resignedEmp" entries as AND-prefixed conditions, in that
        /// order.
        /// </summary>
        private string AddFilters(HybridDictionary XMLObjects)
        {
            string sqlCriteria = string.Empty;

            if (Conversion.C.Str(XMLObjects["filters"]).Length > 0)
            {
                string filters = Conversion.C.Str(XMLObjects["filters"]);

                // Carets become single quotes only when the filter text contains four consecutive
                // single quotes; otherwise any caret is kept as typed.
                if (filters.Contains("''''"))
                {
                    filters = filters.Replace('^', '\'');
                }
                sqlCriteria += " AND " + Conversion.C.Str(filters);
            }

            // Any value other than "$$False$$" is inserted as it stands, so "1" gives " AND resign
            // = 1".
            if (Conversion.C.Str(XMLObjects["resignedEmp"]) != "$$False$$")
            {
                sqlCriteria += " AND resign = " + Conversion.C.Str(XMLObjects["resignedEmp"]) + string.Empty;
            }

            return sqlCriteria;
        }

        /// <summary>
        /// Both condition strings are built before any branching, whatever the postBackType, and
        /// the result type depends on postBackType and returnType.
        /// </summary>
        object IDao.SelectObject(object obj, out string msg)
        {
            msg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary XMLObjects = (HybridDictionary)obj;
                string sqlStr = string.Empty;
                string sqlCriteria = AddFilters(XMLObjects);
                string sqlParamFilter = AddParameterFilters(XMLObjects);
                string selectColumns = string.Empty;

                // When requestType equals Constants.RRFormula, selectColumns stays empty and no
                // join or company condition is built.
                if (Conversion.C.Str(XMLObjects["requestType"]) != Constants.RRFormula)
                {
                    selectColumns += GetFilter(Conversion.C.Int(XMLObjects["paramID1"]), Conversion.C.Int(XMLObjects["criteriaID"]));
                    // The whereClause condition comes first, then the filters, all placed between
                    // GetFilter's trailing text and the WHERE on the request's companyID.
                    selectColumns = selectColumns + sqlParamFilter + " " + sqlCriteria + " WHERE a.T0200_CO_ID = " +
                                    Conversion.C.Str(XMLObjects["companyID"]) + " ";
                }

                if (Conversion.C.Str(XMLObjects["postBackType"]) == Constants.Message)
                {
                    if (Conversion.C.Str(XMLObjects["returnType"]) == Constants.ReturnDataTable)
                    {
                        sqlStr = "SELECT " + selectColumns;
                        // The session's sort statement is appended only on the DataTable path; the
                        // CSV path below does not add it.
                        sqlStr += EasyPay.Users.QuerySortStatement;
                        return sqlHelper.ExecuteDataTable(sqlStr, out msg);
                    }
                    else if (Conversion.C.Str(XMLObjects["returnType"]) ==  Constants.ReturnCSV)
                    {
                        // A pageSize of "-1" means no row cap and an early DataTable return. Any
                        // other value, including a missing one, caps the query at 100 rows and
                        // yields CSV text.
                        if (Conversion.C.Str(XMLObjects["pageSize"]) == "-1")
                        {
                            sqlStr = "SELECT ";
                        }
                        else
                        {
                            sqlStr = "SELECT TOP(100) ";
                        }
                        sqlStr += selectColumns;
                        if (Conversion.C.Str(XMLObjects["pageSize"]) == "-1")
                        {
                            return sqlHelper.ExecuteDataTable(sqlStr, out msg);
                        }
                        // The capped query text is written back into the caller's dictionary
                        // before it runs.
                        XMLObjects["query"] = sqlStr;
                        string dataResult = sqlHelper.GetCsvResult(sqlStr, false, false, ",", out msg);
                        // An empty or whitespace-only CSV result is replaced by the "$$INFO1339$$"
                        // token, so callers never get blank text on this path.
                        if (dataResult.Trim() == string.Empty)
                            dataResult = "$$INFO1339$$";
                        return dataResult;
                    }
                }
                else if (Conversion.C.Str(XMLObjects["postBackType"])== Constants.SelectedIndexChanged)
                {
                    // Here "whereClause" is run as a complete SQL statement, not as a condition,
                    // and its CSV output is returned unchanged.
                    return sqlHelper.GetCsvResult(Conversion.C.Str(XMLObjects["whereClause"]), false, false, ",", out msg);
                }

            }
            // Reached for a non-dictionary argument, an unmatched postBackType, or a Message
            // postback whose returnType is neither DataTable nor CSV.
            return null;
        }

        /// <summary>
        /// Only the LoadMessageDataSet postback builds a query; every other case returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string msg)
        {
            msg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary XMLObjects = (HybridDictionary)obj;
                if (Conversion.C.Str(XMLObjects["postBackType"]) == Constants.LoadMessageDataSet)
                {
                    // Four SELECTs on the category master, one per UsrParam1–UsrParam4 criteria
                    // id, are combined with UNION, which also removes duplicate rows.
                    string empFilter = "SELECT t0040_cat_desc, t0040_cat_id, T0040_co_id, t0040_criteria_id FROM T0040_CAT_MASTER WHERE T0040_co_id = " + 
                                    EasyPay.Users.CompanyID + " AND t0040_criteria_id = " + ((int)Common.E_FormUsers.UsrParam1).ToString() +
                                    " UNION SELECT t0040_cat_desc, t0040_cat_id, T0040_co_id, t0040_criteria_id FROM T0040_CAT_MASTER WHERE T0040_co_id = " + 
                                    EasyPay.Users.CompanyID + " AND t0040_criteria_id = " + ((int)Common.E_FormUsers.UsrParam2).ToString() +
                                   " UNION SELECT t0040_cat_desc, t0040_cat_id, T0040_co_id, t0040_criteria_id FROM T0040_CAT_MASTER WHERE T0040_co_id = " + 
                                    EasyPay.Users.CompanyID + " AND t0040_criteria_id = " + ((int)Common.E_FormUsers.UsrParam3).ToString() +
                                    " UNION SELECT t0040_cat_desc, t0040_cat_id, T0040_co_id, t0040_criteria_id FROM T0040_CAT_MASTER WHERE T0040_co_id = " + 
                                    EasyPay.Users.CompanyID + " AND t0040_criteria_id = " + ((int)Common.E_FormUsers.UsrParam4).ToString();
                    // When a master is enabled, its rows are renamed into the category column
                    // layout, with the UsrUnit id as a literal criteria id. When disabled, a
                    // SELECT with WHERE 1=2 is appended instead, which adds no rows.
                    if (EasyPay.Users.EnableUnitMaster)
                        empFilter = empFilter + " UNION SELECT UNIT_NAME as T0040_cat_desc, t0040_unit_id as T0040_cat_id, T0040_co_id, " +
                            ((int)Common.E_FormUsers.UsrUnit).ToString() + 
                                    " as T0040_criteria_id FROM T0040_UNIT_MASTER  WHERE T0040_co_id = " + EasyPay.Users.CompanyID +  "";
                    else
                        empFilter += " UNION SELECT 'UNIT' As T0040_cat_desc, -1 As T0040_cat_id, NULL As T0040_co_id, NULL AS T0040_criteria_id WHERE 1=2";

                    // Same enabled or empty-branch rule as the unit block; enabled rows reuse the
                    // category master but carry UsrCategory as their criteria id.
                    if (EasyPay.Users.EnableEmpCatMaster)
                        empFilter = empFilter + " UNION SELECT t0040_cat_desc, t0040_cat_id, T0040_co_id, "+
                            ((int)Common.E_FormUsers.UsrCategory).ToString() +
                                    " As T0040_criteria_id FROM T0040_CAT_MASTER  WHERE T0040_co_id = " + 
                                    EasyPay.Users.CompanyID + "";
                    else
                        empFilter += " UNION SELECT 'CATEGORY' As T0040_cat_desc, -1 As T0040_cat_id, NULL As T0040_co_id, NULL AS T0040_criteria_id WHERE 1=2";

                    // Division rows are mapped into the shared column layout under the UsrDivision
                    // criteria id, or replaced by an empty branch when disabled.
                    if (EasyPay.Users.EnableDivisionMaster)
                        empFilter = empFilter + " UNION SELECT DIVISION_NAME as T0040_cat_desc, t0040_division_id As T0040_cat_id, T0040_co_id, " + 
                            ((int)Common.E_FormUsers.UsrDivision).ToString() +
                                    " As T0040_criteria_id FROM T0040_DIVISION_MASTER WHERE T0040_co_id = " + 
                                    EasyPay.Users.CompanyID + "";
                    else
                        empFilter += " UNION SELECT 'DIVISION' As T0040_cat_desc, -1 As T0040_cat_id, NULL As T0040_co_id, NULL AS T0040_criteria_id WHERE 1=2";

                    // Project rows follow the same pattern under UsrProject. This is the last
                    // UNION branch before the whole text runs as one DataSet query.
                    if (EasyPay.Users.EnableProjectMaster)
                        empFilter = empFilter + " UNION SELECT PROJECT_NAME as T0040_cat_desc, t0040_project_id as T0040_cat_id, T0040_co_id, " + 
                            ((int)Common.E_FormUsers.UsrProject).ToString() +
                                    " as T0040_criteria_id FROM T0040_PROJECT_MASTER WHERE T0040_co_id = " + 
                                    EasyPay.Users.CompanyID + "";
                    else
                        empFilter += " UNION SELECT 'PROJECT' As T0040_cat_desc, -1 As T0040_cat_id, NULL As T0040_co_id, NULL AS T0040_criteria_id WHERE 1=2";
                    return sqlHelper.ExecuteDataSet(empFilter, out msg);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a condition string built from controls passed in the dictionary, or an empty
        /// string when the argument is not a HybridDictionary.
        /// </summary>
        string IDao.GetStringData(object obj, out string msg)
        {
            msg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary XMLObjects = (HybridDictionary)obj;
                // Maps column names to Panel controls; it is read only when "bAddFilters" is true.
                HybridDictionary paramFilter = (HybridDictionary)XMLObjects["RadPanelBars"];
                RadGrid RadGrid = (RadGrid)XMLObjects["RadGrid"];
                // "bAddFilters" gates both the panel checkboxes and the grid filter parsing, and
                // later decides how the criteria list is prefixed.
                bool isAddFilters = Conversion.C.Bool(XMLObjects["bAddFilters"]);
                Telerik.Web.UI.RadPanelBar RadBarCriteria = (Telerik.Web.UI.RadPanelBar)XMLObjects["radTree"];

                string[] rightFilterExps = null;
                string leftFilterExps = string.Empty;
                string checkedCriteria = string.Empty;

                if (isAddFilters)
                {
                    string columnName = string.Empty;
                    string strCategory = string.Empty;

                    foreach (DictionaryEntry pair in paramFilter)
                    {
                        //Get the Prefix Name of Control
                        columnName = string.Empty;
                        strCategory = string.Empty;
                        // Each panel must hold a DropDownList at Controls[1] and a CheckBoxList
                        // inside Controls[3] at position 1; any other layout makes the cast or
                        // index fail.
                        Panel panel = (Panel)pair.Value;
                        //Get the ddl
                        DropDownList ddl = (DropDownList)panel.Controls[1];
                        //Get the CheckBoxList
                        CheckBoxList chklist = (CheckBoxList)panel.Controls[3].Controls[1];

                        columnName = Conversion.C.Str(pair.Key);

                        // Selected checkbox values are joined with commas, and the trailing comma
                        // is removed below, so values 3 and 7 give "3,7".
                        for (int y = 0; y < chklist.Items.Count; y++)
                        {
                            if (chklist.Items[y].Selected)
                            {
                                strCategory = strCategory + chklist.Items[y].Value + ",";
                            }
                        }

                        // With nothing checked, strCategory stays empty and neither branch adds a
                        // condition for this column.
                        if (strCategory.Length > 0)
                            strCategory = strCategory.Substring(0, strCategory.LastIndexOf(','));

                        // The ExclusiveTo choice adds a NotIn list. Any other choice adds an
                        // OrJoin list that also accepts the column value 'A'.
                        if (ddl.SelectedValue == Constants.ExclusiveTo)
                        {
                            if (strCategory.Length > 0)
                            {
                                leftFilterExps = leftFilterExps + Constants.AndJoin + columnName + Constants.NotIn + strCategory + Constants.BracketClose;
                            }
                        }
                        else
                        {
                            if (strCategory.Length > 0)
                            {
                                leftFilterExps = leftFilterExps + Constants.AndJoin + columnName + Constants.OrJoin + strCategory + Constants.OrJoin +
                                    columnName + "='A'" + Constants.BracketClose;
                            }
                        }
                    }


                    // The grid's filter expression is split on Constants.BracketClose, and each
                    // piece is treated as one column condition.
                    string filterExp = RadGrid.MasterTableView.FilterExpression;
                    rightFilterExps = filterExp.Split(new string[] { Constants.BracketClose }, StringSplitOptions.None);

                    string columnName1 = string.Empty;
                    string columnValue = string.Empty;

                    // An empty filter expression splits into a single empty piece, so this check
                    // skips grid parsing entirely.
                    if (rightFilterExps[0].Length > 0)
                    {
                        for (int childCtr = 0; childCtr < rightFilterExps.Length; childCtr++)
                        {
                            string item = rightFilterExps[childCtr];
                            // Leading '(' characters are removed. Pieces with " AND " or " or "
                            // lose only trailing ')' characters; others are cut at their last ')'.
                            string fil = item.TrimStart(new char[] { '(' });
                            string filt = string.Empty;
                            if (fil.Contains(" AND ") || fil.Contains(" or "))
                            {
                                filt = fil.TrimEnd(new char[] { ')' });
                            }
                            else
                            {
                                filt = fil.Substring(0, fil.LastIndexOf(')'));
                            }
                            // The first [ ... ] token is the column name; brackets and double
                            // quotes are stripped from it, and CAT_BOTH_ID is mapped to CAT_ID.
                            Regex reg = new Regex(@"\[[^]]*\]");

                            Match _Firstmatch = reg.Match(filt);
                            columnName1 = Conversion.C.Str(_Firstmatch);

                            //Get inside Regular Expression
                            if (columnName1.Length > 0)
                            {

                                columnName1 = columnName1.TrimStart(new char[] { '[', '"' }).TrimEnd(new char[] { '"', ']' });
                                if (columnName1 == @"CAT_BOTH_ID")
                                {
                                    columnName1 = "CAT_ID";
                                }


                                // After every ''A'' is removed, the second double-quoted segment
                                // is taken as the value, so text holding "NAME" then "Smith"
                                // yields Smith. Single quotes in it are doubled.
                                Regex rx = new Regex(@"\""(.*?)\""");
                                MatchCollection matches = rx.Matches(filt.Replace("''A''", string.Empty));
                                if (matches.Count > 1)
                                {
                                    columnValue = Conversion.C.Str(matches[1]);
                                    if (columnValue.Length > 0)
                                    {
                                        columnValue = columnValue.TrimStart(new char[] { '(', '"' }).TrimEnd(new char[] { '"', ')' });
                                        columnValue = columnValue.Replace("'", "''");
                                    }
                                }
                                else
                                {
                                    // Without two quoted segments, the value is the text between
                                    // the last two Constants.SingleQuote marks. Two adjacent marks
                                    // give an empty value. columnValue is declared outside the
                                    // loop, so if neither path sets it, the previous piece's value
                                    // carries over.
                                    if (filt.EndsWith(Constants.SingleQuote))
                                    {
                                        columnValue = filt.Substring(0, filt.LastIndexOf(Constants.SingleQuote));
                                        if (columnValue.EndsWith(Constants.SingleQuote))
                                        {
                                            columnValue = string.Empty;
                                        }
                                        else
                                        {
                                            columnValue = columnValue.Substring(columnValue.LastIndexOf(Constants.SingleQuote) + 1);
                                            columnValue = columnValue.Replace("'", "''");
                                        }

                                    }
                                }
                                // Checks run in this order and only the first match adds a
                                // condition, so a piece matching several operator constants uses
                                // the earliest one. A piece matching none adds nothing.
                                if (filt.StartsWith(Constants.NotContains) && filt.Contains(Constants.JoinTwo))
                                {
                                    leftFilterExps = leftFilterExps + Constants.AndJoin + columnName1 + Constants.NotLikeFirst +
                                        columnValue + Constants.ExcludeLastBracket;

                                }
                                else if (!filt.StartsWith(Constants.NotContains) && filt.Contains(Constants.JoinTwo))
                                {
                                    leftFilterExps = leftFilterExps + Constants.AndJoin + columnName1 + Constants.LikeFirst +
                                                            columnValue + Constants.ExcludeLastBracket;
                                }
                                else if (filt.Contains(Constants.SpecialJoin))
                                {
                                    leftFilterExps = leftFilterExps + Constants.AndJoin + columnName1 + Constants.InnerJoin +
                                                            columnValue + Constants.ExcludeLastBracket;
                                }
                                else if (filt.Contains(Constants.StartsWith))
                                {
                                    leftFilterExps = leftFilterExps + Constants.AndJoin + columnName1 + Constants.LikeFirst +
                                                             columnValue + Constants.EndSingleQuote;

                                }
                                else if (filt.Contains(Constants.EndsWith))
                                {
                                    // An EndsWith filter becomes LIKE '%value'; for example Smith
                                    // gives LIKE '%Smith'.
                                    leftFilterExps = leftFilterExps + Constants.AndJoin + columnName1 + " LIKE '%" +
                                                             columnValue + "'";

                                }
                                else if (filt.Contains(Constants.ContainsFilter))
                                {
                                    // A Contains filter wraps the value in % on both sides, so
                                    // Smith gives LIKE '%Smith%'.
                                    leftFilterExps = leftFilterExps + Constants.AndJoin + columnName1 + " LIKE '%" +
                                                             columnValue + "%'";

                                }
                                else if (filt.Contains(Constants.NotEqualTo))
                                {
                                    // NotEqualTo is checked before EqualTo, so a piece containing
                                    // both constants is treated as not-equal.
                                    leftFilterExps = leftFilterExps + Constants.AndJoin + columnName1 + Constants.NotEqualToSign +
                                                            columnValue + Constants.EndSingleQuote;

                                }
                                else if (filt.Contains(Constants.EqualTo))
                                {
                                    leftFilterExps = leftFilterExps + Constants.AndJoin + columnName1 + Constants.EqualToSign +
                                                                columnValue + Constants.EndSingleQuote;

                                }
                            }
                        }
                    }
                }

                // Every item of the criteria panel bar is included, whether or not it is selected,
                // as one comma-joined list.
                if (RadBarCriteria != null)
                {
                    for (int y = 0; y < RadBarCriteria.Items.Count; y++)
                    {
                        checkedCriteria = checkedCriteria + RadBarCriteria.Items[y].Value + ",";
                    }

                    // With bAddFilters the list is joined by AndJoin after the earlier conditions.
                    // Without it, the string starts with Constants.WhereClause, because no panel
                    // or grid conditions were added.
                    if (isAddFilters)
                        leftFilterExps = leftFilterExps + Constants.AndJoin + Constants.Criteria + checkedCriteria.TrimEnd(new char[] { ',' }) + Constants.InSortClose;
                    else
                        leftFilterExps = leftFilterExps + Constants.WhereClause + Constants.Criteria + checkedCriteria.TrimEnd(new char[] { ',' }) + Constants.InSortClose;
                }
                leftFilterExps = leftFilterExps.Trim();

                // Whitespace is trimmed first, then a trailing AndJoin is dropped from its last
                // occurrence onward.
                if (leftFilterExps.EndsWith(Constants.AndJoin))
                    leftFilterExps = leftFilterExps.Substring(0, leftFilterExps.LastIndexOf(Constants.AndJoin));

                // The finished expression is wrapped in Constants.SingleQuote on both sides, so
                // even an empty expression returns two marks.
                return (Constants.SingleQuote + leftFilterExps + Constants.SingleQuote).Trim();
            }
            return string.Empty;
        }
    }
}
