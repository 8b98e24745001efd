/*
 * Computes income-tax figures for employees and reshapes TDS return data. The TDSFunctions members
 * fill deduction result rows and work out slab tax, surcharge and cess from salary tables, using
 * parameter serial numbers read from a HybridDictionary. checkpan validates a PAN string, and its
 * result drives the flat-rate choice, the editable flags and the IsERICardAdded flag.
 * TDSInvestmentStore keeps one DataTable in the web session. TDSReturn works on a DataSet whose
 * tables it looks up by name: ManipulateSalaryDetails flattens per-employee parameter rows into
 * Amount_*_Monthly and Amount_*_Val columns, ManipulateFinalData numbers employees and their
 * challan rows, and ManipulateTanRegistration turns one row into description/value lines.
 */
namespace TDS1617.Model.DAO {
    using EasyPay;
    using TDS1617.Mst;
    using System;
    using TDS1617;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Web;
    using System.Web.Configuration;
    using Ionic.Zip;

    public partial class TDSFunctions {
        /// <summary>
        /// Employer contribution is the Tables[1] amount for the Deduction80CCDempContri parameter
        /// plus the Amount of the first monthly row for EmployerPraramaterSrNo. It is then limited
        /// by GetMinimum against the earnings sum, and that one figure goes into MaximumAllowed,
        /// AmountAllowed and ActualDeduct. Example: a lookup of 50000 plus a monthly 10000 gives
        /// 60000, and earnings of 40000 make all three fields 40000.
        /// </summary>
        public static void Deduction80CCDEmployer(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double GTI) {
            double employerContri;
            DataView defaultView = dtMonthlyData.DefaultView;
            defaultView.RowFilter = "ParameterSrNo= " + Conversion.C.Int(hsh["EmployerPraramaterSrNo"]);
            DataRow row = GetFirstRow(defaultView);
            // The filter is set on the table's shared DefaultView, so it is cleared at once to
            // leave that view unfiltered for any later code that reads it.
            defaultView.RowFilter = string.Empty;
            double contribution = Conversion.C.Dbl(Lookup(dsSalaryData.Tables[1], "ParameterSrNo", Conversion.C.Str(hsh["Deduction80CCDempContri"])));
            contribution += (row == null) ? 0.0 : Conversion.C.Dbl(row["Amount"]);
            // Earnings are summed over rows whose EarningOrDeductionType is 'E' or 'D' but whose
            // ParameterType is not 'D', then passed through CheckNegative before the comparison.
            double earnings = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtMonthlyData.Compute("SUM(Amount)", "ParameterType <> 'D' and EarningOrDeductionType in('E','D')")));
            employerContri = CommonFunctions.GetMinimum(new double[] { contribution, earnings });
            drResult["MaximumAllowed"] = employerContri;
            drResult["AmountAllowed"] = employerContri;
            // No minimum deduction or summary link applies to this row, so both are written as
            // zero.
            drResult["AmountLeastToDeduct"] = 0;
            drResult["SummaryID"] = 0;
            drResult["ActualDeduct"] = employerContri;
            drResult["SummaryID"] = 0;
        }

        /// <summary>
        /// The deduction is taken straight from the Tables[1] amount for Deduction80GGCSrNo, with
        /// no cap and no monthly part. It fills the same result columns as the employer
        /// contribution row.
        /// </summary>
        public static void Deduction80GGC(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double GTI) {
            double employerContri;
            employerContri = Conversion.C.Dbl(Lookup(dsSalaryData.Tables[1], "ParameterSrNo", Conversion.C.Str(hsh["Deduction80GGCSrNo"])));
            drResult["MaximumAllowed"] = employerContri;
            drResult["AmountAllowed"] = employerContri;
            drResult["AmountLeastToDeduct"] = 0;
            drResult["SummaryID"] = 0;
            drResult["ActualDeduct"] = employerContri;
            drResult["SummaryID"] = 0;
        }

        /// <summary>
        /// Slab tax on grossGTI, after an exemption limit chosen by age from the first employee
        /// row's DaB. Super senior is checked inside the senior branch, so it can only raise the
        /// limit from 300000 to 500000. Example for a non-senior with 800000: limit 250000,
        /// ten-percent part (500000-250000)*10/100 = 25000, twenty-percent part
        /// (800000-500000)*20/100 = 60000, slab tax 85000.
        /// </summary>
        private static double CalculateIncomeTax(DataTable dsEmpDetails, double grossGTI, DataSet ds) {
            bool seniorCitizen = ChkSeniorCitizen(Conversion.C.Date(dsEmpDetails.Rows[0]["DaB"]));
            bool superSeniorCitizen = ChkSuperSeniorCitizen(Conversion.C.Date(dsEmpDetails.Rows[0]["DaB"]));
            // The flat-rate flag is reset first so a true value left by an earlier call is not
            // reported for this one; only the flat-rate return below sets it back to true.
            SetFlatRateApplied(false);
            bool isfemale = IsFemale(dsEmpDetails);
            double exemptionLimit = 0.0;
            if (seniorCitizen) {
                exemptionLimit = 300000.0;
                if (superSeniorCitizen) {
                    exemptionLimit = 500000.0;
                }
            }
            else {
                if (isfemale) {
                    exemptionLimit = 250000.0;
                }
                else {
                    exemptionLimit = 250000.0;
                }
            }
            // Incomes up to 500000 get 20000 more exemption, but not when the limit is already
            // 500000. Example: a non-senior with 450000 has a limit of 270000 and pays
            // (450000-270000)*10/100 = 18000.
            if ((grossGTI <= 500000.0) && (exemptionLimit < 500000.0)) {
                exemptionLimit += 20000.0;
            }
            double tenPercentSlab = 0.0;
            double twentyPercentSlab = 0.0;
            double thirtyPercentSlab = 0.0;
            double slabTax = 0.0;
            if (grossGTI > 1000000.0) {
                tenPercentSlab = CommonFunctions.CheckNegative(((500000.0 - exemptionLimit) * 10.0) / 100.0);
                // Above 1000000 the band from 500000 to 1000000 is charged in full at 20%, which
                // is the fixed 100000.
                twentyPercentSlab = 100000.0;
                thirtyPercentSlab = CommonFunctions.CheckNegative(((grossGTI - 1000000.0) * 30.0) / 100.0);
            }
            else if (grossGTI > 500000.0) {
                tenPercentSlab = CommonFunctions.CheckNegative(((500000.0 - exemptionLimit) * 10.0) / 100.0);
                twentyPercentSlab = CommonFunctions.CheckNegative(((grossGTI - 500000.0) * 20.0) / 100.0);
            }
            else {
                tenPercentSlab = CommonFunctions.CheckNegative(((grossGTI - exemptionLimit) * 10.0) / 100.0);
            }
            slabTax = (tenPercentSlab + twentyPercentSlab) + thirtyPercentSlab;
            // When the switch read from Tables[4] is on and the PAN fails checkpan, a flat 20% of
            // grossGTI is compared with the slab tax plus 3% cess. The flat amount is returned
            // only if it is larger and the slab tax is positive. Example: with 300000 and a limit
            // of 270000, slab tax is 3000 and 3090 with cess, the flat amount is 60000, so 60000
            // is returned and the flag is set.
            bool flatRateSwitch = Conversion.C.Bool(LookupVariable(ds.Tables[4], "SrNoUNVariablesStore"));
            if (flatRateSwitch && (!checkpan(dsEmpDetails.Rows[0]["PanNo"].ToString()))) {
                double slabTaxWithCess = slabTax + Math.Round(((slabTax * 3.0) / 100.0) + 0.0, 0, MidpointRounding.AwayFromZero);
                double flatTax = grossGTI * 20.0 / 100.0;
                if ((flatTax > slabTaxWithCess) && (slabTax > 0.0)) {
                    SetFlatRateApplied(true);
                    return flatTax;
                }
            }
            return slabTax;
        }

        /// <summary>
        /// For income above 10000000 this returns the 12% surcharge after marginal relief, which
        /// keeps tax plus surcharge from going past a fixed base plus the income over the
        /// threshold. It is zero at or below the threshold and never negative.
        /// </summary>
        private static double CalculateSurcharge(DataTable dsEmpDetails, double grossGTI, double finalLiability) {
            double surcharge = 0.0;
            if (grossGTI <= 10000000.0) {
                return 0.0;
            }
            // The 2800000 base goes with ChkSuperSeniorCitizen and the 2820000 base with
            // ChkSeniorCitizen.
            bool superSeniorCitizen = ChkSuperSeniorCitizen(Conversion.C.Date(dsEmpDetails.Rows[0]["DaB"]));
            bool seniorCitizen = ChkSeniorCitizen(Conversion.C.Date(dsEmpDetails.Rows[0]["DaB"]));
            bool isfemale = IsFemale(dsEmpDetails);
            double reliefBase = 0.0;
            double liabilityWithSurcharge = 0.0;
            // Math.Round without a mode rounds midpoints to even, unlike the away-from-zero
            // rounding used for cess.
            surcharge = Math.Round(((finalLiability * 12.0) / 100.0) + 0.0);
            liabilityWithSurcharge = finalLiability + surcharge;
            // Super senior is tested before senior, so a person who passes both checks gets the
            // 2800000 base.
            if (superSeniorCitizen) {
                reliefBase = 2800000.0;
            }
            else {
                if (seniorCitizen) {
                    reliefBase = 2820000.0;
                }
                else {
                    if (isfemale) {
                        reliefBase = 2825000.0;
                    }
                    else {
                        reliefBase = 2825000.0;
                    }
                }
            }
            // Example: income 10100000, liability 2900000, non-senior. Surcharged tax is 3248000
            // and the cap is 2825000+100000 = 2925000, so surcharge = 2925000-2900000 = 25000.
            double reliefCap = reliefBase + (grossGTI - 10000000.0);
            return CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(new double[] { liabilityWithSurcharge, reliefCap }) - finalLiability);
        }

        /// <summary>
        /// Cess is 3% of tax plus surcharge, rounded half away from zero, and it is zero whenever
        /// ChkNotEligibleEducessCalc reports true. Example: tax 85000 with no surcharge gives 2550,
        /// and tax 150 gives 4.5, which rounds to 5.
        /// </summary>
        private static double CalculateEducationCess(DataTable dsEmpDetails, double grossGTI, double lTax, double Surcharge) {
            if (ChkNotEligibleEducessCalc()) {
                return 0.0;
            }
            return Math.Round((((lTax + Surcharge) * 3.0) / 100.0) + 0.0, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns the raw Tables[1] amount for the Deduction80CCDempContri parameter, without the
        /// monthly employer amount or the earnings limit that Deduction80CCDEmployer adds.
        /// </summary>
        private static double LookupDeductionAmount(DataSet dsSalaryData, HybridDictionary hsh, DataTable dtMonthlyData) {
            return Lookup(dsSalaryData.Tables[1], "ParameterSrNo", Conversion.C.Str(hsh["Deduction80CCDempContri"]));
        }

        /// <summary>
        /// Gives the same lookup only when IsDeductionApplicable converts to true, and gives zero
        /// otherwise.
        /// </summary>
        private static double LookupOptionalDeductionAmount(DataSet dsSalaryData, HybridDictionary hsh, DataTable dtMonthlyData) {
            if (Conversion.C.Bool(hsh["IsDeductionApplicable"])) {
                return Lookup(dsSalaryData.Tables[1], "ParameterSrNo", Conversion.C.Str(hsh["Deduction80CCDempContri"]));
            }
            return 0.0;
        }

        /// <summary>
        /// Uses the same filter, first-row and reset sequence as Deduction80CCDEmployer and returns
        /// that row's Amount, or zero when no monthly row matches.
        /// </summary>
        private static double GetEmployerMonthlyAmount(DataSet dsSalaryData, HybridDictionary hsh, DataTable dtMonthlyData) {
            DataView defaultView = dtMonthlyData.DefaultView;
            defaultView.RowFilter = "ParameterSrNo= " + Conversion.C.Int(hsh["EmployerPraramaterSrNo"]);
            DataRow row = GetFirstRow(defaultView);
            defaultView.RowFilter = string.Empty;
            if (row != null) {
                return Conversion.C.Dbl(row["Amount"]);
            }
            return 0.0;
        }

        /// <summary>
        /// The input is upper-cased and must be exactly 10 characters, with no leading or trailing
        /// whitespace counted. Positions 0-2, 4 and 9 must have codes strictly between '@' and ']',
        /// which covers A-Z. Positions 5-8 must be digits, and position 3 must be one of P, F, C,
        /// H, A, T, B, L, J or G. A null argument throws on ToUpper.
        /// </summary>
        public static bool checkpan(string passpan) {
            passpan = passpan.ToUpper();
            if ((passpan.Trim().Length != 10) || (passpan.Length != 10)) {
                return false;
            }
            // Loop counters are one-based, so i from 1 to 3 checks characters 0 to 2 and j from 6
            // to 9 checks characters 5 to 8.
            for (int i = 1; i < 4; i++) {
                if ((passpan.Substring(i - 1, 1).ToString()[0] <= '@') || (passpan.Substring(i - 1, 1).ToString()[0] >= ']')) {
                    return false;
                }
            }
            for (int j = 6; j < 10; j++) {
                if ((passpan.Substring(j - 1, 1).ToString()[0] <= '/') || (passpan.Substring(j - 1, 1).ToString()[0] >= ':')) {
                    return false;
                }
            }
            if ((passpan.Substring(3, 1) != "P") && (passpan.Substring(3, 1) != "F") && (passpan.Substring(3, 1) != "C") && (passpan.Substring(3, 1) != "H") && (passpan.Substring(3, 1) != "A") && (passpan.Substring(3, 1) != "T") && (passpan.Substring(3, 1) != "B") && (passpan.Substring(3, 1) != "L") && (passpan.Substring(3, 1) != "J") && (passpan.Substring(3, 1) != "G")) {
                return false;
            }
            if ((passpan.Substring(4, 1).ToString()[0] <= '@') || (passpan.Substring(4, 1).ToString()[0] >= ']')) {
                return false;
            }
            if ((passpan.Substring(9, 1).ToString()[0] <= '@') || (passpan.Substring(9, 1).ToString()[0] >= ']')) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Column-name constants for challan rows of a return, so callers can index DataRows
        /// without repeating literal strings.
        /// </summary>
        public struct ChallanDetails {
            public const string ChallanRowID = "ChallanRowID";

            public const string SectionCode = "SectionCode";

            public const string ChallanTDS = "ChallanTDS";

            public const string ChallanSurcharge = "ChallanSurcharge";

            public const string ChallanEducationCess = "ChallanEducationCess";

            public const string ChallanInterest = "ChallanInterest";

            public const string ChallanOthers = "ChallanOthers";

            public const string ChallanTotalTaxDeposited = "ChallanTotalTaxDeposited";

            public const string ChequeOrDD = "ChequeOrDD";

            public const string BSRCode = "BSRCode";

            public const string DateTaxDeposited = "DateTaxDeposited";

            public const string ChallanSerialNo = "ChallanSerialNo";

            public const string TDSDepositedByBookEntry = "TDSDepositedByBookEntry";
        }

        /// <summary>
        /// Column-name constants for deductee rows; ChallanRowID and SectionCode match the names in
        /// ChallanDetails.
        /// </summary>
        public struct Deductee {
            public const string ChallanRowID = "ChallanRowID";

            public const string SectionCode = "SectionCode";

            public const string DeducteeCode = "DeducteeCode";

            public const string PAN = "PAN";

            public const string NameOfEmployee = "NameOfEmployee";

            public const string DateOfPayment = "DateOfPayment";

            public const string AmountPaid = "AmountPaid";

            public const string PaidByBookEntry = "PaidByBookEntry";

            public const string GrossingUpIndicator = "GrossingUpIndicator";

            public const string TDS = "TDS";

            public const string Surcharge = "Surcharge";

            public const string EducationCess = "EducationCess";

            public const string TotalTaxDeducted = "TotalTaxDeducted";

            public const string DateOfDeduction = "DateOfDeduction";

            public const string RateTaxDeucted = "RateTaxDeucted";

            public const string Reason = "Reason";

            public const string TotalTaxDeposited = "TotalTaxDeposited";

            public const string DateOfFurnishing = "DateOfFurnishing";

            public const string PurchaseValue = "PurchaseValue";

            public const string CertificateNumber = "CertificateNumber";

            public const string AddressOfParty = "AddressOfParty";

            public const string EmployeeSrNo = "EmployeeSrNo";
        }
    }

    public class TDSInvestmentStore {
        public TDSInvestmentStore() {
        }

        /// <summary>
        /// Returns the table cached in session under FinalInvestmentStore when it is present. After
        /// the first load, later calls get that cached table whatever hash they pass, until the
        /// session entry is cleared. A web request context is required.
        /// </summary>
        public static DataTable GetDataStore(HybridDictionary hash) {
            if (HttpContext.Current.Session["FinalInvestmentStore"] != null) {
                return (DataTable) HttpContext.Current.Session["FinalInvestmentStore"];
            }
            return LoadDataStore(hash);
        }

        private static DataTable LoadDataStore(HybridDictionary argHash) {
            string str;
            // The DAO is created by name through ObjectFactory, and the table it selects is stored
            // in session before being returned, even if the out message is set.
            EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject("TDS1617.Model.DAO.TdsFunctionDao");
            DataTable table = dao.SelectData(argHash, out str);
            HttpContext.Current.Session["FinalInvestmentStore"] = table;
            return table;
        }
    }

    public class TDSReturn {
        public TDSReturn() {
        }

        /// <summary>
        /// TDS TDS Return, Manipulate final Return
        /// </summary>
        /// <param name="ds">Original DataSet</param>
        /// <param name="dtSalaryDetails">Employer Salary Details</param>
        /// <returns></returns>
        public static bool ManipulateFinalData(ref DataSet ds, DataTable dtSalaryDetails) {
            //Generate SrNo for TDS/Return Countinously based upon EmployeeNo
            DataTable tempTable = new DataTable();
            // Maps each generated SrNoTDS to its EmployeeSrNo. Later code reads only this table's
            // row count.
            tempTable.Columns.Add("SrNoTDS", typeof(Int32));
            tempTable.Columns.Add("EmployeeSrNo", typeof(Int32));

            //Fetch Employee DataTable
            DataTable dtEmp = ds.Tables["TDS_Employee"];
            // With no employee rows the DataSet is left untouched and false is returned.
            if (dtEmp.Rows.Count > 0) {
                for (int empRow = 0; empRow < dtEmp.Rows.Count; empRow++) {
                    int empNo = Conversion.C.Int(dtEmp.Rows[empRow]["EmployeeSrNo"]);
                    // Numbering follows the current row order of TDS_Employee and starts at 1.
                    // Example: employees 57, 12 and 90 in that order get SrNoTDS 1, 2 and 3.
                    int generatedTDSEmpSrNo = empRow + 1;

                    DataRow newDataRow = tempTable.NewRow();
                    newDataRow["SrNoTDS"] = generatedTDSEmpSrNo;
                    newDataRow["EmployeeSrNo"] = empNo;
                    tempTable.Rows.Add(newDataRow);

                    //Update Employee Table
                    ds.Tables["TDS_Employee"].Select("EmployeeSrNo=" + empNo)[0]["SrNoTDS"] = generatedTDSEmpSrNo;

                    //Update ChallanDetails TDS Table
                    if (ds.Tables["TDS_ChallanDetails"].Select("EmployeeSrNo=" + empNo).Length > 0) {
                        // Every challan row with this employee's EmployeeSrNo gets the same
                        // SrNoTDS as the employee row. The Select filter is built by string
                        // concatenation, so EmployeeSrNo must be numeric.
                        for (int chalRow = 0; chalRow != ds.Tables["TDS_ChallanDetails"].Select("EmployeeSrNo=" + empNo).Length; chalRow++) {
                            ds.Tables["TDS_ChallanDetails"].Select("EmployeeSrNo=" + empNo)[chalRow]["SrNoTDS"] = generatedTDSEmpSrNo;
                        }
                    }
                }

                //===================================SORTING===================================

                //Sort ChallanDetails TDS Table by EmployeeSrNo
                ds.Tables["TDS_ChallanDetails"].DefaultView.Sort = "EmployeeSrno asc";
                // ToTable makes a sorted copy, so the flags and filtering below work on that copy
                // and not on the table held in the DataSet.
                DataTable dtChalTemp = ds.Tables["TDS_ChallanDetails"].DefaultView.ToTable();

                //Employee Information sorted for searching
                DataTable dtEmpInformation = ds.Tables["TDS_EmployeeInformation"];
                DataView dvEmpInformation = dtEmpInformation.DefaultView;
                // The sort key must be EmployeeSrNo so that FindRows below can search by employee.
                dvEmpInformation.Sort = "EmployeeSrNo";

                //Create RowState Column
                dtChalTemp.Columns.Add("IsRowEditable", typeof(Boolean));
                dtChalTemp.Columns.Add("IsERICardAdded", typeof(Boolean));
                //Reset TDS Countinous Serail Numbering
                int maxSrNoTDS = 0;
                if (dtChalTemp != null && tempTable.Rows.Count > 0) {
                    // The aggregate filter returns every row holding the largest SrNoTDS, and the
                    // last one is read. With three numbered employees this gives 3; it stays 0
                    // when no employees were numbered.
                    DataRow[] dr = dtChalTemp.Select("SrNoTDS = Max(SrNoTDS)");
                    if (dr != null && dr.Length > 0) {
                        maxSrNoTDS = Conversion.C.Int(dr[dr.Length - 1]["SrNoTDS"]);
                    }
                }

                for (int cnt = 0; cnt < dtChalTemp.Rows.Count; cnt++) {
                    dtChalTemp.Rows[cnt]["IsRowEditable"] = false;
                    // Rows with ChallanSerialNo 999999 and SummaryID 0 are moved to the highest
                    // SrNoTDS, and IsERICardAdded is true for them only when their PAN fails
                    // checkpan. Every other row gets false.
                    if (Conversion.C.Int(dtChalTemp.Rows[cnt]["ChallanSerialNo"]) == 999999 && Conversion.C.Int(dtChalTemp.Rows[cnt]["SummaryID"]) == 0) {
                        if (maxSrNoTDS > 0) {
                            dtChalTemp.Rows[cnt]["SrNoTDS"] = maxSrNoTDS;
                        }
                        dtChalTemp.Rows[cnt]["IsERICardAdded"] = !TDSFunctions.checkpan(Conversion.C.Str(dtChalTemp.Rows[cnt]["PAN"]));
                    }
                    else {
                        dtChalTemp.Rows[cnt]["IsERICardAdded"] = false;
                    }
                    // Only rows whose PAN fails checkpan can be editable, and they copy
                    // IsRowEditable from the first EmployeeInformation row for the same employee.
                    // Valid PANs and unmatched employees keep false.
                    if (!TDSFunctions.checkpan(Conversion.C.Str(dtChalTemp.Rows[cnt]["PAN"]))) {
                        DataRowView[] rows = dvEmpInformation.FindRows(Conversion.C.Str(dtChalTemp.Rows[cnt]["EmployeeSrNo"]));
                        if (rows.Length > 0) {
                            dtChalTemp.Rows[cnt]["IsRowEditable"] = Conversion.C.Bool(rows[0]["IsRowEditable"]);
                        }
                    }
                }

                //Filter out Section Code 25
                dtChalTemp.DefaultView.RowFilter = "SectionCode <> 25";
                dtChalTemp = dtChalTemp.DefaultView.ToTable();
                dtChalTemp.TableName = "ChallanDetailsTDS";

                //Rename Table Name from TDS_ChallanDetails to ChallanDetailsTDS 
                ds.Tables.Add(dtChalTemp);

                //Remove Challan Table
                ds.Tables.Remove("TDS_ChallanDetails");

                //Add Salary Details
                if (dtSalaryDetails.Columns.Count > 0) {
                    // The salary table is added only when it has columns. DataTables.Add throws if
                    // this table already belongs to another DataSet.
                    ds.Tables.Add(dtSalaryDetails);
                }

                //Add Finanacial Year
                ds.DataSetName = "TDSReturn" + AppManager.AssessmentYear;
                // Every row is marked unchanged, so the returned set carries no pending added or
                // modified states.
                ds.AcceptChanges();

                return true;
            }
            return false;
        }

        /// <summary>
        /// TDSData_ ManipulationParent Child Employee Details and monthly Details
        /// </summary>
        /// <param name="ds">Copmpant Dataset</param>
        /// <param name="dt">Merge all final datatables</param>
        /// <param name="Hash">Company Parameters like Surcharge and TaxRelief</param>
        /// <param name="dtTdsInformation">Pan And Address Information</param>
        /// <returns></returns>
        public static bool ManipulateSalaryDetails(DataSet ds, ref DataTable dt, HybridDictionary Hash, DataTable dtTdsInformation) {

            // Links TDS_Employee to TDSData_Manipulategrid on EmployeeSrNo. Adding the relation
            // with default constraints requires every grid row to have a parent employee. A second
            // call on the same DataSet throws, because the relation name and the columns added
            // below already exist.
            DataRelation dataRelation = new DataRelation("TDS_Employee_Manipulategrid", ds.Tables["TDS_Employee"].Columns["EmployeeSrNo"], ds.Tables["TDSData_Manipulategrid"].Columns["EmployeeSrNo"]);
            ds.Relations.Add(dataRelation);

            //ITPan
            DataColumn itPanColumn = ds.Tables["TDSData_Manipulategrid"].ParentRelations["TDS_Employee_Manipulategrid"].ParentTable.Columns["ITPanNo"];
            // Each added column is an expression on Parent, so every grid row shows its employee's
            // value under the parent's column name and type.
            ds.Tables["TDSData_Manipulategrid"].Columns.Add(itPanColumn.ColumnName, itPanColumn.DataType, "Parent.ITPanNo");

            //Sex
            DataColumn genderColumn = ds.Tables["TDSData_Manipulategrid"].ParentRelations["TDS_Employee_Manipulategrid"].ParentTable.Columns["GenderFemaleOrMale"];
            ds.Tables["TDSData_Manipulategrid"].Columns.Add(genderColumn.ColumnName, genderColumn.DataType, "Parent.GenderFemaleOrMale");

            //SeniorCitizen
            DataColumn seniorCitizenColumn = ds.Tables["TDSData_Manipulategrid"].ParentRelations["TDS_Employee_Manipulategrid"].ParentTable.Columns["SwitchSeniorCitizen"];
            ds.Tables["TDSData_Manipulategrid"].Columns.Add(seniorCitizenColumn.ColumnName, seniorCitizenColumn.DataType, "Parent.SwitchSeniorCitizen");

            //PanNo
            DataColumn panColumn = ds.Tables["TDSData_Manipulategrid"].ParentRelations["TDS_Employee_Manipulategrid"].ParentTable.Columns["PanNo"];
            ds.Tables["TDSData_Manipulategrid"].Columns.Add(panColumn.ColumnName, panColumn.DataType, "Parent.PanNo");

            //DaB
            DataColumn dobColumn = ds.Tables["TDSData_Manipulategrid"].ParentRelations["TDS_Employee_Manipulategrid"].ParentTable.Columns["DaB"];
            ds.Tables["TDSData_Manipulategrid"].Columns.Add(dobColumn.ColumnName, dobColumn.DataType, "Parent.DaB");

            //EmployeeREFID
            DataColumn employeeRefIdColumn = ds.Tables["TDSData_Manipulategrid"].ParentRelations["TDS_Employee_Manipulategrid"].ParentTable.Columns["EmployeeREFID"];
            ds.Tables["TDSData_Manipulategrid"].Columns.Add(employeeRefIdColumn.ColumnName, employeeRefIdColumn.DataType, "Parent.EmployeeREFID");

            // ToTable gives dt as a separate copy, so the columns added and removed below do not
            // alter the grid table in the DataSet.
            dt = ds.Tables["TDSData_Manipulategrid"].DefaultView.ToTable();

            DataTable dtParameterDetails = ds.Tables["TDS_ParameterDetails"];
            DataTable dtEmployeePeriod = ds.Tables["TDS_EmployePeriod"];

            //Columns For Expansion
            dt.Columns.Add("ExpansionString", typeof(String));
            dt.Columns.Add("IsRowEditable", typeof(Boolean));
            dt.Columns.Add("ApplyCessAnyway", typeof(Boolean));

            // With no grid rows or no parameter rows the per-employee work is skipped, but the
            // three helper columns are still removed at the end.
            if (dt.Rows.Count > 0 && dtParameterDetails.Rows.Count > 0) {
                bool applyCESSAnyWay = Conversion.C.Bool(Hash["SwitchCESSAnyway"]);
                bool applyUnemployed = Conversion.C.Bool(Hash["SwitchCESSUnemployed"]);
                bool applyExpats = Conversion.C.Bool(Hash["SwitchCESSExpats"]);
                bool varSeniorOrNot = Conversion.C.Bool(Hash["SeniorCitizenOrNot"]);
                bool varMaleOrFemale = Conversion.C.Bool(Hash["MaleOrFemale"]);

                for (int c = 0; c < dtParameterDetails.Rows.Count; c++) {
                    // Parameter names are normalised in place in the DataSet table by removing "/"
                    // and turning "." into "_". Example: "Sec.10/BA" becomes "Sec_10BA".
                    string fieldName = Conversion.C.Str(dtParameterDetails.Rows[c]["Parameter"]).Replace("/", string.Empty).Replace(".", "_");
                    dtParameterDetails.Rows[c]["Parameter"] = fieldName;
                }

                //For Searching...
                DataView dtParameterDefaultView = dtParameterDetails.DefaultView;
                // Both views are sorted by EmployeeSrNo because FindRows searches on the view's
                // sort key.
                dtParameterDefaultView.Sort = "EmployeeSrNo";

                DataView dtEmpDefaultView = dtTdsInformation.DefaultView;
                dtEmpDefaultView.Sort = "EmployeeSrNo";

                for (int iCount = 0; iCount != dt.Rows.Count; iCount++) {
                    int varEmpIndex = Conversion.C.Int(dt.Rows[iCount]["EmployeeSrNo"]);
                    bool isValidPan = TDSFunctions.checkpan(dt.Rows[iCount]["PanNo"].ToString());

                    DataRowView[] drFilteredEmployeeDetails = dtParameterDefaultView.FindRows(varEmpIndex);

                    //Genearte Columns for Salary Parameters for the Individual Employees
                    DataTable dtFilteredEmployeeDetails = new DataTable();
                    // Clone copies only the schema and ImportRow copies the matching rows, so the
                    // Total row added later does not reach the shared parameter table.
                    dtFilteredEmployeeDetails = dtParameterDetails.Clone();
                    foreach (DataRowView dataRowView in drFilteredEmployeeDetails) {
                        dtFilteredEmployeeDetails.ImportRow(dataRowView.Row);
                    }

                    //Bind a Appendix at the bottom.
                    DataRowView[] drFilteredAddDetails = dtEmpDefaultView.FindRows(varEmpIndex);
                    dt.Rows[iCount]["IsRowEditable"] = false;

                    // An employee row is editable only when its PAN fails checkpan and an
                    // information row exists for it; otherwise it stays false.
                    if (drFilteredAddDetails.Length > 0 && isValidPan == false) {
                        dt.Rows[iCount]["IsRowEditable"] = Conversion.C.Bool(drFilteredAddDetails[0]["IsRowEditable"]);
                    }

                    //Main Grand Set for Tax Calculation
                    DataTable dt4 = dtFilteredEmployeeDetails;
                    if (dtFilteredEmployeeDetails.Rows.Count > 0) {

                        //########################################################GENERATE COLUMN BASED ON ROWS###################################################################
                        {
                            // Creates a Monthly and Val column pair the first time any employee
                            // has a parameter. Example: "Amount_10BA" gives Amount_10BA_Monthly
                            // and Amount_10BA_Val. Rows of employees who lack that parameter keep
                            // DBNull in those cells.
                            for (int dCount = 0; dCount < dt4.Rows.Count; dCount++) {
                                string fieldName = Conversion.C.Str(dt4.Rows[dCount]["Parameter"]).Replace("Amount_", string.Empty).Replace("/", string.Empty).Replace(".", "_");
                                if (!dt.Columns.Contains("Amount_" + fieldName + "_Monthly")) {
                                    dt.Columns.Add("Amount_" + fieldName + "_Monthly", typeof(Double));
                                    dt.Columns.Add("Amount_" + fieldName + "_Val", typeof(Double));
                                }
                            }
                            if (!dt.Columns.Contains("Amount_Total_Monthly")) {
                                dt.Columns.Add("Amount_Total_Monthly", typeof(Double));
                                dt.Columns.Add("Amount_Total_Val", typeof(Double));
                            }
                        }
                        //######################################################## GENERATE COLUMN BASED ON ROWS ###################################################################
                        //######################################################## SEARCH VALUES IN DATATABLE FOR MONTHLY DATA #####################################################################
                        double TotalTaxableIncome = Conversion.C.Dbl(dtEmployeePeriod.Compute("SUM(TaxPayable)", "EmployeeSrNo = " + varEmpIndex));
                        double Surcharge = Conversion.C.Dbl(dtEmployeePeriod.Compute("SUM(Surcharge)", "EmployeeSrNo = " + varEmpIndex));
                        DataRow drTotal = dt4.NewRow();
                        drTotal["Parameter"] = "Total";
                        drTotal["AmountMonthly"] = TotalTaxableIncome;
                        drTotal["AmountVal"] = Surcharge;
                        dt4.Rows.Add(drTotal);

                        //######################################################## REASSIGN VALUES IN PARENT TABLE ##################################################################
                        for (int rab = 0; rab < dt4.Rows.Count; rab++) {
                            string fieldName = Conversion.C.Str(dt4.Rows[rab]["Parameter"]).Replace("Amount_", string.Empty).Replace("/", string.Empty).Replace(".", "_");
                            assignValue(fieldName, iCount, dt4, ref dt);
                        }

                        //########################################################## CHECK 0 TO NOT.. ####################################################################################
                        if (Conversion.C.Str(dt.Rows[iCount]["SwitchGender"]) == "Male") {
                            dt.Rows[iCount]["ExpansionString"] = "Male";
                        }
                        else if (Conversion.C.Str(dt.Rows[iCount]["SwitchGender"]) == "Female") {
                            dt.Rows[iCount]["ExpansionString"] = "Female";
                        }

                        //########################################################## Switch to SeniorCitizen ###
                        if (Conversion.C.Str(dt.Rows[iCount]["Dob"]) != string.Empty) {
                            DateTime dob = Conversion.C.Date(dt.Rows[iCount]["Dob"]);
                            if (TDSFunctions.ChkSuperSeniorCitizen(dob)) {
                                dt.Rows[iCount]["ExpansionString"] = "Super Senior Citizen";
                            }
                            else if (TDSFunctions.ChkSeniorCitizen(dob)) {
                                dt.Rows[iCount]["ExpansionString"] = "Senior Citizen";
                            }
                        }
                    }

                    // Switch for unemployed and expatriates
                    bool switchCESSApplicable = false;
                    bool switchCESSunemployed = false;
                    bool switchCESSExpatriates = false;
                    bool spSurchargeMinus = false;

                    // Each company switch is checked against this employee's amount. Example: with
                    // SwitchCESSUnemployed on, an Amount_Amount24 of 250000 is over 200000 and
                    // sets the unemployed flag.
                    if (applyCESSAnyWay) {
                        double variableCESSAnyway = Conversion.C.Dbl(dt.Rows[iCount]["Amount_10BA"]);
                        if (variableCESSAnyway > 0) {
                            switchCESSApplicable = true;
                        }
                    }

                    if (applyUnemployed) {
                        double varinableCESSUnemployed = Conversion.C.Dbl(dt.Rows[iCount]["Amount_Amount24"]);
                        if (varinableCESSUnemployed > 200000) {
                            switchCESSunemployed = true;
                        }
                    }

                    if (applyExpats) {
                        double variableCESSExpat = Conversion.C.Dbl(dt.Rows[iCount]["Amount_DeductionNR"]);
                        if (variableCESSExpat > 0) {
                            switchCESSExpatriates = true;
                        }
                    }

                    if (varMaleOrFemale) {
                        double spSurcMinus = Conversion.C.Dbl(dt.Rows[iCount]["Amount_SurchargeReliefArt89_PS"]);
                        if (spSurcMinus <= 0) {
                            spSurchargeMinus = true;
                        }
                    }

                    dt.Rows[iCount]["ApplyCessAnyway"] = false;
                    // ApplyCessAnyway is true when none of the three cess flags is set and
                    // SeniorCitizenOrNot is off. Otherwise it can still be true when MaleOrFemale
                    // is on, the relief amount is zero or less, the PAN fails checkpan and the
                    // 10BA flag is not set.
                    if (switchCESSApplicable == false && switchCESSunemployed == false && switchCESSExpatriates == false && varSeniorOrNot == false) {
                        dt.Rows[iCount]["ApplyCessAnyway"] = true;
                    }
                    else if (spSurchargeMinus == true && isValidPan == false) {
                        if (varMaleOrFemale && switchCESSApplicable == false) {
                            dt.Rows[iCount]["ApplyCessAnyway"] = true;
                        }
                    }
                }

                // Remove Not Selected Employees
                for (int iCount = dt.Rows.Count - 1; iCount >= 0; iCount--) {
                    if (Conversion.C.Bool(dt.Rows[iCount]["IsNotSelected"])) {
                        dt.Rows.RemoveAt(iCount);
                    }
                }
            }

            // These helper columns must exist in dt, because Columns.Remove throws for a name it
            // cannot find.
            dt.Columns.Remove("DaB");
            dt.Columns.Remove("SwitchGender");
            dt.Columns.Remove("IsNotSelected");

            return true;
        }

        /// <summary>
        /// Gathers all the values for a particular employee for all the salary details.
        /// </summary>
        /// <param name="argColumnName">Contains the “Description” column value as string fieldName.</param>
        /// <param name="argRowIndex">Contains the “Row Index” of a particular employee for that “Description” column</param>
        /// <param name="argSalaryDetailsDataTable">Contains the “dt4/dtFilteredEmployeeDetails” table that holds a particular employee’s salary details for all months.</param>
        /// <param name="argFinalDataTable">contains the dt finally returned in the “ManipulateSalaryDetails” function.</param>
        static void assignValue(string argColumnName, int argRowIndex, DataTable argSalaryDetailsDataTable, ref DataTable argFinalDataTable) {
            double varMonthlyAmount = 0;
            double varSummaryAmount = 0;
            string varConcatAmountMonthly = "Amount_" + argColumnName + "_Monthly";
            string varConcatAmountSummary = "Amount_" + argColumnName + "_Val";
            // The parameter name is wrapped in single quotes to form a RowFilter. Only the first
            // matching row is read.
            string varColumnFind = "Parameter = '" + argColumnName + "'";

            argSalaryDetailsDataTable.DefaultView.RowFilter = varColumnFind;
            DataTable dtFilered = argSalaryDetailsDataTable.DefaultView.ToTable();

            // When no row matches, both target cells are written as 0, not left as DBNull.
            if (dtFilered.Rows.Count > 0) {
                varMonthlyAmount = Conversion.C.Dbl(dtFilered.Rows[0]["AmountMonthly"]);
                varSummaryAmount = Conversion.C.Dbl(dtFilered.Rows[0]["AmountVal"]);
            }
            argFinalDataTable.Rows[argRowIndex][varConcatAmountMonthly] = varMonthlyAmount;
            argFinalDataTable.Rows[argRowIndex][varConcatAmountSummary] = varSummaryAmount;
        }

        /// <summary>
        /// Get a TAN Registration DataTable
        /// It is a Vertical DataTable for Company ERI Information
        /// </summary>
        /// <param name="dtData">DataTable to be Manipulated</param>
        /// <returns></returns>
        public static DataTable ManipulateTanRegistration(DataTable dtData) {
            // Turns the first input row into one output row per column, numbered from 1, with
            // "Parameter" removed from the column name. Values containing " : " are treated as
            // headings: their value is blanked and IsBold is set to 1. Example: column
            // ParameterTAN gives a row with Description "TAN". An empty input gives an empty
            // table.
            DataTable tempTable = new DataTable();
            tempTable.Columns.Add("SrNo", typeof(Int32));
            tempTable.Columns.Add("Description", typeof(String));
            tempTable.Columns.Add("Value", typeof(String));
            tempTable.Columns.Add("IsBold", typeof(Int32));
            if (dtData.Rows.Count > 0) {
                for (int colCount = 0; colCount < dtData.Columns.Count; colCount++) {
                    DataRow newRow = tempTable.NewRow();
                    String desc = dtData.Columns[colCount].ColumnName.Replace("Parameter", string.Empty);
                    String value = Conversion.C.Str(dtData.Rows[0][colCount]);

                    int isbold = 0;
                    if (value.Contains(" : ")) {
                        value = string.Empty;
                        isbold = 1;
                    }

                    newRow["SrNo"] = colCount + 1;
                    newRow["Description"] = desc;
                    newRow["Value"] = value;
                    newRow["IsBold"] = isbold;
                    tempTable.Rows.Add(newRow);
                }
            }
            return tempTable;
        }
    }
}
