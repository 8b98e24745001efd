/*
 * Builds the fixed set of report tables that this typed DataSet holds in memory, and tells
 * component-model serialization to skip the members tied to the first sixty-seven of them.
 * InitializeDataTables sets the DataSet's XML identity and its constraint and schema modes. It
 * then constructs each table object, keeps it in a private field and adds it to the base Tables
 * collection in one fixed order, so one run on an empty DataSet leaves 187 tables at indices 0 to
 * 186. Each ShouldSerialize method takes no input, reads no state and returns the constant false.
 * Warning 1591 about missing XML documentation is turned off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace EasyPay.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        /// <summary>
        /// The attribute marks the method as non-user code, so a debugger running with Just My Code
        /// steps over it rather than into it. It has the same effect on every method below and
        /// changes nothing at run time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeDataTables() {
            // DataSetName becomes the root element name when the DataSet is written as XML and in
            // its schema. The text comes from StringTable.ResolveString at run time, so changing
            // the lookup key changes the root element name in any XML this DataSet writes.
            this.DataSetName = global::StringTable.ResolveString(143159222);
            // With an empty Prefix, the DataSet's elements are written without a namespace prefix
            // and fall under the namespace assigned on the next line.
            this.Prefix = "";
            // Namespace is the XML namespace used when the DataSet's XML and schema are written
            // and read back. ReadXml matches elements by name and namespace, so this value must
            // agree with the XML being loaded for rows to land in these tables.
            this.Namespace = global::StringTable.ResolveString(142700561);
            // With EnforceConstraints set to true, unique and foreign-key constraints are checked
            // as rows change. Setting it here, before any table exists, cannot throw. Switching it
            // back to true later, while data breaks a constraint, raises a ConstraintException.
            this.EnforceConstraints = true;
            // IncludeSchema makes binary serialization of the DataSet carry the full schema along
            // with the data, so the receiving side can rebuild the tables from the stream.
            // ExcludeSchema is the smaller alternative and is allowed only on typed DataSets.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is first stored in its private field and then added to the base
            // collection, so the typed field and Tables refer to the same object. This first table
            // lands at index 0 when Tables starts empty.
            this.tableReimbursement = new dtReimbursementDataTable();
            // DataTableCollection.Add throws a DuplicateNameException for a table whose name
            // already exists in the collection. A second run of this method on the same instance
            // would therefore fail at this Add if the new table carries the same name as before.
            base.Tables.Add(this.tableReimbursement);
            this.tableDepartment = new dtDepartmentDataTable();
            // Index follows position in this sequence: the department table becomes index 1, the
            // Udf table index 2, and so on. Code that reads Tables by number depends on this
            // order, and inserting a table anywhere shifts every later index by one.
            base.Tables.Add(this.tableDepartment);
            this.tableUdf = new dtUdfDataTable();
            base.Tables.Add(this.tableUdf);
            this.tableCommon = new dtCommonDataTable();
            base.Tables.Add(this.tableCommon);
            this.tableRegion = new dtRegionDataTable();
            base.Tables.Add(this.tableRegion);
            this.tableBranch = new dtBranchDataTable();
            base.Tables.Add(this.tableBranch);
            this.tableGrade = new dtGradeDataTable();
            base.Tables.Add(this.tableGrade);
            this.tableDesignation = new dtDesignationDataTable();
            base.Tables.Add(this.tableDesignation);
            this.tableUnit = new dtUnitDataTable();
            base.Tables.Add(this.tableUnit);
            this.tableProject = new dtProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tableEmployeeCategory = new dtEmployeeCategoryDataTable();
            base.Tables.Add(this.tableEmployeeCategory);
            this.tableDivision = new dtDivisionDataTable();
            base.Tables.Add(this.tableDivision);
            this.tableOtherMaster = new dtOtherMasterDataTable();
            base.Tables.Add(this.tableOtherMaster);
            this.tableChallan = new dtChallanDataTable();
            base.Tables.Add(this.tableChallan);
            this.tableCourse = new dtCourseDataTable();
            base.Tables.Add(this.tableCourse);
            this.tableRating = new dtRatingDataTable();
            base.Tables.Add(this.tableRating);
            this.tableStatus = new dtStatusDataTable();
            base.Tables.Add(this.tableStatus);
            this.tableOffence = new dtOffenceDataTable();
            base.Tables.Add(this.tableOffence);
            this.tableAction = new dtActionDataTable();
            base.Tables.Add(this.tableAction);
            this.tableAssetGroup = new dtAssetGroupDataTable();
            base.Tables.Add(this.tableAssetGroup);
            this.tableAsset = new dtAssetDataTable();
            base.Tables.Add(this.tableAsset);
            this.tableCostCategory = new dtCostCategoryDataTable();
            base.Tables.Add(this.tableCostCategory);
            this.tableCostCenter = new dtCostCenterDataTable();
            base.Tables.Add(this.tableCostCenter);
            this.tablePriority = new dtPriorityDataTable();
            base.Tables.Add(this.tablePriority);
            this.tablePtaxRegistration = new dtPtaxRegistrationDataTable();
            // The five registration tables are added back to back, taking indices 24 through 28.
            base.Tables.Add(this.tablePtaxRegistration);
            this.tablePfRegistration = new dtPfRegistrationDataTable();
            base.Tables.Add(this.tablePfRegistration);
            this.tableEsicRegistration = new dtEsicRegistrationDataTable();
            base.Tables.Add(this.tableEsicRegistration);
            this.tableLwfRegistration = new dtLwfRegistrationDataTable();
            base.Tables.Add(this.tableLwfRegistration);
            this.tableTanRegistration = new dtTanRegistrationDataTable();
            base.Tables.Add(this.tableTanRegistration);
            this.tableEmployeeQualification = new dtEmployeeQualificationDataTable();
            base.Tables.Add(this.tableEmployeeQualification);
            this.tableSalarySummaryIndividual = new dtSalarySummaryIndividualDataTable();
            base.Tables.Add(this.tableSalarySummaryIndividual);
            this.tableEmployeeWorkExperience = new dtEmployeeWorkExperienceDataTable();
            base.Tables.Add(this.tableEmployeeWorkExperience);
            this.tableEmployeeFamilyMembers = new dtEmployeeFamilyMembersDataTable();
            base.Tables.Add(this.tableEmployeeFamilyMembers);
            this.tableEmployeeHobbies = new dtEmployeeHobbiesDataTable();
            base.Tables.Add(this.tableEmployeeHobbies);
            this.tableEmployeeAchievement = new dtEmployeeAchievementDataTable();
            base.Tables.Add(this.tableEmployeeAchievement);
            this.tablePFEmployee = new dtPFEmployeeDataTable();
            // Payroll-fund and ESIC tables are interleaved here. The PF employee table is at 35,
            // PF common at 36, ESIC challan at 37, ESIC common at 38 and PF reconciliation at 40.
            base.Tables.Add(this.tablePFEmployee);
            this.tablePFCommon = new dtPFCommonDataTable();
            base.Tables.Add(this.tablePFCommon);
            this.tableESICChallan = new dtESICChallanDataTable();
            base.Tables.Add(this.tableESICChallan);
            this.tableESICCommon = new dtESICCommonDataTable();
            base.Tables.Add(this.tableESICCommon);
            this.tableVPFRate = new dtVPFRateDataTable();
            base.Tables.Add(this.tableVPFRate);
            this.tablePFReconciliation = new dtPFReconciliationDataTable();
            base.Tables.Add(this.tablePFReconciliation);
            this.tableIncomeTax = new dtIncomeTaxDataTable();
            // A table's index equals the number of tables added before it. Forty-one tables
            // precede the income tax table, so it sits at index 41.
            base.Tables.Add(this.tableIncomeTax);
            this.tableProfessionTax = new dtProfessionTaxDataTable();
            base.Tables.Add(this.tableProfessionTax);
            this.tableOverTime = new dtOverTimeDataTable();
            base.Tables.Add(this.tableOverTime);
            this.tableHours = new dtHoursDataTable();
            base.Tables.Add(this.tableHours);
            this.tablePTaxChallan = new dtPTaxChallanDataTable();
            base.Tables.Add(this.tablePTaxChallan);
            this.tableLWFChallan = new dtLWFChallanDataTable();
            base.Tables.Add(this.tableLWFChallan);
            this.tableESICForm7H = new dtESICForm7HDataTable();
            base.Tables.Add(this.tableESICForm7H);
            this.tableBonus = new dtBonusDataTable();
            base.Tables.Add(this.tableBonus);
            this.tableBonusDetail = new dtBonusDetailDataTable();
            base.Tables.Add(this.tableBonusDetail);
            this.tableLeaveSheetDetails = new dtLeaveSheetDetailsDataTable();
            base.Tables.Add(this.tableLeaveSheetDetails);
            this.tableTransferPromotion = new dtTransferPromotionDataTable();
            base.Tables.Add(this.tableTransferPromotion);
            this.tableTransferPromotionEmployee = new dtTransferPromotionEmployeeDataTable();
            base.Tables.Add(this.tableTransferPromotionEmployee);
            this.tableLeaveSheetDisplayCode = new dtLeaveSheetDisplayCodeDataTable();
            base.Tables.Add(this.tableLeaveSheetDisplayCode);
            this.tableIncrement = new dtIncrementDataTable();
            base.Tables.Add(this.tableIncrement);
            this.tablePaySlipAttendanceDisplayDetails = new dtPaySlipAttendanceDisplayDetailsDataTable();
            base.Tables.Add(this.tablePaySlipAttendanceDisplayDetails);
            this.tableActivityCheckList = new dtActivityCheckListDataTable();
            base.Tables.Add(this.tableActivityCheckList);
            this.tableTraining = new dtTrainingDataTable();
            base.Tables.Add(this.tableTraining);
            this.tableLicDetails = new dtLicDetailsDataTable();
            base.Tables.Add(this.tableLicDetails);
            this.tableTarget = new dtTargetDataTable();
            base.Tables.Add(this.tableTarget);
            this.tableReportingTo = new dtReportingToDataTable();
            base.Tables.Add(this.tableReportingTo);
            this.tableDiscipline = new dtDisciplineDataTable();
            base.Tables.Add(this.tableDiscipline);
            this.tableEmployeeAppraisal = new dtEmployeeAppraisalDataTable();
            base.Tables.Add(this.tableEmployeeAppraisal);
            this.tableGratuity = new dtGratuityDataTable();
            base.Tables.Add(this.tableGratuity);
            this.tableEmployeeAssets = new dtEmployeeAssetsDataTable();
            base.Tables.Add(this.tableEmployeeAssets);
            this.tableProfessionTaxReturn = new dtProfessionTaxReturnDataTable();
            base.Tables.Add(this.tableProfessionTaxReturn);
            this.tableReimbursementBill = new dtReimbursementBillDataTable();
            // The reimbursement bill table, at index 66, is the last table that has a matching
            // ShouldSerialize method below.
            base.Tables.Add(this.tableReimbursementBill);
            this.tableLWFSheet = new dtLWFSheetDataTable();
            base.Tables.Add(this.tableLWFSheet);
            this.tableIncomeTaxChallan281 = new dtIncomeTaxChallan281DataTable();
            base.Tables.Add(this.tableIncomeTaxChallan281);
            this.tableBank = new dtBankDataTable();
            base.Tables.Add(this.tableBank);
            this.tableQuestion = new dtQuestionDataTable();
            base.Tables.Add(this.tableQuestion);
            this.tableEntity = new dtEntityDataTable();
            base.Tables.Add(this.tableEntity);
            this.tableAttachment = new dtAttachmentDataTable();
            base.Tables.Add(this.tableAttachment);
            this.tableActivity = new dtActivityDataTable();
            base.Tables.Add(this.tableActivity);
            this.tableEmployeePersonalInformation = new dtEmployeePersonalInformationDataTable();
            base.Tables.Add(this.tableEmployeePersonalInformation);
            this.tableCurrency = new dtCurrencyDataTable();
            base.Tables.Add(this.tableCurrency);
            this.tableFNF = new dtFNFDataTable();
            base.Tables.Add(this.tableFNF);
            this.tableFNFDetails = new dtFNFDetailsDataTable();
            base.Tables.Add(this.tableFNFDetails);
            this.tableSalarySummaryHeadsDataMonth = new dtSalarySummaryHeadsDataMonthDataTable();
            base.Tables.Add(this.tableSalarySummaryHeadsDataMonth);
            this.tableYearlySalaryRegisterMonthWiseData = new dtYearlySalaryRegisterMonthWiseDataDataTable();
            base.Tables.Add(this.tableYearlySalaryRegisterMonthWiseData);
            this.tableYearlySalaryRegisterDisplay = new dtYearlySalaryRegisterDisplayDataTable();
            base.Tables.Add(this.tableYearlySalaryRegisterDisplay);
            this.tableReimbursementMonthlyAccrual = new dtReimbursementMonthlyAccrualDataTable();
            base.Tables.Add(this.tableReimbursementMonthlyAccrual);
            this.tableReimbursementBillsSubmitted = new dtReimbursementBillsSubmittedDataTable();
            base.Tables.Add(this.tableReimbursementBillsSubmitted);
            this.tableReimbursementEnjoy = new dtReimbursementEnjoyDataTable();
            base.Tables.Add(this.tableReimbursementEnjoy);
            this.tablePaySlipAttendanceData = new dtPaySlipAttendanceDataDataTable();
            base.Tables.Add(this.tablePaySlipAttendanceData);
            this.tablePaySlipMain = new dtPaySlipMainDataTable();
            base.Tables.Add(this.tablePaySlipMain);
            this.tablePaySlipEarning = new dtPaySlipEarningDataTable();
            base.Tables.Add(this.tablePaySlipEarning);
            this.tablePaySlipDeduction = new dtPaySlipDeductionDataTable();
            base.Tables.Add(this.tablePaySlipDeduction);
            this.tableInternationalEmployee = new dtInternationalEmployeeDataTable();
            base.Tables.Add(this.tableInternationalEmployee);
            this.tablePaySlipDefault = new dtPaySlipDefaultDataTable();
            base.Tables.Add(this.tablePaySlipDefault);
            this.tableLoans = new dtLoansDataTable();
            base.Tables.Add(this.tableLoans);
            this.tablePfForm2 = new dtPfForm2DataTable();
            base.Tables.Add(this.tablePfForm2);
            this.tablePaySlipStandard = new dtPaySlipStandardDataTable();
            base.Tables.Add(this.tablePaySlipStandard);
            this.tablePaySlipPaidDays = new dtPaySlipPaidDaysDataTable();
            base.Tables.Add(this.tablePaySlipPaidDays);
            this.tablePaySlipPaymentDetails = new dtPaySlipPaymentDetailsDataTable();
            base.Tables.Add(this.tablePaySlipPaymentDetails);
            this.tableLoanLedgers = new dtLoanLedgersDataTable();
            base.Tables.Add(this.tableLoanLedgers);
            this.tableSalaryPayment = new dtSalaryPaymentDataTable();
            base.Tables.Add(this.tableSalaryPayment);
            this.tableEmployeeProfile = new dtEmployeeProfileDataTable();
            base.Tables.Add(this.tableEmployeeProfile);
            this.tableSalaryReconcilation = new dtSalaryReconcilationDataTable();
            base.Tables.Add(this.tableSalaryReconcilation);
            this.tableHeadCount = new dtHeadCountDataTable();
            base.Tables.Add(this.tableHeadCount);
            this.tableLeaveRegisterDetails = new dtLeaveRegisterDetailsDataTable();
            base.Tables.Add(this.tableLeaveRegisterDetails);
            this.tableJournal = new dtJournalDataTable();
            base.Tables.Add(this.tableJournal);
            this.tableAttendanceReport = new dtAttendanceReportDataTable();
            base.Tables.Add(this.tableAttendanceReport);
            this.tableAttendanceSubReport = new dtAttendanceSubReportDataTable();
            base.Tables.Add(this.tableAttendanceSubReport);
            this.tableSalaryStructure = new dtSalaryStructureDataTable();
            base.Tables.Add(this.tableSalaryStructure);
            this.tableSalaryStructureEmployee = new dtSalaryStructureEmployeeDataTable();
            base.Tables.Add(this.tableSalaryStructureEmployee);
            this.tableEmployeeContract = new dtEmployeeContractDataTable();
            base.Tables.Add(this.tableEmployeeContract);
            // The four TDS-suffixed tables are added consecutively, at indices 107 to 110.
            this.tableMonthlyData_TDS = new dtMonthlyData_TDSDataTable();
            base.Tables.Add(this.tableMonthlyData_TDS);
            this.tableResult_TDS = new dtResult_TDSDataTable();
            base.Tables.Add(this.tableResult_TDS);
            this.tableCompany_TDS = new dtCompany_TDSDataTable();
            base.Tables.Add(this.tableCompany_TDS);
            this.tableEmployee_TDS = new dtEmployee_TDSDataTable();
            base.Tables.Add(this.tableEmployee_TDS);
            this.tableCTC = new dtCTCDataTable();
            base.Tables.Add(this.tableCTC);
            this.tablePaySlipSupplimentary = new dtPaySlipSupplimentaryDataTable();
            base.Tables.Add(this.tablePaySlipSupplimentary);
            this.tableContinuousAbsent = new dtContinuousAbsentDataTable();
            base.Tables.Add(this.tableContinuousAbsent);
            this.tablePayslipMessage = new dtPayslipMessageDataTable();
            base.Tables.Add(this.tablePayslipMessage);
            this.tableInOut = new dtInOutDataTable();
            base.Tables.Add(this.tableInOut);
            this.tableWeekWiseAttendance = new dtWeekWiseAttendanceDataTable();
            base.Tables.Add(this.tableWeekWiseAttendance);
            this.tableWeekWiseHeader = new dtWeekWiseHeaderDataTable();
            base.Tables.Add(this.tableWeekWiseHeader);
            this.tableTDSDeclaration = new dtTDSDeclarationDataTable();
            base.Tables.Add(this.tableTDSDeclaration);
            this.tableTDSDeclarationStorage = new dtTDSDeclarationStorageDataTable();
            base.Tables.Add(this.tableTDSDeclarationStorage);
            this.tableTDSDeclarationMonthlyStorage = new dtTDSDeclarationMonthlyStorageDataTable();
            base.Tables.Add(this.tableTDSDeclarationMonthlyStorage);
            this.tableTDSInformationMonthly = new dtTDSInformationMonthlyDataTable();
            base.Tables.Add(this.tableTDSInformationMonthly);
            // TDSEmployeeDetailDataTable is the only class in this list without the dt prefix,
            // while its field keeps the table prefix. It is added at index 122.
            this.tableTDSEmployeeDetail = new TDSEmployeeDetailDataTable();
            base.Tables.Add(this.tableTDSEmployeeDetail);
            this.tableAttendance_Muster = new dtAttendance_MusterDataTable();
            base.Tables.Add(this.tableAttendance_Muster);
            this.tableSalaryReconcilationSummary = new dtSalaryReconcilationSummaryDataTable();
            base.Tables.Add(this.tableSalaryReconcilationSummary);
            this.tableReimbursementHeadWiseData = new dtReimbursementHeadWiseDataDataTable();
            base.Tables.Add(this.tableReimbursementHeadWiseData);
            this.tablePmsAppDetailReport = new dtPmsAppDetailReportDataTable();
            base.Tables.Add(this.tablePmsAppDetailReport);
            this.tableLateComeReport = new dtLateComeReportDataTable();
            base.Tables.Add(this.tableLateComeReport);
            this.tableEmployeeDetails = new dtEmployeeDetailsDataTable();
            base.Tables.Add(this.tableEmployeeDetails);
            this.tableSalaryStructureNew = new dtSalaryStructureNewDataTable();
            base.Tables.Add(this.tableSalaryStructureNew);
            this.tableAttendance_MusterHeading = new dtAttendance_MusterHeadingDataTable();
            base.Tables.Add(this.tableAttendance_MusterHeading);
            this.tableHolidayMaster = new dtHolidayMasterDataTable();
            base.Tables.Add(this.tableHolidayMaster);
            this.tablePfForm9 = new dtPfForm9DataTable();
            base.Tables.Add(this.tablePfForm9);
            this.tablePfForm11 = new dtPfForm11DataTable();
            base.Tables.Add(this.tablePfForm11);
            this.tableEmployeePaymentInformation = new dtEmployeePaymentInformationDataTable();
            base.Tables.Add(this.tableEmployeePaymentInformation);
            this.tableEmployeeGratuity = new dtEmployeeGratuityDataTable();
            base.Tables.Add(this.tableEmployeeGratuity);
            this.tableReimMonthWise = new dtReimMonthWiseDataTable();
            base.Tables.Add(this.tableReimMonthWise);
            this.tableReimLedgerRegister = new dtReimLedgerRegisterDataTable();
            base.Tables.Add(this.tableReimLedgerRegister);
            this.tableReimMonth = new dtReimMonthDataTable();
            base.Tables.Add(this.tableReimMonth);
            this.tableCTCDetail = new dtCTCDetailDataTable();
            base.Tables.Add(this.tableCTCDetail);
            this.tableCTCGrade = new dtCTCGradeDataTable();
            base.Tables.Add(this.tableCTCGrade);
            this.tablePerformanceDate = new dtPerformanceDateDataTable();
            base.Tables.Add(this.tablePerformanceDate);
            this.tablePerformanceEvaluation = new dtPerformanceEvaluationDataTable();
            base.Tables.Add(this.tablePerformanceEvaluation);
            this.tablePreviousMonthSalaryDays = new dtPreviousMonthSalaryDaysDataTable();
            base.Tables.Add(this.tablePreviousMonthSalaryDays);
            this.tableManuallSalarySheet = new dtManuallSalarySheetDataTable();
            base.Tables.Add(this.tableManuallSalarySheet);
            this.tableFnfBonus = new dtFnfBonusDataTable();
            base.Tables.Add(this.tableFnfBonus);
            this.tableFnfLeave = new dtFnfLeaveDataTable();
            base.Tables.Add(this.tableFnfLeave);
            this.tableFnfReimbursement = new dtFnfReimbursementDataTable();
            base.Tables.Add(this.tableFnfReimbursement);
            this.tableTsMaster = new dtTsMasterDataTable();
            base.Tables.Add(this.tableTsMaster);
            this.tableFnfAssets = new dtFnfAssetsDataTable();
            base.Tables.Add(this.tableFnfAssets);
            this.tableReimApp = new dtReimAppDataTable();
            base.Tables.Add(this.tableReimApp);
            this.tableReimApp_Details = new dtReimApp_DetailsDataTable();
            base.Tables.Add(this.tableReimApp_Details);
            this.tableReimApp_Documents = new dtReimApp_DocumentsDataTable();
            base.Tables.Add(this.tableReimApp_Documents);
            this.tableReimApp_Movement = new dtReimApp_MovementDataTable();
            base.Tables.Add(this.tableReimApp_Movement);
            this.tableLeaveApp = new dtLeaveAppDataTable();
            // The leave application table takes index 154. Its movement and attachment tables
            // follow at 155 and 156.
            base.Tables.Add(this.tableLeaveApp);
            this.tableLeave_Movement = new dtLeave_MovementDataTable();
            base.Tables.Add(this.tableLeave_Movement);
            this.tableLeave_Attachment = new dtLeave_AttachmentDataTable();
            base.Tables.Add(this.tableLeave_Attachment);
            this.tableMinimumWageCompliance = new dtMinimumWageComplianceDataTable();
            base.Tables.Add(this.tableMinimumWageCompliance);
            this.tableAccessControl = new dtAccessControlDataTable();
            base.Tables.Add(this.tableAccessControl);
            this.tableAuditMainData = new dtAuditMainDataDataTable();
            base.Tables.Add(this.tableAuditMainData);
            this.tableAuditDetails = new dtAuditDetailsDataTable();
            base.Tables.Add(this.tableAuditDetails);
            this.tableUnaccountedLeaves = new dtUnaccountedLeavesDataTable();
            base.Tables.Add(this.tableUnaccountedLeaves);
            this.tableEmpAppraisalSummary = new dtEmpAppraisalSummaryDataTable();
            base.Tables.Add(this.tableEmpAppraisalSummary);
            this.tableEmpAppraisalSummaryFormDetails = new dtEmpAppraisalSummaryFormDetailsDataTable();
            base.Tables.Add(this.tableEmpAppraisalSummaryFormDetails);
            this.tableTrainingProgram = new dtTrainingProgramDataTable();
            base.Tables.Add(this.tableTrainingProgram);
            this.tableEmployeeLeaveStatus = new dtEmployeeLeaveStatusDataTable();
            base.Tables.Add(this.tableEmployeeLeaveStatus);
            this.tableAttendance_Summary = new dtAttendance_SummaryDataTable();
            base.Tables.Add(this.tableAttendance_Summary);
            this.tableManPowerBudget = new dtManPowerBudgetDataTable();
            base.Tables.Add(this.tableManPowerBudget);
            this.tableEmployeeLeaveApplications = new dtEmployeeLeaveApplicationsDataTable();
            base.Tables.Add(this.tableEmployeeLeaveApplications);
            this.tableManpower = new dtManpowerDataTable();
            base.Tables.Add(this.tableManpower);
            this.tableManpowerQualificationWise = new dtManpowerQualificationWiseDataTable();
            base.Tables.Add(this.tableManpowerQualificationWise);
            this.tableManpowerAgeWise = new dtManpowerAgeWiseDataTable();
            base.Tables.Add(this.tableManpowerAgeWise);
            this.tableManpowerExperienceWise = new dtManpowerExperienceWiseDataTable();
            base.Tables.Add(this.tableManpowerExperienceWise);
            this.tableStagnationAnalysis = new dtStagnationAnalysisDataTable();
            base.Tables.Add(this.tableStagnationAnalysis);
            this.tableLedgerDetailsMain = new dtLedgerDetailsMainDataTable();
            base.Tables.Add(this.tableLedgerDetailsMain);
            this.tableLedgerDetailsSub = new dtLedgerDetailsSubDataTable();
            base.Tables.Add(this.tableLedgerDetailsSub);
            this.tableEmployeeSeperation = new dtEmployeeSeperationDataTable();
            base.Tables.Add(this.tableEmployeeSeperation);
            this.tableEmployeeLoanDetails = new dtEmployeeLoanDetailsDataTable();
            base.Tables.Add(this.tableEmployeeLoanDetails);
            this.tableLeaveProvision = new dtLeaveProvisionDataTable();
            base.Tables.Add(this.tableLeaveProvision);
            this.tablePFTransactionSummary = new dtPFTransactionSummaryDataTable();
            base.Tables.Add(this.tablePFTransactionSummary);
            this.tablePFInterestCalculation = new dtPFInterestCalculationDataTable();
            base.Tables.Add(this.tablePFInterestCalculation);
            this.tablePFEmployeeDetails = new dtPFEmployeeDetailsDataTable();
            base.Tables.Add(this.tablePFEmployeeDetails);
            this.tableCTEarnings = new dtCTEarningsDataTable();
            base.Tables.Add(this.tableCTEarnings);
            this.tablePFOtherDatedTransaction = new dtPFOtherDatedTransactionDataTable();
            base.Tables.Add(this.tablePFOtherDatedTransaction);
            this.tableTravelDetails = new dtTravelDetailsDataTable();
            base.Tables.Add(this.tableTravelDetails);
            this.tableEmployeeAssetsDetails = new dtEmployeeAssetsDetailsDataTable();
            base.Tables.Add(this.tableEmployeeAssetsDetails);
            // The travel hotel table is added last, at index 186. When Tables began empty, this
            // brings the count to 187, and any table appended after this point would take index
            // 187.
            this.tableTravelHotelDetails = new dtTravelHotelDetailsDataTable();
            base.Tables.Add(this.tableTravelHotelDetails);
        }
        
        /// <summary>
        /// The name follows the ShouldSerialize-plus-member convention, which System.ComponentModel
        /// finds by reflection even on a private method. Returning false reports that the
        /// dtReimbursement member, tied to the table at index 0, should not be serialized, so
        /// tooling that honours the convention leaves it out.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtReimbursement() {
            // The constant false ignores the table's contents: an empty table and one with
            // thousands of rows give the same answer.
            return false;
        }
        
        /// <summary>
        /// Same convention for dtDepartment, the table at index 1. False keeps that member out of
        /// convention-based serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtDepartment() {
            return false;
        }
        
        /// <summary>
        /// For dtUdf at index 2, the result does not read the tableUdf field. It is false even
        /// before InitializeDataTables has run and the field is still unset.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtUdf() {
            return false;
        }
        
        /// <summary>
        /// None of these methods touch any state, so they can be called in any order and any number
        /// of times with the same result. Here that applies to dtCommon at index 3.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtCommon() {
            return false;
        }
        
        /// <summary>
        /// dtRegion, index 4. A property grid that honours the convention shows a member in bold
        /// only when this returns true, so this member always appears as not needing to be saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtRegion() {
            // The answer does not depend on EnforceConstraints, Namespace or the schema mode set
            // during initialization.
            return false;
        }
        
        /// <summary>
        /// dtBranch, index 5. DataSet.WriteXml and GetXml do not consult this convention, so the
        /// branch rows still appear in the XML the DataSet writes itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtBranch() {
            return false;
        }
        
        /// <summary>
        /// dtGrade, index 6. Binary serialization goes through the DataSet's own serialization
        /// logic with the IncludeSchema mode, not through this method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtGrade() {
            return false;
        }
        
        /// <summary>
        /// dtDesignation, index 7, is excluded from convention-based serialization in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtDesignation() {
            return false;
        }
        
        /// <summary>
        /// dtUnit, index 8. Changing this return to true would make tooling that honours the
        /// convention include that member.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtUnit() {
            return false;
        }
        
        /// <summary>
        /// dtProject, index 9. The method takes no arguments and has no side effects.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtProject() {
            return false;
        }
        
        /// <summary>
        /// dtEmployeeCategory, index 10. False holds regardless of how many rows the category table
        /// has.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEmployeeCategory() {
            return false;
        }
        
        /// <summary>
        /// dtDivision, index 11. Member and table pair up by position in the initialization order,
        /// not by any lookup here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtDivision() {
            return false;
        }
        
        /// <summary>
        /// dtOtherMaster, index 12, is excluded in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtOtherMaster() {
            return false;
        }
        
        /// <summary>
        /// dtChallan, index 13. This is the general challan table, separate from the ESIC, PTax and
        /// LWF challan tables at 37, 45 and 46.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtChallan() {
            return false;
        }
        
        /// <summary>
        /// dtCourse, index 14. False is returned unconditionally.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtCourse() {
            return false;
        }
        
        /// <summary>
        /// dtRating, index 15, is excluded from convention-based serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtRating() {
            return false;
        }
        
        /// <summary>
        /// dtStatus, index 16. The answer is fixed for the life of the DataSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtStatus() {
            return false;
        }
        
        /// <summary>
        /// dtOffence, index 17, is treated the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtOffence() {
            return false;
        }
        
        /// <summary>
        /// dtAction, index 18. False holds even after rows are added or removed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtAction() {
            return false;
        }
        
        /// <summary>
        /// dtAssetGroup, index 19. Its neighbour at index 20 is handled by the next method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtAssetGroup() {
            return false;
        }
        
        /// <summary>
        /// dtAsset, index 20, is excluded in the same way as its group table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtAsset() {
            return false;
        }
        
        /// <summary>
        /// dtCostCategory, index 21. The cost center at 22 follows with the same answer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtCostCategory() {
            return false;
        }
        
        /// <summary>
        /// dtCostCenter, index 22, is excluded from convention-based serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtCostCenter() {
            return false;
        }
        
        /// <summary>
        /// dtPriority, index 23, is the last table before the registration block.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtPriority() {
            return false;
        }
        
        /// <summary>
        /// dtPtaxRegistration, index 24, opens the five-table registration block.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtPtaxRegistration() {
            return false;
        }
        
        /// <summary>
        /// dtPfRegistration, index 25, is excluded in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtPfRegistration() {
            return false;
        }
        
        /// <summary>
        /// dtEsicRegistration, index 26, returns the same constant.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEsicRegistration() {
            return false;
        }
        
        /// <summary>
        /// dtLwfRegistration, index 27. False is returned without checking anything.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtLwfRegistration() {
            return false;
        }
        
        /// <summary>
        /// dtTanRegistration, index 28, closes the registration block.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtTanRegistration() {
            return false;
        }
        
        /// <summary>
        /// dtEmployeeQualification, index 29, opens a run of employee detail tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEmployeeQualification() {
            return false;
        }
        
        /// <summary>
        /// dtSalarySummaryIndividual, index 30, sits between the employee detail tables in the add
        /// order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtSalarySummaryIndividual() {
            return false;
        }
        
        /// <summary>
        /// dtEmployeeWorkExperience, index 31, is excluded in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEmployeeWorkExperience() {
            return false;
        }
        
        /// <summary>
        /// dtEmployeeFamilyMembers, index 32. The answer does not depend on the number of family
        /// rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEmployeeFamilyMembers() {
            return false;
        }
        
        /// <summary>
        /// dtEmployeeHobbies, index 33, returns the same constant.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEmployeeHobbies() {
            return false;
        }
        
        /// <summary>
        /// dtEmployeeAchievement, index 34, closes the employee detail run.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEmployeeAchievement() {
            return false;
        }
        
        /// <summary>
        /// dtPFEmployee, index 35, is the first PF table in the add order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtPFEmployee() {
            return false;
        }
        
        /// <summary>
        /// dtPFCommon, index 36, is excluded in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtPFCommon() {
            return false;
        }
        
        /// <summary>
        /// dtESICChallan, index 37. The ESIC form table at 47 gets the same treatment further down.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtESICChallan() {
            return false;
        }
        
        /// <summary>
        /// dtESICCommon, index 38, returns false unconditionally.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtESICCommon() {
            return false;
        }
        
        /// <summary>
        /// dtVPFRate, index 39, sits between the ESIC tables and the PF reconciliation table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtVPFRate() {
            return false;
        }
        
        /// <summary>
        /// dtPFReconciliation, index 40, is excluded in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtPFReconciliation() {
            return false;
        }
        
        /// <summary>
        /// dtIncomeTax, index 41. This matches the count of tables added before it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtIncomeTax() {
            return false;
        }
        
        /// <summary>
        /// dtProfessionTax, index 42. Its return table at 65 is handled further down.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtProfessionTax() {
            return false;
        }
        
        /// <summary>
        /// dtOverTime, index 43, and dtHours after it, at 44, answer alike.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtOverTime() {
            return false;
        }
        
        /// <summary>
        /// dtHours, index 44, is excluded from convention-based serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtHours() {
            return false;
        }
        
        /// <summary>
        /// dtPTaxChallan, index 45, returns the same constant.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtPTaxChallan() {
            return false;
        }
        
        /// <summary>
        /// dtLWFChallan, index 46, is treated the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtLWFChallan() {
            return false;
        }
        
        /// <summary>
        /// dtESICForm7H, index 47, returns false whatever the form table holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtESICForm7H() {
            return false;
        }
        
        /// <summary>
        /// dtBonus, index 48. Its detail table at 49 follows with the same answer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtBonus() {
            return false;
        }
        
        /// <summary>
        /// dtBonusDetail, index 49, is excluded in the same way as its header table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtBonusDetail() {
            return false;
        }
        
        /// <summary>
        /// dtLeaveSheetDetails, index 50. The display-code table at 53 is handled separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtLeaveSheetDetails() {
            return false;
        }
        
        /// <summary>
        /// dtTransferPromotion, index 51, is excluded in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtTransferPromotion() {
            return false;
        }
        
        /// <summary>
        /// dtTransferPromotionEmployee, index 52, matches its header table at 51.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtTransferPromotionEmployee() {
            return false;
        }
        
        /// <summary>
        /// dtLeaveSheetDisplayCode, index 53, returns the same constant.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtLeaveSheetDisplayCode() {
            return false;
        }
        
        /// <summary>
        /// dtIncrement, index 54, is excluded from convention-based serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtIncrement() {
            return false;
        }
        
        /// <summary>
        /// dtPaySlipAttendanceDisplayDetails, index 55. The other pay-slip tables come later in the
        /// add order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtPaySlipAttendanceDisplayDetails() {
            return false;
        }
        
        /// <summary>
        /// dtActivityCheckList, index 56, is treated the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtActivityCheckList() {
            return false;
        }
        
        /// <summary>
        /// dtTraining, index 57, returns false unconditionally.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtTraining() {
            return false;
        }
        
        /// <summary>
        /// dtLicDetails, index 58, is excluded in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtLicDetails() {
            return false;
        }
        
        /// <summary>
        /// dtTarget, index 59, gives the fixed answer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtTarget() {
            return false;
        }
        
        /// <summary>
        /// dtReportingTo, index 60, returns the same constant.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtReportingTo() {
            return false;
        }
        
        /// <summary>
        /// dtDiscipline, index 61, is excluded from convention-based serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtDiscipline() {
            return false;
        }
        
        /// <summary>
        /// dtEmployeeAppraisal, index 62, is treated the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEmployeeAppraisal() {
            return false;
        }
        
        /// <summary>
        /// dtGratuity, index 63. The employee gratuity table added much later is not covered here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtGratuity() {
            return false;
        }
        
        /// <summary>
        /// dtEmployeeAssets, index 64, returns false whatever assets the table lists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtEmployeeAssets() {
            return false;
        }
        
        /// <summary>
        /// dtProfessionTaxReturn, index 65, pairs with the profession tax table at 42.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtProfessionTaxReturn() {
            return false;
        }
        
        /// <summary>
        /// dtReimbursementBill, index 66, is the last ShouldSerialize method in this part of the
        /// class and matches the 67th table added during initialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializedtReimbursementBill() {
            // As with the others, false is returned without reading the field or the table's rows.
            return false;
        }
    }
}

#pragma warning restore 1591
