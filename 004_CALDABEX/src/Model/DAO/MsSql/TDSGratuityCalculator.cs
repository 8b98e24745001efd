/*
 * Reads and saves gratuity records in MsGratuityMaster, one row per company, employee (stored in
 * MANumeric50), financial year (FpYear) and exemption number, which is taken from the dictionary's
 * valLoanNo entry. SelectData and SelectDataSet both answer the getNotification operation with the
 * same filter. The DataSet version also selects a column named GDam plus the exemption number and
 * returns it under the MANumeric50 alias, together with MANumeric99. UpdateData sends one batch
 * that updates the matching row and inserts it when no row was updated. Any other argument type or
 * operation yields null or 0.
 */
using System.Collections.Specialized;
using System.Data;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSGratuityCalculator : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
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
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.getNotification)
                {
                    // valEmployeeSNo is matched against MANumeric50 and valLoanNo against
                    // ExemptionNo, and all three numeric keys pass through Conversion.Int before
                    // being placed in the text.
                    string sql = "SELECT SNo,FpYear"+
                        ",CompanyId,ExemptionNo,GDescription,GSize,GJoinDate,GReleaseDate,GUserId,GDATE,GTime,GCharacter,GDepartment,GDesignation,MANumeric50" +
                    " FROM [CALDABEX].[dbo].MsGratuityMaster where MANumeric50 = " + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) + " and" +
                    " FpYear = " + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + " and" +
                    " ExemptionNo = " + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo]) + " and" +
                    " CompanyId = '" + EasyPay.Users.CompanyID + "'";
                    return mdt.ExecuteDataTable(sql, out outMessage);
                }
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
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.getNotification)
                {
                    // The column name is built from the exemption number, so a valLoanNo of 3
                    // gives GDam3. The table must have a GDam column for that number, or the query
                    // fails.
                    string gratuityColumn = "GDam" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo]);
                    // The per-exemption column takes the MANumeric50 name in the result, so
                    // readers of this DataSet see the GDam value under MANumeric50 rather than the
                    // employee number used in the WHERE clause.
                    string sql = "SELECT SNo,FpYear"+
                        ",CompanyId,ExemptionNo,GDescription,GSize,GJoinDate,GReleaseDate,GUserId,GDATE,GTime,GCharacter,GDepartment,GDesignation,"+gratuityColumn+ " as MANumeric50,MANumeric99" +
                    " FROM [CALDABEX].[dbo].MsGratuityMaster where MANumeric50 = " + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) + " and" +
                    " FpYear = " + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + " and" +
                    " ExemptionNo = " + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo]) + " and" +
                    " CompanyId = '" + EasyPay.Users.CompanyID + "'";
                    return mdt.ExecuteDataSet(sql, out outMessage);
                }
            }
            return null;
            #endregion
        }
        /// <summary>
        /// Only updateGratuity is handled; it writes salary, bonus, gratuity, months and days for
        /// one company, employee, year and exemption number.
        /// </summary>
        int EasyPay.Model.DAO.IDao.UpdateData(object anyObject, out string outMessage)
        {
            #region Code Written For UpdateData
            // This method has been written for database operation of UpdateData
            //
            outMessage = string.Empty;
            if (anyObject is HybridDictionary)
            {
                HybridDictionary hashTable = ((HybridDictionary)anyObject);
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.updateGratuity)
                {
                    // Dictionary keys map to columns as follows: valBasic to GSalary,
                    // valTotalSalary to GBonus, valExpences to GGratuity, valNumeric to Months and
                    // valNumeric1 to GDays. The insert below must keep the same mapping.
                    string sql = "update [CALDABEX].[dbo].MsGratuityMaster set GSalary=" + Conversion.Dbl(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valBasic]) +
                    ",GBonus=" + Conversion.Dbl(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valTotalSalary]) + ",GGratuity=" + Conversion.Dbl(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valExpences]) +
                    ",Months=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valNumeric]) + ",GDays=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valNumeric1]) +
                    " where MANumeric50=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) +
                    " and FpYear=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) +
                    " and ExemptionNo=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo]) +
                    " and CompanyId='"+EasyPay.Users.CompanyID+"'";
                    // @@ROWCOUNT reflects the UPDATE just above, so the INSERT runs only when no
                    // row matched. The two statements must stay adjacent, because any statement
                    // placed between them would change the count.
                    sql += " if @@ROWCOUNT=0";
                    // The insert sets only the key columns and the five calculated columns; the
                    // descriptive columns read by the select methods are not filled by this path.
                    sql = sql + " insert into [CALDABEX].[dbo].MsGratuityMaster (CompanyId,MANumeric50,ExemptionNo,FpYear,GSalary,GBonus,GGratuity,Months,GDays)" +
                    " values('" + EasyPay.Users.CompanyID + "'," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) +
                    "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valLoanNo]) + "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) +
                    "," + Conversion.Dbl(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valBasic]) + "," + Conversion.Dbl(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valTotalSalary]) +
                    "," + Conversion.Dbl(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valExpences]) + "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valNumeric]) +
                    "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valNumeric1]) + ")";
                    sql += ";";
                    // Returns whatever UpdateDB reports for the combined update-or-insert batch.
                    return mdt.UpdateDB(sql, out outMessage);

                }
            }
            // Returned for a non-dictionary argument or any operation other than updateGratuity,
            // with no database call.
            return 0;
            #endregion
        }
    }
}
