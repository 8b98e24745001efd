/*
 * Builds report and attendance SQL for SQL Server and runs it through one shared MSDataTier
 * instance. Each IDao member reads its parameters from a HybridDictionary and branches on a mode
 * key ("QryMode", or "mode" for the existence check). It builds T-SQL by string concatenation,
 * with Users.CompanyID read at the moment each query is built. Reads return DataTables, writes
 * return the count that UpdateDB reports, and the existence check returns the bool from
 * checkloginexist. Several caller-supplied date lists and single dates go through SqlDateList or
 * SqlDigits, which keep only digits, before they reach DELETE, IN and VALUES clauses. The only
 * result shaped in memory is the holiday calendar, which folds per-month totals into a fixed
 * twelve-row table.
 */
using Conversion;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;

using static Conversion.C;
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so its members can be reached only through an IDao reference and
    /// not through a RptDynamicReports variable. SelectData, DeleteData and CheckRecordExist return
    /// null, 0 or false, with an empty error message, when the argument is not a HybridDictionary.
    /// </summary>
    public class RptDynamicReports : BaseDao, IDao
    {
        /// <summary>
        /// Created with the DAO and shared by every member. All SQL in this class runs through its
        /// ExecuteDataTable, UpdateDB or checkloginexist methods.
        /// </summary>
        DAL.MSDataTier objdatamgr = new DAL.MSDataTier();


        public RptDynamicReports()
        {

        }

        #region Begin IDAO Members

        /// <summary>
        /// Dispatches on QryMode. Each branch builds one SELECT and returns the DataTable from
        /// ExecuteDataTable, which also sets _strErrMsg. An unknown mode, or input that is not a
        /// HybridDictionary, falls through to the final null with _strErrMsg left empty, so callers
        /// must check for null.
        /// </summary>
        DataTable IDao.SelectData(object TObjData, out string _strErrMsg)
        {
            // Set first because C# requires an out parameter to be assigned on every return path,
            // including the null return at the end.
            _strErrMsg = string.Empty;

            if (TObjData is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objTempData = (System.Collections.Specialized.HybridDictionary)TObjData;

                string strQRY = string.Empty;

                // A C# string switch compares ordinally and is case-sensitive, so
                // "gethfolidaydates" or a trailing space matches no label and the method ends with
                // null.
                switch (C.Str(objTempData["QryMode"]))
                {
                    // Both MINUSHOLIDAY modes run the same listing. Style 103 renders the start
                    // and end dates as dd/mm/yyyy text, and the ORDER BY uses the underlying date
                    // column, so rows sort by date and not by that text.
                    case "MINUSHOLIDAYSATURDAY":
                        strQRY = "SELECT HOLIDAY_NAME,CONVERT(NVARCHAR(10),HOLIDAY_START_DT,103) AS dt_HOLIDAY_START_DT_103,CONVERT(NVARCHAR(10),HOLIDAY_END_DT,103) AS dt_HOLIDAY_END_DT_103  from BIO_HOLIDAY_TABLE WHERE COMPANY_ID =" + Users.CompanyID + " ORDER BY HOLIDAY_START_DT ";
                        return objdatamgr.ExecuteDataTable(strQRY, out _strErrMsg);

                    case "MINUSHOLIDAYSUNDAY":
                        strQRY = "SELECT HOLIDAY_NAME,CONVERT(NVARCHAR(10),HOLIDAY_START_DT,103) AS dt_HOLIDAY_START_DT_103,CONVERT(NVARCHAR(10),HOLIDAY_END_DT,103) AS dt_HOLIDAY_END_DT_103  from BIO_HOLIDAY_TABLE WHERE COMPANY_ID =" + Users.CompanyID + " ORDER BY HOLIDAY_START_DT ";
                        return objdatamgr.ExecuteDataTable(strQRY, out _strErrMsg);

                    case "GETHOLIDAYDATES":
                        // Groups holiday rows by month name and year. COUNT runs over the joined
                        // map rows, so a holiday mapped to three designation rows adds 3 to
                        // HOLIDAY_COUNT. The minus flags are converted to INT so SUM can total
                        // them. HOLIDAY_MONTH comes out as "<month name> <year>".
                        strQRY = "SELECT MIN(HM.HOLIDAY_START_DT) AS dt_HOLIDAY_START_DT,DATENAME(MONTH,HM.HOLIDAY_START_DT) + ' ' + DATENAME(YEAR,HM.HOLIDAY_START_DT) AS HOLIDAY_MONTH,"
                              + " COUNT(HM.HOLIDAY_ID) AS HOLIDAY_COUNT,SUM(CONVERT(INT,DT.IS_MINUS_SATURDAY)) AS SATURDAY_COUNT,SUM(CONVERT(INT,DT.IS_MINUS_SUNDAY)) AS MINUS_SUNDAY"
                              + " FROM BIO_HOLIDAY_TABLE HM INNER JOIN BIO_DESIGNATION_HOLIDAY_MAP_DT DT ON HM.HOLIDAY_ID=DT.HOLIDAY_ID AND HM.COMPANY_ID=DT.COMPANY_ID"
                              + " AND DT.COMPANY_ID=" + Users.CompanyID
                              + " GROUP BY DATENAME(MONTH,HM.HOLIDAY_START_DT),DATENAME(YEAR,HM.HOLIDAY_START_DT)";

                        DataTable dtHolidaymaster = objdatamgr.ExecuteDataTable(strQRY, out _strErrMsg);

                        // A template with one row per calendar month, in calendar order, so the
                        // report lists all twelve months even when a month has no holidays. The
                        // three count columns are typed int and stay DBNull for months with no
                        // matching group. The start-date column has the default string type.
                        DataTable temp = new DataTable();
                        temp.Clear();
                        temp.Columns.Add("dt_HOLIDAY_START_DT");
                        temp.Columns.Add("QUARTER_NAME");
                        temp.Columns.Add("MONTH_NAME");
                        temp.Columns.Add("TOTAL_HOLIDAYS", typeof(int));
                        temp.Columns.Add("MINUS_SATURDAY", typeof(int));
                        temp.Columns.Add("MINUS_SUNDAY", typeof(int));

                        // January row: the month name is the key that the matching loop below uses
                        // to find each template row.
                        DataRow dr = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr["QUARTER_NAME"] = string.Empty;
                        dr["MONTH_NAME"] = "January";
                        temp.Rows.Add(dr);

                        DataRow dr1 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        // Quarter labels sit only on February, May, August and November, the
                        // middle month of each three-month block. The other rows get an empty
                        // string.
                        dr1["QUARTER_NAME"] = "Q1";
                        dr1["MONTH_NAME"] = "February";
                        temp.Rows.Add(dr1);

                        DataRow dr2 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr2["QUARTER_NAME"] = string.Empty;
                        dr2["MONTH_NAME"] = "March";
                        temp.Rows.Add(dr2);

                        DataRow dr3 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr3["QUARTER_NAME"] = string.Empty;
                        dr3["MONTH_NAME"] = "April";
                        temp.Rows.Add(dr3);

                        DataRow dr4 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr4["QUARTER_NAME"] = "Q2";
                        dr4["MONTH_NAME"] = "May";
                        temp.Rows.Add(dr4);

                        DataRow dr5 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr5["QUARTER_NAME"] = string.Empty;
                        dr5["MONTH_NAME"] = "June";
                        temp.Rows.Add(dr5);

                        DataRow dr6 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr6["QUARTER_NAME"] = string.Empty;
                        dr6["MONTH_NAME"] = "July";
                        temp.Rows.Add(dr6);

                        DataRow dr7 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr7["QUARTER_NAME"] = "Q3";
                        dr7["MONTH_NAME"] = "August";
                        temp.Rows.Add(dr7);

                        DataRow dr8 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr8["QUARTER_NAME"] = string.Empty;
                        dr8["MONTH_NAME"] = "September";
                        temp.Rows.Add(dr8);

                        DataRow dr9 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr9["QUARTER_NAME"] = string.Empty;
                        dr9["MONTH_NAME"] = "October";
                        temp.Rows.Add(dr9);

                        DataRow dr10 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr10["QUARTER_NAME"] = "Q4";
                        dr10["MONTH_NAME"] = "November";
                        temp.Rows.Add(dr10);

                        DataRow dr11 = temp.NewRow();
                        dr["dt_HOLIDAY_START_DT"] = string.Empty;
                        dr11["QUARTER_NAME"] = string.Empty;
                        dr11["MONTH_NAME"] = "December";
                        temp.Rows.Add(dr11);

                        // MonthName and drQry are reused on each pass of the loop below.
                        string MonthName = string.Empty;
                        DataRow[] drQry;
                        // For each aggregated group, the first space-separated token of
                        // HOLIDAY_MONTH is taken and matched to a template row. For example,
                        // "March <year>" gives "March", which finds the third row. Groups for the
                        // same month in different years land on the same row, and each overwrites
                        // the one before. The query has no ORDER BY, so the row keeps whichever
                        // group the result lists last.
                        foreach (DataRow drHoliday in dtHolidaymaster.Rows)
                        {
                            MonthName = C.Str(drHoliday["HOLIDAY_MONTH"]);
                            MonthName = MonthName.Split(' ')[0];
                            // Matching depends on DATENAME returning the same English month names
                            // the template uses. Any other spelling makes Select return an empty
                            // array.
                            drQry = temp.Select("MONTH_NAME='" + MonthName + "'");
                            // An unmatched month leaves the template unchanged, so its counts stay
                            // DBNull rather than zero.
                            if (drQry != null && drQry.Length > 0)
                            {
                                // Copies the earliest start date and the three totals onto the
                                // matched month. SATURDAY_COUNT is stored under MINUS_SATURDAY,
                                // and MINUS_SUNDAY keeps its name.
                                drQry[0]["dt_HOLIDAY_START_DT"] = drHoliday["dt_HOLIDAY_START_DT"];
                                drQry[0]["TOTAL_HOLIDAYS"] = drHoliday["HOLIDAY_COUNT"];
                                drQry[0]["MINUS_SATURDAY"] = drHoliday["SATURDAY_COUNT"];
                                drQry[0]["MINUS_SUNDAY"] = drHoliday["MINUS_SUNDAY"];
                            }
                        }
                        // Returned even when the aggregate query yields no rows, giving twelve
                        // rows with labels and empty totals.
                        return temp;

                    case "GETALLDEPARTMENT":
                        // Departments of the current company only, in no defined order.
                        strQRY = "SELECT DM.DEPT_ID, DM.DEPT_DESC FROM BIO_DEPARTMENT_MASTER DM WHERE COMPANY_ID = " + Users.CompanyID;
                        return objdatamgr.ExecuteDataTable(strQRY, out _strErrMsg);
                    case "SELECTEMPBIOMERTIC":
                        // Has no COMPANY_ID condition, so it lists every row of the employee
                        // master, ordered by code.
                        strQRY = "SELECT DM.EMP_CODE,DM.EMP_FIRST_NAME FROM BIO_EMPLOYEE_MASTER DM ORDER BY DM.EMP_CODE ";
                        return objdatamgr.ExecuteDataTable(strQRY, out _strErrMsg);
                    case "GETSHIFTTYPE":
                        // Joins each shift to its time rows, so a shift with several time rows
                        // appears once per row. The company condition sits in the join on the time
                        // table. Style 108 gives times as hh:mi:ss text.
                        strQRY = "SELECT DM.SHIFT_ID,DM.SHIFT_DESC,CONVERT(VARCHAR,TIM.ST_TIME,108) AS ST_TIME,CONVERT(VARCHAR,TIM.END_TIME,108) AS END_TIME,TIM.IS_ST_NEXTDAY,TIM.IS_END_NEXTDAY FROM BIO_SHIFT_MASTER DM INNER JOIN BIO_SHIFT_TIME_MASTER TIM ON DM.SHIFT_ID=TIM.SHIFT_ID AND TIM.COMPANY_ID=" + Users.CompanyID;
                        return objdatamgr.ExecuteDataTable(strQRY, out _strErrMsg);
                    case "GETCATEGORYTYPE":
                        // Picks the source master table from CategoryType. Every branch except
                        // EmployeeType aliases its columns to CATEGORY_ID and CATEGORY_DESC.
                        // EmployeeType returns EMPLOYEE_TYPE_ID and EMPLOYEE_TYPE_DESC instead.
                        // The values differ, so at most one of these independent ifs assigns the
                        // query.
                        string strCategory = string.Empty;

                        // The shift category is requested with the value "GETSHIFTTYPE", unlike
                        // the plain words the other categories use.
                        if (C.Str(objTempData["CategoryType"]) == "GETSHIFTTYPE")
                        {
                            strCategory = "SELECT SM.SHIFT_ID AS CATEGORY_ID,SM.SHIFT_DESC AS CATEGORY_DESC FROM BIO_SHIFT_MASTER SM WHERE SM.COMPANY_ID=" + Users.CompanyID;
                        }
                        if (C.Str(objTempData["CategoryType"]) == "EmployeeType")
                        {
                            strCategory = "SELECT WT.EMPLOYEE_TYPE_ID,WT.EMPLOYEE_TYPE_DESC from BIO_EMPLOYEE_TYPE WT WHERE WT.COMPANY_ID=" + Users.CompanyID;
                        }
                        if (C.Str(objTempData["CategoryType"]) == "Department")
                        {
                            strCategory = "SELECT DM.DEPT_ID AS CATEGORY_ID,DM.DEPT_DESC AS CATEGORY_DESC FROM BIO_DEPARTMENT_MASTER DM WHERE DM.COMPANY_ID=" + Users.CompanyID;
                        }
                        if (C.Str(objTempData["CategoryType"]) == "Designation")
                        {
                            strCategory = "SELECT DS.DESIGNATION_ID AS CATEGORY_ID,DS.DESIGNATION_DESC AS CATEGORY_DESC FROM BIO_DESIGNATION_MASTER DS WHERE DS.COMPANY_ID=" + Users.CompanyID;
                        }
                        if (C.Str(objTempData["CategoryType"]) == "Branch")
                        {
                            strCategory = "SELECT BM.BRANCH_ID AS CATEGORY_ID,BM.BRANCH_DESC AS CATEGORY_DESC FROM BIO_BRANCH_MASTER BM WHERE BM.COMPANY_ID=" + Users.CompanyID;
                        }
                        if (C.Str(objTempData["CategoryType"]) == "Grade")
                        {
                            strCategory = "SELECT GM.GRADE_ID AS CATEGORY_ID,GM.GRADE_DESC AS CATEGORY_DESC FROM BIO_GRADE_MASTER GM WHERE GM.COMPANY_ID=" + Users.CompanyID;
                        }
                        if (C.Str(objTempData["CategoryType"]) == "Location")
                        {
                            strCategory = "SELECT LM.LOCATION_ID AS CATEGORY_ID,LM.LOCATION_DESC AS CATEGORY_DESC FROM BIO_LOCATION_MASTER LM WHERE LM.COMPANY_ID=" + Users.CompanyID;
                        }
                        if (C.Str(objTempData["CategoryType"]) == "Division")
                        {
                            strCategory = "SELECT DV.DIVISION_ID AS CATEGORY_ID,DV.DIVISION_DESC AS CATEGORY_DESC FROM BIO_DIVISION_MASTER DV WHERE DV.COMPANY_ID=" + Users.CompanyID;
                        }
                        return objdatamgr.ExecuteDataTable(strCategory, out _strErrMsg);
                    case "GETPRESENTEMPLOYEE":
                        string str = string.Empty;

                        // Lists active employees who have at least one check-in row on the given
                        // day. In calendar mode, TranDate is compared as a number with the
                        // style-112 yyyymmdd text, so an eight-digit yyyymmdd integer matches rows
                        // whose check-in date formats to the same digits. The department filter
                        // always applies here, and the result has no ORDER BY.
                        if (C.Str(objTempData["CalendarType"]) == "EMPWISECALENDAR")
                        {
                            str = "SELECT EMP.EMP_CODE,EMP.EMP_FIRST_NAME"
                                + " FROM BIO_EMPLOYEE_MASTER EMP WHERE EMP.IS_ACTIVE='Y'"
                                + " AND EMP.EMP_CODE IN (SELECT CH.EMP_CODE FROM BIO_CHECKINOUT_HISTORY CH"
                                + " WHERE CONVERT(NVARCHAR(10),CH.CHECKINDATE,112)=" + C.Int(objTempData["TranDate"])
                                + ") AND EMP.DEPT_ID=" + C.Int(objTempData["ListingPara1"])
                                + " AND EMP.COMPANY_ID=" + Users.CompanyID + " ";
                        }
                        else
                        {
                            // Without calendar mode, the day is the server's current date from
                            // GETDATE.
                            str = "SELECT EMP.EMP_CODE,EMP.EMP_FIRST_NAME"
                                + " FROM BIO_EMPLOYEE_MASTER EMP WHERE EMP.IS_ACTIVE='Y'"
                                + " AND EMP.EMP_CODE IN (SELECT CH.EMP_CODE FROM BIO_CHECKINOUT_HISTORY CH"
                                + " WHERE CONVERT(NVARCHAR(10),CH.CHECKINDATE,112)=CONVERT(NVARCHAR(10),GETDATE(),112))"
                                + " AND EMP.COMPANY_ID=" + Users.CompanyID;
                            // The department filter is added only for a positive ListingPara1, so
                            // 0 or a missing value lists present employees of every department.
                            if (C.Int(objTempData["ListingPara1"]) > 0)
                            {
                                str = str + " AND EMP.DEPT_ID=" + C.Int(objTempData["ListingPara1"]);
                            }
                            // Appended after the optional department condition because ORDER BY
                            // has to follow every WHERE condition in the statement.
                            str += " ORDER BY EMP.EMP_CODE";
                        }
                        return objdatamgr.ExecuteDataTable(str, out _strErrMsg);
                    case "GETLIVEPUNCH":
                        string strLiceP = string.Empty;
                        // Returns only check-in punches (CHECKTYPE 'I'), with time shown as
                        // hh:mi:ss. The inner join to INT_COMPANY_ATTENDANCE drops any punch that
                        // has no row with the same subscriber and company, which is where
                        // COMPANY_NAME comes from.
                        strLiceP = "SELECT EMP.EMP_CODE,EMP.EMP_FIRST_NAME, CONVERT(VARCHAR,CH.CHECKINDATE,108) AS PUNCH_TIME, CH.ATT_DEVICE_IN AS DEVICE_NAME, CA.COMPANY_NAME"
                           + " FROM BIO_EMPLOYEE_MASTER EMP INNER JOIN BIO_CHECKINOUT_HISTORY CH ON EMP.EMP_CODE = CH.EMP_CODE AND EMP.COMPANY_ID = CH.COMPANY_ID"
                           + " INNER JOIN INT_COMPANY_ATTENDANCE CA ON CH.SUBSCRIBER_ID = CA.SUBSCRIBER_ID AND CH.COMPANY_ID = CA.COMPANY_ID "
                           + " WHERE EMP.IS_ACTIVE='Y' AND CH.CHECKTYPE = 'I'"
                           + " AND CH.COMPANY_ID=" + Users.CompanyID;
                        // The date range and the DEPT_CODE department filter are added together,
                        // and only when both bounds are positive. Both bounds are inclusive
                        // against the yyyymmdd text. If either bound is 0, the query returns every
                        // active check-in of the company, for any date and any department.
                        if (C.Int(objTempData["FromDate"]) > 0 && C.Int(objTempData["ToDate"]) > 0)
                        {
                            strLiceP = strLiceP + " AND CONVERT(NVARCHAR(10),CH.CHECKINDATE,112) >= " + C.Int(objTempData["FromDate"])
                               + " AND EMP.DEPT_ID=" + C.Int(objTempData["DEPT_CODE"])
                               + " AND CONVERT(NVARCHAR(10),CH.CHECKINDATE,112) <= " + C.Int(objTempData["ToDate"]);
                        }
                        return objdatamgr.ExecuteDataTable(strLiceP, out _strErrMsg);
                    case "GETWITHOUTPERSENT":
                        string strPR = string.Empty;
                        // In calendar mode the subquery is keyed on TranDate, and the department
                        // comes from ListingPara1.
                        if (C.Str(objTempData["CalendarType"]) == "EMPWISECALENDAR")
                        {
                            strPR = "SELECT EMP.EMP_CODE,EMP.EMP_FIRST_NAME"
                               + " FROM BIO_EMPLOYEE_MASTER EMP WHERE EMP.IS_ACTIVE='Y'"
                               + " AND EMP.EMP_CODE NOT IN(SELECT CH.EMP_CODE FROM BIO_CHECKINOUT_HISTORY CH"
                               + " WHERE CONVERT(NVARCHAR(10),CH.CHECKINDATE,112)=" + C.Int(objTempData["TranDate"])
                               + ") AND EMP.DEPT_ID=" + C.Int(objTempData["ListingPara1"])
                               + " AND EMP.COMPANY_ID=" + Users.CompanyID + " ";
                        }
                        else
                        {
                            // Without calendar mode, lists active employees who have no check-in
                            // on the server's current date.
                            strPR = "SELECT EMP.EMP_CODE,EMP.EMP_FIRST_NAME"
                               + " FROM BIO_EMPLOYEE_MASTER EMP WHERE"
                               + " EMP.IS_ACTIVE='Y'"
                               + " AND EMP.EMP_CODE NOT IN(SELECT CH.EMP_CODE FROM BIO_CHECKINOUT_HISTORY CH"
                               + " WHERE CONVERT(NVARCHAR(10),CH.CHECKINDATE,112)=CONVERT(NVARCHAR(10),GETDATE(),112))"
                               + " AND EMP.COMPANY_ID=" + Users.CompanyID;
                            // The optional department here is read from the DeptID key, not from
                            // ListingPara1 as in GETPRESENTEMPLOYEE. A value of 0 keeps all
                            // departments.
                            if (C.Int(objTempData["DeptID"]) > 0)
                            {
                                strPR = strPR + " AND EMP.DEPT_ID=" + C.Int(objTempData["DeptID"]);
                            }
                            strPR += " ORDER BY EMP.EMP_CODE";
                        }
                        return objdatamgr.ExecuteDataTable(strPR, out _strErrMsg);
                    case "GETDEPTEMPLOYEE":
                        // The department filter always applies, so a ListingPara1 that does not
                        // match a department returns an empty table. The result has no ORDER BY.
                        strQRY = "SELECT EMP.EMP_CODE,EMP.EMP_FIRST_NAME FROM BIO_EMPLOYEE_MASTER EMP WHERE EMP.IS_ACTIVE='Y' AND EMP.COMPANY_ID=" + Users.CompanyID
                            + " AND EMP.DEPT_ID=" + C.Int(objTempData["ListingPara1"]);
                        return objdatamgr.ExecuteDataTable(strQRY, out _strErrMsg);
                    default:
                        break;
                }
            }
            // Reached for non-dictionary input and for modes that no case label matches.
            return null;
        }
        /// <summary>
        /// Builds one DELETE chosen by QryMode, runs it through UpdateDB and returns the count it
        /// reports. Input that is not a HybridDictionary returns 0 without touching the database.
        /// </summary>
        int IDao.DeleteData(object TObjData, out string _strErrMsg)
        {
            _strErrMsg = string.Empty;
            string strQRY = string.Empty;
            int intRowAffected = 0;

            if (TObjData is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objTempData = (System.Collections.Specialized.HybridDictionary)TObjData;

                if (C.Str(objTempData["QryMode"]) == "MONTHS")
                {
                    // The statement text comes from QueryConstants.SQLDeleteMaster, with
                    // ListingPara1 used as the holiday row's id.
                    strQRY = QueryConstants.SQLDeleteMaster("BIO_HOLIDAY_TABLE", C.Int(objTempData["ListingPara1"]));
                }
                else if (C.Str(objTempData["QryMode"]) == "GETEMPDATA")
                {
                    // The date-list branch runs when ListingPara2 has a value or Abcent_Flag is
                    // set. If only the flag is set, SqlDateList returns '' and IN ('') matches no
                    // yyyymmdd text, so nothing is deleted. This branch checks COMPANY_ID and
                    // SUBSCRIBER_ID against the same Users.CompanyID.
                    if (!C.IsEmpty(objTempData["ListingPara2"]) || C.Bool(objTempData["Abcent_Flag"]))
                    {
                        strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                        + " WHERE EMP_CODE= '" + C.Int(objTempData["ListingPara1"]) + "' "
                                        + " AND CONVERT(NVARCHAR(10),Checkindate,112)"
                                        + " IN (" + SqlDateList(C.Str(objTempData["ListingPara2"])) + ")"
                                        + " AND COMPANY_ID=" + Users.CompanyID
                                        + " AND SUBSCRIBER_ID=" + Users.CompanyID + " ";
                    }
                    else
                    {
                        // The single-date branch strips TranDate to its digits and compares them
                        // unquoted with the yyyymmdd text. It filters on SUBSCRIBER_ID only and
                        // has no COMPANY_ID condition.
                        strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                        + " WHERE EMP_CODE= '" + C.Int(objTempData["ListingPara1"]) + "' "
                                        + " AND CONVERT(NVARCHAR(10),Checkindate,112)="
                                        + SqlDigits(C.Str(objTempData["TranDate"]))
                                        + " AND SUBSCRIBER_ID=" + Users.CompanyID + " ";
                    }
                }
                else if (C.Str(objTempData["QryMode"]) == "GETDATERANGE")
                {
                    // Same two branches as GETEMPDATA, except that the employee code comes from
                    // the EmpCode key instead of ListingPara1.
                    if (!C.IsEmpty(objTempData["ListingPara2"]) || C.Bool(objTempData["Abcent_Flag"]))
                    {
                        strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                        + " WHERE EMP_CODE= '" + C.Int(objTempData["EmpCode"]) + "' "
                                        + " AND CONVERT(NVARCHAR(10),Checkindate,112)"
                                        + " IN (" + SqlDateList(C.Str(objTempData["ListingPara2"])) + ")"
                                        + " AND COMPANY_ID=" + Users.CompanyID
                                        + " AND SUBSCRIBER_ID=" + Users.CompanyID + " ";
                    }
                    else
                    {
                        strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                        + " WHERE EMP_CODE= '" + C.Int(objTempData["EmpCode"]) + "' "
                                        + " AND CONVERT(NVARCHAR(10),Checkindate,112)="
                                        + SqlDigits(C.Str(objTempData["TranDate"]))
                                        + " AND SUBSCRIBER_ID=" + Users.CompanyID + " ";
                    }
                }
                // Executes whichever statement was built above, and only for dictionary input.
                intRowAffected = objdatamgr.UpdateDB(strQRY, out _strErrMsg);
            }
            return intRowAffected;
        }

        /// <summary>
        /// Builds a count query chosen by mode and returns the bool from checkloginexist. Input
        /// that is not a HybridDictionary returns false with no query.
        /// </summary>
        bool IDao.CheckRecordExist(object TObjData, out string _strErrMsg)
        {
            _strErrMsg = string.Empty;

            if (TObjData is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary objTempData = (System.Collections.Specialized.HybridDictionary)TObjData;
                string _strQuery = string.Empty;

                if ((int)objTempData["mode"] == 0)
                {
                    // Mode 0 counts company rows with this code inside the current company.
                    _strQuery = "SELECT count(*) FROM " + " company WHERE COMPANY_ID=" + Users.CompanyID + " AND " + " company_code='" + C.StrDBSafe(objTempData["company_code"]) + "'";
                }
                else if ((Enums.CRUDMode)objTempData["mode"] == Enums.CRUDMode.Update)
                {
                    // On update, the row's own company_id is excluded so the record being edited
                    // does not count as a duplicate of itself.
                    _strQuery = "SELECT count(*) FROM " + " company WHERE COMPANY_ID=" + Users.CompanyID + " AND " + " company_code='" + C.StrDBSafe(objTempData["company_code"]) + "' "
                                    + " AND company_id != " + C.Int(objTempData["company_id"]);
                }
                else if ((Enums.CRUDMode)objTempData["mode"] == Enums.CRUDMode.Delete)
                {
                    // The delete check text comes from QueryConstants.SQLCheckMasterDelete for the
                    // holiday row named by ListingPara1.
                    _strQuery = QueryConstants.SQLCheckMasterDelete("BIO_HOLIDAY_TABLE", C.Int(objTempData["ListingPara1"]));
                }
                return objdatamgr.checkloginexist(_strQuery, out _strErrMsg);
            }
            return false;
        }
        /// <summary>
        /// Rewrites one employee's attendance for given days. Each mode deletes the existing check
        /// rows for those days and queues rows into BIO_PRESENT_ABSENT_SEND, sending both steps as
        /// one batch to UpdateDB. It returns UpdateDB's count, or 0 when no mode matches.
        /// </summary>
        int IDao.InsertData(object TObjData, out string _strErrMsg)
        {
            _strErrMsg = string.Empty;
            int intRowAffected = 0;

            System.Collections.Specialized.HybridDictionary objTempData = (System.Collections.Specialized.HybridDictionary)TObjData;

            if (TObjData is System.Collections.Specialized.HybridDictionary)
            {
                if (C.Str(objTempData["QryMode"]) == "SETABSENT")
                {
                    string strQRY = string.Empty;

                    // SETABSENT deletes only check-in rows (CHECKTYPE 'I') for the day and leaves
                    // other check types in place. It then inserts one 'A' row using the shift from
                    // ListingPara3. TranDate is quoted in the DELETE but unquoted in VALUES.
                    strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY WHERE CHECKTYPE='I' AND EMP_CODE= '" + C.Int(objTempData["ListingPara1"])
                                    + "' AND CONVERT(NVARCHAR(10),Checkindate,112)='" + C.Int(objTempData["TranDate"])
                                    + "' AND COMPANY_ID=" + Users.CompanyID + " ";

                    strQRY = strQRY + " INSERT INTO BIO_PRESENT_ABSENT_SEND(PRESENT_ABSENT_FLAG,COMPANY_ID,EMP_CODE,PRESENT_ABSENT_DT,SHIFT_ID) VALUES ('A',"
                                    + Users.CompanyID + "," + C.Int(objTempData["ListingPara1"]) + "," + C.Int(objTempData["TranDate"]) + "," + C.Int(objTempData["ListingPara3"]) + ")";

                    intRowAffected = C.Int(objdatamgr.UpdateDB(strQRY, out _strErrMsg));
                }
                if (C.Str(objTempData["QryMode"]) == "SETPRESENT")
                {
                    string strQRY = string.Empty;

                    // SETPRESENT deletes every check row of the day whatever its CHECKTYPE, then
                    // inserts one 'P' row.
                    strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                    + " WHERE EMP_CODE= '" + C.Int(objTempData["ListingPara1"])
                                    + "' AND CONVERT(NVARCHAR(10),Checkindate,112)='" + C.Int(objTempData["TranDate"])
                                    + "' AND COMPANY_ID=" + Users.CompanyID + " ";

                    strQRY = strQRY + " INSERT INTO BIO_PRESENT_ABSENT_SEND(PRESENT_ABSENT_FLAG,COMPANY_ID,EMP_CODE,PRESENT_ABSENT_DT,SHIFT_ID) VALUES ('P',"
                                    + Users.CompanyID + "," + C.Int(objTempData["ListingPara1"]) + "," + C.Int(objTempData["TranDate"]) + "," + C.Int(objTempData["ListingPara3"]) + ")";

                    intRowAffected = C.Int(objdatamgr.UpdateDB(strQRY, out _strErrMsg));
                }
                if (C.Str(objTempData["QryMode"]) == "SETEMPDATA")
                {
                    string strQRY = string.Empty;
                    // TranDate is split on commas before branching, but only the else branch below
                    // uses the pieces.
                    string[] arrDates = C.Str(objTempData["TranDate"]).Split(',');

                    if (!C.IsEmpty(objTempData["ListingPara2"]) || C.Bool(objTempData["Abcent_Flag"]))
                    {
                        strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                        + " WHERE EMP_CODE= '" + C.Int(objTempData["ListingPara1"]) + "' "
                                        + " AND CONVERT(NVARCHAR(10),Checkindate,112)"
                                        + " IN (" + SqlDateList(C.Str(objTempData["ListingPara2"])) + ")"
                                        + " AND COMPANY_ID=" + Users.CompanyID
                                        + " AND SUBSCRIBER_ID=" + Users.CompanyID + " ";
                        // Ends the DELETE explicitly before the INSERT in the same batch.
                        strQRY += ";";
                        // Inserts one 'A' row for each BIO_CALENDAR_MASTER date in the list, so
                        // listed dates with no calendar row get no insert. SUBSCRIBER_ID takes the
                        // calendar's COMPANY_ID column, and the WHERE clause limits that column to
                        // Users.CompanyID, so SUBSCRIBER_ID and COMPANY_ID end up equal.
                        strQRY = strQRY + " INSERT INTO BIO_PRESENT_ABSENT_SEND(PRESENT_ABSENT_FLAG,SUBSCRIBER_ID,COMPANY_ID,SHIFT_ID,EMP_CODE,PRESENT_ABSENT_DT) SELECT 'A',COMPANY_ID,"
                                        + Users.CompanyID + "," + C.Int(objTempData["ListingPara3"]) + "," + C.Int(objTempData["ListingPara1"])
                                        + ",CALENDAR_DT FROM BIO_CALENDAR_MASTER WHERE CONVERT(NVARCHAR(10),CALENDAR_DT,112) IN (" + SqlDateList(C.Str(objTempData["ListingPara2"]))
                                        + ") AND COMPANY_ID=" + Users.CompanyID;
                    }
                    else
                    {
                        // Deletes on each comma piece of TranDate, stripped to digits and quoted.
                        // This filters on SUBSCRIBER_ID only.
                        strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                        + " WHERE EMP_CODE= '" + C.Int(objTempData["ListingPara1"]) + "' "
                                        + " AND CONVERT(NVARCHAR(10),Checkindate,112)"
                                        + " IN (" + string.Join(",", arrDates.Select(d => "'" + SqlDigits(d) + "'")) + ")"
                                        + " AND SUBSCRIBER_ID=" + Users.CompanyID + " ";
                        // Adds one VALUES insert per TranDate piece, in the same order, so two
                        // comma-separated dates give one DELETE and two INSERTs. SUBSCRIBER_ID is
                        // not in this column list.
                        for (int intIndex = 0; intIndex < arrDates.Length; intIndex++)
                        {
                            strQRY = strQRY + " INSERT INTO BIO_PRESENT_ABSENT_SEND(PRESENT_ABSENT_DT,COMPANY_ID,SHIFT_ID,EMP_CODE,PRESENT_ABSENT_FLAG) VALUES ("
                                        + SqlDigits(arrDates[intIndex]) + "," + Users.CompanyID + "," + C.Int(objTempData["ListingPara3"]) + "," + C.Int(objTempData["ListingPara1"]) + ",'A')";
                        }
                    }
                    intRowAffected = C.Int(objdatamgr.UpdateDB(strQRY, out _strErrMsg));
                }
                else if (C.Str(objTempData["QryMode"]) == "SETDATERANGE")
                {
                    string strQRY = string.Empty;
                    string[] arrDates = C.Str(objTempData["TranDate"]).Split(',');

                    if (!C.IsEmpty(objTempData["ListingPara2"]) || C.Bool(objTempData["Abcent_Flag"]))
                    {
                        // Same as SETEMPDATA's date-list branch, with the employee code taken from
                        // EmpCode.
                        strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                        + " WHERE EMP_CODE= '" + C.Int(objTempData["EmpCode"]) + "' "
                                        + " AND CONVERT(NVARCHAR(10),Checkindate,112)"
                                        + " IN (" + SqlDateList(C.Str(objTempData["ListingPara2"])) + ")"
                                        + " AND COMPANY_ID=" + Users.CompanyID
                                        + " AND SUBSCRIBER_ID=" + Users.CompanyID + " ";
                        strQRY += ";";
                        // As in SETEMPDATA, only listed dates that exist in BIO_CALENDAR_MASTER
                        // for the company receive an 'A' row.
                        strQRY = strQRY + " INSERT INTO BIO_PRESENT_ABSENT_SEND(PRESENT_ABSENT_FLAG,SUBSCRIBER_ID,COMPANY_ID,SHIFT_ID,EMP_CODE,PRESENT_ABSENT_DT) SELECT 'A',COMPANY_ID,"
                                        + Users.CompanyID + "," + C.Int(objTempData["ListingPara3"]) + "," + C.Int(objTempData["EmpCode"])
                                        + ",CALENDAR_DT FROM BIO_CALENDAR_MASTER WHERE CONVERT(NVARCHAR(10),CALENDAR_DT,112) IN (" + SqlDateList(C.Str(objTempData["ListingPara2"]))
                                        + ") AND COMPANY_ID=" + Users.CompanyID;
                    }
                    else
                    {
                        strQRY = "DELETE FROM BIO_CHECKINOUT_HISTORY"
                                        + " WHERE EMP_CODE= '" + C.Int(objTempData["EmpCode"]) + "' "
                                        + " AND CONVERT(NVARCHAR(10),Checkindate,112)"
                                        + " IN (" + string.Join(",", arrDates.Select(d => "'" + SqlDigits(d) + "'")) + ")"
                                        + " AND SUBSCRIBER_ID=" + Users.CompanyID + " ";
                        // This single-date path fills both SUBSCRIBER_ID and COMPANY_ID with
                        // Users.CompanyID.
                        for (int intIndex = 0; intIndex < arrDates.Length; intIndex++)
                        {
                            strQRY = strQRY + " INSERT INTO BIO_PRESENT_ABSENT_SEND(PRESENT_ABSENT_DT,SUBSCRIBER_ID,COMPANY_ID,SHIFT_ID,EMP_CODE,PRESENT_ABSENT_FLAG) VALUES ("
                                        + SqlDigits(arrDates[intIndex]) + "," + Users.CompanyID + "," + Users.CompanyID + "," + C.Int(objTempData["ListingPara3"]) + "," + C.Int(objTempData["EmpCode"]) + ",'A')";
                        }
                    }
                    intRowAffected = C.Int(objdatamgr.UpdateDB(strQRY, out _strErrMsg));
                }
            }
            return intRowAffected;

        }

        #endregion

        /// <summary>
        /// Splits a comma-separated list, trims spaces and single quotes from each piece, keeps
        /// only all-digit pieces and re-quotes them. For example, " '12', ab, 34" gives
        /// "'12','34'". Null or no valid piece yields "''", so the surrounding IN clause stays
        /// well-formed and matches no yyyymmdd text.
        /// </summary>
        private static string SqlDateList(string strValue)
        {
            List<string> lstDates = new List<string>();
            foreach (string strPart in (strValue ?? string.Empty).Split(','))
            {
                string strDate = strPart.Trim().Trim('\'');
                if (strDate.Length > 0 && strDate.All(char.IsDigit))
                {
                    lstDates.Add("'" + strDate + "'");
                }
            }
            return lstDates.Count > 0 ? string.Join(",", lstDates) : "''";
        }

        /// <summary>
        /// Keeps only the digit characters, so "2x0-1" gives "201" and null gives an empty string.
        /// char.IsDigit also accepts non-ASCII Unicode decimal digits.
        /// </summary>
        private static string SqlDigits(string strValue)
        {
            return new string((strValue ?? string.Empty).Where(char.IsDigit).ToArray());
        }
    }
}
