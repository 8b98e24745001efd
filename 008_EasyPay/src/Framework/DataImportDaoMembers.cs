using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The fields of the import builder that its pieces use and that none of them declares: the
    /// request being served and its data tier.
    /// </summary>
    public partial class DataImportUtility
    {
        private HybridDictionary filterValues;
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
    }

    /// <summary>The same fields of the builder's second copy.</summary>
    public partial class RCR_DataImportUtility
    {
        private HybridDictionary queryParams;
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();
    }
}
