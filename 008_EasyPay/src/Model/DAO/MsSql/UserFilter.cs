/*
 * Builds SQL text for listing and filtering users on an MSSQL back end. The IDao members read a
 * HybridDictionary of parameters, and every literal fragment and dictionary key comes from
 * StringTable.ResolveString. Query text is assembled by concatenating those fragments with session
 * values from Users (company ID, company group, user ID, module name). SelectObject picks one of
 * three query forms by a mode value and runs it as a DataTable, and SelectDataSet builds one batch
 * whose parts depend on which master tables the company enables. GetStringData turns UI state
 * (checkbox panels, a RadGrid filter expression and a RadPanelBar list) into a where-clause
 * string, adding the fragment from ShowSelectedFilterField; the private helpers only return
 * strings and never touch the database.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Text.RegularExpressions;
using Telerik.Web.UI;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// IDao is implemented explicitly, so its members can only be reached through an IDao
    /// reference. Each member expects a HybridDictionary; any other argument returns null, or an
    /// empty string from GetStringData.
    /// </summary>
    public class UserFilter : BaseDao, IDao
    {
        /// <summary>
        /// Shared by both query methods; each passes its built SQL here and hands the data tier's
        /// exception text back through its own out parameter.
        /// </summary>
        DAL.MSDataTier objUMT = new DAL.MSDataTier();

        /// <summary>
        /// Select list for user rows. employeename is the first, middle and last names joined when
        /// employee_pid is above zero; otherwise it is externaluser_name, or loginusername when
        /// that is null or empty. For example, a row with no employee and an empty
        /// externaluser_name shows its loginusername. Most other columns are coalesced to an empty
        /// string, and employeecode to '-', so nulls do not reach the grid.
        /// </summary>
        public const string strDisplayFields = " tbl_user.user_pid as userid, tbl_employee.employee_pid as employeeid, \r\n" +
            "                                coalesce(employeecode,'-') as employeecode, \r\n" +
            "                                (case when isnull(employee_pid,0)>0 then (isnull(fname,'') + ' ' +isnull(mname,'') + ' ' +isnull(lname,'')) when isnull(externaluser_name,'')='' then loginusername else  externaluser_name end) as employeename,\r\n" +
            "                                coalesce(tbl_userrole.userrolename,'') as userrolename,\r\n" +
            "                                coalesce(modulemastername,'') as modulemastername,\r\n" +
            "                                coalesce(branchname,'') as branchname,\r\n" +
            "                                coalesce(departmentname,'') as departmentname,\r\n" +
            "                                coalesce(gradename,'') as gradename,\r\n" +
            "                                coalesce(designationname,'') as designationname,\r\n" +
            "                                coalesce(unitname,'') as unitname,\r\n" +
            "                                coalesce(employeecategoryname,'') as employeecategoryname,\r\n" +
            "                                coalesce(divisionname,'') as divisionname,\r\n" +
            "                                coalesce(projectname,'') as projectname,tbl_company.companyname ";

        public UserFilter() { }
        #region selected_filter
        /// <summary>
        /// Builds a trailing filter fragment from the dictionary. It starts with one raw value,
        /// adds up to two optional clauses, then adds a block built from a comma-separated list.
        /// The result is appended by GetStringData after its own connector handling.
        /// </summary>
        private string ShowSelectedFilterField(HybridDictionary htPara)
        {
            string strWhClause = string.Empty;
            // The first value is taken verbatim, so whatever the caller stores under this key
            // becomes the start of the fragment.
            strWhClause += ValueConverter.Str(htPara[StringTable.ResolveString(143002724)]);
            // Each optional clause combines two dictionary values and is added only when its value
            // differs from the resolved comparison string. ValueConverter.Str converts the
            // looked-up value before the comparison.
            if (ValueConverter.Str(htPara[StringTable.ResolveString(143002871)]) != StringTable.ResolveString(143288085))
            {
                strWhClause = strWhClause + StringTable.ResolveString(144658131) + ValueConverter.Str(htPara[StringTable.ResolveString(144658091)]) + StringTable.ResolveString(144658055) + ValueConverter.Str(htPara[StringTable.ResolveString(143002871)]) + StringTable.ResolveString(143002846);
            }
            if (ValueConverter.Str(htPara[StringTable.ResolveString(144658062)]) != StringTable.ResolveString(143288085))
            {
                strWhClause = strWhClause + StringTable.ResolveString(144658079) + ValueConverter.Str(htPara[StringTable.ResolveString(144657777)]) + StringTable.ResolveString(144658055) + ValueConverter.Str(htPara[StringTable.ResolveString(144658062)]) + StringTable.ResolveString(143288242);
            }
            string strCommRefNumber = ValueConverter.Str(htPara[StringTable.ResolveString(144657741)]);
            // Trimming commas and spaces from both ends first stops the split from producing empty
            // first or last entries. For example, " a, b ," becomes "a, b" and splits into "a" and
            // " b". Interior gaps such as "a,,b" still give an empty entry, which the IsBlank test
            // skips.
            string[] stCommRefNumber = strCommRefNumber.Trim(',', ' ').Split(',');

            string strUserName = string.Empty;
            for (int i = 0; i < stCommRefNumber.Length; i++)
            {
                if (!ValueConverter.IsBlank(stCommRefNumber[i]))
                {
                    // Each non-blank entry is trimmed, has one resolved substring replaced, and is
                    // framed by a resolved prefix and suffix before being appended.
                    strUserName += StringTable.ResolveString(143288107) + stCommRefNumber[i].Trim().Replace(StringTable.ResolveString(143288107), StringTable.ResolveString(143288115)) + StringTable.ResolveString(143282923);
                }
            }

            // Drops the commas and spaces left after the last appended entry.
            strUserName = strUserName.Trim(',', ' ');
            if (strUserName != string.Empty)
            {
                // Two framings are used. If the joined list contains the resolved marker it is
                // wrapped whole; otherwise single quotes and spaces are stripped from both ends
                // first and a different wrapper is applied.
                if (strUserName.Contains(StringTable.ResolveString(143288297)))
                {
                    strUserName = StringTable.ResolveString(144234329) + strUserName + StringTable.ResolveString(143290360);
                }
                else
                {
                    strUserName = StringTable.ResolveString(144657758) + strUserName.Trim('\'', ' ') + StringTable.ResolveString(144657711);
                }
                // The same list is inserted into six slots of one fragment, so any change to its
                // framing affects all six conditions at once.
                strWhClause = strWhClause + StringTable.ResolveString(144657713) + strUserName + StringTable.ResolveString(144657685) + strUserName + StringTable.ResolveString(144657892) + strUserName + StringTable.ResolveString(144657911) + strUserName + StringTable.ResolveString(146415832) + strUserName + StringTable.ResolveString(146415795) + strUserName + StringTable.ResolveString(143331888);
            }
            return strWhClause;
        }
        /// <summary>
        /// Returns empty input unchanged. Otherwise it trims commas from both ends, replaces a
        /// resolved substring throughout, and wraps the result on both sides with the same resolved
        /// string.
        /// </summary>
        private string ChangeTrimMarks(string strValue)
        {
            if (strValue.Length > 0)
            {
                strValue = strValue.Trim(',').Replace(StringTable.ResolveString(143288297), StringTable.ResolveString(143287773));
                strValue = StringTable.ResolveString(143288107) + strValue + StringTable.ResolveString(143288107);
            }
            return strValue;
        }

        /// <summary>
        /// Reads a DataTable of organisation settings from the dictionary and appends one partial
        /// filter per organisation column. Each call pairs a visibility flag with a value read from
        /// the table. The sixth call passes its value through ChangeTrimMarks and uses flag 1, and
        /// an extra column is added only in one mode.
        /// </summary>
        private string ShowOrganisationValuesInFilter(HybridDictionary htPara)
        {
            string strWhereClause = string.Empty;
            DataTable dtOrganisationValues = (DataTable)htPara[StringTable.ResolveString(143184286)];
            // An empty table yields an empty string.
            if (dtOrganisationValues.Rows.Count > 0)
            {
                for (int i = 0; i < dtOrganisationValues.Rows.Count; i++)
                {
                    // Every call here passes the same resolved field name as strOrganisationField,
                    // so PartialOrganisationFilter takes its strLike branch for each of them.
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184396)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184681)]), StringTable.ResolveString(146415766), StringTable.ResolveString(143164612), 0);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184408)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184702)]), StringTable.ResolveString(146419572), StringTable.ResolveString(143164612), 0);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184629)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184653)]), StringTable.ResolveString(146419531), StringTable.ResolveString(143164612), 0);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184589)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184671)]), StringTable.ResolveString(146419509), StringTable.ResolveString(143164612), 0);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184548)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184872)]), StringTable.ResolveString(146419478), StringTable.ResolveString(143164612), 0);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184494)]), ChangeTrimMarks(ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184889)])), StringTable.ResolveString(146419703), StringTable.ResolveString(143164612), 1);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184525)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184775)]), StringTable.ResolveString(146419671), StringTable.ResolveString(143164612), 0);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184563)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184819)]), StringTable.ResolveString(146419639), StringTable.ResolveString(143164612), 0);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184539)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184791)]), StringTable.ResolveString(146419595), StringTable.ResolveString(143164612), 0);
                    strWhereClause += PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184470)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184861)]), StringTable.ResolveString(146419315), StringTable.ResolveString(143164612), 0);
                    // The extra filter applies only when the mode key equals a resolved value, and
                    // it also uses flag 1.
                    if (ValueConverter.Str(htPara[StringTable.ResolveString(145064845)]) == StringTable.ResolveString(145067144))
                    {
                        string strFilter = PartialOrganisationFilter(ValueConverter.Bool(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184452)]), ValueConverter.Str(dtOrganisationValues.Rows[0][StringTable.ResolveString(143184841)]), StringTable.ResolveString(146419295), StringTable.ResolveString(143164612), 1);
                        // The closing fragment is appended only when the extra filter produced
                        // text, so an empty value leaves the clause unchanged.
                        if (strFilter.Length > 0)
                        {
                            strWhereClause = strWhereClause + strFilter + StringTable.ResolveString(146419255);
                        }
                    }
                }
            }
            return strWhereClause;
        }
        /// <summary>
        /// Returns one condition fragment, or an empty string when the value list is empty after
        /// trimming, so absent columns add nothing. iFlag picks the leading connector: 1 and 2
        /// choose alternatives and any other value keeps the default. bIsVisible inserts a resolved
        /// separator between the text and the pattern part.
        /// </summary>
        private string PartialOrganisationFilter(bool bIsVisible, string strOrganisationValues, string strOrganisationText, string strOrganisationField, int iFlag)
        {
            string strWhereClause = StringTable.ResolveString(143286483);
            if (iFlag == 1)
            {
                strWhereClause = StringTable.ResolveString(146419424);
            }
            else if (iFlag == 2)
            {
                strWhereClause = StringTable.ResolveString(146419445);
            }
            string strSpace1 = string.Empty;
            string strCommaSep = string.Empty;
            if (bIsVisible)
            {
                strCommaSep = StringTable.ResolveString(144493862);
            }
            string strLike = string.Empty;
            // Trimming commas and spaces means a value such as ", ," becomes empty and the method
            // returns "".
            strOrganisationValues = strOrganisationValues.Trim(',', ' ');

            // A value is wrapped only when it does not already contain the wrapping string.
            // ChangeTrimMarks wraps with that same string, so values it prepared are not wrapped
            // twice.
            if (!strOrganisationValues.Contains(StringTable.ResolveString(143288107)) && strOrganisationValues != string.Empty)
            {
                strOrganisationValues = StringTable.ResolveString(143288107) + strOrganisationValues.Replace(StringTable.ResolveString(143288297), StringTable.ResolveString(143287773)) + StringTable.ResolveString(143288107);
            }
            // strLike is filled only for the matching field name; for any other field it stays
            // empty and the fragment ends after the text and separator.
            if (strOrganisationField == StringTable.ResolveString(143164612))
            {
                strLike = StringTable.ResolveString(144234329) + strOrganisationValues + StringTable.ResolveString(143290360);
            }
            // The length test runs after wrapping, so any value that was non-empty after trimming
            // produces a fragment.
            if (strOrganisationValues.Length > 0)
            {
                strSpace1 = strWhereClause + strOrganisationText + strCommaSep + strLike;
            }
            return strSpace1;
        }
        #endregion
        /// <summary>
        /// Dispatches on the mode key to one of three query forms and executes the chosen SQL as a
        /// DataTable. A non-dictionary argument returns null without touching the database.
        /// </summary>
        object IDao.SelectObject(object objPara, out string strExceptionMessage)
        {
            strExceptionMessage = string.Empty;
            if (objPara is HybridDictionary)
            {
                HybridDictionary htPara = (HybridDictionary)objPara;
                string strSqlQuery = string.Empty;
                if (ValueConverter.Str(htPara[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142714017))
                {
                    string OrganisationValue = string.Empty;

                    // Replaces one resolved string with a placeholder, removes a third string,
                    // then swaps the placeholder back. Text matching the first string is therefore
                    // shielded from the removal, provided the placeholder does not itself contain
                    // the removed text.
                    string strSqlOrganization = QueryConstants.sqlPlus.Replace(StringTable.ResolveString(144320793), StringTable.ResolveString(146419450)).Replace(StringTable.ResolveString(143319759), string.Empty).Replace(StringTable.ResolveString(146419450), StringTable.ResolveString(144320793));

                    // The flag read at 159 overrides this one. When it is set, CheckCondition is
                    // forced false, QueryConstants.condPlus is left out and a module-name
                    // condition is appended at the end.
                    bool CheckCondition = ValueConverter.Bool(htPara[StringTable.ResolveString(145065733)]);
                    if (ValueConverter.Bool(htPara[StringTable.ResolveString(145065755)]))
                    {
                        CheckCondition = false;
                    }
                    // Trace with the 159 flag false and the 158 flag true: CheckCondition selects
                    // the alternate fragments here, includes its extra condition, and triggers the
                    // additional part added at 173. With the 159 flag true, none of the
                    // CheckCondition fragments appear.
                    strSqlQuery = StringTable.ResolveString(145067730) + Users.CompanyID + StringTable.ResolveString(146419406) + (CheckCondition ? StringTable.ResolveString(143786688) : StringTable.ResolveString(143786521)) + StringTable.ResolveString(146418704) + strSqlOrganization + StringTable.ResolveString(146418241) + ValueConverter.Str(htPara[StringTable.ResolveString(144657565)]) + StringTable.ResolveString(143290360) + (ValueConverter.Bool(htPara[StringTable.ResolveString(145065755)]) ? string.Empty : QueryConstants.condPlus) + StringTable.ResolveString(143290360) + (CheckCondition ? StringTable.ResolveString(145064667) : string.Empty) + StringTable.ResolveString(146418343) + ValueConverter.Str(htPara[StringTable.ResolveString(143334080)]) + OrganisationValue + QueryConstants.ModuleCondition + (ValueConverter.Bool(htPara[StringTable.ResolveString(145065755)]) ? (StringTable.ResolveString(144406777) + Users.ModuleName + StringTable.ResolveString(143288107)) : string.Empty);

                    // A set flag restricts the query by Users.CompanyGroup; otherwise a fixed
                    // fragment closes this part.
                    if (ValueConverter.Bool(htPara[StringTable.ResolveString(144657619)]))
                    {
                        strSqlQuery = strSqlQuery + StringTable.ResolveString(146418315) + Users.CompanyGroup + StringTable.ResolveString(146417966);
                    }
                    else
                    {
                        strSqlQuery += StringTable.ResolveString(146417970);
                    }
                    // The additional part reuses strSqlOrganization with the company group and ID,
                    // so it depends on the string built at 156.
                    if (CheckCondition)
                    {
                        strSqlQuery = strSqlQuery + StringTable.ResolveString(146418144) + strSqlOrganization + StringTable.ResolveString(146421465) + Users.CompanyGroup + StringTable.ResolveString(146421113) + Users.CompanyID + StringTable.ResolveString(146421030);
                    }
                }
                else if (ValueConverter.Str(htPara[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145067524))
                {
                    // In the second mode, the inner mode value 145067536 builds nothing, leaving
                    // strSqlQuery empty.
                    if (!(ValueConverter.Str(htPara[StringTable.ResolveString(145064845)]) == StringTable.ResolveString(145067536)))
                    {
                        if (ValueConverter.Str(htPara[StringTable.ResolveString(145064845)]) == StringTable.ResolveString(145067745))
                        {
                            string strWheres = string.Empty;
                            string fldField = ValueConverter.Str(htPara[StringTable.ResolveString(143151819)]);
                            // An empty field value falls back to a resolved default before the
                            // where part is built.
                            if (fldField.Length == 0)
                            {
                                fldField = StringTable.ResolveString(143288186);
                            }
                            if (fldField.Length > 0)
                            {
                                strWheres = StringTable.ResolveString(145067760) + fldField + StringTable.ResolveString(143290360);
                            }
                            bool checkCondition = ValueConverter.Bool(htPara[StringTable.ResolveString(145065733)]);
                            strSqlQuery = StringTable.ResolveString(145067730) + Users.CompanyID + StringTable.ResolveString(146421014);
                            // The alternate fragment is used only when there is a field value and
                            // the condition flag is set.
                            if (fldField.Length > 0 && checkCondition)
                            {
                                strSqlQuery += StringTable.ResolveString(146420589);
                            }
                            else
                            {
                                strSqlQuery += StringTable.ResolveString(146420592);
                            }
                            strSqlQuery = strSqlQuery + StringTable.ResolveString(146420570) + QueryConstants.ModuleCondition + strWheres;
                        }
                        else if (ValueConverter.Str(htPara[StringTable.ResolveString(145064845)]) == StringTable.ResolveString(145067144))
                        {
                            string conditionName = string.Empty;
                            // The optional flag inserts a resolved separator just before the
                            // pattern wrapper around fldField.
                            if (ValueConverter.Bool(htPara[StringTable.ResolveString(145066853)]))
                            {
                                conditionName = StringTable.ResolveString(144493862);
                            }
                            string strWheres = string.Empty;
                            string fldField = ValueConverter.Str(htPara[StringTable.ResolveString(143151819)]);
                            if (fldField.Length > 0)
                            {
                                strWheres = StringTable.ResolveString(145066878) + conditionName + StringTable.ResolveString(144234329) + fldField + StringTable.ResolveString(143290113);
                            }
                            // This query is scoped to the current company, the current user ID and
                            // the module name, and the optional field condition sits inside it.
                            strSqlQuery = StringTable.ResolveString(145067730) + Users.CompanyID + StringTable.ResolveString(145066844) + Users.UserID + StringTable.ResolveString(144403436) + Users.ModuleName + StringTable.ResolveString(143274813) + strWheres + StringTable.ResolveString(145066526);
                        }
                    }
                }
                else if (ValueConverter.Str(htPara[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145066697))
                {
                    // Third mode: the query is scoped by company, and an integer converted from
                    // the dictionary is appended directly.
                    strSqlQuery = StringTable.ResolveString(145066663) + Users.CompanyID + StringTable.ResolveString(145066367) + ValueConverter.Int(htPara[StringTable.ResolveString(145066327)]);
                }
                // The DataTable is returned as object; failures arrive as text in
                // strExceptionMessage.
                return objUMT.ExecuteDataTable(strSqlQuery, out strExceptionMessage);
            }
            return null;
        }
        /// <summary>
        /// Handles only one mode and builds a single batch of company-scoped statements, returned
        /// as one DataSet. Any other mode or argument type returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object objPara, out string strExceptionMessage)
        {
            strExceptionMessage = string.Empty;
            if (objPara is HybridDictionary)
            {
                HybridDictionary htPara = (HybridDictionary)objPara;

                if (ValueConverter.Str(htPara[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146420669))
                {
                    string strwhere = StringTable.ResolveString(146420618) + Users.CompanyID + StringTable.ResolveString(146420427);
                    // An optional fragment is added to the first statement when its flag is set.
                    if (ValueConverter.Bool(htPara[StringTable.ResolveString(146420413)]))
                    {
                        strwhere += StringTable.ResolveString(146420353);
                    }
                    strwhere += StringTable.ResolveString(146419973);
                    // Users.CompanyID is inserted four times, once per statement in this part of
                    // the batch.
                    strwhere = strwhere + StringTable.ResolveString(146420197) + Users.CompanyID + StringTable.ResolveString(144660333) + Users.CompanyID + StringTable.ResolveString(144660246) + Users.CompanyID + StringTable.ResolveString(144660406) + Users.CompanyID + StringTable.ResolveString(144660005);
                    // Unit, employee category, division and project each contribute one of two
                    // fragments, chosen by the matching Users enable flag. Only the enabled
                    // branches include the company ID.
                    if (Users.EnableUnitMaster)
                    {
                        strwhere = strwhere + StringTable.ResolveString(144659975) + Users.CompanyID + StringTable.ResolveString(144660160);
                    }
                    else
                    {
                        strwhere += StringTable.ResolveString(144660133);
                    }
                    if (Users.EnableEmpCatMaster)
                    {
                        strwhere = strwhere + StringTable.ResolveString(144660110) + Users.CompanyID + StringTable.ResolveString(144659767);
                    }
                    else
                    {
                        strwhere += StringTable.ResolveString(144659740);
                    }
                    if (Users.EnableDivisionMaster)
                    {
                        strwhere = strwhere + StringTable.ResolveString(144659929) + Users.CompanyID + StringTable.ResolveString(144659566);
                    }
                    else
                    {
                        strwhere += StringTable.ResolveString(144659532);
                    }
                    if (Users.EnableProjectMaster)
                    {
                        strwhere = strwhere + StringTable.ResolveString(144659513) + Users.CompanyID + StringTable.ResolveString(144659661);
                    }
                    else
                    {
                        strwhere += StringTable.ResolveString(144659616);
                    }
                    // A final company-scoped fragment completes the batch before it is executed.
                    strwhere = strwhere + StringTable.ResolveString(144659602) + Users.CompanyID + StringTable.ResolveString(144659237);
                    return objUMT.ExecuteDataSet(strwhere, out strExceptionMessage);
                }
            }
            return null;
        }
        /// <summary>
        /// Builds a where-clause string from UI controls passed in the dictionary. Checkbox panels
        /// and the grid filter are read only when the users grid is shown. The panel-bar list is
        /// added whenever the RadPanelBar is present, and the result gets a leading prefix unless
        /// it already starts with the resolved token.
        /// </summary>
        string IDao.GetStringData(object objPara, out string strExceptionMessage)
        {
            strExceptionMessage = string.Empty;
            if (objPara is HybridDictionary)
            {
                HybridDictionary htPara = (HybridDictionary)objPara;
                // Maps field names to Panel controls. The casts below assume Controls[1] of each
                // panel is a DropDownList and Controls[3].Controls[1] is a CheckBoxList; any other
                // layout throws InvalidCastException.
                HybridDictionary htAvailableOrg = (HybridDictionary)htPara[StringTable.ResolveString(144658919)];
                RadGrid radLoc = (RadGrid)htPara[StringTable.ResolveString(144658921)];

                bool isUsersGridShow = ValueConverter.Bool(htPara[StringTable.ResolveString(144658930)]);
                RadPanelBar radSelectedFilter = (RadPanelBar)htPara[StringTable.ResolveString(146420143)];

                string[] lstFilterExpression = null;
                string filFilterExpressionSplit = string.Empty;

                string wdhFilExp = string.Empty;
                if (isUsersGridShow)
                {
                    foreach (DictionaryEntry item in htAvailableOrg)
                    {
                        string moduleRightField = string.Empty;
                        string moduleRightValue = string.Empty;

                        System.Web.UI.WebControls.Panel pnlDr = (System.Web.UI.WebControls.Panel)item.Value;
                        System.Web.UI.WebControls.DropDownList drpCondition = (System.Web.UI.WebControls.DropDownList)pnlDr.Controls[1];
                        System.Web.UI.WebControls.CheckBoxList cblPnlValue = (System.Web.UI.WebControls.CheckBoxList)pnlDr.Controls[3].Controls[1];
                        moduleRightField = ValueConverter.Str(item.Key);

                        for (int i = 0; i < cblPnlValue.Items.Count; i++)
                        {
                            if (cblPnlValue.Items[i].Selected)
                            {
                                // Each selected checkbox value is followed by a resolved
                                // separator.
                                moduleRightValue = moduleRightValue + cblPnlValue.Items[i].Value + StringTable.ResolveString(143288297);
                            }
                        }
                        if (moduleRightValue.Length > 0)
                        {
                            // Cuts the collected values at the last comma, removing the trailing
                            // separator.
                            moduleRightValue = moduleRightValue.Substring(0, moduleRightValue.LastIndexOf(','));
                        }
                        // The drop-down value chooses between two condition forms: the first uses
                        // the field once with a pattern wrapper, the second uses it twice. In both
                        // forms, a particular field name whose values contain a resolved marker is
                        // wrapped in an extra block scoped to the company group and company ID.
                        if (drpCondition.SelectedValue == StringTable.ResolveString(144658837))
                        {
                            if (moduleRightValue.Length > 0)
                            {
                                if (moduleRightField.ToLower() == StringTable.ResolveString(146420156) && moduleRightValue.Contains(StringTable.ResolveString(143295453)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(146420105) + Users.CompanyGroup + StringTable.ResolveString(146419960) + Users.CompanyID + StringTable.ResolveString(146419878);
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(146419857) + moduleRightField + StringTable.ResolveString(144234329) + moduleRightValue + StringTable.ResolveString(143281524);
                                    wdhFilExp += StringTable.ResolveString(146423653);
                                }
                                else
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143290352) + moduleRightField + StringTable.ResolveString(144234329) + moduleRightValue + StringTable.ResolveString(144658845);
                                }
                            }
                        }
                        else
                        {
                            if (moduleRightValue.Length > 0)
                            {
                                if (moduleRightField.ToLower() == StringTable.ResolveString(146420156) && moduleRightValue.Contains(StringTable.ResolveString(143295453)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(146423659) + Users.CompanyGroup + StringTable.ResolveString(146419960) + Users.CompanyID + StringTable.ResolveString(146419878);
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143169504) + moduleRightField + StringTable.ResolveString(144658531) + moduleRightValue + StringTable.ResolveString(144658547) + moduleRightField + StringTable.ResolveString(146423718);
                                    wdhFilExp += StringTable.ResolveString(146423653);
                                }
                                else
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143290352) + moduleRightField + StringTable.ResolveString(144658531) + moduleRightValue + StringTable.ResolveString(144658547) + moduleRightField + StringTable.ResolveString(144658503);
                                }
                            }
                        }
                    }

                    // Splits the grid's filter expression into parts on a resolved separator and
                    // parses each part into a column, a value and an operator.
                    string dataFilExpression = radLoc.MasterTableView.FilterExpression;
                    lstFilterExpression = dataFilExpression.Split(new string[] { StringTable.ResolveString(143121910) }, StringSplitOptions.None);
                    string strCol = string.Empty;
                    string strVal = string.Empty;
                    // Split always returns at least one element, and an empty expression gives a
                    // single empty string, so this test skips parsing when the grid has no filter.
                    if (lstFilterExpression[0].Length > 0)
                    {
                        for (int i = 0; i < lstFilterExpression.Length; i++)
                        {
                            string strFilterExpression2 = lstFilterExpression[i];
                            string strFilGrid = strFilterExpression2.TrimStart('(');
                            string strFilFull = string.Empty;
                            if (strFilGrid.Contains(StringTable.ResolveString(144658525)) || strFilGrid.Contains(StringTable.ResolveString(144658468)))
                            {
                                // Leading '(' characters are stripped first. Parts containing
                                // either resolved marker lose every trailing ')'; other parts are
                                // cut at their last ')'. For example, "((x))" becomes "x))", then
                                // "x)" when neither marker is present.
                                strFilFull = strFilGrid.TrimEnd(')');
                            }
                            else
                            {
                                // Parts without either marker must contain ')', since a missing
                                // ')' gives LastIndexOf -1 and Substring throws
                                // ArgumentOutOfRangeException.
                                strFilFull = strFilGrid.Substring(0, strFilGrid.LastIndexOf(')'));
                            }
                            // The first regex match gives the column. Brackets and double quotes
                            // are trimmed from its ends, so "[Name]" becomes "Name".
                            Regex regDataField = new Regex(StringTable.ResolveString(144658479));
                            System.Text.RegularExpressions.Match datField = regDataField.Match(strFilFull);
                            strCol = ValueConverter.Str(datField);
                            if (strCol.Length > 0)
                            {
                                string strColumn = strCol;
                                char[] arrColumn = { '[', '"' };
                                string strCol1 = strColumn.TrimStart(arrColumn);
                                char[] arrCol = { '"', ']' };
                                strCol = strCol1.TrimEnd(arrCol);
                                // One column name is mapped to a different resolved name before
                                // being used in the clause.
                                if (strCol == StringTable.ResolveString(143282357))
                                {
                                    strCol = StringTable.ResolveString(144658438);
                                }
                                Regex regex = new Regex(StringTable.ResolveString(144658645));
                                System.Text.RegularExpressions.MatchCollection MatchCol = regex.Matches(strFilFull.Replace(StringTable.ResolveString(144658604), string.Empty));
                                // The second match of another regex, taken after a resolved
                                // substring is removed, supplies the value. Its outer '(' '"' and
                                // '"' ')' are trimmed and one resolved substring is replaced.
                                if (MatchCol.Count > 1)
                                {
                                    strVal = ValueConverter.Str(MatchCol[1]);
                                    if (strVal.Length > 0)
                                    {
                                        string strValue = strVal;
                                        char[] arrValue = { '(', '"' };
                                        string strVal1 = strValue.TrimStart(arrValue);
                                        char[] arrval = { '"', ')' };
                                        strVal = strVal1.TrimEnd(arrval);
                                        strVal = strVal.Replace(StringTable.ResolveString(143288107), StringTable.ResolveString(143288115));
                                    }
                                }
                                else if (strFilFull.EndsWith(StringTable.ResolveString(143287899)))
                                {
                                    strVal = strFilFull.Substring(0, strFilFull.LastIndexOf(StringTable.ResolveString(143287899)));
                                    if (strVal.EndsWith(StringTable.ResolveString(143287899)))
                                    {
                                        strVal = string.Empty;
                                    }
                                    else
                                    {
                                        strVal = strVal.Substring(strVal.LastIndexOf(StringTable.ResolveString(143287899)) + 1);
                                    }
                                    strVal = strVal.Replace(StringTable.ResolveString(143288107), StringTable.ResolveString(143288115));
                                }

                                // The operator is taken from the first test that matches, in this
                                // order. The first two tests differ only by the resolved prefix,
                                // and a part that matches none of them adds nothing.
                                if (strFilFull.StartsWith(StringTable.ResolveString(144658623)) && strFilFull.Contains(StringTable.ResolveString(144658567)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143288242) + strCol + StringTable.ResolveString(144658580) + strVal + StringTable.ResolveString(144662369);
                                }
                                else if (!strFilFull.StartsWith(StringTable.ResolveString(144658623)) && strFilFull.Contains(StringTable.ResolveString(144658567)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143288242) + strCol + StringTable.ResolveString(144657758) + strVal + StringTable.ResolveString(144662369);
                                }
                                else if (strFilFull.Contains(StringTable.ResolveString(144662391)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143288242) + strCol + StringTable.ResolveString(144662342) + strVal + StringTable.ResolveString(144662369);
                                }
                                else if (strFilFull.Contains(StringTable.ResolveString(144662356)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143288242) + strCol + StringTable.ResolveString(144657758) + strVal + StringTable.ResolveString(142982966);
                                }
                                else if (strFilFull.Contains(StringTable.ResolveString(144662309)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143288242) + strCol + StringTable.ResolveString(144662315);
                                }
                                else if (strFilFull.Contains(StringTable.ResolveString(144662279)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143288242) + strCol + StringTable.ResolveString(144662293);
                                }
                                else if (strFilFull.Contains(StringTable.ResolveString(143286638)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143288242) + strCol + StringTable.ResolveString(143267591) + strVal + StringTable.ResolveString(142982966);
                                }
                                else if (strFilFull.Contains(StringTable.ResolveString(144662509)))
                                {
                                    wdhFilExp = wdhFilExp + StringTable.ResolveString(143288242) + strCol + StringTable.ResolveString(144662516) + strVal + StringTable.ResolveString(142982966);
                                }
                            }
                        }
                    }
                    // Removes the trailing connector, from its last occurrence onward.
                    if (wdhFilExp.Length > 0)
                    {
                        wdhFilExp = wdhFilExp.Substring(0, wdhFilExp.LastIndexOf(StringTable.ResolveString(144662454)));
                    }
                }

                // Panel-bar item values are joined with a separator. They are added with one of
                // two prefixes depending on isUsersGridShow, after trailing commas are trimmed.
                if (radSelectedFilter != null)
                {
                    for (int i = 0; i < radSelectedFilter.Items.Count; i++)
                    {
                        filFilterExpressionSplit = filFilterExpressionSplit + radSelectedFilter.Items[i].Value + StringTable.ResolveString(143288297);
                    }
                    if (isUsersGridShow)
                    {
                        string StrFil = wdhFilExp;
                        string StrLimit = StringTable.ResolveString(144662520);
                        string StrSplit = filFilterExpressionSplit;
                        char[] arrSp = { ',' };
                        wdhFilExp = StrFil + StrLimit + StrSplit.TrimEnd(arrSp) + StringTable.ResolveString(143290360);
                    }
                    else
                    {
                        string StartF = wdhFilExp;
                        string StartL = StringTable.ResolveString(144662495);
                        string StartC = filFilterExpressionSplit;
                        char[] arrStart = { ',' };
                        wdhFilExp = StartF + StartL + StartC.TrimEnd(arrStart) + StringTable.ResolveString(143290360);
                    }
                }

                // Trims the result and removes the trailing connector again, since the steps above
                // can leave one at the end.
                wdhFilExp = wdhFilExp.Trim();
                if (wdhFilExp.EndsWith(StringTable.ResolveString(144662454)))
                {
                    wdhFilExp = wdhFilExp.Substring(0, wdhFilExp.LastIndexOf(StringTable.ResolveString(144662454)));
                }
                if (isUsersGridShow)
                {
                    // The selected-filter fragment is added only for the users grid, after the
                    // connector cleanup.
                    wdhFilExp += ShowSelectedFilterField(htPara);
                }
                // A non-empty result gets the resolved leading prefix unless it already starts
                // with the resolved token; an empty result is returned empty.
                if (wdhFilExp.Length > 0 && !wdhFilExp.Trim().StartsWith(StringTable.ResolveString(145647263)))
                {
                    wdhFilExp = StringTable.ResolveString(143286483) + wdhFilExp;
                }
                return wdhFilExp;
            }
            return string.Empty;
        }
    }
}
