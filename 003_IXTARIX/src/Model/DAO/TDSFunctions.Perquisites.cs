/*
 * Computes exemption and perquisite figures for individual salary heads of an income-tax
 * calculation and writes them into a result row. Each method reads amounts from tables in the
 * salary DataSet, mostly looked up by a key string plus the location id taken from the hsh
 * dictionary. It derives a gross amount and a capped or minimum amount, and most methods store
 * these in the same five result fields: exemption, exemption amount, IAmount, MinimumSalary and
 * net. Some methods temporarily set RowFilter on a table's shared DefaultView and clear it
 * afterwards. ConcessionalLoan also writes its medical totals back into hsh for later callers.
 */
using System;
using System.Data;

using IXTARIX.Model.Constant;
using Cts = IXTARIX.Model.Constant;
using IXTARIX.Mst;
using System.Collections.Specialized;
namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {

        #region Public Methods

        /// <summary>
        /// Works out the leave-travel figures for one head. The received amount comes from
        /// GetFormula, which uses the filter location id. The other three inputs are looked up
        /// under keys built from the head's FormulaNameFilter1 plus a suffix, using the plain
        /// location id. The result row's existing exemption-amount value is read and added to, so
        /// drResult must already hold a value in that field before this is called.
        /// </summary>
        public static void LTA(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // GetFormula is keyed by FilterLocationId, while the GetTextValue lookups below use
            // LocationId; the two hsh entries can differ.
            double dblTRSalaryReceived = GetFormula(drHeadList, dsSalaryData.Tables[TDSTREFormulaDef.TableName], Conversion.C.Str(hsh[Cts.Parameters.FilterLocationId]));
            double dblTaxesPaid = Conversion.C.Dbl(GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], Conversion.C.Str(drHeadList[Cts.FieldNames.FormulaNameFilter1] + Cts.FieldNames.MinimumAmountSuffix), Conversion.C.Str(hsh[Cts.Parameters.LocationId])));
            double dblMinimumOfActual = Conversion.C.Dbl(GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], Conversion.C.Str(drHeadList[Cts.FieldNames.FormulaNameFilter1] + Cts.FieldNames.MinimumOfActualSuffix), Conversion.C.Str(hsh[Cts.Parameters.LocationId])));
            double dblLTASalary = Conversion.C.Dbl(GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], Conversion.C.Str(drHeadList[Cts.FieldNames.FormulaNameFilter1] + Cts.FieldNames.LTASuffix), Conversion.C.Str(hsh[Cts.Parameters.LocationId])));
            double totalExemption = 0.0;
            // The exemption carried forward is the month's existing exemption plus the
            // minimum-of-actual value for this head.
            totalExemption = Conversion.C.Dbl(drMonthlyData[Cts.FieldNames.FieldformulaExemption]) + dblMinimumOfActual;
            double dblSalaryPayable = Conversion.C.Dbl(drHeadList[Cts.FieldNames.QualifyAmount]);
            // A QualifyAmount of zero means no qualifying amount was supplied. Only in that case
            // is the LTA salary added into the payable figure; otherwise the payable is the
            // smaller of received-plus-taxes and the qualifying amount.
            if (dblSalaryPayable == 0.0)
            {
                dblSalaryPayable = dblTRSalaryReceived + dblTaxesPaid + dblLTASalary;
            }
            else
            {
                dblSalaryPayable = CommonFunctions.GetMinimum(new double[] { dblTRSalaryReceived + dblTaxesPaid, dblSalaryPayable });
            }
            CommonFunctions.GetMinimum(new double[] { dblSalaryPayable, totalExemption });
            // Unlike most methods here, the exemption amount accumulates onto whatever drResult
            // already holds rather than being overwritten.
            drResult[Cts.FieldNames.FieldformulaExemption] = totalExemption;
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = CommonFunctions.CheckNegative(Conversion.C.Dbl(drResult[Cts.FieldNames.FieldformulaExemptionAmount]) + dblMinimumOfActual);
            // IAmount and MinimumSalary both get the smaller of the payable and the total
            // exemption.
            drResult[Cts.FieldNames.IAmount] = CommonFunctions.GetMinimum(new double[] { dblSalaryPayable, totalExemption });
            drResult[Cts.FieldNames.MinimumSalary] = CommonFunctions.GetMinimum(new double[] { dblSalaryPayable, totalExemption });
            // Net is the total exemption less the LTA salary and the payable, passed through
            // CheckNegative.
            drResult[Cts.FieldNames.NetAmount] = CommonFunctions.CheckNegative(totalExemption - dblLTASalary - dblSalaryPayable);
        }

        /// <summary>
        /// Derives one head's other-perks minimum and writes only the MinimumSalary field of
        /// drResult; the other result fields are left as the caller set them.
        /// </summary>
        public static void AnyOtherPerks(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblTRSalaryReceived = GetFormula(drHeadList, dsSalaryData.Tables[TDSTREFormulaDef.TableName], Conversion.C.Str(hsh[Cts.Parameters.FilterLocationId]));
            double dblTaxesPaid = Conversion.C.Dbl(GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], Conversion.C.Str(drHeadList[Cts.FieldNames.FormulaNameFilter1] + Cts.FieldNames.MinimumAmountSuffix), Conversion.C.Str(hsh[Cts.Parameters.LocationId])));
            double dblTotalLaunchGiftDomestice = Conversion.C.Dbl(drHeadList[Cts.FieldNames.TotalAmount]);
            double dblSalaryPayable = Conversion.C.Dbl(drHeadList[Cts.FieldNames.QualifyAmount]);
            // A positive TotalAmount replaces the qualifying amount with the capped value from
            // GetDomesticCapValue for this month's data.
            if (dblTotalLaunchGiftDomestice > 0)
            {
                dblSalaryPayable = GetDomesticCapValue(dblTotalLaunchGiftDomestice, drMonthlyData);
            }

            // A zero payable here, whether from QualifyAmount or from the cap, falls back to
            // received plus taxes paid. Otherwise the payable is held to the smaller of the two.
            if (dblSalaryPayable == 0.0)
            {
                dblSalaryPayable = dblTRSalaryReceived + dblTaxesPaid;
            }
            else
            {
                dblSalaryPayable = CommonFunctions.GetMinimum(new double[] { dblTRSalaryReceived + dblTaxesPaid, dblSalaryPayable });
            }
            // The result is capped by the month's existing exemption figure.
            drResult[Cts.FieldNames.MinimumSalary] = CommonFunctions.GetMinimum(new double[] { dblSalaryPayable, Conversion.C.Dbl(drMonthlyData[Cts.FieldNames.FieldformulaExemption]) });
        }

        /// <summary>
        /// Builds the yearly education-allowance exemption from twelve per-month flags and amounts,
        /// indexed from April (0) to March (11). Each eligible month adds a percentage share of a
        /// yearly base sum, chosen by schooling location, and may add a hostel share. The total is
        /// then compared with a cap built from a formula value and May's monthly exemption.
        /// </summary>
        private static void EducationAllowance(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, DataTable dtStateData)
        {
            double dblSauantyFormulaMinSAmt = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldMinOfAmt, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblSEducationFormulaMinSAmt = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldMonthlyEduAmount, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            // Per-month inputs filled from the TDSET table, one slot per month starting with
            // April.
            bool[] blnMonth = new bool[12];
            bool[] blnIsChild = new bool[12];
            string[] strEducationFlag = new string[12];
            string[] strSchoolingLocation = new string[12];
            Double[] dblActualAmount = new Double[12];
            Double[] dblHostelAmount = new Double[12];
            double dblAllowanceEduAmount = 0.0, dblTotalAllowanceHostel = 0.0, dblEduAmountPerMonthThisYear = 0.0;
            int currMonth = 0;
            int monthIndex = 0;
            double dblLWPAmountMaternityMonths = 0;
            double dblSalaryPaymentMonths = 0;
            DataView dvMonthlyData = dtMonthlyData.DefaultView;
            // Walks the state rows from the last one backwards and stops at the first row whose
            // year is not the tax year. Only the trailing run of rows for the tax year is summed,
            // so the table is expected to end with that year's rows.
            for (int j = dtStateData.Rows.Count - 1; j >= 0; j--)
            {
                if (Conversion.C.Int(dtStateData.Rows[j][Cts.FieldNames.Fieldyear]) != Conversion.C.Int(hsh[Cts.FieldNames.FieldTaxYear]))
                {
                    break;
                }
                // Only LWP and Maternity state types contribute their duties value to the base
                // sum. The comparison uses ToUpper, so the stored case does not matter.
                if (Conversion.C.Str(dtStateData.Rows[j][Cts.FieldNames.Fieldstate_type]).ToUpper() == Cts.StateTypes.LWP || Conversion.C.Str(dtStateData.Rows[j][Cts.FieldNames.Fieldstate_type]).ToUpper() == Cts.StateTypes.Maternity)
                {
                    dblLWPAmountMaternityMonths += Conversion.C.Dbl(dtStateData.Rows[j][Cts.FieldNames.FieldstdDuties]);
                }

            }

            // The month filter is a month-code constant with the tax year appended. GetFirstRow
            // can yield null when nothing matches, which is handled where the April and May rows
            // are used.
            dvMonthlyData.RowFilter = Cts.MonthsCodes.April + Conversion.C.Int(hsh[Cts.FieldNames.FieldTaxYear]);
            DataRow drAprMonthlydata = GetFirstRow(dvMonthlyData);
            // DefaultView is the single shared view of the table, so the filter is cleared before
            // building the next one; otherwise later users of dtMonthlyData.DefaultView would see
            // it.
            dvMonthlyData.RowFilter = string.Empty;
            dvMonthlyData.RowFilter = Cts.MonthsCodes.May + Conversion.C.Int(hsh[Cts.FieldNames.FieldTaxYear]);
            DataRow drMayMonthlydata = GetFirstRow(dvMonthlyData);
            dvMonthlyData.RowFilter = string.Empty;
            string strFindMonth = Cts.MonthsCodes.October + Conversion.C.Int(hsh[Cts.FieldNames.FieldTaxYear]);

            // Compute runs against the table itself rather than the filtered view, using the
            // expression and October filter string given here. The result goes through ToString
            // and then to a double.
            dblSalaryPaymentMonths = Conversion.C.Dbl(dtMonthlyData.Compute(CommonFunctions.ConvertDataType, strFindMonth).ToString());
            // The computed October figure is subtracted from the summed state duties; the
            // remainder is the base used for the percentage shares below.
            dblLWPAmountMaternityMonths -= dblSalaryPaymentMonths;

            FillBoolArray(dsSalaryData.Tables[TDSET.TableName], TDSET.FieldMonthFlag, blnMonth);
            FillBoolArray(dsSalaryData.Tables[TDSET.TableName], TDSET.FieldHostelFlag, blnIsChild);
            FillStringArray(dsSalaryData.Tables[TDSET.TableName], TDSET.FieldEducationType, strEducationFlag);
            FillStringArray(dsSalaryData.Tables[TDSET.TableName], TDSET.FieldSchoolType, strSchoolingLocation);
            FillDoubleArray(dsSalaryData.Tables[TDSET.TableName], TDSET.FieldActualAmount, dblActualAmount);
            FillDoubleArray(dsSalaryData.Tables[TDSET.TableName], TDSET.FieldHostelAmount, dblHostelAmount);

            // Counts the eligible months. The base sum is split evenly across this count, and
            // because a month is only priced when its own flag is set, the count is at least 1
            // wherever it is used as a divisor.
            int intMonthCount = 0;
            for (int k = 0; k <= 11; k++)
            {
                if (blnMonth[k])
                {
                    intMonthCount++;
                }
            }

            // The loop runs i from 4 to 15 so months are visited in fiscal order. For example, i =
            // 13 gives monthIndex 1 (January) and currMonth 1 + 8 = 9, while i = 4 gives
            // monthIndex 4 and currMonth 0 (April).
            for (int i = 4; i <= 15; i++)
            {
                if (i > 12)
                {
                    monthIndex = i - 12;
                }
                else
                {
                    monthIndex = i;
                }

                if (monthIndex >= 4)
                {
                    currMonth = monthIndex - 4;
                }
                else
                {
                    currMonth = monthIndex + 8;
                }

                if (blnMonth[currMonth])
                {
                    // Case-insensitive comparisons pick the rate from the schooling location: 15,
                    // 10 or 7.5 percent of the base, divided by the eligible-month count. Any
                    // other location gives zero.
                    if (strEducationFlag[currMonth].ToUpper() == Cts.StateTypes.Child)
                    {
                        if (strSchoolingLocation[currMonth].ToUpper() == Cts.StateTypes.OutSideIndia)
                        {
                            // Example: a base of 12000 over 6 eligible months gives 12000 * 15 /
                            // 100 / 6 = 300 for this month.
                            dblEduAmountPerMonthThisYear = dblLWPAmountMaternityMonths * 15 / 100 / intMonthCount;
                        }
                        else if (strSchoolingLocation[currMonth].ToUpper() == Cts.StateTypes.OutSide)
                        {
                            dblEduAmountPerMonthThisYear = dblLWPAmountMaternityMonths * 10 / 100 / intMonthCount;
                        }
                        else if (strSchoolingLocation[currMonth].ToUpper() == Cts.StateTypes.India)
                        {
                            dblEduAmountPerMonthThisYear = dblLWPAmountMaternityMonths * 7.5 / 100 / intMonthCount;
                        }
                        else
                        {
                            dblEduAmountPerMonthThisYear = 0;
                        }

                        // When the hostel flag is set, 10 percent of that month's hostel amount is
                        // added on top of the location share.
                        if (blnIsChild[currMonth])
                        {
                            dblEduAmountPerMonthThisYear += dblHostelAmount[currMonth] * 10 / 100;
                        }
                    }
                    else if (strEducationFlag[currMonth].ToUpper() == Cts.StateTypes.PostGraduateChild)
                    {
                        // For a post-graduate child the month gets GetMinimum of the actual amount
                        // and the 15 percent share of the base.
                        double[] dblMulArray = new double[]
                            { dblActualAmount[currMonth], dblLWPAmountMaternityMonths * 15 / 100 / intMonthCount };
                        dblEduAmountPerMonthThisYear = CommonFunctions.GetMinimum(dblMulArray);
                    }
                }
                else
                {
                    dblEduAmountPerMonthThisYear = 0;
                }

                // Every iteration adds the current month figure; months whose flag is off have it
                // set to zero just above.
                dblAllowanceEduAmount += dblEduAmountPerMonthThisYear;
            }
            // The yearly total also includes a formula value and April's existing exemption, or
            // zero when no April row was found.
            dblAllowanceEduAmount += dblSauantyFormulaMinSAmt;
            dblAllowanceEduAmount += drAprMonthlydata == null ? 0.0 : Conversion.C.Dbl(drAprMonthlydata[Cts.FieldNames.FieldformulaExemption]);

            // The cap is a formula value plus May's existing exemption, or zero when no May row
            // was found.
            dblTotalAllowanceHostel = dblSEducationFormulaMinSAmt + (drMayMonthlydata == null ? 0.0 : Conversion.C.Dbl(drMayMonthlydata[Cts.FieldNames.FieldformulaExemption]));

            double[] dblArr = new double[2];
            dblArr[0] = dblAllowanceEduAmount;
            dblArr[1] = dblTotalAllowanceHostel;
            // dblTotalAllowanceHostel is reused to hold GetMinimum of the total and the cap. That
            // result goes to IAmount and MinimumSalary, and net is the total less it.
            dblTotalAllowanceHostel = CommonFunctions.GetMinimum(dblArr);
            drResult[Cts.FieldNames.FieldformulaExemption] = dblAllowanceEduAmount;
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = dblAllowanceEduAmount;
            drResult[Cts.FieldNames.IAmount] = dblTotalAllowanceHostel;
            drResult[Cts.FieldNames.MinimumSalary] = dblTotalAllowanceHostel;
            drResult[Cts.FieldNames.NetAmount] = dblAllowanceEduAmount - dblTotalAllowanceHostel;
        }

        /// <summary>
        /// Computes the hostel-allowance exemption month by month from the TDSEHFormulaValues
        /// table, with the same April-first month indexing as EducationAllowance. Each flagged
        /// month adds an amount chosen by education location and payment type. The running total is
        /// put through CheckNegative and a formula value is added; IAmount is GetMinimum of that
        /// and a monthly formula value.
        /// </summary>
        private static void HostelAllowance(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double dblEducationFormulaMinSAmt = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldHostelMinOfAmt, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblMEducationFormulaMinSAmt = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldHostelMonthlyAmount, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));

            bool[] blnMonth = new bool[12];
            string[] strPaymentType = new string[12];
            string[] strEduLocation = new string[12];
            string[] strOutsideCityBuilding = new string[12];
            string[] strChildAdult = new string[12];
            double[] dblClaimAmount = new double[12];
            double[] dblOtherAmount = new double[12];
            double dblAllowanceAmount = 0.0;
            double dblMinimumAmount = 0.0;
            int monthIndex = 0;
            int currMonth = 0;

            // Fills the twelve per-month inputs for this method, one slot per month starting with
            // April.
            FillBoolArray(dsSalaryData.Tables[TDSEHFormulaValues.TableName], TDSEHFormulaValues.FieldMonthFlag, blnMonth);
            FillStringArray(dsSalaryData.Tables[TDSEHFormulaValues.TableName], TDSEHFormulaValues.FieldPaymentType, strPaymentType);
            FillStringArray(dsSalaryData.Tables[TDSEHFormulaValues.TableName], TDSEHFormulaValues.FieldEduLocation, strEduLocation);
            FillStringArray(dsSalaryData.Tables[TDSEHFormulaValues.TableName], TDSEHFormulaValues.FieldCityBuilding, strOutsideCityBuilding);
            FillStringArray(dsSalaryData.Tables[TDSEHFormulaValues.TableName], TDSEHFormulaValues.FieldChildAdult, strChildAdult);
            FillDoubleArray(dsSalaryData.Tables[TDSEHFormulaValues.TableName], TDSEHFormulaValues.FieldClaimAmount, dblClaimAmount);
            FillDoubleArray(dsSalaryData.Tables[TDSEHFormulaValues.TableName], TDSEHFormulaValues.FieldOtherAmount, dblOtherAmount);

            double allowanceAmount = 0.0;
            double deductionAmt = 0.0;
            double dblChildAllowanceAmount = 0.0;
            // Same fiscal-order mapping as in EducationAllowance: i = 4 to 15 becomes currMonth 0
            // to 11, with January at 9.
            for (int i = 4; i <= 15; i++)
            {
                if (i > 12)
                {
                    monthIndex = i - 12;
                }
                else
                {
                    monthIndex = i;
                }

                if (monthIndex >= 4)
                {
                    currMonth = monthIndex - 4;
                }
                else
                {
                    currMonth = monthIndex + 8;
                }

                if (blnMonth[currMonth])
                {
                    // Reset each month so an unflagged or unmatched month cannot inherit the
                    // previous month's fixed amounts.
                    allowanceAmount = 0.0;
                    deductionAmt = 0.0;
                    // The string comparisons in this method are exact and case-sensitive, unlike
                    // the ToUpper comparisons in EducationAllowance.
                    if (strEduLocation[currMonth] == Cts.StateTypes.Indian || strEduLocation[currMonth] == Cts.StateTypes.Outside)
                    {
                        // The fixed monthly amount depends on building versus within-city and
                        // Indian versus outside: 2400, 900, 1800 or 600. Any other combination
                        // leaves it at zero.
                        if (strOutsideCityBuilding[currMonth] == Cts.StateTypes.Building && strEduLocation[currMonth] == Cts.StateTypes.Indian)
                        {
                            allowanceAmount = 2400.0;
                        }
                        else if (strOutsideCityBuilding[currMonth] == Cts.StateTypes.Building && strEduLocation[currMonth] == Cts.StateTypes.Outside)
                        {
                            allowanceAmount = 900.0;
                        }
                        else if (strOutsideCityBuilding[currMonth] == Cts.StateTypes.WithinCity && strEduLocation[currMonth] == Cts.StateTypes.Indian)
                        {
                            allowanceAmount = 1800.0;
                        }
                        else if (strOutsideCityBuilding[currMonth] == Cts.StateTypes.WithinCity && strEduLocation[currMonth] == Cts.StateTypes.Outside)
                        {
                            allowanceAmount = 600.0;
                        }

                        // For an adult an extra 900 is set, and it is added to the fixed amount in
                        // the branches below.
                        if (strChildAdult[currMonth] == Cts.StateTypes.Adult)
                        {
                            deductionAmt = 900.0;
                        }
                    }

                    // A Supreme location takes the claim and other amounts as they are, without
                    // the fixed amounts.
                    if (strEduLocation[currMonth] == Cts.StateTypes.Supreme)
                    {
                        dblChildAllowanceAmount = dblChildAllowanceAmount + dblClaimAmount[currMonth] + dblOtherAmount[currMonth];
                    }
                    else if (strEduLocation[currMonth] == Cts.StateTypes.Indian || strEduLocation[currMonth] == Cts.StateTypes.Outside)
                    {
                        // For Reimbursement the month adds CheckNegative of fixed amount plus
                        // adult amount plus the other amount; the claim amount is not used.
                        if (strPaymentType[currMonth] == Cts.StateTypes.Reimbursement)
                        {
                            dblChildAllowanceAmount += CommonFunctions.CheckNegative(allowanceAmount + deductionAmt + dblOtherAmount[currMonth]);
                        }
                        else if (strPaymentType[currMonth] == Cts.StateTypes.Allowance)
                        {
                            // For Allowance the month adds claim plus other and takes away
                            // CheckNegative of the fixed and adult amounts. Example: claim 3000,
                            // other 0, Building and Indian, adult gives 3000 - (2400 + 900) = -300
                            // for that month. That lowers the running total, which is only passed
                            // through CheckNegative after the loop.
                            dblChildAllowanceAmount = dblChildAllowanceAmount + dblClaimAmount[currMonth] + dblOtherAmount[currMonth] - CommonFunctions.CheckNegative(allowanceAmount + deductionAmt);
                        }
                        else if (strPaymentType[currMonth] == Cts.StateTypes.Fixed)
                        {
                            // For Fixed the month adds CheckNegative of the claim less 900.
                            // Payment types other than these three add nothing.
                            dblChildAllowanceAmount += CommonFunctions.CheckNegative(dblClaimAmount[currMonth] - 900.0);
                        }
                    }
                }
            }
            // The whole-year total goes through CheckNegative only here, after every month's
            // figure has been summed.
            dblChildAllowanceAmount = CommonFunctions.CheckNegative(dblChildAllowanceAmount);
            dblAllowanceAmount = dblChildAllowanceAmount;
            dblAllowanceAmount += dblEducationFormulaMinSAmt;

            double[] dblArr = new double[2];
            dblArr[0] = dblAllowanceAmount;
            dblArr[1] = dblMEducationFormulaMinSAmt;
            // IAmount and MinimumSalary get GetMinimum of the allowance and the monthly formula
            // value, and net is the allowance less that value.
            dblMinimumAmount = CommonFunctions.GetMinimum(dblArr);

            drResult[Cts.FieldNames.FieldformulaExemption] = dblAllowanceAmount;
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = dblAllowanceAmount;
            drResult[Cts.FieldNames.IAmount] = dblMinimumAmount;
            drResult[Cts.FieldNames.MinimumSalary] = dblMinimumAmount;
            drResult[Cts.FieldNames.NetAmount] = dblAllowanceAmount - dblMinimumAmount;

        }

        /// <summary>
        /// Values the perquisite on loans that are over 20000 and still outstanding. Each loan is
        /// stepped month by month across the accounting year: processed months use recorded
        /// interest and principal recoveries, and later months are projected only when the
        /// projection flag is Yes. Each month's perquisite is the closing outstanding balance times
        /// the benchmark rate over twelve. The exemption is GetMinimum of the perquisite and
        /// recoveries plus interest, and medical-loan totals are written back into hsh.
        /// </summary>
        private static void ConcessionalLoan(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            DataTable dtLoan = dsSalaryData.Tables[TDSLoan.TableName];
            DataView dvRecovery = dsSalaryData.Tables[TDSLoanRecovery.TableName].DefaultView;
            DataView dvInterest = dsSalaryData.Tables[TDSLoanInterest.TableName].DefaultView;
            double dblPerquisite = 0.0;
            double dblOutstanding = 0.0;
            double dblMonthlyPerquisite = 0.0;
            double dblInterestRecovered = 0.0;
            double dblPrincipalRecovered = 0.0;
            double dblExemption = 0.0;
            // Amounts from earlier periods, looked up by location id, are added to this period's
            // totals at the end.
            double dblPreviousPerquisite = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldLoanPerquisiteAmount, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblPreviousRecovered = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldLoanRecoveredAmount, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            int monthIndex = 0;
            int yearMonth = 0;
            double dblInterestCharged = 0.0;
            double dblMedicalAmount = 0.0;
            double dblTotalPerquisite = 0.0;
            double dblTotalInterestCharged = 0.0;
            double dblTotalMedicalAmount = 0.0;
            double dblTotalInterestRecovered = 0.0;
            double dblTotalPrincipalRecovered = 0.0;
            bool blnMedicalLoan = false;
            double dblLastProcessedMonth = 0.0;

            // Finds the largest year-month (YYYYMM) among processed months. Months after it count
            // as projected; with no processed rows it stays 0, so every month counts as projected.
            for (int i = 0; i < dsSalaryData.Tables[TDSProcessedMonths.TableName].Rows.Count; i++)
            {
                if (dblLastProcessedMonth < Conversion.C.Int(dsSalaryData.Tables[TDSProcessedMonths.TableName].Rows[i][Cts.FieldNames.FieldYearMonth]))
                {
                    dblLastProcessedMonth = Conversion.C.Int(dsSalaryData.Tables[TDSProcessedMonths.TableName].Rows[i][Cts.FieldNames.FieldYearMonth]);
                }
            }

            for (int i = 0; i < dtLoan.Rows.Count; i++)
            {
                DataRow drLoan = dtLoan.Rows[i];
                // A loan is taken only if its amount exceeds 20000 and some of it has not been
                // recovered. For example, a 25000 loan with 25000 recovered is skipped.
                if (Conversion.C.Dbl(drLoan[TDSLoan.FieldLoanAmount]) > 20000.0 && Conversion.C.Dbl(drLoan[TDSLoan.FieldLoanAmount]) - Conversion.C.Dbl(drLoan[TDSLoan.FieldRecoveredAmount]) > 0.0)
                {
                    blnMedicalLoan = false;
                    if (Conversion.C.Str(drLoan[TDSLoan.FieldLoanType]) == Cts.StateTypes.MedicalLoan)
                    {
                        blnMedicalLoan = true;
                    }
                    dblOutstanding = Conversion.C.Dbl(drLoan[TDSLoan.FieldLoanAmount]) - Conversion.C.Dbl(drLoan[TDSLoan.FieldRecoveredAmount]);
                    DateTime dtLoanDate = Conversion.C.Date(drLoan[TDSLoan.FieldLoanDate]);
                    // Builds a YYYYMM string from the loan date; July 2023 gives "202307".
                    string strLoanYearMonth = dtLoanDate.Year + dtLoanDate.Month.ToString().PadLeft(2, '0');

                    int startMonth = 0;
                    // The accounting year string supplies the start year from its first four
                    // characters and the end year from the four characters starting at index 5. A
                    // loan dated before April of the start year begins at April (4).
                    if (Conversion.C.Int(strLoanYearMonth) < Conversion.C.Int(AppManager.AccountingYear.Substring(0, 4) + Cts.MonthsCodes.AprilSuffix))
                    {
                        startMonth = 4;
                    }
                    else if (Conversion.C.Int(strLoanYearMonth) > Conversion.C.Int(AppManager.AccountingYear.Substring(5, 4) + Cts.MonthsCodes.MarchSuffix))
                    {
                        // A loan dated after March of the end year gets 16, which is past the loop
                        // limit of 15, so no months are processed for it.
                        startMonth = 16;
                    }
                    else
                    {
                        // A loan inside the year starts at its own month, with January to March
                        // moved to 13 to 15. For example, February gives 14, so only February and
                        // March of the end year are visited.
                        startMonth = dtLoanDate.Month;
                        if (startMonth >= 1 && startMonth <= 3)
                        {
                            startMonth += 12;
                        }
                    }

                    // Months 13 to 15 map back to January to March with the end year, and the rest
                    // use the start year, giving yearMonth values such as 202402.
                    for (int j = startMonth; j <= 15; j++)
                    {
                        if (j > 12)
                        {
                            monthIndex = j - 12;
                            yearMonth = Conversion.C.Int(AppManager.AccountingYear.Substring(5, 4) + monthIndex.ToString().PadLeft(2, '0'));
                        }
                        else
                        {
                            monthIndex = j;
                            yearMonth = Conversion.C.Int(AppManager.AccountingYear.Substring(0, 4) + monthIndex.ToString().PadLeft(2, '0'));
                        }
                        dblMedicalAmount = 0.0;
                        dblInterestCharged = 0.0;
                        dblInterestRecovered = 0.0;
                        dblPrincipalRecovered = 0.0;

                        // The recovery and interest views are filtered to this loan and calendar
                        // month. The recovery view is also read after the branch to reduce the
                        // outstanding balance.
                        dvRecovery.RowFilter = Cts.Filters.LoanIdFilter + Conversion.C.Int(drLoan[TDSLoan.FieldLoanId]) + Cts.Filters.RecoveryMonthFilter + monthIndex;
                        dvInterest.RowFilter = Cts.Filters.LoanIdFilter + Conversion.C.Int(drLoan[TDSLoan.FieldLoanId]) + Cts.Filters.InterestMonthFilter + monthIndex;

                        // A month later than the last processed month is a projection.
                        if (yearMonth > dblLastProcessedMonth)
                        {
                            // Without the projection flag the loop for this loan stops at the
                            // first unprocessed month, so only actual months are counted.
                            if (Conversion.C.Str(hsh[Cts.Parameters.ProjectionFlag]) != Cts.StateTypes.Yes)
                            {
                                break;
                            }

                            // A fixed-interest loan treats the rate field as a monthly amount. A
                            // percent-interest loan charges a monthly share of the outstanding
                            // balance, and other types charge nothing.
                            if (Conversion.C.Str(drLoan[TDSLoan.FieldInterestType]) == Cts.StateTypes.FixedInterest)
                            {
                                dblInterestCharged = Conversion.C.Dbl(drLoan[TDSLoan.FieldInterestRate]);
                            }
                            else if (Conversion.C.Str(drLoan[TDSLoan.FieldInterestType]) == Cts.StateTypes.PercentInterest)
                            {
                                // Example: outstanding 120000 at 6 percent gives 120000 * 6 / 100
                                // / 12 = 600, rounded half away from zero.
                                dblInterestCharged = Math.Round(dblOutstanding * Conversion.C.Dbl(drLoan[TDSLoan.FieldInterestRate]) / 100.0 / 12.0, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                dblInterestCharged = 0.0;
                            }

                            // With an instalment set, the projected medical amount is GetMinimum
                            // of (instalment less interest, through CheckNegative) and the loan's
                            // medical amount. Without one, the medical amount field is used
                            // directly.
                            if (Conversion.C.Dbl(drLoan[TDSLoan.FieldInstalmentAmount]) > 0.0)
                            {
                                double[] dblArr = new double[2];
                                dblArr[0] = CommonFunctions.CheckNegative(Conversion.C.Dbl(drLoan[TDSLoan.FieldInstalmentAmount]) - dblInterestCharged);
                                dblArr[1] = Conversion.C.Dbl(drLoan[TDSLoan.FieldMedicalAmount]);
                                dblMedicalAmount = CommonFunctions.GetMinimum(dblArr);
                            }
                            else
                            {
                                dblMedicalAmount = Conversion.C.Dbl(drLoan[TDSLoan.FieldMedicalAmount]);
                            }
                        }
                        else
                        {
                            // For processed months the recorded interest and principal come from
                            // the first matching row of each view, or zero when there is none.
                            if (dvInterest.Count > 0)
                            {
                                dblInterestRecovered = Conversion.C.Dbl(dvInterest[0][TDSLoanInterest.FieldInterestAmount]);
                            }
                            else
                            {
                                dblInterestRecovered = 0.0;
                            }

                            if (dvRecovery.Count > 0)
                            {
                                dblPrincipalRecovered = Conversion.C.Dbl(dvRecovery[0][TDSLoanRecovery.FieldRecoveryAmount]);
                            }
                            else
                            {
                                dblPrincipalRecovered = 0.0;
                            }
                        }

                        // A recorded recovery reduces the balance for both processed and projected
                        // months. The projected medical amount is then taken off as well, and the
                        // result goes through CheckNegative.
                        if (dvRecovery.Count > 0)
                        {
                            dblOutstanding -= Conversion.C.Dbl(dvRecovery[0][TDSLoanRecovery.FieldRecoveryAmount]);
                        }
                        dblOutstanding = CommonFunctions.CheckNegative(dblOutstanding - dblMedicalAmount);
                        // The perquisite is charged on the balance after this month's reductions.
                        // Example: 100000 at a 9 percent benchmark gives 100000 * 9 / 100 / 12 =
                        // 750.
                        dblMonthlyPerquisite = Math.Round(dblOutstanding * Conversion.C.Dbl(drLoan[TDSLoan.FieldBenchmarkRate]) / 100.0 / 12.0, 0, MidpointRounding.AwayFromZero);

                        // For non-medical loans the medical and principal figures are cleared only
                        // after they have reduced the balance, so they lower the outstanding
                        // amount but are not added to the medical totals.
                        if (!blnMedicalLoan)
                        {
                            dblMedicalAmount = 0.0;
                            dblPrincipalRecovered = 0.0;
                        }

                        dblTotalInterestCharged += dblInterestCharged;
                        dblTotalMedicalAmount += dblMedicalAmount;
                        dblTotalInterestRecovered += dblInterestRecovered;
                        dblTotalPrincipalRecovered += dblPrincipalRecovered;
                        dblTotalPerquisite += dblMonthlyPerquisite;

                        // Once the balance reaches zero the loan contributes no further months.
                        if (dblOutstanding <= 0.0)
                        {
                            break;
                        }
                    }
                }
            }

            // The exemption is previously recovered plus interest recovered plus interest charged,
            // and the perquisite includes the earlier-period amount.
            dblExemption = dblPreviousRecovered + dblTotalInterestRecovered + dblTotalInterestCharged;
            dblPerquisite = dblTotalPerquisite + dblPreviousPerquisite;

            double[] dblMinArr = new double[2];
            dblMinArr[0] = dblPerquisite;
            dblMinArr[1] = dblExemption;
            // The exemption is replaced by GetMinimum of the perquisite and the exemption before
            // it is stored in IAmount and MinimumSalary.
            dblExemption = CommonFunctions.GetMinimum(dblMinArr);

            drResult[Cts.FieldNames.FieldformulaExemption] = dblPerquisite;
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = dblPerquisite;
            drResult[Cts.FieldNames.IAmount] = dblExemption;
            drResult[Cts.FieldNames.MinimumSalary] = dblExemption;
            drResult[Cts.FieldNames.NetAmount] = dblPerquisite - dblExemption;

            // Medical totals are left in hsh as a side effect, for whatever reads these keys after
            // this method.
            hsh[Cts.Parameters.EmpSalaryMedicalAmt] = dblTotalMedicalAmount;
            hsh[Cts.Parameters.EmpSalaryMedicalIncome] = dblTotalPrincipalRecovered;
            hsh[Cts.Parameters.EmpTotMedicalIncome] = dblTotalPrincipalRecovered + dblTotalMedicalAmount;
        }

        /// <summary>
        /// Treats the holiday fare plus other allowances as the total. IAmount and MinimumSalary
        /// get GetMinimum of that total and the individual limit, and net is the total less that
        /// value.
        /// </summary>
        private static void ExHolidayJourney(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double totalExemption = 0.0;
            double dblSalaryPayable = 0.0;
            double dblTRSalaryReceived = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldHolidayFare, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblLimit = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldLeaveTravelAssistiveForIndividual, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblTaxesPaid = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldOtherAllowances, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            dblSalaryPayable = dblLimit;
            totalExemption = dblTRSalaryReceived + dblTaxesPaid;

            double[] dblArr = new double[2];
            dblArr[0] = totalExemption;
            dblArr[1] = dblSalaryPayable;
            dblSalaryPayable = CommonFunctions.GetMinimum(dblArr);

            drResult[Cts.FieldNames.FieldformulaExemption] = totalExemption;
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = totalExemption;
            drResult[Cts.FieldNames.IAmount] = dblSalaryPayable;
            drResult[Cts.FieldNames.MinimumSalary] = dblSalaryPayable;
            drResult[Cts.FieldNames.NetAmount] = totalExemption - dblSalaryPayable;

        }

        /// <summary>
        /// Gift voucher amount against its limit; the shared SetMinimumResult writes the five
        /// fields.
        /// </summary>
        private static void GiftVoucher(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double dblAmount = 0.0;
            double dblMinimumAmount = 0.0;
            double dblActual = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldGiftVoucherAmount, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblLimit = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldGiftVoucherLimit, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            dblMinimumAmount = dblLimit;
            dblAmount = dblActual;
            SetMinimumResult(drResult, dblAmount, dblMinimumAmount);
        }

        /// <summary>
        /// Same pattern as GiftVoucher, using the club expenditure amount and limit keys.
        /// </summary>
        private static void ClubExpenditure(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double dblAmount = 0.0;
            double dblMinimumAmount = 0.0;
            double dblActual = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldClubExpenditureAmount, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblLimit = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldClubExpenditureLimit, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            dblMinimumAmount = dblLimit;
            dblAmount = dblActual;
            SetMinimumResult(drResult, dblAmount, dblMinimumAmount);
        }

        /// <summary>
        /// Same pattern as GiftVoucher, using the movable assets amount and limit keys.
        /// </summary>
        private static void MovableAssets(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double dblAmount = 0.0;
            double dblMinimumAmount = 0.0;
            double dblActual = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldMovableAssetsAmount, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblLimit = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldMovableAssetsLimit, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            dblMinimumAmount = dblLimit;
            dblAmount = dblActual;
            SetMinimumResult(drResult, dblAmount, dblMinimumAmount);
        }

        /// <summary>
        /// Generic form of the amount-against-limit pattern. The two lookup keys are strPrefix
        /// followed by the amount or limit suffix constant, so any head whose values follow that
        /// naming can reuse it.
        /// </summary>
        private static void PrefixedExemption(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, string strPrefix)
        {
            double dblAmount = 0.0;
            double dblMinimumAmount = 0.0;
            double dblActual = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], strPrefix + Cts.FieldNames.AmountSuffix, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            double dblLimit = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], strPrefix + Cts.FieldNames.LimitSuffix, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            dblMinimumAmount = dblLimit;
            dblAmount = dblActual;
            SetMinimumResult(drResult, dblAmount, dblMinimumAmount);
        }

        /// <summary>
        /// Uses 0 as the limit, so IAmount gets GetMinimum of the amount and 0, and net is the
        /// amount less that.
        /// </summary>
        private static void OtherTaxablePerquisite(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double dblAmount = 0.0;
            double dblMinimumAmount = 0.0;
            double dblActual = GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldOtherPerquisiteAmount, Conversion.C.Str(hsh[Cts.Parameters.LocationId]));
            dblMinimumAmount = 0.0;
            dblAmount = dblActual;
            SetMinimumResult(drResult, dblAmount, dblMinimumAmount);
        }

        /// <summary>
        /// Shared writer for the amount-against-limit heads. The amount goes to both exemption
        /// fields, GetMinimum of amount and limit goes to IAmount and MinimumSalary, and net is the
        /// amount less that minimum. For example, an amount of 5000 with a limit of 2000 stores
        /// 2000 as the minimum.
        /// </summary>
        private static void SetMinimumResult(DataRow drResult, double dblAmount, double dblMinimumAmount)
        {
            double[] dblArr = new double[2];
            dblArr[0] = dblAmount;
            dblArr[1] = dblMinimumAmount;
            dblMinimumAmount = CommonFunctions.GetMinimum(dblArr);
            drResult[Cts.FieldNames.FieldformulaExemption] = dblAmount;
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = dblAmount;
            drResult[Cts.FieldNames.IAmount] = dblMinimumAmount;
            drResult[Cts.FieldNames.MinimumSalary] = dblMinimumAmount;
            drResult[Cts.FieldNames.NetAmount] = dblAmount - dblMinimumAmount;
        }

        /// <summary>
        /// Reports the perk-tax-paid value as fully taxable: both exemption fields and net get the
        /// value, and IAmount and MinimumSalary are 0.
        /// </summary>
        public static void AnyOtherPerquisite(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double dblSalaryPayable = Conversion.C.Dbl(GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldPerkTaxPaid, Conversion.C.Str(hsh[Cts.Parameters.LocationId])));
            drResult[Cts.FieldNames.FieldformulaExemption] = dblSalaryPayable;
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = dblSalaryPayable;
            drResult[Cts.FieldNames.IAmount] = 0;
            drResult[Cts.FieldNames.MinimumSalary] = 0;
            drResult[Cts.FieldNames.NetAmount] = dblSalaryPayable;
        }

        /// <summary>
        /// Copies March's monthly exemption, exemption amount and formula minimum into the result,
        /// using zeros when no March row exists for the tax year. IAmount and MinimumSalary are 0,
        /// and net equals the exemption.
        /// </summary>
        public static void ProfessionTax(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            DataView dvMonthlyData = dtMonthlyData.DefaultView;
            // The filter is a month-code constant with the tax year appended, applied to the
            // table's shared DefaultView.
            dvMonthlyData.RowFilter = Cts.MonthsCodes.March + Conversion.C.Int(hsh[Cts.FieldNames.FieldTaxYear]);
            DataRow drMonthlyData = GetFirstRow(dvMonthlyData);


            // Cleared straight after reading the row so the shared DefaultView is not left
            // filtered for other users of dtMonthlyData.
            dvMonthlyData.RowFilter = string.Empty;

            double dblSalaryPayable = drMonthlyData == null ? 0.0 : Conversion.C.Dbl(drMonthlyData[Cts.FieldNames.FieldformulaExemption]);
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = drMonthlyData == null ? 0.0 : Conversion.C.Dbl(drMonthlyData[Cts.FieldNames.FieldformulaExemptionAmount]);
            drResult[Cts.FieldNames.FieldformulaMinimum] = drMonthlyData == null ? 0.0 : Conversion.C.Dbl(drMonthlyData[Cts.FieldNames.FieldformulaMinimum]);
            drResult[Cts.FieldNames.FieldformulaExemption] = dblSalaryPayable;
            drResult[Cts.FieldNames.IAmount] = 0;
            drResult[Cts.FieldNames.MinimumSalary] = 0;
            drResult[Cts.FieldNames.NetAmount] = dblSalaryPayable;
        }

        /// <summary>
        /// Combines three formula values into one signed amount that is floored at -200000. The
        /// first value is made positive, held to at most 200000 and negated, the compensation value
        /// is made positive and negated, and the third value is added as read. Example: 150000,
        /// 30000 and 40000 give -150000 - 30000 + 40000 = -140000.
        /// </summary>
        public static void IncomeFromHouseProperty(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {

            double dblSalaryPayable = Conversion.C.Dbl(GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldProfessionalTax, Conversion.C.Str(hsh[Cts.Parameters.LocationId])));
            // Math.Abs means the sign of the stored value is ignored before the cap and negation.
            dblSalaryPayable = Math.Abs(dblSalaryPayable);


            double dblCompensatoryMed = -1;

            double[] dblArr = new double[2];
            dblArr[0] = 200000;
            dblArr[1] = dblSalaryPayable;
            // dblCompensatoryMed is -1 and only flips the sign of GetMinimum of 200000 and the
            // absolute value.
            dblSalaryPayable = dblCompensatoryMed * CommonFunctions.GetMinimum(dblArr);



            double dblCompensatory = Conversion.C.Dbl(GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldAnyCompensation, Conversion.C.Str(hsh[Cts.Parameters.LocationId])));
            dblCompensatory = Math.Abs(dblCompensatory);
            // The compensation value always ends up zero or negative, whatever sign it was stored
            // with.
            dblCompensatory = -1 * dblCompensatory;


            // The third value keeps its stored sign and can raise or lower the total.
            double dblCompensatoryMedIncome = Conversion.C.Dbl(GetTextValue(dsSalaryData.Tables[TDSTEFormulaValues.TableName], TDSTEFormulaValues.FieldIncomeFromHouseProperty, Conversion.C.Str(hsh[Cts.Parameters.LocationId])));

            double dblDeclCodeFormulaExemptionAmount = dblSalaryPayable + dblCompensatory + dblCompensatoryMedIncome;
            // The sum is floored at -200000. Example: 200000, 50000 and 0 give -250000, which is
            // stored as -200000.
            dblDeclCodeFormulaExemptionAmount = dblDeclCodeFormulaExemptionAmount < -200000 ? -200000 : dblDeclCodeFormulaExemptionAmount;

            drResult[Cts.FieldNames.FieldformulaExemption] = dblDeclCodeFormulaExemptionAmount;
            drResult[Cts.FieldNames.FieldformulaExemptionAmount] = dblDeclCodeFormulaExemptionAmount;
            drResult[Cts.FieldNames.IAmount] = 0;
            drResult[Cts.FieldNames.MinimumSalary] = 0;
            drResult[Cts.FieldNames.NetAmount] = dblDeclCodeFormulaExemptionAmount;
        }

        #endregion Public Methods
    }
}
