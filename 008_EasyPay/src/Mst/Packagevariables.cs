/*
 * Gathers shared strings: a dropdown placeholder, a global company code, login and record-in-use
 * messages, and boundary date strings. All are const, so their values are copied into calling code
 * when it is compiled.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct PackageVariables
    {
        public const string DROPDOWNSELECT = "Please Select";
        public const string GLOBALCOMPANYCODE = "0000";
        public const string ERRORMSGLOGINTRIES = "You have exceeded maximum tries, please contact your administrator.";
        public const string ERRORMSGLOGINDEACTIVATE = "Your login has been deactivated, please contact your administrator.";
        public const string ERRORMSGEMPLOYEEEXIT = "Employee Exit, please contact your administrator.";
        public const string ERRORMSGCOMPANYDOESNOTEXIST = "The company code provided by you does not exist in our list of companies, please contact your system administrator or call your vendor for assistance.";
        public const string ERRORMSGINVALIDLOGIN = "Invalid Login Credentials provided or you dont have access to the selected module.";
        public const string SUCCESSPASSWORDCHANGE = "Password Successfully Changed.";
        /// <summary>
        /// Same string as CUSTOMENDDATESTRINGFORMAT; the two are separate constants, so each must
        /// be edited on its own.
        /// </summary>
        public const string EMPLOYEECUSTOMEXITDATE = "01-01-2300";
        /// <summary>
        /// The date constants are strings, not DateTime values, written in a two-digit, two-digit,
        /// four-digit pattern.
        /// </summary>
        public const string CUSTOMSTARTDATESTRINGFORMAT = "01-01-1900";
        public const string CUSTOMENDDATESTRINGFORMAT = "01-01-2300";
        public const string RECORDINUSE = "This record cannot be deleted as it is in use.";
    }
}
