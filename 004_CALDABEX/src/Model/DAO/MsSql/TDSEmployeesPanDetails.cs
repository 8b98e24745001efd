/*
 * Builds read queries for an employee's perquisite and housing-loan data, chosen by the operation
 * key of a HybridDictionary. SelectObject has two branches. One returns the DataTable from a
 * PAYEMPLOYEE query. The other joins three SELECT statements (loan details, loan summary and an
 * approved amount) into one batch and returns the DataSet the data tier produces. SelectData
 * returns null for every input.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSDeclarationEmployeePAN : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        DAL.MSDataTier mdt = new DAL.MSDataTier();

        /// <summary>
        /// Returns object so that one branch can hand back a DataTable and the other a DataSet;
        /// callers must check the runtime type, and null means the argument or operation was not
        /// recognised.
        /// </summary>
        object EasyPay.Model.DAO.IDao.SelectObject(object anyObject, out string outMessage)
        {
            #region Code Written For SelectObject

            // This method has been written for database operation of SelectObject
            //
            outMessage = string.Empty;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashTable = ((HybridDictionary)anyObject);
                string sql = string.Empty;
                // The getEditInfoPerquisite branch reads PAYEMPLOYEE for one company, employee sno
                // and financial year, and returns the data tier's DataTable.
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.getEditInfoPerquisite)
                {
                    sql = sql + " select DISTINCT " +
                        " From [CALDABEX].[dbo].[PAYEMPLOYEE]" +
                        " Where CompanyId='" + EasyPay.Users.CompanyID + "'" +
                        " and sno=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) +
                        " and finyear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + "";
                    return mdt.ExecuteDataTable(sql, out outMessage);
                }
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.getHoustingLoanDetails)
                {
                    // Each of the three statements is wrapped between QueryConstants.sqlPlus and
                    // QueryConstants.condPlus, so a change to those constants changes all three
                    // alike. The LoanNo condition is added only when valLoanNo is not blank;
                    // otherwise every loan of the employee for that year is read. A given loan
                    // number has its quotes doubled before it is placed in the literal.
                    sql = sql + EasyPay.Model.DAO.MsSql.QueryConstants.sqlPlus +
                        " InterestPaid as InterestPaid,Amount as Amount,Installment as Installment,LoanFrom as LoanFrom,"
                        + " AmortDate as AmortDate,LoanNo as LoanNo,BankName as BankName  From [CALDABEX].[dbo].[MsHousingLoanDetail]" +
                        " Where EmployeeSno=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) + " and finyear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + "" +
                        " and CompanyId='" + EasyPay.Users.CompanyID + "'" +
                        (Conversion.IsBlank(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo])?string.Empty: " AND LoanNo = '" + Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo]).Replace("'", "''") + "'") + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus;
                    // The semicolon separates this statement from the next so that all three run
                    // in the single ExecuteDataSet call.
                    sql += ";";
                    // Summary totals for the same company, employee, year and optional loan
                    // number.
                    sql = sql + EasyPay.Model.DAO.MsSql.QueryConstants.sqlPlus +
                        " TotalAmount as TotalAmount,TotalAmount1 as TotalAmount1,TotalAmount2 as TotalAmount2"
                        + " From [CALDABEX].[dbo].[MsHousingLoanSummary]" +
                        " Where EmployeeSno=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) + " and finyear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + "" +
                        " and CompanyId='" + EasyPay.Users.CompanyID + "'" +
                        (Conversion.IsBlank(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo])?string.Empty: " AND LoanNo = '" + Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo]).Replace("'", "''") + "'") + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus;
                    sql += ";";
                    // Reads MACharacter5 from PAYEMPLOYEE under the name ApprovedAmount. Unlike
                    // the two statements above it has no financial-year filter, but it repeats the
                    // optional LoanNo condition.
                    sql = sql + EasyPay.Model.DAO.MsSql.QueryConstants.sqlPlus +
                        " MACharacter5 as ApprovedAmount"
                        + " From [CALDABEX].[dbo].[PAYEMPLOYEE]" +
                        " Where sno=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) + " and CompanyId='" + EasyPay.Users.CompanyID + "'" +
                        (Conversion.IsBlank(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo])?string.Empty: " AND LoanNo = '" + Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo]).Replace("'", "''") + "'") + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus;
                    return mdt.ExecuteDataSet(sql, out outMessage);
                }
                
            }
            return null;

            #endregion
        }

        /// <summary>
        /// Accepts a HybridDictionary but runs no query; it returns null for every input.
        /// </summary>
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
            // For a dictionary argument, the query text stays empty and is passed to
            // ExecuteDataSet unchanged; any other argument returns null.
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashTable = ((HybridDictionary)anyObject);
                string sql = string.Empty;

                return mdt.ExecuteDataSet(sql, out outMessage);
            }
            return null;
            #endregion
        }
    }
}
