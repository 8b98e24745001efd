/*
 * DAO type with only an empty constructor; it adds nothing to BaseDao.
 */
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class CostCenter : BaseDao, IDao
    {
        public CostCenter()
        {
        }
    }
}
