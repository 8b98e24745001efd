-- One company, one administrator role, one employee and the user who signs in:
-- company code EASYPAY, user admin, password admin (AdminUserDefaultValues of 008's Mst).
-- loginpassword holds the password as Conversion.ValueConverter.Encrypt("admin") gives it, the
-- form in which the code stores passwords (Users.EncryptPassword).
USE easypay;

INSERT IGNORE INTO tbl_company (company_pid, companycode, companyname, companycreationdate)
VALUES (1, 'EASYPAY', 'EasyPay', NOW());

INSERT IGNORE INTO tbluserrole (userrole_pid, company_fid, userrolename, userrolecode, issystemdefined)
VALUES (1, 1, 'Administrator', 'ADMIN', 1);

INSERT IGNORE INTO tbl_employee (employee_pid, company_fid, employeecode, fname, lname, dateofjoining)
VALUES (1, 1, 'E001', 'Admin', 'User', '2019-04-01');

INSERT IGNORE INTO tbl_user (user_pid, company_fid, loginusername, loginpassword, employee_fid, userrole_fid)
VALUES (1, 1, 'admin', 'q0OOu1C0LFhvaOMBUUbeZ0cTrduhCtcaArNWtiLYimw=', 1, 1);

-- The pages of the main page's menu.
INSERT IGNORE INTO tbl_pages (page_id, elemtype, title, isroot, isparent, parentid, menuindex, url, moduleep, moduleess, modulemss) VALUES
 (1, 'MENU', 'EasyPay', 1, 1, 0, 1, NULL, 1, 1, 1),
 (2, 'PAGE', 'TalroTra_App_Settings', 0, 0, 1, 2, 'View/TalroTra_App_Settings.aspx', 1, 0, 0),
 (3, 'PAGE', 'WF_TDSDeclaration_4_Add', 0, 0, 1, 3, 'View/WF_TDSDeclaration_4_Add.aspx', 1, 1, 1),
 (4, 'PAGE', 'WF_TDSDeclaration_11_Add', 0, 0, 1, 4, 'View/WF_TDSDeclaration_11_Add.aspx', 1, 1, 1),
 (5, 'PAGE', 'RptSalaryAnalysis_Display', 0, 0, 1, 5, 'View/RptSalaryAnalysis_Display.aspx', 1, 0, 0),
 (6, 'PAGE', 'DataImportUtilityHelper', 0, 0, 1, 6, 'View/DataImportUtilityHelper.aspx', 1, 0, 0),
 (7, 'PAGE', 'RCR_DataImportUtilityHelper', 0, 0, 1, 7, 'View/RCR_DataImportUtilityHelper.aspx', 1, 0, 0),
 (8, 'PAGE', 'TDS_Bulksetting', 0, 0, 1, 8, 'TDS1920/View/TDS_Bulksetting.aspx', 1, 0, 0),
 (9, 'PAGE', 'TDS_EmployeesPanDetails', 0, 0, 1, 9, 'TDS1920/View/TDS_EmployeesPanDetails.aspx', 1, 0, 0);
