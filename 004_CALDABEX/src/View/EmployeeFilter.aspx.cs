/*
 * Lets the user pick employees through seven filter groups and hands the result to the calling
 * window. Page_Load creates a C_Default controller with an M_EmployeeFilter model, puts each
 * group's panel into a menu item, and records the panels in hshPanel. On first load it requests
 * "LoadFilterOptions", which RenderView uses to fill the check lists. Grid data comes from
 * CreateData, which asks the controller for a condition, then LoadData(para), which loads rows.
 * Both mutate the base page's shared Hash in that order. Submit stores the result in the session
 * and closes the window.
 */
#region UsingDirectives

using System;
using System.Data;
using System.Collections;

using System.Web;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Collections.Specialized;
using System.Text.RegularExpressions;


using Helper;

using EasyPay;
using EasyPay.Model;
using EasyPay.View;
using EasyPay.Controller;
using EasyPay.Utils;
using System.Web.UI.WebControls.WebParts;
using CALDABEX.Model;

#endregion
namespace CALDABEX.View
{
    #region View class

    public partial class EmployeeFilter : BasePage, IView
    {
        #region Declarations

        IController pController;
        /// <summary>
        /// Maps group names to their panels; refilled every Page_Load and passed to the controller
        /// by CreateData.
        /// </summary>
        HybridDictionary hshPanel = new HybridDictionary();

        #endregion Declarations

        #region Constructors

        /// <summary>
        /// Default constructor of EmployeeFilter View Class.
        /// </summary>
        public EmployeeFilter()
        { }

        #endregion Constructors

        #region Properties

        public string PageType
        {
            get { return QS("PageType"); }
        }

        public string Key
        {
            get { return QS("Key"); }
        }

        public string IsMM
        {
            get { return QS("IsMM"); }
        }

        public string MMFrom
        {
            get { return QS("MMFrom"); }
        }

        public string MMTo
        {
            get { return QS("MMTo"); }
        }

        public Int32 MMFromId
        {
            get { return Conversion.C.Int(QS("MMFromId")); }
        }

        public Int32 MMToId
        {
            get { return Conversion.C.Int(QS("MMToId")); }
        }

        /// <summary>
        /// Lets quotes travel as '^' in the URL. Example: "Dept=^HR^" becomes "Dept='HR'".
        /// </summary>
        public string Cond
        {
            get { return QS("Cond").Replace('^', '\''); }
        }

        public Boolean IsSalary
        {
            get { return Conversion.C.Bool(QS("IsSalary")); }
        }

        public string ShowExit
        {
            get { return QS("ShowExit"); }
        }

        public string ClassName
        {
            get { return QS("ClassName"); }
        }

        public string ParentFunction
        {
            get { return QS("ParentFunction"); }
        }

        public string ClassNameParams
        {
            get { return QS("ClassNameParams"); }
        }

        public Int32 IsCallFromEmp
        {
            get { return Conversion.C.Int(QS("isCallFromEmp")); }
        }

        public bool ReqSubmit
        {
            get { return Conversion.C.Bool(QS("ReqSubmit")); }
        }

        public bool FromFrame
        {
            get { return Conversion.C.Bool(QS("FromFrame")); }
        }

        public string ReturnType
        {
            get { return QS("ReturnType"); }
        }

        /// <summary>
        /// Held in ViewState so a value set in one postback carries into later ones, including when
        /// chkEmpActive is hidden and CreateData leaves it alone.
        /// </summary>
        public string EmpActive
        {
            get
            {
                return Conversion.C.Str(ViewState["EmpActive"]);
            }
            set
            {
                ViewState["EmpActive"] = value;
            }
        }

        public string FilterMode
        {
            get { return QS("FilterMode"); }
        }

        public string TanReg
        {
            get { return QS("TanReg"); }
        }

        public string TdsYearID
        {
            get { return QS("TdsYearID"); }
        }
        #endregion

        #region DOT NET UI Events

        protected void Page_Load(object sender, EventArgs e)
        {
            pController = new C_Default(this);
            pController.DataModel = new CALDABEX.Model.M_EmployeeFilter();
            rbAllRecords.Attributes.Add("OnClick", "ControlEvents(this.id);");
            rbFilter.Attributes.Add("OnClick", "ControlEvents(this.id);");
            chkExitDate.Attributes.Add("OnClick", "ControlEvents(this.id);");
            btnSubmit.Attributes.Add("OnClick", "return btnSubmit_Client();");
            // mnuFilter must have at least seven items, each with a child item; the panels are
            // moved into those children on every request.
            mnuFilter.Items[0].Items[0].Controls.Add(pnlBranch);
            mnuFilter.Items[1].Items[0].Controls.Add(pnlDept);
            mnuFilter.Items[2].Items[0].Controls.Add(pnlGrade);
            mnuFilter.Items[3].Items[0].Controls.Add(pnlDesignation);
            mnuFilter.Items[4].Items[0].Controls.Add(pnlUnit);
            mnuFilter.Items[5].Items[0].Controls.Add(pnlCategory);
            mnuFilter.Items[6].Items[0].Controls.Add(pnlDivision);
            // Optional groups follow the same Users flags that RenderGridCols uses for grid
            // columns.
            mnuFilter.Items[4].Visible = Users.EnableUnitMaster;
            mnuFilter.Items[5].Visible = Users.EnableEmpCatMaster;
            mnuFilter.Items[6].Visible = Users.EnableDivisionMaster;
            hshPanel["Branch"] = pnlBranch;
            hshPanel["Department"] = pnlDept;
            hshPanel["Grade"] = pnlGrade;
            hshPanel["Designation"] = pnlDesignation;
            hshPanel["Unit"] = pnlUnit;
            hshPanel["Category"] = pnlCategory;
            hshPanel["Division"] = pnlDivision;

            // Both modes force filtering on. "forparam" also hides submit, the first grid column
            // and the list panel. ShowRecords runs here on first load, before LoadData fills the
            // filter lists.
            if (FilterMode == "minpanel" || FilterMode == "forparam")
            {
                rbAllRecords.Enabled = false;
                rbAllRecords.Checked = false;
                rbFilter.Enabled = false;
                rbFilter.Checked = true;
                if (FilterMode == "forparam")
                {
                    btnSubmit.Visible = false;
                    dgData.Columns[0].Visible = false;
                    pnlList.Visible = false;
                }
                if (!IsPostBack)
                {
                    ShowRecords();
                }
            }

            if (!IsPostBack)
            {
                LoadData();
                // Once hidden, the checkbox is skipped by CreateData, so EmpActive keeps its
                // ViewState value, which is empty at first.
                if (IsMM == "2" || ClassName != string.Empty)
                {
                    chkEmpActive.Visible = false;
                }
            }
        }

        #endregion

        #region  Methods

        /// <summary>
        /// Reuses the current Hash rather than a new one, so the keys set by the caller and by
        /// CreateData go along. NeedData changes from "Filter" to "RenderGrid" here.
        /// </summary>
        private void LoadData(String para)
        {
            Hash["Type"] = "Executable";
            Hash["NeedData"] = "RenderGrid";
            Hash["Condition"] = para;
            Hash["ExitDate"] = GetDBDateTimeString(txtExitDate);
            Hash["IsMM"] = IsMM;
            Hash["MMFrom"] = MMFrom;
            Hash["MMTo"] = MMTo;
            Hash["MMFromId"] = MMFromId;
            Hash["MMToId"] = MMToId;
            Hash["TanReg"] = TanReg;
            Hash["TdsYearID"] = TdsYearID;
            Hash["ReturnType"] = ReturnType;
            pController.Load(Hash);

        }

        private void LoadData()
        {
            Hash = new HybridDictionary();
            Hash["Type"] = "Executable";
            Hash["NeedData"] = "LoadFilterOptions";
            pController.Load(Hash);
        }

        /// <summary>
        /// Asks the controller, via Create with NeedData "Filter", for a condition built from the
        /// panels, the expand flag, the panel bar and the grid. The condition is then read back
        /// from the model's DataSource as a string.
        /// </summary>
        private string CreateData(Boolean IsAll, Telerik.Web.UI.RadPanelBar pb)
        {
            string Data = string.Empty;
            Hash["HshDynamicDDLAndFilter"] = hshPanel;
            Hash["Expandable"] = IsAll;
            Hash["RadPnlBr"] = pb;
            Hash["Grid"] = dgData;
            Hash["NeedData"] = "Filter";
            // A checked box stores "1"; an unchecked one stores a single apostrophe.
            if (chkEmpActive.Visible)
            {
                if (chkEmpActive.Checked)
                {
                    EmpActive = "1";
                }
                else
                {
                    EmpActive = "'";
                }
            }

            Hash["EmpActive"] = EmpActive;

            pController.Create(Hash);

            Data = Conversion.C.Str(pController.DataModel.DataSource);
            return Data;
        }
        #endregion

        #region Notify methods

        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(String msg, String title, Enums.Result result, String type)
        {
            ShowMessage(ActionMessage1, result, msg, title, type);
        }

        void IView.RenderView(Object obj)
        {
            Hash = (HybridDictionary)obj;

            // Only GRID mode binds the grid. In the "RenderControl" mode set by submit, the
            // DataSource stays in the model for btnSubmit to store.
            if (Conversion.C.Str(Hash["NeedData"]) == "RenderGrid")
            {
                if (Conversion.C.Str(Hash["SHMode"]) == Constants.GRID)
                {
                    dgData.DataSource = (DataTable)pController.DataModel.DataSource;
                    RenderGridCols();
                }
            }
            else if (Conversion.C.Str(Hash["NeedData"]) == "LoadFilterOptions")
            {
                DataSet ds = (DataSet)pController.DataModel.DataSource;
                if (ds != null)
                {
                    // Each call takes the list, its DataSet table by name, the text column and the
                    // group key used in hshPanel.
                    SetListData(chkBranchItems, ds.Tables["BranchData"], "BranchName", "Branch");
                    SetListData(chkDeptItems, ds.Tables["DeptData"], "DeptName", "Department");
                    SetListData(chkGradeItems, ds.Tables["GradeData"], "GradeName", "Grade");
                    SetListData(chkDesignationItems, ds.Tables["DesignationData"], "DesigName", "Designation");
                    SetListData(chkUnitItems, ds.Tables["UnitData"], "UnitName", "Unit");
                    SetListData(chkCategoryItems, ds.Tables["EmpCat"], "CategoryName", "Category");
                    SetListData(chkDivisionItems, ds.Tables["DivData"], "DivisionName", "Division");
                }
            }
        }

        #endregion
        #endregion

        #region Events

        /// <summary>
        /// Builds a fresh Hash in RenderControl mode. Cond is passed on only when ReqSubmit is set
        /// or all employees are chosen. A given ClassName is kept only in that same case; otherwise
        /// it becomes "RenderGrid".
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string para = string.Empty;
            Hash = new HybridDictionary();
            Hash["SHMode"] = "RenderControl";
            Hash["ClassNameParams"] = ClassNameParams;
            Hash["IsSalary"] = IsSalary;
            Hash["ReturnType"] = ReturnType;
            if (ClassName.Length > 0)
            {
                if (ReqSubmit || isAllEmployee())
                {
                    Hash["Cond"] = Cond;
                    Hash["ClassName"] = ClassName;
                }
                else
                {
                    Hash["ClassName"] = "RenderGrid";
                }
            }
            else
            {
                if (ReqSubmit || isAllEmployee())
                {
                    Hash["Cond"] = Cond;
                }
                Hash["ClassName"] = "RenderGrid";
            }

            // Reaching the Collapse branch means isAllEmployee was false, so the bar has at least
            // one item and its first value is not "'-999'". Expand needs a nonempty bar whose
            // first value differs from Constants.A_SINGLE_QUOTE. Every other case uses (true,
            // null).
            if (isAllEmployee())
            {
                para = CreateData(true, null);
            }
            else if (cboSelectedOptions.SelectedValue == "Expand" && ((StateManagedCollection)pbarEmployees.Items).Count > 0 && ((Telerik.Web.UI.ControlItem)pbarEmployees.Items[0]).Value != Constants.A_SINGLE_QUOTE)
            {
                para = CreateData(true, pbarEmployees);
            }
            else if (cboSelectedOptions.SelectedValue == "Collapse" && ((Telerik.Web.UI.ControlItem)pbarEmployees.Items[0]).Value != "'-999'")
            {
                para = CreateData(false, pbarEmployees);
            }
            else
            {
                para = CreateData(true, null);
            }

            if (para != null)
            {
                LoadData(para);
            }

            // Stores the data under Key, plus whatever IsDataExists value the Hash now holds under
            // Key+"Code".
            SessionValue.SetSessionValue(Key, pController.DataModel.DataSource);
            SessionValue.SetSessionValue(Key + "Code", Conversion.C.Str( Hash["IsDataExists"]));
            // The opener is called only when ParentFunction is a plain identifier or dotted path;
            // otherwise the window just closes.
            if (Conversion.C.IsEmpty(ParentFunction) || !IsScriptName(ParentFunction))
            {
                Window.Close(this);
            }
            else
            {
                // With FromFrame the script skips window.close(); the closing "}" in the call
                // below balances either opening. Example:
                // "{window.close();window.opener.Fn('true');}".
                string sclose = @"{window.close();";

                if (FromFrame)
                {
                    sclose = "{";
                }
                // With ReturnType "HasRecords" the DataSource text is passed; otherwise "true" or
                // "false" tells whether it is non-empty.
                Window.Close(this, sclose + "window.opener." + ParentFunction + @"('" + (ReturnType == "HasRecords" ? Conversion.C.Str(pController.DataModel.DataSource) : (!Conversion.C.IsEmpty(pController.DataModel.DataSource)).ToString().ToLower()) + @"');
                }");
            }
        }

        /// <summary>
        /// RadGrid raises this when it needs rows, for example on Rebind. When Hash is null a
        /// GRID-mode hash is created; ClassName, Cond and IsSalary are then set in every case
        /// before CreateData(true, null) and LoadData.
        /// </summary>
        protected void dgData_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            string para = string.Empty;
            if (Hash == null)
            {
                Hash = new HybridDictionary();
                Hash["SHMode"] = Constants.GRID;
                Hash["Cond"] = Cond;
                if (ClassName.Length > 0)
                {
                    Hash["ClassName"] = ClassName;
                }
                else
                {
                    Hash["ClassName"] = "RenderGrid";
                }
            }
            if (ClassName.Length > 0)
            {
                Hash["ClassName"] = ClassName;
            }
            else
            {
                Hash["ClassName"] = "RenderGrid";
            }
            Hash["Cond"] = Cond;
            Hash["IsSalary"] = IsSalary;
            para = CreateData(true, null);

            if (para != null)
            {
                LoadData(para);
            }
        }

        protected void mnuFilter_ItemClick(object sender, Telerik.Web.UI.RadMenuEventArgs e)
        {
            if (e.Item.Value == "rdopnlActualRecords")
            {
                ShowRecords();
            }
        }

        /// <summary>
        /// ApplyFilter clears only the grid's own column filter, then rebinds through
        /// NeedDataSource with the current selections. ClearFilter also resets each panel: the
        /// first dropdown option is reselected and all checks are cleared.
        /// </summary>
        protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
        {
            if (e.Item.Value == "ApplyFilter")
            {
                dgData.MasterTableView.FilterExpression = string.Empty;
                dgData.Rebind();
            }
            else if (e.Item.Value == "ClearFilter")
            {
                dgData.MasterTableView.FilterExpression = string.Empty;
                foreach (DictionaryEntry pnl in hshPanel)
                {
                    Panel Pl = (Panel)pnl.Value;
                    // Every panel must hold a DropDownList at Controls[1] and a CheckBoxList at
                    // Controls[3].Controls[1], or these casts fail.
                    DropDownList ddl = (DropDownList)Pl.Controls[1];
                    CheckBoxList chkList = (CheckBoxList)Pl.Controls[3].Controls[1];
                    ddl.SelectedIndex = 0;
                    chkList.ClearSelection();
                }
                dgData.Rebind();
            }
        }


        #endregion Events
        #region Other methods

        /// <summary>
        /// Rebind raises NeedDataSource, which reuses this Hash because it is not null; the client
        /// Resize() script then runs.
        /// </summary>
        public void ShowRecords()
        {
            Hash = new HybridDictionary();
            Hash["SHMode"] = Constants.GRID;
            if (ClassName.Length > 0)
            {
                Hash["ClassName"] = ClassName;
            }
            else
            {
                Hash["ClassName"] = "RenderGrid";
            }
            Hash["Cond"] = Cond;
            Hash["IsSalary"] = IsSalary;
            pnlActualRecords.Visible = true;
            dgData.Rebind();
            Window.Execute(this, "Resize();", true);

        }

        public bool isAllEmployee()
        {
            // Only "Collapse" can mean all employees: either the bar is empty, or its first value
            // is "'-999'". Thanks to short-circuiting, Items[0] is read only when the bar is
            // nonempty.
            if ((cboSelectedOptions.SelectedValue == "Collapse" && ((StateManagedCollection)pbarEmployees.Items).Count == 0) || (cboSelectedOptions.SelectedValue == "Collapse" && ((Telerik.Web.UI.ControlItem)pbarEmployees.Items[0]).Value == "'-999'"))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        private static bool IsScriptName(string name)
        {
            // Accepts names like "Refresh", "$fn" or "parent.Refresh" and rejects "fn()", "a..b"
            // or "1fn"; \z also rejects a trailing newline.
            return Regex.IsMatch(name, @"^[A-Za-z_$][A-Za-z0-9_$]*(\.[A-Za-z_$][A-Za-z0-9_$]*)*\z");
        }

        public void RenderGridCols()
        {
            // The grid must define all four columns by these unique names.
            dgData.Columns.FindByUniqueName("CategoryName").Visible = Users.EnableEmpCatMaster;
            dgData.Columns.FindByUniqueName("DivisionName").Visible = Users.EnableDivisionMaster;
            dgData.Columns.FindByUniqueName("ProjectName").Visible = Users.EnableProjectMaster;
            dgData.Columns.FindByUniqueName("UnitName").Visible = Users.EnableUnitMaster;
        }
        #endregion Other methods
    }
    #endregion View class
}
