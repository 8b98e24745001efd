/*
 * Builds one of four query texts from a HybridDictionary request and runs it through the shared
 * MSDataTier instance, returning the resulting DataTable. A mode value read under one key picks
 * the branch, and every branch appends Users.CompanyID. Two of the branches also append an integer
 * taken from the same dictionary.
 */
using System;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    public class EmployeeHRTarget : BaseDao, IDao
    {
        /// <summary>
        /// Each instance gets its own data tier, and every query this class builds is executed
        /// through it.
        /// </summary>
        DAL.MSDataTier odt = new DAL.MSDataTier();
        public EmployeeHRTarget()
        {

        }
        System.Data.DataTable IDao.SelectData(object data, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (data is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ht = (System.Collections.Specialized.HybridDictionary)data;
                System.String SqlQuery = string.Empty;
                if (ValueConverter.Str(ht[StringTable.jj(143289925)]) == StringTable.jj(144473265))
                {
                    SqlQuery = StringTable.jj(144473216) + Users.CompanyID + StringTable.jj(143159978) + ValueConverter.Int(ht[StringTable.jj(143215126)]);
                }
                else if (ValueConverter.Str(ht[StringTable.jj(143289925)]) == StringTable.jj(144353600))
                {
                    SqlQuery = StringTable.jj(144472975) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ht[StringTable.jj(143289925)]) == StringTable.jj(143226034))
                {
                    SqlQuery = StringTable.jj(144472611) + ValueConverter.Int(ht[StringTable.jj(143215126)]) + StringTable.jj(144612684) + Users.CompanyID;
                }
                else if (ValueConverter.Str(ht[StringTable.jj(143289925)]) == StringTable.jj(143385523))
                {
                    SqlQuery = StringTable.jj(144472384) + Users.CompanyID;
                }
                // When no mode matches, SqlQuery is still the empty string here and is passed on
                // as is; errorMessage comes from ExecuteDataTable.
                return odt.ExecuteDataTable(SqlQuery, out errorMessage);
            }
            // Input that is not a HybridDictionary returns null with an empty errorMessage, so
            // callers must check for null rather than for an error text.
            return null;
        }
    }
}
