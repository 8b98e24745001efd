/*
 * Holds no state and no behaviour, only a parameterless constructor.
 */
using System.Web;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceTracker
    {
        public AttendanceTracker()
        {

        }
    }
}
