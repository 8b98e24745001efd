/*
 * Builds the tax-computation report dataset for each employee transaction ID in a comma-separated
 * list, for the form named in the request. For each ID it reads the financial year and employee
 * name through the payroll DAO, then loads a multi-table DataSet from a DAO chosen by form name.
 * It renames that DataSet's tables by position and folds challan and annexure rows into the salary
 * tables. It then appends numbered computation rows to the shared Result table. The static
 * accumulators are cleared per ID, filled by the helper calls, and combined into income, tax,
 * surcharge, cess and balance figures, each in a normal and a "Higher" variant. After the loop it
 * may record a history entry, adds one company-details row and returns the report dataset.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using EasyPay;
using CALDABEX.Dataset;
using CALDABEX.Mst;
using CALDABEX.Core;
using EasyPay.Model.DAO;

namespace CALDABEX.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Reads FormName, IDs, IsParent, CompanyID, YearID, DateFrom, IsNewFormat, ESSForm_ID and
        /// ESS_Client_ID from Hash. It also writes keys such as IDs, EmployeeIDs, ListEmployees and
        /// FinancialYearName back into it, so the caller's dictionary is changed on return.
        /// Hash["IDs"] then holds the last processed ID instead of the original list. The DSReports
        /// dataset is returned typed as object.
        /// </summary>
        public static object Process(HybridDictionary Hash)
        {
            // The key under which progress is published through ProgressInfo.SetEntityStatus
            // inside the loop. It is built from the form name.
            string progressKey = GetIPAddress(Conversion.C.Str(Hash["FormName"]));
            EntityProgStatus objProgStatus = new EntityProgStatus();
            // Progress is reset and reported only for Form16, Form16Old and Form16A. The same
            // three-way test guards the per-ID update, so other forms never publish progress.
            if (Conversion.C.Str(Hash["FormName"]) == "Form16" || Conversion.C.Str(Hash["FormName"]) == "Form16Old" || Conversion.C.Str(Hash["FormName"]) == "Form16A")
            {
                objProgStatus.Count = 0;
                objProgStatus.CurrentPosition = 0;
                objProgStatus.Name = string.Empty;
                objProgStatus.Status = 0;
            }
            DSReports dsReport;
            dsReport = new DSReports();
            // These tables belong to the one dsReport instance, so rows appended for every ID
            // accumulate in the same tables and the returned dataset holds all employees together.
            DataTable dtResult = dsReport.Tables["Result"];
            DataTable dtEmployeeDetails = dsReport.Tables["EmployeeDetails"];
            DataTable dtSalaryDetails = dsReport.Tables["SalaryDetails"];
            DataTable dtCompanyDetails = dsReport.Tables["CompanyDetails"];
            DataTable dtAdditionalInformation = dsReport.Tables["AdditionalInformation"];
            DataTable dtCertificateInformation = dsReport.Tables["CertificateInformation"];

            string IDs = Conversion.C.Str(Hash["IDs"]);
            // The ID list is captured here once, so later overwriting of Hash["IDs"] inside the
            // loop does not change the iteration. Entries that convert to zero or less are skipped
            // at the ID check.
            string[] sIDs = IDs.Split(',');
            string strMonths = string.Empty;
            string strMessage = string.Empty;
            bool bIsForm16A = (Conversion.C.Str(Hash["FormName"]) == "Form16A" ? true : false);
            // Besides the settings table, LoadSettings returns strMonths through its out
            // parameter. Each ID later sends it to the DAOs as Hash["EmployeeIDs"].
            DataTable dtCompanySettings = LoadSettings(Hash, out strMonths);

            // PayrollDao serves only the two GetStringData calls per ID that fetch the financial
            // year string and the employee name.
            IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.PayrollDao");
            IDao objAdd = null;
            string strFormType = string.Empty;

            // Picks the DAO that loads the per-employee data. Form24Q uses Form24QDao, Form16A
            // uses Form27QDao, and Form16 and Form16Old share Form16Dao. strFormType is used only
            // in the progress description text.
            if (Conversion.C.Str(Hash["FormName"]) == "Form24Q")
            {
                strFormType = ("Form24Q");
                objAdd = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.Form24QDao");
            }
            else if (Conversion.C.Str(Hash["FormName"]) == "Form16A")
            {
                strFormType = ("Form16A");
                objAdd = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.Form27QDao");
            }
            else if ((Conversion.C.Str(Hash["FormName"]) == "Form16" || Conversion.C.Str(Hash["FormName"]) == "Form16Old"))
            {
                if ((Conversion.C.Str(Hash["FormName"]) == "Form16"))
                {
                    strFormType = ("Form16");
                }
                else if ((Conversion.C.Str(Hash["FormName"]) == "Form16Old"))
                {
                    strFormType = ("Form16Old");
                }
                objAdd = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.Form16Dao");
            }

            DataTable dtTemp = null;
            for (int i = 0; i < sIDs.Length; i++)
            {
                if ((Conversion.C.Str(Hash["FormName"]) == "Form16" || Conversion.C.Str(Hash["FormName"]) == "Form16Old" || Conversion.C.Str(Hash["FormName"]) == "Form16A"))
                {
                    // Position is reported before ID i is processed, so with 3 IDs the published
                    // positions are 0, 1 and 2 out of a count of 3.
                    objProgStatus.Count = sIDs.Length;
                    objProgStatus.CurrentPosition = i;
                    objProgStatus.Description = "Preparing " + strFormType + " For Certificate/Sheet ";
                    if (objProgStatus.CurrentPosition == objProgStatus.Count)
                        objProgStatus.CurrentPosition = objProgStatus.Count - 1;
                    ProgressInfo.SetEntityStatus(progressKey, objProgStatus);
                }

                // These accumulators are shared state that the steps below add to. They must
                // be cleared for every ID, or amounts would carry over from the previous employee.
                // They are reset even when the ID turns out invalid and is skipped.
                SalaryAmount = 0;
                SalaryAmountHigher = 0;
                IncomeAdjustment1 = 0;
                IncomeAdjustment2 = 0;
                IncomeAdjustment3 = 0;
                IncomeChargeable = 0;
                IncomeChargeableHigher = 0;
                DeductionTotal = 0;
                TotalIncome = 0;
                TotalIncomeHigher = 0;
                TaxOnIncome = 0;
                TaxOnIncomeHigher = 0;
                Surcharge = 0;
                SurchargeHigher = 0;
                Cess = 0;
                CessHigher = 0;
                TotalTax = 0;
                TotalTaxHigher = 0;
                Relief = 0;
                FirstHalfTaxPaid = 0;
                SecondHalfTaxPaid = 0;
                OtherAmount = 0;
                OtherAmountHigher = 0;

                // Each ID is converted on its own. An entry that does not convert to a positive
                // number produces no rows, but the accumulators above are still cleared for it.
                int iEmployeeTransactionID = Conversion.C.Int(sIDs[i]);
                if (iEmployeeTransactionID > 0)
                {
                    // Hash is reused as the parameter bag for every DAO call. EmployeeIDs carries
                    // the months string from LoadSettings, and IDs is narrowed to this single
                    // transaction.
                    Hash["EmployeeIDs"] = strMonths;
                    Hash["IDs"] = iEmployeeTransactionID;

                    // Called first with ListEmployees still false, this call returns the financial
                    // year string. The flag is then set to true for the second call, which returns
                    // the employee name, and reset to false afterwards. The next ID's first call
                    // therefore again returns a year, so this order must stay as it is.
                    string strFinYear = objDao.GetStringData(Hash, out strMessage);

                    Hash["ListEmployees"] = true;

                    string strEmployeeName = objDao.GetStringData(Hash, out strMessage);

                    Hash["ListEmployees"] = false;

                    // The year, the name and three TAN registration settings are placed in Hash
                    // before SelectDataSet, so the form DAO receives them with this ID.
                    Hash["FinancialYearName"] = strFinYear;
                    Hash["EmployeeName"] = strEmployeeName;
                    Hash["TanrregistrationMarchToFeb"] = TAN.TanRegistrationMarchToFeb;
                    Hash["TanregistrationLeaveEncashExemption"] = TAN.TanregistrationLeaveEncashExemption;
                    Hash["TanregistrationGratuityExemption"] = TAN.TanregistrationGratuityExemption;

                    DataSet ds = objAdd.SelectDataSet(Hash, out strMessage);

                    // A separate request dictionary is built for the AddSalary / Form16AAdd query
                    // on the same DAO. Its FinancialYearName key carries strEmployeeName, and it
                    // passes only this ID. Table 1 of the result becomes dtListForm16AAdd, which
                    // is handed to CalculateFYTDS, and table 2 is renamed AddSalaryTotal and stays
                    // inside dsList.
                    HybridDictionary hsh = new HybridDictionary();
                    hsh["FinancialYearName"] = strEmployeeName;
                    hsh["TaskName"] = "AddSalary";
                    hsh["FormName"] = "Form16AAdd";
                    hsh["IDs"] = iEmployeeTransactionID;
                    DataSet dsList = objAdd.SelectDataSet(hsh, out strMessage);
                    dsList.Tables[1].TableName = "AddSalaryList";
                    DataTable dtListForm16AAdd = dsList.Tables[1];
                    dsList.Tables[2].TableName = "AddSalaryTotal";
                    if (ds != null)
                    {
                        // The DAO's tables have no usable names, so indexes 0 to 13 are mapped to
                        // fixed names by position. Every later lookup below depends on this exact
                        // order.
                        ds.Tables[0].TableName = "SalarySheetTemp";
                        ds.Tables[1].TableName = "SalaryAnnualETemp";
                        ds.Tables[2].TableName = "SalaryAnnualITemp";
                        ds.Tables[3].TableName = "SalaryAnnualTTemp";
                        ds.Tables[4].TableName = "SalaryDeductionTemp";
                        ds.Tables[5].TableName = "SalarySectionWiseTemp";
                        ds.Tables[6].TableName = "SalaryBreakUpSummaryTemp";
                        ds.Tables[7].TableName = "SalaryTDSTemp";
                        ds.Tables[8].TableName = "Q2Temp";
                        ds.Tables[9].TableName = "Q3Temp";
                        ds.Tables[10].TableName = "Q4Temp";
                        ds.Tables[11].TableName = "AdditionalInformation";
                        ds.Tables[12].TableName = "SalaryPerkTemp";
                        ds.Tables[13].TableName = "SalaryExtraTemp";

                        // The optional challan tables start after the 14 fixed ones. Form16 and
                        // Form16Old have an extra table at index 14, kept in dtTemp, so their
                        // optional tables start at 15. For example, Form16A with 18 tables gives
                        // ChallanTemp..Form16AAnnexOldTemp at 14..17, and Form16 with 19 tables
                        // gives 15..18.
                        int TableCount = 14;
                        if (Conversion.C.Str(Hash["FormName"]) == "Form16" || Conversion.C.Str(Hash["FormName"]) == "Form16Old")
                        {
                            // dtTemp is overwritten for each Form16/Form16Old ID, so after the
                            // loop it refers to the table of the last ID that reached this point.
                            // The company PAN is later read from it.
                            dtTemp = ds.Tables[14];
                            TableCount += 1;
                        }
                        if (ds.Tables.Count > TableCount)
                        {
                            ds.Tables[TableCount].TableName = "ChallanTemp";
                            ds.Tables[TableCount + 1].TableName = "ChallanDetails";
                            ds.Tables[TableCount + 2].TableName = "Form16AAnnexTemp";
                            ds.Tables[TableCount + 3].TableName = "Form16AAnnexOldTemp";

                            // Each challan detail row becomes a new SalaryAnnualITemp row. The
                            // source ChallanBSRCode is written to both the BSRCode and
                            // ChallanBSRCode columns.
                            for (int jc = 0; jc < ds.Tables["ChallanDetails"].Rows.Count; jc++)
                            {
                                DataRow drChallan = ds.Tables["SalaryAnnualITemp"].NewRow();
                                drChallan["EmployeeTransactionID"] = ds.Tables["ChallanDetails"].Rows[jc]["EmployeeTransactionID"];
                                drChallan["Amount"] = ds.Tables["ChallanDetails"].Rows[jc]["Amount"];
                                drChallan["ChallanNo"] = ds.Tables["ChallanDetails"].Rows[jc]["ChallanNo"];
                                drChallan["ChallanMonth"] = ds.Tables["ChallanDetails"].Rows[jc]["ChallanMonth"];
                                drChallan["BSRCode"] = ds.Tables["ChallanDetails"].Rows[jc]["ChallanBSRCode"];
                                drChallan["ChallanBSRCode"] = ds.Tables["ChallanDetails"].Rows[jc]["ChallanBSRCode"];
                                ds.Tables["SalaryAnnualITemp"].Rows.Add(drChallan);
                            }
                            // Each annexure row is appended to SalaryDeductionTemp with its
                            // company, section, description and amount. Later deduction processing
                            // reads these rows together with the DAO's own rows.
                            for (int kc = 0; kc < ds.Tables["Form16AAnnexTemp"].Rows.Count; kc++)
                            {
                                DataRow drDeduction = ds.Tables["SalaryDeductionTemp"].NewRow();
                                drDeduction["UserCompanyID"] = ds.Tables["Form16AAnnexTemp"].Rows[kc]["UserCompanyID"];
                                drDeduction["IsParent"] = ds.Tables["Form16AAnnexTemp"].Rows[kc]["IsParent"];
                                drDeduction["CompanyID"] = ds.Tables["Form16AAnnexTemp"].Rows[kc]["CompanyID"];
                                drDeduction["EmployeeTransactionID"] = ds.Tables["Form16AAnnexTemp"].Rows[kc]["EmployeeTransactionID"];
                                drDeduction["Description"] = ds.Tables["Form16AAnnexTemp"].Rows[kc]["Description"];
                                drDeduction["SectionName"] = ds.Tables["Form16AAnnexTemp"].Rows[kc]["SectionName"];
                                drDeduction["DeductionAmount"] = ds.Tables["Form16AAnnexTemp"].Rows[kc]["DeductionAmount"];
                                ds.Tables["SalaryDeductionTemp"].Rows.Add(drDeduction);
                            }
                            // Each ChallanTemp row adds a section-wise entry carrying the amount,
                            // gross amount and qualifying amount under its section name.
                            for (int lc = 0; lc < ds.Tables["ChallanTemp"].Rows.Count; lc++)
                            {
                                DataRow drSection = ds.Tables["SalarySectionWiseTemp"].NewRow();
                                drSection["EmployeeTransactionID"] = ds.Tables["ChallanTemp"].Rows[lc]["EmployeeTransactionID"];
                                drSection["Amount"] = ds.Tables["ChallanTemp"].Rows[lc]["Amount"];
                                drSection["SectionName"] = ds.Tables["ChallanTemp"].Rows[lc]["SectionName"];
                                drSection["GrossAmount"] = ds.Tables["ChallanTemp"].Rows[lc]["GrossAmount"];
                                drSection["QualifyingAmount"] = ds.Tables["ChallanTemp"].Rows[lc]["QualifyingAmount"];
                                ds.Tables["SalarySectionWiseTemp"].Rows.Add(drSection);
                            }
                            // Only the first Form16AAnnexOldTemp row is used. Its Allowance, PanNo
                            // and HouseTypeID values go onto the first SalaryAnnualTTemp row when
                            // one exists, and otherwise onto a new row for this ID.
                            if (ds.Tables["Form16AAnnexOldTemp"].Rows.Count > 0)
                            {
                                DataRow drAnnual;
                                if (ds.Tables["SalaryAnnualTTemp"].Rows.Count == 0)
                                {
                                    drAnnual = ds.Tables["SalaryAnnualTTemp"].NewRow();
                                    drAnnual["EmployeeTransactionID"] = iEmployeeTransactionID;
                                }
                                else
                                {
                                    drAnnual = ds.Tables["SalaryAnnualTTemp"].Rows[0];
                                }
                                drAnnual["Allowance"] = ds.Tables["Form16AAnnexOldTemp"].Rows[0]["Allowance"];
                                drAnnual["PanNo"] = ds.Tables["Form16AAnnexOldTemp"].Rows[0]["PanNo"];
                                drAnnual["HouseType"] = ds.Tables["Form16AAnnexOldTemp"].Rows[0]["HouseTypeID"];
                                // The row is added only when it was newly created. An existing
                                // first row was edited in place and is already in the table.
                                if (ds.Tables["SalaryAnnualTTemp"].Rows.Count == 0)
                                {
                                    ds.Tables["SalaryAnnualTTemp"].Rows.Add(drAnnual);
                                }
                            }
                        }
                        // Only the first AdditionalInformation row is copied, so the report gains
                        // at most one such row per ID. This happens even when the salary sheet
                        // turns out empty below.
                        if (ds.Tables["AdditionalInformation"].Rows.Count > 0)
                        {
                            DataRow drForm16 = dtAdditionalInformation.NewRow();
                            drForm16["PreviousTotal"] = ds.Tables["AdditionalInformation"].Rows[0]["PreviousTotal"];
                            drForm16["PreviousTotalTax"] = ds.Tables["AdditionalInformation"].Rows[0]["PreviousTotalTax"];
                            drForm16["PreviousTDSDeducted"] = ds.Tables["AdditionalInformation"].Rows[0]["PreviousTDSDeducted"];
                            drForm16["PreviousTDSDeposited"] = ds.Tables["AdditionalInformation"].Rows[0]["PreviousTDSDeposited"];
                            drForm16["UserCompanyID"] = ds.Tables["AdditionalInformation"].Rows[0]["UserCompanyID"];
                            drForm16["LeaveEncashed"] = ds.Tables["AdditionalInformation"].Rows[0]["LeaveEncashed"];
                            drForm16["LeaveEncashedAmount"] = ds.Tables["AdditionalInformation"].Rows[0]["LeaveEncashedAmount"];
                            drForm16["GratuityReceived"] = ds.Tables["AdditionalInformation"].Rows[0]["GratuityReceived"];
                            drForm16["GratuityExemption"] = ds.Tables["AdditionalInformation"].Rows[0]["GratuityExemption"];
                            dtAdditionalInformation.Rows.Add(drForm16);
                        }
                        DataTable dtSalarySheetTemp = ds.Tables["SalarySheetTemp"];
                        // All Result rows for this ID depend on the salary sheet having rows.
                        // Without them the ID contributes nothing to Result.
                        if (dtSalarySheetTemp.Rows.Count > 0)
                        {
                            DataRow drHeader = null;
                            DataRow drFooter = null;

                            // lb is a running layout counter for this ID. It starts at 1, is
                            // passed by ref through the helper calls, is handed to ReportDesign,
                            // and is increased after each designed row, so every helper continues
                            // the numbering.
                            double lb = 1;
                            // drFooter and drHeader are null at this point and are passed by
                            // value, so rows created inside the call are not seen here.
                            // SalaryAmount, IncomeAdjustment1-3 and the other accumulators are
                            // only set to zero in this method. Their non-zero values used further
                            // down must therefore come from this call or the helper calls that
                            // follow.
                            CalculateFYTDS(ds, dtSalarySheetTemp, dtCompanySettings, dtResult, dtEmployeeDetails, iEmployeeTransactionID, Hash, bIsForm16A, drFooter, drHeader, ref lb, dsList, dtCertificateInformation, dtListForm16AAdd);

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Particulars of Income, Salary and Tax Credit for the Previous Employment";
                            drHeader["Amount"] = DBNull.Value;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, true, false, lb);
                            lb = lb + 1;
                            // Clone copies only the schema, so PreviousEmployer starts empty. The
                            // preceding new DataTable() is replaced at once.
                            var PreviousEmployer = new DataTable(); PreviousEmployer = dtEmployeeDetails.Clone();
                            // Walks backwards from the end of EmployeeDetails and copies rows only
                            // while FinancialID matches the current transaction. It stops at the
                            // first row from an earlier employee, so this depends on
                            // CalculateFYTDS appending this employee's rows last.
                            for (var i1 = dtEmployeeDetails.Rows.Count - 1; i1 >= 0; i1--)
                            {
                                if (Conversion.C.Int(dtEmployeeDetails.Rows[i1]["FinancialID"]) != iEmployeeTransactionID)
                                    break;
                                // Because the walk runs backwards, rows land in PreviousEmployer
                                // in reverse order: the last EmployeeDetails row becomes its first
                                // row.
                                PreviousEmployer.ImportRow(dtEmployeeDetails.Rows[i1]);
                            }
                            // These three helpers get only this employee's PreviousEmployer rows.
                            // Their call order fixes the order of their rows in Result and the lb
                            // values they receive.
                            AddIncomeFromPreviousEmployerRow(ds, dtSalarySheetTemp, dtCompanySettings, dtResult, PreviousEmployer, iEmployeeTransactionID, Hash, bIsForm16A, drFooter, drHeader, ref lb);
                            AddIncomeFromHousePropertyRow(ds, dtSalarySheetTemp, dtCompanySettings, dtResult, PreviousEmployer, iEmployeeTransactionID, Hash, bIsForm16A, drFooter, drHeader, ref lb);
                            AddIncomeFromOtherSourcesRow(ds, dtSalarySheetTemp, dtCompanySettings, dtResult, PreviousEmployer, iEmployeeTransactionID, Hash, bIsForm16A, drFooter, drHeader, ref lb);
                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Income Chargeable under the head Salaries(4-6)";
                            drHeader["SrNo"] = "1";
                            // The normal and Higher figures add the same three adjustments and
                            // differ only in the salary amount. With SalaryAmount 500000 and
                            // adjustments −50000, 0 and 0, the value passed to CheckNegative is
                            // 450000.
                            IncomeChargeable = CommonFunctions.CheckNegative(SalaryAmount + IncomeAdjustment1 + IncomeAdjustment2 + IncomeAdjustment3);
                            IncomeChargeableHigher = CommonFunctions.CheckNegative(SalaryAmountHigher + IncomeAdjustment1 + IncomeAdjustment2 + IncomeAdjustment3);
                            drHeader["Amount"] = IncomeChargeable;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            ReportDesign(drHeader, true, true, lb);
                            dtResult.Rows.Add(drHeader);
                            lb += 1;

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Deductions under Chapter VI A";
                            drHeader["Amount"] = DBNull.Value;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, true, false, lb);
                            lb = lb + 1;

                            // DeductionTotal, shown on the next row, is zero after the reset
                            // unless this call or an earlier one adds to it.
                            AddDeductionRows(ds, dtSalarySheetTemp, dtCompanySettings, dtResult, PreviousEmployer, iEmployeeTransactionID, Hash, bIsForm16A, drFooter, drHeader, ref lb, dtSalaryDetails);

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "A Aggregate of deductible amount under Chapter VI-A";
                            drHeader["SrNo"] = "2";
                            drHeader["Amount"] = DeductionTotal;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, true, true, lb);
                            lb = lb + 1;

                            drHeader = dtResult.NewRow();
                            // A blank spacer row. It gets no IsAmount, no ReportDesign call and no
                            // lb increment.
                            drHeader["Fields"] = string.Empty;
                            drHeader["Amount"] = DBNull.Value;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            dtResult.Rows.Add(drHeader);

                            // Both variants subtract the same DeductionTotal and are then rounded
                            // to the nearest ten, with halves rounded away from zero. For example,
                            // 456785 / 10 = 45678.5 rounds to 45679, giving 456790, while 456784
                            // gives 456780.
                            TotalIncome = CommonFunctions.CheckNegative(IncomeChargeable - DeductionTotal);
                            TotalIncome = Math.Round(TotalIncome / 10, 0, MidpointRounding.AwayFromZero) * 10;
                            TotalIncomeHigher = CommonFunctions.CheckNegative(IncomeChargeableHigher - DeductionTotal);
                            TotalIncomeHigher = Math.Round(TotalIncomeHigher / 10, 0, MidpointRounding.AwayFromZero) * 10;

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Total Income (11+12)";
                            drHeader["SrNo"] = "3";
                            drHeader["Amount"] = TotalIncome;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, true, false, lb);
                            lb = lb + 1;

                            double dRebate = 0;
                            double dRebateHigher = 0;
                            // Tax is computed from the rounded TotalIncome with the employee's
                            // AdditionalInformation table and the whole DataSet. The rebate is
                            // returned through the out parameter and shown as row 5.
                            TaxOnIncome = TaxOnTotalIncome(ds.Tables["AdditionalInformation"], TotalIncome, ds, out dRebate);
                            // The second call writes its rebate to its own variable. The rebate
                            // shown on the certificate therefore belongs to TotalIncome.
                            TaxOnIncomeHigher = TaxOnTotalIncome(ds.Tables["AdditionalInformation"], TotalIncomeHigher, ds, out dRebateHigher);

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Tax on Total Income";
                            drHeader["SrNo"] = "4";
                            drHeader["Amount"] = TaxOnIncome;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Rebate Under Section 87A";
                            drHeader["SrNo"] = "5";
                            drHeader["Amount"] = dRebate;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            // The rebate row is flagged IsAmount false, unlike the tax and
                            // surcharge rows around it.
                            drHeader["IsAmount"] = false;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;

                            // Surcharge depends on both income and the tax just computed, so it
                            // must follow TaxOnTotalIncome for each variant.
                            Surcharge = SurchargeOnIncomeTax(ds.Tables["AdditionalInformation"], TotalIncome, TaxOnIncome);
                            SurchargeHigher = SurchargeOnIncomeTax(ds.Tables["AdditionalInformation"], TotalIncomeHigher, TaxOnIncomeHigher);

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Surcharge";
                            drHeader["SrNo"] = "6";
                            drHeader["Amount"] = Surcharge;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;

                            // Cess takes income, tax and surcharge, so it must come after both.
                            // Each variant uses only its own figures.
                            Cess = EducationCess(ds.Tables["AdditionalInformation"], TotalIncome, TaxOnIncome, Surcharge);
                            CessHigher = EducationCess(ds.Tables["AdditionalInformation"], TotalIncomeHigher, TaxOnIncomeHigher, SurchargeHigher);

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Education Cess";
                            drHeader["SrNo"] = "7";
                            drHeader["Amount"] = Cess;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;

                            // Totals are rounded to whole units with halves away from zero, so
                            // 12345.5 becomes 12346. The second rounding on the row below leaves
                            // this already whole value unchanged.
                            TotalTax = Math.Round(TaxOnIncome + Surcharge + Cess, 0, MidpointRounding.AwayFromZero);
                            TotalTaxHigher = Math.Round(TaxOnIncomeHigher + SurchargeHigher + CessHigher, 0, MidpointRounding.AwayFromZero);

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Tax + Surcharge and Cess";
                            drHeader["SrNo"] = "8";
                            drHeader["Amount"] = Math.Round(TotalTax, 0, MidpointRounding.AwayFromZero);
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, true, true, lb);
                            lb = lb + 1;

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = string.Empty;
                            drHeader["Amount"] = DBNull.Value;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            dtResult.Rows.Add(drHeader);

                            // Relief and the two half-year tax-paid figures are read from this
                            // employee's data. The same three values are subtracted in both the
                            // normal and the Higher variant.
                            Relief = GetSection89Relief(ds, Hash, PreviousEmployer);
                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Credit Under Section 89(1) Through Form 10E (accounting Year 2020 - 21)";
                            drHeader["SrNo"] = "9";
                            drHeader["Amount"] = Relief;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;

                            FirstHalfTaxPaid = GetFirstHalfTaxPaid(ds, Hash, PreviousEmployer);
                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Tax Paid in first 6 Months";
                            drHeader["SrNo"] = "10";
                            drHeader["Amount"] = FirstHalfTaxPaid;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;

                            SecondHalfTaxPaid = GetSecondHalfTaxPaid(ds, Hash, PreviousEmployer);
                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Tax Paid in second 6 Months";
                            drHeader["SrNo"] = "11";
                            drHeader["Amount"] = SecondHalfTaxPaid;
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Balance Till Date";
                            drHeader["SrNo"] = "12";
                            // This Math.Round uses the default midpoint rule, which rounds halves
                            // to the even number, unlike the earlier steps. TotalTax is already
                            // whole, so this only matters when the other figures have fractions.
                            // For example, 12346 − 0 − 6000 − 5000.5 = 1345.5 rounds to 1346.
                            drHeader["Amount"] = Math.Round(TotalTax - Relief - FirstHalfTaxPaid - SecondHalfTaxPaid, 0);
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = true;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;

                            drHeader = dtResult.NewRow();
                            drHeader["Fields"] = "Tax Relief";
                            drHeader["SrNo"] = "13";
                            drHeader["Amount"] = 0d;
                            // Relief and both tax-paid amounts appear in both brackets and cancel,
                            // so the value handed to CheckNegative equals TotalTax −
                            // TotalTaxHigher. For example, 12346 − 15000 = −2654. The figure is
                            // stored in Amount1, while Amount is fixed at 0.
                            drHeader["Amount1"] = CommonFunctions.CheckNegative(TotalTax - Relief - FirstHalfTaxPaid - SecondHalfTaxPaid - (TotalTaxHigher - Relief - FirstHalfTaxPaid - SecondHalfTaxPaid));
                            drHeader["EmployeeTransactionID"] = iEmployeeTransactionID;
                            drHeader["IsParent"] = Conversion.C.Int(Hash["IsParent"]);
                            drHeader["CompanyID"] = Conversion.C.Int(Hash["CompanyID"]);
                            drHeader["UserCompanyID"] = Users.CompanyID;
                            drHeader["IsAmount"] = false;
                            dtResult.Rows.Add(drHeader);
                            ReportDesign(drHeader, false, false, lb);
                            lb = lb + 1;
                        }
                    }
                }
            }

            // Runs once after all IDs, only for the three Form16 forms, and only when both
            // ESSForm_ID and ESS_Client_ID convert to 0. objAdd here is the DAO chosen at the
            // start, so Form16A records through Form27QDao.
            if ((Conversion.C.Str(Hash["FormName"]) == "Form16" || Conversion.C.Str(Hash["FormName"]) == "Form16A" || Conversion.C.Str(Hash["FormName"]) == "Form16Old"))
            {
                if (Conversion.C.Int(Hash["ESSForm_ID"]) == 0 && Conversion.C.Int(Hash["ESS_Client_ID"]) == 0)
                {
                    HybridDictionary hHistory = new HybridDictionary();
                    hHistory["TaskName"] = "AddSalary";
                    hHistory["ResultType"] = Hash["FormName"];
                    hHistory["FormName"] = "InsertForm16AHistory";
                    // The dictionary holds references to the report's DataTables, not copies.
                    // PrepareForm16Format1 runs after they are stored and before InsertData, so
                    // any change it makes to these same table objects is what InsertData receives.
                    hHistory["EmployeeDetails"] = dsReport.Tables["Result"];
                    hHistory["SalaryDetails"] = dsReport.Tables["EmployeeDetails"];
                    hHistory["CertificateInformation"] = dsReport.Tables["SalaryDetails"];
                    hHistory["YearID"] = Hash["YearID"];
                    if (Hash.Contains("IsNewFormat") && Conversion.C.Bool(Hash["IsNewFormat"]))
                    {
                        PrepareForm16Format1(dsReport);
                    }
                    hHistory["IsParent"] = Hash["IsParent"];
                    hHistory["CompanyID"] = Hash["CompanyID"];
                    objAdd.InsertData(hHistory, out strMessage);
                }
            }

            // Both session entries are removed on every call, whatever the form, so this needs a
            // live HttpContext.Current with session state.
            HttpContext.Current.Session.Remove("Employee");
            HttpContext.Current.Session.Remove("SelectedEmployee");
            // Exactly one company row is added per call, however many IDs were processed.
            DataRow drCompany = dtCompanyDetails.NewRow();
            // Falls back to the logged-in company's name when the TAN-level TDS company name is an
            // empty string.
            if (TAN.TDSCompanyName != string.Empty)
            {
                drCompany["CompanyName"] = TAN.TDSCompanyName;
            }
            else
            {
                drCompany["CompanyName"] = Users.CompanyName;
            }
            // Only Form16 takes the PAN from the first row of dtTemp, the extra table of the last
            // processed ID. If no ID reached that table, CompanyPan stays unset. Form16Old,
            // although it also fills dtTemp, uses TAN.CompanyPAN like every other form.
            if (Conversion.C.Str(Hash["FormName"]) == "Form16")
            {
                if (dtTemp != null)
                {
                    drCompany["CompanyPan"] = dtTemp.Rows[0]["PAN"];
                }
            }
            else
            {
                drCompany["CompanyPan"] = TAN.CompanyPAN;
            }
            drCompany["TanNo"] = TAN.TanRegistrationNo;
            drCompany["TanTdsCircle"] = TAN.TanTdsCircle;
            // FinancialYear is filled from the accounting year and Year from the assessment year,
            // both read from AppManager.
            drCompany["FinancialYear"] = AppManager.AccountingYear;
            drCompany["Year"] = AppManager.AssessmentYear;
            drCompany["ResidentialAddress"] = TAN.TanRegistrationAddress;
            drCompany["Address"] = TAN.TanRegistrationAddress1;
            drCompany["Address1"] = TAN.TanRegistrationAddress2;
            drCompany["Address2"] = TAN.TanRegistrationAddress3;
            drCompany["Address3"] = TAN.TanRegistrationAddress4;
            drCompany["Address4"] = TAN.TanRegistrationCity;
            drCompany["Pincode"] = TAN.TanRegistrationPincode;
            drCompany["State"] = TAN.TanRegistrationState;
            // Only the start of the period is taken from the request. No end date is set on this
            // row.
            drCompany["PeriodFrom"] = Conversion.C.Date(Hash["DateFrom"]);
            drCompany["CompanyID"] = Users.CompanyID;
            drCompany["ResidentialAddress2"] = TAN.TanRegistrationCitAddress;
            drCompany["TANCityAddress"] = TAN.TanRegistrationCitCity;
            drCompany["TANPincode"] = TAN.TanRegistrationCitPincode;
            dtCompanyDetails.Rows.Add(drCompany);
            // The typed DSReports dataset is returned as object, so callers must cast it before
            // reading the Result, EmployeeDetails, AdditionalInformation and CompanyDetails
            // tables.
            return dsReport;
        }
    }
}
