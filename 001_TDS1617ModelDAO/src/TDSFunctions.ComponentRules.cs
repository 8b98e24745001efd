/*
 * Computes one employee's figure for one salary, exemption, income or deduction component and
 * writes it into the caller's result row. Most rules look up amounts in the SALARYCOMPONENT table
 * by the employee number held in the configuration dictionary. Some also read monthly rows through
 * the shared DefaultView of a monthly table, resetting its RowFilter after each lookup. Each rule
 * puts its gross figure into both GRADIVITY and GROSSTOTAL, its exempt figure into both
 * TAXEXEMPTED and NETSALARY, and their difference (or the gross itself) into TAXABLESALARY.
 * SalaryHikeArrears also writes three totals back into the shared configuration dictionary for
 * later reads.
 */
namespace TDS1617.Model.DAO
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using EasyPay;
    using TDS1617.Mst;

    public partial class TDSFunctions
    {
        /// <summary>
        /// Adds up a monthly figure over the twelve months, chosen by each month's category data,
        /// then offers the total plus a configured allowance for exemption, capped through
        /// GetMinimum against the actual amount.
        /// </summary>
        private static void SalaryCategoryAllowance(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            // Both amounts are read from SALARYCOMPONENT for the employee number stored under
            // CFG.EMP_NO in the configuration dictionary.
            double configuredAllowance = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_OTHERALLOWANCECONFIG, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double actualAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_ACTUALAMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            // Each array holds one entry per month slot; the loop below reads slot 0 as April and
            // slot 11 as March, so Info has to fill them in that order for the months to line up.
            bool[] useIndicators = new bool[12];
            string[] salaryTypes = new string[12];
            string[] classifications = new string[12];
            string[] categorizations = new string[12];
            string[] areasOfLiving = new string[12];
            double[] basicPays = new double[12];
            double[] totalRents = new double[12];
            double grossTotal = 0.0;
            double total = 0.0;
            int calendarMonth = 0;
            int slot = 0;
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_USEINDICATOR, useIndicators);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_SALARYTYPE, salaryTypes);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_CLASSIFICATION, classifications);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_CATEGORIZATION, categorizations);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_AREAOFLIVING, areasOfLiving);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_BASICPAY, basicPays);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_TOTALRENT, totalRents);
            // Both limits are reset at the top of every used month, so a month whose category
            // matches no rule below keeps them at zero.
            double interiorLimit = 0.0;
            double categoryLimit = 0.0;
            // i walks April (4) through March (15); values above 12 stand for January to March of
            // the following calendar year.
            for (int i = 4; i <= 15; i++)
            {
                if (i > 12)
                {
                    calendarMonth = i - 12;
                }
                else
                {
                    calendarMonth = i;
                }
                // Because i starts at 4, the slot always equals i - 4: i = 14 gives calendarMonth
                // 2 and slot 2 + 8 = 10, and i = 4 gives calendarMonth 4 and slot 0.
                if (calendarMonth >= 4)
                {
                    slot = calendarMonth - 4;
                }
                else
                {
                    slot = calendarMonth + 8;
                }
                // Months whose use indicator is false add nothing to the total.
                if (useIndicators[slot])
                {
                    categoryLimit = 0.0;
                    interiorLimit = 0.0;
                    // Limits are set only for METRO and NONMETRO months. GOVERNMENT gives 2400
                    // (metro) or 900 (non-metro), OTHERS gives 1800 or 600, and any other
                    // categorization leaves 0. INTERIOR living adds a separate 900 on top.
                    if ((classifications[slot] == RST.METRO) || (classifications[slot] == RST.NONMETRO))
                    {
                        if ((categorizations[slot] == RST.GOVERNMENT) && (classifications[slot] == RST.METRO))
                        {
                            categoryLimit = 2400.0;
                        }
                        else if ((categorizations[slot] == RST.GOVERNMENT) && (classifications[slot] == RST.NONMETRO))
                        {
                            categoryLimit = 900.0;
                        }
                        else if ((categorizations[slot] == RST.OTHERS) && (classifications[slot] == RST.METRO))
                        {
                            categoryLimit = 1800.0;
                        }
                        else if ((categorizations[slot] == RST.OTHERS) && (classifications[slot] == RST.NONMETRO))
                        {
                            categoryLimit = 600.0;
                        }
                        if (areasOfLiving[slot] == RST.INTERIOR)
                        {
                            interiorLimit = 900.0;
                        }
                    }
                    // A REVISED_1996 month adds basic pay plus rent with no limits; a
                    // classification that is neither this nor METRO/NONMETRO adds nothing.
                    if (classifications[slot] == RST.REVISED_1996)
                    {
                        total = ((total + basicPays[slot]) + totalRents[slot]);
                    }
                    else if ((classifications[slot] == RST.METRO) || (classifications[slot] == RST.NONMETRO))
                    {
                        // The salary type decides how the limits apply. IRREGULAR adds limits plus
                        // rent. REGULAR adds basic plus rent and then takes the limits back out.
                        // NOTAPPLICABLE adds basic minus 900. Any other type adds nothing.
                        if (salaryTypes[slot] == RST.IRREGULAR)
                        {
                            total += CommonFunctions.CheckNegative((categoryLimit + interiorLimit) + totalRents[slot]);
                        }
                        else if (salaryTypes[slot] == RST.REGULAR)
                        {
                            // Example: OTHERS, METRO, INTERIOR, basic 10000, rent 2000 — the total
                            // grows by 12000 and then loses the value CheckNegative returns for
                            // 1800 + 900 = 2700.
                            total = (total + basicPays[slot]) + totalRents[slot];
                            total -= CommonFunctions.CheckNegative(categoryLimit + interiorLimit);
                        }
                        else if (salaryTypes[slot] == RST.NOTAPPLICABLE)
                        {
                            total += CommonFunctions.CheckNegative(basicPays[slot] - 900.0);
                        }
                    }
                }
            }
            // The yearly total goes through CheckNegative before the configured allowance is
            // added. The actual amount then caps the exempt share, and the taxable share is the
            // gross minus that exempt share.
            total = CommonFunctions.CheckNegative(total);
            grossTotal = total;
            grossTotal += configuredAllowance;
            total = CommonFunctions.GetMinimum(new double[] { grossTotal, actualAmount });
            drResult[RST.NETSALARY_GRADIVITY] = grossTotal;
            drResult[RST.NETSALARY_GROSSTOTAL] = grossTotal;
            drResult[RST.NETSALARY_TAXEXEMPTED] = total;
            drResult[RST.NETSALARY_NETSALARY] = total;
            drResult[RST.NETSALARY_TAXABLESALARY] = grossTotal - total;
        }

        /// <summary>
        /// Works through each salary-hike row month by month from its effective month. It reduces a
        /// running balance and accrues monthly arrears as a percentage of that balance. The sums
        /// feed the gross and exempt figures, and three totals are written back into
        /// htConfigurations.
        /// </summary>
        private static void SalaryHikeArrears(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            DataTable table = dsSalaryData.Tables[RST.SALARYHIKE];
            // The two DefaultViews are reused for every month of every hike row by overwriting
            // their RowFilter before each read.
            DataView salaryView = dsSalaryData.Tables[RST.MONTHLYDATA_SALARYCOMTOTAL].DefaultView;
            DataView taxView = dsSalaryData.Tables[RST.MONTHLYDATA_INTROTAX].DefaultView;
            double gross = 0.0;
            double balance = 0.0;
            double monthArrears = 0.0;
            double monthProfTax = 0.0;
            double monthSalary = 0.0;
            double exempt = 0.0;
            double hikeAllowance = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_HIKEALLOWANCE, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double hikeActualAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_HIKEACTUALAMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            int calendarMonth = 0;
            int monthYear = 0;
            double monthRent = 0.0;
            double monthLimit = 0.0;
            double processedProfTax = 0.0;
            double processedSalary = 0.0;
            double totalArrears = 0.0;
            double totalRent = 0.0;
            double totalLimit = 0.0;
            double totalProfTax = 0.0;
            double totalSalary = 0.0;
            bool doesNotApply = false;
            // Stays 0 when PROCESSEDMONTHS is empty, so every month in the year then counts as not
            // yet processed.
            double lastProcessedMonth = 0.0;
            // Keeps the largest year-month number in PROCESSEDMONTHS; it is compared below with
            // monthYear, which is built as the four-digit year followed by a two-digit month.
            for (int k = 0; k < dsSalaryData.Tables[RST.PROCESSEDMONTHS].Rows.Count; k++)
            {
                if (lastProcessedMonth < Conversion.C.Int(dsSalaryData.Tables[RST.PROCESSEDMONTHS].Rows[k][RST.PROCESSEDMONTHS_MONTHYEAR]))
                {
                    lastProcessedMonth = Conversion.C.Int(dsSalaryData.Tables[RST.PROCESSEDMONTHS].Rows[k][RST.PROCESSEDMONTHS_MONTHYEAR]);
                }
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // A hike row takes part only when PREVIOUSBASIC exceeds 20000 and PREVIOUSBASIC
                // minus DAYS is positive; that difference becomes the starting balance.
                if ((Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_PREVIOUSBASIC]) > 20000.0) && ((Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_PREVIOUSBASIC]) - Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_DAYS])) > 0.0))
                {
                    // Reset for each row, so one row's YES does not carry over to the next.
                    doesNotApply = false;
                    if (Conversion.C.Str(table.Rows[i][RST.SALARYHIKE_DOESNOTAPPLES]) == RST.YES)
                    {
                        doesNotApply = true;
                    }
                    balance = Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_PREVIOUSBASIC]) - Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_DAYS]);
                    DateTime effectiveDate = Conversion.C.Date(table.Rows[i][RST.SARYHIKE_WEF]);
                    // The effective date becomes a year-month number with the month zero-padded,
                    // so the seventh month of a year is written as that year followed by 07.
                    string effectiveMonth = string.Concat(effectiveDate.Year, effectiveDate.Month.ToString().PadLeft(2, '0'));
                    int startMonth = 0;
                    // The first four characters of AccountingYear are read as the opening year and
                    // the four from index 5 as the closing year. A hike dated before April of the
                    // opening year starts in April (4). One dated after March of the closing year
                    // gets 16, so the month loop never runs.
                    if (Conversion.C.Int(effectiveMonth) < Conversion.C.Int(AppManager.AccountingYear.Substring(0, 4) + "04"))
                    {
                        startMonth = 4;
                    }
                    else if (Conversion.C.Int(effectiveMonth) > Conversion.C.Int(AppManager.AccountingYear.Substring(5, 4) + "03"))
                    {
                        startMonth = 16;
                    }
                    else
                    {
                        DateTime startDate = Conversion.C.Date(table.Rows[i][RST.SARYHIKE_WEF]);
                        startMonth = startDate.Month;
                        // Inside the year, January to March become 13 to 15 to match the loop's
                        // April-first numbering.
                        if ((startMonth >= 1) && (startMonth <= 3))
                        {
                            startMonth += 12;
                        }
                    }
                    // Runs from the start month up to 15 (March of the closing year). monthYear
                    // takes the opening year for months up to 12 and the closing year for 13 to
                    // 15.
                    for (int j = startMonth; j <= 15; j++)
                    {
                        if (j > 12)
                        {
                            calendarMonth = j - 12;
                            monthYear = Conversion.C.Int(AppManager.AccountingYear.Substring(5, 4) + calendarMonth.ToString().PadLeft(2, '0'));
                        }
                        else
                        {
                            calendarMonth = j;
                            monthYear = Conversion.C.Int(AppManager.AccountingYear.Substring(0, 4) + calendarMonth.ToString().PadLeft(2, '0'));
                        }
                        // Per-month values are cleared so a month that skips a branch does not
                        // reuse the previous month's figures.
                        monthLimit = 0.0;
                        monthRent = 0.0;
                        monthProfTax = 0.0;
                        monthSalary = 0.0;
                        // The filters combine the employee number with the calendar month 1–12,
                        // not with the year-month number.
                        salaryView.RowFilter = string.Concat(new object[] { RST.MONTHEMPNODATE, Conversion.C.Int(table.Rows[i][RST.SALARYHIKE_EMPNO]), RST.MONTHMONTHYEAR, calendarMonth });
                        taxView.RowFilter = string.Concat(new object[] { RST.MONTHEMPNODATE, Conversion.C.Int(table.Rows[i][RST.SALARYHIKE_EMPNO]), RST.MONTHMONTHYEARTAX, calendarMonth });
                        // Months after the last processed month are future months. If
                        // PROCESS_ARREARS is not Y, the rest of this row's months are skipped and
                        // the next hike row is still examined.
                        if (monthYear > lastProcessedMonth)
                        {
                            if (Conversion.C.Str(htConfigurations[CFG.PROCESS_ARREARS]) != YN.Y)
                            {
                                break;
                            }
                            // Rent depends on the HRA code: BHRB takes RENTPAID as given, while
                            // BHRC takes BASIC percent of the balance spread over 12 months. For
                            // example, balance 30000 and BASIC 12 give 3600 / 12 = 300, rounded
                            // away from zero. Any other code gives 0.
                            if (Conversion.C.Str(table.Rows[i][RST.SALARYHIKE_HRA]) == BBHC_RENT.BHRB)
                            {
                                monthRent = Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_RENTPAID]);
                            }
                            else if (Conversion.C.Str(table.Rows[i][RST.SALARYHIKE_HRA]) == BBHC_RENT.BHRC)
                            {
                                monthRent = Math.Round(((balance * Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_BASIC])) / 100.0) / 12.0, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                monthRent = 0.0;
                            }
                            // With a positive EXEMPTEDRENT, the limit is GetMinimum of the
                            // CheckNegative-ed EXEMPTEDRENT minus monthRent and RENTLIMIT;
                            // otherwise RENTLIMIT alone is used.
                            if (Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_EXEMPTEDRENT]) > 0.0)
                            {
                                monthLimit = CommonFunctions.GetMinimum(new double[] { CommonFunctions.CheckNegative(Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_EXEMPTEDRENT]) - monthRent), Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_RENTLIMIT]) });
                            }
                            else
                            {
                                monthLimit = Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_RENTLIMIT]);
                            }
                        }
                        else
                        {
                            // For processed months the rent and limit stay 0; profession tax and
                            // salary come from the first row each filtered view returns, or 0 when
                            // the view is empty.
                            if (taxView.Count > 0)
                            {
                                monthProfTax = (taxView == null) ? 0.0 : Conversion.C.Dbl(taxView[0][RST.MONTHLYDATA_PROFTAX]);
                            }
                            else
                            {
                                monthProfTax = 0.0;
                            }
                            if (salaryView.Count > 0)
                            {
                                monthSalary = (salaryView == null) ? 0.0 : Conversion.C.Dbl(salaryView[0][RST.MONTHLYDATA_TOTALSALARYFORPT]);
                            }
                            else
                            {
                                monthSalary = 0.0;
                            }
                            processedSalary += monthSalary;
                            processedProfTax += monthProfTax;
                        }
                        // The month's TOTALSALARYFORPT lowers the balance whenever a salary row
                        // exists, whether the month is processed or not; the month's limit is then
                        // taken off through CheckNegative.
                        if (salaryView.Count > 0)
                        {
                            balance -= (salaryView == null) ? 0.0 : Conversion.C.Dbl(salaryView[0][RST.MONTHLYDATA_TOTALSALARYFORPT]);
                        }
                        balance = CommonFunctions.CheckNegative(balance - monthLimit);
                        // Arrears are ARREARS percent of the remaining balance spread over 12
                        // months; for example, balance 24000 and ARREARS 10 give 2400 / 12 = 200.
                        monthArrears = Math.Round(((balance * Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_ARREARS])) / 100.0) / 12.0, 0, MidpointRounding.AwayFromZero);
                        // The limit has already been taken off the balance. Clearing it here only
                        // keeps it out of totalLimit and totalSalary, so those two totals gather
                        // values only from rows marked YES. Rent, profession tax and arrears are
                        // summed for every row.
                        if (!doesNotApply)
                        {
                            monthLimit = 0.0;
                            monthSalary = 0.0;
                        }
                        totalRent += monthRent;
                        totalLimit += monthLimit;
                        totalProfTax += monthProfTax;
                        totalSalary += monthSalary;
                        totalArrears += monthArrears;
                        // Once the balance reaches zero or below, no later month of this row can
                        // add arrears, so the row's month loop ends.
                        if (balance <= 0.0)
                        {
                            break;
                        }
                    }
                }
            }
            // The exempt figure sums the configured actual amount, the collected profession tax
            // and rent, and is then capped through GetMinimum against the gross of arrears plus
            // the hike allowance.
            exempt = (hikeActualAmount + totalProfTax) + totalRent;
            gross = totalArrears + hikeAllowance;
            exempt = CommonFunctions.GetMinimum(new double[] { gross, exempt });
            drResult[RST.NETSALARY_GRADIVITY] = gross;
            drResult[RST.NETSALARY_GROSSTOTAL] = gross;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = gross - exempt;
            // These three values go into the shared configuration dictionary under NETSALARY keys,
            // overwriting anything stored there before; calling this rule therefore changes
            // htConfigurations for later readers.
            htConfigurations[RST.NETSALARY_PROFESSIONTAX] = totalLimit;
            htConfigurations[RST.NETSALARY_PROFESSIONTAXINCOMETAXDEDUCTION] = totalSalary;
            htConfigurations[RST.NETSALARY_PROFESSIONTAXINCOMETAXEXMEMT] = totalSalary + totalLimit;
        }

        /// <summary>
        /// Gross is the arrears salary plus the salary-less amount; the actual amount is capped
        /// against it through GetMinimum to give the exempt share.
        /// </summary>
        private static void ArrearsOfSalary(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double gross = 0.0;
            double exempt = 0.0;
            double arrearsSalary = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_ARREARSSALARY, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double actualAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_ARREARSACTUALAMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double salaryLessAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_ARREARESALARYLESS, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            exempt = actualAmount;
            gross = arrearsSalary + salaryLessAmount;
            exempt = CommonFunctions.GetMinimum(new double[] { gross, exempt });
            drResult[RST.NETSALARY_GRADIVITY] = gross;
            drResult[RST.NETSALARY_GROSSTOTAL] = gross;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = gross - exempt;
        }

        /// <summary>
        /// Takes the gross and the proposed exemption from two SALARYCOMPONENT columns and caps the
        /// exemption against the gross through GetMinimum; the rest is taxable.
        /// </summary>
        private static void GratuityAmountITActcommExmeption(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double gross = 0.0;
            double exempt = 0.0;
            double amount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_ITACTAMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double exemptedAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_ITACTAMTEXEMPTED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            exempt = exemptedAmount;
            gross = amount;
            exempt = CommonFunctions.GetMinimum(new double[] { gross, exempt });
            drResult[RST.NETSALARY_GRADIVITY] = gross;
            drResult[RST.NETSALARY_GROSSTOTAL] = gross;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = gross - exempt;
        }

        /// <summary>
        /// Same pattern as the rule above, reading the gratuity tax-to-be-applied and gratuity
        /// tax-exempted columns instead.
        /// </summary>
        private static void GratuityTaxApplied(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double gross = 0.0;
            double exempt = 0.0;
            double amount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_GRATUITYTAXTOBEAPPLIED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double exemptedAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_GRATUITYTAXEXEMPTED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            exempt = exemptedAmount;
            gross = amount;
            exempt = CommonFunctions.GetMinimum(new double[] { gross, exempt });
            drResult[RST.NETSALARY_GRADIVITY] = gross;
            drResult[RST.NETSALARY_GROSSTOTAL] = gross;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = gross - exempt;
        }

        /// <summary>
        /// Same pattern again, with the encashment tax-applicable amount as gross and the
        /// leave-encashment exemption as the proposed exempt share.
        /// </summary>
        private static void EncashmentLeave(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double gross = 0.0;
            double exempt = 0.0;
            double amount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.ENCASHMENT_TAXAPP, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double exemptedAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.ENCASHMENTLEAVE_TAXEXEMPTED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            exempt = exemptedAmount;
            gross = amount;
            exempt = CommonFunctions.GetMinimum(new double[] { gross, exempt });
            drResult[RST.NETSALARY_GRADIVITY] = gross;
            drResult[RST.NETSALARY_GROSSTOTAL] = gross;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = gross - exempt;
        }

        /// <summary>
        /// The two column names are formed by appending SUFFIX_AMOUNT and SUFFIX_EXEMPTED to
        /// prefix, so one rule serves every prefix whose combined names exist in SALARYCOMPONENT.
        /// </summary>
        private static void GratuityExemption155(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData, string prefix)
        {
            double gross = 0.0;
            double exempt = 0.0;
            double amount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], prefix + RST.SUFFIX_AMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double exemptedAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], prefix + RST.SUFFIX_EXEMPTED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            exempt = exemptedAmount;
            gross = amount;
            exempt = CommonFunctions.GetMinimum(new double[] { gross, exempt });
            drResult[RST.NETSALARY_GRADIVITY] = gross;
            drResult[RST.NETSALARY_GROSSTOTAL] = gross;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = gross - exempt;
        }

        /// <summary>
        /// The proposed exemption is fixed at 0, so GetMinimum compares the gross amount only with
        /// zero when deciding the exempt share.
        /// </summary>
        private static void GratuityExemption155Preceding1998(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double gross = 0.0;
            double exempt = 0.0;
            double amount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_GRATUITYPRECEDINGNOV_1998, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            exempt = 0.0;
            gross = amount;
            exempt = CommonFunctions.GetMinimum(new double[] { gross, exempt });
            drResult[RST.NETSALARY_GRADIVITY] = gross;
            drResult[RST.NETSALARY_GROSSTOTAL] = gross;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = gross - exempt;
        }

        /// <summary>
        /// The whole amount is treated as taxable, with nothing exempt.
        /// </summary>
        public static void AnyOtherPerquisite(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double amount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.ANYOTHERPERQUISITE, Conversion.C.Str(hsh[CFG.EMP_NO]));
            drResult[RST.NETSALARY_GRADIVITY] = amount;
            drResult[RST.NETSALARY_GROSSTOTAL] = amount;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = amount;
        }

        /// <summary>
        /// Takes this component's gross, gross total and profession tax paid from the employee's
        /// row in the monthly data; when no row matches, all three become 0.
        /// </summary>
        public static void ProfessionTax(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            DataView defaultView = dtMonthlyData.DefaultView;
            // The employee number here comes from the RST.EMPNO key of the dictionary, not from
            // CFG.EMP_NO as in the SALARYCOMPONENT lookups.
            defaultView.RowFilter = RST.SELECT_PROFESSIONTAX + Conversion.C.Int(hsh[RST.EMPNO]);
            DataRow row = GetRow(defaultView);
            // The filter is cleared straight after the lookup because the DefaultView belongs to
            // the table and is shared with the other rules that filter it.
            defaultView.RowFilter = string.Empty;
            double gross = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            drResult[RST.NETSALARY_GROSSTOTAL] = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GROSSTOTAL]);
            drResult[RST.NETSALARY_PROFESSIONTAXPAID] = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_PROFESSIONTAXPAID]);
            drResult[RST.NETSALARY_GRADIVITY] = gross;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = gross;
        }

        /// <summary>
        /// Combines three house-property figures into one signed amount with nothing exempt.
        /// Own-property interest is forced negative with its size capped through GetMinimum against
        /// 200000. Other-property income is always made negative. Vacant-property income keeps
        /// whatever sign it was stored with.
        /// </summary>
        public static void IncomeFromHouseProperty(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double ownPropertyInterest = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INTERESTHOUSEPROPERTYOWN, Conversion.C.Str(hsh[CFG.EMP_NO]));
            // Taking the absolute value first means a stored -250000 and a stored 250000 are both
            // handed to GetMinimum as 250000 before being negated.
            ownPropertyInterest = Math.Abs(ownPropertyInterest);
            ownPropertyInterest = -1.0 * CommonFunctions.GetMinimum(new double[] { 200000.0, ownPropertyInterest });
            double otherPropertyIncome = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INCOMEHOUSEPROPERTYOTHERS, Conversion.C.Str(hsh[CFG.EMP_NO]));
            otherPropertyIncome = -1.0 * Math.Abs(otherPropertyIncome);
            double vacantPropertyIncome = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INCOMEFROMVACANTHOUSEPROPERTY, Conversion.C.Str(hsh[CFG.EMP_NO]));
            drResult[RST.NETSALARY_GRADIVITY] = (ownPropertyInterest + otherPropertyIncome) + vacantPropertyIncome;
            drResult[RST.NETSALARY_GROSSTOTAL] = (ownPropertyInterest + otherPropertyIncome) + vacantPropertyIncome;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = (ownPropertyInterest + otherPropertyIncome) + vacantPropertyIncome;
        }

        /// <summary>
        /// Adds other-source income and interest; the sum is fully taxable.
        /// </summary>
        public static void IncomeFromOtherSources(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double otherSourcesIncome = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INCOMEFROMOTHERSOURCES, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double otherSourcesInterest = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INTERESTFROMOTHERSOURCES, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double total = otherSourcesIncome + otherSourcesInterest;
            drResult[RST.NETSALARY_GRADIVITY] = total;
            drResult[RST.NETSALARY_GROSSTOTAL] = total;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = total;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        public static void IncomeFromPreviousEmployer(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double income = 0.0;
            // Previous-employer income (the CASHPART column) is counted only when
            // ADDINCOMEPREVIOUSEMPLOYER converts to true; otherwise the component is 0.
            if (Conversion.C.Bool(hsh[CFG.ADDINCOMEPREVIOUSEMPLOYER]))
            {
                income = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.CASHPART, Conversion.C.Str(hsh[CFG.EMP_NO]));
            }
            else
            {
                income = 0.0;
            }
            drResult[RST.NETSALARY_GRADIVITY] = income;
            drResult[RST.NETSALARY_GROSSTOTAL] = income;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = income;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        /// <summary>
        /// The declared amount is capped through GetMinimum against 20000 and then passed through
        /// CheckNegative before becoming the deduction.
        /// </summary>
        public static void Deduction80CCF(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            string columnName = RST.DEDUCTION_80CCF;
            double deduction = 0.0;
            double declared = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], columnName, Conversion.C.Str(hsh[CFG.EMP_NO]));
            Conversion.C.Str(GetInfo(dsSalaryData.Tables[RST.SALARYCOMPONENT], columnName, Conversion.C.Str(hsh[CFG.EMP_NO])));
            deduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { declared, 20000.0 }));
            drResult[RST.NETSALARY_GRADIVITY] = deduction;
            drResult[RST.NETSALARY_GROSSTOTAL] = deduction;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = deduction;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        /// <summary>
        /// Builds the health-insurance deduction from four amounts. Each is the SALARYCOMPONENT
        /// value plus a matching monthly-data value, then capped by rules that depend on whether
        /// the employee counts as a senior citizen.
        /// </summary>
        public static void Deduction80D(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            DataRow row = null;
            DataView defaultView = dtMonthlyData.DefaultView;
            // Each of the four lookups uses its own filter prefix with the employee number from
            // RST.EMPNO, and clears the filter straight away so the next lookup and other rules
            // start unfiltered.
            defaultView.RowFilter = RST.SELECT_EMPNO + Conversion.C.Int(hsh[RST.EMPNO]);
            row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double monthlyMediclaim = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            defaultView.RowFilter = RST.SELECT_80D_PARENT + Conversion.C.Int(hsh[RST.EMPNO]);
            row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double monthlyParent = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            defaultView.RowFilter = RST.SELECT_80D_PREMIUM + Conversion.C.Int(hsh[RST.EMPNO]);
            row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double monthlyPremium = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            defaultView.RowFilter = RST.SELECT_80D_SENIORCITIZEN + Conversion.C.Int(hsh[RST.EMPNO]);
            row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double monthlySeniorPremium = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            double mediclaim = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_8CCB_MEDICLAIM, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double parentAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80D_MEDINSURDISEASEDOWNPARENT, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double premium = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_8DC_MEDINSURANCEPREMIUM, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double seniorPremium = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80D_MEDINSURSENIORCITIZENPREMIUM, Conversion.C.Str(hsh[CFG.EMP_NO]));
            mediclaim += monthlyMediclaim;
            parentAmount += monthlyParent;
            premium += monthlyPremium;
            seniorPremium += monthlySeniorPremium;
            double combined = 0.0;
            double parentDeduction = 0.0;
            double deduction = 0.0;
            // Rows[0] requires ASSESSMENTYEAR to hold at least one row; an empty table makes the
            // indexer throw before any value is written.
            bool isSeniorCitizen = ChkSeniorCitizen(Conversion.C.Date(dsSalaryData.Tables[RST.ASSESSMENTYEAR].Rows[0][RST.DATEOFBIRTH]));
            // The senior-citizen premium is capped through GetMinimum against 5000 and later added
            // to the mediclaim amount.
            seniorPremium = CommonFunctions.GetMinimum(new double[] { seniorPremium, 5000.0 });
            // When both premium and parent amounts are positive, the premium is folded into the
            // parent amount with a 30000 cap and then zeroed. For example, premium 10000 and
            // parent 4000 pass 14000 to GetMinimum and leave premium at 0 for the caps below.
            if ((premium > 0.0) && (parentAmount > 0.0))
            {
                parentAmount = CommonFunctions.GetMinimum(new double[] { premium + parentAmount, 30000.0 });
                premium = 0.0;
            }
            // Seniors get caps of 30000 on mediclaim, 25000 on premium and 55000 combined. Others
            // get 25000, 25000 and 50000.
            if (isSeniorCitizen)
            {
                mediclaim = CommonFunctions.GetMinimum(new double[] { mediclaim + seniorPremium, 30000.0 });
                premium = CommonFunctions.GetMinimum(new double[] { premium, 25000.0 });
                combined = CommonFunctions.GetMinimum(new double[] { mediclaim + premium, 55000.0 });
            }
            else
            {
                mediclaim = CommonFunctions.GetMinimum(new double[] { mediclaim + seniorPremium, 25000.0 });
                premium = CommonFunctions.GetMinimum(new double[] { premium, 25000.0 });
                combined = CommonFunctions.GetMinimum(new double[] { mediclaim + premium, 50000.0 });
            }
            // The parent part is capped at 30000 on its own and added outside the combined cap.
            parentDeduction = CommonFunctions.GetMinimum(new double[] { parentAmount, 30000.0 });
            deduction = combined + parentDeduction;
            drResult[RST.NETSALARY_GRADIVITY] = deduction;
            drResult[RST.NETSALARY_GROSSTOTAL] = deduction;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = deduction;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        /// <summary>
        /// Gives a fixed deduction only when a positive dependent amount is recorded: 125000 if
        /// GetHasBoolInfo finds the disabled flag in DEPENDENTPERSONS, otherwise 75000. The amount
        /// entered does not change the size of the deduction.
        /// </summary>
        public static void Deduction80DD(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double dependentAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80DD_DEPEND_DISEASE, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double severityAmount = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80DD_SEVERITY, Conversion.C.Str(hsh[CFG.EMP_NO]));
            bool isDisabled = Conversion.C.Bool(GetHasBoolInfo(dsSalaryData.Tables[RST.DEPENDENTPERSONS], RST.DPEND_PERSON_DISABLED));
            double deduction = 0.0;
            if (dependentAmount > 0.0)
            {
                if (isDisabled)
                {
                    deduction = 125000.0;
                }
                else
                {
                    deduction = 75000.0;
                }
            }
            drResult[RST.NETSALARY_GRADIVITY] = deduction;
            drResult[RST.NETSALARY_GROSSTOTAL] = deduction;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = deduction;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        /// <summary>
        /// Deducts treatment expense minus the amount received, capped through GetMinimum against a
        /// limit chosen by the dependent flags and passed through CheckNegative; with no positive
        /// expense the deduction is 0.
        /// </summary>
        public static void Deduction80DDB(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double treatmentExpense = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80DDB_MEDICALTREATMENT, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double amountReceived = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80DDB_AMTGETTRETMENT, Conversion.C.Str(hsh[CFG.EMP_NO]));
            bool hasCondition = Conversion.C.Bool(GetHasBoolInfo(dsSalaryData.Tables[RST.DEPENDENTPERSONS], RST.DPEND_PERSON_ELOSCOND));
            bool isAged60 = Conversion.C.Bool(GetHasBoolInfo(dsSalaryData.Tables[RST.DEPENDENTPERSONS], RST.DPEND_PERSON_employee_Aged60years));
            double deduction = 0.0;
            // Index 0 (60000) is used for the condition flag, index 2 (80000) for the aged-60 flag
            // and index 1 (40000) otherwise.
            double[] limits = new double[] { 60000.0, 40000.0, 80000.0 };
            if (treatmentExpense > 0.0)
            {
                // The condition flag is checked first, so when both flags are set the 60000 limit
                // wins. For example, expense 70000 and 5000 received pass 65000 and 60000 to
                // GetMinimum.
                if (hasCondition)
                {
                    deduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { treatmentExpense - amountReceived, limits[0] }));
                }
                else if (isAged60)
                {
                    deduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { treatmentExpense - amountReceived, limits[2] }));
                }
                else
                {
                    deduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { treatmentExpense - amountReceived, limits[1] }));
                }
            }
            drResult[RST.NETSALARY_GRADIVITY] = deduction;
            drResult[RST.NETSALARY_GROSSTOTAL] = deduction;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = deduction;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }
    }
}
