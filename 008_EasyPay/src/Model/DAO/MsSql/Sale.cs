/*
 * Answers read requests on sale data through the IDao SelectData contract: it picks one of two
 * queries by the OperationName entry of a HybridDictionary, runs it through the data tier and
 * passes back the data tier's retMessage.
 */
using System;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    public class Sale:BaseDao,IDao
    {
        DAL.MSDataTier obj_msdb = new DAL.MSDataTier();
        public Sale()
        { }
        #region IDao Members
        System.Data.DataTable IDao.SelectData(object values, out string retMessage)
        {
            retMessage = String.Empty;
            string sql = String.Empty;
            retMessage = string.Empty;

            if (values is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary allValues = (System.Collections.Specialized.HybridDictionary)values;
                if (ValueConverter.Str(allValues["OperationName"]) == "GETSALESUMMARY")
                {
                   // Returns one row with the count of logged sale transactions and the total
                   // Sale_Amount, unfiltered; on an empty table COUNT gives 0 while SUM gives
                   // NULL.
                   sql = " SELECT COUNT(*) AS SaleCount,SUM(Sale_Amount) AS SaleAmount FROM everypaysaletransactionlog";
                    return obj_msdb.ExecuteDataTable(sql, out retMessage);
                }
                if (ValueConverter.Str(allValues["OperationName"]) == "GETSALESTATUS")
                {
                    // SendNo goes through StrDBSafe before it is placed inside the quoted literal.
                    sql = "SELECT * FROM everypaysaveqtransaction WHERE Send_No='" + ValueConverter.StrDBSafe(allValues["SendNo"]) + "'";
                    return obj_msdb.ExecuteDataTable(sql, out retMessage);
                }
            }
            // Null means the input was not a HybridDictionary or named neither operation.
            return null;
        }
        #endregion
    }
}
