namespace EasyPay.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitializeDataTables(bool initTable) {
            this.dtReimbursementTable = ((dtReimbursementDataTable)(this.Tables["dtReimbursement"]));
            if (((initTable == true) && (this.dtReimbursementTable != null))) {
                this.dtReimbursementTable.InitializeColumns();
            }
            this.dtDepartmentTable = ((dtDepartmentDataTable)(this.Tables["dtDepartment"]));
            if (((initTable == true) && (this.dtDepartmentTable != null))) {
                this.dtDepartmentTable.InitializeColumns();
            }
            this.dtUdfTable = ((dtUdfDataTable)(this.Tables["dtUdf"]));
            if (((initTable == true) && (this.dtUdfTable != null))) {
                this.dtUdfTable.InitializeColumns();
            }
            this.dtCommonTable = ((dtCommonDataTable)(this.Tables["dtCommon"]));
            if (((initTable == true) && (this.dtCommonTable != null))) {
                this.dtCommonTable.InitializeColumns();
            }
            this.dtRegionTable = ((dtRegionDataTable)(this.Tables["dtRegion"]));
            if (((initTable == true) && (this.dtRegionTable != null))) {
                this.dtRegionTable.InitializeColumns();
            }
            this.dtBranchTable = ((dtBranchDataTable)(this.Tables["dtBranch"]));
            if (((initTable == true) && (this.dtBranchTable != null))) {
                this.dtBranchTable.InitializeColumns();
            }
            this.dtGradeTable = ((dtGradeDataTable)(this.Tables["dtGrade"]));
            if (((initTable == true) && (this.dtGradeTable != null))) {
                this.dtGradeTable.InitializeColumns();
            }
            this.dtDesignationTable = ((dtDesignationDataTable)(this.Tables["dtDesignation"]));
            if (((initTable == true) && (this.dtDesignationTable != null))) {
                this.dtDesignationTable.InitializeColumns();
            }
            this.dtUnitTable = ((dtUnitDataTable)(this.Tables["dtUnit"]));
            if (((initTable == true) && (this.dtUnitTable != null))) {
                this.dtUnitTable.InitializeColumns();
            }
            this.dtProjectTable = ((dtProjectDataTable)(this.Tables["dtProject"]));
            if (((initTable == true) && (this.dtProjectTable != null))) {
                this.dtProjectTable.InitializeColumns();
            }
            this.dtEmployeeCategoryTable = ((dtEmployeeCategoryDataTable)(this.Tables["dtEmployeeCategory"]));
            if (((initTable == true) && (this.dtEmployeeCategoryTable != null))) {
                this.dtEmployeeCategoryTable.InitializeColumns();
            }
            this.dtDivisionTable = ((dtDivisionDataTable)(this.Tables["dtDivision"]));
            if (((initTable == true) && (this.dtDivisionTable != null))) {
                this.dtDivisionTable.InitializeColumns();
            }
            this.dtOtherMasterTable = ((dtOtherMasterDataTable)(this.Tables["dtOtherMaster"]));
            if (((initTable == true) && (this.dtOtherMasterTable != null))) {
                this.dtOtherMasterTable.InitializeColumns();
            }
            this.dtChallanTable = ((dtChallanDataTable)(this.Tables["dtChallan"]));
            if (((initTable == true) && (this.dtChallanTable != null))) {
                this.dtChallanTable.InitializeColumns();
            }
            this.dtCourseTable = ((dtCourseDataTable)(this.Tables["dtCourse"]));
            if (((initTable == true) && (this.dtCourseTable != null))) {
                this.dtCourseTable.InitializeColumns();
            }
            this.dtRatingTable = ((dtRatingDataTable)(this.Tables["dtRating"]));
            if (((initTable == true) && (this.dtRatingTable != null))) {
                this.dtRatingTable.InitializeColumns();
            }
            this.dtStatusTable = ((dtStatusDataTable)(this.Tables["dtStatus"]));
            if (((initTable == true) && (this.dtStatusTable != null))) {
                this.dtStatusTable.InitializeColumns();
            }
            this.dtOffenceTable = ((dtOffenceDataTable)(this.Tables["dtOffence"]));
            if (((initTable == true) && (this.dtOffenceTable != null))) {
                this.dtOffenceTable.InitializeColumns();
            }
            this.dtActionTable = ((dtActionDataTable)(this.Tables["dtAction"]));
            if (((initTable == true) && (this.dtActionTable != null))) {
                this.dtActionTable.InitializeColumns();
            }
            this.dtAssetGroupTable = ((dtAssetGroupDataTable)(this.Tables["dtAssetGroup"]));
            if (((initTable == true) && (this.dtAssetGroupTable != null))) {
                this.dtAssetGroupTable.InitializeColumns();
            }
            this.dtAssetTable = ((dtAssetDataTable)(this.Tables["dtAsset"]));
            if (((initTable == true) && (this.dtAssetTable != null))) {
                this.dtAssetTable.InitializeColumns();
            }
            this.dtCostCategoryTable = ((dtCostCategoryDataTable)(this.Tables["dtCostCategory"]));
            if (((initTable == true) && (this.dtCostCategoryTable != null))) {
                this.dtCostCategoryTable.InitializeColumns();
            }
            this.dtCostCenterTable = ((dtCostCenterDataTable)(this.Tables["dtCostCenter"]));
            if (((initTable == true) && (this.dtCostCenterTable != null))) {
                this.dtCostCenterTable.InitializeColumns();
            }
            this.dtPriorityTable = ((dtPriorityDataTable)(this.Tables["dtPriority"]));
            if (((initTable == true) && (this.dtPriorityTable != null))) {
                this.dtPriorityTable.InitializeColumns();
            }
            this.dtPtaxRegistrationTable = ((dtPtaxRegistrationDataTable)(this.Tables["dtPtaxRegistration"]));
            if (((initTable == true) && (this.dtPtaxRegistrationTable != null))) {
                this.dtPtaxRegistrationTable.InitializeColumns();
            }
            this.dtPfRegistrationTable = ((dtPfRegistrationDataTable)(this.Tables["dtPfRegistration"]));
            if (((initTable == true) && (this.dtPfRegistrationTable != null))) {
                this.dtPfRegistrationTable.InitializeColumns();
            }
            this.dtEsicRegistrationTable = ((dtEsicRegistrationDataTable)(this.Tables["dtEsicRegistration"]));
            if (((initTable == true) && (this.dtEsicRegistrationTable != null))) {
                this.dtEsicRegistrationTable.InitializeColumns();
            }
            this.dtLwfRegistrationTable = ((dtLwfRegistrationDataTable)(this.Tables["dtLwfRegistration"]));
            if (((initTable == true) && (this.dtLwfRegistrationTable != null))) {
                this.dtLwfRegistrationTable.InitializeColumns();
            }
            this.dtTanRegistrationTable = ((dtTanRegistrationDataTable)(this.Tables["dtTanRegistration"]));
            if (((initTable == true) && (this.dtTanRegistrationTable != null))) {
                this.dtTanRegistrationTable.InitializeColumns();
            }
            this.dtEmployeeQualificationTable = ((dtEmployeeQualificationDataTable)(this.Tables["dtEmployeeQualification"]));
            if (((initTable == true) && (this.dtEmployeeQualificationTable != null))) {
                this.dtEmployeeQualificationTable.InitializeColumns();
            }
            this.dtSalarySummaryIndividualTable = ((dtSalarySummaryIndividualDataTable)(this.Tables["dtSalarySummaryIndividual"]));
            if (((initTable == true) && (this.dtSalarySummaryIndividualTable != null))) {
                this.dtSalarySummaryIndividualTable.InitializeColumns();
            }
            this.dtEmployeeWorkExperienceTable = ((dtEmployeeWorkExperienceDataTable)(this.Tables["dtEmployeeWorkExperience"]));
            if (((initTable == true) && (this.dtEmployeeWorkExperienceTable != null))) {
                this.dtEmployeeWorkExperienceTable.InitializeColumns();
            }
            this.dtEmployeeFamilyMembersTable = ((dtEmployeeFamilyMembersDataTable)(this.Tables["dtEmployeeFamilyMembers"]));
            if (((initTable == true) && (this.dtEmployeeFamilyMembersTable != null))) {
                this.dtEmployeeFamilyMembersTable.InitializeColumns();
            }
            this.dtEmployeeHobbiesTable = ((dtEmployeeHobbiesDataTable)(this.Tables["dtEmployeeHobbies"]));
            if (((initTable == true) && (this.dtEmployeeHobbiesTable != null))) {
                this.dtEmployeeHobbiesTable.InitializeColumns();
            }
            this.dtEmployeeAchievementTable = ((dtEmployeeAchievementDataTable)(this.Tables["dtEmployeeAchievement"]));
            if (((initTable == true) && (this.dtEmployeeAchievementTable != null))) {
                this.dtEmployeeAchievementTable.InitializeColumns();
            }
            this.dtPFEmployeeTable = ((dtPFEmployeeDataTable)(this.Tables["dtPFEmployee"]));
            if (((initTable == true) && (this.dtPFEmployeeTable != null))) {
                this.dtPFEmployeeTable.InitializeColumns();
            }
            this.dtPFCommonTable = ((dtPFCommonDataTable)(this.Tables["dtPFCommon"]));
            if (((initTable == true) && (this.dtPFCommonTable != null))) {
                this.dtPFCommonTable.InitializeColumns();
            }
            this.dtESICChallanTable = ((dtESICChallanDataTable)(this.Tables["dtESICChallan"]));
            if (((initTable == true) && (this.dtESICChallanTable != null))) {
                this.dtESICChallanTable.InitializeColumns();
            }
            this.dtESICCommonTable = ((dtESICCommonDataTable)(this.Tables["dtESICCommon"]));
            if (((initTable == true) && (this.dtESICCommonTable != null))) {
                this.dtESICCommonTable.InitializeColumns();
            }
            this.dtVPFRateTable = ((dtVPFRateDataTable)(this.Tables["dtVPFRate"]));
            if (((initTable == true) && (this.dtVPFRateTable != null))) {
                this.dtVPFRateTable.InitializeColumns();
            }
            this.dtPFReconciliationTable = ((dtPFReconciliationDataTable)(this.Tables["dtPFReconciliation"]));
            if (((initTable == true) && (this.dtPFReconciliationTable != null))) {
                this.dtPFReconciliationTable.InitializeColumns();
            }
            this.dtIncomeTaxTable = ((dtIncomeTaxDataTable)(this.Tables["dtIncomeTax"]));
            if (((initTable == true) && (this.dtIncomeTaxTable != null))) {
                this.dtIncomeTaxTable.InitializeColumns();
            }
            this.dtProfessionTaxTable = ((dtProfessionTaxDataTable)(this.Tables["dtProfessionTax"]));
            if (((initTable == true) && (this.dtProfessionTaxTable != null))) {
                this.dtProfessionTaxTable.InitializeColumns();
            }
            this.dtOverTimeTable = ((dtOverTimeDataTable)(this.Tables["dtOverTime"]));
            if (((initTable == true) && (this.dtOverTimeTable != null))) {
                this.dtOverTimeTable.InitializeColumns();
            }
            this.dtHoursTable = ((dtHoursDataTable)(this.Tables["dtHours"]));
            if (((initTable == true) && (this.dtHoursTable != null))) {
                this.dtHoursTable.InitializeColumns();
            }
            this.dtPTaxChallanTable = ((dtPTaxChallanDataTable)(this.Tables["dtPTaxChallan"]));
            if (((initTable == true) && (this.dtPTaxChallanTable != null))) {
                this.dtPTaxChallanTable.InitializeColumns();
            }
            this.dtLWFChallanTable = ((dtLWFChallanDataTable)(this.Tables["dtLWFChallan"]));
            if (((initTable == true) && (this.dtLWFChallanTable != null))) {
                this.dtLWFChallanTable.InitializeColumns();
            }
            this.dtESICForm7HTable = ((dtESICForm7HDataTable)(this.Tables["dtESICForm7H"]));
            if (((initTable == true) && (this.dtESICForm7HTable != null))) {
                this.dtESICForm7HTable.InitializeColumns();
            }
            this.dtBonusTable = ((dtBonusDataTable)(this.Tables["dtBonus"]));
            if (((initTable == true) && (this.dtBonusTable != null))) {
                this.dtBonusTable.InitializeColumns();
            }
            this.dtBonusDetailTable = ((dtBonusDetailDataTable)(this.Tables["dtBonusDetail"]));
            if (((initTable == true) && (this.dtBonusDetailTable != null))) {
                this.dtBonusDetailTable.InitializeColumns();
            }
            this.dtLeaveSheetDetailsTable = ((dtLeaveSheetDetailsDataTable)(this.Tables["dtLeaveSheetDetails"]));
            if (((initTable == true) && (this.dtLeaveSheetDetailsTable != null))) {
                this.dtLeaveSheetDetailsTable.InitializeColumns();
            }
            this.dtTransferPromotionTable = ((dtTransferPromotionDataTable)(this.Tables["dtTransferPromotion"]));
            if (((initTable == true) && (this.dtTransferPromotionTable != null))) {
                this.dtTransferPromotionTable.InitializeColumns();
            }
            this.dtTransferPromotionEmployeeTable = ((dtTransferPromotionEmployeeDataTable)(this.Tables["dtTransferPromotionEmployee"]));
            if (((initTable == true) && (this.dtTransferPromotionEmployeeTable != null))) {
                this.dtTransferPromotionEmployeeTable.InitializeColumns();
            }
            this.dtLeaveSheetDisplayCodeTable = ((dtLeaveSheetDisplayCodeDataTable)(this.Tables["dtLeaveSheetDisplayCode"]));
            if (((initTable == true) && (this.dtLeaveSheetDisplayCodeTable != null))) {
                this.dtLeaveSheetDisplayCodeTable.InitializeColumns();
            }
            this.dtIncrementTable = ((dtIncrementDataTable)(this.Tables["dtIncrement"]));
            if (((initTable == true) && (this.dtIncrementTable != null))) {
                this.dtIncrementTable.InitializeColumns();
            }
            this.dtPaySlipAttendanceDisplayDetailsTable = ((dtPaySlipAttendanceDisplayDetailsDataTable)(this.Tables["dtPaySlipAttendanceDisplayDetails"]));
            if (((initTable == true) && (this.dtPaySlipAttendanceDisplayDetailsTable != null))) {
                this.dtPaySlipAttendanceDisplayDetailsTable.InitializeColumns();
            }
            this.dtActivityCheckListTable = ((dtActivityCheckListDataTable)(this.Tables["dtActivityCheckList"]));
            if (((initTable == true) && (this.dtActivityCheckListTable != null))) {
                this.dtActivityCheckListTable.InitializeColumns();
            }
            this.dtTrainingTable = ((dtTrainingDataTable)(this.Tables["dtTraining"]));
            if (((initTable == true) && (this.dtTrainingTable != null))) {
                this.dtTrainingTable.InitializeColumns();
            }
            this.dtLicDetailsTable = ((dtLicDetailsDataTable)(this.Tables["dtLicDetails"]));
            if (((initTable == true) && (this.dtLicDetailsTable != null))) {
                this.dtLicDetailsTable.InitializeColumns();
            }
            this.dtTargetTable = ((dtTargetDataTable)(this.Tables["dtTarget"]));
            if (((initTable == true) && (this.dtTargetTable != null))) {
                this.dtTargetTable.InitializeColumns();
            }
            this.dtReportingToTable = ((dtReportingToDataTable)(this.Tables["dtReportingTo"]));
            if (((initTable == true) && (this.dtReportingToTable != null))) {
                this.dtReportingToTable.InitializeColumns();
            }
            this.dtDisciplineTable = ((dtDisciplineDataTable)(this.Tables["dtDiscipline"]));
            if (((initTable == true) && (this.dtDisciplineTable != null))) {
                this.dtDisciplineTable.InitializeColumns();
            }
            this.dtEmployeeAppraisalTable = ((dtEmployeeAppraisalDataTable)(this.Tables["dtEmployeeAppraisal"]));
            if (((initTable == true) && (this.dtEmployeeAppraisalTable != null))) {
                this.dtEmployeeAppraisalTable.InitializeColumns();
            }
            this.dtGratuityTable = ((dtGratuityDataTable)(this.Tables["dtGratuity"]));
            if (((initTable == true) && (this.dtGratuityTable != null))) {
                this.dtGratuityTable.InitializeColumns();
            }
            this.dtEmployeeAssetsTable = ((dtEmployeeAssetsDataTable)(this.Tables["dtEmployeeAssets"]));
            if (((initTable == true) && (this.dtEmployeeAssetsTable != null))) {
                this.dtEmployeeAssetsTable.InitializeColumns();
            }
            this.dtProfessionTaxReturnTable = ((dtProfessionTaxReturnDataTable)(this.Tables["dtProfessionTaxReturn"]));
            if (((initTable == true) && (this.dtProfessionTaxReturnTable != null))) {
                this.dtProfessionTaxReturnTable.InitializeColumns();
            }
            this.dtReimbursementBillTable = ((dtReimbursementBillDataTable)(this.Tables["dtReimbursementBill"]));
            if (((initTable == true) && (this.dtReimbursementBillTable != null))) {
                this.dtReimbursementBillTable.InitializeColumns();
            }
            this.dtLWFSheetTable = ((dtLWFSheetDataTable)(this.Tables["dtLWFSheet"]));
            if (((initTable == true) && (this.dtLWFSheetTable != null))) {
                this.dtLWFSheetTable.InitializeColumns();
            }
            this.dtIncomeTaxChallan281Table = ((dtIncomeTaxChallan281DataTable)(this.Tables["dtIncomeTaxChallan281"]));
            if (((initTable == true) && (this.dtIncomeTaxChallan281Table != null))) {
                this.dtIncomeTaxChallan281Table.InitializeColumns();
            }
            this.dtBankTable = ((dtBankDataTable)(this.Tables["dtBank"]));
            if (((initTable == true) && (this.dtBankTable != null))) {
                this.dtBankTable.InitializeColumns();
            }
            this.dtQuestionTable = ((dtQuestionDataTable)(this.Tables["dtQuestion"]));
            if (((initTable == true) && (this.dtQuestionTable != null))) {
                this.dtQuestionTable.InitializeColumns();
            }
            this.dtEntityTable = ((dtEntityDataTable)(this.Tables["dtEntity"]));
            if (((initTable == true) && (this.dtEntityTable != null))) {
                this.dtEntityTable.InitializeColumns();
            }
            this.dtAttachmentTable = ((dtAttachmentDataTable)(this.Tables["dtAttachment"]));
            if (((initTable == true) && (this.dtAttachmentTable != null))) {
                this.dtAttachmentTable.InitializeColumns();
            }
            this.dtActivityTable = ((dtActivityDataTable)(this.Tables["dtActivity"]));
            if (((initTable == true) && (this.dtActivityTable != null))) {
                this.dtActivityTable.InitializeColumns();
            }
            this.dtEmployeePersonalInformationTable = ((dtEmployeePersonalInformationDataTable)(this.Tables["dtEmployeePersonalInformation"]));
            if (((initTable == true) && (this.dtEmployeePersonalInformationTable != null))) {
                this.dtEmployeePersonalInformationTable.InitializeColumns();
            }
            this.dtCurrencyTable = ((dtCurrencyDataTable)(this.Tables["dtCurrency"]));
            if (((initTable == true) && (this.dtCurrencyTable != null))) {
                this.dtCurrencyTable.InitializeColumns();
            }
            this.dtFNFTable = ((dtFNFDataTable)(this.Tables["dtFNF"]));
            if (((initTable == true) && (this.dtFNFTable != null))) {
                this.dtFNFTable.InitializeColumns();
            }
            this.dtFNFDetailsTable = ((dtFNFDetailsDataTable)(this.Tables["dtFNFDetails"]));
            if (((initTable == true) && (this.dtFNFDetailsTable != null))) {
                this.dtFNFDetailsTable.InitializeColumns();
            }
            this.dtSalarySummaryHeadsDataMonthTable = ((dtSalarySummaryHeadsDataMonthDataTable)(this.Tables["dtSalarySummaryHeadsDataMonth"]));
            if (((initTable == true) && (this.dtSalarySummaryHeadsDataMonthTable != null))) {
                this.dtSalarySummaryHeadsDataMonthTable.InitializeColumns();
            }
            this.dtYearlySalaryRegisterMonthWiseDataTable = ((dtYearlySalaryRegisterMonthWiseDataDataTable)(this.Tables["dtYearlySalaryRegisterMonthWiseData"]));
            if (((initTable == true) && (this.dtYearlySalaryRegisterMonthWiseDataTable != null))) {
                this.dtYearlySalaryRegisterMonthWiseDataTable.InitializeColumns();
            }
            this.dtYearlySalaryRegisterDisplayTable = ((dtYearlySalaryRegisterDisplayDataTable)(this.Tables["dtYearlySalaryRegisterDisplay"]));
            if (((initTable == true) && (this.dtYearlySalaryRegisterDisplayTable != null))) {
                this.dtYearlySalaryRegisterDisplayTable.InitializeColumns();
            }
            this.dtReimbursementMonthlyAccrualTable = ((dtReimbursementMonthlyAccrualDataTable)(this.Tables["dtReimbursementMonthlyAccrual"]));
            if (((initTable == true) && (this.dtReimbursementMonthlyAccrualTable != null))) {
                this.dtReimbursementMonthlyAccrualTable.InitializeColumns();
            }
            this.dtReimbursementBillsSubmittedTable = ((dtReimbursementBillsSubmittedDataTable)(this.Tables["dtReimbursementBillsSubmitted"]));
            if (((initTable == true) && (this.dtReimbursementBillsSubmittedTable != null))) {
                this.dtReimbursementBillsSubmittedTable.InitializeColumns();
            }
            this.dtReimbursementEnjoyTable = ((dtReimbursementEnjoyDataTable)(this.Tables["dtReimbursementEnjoy"]));
            if (((initTable == true) && (this.dtReimbursementEnjoyTable != null))) {
                this.dtReimbursementEnjoyTable.InitializeColumns();
            }
            this.dtPaySlipAttendanceDataTable = ((dtPaySlipAttendanceDataDataTable)(this.Tables["dtPaySlipAttendanceData"]));
            if (((initTable == true) && (this.dtPaySlipAttendanceDataTable != null))) {
                this.dtPaySlipAttendanceDataTable.InitializeColumns();
            }
            this.dtPaySlipMainTable = ((dtPaySlipMainDataTable)(this.Tables["dtPaySlipMain"]));
            if (((initTable == true) && (this.dtPaySlipMainTable != null))) {
                this.dtPaySlipMainTable.InitializeColumns();
            }
            this.dtPaySlipEarningTable = ((dtPaySlipEarningDataTable)(this.Tables["dtPaySlipEarning"]));
            if (((initTable == true) && (this.dtPaySlipEarningTable != null))) {
                this.dtPaySlipEarningTable.InitializeColumns();
            }
            this.dtPaySlipDeductionTable = ((dtPaySlipDeductionDataTable)(this.Tables["dtPaySlipDeduction"]));
            if (((initTable == true) && (this.dtPaySlipDeductionTable != null))) {
                this.dtPaySlipDeductionTable.InitializeColumns();
            }
            this.dtInternationalEmployeeTable = ((dtInternationalEmployeeDataTable)(this.Tables["dtInternationalEmployee"]));
            if (((initTable == true) && (this.dtInternationalEmployeeTable != null))) {
                this.dtInternationalEmployeeTable.InitializeColumns();
            }
            this.dtPaySlipDefaultTable = ((dtPaySlipDefaultDataTable)(this.Tables["dtPaySlipDefault"]));
            if (((initTable == true) && (this.dtPaySlipDefaultTable != null))) {
                this.dtPaySlipDefaultTable.InitializeColumns();
            }
            this.dtLoansTable = ((dtLoansDataTable)(this.Tables["dtLoans"]));
            if (((initTable == true) && (this.dtLoansTable != null))) {
                this.dtLoansTable.InitializeColumns();
            }
            this.dtPfForm2Table = ((dtPfForm2DataTable)(this.Tables["dtPfForm2"]));
            if (((initTable == true) && (this.dtPfForm2Table != null))) {
                this.dtPfForm2Table.InitializeColumns();
            }
            this.dtPaySlipStandardTable = ((dtPaySlipStandardDataTable)(this.Tables["dtPaySlipStandard"]));
            if (((initTable == true) && (this.dtPaySlipStandardTable != null))) {
                this.dtPaySlipStandardTable.InitializeColumns();
            }
            this.dtPaySlipPaidDaysTable = ((dtPaySlipPaidDaysDataTable)(this.Tables["dtPaySlipPaidDays"]));
            if (((initTable == true) && (this.dtPaySlipPaidDaysTable != null))) {
                this.dtPaySlipPaidDaysTable.InitializeColumns();
            }
            this.dtPaySlipPaymentDetailsTable = ((dtPaySlipPaymentDetailsDataTable)(this.Tables["dtPaySlipPaymentDetails"]));
            if (((initTable == true) && (this.dtPaySlipPaymentDetailsTable != null))) {
                this.dtPaySlipPaymentDetailsTable.InitializeColumns();
            }
            this.dtLoanLedgersTable = ((dtLoanLedgersDataTable)(this.Tables["dtLoanLedgers"]));
            if (((initTable == true) && (this.dtLoanLedgersTable != null))) {
                this.dtLoanLedgersTable.InitializeColumns();
            }
            this.dtSalaryPaymentTable = ((dtSalaryPaymentDataTable)(this.Tables["dtSalaryPayment"]));
            if (((initTable == true) && (this.dtSalaryPaymentTable != null))) {
                this.dtSalaryPaymentTable.InitializeColumns();
            }
            this.dtEmployeeProfileTable = ((dtEmployeeProfileDataTable)(this.Tables["dtEmployeeProfile"]));
            if (((initTable == true) && (this.dtEmployeeProfileTable != null))) {
                this.dtEmployeeProfileTable.InitializeColumns();
            }
            this.dtSalaryReconcilationTable = ((dtSalaryReconcilationDataTable)(this.Tables["dtSalaryReconcilation"]));
            if (((initTable == true) && (this.dtSalaryReconcilationTable != null))) {
                this.dtSalaryReconcilationTable.InitializeColumns();
            }
            this.dtHeadCountTable = ((dtHeadCountDataTable)(this.Tables["dtHeadCount"]));
            if (((initTable == true) && (this.dtHeadCountTable != null))) {
                this.dtHeadCountTable.InitializeColumns();
            }
            this.dtLeaveRegisterDetailsTable = ((dtLeaveRegisterDetailsDataTable)(this.Tables["dtLeaveRegisterDetails"]));
            if (((initTable == true) && (this.dtLeaveRegisterDetailsTable != null))) {
                this.dtLeaveRegisterDetailsTable.InitializeColumns();
            }
            this.dtJournalTable = ((dtJournalDataTable)(this.Tables["dtJournal"]));
            if (((initTable == true) && (this.dtJournalTable != null))) {
                this.dtJournalTable.InitializeColumns();
            }
            this.dtAttendanceReportTable = ((dtAttendanceReportDataTable)(this.Tables["dtAttendanceReport"]));
            if (((initTable == true) && (this.dtAttendanceReportTable != null))) {
                this.dtAttendanceReportTable.InitializeColumns();
            }
            this.dtAttendanceSubReportTable = ((dtAttendanceSubReportDataTable)(this.Tables["dtAttendanceSubReport"]));
            if (((initTable == true) && (this.dtAttendanceSubReportTable != null))) {
                this.dtAttendanceSubReportTable.InitializeColumns();
            }
            this.dtSalaryStructureTable = ((dtSalaryStructureDataTable)(this.Tables["dtSalaryStructure"]));
            if (((initTable == true) && (this.dtSalaryStructureTable != null))) {
                this.dtSalaryStructureTable.InitializeColumns();
            }
            this.dtSalaryStructureEmployeeTable = ((dtSalaryStructureEmployeeDataTable)(this.Tables["dtSalaryStructureEmployee"]));
            if (((initTable == true) && (this.dtSalaryStructureEmployeeTable != null))) {
                this.dtSalaryStructureEmployeeTable.InitializeColumns();
            }
            this.dtEmployeeContractTable = ((dtEmployeeContractDataTable)(this.Tables["dtEmployeeContract"]));
            if (((initTable == true) && (this.dtEmployeeContractTable != null))) {
                this.dtEmployeeContractTable.InitializeColumns();
            }
            this.dtMonthlyData_TDSTable = ((dtMonthlyData_TDSDataTable)(this.Tables["dtMonthlyData_TDS"]));
            if (((initTable == true) && (this.dtMonthlyData_TDSTable != null))) {
                this.dtMonthlyData_TDSTable.InitializeColumns();
            }
            this.dtResult_TDSTable = ((dtResult_TDSDataTable)(this.Tables["dtResult_TDS"]));
            if (((initTable == true) && (this.dtResult_TDSTable != null))) {
                this.dtResult_TDSTable.InitializeColumns();
            }
            this.dtCompany_TDSTable = ((dtCompany_TDSDataTable)(this.Tables["dtCompany_TDS"]));
            if (((initTable == true) && (this.dtCompany_TDSTable != null))) {
                this.dtCompany_TDSTable.InitializeColumns();
            }
            this.dtEmployee_TDSTable = ((dtEmployee_TDSDataTable)(this.Tables["dtEmployee_TDS"]));
            if (((initTable == true) && (this.dtEmployee_TDSTable != null))) {
                this.dtEmployee_TDSTable.InitializeColumns();
            }
            this.dtCTCTable = ((dtCTCDataTable)(this.Tables["dtCTC"]));
            if (((initTable == true) && (this.dtCTCTable != null))) {
                this.dtCTCTable.InitializeColumns();
            }
            this.dtPaySlipSupplimentaryTable = ((dtPaySlipSupplimentaryDataTable)(this.Tables["dtPaySlipSupplimentary"]));
            if (((initTable == true) && (this.dtPaySlipSupplimentaryTable != null))) {
                this.dtPaySlipSupplimentaryTable.InitializeColumns();
            }
            this.dtContinuousAbsentTable = ((dtContinuousAbsentDataTable)(this.Tables["dtContinuousAbsent"]));
            if (((initTable == true) && (this.dtContinuousAbsentTable != null))) {
                this.dtContinuousAbsentTable.InitializeColumns();
            }
            this.dtPayslipMessageTable = ((dtPayslipMessageDataTable)(this.Tables["dtPayslipMessage"]));
            if (((initTable == true) && (this.dtPayslipMessageTable != null))) {
                this.dtPayslipMessageTable.InitializeColumns();
            }
            this.dtInOutTable = ((dtInOutDataTable)(this.Tables["dtInOut"]));
            if (((initTable == true) && (this.dtInOutTable != null))) {
                this.dtInOutTable.InitializeColumns();
            }
            this.dtWeekWiseAttendanceTable = ((dtWeekWiseAttendanceDataTable)(this.Tables["dtWeekWiseAttendance"]));
            if (((initTable == true) && (this.dtWeekWiseAttendanceTable != null))) {
                this.dtWeekWiseAttendanceTable.InitializeColumns();
            }
            this.dtWeekWiseHeaderTable = ((dtWeekWiseHeaderDataTable)(this.Tables["dtWeekWiseHeader"]));
            if (((initTable == true) && (this.dtWeekWiseHeaderTable != null))) {
                this.dtWeekWiseHeaderTable.InitializeColumns();
            }
            this.dtTDSDeclarationTable = ((dtTDSDeclarationDataTable)(this.Tables["dtTDSDeclaration"]));
            if (((initTable == true) && (this.dtTDSDeclarationTable != null))) {
                this.dtTDSDeclarationTable.InitializeColumns();
            }
            this.dtTDSDeclarationStorageTable = ((dtTDSDeclarationStorageDataTable)(this.Tables["dtTDSDeclarationStorage"]));
            if (((initTable == true) && (this.dtTDSDeclarationStorageTable != null))) {
                this.dtTDSDeclarationStorageTable.InitializeColumns();
            }
            this.dtTDSDeclarationMonthlyStorageTable = ((dtTDSDeclarationMonthlyStorageDataTable)(this.Tables["dtTDSDeclarationMonthlyStorage"]));
            if (((initTable == true) && (this.dtTDSDeclarationMonthlyStorageTable != null))) {
                this.dtTDSDeclarationMonthlyStorageTable.InitializeColumns();
            }
            this.dtTDSInformationMonthlyTable = ((dtTDSInformationMonthlyDataTable)(this.Tables["dtTDSInformationMonthly"]));
            if (((initTable == true) && (this.dtTDSInformationMonthlyTable != null))) {
                this.dtTDSInformationMonthlyTable.InitializeColumns();
            }
            this.TDSEmployeeDetailTable = ((TDSEmployeeDetailDataTable)(this.Tables["TDSEmployeeDetail"]));
            if (((initTable == true) && (this.TDSEmployeeDetailTable != null))) {
                this.TDSEmployeeDetailTable.InitializeColumns();
            }
            this.dtAttendance_MusterTable = ((dtAttendance_MusterDataTable)(this.Tables["dtAttendance_Muster"]));
            if (((initTable == true) && (this.dtAttendance_MusterTable != null))) {
                this.dtAttendance_MusterTable.InitializeColumns();
            }
            this.dtSalaryReconcilationSummaryTable = ((dtSalaryReconcilationSummaryDataTable)(this.Tables["dtSalaryReconcilationSummary"]));
            if (((initTable == true) && (this.dtSalaryReconcilationSummaryTable != null))) {
                this.dtSalaryReconcilationSummaryTable.InitializeColumns();
            }
            this.dtReimbursementHeadWiseDataTable = ((dtReimbursementHeadWiseDataDataTable)(this.Tables["dtReimbursementHeadWiseData"]));
            if (((initTable == true) && (this.dtReimbursementHeadWiseDataTable != null))) {
                this.dtReimbursementHeadWiseDataTable.InitializeColumns();
            }
            this.dtPmsAppDetailReportTable = ((dtPmsAppDetailReportDataTable)(this.Tables["dtPmsAppDetailReport"]));
            if (((initTable == true) && (this.dtPmsAppDetailReportTable != null))) {
                this.dtPmsAppDetailReportTable.InitializeColumns();
            }
            this.dtLateComeReportTable = ((dtLateComeReportDataTable)(this.Tables["dtLateComeReport"]));
            if (((initTable == true) && (this.dtLateComeReportTable != null))) {
                this.dtLateComeReportTable.InitializeColumns();
            }
            this.dtEmployeeDetailsTable = ((dtEmployeeDetailsDataTable)(this.Tables["dtEmployeeDetails"]));
            if (((initTable == true) && (this.dtEmployeeDetailsTable != null))) {
                this.dtEmployeeDetailsTable.InitializeColumns();
            }
            this.dtSalaryStructureNewTable = ((dtSalaryStructureNewDataTable)(this.Tables["dtSalaryStructureNew"]));
            if (((initTable == true) && (this.dtSalaryStructureNewTable != null))) {
                this.dtSalaryStructureNewTable.InitializeColumns();
            }
            this.dtAttendance_MusterHeadingTable = ((dtAttendance_MusterHeadingDataTable)(this.Tables["dtAttendance_MusterHeading"]));
            if (((initTable == true) && (this.dtAttendance_MusterHeadingTable != null))) {
                this.dtAttendance_MusterHeadingTable.InitializeColumns();
            }
            this.dtHolidayMasterTable = ((dtHolidayMasterDataTable)(this.Tables["dtHolidayMaster"]));
            if (((initTable == true) && (this.dtHolidayMasterTable != null))) {
                this.dtHolidayMasterTable.InitializeColumns();
            }
            this.dtPfForm9Table = ((dtPfForm9DataTable)(this.Tables["dtPfForm9"]));
            if (((initTable == true) && (this.dtPfForm9Table != null))) {
                this.dtPfForm9Table.InitializeColumns();
            }
            this.dtPfForm11Table = ((dtPfForm11DataTable)(this.Tables["dtPfForm11"]));
            if (((initTable == true) && (this.dtPfForm11Table != null))) {
                this.dtPfForm11Table.InitializeColumns();
            }
            this.dtEmployeePaymentInformationTable = ((dtEmployeePaymentInformationDataTable)(this.Tables["dtEmployeePaymentInformation"]));
            if (((initTable == true) && (this.dtEmployeePaymentInformationTable != null))) {
                this.dtEmployeePaymentInformationTable.InitializeColumns();
            }
            this.dtEmployeeGratuityTable = ((dtEmployeeGratuityDataTable)(this.Tables["dtEmployeeGratuity"]));
            if (((initTable == true) && (this.dtEmployeeGratuityTable != null))) {
                this.dtEmployeeGratuityTable.InitializeColumns();
            }
            this.dtReimMonthWiseTable = ((dtReimMonthWiseDataTable)(this.Tables["dtReimMonthWise"]));
            if (((initTable == true) && (this.dtReimMonthWiseTable != null))) {
                this.dtReimMonthWiseTable.InitializeColumns();
            }
            this.dtReimLedgerRegisterTable = ((dtReimLedgerRegisterDataTable)(this.Tables["dtReimLedgerRegister"]));
            if (((initTable == true) && (this.dtReimLedgerRegisterTable != null))) {
                this.dtReimLedgerRegisterTable.InitializeColumns();
            }
            this.dtReimMonthTable = ((dtReimMonthDataTable)(this.Tables["dtReimMonth"]));
            if (((initTable == true) && (this.dtReimMonthTable != null))) {
                this.dtReimMonthTable.InitializeColumns();
            }
            this.dtCTCDetailTable = ((dtCTCDetailDataTable)(this.Tables["dtCTCDetail"]));
            if (((initTable == true) && (this.dtCTCDetailTable != null))) {
                this.dtCTCDetailTable.InitializeColumns();
            }
            this.dtCTCGradeTable = ((dtCTCGradeDataTable)(this.Tables["dtCTCGrade"]));
            if (((initTable == true) && (this.dtCTCGradeTable != null))) {
                this.dtCTCGradeTable.InitializeColumns();
            }
            this.dtPerformanceDateTable = ((dtPerformanceDateDataTable)(this.Tables["dtPerformanceDate"]));
            if (((initTable == true) && (this.dtPerformanceDateTable != null))) {
                this.dtPerformanceDateTable.InitializeColumns();
            }
            this.dtPerformanceEvaluationTable = ((dtPerformanceEvaluationDataTable)(this.Tables["dtPerformanceEvaluation"]));
            if (((initTable == true) && (this.dtPerformanceEvaluationTable != null))) {
                this.dtPerformanceEvaluationTable.InitializeColumns();
            }
            this.dtPreviousMonthSalaryDaysTable = ((dtPreviousMonthSalaryDaysDataTable)(this.Tables["dtPreviousMonthSalaryDays"]));
            if (((initTable == true) && (this.dtPreviousMonthSalaryDaysTable != null))) {
                this.dtPreviousMonthSalaryDaysTable.InitializeColumns();
            }
            this.dtManuallSalarySheetTable = ((dtManuallSalarySheetDataTable)(this.Tables["dtManuallSalarySheet"]));
            if (((initTable == true) && (this.dtManuallSalarySheetTable != null))) {
                this.dtManuallSalarySheetTable.InitializeColumns();
            }
            this.dtFnfBonusTable = ((dtFnfBonusDataTable)(this.Tables["dtFnfBonus"]));
            if (((initTable == true) && (this.dtFnfBonusTable != null))) {
                this.dtFnfBonusTable.InitializeColumns();
            }
            this.dtFnfLeaveTable = ((dtFnfLeaveDataTable)(this.Tables["dtFnfLeave"]));
            if (((initTable == true) && (this.dtFnfLeaveTable != null))) {
                this.dtFnfLeaveTable.InitializeColumns();
            }
            this.dtFnfReimbursementTable = ((dtFnfReimbursementDataTable)(this.Tables["dtFnfReimbursement"]));
            if (((initTable == true) && (this.dtFnfReimbursementTable != null))) {
                this.dtFnfReimbursementTable.InitializeColumns();
            }
            this.dtTsMasterTable = ((dtTsMasterDataTable)(this.Tables["dtTsMaster"]));
            if (((initTable == true) && (this.dtTsMasterTable != null))) {
                this.dtTsMasterTable.InitializeColumns();
            }
            this.dtFnfAssetsTable = ((dtFnfAssetsDataTable)(this.Tables["dtFnfAssets"]));
            if (((initTable == true) && (this.dtFnfAssetsTable != null))) {
                this.dtFnfAssetsTable.InitializeColumns();
            }
            this.dtReimAppTable = ((dtReimAppDataTable)(this.Tables["dtReimApp"]));
            if (((initTable == true) && (this.dtReimAppTable != null))) {
                this.dtReimAppTable.InitializeColumns();
            }
            this.dtReimApp_DetailsTable = ((dtReimApp_DetailsDataTable)(this.Tables["dtReimApp_Details"]));
            if (((initTable == true) && (this.dtReimApp_DetailsTable != null))) {
                this.dtReimApp_DetailsTable.InitializeColumns();
            }
            this.dtReimApp_DocumentsTable = ((dtReimApp_DocumentsDataTable)(this.Tables["dtReimApp_Documents"]));
            if (((initTable == true) && (this.dtReimApp_DocumentsTable != null))) {
                this.dtReimApp_DocumentsTable.InitializeColumns();
            }
            this.dtReimApp_MovementTable = ((dtReimApp_MovementDataTable)(this.Tables["dtReimApp_Movement"]));
            if (((initTable == true) && (this.dtReimApp_MovementTable != null))) {
                this.dtReimApp_MovementTable.InitializeColumns();
            }
            this.dtLeaveAppTable = ((dtLeaveAppDataTable)(this.Tables["dtLeaveApp"]));
            if (((initTable == true) && (this.dtLeaveAppTable != null))) {
                this.dtLeaveAppTable.InitializeColumns();
            }
            this.dtLeave_MovementTable = ((dtLeave_MovementDataTable)(this.Tables["dtLeave_Movement"]));
            if (((initTable == true) && (this.dtLeave_MovementTable != null))) {
                this.dtLeave_MovementTable.InitializeColumns();
            }
            this.dtLeave_AttachmentTable = ((dtLeave_AttachmentDataTable)(this.Tables["dtLeave_Attachment"]));
            if (((initTable == true) && (this.dtLeave_AttachmentTable != null))) {
                this.dtLeave_AttachmentTable.InitializeColumns();
            }
            this.dtMinimumWageComplianceTable = ((dtMinimumWageComplianceDataTable)(this.Tables["dtMinimumWageCompliance"]));
            if (((initTable == true) && (this.dtMinimumWageComplianceTable != null))) {
                this.dtMinimumWageComplianceTable.InitializeColumns();
            }
            this.dtAccessControlTable = ((dtAccessControlDataTable)(this.Tables["dtAccessControl"]));
            if (((initTable == true) && (this.dtAccessControlTable != null))) {
                this.dtAccessControlTable.InitializeColumns();
            }
            this.dtAuditMainDataTable = ((dtAuditMainDataDataTable)(this.Tables["dtAuditMainData"]));
            if (((initTable == true) && (this.dtAuditMainDataTable != null))) {
                this.dtAuditMainDataTable.InitializeColumns();
            }
            this.dtAuditDetailsTable = ((dtAuditDetailsDataTable)(this.Tables["dtAuditDetails"]));
            if (((initTable == true) && (this.dtAuditDetailsTable != null))) {
                this.dtAuditDetailsTable.InitializeColumns();
            }
            this.dtUnaccountedLeavesTable = ((dtUnaccountedLeavesDataTable)(this.Tables["dtUnaccountedLeaves"]));
            if (((initTable == true) && (this.dtUnaccountedLeavesTable != null))) {
                this.dtUnaccountedLeavesTable.InitializeColumns();
            }
            this.dtEmpAppraisalSummaryTable = ((dtEmpAppraisalSummaryDataTable)(this.Tables["dtEmpAppraisalSummary"]));
            if (((initTable == true) && (this.dtEmpAppraisalSummaryTable != null))) {
                this.dtEmpAppraisalSummaryTable.InitializeColumns();
            }
            this.dtEmpAppraisalSummaryFormDetailsTable = ((dtEmpAppraisalSummaryFormDetailsDataTable)(this.Tables["dtEmpAppraisalSummaryFormDetails"]));
            if (((initTable == true) && (this.dtEmpAppraisalSummaryFormDetailsTable != null))) {
                this.dtEmpAppraisalSummaryFormDetailsTable.InitializeColumns();
            }
            this.dtTrainingProgramTable = ((dtTrainingProgramDataTable)(this.Tables["dtTrainingProgram"]));
            if (((initTable == true) && (this.dtTrainingProgramTable != null))) {
                this.dtTrainingProgramTable.InitializeColumns();
            }
            this.dtEmployeeLeaveStatusTable = ((dtEmployeeLeaveStatusDataTable)(this.Tables["dtEmployeeLeaveStatus"]));
            if (((initTable == true) && (this.dtEmployeeLeaveStatusTable != null))) {
                this.dtEmployeeLeaveStatusTable.InitializeColumns();
            }
            this.dtAttendance_SummaryTable = ((dtAttendance_SummaryDataTable)(this.Tables["dtAttendance_Summary"]));
            if (((initTable == true) && (this.dtAttendance_SummaryTable != null))) {
                this.dtAttendance_SummaryTable.InitializeColumns();
            }
            this.dtManPowerBudgetTable = ((dtManPowerBudgetDataTable)(this.Tables["dtManPowerBudget"]));
            if (((initTable == true) && (this.dtManPowerBudgetTable != null))) {
                this.dtManPowerBudgetTable.InitializeColumns();
            }
            this.dtEmployeeLeaveApplicationsTable = ((dtEmployeeLeaveApplicationsDataTable)(this.Tables["dtEmployeeLeaveApplications"]));
            if (((initTable == true) && (this.dtEmployeeLeaveApplicationsTable != null))) {
                this.dtEmployeeLeaveApplicationsTable.InitializeColumns();
            }
            this.dtManpowerTable = ((dtManpowerDataTable)(this.Tables["dtManpower"]));
            if (((initTable == true) && (this.dtManpowerTable != null))) {
                this.dtManpowerTable.InitializeColumns();
            }
            this.dtManpowerQualificationWiseTable = ((dtManpowerQualificationWiseDataTable)(this.Tables["dtManpowerQualificationWise"]));
            if (((initTable == true) && (this.dtManpowerQualificationWiseTable != null))) {
                this.dtManpowerQualificationWiseTable.InitializeColumns();
            }
            this.dtManpowerAgeWiseTable = ((dtManpowerAgeWiseDataTable)(this.Tables["dtManpowerAgeWise"]));
            if (((initTable == true) && (this.dtManpowerAgeWiseTable != null))) {
                this.dtManpowerAgeWiseTable.InitializeColumns();
            }
            this.dtManpowerExperienceWiseTable = ((dtManpowerExperienceWiseDataTable)(this.Tables["dtManpowerExperienceWise"]));
            if (((initTable == true) && (this.dtManpowerExperienceWiseTable != null))) {
                this.dtManpowerExperienceWiseTable.InitializeColumns();
            }
            this.dtStagnationAnalysisTable = ((dtStagnationAnalysisDataTable)(this.Tables["dtStagnationAnalysis"]));
            if (((initTable == true) && (this.dtStagnationAnalysisTable != null))) {
                this.dtStagnationAnalysisTable.InitializeColumns();
            }
            this.dtLedgerDetailsMainTable = ((dtLedgerDetailsMainDataTable)(this.Tables["dtLedgerDetailsMain"]));
            if (((initTable == true) && (this.dtLedgerDetailsMainTable != null))) {
                this.dtLedgerDetailsMainTable.InitializeColumns();
            }
            this.dtLedgerDetailsSubTable = ((dtLedgerDetailsSubDataTable)(this.Tables["dtLedgerDetailsSub"]));
            if (((initTable == true) && (this.dtLedgerDetailsSubTable != null))) {
                this.dtLedgerDetailsSubTable.InitializeColumns();
            }
            this.dtEmployeeSeperationTable = ((dtEmployeeSeperationDataTable)(this.Tables["dtEmployeeSeperation"]));
            if (((initTable == true) && (this.dtEmployeeSeperationTable != null))) {
                this.dtEmployeeSeperationTable.InitializeColumns();
            }
            this.dtEmployeeLoanDetailsTable = ((dtEmployeeLoanDetailsDataTable)(this.Tables["dtEmployeeLoanDetails"]));
            if (((initTable == true) && (this.dtEmployeeLoanDetailsTable != null))) {
                this.dtEmployeeLoanDetailsTable.InitializeColumns();
            }
            this.dtLeaveProvisionTable = ((dtLeaveProvisionDataTable)(this.Tables["dtLeaveProvision"]));
            if (((initTable == true) && (this.dtLeaveProvisionTable != null))) {
                this.dtLeaveProvisionTable.InitializeColumns();
            }
            this.dtPFTransactionSummaryTable = ((dtPFTransactionSummaryDataTable)(this.Tables["dtPFTransactionSummary"]));
            if (((initTable == true) && (this.dtPFTransactionSummaryTable != null))) {
                this.dtPFTransactionSummaryTable.InitializeColumns();
            }
            this.dtPFInterestCalculationTable = ((dtPFInterestCalculationDataTable)(this.Tables["dtPFInterestCalculation"]));
            if (((initTable == true) && (this.dtPFInterestCalculationTable != null))) {
                this.dtPFInterestCalculationTable.InitializeColumns();
            }
            this.dtPFEmployeeDetailsTable = ((dtPFEmployeeDetailsDataTable)(this.Tables["dtPFEmployeeDetails"]));
            if (((initTable == true) && (this.dtPFEmployeeDetailsTable != null))) {
                this.dtPFEmployeeDetailsTable.InitializeColumns();
            }
            this.dtCTEarningsTable = ((dtCTEarningsDataTable)(this.Tables["dtCTEarnings"]));
            if (((initTable == true) && (this.dtCTEarningsTable != null))) {
                this.dtCTEarningsTable.InitializeColumns();
            }
            this.dtPFOtherDatedTransactionTable = ((dtPFOtherDatedTransactionDataTable)(this.Tables["dtPFOtherDatedTransaction"]));
            if (((initTable == true) && (this.dtPFOtherDatedTransactionTable != null))) {
                this.dtPFOtherDatedTransactionTable.InitializeColumns();
            }
            this.dtTravelDetailsTable = ((dtTravelDetailsDataTable)(this.Tables["dtTravelDetails"]));
            if (((initTable == true) && (this.dtTravelDetailsTable != null))) {
                this.dtTravelDetailsTable.InitializeColumns();
            }
            this.dtEmployeeAssetsDetailsTable = ((dtEmployeeAssetsDetailsDataTable)(this.Tables["dtEmployeeAssetsDetails"]));
            if (((initTable == true) && (this.dtEmployeeAssetsDetailsTable != null))) {
                this.dtEmployeeAssetsDetailsTable.InitializeColumns();
            }
            this.dtTravelHotelDetailsTable = ((dtTravelHotelDetailsDataTable)(this.Tables["dtTravelHotelDetails"]));
            if (((initTable == true) && (this.dtTravelHotelDetailsTable != null))) {
                this.dtTravelHotelDetailsTable.InitializeColumns();
            }
        }
    }
}
#pragma warning restore 1591
