/*
 * Builds SQL command text for chart, leave, loan, payroll-calendar and report lookups, and for
 * device ("machine") records, then runs it through one shared MSDataTier. Each IDao method clears
 * errorMessage, checks that the input is a HybridDictionary and reads its operation value. The
 * first branch whose operation matches then joins fixed fragments from CommandTypes,
 * QueryConstants and StringTable with values from the input and from the session's Users data,
 * mainly Users.CompanyID. Selects return the DataTable from ExecuteDataTable and writes return the
 * UpdateDB result, with errorMessage taken from the data tier. Input that is not a
 * HybridDictionary, or that names no handled operation, gives null for selects and 0 for writes.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers reach them only through an IDao
    /// reference, not through a PeriodicChart variable.
    /// </summary>
    public class PeriodicChart : BaseDao, IDao
    {
        /// <summary>
        /// Every query and write in this class goes through this one data-tier instance, created
        /// along with each PeriodicChart object.
        /// </summary>
        DAL.MSDataTier msDT = new DAL.MSDataTier();

        /// <summary>
        /// The constructor does nothing; msDT is already set by its field initializer.
        /// </summary>
        public PeriodicChart()
        {
        }

        #region IDao Members

        /// <summary>
        /// Dispatches on the operation value in the input dictionary by testing each operation in
        /// turn, so the first match wins and each later test is skipped. Each branch builds one
        /// command string and returns ExecuteDataTable's table directly. The method returns null
        /// for any non-matching operation, and also for the pending-leaves operation when its role
        /// gate fails.
        /// </summary>
        DataTable IDao.SelectData(object input, out string errorMessage)
        {
            // An out parameter must be assigned on every path, including the null return at the
            // end, so it is cleared before any check.
            errorMessage = string.Empty;

            // A null input fails this type test as well, so null also falls straight through to
            // the null return.
            if (input is HybridDictionary)
            {
                HybridDictionary objInput = (HybridDictionary)input;

                // HybridDictionary returns null for a missing key, so an input with no operation
                // entry only matches an operation that ValueConverter.Str maps that value to.
                if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectAllCompanies)
                {
                    // The session company id is appended last, so the company filter is the final
                    // token of this command.
                    string objCmd = CommandTypes.PERIODIC_CHART_SELECT_ALL_COMPANIES_SQL + Users.CompanyID;

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectAllEmployees)
                {
                    // Two company values are used here: the session's Users.CompanyID, and the
                    // caller's COMPANY_ID entry passed through ValueConverter.StrDBSafe. A
                    // resolved fragment joins them, and a closing condition follows.
                    string objCmd = CommandTypes.PERIODIC_CHART_SELECT_ALL_Employees + Users.CompanyID + StringTable.ResolveString(144070669) + ValueConverter.StrDBSafe(objInput[DALConstants.COMPANY_ID]) + CommandTypes.PERIODIC_CHART_SELECT_ALL_Employees_Cond;

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144125260))
                {
                    // Both the operation name and the command fragments for this branch come from
                    // StringTable; the session company id sits between the two fragments.
                    string objCmd = StringTable.ResolveString(144125267) + Users.CompanyID + StringTable.ResolveString(143005520);

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectAllCostCenters)
                {
                    string objCmd = CommandTypes.SELECT_ALL_CCENTERS_Sql + Users.CompanyID;

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectAllEmployeesForReports)
                {
                    // Starts from the company-wide report employee query; a rights filter may be
                    // appended below.
                    string objCmd = CommandTypes.PERIODIC_CHART_SELECT_ALL_Employees_For_Reports + Users.CompanyID + CommandTypes.PERIODIC_CHART_SELECT_ALL_Employees_For_Reports_Cond;

                    // Fetches the employee ids that the logged-in employee may see for the
                    // employee-summary selection right, as text that is spliced into the command.
                    string csvEmp = UtilityRights.GetCSVRightsID_Reports(RightsConstants.EMPLOYEE_SUMMARY_SELECTION, Users.LoginEmployeeId);

                    // The rights restriction is added only for a non-admin role code with a
                    // non-blank id list. An admin, or a user whose list is blank, gets the
                    // unrestricted company query as built above.
                    if (!ValueConverter.IsBlank(csvEmp) && Users.UserRoleCode != UserRolesConst.USER_ROLE_ADMIN)
                    {
                        objCmd = objCmd + DALConstants.RIGHTS_WHERE_CLAUSE + csvEmp + CommandTypes.IS_NOT_NULL;

                        // The session module name is lowercased before the comparison, so MSS_COND
                        // is chosen only when that lowercased name equals MODULE_MSS; any other
                        // module gets NOT_MSS_COND.
                        if (Users.ModuleName.ToLower() == ModuleConsts.MODULE_MSS)
                        {
                            objCmd += CommandTypes.MSS_COND;

                        }
                        else
                        {
                            objCmd += CommandTypes.NOT_MSS_COND;

                        }
                        // IS_NOT_NULL is appended again after the module condition, just as it was
                        // after the rights list.
                        objCmd += CommandTypes.IS_NOT_NULL;
                    }

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144071873))
                {
                    // DEVICE_ID goes through ValueConverter.Int, so only a number is placed after
                    // the resolved fragment.
                    string objCmd = StringTable.ResolveString(144124694) + Users.CompanyID + StringTable.ResolveString(144071570) + ValueConverter.Int(objInput[PayDataConsts.DEVICE_ID]);

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectEmployeeWorkingHoursData)
                {
                    // The command combines the YEAR value and today's date as "dd-MMM-yyyy"; the
                    // month abbreviation follows the current culture. The session company id is
                    // used twice. When EMP_CARD_ID is above 0, AND_CLAUSE plus that id follows
                    // each company id. For example, a card id of 57 adds AND_CLAUSE + "57" in both
                    // places, while 0, a negative or a missing value leaves both places
                    // unfiltered.
                    string objCmd = CommandTypes.PERIODIC_CHART_EMP_WORKING_HRS + (ValueConverter.Int(objInput[PayDataConsts.YEAR])) + CommandTypes.PERIODIC_CHART_EMP_WORKING_HRS_PARTONE +
                        System.DateTime.Now.ToString("dd-MMM-yyyy") + CommandTypes.PERIODIC_CHART_EMP_WORKING_HRS_PARTTWO + Users.CompanyID + (ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID])>0 ? (CommandTypes.AND_CLAUSE + ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID])) :string.Empty) + CommandTypes.PERIODIC_CHART_EMP_WORKING_HRS_PARTTHREE + Users.CompanyID + (ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID]) > 0 ? (CommandTypes.AND_CLAUSE + ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID])) : string.Empty) + CommandTypes.PERIODIC_CHART_EMP_WORKING_HRS_PARTFOUR;

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144127619))
                {
                    // Uses the same head as the working-hours branch (year, today's date, company)
                    // but closes with a single resolved fragment in place of the per-employee
                    // filters and the third and fourth parts.
                    string objCmd = CommandTypes.PERIODIC_CHART_EMP_WORKING_HRS + (ValueConverter.Int(objInput[PayDataConsts.YEAR])) + CommandTypes.PERIODIC_CHART_EMP_WORKING_HRS_PARTONE +
                        System.DateTime.Now.ToString("dd-MMM-yyyy") + CommandTypes.PERIODIC_CHART_EMP_WORKING_HRS_PARTTWO + Users.CompanyID + StringTable.ResolveString(144127332);

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectHolidaysForYear)
                {
                    // Holidays are selected by the YEAR value and the session company id, with a
                    // fixed closing condition.
                    string objCmd = CommandTypes.PERIODIC_CHART_GET_HOLIDAYS_FOR_YEAR + (ValueConverter.Int(objInput[PayDataConsts.YEAR])) + StringTable.ResolveString(144127075) + Users.CompanyID + CommandTypes.PERIODIC_CHART_GET_HOLIDAYS_FOR_YEAR_COND;

                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectPendingLeaves)
                {
                    // The leave query is built only for the Administrator role id, for an input
                    // RIGHTS_OVERRIDE equal to Override, or for a session module name equal to a
                    // resolved value. If none of these holds, nothing is run and the method falls
                    // through to return null.
                    if (Users.UserRoleID == (int)RoleTypes.Administrator || ValueConverter.Int(objInput[DALConstants.RIGHTS_OVERRIDE]) == RightsOverrideOptions.Override || Users.ModuleName == StringTable.ResolveString(143292646))
                    {
                        string objCmd = string.Empty;
                        // The base leave query and its outer part are joined around
                        // QueryConstants.sqlPlus before the filter is appended.
                        objCmd = objCmd + CommandTypes.SELECT_EMPLOYEE_LEAVES_SQL
                            + QueryConstants.sqlPlus
                            + CommandTypes.SELECT_EMPLOYEE_LEAVES_OUTER_SQL;

                        // With company 3 and YEAR 12, this appends " (EMPLOYEELEAVES.COMPANYID = 3
                        // AND EMPLOYEELEAVES.DATAOBJECTID = 12)". Here the year value is matched
                        // against DATAOBJECTID.
                        objCmd = objCmd
                            + " (EMPLOYEELEAVES.COMPANYID = " + Users.CompanyID
                            + " AND EMPLOYEELEAVES.DATAOBJECTID = "
                            + ValueConverter.Int(objInput[PayDataConsts.YEAR]) + ")";


                        // The per-employee calendar condition is considered when a resolved input
                        // key holds a value above 0, or when rights are overridden inside the ESS
                        // module.
                        if (ValueConverter.Int(objInput[StringTable.ResolveString(144126611)]) > 0
                            || (ValueConverter.Int(objInput[DALConstants.RIGHTS_OVERRIDE]) == RightsOverrideOptions.Override
                            && Users.ModuleName == ModuleConsts.MODULE_ESS))
                        {
                            // The employee condition is added only when QueryConstants.condPlus is
                            // blank after trimming. When condPlus has content, it is used on its
                            // own at the next step.
                            if (QueryConstants.condPlus.Trim().Length == 0)
                            {
                                objCmd = objCmd + CommandTypes.PERIOIDC_CHART_AND_CALENDER_CONDITION + (ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID])) + CommandTypes.IS_NULL_CLAUSE;
                            }
                        }
                        // condPlus is appended on every path through this branch, whether or not
                        // the employee condition was added above.
                        objCmd += QueryConstants.condPlus;
                        return msDT.ExecuteDataTable(objCmd, out errorMessage);
                    }
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectEmployeeLeaves )
                {
                    // The leave code passes through ValueConverter.StrDBSafe before it is placed
                    // ahead of the company clause.
                    string objCmd = CommandTypes.PERIODIC_CHART_SELECT_EMP_LEAVES_FOR_REPORTS + ValueConverter.StrDBSafe(objInput[DALConstants.EMP_LEAVE_CODE]) + CommandTypes.COMPANY_ID_WHERE_CLAUSE + Users.CompanyID;
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectEmployeeOTData)
                {
                    // The shared head holds the YEAR value and today's date; the employee or
                    // summary conditions are appended after it.
                    string objCmd = CommandTypes.PERIODIC_CHART_EMP_OT_DATA + (ValueConverter.Int(objInput[PayDataConsts.YEAR])) + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTONE + System.DateTime.Now.ToString("dd-MMM-yyyy") + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTTWO;
                    // A card id of 0 or less, or a missing one, selects the company-wide summary.
                    // That path adds two conditions, each scoped by the session company.
                    if (ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID]) <= 0)
                    {
                        objCmd = objCmd + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Summary_COND + Users.CompanyID + StringTable.ResolveString(144129610);
                        objCmd = objCmd + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTFOUR_Summary_COND + Users.CompanyID + StringTable.ResolveString(144129366);
                    }
                    else
                    {
                        // For one employee, two condition pairs are added, one actual and one
                        // forecast. Each carries the company id and the card id, so both parts are
                        // limited to the same employee.
                        objCmd = objCmd + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Employee_COND + Users.CompanyID + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTFOUR_Employee_COND + ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID]) + StringTable.ResolveString(144129224);
                        objCmd = objCmd + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Employee_Forecast_COND + Users.CompanyID + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTFOUR_Employee_COND + ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID]) + StringTable.ResolveString(144128984);
                    }

                    // The same closing condition ends both the summary and the per-employee forms.
                    objCmd = objCmd + CommandTypes.PERIODIC_CHART_EMP_OT_DATA_PARTFIVE_COND;
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144128708))
                {
                    string objCmd = string.Empty;
                    // Today's date appears twice, once before and once after the YEAR value, in
                    // this resolved command head.
                    objCmd = StringTable.ResolveString(144128733) + System.DateTime.Now.ToString("dd-MMM-yyyy") + StringTable.ResolveString(144128302) + ValueConverter.Int(objInput[PayDataConsts.YEAR])
                        + StringTable.ResolveString(144128488) + System.DateTime.Now.ToString("dd-MMM-yyyy") + StringTable.ResolveString(144128004);
                    // Same split as the overtime branch: a card id of 0 or less builds the
                    // company-wide form with the company id twice. Otherwise the company id and
                    // card id are each used twice.
                    if (ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID]) <= 0)
                    {
                        objCmd = objCmd + StringTable.ResolveString(144115486) + Users.CompanyID + StringTable.ResolveString(144115679) + Users.CompanyID + StringTable.ResolveString(144115435);
                    }
                    else
                    {
                        objCmd = objCmd + StringTable.ResolveString(144115023) + Users.CompanyID + StringTable.ResolveString(144115087) + ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID])
                            + StringTable.ResolveString(144114785) + Users.CompanyID + StringTable.ResolveString(144115087) + ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID]) + StringTable.ResolveString(144114517);
                    }
                    // A single resolved fragment closes both forms.
                    objCmd += StringTable.ResolveString(144114606);
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144114585))
                {
                    // This form has no per-employee split. It uses today's date twice, the YEAR
                    // value once and the session company id three times.
                    string objCmd = StringTable.ResolveString(144114247) + System.DateTime.Now.ToString("dd-MMM-yyyy") + StringTable.ResolveString(144114377) + ValueConverter.Int(objInput[PayDataConsts.YEAR])
                        + StringTable.ResolveString(144114307) + System.DateTime.Now.ToString("dd-MMM-yyyy") + StringTable.ResolveString(144114129) + Users.CompanyID
                        + StringTable.ResolveString(144113851) + Users.CompanyID + StringTable.ResolveString(144117756) + Users.CompanyID + StringTable.ResolveString(144117249);
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectEmployeesLeaveCardData )
                {
                    // The year value is read from a key resolved through StringTable rather than
                    // from PayDataConsts.YEAR.
                    string objCmd = StringTable.ResolveString(144116997) + System.DateTime.Now.ToString("dd-MMM-yyyy") + StringTable.ResolveString(144116753) + ValueConverter.Int(objInput[StringTable.ResolveString(143377968)])
                        + StringTable.ResolveString(144116948) + System.DateTime.Now.ToString("dd-MMM-yyyy") + StringTable.ResolveString(144116718);
                    // The choice depends on the status and on whether UID is 1. Pending status
                    // uses a company-only filter, picked by UID. Any other status also inserts
                    // that status value. For example, status "X" with UID 2 gets
                    // COMPANY_ID_WHERE_CLAUSE_Non_Admin, then the company id, then "X" through
                    // StrDBSafe.
                    if (ValueConverter.Str(objInput[PayDataConsts.EMP_LVES_STATUS]) == EmpLeavesStatus.Pending)
                    {
                        if (ValueConverter.Int(objInput[DALConstants.UID]) == 1)
                        {
                            objCmd = objCmd + CommandTypes.PERIODIC_CHART_SELECT_EMP_LEAVE_NOT_NULLAPPROVEDBY + CommandTypes.COMPANY_ID_WHERE_CLAUSE + Users.CompanyID + CommandTypes.COMPANY_ID_WHERE_PARTTWO;
                        }
                        else
                        {
                            objCmd = objCmd + StringTable.ResolveString(144115983) + Users.CompanyID + CommandTypes.COMPANY_ID_WHERE_PARTTWO;
                        }
                    }
                    else if (ValueConverter.Int(objInput[DALConstants.UID]) == 1)
                    {
                        objCmd = objCmd + StringTable.ResolveString(144116103) + Users.CompanyID + CommandTypes.COMPANY_ID_WHERE_PARTTWO_Non_Admin + ValueConverter.StrDBSafe(objInput[PayDataConsts.EMP_LVES_STATUS]) + CommandTypes.COMPANY_ID_WHERE_PARTTHREE;
                    }
                    else
                    {
                        objCmd = objCmd + CommandTypes.COMPANY_ID_WHERE_CLAUSE_Non_Admin + Users.CompanyID + CommandTypes.COMPANY_ID_WHERE_PARTTWO_Non_Admin + ValueConverter.StrDBSafe(objInput[PayDataConsts.EMP_LVES_STATUS]) + CommandTypes.COMPANY_ID_WHERE_PARTTHREE;
                    }
                    // A common resolved fragment ends all three status/UID forms.
                    objCmd += StringTable.ResolveString(144119421);
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144119335))
                {
                    // Today's date, formatted "dd-MMM-yyyy", is inserted between many resolved
                    // fragments, with the session company id placed once partway through. Several
                    // fragment ids repeat, so the same condition text is used in both halves of
                    // the command.
                    string objCmd = StringTable.ResolveString(144119302) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119517) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119161) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119100) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119252) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119178) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118818) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119008) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118968) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118654) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118550) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118740) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118380) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118306) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144392285) + Users.CompanyID
                        + StringTable.ResolveString(144118125) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118072) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119161) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119100) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119252) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118224) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118818) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144119008) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118968) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118654) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118550) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118740) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144118380) + System.DateTime.Now.ToString("dd-MMM-yyyy")
                        + StringTable.ResolveString(144117867);
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectEmployeeLoanCardData )
                {
                    // The loan schedule query always carries today's date and the session company
                    // id; only the employee part differs.
                    string objCmd = string.Empty;
                    // A card id above 0 inserts that id between PARTYONE and PARTZONE. A card id
                    // of 0 or less uses PARTYTWO in its place, which gives the company-wide
                    // schedule.
                    if (ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID]) > 0)
                    {
                        objCmd = CommandTypes.PERIODIC_CHART_SELECT_EMP_LOAN_SCH_SQL + System.DateTime.Now.ToString("dd-MMM-yyyy") + CommandTypes.PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTXONE + Users.CompanyID + CommandTypes.PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTYONE + ValueConverter.Int(objInput[PayDataConsts.EMP_CARD_ID])+ CommandTypes.PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTZONE;
                    }
                    else
                    {
                        objCmd = CommandTypes.PERIODIC_CHART_SELECT_EMP_LOAN_SCH_SQL + System.DateTime.Now.ToString("dd-MMM-yyyy") + CommandTypes.PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTXONE + Users.CompanyID + CommandTypes.PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTYONE + CommandTypes.PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTYTWO;
                    }
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectPayrollCalendarByCalendar )
                {
                    // Selects one payroll calendar by the session company id and the input
                    // CALENDAR_ID, which is converted to a number.
                    string objCmd = CommandTypes.PERIODIC_CHART_SELECT_PAY_CALENDAR_COMPANYID + Users.CompanyID
                        + CommandTypes.PERIODIC_CHART_SELECT_PAY_CALENDAR_DATAOBJECTID + ValueConverter.Int(objInput[PayDataConsts.CALENDAR_ID]) + StringTable.ResolveString(144121311);
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectPayrollCalendarByCompany )
                {
                    // Lists the payroll calendars of the session company.
                    string objCmd = CommandTypes.PERIODIC_CHART_SELECT_PAYROLL_CALENDAR_BY_COMP_SQL + Users.CompanyID;
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144120907))
                {
                    // Both fragments are resolved from StringTable, and the session company id is
                    // placed twice.
                    string objCmd = StringTable.ResolveString(144120920) + Users.CompanyID + StringTable.ResolveString(144120961) + Users.CompanyID + StringTable.ResolveString(144120633);
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.SelectEmployeesPayInfo)
                {
                    // This query uses neither the input values nor the session company id; it adds
                    // only the fixed condition from QueryConstants.ModuleCondition_NoMSS.
                    string objCmd = CommandTypes.PERIODIC_CHART_SELECT_PAY_SUMMARY_SQL + QueryConstants.ModuleCondition_NoMSS;
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144120722))
                {
                    // Uses the same status and UID branching as the leave-card branch, but with
                    // resolved fragments only. The Pending forms append only the company id; any
                    // other status is inserted, passed through StrDBSafe.
                    string objCmd = string.Empty;
                    if (ValueConverter.Str(objInput[PayDataConsts.EMP_LVES_STATUS]) == EmpLeavesStatus.Pending)
                    {
                        if (ValueConverter.Int(objInput[DALConstants.UID]) == 1)
                        {
                            objCmd = objCmd + StringTable.ResolveString(144120418) + Users.CompanyID;
                        }
                        else
                        {
                            objCmd = objCmd + StringTable.ResolveString(144119910) + Users.CompanyID;
                        }
                    }
                    else if (ValueConverter.Int(objInput[DALConstants.UID]) == 1)
                    {
                        objCmd = objCmd + StringTable.ResolveString(144120418) + Users.CompanyID + StringTable.ResolveString(144172812) + ValueConverter.StrDBSafe(objInput[PayDataConsts.EMP_LVES_STATUS]) + StringTable.ResolveString(143274813);
                    }
                    else
                    {
                        objCmd = objCmd + StringTable.ResolveString(144173036) + Users.CompanyID + StringTable.ResolveString(144172812) + ValueConverter.StrDBSafe(objInput[PayDataConsts.EMP_LVES_STATUS]) + StringTable.ResolveString(143288107);
                    }

                    // Both filter values are compared with the no-filter value as plain strings
                    // before StrDBSafe is applied. Each filter that differs from it adds its own
                    // condition: both, first only, or second only. When both equal the no-filter
                    // value, nothing is appended.
                    string firstFilter = ValueConverter.Str(objInput[StringTable.ResolveString(143278071)]);
                    string secondFilter = ValueConverter.Str(objInput[StringTable.ResolveString(143278023)]);
                    string noFilter = StringTable.ResolveString(143288085);

                    if (firstFilter != noFilter && secondFilter != noFilter)
                    {
                        objCmd = objCmd + StringTable.ResolveString(144120275) + ValueConverter.StrDBSafe(firstFilter) + StringTable.ResolveString(143286483) + ValueConverter.StrDBSafe(secondFilter);
                    }
                    else if (firstFilter != noFilter && secondFilter == noFilter)
                    {
                        objCmd = objCmd + StringTable.ResolveString(144120246) + ValueConverter.StrDBSafe(firstFilter);
                    }
                    else if (firstFilter == noFilter && secondFilter != noFilter)
                    {
                        objCmd = objCmd + StringTable.ResolveString(144120206) + ValueConverter.StrDBSafe(secondFilter);
                    }
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == StringTable.ResolveString(144172694))
                {
                    // The last handled operation: one resolved query scoped by the session company
                    // id.
                    string objCmd = StringTable.ResolveString(144172396) + Users.CompanyID + StringTable.ResolveString(144172134);
                    return msDT.ExecuteDataTable(objCmd, out errorMessage);
                }
            }
            // Reached for non-dictionary input, for an unmatched operation, and for a failed
            // pending-leaves gate.
            return null;
        }

        /// <summary>
        /// Runs one delete command through UpdateDB and returns its result. It returns 0 without
        /// touching the database when the input or the operation does not match.
        /// </summary>
        int IDao.DeleteData(object input, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (input is HybridDictionary)
            {
                HybridDictionary objInput = (HybridDictionary)input;

                if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.deleteMachine)
                {
                    // The delete key is DEVICE_ID as a number; this command is not scoped by the
                    // session company.
                    string objCmd = CommandTypes.CMD_DELETE_MACHINE + ValueConverter.Int(objInput[PayDataConsts.DEVICE_ID]);
                    return msDT.UpdateDB(objCmd, out errorMessage);
                }
                else if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.deleteMachineForUploadDownload)
                {
                    // The base command is scoped by the session company and by the value under the
                    // same resolved key used as the first filter in SelectData. When the status is
                    // not Pending, a further part repeats the company and key scope, adds the
                    // status and ends with IS_NOT_NULL.
                    string objCmd = CommandTypes.CMD_DELETE_MACHINE_UPLOAD_DOWNLOAD_CHEKING + Users.CompanyID + CommandTypes.CMD_DELETE_MACHINE_UPLOAD_DOWNLOAD_CHEKING_PARTTWO + ValueConverter.StrDBSafe(objInput[StringTable.ResolveString(143278071)]);
                    if (ValueConverter.Str(objInput[PayDataConsts.EMP_LVES_STATUS]) != EmpLeavesStatus.Pending)
                    {
                        objCmd = objCmd + StringTable.ResolveString(144172212) + ValueConverter.StrDBSafe(objInput[PayDataConsts.EMP_LVES_STATUS]) + StringTable.ResolveString(144172027) + Users.CompanyID + CommandTypes.CMD_DELETE_MACHINE_UPLOAD_DOWNLOAD_CHEKING_PARTTWO + ValueConverter.StrDBSafe(objInput[StringTable.ResolveString(143278071)]) + CommandTypes.IS_NOT_NULL;
                    }
                    return msDT.UpdateDB(objCmd, out errorMessage);
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds one INSERT for a device from the input values, runs it through UpdateDB and
        /// returns its result, or 0 when the input or the operation does not match.
        /// </summary>
        int IDao.InsertData(object input, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (input is HybridDictionary)
            {
                HybridDictionary objInput = (HybridDictionary)input;
                if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.insertMachines)
                {
                    // DEV_HEADS must hold a string[,]: a value of another type makes the cast
                    // throw, and a null makes the Length read below throw.
                    string[,] arrHeads = (string[,])(objInput[PayDataConsts.DEV_HEADS]);
                    string heads = string.Empty;
                    // Length counts every element of the 2-D array, so halving it gives the row
                    // count for a two-column array. For example, a 3×2 array has Length 6, which
                    // gives rows 0 to 2.
                    for (int i = 0; i < arrHeads.Length / 2; i++)
                    {
                        // Rows with a null key are skipped. Each kept row adds key:value followed
                        // by a backslash and a pipe; rows ("A","1") and ("B","2") give
                        // "A:1\|B:2\|" before trimming.
                        if (arrHeads[i, 0] != null)
                            heads = heads + ValueConverter.StrDBSafe(arrHeads[i, 0]) + ":" + ValueConverter.StrDBSafe(arrHeads[i, 1]) + "\\|";
                    }
                    // When no row has a key, heads stays empty and an empty value is written in
                    // its slot.
                    heads = heads.TrimEnd('|');

                    // Values are appended in order: numbers pass through ValueConverter.Int and
                    // text through ValueConverter.StrDBSafe, separated by quote and comma
                    // fragments. Reordering any of these appends changes which value lands in
                    // which column slot.
                    string objCmd = CommandTypes.INSERT_MACHINES_INFO_SQL
                        + ValueConverter.Int(objInput[PayDataConsts.DEVICE_VENDOR_ID]) + QueryConstants.CommaStringConst
                        + ValueConverter.StrDBSafe(objInput[PayDataConsts.MODEL_NO]) + "','" + ValueConverter.StrDBSafe(objInput[PayDataConsts.DEVICE_SR_NO]) + QueryConstants.WhiteSpaceComma
                        + Users.CompanyID + QueryConstants.CommaSpaceQuotesConst
                        + ValueConverter.StrDBSafe(objInput[PayDataConsts.TEXT_FIELD]) + StringTable.ResolveString(143334929)
                        + ValueConverter.StrDBSafe(objInput[PayDataConsts.VALUE_FIELD]) + StringTable.ResolveString(143334929)
                        + ValueConverter.StrDBSafe(objInput[PayDataConsts.ID_FIELD]) + StringTable.ResolveString(143334929)
                        + heads + StringTable.ResolveString(143332080)
                        + ValueConverter.Int(objInput[PayDataConsts.TIME_OUT]) + StringTable.ResolveString(143331851)
                        + ValueConverter.Int(objInput[PayDataConsts.TRANSACTION_SIZE]) + StringTable.ResolveString(143331851)
                        + ValueConverter.Int(objInput[PayDataConsts.TIME_ZONE]) + QueryConstants.CommaSpaceQuotesConst
                        + ValueConverter.StrDBSafe(objInput[PayDataConsts.PROTOCOL_TYPE]) + StringTable.ResolveString(143219661)
                        + ValueConverter.StrDBSafe(objInput[StringTable.ResolveString(144057898)]) + StringTable.ResolveString(143334929)
                        + ValueConverter.StrDBSafe(objInput[StringTable.ResolveString(143174654)]) + StringTable.ResolveString(143334929)
                        + ValueConverter.StrDBSafe(objInput[StringTable.ResolveString(144057870)]) + "','"
                        + ValueConverter.Int(objInput[StringTable.ResolveString(144587061)]) + "','"
                        + ValueConverter.Int(objInput[StringTable.ResolveString(143365858)]) + QueryConstants.CloseParenthesisString;

                    return msDT.UpdateDB(objCmd, out errorMessage);
                }
            }
            // Returns 0 without a database call when the input is not a dictionary or the
            // operation is not insertMachines.
            return 0;
        }

        /// <summary>
        /// Updates one device row from the same input fields as the insert, plus the YEAR value.
        /// The target row is chosen by DEVICE_ID at the end of the command, and the method returns
        /// the UpdateDB result or 0.
        /// </summary>
        int IDao.UpdateData(object input, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (input is HybridDictionary)
            {
                HybridDictionary objInput = (HybridDictionary)input;
                if (ValueConverter.Str(objInput[OperationTypes.Operation]) == OperationTypes.updateMachine)
                {
                    // Same precondition as the insert: DEV_HEADS must be a non-null two-column
                    // string array.
                    string[,] arrHeads = (string[,])(objInput[PayDataConsts.DEV_HEADS]);
                    string heads = string.Empty;
                    for (int i = 0; i < arrHeads.Length / 2; i++)
                    {
                        if (arrHeads[i, 0] != null)
                            heads = heads + ValueConverter.StrDBSafe(arrHeads[i, 0]) + ":" + ValueConverter.StrDBSafe(arrHeads[i, 1]) + "\\|";
                    }
                    heads = heads.TrimEnd('|');
                    // The PART fragments are placed between the values in a fixed order, and the
                    // command ends with DEVICE_ID, so each update applies to the row with that
                    // device id.
                    string objCmd = CommandTypes.CMD_UPDATE_MACHINE_PARTONE + ValueConverter.Int(objInput[PayDataConsts.DEVICE_VENDOR_ID]) + CommandTypes.CMD_UPDATE_MACHINE_PARTTWO + ValueConverter.StrDBSafe(objInput[PayDataConsts.MODEL_NO]) + CommandTypes.CMD_UPDATE_MACHINE_PARTTHREE + ValueConverter.StrDBSafe(objInput[PayDataConsts.DEVICE_SR_NO])
                        + CommandTypes.CMD_UPDATE_MACHINE_PARTFOUR + Users.CompanyID + CommandTypes.CMD_UPDATE_MACHINE_PARTFIVE + ValueConverter.StrDBSafe(objInput[PayDataConsts.TEXT_FIELD]) + CommandTypes.CMD_UPDATE_MACHINE_PARTSIX
                        + ValueConverter.StrDBSafe(objInput[PayDataConsts.VALUE_FIELD]) + CommandTypes.CMD_UPDATE_MACHINE_PARTSEVEN + ValueConverter.StrDBSafe(objInput[PayDataConsts.ID_FIELD]) + CommandTypes.CMD_UPDATE_MACHINE_PARTEIGHT + heads + CommandTypes.CMD_UPDATE_MACHINE_PARTNINE + ValueConverter.Int(objInput[PayDataConsts.TIME_OUT]) + CommandTypes.CMD_UPDATE_MACHINE_PARTTEN
                        + ValueConverter.Int(objInput[PayDataConsts.TRANSACTION_SIZE]) + CommandTypes.CMD_UPDATE_MACHINE_PARTELEVEN + ValueConverter.Int(objInput[PayDataConsts.TIME_ZONE]) + CommandTypes.CMD_UPDATE_MACHINE_PARTTWELVE + ValueConverter.StrDBSafe(objInput[PayDataConsts.PROTOCOL_TYPE]) + CommandTypes.CMD_UPDATE_MACHINE_PARTTHIRTEEN
                        + ValueConverter.StrDBSafe(objInput[StringTable.ResolveString(144057898)]) + StringTable.ResolveString(144057815) + ValueConverter.StrDBSafe(objInput[StringTable.ResolveString(143174654)]) + StringTable.ResolveString(144057771) + ValueConverter.StrDBSafe(objInput[StringTable.ResolveString(144057870)]) + StringTable.ResolveString(144171508)
                        + ValueConverter.Int(objInput[StringTable.ResolveString(144587061)]) + StringTable.ResolveString(144171463) + ValueConverter.Int(objInput[PayDataConsts.YEAR])
                        + StringTable.ResolveString(144057444) + ValueConverter.Int(objInput[PayDataConsts.DEVICE_ID]);
                    return msDT.UpdateDB(objCmd, out errorMessage);
                }
            }
            // Returns 0 without a database call when the input is not a dictionary or the
            // operation is not updateMachine.
            return 0;
        }

        /// <summary>
        /// Returns null with an empty error message for any input; no query is built.
        /// </summary>
        DataSet IDao.SelectDataSet(object input, out string errorMessage)
        {
            errorMessage = string.Empty;
            return null;
        }

        #endregion
    }
}
