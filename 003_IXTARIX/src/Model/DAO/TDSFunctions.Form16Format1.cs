/*
 * Builds the Part B rows of a Form16 report inside a typed report dataset. It collects the
 * distinct employees found in the Form16Format1 table. For each one it appends a block of rows to
 * Form16Format1_R1: six per-section tax totals, a Bank Remarks heading, then one row per
 * qualifying bank entry. Each total comes from filtering Form16Format1 by section code and
 * employee and summing TaxDetailed_AI. Employee identity columns are copied from the first
 * matching row of SPReport_Form16Format1_3, so both source tables must be filled before the call.
 * The result table is only appended to, so a second call on the same dataset adds a second set of
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using CrystalDecisions.Shared;


namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {
        #region FUNCTIONS

        #region PrepareForm16Format1
        /// <summary>
        /// Reads and writes only tables of the passed dataset and returns nothing; the output is
        /// the rows added to Form16Format1_R1.
        /// </summary>
        public static void PrepareForm16Format1(Dataset.DSReports dsResult)
        {
            // The dataset's table indexer returns null for an unknown name, so a dataset without
            // Form16Format1 fails with a NullReferenceException at the row loop below.
            DataTable dtF16 = dsResult.Tables["Form16Format1"];
            //--------------------------------------------
            // GET DISTINCT EMPIDNO FROM Form16Format1
            //--------------------------------------------
            Dictionary<int, int> d16 = new Dictionary<int, int>();
            // The dictionary serves only as a set of employee numbers, so each employee gets one
            // block of output rows however many detail rows they have; the stored value is never
            // read.
            for (int i = 0; i < dtF16.Rows.Count; i++)
            {
                int mEmpIDNo = Conversion.C.Int(dtF16.Rows[i]["EmpIDNo"]);
                if (!d16.ContainsKey(mEmpIDNo))
                {
                    d16.Add(mEmpIDNo, mEmpIDNo);
                }
            }
            // -----------------------------------------------

            DataTable dtResult = dsResult.Tables["Form16Format1_R1"];

            // Every employee gets seven fixed rows with OrderNo 1 to 7, even when all their totals
            // are zero, followed by bank rows numbered from 8.
            foreach (int empIDNo in d16.Keys)
            {
                // -------------------------------
                // SECTION 192 ENTRY
                // -------------------------------
                double mS192 = 0.0;
                // Section codes are matched as exact string literals, and the employee number is
                // an int, so appending it to the filter text yields a plain numeric comparison.
                DataRow[] drArr1 = dtF16.Select("TaxDetailsSlabOrSection_P='192' AND EmpIDNo=" + empIDNo);
                for (int k1 = 0; k1 < drArr1.Length; k1++)
                {
                    // Only the 192 total drops rows whose ChallanNo reads NORTHWIND DEMO; ToUpper
                    // makes the match ignore case. The other sections below apply no such
                    // exclusion.
                    if (Conversion.C.Str(drArr1[k1]["ChallanNo"]).ToUpper() == "NORTHWIND DEMO")
                    {
                        continue;
                    }
                    // Example: 192 rows with TaxDetailed_AI of 1000, 500 and 200, where the 200
                    // row has ChallanNo "Northwind Demo", give mS192 = 1500.
                    mS192 = mS192 + Conversion.C.Dbl(drArr1[k1]["TaxDetailed_AI"]);
                }
                DataRow newRow = dtResult.NewRow();
                newRow["Options"] = "SPReport";
                newRow["Param"] = "Form16Format1_Part_B";
                // The ID column carries the summed amount for the section rather than an
                // identifier.
                newRow["ID"] = mS192;
                newRow["EmpIDNo"] = empIDNo;
                newRow["OrderNo"] = 1;
                newRow["Caption"] = "Tax on employee share of investment Income";
                // -------------------    
                //ADD HEADER DETAILS
                DataRow[] drH = dsResult.Tables["SPReport_Form16Format1_3"].Select("EmpIDNo=" + empIDNo);
                // The header rows are looked up once per employee and reused for all of that
                // employee's output rows. With no match, the EmpCode, EmpName, EmpPAN and EmpDOB
                // columns keep the new row's defaults, and the row is still added.
                if (drH != null && drH.Length > 0)
                {
                    newRow["EmpCode"] = drH[0]["EmpCode"];
                    newRow["EmpName"] = drH[0]["EmpName"];
                    newRow["EmpPAN"] = drH[0]["EmpPAN"];
                    newRow["EmpDOB"] = drH[0]["EmpDOB"];
                }
                // -------------------    
                dtResult.Rows.Add(newRow);
                //---------------------------------------------------------------
                // 194A ENTRY
                double m194A = 0.0;
                // drArr1 is reused for each section. The sum restarts at zero, so an employee with
                // no 194A rows gets a row whose amount is 0.
                drArr1 = dtF16.Select("TaxDetailsSlabOrSection_P='194A' AND EmpIDNo=" + empIDNo);
                for (int k1 = 0; k1 < drArr1.Length; k1++)
                {
                    m194A = m194A + Conversion.C.Dbl(drArr1[k1]["TaxDetailed_AI"]);
                }
                newRow = dtResult.NewRow();
                newRow["Options"] = "SPReport";
                newRow["Param"] = "Form16Format1_Part_B";
                newRow["ID"] = m194A;
                newRow["EmpIDNo"] = empIDNo;
                newRow["OrderNo"] = 2;
                newRow["Caption"] = "Tax on bank FD/certificate of deposits and others";
                // -------------------    
                //ADD HEADER DETAILS              
                if (drH != null && drH.Length > 0)
                {
                    newRow["EmpCode"] = drH[0]["EmpCode"];
                    newRow["EmpName"] = drH[0]["EmpName"];
                    newRow["EmpPAN"] = drH[0]["EmpPAN"];
                    newRow["EmpDOB"] = drH[0]["EmpDOB"];
                }
                // -------------------    
                dtResult.Rows.Add(newRow);
                //---------------------------------------------------------------
                // 194B ENTRY
                double m194B = 0.0;
                drArr1 = dtF16.Select("TaxDetailsSlabOrSection_P='194B' AND EmpIDNo=" + empIDNo);
                for (int k1 = 0; k1 < drArr1.Length; k1++)
                {
                    m194B = m194B + Conversion.C.Dbl(drArr1[k1]["TaxDetailed_AI"]);
                }
                newRow = dtResult.NewRow();
                newRow["Options"] = "SPReport";
                newRow["Param"] = "Form16Format1_Part_B";
                newRow["ID"] = m194B;
                newRow["EmpIDNo"] = empIDNo;
                newRow["OrderNo"] = 3;
                newRow["Caption"] = "Tax on winning from lotteries / crossword";
                // -------------------    
                //ADD HEADER DETAILS              
                if (drH != null && drH.Length > 0)
                {
                    newRow["EmpCode"] = drH[0]["EmpCode"];
                    newRow["EmpName"] = drH[0]["EmpName"];
                    newRow["EmpPAN"] = drH[0]["EmpPAN"];
                    newRow["EmpDOB"] = drH[0]["EmpDOB"];
                }
                // -------------------    
                dtResult.Rows.Add(newRow);
                //---------------------------------------------------------------
                // 195 - INTEREST ENTRY
                double m195I = 0.0;
                // The code '195I' is distinct from '195', and the 195 filter further down uses
                // exact equality, so 195I and 195R rows are never counted in the 195 total.
                drArr1 = dtF16.Select("TaxDetailsSlabOrSection_P='195I' AND EmpIDNo=" + empIDNo);
                for (int k1 = 0; k1 < drArr1.Length; k1++)
                {
                    m195I = m195I + Conversion.C.Dbl(drArr1[k1]["TaxDetailed_AI"]);
                }
                newRow = dtResult.NewRow();
                newRow["Options"] = "SPReport";
                newRow["Param"] = "Form16Format1_Part_B";
                newRow["ID"] = m195I;
                newRow["EmpIDNo"] = empIDNo;
                newRow["OrderNo"] = 4;
                newRow["Caption"] = "Tax on PF Interest";
                // -------------------    
                //ADD HEADER DETAILS              
                if (drH != null && drH.Length > 0)
                {
                    newRow["EmpCode"] = drH[0]["EmpCode"];
                    newRow["EmpName"] = drH[0]["EmpName"];
                    newRow["EmpPAN"] = drH[0]["EmpPAN"];
                    newRow["EmpDOB"] = drH[0]["EmpDOB"];
                }
                // -------------------    
                dtResult.Rows.Add(newRow);
                //---------------------------------------------------------------
                // 195R - GIFTS ENTRY
                double m195R = 0.0;
                drArr1 = dtF16.Select("TaxDetailsSlabOrSection_P='195R' AND EmpIDNo=" + empIDNo);
                for (int k1 = 0; k1 < drArr1.Length; k1++)
                {
                    m195R = m195R + Conversion.C.Dbl(drArr1[k1]["TaxDetailed_AI"]);
                }
                newRow = dtResult.NewRow();
                newRow["Options"] = "SPReport";
                newRow["Param"] = "Form16Format1_Part_B";
                newRow["ID"] = m195R;
                newRow["EmpIDNo"] = empIDNo;
                newRow["OrderNo"] = 5;
                newRow["Caption"] = "The tax on non-monetary perquisite/gift";
                // -------------------    
                //ADD HEADER DETAILS              
                if (drH != null && drH.Length > 0)
                {
                    newRow["EmpCode"] = drH[0]["EmpCode"];
                    newRow["EmpName"] = drH[0]["EmpName"];
                    newRow["EmpPAN"] = drH[0]["EmpPAN"];
                    newRow["EmpDOB"] = drH[0]["EmpDOB"];
                }
                // -------------------    
                dtResult.Rows.Add(newRow);
                //---------------------------------------------------------------
                // 195 OTHERS ENTRY
                double m195O = 0.0;
                // This total takes only rows whose section is exactly '195'. The code's caption
                // for it is other sources income.
                drArr1 = dtF16.Select("TaxDetailsSlabOrSection_P='195' AND EmpIDNo=" + empIDNo);
                for (int k1 = 0; k1 < drArr1.Length; k1++)
                {
                    m195O = m195O + Conversion.C.Dbl(drArr1[k1]["TaxDetailed_AI"]);
                }
                newRow = dtResult.NewRow();
                newRow["Options"] = "SPReport";
                newRow["Param"] = "Form16Format1_Part_B";
                newRow["ID"] = m195O;
                newRow["EmpIDNo"] = empIDNo;
                newRow["OrderNo"] = 6;
                newRow["Caption"] = "Tax on others sources income";
                // -------------------    
                //ADD HEADER DETAILS              
                if (drH != null && drH.Length > 0)
                {
                    newRow["EmpCode"] = drH[0]["EmpCode"];
                    newRow["EmpName"] = drH[0]["EmpName"];
                    newRow["EmpPAN"] = drH[0]["EmpPAN"];
                    newRow["EmpDOB"] = drH[0]["EmpDOB"];
                }
                // -------------------    
                dtResult.Rows.Add(newRow);
                //---------------------------------------------------------------
                // BANK REMARKS
                newRow = dtResult.NewRow();
                newRow["Options"] = "SPReport";
                newRow["Param"] = "Form16Format1_Part_B";
                // The Bank Remarks row is a heading only. Its ID is an empty string rather than an
                // amount, unlike the six total rows above it.
                newRow["ID"] = string.Empty;
                newRow["EmpIDNo"] = empIDNo;
                newRow["OrderNo"] = 7;
                newRow["Caption"] = "Bank Remarks";
                // -------------------    
                //ADD HEADER DETAILS              
                if (drH != null && drH.Length > 0)
                {
                    newRow["EmpCode"] = drH[0]["EmpCode"];
                    newRow["EmpName"] = drH[0]["EmpName"];
                    newRow["EmpPAN"] = drH[0]["EmpPAN"];
                    newRow["EmpDOB"] = drH[0]["EmpDOB"];
                }
                // -------------------    
                dtResult.Rows.Add(newRow);
                //---------------------------------------------------------------
                // BANK REMARKS VALUES
                double fdVal = 0.0;
                // Bank rows continue the OrderNo sequence after the seven fixed rows. bnkCnt
                // numbers the bank labels separately, starting at 1.
                Int32 rowCnt = 8;
                Int32 bnkCnt = 1;
                // This selects the employee's rows whose section is none of the six codes summed
                // above, so no row feeds both a section total and a bank row.
                drArr1 = dtF16.Select("TaxDetailsSlabOrSection_P!='192' AND TaxDetailsSlabOrSection_P!='194A' AND TaxDetailsSlabOrSection_P!='194B' AND TaxDetailsSlabOrSection_P!='195' AND TaxDetailsSlabOrSection_P!='195I' AND TaxDetailsSlabOrSection_P!='195R' AND EmpIDNo=" + empIDNo);
                for (int k1 = 0; k1 < drArr1.Length; k1++)
                {
                    String mInstitutionType = Conversion.C.Str(drArr1[k1]["Instition_Type"]);
                    // Only the institution types FD, CD and BS produce a row. Rows of any other
                    // type are skipped without advancing either counter, so the numbering stays
                    // contiguous.
                    if (mInstitutionType == "FD" || mInstitutionType == "CD" || mInstitutionType == "BS")
                    {
                        // The bank row shows AmountPaid_D from this single detail row, not a sum
                        // and not TaxDetailed_AI. Two entries for the same bank therefore give two
                        // separate rows.
                        fdVal = Conversion.C.Dbl(drArr1[k1]["AmountPaid_D"]);
                        newRow = dtResult.NewRow();
                        newRow["Options"] = "SPReport";
                        // Example: with rows of type FD, XX and CD, the FD row becomes "Bank1:
                        // <Bank>" with OrderNo 8 and the CD row becomes "Bank2: <Bank>" with
                        // OrderNo 9. The XX row is left out.
                        newRow["Param"] = "Bank" + bnkCnt + ": " + drArr1[k1]["Bank"];
                        newRow["ID"] = fdVal;
                        newRow["EmpIDNo"] = empIDNo;
                        // OrderNo and the bank label number advance together, and only after a row
                        // is added.
                        newRow["OrderNo"] = rowCnt;
                        newRow["Caption"] = string.Empty;
                        // -------------------    
                        //ADD HEADER DETAILS              
                        if (drH != null && drH.Length > 0)
                        {
                            // Bank rows carry the same header columns as the fixed rows, copied
                            // from the first header row found for the employee.
                            newRow["EmpCode"] = drH[0]["EmpCode"];
                            newRow["EmpName"] = drH[0]["EmpName"];
                            newRow["EmpPAN"] = drH[0]["EmpPAN"];
                            newRow["EmpDOB"] = drH[0]["EmpDOB"];
                        }
                        // -------------------    
                        dtResult.Rows.Add(newRow);
                        //---------------------------------------------------------------
                        rowCnt = rowCnt + 1;
                        // Both counters are local to this employee's loop iteration, so numbering
                        // restarts at Bank1 and OrderNo 8 for the next employee.
                        bnkCnt = bnkCnt + 1;
                    }
                }
            }
        }
        #endregion       
        #endregion
    }
}
