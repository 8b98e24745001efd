/*
 * Reads and writes month-by-month tax details for one company, employee, financial year and vendor
 * number, where the vendor number comes from the dictionary's valLoanNo entry. SelectDataSet
 * queries a table whose name is built from the valMonth value. UpdateData handles two operations
 * against MsEmployeeMonthlyTaxDetails. One replaces the selected months' payment rows from a
 * twelve-row array. The other sets the MARemarks text of each of the twelve months, inserting a
 * month row where none exists. SelectData returns null for every input.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSInformationMonthly : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        DAL.MSDataTier mdt = new DAL.MSDataTier();

        DataTable EasyPay.Model.DAO.IDao.SelectData(object anyObject, out string outMessage)
        {
            #region Code Written For SelectData
            // This method has been written for database operation of SelectData
            //
            outMessage = string.Empty;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashTable = ((HybridDictionary)anyObject);
            }
            return null;

            #endregion
        }
        DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object anyObject, out string outMessage)
        {
            #region Code Written For SelectDataSet
            // This method has been written for database operation of SelectDataSet
            //
            outMessage = string.Empty;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashTable = ((HybridDictionary)anyObject);
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.getRetrieveFilledData)
                {
                    // The table name is pAP followed by the valMonth text, in square brackets: a
                    // value of 5 gives [pAP5]. Any closing bracket in the value is doubled so that
                    // it stays part of the name.
                    string monthTable = "[pAP" + Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valMonth]).Replace("]", "]]") + "]";
                    string sql = "select  SelectM2,SelectM2_Manual,PAYAmt,PAYMMDD,ACYYMM,PaymentNarration, Tds, TaxPAN,revisionType, Month1,Month2,Month3,Month4,Month5,Month6,Month7,Month8,Month9,"
                       + "Month10,Month11,Month12"
                       + " from " + monthTable + " ";
                    // The employee column is qualified with the same table name. Rows are matched
                    // on employee number, FpYear, MsVendorSNo (taken from valLoanNo) and the
                    // company.
                    sql = sql + " where " + monthTable + ".PAYEMPLOYEESno=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo])
                        + " and FpYear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear])
                        + " and MsVendorSNo=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo])
                        + " and CompanyId='" + EasyPay.Users.CompanyID + "'";

                    return mdt.ExecuteDataSet(sql, out outMessage);
                }
            }
            return null;

            #endregion
        }



        int EasyPay.Model.DAO.IDao.UpdateData(object anyObject, out string outMessage)
        {
            #region Code Written For UpdateData
            // This method has been written for database operation of UpdateData
            //
            outMessage = string.Empty;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashTable = ((HybridDictionary)anyObject);
                // insertmonthDDOInformation expects valTable to hold a string[,] with at least 12
                // rows and 7 columns. The columns are: 0 month name, 1 selected flag, 2 month
                // number, 3 payment date, 4 narration, 5 amount and 6 Tds.
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.insertmonthDDOInformation)
                {
                    string[,] dHoli;
                    dHoli = (string[,])hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valTable];
                    // Every existing month row for this employee, year, vendor and company is
                    // deleted first, so months left unselected in this save are removed rather
                    // than kept from an earlier save.
                    string sql = "delete from [CALDABEX].[dbo].MsEmployeeMonthlyTaxDetails where EmployeeSno=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo])
                        + " and FinancialYear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear])
                        + " and MsVendorSNo=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo])
                        + " and CompanyId='" + EasyPay.Users.CompanyID + "';";
                    // The loop reads exactly rows 0 to 11, so the array must have at least twelve
                    // rows; any extra rows are ignored.
                    for (int row = 0; row < 12; row++)
                    {
                        // Only rows whose column 1 converts to 1 are inserted. For example, if
                        // just three rows carry 1, the batch is one delete and three inserts.
                        if (Conversion.Int(dHoli[row, 1]) == 1)
                        {
                            sql = sql + " insert into [CALDABEX].[dbo].MsEmployeeMonthlyTaxDetails (CompanyId,EmployeeSno,MsVendorSNo,MonthName,Selected,MonthNo,PaymentDate,PaymentNarration,Amount,Tds,FinancialYear)"
                                + " values('" + EasyPay.Users.CompanyID + "'," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo])
                                + "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo])
                                + ",'" + Conversion.Str(dHoli[row, 0]).Replace("'", "''") + "'," + Conversion.Int(dHoli[row, 1])
                                + "," + Conversion.Int(dHoli[row, 2])
                                + ",'" + Conversion.Str(dHoli[row, 3]).Replace("'", "''") + "','" + Conversion.Str(dHoli[row, 4]).Replace("'", "''") + "'"
                                + "," + Conversion.Dbl(dHoli[row, 5]) + "," + Conversion.Dbl(dHoli[row, 6])
                                + "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + ");";
                        }
                    }
                    return mdt.UpdateDB(sql, out outMessage);
                }
                // insertMonthwiseInformation reads the remarks from the dictionary under two-digit
                // month keys instead of from an array.
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.insertMonthwiseInformation)
                {
                    int monthNo = 0;
                    string monthKey = string.Empty;
                    string monthValue = string.Empty;
                    string sql = string.Empty;
                    // Walks month 4 through 15 and subtracts 12 from values above 12, giving the
                    // order 4, 5, …, 12, 1, 2, 3; for example, month 14 becomes monthNo 2.
                    for (int month = 4; month <= 15; month++)
                    {
                        if (month > 12)
                        {
                            monthNo = month - 12;
                        }
                        else
                        {
                            monthNo = month;
                        }
                        // Keys are zero-padded to two digits, so month 2 is looked up as "02" and
                        // stored in MonthNo as '02'.
                        monthKey = Conversion.Str(monthNo).PadLeft(2, '0');
                        monthValue = string.Empty;
                        // A month missing from the dictionary still gets a statement with empty
                        // remarks, so all twelve months are written on each save.
                        if (hashTable.Contains(monthKey))
                        {
                            monthValue = Conversion.Str(hashTable[monthKey]).Replace("'", "''");
                        }
                        sql = sql + " update [CALDABEX].[dbo].MsEmployeeMonthlyTaxDetails set MARemarks='" + monthValue + "'"
                            + " where CompanyId='" + EasyPay.Users.CompanyID + "'"
                            + " and EmployeeSno=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo])
                            + " and FinancialYear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear])
                            + " and MsVendorSNo=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo])
                            + " and MonthNo='" + monthKey + "'";
                        // @@ROWCOUNT refers to the UPDATE immediately before it. When no row
                        // matched, the begin/end block inserts the month with only its key columns
                        // and MARemarks.
                        sql += " if @@ROWCOUNT=0";
                        sql += " begin";
                        sql = sql + " insert into [CALDABEX].[dbo].MsEmployeeMonthlyTaxDetails (CompanyId,EmployeeSno,FinancialYear,MsVendorSNo,MonthNo,MARemarks)"
                            + " values('" + EasyPay.Users.CompanyID + "'," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo])
                            + "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear])
                            + "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo])
                            + ",'" + monthKey + "','" + monthValue + "') end;";
                    }
                    // All twelve update-or-insert pairs are sent to UpdateDB as one batch.
                    return mdt.UpdateDB(sql, out outMessage);
                }

            }

            // Any non-dictionary argument or unmatched operation returns 0 with no database call.
            return 0;
            #endregion
        }



    }
}
