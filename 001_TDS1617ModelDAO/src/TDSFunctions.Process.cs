/*
 * Builds a per-employee tax computation report. For each ID in the comma-separated EmployeeID
 * entry of the request dictionary, it loads a multi-table data set through a data-access object
 * chosen by ProcessType, names and merges those tables, and appends labelled amount rows to the
 * ReportData table of a DSReports data set. The loaded tables, the settings table and a by-ref
 * page counter go to helper methods of the same partial class. The income and tax totals live in
 * static members that Process resets for each employee and then reads after the helper calls. The
 * two 12Q process types and VIEWTAN report progress, and the 12Q types can also write the report
 * tables back through InsertData. The run ends by adding one company/TAN header row, and the
 * filled data set is returned as object.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Diagnostics;
using EasyPay;
using EasyPay.Model.DAO;
using CALDABEX.Core;

namespace TDS1617.Model.DAO
{
    public partial class TDSFunctions
    {
        public static object Process(HybridDictionary Hash)
        {
            // The process ID is keyed by ProcessType, and every later ProgressInfo.SetEntityStatus
            // call in this run reports under it.
            string ProcID = GetNextProcID(Conversion.C.Str(Hash["ProcessType"]));
            // A single status object is created here and then changed and re-sent on each loop
            // pass, so it is never recreated per employee.
            EntityProgStatus Status = new EntityProgStatus();

            // Only the three process types that report progress start from a zeroed status; for
            // the other types the status object is never sent.
            if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QPRO" || Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QEFILING" || Conversion.C.Str(Hash["ProcessType"]) == "VIEWTAN")
            {
                Status.Count = 0;
                Status.CurrentPosition = 0;
                Status.Name = string.Empty;
                Status.Status = 0;
            }

            // ReportData, PDBPData, ChallanData, Header and EmployeeHeader are filled across all
            // employees of this call and returned together at the end, so rows from every employee
            // accumulate in the same tables.
            var dsReport = new Dataset.DSReports();
            var dtReportData = dsReport.Tables["ReportData"];
            var dtPDBPData = dsReport.Tables["PDBPData"];
            var dtChallanData = dsReport.Tables["ChallanData"];
            var dtHeader = dsReport.Tables["Header"];
            var dtEmployeeHeader = dsReport.Tables["EmployeeHeader"];

            // The EmployeeID entry is read once here as a comma-separated list. Inside the loop
            // the same dictionary key is overwritten with one ID at a time, so after the call it
            // holds the last ID that was processed.
            var strEmployeeIDs = Conversion.C.Str(Hash["EmployeeID"]);
            var strEmployeeIDsArray = strEmployeeIDs.Split(',');

            string PostingDate = string.Empty;
            string argOutStr = string.Empty;
            // Only VIEWTAN sets this flag to true, and it is then passed unchanged to each helper
            // call below.
            bool blnProcessCompleted = (Conversion.C.Str(Hash["ProcessType"]) == "VIEWTAN");
            // LoadSettings fills PostingDate through its out parameter, and that value is stored
            // as ProcessPostingDate for every employee. The header row at the end reads the
            // separate PostingDate entry of the request dictionary instead.
            var dtPBSettings = LoadSettings(Hash, out PostingDate);

            // Inside the loop, this object is used only for GetStringData, which produces the
            // months string for each employee.
            var TDSCalculationDO = (IDao)ObjectFactory.CreateObject("TDSCalculationDO");
            // Only the four ProcessType values tested below give this DAO a value; it is used for
            // each employee's SelectDataSet and for the final InsertData.
            IDao TDSDeductorMonthlyTripped = null;
            string strModule = string.Empty;

            // strModule is used only in the progress description text, so an unrecognised type
            // leaves it empty and leaves the DAO null.
            if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING24QLE")
            {
                strModule = "POSTING24QLE";
                TDSDeductorMonthlyTripped = (IDao)ObjectFactory.CreateObject("TDSDeductorMonthlyTripped");
            }
            else if (Conversion.C.Str(Hash["ProcessType"]) == "VIEWTAN")
            {
                strModule = "VIEWTAN";
                TDSDeductorMonthlyTripped = (IDao)ObjectFactory.CreateObject("TDSDeductorMonthlyTrippedARL");
            }
            else if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QPRO" || Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QEFILING")
            {
                if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QPRO")
                {
                    strModule = "POSTING12QPRO";
                }
                else if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QEFILING")
                {
                    strModule = "POSTING12QEFILING";
                }

                TDSDeductorMonthlyTripped = (IDao)ObjectFactory.CreateObject("TDSEmployeeMonthlyTripped");
            }

            // For the 12Q types this is reassigned for each loaded employee, so after the loop it
            // holds the arrears table of the last one.
            DataTable dtArrears = null;

            // Each array entry is one pass. With "12,15,0", for example, three passes run, but the
            // entry that converts to 0 is skipped by the check below.
            for (int i = 0; i < strEmployeeIDsArray.Length; i++)
            {
                if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QPRO" || Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QEFILING" || Conversion.C.Str(Hash["ProcessType"]) == "VIEWTAN")
                {
                    // Count is the number of entries in the list, including any that are skipped,
                    // and CurrentPosition is zero-based. With three IDs the reported positions are
                    // 0, 1 and 2.
                    Status.Count = strEmployeeIDsArray.Length;
                    Status.CurrentPosition = i;
                    Status.Description = "Fetching datafrom database - " + strModule + "... ";

                    if (Status.CurrentPosition == Status.Count)
                    {
                        Status.CurrentPosition = Status.Count - 1;
                    }

                    ProgressInfo.SetEntityStatus(ProcID, Status);
                }

                // These static totals are shared with the helper methods, so they are reset before
                // each employee to stop one employee's amounts carrying into the next.
                GrossIncome = 0;
                GrossIncomeOnSalary = 0;
                PreviousEmployerIncome = 0;
                OtherSourcesIncome = 0;
                HousePropertyIncome = 0;
                TotalIncome = 0;
                TotalIncomeOnSalary = 0;
                TotalDeductions = 0;
                TaxableIncome = 0;
                TaxableIncomeOnSalary = 0;
                IncomeTax = 0;
                IncomeTaxOnSalary = 0;
                Surcharge = 0;
                SurchargeOnSalary = 0;
                EducationCess = 0;
                EducationCessOnSalary = 0;
                TotalTax = 0;
                TotalTaxOnSalary = 0;
                OtherPetrolAmountPaid = 0;
                OtherMotorAmountPaid = 0;
                OtherIncomeAmountPaid = 0;
                TotalAllowance = 0;
                TotalExemptAllowance = 0;

                int EmployeeID = Conversion.C.Int(strEmployeeIDsArray[i]);

                // Entries that do not convert to a positive ID produce no report rows and no data
                // access, but they still count in the progress total.
                if (EmployeeID > 0)
                {
                    // These writes change the caller's dictionary, and the months string must be
                    // stored before SelectDataSet, which receives the same dictionary.
                    Hash["ProcessPostingDate"] = PostingDate;
                    Hash["EmployeeID"] = EmployeeID;
                    string strMonths = TDSCalculationDO.GetStringData(Hash, out argOutStr);
                    Hash["Months"] = strMonths;
                    Hash["AppManagerMonths"] = TAN.TanRegistrationMarchToFeb;
                    Hash["AppManagerPostingDate"] = TAN.TanregistrationLeaveEncashExemption;
                    // When this returns null the employee is skipped without rows. Otherwise the
                    // code requires at least 14 tables in a fixed order.
                    DataSet InputTablesDataSet = TDSDeductorMonthlyTripped.SelectDataSet(Hash, out argOutStr);

                    if ((!((InputTablesDataSet == null))))
                    {
                        // Tables are named by position so that the code below, and the helpers
                        // that receive InputTablesDataSet, can refer to them by name. A change to
                        // the order the DAO returns would silently mislabel them.
                        InputTablesDataSet.Tables[0].TableName = "NonPerksandBalances";
                        InputTablesDataSet.Tables[1].TableName = "TDSMonthlyTrippedHeader";
                        InputTablesDataSet.Tables[2].TableName = "EmployeeAddress";
                        InputTablesDataSet.Tables[3].TableName = "EmployeeBasicHeader";
                        InputTablesDataSet.Tables[4].TableName = "Challan";
                        InputTablesDataSet.Tables[5].TableName = "TDSMonthlyTrippedLine";
                        InputTablesDataSet.Tables[6].TableName = "DeductorHeader";
                        InputTablesDataSet.Tables[7].TableName = "EmployeeHRAParameter";
                        InputTablesDataSet.Tables[8].TableName = "EmployeeARL";
                        InputTablesDataSet.Tables[9].TableName = "EmployeeDependentDetails";
                        InputTablesDataSet.Tables[10].TableName = "Employee80CSection";
                        InputTablesDataSet.Tables[11].TableName = "EmployeeHeader";
                        InputTablesDataSet.Tables[12].TableName = "PreviousService";
                        InputTablesDataSet.Tables[13].TableName = "EmployeeCommunication";
                        // intTableCount marks the index of the first optional table after the
                        // fixed fourteen.
                        int intTableCount = 14;

                        // For the two 12Q types, table 14 is the arrears table, which moves the
                        // optional tables up by one index. For example, a 12Q set of 19 tables has
                        // RentDetails at 15 and IncomeFromOtherSources at 18.
                        if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QPRO" || Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QEFILING")
                        {
                            dtArrears = InputTablesDataSet.Tables[14];
                            intTableCount = intTableCount + 1;
                        }

                        // When any table follows, the next four are named in order and merged into
                        // the fixed tables below.
                        if (InputTablesDataSet.Tables.Count > intTableCount)
                        {
                            InputTablesDataSet.Tables[intTableCount].TableName = "RentDetails";
                            InputTablesDataSet.Tables[intTableCount + 1].TableName = "OtherTDSMonthlyTrippedHeader";
                            InputTablesDataSet.Tables[intTableCount + 2].TableName = "EmployeeAdditionalInfo";
                            InputTablesDataSet.Tables[intTableCount + 3].TableName = "IncomeFromOtherSources";

                            // Each OtherTDSMonthlyTrippedHeader row is appended to EmployeeAddress
                            // with only its ID, department, designation, sex, citizenship and PAN
                            // columns filled; the other columns keep their defaults.
                            for (int Rows = 0; Rows <= InputTablesDataSet.Tables["OtherTDSMonthlyTrippedHeader"].Rows.Count - 1; Rows++)
                            {
                                DataRow dr = InputTablesDataSet.Tables["EmployeeAddress"].NewRow();
                                dr["EmployeeID"] = InputTablesDataSet.Tables["OtherTDSMonthlyTrippedHeader"].Rows[Rows]["EmployeeID"];
                                dr["DepartmentName"] = InputTablesDataSet.Tables["OtherTDSMonthlyTrippedHeader"].Rows[Rows]["DepartmentName"];
                                dr["DesignationName"] = InputTablesDataSet.Tables["OtherTDSMonthlyTrippedHeader"].Rows[Rows]["DesignationName"];
                                dr["Sex"] = InputTablesDataSet.Tables["OtherTDSMonthlyTrippedHeader"].Rows[Rows]["Sex"];
                                dr["IsCitizen"] = InputTablesDataSet.Tables["OtherTDSMonthlyTrippedHeader"].Rows[Rows]["IsCitizen"];
                                dr["PAN"] = InputTablesDataSet.Tables["OtherTDSMonthlyTrippedHeader"].Rows[Rows]["PAN"];
                                InputTablesDataSet.Tables["EmployeeAddress"].Rows.Add(dr);
                            }

                            // Each EmployeeAdditionalInfo row becomes an extra Challan row
                            // carrying company, period, amount and payment fields, so later
                            // readers of Challan see these rows together with the loaded ones.
                            for (int Rows = 0; Rows <= InputTablesDataSet.Tables["EmployeeAdditionalInfo"].Rows.Count - 1; Rows++)
                            {
                                DataRow dr = InputTablesDataSet.Tables["Challan"].NewRow();
                                dr["CompanyID"] = InputTablesDataSet.Tables["EmployeeAdditionalInfo"].Rows[Rows]["CompanyID"];
                                dr["FromDate"] = InputTablesDataSet.Tables["EmployeeAdditionalInfo"].Rows[Rows]["FromDate"];
                                dr["ToDate"] = InputTablesDataSet.Tables["EmployeeAdditionalInfo"].Rows[Rows]["ToDate"];
                                dr["EmployeeID"] = InputTablesDataSet.Tables["EmployeeAdditionalInfo"].Rows[Rows]["EmployeeID"];
                                dr["Amount"] = InputTablesDataSet.Tables["EmployeeAdditionalInfo"].Rows[Rows]["Amount"];
                                dr["PaymentDate"] = InputTablesDataSet.Tables["EmployeeAdditionalInfo"].Rows[Rows]["PaymentDate"];
                                dr["PaymentMode"] = InputTablesDataSet.Tables["EmployeeAdditionalInfo"].Rows[Rows]["PaymentMode"];
                                InputTablesDataSet.Tables["Challan"].Rows.Add(dr);
                            }

                            // Each RentDetails row is appended to TDSMonthlyTrippedLine, carrying
                            // its Chapter VI-A name and amount along with ID, department and
                            // payment date.
                            for (int Rows = 0; Rows <= InputTablesDataSet.Tables["RentDetails"].Rows.Count - 1; Rows++)
                            {
                                DataRow dr = InputTablesDataSet.Tables["TDSMonthlyTrippedLine"].NewRow();
                                dr["EmployeeID"] = InputTablesDataSet.Tables["RentDetails"].Rows[Rows]["EmployeeID"];
                                dr["DepartmentName"] = InputTablesDataSet.Tables["RentDetails"].Rows[Rows]["DepartmentName"];
                                dr["PaymentDate"] = InputTablesDataSet.Tables["RentDetails"].Rows[Rows]["PaymentDate"];
                                dr["ChapterVIAName"] = InputTablesDataSet.Tables["RentDetails"].Rows[Rows]["ChapterVIAName"];
                                dr["ChapterVIAAmount"] = InputTablesDataSet.Tables["RentDetails"].Rows[Rows]["ChapterVIAAmount"];
                                InputTablesDataSet.Tables["TDSMonthlyTrippedLine"].Rows.Add(dr);
                            }

                            // Only the first IncomeFromOtherSources row is used, and only its two
                            // address lines are copied.
                            if (InputTablesDataSet.Tables["IncomeFromOtherSources"].Rows.Count > 0)
                            {
                                DataRow dtRowPBAddress;

                                // If EmployeeBasicHeader has no row, a new detached row is built
                                // for this employee. Otherwise the existing first row is changed
                                // in place.
                                if (InputTablesDataSet.Tables["EmployeeBasicHeader"].Rows.Count == 0)
                                {
                                    dtRowPBAddress = InputTablesDataSet.Tables["EmployeeBasicHeader"].NewRow();
                                    dtRowPBAddress["EmployeeID"] = EmployeeID;
                                }
                                else
                                {
                                    dtRowPBAddress = InputTablesDataSet.Tables["EmployeeBasicHeader"].Rows[0];
                                }

                                dtRowPBAddress["AddressLine11"] = InputTablesDataSet.Tables["IncomeFromOtherSources"].Rows[0]["AddressLine11"];
                                dtRowPBAddress["AddressLine21"] = InputTablesDataSet.Tables["IncomeFromOtherSources"].Rows[0]["AddressLine21"];

                                // The count is still zero only when the row above was newly
                                // created, because NewRow does not add the row to the table. Only
                                // then does it need adding, and an existing row must not be added
                                // twice.
                                if (InputTablesDataSet.Tables["EmployeeBasicHeader"].Rows.Count == 0)
                                {
                                    InputTablesDataSet.Tables["EmployeeBasicHeader"].Rows.Add(dtRowPBAddress);
                                }
                            }
                        }

                        // At most one EmployeeHeader row is copied per employee, taken from the
                        // first loaded row, and only the listed columns are set.
                        if (InputTablesDataSet.Tables["EmployeeHeader"].Rows.Count > 0)
                        {
                            DataRow dtRowProfessionalTax = dtEmployeeHeader.NewRow();
                            dtRowProfessionalTax["ProfessionalTax"] = InputTablesDataSet.Tables["EmployeeHeader"].Rows[0]["ProfessionalTax"];
                            dtRowProfessionalTax["OtherPerks"] = InputTablesDataSet.Tables["EmployeeHeader"].Rows[0]["OtherPerks"];
                            dtRowProfessionalTax["OtherInterests"] = InputTablesDataSet.Tables["EmployeeHeader"].Rows[0]["OtherInterests"];
                            dtRowProfessionalTax["OtherAllowance"] = InputTablesDataSet.Tables["EmployeeHeader"].Rows[0]["OtherAllowance"];
                            dtRowProfessionalTax["CompanyID"] = InputTablesDataSet.Tables["EmployeeHeader"].Rows[0]["CompanyID"];
                            dtRowProfessionalTax["DesignationName"] = InputTablesDataSet.Tables["EmployeeHeader"].Rows[0]["DesignationName"];
                            dtRowProfessionalTax["DateOfInc"] = InputTablesDataSet.Tables["EmployeeHeader"].Rows[0]["DateOfInc"];
                            dtRowProfessionalTax["CityName"] = InputTablesDataSet.Tables["EmployeeHeader"].Rows[0]["CityName"];
                            dtEmployeeHeader.Rows.Add(dtRowProfessionalTax);
                        }

                        // NonPerksandBalances is the gate for the whole computation: when it has
                        // no rows, no report rows are added for this employee, although the merges
                        // above have already been done.
                        DataTable dtHeaderDetails = InputTablesDataSet.Tables["NonPerksandBalances"];

                        if (dtHeaderDetails.Rows.Count > 0)
                        {
                            DataRow otherTaxableIncomeModDataRow = null;
                            DataRow dtRowChallan = null;
                            // Page numbering restarts at 1 for each employee. It advances by one
                            // after each row that gets a ReportDesign call, and the helpers can
                            // advance it further through ref.
                            double dbPageNumber = 1;

                            // SetEmployeeMonthValues runs first; it receives the null row
                            // variables and the counter by ref and adds its rows to ReportData and
                            // PDBPData before the section rows below.
                            SetEmployeeMonthValues(InputTablesDataSet, dtHeaderDetails, dtPBSettings, dtReportData, dtPDBPData, EmployeeID, Hash, blnProcessCompleted, otherTaxableIncomeModDataRow, dtRowChallan, ref dbPageNumber);

                            // Section heading row with no amount. This pattern of adding a row to
                            // ReportData, calling ReportDesign with the current page and then
                            // incrementing the counter repeats for the rows that follow.
                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "E. Tax on other Income/Deductions during the month";
                            dtRowChallan["TotalAmount"] = DBNull.Value;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, true, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // The clone copies only the PDBPData schema, so the loop below is the
                            // only source of rows for dtChallanData1.
                            DataTable dtChallanData1 = new DataTable();
                            dtChallanData1 = dtPDBPData.Clone();

                            // Walks PDBPData backwards from the last row and stops at the first
                            // row of another employee, so only this employee's trailing rows are
                            // taken, in reverse order. If the last row belongs to someone else,
                            // nothing is copied.
                            for (int Rows = dtPDBPData.Rows.Count - 1; Rows >= 0; Rows += -1)
                            {
                                if (Conversion.C.Int(dtPDBPData.Rows[Rows]["EmployeeID"]) != EmployeeID)
                                    break;
                                dtChallanData1.ImportRow(dtPDBPData.Rows[Rows]);
                            }

                            // The three challan helpers run in this order on the same tables and
                            // page counter, and each can add rows and advance the counter before
                            // the next one starts.
                            ChallanOneMissingAmount(InputTablesDataSet, dtHeaderDetails, dtPBSettings, dtReportData, dtChallanData1, EmployeeID, Hash, blnProcessCompleted, otherTaxableIncomeModDataRow, dtRowChallan, ref dbPageNumber);
                            ChallanOneMissingAmountFormat1(InputTablesDataSet, dtHeaderDetails, dtPBSettings, dtReportData, dtChallanData1, EmployeeID, Hash, blnProcessCompleted, otherTaxableIncomeModDataRow, dtRowChallan, ref dbPageNumber);
                            ChallanOneMissingAmountFormat2(InputTablesDataSet, dtHeaderDetails, dtPBSettings, dtReportData, dtChallanData1, EmployeeID, Hash, blnProcessCompleted, otherTaxableIncomeModDataRow, dtRowChallan, ref dbPageNumber);

                            // Section F row; its amount is the total income computed just below,
                            // once the helpers have run.
                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "F. Tax and Cess Paid / Deducted";
                            dtRowChallan["CTO"] = "TDS on";
                            // Within this method GrossIncome and the three other incomes are only ever
                            // zeroed, so their values here come from the helper calls above. This
                            // line must stay after those calls.
                            TotalIncome = TDS1617.Mst.CommonFunctions.CheckNegative(GrossIncome + PreviousEmployerIncome + OtherSourcesIncome + HousePropertyIncome);
                            // The on-salary total uses GrossIncomeOnSalary in place of
                            // GrossIncome, but it adds the same three other incomes. It is never
                            // shown directly and only feeds the salary-only tax chain.
                            TotalIncomeOnSalary = TDS1617.Mst.CommonFunctions.CheckNegative(GrossIncomeOnSalary + PreviousEmployerIncome + OtherSourcesIncome + HousePropertyIncome);
                            dtRowChallan["TotalAmount"] = TotalIncome;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            ReportDesign(dtRowChallan, true, true, dbPageNumber);
                            dtReportData.Rows.Add(dtRowChallan);
                            dbPageNumber = dbPageNumber + 1;

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["TotalAmount"] = DBNull.Value;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, true, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // Amountofincome is the only call in this method that also receives
                            // the report's ChallanData table, which is later sent back as DtPDBP.
                            Amountofincome(InputTablesDataSet, dtHeaderDetails, dtPBSettings, dtReportData, dtChallanData1, EmployeeID, Hash, blnProcessCompleted, otherTaxableIncomeModDataRow, dtRowChallan, ref dbPageNumber, dtChallanData);

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "E. Other Income/Deductions during the month";
                            dtRowChallan["CTO"] = "Total";
                            // Within this method TotalDeductions is only zeroed, so the total
                            // shown here depends on what the helper calls above left in it.
                            dtRowChallan["TotalAmount"] = TotalDeductions;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, true, true, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // This spacer row has no Active value and gets no ReportDesign call,
                            // so it does not advance the page counter.
                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = string.Empty;
                            dtRowChallan["TotalAmount"] = DBNull.Value;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtReportData.Rows.Add(dtRowChallan);

                            // Deductions are subtracted from both income totals, and each result
                            // passes through CheckNegative before it is rounded.
                            TaxableIncome = TDS1617.Mst.CommonFunctions.CheckNegative(TotalIncome - TotalDeductions);
                            // Rounds to the nearest multiple of ten, with halves going up. For
                            // example, 123,455 / 10 = 12,345.5, which rounds to 12,346 and gives
                            // 123,460, while 123,454 gives 123,450.
                            TaxableIncome = Math.Round(TaxableIncome / 10, 0, MidpointRounding.AwayFromZero) * 10;
                            TaxableIncomeOnSalary = TDS1617.Mst.CommonFunctions.CheckNegative(TotalIncomeOnSalary - TotalDeductions);
                            TaxableIncomeOnSalary = Math.Round(TaxableIncomeOnSalary / 10, 0, MidpointRounding.AwayFromZero) * 10;

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Otherwise Taxable";
                            dtRowChallan["TotalAmount"] = TaxableIncome;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, true, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // Income tax is computed twice from the same EmployeeHeader table:
                            // once on the full taxable income for display, and once on the
                            // salary-only figure for the last row.
                            IncomeTax = CalculateIncomeTax(InputTablesDataSet.Tables["EmployeeHeader"], TaxableIncome, InputTablesDataSet);
                            IncomeTaxOnSalary = CalculateIncomeTax(InputTablesDataSet.Tables["EmployeeHeader"], TaxableIncomeOnSalary, InputTablesDataSet);

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Income Tax";
                            dtRowChallan["TotalAmount"] = IncomeTax;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, false, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // Surcharge takes the income tax just computed, and cess below takes
                            // both tax and surcharge, so these three steps must keep this order.
                            Surcharge = CalculateSurcharge(InputTablesDataSet.Tables["EmployeeHeader"], TaxableIncome, IncomeTax);
                            SurchargeOnSalary = CalculateSurcharge(InputTablesDataSet.Tables["EmployeeHeader"], TaxableIncomeOnSalary, IncomeTaxOnSalary);

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Surcharge";
                            dtRowChallan["TotalAmount"] = Surcharge;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, false, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // Only the full-income cess is shown; the on-salary cess goes only
                            // into TotalTaxOnSalary.
                            EducationCess = CalculateEducationCess(InputTablesDataSet.Tables["EmployeeHeader"], TaxableIncome, IncomeTax, Surcharge);
                            EducationCessOnSalary = CalculateEducationCess(InputTablesDataSet.Tables["EmployeeHeader"], TaxableIncomeOnSalary, IncomeTaxOnSalary, SurchargeOnSalary);

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Education Cess";
                            dtRowChallan["TotalAmount"] = EducationCess;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, false, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // For example, income tax 100,000, surcharge 10,000 and cess 3,300
                            // give a total tax of 113,300.
                            TotalTax = IncomeTax + Surcharge + EducationCess;
                            TotalTaxOnSalary = IncomeTaxOnSalary + SurchargeOnSalary + EducationCessOnSalary;

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Grand Total";
                            dtRowChallan["TotalAmount"] = TotalTax;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, true, true, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // A second spacer row that, like the earlier one, has no Active value
                            // and does not advance the page.
                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = string.Empty;
                            dtRowChallan["TotalAmount"] = DBNull.Value;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtReportData.Rows.Add(dtRowChallan);

                            // The three tax-paid amounts are all read from this employee's
                            // dtChallanData1 rows, which the challan helpers received earlier as
                            // well.
                            OtherPetrolAmountPaid = GetPetrolTaxPaid(InputTablesDataSet, Hash, dtChallanData1);

                            // The petrol row gets a page number, but unlike its neighbours it sets
                            // no Active value.
                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Petrol";
                            dtRowChallan["TotalAmount"] = OtherPetrolAmountPaid;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, false, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            OtherMotorAmountPaid = GetMotorCarTaxPaid(InputTablesDataSet, Hash, dtChallanData1);

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Motor Car";
                            dtRowChallan["TotalAmount"] = OtherMotorAmountPaid;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, false, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            OtherIncomeAmountPaid = GetOtherIncomeTaxPaid(InputTablesDataSet, Hash, dtChallanData1);

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Other Income/Deductions";
                            dtRowChallan["TotalAmount"] = OtherIncomeAmountPaid;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, false, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Total";
                            // Net tax after the three paid amounts. Continuing the example,
                            // 113,300 − 5,000 − 2,000 − 1,300 = 105,000.
                            dtRowChallan["TotalAmount"] = TotalTax - OtherPetrolAmountPaid - OtherMotorAmountPaid - OtherIncomeAmountPaid;
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = true;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, false, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;

                            // The last row for each employee is marked inactive and shows 0 as its
                            // total, while its tax share goes into the OtherThanSalary column.
                            dtRowChallan = dtReportData.NewRow();
                            dtRowChallan["Heading"] = "";
                            dtRowChallan["CTO"] = "Salary @";
                            dtRowChallan["TotalAmount"] = 0d;
                            // The three paid amounts cancel out, so the argument equals TotalTax −
                            // TotalTaxOnSalary. For example, 50,000 and 42,000 pass 8,000 to
                            // CheckNegative.
                            dtRowChallan["OtherThanSalary"] = TDS1617.Mst.CommonFunctions.CheckNegative(TotalTax - OtherPetrolAmountPaid - OtherMotorAmountPaid - OtherIncomeAmountPaid - (TotalTaxOnSalary - OtherPetrolAmountPaid - OtherMotorAmountPaid - OtherIncomeAmountPaid));
                            dtRowChallan["EmployeeID"] = EmployeeID;
                            dtRowChallan["FromDate"] = Conversion.C.Int(Hash["FromDate"]);
                            dtRowChallan["ToDate"] = Conversion.C.Int(Hash["ToDate"]);
                            dtRowChallan["CompanyID"] = EasyPay.Users.CompanyID;
                            dtRowChallan["Active"] = false;
                            dtReportData.Rows.Add(dtRowChallan);
                            ReportDesign(dtRowChallan, false, false, dbPageNumber);
                            dbPageNumber = dbPageNumber + 1;
                        }
                    }
                }
            }

            HybridDictionary hashTan;

            // Write-back runs only for the two 12Q types and uses the DAO created for them, after
            // every employee has been processed.
            if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QPRO" || Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QEFILING")
            {
                // Both Generate and RandomCaseNo must convert to 0. The report tables are then
                // sent under the FETCHAFTERINSERT type, with the caller's type kept as
                // OriginalProcessType.
                if (Conversion.C.Int(Hash["Generate"]) == 0 && Conversion.C.Int(Hash["RandomCaseNo"]) == 0)
                {
                    hashTan =new HybridDictionary();
                    hashTan["FormNameText"] = "Display";
                    hashTan["OriginalProcessType"] = Hash["ProcessType"];
                    hashTan["ProcessType"] = "FETCHAFTERINSERT";
                    hashTan["DtPTDDetails"] = dsReport.Tables["ReportData"];
                    hashTan["DtPBDetails"] = dsReport.Tables["PDBPData"];
                    hashTan["DtPDBP"] = dsReport.Tables["ChallanData"];
                    hashTan["CompanyCode"] = Hash["CompanyCode"];
                    hashTan["FromDate"] = Hash["FromDate"];
                    hashTan["ToDate"] = Hash["ToDate"];
                    TDSDeductorMonthlyTripped.InsertData(hashTan, out argOutStr);
                }
            }

            // These session entries are removed after all employees are processed. The lines need
            // an HTTP context with a session; without one, HttpContext.Current or its Session is
            // null and these calls throw.
            HttpContext.Current.Session.Remove("PageNumber");
            HttpContext.Current.Session.Remove("Format1");
            // Exactly one header row is added per call, whatever the number of employees, using
            // the company and TAN values that are current when the loop ends.
            DataRow drHeader = dtHeader.NewRow();
            drHeader["Data"] = EasyPay.Users.CompanyName;

            // For POSTING12QPRO the PAN comes from row 0 of the last employee's arrears table. If
            // no employee was loaded (dtArrears stays null) or that table has no rows, PersonAPAN
            // is left unset.
            if (Conversion.C.Str(Hash["ProcessType"]) == "POSTING12QPRO")
            {
                if ((dtArrears != null) && dtArrears.Rows.Count > 0)
                {
                    drHeader["PersonAPAN"] = dtArrears.Rows[0]["CompanyPAN"];
                }
            }
            else
            {
                drHeader["PersonAPAN"] = TAN.CompanyPAN;
            }

            // The TAN, circle, address and CIT fields are copied from TAN properties as they are,
            // and the two year fields come from AppManager.
            drHeader["TanNo"] = TAN.TanRegistrationNo;
            drHeader["TanCircle"] = TAN.TanTdsCircle;
            drHeader["AccYear"] = AppManager.AccountingYear;
            drHeader["AssYear"] = AppManager.AssessmentYear;
            drHeader["TanAddressLine"] = TAN.TanRegistrationAddress;
            drHeader["TANAddressLine1"] = TAN.TanRegistrationAddress1;
            drHeader["TANAddressLine2"] = TAN.TanRegistrationAddress2;
            drHeader["TANAddressLine3"] = TAN.TanRegistrationAddress3;
            drHeader["TANAddressLine4"] = TAN.TanRegistrationAddress4;
            drHeader["TANCityName"] = TAN.TanRegistrationCity;
            drHeader["TANPostCode"] = TAN.TanRegistrationPincode;
            drHeader["TANStateName"] = TAN.TanRegistrationState;
            // The header date comes from the request's PostingDate entry, not from the posting
            // date returned by LoadSettings.
            drHeader["Date"] = Conversion.C.Date(Hash["PostingDate"]);
            drHeader["ComapnyID"] = EasyPay.Users.CompanyID;
            drHeader["TanAddressLineCIT"] = TAN.TanRegistrationCitAddress;
            drHeader["TANCityNameCIT"] = TAN.TanRegistrationCitCity;
            drHeader["TANPostCodeCIT"] = TAN.TanRegistrationCitPincode;
            dtHeader.Rows.Add(drHeader);
            // The typed data set is returned as object, so callers must cast it to read its
            // tables.
            return dsReport;
        }
    }
}
