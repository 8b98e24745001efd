/*
 * Supplies tree-view data for the current company: SelectData reads the Option key from a
 * HybridDictionary, builds SQL in a StringBuilder and passes it to MsSql, which returns the table
 * and fills ErrMsg.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections.Specialized;
using Conversion;

namespace EasyPay.Model.DAO.MsSql
{
    public class TreeViewQueries:BaseDao,IDao
    {
        DAL.MSDataTier MsSql = new DAL.MSDataTier();

        public TreeViewQueries()
        {

        }


        DataTable IDao.SelectData(object obj, out string ErrMsg)
        {

            StringBuilder SQL = new StringBuilder();
            ErrMsg = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hsData = (HybridDictionary)obj;
                // Only "ActualFundType" adds query text, giving columns CODE and NAME ordered by
                // ORD_NO.
                if (ValueConverter.Str(hsData["Option"]) == "ActualFundType")
                {
                    SQL.Append("SELECT ACTUAL_FUND_TYPE_CODE CODE,NAME FROM ACTUAL_FUND_TYPE WHERE COMPANY_ID=" + Users.CompanyID);    
                    SQL.Append(" AND ELE_TYPE_CODE='ELCO' ORDER BY ORD_NO");                    
                }
                 return MsSql.ExecuteDataTable(SQL.ToString(), out ErrMsg);
            }
            else
            {
                // Non-dictionary input returns null.
                return null;
            }
        }
    }
}
