/*
 * Lists, updates, deletes and checks HR_EDUCATION rows by building SQL text from a
 * HybridDictionary and running it through an MSDataTier. Each IDao method picks its statement from
 * TRANSACTION_TYPE, or from CRUDMODE in the existence check. When source is not a
 * HybridDictionary, they return null, 0 or false without touching the database. The select, update
 * and add and update checks are limited to Users.CompanyID.
 */
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_Education : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier, shared by all four methods.
        /// </summary>
        DAL.MSDataTier objDB = new DAL.MSDataTier();
        public RCR_Education() { }
        #region IDao Members
        /// <summary>
        /// Returns null for a non-dictionary source or for a transaction type other than ALL, ONE
        /// and DEFAULT.
        /// </summary>
        DataTable IDao.SelectData(object source, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            if (source is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)source;
                string strSQLCommand = string.Empty;
                if (ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE]) == TransactionTypes.ALL)
                {
                    strSQLCommand = "SELECT HR_EDUCATION.*,COMPANY_ID FROM dbo.HR_EDUCATION WHERE HR_EDUCATION.COMPANY_ID=" + Users.CompanyID + " ORDER BY Description DESC";
                    return objDB.ExecuteDataTable(strSQLCommand, out strErrorMessage);
                }
                else if (ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE]) == TransactionTypes.ONE)
                {
                    // ONE matches the StrDBSafe, quoted EDUCATION value against Description, then
                    // appends string-table fragments around the company id.
                    strSQLCommand = "SELECT HR_EDUCATION.*,COMPANY_ID FROM dbo.HR_EDUCATION WHERE HR_EDUCATION.COMPANY_ID=" + Users.CompanyID +
                     " AND HR_EDUCATION.Description='" + ValueConverter.StrDBSafe(ht[DBKeys.EDUCATION]) + StringTable.ResolveString(145741241) + Users.CompanyID + StringTable.ResolveString(145740846);
                    return objDB.ExecuteDataTable(strSQLCommand, out strErrorMessage);
                }
                else if (ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE]) == TransactionTypes.DEFAULT)
                {
                    // DEFAULT returns the company's highest EDUCATION_ID plus one in a column
                    // named strValue. A maximum of 7 gives 8, and with no rows ISNULL turns the
                    // missing maximum into 0, giving 1.
                    strSQLCommand = "SELECT ISNULL(MAX(EDUCATION_ID),0)+1 AS strValue FROM dbo.HR_EDUCATION  WHERE COMPANY_ID=" + Users.CompanyID + " ";
                    return objDB.ExecuteDataTable(strSQLCommand, out strErrorMessage);
                }
            }
            return null;
        }
        /// <summary>
        /// Only the UPDATE transaction type builds a statement, taking the text from DESCRIPTION
        /// and stamping LAST_UPDATE_TIME with the server's GETDATE(); the UpdateDB result is
        /// returned.
        /// </summary>
        int IDao.UpdateData(object source, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            string strUpdateCommand = string.Empty;
            int intResult = 0;
            if (source is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)source;
                if (ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE]) == TransactionTypes.UPDATE)
                {
                    strUpdateCommand = @"UPDATE dbo.HR_EDUCATION SET Description='" + ValueConverter.StrDBSafe(ht[DBKeys.DESCRIPTION]) + "',LAST_UPDATE_TIME=GETDATE() WHERE   COMPANY_ID=" + Users.CompanyID + "";
                }
                intResult = objDB.UpdateDB(strUpdateCommand, out strErrorMessage);
                return intResult;
            }
            return 0;
        }
        /// <summary>
        /// Deletes by EDUCATION_ID converted through ValueConverter.Int, but only for the DELETE
        /// transaction type; the UpdateDB result is returned.
        /// </summary>
        int IDao.DeleteData(object source, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            string strDeleteCommand = string.Empty;
            int intResult = 0;
            if (source is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)source;
                if (ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE]) == TransactionTypes.DELETE)
                {
                    strDeleteCommand = "DELETE FROM dbo.HR_EDUCATION WHERE EDUCATION_ID=" + ValueConverter.Int(ht[DBKeys.EDUCATION_ID]);
                }
                intResult = objDB.UpdateDB(strDeleteCommand, out strErrorMessage);
                return intResult;
            }
            return 0;
        }
        /// <summary>
        /// CRUDMODE is unboxed straight to Enums.CRUDMode, so a missing key throws
        /// NullReferenceException.
        /// </summary>
        bool IDao.CheckRecordExist(object source, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            if (source is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)source;
                string whereCondition = string.Empty;
                // Add looks for a row with the same description in the company, and Update for a
                // row with both this description and this id.
                if ((Enums.CRUDMode)(ht[DBParams.CRUDMODE]) == Enums.CRUDMode.Add)
                {
                    whereCondition = "SELECT EDUCATION_ID AS strValue FROM dbo.HR_EDUCATION WHERE COMPANY_ID=" + Users.CompanyID + @" 
                    AND HR_EDUCATION.Description='" + ValueConverter.StrDBSafe(ht[DBKeys.DESCRIPTION]) + "'";
                }
                else if ((Enums.CRUDMode)(ht[DBParams.CRUDMODE]) == Enums.CRUDMode.Update)
                {
                    whereCondition = "SELECT EDUCATION_ID AS strValue FROM dbo.HR_EDUCATION WHERE COMPANY_ID=" + Users.CompanyID + @" 
                    AND HR_EDUCATION.Description='" + ValueConverter.StrDBSafe(ht[DBKeys.DESCRIPTION]) + "' AND EDUCATION_ID = " + ValueConverter.Int(ht[DBKeys.EDUCATION_ID]) + "";
                }
                else if ((Enums.CRUDMode)(ht[DBParams.CRUDMODE]) == Enums.CRUDMode.Delete)
                {
                    // Delete looks for any HR_EMPLOYEE row that still references the id.
                    whereCondition = "SELECT EDUCATION_ID AS strValue FROM HR_EMPLOYEE WHERE EDUCATION_ID=" + ValueConverter.Int(ht[DBKeys.EDUCATION_ID]) + "";
                }
                // Any other CRUDMODE leaves the query empty; the query text is passed to
                // checkloginexist and its result returned.
                return objDB.checkloginexist(whereCondition, out strErrorMessage);
            }
            return false;
        }
        #endregion
    }
}
