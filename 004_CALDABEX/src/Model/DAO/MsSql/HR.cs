using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO.MsSql;

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// The queries of the HR database (DataBases.HR): with the manipulation type Select it runs the
    /// SQL text given under QueryConstants.SQLQuery (TDSFunctions.checkIfAllowed).
    /// </summary>
    public class HR : EasyPay.Model.BaseDao
    {
        DAL.MSDataTier tier = new DAL.MSDataTier();

        public override DataTable SelectData(object o, out string result)
        {
            result = string.Empty;
            HybridDictionary hsh = o as HybridDictionary;
            if (hsh != null && Conversion.C.Str(hsh[QueryConstants.ManipulationType]) == ManipulationType.Select)
                return tier.ExecuteDataTable(Conversion.C.Str(hsh[QueryConstants.SQLQuery]), out result);
            return null;
        }
    }
}
