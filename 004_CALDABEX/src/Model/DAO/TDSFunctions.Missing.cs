using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using CALDABEX.Dataset;
using CALDABEX.Mst;
using EasyPay.Model.DAO;
using Cst = EasyPay.Constants;

namespace CALDABEX.Model.DAO
{
    /// <summary>
    /// The members of TDSFunctions that its pieces call and that no piece holds, written from
    /// those callers. Process (.5) builds the Form 16 of each employee through CalculateFYTDS (.2,
    /// the salary heads, with PopulateMonthlyData and the pay-head handlers of .4) and the income
    /// and deduction rows of .3; the running figures those steps set under their own names are
    /// the ones Process reads, joined here. The other TDS module holds the year's full rules for
    /// the pay heads and Chapter VI-A in its own TDSFunctions (.9 to .12); here each handler does
    /// the plain lookup or sum its callers imply. Column names written behind EasyPay.Constants
    /// (MAX...) are hidden: they hold their own names.
    /// </summary>
    public partial class TDSFunctions
    {
        #region Running figures of one certificate (Process resets them per employee)

        private static double SalaryAmount, SalaryAmountHigher, IncomeAdjustment1, IncomeAdjustment2, IncomeAdjustment3;
        private static double IncomeChargeable, IncomeChargeableHigher, DeductionTotal, TotalIncome, TotalIncomeHigher;
        private static double TaxOnIncome, TaxOnIncomeHigher, Surcharge, SurchargeHigher, Cess, CessHigher;
        private static double TotalTax, TotalTaxHigher, Relief, FirstHalfTaxPaid, SecondHalfTaxPaid, OtherAmount, OtherAmountHigher;
        private static double _grandTotalIncome, _netGrandTotalIncome;

        // CalculateFYTDS sets the chargeable salary under these names; Process reads it as SalaryAmount(Higher).
        private static double _annualChargableIncome { get { return SalaryAmount; } set { SalaryAmount = value; } }
        private static double _annualChargableIncomeWithTAX { get { return SalaryAmountHigher; } set { SalaryAmountHigher = value; } }

        // The income rows of .3 hand their figures to the three adjustments Process adds to the salary.
        private static void SetIncomeFromPreviousEmployer(double value) { IncomeAdjustment1 = value; }
        private static void SetIncomeFromHouseProperty(double value) { IncomeAdjustment2 = value; }
        private static void SetIncomeFromOtherSources(double value) { IncomeAdjustment3 = value; }
        private static double GetTotalDeduction() { return DeductionTotal; }
        private static void SetTotalDeduction(double value) { DeductionTotal = value; }

        /// <summary>The gross total income so far: the salary and the three other incomes.</summary>
        private static double GetIncomeForDidctnInvstCCGG()
        {
            return SalaryAmount + IncomeAdjustment1 + IncomeAdjustment2 + IncomeAdjustment3;
        }

        #endregion

        #region Process

        /// <summary>Marks a report row bold/overlined and gives it its line number (dtResult's columns).</summary>
        public static void ReportDesign(DataRow drResult, bool isbold, bool isoverline, double serialno)
        {
            drResult["isbold"] = isbold;
            drResult["isoverline"] = isoverline;
            drResult["serialno"] = serialno;
        }

        /// <summary>
        /// The run's settings (the pay heads the certificate lists), read once a session through
        /// the module's TDS data class with the request, as TDSInvestmentStore keeps its table (an
        /// empty table where it gives none); months: the months of the period (DateFrom to DateTo,
        /// else the year) as yyyyMM, comma-joined.
        /// </summary>
        public static DataTable LoadSettings(HybridDictionary hsh, out string months)
        {
            DateTime from = Conversion.C.Date(Conversion.C.IsEmpty(hsh["DateFrom"]) ? (object)(AppManager.StartYear + "-04-01") : hsh["DateFrom"]);
            DateTime to = Conversion.C.Date(Conversion.C.IsEmpty(hsh["DateTo"]) ? (object)(AppManager.EndYear + "-03-31") : hsh["DateTo"]);
            months = string.Empty;
            for (DateTime m = new DateTime(from.Year, from.Month, 1); m <= to; m = m.AddMonths(1))
                months += (months.Length > 0 ? "," : string.Empty) + m.ToString("yyyyMM");
            DataTable dt = HttpContext.Current.Session["TDSSettings2021"] as DataTable;
            if (dt == null)
            {
                string msg;
                IDao dao = (IDao)ObjectFactory.CreateObject(DataBases.TDS);
                dt = dao.SelectData(hsh, out msg) ?? new DataTable();
                HttpContext.Current.Session["TDSSettings2021"] = dt;
            }
            return dt;
        }

        /// <summary>
        /// Income tax of the year (2020-21) on the total income: nil to 250000, 5% to 500000, 20%
        /// to 1000000, 30% above; less the rebate under section 87A (the tax, at most 12500, where
        /// the income is at most 500000), which is also given back.
        /// </summary>
        private static double TaxOnTotalIncome(DataTable dtInfo, double income, DataSet ds, out double rebate)
        {
            double tax = SlabTax(income);
            rebate = income <= 500000 ? Math.Min(tax, 12500) : 0;
            return tax - rebate;
        }

        private static double SlabTax(double income)
        {
            return CommonFunctions.CheckNegative(Math.Min(income, 500000) - 250000) * 5 / 100
                + CommonFunctions.CheckNegative(Math.Min(income, 1000000) - 500000) * 20 / 100
                + CommonFunctions.CheckNegative(income - 1000000) * 30 / 100;
        }

        /// <summary>
        /// Surcharge of the year: 10% of the tax above 5000000 of income, 15% above 10000000, 25%
        /// above 20000000, 37% above 50000000; with marginal relief (tax and surcharge rise by no
        /// more than the income above the threshold).
        /// </summary>
        private static double SurchargeOnIncomeTax(DataTable dtInfo, double income, double tax)
        {
            double[] limits = { 50000000, 20000000, 10000000, 5000000, 0 };
            double[] rates = { 37, 25, 15, 10, 0 };
            for (int i = 0; i < 4; i++)
            {
                if (income <= limits[i]) continue;
                double atLimit = SlabTax(limits[i]) * (100 + rates[i + 1]) / 100 + (income - limits[i]);
                return Math.Round(CommonFunctions.GetMinimum(tax * rates[i] / 100, CommonFunctions.CheckNegative(atLimit - tax)), 0, MidpointRounding.AwayFromZero);
            }
            return 0;
        }

        /// <summary>Health and education cess of the year: 4% of tax and surcharge, to whole rupees.</summary>
        private static double EducationCess(DataTable dtInfo, double income, double tax, double surcharge)
        {
            return Math.Round((tax + surcharge) * 4 / 100, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>The relief under section 89(1): the qualifying amount the employee's section rows give section 89.</summary>
        private static double GetSection89Relief(DataSet ds, HybridDictionary hsh, DataTable dtEmployeeRows)
        {
            return SectionAmount(ds, "89");
        }

        /// <summary>Tax deducted April to September: the INCOME TAX head of the employee's monthly rows.</summary>
        private static double GetFirstHalfTaxPaid(DataSet ds, HybridDictionary hsh, DataTable dtEmployeeRows)
        {
            return IncomeTaxPaid(dtEmployeeRows, "Apr", "May", "Jun", "Jul", "Aug", "Sep");
        }

        /// <summary>Tax deducted October to March: the INCOME TAX head of the employee's monthly rows.</summary>
        private static double GetSecondHalfTaxPaid(DataSet ds, HybridDictionary hsh, DataTable dtEmployeeRows)
        {
            return IncomeTaxPaid(dtEmployeeRows, "Oct", "Nov", "Dec", "Jan", "Feb", "Mar");
        }

        private static double IncomeTaxPaid(DataTable dt, params string[] months)
        {
            double paid = 0;
            if (dt == null || !dt.Columns.Contains("pay_head")) return 0;
            foreach (DataRow row in dt.Rows)
                if (Conversion.C.Str(row["pay_head"]).ToUpper() == "INCOME TAX")
                    foreach (string month in months)
                        if (dt.Columns.Contains(month)) paid += Conversion.C.Dbl(row[month]);
            return paid;
        }

        /// <summary>
        /// The layout of the new Form 16 format is not part of this source: the certificate keeps
        /// the rows Process built.
        /// </summary>
        private static void PrepareForm16Format1(DSReports dsReport)
        {
        }

        #endregion

        #region Pay heads (CalculateFYTDS, PopulateMonthlyData)

        /// <summary>The largest value of the column among the structure rows of the calculation profile.</summary>
        private static double GetMaxOrderPrioityAmount(DataTable dt, string column, string profile)
        {
            double max = 0;
            if (dt == null || !dt.Columns.Contains(column)) return 0;
            foreach (DataRow row in dt.Rows)
                if (!dt.Columns.Contains("calculationprofiledetail") || Conversion.C.Str(row["calculationprofiledetail"]) == profile)
                    max = Math.Max(max, Conversion.C.Dbl(row[column]));
            return max;
        }

        /// <summary>A value of the employee's structure (its first row); null when there is none.</summary>
        private static object GetFromEmplStructure(DataTable dt, string column)
        {
            return dt != null && dt.Rows.Count > 0 && dt.Columns.Contains(column) ? dt.Rows[0][column] : null;
        }

        /// <summary>
        /// The head's amount for a month in the salary structure, laid out as the pay details are
        /// (a column per pay head, a row per month; the first row where no row names the month).
        /// </summary>
        private static double GetMonthlyAmount(string month, DataTable dtSalaryStruc, DataRow drHeadList)
        {
            string head = Conversion.C.Str(drHeadList["pay_head"]);
            if (dtSalaryStruc == null || dtSalaryStruc.Rows.Count == 0 || !dtSalaryStruc.Columns.Contains(head)) return 0;
            DataRow row = dtSalaryStruc.Rows[0];
            if (dtSalaryStruc.Columns.Contains("month"))
                foreach (DataRow r in dtSalaryStruc.Rows)
                    if (string.Equals(Conversion.C.Str(r["month"]), month, StringComparison.OrdinalIgnoreCase)) row = r;
            return Conversion.C.Dbl(row[head]);
        }

        /// <summary>The exempt amount of an allowance head: the amount received for it in the year (its monthly row's total).</summary>
        private static void HeadAmount(DataRow drResult, DataRow drMonthlyData)
        {
            drResult["pay_amount"] = Conversion.C.Dbl(drMonthlyData["total"]);
        }

        public static void HouseRentAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m, DataSet dsForm16I, int empNo, DataTable dtHouseRent) { HeadAmount(dr, m); }
        public static void TransportAllowanceResidenceOffice(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m, DataSet dsForm16I) { HeadAmount(dr, m); }
        public static void CityCompensatoryAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void EnterTainmentAllowanceA(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void TiffinAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void FixedMedicalAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void ServantAllownace(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void AllowancetoHighCourtJudges(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void AllowanceFromUNO(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void CompensatoryAllowanceunderarticle222ofPrivateConstitu(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void TravelAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void TransferAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void ConveyanceAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void HelperfordutyAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void AcademicResearchProfessionalencouragement(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void UniformAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void BorderRemoteLocalityDifficultDisturbedArea(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void TribalAreasScheduledAreasAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void DutyTransportationAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void ChildrenEducationAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void ChildrenEducationAllowanceHostel(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void CompensatoryFieldAreaAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void CompensatoryModifiedFieldAreaAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void CounterInsurgencyAllowanceArmedForces(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void UndergroundAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void LunchDinnerRefreshmentAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void HighAltitudeuncongenialclimateAllowanceArmedForces(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void SpecialCompensatoryhighlyactivefieldareaAllowanceArme(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void IslandDutyAllowanceArmedForces(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void AnyOtherAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void AnyOtherExemptAllowance(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void AnyOtherExemptAllowanceNoLimit(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void AnyOtherSalary(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void SuperAnnuationFundPerks(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void AnyOtherPerks(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void MedicalReimbursement(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }
        public static void LTA(DataSet ds, DataRow dr, DataRow head, HybridDictionary hsh, DataRow m) { HeadAmount(dr, m); }

        /// <summary>
        /// A summary row of CalculateFYTDS: into the row's column, the sum of the employee's working
        /// rows of the head (the two amounts CalculateFYTDS adds for a head's gross).
        /// </summary>
        private static void SumHead(DataRow dr, DataTable dtEmployeeRows, string column, string code)
        {
            double sum = 0;
            foreach (DataRow row in dtEmployeeRows.Rows)
                if (code == null || Conversion.C.Str(row[Cst.MAX15]) == code)
                    sum += Conversion.C.Dbl(row[Cst.MAX13]) + Conversion.C.Dbl(row[Cst.MAX14]);
            dr[column] = sum;
        }

        // The exempt allowances (the head named by CalculateFYTDS's dispatch, or the given head).
        private static void CompensatoryFieldAreaAllowance(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, string code) { SumHead(dr, dt, Cst.MAX88, code); }
        private static void CompensatoryFieldAreaAllowance(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX88, Cst.MAX68); }
        private static void ConveyanceAllowance(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX88, Cst.MAX58); }
        private static void ChildrenEducationAllowance(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX88, Cst.MAX66); }
        private static void ChildrenEducationHostel(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX88, Cst.MAX67); }
        private static void AnyOtherIncomeLimit10(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX88, Cst.MAX78); }
        // The taxable ones, into the amount column.
        private static void EntertainmentAllowance(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX2, Cst.MAX49); }
        private static void ProfessionalTax(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX2, Cst.MAX43); }
        private static void ProfessionTax(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX2, Cst.MAX43); }
        private static void AnyOtherPerquisite(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { SumHead(dr, dt, Cst.MAX2, Cst.MAX83); }
        /// <summary>The gross salary: all the employee's heads, into the total column.</summary>
        private static void GrossSalary(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, DataTable dtReport) { SumHead(dr, dt, Cst.MAX122, null); }

        /// <summary>The standard deduction of the year (section 16(ia)): the net salary, at most 50000.</summary>
        private static void StandardDeduction(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double netSalary)
        {
            dr[Cst.MAX2] = Math.Min(50000, CommonFunctions.CheckNegative(netSalary));
        }

        #endregion

        #region Other incomes and Chapter VI-A (the rows of .3)

        /// <summary>
        /// The employee's qualifying amount under a section: the QualifyingAmount of the rows of
        /// SalarySectionWiseTemp whose SectionName (letters and digits, upper case) ends with it.
        /// </summary>
        private static double SectionAmount(DataSet ds, string section)
        {
            DataTable dt = ds.Tables["SalarySectionWiseTemp"];
            double sum = 0;
            if (dt == null) return 0;
            foreach (DataRow row in dt.Rows)
                if (SectionCode(row["SectionName"]).EndsWith(section)) sum += Conversion.C.Dbl(row["QualifyingAmount"]);
            return sum;
        }

        private static string SectionCode(object name)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in Conversion.C.Str(name).ToUpper()) if (char.IsLetterOrDigit(c)) sb.Append(c);
            return sb.ToString();
        }

        /// <summary>The salary from previous employers: PreviousTotal of the additional information.</summary>
        private static void IncomeFromPreviousEmployer(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtEmployeeRows)
        {
            DataTable dt = ds.Tables["AdditionalInformation"];
            dr["values"] = dt != null && dt.Rows.Count > 0 ? Conversion.C.Dbl(dt.Rows[0]["PreviousTotal"]) : 0;
        }

        /// <summary>Income from house property: the interest on the housing loan (section 24) as a loss.</summary>
        private static void IncomeFromHouseProperty(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtEmployeeRows) { dr["values"] = -SectionAmount(ds, "24"); }

        /// <summary>Income from other sources (section 56).</summary>
        private static void IncomeFromOtherSources(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtEmployeeRows) { dr["values"] = SectionAmount(ds, "56"); }

        /// <summary>
        /// Section 80C, and its items (SalaryDeductionTemp rows of the section) as detail lines of
        /// the employee transaction (IDSOURCE) at the end of the deduction table, where AddDeductionRows picks them up.
        /// </summary>
        private static void Deduction80C(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtEmployeeRows, DataTable dtDeduction, int employeeTransactionID)
        {
            DataTable dt = ds.Tables["SalaryDeductionTemp"];
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    if (SectionCode(row["SectionName"]).EndsWith("80C"))
                    {
                        DataRow line = dtDeduction.NewRow();
                        line["con2"] = row["Description"];
                        line["CTF_E_M"] = Conversion.C.Dbl(row["DeductionAmount"]);
                        line["IDSOURCE"] = employeeTransactionID;
                        dtDeduction.Rows.Add(line);
                    }
            dr["values"] = SectionAmount(ds, "80C");
        }

        private static void Deduction80CCC(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C) { dr["values"] = SectionAmount(ds, "80CCC"); }
        private static void Deduction80CCD(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double d80CCC) { dr["values"] = SectionAmount(ds, "80CCD1") + SectionAmount(ds, "80CCD"); }
        private static void Deduction80CCDEmployer(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double gti) { dr["values"] = SectionAmount(ds, "80CCD2"); }
        private static void Deduction80CCD1B(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double gti, double d80CCC) { dr["values"] = SectionAmount(ds, "80CCD1B"); }
        private static void Deduction80CCG(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double gti) { dr["values"] = SectionAmount(ds, "80CCG"); }
        private static void Deduction80GGC(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double gti) { dr["values"] = SectionAmount(ds, "80GGC"); }
        private static void Deduction80EE(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double gti) { dr["values"] = SectionAmount(ds, "80EE"); }
        private static void Deduction80EEA(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double gti) { dr["values"] = SectionAmount(ds, "80EEA"); }
        private static void Deduction80TTA(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double gti) { dr["values"] = SectionAmount(ds, "80TTA"); }
        private static void Deduction80TTB(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt, double d80C, double gti) { dr["values"] = SectionAmount(ds, "80TTB"); }
        private static void Deduction80CCF(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80CCF"); }
        private static void Deduction80D(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80D"); }
        private static void Deduction80DD(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80DD"); }
        private static void Deduction80DDB(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80DDB"); }
        private static void Deduction80E(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80E"); }
        private static void Deduction80G(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80G"); }
        private static void Deduction80GG(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80GG"); }
        private static void Deduction80L(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80L"); }
        private static void Deduction80U(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dt) { dr["values"] = SectionAmount(ds, "80U"); }

        #endregion

        #region CertificateProcess

        /// <summary>
        /// One schedule C row of a group: the employee, the serial and the caption under the keys
        /// the schedule's total row uses, and for each other numeric schedule column that the
        /// group's rows also have, the sum of their values.
        /// </summary>
        private static void AddRows(DataView dv, DataTable dtSched, string caption, int serial, string empId)
        {
            DataRow dr = dtSched.NewRow();
            dr[SK.BA(255499725)] = Conversion.C.Int(empId);
            dr[SK.BA(255514763)] = serial;
            dr[SK.BA(255500315)] = caption;
            foreach (DataColumn col in dtSched.Columns)
            {
                TypeCode type = Type.GetTypeCode(col.DataType);
                if (!dr.IsNull(col) || type < TypeCode.Int16 || type > TypeCode.Decimal || !dv.Table.Columns.Contains(col.ColumnName)) continue;
                double sum = 0;
                for (int i = 0; i < dv.Count; i++) sum += Conversion.C.Dbl(dv[i][col.ColumnName]);
                dr[col] = sum;
            }
            dtSched.Rows.Add(dr);
        }

        #endregion
    }
}
