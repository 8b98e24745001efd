namespace EasyPay.Utils.Controls
{
    /// <summary>
    /// Keys and values of the sign-in: the login pages put them in the Hash they hand to M_Login
    /// (APP_PROCESS says which step runs), and the session keys the sign-in clears. Each key holds
    /// its own name. The role codes are the codes M_Login reads from the user's role.
    /// </summary>
    public static class C
    {
        public const string APP_DATASET = "APP_DATASET";
        public const string APP_PAGESCRIPTS = "APP_PAGESCRIPTS";
        public const string APP_PROCESS = "APP_PROCESS";
        public const string APP_PROCESSES = "APP_PROCESSES";
        public const string APP_PROCESS_LIST_COMPCODE = "APP_PROCESS_LIST_COMPCODE";
        public const string APP_PROCESS_LIST_DB = "APP_PROCESS_LIST_DB";
        public const string APP_PROCESS_LOGIN_COMPANY_SUBMIT = "APP_PROCESS_LOGIN_COMPANY_SUBMIT";
        public const string APP_PROCESS_LOGIN_SUBMIT = "APP_PROCESS_LOGIN_SUBMIT";
        public const string APP_PROCESS_LOGIN_VERIFY = "APP_PROCESS_LOGIN_VERIFY";
        public const string APP_PROCESS_SQLQUERYPERMIT = "APP_PROCESS_SQLQUERYPERMIT";
        public const string APP_REDIRECT_PAGE = "LoginMain.aspx";
        public const string APP_SQLQUERY = "APP_SQLQUERY";
        public const string BACKDATE = "BACKDATE";
        public const string COMP_ID = "COMP_ID";
        public const string PWD = "PWD";
        public const string USER_RESOURCES = "USER_RESOURCES";
        public const string USER_ROLE_CODE_ADM = "ADMIN";
        public const string USER_ROLE_CODE_OTHERS = "OTHERS";
        public const string USER_ROLE_CODE_SA = "SUROLE";
        public const string USR = "USR";
    }
}
