/*
 * Renders the signed-in employee's name and an HTML table of birth date, branch, department, grade
 * and designation from the first row of Users.DtEmployee. It also exposes two static page methods
 * that client script can call.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services;
using Conversion;
using System.Text;
using EasyPayMobile.Services;

namespace EasyPayMobile
{
    public partial class MobileTest : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            EmployeeProfile EPro = new EmployeeProfile();
            lblName.Text = HttpUtility.HtmlEncode(EasyPay.Users.LoginEmployeeFullName);
            StringBuilder sb = new StringBuilder();
            sb.Append("<table border='1' cellspacing='0' cellpadding='0'>");
            // When DtEmployee is set it must contain a row, since Rows[0] is read; the text values
            // are HTML-encoded and the date is formatted dd-MM-yyyy.
            if (EasyPay.Users.DtEmployee != null)
            {
                sb.Append("<tr><td>Date of Birth</td><td>" + C.Date(EasyPay.Users.DtEmployee.Rows[0]["dateofbirth"]).ToString("dd-MM-yyyy") + "</td></tr>");
                sb.Append("<tr><td>Branch</td><td>" + HttpUtility.HtmlEncode(C.Str(EasyPay.Users.DtEmployee.Rows[0]["branchname"])) + "</td></tr>");
                sb.Append("<tr><td>Department</td><td>" + HttpUtility.HtmlEncode(C.Str(EasyPay.Users.DtEmployee.Rows[0]["departmentname"])) + "</td></tr>");
                sb.Append("<tr><td>Grade</td><td>" + HttpUtility.HtmlEncode(C.Str(EasyPay.Users.DtEmployee.Rows[0]["Gradename"])) + "</td></tr>");
                sb.Append("<tr><td>Designation</td><td>" + HttpUtility.HtmlEncode(C.Str(EasyPay.Users.DtEmployee.Rows[0]["designationname"])) + "</td></tr>");
            }
            sb.Append("</table>");
            ltlData.Text = sb.ToString();
        }

        /// <summary>
        /// Returns the text "[]", an empty JSON array, for any EmpID.
        /// </summary>
        [WebMethod]
        public static string GetPageData(string EmpID)
        {
            return "[]";
        }

        /// <summary>
        /// Returns a three-element array whose first element is "SaveData" and whose other two are
        /// null, whatever method and data are passed.
        /// </summary>
        [WebMethod]
        public static object SavePageData(string method, object data)
        {
            return new string[] {"SaveData", null, null};
        }
    }
}
