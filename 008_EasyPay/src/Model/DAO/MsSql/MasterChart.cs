/*
 * Runs designation, employee-manager and chart queries and chart writes for the current company.
 * Every method unpacks a HybridDictionary, picks a branch by the string stored under
 * Constants.DAOSearchCommandName, builds one SQL text and hands it to the shared msDataTier. That
 * SQL text is assembled from literal SQL, StringTable fragments, dictionary values converted
 * through ValueConverter, and the signed-in user's context in Users. Reads return the DataSet or
 * DataTable from msDataTier, and writes return the int from UpdateDB. Input that is not a
 * dictionary, or a command name no branch knows, returns null or 0 with strError left empty.
 */
using System;
using System.Data;
using EasyPay.Model.DAO;
using DAL;
using System.Collections.Specialized;
using EasyPay.Core;


namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for MasterChart
    /// </summary>
    public class MasterChart : BaseDao, IDao
    {
        /// <summary>
        /// This one data tier instance runs every command this DAO builds, and it fills each
        /// method's strError out parameter.
        /// </summary>
        MSDataTier msDataTier = new MSDataTier();
        public MasterChart()
        {
        }

        /// <summary>
        /// Handles two command names. The first one sends a single text made of four StringTable
        /// fragments, each followed by the company id. The second one builds a company-scoped query
        /// with an optional rights filter.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == StringTable.ResolveString(144077155))
                {
                    string CommandText = StringTable.ResolveString(144068803) + Users.CompanyID;
                    CommandText += StringTable.ResolveString(144068737) + Users.CompanyID;
                    CommandText += StringTable.ResolveString(144072702) + Users.CompanyID;
                    CommandText += StringTable.ResolveString(144072629) + Users.CompanyID;

                    return this.msDataTier.ExecuteDataSet(CommandText, out strError);
                }
                else if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == StringTable.ResolveString(144072259))
                {

                    string CommandText = string.Empty;
                    CommandText = StringTable.ResolveString(144072275) + Users.CompanyID + " ";
                    string csc_Rights;
                    // The rights value depends on the employee-master area and the logged-in
                    // employee. It is only spliced in when it is non-blank and the user's role is
                    // not SuperAdmin. A SuperAdmin, or an employee with no rights value, gets the
                    // query without this filter.
                    csc_Rights = EasyPay.Core.UtilityRights.GetCSVRightsID_Reports(Constants.Management_EmpMaster, Users.LoginEmployeeId);
                    if (!ValueConverter.IsBlank(csc_Rights) && Users.UserRoleCode != Constants.SuperAdmin)
                    {
                        CommandText = CommandText + StringTable.ResolveString(144072373) + csc_Rights + StringTable.ResolveString(143290113);

                        // Only the module name is lower-cased, so Constants.AdministrationModule
                        // must be stored in lower case for this branch ever to be taken.
                        if (Users.ModuleName.ToLower() == Constants.AdministrationModule)
                        {
                            CommandText += StringTable.ResolveString(144072341);
                        }
                        else
                        {
                            CommandText += StringTable.ResolveString(144072049);
                        }
                        CommandText += StringTable.ResolveString(143290113);

                    }

                    // This step runs whether or not the rights block ran. In a non-administration
                    // module where the rights block already appended this same fragment, the
                    // fragment is therefore appended a second time.
                    if (Users.ModuleName.ToLower() != Constants.AdministrationModule)
                    {
                        CommandText += StringTable.ResolveString(144072049);
                    }
                    return this.msDataTier.ExecuteDataSet(CommandText, out strError);
                }
            }
            // Reached when obj is not a HybridDictionary or when neither command name matched.
            return null;
        }

        /// <summary>
        /// Dispatches among five command names. Each branch runs one query through
        /// ExecuteDataTable, and an unknown name falls through to null.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                // Lists active designations of the current company. It uses the same rights filter
                // as SelectDataSet, but without the later extra fragment for non-administration
                // modules.
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_MST_CHART_DETAIL)
                {
                    string CommandText = "SELECT DESIGNATION_ID,DESIGNATION_CODE,DESIGNATION ";
                    CommandText += " FROM MASTER_CHART_DETAIL WHERE COMPANY_ID=" + Users.CompanyID + " AND ACTIVE=1 ";
                    string countId;
                    countId = UtilityRights.GetCSVRightsID_Reports(Constants.Management_EmpMaster, Users.LoginEmployeeId);
                    if (!ValueConverter.IsBlank(countId) && Users.UserRoleCode != Constants.SuperAdmin)
                    {
                        CommandText = CommandText + StringTable.ResolveString(144072373) + countId + StringTable.ResolveString(143290113);

                        if (Users.ModuleName.ToLower() == Constants.AdministrationModule)
                        {
                            CommandText += StringTable.ResolveString(144072341);
                        }
                        else
                        {
                            CommandText += StringTable.ResolveString(144072049);
                        }
                        CommandText += StringTable.ResolveString(143290113);
                    }
                    return this.msDataTier.ExecuteDataTable(CommandText, out strError);
                }
                else if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_MST_CHART_View_DETAIL)
                {

                    string CommandText = string.Empty;
                    // Designation_ID goes through ValueConverter.Int before it is concatenated, so
                    // this clause receives a number rather than the raw dictionary value.
                    CommandText = "SELECT DESIGNATION_ID,DESIGNATION_CODE,DESIGNATION  FROM MASTER_CHART_DETAIL " +
                                  "WHERE COMPANY_ID=" + Users.CompanyID + " AND ACTIVE=1 AND DESIGNATION_ID=" + ValueConverter.Int(ht["Designation_ID"]);
                    return this.msDataTier.ExecuteDataTable(CommandText, out strError);
                }
                else if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == StringTable.ResolveString(144071288))
                {
                    string CommandText = string.Empty;
                    CommandText = StringTable.ResolveString(144071252) + Users.CompanyID + " AND ACTIVE=1 AND DESIGNATION_ID=" + ValueConverter.Int(ht["Designation_ID"]);
                    return this.msDataTier.ExecuteDataTable(CommandText, out strError);
                }
                else if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_MST_REPORT_VIEW_DETAIL)
                {
                    string CommandText = string.Empty;
                    // Picks which dictionary key supplies the employee id. The first key's value
                    // is used only when it is greater than 1. For example, a value of 1, 0 or a
                    // missing entry falls back to the second key's value.
                    if (ValueConverter.Int(ht[StringTable.ResolveString(143307380)]) > 1)
                    {
                        CommandText = "SELECT EMPLOYEE_ID,MANAGER_ID FROM MASTER_EMPLOYEE WHERE EMPLOYEE_ID = " + ValueConverter.Int(ht[StringTable.ResolveString(143307380)]) + " AND COMPANY_ID=" + Users.CompanyID + " ";
                    }
                    else
                    {
                        CommandText = "SELECT EMPLOYEE_ID,MANAGER_ID FROM MASTER_EMPLOYEE WHERE EMPLOYEE_ID = " + ValueConverter.Int(ht[StringTable.ResolveString(144070746)]) + " AND COMPANY_ID=" + Users.CompanyID + " ";
                    }
                    return this.msDataTier.ExecuteDataTable(CommandText, out strError);
                }
                else if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_EMP_MST_CHART_DETAIL)
                {
                    string CommandText = string.Empty;
                    // The MD alias comes from the leading fragment. The designation code is passed
                    // through StrDBSafe and wrapped in single quotes as a string literal.
                    CommandText = StringTable.ResolveString(142936867) + Users.CompanyID + " AND MD.ACTIVE = 1 " +
                              "AND MD.DESIGNATION_CODE= '" + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143183977)]) + "'";
                    return this.msDataTier.ExecuteDataTable(CommandText, out strError);

                }
            }
            return null;
        }

        /// <summary>
        /// Removes the MASTER_CHART row with the given Designation_ID, and only within the current
        /// company. It returns UpdateDB's result, or 0 when the command name does not match.
        /// </summary>
        int IDao.DeleteData(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == StringTable.ResolveString(144070885))
                {
                    string CommandText = "DELETE FROM MASTER_CHART WHERE DESIGNATION_ID = " + ValueConverter.Int(ht["Designation_ID"]) + " AND COMPANY_ID=" + Users.CompanyID;
                    return this.msDataTier.UpdateDB(CommandText, out strError);
                }
            }
            return 0;
        }

        int IDao.InsertData(object obj, out string strError)
        {

            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == StringTable.ResolveString(144070820))
                {
                    // EmployeeList must be a string[,]. A missing entry casts to null, and the
                    // Length access below then throws.
                    string[,] Arraylist;
                    Arraylist = (string[,])ht["EmployeeList"];
                    string strValue = string.Empty;
                    // Length/2 equals the row count only for a two-column array. Rows whose first
                    // cell is null are skipped. For example, {{"5","A"},{null,null},{"7","B"}}
                    // builds "5,A|7,B|", which the trim turns into "5,A|7,B".
                    for (int i = 0; i < (Arraylist.Length / 2); i++)
                    {
                        if (Arraylist[i, 0] != null)
                        {
                            strValue = strValue + Arraylist[i, 0] + "," + Arraylist[i, 1] + "|";
                        }
                    }
                    strValue = strValue.TrimEnd('|');
                    // The values below are appended in a fixed positional order after the leading
                    // fragment, so the order must follow that fragment's column list. Integers go
                    // in unquoted, and strings go through StrDBSafe between quote-bearing
                    // fragments.
                    string Commandtext = StringTable.ResolveString(144070840);
                    Commandtext += ValueConverter.Int(ht["DeptID"]);
                    Commandtext += ",'" + ValueConverter.StrDBSafe(ht["DesignationCode"]) + "'";
                    Commandtext += ",'" + ValueConverter.StrDBSafe(ht["Designation"]) + "'";
                    Commandtext += "," + Users.CompanyID + StringTable.ResolveString(143331858);
                    // The resolved string that SelectDataSet compares as a command name is used
                    // here as a dictionary key.
                    Commandtext += ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144072259)]) + StringTable.ResolveString(143334929);
                    Commandtext += ValueConverter.StrDBSafe(ht["CategoryRemarks"]) + StringTable.ResolveString(143334929);
                    Commandtext += ValueConverter.StrDBSafe(ht["ManagerRemarks"]) + StringTable.ResolveString(143334929);
                    Commandtext += ValueConverter.StrDBSafe(strValue) + StringTable.ResolveString(143332080);
                    Commandtext += ValueConverter.Int(ht["AdditionStatus"]) + StringTable.ResolveString(143331851);
                    Commandtext += ValueConverter.Int(ht["ExceptionalApprovalLimit"]) + StringTable.ResolveString(143331858);
                    Commandtext += ValueConverter.StrDBSafe(ht["CashAdvetranRemarks"]) + StringTable.ResolveString(143219661);
                    Commandtext += ValueConverter.StrDBSafe(ht["WirelessType"]) + StringTable.ResolveString(143334929);
                    Commandtext += ValueConverter.StrDBSafe(ht["WirelessTypeDate"]) + StringTable.ResolveString(143334929);
                    Commandtext += ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144057915)]) + StringTable.ResolveString(143334929);
                    Commandtext += ValueConverter.StrDBSafe(ht["FormatCodeAppRem"]) + "',";
                    Commandtext += ValueConverter.Int(ht[StringTable.ResolveString(144587061)]) + ",";
                    Commandtext += ValueConverter.Int(ht[StringTable.ResolveString(143307380)]) + StringTable.ResolveString(143290113);
                    // Returns UpdateDB's result for the whole insert text.
                    return this.msDataTier.UpdateDB(Commandtext, out strError);
                }
            }
            return 0;
        }

        /// <summary>
        /// Flattens EmployeeList into the same "id,name|..." form as InsertData, then writes every
        /// chart column in one UPDATE.
        /// </summary>
        int IDao.UpdateData(object obj, out string strError)
        {
            strError = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if (ValueConverter.Str(ht[Constants.DAOSearchCommandName]) == Constants.CommandName_MST_CHART_UPDATE)
                {
                    string[,] Arraylist;
                    Arraylist = (string[,])ht["EmployeeList"];
                    string strValue = string.Empty;
                    for (int i = 0; i < (Arraylist.Length / 2); i++)
                    {
                        if (Arraylist[i, 0] != null)
                        {
                            strValue = strValue + Arraylist[i, 0] + "," + Arraylist[i, 1] + "|";
                        }
                    }
                    strValue = strValue.TrimEnd('|');
                    // The value written after the DESIGNATION fragment is the current company id.
                    // The WHERE clause limits the row to the given Designation_ID within that same
                    // company, so rows of other companies are not touched.
                    string Commandtext = "UPDATE MASTER_CHART SET DEPT_ID=" + ValueConverter.Int(ht["DeptID"]) + "," +
                                         "DESIGNATION_CODE='" + ValueConverter.StrDBSafe(ht["DesignationCode"]) + "'," +
                                         "DESIGNATION='" + ValueConverter.StrDBSafe(ht["Designation"]) + StringTable.ResolveString(144057701) +
                                         Users.CompanyID + "," +
                                         "EMP_CATEGORY_REMARKS='" + ValueConverter.StrDBSafe(ht["CategoryRemarks"]) + "'," +
                                         "MANAGERREMARKS='" + ValueConverter.StrDBSafe(ht["ManagerRemarks"]) + "'," +
                                         "EMP_ARRAYREMARKS='" + ValueConverter.StrDBSafe(strValue) + "'," +
                                         "ADDITION_STATUS=" + ValueConverter.Int(ht["AdditionStatus"]) + "," +
                                         "EXCEPTIONAL_APPROVAL_LIMIT=" + ValueConverter.Int(ht["ExceptionalApprovalLimit"]) + "," +
                                         "CASHADVETRANREMARKS='" + ValueConverter.StrDBSafe(ht["CashAdvetranRemarks"]) + "'," +
                                         "WIRELESSTYPE='" + ValueConverter.StrDBSafe(ht["WirelessType"]) + "'," +
                                         "WIRELESSDATE='" + ValueConverter.StrDBSafe(ht["WirelessTypeDate"]) + "'," +
                                         "FORMATCODEAPPREM='" + ValueConverter.StrDBSafe(ht["FormatCodeAppRem"]) + "'," +
                                         "CREATED_BY=" + ValueConverter.Int(ht[StringTable.ResolveString(144587061)]) + "," +
                                         "PARENT_ID=" + ValueConverter.Int(ht[StringTable.ResolveString(143307380)]) + " WHERE DESIGNATION_ID=" + ValueConverter.Int(ht["Designation_ID"]) + " AND COMPANY_ID=" + Users.CompanyID;

                    return this.msDataTier.UpdateDB(Commandtext, out strError);
                }
            }
            // Returned when obj is not a dictionary or the command name is not the update command.
            return 0;
        }
    }
}
