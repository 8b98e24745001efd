/*
 * Declares a class holding SQL text, its own MSDataTier instance and two path strings, all set by
 * field initializers before the empty constructor body runs.
 */
using DAL;
using System.Data.SqlClient;
using System.Web.UI;

namespace EasyPay.Model.DAO.MsSql
{
    public partial class Print_C : BaseDao, IDao
    {
        private string sqlText = string.Empty;
        private MSDataTier dataTier = new MSDataTier();
        private string hierarchyPath = string.Empty;
        private string pathPart = string.Empty;

        public Print_C()
        {
        }
    }
}
