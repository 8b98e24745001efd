using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The fields of the import builder that its pieces use and that none of them declares: the
    /// request being served and its data tier (lpf is the same tier under the name one piece uses).
    /// </summary>
    public partial class DataImportUtility
    {
        private HybridDictionary filterValues;
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        private DAL.MSDataTier lpf { get { return dataTier; } }
    }

    /// <summary>The same fields of the builder's second copy (lyh: its data tier).</summary>
    public partial class RCR_DataImportUtility
    {
        private HybridDictionary queryParams;
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
        private DAL.MSDataTier lyh { get { return dataTier; } }
    }
}
