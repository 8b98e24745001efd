/*
 * Builds the final tables for a TDS return from a loaded DataSet. ManipulateFinalData gives each
 * employee in EmployeesMaster a serial number and copies it onto that employee's TDSMaster rows.
 * It then sets flags on those rows, keeps only rows with TDS above zero, and swaps them into the
 * DataSet as IndividualDeducteeWiseFinalData. ManipulateSalaryDetails flattens each employee's
 * rule rows into paired currency and rupee columns on a copy of the salary detail table, filling
 * each pair through LoopSetOfCodes, and then sets Form 16 flags from switches in the caller's
 * dictionary. ManipulateTanRegistration turns the first row of a table into an ordered key/value
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections.Specialized;

namespace IXTARIX.Model.DAO
{
    public class TDSReturn
    {
        # region Table Structures
        /// <summary>
        /// Column-name constants for challan rows. Each constant's value equals its own name, so it
        /// can be used directly as a DataTable column key.
        /// </summary>
        public struct ChallanDetails
        {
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
        /// Column-name constants for deductee rows. ChallanRowID and SectionCode use the same
        /// strings as in ChallanDetails.
        /// </summary>
        public struct Deductee
        {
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
        #endregion

        public TDSReturn() { }

        /// <summary>
        /// Needs EmployeesMaster, TDSMaster and DeducteeMaster in ds. Returns false and changes
        /// nothing when EmployeesMaster has no rows. Otherwise it replaces TDSMaster with
        /// IndividualDeducteeWiseFinalData, renames the DataSet and returns true. The DataSet is
        /// edited in place, and ds itself is never reassigned.
        /// </summary>
        public static bool ManipulateFinalData(ref DataSet ds, DataTable dtSalaryDetails)
        {
            // Pairs each serial with its EmployeeFUIDForUpdate. Further down, only its row count
            // is read, to check that at least one employee was numbered.
            DataTable dtFuids = new DataTable();
            dtFuids.Columns.Add("EmployeeSrNo", typeof(Int32));
            dtFuids.Columns.Add("EmployeeFuidForUpdate", typeof(Int32));

            DataTable dtEmployee = ds.Tables["EmployeesMaster"];

            if (dtEmployee.Rows.Count > 0)
            {
                //create unique identity for employees
                for (int i = 0; i < dtEmployee.Rows.Count; i++)
                {
                    // Serials follow the current row order of EmployeesMaster: the first row gets
                    // 1, the second 2, and so on.
                    int fuid = Conversion.C.Int(dtEmployee.Rows[i]["EmployeeFUIDForUpdate"]);
                    int SrNo = i + 1;
                    DataRow dr = dtFuids.NewRow();
                    dr["EmployeeSrNo"] = SrNo;
                    dr["EmployeeFuidForUpdate"] = fuid;
                    dtFuids.Rows.Add(dr);

                    // The master row is found again by fuid. If two rows share a fuid, [0] is the
                    // first of them each time, so the later serial overwrites the earlier one
                    // there.
                    ds.Tables["EmployeesMaster"].Select("EmployeeFUIDForUpdate = " + fuid)[0]["EmployeeSrNo"] = SrNo;
                    if (ds.Tables["TDSMaster"].Select("EmployeeFUIDForUpdate = " + fuid).Length > 0)
                    {
                        // Every TDSMaster row of this employee gets the same serial. The Select is
                        // re-run on each pass, and it returns the same set because only
                        // EmployeeSrNo changes.
                        for (int j = 0; j < ds.Tables["TDSMaster"].Select("EmployeeFUIDForUpdate = " + fuid).Length; j++)
                        {
                            ds.Tables["TDSMaster"].Select("EmployeeFUIDForUpdate = " + fuid)[j]["EmployeeSrNo"] = SrNo;
                        }
                    }
                }

                // Sorting by GroupOrder before copying fixes the row order of dtTDSInfo. MaxSrNo
                // below comes from the last matching row in that order, which is not necessarily
                // the largest serial.
                ds.Tables["TDSMaster"].DefaultView.Sort = "GroupOrder";
                DataTable dtTDSInfo = ds.Tables["TDSMaster"].DefaultView.ToTable();

                DataTable dtTds = ds.Tables["DeducteeMaster"];
                DataView dvTds = dtTds.DefaultView;
                // The view must be sorted by EmployeeRowID for FindRows below to look rows up by
                // that key.
                dvTds.Sort = "EmployeeRowID";

                dtTDSInfo.Columns.Add("IsFormNo16", typeof(bool));
                dtTDSInfo.Columns.Add("IsSection206", typeof(bool));

                int MaxSrNo = 0;
                if (dtTDSInfo != null && dtFuids.Rows.Count > 0)
                {
                    DataRow[] drs = dtTDSInfo.Select("EmployeeSrNo <> 'NA'");
                    if (drs != null && drs.Length > 0)
                    {
                        // Example: if the rows, in GroupOrder order, carry serials 2, 5 and 3,
                        // MaxSrNo is 3. MaxSrNo stays 0 when no row matches or no employee was
                        // numbered.
                        MaxSrNo = Conversion.C.Int(drs[drs.Length - 1]["EmployeeSrNo"]);
                    }
                }

                for (int i = 0; i < dtTDSInfo.Rows.Count; i++)
                {
                    dtTDSInfo.Rows[i]["IsFormNo16"] = false;

                    // Rows with GroupOrder 999999 and TDSQualifierRowID 0 take MaxSrNo as their
                    // serial when it is positive, and their IsSection206 is the negation of
                    // checkpan on the row's PAN. Every other row gets IsSection206 false.
                    if (Conversion.C.Int(dtTDSInfo.Rows[i]["GroupOrder"]) == 999999 &&
                        Conversion.C.Int(dtTDSInfo.Rows[i]["TDSQualifierRowID"]) == 0)
                    {
                        if (MaxSrNo > 0)
                        {
                            dtTDSInfo.Rows[i]["EmployeeSrNo"] = MaxSrNo;
                        }
                        dtTDSInfo.Rows[i]["IsSection206"] = !TDSFunctions.checkpan(Conversion.C.Str(dtTDSInfo.Rows[i]["PAN"]));
                    }
                    else
                    {
                        dtTDSInfo.Rows[i]["IsSection206"] = false;
                    }
                    // IsFormNo16 is copied from the first DeducteeMaster row with the same
                    // EmployeeRowID, but only when checkpan returns false. Otherwise, or when no
                    // row matches, it keeps the false set at the top of the loop.
                    if (!TDSFunctions.checkpan(Conversion.C.Str(dtTDSInfo.Rows[i]["PAN"])))
                    {
                        DataRowView[] drvIsFormNo16 = dvTds.FindRows(Conversion.C.Str(dtTDSInfo.Rows[i]["EmployeeRowID"]));
                        if (drvIsFormNo16.Length > 0)
                        {
                            dtTDSInfo.Rows[i]["IsFormNo16"] = Conversion.C.Bool(drvIsFormNo16[0]["IsFormNo16"]);
                        }
                    }
                }

                // Only rows with TDS above zero are kept. ToTable builds a new table that carries
                // over the flags set above.
                dtTDSInfo.DefaultView.RowFilter = "TDS > 0";
                dtTDSInfo = dtTDSInfo.DefaultView.ToTable();
                dtTDSInfo.TableName = "IndividualDeducteeWiseFinalData";

                // The filtered table is added under a new name before TDSMaster is removed, so
                // downstream code sees the deductee rows only under
                // IndividualDeducteeWiseFinalData.
                ds.Tables.Add(dtTDSInfo);
                ds.Tables.Remove("TDSMaster");

                // A salary table with no columns counts as absent and is not added. Tables.Add
                // rejects a table that already belongs to another DataSet.
                if (dtSalaryDetails.Columns.Count > 0)
                {
                    ds.Tables.Add(dtSalaryDetails);
                }

                ds.DataSetName = "FinalData" + AppManager.AssessmentYear;

                // AcceptChanges marks every edit as unchanged, including the serials written back
                // into EmployeesMaster.
                ds.AcceptChanges();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads GetEmployeeMAIN, GetPayrollMSTSalaryDT, GetIncomeTaxRuleSetting1819 and
        /// GetPayrollTRNDetailDT from ds, and sets dt to a new table with one row per salary detail
        /// row. It always returns true. It can run only once per ds, because the FELLOW relation
        /// and the computed columns are added to ds itself, and adding them a second time throws.
        /// </summary>
        public static bool ManipulateSalaryDetails(DataSet ds, ref DataTable dt, HybridDictionary Hash, DataTable dtTdsInformation)
        {
            DataTable dtSalary = ds.Tables["GetEmployeeMAIN"];
            DataTable dtDetailHeadValue = ds.Tables["GetPayrollMSTSalaryDT"];

            // Adding the relation also creates constraints by default. While constraints are
            // enforced, EmployeeRowID must be unique in GetEmployeeMAIN and every child value must
            // exist there.
            DataRelation dr = new DataRelation("FELLOW", ds.Tables["GetEmployeeMAIN"].Columns["EmployeeRowID"],
                                                ds.Tables["GetPayrollMSTSalaryDT"].Columns["EmployeeRowID"]);
            ds.Relations.Add(dr);

            // Each parent column is mirrored into the child table as the expression
            // Parent(FELLOW).<name>. As a result, every salary detail row carries its employee's
            // program id, year, FUID, PAN, DOB and status.
            DataColumn sampleDtlhd = ds.Tables["GetPayrollMSTSalaryDT"].ParentRelations["FELLOW"].ParentTable.Columns["FinalCodeProgID"];
            ds.Tables["GetPayrollMSTSalaryDT"].Columns.Add(sampleDtlhd.ColumnName, sampleDtlhd.DataType, "Parent(FELLOW)." + sampleDtlhd.ColumnName);

            DataColumn testDtlHd = ds.Tables["GetPayrollMSTSalaryDT"].ParentRelations["FELLOW"].ParentTable.Columns["TransactionForYear"];
            ds.Tables["GetPayrollMSTSalaryDT"].Columns.Add(testDtlHd.ColumnName, testDtlHd.DataType, "Parent(FELLOW)." + testDtlHd.ColumnName);

            DataColumn EmployeeFUIDForUpdate = ds.Tables["GetPayrollMSTSalaryDT"].ParentRelations["FELLOW"].ParentTable.Columns["EmployeeFUIDForUpdate"];
            ds.Tables["GetPayrollMSTSalaryDT"].Columns.Add(EmployeeFUIDForUpdate.ColumnName, EmployeeFUIDForUpdate.DataType, "Parent(FELLOW)." + EmployeeFUIDForUpdate.ColumnName);

            DataColumn EmployeePAN = ds.Tables["GetPayrollMSTSalaryDT"].ParentRelations["FELLOW"].ParentTable.Columns["EmployeePAN"];
            ds.Tables["GetPayrollMSTSalaryDT"].Columns.Add(EmployeePAN.ColumnName, EmployeePAN.DataType, "Parent(FELLOW)." + EmployeePAN.ColumnName);

            DataColumn DOB = ds.Tables["GetPayrollMSTSalaryDT"].ParentRelations["FELLOW"].ParentTable.Columns["EmployeeDOB"];
            ds.Tables["GetPayrollMSTSalaryDT"].Columns.Add(DOB.ColumnName, DOB.DataType, "Parent(FELLOW)." + DOB.ColumnName);

            DataColumn Status = ds.Tables["GetPayrollMSTSalaryDT"].ParentRelations["FELLOW"].ParentTable.Columns["EmployeeStatus"];
            ds.Tables["GetPayrollMSTSalaryDT"].Columns.Add(Status.ColumnName, Status.DataType, "Parent(FELLOW)." + Status.ColumnName);

            // ToTable builds a separate table, so columns added to dt and rows removed from it
            // below leave ds unchanged.
            dt = ds.Tables["GetPayrollMSTSalaryDT"].DefaultView.ToTable();

            DataTable dtRule = ds.Tables["GetIncomeTaxRuleSetting1819"];
            DataTable dtPayrollDt = ds.Tables["GetPayrollTRNDetailDT"];

            DateTime incomeTaxDate = new DateTime(Conversion.C.Int(AppManager.EndYear), 03, 31);

            dt.Columns.Add("SalaryLitral", typeof(string));

            dt.Columns.Add("IsFormNo16", typeof(bool));
            dt.Columns.Add("IsSecondFormNo16", typeof(bool));

            bool IsCreatedDynamicColumns = false;
            // All per-employee work, including row deletion, runs only when both dt and the rule
            // table have rows. The three helper columns are removed in every case.
            if (dt.Rows.Count > 0 && dtRule.Rows.Count > 0)
            {
                bool _IsLesserTaxableSalary = Conversion.C.Bool(Hash["IsLesserTaxableSalary"]); //checkbox value
                bool _IsLesserTaxableSalaryMansiSal = Conversion.C.Bool(Hash["IsLesserTaxableSalaryMansiSal"]);//checkbox value
                bool _IsGreaterTDSBalance = Conversion.C.Bool(Hash["IsGreaterTDSBalance"]); //checkbox value
                // This switch goes straight into the final decision; no per-row test is made for
                // it.
                bool _IsGrossIncomeGreaterThanTaxableSalary = Conversion.C.Bool(Hash["IsGrossIncomeGreaterThanTaxableSalary"]); ;
                bool _IsNegativeNetTaxableSalary = Conversion.C.Bool(Hash["IsNegativeNetTaxableSalary"]);

                // Rule literals are normalised once: '(-)' is removed and '(%)' becomes 'ORP'.
                // '(+)' is left in the stored literal and stripped only when column names are
                // built.
                for (int k = 0; k < dtRule.Rows.Count; k++)
                {
                    string ruleTaxLiteral = Conversion.C.Str(dtRule.Rows[k]["TaxLiteral"]).Replace("(-)", string.Empty).Replace("(%)", "ORP");
                    dtRule.Rows[k]["TaxLiteral"] = ruleTaxLiteral;
                }

                DataView dvSalary = dtRule.DefaultView;
                // This view is over the rule table, not the salary rows. It is sorted by
                // EmployeeRowID so FindRows can fetch one employee's rule rows.
                dvSalary.Sort = "EmployeeRowID";

                DataView dvTdsInformation = dtTdsInformation.DefaultView;
                dvTdsInformation.Sort = "EmployeeRowID";

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int employeerowid = Conversion.C.Int(dt.Rows[i]["EmployeeRowID"]);

                    // IsPAN holds checkpan's result for the employee's PAN. It gates the Form 16
                    // copy and the negative-balance branch below.
                    bool IsPAN = TDSFunctions.checkpan(dt.Rows[i]["EmployeePAN"].ToString());

                    DataRowView[] drvsSalary = dvSalary.FindRows(employeerowid);

                    // Each employee gets a fresh clone of the rule schema holding only its own
                    // rule rows, so the TaxableSalary row added below never reaches dtRule.
                    DataTable dtsalary = new DataTable();
                    dtsalary = dtRule.Clone();

                    foreach (DataRowView drv_date in drvsSalary)
                    {
                        dtsalary.ImportRow(drv_date.Row);
                    }

                    DataRowView[] drvIsForm16Eligible = dvTdsInformation.FindRows(employeerowid);

                    dt.Rows[i]["IsFormNo16"] = false;
                    // IsFormNo16 comes from the first matching TDS information row, and only when
                    // checkpan returned false.
                    if (drvIsForm16Eligible.Length > 0 && !IsPAN)
                    {
                        dt.Rows[i]["IsFormNo16"] = Conversion.C.Bool(drvIsForm16Eligible[0]["IsFormNo16"]);
                    }

                    #region DynamicLoop for DownLoadReports

                    if (dtsalary.Rows.Count > 0)
                    {
                        // The dynamic columns are created from the first employee that has rule
                        // rows, and later employees reuse them. Their literals must appear among
                        // those first names, or LoopSetOfCodes writes to a missing column and
                        // throws. Two rule rows with the same literal for that first employee make
                        // Columns.Add throw on the duplicate name.
                        if (i == 0 || IsCreatedDynamicColumns == false)
                        {
                            for (int l = 0; l < dtsalary.Rows.Count; l++)
                            {
                                // Example: a stored literal 'Rebate(%)' becomes 'RebateORP', which
                                // gives the columns RebateORPORCurr and RebateORPORCurrINR.
                                string strTaxLiteral = Conversion.C.Str(dtsalary.Rows[l]["TaxLiteral"]).Replace("(+)", string.Empty).Replace("(-)", string.Empty).Replace("(%)", "ORP");
                                dt.Columns.Add(strTaxLiteral + "ORCurr", typeof(Double));
                                dt.Columns.Add(strTaxLiteral + "ORCurrINR", typeof(Double));

                                IsCreatedDynamicColumns = true;
                            }
                            // TaxableSalary gets its own column pair because its row is built per
                            // employee below. Contains prevents a second add when a rule literal
                            // already produced it.
                            if (!dt.Columns.Contains("TaxableSalaryORCurr"))
                            {
                                dt.Columns.Add("TaxableSalaryORCurr", typeof(Double));
                                dt.Columns.Add("TaxableSalaryORCurrINR", typeof(Double));
                            }
                        }

                        // These are the employee's payroll detail totals in reporting currency and
                        // in rupees. Compute returns DBNull when no row matches the filter.
                        double SalApplicableCurr = Conversion.C.Dbl(dtPayrollDt.Compute("Sum(PTHeadValueinReportingCurrency)", " EmployeeRowID = " + employeerowid));
                        double SalApplicableCurrInINR = Conversion.C.Dbl(dtPayrollDt.Compute("Sum(PTHeadValueinRupees)", " EmployeeRowID = " + employeerowid));

                        // The first existing TaxableSalary row is overwritten with these sums; if
                        // there is none, a new row is added. Either way, LoopSetOfCodes then finds
                        // a row for TaxableSalary.
                        DataRow[] drsExistingTaxable = dtsalary.Select("TaxLiteral = 'TaxableSalary'");
                        DataRow drTaxableSalary = drsExistingTaxable.Length > 0 ? drsExistingTaxable[0] : dtsalary.NewRow();

                        drTaxableSalary["TaxLiteral"] = "TaxableSalary";


                        drTaxableSalary["PTHeadValueinReportingCurrency"] = SalApplicableCurr;
                        drTaxableSalary["PTHeadValueinRupees"] = SalApplicableCurrInINR;
                        if (drsExistingTaxable.Length == 0)
                        {
                            dtsalary.Rows.Add(drTaxableSalary);
                        }

                        // Each of the employee's literals, TaxableSalary included, is copied into
                        // this dt row.
                        for (int l = 0; l < dtsalary.Rows.Count; l++)
                        {
                            string strTaxLiteral = Conversion.C.Str(dtsalary.Rows[l]["TaxLiteral"]).Replace("(+)", string.Empty).Replace("(-)", string.Empty).Replace("(%)", "ORP");

                            LoopSetOfCodes(strTaxLiteral, i, dtsalary, ref dt);
                        }
                        // The event label is set first. A DOB that passes an age check then
                        // overwrites it, and the super senior check is tried before the senior
                        // one.
                        if (Conversion.C.Str(dt.Rows[i]["RelatedToEvent"]) == "Retirement")
                        {
                            dt.Rows[i]["SalaryLitral"] = "Gratuity";
                        }
                        else if (Conversion.C.Str(dt.Rows[i]["RelatedToEvent"]) == "Termination")
                        {
                            dt.Rows[i]["SalaryLitral"] = "Leave Encashment";
                        }

                        // An empty DOB skips the age checks, so SalaryLitral keeps any event
                        // label.
                        if (Conversion.C.Str(dt.Rows[i]["EmployeeDOB"]) != string.Empty)
                        {
                            DateTime birthDate = Conversion.C.Date(dt.Rows[i]["EmployeeDOB"]);

                            if (TDSFunctions.ChkSuperSeniorCitizen(birthDate))
                            {
                                dt.Rows[i]["SalaryLitral"] = "Super Senior Citizen";
                            }
                            else if (TDSFunctions.ChkSeniorCitizen(birthDate))
                            {
                                dt.Rows[i]["SalaryLitral"] = "Senior Citizen";
                            }
                        }
                    }

                    // Each of the four per-row results can be true only when its switch is on. The
                    // columns read below must exist, whether created from rule literals or by the
                    // TaxableSalary step, or the lookup throws.
                    bool _IsSalary = false;
                    bool _IsGrossIncome = false;
                    bool _IsNetSalary = false;
                    bool _IsNegitiveSalary = false;

                    if (_IsLesserTaxableSalary)
                    {
                        double applicableCriteria = Conversion.C.Dbl(dt.Rows[i]["TaxableSalaryORCurr"]);

                        if (applicableCriteria > 0)
                        {
                            _IsSalary = true;
                        }
                    }

                    if (_IsLesserTaxableSalaryMansiSal)
                    {
                        double applicableCriteria = Conversion.C.Dbl(dt.Rows[i]["GrossIncomeExceptSalariesORCurr"]);

                        // Example: 250000 sets _IsGrossIncome, while exactly 200000 does not.
                        if (applicableCriteria > 200000)
                        {
                            _IsGrossIncome = true;
                        }
                    }

                    if (_IsGreaterTDSBalance)
                    {
                        double applicableCriteria = Conversion.C.Dbl(dt.Rows[i]["NetTaxableSalaryORCurr"]);

                        if (applicableCriteria > 0)
                        {
                            _IsNetSalary = true;
                        }
                    }

                    if (_IsNegativeNetTaxableSalary)
                    {
                        double applicableCriteria = Conversion.C.Dbl(dt.Rows[i]["TDSOutstandingORCurr"]);

                        // Zero counts here: an outstanding of 0 sets the flag, just as a negative
                        // value does.
                        if (applicableCriteria <= 0)
                        {
                            _IsNegitiveSalary = true;
                        }
                    }

                    dt.Rows[i]["IsSecondFormNo16"] = false;


                    // The flag is true when none of the four positive tests fire. Otherwise it
                    // needs _IsNegitiveSalary, IsPAN false and _IsSalary false. Example: with
                    // IsPAN false, TaxableSalaryORCurr 0, TDSOutstandingORCurr -10 and
                    // _IsGrossIncome true, the first branch fails and the second one sets the
                    // flag.
                    if (_IsSalary == false && _IsGrossIncome == false && _IsNetSalary == false && _IsGrossIncomeGreaterThanTaxableSalary == false)
                    {

                        dt.Rows[i]["IsSecondFormNo16"] = true;

                    }
                    else if (_IsNegitiveSalary && IsPAN == false)
                    {
                        // _IsNegitiveSalary can only be true when this switch is on, so the inner
                        // test adds only the _IsSalary check.
                        if (_IsNegativeNetTaxableSalary && _IsSalary == false)
                        {
                            dt.Rows[i]["IsSecondFormNo16"] = true;
                        }
                    }
                    #endregion

                }

                // Rows flagged DeleteRow are removed after all flags are set. Walking backwards
                // stops each removal from shifting rows that are still to be visited.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    if (Conversion.C.Bool(dt.Rows[i]["DeleteRow"]))
                    { dt.Rows.RemoveAt(i); }

                }
            }

            // These columns are dropped from the returned table after serving the age checks, the
            // event label and the deletion pass.
            dt.Columns.Remove("EmployeeDOB");
            dt.Columns.Remove("RelatedToEvent");
            dt.Columns.Remove("DeleteRow");

            return true;
        }

        /// <summary>
        /// Writes the first rule row matching taxLiteral into the two columns of dt row
        /// currEmployee. When no row matches, both columns get 0.
        /// </summary>
        private static void LoopSetOfCodes(string taxLiteral, int currEmployee, DataTable dtpsrt, ref DataTable dt)
        {
            double currencyData = 0;
            double rupeeData = 0;
            string curColORCurr = taxLiteral + "ORCurr";
            string curColORCurrINR = taxLiteral + "ORCurrINR";
            string curCol = "TaxLiteral = '" + taxLiteral + "'";
            // Setting RowFilter on the shared default view leaves it filtered after the method
            // returns. Each call replaces the previous filter.
            dtpsrt.DefaultView.RowFilter = curCol;
            DataTable dtTest = dtpsrt.DefaultView.ToTable();
            if (dtTest.Rows.Count > 0)
            {
                currencyData = Conversion.C.Dbl(dtTest.Rows[0]["PTHeadValueinReportingCurrency"]);
                rupeeData = Conversion.C.Dbl(dtTest.Rows[0]["PTHeadValueinRupees"]);
            }

            dt.Rows[currEmployee][curColORCurr] = currencyData;
            dt.Rows[currEmployee][curColORCurrINR] = rupeeData;
        }

        /// <summary>
        /// Pivots the first row of dtData into one output row per column: Ord is the 1-based column
        /// position, Key is the column name with '+' removed, and Value is the cell text. Rows
        /// after the first are ignored, and empty input gives an empty table that still has the
        /// four columns.
        /// </summary>
        public static DataTable ManipulateTanRegistration(DataTable dtData)
        {

            DataTable dt = new DataTable();
            dt.Columns.Add("Ord", typeof(int));
            dt.Columns.Add("Key", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("EnabledField", typeof(int));

            if (dtData.Rows.Count > 0)
            {
                for (int k = 0; k < dtData.Columns.Count; k++)
                {
                    DataRow dr = dt.NewRow();

                    string keyName = dtData.Columns[k].ColumnName.Replace("+", string.Empty);

                    string value = Conversion.C.Str(dtData.Rows[0][k]);

                    int EnabledField = 0;

                    // The match is case-sensitive. Example: 'testABC' becomes an empty value with
                    // EnabledField 1, while 'Test' keeps its text and gets 0.
                    if (value.Contains("test"))
                    {
                        value = string.Empty;
                        EnabledField = 1;
                    }

                    dr["Ord"] = k + 1;
                    dr["Key"] = keyName;
                    dr["Value"] = value;
                    dr["EnabledField"] = EnabledField;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }
    }
}
