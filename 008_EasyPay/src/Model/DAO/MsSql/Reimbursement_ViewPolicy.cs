using System;
using System.Collections.Specialized;
using System.Text;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Dao Class For MS-SQL
    /// </summary>
    public class Reimbursement_ViewPolicy:BaseDao,IDao
    {
        private DAL.MSDataTier objMSDataTier=new DAL.MSDataTier();
        
        /// <summary>
        /// Constructor of Reimbursement_ViewPolicy
        /// </summary>
        public Reimbursement_ViewPolicy() 
        {
        }

        #region IDao Members

        /// <summary>
        /// Implemented to Select Records from the MS-SQL
        /// </summary>
        /// <param name="objSource">Object that contains the type of selection</param>
        /// <param name="errMsg">out Message which provides the error messages</param>
        /// <returns>DataTable which contains the details selected from the table</returns>
        System.Data.DataTable IDao.SelectData(object objSource, out string errMsg)
        {
            // errMsg is cleared so that every null return carries an empty message.
            errMsg = string.Empty;
            if (objSource is HybridDictionary)
            {
                HybridDictionary objHDict = (HybridDictionary)objSource;

                // GET_POLICY_DESC is the only supported SELECTTYPE. Anything else falls through to
                // a null return.
                if (ValueConverter.Str(objHDict["SELECTTYPE"])=="GET_POLICY_DESC")
                {
                    string strSQL=string.Empty;
                    // This reads the year from FINANCIALYEAR, whereas DeleteData reads
                    // dFinancialYear. Callers must use the key each method expects.
                    strSQL="select * from Prj_Reimbursement_ViewPolicy where dYear=" + ValueConverter.Int(objHDict["FINANCIALYEAR"]) + StringTable.jj(143015930) + Users.CompanyID;

                    return objMSDataTier.ExecuteDataTable(strSQL,out errMsg);
                }
            }
            return null;
        }

         /// <summary>
        /// Implemented to Delete Details from the given MS-SQL Table
        /// </summary>
        /// <param name="objSource">Object that contains the details to be Deleted</param>
        /// <param name="errMsg">out Message which provides the error messages</param>
        /// <returns>int value which provides the no. effect rows</returns>
        int IDao.DeleteData(object objSource, out string errMsg)
        {
             errMsg=string.Empty;
             StringBuilder sbSQL=new StringBuilder();
            if (objSource is HybridDictionary)
            {
                HybridDictionary objHDict=(HybridDictionary)objSource;
                // VOID marks rows with mVoid=1 instead of removing them. Both updates are joined
                // into one batch and sent through a single UpdateDB call.
                if(ValueConverter.Str(objHDict["SELECTTYPE"])=="VOID"){
                    sbSQL.Append(" update Reimbursement_ViewMedical set ");
                    // The year key here is dFinancialYear, not FINANCIALYEAR.
                    sbSQL.Append(" mVoid=1 where dYear="+ValueConverter.Int(objHDict["dFinancialYear"])+" ");
                    sbSQL.Append(" and mPolicy="+Users.CompanyID+" ");
                    sbSQL.Append(" update Reimbursement_ViewPolicy set ");
                    sbSQL.Append(StringTable.jj(145617872));
                    sbSQL.Append(StringTable.jj(145617480));
                    return objMSDataTier.UpdateDB(sbSQL.ToString(),out errMsg); 
                }
                
                
            }
            // Any other source type or SELECTTYPE returns 0 without running SQL.
            return 0;
        }
        
        #endregion
    }
}
