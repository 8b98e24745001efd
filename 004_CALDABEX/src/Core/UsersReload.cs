/*
 * Keeps one user's TAN registration details and company identity in the ASP.NET session, and
 * refills them from the database. Each static property on TAN reads and writes the session entry
 * under its own key, converting the stored object back to int, string or bool on read.
 * UsersReload.LoadTANData runs the load stored procedure for a user, company and TAN, and hands a
 * non-empty result to SetUsersSession.SetSessionData. Every property reaches
 * HttpContext.Current.Session, so it may only be used while a request with session state is being
 * handled; outside one, Current is null and the access throws.
 */
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;
using C = Conversion.C;

namespace CALDABEX.Core
{
    /// <summary>
    /// Holds no instance state: all values live in the current user's session, so two requests from
    /// the same session see and overwrite the same values. The empty constructor exists only for
    /// instantiation; everything is reached through the static properties.
    /// </summary>
    public class TAN
    {

        public TAN()
        {

        }

        /// <summary>
        /// The session holds values as plain objects, so the getter converts with C.Int on every
        /// read while the setter stores the int as given.
        /// </summary>
        public static int TanRegistrationPid
        {
            get { return C.Int(System.Web.HttpContext.Current.Session["TanRegistrationPid"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationPid"] = value; }
        }

        public static string TanRegistrationNo
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationNo"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationNo"] = value; }
        }

        public static string TanTdsCircle
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanTdsCircle"]); }
            set { System.Web.HttpContext.Current.Session["TanTdsCircle"] = value; }
        }

        public static string TanRegistrationAddress1
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationAddress1"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationAddress1"] = value; }
        }

        public static string TanRegistrationAddress2
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationAddress2"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationAddress2"] = value; }
        }

        public static string TanRegistrationAddress3
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationAddress3"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationAddress3"] = value; }
        }

        public static string TanRegistrationAddress4
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationAddress4"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationAddress4"] = value; }
        }

        /// <summary>
        /// Kept under its own session key, separate from the four numbered address lines; nothing
        /// in this class builds it from them, so it can differ from them unless the writer keeps
        /// them in step.
        /// </summary>
        public static string TanRegistrationAddress
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationAddress"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationAddress"] = value; }
        }

        public static string TanRegistrationCity
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationCity"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationCity"] = value; }
        }

        public static string TanRegistrationPincode
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationPincode"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationPincode"] = value; }
        }
        public static string TanRegistrationState
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationState"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationState"] = value; }
        }
        public static string TanRegistrationCountry
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationCountry"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationCountry"] = value; }
        }

        /// <summary>
        /// The Cit address, city and pincode form a second address set with their own keys,
        /// independent of the registration address, city and pincode above.
        /// </summary>
        public static string TanRegistrationCitAddress
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationCitAddress"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationCitAddress"] = value; }
        }

        public static string TanRegistrationCitCity
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationCitCity"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationCitCity"] = value; }
        }

        public static string TanRegistrationCitPincode
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TanRegistrationCitPincode"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationCitPincode"] = value; }
        }

        /// <summary>
        /// The bool properties store a boxed bool and read it back through C.Bool, so a value
        /// written elsewhere under the same key in another form still passes through that
        /// conversion.
        /// </summary>
        public static bool TanRegistrationMarchToFeb
        {
            get { return C.Bool(System.Web.HttpContext.Current.Session["TanRegistrationMarchToFeb"]); }
            set { System.Web.HttpContext.Current.Session["TanRegistrationMarchToFeb"] = value; }
        }

        /// <summary>
        /// The getter and setter use the same key string, spelled with a lowercase r, and any other
        /// code reading this entry directly must use that exact spelling.
        /// </summary>
        public static bool TanregistrationLeaveEncashExemption
        {
            get { return C.Bool(System.Web.HttpContext.Current.Session["TanregistrationLeaveEncashExemption"]); }
            set { System.Web.HttpContext.Current.Session["TanregistrationLeaveEncashExemption"] = value; }
        }

        public static bool TanregistrationGratuityExemption
        {
            get { return C.Bool(System.Web.HttpContext.Current.Session["TanregistrationGratuityExemption"]); }
            set { System.Web.HttpContext.Current.Session["TanregistrationGratuityExemption"] = value; }
        }

        /// <summary>
        /// These two keys carry no Tan prefix; other code reading the session by key must use the
        /// names exactly as written here.
        /// </summary>
        public static string CompanyPAN
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["CompanyPAN"]); }
            set { System.Web.HttpContext.Current.Session["CompanyPAN"] = value; }
        }

        public static string TDSCompanyName
        {
            get { return C.Str(System.Web.HttpContext.Current.Session["TDSCompanyName"]); }
            set { System.Web.HttpContext.Current.Session["TDSCompanyName"] = value; }
        }


    }
    public class UsersReload
    {
        public UsersReload()
        {

        }

        /// <summary>
        /// Returns 1 when the data layer hands back a table with at least one row, and 0 when it
        /// returns null or an empty table. Any error text from the data layer is dropped, so callers see only
        /// this flag.
        /// </summary>
        public static int LoadTANData(int userid, int compid, string tanID)
        {
            string strError = string.Empty;
            HybridDictionary h = new HybridDictionary();
            // The "@SP_NAME" entry names the stored procedure to run; the remaining entries are
            // passed as its parameters.
            h["@SP_NAME"] = "SP_LOAD_TAN";
            h["IUserId"] = userid;
            h["ICompID"] = compid;
            h["ITanId"] = tanID;
            // The data access object is created by type name at run time. If the created object
            // does not implement IDao, the cast throws InvalidCastException before any query runs.
            IDao dao = (IDao)ObjectFactory.CreateObject("rdt.ema.dao.DAO");
            // The error text returned through strError is never read after this call.
            DataTable dt = dao.SelectData(h, out strError);

            if (dt != null && dt.Rows.Count > 0)
            {
                // The session is filled only on a non-empty result. On a null or empty result, the values
                // already in the session stay as they were.
                SetUsersSession.SetSessionData(dt);
                // 1 signals that the session was refreshed from a non-empty table; callers get no
                // count of rows.
                return 1;
            }
            else
                return 0;
        }
    }
}
