/*
 * Copies the TAN registration details of a user from a data table into the static TAN properties,
 * so later code can read them without another query. Only row 0 is used, and each cell goes
 * through ValueConverter as an int, a string or a bool to match its property.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay;

namespace CALDABEX.Core
{
    /// <summary>
    /// Summary description for SetUsersSession
    /// </summary>
    public class SetUsersSession
    {
        #region Constructor

        /// <summary>
        /// Does nothing, since SetSessionData is static and needs no instance.
        /// </summary>
        public SetUsersSession()
        {
 
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method to Set User details in Session Object
        /// </summary>
        /// <param name="dtUsers"></param>
        public static void SetSessionData(DataTable dtUsers)
        {
            // Reads only the first row, so the table must have at least one row and every column
            // named below, or the indexers throw; any extra rows are ignored.
            TAN.TanRegistrationPid = ValueConverter.Int(dtUsers.Rows[0]["TanRegistrationPid"]);

            TAN.TanRegistrationNo = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationNo"]);

            TAN.TanTdsCircle = ValueConverter.Str(dtUsers.Rows[0]["TanTdsCircle"]);

            TAN.TanRegistrationAddress1 = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationAddress1"]);

            TAN.TanRegistrationAddress2 = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationAddress2"]);

            TAN.TanRegistrationAddress3 = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationAddress3"]);

            TAN.TanRegistrationAddress4 = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationAddress4"]);

            // The combined address is copied as a separate column, next to the four address lines
            // above.
            TAN.TanRegistrationAddress = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationAddress"]);

            TAN.TanRegistrationCity = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationCity"]);

            TAN.TanRegistrationPincode = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationPincode"]);

            TAN.TanRegistrationState = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationState"]);

            TAN.TanRegistrationCountry = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationCountry"]);

            // The Cit address, city and pincode fields are read from columns of their own,
            // separate from the registration address.
            TAN.TanRegistrationCitAddress = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationCitAddress"]);

            TAN.TanRegistrationCitCity = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationCitCity"]);

            TAN.TanRegistrationCitPincode = ValueConverter.Str(dtUsers.Rows[0]["TanRegistrationCitPincode"]);

            // These three flags go through ValueConverter.Bool rather than Str.
            TAN.TanRegistrationMarchToFeb = ValueConverter.Bool(dtUsers.Rows[0]["TanRegistrationMarchToFeb"]);

            TAN.TanregistrationLeaveEncashExemption = ValueConverter.Bool(dtUsers.Rows[0]["TanregistrationLeaveEncashExemption"]);

            TAN.TanregistrationGratuityExemption = ValueConverter.Bool(dtUsers.Rows[0]["TanregistrationGratuityExemption"]);

            // The company name is copied last, into TAN.TDSCompanyName.
            TAN.TDSCompanyName = ValueConverter.Str(dtUsers.Rows[0]["TDSCompanyName"]);
        }

        #endregion

    }

}
