/*
 * Reads and writes a company's month master records (WF_MonthMasterConfiguration) and the rows
 * tied to them in DAT_PaymentPayProcess, DAT_AttendanceProcess, WF_MonthTypeConfiguration and
 * DAT_MonthlyLockCompany. Each IDao method takes an object that has to be a HybridDictionary. Its
 * "mode" entry picks one SQL text, and the other entries are concatenated into that text, most
 * often together with Users.CompanyID. The finished batch goes to one shared MSDataTier instance.
 * Selects return a DataTable or DataSet, inserts return a new identity or 0, and updates and
 * deletes return what UpdateDB returns. Most delete modes only set Status to 'I', and only some
 * select modes leave those rows out.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using DAL;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Conversion;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so SelectData, SelectDataSet, InsertData,
    /// UpdateData and DeleteData can be called only through an IDao-typed reference, not through a
    /// variable of this class type.
    /// </summary>
    public class WF_MonthMasterConfiguration : BaseDao, IDao
    {
        // The keys this class reads from its request; each holds its own name (the original texts are not known).
        private const string KeyPayMonth = "KeyPayMonth";

        /// <summary>
        /// One MSDataTier is created per DAO instance and shared by every method here. Each method
        /// hands it one complete SQL batch and forwards its ExcMessage out parameter to the caller.
        /// </summary>
        private MSDataTier db = new MSDataTier();

        public WF_MonthMasterConfiguration()
        {
        }


        #region IDao Members


        /// <summary>
        /// An if/else-if chain on Hash["mode"] picks the query. Each branch only assigns
        /// strSelectQuery, and the single ExecuteDataTable call at the end runs the chosen text. A
        /// non-HybridDictionary argument returns null without touching the database.
        /// </summary>
        DataTable IDao.SelectData(object d, out string ExcMessage)
        {
            // ExcMessage is set before anything else because an out parameter has to be assigned
            // on every path, including the null return at the end.
            ExcMessage = string.Empty;
            string strSelectQuery = string.Empty;
            if (d is HybridDictionary)
            {
                HybridDictionary Hash = (HybridDictionary)d;
                if (Conversion.C.Str(Hash["mode"]) == "SelectMaxIDInRecordData")
                {
                    // MAX over the company's rows gives a table with one cell. When the company
                    // has no rows, SQL Server still returns one row, and that row holds NULL
                    // rather than being an empty table.
                    strSelectQuery = "SELECT MAX(MonthMasterId) FROM WF_MonthMasterConfiguration WHERE CompanyId =" + Users.CompanyID + "";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectMonth")
                {
                    // Lists every month of the company with the newest MonthMasterId first. Rows
                    // that DeleteData marked with Status 'I' are not filtered out here. ISNULL
                    // replaces a missing ConvertedPayDate with ''.
                    strSelectQuery = "SELECT MonthMasterId, CompanyId, PayMonth, ISNULL(ConvertedPayDate,'') As ConvertedPayDate, AttMonth,AttFromDate,AttToDate,ConsiderPresentBeforeDoj, ConsiderPresentAfterDoj, FatherName, PresentDaysForOTCal, PresentDaysForAdvCal, IsACDuration, Status,DataEntryFormat FROM WF_MonthMasterConfiguration  where  CompanyId = " + Users.CompanyID + " order by MonthMasterId Desc;";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectQuery")
                {
                    // The caller-written InputValue text is executed as it stands. Its company
                    // filter and any other condition are whatever the caller put into it.
                    strSelectQuery = Conversion.C.Str(Hash["InputValue"]);
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectPayMonthWithoutdefault")
                {
                    // The base query drops inactive rows (Status 'I'). When other payment
                    // processes exist, the code below narrows it further to pay months that those
                    // processes have not used.
                    strSelectQuery = @"SELECT MonthMasterId, CompanyId, PayMonth, ISNULL(ConvertedPayDate,'') As ConvertedPayDate, AttMonth, AttFromDate, AttToDate, CalFromDate, CalToDate, ConsiderPresentBeforeDoj, ConsiderPresentAfterDoj, 
                                                    FatherName, PresentDaysForOTCal, PresentDaysForAdvCal, IsACDuration, Status,DataEntryFormat  
                                                    FROM WF_MonthMasterConfiguration where  CompanyId = " + Users.CompanyID + " and Status <> 'I'";

                    string MonthValue = string.Empty;
                    string LockedMonths = string.Empty;
                    DataTable dtLockedMonths = new DataTable();
                    // The condition PaymentPayProcessId <> InputPayRecordIdValue leaves out the
                    // process row whose id is passed in, so the months of that row are not
                    // excluded from the result.
                    string strLockedQuery = "SELECT PayMonth, AttMonth FROM DAT_PaymentPayProcess WHERE CompanyId = " + Users.CompanyID + " and PaymentPayProcessId <> " + Conversion.C.Int(Hash["InputPayRecordIdValue"]);
                    // This call writes ExcMessage. The final ExecuteDataTable call at the end of
                    // the method writes it again, so any message from this lookup does not reach
                    // the caller.
                    dtLockedMonths = db.ExecuteDataTable(strLockedQuery, out ExcMessage);
                    if (dtLockedMonths != null && dtLockedMonths.Rows.Count > 0)
                    {
                        // The first pass collects PayMonth values and the second pass collects
                        // AttMonth values into one list of quoted values, each followed by a
                        // comma. Both kinds of value are later compared against the PayMonth
                        // column. Empty values are skipped, and Trim(',') strips leading and
                        // trailing commas from each stored value before it is quoted.
                        for (int i = 0; i < dtLockedMonths.Rows.Count; i++)
                        {
                            if (Conversion.C.Str(dtLockedMonths.Rows[i]["PayMonth"]) != string.Empty)
                            {
                                MonthValue = Conversion.C.Str(dtLockedMonths.Rows[i]["PayMonth"]).Trim(',');
                                LockedMonths = LockedMonths + "'" + MonthValue + "',";
                            }
                        }
                        for (int j = 0; j < dtLockedMonths.Rows.Count; j++)
                        {
                            if (Conversion.C.Str(dtLockedMonths.Rows[j]["AttMonth"]) != string.Empty)
                            {
                                MonthValue = Conversion.C.Str(dtLockedMonths.Rows[j]["AttMonth"]).Trim(',');
                                LockedMonths = LockedMonths + "'" + MonthValue + "',";
                            }
                        }
                        // Example: rows (PayMonth "A", AttMonth "B") and (PayMonth "C,", AttMonth
                        // "") build LockedMonths "'A','C','B',". Removing the last character gives
                        // MonthList "'A','C','B'". Duplicates are kept, which does not change a
                        // NOT IN test. If every value was empty, MonthList is empty, and "''" is
                        // used so the IN list still has one element and the SQL stays valid.
                        string MonthList = LockedMonths.Length > 0 ? LockedMonths.Remove(LockedMonths.Length - 1) : string.Empty;
                        strSelectQuery = strSelectQuery + " and PayMonth not in (" + (MonthList == string.Empty ? "''" : MonthList) + ")";
                    }
                    else
                    {
                        // When no other payment process row exists, the query is rebuilt with the
                        // same base text and no month filter, so every active month of the company
                        // is returned.
                        strSelectQuery = @"SELECT MonthMasterId, CompanyId, PayMonth, ISNULL(ConvertedPayDate,'') As ConvertedPayDate, AttMonth, AttFromDate, AttToDate, CalFromDate, CalToDate, ConsiderPresentBeforeDoj, ConsiderPresentAfterDoj, 
                                                    FatherName, PresentDaysForOTCal, PresentDaysForAdvCal, IsACDuration, Status,DataEntryFormat  
                                                    FROM WF_MonthMasterConfiguration where CompanyId = " + Users.CompanyID + " and Status <> 'I'";
                    }
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectAttendanceProcessMaxRecordDate")
                {
                        // Joins each attendance process to the month it locked and keeps only the
                        // row with the highest MonthRecId. Duration is built as "start To end"
                        // with CONVERT style 103, which gives dd/mm/yyyy for date values, and
                        // char(10) keeps exactly ten characters per date. No row is returned when
                        // the company has no attendance process joined to a month.
                        strSelectQuery = "SELECT TOP 1 wfm.MonthMasterId,CONVERT(char(10), convert(nvarchar(1000) , AttFromDate, 103)  ) + ' To '  + CONVERT(char(10), convert(nvarchar(1000) , AttToDate, 103)) as Duration FROM WF_MonthMasterConfiguration  wfm Inner Join DAT_AttendanceProcess dat On dat.LockMonthMasterId = wfm.MonthMasterId Where wfm.CompanyID = " + Users.CompanyID + " Order By dat.MonthRecId DESC";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectPayMonth")
                {
                    // Returns the same columns as SelectPayMonthWithoutdefault, with no Status or
                    // lock filter, newest MonthMasterId first.
                    strSelectQuery = @"SELECT MonthMasterId, CompanyId, PayMonth, ISNULL(ConvertedPayDate,'') As ConvertedPayDate, AttMonth, AttFromDate, AttToDate, CalFromDate, CalToDate, ConsiderPresentBeforeDoj, ConsiderPresentAfterDoj, 
                                                    FatherName, PresentDaysForOTCal, PresentDaysForAdvCal, IsACDuration, Status,DataEntryFormat  
                                                    FROM WF_MonthMasterConfiguration where CompanyId = " + Users.CompanyID + " Order By MonthMasterId DESC";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectPaymentMaxRecordDate")
                {
                    // Joins each payment process to the month it locked and keeps only non-final
                    // ones (IsFinalPayment = 0). TOP 1 ordered by PaymentPayProcessId DESC picks
                    // the latest of them. PaymentDate and ProcessDate are "start To end" strings
                    // in style 103. A missing EntryDate leaves the part before " To " empty
                    // instead of making the whole ProcessDate NULL.
                    strSelectQuery = @"
	                                                select top 1 MonthMasterId,( CONVERT(char(10), convert(nvarchar(1000) , PaymentFromDate  , 103)  ) + ' To '  +  CONVERT(char(10), convert(nvarchar(1000) , PaymentToDate , 103))  )  as PaymentDate	,isnull(CONVERT(char(10), EntryDate  , 103),'') + ' To '  + CONVERT(char(10), convert(nvarchar(1000) , PaymentDate , 103)) as ProcessDate,ISNULL(WF_MonthMasterConfiguration.PayMonth,'') As PayMonth,ISNULL(ConvertedPayDate,'') As ConvertedPayDate
	                                                from DAT_PaymentPayProcess p	
	                                                inner join  WF_MonthMasterConfiguration 
	                                                on WF_MonthMasterConfiguration.MonthMasterId = p.LockMonthMasterId where IsFinalPayment=0 and WF_MonthMasterConfiguration.CompanyId = " + Users.CompanyID + @" order by p.PaymentPayProcessId desc
                                    ";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectProcessPayMonth")
                {
                    // Limited to months with IsPaymentProcessEnable = 1, newest first. The
                    // attendance variant below uses IsAttendanceProcessEnable in the same way.
                    strSelectQuery = @"SELECT MonthMasterId, CompanyId, PayMonth, ISNULL(ConvertedPayDate,'') As ConvertedPayDate, AttMonth, AttFromDate, AttToDate, CalFromDate, CalToDate, ConsiderPresentBeforeDoj, ConsiderPresentAfterDoj, 
                                                    FatherName, PresentDaysForOTCal, PresentDaysForAdvCal, IsACDuration, Status,DataEntryFormat  
                                                    FROM WF_MonthMasterConfiguration where CompanyId = " + Users.CompanyID + " and IsPaymentProcessEnable = 1 Order By MonthMasterId DESC";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectAttendanceProcessMonth")
                {
                    strSelectQuery = @"SELECT MonthMasterId, CompanyId, PayMonth, ISNULL(ConvertedPayDate,'') As ConvertedPayDate, AttMonth, AttFromDate, AttToDate, CalFromDate, CalToDate, ConsiderPresentBeforeDoj, ConsiderPresentAfterDoj, 
                                                    FatherName, PresentDaysForOTCal, PresentDaysForAdvCal, IsACDuration, Status,DataEntryFormat  
                                                    FROM WF_MonthMasterConfiguration where CompanyId = " + Users.CompanyID + " and IsAttendanceProcessEnable = 1 Order By MonthMasterId DESC";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectMonthByMonthId")
                {
                    // SELECT * already includes AttFromDate, AttToDate and the other date columns,
                    // so the formatted copies after it reuse those names. The result therefore has
                    // two columns of each such name, with the raw one first. In the copy, a NULL
                    // DaysInMonth becomes 0.
                    strSelectQuery = "Select *,CONVERT(char(10), AttFromDate, 103)AttFromDate,CONVERT(char(10), AttToDate, 103)AttToDate,isnull(CONVERT(char(10), AttendanceFromDate, 103),'') AttendanceFromDate,isnull(CONVERT(char(10), AttendanceToDate, 103),'') AttendanceToDate,isnull(CONVERT(char(10), EmployeeModeDate, 103),'') EmployeeModeDate,CONVERT(char(10), OtExpHourFromDate, 103)OtExpHourFromDate ,isnull(DaysInMonth,0 )DaysInMonth,PayMonth From WF_MonthMasterConfiguration where CompanyID =" + Users.CompanyID + " and MonthMasterID = " + Conversion.C.Int(Hash["InputTxtMonthMasterIDValue"]);
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectMonthById")
                {
                    // Returns the full month row, or an empty table when the id does not belong to
                    // the current company.
                    strSelectQuery = "SELECT * FROM WF_MonthMasterConfiguration WHERE CompanyId = " + Users.CompanyID + " and MonthMasterId = " + Conversion.C.Int(Hash["InputIDValue"]);
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectPaymentProcessByMonth")
                {
                    // Returns the payment process rows that locked the given month. An empty table
                    // means no payment process refers to that month.
                    strSelectQuery = "SELECT * FROM DAT_PaymentPayProcess WHERE CompanyId = " + Users.CompanyID + " and LockMonthMasterId = " + Conversion.C.Int(Hash["InputIDValue"]);
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectAttendanceProcess")
                {
                    // Returns all attendance process rows of the company, newest MonthRecId first.
                    // This includes rows that DeleteData marked with Status 'I', because this
                    // query does not filter on Status.
                    strSelectQuery = "SELECT * FROM DAT_AttendanceProcess WHERE CompanyId = " + Users.CompanyID + " Order By MonthRecId DESC";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "CheckMonthTypeExists")
                {
                    // Returns one row holding one count. A nonzero count means the company already
                    // has a month type with this pay type, month master and type name. Rows marked
                    // 'I' are counted too, because Status is not part of the condition.
                    strSelectQuery = "SELECT COUNT(1) FROM WF_MonthTypeConfiguration WHERE PayTypeId = " + Conversion.C.Int(Hash["InputPayTypeIdValue"]) +
                                     " and MonthMasterId = " + Conversion.C.Int(Hash["InputMonthMasterIdValue"]) +
                                     " and CompanyId = " + Users.CompanyID +
                                     " and TypeName = '" + Conversion.C.StrDBSafe(Hash["InputTypeNameValue"]) + "'";
                }

                else if (Conversion.C.Str(Hash["mode"]) == "SelectMonthTypeById")
                {
                    strSelectQuery = "SELECT * FROM WF_MonthTypeConfiguration WHERE MonthTypeId = " + Conversion.C.Int(Hash["IDValue"]);
                }

                // Runs whichever text the chain above selected and returns the table that
                // ExecuteDataTable produced.
                return db.ExecuteDataTable(strSelectQuery, out ExcMessage);
            }
            // Callers get null rather than an empty table here, so they need to check for null
            // before reading Rows.
            return null;
        }

        /// <summary>
        /// Only the GetMonthMasterByPayRecordId mode is handled. It sends two SELECT statements in
        /// one batch so that ExecuteDataSet returns both result sets together. A
        /// non-HybridDictionary argument returns null.
        /// </summary>
        DataSet IDao.SelectDataSet(object hashTableobject, out string ExcMessage)
        {
            ExcMessage = string.Empty;
            if (hashTableobject is HybridDictionary)
            {
                string strSelectQuery = string.Empty;

                HybridDictionary Hash = (HybridDictionary)hashTableobject;

                if (Conversion.C.Str(Hash["mode"]) == "GetMonthMasterByPayRecordId")
                {
                    // The first result set holds the month row. Its dates are dd/mm/yyyy text, and
                    // optional dates that are NULL become ''. The three scalar functions are
                    // called with the constant 1 and add transaction code columns to the same row.
                    // When the id matches no row of the company, this set is empty despite the
                    // ISNULL on MonthMasterId.
                    strSelectQuery = @"

														SELECT 
														ISNULL(wf_mm.MonthMasterId,0) as MonthMasterId,
														wf_mm.PayMonth ,
														wf_mm.ConvertedPayDate,
														wf_mm.AttMonth ,
														Convert(nvarchar(10),wf_mm.AttFromDate,103) as AttFromDate,
														Convert(nvarchar(10),wf_mm.AttToDate,103) as AttToDate,
														Convert(nvarchar(10),wf_mm.CalFromDate,103)as CalFromDate,
														Convert(nvarchar(10),wf_mm.CalToDate,103)as CalToDate,
														isnull(Convert(nvarchar(10),wf_mm.AttendanceFromDate,103),'')as AttendanceFromDate,
														isnull(Convert(nvarchar(10),wf_mm.AttendanceToDate,103),'')as AttendanceToDate,
														isnull(Convert(nvarchar(10),wf_mm.EmployeeModeDate,103),'')as EmployeeModeDate,
														wf_mm.ConsiderPresentBeforeDoj ,
														wf_mm.ConsiderPresentAfterDoj ,
														wf_mm.FatherName ,
														wf_mm.PresentDaysForOTCal ,
														wf_mm.PresentDaysForAdvCal ,
														wf_mm.IsACDuration ,
														wf_mm.Status,
														wf_mm.IsPaymentProcessEnable,
														wf_mm.IsAttendanceProcessEnable,
														[dbo].[UDF_GetBasicPayTransactionCode](1) as BasicTransactionCode,
														isnull([dbo].[UDF_GetTaxMonthlyTransactionCode](1),'') as [TaxMonthlyTransactionCode],
														isnull([dbo].[UDF_GetTaxAdditionalTransactionCode](1),'') as [TaxAdditionalTransactionCode]
														FROM WF_MonthMasterConfiguration wf_mm
														WHERE wf_mm.MonthMasterId = " + Conversion.C.Int(Hash["InputTxtMonthMasterIDValue"]) + " and CompanyId = " + Users.CompanyID + @"

";
                    // The second result set holds the payment process rows that locked the same
                    // month, newest first. The batch returns the month row set first and this set
                    // second.
                    strSelectQuery = strSelectQuery + @" SELECT PaymentPayProcessId, LockMonthMasterId, PayMonth FROM DAT_PaymentPayProcess 
                                                        WHERE LockMonthMasterId = " + Conversion.C.Int(Hash["InputTxtMonthMasterIDValue"]) + " and CompanyId = " + Users.CompanyID + " Order By PaymentPayProcessId DESC";
                }

                return db.ExecuteDataSet(strSelectQuery, out ExcMessage);
            }
            return null;
        }

        /// <summary>
        /// Return values by mode: Save and SaveMonthType return the new identity. AddProcessType
        /// writes its new id into Hash["NewMonthMasterId"] and returns 0. AddPayMonthType, an
        /// unmatched mode and a non-HybridDictionary argument all return 0.
        /// </summary>
        int IDao.InsertData(object d, out string ExcMessage)
        {
            ExcMessage = string.Empty;
            if (d is HybridDictionary)
            {
                string strQuery = string.Empty;

                HybridDictionary Hash = (HybridDictionary)d;

                if (Conversion.C.Str(Hash["mode"]) == "Save")
                {
                    // InputValue has to hold a nested HybridDictionary, or the cast throws
                    // InvalidCastException. Each of the three arrays needs at least two elements,
                    // start at [0] and end at [1]. A missing key yields null, and the indexing
                    // below then throws NullReferenceException.
                    HybridDictionary DicParameter = (HybridDictionary)Hash["InputValue"];

                    string[] lockMonth = (string[])DicParameter["PaymentProcessMonthLockDates"];
                    string[] attendanceLockMonth = (string[])DicParameter["AttendanceProcessMonthLockDates"];
                    string[] salaryReleaseMonth = (string[])DicParameter["SalaryReleaseMonthLockDates"];

                    // Column mapping: PaymentProcessMonthLockDates fills AttFromDate/AttToDate,
                    // AttendanceProcessMonthLockDates fills CalFromDate/CalToDate, and
                    // SalaryReleaseMonthLockDates fills AttendanceFromDate/AttendanceToDate.
                    // ConvertedPayDate takes InputTxtPayMonthValue. Values follow the order of the
                    // column list, so a new column needs its value at the same position.
                    strQuery = @"INSERT INTO WF_MonthMasterConfiguration 
                                            ( CompanyId,
                                              PayMonth,
                                              ConvertedPayDate,
                                              AttMonth,
                                              IsACDuration,
                                              ConsiderPresentBeforeDoj,
                                              ConsiderPresentAfterDoj,
                                                                                            
                                               AttFromDate,
                                               AttToDate,

                                              CalFromDate,
                                              CalToDate,

                                              AttendanceFromDate,
                                              AttendanceToDate,

                                              DaysInMonth,
                                              DataEntryFormat
                                            )
                                   Values(" + Users.CompanyID + ",'" +
                                                                Conversion.C.StrDBSafe(Hash[KeyPayMonth]) + "'," +
                                                                Conversion.C.Int(Hash["InputTxtPayMonthValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputTxtAttMonthValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputRadIsACDurationValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputTxtConsiderPresentBDOJValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputTxtConsiderPresentADOJValue"]) + ",'" +

                                                                 Conversion.C.StrDBSafe(lockMonth[0]) + "','" +
                                                                 Conversion.C.StrDBSafe(lockMonth[1]) + "','" +

                                                                Conversion.C.StrDBSafe(attendanceLockMonth[0]) + "','" +
                                                                Conversion.C.StrDBSafe(attendanceLockMonth[1]) + "','" +

                                                                Conversion.C.StrDBSafe(salaryReleaseMonth[0]) + "','" +
                                                                Conversion.C.StrDBSafe(salaryReleaseMonth[1]) + "'," +

                                                                Conversion.C.Dbl(Hash["InputTxtDaysInMonthValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputRbnDataEntryFormatValue"]) + ")";

                    // SCOPE_IDENTITY in the same batch returns the identity generated by this
                    // INSERT, so the scalar result returned below is the new MonthMasterId.
                    strQuery = strQuery + " SELECT SCOPE_IDENTITY()";

                    return Conversion.C.Int(db.GetExecuteScalar(strQuery, out ExcMessage));
                }
                // A plain if works here because the Save branch has already returned, so this
                // check is the next alternative in the chain.
                if (Conversion.C.Str(Hash["mode"]) == "AddPayMonthType")
                {


                    // InputValue is executed as caller-written scalar SQL. For this mode the
                    // method still ends at the final return 0.
                    string strSelectQuery = Conversion.C.Str(Hash["InputValue"]);

                    Int32 PaymentMasterPayType = Conversion.C.Int(db.GetExecuteScalar(strSelectQuery, out ExcMessage));
                }
                else if (Conversion.C.Str(Hash["mode"]) == "AddProcessType")
                {
                    // Follows the same nested-dictionary and two-element array rules as the Save
                    // branch above.
                    HybridDictionary DicParameter = (HybridDictionary)Hash["InputValue"];
                    string[] lockMonth = (string[])DicParameter["PaymentProcessMonthLockDates"];
                    string[] attendanceLockMonth = (string[])DicParameter["AttendanceProcessMonthLockDates"];
                    string[] salaryReleaseMonth = (string[])DicParameter["SalaryReleaseMonthLockDates"];

                    // Unlike Save, this insert writes PresentDaysForOTCal, PresentDaysForAdvCal,
                    // OtExpHourFromDate and FatherName, and leaves out IsACDuration, DaysInMonth
                    // and DataEntryFormat. The pay month text comes from ProcessPayMonth, and the
                    // ConvertedPayDate value is quoted. The three date pairs map to the same
                    // columns as in Save.
                    strQuery = @"INSERT INTO WF_MonthMasterConfiguration 
                                            ( PayMonth,
                                              CompanyId,
                                              ConvertedPayDate,
                                              PresentDaysForOTCal,
                                              PresentDaysForAdvCal,
                                              OtExpHourFromDate,
                                              AttMonth,
                                              FatherName,
                                              ConsiderPresentBeforeDoj,
                                              ConsiderPresentAfterDoj,
                                              AttFromDate,
                                              AttToDate,
                                              CalFromDate,
                                              CalToDate,
                                              AttendanceFromDate,
                                              AttendanceToDate
                                            )
                                   Values('" + Conversion.C.StrDBSafe(Hash["ProcessPayMonth"]) + "'," +
                                                                Users.CompanyID + ",'" +
                                                                Conversion.C.Int(Hash["InputTxtConvertedPayDateValue"]) + "'," +
                                                                Conversion.C.Int(Hash["InputTxtPresentDaysForOTCalValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputTxtPresentDaysForADVCalValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputRdOTExpHourValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputTxtProcessAttMonthValue"]) + ",'" +
                                                                Conversion.C.StrDBSafe(Hash["InputTxtFatherNameValue"]) + "'," +
                                                                Conversion.C.Int(Hash["InputTxtConsiderPresentBDOJValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputTxtConsiderPresentADOJValue"]) + ",'" +
                                                                Conversion.C.StrDBSafe(lockMonth[0]) + "','" +
                                                                Conversion.C.StrDBSafe(lockMonth[1]) + "','" +
                                                                Conversion.C.StrDBSafe(attendanceLockMonth[0]) + "','" +
                                                                Conversion.C.StrDBSafe(attendanceLockMonth[1]) + "','" +
                                                                Conversion.C.StrDBSafe(salaryReleaseMonth[0]) + "','" +
                                                                Conversion.C.StrDBSafe(salaryReleaseMonth[1]) + "')";

                    // The semicolon ends the INSERT, and SCOPE_IDENTITY then returns the identity
                    // that this insert created.
                    strQuery = strQuery + "; SELECT SCOPE_IDENTITY()";

                    int NewMonthMasterId = Conversion.C.Int(db.GetExecuteScalar(strQuery, out ExcMessage));
                    // The new id is passed back through the caller's dictionary because this
                    // branch falls through to return 0. Callers read Hash["NewMonthMasterId"]
                    // after the call.
                    Hash["NewMonthMasterId"] = NewMonthMasterId;
                }
                else if (Conversion.C.Str(Hash["mode"]) == "SaveMonthType")
                {
                    // Adds a month type row under the given month master and pay type, and returns
                    // the new MonthTypeId through SCOPE_IDENTITY. CheckMonthTypeExists in
                    // SelectData counts rows over the same PayTypeId, MonthMasterId, CompanyId and
                    // TypeName, so running it first lets a caller detect a duplicate name.
                    strQuery = @"INSERT INTO WF_MonthTypeConfiguration 
                                            ( CompanyId, MonthMasterId, PayTypeId, TypeName, FromDay, ToDay, IsDefault )
                                   Values(" + Users.CompanyID + "," +
                                                                Conversion.C.Int(Hash["InputMonthMasterIdValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputPayTypeIdValue"]) + ",'" +
                                                                Conversion.C.StrDBSafe(Hash["InputTypeNameValue"]) + "'," +
                                                                Conversion.C.Dbl(Hash["InputFromDayValue"]) + "," +
                                                                Conversion.C.Dbl(Hash["InputToDayValue"]) + "," +
                                                                Conversion.C.Int(Hash["InputIsDefaultValue"]) + "); SELECT SCOPE_IDENTITY()";

                    return Conversion.C.Int(db.GetExecuteScalar(strQuery, out ExcMessage));
                }
            }
            return 0;
        }

        /// <summary>
        /// Each branch only builds strQuery. The single UpdateDB call at the end runs it, and its
        /// result is returned unchanged.
        /// </summary>
        int IDao.UpdateData(object d, out string ExcMessage)
        {
            ExcMessage = string.Empty;
            string strQuery = string.Empty;
            if (d is HybridDictionary)
            {
                HybridDictionary Hash = (HybridDictionary)d;
                if (Conversion.C.Str(Hash["mode"]) == "Save")
                {
                    // Uses the same nested-dictionary and two-element array rules as InsertData's
                    // Save branch. A missing or short array throws before any SQL is sent.
                    HybridDictionary DicParameter = (HybridDictionary)Hash["InputValue"];
                    string[] lockMonth = (string[])DicParameter["PaymentProcessMonthLockDates"];
                    string[] attendanceLockMonth = (string[])DicParameter["AttendanceProcessMonthLockDates"];
                    string[] salaryReleaseMonth = (string[])DicParameter["SalaryReleaseMonthLockDates"];

                    // The SET list mirrors the column mapping of InsertData's Save branch and
                    // leaves CompanyId unchanged. The row is chosen by InputTxtMonthMasterIDValue
                    // together with the current company, so an id from another company updates
                    // nothing.
                    strQuery = @"UPDATE WF_MonthMasterConfiguration SET 
                               
                                            PayMonth		              = '" + Conversion.C.StrDBSafe(Hash[KeyPayMonth]) + @"',
                                            ConvertedPayDate		      = " + Conversion.C.Int(Hash["InputTxtPayMonthValue"]) + @",
                                            AttMonth		              = " + Conversion.C.Int(Hash["InputTxtAttMonthValue"]) + @",
                                            IsACDuration				  = " + Conversion.C.Int(Hash["InputRadIsACDurationValue"]) + @",
                                            ConsiderPresentBeforeDoj	  = " + Conversion.C.Int(Hash["InputTxtConsiderPresentBDOJValue"]) + @",
                                            ConsiderPresentAfterDoj		  = " + Conversion.C.Int(Hash["InputTxtConsiderPresentADOJValue"]) + @",
                                                                                                                                                     
                                            AttFromDate						= '" + Conversion.C.StrDBSafe(lockMonth[0]) + @"',
                                            AttToDate		                ='" + Conversion.C.StrDBSafe(lockMonth[1]) + @"',

                                            CalFromDate		                = '" + Conversion.C.StrDBSafe(attendanceLockMonth[0]) + @"',
                                            CalToDate						= '" + Conversion.C.StrDBSafe(attendanceLockMonth[1]) + @"',

                                            AttendanceFromDate				= '" + Conversion.C.StrDBSafe(salaryReleaseMonth[0]) + @"',
                                            AttendanceToDate				= '" + Conversion.C.StrDBSafe(salaryReleaseMonth[1]) + @"',
                                                                                                                                                   
                                            DaysInMonth			          = " + Conversion.C.Dbl(Hash["InputTxtDaysInMonthValue"]) + @",
                                            DataEntryFormat               = " + Conversion.C.Int(Hash["InputRbnDataEntryFormatValue"]) + @"
                                            WHERE  MonthMasterId=  " + Conversion.C.Int(Hash["InputTxtMonthMasterIDValue"]) + @" and CompanyId = " + Users.CompanyID;

                }
                else if (Conversion.C.Str(Hash["mode"]) == "AddProcessType")
                {
                    HybridDictionary DicParameter = (HybridDictionary)Hash["InputValue"];
                    string[] lockMonth = (string[])DicParameter["PaymentProcessMonthLockDates"];
                    string[] attendanceLockMonth = (string[])DicParameter["AttendanceProcessMonthLockDates"];
                    string[] salaryReleaseMonth = (string[])DicParameter["SalaryReleaseMonthLockDates"];

                    // Changes the same columns that InsertData's AddProcessType inserts. The row
                    // is chosen by InputIDValue, not by InputTxtMonthMasterIDValue as in Save.
                    strQuery = @"UPDATE WF_MonthMasterConfiguration SET 
                               
                                            PayMonth		              = '" + Conversion.C.StrDBSafe(Hash["ProcessPayMonth"]) + @"',
                                            ConvertedPayDate		      ='" + Conversion.C.Int(Hash["InputTxtConvertedPayDateValue"]) + @"',
                                            PresentDaysForOTCal			  = " + Conversion.C.Int(Hash["InputTxtPresentDaysForOTCalValue"]) + @",
                                            PresentDaysForAdvCal		  = " + Conversion.C.Int(Hash["InputTxtPresentDaysForADVCalValue"]) + @",
                                            OtExpHourFromDate             = " + Conversion.C.Int(Hash["InputRdOTExpHourValue"]) + @",
                                            AttMonth		              = " + Conversion.C.Int(Hash["InputTxtProcessAttMonthValue"]) + @",
                                            FatherName			          = '" + Conversion.C.StrDBSafe(Hash["InputTxtFatherNameValue"]) + @"',
                                            ConsiderPresentBeforeDoj	  = " + Conversion.C.Int(Hash["InputTxtConsiderPresentBDOJValue"]) + @",
                                            ConsiderPresentAfterDoj		  = " + Conversion.C.Int(Hash["InputTxtConsiderPresentADOJValue"]) + @",
                                                                                                                                                     
                                            AttFromDate						= '" + Conversion.C.StrDBSafe(lockMonth[0]) + @"',
                                            AttToDate		                ='" + Conversion.C.StrDBSafe(lockMonth[1]) + @"',

                                            CalFromDate		                = '" + Conversion.C.StrDBSafe(attendanceLockMonth[0]) + @"',
                                            CalToDate						= '" + Conversion.C.StrDBSafe(attendanceLockMonth[1]) + @"',

                                            AttendanceFromDate				= '" + Conversion.C.StrDBSafe(salaryReleaseMonth[0]) + @"',
                                            AttendanceToDate				= '" + Conversion.C.StrDBSafe(salaryReleaseMonth[1]) + @"'
                                            WHERE  MonthMasterId=  " + Conversion.C.Int(Hash["InputIDValue"]) + @" and CompanyId = " + Users.CompanyID;

                    Conversion.C.Int(db.GetExecuteScalar(strQuery, out ExcMessage));
                }
                else if (Conversion.C.Str(Hash["mode"]) == "UpdateMonthType")
                {
                    // Only FromDay, ToDay and IsDefault change. TypeName, PayTypeId and
                    // MonthMasterId keep their values.
                    strQuery = @"UPDATE WF_MonthTypeConfiguration SET 
                                            FromDay       = " + Conversion.C.Dbl(Hash["InputFromDayValue"]) + @",
                                            ToDay         = " + Conversion.C.Dbl(Hash["InputToDayValue"]) + @",
                                            IsDefault     = " + Conversion.C.Int(Hash["InputIsDefaultValue"]) + @"
                                            WHERE  MonthTypeId = " + Conversion.C.Int(Hash["IDValue"]);
                }

                return db.UpdateDB(strQuery, out ExcMessage);
            }
            return 0;
        }

        /// <summary>
        /// Most modes mark rows with Status 'I' and keep them. DeletePaymentMonthLocked, and the
        /// lock-row part of DeleteMonth, remove rows instead. A matched mode returns UpdateDB's
        /// result, and anything else returns 0.
        /// </summary>
        int IDao.DeleteData(object d, out string ExcMessage)
        {
            ExcMessage = string.Empty;
            if (d is HybridDictionary)
            {
                HybridDictionary Hash = (HybridDictionary)d;
                if (Conversion.C.Str(Hash["mode"]) == "DeleteAttendanceMonthLocked")
                {
                    string strQuery = string.Empty;
                    // Marks the attendance process row inactive while keeping it.
                    // SelectAttendanceProcess and SelectAttendanceProcessMaxRecordDate still
                    // return it, because neither filters on Status.
                    strQuery = @"   Update DAT_AttendanceProcess set Status = 'I' 
                                    where CompanyId = " + Users.CompanyID + @"
                                    and MonthRecId =  " + Conversion.C.Int(Hash["InputAttendanceIDValue"]);

                    return db.UpdateDB(strQuery, out ExcMessage);
                }
                if (Conversion.C.Str(Hash["mode"]) == "DeletePaymentMonthLocked")
                {
                    string strQuery = string.Empty;
                    // Removes the payment process row itself. After this,
                    // SelectPayMonthWithoutdefault no longer excludes the months that row held.
                    strQuery = @"   delete from DAT_PaymentPayProcess 
                                    where CompanyId = " + Users.CompanyID + @"
                                    and PaymentPayProcessId =    " + Conversion.C.Int(Hash["InputPaymentIDValue"]);

                    return db.UpdateDB(strQuery, out ExcMessage);

                }
                if (Conversion.C.Str(Hash["mode"]) == "DeleteMonthType")
                {
                    string strQuery = string.Empty;
                    // The month type row is kept with Status 'I', so CheckMonthTypeExists still
                    // counts it.
                    strQuery = @"  UPDATE WF_MonthTypeConfiguration SET 
                                                Status = 'I'
                                                WHERE CompanyId = " + Users.CompanyID + @"
                                                and MonthTypeId = " + Conversion.C.Int(Hash["IDValue"]);

                    return db.UpdateDB(strQuery, out ExcMessage);
                }
                if (Conversion.C.Str(Hash["mode"]) == "DeleteMonth")
                {
                    // Both statements run in one batch. The first marks the month inactive, and
                    // the second removes its DAT_MonthlyLockCompany rows for the current company.
                    // The inactive month drops out of SelectPayMonthWithoutdefault, while
                    // SelectMonth and SelectPayMonth still list it.
                    string strqryDelMonth = @"UPDATE WF_MonthMasterConfiguration SET 
                                                Status = 'I'
                                                WHERE MonthMasterId= " + Conversion.C.Int(Hash["InputIDValue"]) + @"
                                                and CompanyId = " + Users.CompanyID;

                    strqryDelMonth = strqryDelMonth + @"
                                Delete from DAT_MonthlyLockCompany where LockMonthMasterId = " + Conversion.C.Int(Hash["InputIDValue"]) + @"
                                and CompanyId = " + Users.CompanyID;

                    return db.UpdateDB(strqryDelMonth, out ExcMessage);

                }
                if (Conversion.C.Str(Hash["mode"]) == "DeleteProcessType")
                {
                    string strQuery = string.Empty;
                    // Sends the same statement as DeletePayMonthType, but takes the id from
                    // InputProcessIDValue. No lock rows are removed.
                    strQuery = @"UPDATE WF_MonthMasterConfiguration SET 
                                                Status = 'I'
                                                WHERE MonthMasterId= " + Conversion.C.Int(Hash["InputProcessIDValue"]) + @"
                                                and CompanyId = " + Users.CompanyID;

                    return db.UpdateDB(strQuery, out ExcMessage);
                }
                if (Conversion.C.Str(Hash["mode"]) == "DeletePayMonthType")
                {
                    string strQuery = string.Empty;
                    // Sends the same statement as the first part of DeleteMonth, without removing
                    // the month's DAT_MonthlyLockCompany rows.
                    strQuery = @"UPDATE WF_MonthMasterConfiguration SET 
                                                Status = 'I'
                                                WHERE MonthMasterId= " + Conversion.C.Int(Hash["InputIDValue"]) + @"
                                                and CompanyId = " + Users.CompanyID;

                    return db.UpdateDB(strQuery, out ExcMessage);

                }
            }
            // Reached for a non-HybridDictionary argument or a mode that no branch handles. No SQL
            // runs in either case.
            return 0;
        }
    }
    #endregion
}
