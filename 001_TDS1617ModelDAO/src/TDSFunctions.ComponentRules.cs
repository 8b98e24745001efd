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
        /// Works out the exempt and taxable parts of a component from one year of monthly category
        /// rows. Each month adds to one running total, which is floored at zero, increased by the
        /// configured allowance and then capped by the actual amount.
        /// </summary>
        private static void SalaryFromPreviousEmployer(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double num = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_OTHERALLOWANCECONFIG, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double num2 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_ACTUALAMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            // Each of these twelve arrays holds one slot per month of the tax year, filled by Info
            // from the same categories table, so slot n of every array refers to the same month.
            bool[] flagArray = new bool[12];
            string[] strArray = new string[12];
            string[] strArray2 = new string[12];
            string[] strArray3 = new string[12];
            string[] strArray4 = new string[12];
            double[] numArray = new double[12];
            double[] numArray2 = new double[12];
            double num3 = 0.0;
            double num4 = 0.0;
            int num5 = 0;
            int num6 = 0;
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_USEINDICATOR, flagArray);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_SALARYTYPE, strArray);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_CLASSIFICATION, strArray2);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_CATEGORIZATION, strArray3);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_AREAOFLIVING, strArray4);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_BASICPAY, numArray);
            Info(dsSalaryData.Tables[RST.SALARYCATEGORIES], RST.SALARYCATEGORIES_TOTALRENT, numArray2);
            double num11 = 0.0;
            double num12 = 0.0;
            // The loop index runs from 4 to 15 so that months can be visited in tax-year order,
            // April first and March last. For example, i = 14 gives calendar month 2 (February).
            for (int i = 4; i <= 15; i++)
            {
                if (i > 12)
                {
                    num5 = i - 12;
                }
                else
                {
                    num5 = i;
                }
                // This turns the calendar month into a slot index starting at April. April gives 0
                // and March gives 11, so the slot order matches the order of the category rows.
                if (num5 >= 4)
                {
                    num6 = num5 - 4;
                }
                else
                {
                    num6 = num5 + 8;
                }
                // Months whose use indicator is off add nothing. The two per-month limits are
                // reset only for months that are used.
                if (flagArray[num6])
                {
                    num12 = 0.0;
                    num11 = 0.0;
                    // The fixed monthly limits apply only when the classification is metro or
                    // non-metro. The categorization chooses among 2400, 900, 1800 and 600, and an
                    // interior area adds 900 more.
                    if ((strArray2[num6] == RST.METRO) || (strArray2[num6] == RST.NONMETRO))
                    {
                        if ((strArray3[num6] == RST.GOVERNMENT) && (strArray2[num6] == RST.METRO))
                        {
                            num12 = 2400.0;
                        }
                        else if ((strArray3[num6] == RST.GOVERNMENT) && (strArray2[num6] == RST.NONMETRO))
                        {
                            num12 = 900.0;
                        }
                        else if ((strArray3[num6] == RST.OTHERS) && (strArray2[num6] == RST.METRO))
                        {
                            num12 = 1800.0;
                        }
                        else if ((strArray3[num6] == RST.OTHERS) && (strArray2[num6] == RST.NONMETRO))
                        {
                            num12 = 600.0;
                        }
                        if (strArray4[num6] == RST.INTERIOR)
                        {
                            num11 = 900.0;
                        }
                    }
                    // The revised classification adds basic pay plus rent with no limit
                    // subtracted.
                    if (strArray2[num6] == RST.REVISED_1996)
                    {
                        num4 = ((num4 + numArray[num6]) + numArray2[num6]);
                    }
                    else if ((strArray2[num6] == RST.METRO) || (strArray2[num6] == RST.NONMETRO))
                    {
                        if (strArray[num6] == RST.IRREGULAR)
                        {
                            // Irregular rows add the limits plus rent, floored at zero. Since none
                            // of the three terms is reduced here, the floor only matters if the
                            // rent is negative.
                            num4 += CommonFunctions.CheckNegative((num12 + num11) + numArray2[num6]);
                        }
                        else if (strArray[num6] == RST.REGULAR)
                        {
                            // Regular rows add basic pay plus rent and then take off the limits.
                            // For example, 10000 + 2000 - (2400 + 900) adds 8700.
                            num4 = (num4 + numArray[num6]) + numArray2[num6];
                            num4 -= CommonFunctions.CheckNegative(num12 + num11);
                        }
                        else if (strArray[num6] == RST.NOTAPPLICABLE)
                        {
                            // For not-applicable rows only the basic pay above 900 counts. A basic
                            // pay of 700 adds 0 rather than -200.
                            num4 += CommonFunctions.CheckNegative(numArray[num6] - 900.0);
                        }
                    }
                }
            }
            // The total is floored at zero before the allowance is added. A total that went
            // negative therefore cannot reduce the configured allowance.
            num4 = CommonFunctions.CheckNegative(num4);
            num3 = num4;
            num3 += num;
            // The exempt part is the smaller of the gross total and the actual amount, and the
            // taxable part is what is left. For example, gross 50000 with actual 30000 gives 30000
            // exempt and 20000 taxable.
            double[] numArray3 = new double[] { num3, num2 };
            num4 = CommonFunctions.GetMinimum(numArray3);
            drResult[RST.NETSALARY_GRADIVITY] = num3;
            drResult[RST.NETSALARY_GROSSTOTAL] = num3;
            drResult[RST.NETSALARY_TAXEXEMPTED] = num4;
            drResult[RST.NETSALARY_NETSALARY] = num4;
            drResult[RST.NETSALARY_TAXABLESALARY] = num3 - num4;
        }

        /// <summary>
        /// For each salary hike row it spreads the amount above 20000 across the months from the
        /// effective date onward. It adds up arrears, rent and professional tax along the way. It
        /// writes the salary figures to the result row and the professional tax totals back into
        /// the configuration dictionary.
        /// </summary>
        private static void AllowanceNotAppliacbleInKerala(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            DataTable table = dsSalaryData.Tables[RST.SALARYHIKE];
            DataView defaultView = dsSalaryData.Tables[RST.MONTHLYDATA_SALARYCOMTOTAL].DefaultView;
            DataView view2 = dsSalaryData.Tables[RST.MONTHLYDATA_INTROTAX].DefaultView;
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num6 = 0.0;
            double num7 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_HIKEALLOWANCE, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double num8 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_HIKEACTUALAMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            int num9 = 0;
            int num10 = 0;
            double num11 = 0.0;
            double num12 = 0.0;
            double num13 = 0.0;
            double num14 = 0.0;
            double num15 = 0.0;
            double num16 = 0.0;
            double num17 = 0.0;
            double num18 = 0.0;
            double num19 = 0.0;
            bool flag = false;
            double num20 = 0.0;
            // This finds the latest processed month as a yyyymm number. Months after it are
            // treated as not yet processed, and arrears for them are handled only when the arrears
            // setting is on. If there are no processed months the value stays 0, so every month
            // counts as unprocessed.
            for (int k = 0; k < dsSalaryData.Tables[RST.PROCESSEDMONTHS].Rows.Count; k++)
            {
                if (num20 < Conversion.C.Int(dsSalaryData.Tables[RST.PROCESSEDMONTHS].Rows[k][RST.PROCESSEDMONTHS_MONTHYEAR]))
                {
                    num20 = Conversion.C.Int(dsSalaryData.Tables[RST.PROCESSEDMONTHS].Rows[k][RST.PROCESSEDMONTHS_MONTHYEAR]);
                }
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // A row is used only when its previous basic is above 20000 and stays positive
                // after the days value is taken off.
                if ((Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_PREVIOUSBASIC]) > 20000.0) && ((Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_PREVIOUSBASIC]) - Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_DAYS])) > 0.0))
                {
                    flag = false;
                    if (Conversion.C.Str(table.Rows[i][RST.SALARYHIKE_DOESNOTAPPLES]) == RST.YES)
                    {
                        flag = true;
                    }
                    // The reducible balance begins as previous basic minus days. Each month takes
                    // an amount off it, and the walk over months ends once it reaches zero.
                    num2 = Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_PREVIOUSBASIC]) - Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_DAYS]);
                    DateTime time = Conversion.C.Date(table.Rows[i][RST.SARYHIKE_WEF]);
                    string str = string.Concat(time.Year, time.Month.ToString().PadLeft(2, '0'));
                    int num22 = 0;
                    // A yyyymm string is compared as an integer against the start and end of the
                    // accounting year. The first four characters of AccountingYear are the start
                    // year and characters 5 to 8 are the end year.
                    if (Conversion.C.Int(str) < Conversion.C.Int(AppManager.AccountingYear.Substring(0, 4) + "04"))
                    {
                        // An effective date before the year begins starts the walk at April (4). A
                        // date after the year ends gives 16, which is above 15, so the inner loop
                        // does not run and the row adds nothing.
                        num22 = 4;
                    }
                    else if (Conversion.C.Int(str) > Conversion.C.Int(AppManager.AccountingYear.Substring(5, 4) + "03"))
                    {
                        num22 = 0x10;
                    }
                    else
                    {
                        DateTime time2 = Conversion.C.Date(table.Rows[i][RST.SARYHIKE_WEF]);
                        num22 = time2.Month;
                        // January to March become 13 to 15, keeping them at the end of the tax
                        // year.
                        if ((num22 >= 1) && (num22 <= 3))
                        {
                            num22 += 12;
                        }
                    }
                    for (int j = num22; j <= 15; j++)
                    {
                        if (j > 12)
                        {
                            num9 = j - 12;
                            // For months 13 to 15 the calendar year is the end year of the
                            // accounting year. For example, j = 14 with the year "2016-2017" gives
                            // 201702.
                            num10 = Conversion.C.Int(AppManager.AccountingYear.Substring(5, 4) + num9.ToString().PadLeft(2, '0'));
                        }
                        else
                        {
                            num9 = j;
                            num10 = Conversion.C.Int(AppManager.AccountingYear.Substring(0, 4) + num9.ToString().PadLeft(2, '0'));
                        }
                        num12 = 0.0;
                        num11 = 0.0;
                        num4 = 0.0;
                        num5 = 0.0;
                        // These per-month filters are built by plain concatenation of constants,
                        // employee number and calendar month. They stay set on both shared default
                        // views after the method returns.
                        object[] objArray2 = new object[] { RST.MONTHEMPNODATE, Conversion.C.Int(table.Rows[i][RST.SALARYHIKE_EMPNO]), RST.MONTHMONTHYEAR, num9 };
                        defaultView.RowFilter = string.Concat(objArray2);
                        object[] objArray3 = new object[] { RST.MONTHEMPNODATE, Conversion.C.Int(table.Rows[i][RST.SALARYHIKE_EMPNO]), RST.MONTHMONTHYEARTAX, num9 };
                        view2.RowFilter = string.Concat(objArray3);
                        // Months after the last processed month get rent-based limits. When
                        // arrears processing is off, the walk for this row stops at the first such
                        // month.
                        if (num10 > num20)
                        {
                            if (Conversion.C.Str(htConfigurations[CFG.PROCESS_ARREARS]) != YN.Y)
                            {
                                break;
                            }
                            if (Conversion.C.Str(table.Rows[i][RST.SALARYHIKE_HRA]) == BBHC_RENT.BHRB)
                            {
                                num11 = Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_RENTPAID]);
                            }
                            else if (Conversion.C.Str(table.Rows[i][RST.SALARYHIKE_HRA]) == BBHC_RENT.BHRC)
                            {
                                // Rent under this option is a percentage of the remaining balance,
                                // spread over twelve months and rounded half away from zero. For
                                // example, 24000 at 10 percent gives 200.
                                num11 = Math.Round(((num2 * Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_BASIC])) / 100.0) / 12.0, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                num11 = 0.0;
                            }
                            // When exempted rent is set, the limit is that rent minus this month's
                            // rent, floored at zero and capped by the rent limit. Otherwise it is
                            // the rent limit itself.
                            if (Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_EXEMPTEDRENT]) > 0.0)
                            {
                                double[] dValues = new double[] { CommonFunctions.CheckNegative(Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_EXEMPTEDRENT]) - num11), Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_RENTLIMIT]) };
                                num12 = CommonFunctions.GetMinimum(dValues);
                            }
                            else
                            {
                                num12 = Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_RENTLIMIT]);
                            }
                        }
                        else
                        {
                            // For processed months, professional tax and salary come from the
                            // first matching monthly row, or 0 when no row matches.
                            if (view2.Count > 0)
                            {
                                num4 = (view2 == null) ? 0.0 : Conversion.C.Dbl(view2[0][RST.MONTHLYDATA_PROFTAX]);
                            }
                            else
                            {
                                num4 = 0.0;
                            }
                            if (defaultView.Count > 0)
                            {
                                num5 = (defaultView == null) ? 0.0 : Conversion.C.Dbl(defaultView[0][RST.MONTHLYDATA_TOTALSALARYFORPT]);
                            }
                            else
                            {
                                num5 = 0.0;
                            }
                            num14 += num5;
                            num13 += num4;
                        }
                        if (defaultView.Count > 0)
                        {
                            // The monthly salary for professional tax is taken off the balance
                            // even for unprocessed months, whenever a row matches.
                            num2 -= (defaultView == null) ? 0.0 : Conversion.C.Dbl(defaultView[0][RST.MONTHLYDATA_TOTALSALARYFORPT]);
                        }
                        num2 = CommonFunctions.CheckNegative(num2 - num12);
                        // Arrears for the month use the percentage on the balance that is left,
                        // spread over twelve months and rounded half away from zero.
                        num3 = Math.Round(((num2 * Conversion.C.Dbl(table.Rows[i][RST.SALARYHIKE_ARREARS])) / 100.0) / 12.0, 0, MidpointRounding.AwayFromZero);
                        // Unless the row is marked as does-not-apply, the month's limit and salary
                        // are cleared before they are added to the totals. They have already
                        // reduced the balance above.
                        if (!flag)
                        {
                            num12 = 0.0;
                            num5 = 0.0;
                        }
                        num16 += num11;
                        num17 += num12;
                        num18 += num4;
                        num19 += num5;
                        num15 += num3;
                        // Once the balance reaches zero, later months add nothing, so the walk for
                        // this row stops.
                        if (num2 <= 0.0)
                        {
                            break;
                        }
                    }
                }
            }
            // The exempt part is capped by the actual hike amount plus the summed professional tax
            // and rent. The gross is the summed arrears plus the hike allowance.
            num6 = (num8 + num18) + num16;
            num = num15 + num7;
            double[] numArray4 = new double[] { num, num6 };
            num6 = CommonFunctions.GetMinimum(numArray4);
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = num6;
            drResult[RST.NETSALARY_NETSALARY] = num6;
            drResult[RST.NETSALARY_TAXABLESALARY] = num - num6;
            // These totals are handed on through the configuration dictionary rather than the
            // result row.
            htConfigurations[RST.NETSALARY_PROFESSIONTAX] = num17;
            htConfigurations[RST.NETSALARY_PROFESSIONTAXINCOMETAXDEDUCTION] = num19;
            htConfigurations[RST.NETSALARY_PROFESSIONTAXINCOMETAXEXMEMT] = num19 + num17;
        }

        /// <summary>
        /// The gross is the arrears salary plus the value from the salary-less column. The exempt
        /// part is capped by the actual arrears amount.
        /// </summary>
        private static void ArrearsOfSalary(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_ARREARSSALARY, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double num8 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_ARREARSACTUALAMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double num9 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.SALARYCOMPONENT_ARREARESALARYLESS, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            num2 = num8;
            num = num3 + num9;
            double[] dValues = new double[] { num, num2 };
            num2 = CommonFunctions.GetMinimum(dValues);
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = num2;
            drResult[RST.NETSALARY_NETSALARY] = num2;
            drResult[RST.NETSALARY_TAXABLESALARY] = num - num2;
        }

        /// <summary>
        /// For this component and the three that follow, the exempt part is the smaller of the
        /// amount and its exempted figure, and the rest is taxable.
        /// </summary>
        private static void GratuityAmountITActcommExmeption(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_ITACTAMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double num8 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_ITACTAMTEXEMPTED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            num2 = num8;
            num = num3;
            double[] dValues = new double[] { num, num2 };
            num2 = CommonFunctions.GetMinimum(dValues);
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = num2;
            drResult[RST.NETSALARY_NETSALARY] = num2;
            drResult[RST.NETSALARY_TAXABLESALARY] = num - num2;
        }

        private static void GratuityTaxApplied(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_GRATUITYTAXTOBEAPPLIED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double num8 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_GRATUITYTAXEXEMPTED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            num2 = num8;
            num = num3;
            double[] dValues = new double[] { num, num2 };
            num2 = CommonFunctions.GetMinimum(dValues);
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = num2;
            drResult[RST.NETSALARY_NETSALARY] = num2;
            drResult[RST.NETSALARY_TAXABLESALARY] = num - num2;
        }

        private static void EncashmentLeave(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.ENCASHMENT_TAXAPP, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double num9 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.ENCASHMENTLEAVE_TAXEXEMPTED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            num2 = num9;
            num = num3;
            double[] dValues = new double[] { num, num2 };
            num2 = CommonFunctions.GetMinimum(dValues);
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = num2;
            drResult[RST.NETSALARY_NETSALARY] = num2;
            drResult[RST.NETSALARY_TAXABLESALARY] = num - num2;
        }

        /// <summary>
        /// The column names are built from a prefix given by the caller and fixed suffixes, so one
        /// method can serve several components.
        /// </summary>
        private static void GratuityExemption155(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData, string prefix)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], prefix + RST.SUFFIX_AMOUNT, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            double num8 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], prefix + RST.SUFFIX_EXEMPTED, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            num2 = num8;
            num = num3;
            double[] dValues = new double[] { num, num2 };
            num2 = CommonFunctions.GetMinimum(dValues);
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = num2;
            drResult[RST.NETSALARY_NETSALARY] = num2;
            drResult[RST.NETSALARY_TAXABLESALARY] = num - num2;
        }

        private static void GratuityExemption155Preceding1998(DataSet dsSalaryData, DataRow drResult, HybridDictionary htConfigurations, DataTable dtMonthlyData)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.GRATUITY_GRATUITYPRECEDINGNOV_1998, Conversion.C.Str(htConfigurations[CFG.EMP_NO]));
            // The exempt cap is 0, so the whole amount is taxable. A negative amount would itself
            // become the exempt figure, since it is smaller than 0.
            num2 = 0.0;
            num = num3;
            double[] dValues = new double[] { num, num2 };
            num2 = CommonFunctions.GetMinimum(dValues);
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = num2;
            drResult[RST.NETSALARY_NETSALARY] = num2;
            drResult[RST.NETSALARY_TAXABLESALARY] = num - num2;
        }

        /// <summary>
        /// Perquisites have no exemption, so the whole amount is reported as taxable.
        /// </summary>
        public static void AnyOtherPerquisite(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double num = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.ANYOTHERPERQUISITE, Conversion.C.Str(hsh[CFG.EMP_NO]));
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = num;
        }

        /// <summary>
        /// Figures are copied from the first monthly row for the employee's professional tax entry.
        /// A missing row gives zeros. The filter is cleared straight after, because the view is
        /// shared with other lookups.
        /// </summary>
        public static void ProfessionTax(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            DataView defaultView = dtMonthlyData.DefaultView;
            defaultView.RowFilter = RST.SELECT_PROFESSIONTAX + Conversion.C.Int(hsh[RST.EMPNO]);
            DataRow row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double num = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            drResult[RST.NETSALARY_GROSSTOTAL] = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GROSSTOTAL]);
            drResult[RST.NETSALARY_PROFESSIONTAXPAID] = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_PROFESSIONTAXPAID]);
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = num;
        }

        public static void IncomeFromHouseProperty(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double num = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INTERESTHOUSEPROPERTYOWN, Conversion.C.Str(hsh[CFG.EMP_NO]));
            // Own-property interest is counted as a loss capped at 200000. Both 250000 and -250000
            // become -200000.
            num = Math.Abs(num);
            double num2 = -1.0;
            double[] dValues = new double[] { 200000.0, num };
            num = num2 * CommonFunctions.GetMinimum(dValues);
            double num3 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INCOMEHOUSEPROPERTYOTHERS, Conversion.C.Str(hsh[CFG.EMP_NO]));
            // Income from other property is always treated as a loss, whatever its sign. Vacant
            // property income keeps its own sign.
            num3 = -1.0 * Math.Abs(num3);
            double num4 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INCOMEFROMVACANTHOUSEPROPERTY, Conversion.C.Str(hsh[CFG.EMP_NO]));
            drResult[RST.NETSALARY_GRADIVITY] = (num + num3) + num4;
            drResult[RST.NETSALARY_GROSSTOTAL] = (num + num3) + num4;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = (num + num3) + num4;
        }

        public static void IncomeFromOtherSources(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double num = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INCOMEFROMOTHERSOURCES, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double num2 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.INTERESTFROMOTHERSOURCES, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double num3 = num + num2;
            drResult[RST.NETSALARY_GRADIVITY] = num3;
            drResult[RST.NETSALARY_GROSSTOTAL] = num3;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = num3;
            // NETSALARY is set to 0 a second time here. The earlier assignment already did this,
            // so the value does not change.
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        public static void IncomeFromPreviousEmployer(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double numeric = 0.0;
            // Previous employer cash income is counted only when the setting is on. Otherwise all
            // figures are 0.
            if (Conversion.C.Bool(hsh[CFG.ADDINCOMEPREVIOUSEMPLOYER]))
            {
                numeric = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.CASHPART, Conversion.C.Str(hsh[CFG.EMP_NO]));
            }
            else
            {
                numeric = 0.0;
            }
            drResult[RST.NETSALARY_GRADIVITY] = numeric;
            drResult[RST.NETSALARY_GROSSTOTAL] = numeric;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = numeric;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        public static void Deduction80CCF(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            string columnName = RST.DEDUCTION_80CCF;
            double num = 0.0;
            double numeric = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], columnName, Conversion.C.Str(hsh[CFG.EMP_NO]));
            // This lookup's result is discarded and nothing uses it.
            Conversion.C.Str(GetInfo(dsSalaryData.Tables[RST.SALARYCOMPONENT], columnName, Conversion.C.Str(hsh[CFG.EMP_NO])));
            // The amount is capped at 20000 and floored at 0.
            double[] dValues = new double[] { numeric, 20000.0 };
            num = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(dValues));
            drResult[RST.NETSALARY_GRADIVITY] = num;
            drResult[RST.NETSALARY_GROSSTOTAL] = num;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = num;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        /// <summary>
        /// Each premium adds the monthly-data value found through its own filter to the component
        /// value. The filter is cleared after every lookup so that each one starts from the whole
        /// table.
        /// </summary>
        public static void Deduction80D(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            DataRow row = null;
            DataView defaultView = dtMonthlyData.DefaultView;
            defaultView.RowFilter = RST.SELECT_EMPNO + Conversion.C.Int(hsh[RST.EMPNO]);
            row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double num = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            defaultView.RowFilter = RST.SELECT_80D_PARENT + Conversion.C.Int(hsh[RST.EMPNO]);
            row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double num2 = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            defaultView.RowFilter = RST.SELECT_80D_PREMIUM + Conversion.C.Int(hsh[RST.EMPNO]);
            row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double num3 = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            defaultView.RowFilter = RST.SELECT_80D_SENIORCITIZEN + Conversion.C.Int(hsh[RST.EMPNO]);
            row = GetRow(defaultView);
            defaultView.RowFilter = string.Empty;
            double num4 = (row == null) ? 0.0 : Conversion.C.Dbl(row[RST.NETSALARY_GRADIVITY]);
            double numeric = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_8CCB_MEDICLAIM, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double num6 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80D_MEDINSURDISEASEDOWNPARENT, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double num7 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_8DC_MEDINSURANCEPREMIUM, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double num8 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80D_MEDINSURSENIORCITIZENPREMIUM, Conversion.C.Str(hsh[CFG.EMP_NO]));
            numeric += num;
            num6 += num2;
            num7 += num3;
            num8 += num4;
            double num9 = 0.0;
            double num10 = 0.0;
            double num11 = 0.0;
            // Only the first assessment year row's date of birth is read, so that table must have
            // at least one row.
            bool flag = ChkSeniorCitizen(Conversion.C.Date(dsSalaryData.Tables[RST.ASSESSMENTYEAR].Rows[0][RST.DATEOFBIRTH]));
            // The senior citizen premium is capped at 5000 before it joins the mediclaim amount.
            double[] numArray2 = new double[] { num8, 5000.0 };
            num8 = CommonFunctions.GetMinimum(numArray2);
            // When both the premium and the parent disease amount are present, they are combined
            // under one 30000 cap and the premium is zeroed, so it is not counted twice.
            if ((num7 > 0.0) && (num6 > 0.0))
            {
                double[] numArray3 = new double[] { num7 + num6, 30000.0 };
                num6 = CommonFunctions.GetMinimum(numArray3);
                num7 = 0.0;
            }
            // Senior citizens get a 30000 cap on mediclaim and a 55000 combined cap. Others get
            // 25000 and 50000. For example, a non-senior with 28000 mediclaim and 26000 premium
            // gets 25000 + 25000 = 50000.
            if (flag)
            {
                double[] numArray4 = new double[] { numeric + num8, 30000.0 };
                numeric = CommonFunctions.GetMinimum(numArray4);
                double[] numArray5 = new double[] { num7, 25000.0 };
                num7 = CommonFunctions.GetMinimum(numArray5);
                double[] numArray6 = new double[] { numeric + num7, 55000.0 };
                num9 = CommonFunctions.GetMinimum(numArray6);
            }
            else
            {
                double[] numArray7 = new double[] { numeric + num8, 25000.0 };
                numeric = CommonFunctions.GetMinimum(numArray7);
                double[] numArray8 = new double[] { num7, 25000.0 };
                num7 = CommonFunctions.GetMinimum(numArray8);
                double[] numArray9 = new double[] { numeric + num7, 50000.0 };
                num9 = CommonFunctions.GetMinimum(numArray9);
            }
            // The parent amount gets its own 30000 cap and is added outside the combined cap.
            double[] numArray10 = new double[] { num6, 30000.0 };
            num10 = CommonFunctions.GetMinimum(numArray10);
            num11 = num9 + num10;
            drResult[RST.NETSALARY_GRADIVITY] = num11;
            drResult[RST.NETSALARY_GROSSTOTAL] = num11;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = num11;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        public static void Deduction80DD(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double numeric = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80DD_DEPEND_DISEASE, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double num2 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80DD_SEVERITY, Conversion.C.Str(hsh[CFG.EMP_NO]));
            // The severity amount is read but not used here. A positive dependent amount gives a
            // fixed deduction, which is the higher figure when the dependent is flagged as
            // disabled.
            bool flag = Conversion.C.Bool(GetHasBoolInfo(dsSalaryData.Tables[RST.DEPENDENTPERSONS], RST.DPEND_PERSON_DISABLED));
            double num3 = 0.0;
            if (numeric > 0.0)
            {
                if (flag)
                {
                    num3 = 125000.0;
                }
                else
                {
                    num3 = 75000.0;
                }
            }
            drResult[RST.NETSALARY_GRADIVITY] = num3;
            drResult[RST.NETSALARY_GROSSTOTAL] = num3;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = num3;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }

        public static void Deduction80DDB(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
        {
            double numeric = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80DDB_MEDICALTREATMENT, Conversion.C.Str(hsh[CFG.EMP_NO]));
            double num2 = GetNumeric(dsSalaryData.Tables[RST.SALARYCOMPONENT], RST.DEDUCTION_80DDB_AMTGETTRETMENT, Conversion.C.Str(hsh[CFG.EMP_NO]));
            bool flag = Conversion.C.Bool(GetHasBoolInfo(dsSalaryData.Tables[RST.DEPENDENTPERSONS], RST.DPEND_PERSON_ELOSCOND));
            bool flag2 = Conversion.C.Bool(GetHasBoolInfo(dsSalaryData.Tables[RST.DEPENDENTPERSONS], RST.DPEND_PERSON_employee_Aged60years));
            double num3 = 0.0;
            // The slots are 0 for the first condition flag, 1 for the default and 2 for the
            // 60-year flag. The first flag is checked before the age flag. The deduction is the
            // expense minus the amount received, capped by the chosen limit and floored at 0. For
            // example, 90000 - 5000 with the age flag gives 80000.
            double[] dValues = new double[] { 60000.0, 40000.0, 80000.0 };
            if (numeric > 0.0)
            {
                if (flag)
                {
                    double[] numArray2 = new double[] { numeric - num2, dValues[0] };
                    num3 = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(numArray2));
                }
                else if (flag2)
                {
                    double[] numArray3 = new double[] { numeric - num2, dValues[2] };
                    num3 = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(numArray3));
                }
                else
                {
                    double[] numArray4 = new double[] { numeric - num2, dValues[1] };
                    num3 = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(numArray4));
                }
            }
            drResult[RST.NETSALARY_GRADIVITY] = num3;
            drResult[RST.NETSALARY_GROSSTOTAL] = num3;
            drResult[RST.NETSALARY_TAXEXEMPTED] = 0;
            drResult[RST.NETSALARY_NETSALARY] = 0;
            drResult[RST.NETSALARY_TAXABLESALARY] = num3;
            drResult[RST.NETSALARY_NETSALARY] = 0;
        }
    }
}
