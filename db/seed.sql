-- One company, its employee and the user who signs in: company code EASYPAY, user admin,
-- password admin. login_password holds Users.EncryptPassword("admin") (ValueConverter.Encrypt).
USE easypay;

INSERT IGNORE INTO app_company (company_id, company_code, company_name) VALUES (1, 'EASYPAY', 'EasyPay');

-- REPLACE, so that a database seeded before also gets the profile.
REPLACE INTO app_employee (employee_id, company_id, employee_code, first_name, last_name, title, gender, middle_name,
  date_of_birth, date_of_joining, pan, email, mobile, branch_id, branch_name, department_name, grade_id, grade_name,
  designation_name, unit_name, employee_category_name, project_name, division_name)
VALUES (1, 1, 'E001', 'Admin', 'User', NULL, 'M', 'K', '1990-03-05', '2015-04-01', 'ABCDE1234F', 'admin@easypay.example',
  '9800000001', 1, 'Mumbai', 'Payroll', 1, 'G1', 'Manager', 'Head Office', 'Staff', 'EasyPay', 'Finance');

INSERT IGNORE INTO app_user (user_id, company_id, login_name, login_password, role_code, role_id, employee_id, active)
VALUES (1, 1, 'admin', 'q0OOu1C0LFhvaOMBUUbeZ0cTrduhCtcaArNWtiLYimw=', 'Admin', 1, 1, 1);

-- The pages of the main page's menu (site-relative URLs).
INSERT IGNORE INTO app_page (page_id, page_name, page_url) VALUES
 (1, 'TalroTra_App_Settings', 'View/TalroTra_App_Settings.aspx'),
 (2, 'WF_TDSDeclaration_4_Add', 'View/WF_TDSDeclaration_4_Add.aspx'),
 (3, 'WF_TDSDeclaration_11_Add', 'View/WF_TDSDeclaration_11_Add.aspx'),
 (4, 'DataImportUtilityHelper', 'View/DataImportUtilityHelper.aspx'),
 (5, 'RCR_DataImportUtilityHelper', 'View/RCR_DataImportUtilityHelper.aspx'),
 (6, 'TDS_Bulksetting', 'TDS1920/View/TDS_Bulksetting.aspx'),
 (7, 'TDS_EmployeesPanDetails', 'TDS1920/View/TDS_EmployeesPanDetails.aspx'),
 (8, 'TDS002025MonthlyTDSFY18192019', 'IXTARIX/View/TDS002025MonthlyTDSFY18192019.aspx'),
 (9, 'TDS002027TDSModuleFY18192019', 'IXTARIX/View/TDS002027TDSModuleFY18192019.aspx'),
 (10, 'TDS002029ProjectionFY18192019', 'IXTARIX/View/TDS002029ProjectionFY18192019.aspx'),
 (11, 'TDS002039LeaveEncashCalculatorFY18192019', 'IXTARIX/View/TDS002039LeaveEncashCalculatorFY18192019.aspx'),
 (12, 'TDSCertificates', 'IXTARIX/View/TDSCertificates.aspx'),
 (13, 'TDSChallanList', 'IXTARIX/View/TDSChallanList.aspx'),
 (14, 'TDSChallan_Add', 'IXTARIX/View/TDSChallan_Add.aspx'),
 (15, 'TDSChallan_Bank', 'IXTARIX/View/TDSChallan_Bank.aspx'),
 (16, 'TDSChallan_BankAdd', 'IXTARIX/View/TDSChallan_BankAdd.aspx'),
 (17, 'TDSComputation', 'IXTARIX/View/TDSComputation.aspx'),
 (18, 'TDSDeclarationBulkSetting_View', 'IXTARIX/View/TDSDeclarationBulkSetting_View.aspx'),
 (19, 'TDSDeclarationHorizontal_Display', 'IXTARIX/View/TDSDeclarationHorizontal_Display.aspx'),
 (20, 'TDSDeclarationPrint', 'IXTARIX/View/TDSDeclarationPrint.aspx'),
 (21, 'TDSDeclaration_Adjustment', 'IXTARIX/View/TDSDeclaration_Adjustment.aspx'),
 (22, 'TDSDeclaration_DeclarationList', 'IXTARIX/View/TDSDeclaration_DeclarationList.aspx'),
 (23, 'TDSDeclaration_DeclarationListAdd', 'IXTARIX/View/TDSDeclaration_DeclarationListAdd.aspx'),
 (24, 'TDSDeclaration_Employee', 'IXTARIX/View/TDSDeclaration_Employee.aspx'),
 (25, 'TDSDeclaration_Monthly', 'IXTARIX/View/TDSDeclaration_Monthly.aspx'),
 (26, 'TDSDeclaration_MotorCar', 'IXTARIX/View/TDSDeclaration_MotorCar.aspx'),
 (27, 'TDSDeclaration_ProjectionSettings', 'IXTARIX/View/TDSDeclaration_ProjectionSettings.aspx'),
 (28, 'TDSDeclaration_RentFreeAcc', 'IXTARIX/View/TDSDeclaration_RentFreeAcc.aspx'),
 (29, 'TDSEmployeePaymentDates', 'IXTARIX/View/TDSEmployeePaymentDates.aspx'),
 (30, 'TDSGratuityCalculator', 'IXTARIX/View/TDSGratuityCalculator.aspx'),
 (31, 'TDSHeadInformation', 'IXTARIX/View/TDSHeadInformation.aspx'),
 (32, 'TDSProjIntermediate', 'IXTARIX/View/TDSProjIntermediate.aspx'),
 (33, 'TDSProjection_Summary', 'IXTARIX/View/TDSProjection_Summary.aspx'),
 (34, 'TDSProvisionNo', 'IXTARIX/View/TDSProvisionNo.aspx'),
 (35, 'TDSQuarterlyReturns', 'IXTARIX/View/TDSQuarterlyReturns.aspx'),
 (36, 'TDSTransfer', 'IXTARIX/View/TDSTransfer.aspx'),
 (37, 'TDSYear_Add', 'IXTARIX/View/TDSYear_Add.aspx'),
 (38, 'TDSYear_Settings', 'IXTARIX/View/TDSYear_Settings.aspx'),
 (39, 'TDSYear_View', 'IXTARIX/View/TDSYear_View.aspx'),
 (40, 'TDS_EmployeesPanDetails', 'IXTARIX/View/TDS_EmployeesPanDetails.aspx'),
 (41, 'TaxPlanningScorecard_View', 'IXTARIX/View/TaxPlanningScorecard_View.aspx'),
 (42, 'Logout', 'IXTARIX/View/Logout.aspx');
