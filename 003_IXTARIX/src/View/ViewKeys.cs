namespace IXTARIX.View
{
    // Names that the challan, bank, computation and declaration-list pages put in their hashes,
    // query strings and toolbar commands. Each holds its own name (query-string lookups ignore
    // case, so "TdsYear" also finds "TDSYear"); a grid column's UniqueName is the same name.

    /// <summary>Hash and query-string keys of the pages.</summary>
    public static class Key
    {
        public const string QueryName = "QueryName";
        public const string Operation = "Operation";
        public const string TdsYear = "TdsYear";
        public const string TanReg = "TanReg";
        public const string Print = "Print";
        public const string ReportTemplate = "ReportTemplate";
        public const string ReportType = "ReportType";
        public const string ReportGeneration = "ReportGeneration";
        public const string IsGov = "IsGov";
        public const string SalesInvoiceItemID = "SalesInvoiceItemID";
        public const string EmpCategoryCode = "EmpCategoryCode";
        public const string DivShortDesc = "DivShortDesc";
        public const string ProjCode = "ProjCode";
        public const string UnitDescription = "UnitDescription";
    }

    /// <summary>Operations a page asks of its model; RenderView binds on the same name.</summary>
    public static class Op
    {
        public const string Load = "Load";
        public const string Item = "Item";
        public const string Create = "Create";
        public const string Delete = "Delete";
        public const string Print = "Print";
    }

    /// <summary>Query names; Delete is also the toolbar's delete command.</summary>
    public static class Qry
    {
        public const string Select = "Select";
        public const string Delete = "Delete";
    }

    /// <summary>Query-string keys.</summary>
    public static class Req
    {
        public const string PageType = "PageType";
        public const string SelectedItemIndex = "SelectedItemIndex";
        public const string TdsYear = "TdsYear";
        public const string Emp = "Emp";
        public const string EmployeeCode = "EmployeeCode";
    }

    /// <summary>Page types that open a record for editing or viewing.</summary>
    public static class PT
    {
        public const string Edit = "Edit";
        public const string View = "View";
    }

    /// <summary>Submit-button captions; the click handler branches on the caption.</summary>
    public static class Lbl
    {
        public const string Save = "Save";
        public const string Update = "Update";
    }

    /// <summary>
    /// A client attribute and the scripts put in it (CloseWindow is in the site's ixtarix.js), a
    /// page type, a session key and the report names the computation page asks for.
    /// </summary>
    public static class Ay
    {
        public const string OnClick = "onclick";
        public const string CloseWindow = "return CloseWindow();";
        public const string OpenTDSReports = "return OpenTDSReports();";
        public const string OpenTDSReportFilter = "return OpenTDSReportFilter();";
        public const string AddNew = "AddNew";
        public const string SelectedItems = "SelectedItems";
        public const string CTDS = "CTDS";
        public const string CShortPaySummarySecParaWise = "CShortPaySummarySecParaWise";
    }
}
