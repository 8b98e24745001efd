/*
 * Builds and runs SQL for payroll heads and non-payroll head transactions, choosing the query by
 * the "DAODataProc" string in the HybridDictionary passed to each IDao method. Every query is
 * scoped by Users.CompanyID and goes through one MSDataTier instance, and multi-statement selects
 * come back as a DataSet whose tables are renamed by position. Writes either build IF NOT
 * EXISTS/INSERT batches from a caller array, delete rows keyed by the shared SalaryData values, or
 * run text the caller built. GetStringData can return INSERT text without running it, and
 * unrecognised procedure names fall through to null or 0.
 */
using System;
using System.Data;
using System.Text;

using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class SalaryProcess_Expenses : BaseDao, IDao
    {
        /// <summary>
        /// Each DAO instance owns its own data tier, and every statement in the class goes through
        /// it.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public SalaryProcess_Expenses() { }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, e.g. O'Neil becomes
        /// O''Neil; null stays null, and string concatenation turns null into an empty literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns null, with e left empty, when c is not a HybridDictionary or the procedure name
        /// is not matched.
        /// </summary>
        DataTable IDao.SelectData(object c, out string e)
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;
                if (ValueConverter.Str(h["DAODataProc"]) == "GetAllowDeductionHeadList")
                {
                    string sql = string.Empty;
                    // The trailing ORDER BY sorts the whole UNION ALL result, so rows with
                    // AllowDeduct 'A' and 'D' end up ordered by Type descending, then
                    // DisplayOrder, not by which SELECT produced them.
                    sql = " SELECT * FROM tblHeadMaster WHERE CompanyID=" + Users.CompanyID + " AND AllowDeduct IN('A')";
                    sql += " UNION ALL ";
                    sql += " SELECT * FROM tblHeadMaster WHERE CompanyID=" + Users.CompanyID + " AND AllowDeduct IN('D')";
                    sql += " ORDER BY Type DESC, DisplayOrder";
                    return dataTier.ExecuteDataTable(sql, out e);
                }
            }
            return null;
        }

        int IDao.UpdateData(object c, out string e)
        {
            e = string.Empty;
            string sql = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;
                if (ValueConverter.Str(h["DAODataProc"]) == "SaveNonPayrollHeadAmount")
                { 
                    // Each row holds the employee number in column 0 and the HeadID in column 1;
                    // columns 2 onward are "first|second" cells.
                    string[,] headarray = (string[,])h["HeadArray"];
                    for (int i = 0; i < headarray.GetLength(0); i++)
                    {
                        string empno = string.Empty;
                        // Holds the literal written into VouchorType, not an employee id.
                        string empid = "EmpNo";
                        empno = headarray[i, 0];
                        for (int j = 2; j < headarray.GetLength(1); j++)
                        {
                            string str = headarray[i, j];
                            // Only cells whose second field is zero or more produce SQL; a cell
                            // "17|250" gives EmpID 17 and FormNo 250, while "17|-1" is skipped.
                            if (ValueConverter.Dbl(str.Split('|').GetValue(1)) >= 0)
                            {
                                // The guard makes each statement a no-op when a row with the same
                                // FormNo, company, head, employee, EmpID and voucher type already
                                // exists, so resubmitting the same array does not duplicate rows.
                                sql += " IF NOT EXISTS (SELECT NULL FROM tblNonPayrollHeadTransaction";
                                sql += " WHERE FormNo = " + ValueConverter.Dbl(str.Split('|').GetValue(1));
                                sql += " AND CompanyID = " + Users.CompanyID;
                                sql += " AND HeadID = " + ValueConverter.Int(headarray[i, 1]);
                                sql += " AND EmpNo = '" + EscapeSql(empno) + "'";
                                sql += " AND EmpID = " + ValueConverter.Int(str.Split('|').GetValue(0));
                                sql += " AND VouchorType = '" + empid + "'";
                                sql += " )";

                                // VALUES has no column list, so the six values must match the
                                // table's column order: company, employee number, FormNo value,
                                // voucher type, EmpID text, HeadID.
                                sql += " INSERT INTO tblNonPayrollHeadTransaction VALUES('" + Users.CompanyID;
                                sql += "', '" + EscapeSql(empno);
                                sql += "', '" + ValueConverter.Dbl(str.Split('|').GetValue(1));
                                sql += "', '" + empid;
                                sql += "', '" + ValueConverter.Str(str.Split('|').GetValue(0));
                                sql += "', '" + ValueConverter.Int(headarray[i, 1]);
                                sql += "');";
                            }
                        }
                    } 
                    // Drops the trailing semicolon of the last statement; if no cell passed the
                    // check, sql stays empty and that empty text is what UpdateDB receives.
                    if (sql.Length > 1)
                    {
                        sql = sql.Substring(0, sql.Length - 1);
                    }
                    return dataTier.UpdateDB(sql, out e);
                }
                else if (ValueConverter.Str(h["DAODataProc"]) == "NonPayrollHeadDelete")
                {
                    // Target rows come from the shared SalaryData values, so they must be set for
                    // the current employee and month before this call.
                    sql = "DELETE FROM tblNonPayrollHeadTransaction WHERE CalculationDate = '" + EscapeSql(Convert.ToString(SalaryData.CalculationDate));
                    sql += "' AND SalaryPaymentID = " + SalaryData.SalaryPaymentID;
                    sql += " AND BaseMonthID = " + SalaryData.BaseMonthID;
                    sql += " AND DisplayMonthID = " + SalaryData.DisplayMonthID;
                    sql += " AND EmpNo = '" + EscapeSql(Convert.ToString(SalaryData.EmpQuery)) + "'";
                    return dataTier.UpdateDB(sql, out e);
                } 
                else if (ValueConverter.Str(h["DAODataProc"]) == "NonPayrollHeadSave")
                {
                    // The caller's StringBuilder runs unchanged; any other object under
                    // "DAODataString" makes the cast throw InvalidCastException.
                    sql = ((StringBuilder)h["DAODataString"]).ToString();
                    return dataTier.UpdateDB(sql, out e);
                }
            }
            // 0 signals that nothing ran for an unmatched procedure or a non-dictionary argument.
            return 0;
        }

        DataSet IDao.SelectDataSet(object c, out string e)
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;
                if (ValueConverter.Str(h["DAODataProc"]) == "GetAllHeadLeaveSaveData")
                {
                    // The first statement repeats the head list used by SelectData; its semicolon
                    // lets a second SELECT follow in the same batch.
                    string sql = "SELECT * FROM tblHeadMaster "
                    + " WHERE CompanyID = " + Users.CompanyID
                    + " AND AllowDeduct IN('A') UNION ALL SELECT * FROM tblHeadMaster WHERE CompanyID = " + Users.CompanyID
                    + " AND AllowDeduct IN('D') ORDER BY Type DESC, DisplayOrder;";
                    
                    // Inner joins keep only transactions whose HeadID exists in tblHeadMaster and
                    // whose EmpNo exists as an EmployeeId in tblExpenses for this company.
                    sql = sql + " SELECT T.* FROM tblNonPayrollHeadTransaction T"
                    + " INNER JOIN tblHeadMaster H ON T.HeadID = H.HeadID AND H.CompanyID = " + Users.CompanyID
                    + " INNER JOIN tblExpenses X ON T.EmpNo = X.EmployeeId AND X.CompanyID = " + Users.CompanyID
                    + " WHERE T.CompanyID = " + Users.CompanyID;

                    // Tables are renamed by position so callers can look them up by name instead
                    // of index.
                    DataSet ds = dataTier.ExecuteDataSet(sql, out e);
                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = "tblHeadMaster";
                    }
                    if (ds.Tables.Count > 1 && ds.Tables[1] != null)
                    {
                        ds.Tables[1].TableName = "tblNonPayrollHeadTransaction";
                    }
                    return ds;
                }
                else if (ValueConverter.Str(h["DAODataProc"]) == "GetIndividualEmployeeVariable")
                {
                    string whereclause = string.Empty;
                    string vWorkingMonth = string.Empty;
                    // Only Supplementary mode adds the date and month filters, and the same
                    // fragment is appended to the first, second and fourth queries.
                    if (SalaryData.ProcMode == Enums.ProcessMode.Supplementary)
                    {
                        vWorkingMonth = " AND CalculationDate = '" + EscapeSql(Convert.ToString(SalaryData.CalculationDate));
                        vWorkingMonth += "' AND MonthID = " + SalaryData.BaseMonthID;
                        vWorkingMonth += " AND DisplayMonthID = " + SalaryData.DisplayMonthID;
                    }

                    // ModuleID 0 returns rows for all heads; any other value limits them to heads
                    // whose Type is 0.
                    if (ValueConverter.Int(h["ModuleID"]) == 0)
                    {
                        whereclause = " SELECT * FROM tblTaxableSupplementaryTransaction WHERE CompanyID = " + Users.CompanyID + " ";
                    }
                    else
                    {
                        whereclause = " SELECT * FROM tblTaxableSupplementaryTransaction WHERE HeadMasterID IN (SELECT HeadID FROM tblHeadMaster WHERE Type = 0)";
                        whereclause += " AND CompanyID = " + Users.CompanyID + " ";
                    }

                    // Both branches end after a CompanyID condition, so the shared filters below
                    // can start with AND.
                    string sql = whereclause;
                    sql += " AND PaymentId = " + SalaryData.SalaryPaymentID;
                    sql += " AND HeadMasterID IN (SELECT HeadID FROM tblHeadMaster WHERE CompanyID = " + Users.CompanyID;
                    sql += ") AND CompanyID = " + Users.CompanyID;
                    sql += " AND EmpNo = '" + EscapeSql(Convert.ToString(SalaryData.EmpQuery));
                    sql += "' AND DisplayMonthID = " + SalaryData.DisplayMonthID;
                    sql += vWorkingMonth;

                    // The second result set comes from tblSupplementaryTransaction with
                    // TaxableAmount and ExemptedAmount fixed at 0.0 and PaymentID filled in from
                    // SalaryData, giving it the column shape of the tax data.
                    sql += "; SELECT HeadID, " + SalaryData.SalaryPaymentID + " AS PaymentID, EmpNo, CalculationDate AS [Date], 0.0 As "
                    + " TaxableAmount, 0.0 As ExemptedAmount, Type FROM tblSupplementaryTransaction WHERE PaymentId = " + SalaryData.SalaryPaymentID;
                    sql += " AND EmpNo = '" + EscapeSql(Convert.ToString(SalaryData.EmpQuery));
                    sql += "' AND DisplayMonthID = " + SalaryData.DisplayMonthID;
                    sql += vWorkingMonth;

                    // The deduction allocation rows get the current payment id added as a column;
                    // the Supplementary month fragment is not applied here.
                    sql += "; SELECT *, " + SalaryData.SalaryPaymentID + " AS PaymentID FROM tblHCM_Emp_Deduction_Allocation";
                    sql += " WHERE EmpNo = '" + EscapeSql(Convert.ToString(SalaryData.EmpQuery));
                    sql += "' AND CompanyID = " + Users.CompanyID;
                    sql += " AND DisplayMonthID = " + SalaryData.DisplayMonthID;
                    // The expense rows must reference a company head, an account code in
                    // dtProperty2, and an employee with at least one non-payroll head transaction.
                    sql += "; SELECT * FROM tblExpenses WHERE CompanyID = " + Users.CompanyID;
                    sql += " AND HeadID IN (SELECT HeadID FROM tblHeadMaster WHERE CompanyID = " + Users.CompanyID;
                    sql += ") AND AccountID IN (SELECT Code FROM dtProperty2 WHERE CompanyID = " + Users.CompanyID;
                    sql += ") AND EmployeeId IN (SELECT EmpNo FROM tblNonPayrollHeadTransaction WHERE CompanyID = " + Users.CompanyID;
                    sql += ") AND CompanyID = " + Users.CompanyID;
                    sql += vWorkingMonth;
                    sql += ";";

                    DataSet ds = dataTier.ExecuteDataSet(sql, out e);
                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = "VW_SalaryTransaction";
                    }
                    // Once a second table is present, positions 1 to 3 are all named, in the order
                    // of the four SELECT statements above.
                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1] != null)
                        {
                            ds.Tables[1].TableName = "EmplmentTaxPnsnData";
                        }
                        if (ds.Tables[2] != null)
                        {
                            ds.Tables[2].TableName = "DeductedAllocationData";
                        }
                        if (ds.Tables[3] != null)
                        {
                            ds.Tables[3].TableName = "ExpensesData";
                        }
                    }
                    return ds;
                }
            }
            return null;
        }     
                
        string IDao.GetStringData(object c, out string e)
        {
            e = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary h = (HybridDictionary)c;
                // Returns a fixed literal without querying the database.
                if (ValueConverter.Str(h["DAODataProc"]) == "GetEmpTaxCum")
                {
                    string str = "4135.45";
                    return str;
                }
                else if (ValueConverter.Str(h["DAODataProc"]) == "SaveIndividualEmpVariableCashDisbursement")
                {
                    // Zero or negative amounts produce an empty string, so nothing is inserted for
                    // them.
                    if (ValueConverter.Dbl(h["IndividualAmount"]) <= 0)
                    { return string.Empty; }

                    // Builds SQL text for the caller rather than running it; the guard skips the
                    // insert when a row with the same voucher type, date, amount, payment id and
                    // company already exists.
                    string sql = " IF NOT EXISTS (SELECT * FROM tblSupplementaryTransaction WHERE VouchorType = '" + EscapeSql(ValueConverter.Str(h["fvVouchorType"])) + "'";
                    sql = sql + " AND CalculationDate = '" + EscapeSql(ValueConverter.Str(h["dtpCalculationDate"])) + "'";

                    sql += " AND Amount = " + ValueConverter.Dbl(h["IndividualAmount"]);
                    sql += " AND PaymentId = " + ValueConverter.Int(h["nmzPaymentID"]);
                    sql += " AND CompanyID = " + Users.CompanyID;
                    sql += " )";

                    // The returned text ends with a semicolon, so it forms a complete statement on
                    // its own.
                    sql += " INSERT INTO tblSupplementaryTransaction (CompanyID, Amount, PaymentId, VouchorType, CalculationDate)";
                    sql += " VALUES('" + Users.CompanyID;
                    sql += "', '" + ValueConverter.Dbl(h["IndividualAmount"]);
                    sql += "', '" + ValueConverter.Int(h["nmzPaymentID"]);
                    sql += "', '" + EscapeSql(ValueConverter.Str(h["fvVouchorType"]));
                    sql += "', '" + EscapeSql(ValueConverter.Str(h["dtpCalculationDate"]));
                    sql += "');";
                    return sql;
                }
            }
            return null;
        }
    }
}
