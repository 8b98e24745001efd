namespace CALDABEX.View
{
    public partial class EmployeeFilter
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel pnlRecordOptions;
        protected global::System.Web.UI.WebControls.RadioButton rbAllRecords;
        protected global::System.Web.UI.WebControls.RadioButton rbFilter;
        protected global::System.Web.UI.WebControls.CheckBox chkEmpActive;
        protected global::System.Web.UI.WebControls.Panel pnlMenu;
        protected global::System.Web.UI.WebControls.Panel pnlExitDate;
        protected global::System.Web.UI.WebControls.CheckBox chkExitDate;
        protected global::System.Web.UI.WebControls.Label lblExitDate;
        protected global::Telerik.Web.UI.RadDatePicker txtExitDate;
        protected global::Telerik.Web.UI.RadMenu mnuFilter;
        protected global::System.Web.UI.WebControls.Panel pnlActualRecords;
        protected global::System.Web.UI.WebControls.Panel pnlGrid;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::System.Web.UI.WebControls.Panel pnlList;
        protected global::Telerik.Web.UI.RadComboBox cboSelectedOptions;
        protected global::System.Web.UI.WebControls.Panel pnlPbarEmployees;
        protected global::Telerik.Web.UI.RadPanelBar pbarEmployees;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblCount;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnCross;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Panel pnlBranch;
        protected global::System.Web.UI.WebControls.DropDownList cboBranchOptions;
        protected global::System.Web.UI.WebControls.Panel pnlChkBranch;
        protected global::System.Web.UI.WebControls.CheckBoxList chkBranchItems;
        protected global::System.Web.UI.WebControls.Panel pnlDept;
        protected global::System.Web.UI.WebControls.DropDownList cboDeptOptions;
        protected global::System.Web.UI.WebControls.Panel pnlchkDept;
        protected global::System.Web.UI.WebControls.CheckBoxList chkDeptItems;
        protected global::System.Web.UI.WebControls.Panel pnlGrade;
        protected global::System.Web.UI.WebControls.DropDownList cboGradeOptions;
        protected global::System.Web.UI.WebControls.Panel pnlchkGrade;
        protected global::System.Web.UI.WebControls.CheckBoxList chkGradeItems;
        protected global::System.Web.UI.WebControls.Panel pnlDesignation;
        protected global::System.Web.UI.WebControls.DropDownList cboDesignationOptions;
        protected global::System.Web.UI.WebControls.Panel pnlchkDesignation;
        protected global::System.Web.UI.WebControls.CheckBoxList chkDesignationItems;
        protected global::System.Web.UI.WebControls.Panel pnlUnit;
        protected global::System.Web.UI.WebControls.DropDownList cboUnitOptions;
        protected global::System.Web.UI.WebControls.Panel pnlchkUnit;
        protected global::System.Web.UI.WebControls.CheckBoxList chkUnitItems;
        protected global::System.Web.UI.WebControls.Panel pnlCategory;
        protected global::System.Web.UI.WebControls.DropDownList cboCategoryOptions;
        protected global::System.Web.UI.WebControls.Panel pnlchkCategory;
        protected global::System.Web.UI.WebControls.CheckBoxList chkCategoryItems;
        protected global::System.Web.UI.WebControls.Panel pnlDivision;
        protected global::System.Web.UI.WebControls.DropDownList cboDivisionOptions;
        protected global::System.Web.UI.WebControls.Panel pnlchkDivision;
        protected global::System.Web.UI.WebControls.CheckBoxList chkDivisionItems;
    }
}
