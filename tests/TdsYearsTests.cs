/*
 * Unit tests of single deduction and exemption functions of the 2016-17 and 2017-18 tax years,
 * each fed hand-built tables instead of the database. Each test makes only the tables and columns
 * that its function reads, runs the function on a fresh result row, and then changes one input and
 * runs it again on the same row. Each second run exercises a cap or a floor.
 */
using System.Collections.Specialized;
using System.Data;
using Xunit;

namespace EasyPay.Tests
{
    public class TdsYearsTests
    {
        /// <summary>
        /// Every column is a double, so assertions compare with double literals. The row is never
        /// added to its table, and its cells start as DBNull until the function writes them.
        /// </summary>
        private static DataRow ResultRow(params string[] columns)
        {
            var table = new DataTable();
            foreach (string column in columns) table.Columns.Add(column, typeof(double));
            return table.NewRow();
        }

        [Fact]
        public void PensionDeduction80CCD1BOf2016_17IsTheDeclaredAndMonthlyAmountCappedAt50000()
        {
            var data = new DataSet();
            DataTable declared = data.Tables.Add(TDS1617.Model.DAO.SalDB.Sal_Deduction80C);
            declared.Columns.Add("TDST_SECTION_CODE");
            declared.Columns.Add("TDST_AMOUNT", typeof(double));
            // 40000 declared under the 80CCD(1B) code.
            declared.Rows.Add(TDS1617.Model.DAO.SalDB.Ded80CCD1BInvestment, 40000);
            var monthly = new DataTable();
            monthly.Columns.Add(Fields.PayMonth, typeof(int));
            monthly.Columns.Add(Fields.Deduction80CAmt, typeof(double));
            // The row for month 3 is not the pay month in hash. In the second call, counting its
            // 99000 would cap the total at 50000 instead of giving 45000, so that assertion proves
            // the row is skipped.
            monthly.Rows.Add(3, 99000);
            DataRow month = monthly.Rows.Add(4, 15000);
            // PayMonth 4 selects the month row below.
            var hash = new HybridDictionary { { Constants.EmpID, 7 }, { Constants.PayMonth, 4 } };
            DataRow result = ResultRow(Fields.Deduction80CAmt, Fields.Total80CDed, Fields.Deduction80CRemarks, Fields.DeductionMaxAmt, Fields.Deduction80CAdjAmt);

            // Declared 40000 plus this month's 15000, capped at 50000.
            TDS1617.Model.DAO.TDSFunctions.Deduction80CCD1B(data, result, hash, monthly, 0, 0, 0);
            // 40000 + 15000 = 55000, cut down to 50000.
            Assert.Equal(50000.0, result[Fields.Deduction80CAdjAmt]);

            // Changing the pay month's row in place: 40000 + 5000 = 45000, under the cap.
            month[Fields.Deduction80CAmt] = 5000.0;
            TDS1617.Model.DAO.TDSFunctions.Deduction80CCD1B(data, result, hash, monthly, 0, 0, 0);
            Assert.Equal(45000.0, result[Fields.Deduction80CAdjAmt]);
        }

        [Fact]
        public void Deduction80CCFOf2016_17IsItsOwnAmountCappedAt20000()
        {
            var data = new DataSet();
            DataTable components = data.Tables.Add(TDS1617.Model.DAO.RST.SALARYCOMPONENT);
            components.Columns.Add(TDS1617.Model.DAO.RST.EMPNO);
            components.Columns.Add(TDS1617.Model.DAO.RST.DEDUCTION_80C, typeof(double));
            components.Columns.Add(TDS1617.Model.DAO.RST.DEDUCTION_80CCF, typeof(double));
            // Employee "7" matches EMP_NO in hash, with 120000 under 80C and 15000 under 80CCF.
            components.Rows.Add("7", 120000, 15000);
            var hash = new HybridDictionary { { TDS1617.Model.DAO.CFG.EMP_NO, "7" } };
            DataRow result = ResultRow(TDS1617.Model.DAO.RST.NETSALARY_GRADIVITY, TDS1617.Model.DAO.RST.NETSALARY_GROSSTOTAL, TDS1617.Model.DAO.RST.NETSALARY_TAXEXEMPTED, TDS1617.Model.DAO.RST.NETSALARY_NETSALARY, TDS1617.Model.DAO.RST.NETSALARY_TAXABLESALARY);

            // The 15000 entered under 80CCF, not the 80C amount.
            TDS1617.Model.DAO.TDSFunctions.Deduction80CCF(data, result, hash, null);
            Assert.Equal(15000.0, result[TDS1617.Model.DAO.RST.NETSALARY_TAXABLESALARY]);

            // 25000 is over the limit, so the result is the cap of 20000.
            components.Rows[0][TDS1617.Model.DAO.RST.DEDUCTION_80CCF] = 25000.0;
            TDS1617.Model.DAO.TDSFunctions.Deduction80CCF(data, result, hash, null);
            Assert.Equal(20000.0, result[TDS1617.Model.DAO.RST.NETSALARY_TAXABLESALARY]);
        }

        [Fact]
        public void Deduction80CCCOf2016_17IsNotNegativeWhen80CFillsTheCeiling()
        {
            var data = new DataSet();
            DataTable declared = data.Tables.Add(TDS1617.Model.DAO.SalDB.Sal_Deduction80C);
            declared.Columns.Add("TDST_SECTION_CODE");
            declared.Columns.Add("TDST_AMOUNT", typeof(double));
            // The 20000 is declared under the DeductionMax code.
            declared.Rows.Add(TDS1617.Model.DAO.SalDB.DeductionMax, 20000);
            var hash = new HybridDictionary { { Constants.EmpID, 7 } };
            DataRow result = ResultRow(Fields.Deduction80CAmt, Fields.Total80CDed, Fields.Deduction80CRemarks, Fields.DeductionMaxAmt, Fields.Deduction80CAdjAmt);

            // 80C of 140000 leaves 10000 of the declared 20000; 80C of 160000 leaves nothing,
            // not -10000.
            TDS1617.Model.DAO.TDSFunctions.Deduction80CCC(data, result, hash, null, 140000);
            // 140000 of 80C leaves 10000 of the declared 20000.
            Assert.Equal(10000.0, result[Fields.Deduction80CAdjAmt]);
            TDS1617.Model.DAO.TDSFunctions.Deduction80CCC(data, result, hash, null, 160000);
            Assert.Equal(0.0, result[Fields.Deduction80CAdjAmt]);
        }

        [Fact]
        public void HouseRentExemptionOf2017_18IsTheLeastOfRentSalaryShareAndAllowance()
        {
            var data = new DataSet();
            DataTable personal = data.Tables.Add("PersonalDetail");
            personal.Columns.Add("CityCategory");
            personal.Columns.Add("RentableDaysCategory");
            // City category "N" with an empty rentable days category, which gives the 50% salary
            // share of the first case.
            personal.Rows.Add("N", "");
            DataTable exempt = data.Tables.Add("ExemptIncome");
            exempt.Columns.Add("TaidN");
            exempt.Columns.Add("ActualRentPaid", typeof(double));
            exempt.Columns.Add("AddRentPaid", typeof(double));
            // TaidN "3" matches the hash, and rent paid is 400000 with no added rent.
            exempt.Rows.Add("3", 400000, 0);
            var months = new DataTable();
            months.Columns.Add("EmpID");
            months.Columns.Add("HeadCode");
            months.Columns.Add("Aggrg", typeof(double));
            // Salary 600000 for EmpID "7", matching the hash's EmpID 7.
            months.Rows.Add("7", "SALARY", 600000);
            // The allowance row is kept and passed as the function's last argument.
            DataRow hra = months.Rows.Add("7", "HRA", 320000);
            var hash = new HybridDictionary { { "EmpID", 7 }, { "TaidN", "3" } };
            DataRow result = ResultRow("TaxableAmount");

            // Rent less 10% of salary 340000, half the salary 300000, allowance 320000.
            TDS1718.Model.DAO.TDSFunctions.HouseRentAllowance(data, result, null, hash, hra);
            // The least of 340000, 300000 and 320000.
            Assert.Equal(300000.0, result["TaxableAmount"]);

            // Outside the first rent category the salary share is 40%: 240000.
            personal.Rows[0]["RentableDaysCategory"] = "B";
            TDS1718.Model.DAO.TDSFunctions.HouseRentAllowance(data, result, null, hash, hra);
            // The least of 340000, 240000 and 320000; rent and allowance are unchanged.
            Assert.Equal(240000.0, result["TaxableAmount"]);
        }
    }
}
