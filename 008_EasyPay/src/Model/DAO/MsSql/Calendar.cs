/*
 * Reads calendar and punch data for the company in Users.CompanyID through the explicit IDao
 * members of Calendar. Each call takes a HybridDictionary whose "ReadMode" entry picks the SQL
 * text to assemble. Other dictionary entries and values from the static Users session are
 * concatenated into that text. The per-instance MSDataTier runs the text and passes its error
 * message back through outErrorMsg. Input of any other type makes both query methods return null
 * without touching the database, and CheckRecordExist performs no lookup.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using EasyPay;
    using System;
    using System.Collections.Specialized;
    using System.Data;

    public class Calendar : BaseDao, Model.DAO.IDao
    {
        /// <summary>
        /// Each Calendar instance owns its own data tier, and every query in this class is sent
        /// through it.
        /// </summary>
        private DAL.MSDataTier objMS = new DAL.MSDataTier();

        /// <summary>
        /// Builds one SQL batch for "FETCH_USER_CALENDAR" and returns the DataSet the data tier
        /// produces from it. For any other ReadMode, strQuery stays empty and that empty text is
        /// still handed to ExecuteDataSet.
        /// </summary>
        System.Data.DataSet Model.DAO.IDao.SelectDataSet(object anyObject, out string outErrorMsg)
        {
            outErrorMsg = string.Empty;
            if (anyObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictData = (System.Collections.Specialized.HybridDictionary)anyObject;
                string strQuery = string.Empty;
                if (ValueConverter.Str(dictData["ReadMode"]) == "FETCH_USER_CALENDAR")
                {
                    // The outer select keeps every row of subquery a and pulls shift columns from
                    // subquery b. When b has no match, ISNULL turns tnasettings into 1 while the
                    // other b columns stay NULL.
                    strQuery = "SELECT a.*,isnull(b.tnasettings,1) as tnasettings,b.inout_complete as inout,b.sft_timings,b.sft_id FROM ";
                    // Subquery a lists each distinct combination of employee code, week off, month
                    // and shifts among employees that have in/out records, limited by the next
                    // line to the current company.
                    strQuery = strQuery + "(SELECT DISTINCT c.EMPLOYEE_ID,c.WEEK_OFF,d.MOnth,d.SHIFTS FROM T0040_EMPLOYEE_MASTER AS c INNER JOIN T0150_EMP_INOUT_RECORD AS d ON c.Emp_ID = d.Emp_ID ";
                    strQuery = strQuery + "WHERE d.Cmp_Id = " + Users.CompanyID + ") AS a LEFT OUTER JOIN (SELECT DISTINCT MONTH, SFt_ID, TnaSettings,sft_timings,inout_complete FROM ";
                    // The employee filter takes precedence. When EmployeeId converts to a number
                    // above 0, BranchId is ignored, and when neither converts above 0 no employee
                    // restriction is added. Both go through ValueConverter.Int, so only numbers
                    // are written into the text.
                    if (dictData.Contains("EmployeeId") && ValueConverter.Int(dictData["EmployeeId"]) > 0)
                    {
                        strQuery = strQuery + " AND a.EMPLOYEE_ID = " + ValueConverter.Int(dictData["EmployeeId"]) + StringTable.ResolveString(143331888);
                    }
                    else if (dictData.Contains("BranchId") && ValueConverter.Int(dictData["BranchId"]) > 0)
                    {
                        strQuery = strQuery + " AND a.EMPLOYEE_ID in (select emp_id from T0040_employee_master where branch_Id=" + ValueConverter.Int(dictData["BranchId"]) + StringTable.ResolveString(143331888);
                    }
                    string checkUndefinedWeekOff = string.Empty;
                    // Unless ShowUndefinedCalendar is true, rows must have b.sft_id above 0.
                    // ISNULL maps a missing match to 0, so employees without a shift row drop out.
                    if (!ValueConverter.Bool(dictData["ShowUndefinedCalendar"]))
                    {
                        checkUndefinedWeekOff = " AND ISNULL(b.sft_id,0) > 0";
                    }
                    // Consolidated requests use the literal 0 instead of the a.Shifts column and,
                    // two lines down, 0 as shiftId. monthNo is read from the same dictionary key
                    // as shiftId. With that key holding 5, a regular request gives monthNo 5,
                    // shiftId 5 and a.Shifts, while a consolidated one gives monthNo 5, shiftId 0
                    // and 0.
                    string checkRegularUser = ((!ValueConverter.Bool(dictData["IsConsolidated"])) ? "a.Shifts" : "0");
                    int monthNo = ValueConverter.Int(dictData[StringTable.ResolveString(143282841)]);
                    int shiftId = ((!ValueConverter.Bool(dictData["IsConsolidated"])) ? ValueConverter.Int(dictData[StringTable.ResolveString(143282841)]) : 0);
                    // RequestMonthDate is reduced to the first day of its month by the yyyy-MM-01
                    // format, so any day in a month yields the same text. The week-off condition
                    // goes through a string substitution before insertion here and again two lines
                    // down, with different replacements each time.
                    strQuery = strQuery + StringTable.ResolveString(144371896) + ValueConverter.Date(dictData["RequestMonthDate"]).ToString("yyyy-MM-01") + StringTable.ResolveString(144371857) + shiftId + checkUndefinedWeekOff.Replace(StringTable.ResolveString(143362539), StringTable.ResolveString(143306936));
                    strQuery += StringTable.ResolveString(144375754);
                    strQuery = strQuery + StringTable.ResolveString(144375768) + ValueConverter.Date(dictData["RequestMonthDate"]).ToString("yyyy-MM-01") + StringTable.ResolveString(144375734) + shiftId + checkUndefinedWeekOff.Replace(StringTable.ResolveString(143362539), StringTable.ResolveString(143383212));
                    strQuery += StringTable.ResolveString(144375754);
                    strQuery = strQuery + StringTable.ResolveString(144375325) + shiftId;
                    strQuery += StringTable.ResolveString(144375754);
                    strQuery = strQuery + StringTable.ResolveString(144375466) + shiftId;
                    strQuery += StringTable.ResolveString(144375129);
                    // From here the batch is built from StringTable fragments interleaved with
                    // shiftId, monthNo, the regular-user expression and two dictionary entries,
                    // the request month date and one other. Each entry passes through StrDBSafe
                    // first. The order of appends is the order of the SQL text, so moving a line
                    // changes the statement.
                    strQuery = strQuery + StringTable.ResolveString(144375040) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(144375215) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144375168) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(144374885) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144374908) + checkRegularUser
                        + StringTable.ResolveString(143286638) + monthNo;
                    strQuery = strQuery + StringTable.ResolveString(144374845) + shiftId
                        + StringTable.ResolveString(143270562) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(143270532) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144374464) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(143270234) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144374405) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(143270393) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(143270353) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(144374143) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(144374065) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144374024) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144374242);
                    strQuery = strQuery + StringTable.ResolveString(144374171) + shiftId
                        + StringTable.ResolveString(144361432) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(143105869) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144361072);
                    strQuery = strQuery + StringTable.ResolveString(144361049) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(144361182) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144361134) + shiftId
                        + StringTable.ResolveString(144360807);
                    strQuery += StringTable.ResolveString(144360709);
                    strQuery += StringTable.ResolveString(144360859);
                    strQuery = strQuery + StringTable.ResolveString(144360538) + checkRegularUser + StringTable.ResolveString(143263852) + monthNo + StringTable.ResolveString(143288242);
                    strQuery += StringTable.ResolveString(144360271);
                    // The same pair of dictionary values, wrapped by the same fragment, is
                    // appended again a few lines below, so the two blocks are built alike.
                    strQuery = strQuery + StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)]) + StringTable.ResolveString(143105869) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"]) + StringTable.ResolveString(143288107);
                    strQuery += StringTable.ResolveString(144360099);
                    strQuery = strQuery + StringTable.ResolveString(143106057) + shiftId;
                    strQuery += StringTable.ResolveString(143106287);
                    strQuery += StringTable.ResolveString(143109963);
                    strQuery += StringTable.ResolveString(144360076);
                    strQuery = strQuery + StringTable.ResolveString(143288107) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)]) + StringTable.ResolveString(143105869) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"]) + StringTable.ResolveString(143288107);
                    strQuery += StringTable.ResolveString(144360099);
                    strQuery = strQuery + StringTable.ResolveString(143106057) + shiftId;
                    strQuery += StringTable.ResolveString(144359654);
                    strQuery += StringTable.ResolveString(143109963);
                    strQuery = strQuery + StringTable.ResolveString(144359632) + shiftId
                        + StringTable.ResolveString(144363047) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(144363067) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144363037) + ValueConverter.StrDBSafe(dictData[StringTable.ResolveString(143278071)])
                        + StringTable.ResolveString(144363252) + ValueConverter.StrDBSafe(dictData["RequestMonthDate"])
                        + StringTable.ResolveString(144363212);
                }
                // Runs whatever text was built, possibly empty, and returns the data tier's
                // DataSet with its error text in outErrorMsg.
                return objMS.ExecuteDataSet(strQuery, out outErrorMsg);
            }
            // Non-dictionary input, null included, returns null with an empty error message.
            return null;
        }

        /// ------------------------------------------------------------------------
        /// <summary>
        /// Select DataRows.
        /// </summary>
        /// <param name="anyObject">Either DataRow or HybridDictionary.</param>
        /// <param name="outErrorMsg">Error.</param>
        /// <returns>Returns DataTable</returns>
        /// ------------------------------------------------------------------------
        System.Data.DataTable Model.DAO.IDao.SelectData(object anyObject, out string outErrorMsg)
        {
            outErrorMsg = string.Empty;
            if (anyObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dictData = (System.Collections.Specialized.HybridDictionary)anyObject;
                string strQuery = string.Empty;
                // For "SELECT_PUNCHES_WITH_DESCRIPTION", an employee-id list is wrapped in a
                // subquery aliased t and narrowed by login role and requested employee, then the
                // session's sort clause is appended. Other modes leave strQuery empty.
                if (ValueConverter.Str(dictData["ReadMode"]) == "SELECT_PUNCHES_WITH_DESCRIPTION")
                {
                    string strPageEmployees = string.Empty;
                    // ESS managers get the branches listed in Users.CompanyGroup, inserted
                    // unchanged into the IN list. Everyone else gets every branch of
                    // Users.CompanyID.
                    if (Users.ModuleName == "ESS" && Users.ESSManager)
                    {
                        strPageEmployees = " AND branch_id IN (" + Users.CompanyGroup + ")";
                    }
                    else
                    {
                        strPageEmployees = " AND branch_id IN (SELECT branch_id FROM T0020_BRANCH_MASTER WHERE Cmp_ID = " + Users.CompanyID + ")";
                    }
                    string wrapQuery = "SELECT emp_id FROM T0040_EMPLOYEE_MASTER " + QueryConstants.sqlPlus + " T0030_BRANCH_MASTER ON T0040_EMPLOYEE_MASTER.BRANCH_ID = T0030_BRANCH_MASTER.BRANCH_ID ";
                    // The StringTable text sits before the employee-id subquery inside the
                    // parentheses. QueryConstants.condPlus follows the alias so the conditions
                    // below attach to it.
                    strQuery = "SELECT * FROM (" + StringTable.ResolveString(144362935) + wrapQuery + strPageEmployees + ") AS t" + QueryConstants.condPlus;
                    // An ESS user who is not a manager is limited to their own LoginEmployeeId.
                    if (Users.ModuleName == "ESS" && !Users.ESSManager)
                    {
                        strQuery = strQuery + " t.emp_id = " + Users.LoginEmployeeId + "";
                    }
                    if (ValueConverter.Bool(dictData["FilterSingleEmployee"]) && ValueConverter.Int(dictData[StringTable.ResolveString(143282841)]) > 0)
                    {
                        // The leading AND is written only when the ESS self-restriction above was
                        // added, so the two conditions join. An admin requesting employee 12 gets
                        // just t.emp_id = 12, while an ESS employee gets their own id AND t.emp_id
                        // = 12.
                        strQuery = strQuery + ((Users.ModuleName == "ESS" && !Users.ESSManager) ? " AND" : "") + " t.emp_id = " + ValueConverter.Int(dictData[StringTable.ResolveString(143282841)]) + "";
                    }
                    // The sort statement goes last so it follows every filter.
                    strQuery += Users.QuerySortStatement;
                }
                return objMS.ExecuteDataTable(strQuery, out outErrorMsg);
            }
            return null;
        }

        /// <summary>
        /// Always returns false with an empty error message; no query runs.
        /// </summary>
        bool Model.DAO.IDao.CheckRecordExist(object anyObject, out string outErrorMsg)
        {
            outErrorMsg = string.Empty;
            return false;
        }
    }
}
