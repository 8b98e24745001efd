namespace IXTARIX.View
{
    /// <summary>
    /// The page's controls and the names its code file uses. The model keys are the ones
    /// M_TDSEmployeePANDetails reads (SYSTEMFILE = OPLIB, DAOACTION = SelectObject); the client
    /// values, session key and column names are those of the 2019-20 page of the same name.
    /// </summary>
    public partial class TDS_EmployeesPanDetails
    {
        protected global::msg.ActionMessage ActionMessage1;
        protected global::Telerik.Web.UI.RadGrid dgData;

        private const string PAGETYPE = "PageType";
        private const string TDSYEAR = "TdsYear";
        private const string TANREG = "TanReg";
        private const string HDN_TDSYEAR = "TdsYear";
        private const string HDN_TANREG = "TanReg";
        private const string HRSTART = "StartYear";
        private const string HREND = "EndYear";
        private const string KEY_XMLFILE = "SYSTEMFILE";
        private const string XMLPATH_MDISCREEN = "OPLIB";
        private const string KEY_PATH = "DAOACTION";
        private const string MAPPING_CHECK_FORPAN = "SelectObject";
        private const string TDS_USER_EMPID = "CONO";
        private const string KEY_SESSION_USER_PARENT_COMPANY = "Company.CoNo";
        private const string TDS_USER_PAN = "PanNo";
        private const string EP_FIELD_TO_SHOW_COL = "Marked";
        private const string EP_FIELD_TO_EDIT_COL = "hdnMarked";
    }
}
