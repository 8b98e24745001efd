/*
 * Runs one company-scoped lookup filtered by two text criteria and returns it as a DataTable. Any
 * other mode, or an argument that is not a dictionary, returns null.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class CostCenterLedger_View : BaseDao, IDao
    {
        DAL.MSDataTier msDataTire = new DAL.MSDataTier();

        public CostCenterLedger_View()
        {
        }

        DataTable IDao.SelectData(Object argument, out String msg)
        {
            msg = string.Empty;
            if (argument is HybridDictionary)
            {
                HybridDictionary hdcriteria = (HybridDictionary)argument;

                if (ValueConverter.Str(hdcriteria[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143278046))
                {
                    string strSQL = StringTable.ResolveString(144388653) + Users.CompanyID;
                    // The second criterion and its preceding fragment are the same ones
                    // CostCenterLedger_Add.SelectData uses; the first criterion's key differs.
                    strSQL += StringTable.ResolveString(144388215) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144388328)]) +
                        StringTable.ResolveString(144389805) + ValueConverter.StrDBSafe(hdcriteria[StringTable.ResolveString(144389495)]) +
                        StringTable.ResolveString(143310060);
                    // QueryConstants.condPlus is appended as a fixed tail after the closing
                    // fragment; its text is defined in QueryConstants.
                    strSQL += QueryConstants.condPlus;

                    return msDataTire.ExecuteDataTable(strSQL, out msg);
                }
            }
            return null;
        }
    }
}
