/*
 * Builds the report dataset for tax deduction certificates from a comma-separated list of IDs.
 * Transaction and salary rows are loaded through an IDao made by ObjectFactory, and each ID gets a
 * header row plus payment, tax breakdown, monthly and deductee rows in the DSReports dataset
 * returned by Process. Sorted DataViews with FindRows cut each shared table down to one ID's rows;
 * the same ID is matched against tdscode in transactions and employeecode in salary and deduction
 * tables. Progress goes to ProgressInfo under a name from DefaultCertificateStatus, and company
 * details are filled into the same dataset after the loop. Small helpers clear a session entry and
 * read or write per-session amounts under fixed keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EasyPay;
using EasyPay.Utils;
using EasyPay.Model.DAO;
using System.Data.Common;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using TDS1617.Mst;
using System.Data.Sql;
using System.Data.SqlTypes;
using Telerik.Web.UI;
using CrystalDecisions.Shared;
using System.Diagnostics;
using TDS1617.Utils;
using CrystalDecisions.CrystalReports.Engine;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Xml.Serialization;
using System.Xml.Schema;



namespace TDS1617.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Reads its inputs from hsh and returns the DSReports dataset filled in place. hsh itself
        /// is changed: header_ddwndatatype may be set to "Select Data Type" and later set back. The
        /// error text each data call writes to strErr is not read here.
        /// </summary>
        public static object CertificateProcess(System.Collections.Specialized.HybridDictionary hsh)
        {
            string strErr = String.Empty;
            // String.Split keeps empty and space-padded entries, so "12,,15" yields three IDs with
            // an empty middle one and "12, 15" yields " 15".
            string Controlno = Conversion.C.Str(hsh["TransactionIDs"]);
            string[] TransactionIDs = Controlno.Split(',');

            // The same list is saved so it can be written back into hsh after Process has run,
            // which means the queries below and the final CompanyInfo fill see the original
            // comma-separated string.
            string oldControlNo = Conversion.C.Str(hsh["TransactionIDs"]);
            // Process receives hsh and its result must be a DSReports, or the cast throws
            // InvalidCastException. The TDS, TDSDOCS, TDSASPAYMENT, TDSTAXBRK, DEDBRK and DEDCTBRK
            // tables are all taken from it, and rows are appended to them below.
            TDS1617.Dataset.DSReports dsReports = (TDS1617.Dataset.DSReports)Process(hsh);
            DataTable dtTransaction = null;
            DataView dvTransactions = null;
            DataTable dtTDS = dsReports.Tables["TDS"];
            DataRow drTDS = null;
            DataTable dtTDSDOCS = dsReports.Tables["TDSDOCS"];
            DataRow drTDSDOCS = null;
            DataTable dtTDSASPAYMENT = dsReports.Tables["TDSASPAYMENT"];
            DataRow drTDSASPAYMENT = null;
            double dblMaxAmountCertificate = 0;
            DataTable dtTDSTAXBRK = dsReports.Tables["TDSTAXBRK"];
            DataTable dtDEDBRK = dsReports.Tables["DEDBRK"];
            DataRow drTDSTAXBRK = null;
            double dblMaxAmountTransaction = 0;

            DataTable dtDEDCTBRK = dsReports.Tables["DEDCTBRK"];
            DataRow drDEDCTBRK = null;

            // The DAO is named by a type string passed to ObjectFactory and is used only through
            // IDao: SelectData, SelectObject and FillDataSet.
            IDao objIDao = (IDao)ObjectFactory.CreateObject("TDS1617.Model.DAO.TdsDao,20162017");

            hsh["TransactionIDs"] = oldControlNo;
            DataTable dtSalaryNew = null;

            // DataType keeps the caller's data type before the branches below may overwrite
            // hsh["header_ddwndatatype"]. It is restored after them and also decides whether
            // deductee rows are written.
            string DataType = Conversion.C.Str(hsh["header_ddwndatatype"]);
            // A separate "SalaryByControlNo" query loads salary deduction rows for all IDs at
            // once. dtSalary is later filtered per employee for the dated deduction sums.
            HybridDictionary salaryHash = new HybridDictionary();
            salaryHash["header_ddwndatatype"] = "SalaryByControlNo";
            salaryHash["yearcode"] = hsh["yearcode"];
            salaryHash["TransactionIDs"] = hsh["TransactionIDs"];
            salaryHash["isassessmentyear"] = hsh["isassessmentyear"];
            salaryHash["month"] = hsh["month"];
            DataTable dtSalary = objIDao.SelectData(salaryHash, out strErr);

            // Chooses where transaction rows come from. For a named data type other than "net",
            // transactions come from the dataset's Transaction table and SelectData(hsh) supplies
            // the salary rows. The same happens in the join-date and April cases; otherwise
            // SelectData(hsh) supplies transactions and that table also serves as the salary
            // source.
            if ((Conversion.C.Str(hsh["header_ddwndatatype"]) != "Select Data Type" && Conversion.C.Str(hsh["header_ddwndatatype"]) != "net"))
            {
                dtTransaction = dsReports.Tables["Transaction"];
                dtSalaryNew = objIDao.SelectData(hsh, out strErr);
                // The data type is reset only after the query has used it; it is overwritten again
                // from DataType once the branches end.
                hsh["header_ddwndatatype"] = "Select Data Type";
            }
            else
            {
                // A nonzero isjoindate or isapr takes the same path as a named data type, even
                // when the type is "net".
                if (Conversion.C.Int(hsh["isjoindate"]) != 0)
                {
                    dtTransaction = dsReports.Tables["Transaction"];
                    dtSalaryNew = objIDao.SelectData(hsh, out strErr);
                    hsh["header_ddwndatatype"] = "Select Data Type";
                }
                else if (Conversion.C.Int(hsh["isapr"]) != 0)
                {
                    dtTransaction = dsReports.Tables["Transaction"];
                    dtSalaryNew = objIDao.SelectData(hsh, out strErr);
                    hsh["header_ddwndatatype"] = "Select Data Type";
                }
                else
                {
                    // Here dtTransaction and dtSalaryNew are one object and share a single
                    // DefaultView. The employeecode sort set for the salary view therefore
                    // replaces the tdscode sort, and FindRows on either view then searches
                    // employeecode.
                    dtTransaction = objIDao.SelectData(hsh, out strErr);
                    dtSalaryNew = dtTransaction;
                }
            }
            // FindRows searches by the view's Sort key, so the tdscode sort is what lets each ID
            // be looked up below. The RowFilter is cleared first so a filter left on the shared
            // DefaultView hides no rows.
            dvTransactions = dtTransaction.DefaultView;
            dvTransactions.RowFilter = string.Empty;
            dvTransactions.Sort = "tdscode";

          
            DataView dvSalaryNew = null;
            // When no salary table was obtained, dvSalaryNew stays null and the month and relief
            // section below is skipped for every ID.
            if (dtSalaryNew != null)
            {
                dvSalaryNew = dtSalaryNew.DefaultView;
                dvSalaryNew.Sort = "employeecode";
            }

            DataView dvYear = null;
            if (dtDEDBRK != null)
            {
                // Sorted by employeecode so each ID's deduction-period rows can be found with
                // FindRows.
                dvYear = dtDEDBRK.DefaultView;
                dvYear.Sort = "employeecode";
            }        

            // Restores the caller's data type so DefaultCertificateStatus and the later "net"
            // check see it. An empty original is not written back, which leaves whatever the
            // branches set.
            if(DataType != string.Empty)
             {
                 hsh["header_ddwndatatype"] = DataType;
             }

            // The returned name is the key under which ProgressInfo keeps the status. The same
            // entityStatus object is updated in place and published again on each pass.
            string entityName = DefaultCertificateStatus(Conversion.C.Str(hsh["header_ddwndatatype"]));

            EntityProgStatus entityStatus = new EntityProgStatus();
            entityStatus.Count = 1;
            entityStatus.CurrentPosition = 0;
            entityStatus.Description = "Loading Please Wait...";
            entityStatus.Name = string.Empty;
            entityStatus.Status = 0;
            ProgressInfo.SetEntityStatus(entityName, entityStatus);
            // One pass per entry of TransactionIDs. A duplicate ID is processed again and produces
            // duplicate rows in every output table.
            for (int t = 0; t < TransactionIDs.Length; t++)
            {
                // Count is the number of IDs plus two, so with 5 IDs Count is 7 and the positions
                // shown inside the loop run from 0 to 4.
                entityStatus.Count = TransactionIDs.Length + 2;
                entityStatus.CurrentPosition = t;
                entityStatus.Description = "Loading Please Wait...";
                if (entityStatus.CurrentPosition == entityStatus.Count)
                {
                    entityStatus.CurrentPosition = entityStatus.Count - 1;
                }
                ProgressInfo.SetEntityStatus(entityName, entityStatus);
                // Clone copies only the schema, so dtTemp starts empty and receives copies of the
                // rows whose sort key equals this ID. The Compute calls on dtTemp then total only
                // this ID. FindRows returns an empty array when nothing matches, leaving dtTemp
                // empty.
                DataTable dtTemp = dtTransaction.Clone();
                DataRowView[] tempRow = dvTransactions.FindRows(Conversion.C.Int(TransactionIDs[t]));
                foreach (DataRowView tempRows in tempRow)
                {
                    dtTemp.ImportRow(tempRows.Row);
                }
                // dvTemp is reused for every filter below, and each block clears its RowFilter
                // before setting the next one.
                DataView dvTemp = dtTemp.DefaultView;

                // salary brk
                DataTable dtEmpSalary = new DataTable();
                // A DataView with no table has Count 0, so the later code sees no salary row when
                // dtSalaryNew is null.
                DataView dvEmpSalary = new DataView();
                if (dtSalaryNew != null)
                {
                    dtEmpSalary = dtSalaryNew.Clone();

                    // Same pattern for salary rows keyed by employeecode. Only the first matched
                    // row is read later, for join and resign data.
                    DataRowView[] tempRow1 = dvSalaryNew.FindRows(Conversion.C.Int(TransactionIDs[t]));
                    foreach (DataRowView tempRows1 in tempRow1)
                    {
                        dtEmpSalary.ImportRow(tempRows1.Row);
                    }
                    dvEmpSalary = dtEmpSalary.DefaultView;
                }
                // salary brk

                //header
                drTDS = dtTDS.NewRow();
                drTDS["AssessmentYear"] = Conversion.C.Str(hsh["yearcode"]);
                drTDS["Month"] = Conversion.C.Str(hsh["month"]);
                drTDS["tdscode"] = Conversion.C.Int(TransactionIDs[t]);
                // An empty filter string makes Compute aggregate every row of dtTemp. The header's
                // payablesalary is the payablesalary sum minus the TotalPayable sum, and totaltax
                // adds fyamt and TotalPayable back. With sums of 1000, 300 and 200 for
                // payablesalary, TotalPayable and fyamt, the header gets payablesalary 700,
                // totalpayable 300, fyamt 200 and totaltax 1200.
                double dblPayableSalary = Conversion.C.Dbl(dtTemp.Compute("sum(payablesalary)", Convert.ToString("")));
                drTDS["payablesalary"] = dblPayableSalary;
                double dblFyAmt = Conversion.C.Dbl(dtTemp.Compute("sum(fyamt)", Convert.ToString("")));
                drTDS["fyamt"] = dblFyAmt;
                double dblTotalPayable = Conversion.C.Dbl(dtTemp.Compute("sum(TotalPayable)", Convert.ToString("")));
                drTDS["totalpayable"] = dblTotalPayable;
                dblPayableSalary = dblPayableSalary - dblTotalPayable;
                drTDS["payablesalary"] = dblPayableSalary;
                double dblTotalTax = dblPayableSalary + dblFyAmt + dblTotalPayable;
                drTDS["totaltax"] = dblTotalTax;
                dvTemp.RowFilter = string.Empty;
                dblMaxAmountCertificate = 0;
                // One TDSASPAYMENT row is added per transaction row of this ID, and
                // dblMaxAmountCertificate, reset just above, adds up amounttaken. tdscode here is
                // the raw string entry, not the parsed integer used in the header.
                for (int i = 0; i < dvTemp.Count; i++)
                {
                    drTDSASPAYMENT = dtTDSASPAYMENT.NewRow();
                    drTDSASPAYMENT["EmployeeCode"] = dvTemp[i]["EmployeeCode"];
                    drTDSASPAYMENT["amounttaken"] = dvTemp[i]["amounttaken"];
                    drTDSASPAYMENT["tdscode"] = TransactionIDs[t];
                    dblMaxAmountCertificate = dblMaxAmountCertificate + Conversion.C.Dbl(dvTemp[i]["amounttaken"]);
                    dtTDSASPAYMENT.Rows.Add(drTDSASPAYMENT);
                }
                dvTemp.RowFilter = string.Empty;
                drTDS["MaxAmountToBeTaken"] = dblMaxAmountCertificate;
                // Continuing the example, amounttaken totalling 150 gives MaxTxblAmt 1050. With
                // AlreadyTaken and AmountTaken fixed at 0, TotalTaxAfter equals the fyamt sum
                // (200), and PayableTaxDue is CheckNegative of 1050 - 200 = 850.
                double dblMaxTxblAmt = dblTotalTax - dblMaxAmountCertificate;
                drTDS["MaxTxblAmt"] = dblMaxTxblAmt;
                double dblAlreadyTaken = 0;
                drTDS["AlreadyTaken"] = dblAlreadyTaken;
                double dblAmountTaken = 0;
                drTDS["AmountTaken"] = dblAmountTaken;
                double dblTxblAmt = Conversion.C.Dbl(dtTemp.Compute("sum(fyamt)", Convert.ToString("")));
                drTDS["TxblAmt"] = dblTxblAmt;
                double dblTotalTaxAfter = dblAlreadyTaken + dblAmountTaken + dblTxblAmt;
                drTDS["TotalTaxAfter"] = dblTotalTaxAfter;
                double dblPayableTaxDue = TDS1617.Mst.CommonFunctions.CheckNegative(dblMaxTxblAmt - dblTotalTaxAfter);
                drTDS["PayableTaxDue"] = dblPayableTaxDue;
                double dblLoanTax = Conversion.C.Dbl(dtTemp.Compute("sum(LoanTax)", Convert.ToString("")));
                drTDS["LoanTax"] = dblLoanTax;
                double dblLoanInterestTax = Conversion.C.Dbl(dtTemp.Compute("sum(LoanInterestTax)", Convert.ToString("")));
                drTDS["LoanInterestTax"] = dblLoanInterestTax;
                double dblOtherRebate = Conversion.C.Dbl(dtTemp.Compute("sum(OtherRebateTax)", Convert.ToString("")));
                drTDS["OtherRebateTax"] = dblOtherRebate;
                // TotalRebate adds the three rebate sums, and TotalTaxBefore passes PayableTaxDue
                // plus that total through CheckNegative.
                double dblTotalRebate = dblLoanTax + dblLoanInterestTax + dblOtherRebate;
                drTDS["TotalRebate"] = dblTotalRebate;
                double dblTotalTaxBefore = TDS1617.Mst.CommonFunctions.CheckNegative(dblPayableTaxDue + dblTotalRebate);
                drTDS["TotalTaxBefore"] = dblTotalTaxBefore;
                // Only rows with a positive taxamt become TDSTAXBRK rows, and each copies taxamt
                // into amount, taxableamt and paidamt. The filter is cleared afterwards because
                // dvTemp is filtered again in the "net" section; DataTable.Compute ignores view
                // filters either way.
                dvTemp.RowFilter = "taxamt > 0";
                dblMaxAmountTransaction = 0;
                for (int j = 0; j < dvTemp.Count; j++)
                {
                    drTDSTAXBRK = dtTDSTAXBRK.NewRow();
                    drTDSTAXBRK["EmployeeCode"] = dvTemp[j]["EmployeeCode"];
                    drTDSTAXBRK["amount"] = dvTemp[j]["taxamt"];
                    drTDSTAXBRK["taxableamt"] = dvTemp[j]["taxamt"];
                    drTDSTAXBRK["paidamt"] = dvTemp[j]["taxamt"];
                    drTDSTAXBRK["tdscode"] = TransactionIDs[t];
                    dblMaxAmountTransaction = dblMaxAmountTransaction + Conversion.C.Dbl(dvTemp[j]["taxamt"]);
                    dtTDSTAXBRK.Rows.Add(drTDSTAXBRK);
                }
                dvTemp.RowFilter = string.Empty;
                // dblMaxAmountTransaction is reassigned here, so the header's BankAccount field
                // holds the BankAccount sum and not the taxamt total added up in the loop above.
                dblMaxAmountTransaction = Conversion.C.Dbl(dtTemp.Compute("sum(BankAccount)", Convert.ToString("")));
                drTDS["BankAccount"] = dblMaxAmountTransaction;
                double dblBankAccountFiscalyear = Conversion.C.Dbl(dtTemp.Compute("sum(FYBankAccount)", Convert.ToString("")));
                drTDS["FYBankAccount"] = dblBankAccountFiscalyear;
                double dblPFAccountAssessmentyear = Conversion.C.Dbl(dtTemp.Compute("sum(PF)", Convert.ToString("")));
                drTDS["PF"] = dblPFAccountAssessmentyear;
                double dblPFAccountFiscalyear = Conversion.C.Dbl(dtTemp.Compute("sum(FYPF)", Convert.ToString("")));
                drTDS["FYPF"] = dblPFAccountFiscalyear;
                double dblLifeFiscalyear = Conversion.C.Dbl(dtTemp.Compute("sum(LIFE)", Convert.ToString("")));
                drTDS["LIFE"] = dblLifeFiscalyear;
                double dblInsuranceNonLifeFiscalyear = Conversion.C.Dbl(dtTemp.Compute("sum(INS)", Convert.ToString("")));
                drTDS["INS"] = dblInsuranceNonLifeFiscalyear;
                double dblUnionFeeAssessmentyear = Conversion.C.Dbl(dtTemp.Compute("sum(Union)", Convert.ToString("")));
                drTDS["Union"] = dblUnionFeeAssessmentyear;
                // TaxExempted is CheckNegative of the INS sum minus the Union sum. FiscalTax is
                // FYUnion plus SavingCertificate, and BankBroker is always 0.
                double dblTaxExempted = TDS1617.Mst.CommonFunctions.CheckNegative(dblInsuranceNonLifeFiscalyear - dblUnionFeeAssessmentyear);
                drTDS["TaxExempted"] = dblTaxExempted;
                double dblUnionFeeFiscalyear = Conversion.C.Dbl(dtTemp.Compute("sum(FYUnion)", Convert.ToString("")));
                drTDS["FYUnion"] = dblUnionFeeFiscalyear;
                double dblSavingCertificate = Conversion.C.Dbl(dtTemp.Compute("sum(SavingCertificate)", Convert.ToString("")));
                drTDS["SavingCertificate"] = dblSavingCertificate;
                drTDS["BankBroker"] = 0;
                double dblFiscalTax = dblUnionFeeFiscalyear + dblSavingCertificate;
                drTDS["FiscalTax"] = dblFiscalTax;
                double dblMaximumRelief = Conversion.C.Dbl(dtTemp.Compute("sum(MaxRelief)", Convert.ToString("")));
                drTDS["MaxRelief"] = dblMaximumRelief;
                // PayableTax is the raw payablesalary sum, unlike the header's payablesalary,
                // which had TotalPayable subtracted. The relief calculation below uses this raw
                // value.
                double dblPayableTax = Conversion.C.Dbl(dtTemp.Compute("sum(payablesalary)", Convert.ToString("")));
                drTDS["PayableTax"] = dblPayableTax;
                // FiscalStartDate begins as the fiscal year start and is moved further down to the
                // join date when that is later.
                drTDS["FiscalStartDate"] = DateInfo.GetYearStart("FY Start Date");
                DataTable dtEmpDEDBRK = new DataTable();
                dtEmpDEDBRK = dtDEDBRK.Clone();
                // This employee's DEDBRK rows are copied into dtEmpDEDBRK; the employeecode filter
                // on each max() repeats that selection.
                DataRowView[] tempYearRow = dvYear.FindRows(Conversion.C.Int(TransactionIDs[t]));
                foreach (DataRowView tempYearRows in tempYearRow)
                {
                    dtEmpDEDBRK.ImportRow(tempYearRows.Row);
                }
                // The latest endyear, endmonth, enddate and deddate of the employee's deduction
                // periods go into year, month, day and LastDedDate.
                double dblYear = Conversion.C.Dbl(dtEmpDEDBRK.Compute("max(endyear)", "employeecode = " + Conversion.C.Int(TransactionIDs[t])));
                drTDS["year"] = dblYear;
                double dblMonth = Conversion.C.Dbl(dtEmpDEDBRK.Compute("max(endmonth)", "employeecode = " + Conversion.C.Int(TransactionIDs[t])));
                drTDS["month"] = dblMonth;
                double dblDay = Conversion.C.Dbl(dtEmpDEDBRK.Compute("max(enddate)", "employeecode = " + Conversion.C.Int(TransactionIDs[t])));
                drTDS["day"] = dblDay;
                double dblDedDate = Conversion.C.Dbl(dtEmpDEDBRK.Compute("max(deddate)", "employeecode = " + Conversion.C.Int(TransactionIDs[t])));
                drTDS["LastDedDate"] = dblDedDate;
                // Only the first four characters of the accounting and assessment year strings are
                // used, so both must be at least four characters long or Substring throws
                // ArgumentOutOfRangeException.
                string strFinalFiscalYearYear = AppManager.AccountingYear.Substring(0, 4);
                string strFinalAssessmentYear = AppManager.AssessmentYear.Substring(0, 4);
                // Each string is a filter fragment that starts with a year and lacks its opening
                // quote and closing parenthesis; the Compute calls below wrap it as "(deddate = '"
                // + fragment + ")". With year prefix Y, strSFYIssueYear yields "(deddate =
                // 'Y-07-14' or deddate = 'Y-08-14' or deddate = 'Y-09-14')". The three fiscal-year
                // fragments use days 14, 11 and 13 of months 7 to 9, and the assessment-year
                // fragment uses day 30 of months 10 to 12.
                string strSFYIssueYear = strFinalFiscalYearYear + "-07-14' or deddate = '" + strFinalFiscalYearYear + "-08-14' or deddate = '" + strFinalFiscalYearYear + "-09-14'";
                string strSFYIssueMonth = strFinalFiscalYearYear + "-07-11' or deddate = '" + strFinalFiscalYearYear + "-08-11' or deddate = '" + strFinalFiscalYearYear + "-09-11'";
                string strSFYIssueDay = strFinalFiscalYearYear + "-07-13' or deddate = '" + strFinalFiscalYearYear + "-08-13' or deddate = '" + strFinalFiscalYearYear + "-09-13'";
                string strSFYSubmitYear = strFinalAssessmentYear + "-10-30' or deddate = '" + strFinalAssessmentYear + "-11-30' or deddate = '" + strFinalAssessmentYear + "-12-30'";
                double dblLLT = 0;
                double dblFYLLT = 0;
                double dblVehicleLoan = 0;
                double dblHouseRent = 0;
                // When dtSalary is null, all four deduction sums stay 0.
                if (dtSalary != null)
                {
                    DataTable dtLLTFiscalYear = new DataTable();

                    // Setting RowFilter on dtSalary.DefaultView changes that shared view and
                    // leaves it filtered after the loop. ToTable then copies just this employee's
                    // rows into a new table.
                    dtSalary.DefaultView.RowFilter = "employeecode = " + Conversion.C.Int(TransactionIDs[t]);
                    dtLLTFiscalYear = dtSalary.DefaultView.ToTable();
                    // Each sum covers dedamt for this employee on one set of dates. LLT uses the
                    // day-14 fragment, FYLLT day 11, VehicleLoan day 13 and HouseRent the
                    // assessment-year day-30 fragment.
                    dblLLT = Conversion.C.Dbl(dtLLTFiscalYear.Compute("sum(dedamt)", "employeecode = " + Conversion.C.Int(TransactionIDs[t]) + " and (deddate = '" + strSFYIssueYear + ")"));
                    dblFYLLT = Conversion.C.Dbl(dtLLTFiscalYear.Compute("sum(dedamt)", "employeecode = " + Conversion.C.Int(TransactionIDs[t]) + " and (deddate = '" + strSFYIssueMonth + ")"));
                    dblVehicleLoan = Conversion.C.Dbl(dtLLTFiscalYear.Compute("sum(dedamt)", "employeecode = " + Conversion.C.Int(TransactionIDs[t]) + " and (deddate = '" + strSFYIssueDay + ")"));
                    dblHouseRent = Conversion.C.Dbl(dtLLTFiscalYear.Compute("sum(dedamt)", "employeecode = " + Conversion.C.Int(TransactionIDs[t]) + " and (deddate = '" + strSFYSubmitYear + ")"));
                }

                
                drTDS["LLT"] = dblLLT;
                drTDS["FYLLT"] = dblFYLLT;
                drTDS["VehicleLoan"] = dblVehicleLoan;
                drTDS["HouseRent"] = dblHouseRent;

                // When no salary row matches this ID, the block below is skipped. RemainingTax,
                // FiscalEndDate, MonthRelief and MonthTax are then left unset on the header.
                if (dtSalaryNew != null)
                {
                    int intStartMonth = 0;
                    if (dvEmpSalary.Count == 0)
                    {
                        intStartMonth = 0;
                    }
                    else if (Conversion.C.Str(dvEmpSalary[0]["joinyearmonth"]) == string.Empty)
                    {
                        intStartMonth = 0;
                    }
                    else
                    {
                        // joinyearmonth is read as a year-then-month string, taking characters 5
                        // and 6 as the month; a shorter string makes Substring throw. Months 1 to
                        // 3 are shifted by 12, so a fiscal year starting in April counts 4 to 15:
                        // join month 01 becomes 13, while 07 stays 7.
                        intStartMonth = Conversion.C.Int(Conversion.C.Str(dvEmpSalary[0]["joinyearmonth"]).Substring(4, 2));
                        if (intStartMonth < 4)
                        {
                            intStartMonth = intStartMonth + 12;
                        }
                    }
                    // intEndMonth uses the same 4 to 15 scale, where 15 stands for the fiscal year
                    // end.
                    int intEndMonth = 0;
                    if (dvEmpSalary.Count > 0)
                    {
                        if (Conversion.C.Str(dvEmpSalary[0]["resigndate"]) != string.Empty)
                        {
                            // Resigning after the fiscal year end counts up to month 15. With join
                            // month 7, RemainingTax is 15 - 7 = 8; with no join month (start 0) it
                            // is 15.
                            if (Conversion.C.Date(dvEmpSalary[0]["resigndate"]) > Conversion.C.Date(DateInfo.GetYearEnd("FY End Date")))
                            {
                                intEndMonth = 15;
                                drTDS["FiscalEndDate"] = Conversion.C.Date(DateInfo.GetYearEnd("FY End Date")).Date.ToString("yyyy-MM-dd");
                                drTDS["RemainingTax"] = intEndMonth - intStartMonth;
                            }
                            else if (Conversion.C.Date(dvEmpSalary[0]["resigndate"]) < Conversion.C.Date(DateInfo.GetYearStart("FY Start Date")))
                            {
                                // A resignation before the fiscal year start gives no remaining
                                // months, and FiscalEndDate becomes the resign date.
                                intEndMonth = 0;
                                drTDS["FiscalEndDate"] = Conversion.C.Date(dvEmpSalary[0]["resigndate"]).Date.ToString("yyyy-MM-dd");
                                drTDS["RemainingTax"] = 0;
                            }
                            else
                            {
                                drTDS["FiscalEndDate"] = Conversion.C.Date(dvEmpSalary[0]["resigndate"]).Date.ToString("yyyy-MM-dd");
                                // A resignation inside the year uses its month on the shifted
                                // scale. Resigning in month 2 (which becomes 14) after joining in
                                // month 7 gives RemainingTax 14 - 7 = 7, passed through
                                // CheckNegative.
                                intEndMonth = Conversion.C.Date(dvEmpSalary[0]["resigndate"]).Date.Month;
                                if (intEndMonth < 4)
                                {
                                    intEndMonth = intEndMonth + 12;
                                }
                                drTDS["RemainingTax"] = TDS1617.Mst.CommonFunctions.CheckNegative(intEndMonth - intStartMonth);
                            }
                        }
                        else
                        {
                            // Without a resign date, the end date is the fiscal year end as
                            // DateInfo returns it, stored without the yyyy-MM-dd formatting used
                            // in the other branches.
                            drTDS["FiscalEndDate"] = DateInfo.GetYearEnd("FY End Date");
                            intEndMonth = 15;
                            drTDS["RemainingTax"] = intEndMonth - intStartMonth;
                        }
                        // A join date later than the current start moves FiscalStartDate to it.
                        // FiscalEndDate is then raised to FiscalStartDate if it falls before it,
                        // so the period is never reversed.
                        if (Conversion.C.Str(dvEmpSalary[0]["joindate"]) != string.Empty && Conversion.C.Date(drTDS["FiscalStartDate"]) < Conversion.C.Date(dvEmpSalary[0]["joindate"]))
                        {
                            drTDS["FiscalStartDate"] = Conversion.C.Date(dvEmpSalary[0]["joindate"]).Date.ToString("yyyy-MM-dd");
                        }
                        if (Conversion.C.Date(drTDS["FiscalEndDate"]) < Conversion.C.Date(drTDS["FiscalStartDate"]))
                        {
                            drTDS["FiscalEndDate"] = drTDS["FiscalStartDate"];
                        }

                        // The SalaryNo row is found by a filter built from the raw ID string, and
                        // that filter stays set on dtSalaryNo's DefaultView. Writing through the
                        // DataRowView changes the underlying dataset row.
                        DataTable dtSalaryNo = dsReports.Tables["SalaryNo"];
                        DataView dvSalaryNo = dtSalaryNo.DefaultView;
                        dvSalaryNo.RowFilter = "employeecode = " + TransactionIDs[t];
                        if (dvSalaryNo.Count > 0)
                        {
                            dvSalaryNo[0]["remainingAmt"] = drTDS["RemainingTax"];
                            // RMonth is the start month minus 3 through CheckNegative, so join
                            // month 7 gives 4. When issingle is true, one month is then taken off
                            // remainingAmt and one added to RMonth.
                            dvSalaryNo[0]["RMonth"] = TDS1617.Mst.CommonFunctions.CheckNegative(intStartMonth - 3);
                            if (Conversion.C.Bool(hsh["issingle"]) == Conversion.C.Bool("true"))
                            {
                                dvSalaryNo[0]["remainingAmt"] = Conversion.C.Int(dvSalaryNo[0]["remainingAmt"]) - 1;
                                dvSalaryNo[0]["RMonth"] = Conversion.C.Int(dvSalaryNo[0]["RMonth"]) + 1;
                            }

                        }
                        double dblTotalRelief = Conversion.C.Dbl(drTDS["MaxRelief"]);
                        // Relief per month divides the MaxRelief sum by RemainingTax, dividing by
                        // 1 when it is 0 and giving 0 when it is negative. The result is rounded
                        // to a whole number with halves away from zero, so 1200 over 8 months
                        // gives 150.
                        double dblReliefPerMonth = Conversion.C.Int(drTDS["RemainingTax"]) < 0 ? 0 : Math.Round(dblTotalRelief / (Conversion.C.Int(drTDS["RemainingTax"]) == 0 ? 1 : Conversion.C.Int(drTDS["RemainingTax"])), 0, MidpointRounding.AwayFromZero);
                        // The second per-month figure spreads CheckNegative(TaxExempted -
                        // PayableTax - FiscalTax) over the same divisor and rounds it, and the
                        // next line multiplies it back. With that difference at 1001 and 8 months,
                        // 1001 / 8 = 125.125 rounds to 125, and 125 * 8 = 1000.
                        double dblTotalReliefLessRemainingTax = Math.Round((TDS1617.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(drTDS["TaxExempted"]) - Conversion.C.Dbl(drTDS["PayableTax"]) - Conversion.C.Dbl(drTDS["FiscalTax"]))) / (Conversion.C.Int(drTDS["RemainingTax"]) == 0 ? 1 : Conversion.C.Int(drTDS["RemainingTax"])), 0, MidpointRounding.AwayFromZero);
                        double dblnTotalReliefPerMonth = Math.Round(dblTotalReliefLessRemainingTax * (Conversion.C.Int(drTDS["RemainingTax"]) == 0 ? 1 : Conversion.C.Int(drTDS["RemainingTax"])), 0, MidpointRounding.AwayFromZero);
                        // When the two per-month figures differ, MonthTax takes the second one and
                        // MonthRelief absorbs the rounding gap. In the example that is 1200 - 1000
                        // + 125 = 325 before CheckNegative. When they match, both fields take the
                        // relief per month.
                        if (dblTotalReliefLessRemainingTax != dblReliefPerMonth)
                        {
                            double dblMonthRelief = 0;
                            dblMonthRelief = TDS1617.Mst.CommonFunctions.CheckNegative(dblTotalRelief - dblnTotalReliefPerMonth + dblTotalReliefLessRemainingTax);
                            drTDS["MonthRelief"] = dblMonthRelief;
                            drTDS["MonthTax"] = TDS1617.Mst.CommonFunctions.CheckNegative(dblTotalReliefLessRemainingTax);
                        }
                        else
                        {
                            drTDS["MonthRelief"] = TDS1617.Mst.CommonFunctions.CheckNegative(dblReliefPerMonth);
                            drTDS["MonthTax"] = TDS1617.Mst.CommonFunctions.CheckNegative(dblReliefPerMonth);
                        }
                    }
                }
                // The header row is added even when its month and relief fields were left unset.
                dtTDS.Rows.Add(drTDS);
                // This check sees the caller's original data type, restored before the loop.
                if (Conversion.C.Str(hsh["header_ddwndatatype"]) == "net")
                {
                    // Each step below filters dvTemp to one dedmonth value and passes the view to
                    // AddValueToComputeColumn with a label and serial number. intMonthCount
                    // numbers them 1 to 15, then 16 for OTHERS and 17 for SEVENTEEN, while
                    // strMonth collects the month numbers already listed.
                    int intMonthCount = 1;
                    string strMonth = String.Empty;
                    strMonth = strMonth + "1";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 1");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "MONTH 1", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;

                    dvTemp.RowFilter = string.Empty;

                    strMonth = strMonth + ",2";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 2");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "SECONDS", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;

                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",3";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 3");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "THIRD", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                  
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",4";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 4");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "FOURTH", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
              
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",5";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 5");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "FIVE", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                  
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",6";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 6");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "SIX", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                  
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",7";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 7");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "SEVEN", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                 
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",8";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 8");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "EIGHT", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                  
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",9";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 9");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "NINE", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                  
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",10";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 10");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "TEN", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                   
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",11";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 11");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "ELEVEN", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                  
                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",12";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 12");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "TWELVE", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;

                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",13";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 13");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "THIRTEEN", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;

                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",14";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 14");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "FOURTEEN", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;

                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",15";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 15");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "FIFTEEN", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;

                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",16";
                    // At this point strMonth is "1,2,...,16", so OTHERS takes the rows whose
                    // dedmonth lies outside 1 to 16.
                    dvTemp.RowFilter = "dedmonth not in (" + strMonth + ")";

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "OTHERS", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;

                    dvTemp.RowFilter = string.Empty;
                    strMonth = strMonth + ",17";
                    dvTemp.RowFilter = Convert.ToString("dedmonth = 17");

                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "SEVENTEEN", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;

                    dvTemp.RowFilter = string.Empty;
                    // The TOTAL row gets srno 18 and sums payamt, taxamt and netamt over every
                    // TDSDOCS row already carrying this tdscode as an integer. The unlabeled call
                    // after it also gets serial 18, because intMonthCount is only incremented
                    // afterwards, and anything that call adds is not counted in TOTAL.
                    drTDSDOCS = dtTDSDOCS.NewRow();
                    drTDSDOCS["tdscode"] = Conversion.C.Int(TransactionIDs[t]);
                    drTDSDOCS["srno"] = intMonthCount;
                    drTDSDOCS["monthname"] = "TOTAL";
                    drTDSDOCS["payamt"] = dtTDSDOCS.Compute("sum(payamt)", "tdscode = " + Conversion.C.Int(TransactionIDs[t]));
                    drTDSDOCS["taxamt"] = dtTDSDOCS.Compute("sum(taxamt)", "tdscode = " + Conversion.C.Int(TransactionIDs[t]));
                    drTDSDOCS["netamt"] = dtTDSDOCS.Compute("sum(netamt)", "tdscode = " + Conversion.C.Int(TransactionIDs[t]));
                    dtTDSDOCS.Rows.Add(drTDSDOCS);
                    dvTemp.RowFilter = "";
                    AddValueToComputeColumn(dvTemp, dtTDSDOCS, "", intMonthCount, TransactionIDs[t]);
                    intMonthCount = intMonthCount + 1;
                    dvTemp.RowFilter = string.Empty;
                }

                // For every data type other than "certificate", one deductee row is written per
                // ID.
                if (DataType != "certificate")
                {
                    drDEDCTBRK = dtDEDCTBRK.NewRow();
                    drDEDCTBRK["Org_Name"] = Conversion.C.Str(hsh["org_name"]);
                    // Hyphens are stripped from the VAT registration number, so "12-345" becomes
                    // "12345".
                    drDEDCTBRK["VAT_REGD_NO"] = Conversion.C.Str(hsh["vat_regd_no"]).Replace("-", string.Empty);
                    // EMP_CODE comes from the first transaction row when that schema has
                    // employee_code, otherwise from the first salary row, and is left unset when
                    // neither has the column.
                    if (dtTemp.Columns.Contains("employee_code"))
                        drDEDCTBRK["EMP_CODE"] = (dtTemp.Rows.Count > 0 ? Conversion.C.Str(dtTemp.Rows[0]["employee_code"]) : string.Empty);
                    else if (dtEmpSalary.Columns.Contains("employee_code"))
                    {
                        drDEDCTBRK["EMP_CODE"] = (dtEmpSalary.Rows.Count > 0 ? Conversion.C.Str(dtEmpSalary.Rows[0]["employee_code"]) : string.Empty);
                    }
                    // These fields come straight from hsh, so every ID in one call gets the same
                    // values.
                    drDEDCTBRK["EMP_NAME"] = Conversion.C.Str(hsh["EMP_NAME"]);
                    drDEDCTBRK["EMP_FNAME"] = Conversion.C.Str(hsh["EMP_FNAME"]);
                    drDEDCTBRK["EMP_DESIG"] = Conversion.C.Str(hsh["EMP_DESIG"]);
                    drDEDCTBRK["Years"] = Conversion.C.Int(TransactionIDs[t]);
                    // A per-ID "tdsinfobyid" query returns one value through SelectObject, which
                    // is stored as a double in isperformanceathalf.
                    HybridDictionary tdsInfoHash = new HybridDictionary();
                    tdsInfoHash["header_ddwndatatype"] = "tdsinfobyid";
                    tdsInfoHash["yearcode"] = hsh["yearcode"];
                    tdsInfoHash["month"] = hsh["month"];
                    tdsInfoHash["TransactionIDs"] = TransactionIDs[t];
                    drDEDCTBRK["isperformanceathalf"] = Conversion.C.Dbl(objIDao.SelectObject(tdsInfoHash, out strErr));
                    dtDEDCTBRK.Rows.Add(drDEDCTBRK);
                }
            }
            // The chained assignment sets both Count and CurrentPosition to 1, so the final
            // published status reads one of one with Status 100.
            entityStatus.Status = 100;
            entityStatus.CurrentPosition = entityStatus.Count = 1;
            ProgressInfo.SetEntityStatus(entityName, entityStatus);
            // CompanyInfo data is loaded into dsReports once all IDs are done, using the original
            // ID list.
            HybridDictionary fillHash = new HybridDictionary();
            fillHash["header_ddwndatatype"] = "CompanyInfo";
            fillHash["TransactionIDs"] = oldControlNo;
            fillHash["isassessmentyear"] = hsh["isassessmentyear"];
            fillHash["yearcode"] = hsh["yearcode"];
            fillHash["month"] = hsh["month"];
            objIDao.FillDataSet(dsReports, fillHash, out strErr);
            return dsReports;
        }        
        /// <summary>
        /// Removes the session entry whose key is Hash["idname"]. It needs a current HTTP request
        /// with session state; otherwise HttpContext.Current or Session is null and a
        /// NullReferenceException follows.
        /// </summary>
        public static void ClearSesssion(HybridDictionary Hash)
        {
            HttpContext.Current.Session.Remove(Conversion.C.Str(Hash["idname"]));
        }

        /// <summary>
        /// Each get and set pair stores one double in the current user's session under a fixed key.
        /// A value set in one request is visible to later requests of the same session only, and it
        /// needs a live HttpContext just as ClearSesssion does.
        /// </summary>
        private static double getMaxAmountTransaction()
        {
            return Conversion.C.Dbl(HttpContext.Current.Session["ddlmaxamountTransaction"]);
        }
        private static void setMaxAmountTransaction(double s)
        {
            HttpContext.Current.Session["ddlmaxamountTransaction"] = s;
        }

        private static double getMaxAmount()
        {
            return Conversion.C.Dbl(HttpContext.Current.Session["ddlmaxamount"]);
        }
        private static void setMaxAmount(double s)
        {
            HttpContext.Current.Session["ddlmaxamount"] = s;
        }

        private static double getMaxAmountExemptedPay()
        {
            return Conversion.C.Dbl(HttpContext.Current.Session["ddlmaxamountexemptedpay"]);
        }
        private static void setMaxAmountExemptedPay(double s)
        {
            HttpContext.Current.Session["ddlmaxamountexemptedpay"] = s;
        }

        private static double getPGammountMax()
        {
            return Conversion.C.Dbl(HttpContext.Current.Session["ddlpgammount"]);
        }
        private static void setPGammountMax(double s)
        {
            HttpContext.Current.Session["ddlpgammount"] = s;
        }

        private static double getMaxAmountCertificate()
        {
            return Conversion.C.Dbl(HttpContext.Current.Session["ddlmaxamountcertificate"]);
        }
        private static void setMaxAmountCertificate(double s)
        {
            HttpContext.Current.Session["ddlmaxamountcertificate"] = s;
        }

        /// <summary>
        /// This pair uses the plain key "test", which any other code reading or writing that
        /// session key shares.
        /// </summary>
        private static double getMaxAmountTest()
        {
            return Conversion.C.Dbl(HttpContext.Current.Session["test"]);
        }
        private static void setMaxAmountTest(double s)
        {
            HttpContext.Current.Session["test"] = s;
        }
    }
}
