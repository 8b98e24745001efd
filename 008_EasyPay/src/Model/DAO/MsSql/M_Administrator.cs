using DAL;
using System.Web.UI.WebControls;
using EasyPay.Utility;

namespace EasyPay.Model.DAO.MsSql
{
    public class M_Administrator
    {
    }
}
