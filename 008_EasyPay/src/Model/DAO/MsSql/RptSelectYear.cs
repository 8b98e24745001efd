/*
 * Builds SQL text from StringTable.jj pieces and Users.CompanyID, runs it through MSDataTier and
 * returns the DataTable. A HybridDictionary argument picks one of two queries by the value under
 * one key.
 */
using DAL;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class RptSelectYear : BaseDao, IDao
    {
        MSDataTier dataTier = new MSDataTier();
        public RptSelectYear() { }
        DataTable IDao.SelectData(object dao, out string errMsg)
        {
            errMsg = string.Empty;
            if (dao is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary htp = (System.Collections.Specialized.HybridDictionary)dao;
                if (ValueConverter.Str(htp[StringTable.jj(143289925)]) == StringTable.jj(143205448))
                {
                    // This query adds only the company ID to its fixed text.
                    string cmd = StringTable.jj(144956780) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(cmd, out errMsg);
                }
                else if (ValueConverter.Str(htp[StringTable.jj(143289925)]) == StringTable.jj(145458581))
                {
                    // The second dictionary value goes through ValueConverter.Int, so it is
                    // written into the SQL as a number.
                    string cmd = StringTable.jj(143868225) + Users.CompanyID + StringTable.jj(144956886) + ValueConverter.Int(htp[StringTable.jj(144956859)]) + StringTable.jj(144956826);
                    return dataTier.ExecuteDataTable(cmd, out errMsg);
                }
            }
            // Reached when dao is not a HybridDictionary or the key matches neither branch, with
            // errMsg left empty.
            return null;
        }
    }
}
