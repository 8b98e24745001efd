using System.Collections.Specialized;
using EasyPay.Model;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>The payroll core's rules that its jobs rest on.</summary>
    public class EasyPayRulesTests
    {
        [Fact]
        public void DataImportOfAWorkbookThatCannotBeReadIsAnError()
        {
            IModel model = new M_DataImportUtility();
            var request = new HybridDictionary();
            request["Decide"] = Constants.WSE_TRANSACTIONS;
            request["Action"] = Constants.DataImport.GetExecuteDataTable;
            request["FilePath"] = "/nonexistent/salary.xlsx";
            request["SheetName"] = "Salary$";
            request["SelectedColumns"] = "EmployeeCode";

            model.Load(request);

            Assert.Equal(Enums.Result.Error, model.ResultType);
            Assert.Equal(Messages.MSG_COMMONERROR, model.Message);
            Assert.NotEmpty(model.ExceptionMsg);
        }
    }
}
