/*
 * Computes the surcharge and cess on income tax, looks up values stored in DataTables, checks
 * identifier format and age bands, and adds rows to report tables; TDSInvestmentStore keeps a
 * DataTable in the web session. Most lookups set RowFilter on a table's shared DefaultView and
 * leave it set. ReturnCellValueQuery, GetRowQuery and the ReturnArrayValue overloads set no filter
 * and read whatever filter the last call left, so the caller must set or clear that filter first.
 * The array fillers place rows by their POSITION column into a 12-slot array, and the month loops
 * walk that same order, starting from month 4 and wrapping around to month 3.
 */
using System;
using System.Data;
using IXTARIX.Utils;
using System.Collections.Specialized;

namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {

        /// <summary>
        /// Works in two income bands above LimitforSurchargeFirstSlab. In each band it applies a
        /// rate, then limits tax plus surcharge to a cap that grows one for one with income above
        /// the band's start, and returns only the part of the capped total above dblIncomeTax.
        /// </summary>
        private static double CalculateSurcharge(DataTable dtEmployee, double NetTaxableAmt, double dblIncomeTax)
        {
            // Returns only the amount added on top of dblIncomeTax, never a total, and the
            // value is never negative. Rows[0] of the table supplies DOB and SEX, so an empty
            // table throws here, although IsWomen on its own tolerates an empty table.
            double dblSurcharge = 0;
            // An amount equal to LimitforSurchargeFirstSlab falls through to the final else and
            // gets 0, while one equal to LimitforSurcharge stays in this lower band.
            if (NetTaxableAmt <= IXTARIX.Mst.Rates.LimitforSurcharge && NetTaxableAmt > IXTARIX.Mst.Rates.LimitforSurchargeFirstSlab)
            {
                
                bool isSSC = ChkSuperSeniorCitizen(Conversion.C.Date(dtEmployee.Rows[0]["DOB"]));
                bool isSC= ChkSeniorCitizen(Conversion.C.Date(dtEmployee.Rows[0]["DOB"]));
                
                
                bool bIsWomen = IsWomen(dtEmployee);
                double dblCategoryLimit = 0;
                double dblTaxWithSurcharge = 0;
                double dblTaxCap = 0;

                //Rebate u/s 87A --> 4%of Net Tax Payble  ---> Chd 5% to 4% as on 06 Feb 2014 --> Chd 4% to 10% as per last year tax policy --2017

                dblSurcharge = Math.Round((dblIncomeTax * IXTARIX.Mst.Rates.SurchargeRateSlab1) / 100);
                dblTaxWithSurcharge = dblIncomeTax + dblSurcharge;

                // Super senior is tested before senior because anyone aged 80 or more also passes
                // the 60 test. The women branch and the default branch set the same limit.
                if (isSSC)
                {
                    dblCategoryLimit = 1300000;
                }
                else if (isSC)
                {
                    dblCategoryLimit = 1310000;
                }
                else if (bIsWomen)
                {
                    dblCategoryLimit = 1312500;
                }

                else
                {
                    dblCategoryLimit = 1312500;
                }

                // Example: a non-senior with income 20000 above LimitforSurchargeFirstSlab gets
                // cap 1312500 + 20000 = 1332500, so tax plus surcharge cannot exceed that.
                dblTaxCap = dblCategoryLimit + (NetTaxableAmt-IXTARIX.Mst.Rates.LimitforSurchargeFirstSlab);
                double[] arr = { dblTaxWithSurcharge, dblTaxCap };
                dblTaxWithSurcharge = IXTARIX.Mst.CommonFunctions.GetMinimum(arr);

                dblSurcharge = IXTARIX.Mst.CommonFunctions.CheckNegative(dblTaxWithSurcharge - dblIncomeTax);


            }
            else if (NetTaxableAmt > IXTARIX.Mst.Rates.LimitforSurcharge)
            {
                bool isSSC = ChkSuperSeniorCitizen(Conversion.C.Date(dtEmployee.Rows[0]["DOB"]));
                bool isSC = ChkSeniorCitizen(Conversion.C.Date(dtEmployee.Rows[0]["DOB"]));

                bool bIsWomen = IsWomen(dtEmployee);
                double dblCategoryLimit = 0;
                double dblTaxWithSurcharge = 0;
                double dblTaxCap = 0;
                //Rebate u/s 87A --> 10%of Net Tax Payble --->Chng 10% to 7% as  2013
                //Changed frm 7% to 5% on 06 feb 2014
                //Changed frm 5%to 10% wef 2015 for IT Purpose
                //Chngd frm 10% to 15% TDS purpose --wef 2017
                dblSurcharge = Math.Round((dblIncomeTax * IXTARIX.Mst.Rates.SurchargeRate) / 100);
                dblTaxWithSurcharge = dblIncomeTax + dblSurcharge;

                if (isSSC )
                {
                    dblCategoryLimit = 2800000;
                }
                else if (isSC)
                {
                    dblCategoryLimit = 2810000 ;
                }
                else if (bIsWomen)
                {
                    dblCategoryLimit = 2812500 ;
                }

                else
                {
                    dblCategoryLimit = 2812500 ;
                }
                // The upper band's cap also adds the category limit's own surcharge at the lower
                // rate. Example: with SurchargeRateSlab1 at 10, a non-senior 5000 above the limit
                // gets 2812500 + 5000 + 281250 = 3098750.
                dblTaxCap = dblCategoryLimit + (NetTaxableAmt - IXTARIX.Mst.Rates.LimitforSurcharge) + ((dblCategoryLimit*IXTARIX.Mst.Rates.SurchargeRateSlab1)/100);
                double[] arr = { dblTaxWithSurcharge, dblTaxCap };
                dblTaxWithSurcharge = IXTARIX.Mst.CommonFunctions.GetMinimum(arr);

                dblSurcharge = IXTARIX.Mst.CommonFunctions.CheckNegative(dblTaxWithSurcharge - dblIncomeTax);

            }
            else
            {
                dblSurcharge = 0;
            }
            return dblSurcharge;

        }


        /// <summary>
        /// Returns 3% of the income tax plus the surcharge, rounded to whole units with halves going
        /// away from zero, or 0 when IsHigherRateApplied() is true. Example: (100000 + 5000) * 3 / 100
        /// = 3150.
        /// </summary>
        private static double CalculateEducationCess(DataTable dtEmployee, double NetTaxableAmt, double dblIncomeTax, double dblSurcharge)
        //The cess of 3% applicable on all taxpayers will continue.
        {
        if (IsHigherRateApplied())
        {
            return 0;

        }
        else
        {
           return Math.Round((dblIncomeTax + dblSurcharge) * IXTARIX.Mst.Rates.EduCessRate / 100, 0, MidpointRounding.AwayFromZero);
        }
            
            
            

        }

        private static double CalculateEducsess(DataSet ds, HybridDictionary hash, DataTable dsEmployee )
        {
            // The FORMNUMBER text is passed as the operation selector of ReturnFunctionValue. A
            // value comes back only when it reads CALLER or CALLED in any case, and otherwise the
            // result is 0. The YEARLYFUNCTIONVALUE view keeps the EDUCESS filter afterwards.
            return ReturnFunctionValue(ds.Tables["YEARLYFUNCTIONVALUE"], "EDUCESS", Conversion.C.Str(hash["FORMNUMBER"]));
        
        }


        private static double CalclateSecandhighereducess (DataSet ds, HybridDictionary hash, DataTable dsEmployee)
            {

                // Unless ISMIGRATED converts to true, the result is 0 and no lookup is made.
                if (Conversion.C.Bool(hash["ISMIGRATED"]))
                {
                    return ReturnFunctionValue(ds.Tables["YEARLYFUNCTIONVALUE"], "SHEDUCESS",
                        Conversion.C.Str(hash["FORMNUMBER"]));
                }
                return 0;
        
        }

        /// <summary>
        /// Reads TAXPAYBLE from the first employee row whose EMPLOYMENTID matches the hash value,
        /// or returns 0 when no row matches.
        /// </summary>
        private static double CalculateTaxPayble(DataSet ds, HybridDictionary hash, DataTable dsEmployee)
        {
            DataView dv = dsEmployee.DefaultView;
            dv.RowFilter = "EMPLOYMENTID=" + Conversion.C.Int(hash["EMPLOYMENTID"]);
            System.Data.DataRow dr = GetRowQuery(dv);
            // The filter is cleared before returning, so later readers of this DefaultView see
            // every row. This also drops any filter that was set before the call.
            dv.RowFilter = string.Empty;
            if (dr != null)
            {
                return Conversion.C.Dbl(dr["TAXPAYBLE"]);
            }
            return 0;
           
        }

        /// <summary>
        /// Accepts only a 10-character code laid out as three letters, one letter from the set P,
        /// C, H, F, A, T, B, L, J or G, then a letter, four digits and a final letter. For example
        /// ABCPD1234E passes. A null argument throws at ToUpper.
        /// </summary>
        public static bool checkpan(string passpan)
        {
            passpan = passpan.ToUpper();
            // The trimmed length is compared too, so a 10-character string with a leading or
            // trailing space is rejected.
            if (passpan.Trim().Length != 10 || passpan.Length != 10)
            {
                return false;
            }
            // Indexes 0 to 2 must fall strictly between '@' and '[', which means A to Z after
            // upper-casing.
            for (int m = 1; m < 4; m++)
            {
                if (passpan.Substring(m - 1, 1).ToString()[0] <= '@' || passpan.Substring(m - 1, 1).ToString()[0] >= '[')
                {
                    return false;
                }
            }

            // Indexes 5 to 8 must fall strictly between '/' and ':', which means the digits 0 to
            // 9.
            for (int m = 6; m < 10; m++)
            {

                if (passpan.Substring(m - 1, 1).ToString()[0] <= '/' || passpan.Substring(m - 1, 1).ToString()[0] >= ':')
                {
                    return false;
                }
            }

            if ((passpan.Substring(3, 1) != "P") && (passpan.Substring(3, 1) != "C") && (passpan.Substring(3, 1) != "H") && (passpan.Substring(3, 1) != "F") && (passpan.Substring(3, 1) != "A") && (passpan.Substring(3, 1) != "T") && (passpan.Substring(3, 1) != "B") && (passpan.Substring(3, 1) != "L") && (passpan.Substring(3, 1) != "J") && (passpan.Substring(3, 1) != "G"))
            {
                return false;
            }
            if (passpan.Substring(4, 1).ToString()[0] <= '@' || passpan.Substring(4, 1).ToString()[0] >= '[')
            {
                return false;
            }
            if (passpan.Substring(9, 1).ToString()[0] <= '@' || passpan.Substring(9, 1).ToString()[0] >= '[')
            {
                return false;
            }
            return true;

        }



        /// <summary>
        /// The row must already have BOLD, OVERLINE and SLNO columns, or the assignments throw.
        /// </summary>
        public static void ReportDesign(DataRow drResult, bool isbold, bool isoverline, double serialno)
        {
            drResult["BOLD"] = isbold;
            drResult["OVERLINE"] = isoverline;
            drResult["SLNO"] = serialno;

        }


        /// <summary>
        /// Finds the first row whose FUNCTIONNAME matches the year-end value for article. It adds
        /// up every column of that row whose name appears in COMPONENT with a comma on each side.
        /// For example, COMPONENT ",X,Y," sums columns X and Y. It returns 0 when no row matches.
        /// </summary>
        private static double ReturnComponentsBasedValueQuery(string article, DataTable dt, DataRow dr)
        {

            string OR = "\"" + Conversion.C.Str(dr["COMPONENT"]) + "\"";

            DataView dv = dt.DefaultView;
            dv.RowFilter = "FUNCTIONNAME=" + DateInfo.GetYearEnd(article) + "";

            DataRow drComponentValueQuery = null;
            if (dv.Count > 0)
            {
                // This reads the first row the filter matched, and the RowFilter stays set on the
                // shared DefaultView.
                drComponentValueQuery = dv[0].Row;
            }
            else
            {
                return 0.00;
            }

            double dblTotalValue = 0;

            for (int i = 0; i < drComponentValueQuery.Table.Columns.Count; i++)
            {
                // Contains compares ordinally, so the column name must match COMPONENT in case as
                // well.
                if (OR.Contains("," + drComponentValueQuery.Table.Columns[i].ColumnName + ","))
                {
                    dblTotalValue += Conversion.C.Dbl(drComponentValueQuery[i]);
                }

            }
            return dblTotalValue;
        }

        /// <summary>
        /// Sets no filter and returns the FilterName column of the first row under the view's
        /// current filter, or null when the view is empty.
        /// </summary>
        private static object ReturnCellValueQuery(DataTable dt, string FilterName)
        {

            DataView dv = dt.DefaultView;

            if (dv.Count > 0)
            {
                return dv[0][FilterName];
            }

            return null;
        }

        /// <summary>
        /// Filters the view on FILTERNAME and writes each row's DESITEM into arrDes. The return
        /// value is always null, so the result is only what lands in the array.
        /// </summary>
        private static object ReturnFilteredArrayValue(DataTable dt, string FilterName, string[] arrDes)
        {


            int intposition = 0;

            DataView dv = dt.DefaultView;


            dv.RowFilter = "FILTERNAME=" + FilterName + "";

            for (int i = 0; i < dv.Count; i++)
            {
                intposition = Conversion.C.Int(dv[i]["POSITION"]);

                // Positions 4 to 12 map to indexes 0 to 8 and positions 1 to 3 map to indexes 9 to
                // 11, which orders the array from position 4 around to position 3. A POSITION
                // outside 0 to 15 indexes past a 12-slot array and throws.
                if (intposition >= 4)
                {
                    arrDes[intposition - 4] = Conversion.C.Str(dv[i]["DESITEM"]);

                }
                else if (intposition < 4)
                {
                    arrDes[intposition + 8] = Conversion.C.Str(dv[i]["DESITEM"]);

                }


            }

            return null;


        }

        /// <summary>
        /// Sets no filter, so each row under the current filter is read as bool from column
        /// FilterName and placed by the same POSITION rule.
        /// </summary>
        private static void ReturnArrayValue(DataTable dt, string FilterName, bool[] arrDes)
        {


            int intposition = 0;


            DataView dv = dt.DefaultView;

            for (int i = 0; i < dv.Count; i++)
            {

                intposition = Conversion.C.Int(dv[i]["POSITION"]);

                if (intposition >= 4)
                {
                    arrDes[intposition - 4] = Conversion.C.Bool(dv[i][FilterName]);

                }
                else if (intposition < 4)
                {
                    arrDes[intposition + 8] = Conversion.C.Bool(dv[i][FilterName]);

                }


            }


        }

        /// <summary>
        /// Works like the bool overload but stores the column as strings.
        /// </summary>
        private static void ReturnArrayValue(DataTable dt, string FilterName, string[] arrDes)
        {


            int intposition = 0;

            DataView dv = dt.DefaultView;

            for (int i = 0; i < dv.Count; i++)
            {
                intposition = Conversion.C.Int(dv[i]["POSITION"]);

                if (intposition >= 4)
                {
                    arrDes[intposition - 4] = Conversion.C.Str(dv[i][FilterName]);

                }
                else if (intposition < 4)
                {
                    arrDes[intposition + 8] = Conversion.C.Str(dv[i][FilterName]);

                }


            }



        }

        /// <summary>
        /// Works like the bool overload but stores the column as doubles.
        /// </summary>
        private static void ReturnArrayValue(DataTable dt, string FilterName, double[] arrDes)
        {


            int intposition = 0;

            DataView dv = dt.DefaultView;

            for (int i = 0; i < dv.Count; i++)
            {

                intposition = Conversion.C.Int(dv[i]["POSITION"]);

                if (intposition >= 4)
                {
                    arrDes[intposition - 4] = Conversion.C.Dbl(dv[i][FilterName]);

                }
                else if (intposition < 4)
                {
                    arrDes[intposition + 8] = Conversion.C.Dbl(dv[i][FilterName]);

                }


            }


        }



        /// <summary>
        /// Returns CALLERVALUE or CALLEDVALUE from the first row for FilterName, depending on
        /// strOpe in any case. Any other strOpe, or no matching row, gives 0.
        /// </summary>
        private static double ReturnFunctionValue(DataTable dt, string FilterName, string strOpe)
        {

            DataView dv = dt.DefaultView;

            dv.RowFilter = "FUNCTIONNAME=" + FilterName + "";

            if (dv.Count > 0)
            {

                if (strOpe.ToUpper() == "CALLER")
                {
                    return Conversion.C.Dbl(dv[0]["CALLERVALUE"]);

                }
                else if (strOpe.ToUpper() == "CALLED")
                {
                    return Conversion.C.Dbl(dv[0]["CALLEDVALUE"]);
                }
            }


            return 0;

        }

        /// <summary>
        /// Returns DESITEM from the first matching row, falls back to CALLEDSIZE when DESITEM is
        /// blank after trimming, and returns an empty string when no row matches.
        /// </summary>
        private static string GetDescriptionItemDetails(DataTable dt, string FilterName, string strOpe)
        {

            DataView dv = dt.DefaultView;

            dv.RowFilter = "FUNCTIONNAME=" + FilterName + "";

            if (dv.Count > 0)
            {

                if (Conversion.C.Str(dv[0]["DESITEM"]).Trim() == string.Empty)
                {
                    return Conversion.C.Str(dv[0]["CALLEDSIZE"]);
                }
                else
                {
                    return Conversion.C.Str(dv[0]["DESITEM"]);
                }


            }
            return string.Empty;

        }

        /// <summary>
        /// Fills arrDes by POSITION from the chosen value column and always returns 0. Any other
        /// strOpe leaves no valid column name, so the lookup throws as soon as a row matches.
        /// </summary>
        private static double ReturnArrayFunctionValue(DataTable dt, string FilterName, string strOpe, double[] arrDes)
        {

            DataView dv = dt.DefaultView;

            int position = 0;
            dv.RowFilter = "FUNCTIONNAME=" + FilterName + "";
            string strCol = string.Empty;

            if (strOpe.ToUpper() == "CALLER")
            {
                strCol = "CALLERVALUE";
            }
            else if (strOpe.ToUpper() == "CALLED")
            {
                strCol = "CALLEDVALUE";
            }
            // For HPINTEREST the column read becomes CCALLERVALUE or CCALLEDVALUE.
            if (FilterName.ToUpper() == "HPINTEREST")
            {
                strCol = "C" + strCol;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                position = Conversion.C.Int(dv[i]["POSITION"]);
                if (position >= 4)
                {
                    arrDes[position - 4] = Conversion.C.Dbl(dv[i][strCol]);

                }
                else if (position < 4)
                {
                    arrDes[position + 8] = Conversion.C.Dbl(dv[i][strCol]);

                }


            }

            return 0;
        }
        /// <summary>
        /// For ISNOPANTAN, the row's ISDEDDDLSELECTED flag decides between its own OCCURANCEAMOUNT
        /// and the dt.Compute result over rows whose YEARNO equals the row's PERIODID. ISPANTAN
        /// always uses the Compute result, and any other operator gives 0.
        /// </summary>
        private static double CheckCalculatedValue(DataRow dr, DataTable dt, string Operatore)
        {

            if (Operatore.ToUpper() == "ISNOPANTAN" && !Conversion.C.Bool(dr["ISDEDDDLSELECTED"]))
            {
                return Conversion.C.Dbl(dr["OCCURANCEAMOUNT"]);


            }
            else if (Operatore.ToUpper() == "ISPANTAN")
            {
                return Conversion.C.Dbl(dt.Compute("SUM", "YEARNO=" + dr["PERIODID"] + ""));

            }
            else if (Operatore.ToUpper() == "ISNOPANTAN" && Conversion.C.Bool(dr["ISDEDDDLSELECTED"]))
            {
                return Conversion.C.Dbl(dt.Compute("SUM", "YEARNO=" + dr["PERIODID"] + ""));
            }

            return 0;



        }

        /// <summary>
        /// Visits months 4 to 12 and then 1 to 3. For each month it reads the column named by the
        /// upper-cased three-letter month name under the current culture, passes it with
        /// dblTaxAmount through GetMinimum and CheckNegative, and sums the results.
        /// </summary>
        private static double ReturnMaxArrayValue(double dblTaxAmount, DataRow dr)
        {
            double dblPrimaRetValue = 0;

            string strMonth = string.Empty;
            int iMonth = 0;
            //SEARCHING MONTH FOR THE IDA CALCULATION
            for (int ai = 4; ai <= 15; ai++)
            {

                if (ai > 12)
                {
                    iMonth = ai - 12;
                }
                else
                {
                    iMonth = ai;
                }
                // The year 2000 matters only for building a valid date from which the month
                // abbreviation is formatted.
                DateTime aMonth = new DateTime(2000, iMonth, 1);
                strMonth = aMonth.ToString("MMM").Substring(0, 3).ToUpper();

                dblPrimaRetValue = dblPrimaRetValue + IXTARIX.Mst.CommonFunctions.CheckNegative(IXTARIX.Mst.CommonFunctions.GetMinimum(new double[] { Conversion.C.Dbl(dr[strMonth]), dblTaxAmount }));

            }

            return dblPrimaRetValue;
        }

        /// <summary>
        /// Sums the same per-month figure as ReturnMaxArrayValue, limited against dblEASIAnnualTax.
        /// </summary>
        private static double ReturnDifferenceValue(double dblEASIAnnualTax, DataRow drview, DataSet dsReport)
        {

            double dblRetValue = 0;
            string strMonth = string.Empty;
            int iMonth = 0;

            //SEARCHING MONTH FOR THE IDA CALCULATION
            for (int ai = 4; ai <= 15; ai++)
            {

                if (ai > 12)
                {
                    iMonth = ai - 12;
                }
                else
                {
                    iMonth = ai;
                }

                strMonth = new DateTime(2000, iMonth, 1).ToString("MMM").Substring(0, 3).ToUpper();


                // When the arrears setting is on, a month's row in the first report table takes
                // the place of drview's month column. If that table has no MS column, a matched
                // month adds nothing.
                if (EasyPay.Users.Consider_ArrearsInBaseMonth_TDS == true)
                {
                    DataTable dtPreviousMonth = dsReport.Tables[0];
                    DataRow[] dr = dtPreviousMonth.Select("FILTERNAME='" + strMonth + "'");

                    if (dr.Length > 0)
                    {
                        if ((dtPreviousMonth.Columns.Contains("MS")))
                            dblRetValue = dblRetValue + IXTARIX.Mst.CommonFunctions.CheckNegative(IXTARIX.Mst.CommonFunctions.GetMinimum(new double[] { Conversion.C.Dbl(dr[0]["MS"]), dblEASIAnnualTax }));
                    }
                    else
                    {

                        dblRetValue = dblRetValue + IXTARIX.Mst.CommonFunctions.CheckNegative(IXTARIX.Mst.CommonFunctions.GetMinimum(new double[] { Conversion.C.Dbl(drview[strMonth]), dblEASIAnnualTax }));

                    }

                }
                else
                {
                    dblRetValue = dblRetValue + IXTARIX.Mst.CommonFunctions.CheckNegative(IXTARIX.Mst.CommonFunctions.GetMinimum(new double[] { Conversion.C.Dbl(drview[strMonth]), dblEASIAnnualTax }));

                }
            }
            return dblRetValue;
        }


        /// <summary>
        /// Measures age at 31 March of AppManager.EndYear. The inclusive day count has one day
        /// removed per four years of calendar-year gap, and the whole-year age is the remainder
        /// divided by 365. Example: 21915 days and a 60-year gap give (21915 - 15) / 365 = 60, so
        /// the result is true, while one day fewer gives 59.
        /// </summary>
        public static bool ChkSeniorCitizen(DateTime DOB)
        {
            DateTime CurDate = new DateTime(AppManager.EndYear, 3, 31);
            int dblTotalDays = CurDate.Subtract(DOB).Days + 1;
            int dblLeapDays = (CurDate.Year - DOB.Year) / 4;
            dblLeapDays = Conversion.C.Int(Math.Floor(Conversion.C.Dbl(dblLeapDays)));
            int dblTotalAge = (dblTotalDays - dblLeapDays) / 365;

            if (dblTotalAge >= 60)
            {
                return true;
            }

            return false;

        }


        /// <summary>
        /// Uses the same age arithmetic as ChkSeniorCitizen with a threshold of 80, so every true
        /// result here is also true there.
        /// </summary>
        public static bool ChkSuperSeniorCitizen(DateTime DOB)
        {
            DateTime CurDate = new DateTime(AppManager.EndYear, 3, 31);
            int dblTotalDays = CurDate.Subtract(DOB).Days + 1;
            int dblLeapDays = (CurDate.Year - DOB.Year) / 4;
            dblLeapDays = Conversion.C.Int(Math.Floor(Conversion.C.Dbl(dblLeapDays)));
            int dblTotalAge = (dblTotalDays - dblLeapDays) / 365;

            if (dblTotalAge >= 80)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Reads only the first row. Only an exact uppercase "F" counts, so "f" or "F " with a
        /// trailing space returns false.
        /// </summary>
        private static bool IsWomen(DataTable dtEmployee)
        {
            if (dtEmployee == null || dtEmployee.Rows.Count <= 0)
            {
                return false;
            }

            string strSex = Conversion.C.Str(dtEmployee.Rows[0]["SEX"]);

            if (strSex == "F")
            {
                return true;
            }

            return false;

        }


       

        /// <summary>
        /// Returns the first row under the view's current filter and sort, or null when the view is
        /// empty.
        /// </summary>
        private static DataRow GetRowQuery(DataView dv)
        {
            if (dv.Count > 0)
            {
                return dv[0].Row;
            }
            return null;
        }
       


        /// <summary>
        /// Each nonzero value takes what is left of a 150000 limit shared through the ref total, so
        /// the calls' order decides which items use up the room. Example: with a running total of
        /// 120000, a value of 50000 records 30000 and the total becomes 150000. Every later call
        /// then records 0 but still adds a row.
        /// </summary>
        private static void AddSection115BeeValue(string FilterName, double dblTaxValue, int intPosition, HybridDictionary hash, DataTable dtSec115BeReportDisplay, ref double dblSection115BeeApplicableCalcAmt, string strSection)
        {
            if (dblTaxValue != 0)
            {
                double dblSection115BeeApplicableCalculatedAmt = 0;

                DataRow drSection115BeeValue = dtSec115BeReportDisplay.NewRow();
                drSection115BeeValue["CONSIDERSECTION"] = FilterName;
                drSection115BeeValue["INCOMETYPE"] = dblTaxValue;
                drSection115BeeValue["SUBDEDUCTION"] = dblTaxValue;

                double dblSection115BeApplicationAmt = IXTARIX.Mst.CommonFunctions.CheckNegative(150000 - dblSection115BeeApplicableCalcAmt);

                dblSection115BeeApplicableCalculatedAmt = IXTARIX.Mst.CommonFunctions.CheckNegative(IXTARIX.Mst.CommonFunctions.GetMinimum(new double[] { dblTaxValue, dblSection115BeApplicationAmt }));

                dblSection115BeeApplicableCalcAmt = dblSection115BeeApplicableCalcAmt + dblSection115BeeApplicableCalculatedAmt;

                drSection115BeeValue["RESULT"] = dblSection115BeeApplicableCalculatedAmt;
                drSection115BeeValue["SECTION"] = intPosition;
                drSection115BeeValue["SLNO"] = Conversion.C.Int(hash["SLNO80C"]);
                drSection115BeeValue["SLNO80CCC"] = Conversion.C.Int(hash["SLNO80CCC"]);
                dtSec115BeReportDisplay.Rows.Add(drSection115BeeValue);


            }
        }

        /// <summary>
        /// Always adds exactly one row. With rows in the view, ANNUALAMT is the summed ANNUALAMOUNT
        /// plus the summed EXEMPTIONOFPREVYEAR. Example: annual amounts 1000 and 2000 with
        /// prior-year exemption 500 give ANNUALAMT 3500 and CURRENTYEARINCOME 3000. An empty view
        /// writes zeros.
        /// </summary>
        private static void AddEasiRow(DataView dv, DataTable dtEasi, string strDescription, int intPosition, string strSlNo)
        {
            DataRow drEasi = null;
            drEasi = dtEasi.NewRow();
            if (dv.Count > 0)
            {


                drEasi["SLNO"] = Conversion.C.Int(strSlNo);
                drEasi["POSITION"] = intPosition;
                drEasi["DESCRIPTION"] = strDescription;

                double dblCurrentYear = 0;
                double dblPrevYear = 0;
                double dblAnnualAmt = 0;
                for (int i = 0; i < dv.Count; i++)
                {
                    dblCurrentYear += Conversion.C.Dbl(dv[i]["OCCURANCEAMOUNT"]);
                    dblPrevYear += Conversion.C.Dbl(dv[i]["EXEMPTIONOFPREVYEAR"]);
                    dblAnnualAmt += Conversion.C.Dbl(dv[i]["ANNUALAMOUNT"]);
                }

                drEasi["ANNUALAMT"] = dblAnnualAmt + dblPrevYear;
                drEasi["EXEMPTIONOFPREVYEAR"] = dblPrevYear;
                drEasi["CURRENTYEARINCOME"] = dblAnnualAmt;
            }
            else
            {
                drEasi["SLNO"] = Conversion.C.Int(strSlNo);
                drEasi["POSITION"] = intPosition;
                drEasi["DESCRIPTION"] = strDescription;

                drEasi["ANNUALAMT"] = 0;
                drEasi["EXEMPTIONOFPREVYEAR"] = 0;
                drEasi["CURRENTYEARINCOME"] = 0;
            }
            dtEasi.Rows.Add(drEasi);

        }
    }








    public class TDSInvestmentStore
    {
        #region Constructor

        public TDSInvestmentStore()
        {
        }
        #endregion
        /// <summary>
        /// The hash is used only when the table is first built in a session. Later calls return the
        /// cached table whatever hash they pass. The method needs a live HttpContext with session
        /// state.
        /// </summary>
        public static DataTable GetDataStore(HybridDictionary hash)
        {

            if (System.Web.HttpContext.Current.Session["TDSINVESTMENTSTORE"] != null)
            {
                return (DataTable)System.Web.HttpContext.Current.Session["TDSINVESTMENTSTORE"];
            }
            else
            {
                return CreateStore(hash);
            }

        }

        /// <summary>
        /// Builds the DAO from its type name through ObjectFactory, discards the SQL text from
        /// SelectData, and caches the table under TDSINVESTMENTSTORE so later GetDataStore calls
        /// skip the query.
        /// </summary>
        private static DataTable CreateStore(HybridDictionary hash)
        {
            string sqlExpression;
            EasyPay.Model.DAO.IDao objdao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("IXTARIX.Model.DAO.TDSInvestmentStore");
            DataTable dtResult = objdao.SelectData(hash, out sqlExpression);
            
            System.Web.HttpContext.Current.Session["TDSINVESTMENTSTORE"] = dtResult;
            return dtResult;
        }
    }
}
