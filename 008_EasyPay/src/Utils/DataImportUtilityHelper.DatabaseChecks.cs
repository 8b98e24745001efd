/*
 * Checks the rows of an imported spreadsheet against records already in the database and writes
 * the results back into the same DataTable. The method first builds quoted, comma-separated value
 * lists from the rows and sends them with other request values in a HybridDictionary to
 * controller.Load. It then compares each row with the returned table, using DataView.Find,
 * DataView.RowFilter or DataTable.Select depending on the import group. Table-specific duplicate
 * checks follow, and each is switched on by a Users flag. controller.DataModel is read right after
 * each Load, and the counts of flagged rows feed SetTheValidationCountMessage at the end.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay.Core;
using System.Management;
using Telerik.Web;
using Telerik.Web.UI;
using System.Web.UI.HtmlControls;
using EasyPay.Model.DAO;
using System.Web;
using EasyPay.View;
using System.Security.Principal;

namespace EasyPay.Utils
{
    public partial class DataImportUtilityHelper : BasePage, IView
    {
       
        /// <summary>
        /// Returns true only when no check flagged a row and no exception was raised. Flagged rows
        /// get a LegendColor marker written into an error column of dtExcel, which is changed in
        /// place. Their indexes are passed to AddErrorRowIndex, which works on strGridRowIndex.
        /// rhsAttributes must supply DATABASE_TABLENAME, GROUP_NAME and FIELD_LIST_DEFINITION, an
        /// OrderedDictionary of ImportFieldDefinition entries keyed by column. The grid supplies
        /// column UniqueNames for the table-specific checks.
        /// </summary>
        private bool ValidateImportData2(ref DataTable dtExcel, RadGrid grd, HybridDictionary rhsAttributes, ref string strGridRowIndex)
        {
            // Despite the int prefix this is a bool. It starts true and is only ever set to false,
            // so one failing check decides the result however many rows pass.
            bool intStatus = true;
            // These row values are overwritten on every pass of the first loop. After that loop,
            // strLoanEmpCode, contDate and daate hold the last matching row's values, and those
            // are what get copied into the request.
            string strLoanEmpCode = string.Empty;
            string strRowStatus = string.Empty;
            string LoanAccount = string.Empty;
            string strEXtsLoanEmpCde = string.Empty;
            string strSubCode = string.Empty;
            string daate = string.Empty;
            string strEmpCode = string.Empty;
            string strDate = string.Empty;
            string contDate = string.Empty;
            string strEXsts = string.Empty;

            try
            {
                // For the FNFMONTHLYVALUES table the method does nothing and reports success. No
                // progress entry is created and dtExcel is left untouched.
                if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.FNFMONTHLYVALUES)
                {
                    return intStatus;
                }
                // The name returned here identifies the progress entry. The per-row loop later
                // passes that name to ProgressInfo.SetEntityStatus, so the bar must exist before
                // that loop runs.
                string strProgressStatusName = CreateORUpdateProgressStatusBar();
                // A single status object is reused for every row. Its fields are reset on each
                // pass before it is published again.
                EntityProgStatus entityStatus = new EntityProgStatus();
                entityStatus.Count = 0;
                entityStatus.CurrentPosition = 0;
                entityStatus.Name = "----";
                entityStatus.Status = 0;

                string strCodes = string.Empty;
                DataTable dtDefValues = null;
                // intExtsCount counts flags for values that already exist in the database.
                // TotalSuccessDict, despite its name, counts flags for values that are missing
                // from it. Both feed the messages set at the end.
                int intExtsCount = 0;
                int TotalSuccessDict = 0;
                // The key column comes from the table definition for the current table name. It is
                // used as the key into the field list and, below, as the sort column for
                // DataView.Find.
                string strKeyColumn = ValueConverter.Str(DataImportTableDefinitionStore.getTableInfo(ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME])).coloumnName);
                HybridDictionary hshDefValues = new HybridDictionary();
                // OrderedDictionary returns null for a key it does not hold. If the key column has
                // no field definition, reading FieldName on the next line throws, and the outer
                // catch makes the method return false.
                ImportFieldDefinition fldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strKeyColumn];
                string fldName = fldDef.FieldName;
                // The error column for the generic checks is named after the first column of
                // dtExcel, not after the key field. For example, a first column "Code" gives
                // "CodeExcelError". That column must exist in dtExcel, otherwise writing a marker
                // to it throws.
                string dtColumnExcel = dtExcel.Columns[0].ColumnName + "ExcelError";
                // Gives the index of the key field's column in dtExcel. The per-row pass reads
                // each row's key value through this index.
                int intPosition = returnColPos(dtExcel, fldName);
                // The request carries the query code from the caller plus two fixed
                // ApplicationCode values. These fields are filled before the loop, and the built
                // lists are added after it.
                hshDefValues[ApplicationHashtableKeys.QUERY_CODE] = rhsAttributes[ApplicationHashtableKeys.QUERY_CODE];
                hshDefValues[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                hshDefValues[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;



                // The first pass only builds value lists and makes no database call. Every row is
                // visited, whatever its status.
                for (int i = 0; i < dtExcel.Rows.Count; i++)
                {

                    string strCurrStatusText = ValueConverter.Str(dtExcel.Rows[i][fldName]);
                    // For LoanTransaction imports each row gives one composite token: key value,
                    // then employee code, then date, joined without separators. For example, key
                    // "L1" and employee "E7" give "'L1E7" followed by the dd/MMM/yyyy date text
                    // and a closing quote.
                    if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME])== GroupName.LoanTransaction)
                    {
                        strLoanEmpCode = ValueConverter.Str(dtExcel.Rows[i]["Employee_Code*"]);
                        LoanAccount = ValueConverter.Str(dtExcel.Rows[i]["Loan_Account_Number*"]);
                        // The Loan_Account_Number* cell is passed through
                        // ValueConverter.FormatDate here. The next line then converts it with
                        // ValueConverter.Date before formatting it. contDate is also copied into
                        // the request under the "Loan_Account_Number*" key after the loop.
                        contDate = ValueConverter.FormatDate(LoanAccount);
                        // Each embedded single quote is doubled so that the token stays one quoted
                        // literal. For example, O'Neil becomes 'O''Neil'. The trailing comma added
                        // on the next line is removed after the loop.
                        strEXtsLoanEmpCde = strEXtsLoanEmpCde + "'" + strCurrStatusText.Replace("'", "''") + strLoanEmpCode.Replace("'", "''") + ValueConverter.Date(contDate).ToString("dd/MMM/yyyy").Replace("'", "''") + "'";
                        strEXtsLoanEmpCde = strEXtsLoanEmpCde + ",";
                    }

                    else if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.ReimbursementBill || ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.ReimbursementOpeningBalance)
                    {
                        strEmpCode = ValueConverter.Str(dtExcel.Rows[i]["Employee_Code*"]);
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.ReimbursementBill)
                        {
                            strSubCode = ValueConverter.Str(dtExcel.Rows[i]["SubscriberCode*"]);
                        }

                        // Both groups read the same Disbursement_Date* column, so daate holds that
                        // column's value whichever branch runs.
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.ReimbursementBill)
                        {
                            daate = ValueConverter.Str(dtExcel.Rows[i]["Disbursement_Date*"]);
                        }
                        else if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.ReimbursementOpeningBalance)
                        {
                            daate = ValueConverter.Str(dtExcel.Rows[i]["Disbursement_Date*"]);
                        }

                        // The date string is normalised by FormatDate and then turned into a
                        // DateTime by ValueConverter.Date. It is then formatted dd/MMM/yyyy, so
                        // every token uses the same date text whatever form the cell had.
                        strDate = ValueConverter.FormatDate(daate);
                        strEXsts = strEXsts + "'" + strCurrStatusText.Replace("'", "''") + strEmpCode.Replace("'", "''") + ValueConverter.Date(strDate).ToString("dd/MMM/yyyy").Replace("'", "''") + "'";
                        strEXsts = strEXsts + ",";
                            
                    }
                    // Only key values that are neither empty nor the NOTSET placeholder reach the
                    // plain list. The composite lists above take every row of their group, even
                    // rows with an empty key.
                    if (!(strCurrStatusText == string.Empty || strCurrStatusText == EasyPay.Core.Icons.NOTSET))
                    {
                        strCodes = strCodes + "'" + strCurrStatusText.Replace("'", "''") + "'";
                        strCodes = strCodes + ",";
                    }
                }

                // Each list ends with a comma after the loop, and TrimEnd removes it. For example,
                // "'A','B'," becomes "'A','B'". A list with no entries stays an empty string.
                strCodes = strCodes.TrimEnd(',');
                strEXsts = strEXsts.TrimEnd(',');
                strEXtsLoanEmpCde = strEXtsLoanEmpCde.TrimEnd(',');
                // The plain key list, the reimbursement list and the loan list go under three
                // separate request keys. The data layer behind controller.Load decides which of
                // them it uses.
                hshDefValues[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strCodes;
                hshDefValues[ApplicationHashtableKeys.HSH_IN_PARAMETERS] = strEXsts;
                hshDefValues[ApplicationHashtableKeys.GRID_GROUP_NAME] = strEXtsLoanEmpCde;

                // Table name, group and the page, company, origin and user context are copied from
                // the caller. That way the load runs for the same scope as the import.
                hshDefValues[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                hshDefValues[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                // These three entries take the values left from the last row of the first loop.
                // They stay empty when the group matched neither the loan branch nor the
                // reimbursement branch.
                hshDefValues["Employee_Code*"] = strLoanEmpCode;
                hshDefValues["Loan_Account_Number*"] = contDate;
                hshDefValues[ApplicationHashtableKeys.DATE_OF_SUBCRIPTION] = daate;
                hshDefValues[ApplicationHashtableKeys.NAME] = rhsAttributes[ApplicationHashtableKeys.NAME];
                hshDefValues[ApplicationHashtableKeys.HSH_PAGE] = rhsAttributes[ApplicationHashtableKeys.HSH_PAGE];
                hshDefValues[ApplicationHashtableKeys.HSH_COMPANY_CODE] = rhsAttributes[ApplicationHashtableKeys.HSH_COMPANY_CODE];
                hshDefValues[ApplicationHashtableKeys.HSH_ORIGIN] = rhsAttributes[ApplicationHashtableKeys.HSH_ORIGIN];
                hshDefValues[ApplicationHashtableKeys.HSH_USER_ID] = rhsAttributes[ApplicationHashtableKeys.HSH_USER_ID];


                // Every table except ReimbursementBillHeader goes through the main load and the
                // per-row comparison. ReimbursementBillHeader instead goes to one of the two bill
                // branches further down.
                if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) != TableName.ReimbursementBillHeader)
                {
                    // Load stores its outcome in controller.DataModel, and every later Load in
                    // this method replaces it. So the result and DataSource must be read before
                    // the next call.
                    controller.Load(hshDefValues);
                    // When the load does not succeed, the whole block is skipped: no per-row check
                    // and no table-specific check runs. The count messages at the end are then set
                    // with zero counts.
                    if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                    {
                        // DataSource is cast to DataTable. A different type throws
                        // InvalidCastException, which the outer catch turns into a false result.
                        dtDefValues = (DataTable)controller.DataModel.DataSource;
                        // DataView.Find searches on the view's Sort columns and throws when no
                        // Sort is set. So every group that calls Find needs this sort on the key
                        // column. The two training groups match with DataTable.Select instead and
                        // leave the view unsorted.
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) != GroupName.TRAININGPROGRAM && ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) != GroupName.TRAININGPROGRAMCALENDER)
                        {
                            dtDefValues.DefaultView.Sort = ValueConverter.Str(strKeyColumn);
                        }
                        // The second pass compares every row of dtExcel with the loaded table and
                        // publishes progress before checking each row.
                        for (int intRow = 0; intRow < dtExcel.Rows.Count; intRow++)
                        {
                            // Count and position are set on every row, while the text fields are
                            // reset to fixed placeholders, so the bar shows only the numbers.
                            entityStatus.Count = dtExcel.Rows.Count;
                            entityStatus.CurrentPosition = intRow + 1;
                            entityStatus.Description = "--";
                            entityStatus.CodeTitle = "Reference No";
                            entityStatus.Code = "--";
                            entityStatus.NameTitle = "----";
                            entityStatus.Name = "----";
                            // The last row never reports a position equal to Count. For example,
                            // with 10 rows the tenth pass would report 10 and is cut back to 9.
                            if (entityStatus.CurrentPosition == entityStatus.Count)
                            {
                                entityStatus.CurrentPosition = entityStatus.Count - 1;
                            }
                            ProgressInfo.SetEntityStatus(strProgressStatusName, entityStatus);

                            // For MonthlyValues, FNFMonthlyValues and LoanTransaction the status
                            // comes from getStatus rather than from the row. The LoanTransaction
                            // branch below overwrites it again with the row's raw StatusCol value.
                            if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.MonthlyValues)
                            {
                                getStatus(rhsAttributes, ref strRowStatus);
                            }
                            else if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.FNFMonthlyValues)
                            {
                                getStatus(rhsAttributes, ref strRowStatus);
                            }
                            else if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.LoanTransaction)
                            {
                                getStatus(rhsAttributes, ref strRowStatus);
                            }
                            else
                            {
                                // Other groups take the grid's StatusCol value and translate the
                                // ADD and UPDATE legend values into the INSERTROW and UPDATEROW
                                // icons. Any other value matches neither branch below, so that row
                                // gets no existence check.
                                strRowStatus = ValueConverter.Str(dtExcel.Rows[intRow]["StatusCol"]);
                                if (strRowStatus == LegendColor.ADD)
                                {
                                    strRowStatus = Icons.INSERTROW;
                                }
                                else if (strRowStatus == LegendColor.UPDATE)
                                {
                                    strRowStatus = Icons.UPDATEROW;
                                }
                            }
                            // Rows whose key cell is empty or holds the NOTSET placeholder skip
                            // every existence check in this pass.
                            if (ValueConverter.Str(dtExcel.Rows[intRow][intPosition]) != string.Empty && (ValueConverter.Str(dtExcel.Rows[intRow][intPosition]) != EasyPay.Core.Icons.NOTSET))
                            {
                                // MonthlyValues rows must match an existing record on reference
                                // number and on the caller's company code. Because the next if
                                // starts a new chain, these rows also reach the generic Find check
                                // at the end of that chain.
                                if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.MonthlyValues)
                                {

                                    // The row's key value and the company code, converted with
                                    // ValueConverter.Int, are placed into a RowFilter expression
                                    // on the default view. The filter stays in place, so the later
                                    // Find for this row searches only the rows it lets through.
                                    dtDefValues.DefaultView.RowFilter = ("RefferenceNumber" + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][intPosition]) + "' AND LocationCode = '" + ValueConverter.Int(rhsAttributes[ApplicationHashtableKeys.HSH_COMPANY_CODE]) + "'");
                                    // A filtered view count of zero means no record has this
                                    // reference number for this company, so the row is marked as
                                    // not in the database.
                                    if (dtDefValues.DefaultView.Count <= 0)
                                    {
                                        dtExcel.Rows[intRow][dtColumnExcel] = LegendColor.DATANOTINDATABASE;
                                        intStatus = false;
                                        
                                        // Missing-record flags are counted in TotalSuccessDict,
                                        // not in intExtsCount.
                                        TotalSuccessDict++;
                                        AddErrorRowIndex(ref strGridRowIndex, intRow);
                                    }
                                }
                                if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.LoanTransaction)
                                {
                                    // Here the status is taken straight from StatusCol without
                                    // mapping. That is why the comparisons below use
                                    // LegendColor.ADD and LegendColor.UPDATE rather than the Icons
                                    // values.
                                    strRowStatus = ValueConverter.Str(dtExcel.Rows[intRow]["StatusCol"]);
                                    // The view is narrowed to records whose reference number,
                                    // employee code and disbursement date equal the row's
                                    // Loan_Requisition_Number*, Employee_Code* and
                                    // Loan_Account_Number* cells.
                                    dtDefValues.DefaultView.RowFilter = ("RefferenceNumber" + " = '" + ValueConverter.Str(dtExcel.Rows[intRow]["Loan_Requisition_Number*"]) + "'" + "AND" + " Employee_Code = '" + ValueConverter.Str(dtExcel.Rows[intRow]["Employee_Code*"]) + "'" + "AND" + " DateofDisbursement = '" + ValueConverter.Str(dtExcel.Rows[intRow]["Loan_Account_Number*"]) + "'");
                                    // Find searches the sorted key column, but only among the rows
                                    // the filter above let through. It returns -1 when none of
                                    // them holds this row's key value.
                                    int Status = dtDefValues.DefaultView.Find(ValueConverter.Str(dtExcel.Rows[intRow][intPosition]));

                                    // An ADD row is flagged when a matching record already exists.
                                    // An UPDATE row is flagged when none exists. Rows with any
                                    // other status pass.
                                    if (ValueConverter.Str(strRowStatus) == LegendColor.ADD)
                                    {
                                        if (Status != -1)
                                        {
                                            dtExcel.Rows[intRow][dtColumnExcel] = LegendColor.DATAINDATABASE;
                                            intStatus = false;
                                            
                                            intExtsCount++;
                                            AddErrorRowIndex(ref strGridRowIndex, intRow);
                                        }
                                    }
                                    else if (ValueConverter.Str(strRowStatus) == LegendColor.UPDATE)
                                    {
                                        if (Status == -1)
                                        {
                                            dtExcel.Rows[intRow][dtColumnExcel] = LegendColor.DATANOTINDATABASE;
                                            intStatus = false;
                                            
                                            TotalSuccessDict++;
                                            AddErrorRowIndex(ref strGridRowIndex, intRow);
                                        }
                                    }
                                }
                                else if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.TRAININGPROGRAM)
                                {
                                    if (strRowStatus == EasyPay.Core.Icons.INSERTROW)
                                    {
                                        // The inner try keeps one bad row from stopping the whole
                                        // pass. A row whose cells cannot be read or converted is
                                        // flagged and counted as an error row, but it gets no
                                        // marker and is not added to either count.
                                        try
                                        {
                                            string FromDateStr = ValueConverter.Str(dtExcel.Rows[intRow]["From_Date*"]);
                                            string ToDateStr = ValueConverter.Str(dtExcel.Rows[intRow]["To_Date*"]);
                                            string StartTimeStr = ValueConverter.Str(dtExcel.Rows[intRow]["StartTime"]);
                                            string EndTimeStr = ValueConverter.Str(dtExcel.Rows[intRow]["EndTime"]);
                                            string ModeOfTraining = ValueConverter.Str(dtExcel.Rows[intRow]["Mode_of_Training*"]);
                                            string Remarks = ValueConverter.Str(dtExcel.Rows[intRow]["Remarks"]);
                                            // The track date is converted to DateTime so that it
                                            // can be formatted with the StringTable format string
                                            // inside the filter below.
                                            DateTime Trackdate = ValueConverter.Date(dtExcel.Rows[intRow]["Track_Date"]);
                                            // DataTable.Select works on the whole loaded table and
                                            // ignores the default view's RowFilter and Sort. The
                                            // expression joins from date, to date, mode of
                                            // training and the formatted track date, using a
                                            // StringTable fragment as the link.
                                            DataRow[] ieresult = dtDefValues.Select("From_Date = " + "'" + FromDateStr + "' and To_Date = " + "'" + ToDateStr + "' and Mode_of_Training = " + "'" + ModeOfTraining
                                               + StringTable.jj(145961942) + Trackdate.ToString(StringTable.jj(143263555)) + "'");
                                            // Any matching record means this training slot already
                                            // exists. The From_Date*, To_Date*, StartTime and
                                            // EndTime error columns are all marked, so those four
                                            // columns must exist in dtExcel.
                                            if (ieresult.Length > 0)
                                            {
                                                dtExcel.Rows[intRow]["From_Date*excelError"] = LegendColor.DATAINDATABASE;
                                                dtExcel.Rows[intRow]["To_Date*excelError"] = LegendColor.DATAINDATABASE;
                                                dtExcel.Rows[intRow]["StartTimeexcelError"] = LegendColor.DATAINDATABASE;
                                                dtExcel.Rows[intRow]["EndTimeexcelError"] = LegendColor.DATAINDATABASE;
                                                intStatus = false;
                                                intExtsCount++;
                                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            intStatus = false;
                                            AddErrorRowIndex(ref strGridRowIndex, intRow);
                                        }
                                    }
                                }
                                else if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]) == GroupName.TRAININGPROGRAMCALENDER)
                                {
                                    if (strRowStatus == EasyPay.Core.Icons.INSERTROW)
                                    {
                                        try
                                        {
                                            string FromDateStr = ValueConverter.Str(dtExcel.Rows[intRow]["From_Date*"]);
                                            string ToDateStr = ValueConverter.Str(dtExcel.Rows[intRow]["To_Date*"]);
                                            string ModeOfTraining = ValueConverter.Str(dtExcel.Rows[intRow]["Mode_of_Training*"]);
                                            DateTime Trackdate = ValueConverter.Date(dtExcel.Rows[intRow]["Track_Date"]);
                                            // The calendar date is read from a column whose name
                                            // comes from StringTable, and it is converted with
                                            // ValueConverter.Date.
                                            DateTime CalendarDate = ValueConverter.Date(dtExcel.Rows[intRow][StringTable.jj(143022996)]);
                                            // The expression is the training-program one plus a
                                            // further StringTable fragment and the calendar date,
                                            // both dates written with the same StringTable format.
                                            DataRow[] ieresult = dtDefValues.Select("From_Date = " + "'" + FromDateStr + "' and To_Date = " + "'" + ToDateStr + "' and Mode_of_Training = " + "'" + ModeOfTraining
                                                + StringTable.jj(145961942) + Trackdate.ToString(StringTable.jj(143263555))
                                                + StringTable.jj(145964156) + CalendarDate.ToString(StringTable.jj(143263555)) + "'"
                                                );
                                            // A match marks the same four columns as the
                                            // training-program check plus
                                            // Mode_of_Training*excelError.
                                            if (ieresult.Length > 0)
                                            {
                                                dtExcel.Rows[intRow]["From_Date*excelError"] = LegendColor.DATAINDATABASE;
                                                dtExcel.Rows[intRow]["To_Date*excelError"] = LegendColor.DATAINDATABASE;
                                                dtExcel.Rows[intRow]["StartTimeexcelError"] = LegendColor.DATAINDATABASE;
                                                dtExcel.Rows[intRow]["EndTimeexcelError"] = LegendColor.DATAINDATABASE;
                                                dtExcel.Rows[intRow]["Mode_of_Training*excelError"] = LegendColor.DATAINDATABASE;
                                                intStatus = false;
                                                intExtsCount++;
                                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            intStatus = false;
                                            AddErrorRowIndex(ref strGridRowIndex, intRow);
                                        }
                                    }
                                }

                                else
                                {

                                    // Find searches the sorted key column for the row's key value
                                    // and returns the matching row's index in the view, or -1 when
                                    // none matches.
                                    int Status = dtDefValues.DefaultView.Find(ValueConverter.Str(dtExcel.Rows[intRow][intPosition]));
                                    // Insert rows must not exist yet, and update rows must already
                                    // exist. Each failure writes its own marker and adds to its
                                    // own counter.
                                    if (strRowStatus == EasyPay.Core.Icons.INSERTROW)
                                    {
                                        if (Status != -1)
                                        {
                                            dtExcel.Rows[intRow][dtColumnExcel] = LegendColor.DATAINDATABASE;
                                            intStatus = false;
                                            intExtsCount++;
                                            AddErrorRowIndex(ref strGridRowIndex, intRow);
                                        }
                                    }
                                    else if (strRowStatus == EasyPay.Core.Icons.UPDATEROW)
                                    {
                                        if (Status == -1)
                                        {
                                            dtExcel.Rows[intRow][dtColumnExcel] = LegendColor.DATANOTINDATABASE;
                                            intStatus = false;
                                            TotalSuccessDict++;
                                            AddErrorRowIndex(ref strGridRowIndex, intRow);
                                        }
                                    }
                                }
                            }
                        }

                        // The PAN duplicate check runs only after a successful main load, and only
                        // for PAN_NUMBER_DEFINITION with Users.PANDuplicationCheck set. It makes
                        // its own Load call, which replaces dtDefValues.
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.PAN_NUMBER_DEFINITION && Users.PANDuplicationCheck)
                        {
                            // strCodes is cleared and reused for this check's own list of values.
                            strCodes = string.Empty;
                            // Rows are walked from last to first, so the list holds the last row's
                            // value first. For example, rows with values A, B and C give
                            // "'C','B','A'".
                            for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                            {
                                // Only a grid column whose UniqueName is "PANNumber" adds a value.
                                // The legend columns and unnamed columns are skipped before the
                                // name test.
                                for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                {
                                    string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                    if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                        continue;
                                    if (strUniqueID != "PANNumber")
                                        continue;
                                    ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                    // The value is read from the "PANNumberexcel" column of
                                    // dtExcel, not from the grid column index.
                                    string _strToken = ValueConverter.Str(dtExcel.Rows[intRow]["PANNumberexcel"]);
                                    if (_strToken != string.Empty && _strToken != EasyPay.Core.Icons.NOTSET)
                                    {
                                        strCodes = strCodes + "'" + _strToken.Replace("'", "''") + "'";
                                        strCodes = strCodes + ",";
                                    }
                                }
                            }
                            // The request names the table, the group and the fixed ApplicationCode
                            // values, plus a StringTable key set to "PANNumber" so that the load
                            // returns records for that field.
                            HybridDictionary htbl = new HybridDictionary();
                            string _strTemp = strCodes;
                            strCodes = _strTemp.TrimEnd(',');
                            htbl[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strCodes;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                            htbl[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                            htbl[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;
                            htbl[StringTable.jj(144231217)] = "PANNumber";
                            // The Load result is read at once, because the next Load in this
                            // method would replace controller.DataModel.
                            controller.Load(htbl);
                            if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                            {
                                dtDefValues = (DataTable)controller.DataModel.DataSource;
                                for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                                {
                                    // This loop maps StatusCol again for each row, because the
                                    // second pass above left only the last row's status in
                                    // strRowStatus.
                                    strRowStatus = ValueConverter.Str(dtExcel.Rows[intRow]["StatusCol"]);
                                    if (strRowStatus == LegendColor.ADD)
                                    {
                                        strRowStatus = Icons.INSERTROW;
                                    }
                                    else if (strRowStatus == LegendColor.UPDATE)
                                    {
                                        strRowStatus = Icons.UPDATEROW;
                                    }
                                    // The field definition is looked up by the grid column's
                                    // UniqueName. Only the definition whose FieldCode is
                                    // "PANNumber" continues to the check.
                                    for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                    {
                                        string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                        if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                            continue;
                                        ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                        // The emptiness test reads the table cell one index to the
                                        // left of the grid column index. A row whose cell there is
                                        // empty is skipped for this column.
                                        if (objFldDef.FieldCode != "PANNumber" || ValueConverter.Str(dtExcel.Rows[intRow][intGridCol - 1]) == string.Empty)
                                            continue;
                                        // The marker goes into "<FieldName>ExcelError", and the
                                        // value is read from the column that returnColPos finds
                                        // for the field name.
                                        string _strExcelcol = objFldDef.FieldName + "ExcelError";
                                        int posi = returnColPos(dtExcel, objFldDef.FieldName);
                                        if (strRowStatus == EasyPay.Core.Icons.INSERTROW)
                                        {
                                            // For an insert, any existing record with the same
                                            // value counts as a duplicate.
                                            dtDefValues.DefaultView.RowFilter = (objFldDef.FieldCode + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + "'");
                                            // ToTable copies only the rows that pass the filter,
                                            // so a count above zero means at least one record
                                            // holds this value.
                                            if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                            {
                                                dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                                intStatus = false;
                                                intExtsCount++;
                                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                                            }
                                        }
                                        else if (strRowStatus == EasyPay.Core.Icons.UPDATEROW)
                                        {
                                            // For an update the filter adds one more condition,
                                            // built from a StringTable fragment and the row's
                                            // Bill_Number*excel value, to the equality test on the
                                            // field.
                                            dtDefValues.DefaultView.RowFilter = (objFldDef.FieldCode + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + StringTable.jj(145964113) + ValueConverter.Str(dtExcel.Rows[intRow]["Bill_Number*excel"]) + "'");
                                            if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                            {
                                                dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                                intStatus = false;
                                                intExtsCount++;
                                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The Aadhar check runs only after a successful main load, and only for
                        // AADHAR_NUMBER_DEFINITION with Users.AadharDuplicationCheck set. It uses
                        // its own list and its own Load call.
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.AADHAR_NUMBER_DEFINITION && Users.AadharDuplicationCheck)
                        {
                            strCodes = string.Empty;
                            for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                            {
                                // For each row, strCheckValue is read from a column whose name
                                // comes from StringTable. It decides which grid columns are
                                // skipped in the test two lines below.
                                string strCheckValue = ValueConverter.Str(dtExcel.Rows[intRow][StringTable.jj(143025608)]);
                                for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                {
                                    string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                    if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                        continue;
                                    // A column is skipped only when it is not AadharNo and the
                                    // check value matches the StringTable text. Otherwise the
                                    // row's value is added once for each remaining grid column.
                                    if (strUniqueID != "AadharNo" && strCheckValue.ToLower() == StringTable.jj(142770667))
                                        continue;
                                    ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                    // The value always comes from the "AadharNainnexcel" column of
                                    // dtExcel, whichever grid column the loop is on.
                                    string _strToken = ValueConverter.Str(dtExcel.Rows[intRow]["AadharNainnexcel"]);
                                    if (_strToken != string.Empty && _strToken != EasyPay.Core.Icons.NOTSET)
                                    {
                                        strCodes = strCodes + "'" + _strToken.Replace("'", "''") + "'";
                                        strCodes = strCodes + ",";
                                    }
                                }
                            }
                            HybridDictionary htbl = new HybridDictionary();
                            string _strTemp = strCodes;
                            strCodes = _strTemp.TrimEnd(',');
                            htbl[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strCodes;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                            htbl[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                            htbl[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;
                            // The StringTable key is set to "AadharNo", so the load returns
                            // records for that field.
                            htbl[StringTable.jj(144231217)] = "AadharNo";
                            controller.Load(htbl);
                            if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                            {
                                dtDefValues = (DataTable)controller.DataModel.DataSource;

                                for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                                {
                                    for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                    {
                                        string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                        if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                            continue;
                                        ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                        // Only the field definition whose FieldCode is "AadharNo"
                                        // is compared.
                                        if (objFldDef.FieldCode != "AadharNo")
                                            continue;
                                        string _strExcelcol = objFldDef.FieldName + "ExcelError";
                                        int posi = returnColPos(dtExcel, objFldDef.FieldName);
                                        // Unlike the PAN check, this comparison does not look at
                                        // the row status. An update row holding an existing number
                                        // is flagged the same way as an insert.
                                        dtDefValues.DefaultView.RowFilter = (objFldDef.FieldCode + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + "'");
                                        if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                        {
                                            dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                            intStatus = false;
                                            intExtsCount++;
                                            AddErrorRowIndex(ref strGridRowIndex, intRow);
                                        }
                                    }
                                }
                            }
                        }
                        // This email check runs for EmailID_DEFINITION when
                        // Users.AadharDuplicationCheck is set, and only after a successful main
                        // load.
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.EmailID_DEFINITION && Users.AadharDuplicationCheck)
                        {
                            strCodes = string.Empty;
                            for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                            {
                                for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                {
                                    string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                    if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                        continue;
                                    // Only a grid column whose lowercased UniqueName equals a
                                    // StringTable text adds the row's PersonalEmailexcel value to
                                    // the list.
                                    if (strUniqueID.ToLower() != StringTable.jj(142770667))
                                        continue;
                                    ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                    string _strToken = ValueConverter.Str(dtExcel.Rows[intRow]["PersonalEmailexcel"]);
                                    if (_strToken != string.Empty && _strToken != EasyPay.Core.Icons.NOTSET)
                                    {
                                        strCodes = strCodes + "'" + _strToken.Replace("'", "''") + "'";
                                        strCodes = strCodes + ",";
                                    }
                                }
                            }
                            HybridDictionary htbl = new HybridDictionary();
                            string _strTemp = strCodes;
                            strCodes = _strTemp.TrimEnd(',');
                            htbl[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strCodes;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                            htbl[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                            htbl[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;
                            // The StringTable key is set to "PersonalEmailexcel", and that is also
                            // the FieldCode matched below.
                            htbl[StringTable.jj(144231217)] = "PersonalEmailexcel";
                            controller.Load(htbl);
                            if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                            {
                                dtDefValues = (DataTable)controller.DataModel.DataSource;

                                for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                                {
                                    for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                    {
                                        string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                        if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                            continue;
                                        ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                        // Only the field definition whose FieldCode is
                                        // "PersonalEmailexcel" is compared with the loaded
                                        // records.
                                        if (objFldDef.FieldCode != "PersonalEmailexcel")
                                            continue;
                                        string _strExcelcol = objFldDef.FieldName + "ExcelError";
                                        int posi = returnColPos(dtExcel, objFldDef.FieldName);
                                        // The filter starts from a StringTable text, not from the
                                        // FieldCode. The row's value and a closing quote complete
                                        // it.
                                        dtDefValues.DefaultView.RowFilter = (StringTable.jj(145964038) + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + "'");
                                        if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                        {
                                            dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                            intStatus = false;
                                            intExtsCount++;
                                            AddErrorRowIndex(ref strGridRowIndex, intRow);
                                        }
                                    }
                                }
                            }
                        }
                        // The PF check uses the same PAN_NUMBER_DEFINITION table, gated by
                        // Users.PFDuplicationCheck. It can run in the same call as the PAN check,
                        // each with its own Load and its own flags.
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.PAN_NUMBER_DEFINITION && Users.PFDuplicationCheck)
                        {
                            strCodes = string.Empty;
                            for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                            {
                                for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                {
                                    string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                    if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                        continue;
                                    // The grid column name comes from StringTable, and the value
                                    // is read from a dtExcel column whose name also comes from
                                    // StringTable.
                                    if (strUniqueID != StringTable.jj(143384445))
                                        continue;
                                    ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                    string _strToken = ValueConverter.Str(dtExcel.Rows[intRow][StringTable.jj(143146476)]);
                                    if (_strToken != string.Empty && _strToken != EasyPay.Core.Icons.NOTSET)
                                    {
                                        strCodes = strCodes + "'" + _strToken.Replace("'", "''") + "'";
                                        strCodes = strCodes + ",";
                                    }
                                }
                            }
                            HybridDictionary htbl = new HybridDictionary();
                            string _strTemp = strCodes;
                            strCodes = _strTemp.TrimEnd(',');
                            htbl[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strCodes;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                            htbl[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                            htbl[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;
                            // The StringTable key names the same field as the grid column test
                            // above, so the load returns records for that field.
                            htbl[StringTable.jj(144231217)] = StringTable.jj(143384445);
                            controller.Load(htbl);
                            if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                            {
                                dtDefValues = (DataTable)controller.DataModel.DataSource;
                                for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                                {
                                    // The status is mapped again per row, as in the PAN check,
                                    // because the insert and update checks below need it.
                                    strRowStatus = ValueConverter.Str(dtExcel.Rows[intRow]["StatusCol"]);
                                    if (strRowStatus == LegendColor.ADD)
                                    {
                                        strRowStatus = Icons.INSERTROW;
                                    }
                                    else if (strRowStatus == LegendColor.UPDATE)
                                    {
                                        strRowStatus = Icons.UPDATEROW;
                                    }
                                    for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                    {
                                        string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                        if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                            continue;
                                        ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                        // Only the definition whose FieldCode equals the
                                        // StringTable field name goes on. The emptiness test reads
                                        // the cell one index left of the grid column.
                                        if (objFldDef.FieldCode != StringTable.jj(143384445) || ValueConverter.Str(dtExcel.Rows[intRow][intGridCol - 1]) == string.Empty)
                                            continue;
                                        string _strExcelcol = objFldDef.FieldName + "ExcelError";
                                        int posi = returnColPos(dtExcel, objFldDef.FieldName);
                                        if (strRowStatus == EasyPay.Core.Icons.INSERTROW)
                                        {
                                            dtDefValues.DefaultView.RowFilter = (objFldDef.FieldCode + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + "'");
                                            if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                            {
                                                dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                                intStatus = false;
                                                intExtsCount++;
                                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                                            }
                                        }
                                        else if (strRowStatus == EasyPay.Core.Icons.UPDATEROW)
                                        {
                                            // For an update the filter adds the same extra
                                            // StringTable condition with Bill_Number*excel as the
                                            // PAN update check.
                                            dtDefValues.DefaultView.RowFilter = (objFldDef.FieldCode + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + StringTable.jj(145964113) + ValueConverter.Str(dtExcel.Rows[intRow]["Bill_Number*excel"]) + "'");
                                            if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                            {
                                                dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                                intStatus = false;
                                                intExtsCount++;
                                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The ESIC check, gated by Users.ESICDuplicationCheck, has the same steps
                        // as the PF check, with other StringTable names for the grid column, the
                        // value column and the field.
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.PAN_NUMBER_DEFINITION && Users.ESICDuplicationCheck)
                        {
                            strCodes = string.Empty;
                            for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                            {
                                for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                {
                                    string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                    if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                        continue;
                                    // Only the grid column whose UniqueName equals this
                                    // StringTable name adds a value to the list.
                                    if (strUniqueID != StringTable.jj(143384404))
                                        continue;
                                    ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                    string _strToken = ValueConverter.Str(dtExcel.Rows[intRow][StringTable.jj(143146389)]);
                                    if (_strToken != string.Empty && _strToken != EasyPay.Core.Icons.NOTSET)
                                    {
                                        strCodes = strCodes + "'" + _strToken.Replace("'", "''") + "'";
                                        strCodes = strCodes + ",";
                                    }
                                }
                            }
                            HybridDictionary htbl = new HybridDictionary();
                            string _strTemp = strCodes;
                            strCodes = _strTemp.TrimEnd(',');
                            htbl[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strCodes;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                            htbl[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                            htbl[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                            htbl[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;
                            // The StringTable key names the ESIC field, so the load returns
                            // records for that field.
                            htbl[StringTable.jj(144231217)] = StringTable.jj(143384404);
                            controller.Load(htbl);
                            if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                            {
                                dtDefValues = (DataTable)controller.DataModel.DataSource;
                                for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                                {
                                    strRowStatus = ValueConverter.Str(dtExcel.Rows[intRow]["StatusCol"]);
                                    if (strRowStatus == LegendColor.ADD)
                                    {
                                        strRowStatus = Icons.INSERTROW;
                                    }
                                    else if (strRowStatus == LegendColor.UPDATE)
                                    {
                                        strRowStatus = Icons.UPDATEROW;
                                    }
                                    for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                    {
                                        string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                        if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                            continue;
                                        ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                        // Only the definition whose FieldCode equals the ESIC
                                        // StringTable name is compared. Empty cells one index left
                                        // of the grid column are skipped.
                                        if (objFldDef.FieldCode != StringTable.jj(143384404) || ValueConverter.Str(dtExcel.Rows[intRow][intGridCol - 1]) == string.Empty)
                                            continue;
                                        string _strExcelcol = objFldDef.FieldName + "ExcelError";
                                        int posi = returnColPos(dtExcel, objFldDef.FieldName);
                                        if (strRowStatus == EasyPay.Core.Icons.INSERTROW)
                                        {
                                            dtDefValues.DefaultView.RowFilter = (objFldDef.FieldCode + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + "'");
                                            if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                            {
                                                dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                                intStatus = false;
                                                intExtsCount++;
                                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                                            }
                                        }
                                        else if (strRowStatus == EasyPay.Core.Icons.UPDATEROW)
                                        {
                                            // For an update the filter adds the extra StringTable
                                            // condition with the row's Bill_Number*excel value,
                                            // the same way as the PAN and PF checks.
                                            dtDefValues.DefaultView.RowFilter = (objFldDef.FieldCode + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + StringTable.jj(145964113) + ValueConverter.Str(dtExcel.Rows[intRow]["Bill_Number*excel"]) + "'");
                                            if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                            {
                                                dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                                intStatus = false;
                                                intExtsCount++;
                                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // For COMPANYIFSCMASTER every field definition is checked against a value
                        // string loaded from the organisation record. This check is not gated by
                        // any Users flag.
                        if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.COMPANYIFSCMASTER)
                        {
                            OrderedDictionary fieldList = (OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION];
                            // One Load call is made for each field definition in the list, so the
                            // number of database calls grows with the number of fields.
                            foreach (DictionaryEntry fieldEntry in fieldList)
                            {
                                ImportFieldDefinition entryFldDef = (ImportFieldDefinition)fieldEntry.Value;
                                string strFieldCode = entryFldDef.FieldCode.Trim();
                                // The Bill_Number* field is not checked here.
                                if (strFieldCode == "Bill_Number*")
                                    continue;
                                HybridDictionary hshTempHT = new HybridDictionary();
                                hshTempHT[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strFieldCode.Trim();
                                hshTempHT[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                                hshTempHT[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                                hshTempHT[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                                hshTempHT[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;
                                // The StringTable key is set to SEL_ORG_NEGATIVE_PAY, and the
                                // trimmed field code goes under STR_IN_PARAMETERS.
                                hshTempHT[StringTable.jj(144231217)] = ApplicationCode.SEL_ORG_NEGATIVE_PAY;

                                controller.Load(hshTempHT);
                                if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                                {
                                    dtDefValues = (DataTable)controller.DataModel.DataSource;
                                    // Only the first returned row is read. An empty result throws
                                    // here, and the outer catch then returns false.
                                    string strFields = ValueConverter.Str(dtDefValues.Rows[0][COL.Organization.BANKCODE]);
                                    string strFieldsBRC = ValueConverter.Str(dtDefValues.Rows[0][COL.Organization.BRANCHCODE]);
                                    // When the branch-code value equals either NEGATIVEPAY_YES or
                                    // NEGATIVEPAY_NO, no row is checked for this field.
                                    if (!(strFieldsBRC == LegendColor.NEGATIVEPAY_YES || strFieldsBRC == LegendColor.NEGATIVEPAY_NO))
                                    {
                                        for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                                        {
                                            for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                                            {
                                                string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                                if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                                    continue;
                                                ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                                // A grid column is compared only when its field
                                                // definition's FieldCode equals the field being
                                                // checked and the table cell one index to its left
                                                // is not empty.
                                                if (strFieldCode != objFldDef.FieldCode || ValueConverter.Str(dtExcel.Rows[intRow][intGridCol - 1]) == string.Empty)
                                                    continue;
                                                string strCellValue = ValueConverter.Str(dtExcel.Rows[intRow][intGridCol - 1]);
                                                string strExcelCol = objFldDef.FieldName + "ExcelError";
                                                int intPos = returnColPos(dtExcel, objFldDef.FieldName);
                                                // Contains tests for a substring, not for an exact
                                                // item. For example, with strFields "ABC,XYZ" the
                                                // value "BC" passes, while "QQ" is marked as not in
                                                // the database.
                                                if (!(strFields.Contains(strCellValue)))
                                                {
                                                    dtExcel.Rows[intRow][strExcelCol] = LegendColor.DATANOTINDATABASE;
                                                    intStatus = false;
                                                    // Values absent from the loaded string count as
                                                    // missing records.
                                                    TotalSuccessDict++;
                                                    AddErrorRowIndex(ref strGridRowIndex, intRow);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.ReimbursementBillHeader && Users.BankAccountDuplicationCheck)
                {
                    // This branch handles ReimbursementBillHeader when
                    // Users.BankAccountDuplicationCheck is set. It gathers bank account numbers
                    // and bill numbers from every row before making one Load call.
                    strCodes = string.Empty;
                    string BillNumber = string.Empty;

                    // Rows are walked from last to first, and only the "BankAccount_No" grid
                    // column adds values.
                    for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                    {
                        for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                        {
                            string strUniqueID = grd.Columns[intGridCol].UniqueName;
                            if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                continue;
                            if (strUniqueID != "BankAccount_No")
                                continue;
                            ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                            // For each row the value comes from the "BankAccount_Noexcel" column
                            // of dtExcel.
                            string _strToken = ValueConverter.Str(dtExcel.Rows[intRow]["BankAccount_Noexcel"]);
                            if (_strToken != string.Empty && _strToken != EasyPay.Core.Icons.NOTSET)
                            {
                                strCodes = strCodes + "'" + _strToken.Replace("'", "''") + "'";
                                strCodes = strCodes + ",";
                            }
                            // From the same row, the value of the "BillNumberexcel" column is
                            // added to a second list, using the same quoting.
                            _strToken = ValueConverter.Str(dtExcel.Rows[intRow]["BillNumberexcel"]);
                            if (_strToken != string.Empty && _strToken != EasyPay.Core.Icons.NOTSET)
                            {
                                BillNumber = BillNumber + "'" + _strToken.Replace("'", "''") + "'";
                                BillNumber = BillNumber + ",";
                            }
                        }
                    }
                    HybridDictionary htbl = new HybridDictionary();
                    string _strTemp = strCodes;
                    strCodes = _strTemp.TrimEnd(',');
                    htbl[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strCodes;
                    // The bill-number list goes under REF_BILL_NUMBER, next to the account list
                    // under STR_IN_PARAMETERS.
                    htbl[ApplicationHashtableKeys.REF_BILL_NUMBER] = BillNumber;
                    htbl[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                    htbl[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                    htbl[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                    htbl[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;
                    htbl[StringTable.jj(144231217)] = "BankAccount_No";
                    controller.Load(htbl);
                    if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                    {
                        dtDefValues = (DataTable)controller.DataModel.DataSource;
                        for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                        {
                            for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                            {
                                string strUniqueID = grd.Columns[intGridCol].UniqueName;
                                if (strUniqueID == LegendColor.ADD || strUniqueID == LegendColor.UPDATE || strUniqueID == string.Empty)
                                    continue;
                                ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                                // Unlike the checks above, the emptiness test here reads the cell
                                // at the grid column's own index.
                                if (objFldDef.FieldCode != "BankAccount_No" || ValueConverter.Str(dtExcel.Rows[intRow][intGridCol]) == string.Empty)
                                    continue;
                                string _strExcelcol = objFldDef.FieldName + "ExcelError";
                                int posi = returnColPos(dtExcel, objFldDef.FieldName);
                                // Any loaded record whose BankAccount_No equals the row's value
                                // flags the row as a duplicate. The row status is not looked at.
                                dtDefValues.DefaultView.RowFilter = (objFldDef.FieldCode + " = '" + ValueConverter.Str(dtExcel.Rows[intRow][posi]) + "'");
                                if (dtDefValues.DefaultView.ToTable().Rows.Count > 0)
                                {
                                    dtExcel.Rows[intRow][_strExcelcol] = LegendColor.DATAINDATABASE;
                                    intStatus = false;
                                    intExtsCount++;
                                    AddErrorRowIndex(ref strGridRowIndex, intRow);
                                }
                            }
                        }
                    }
                }
                else if (ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]) == TableName.ReimbursementBillHeader)
                {
                    // This branch handles ReimbursementBillHeader when the bank-account flag is
                    // off. It checks whether a bill number already exists.
                    strCodes = string.Empty;
                    for (int intRow = dtExcel.Rows.Count - 1; intRow >= 0; intRow--)
                    {
                        for (int intGridCol = 0; intGridCol < grd.Columns.Count; intGridCol++)
                        {
                            string strUniqueID = grd.Columns[intGridCol].UniqueName;
                            // Only the "Bill_Number*" grid column adds values, so the legend and
                            // unnamed columns need no separate skip.
                            if (strUniqueID != "Bill_Number*")
                                continue;
                            ImportFieldDefinition objFldDef = (ImportFieldDefinition)((OrderedDictionary)rhsAttributes[ApplicationHashtableKeys.FIELD_LIST_DEFINITION])[strUniqueID];
                            // For each row the value is read from the "Bill_Number*excel" column
                            // of dtExcel.
                            string _strToken = ValueConverter.Str(dtExcel.Rows[intRow]["Bill_Number*excel"]);
                            if (_strToken != string.Empty && _strToken != EasyPay.Core.Icons.NOTSET)
                            {
                                strCodes = strCodes + "'" + _strToken.Replace("'", "''") + "'";
                                strCodes = strCodes + ",";
                            }
                        }
                    }
                    HybridDictionary htbl = new HybridDictionary();
                    string _strTemp = strCodes;
                    strCodes = _strTemp.TrimEnd(',');
                    htbl[ApplicationHashtableKeys.STR_IN_PARAMETERS] = strCodes;
                    htbl[ApplicationHashtableKeys.DATABASE_TABLENAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.DATABASE_TABLENAME]);
                    htbl[ApplicationHashtableKeys.GROUP_NAME] = ValueConverter.Str(rhsAttributes[ApplicationHashtableKeys.GROUP_NAME]);
                    htbl[ApplicationHashtableKeys.LOOKUP_TYPE_ID] = ApplicationCode.DATA_BANK_ATTACHMENT_ENUM_GROUP;
                    htbl[ApplicationHashtableKeys.DATABASE_TABLENAME_CODE] = ApplicationCode.DATA_BANK_ATTACHMENT_DATALAYER;
                    // Two StringTable keys are set here. One holds "BankAccount_No", and the other
                    // holds a StringTable value.
                    htbl[StringTable.jj(144231217)] = "BankAccount_No";
                    htbl[StringTable.jj(144229848)] = StringTable.jj(144229815);
                    controller.Load(htbl);
                    if (controller.DataModel.ResultType == VALVAVEL.DAB.DatabaseResultType.ResultSuccess)
                    {
                        dtDefValues = (DataTable)controller.DataModel.DataSource;
                        // A match marks these two fixed columns, not the "<FieldName>ExcelError"
                        // columns used elsewhere, so both columns must exist in dtExcel.
                        string col1 = "Bill_Numberexcel";
                        string col2 = "Bill_NumberExcelError";
                        // This loop runs forward and compares every row, including rows whose bill
                        // number is empty.
                        for (int intRow = 0; intRow < dtExcel.Rows.Count; intRow++)
                        {
                            // DefaultView returns the same DataView object on each call, so
                            // setting the filter through view also changes
                            // dtDefValues.DefaultView, which the test below reads.
                            DataView view = dtDefValues.DefaultView;
                            // The filter matches RefferenceNumber against the row's
                            // Bill_Number*excel value and joins, through a StringTable fragment, a
                            // condition on the BillNumberexcel value.
                            view.RowFilter = "RefferenceNumber" + " = '" + ValueConverter.Str(dtExcel.Rows[intRow]["Bill_Number*excel"]) + StringTable.jj(145964227) + ValueConverter.Str(dtExcel.Rows[intRow]["BillNumberexcel"]) + "'";

                            if (dtDefValues.DefaultView.Count > 0)
                            {
                                // Both fixed columns receive the DATAINDATABASE marker, and the
                                // row counts as an existing-record flag.
                                dtExcel.Rows[intRow][col1] = LegendColor.DATAINDATABASE;
                                dtExcel.Rows[intRow][col2] = LegendColor.DATAINDATABASE;
                                intStatus = false;

                                intExtsCount++;
                                AddErrorRowIndex(ref strGridRowIndex, intRow);
                            }
                        }
                    }
                }

                // The two counters feed two messages. TotalSuccessDict gives the not-in-database
                // count and intExtsCount the already-in-database count. The messages are set even
                // when both counts are zero.
                SetTheValidationCountMessage(LegendName.DATANOTINDATABASE, TotalSuccessDict, rhsAttributes);
                SetTheValidationCountMessage(LegendName.DATAINDATABASE, intExtsCount, rhsAttributes);

            }
            catch (Exception ex)
            {
                // Any exception from the checks ends the method with false. Markers and row
                // indexes written before the failure stay in dtExcel and strGridRowIndex, and the
                // count messages are not set.
                ex.ToString();
                intStatus = false;
            }
            // True here means every check that ran passed. Checks skipped because a load failed or
            // a flag was off count as passed.
            return intStatus;
        }
    }
}
