/*
 * Checks error paths and one applicability rule in the EasyPay core: import and attachment models
 * loaded with requests that cannot succeed, rights filtered by an excluded branch, and the import
 * helper's cross-table check. The model tests build a HybridDictionary request, call IModel.Load
 * and read the outcome back from ResultType, Message and ExceptionMsg, expecting failures to be
 * recorded on the model rather than thrown.
 */
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using EasyPay.Core;
using EasyPay.Model;
using EasyPay.Utils;
using Telerik.Web.UI;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>The payroll core's rules that its jobs rest on.</summary>
    public class EasyPayRulesTests
    {
        /// <summary>
        /// All three import actions are expected to report the same error for a workbook that
        /// cannot be opened.
        /// </summary>
        [Theory]
        [InlineData(Constants.DataImport.GetExecuteDataTable)]
        [InlineData(Constants.DataImport.GetExcelWorkSheetNames)]
        [InlineData(Constants.DataImport.GetExecuteSchemaTable)]
        public void DataImportOfAWorkbookThatCannotBeReadIsAnError(string action)
        {
            IModel model = new M_DataImportUtility();
            var request = new HybridDictionary();
            request["Decide"] = Constants.WSE_TRANSACTIONS;
            request["Action"] = action;
            // The path points to no file, so opening fails whatever sheet or columns are named.
            request["FilePath"] = "/nonexistent/salary.xlsx";
            request["SheetName"] = "Salary$";
            request["SelectedColumns"] = "EmployeeCode";

            model.Load(request);

            Assert.Equal(Enums.Result.Error, model.ResultType);
            Assert.Equal(Messages.MSG_COMMONERROR, model.Message);
            // ExceptionMsg keeps the underlying exception text, while Message carries the common
            // error text.
            Assert.NotEmpty(model.ExceptionMsg);
        }

        /// <summary>
        /// Branch 7 is in the excluding list, so the right stays unchecked (0); branch 8 is not, so
        /// it is checked (1).
        /// </summary>
        [Theory]
        [InlineData(7, 0)]
        [InlineData(8, 1)]
        public void ARightsExcludingBranchListRefusesTheListedBranchOnly(int branch, int expected)
        {
            var rights = new DataTable();
            // Every CSV column is created and left empty except Excluding_Branch_CSV, so only the
            // branch exclusion can decide the outcome.
            foreach (var column in new[] { "Applicable_To_Branch_CSV", "Applicable_To_Category_CSV", "Applicable_To_Grade_CSV",
                "Applicable_To_EmpGroup_CSV", "Applicable_To_Department_CSV", "Applicable_To_Roles_CSV", "Applicable_To_Users_CSV",
                "Module_Name_CSV", "Excluding_Branch_CSV", "Excluding_Category_CSV", "Excluding_Department_CSV", "Excluding_Grade_CSV" })
                rights.Columns.Add(column);
            rights.Columns.Add("Employee_ID", typeof(int));
            rights.Columns.Add("Exclude_Branch", typeof(int));
            rights.Columns.Add("Checked", typeof(int));
            DataRow right = rights.NewRow();
            right["Employee_ID"] = 1;
            right["Excluding_Branch_CSV"] = "7";
            // Exclude_Branch is 0, so the test expects the CSV list alone to exclude branch 7.
            right["Exclude_Branch"] = 0;
            rights.Rows.Add(right);

            var employees = new DataTable();
            employees.Columns.Add("Grand_Parent_Department_Id", typeof(int));
            // The employee's branch is given in Grand_Parent_Department_Id.
            DataRow employee = employees.Rows.Add(branch);

            // Writes its verdict into the right row's Checked column.
            Security.CheckApplicability(rights, employee);

            Assert.Equal(expected, (int)right["Checked"]);
        }

        [Fact]
        public void ShowAttachmentsOfAnUnknownFileTypeIsAnError()
        {
            IModel model = new M_ShowAttachments();
            var request = new HybridDictionary();
            request[AppConstant.ModuleName] = AppConstant.MODULE_VIEW;
            request[AppConstant.DAO_METHOD_NAME] = AppConstant.LOAD_DATA;
            // The filename value joins a type and a file name with a pipe; a PHOTO entry naming a
            // PDF is expected to be refused.
            request[AppConstant.filename] = "PHOTO|scan.pdf";

            model.Load(request);

            Assert.Equal(Enums.Result.Error, model.ResultType);
            Assert.Equal(AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION, model.Message);
        }

        [Fact]
        public void ImportCrossTableCheckThatFailsReportsAMessage()
        {
            // The grid names a rent column the imported table does not hold, so reading it throws.
            var table = new DataTable();
            table.Columns.Add("Employee Code");
            table.Rows.Add("E001");
            var grid = new RadGrid();
            // The column's UniqueName comes from the string table; the imported table holds only
            // Employee Code, so that column is absent from it.
            grid.Columns.Add(new GridBoundColumn { UniqueName = StringTable.Get(144220514), HeaderText = "Rent Paid" });
            var input = new HybridDictionary { { StringEnum.TABLENAME, TableName.TDSRENTINFORMATION }, { StringEnum.CLIENTID, "1" } };

            var helper = new RCR_DataImportUtilityHelper();
            object[] args = { table, grid, input };
            // CheckCrossTableReferences is non-public, so it is called by reflection; it returns a
            // message string, expected non-empty when the check fails.
            string message = (string)helper.GetType().GetMethod("CheckCrossTableReferences", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(helper, args);

            Assert.NotEmpty(message);
        }
    }
}
