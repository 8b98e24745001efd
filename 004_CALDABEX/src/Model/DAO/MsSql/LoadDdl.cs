/*
 * Serves the list lookups behind IDao.SelectData. The caller passes a HybridDictionary, and its
 * "ftype" entry picks one branch from a long else-if chain of fixed SQL SELECT statements. Most of
 * those statements are narrowed by EID or CompanyID equal to EasyPay.Users.CompanyID. The
 * DataTable from DAL.MSDataTier.ExecuteDataTable is returned along with its error text. A few
 * branches also read a second key from the same dictionary (rPid, empid, tid1, tanpid or accyear)
 * and splice it into the WHERE clause; the string-valued ones pass through EscapeSql first.
 * Anything other than a HybridDictionary, or an ftype that matches no branch, yields null.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay;
using CALDABEX.Model.DAO;

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for LoadDdl
    /// </summary>
	public class LoadDdl : BaseDao, IDao
	{
        #region Global Variables
        /// <summary>
        /// Each LoadDdl instance owns one DAL.MSDataTier. Every branch of SelectData sends its
        /// query text through it and returns whatever ExecuteDataTable produces, with that call's
        /// error text in errMsg.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #endregion Global Variables

        #region Constructor
		/// <summary>
		/// Nothing to set up here, because dataTier is created by its field initializer before this
		/// body runs.
		/// </summary>
		public LoadDdl()
		{
		}
        #endregion 

        #region Methods
        /// <summary>
        /// Explicit IDao implementation, so it can be called only through an IDao reference, not
        /// through a LoadDdl variable. errMsg is assigned first so the null-returning paths still
        /// satisfy the out rule and report an empty string.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            // The is test is also false for null, so a null obj drops straight to the null return
            // at the end.
            if (obj is HybridDictionary)
            {
                HybridDictionary hdparam = (HybridDictionary)obj;
                // A missing ftype key reads as null from the HybridDictionary indexer. Each branch
                // compares with string ==, which is ordinal and case-sensitive, so ftype must
                // equal the ConstantClass value exactly. The first matching branch in the chain
                // wins.
                if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.DdlFilterCustomer)
                {
                    // The company id is joined into the text by concatenation; for example, a
                    // CompanyID of 12 ends the query with EID =12.
                    string query = @"SELECT dbo.AssessMast.PID, dbo.AssessMast.Asst_Name FROM dbo.AssessMast WHERE dbo.AssessMast.EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.DdlFilterProdOpen)
                {
                    // DISTINCT applies to the Component and sno pair, so one Component can appear
                    // more than once if it has several sno values.
                    string query = @"SELECT DISTINCT Component, sno FROM  TDSMaster where EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.DdlFilterChallan)
                {
                    // isnull turns a NULL IsActive into 0 before the comparison with 'true', so
                    // quarters with no IsActive value are left out. PID is renamed QTR for the
                    // caller.
                    string query = @"SELECT PID as QTR, QuarterName FROM QuarterMaster where isnull(IsActive,0)='true' and EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);              
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.DdlFilterSTE)
                {
                    // This filter matches the one in the DdlFilterRegular branch except that it
                    // keeps only the 'STE' quarter. Both list 24Q filings with Audit=0 and
                    // Statustype 'F' that have no formField10 value.
                    string query = @"select tanregistrationpid as ChallanPID from tracesmaster where FormType='24Q' and Audit=0 and qtr in ('STE') and Statustype='F' and formField10 is null and EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.DdlFilterRegular)
                {
                    // Same conditions as the STE branch above but with qtr not in ('STE'). A row
                    // whose qtr is NULL matches neither branch, because NOT IN against NULL is not
                    // true.
                    string query = @"select tanregistrationpid as ChallanPID from tracesmaster where FormType='24Q' and Audit=0 and qtr not in('STE') and Statustype='F' and formField10 is null and EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.RptAckNoWiseFilingDate)
                {
                    // Builds one display string per filing by joining sno, FormType, Qtr,
                    // TanRegistrationNo and the filing year with ' ::'. For example, sno 5, 24Q
                    // and Q1 give '5 ::24Q ::Q1 ::', then the registration number, ' ::' and the
                    // year. Under SQL Server's default null handling, any NULL piece, such as a
                    // missing DateofFiling, makes the whole name NULL.
                    string query = @"SELECT PID, cast(sno as nvarchar) +' ::'+ cast(FormType as nvarchar) +' ::'+ cast(Qtr as nvarchar) +' ::'+ TanRegistrationNo +' ::'+ cast(year(DateofFiling) as nvarchar) as name FROM TracesMaster WHERE Audit = 0 and EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.RptChallanStatus)
                {
                    // Active quarters sorted by QuarterName. IsActive is compared with 'true'
                    // directly, so NULL values drop out here too.
                    string query = @"SELECT  PID, QuarterName FROM QuarterMaster WHERE IsActive='true' ORDER BY QuarterName";
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.RptIncomeTaxPaid)
                {
                    // The first SELECT yields an 'All' row for every MonthMaster PID, and the
                    // second yields the company's month names. UNION removes only exact duplicate
                    // rows, so a PID can come back twice: once labelled 'All' and once with its
                    // MonthName.
                    string query = @"  Select PID, 'All' as MonthName from MonthMaster union Select PID, MonthName  from MonthMaster where EID=" + EasyPay.Users.CompanyID;   
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.RptIncomeTaxPaidSum)
                {
                    // name is STE and Paydate joined with +, and rows are sorted by Paydate, then
                    // STE.
                    string query = @"SELECT PID, STE+Paydate as name, PayDate FROM TracesMaster WHERE sno in (7,8,9) ORDER BY Paydate, STE";   
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.RptFormFill)
                {
                    // Lists only applications whose Status is Confirm, Submit or Complete, sorted
                    // by App_name.
                    string query = @"SELECT PId, App_name FROM CFBApplication WHERE Status IN ('Confirm', 'Submit', 'Complete') AND App_Type =24 ORDER BY App_name";
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.RptFormFillEmp)
                {
                    // The aliases are crossed: the column called name holds ProdFormFill.PID, and
                    // the column called PID holds chalnpid. The inner join drops form-fill rows
                    // with no matching CFBApplication.
                    string query = @"SELECT ProdFormFill.PID AS name, ProdFormFill.chalnpid AS PID FROM ProdFormFill INNER JOIN CFBApplication ON ProdFormFill.FormFillPid = CFBApplication.PId where ProdFormFill.EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.CompanyInfo)
                {
                    // Both columns carry the same TANMaster.PID, so the displayed text is the id
                    // itself.
                    string query = @"select dbo.TANMaster.PID As Pid, dbo.TANMaster.PID as name  FROM  dbo.TANMaster WHERE dbo.TANMaster.EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSTanDeductor)
                {
                    // name joins tanname and tanregistrationno with no separator, then adds the
                    // category in brackets; for example, 'ABC', 'X1' and 'Company' give 'ABCX1
                    // (Company)'. Under SQL Server defaults, a NULL in any piece gives a NULL
                    // name.
                    string query = @"select tanmaster.pid, tanmaster.tanname + tanmaster.tanregistrationno+' ('+tanmaster.tanCategory+')' as name, tanmaster.TanCategory from TANMaster where tanmaster.EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSEmployeeInfo)
                {
                    // Filters on companyid rather than EID, as do most of the branches below that
                    // read the income-tax and challan tables.
                    string query = @"select pid, vName as name from vIncomeTaxMaster where companyid=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSEmployeeTDSInfo)
                {
                    string query = @"select pid, vName as name from IncomeTaxSumMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm16)
                {
                    string query = @"select pid, vName as name from IncomeTaxQuarterlyMaster";
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm24Q)
                {
                    // challanname is renamed name so the result has the same pid/name shape as the
                    // other lists.
                    string query = @"select pid, challanname as name From ChallanMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm24QSummary)
                {
                    // distinct(quarter) is a plain SELECT DISTINCT on one column, so each quarter
                    // value appears once.
                    string query = @"select distinct(quarter) from IncomeTaxMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm24QData)
                {
                    // select * returns every column, so the table's shape follows the
                    // IncomeTaxMaster schema rather than an id/name pair.
                    string query = @"select * from IncomeTaxMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm24QMatchData)
                {
                    string query = @"Select * from IncomeTaxDetailsMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm24QMatchCalData)
                {
                    string query = @"Select * from IncomeSummaryMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Queries)
                {
                    // Rows whose quarter is 'Top' are left out. A NULL quarter is left out as
                    // well, since NOT IN with NULL is not true.
                    string query = @"SELECT* From UserQueries WHere quarter not in ('Top') AND CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.QueriesDetails)
                {
                    // Same text as the TDSForm24QMatchCalData query, so both ftype values return
                    // the same IncomeSummaryMaster rows.
                    string query = @"Select * from IncomeSummaryMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.UploadSummaryDocument)
                {
                    // Same quarter filter as the challan branch, with the columns renamed
                    // QuarterPID and QuarterName.
                    string query = @"select   pid as QuarterPID, QuarterName as QuarterName from QuarterMaster where isnull(IsActive,0)='true' and EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.UploadTANDeductorRegd)
                {
                    // Also reads rPid from the dictionary and matches it against TanMaster.PID.
                    // Only rows with that PID come back, and only if TanStatus is '1' and the
                    // category matches. The display text is the registration number, then TanName
                    // in brackets, then a trailing space.
                    string query = @"select pid, tanRegistrationNo + ' ('+TanName+') ' as name from TanMaster where (TanStatus='1') and (TanCategory='Individual Alex') and PID=" + Conversion.C.Int(hdparam["rPid"]) + " and EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.UploadEmployeeMaster)
                {
                    // Same query as the UploadTANDeductorRegd branch, except the PID comes from
                    // the empid key instead of rPid.
                    string query = @"select pid, tanRegistrationNo + ' ('+TanName+') ' as name from TanMaster where (TanStatus='1') and (TanCategory='Individual Alex') and PID=" + Conversion.C.Int(hdparam["empid"]) + " and  EID =" + EasyPay.Users.CompanyID;  
                    return dataTier.ExecuteDataTable(query, out errMsg);      
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.UploadEmployeeSalary)
                {
                    // Lists assessors with status '1' in the given category for the company, as
                    // pid/name pairs.
                    string query = @"select pid,  TAXSectionAssessorName  as name  from  TAXSectionAssessor  where (TAXSectionAssessorStatus='1') and (TAXSectionAssessorCategory='Company Alex') and EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.UploadQuarterWiseData)
                {
                    // Sorted as text by QuarterName.
                    string query = @"select   pid,  QuarterName from QuarterMaster order by QuarterName";
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.UploadMonthWiseData)
                {
                    string query = @"select   pid,  MonthName from MonthMaster where EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.UploadChallanData)
                {
                    string query = @"select pid as pid, AssessMast.Asst_Name as name from AssessMast where (Asst_Status='1') and (Asst_Category='Company Alex') order by name";
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.UploaChallan278Data)
                {
                    // Same columns and filters as the UploadChallanData branch, but narrowed by
                    // EID instead of sorted by name.
                    string query = @"select pid as pid, AssessMast.Asst_Name as name from AssessMast where (Asst_Status='1') and (Asst_Category='Company Alex') and EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.ClientLedger)
                {
                    // DISTINCT(Pid) applies DISTINCT to the whole selected row, not to Pid alone.
                    // The inner join keeps only ClientBook rows with a matching AccountMaster.PID.
                    string query = @"SELECT distinct(Pid), accountpid, ClientName, bookname, bookpid, clientBranch, clientGroup FROM ClientBook INNER JOIN AccountMaster ON ClientBook.AccountPId=AccountMaster.PID WHERE ClientBook.EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.ClientLedgerFilter)
                {
                    // The ClientLedger query with one more condition: clientBranch must equal the
                    // tid1 value.
                    string query = @"SELECT distinct(Pid), AccountPId, ClientName, bookname, bookpid, clientBranch, clientGroup FROM ClientBook INNER JOIN AccountMaster ON ClientBook.AccountPId=AccountMaster.PID  WHERE clientBranch=" + Conversion.C.Int(hdparam["tid1"]) + " and ClientBook.EID =" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.EmployeeMaster)
                {
                    // name joins EmployeePid and EmployeeName with '::'; for example, 'E01' and
                    // 'Name' give 'E01::Name'. The left join brings in no TANMaster columns, so
                    // every company employee row is kept whether or not its TanRegistrationPid
                    // matches.
                    string query = @"select EmployeeMaster.PID, EmployeeMaster.EmployeePid + '::' + EmployeeMaster.EmployeeName as name from EmployeeMaster left outer join TANMaster on EmployeeMaster.TanRegistrationPid=TANMaster.PID where EmployeeMaster.EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.SalaryDetails)
                {
                    // Narrows the employee list to the TanRegistrationPid taken from tid1 and adds
                    // EmployeePan.
                    string query = @"select EmployeeMaster.PID, EmployeeMaster.EmployeePid + '::' + EmployeeMaster.EmployeeName as name, EmployeeMaster.EmployeePan from EmployeeMaster left outer join TANMaster on EmployeeMaster.TanRegistrationPid=TANMaster.PID where EmployeeMaster.TanRegistrationPid=" + Conversion.C.Int(hdparam["tid1"]) + " and EmployeeMaster.EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.IncomeDetailsFilter)
                {
                    // The first SELECT adds a row with PID '0' and 'ALL' in both text columns.
                    // UNION merges it with the company's employees and removes duplicates. With no
                    // ORDER BY, the position of that row is not fixed.
                    string query = @"select '0' as PID, 'ALL' as EmployeePid, 'ALL' as EmployeeName union select EmployeeMaster.PID, EmployeeMaster.EmployeePid, EmployeeMaster.EmployeeName from EmployeeMaster left outer join TANMaster on EmployeeMaster.TanRegistrationPid=TANMaster.PID where EmployeeMaster.EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_AssAmt)
                {
                    // EisResignant=0 excludes rows where the flag is 1 and rows where it is NULL.
                    string query = @"select EmployeeMaster.PID, EmployeeMaster.EmployeePid, EmployeeMaster.EmployeeName,  EmployeeMaster.EmployeePan from EmployeeMaster left outer join TANMaster on EmployeeMaster.TanRegistrationPid=TANMaster.PID where EmployeeMaster.EisResignant=0 and EmployeeMaster.EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_IncExpEmp)
                {
                    // Same columns and filter as the Salary_AssAmt branch.
                    string query = @"select EmployeeMaster.PID, EmployeeMaster.EmployeePid, EmployeeMaster.EmployeeName, EmployeeMaster.EmployeePan from EmployeeMaster left outer join TANMaster on EmployeeMaster.TanRegistrationPid=TANMaster.PID where (EmployeeMaster.EIsResignant=0) and EmployeeMaster.EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_ExempAll)
                {
                    // The same employee query again, here for Salary_ExempAll.
                    string query = @"select EmployeeMaster.PID, EmployeeMaster.EmployeePid, EmployeeMaster.EmployeeName, EmployeeMaster.EmployeePan from EmployeeMaster left outer join TANMaster on EmployeeMaster.TanRegistrationPid=TANMaster.PID where (EmployeeMaster.EIsResignant=0) and  EmployeeMaster.EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_ExempAllEmpData)
                {
                    // Reads ExempAllowDeclr, a different table name from the ExmpAllowDeclr used
                    // by the branches that follow.
                    string query = @"select pid,  EmployeeMasterpid, TanRegistrationPid,  accountingYear,   EmployeePid,  EmployeeName,  EmployeePan,  EmployeePayeeName,  EmployeePayeePan,  AddressLine1, AddressLine2, AddressLine3, AddressLine4,  AddressCity, AddressPINCode, AddressState from ExempAllowDeclr where EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_ExmpAllEmpData)
                {
                    // Returns the allowance and retirement-benefit columns of ExmpAllowDeclr for
                    // the company, keyed by pid.
                    string query = @"select   pid, LeaveTravel, HRARentForPeriod, HRARentPricePaidForPeroid, HRALandLordPAN, HRAAirPressure,  HRACo,  HRAArrears,  HRAProvidedServedRented15, HRALowAsPerRules13A,  HRARentDeduction, HRARentLaw, Gratuity,  Commutation, GPE,   GES, GPF, YearEndingGPFBalance, GPFRecoveriesAdjustedInCurrentAdvance, GPFPartFinalWithdrawal, GovtProvidentFund, NPS, AnyOtherProvidentFund,  LESurrendered,  LEStatePromotingSubmission,  LEHillAreaOriginalHeadQuarters,  LEStateThenServingTravel,   LECOTravel,   LEHillAreaTravelAllow,   LEMedicalAttendance,   LECommutationSurrender,   LEGratuityPayment, SuperAnnuationFund, HETGoesGood,  HETWaterSupply,  GIP,  GIPP, GIPPR,  GIPS, GISS, PSPA, DeathCumRetirmentGratuity, FamilyPension, AllGovtRetirementBenefits from  ExmpAllowDeclr where EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_Accommodation)
                {
                    // Sorted by EmployeeName, which SQL Server allows even though that column is
                    // not in the select list.
                    string query = @"select pid,  EType, CityPop,  BasicSalary,  RentPaid,  thirtyFifteenPostDate,  thirtyFifteenPreDate,  fourtyFivePreDate,  FourtyFivePostDate,  Eligibile,  Actual,  Excess,   ForCalculationBA  from ExmpAllowDeclr order by EmployeeName";
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_PerquisitesPart1)
                {
                    // Returns the first-proviso columns plus SecondProvisoLumpSum; the rest of the
                    // second proviso comes from the Salary_PerquisitesPart2 branch.
                    string query = @"select pid,    FirstProvisoLumpSum, FirstProvisoETYpe,  FirstProvisoCityPop,  FirstProvisoRentPaid,  FirstProvisoThirtyFifteenPostDate,  FirstProvisoThirtyFifteenPreDate,  FirstProvisoFourtyFivePreDate,  FirstProvisoFourtyFivePostDate,      FirstProvisoEligible, FirstProvisoActual,  FirstProvisoExcess,  SecondProvisoLumpSum from  ExmpAllowDeclr order by EmployeeName";
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_PerquisitesPart2)
                {
                    // Completes the second-proviso columns started in Salary_PerquisitesPart1,
                    // filtered by EID instead of sorted.
                    string query = @"select pid,    SecondProvisoEType, SecondProvisoCityPop, SecondProvisoRentPaid, SecondProvisoThirtyFifteenPostDate, SecondProvisoThirtyFifteenPreDate, SecondProvisoFourtyFivePreDate,  SecondProvisoFourtyFivePostDate,  SecondProvisoEligible, SecondProvisoActual,  SecondProvisoExcess from  ExmpAllowDeclr where EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_OtherPerquisites)
                {
                    // Returns the OtherPerquisites columns together with ThirdProvisoLumpSum.
                    string query = @"select     pid,   OtherPerquisitesRentFree, OtherPerquisitesElectricity, OtherPerquisitesGas, OtherPerquisitesWater,  OtherPerquisitesPolicesToEmp,  OtherPerquisitesFurnishing,  OtherPerquisitesHolidayVuC,  OtherPerquisitesTransportFCA,  OtherPerquisitesInterestBenefit,  OtherPerquisitesOfferingBenefit, OtherPerquisitesOfferingArising,  OtherPerquisitesEducationalInstitution,  OtherPerquisitesOthers,    ThirdProvisoLumpSum from ExmpAllowDeclr order by EmployeeName";
                    return dataTier.ExecuteDataTable(query, out errMsg); 
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_PerquisitesFinal)
                {
                    // tanpid goes inside a quoted literal after EscapeSql doubles any single
                    // quote; for example, a'b becomes 'a''b'.
                    string query = @"select pid,  FourthProvisoUrbanRent,  FourthProvisoNonUrbanRent, FourthProvisoEligible, FourthProvisoActual from ExmpAllowDeclr where TanRegistrationPid='" + EscapeSql(Conversion.C.Str(hdparam["tanpid"])) + "' and EID=" + EasyPay.Users.CompanyID + " ";
                    return dataTier.ExecuteDataTable(query, out errMsg); 
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_Profit)
                {
                    // accyear is quoted and escaped the same way. The IN subquery also keeps only
                    // rows whose TanRegistrationPid is a TANMaster PID of the same company.
                    string query = @"select pid,   ApprovedPension, ApprovedPensionCommuted, ApprovedPensionUncomuted,ApprovedGratuity,ApprovedGratuityPartWithdra,ApprovedProvidentFund,ApprovedPartFinalWithdra,SelfCommutationFPU,SelfCommutationAmount,SelfCommutationTaxType, FirstProvisoLumpSum, FirstProvisoCityPop, FirstProvisoRentPaid, FirstProvisoThirtyFifteenPostDate, FirstProvisoThirtyFifteenPreDate, FirstProvisoFourtyFivePreDate, FirstProvisoFourtyFivePostDate, FirstProvisoEligible, FirstProvisoActual, SecondProvisoLumpSum, SecondProvisoCityPop, SecondProvisoRentPaid, SecondProvisoThirtyFifteenPostDate, SecondProvisoThirtyFifteenPreDate, SecondProvisoFourtyFivePreDate, SecondProvisoFourtyFivePostDate, SecondProvisoEligible, SecondProvisoActual, ThirdProvisoLumpSum, FourthProvisoNonUrbanRent, FourthProvisoEligible, FourthProvisoActual from  ExmpAllowDeclr where  AccountingYear='" + EscapeSql(Conversion.C.Str(hdparam["accyear"])) + "' and EID=" + EasyPay.Users.CompanyID + " and TanRegistrationPid in (select PID from TANMaster where EID=" + EasyPay.Users.CompanyID + ")";
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_Perquisites)
                {
                    // Returns in one table the column sets of the Part1, Part2, OtherPerquisites
                    // and PerquisitesFinal branches, for the company.
                    string query = @" select pid,    FirstProvisoLumpSum, FirstProvisoETYpe,  FirstProvisoCityPop,  FirstProvisoRentPaid,  FirstProvisoThirtyFifteenPostDate,  FirstProvisoThirtyFifteenPreDate,  FirstProvisoFourtyFivePreDate,  FirstProvisoFourtyFivePostDate,       FirstProvisoEligible, FirstProvisoActual,  FirstProvisoExcess,  SecondProvisoLumpSum,    SecondProvisoEType, SecondProvisoCityPop, SecondProvisoRentPaid, SecondProvisoThirtyFifteenPostDate, SecondProvisoThirtyFifteenPreDate, SecondProvisoFourtyFivePreDate,  SecondProvisoFourtyFivePostDate, SecondProvisoEligible, SecondProvisoActual,  SecondProvisoExcess,     OtherPerquisitesRentFree, OtherPerquisitesElectricity, OtherPerquisitesGas, OtherPerquisitesWater,  OtherPerquisitesPolicesToEmp,  OtherPerquisitesFurnishing,  OtherPerquisitesHolidayVuC,  OtherPerquisitesTransportFCA,  OtherPerquisitesInterestBenefit,  OtherPerquisitesOfferingBenefit, OtherPerquisitesOfferingArising,  OtherPerquisitesEducationalInstitution,  OtherPerquisitesOthers,    ThirdProvisoLumpSum,     FourthProvisoUrbanRent,  FourthProvisoNonUrbanRent, FourthProvisoEligible, FourthProvisoActual from ExmpAllowDeclr where EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);  
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_EmployeeList)
                {
                    // A plain name list; unlike the EmployeeMaster branch, it shows only
                    // EmployeeName as name.
                    string query = @"select pid, EmployeeName as name from EmployeeMaster where EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_TanList)
                {
                    string query = @"select pid, TanName as name from TANMaster where EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_QuarterList)
                {
                    // Unlike UploadQuarterWiseData, this list is filtered by EID before being
                    // sorted by QuarterName.
                    string query = @"select pid, QuarterName from QuarterMaster where EID=" + EasyPay.Users.CompanyID + " order by QuarterName";
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_MonthList)
                {
                    string query = @"select pid, MonthName from MonthMaster where EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_ChallanList)
                {
                    string query = @"select pid, challanname as name From ChallanMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_IncomeTax)
                {
                    // These three repeat the select * queries of the TDSForm24QData,
                    // TDSForm24QMatchCalData and TDSForm24QMatchData branches under Salary_* ftype
                    // values.
                    string query = @"select * from IncomeTaxMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_IncomeSummary)
                {
                    string query = @"select * from IncomeSummaryMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_IncomeDetails)
                {
                    string query = @"select * from IncomeTaxDetailsMaster where CompanyID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_Declaration)
                {
                    string query = @"select pid, EmployeeName from ExmpAllowDeclr where EID=" + EasyPay.Users.CompanyID + " order by EmployeeName";
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.Salary_ExempDeclaration)
                {
                    // Same list as Salary_Declaration, but read from ExempAllowDeclr.
                    string query = @"select pid, EmployeeName from ExempAllowDeclr where EID=" + EasyPay.Users.CompanyID + " order by EmployeeName";
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
            }
            // Reached when obj is not a HybridDictionary or when ftype matches no branch. errMsg
            // stays empty in that case, so callers have to check for null rather than for an error
            // message.
            return null; 
        }

        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the text stays inside a T-SQL '...' literal; for
            // example, a'b becomes a''b. null comes back as null, and C# concatenation then
            // inserts nothing between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion 
    }
}
