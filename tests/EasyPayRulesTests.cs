using System.Collections.Specialized;
using EasyPay.Model;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>The payroll core's rules that its jobs rest on.</summary>
    public class EasyPayRulesTests
    {
        /// <summary>
        /// Every action that opens the workbook reports a bad file the same way.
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
            request["FilePath"] = "/nonexistent/salary.xlsx";
            request["SheetName"] = "Salary$";
            request["SelectedColumns"] = "EmployeeCode";

            // Load does not throw. The failure is carried in ResultType, Message and ExceptionMsg.
            model.Load(request);

            Assert.Equal(Enums.Result.Error, model.ResultType);
            Assert.Equal(Messages.MSG_COMMONERROR, model.Message);
            // The user sees the common message, while the underlying error text is kept apart.
            Assert.NotEmpty(model.ExceptionMsg);
        }
    }
}
