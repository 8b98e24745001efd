/*
 * Records one AuditTrail row per audited change. Each public entry point reduces its inputs to a
 * single text of earlier or changed values, then hands it to Write. Write adds the record's
 * identifiers, the action and the member name of the record kind, and runs one parameterized
 * insert. Snapshot turns a caller's query into "column=value; " text taken from its first row. The
 * Hash overload filters dictionary entries through a field table, and the row overloads compare
 * two DataRows column by column. GetTable lists the record kinds for a report filter, using the
 * enum's numbers as IDs.
 */
using System;
using System.Data;
using System.Text;
using DAL;

namespace EasyPay.Core
{
    /// <summary>
    /// Writes the audit trail: one row of the AuditTrail table per saved, updated or deleted
    /// record, with who did it and when. Where the caller hands the query of the record as it
    /// stood before the change (PreSql, and FromTableSql for the joined tables), the values it
    /// returns are kept with the row. An audit that cannot be written never stops the operation
    /// that asked for it.
    /// </summary>
    public class AuditController
    {
        /// <summary>The kinds of record audited.</summary>
        public enum AuditTypes
        {
            /// <summary>
            /// No member has an explicit value, so each one's number is its position counted from
            /// zero (ADHAR_Details 0, Access_Control 1, ...). GetTable hands these numbers out as
            /// IDs, so inserting or reordering members shifts the ID of every member after the
            /// change.
            /// </summary>
            ADHAR_Details,
            Access_Control,
            Action,
            Activity1,
            Activity2,
            Data_Import,
            Activity3,
            Activitywise_Billing_Rate,
            Agency,
            Announcement_Categories,
            Appraisal_Event,
            Appraisal_Form,
            Appraisal_Form_Details_Template,
            Appraisal_Template,
            Arrears_payment,
            Asset,
            Asset_Group,
            Assign_Employee_To_MSS_User,
            Assign_Employee_To_Payroll_Group,
            Assign_PayRollGroup,
            Assign_Shift_to_Multiple_Employee,
            Attached_UDF_field_Master,
            Attendance_Arrears_Record,
            Attendance_Daily_In_Out,
            Attendance_Leave_Category,
            Attendance_Leave_Ledger_and_Transaction,
            Attendance_Leave_Policy,
            Attendance_Leave_Summary,
            Attendance_Rules,
            Attendance_Year_Definition,
            Bank,
            Bank_Branch,
            Bank_Statement_Format_Designer,
            Bank_Statement_Format_Designer_Detail,
            Billing_Category,
            Billing_Categorywise_Billing_Rate,
            Bonus_Calculation,
            Bonus_Policy,
            Bookmark_Manager,
            Branch,
            Checklist_Activity_Master,
            Company_Bank_Information,
            Company_Goal,
            Company_Goal_JD_Based_Goal,
            Company_Goal_Policy,
            Company_Information,
            Competencies,
            Configure_Calculation_Heads,
            Configure_Statutory_Heads,
            Cost_Category,
            Cost_Center,
            Cost_Center_LatLong,
            Cost_Center_Ledger,
            Course_Category,
            Course_Sub_Category,
            Currency,
            Department,
            Department_Head,
            Designation,
            Division,
            Division_Head,
            Document_Name_File_Attachement,
            Documents_Categories,
            Documents_Manager,
            ESIC_Challan,
            Email_Configurations,
            Employee,
            Employee_Achievement,
            Employee_Assets_Issue,
            Employee_Assets_Return,
            Employee_COC_Details,
            Employee_Category,
            Employee_Contract,
            Employee_Directory_Configuration,
            Employee_Disciplinary_Record,
            Employee_Exit,
            Employee_Exit_Configuration,
            Employee_Exit_Configuration_Level,
            Employee_Exit_Level,
            Employee_Family_Members,
            Employee_Increment,
            Employee_KYC,
            Employee_Month_Master,
            Employee_Other_Info,
            Employee_Passport_Vehical,
            Employee_Payment_Information,
            Employee_Personal_Information,
            Employee_Profile_Configuration,
            Employee_Profile_Configuration_Level,
            Employee_Profile_Level,
            Employee_Qualification,
            Employee_Reporting,
            Employee_Salary_Structure,
            Employee_Skills,
            Employee_Status,
            Employee_Target,
            Employee_Upload_Image,
            Employee_Visa_Details,
            Employee_Work_Experience,
            Esic_Registration,
            Expectation,
            Expense_Claim,
            Expense_Master,
            Expense_Release,
            FAQ_Categories,
            FAQ_Manager,
            Feedback,
            Feedback_From_Employee,
            Feedback_From_Trainer,
            Flat_File_Designer,
            Flat_File_Designer_Details,
            Full_and_Final_payment,
            Goal_Sheet_Configuration,
            Goal_Sheet_Configuration_Letter,
            Goal_Sheet_Configuration_Level,
            Goal_Sheet_Level_Configuration_Level,
            Goalsheet_Allocation,
            Goalsheet_Assignment,
            Grade,
            HRIS_Letter_Design,
            HR_Report_Writer,
            Hardware,
            Increment_Policies,
            JDBased_Goal,
            Joke_Of_The_Day,
            Journal_Entry_Format_Designer,
            Journal_Entry_Format_Designer_Details,
            LWF_Challan,
            LWF_Registration,
            Leave_Application_CMOff_Configuration,
            Leave_Application_Configuration,
            Leave_Application_Configuration_level,
            Letter_management_and_Issuals,
            Loan_Policy,
            Loan_Release,
            Loan_Transaction,
            Location,
            Lock_Attendance,
            MOTOR_CAR_TDS,
            Manage_Administrator_and_External_User,
            Manage_Appraisal_Raters,
            Manage_Client,
            Manage_ESS_User,
            Manage_Easypay_User,
            Manage_Fillers,
            Manage_HR_Users,
            Manage_MSS_User,
            Manage_Payroll_Group,
            Manage_Project,
            Manage_Project_Users,
            Manage_Rater,
            Manage_Role,
            Manage_T_A_User,
            News_Categories,
            News_Manager,
            Nomination_Reason,
            OUTWARDSUPPLY,
            OWN_HOUSEPROPERTY_TDS,
            Offence,
            PF_Challan,
            PF_Interest_Rate,
            PF_Registration,
            PF_Year_Master,
            PMS_Letter_Design,
            PMS_Manager_Rating,
            PTAX_Challan,
            Password_Policy,
            Priority_Scheme,
            Priority_Weightage,
            Process_InOut_To_Daily_Attendance,
            Process_TimeLog_To_Attendance,
            Profession_Tax_Registration,
            Program_Feedback,
            Program_Trainers_And_Coordinators,
            Program_Type,
            Project_Billing_Category,
            Project_Category,
            Project_Priority,
            Project_Roles,
            Project_Roles_Users,
            Project_Rolewise_Billing_Rate,
            Project_Status,
            Project_Userwise_Billing_Rate,
            Qualifying_Courses,
            Qualifying_Skills,
            RENT_FREE_ACC_TDS,
            Reading_Links,
            Region,
            Reimbursement_Application,
            Reimbursement_Policy,
            Reimbursements_Bill,
            Reimbursements_Configuration,
            Reimbursements_Configuration_action,
            Reimbursements_Ledger,
            Reimbursements_Year,
            Report,
            SAVEVIEWPROJECTION,
            Salary_Calculation_Table,
            Salary_Disbursement,
            Salary_Payment_Types,
            Salary_Report_Writer,
            Schedule_Control,
            Shift,
            Shift_Binding,
            Shift_Day_Type,
            Shift_Rotation,
            Shift_Rotation_Phase,
            Shift_Rule,
            Show_Attached_Months,
            Skill,
            Skill_Group,
            Special_Day_And_Milestone,
            Status,
            System_Download_Module_Configuration,
            TDSDeclProjectionSetting,
            TDSDeclarationList,
            TDSDeclarationMotorCar,
            TDSDeclarationRentFreeAcc,
            TDSIncrement,
            TDSProjectionDistribution,
            TDSProjectionUpdate,
            TDS_21BALANCING,
            TDS_Challan,
            TDS_Declaration_Configuration,
            TDS_Year,
            TLV_Config,
            Talrotra_app_setting,
            Tan_Registration,
            Team,
            Team_Members,
            Test_Details_From_Employee,
            Test_Details_From_Trainer,
            The_Edit,
            Thought_Of_The_Day,
            Time_Sheet_Configuration,
            Time_Sheet_Mail_Setting,
            Time_Sheet_Policy,
            Trainers_And_Coordinators,
            Training_Cancellation_Level_Configuration,
            Training_Cancellation_Stage_Level,
            Training_Configuration,
            Training_Courses,
            Training_Level_Configuration,
            Training_Locations,
            Training_Nomination_Level_Configuration,
            Training_Nomination_Stage_Level,
            Training_Program,
            Training_Venus,
            UDF_Master_Type,
            Unit,
            UpdateTanReg,
            User_Billing_Rate,
            User_CTC_Billing_Rate,
            View_Employee_Shift,
            View_Salary
        }

        /// <summary>The employee forms audited through the short form of WriteAuditWithFromCondn.</summary>
        public enum Form3
        {
            /// <summary>
            /// The short WriteAuditWithFromCondn stores the member's name, such as
            /// "Employee_Target", as EntityCode, so renaming a member changes what later audit rows
            /// hold.
            /// </summary>
            Employee_Qualification,
            Employee_Target
        }

        /// <summary>
        /// Every value reaches the statement as a named parameter filled in Write, so quotes or
        /// other SQL text inside a description or snapshot are stored as given rather than becoming
        /// part of the statement.
        /// </summary>
        private const string InsertSql =
            "INSERT INTO AuditTrail (EntityID, EntityCode, EntityDescription, ParentID, AuditAction, AuditType, PreviousData, UserID, CompanyID, AuditDate) " +
            "VALUES (@EntityID, @EntityCode, @EntityDescription, @ParentID, @AuditAction, @AuditType, @PreviousData, @UserID, @CompanyID, @AuditDate)";

        /// <summary>
        /// PreviousData is stored as an empty text. The record kind is stored by its member name,
        /// so AuditTypes.Bank_Branch becomes "Bank_Branch".
        /// </summary>
        public static void WriteAudit(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditTypes type)
        {
            Write(entityID, entityCode, entityDescription, parentID, action, type.ToString(), string.Empty);
        }

        /// <summary>
        /// Snapshot runs preSql at the moment of this call, so the stored values are the record as
        /// it stood before the change only when the caller audits before committing that change.
        /// </summary>
        public static void WriteAudit(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditTypes type, string preSql)
        {
            Write(entityID, entityCode, entityDescription, parentID, action, type.ToString(), Snapshot(preSql));
        }

        /// <summary>Audits a record with the values it was saved with: the Hash entries named in the first column of the fields table (all entries when no table is given).</summary>
        public static void WriteAudit(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditTypes type, DataTable fields, System.Collections.Specialized.HybridDictionary values)
        {
            // Builds "key=value; " pairs in the dictionary's own enumeration order.
            StringBuilder data = new StringBuilder();
            // With no dictionary the row is still written, with an empty PreviousData.
            if (values != null)
            {
                foreach (System.Collections.DictionaryEntry entry in values)
                {
                    string key = Conversion.ValueConverter.Str(entry.Key);
                    // When a field table with at least one column is given, an entry is kept only
                    // if its key appears in that first column. Single quotes are doubled so the
                    // key can sit inside the filter's quoted literal: the key O'Brien becomes the
                    // filter text 'O''Brien'. A null table or a table with no columns keeps every
                    // entry.
                    if (fields != null && fields.Columns.Count > 0 && fields.Select(fields.Columns[0].ColumnName + " = '" + key.Replace("'", "''") + "'").Length == 0) continue;
                    data.Append(key).Append('=').Append(Conversion.ValueConverter.Str(entry.Value)).Append("; ");
                }
            }
            Write(entityID, entityCode, entityDescription, parentID, action, type.ToString(), data.ToString());
        }

        public static void WriteAuditWithFromCondn(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditTypes type, string preSql, string fromTableSql)
        {
            // The two snapshots are joined end to end. If preSql gives "Name=A; " and fromTableSql
            // gives "Dept=HR; ", the stored text is "Name=A; Dept=HR; ". A query that is empty,
            // returns no rows or fails adds nothing, so only the other part is kept.
            Write(entityID, entityCode, entityDescription, parentID, action, type.ToString(), Snapshot(preSql) + Snapshot(fromTableSql));
        }

        /// <summary>The employee-form audit: the form stands as the record's code.</summary>
        public static void WriteAuditWithFromCondn(string entityID, Form3 form, string entityDescription, string parentID, Enums.CRUDMode action, AuditTypes type, string preSql, string fromTableSql)
        {
            // Passes the form's member name through as EntityCode. Every other argument goes to
            // the full overload unchanged.
            WriteAuditWithFromCondn(entityID, form.ToString(), entityDescription, parentID, action, type, preSql, fromTableSql);
        }

        /// <summary>Audits a salary process run (bonus, arrears) over a list of employees.</summary>
        public static void SaveAudit(string entityID, string description, string employees, Enums.CRUDMode action, AuditTypes type, bool process)
        {
            // The employee list is stored in the EntityCode column and ParentID is left empty. The
            // process flag plays no part in the row that is written.
            Write(entityID, employees, description, string.Empty, action, type.ToString(), string.Empty);
        }

        public static void SaveAudit(string entityID, string description, string employees, Enums.CRUDMode action, AuditTypes type, bool process, string preSql)
        {
            // The same row as the overload above, with the preSql snapshot taken at call time as
            // PreviousData.
            Write(entityID, employees, description, string.Empty, action, type.ToString(), Snapshot(preSql));
        }

        /// <summary>
        /// Audits one imported salary structure: the columns whose values differ between the row
        /// before and the row after the import are kept as "column: before -> after".
        /// </summary>
        public static void WriteAuditSalStructImp(string entityID, string entityCode, string description, string parentID, Enums.CRUDMode action, AuditTypes type, DataRow before, DataRow after, DataTable columns)
        {
            // Only the columns of the after row are walked. A column that exists only in the
            // before row is never reported.
            StringBuilder changes = new StringBuilder();
            // With a null after row nothing is compared, and the row is written with an empty
            // PreviousData.
            if (after != null)
            {
                foreach (DataColumn column in after.Table.Columns)
                {
                    string newValue = Conversion.ValueConverter.Str(after[column]);
                    // With no before row, or one lacking this column, the old value counts as
                    // empty text. A new record therefore lists every column whose new value is not
                    // empty, for example "Basic:  -> 1200; ".
                    string oldValue = before != null && before.Table.Columns.Contains(column.ColumnName) ? Conversion.ValueConverter.Str(before[column.ColumnName]) : string.Empty;
                    // The comparison is made on the text that Str gives for each value, so a
                    // column counts as changed only when those texts differ. A Basic going from
                    // 1000 to 1200 gives "Basic: 1000 -> 1200; ".
                    if (oldValue != newValue)
                        changes.Append(column.ColumnName).Append(": ").Append(oldValue).Append(" -> ").Append(newValue).Append("; ");
                }
            }
            Write(entityID, entityCode, description, parentID, action, type.ToString(), changes.ToString());
        }

        /// <summary>Audits an updated record: the columns whose values differ between the row before and the row after.</summary>
        public static void WriteAudit(string entityID, string entityCode, string entityDescription, string parentID, Enums.CRUDMode action, AuditTypes type, DataRow before, DataRow after)
        {
            // Uses the same before/after comparison as the salary-structure import, with no column
            // table.
            WriteAuditSalStructImp(entityID, entityCode, entityDescription, parentID, action, type, before, after, null);
        }

        /// <summary>The audited kinds of record, for the audit report's filter (ID, Name).</summary>
        public static DataTable GetTable()
        {
            // Builds a fresh table on each call from the enum itself, so the filter always matches
            // the members compiled into AuditTypes.
            DataTable table = new DataTable("AuditTypes");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            foreach (AuditTypes type in Enum.GetValues(typeof(AuditTypes)))
                table.Rows.Add((int)type, type.ToString().Replace('_', ' '));
            return table;
        }

        private static string Snapshot(string sql)
        {
            // A null or empty query gives empty text without touching the database.
            if (string.IsNullOrEmpty(sql)) return string.Empty;
            try
            {
                string error;
                // The error text is read but not acted on. A null table is handled on the next
                // line, and any exception is handled by the catch below.
                DataTable table = new MSDataTier().ExecuteDataTable(sql, out error);
                if (table == null || table.Rows.Count == 0) return string.Empty;
                StringBuilder values = new StringBuilder();
                // Only the first row is recorded, so a query that returns several rows keeps only
                // the values of whichever row comes first.
                foreach (DataColumn column in table.Columns)
                    values.Append(column.ColumnName).Append('=').Append(Conversion.ValueConverter.Str(table.Rows[0][column])).Append("; ");
                return values.ToString();
            }
            catch (Exception)
            {
                // Any failure while reading or formatting gives empty text, so the insert in Write
                // still runs without the snapshot.
                return string.Empty;
            }
        }

        private static void Write(string entityID, string entityCode, string description, string parentID, Enums.CRUDMode action, string type, string previousData)
        {
            // Any exception from the insert is caught and dropped, so neither a database error nor
            // a failure reading the user or company values reaches the caller.
            try
            {
                string error;
                // Null identifiers and null data are stored as empty text. AuditAction holds the
                // CRUDMode member name, UserID and CompanyID come from Users at the time of the
                // call, and AuditDate is the server's local clock.
                new MSDataTier().ParamaterizedUpdateDB(InsertSql, out error,
                    "@EntityID", entityID ?? string.Empty, "@EntityCode", entityCode ?? string.Empty,
                    "@EntityDescription", description ?? string.Empty, "@ParentID", parentID ?? string.Empty,
                    "@AuditAction", action.ToString(), "@AuditType", type, "@PreviousData", previousData ?? string.Empty,
                    "@UserID", Users.UserID, "@CompanyID", Users.CompanyID, "@AuditDate", DateTime.Now);
            }
            catch (Exception)
            {
            }
        }
    }
}
