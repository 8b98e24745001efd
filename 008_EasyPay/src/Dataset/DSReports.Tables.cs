// Parts of the typed DataSet DSReports that none of its pieces holds (DSReports.cs builds the
// tables, DSReports.Designer.cs binds them again, the other DSReports.*.Designer.cs pieces hold parts of four
// tables), written in the style of those pieces: the constructor, the table fields and
// properties, Clone, and each table class that the pieces name. dtLeaveSheetDetails and
// dtLeaveSheetDisplayCode carry the columns LeaveSheet.cs fills. The columns of the other
// tables are in no piece: those tables take them from the data filled or merged into them,
// and their InitializeColumns has no typed column to bind.
#pragma warning disable 1591

namespace EasyPay.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSReports : global::System.Data.DataSet {
        
        private dtReimbursementDataTable tableReimbursement;

        private dtDepartmentDataTable tableDepartment;

        private dtUdfDataTable tableUdf;

        private dtCommonDataTable tableCommon;

        private dtRegionDataTable tableRegion;

        private dtBranchDataTable tableBranch;

        private dtGradeDataTable tableGrade;

        private dtDesignationDataTable tableDesignation;

        private dtUnitDataTable tableUnit;

        private dtProjectDataTable tableProject;

        private dtEmployeeCategoryDataTable tableEmployeeCategory;

        private dtDivisionDataTable tableDivision;

        private dtOtherMasterDataTable tableOtherMaster;

        private dtChallanDataTable tableChallan;

        private dtCourseDataTable tableCourse;

        private dtRatingDataTable tableRating;

        private dtStatusDataTable tableStatus;

        private dtOffenceDataTable tableOffence;

        private dtActionDataTable tableAction;

        private dtAssetGroupDataTable tableAssetGroup;

        private dtAssetDataTable tableAsset;

        private dtCostCategoryDataTable tableCostCategory;

        private dtCostCenterDataTable tableCostCenter;

        private dtPriorityDataTable tablePriority;

        private dtPtaxRegistrationDataTable tablePtaxRegistration;

        private dtPfRegistrationDataTable tablePfRegistration;

        private dtEsicRegistrationDataTable tableEsicRegistration;

        private dtLwfRegistrationDataTable tableLwfRegistration;

        private dtTanRegistrationDataTable tableTanRegistration;

        private dtEmployeeQualificationDataTable tableEmployeeQualification;

        private dtSalarySummaryIndividualDataTable tableSalarySummaryIndividual;

        private dtEmployeeWorkExperienceDataTable tableEmployeeWorkExperience;

        private dtEmployeeFamilyMembersDataTable tableEmployeeFamilyMembers;

        private dtEmployeeHobbiesDataTable tableEmployeeHobbies;

        private dtEmployeeAchievementDataTable tableEmployeeAchievement;

        private dtPFEmployeeDataTable tablePFEmployee;

        private dtPFCommonDataTable tablePFCommon;

        private dtESICChallanDataTable tableESICChallan;

        private dtESICCommonDataTable tableESICCommon;

        private dtVPFRateDataTable tableVPFRate;

        private dtPFReconciliationDataTable tablePFReconciliation;

        private dtIncomeTaxDataTable tableIncomeTax;

        private dtProfessionTaxDataTable tableProfessionTax;

        private dtOverTimeDataTable tableOverTime;

        private dtHoursDataTable tableHours;

        private dtPTaxChallanDataTable tablePTaxChallan;

        private dtLWFChallanDataTable tableLWFChallan;

        private dtESICForm7HDataTable tableESICForm7H;

        private dtBonusDataTable tableBonus;

        private dtBonusDetailDataTable tableBonusDetail;

        private dtLeaveSheetDetailsDataTable tableLeaveSheetDetails;

        private dtTransferPromotionDataTable tableTransferPromotion;

        private dtTransferPromotionEmployeeDataTable tableTransferPromotionEmployee;

        private dtLeaveSheetDisplayCodeDataTable tableLeaveSheetDisplayCode;

        private dtIncrementDataTable tableIncrement;

        private dtPaySlipAttendanceDisplayDetailsDataTable tablePaySlipAttendanceDisplayDetails;

        private dtActivityCheckListDataTable tableActivityCheckList;

        private dtTrainingDataTable tableTraining;

        private dtLicDetailsDataTable tableLicDetails;

        private dtTargetDataTable tableTarget;

        private dtReportingToDataTable tableReportingTo;

        private dtDisciplineDataTable tableDiscipline;

        private dtEmployeeAppraisalDataTable tableEmployeeAppraisal;

        private dtGratuityDataTable tableGratuity;

        private dtEmployeeAssetsDataTable tableEmployeeAssets;

        private dtProfessionTaxReturnDataTable tableProfessionTaxReturn;

        private dtReimbursementBillDataTable tableReimbursementBill;

        private dtLWFSheetDataTable tableLWFSheet;

        private dtIncomeTaxChallan281DataTable tableIncomeTaxChallan281;

        private dtBankDataTable tableBank;

        private dtQuestionDataTable tableQuestion;

        private dtEntityDataTable tableEntity;

        private dtAttachmentDataTable tableAttachment;

        private dtActivityDataTable tableActivity;

        private dtEmployeePersonalInformationDataTable tableEmployeePersonalInformation;

        private dtCurrencyDataTable tableCurrency;

        private dtFNFDataTable tableFNF;

        private dtFNFDetailsDataTable tableFNFDetails;

        private dtSalarySummaryHeadsDataMonthDataTable tableSalarySummaryHeadsDataMonth;

        private dtYearlySalaryRegisterMonthWiseDataDataTable tableYearlySalaryRegisterMonthWiseData;

        private dtYearlySalaryRegisterDisplayDataTable tableYearlySalaryRegisterDisplay;

        private dtReimbursementMonthlyAccrualDataTable tableReimbursementMonthlyAccrual;

        private dtReimbursementBillsSubmittedDataTable tableReimbursementBillsSubmitted;

        private dtReimbursementEnjoyDataTable tableReimbursementEnjoy;

        private dtPaySlipAttendanceDataDataTable tablePaySlipAttendanceData;

        private dtPaySlipMainDataTable tablePaySlipMain;

        private dtPaySlipEarningDataTable tablePaySlipEarning;

        private dtPaySlipDeductionDataTable tablePaySlipDeduction;

        private dtInternationalEmployeeDataTable tableInternationalEmployee;

        private dtPaySlipDefaultDataTable tablePaySlipDefault;

        private dtLoansDataTable tableLoans;

        private dtPfForm2DataTable tablePfForm2;

        private dtPaySlipStandardDataTable tablePaySlipStandard;

        private dtPaySlipPaidDaysDataTable tablePaySlipPaidDays;

        private dtPaySlipPaymentDetailsDataTable tablePaySlipPaymentDetails;

        private dtLoanLedgersDataTable tableLoanLedgers;

        private dtSalaryPaymentDataTable tableSalaryPayment;

        private dtEmployeeProfileDataTable tableEmployeeProfile;

        private dtSalaryReconcilationDataTable tableSalaryReconcilation;

        private dtHeadCountDataTable tableHeadCount;

        private dtLeaveRegisterDetailsDataTable tableLeaveRegisterDetails;

        private dtJournalDataTable tableJournal;

        private dtAttendanceReportDataTable tableAttendanceReport;

        private dtAttendanceSubReportDataTable tableAttendanceSubReport;

        private dtSalaryStructureDataTable tableSalaryStructure;

        private dtSalaryStructureEmployeeDataTable tableSalaryStructureEmployee;

        private dtEmployeeContractDataTable tableEmployeeContract;

        private dtMonthlyData_TDSDataTable tableMonthlyData_TDS;

        private dtResult_TDSDataTable tableResult_TDS;

        private dtCompany_TDSDataTable tableCompany_TDS;

        private dtEmployee_TDSDataTable tableEmployee_TDS;

        private dtCTCDataTable tableCTC;

        private dtPaySlipSupplimentaryDataTable tablePaySlipSupplimentary;

        private dtContinuousAbsentDataTable tableContinuousAbsent;

        private dtPayslipMessageDataTable tablePayslipMessage;

        private dtInOutDataTable tableInOut;

        private dtWeekWiseAttendanceDataTable tableWeekWiseAttendance;

        private dtWeekWiseHeaderDataTable tableWeekWiseHeader;

        private dtTDSDeclarationDataTable tableTDSDeclaration;

        private dtTDSDeclarationStorageDataTable tableTDSDeclarationStorage;

        private dtTDSDeclarationMonthlyStorageDataTable tableTDSDeclarationMonthlyStorage;

        private dtTDSInformationMonthlyDataTable tableTDSInformationMonthly;

        private TDSEmployeeDetailDataTable tableTDSEmployeeDetail;

        private dtAttendance_MusterDataTable tableAttendance_Muster;

        private dtSalaryReconcilationSummaryDataTable tableSalaryReconcilationSummary;

        private dtReimbursementHeadWiseDataDataTable tableReimbursementHeadWiseData;

        private dtPmsAppDetailReportDataTable tablePmsAppDetailReport;

        private dtLateComeReportDataTable tableLateComeReport;

        private dtEmployeeDetailsDataTable tableEmployeeDetails;

        private dtSalaryStructureNewDataTable tableSalaryStructureNew;

        private dtAttendance_MusterHeadingDataTable tableAttendance_MusterHeading;

        private dtHolidayMasterDataTable tableHolidayMaster;

        private dtPfForm9DataTable tablePfForm9;

        private dtPfForm11DataTable tablePfForm11;

        private dtEmployeePaymentInformationDataTable tableEmployeePaymentInformation;

        private dtEmployeeGratuityDataTable tableEmployeeGratuity;

        private dtReimMonthWiseDataTable tableReimMonthWise;

        private dtReimLedgerRegisterDataTable tableReimLedgerRegister;

        private dtReimMonthDataTable tableReimMonth;

        private dtCTCDetailDataTable tableCTCDetail;

        private dtCTCGradeDataTable tableCTCGrade;

        private dtPerformanceDateDataTable tablePerformanceDate;

        private dtPerformanceEvaluationDataTable tablePerformanceEvaluation;

        private dtPreviousMonthSalaryDaysDataTable tablePreviousMonthSalaryDays;

        private dtManuallSalarySheetDataTable tableManuallSalarySheet;

        private dtFnfBonusDataTable tableFnfBonus;

        private dtFnfLeaveDataTable tableFnfLeave;

        private dtFnfReimbursementDataTable tableFnfReimbursement;

        private dtTsMasterDataTable tableTsMaster;

        private dtFnfAssetsDataTable tableFnfAssets;

        private dtReimAppDataTable tableReimApp;

        private dtReimApp_DetailsDataTable tableReimApp_Details;

        private dtReimApp_DocumentsDataTable tableReimApp_Documents;

        private dtReimApp_MovementDataTable tableReimApp_Movement;

        private dtLeaveAppDataTable tableLeaveApp;

        private dtLeave_MovementDataTable tableLeave_Movement;

        private dtLeave_AttachmentDataTable tableLeave_Attachment;

        private dtMinimumWageComplianceDataTable tableMinimumWageCompliance;

        private dtAccessControlDataTable tableAccessControl;

        private dtAuditMainDataDataTable tableAuditMainData;

        private dtAuditDetailsDataTable tableAuditDetails;

        private dtUnaccountedLeavesDataTable tableUnaccountedLeaves;

        private dtEmpAppraisalSummaryDataTable tableEmpAppraisalSummary;

        private dtEmpAppraisalSummaryFormDetailsDataTable tableEmpAppraisalSummaryFormDetails;

        private dtTrainingProgramDataTable tableTrainingProgram;

        private dtEmployeeLeaveStatusDataTable tableEmployeeLeaveStatus;

        private dtAttendance_SummaryDataTable tableAttendance_Summary;

        private dtManPowerBudgetDataTable tableManPowerBudget;

        private dtEmployeeLeaveApplicationsDataTable tableEmployeeLeaveApplications;

        private dtManpowerDataTable tableManpower;

        private dtManpowerQualificationWiseDataTable tableManpowerQualificationWise;

        private dtManpowerAgeWiseDataTable tableManpowerAgeWise;

        private dtManpowerExperienceWiseDataTable tableManpowerExperienceWise;

        private dtStagnationAnalysisDataTable tableStagnationAnalysis;

        private dtLedgerDetailsMainDataTable tableLedgerDetailsMain;

        private dtLedgerDetailsSubDataTable tableLedgerDetailsSub;

        private dtEmployeeSeperationDataTable tableEmployeeSeperation;

        private dtEmployeeLoanDetailsDataTable tableEmployeeLoanDetails;

        private dtLeaveProvisionDataTable tableLeaveProvision;

        private dtPFTransactionSummaryDataTable tablePFTransactionSummary;

        private dtPFInterestCalculationDataTable tablePFInterestCalculation;

        private dtPFEmployeeDetailsDataTable tablePFEmployeeDetails;

        private dtCTEarningsDataTable tableCTEarnings;

        private dtPFOtherDatedTransactionDataTable tablePFOtherDatedTransaction;

        private dtTravelDetailsDataTable tableTravelDetails;

        private dtEmployeeAssetsDetailsDataTable tableEmployeeAssetsDetails;

        private dtTravelHotelDetailsDataTable tableTravelHotelDetails;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DSReports() {
            this.BeginInit();
            this.InitializeDataTables();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimbursementDataTable dtReimbursement {
            get {
                return this.tableReimbursement;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtDepartmentDataTable dtDepartment {
            get {
                return this.tableDepartment;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtUdfDataTable dtUdf {
            get {
                return this.tableUdf;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCommonDataTable dtCommon {
            get {
                return this.tableCommon;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtRegionDataTable dtRegion {
            get {
                return this.tableRegion;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtBranchDataTable dtBranch {
            get {
                return this.tableBranch;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtGradeDataTable dtGrade {
            get {
                return this.tableGrade;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtDesignationDataTable dtDesignation {
            get {
                return this.tableDesignation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtUnitDataTable dtUnit {
            get {
                return this.tableUnit;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtProjectDataTable dtProject {
            get {
                return this.tableProject;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeCategoryDataTable dtEmployeeCategory {
            get {
                return this.tableEmployeeCategory;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtDivisionDataTable dtDivision {
            get {
                return this.tableDivision;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtOtherMasterDataTable dtOtherMaster {
            get {
                return this.tableOtherMaster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtChallanDataTable dtChallan {
            get {
                return this.tableChallan;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCourseDataTable dtCourse {
            get {
                return this.tableCourse;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtRatingDataTable dtRating {
            get {
                return this.tableRating;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtStatusDataTable dtStatus {
            get {
                return this.tableStatus;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtOffenceDataTable dtOffence {
            get {
                return this.tableOffence;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtActionDataTable dtAction {
            get {
                return this.tableAction;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAssetGroupDataTable dtAssetGroup {
            get {
                return this.tableAssetGroup;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAssetDataTable dtAsset {
            get {
                return this.tableAsset;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCostCategoryDataTable dtCostCategory {
            get {
                return this.tableCostCategory;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCostCenterDataTable dtCostCenter {
            get {
                return this.tableCostCenter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPriorityDataTable dtPriority {
            get {
                return this.tablePriority;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPtaxRegistrationDataTable dtPtaxRegistration {
            get {
                return this.tablePtaxRegistration;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPfRegistrationDataTable dtPfRegistration {
            get {
                return this.tablePfRegistration;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEsicRegistrationDataTable dtEsicRegistration {
            get {
                return this.tableEsicRegistration;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLwfRegistrationDataTable dtLwfRegistration {
            get {
                return this.tableLwfRegistration;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTanRegistrationDataTable dtTanRegistration {
            get {
                return this.tableTanRegistration;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeQualificationDataTable dtEmployeeQualification {
            get {
                return this.tableEmployeeQualification;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtSalarySummaryIndividualDataTable dtSalarySummaryIndividual {
            get {
                return this.tableSalarySummaryIndividual;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeWorkExperienceDataTable dtEmployeeWorkExperience {
            get {
                return this.tableEmployeeWorkExperience;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeFamilyMembersDataTable dtEmployeeFamilyMembers {
            get {
                return this.tableEmployeeFamilyMembers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeHobbiesDataTable dtEmployeeHobbies {
            get {
                return this.tableEmployeeHobbies;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeAchievementDataTable dtEmployeeAchievement {
            get {
                return this.tableEmployeeAchievement;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPFEmployeeDataTable dtPFEmployee {
            get {
                return this.tablePFEmployee;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPFCommonDataTable dtPFCommon {
            get {
                return this.tablePFCommon;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtESICChallanDataTable dtESICChallan {
            get {
                return this.tableESICChallan;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtESICCommonDataTable dtESICCommon {
            get {
                return this.tableESICCommon;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtVPFRateDataTable dtVPFRate {
            get {
                return this.tableVPFRate;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPFReconciliationDataTable dtPFReconciliation {
            get {
                return this.tablePFReconciliation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtIncomeTaxDataTable dtIncomeTax {
            get {
                return this.tableIncomeTax;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtProfessionTaxDataTable dtProfessionTax {
            get {
                return this.tableProfessionTax;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtOverTimeDataTable dtOverTime {
            get {
                return this.tableOverTime;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtHoursDataTable dtHours {
            get {
                return this.tableHours;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPTaxChallanDataTable dtPTaxChallan {
            get {
                return this.tablePTaxChallan;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLWFChallanDataTable dtLWFChallan {
            get {
                return this.tableLWFChallan;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtESICForm7HDataTable dtESICForm7H {
            get {
                return this.tableESICForm7H;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtBonusDataTable dtBonus {
            get {
                return this.tableBonus;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtBonusDetailDataTable dtBonusDetail {
            get {
                return this.tableBonusDetail;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLeaveSheetDetailsDataTable dtLeaveSheetDetails {
            get {
                return this.tableLeaveSheetDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTransferPromotionDataTable dtTransferPromotion {
            get {
                return this.tableTransferPromotion;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTransferPromotionEmployeeDataTable dtTransferPromotionEmployee {
            get {
                return this.tableTransferPromotionEmployee;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLeaveSheetDisplayCodeDataTable dtLeaveSheetDisplayCode {
            get {
                return this.tableLeaveSheetDisplayCode;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtIncrementDataTable dtIncrement {
            get {
                return this.tableIncrement;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipAttendanceDisplayDetailsDataTable dtPaySlipAttendanceDisplayDetails {
            get {
                return this.tablePaySlipAttendanceDisplayDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtActivityCheckListDataTable dtActivityCheckList {
            get {
                return this.tableActivityCheckList;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTrainingDataTable dtTraining {
            get {
                return this.tableTraining;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLicDetailsDataTable dtLicDetails {
            get {
                return this.tableLicDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTargetDataTable dtTarget {
            get {
                return this.tableTarget;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReportingToDataTable dtReportingTo {
            get {
                return this.tableReportingTo;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtDisciplineDataTable dtDiscipline {
            get {
                return this.tableDiscipline;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeAppraisalDataTable dtEmployeeAppraisal {
            get {
                return this.tableEmployeeAppraisal;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtGratuityDataTable dtGratuity {
            get {
                return this.tableGratuity;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeAssetsDataTable dtEmployeeAssets {
            get {
                return this.tableEmployeeAssets;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtProfessionTaxReturnDataTable dtProfessionTaxReturn {
            get {
                return this.tableProfessionTaxReturn;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimbursementBillDataTable dtReimbursementBill {
            get {
                return this.tableReimbursementBill;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLWFSheetDataTable dtLWFSheet {
            get {
                return this.tableLWFSheet;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtIncomeTaxChallan281DataTable dtIncomeTaxChallan281 {
            get {
                return this.tableIncomeTaxChallan281;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtBankDataTable dtBank {
            get {
                return this.tableBank;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtQuestionDataTable dtQuestion {
            get {
                return this.tableQuestion;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEntityDataTable dtEntity {
            get {
                return this.tableEntity;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAttachmentDataTable dtAttachment {
            get {
                return this.tableAttachment;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtActivityDataTable dtActivity {
            get {
                return this.tableActivity;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeePersonalInformationDataTable dtEmployeePersonalInformation {
            get {
                return this.tableEmployeePersonalInformation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCurrencyDataTable dtCurrency {
            get {
                return this.tableCurrency;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtFNFDataTable dtFNF {
            get {
                return this.tableFNF;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtFNFDetailsDataTable dtFNFDetails {
            get {
                return this.tableFNFDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtSalarySummaryHeadsDataMonthDataTable dtSalarySummaryHeadsDataMonth {
            get {
                return this.tableSalarySummaryHeadsDataMonth;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtYearlySalaryRegisterMonthWiseDataDataTable dtYearlySalaryRegisterMonthWiseData {
            get {
                return this.tableYearlySalaryRegisterMonthWiseData;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtYearlySalaryRegisterDisplayDataTable dtYearlySalaryRegisterDisplay {
            get {
                return this.tableYearlySalaryRegisterDisplay;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimbursementMonthlyAccrualDataTable dtReimbursementMonthlyAccrual {
            get {
                return this.tableReimbursementMonthlyAccrual;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimbursementBillsSubmittedDataTable dtReimbursementBillsSubmitted {
            get {
                return this.tableReimbursementBillsSubmitted;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimbursementEnjoyDataTable dtReimbursementEnjoy {
            get {
                return this.tableReimbursementEnjoy;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipAttendanceDataDataTable dtPaySlipAttendanceData {
            get {
                return this.tablePaySlipAttendanceData;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipMainDataTable dtPaySlipMain {
            get {
                return this.tablePaySlipMain;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipEarningDataTable dtPaySlipEarning {
            get {
                return this.tablePaySlipEarning;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipDeductionDataTable dtPaySlipDeduction {
            get {
                return this.tablePaySlipDeduction;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtInternationalEmployeeDataTable dtInternationalEmployee {
            get {
                return this.tableInternationalEmployee;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipDefaultDataTable dtPaySlipDefault {
            get {
                return this.tablePaySlipDefault;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLoansDataTable dtLoans {
            get {
                return this.tableLoans;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPfForm2DataTable dtPfForm2 {
            get {
                return this.tablePfForm2;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipStandardDataTable dtPaySlipStandard {
            get {
                return this.tablePaySlipStandard;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipPaidDaysDataTable dtPaySlipPaidDays {
            get {
                return this.tablePaySlipPaidDays;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipPaymentDetailsDataTable dtPaySlipPaymentDetails {
            get {
                return this.tablePaySlipPaymentDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLoanLedgersDataTable dtLoanLedgers {
            get {
                return this.tableLoanLedgers;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtSalaryPaymentDataTable dtSalaryPayment {
            get {
                return this.tableSalaryPayment;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeProfileDataTable dtEmployeeProfile {
            get {
                return this.tableEmployeeProfile;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtSalaryReconcilationDataTable dtSalaryReconcilation {
            get {
                return this.tableSalaryReconcilation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtHeadCountDataTable dtHeadCount {
            get {
                return this.tableHeadCount;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLeaveRegisterDetailsDataTable dtLeaveRegisterDetails {
            get {
                return this.tableLeaveRegisterDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtJournalDataTable dtJournal {
            get {
                return this.tableJournal;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAttendanceReportDataTable dtAttendanceReport {
            get {
                return this.tableAttendanceReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAttendanceSubReportDataTable dtAttendanceSubReport {
            get {
                return this.tableAttendanceSubReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtSalaryStructureDataTable dtSalaryStructure {
            get {
                return this.tableSalaryStructure;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtSalaryStructureEmployeeDataTable dtSalaryStructureEmployee {
            get {
                return this.tableSalaryStructureEmployee;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeContractDataTable dtEmployeeContract {
            get {
                return this.tableEmployeeContract;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtMonthlyData_TDSDataTable dtMonthlyData_TDS {
            get {
                return this.tableMonthlyData_TDS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtResult_TDSDataTable dtResult_TDS {
            get {
                return this.tableResult_TDS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCompany_TDSDataTable dtCompany_TDS {
            get {
                return this.tableCompany_TDS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployee_TDSDataTable dtEmployee_TDS {
            get {
                return this.tableEmployee_TDS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCTCDataTable dtCTC {
            get {
                return this.tableCTC;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPaySlipSupplimentaryDataTable dtPaySlipSupplimentary {
            get {
                return this.tablePaySlipSupplimentary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtContinuousAbsentDataTable dtContinuousAbsent {
            get {
                return this.tableContinuousAbsent;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPayslipMessageDataTable dtPayslipMessage {
            get {
                return this.tablePayslipMessage;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtInOutDataTable dtInOut {
            get {
                return this.tableInOut;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtWeekWiseAttendanceDataTable dtWeekWiseAttendance {
            get {
                return this.tableWeekWiseAttendance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtWeekWiseHeaderDataTable dtWeekWiseHeader {
            get {
                return this.tableWeekWiseHeader;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTDSDeclarationDataTable dtTDSDeclaration {
            get {
                return this.tableTDSDeclaration;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTDSDeclarationStorageDataTable dtTDSDeclarationStorage {
            get {
                return this.tableTDSDeclarationStorage;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTDSDeclarationMonthlyStorageDataTable dtTDSDeclarationMonthlyStorage {
            get {
                return this.tableTDSDeclarationMonthlyStorage;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTDSInformationMonthlyDataTable dtTDSInformationMonthly {
            get {
                return this.tableTDSInformationMonthly;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TDSEmployeeDetailDataTable TDSEmployeeDetail {
            get {
                return this.tableTDSEmployeeDetail;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAttendance_MusterDataTable dtAttendance_Muster {
            get {
                return this.tableAttendance_Muster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtSalaryReconcilationSummaryDataTable dtSalaryReconcilationSummary {
            get {
                return this.tableSalaryReconcilationSummary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimbursementHeadWiseDataDataTable dtReimbursementHeadWiseData {
            get {
                return this.tableReimbursementHeadWiseData;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPmsAppDetailReportDataTable dtPmsAppDetailReport {
            get {
                return this.tablePmsAppDetailReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLateComeReportDataTable dtLateComeReport {
            get {
                return this.tableLateComeReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeDetailsDataTable dtEmployeeDetails {
            get {
                return this.tableEmployeeDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtSalaryStructureNewDataTable dtSalaryStructureNew {
            get {
                return this.tableSalaryStructureNew;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAttendance_MusterHeadingDataTable dtAttendance_MusterHeading {
            get {
                return this.tableAttendance_MusterHeading;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtHolidayMasterDataTable dtHolidayMaster {
            get {
                return this.tableHolidayMaster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPfForm9DataTable dtPfForm9 {
            get {
                return this.tablePfForm9;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPfForm11DataTable dtPfForm11 {
            get {
                return this.tablePfForm11;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeePaymentInformationDataTable dtEmployeePaymentInformation {
            get {
                return this.tableEmployeePaymentInformation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeGratuityDataTable dtEmployeeGratuity {
            get {
                return this.tableEmployeeGratuity;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimMonthWiseDataTable dtReimMonthWise {
            get {
                return this.tableReimMonthWise;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimLedgerRegisterDataTable dtReimLedgerRegister {
            get {
                return this.tableReimLedgerRegister;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimMonthDataTable dtReimMonth {
            get {
                return this.tableReimMonth;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCTCDetailDataTable dtCTCDetail {
            get {
                return this.tableCTCDetail;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCTCGradeDataTable dtCTCGrade {
            get {
                return this.tableCTCGrade;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPerformanceDateDataTable dtPerformanceDate {
            get {
                return this.tablePerformanceDate;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPerformanceEvaluationDataTable dtPerformanceEvaluation {
            get {
                return this.tablePerformanceEvaluation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPreviousMonthSalaryDaysDataTable dtPreviousMonthSalaryDays {
            get {
                return this.tablePreviousMonthSalaryDays;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtManuallSalarySheetDataTable dtManuallSalarySheet {
            get {
                return this.tableManuallSalarySheet;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtFnfBonusDataTable dtFnfBonus {
            get {
                return this.tableFnfBonus;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtFnfLeaveDataTable dtFnfLeave {
            get {
                return this.tableFnfLeave;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtFnfReimbursementDataTable dtFnfReimbursement {
            get {
                return this.tableFnfReimbursement;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTsMasterDataTable dtTsMaster {
            get {
                return this.tableTsMaster;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtFnfAssetsDataTable dtFnfAssets {
            get {
                return this.tableFnfAssets;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimAppDataTable dtReimApp {
            get {
                return this.tableReimApp;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimApp_DetailsDataTable dtReimApp_Details {
            get {
                return this.tableReimApp_Details;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimApp_DocumentsDataTable dtReimApp_Documents {
            get {
                return this.tableReimApp_Documents;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtReimApp_MovementDataTable dtReimApp_Movement {
            get {
                return this.tableReimApp_Movement;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLeaveAppDataTable dtLeaveApp {
            get {
                return this.tableLeaveApp;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLeave_MovementDataTable dtLeave_Movement {
            get {
                return this.tableLeave_Movement;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLeave_AttachmentDataTable dtLeave_Attachment {
            get {
                return this.tableLeave_Attachment;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtMinimumWageComplianceDataTable dtMinimumWageCompliance {
            get {
                return this.tableMinimumWageCompliance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAccessControlDataTable dtAccessControl {
            get {
                return this.tableAccessControl;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAuditMainDataDataTable dtAuditMainData {
            get {
                return this.tableAuditMainData;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAuditDetailsDataTable dtAuditDetails {
            get {
                return this.tableAuditDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtUnaccountedLeavesDataTable dtUnaccountedLeaves {
            get {
                return this.tableUnaccountedLeaves;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmpAppraisalSummaryDataTable dtEmpAppraisalSummary {
            get {
                return this.tableEmpAppraisalSummary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmpAppraisalSummaryFormDetailsDataTable dtEmpAppraisalSummaryFormDetails {
            get {
                return this.tableEmpAppraisalSummaryFormDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTrainingProgramDataTable dtTrainingProgram {
            get {
                return this.tableTrainingProgram;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeLeaveStatusDataTable dtEmployeeLeaveStatus {
            get {
                return this.tableEmployeeLeaveStatus;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtAttendance_SummaryDataTable dtAttendance_Summary {
            get {
                return this.tableAttendance_Summary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtManPowerBudgetDataTable dtManPowerBudget {
            get {
                return this.tableManPowerBudget;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeLeaveApplicationsDataTable dtEmployeeLeaveApplications {
            get {
                return this.tableEmployeeLeaveApplications;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtManpowerDataTable dtManpower {
            get {
                return this.tableManpower;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtManpowerQualificationWiseDataTable dtManpowerQualificationWise {
            get {
                return this.tableManpowerQualificationWise;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtManpowerAgeWiseDataTable dtManpowerAgeWise {
            get {
                return this.tableManpowerAgeWise;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtManpowerExperienceWiseDataTable dtManpowerExperienceWise {
            get {
                return this.tableManpowerExperienceWise;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtStagnationAnalysisDataTable dtStagnationAnalysis {
            get {
                return this.tableStagnationAnalysis;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLedgerDetailsMainDataTable dtLedgerDetailsMain {
            get {
                return this.tableLedgerDetailsMain;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLedgerDetailsSubDataTable dtLedgerDetailsSub {
            get {
                return this.tableLedgerDetailsSub;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeSeperationDataTable dtEmployeeSeperation {
            get {
                return this.tableEmployeeSeperation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeLoanDetailsDataTable dtEmployeeLoanDetails {
            get {
                return this.tableEmployeeLoanDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtLeaveProvisionDataTable dtLeaveProvision {
            get {
                return this.tableLeaveProvision;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPFTransactionSummaryDataTable dtPFTransactionSummary {
            get {
                return this.tablePFTransactionSummary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPFInterestCalculationDataTable dtPFInterestCalculation {
            get {
                return this.tablePFInterestCalculation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPFEmployeeDetailsDataTable dtPFEmployeeDetails {
            get {
                return this.tablePFEmployeeDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCTEarningsDataTable dtCTEarnings {
            get {
                return this.tableCTEarnings;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtPFOtherDatedTransactionDataTable dtPFOtherDatedTransaction {
            get {
                return this.tablePFOtherDatedTransaction;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTravelDetailsDataTable dtTravelDetails {
            get {
                return this.tableTravelDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtEmployeeAssetsDetailsDataTable dtEmployeeAssetsDetails {
            get {
                return this.tableEmployeeAssetsDetails;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtTravelHotelDetailsDataTable dtTravelHotelDetails {
            get {
                return this.tableTravelHotelDetails;
            }
        }

        // InitializeDataTables(bool) in DSReports.Designer.cs sets each table under these names;
        // they are the same fields that InitializeDataTables() in DSReports.cs fills.
        private dtReimbursementDataTable dtReimbursementTable {
            get {
                return this.tableReimbursement;
            }
            set {
                this.tableReimbursement = value;
            }
        }

        private dtDepartmentDataTable dtDepartmentTable {
            get {
                return this.tableDepartment;
            }
            set {
                this.tableDepartment = value;
            }
        }

        private dtUdfDataTable dtUdfTable {
            get {
                return this.tableUdf;
            }
            set {
                this.tableUdf = value;
            }
        }

        private dtCommonDataTable dtCommonTable {
            get {
                return this.tableCommon;
            }
            set {
                this.tableCommon = value;
            }
        }

        private dtRegionDataTable dtRegionTable {
            get {
                return this.tableRegion;
            }
            set {
                this.tableRegion = value;
            }
        }

        private dtBranchDataTable dtBranchTable {
            get {
                return this.tableBranch;
            }
            set {
                this.tableBranch = value;
            }
        }

        private dtGradeDataTable dtGradeTable {
            get {
                return this.tableGrade;
            }
            set {
                this.tableGrade = value;
            }
        }

        private dtDesignationDataTable dtDesignationTable {
            get {
                return this.tableDesignation;
            }
            set {
                this.tableDesignation = value;
            }
        }

        private dtUnitDataTable dtUnitTable {
            get {
                return this.tableUnit;
            }
            set {
                this.tableUnit = value;
            }
        }

        private dtProjectDataTable dtProjectTable {
            get {
                return this.tableProject;
            }
            set {
                this.tableProject = value;
            }
        }

        private dtEmployeeCategoryDataTable dtEmployeeCategoryTable {
            get {
                return this.tableEmployeeCategory;
            }
            set {
                this.tableEmployeeCategory = value;
            }
        }

        private dtDivisionDataTable dtDivisionTable {
            get {
                return this.tableDivision;
            }
            set {
                this.tableDivision = value;
            }
        }

        private dtOtherMasterDataTable dtOtherMasterTable {
            get {
                return this.tableOtherMaster;
            }
            set {
                this.tableOtherMaster = value;
            }
        }

        private dtChallanDataTable dtChallanTable {
            get {
                return this.tableChallan;
            }
            set {
                this.tableChallan = value;
            }
        }

        private dtCourseDataTable dtCourseTable {
            get {
                return this.tableCourse;
            }
            set {
                this.tableCourse = value;
            }
        }

        private dtRatingDataTable dtRatingTable {
            get {
                return this.tableRating;
            }
            set {
                this.tableRating = value;
            }
        }

        private dtStatusDataTable dtStatusTable {
            get {
                return this.tableStatus;
            }
            set {
                this.tableStatus = value;
            }
        }

        private dtOffenceDataTable dtOffenceTable {
            get {
                return this.tableOffence;
            }
            set {
                this.tableOffence = value;
            }
        }

        private dtActionDataTable dtActionTable {
            get {
                return this.tableAction;
            }
            set {
                this.tableAction = value;
            }
        }

        private dtAssetGroupDataTable dtAssetGroupTable {
            get {
                return this.tableAssetGroup;
            }
            set {
                this.tableAssetGroup = value;
            }
        }

        private dtAssetDataTable dtAssetTable {
            get {
                return this.tableAsset;
            }
            set {
                this.tableAsset = value;
            }
        }

        private dtCostCategoryDataTable dtCostCategoryTable {
            get {
                return this.tableCostCategory;
            }
            set {
                this.tableCostCategory = value;
            }
        }

        private dtCostCenterDataTable dtCostCenterTable {
            get {
                return this.tableCostCenter;
            }
            set {
                this.tableCostCenter = value;
            }
        }

        private dtPriorityDataTable dtPriorityTable {
            get {
                return this.tablePriority;
            }
            set {
                this.tablePriority = value;
            }
        }

        private dtPtaxRegistrationDataTable dtPtaxRegistrationTable {
            get {
                return this.tablePtaxRegistration;
            }
            set {
                this.tablePtaxRegistration = value;
            }
        }

        private dtPfRegistrationDataTable dtPfRegistrationTable {
            get {
                return this.tablePfRegistration;
            }
            set {
                this.tablePfRegistration = value;
            }
        }

        private dtEsicRegistrationDataTable dtEsicRegistrationTable {
            get {
                return this.tableEsicRegistration;
            }
            set {
                this.tableEsicRegistration = value;
            }
        }

        private dtLwfRegistrationDataTable dtLwfRegistrationTable {
            get {
                return this.tableLwfRegistration;
            }
            set {
                this.tableLwfRegistration = value;
            }
        }

        private dtTanRegistrationDataTable dtTanRegistrationTable {
            get {
                return this.tableTanRegistration;
            }
            set {
                this.tableTanRegistration = value;
            }
        }

        private dtEmployeeQualificationDataTable dtEmployeeQualificationTable {
            get {
                return this.tableEmployeeQualification;
            }
            set {
                this.tableEmployeeQualification = value;
            }
        }

        private dtSalarySummaryIndividualDataTable dtSalarySummaryIndividualTable {
            get {
                return this.tableSalarySummaryIndividual;
            }
            set {
                this.tableSalarySummaryIndividual = value;
            }
        }

        private dtEmployeeWorkExperienceDataTable dtEmployeeWorkExperienceTable {
            get {
                return this.tableEmployeeWorkExperience;
            }
            set {
                this.tableEmployeeWorkExperience = value;
            }
        }

        private dtEmployeeFamilyMembersDataTable dtEmployeeFamilyMembersTable {
            get {
                return this.tableEmployeeFamilyMembers;
            }
            set {
                this.tableEmployeeFamilyMembers = value;
            }
        }

        private dtEmployeeHobbiesDataTable dtEmployeeHobbiesTable {
            get {
                return this.tableEmployeeHobbies;
            }
            set {
                this.tableEmployeeHobbies = value;
            }
        }

        private dtEmployeeAchievementDataTable dtEmployeeAchievementTable {
            get {
                return this.tableEmployeeAchievement;
            }
            set {
                this.tableEmployeeAchievement = value;
            }
        }

        private dtPFEmployeeDataTable dtPFEmployeeTable {
            get {
                return this.tablePFEmployee;
            }
            set {
                this.tablePFEmployee = value;
            }
        }

        private dtPFCommonDataTable dtPFCommonTable {
            get {
                return this.tablePFCommon;
            }
            set {
                this.tablePFCommon = value;
            }
        }

        private dtESICChallanDataTable dtESICChallanTable {
            get {
                return this.tableESICChallan;
            }
            set {
                this.tableESICChallan = value;
            }
        }

        private dtESICCommonDataTable dtESICCommonTable {
            get {
                return this.tableESICCommon;
            }
            set {
                this.tableESICCommon = value;
            }
        }

        private dtVPFRateDataTable dtVPFRateTable {
            get {
                return this.tableVPFRate;
            }
            set {
                this.tableVPFRate = value;
            }
        }

        private dtPFReconciliationDataTable dtPFReconciliationTable {
            get {
                return this.tablePFReconciliation;
            }
            set {
                this.tablePFReconciliation = value;
            }
        }

        private dtIncomeTaxDataTable dtIncomeTaxTable {
            get {
                return this.tableIncomeTax;
            }
            set {
                this.tableIncomeTax = value;
            }
        }

        private dtProfessionTaxDataTable dtProfessionTaxTable {
            get {
                return this.tableProfessionTax;
            }
            set {
                this.tableProfessionTax = value;
            }
        }

        private dtOverTimeDataTable dtOverTimeTable {
            get {
                return this.tableOverTime;
            }
            set {
                this.tableOverTime = value;
            }
        }

        private dtHoursDataTable dtHoursTable {
            get {
                return this.tableHours;
            }
            set {
                this.tableHours = value;
            }
        }

        private dtPTaxChallanDataTable dtPTaxChallanTable {
            get {
                return this.tablePTaxChallan;
            }
            set {
                this.tablePTaxChallan = value;
            }
        }

        private dtLWFChallanDataTable dtLWFChallanTable {
            get {
                return this.tableLWFChallan;
            }
            set {
                this.tableLWFChallan = value;
            }
        }

        private dtESICForm7HDataTable dtESICForm7HTable {
            get {
                return this.tableESICForm7H;
            }
            set {
                this.tableESICForm7H = value;
            }
        }

        private dtBonusDataTable dtBonusTable {
            get {
                return this.tableBonus;
            }
            set {
                this.tableBonus = value;
            }
        }

        private dtBonusDetailDataTable dtBonusDetailTable {
            get {
                return this.tableBonusDetail;
            }
            set {
                this.tableBonusDetail = value;
            }
        }

        private dtLeaveSheetDetailsDataTable dtLeaveSheetDetailsTable {
            get {
                return this.tableLeaveSheetDetails;
            }
            set {
                this.tableLeaveSheetDetails = value;
            }
        }

        private dtTransferPromotionDataTable dtTransferPromotionTable {
            get {
                return this.tableTransferPromotion;
            }
            set {
                this.tableTransferPromotion = value;
            }
        }

        private dtTransferPromotionEmployeeDataTable dtTransferPromotionEmployeeTable {
            get {
                return this.tableTransferPromotionEmployee;
            }
            set {
                this.tableTransferPromotionEmployee = value;
            }
        }

        private dtLeaveSheetDisplayCodeDataTable dtLeaveSheetDisplayCodeTable {
            get {
                return this.tableLeaveSheetDisplayCode;
            }
            set {
                this.tableLeaveSheetDisplayCode = value;
            }
        }

        private dtIncrementDataTable dtIncrementTable {
            get {
                return this.tableIncrement;
            }
            set {
                this.tableIncrement = value;
            }
        }

        private dtPaySlipAttendanceDisplayDetailsDataTable dtPaySlipAttendanceDisplayDetailsTable {
            get {
                return this.tablePaySlipAttendanceDisplayDetails;
            }
            set {
                this.tablePaySlipAttendanceDisplayDetails = value;
            }
        }

        private dtActivityCheckListDataTable dtActivityCheckListTable {
            get {
                return this.tableActivityCheckList;
            }
            set {
                this.tableActivityCheckList = value;
            }
        }

        private dtTrainingDataTable dtTrainingTable {
            get {
                return this.tableTraining;
            }
            set {
                this.tableTraining = value;
            }
        }

        private dtLicDetailsDataTable dtLicDetailsTable {
            get {
                return this.tableLicDetails;
            }
            set {
                this.tableLicDetails = value;
            }
        }

        private dtTargetDataTable dtTargetTable {
            get {
                return this.tableTarget;
            }
            set {
                this.tableTarget = value;
            }
        }

        private dtReportingToDataTable dtReportingToTable {
            get {
                return this.tableReportingTo;
            }
            set {
                this.tableReportingTo = value;
            }
        }

        private dtDisciplineDataTable dtDisciplineTable {
            get {
                return this.tableDiscipline;
            }
            set {
                this.tableDiscipline = value;
            }
        }

        private dtEmployeeAppraisalDataTable dtEmployeeAppraisalTable {
            get {
                return this.tableEmployeeAppraisal;
            }
            set {
                this.tableEmployeeAppraisal = value;
            }
        }

        private dtGratuityDataTable dtGratuityTable {
            get {
                return this.tableGratuity;
            }
            set {
                this.tableGratuity = value;
            }
        }

        private dtEmployeeAssetsDataTable dtEmployeeAssetsTable {
            get {
                return this.tableEmployeeAssets;
            }
            set {
                this.tableEmployeeAssets = value;
            }
        }

        private dtProfessionTaxReturnDataTable dtProfessionTaxReturnTable {
            get {
                return this.tableProfessionTaxReturn;
            }
            set {
                this.tableProfessionTaxReturn = value;
            }
        }

        private dtReimbursementBillDataTable dtReimbursementBillTable {
            get {
                return this.tableReimbursementBill;
            }
            set {
                this.tableReimbursementBill = value;
            }
        }

        private dtLWFSheetDataTable dtLWFSheetTable {
            get {
                return this.tableLWFSheet;
            }
            set {
                this.tableLWFSheet = value;
            }
        }

        private dtIncomeTaxChallan281DataTable dtIncomeTaxChallan281Table {
            get {
                return this.tableIncomeTaxChallan281;
            }
            set {
                this.tableIncomeTaxChallan281 = value;
            }
        }

        private dtBankDataTable dtBankTable {
            get {
                return this.tableBank;
            }
            set {
                this.tableBank = value;
            }
        }

        private dtQuestionDataTable dtQuestionTable {
            get {
                return this.tableQuestion;
            }
            set {
                this.tableQuestion = value;
            }
        }

        private dtEntityDataTable dtEntityTable {
            get {
                return this.tableEntity;
            }
            set {
                this.tableEntity = value;
            }
        }

        private dtAttachmentDataTable dtAttachmentTable {
            get {
                return this.tableAttachment;
            }
            set {
                this.tableAttachment = value;
            }
        }

        private dtActivityDataTable dtActivityTable {
            get {
                return this.tableActivity;
            }
            set {
                this.tableActivity = value;
            }
        }

        private dtEmployeePersonalInformationDataTable dtEmployeePersonalInformationTable {
            get {
                return this.tableEmployeePersonalInformation;
            }
            set {
                this.tableEmployeePersonalInformation = value;
            }
        }

        private dtCurrencyDataTable dtCurrencyTable {
            get {
                return this.tableCurrency;
            }
            set {
                this.tableCurrency = value;
            }
        }

        private dtFNFDataTable dtFNFTable {
            get {
                return this.tableFNF;
            }
            set {
                this.tableFNF = value;
            }
        }

        private dtFNFDetailsDataTable dtFNFDetailsTable {
            get {
                return this.tableFNFDetails;
            }
            set {
                this.tableFNFDetails = value;
            }
        }

        private dtSalarySummaryHeadsDataMonthDataTable dtSalarySummaryHeadsDataMonthTable {
            get {
                return this.tableSalarySummaryHeadsDataMonth;
            }
            set {
                this.tableSalarySummaryHeadsDataMonth = value;
            }
        }

        private dtYearlySalaryRegisterMonthWiseDataDataTable dtYearlySalaryRegisterMonthWiseDataTable {
            get {
                return this.tableYearlySalaryRegisterMonthWiseData;
            }
            set {
                this.tableYearlySalaryRegisterMonthWiseData = value;
            }
        }

        private dtYearlySalaryRegisterDisplayDataTable dtYearlySalaryRegisterDisplayTable {
            get {
                return this.tableYearlySalaryRegisterDisplay;
            }
            set {
                this.tableYearlySalaryRegisterDisplay = value;
            }
        }

        private dtReimbursementMonthlyAccrualDataTable dtReimbursementMonthlyAccrualTable {
            get {
                return this.tableReimbursementMonthlyAccrual;
            }
            set {
                this.tableReimbursementMonthlyAccrual = value;
            }
        }

        private dtReimbursementBillsSubmittedDataTable dtReimbursementBillsSubmittedTable {
            get {
                return this.tableReimbursementBillsSubmitted;
            }
            set {
                this.tableReimbursementBillsSubmitted = value;
            }
        }

        private dtReimbursementEnjoyDataTable dtReimbursementEnjoyTable {
            get {
                return this.tableReimbursementEnjoy;
            }
            set {
                this.tableReimbursementEnjoy = value;
            }
        }

        private dtPaySlipAttendanceDataDataTable dtPaySlipAttendanceDataTable {
            get {
                return this.tablePaySlipAttendanceData;
            }
            set {
                this.tablePaySlipAttendanceData = value;
            }
        }

        private dtPaySlipMainDataTable dtPaySlipMainTable {
            get {
                return this.tablePaySlipMain;
            }
            set {
                this.tablePaySlipMain = value;
            }
        }

        private dtPaySlipEarningDataTable dtPaySlipEarningTable {
            get {
                return this.tablePaySlipEarning;
            }
            set {
                this.tablePaySlipEarning = value;
            }
        }

        private dtPaySlipDeductionDataTable dtPaySlipDeductionTable {
            get {
                return this.tablePaySlipDeduction;
            }
            set {
                this.tablePaySlipDeduction = value;
            }
        }

        private dtInternationalEmployeeDataTable dtInternationalEmployeeTable {
            get {
                return this.tableInternationalEmployee;
            }
            set {
                this.tableInternationalEmployee = value;
            }
        }

        private dtPaySlipDefaultDataTable dtPaySlipDefaultTable {
            get {
                return this.tablePaySlipDefault;
            }
            set {
                this.tablePaySlipDefault = value;
            }
        }

        private dtLoansDataTable dtLoansTable {
            get {
                return this.tableLoans;
            }
            set {
                this.tableLoans = value;
            }
        }

        private dtPfForm2DataTable dtPfForm2Table {
            get {
                return this.tablePfForm2;
            }
            set {
                this.tablePfForm2 = value;
            }
        }

        private dtPaySlipStandardDataTable dtPaySlipStandardTable {
            get {
                return this.tablePaySlipStandard;
            }
            set {
                this.tablePaySlipStandard = value;
            }
        }

        private dtPaySlipPaidDaysDataTable dtPaySlipPaidDaysTable {
            get {
                return this.tablePaySlipPaidDays;
            }
            set {
                this.tablePaySlipPaidDays = value;
            }
        }

        private dtPaySlipPaymentDetailsDataTable dtPaySlipPaymentDetailsTable {
            get {
                return this.tablePaySlipPaymentDetails;
            }
            set {
                this.tablePaySlipPaymentDetails = value;
            }
        }

        private dtLoanLedgersDataTable dtLoanLedgersTable {
            get {
                return this.tableLoanLedgers;
            }
            set {
                this.tableLoanLedgers = value;
            }
        }

        private dtSalaryPaymentDataTable dtSalaryPaymentTable {
            get {
                return this.tableSalaryPayment;
            }
            set {
                this.tableSalaryPayment = value;
            }
        }

        private dtEmployeeProfileDataTable dtEmployeeProfileTable {
            get {
                return this.tableEmployeeProfile;
            }
            set {
                this.tableEmployeeProfile = value;
            }
        }

        private dtSalaryReconcilationDataTable dtSalaryReconcilationTable {
            get {
                return this.tableSalaryReconcilation;
            }
            set {
                this.tableSalaryReconcilation = value;
            }
        }

        private dtHeadCountDataTable dtHeadCountTable {
            get {
                return this.tableHeadCount;
            }
            set {
                this.tableHeadCount = value;
            }
        }

        private dtLeaveRegisterDetailsDataTable dtLeaveRegisterDetailsTable {
            get {
                return this.tableLeaveRegisterDetails;
            }
            set {
                this.tableLeaveRegisterDetails = value;
            }
        }

        private dtJournalDataTable dtJournalTable {
            get {
                return this.tableJournal;
            }
            set {
                this.tableJournal = value;
            }
        }

        private dtAttendanceReportDataTable dtAttendanceReportTable {
            get {
                return this.tableAttendanceReport;
            }
            set {
                this.tableAttendanceReport = value;
            }
        }

        private dtAttendanceSubReportDataTable dtAttendanceSubReportTable {
            get {
                return this.tableAttendanceSubReport;
            }
            set {
                this.tableAttendanceSubReport = value;
            }
        }

        private dtSalaryStructureDataTable dtSalaryStructureTable {
            get {
                return this.tableSalaryStructure;
            }
            set {
                this.tableSalaryStructure = value;
            }
        }

        private dtSalaryStructureEmployeeDataTable dtSalaryStructureEmployeeTable {
            get {
                return this.tableSalaryStructureEmployee;
            }
            set {
                this.tableSalaryStructureEmployee = value;
            }
        }

        private dtEmployeeContractDataTable dtEmployeeContractTable {
            get {
                return this.tableEmployeeContract;
            }
            set {
                this.tableEmployeeContract = value;
            }
        }

        private dtMonthlyData_TDSDataTable dtMonthlyData_TDSTable {
            get {
                return this.tableMonthlyData_TDS;
            }
            set {
                this.tableMonthlyData_TDS = value;
            }
        }

        private dtResult_TDSDataTable dtResult_TDSTable {
            get {
                return this.tableResult_TDS;
            }
            set {
                this.tableResult_TDS = value;
            }
        }

        private dtCompany_TDSDataTable dtCompany_TDSTable {
            get {
                return this.tableCompany_TDS;
            }
            set {
                this.tableCompany_TDS = value;
            }
        }

        private dtEmployee_TDSDataTable dtEmployee_TDSTable {
            get {
                return this.tableEmployee_TDS;
            }
            set {
                this.tableEmployee_TDS = value;
            }
        }

        private dtCTCDataTable dtCTCTable {
            get {
                return this.tableCTC;
            }
            set {
                this.tableCTC = value;
            }
        }

        private dtPaySlipSupplimentaryDataTable dtPaySlipSupplimentaryTable {
            get {
                return this.tablePaySlipSupplimentary;
            }
            set {
                this.tablePaySlipSupplimentary = value;
            }
        }

        private dtContinuousAbsentDataTable dtContinuousAbsentTable {
            get {
                return this.tableContinuousAbsent;
            }
            set {
                this.tableContinuousAbsent = value;
            }
        }

        private dtPayslipMessageDataTable dtPayslipMessageTable {
            get {
                return this.tablePayslipMessage;
            }
            set {
                this.tablePayslipMessage = value;
            }
        }

        private dtInOutDataTable dtInOutTable {
            get {
                return this.tableInOut;
            }
            set {
                this.tableInOut = value;
            }
        }

        private dtWeekWiseAttendanceDataTable dtWeekWiseAttendanceTable {
            get {
                return this.tableWeekWiseAttendance;
            }
            set {
                this.tableWeekWiseAttendance = value;
            }
        }

        private dtWeekWiseHeaderDataTable dtWeekWiseHeaderTable {
            get {
                return this.tableWeekWiseHeader;
            }
            set {
                this.tableWeekWiseHeader = value;
            }
        }

        private dtTDSDeclarationDataTable dtTDSDeclarationTable {
            get {
                return this.tableTDSDeclaration;
            }
            set {
                this.tableTDSDeclaration = value;
            }
        }

        private dtTDSDeclarationStorageDataTable dtTDSDeclarationStorageTable {
            get {
                return this.tableTDSDeclarationStorage;
            }
            set {
                this.tableTDSDeclarationStorage = value;
            }
        }

        private dtTDSDeclarationMonthlyStorageDataTable dtTDSDeclarationMonthlyStorageTable {
            get {
                return this.tableTDSDeclarationMonthlyStorage;
            }
            set {
                this.tableTDSDeclarationMonthlyStorage = value;
            }
        }

        private dtTDSInformationMonthlyDataTable dtTDSInformationMonthlyTable {
            get {
                return this.tableTDSInformationMonthly;
            }
            set {
                this.tableTDSInformationMonthly = value;
            }
        }

        private TDSEmployeeDetailDataTable TDSEmployeeDetailTable {
            get {
                return this.tableTDSEmployeeDetail;
            }
            set {
                this.tableTDSEmployeeDetail = value;
            }
        }

        private dtAttendance_MusterDataTable dtAttendance_MusterTable {
            get {
                return this.tableAttendance_Muster;
            }
            set {
                this.tableAttendance_Muster = value;
            }
        }

        private dtSalaryReconcilationSummaryDataTable dtSalaryReconcilationSummaryTable {
            get {
                return this.tableSalaryReconcilationSummary;
            }
            set {
                this.tableSalaryReconcilationSummary = value;
            }
        }

        private dtReimbursementHeadWiseDataDataTable dtReimbursementHeadWiseDataTable {
            get {
                return this.tableReimbursementHeadWiseData;
            }
            set {
                this.tableReimbursementHeadWiseData = value;
            }
        }

        private dtPmsAppDetailReportDataTable dtPmsAppDetailReportTable {
            get {
                return this.tablePmsAppDetailReport;
            }
            set {
                this.tablePmsAppDetailReport = value;
            }
        }

        private dtLateComeReportDataTable dtLateComeReportTable {
            get {
                return this.tableLateComeReport;
            }
            set {
                this.tableLateComeReport = value;
            }
        }

        private dtEmployeeDetailsDataTable dtEmployeeDetailsTable {
            get {
                return this.tableEmployeeDetails;
            }
            set {
                this.tableEmployeeDetails = value;
            }
        }

        private dtSalaryStructureNewDataTable dtSalaryStructureNewTable {
            get {
                return this.tableSalaryStructureNew;
            }
            set {
                this.tableSalaryStructureNew = value;
            }
        }

        private dtAttendance_MusterHeadingDataTable dtAttendance_MusterHeadingTable {
            get {
                return this.tableAttendance_MusterHeading;
            }
            set {
                this.tableAttendance_MusterHeading = value;
            }
        }

        private dtHolidayMasterDataTable dtHolidayMasterTable {
            get {
                return this.tableHolidayMaster;
            }
            set {
                this.tableHolidayMaster = value;
            }
        }

        private dtPfForm9DataTable dtPfForm9Table {
            get {
                return this.tablePfForm9;
            }
            set {
                this.tablePfForm9 = value;
            }
        }

        private dtPfForm11DataTable dtPfForm11Table {
            get {
                return this.tablePfForm11;
            }
            set {
                this.tablePfForm11 = value;
            }
        }

        private dtEmployeePaymentInformationDataTable dtEmployeePaymentInformationTable {
            get {
                return this.tableEmployeePaymentInformation;
            }
            set {
                this.tableEmployeePaymentInformation = value;
            }
        }

        private dtEmployeeGratuityDataTable dtEmployeeGratuityTable {
            get {
                return this.tableEmployeeGratuity;
            }
            set {
                this.tableEmployeeGratuity = value;
            }
        }

        private dtReimMonthWiseDataTable dtReimMonthWiseTable {
            get {
                return this.tableReimMonthWise;
            }
            set {
                this.tableReimMonthWise = value;
            }
        }

        private dtReimLedgerRegisterDataTable dtReimLedgerRegisterTable {
            get {
                return this.tableReimLedgerRegister;
            }
            set {
                this.tableReimLedgerRegister = value;
            }
        }

        private dtReimMonthDataTable dtReimMonthTable {
            get {
                return this.tableReimMonth;
            }
            set {
                this.tableReimMonth = value;
            }
        }

        private dtCTCDetailDataTable dtCTCDetailTable {
            get {
                return this.tableCTCDetail;
            }
            set {
                this.tableCTCDetail = value;
            }
        }

        private dtCTCGradeDataTable dtCTCGradeTable {
            get {
                return this.tableCTCGrade;
            }
            set {
                this.tableCTCGrade = value;
            }
        }

        private dtPerformanceDateDataTable dtPerformanceDateTable {
            get {
                return this.tablePerformanceDate;
            }
            set {
                this.tablePerformanceDate = value;
            }
        }

        private dtPerformanceEvaluationDataTable dtPerformanceEvaluationTable {
            get {
                return this.tablePerformanceEvaluation;
            }
            set {
                this.tablePerformanceEvaluation = value;
            }
        }

        private dtPreviousMonthSalaryDaysDataTable dtPreviousMonthSalaryDaysTable {
            get {
                return this.tablePreviousMonthSalaryDays;
            }
            set {
                this.tablePreviousMonthSalaryDays = value;
            }
        }

        private dtManuallSalarySheetDataTable dtManuallSalarySheetTable {
            get {
                return this.tableManuallSalarySheet;
            }
            set {
                this.tableManuallSalarySheet = value;
            }
        }

        private dtFnfBonusDataTable dtFnfBonusTable {
            get {
                return this.tableFnfBonus;
            }
            set {
                this.tableFnfBonus = value;
            }
        }

        private dtFnfLeaveDataTable dtFnfLeaveTable {
            get {
                return this.tableFnfLeave;
            }
            set {
                this.tableFnfLeave = value;
            }
        }

        private dtFnfReimbursementDataTable dtFnfReimbursementTable {
            get {
                return this.tableFnfReimbursement;
            }
            set {
                this.tableFnfReimbursement = value;
            }
        }

        private dtTsMasterDataTable dtTsMasterTable {
            get {
                return this.tableTsMaster;
            }
            set {
                this.tableTsMaster = value;
            }
        }

        private dtFnfAssetsDataTable dtFnfAssetsTable {
            get {
                return this.tableFnfAssets;
            }
            set {
                this.tableFnfAssets = value;
            }
        }

        private dtReimAppDataTable dtReimAppTable {
            get {
                return this.tableReimApp;
            }
            set {
                this.tableReimApp = value;
            }
        }

        private dtReimApp_DetailsDataTable dtReimApp_DetailsTable {
            get {
                return this.tableReimApp_Details;
            }
            set {
                this.tableReimApp_Details = value;
            }
        }

        private dtReimApp_DocumentsDataTable dtReimApp_DocumentsTable {
            get {
                return this.tableReimApp_Documents;
            }
            set {
                this.tableReimApp_Documents = value;
            }
        }

        private dtReimApp_MovementDataTable dtReimApp_MovementTable {
            get {
                return this.tableReimApp_Movement;
            }
            set {
                this.tableReimApp_Movement = value;
            }
        }

        private dtLeaveAppDataTable dtLeaveAppTable {
            get {
                return this.tableLeaveApp;
            }
            set {
                this.tableLeaveApp = value;
            }
        }

        private dtLeave_MovementDataTable dtLeave_MovementTable {
            get {
                return this.tableLeave_Movement;
            }
            set {
                this.tableLeave_Movement = value;
            }
        }

        private dtLeave_AttachmentDataTable dtLeave_AttachmentTable {
            get {
                return this.tableLeave_Attachment;
            }
            set {
                this.tableLeave_Attachment = value;
            }
        }

        private dtMinimumWageComplianceDataTable dtMinimumWageComplianceTable {
            get {
                return this.tableMinimumWageCompliance;
            }
            set {
                this.tableMinimumWageCompliance = value;
            }
        }

        private dtAccessControlDataTable dtAccessControlTable {
            get {
                return this.tableAccessControl;
            }
            set {
                this.tableAccessControl = value;
            }
        }

        private dtAuditMainDataDataTable dtAuditMainDataTable {
            get {
                return this.tableAuditMainData;
            }
            set {
                this.tableAuditMainData = value;
            }
        }

        private dtAuditDetailsDataTable dtAuditDetailsTable {
            get {
                return this.tableAuditDetails;
            }
            set {
                this.tableAuditDetails = value;
            }
        }

        private dtUnaccountedLeavesDataTable dtUnaccountedLeavesTable {
            get {
                return this.tableUnaccountedLeaves;
            }
            set {
                this.tableUnaccountedLeaves = value;
            }
        }

        private dtEmpAppraisalSummaryDataTable dtEmpAppraisalSummaryTable {
            get {
                return this.tableEmpAppraisalSummary;
            }
            set {
                this.tableEmpAppraisalSummary = value;
            }
        }

        private dtEmpAppraisalSummaryFormDetailsDataTable dtEmpAppraisalSummaryFormDetailsTable {
            get {
                return this.tableEmpAppraisalSummaryFormDetails;
            }
            set {
                this.tableEmpAppraisalSummaryFormDetails = value;
            }
        }

        private dtTrainingProgramDataTable dtTrainingProgramTable {
            get {
                return this.tableTrainingProgram;
            }
            set {
                this.tableTrainingProgram = value;
            }
        }

        private dtEmployeeLeaveStatusDataTable dtEmployeeLeaveStatusTable {
            get {
                return this.tableEmployeeLeaveStatus;
            }
            set {
                this.tableEmployeeLeaveStatus = value;
            }
        }

        private dtAttendance_SummaryDataTable dtAttendance_SummaryTable {
            get {
                return this.tableAttendance_Summary;
            }
            set {
                this.tableAttendance_Summary = value;
            }
        }

        private dtManPowerBudgetDataTable dtManPowerBudgetTable {
            get {
                return this.tableManPowerBudget;
            }
            set {
                this.tableManPowerBudget = value;
            }
        }

        private dtEmployeeLeaveApplicationsDataTable dtEmployeeLeaveApplicationsTable {
            get {
                return this.tableEmployeeLeaveApplications;
            }
            set {
                this.tableEmployeeLeaveApplications = value;
            }
        }

        private dtManpowerDataTable dtManpowerTable {
            get {
                return this.tableManpower;
            }
            set {
                this.tableManpower = value;
            }
        }

        private dtManpowerQualificationWiseDataTable dtManpowerQualificationWiseTable {
            get {
                return this.tableManpowerQualificationWise;
            }
            set {
                this.tableManpowerQualificationWise = value;
            }
        }

        private dtManpowerAgeWiseDataTable dtManpowerAgeWiseTable {
            get {
                return this.tableManpowerAgeWise;
            }
            set {
                this.tableManpowerAgeWise = value;
            }
        }

        private dtManpowerExperienceWiseDataTable dtManpowerExperienceWiseTable {
            get {
                return this.tableManpowerExperienceWise;
            }
            set {
                this.tableManpowerExperienceWise = value;
            }
        }

        private dtStagnationAnalysisDataTable dtStagnationAnalysisTable {
            get {
                return this.tableStagnationAnalysis;
            }
            set {
                this.tableStagnationAnalysis = value;
            }
        }

        private dtLedgerDetailsMainDataTable dtLedgerDetailsMainTable {
            get {
                return this.tableLedgerDetailsMain;
            }
            set {
                this.tableLedgerDetailsMain = value;
            }
        }

        private dtLedgerDetailsSubDataTable dtLedgerDetailsSubTable {
            get {
                return this.tableLedgerDetailsSub;
            }
            set {
                this.tableLedgerDetailsSub = value;
            }
        }

        private dtEmployeeSeperationDataTable dtEmployeeSeperationTable {
            get {
                return this.tableEmployeeSeperation;
            }
            set {
                this.tableEmployeeSeperation = value;
            }
        }

        private dtEmployeeLoanDetailsDataTable dtEmployeeLoanDetailsTable {
            get {
                return this.tableEmployeeLoanDetails;
            }
            set {
                this.tableEmployeeLoanDetails = value;
            }
        }

        private dtLeaveProvisionDataTable dtLeaveProvisionTable {
            get {
                return this.tableLeaveProvision;
            }
            set {
                this.tableLeaveProvision = value;
            }
        }

        private dtPFTransactionSummaryDataTable dtPFTransactionSummaryTable {
            get {
                return this.tablePFTransactionSummary;
            }
            set {
                this.tablePFTransactionSummary = value;
            }
        }

        private dtPFInterestCalculationDataTable dtPFInterestCalculationTable {
            get {
                return this.tablePFInterestCalculation;
            }
            set {
                this.tablePFInterestCalculation = value;
            }
        }

        private dtPFEmployeeDetailsDataTable dtPFEmployeeDetailsTable {
            get {
                return this.tablePFEmployeeDetails;
            }
            set {
                this.tablePFEmployeeDetails = value;
            }
        }

        private dtCTEarningsDataTable dtCTEarningsTable {
            get {
                return this.tableCTEarnings;
            }
            set {
                this.tableCTEarnings = value;
            }
        }

        private dtPFOtherDatedTransactionDataTable dtPFOtherDatedTransactionTable {
            get {
                return this.tablePFOtherDatedTransaction;
            }
            set {
                this.tablePFOtherDatedTransaction = value;
            }
        }

        private dtTravelDetailsDataTable dtTravelDetailsTable {
            get {
                return this.tableTravelDetails;
            }
            set {
                this.tableTravelDetails = value;
            }
        }

        private dtEmployeeAssetsDetailsDataTable dtEmployeeAssetsDetailsTable {
            get {
                return this.tableEmployeeAssetsDetails;
            }
            set {
                this.tableEmployeeAssetsDetails = value;
            }
        }

        private dtTravelHotelDetailsDataTable dtTravelHotelDetailsTable {
            get {
                return this.tableTravelHotelDetails;
            }
            set {
                this.tableTravelHotelDetails = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DSReports cln = ((DSReports)(base.Clone()));
            cln.InitializeDataTables(true);
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitializeDataTables(true);
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimbursementDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimbursementDataTable() {
                this.TableName = "dtReimbursement";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtDepartmentDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtDepartmentDataTable() {
                this.TableName = "dtDepartment";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtUdfDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtUdfDataTable() {
                this.TableName = "dtUdf";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCommonDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCommonDataTable() {
                this.TableName = "dtCommon";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtRegionDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtRegionDataTable() {
                this.TableName = "dtRegion";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtBranchDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtBranchDataTable() {
                this.TableName = "dtBranch";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtGradeDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtGradeDataTable() {
                this.TableName = "dtGrade";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtDesignationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtDesignationDataTable() {
                this.TableName = "dtDesignation";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtUnitDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtUnitDataTable() {
                this.TableName = "dtUnit";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtProjectDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtProjectDataTable() {
                this.TableName = "dtProject";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeCategoryDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeCategoryDataTable() {
                this.TableName = "dtEmployeeCategory";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtDivisionDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtDivisionDataTable() {
                this.TableName = "dtDivision";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtOtherMasterDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtOtherMasterDataTable() {
                this.TableName = "dtOtherMaster";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtChallanDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtChallanDataTable() {
                this.TableName = "dtChallan";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCourseDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCourseDataTable() {
                this.TableName = "dtCourse";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtRatingDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtRatingDataTable() {
                this.TableName = "dtRating";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtStatusDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtStatusDataTable() {
                this.TableName = "dtStatus";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtOffenceDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtOffenceDataTable() {
                this.TableName = "dtOffence";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtActionDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtActionDataTable() {
                this.TableName = "dtAction";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAssetGroupDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAssetGroupDataTable() {
                this.TableName = "dtAssetGroup";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAssetDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAssetDataTable() {
                this.TableName = "dtAsset";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCostCategoryDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCostCategoryDataTable() {
                this.TableName = "dtCostCategory";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCostCenterDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCostCenterDataTable() {
                this.TableName = "dtCostCenter";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPriorityDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPriorityDataTable() {
                this.TableName = "dtPriority";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPtaxRegistrationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPtaxRegistrationDataTable() {
                this.TableName = "dtPtaxRegistration";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPfRegistrationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPfRegistrationDataTable() {
                this.TableName = "dtPfRegistration";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEsicRegistrationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEsicRegistrationDataTable() {
                this.TableName = "dtEsicRegistration";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLwfRegistrationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLwfRegistrationDataTable() {
                this.TableName = "dtLwfRegistration";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTanRegistrationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTanRegistrationDataTable() {
                this.TableName = "dtTanRegistration";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeQualificationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeQualificationDataTable() {
                this.TableName = "dtEmployeeQualification";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtSalarySummaryIndividualDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtSalarySummaryIndividualDataTable() {
                this.TableName = "dtSalarySummaryIndividual";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeWorkExperienceDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeWorkExperienceDataTable() {
                this.TableName = "dtEmployeeWorkExperience";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeFamilyMembersDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeFamilyMembersDataTable() {
                this.TableName = "dtEmployeeFamilyMembers";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeHobbiesDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeHobbiesDataTable() {
                this.TableName = "dtEmployeeHobbies";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeAchievementDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeAchievementDataTable() {
                this.TableName = "dtEmployeeAchievement";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPFEmployeeDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPFEmployeeDataTable() {
                this.TableName = "dtPFEmployee";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPFCommonDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPFCommonDataTable() {
                this.TableName = "dtPFCommon";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtESICChallanDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtESICChallanDataTable() {
                this.TableName = "dtESICChallan";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtESICCommonDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtESICCommonDataTable() {
                this.TableName = "dtESICCommon";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtVPFRateDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtVPFRateDataTable() {
                this.TableName = "dtVPFRate";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPFReconciliationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPFReconciliationDataTable() {
                this.TableName = "dtPFReconciliation";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtIncomeTaxDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtIncomeTaxDataTable() {
                this.TableName = "dtIncomeTax";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtProfessionTaxDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtProfessionTaxDataTable() {
                this.TableName = "dtProfessionTax";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtOverTimeDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtOverTimeDataTable() {
                this.TableName = "dtOverTime";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtHoursDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtHoursDataTable() {
                this.TableName = "dtHours";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPTaxChallanDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPTaxChallanDataTable() {
                this.TableName = "dtPTaxChallan";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLWFChallanDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLWFChallanDataTable() {
                this.TableName = "dtLWFChallan";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtESICForm7HDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtESICForm7HDataTable() {
                this.TableName = "dtESICForm7H";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtBonusDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtBonusDataTable() {
                this.TableName = "dtBonus";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtBonusDetailDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtBonusDetailDataTable() {
                this.TableName = "dtBonusDetail";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLeaveSheetDetailsDataTable : global::System.Data.TypedTableBase<dtLeaveSheetDetailsRow> {
            
            private global::System.Data.DataColumn columnemployee_pid;

            private global::System.Data.DataColumn columnOPBL_LV1;

            private global::System.Data.DataColumn columnYRCR_LV1;

            private global::System.Data.DataColumn columnMNCR_LV1_Before;

            private global::System.Data.DataColumn columnENJD_LV1_Before;

            private global::System.Data.DataColumn columnLADJ_LV1_Before;

            private global::System.Data.DataColumn columnLENC_LV1_Before;

            private global::System.Data.DataColumn columnMNCR_LV1_During;

            private global::System.Data.DataColumn columnENJD_LV1_During;

            private global::System.Data.DataColumn columnLADJ_LV1_During;

            private global::System.Data.DataColumn columnLENC_LV1_During;

            private global::System.Data.DataColumn columnOPBL_LV2;

            private global::System.Data.DataColumn columnYRCR_LV2;

            private global::System.Data.DataColumn columnMNCR_LV2_Before;

            private global::System.Data.DataColumn columnENJD_LV2_Before;

            private global::System.Data.DataColumn columnLADJ_LV2_Before;

            private global::System.Data.DataColumn columnLENC_LV2_Before;

            private global::System.Data.DataColumn columnMNCR_LV2_During;

            private global::System.Data.DataColumn columnENJD_LV2_During;

            private global::System.Data.DataColumn columnLADJ_LV2_During;

            private global::System.Data.DataColumn columnLENC_LV2_During;

            private global::System.Data.DataColumn columnOPBL_LV3;

            private global::System.Data.DataColumn columnYRCR_LV3;

            private global::System.Data.DataColumn columnMNCR_LV3_Before;

            private global::System.Data.DataColumn columnENJD_LV3_Before;

            private global::System.Data.DataColumn columnLADJ_LV3_Before;

            private global::System.Data.DataColumn columnLENC_LV3_Before;

            private global::System.Data.DataColumn columnMNCR_LV3_During;

            private global::System.Data.DataColumn columnENJD_LV3_During;

            private global::System.Data.DataColumn columnLADJ_LV3_During;

            private global::System.Data.DataColumn columnLENC_LV3_During;

            private global::System.Data.DataColumn columnOPBL_LV4;

            private global::System.Data.DataColumn columnYRCR_LV4;

            private global::System.Data.DataColumn columnMNCR_LV4_Before;

            private global::System.Data.DataColumn columnENJD_LV4_Before;

            private global::System.Data.DataColumn columnLADJ_LV4_Before;

            private global::System.Data.DataColumn columnLENC_LV4_Before;

            private global::System.Data.DataColumn columnMNCR_LV4_During;

            private global::System.Data.DataColumn columnENJD_LV4_During;

            private global::System.Data.DataColumn columnLADJ_LV4_During;

            private global::System.Data.DataColumn columnLENC_LV4_During;

            private global::System.Data.DataColumn columnOPBL_LV5;

            private global::System.Data.DataColumn columnYRCR_LV5;

            private global::System.Data.DataColumn columnMNCR_LV5_Before;

            private global::System.Data.DataColumn columnENJD_LV5_Before;

            private global::System.Data.DataColumn columnLADJ_LV5_Before;

            private global::System.Data.DataColumn columnLENC_LV5_Before;

            private global::System.Data.DataColumn columnMNCR_LV5_During;

            private global::System.Data.DataColumn columnENJD_LV5_During;

            private global::System.Data.DataColumn columnLADJ_LV5_During;

            private global::System.Data.DataColumn columnLENC_LV5_During;

            private global::System.Data.DataColumn columnOPBL_LV6;

            private global::System.Data.DataColumn columnYRCR_LV6;

            private global::System.Data.DataColumn columnMNCR_LV6_Before;

            private global::System.Data.DataColumn columnENJD_LV6_Before;

            private global::System.Data.DataColumn columnLADJ_LV6_Before;

            private global::System.Data.DataColumn columnLENC_LV6_Before;

            private global::System.Data.DataColumn columnMNCR_LV6_During;

            private global::System.Data.DataColumn columnENJD_LV6_During;

            private global::System.Data.DataColumn columnLADJ_LV6_During;

            private global::System.Data.DataColumn columnLENC_LV6_During;

            private global::System.Data.DataColumn columnOPBL_LV7;

            private global::System.Data.DataColumn columnYRCR_LV7;

            private global::System.Data.DataColumn columnMNCR_LV7_Before;

            private global::System.Data.DataColumn columnENJD_LV7_Before;

            private global::System.Data.DataColumn columnLADJ_LV7_Before;

            private global::System.Data.DataColumn columnLENC_LV7_Before;

            private global::System.Data.DataColumn columnMNCR_LV7_During;

            private global::System.Data.DataColumn columnENJD_LV7_During;

            private global::System.Data.DataColumn columnLADJ_LV7_During;

            private global::System.Data.DataColumn columnLENC_LV7_During;

            private global::System.Data.DataColumn columnOPBL_LV8;

            private global::System.Data.DataColumn columnYRCR_LV8;

            private global::System.Data.DataColumn columnMNCR_LV8_Before;

            private global::System.Data.DataColumn columnENJD_LV8_Before;

            private global::System.Data.DataColumn columnLADJ_LV8_Before;

            private global::System.Data.DataColumn columnLENC_LV8_Before;

            private global::System.Data.DataColumn columnMNCR_LV8_During;

            private global::System.Data.DataColumn columnENJD_LV8_During;

            private global::System.Data.DataColumn columnLADJ_LV8_During;

            private global::System.Data.DataColumn columnLENC_LV8_During;

            private global::System.Data.DataColumn columnABS;

            private global::System.Data.DataColumn columnLWP;

            private global::System.Data.DataColumn columnWEO;

            private global::System.Data.DataColumn columnPHY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeaveSheetDetailsDataTable() {
                this.TableName = "dtLeaveSheetDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employee_pidColumn {
                get {
                    return this.columnemployee_pid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OPBL_LV1Column {
                get {
                    return this.columnOPBL_LV1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YRCR_LV1Column {
                get {
                    return this.columnYRCR_LV1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV1_BeforeColumn {
                get {
                    return this.columnMNCR_LV1_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV1_BeforeColumn {
                get {
                    return this.columnENJD_LV1_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV1_BeforeColumn {
                get {
                    return this.columnLADJ_LV1_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV1_BeforeColumn {
                get {
                    return this.columnLENC_LV1_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV1_DuringColumn {
                get {
                    return this.columnMNCR_LV1_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV1_DuringColumn {
                get {
                    return this.columnENJD_LV1_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV1_DuringColumn {
                get {
                    return this.columnLADJ_LV1_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV1_DuringColumn {
                get {
                    return this.columnLENC_LV1_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OPBL_LV2Column {
                get {
                    return this.columnOPBL_LV2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YRCR_LV2Column {
                get {
                    return this.columnYRCR_LV2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV2_BeforeColumn {
                get {
                    return this.columnMNCR_LV2_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV2_BeforeColumn {
                get {
                    return this.columnENJD_LV2_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV2_BeforeColumn {
                get {
                    return this.columnLADJ_LV2_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV2_BeforeColumn {
                get {
                    return this.columnLENC_LV2_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV2_DuringColumn {
                get {
                    return this.columnMNCR_LV2_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV2_DuringColumn {
                get {
                    return this.columnENJD_LV2_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV2_DuringColumn {
                get {
                    return this.columnLADJ_LV2_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV2_DuringColumn {
                get {
                    return this.columnLENC_LV2_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OPBL_LV3Column {
                get {
                    return this.columnOPBL_LV3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YRCR_LV3Column {
                get {
                    return this.columnYRCR_LV3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV3_BeforeColumn {
                get {
                    return this.columnMNCR_LV3_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV3_BeforeColumn {
                get {
                    return this.columnENJD_LV3_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV3_BeforeColumn {
                get {
                    return this.columnLADJ_LV3_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV3_BeforeColumn {
                get {
                    return this.columnLENC_LV3_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV3_DuringColumn {
                get {
                    return this.columnMNCR_LV3_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV3_DuringColumn {
                get {
                    return this.columnENJD_LV3_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV3_DuringColumn {
                get {
                    return this.columnLADJ_LV3_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV3_DuringColumn {
                get {
                    return this.columnLENC_LV3_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OPBL_LV4Column {
                get {
                    return this.columnOPBL_LV4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YRCR_LV4Column {
                get {
                    return this.columnYRCR_LV4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV4_BeforeColumn {
                get {
                    return this.columnMNCR_LV4_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV4_BeforeColumn {
                get {
                    return this.columnENJD_LV4_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV4_BeforeColumn {
                get {
                    return this.columnLADJ_LV4_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV4_BeforeColumn {
                get {
                    return this.columnLENC_LV4_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV4_DuringColumn {
                get {
                    return this.columnMNCR_LV4_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV4_DuringColumn {
                get {
                    return this.columnENJD_LV4_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV4_DuringColumn {
                get {
                    return this.columnLADJ_LV4_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV4_DuringColumn {
                get {
                    return this.columnLENC_LV4_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OPBL_LV5Column {
                get {
                    return this.columnOPBL_LV5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YRCR_LV5Column {
                get {
                    return this.columnYRCR_LV5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV5_BeforeColumn {
                get {
                    return this.columnMNCR_LV5_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV5_BeforeColumn {
                get {
                    return this.columnENJD_LV5_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV5_BeforeColumn {
                get {
                    return this.columnLADJ_LV5_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV5_BeforeColumn {
                get {
                    return this.columnLENC_LV5_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV5_DuringColumn {
                get {
                    return this.columnMNCR_LV5_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV5_DuringColumn {
                get {
                    return this.columnENJD_LV5_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV5_DuringColumn {
                get {
                    return this.columnLADJ_LV5_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV5_DuringColumn {
                get {
                    return this.columnLENC_LV5_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OPBL_LV6Column {
                get {
                    return this.columnOPBL_LV6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YRCR_LV6Column {
                get {
                    return this.columnYRCR_LV6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV6_BeforeColumn {
                get {
                    return this.columnMNCR_LV6_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV6_BeforeColumn {
                get {
                    return this.columnENJD_LV6_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV6_BeforeColumn {
                get {
                    return this.columnLADJ_LV6_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV6_BeforeColumn {
                get {
                    return this.columnLENC_LV6_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV6_DuringColumn {
                get {
                    return this.columnMNCR_LV6_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV6_DuringColumn {
                get {
                    return this.columnENJD_LV6_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV6_DuringColumn {
                get {
                    return this.columnLADJ_LV6_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV6_DuringColumn {
                get {
                    return this.columnLENC_LV6_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OPBL_LV7Column {
                get {
                    return this.columnOPBL_LV7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YRCR_LV7Column {
                get {
                    return this.columnYRCR_LV7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV7_BeforeColumn {
                get {
                    return this.columnMNCR_LV7_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV7_BeforeColumn {
                get {
                    return this.columnENJD_LV7_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV7_BeforeColumn {
                get {
                    return this.columnLADJ_LV7_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV7_BeforeColumn {
                get {
                    return this.columnLENC_LV7_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV7_DuringColumn {
                get {
                    return this.columnMNCR_LV7_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV7_DuringColumn {
                get {
                    return this.columnENJD_LV7_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV7_DuringColumn {
                get {
                    return this.columnLADJ_LV7_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV7_DuringColumn {
                get {
                    return this.columnLENC_LV7_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OPBL_LV8Column {
                get {
                    return this.columnOPBL_LV8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YRCR_LV8Column {
                get {
                    return this.columnYRCR_LV8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV8_BeforeColumn {
                get {
                    return this.columnMNCR_LV8_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV8_BeforeColumn {
                get {
                    return this.columnENJD_LV8_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV8_BeforeColumn {
                get {
                    return this.columnLADJ_LV8_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV8_BeforeColumn {
                get {
                    return this.columnLENC_LV8_Before;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MNCR_LV8_DuringColumn {
                get {
                    return this.columnMNCR_LV8_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ENJD_LV8_DuringColumn {
                get {
                    return this.columnENJD_LV8_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LADJ_LV8_DuringColumn {
                get {
                    return this.columnLADJ_LV8_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LENC_LV8_DuringColumn {
                get {
                    return this.columnLENC_LV8_During;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ABSColumn {
                get {
                    return this.columnABS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LWPColumn {
                get {
                    return this.columnLWP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WEOColumn {
                get {
                    return this.columnWEO;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PHYColumn {
                get {
                    return this.columnPHY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
                this.columnemployee_pid = base.Columns["employee_pid"];
                this.columnOPBL_LV1 = base.Columns["OPBL_LV1"];
                this.columnYRCR_LV1 = base.Columns["YRCR_LV1"];
                this.columnMNCR_LV1_Before = base.Columns["MNCR_LV1_Before"];
                this.columnENJD_LV1_Before = base.Columns["ENJD_LV1_Before"];
                this.columnLADJ_LV1_Before = base.Columns["LADJ_LV1_Before"];
                this.columnLENC_LV1_Before = base.Columns["LENC_LV1_Before"];
                this.columnMNCR_LV1_During = base.Columns["MNCR_LV1_During"];
                this.columnENJD_LV1_During = base.Columns["ENJD_LV1_During"];
                this.columnLADJ_LV1_During = base.Columns["LADJ_LV1_During"];
                this.columnLENC_LV1_During = base.Columns["LENC_LV1_During"];
                this.columnOPBL_LV2 = base.Columns["OPBL_LV2"];
                this.columnYRCR_LV2 = base.Columns["YRCR_LV2"];
                this.columnMNCR_LV2_Before = base.Columns["MNCR_LV2_Before"];
                this.columnENJD_LV2_Before = base.Columns["ENJD_LV2_Before"];
                this.columnLADJ_LV2_Before = base.Columns["LADJ_LV2_Before"];
                this.columnLENC_LV2_Before = base.Columns["LENC_LV2_Before"];
                this.columnMNCR_LV2_During = base.Columns["MNCR_LV2_During"];
                this.columnENJD_LV2_During = base.Columns["ENJD_LV2_During"];
                this.columnLADJ_LV2_During = base.Columns["LADJ_LV2_During"];
                this.columnLENC_LV2_During = base.Columns["LENC_LV2_During"];
                this.columnOPBL_LV3 = base.Columns["OPBL_LV3"];
                this.columnYRCR_LV3 = base.Columns["YRCR_LV3"];
                this.columnMNCR_LV3_Before = base.Columns["MNCR_LV3_Before"];
                this.columnENJD_LV3_Before = base.Columns["ENJD_LV3_Before"];
                this.columnLADJ_LV3_Before = base.Columns["LADJ_LV3_Before"];
                this.columnLENC_LV3_Before = base.Columns["LENC_LV3_Before"];
                this.columnMNCR_LV3_During = base.Columns["MNCR_LV3_During"];
                this.columnENJD_LV3_During = base.Columns["ENJD_LV3_During"];
                this.columnLADJ_LV3_During = base.Columns["LADJ_LV3_During"];
                this.columnLENC_LV3_During = base.Columns["LENC_LV3_During"];
                this.columnOPBL_LV4 = base.Columns["OPBL_LV4"];
                this.columnYRCR_LV4 = base.Columns["YRCR_LV4"];
                this.columnMNCR_LV4_Before = base.Columns["MNCR_LV4_Before"];
                this.columnENJD_LV4_Before = base.Columns["ENJD_LV4_Before"];
                this.columnLADJ_LV4_Before = base.Columns["LADJ_LV4_Before"];
                this.columnLENC_LV4_Before = base.Columns["LENC_LV4_Before"];
                this.columnMNCR_LV4_During = base.Columns["MNCR_LV4_During"];
                this.columnENJD_LV4_During = base.Columns["ENJD_LV4_During"];
                this.columnLADJ_LV4_During = base.Columns["LADJ_LV4_During"];
                this.columnLENC_LV4_During = base.Columns["LENC_LV4_During"];
                this.columnOPBL_LV5 = base.Columns["OPBL_LV5"];
                this.columnYRCR_LV5 = base.Columns["YRCR_LV5"];
                this.columnMNCR_LV5_Before = base.Columns["MNCR_LV5_Before"];
                this.columnENJD_LV5_Before = base.Columns["ENJD_LV5_Before"];
                this.columnLADJ_LV5_Before = base.Columns["LADJ_LV5_Before"];
                this.columnLENC_LV5_Before = base.Columns["LENC_LV5_Before"];
                this.columnMNCR_LV5_During = base.Columns["MNCR_LV5_During"];
                this.columnENJD_LV5_During = base.Columns["ENJD_LV5_During"];
                this.columnLADJ_LV5_During = base.Columns["LADJ_LV5_During"];
                this.columnLENC_LV5_During = base.Columns["LENC_LV5_During"];
                this.columnOPBL_LV6 = base.Columns["OPBL_LV6"];
                this.columnYRCR_LV6 = base.Columns["YRCR_LV6"];
                this.columnMNCR_LV6_Before = base.Columns["MNCR_LV6_Before"];
                this.columnENJD_LV6_Before = base.Columns["ENJD_LV6_Before"];
                this.columnLADJ_LV6_Before = base.Columns["LADJ_LV6_Before"];
                this.columnLENC_LV6_Before = base.Columns["LENC_LV6_Before"];
                this.columnMNCR_LV6_During = base.Columns["MNCR_LV6_During"];
                this.columnENJD_LV6_During = base.Columns["ENJD_LV6_During"];
                this.columnLADJ_LV6_During = base.Columns["LADJ_LV6_During"];
                this.columnLENC_LV6_During = base.Columns["LENC_LV6_During"];
                this.columnOPBL_LV7 = base.Columns["OPBL_LV7"];
                this.columnYRCR_LV7 = base.Columns["YRCR_LV7"];
                this.columnMNCR_LV7_Before = base.Columns["MNCR_LV7_Before"];
                this.columnENJD_LV7_Before = base.Columns["ENJD_LV7_Before"];
                this.columnLADJ_LV7_Before = base.Columns["LADJ_LV7_Before"];
                this.columnLENC_LV7_Before = base.Columns["LENC_LV7_Before"];
                this.columnMNCR_LV7_During = base.Columns["MNCR_LV7_During"];
                this.columnENJD_LV7_During = base.Columns["ENJD_LV7_During"];
                this.columnLADJ_LV7_During = base.Columns["LADJ_LV7_During"];
                this.columnLENC_LV7_During = base.Columns["LENC_LV7_During"];
                this.columnOPBL_LV8 = base.Columns["OPBL_LV8"];
                this.columnYRCR_LV8 = base.Columns["YRCR_LV8"];
                this.columnMNCR_LV8_Before = base.Columns["MNCR_LV8_Before"];
                this.columnENJD_LV8_Before = base.Columns["ENJD_LV8_Before"];
                this.columnLADJ_LV8_Before = base.Columns["LADJ_LV8_Before"];
                this.columnLENC_LV8_Before = base.Columns["LENC_LV8_Before"];
                this.columnMNCR_LV8_During = base.Columns["MNCR_LV8_During"];
                this.columnENJD_LV8_During = base.Columns["ENJD_LV8_During"];
                this.columnLADJ_LV8_During = base.Columns["LADJ_LV8_During"];
                this.columnLENC_LV8_During = base.Columns["LENC_LV8_During"];
                this.columnABS = base.Columns["ABS"];
                this.columnLWP = base.Columns["LWP"];
                this.columnWEO = base.Columns["WEO"];
                this.columnPHY = base.Columns["PHY"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnemployee_pid = new global::System.Data.DataColumn("employee_pid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemployee_pid);
                this.columnOPBL_LV1 = new global::System.Data.DataColumn("OPBL_LV1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPBL_LV1);
                this.columnYRCR_LV1 = new global::System.Data.DataColumn("YRCR_LV1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYRCR_LV1);
                this.columnMNCR_LV1_Before = new global::System.Data.DataColumn("MNCR_LV1_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV1_Before);
                this.columnENJD_LV1_Before = new global::System.Data.DataColumn("ENJD_LV1_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV1_Before);
                this.columnLADJ_LV1_Before = new global::System.Data.DataColumn("LADJ_LV1_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV1_Before);
                this.columnLENC_LV1_Before = new global::System.Data.DataColumn("LENC_LV1_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV1_Before);
                this.columnMNCR_LV1_During = new global::System.Data.DataColumn("MNCR_LV1_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV1_During);
                this.columnENJD_LV1_During = new global::System.Data.DataColumn("ENJD_LV1_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV1_During);
                this.columnLADJ_LV1_During = new global::System.Data.DataColumn("LADJ_LV1_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV1_During);
                this.columnLENC_LV1_During = new global::System.Data.DataColumn("LENC_LV1_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV1_During);
                this.columnOPBL_LV2 = new global::System.Data.DataColumn("OPBL_LV2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPBL_LV2);
                this.columnYRCR_LV2 = new global::System.Data.DataColumn("YRCR_LV2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYRCR_LV2);
                this.columnMNCR_LV2_Before = new global::System.Data.DataColumn("MNCR_LV2_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV2_Before);
                this.columnENJD_LV2_Before = new global::System.Data.DataColumn("ENJD_LV2_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV2_Before);
                this.columnLADJ_LV2_Before = new global::System.Data.DataColumn("LADJ_LV2_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV2_Before);
                this.columnLENC_LV2_Before = new global::System.Data.DataColumn("LENC_LV2_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV2_Before);
                this.columnMNCR_LV2_During = new global::System.Data.DataColumn("MNCR_LV2_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV2_During);
                this.columnENJD_LV2_During = new global::System.Data.DataColumn("ENJD_LV2_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV2_During);
                this.columnLADJ_LV2_During = new global::System.Data.DataColumn("LADJ_LV2_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV2_During);
                this.columnLENC_LV2_During = new global::System.Data.DataColumn("LENC_LV2_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV2_During);
                this.columnOPBL_LV3 = new global::System.Data.DataColumn("OPBL_LV3", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPBL_LV3);
                this.columnYRCR_LV3 = new global::System.Data.DataColumn("YRCR_LV3", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYRCR_LV3);
                this.columnMNCR_LV3_Before = new global::System.Data.DataColumn("MNCR_LV3_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV3_Before);
                this.columnENJD_LV3_Before = new global::System.Data.DataColumn("ENJD_LV3_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV3_Before);
                this.columnLADJ_LV3_Before = new global::System.Data.DataColumn("LADJ_LV3_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV3_Before);
                this.columnLENC_LV3_Before = new global::System.Data.DataColumn("LENC_LV3_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV3_Before);
                this.columnMNCR_LV3_During = new global::System.Data.DataColumn("MNCR_LV3_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV3_During);
                this.columnENJD_LV3_During = new global::System.Data.DataColumn("ENJD_LV3_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV3_During);
                this.columnLADJ_LV3_During = new global::System.Data.DataColumn("LADJ_LV3_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV3_During);
                this.columnLENC_LV3_During = new global::System.Data.DataColumn("LENC_LV3_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV3_During);
                this.columnOPBL_LV4 = new global::System.Data.DataColumn("OPBL_LV4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPBL_LV4);
                this.columnYRCR_LV4 = new global::System.Data.DataColumn("YRCR_LV4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYRCR_LV4);
                this.columnMNCR_LV4_Before = new global::System.Data.DataColumn("MNCR_LV4_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV4_Before);
                this.columnENJD_LV4_Before = new global::System.Data.DataColumn("ENJD_LV4_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV4_Before);
                this.columnLADJ_LV4_Before = new global::System.Data.DataColumn("LADJ_LV4_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV4_Before);
                this.columnLENC_LV4_Before = new global::System.Data.DataColumn("LENC_LV4_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV4_Before);
                this.columnMNCR_LV4_During = new global::System.Data.DataColumn("MNCR_LV4_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV4_During);
                this.columnENJD_LV4_During = new global::System.Data.DataColumn("ENJD_LV4_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV4_During);
                this.columnLADJ_LV4_During = new global::System.Data.DataColumn("LADJ_LV4_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV4_During);
                this.columnLENC_LV4_During = new global::System.Data.DataColumn("LENC_LV4_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV4_During);
                this.columnOPBL_LV5 = new global::System.Data.DataColumn("OPBL_LV5", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPBL_LV5);
                this.columnYRCR_LV5 = new global::System.Data.DataColumn("YRCR_LV5", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYRCR_LV5);
                this.columnMNCR_LV5_Before = new global::System.Data.DataColumn("MNCR_LV5_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV5_Before);
                this.columnENJD_LV5_Before = new global::System.Data.DataColumn("ENJD_LV5_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV5_Before);
                this.columnLADJ_LV5_Before = new global::System.Data.DataColumn("LADJ_LV5_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV5_Before);
                this.columnLENC_LV5_Before = new global::System.Data.DataColumn("LENC_LV5_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV5_Before);
                this.columnMNCR_LV5_During = new global::System.Data.DataColumn("MNCR_LV5_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV5_During);
                this.columnENJD_LV5_During = new global::System.Data.DataColumn("ENJD_LV5_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV5_During);
                this.columnLADJ_LV5_During = new global::System.Data.DataColumn("LADJ_LV5_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV5_During);
                this.columnLENC_LV5_During = new global::System.Data.DataColumn("LENC_LV5_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV5_During);
                this.columnOPBL_LV6 = new global::System.Data.DataColumn("OPBL_LV6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPBL_LV6);
                this.columnYRCR_LV6 = new global::System.Data.DataColumn("YRCR_LV6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYRCR_LV6);
                this.columnMNCR_LV6_Before = new global::System.Data.DataColumn("MNCR_LV6_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV6_Before);
                this.columnENJD_LV6_Before = new global::System.Data.DataColumn("ENJD_LV6_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV6_Before);
                this.columnLADJ_LV6_Before = new global::System.Data.DataColumn("LADJ_LV6_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV6_Before);
                this.columnLENC_LV6_Before = new global::System.Data.DataColumn("LENC_LV6_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV6_Before);
                this.columnMNCR_LV6_During = new global::System.Data.DataColumn("MNCR_LV6_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV6_During);
                this.columnENJD_LV6_During = new global::System.Data.DataColumn("ENJD_LV6_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV6_During);
                this.columnLADJ_LV6_During = new global::System.Data.DataColumn("LADJ_LV6_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV6_During);
                this.columnLENC_LV6_During = new global::System.Data.DataColumn("LENC_LV6_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV6_During);
                this.columnOPBL_LV7 = new global::System.Data.DataColumn("OPBL_LV7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPBL_LV7);
                this.columnYRCR_LV7 = new global::System.Data.DataColumn("YRCR_LV7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYRCR_LV7);
                this.columnMNCR_LV7_Before = new global::System.Data.DataColumn("MNCR_LV7_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV7_Before);
                this.columnENJD_LV7_Before = new global::System.Data.DataColumn("ENJD_LV7_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV7_Before);
                this.columnLADJ_LV7_Before = new global::System.Data.DataColumn("LADJ_LV7_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV7_Before);
                this.columnLENC_LV7_Before = new global::System.Data.DataColumn("LENC_LV7_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV7_Before);
                this.columnMNCR_LV7_During = new global::System.Data.DataColumn("MNCR_LV7_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV7_During);
                this.columnENJD_LV7_During = new global::System.Data.DataColumn("ENJD_LV7_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV7_During);
                this.columnLADJ_LV7_During = new global::System.Data.DataColumn("LADJ_LV7_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV7_During);
                this.columnLENC_LV7_During = new global::System.Data.DataColumn("LENC_LV7_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV7_During);
                this.columnOPBL_LV8 = new global::System.Data.DataColumn("OPBL_LV8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPBL_LV8);
                this.columnYRCR_LV8 = new global::System.Data.DataColumn("YRCR_LV8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYRCR_LV8);
                this.columnMNCR_LV8_Before = new global::System.Data.DataColumn("MNCR_LV8_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV8_Before);
                this.columnENJD_LV8_Before = new global::System.Data.DataColumn("ENJD_LV8_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV8_Before);
                this.columnLADJ_LV8_Before = new global::System.Data.DataColumn("LADJ_LV8_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV8_Before);
                this.columnLENC_LV8_Before = new global::System.Data.DataColumn("LENC_LV8_Before", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV8_Before);
                this.columnMNCR_LV8_During = new global::System.Data.DataColumn("MNCR_LV8_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMNCR_LV8_During);
                this.columnENJD_LV8_During = new global::System.Data.DataColumn("ENJD_LV8_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENJD_LV8_During);
                this.columnLADJ_LV8_During = new global::System.Data.DataColumn("LADJ_LV8_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLADJ_LV8_During);
                this.columnLENC_LV8_During = new global::System.Data.DataColumn("LENC_LV8_During", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLENC_LV8_During);
                this.columnABS = new global::System.Data.DataColumn("ABS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnABS);
                this.columnLWP = new global::System.Data.DataColumn("LWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLWP);
                this.columnWEO = new global::System.Data.DataColumn("WEO", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEO);
                this.columnPHY = new global::System.Data.DataColumn("PHY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHY);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeaveSheetDetailsRow NewdtLeaveSheetDetailsRow() {
                return ((dtLeaveSheetDetailsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtLeaveSheetDetailsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtLeaveSheetDetailsRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtLeaveSheetDetailsRow : global::System.Data.DataRow {
            
            private dtLeaveSheetDetailsDataTable tabledtLeaveSheetDetails;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtLeaveSheetDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtLeaveSheetDetails = ((dtLeaveSheetDetailsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int employee_pid {
                get {
                    try {
                        return ((int)(this[this.tabledtLeaveSheetDetails.employee_pidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'employee_pid\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.employee_pidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OPBL_LV1 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.OPBL_LV1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OPBL_LV1\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.OPBL_LV1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double YRCR_LV1 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.YRCR_LV1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YRCR_LV1\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.YRCR_LV1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV1_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV1_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV1_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV1_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV1_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV1_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV1_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV1_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV1_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV1_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV1_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV1_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV1_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV1_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV1_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV1_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV1_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV1_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV1_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV1_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV1_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV1_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV1_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV1_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV1_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV1_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV1_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV1_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV1_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV1_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV1_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV1_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OPBL_LV2 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.OPBL_LV2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OPBL_LV2\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.OPBL_LV2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double YRCR_LV2 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.YRCR_LV2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YRCR_LV2\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.YRCR_LV2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV2_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV2_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV2_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV2_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV2_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV2_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV2_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV2_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV2_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV2_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV2_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV2_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV2_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV2_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV2_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV2_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV2_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV2_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV2_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV2_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV2_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV2_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV2_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV2_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV2_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV2_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV2_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV2_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV2_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV2_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV2_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV2_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OPBL_LV3 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.OPBL_LV3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OPBL_LV3\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.OPBL_LV3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double YRCR_LV3 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.YRCR_LV3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YRCR_LV3\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.YRCR_LV3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV3_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV3_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV3_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV3_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV3_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV3_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV3_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV3_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV3_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV3_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV3_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV3_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV3_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV3_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV3_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV3_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV3_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV3_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV3_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV3_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV3_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV3_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV3_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV3_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV3_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV3_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV3_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV3_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV3_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV3_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV3_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV3_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OPBL_LV4 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.OPBL_LV4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OPBL_LV4\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.OPBL_LV4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double YRCR_LV4 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.YRCR_LV4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YRCR_LV4\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.YRCR_LV4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV4_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV4_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV4_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV4_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV4_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV4_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV4_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV4_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV4_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV4_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV4_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV4_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV4_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV4_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV4_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV4_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV4_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV4_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV4_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV4_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV4_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV4_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV4_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV4_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV4_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV4_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV4_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV4_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV4_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV4_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV4_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV4_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OPBL_LV5 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.OPBL_LV5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OPBL_LV5\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.OPBL_LV5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double YRCR_LV5 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.YRCR_LV5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YRCR_LV5\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.YRCR_LV5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV5_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV5_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV5_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV5_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV5_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV5_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV5_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV5_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV5_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV5_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV5_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV5_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV5_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV5_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV5_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV5_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV5_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV5_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV5_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV5_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV5_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV5_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV5_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV5_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV5_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV5_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV5_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV5_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV5_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV5_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV5_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV5_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OPBL_LV6 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.OPBL_LV6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OPBL_LV6\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.OPBL_LV6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double YRCR_LV6 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.YRCR_LV6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YRCR_LV6\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.YRCR_LV6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV6_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV6_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV6_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV6_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV6_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV6_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV6_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV6_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV6_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV6_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV6_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV6_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV6_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV6_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV6_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV6_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV6_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV6_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV6_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV6_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV6_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV6_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV6_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV6_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV6_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV6_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV6_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV6_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV6_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV6_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV6_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV6_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OPBL_LV7 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.OPBL_LV7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OPBL_LV7\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.OPBL_LV7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double YRCR_LV7 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.YRCR_LV7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YRCR_LV7\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.YRCR_LV7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV7_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV7_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV7_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV7_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV7_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV7_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV7_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV7_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV7_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV7_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV7_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV7_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV7_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV7_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV7_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV7_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV7_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV7_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV7_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV7_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV7_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV7_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV7_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV7_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV7_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV7_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV7_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV7_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV7_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV7_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV7_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV7_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OPBL_LV8 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.OPBL_LV8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OPBL_LV8\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.OPBL_LV8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double YRCR_LV8 {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.YRCR_LV8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YRCR_LV8\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.YRCR_LV8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV8_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV8_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV8_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV8_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV8_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV8_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV8_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV8_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV8_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV8_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV8_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV8_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV8_Before {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV8_BeforeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV8_Before\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV8_BeforeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MNCR_LV8_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.MNCR_LV8_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MNCR_LV8_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.MNCR_LV8_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ENJD_LV8_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ENJD_LV8_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ENJD_LV8_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ENJD_LV8_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LADJ_LV8_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LADJ_LV8_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LADJ_LV8_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LADJ_LV8_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LENC_LV8_During {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LENC_LV8_DuringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LENC_LV8_During\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LENC_LV8_DuringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ABS {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.ABSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ABS\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.ABSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LWP {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.LWPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LWP\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.LWPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WEO {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.WEOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WEO\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.WEOColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double PHY {
                get {
                    try {
                        return ((double)(this[this.tabledtLeaveSheetDetails.PHYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PHY\' in table \'dtLeaveSheetDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDetails.PHYColumn] = value;
                }
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTransferPromotionDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTransferPromotionDataTable() {
                this.TableName = "dtTransferPromotion";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTransferPromotionEmployeeDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTransferPromotionEmployeeDataTable() {
                this.TableName = "dtTransferPromotionEmployee";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLeaveSheetDisplayCodeDataTable : global::System.Data.TypedTableBase<dtLeaveSheetDisplayCodeRow> {
            
            private global::System.Data.DataColumn columnDisplay_LV1;

            private global::System.Data.DataColumn columnDisplay_LV2;

            private global::System.Data.DataColumn columnDisplay_LV3;

            private global::System.Data.DataColumn columnDisplay_LV4;

            private global::System.Data.DataColumn columnDisplay_LV5;

            private global::System.Data.DataColumn columnDisplay_LV6;

            private global::System.Data.DataColumn columnDisplay_LV7;

            private global::System.Data.DataColumn columnDisplay_LV8;

            private global::System.Data.DataColumn columnDisplay_ABS;

            private global::System.Data.DataColumn columnDisplay_LWP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeaveSheetDisplayCodeDataTable() {
                this.TableName = "dtLeaveSheetDisplayCode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LV1Column {
                get {
                    return this.columnDisplay_LV1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LV2Column {
                get {
                    return this.columnDisplay_LV2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LV3Column {
                get {
                    return this.columnDisplay_LV3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LV4Column {
                get {
                    return this.columnDisplay_LV4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LV5Column {
                get {
                    return this.columnDisplay_LV5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LV6Column {
                get {
                    return this.columnDisplay_LV6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LV7Column {
                get {
                    return this.columnDisplay_LV7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LV8Column {
                get {
                    return this.columnDisplay_LV8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_ABSColumn {
                get {
                    return this.columnDisplay_ABS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Display_LWPColumn {
                get {
                    return this.columnDisplay_LWP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
                this.columnDisplay_LV1 = base.Columns["Display_LV1"];
                this.columnDisplay_LV2 = base.Columns["Display_LV2"];
                this.columnDisplay_LV3 = base.Columns["Display_LV3"];
                this.columnDisplay_LV4 = base.Columns["Display_LV4"];
                this.columnDisplay_LV5 = base.Columns["Display_LV5"];
                this.columnDisplay_LV6 = base.Columns["Display_LV6"];
                this.columnDisplay_LV7 = base.Columns["Display_LV7"];
                this.columnDisplay_LV8 = base.Columns["Display_LV8"];
                this.columnDisplay_ABS = base.Columns["Display_ABS"];
                this.columnDisplay_LWP = base.Columns["Display_LWP"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDisplay_LV1 = new global::System.Data.DataColumn("Display_LV1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LV1);
                this.columnDisplay_LV2 = new global::System.Data.DataColumn("Display_LV2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LV2);
                this.columnDisplay_LV3 = new global::System.Data.DataColumn("Display_LV3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LV3);
                this.columnDisplay_LV4 = new global::System.Data.DataColumn("Display_LV4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LV4);
                this.columnDisplay_LV5 = new global::System.Data.DataColumn("Display_LV5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LV5);
                this.columnDisplay_LV6 = new global::System.Data.DataColumn("Display_LV6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LV6);
                this.columnDisplay_LV7 = new global::System.Data.DataColumn("Display_LV7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LV7);
                this.columnDisplay_LV8 = new global::System.Data.DataColumn("Display_LV8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LV8);
                this.columnDisplay_ABS = new global::System.Data.DataColumn("Display_ABS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_ABS);
                this.columnDisplay_LWP = new global::System.Data.DataColumn("Display_LWP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplay_LWP);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeaveSheetDisplayCodeRow NewdtLeaveSheetDisplayCodeRow() {
                return ((dtLeaveSheetDisplayCodeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtLeaveSheetDisplayCodeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtLeaveSheetDisplayCodeRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtLeaveSheetDisplayCodeRow : global::System.Data.DataRow {
            
            private dtLeaveSheetDisplayCodeDataTable tabledtLeaveSheetDisplayCode;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtLeaveSheetDisplayCodeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtLeaveSheetDisplayCode = ((dtLeaveSheetDisplayCodeDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LV1 {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LV1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LV1\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LV1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LV2 {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LV2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LV2\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LV2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LV3 {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LV3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LV3\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LV3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LV4 {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LV4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LV4\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LV4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LV5 {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LV5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LV5\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LV5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LV6 {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LV6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LV6\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LV6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LV7 {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LV7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LV7\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LV7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LV8 {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LV8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LV8\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LV8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_ABS {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_ABSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_ABS\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_ABSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Display_LWP {
                get {
                    try {
                        return ((string)(this[this.tabledtLeaveSheetDisplayCode.Display_LWPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Display_LWP\' in table \'dtLeaveSheetDisplayCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtLeaveSheetDisplayCode.Display_LWPColumn] = value;
                }
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtIncrementDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtIncrementDataTable() {
                this.TableName = "dtIncrement";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipAttendanceDisplayDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipAttendanceDisplayDetailsDataTable() {
                this.TableName = "dtPaySlipAttendanceDisplayDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtActivityCheckListDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtActivityCheckListDataTable() {
                this.TableName = "dtActivityCheckList";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTrainingDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTrainingDataTable() {
                this.TableName = "dtTraining";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLicDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLicDetailsDataTable() {
                this.TableName = "dtLicDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTargetDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTargetDataTable() {
                this.TableName = "dtTarget";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReportingToDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReportingToDataTable() {
                this.TableName = "dtReportingTo";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtDisciplineDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtDisciplineDataTable() {
                this.TableName = "dtDiscipline";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeAppraisalDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeAppraisalDataTable() {
                this.TableName = "dtEmployeeAppraisal";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtGratuityDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtGratuityDataTable() {
                this.TableName = "dtGratuity";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeAssetsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeAssetsDataTable() {
                this.TableName = "dtEmployeeAssets";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtProfessionTaxReturnDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtProfessionTaxReturnDataTable() {
                this.TableName = "dtProfessionTaxReturn";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimbursementBillDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimbursementBillDataTable() {
                this.TableName = "dtReimbursementBill";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLWFSheetDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLWFSheetDataTable() {
                this.TableName = "dtLWFSheet";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtIncomeTaxChallan281DataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtIncomeTaxChallan281DataTable() {
                this.TableName = "dtIncomeTaxChallan281";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtBankDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtBankDataTable() {
                this.TableName = "dtBank";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtQuestionDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtQuestionDataTable() {
                this.TableName = "dtQuestion";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEntityDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEntityDataTable() {
                this.TableName = "dtEntity";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAttachmentDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAttachmentDataTable() {
                this.TableName = "dtAttachment";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtActivityDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtActivityDataTable() {
                this.TableName = "dtActivity";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeePersonalInformationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeePersonalInformationDataTable() {
                this.TableName = "dtEmployeePersonalInformation";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCurrencyDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCurrencyDataTable() {
                this.TableName = "dtCurrency";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtFNFDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtFNFDataTable() {
                this.TableName = "dtFNF";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtFNFDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtFNFDetailsDataTable() {
                this.TableName = "dtFNFDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtSalarySummaryHeadsDataMonthDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtSalarySummaryHeadsDataMonthDataTable() {
                this.TableName = "dtSalarySummaryHeadsDataMonth";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtYearlySalaryRegisterMonthWiseDataDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtYearlySalaryRegisterMonthWiseDataDataTable() {
                this.TableName = "dtYearlySalaryRegisterMonthWiseData";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtYearlySalaryRegisterDisplayDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtYearlySalaryRegisterDisplayDataTable() {
                this.TableName = "dtYearlySalaryRegisterDisplay";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimbursementMonthlyAccrualDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimbursementMonthlyAccrualDataTable() {
                this.TableName = "dtReimbursementMonthlyAccrual";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimbursementBillsSubmittedDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimbursementBillsSubmittedDataTable() {
                this.TableName = "dtReimbursementBillsSubmitted";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimbursementEnjoyDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimbursementEnjoyDataTable() {
                this.TableName = "dtReimbursementEnjoy";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtPaySlipAttendanceDataDataTable {
            
            private global::System.Data.DataColumn columnKey1;

            private global::System.Data.DataColumn columnKey2;

            private global::System.Data.DataColumn columnValue1;

            private global::System.Data.DataColumn columnValue2;

            private global::System.Data.DataColumn columnValue3;

            private global::System.Data.DataColumn columnValue4;

            private global::System.Data.DataColumn columnValue5;

            private global::System.Data.DataColumn columnValue6;

            private global::System.Data.DataColumn columnValue7;

            private global::System.Data.DataColumn columnValue8;

            private global::System.Data.DataColumn columnValue9;

            private global::System.Data.DataColumn columnValue10;

            private global::System.Data.DataColumn columnValue11;

            private global::System.Data.DataColumn columnValue12;

            private global::System.Data.DataColumn columnValue13;

            private global::System.Data.DataColumn columnValue14;

            private global::System.Data.DataColumn columnValue15;

            private global::System.Data.DataColumn columnValue16;

            private global::System.Data.DataColumn columnValue17;

            private global::System.Data.DataColumn columnValue18;

            private global::System.Data.DataColumn columnValue19;

            private global::System.Data.DataColumn columnValue20;

            private global::System.Data.DataColumn columnValue21;

            private global::System.Data.DataColumn columnValue22;

            private global::System.Data.DataColumn columnValue23;

            private global::System.Data.DataColumn columnValue24;

            private global::System.Data.DataColumn columnValue25;

            private global::System.Data.DataColumn columnValue26;

            private global::System.Data.DataColumn columnValue27;

            private global::System.Data.DataColumn columnValue28;

            private global::System.Data.DataColumn columnValue29;

            private global::System.Data.DataColumn columnValue30;

            private global::System.Data.DataColumn columnValue31;

            private global::System.Data.DataColumn columnValue32;

            private global::System.Data.DataColumn columnValue33;

            private global::System.Data.DataColumn columnValue34;

            private global::System.Data.DataColumn columnValue35;

            private global::System.Data.DataColumn columnValue36;

            private global::System.Data.DataColumn columnValue37;

            private global::System.Data.DataColumn columnValue38;

            private global::System.Data.DataColumn columnValue39;

            private global::System.Data.DataColumn columnValue40;

            private global::System.Data.DataColumn columnValue41;

            private global::System.Data.DataColumn columnValue42;

            private global::System.Data.DataColumn columnValue43;

            private global::System.Data.DataColumn columnValue44;

            private global::System.Data.DataColumn columnValue45;

            private global::System.Data.DataColumn columnValue46;

            private global::System.Data.DataColumn columnValue47;

            private global::System.Data.DataColumn columnValue48;

            private global::System.Data.DataColumn columnValue49;

            private global::System.Data.DataColumn columnValue50;

            private global::System.Data.DataColumn columnValue51;

            private global::System.Data.DataColumn columnValue52;

            private global::System.Data.DataColumn columnValue53;

            private global::System.Data.DataColumn columnValue54;

            private global::System.Data.DataColumn columnValue55;

            private global::System.Data.DataColumn columnValue56;

            private global::System.Data.DataColumn columnValue57;

            private global::System.Data.DataColumn columnValue58;

            private global::System.Data.DataColumn columnValue59;

            private global::System.Data.DataColumn columnValue60;

            private global::System.Data.DataColumn columnValue61;

            private global::System.Data.DataColumn columnValue62;

            private global::System.Data.DataColumn columnValue63;

            private global::System.Data.DataColumn columnValue64;

            private global::System.Data.DataColumn columnValue65;

            private global::System.Data.DataColumn columnValue66;

            private global::System.Data.DataColumn columnValue67;

            private global::System.Data.DataColumn columnValue68;

            private global::System.Data.DataColumn columnValue69;

            private global::System.Data.DataColumn columnValue70;

            private global::System.Data.DataColumn columnValue71;

            private global::System.Data.DataColumn columnValue72;

            private global::System.Data.DataColumn columnValue73;

            private global::System.Data.DataColumn columnValue74;

            private global::System.Data.DataColumn columnValue75;

            private global::System.Data.DataColumn columnValue76;

            private global::System.Data.DataColumn columnValue77;

            private global::System.Data.DataColumn columnValue78;

            private global::System.Data.DataColumn columnValue79;

            private global::System.Data.DataColumn columnValue80;

            private global::System.Data.DataColumn columnValue81;

            private global::System.Data.DataColumn columnValue82;

            private global::System.Data.DataColumn columnValue83;

            private global::System.Data.DataColumn columnValue84;

            private global::System.Data.DataColumn columnText1;

            private global::System.Data.DataColumn columnText2;

            private global::System.Data.DataColumn columnText3;

            private global::System.Data.DataColumn columnText4;

            private global::System.Data.DataColumn columnText5;

            private global::System.Data.DataColumn columnText6;

            private global::System.Data.DataColumn columnText7;

            private global::System.Data.DataColumn columnText8;

            private global::System.Data.DataColumn columnText9;

            private global::System.Data.DataColumn columnText10;

            private global::System.Data.DataColumn columnText11;

            private global::System.Data.DataColumn columnText12;

            private global::System.Data.DataColumn columnText13;

            private global::System.Data.DataColumn columnText14;

            private global::System.Data.DataColumn columnText15;

            private global::System.Data.DataColumn columnText16;

            private global::System.Data.DataColumn columnText17;

            private global::System.Data.DataColumn columnText18;

            private global::System.Data.DataColumn columnText19;

            private global::System.Data.DataColumn columnText20;

            private global::System.Data.DataColumn columnText21;

            private global::System.Data.DataColumn columnText22;

            private global::System.Data.DataColumn columnText23;

            private global::System.Data.DataColumn columnText24;

            private global::System.Data.DataColumn columnText25;

            private global::System.Data.DataColumn columnText26;

            private global::System.Data.DataColumn columnText27;

            private global::System.Data.DataColumn columnText28;

            private global::System.Data.DataColumn columnText29;

            private global::System.Data.DataColumn columnText30;

            private global::System.Data.DataColumn columnText31;

            private global::System.Data.DataColumn columnText32;

            private global::System.Data.DataColumn columnText33;

            private global::System.Data.DataColumn columnText34;

            private global::System.Data.DataColumn columnText35;

            private global::System.Data.DataColumn columnText36;

            private global::System.Data.DataColumn columnText37;

            private global::System.Data.DataColumn columnText38;

            private global::System.Data.DataColumn columnText39;

            private global::System.Data.DataColumn columnText40;

            private global::System.Data.DataColumn columnText41;

            private global::System.Data.DataColumn columnText42;

            private global::System.Data.DataColumn columnText43;

            private global::System.Data.DataColumn columnText44;

            private global::System.Data.DataColumn columnText45;

            private global::System.Data.DataColumn columnText46;

            private global::System.Data.DataColumn columnText47;

            private global::System.Data.DataColumn columnText48;

            private global::System.Data.DataColumn columnText49;

            private global::System.Data.DataColumn columnText50;

            private global::System.Data.DataColumn columnText51;

            private global::System.Data.DataColumn columnText52;

            private global::System.Data.DataColumn columnText53;

            private global::System.Data.DataColumn columnText54;

            private global::System.Data.DataColumn columnText55;

            private global::System.Data.DataColumn columnText56;

            private global::System.Data.DataColumn columnText57;

            private global::System.Data.DataColumn columnText58;

            private global::System.Data.DataColumn columnText59;

            private global::System.Data.DataColumn columnText60;

            private global::System.Data.DataColumn columnText61;

            private global::System.Data.DataColumn columnText62;

            private global::System.Data.DataColumn columnText63;

            private global::System.Data.DataColumn columnText64;

            private global::System.Data.DataColumn columnText65;

            private global::System.Data.DataColumn columnText66;

            private global::System.Data.DataColumn columnText67;

            private global::System.Data.DataColumn columnText68;

            private global::System.Data.DataColumn columnText69;

            private global::System.Data.DataColumn columnText70;

            private global::System.Data.DataColumn columnText71;

            private global::System.Data.DataColumn columnText72;

            private global::System.Data.DataColumn columnText73;

            private global::System.Data.DataColumn columnText74;

            private global::System.Data.DataColumn columnText75;

            private global::System.Data.DataColumn columnText76;

            private global::System.Data.DataColumn columnText77;

            private global::System.Data.DataColumn columnText78;

            private global::System.Data.DataColumn columnText79;

            private global::System.Data.DataColumn columnText80;

            private global::System.Data.DataColumn columnText81;

            private global::System.Data.DataColumn columnText82;

            private global::System.Data.DataColumn columnText83;

            private global::System.Data.DataColumn columnText84;

            private global::System.Data.DataColumn columnText85;

            private global::System.Data.DataColumn columnText86;

            private global::System.Data.DataColumn columnText87;

            private global::System.Data.DataColumn columnText88;

            private global::System.Data.DataColumn columnText89;

            private global::System.Data.DataColumn columnText90;

            private global::System.Data.DataColumn columnText91;

            private global::System.Data.DataColumn columnText92;

            private global::System.Data.DataColumn columnText93;

            private global::System.Data.DataColumn columnText94;

            private global::System.Data.DataColumn columnText95;

            private global::System.Data.DataColumn columnText96;

            private global::System.Data.DataColumn columnText97;

            private global::System.Data.DataColumn columnText98;

            private global::System.Data.DataColumn columnText99;

            private global::System.Data.DataColumn columnText100;

            private global::System.Data.DataColumn columnText101;

            private global::System.Data.DataColumn columnText102;

            private global::System.Data.DataColumn columnText103;

            private global::System.Data.DataColumn columnText104;

            private global::System.Data.DataColumn columnText105;

            private global::System.Data.DataColumn columnText106;

            private global::System.Data.DataColumn columnText107;

            private global::System.Data.DataColumn columnText108;

            private global::System.Data.DataColumn columnText109;

            private global::System.Data.DataColumn columnText110;

            private global::System.Data.DataColumn columnText111;

            private global::System.Data.DataColumn columnText112;

            private global::System.Data.DataColumn columnText113;

            private global::System.Data.DataColumn columnText114;

            private global::System.Data.DataColumn columnText115;

            private global::System.Data.DataColumn columnText116;

            private global::System.Data.DataColumn columnText117;

            private global::System.Data.DataColumn columnText118;

            private global::System.Data.DataColumn columnText119;

            private global::System.Data.DataColumn columnText120;

            private global::System.Data.DataColumn columnText121;

            private global::System.Data.DataColumn columnText122;

            private global::System.Data.DataColumn columnText123;

            private global::System.Data.DataColumn columnText124;

            private global::System.Data.DataColumn columnText125;

            private global::System.Data.DataColumn columnText126;

            private global::System.Data.DataColumn columnText127;

            private global::System.Data.DataColumn columnText128;

            private global::System.Data.DataColumn columnText129;

            private global::System.Data.DataColumn columnText130;

            private global::System.Data.DataColumn columnText131;

            private global::System.Data.DataColumn columnText132;

            private global::System.Data.DataColumn columnText133;

            private global::System.Data.DataColumn columnText134;

            private global::System.Data.DataColumn columnText135;

            private global::System.Data.DataColumn columnText136;

            private global::System.Data.DataColumn columnText137;

            private global::System.Data.DataColumn columnText138;

            private global::System.Data.DataColumn columnText139;

            private global::System.Data.DataColumn columnText140;

            private global::System.Data.DataColumn columnText141;

            private global::System.Data.DataColumn columnText142;

            private global::System.Data.DataColumn columnText143;

            private global::System.Data.DataColumn columnText144;

            private global::System.Data.DataColumn columnText145;

            private global::System.Data.DataColumn columnText146;

            private global::System.Data.DataColumn columnText147;

            private global::System.Data.DataColumn columnText148;

            private global::System.Data.DataColumn columnText149;

            private global::System.Data.DataColumn columnText150;

            private global::System.Data.DataColumn columnText151;

            private global::System.Data.DataColumn columnText152;

            private global::System.Data.DataColumn columnText153;

            private global::System.Data.DataColumn columnText154;

            private global::System.Data.DataColumn columnText155;

            private global::System.Data.DataColumn columnText156;

            private global::System.Data.DataColumn columnText157;

            private global::System.Data.DataColumn columnText158;

            private global::System.Data.DataColumn columnText159;

            private global::System.Data.DataColumn columnText160;

            private global::System.Data.DataColumn columnText161;

            private global::System.Data.DataColumn columnText162;

            private global::System.Data.DataColumn columnText163;

            private global::System.Data.DataColumn columnText164;

            private global::System.Data.DataColumn columnText165;

            private global::System.Data.DataColumn columnText166;

            private global::System.Data.DataColumn columnText167;

            private global::System.Data.DataColumn columnText168;

            private global::System.Data.DataColumn columnText169;

            private global::System.Data.DataColumn columnText170;

            private global::System.Data.DataColumn columnText171;

            private global::System.Data.DataColumn columnText172;

            private global::System.Data.DataColumn columnText173;

            private global::System.Data.DataColumn columnText174;

            private global::System.Data.DataColumn columnText175;

            private global::System.Data.DataColumn columnText176;

            private global::System.Data.DataColumn columnText177;

            private global::System.Data.DataColumn columnText178;

            private global::System.Data.DataColumn columnText179;

            private global::System.Data.DataColumn columnText180;

            private global::System.Data.DataColumn columnText181;

            private global::System.Data.DataColumn columnText182;

            private global::System.Data.DataColumn columnText183;

            private global::System.Data.DataColumn columnText184;

            private global::System.Data.DataColumn columnText185;

            private global::System.Data.DataColumn columnText186;

            private global::System.Data.DataColumn columnText187;

            private global::System.Data.DataColumn columnText188;

            private global::System.Data.DataColumn columnText189;

            private global::System.Data.DataColumn columnText190;

            private global::System.Data.DataColumn columnText191;

            private global::System.Data.DataColumn columnText192;

            private global::System.Data.DataColumn columnText193;

            private global::System.Data.DataColumn columnText194;

            private global::System.Data.DataColumn columnText195;

            private global::System.Data.DataColumn columnText196;

            private global::System.Data.DataColumn columnText197;

            private global::System.Data.DataColumn columnText198;

            private global::System.Data.DataColumn columnText199;

            private global::System.Data.DataColumn columnText200;

            private global::System.Data.DataColumn columnText201;

            private global::System.Data.DataColumn columnText202;

            private global::System.Data.DataColumn columnText203;

            private global::System.Data.DataColumn columnText204;

            private global::System.Data.DataColumn columnText205;

            private global::System.Data.DataColumn columnText206;

            private global::System.Data.DataColumn columnText207;

            private global::System.Data.DataColumn columnText208;

            private global::System.Data.DataColumn columnText209;

            private global::System.Data.DataColumn columnText210;

            private global::System.Data.DataColumn columnText211;

            private global::System.Data.DataColumn columnText212;

            private global::System.Data.DataColumn columnText213;

            private global::System.Data.DataColumn columnText214;

            private global::System.Data.DataColumn columnText215;

            private global::System.Data.DataColumn columnText216;

            private global::System.Data.DataColumn columnText217;

            private global::System.Data.DataColumn columnText218;

            private global::System.Data.DataColumn columnText219;

            private global::System.Data.DataColumn columnText220;

            private global::System.Data.DataColumn columnText221;

            private global::System.Data.DataColumn columnText222;

            private global::System.Data.DataColumn columnText223;

            private global::System.Data.DataColumn columnText224;

            private global::System.Data.DataColumn columnText225;

            private global::System.Data.DataColumn columnText226;

            private global::System.Data.DataColumn columnText227;

            private global::System.Data.DataColumn columnText228;

            private global::System.Data.DataColumn columnText229;

            private global::System.Data.DataColumn columnText230;

            private global::System.Data.DataColumn columnText231;

            private global::System.Data.DataColumn columnText232;

            private global::System.Data.DataColumn columnText233;

            private global::System.Data.DataColumn columnText234;

            private global::System.Data.DataColumn columnText235;

            private global::System.Data.DataColumn columnText236;

            private global::System.Data.DataColumn columnText237;

            private global::System.Data.DataColumn columnText238;

            private global::System.Data.DataColumn columnText239;

            private global::System.Data.DataColumn columnText240;

            private global::System.Data.DataColumn columnText241;

            private global::System.Data.DataColumn columnText242;

            private global::System.Data.DataColumn columnText243;

            private global::System.Data.DataColumn columnText244;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipAttendanceDataDataTable() {
                this.TableName = "dtPaySlipAttendanceData";
                this.BeginInit();
                this.InitializeColumns2();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData19Column {
                get {
                    return base.Columns["UDFMasterData19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData20Column {
                get {
                    return base.Columns["UDFMasterData20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code1Column {
                get {
                    return base.Columns["UDFMasterData_Code1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code2Column {
                get {
                    return base.Columns["UDFMasterData_Code2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code3Column {
                get {
                    return base.Columns["UDFMasterData_Code3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code4Column {
                get {
                    return base.Columns["UDFMasterData_Code4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code5Column {
                get {
                    return base.Columns["UDFMasterData_Code5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code6Column {
                get {
                    return base.Columns["UDFMasterData_Code6"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code7Column {
                get {
                    return base.Columns["UDFMasterData_Code7"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code8Column {
                get {
                    return base.Columns["UDFMasterData_Code8"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code9Column {
                get {
                    return base.Columns["UDFMasterData_Code9"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code10Column {
                get {
                    return base.Columns["UDFMasterData_Code10"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code11Column {
                get {
                    return base.Columns["UDFMasterData_Code11"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code12Column {
                get {
                    return base.Columns["UDFMasterData_Code12"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code13Column {
                get {
                    return base.Columns["UDFMasterData_Code13"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code14Column {
                get {
                    return base.Columns["UDFMasterData_Code14"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code15Column {
                get {
                    return base.Columns["UDFMasterData_Code15"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code16Column {
                get {
                    return base.Columns["UDFMasterData_Code16"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code17Column {
                get {
                    return base.Columns["UDFMasterData_Code17"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code18Column {
                get {
                    return base.Columns["UDFMasterData_Code18"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code19Column {
                get {
                    return base.Columns["UDFMasterData_Code19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Code20Column {
                get {
                    return base.Columns["UDFMasterData_Code20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name1Column {
                get {
                    return base.Columns["UDFMasterData_Name1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name2Column {
                get {
                    return base.Columns["UDFMasterData_Name2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name3Column {
                get {
                    return base.Columns["UDFMasterData_Name3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name4Column {
                get {
                    return base.Columns["UDFMasterData_Name4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name5Column {
                get {
                    return base.Columns["UDFMasterData_Name5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name6Column {
                get {
                    return base.Columns["UDFMasterData_Name6"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name7Column {
                get {
                    return base.Columns["UDFMasterData_Name7"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name8Column {
                get {
                    return base.Columns["UDFMasterData_Name8"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name9Column {
                get {
                    return base.Columns["UDFMasterData_Name9"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name10Column {
                get {
                    return base.Columns["UDFMasterData_Name10"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name11Column {
                get {
                    return base.Columns["UDFMasterData_Name11"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name12Column {
                get {
                    return base.Columns["UDFMasterData_Name12"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name13Column {
                get {
                    return base.Columns["UDFMasterData_Name13"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name14Column {
                get {
                    return base.Columns["UDFMasterData_Name14"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name15Column {
                get {
                    return base.Columns["UDFMasterData_Name15"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name16Column {
                get {
                    return base.Columns["UDFMasterData_Name16"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name17Column {
                get {
                    return base.Columns["UDFMasterData_Name17"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name18Column {
                get {
                    return base.Columns["UDFMasterData_Name18"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name19Column {
                get {
                    return base.Columns["UDFMasterData_Name19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMasterData_Name20Column {
                get {
                    return base.Columns["UDFMasterData_Name20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData1Column {
                get {
                    return base.Columns["SalaryHeadData1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData2Column {
                get {
                    return base.Columns["SalaryHeadData2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData3Column {
                get {
                    return base.Columns["SalaryHeadData3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData4Column {
                get {
                    return base.Columns["SalaryHeadData4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData5Column {
                get {
                    return base.Columns["SalaryHeadData5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData6Column {
                get {
                    return base.Columns["SalaryHeadData6"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData7Column {
                get {
                    return base.Columns["SalaryHeadData7"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData8Column {
                get {
                    return base.Columns["SalaryHeadData8"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData9Column {
                get {
                    return base.Columns["SalaryHeadData9"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData10Column {
                get {
                    return base.Columns["SalaryHeadData10"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData11Column {
                get {
                    return base.Columns["SalaryHeadData11"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData12Column {
                get {
                    return base.Columns["SalaryHeadData12"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData13Column {
                get {
                    return base.Columns["SalaryHeadData13"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData14Column {
                get {
                    return base.Columns["SalaryHeadData14"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData15Column {
                get {
                    return base.Columns["SalaryHeadData15"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData16Column {
                get {
                    return base.Columns["SalaryHeadData16"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData17Column {
                get {
                    return base.Columns["SalaryHeadData17"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData18Column {
                get {
                    return base.Columns["SalaryHeadData18"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData19Column {
                get {
                    return base.Columns["SalaryHeadData19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData20Column {
                get {
                    return base.Columns["SalaryHeadData20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code1Column {
                get {
                    return base.Columns["SalaryHeadData_Code1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code2Column {
                get {
                    return base.Columns["SalaryHeadData_Code2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code3Column {
                get {
                    return base.Columns["SalaryHeadData_Code3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code4Column {
                get {
                    return base.Columns["SalaryHeadData_Code4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code5Column {
                get {
                    return base.Columns["SalaryHeadData_Code5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code6Column {
                get {
                    return base.Columns["SalaryHeadData_Code6"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code7Column {
                get {
                    return base.Columns["SalaryHeadData_Code7"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code8Column {
                get {
                    return base.Columns["SalaryHeadData_Code8"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code9Column {
                get {
                    return base.Columns["SalaryHeadData_Code9"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code10Column {
                get {
                    return base.Columns["SalaryHeadData_Code10"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code11Column {
                get {
                    return base.Columns["SalaryHeadData_Code11"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code12Column {
                get {
                    return base.Columns["SalaryHeadData_Code12"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code13Column {
                get {
                    return base.Columns["SalaryHeadData_Code13"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code14Column {
                get {
                    return base.Columns["SalaryHeadData_Code14"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code15Column {
                get {
                    return base.Columns["SalaryHeadData_Code15"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code16Column {
                get {
                    return base.Columns["SalaryHeadData_Code16"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code17Column {
                get {
                    return base.Columns["SalaryHeadData_Code17"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code18Column {
                get {
                    return base.Columns["SalaryHeadData_Code18"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code19Column {
                get {
                    return base.Columns["SalaryHeadData_Code19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Code20Column {
                get {
                    return base.Columns["SalaryHeadData_Code20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name1Column {
                get {
                    return base.Columns["SalaryHeadData_Name1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name2Column {
                get {
                    return base.Columns["SalaryHeadData_Name2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name3Column {
                get {
                    return base.Columns["SalaryHeadData_Name3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name4Column {
                get {
                    return base.Columns["SalaryHeadData_Name4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name5Column {
                get {
                    return base.Columns["SalaryHeadData_Name5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name6Column {
                get {
                    return base.Columns["SalaryHeadData_Name6"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name7Column {
                get {
                    return base.Columns["SalaryHeadData_Name7"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name8Column {
                get {
                    return base.Columns["SalaryHeadData_Name8"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name9Column {
                get {
                    return base.Columns["SalaryHeadData_Name9"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name10Column {
                get {
                    return base.Columns["SalaryHeadData_Name10"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name11Column {
                get {
                    return base.Columns["SalaryHeadData_Name11"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name12Column {
                get {
                    return base.Columns["SalaryHeadData_Name12"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name13Column {
                get {
                    return base.Columns["SalaryHeadData_Name13"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name14Column {
                get {
                    return base.Columns["SalaryHeadData_Name14"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name15Column {
                get {
                    return base.Columns["SalaryHeadData_Name15"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name16Column {
                get {
                    return base.Columns["SalaryHeadData_Name16"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name17Column {
                get {
                    return base.Columns["SalaryHeadData_Name17"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name18Column {
                get {
                    return base.Columns["SalaryHeadData_Name18"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name19Column {
                get {
                    return base.Columns["SalaryHeadData_Name19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalaryHeadData_Name20Column {
                get {
                    return base.Columns["SalaryHeadData_Name20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData1Column {
                get {
                    return base.Columns["UDFHeadData1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData2Column {
                get {
                    return base.Columns["UDFHeadData2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData3Column {
                get {
                    return base.Columns["UDFHeadData3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData4Column {
                get {
                    return base.Columns["UDFHeadData4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData5Column {
                get {
                    return base.Columns["UDFHeadData5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData6Column {
                get {
                    return base.Columns["UDFHeadData6"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData7Column {
                get {
                    return base.Columns["UDFHeadData7"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData8Column {
                get {
                    return base.Columns["UDFHeadData8"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData9Column {
                get {
                    return base.Columns["UDFHeadData9"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData10Column {
                get {
                    return base.Columns["UDFHeadData10"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData11Column {
                get {
                    return base.Columns["UDFHeadData11"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData12Column {
                get {
                    return base.Columns["UDFHeadData12"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData13Column {
                get {
                    return base.Columns["UDFHeadData13"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData14Column {
                get {
                    return base.Columns["UDFHeadData14"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData15Column {
                get {
                    return base.Columns["UDFHeadData15"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData16Column {
                get {
                    return base.Columns["UDFHeadData16"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData17Column {
                get {
                    return base.Columns["UDFHeadData17"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData18Column {
                get {
                    return base.Columns["UDFHeadData18"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData19Column {
                get {
                    return base.Columns["UDFHeadData19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData20Column {
                get {
                    return base.Columns["UDFHeadData20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code1Column {
                get {
                    return base.Columns["UDFHeadData_Code1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code2Column {
                get {
                    return base.Columns["UDFHeadData_Code2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code3Column {
                get {
                    return base.Columns["UDFHeadData_Code3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code4Column {
                get {
                    return base.Columns["UDFHeadData_Code4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code5Column {
                get {
                    return base.Columns["UDFHeadData_Code5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code6Column {
                get {
                    return base.Columns["UDFHeadData_Code6"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code7Column {
                get {
                    return base.Columns["UDFHeadData_Code7"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code8Column {
                get {
                    return base.Columns["UDFHeadData_Code8"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code9Column {
                get {
                    return base.Columns["UDFHeadData_Code9"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code10Column {
                get {
                    return base.Columns["UDFHeadData_Code10"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code11Column {
                get {
                    return base.Columns["UDFHeadData_Code11"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code12Column {
                get {
                    return base.Columns["UDFHeadData_Code12"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code13Column {
                get {
                    return base.Columns["UDFHeadData_Code13"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code14Column {
                get {
                    return base.Columns["UDFHeadData_Code14"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code15Column {
                get {
                    return base.Columns["UDFHeadData_Code15"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code16Column {
                get {
                    return base.Columns["UDFHeadData_Code16"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code17Column {
                get {
                    return base.Columns["UDFHeadData_Code17"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code18Column {
                get {
                    return base.Columns["UDFHeadData_Code18"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code19Column {
                get {
                    return base.Columns["UDFHeadData_Code19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Code20Column {
                get {
                    return base.Columns["UDFHeadData_Code20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name1Column {
                get {
                    return base.Columns["UDFHeadData_Name1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name2Column {
                get {
                    return base.Columns["UDFHeadData_Name2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name3Column {
                get {
                    return base.Columns["UDFHeadData_Name3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name4Column {
                get {
                    return base.Columns["UDFHeadData_Name4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name5Column {
                get {
                    return base.Columns["UDFHeadData_Name5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name6Column {
                get {
                    return base.Columns["UDFHeadData_Name6"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name7Column {
                get {
                    return base.Columns["UDFHeadData_Name7"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name8Column {
                get {
                    return base.Columns["UDFHeadData_Name8"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name9Column {
                get {
                    return base.Columns["UDFHeadData_Name9"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name10Column {
                get {
                    return base.Columns["UDFHeadData_Name10"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name11Column {
                get {
                    return base.Columns["UDFHeadData_Name11"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name12Column {
                get {
                    return base.Columns["UDFHeadData_Name12"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name13Column {
                get {
                    return base.Columns["UDFHeadData_Name13"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name14Column {
                get {
                    return base.Columns["UDFHeadData_Name14"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name15Column {
                get {
                    return base.Columns["UDFHeadData_Name15"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name16Column {
                get {
                    return base.Columns["UDFHeadData_Name16"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name17Column {
                get {
                    return base.Columns["UDFHeadData_Name17"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name18Column {
                get {
                    return base.Columns["UDFHeadData_Name18"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name19Column {
                get {
                    return base.Columns["UDFHeadData_Name19"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFHeadData_Name20Column {
                get {
                    return base.Columns["UDFHeadData_Name20"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMonthData1Column {
                get {
                    return base.Columns["UDFMonthData1"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMonthData2Column {
                get {
                    return base.Columns["UDFMonthData2"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMonthData3Column {
                get {
                    return base.Columns["UDFMonthData3"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMonthData4Column {
                get {
                    return base.Columns["UDFMonthData4"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UDFMonthData5Column {
                get {
                    return base.Columns["UDFMonthData5"];
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtPaySlipAttendanceDataRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtPaySlipAttendanceDataRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class dtPaySlipAttendanceDataRow : global::System.Data.DataRow {
            
            private dtPaySlipAttendanceDataDataTable paySlipAttendanceTable;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtPaySlipAttendanceDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.paySlipAttendanceTable = ((dtPaySlipAttendanceDataDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipMainDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipMainDataTable() {
                this.TableName = "dtPaySlipMain";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipEarningDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipEarningDataTable() {
                this.TableName = "dtPaySlipEarning";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipDeductionDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipDeductionDataTable() {
                this.TableName = "dtPaySlipDeduction";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtInternationalEmployeeDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtInternationalEmployeeDataTable() {
                this.TableName = "dtInternationalEmployee";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipDefaultDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipDefaultDataTable() {
                this.TableName = "dtPaySlipDefault";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLoansDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLoansDataTable() {
                this.TableName = "dtLoans";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPfForm2DataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPfForm2DataTable() {
                this.TableName = "dtPfForm2";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipStandardDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipStandardDataTable() {
                this.TableName = "dtPaySlipStandard";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipPaidDaysDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipPaidDaysDataTable() {
                this.TableName = "dtPaySlipPaidDays";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipPaymentDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipPaymentDetailsDataTable() {
                this.TableName = "dtPaySlipPaymentDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLoanLedgersDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLoanLedgersDataTable() {
                this.TableName = "dtLoanLedgers";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtSalaryPaymentDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtSalaryPaymentDataTable() {
                this.TableName = "dtSalaryPayment";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeProfileDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeProfileDataTable() {
                this.TableName = "dtEmployeeProfile";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtSalaryReconcilationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtSalaryReconcilationDataTable() {
                this.TableName = "dtSalaryReconcilation";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtHeadCountDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtHeadCountDataTable() {
                this.TableName = "dtHeadCount";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLeaveRegisterDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeaveRegisterDetailsDataTable() {
                this.TableName = "dtLeaveRegisterDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtJournalDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtJournalDataTable() {
                this.TableName = "dtJournal";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAttendanceReportDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAttendanceReportDataTable() {
                this.TableName = "dtAttendanceReport";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAttendanceSubReportDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAttendanceSubReportDataTable() {
                this.TableName = "dtAttendanceSubReport";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtSalaryStructureDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtSalaryStructureDataTable() {
                this.TableName = "dtSalaryStructure";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtSalaryStructureEmployeeDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtSalaryStructureEmployeeDataTable() {
                this.TableName = "dtSalaryStructureEmployee";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeContractDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeContractDataTable() {
                this.TableName = "dtEmployeeContract";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtMonthlyData_TDSDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtMonthlyData_TDSDataTable() {
                this.TableName = "dtMonthlyData_TDS";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtResult_TDSDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtResult_TDSDataTable() {
                this.TableName = "dtResult_TDS";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCompany_TDSDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCompany_TDSDataTable() {
                this.TableName = "dtCompany_TDS";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployee_TDSDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployee_TDSDataTable() {
                this.TableName = "dtEmployee_TDS";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCTCDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCTCDataTable() {
                this.TableName = "dtCTC";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPaySlipSupplimentaryDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPaySlipSupplimentaryDataTable() {
                this.TableName = "dtPaySlipSupplimentary";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtContinuousAbsentDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtContinuousAbsentDataTable() {
                this.TableName = "dtContinuousAbsent";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPayslipMessageDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPayslipMessageDataTable() {
                this.TableName = "dtPayslipMessage";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtInOutDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtInOutDataTable() {
                this.TableName = "dtInOut";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtWeekWiseAttendanceDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtWeekWiseAttendanceDataTable() {
                this.TableName = "dtWeekWiseAttendance";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtWeekWiseHeaderDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtWeekWiseHeaderDataTable() {
                this.TableName = "dtWeekWiseHeader";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTDSDeclarationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTDSDeclarationDataTable() {
                this.TableName = "dtTDSDeclaration";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTDSDeclarationStorageDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTDSDeclarationStorageDataTable() {
                this.TableName = "dtTDSDeclarationStorage";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTDSDeclarationMonthlyStorageDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTDSDeclarationMonthlyStorageDataTable() {
                this.TableName = "dtTDSDeclarationMonthlyStorage";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTDSInformationMonthlyDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTDSInformationMonthlyDataTable() {
                this.TableName = "dtTDSInformationMonthly";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class TDSEmployeeDetailDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TDSEmployeeDetailDataTable() {
                this.TableName = "TDSEmployeeDetail";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtAttendance_MusterDataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAttendance_MusterDataTable() {
                this.TableName = "dtAttendance_Muster";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtAttendance_MusterRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtAttendance_MusterRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtAttendance_MusterRow : global::System.Data.DataRow {
            
            private dtAttendance_MusterDataTable tabledtAttendance_Muster;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtAttendance_MusterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtAttendance_Muster = ((dtAttendance_MusterDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtSalaryReconcilationSummaryDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtSalaryReconcilationSummaryDataTable() {
                this.TableName = "dtSalaryReconcilationSummary";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimbursementHeadWiseDataDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimbursementHeadWiseDataDataTable() {
                this.TableName = "dtReimbursementHeadWiseData";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPmsAppDetailReportDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPmsAppDetailReportDataTable() {
                this.TableName = "dtPmsAppDetailReport";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLateComeReportDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLateComeReportDataTable() {
                this.TableName = "dtLateComeReport";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeDetailsDataTable() {
                this.TableName = "dtEmployeeDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtSalaryStructureNewDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtSalaryStructureNewDataTable() {
                this.TableName = "dtSalaryStructureNew";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAttendance_MusterHeadingDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAttendance_MusterHeadingDataTable() {
                this.TableName = "dtAttendance_MusterHeading";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtHolidayMasterDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtHolidayMasterDataTable() {
                this.TableName = "dtHolidayMaster";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPfForm9DataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPfForm9DataTable() {
                this.TableName = "dtPfForm9";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPfForm11DataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPfForm11DataTable() {
                this.TableName = "dtPfForm11";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeePaymentInformationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeePaymentInformationDataTable() {
                this.TableName = "dtEmployeePaymentInformation";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeGratuityDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeGratuityDataTable() {
                this.TableName = "dtEmployeeGratuity";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimMonthWiseDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimMonthWiseDataTable() {
                this.TableName = "dtReimMonthWise";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimLedgerRegisterDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimLedgerRegisterDataTable() {
                this.TableName = "dtReimLedgerRegister";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimMonthDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimMonthDataTable() {
                this.TableName = "dtReimMonth";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCTCDetailDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCTCDetailDataTable() {
                this.TableName = "dtCTCDetail";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCTCGradeDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCTCGradeDataTable() {
                this.TableName = "dtCTCGrade";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPerformanceDateDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPerformanceDateDataTable() {
                this.TableName = "dtPerformanceDate";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPerformanceEvaluationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPerformanceEvaluationDataTable() {
                this.TableName = "dtPerformanceEvaluation";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPreviousMonthSalaryDaysDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPreviousMonthSalaryDaysDataTable() {
                this.TableName = "dtPreviousMonthSalaryDays";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtManuallSalarySheetDataTable {
            
            private global::System.Data.DataColumn ManualSalaryColumn001;

            private global::System.Data.DataColumn ManualSalaryColumn002;

            private global::System.Data.DataColumn ManualSalaryColumn003;

            private global::System.Data.DataColumn ManualSalaryColumn004;

            private global::System.Data.DataColumn ManualSalaryColumn005;

            private global::System.Data.DataColumn ManualSalaryColumn006;

            private global::System.Data.DataColumn ManualSalaryColumn007;

            private global::System.Data.DataColumn ManualSalaryColumn008;

            private global::System.Data.DataColumn ManualSalaryColumn009;

            private global::System.Data.DataColumn ManualSalaryColumn010;

            private global::System.Data.DataColumn ManualSalaryColumn011;

            private global::System.Data.DataColumn ManualSalaryColumn012;

            private global::System.Data.DataColumn ManualSalaryColumn013;

            private global::System.Data.DataColumn ManualSalaryColumn014;

            private global::System.Data.DataColumn ManualSalaryColumn015;

            private global::System.Data.DataColumn ManualSalaryColumn016;

            private global::System.Data.DataColumn ManualSalaryColumn017;

            private global::System.Data.DataColumn ManualSalaryColumn018;

            private global::System.Data.DataColumn ManualSalaryColumn019;

            private global::System.Data.DataColumn ManualSalaryColumn020;

            private global::System.Data.DataColumn ManualSalaryColumn021;

            private global::System.Data.DataColumn ManualSalaryColumn022;

            private global::System.Data.DataColumn ManualSalaryColumn023;

            private global::System.Data.DataColumn ManualSalaryColumn024;

            private global::System.Data.DataColumn ManualSalaryColumn025;

            private global::System.Data.DataColumn ManualSalaryColumn026;

            private global::System.Data.DataColumn ManualSalaryColumn027;

            private global::System.Data.DataColumn ManualSalaryColumn028;

            private global::System.Data.DataColumn ManualSalaryColumn029;

            private global::System.Data.DataColumn ManualSalaryColumn030;

            private global::System.Data.DataColumn ManualSalaryColumn031;

            private global::System.Data.DataColumn ManualSalaryColumn032;

            private global::System.Data.DataColumn ManualSalaryColumn033;

            private global::System.Data.DataColumn ManualSalaryColumn034;

            private global::System.Data.DataColumn ManualSalaryColumn035;

            private global::System.Data.DataColumn ManualSalaryColumn036;

            private global::System.Data.DataColumn ManualSalaryColumn037;

            private global::System.Data.DataColumn ManualSalaryColumn038;

            private global::System.Data.DataColumn ManualSalaryColumn039;

            private global::System.Data.DataColumn ManualSalaryColumn040;

            private global::System.Data.DataColumn ManualSalaryColumn041;

            private global::System.Data.DataColumn ManualSalaryColumn042;

            private global::System.Data.DataColumn ManualSalaryColumn043;

            private global::System.Data.DataColumn ManualSalaryColumn044;

            private global::System.Data.DataColumn ManualSalaryColumn045;

            private global::System.Data.DataColumn ManualSalaryColumn046;

            private global::System.Data.DataColumn ManualSalaryColumn047;

            private global::System.Data.DataColumn ManualSalaryColumn048;

            private global::System.Data.DataColumn ManualSalaryColumn049;

            private global::System.Data.DataColumn ManualSalaryColumn050;

            private global::System.Data.DataColumn ManualSalaryColumn051;

            private global::System.Data.DataColumn ManualSalaryColumn052;

            private global::System.Data.DataColumn ManualSalaryColumn053;

            private global::System.Data.DataColumn ManualSalaryColumn054;

            private global::System.Data.DataColumn ManualSalaryColumn055;

            private global::System.Data.DataColumn ManualSalaryColumn056;

            private global::System.Data.DataColumn ManualSalaryColumn057;

            private global::System.Data.DataColumn ManualSalaryColumn058;

            private global::System.Data.DataColumn ManualSalaryColumn059;

            private global::System.Data.DataColumn ManualSalaryColumn060;

            private global::System.Data.DataColumn ManualSalaryColumn061;

            private global::System.Data.DataColumn ManualSalaryColumn062;

            private global::System.Data.DataColumn ManualSalaryColumn063;

            private global::System.Data.DataColumn ManualSalaryColumn064;

            private global::System.Data.DataColumn ManualSalaryColumn065;

            private global::System.Data.DataColumn ManualSalaryColumn066;

            private global::System.Data.DataColumn ManualSalaryColumn067;

            private global::System.Data.DataColumn ManualSalaryColumn068;

            private global::System.Data.DataColumn ManualSalaryColumn069;

            private global::System.Data.DataColumn ManualSalaryColumn070;

            private global::System.Data.DataColumn ManualSalaryColumn071;

            private global::System.Data.DataColumn ManualSalaryColumn072;

            private global::System.Data.DataColumn ManualSalaryColumn073;

            private global::System.Data.DataColumn ManualSalaryColumn074;

            private global::System.Data.DataColumn ManualSalaryColumn075;

            private global::System.Data.DataColumn ManualSalaryColumn076;

            private global::System.Data.DataColumn ManualSalaryColumn077;

            private global::System.Data.DataColumn ManualSalaryColumn078;

            private global::System.Data.DataColumn ManualSalaryColumn079;

            private global::System.Data.DataColumn ManualSalaryColumn080;

            private global::System.Data.DataColumn ManualSalaryColumn081;

            private global::System.Data.DataColumn ManualSalaryColumn082;

            private global::System.Data.DataColumn ManualSalaryColumn083;

            private global::System.Data.DataColumn ManualSalaryColumn084;

            private global::System.Data.DataColumn ManualSalaryColumn085;

            private global::System.Data.DataColumn ManualSalaryColumn086;

            private global::System.Data.DataColumn ManualSalaryColumn087;

            private global::System.Data.DataColumn ManualSalaryColumn088;

            private global::System.Data.DataColumn ManualSalaryColumn089;

            private global::System.Data.DataColumn ManualSalaryColumn090;

            private global::System.Data.DataColumn ManualSalaryColumn091;

            private global::System.Data.DataColumn ManualSalaryColumn092;

            private global::System.Data.DataColumn ManualSalaryColumn093;

            private global::System.Data.DataColumn ManualSalaryColumn094;

            private global::System.Data.DataColumn ManualSalaryColumn095;

            private global::System.Data.DataColumn ManualSalaryColumn096;

            private global::System.Data.DataColumn ManualSalaryColumn097;

            private global::System.Data.DataColumn ManualSalaryColumn098;

            private global::System.Data.DataColumn ManualSalaryColumn099;

            private global::System.Data.DataColumn ManualSalaryColumn100;

            private global::System.Data.DataColumn ManualSalaryColumn101;

            private global::System.Data.DataColumn ManualSalaryColumn102;

            private global::System.Data.DataColumn ManualSalaryColumn103;

            private global::System.Data.DataColumn ManualSalaryColumn104;

            private global::System.Data.DataColumn ManualSalaryColumn105;

            private global::System.Data.DataColumn ManualSalaryColumn106;

            private global::System.Data.DataColumn ManualSalaryColumn107;

            private global::System.Data.DataColumn ManualSalaryColumn108;

            private global::System.Data.DataColumn ManualSalaryColumn109;

            private global::System.Data.DataColumn ManualSalaryColumn110;

            private global::System.Data.DataColumn ManualSalaryColumn111;

            private global::System.Data.DataColumn ManualSalaryColumn112;

            private global::System.Data.DataColumn ManualSalaryColumn113;

            private global::System.Data.DataColumn ManualSalaryColumn114;

            private global::System.Data.DataColumn ManualSalaryColumn115;

            private global::System.Data.DataColumn ManualSalaryColumn116;

            private global::System.Data.DataColumn ManualSalaryColumn117;

            private global::System.Data.DataColumn ManualSalaryColumn118;

            private global::System.Data.DataColumn ManualSalaryColumn119;

            private global::System.Data.DataColumn ManualSalaryColumn120;

            private global::System.Data.DataColumn ManualSalaryColumn121;

            private global::System.Data.DataColumn ManualSalaryColumn122;

            private global::System.Data.DataColumn ManualSalaryColumn123;

            private global::System.Data.DataColumn ManualSalaryColumn124;

            private global::System.Data.DataColumn ManualSalaryColumn125;

            private global::System.Data.DataColumn ManualSalaryColumn126;

            private global::System.Data.DataColumn ManualSalaryColumn127;

            private global::System.Data.DataColumn ManualSalaryColumn128;

            private global::System.Data.DataColumn ManualSalaryColumn129;

            private global::System.Data.DataColumn ManualSalaryColumn130;

            private global::System.Data.DataColumn ManualSalaryColumn131;

            private global::System.Data.DataColumn ManualSalaryColumn132;

            private global::System.Data.DataColumn ManualSalaryColumn133;

            private global::System.Data.DataColumn ManualSalaryColumn134;

            private global::System.Data.DataColumn ManualSalaryColumn135;

            private global::System.Data.DataColumn ManualSalaryColumn136;

            private global::System.Data.DataColumn ManualSalaryColumn137;

            private global::System.Data.DataColumn ManualSalaryColumn138;

            private global::System.Data.DataColumn ManualSalaryColumn139;

            private global::System.Data.DataColumn ManualSalaryColumn140;

            private global::System.Data.DataColumn ManualSalaryColumn141;

            private global::System.Data.DataColumn ManualSalaryColumn142;

            private global::System.Data.DataColumn ManualSalaryColumn143;

            private global::System.Data.DataColumn ManualSalaryColumn144;

            private global::System.Data.DataColumn ManualSalaryColumn145;

            private global::System.Data.DataColumn ManualSalaryColumn146;

            private global::System.Data.DataColumn ManualSalaryColumn147;

            private global::System.Data.DataColumn ManualSalaryColumn148;

            private global::System.Data.DataColumn ManualSalaryColumn149;

            private global::System.Data.DataColumn ManualSalaryColumn150;

            private global::System.Data.DataColumn ManualSalaryColumn151;

            private global::System.Data.DataColumn ManualSalaryColumn152;

            private global::System.Data.DataColumn ManualSalaryColumn153;

            private global::System.Data.DataColumn ManualSalaryColumn154;

            private global::System.Data.DataColumn ManualSalaryColumn155;

            private global::System.Data.DataColumn ManualSalaryColumn156;

            private global::System.Data.DataColumn ManualSalaryColumn157;

            private global::System.Data.DataColumn ManualSalaryColumn158;

            private global::System.Data.DataColumn ManualSalaryColumn159;

            private global::System.Data.DataColumn ManualSalaryColumn160;

            private global::System.Data.DataColumn ManualSalaryColumn161;

            private global::System.Data.DataColumn ManualSalaryColumn162;

            private global::System.Data.DataColumn ManualSalaryColumn163;

            private global::System.Data.DataColumn ManualSalaryColumn164;

            private global::System.Data.DataColumn ManualSalaryColumn165;

            private global::System.Data.DataColumn ManualSalaryColumn166;

            private global::System.Data.DataColumn ManualSalaryColumn167;

            private global::System.Data.DataColumn ManualSalaryColumn168;

            private global::System.Data.DataColumn ManualSalaryColumn169;

            private global::System.Data.DataColumn ManualSalaryColumn170;

            private global::System.Data.DataColumn ManualSalaryColumn171;

            private global::System.Data.DataColumn ManualSalaryColumn172;

            private global::System.Data.DataColumn ManualSalaryColumn173;

            private global::System.Data.DataColumn ManualSalaryColumn174;

            private global::System.Data.DataColumn ManualSalaryColumn175;

            private global::System.Data.DataColumn ManualSalaryColumn176;

            private global::System.Data.DataColumn ManualSalaryColumn177;

            private global::System.Data.DataColumn ManualSalaryColumn178;

            private global::System.Data.DataColumn ManualSalaryColumn179;

            private global::System.Data.DataColumn ManualSalaryColumn180;

            private global::System.Data.DataColumn ManualSalaryColumn181;

            private global::System.Data.DataColumn ManualSalaryColumn182;

            private global::System.Data.DataColumn ManualSalaryColumn183;

            private global::System.Data.DataColumn ManualSalaryColumn184;

            private global::System.Data.DataColumn ManualSalaryColumn185;

            private global::System.Data.DataColumn ManualSalaryColumn186;

            private global::System.Data.DataColumn ManualSalaryColumn187;

            private global::System.Data.DataColumn ManualSalaryColumn188;

            private global::System.Data.DataColumn ManualSalaryColumn189;

            private global::System.Data.DataColumn ManualSalaryColumn190;

            private global::System.Data.DataColumn ManualSalaryColumn191;

            private global::System.Data.DataColumn ManualSalaryColumn192;

            private global::System.Data.DataColumn ManualSalaryColumn193;

            private global::System.Data.DataColumn ManualSalaryColumn194;

            private global::System.Data.DataColumn ManualSalaryColumn195;

            private global::System.Data.DataColumn ManualSalaryColumn196;

            private global::System.Data.DataColumn ManualSalaryColumn197;

            private global::System.Data.DataColumn ManualSalaryColumn198;

            private global::System.Data.DataColumn ManualSalaryColumn199;

            private global::System.Data.DataColumn ManualSalaryColumn200;

            private global::System.Data.DataColumn ManualSalaryColumn0012;

            private global::System.Data.DataColumn ManualSalaryColumn0022;

            private global::System.Data.DataColumn ManualSalaryColumn0032;

            private global::System.Data.DataColumn ManualSalaryColumn0042;

            private global::System.Data.DataColumn ManualSalaryColumn0052;

            private global::System.Data.DataColumn ManualSalaryColumn0062;

            private global::System.Data.DataColumn ManualSalaryColumn0072;

            private global::System.Data.DataColumn ManualSalaryColumn0082;

            private global::System.Data.DataColumn ManualSalaryColumn0092;

            private global::System.Data.DataColumn ManualSalaryColumn0102;

            private global::System.Data.DataColumn ManualSalaryColumn0112;

            private global::System.Data.DataColumn ManualSalaryColumn0122;

            private global::System.Data.DataColumn ManualSalaryColumn0132;

            private global::System.Data.DataColumn ManualSalaryColumn0142;

            private global::System.Data.DataColumn ManualSalaryColumn0152;

            private global::System.Data.DataColumn ManualSalaryColumn0162;

            private global::System.Data.DataColumn ManualSalaryColumn0172;

            private global::System.Data.DataColumn ManualSalaryColumn0182;

            private global::System.Data.DataColumn ManualSalaryColumn0192;

            private global::System.Data.DataColumn ManualSalaryColumn0202;

            private global::System.Data.DataColumn ManualSalaryColumn0212;

            private global::System.Data.DataColumn ManualSalaryColumn0222;

            private global::System.Data.DataColumn ManualSalaryColumn0232;

            private global::System.Data.DataColumn ManualSalaryColumn0242;

            private global::System.Data.DataColumn ManualSalaryColumn0252;

            private global::System.Data.DataColumn ManualSalaryColumn0262;

            private global::System.Data.DataColumn ManualSalaryColumn0272;

            private global::System.Data.DataColumn ManualSalaryColumn0282;

            private global::System.Data.DataColumn ManualSalaryColumn0292;

            private global::System.Data.DataColumn ManualSalaryColumn0302;

            private global::System.Data.DataColumn ManualSalaryColumn0312;

            private global::System.Data.DataColumn ManualSalaryColumn0322;

            private global::System.Data.DataColumn ManualSalaryColumn0332;

            private global::System.Data.DataColumn ManualSalaryColumn0342;

            private global::System.Data.DataColumn ManualSalaryColumn0352;

            private global::System.Data.DataColumn ManualSalaryColumn0362;

            private global::System.Data.DataColumn ManualSalaryColumn0372;

            private global::System.Data.DataColumn ManualSalaryColumn0382;

            private global::System.Data.DataColumn ManualSalaryColumn0392;

            private global::System.Data.DataColumn ManualSalaryColumn0402;

            private global::System.Data.DataColumn ManualSalaryColumn0412;

            private global::System.Data.DataColumn ManualSalaryColumn0422;

            private global::System.Data.DataColumn ManualSalaryColumn0432;

            private global::System.Data.DataColumn ManualSalaryColumn0442;

            private global::System.Data.DataColumn ManualSalaryColumn0452;

            private global::System.Data.DataColumn ManualSalaryColumn0462;

            private global::System.Data.DataColumn ManualSalaryColumn0472;

            private global::System.Data.DataColumn ManualSalaryColumn0482;

            private global::System.Data.DataColumn ManualSalaryColumn0492;

            private global::System.Data.DataColumn ManualSalaryColumn0502;

            private global::System.Data.DataColumn ManualSalaryColumn0512;

            private global::System.Data.DataColumn ManualSalaryColumn0522;

            private global::System.Data.DataColumn ManualSalaryColumn0532;

            private global::System.Data.DataColumn ManualSalaryColumn0542;

            private global::System.Data.DataColumn ManualSalaryColumn0552;

            private global::System.Data.DataColumn ManualSalaryColumn0562;

            private global::System.Data.DataColumn ManualSalaryColumn0572;

            private global::System.Data.DataColumn ManualSalaryColumn0582;

            private global::System.Data.DataColumn ManualSalaryColumn0592;

            private global::System.Data.DataColumn ManualSalaryColumn0602;

            private global::System.Data.DataColumn ManualSalaryColumn0612;

            private global::System.Data.DataColumn ManualSalaryColumn0622;

            private global::System.Data.DataColumn ManualSalaryColumn0632;

            private global::System.Data.DataColumn ManualSalaryColumn0642;

            private global::System.Data.DataColumn ManualSalaryColumn0652;

            private global::System.Data.DataColumn ManualSalaryColumn0662;

            private global::System.Data.DataColumn ManualSalaryColumn0672;

            private global::System.Data.DataColumn ManualSalaryColumn0682;

            private global::System.Data.DataColumn ManualSalaryColumn0692;

            private global::System.Data.DataColumn ManualSalaryColumn0702;

            private global::System.Data.DataColumn ManualSalaryColumn0712;

            private global::System.Data.DataColumn ManualSalaryColumn0722;

            private global::System.Data.DataColumn ManualSalaryColumn0732;

            private global::System.Data.DataColumn ManualSalaryColumn0742;

            private global::System.Data.DataColumn ManualSalaryColumn0752;

            private global::System.Data.DataColumn ManualSalaryColumn0762;

            private global::System.Data.DataColumn ManualSalaryColumn0772;

            private global::System.Data.DataColumn ManualSalaryColumn0782;

            private global::System.Data.DataColumn ManualSalaryColumn0792;

            private global::System.Data.DataColumn ManualSalaryColumn0802;

            private global::System.Data.DataColumn ManualSalaryColumn0812;

            private global::System.Data.DataColumn ManualSalaryColumn0822;

            private global::System.Data.DataColumn ManualSalaryColumn0832;

            private global::System.Data.DataColumn ManualSalaryColumn0842;

            private global::System.Data.DataColumn ManualSalaryColumn0852;

            private global::System.Data.DataColumn fix;

            private global::System.Data.DataColumn ManualSalaryColumn0872;

            private global::System.Data.DataColumn ManualSalaryColumn0882;

            private global::System.Data.DataColumn ManualSalaryColumn0892;

            private global::System.Data.DataColumn ManualSalaryColumn0902;

            private global::System.Data.DataColumn ManualSalaryColumn0912;

            private global::System.Data.DataColumn ManualSalaryColumn0922;

            private global::System.Data.DataColumn ManualSalaryColumn0932;

            private global::System.Data.DataColumn ManualSalaryColumn0942;

            private global::System.Data.DataColumn ManualSalaryColumn0952;

            private global::System.Data.DataColumn ManualSalaryColumn0962;

            private global::System.Data.DataColumn ManualSalaryColumn0972;

            private global::System.Data.DataColumn ManualSalaryColumn0982;

            private global::System.Data.DataColumn ManualSalaryColumn0992;

            private global::System.Data.DataColumn ManualSalaryColumn1002;

            private global::System.Data.DataColumn ManualSalaryColumn1012;

            private global::System.Data.DataColumn ManualSalaryColumn1022;

            private global::System.Data.DataColumn ManualSalaryColumn1032;

            private global::System.Data.DataColumn ManualSalaryColumn1042;

            private global::System.Data.DataColumn ManualSalaryColumn1052;

            private global::System.Data.DataColumn ManualSalaryColumn1062;

            private global::System.Data.DataColumn ManualSalaryColumn1072;

            private global::System.Data.DataColumn ManualSalaryColumn1082;

            private global::System.Data.DataColumn ManualSalaryColumn1092;

            private global::System.Data.DataColumn ManualSalaryColumn1102;

            private global::System.Data.DataColumn ManualSalaryColumn1112;

            private global::System.Data.DataColumn ManualSalaryColumn1122;

            private global::System.Data.DataColumn ManualSalaryColumn1132;

            private global::System.Data.DataColumn ManualSalaryColumn1142;

            private global::System.Data.DataColumn ManualSalaryColumn1152;

            private global::System.Data.DataColumn ManualSalaryColumn1162;

            private global::System.Data.DataColumn ManualSalaryColumn1172;

            private global::System.Data.DataColumn ManualSalaryColumn1182;

            private global::System.Data.DataColumn ManualSalaryColumn1192;

            private global::System.Data.DataColumn ManualSalaryColumn1202;

            private global::System.Data.DataColumn ManualSalaryColumn1212;

            private global::System.Data.DataColumn ManualSalaryColumn1222;

            private global::System.Data.DataColumn ManualSalaryColumn1232;

            private global::System.Data.DataColumn ManualSalaryColumn1242;

            private global::System.Data.DataColumn ManualSalaryColumn1252;

            private global::System.Data.DataColumn ManualSalaryColumn1262;

            private global::System.Data.DataColumn ManualSalaryColumn1272;

            private global::System.Data.DataColumn ManualSalaryColumn1282;

            private global::System.Data.DataColumn ManualSalaryColumn1292;

            private global::System.Data.DataColumn ManualSalaryColumn1302;

            private global::System.Data.DataColumn ManualSalaryColumn1312;

            private global::System.Data.DataColumn ManualSalaryColumn1322;

            private global::System.Data.DataColumn ManualSalaryColumn1332;

            private global::System.Data.DataColumn ManualSalaryColumn1342;

            private global::System.Data.DataColumn ManualSalaryColumn1352;

            private global::System.Data.DataColumn ManualSalaryColumn1362;

            private global::System.Data.DataColumn ManualSalaryColumn1372;

            private global::System.Data.DataColumn ManualSalaryColumn1382;

            private global::System.Data.DataColumn ManualSalaryColumn1392;

            private global::System.Data.DataColumn ManualSalaryColumn1402;

            private global::System.Data.DataColumn ManualSalaryColumn1412;

            private global::System.Data.DataColumn ManualSalaryColumn1422;

            private global::System.Data.DataColumn ManualSalaryColumn1432;

            private global::System.Data.DataColumn ManualSalaryColumn1442;

            private global::System.Data.DataColumn ManualSalaryColumn1452;

            private global::System.Data.DataColumn ManualSalaryColumn1462;

            private global::System.Data.DataColumn ManualSalaryColumn1472;

            private global::System.Data.DataColumn ManualSalaryColumn1482;

            private global::System.Data.DataColumn ManualSalaryColumn1492;

            private global::System.Data.DataColumn ManualSalaryColumn1502;

            private global::System.Data.DataColumn ManualSalaryColumn1512;

            private global::System.Data.DataColumn ManualSalaryColumn1522;

            private global::System.Data.DataColumn ManualSalaryColumn1532;

            private global::System.Data.DataColumn ManualSalaryColumn1542;

            private global::System.Data.DataColumn ManualSalaryColumn1552;

            private global::System.Data.DataColumn ManualSalaryColumn1562;

            private global::System.Data.DataColumn ManualSalaryColumn1572;

            private global::System.Data.DataColumn ManualSalaryColumn1582;

            private global::System.Data.DataColumn ManualSalaryColumn1592;

            private global::System.Data.DataColumn ManualSalaryColumn1602;

            private global::System.Data.DataColumn ManualSalaryColumn1612;

            private global::System.Data.DataColumn ManualSalaryColumn1622;

            private global::System.Data.DataColumn ManualSalaryColumn1632;

            private global::System.Data.DataColumn ManualSalaryColumn1642;

            private global::System.Data.DataColumn ManualSalaryColumn1652;

            private global::System.Data.DataColumn ManualSalaryColumn1662;

            private global::System.Data.DataColumn ManualSalaryColumn1672;

            private global::System.Data.DataColumn ManualSalaryColumn1682;

            private global::System.Data.DataColumn ManualSalaryColumn1692;

            private global::System.Data.DataColumn ManualSalaryColumn1702;

            private global::System.Data.DataColumn ManualSalaryColumn1712;

            private global::System.Data.DataColumn ManualSalaryColumn1722;

            private global::System.Data.DataColumn ManualSalaryColumn1732;

            private global::System.Data.DataColumn ManualSalaryColumn1742;

            private global::System.Data.DataColumn ManualSalaryColumn1752;

            private global::System.Data.DataColumn ManualSalaryColumn1762;

            private global::System.Data.DataColumn ManualSalaryColumn1772;

            private global::System.Data.DataColumn ManualSalaryColumn1782;

            private global::System.Data.DataColumn ManualSalaryColumn1792;

            private global::System.Data.DataColumn ManualSalaryColumn1802;

            private global::System.Data.DataColumn ManualSalaryColumn1812;

            private global::System.Data.DataColumn ManualSalaryColumn1822;

            private global::System.Data.DataColumn ManualSalaryColumn1832;

            private global::System.Data.DataColumn ManualSalaryColumn1842;

            private global::System.Data.DataColumn ManualSalaryColumn1852;

            private global::System.Data.DataColumn ManualSalaryColumn1862;

            private global::System.Data.DataColumn ManualSalaryColumn1872;

            private global::System.Data.DataColumn ManualSalaryColumn1882;

            private global::System.Data.DataColumn ManualSalaryColumn1892;

            private global::System.Data.DataColumn ManualSalaryColumn1902;

            private global::System.Data.DataColumn ManualSalaryColumn1912;

            private global::System.Data.DataColumn ManualSalaryColumn1922;

            private global::System.Data.DataColumn ManualSalaryColumn1932;

            private global::System.Data.DataColumn ManualSalaryColumn1942;

            private global::System.Data.DataColumn ManualSalaryColumn1952;

            private global::System.Data.DataColumn ManualSalaryColumn1962;

            private global::System.Data.DataColumn ManualSalaryColumn1972;

            private global::System.Data.DataColumn ManualSalaryColumn1982;

            private global::System.Data.DataColumn ManualSalaryColumn1992;

            private global::System.Data.DataColumn ManualSalaryColumn2002;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtManuallSalarySheetDataTable() {
                this.TableName = "dtManuallSalarySheet";
                this.BeginInit();
                this.InitializeColumns2();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtManuallSalarySheetRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtManuallSalarySheetRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtManuallSalarySheetRow : global::System.Data.DataRow {
            
            private dtManuallSalarySheetDataTable tabledtManuallSalarySheet;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtManuallSalarySheetRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtManuallSalarySheet = ((dtManuallSalarySheetDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtFnfBonusDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtFnfBonusDataTable() {
                this.TableName = "dtFnfBonus";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtFnfLeaveDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtFnfLeaveDataTable() {
                this.TableName = "dtFnfLeave";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtFnfReimbursementDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtFnfReimbursementDataTable() {
                this.TableName = "dtFnfReimbursement";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTsMasterDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTsMasterDataTable() {
                this.TableName = "dtTsMaster";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtFnfAssetsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtFnfAssetsDataTable() {
                this.TableName = "dtFnfAssets";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimAppDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimAppDataTable() {
                this.TableName = "dtReimApp";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimApp_DetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimApp_DetailsDataTable() {
                this.TableName = "dtReimApp_Details";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimApp_DocumentsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimApp_DocumentsDataTable() {
                this.TableName = "dtReimApp_Documents";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtReimApp_MovementDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtReimApp_MovementDataTable() {
                this.TableName = "dtReimApp_Movement";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLeaveAppDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeaveAppDataTable() {
                this.TableName = "dtLeaveApp";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLeave_MovementDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeave_MovementDataTable() {
                this.TableName = "dtLeave_Movement";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLeave_AttachmentDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeave_AttachmentDataTable() {
                this.TableName = "dtLeave_Attachment";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtMinimumWageComplianceDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtMinimumWageComplianceDataTable() {
                this.TableName = "dtMinimumWageCompliance";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAccessControlDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAccessControlDataTable() {
                this.TableName = "dtAccessControl";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAuditMainDataDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAuditMainDataDataTable() {
                this.TableName = "dtAuditMainData";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAuditDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAuditDetailsDataTable() {
                this.TableName = "dtAuditDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtUnaccountedLeavesDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtUnaccountedLeavesDataTable() {
                this.TableName = "dtUnaccountedLeaves";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmpAppraisalSummaryDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmpAppraisalSummaryDataTable() {
                this.TableName = "dtEmpAppraisalSummary";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmpAppraisalSummaryFormDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmpAppraisalSummaryFormDetailsDataTable() {
                this.TableName = "dtEmpAppraisalSummaryFormDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTrainingProgramDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTrainingProgramDataTable() {
                this.TableName = "dtTrainingProgram";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeLeaveStatusDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeLeaveStatusDataTable() {
                this.TableName = "dtEmployeeLeaveStatus";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtAttendance_SummaryDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtAttendance_SummaryDataTable() {
                this.TableName = "dtAttendance_Summary";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtManPowerBudgetDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtManPowerBudgetDataTable() {
                this.TableName = "dtManPowerBudget";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeLeaveApplicationsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeLeaveApplicationsDataTable() {
                this.TableName = "dtEmployeeLeaveApplications";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtManpowerDataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtManpowerDataTable() {
                this.TableName = "dtManpower";
                this.BeginInit();
                this.InitializeColumns2();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtManpowerRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtManpowerRow);
            }
        }
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class dtManpowerRow : global::System.Data.DataRow {
            
            private dtManpowerDataTable tabledtManpower;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtManpowerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtManpower = ((dtManpowerDataTable)(this.Table));
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtManpowerQualificationWiseDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtManpowerQualificationWiseDataTable() {
                this.TableName = "dtManpowerQualificationWise";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtManpowerAgeWiseDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtManpowerAgeWiseDataTable() {
                this.TableName = "dtManpowerAgeWise";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtManpowerExperienceWiseDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtManpowerExperienceWiseDataTable() {
                this.TableName = "dtManpowerExperienceWise";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtStagnationAnalysisDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtStagnationAnalysisDataTable() {
                this.TableName = "dtStagnationAnalysis";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLedgerDetailsMainDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLedgerDetailsMainDataTable() {
                this.TableName = "dtLedgerDetailsMain";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLedgerDetailsSubDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLedgerDetailsSubDataTable() {
                this.TableName = "dtLedgerDetailsSub";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeSeperationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeSeperationDataTable() {
                this.TableName = "dtEmployeeSeperation";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeLoanDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeLoanDetailsDataTable() {
                this.TableName = "dtEmployeeLoanDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtLeaveProvisionDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtLeaveProvisionDataTable() {
                this.TableName = "dtLeaveProvision";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPFTransactionSummaryDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPFTransactionSummaryDataTable() {
                this.TableName = "dtPFTransactionSummary";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPFInterestCalculationDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPFInterestCalculationDataTable() {
                this.TableName = "dtPFInterestCalculation";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPFEmployeeDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPFEmployeeDetailsDataTable() {
                this.TableName = "dtPFEmployeeDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtCTEarningsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCTEarningsDataTable() {
                this.TableName = "dtCTEarnings";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtPFOtherDatedTransactionDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtPFOtherDatedTransactionDataTable() {
                this.TableName = "dtPFOtherDatedTransaction";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTravelDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTravelDetailsDataTable() {
                this.TableName = "dtTravelDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtEmployeeAssetsDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtEmployeeAssetsDetailsDataTable() {
                this.TableName = "dtEmployeeAssetsDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public class dtTravelHotelDetailsDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtTravelHotelDetailsDataTable() {
                this.TableName = "dtTravelHotelDetails";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitializeColumns() {
            }
        }
    }
}
