/*
 * Runs year-specific TDS functions from the 2016-17 and 2017-18 assemblies against small
 * hand-built DataSets and DataRows, then asserts on the values they return or write back. Each
 * test builds only a few tables, with the exact table and column names that year's code is given.
 * The helpers Table, In and Result do the setup: they make tables, attach them to a data set, and
 * supply a row to receive a 2017-18 result. The 2016-17 house rent test builds its own result row
 * with an AMOUNT column instead.
 */
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using Xunit;
using Tds1617 = TDS1617.Model.DAO.TDSFunctions;
using Tds1718 = TDS1718.Model.DAO.TDSFunctions;

namespace EasyPay.Tests
{
    /// <summary>The rules of the single years: the PAN check and the return's numbering (2016-17), the 2017-18 head rules' caps and branches.</summary>
    public class TdsYearsRulesTests
    {
        /// <summary>
        /// Columns are added without a type, so each one is a string column, and every value in
        /// these tables is stored as text.
        /// </summary>
        private static DataTable Table(string name, params string[] columns)
        {
            var table = new DataTable(name);
            foreach (string column in columns) table.Columns.Add(column);
            return table;
        }

        /// <summary>
        /// The same table is returned so a caller can chain Rows.Add onto it.
        /// DataTableCollection.Add throws if the table already belongs to another data set, so each
        /// table must be new.
        /// </summary>
        private static DataTable In(DataSet data, DataTable table)
        {
            data.Tables.Add(table);
            return table;
        }

        /// <summary>
        /// NewRow gives a detached row whose TaxableAmount is DBNull until written. Because the
        /// column is typed double, the asserts compare against doubles such as 12000.0.
        /// </summary>
        private static DataRow Result()
        {
            var table = new DataTable();
            table.Columns.Add("TaxableAmount", typeof(double));
            return table.NewRow();
        }

        [Fact]
        public void PanIsFiveLettersFourDigitsAndALetterWithAHolderTypeFourth()
        {
            // A ten-character value with the fourth letter P is accepted, and the next line shows
            // that lower case passes too.
            Assert.True(Tds1617.checkpan("ABCPD1234E"));
            Assert.True(Tds1617.checkpan("abcpd1234e"));
            // Rejected cases in order: nine characters, a leading space, a digit among the first
            // five, X as the fourth letter, a digit in fifth place, a letter among the four
            // digits, and a digit as the last character.
            Assert.False(Tds1617.checkpan("ABCPD1234"));
            Assert.False(Tds1617.checkpan(" BCPD1234E"));
            Assert.False(Tds1617.checkpan("A1CPD1234E"));
            Assert.False(Tds1617.checkpan("ABCXD1234E"));
            Assert.False(Tds1617.checkpan("ABCP11234E"));
            Assert.False(Tds1617.checkpan("ABCPD12A4E"));
            Assert.False(Tds1617.checkpan("ABCPD12345"));
        }

        [Fact]
        public void ReturnNumbersEmployeesInOrderAndMovesUnassignedChallansToTheLast()
        {
            var ds = new DataSet();
            DataTable employees = ds.Tables.Add("TDS_Employee");
            employees.Columns.Add("EmployeeSrNo", typeof(int));
            employees.Columns.Add("SrNoTDS", typeof(int));
            // Only EmployeeSrNo is given, so SrNoTDS starts as null until the call numbers the
            // rows.
            employees.Rows.Add(10);
            employees.Rows.Add(30);
            DataTable challans = ds.Tables.Add("TDS_ChallanDetails");
            foreach (string column in new[] { "EmployeeSrNo", "SrNoTDS", "ChallanSerialNo", "SummaryID", "SectionCode" }) challans.Columns.Add(column, typeof(int));
            challans.Columns.Add("PAN");
            // The columns run EmployeeSrNo, SrNoTDS, ChallanSerialNo, SummaryID, SectionCode, PAN;
            // employee 10 has a valid PAN and employee 30 has NOPAN.
            challans.Rows.Add(10, null, 1, 5, 92, "ABCPD1234E");
            challans.Rows.Add(30, null, 2, 6, 92, "NOPAN");
            // EmployeeSrNo 0 with serial 999999 is the challan with no employee behind it.
            challans.Rows.Add(0, null, 999999, 0, 92, "");
            challans.Rows.Add(10, null, 3, 7, 25, "ABCPD1234E");
            DataTable information = ds.Tables.Add("TDS_EmployeeInformation");
            information.Columns.Add("EmployeeSrNo", typeof(int));
            information.Columns.Add("IsRowEditable", typeof(bool));
            information.Rows.Add(10, true);
            information.Rows.Add(30, true);

            // The data set is passed by ref because the call replaces tables within it; the Salary
            // table carries only an Amount column.
            Assert.True(TDS1617.Model.DAO.TDSReturn.ManipulateFinalData(ref ds, Table("Salary", "Amount")));

            // Employees 10 and 30 become 1 and 2; the challan without an employee (999999) takes
            // the last number and, lacking a PAN, a card; only rows with a bad PAN may be edited;
            // section 25 is left out.
            Assert.Equal(new object[] { 1, 2 }, employees.Rows.Cast<DataRow>().Select(r => r["SrNoTDS"]).ToArray());
            // After the call the input challan table is gone, the Salary table has been added, and
            // the challans are read back from ChallanDetailsTDS.
            Assert.Null(ds.Tables["TDS_ChallanDetails"]);
            Assert.NotNull(ds.Tables["Salary"]);
            string[] rows = ds.Tables["ChallanDetailsTDS"].Rows.Cast<DataRow>()
                .Select(r => r["ChallanSerialNo"] + ":" + r["SrNoTDS"] + ":" + r["IsERICardAdded"] + ":" + r["IsRowEditable"]).ToArray();
            // Entries read serial, SrNoTDS, IsERICardAdded and IsRowEditable; the unassigned
            // challan comes first and takes number 2, the count of employees.
            Assert.Equal(new[] { "999999:2:True:False", "1:1:False:False", "2:2:False:True" }, rows);
        }

        [Fact]
        public void SalaryDetailsGetAMonthlyAndAValueColumnPerParameterAndForTheTotal()
        {
            var ds = new DataSet();
            DataTable employees = ds.Tables.Add("TDS_Employee");
            employees.Columns.Add("EmployeeSrNo", typeof(int));
            foreach (string column in new[] { "ITPanNo", "GenderFemaleOrMale", "SwitchSeniorCitizen", "PanNo", "DaB", "EmployeeREFID" }) employees.Columns.Add(column);
            // Values follow the column order: serial number, four empty fields, NOPAN for PanNo,
            // empty DaB, then the reference E1.
            employees.Rows.Add(1, "", "", "", "NOPAN", "", "E1");
            employees.Rows.Add(2, "", "", "", "NOPAN", "", "E2");
            DataTable grid = ds.Tables.Add("TDSData_Manipulategrid");
            grid.Columns.Add("EmployeeSrNo", typeof(int));
            grid.Columns.Add("SwitchGender");
            grid.Columns.Add("Dob");
            grid.Columns.Add("IsNotSelected", typeof(bool));
            grid.Rows.Add(1, "", "", false);
            grid.Rows.Add(2, "", "", false);
            DataTable parameters = ds.Tables.Add("TDS_ParameterDetails");
            parameters.Columns.Add("EmployeeSrNo", typeof(int));
            parameters.Columns.Add("Parameter");
            parameters.Columns.Add("AmountMonthly", typeof(double));
            parameters.Columns.Add("AmountVal", typeof(double));
            parameters.Rows.Add(2, "Basic", 10000, 120000);
            DataTable periods = ds.Tables.Add("TDS_EmployePeriod");
            periods.Columns.Add("EmployeeSrNo", typeof(int));
            periods.Columns.Add("TaxPayable", typeof(double));
            periods.Columns.Add("Surcharge", typeof(double));
            // Two period rows for employee 2 with zero surcharge: 3000 plus 4000 gives the 7000
            // total asserted below.
            periods.Rows.Add(2, 3000, 0);
            periods.Rows.Add(2, 4000, 0);
            var information = new DataTable();
            information.Columns.Add("EmployeeSrNo", typeof(int));
            information.Columns.Add("IsRowEditable", typeof(bool));
            // dt starts as null and is passed by ref, so the call must create the output table
            // itself.
            DataTable dt = null;

            // Only the second employee has parameter rows; its figures and the period total land
            // in Amount_<parameter>_Monthly/_Val and Amount_Total_Monthly/_Val.
            Assert.True(TDS1617.Model.DAO.TDSReturn.ManipulateSalaryDetails(ds, ref dt, new HybridDictionary(), information));
            // Rows[1] is employee 2, the second row, because employee 1 has no parameter rows.
            Assert.Equal(10000.0, dt.Rows[1]["Amount_Basic_Monthly"]);
            Assert.Equal(120000.0, dt.Rows[1]["Amount_Basic_Val"]);
            Assert.Equal(7000.0, dt.Rows[1]["Amount_Total_Monthly"]);
        }

        [Fact]
        public void HouseRentOutsideTheAnnualCategoryIsTheSumOfEachMonthsLeast()
        {
            var data = new DataSet();
            In(data, Table("PersonalDetail", "CityCategory")).Rows.Add("M");
            In(data, Table("ExemptIncome", "TaidN", "AddRentPaid")).Rows.Add("3", "1000");
            DataTable rent = In(data, Table("HouseRentPaid", "Month", "TaidN", "CityCategory", "ActualRentPaid"));
            rent.Rows.Add(1, "3", "", "5000");
            rent.Rows.Add(2, "3", "B1", "15000");
            DataTable months = Table("Monthly", "EmpID", "HeadCode", "Aggrg", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC", "JAN", "FEB", "MAR");
            // The SALARY row holds 20000 in each of APR and MAY, which is the pay each month's 10%
            // and percentage limits are taken from.
            months.Rows.Add("7", "SALARY", "40000", "20000", "20000");
            // The HRA row's 8000 and 9000 are the allowance received in April and May, against an
            // aggregate of 17000.
            DataRow hra = months.Rows.Add("7", "HRA", "17000", "8000", "9000");
            DataRow result = Result();

            // The dictionary carries EmpID 7 and TaidN "3", the same values that appear in the
            // monthly and exempt income rows.
            Tds1718.HouseRentAllowance(data, result, null, new HybridDictionary { { "EmpID", 7 }, { "TaidN", "3" } }, hra);

            // April: rent 5000 less 10% of 20000 = 3000; May (B1, 40%): 8000 of pay, below the
            // 13000 and the 9000 allowance; plus the 1000 additional rent.
            Assert.Equal(12000.0, result["TaxableAmount"]);
        }

        [Fact]
        public void HouseRentOfA2016MonthTakesFortyPercentOutsideAMetroAndFiftyInIt()
        {
            var data = new DataSet();
            In(data, Table("INCOME_DETAILS", "HRA", "DESCRIPTION")).Rows.Add("M", "");
            In(data, Table("ALLOWANCE_DETAILS", "TDST_SECTION_CODE", "TDST_AMOUNT"));
            DataTable received = In(data, Table("HRA_MONTHLY_DETAILS", "TDST_SECTION_CODE", "TDST_MONTH_ID", "TDST_AMOUNT"));
            // Month ids 4 and 5 are given for the two months whose pay is in the APR and MAY
            // columns.
            received.Rows.Add("R_HRA", "4", "15000");
            received.Rows.Add("R_HRA", "5", "15000");
            DataTable cities = In(data, Table("ADDRESS_DETAILS", "TDST_ASSESSEE_CODE", "TDST_MONTH_ID", "TDST_VALUE"));
            cities.Rows.Add("HRA_METROCITY", "4", "NONMETRO");
            cities.Rows.Add("HRA_METROCITY", "5", "METRO");
            DataRow pay = Table("Monthly", "EMP_ID", "CODE", "TOTAL", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC", "JAN", "FEB", "MAR")
                .Rows.Add("7", "HEAD2", "40000", "20000", "20000");
            DataTable results = Table("Result");
            results.Columns.Add("AMOUNT", typeof(double));
            DataRow result = results.NewRow();

            // FINANCE_YEAR "2016" selects the month-by-month case that this test names.
            Tds1617.HouseRentAllowance(data, result, null, new HybridDictionary { { "EMP_ID", 7 }, { "FINANCE_YEAR", "2016" } }, pay);

            // Each month: 15000 less 10% of 20000 is 13000; April (NONMETRO) is held to 40% of
            // 20000, 8000, May (METRO) to 50%, 10000.
            Assert.Equal(18000.0, result["AMOUNT"]);
        }

        [Fact]
        public void VoluntaryRetirementPaymentIsCappedAt500000()
        {
            // 650000 received is 150000 over the 500000 cap, so the capped amount is what is
            // written.
            DataRow paid = Table("Monthly", "Aggrg").Rows.Add("650000");
            DataRow result = Result();
            // Only the received row and the result row are supplied here; the other arguments are
            // null.
            Tds1718.PaymentreceivedonVoluntaryretirementseperation(null, result, null, null, paid);
            Assert.Equal(500000.0, result["TaxableAmount"]);
        }

        [Fact]
        public void LeaveEncashmentOnRetirementInJammuAndKashmirTakesTheFlat300000Limit()
        {
            var data = new DataSet();
            In(data, Table("PersonalDetail", "EmpStatusDate")).Rows.Add("2099-01-01");
            // The configured limit of 100000 sits under TaidN "3", the key the dictionary passes
            // below.
            In(data, Table("ExemptIncome", "TaidN", "LTCAEncashment")).Rows.Add("3", "100000");
            DataRow paid = Table("Monthly", "Aggrg").Rows.Add("450000");
            DataRow result = Result();

            // IsJammKashmir is set to true, the case where the flat limit takes over.
            Tds1718.Leaveencashmentonretirement(data, result, null, new HybridDictionary { { "TaidN", "3" }, { "IsJammKashmir", true } }, paid);

            // The configured 100000 is replaced by 300000, the least with the 450000 received.
            Assert.Equal(300000.0, result["TaxableAmount"]);
        }
    }
}
