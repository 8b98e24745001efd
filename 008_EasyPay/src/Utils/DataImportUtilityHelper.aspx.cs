/*
 * Turns a table of imported rows into one batch of SQL text and runs it, choosing how rows become
 * statements by the module named in the shared parameter dictionary. Training programs, training
 * calendars and PMS manager ratings are assembled inline from lookup data loaded through an IDao
 * object. Every other module walks rows startRow to endRecord inclusive, drops duplicate rows,
 * writes each row's values into the column-definition table and asks the DAO's GetStringData for
 * that row's statements. The HybridDictionary validationParameters is shared state throughout: it
 * carries the inputs, receives values that later steps and the DAO read, and holds before and
 * after snapshots for update audits. The batch is sent once through controller.Create, and only a
 * non-empty batch that the controller reports as successful returns true, after which audits and
 * any secondary batch follow.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.View;
using Enums = EasyPay.Enums;

namespace EasyPay.Utils
{
    /// <summary>
    /// Main Work in these class is doing Contacts to perfom Validation, InserT and Update Process
    /// </summary>
    public partial class DataImportUtilityHelper : BasePage, IView
    {
        /// <summary>
        /// Returns true only when at least one statement was assembled and the controller reported
        /// Success for the main batch. An empty batch, for example when every row was dropped as a
        /// duplicate or no lookup rows were found, returns false without the final Create call.
        /// validationParameters is changed in place, so the caller can read back keys written here,
        /// such as the employee-code list and the update-field list, after the call.
        /// </summary>
        internal Boolean ImportData(DataTable dtDataToImport,
                                    HybridDictionary validationParameters)
        {
            var queryText = string.Empty;
            // Holds the PayDetails result of GetStringData so it can be split into its main and
            // secondary parts.
            var stringData = string.Empty;
            // Collects statements for a second Create call, which runs only after the main batch
            // succeeded; only the PayDetails path fills it.
            var secondaryQuery = string.Empty;
            // The main batch: every branch appends SQL text here, and a non-empty value at the end
            // is what triggers execution.
            var insertQuery = string.Empty;

            // Get data set -> contains all column definitions to be imported. 
            var dtImportDataDefinition = (DataTable)validationParameters[HashTableKeys.IMPORTDATADEFINITION];
            // Make dictionary object to hold the employee code and row index of current/last employee we found in imported data row. This is to ensure that
            // only one set of employee related information is present in imported data.
            var dctVisitedEmployeeAndRows = new Dictionary<string, int>();
            // add dictionary object to be carried thru rest of the process.
            validationParameters[HashTableKeys.VISITEDEMPLOYEEANDROWS] = dctVisitedEmployeeAndRows;
            // Get module name
            var moduleName = ValueConverter.Str(validationParameters[HashTableKeys.MODULENAMETOEXECUTE]);
            // Get record to be started in the provided data table.
            var startRow = ValueConverter.Int(validationParameters[HashTableKeys.RECORDTOSTART]);

            // Bank payment records are kept only for the payment-information table. For other
            // tables the list stays null, and it is used only inside code guarded by that same
            // table name.
            List<BankPaymentInfo> bankPayments = null;
            // The same dictionary key is compared again in the field loop, so creating the list
            // and using it depend on one value.
            if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.EMPLOYEEPAYMENTINFORMATION)
            {
                bankPayments = new List<BankPaymentInfo>();
            }

            // For these three modules the definition table is given an employee code field when it
            // lacks one, so the per-field loop below copies that value for each row like any other
            // field.
            if (moduleName == GroupName.Masters || moduleName == GroupName.OtherMasters
                || moduleName == GroupName.LoanTransaction)
            {
                // The check runs only for the batch that starts at row 0; a batch with a later
                // start row takes the definition table as it stands.
                if (startRow == 0)
                {
                    var isEmployeeCodePresent = false;
                    // An empty definition table counts as lacking the field, so it receives the
                    // synthetic row and becomes a one-field definition.
                    if (dtImportDataDefinition.Rows.Count > 0)
                    {
                        // Check if column definition have employeecode or not if his it would be first column.
                        dtImportDataDefinition.DefaultView.RowFilter = "fieldcode ='employee_code'";
                        // The filter stays set on DefaultView afterwards. The code below walks
                        // Rows directly, so it still sees every definition row.
                        if (dtImportDataDefinition.DefaultView.Count > 0)
                        {
                            isEmployeeCodePresent = true;
                        }
                    }

                    // If column definition does not have any column related to employee code, then an default record to have updated employee code. We are doing this
                    // to ensure that we process already there in database (We do this while updated employee status). So we know which employee to be process)
                    // is used while we process the records for updation process.
                    if (!isEmployeeCodePresent)
                    {
                        // The synthetic row carries no ImportFieldDefinition, so the later 'as
                        // ImportFieldDefinition' cast yields null for it and every
                        // definition-based check skips it. Its value is still read from
                        // dtDataToImport by field code, so the data table needs an employee_code
                        // column.
                        var drTem = dtImportDataDefinition.NewRow();
                        drTem[FieldDefinitionColumns.FIELDCODE] =
                            "employee_code";
                        drTem[FieldDefinitionColumns.FIELDNAME] =
                            "employee_code";
                        drTem[ImportDefinitionColumns.FIELDDEFINITION] =
                            null;
                        // Inserting at index 0 makes it the first field visited for each row.
                        dtImportDataDefinition.Rows.InsertAt(drTem, 0);
                    }
                }
            }
            // Audit filter text. Only the general branch fills it, and it is later passed to
            // WriteAudit, so for the training and PMS modules it stays empty.
            var condition = string.Empty;
            // Each of the first three branches builds statements itself and never calls
            // GetStringData. Only the final else branch does per-field processing and duplicate
            // checks.
            if (moduleName == GroupName.TRAININGPROGRAM)
            {
                // An empty import table skips the lookup query entirely and leaves insertQuery
                // empty, so the method returns false.
                if (dtDataToImport.Rows.Count > 0)
                {
                    var selistqry = string.Empty; var htSel = new HybridDictionary();
                    htSel[HashTableKeys.LOAD_MODULE_NAME] = EasyPay.Core.DBTableNames.gettrainingplancodequery;
                    // The DAO is created by name through ObjectFactory. Its lookup result supplies
                    // the default duration and attendee limits for rows that do not give a
                    // duration.
                    var iTrainingProgram = (IDao)ObjectFactory.CreateObject(AssemblyNames.DaoName);
                    var itrainingdataset = iTrainingProgram.SelectData(htSel, out selistqry);

                    // With no lookup rows nothing is generated, even if the import table has rows.
                    if (itrainingdataset.Rows.Count > 0)
                    {
                        var trainingcode = string.Empty; var employeecode = string.Empty;
                        var reporttocode = string.Empty; var trainingname = string.Empty;
                        var trainingtype = string.Empty; var trainer = string.Empty;
                        // These locals are declared once and overwritten on every row, so each
                        // row's statements come only from that row's values and its lookup match.
                        DateTime fromdate, todate, enddate;
                        int duration = 0; int Numberofdays = 0;
                        int Maximumnumberofattendees = 0; int Minumnumberofattendees = 0;
                        int Numberofattendees = 0;
                        int leadTime = 0;
                        int NumberofParticipant = 0;
                        int Status = 0;
                        var trainingduration = string.Empty;
                        var finaltrainingduration = string.Empty;
                        var registrationenddate = string.Empty;
                        // The batch opens with a fixed header fragment before any per-row
                        // statements.
                        insertQuery = StringTable.jj(145202180);
                        for (var i = 0; i < dtDataToImport.Rows.Count; i++)
                        {
                            // Each column is read by name, so the import table must contain every
                            // one of these columns or the DataRow indexer throws.
                            trainingcode = ValueConverter.Str(dtDataToImport.Rows[i]["trainingcode"]);
                            employeecode = ValueConverter.Str(dtDataToImport.Rows[i]["employeecode"]);
                            reporttocode = ValueConverter.Str(dtDataToImport.Rows[i]["reporttocode"]);
                            trainingname = ValueConverter.Str(dtDataToImport.Rows[i]["trainingname"]);
                            trainingtype = ValueConverter.Str(dtDataToImport.Rows[i]["trainingtype"]);
                            trainer = ValueConverter.Str(dtDataToImport.Rows[i]["trainer"]);
                            fromdate = ValueConverter.Date(dtDataToImport.Rows[i]["fromdate"]);
                            todate = ValueConverter.Date(dtDataToImport.Rows[i]["todate"]);
                            // The registration end date is read from its own column and is never
                            // filled from the lookup.
                            enddate = ValueConverter.Date(dtDataToImport.Rows[i]["registrationenddate"]);
                            duration = ValueConverter.Int(dtDataToImport.Rows[i]["duration"]);
                            Numberofdays = ValueConverter.Int(dtDataToImport.Rows[i]["Numberofdays"]);
                            Maximumnumberofattendees = ValueConverter.Int(dtDataToImport.Rows[i]["Maximumnumberofattendees"]);
                            Minumnumberofattendees = ValueConverter.Int(dtDataToImport.Rows[i]["Minumnumberofattendees"]);
                            Numberofattendees = ValueConverter.Int(dtDataToImport.Rows[i]["Numberofattendees"]);
                            leadTime = ValueConverter.Int(dtDataToImport.Rows[i]["leadtime"]);
                            NumberofParticipant = ValueConverter.Int(dtDataToImport.Rows[i]["NumberofParticipant"]);
                            Status = ValueConverter.Int(dtDataToImport.Rows[i]["Status"]);

                            // A zero or negative duration is filled from the first lookup row
                            // matching a filter built with the escaped employee code. With no
                            // match, duration keeps its value and todate becomes fromdate plus
                            // that many days; a duration of 0 gives todate equal to fromdate.
                            if (duration <= 0)
                            {
                                var temmon =
                                    itrainingdataset.Select(StringTable.jj(145950531) +
                                                            EscapeSqlText(employeecode) + "'");
                                if (temmon.Length > 0)
                                {
                                    duration = ValueConverter.Int(temmon[0]["dayorhours"]);
                                    // Only days and the two attendee limits come from the lookup;
                                    // Numberofattendees always keeps the imported value.
                                    Numberofdays = ValueConverter.Int(temmon[0][StringTable.jj(143375573)]);
                                    Maximumnumberofattendees = ValueConverter.Int(temmon[0][StringTable.jj(143375204)]);
                                    Minumnumberofattendees = ValueConverter.Int(temmon[0][StringTable.jj(143375191)]);
                                }
                                // Whenever duration was not positive, the imported todate is
                                // replaced here, whether or not a lookup row was found.
                                todate = fromdate.AddDays(duration);
                            }
                            // A blank text column becomes the bare word null, so the statement
                            // writes SQL NULL. A filled one is wrapped in a fragment that holds
                            // the escaped value and the current company id.
                            if (ValueConverter.IsBlank(employeecode))
                            {
                                employeecode = "null";
                            }
                            else
                            {
                                // The wrapped employee fragment is reused below in four more
                                // statements for this row, so it must be a complete expression on
                                // its own.
                                employeecode = StringTable.jj(145950556) + EscapeSqlText(employeecode) + StringTable.jj(143015930) +
                                               Users.CompanyID + StringTable.jj(143290113);
                            }
                            if (ValueConverter.IsBlank(reporttocode))
                            {
                                reporttocode = "null";
                            }
                            else
                            {
                                reporttocode = StringTable.jj(145950494) + EscapeSqlText(reporttocode) + StringTable.jj(143015930) +
                                               Users.CompanyID + StringTable.jj(143290113);
                            }
                            if (ValueConverter.IsBlank(trainingname))
                            {
                                trainingname = "null";
                            }
                            else
                            {
                                trainingname = StringTable.jj(145950634) + EscapeSqlText(trainingname) + StringTable.jj(143015930) +
                                               Users.CompanyID + StringTable.jj(143290113);
                            }
                            if (ValueConverter.IsBlank(trainingtype))
                            {
                                trainingtype = "null";
                            }
                            else
                            {
                                trainingtype = StringTable.jj(145950282) + EscapeSqlText(trainingtype) + StringTable.jj(143015930) +
                                               Users.CompanyID + StringTable.jj(143290113);
                            }
                            if (ValueConverter.IsBlank(trainer))
                            {
                                trainer = "null";
                            }
                            else
                            {
                                trainer = StringTable.jj(145950459) + EscapeSqlText(trainer) + StringTable.jj(143015930) +
                                          Users.CompanyID + StringTable.jj(143290113);
                            }
                            // A date not later than DateTime.MinValue is written as null.
                            // Otherwise it is quoted in yyyy-MM-dd HH:mm:ss.fff, with milliseconds
                            // padded to three digits.
                            if (fromdate > DateTime.MinValue)
                            {
                                trainingduration = "'" + fromdate.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                                   "'";
                            }
                            else
                            {
                                trainingduration = "null";
                            }
                            if (todate > DateTime.MinValue)
                            {
                                finaltrainingduration = "'" +
                                                        todate.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                                        "'";
                            }
                            else
                            {
                                finaltrainingduration = "null";
                            }
                            if (enddate > DateTime.MinValue)
                            {
                                registrationenddate = "'" +
                                                      enddate.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                                      "'";
                            }
                            else
                            {
                                registrationenddate = "null";
                            }

                            // Each row appends a fragment and one value list. The list holds the
                            // company id, the five text fragments, the escaped training code, the
                            // three dates and the eight counters, in a fixed order.
                            insertQuery += StringTable.jj(145950020);
                            insertQuery = insertQuery + StringTable.jj(146634493) + Users.CompanyID +
                                          "," + employeecode + "," + reporttocode +
                                          "," + trainingname + "," + trainingtype +
                                          "," + trainer + StringTable.jj(143282692) + EscapeSqlText(trainingcode) + "'," +
                                          trainingduration + "," + finaltrainingduration +
                                          "," + registrationenddate + "," + duration +
                                          "," + Numberofdays + "," + Numberofattendees +
                                          "," + Maximumnumberofattendees + "," + Minumnumberofattendees +
                                          "," + leadTime + "," + NumberofParticipant +
                                          "," + Status + StringTable.jj(143290113);

                            // Four further statements follow for each row. Each is built around
                            // the same employee fragment and the company id, and when the employee
                            // code is blank that fragment is the word null.
                            insertQuery += StringTable.jj(145202062);
                            insertQuery = insertQuery + StringTable.jj(145949784) + employeecode +
                                          StringTable.jj(145949542) + Users.CompanyID +
                                          StringTable.jj(145949653) + Users.CompanyID;
                            insertQuery = insertQuery + StringTable.jj(145949295) + employeecode +
                                          StringTable.jj(143310428) + Users.CompanyID;
                            insertQuery = insertQuery + StringTable.jj(145949367) + employeecode +
                                          StringTable.jj(143310428) + Users.CompanyID;
                            insertQuery = insertQuery + StringTable.jj(144992032) + employeecode +
                                          StringTable.jj(143310428) + Users.CompanyID;
                        }
                    }
                }
            }
            else if (moduleName == GroupName.TRAININGPROGRAMCALENDER)
            {
                if (dtDataToImport.Rows.Count > 0)
                {
                    var ssqry = string.Empty;
                    // The calendar module's lookups come from one DataSet loaded with the module
                    // name itself. Table 0 maps plan details to an id, and table 1 gives a
                    // duration per training type.
                    var htp = new HybridDictionary { [HashTableKeys.LOAD_MODULE_NAME] = moduleName };
                    var idao = (IDao)ObjectFactory.CreateObject(AssemblyNames.DaoName);
                    var tset = idao.SelectDataSet(htp, out ssqry);

                    var dtTrainingPlanTypeGrid = tset.Tables[0];
                    var dtTrainingMaximumDuration = tset.Tables[1];
                    // With no plan rows nothing is generated, and the method returns false for
                    // this module.
                    if (dtTrainingPlanTypeGrid.Rows.Count > 0)
                    {
                        var trainingplancode = string.Empty;
                        var trainingcode = string.Empty;
                        var trainingplantype = string.Empty;
                        DateTime fromdate;
                        DateTime enddate;
                        DateTime todate1;
                        DateTime fromdate1;
                        var DIRECTOREXEMPTIONS = false;
                        var trainingtype = string.Empty;
                        var trainingdays = string.Empty;
                        var trainingdetails = string.Empty;
                        var registrationenddate = string.Empty;
                        var finaltrainingduration = string.Empty;
                        var trainingdate = string.Empty;
                        var trainingplanid = 0;
                        var trainingduration = 0;
                        var maximumtrainingduration = 0;
                        // Cleared so the calendar batch has no opening header; each row adds its
                        // own fragment.
                        insertQuery = string.Empty;
                        for (var i = 0; i < dtDataToImport.Rows.Count; i++)
                        {
                            // Reset on every row, so a failed lookup writes 0 instead of the
                            // previous row's id or duration.
                            trainingplanid = 0;
                            trainingduration = 0;
                            trainingplancode = ValueConverter.Str(dtDataToImport.Rows[i]["trainingplancode"]);
                            trainingcode = ValueConverter.Str(dtDataToImport.Rows[i]["trainingcode"]);
                            trainingplantype = ValueConverter.Str(dtDataToImport.Rows[i][StringTable.jj(143023013)]);
                            fromdate = ValueConverter.Date(dtDataToImport.Rows[i]["fromdate"]);
                            // Several column names come from the string table, so the import table
                            // must carry exactly those columns.
                            enddate = ValueConverter.Date(dtDataToImport.Rows[i][StringTable.jj(143022996)]);
                            todate1 = ValueConverter.Date(dtDataToImport.Rows[i][StringTable.jj(143022722)]);
                            fromdate1 = ValueConverter.Date(dtDataToImport.Rows[i][StringTable.jj(145949178)]);
                            // The exemption flag decides below whether the two time values are
                            // written or replaced with null.
                            DIRECTOREXEMPTIONS = ValueConverter.Bool(dtDataToImport.Rows[i][StringTable.jj(143022770)]);
                            trainingtype = ValueConverter.Str(dtDataToImport.Rows[i][StringTable.jj(143385523)]);
                            trainingdays = ValueConverter.Str(dtDataToImport.Rows[i][StringTable.jj(143022845)]);
                            trainingdetails = ValueConverter.Str(dtDataToImport.Rows[i][StringTable.jj(143387864)]);
                            if (dtTrainingPlanTypeGrid.Rows.Count > 0)
                            {
                                // The plan id comes from the first row matching plan code,
                                // training code, plan type and the from date rendered in a stored
                                // format. Every text part is escaped for the filter expression.
                                var planDetail = dtTrainingPlanTypeGrid.Select(StringTable.jj(145961776) + EscapeSqlText(trainingplancode) +
                                                                               StringTable.jj(145961748) + EscapeSqlText(trainingcode) +
                                                                               StringTable.jj(145961967) + EscapeSqlText(trainingplantype) +
                                                                               StringTable.jj(145961942) +
                                                                               fromdate.ToString(StringTable.jj(143263555)) + "'");
                                if (planDetail.Length > 0)
                                {
                                    // With no match, trainingplanid stays 0 and is written as 0.
                                    trainingplanid = ValueConverter.Int(planDetail[0][StringTable.jj(142656872)]);
                                }
                            }
                            if (dtTrainingMaximumDuration.Rows.Count > 0)
                            {
                                // The duration comes from the first row for the training type;
                                // with no match it stays 0.
                                var detail = dtTrainingMaximumDuration.Select(StringTable.jj(145964517) +
                                                                              EscapeSqlText(trainingtype) +
                                                                              "'");
                                if (detail.Length > 0)
                                {
                                    trainingduration = ValueConverter.Int(detail[0][StringTable.jj(143022672)]);
                                }
                            }
                            // The registration end date follows the same rule as in the training
                            // program branch: a date not later than MinValue becomes null.
                            if (enddate > DateTime.MinValue)
                            {
                                registrationenddate = "'" +
                                                      enddate.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                                      "'";
                            }
                            else
                            {
                                registrationenddate = "null";
                            }
                            // code done to exclude the Direct Exemption case records where the from date and to date are defaulted to Getdate()
                            if (DIRECTOREXEMPTIONS)
                            {
                                // Exemption rows write the flag column as 1 and both time values
                                // as null.
                                maximumtrainingduration = 1;
                                finaltrainingduration = "null";
                                trainingdate = "null";
                            }
                            else
                            {
                                // Other rows write 0. Each time value is built by joining
                                // DateTime.Now in one stored format with the row's value in a
                                // second format, so the written text depends on the moment of
                                // import.
                                maximumtrainingduration = 0;
                                // A blank value is written as null.
                                if (!ValueConverter.IsBlank(todate1))
                                {
                                    finaltrainingduration = "'" + DateTime.Now.ToString(StringTable.jj(143271232)) +
                                                            todate1.ToString(StringTable.jj(145949131)) +
                                                            "'";
                                }
                                else
                                {
                                    finaltrainingduration = "null";
                                }
                                if (!ValueConverter.IsBlank(fromdate1))
                                {
                                    trainingdate = "'" + DateTime.Now.ToString(StringTable.jj(143271232)) +
                                                   fromdate1.ToString(StringTable.jj(145949131)) +
                                                   "'";
                                }
                                else
                                {
                                    trainingdate = "null";
                                }
                            }

                            // Each row appends a fixed fragment and one value list: company id,
                            // plan id, registration end date, duration, escaped days and details,
                            // the flag, and the two time values.
                            insertQuery += StringTable.jj(145949147);
                            insertQuery = insertQuery + StringTable.jj(146634493) + Users.CompanyID +
                                          "," + trainingplanid + "," + registrationenddate +
                                          "," + trainingduration + StringTable.jj(143282692) + EscapeSqlText(trainingdays) +
                                          StringTable.jj(143287773) + EscapeSqlText(trainingdetails) + "'," +
                                          maximumtrainingduration + "," + finaltrainingduration +
                                          "," + trainingdate + StringTable.jj(143290113);
                        }
                    }
                }
            }
            else if (moduleName == GroupName.PMS_Manager_Rating)
            {
                // Runs only when the import table is the PMS manager rating table; any other table
                // name under this module produces no statements.
                if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.PMS_Manager_Rating)
                {
                    // These strings first hold the joined lists for the single lookup query, then
                    // are reused as per-row values in the second pass.
                    var strReportType = string.Empty;
                    var strEmployeeID = string.Empty;
                    var strCapability = string.Empty;
                    var strCapabilityDescription = string.Empty;
                    var strHeadOfDepartmentX = string.Empty;
                    var IDPMS = 0;
                    var IDPMSStep = 0;
                    var Rating = 0;
                    var Weightage = 0;
                    var RatingAvg = 0.0F;

                    // Cleared so this module's batch starts empty with no header. The query is
                    // sent later with the common prefix added at execution.
                    insertQuery = string.Empty;
                    var sqlQuery = "";
                    var daoObject = (IDao)ObjectFactory.CreateObject(AssemblyNames.DaoName);
                    // The first pass builds quoted, escaped, comma-separated lists of the four key
                    // columns across all rows, so one query can fetch every lookup at once; report
                    // codes R1 and R2 become 'R1','R2'.
                    for (var i = 0; i < dtDataToImport.Rows.Count; i++)
                    {
                        // Each column is optional, and a missing column leaves its list empty.
                        if (dtDataToImport.Columns.Contains("ReportCode"))
                            strReportType = strReportType + "'" + EscapeSqlText(ValueConverter.Str((dtDataToImport.Rows[i])["ReportCode"])) + "',";
                        if (dtDataToImport.Columns.Contains("EmployeeID"))
                            strEmployeeID = strEmployeeID + "'" + EscapeSqlText(ValueConverter.Str((dtDataToImport.Rows[i])["EmployeeID"])) + "',";
                        if (dtDataToImport.Columns.Contains("Capability"))
                            strCapability = strCapability + "'" + EscapeSqlText(ValueConverter.Str((dtDataToImport.Rows[i])["Capability"])) + "',";
                        if (dtDataToImport.Columns.Contains("HeadOfDepartmentX"))
                            strHeadOfDepartmentX = strHeadOfDepartmentX + "'" + EscapeSqlText(ValueConverter.Str((dtDataToImport.Rows[i])["HeadOfDepartmentX"])) + "',";
                    }
                    // Trim drops the comma added after the last entry; entries begin with a quote,
                    // so there is no leading comma.
                    strReportType = strReportType.Trim(',');
                    strEmployeeID = strEmployeeID.Trim(',');
                    strCapability = strCapability.Trim(',');
                    strHeadOfDepartmentX = strHeadOfDepartmentX.Trim(',');

                    var htPMSGraphIDs = new HybridDictionary();
                    htPMSGraphIDs[HashTableKeys.LOAD_MODULE_NAME] = EasyPay.Core.DBTableNames.getpmsgraphids;
                    htPMSGraphIDs[GridViewColumnConstants.REPORTTYPE] = strReportType;
                    htPMSGraphIDs[GridViewColumnConstants.PMS_HOD] = strHeadOfDepartmentX;
                    htPMSGraphIDs[StringTable.jj(143377819)] = strCapability;
                    htPMSGraphIDs[StringTable.jj(143552775)] = strEmployeeID;
                    // The lookup returns four tables, taken by position: graph ids, capability
                    // definitions, step ids and net ratings.
                    DataSet dsPMSGraphIDs = daoObject.SelectDataSet(htPMSGraphIDs, out sqlQuery);

                    DataTable dtPMSGraphIDs = dsPMSGraphIDs.Tables[0];
                    DataTable dtPMSCapabilityDefinitionIDs = dsPMSGraphIDs.Tables[1];
                    DataTable dtPMSStepIDs = dsPMSGraphIDs.Tables[2];
                    DataTable dtNetRatingIDs = dsPMSGraphIDs.Tables[3];

                    // The second pass resolves ids per row. The four numeric ids are reset here,
                    // so an unmatched lookup writes 0.
                    for (var i = 0; i < dtDataToImport.Rows.Count; i++)
                    {
                        IDPMS = 0;
                        IDPMSStep = 0;
                        Rating = 0;
                        Weightage = 0;
                        if (dtDataToImport.Columns.Contains("ReportCode"))
                            strReportType = ValueConverter.Str((dtDataToImport.Rows[i])["ReportCode"]);

                        if (dtDataToImport.Columns.Contains("EmployeeID"))
                            strEmployeeID = ValueConverter.Str((dtDataToImport.Rows[i])["EmployeeID"]);

                        if (dtDataToImport.Columns.Contains("Capability"))
                            strCapability = ValueConverter.Str((dtDataToImport.Rows[i])["Capability"]);

                        if (dtDataToImport.Columns.Contains("Rating"))
                            RatingAvg = ValueConverter.Flt((dtDataToImport.Rows[i])["Rating"]);

                        if (dtDataToImport.Columns.Contains("CapabilityDescription"))
                            strCapabilityDescription = ValueConverter.Str((dtDataToImport.Rows[i])["CapabilityDescription"]);

                        if (dtDataToImport.Columns.Contains("HeadOfDepartmentX"))
                            strHeadOfDepartmentX = ValueConverter.Str((dtDataToImport.Rows[i])["HeadOfDepartmentX"]);

                        // Each lookup takes the first row of a filtered DefaultView, and the
                        // filters stay set on the views after the loop.
                        dtPMSGraphIDs.DefaultView.RowFilter = "ReportType='" + EscapeSqlText(strReportType) + "'";
                        if (dtPMSGraphIDs.DefaultView.Count > 0)
                        {
                            IDPMS = ValueConverter.Int(dtPMSGraphIDs.DefaultView[0][StringTable.jj(143284824)]);
                        }

                        // Rating is the Value of the first capability definition whose GradesHOD
                        // equals the row's head of department.
                        dtPMSCapabilityDefinitionIDs.DefaultView.RowFilter = "GradesHOD = '" + EscapeSqlText(strHeadOfDepartmentX) + "'";
                        if (dtPMSCapabilityDefinitionIDs.DefaultView.Count > 0)
                        {
                            Rating = ValueConverter.Int(dtPMSCapabilityDefinitionIDs.DefaultView[0]["Value"]);
                        }

                        // Weightage comes from the first net-rating row matching the row's
                        // employee id.
                        dtNetRatingIDs.DefaultView.RowFilter = StringTable.jj(145948672) + EscapeSqlText(strEmployeeID) + "'";
                        if (dtNetRatingIDs.DefaultView.Count > 0)
                        {
                            Weightage = ValueConverter.Int(dtNetRatingIDs.DefaultView[0][StringTable.jj(142711449)]);
                        }

                        // The step lookup filters on IDPMS, so it must run after the report-type
                        // lookup above. An unmatched report type leaves IDPMS at 0, and the filter
                        // then looks for step rows with IDPMS 0.
                        dtPMSStepIDs.DefaultView.RowFilter = "IDPMS = " + IDPMS + StringTable.jj(145948702) +
                                                             EscapeSqlText(strHeadOfDepartmentX) + StringTable.jj(145964006) +
                                                             EscapeSqlText(strCapability) + "'";

                        if (dtPMSStepIDs.DefaultView.Count > 0)
                        {
                            IDPMSStep = ValueConverter.Int(dtPMSStepIDs.DefaultView[0]["IDPMSStep"]);
                        }

                        // Each row adds two statements. The first uses weightage, step, graph id
                        // and rating inside fixed fragments. The second inserts company id,
                        // rating, graph id, weightage, the average rating, the step, the current
                        // time in a stored format and the escaped capability description.
                        insertQuery = insertQuery + StringTable.jj(145948907) + Weightage +
                                      StringTable.jj(144010498) + IDPMSStep +
                                      StringTable.jj(143159978) + IDPMS +
                                      StringTable.jj(144010720) + Rating +
                                      StringTable.jj(143290841);
                        insertQuery = insertQuery + StringTable.jj(145952606) + Users.CompanyID +
                                      "," + Rating + "," + IDPMS + "," + Weightage +
                                      "," + RatingAvg + "," + IDPMSStep +
                                      StringTable.jj(143331858) + DateTime.Now.ToString(StringTable.jj(143270829)) +
                                      StringTable.jj(142968962) + EscapeSqlText(strCapabilityDescription) +
                                      StringTable.jj(143287719);
                        // Each row writes its own audit entry under a new GUID, captioned with the
                        // report code and described with the unescaped row values. These audits
                        // are written while building, before the batch runs, so they do not depend
                        // on its result.
                        var pmsRecordCode = ValueConverter.Str(Guid.NewGuid());
                        var caption = strReportType;
                        var description = StringTable.jj(145952662) + strHeadOfDepartmentX +
                                          StringTable.jj(145952367) + strEmployeeID +
                                          StringTable.jj(145952325) + RatingAvg +
                                          StringTable.jj(146615703) + strCapabilityDescription +
                                          StringTable.jj(145952331) + strCapability;

                        AuditController.WriteAudit(pmsRecordCode, caption, description, ValueConverter.Str(IDPMS)
                                                   , Enums.CRUDMode.Update, AuditController.AuditTypes.PMS_Manager_Rating);

                    }
                }
            }
            else
            {
                // Rows startRow to endRecord are processed inclusive, so 0 and 49 cover 50 rows.
                // endRecord must be below the row count of dtDataToImport.
                var endRecord = ValueConverter.Int(validationParameters[HashTableKeys.RECORDSTOEND]);
                condition = string.Empty;

                // With no rows, none of the steps below run, the batch stays empty and the method
                // ends with false unless an update snapshot block runs first.
                if (dtDataToImport.Rows.Count > 0)
                {
                    // Three candidate employee columns are checked in order, and only the first
                    // one present builds the condition list.
                    if (dtDataToImport.Columns.Contains(StringTable.jj(143295965)))
                    {
                        // Each pass appends a quoted, escaped code and a comma, then rewrites the
                        // trimmed list into EMPLOYEECODE. After the loop that key holds the whole
                        // list; E1 and E2 give 'E1','E2'.
                        for (var i = startRow; i <= endRecord; i++)
                        {
                            condition = condition + "'" + EscapeSqlText(ValueConverter.Str((dtDataToImport.Rows[i])[StringTable.jj(143295965)])) + "',";
                            var trimmedEmployeeCode = condition.TrimEnd(',');
                            validationParameters[HashTableKeys.EMPLOYEECODE] = trimmedEmployeeCode;
                        }

                        if (!ValueConverter.IsBlank(condition))
                        {
                            // INSERT gives an /or filter and UPDATE an /and filter over the same
                            // list. For any other action the condition keeps the raw list with its
                            // trailing comma.
                            if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.INSERT)
                            {
                                condition = "/or[employee_code in (" + condition.TrimEnd(',') + ")]";
                            }
                            if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE)
                            {
                                condition = "/and[employee_code in (" + ValueConverter.Str(validationParameters[HashTableKeys.EMPLOYEECODE]) + ")]";
                            }
                        }
                    }
                    else if (dtDataToImport.Columns.Contains(StringTable.jj(143330664)))
                    {
                        // This branch and the next build only the /or form and do not set
                        // EMPLOYEECODE, so later steps that read that key get whatever the caller
                        // put there.
                        for (var i = startRow; i <= endRecord; i++)
                        {
                            condition = condition + "'" + EscapeSqlText(ValueConverter.Str((dtDataToImport.Rows[i])[StringTable.jj(143330664)])) + "',";
                        }

                        if (!ValueConverter.IsBlank(condition))
                        {
                            condition = "/or[employee_code in (" + condition.TrimEnd(',') + ")]";
                        }
                    }
                    else if (dtDataToImport.Columns.Contains(StringTable.jj(143028028)))
                    {
                        for (var i = startRow; i <= endRecord; i++)
                        {
                            condition = condition + "'" + EscapeSqlText(ValueConverter.Str((dtDataToImport.Rows[i])[StringTable.jj(143028028)])) + "',";
                        }

                        if (!ValueConverter.IsBlank(condition))
                        {
                            condition = "/or[employee_code in (" + condition.TrimEnd(',') + ")]";
                        }
                    }

                    // For updates, the existing field names are loaded from two tables and joined
                    // into one comma list. The list is stored so the per-field loop can tell which
                    // imported fields are not already present.
                    if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE)
                    {
                        // The module key and SELECT action are set in the shared dictionary before
                        // Load to choose the query the controller runs. These keys stay set for
                        // later calls that reuse the dictionary.
                        validationParameters[StringTable.jj(143323592)] = StringTable.jj(144238764);
                        validationParameters[HashTableKeys.ACTION] = ActionTypes.SELECT;
                        controller.Load(validationParameters);
                        var dsExistingFields = (DataSet)controller.DataModel.DataSource;
                        var dtExistingFields = dsExistingFields.Tables[0];
                        var dtExistingExtraFields = dsExistingFields.Tables[1];
                        var fieldList = string.Empty;
                        var existingFields = string.Empty;
                        if (dtExistingFields != null)
                        {
                            // Each row contributes one name and a comma, and the final TrimEnd
                            // drops the last comma, so two names give name1,name2.
                            for (var j = 0; j < dtExistingFields.Rows.Count; j++)
                            {
                                fieldList = fieldList + ValueConverter.Str(dtExistingFields.Rows[j][StringTable.jj(143371312)]) + ",";
                            }
                        }
                        if (dtExistingFields != null)
                        {
                            for (var j = 0; j < dtExistingExtraFields.Rows.Count; j++)
                            {
                                fieldList = fieldList + ValueConverter.Str(dtExistingExtraFields.Rows[j][StringTable.jj(143180833)]) + ",";
                            }
                        }
                        existingFields = fieldList.TrimEnd(',');
                        validationParameters[StringTable.jj(145952429)] = existingFields;
                    }

                    if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE &&
                        ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.SALARYSTRUCTURE)
                    {
                        // Salary-structure updates load, before the batch runs, the structure ids
                        // and details for the listed employees. The ids later map each employee to
                        // the structure id used in its audit, and the details are handed to the
                        // audit writer.
                        validationParameters[StringTable.jj(143323592)] = StringTable.jj(144242431);
                        validationParameters[StringTable.jj(143380035)] = ValueConverter.Str(validationParameters[HashTableKeys.EMPLOYEECODE]);
                        validationParameters[HashTableKeys.ACTION] = ActionTypes.SELECT;
                        controller.Load(validationParameters);
                        var dsSalaryStructure = (DataSet)controller.DataModel.DataSource;
                        var dtSalaryStructureIds = dsSalaryStructure.Tables[0];
                        var dtSalaryStructureDetails = dsSalaryStructure.Tables[1];
                        validationParameters[StringTable.jj(145952444)] = dtSalaryStructureIds;
                        validationParameters[StringTable.jj(145952399)] = dtSalaryStructureDetails;
                    }

                    var daoObject = (IDao)ObjectFactory.CreateObject(AssemblyNames.DaoName);
                    // The table's registered unique column drives the general duplicate check.
                    // With no registration it stays empty.
                    var tableInfo = DataImportTableDefinitionStore.getTableInfo(ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]));
                    var uniqueColumn = string.Empty;
                    var updatedFields = string.Empty;
                    if (tableInfo != null)
                    {
                        uniqueColumn = ValueConverter.Str(tableInfo.coloumnName);
                    }
                    // visitedKeys holds unique-column keys and visitedCodes holds employee codes
                    // wrapped in commas. Both live only for this call, so duplicates are found
                    // only within startRow..endRecord.
                    var visitedKeys = new Dictionary<string, string>();
                    // Wrapping each code as ,code, lets a plain substring search avoid partial
                    // matches: after ,E10, is stored, a search for ,E1, does not match.
                    var visitedCodes = string.Empty;
                    var isEra = false;
                    var selectedValue = string.Empty;
                    // Index into bankPayments of the first payment not yet put into the batch.
                    var emittedPayments = 0;
                    for (var rowIndex = startRow; rowIndex <= endRecord; rowIndex++)
                    {
                        // Per-row state is reset here. A duplicate stops the field loop early, and
                        // that row produces no statements.
                        var isDuplicate = false;
                        isEra = false;
                        var employeeCode = string.Empty;
                        selectedValue = string.Empty;
                        for (var fieldIndex = 0; fieldIndex < dtImportDataDefinition.Rows.Count; fieldIndex++)
                        {
                            // The definition table drives the columns: each definition row names a
                            // field code, and that code selects the column read from the current
                            // data row.
                            var importTable = ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]);
                            var fieldCode = ValueConverter.Str(dtImportDataDefinition.Rows[fieldIndex][FieldDefinitionColumns.FIELDCODE]);
                            var fieldValue = ValueConverter.Str(dtDataToImport.Rows[rowIndex][fieldCode]);
                            // A value equal to a stored marker text is treated as empty.
                            fieldValue = fieldValue == StringTable.jj(143272946) ? string.Empty : fieldValue;
                            // Definitions without an ImportFieldDefinition object, such as the
                            // inserted employee-code row, give null here and are skipped by every
                            // definition-based check.
                            var fieldDefinition = dtImportDataDefinition.Rows[fieldIndex][ImportDefinitionColumns.FIELDDEFINITION] as ImportFieldDefinition;

                            // For these child-record tables the employee code is captured from the
                            // current row so it can form part of the unique key. It is set only
                            // for fields that come after it in definition order.
                            if (importTable == TableName.EMPLOYEEQUALIFICATION || importTable == TableName.EMPLOYEEACHIEVEMENT ||
                                importTable == TableName.EMPLOYEEHOBBIES || importTable == TableName.EMPLOYEEWORKEXPERIENCE ||
                                importTable == TableName.EMPLOYEEFAMILYMEMBERS || importTable == TableName.EMPLOYEEREPORTING ||
                                importTable == TableName.EMPLOYEEKYC || importTable == TableName.ASSETISSUE ||
                                importTable == TableName.ASSETRETURNED)
                            {
                                // The reporting table identifies the employee by Fidfield; the
                                // other tables use FieldCode.
                                if (importTable == TableName.EMPLOYEEREPORTING && fieldDefinition != null &&
                                    fieldDefinition.Fidfield == StringTable.jj(142628332))
                                {
                                    employeeCode = fieldValue;
                                }
                                else if (fieldDefinition != null && fieldDefinition.FieldCode == StringTable.jj(143282392) &&
                                         importTable != TableName.EMPLOYEEREPORTING)
                                {
                                    employeeCode = fieldValue;
                                }
                            }

                            // The KYC table is excluded from both duplicate checks.
                            if (importTable != TableName.EMPLOYEEKYC)
                            {
                                // For this table a row is a duplicate when a particular field
                                // holds a particular lower-cased value for an employee already
                                // seen with it in this call. Only the first such row is kept.
                                if (importTable == StringTable.jj(143175587))
                                {
                                    if (fieldDefinition != null && fieldDefinition.Fidfield == StringTable.jj(143028148) &&
                                        fieldValue.ToLower() == StringTable.jj(145952409))
                                    {
                                        if (visitedCodes.Contains("," + employeeCode + ","))
                                        {
                                            isDuplicate = true;
                                            break;
                                        }
                                        // Recorded only after the check, so the first occurrence
                                        // itself is not flagged.
                                        visitedCodes = visitedCodes + "," + employeeCode + ",";
                                    }
                                }
                                else if (importTable != TableName.ReimbursementOpeningBalance && importTable != TableName.ReimbursementBill &&
                                         importTable != TableName.PMS && importTable != TableName.COSTCENTER &&
                                         importTable != TableName.COSTCENTERMAPPING && importTable != StringTable.jj(143175587) &&
                                         importTable != StringTable.jj(143175611) && fieldDefinition != null &&
                                         fieldDefinition.FieldCode == uniqueColumn)
                                {
                                    // The key is the lower-cased unique value, joined with the
                                    // employee code when one was captured. Value ABC for employee
                                    // E1 gives abce1, so the same value under two employees is not
                                    // a duplicate.
                                    var uniqueKey = !ValueConverter.IsBlank(employeeCode)
                                                        ? (fieldValue + employeeCode).ToLower()
                                                        : fieldValue.ToLower();
                                    // The first row with a key is kept, and any later row with the
                                    // same key is dropped without an error.
                                    if (visitedKeys.ContainsKey(uniqueKey))
                                    {
                                        isDuplicate = true;
                                        break;
                                    }
                                    visitedKeys.Add(uniqueKey, string.Empty);
                                }
                            }

                            // Asset dates are normalised: a blank value becomes DateTime(1,1,1),
                            // and every value is rewritten in a stored format. Convert.ToDateTime
                            // uses the current culture and throws FormatException on text it
                            // cannot parse.
                            if (importTable == TableName.ASSETISSUE)
                            {
                                var issueDate = new DateTime(1, 1, 1);
                                if (fieldCode == StringTable.jj(142712527) || fieldCode == StringTable.jj(142712488))
                                {
                                    if (fieldValue.Length > 0)
                                    {
                                        issueDate = Convert.ToDateTime(fieldValue);
                                    }
                                    fieldValue = issueDate.ToString(StringTable.jj(143279694));
                                }
                            }

                            // The single return-date field gets the same normalisation.
                            if (importTable == TableName.ASSETRETURNED)
                            {
                                var returnDate = new DateTime(1, 1, 1);
                                if (fieldCode == StringTable.jj(142712190))
                                {
                                    if (fieldValue.Length > 0)
                                    {
                                        returnDate = Convert.ToDateTime(fieldValue);
                                    }
                                    fieldValue = returnDate.ToString(StringTable.jj(143279694));
                                }
                            }

                            // For payment information, the employee code and a second value are
                            // captured from their fields. Both must come before the triggering
                            // field in definition order to be set when it is reached.
                            if (importTable == TableName.EMPLOYEEPAYMENTINFORMATION)
                            {
                                if (fieldDefinition != null && fieldDefinition.FieldCode == StringTable.jj(143282392))
                                {
                                    employeeCode = fieldValue;
                                }
                                else if (fieldDefinition != null && fieldDefinition.FieldCode == StringTable.jj(143384548))
                                {
                                    selectedValue = fieldValue;
                                }
                                else if (fieldDefinition == null || fieldDefinition.FieldCode != StringTable.jj(143024343))
                                {
                                    // A payment record is built when this field's value converts
                                    // to 100, at most once per combination of employee and ERA
                                    // flag.
                                    if (fieldDefinition != null && fieldDefinition.FieldCode == StringTable.jj(143295937) &&
                                        ValueConverter.Int(fieldValue) == 100)
                                    {
                                        var paymentQuery = string.Empty;
                                        if (dtDataToImport.Columns.Contains(StringTable.jj(143024294)))
                                        {
                                            isEra = ValueConverter.Bool(dtDataToImport.Rows[rowIndex][StringTable.jj(143024294)]);
                                        }
                                        // The lookup key is the employee code, a fixed separator,
                                        // and 0 or 1 for the ERA flag, so one employee may have
                                        // one ERA and one non-ERA record.
                                        var paymentInfo = bankPayments.Find(info => info.EmployeeCode ==
                                            ValueConverter.Str(employeeCode + StringTable.jj(143289892) + ValueConverter.Int(isEra)));
                                        if (paymentInfo == null)
                                        {
                                            paymentInfo = new BankPaymentInfo();
                                            paymentInfo.EmployeeCode = employeeCode + StringTable.jj(143289892) + ValueConverter.Int(isEra);
                                            if (dtDataToImport.Columns.Contains(StringTable.jj(143024294)))
                                            {
                                                isEra = ValueConverter.Bool(dtDataToImport.Rows[rowIndex][StringTable.jj(143024294)]);
                                            }
                                            paymentInfo.IsERA = isEra;
                                            if (!ValueConverter.IsBlank(selectedValue))
                                            {
                                                // The query is built from the ERA flag as 0 or 1,
                                                // the escaped employee code and the company id.
                                                paymentQuery = StringTable.jj(145952096) + ValueConverter.Int(isEra) +
                                                               StringTable.jj(145952003) + EscapeSqlText(employeeCode) +
                                                               StringTable.jj(143307410) + Users.CompanyID +
                                                               StringTable.jj(145952191) + Users.CompanyID +
                                                               StringTable.jj(143387411);
                                            }
                                            else
                                            {
                                                paymentQuery = StringTable.jj(145952096) + ValueConverter.Int(isEra) +
                                                               StringTable.jj(145952003) + EscapeSqlText(employeeCode) +
                                                               StringTable.jj(143307410) + Users.CompanyID +
                                                               StringTable.jj(145952191) + Users.CompanyID +
                                                               StringTable.jj(143387411);
                                            }
                                            // The query goes into ERASqlQuery or SqlQuery
                                            // according to the flag.
                                            if (isEra)
                                            {
                                                paymentInfo.ERASqlQuery = paymentQuery;
                                            }
                                            else
                                            {
                                                paymentInfo.SqlQuery = paymentQuery;
                                            }
                                            bankPayments.Add(paymentInfo);
                                        }
                                    }
                                }
                            }

                            // The value is written into the definition row itself. That DataTable
                            // is the same instance held in validationParameters, so GetStringData,
                            // which receives the dictionary, can reach this row's values through
                            // it.
                            dtImportDataDefinition.Rows[fieldIndex][StringTable.jj(144221883)] = fieldValue;
                            // During updates, field codes not found in the existing-field list are
                            // appended to updatedFields; the list is not reset between rows.
                            if (fieldDefinition != null &&
                                ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE)
                            {
                                var existingFields = ValueConverter.Str(validationParameters[StringTable.jj(145952429)]);
                                if (!existingFields.Contains(ValueConverter.Str(fieldDefinition.FieldCode)))
                                {
                                    updatedFields = updatedFields + ValueConverter.Str(fieldDefinition.FieldCode) + ",";
                                }
                            }

                            // The update-field list is stored only while processing row 0, so only
                            // a batch starting at row 0 records it. The value kept is the one
                            // after row 0's last field.
                            if (rowIndex == 0 && ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE)
                            {
                                var trimmedFields = updatedFields.TrimEnd(',');
                                validationParameters[StringTable.jj(145951811)] = trimmedFields;
                            }
                        }

                        if (!isDuplicate)
                        {
                            // The row index is stored in the shared dictionary just before the DAO
                            // builds this row's text.
                            validationParameters[StringTable.jj(144221709)] = rowIndex;
                            if (moduleName == GroupName.PayDetails)
                            {
                                // A PayDetails result may hold two parts. When the text contains
                                // the marker, the part before the first '#' goes to the main batch
                                // and the part between the first and second '#' to the secondary
                                // batch.
                                stringData = daoObject.GetStringData(validationParameters, out queryText);
                                if (stringData.Contains(StringTable.jj(143288234)))
                                {
                                    insertQuery = insertQuery + stringData.Split('#')[0];
                                    secondaryQuery = secondaryQuery + stringData.Split('#')[1];
                                }
                                else
                                {
                                    insertQuery += stringData;
                                }
                            }
                            else
                            {
                                // For every other module, the DAO's text for this row is appended
                                // whole.
                                insertQuery += daoObject.GetStringData(validationParameters, out queryText);
                                if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.EMPLOYEEPAYMENTINFORMATION)
                                {
                                    // Payments added since the last emission are placed in front
                                    // of the whole batch built so far, ERA query first and then
                                    // the normal one, each followed by a separator.
                                    // emittedPayments then moves to the list end so none is
                                    // emitted twice: with 0 emitted and 1 in the list, one pair is
                                    // prepended and the index becomes 1.
                                    for (var j = emittedPayments; j < bankPayments.Count; j++)
                                    {
                                        var pendingPayment = bankPayments[j];
                                        if (pendingPayment != null)
                                        {
                                            insertQuery = pendingPayment.ERASqlQuery + StringTable.jj(143288242) +
                                                          pendingPayment.SqlQuery + StringTable.jj(143288242) + insertQuery;
                                        }
                                    }
                                    emittedPayments = bankPayments.Count;
                                }
                            }
                        }
                    }
                }
            }

            // Before the batch runs, employee updates load a snapshot of the affected employees'
            // current values as the before side of the audit.
            if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE &&
                ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.EMPLOYEE)
            {
                var updatedColumns = ValueConverter.Str(validationParameters[StringTable.jj(145951811)]);
                // The two arrays are parallel: entry j of sourceColumns, with a fixed prefix, is
                // renamed to entry j of targetColumns. Both must keep the same length and order.
                var sourceColumns = new[]
                {
                    StringTable.jj(143295074), StringTable.jj(143295089), StringTable.jj(143295040), StringTable.jj(143295060),
                    StringTable.jj(143295014), StringTable.jj(143295019), StringTable.jj(143295033), StringTable.jj(143294998)
                };
                var targetColumns = new[]
                {
                    StringTable.jj(145951836), StringTable.jj(145951615), StringTable.jj(145951329), StringTable.jj(145951366),
                    StringTable.jj(145951177), StringTable.jj(145950959), StringTable.jj(145954569), StringTable.jj(145954386)
                };
                for (var j = 0; j < sourceColumns.Length; j++)
                {
                    if (updatedColumns.Contains(StringTable.jj(145963312) + sourceColumns[j]))
                    {
                        updatedColumns = updatedColumns.Replace(StringTable.jj(145963312) + sourceColumns[j], targetColumns[j]);
                    }
                }
                // Three more single renames follow, applied after the array renames.
                if (updatedColumns.Contains(StringTable.jj(143029665)))
                {
                    updatedColumns = updatedColumns.Replace(StringTable.jj(143029665), StringTable.jj(145954169));
                }
                if (updatedColumns.Contains(StringTable.jj(143152765)))
                {
                    updatedColumns = updatedColumns.Replace(StringTable.jj(143152765), StringTable.jj(143377819));
                }
                if (updatedColumns.Contains(StringTable.jj(143152723)))
                {
                    updatedColumns = updatedColumns.Replace(StringTable.jj(143152723), StringTable.jj(143284356));
                }
                // The renamed list, the query key, SELECT and the employee-code list are put in
                // the dictionary before Load, and the result is kept as the before snapshot.
                validationParameters[StringTable.jj(144236488)] = ValueConverter.Str(updatedColumns);
                validationParameters[StringTable.jj(143323592)] = StringTable.jj(144236299);
                validationParameters[HashTableKeys.ACTION] = ActionTypes.SELECT;
                validationParameters[StringTable.jj(144235992)] = ValueConverter.Str(validationParameters[HashTableKeys.EMPLOYEECODE]);
                controller.Load(validationParameters);
                validationParameters[StringTable.jj(145954216)] = (DataTable)controller.DataModel.DataSource;
            }

            if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE &&
                ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.SALARYSTRUCTURE)
            {
                // Salary-structure updates do the same, appending a fixed field fragment to the
                // update-field list.
                var salaryFields = ValueConverter.Str(validationParameters[StringTable.jj(145951811)]) + StringTable.jj(145954181);
                validationParameters[StringTable.jj(144236488)] = ValueConverter.Str(salaryFields);
                validationParameters[StringTable.jj(143323592)] = StringTable.jj(144235947);
                validationParameters[HashTableKeys.ACTION] = ActionTypes.SELECT;
                validationParameters[StringTable.jj(144235992)] = ValueConverter.Str(validationParameters[HashTableKeys.EMPLOYEECODE]);
                controller.Load(validationParameters);
                validationParameters[StringTable.jj(145954216)] = (DataTable)controller.DataModel.DataSource;
            }

            // The main batch runs once, with a fixed header in front, through Create using the
            // insert-helper query name. An empty batch skips this and returns false.
            if (insertQuery.Length > 0)
            {
                var htHashTable = new HybridDictionary();
                htHashTable[HashTableKeys.ACTION] = ActionTypes.SELECT;
                htHashTable[HashTableKeys.LOAD_MODULE_NAME] = DBTableNames.dataimportinserthelperquery;
                htHashTable[StringTable.jj(144221963)] = StringTable.jj(145953903) + insertQuery;
                controller.Create(htHashTable);
                // Any result other than Success returns false, and no after snapshots, audits or
                // secondary batch follow.
                if (controller.DataModel.ResultType == ResultType.Success)
                {
                    if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE &&
                        ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.EMPLOYEE)
                    {
                        // After success the same query is run again for the same employee codes to
                        // capture the after snapshot.
                        validationParameters[StringTable.jj(145953809)] = ValueConverter.Str(validationParameters[StringTable.jj(144235992)]);
                        validationParameters[StringTable.jj(143323592)] = StringTable.jj(144236299);
                        validationParameters[HashTableKeys.ACTION] = ActionTypes.SELECT;
                        controller.Load(validationParameters);
                        validationParameters[StringTable.jj(145954031)] = (DataTable)controller.DataModel.DataSource;
                    }

                    if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE &&
                        ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.SALARYSTRUCTURE)
                    {
                        validationParameters[StringTable.jj(145953809)] = ValueConverter.Str(validationParameters[StringTable.jj(144235992)]);
                        validationParameters[StringTable.jj(143323592)] = StringTable.jj(144235947);
                        validationParameters[HashTableKeys.ACTION] = ActionTypes.SELECT;
                        controller.Load(validationParameters);
                        validationParameters[StringTable.jj(145954031)] = (DataTable)controller.DataModel.DataSource;
                    }

                    // Write an audit
                    if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.INSERT)
                    {
                        // Inserts get one audit for the whole batch, with the employee condition
                        // as detail. Save or Update is chosen by comparing DBOPERATION in lower
                        // case.
                        AuditController.WriteAudit(ValueConverter.Str(Guid.NewGuid()), GetDescription(validationParameters), condition,
                                                  null
                                                  , ValueConverter.Str(validationParameters[HashTableKeys.DBOPERATION]).ToLower() == ActionTypes.INSERT ? Enums.CRUDMode.Save : Enums.CRUDMode.Update, GetEnity(validationParameters));
                    }

                    if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTACTION]) == ImportActions.UPDATE)
                    {
                        // Updates audit each employee separately by pairing its before and after
                        // rows.
                        if (ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.EMPLOYEE ||
                            ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.SALARYSTRUCTURE)
                        {
                            var dtBefore = (DataTable)validationParameters[StringTable.jj(145954216)];
                            var dtAfter = (DataTable)validationParameters[StringTable.jj(145954031)];
                            // The code list is split on commas. Each entry keeps the quotes it was
                            // built with, so it can be appended directly into the row filter.
                            var auditCodes = ValueConverter.Str(validationParameters[StringTable.jj(145953809)]).Split(',');
                            for (var j = 0; j < auditCodes.Length; j++)
                            {
                                var auditCode = auditCodes[j];
                                if (!ValueConverter.IsBlank(auditCode))
                                {
                                    var drBefore = dtBefore.Select(StringTable.jj(145954040) + auditCode);
                                    var drAfter = dtAfter.Select(StringTable.jj(145954040) + auditCode);
                                    // An employee with no row in either snapshot gets no audit
                                    // entry.
                                    if (drBefore.Length > 0 && drAfter.Length > 0 &&
                                        ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.EMPLOYEE)
                                    {
                                        // Employee audits use the record id from the before row.
                                        var recordCode = ValueConverter.Str(drBefore[0][StringTable.jj(143284824)]);
                                        AuditController.WriteAudit(recordCode, ValueConverter.Str(auditCodes[j]) + StringTable.jj(145954006), condition,
                                                                   null
                                                                   , ValueConverter.Str(validationParameters[HashTableKeys.DBOPERATION]).ToLower() == ActionTypes.INSERT ? Enums.CRUDMode.Save : Enums.CRUDMode.Update,
                                                                   GetEnity(validationParameters), drBefore[0], drAfter[0]);
                                    }
                                    if (drBefore.Length > 0 && drAfter.Length > 0 &&
                                        ValueConverter.Str(validationParameters[HashTableKeys.IMPORTTABLENAME]) == TableName.SALARYSTRUCTURE)
                                    {
                                        // Salary audits use the structure id found for the
                                        // employee, or 0 when none is found. condition is
                                        // overwritten for each employee with that id.
                                        var dtSalaryStructureIds = (DataTable)validationParameters[StringTable.jj(145952444)];
                                        var drIds = dtSalaryStructureIds.Select(StringTable.jj(145954040) + auditCode);
                                        var salaryStructureId = 0;
                                        if (drIds != null && drIds.Length > 0)
                                        {
                                            salaryStructureId = ValueConverter.Int(drIds[0][StringTable.jj(143284824)]);
                                        }
                                        condition = "/and[employee_code in (" + ValueConverter.Str(salaryStructureId) + ")]";
                                        AuditController.WriteAuditSalStructImp(ValueConverter.Str(Guid.NewGuid()), ValueConverter.Str(auditCodes[j]) + StringTable.jj(145954006),
                                                                               condition, salaryStructureId.ToString()
                                                                               , ValueConverter.Str(validationParameters[HashTableKeys.DBOPERATION]).ToLower() == ActionTypes.INSERT ? Enums.CRUDMode.Save : Enums.CRUDMode.Update,
                                                                               AuditController.AuditTypes.Employee_Salary_Structure, drBefore[0], drAfter[0],
                                                                               (DataTable)validationParameters[StringTable.jj(145952399)]);
                                    }
                                }
                            }
                        }
                    }

                    if (secondaryQuery.Length > 0)
                    {
                        secondaryQuery = StringTable.jj(145953953) + secondaryQuery;
                        // The secondary batch reuses htHashTable with its action and module name,
                        // replacing only the query text. Its outcome does not change the return
                        // value.
                        htHashTable[StringTable.jj(144221963)] = secondaryQuery;
                        controller.Create(htHashTable);
                    }

                    return true;

                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted literal in SQL text or a
        /// DataTable filter, so it's becomes it''s. A null value is returned unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
