/*
 * Builds one row of twelve month amounts, April to March, for a salary head, and then applies
 * per-head rules that turn the row's totals into drResult["AMOUNT"]. PopulateMonthlyData reads
 * each month's figure from the pay-details rows and shifts those figures one month later for
 * trainees. For earning heads it then adds FindValue results to the months after the last paid
 * month, up to June or up to the joining month. It leaves TOTALAMOUNT as the sum of the figures
 * read and TOTALVALUE as the sum after those additions. The rule methods share one signature and
 * write AMOUNT, either as a constant or from those totals, provision values found in HEADVALUEMST
 * and flags in hsh.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Data;

using IXTARIX.Mst;
using IXTARIX.Utils;

namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {
        #region Populate
        /// <summary>
        /// Fills drMonthlyData in place for one head and one employee. dtPayDetails must hold at
        /// least one row, because row 0 and the last row are read without a count check.
        /// drMonthlyData's table must have the month, total and descriptive columns written below.
        /// </summary>
        public static void PopulateMonthlyData(DataTable dtPayDetails, DataRow drMonthlyData, DataRow drHeadList,
                                                int EmpID, bool isProjection, DataTable dtSalaryStruc, HybridDictionary hsh, DataTable dtEmployee)
        {
            // headcode is the text form of the pay-details column named by the head's HEADCODE.
            // Every month lookup and the amount read below use it as the column key.
            string headcode = Conversion.C.Str(dtPayDetails.Columns[Conversion.C.Str(drHeadList["HEADCODE"])]);

            DataRow[] drA = null;

            // Slots 1 to 12 hold the month figures in financial-year order, with April in slot 1
            // and March in slot 12. Slot 0 is never written.
            double[] dblMonthDetails = new double[13];

            // GRADE is always set to the same literal. The taxable and deduction flags come from
            // hsh, and the remaining descriptive fields are copied from the head row.
            drMonthlyData["GRADE"] = "GR A";
            drMonthlyData["COUNTERNAME"] = drHeadList["COUNTERNAME"];
            drMonthlyData["HEADCODE"] = drHeadList["HEADCODE"];
            drMonthlyData["HEADGROUPTYPE"] = drHeadList["HEADGROUPTYPE"];
            drMonthlyData["TDSEMPID"] = EmpID;

            drMonthlyData["TAXABLE"] = Conversion.C.Int(hsh["ISTAXABLE"]);
            drMonthlyData["DEDUCTION"] = Conversion.C.Int(hsh["CALCULATETAX"]);
            drMonthlyData["FORMULATYPE"] = drHeadList["FORMULATYPE"];
            drMonthlyData["ISARREAR"] = drHeadList["ISARREAR"];

            // Each month takes the headcode value of the first pay row whose PAYMONTH matches.
            // When no row matches, the column gets 0, and any second matching row is ignored.
            drA = dtPayDetails.Select("PAYMONTH = 4");
            drMonthlyData["APRIL"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[1] = Conversion.C.Dbl(drMonthlyData["APRIL"]);

            drA = dtPayDetails.Select("PAYMONTH = 5");
            drMonthlyData["MAY"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[2] = Conversion.C.Dbl(drMonthlyData["MAY"]);

            drA = dtPayDetails.Select("PAYMONTH = 6");
            drMonthlyData["JUNE"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[3] = Conversion.C.Dbl(drMonthlyData["JUNE"]);


            drA = dtPayDetails.Select("PAYMONTH = 7");
            drMonthlyData["JULY"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[4] = Conversion.C.Dbl(drMonthlyData["JULY"]);


            drA = dtPayDetails.Select("PAYMONTH = 8");
            drMonthlyData["AUG"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[5] = Conversion.C.Dbl(drMonthlyData["AUG"]);


            drA = dtPayDetails.Select("PAYMONTH = 9");
            drMonthlyData["SEPT"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[6] = Conversion.C.Dbl(drMonthlyData["SEPT"]);

            drA = dtPayDetails.Select("PAYMONTH = 10");
            drMonthlyData["OCTOBER"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[7] = Conversion.C.Dbl(drMonthlyData["OCTOBER"]);

            drA = dtPayDetails.Select("PAYMONTH = 11");
            drMonthlyData["NOV"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[8] = Conversion.C.Dbl(drMonthlyData["NOV"]);


            drA = dtPayDetails.Select("PAYMONTH = 12");
            drMonthlyData["DECEMBER"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[9] = Conversion.C.Dbl(drMonthlyData["DECEMBER"]);

            drA = dtPayDetails.Select("PAYMONTH = 1");
            drMonthlyData["JANUARY"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[10] = Conversion.C.Dbl(drMonthlyData["JANUARY"]);

            drA = dtPayDetails.Select("PAYMONTH = 2");
            drMonthlyData["FEBRUARY"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[11] = Conversion.C.Dbl(drMonthlyData["FEBRUARY"]);

            drA = dtPayDetails.Select("PAYMONTH = 3");
            drMonthlyData["MARCH"] = (drA.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drA[0][headcode]) : 0);
            dblMonthDetails[12] = Conversion.C.Dbl(drMonthlyData["MARCH"]);

            bool isTrainee = Conversion.C.Bool(hsh["ISTRAINEE"]);
            // For trainees every month column receives the figure read for the month before it, so
            // JULY gets June's figure and APRIL wraps round to get March's. For example, pay rows
            // of 100 in April and 0 elsewhere leave 100 in MAY and 0 in APRIL. The twelve values
            // are only reordered, so the sum below is the same either way.
            if (isTrainee)
            {
                drMonthlyData["JULY"] = dblMonthDetails[3];
                drMonthlyData["AUG"] = dblMonthDetails[4];
                drMonthlyData["SEPT"] = dblMonthDetails[5];
                drMonthlyData["OCTOBER"] = dblMonthDetails[6];
                drMonthlyData["NOV"] = dblMonthDetails[7];
                drMonthlyData["DECEMBER"] = dblMonthDetails[8];
                drMonthlyData["JANUARY"] = dblMonthDetails[9];
                drMonthlyData["FEBRUARY"] = dblMonthDetails[10];
                drMonthlyData["MARCH"] = dblMonthDetails[11];
                drMonthlyData["APRIL"] = dblMonthDetails[12];

                drMonthlyData["MAY"] = dblMonthDetails[1];
                drMonthlyData["JUNE"] = dblMonthDetails[2];
            }

            // TOTALAMOUNT is the year's sum of the figures read, before any projected months are
            // added. FeesandCommissionOtherwise reports it for trainees.
            drMonthlyData["TOTALAMOUNT"] = Conversion.C.Dbl(drMonthlyData["APRIL"])
                                         + Conversion.C.Dbl(drMonthlyData["MAY"])
                                         + Conversion.C.Dbl(drMonthlyData["JUNE"])
                                         + Conversion.C.Dbl(drMonthlyData["JULY"])
                                         + Conversion.C.Dbl(drMonthlyData["AUG"])
                                         + Conversion.C.Dbl(drMonthlyData["SEPT"])
                                         + Conversion.C.Dbl(drMonthlyData["OCTOBER"])
                                         + Conversion.C.Dbl(drMonthlyData["NOV"])
                                         + Conversion.C.Dbl(drMonthlyData["DECEMBER"])
                                         + Conversion.C.Dbl(drMonthlyData["JANUARY"])
                                         + Conversion.C.Dbl(drMonthlyData["FEBRUARY"])
                                         + Conversion.C.Dbl(drMonthlyData["MARCH"]);



            // amount is used only when the head's EMPTYVALUEBASIC flag is set. top names the last
            // paid month, and filling starts at the column after it.
            double amount = 0;
            string top = string.Empty;
            // for pay revision
            if (!isTrainee)
            {
                // Both branches read the last pay row, so that row is taken as the latest pay. An
                // empty dtPayDetails throws here.
                amount = Conversion.C.Dbl(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][headcode]);
                top = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1]["ENDMONTH"]);
            }
            // implanted for fin. year mid joining employee
            else
            {
                amount = Conversion.C.Dbl(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][headcode]);
                top = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1]["ENDMONTH"]);
                string y = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1]["PAYMONTH"]);
                // The last two characters of PAYMONTH, or the whole value when it is shorter, are
                // read as a month number. The year 1900
                // only carries that month, so a PAYMONTH of 12 moves to January and top becomes
                // "January".
                y = y.Substring(Math.Max(0, y.Length - 2));
                // A month number outside 1 to 12, including 0, makes the DateTime constructor
                // throw.
                DateTime dt = new DateTime(1900, Conversion.C.Int(y), 1);
                dt = dt.AddMonths(1);
                // "MMMM" gives the full month name as formatted by the current culture.
                top = dt.ToString("MMMM");
            }

            // Filling starts one column after the one named top. If no column has that name,
            // IndexOf gives -1 and index becomes 0, the first column of the table.
            int index = drMonthlyData.Table.Columns.IndexOf(top) + 1;
            // The fill ends at the JUNE column at the latest. It walks column positions, so it
            // relies on the order of drMonthlyData's columns.
            int index2 = drMonthlyData.Table.Columns.IndexOf("JUNE");
            // These defaults stay when no joining date in the window applies. A monthEndIndex of
            // 100 only has to exceed index, so the check below leaves the fill in place.
            string monthEnd = "March";
            int monthEndIndex = 100;

            // need to fill data in the column from the start of the month in case of mid-month joinee
            if (Conversion.C.Str(dtPayDetails.Rows[0]["DATEOFJOINING"]) != string.Empty)
            {
                // The window runs from GetYearStart("JULY") to GetYearEnd("JUNE"), with both ends
                // inclusive.
                if (Conversion.C.Date(dtPayDetails.Rows[0]["DATEOFJOINING"]) >= Conversion.C.Date(DateInfo.GetYearStart("JULY")) && Conversion.C.Date(dtPayDetails.Rows[0]["DATEOFJOINING"]) <= Conversion.C.Date(DateInfo.GetYearEnd("JUNE")))
                {
                    monthEnd = Conversion.C.Date(dtPayDetails.Rows[0]["DATEOFJOINING"]).Date.ToString("MMMM");
                    // The month name is cut to three letters with a capital first letter, so a
                    // joining date in August gives "Aug". IndexOf returns -1 when no column has
                    // that name.
                    monthEnd = monthEnd.Substring(0, 1).ToUpper() + monthEnd.Substring(1, 2).ToLower();
                    monthEndIndex = drMonthlyData.Table.Columns.IndexOf(monthEnd);

                    // When the joining month's column lies before the start column, there is
                    // nothing to project. Setting index 0 and index2 -1 makes the loop below run
                    // zero times.
                    if (monthEndIndex < index)
                    {
                        index = 0;
                        index2 = -1;
                    }
                }
                else if (Conversion.C.Date(dtPayDetails.Rows[0]["DATEOFJOINING"]) < Conversion.C.Date(DateInfo.GetYearStart("JULY")))
                {
                    index = 0;
                    index2 = -1;
                }
            }

            // for DA Formula 300
            bool isVehicleSectionMember = false;
            // Only the DA150 head checks conductor status. The flag is used in the loop to swap
            // the 200 and 300 values.
            if (Conversion.C.Str(drHeadList["HEADCODE"]).ToUpper() == "DA150")
            {
                DataRow[] reportData = null;
                // The filter is built from EmpID, and only the first matching employee row is
                // used.
                reportData = dtEmployee.Select("EMPID=" + EmpID);

                string designation = string.Empty;

                if (reportData.GetUpperBound(0) != -1)
                {
                    designation = Conversion.C.Str(reportData[0]["DESIGNATION"]);
                }
                else
                {
                    designation = string.Empty;
                }

                // The designation must equal the text exactly after upper-casing. Failing that,
                // CURRENTSECTION only has to contain it, and a missing row or column gives an
                // empty string, so the flag stays false.
                if (designation.ToUpper() == "VEHICLE CONDUCTOR")
                {
                    isVehicleSectionMember = true;
                }
                else
                {
                    isVehicleSectionMember = false;
                }

                if (!isVehicleSectionMember)
                {
                    if (reportData.GetUpperBound(0) != -1 && reportData[0].Table.Columns.Contains("CURRENTSECTION"))
                    {
                        designation = Conversion.C.Str(reportData[0]["CURRENTSECTION"]);
                    }
                    else
                    {
                        designation = string.Empty;
                    }

                    if (designation.ToUpper().Contains("VEHICLE CONDUCTOR"))
                    {
                        isVehicleSectionMember = true;
                    }
                    else
                    {
                        isVehicleSectionMember = false;
                    }
                }
            }


            // Projection runs only for heads other than SALARYBNDO whose hsh COMPONENTTYPE is
            // EARNDED. Every other head keeps just the figures read from pay details.
            if ((Conversion.C.Str(drHeadList["HEADCODE"]) != "SALARYBNDO") && (Conversion.C.Str(hsh["COMPONENTTYPE"]) == "EARNDED"))
            {
                double val = 0;

                // Runs from index to index2 inclusive, and not at all when index exceeds index2.
                for (int i = index; i <= index2; i++)
                {
                    val = FindValue(drMonthlyData.Table.Columns[i].ColumnName, dtSalaryStruc, drHeadList);

                    // With EMPTYVALUEBASIC unset the FindValue result is used. FORMULADAFIXED then
                    // sets the month column to 0, replacing rather than adding, and contributes 0
                    // to the total.
                    if (Conversion.C.Bool(drHeadList["EMPTYVALUEBASIC"]) == false)
                    {
                        if (Conversion.C.Bool(drHeadList["FORMULADAFIXED"]))
                        {
                            val = 0;
                            drMonthlyData[i] = val;
                        }
                        else
                        {
                            // for DA Formula 300
                            if (isVehicleSectionMember)
                            {
                                // For conductors, April's 200 becomes 300 and any other month's
                                // 300 becomes 200, while other values pass unchanged. For example,
                                // FindValue returning 300 for JULY adds 200.
                                if (drMonthlyData.Table.Columns[i].ColumnName.ToUpper() == "APRIL" && val == 200)
                                {
                                    val = 300;
                                }
                                else if (drMonthlyData.Table.Columns[i].ColumnName.ToUpper() != "APRIL" && val == 300)
                                {
                                    val = 200;
                                }
                            }

                            // The value is added to the figure already in the column rather than
                            // replacing it.
                            drMonthlyData[i] = Conversion.C.Dbl(drMonthlyData[i]) + val;
                        }
                    }
                    else
                    {
                        // With EMPTYVALUEBASIC set the FindValue result is discarded, and each
                        // projected month gets the last pay row's figure added instead, unless
                        // FORMULADAFIXED zeroes it.
                        if (Conversion.C.Bool(drHeadList["FORMULADAFIXED"]))
                        {
                            val = 0;
                            drMonthlyData[i] = val;
                        }
                        else
                        {
                            val = amount;
                            drMonthlyData[i] = Conversion.C.Dbl(drMonthlyData[i]) + val;
                        }
                    }
                    // This running total is replaced by the twelve-month sum after the loop.
                    drMonthlyData["TOTALVALUE"] = Conversion.C.Dbl(drMonthlyData["TOTALVALUE"]) + val;

                    // The loop stops after handling the column whose name matches the joining
                    // month. With the default "March", only a column named March ends it early.
                    if (drMonthlyData.Table.Columns[i].ColumnName.ToUpper() == monthEnd.ToUpper())
                    {
                        break;
                    }
                }
            }

            // TOTALVALUE is the final sum of the twelve month columns after projection. Gratuity,
            // Leaveencashmentonretirement, VoluntaryPayment, SalaryfromUNO and the
            // voluntary-retirement rule read it.
            drMonthlyData["TOTALVALUE"] = Conversion.C.Dbl(drMonthlyData["APRIL"])
                                         + Conversion.C.Dbl(drMonthlyData["MAY"])
                                         + Conversion.C.Dbl(drMonthlyData["JUNE"])
                                         + Conversion.C.Dbl(drMonthlyData["JULY"])
                                         + Conversion.C.Dbl(drMonthlyData["AUG"])
                                         + Conversion.C.Dbl(drMonthlyData["SEPT"])
                                         + Conversion.C.Dbl(drMonthlyData["OCTOBER"])
                                         + Conversion.C.Dbl(drMonthlyData["NOV"])
                                         + Conversion.C.Dbl(drMonthlyData["DECEMBER"])
                                         + Conversion.C.Dbl(drMonthlyData["JANUARY"])
                                         + Conversion.C.Dbl(drMonthlyData["FEBRUARY"])
                                         + Conversion.C.Dbl(drMonthlyData["MARCH"]);
        }
        #endregion

        #region CalculateRules
        /// <summary>
        /// Every rule method takes the same five arguments and writes only drResult["AMOUNT"]. This
        /// one always writes 0, whatever the inputs.
        /// </summary>
        public static void BasicSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void DAFormingPartOfSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void DANotFormingPartOfSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void FeesandCommissionasofturnover(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void FeesandCommissionOtherwise(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            // ISTRAINEE is read here from the EmpMst table through GetColVal, not from the hsh
            // flag that PopulateMonthlyData uses.
            if (Conversion.C.Bool(GetColVal(dsSalaryData.Tables["EmpMst"], "ISTRAINEE")))
            {
                // Trainees get TOTALAMOUNT, the year's sum before projected months were added,
                // rather than TOTALVALUE.
                drResult["AMOUNT"] = drMonthlyData["TOTALAMOUNT"];
            }
            else
            {
                drResult["AMOUNT"] = 0;
            }
        }

        public static void AdvanceSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void ArrearsofSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void LeaveEncashmentWhileInService(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void Leaveencashmentwhileinservicepreceedingyear(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void Leaveencashmentonretirement(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            double _amount = 0;

            // Only the first EMPMST row's joining date is checked below.
            DataTable dtEmployee = dsSalaryData.Tables["EMPMST"];

            // The limit starts as the HEADVALUEMST provision of type "R" for the FINYEAR held in
            // hsh.
            _amount = FindITProvisionValue(dsSalaryData.Tables["HEADVALUEMST"], "R", Conversion.C.Str(hsh["FINYEAR"]));

            // On retirement, for a joining date after the July-based year start, the limit becomes
            // 300000 and the provision value is discarded.
            if (Conversion.C.Bool(hsh["ISRETIREMENT"]) && Conversion.C.Date(dtEmployee.Rows[0]["DATEOFJOINING"]) > Conversion.C.Date(DateInfo.GetYearStart("JULY")))
            {
                _amount = 300000;
            }

            // The year's TOTALVALUE and the limit go to GetMinimum, and the result then passes
            // through CheckNegative before being stored.
            double[] amt = new double[2];
            amt[0] = Conversion.C.Dbl(drMonthlyData["TOTALVALUE"]);
            amt[1] = _amount;

            _amount = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(amt));

            drResult["AMOUNT"] = _amount;
        }

        public static void Salaryinlieuofnotice(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void Bonus(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void Gratuity(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            double _amount = 0;

            // Same steps as the retirement rule but with the "G" provision, and with no override
            // of the limit.
            _amount = FindITProvisionValue(dsSalaryData.Tables["HEADVALUEMST"], "G", Conversion.C.Str(hsh["FINYEAR"]));

            double[] amt = new double[2];
            amt[0] = Conversion.C.Dbl(drMonthlyData["TOTALVALUE"]);
            amt[1] = _amount;

            _amount = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(amt));

            drResult["AMOUNT"] = _amount;
        }

        public static void MonthlyPension(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void CommutedPension(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void AnnuityfromEmployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }
        public static void Annualaccreationtoprovidentfundemployercontribution(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void ProvidentFundInterestCredited(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void RetrenchmentCompensation(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void Remunerationforextrawork(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void VoluntaryPayment(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The full TOTALVALUE, including any projected months, becomes the amount unchanged.
            drResult["AMOUNT"] = drMonthlyData["TOTALVALUE"];
        }

        public static void SalaryfromUNO(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            // Same as VoluntaryPayment: the whole TOTALVALUE is reported.
            drResult["AMOUNT"] = drMonthlyData["TOTALVALUE"];
        }

        public static void SalaryToForeigntechnician(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void Salarytoaforeigndiplomat(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void PaymentreceivedonVoluntaryretirementseperation(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                            HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The fixed 500000 and TOTALVALUE go to GetMinimum, with no CheckNegative step
            // afterwards. For example, a TOTALVALUE of 650000 passes the pair {500000, 650000}.
            drResult["AMOUNT"] = CommonFunctions.GetMinimum(new double[] { 500000, Conversion.C.Dbl(drMonthlyData["TOTALVALUE"]) });
        }

        public static void LumpsumPaymentreceivedfromunrecognisedProvidentFund(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                    HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void ProfessionaltaxPaidbyemployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void IncomeTaxpaidbyemployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        public static void SumreceivedunderKeymanPolicyincludingBonus(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                     HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        /// <summary>
        /// Like the other constant rules, this writes 0 and reads none of the monthly figures.
        /// </summary>
        public static void Taxablesalarypaidbythepreviousemployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList,
                                      HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult["AMOUNT"] = 0;
        }

        #endregion

    }
}
