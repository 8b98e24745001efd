/*
 * Serves two lookups driven by a mode value in a HybridDictionary request. SelectData joins an
 * integer from the request with Users.CompanyID into a query and executes it through the shared
 * MSDataTier. GetStringData only assembles a query text, passing a request value through
 * ValueConverter.StrDBSafe, and returns that text without running it. Any other mode or input type
 * yields null or an empty string.
 */
using System;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    public class EmployeeHRTraining : BaseDao, IDao
    {
        /// <summary>
        /// Used only by SelectData; GetStringData never executes anything.
        /// </summary>
        DAL.MSDataTier odt = new DAL.MSDataTier();
        public EmployeeHRTraining()
        {

        }
        System.Data.DataTable IDao.SelectData(object data, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ht = (System.Collections.Specialized.HybridDictionary)data;
                // Only this one mode is handled, and any other value falls through to the null
                // return.
                if (ValueConverter.Str(ht[StringTable.jj(143289925)]) == StringTable.jj(144472313))
                {
                    System.String SqlQuery = StringTable.jj(144472266) + ValueConverter.Int(ht[StringTable.jj(143276369)]) + StringTable.jj(144459531) + Users.CompanyID;
                    return odt.ExecuteDataTable(SqlQuery, out errorMessage);
                }
            }
            return null;
        }
        string IDao.GetStringData(object data, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ht = (System.Collections.Specialized.HybridDictionary)data;
                System.String SqlQuery = string.Empty;
                if (ValueConverter.Str(ht[StringTable.jj(143289925)]) == StringTable.jj(144459760))
                {
                    SqlQuery = StringTable.jj(144459724) + Users.CompanyID + StringTable.jj(144459651) + ValueConverter.StrDBSafe(ht[StringTable.jj(143226631)]);
                }
                // The caller receives the query text itself; an unmatched mode returns the empty
                // string, the same as a non-dictionary input.
                return SqlQuery;
            }
            return string.Empty;
        }
    }
}
