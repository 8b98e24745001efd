using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using IXTARIX.Mst;
using Cts = IXTARIX.Model.Constant;

namespace IXTARIX.Model.DAO
{
    /// <summary>
    /// The members of TDSFunctions that its other pieces call and that no piece holds, written
    /// from those callers. Where a piece already holds the same work under another name (the
    /// first-row, array and cell readers of TDSFunctions.TaxAndLookupHelpers), the
    /// name the callers use hands over to it. The tables read here come from the module's SQL,
    /// whose column names are not part of this source: a row is found by the key columns the
    /// callers name, and a table, row or column that is missing reads as empty.
    /// </summary>
    public partial class TDSFunctions
    {
        // The running totals of one employee's computation (Process resets them per employee).
        private static double SalaryIncome, SalaryIncomeAlt, HousePropertyIncome, OtherSourcesIncome, OtherIncome;
        private static double GrossTotalIncome, GrossTotalIncomeAlt, TotalDeductions, TaxableIncome, TaxableIncomeAlt;
        private static double IncomeTax, IncomeTaxAlt, Surcharge, SurchargeAlt, EducationCess, EducationCessAlt;
        private static double TotalTax, TotalTaxAlt, Relief, TaxDeducted, TaxPaid, ExtraAmount, ExtraAmountAlt;
        private static double TotalIncome1, TotalIncome2;

        private static DataRow GetFirstRow(DataView dv) { return GetRowQuery(dv); }
        private static DataRow GetDataRow(DataView dv) { return GetRowQuery(dv); }

        private static void FillBoolArray(DataTable dt, string column, bool[] values) { ReturnArrayValue(dt, column, values); }
        private static void FillStringArray(DataTable dt, string column, string[] values) { ReturnArrayValue(dt, column, values); }
        private static void FillDoubleArray(DataTable dt, string column, double[] values) { ReturnArrayValue(dt, column, values); }

        private static object GetColVal(DataTable dt, string column) { return ReturnCellValueQuery(dt, column); }
        private static bool IsWomanTaxpayer(DataTable dt) { return IsWomen(dt); }

        private static double GetGTI() { return GrossTotalIncome; }
        private static void IncomeHouseProperty(double value) { HousePropertyIncome = value; }
        private static void IncomeOtherSources(double value) { OtherSourcesIncome = value; }

        /// <summary>
        /// The first row whose key columns hold the given values (key, value, key, value...); a
        /// key column that the table lacks does not narrow the search. Null when none.
        /// </summary>
        private static DataRow FindRow(DataTable dt, params string[] keys)
        {
            if (dt == null) return null;
            foreach (DataRow row in dt.Rows)
            {
                bool match = true;
                for (int k = 0; k + 1 < keys.Length && match; k += 2)
                    match = !dt.Columns.Contains(keys[k]) || Conversion.C.Str(row[keys[k]]) == keys[k + 1];
                if (match) return row;
            }
            return null;
        }

        /// <summary>The value of a column of the first row matching the keys; null when none.</summary>
        private static object FindValue(DataTable dt, string column, params string[] keys)
        {
            DataRow row = FindRow(dt, keys);
            return row != null && dt.Columns.Contains(column) ? row[column] : null;
        }

        /// <summary>A formula value (the column named by the caller) for the location.</summary>
        private static double GetTextValue(DataTable dt, string column, string locationId)
        {
            return Conversion.C.Dbl(FindValue(dt, column, Cts.Parameters.LocationId, locationId));
        }

        /// <summary>An income-tax detail of the employee (the column named by the caller).</summary>
        private static object GetValue(DataTable dt, string column, string employeeNo)
        {
            return FindValue(dt, column, FieldNameProperties.TDS_EmpDetail.EmpID, employeeNo);
        }

        /// <summary>A detail of the employee's own row (the first row of the table).</summary>
        private static object GetEmployeeDetail(DataTable dt, string column) { return FindValue(dt, column); }

        /// <summary>A finance-act setting: the column of that name in the first row.</summary>
        private static object GetFinanceValue(DataTable dt, string name) { return FindValue(dt, name); }

        /// <summary>A value the employee declared for the year (XMLSTOREDVALUE), as a number.</summary>
        internal static double GetDeclaredAmount(DataTable dt, string name, string year) { return Conversion.C.Dbl(GetDeclaredValue(dt, name, year)); }

        /// <summary>A value the employee declared for the year (XMLSTOREDVALUE).</summary>
        internal static object GetDeclaredValue(DataTable dt, string name, string year) { return FindValue(dt, name, "HRYear", year); }

        /// <summary>The amount received under the head's formula at the location.</summary>
        private static double GetFormula(DataRow drHeadList, DataTable dtFormulaDef, string locationId)
        {
            return Conversion.C.Dbl(FindValue(dtFormulaDef, Conversion.C.Str(drHeadList[Cts.FieldNames.FormulaNameFilter1]), Cts.Parameters.FilterLocationId, locationId));
        }

        /// <summary>The months of the year (APR to MAR columns of the monthly row) with an amount.</summary>
        private static int PaidMonths(DataRow drMonthlyData)
        {
            int months = 0;
            for (int m = 0; m < 12; m++)
            {
                string name = new DateTime(2000, (m + 3) % 12 + 1, 1).ToString("MMM").ToUpper();
                if (drMonthlyData.Table.Columns.Contains(name) && Conversion.C.Dbl(drMonthlyData[name]) != 0) months++;
            }
            return months;
        }

        /// <summary>A monthly exemption rate times the months paid in the monthly row.</summary>
        private static double GetMonthlyAllowance(double monthlyRate, DataRow drMonthlyData)
        {
            return monthlyRate * PaidMonths(drMonthlyData);
        }

        /// <summary>A yearly cap spread over the twelve months, for the months paid.</summary>
        private static double GetDomesticCapValue(double yearlyCap, DataRow drMonthlyData)
        {
            return GetMonthlyAllowance(yearlyCap / 12, drMonthlyData);
        }

        /// <summary>The employee's earnings under the head (the column named by its HEADCODE).</summary>
        private static double GetTransferAllowance(DataRow drHeadList, DataTable dtEarnings, string employeeNo)
        {
            return Conversion.C.Dbl(FindValue(dtEarnings, Conversion.C.Str(drHeadList["HEADCODE"]), FieldNameProperties.TDS_EmpDetail.EmpID, employeeNo));
        }

        /// <summary>The salary-structure value of the head for a month column.</summary>
        private static double FindValue(string column, DataTable dtSalaryStruc, DataRow drHeadList)
        {
            return Conversion.C.Dbl(FindValue(dtSalaryStruc, column, "HEADCODE", Conversion.C.Str(drHeadList["HEADCODE"])));
        }

        /// <summary>The provision value of a head code ("R", "G") for the financial year.</summary>
        private static double FindITProvisionValue(DataTable dt, string code, string finYear)
        {
            return Conversion.C.Dbl(FindValue(dt, "HEADVALUE", "HEADCODE", code, "FINYEAR", finYear));
        }

        /// <summary>The city category of each month (April first), from the rows' POSITION.</summary>
        private static void GetMonthWiseCityCategory(DataTable dt, string column, string[] monthValues)
        {
            ReturnArrayValue(dt, column, monthValues);
        }

        /// <summary>The employee's rent of each month (April first), from the rows' POSITION.</summary>
        private static void GetMonthWiseRent(DataTable dt, string column, string employeeNo, double[] monthValues)
        {
            if (dt == null || !dt.Columns.Contains(column) || !dt.Columns.Contains("POSITION")) return;
            foreach (DataRow row in dt.Rows)
            {
                if (dt.Columns.Contains(FieldNameProperties.TDS_EmpDetail.EmpID) && Conversion.C.Str(row[FieldNameProperties.TDS_EmpDetail.EmpID]) != employeeNo) continue;
                int position = Conversion.C.Int(row["POSITION"]);
                monthValues[position >= 4 ? position - 4 : position + 8] = Conversion.C.Dbl(row[column]);
            }
        }

        /// <summary>The salary-sheet amount of an item (its row in the sheet).</summary>
        private static object GetSalaryAmount(DataTable dtSalary, string item, string professionalTax)
        {
            return FindValue(dtSalary, "Amount", "Item", item, "ProfessionalTax", professionalTax);
        }

        /// <summary>The section the salary sheet files an item under.</summary>
        private static object GetSalarySection(DataTable dtSalary, string item, string professionalTax)
        {
            return FindValue(dtSalary, "Section", "Item", item, "ProfessionalTax", professionalTax);
        }

        /// <summary>
        /// Adds an item's amount to the running deduction, and to the employee's investment row of
        /// the item's section where there is one.
        /// </summary>
        private static void GetQuarterValue(string section, double amount, int empId, HybridDictionary hsh, DataTable dtInvestments, ref double deductions, string item)
        {
            deductions += amount;
            DataRow row = FindRow(dtInvestments, "Section", section, "EmpID", Conversion.C.Str(empId));
            if (row != null && dtInvestments.Columns.Contains("Amount"))
                row["Amount"] = Conversion.C.Dbl(row["Amount"]) + amount;
        }

        /// <summary>
        /// Writes the total of one intimation schedule line (the AMOUNT of the rows the view
        /// shows) into the employee's row of the intimation table, creating the row if needed.
        /// </summary>
        private static void UpdateIntimation(DataView dv, DataTable dtIntimation, string column, int lineNo, string employeeId)
        {
            if (dtIntimation == null || !dtIntimation.Columns.Contains(column)) return;
            double total = 0;
            if (dv.Table.Columns.Contains("AMOUNT"))
                for (int i = 0; i < dv.Count; i++) total += Conversion.C.Dbl(dv[i]["AMOUNT"]);
            DataRow row = FindRow(dtIntimation, "EMPLOYEEID", employeeId);
            if (row == null)
            {
                row = dtIntimation.NewRow();
                if (dtIntimation.Columns.Contains("EMPLOYEEID")) row["EMPLOYEEID"] = Conversion.C.Int(employeeId);
                dtIntimation.Rows.Add(row);
            }
            row[column] = total;
        }

        /// <summary>
        /// The key under which a run of this client keeps its progress (ProgressInfo): the
        /// client's address and the run's name.
        /// </summary>
        public static string GetProgressKey(string process)
        {
            return HttpContext.Current.Request.UserHostAddress + process;
        }

        /// <summary>The progress key of a certificate run of a transaction type.</summary>
        private static string GenerateProcessSession(string transactionType)
        {
            return GetProgressKey(transactionType);
        }

        /// <summary>A new process id: the prefix and a unique string.</summary>
        public static string CreateProcessID(string prefix)
        {
            return prefix + EasyPay.AppManager.GetUniqueString();
        }
    }
}
