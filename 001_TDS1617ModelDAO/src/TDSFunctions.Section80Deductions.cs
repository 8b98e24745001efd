/*
 * Computes per-employee deduction figures for a set of sections and writes each into the result
 * row it is given. Most methods read the employee's declared amount from the Sal_Deduction80C
 * table of the salary data set, keyed by the employee ID held in hsh. Some also add the current
 * pay month's row from the monthly data table, and most then cap the sum at a fixed figure or at
 * what is left of a combined 150000 limit. The result goes into Deduction80CAmt, Total80CDed and
 * Deduction80CAdjAmt, with the remarks and max-amount columns set to zero. Deduction80C walks a
 * fixed list of pay items and hands each amount, with a remarks key, to Deduct80C, which updates a
 * running total by reference. Deduction80CCC and Deduction80CCD take already computed 80C (and
 * 80CCC) totals as arguments, so the caller has to run those calculations first.
 */
using System.Data;
using TDS1617.Mst;
using System.Collections.Specialized;
using EasyPay;

namespace TDS1617.Model.DAO
{
    public partial class TDSFunctions
    {

        #region Deduction80E

        /// <summary>
        /// Writes the declared Ded80EAmt amount for the employee in hsh unchanged, with no cap,
        /// into the amount, total and adjusted columns of drResult.
        /// </summary>
        public static void Deduction80E(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData)
        {
            double Ded80E = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.Ded80EAmt, Conversion.C.Str(hsh[Constants.EmpID])));
            double Ded80ECalc = Ded80E;
            drResult[Fields.Deduction80CAmt] = Ded80ECalc;
            drResult[Fields.Total80CDed] = Ded80ECalc;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = Ded80ECalc;
            drResult[Fields.DeductionMaxAmt] = 0;
        }

        #endregion

        #region Deduction80G

        /// <summary>
        /// Combines two declared figures for the employee: the full Ded80GAmt amount plus half of
        /// the Ded80GAmtAdmiss amount. No upper limit is applied to the sum.
        /// </summary>
        public static void Deduction80G(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData)
        {
            double Ded80G = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.Ded80GAmt, Conversion.C.Str(hsh[Constants.EmpID])));
            double Ded80GAdmitAmt = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.Ded80GAmtAdmiss, Conversion.C.Str(hsh[Constants.EmpID])));
            // Example: Ded80G 10000 and Ded80GAdmitAmt 20000 give 10000 + 20000 * 50 / 100 =
            // 20000. Because the operands are double, an odd admissible amount keeps its half,
            // e.g. 3001 contributes 1500.5.
            double Ded80GAdmitAmt1 = Ded80G + (Ded80GAdmitAmt * 50 / 100);
            drResult[Fields.Deduction80CAmt] = Ded80GAdmitAmt1;
            drResult[Fields.Total80CDed] = Ded80GAdmitAmt1;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = Ded80GAdmitAmt1;
            drResult[Fields.DeductionMaxAmt] = 0;
        }

        #endregion

        #region Deduction80GG

        /// <summary>
        /// Caps the declared Ded80GGAmt amount at 24000 and writes the capped figure into the
        /// amount, total and adjusted columns.
        /// </summary>
        public static void Deduction80GG(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData)
        {
            double Ded80GG = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.Ded80GGAmt, Conversion.C.Str(hsh[Constants.EmpID])));
            // Example: a declared 30000 becomes 24000, while a declared 18000 is kept as 18000.
            double Ded80GGAdmitAmt = CommonFunctions.GetMinimum(new double[] { Ded80GG, 24000 });
            drResult[Fields.Deduction80CAmt] = Ded80GGAdmitAmt;
            drResult[Fields.Total80CDed] = Ded80GGAdmitAmt;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = Ded80GGAdmitAmt;
            drResult[Fields.DeductionMaxAmt] = 0;
        }

        #endregion

        #region Deduction80L

        public static void Deduction80L(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData)
        {
            double Ded80C = 0;
            double dedMax80C = Ded80C;
            drResult[Fields.Deduction80CAdjAmt] = dedMax80C;
            drResult[Fields.Deduction80CAmt] = dedMax80C;
            drResult[Fields.Total80CDed] = dedMax80C;

            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;

            drResult[Fields.DeductionMaxAmt] = 0;
        }

        #endregion

        #region TDS80CCD1B

        /// <summary>
        /// Adds the declared Ded80CCD1BInvestment amount to the current pay month's Deduction80CAmt
        /// from the monthly table, then caps the sum at 50000.
        /// </summary>
        public static void Deduction80CCD1B(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData, double deduction80C, double GTI, double deduction80CCC)
        {
            DataRow dr = null;
            // dtDyn is the same table object as dtMonthlyData, so DefaultView here is the table's
            // shared default view, not a private copy.
            DataTable dtDyn = dtMonthlyData;
            DataView dv = dtDyn.DefaultView;
            // Selects the monthly row whose PayMonth equals the pay month held in hsh.
            // GetSingleRow may return null, which the amount calculation below treats as zero.
            dv.RowFilter = Fields.PayMonth + " = " + Conversion.C.Int(hsh[Constants.PayMonth]);
            dr = GetSingleRow(dv);
            // Clearing the filter matters because the default view belongs to the table, and a
            // filter left in place would narrow every later use of DefaultView.
            dv.RowFilter = string.Empty;
            double ded80CCD1B = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.Ded80CCD1BInvestment, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr != null ? Conversion.C.Dbl(dr[Fields.Deduction80CAmt]) : 0);
            // Example: declared 30000 plus a monthly 25000 gives 55000, which is capped to 50000.
            // With no monthly row, a declared 30000 stays at 30000.
            ded80CCD1B = CommonFunctions.GetMinimum(new double[] { ded80CCD1B, 50000 });

            drResult[Fields.Deduction80CAmt] = ded80CCD1B;
            drResult[Fields.Total80CDed] = ded80CCD1B;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = ded80CCD1B;
            drResult[Fields.DeductionMaxAmt] = 0;
        }

        #endregion

        #region 80U

        /// <summary>
        /// Sets a fixed amount from two flags on the employee data table instead of a declared
        /// figure: 125000 for severe disability, 75000 for disability, otherwise zero.
        /// </summary>
        public static void Deduction80U(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData)
        {
            bool bisDisability = Conversion.C.Bool(GetEmployeeValue(dsSalaryData.Tables[SalDB.Sal_EmployeeData], SalDB.PhyChlng));
            bool bisSevereDisability = Conversion.C.Bool(GetEmployeeValue(dsSalaryData.Tables[SalDB.Sal_EmployeeData], SalDB.EmpDisability));
            double sectionDed80U = 0;
            // The severe flag is tested first, so an employee with both flags set gets 125000 and
            // not 75000.
            if (bisSevereDisability)
            {
                sectionDed80U = 125000;
            }
            else
            {
                if (bisDisability)
                {

                    sectionDed80U = 75000;
                }
                else
                {

                    sectionDed80U = 0;
                }
            }
            drResult[Fields.Deduction80CAmt] = sectionDed80U;
            drResult[Fields.Total80CDed] = sectionDed80U;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = sectionDed80U;
            drResult[Fields.DeductionMaxAmt] = 0;
        }

        #endregion

        #region Deduction80C

        /// <summary>
        /// Builds the 80C total by handling one pay item after another. Each step gets the declared
        /// amount for the employee in hsh, sometimes adds the month's row from dtMonthlyData,
        /// resolves a remarks key, and calls Deduct80C. The running total amt80C is passed by
        /// reference through every call, so its final value depends on the whole sequence.
        /// </summary>
        public static void Deduction80C(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData, System.Data.DataTable dtInvestments, int EmpID)
        {
            double amt80C = 0;


            string tdsRemarks = string.Empty;
            string payItem = string.Empty;


            DataRow dr = null;
            DataTable dtDyn = dtMonthlyData;
            DataView dv = dtDyn.DefaultView;
            // This first lookup uses SalDB.ItemCodePfrd as the whole filter, with no pay month
            // appended, unlike the lookups further down.
            dv.RowFilter = SalDB.ItemCodePfrd;
            dr = GetSingleRow(dv);
            dv.RowFilter = string.Empty;

            payItem = SalDB.Ded80CPF;
            // Unlike the later items, the provident fund remarks key comes only from the monthly
            // row, or from PFBalFormula when there is no row. The declared remarks are not
            // consulted here.
            tdsRemarks = (dr == null ? SalDB.PFBalFormula : Conversion.C.Str(dr[Fields.TDSRemarks]));
            // The declared PF amount plus the monthly row's Deduction80CAmt; a missing row adds
            // zero.
            double dedPF = (Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr == null ? 0 : Conversion.C.Dbl(dr[Fields.Deduction80CAmt])));

            // amt80C is passed by ref, so whatever Deduct80C does to it carries into every later
            // call and into the final total.
            Deduct80C(tdsRemarks, dedPF, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            // When a monthly PF row exists, its Total80CDed and AdjustedChgOnEOM are copied onto
            // the investment row. That row is found by matching the remarks key and EmpID.
            if (dr != null)
            {
                // The filter string is built from the resolved tdsRemarks and EmpID. Only the
                // first matching row is updated, and nothing happens when none match.
                DataRow[] drDedHeadMonthData = dtInvestments.Select(SalDB.InvestmentItemFilter + tdsRemarks + SalDB.InvestmentEmpFilter + EmpID);
                if (drDedHeadMonthData.Length >= 1)
                {
                    drDedHeadMonthData[0][Fields.Total80CDed] = dr[Fields.Total80CDed];
                    drDedHeadMonthData[0][Fields.AdjustedChgOnEOM] = dr[Fields.AdjustedChgOnEOM];
                }
            }

            // From here on the monthly lookups add the pay month in hsh to an item-code filter, so
            // each lookup finds at most the current month's row for that item.
            dv.RowFilter = SalDB.ItemCodeIns + Conversion.C.Int(hsh[Constants.PayMonth]);

            dr = GetSingleRow(dv);

            dv.RowFilter = string.Empty;
            payItem = SalDB.Ded80CLI;
            double dedLI = (Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr == null ? 0 : Conversion.C.Dbl(dr[Fields.Deduction80CAmt])));
            // For insurance, the remarks key is chosen in this order: the declared remarks, then
            // the monthly row's TDSRemarks, then InsBalFormula when neither exists.
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));

            if (tdsRemarks == string.Empty)
            {
                if (dr == null)
                {
                    tdsRemarks = SalDB.InsBalFormula;
                }
                else
                {
                    tdsRemarks = Conversion.C.Str(dr[Fields.TDSRemarks]);
                }

            }
            Deduct80C(tdsRemarks, dedLI, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            // The items from here to the house rent step follow one plain pattern. They read the
            // declared amount and declared remarks, pass both to Deduct80C, and do no monthly
            // lookup and no remarks fallback, so an empty remarks string goes through as it is.
            payItem = SalDB.Ded80CCntrbFndEee;
            double dedProvFund = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedProvFund, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CCntrbPensEmp;
            double dedPension = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedPension, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CFinInst;
            double dedFinInst = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedFinInst, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CPrinRepay;
            double dedInst = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedInst, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CSchemeState;
            double dedSchState = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedSchState, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CMutual;
            double dedMut = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedMut, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CRepay;
            double dedHBL = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedHBL, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CHseRent;
            // House rent adds the HouseRentAmt value carried in hsh to the declared amount. An
            // empty declared remarks key falls back to HtBalFormula.
            double dedHseRent = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + Conversion.C.Dbl(hsh[Constants.HouseRentAmt]);
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            if (tdsRemarks == string.Empty)
            {
                tdsRemarks = SalDB.HtBalFormula;
            }
            Deduct80C(tdsRemarks, dedHseRent, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CSchemeCentralGov;
            double dedCenGov = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedCenGov, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CNatlSavingCert;
            double dedNatlSav = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedNatlSav, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CTuitionFee;
            double dedTution = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedTution, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CNrma;
            double dedMconsnrma = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedMconsnrma, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CLifeInsHSC;
            double dedLiSur = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedLiSur, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CLifeInsA;
            double dedLIChrtdAcc = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedLIChrtdAcc, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CLifeInsB;
            double dedOthLI = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedOthLI, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            // Pension (other) repeats the declared-remarks, monthly-remarks, NpsBalFormula
            // fallback, using the monthly row found by the ItemCodeNps filter.
            dv.RowFilter = SalDB.ItemCodeNps + Conversion.C.Int(hsh[Constants.PayMonth]);
            dr = GetSingleRow(dv);
            dv.RowFilter = string.Empty;
            payItem = SalDB.Ded80CPensOth;
            double dedNpsOth = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr == null ? 0 : Conversion.C.Dbl(dr[Fields.Deduction80CAmt]));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            if (tdsRemarks == string.Empty)
            {
                if (dr == null)
                {
                    tdsRemarks = SalDB.NpsBalFormula;
                }
                else
                {
                    tdsRemarks = Conversion.C.Str(dr[Fields.TDSRemarks]);
                }

            }
            Deduct80C(tdsRemarks, dedNpsOth, EmpID, hsh, dtInvestments, ref amt80C, payItem);
            if (dr != null)
            {

                // Here tdsRemarks may be the declared remarks rather than the monthly row's, so
                // the investment row matched can differ from the one the monthly row names.
                DataRow[] drDedHeadMonthData = dtInvestments.Select(SalDB.InvestmentItemFilter + tdsRemarks + SalDB.InvestmentEmpFilter + EmpID);
                if (drDedHeadMonthData.Length >= 1)
                {

                    // The monthly figures are copied only when the monthly Total80CDed differs
                    // from the combined amount dedNpsOth. When they are equal, the investment row
                    // is left as it is.
                    if ((Conversion.C.Dbl(dr[Fields.Total80CDed]) != dedNpsOth))
                    {
                        drDedHeadMonthData[0][Fields.Total80CDed] = dr[Fields.Total80CDed];
                        drDedHeadMonthData[0][Fields.AdjustedChgOnEOM] = dr[Fields.AdjustedChgOnEOM];

                    }
                }



            }

            payItem = SalDB.Ded80COtherSav;
            double dedOtherSav = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedOtherSav, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CKVP;
            double dedOtherKVP = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedOtherKVP, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            payItem = SalDB.Ded80CLifeInsHscAEe;
            double dedHscAEe = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedHscAEe, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            // The Ded80CNPS item is paired with the monthly row found by the ItemCodeCess filter,
            // and its remarks fall back to CessBalFormula.
            dv.RowFilter = SalDB.ItemCodeCess + Conversion.C.Int(hsh[Constants.PayMonth]);
            dr = GetSingleRow(dv);
            dv.RowFilter = string.Empty;
            payItem = SalDB.Ded80CNPS;
            double dedNPS = (Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr == null ? 0 : Conversion.C.Dbl(dr[Fields.Deduction80CAmt])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            if (tdsRemarks == string.Empty)
            {

                if (dr == null)
                {
                    tdsRemarks = SalDB.CessBalFormula;
                }

                else
                {

                    tdsRemarks = Conversion.C.Str(dr[Fields.TDSRemarks]);
                }
            }
            Deduct80C(tdsRemarks, dedNPS, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            // The next four items (StarNdr, NBFC, the two other-savings items) repeat the same
            // fallback pattern. Each uses its own item filter and its own default formula key.
            dv.RowFilter = SalDB.ItemCodeStaNdr + Conversion.C.Int(hsh[Constants.PayMonth]);
            dr = GetSingleRow(dv);
            dv.RowFilter = string.Empty;
            payItem = SalDB.Ded80CStarNdr;
            double dedSBT = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr == null ? 0 : Conversion.C.Dbl(dr[Fields.Deduction80CAmt]));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            if (tdsRemarks == string.Empty)
            {
                if (dr == null)
                {
                    tdsRemarks = SalDB.SBTBalFormula;
                }
                else
                {
                    tdsRemarks = Conversion.C.Str(dr[Fields.TDSRemarks]);
                }
            }
            Deduct80C(tdsRemarks, dedSBT, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            dv.RowFilter = SalDB.ItemCodeBank + Conversion.C.Int(hsh[Constants.PayMonth]);
            dr = GetSingleRow(dv);
            dv.RowFilter = string.Empty;
            payItem = SalDB.Ded80CNBFC;
            double dedBank = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr == null ? 0 : Conversion.C.Dbl(dr[Fields.Deduction80CAmt]));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));

            if (tdsRemarks == string.Empty)
            {
                if (dr == null)
                {
                    tdsRemarks = SalDB.NbfcBalFormula;
                }

                else
                {

                    tdsRemarks = Conversion.C.Str(dr[Fields.TDSRemarks]);
                }
            }

            Deduct80C(tdsRemarks, dedBank, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            // The monthly row for Ded80COtherSavGt1 is found by ItemStoreOther31. When there is no
            // declared remarks key and no monthly row, the key falls back to Store31Form16Dump.
            dv.RowFilter = SalDB.ItemStoreOther31 + Conversion.C.Int(hsh[Constants.PayMonth]);
            dr = GetSingleRow(dv);
            dv.RowFilter = string.Empty;
            payItem = SalDB.Ded80COtherSavGt1;
            double dedOtherSavGt1 = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr == null ? 0 : Conversion.C.Dbl(dr[Fields.Deduction80CAmt]));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            if (tdsRemarks == string.Empty)
            {
                if (dr == null)
                {
                    tdsRemarks = SalDB.Store31Form16Dump;
                }
                else
                {
                    tdsRemarks = Conversion.C.Str(dr[Fields.TDSRemarks]);
                }

            }
            Deduct80C(tdsRemarks, dedOtherSavGt1, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            dv.RowFilter = SalDB.ItemStoreOtherB + Conversion.C.Int(hsh[Constants.PayMonth]);
            dr = GetSingleRow(dv);
            dv.RowFilter = string.Empty;
            payItem = SalDB.Ded80COtherContrb;
            double otherCntrb = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr == null ? 0 : Conversion.C.Dbl(dr[Fields.Deduction80CAmt]));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            if (tdsRemarks == string.Empty)
            {
                if (dr == null)
                {
                    tdsRemarks = SalDB.StoreBBalFormula;
                }
                else
                {
                    tdsRemarks = Conversion.C.Str(dr[Fields.TDSRemarks]);
                }
            }
            Deduct80C(tdsRemarks, otherCntrb, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            // The last item, Ded80CLifeIns, uses only declared data. After it, amt80C holds the
            // total that is written out.
            payItem = SalDB.Ded80CLifeIns;
            double dedLifeIns = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            tdsRemarks = Conversion.C.Str(GetPayItemRemarks(dsSalaryData.Tables[SalDB.Sal_Deduction80C], payItem, Conversion.C.Str(hsh[Constants.EmpID])));
            Deduct80C(tdsRemarks, dedLifeIns, EmpID, hsh, dtInvestments, ref amt80C, payItem);

            // The total is written uncapped here. Later sections such as 80CCC and 80CCD take it
            // as an argument to work out how much of the 150000 limit is left.
            double tot80C = amt80C;
            drResult[Fields.Deduction80CAmt] = tot80C;
            drResult[Fields.Total80CDed] = tot80C;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = tot80C;
            drResult[Fields.DeductionMaxAmt] = 0;


        }

        #endregion



        #region Deduction80CCC

        /// <summary>
        /// Limits the declared DeductionMax amount to the part of 150000 not already used by
        /// deduction80C.
        /// </summary>
        public static void Deduction80CCC(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData, double deduction80C)
        {
            // The declared figure is read from the DeductionMax pay item of the employee in hsh,
            // using the same table as the other sections.
            double dedMax80CC = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.DeductionMax, Conversion.C.Str(hsh[Constants.EmpID])));
            // Example: with deduction80C 120000, the limit is 30000, so a declared 45000 yields
            // 30000. If deduction80C is above 150000, the limit is negative and the result is
            // held at zero.
            dedMax80CC = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { dedMax80CC, 150000 - deduction80C }));
            drResult[Fields.Deduction80CAdjAmt] = dedMax80CC;
            drResult[Fields.Deduction80CAmt] = dedMax80CC;
            drResult[Fields.Total80CDed] = dedMax80CC;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
        }



        #endregion

        #region Deduction80CCD

        /// <summary>
        /// Combines the declared Ded80CCDAmt with the current month's Deduction80CAmt from the
        /// monthly table. It then caps the sum first at a salary figure computed from the monthly
        /// table, and then at what remains of 150000 after the 80C and 80CCC totals.
        /// </summary>
        public static void Deduction80CCD(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData, double deduction80C, double deduction80CCC)
        {
            DataRow dr = null;
            DataTable dtDyn = dtMonthlyData;
            DataView dv = dtDyn.DefaultView;
            // The filter on the shared default view is cleared right after the row is fetched, so
            // the Compute call below is not affected by it.
            dv.RowFilter = Fields.PayMonth + " = " + Conversion.C.Int(hsh[Constants.PayMonth]);

            dr = GetSingleRow(dv);
            dv.RowFilter = string.Empty;
            double ded80CCD = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.Ded80CCDAmt, Conversion.C.Str(hsh[Constants.EmpID]))) + (dr != null ? Conversion.C.Dbl(dr[Fields.Deduction80CAmt]) : 0);
            // DataTable.Compute evaluates the SalDB.MonthSalary expression over the rows whose
            // Parameter starts with SALARY. A negative result is held at zero, so the salary cap
            // can never go below zero.
            double compSalary = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtMonthlyData.Compute(SalDB.MonthSalary, SalDB.Parameter + " like 'SALARY%'")));

            ded80CCD = CommonFunctions.GetMinimum(new double[] { ded80CCD, compSalary });

            // Example: deduction80C 100000 and deduction80CCC 30000 leave 20000. A declared 15000
            // plus a monthly 10000 gives 25000; with a salary of 40000 it stays 25000, and then
            // becomes 20000. If the two totals exceed 150000, the result is held at zero.
            ded80CCD = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { ded80CCD, 150000 - deduction80C - deduction80CCC }));

            drResult[Fields.Deduction80CAmt] = ded80CCD;
            drResult[Fields.Total80CDed] = ded80CCD;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = ded80CCD;
            drResult[Fields.DeductionMaxAmt] = 0;





        }

        #endregion



        #region Deduction80CCG

        /// <summary>
        /// Takes half of the declared Ded80CCGAmt, capped at 25000, but only when
        /// GetGrossTotalIncome() is at most 1200000. Otherwise drResult is not written at all.
        /// </summary>
        public static void Deduction80CCG(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData, double deduction80C, double GTI)
        {

            double num80CCG_amt = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.Ded80CCGAmt, Conversion.C.Str(hsh[Constants.EmpID])));
            // The threshold is checked against GetGrossTotalIncome() rather than any value passed
            // in, so the result depends on whatever that call returns at this point.
            if (GetGrossTotalIncome() <= 1200000)
            {


                // Example: a declared 60000 halves to 30000 and is capped to 25000. A declared
                // 40000 halves to 20000 and is kept.
                double ded80CCG = num80CCG_amt / 2;
                ded80CCG = CommonFunctions.GetMinimum(new double[] { ded80CCG, 25000 });
                drResult[Fields.Deduction80CAmt] = ded80CCG;
                drResult[Fields.Total80CDed] = ded80CCG;
                drResult[Fields.Deduction80CRemarks] = 0;
                drResult[Fields.DeductionMaxAmt] = 0;
                drResult[Fields.Deduction80CAdjAmt] = ded80CCG;
                drResult[Fields.DeductionMaxAmt] = 0;
            }
        }



        #endregion

        #region Deduction80TTA

        /// <summary>
        /// Caps the declared Ded80TTAAmt amount at 10000 and writes it into the amount, total and
        /// adjusted columns. Example: 12500 becomes 10000, while 8000 stays 8000.
        /// </summary>
        public static void Deduction80TTA(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData, double deduction80C, double GTI)
        {
            double num80tta_amt = Conversion.C.Dbl(GetPayItemAmount(dsSalaryData.Tables[SalDB.Sal_Deduction80C], SalDB.Ded80TTAAmt, Conversion.C.Str(hsh[Constants.EmpID])));
            double ded80TTA = CommonFunctions.GetMinimum(new double[] { num80tta_amt, 10000 });
            drResult[Fields.Deduction80CAmt] = ded80TTA;
            drResult[Fields.Total80CDed] = ded80TTA;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = ded80TTA;
            drResult[Fields.DeductionMaxAmt] = 0;
        }



        #endregion

        #region Deduction80EE

        public static void Deduction80EE(System.Data.DataSet dsSalaryData, System.Data.DataRow drResult, System.Collections.Specialized.HybridDictionary hsh, System.Data.DataTable dtMonthlyData, double deduction80C, double GTI)
        {
            double ded80EE = 0;

            drResult[Fields.Deduction80CAmt] = ded80EE;
            drResult[Fields.Total80CDed] = ded80EE;
            drResult[Fields.Deduction80CRemarks] = 0;
            drResult[Fields.DeductionMaxAmt] = 0;
            drResult[Fields.Deduction80CAdjAmt] = ded80EE;
            drResult[Fields.DeductionMaxAmt] = 0;
        }

        #endregion
    }
}
