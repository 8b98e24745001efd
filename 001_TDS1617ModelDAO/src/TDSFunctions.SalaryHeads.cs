/*
 * Builds a per-employee, per-head row of twelve monthly amounts from payroll detail rows, then
 * works out each salary head's amount into a result row. PopulateMonthlyData reads one value per
 * month from the pay-details table and can rotate those values by one month. It then sums them
 * into Q1. For joining employees it can also add figures from the salary structure for the months
 * after the last paid one, and it finishes with TOTAL. The head methods all share one signature
 * and write only AMOUNT on drResult; many set zero, and the rest read the TOTAL or Q1 that
 * PopulateMonthlyData writes, so the monthly row must be filled first. HouseRentAllowance also
 * reads the neighbouring monthly rows of the same employee, so the rows for its source heads must
 * already sit at the end of that table.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;

using TDS1617.Mst;
using TDS1617.Utils;



namespace TDS1617.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Fills drMonthlyData for one head of one employee. dtPayDetails must hold at least one
        /// row, because both its first and last rows are read without a check. The month values are
        /// read first and may be rotated, then summed into Q1; the joiner top-up comes next and
        /// TOTAL last, so Q1 and TOTAL can differ.
        /// </summary>
        public static void PopulateMonthlyData(DataTable dtPayDetails, DataRow drMonthlyData, DataRow drHeadList,
            int EmpID, bool isProjection, DataTable dtSalaryStruc, HybridDictionary hsh, DataTable dtEmployee)
        {

            // Finds the pay-details column whose name is the head's CODE and keeps its string form
            // as the key read from each matched month row.
            var colPayRoll = Conversion.C.Str(dtPayDetails.Columns[Conversion.C.Str(drHeadList[StringConstants.CODE])]);

            DataRow[] details = null;
            // Thirteen slots so that index 1 is April and index 12 is March; slot 0 is never used.
            var d = new double[13];

            // Every row this method fills is labelled BASIC_SALARY, whatever head it carries.
            drMonthlyData[StringConstants.COLUMN_NAME] = StringConstants.BASIC_SALARY;
            drMonthlyData[StringConstants.CODE1] = drHeadList[StringConstants.CODE1];
            drMonthlyData[StringConstants.CODE] = drHeadList[StringConstants.CODE];
            drMonthlyData[StringConstants.DESC] = drHeadList[StringConstants.DESC];

            drMonthlyData[StringConstants.EMP_ID] = EmpID;
            // Start and end months come from the shared settings dictionary, not from the pay
            // rows.
            drMonthlyData[StringConstants.START_MONTH] = Conversion.C.Int(hsh[StringConstants.START_MONTH]);
            drMonthlyData[StringConstants.END_MONTH] = Conversion.C.Int(hsh[StringConstants.END_MONTH]);

            // APRIL and JULY are columns separate from the APR and JUL month values and are copied
            // unchanged from the head list.
            drMonthlyData[StringConstants.APRIL] = drHeadList[StringConstants.APRIL];
            drMonthlyData[StringConstants.JULY] = drHeadList[StringConstants.JULY];

            // Each month follows one pattern: select the rows matching that month's filter and
            // take the first match's value for this head. An upper bound of -1 means no row
            // matched, which gives 0; any extra matches are ignored. The value is also cached in d
            // in financial-year order.
            details = dtPayDetails.Select(CommonLiterals.Apr);
            drMonthlyData[StringConstants.APR] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[1] = Conversion.C.Dbl(drMonthlyData[StringConstants.APR]);
            details = dtPayDetails.Select(CommonLiterals.May);
            drMonthlyData[StringConstants.MAY] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[2] = Conversion.C.Dbl(drMonthlyData[StringConstants.MAY]);
            details = dtPayDetails.Select(CommonLiterals.Jun);
            drMonthlyData[StringConstants.JUN] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[3] = Conversion.C.Dbl(drMonthlyData[StringConstants.JUN]);
            details = dtPayDetails.Select(CommonLiterals.Jul);
            drMonthlyData[StringConstants.JUL] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[4] = Conversion.C.Dbl(drMonthlyData[StringConstants.JUL]);
            details = dtPayDetails.Select(CommonLiterals.Aug);
            drMonthlyData[StringConstants.AUG] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[5] = Conversion.C.Dbl(drMonthlyData[StringConstants.AUG]);
            details = dtPayDetails.Select(CommonLiterals.Sep);
            drMonthlyData[StringConstants.SEP] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[6] = Conversion.C.Dbl(drMonthlyData[StringConstants.SEP]);
            details = dtPayDetails.Select(CommonLiterals.Oct);
            drMonthlyData[StringConstants.OCT] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[7] = Conversion.C.Dbl(drMonthlyData[StringConstants.OCT]);
            details = dtPayDetails.Select(CommonLiterals.Nov);
            drMonthlyData[StringConstants.NOV] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[8] = Conversion.C.Dbl(drMonthlyData[StringConstants.NOV]);
            details = dtPayDetails.Select(CommonLiterals.Dec);
            drMonthlyData[StringConstants.DEC] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[9] = Conversion.C.Dbl(drMonthlyData[StringConstants.DEC]);
            details = dtPayDetails.Select(CommonLiterals.Jan);
            drMonthlyData[StringConstants.JANUARY] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[10] = Conversion.C.Dbl(drMonthlyData[StringConstants.JANUARY]);
            details = dtPayDetails.Select(CommonLiterals.Feb);
            drMonthlyData[StringConstants.FEB] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[11] = Conversion.C.Dbl(drMonthlyData[StringConstants.FEB]);
            details = dtPayDetails.Select(CommonLiterals.Mar);
            drMonthlyData[StringConstants.MAR] = details.GetUpperBound(0) != -1 ? Conversion.C.Dbl(details[0][colPayRoll]) : 0;
            d[12] = Conversion.C.Dbl(drMonthlyData[StringConstants.MAR]);
            var payProjYn = Conversion.C.Bool(hsh[StringConstants.PAY_PROJ_YN]);

            // With projection on, every month takes the previous month's value and March wraps
            // round to April. For example, April 100, May 110 and March 90 become April 90, May
            // 100 and June 110. The yearly sum is unchanged because the same twelve values are
            // only moved.
            if (payProjYn)
            {
                drMonthlyData[StringConstants.JUL] = d[3];
                drMonthlyData[StringConstants.AUG] = d[4];
                drMonthlyData[StringConstants.SEP] = d[5];
                drMonthlyData[StringConstants.OCT] = d[6];
                drMonthlyData[StringConstants.NOV] = d[7];
                drMonthlyData[StringConstants.DEC] = d[8];
                drMonthlyData[StringConstants.JANUARY] = d[9];
                drMonthlyData[StringConstants.FEB] = d[10];
                drMonthlyData[StringConstants.MAR] = d[11];
                drMonthlyData[StringConstants.APR] = d[12];
                drMonthlyData[StringConstants.MAY] = d[1];
                drMonthlyData[StringConstants.JUN] = d[2];



            }

            // Q1 holds the sum of all twelve month columns as they stand here, after any rotation
            // and before the joiner top-up below.
            drMonthlyData[StringConstants.Q1] = Conversion.C.Dbl(drMonthlyData[StringConstants.APR]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.MAY]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.JUN]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.JUL]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.AUG]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.SEP]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.OCT]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.NOV]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.DEC]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.JANUARY]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.FEB]) +
                                          Conversion.C.Dbl(drMonthlyData[StringConstants.MAR]);


            // pay is the last pay row's amount for this head. The top-up loop adds it for excluded
            // heads in place of the salary-structure figure.
            var pay = 0.0;

            var colHeading = string.Empty;
            if (!payProjYn)
            {
                // Without projection the top-up starts after the month named in the last pay row's
                // MONTH column.
                pay = Conversion.C.Dbl(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][colPayRoll]);
                colHeading = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][StringConstants.MONTH]);

            }
            else
            {
                // With projection the MONTH heading is replaced. The month number is taken from
                // the last two characters of PAYROLL_DATE and moved on by one, so a date ending in
                // 06 gives the name for July and one ending in 12 gives January. The year 1900
                // only serves to build a valid date.
                pay = Conversion.C.Dbl(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][colPayRoll]);
                colHeading = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][StringConstants.MONTH]);
                var month = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][StringConstants.PAYROLL_DATE]);
                month = month.Substring(month.Length - 2);
                var date = new DateTime(1900, Conversion.C.Int(month), 1);
                date = date.AddMonths(1);
                colHeading = date.ToString(CommonLiterals.MMMM);

            }
            // The top-up starts one column after the heading's column. If no column carries that
            // heading, IndexOf returns -1 and the start becomes column 0.
            var colHeadingIndex = (drMonthlyData.Table.Columns.IndexOf(colHeading)) + 1;

            // The JUN column's position is the loop's upper bound, so the top-up depends on the
            // physical column order of the monthly table.
            var startMonthIndex = drMonthlyData.Table.Columns.IndexOf(StringConstants.JUN);

            // Default column name at which the top-up loop stops early; a start date inside the
            // window below replaces it.
            var startColHeading = StringConstants.START_COL_HEADING;

            // The start date is read from the first pay row and only checked when it is non-empty.
            if (Conversion.C.Str(dtPayDetails.Rows[0][StringConstants.START_DATE]) != string.Empty)
            {
                // Start date between DateInfo.GetYearStart(JUL) and DateInfo.GetYearEnd(JUN), both
                // ends included.
                if (Conversion.C.Date(dtPayDetails.Rows[0][StringConstants.START_DATE]) >=
                    Conversion.C.Date(DateInfo.GetYearStart(StringConstants.JUL)) &&
                    Conversion.C.Date(dtPayDetails.Rows[0][StringConstants.START_DATE]) <=
                    Conversion.C.Date(DateInfo.GetYearEnd(StringConstants.JUN)))
                {
                    var startDate = Conversion.C.Date(dtPayDetails.Rows[0][StringConstants.START_DATE]);
                    startColHeading = startDate.Date.ToString(CommonLiterals.MMMM);
                    // Keeps the first three characters of the month name, capitalised, so it
                    // matches a month column such as Aug. The name must be at least three
                    // characters long.
                    startColHeading = startColHeading.Substring(0, 1).ToUpper() + startColHeading.Substring(1, 2).ToLower();
                    var startColHeadingIndex = drMonthlyData.Table.Columns.IndexOf(startColHeading);
                    // When the start month's column lies before the first column to top up,
                    // setting the bounds to 0 and -1 makes the loop run zero times.
                    if (startColHeadingIndex < colHeadingIndex)
                    {
                        colHeadingIndex = 0;
                        startMonthIndex = -1;
                    }
                }
                else if (Conversion.C.Date(dtPayDetails.Rows[0][StringConstants.START_DATE]) <
                         Conversion.C.Date(DateInfo.GetYearStart(StringConstants.JUL)))
                {
                    colHeadingIndex = 0;
                    startMonthIndex = -1;
                }
            }
            // The flag is true only for HEAD17 when the employee's SEX, upper-cased, equals MALE.
            // An employee missing from dtEmployee gets an empty SEX and a false flag.
            var isValidJanuaryMonth = false;
            if (Conversion.C.Str(drHeadList[StringConstants.CODE]).ToUpper() == StringConstants.HEAD17)
            {
                DataRow[] dr = null;
                // Builds the filter as the EMP_ID column name, the EqualTo literal and the numeric
                // id.
                dr = dtEmployee.Select(StringConstants.EMP_ID + CommonLiterals.EqualTo + EmpID + string.Empty);
                var sex = string.Empty;
                if (dr.GetUpperBound(0) != -1)
                {
                    sex = Conversion.C.Str(dr[0][StringConstants.SEX]);
                }
                else
                {
                    sex = string.Empty;
                }
                if (sex.ToUpper() == StringConstants.MALE)
                {
                    isValidJanuaryMonth = true;
                }
                else
                {
                    isValidJanuaryMonth = false;
                }

            }
            // The top-up runs only for heads other than HEAD27 and only when ISJOIN equals YES.
            if (Conversion.C.Str(drHeadList[StringConstants.CODE]) != StringConstants.HEAD27 && Conversion.C.Str(hsh[StringConstants.ISJOIN]) == StringConstants.YES)
            {
                var transferAmt = 0.0;
                // Walks the month columns by position from the first unpaid column up to JUN. It
                // stops earlier once it has processed the column named startColHeading.
                for (var i = colHeadingIndex; i <= startMonthIndex; i++)
                {
                    // The month's amount comes from the salary structure for this head, looked up
                    // by the column's name.
                    transferAmt = GetMonthlydata(drMonthlyData.Table.Columns[i].ColumnName, dtSalaryStruc, drHeadList);
                    // For non-excluded heads a perquisite clears the cell to zero. Any other head
                    // adds the structure amount to the value already in the cell.
                    if (!Conversion.C.Bool(drHeadList[StringConstants.EXCLUDE]))
                    {
                        if (Conversion.C.Bool(drHeadList[StringConstants.PERQUISITE]))
                        {
                            transferAmt = 0;
                            drMonthlyData[i] = transferAmt;

                        }
                        else
                        {
                            // Only a JAN column, with the flag above set and a structure amount of
                            // exactly 200, is raised to 300 before it is added.
                            if (isValidJanuaryMonth && drMonthlyData.Table.Columns[i].ColumnName.ToUpper() == StringConstants.JAN && transferAmt == 200)
                            {
                                transferAmt = 300;

                            }
                            drMonthlyData[i] = Conversion.C.Dbl(drMonthlyData[i]) + transferAmt;
                        }
                    }
                    else
                    {
                        // Excluded heads work the same way, except that non-perquisites add the
                        // last paid amount pay instead of the structure amount.
                        if (Conversion.C.Bool(drHeadList[StringConstants.PERQUISITE]))
                        {
                            transferAmt = 0;
                            drMonthlyData[i] = transferAmt;
                        }
                        else
                        {
                            transferAmt = pay;
                            drMonthlyData[i] = Conversion.C.Dbl(drMonthlyData[i]) + transferAmt;
                        }
                    }

                    // CURRENT_VALUE gathers every amount used in the loop; a perquisite adds zero
                    // because transferAmt was set to 0.
                    drMonthlyData[StringConstants.CURRENT_VALUE] =
                        Conversion.C.Dbl(drMonthlyData[StringConstants.CURRENT_VALUE]) + transferAmt;
                    // The break comes after the cell is updated, so the start column itself is
                    // still topped up.
                    if (drMonthlyData.Table.Columns[i].ColumnName.ToUpper() == startColHeading.ToUpper())
                    {
                        break;
                    }
                }
            }

            // TOTAL is summed after the top-up, so it includes the joiner amounts that Q1 leaves
            // out.
            drMonthlyData[StringConstants.TOTAL] = Conversion.C.Dbl(drMonthlyData[StringConstants.APR]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.MAY]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.JUN]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.JUL]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.AUG]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.SEP]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.OCT]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.NOV]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.DEC]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.JANUARY]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.FEB]) +
                                             Conversion.C.Dbl(drMonthlyData[StringConstants.MAR]);
        }

        /// <summary>
        /// Sets AMOUNT to zero; none of the other arguments is read.
        /// </summary>
        public static void BasicSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Writes a zero amount for this head regardless of the monthly row.
        /// </summary>
        public static void DAFormingPartOfSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Writes a zero amount for this head regardless of the monthly row.
        /// </summary>
        public static void DANotFormingPartOfSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Writes a zero amount for this head regardless of the monthly row.
        /// </summary>
        public static void FeesandCommissionasofturnover(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }


        /// <summary>
        /// Writes the head's Q1, the twelve-month sum before the joiner top-up, only when the
        /// income details flag HAS_RENDER_SERVICES converts to true; otherwise zero.
        /// </summary>
        public static void FeesandCommissionOtherwise(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {



            if (Conversion.C.Bool(GetValue(dsSalaryData.Tables[StringConstants.INCOME_DETAILS],
                StringConstants.HAS_RENDER_SERVICES)))
            {

                drResult[StringConstants.AMOUNT] = drMonthlyData[StringConstants.Q1];

            }
            else
            {
                drResult[StringConstants.AMOUNT] = 0;
            }
        }





        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void AdvanceSalary(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }



        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void ArrearsofSalary(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }


        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void LeaveEncashmentWhileInService(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }
        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void Leaveencashmentwhileinservicepreceedingyear(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }


        /// <summary>
        /// Sets AMOUNT to the smaller of the head's TOTAL and a cap, then passes it through
        /// CommonFunctions.CheckNegative. The cap is the twelve-month gross for the LE code in the
        /// finance year. For example, TOTAL 450000 with the override in effect gives 300000.
        /// </summary>
        public static void Leaveencashmentonretirement(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {

            var exemptedAmt = 0.0;
            var retiredEmployee = dsSalaryData.Tables[StringConstants.FORM_16_DETAILS];
            exemptedAmt = GetGross12Months(dsSalaryData.Tables[StringConstants.ALLOWANCE_DETAILS], StringConstants.LE,
                Conversion.C.Str(hsh[StringConstants.FINANCE_YEAR]));
            // When HAS_RETIRED is true and the first FORM_16_DETAILS row starts after
            // DateInfo.GetYearStart(JUL), the cap becomes 300000. Because of short-circuiting,
            // that table is read only when HAS_RETIRED is true.
            if (Conversion.C.Bool(hsh[StringConstants.HAS_RETIRED]) &&
                Conversion.C.Date(retiredEmployee.Rows[0][StringConstants.START_DATE]) >
                Conversion.C.Date(DateInfo.GetYearStart(StringConstants.JUL)))
            {
                exemptedAmt = 300000;
            }
            var exemption = 0.0;
            var amt = new double[2];
            amt[0] = Conversion.C.Dbl(drMonthlyData[StringConstants.TOTAL]);
            amt[1] = exemptedAmt;
            exemption = CommonFunctions.GetMinimum(amt);
            drResult[StringConstants.AMOUNT] = Conversion.C.Dbl(CommonFunctions.CheckNegative(exemption));

        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void Salaryinlieuofnotice(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }


        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void Bonus(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Same pattern as the retirement leave encashment, but without a date override. AMOUNT is
        /// the smaller of TOTAL and the GR twelve-month gross, passed through CheckNegative; for
        /// example, TOTAL 80000 with a gross of 50000 gives 50000.
        /// </summary>
        public static void Gratuity(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            var userDefined = 0.0;
            userDefined = GetGross12Months(dsSalaryData.Tables[StringConstants.ALLOWANCE_DETAILS],
              StringConstants.GR, Conversion.C.Str(hsh[StringConstants.FINANCE_YEAR]));
            var minAmount = new double[2];
            minAmount[0] = Conversion.C.Dbl(drMonthlyData[StringConstants.TOTAL]);
            minAmount[1] = userDefined;
            userDefined = CommonFunctions.CheckNegative((CommonFunctions.GetMinimum(minAmount)));
            drResult[StringConstants.AMOUNT] = userDefined;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void MonthlyPension(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void CommutedPension(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void AnnuityfromEmployer(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void Annualaccreationtoprovidentfundemployercontribution(
            DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList, HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void ProvidentFundInterestCredited(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void RetrenchmentCompensation(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }
        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void Remunerationforextrawork(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Copies the head's TOTAL object as it stands, with no conversion or capping.
        /// </summary>
        public static void VoluntaryPayment(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {

            drResult[StringConstants.AMOUNT] = drMonthlyData[StringConstants.TOTAL];
        }

        /// <summary>
        /// Copies the head's TOTAL object as it stands, with no conversion or capping.
        /// </summary>
        public static void SalaryfromUNO(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {

            drResult[StringConstants.AMOUNT] = drMonthlyData[StringConstants.TOTAL];
        }


        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void SalaryToForeigntechnician(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void Salarytoaforeigndiplomat(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList, HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        public static void PaymentreceivedonVoluntaryretirementseperation(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            // AMOUNT is the smaller of 500000 and TOTAL: TOTAL 650000 gives 500000, and TOTAL
            // 120000 gives 120000.
            drResult[StringConstants.AMOUNT] = CommonFunctions.GetMinimum(new double[]{ 500000, Conversion.C.Dbl(drMonthlyData[StringConstants.TOTAL]) });
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void LumpsumPaymentreceivedfromunrecognisedProvidentFund(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void ProfessionaltaxPaidbyemployer(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void IncomeTaxpaidbyemployer(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void SumreceivedunderKeymanPolicyincludingBonus(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }


        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void Taxablesalarypaidbythepreviousemployer(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }
        /// <summary>
        /// Works out the HRA amount in one of two ways. An HRA type of HBA, or an empty one, uses a
        /// single yearly calculation. Any other type sums a per-month calculation that uses each
        /// month's city and HRA figure. Both add the HRA_DURATION gross, and only the monthly path
        /// rounds.
        /// </summary>
        public static void HouseRentAllowance(DataSet dsSalaryData, DataRow drResult,
            DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            var hraType = Conversion.C.Str(GetValue(dsSalaryData.Tables[StringConstants.INCOME_DETAILS],
                StringConstants.HRA)).ToUpper();
            var cityType = string.Empty;
            var basic = 0.0;
            string colHeading = string.Empty;
            DataRow drHead2 = null;
            DataRow drHead35 = null;
            DataRow drHead10 = null;
            var sum = 0.0;

            drHead2 = null;
            drHead35 = null;
            drHead10 = null;

            // Scans the monthly table backwards from its last row and stops at the first row of
            // another employee. Only the trailing block for this employee counts, so that block
            // must be contiguous at the end. If a code appears twice, every copy adds to sum, but
            // the earliest row in the block is the one kept.
            for (var i = drMonthlyData.Table.Rows.Count - 1; i >= 0; i--)
            {

                if (Conversion.C.Int(drMonthlyData.Table.Rows[i][StringConstants.EMP_ID]) !=
                    Conversion.C.Int(hsh[StringConstants.EMP_ID]))
                {
                    break;
                }

                if (Conversion.C.Str(drMonthlyData.Table.Rows[i][StringConstants.CODE]) == StringConstants.HEAD2)
                {
                    drHead2 = drMonthlyData.Table.Rows[i];
                    sum = sum + Conversion.C.Dbl(drHead2[StringConstants.TOTAL]);
                }

                if (Conversion.C.Str(drMonthlyData.Table.Rows[i][StringConstants.CODE]) == StringConstants.HEAD35)
                {
                    drHead35 = drMonthlyData.Table.Rows[i];
                    sum = sum + Conversion.C.Dbl(drHead35[StringConstants.TOTAL]);
                }

                if (Conversion.C.Str(drMonthlyData.Table.Rows[i][StringConstants.CODE]) == StringConstants.HEAD10)
                {
                    drHead10 = drMonthlyData.Table.Rows[i];
                    sum = sum + Conversion.C.Dbl(drHead10[StringConstants.TOTAL]);
                }
            }
            var totalHRA = 0.0;
            var hraExcemption = 0.0;
            var noHRAExcemption = 0.0;
            var calendarMonth = 0;
            var hraMonth = 0;
            var monthlyCities = new string[12];
            var hraList = new double[12];
            var hraAmount = 0.0;
            var totalHraExemption = 0.0;

            // This twelve-month gross is added unchanged to the result of either path.
            var hrADuration = Conversion.C.Dbl(GetGross12Months(dsSalaryData.Tables[StringConstants.ALLOWANCE_DETAILS],
                 StringConstants.HRA_DURATION, Conversion.C.Str(hsh[StringConstants.FINANCE_YEAR])));

            // Yearly path: the three candidates are built from twelve-month figures instead of
            // single months.
            if (hraType == StringConstants.HBA || string.IsNullOrEmpty(hraType))
            {
                cityType = Conversion.C.Str(GetValue(dsSalaryData.Tables[StringConstants.INCOME_DETAILS],
                    StringConstants.DESCRIPTION)).ToUpper();
                totalHRA = Conversion.C.Dbl(GetGross12Months(dsSalaryData.Tables[StringConstants.ALLOWANCE_DETAILS],
                    StringConstants.R_HRA, Conversion.C.Str(hsh[StringConstants.FINANCE_YEAR])));
                // Received HRA minus 10% of the summed HEAD2, HEAD35 and HEAD10 totals. For
                // example, 120000 received and a sum of 600000 gives 60000.
                hraExcemption = CommonFunctions.CheckNegative(totalHRA - ((sum * 10) / 100));

                // A METRO or blank city uses 50% of the sum and any other city 40%; with a sum of
                // 600000 that is 300000 or 240000.
                if (cityType == StringConstants.METRO || cityType == string.Empty)
                {
                    noHRAExcemption = (sum * 50) / 100;
                }
                else
                {
                    noHRAExcemption = (sum * 40) / 100;
                }
                // The third candidate is this head's own yearly TOTAL.
                basic = Conversion.C.Dbl(drMonthlyData[StringConstants.TOTAL]);
                // Continuing the example, a TOTAL of 100000 gives min(60000, 300000, 100000) =
                // 60000 plus the duration gross. This path returns without rounding.
                drResult[StringConstants.AMOUNT] = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { hraExcemption, noHRAExcemption, basic })) + hrADuration;
                return;
            }

            // Fills monthlyCities with the city per month (index 0 = April) and hraList with HRA
            // per month in the same order. Both must be filled before the monthly loop reads them.
            GetMonthlydata(dsSalaryData.Tables[StringConstants.ADDRESS_DETAILS],
                StringConstants.HRA_METROCITY, monthlyCities);

            GetMonthlyHraAmount(dsSalaryData.Tables[StringConstants.HRA_MONTHLY_DETAILS],
                StringConstants.R_HRA, Conversion.C.Str(hsh[StringConstants.FINANCE_YEAR]), hraList);

            // Walks the financial year April to March: i runs 4..15 and wraps to month 1..3 above
            // 12. hraMonth re-bases it so April is 0 and March is 11, e.g. i=13 gives calendarMonth=1
            // (January) and hraMonth=9, which indexes monthlyCities and hraList.
            for (var i = 4; i <= 15; i++)
            {
                hraAmount = 0;
                if (i > 12)
                {
                    calendarMonth = i - 12;
                }
                else
                {
                    calendarMonth = i;
                }
                if (calendarMonth >= 4)
                {
                    hraMonth = calendarMonth - 4;
                }
                else
                {
                    hraMonth = calendarMonth + 8;
                }

                // Three-letter upper-case month name used to read the same month from the three
                // source head rows and from this head's row.
                colHeading =
                    new DateTime(2000, calendarMonth, 1).ToString(CommonLiterals.MMMM).Substring(0, 3).ToUpper();
                // A source head with no row in the block adds nothing to the month's base.
                if (drHead2 != null)
                {
                    hraAmount = hraAmount + Conversion.C.Dbl(drHead2[colHeading]);
                }
                if (drHead35 != null)
                {
                    hraAmount = hraAmount + Conversion.C.Dbl(drHead35[colHeading]);
                }
                if (drHead10 != null)
                {
                    hraAmount = hraAmount + Conversion.C.Dbl(drHead10[colHeading]);
                }

                // Per-month exemption is the least of three figures: HRA received minus 10% of
                // that month's summed heads, 50% of the same sum for a METRO (or blank) month and
                // 40% otherwise, as in the yearly form, and this head's own amount for the month.
                // For example, HRA 12000, summed heads 50000 and a head of 15000 in a METRO month
                // give min(7000, 25000, 15000) = 7000.
                hraExcemption = CommonFunctions.CheckNegative(Conversion.C.Dbl(hraList[hraMonth]) - ((hraAmount * 10) / 100));
                cityType = Conversion.C.Str(monthlyCities[hraMonth]).ToUpper();
                if (cityType == StringConstants.METRO || cityType == string.Empty)
                {
                    noHRAExcemption = (hraAmount * 50) / 100;
                }
                else
                {
                    noHRAExcemption = (hraAmount * 40) / 100;
                }

                // The third candidate is this head's own value for the month.
                basic = Conversion.C.Dbl(drMonthlyData[colHeading]);

                // Each month's least candidate is added to the running yearly exemption.
                totalHraExemption = totalHraExemption +
                                CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { hraExcemption, noHRAExcemption, basic }));
            }

            // Rounds to a whole amount with halves away from zero, so 7000.5 becomes 7001.
            drResult[StringConstants.AMOUNT] = Math.Round(totalHraExemption + hrADuration, 0,
                            MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void CityCompensatoryAllowance(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList, HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }


        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void EnterTainmentAllowanceA(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }

        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void TiffinAllowance(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }
        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void FixedMedicalAllowance(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }


        /// <summary>
        /// Sets AMOUNT to zero.
        /// </summary>
        public static void ServantAllownace(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {
            drResult[StringConstants.AMOUNT] = 0;
        }


        /// <summary>
        /// AMOUNT is the head's TOTAL converted to a double, so the whole yearly figure including
        /// any joiner top-up is used.
        /// </summary>
        public static void AllowancetoHighCourtJudges(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {

            drResult[StringConstants.AMOUNT] = Conversion.C.Dbl(drMonthlyData[StringConstants.TOTAL]);
        }

        /// <summary>
        /// AMOUNT is the head's TOTAL converted to a double, including any joiner top-up.
        /// </summary>
        public static void AllowanceFromUNO(DataSet dsSalaryData,
            DataRow drResult, DataRow drHeadList,
            HybridDictionary hsh,
            DataRow drMonthlyData)
        {

            drResult[StringConstants.AMOUNT] = Conversion.C.Dbl(drMonthlyData[StringConstants.TOTAL]);
        }

        /// <summary>
        /// AMOUNT is the head's TOTAL converted to a double, including any joiner top-up.
        /// </summary>
        public static void
            CompensatoryAllowanceunderarticle222ofPrivateConstitu(DataSet dsSalaryData,
                DataRow drResult, DataRow drHeadList,
                HybridDictionary hsh,
                DataRow drMonthlyData)
        {

            drResult[StringConstants.AMOUNT] = Conversion.C.Dbl(drMonthlyData[StringConstants.TOTAL]);
        }
    }
}
