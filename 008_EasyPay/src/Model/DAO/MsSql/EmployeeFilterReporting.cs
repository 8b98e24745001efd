/*
 * Builds SQL text for employee filter and ranking reports from a HybridDictionary of parameters
 * and runs it through one MSDataTier instance, or assembles a condition string from web controls.
 * SelectObject branches on the "Tipe" and "tpe" keys: the filter path returns ExecuteDataTable's
 * result, while the ranking path and Tipe "6" return GetCsvResult's comma-separated output.
 * SelectDataSet runs one fixed query, with Users.CompanyID after every fragment, for
 * "Emp_Ranking". GetStringData combines checkbox selections, the grid's filter expression and a
 * list box of employee IDs into one string. Each method returns null or an empty string, with e
 * empty, when its argument is not a HybridDictionary.
 */
using System;
using System.Web;
using System.Data;
using EasyPay;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using Telerik.Web.UI;
using CrystalDecisions.CrystalReports.Engine;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace EasyPay.Model.DAO.MsSql
{
    public class EmployeeFilterReporting : BaseDao, IDao
    {
        /// <summary>
        /// Shared by all three IDao methods; every query built here runs through this per-instance
        /// data tier, and the error text it sets comes back through each method's out parameter.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #region Constructor
        public EmployeeFilterReporting()
        {
        }
        #endregion
        #region IDao Members
        /// <summary>
        /// Returns null when c is not a HybridDictionary, when Tipe is neither "7" nor "6", or when
        /// Tipe is "7" and tpe is neither "Filter" nor "Ranking"; otherwise returns whatever the
        /// data tier call produces.
        /// </summary>
        object IDao.SelectObject(object c, out string e)
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)c;
                string qry = string.Empty;
                // Source name derived from the user's company group, e.g. group 3 gives
                // EMPLOYEE_GROUP3_EMPLOYEE_ID; it replaces VIEW_EMPLOYEE plus CompanyID whenever
                // isUserDivision is true.
                string userEmpIDField = "EMPLOYEE_GROUP" + Users.CompanyGroup + "_EMPLOYEE_ID";
                if (ValueConverter.Str(param["Tipe"]) == "7")
                {
                    if (ValueConverter.Str(param["tpe"]) == "Filter")
                    {
                        // The "Rentang" case limits rows to a FINGER_ID range and always reads
                        // from VIEW_EMPLOYEE, ignoring isUserDivision; both bounds go through
                        // ValueConverter.Int, so they enter the text as integers, e.g. 100 and
                        // 250, joined by a resolved fragment.
                        if (ValueConverter.Str(param["paramFilter"]) == "Rentang")
                        {
                            qry += "SELECT EMPLOYEE_ID,FINGER_ID,NAME,BRANCH_NAME,AREA_NAME,DIVISION_NAME,DEPARTMENT_NAME,COMPANY_NAME FROM VIEW_EMPLOYEE" + Users.CompanyID + QueryConstants.condPlus;
                            qry += " WHERE FINGER_ID BETWEEN '" + ValueConverter.Int(param["fingerIDfrom"]) + StringTable.ResolveString(143286483) + ValueConverter.Int(param["fingerIDTo"]) + "' AND COMPANY_ID = " + Users.CompanyID + StringTable.ResolveString(143290113);
                            // A positive ckniknpwp picks a numbered column, e.g. 2 appends " AND
                            // EMP_FIELD2" and a resolved fragment; zero or a negative value adds
                            // nothing.
                            if (ValueConverter.Int(param["ckniknpwp"]) > 0)
                            {
                                string cknik = qry;
                                qry = cknik + " AND EMP_FIELD" + ValueConverter.Int(param["ckniknpwp"]) + StringTable.ResolveString(143288242);
                            }
                        }
                        else
                        {
                            // Without a range the source is chosen by isUserDivision, so
                            // user-division requests read from the group-specific name built above
                            // instead of the company view.
                            qry = "SELECT EMPLOYEE_ID,FINGER_ID,NAME,BRANCH_NAME,AREA_NAME,DIVISION_NAME,DEPARTMENT_NAME,COMPANY_NAME " + (ValueConverter.Bool(param["isUserDivision"]) ? "FROM " + userEmpIDField : "FROM VIEW_EMPLOYEE" + Users.CompanyID) + QueryConstants.condPlus + StringTable.ResolveString(143288242);
                            if (ValueConverter.Int(param["ckniknpwp"]) > 0)
                            {
                                string woh = qry;
                                qry = woh + " AND EMP_FIELD" + ValueConverter.Int(param["ckniknpwp"]) + StringTable.ResolveString(143288242);
                            }
                        }

                        // The parameter key itself comes from StringTable; a non-empty value is
                        // appended as raw text after a joining fragment, so it must already be
                        // valid query syntax.
                        if (ValueConverter.Str(param[StringTable.ResolveString(143334080)]).Length > 0)
                        {
                            qry = qry + StringTable.ResolveString(143286483) + ValueConverter.Str(param[StringTable.ResolveString(143334080)]);
                        }
                        // ckDivision is either one special whole value compared against a resolved
                        // string, or a pipe-separated selector whose first part decides the clause
                        // that gets added.
                        if (ValueConverter.Str(param["ckDivision"]).Length > 0)
                        {
                            if (ValueConverter.Str(param["ckDivision"]) == StringTable.ResolveString(144660847))
                            {
                                qry += StringTable.ResolveString(144660813) + Users.CompanyID + StringTable.ResolveString(144660560) + Users.CompanyID + StringTable.ResolveString(143551607);
                            }
                            else
                            {
                                // "divisi|12" splits into ck[0] "divisi" and ck[1] "12"; every
                                // named case reads ck[1], so the value needs at least two parts,
                                // and "company" also reads ck[2], needing three such as
                                // "company|5|9".
                                string[] ck = ValueConverter.Str(param["ckDivision"]).Split('|');
                                if (ck[0] == "divisi")
                                {
                                    qry = qry + StringTable.ResolveString(144648015) + ck[1] + StringTable.ResolveString(144647982) + ck[1] + StringTable.ResolveString(144647792) + Users.CompanyID + StringTable.ResolveString(143290113);
                                }
                                else if (ck[0] == "area")
                                {
                                    qry = qry + StringTable.ResolveString(144648015) + ck[1] + StringTable.ResolveString(144647714) + ck[1] + (ValueConverter.Bool(param["isUserDivision"]) ? StringTable.ResolveString(144647518) + userEmpIDField : StringTable.ResolveString(144647534) + Users.CompanyID) + StringTable.ResolveString(143290113);
                                }
                                else if (ck[0] == "company")
                                {
                                    string ext = qry;
                                    // For "company" the third and second parts are written as a
                                    // comma-separated pair, third first, e.g. "company|5|9" yields
                                    // "9,5", and the pair appears twice in the clause.
                                    qry = ext + StringTable.ResolveString(144648015) + ck[2] + StringTable.ResolveString(144647450) + ck[2] + "," + ck[1] + StringTable.ResolveString(144647571) + Users.CompanyID + StringTable.ResolveString(144647285) + ck[2] + "," + ck[1] + StringTable.ResolveString(143290113);
                                }
                                else if (ck[0] == "employment")
                                {
                                    qry = qry + StringTable.ResolveString(144648015) + ck[1] + StringTable.ResolveString(144647189) + Users.CompanyID + StringTable.ResolveString(144612258) + ck[1] + StringTable.ResolveString(144647306) + Users.CompanyID + StringTable.ResolveString(143290113);
                                }
                                else if (ck[0] == StringTable.ResolveString(144647159))
                                {
                                    qry = qry + StringTable.ResolveString(144648015) + ck[1] + StringTable.ResolveString(144647189) + Users.CompanyID + StringTable.ResolveString(144612258) + ck[1] + StringTable.ResolveString(143290113);
                                }
                                else if (ck[0] == StringTable.ResolveString(144647127))
                                {
                                    qry = qry + StringTable.ResolveString(144648015) + ck[1] + StringTable.ResolveString(144647189) + Users.CompanyID + StringTable.ResolveString(144612258) + ck[1] + StringTable.ResolveString(143290113);
                                }
                                else
                                {
                                    // Any first part not matched above uses the whole unsplit
                                    // ckDivision value, inserted three times into the clause.
                                    string atm = qry;
                                    qry = atm + StringTable.ResolveString(144648015) + ValueConverter.Str(param["ckDivision"]) + StringTable.ResolveString(144647089) + ValueConverter.Str(param["ckDivision"]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(144646701) + ValueConverter.Str(param["ckDivision"]) + StringTable.ResolveString(143290113);
                                }
                            }
                        }
                        // Only when ckSalary differs from a resolved string is it appended, raw,
                        // after a joining fragment.
                        if (ValueConverter.Str(param["ckSalary"]) != StringTable.ResolveString(143288085))
                        {
                            qry = qry + StringTable.ResolveString(143002820) + ValueConverter.Str(param["ckSalary"]) + "";
                        }
                        // The filter path ends here with a table result; e receives whatever error
                        // text ExecuteDataTable reports.
                        return dataTier.ExecuteDataTable(qry, out e);
                    }
                    else if (ValueConverter.Str(param["tpe"]) == "Ranking")
                    {
                        // The ranking value picks the query head from resolved strings; if it
                        // matches neither, qry stays empty and the later fragments begin the text.
                        if (ValueConverter.Str(param["ranking"]) == StringTable.ResolveString(143333753))
                        {
                            qry = StringTable.ResolveString(144646682);
                        }
                        else if (ValueConverter.Str(param["ranking"]) == StringTable.ResolveString(143334080))
                        {
                            qry = StringTable.ResolveString(144646911);
                        }

                        // In the ranking "Rentang" case the extra conditions are added before the
                        // FINGER_ID range, and ckDivision is appended raw without parsing the
                        // pipe-separated format.
                        if (ValueConverter.Str(param["paramFilter"]) == "Rentang")
                        {
                            qry = qry + StringTable.ResolveString(144646486) + Users.CompanyID + QueryConstants.condPlus;
                            if (ValueConverter.Int(param["ckniknpwp"]) > 0)
                            {
                                string cknik = qry;
                                qry = cknik + " AND EMP_FIELD" + ValueConverter.Int(param["ckniknpwp"]) + StringTable.ResolveString(143288242);
                            }
                            if (ValueConverter.Str(param[StringTable.ResolveString(143334080)]).Length > 0)
                            {
                                qry = qry + StringTable.ResolveString(143286483) + ValueConverter.Str(param[StringTable.ResolveString(143334080)]);
                            }
                            if (ValueConverter.Str(param["ckDivision"]).Length > 0)
                            {
                                qry = qry + StringTable.ResolveString(143286483) + ValueConverter.Str(param["ckDivision"]);
                            }
                            if (ValueConverter.Str(param["ckSalary"]) != StringTable.ResolveString(143288085))
                            {
                                qry = qry + StringTable.ResolveString(143002820) + ValueConverter.Str(param["ckSalary"]) + "";
                            }
                            // The range closes the query here, after all optional parts, with
                            // CompanyID placed between two resolved fragments.
                            qry = qry + " WHERE FINGER_ID BETWEEN '" + ValueConverter.Int(param["fingerIDfrom"]) + StringTable.ResolveString(143286483) + ValueConverter.Int(param["fingerIDTo"]) + StringTable.ResolveString(143064134) + Users.CompanyID + StringTable.ResolveString(144646375);
                        }
                        else
                        {
                            // Source chosen by isUserDivision as in the filter path, wrapped
                            // between resolved fragments that differ from the filter path's.
                            qry = qry + StringTable.ResolveString(144646343) + (ValueConverter.Bool(param["isUserDivision"]) ? "FROM " + userEmpIDField : "FROM VIEW_EMPLOYEE" + Users.CompanyID) + QueryConstants.condPlus + StringTable.ResolveString(143545537);
                            if (ValueConverter.Str(param[StringTable.ResolveString(143334080)]).Length > 0)
                            {
                                qry = qry + StringTable.ResolveString(143286483) + ValueConverter.Str(param[StringTable.ResolveString(143334080)]);
                            }
                            if (ValueConverter.Str(param["ckDivision"]).Length > 0)
                            {
                                if (ValueConverter.Str(param["ckDivision"]) == StringTable.ResolveString(144660847))
                                {
                                    qry += StringTable.ResolveString(144660813) + Users.CompanyID + StringTable.ResolveString(144660560) + Users.CompanyID + StringTable.ResolveString(143551607);
                                }
                                else
                                {
                                    // Same selector format as the filter path, but here "divisi"
                                    // also reads ck[2], so it needs three parts, and one extra
                                    // first-part value is recognised through a further resolved
                                    // string.
                                    string[] ck = ValueConverter.Str(param["ckDivision"]).Split('|');
                                    if (ck[0] == "divisi")
                                    {
                                        qry = qry + StringTable.ResolveString(144650207) + ck[1] + StringTable.ResolveString(144647792) + Users.CompanyID + StringTable.ResolveString(144649959) + ck[2] + StringTable.ResolveString(143290113);
                                    }
                                    else if (ck[0] == "area")
                                    {
                                        qry = qry + StringTable.ResolveString(144649925) + ck[1] + StringTable.ResolveString(144612684) + Users.CompanyID + StringTable.ResolveString(143290113);
                                    }
                                    else if (ck[0] == "company")
                                    {
                                        string ext = qry;
                                        qry = ext + StringTable.ResolveString(144649479) + ck[2] + "," + ck[1] + StringTable.ResolveString(144647571) + Users.CompanyID + StringTable.ResolveString(144647285) + ck[2] + "," + ck[1] + StringTable.ResolveString(143290113);
                                    }
                                    else if (ck[0] == "employment")
                                    {
                                        qry = qry + StringTable.ResolveString(144649661) + Users.CompanyID + StringTable.ResolveString(144612258) + ck[1] + StringTable.ResolveString(144647306) + Users.CompanyID + StringTable.ResolveString(143290113);
                                    }
                                    else if (ck[0] == StringTable.ResolveString(144647159))
                                    {
                                        qry = qry + StringTable.ResolveString(144649661) + Users.CompanyID + StringTable.ResolveString(144612258) + ck[1] + StringTable.ResolveString(143290113);
                                    }
                                    else if (ck[0] == StringTable.ResolveString(144647127))
                                    {
                                        qry = qry + StringTable.ResolveString(144649661) + Users.CompanyID + StringTable.ResolveString(144612258) + ck[1] + StringTable.ResolveString(143290113);
                                    }
                                    else if (ck[0] == StringTable.ResolveString(143002729))
                                    {
                                        qry = qry + StringTable.ResolveString(143002692) + ck[1] + StringTable.ResolveString(143254392) + Users.CompanyID + StringTable.ResolveString(143290113);
                                    }
                                    else
                                    {
                                        string atm = qry;
                                        qry = atm + StringTable.ResolveString(144649267) + ValueConverter.Str(param["ckDivision"]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(144646701) + ValueConverter.Str(param["ckDivision"]) + StringTable.ResolveString(143290113);
                                    }
                                }
                            }
                            if (ValueConverter.Str(param["ckSalary"]) != StringTable.ResolveString(143288085))
                            {
                                qry = qry + StringTable.ResolveString(143002820) + ValueConverter.Str(param["ckSalary"]) + "";
                            }
                        }
                        // Ranking results come back as text from GetCsvResult with "," as
                        // separator and both flags false, not as a table.
                        return dataTier.GetCsvResult(qry, false, false, ",", out e);
                    }
                }
                else if (ValueConverter.Str(param["Tipe"]) == "6")
                {
                    // For Tipe "6" the value stored under the resolved key is passed directly as
                    // the whole query text.
                    return dataTier.GetCsvResult(ValueConverter.Str(param[StringTable.ResolveString(143334080)]), false, false, ",", out e);
                }
            }
            return null;
        }
        /// <summary>
        /// Handles only Tipe "Emp_Ranking"; seven resolved fragments each followed by CompanyID
        /// form one query, and ExecuteDataSet returns its result, so several result tables may come
        /// back. Anything else returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object c, out string e)
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)c;
                if (ValueConverter.Str(param["Tipe"]) == "Emp_Ranking")
                {
                    string qry;
                    qry = StringTable.ResolveString(144656602) + Users.CompanyID +
                        StringTable.ResolveString(144649388) + Users.CompanyID +
                        StringTable.ResolveString(144649029) + Users.CompanyID +
                        StringTable.ResolveString(144648973) + Users.CompanyID +
                        StringTable.ResolveString(144649127) + Users.CompanyID +
                        StringTable.ResolveString(144648802) + Users.CompanyID +
                        StringTable.ResolveString(144648725) + Users.CompanyID;
                    return dataTier.ExecuteDataSet(qry, out e);
                }
            }
            return null;
        }
        /// <summary>
        /// Expects ListOfDropDowns (Panels keyed by field name), mrdAll (a RadGrid), IsFiltering
        /// and CtrlFilterList (a RadListBox, may be null); the direct casts throw
        /// InvalidCastException on other types, and when IsFiltering is true ListOfDropDowns and
        /// mrdAll must not be null.
        /// </summary>
        string IDao.GetStringData(object c, out string e)
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary param = (HybridDictionary)c;
                HybridDictionary listOfDropDowns = (HybridDictionary)param["ListOfDropDowns"];
                RadGrid mrdAll = (RadGrid)param["mrdAll"];
                bool isFiltering = ValueConverter.Bool(param["IsFiltering"]);
                RadListBox _ctrlFilterList = (RadListBox)param["CtrlFilterList"];
                string[] expressions = null;
                string data = string.Empty;
                string employeeId = string.Empty;
                // Drop-down and grid conditions are built only while filtering; the employee-list
                // part below runs either way.
                if (isFiltering)
                {
                    foreach (DictionaryEntry dd in listOfDropDowns)
                    {
                        string fieldName = string.Empty;
                        string valueData = string.Empty;
                        // Depends on the panel layout: Controls[1] must be a DropDownList and
                        // Controls[3].Controls[1] a CheckBoxList, or the casts throw.
                        Panel pnl = (Panel)dd.Value;
                        DropDownList ddltp = (DropDownList)pnl.Controls[1];
                        CheckBoxList chck = (CheckBoxList)pnl.Controls[3].Controls[1];
                        fieldName = (ValueConverter.Str(dd.Key));
                        // Selected values are joined with commas and the trailing comma is cut,
                        // e.g. selecting 3 and 7 gives "3,7"; with nothing selected valueData
                        // stays empty.
                        for (int i = 0; i < chck.Items.Count; i++)
                        {
                            if (chck.Items[i].Selected)
                            {
                                valueData = valueData + chck.Items[i].Value + ",";
                            }
                        }
                        if (valueData.Length > 0)
                            valueData = valueData.Substring(0, valueData.LastIndexOf(','));
                        // "In" adds " AND Dept IN (3,7)"; any other choice adds " AND (Dept NOT IN
                        // (3,7) OR Dept IS NULL)" so rows with no value are kept; an empty
                        // selection adds nothing either way.
                        if (ddltp.SelectedValue == "In")
                        {
                            if (valueData.Length > 0)
                            {
                                data = data + " AND " + fieldName + "" + " IN (" + valueData + ")";
                            }
                        }
                        else if (valueData.Length > 0)
                        {
                            data = data + " AND (" + fieldName + "" + " NOT IN (" + valueData + ") OR " + fieldName + " IS NULL)";
                        }
                    }
                    // The grid's filter expression is split on the literal, case-sensitive text
                    // "AND", so "([Name] = 'x') AND ([Age] > 3)" gives two pieces, one per column
                    // condition.
                    string queryString = mrdAll.MasterTableView.FilterExpression;
                    string field;
                    string value;
                    expressions = queryString.Split(new string[] { "AND" }, StringSplitOptions.None);
                    field = string.Empty;
                    value = string.Empty;
                    // An empty filter expression splits into a single empty piece, so the loop is
                    // skipped.
                    if (expressions[0].Length > 0)
                    {
                        for (int i = 0; i < expressions.Length; i++)
                        {
                            string sTemp = expressions[i];
                            // Leading parentheses are stripped; for StartsWith or Contains every
                            // trailing ")" is trimmed, otherwise the piece is cut at its last ")",
                            // dropping anything after it.
                            string expression = sTemp.TrimStart('(');
                            string strSubQuery = string.Empty;

                            if (expression.Contains("StartsWith") || expression.Contains("Contains"))
                            {
                                strSubQuery = expression.TrimEnd(')');
                            }
                            else
                            {
                                strSubQuery = expression.LastIndexOf(')') >= 0 ? expression.Substring(0, expression.LastIndexOf(')')) : expression;
                            }

                            // The field is the first bracketed token, e.g. "[Name]" becomes "Name"
                            // once brackets and quotes are trimmed; a piece with no bracketed
                            // token adds nothing.
                            Regex r1 = new Regex(@"\[[^\]]*\]");
                            Match m1 = r1.Match(strSubQuery);
                            field = ValueConverter.Str(m1);
                            if (field.Length > 0)
                            {
                                field = field.TrimStart('[', '"').TrimEnd('"', ']');

                                // parameter filter field kedua
                                Regex r2 = new Regex(@"fieldValue(.*)");
                                // Text from "fieldValue" onward is stripped of surrounding
                                // parentheses and quotes, and single quotes are doubled before the
                                // value is used.
                                MatchCollection m2 = r2.Matches(strSubQuery);
                                if (m2.Count > 0)
                                {
                                    value = ValueConverter.Str(m2[0]);
                                    if (value.Length > 0) value = value.TrimStart('(', '"').TrimEnd('"', ')').Replace("'", "''");
                                }
                                else if (strSubQuery.EndsWith("'"))
                                {
                                    value = strSubQuery.Substring(0, strSubQuery.LastIndexOf("'"));
                                    if (value.EndsWith("'")) value = string.Empty;
                                    else value = value.Substring(value.LastIndexOf("'") + 1);
                                }

                                // The operator is found by testing the piece against resolved
                                // markers in order, and the first match wins; the first two tests
                                // share one marker and differ only in whether the piece starts
                                // with another fragment, so reordering changes which clause is
                                // produced.
                                if (strSubQuery.StartsWith(StringTable.ResolveString(144658623)) && strSubQuery.Contains(StringTable.ResolveString(144658567)))
                                {
                                    data = data + StringTable.ResolveString(143288242) + field + StringTable.ResolveString(144658580) + value + StringTable.ResolveString(144662369);
                                }
                                else if (!strSubQuery.StartsWith(StringTable.ResolveString(144658623)) && strSubQuery.Contains(StringTable.ResolveString(144658567)))
                                {
                                    data = data + StringTable.ResolveString(143288242) + field + StringTable.ResolveString(144657758) + value + StringTable.ResolveString(144662369);
                                }
                                else if (strSubQuery.Contains(StringTable.ResolveString(144662391)))
                                {
                                    data = data + StringTable.ResolveString(143288242) + field + StringTable.ResolveString(144662342) + value + StringTable.ResolveString(144662369);
                                }
                                else if (strSubQuery.Contains(StringTable.ResolveString(144662356)))
                                {
                                    data = data + StringTable.ResolveString(143288242) + field + StringTable.ResolveString(144657758) + value + StringTable.ResolveString(142982966);
                                }
                                else if (strSubQuery.Contains(StringTable.ResolveString(144662309)))
                                {
                                    // This branch and the next append only the field and a closing
                                    // fragment; the extracted value is not used.
                                    data = data + StringTable.ResolveString(143288242) + field + StringTable.ResolveString(144662315);
                                }
                                else if (strSubQuery.Contains(StringTable.ResolveString(144662279)))
                                {
                                    data = data + StringTable.ResolveString(143288242) + field + StringTable.ResolveString(144662293);
                                }
                                else if (strSubQuery.Contains(StringTable.ResolveString(143286638)))
                                {
                                    data = data + StringTable.ResolveString(143288242) + field + StringTable.ResolveString(143267591) + value + StringTable.ResolveString(142982966);
                                }
                                else if (strSubQuery.Contains(StringTable.ResolveString(144662509)))
                                {
                                    data = data + StringTable.ResolveString(143288242) + field + StringTable.ResolveString(144662516) + value + StringTable.ResolveString(142982966);
                                }
                            }
                        }
                    }
                    // Everything from the last occurrence of a resolved fragment onward is
                    // dropped; if data is non-empty but lacks that fragment, LastIndexOf returns
                    // -1 and Substring throws ArgumentOutOfRangeException.
                    if (data.Length > 0)
                    {
                        data = data.Substring(0, data.LastIndexOf(StringTable.ResolveString(144662454)));
                    }
                }
                // Every item in the list box is included, selected or not, e.g. items 11 and 12
                // give "11,12"; an empty list still appends the prefix and closing fragment with
                // nothing between them.
                if (_ctrlFilterList != null)
                {
                    for (int i = 0; i < _ctrlFilterList.Items.Count; i++)
                    {
                        employeeId = employeeId + _ctrlFilterList.Items[i].Value + ",";
                    }
                    // The prefix depends on isFiltering, since while filtering it is appended
                    // after the conditions built above and otherwise it starts the string.
                    if (isFiltering)
                        data = data + StringTable.ResolveString(144662520) + employeeId.TrimEnd(',') + StringTable.ResolveString(143290360);
                    else
                        data = data + StringTable.ResolveString(144662495) + employeeId.TrimEnd(',') + StringTable.ResolveString(143290360);
                }
                // Empty when not filtering and no list box was passed, or when every filtering
                // step added nothing.
                return data;
            }
            return string.Empty;
        }
        #endregion
    }
}
