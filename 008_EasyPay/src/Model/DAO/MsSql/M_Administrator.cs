/*
 * Declares an empty class with no members, base type or interfaces.
 */
using DAL;
using System.Web.UI.WebControls;

namespace EasyPay.Model.DAO.MsSql
{
    public class M_Administrator
    {
    }
}
