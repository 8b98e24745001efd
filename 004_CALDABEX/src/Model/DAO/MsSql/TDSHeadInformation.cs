/*
 * Stores and reads exemption allocation heads in MsExemptionAllocationHeads for one company,
 * symbol and financial year. SelectData returns the distinct ForAddSub values for a symbol and
 * year. InsertData replaces the whole set for a symbol and year: it deletes the set and inserts
 * one row per entry of a two-dimensional string array, all in one batch. Any other argument type
 * or operation yields null or 0.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSHeadInformation : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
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
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.getMonthParameters)
                {
                    string sql;
                    // Symbol is read here from valSymbol, while InsertData fills Symbol from
                    // valCompanySNo, so callers must put the same number under the key each method
                    // reads.
                    sql = "Select Distinct ForAddSub"
                        + " From [CALDABEX].[dbo].[MsExemptionAllocationHeads]" +
                        " Where CompanyId='" + EasyPay.Users.CompanyID + "' and Symbol=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valSymbol]) +
                        " and FinYear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]);
                    return mdt.ExecuteDataTable(sql, out outMessage);
                }
            }
            return null;

            #endregion
        }

        int EasyPay.Model.DAO.IDao.InsertData(object anyObject, out string outMessage)
        {
            #region Code Written For InsertData
            // This method has been written for database operation of InsertData
            //
            outMessage = string.Empty;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashTable = ((HybridDictionary)anyObject);
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.insertMonthParameters)
                {
                    string sql = string.Empty;
                    string[,] changedAmount;
                    // The delete comes first in the same batch, so a save replaces earlier rows
                    // for this company, symbol and year instead of adding to them; with an empty
                    // array the batch only deletes.
                    sql = sql + "Delete from [CALDABEX].[dbo].[MsExemptionAllocationHeads] where CompanyId='" + EasyPay.Users.CompanyID + "'" +
                        " and Symbol=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valCompanySNo]) +
                        " and FinYear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + ";";
                    // valDescription must hold a string[,] with at least nine columns. Columns 0
                    // to 2 are text for SrlNo, Remarks and ForAddSub. Columns 3 to 6 are doubles
                    // for AGrossPay and Amount1 to Amount3. Columns 7 and 8 are integers for
                    // MovedBy and MACharacter.
                    changedAmount = (string[,])hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valDescription];
                    // GetLength(0) is the row count, so each row of the array becomes one INSERT
                    // statement.
                    for (int row = 0; row < changedAmount.GetLength(0); row++)
                    {
                        sql = sql + " insert into [CALDABEX].[dbo].[MsExemptionAllocationHeads] (CompanyId,SrlNo,Remarks,ForAddSub,AGrossPay,Amount1,Amount2,Amount3,MovedBy,MACharacter,Symbol,FinYear)"
                            + " values('" + EasyPay.Users.CompanyID + "','" + Conversion.Str(changedAmount[row, 0]).Replace("'", "''")
                            + "','" + Conversion.Str(changedAmount[row, 1]).Replace("'", "''") + "','" + Conversion.Str(changedAmount[row, 2]).Replace("'", "''") + "'"
                            + "," + Conversion.Dbl(changedAmount[row, 3]) + "," + Conversion.Dbl(changedAmount[row, 4])
                            + "," + Conversion.Dbl(changedAmount[row, 5]) + "," + Conversion.Dbl(changedAmount[row, 6])
                            + "," + Conversion.Int(changedAmount[row, 7]) + "," + Conversion.Int(changedAmount[row, 8])
                            + "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valCompanySNo])
                            + "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + ");";
                    }

                    // Returns the UpdateDB result for the whole delete-and-insert batch.
                    return mdt.UpdateDB(sql, out outMessage);
                }
            }
            // Returned for a non-dictionary argument or any operation other than
            // insertMonthParameters.
            return 0;
            #endregion
        }
    }
}
