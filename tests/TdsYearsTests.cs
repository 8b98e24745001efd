using System.Collections.Specialized;
using System.Data;
using Xunit;

namespace EasyPay.Tests
{
    public class TdsYearsTests
    {
        private static DataRow ResultRow(params string[] columns)
        {
            var table = new DataTable();
            foreach (string column in columns) table.Columns.Add(column, typeof(double));
            return table.NewRow();
        }

        [Fact]
        public void EmployerContributionOf2016_17IsCappedAtTheEarnings()
        {
            var data = new DataSet();
            data.Tables.Add("Employee");
            DataTable declared = data.Tables.Add("Declared");
            declared.Columns.Add("ParameterSrNo");
            declared.Columns.Add("Amount", typeof(double));
            declared.Rows.Add("55", 50000);
            var monthly = new DataTable();
            monthly.Columns.Add("ParameterSrNo", typeof(int));
            monthly.Columns.Add("ParameterType");
            monthly.Columns.Add("EarningOrDeductionType");
            monthly.Columns.Add("Amount", typeof(double));
            monthly.Rows.Add(10, "C", "C", 30000);
            DataRow earnings = monthly.Rows.Add(1, "E", "E", 60000);
            var hash = new HybridDictionary { { "EmployerPraramaterSrNo", 10 }, { "Deduction80CCDempContri", "55" } };
            DataRow result = ResultRow("MaximumAllowed", "AmountAllowed", "AmountLeastToDeduct", "SummaryID", "ActualDeduct");

            // Declared 50000 plus the employer's 30000 of the month, capped at the earnings 60000.
            TDS1617.Model.DAO.TDSFunctions.Deduction80CCDEmployer(data, result, hash, monthly, 0, 0);
            Assert.Equal(60000.0, result["ActualDeduct"]);

            earnings["Amount"] = 100000.0;
            TDS1617.Model.DAO.TDSFunctions.Deduction80CCDEmployer(data, result, hash, monthly, 0, 0);
            Assert.Equal(80000.0, result["AmountAllowed"]);
        }

        [Fact]
        public void HouseRentExemptionOf2017_18IsTheLeastOfRentSalaryShareAndAllowance()
        {
            var data = new DataSet();
            DataTable personal = data.Tables.Add("PersonalDetail");
            personal.Columns.Add("CityCategory");
            personal.Columns.Add("RentableDaysCategory");
            personal.Rows.Add("N", "");
            DataTable exempt = data.Tables.Add("ExemptIncome");
            exempt.Columns.Add("TaidN");
            exempt.Columns.Add("ActualRentPaid", typeof(double));
            exempt.Columns.Add("AddRentPaid", typeof(double));
            exempt.Rows.Add("3", 400000, 0);
            var months = new DataTable();
            months.Columns.Add("EmpID");
            months.Columns.Add("HeadCode");
            months.Columns.Add("Aggrg", typeof(double));
            months.Rows.Add("7", "SALARY", 600000);
            DataRow hra = months.Rows.Add("7", "HRA", 320000);
            var hash = new HybridDictionary { { "EmpID", 7 }, { "TaidN", "3" } };
            DataRow result = ResultRow("TaxableAmount");

            // Rent less 10% of salary 340000, half the salary 300000, allowance 320000.
            TDS1718.Model.DAO.TDSFunctions.HouseRentAllowance(data, result, null, hash, hra);
            Assert.Equal(300000.0, result["TaxableAmount"]);

            // Outside the first rent category the salary share is 40%: 240000.
            personal.Rows[0]["RentableDaysCategory"] = "B";
            TDS1718.Model.DAO.TDSFunctions.HouseRentAllowance(data, result, null, hash, hra);
            Assert.Equal(240000.0, result["TaxableAmount"]);
        }
    }
}
