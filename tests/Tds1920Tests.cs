/*
 * Checks that the 2019-20 bulk setting page spreads the tax in uploaded CSV lines across month
 * columns, one row per employee. The test builds the upload as an in-memory DataSet, fits the page
 * with a grid and a controller through its private fields, and then calls RenderView with the
 * Upload action. It reads the result from the grid's DataSource.
 */
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using EasyPay.Controller;
using EasyPay.Model;
using Telerik.Web.UI;
using Xunit;

namespace EasyPay.Tests
{
    public class Tds1920Tests
    {
        // The upload the 2019-20 bulk setting page gets from its model: table 0 one row per
        // employee (employee number in column 4), table 1 the CSV lines (emp_no, month, tax, surcharge).
        class Upload : IModel
        {
            /// <summary>
            /// The only member with content: DataSource hands this set to the controller; every
            /// other member is empty.
            /// </summary>
            public DataSet Data;
            public object DataSource { get { return Data; } }
            public string Message { get { return ""; } }
            public string ExceptionMsg { get { return ""; } }
            public string ErrorCode { get { return ""; } }
            public Enums.Result ResultType { get; set; }
            public void Create(object obj) { }
            public void Update(object obj) { }
            public void Save(object obj) { }
            public void Load(object obj) { }
            public void Delete(object obj) { }
        }

        [Fact]
        public void BulkUploadPutsEachEmployeesTaxInTheMonthOfItsOwnLine()
        {
            var data = new DataSet();
            DataTable master = data.Tables.Add();
            foreach (string c in new[] { "c0", "c1", "c2", "c3", "EmpNo" }) master.Columns.Add(c);
            // Two employees, in this order, become result rows 0 and 1.
            master.Rows.Add("", "", "", "", "E1");
            master.Rows.Add("", "", "", "", "E2");
            DataTable csv = data.Tables.Add();
            foreach (string c in new[] { "emp_no", "month", "tax", "surcharge" }) csv.Columns.Add(c);
            csv.Rows.Add("E1", "Apr", "1000", "0");
            csv.Rows.Add("E1", "May", "2000", "0");
            // E2 has a July line only.
            csv.Rows.Add("E2", "Jul", "7000", "0");

            var page = new TDS1920.View.TDS_Bulksetting();
            var grid = new RadGrid();
            // The page is built with new, outside any request, so the grid it binds to is set here
            // by reflection.
            page.GetType().GetField("dgData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, grid);
            // The controller is given the page and a model whose data is the upload above.
            IController controller = new C_Default(page) { DataModel = new Upload { Data = data } };
            page.GetType().GetField("controller", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, controller);

            ((EasyPay.View.IView)page).RenderView(new HybridDictionary { { "ACTION", "Upload" } });

            // Tax cells are doubles: the CSV's text "1000" is compared as 1000.0.
            DataTable result = (DataTable)grid.DataSource;
            Assert.Equal(1000.0, result.Rows[0]["Apr"]);
            Assert.Equal(2000.0, result.Rows[0]["May"]);
            Assert.Equal(7000.0, result.Rows[1]["Jul"]);
            // A month with no line for the employee stays DBNull, not 0.
            Assert.Equal(System.DBNull.Value, result.Rows[1]["Apr"]);
        }
    }
}
