/*
 * Reads and writes shift patterns, their shift lists, roster rows and related employee lookups
 * through the IDao interface. Every method takes a HybridDictionary and branches on its searchBy
 * entry. Each branch builds one SQL text by concatenation and hands it to the shared MSDataTier
 * instance. Reads go through ExecuteDataTable or ExecuteDataSet, the pattern save batch through
 * GetExecuteScalar, roster writes and deletes through UpdateDB, and duplicate-name checks through
 * checkloginexist. Most branches limit rows to Users.CompanyID. A non-dictionary argument returns
 * null, false or 0 without a database call, but DeleteData with an unmatched searchBy still calls
 * UpdateDB with an empty text.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using Conversion;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class TA_ShiftPattern : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance per DAO object; every query in this class runs through it.
        /// </summary>
        MSDataTier dbManager = new MSDataTier();

        public TA_ShiftPattern() { }

        /// <summary>
        /// Doubles each single quote, so a string value stays inside the '...' literal it is placed
        /// in; null passes through unchanged. Example: O'Brien becomes O''Brien. Numeric values
        /// elsewhere are formatted with ValueConverter.Int instead of being escaped.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Tests searchBy against each mode in turn, and the first match returns its query result.
        /// Returns null when obj is not a HybridDictionary or when no mode matches.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;

                // Lists every pattern row of the current company.
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.ShiftPattern)
                {
                    string sqlSelectQuery = "Select * from TA_ShiftPattern"
                            + " where CompanyID = " + Users.CompanyID;

                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }

                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.ShiftPatternShifts)
                {
                    // ShiftPattern_Fid must hold a string array in this mode. Another type throws
                    // InvalidCastException, and a missing entry throws NullReferenceException at
                    // GetLength.
                    string[] arr = (string[])dictIn[Enums.TAShiftPatternColumns.ShiftPattern_Fid];

                    string sqlSelectQuery = string.Empty;

                    // Builds one sub-select per array element and joins them with UNION, which
                    // returns a date found by several elements only once. With two elements the
                    // text reads 'select ... as date_value union select ... as date_value'. An
                    // empty array leaves the text empty.
                    for (int i = 0; i < arr.GetLength(0); i++)
                    {
                        // Each sub-select keeps the company's rows from fn_FindRecordsDate whose
                        // date_value lies between a lower bound and an upper bound. The lower
                        // bound is a dictionary value converted to int; the upper bound is the
                        // escaped array element.
                        sqlSelectQuery += "select date_value from ("
                                        + "select * from fn_FindRecordsDate(CAST(N'" + Users.CompanyID + "' as varchar)) fd"
                                        + " where fd.date_value between"
                                        + " '" + ValueConverter.Int(dictIn[StringTable.ResolveString(144131536)]) + "'"
                                        + " and '" + EscapeSql(ValueConverter.Str(arr[i])) + "') as date_value";

                        // UNION goes after every element except the last, so the text never ends
                        // with a dangling UNION.
                        if (i != arr.GetLength(0) - 1) sqlSelectQuery += " union";
                    }

                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }

                // Returns the TA_Shift rows of one pattern, identified by the ColumnID entry and
                // limited to the current company.
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.ShiftPatternEdit)
                {
                    string sqlSelectQuery = @"Select * from TA_Shift"
                            + " where ShiftPattern_fid =" + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.ColumnID])
                            + " and CompanyID = " + Users.CompanyID;

                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }

                // Returns the one pattern row for ColumnID. The CompanyID condition makes an ID
                // that belongs to another company return no row.
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.ShiftPatternShowEdit)
                {
                    string sqlSelectQuery = "Select * from TA_ShiftPattern"
                            + " where ColumnID =" + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.ColumnID])
                            + " and CompanyID = " + Users.CompanyID;

                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }

                // Id/name pairs for a combo list. A string-table fragment follows the company
                // condition.
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.Combo)
                {
                    string sqlSelectQuery = "Select ColumnID, ShiftPattern from TA_ShiftPattern"
                            + " where CompanyID = " + Users.CompanyID + StringTable.ResolveString(145161692);

                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }

                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.ShiftEmpCombo)
                {
                    // Active employees (empstatus '1') of the company. The text goes on with a
                    // string-table fragment and an integer read from the dictionary under a
                    // string-table key.
                    string sqlSelectQuery = "Select EmployeeID, EmployeeName from ESS_Employee where empstatus = '1' and CompanyID = '" + Users.CompanyID + StringTable.ResolveString(145161305) + ValueConverter.Int(dictIn[StringTable.ResolveString(145161279)]);

                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }

                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.Employee)
                {
                    string sqlSelectQuery = string.Empty;

                    // Subquery for the named group of the employee whose SPID equals
                    // Users.CompanyGroup. It is used only on the super-user path below.
                    string strGroup = " (select NamedGroup_Fid from ESS_Employee where Employee_Spid = " + Users.CompanyGroup + ") ";
                    // Selects Employee_Fid from each pattern row, left-joined to ESS_Employee on
                    // the employee SPID. Every condition appended after this starts with 'and', so
                    // the sqlPlus and string-table fragments placed here come before them.
                    sqlSelectQuery += " select " + Enums.TAShiftPatternColumns.Employee_Fid + " from TA_ShiftPattern"
                                    + " left join ESS_Employee on EMPLOYEE_SPID = TA_ShiftPattern." + Enums.TAShiftPatternColumns.Employee_Fid + QueryConstants.sqlPlus
                                    + StringTable.ResolveString(145161161);

                    // Super users see patterns for every employee in that named group. Other users
                    // are limited to pattern rows of the current company.
                    if (ValueConverter.Bool(dictIn[Enums.TAShiftPatternColumns.isSuperUser])) sqlSelectQuery += " and ESS_Employee.NamedGroup_Fid in " + strGroup;
                    else sqlSelectQuery += " and TA_ShiftPattern.CompanyID = " + Users.CompanyID;

                    bool temp = ValueConverter.Bool(dictIn[Enums.TAShiftPatternColumns.inService]);

                    // When inService is false, only employees whose empstatus equals
                    // EmpStatus.Inactive are kept. When it is true, no status filter is added.
                    if (!temp) sqlSelectQuery += " and empstatus=" + Enums.EmpStatus.Inactive;

                    // Applies only when all three hold: attendance restriction is on, the current
                    // module is ESS and the user is an ESS manager. The list is then limited by
                    // the login employee's SPID followed by the EMP_INCHARGE fragment.
                    if (Users.RestrictMssInAttendance && Users.ModuleName == Enums.Modules.ESS && Users.ESSManager)
                    {
                        sqlSelectQuery = sqlSelectQuery + " AND ESS_EMPLOYEE.EMPLOYEE_SPID = " + Users.LoginEmployeeId + EasyPayConstants.EMP_INCHARGE;
                    }
                    // condPlus is appended after all optional conditions, so any new condition
                    // must be added before this line.
                    sqlSelectQuery = sqlSelectQuery + QueryConstants.condPlus;

                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.cmbEmployeesColumns)
                {
                    string strSelectQuery = "Select EmployeeID, EmployeeName from ESS_Employee where empstatus = '1' and CompanyID = '" + Users.CompanyID;
                    // LIKE N'%%' matches any non-null value, so this pair excludes only rows where
                    // both name and ID are null.
                    strSelectQuery = strSelectQuery + "' and (EmployeeName like N'%%' or EmployeeID like N'%%')";
                    strSelectQuery = strSelectQuery + StringTable.ResolveString(145147856);
                    strSelectQuery = strSelectQuery + StringTable.ResolveString(145147634);

                    return dbManager.ExecuteDataTable(strSelectQuery, out strErr);
                }
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.GetAllEmpName)
                {
                    string sqlSelectQuery = string.Empty;
                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }
                // Matches a searchBy value held in the string table. The query is a string-table
                // prefix followed by the company ID.
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == StringTable.ResolveString(142895237))
                {
                    string sqlSelectQuery = StringTable.ResolveString(145147341) + Users.CompanyID;
                    return dbManager.ExecuteDataTable(sqlSelectQuery, out strErr);
                }
            }
            return null;
        }

        /// <summary>
        /// Reports whether a pattern of the current company already uses the given name. Both sides
        /// go through LOWER, so names that differ only in case count as equal. Returns false for
        /// non-dictionary input or for any searchBy other than Function.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;
                string sqlSelectQuery = string.Empty;
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.Function)
                {
                    // crudMode is unboxed with a direct cast, so it must be stored as an int or as
                    // a CRUDMode value. A missing entry throws NullReferenceException.
                    if ((int)dictIn[Enums.FLColumns.crudMode] == (int)Enums.CRUDMode.Insert)
                    {
                        sqlSelectQuery = "Select ColumnID from TA_ShiftPattern where CompanyID = "
                            + Users.CompanyID + " and LOWER(ShiftPattern) = LOWER('" + EscapeSql(ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.ShiftPattern])) + "') ";
                    }
                    else if ((Enums.CRUDMode)dictIn[Enums.FLColumns.crudMode] == Enums.CRUDMode.Update)
                    {
                        // On update, the row being edited is excluded by its ID, so saving a
                        // pattern under its own unchanged name is not reported as a duplicate.
                        sqlSelectQuery = "Select ColumnID from TA_ShiftPattern where CompanyID = "
                            + Users.CompanyID + " and LOWER(ShiftPattern) = LOWER('" + EscapeSql(ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.ShiftPattern])) + "') "
                            + " and ColumnID!= " + ValueConverter.Int(dictIn[StringTable.ResolveString(145161279)]);
                    }

                    return dbManager.checkloginexist(sqlSelectQuery, out strErr);
                }
            }
            return false;
        }

        /// <summary>
        /// Saves a pattern and its shifts as one SQL batch run through GetExecuteScalar, and
        /// returns that scalar converted with ValueConverter.Int. Only the ShiftPatternShifts mode
        /// is handled; anything else returns 0 without a database call.
        /// </summary>
        int IDao.InsertData(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;
                string sqlInsertQuery = string.Empty;

                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.ShiftPatternShifts)
                {
                    string[] arrEmp;

                    if ((Enums.CRUDMode)dictIn[Enums.FLColumns.crudMode] == Enums.CRUDMode.Insert)
                    {
                        // With ARITHABORT and ANSI_WARNINGS off, SQL Server lets overflow,
                        // divide-by-zero and string truncation yield NULL or truncated values
                        // instead of ending the batch. The settings are repeated between the
                        // batch's parts.
                        sqlInsertQuery += "SET ARITHABORT OFF; SET ANSI_WARNINGS OFF;";

                        // A pattern marked for all employees first removes every TA_SHIFTROSTER
                        // row of the company, within the same batch as the insert.
                        if (ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.IsAllEmployees])==1)
                        {
                            sqlInsertQuery += "DELETE from TA_SHIFTROSTER WHERE TA_SHIFTROSTER.COMPANYID= " + Users.CompanyID + " ";
                        }
                        // SCOPE_IDENTITY is read into @PatternId right after the pattern insert.
                        // This gives the shift rows below the new pattern's ID even though more
                        // inserts follow in the batch.
                        sqlInsertQuery += "INSERT INTO TA_ShiftPattern"
                                        + "(CompanyID, ShiftPattern,"
                                        + " ShiftFormula, Cycle, Stage,IsAllEmployees)" +
                                        " Values(" + Users.CompanyID + "," +
                                        "'" + EscapeSql(ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.ShiftPattern])) + "'," +
                                        "'" + EscapeSql(ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.ShiftFormula])) + "'," +
                                        "'" + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.Cycle]) + "'," +
                                        "'" + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.Stage]) + "'," +
                                        ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.IsAllEmployees]) + ")"
                                        + " DECLARE @PatternId int; SET @PatternId = SCOPE_IDENTITY();";

                        sqlInsertQuery += " SET ARITHABORT OFF; SET ANSI_WARNINGS OFF;";

                        arrEmp = (string[])dictIn[Enums.TAShiftPatternColumns.ShiftPattern_Fid];

                        // Each array element becomes one TA_Shift row holding the company ID,
                        // @PatternId and the escaped element text, in array order. An empty array
                        // inserts the pattern with no shifts.
                        for (int i = 0; i < arrEmp.GetLength(0); i++)
                        {
                            sqlInsertQuery += "Insert into TA_SHIFT" + " values(" + Users.CompanyID + ","
                                + " @PatternId,"
                                + "'" + EscapeSql(ValueConverter.Str(arrEmp[i])) + "'"
                                + ")";
                        }

                        sqlInsertQuery += " SET ARITHABORT OFF; SET ANSI_WARNINGS OFF;";
                    }

                    else if ((Enums.CRUDMode)dictIn[Enums.FLColumns.crudMode] == Enums.CRUDMode.Update)
                    {
                        // Update rebuilds the pattern in one batch. It deletes TA_Shift rows
                        // first, then inserts new shift rows, and finally sets name, ShiftFormula,
                        // Cycle, Stage and IsAllEmployees. The delete's condition combines an
                        // integer under a string-table key, a string-table fragment and ColumnID.
                        sqlInsertQuery = "SET ARITHABORT OFF; SET ANSI_WARNINGS OFF;";
                        sqlInsertQuery += "Delete from TA_Shift";
                        sqlInsertQuery += " where ShiftPattern_fid =" + ValueConverter.Int(dictIn[StringTable.ResolveString(145146129)])
                                        + StringTable.ResolveString(145146338) + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.ColumnID]);
                        sqlInsertQuery += "; SET ARITHABORT OFF; SET ANSI_WARNINGS OFF;";

                        string tmpQuery = string.Empty;
                        // Groups TA_Shift by pattern and counts the groups whose shift count
                        // equals ColumnID. That count becomes the starting index of the insert
                        // loop below.
                        tmpQuery = "SELECT Count(CShift) FROM(SELECT Count(ColumnID) As CShift FROM TA_Shift GROUP BY(ShiftPattern_fid))C where CShift=" + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.ColumnID]);

                        // strErr from this call is replaced by the final GetExecuteScalar call, so
                        // only the last call's error text reaches the caller.
                        int intNotIn = ValueConverter.Int(dbManager.GetExecuteScalar(tmpQuery, out strErr));


                        string strRotationQuery = string.Empty;
                        string[] arr;
                        arr = (string[])dictIn[Enums.TAShiftPatternColumns.ShiftPattern_Fid];


                        // Elements before index intNotIn are skipped. Example: with intNotIn 1 and
                        // three elements, only elements 1 and 2 are inserted. When intNotIn is at
                        // least the array length, nothing is inserted.
                        for (int i = intNotIn; i < arr.GetLength(0); i++)
                        {
                            // These rows take @@IDENTITY, the last identity value generated in the
                            // session, rather than a variable holding the pattern ID.
                            strRotationQuery += "" +
                                "Insert into TA_Shift" + @"
                                            values (" + Users.CompanyID + ","
                                    + " @@IDENTITY,"
                                    + "'" + EscapeSql(ValueConverter.Str(arr[i])) + "')" + "";
                        }
                        // An empty insert list is replaced with QueryConstants.selectFalse, so the
                        // text between the two string-table fragments is never empty.
                        if (strRotationQuery.Length == 0)
                        {
                            strRotationQuery = QueryConstants.selectFalse;
                        }
                        sqlInsertQuery = sqlInsertQuery + StringTable.ResolveString(145146072) + strRotationQuery + StringTable.ResolveString(145149865);

                        // The company ID and the escaped pattern name sit between string-table
                        // fragments. The other columns follow as literal assignments, with Cycle,
                        // Stage and IsAllEmployees unquoted integers.
                        sqlInsertQuery = sqlInsertQuery + StringTable.ResolveString(145149854) + Users.CompanyID
                                        + StringTable.ResolveString(145149515) + EscapeSql(ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.ShiftPattern])) + "',"
                                        + " ShiftFormula= '" + EscapeSql(ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.ShiftFormula])) + "',"
                                        + " Cycle= " + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.Cycle]) + ","
                                        + " Stage= " + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.Stage]) + ","
                                        + " IsAllEmployees= " + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.IsAllEmployees])
                                        + StringTable.ResolveString(145149659);

                        sqlInsertQuery = sqlInsertQuery + StringTable.ResolveString(145149583);
                    }

                    return ValueConverter.Int(dbManager.GetExecuteScalar(sqlInsertQuery, out strErr));
                }
            }

            return 0;
        }

        /// <summary>
        /// Roster writes chosen by searchBy. ButtonGroup updates existing TA_SHIFTROSTER rows;
        /// GridGroup and a string-table mode build multi-statement text from a grid or an employee
        /// list. Each mode sends its whole text to UpdateDB in one call, and other input returns 0.
        /// </summary>
        int IDao.UpdateData(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;
                string sqlUpdateQuery = string.Empty;

                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.ButtonGroup)
                {
                    // Here ShiftPattern_Fid holds a two-dimensional string array, one row per
                    // roster entry. Column 0 is the roster ID (converted to int), then shift,
                    // shift-day value and remarks (escaped). The UPDATEs are joined by spaces.
                    string[,] arrBG = (string[,])dictIn[Enums.TAShiftPatternColumns.ShiftPattern_Fid];

                    for (int i = 0; i < arrBG.GetLength(0); i++)
                    {
                        sqlUpdateQuery += "Update TA_SHIFTROSTER"
                                        + " SET Shift_fid = '" + EscapeSql(arrBG[i, 1]) + "', "
                                        + " shiftday_fp = '" + EscapeSql(arrBG[i, 2]) + "', "
                                        + " RemarksRecords = '" + EscapeSql(arrBG[i, 3]) + "'"
                                        + " where ID = " + ValueConverter.Int(arrBG[i, 0])
                                        + " ";
                    }

                    return dbManager.UpdateDB(sqlUpdateQuery, out strErr);
                }
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.GridGroup)
                {
                    // The text opens with string-table fragments around an employee value,
                    // inserted unconverted, and the from/to dates formatted with
                    // AppManager.DbDateFormat. The grid rows are added after it.
                    sqlUpdateQuery = StringTable.ResolveString(145149356) + ValueConverter.Str(dictIn[StringTable.ResolveString(143278046)])
                                   + StringTable.ResolveString(145149036) + ValueConverter.Date(dictIn[Enums.TAShiftPatternColumns.from_date]).ToString(AppManager.DbDateFormat)
                                   + StringTable.ResolveString(145149003) + ValueConverter.Date(dictIn[Enums.TAShiftPatternColumns.to_date]).ToString(AppManager.DbDateFormat)
                                   + StringTable.ResolveString(143260871);

                    DataTable dtGrid = (DataTable)dictIn[Enums.TAShiftPatternColumns.dtGrids];
                    // Each grid row adds a column list of the seven roster columns and a values
                    // list that starts with the company ID. Dates use DbDateFormat and integers go
                    // through ValueConverter.Int. shift_fid is written as unquoted text, and only
                    // shiftday_fp is escaped.
                    for (int i = 0; i < dtGrid.Rows.Count; i++)
                    {
                        sqlUpdateQuery = sqlUpdateQuery + StringTable.ResolveString(145148934)
                                       + Enums.TAAttendanceRosterColumns.employee_fid.ToString() + ","
                                       + Enums.TAAttendanceRosterColumns.attendance_date_from.ToString() + ","
                                       + Enums.TAAttendanceRosterColumns.attendance_date_to.ToString() + ","
                                       + Enums.TAAttendanceRosterColumns.attendancetype_fid.ToString() + ","
                                       + Enums.TAAttendanceRosterColumns.attendancevalue.ToString() + ","
                                       + Enums.TAAttendanceRosterColumns.shift_fid.ToString() + ","
                                       + Enums.TAAttendanceRosterColumns.shiftday_fp.ToString()
                                       + StringTable.ResolveString(145149181);

                        sqlUpdateQuery = sqlUpdateQuery + StringTable.ResolveString(143290352) + Users.CompanyID + ","
                                       + ValueConverter.Int(dtGrid.Rows[i][Enums.TAAttendanceRosterColumns.employee_fid.ToString()]) + ",'"
                                       + ValueConverter.Date(dtGrid.Rows[i][Enums.TAAttendanceRosterColumns.attendance_date_from.ToString()]).ToString(AppManager.DbDateFormat) + "','"
                                       + ValueConverter.Date(dtGrid.Rows[i][Enums.TAAttendanceRosterColumns.attendance_date_to.ToString()]).ToString(AppManager.DbDateFormat)
                                       + StringTable.ResolveString(143282923)
                                       + ValueConverter.Int(dtGrid.Rows[i][Enums.TAAttendanceRosterColumns.attendancetype_fid.ToString()]) + ","
                                       + ValueConverter.Int(dtGrid.Rows[i][Enums.TAAttendanceRosterColumns.attendancevalue.ToString()]) + ","
                                       + ValueConverter.Str(dtGrid.Rows[i][Enums.TAAttendanceRosterColumns.shift_fid.ToString()]) + ",'"
                                       + EscapeSql(ValueConverter.Str(dtGrid.Rows[i][Enums.TAAttendanceRosterColumns.shiftday_fp.ToString()])) + "')";
                    }
                    return dbManager.UpdateDB(sqlUpdateQuery, out strErr);
                }
                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == StringTable.ResolveString(145149122))
                {
                    string strEmployees = ValueConverter.Str(dictIn[StringTable.ResolveString(143278046)]);
                    // The employee value is split on commas, and each part is converted with
                    // ValueConverter.Int, so one group of statements is added per employee.
                    // Example: "3,7" adds groups for IDs 3 and 7.
                    string[] arrEmp = strEmployees.Split(',');
                    sqlUpdateQuery = StringTable.ResolveString(145149093);

                    for (int i = 0; i < arrEmp.GetLength(0); i++)
                    {
                        // Per employee, a dictionary value compared with a string-table constant
                        // chooses which fragment comes first. Only the matching case adds an
                        // integer from the dictionary.
                        if (ValueConverter.Str(dictIn[StringTable.ResolveString(143263586)]) == StringTable.ResolveString(145148776))
                        {
                            sqlUpdateQuery = sqlUpdateQuery + StringTable.ResolveString(145148740) + ValueConverter.Int(dictIn[StringTable.ResolveString(145161607)]);
                        }
                        else
                        {
                            sqlUpdateQuery += StringTable.ResolveString(145148709);
                        }

                        sqlUpdateQuery = sqlUpdateQuery + StringTable.ResolveString(145148678) + Users.CompanyID
                                       + StringTable.ResolveString(143159978) + ValueConverter.Int(arrEmp[i]) + ")";

                        // The same dictionary value goes into the text unconverted and unescaped,
                        // once here and once in the statement after.
                        sqlUpdateQuery = sqlUpdateQuery + StringTable.ResolveString(145148821) + Users.CompanyID + ","
                                       + ValueConverter.Int(arrEmp[i]) + ",'"
                                       + ValueConverter.Str(dictIn[StringTable.ResolveString(143263586)]) + StringTable.ResolveString(143282923)
                                       + ValueConverter.Int(dictIn[StringTable.ResolveString(143176509)]) + StringTable.ResolveString(145148623);

                        sqlUpdateQuery = sqlUpdateQuery + StringTable.ResolveString(145148579) + ValueConverter.Str(dictIn[StringTable.ResolveString(143263586)])
                                       + StringTable.ResolveString(145148227) + ValueConverter.Int(dictIn[StringTable.ResolveString(143176509)])
                                       + StringTable.ResolveString(145148204);
                    }
                    if (sqlUpdateQuery.Length > 0)
                    {
                        return dbManager.UpdateDB(sqlUpdateQuery, out strErr);
                    }
                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Deletes either one pattern by ColumnID or one employee's roster rows, optionally within
        /// a date range. Input matching neither mode still reaches UpdateDB with an empty text.
        /// </summary>
        int IDao.DeleteData(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;
                string sqlDeleteQuery = string.Empty;

                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == StringTable.ResolveString(145148358))
                {
                    sqlDeleteQuery = sqlDeleteQuery
                        + " Delete from TA_ShiftPattern where ColumnID = "
                        + ValueConverter.Int(dictIn[Enums.TAShiftPatternColumns.ColumnID]);
                }

                else if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == StringTable.ResolveString(145148319))
                {
                    // The employee value goes into the condition unconverted, as text.
                    sqlDeleteQuery = "Delete from TA_ShiftROSTER where employee_fid = "
                        + ValueConverter.Str(dictIn[StringTable.ResolveString(143278046)])
                        + " and CompanyID=" + Users.CompanyID + "";
                    // With both dates set, only rows whose from and to dates, cast to DATE, lie
                    // inside the range are removed. Example: with range day 10 to day 20, a row
                    // from day 8 to day 12 is kept. With only the from date set, rows starting on
                    // or after it are removed, compared without the cast. With neither date set,
                    // or only the to date, all of that employee's rows are removed.
                    if (!ValueConverter.IsBlank(dictIn[Enums.TAShiftPatternColumns.from_date]) && (!ValueConverter.IsBlank(dictIn[Enums.TAShiftPatternColumns.to_date])))
                    {
                        sqlDeleteQuery = sqlDeleteQuery + " and CAST(attendance_date_from AS DATE) >= '" + ValueConverter.Date(dictIn[Enums.TAShiftPatternColumns.from_date]).ToString(StringTable.ResolveString(143288094)) + "'"
                                    + " and CAST(attendance_date_to AS DATE)  <= '" + ValueConverter.Date(dictIn[Enums.TAShiftPatternColumns.to_date]).ToString(StringTable.ResolveString(143288094)) + "'";
                    }
                    if (!ValueConverter.IsBlank(dictIn[Enums.TAShiftPatternColumns.from_date]) && ValueConverter.IsBlank(dictIn[Enums.TAShiftPatternColumns.to_date]))
                    {
                        sqlDeleteQuery = sqlDeleteQuery
                                         + " and attendance_date_from >= '" + ValueConverter.Date(dictIn[Enums.TAShiftPatternColumns.from_date]).ToString(StringTable.ResolveString(143288094)) + "'";
                    }
                }

                return dbManager.UpdateDB(sqlDeleteQuery, out strErr);
            }

            return 0;
        }

        /// <summary>
        /// Handles only GetAllEmpName and returns null otherwise. Several selects are concatenated
        /// into one text, so a single ExecuteDataSet call returns them together, each one scoped by
        /// the company ID.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dictIn = (HybridDictionary)obj;

                if (ValueConverter.Str(dictIn[Enums.TAShiftPatternColumns.searchBy]) == Enums.FLSearchBy.GetAllEmpName)
                {
                    string strSqlSelectQuery = string.Empty;

                    // The first select takes the pattern whose ColumnID equals a dictionary value
                    // inserted as text, not converted to int.
                    strSqlSelectQuery = "Select * from TA_ShiftPattern"
                            + " where CompanyID = " + Users.CompanyID
                            + " and ColumnID = " + ValueConverter.Str(dictIn[StringTable.ResolveString(143278046)]) + StringTable.ResolveString(143141830);

                    strSqlSelectQuery = strSqlSelectQuery + StringTable.ResolveString(145148038) + Users.CompanyID
                                      + StringTable.ResolveString(143000270) + ValueConverter.Str(dictIn[StringTable.ResolveString(143278046)])
                                      + StringTable.ResolveString(143141830);
                    strSqlSelectQuery = strSqlSelectQuery + StringTable.ResolveString(145151866) + Users.CompanyID + " ";
                    strSqlSelectQuery = strSqlSelectQuery + StringTable.ResolveString(145151797) + Users.CompanyID + " ";
                    strSqlSelectQuery = strSqlSelectQuery + StringTable.ResolveString(145151881) + Users.CompanyID + StringTable.ResolveString(145151713);
                    // Two more dictionary values are inserted unconverted between string-table
                    // fragments in this part.
                    strSqlSelectQuery = strSqlSelectQuery + StringTable.ResolveString(145151656) + Users.CompanyID
                                      + StringTable.ResolveString(144110572) + ValueConverter.Str(dictIn[StringTable.ResolveString(145151268)])
                                      + StringTable.ResolveString(143286483) + ValueConverter.Str(dictIn[StringTable.ResolveString(145151275)])
                                      + StringTable.ResolveString(143551122);
                    strSqlSelectQuery = strSqlSelectQuery + StringTable.ResolveString(145151292) + Users.CompanyID + StringTable.ResolveString(145151391);

                    return dbManager.ExecuteDataSet(strSqlSelectQuery, out strErr);
                }
            }

            return null;
        }
    }
}
