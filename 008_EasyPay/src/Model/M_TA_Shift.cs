/*
 * Maps a shift-screen request, carried as a HybridDictionary keyed by "DataFor" and "Mode", onto
 * data-access calls and reports the result through the base-class fields Message, ExcMessage,
 * ResultType and DataSource. Each public entry point stores the dictionary in Hash, gets an IDao
 * from ObjectFactory with the key "DaoFactory", and branches on Mode; the same dictionary,
 * sometimes with an added "CRUD" key, is what the dao receives. Success or failure is decided
 * after the dao calls by whether ExcMessage came back non-empty, so every branch depends on the
 * dao filling that out parameter. Requests whose DataFor is not "Shift", or whose argument is not
 * a HybridDictionary, leave all result fields as they were.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel explicitly, so Save, Create, Update, Load and Delete are reached only
    /// through an IModel reference.
    /// </summary>
    public class M_TA_Shift : ModelBase, IModel
    {
        public M_TA_Shift()
        {
        }

        /// <summary>
        /// Overwrite requests go through the same path as Create and Update; only the CRUDMode
        /// passed down differs.
        /// </summary>
        void IModel.Save(object c)
        {
            this.saveData(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.saveData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.saveData(c, Enums.CRUDMode.Update);
        }
        private object removeNullEncoders(object obj, bool returnString)
        {
            return obj;
        }
        /// <summary>
        /// Shared by Save, Create and Update; the mode becomes Hash["CRUD"] in the "Save" branch
        /// and is passed to the audit calls in the others. A Mode value that matches no branch sets
        /// no result field.
        /// </summary>
        void saveData(object c, Enums.CRUDMode mode)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                // The dao is created before DataFor is checked, so it is built even for requests
                // that end up doing nothing.
                IDao dao = (IDao)ObjectFactory.CreateObject("DaoFactory");
                int output = 0;
                if (ValueConverter.Str(this.Hash["DataFor"]) == "Shift")
                {
                    if (ValueConverter.Str(this.Hash["Mode"]) == "Save")
                    {
                        // The dao reads the CRUD key from the dictionary, so InsertData below
                        // serves Save, Update and OverWrite alike.
                        this.Hash["CRUD"] = mode;

                        // Only Save and Update get the duplicate check; OverWrite goes straight to
                        // InsertData. The check also writes ExcMessage, which InsertData then
                        // overwrites.
                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            // A duplicate ends the call as an Alert with the same key in Message
                            // and ExcMessage, and nothing is inserted or audited.
                            if (dao.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                this.Message = "Alert_Schedule_Code_Already_Exists";
                                this.ExcMessage = "Alert_Schedule_Code_Already_Exists";
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        output = dao.InsertData(this.Hash, out this.ExcMessage);
                        DataSource = output;
                        // Only CRUDMode.Save gets SavedSucessfully; Update and OverWrite both
                        // report UpdatedSucessfully.
                        this.Message = (mode == Enums.CRUDMode.Save) ? SavedSucessfully : UpdatedSucessfully;

                        if (this.Message == SavedSucessfully)
                        {
                            // Switching CRUD to Load turns the existence check into a read-back of
                            // the saved record. Hash keeps "Load" after the call, and in Save mode
                            // the ExcMessage tested below is the one from this second check.
                            this.Hash["CRUD"] = Enums.CRUDMode.Load;
                            if (dao.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                // Example: with ShiftName "Night" the message becomes
                                // SavedSucessfully followed by " - Night  Schedule, " (two spaces,
                                // since an extra " " is concatenated).
                                this.Message += " - " + this.Hash["ShiftName"] + " " + " Schedule, ";
                            }
                        }

                        // The audit is written before ExcMessage is examined, so it is recorded
                        // whether or not the insert reported an error; output is the dao's integer
                        // result as text.
                        AuditController.WriteAudit(output.ToString(), ValueConverter.Str(Hash["UpdatedBy"]), ValueConverter.Str(Hash["CreatedDate"]), null, mode, AuditController.AuditTypes.Shift);
                        // On error the success text is replaced by the "Error_InsertData" key, and
                        // DataSource keeps the output from InsertData.
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.ResultType = Enums.Result.Error;
                            Message = "Error_InsertData";
                            return;
                        }
                        else
                        {
                            ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "AssignShift")
                    {
                        // Assigning a schedule always inserts; DataSource is not set on this path.
                        output = dao.InsertData(this.Hash, out this.ExcMessage);
                        Message = "Saved_Schedule_to_Employee ";
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.ResultType = Enums.Result.Error;
                            Message = "Error_InsertData";
                            return;
                        }
                        else
                        {
                            ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;

                            // Unlike the "Save" branch, the audit here is written only on success
                            // and records the day type, employee number and start time.
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash["DayType"]), "Day Type ", "of Employee No " + ValueConverter.Str(Hash["EmpNo"]), null, mode, AuditController.AuditTypes.Shift_Day_Type,
                                                                    string.Empty, "of " + ValueConverter.Str(Hash["FromTime"]));
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Assign_Flexi")
                    {
                        // A ScheduleId that converts to 0 selects an insert, any other value an
                        // update of that schedule. Only the insert path puts the dao result into
                        // DataSource.
                        if (ValueConverter.Int(Hash["ScheduleId"]) == 0) //INSERT
                        {
                            output = dao.InsertData(this.Hash, out this.ExcMessage);
                            DataSource = output;
                        }
                        else //UPDATE
                        {
                            output = dao.UpdateData(this.Hash, out this.ExcMessage);
                        }

                        Message = "Saved_Schedule_to_Employee ";
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.ResultType = Enums.Result.Error;
                            Message = "Error_InsertData";
                            return;
                        }
                        else
                        {
                            ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Assign_Normal")
                    {
                        // Same insert-or-update rule as "Assign_Flexi", but DataSource is left
                        // untouched on both paths.
                        if (ValueConverter.Int(Hash["ScheduleId"]) == 0) //INSERT
                        {
                            output = dao.InsertData(this.Hash, out this.ExcMessage);
                        }
                        else //UPDATE
                        {
                            output = dao.UpdateData(this.Hash, out this.ExcMessage);
                        }
                        Message = "Saved_Schedule_to_Employee ";
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.ResultType = Enums.Result.Error;
                            Message = "Error_InsertData";
                            return;
                        }
                        else
                        {
                            ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "AssignShift_SingleEmp")
                    {
                        // Assigning a shift to employees is an update of existing rows, never an
                        // insert.
                        output = dao.UpdateData(this.Hash, out this.ExcMessage);
                        Message = "LBL_ASSIGNED_EMPLOYEE";

                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.ResultType = Enums.Result.Error;
                            Message = "Error_InsertData";
                            return;
                        }
                        else
                        {
                            ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                            // Which audit is written depends on FromPage; any other FromPage value
                            // succeeds without an audit entry.
                            if (ValueConverter.Str(Hash["FromPage"]) == "SingleEmp")
                            {
                                // The employee id is written both as the audited key and as the
                                // fourth audit argument.
                                int val = ValueConverter.Int(Hash["Fld_200_EmpID"]);
                                AuditController.WriteAudit(val.ToString(), ValueConverter.Str(Hash["Fld_202_UpdatedBy"]), ValueConverter.Str(Hash["Fld_203_UpdatedDate"]), ValueConverter.Int(Hash["Fld_200_EmpID"]).ToString(),
                                                                                                    mode, AuditController.AuditTypes.View_Employee_Shift);
                            }
                            else if (ValueConverter.Str(Hash["FromPage"]) == "MultipleEmp")
                            {
                                string Audit = ValueConverter.Str(Hash["LogDesc"]);
                                string userId = ValueConverter.Str(Hash["Fld_202_UpdatedBy"]);
                                // The audit text puts Fld_203_UpdatedDate under NewEmployees and
                                // Fld_200_EmpID under OldEmployees; e.g. values "5,6" and "3" give
                                // "{ NewEmployees: [5,6], OldEmployees: [3]}".
                                AuditController.WriteAudit(Audit, userId, "{ NewEmployees: [" + ValueConverter.Str(Hash["Fld_203_UpdatedDate"]) + "], OldEmployees: [" + ValueConverter.Str(Hash["Fld_200_EmpID"])
                                                        + "]}", null, mode, AuditController.AuditTypes.Assign_Shift_to_Multiple_Employee);
                            }
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DeactivateSchedule")
                    {
                        // Deactivation writes no audit and has no explicit return; it simply falls
                        // out of the method after setting the result.
                        output = dao.UpdateData(this.Hash, out this.ExcMessage);
                        Message = "LBL_SCHEDULE_DEACTIVATED";
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.ResultType = Enums.Result.Error;
                            Message = "Error_InsertData";
                            return;
                        }
                        else
                        {
                            ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read requests: most modes pass Hash to the dao and expose the returned DataTable or
        /// DataSet as DataSource, while "FetchWeekDays" and "Assign_Normal" post-process or build
        /// their own table. ResultType is set to Success first and turned into Error at the end if
        /// ExcMessage is non-empty.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["DataFor"]) == "Shift")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("DaoFactory");
                    // All of these list modes share one SelectData call; the dao tells them apart
                    // through Hash["Mode"].
                    if (ValueConverter.Str(this.Hash["Mode"]) == "Fetch" || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_Default" || ValueConverter.Str(this.Hash["Mode"]) == "FetchList"
                        || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_List" || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_Group_List" || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_Department_List"
                        || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_EmployeeList" || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_List_FromSchedule"
                        || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_List_ToSchedule")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["Mode"]) == "Fetch_BreakSchedule" || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_BreakScheduleByDepartment")
                    {
                        // Break schedules come back as a whole DataSet, so callers must expect a
                        // different DataSource type for these two modes.
                        DataSource = dao.SelectDataSet(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["Mode"]) == "FetchDayType")
                    {
                        DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["Mode"]) == "FetchWeekDays")
                    {
                        // The dao table must contain FieldValue, FieldText and FieldTextLang
                        // columns for the rows added below.
                        DataTable table = dao.SelectData(Hash, out ExcMessage);

                        DataRow drow = table.NewRow();

                        drow["FieldValue"] = "0";
                        drow["FieldText"] = "0";
                        drow["FieldTextLang"] = "LBL_ALL_WEEK_DAYS";
                        // Each new row is inserted at index 0, so the final order is the reverse
                        // of insertion: "-1" ( -- ), "2", "1", "0", then the rows from the dao.
                        table.Rows.InsertAt(drow, 0);

                        drow = table.NewRow();

                        drow["FieldValue"] = "1";
                        drow["FieldText"] = "1";
                        drow["FieldTextLang"] = "LBL_WEEK_DAY_OFF";
                        table.Rows.InsertAt(drow, 0);

                        drow = table.NewRow();

                        drow["FieldValue"] = "2";
                        drow["FieldText"] = "2";
                        drow["FieldTextLang"] = "LBL_4HRS_WEEK_DAYS";
                        table.Rows.InsertAt(drow, 0);

                        drow = table.NewRow();

                        drow["FieldValue"] = "-1";
                        drow["FieldText"] = " -- ";
                        drow["FieldTextLang"] = " -- ";
                        table.Rows.InsertAt(drow, 0);

                        DataSource = table;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["Mode"]) == "FetchDayProperties")
                    {
                        DataTable table = dao.SelectData(Hash, out ExcMessage);
                        DataSource = table;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["Mode"]) == "Assign_Normal")
                    {
                        // Builds a month-style grid: one row per week, one column per weekday,
                        // with DayOfWeek holding the week number starting at 1. Cells are
                        // addressed by the lowercase day name; DataColumnCollection falls back to
                        // a case-insensitive name match, so "monday" finds "Monday".
                        DataTable table = new DataTable();
                        table.Columns.Add(new DataColumn("DayOfWeek", typeof(int)));
                        table.Columns.Add(new DataColumn("Sunday", typeof(string)));
                        table.Columns.Add(new DataColumn("Monday", typeof(string)));
                        table.Columns.Add(new DataColumn("Tuesday", typeof(string)));
                        table.Columns.Add(new DataColumn("Wednesday", typeof(string)));
                        table.Columns.Add(new DataColumn("Thursday", typeof(string)));
                        table.Columns.Add(new DataColumn("Friday", typeof(string)));
                        table.Columns.Add(new DataColumn("saturday", typeof(string)));

                        DateTime fromDate = ValueConverter.Date(this.Hash["FromDate"]);
                        DateTime toDate = ValueConverter.Date(this.Hash["ToDate"]);

                        DateTime dateRun = fromDate;

                        DataRow datarow = null;
                        int dayof = 1;
                        bool _createNewRow = false;
                        DataSet dsScheduleNormal = null;

                        // For a single employee a separate request loads three tables for the
                        // start month: assigned shifts, a fallback actual-shift list, and a table
                        // whose first row holds joining and vacation end dates.
                        if (ValueConverter.Str(this.Hash["FromPage"]) == "SingleEmp")
                        {
                            HybridDictionary fetchTable = new HybridDictionary();
                            fetchTable["Mode"] = "Fetch_Normal";
                            fetchTable["Fld_200_EmpID"] = ValueConverter.Int(this.Hash["Fld_200_EmpID"]);
                            fetchTable["MonthNumber"] = fromDate.Month;


                            // The dao must return at least three tables and the third must have a
                            // row, otherwise the indexing below throws.
                            dsScheduleNormal = dao.SelectDataSet(fetchTable, out ExcMessage);
                            dsScheduleNormal.Tables[0].TableName = "ShiftScheduleNormal";
                            dsScheduleNormal.Tables[1].TableName = "ShiftScheduleActualNormal";
                            dsScheduleNormal.Tables[2].TableName = "EmployeeVacations";
                            DateTime employeeJoiningDate = ValueConverter.Date(dsScheduleNormal.Tables["EmployeeVacations"].Rows[0]["Fld_041_JoiningDate"]);
                            // A joining date after the requested start moves both the start and
                            // the running date forward, so no cells are produced before the
                            // employee joined.
                            if (employeeJoiningDate > fromDate)
                            {
                                fromDate = employeeJoiningDate;
                                dateRun = employeeJoiningDate;
                            }
                            DateTime employeeVacatToDateandsDate = DateTime.MinValue;
                            // A non-empty vacation end date earlier than ToDate shortens the range
                            // to end on it.
                            if (ValueConverter.Str(dsScheduleNormal.Tables["EmployeeVacations"].Rows[0]["Fld_045_VacEndDate"]) != string.Empty)
                            {
                                employeeVacatToDateandsDate = ValueConverter.Date(dsScheduleNormal.Tables["EmployeeVacations"].Rows[0]["Fld_045_VacEndDate"]);
                                if (employeeVacatToDateandsDate < toDate)
                                {
                                    toDate = employeeVacatToDateandsDate;
                                }
                            }
                        }
                        // The range is inclusive of both ends; if the start is after the end the
                        // loop never runs and the table stays empty.
                        while (dateRun <= toDate)
                        {
                            string employeeShift = string.Empty;
                            if (ValueConverter.Str(this.Hash["FromPage"]) == "SingleEmp")
                            {
                                // The filter wraps the date in # delimiters, the DataView syntax
                                // for date literals, so it matches only rows whose assign date
                                // equals that day.
                                dsScheduleNormal.Tables["ShiftScheduleNormal"].DefaultView.RowFilter = "Fld_191_ActualAssignDate = #" + dateRun.ToString(AppManager.DbDateFormat) + "#";

                                if (dsScheduleNormal.Tables["ShiftScheduleNormal"].DefaultView.Count > 0)
                                {
                                    // ActualShift values "1" and "0" are shown as they are; any
                                    // other value is replaced by the shift code and name, e.g. "M1
                                    // - Morning".
                                    if (ValueConverter.Str(dsScheduleNormal.Tables["ShiftScheduleNormal"].DefaultView[0]["Fld_190_ActualShift"]) == "1" || ValueConverter.Str(dsScheduleNormal.Tables["ShiftScheduleNormal"].DefaultView[0]["Fld_190_ActualShift"]) == "0")
                                    {
                                        employeeShift = ValueConverter.Str(dsScheduleNormal.Tables["ShiftScheduleNormal"].DefaultView[0]["Fld_190_ActualShift"]);
                                    }
                                    else
                                    {
                                        employeeShift = ValueConverter.Str(dsScheduleNormal.Tables["ShiftScheduleNormal"].DefaultView[0]["Fld_172_ShiftCode"]) + " - " + ValueConverter.Str(dsScheduleNormal.Tables["ShiftScheduleNormal"].DefaultView[0]["Fld_173_ShiftName"]);
                                    }
                                }
                                else
                                {
                                    // Without a matching assignment the first row of the fallback
                                    // table is used, followed by " - ".
                                    if (dsScheduleNormal.Tables["ShiftScheduleActualNormal"].Rows.Count > 0)
                                    {
                                        employeeShift = ValueConverter.Str(dsScheduleNormal.Tables["ShiftScheduleActualNormal"].Rows[0]["FieldValue"]) + " - ";
                                    }
                                }
                            }

                            // The first date opens the first week row even when it is not a
                            // Sunday; cells are "dd/MM/yyyy|" plus the date in
                            // AppManager.DbDateFormat plus ": " and the shift text.
                            if (dateRun == fromDate)
                            {
                                datarow = table.NewRow();
                                _createNewRow = true;
                                datarow["DayOfWeek"] = dayof;
                                datarow[dateRun.DayOfWeek.ToString().ToLower()] = dateRun.ToString("dd/MM/yyyy") + "|" + dateRun.ToString(AppManager.DbDateFormat) + ": " + employeeShift;
                            }
                            // Saturday fills the last column, closes the current row and
                            // immediately opens the next one with the week number incremented.
                            if (dateRun.DayOfWeek.ToString().ToLower() == "saturday")
                            {
                                datarow[dateRun.DayOfWeek.ToString().ToLower()] = dateRun.ToString("dd/MM/yyyy") + "|" + dateRun.ToString(AppManager.DbDateFormat) + ": " + employeeShift;
                                _createNewRow = false;
                                table.Rows.Add(datarow);
                                dayof++;
                                datarow = table.NewRow();
                                _createNewRow = true;
                                datarow["DayOfWeek"] = dayof;
                            }
                            else
                            {
                                // The first date was already written above, so it is skipped here
                                // to avoid writing it twice.
                                if (dateRun != fromDate)
                                {
                                    datarow[dateRun.DayOfWeek.ToString().ToLower()] = dateRun.ToString("dd/MM/yyyy") + "|" + dateRun.ToString(AppManager.DbDateFormat) + ": " + employeeShift;
                                }
                            }
                            // The open row is added when the last date is reached. Example:
                            // Thursday to the following Tuesday gives row 1 with Thursday to
                            // Saturday, added on Saturday, and row 2 with Sunday to Tuesday, added
                            // here; a range ending on a Saturday instead adds a final row holding
                            // only the next week number.
                            if (dateRun == toDate)
                            {
                                if (_createNewRow)
                                    table.Rows.Add(datarow);
                            }
                            dateRun = dateRun.AddDays(1);
                        }
                        DataSource = table;
                        ResultType = Enums.Result.Success;
                    }
                    // This check covers every Load branch, so a dao error overrides the Success
                    // set inside the branch.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "Error_InsertData";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Only the two "Fetch_Normal" modes call DeleteData and write a Delete audit keyed by
        /// employee id, with empty user and date.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)obj;
                IDao dao = (IDao)ObjectFactory.CreateObject("DaoFactory");

                if (ValueConverter.Str(this.Hash["DataFor"]) == "Shift")
                {
                    if (ValueConverter.Str(this.Hash["Mode"]) == "Fetch_Normal" || ValueConverter.Str(this.Hash["Mode"]) == "Fetch_Normal_MM")
                    {
                        dao.DeleteData(this.Hash, out this.ExcMessage);
                        AuditController.WriteAudit(ValueConverter.Str(Hash["Fld_200_EmpID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete,AuditController.AuditTypes.Shift);

                    }

                    // Other modes skip the delete but still reach this check, so with an empty
                    // ExcMessage they report "Assigned_Shift_Deleted" as a success.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "Error_InsertData";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                    else
                    {
                        this.Message = "Assigned_Shift_Deleted";
                        ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }
    }
}
