/*
 * Builds one employee's twelve-month figures for a pay head, then turns those figures into a
 * taxable amount for each kind of pay head. PopulateMonthlyData copies April-to-March amounts from
 * the pay-detail rows into a monthly row. For the "1920" year it can add projected amounts for the
 * remaining months. It records the actual total in "Aggr" and the total with projections in
 * "Aggrg". The per-head methods then read those totals and write "TaxableAmount" into a result
 * row. Most of them write zero, and the rest cap the total against exempt-income limits or rent
 * rules.
 */
using System;
using System.Data;
using Conversion;
using TDS1718.Mst;
using TDS1718.Utils;
using System.Collections.Specialized;
namespace TDS1718.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Fills drMonthlyData in place, so the row must already belong to a table whose columns
        /// include the PayApr..PayMar month columns, "Aggr", "Aggrg" and "TotalGross". The method
        /// needs at least one row in dtPayDetails, because the last row and the first row are both
        /// read without a count check. Projection adds to the values already in the month columns
        /// and to any existing TotalGross.
        /// </summary>
        public static void PopulateMonthlyData(DataTable dtPayDetails, DataRow drMonthlyData,
            DataRow drHeadList, int EmpID, bool isProjection, DataTable dtSalaryStruc, HybridDictionary hsh, DataTable dtEmployee)
        {
            // The pay-detail column is chosen by the head's code, so every head reads its own
            // column from the same month rows.
            string strHeadCol = C.Str(dtPayDetails.Columns[C.Str(drHeadList["HeadCode"])]);
            DataRow[] drTemp = null;
            // Index 0 is left unused so that PayDetails[m] lines up with pay month m, where 1 is
            // April and 12 is March. This keeps a copy of the raw values for the shift below.
            double[] PayDetails = new double[13];
            drMonthlyData["Month"] = "PayApr";
            drMonthlyData["HeadName"] = drHeadList["HeadName"];
            drMonthlyData["HeadCode"] = drHeadList["HeadCode"];
            drMonthlyData["Keyid"] = drHeadList["Keyid"];
            drMonthlyData["EmpID"] = EmpID;
            drMonthlyData["gaidn"] = C.Int(hsh["gaidn"]);
            drMonthlyData["TaidN"] = C.Int(hsh["TaidN"]);
            drMonthlyData["AssessmentYear"] = drHeadList["AssessmentYear"];
            drMonthlyData["Descriptiontype"] = drHeadList["Descriptiontype"];

            // Each month number maps to one month column, from 1 = April through 12 = March. Only
            // the first matching row is used, and a month with no row gives 0.
            drTemp = dtPayDetails.Select("Month=1");
            drMonthlyData["PayApr"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[1] = C.Dbl(drMonthlyData["PayApr"]);
            drTemp = dtPayDetails.Select("Month=2");
            drMonthlyData["PayMay"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[2] = C.Dbl(drMonthlyData["PayMay"]);
            drTemp = dtPayDetails.Select("Month=3");
            drMonthlyData["PayJun"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[3] = C.Dbl(drMonthlyData["PayJun"]);
            drTemp = dtPayDetails.Select("Month=4");
            drMonthlyData["PayJul"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[4] = C.Dbl(drMonthlyData["PayJul"]);
            drTemp = dtPayDetails.Select("Month=5");
            drMonthlyData["PayAug"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[5] = C.Dbl(drMonthlyData["PayAug"]);
            drTemp = dtPayDetails.Select("Month=6");
            drMonthlyData["PaySep"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[6] = C.Dbl(drMonthlyData["PaySep"]);
            drTemp = dtPayDetails.Select("Month=7");
            drMonthlyData["PayOct"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[7] = C.Dbl(drMonthlyData["PayOct"]);
            drTemp = dtPayDetails.Select("Month=8");
            drMonthlyData["PayNov"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[8] = C.Dbl(drMonthlyData["PayNov"]);
            drTemp = dtPayDetails.Select("Month=9");
            drMonthlyData["PayDec"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[9] = C.Dbl(drMonthlyData["PayDec"]);
            drTemp = dtPayDetails.Select("Month=10");
            drMonthlyData["PayJan"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[10] = C.Dbl(drMonthlyData["PayJan"]);
            drTemp = dtPayDetails.Select("Month=11");
            drMonthlyData["PayFeb"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[11] = C.Dbl(drMonthlyData["PayFeb"]);
            drTemp = dtPayDetails.Select("Month=12");
            drMonthlyData["PayMar"] = drTemp.GetUpperBound(0) != -1 ? C.Dbl(drTemp[0][strHeadCol]) : 0;
            PayDetails[12] = C.Dbl(drMonthlyData["PayMar"]);

            // When the flag is set, each month column takes the amount read for the month before
            // it, and March's amount wraps to April. For example, 5000 read for May ends up in
            // PayJun. Because this only rearranges the twelve values, the Aggr total below is the
            // same either way.
            bool blnIsRetirementDtBetFebMay = C.Bool(hsh["IsRetirementDtBetFebMay"]);
            if (blnIsRetirementDtBetFebMay)
            {
                drMonthlyData["PayJul"] = PayDetails[3];
                drMonthlyData["PayAug"] = PayDetails[4];
                drMonthlyData["PaySep"] = PayDetails[5];
                drMonthlyData["PayOct"] = PayDetails[6];
                drMonthlyData["PayNov"] = PayDetails[7];
                drMonthlyData["PayDec"] = PayDetails[8];
                drMonthlyData["PayJan"] = PayDetails[9];
                drMonthlyData["PayFeb"] = PayDetails[10];
                drMonthlyData["PayMar"] = PayDetails[11];
                drMonthlyData["PayApr"] = PayDetails[12];
                drMonthlyData["PayMay"] = PayDetails[1];
                drMonthlyData["PayJun"] = PayDetails[2];
            }

            // Aggr is the total of the actual monthly amounts before any projection is added.
            // FeesandCommissionOtherwise reads this total, while the other heads read Aggrg.
            drMonthlyData["Aggr"] = C.Dbl(drMonthlyData["PayApr"]) + C.Dbl(drMonthlyData["PayMay"]) +
                                    C.Dbl(drMonthlyData["PayJun"]) + C.Dbl(drMonthlyData["PayJul"]) +
                                    C.Dbl(drMonthlyData["PayAug"]) + C.Dbl(drMonthlyData["PaySep"]) +
                                    C.Dbl(drMonthlyData["PayOct"]) + C.Dbl(drMonthlyData["PayNov"]) +
                                    C.Dbl(drMonthlyData["PayDec"]) + C.Dbl(drMonthlyData["PayJan"]) +
                                    C.Dbl(drMonthlyData["PayFeb"]) + C.Dbl(drMonthlyData["PayMar"]);
            double lastMonthAmount = 0.0;
            string strProcessingMonth = string.Empty;

            if (!blnIsRetirementDtBetFebMay)
            {
                // The amount in the last pay-detail row becomes the monthly figure that company
                // heads repeat for each projected month.
                lastMonthAmount = C.Dbl(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][strHeadCol]);
                strProcessingMonth = C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1]["Mth"]);
            }
            else
            {
                lastMonthAmount = C.Dbl(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][strHeadCol]);
                strProcessingMonth = C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1]["Mth"]);
                // The last two characters of SalaryMonth are read as a month number, and the
                // following month's abbreviation becomes the processing month. For example, a
                // value ending "05" gives June, so the result is "Jun". A value ending "12" rolls
                // over to "Jan" because AddMonths moves into the next year.
                string strVal = C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1]["SalaryMonth"]);
                strVal = strVal.Substring(strVal.Length - 2);
                DateTime dt = new DateTime(1900, C.Int(strVal), 1);
                dt = dt.AddMonths(1);
                strProcessingMonth = dt.ToString("MMM");
            }

            // Projection starts at the column after the processing month. If that name is not a
            // column, IndexOf returns -1, so startMonth becomes 0.
            int startMonth = drMonthlyData.Table.Columns.IndexOf(strProcessingMonth) + 1;
            int endMonth = drMonthlyData.Table.Columns.IndexOf("PayJun");

            // The defaults make the loop stop at PayMar unless an EmpStatusDate inside the year
            // changes the stop month.
            string processingMonth = "PayMar";
            int procMonthIndex = 100;
            if (C.Str(dtPayDetails.Rows[0]["EmpStatusDate"]) != string.Empty)
            {
                // A status date inside the year bounds limits projection to the months up to that
                // date's month. A status date before the year start turns projection off entirely.
                if ((C.Date(dtPayDetails.Rows[0]["EmpStatusDate"]) >= C.Date(DateInfo.GetYearStart("PayJul")))
                            && (C.Date(dtPayDetails.Rows[0]["EmpStatusDate"]) <= C.Date(DateInfo.GetYearEnd("PayJun"))))
                {
                    DateTime dtTemp = C.Date(dtPayDetails.Rows[0]["EmpStatusDate"]);
                    processingMonth = dtTemp.Date.ToString("MMM");
                    // The abbreviation is forced into "Sep" form, with the first letter upper and
                    // the rest lower. The same string is later compared case-insensitively to stop
                    // the loop.
                    processingMonth = processingMonth.Substring(0, 1).ToUpper() +
                                    processingMonth.Substring(1, 2).ToLower();
                    procMonthIndex = drMonthlyData.Table.Columns.IndexOf(processingMonth);

                    // If the status month comes before the start, or it is not a column (IndexOf
                    // gives -1, which is below any startMonth), setting startMonth 0 and endMonth
                    // -1 makes the loop run zero times.
                    if (procMonthIndex < startMonth)
                    {
                        startMonth = 0;
                        endMonth = -1;
                    }
                }
                else
                    if (C.Date(dtPayDetails.Rows[0]["EmpStatusDate"]) < C.Date(DateInfo.GetYearStart("PayJul")))
                    {
                        // A status date before the year start sets the same empty range, so no
                        // months are projected.
                        startMonth = 0;
                        endMonth = -1;
                    }
            }

            // The flag stays -1 for every head except 150095. It becomes 1 for an employee whose
            // billing type equals "CASUAL", or whose EmpCatagory contains "CASUAL", and 0
            // otherwise.
            int autofillInsRecFlag = -1;
            if (C.Str(drHeadList["HeadCode"]).ToUpper() == "150095")
            {
                DataRow[] drEmpRow = null;
                drEmpRow = dtEmployee.Select("empid=" + EmpID);
                string strBillingType = string.Empty;
                if (drEmpRow.GetUpperBound(0) != -1)
                    strBillingType = C.Str(drEmpRow[0]["billingtype"]);
                else
                    strBillingType = string.Empty;
                if (strBillingType.ToUpper() == "CASUAL")
                    autofillInsRecFlag = 1;
                else
                    autofillInsRecFlag = 0;
                if (autofillInsRecFlag == 0)
                {
                    // EmpCatagory is read only when the employee row exists and the table has that
                    // column. Without both, the employee is treated as not casual.
                    if (drEmpRow.GetUpperBound(0) != -1 && drEmpRow[0].Table.Columns.Contains("EmpCatagory"))
                        strBillingType = C.Str(drEmpRow[0]["EmpCatagory"]);
                    else
                        strBillingType = string.Empty;
                    if (strBillingType.ToUpper().Contains("CASUAL"))
                        autofillInsRecFlag = 1;
                    else
                        autofillInsRecFlag = 0;
                }
            }

            // Projection happens only for the "1920" financial year and never for head 222994. In
            // every other case the month columns keep just the copied amounts.
            if (C.Str(drHeadList["HeadCode"]) != "222994" && C.Str(hsh["FinYear"]) == "1920")
            {
                double monthPay = 0;
                for (int i = startMonth; i <= endMonth; i++)
                {
                    // i is a column position in drMonthlyData's table, so the range
                    // startMonth..endMonth depends on the table's column order.
                    monthPay = PopulateMonthlyBasicData(drMonthlyData.Table.Columns[i].ColumnName, 
                        dtSalaryStruc, drHeadList);

                    // Non-company heads add the amount from PopulateMonthlyBasicData for that
                    // month. Company heads add lastMonthAmount instead. In both cases, a head with
                    // Role set overwrites the month with zero rather than adding to it.
                    if (!C.Bool(drHeadList["Company"]))
                    {
                        if (C.Bool(drHeadList["Role"]))
                        {
                            monthPay = 0;
                            drMonthlyData[i] = monthPay;
                        }
                        else
                        {
                            if (autofillInsRecFlag == 1)
                            {
                                // For casual employees, amounts of 200 and 300 are swapped by
                                // month. PayMay turns 200 into 300, and any other month turns 300
                                // into 200.
                                if (drMonthlyData.Table.Columns[i].ColumnName.ToUpper() == "PAYMAY" && monthPay == 200)
                                    monthPay = 300;
                                else if (
                                    drMonthlyData.Table.Columns[i].ColumnName.ToUpper() != "PAYMAY" &&
                                    monthPay == 300)
                                    monthPay = 200;
                            }
                            drMonthlyData[i] = C.Dbl(drMonthlyData[i]) + monthPay;
                        }

                    }
                    else
                    {
                        if (C.Bool(drHeadList["Role"]))
                        {
                            monthPay = 0;
                            drMonthlyData[i] = monthPay;
                        }
                        else
                        {
                            monthPay = lastMonthAmount;
                            drMonthlyData[i] = C.Dbl(drMonthlyData[i]) + monthPay;
                        }
                    }

                    // TotalGross collects only the projected amounts added here. Role heads add
                    // zero to it.
                    drMonthlyData["TotalGross"] = C.Dbl(drMonthlyData["TotalGross"]) + monthPay;
                    // The loop stops right after the processing month's column, even if endMonth
                    // lies further on.
                    if (drMonthlyData.Table.Columns[i].ColumnName.ToUpper() == processingMonth.ToUpper())
                        break;
                } //End of For Loop
            }

            // Aggrg is the twelve-month total after projection, and most head methods base their
            // amounts on it.
            drMonthlyData["Aggrg"] = C.Dbl(drMonthlyData["PayApr"]) + C.Dbl(drMonthlyData["PayMay"]) +
                                     C.Dbl(drMonthlyData["PayJun"]) + C.Dbl(drMonthlyData["PayJul"]) +
                                     C.Dbl(drMonthlyData["PayAug"]) + C.Dbl(drMonthlyData["PaySep"]) +
                                     C.Dbl(drMonthlyData["PayOct"]) + C.Dbl(drMonthlyData["PayNov"]) +
                                     C.Dbl(drMonthlyData["PayDec"]) + C.Dbl(drMonthlyData["PayJan"]) +
                                     C.Dbl(drMonthlyData["PayFeb"]) + C.Dbl(drMonthlyData["PayMar"]);
        }
        /// <summary>
        /// Each head method below has the same parameters and writes only
        /// drResult["TaxableAmount"]. This one writes zero whatever the monthly figures are.
        /// </summary>
        public static void BasicSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void DAFormingPartOfSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void DANotFormingPartOfSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void FeesandCommissionasofturnover(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;

        }
        public static void FeesandCommissionOtherwise(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            // When ApplyDefaultAYRules is true, this head takes the pre-projection total Aggr
            // rather than Aggrg. Otherwise it writes zero.
            if (C.Bool(
                    GetPersonalDetail(dsSalaryData.Tables["PersonalDetail"], "ApplyDefaultAYRules")))
                drResult["TaxableAmount"] = drMonthlyData["Aggr"];
            else
                drResult["TaxableAmount"] = 0; }
        public static void AdvanceSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void ArrearsofSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void LeaveEncashmentWhileInService(DataSet dsSalaryData, DataRow drResult, 
            DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void Leaveencashmentwhileinservicepreceedingyear(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void Leaveencashmentonretirement(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            double taxableAMount = 0;
            DataTable dtPersonalDetail = dsSalaryData.Tables["PersonalDetail"];
            // The starting limit is the "LTCAEncashment" exempt-income figure for this TaidN.
            taxableAMount = GetExemptIncome(dsSalaryData.Tables["ExemptIncome"], "LTCAEncashment",
                                        C.Str(hsh["TaidN"]));
            // When the IsJammKashmir flag is set and the status date falls after the year start,
            // the limit is replaced by a fixed 300000.
            if (C.Bool(hsh["IsJammKashmir"]) && C.Date(dtPersonalDetail.Rows[0]["EmpStatusDate"])
                                              > C.Date(DateInfo.GetYearStart("PayJul")))
                taxableAMount = 300000;
            // The smaller of the amount received and the limit is taken, floored at zero. For
            // example, receipts of 400000 against a limit of 300000 give 300000.
            double[] arrayLeast = { C.Dbl(drMonthlyData["Aggrg"]), taxableAMount };
            taxableAMount = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(arrayLeast));
            drResult["TaxableAmount"] = taxableAMount;
        }
        public static void Salaryinlieuofnotice(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void Bonus(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void Gratuity(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The gratuity result is the smaller of the projected total and the "Gratuity"
            // exempt-income figure, passed through CheckNegative. For example, an Aggrg of 250000
            // against a limit of 200000 gives 200000.
            double taxableAmount = 0;
            taxableAmount = GetExemptIncome(dsSalaryData.Tables["ExemptIncome"], "Gratuity", C.Str(hsh["TaidN"]));
            double[] arrayLeast = {C.Dbl(drMonthlyData["Aggrg"]), taxableAmount};
            taxableAmount = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(arrayLeast));
            drResult["TaxableAmount"] = taxableAmount;
        }
        public static void MonthlyPension(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void CommutedPension(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void AnnuityfromEmployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void Annualaccreationtoprovidentfundemployercontribution(DataSet dsSalaryData, 
            DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void ProvidentFundInterestCredited(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void RetrenchmentCompensation(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void Remunerationforextrawork(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void VoluntaryPayment(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The whole projected total becomes the result, with no cap applied.
            drResult["TaxableAmount"] = drMonthlyData["Aggrg"];
        }
        public static void SalaryfromUNO(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            // As with VoluntaryPayment, the full Aggrg is written unchanged.
            drResult["TaxableAmount"] = drMonthlyData["Aggrg"];
        }
        public static void SalaryToForeigntechnician(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void Salarytoaforeigndiplomat(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void PaymentreceivedonVoluntaryretirementseperation(DataSet dsSalaryData, 
            DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The total is capped at 500000. For example, 650000 gives 500000 and 120000 stays
            // 120000. No CheckNegative is applied here, so a negative total passes through.
            double[] arrayLeast = {500000, C.Dbl(drMonthlyData["Aggrg"])};
            drResult["TaxableAmount"] = CommonFunctions.GetMinimum(arrayLeast);
        }
        
        public static void LumpsumPaymentreceivedfromunrecognisedProvidentFund(DataSet dsSalaryData, 
            DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        
        public static void ProfessionaltaxPaidbyemployer(DataSet dsSalaryData, DataRow drResult, 
            DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        
        public static void IncomeTaxpaidbyemployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        
        public static void SumreceivedunderKeymanPolicyincludingBonus(DataSet dsSalaryData, 
            DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        
        public static void Taxablesalarypaidbythepreviousemployer(DataSet dsSalaryData, DataRow drResult, 
            DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void HouseRentAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            // A city category of "N" or blank selects one yearly calculation. Any other value
            // selects a month-by-month calculation driven by the HouseRentPaid table.
            string strCityCategory = C.Str(GetPersonalDetail(dsSalaryData.Tables["PersonalDetail"], "CityCategory"))
                .ToUpper();
            string strRentableDaysCategory = string.Empty;
            double taxableAmount = 0;
            string strMonths = string.Empty;
            DataRow drHeadSalary = null;
            DataRow drHeadBonus1 = null;
            DataRow drHeadBonus2 = null;
            double taxableAmountSalary = 0;
            drHeadSalary = null;

            drHeadBonus1 = null;
            drHeadBonus2 = null;
            // The scan walks backwards from the end of the monthly table and stops at the first
            // row for a different EmpID. This only finds the current employee's heads if their
            // rows sit together at the end of the table.
            for (int i = drMonthlyData.Table.Rows.Count - 1; i >= 0; i --)
            {
                if (C.Int(drMonthlyData.Table.Rows[i]["EmpID"]) != C.Int(hsh["EmpID"]))
                    break;
                // The Aggrg of every SALARY, UnknownMonth and PAY row found is added to the salary
                // base. When a code repeats, the variable keeps the row with the lowest index,
                // because that row is assigned last.
                if (C.Str(drMonthlyData.Table.Rows[i]["HeadCode"]) == "SALARY")
                {
                    drHeadSalary = drMonthlyData.Table.Rows[i];
                    taxableAmountSalary = taxableAmountSalary + C.Dbl(drHeadSalary["Aggrg"]);
                }
                if (C.Str(drMonthlyData.Table.Rows[i]["HeadCode"]) == "UnknownMonth")
                {
                    drHeadBonus1 = drMonthlyData.Table.Rows[i];
                    taxableAmountSalary = taxableAmountSalary + C.Dbl(drHeadBonus1["Aggrg"]);
                }
                if (C.Str(drMonthlyData.Table.Rows[i]["HeadCode"]) == "PAY")
                {
                    drHeadBonus2 = drMonthlyData.Table.Rows[i];
                    taxableAmountSalary = taxableAmountSalary + C.Dbl(drHeadBonus2["Aggrg"]);
                }
            }
            double actualRent = 0.0;
            double less10 = 0.0;
            double lesser = 0.0;
            double rentAllowance = 0.0;
            int month = 0;
            int monthIndex = 0;
            string[] arrayMonthlyCityCategory = new string[12];
            double[] arrayMonthlyRent = new double[12];
            double totalTaxableRent = 0;
            // The AddRentPaid exempt-income figure is added on top of the result in both branches.
            double totalNonTaxableRent = C.Dbl(GetExemptIncome(dsSalaryData.Tables["ExemptIncome"],
                                                                 "AddRentPaid", C.Str(hsh["TaidN"])));

            if (strCityCategory == "N" || strCityCategory == string.Empty)
            {
                strRentableDaysCategory = C.Str(GetPersonalDetail(dsSalaryData.Tables["PersonalDetail"], "RentableDaysCategory")).ToUpper();
                actualRent = C.Dbl(GetExemptIncome(dsSalaryData.Tables["ExemptIncome"], "ActualRentPaid", C.Str(hsh["TaidN"])));
                // For example, a salary base of 600000, rent of 120000 and a head total of 150000
                // with category Q1M2 gives these steps. less10 is 120000 - 60000 = 60000. lesser
                // is 300000. The result is the minimum, 60000, plus AddRentPaid.
                less10 = CommonFunctions.CheckNegative(actualRent - taxableAmountSalary * 10 / 100);
                // Category Q1M2, or a blank category, takes 50% of the salary base. Any other
                // category takes 40%.
                if (strRentableDaysCategory == "Q1M2" || strRentableDaysCategory == string.Empty)
                    lesser = taxableAmountSalary * 50 / 100;
                else
                    lesser = taxableAmountSalary * 40 / 100;
                // The head's own projected total is the third amount in the minimum.
                rentAllowance = C.Dbl(drMonthlyData["Aggrg"]);
                double[] arrayLeast = {less10, lesser, rentAllowance};
                taxableAmount = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum
                        (arrayLeast)) + totalNonTaxableRent;
                drResult["TaxableAmount"] = taxableAmount;
            }
            else
            {

                // The two arrays are filled from HouseRentPaid with one entry per month. Index 0
                // is April and index 11 is March.
                FillHousePaid(dsSalaryData.Tables["HouseRentPaid"],
                                              "CityCategory", arrayMonthlyCityCategory);
                FillMonthlyRent(dsSalaryData.Tables["HouseRentPaid"],
                                              "ActualRentPaid", C.Str(hsh["TaidN"]), arrayMonthlyRent);
                // i runs from 4 to 15 so that April through December come first and then January
                // to March. For example, i = 14 gives month 2 and monthIndex 10, which is
                // February.
                for (int i = 4; i <= 15; i ++)
                {
                    taxableAmount = 0;
                    if (i > 12)
                        month = i - 12;
                    else
                        month = i;
                    if (month >= 4)
                        monthIndex = month - 4;
                    else
                        monthIndex = month + 8;
                    
                    // The year is fixed because only the month's abbreviation is needed. That
                    // abbreviation, upper-cased, for example "FEB", is used as the column name in
                    // the salary rows and in drMonthlyData.
                    DateTime dtTemp = new DateTime(2000, month, 1);
                    strMonths = dtTemp.ToString("MMM").Substring(0, 3).ToUpper();
                    // Inside the loop, taxableAmount holds that month's salary base summed from
                    // the three head rows found earlier. A head with no row found adds nothing.
                    if (drHeadSalary != null)
                        taxableAmount = taxableAmount + C.Dbl(drHeadSalary[strMonths]);
                    if (drHeadBonus1 != null)
                        taxableAmount = taxableAmount + C.Dbl(drHeadBonus1[strMonths]);
                    if (drHeadBonus2 != null)
                        taxableAmount = taxableAmount + C.Dbl(drHeadBonus2[strMonths]);
                    
                    less10 = CommonFunctions.CheckNegative(C.Dbl(arrayMonthlyRent[monthIndex]) - taxableAmount * 10 / 100);
                    // Here category B1 takes 40% and every other category takes 50%, which is the
                    // reverse test from the yearly branch.
                    if ((C.Str(arrayMonthlyCityCategory[monthIndex]).ToUpper() == "B1"))
                        lesser = taxableAmount * 40 / 100;
                    else
                        lesser = taxableAmount * 50 / 100;
                    // Each month contributes the smallest of three amounts: rent over 10% of that
                    // month's salary, the percentage of salary, and the head's amount for that
                    // month. Each month's share is passed through CheckNegative before it is
                    // summed.
                    double[] arrayLeastRent = {less10, lesser, C.Dbl(drMonthlyData[strMonths])};
                    totalTaxableRent = totalTaxableRent + CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(arrayLeastRent));
                    
                } //End of For Loop
                // The monthly sum plus AddRentPaid is rounded to a whole number, with halves
                // rounded away from zero, so 1234.5 becomes 1235.
                drResult["TaxableAmount"] = System.Math.Round(totalTaxableRent + totalNonTaxableRent, 0, System.MidpointRounding.AwayFromZero);
            }
        }
        /// <summary>
        /// Like the other fixed-zero heads, this ignores the data set and the monthly row.
        /// </summary>
        public static void CityCompensatoryAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void EnterTainmentAllowanceA(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void TiffinAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        public static void FixedMedicalAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }
        /// <summary>
        /// The last head also writes zero, so its result does not depend on any of the employee's
        /// figures.
        /// </summary>
        public static void ServantAllownace(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, 
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["TaxableAmount"] = 0;
        }

    }
}
