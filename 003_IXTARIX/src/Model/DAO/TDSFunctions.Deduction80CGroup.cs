/*
 * Computes Chapter VI A deduction amounts for one employee and one quarter, and a slab-based tax
 * figure. Each deduction method reads item amounts from the "Salary" table of dsSalaryData, in
 * some cases adds this quarter's matching row from dtMonthlyData, and in most cases applies a
 * ceiling or a remaining-limit test. The figure is written into the Amount, Actual_Amount and
 * aaSequence columns of the caller's drResult row rather than returned. Deduction80C sends every
 * item through GetQuarterValue, which shares one ref total, and also copies monthly figures onto
 * matching dtInvestments rows. Deduction80CCC and Deduction80CCD take earlier results as
 * arguments, so they must run after the deductions they subtract. mkAmount derives tax from income
 * and age checks, and records through SetHigherRateApplied whether a flat rate replaced the slab
 * result.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using IXTARIX.Mst;


namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {

        #region ***********GROSS TAXABLE INCOME STARTS HERE *******************************************************


        //Following function calculates Chapter VI A deductions 80C 
        public static void Deduction80C(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, DataTable dtInvestments, int EmpID)
        {
            // deductions starts at zero and is passed by ref to every GetQuarterValue call below;
            // its final value is the figure this method stores in drResult.
            double deductions = 0, result = 0;
            string tempSection = string.Empty;
            string tempItem = string.Empty;

            DataRow drTemp = null;
            // DefaultView is the table's single shared view, so each RowFilter set in this method
            // is cleared right after GetDataRow; leaving one set would narrow the view for the
            // next lookup and for any other reader of the same DefaultView.
            DataView dv = dtMonthlyData.DefaultView;

            // Looks up this quarter's monthly row for the first section; hsh["QuarterNo"] is
            // converted to an int so the filter compares a number, not text.
            dv.RowFilter = "Section='Gannoot - BC' And QuarterNo = " + Conversion.C.Int(hsh["QuarterNo"]);

            drTemp = GetDataRow(dv);

            dv.RowFilter = string.Empty;
            tempItem = "LIV Life Insurance Premiums";

            // This item does not ask GetSalarySection: with no monthly row the section is "CUR",
            // otherwise it is the monthly row's own Section, which also selects the dtInvestments
            // row updated below.
            tempSection = drTemp == null ? "CUR" : Conversion.C.Str(drTemp["Section"]);
            double tempLic = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            // The salary amount and the monthly Amount are added, e.g. 12000 from salary plus 3000
            // from the quarter row gives 15000 for GetQuarterValue.
            tempLic += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            // GetQuarterValue gets the section, the combined amount, the employee, hsh,
            // dtInvestments and the item name, and receives deductions by ref.
            GetQuarterValue(tempSection, tempLic, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            if (drTemp != null)
            {
                // Runs only when a monthly row was found. Only the first matching investment row
                // is changed, and because this happens after GetQuarterValue, whatever
                // Actual_Amount and aaInvestment that row holds at this point are replaced by the
                // monthly row's values.
                DataRow[] drChk = dtInvestments.Select("Section='" + tempSection + "' And EmpID=" + EmpID);
                if (drChk.Length >= 1)
                {
                    drChk[0]["Actual_Amount"] = drTemp["Actual_Amount"];
                    drChk[0]["aaInvestment"] = drTemp["aaInvestment"];
                    result += Conversion.C.Dbl(drTemp["aaInvestment"]);
                }

            }
            ////+++++++++++++++++++++++++++++++++++ SCHOOL FEE

            dv.RowFilter = "Section ='JNU - 80C HRA' And QuarterNo = " + Conversion.C.Int(hsh["QuarterNo"]);

            drTemp = GetDataRow(dv);
            dv.RowFilter = string.Empty;

            tempItem = "MNO School tuition";

            // Second item, same pattern: salary amount plus this quarter's monthly Amount when
            // such a row exists, otherwise the salary amount alone.
            double tempEwf = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempEwf += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            // Section is chosen in order: the section the salary data gives for the item, then the
            // monthly row's Section, then a fixed default. Only an empty string from
            // GetSalarySection leads to the fallback.
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            if (tempSection == string.Empty)
            {
                if (drTemp == null)
                    tempSection = "HUS house loan principa";
                else
                    tempSection = Conversion.C.Str(drTemp["Section"]);
            }

            GetQuarterValue(tempSection, tempEwf, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            if (drTemp != null)
            {
                // Same copy of Actual_Amount and aaInvestment as for the first item, keyed by the
                // section chosen above, so a section taken from the salary data may match a
                // different investment row than the monthly row's own section.
                DataRow[] drChk = dtInvestments.Select("Section='" + tempSection + "' And EmpID=" + EmpID);
                if (drChk.Length >= 1)
                {
                    drChk[0]["Actual_Amount"] = drTemp["Actual_Amount"];
                    drChk[0]["aaInvestment"] = drTemp["aaInvestment"];
                    result += Conversion.C.Dbl(drTemp["aaInvestment"]);
                }
            }

            //++++++++++++++++++++++++++++++++++  SCHOOL FEE ENDS HERE

            tempItem = "80C Item 01";
            // Items 01 to 07 use only the salary amount and the section GetSalarySection reports;
            // there is no monthly lookup and no default, so the section reaches GetQuarterValue
            // exactly as returned.
            double tempOth1 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth1, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 02";
            double tempOth2 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth2, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 03";
            double tempOth3 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth3, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 04";
            double tempOth4 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth4, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 05";
            double tempOth5 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth5, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 06";
            double tempOth6 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth6, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 07";
            double tempOth7 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth7, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            ////
            tempItem = "EFG Arrear_PPF_Amount";
            double tempEvf = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            // The amount in hsh["EFAdjusted"] is added before the item is counted, e.g. 8000 from
            // salary plus 2000 adjusted gives 10000.
            tempEvf = tempEvf + Conversion.C.Dbl(hsh["EFAdjusted"]);
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            // This is the one salary-only item that gets a default section when GetSalarySection
            // returns an empty string.
            if (tempSection == string.Empty) tempSection = "HIJ PPF";

            GetQuarterValue(tempSection, tempEvf, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            /////

            tempItem = "KLM Earlier_PPF_Amount";
            // From here through "80C Item 08" each item again uses just its salary amount and
            // salary section, with no monthly lookup and no default section.
            double tempVPF = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            GetQuarterValue(tempSection, tempVPF, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            /////
            tempItem = "YUI Accrued NSC Interest";
            double tempPerdiod = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            GetQuarterValue(tempSection, tempPerdiod, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            /////
            tempItem = "GHJ Accrued PPF Interest";
            double tempParticipates = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            GetQuarterValue(tempSection, tempParticipates, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            ///
            tempItem = "CVB PPF Payment";
            double tempRemUnpaid = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            GetQuarterValue(tempSection, tempRemUnpaid, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            ////
            tempItem = "BNM NPS";
            double tempNPS = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            GetQuarterValue(tempSection, tempNPS, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            ////
            tempItem = "BVC NPS-ATAL";
            double tempNPSAtal = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            GetQuarterValue(tempSection, tempNPSAtal, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            ////
            tempItem = "DDD NSC interest";
            double tempNSCInterest = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            GetQuarterValue(tempSection, tempNSCInterest, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 08";
            double tempOth8 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth8, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            // Monthly lookup for the house property tax item; the section fallback below works as
            // for the school fee item.
            dv.RowFilter = "Section = 'TUV - 80C Life Insurance Premiums' And QuarterNo=" + Conversion.C.Int(hsh["QuarterNo"]);
            drTemp = GetDataRow(dv);
            dv.RowFilter = string.Empty;
            tempItem = "OPQ House property tax";

            double tempHol = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempHol += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            if (tempSection == string.Empty)
            {
                if (drTemp == null)
                    tempSection = "RST ELSS";
                else
                    tempSection = Conversion.C.Str(drTemp["Section"]);
            }

            GetQuarterValue(tempSection, tempHol, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            if (drTemp != null)
            {
                DataRow[] drChk = dtInvestments.Select("Section='" + tempSection + "' And EmpID=" + EmpID);
                // Unlike the first two blocks, the copy happens only when the monthly
                // Actual_Amount differs from the combined amount: salary 20000 plus monthly Amount
                // 5000 gives tempHol 25000, and a monthly Actual_Amount of 25000 leaves the
                // investment row unchanged.
                if (drChk.Length >= 1 && Conversion.C.Dbl(drTemp["Actual_Amount"]) != tempHol)
                {
                    drChk[0]["Actual_Amount"] = drTemp["Actual_Amount"];
                    drChk[0]["aaInvestment"] = drTemp["aaInvestment"];
                    result += Conversion.C.Dbl(drTemp["aaInvestment"]);
                }
            }

            // Items 09 to 11 follow the salary-only pattern with no default section.
            tempItem = "80C Item 09";
            double tempOth9 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth9, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 10";
            double tempOth10 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth10, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            tempItem = "80C Item 11";
            double tempOth11 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            GetQuarterValue(tempSection, tempOth11, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            // The remaining monthly-backed items use the same amount and section fallback but do
            // not copy anything onto dtInvestments.
            dv.RowFilter = "Section ='UVX - 80C ELSS' And QuarterNo = " + Conversion.C.Int(hsh["QuarterNo"]);
            drTemp = GetDataRow(dv);
            dv.RowFilter = string.Empty;

            tempItem = "YZA PPF";

            double tempEssr = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempEssr += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            if (tempSection == string.Empty)
            {
                if (drTemp == null)
                    tempSection = "BCD PPF";
                else
                    tempSection = Conversion.C.Str(drTemp["Section"]);
            }

            GetQuarterValue(tempSection, tempEssr, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            ///
            dv.RowFilter = "Section ='MNS - 80C NSC' And QuarterNo = " + Conversion.C.Int(hsh["QuarterNo"]);

            drTemp = GetDataRow(dv);
            dv.RowFilter = string.Empty;

            tempItem = "TUV NSC";

            double tempNSC = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempNSC += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            if (tempSection == string.Empty)
            {
                if (drTemp == null)
                    tempSection = "XYZ NSC";
                else
                    tempSection = Conversion.C.Str(drTemp["Section"]);
            }

            GetQuarterValue(tempSection, tempNSC, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            ////

            dv.RowFilter = "Section = 'FFF - 80C Payment of housing loan' And QuarterNo=" + Conversion.C.Int(hsh["QuarterNo"]);

            drTemp = GetDataRow(dv);

            dv.RowFilter = string.Empty;
            tempItem = "HHH CA Project taken place";

            double tempPAPlmS1Amt = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            // The parentheses matter here: the conditional is evaluated first and its 0 or monthly
            // Amount is then added to the salary amount.
            tempPAPlmS1Amt = tempPAPlmS1Amt + (drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]));

            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            if (tempSection == string.Empty)
            {
                if (drTemp == null)
                    tempSection = " BN CHF IX FD outside India";
                else
                    tempSection = Conversion.C.Str(drTemp["Section"]);
            }

            GetQuarterValue(tempSection, tempPAPlmS1Amt, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            dv.RowFilter = "Section ='80C - Item 12' And QuarterNo = " + Conversion.C.Int(hsh["QuarterNo"]);

            drTemp = GetDataRow(dv);
            dv.RowFilter = string.Empty;

            tempItem = "80C Item 12";

            double tempOth12 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempOth12 += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            if (tempSection == string.Empty)
            {
                if (drTemp == null)
                    tempSection = "80C Section 12";
                else
                    tempSection = Conversion.C.Str(drTemp["Section"]);
            }

            GetQuarterValue(tempSection, tempOth12, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            dv.RowFilter = "Section ='80C - Item 13' And QuarterNo = " + Conversion.C.Int(hsh["QuarterNo"]);

            drTemp = GetDataRow(dv);
            dv.RowFilter = string.Empty;

            tempItem = "80C Item 13";

            double tempOth13 = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempOth13 += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            if (tempSection == string.Empty)
            {
                if (drTemp == null)
                    tempSection = "80C Section 13";
                else
                    tempSection = Conversion.C.Str(drTemp["Section"]);
            }

            GetQuarterValue(tempSection, tempOth13, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            // Last item, salary-only: no monthly lookup and no default section.
            tempItem = "HUF - Huf Contribution";
            double tempHUF = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));
            tempSection = Conversion.C.Str(GetSalarySection(dsSalaryData.Tables["Salary"], tempItem, Conversion.C.Str(hsh["ProfessionalTax"])));

            GetQuarterValue(tempSection, tempHUF, EmpID, hsh, dtInvestments, ref deductions, tempItem);

            double tempTotal = tempLic + tempEwf + tempOth2 + tempOth3 + tempOth4 + tempOth5 + tempOth6 + tempOth7 + tempEvf + tempVPF + tempPerdiod + tempParticipates + tempRemUnpaid + tempNPSAtal + tempNSCInterest + tempHol + tempOth9 + tempOth10 + tempEssr + tempNSC + tempPAPlmS1Amt + tempOth12 + tempOth13 + tempOth11;

            tempTotal += tempHUF;

            // The figure written to drResult is deductions, the total built up through every
            // GetQuarterValue call made above.
            tempTotal = deductions;
            // Amount, Actual_Amount and aaSequence all receive the same figure, and claimStatus
            // and itemHead are set to 0; the other deduction methods fill drResult the same way.
            drResult["Amount"] = tempTotal;
            drResult["Actual_Amount"] = tempTotal;

            drResult["claimStatus"] = 0;
            drResult["itemHead"] = 0;

            drResult["aaSequence"] = tempTotal;
            drResult["itemHead"] = 0;

        }

        //Following function calculates Chapter VI A deductions 80CCC 
        public static void Deduction80CCC(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C)
        {
            // The amount comes from one salary item only; dtMonthlyData is not read by this
            // method.
            double tempProffesioanlTax = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], "PQR Profession Tax paid", Conversion.C.Str(hsh["ProfessionalTax"])));
            double result = tempProffesioanlTax;

            // The second entry is what remains of Rates.InvestmentLimit after the 80C figure; when
            // 80C already reaches the limit it is zero or below, and CheckNegative is applied to
            // whatever GetMinimum returns from the pair.
            double[] arrvalue = new double[2] { result, Rates.InvestmentLimit - deduction80C };
            result = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(arrvalue));

            drResult["Amount"] = result;
            drResult["Actual_Amount"] = result;

            drResult["claimStatus"] = 0;
            drResult["itemHead"] = 0;

            drResult["aaSequence"] = result;
            drResult["itemHead"] = 0;

        }
        /// <summary>
        /// Computes the 80CCD figure like 80CCC, but the remaining limit is reduced by both the 80C
        /// and the 80CCC results, so both must be known before this runs.
        /// </summary>
        public static void Deduction80CCD(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double deduction80CCC)
        {
            DataRow drTemp = null;
            DataTable dt = dtMonthlyData;
            DataView dv = dt.DefaultView;
            dv.RowFilter = "Section ='80C - FMRP' And QuarterNo = " + Conversion.C.Int(hsh["QuarterNo"]);

            drTemp = GetDataRow(dv);
            dv.RowFilter = string.Empty;

            // Claimed amount is the salary item plus this quarter's monthly row for the section
            // filtered just above, when such a row exists.
            double tempAC2Amt = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], "de Readjustment period", Conversion.C.Str(hsh["ProfessionalTax"])));
            tempAC2Amt += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            // Compute applies its own filter expression to the whole table, not the DefaultView
            // filter, and has no QuarterNo term, so this sums Amount over every quarter's rows for
            // that section.
            double tempFFFValue = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtMonthlyData.Compute("SUM(Amount)", "Section='OPQ -Fees to school -80-CFAAAA10A'")));



            // Two stages: the claimed amount is first paired with the summed section amount, and
            // that outcome is then paired with the limit left after 80C and 80CCC.
            double[] arrvalue = new double[2] { tempAC2Amt, tempFFFValue };
            double result = CommonFunctions.GetMinimum(arrvalue);
            double[] arrvalue1 = new double[2] { result, Rates.InvestmentLimit - deduction80C - deduction80CCC };
            result = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(arrvalue1));


            drResult["Amount"] = result;
            drResult["Actual_Amount"] = result;

            drResult["claimStatus"] = 0;
            drResult["itemHead"] = 0;

            drResult["aaSequence"] = result;
            drResult["itemHead"] = 0;
        }

        //Following function calculates Chapter VI A deductions 80CCG 
        public static void Deduction80CCG(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double GTI)
        {
            double gssRes = 0;
            double tempETF = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], "FII Rajiv Gandhi Equity Scheme", Conversion.C.Str(hsh["ProfessionalTax"])));
            // The threshold is tested against GetGTI(), not the GTI argument; above 1200000
            // nothing is written, so drResult keeps whatever values it already had.
            if (GetGTI() <= 1200000)
            {
                // Half of the item amount is the claim, e.g. 60000 gives 30000, which is then
                // paired with the 25000 ceiling.
                double tempEmp80CCG = tempETF / 2;

                double[] arrvalue1 = new double[2] { tempEmp80CCG, 25000 };
                gssRes = CommonFunctions.GetMinimum(arrvalue1);

                drResult["Amount"] = gssRes;
                drResult["Actual_Amount"] = gssRes;

                drResult["claimStatus"] = 0;
                drResult["itemHead"] = 0;

                drResult["aaSequence"] = gssRes;
                drResult["itemHead"] = 0;
            }
        }

        //Following function calculates Chapter VI A deduction 80TTA
        public static void Deduction80TTA(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double GTI)
        {
            double tempCA = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], "Sec.80TTA saving account interest", Conversion.C.Str(hsh["ProfessionalTax"])));

            // The savings interest amount is paired with a 10000 ceiling; no monthly row or
            // investment limit takes part.
            double[] arrvalue = new double[2] { tempCA, 10000 };
            double result = CommonFunctions.GetMinimum(arrvalue);

            drResult["Amount"] = result;
            drResult["Actual_Amount"] = result;

            drResult["claimStatus"] = 0;
            drResult["itemHead"] = 0;

            drResult["aaSequence"] = result;
            drResult["itemHead"] = 0;
        }

        //Following function calculates Chapter VI A deduction 80EE
        public static void Deduction80EE(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double GTI)
        {
            double tempCA = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], "Sec.80EE interset on housing loan", Conversion.C.Str(hsh["ProfessionalTax"])));
            double result = tempCA;
            // The housing loan interest amount is paired with a 50000 ceiling, with no other
            // input.
            double[] arrvalue = new double[2] { result, 50000 };

            result = CommonFunctions.GetMinimum(arrvalue);

            drResult["Amount"] = result;
            drResult["Actual_Amount"] = result;

            drResult["claimStatus"] = 0;
            drResult["itemHead"] = 0;

            drResult["aaSequence"] = result;
            drResult["itemHead"] = 0;
        }

        //Following function calculates Chapter VI A deduction 80CCDEmployer
        public static void Deduction80CCDEmployer(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double GTI)
        {
            DataRow drTemp = null;
            DataTable dt = dtMonthlyData;
            DataView dv = dt.DefaultView;
            // This quarter's monthly row for the section below supplies an amount added to the
            // salary item.
            dv.RowFilter = "Section ='3 - Positive income - FMRPs' And QuarterNo = " + Conversion.C.Int(hsh["QuarterNo"]);

            drTemp = GetDataRow(dv);
            dv.RowFilter = string.Empty;

            double tempAC2Amt = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], "de your-tax service", Conversion.C.Str(hsh["ProfessionalTax"])));
            tempAC2Amt += drTemp == null ? 0 : Conversion.C.Dbl(drTemp["Amount"]);

            // Same whole-table sum as in Deduction80CCD: every quarter's rows for that section,
            // not just the current one.
            double tempBasicSalaryAmt = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtMonthlyData.Compute("SUM(Amount)", "Section='OPQ -Fees to school -80-CFAAAA10A'")));
            // Ten percent of that sum, rounded to a whole number with Math.Round's default
            // midpoint rule, which rounds to even: 4565 gives 456.5, stored as 456; 456789 gives
            // 45678.9, stored as 45679.
            double tempLAH1 = Math.Round((tempBasicSalaryAmt * 10) / 100, 0);



            // Unlike Deduction80CCD, there is no step against Rates.InvestmentLimit; only the
            // claimed amount and the ten percent figure are paired.
            double[] arrvalue = new double[2] { tempAC2Amt, tempLAH1 };
            double result = CommonFunctions.GetMinimum(arrvalue);

            drResult["Amount"] = result;
            drResult["Actual_Amount"] = result;

            drResult["claimStatus"] = 0;
            drResult["itemHead"] = 0;

            drResult["aaSequence"] = result;
            drResult["itemHead"] = 0;

        }

        //Following function calculates Chapter VI A deduction 80GGC
        public static void Deduction80GGC(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double GTI)
        {
            // The donation amount is stored as read, with no ceiling and no limit check.
            double tempGGGAmount = Conversion.C.Dbl(GetSalaryAmount(dsSalaryData.Tables["Salary"], "onation made to politi0cal Party or electoral trust u/s 80GGc", Conversion.C.Str(hsh["ProfessionalTax"])));

            double result = tempGGGAmount;
            drResult["Amount"] = result;
            drResult["Actual_Amount"] = result;

            drResult["claimStatus"] = 0;
            drResult["itemHead"] = 0;

            drResult["aaSequence"] = result;
            drResult["itemHead"] = 0;
        }

        #endregion//++++++++++++++++++ ENDS HERE GROSS TAXABLE INCOME +++++++++++++++++++++++++++++++++++

        #region ***********CALCULATE TOTAL INCOME STARTS HERE *******************************************************
        /// <summary>
        /// Returns the slab tax for the income in dbLesstRes, or a flat rate in one case, and sets
        /// the higher-rate flag as a side effect. dtSalaryData must have at least one row, because
        /// row 0 supplies the age date and the PAN.
        /// </summary>
        private static double mkAmount(DataTable dtSalaryData, double dbLesstRes, DataSet dsSalaryData)
        {
            Boolean currentmPnSal = ChkSeniorCitizen(Conversion.C.Date(dtSalaryData.Rows[0]["empAgeDate"]));
            Boolean chkpnSal = ChkSuperSeniorCitizen(Conversion.C.Date(dtSalaryData.Rows[0]["empAgeDate"]));
            // The flag is cleared on each call, so afterwards it reflects only the outcome of this
            // call.
            SetHigherRateApplied(false);
            Boolean chkflag = IsWomanTaxpayer(dtSalaryData);
            double exemptionLimit = 0, taxAt5Percent = 0, taxAt20Percent = 0, taxAt30Percent = 0, result = 0;

            // A senior gets a 300000 exemption limit and a super senior 500000; everyone else gets
            // 250000 in both of the other branches.
            if (currentmPnSal)
            {
                exemptionLimit = 300000;
                if (chkpnSal)
                {
                    exemptionLimit = 500000;
                }
            }
            else if (chkflag)// current user woman or not
            {//for woman
                exemptionLimit = 250000;// if woman taxpayer then basic exemption limit is
            }
            else
            {//nt a woman
                exemptionLimit = 250000;// if man tax payer then basic exemption limit is
            }

            // The extra 50000 is skipped when the limit is already 500000. A non-senior with
            // income 300000 gets a limit of 300000, and the last branch then gives (300000 -
            // 300000) * 5 / 100 = 0.
            if (dbLesstRes <= 350000 && exemptionLimit < 500000)
            {
                exemptionLimit += 50000;// if total income is up to 350000 then exemption limit is raised by 50000
            }

            // For income 1200000 with a 250000 limit: (500000 - 250000) * 5 / 100 = 12500, a fixed
            // 100000, and (1200000 - 1000000) * 30 / 100 = 60000, adding up to 172500.
            if (dbLesstRes > 1000000)
            {
                // for income more than 10 lacs
                taxAt5Percent = CommonFunctions.CheckNegative((500000 - exemptionLimit) * 5 / 100);
                // Fixed at (1000000 - 500000) * 20 / 100 = 100000, because all income in this
                // branch fills the whole band.
                taxAt20Percent = 100000;

                taxAt30Percent = CommonFunctions.CheckNegative((dbLesstRes - 1000000) * 30 / 100);

            }
            else if (dbLesstRes > 500000)
            {
                // for income more than 5 lacs and less tham 10 lacs
                taxAt5Percent = CommonFunctions.CheckNegative((500000 - exemptionLimit) * 5 / 100);
                // For income 800000 with a 250000 limit, the inner expressions give 12500 and
                // (800000 - 500000) * 20 / 100 = 60000, so the slab total is 72500.
                taxAt20Percent = CommonFunctions.CheckNegative((dbLesstRes - 500000) * 20 / 100);
            }
            else
            { // for income less than 5 lacs 
                // The five percent band runs from the exemption limit, e.g. income 450000 with a
                // 250000 limit gives (450000 - 250000) * 5 / 100 = 10000; with the 500000 limit
                // this expression is zero or below for any income in this branch.
                taxAt5Percent = CommonFunctions.CheckNegative((dbLesstRes - exemptionLimit) * 5 / 100);
            }
            result = taxAt5Percent + taxAt20Percent + taxAt30Percent;

            // Reads a flag from the Finance table by a fixed key, used exactly as it stands.
            Boolean chkFinanceAct = Conversion.C.Bool(GetFinanceValue(dsSalaryData.Tables["Finance"], "devD svE ~a Tˆ Awd vSa Hˆ gPt bhe 17 - aAv 47 Za TR~ kD Ar Pn vFka, gWC o SaDar"));

            // The flat rate is considered only when that flag is set and checkpan rejects the
            // empPAN value.
            if (chkFinanceAct && (!checkpan(dtSalaryData.Rows[0]["empPAN"].ToString())))
            {

                // Slab tax plus three percent, rounded away from zero: 72500 gives 72500 + 2175 =
                // 74675, and 12550 gives 376.5, rounded to 377.
                double allincoemAmt = result + Math.Round((result * 3) / 100, 0, MidpointRounding.AwayFromZero);

                double flatRateTax = (dbLesstRes * 20) / 100;

                // Income 800000 gives a flat 160000, above 74675, so the flat figure is returned
                // and the flag is set; when the slab result is 0 the slab result is kept even if
                // the flat figure is higher.
                if (flatRateTax > allincoemAmt)
                {
                    if (result > 0)
                    {
                        SetHigherRateApplied(true);
                        return flatRateTax;
                    }
                }

            }


            return result;
        }
        #endregion//++++++++++++++++++++ CALCULATE TOTAL INCOME ENDS HERE +++++++++++++++++++++++
    }
}
