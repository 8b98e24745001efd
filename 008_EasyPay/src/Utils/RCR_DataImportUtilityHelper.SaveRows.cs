/*
 * Turns one batch of imported rows into a single concatenated SQL script and runs it through the
 * page's controller, writing side results back into the shared parameters dictionary.
 * Training-program and training-calendar groups build their insert statements directly from fixed
 * import columns. Every other group walks rows RECORDSTART..RECORDEND, applies per-table duplicate
 * rules, stores each cell on the field-mapping table and asks the DAO for that row's statement
 * text. For employee and salary-structure inserts, controller loads before and after execution
 * gather setup tables that feed per-field audit entries. Because parameters is read and rewritten
 * throughout, each key must be set before the Load or GetStringData call that reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using System.Linq;
using EasyPay.Core;
using EasyPay.Model.DAO;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EasyPay.Utils
{
    public partial class RCR_DataImportUtilityHelper : EasyPay.View.BasePage, EasyPay.View.IView
    {
        /// <summary>
        /// Save Import data
        /// </summary>
        internal bool ProcessImportRows(System.Data.DataTable importData, System.Collections.Specialized.HybridDictionary parameters)
        {

            // buildInsertQuery only receives the DAO's out parameter. over holds the raw
            // PayDetails result. trainningSQuery collects the second halves split off that result,
            // which run as a separate statement after the main script. insert is the main script:
            // it is built up across all rows and executed once at the end.
            string buildInsertQuery = string.Empty;
            string over = string.Empty;
            string trainningSQuery = string.Empty;
            string insert = string.Empty;
            // The mapping table is taken by reference from parameters. Rows added below, and the
            // ACTUALDATA values written for each row, are therefore visible to the caller and to
            // every later call that receives the same dictionary.
            DataTable fieldMapping = (System.Data.DataTable)parameters[RRTable.DATAIMPORTAUTOMAPPING];
            Dictionary<string, int> coloumnDict = new Dictionary<string, int>();
            // Each call puts a new empty dictionary under INVALIDROWDIC, replacing whatever an
            // earlier batch left there.
            parameters[MapperConstants.INVALIDROWDIC] = coloumnDict;
            string groupName = ValueConverter.Str(parameters[FormElements.GROUPNAME]);
            // start is the first import row index of this batch. It gates the one-time mapping
            // fix-up below and is the lower bound of the generic row loop.
            int start = ValueConverter.Int(parameters[FormElements.RECORDSTART]);
            List<BankPaymentInfo> brankInfo = null;

            // The bank list exists only for the payment-information table. It is dereferenced only
            // inside branches guarded by the same table-name check, so for other tables it stays
            // null.
            if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEPAYMENTINFORMATION)
            {
                brankInfo = new List<BankPaymentInfo>();
            }





            // For the three master-style groups, the first batch (start 0) makes sure the mapping
            // has an EmployeeCode target. If none matches, a row whose label and target field are
            // both EmployeeCode is inserted at index 0, so the generic loop reads that column
            // first for every row. An empty mapping table also receives this row.
            if (groupName == GroupName.Masters || groupName == GroupName.OtherMasters || groupName == GroupName.LoanTransaction)
            {
                if (start == 0)
                {
                    bool hasEmployeeCode = false;

                    if (fieldMapping.Rows.Count > 0)
                    {
                        // The row filter changes only DefaultView; fieldMapping.Rows, which the
                        // loops below iterate, still holds every row. The code is wrapped in
                        // single quotes to form a string comparison in the DataTable expression
                        // syntax.
                        fieldMapping.DefaultView.RowFilter = RRFIELDS.TARGETFIELDLABEL + " =" + @"'" + EasyApp.EmployeeCode + @"'";
                        if (fieldMapping.DefaultView.Count > 0)
                        {
                            hasEmployeeCode = true;
                        }
                    }

                    if (!hasEmployeeCode)
                    {
                        DataRow newRow = fieldMapping.NewRow();
                        newRow[RRFIELDS.TARGETFIELDLABEL] = EasyApp.EmployeeCode;
                        newRow[RRFIELDS.TARGETTABLEFIELD] = EasyApp.EmployeeCode;

                        // Assigning null stores DBNull in the cell. The as-cast in the row loop
                        // then yields null for this row, so it skips every rule that tests the
                        // field definition.
                        newRow[RRTable.FIELDDEFINITION] = null;

                        fieldMapping.Rows.InsertAt(newRow, 0);

                    }
                }
            }


            string actualImportColumns = string.Empty;
            // Training-program imports bypass the DAO statement builder: each row appends one
            // insert into maptrainingdetails plus a fixed set of follow-up statements. Nothing is
            // generated when the import is empty or the program lookup returns no rows. That
            // leaves insert empty, so the method returns false.
            if (groupName == GroupName.TRAININGPROGRAM)
            {

                if (importData.Rows.Count > 0)
                {

                    string countSQL = string.Empty;
                    System.Collections.Specialized.HybridDictionary parametersCount = new System.Collections.Specialized.HybridDictionary();
                    parametersCount[FormElements.MODE] = GroupName.TRAININGPROGRAM;
                    // The lookup runs with MODE set to the training group. Its rows supply default
                    // limits for import rows that give no positive MaximumDaysLate.
                    IDao daoCount = (IDao)ObjectFactory.CreateObject(DomainHelper.CLSIDAO_ID);
                    System.Data.DataTable tmpCount = daoCount.SelectData(parametersCount, out countSQL);

                    if (tmpCount.Rows.Count > 0)
                    {
                        string
                            TrainingName = string.Empty;
                        string
                            EmployeeCode = string.Empty;
                        string
                            ContractorCode = string.Empty;
                        string
                            VendorCode = string.Empty;
                        string
                            TrainerCode = string.Empty;
                        string
                            TrainingUnit = string.Empty;
                        DateTime
                            StartDate = new DateTime();

                        DateTime
                            EndDate = new DateTime();

                        DateTime
                            ExpiryDate = new DateTime();

                        int
                            MaximumDaysLate = 0;

                        int
                            MarginOfErrorAllowed = 0;

                        int
                            MinCompletion = 0;

                        int
                            MinSchdPassingPrcnt = 0;

                        int
                            MinStudentAtt = 0;

                        int
                            RWAttendance = 0;

                        int
                            RWSchdPA = 0;

                        int
                            TrainingLV = 0;

                        string
                            sqlDate = string.Empty;

                        string
                            sqlEndDate = string.Empty;

                        string
                            sqlExpiryDate = string.Empty;

                        // This prefix is repeated in front of every row's values, so the script
                        // holds one single-row insert per import row, each ended by a semicolon.
                        string trainingInsert = "insert into maptrainingdetails(CompanyCode,M01TRAININGPROGRAMCODE,EEM01EMPLOYEECODE,M07CONTRACTORCODE,VENDORCODE,M06TRAINERCODE,TRAININGUNIT,STARTDATE,ENDDATE,EXPIRYDATE,MAXIMUMDAYSLATE,MARGINOFERRORALLOWED,MINSCHDPASSINGPRCNT,MINSTUDENTATT,RWATTENDANCE,RWSCHDPA,TrainingLV)values";

                        // Column names are fixed strings, so the import table must contain every
                        // one of them or the DataRow indexer throws. The variables are declared
                        // outside the loop but all of them are reassigned on each row.
                        for (int LoopCounter = 0; LoopCounter < importData.Rows.Count; LoopCounter++)
                        {

                            TrainingName = ValueConverter.Str(importData.Rows[LoopCounter]["TrainingName"]);
                            EmployeeCode = ValueConverter.Str(importData.Rows[LoopCounter]["EmployeeCode"]);
                            ContractorCode = ValueConverter.Str(importData.Rows[LoopCounter]["ContractorCode"]);
                            VendorCode = ValueConverter.Str(importData.Rows[LoopCounter]["VendorCode"]);
                            TrainerCode = ValueConverter.Str(importData.Rows[LoopCounter]["TrainerCode"]);
                            TrainingUnit = ValueConverter.Str(importData.Rows[LoopCounter]["TrainingUnit"]);
                            StartDate = ValueConverter.Date(importData.Rows[LoopCounter]["StartDate"]);
                            EndDate = ValueConverter.Date(importData.Rows[LoopCounter]["EndDate"]);
                            ExpiryDate = ValueConverter.Date(importData.Rows[LoopCounter]["ExpiryDate"]);
                            MaximumDaysLate = ValueConverter.Int(importData.Rows[LoopCounter]["MaximumDaysLate"]);
                            MarginOfErrorAllowed = ValueConverter.Int(importData.Rows[LoopCounter]["MarginOfErrorAllowed"]);
                            MinCompletion = ValueConverter.Int(importData.Rows[LoopCounter]["MinCompletion"]);
                            MinSchdPassingPrcnt = ValueConverter.Int(importData.Rows[LoopCounter]["MinSchdPassingPrcnt"]);
                            MinStudentAtt = ValueConverter.Int(importData.Rows[LoopCounter]["MinStudentAtt"]);
                            RWAttendance = ValueConverter.Int(importData.Rows[LoopCounter]["RWAttendance"]);
                            RWSchdPA = ValueConverter.Int(importData.Rows[LoopCounter]["RWSchdPA"]);
                            TrainingLV = ValueConverter.Int(importData.Rows[LoopCounter]["TrainingLV"]);


                            // When the row gives no positive MaximumDaysLate, the first lookup row
                            // matching the filter replaces four limit values, and EndDate is
                            // always recomputed from StartDate. Example: StartDate 1 March with a
                            // looked-up MaximumDaysLate of 10 gives EndDate 11 March. With no
                            // match, MaximumDaysLate keeps the row's value, so 0 makes EndDate
                            // equal StartDate.
                            if (MaximumDaysLate <= 0)
                            {

                                // The value is escaped by doubling quotes because DataTable filter
                                // expressions also delimit strings with single quotes.
                                DataRow[] trainingInfo = tmpCount.Select(@"M01TRAININGPROGRAMCODE='" + EscapeSqlLiteral(EmployeeCode) + @"'");
                                if (trainingInfo.Length > 0)
                                {

                                    MaximumDaysLate = ValueConverter.Int(trainingInfo[0]["MaximumDaysLate"]);
                                    MarginOfErrorAllowed = ValueConverter.Int(trainingInfo[0]["MarginOfErrorAllowed"]);
                                    MinCompletion = ValueConverter.Int(trainingInfo[0]["MinCompletion"]);
                                    MinSchdPassingPrcnt = ValueConverter.Int(trainingInfo[0]["MinSchdPassingPrcnt"]);
                                }

                                EndDate = StartDate.AddDays(MaximumDaysLate);

                            }


                            // Each optional code becomes either the bare SQL keyword null or an
                            // expression that joins the escaped code, the company id and a TP
                            // suffix with the || operator. Example: code E001 with company C1
                            // becomes 'E001'|| 'C1'||'TP'. The follow-up statements below receive
                            // this converted form, not the raw code.
                            if (ValueConverter.IsBlank(EmployeeCode))
                            {
                                EmployeeCode = "null";
                            }
                            else
                            {
                                EmployeeCode = @"'" + EscapeSqlLiteral(EmployeeCode) + @"'||" + " " + "'" + Users.CompanyID + @"'||'" + "TP" + @"'";
                            }


                            // Contractor, vendor, trainer and unit codes follow the same rule, so
                            // a blank cell in any of them inserts NULL rather than an empty
                            // string.
                            if (ValueConverter.IsBlank(ContractorCode))
                            {
                                ContractorCode = "null";
                            }
                            else
                            {
                                ContractorCode = @"'" + EscapeSqlLiteral(ContractorCode) + @"'||" + " " + "'" + Users.CompanyID + @"'||'" + "TP" + @"'";
                            }


                            if (ValueConverter.IsBlank(VendorCode))
                            {
                                VendorCode = "null";
                            }
                            else
                            {
                                VendorCode = @"'" + EscapeSqlLiteral(VendorCode) + @"'||" + " " + "'" + Users.CompanyID + @"'||'" + "TP" + @"'";
                            }


                            if (ValueConverter.IsBlank(TrainerCode))
                            {
                                TrainerCode = "null";
                            }
                            else
                            {
                                TrainerCode = @"'" + EscapeSqlLiteral(TrainerCode) + @"'||" + " " + "'" + Users.CompanyID + @"'||'" + "TP" + @"'";
                            }


                            if (ValueConverter.IsBlank(TrainingUnit))
                            {
                                TrainingUnit = "null";
                            }
                            else
                            {
                                TrainingUnit = @"'" + EscapeSqlLiteral(TrainingUnit) + @"'||" + " " + "'" + Users.CompanyID + @"'||'" + "TP" + @"'";
                            }


                            // A date equal to DateTime.MinValue, the value a new DateTime holds,
                            // is written as null. Any later date is formatted with the
                            // day-month-year pattern and wrapped in single quotes. End and expiry
                            // dates use the same rule.
                            if (StartDate > DateTime.MinValue)
                            {

                                sqlDate = @"'" + StartDate.ToString(@"dd''MM''yyyy") + @"'";
                            }
                            else
                            {

                                sqlDate = "null";
                            }

                            if (EndDate > DateTime.MinValue)
                            {

                                sqlEndDate = @"'" + EndDate.ToString(@"dd''MM''yyyy") + @"'";
                            }
                            else
                            {

                                sqlEndDate = "null";
                            }

                            if (ExpiryDate > DateTime.MinValue)
                            {

                                sqlExpiryDate = @"'" + ExpiryDate.ToString(@"dd''MM''yyyy") + @"'";
                            }
                            else
                            {
                                sqlExpiryDate = "null";
                            }

                            // Values follow the same order as the 17 listed columns, so adding a
                            // column means adding a value at the matching position. The company
                            // code column gets an expression such as 'C1'||'TP' for company C1.
                            // TrainingName is escaped and quoted, and the numeric limits are
                            // appended as plain integers.
                            insert += trainingInsert + " (" + "'" + Users.CompanyID + @"'||'" + "TP" + @"','" + EscapeSqlLiteral(TrainingName) + @"'," + EmployeeCode + @"," + ContractorCode + @"," + VendorCode.ToString() + @"," + TrainerCode + @"," + TrainingUnit + @"," + sqlDate.ToString() + @"," + sqlEndDate + @"," + sqlExpiryDate + @"," + MaximumDaysLate + @"," + MarginOfErrorAllowed + @"," + MinSchdPassingPrcnt + @"," + MinStudentAtt + @"," + RWAttendance + @"," + RWSchdPA + @"," + TrainingLV + @");";

                            // The follow-up and update statements are assembled from SqlConstants
                            // fragments around the converted employee expression and the company
                            // id. A blank employee code therefore puts the literal null into each
                            // of them.
                            insert += SqlConstants.TRAININGFOLLOWUPINSERT;
                            insert += SqlConstants.TRAININGFOLLOWUPVALUES + EmployeeCode + SqlConstants.TRAININGFOLLOWUPCOMPANY + Users.CompanyID + SqlConstants.TRAININGFOLLOWUPCOMPANYEND + Users.CompanyID;
                            insert += SqlConstants.TRAININGUPDATEFIRST + EmployeeCode + SqlConstants.COMPANYCONDITION + Users.CompanyID;
                            insert += SqlConstants.TRAININGUPDATESECOND + EmployeeCode + SqlConstants.COMPANYCONDITION + Users.CompanyID;
                            insert += SqlConstants.TRAININGUPDATETHIRD + EmployeeCode + SqlConstants.COMPANYCONDITION + Users.CompanyID;

                        }
                    }
                }
            } else if (groupName == GroupName.TRAININGPROGRAMCALENDER) {

                // Calendar imports also build their statements directly. One DataSet call returns
                // calendars in table 0 and months in table 1. Rows are produced only when the
                // calendar table is not empty, and the Tables[1] indexer requires the call to
                // return a second table.
                if (importData.Rows.Count > 0)
                {

                    string calenderListSQL = string.Empty;
                    System.Collections.Specialized.HybridDictionary caledersListParameters = new System.Collections.Specialized.HybridDictionary();
                    caledersListParameters[FormElements.MODE] = groupName;

                    IDao calendarsDao = (IDao)ObjectFactory.CreateObject(DomainHelper.CLSIDAO_ID);
                    DataSet data = calendarsDao.SelectDataSet(caledersListParameters, out calenderListSQL);

                    System.Data.DataTable 
                        calenderTable= data.Tables[0];
                        System.Data.DataTable monthTable = data.Tables[1];


                    if (calenderTable.Rows.Count > 0)
                    {

                        string
                            calenderCode = string.Empty;
                        string
                            shiftPatternCode = string.Empty;
                        string
                            businessPartnerCode = string.Empty;


                        DateTime
                            date = new DateTime();

                        DateTime
                            calendarDate = new DateTime();


                        DateTime
                            calendarDateTo = new DateTime();


                        DateTime
                            chkStDate = new DateTime();


                        bool
                            isGazettedHoliday = false;

                        string
                            monthName = string.Empty;

                        string
                            dayName = string.Empty;

                        string
                            HolidayDesc = string.Empty;

                        string
                            day = string.Empty;

                        string
                            sqlBlockYear = string.Empty;

                        string
                            sqlCalendarYear = string.Empty;

                        int
                            n_number = 0;

                        int
                            monthId = 0;

                        int
                            isHoliday = 0;

                        // insert is still empty when this branch is reached; clearing it here
                        // starts the calendar script from nothing.
                        insert = string.Empty;

                        // n_number and monthId are declared outside the loop and not reset per
                        // row. A row with no matching calendar or month therefore keeps the value
                        // found for the previous row, or 0 on the first row.
                        for (int LoopCounter = 0; LoopCounter < importData.Rows.Count; LoopCounter++)
                        {

                            calenderCode = ValueConverter.Str(importData.Rows[LoopCounter]["CalenderCode"]);
                            shiftPatternCode = ValueConverter.Str(importData.Rows[LoopCounter]["ShiftPatternCode"]);
                            businessPartnerCode = ValueConverter.Str(importData.Rows[LoopCounter]["BusinessPartnerCode"]);
                            date = ValueConverter.Date(importData.Rows[LoopCounter]["StartDate"]);
                            calendarDate = ValueConverter.Date(importData.Rows[LoopCounter]["DateofCalendar"]);
                            calendarDateTo = ValueConverter.Date(importData.Rows[LoopCounter]["CalendarDateTo".ToString().Trim()]);
                            chkStDate = ValueConverter.Date(importData.Rows[LoopCounter]["ChkStDate".ToString().Trim()]);
                            isGazettedHoliday = ValueConverter.Bool(importData.Rows[LoopCounter]["GazettedHoliday".ToString().Trim()]);
                            monthName = ValueConverter.Str(importData.Rows[LoopCounter]["Month"]);
                            dayName = ValueConverter.Str(importData.Rows[LoopCounter]["Day"]);
                            HolidayDesc = ValueConverter.Str(importData.Rows[LoopCounter]["HolidayDescription"]);

                            if (calenderTable.Rows.Count > 0)
                            {

                                // The calendar number is matched on code, shift pattern, business
                                // partner and the start date formatted like the inserted dates.
                                // The line breaks inside the verbatim filter string are only
                                // whitespace to the expression parser.
                                DataRow[] monthInfo = calenderTable.Select(@"M04CALENDARCODE='" + EscapeSqlLiteral(calenderCode) + @"' AND M05SHIFTPATTERNCODE='" + EscapeSqlLiteral(shiftPatternCode) + @"' 
                            AND 
                            M06BUSINESSPARTNERCODE='" + EscapeSqlLiteral(businessPartnerCode) + @"'
                            AND
                            CALENDARSTARTDATE='" + date.ToString(@"dd''MM''yyyy") + @"'
                            ");

                                if (monthInfo.Length > 0)
                                {

                                    n_number = ValueConverter.Int(monthInfo[0]["N_NUMBER"]);
                                }
                            }


                            if (monthTable.Rows.Count > 0)
                            {

                                // The month id is read from the MonthName column of the month row
                                // whose M02MONTHNAME equals the imported month text.
                                DataRow[] monthInfo = monthTable.Select(@"M02MONTHNAME='" + EscapeSqlLiteral(monthName) + @"'");

                                if (monthInfo.Length > 0)
                                {

                                    monthId = ValueConverter.Int(monthInfo[0]["MonthName"]);
                                }
                            }

                            if (calendarDate > DateTime.MinValue)
                            {

                                day = @"'" + calendarDate.ToString(@"dd''MM''yyyy") + @"'";
                            }
                            else
                            {

                                day = "null";
                            }
                            // A gazetted holiday sets IsHoliday to 1 and leaves BLOCKYEAR and
                            // CALENDARYEAR null. Other days get IsHoliday 0. Each year column
                            // whose source date is not blank combines the current year from
                            // DateTime.Now with that date's day and month, so the stored year
                            // follows the import day rather than the imported date.
                            if (isGazettedHoliday)
                            {

                                isHoliday = 1;
                                sqlBlockYear = "null";
                                sqlCalendarYear = "null";
                            }
                            else
                            {

                                isHoliday = 0;
                                if (!ValueConverter.IsBlank(calendarDateTo))
                                {

                                    sqlBlockYear = @"'" + DateTime.Now.ToString(@"yyyy") + calendarDateTo.ToString(@"dd''MM") + @"'";
                                }
                                else
                                {

                                    sqlBlockYear = "null";
                                }


                                if (!ValueConverter.IsBlank(chkStDate))
                                {

                                    sqlCalendarYear = @"'" + DateTime.Now.ToString(@"yyyy") + chkStDate.ToString(@"dd''MM") + @"'";
                                }
                                else
                                {

                                    sqlCalendarYear = "null";
                                }
                            }

                            insert += "insert into mapcalendardatedetails(CompanyCode,Id,DatesOfCalendar,Day,MonthName,IsHoliday, HolidayDescription,GazettedHoliday,BLOCKYEAR,CALENDARYEAR)values";
                            // IsHoliday and GazettedHoliday both come from the same flag. Id is
                            // the matched calendar number, and MonthName receives the numeric
                            // month id. The day name and holiday description are escaped and
                            // quoted.
                            insert += " (" + "'" + Users.CompanyID + @"'," + n_number + @"," + day + @",'" + EscapeSqlLiteral(dayName) + @"'," + monthId + @"," + isHoliday + @",'" + EscapeSqlLiteral(HolidayDesc) + @"'," + ValueConverter.Int(isGazettedHoliday) + @"," + sqlBlockYear + @"," + sqlCalendarYear + @");";
                        }

                    }
                }
            }
            else
            {

                // The generic path processes import rows start through RECORDEND inclusive, so
                // RECORDEND must be a valid row index. Example: RECORDSTART 0 and RECORDEND 49
                // make the loop below visit 50 rows.
                int
                    totalRows = ValueConverter.Int(parameters[FormElements.RECORDEND]);

                actualImportColumns = string.Empty;
                if (importData.Rows.Count > 0)
                {

                    //Column ImportField
                    if (importData.Columns.Contains(RRFIELDS.TARGETFIELDLABEL))
                    {

                        // When the import has a target-label column, its rows are read as the list
                        // of imported column names. Example: labels A and B give
                        // actualImportColumns 'A','B', with a trailing comma. IMPORTCOLOUMN is
                        // rewritten on every pass, so only the final trimmed list 'A','B'
                        // survives.
                        for (int i = 0; i < importData.Rows.Count; i++)
                        {
                            actualImportColumns += @"'" + ValueConverter.Str(importData.Rows[i][RRFIELDS.TARGETFIELDLABEL]) + @"'" + ",";
                            string actualImportColumnValue = actualImportColumns.TrimEnd(',');
                            parameters[MapperConstants.IMPORTCOLOUMN] = actualImportColumnValue;
                        }
                        if (!ValueConverter.IsBlank(actualImportColumns))
                        {
                            // UPDATE mode adds the employee-code column name in front and the
                            // created-for column at the end. INSERT mode instead wraps the trimmed
                            // list in another pair of quotes before adding the created-for column.
                            // The result is used only as the column text passed to the audit
                            // calls.
                            if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.UPDATE)
                            {

                                actualImportColumns = " " + V_COLOUMN.EmployeeCode + "," + actualImportColumns.TrimEnd(',') + "," + V_COLOUMN.CreatedForUX + " ";
                            }
                            if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT)
                            {

                                actualImportColumns = @"'" + ValueConverter.Str(parameters[MapperConstants.IMPORTCOLOUMN]) + @"'" + " " + "," + V_COLOUMN.CreatedForUX + " ";
                            }

                        }
                    }
                    else if (importData.Columns.Contains(RRFIELDS.COLUMNFIELD))
                    {


                        // The column-field and field-code shapes build the same list from their
                        // own column. They always add the employee-code prefix, whatever the mode,
                        // and neither sets IMPORTCOLOUMN.
                        for (int i = 0; i < importData.Rows.Count; i++)
                        {
                            actualImportColumns += @"'" + ValueConverter.Str(importData.Rows[i][RRFIELDS.COLUMNFIELD]) + @"'" + ",";

                        }
                        if (!ValueConverter.IsBlank(actualImportColumns))
                        {
                            actualImportColumns = " " + V_COLOUMN.EmployeeCode + "," + actualImportColumns.TrimEnd(',') + "," + V_COLOUMN.CreatedForUX + " ";
                        }
                    }
                    else if (importData.Columns.Contains(RRFIELDS.FIELDCODE))
                    {


                        for (int i = 0; i < importData.Rows.Count; i++)
                        {
                            actualImportColumns += @"'" + ValueConverter.Str(importData.Rows[i][RRFIELDS.FIELDCODE]) + @"'" + ",";

                        }
                        if (!ValueConverter.IsBlank(actualImportColumns))
                        {
                            actualImportColumns = " " + V_COLOUMN.EmployeeCode + "," + actualImportColumns.TrimEnd(',') + "," + V_COLOUMN.CreatedForUX + " ";
                        }
                    }

                    // In INSERT mode the controller is loaded with the import XML settings and
                    // returns a DataSet whose first two tables list field names. Their
                    // TableFieldName values are joined into ERRORCOLUMN; example: rows A, B and C
                    // give A,B,C. The row loop reads this list later, so it must be stored before
                    // the loop.
                    if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT)
                    {
                        parameters[FormElements.TABLECOLUMNS] = FieldHelper.IMPORT_TABLE_XML;
                        parameters[FormElements.VALUECOLUMNS] = FieldHelper.IMPORT_TABLE_XML_VALUE;
                        controller.Load(parameters);
                        System.Data.DataSet missingfieldDataset = (System.Data.DataSet)controller.DataModel.DataSource;
                        System.Data.DataTable proTable = missingfieldDataset.Tables[0];
                        System.Data.DataTable nonmandTable = missingfieldDataset.Tables[1];
                        string missingfieldvalues = string.Empty;
                        string missingfieldcolumn = string.Empty;

                        if (proTable != null)
                        {
                            for (int k = 0; k < proTable.Rows.Count; k++)
                            {
                                missingfieldvalues += ValueConverter.Str(proTable.Rows[k]["TableFieldName"]) + ",";
                            }

                        }
                        if (proTable != null)
                        {
                            for (int n = 0; n < nonmandTable.Rows.Count; n++)
                            {
                                missingfieldvalues += ValueConverter.Str(nonmandTable.Rows[n]["TableFieldName"]) + ",";
                            }

                        }
                        missingfieldcolumn = missingfieldvalues.TrimEnd(',');
                        parameters[MapperConstants.ERRORCOLUMN] = missingfieldcolumn;
                    }


                    // Salary-structure inserts load a second pair of tables, required and
                    // non-required fields, and keep them in parameters for the salary audit after
                    // the script succeeds. TABLECOLUMNS and VALUECOLUMNS are overwritten here,
                    // replacing the earlier load's settings.
                    if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT && ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.SALARYSTRUCTURE)
                    {

                        parameters[FormElements.TABLECOLUMNS] = FieldHelper.IMPORT_TABLE_XML_SALARY;

                        parameters[FormElements.IMPORTCOLUMNS] = ValueConverter.Str(parameters[MapperConstants.IMPORTCOLOUMN]);

                        parameters[FormElements.VALUECOLUMNS] = FieldHelper.IMPORT_TABLE_XML_VALUE;
                        controller.Load(parameters);

                        System.Data.DataSet missingfieldDataset = (System.Data.DataSet)controller.DataModel.DataSource;
                        System.Data.DataTable requiredTable = missingfieldDataset.Tables[0];
                        System.Data.DataTable nonRequiredTable = missingfieldDataset.Tables[1];

                        parameters[MapperConstants.REQUIREDFIELDTABLE] = requiredTable;
                        parameters[MapperConstants.NONREQUIREDFIELDTABLE] = nonRequiredTable;


                    }


                    #region 'Build Insert Query..'

                    // The table definition names the single field code used as the duplicate key
                    // for this table. Without a definition the key stays an empty string.
                    IDao dao = (IDao)ObjectFactory.CreateObject(DomainHelper.CLSIDAO_ID);
                    TableInfo importTableInfo = DataImportTableDefinitionStore.getTableInfo(ValueConverter.Str(parameters[FormElements.TABLENAME]));

                    string mandatoryColumns = string.Empty;
                    string missingColumns = string.Empty;
                    if (importTableInfo != null)
                    {
                        mandatoryColumns = ValueConverter.Str(importTableInfo.coloumnName);
                    }


                    #endregion
                    // insDic and combIdList live for this call only. Duplicates are detected among
                    // the rows of this batch, not against rows handled by earlier calls.
                    Dictionary<string, string> insDic = new Dictionary<string, string>();

                    string combIdList = string.Empty;
                    bool duplicateRowFlag;
                    bool isEra = false;
                    string paymentMode = string.Empty;
                    // addedBanks counts the bank entries already prepended to the script, so each
                    // entry is emitted once.
                    int addedBanks = 0;

                    // Insert/Update Query
                    for (int i = start; i <= totalRows; i++)
                    {

                        // Per-row state is cleared before each row: the duplicate flag, the ERA
                        // flag, the captured employee code and the payment mode.
                        duplicateRowFlag = false;
                        isEra = false;


                        string employeeCode = string.Empty;
                        paymentMode = string.Empty;
                        // Fields are visited in mapping order. A value captured from one field,
                        // such as the employee code or payment mode, is available only to fields
                        // mapped after it in the same row.
                        for (int j = 0; j < fieldMapping.Rows.Count; j++)
                        {

                            string mappedField = ValueConverter.Str(fieldMapping.Rows[j][RRFIELDS.TARGETFIELDLABEL]);
                            // Each mapping row names the import column to read for the current
                            // row. A cell whose string form equals ValueConverter's result for
                            // DBNull.Value becomes an empty string.
                            string importedData = ValueConverter.Str(importData.Rows[i][mappedField]);
                            importedData = (importedData == ValueConverter.Str(DBNull.Value)) ? string.Empty : importedData;


                            ImportFieldDefinition fieldDefinition = fieldMapping.Rows[j][RRTable.FIELDDEFINITION] as ImportFieldDefinition;
                            // For these employee child and asset tables the employee code is
                            // captured so duplicate keys can be per employee. The reporting table
                            // finds it by its Fidfield value; the others use the EMPLOYEECODE
                            // field code.
                            if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEQUALIFICATION ||  // check whether employeecode not blank
                                ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEACHIEVEMENT ||
                                ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEHOBBIES ||
                                ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEWORKEXPERIENCE||
                                ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEFAMILYMEMBERS ||
                                 ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEREPORTING ||
                                   ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEKYC ||

                                ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.ASSETISSUE ||
                                ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.ASSETRETURNED)
                            {
                                if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEREPORTING)
                                {
                                    if (fieldDefinition != null && fieldDefinition.Fidfield == "fidfield")
                                    {
                                        employeeCode = importedData;
                                    }
                                }
                                else
                                {
                                    if (fieldDefinition != null && fieldDefinition.FieldCode == "EMPLOYEECODE" && ValueConverter.Str(parameters[FormElements.TABLENAME]) != TableName.EMPLOYEEREPORTING)
                                    {
                                        employeeCode = importedData;
                                    }
                                }
                            }
                            // KYC rows get no duplicate check. Asset items treat repeated
                            // serial-number entries of none as duplicates by employee code. A
                            // fixed list of tables is exempt, and every other table checks the
                            // field whose code equals the definition's key.
                            if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEKYC)
                            { }
                            else
                            {
                                if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.ASSETITEM)
                                {
                                    // To solve duplicate
                                    if (fieldDefinition != null && fieldDefinition.Fidfield == "ASTI09SERIALNUMBER")
                                    {
                                        if (importedData.ToLower() == "none")
                                        {
                                            // combIdList keeps codes wrapped in commas, e.g.
                                            // ,E1,,E2, so Contains matches whole codes only: E1
                                            // does not match inside ,E10,. A match flags the row
                                            // and stops reading its remaining fields.
                                            if (combIdList.Contains(',' + employeeCode + ','))
                                            {

                                                duplicateRowFlag = true;
                                                break;
                                            }
                                            else
                                            {

                                                combIdList += ',' + employeeCode + ',';
                                            }

                                        }
                                    }

                                }
                                else if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.ReimbursementOpeningBalance ||
                                    ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.ReimbursementBill ||
                                    ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.PMS || ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.COSTCENTER ||
                                    ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.COSTCENTERMAPPING ||
                                    ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.ASSETITEM ||
                                    ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.LOANTYPE)
                                { }
                                else
                                {
                                    // To solve duplicate
                                    if (fieldDefinition != null && fieldDefinition.FieldCode == mandatoryColumns)
                                    {
                                        // The key is the value plus the captured employee code,
                                        // lower-cased, or just the lower-cased value when no code
                                        // was captured. Example: ABC for employee E1 gives abce1.
                                        // The same value under another employee is accepted, while
                                        // a repeat for E1 that differs only in case is a
                                        // duplicate.
                                        if (insDic.ContainsKey(!ValueConverter.IsBlank(employeeCode) ? (importedData + employeeCode).ToLower() : importedData.ToLower()))
                                        {
                                            duplicateRowFlag = true;
                                            break;
                                        }
                                        insDic.Add(!ValueConverter.IsBlank(employeeCode) ? (importedData + employeeCode).ToLower() : importedData.ToLower(), string.Empty);
                                    }
                                }
                            }

                            // Issue and receive dates are parsed with Convert.ToDateTime, which
                            // uses the current culture and throws on text it cannot read. A blank
                            // value becomes 1 January 0001. The date is then reformatted with the
                            // day-month-year pattern.
                            if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.ASSETISSUE)
                            {
                                DateTime todayDate = new DateTime(1, 1, 1);
                                if (mappedField == MapperConstants.Receive_Date || mappedField == MapperConstants.Issue_Date)
                                {
                                    if (importedData.Length > 0)
                                    {
                                        todayDate = System.Convert.ToDateTime(importedData);
                                    }

                                    importedData = todayDate.ToString(@"dd''MM''yyyy");
                                }
                            }
                            // The returned-date field is parsed without a blank check, so its text
                            // must be accepted by Convert.ToDateTime.
                            if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.ASSETRETURNED)
                            {
                                DateTime todayDate = new DateTime(1, 1, 1);
                                if (mappedField == MapperConstants.RECEIVEDDATE)
                                {
                                    todayDate = System.Convert.ToDateTime(importedData);
                                    importedData = todayDate.ToString(@"dd''MM''yyyy");
                                }
                            }

                            #region DirectPayment

                            // For payment information, the employee code and payment mode are
                            // captured. A PAYMENTTYPE field with value 100 registers one bank
                            // entry per employee and ERA flag. The ISERA field itself is passed
                            // over here.
                            if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEPAYMENTINFORMATION)
                            {

                                if (fieldDefinition != null && fieldDefinition.FieldCode == "EMPLOYEECODE")
                                {
                                    employeeCode = importedData;
                                }
                                else if (fieldDefinition != null && fieldDefinition.FieldCode == "PAYMENTMODE")
                                {
                                    paymentMode = importedData;
                                }
                                else if (fieldDefinition == null || fieldDefinition.FieldCode != "ISERA")
                                {
                                    if (fieldDefinition != null && fieldDefinition.FieldCode == "PAYMENTTYPE" && ValueConverter.Int(importedData) == 100)
                                    {

                                        string query = string.Empty;
                                        // EraMode is optional; when the column is absent, the
                                        // entry is a non-ERA one.
                                        if (importData.Columns.Contains(@"EraMode"))
                                        {
                                            isEra = ValueConverter.Bool(importData.Rows[i]["EraMode"]);
                                        }

                                        // Entries are keyed case-insensitively by code, #, and 0
                                        // or 1, e.g. E1#1. One employee can therefore hold an ERA
                                        // and a non-ERA entry, but never two of the same kind.
                                        BankPaymentInfo currentBank = brankInfo.Find(h => h.EmployeeCode.ToLower() == (employeeCode + "#" + ValueConverter.Int(isEra)).ToLower());
                                        if (currentBank == null)
                                        {
                                            currentBank = new BankPaymentInfo();
                                            currentBank.EmployeeCode = employeeCode + "#" + ValueConverter.Int(isEra);
                                            if (importData.Columns.Contains(@"EraMode"))
                                            {
                                                isEra = ValueConverter.Bool(importData.Rows[i]["EraMode"]);
                                            }
                                            currentBank.IsERA = isEra;
                                            if (!ValueConverter.IsBlank(paymentMode))
                                            {
                                                // The statement stores the ERA flag, the company
                                                // code and an employee key expression such as
                                                // 'E1'||' '||'C1'||'$EP' for employee E1 and company
                                                // C1. It goes into the ERA slot or the non-ERA slot
                                                // of the entry, depending on the flag.
                                                query = "insert into tpay044employeepaymentinformation(TPAY044ISERA,EEM01EMPLOYEECODE,COMPANYCODE)values(" + ValueConverter.Int(isEra) + ",'" + EscapeSqlLiteral(employeeCode) + "'||' '||'" + Users.CompanyID + "'||'" + "$" + "EP" + "','" + Users.CompanyID + "')";
                                            }
                                            else
                                            {

                                                query = "insert into tpay044employeepaymentinformation(TPAY044ISERA,EEM01EMPLOYEECODE,COMPANYCODE)values(" + ValueConverter.Int(isEra) + ",'" + EscapeSqlLiteral(employeeCode) + "'||' '||'" + Users.CompanyID + "'||'" + "$" + "EP" + "','" + Users.CompanyID + "')";
                                            }
                                            if (isEra)
                                            {
                                                currentBank.ERASqlQuery = query;
                                            }
                                            else
                                            {
                                                currentBank.SqlQuery = query;
                                            }
                                            brankInfo.Add(currentBank);
                                        }

                                    }
                                }
                            }

                            #endregion
                            // The cell is stored in the mapping row's ACTUALDATA column. Because
                            // parameters holds this same table, the values are reachable from the
                            // GetStringData call made with parameters for this row.
                            fieldMapping.Rows[j][MapperConstants.ACTUALDATA] = importedData;
                            // In INSERT mode, field codes not found in the ERRORCOLUMN list are
                            // collected. The test is a substring match, so a code contained in a
                            // longer listed name counts as found. ERROR is written only while i is
                            // 0, so a batch that starts after row 0 does not set it here.
                            if (fieldDefinition != null && ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT)
                            {
                                string actualImportedData = ValueConverter.Str(parameters[MapperConstants.ERRORCOLUMN]);
                                if (!actualImportedData.Contains(ValueConverter.Str(fieldDefinition.FieldCode)))
                                {

                                    missingColumns = missingColumns + ValueConverter.Str(fieldDefinition.FieldCode) + ',';

                                }
                            }
                            if (i == 0 && ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT)
                            {

                                string default_reminder = missingColumns.TrimEnd(',');
                                parameters[MapperConstants.ERROR] = default_reminder;

                            }
                        }
                        // Duplicate rows produce no statement. CURRENTRECORD passes the current
                        // import row index to the DAO call. A PayDetails result may carry a second
                        // statement after a #$# separator: the first part joins the main script
                        // and the second goes to trainningSQuery.
                        if (!duplicateRowFlag)
                        {

                            parameters[MapperConstants.CURRENTRECORD] = i;
                            if (groupName == GroupName.PayDetails)
                            {
                                over = dao.GetStringData(parameters, out buildInsertQuery);

                                if (over.Contains(@"#$#"))
                                {

                                    insert += over.Split(new string[] { @"#$#" }, StringSplitOptions.None)[0];
                                    trainningSQuery += over.Split(new string[] { @"#$#" }, StringSplitOptions.None)[1];
                                }
                                else
                                {

                                    insert += over;

                                }


                            }
                            else
                            {
                                insert += dao.GetStringData(parameters, out buildInsertQuery);

                                // Bank entries created while reading this row are prepended, not
                                // appended: each one puts its ERA query, ##, its non-ERA query and
                                // ## in front of the script so far. A null slot concatenates as an
                                // empty string, so a non-ERA entry adds ##<query>## at the front.
                                if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEEPAYMENTINFORMATION)
                                {

                                    BankPaymentInfo currentBank = null;
                                    for (int w = addedBanks; w < brankInfo.Count; w++)
                                    {
                                        currentBank = brankInfo[w];
                                        if (currentBank != null)
                                        {

                                            insert = currentBank.ERASqlQuery + @"##" + currentBank.SqlQuery + @"##" + insert;

                                        }
                                    }
                                    addedBanks = brankInfo.Count;
                                }
                            }

                        }
                    }


                }

            }
            // This runs for any group once the rows are handled, before the script executes.
            // Reporting-prefixed names in the ERROR list are rewritten, e.g.
            // EmployeeReportingReportCode(M05) becomes ReportCode(M53), and three long names are
            // shortened. The controller then loads the employee setup table for the imported
            // columns.
            if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT && ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEE)
            {

                string tableNme = ValueConverter.Str(parameters[MapperConstants.ERROR]);
                string[] removeString = { "EmployeeTypeCode(EET01)", "CostCenterCode(CC01)", "DepartmentCode(DM01)", "LocationCode(LM01)", "GradeCode(GM01)", "DesignationCode(DS01)", 
                                  "ReportCode(M05)","WorkingPlace(M24)"
                                         };

                string[] replaceString = {"EmployeeTypeCode(TM044)","CostCenterCode(CC01)","DepartmentCode(DM01)", "LocationCode(LM01)", "GradeCode(GM01)","DesignationCode(DS01)",
                                      "ReportCode(M53)","WorkingPlace(M39)"
                                          };

                // The two arrays pair by index and must stay the same length. Several pairs map a
                // name to itself and only drop the prefix.
                for (int p = 0; p < removeString.Length; p++)
                {
                    if (tableNme.Contains("EmployeeReporting" + removeString[p]))
                    {
                        tableNme = tableNme.Replace("EmployeeReporting" + removeString[p], replaceString[p]);
                    }
                }
                if (tableNme.Contains("PerformanceMeasurement"))
                {

                    tableNme = tableNme.Replace("PerformanceMeasurement", "indicator");
                }
                if (tableNme.Contains("IMMINENTEXPECTEDPOST"))
                {

                    tableNme = tableNme.Replace("IMMINENTEXPECTEDPOST", "IMMINENTEXP");
                }
                if (tableNme.Contains("DISPLAYEXPEREIENCEINPORTALYESORNO"))
                {

                    tableNme = tableNme.Replace("DISPLAYEXPEREIENCEINPORTALYESORNO", "DISPLAYEXP");
                }

                parameters[MapperConstants.COLUMNFIELD] = ValueConverter.Str(tableNme);
                parameters[FormElements.TABLECOLUMNS] = ModeConstants.EMPLOYEENONMANDATORYSQUERYDATASET;
                parameters[FormElements.VALUECOLUMNS] = FieldHelper.IMPORT_TABLE_XML_VALUE;
                parameters[MapperConstants.INSERTCOLOUMN] = ValueConverter.Str(parameters[MapperConstants.IMPORTCOLOUMN]);
                controller.Load(parameters);
                // The cast expects this load to return a DataTable, unlike the DataSet returned by
                // the loads earlier in the method.
                parameters[MapperConstants.EMPLOYEESETUPDATASET] = (System.Data.DataTable)controller.DataModel.DataSource;



            }

            // Salary-structure inserts add BU01BUSINESSPARTNERCODE to the ERROR list. They then
            // load the salary setup table into the same EMPLOYEESETUPDATASET key that the employee
            // path uses.
            if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT && ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.SALARYSTRUCTURE)
            {

                string tableNme;
                tableNme = ValueConverter.Str(parameters[MapperConstants.ERROR]) + ",BU01BUSINESSPARTNERCODE";

                parameters[MapperConstants.COLUMNFIELD] = ValueConverter.Str(tableNme);
                parameters[FormElements.TABLECOLUMNS] = ModeConstants.SALARYNONMANDATORYSQUERYDATASET;
                parameters[FormElements.VALUECOLUMNS] = FieldHelper.IMPORT_TABLE_XML_VALUE;
                parameters[MapperConstants.INSERTCOLOUMN] = ValueConverter.Str(parameters[MapperConstants.IMPORTCOLOUMN]);
                controller.Load(parameters);
                parameters[MapperConstants.EMPLOYEESETUPDATASET] = (System.Data.DataTable)controller.DataModel.DataSource;



            }




            // The whole script runs as one call prefixed with begin. An empty script, which
            // includes a training or calendar lookup with no rows, returns false without running
            // anything.
            if (insert.Length > 0)
            {

                HybridDictionary insertException = new HybridDictionary();
                insertException[FormElements.VALUECOLUMNS] = FieldHelper.IMPORT_TABLE_XML_VALUE;
                insertException[FormElements.MODE] = ModeConstants.INSERTQUERYBYEXECREADER;
                insertException[FormElements.QUERY] = @"begin" + insert;

                controller.Create(insertException);


                // Auditing and the PayDetails second script run only when the main script reports
                // NoError; any other result returns false.
                if (controller.DataModel.ResultType == ErrorResult.NoError)
                {
                    if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT)
                    {

                        // After a successful insert, the employee or salary carry-over table is
                        // loaded for the imported column list. It supplies the second row set that
                        // the audit below compares against.
                        if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEE)
                        {

                            parameters[MapperConstants.TABLECOLUMN] = ValueConverter.Str(parameters[MapperConstants.INSERTCOLOUMN]);
                            parameters[FormElements.TABLECOLUMNS] = ModeConstants.EMPLOYEENONMANDATORYSQUERYDATASET;
                            parameters[FormElements.VALUECOLUMNS] = FieldHelper.IMPORT_TABLE_XML_VALUE;
                            controller.Load(parameters);
                            parameters[MapperConstants.EMPLOYEESETUPCARRYFIELDTABLE] = (System.Data.DataTable)controller.DataModel.DataSource;

                        }
                        if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT && ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.SALARYSTRUCTURE)
                        {

                            parameters[MapperConstants.TABLECOLUMN] = ValueConverter.Str(parameters[MapperConstants.INSERTCOLOUMN]);
                            parameters[FormElements.TABLECOLUMNS] = ModeConstants.SALARYNONMANDATORYSQUERYDATASET;
                            parameters[FormElements.VALUECOLUMNS] = FieldHelper.IMPORT_TABLE_XML_VALUE;
                            controller.Load(parameters);
                            parameters[MapperConstants.EMPLOYEESETUPCARRYFIELDTABLE] = (System.Data.DataTable)controller.DataModel.DataSource;

                        }

                    }
                    // UPDATE mode writes one audit record under a new GUID with the imported
                    // column text. A SUBMITMODE of add, in any case, is logged as an insert;
                    // anything else is logged as an update.
                    if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.UPDATE)
                    {
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Guid.NewGuid()), GetDescription(parameters), actualImportColumns, null, (ValueConverter.Str(parameters[FormElements.SUBMITMODE]).ToLower() == @"add") ? Enums.CRUDMode.Insert : Enums.CRUDMode.Update, GetEnity(parameters));
                    }
                    if (ValueConverter.Str(parameters[FormElements.MODE]) == ModeConstants.INSERT)
                    {

                        if (ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEE || ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.SALARYSTRUCTURE)
                        {

                            DataTable emptable = (System.Data.DataTable)parameters[MapperConstants.EMPLOYEESETUPDATASET];
                            DataTable employeeSetupCarryOverTable = (System.Data.DataTable)parameters[MapperConstants.EMPLOYEESETUPCARRYFIELDTABLE];
                            #region 'For Audit'

                            // TABLECOLUMN holds the imported list, e.g. 'A','B'. Splitting on
                            // commas gives quoted tokens, so the filter FIELDCODE='A' is a valid
                            // string comparison. Blank tokens are skipped, and a field is audited
                            // only when both tables have a matching row.
                            string[] employeeSetupCarryFetched = ValueConverter.Str(parameters[MapperConstants.TABLECOLUMN]).Split(',');

                            for (int g = 0; g < employeeSetupCarryFetched.Length; g++)
                            {
                                string eachSetupCarry = employeeSetupCarryFetched[g];
                                if (!ValueConverter.IsBlank(eachSetupCarry))
                                {
                                    DataRow[] empRows = emptable.Select(@"FIELDCODE=" + eachSetupCarry);

                                    DataRow[] emTbl = employeeSetupCarryOverTable.Select(@"FIELDCODE=" + eachSetupCarry);
                                    if (empRows.Length > 0 && emTbl.Length > 0 && ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.EMPLOYEE)
                                    {
                                        // Employee audits are keyed by the EMPLOYEECODE of the
                                        // setup row and pass both matching rows to WriteAudit.
                                        string employeeCode = ValueConverter.Str(empRows[0]["EMPLOYEECODE"]);
                                        EasyPay.Core.AuditController.WriteAudit(employeeCode, ValueConverter.Str(employeeSetupCarryFetched[g]) + " first upload", actualImportColumns, null, (ValueConverter.Str(parameters[FormElements.SUBMITMODE]).ToLower() == @"add") ? Enums.CRUDMode.Insert : Enums.CRUDMode.Update, GetEnity(parameters), empRows[0], emTbl[0]);
                                    }
                                    if (empRows.Length > 0 && emTbl.Length > 0 && ValueConverter.Str(parameters[FormElements.TABLENAME]) == TableName.SALARYSTRUCTURE)
                                    {
                                        // Salary audits look up the field's CURRENTSTRUCTURECODE
                                        // in the required-field table, defaulting to 0; a code of
                                        // 12 gives the column text CURRENTSTRUCTURECODE12. The
                                        // non-required table is passed along as well.
                                        DataTable auditTable = (System.Data.DataTable)parameters[MapperConstants.REQUIREDFIELDTABLE];
                                        DataRow[] cHash = auditTable.Select(@"FIELDCODE=" + eachSetupCarry);
                                        int cCode = 0;
                                        if (cHash != null && cHash.Length > 0)
                                        {
                                            cCode = ValueConverter.Int(cHash[0]["CURRENTSTRUCTURECODE"]);
                                        }
                                        actualImportColumns = @"CURRENTSTRUCTURECODE" + ValueConverter.Str(cCode) + @"";
                                        EasyPay.Core.AuditController.WriteAuditSalStructImp(
                                                                                            ValueConverter.Str(Guid.NewGuid()),
                                                                                            ValueConverter.Str(employeeSetupCarryFetched[g]) + " first upload",
                                                                                            actualImportColumns,
                                                                                            cCode.ToString(),
                                                                                            (ValueConverter.Str(parameters[FormElements.SUBMITMODE]).ToLower() == @"add") ? Enums.CRUDMode.Insert : Enums.CRUDMode.Update,
                                                                                            AuditController.AuditTypes.Employee_Salary_Structure, empRows[0], emTbl[0],
                                                                                            (System.Data.DataTable)parameters[MapperConstants.NONREQUIREDFIELDTABLE]);
                                    }
                                }
                            }

                            #endregion
                        }
                    }

                    // The PayDetails second statements run afterwards as one insert all statement,
                    // reusing the same mode and value settings. At this point that statement's
                    // result alone decides the return value.
                    if (trainningSQuery.Length > 0)
                    {

                        trainningSQuery = @"insert all" + trainningSQuery;
                        insertException[FormElements.QUERY] = trainningSQuery;
                        controller.Create(insertException);

                        if (controller.DataModel.ResultType == ErrorResult.NoError)
                        {

                            return true;
                        }
                        return false;
                    }
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a single-quoted SQL or DataTable
        /// filter literal. Example: O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
