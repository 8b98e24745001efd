/*
 * Declares a leave details report model on ModelBase and IModel. Its constructor only runs the
 * base constructor.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_RptLeaveDetails : ModelBase, IModel
    {

        public M_RptLeaveDetails()
            : base()
        {
            ;
        }
    }
}
