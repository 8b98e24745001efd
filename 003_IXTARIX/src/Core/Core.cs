using System.Collections.Specialized;
using System.Data;
using System.Web;
using EasyPay.Model.DAO;
using C = Conversion.C;

namespace IXTARIX.Core
{
    /// <summary>
    /// Keys and values of the login hash that LoginMain and LoginVerify hand to the login model.
    /// Each holds its own name; RenderView compares the returned Switch with "Login".
    /// </summary>
    public static class NPointers
    {
        public const string Switch = "Switch";
        public const string GetType = "GetType";
        public const string Submit = "Submit";
        public const string Login = "Login";
        public const string UserName = "UserName";
        public const string UserPassword = "UserPassword";
    }

    /// <summary>
    /// The selected TAN registration's details, kept per user in the session under each
    /// property's own name (the same keys as the CALDABEX module's TAN).
    /// </summary>
    public class TAN
    {
        private static object Get(string key) { return HttpContext.Current.Session[key]; }
        private static void Set(string key, object value) { HttpContext.Current.Session[key] = value; }

        public static string TanRegistrationNo { get { return C.Str(Get("TanRegistrationNo")); } set { Set("TanRegistrationNo", value); } }
        public static string TanTdsCircle { get { return C.Str(Get("TanTdsCircle")); } set { Set("TanTdsCircle", value); } }
        public static string TanRegistrationAddress1 { get { return C.Str(Get("TanRegistrationAddress1")); } set { Set("TanRegistrationAddress1", value); } }
        public static string TanRegistrationAddress2 { get { return C.Str(Get("TanRegistrationAddress2")); } set { Set("TanRegistrationAddress2", value); } }
        public static string TanRegistrationAddress3 { get { return C.Str(Get("TanRegistrationAddress3")); } set { Set("TanRegistrationAddress3", value); } }
        public static string TanRegistrationAddress4 { get { return C.Str(Get("TanRegistrationAddress4")); } set { Set("TanRegistrationAddress4", value); } }
        public static string TanRegistrationAddress { get { return C.Str(Get("TanRegistrationAddress")); } set { Set("TanRegistrationAddress", value); } }
        public static string TanRegistrationCity { get { return C.Str(Get("TanRegistrationCity")); } set { Set("TanRegistrationCity", value); } }
        public static string TanRegistrationPincode { get { return C.Str(Get("TanRegistrationPincode")); } set { Set("TanRegistrationPincode", value); } }
        public static string TanRegistrationState { get { return C.Str(Get("TanRegistrationState")); } set { Set("TanRegistrationState", value); } }
        public static string TanRegistrationCitAddress { get { return C.Str(Get("TanRegistrationCitAddress")); } set { Set("TanRegistrationCitAddress", value); } }
        public static string TanRegistrationCitCity { get { return C.Str(Get("TanRegistrationCitCity")); } set { Set("TanRegistrationCitCity", value); } }
        public static string TanRegistrationCitPincode { get { return C.Str(Get("TanRegistrationCitPincode")); } set { Set("TanRegistrationCitPincode", value); } }
        public static bool TanRegistrationMarchToFeb { get { return C.Bool(Get("TanRegistrationMarchToFeb")); } set { Set("TanRegistrationMarchToFeb", value); } }
        public static bool TanregistrationLeaveEncashExemption { get { return C.Bool(Get("TanregistrationLeaveEncashExemption")); } set { Set("TanregistrationLeaveEncashExemption", value); } }
        public static string CompanyPAN { get { return C.Str(Get("CompanyPAN")); } set { Set("CompanyPAN", value); } }
    }

    public class SetUsersSession
    {
        /// <summary>
        /// Copies the first row of the TAN registration table into the session (TAN). An empty
        /// table or a missing column throws.
        /// </summary>
        public static void SetSessionData(DataTable dtUsers)
        {
            DataRow row = dtUsers.Rows[0];
            TAN.TanRegistrationNo = C.Str(row["TanRegistrationNo"]);
            TAN.TanTdsCircle = C.Str(row["TanTdsCircle"]);
            TAN.TanRegistrationAddress1 = C.Str(row["TanRegistrationAddress1"]);
            TAN.TanRegistrationAddress2 = C.Str(row["TanRegistrationAddress2"]);
            TAN.TanRegistrationAddress3 = C.Str(row["TanRegistrationAddress3"]);
            TAN.TanRegistrationAddress4 = C.Str(row["TanRegistrationAddress4"]);
            TAN.TanRegistrationAddress = C.Str(row["TanRegistrationAddress"]);
            TAN.TanRegistrationCity = C.Str(row["TanRegistrationCity"]);
            TAN.TanRegistrationPincode = C.Str(row["TanRegistrationPincode"]);
            TAN.TanRegistrationState = C.Str(row["TanRegistrationState"]);
            TAN.TanRegistrationCitAddress = C.Str(row["TanRegistrationCitAddress"]);
            TAN.TanRegistrationCitCity = C.Str(row["TanRegistrationCitCity"]);
            TAN.TanRegistrationCitPincode = C.Str(row["TanRegistrationCitPincode"]);
            TAN.TanRegistrationMarchToFeb = C.Bool(row["TanRegistrationMarchToFeb"]);
            TAN.TanregistrationLeaveEncashExemption = C.Bool(row["TanregistrationLeaveEncashExemption"]);
        }
    }

    public class UsersReload
    {
        /// <summary>
        /// Loads the user's TAN registration through the stored procedure SP_LOAD_TAN (the other
        /// keys are its parameters) and puts it in the session. Returns 1 when the data layer gave
        /// a table with rows, 0 when it gave none or an empty one; its error text is dropped.
        /// </summary>
        public static int LoadTANData(int userid, int compid, string tanID)
        {
            string strError;
            HybridDictionary h = new HybridDictionary();
            h["@SP_NAME"] = "SP_LOAD_TAN";
            h["IUserId"] = userid;
            h["ICompID"] = compid;
            h["ITanId"] = tanID;
            IDao dao = (IDao)ObjectFactory.CreateObject("DAO");
            DataTable dt = dao.SelectData(h, out strError);
            if (dt == null || dt.Rows.Count == 0)
                return 0;
            SetUsersSession.SetSessionData(dt);
            return 1;
        }
    }
}
