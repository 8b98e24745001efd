/*
 * Helpers for a withholding tax computation and its report. Most of them read a DataTable through
 * its DefaultView, often after setting a RowFilter, and spread month-keyed rows into twelve-slot
 * arrays that run from month 4 through month 3. Others cap deductions, test age thresholds and
 * append rows to a report table. A RowFilter set on a table's DefaultView stays on that view after
 * the method returns, so later helpers given the same table without setting their own filter see
 * only the rows left by the last filter. LoadSettings returns the settings table and SQL string
 * cached in the session; otherwise it falls through to CreateSettings, which builds both from a
 * DAO query and caches them.
 */
using System ;
using System.Data ;
using System.Collections.Specialized ;
using EasyPay.Model.DAO ;
using System.Web ;
using Telerik.Web.UI ;
using System.Web.UI.WebControls;

using CrystalDecisions.CrystalReports.Engine ;
using CrystalDecisions.Shared ;

using Ionic.Zip ;

using TDS1617.Mst ;
using TDS1617.Utils ;
using TDS1617.Model.DAO;
using EasyPay;

namespace  TDS1617.Model.DAO
{
    public partial class TDSFunctions
    {   

        /// <summary>
        /// Constructor
        /// </summary>
        public TDSFunctions ()
		{	
		}

        /// <summary>
        /// Marks a report row's bold flag, overline flag and ordering number; the row's table must
        /// already have the TDST_ISBOLD, TDST_ISOVERLINE and SerialNo columns.
        /// </summary>
        public static void ReportDesign(DataRow drResult, bool isbold, bool isoverline , double serialno)
        {
            drResult["TDST_ISBOLD"] = isbold;
            drResult["TDST_ISOVERLINE"] = isoverline;
            drResult["SerialNo"] = serialno;
        }

        #region Withholding Calculation

        /// <summary>
        /// To Return YearDays Amount
        /// </summary>
        /// <param name="YearEnd"></param>
        /// <param name="dt"></param>
        /// <param name="dr"></param>
        /// <returns></returns>
        private static double GetYearDaysAmount(string YearEnd, DataTable dt, DataRow dr)
        {
            // TDST_CODE may already hold a comma-separated list of quoted codes, such as 'A','B',
            // as CreateSettings builds it; wrapping it again keeps each inner 'A' and 'B' intact
            // for the Contains test below.
            string strQuotedCodes = "'" + Conversion.C.Str(dr["TDST_CODE"]) + "'";
            DataView dvResidence = dt.DefaultView;

            // The filter stays on the table's DefaultView after this method returns, so it affects
            // any later reader of that view.
            dvResidence.RowFilter = "TDST_DATE='" + DateInfo.GetYearEnd(YearEnd) + "'";

            DataRow drResidence = null;
            if (dvResidence.Count > 0)
            {
                // This reads the view's first row that matches the filter.
                drResidence = dvResidence[0].Row;
            }
            else
            {
                // No row for the year-end date gives 0 instead of an error.
                return 0;
            }
            double MaxLimit = 0;
            // Every column whose name appears in quotes inside the code list is added, e.g. codes
            // 'BASIC','HRA' with BASIC=1000 and HRA=400 give 1400; the quotes stop a column named
            // BAS from matching BASIC.
            for (int i = 0; i < drResidence.Table.Columns.Count; i++)
            {
                // Any quoted code in the list is matched against the column name.
                if (strQuotedCodes.Contains("'" + drResidence.Table.Columns[i].ColumnName + "'"))
                {
                    MaxLimit = MaxLimit + Conversion.C.Dbl(drResidence[i]);
                }
            }
            return MaxLimit;
        }

        /// <summary>
        /// To Return virtual Income Value
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        private static object GetVirtualIncomeValue(DataTable dt, string ItemName)
        {
            // No filter is set here, so the first row is taken from whatever filter a previous
            // call left on this view; null is returned when the view is empty.
            DataView dv = dt.DefaultView;
            if (dv.Count > 0)
            {
                return dv[0][ItemName];
            }
            return null;
        }


        /// <summary>
        /// To Return String Months Data for Assesses
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="itemName"></param>
        /// <param name="monthValue"></param>
        /// <returns></returns>
        private static object GetMonthsData(DataTable dt, string itemName, string[] monthValue)
        {
            // Month ids map to slots starting at month 4: ids 4 to 12 go to slots 0 to 8 and ids 1
            // to 3 go to slots 9 to 11, e.g. id 4 → slot 0, id 3 → slot 11. Ids above 15 or below
            // -8 fall outside a twelve-slot array.
            int iPos = 0;
            DataView dvTds = dt.DefaultView;
            dvTds.RowFilter = "TDST_ASSESSEE_CODE='" + itemName + "'";
            for (int i = 0; i < dvTds.Count; i++)
            {
                iPos = Conversion.C.Int(dvTds[i]["TDST_MONTH_ID"]);
                if (iPos >= 4)
                {
                    monthValue[iPos - 4] = Conversion.C.Str(dvTds[i]["TDST_VALUE"]);
                }
                else if (iPos < 4)
                {
                    monthValue[iPos + 8] = Conversion.C.Str(dvTds[i]["TDST_VALUE"]);
                }
            }
            // The result is written into monthValue; the return value is always null.
            return null;
        }

        /// <summary>
        /// to get Month Based Flag for Elements
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ColumnName"></param>
        /// <param name="valueFlag"></param>
        private static void GetMonthFlags(DataTable dt, string ColumnName, bool[] valueFlag)
        {
            int iPos = 0;
            // Unlike GetMonthsData, this sets no filter, so the rows read depend on the filter a
            // caller or earlier helper left on the view.
            DataView dvTds = dt.DefaultView;
            for (int i = 0; i < dvTds.Count; i++)
            {
                iPos = Conversion.C.Int(dvTds[i]["TDST_MONTH_ID"]);
                if (iPos >= 4)
                {
                    valueFlag[iPos - 4] = Conversion.C.Bool(dvTds[i][ColumnName]);
                }
                else if (iPos < 4)
                {
                    valueFlag[iPos + 8] = Conversion.C.Bool(dvTds[i][ColumnName]);
                }
            }
        }

        /// <summary>
        /// to get Month Based Data for Elements
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ColumnName"></param>
        /// <param name="valueFlag"></param>
        private static void GetMonthStrings(DataTable dt, string ColumnName, string[] valueFlag)
        {
            int iPos = 0;
            // Same month-to-slot mapping as GetMonthFlags; only slots with a matching row are
            // overwritten, so the others keep the caller's initial values.
            DataView dvTds = dt.DefaultView;
            for (int i = 0; i < dvTds.Count; i++)
            {
                iPos = Conversion.C.Int(dvTds[i]["TDST_MONTH_ID"]);
                if (iPos >= 4)
                {
                    valueFlag[iPos - 4] = Conversion.C.Str(dvTds[i][ColumnName]);
                }
                else if (iPos < 4)
                {
                    valueFlag[iPos + 8] = Conversion.C.Str(dvTds[i][ColumnName]);
                }
            }
        }

        /// <summary>
        /// to get Month Based Amounts for Elements
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ColumnName"></param>
        /// <param name="valueFlag"></param>
        private static void GetMonthAmounts(DataTable dt, string ColumnName, double[] valueFlag)
        {
            int iPos = 0;
            // Same mapping as above; the caller's array must have twelve slots for month ids 1 to
            // 12.
            DataView dvTds = dt.DefaultView;
            for (int i = 0; i < dvTds.Count; i++)
            {
                iPos = Conversion.C.Int(dvTds[i]["TDST_MONTH_ID"]);
                if (iPos >= 4)
                {
                    valueFlag[iPos - 4] = Conversion.C.Dbl(dvTds[i][ColumnName]);
                }
                else if (iPos < 4)
                {
                    valueFlag[iPos + 8] = Conversion.C.Dbl(dvTds[i][ColumnName]);
                }
            }
        }

        /// <summary>
        /// To Return String gross or tax value
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Section"></param>
        /// <param name="TypeInd"></param>
        /// <returns></returns>
        private static double GetSectionAmount(DataTable dt, string Section, string TypeInd)
        {
            DataView dvTds = dt.DefaultView;
            // Only the first row for the section is used.
            dvTds.RowFilter = "TDST_SECTION_CODE='" + Section + "'";
            if (dvTds.Count > 0)
            {
                // TypeInd is compared case-insensitively: "GA" reads TDST_AMOUNT and "PF" reads
                // TDST_PROOF; any other indicator, or no matching row, gives 0.
                if (TypeInd.ToUpper() == "GA")
                {
                    return Conversion.C.Dbl(dvTds[0]["TDST_AMOUNT"]);
                }
                else if (TypeInd.ToUpper() == "PF")
                {
                    return Conversion.C.Dbl(dvTds[0]["TDST_PROOF"]);
                }
            }
            return 0;
        }

        /// <summary>
        /// To Return String gross or tax value
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Section"></param>
        /// <param name="TypeInd"></param>
        /// <returns></returns>
        private static string GetSectionLimit(DataTable dt, string Section, string TypeInd)
        {
            DataView dvTds = dt.DefaultView;
            dvTds.RowFilter = "TDST_SECTION_CODE='" + Section + "'";
            if (dvTds.Count > 0)
            {
                // A non-blank remark takes precedence over the numeric limit, so the caller gets
                // text such as a remark instead of a number.
                if (Conversion.C.Str(dvTds[0]["TDST_REMARKS"]).Trim() == string.Empty)
                {
                    return Conversion.C.Str(dvTds[0]["TDST_LIMIT"]);
                }
                else
                {
                    return Conversion.C.Str(dvTds[0]["TDST_REMARKS"]);
                }
            }
            // An empty string means no row exists for the section.
            return string.Empty;
        }

        /// <summary>
        /// To Return String gross value Monthwise
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Section"></param>
        /// <param name="TypeInd"></param>
        /// <param name="maxLimit"></param>
        /// <returns></returns>
        private static double GetMonthwiseLimits(DataTable dt, string Section, string TypeInd, double[] maxLimit)
        {
            DataView dvTds = dt.DefaultView;
            int iPos = 0;
            dvTds.RowFilter = "TDST_SECTION_CODE='" + Section + "'";

            string dbField = string.Empty;
            // For any indicator other than GA or PF, dbField stays empty.
            if (TypeInd.ToUpper() == "GA")
            {
                dbField = "TDST_AMOUNT";
            }
            else if (TypeInd.ToUpper() == "PF")
            {
                dbField = "TDST_PROOF";
            }

            // For section 80C the column name gets a prefix, e.g. GA reads "TDST_LIMITTDST_AMOUNT"
            // and PF reads "TDST_LIMITTDST_PROOF".
            if (Section.ToUpper() == "80C") { dbField = "TDST_LIMIT" + dbField; }

            for (int i = 0; i < dvTds.Count; i++)
            {
                iPos = Conversion.C.Int(dvTds[i]["TDST_MONTH_ID"]);
                if (iPos >= 4)
                {
                    maxLimit[iPos - 4] = Conversion.C.Dbl(dvTds[i][dbField]);
                }
                else if (iPos < 4)
                {
                    maxLimit[iPos + 8] = Conversion.C.Dbl(dvTds[i][dbField]);
                }
            }
            // The month values are returned through maxLimit; the return value is always 0.
            return 0;
        }


        /// <summary>
        /// Calculates Expenses / Deduction Amounts.
        /// </summary>
        /// <param name="drExp"></param>
        /// <param name="dt"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        private static double CalculateDeductionAmount(DataRow drExp, DataTable dt, string FieldName)
        {
            //isexempt Under Section 10
            if (FieldName.ToUpper() == "TDST_AMOUNT" && !Conversion.C.Bool(drExp["TDST_ISSECENABLE"]))
            {
                // An amount that is not section-enabled is taken from the row itself.
                return Conversion.C.Dbl(drExp["TDST_AMOUNT"]);
            }
            else
            {
                if (FieldName.ToUpper() == "TDST_PROOF")
                {
                    // Proof, and section-enabled amounts, are both the sum of TDST_PROOF over the
                    // rows of dt whose section code equals this row's TDST_CODE. Any other field
                    // name gives 0.
                    return Conversion.C.Dbl(dt.Compute("Sum(TDST_PROOF)", "TDST_SECTION_CODE='" + Conversion.C.Str(drExp["TDST_CODE"]) + "'"));
                }
                else if (FieldName.ToUpper() == "TDST_AMOUNT" && Conversion.C.Bool(drExp["TDST_ISSECENABLE"]))
                {
                    return Conversion.C.Dbl(dt.Compute("Sum(TDST_PROOF)", "TDST_SECTION_CODE='" + Conversion.C.Str(drExp["TDST_CODE"]) + "'"));
                }
            }
            return 0;
        }

        /// <summary>
        /// Calculates Deduction Amounts 80C 80CCC 80CCD 80CCDH
        /// </summary>
        /// <param name="TotalProofAmount"></param>
        /// <param name="dr"></param>
        /// <returns></returns>
        private static double CalculateActualProof(double TotalProofAmount, DataRow dr)
        {
            double ActualProofAmount = 0;
            string strMonth = string.Empty;
            int iMonth = 0;
            // i runs from 4 to 15 so that months 4 to 12 come first, then 13 to 15 become months 1
            // to 3, covering twelve months in the year's order.
            for (int i = 4; i <= 15; i++)
            {
                if (i > 12)
                {
                    iMonth = i - 12;

                }
                else
                {
                    iMonth = i;
                }

                // The year 2000 only serves to build a date for formatting the month name. Under
                // an English culture the "MMM" name upper-cased gives keys such as APR and MAR, so
                // dr needs one column per month under those names.
                DateTime dt = new DateTime(2000, iMonth, 1);
                strMonth = dt.ToString("MMM").Substring(0, 3).ToUpper();
                // Each month's value is combined with TotalProofAmount through GetMinimum and
                // CheckNegative, and the twelve results are summed.
                ActualProofAmount = ActualProofAmount + CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(Conversion.C.Dbl(dr[strMonth]), TotalProofAmount));
            }
            return ActualProofAmount;
        }

        /// <summary>
        /// Checks SeniorCitizen and returns true or false based on the value of DOB.
        /// </summary>
        /// <param name="DOB"></param>
        /// <returns></returns>
        public static bool ChkSeniorCitizen(DateTime DOB)
        {
            // Age is measured at 31 March of AppManager.EndYear.
            DateTime dteEnd = new DateTime(AppManager.EndYear, 3, 31);
            
            // The +1 counts both end days. E.g. a DOB of 1 April 1960 with EndYear 2020 gives
            // 21914 + 1 = 21915 days.
            int total = dteEnd.Subtract(DOB).Days + 1;
            
            // Leap days are estimated as the year difference divided by 4. Integer division
            // already drops the fraction, so the Floor step does not change it. In the example, 60
            // / 4 = 15.
            int intTotalLeaps = (dteEnd.Year - DOB.Year) / 4;
            intTotalLeaps = Conversion.C.Int(Math.Floor(Conversion.C.Dbl(intTotalLeaps)));
            // (21915 - 15) / 365 = 60, so a person born on 1 April 1960 counts as 60 at 31 March
            // 2020.
            int ageInYears = (total - intTotalLeaps) / 365;
            
            if (ageInYears >= 60)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// Checks SuperSeniorCitizen and returns true or false based on the value of DOB.
        /// </summary>
        /// <param name="DOB"></param>
        /// <returns></returns>
        public static bool ChkSuperSeniorCitizen(DateTime DOB)
        {
            // Same age calculation as ChkSeniorCitizen, with a threshold of 80 instead of 60.
            DateTime dteEnd = new DateTime(AppManager.EndYear, 3, 31);
            
            int total = dteEnd.Subtract(DOB).Days + 1;
            
            int intTotalLeaps = (dteEnd.Year - DOB.Year) / 4;
            intTotalLeaps = Conversion.C.Int(Math.Floor(Conversion.C.Dbl(intTotalLeaps)));
            int ageInYears = (total - intTotalLeaps) / 365;
            if (ageInYears >= 80)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// To Check Taxableincome is Zero or not
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static bool IsTaxableIncomeZero(DataTable dt)
        {
            // A null or empty table gives false, not true.
            if ((dt == null) || (dt.Rows.Count <= 0))
            {
                return false;
            }
            string amnt = Conversion.C.Str(dt.Rows[0]["TDST_VALUE"]);
            // This is a text comparison with the formatted value, so only the exact string
            // "(0.00)" counts; "0.00" or "0" gives false.
            if (amnt == "(0.00)")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To Return the first row of the view
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        private static DataRow GetFirstRow(DataView dv)
        {
            // Gives null for an empty view, so callers must check before reading columns.
            if (dv.Count > 0)
            {
                return dv[0].Row;
            }
            return null;
        }

        /// <summary>
        /// To Add a Section 80C Deduction Row
        /// </summary>
        /// <param name="sectioncode"></param>
        /// <param name="amount"></param>
        /// <param name="ind"></param>
        /// <param name="hshSettings"></param>
        /// <param name="dtResult"></param>
        /// <param name="maxAmnt"></param>
        /// <param name="dtempIndicator"></param>
        private static void Deduct80C(string sectioncode, double amount, int ind, HybridDictionary hshSettings, DataTable dtResult, ref double maxAmnt, string dtempIndicator)
        {

            // A zero amount adds no row and does not change maxAmnt.
            if (amount != 0)
            {
                double ActualAmount = 0;
                DataRow drIT = dtResult.NewRow();
                drIT["TDST_SECTION_CODE"] = sectioncode;
                // The raw amount goes into both TDST_SECTION_NAME and TDST_MONTH_ALL; the capped
                // amount goes into TDST_IT_NAME.
                drIT["TDST_SECTION_NAME"] = amount;
                drIT["TDST_MONTH_ALL"] = amount;
                // maxAmnt is passed by ref so that all calls share one 150000 cap, and sections
                // added first use it up first. If GetMinimum yields the smaller value, maxAmnt
                // 120000 and amount 50000 give RestAmnt 30000 and ActualAmount 30000, and maxAmnt
                // becomes 150000; any later call then gets 0.
                double RestAmnt = CommonFunctions.CheckNegative(150000 - maxAmnt);
                ActualAmount = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(amount, RestAmnt));
                maxAmnt = maxAmnt + ActualAmount;
                drIT["TDST_IT_NAME"] = ActualAmount;
                drIT["TDST_DUMMY"] = ind;
                // The payroll unit and fiscal year from the settings are stored in the
                // TDST_OVERLINE and TDST_BOLD columns.
                drIT["TDST_OVERLINE"] = Conversion.C.Int(hshSettings["TDST_PAYROLL_UNIT"]);
                drIT["TDST_BOLD"] = Conversion.C.Int(hshSettings["TDST_FYEAR"]);
                dtResult.Rows.Add(drIT);
            }
        }

        /// <summary>
        /// To set the Report Table and Values
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="dtReportData"></param>
        /// <param name="drowname"></param>
        /// <param name="iBold"></param>
        /// <param name="dtempIndicator"></param>
        private static void AddReportRow(DataView dv, DataTable dtReportData, string drowname, int iBold, string dtempIndicator)
        {
            DataRow drw = null;
            drw = dtReportData.NewRow();
            // The view is summed row by row over whatever filter the caller set on it.
            if (dv.Count > 0)
            {
                drw["TDST_DUMMY"] = Conversion.C.Int(dtempIndicator);
                drw["SerialNo"] = iBold;
                drw["TDST_IT_NAME"] = drowname;
                double mnthtotal = 0;
                double bctotal = 0;
                double oltotal = 0;
                for (int ichk = 0; ichk < dv.Count; ichk++)
                {
                    mnthtotal += Conversion.C.Dbl(dv[ichk]["MonthAmount1"]);
                    bctotal += Conversion.C.Dbl(dv[ichk]["BCAmount"]);
                    oltotal += Conversion.C.Dbl(dv[ichk]["OLAmount"]);
                }
                // The month total shown is the OL total plus the BC total.
                drw["TDST_MONTH_TOTAL"] = oltotal + bctotal;
                drw["TDST_BC_TOTAL"] = bctotal;
                drw["TDST_OL_TOTAL"] = oltotal;
            }
            else
            {
                // An empty view still adds a row with zero totals, so the report line appears in
                // every case.
                drw["TDST_DUMMY"] = Conversion.C.Int(dtempIndicator);
                drw["SerialNo"] = iBold;
                drw["TDST_IT_NAME"] = drowname;
                drw["TDST_MONTH_TOTAL"] = 0;
                drw["TDST_BC_TOTAL"] = 0;
                drw["TDST_OL_TOTAL"] = 0;
            }


            dtReportData.Rows.Add(drw);
        }

        #endregion

        internal static string GetModuleCompID(string strObjectName)
        {
            // Joins the object name with the current company and user ids, separated by commas,
            // e.g. "Report,5,12".
            return strObjectName + "," + EasyPay.Users.CompanyID + "," + EasyPay.Users.UserID;
        }



        public static DataTable LoadSettings(HybridDictionary hsh, out string sql)
        {
            sql = string.Empty;
            // When a cached table exists, hsh is not used, so a different fiscal year or payroll
            // unit in the same session still gets the first cached table. This needs a live
            // HttpContext with a session.
            if (HttpContext.Current.Session["dtTDSSettings"] != null)
            {
                sql = Conversion.C.Str(HttpContext.Current.Session["SettingsSQL"]);
                return (DataTable)HttpContext.Current.Session["dtTDSSettings"];
            }
            return CreateSettings(hsh, out sql);
        }

        public static DataTable CreateSettings(HybridDictionary hsh, out string sql)
        {
            HybridDictionary hshmon = new HybridDictionary();
            sql = string.Empty;
            String component = string.Empty;
            // The DAO is created by name through ObjectFactory and cast to IDao.
            EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAOTDSSettings");
            // The query is chosen by queryID; the fiscal year and payroll unit keys stay in hshmon
            // and are reused by the later GetStringData calls.
            hshmon["queryID"]="SELECT_CTDSAM_CURRENTFY";
            hshmon["TDST_FYEAR"] = hsh["TDST_FYEAR"];
            hshmon["TDST_PAYROLL_UNIT"] = hsh["TDST_PAYROLL_UNIT"];
                        
            DataTable dtsettingandamounts = dao.SelectData(hshmon, out component);

            // To Create Settings Table
            DataTable dtSettings = new DataTable();
            dtSettings.Columns.Add("TDST_GROUPID", typeof(string));
            dtSettings.Columns.Add("TDST_STATUSINFO", typeof(string));
            dtSettings.Columns.Add("TDST_SUBSYSTEM", typeof(string));
            dtSettings.Columns.Add("TDST_ITEM_ID", typeof(string));
            // The key on TDST_ITEM_ID lets Rows.Find below merge repeated items into one row.
            dtSettings.PrimaryKey = new DataColumn[] { dtSettings.Columns["TDST_ITEM_ID"] };

            dtSettings.Columns.Add("TDST_ORDER", typeof(string));
            dtSettings.Columns.Add("TDST_ITEM_NAME", typeof(string));
            dtSettings.Columns.Add("TDST_PARENT_ITEM", typeof(bool));
            dtSettings.Columns.Add("TDST_ROOT_ITEM", typeof(bool));

            dtSettings.Columns.Add("TDST_AMOUNT", typeof(double));
            dtSettings.Columns.Add("TDST_PROOF", typeof(double));
            dtSettings.Columns.Add("TDST_LIMIT", typeof(double));

            dtSettings.Columns.Add("TDST_ADDITIONAL", typeof(bool));
            dtSettings.Columns.Add("TDST_ISSECENABLE", typeof(bool));
            dtSettings.Columns.Add("TDST_CODE", typeof(string));
            if (dtsettingandamounts != null)
            {
                for (int i = 0; i < dtsettingandamounts.Rows.Count; i++)
                {
                    DataRow drItem = dtSettings.NewRow();
                    // With the DataTable default of CaseSensitive false, this upper-cased lookup
                    // also finds the id stored as it came from the query.
                    DataRow drRow = dtSettings.Rows.Find(Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_ITEM_ID"]).ToUpper());
                    // The first row for an item id creates the settings row; later rows for the
                    // same id are merged into it in the else branch.
                    if (drRow == null)
                    {
                        drItem["TDST_GROUPID"] = Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_GROUPID"]).ToUpper();
                        drItem["TDST_STATUSINFO"] = Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_STATUSINFO"]).ToUpper();
                        drItem["TDST_ITEM_ID"] = Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_ITEM_ID"]);
                        // TDST_ORDER holds the item name when one is given, otherwise the order
                        // value.
                        if (Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_ITEM_NAME"]) == string.Empty)
                        {
                            drItem["TDST_ORDER"] = Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_ORDER"]);
                        }
                        else
                        {
                            drItem["TDST_ORDER"] = Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_ITEM_NAME"]);
                        }
                        // Any non-zero integer becomes true.
                        drItem["TDST_PARENT_ITEM"] = ((Conversion.C.Int(dtsettingandamounts.Rows[i]["TDST_PARENT_ITEM"]) == 0) ? false : true);
                        drItem["TDST_ROOT_ITEM"] = ((Conversion.C.Int(dtsettingandamounts.Rows[i]["TDST_ROOT_ITEM"]) == 0) ? false : true);
                        drItem["TDST_AMOUNT"] = Conversion.C.Dbl(dtsettingandamounts.Rows[i]["TDST_AMOUNT"]);
                        drItem["TDST_PROOF"] = Conversion.C.Dbl(dtsettingandamounts.Rows[i]["TDST_PROOF"]);
                        drItem["TDST_LIMIT"] = Conversion.C.Dbl(dtsettingandamounts.Rows[i]["TDST_LIMIT"]);
                        drItem["TDST_ADDITIONAL"] = Conversion.C.Dbl(dtsettingandamounts.Rows[i]["TDST_ADDITIONAL"]);
                        drItem["TDST_ISSECENABLE"] = Conversion.C.Dbl(dtsettingandamounts.Rows[i]["TDST_ISSECENABLE"]);
                        drItem["TDST_ITEM_NAME"] = Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_ITEM_NAME"]);
                        // A subsystem X is stored as "(X)" in TDST_SUBSYSTEM and as "'X'" in
                        // TDST_CODE, the quoted form that GetYearDaysAmount matches against column
                        // names.
                        drItem["TDST_SUBSYSTEM"] = "(" + Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_SUBSYSTEM"]) + ")";
                        drItem["TDST_CODE"] = "'" + Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_SUBSYSTEM"]) + "'";
                        dtSettings.Rows.Add(drItem);
                    }
                    else
                    {
                        // For a repeated item, the DAO's GetStringData receives the stored
                        // subsystem string and the new subsystem, and its result replaces
                        // TDST_SUBSYSTEM.
                        hshmon["TDST_STR_MONTH_ID"] = drRow["TDST_SUBSYSTEM"];
                        hshmon["TDST_SUBSYSTEM"] = dtsettingandamounts.Rows[i]["TDST_SUBSYSTEM"];
                        hshmon["queryID"] = "SELECT_STRINGDATA_MONTHS";
                        drRow["TDST_SUBSYSTEM"] = dao.GetStringData(hshmon, out component);
                        // The code list grows one quoted entry for each repeat, e.g. 'X' then
                        // 'X','Y'.
                        drRow["TDST_CODE"] = Conversion.C.Str(drRow["TDST_CODE"]) + ",'" + Conversion.C.Str(dtsettingandamounts.Rows[i]["TDST_SUBSYSTEM"]) + "'";
                    }
                }

                for (int i = 0; i < dtSettings.Rows.Count; i++)
                {
                    // "(TDSAM_IR)" is replaced by "(TDSAM_ER)" before the SQL text is built, so
                    // the SQL uses the ER form.
                    if (Conversion.C.Str(dtSettings.Rows[i]["TDST_SUBSYSTEM"]) == "(TDSAM_IR)")
                    {
                        dtSettings.Rows[i]["TDST_SUBSYSTEM"] = "(TDSAM_ER)";
                    }
                    // One SELECT fragment is appended for each settings row, carrying its
                    // subsystem text and item id.
                    sql += "SELECT '" + Conversion.C.Str(dtSettings.Rows[i]["TDST_SUBSYSTEM"]) + "' AS TDST_DETAILS,'" + dtSettings.Rows[i]["TDST_ITEM_ID"] + "'";
                }
                sql = sql.TrimEnd(',');
            }
            // The table and the SQL are cached even when the DAO returned null. In that case an
            // empty table with its columns and an empty SQL string are kept, and LoadSettings
            // returns them for the rest of the session.
            HttpContext.Current.Session["dtTDSSettings"] = dtSettings;
            HttpContext.Current.Session["SettingsSQL"] = sql;
            return dtSettings;
        }
    }

}
