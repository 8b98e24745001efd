// StringTable hides the code's own strings behind numbers; the table that held their text is not
// part of this source and is not rebuilt. This is a lookup without a table: each number resolves
// to its own digits, so a key written and read under the same number still meets. Each named
// member of Strs holds its own name.
public static class StringTable
{
    /// <summary>
    /// Returns the decimal text of id with no lookup, so ResolveString(42) gives "42". The result
    /// depends only on the number, so equal ids always give equal strings.
    /// </summary>
    public static string ResolveString(int id)
    {
        return id.ToString();
    }

    /// <summary>
    /// Gives exactly what ResolveString gives. The import checks build column names, filter text
    /// and dictionary keys through this name.
    /// </summary>
    public static string jj(int id)
    {
        return id.ToString();
    }

    /// <summary>
    /// A third name for the same conversion. All three must stay identical, or a key written
    /// through one and read through another stops matching.
    /// </summary>
    public static string Get(int id)
    {
        return id.ToString();
    }

    /// <summary>
    /// Each value equals its member name, so renaming a member without changing its string leaves
    /// the old text in place.
    /// </summary>
    public static class Strs
    {
        public const string ASGN_As_Payroll_PayrollMaster_FID = "ASGN_As_Payroll_PayrollMaster_FID";
        public const string App_Name_alias = "App_Name_alias";
        public const string AppraisalManager_SmartMode = "AppraisalManager_SmartMode";
        public const string Appraisee_LetterDelete = "Appraisee_LetterDelete";
        public const string Appraisee_Load = "Appraisee_Load";
        public const string Appraisee_LoadAll = "Appraisee_LoadAll";
        public const string Appraisee_Permanent_Temporary_Load = "Appraisee_Permanent_Temporary_Load";
        public const string AppraiserLinkYesNo_Load = "AppraiserLinkYesNo_Load";
        public const string AppraiserList_Delete = "AppraiserList_Delete";
        public const string AppraiserList_Load = "AppraiserList_Load";
        public const string Appraiser_Delete = "Appraiser_Delete";
        public const string Appraiser_Load = "Appraiser_Load";
        public const string Appraiser_Save = "Appraiser_Save";
        public const string Appraiser_Update = "Appraiser_Update";
        public const string Check_Duplicate = "Check_Duplicate";
        public const string Current_DynamicMode = "Current_DynamicMode";
        public const string Delete = "Delete";
        public const string DeleteMode = "DeleteMode";
        public const string DependRecord_Alert = "DependRecord_Alert";
        public const string DynamicMode = "DynamicMode";
        public const string Emp_Payroll_PayrollMaster_FID = "Emp_Payroll_PayrollMaster_FID";
        public const string ErrBasic = "ErrBasic";
        public const string Get_Hide = "Get_Hide";
        public const string GroupBox = "GroupBox";
        public const string HEAD = "HEAD";
        public const string LoadAllMasterAppraiser = "LoadAllMasterAppraiser";
        public const string ManageAppraisee_SmartMode = "ManageAppraisee_SmartMode";
        public const string Mode = "Mode";
        public const string RaterGroup_Delete = "RaterGroup_Delete";
        public const string RaterGroup_Load = "RaterGroup_Load";
        public const string RaterGroup_Normal_Load = "RaterGroup_Normal_Load";
        public const string RaterGroup_Save = "RaterGroup_Save";
        public const string RaterGroup_Update = "RaterGroup_Update";
        public const string Save = "Save";
        public const string SavedSuccess = "SavedSuccess";
        public const string SmartMode = "SmartMode";
        public const string SmartMode_Simple = "SmartMode_Simple";
        public const string TRANS_PayrollMaster_FID = "TRANS_PayrollMaster_FID";
        public const string TRANS_ai_fid = "TRANS_ai_fid";
        public const string TRANS_rater_institute_fid = "TRANS_rater_institute_fid";
        public const string TRANS_raterdepartmentcode = "TRANS_raterdepartmentcode";
        public const string Update = "Update";
    }
}
