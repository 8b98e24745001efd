/*
 * Lists, updates, deletes and checks HR_INDUSTRY rows by building SQL text from a HybridDictionary
 * and running it through an MSDataTier. Each IDao method picks its statement from
 * TRANSACTION_TYPE, or from CRUDMODE in the existence check. When source is not a
 * HybridDictionary, they return null, 0 or false without a database call. Industry text travels
 * under INDUSTRY_NAME and is stored in INDUSTRY_DESC.
 */
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class RCR_Industry : BaseDao, IDao
    {
        /// <summary>
        /// Each instance creates its own data tier, shared by all four methods.
        /// </summary>
        DAL.MSDataTier objDB = new DAL.MSDataTier();
        public RCR_Industry() { }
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
                    // ALL returns the four named columns for the company, sorted by INDUSTRY_DESC
                    // descending.
                    strSQLCommand = "SELECT INDUSTRY_ID,INDUSTRY_DESC,COMPANY_ID,LAST_UPDATE_TIME FROM dbo.HR_INDUSTRY WHERE HR_INDUSTRY.COMPANY_ID=" + Users.CompanyID + " ORDER BY INDUSTRY_DESC DESC";
                    return objDB.ExecuteDataTable(strSQLCommand, out strErrorMessage);
                }
                else if (ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE]) == TransactionTypes.ONE)
                {
                    // ONE matches by INDUSTRY_ID converted through ValueConverter.Int, then
                    // appends string-table fragments around the company id.
                    strSQLCommand = "SELECT INDUSTRY_ID,INDUSTRY_DESC FROM dbo.HR_INDUSTRY WHERE COMPANY_ID=" + Users.CompanyID +
                     " AND HR_INDUSTRY.INDUSTRY_ID=" + ValueConverter.Int(ht[DBKeys.INDUSTRY_ID]) + StringTable.ResolveString(145739868) + Users.CompanyID + StringTable.ResolveString(145739968);
                    return objDB.ExecuteDataTable(strSQLCommand, out strErrorMessage);
                }
                else if (ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE]) == TransactionTypes.DEFAULT)
                {
                    // DEFAULT returns the highest INDUSTRY_ID plus one as strValue. A maximum of
                    // 12 gives 13, and an empty table gives 1 because ISNULL turns the missing
                    // maximum into 0.
                    strSQLCommand = "SELECT ISNULL(MAX(INDUSTRY_ID),0)+1 AS strValue FROM dbo.HR_INDUSTRY  WHERE COMPANY_ID=" + Users.CompanyID + " ";
                    return objDB.ExecuteDataTable(strSQLCommand, out strErrorMessage);
                }
            }
            return null;
        }
        /// <summary>
        /// Only the UPDATE transaction type builds a statement, writing INDUSTRY_NAME into
        /// INDUSTRY_DESC and stamping LAST_UPDATE_TIME with GETDATE(); the UpdateDB result is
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
                    strUpdateCommand = @"UPDATE dbo.HR_INDUSTRY SET INDUSTRY_DESC='" + ValueConverter.StrDBSafe(ht[DBKeys.INDUSTRY_NAME]) + "',LAST_UPDATE_TIME=GETDATE() WHERE   COMPANY_ID=" + Users.CompanyID + "";
                }

                intResult = objDB.UpdateDB(strUpdateCommand, out strErrorMessage);

                return intResult;
            }
            return 0;
        }
        /// <summary>
        /// Deletes by INDUSTRY_ID for the DELETE transaction type and returns the UpdateDB result.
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
                    strDeleteCommand = "DELETE FROM dbo.HR_INDUSTRY WHERE INDUSTRY_ID=" + ValueConverter.Int(ht[DBKeys.INDUSTRY_ID]);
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
                    whereCondition = @"SELECT INDUSTRY_ID AS strValue FROM dbo.HR_INDUSTRY WHERE COMPANY_ID=" + Users.CompanyID + @" 
                    AND HR_INDUSTRY.INDUSTRY_DESC='" + ValueConverter.StrDBSafe(ht[DBKeys.INDUSTRY_NAME]) + "'";
                }
                else if ((Enums.CRUDMode)(ht[DBParams.CRUDMODE]) == Enums.CRUDMode.Update)
                {
                    whereCondition = @"SELECT INDUSTRY_ID AS strValue FROM dbo.HR_INDUSTRY WHERE COMPANY_ID=" + Users.CompanyID + @" 
                    AND HR_INDUSTRY.INDUSTRY_DESC='" + ValueConverter.StrDBSafe(ht[DBKeys.INDUSTRY_NAME]) + "' AND INDUSTRY_ID = " + ValueConverter.Int(ht[DBKeys.INDUSTRY_ID]) + "";
                }
                else if ((Enums.CRUDMode)(ht[DBParams.CRUDMODE]) == Enums.CRUDMode.Delete)
                {
                    // Delete looks for the id in three tables at once. The UNION yields a row if
                    // other-info, pay-profile or employee records still reference the industry.
                    whereCondition = @"SELECT INDUSTRY_ID AS strValue FROM dbo.HR_EMPLOYEE_OTHER_INFO WHERE INDUSTRY_ID=" + ValueConverter.Int(ht[DBKeys.INDUSTRY_ID]) + @"
                    UNION
                    SELECT INDUSTRY_ID AS strValue FROM   dbo.HR_EMPLOYEE_PAY_PROFILE WHERE INDUSTRY_ID=" + ValueConverter.Int(ht[DBKeys.INDUSTRY_ID]) + @"
                    UNION
                    SELECT INDUSTRY_ID AS strValue FROM HR_EMPLOYEE WHERE INDUSTRY_ID=" + ValueConverter.Int(ht[DBKeys.INDUSTRY_ID]) + @"";
                }

                // Any other CRUDMODE leaves the query empty; the text is passed to checkloginexist
                // and its result returned.
                return objDB.checkloginexist(whereCondition, out strErrorMessage);
            }
            return false;
        }
        #endregion
    }
}
