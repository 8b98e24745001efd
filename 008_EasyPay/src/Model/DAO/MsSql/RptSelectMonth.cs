/*
 * Runs a company-scoped SQL query and returns its rows as a DataTable, but only for a
 * HybridDictionary request whose keyed entry matches a fixed value.
 */
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class RptSelectMonth : BaseDao, IDao
    {
        MSDataTier msda = new MSDataTier();
        public RptSelectMonth() { }
        DataTable IDao.SelectData(object ht, out string err)
        {
            err = string.Empty;
            if (ht is HybridDictionary)
            {
                HybridDictionary hc = (HybridDictionary)ht;
                if (ValueConverter.Str(hc[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                {
                    string query = string.Empty;
                    // Users.CompanyID is placed between the two fixed query parts.
                    query = StringTable.ResolveString(144957120) + Users.CompanyID + StringTable.ResolveString(143005520);

                    return msda.ExecuteDataTable(query, out err);
                }
            }
            // Null here means the input was not a HybridDictionary or the key did not match; err
            // stays empty.
            return null;
        }
    }
}
