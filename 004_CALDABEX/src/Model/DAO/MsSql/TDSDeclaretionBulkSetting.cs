/*
 * Reads and bulk-writes per-employee rows of the MsFieldCriteria table, choosing what to do from
 * an operation key in a HybridDictionary. SelectData has two read queries, one against the
 * CALDABEX database and one against the TDS2017 database, and each is filtered by the current
 * company, one employee and one field number. InsertData takes an array of comma-separated rows.
 * For each row it builds a delete followed by an insert for the same employee and field, then
 * sends the whole batch to the data tier in one call. It also writes the comma-joined field
 * numbers back into the same dictionary for the caller to read.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Data;

namespace CALDABEX.Model.DAO.MsSql
{
    public class TDSDeclarationBulkSetting : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        /// <summary>
        /// Data tier that runs every statement built in this class; each DAO instance creates its
        /// own.
        /// </summary>
        DAL.MSDataTier mdt = new DAL.MSDataTier();

        DataTable EasyPay.Model.DAO.IDao.SelectData(object e, out string outMessage)
        {
            #region Code Written For SelectData

            // This method has been written for database operation of SelectData
            //

            string sql;
            outMessage = string.Empty;
            // An argument that is not a HybridDictionary, or an operation value that matches
            // neither branch, yields null rather than a table, so callers must check for null
            // before reading rows.
            if (e is HybridDictionary)
            {
                HybridDictionary hashTable = ((HybridDictionary)e);
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.getSalaryExempt)
                {
                    // The employee and field numbers pass through Conversion.Int before being
                    // placed in the text, and the company id comes from EasyPay.Users.CompanyID
                    // rather than from the dictionary.
                    sql = "SELECT [FieldSno],[FieldDescription],[MACharacter]"
                        + " FROM [CALDABEX].[dbo].[MsFieldCriteria]"                        
                        + " WHERE [CompanyId]='" + EasyPay.Users.CompanyID + "' and [EmployeeSno]='" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) + "' and [FieldSno]=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFieldSNo]) + "";
                   
                    return mdt.ExecuteDataTable(sql, out outMessage);
                }
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.getPreviousSalaryExempt)
                {
                    // Same columns and filters as the branch above, but read from the
                    // MsFieldCriteria table of the TDS2017 database.
                    sql = "SELECT [FieldSno],[FieldDescription],[MACharacter]"
                        + " FROM [TDS2017].[dbo].[MsFieldCriteria]"
                        + " WHERE [CompanyId]='" + EasyPay.Users.CompanyID + "' and [EmployeeSno]='" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valEmployeeSNo]) + "' and [FieldSno]=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFieldSNo]);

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
                // Expects valFields to hold a string array with one entry per field, and
                // valSelectedEmployeeSNo and valFinancialYear to hold the employee and year the
                // rows belong to.
                if (Conversion.Str(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valOperation]) == EasyPay.Model.DAO.MsSql.QueryConstants.InsertFieldsNo)
                {

                    string[] strIDList = (string[])hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFields];
                    // cells is replaced by the array from Split on each pass, so this initial size
                    // does not limit how many values a row may carry.
                    string[] cells = new string[12];

                    System.Text.StringBuilder query = new StringBuilder();
                    string FieldList = string.Empty;

                    for (int column = 0; column < strIDList.Length; column++)
                    {
                        string colval = strIDList[column];
                        // Each entry is split on commas into positional values. Index 0 is the
                        // field number, and indices 1 to 28 fill the remaining 28 columns of the
                        // INSERT in order, so an entry needs at least 29 values. A value that
                        // itself contains a comma shifts every later column.
                        cells = colval.Split(',');

                        // Collects the field numbers, each followed by a comma: entries starting
                        // with 7 and 12 give "7,12,", which becomes "7,12" after the trim below.
                        FieldList = FieldList + Conversion.Str(cells[0]) + ",";

                        // Deleting the existing row for this employee, field and company before
                        // inserting makes a repeat save replace the row instead of adding a second
                        // one.
                        query.Append("DELETE FROM [CALDABEX].[dbo].[MsFieldCriteria] WHERE [EmployeeSno]=" + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valSelectedEmployeeSNo]) +
                            " and [FieldSno]=" + Conversion.Int(cells[0]) + " and [CompanyId]='" + EasyPay.Users.CompanyID + "';" +
                            "INSERT INTO [CALDABEX].[dbo].[MsFieldCriteria]" +
                            "([CompanyId],[EmployeeSno],[FinYear],[FieldSno]" +
                            ",[ApprovedAmount],[ApprovedAmount1],[ApprovedAmount2],[TaxExemptionPer],[MACharacter],[MADATE]" +
                            ",[HRACityType],[MAP1],[MAP2],[MAP3],[MAP4],[MAP5]" +
                            ",[MAP6],[MAP7],[MAP8],[MAP9],[MAP10],[MAP11],[MAP12],[MAP13],[MAP14],[MAP15],[MANumeric5],[MANumeric6]" +
                            ",YesNo,Vary,MARemarks1,ApprovedDate)");
                        // Positions 1 to 5, 11, 12 and 27 are passed through Conversion.Int and
                        // appended unquoted. All other positions are text with single quotes
                        // doubled, so they stay inside their SQL string literals.
                        query.Append("values('" + EasyPay.Users.CompanyID + "'," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valSelectedEmployeeSNo]) +
                            "," + Conversion.Int(hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFinancialYear]) + "," + Conversion.Int(cells[0]) +
                            "," + Conversion.Int(cells[1]) + "," + Conversion.Int(cells[2]) +
                            "," + Conversion.Int(cells[3]) + "," + Conversion.Int(cells[4]) + "," + Conversion.Int(cells[5]) + ",'" + Conversion.Str(cells[6]).Replace("'", "''") +
                            "','" + Conversion.Str(cells[7]).Replace("'", "''") + "','" + Conversion.Str(cells[8]).Replace("'", "''") + "','" + Conversion.Str(cells[9]).Replace("'", "''") +
                            "','" + Conversion.Str(cells[10]).Replace("'", "''") + "'," + Conversion.Int(cells[11]) + "," + Conversion.Int(cells[12]) +
                            ",'" + Conversion.Str(cells[13]).Replace("'", "''") + "','" + Conversion.Str(cells[14]).Replace("'", "''") + "','" + Conversion.Str(cells[15]).Replace("'", "''") +
                            "','" + Conversion.Str(cells[16]).Replace("'", "''") + "','" + Conversion.Str(cells[17]).Replace("'", "''") + "','" + Conversion.Str(cells[18]).Replace("'", "''") +
                            "','" + Conversion.Str(cells[19]).Replace("'", "''") + "','" + Conversion.Str(cells[20]).Replace("'", "''") + "','" + Conversion.Str(cells[21]).Replace("'", "''") +
                            "','" + Conversion.Str(cells[22]).Replace("'", "''") + "','" + Conversion.Str(cells[23]).Replace("'", "''") + "','" + Conversion.Str(cells[24]).Replace("'", "''") +
                            "','" + Conversion.Str(cells[25]).Replace("'", "''") + "','" + Conversion.Str(cells[26]).Replace("'", "''") + "'," + Conversion.Int(cells[27]) +
                            ",'" + Conversion.Str(cells[28]).Replace("'", "''") +
                            "');");
                    }
                    // The trimmed field list is written back into the caller's dictionary as a
                    // side effect, and it is already set before the batch is sent to UpdateDB.
                    hashTable[EasyPay.Model.DAO.MsSql.QueryConstants.valFieldList] = FieldList.Trim(',');
                    // All deletes and inserts go to the database as one semicolon-separated batch,
                    // and the int result of UpdateDB is returned unchanged.
                    return mdt.UpdateDB(query.ToString(), out outMessage);
                }
                
            }
            // Returned for a non-dictionary argument or an unmatched operation, without any
            // database call.
            return 0;
            #endregion
        }
    }
}
