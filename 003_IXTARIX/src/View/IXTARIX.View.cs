/*
 * Four page classes for a web application that follows an MVC pattern. Document_Show copies a
 * stored attachment into the ImportData folder and puts the generated file name in a hidden field.
 * Download streams either text held in session or a file lying under ImportData. EmployeeFilter
 * builds an employee selection through its controller, stores the result in session and hands it
 * back to the opener window. KillSession removes named session entries. The data-entry pages share
 * one pattern: request details go into the Hash dictionary, controller.Load or controller.Create
 * runs, and the result is read back from controller.DataModel.DataSource, often inside
 * IView.RenderView.
 */
using System;
using System.Web;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Telerik.Web.UI;
using FarPoint.Excel;
using System.Collections;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Utils;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using Conversion;

namespace IXTARIX.View
{
    /// <summary>
    /// Shows a stored document. On the first load it asks the controller for the record by FileID,
    /// then RenderView saves the attachment bytes under ImportData and hands the generated file
    /// name to the page through hdnFile.
    /// </summary>
    public class Document_Show : EasyPay.View.BasePage, EasyPay.View.IView
    {
        protected System.Web.UI.WebControls.Panel pnlReportFrame;
        /// <summary>
        /// Receives only the generated file name, never the server directory, so client script can
        /// refer to the copy saved in ImportData.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnFile;

        #region Properties

        public int FileID
        {
            get { return C.Int(QS("FileID")); }
        }

        #endregion
        #region Member Variables

        private EasyPay.Controller.IController controller;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // No-cache makes each request re-read the record and write a fresh copy instead of
            // reusing a cached page.
            Response.CacheControl = "no-cache";
            // The controller is given this page as its view, and its DataModel is set before
            // checkValue runs, because RenderView reads results from that model.
            controller = new EasyPay.Controller.C_Default(this);
            controller.DataModel = new EasyPay.Model.M_WF_TDSDeclaration();

            // Only the first request loads the document; on postbacks hdnFile keeps the value it
            // was given before.
            if (!IsPostBack)
            { 
                checkValue();
            }
        }
        /// <summary>
        /// Builds a fresh request dictionary: Param DOCUMENT and MethodName Show select the
        /// controller operation, FileID names the record, and DocType is left blank.
        /// </summary>
        private void checkValue()
        {
            Hash = new HybridDictionary();
            Hash[EasyPay.Enums.Enum.Param] = "DOCUMENT";
            Hash["FileID"] = FileID;
            Hash[EasyPay.Enums.Enum.MethodName] = "Show";
            Hash["DocType"] = "";

            // RenderView reads the outcome of this call from controller.DataModel.DataSource as a
            // DataTable.
            controller.Load(Hash);
        }
        #endregion Events

        #region IView

        void EasyPay.View.IView.Initialize()
        {
           
        }

        /// <summary>
        /// Messages from the controller are dropped; this page shows no feedback.
        /// </summary>
        void EasyPay.View.IView.Notify(string Text, string Detail, EasyPay.Enums.Result rs, string UpdatePanelId)
        {
           
        }

        void EasyPay.View.IView.RenderView(object o)
        {
            // The incoming dictionary replaces Hash, and its Method entry chooses which column and
            // naming rule are used.
            Hash = (HybridDictionary)o;
            if (C.Str(Hash["Method"]) == "Show")
            { 
                
                // Only the first row is used; with no rows nothing is written and hdnFile stays
                // unchanged.
                if (((DataTable)controller.DataModel.DataSource).Rows.Count > 0)
                {
                    byte[] bytFile = (byte[])((DataTable)controller.DataModel.DataSource).Rows[0]["TDSDocAttachment"];
                    // An empty attachment writes no file and leaves hdnFile unchanged.
                    if (bytFile.Length > 0)
                    {
                        // FileName
                        string s = C.Str(((DataTable)controller.DataModel.DataSource).Rows[0]["TDSDocFileName"]);
                        // The extension is taken from the last dot of the stored name, dot
                        // included, so "Form16.pdf" gives ".pdf" and "a.b.xlsx" gives ".xlsx".
                        string ext = s.Substring(s.LastIndexOf('.'));

                        // File Path
                        string path = Server.MapPath("ImportData") + @"\" + AppManager.GetUniqueString(true) + ext;
                        // Write to Hard Disk
                        File.WriteAllBytes(path, bytFile);

                        // Only the generated name is kept from here on, so the hidden field does
                        // not carry the server folder.
                        path = Path.GetFileName(path);
                        hdnFile.Value = path;
                    }
                }
                
            }
            else if (C.Str(Hash["Method"]) == "LoadByProgram")
            {
                if (((DataTable)controller.DataModel.DataSource).Rows.Count > 0)
                {
                    // This branch reads the program file column and always saves with a .pdf
                    // extension, whatever the stored content is.
                    byte[] bytFile = (byte[])((DataTable)controller.DataModel.DataSource).Rows[0][Enums.ProgramData.fileContent];

                    string path = Server.MapPath("ImportData") + @"\" + AppManager.GetUniqueString(true) + ".pdf";
                    File.WriteAllBytes(path, bytFile);

                    path = Path.GetFileName(path);
                    hdnFile.Value = path;
                }

            }
        
        }

        #endregion
    }
}

namespace IXTARIX.View
{
    /// <summary>
    /// Sends a file to the browser as an attachment when Button1 is clicked. The file is either
    /// text held in session or a file that lies under ImportData.
    /// </summary>
    public class Download : Helper.Web.BasePageDefault
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Button Button1;

        /// <summary>
        /// The handlers are attached before base.OnInit runs, so they are in place when the page
        /// later raises Load and the click event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        private void Page_Load(object sender, System.EventArgs e)
        {
            Response.CacheControl = "no-cache";
        }
        protected void Button1_Click(object sender, System.EventArgs e)
        {
            // With filetype=src, the filename parameter is used twice: as the session key that
            // holds the text and as the download name.
            if (Request.QueryString["filetype"] == "src")
            {
                // The session entry must exist; calling ToString on a missing entry throws.
                string contentString = Session[Request.QueryString["filename"]].ToString();
                Response.ClearContent();
                Response.ClearHeaders();
                // The text is labelled as HTML but sent as an attachment, so the browser offers to
                // save it rather than show it.
                Response.ContentType = "text/html";
                Response.AddHeader("content-disposition", "attachment;filename=" + Request.QueryString["filename"]);
                Response.Write(contentString);
                Response.Flush();
                // Close ends the response after flushing, so nothing the page renders afterwards
                // reaches the client.
                Response.Close();
            }
            else
            {
                // In this branch filename carries a path; only its last segment is used as the
                // name in the header.
                string path = Request.QueryString["filename"];

                string filename = Path.GetFileName(path);

                // The file is sent only when the resolved path lies inside ImportData and exists;
                // otherwise the click produces no download and the page renders normally.
                if (IsInImportFolder(path) && File.Exists(path))
                {
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.AddHeader("content-disposition", "attachment;filename=" + filename);
                    Response.WriteFile(path);
                    Response.Flush();
                    Response.Close();
                }

            }
        }
        /// <summary>
        /// Returns true only when path resolves to a location under the ImportData folder; it
        /// returns false for null or empty input.
        /// </summary>
        private bool IsInImportFolder(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            // The base folder is normalised to end with exactly one separator, so a sibling folder
            // sharing the prefix, such as ImportData2, does not pass the prefix test.
            string baseDir = Path.GetFullPath(Server.MapPath("ImportData")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath;
            try
            {
                // GetFullPath resolves relative segments: with base X:\app\ImportData\, the path
                // X:\app\ImportData\..\web.config becomes X:\app\web.config and fails the prefix
                // test.
                fullPath = Path.GetFullPath(path);
            }
            catch
            {
                // Any path that GetFullPath rejects is treated as outside the folder.
                return false;
            }
            // The comparison ignores case, matching how Windows file paths compare.
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
    }
}

namespace IXTARIX.View
{
    /// <summary>
    /// Popup page for choosing employees by branch, department, grade and other master lists.
    /// Submitting builds a condition through the controller, loads the matching employees, stores
    /// them in session under Key and closes the window, optionally calling a function on the
    /// opener.
    /// </summary>
    public class EmployeeFilter : EasyPay.View.BasePage, EasyPay.View.IView
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel pnlRecordOptions;
        protected System.Web.UI.WebControls.RadioButton rbAllRecords;
        protected System.Web.UI.WebControls.RadioButton rbFilter;
        protected System.Web.UI.WebControls.CheckBox chkEmpActive;
        protected System.Web.UI.WebControls.Panel pnlMenu;
        protected System.Web.UI.WebControls.Panel pnlExitDate;
        protected System.Web.UI.WebControls.CheckBox chkExitDate;
        protected System.Web.UI.WebControls.Label lblExitDate;
        protected Telerik.Web.UI.RadDatePicker txtExitDate;
        protected Telerik.Web.UI.RadMenu mnuFilter;
        protected System.Web.UI.WebControls.Panel pnlActualRecords;
        protected System.Web.UI.WebControls.Panel pnlGrid;
        protected Telerik.Web.UI.RadGrid dgData;
        protected System.Web.UI.WebControls.Panel pnlList;
        protected Telerik.Web.UI.RadComboBox cboSelectedOptions;
        protected System.Web.UI.WebControls.Panel pnlPbarEmployees;
        protected Telerik.Web.UI.RadPanelBar pbarEmployees;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblCount;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnCross;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Panel pnlBranch;
        protected System.Web.UI.WebControls.DropDownList cboBranchOptions;
        protected System.Web.UI.WebControls.Panel pnlChkBranch;
        protected System.Web.UI.WebControls.CheckBoxList chkBranchItems;
        protected System.Web.UI.WebControls.Panel pnlDept;
        protected System.Web.UI.WebControls.DropDownList cboDeptOptions;
        protected System.Web.UI.WebControls.Panel pnlchkDept;
        protected System.Web.UI.WebControls.CheckBoxList chkDeptItems;
        protected System.Web.UI.WebControls.Panel pnlGrade;
        protected System.Web.UI.WebControls.DropDownList cboGradeOptions;
        protected System.Web.UI.WebControls.Panel pnlchkGrade;
        protected System.Web.UI.WebControls.CheckBoxList chkGradeItems;
        protected System.Web.UI.WebControls.Panel pnlDesignation;
        protected System.Web.UI.WebControls.DropDownList cboDesignationOptions;
        protected System.Web.UI.WebControls.Panel pnlchkDesignation;
        protected System.Web.UI.WebControls.CheckBoxList chkDesignationItems;
        protected System.Web.UI.WebControls.Panel pnlUnit;
        protected System.Web.UI.WebControls.DropDownList cboUnitOptions;
        protected System.Web.UI.WebControls.Panel pnlchkUnit;
        protected System.Web.UI.WebControls.CheckBoxList chkUnitItems;
        protected System.Web.UI.WebControls.Panel pnlCategory;
        protected System.Web.UI.WebControls.DropDownList cboCategoryOptions;
        protected System.Web.UI.WebControls.Panel pnlchkCategory;
        protected System.Web.UI.WebControls.CheckBoxList chkCategoryItems;
        protected System.Web.UI.WebControls.Panel pnlDivision;
        protected System.Web.UI.WebControls.DropDownList cboDivisionOptions;
        protected System.Web.UI.WebControls.Panel pnlchkDivision;
        protected System.Web.UI.WebControls.CheckBoxList chkDivisionItems;

        #region Properties

        public string PageType
        {
            get { return QS("PageType"); }
        }
        /// <summary>URLのKeyで指定されたセッション値にDataTableを格納</summary>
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

        public int MMFromId
        {
            get { return C.Int(QS("MMFromId")); }
        }
        public int MMToId
        {
            get { return C.Int(QS("MMToId")); }
        }

        public string Cond
        {
            // Each "<br>" in the parameter becomes CRLF, so "A<br>B" yields "A\r\nB".
            get { return QS("Cond").Replace("<br>", "\r\n"); }
        }

        public bool IsSalary
        {
            get { return C.Bool(QS("IsSalary")); }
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
        public int IsCallFromEmp
        {
            get { return C.Int(QS("IsCallFromEmp")); }
        }
        public bool ReqSubmit
        {
            get { return C.Bool(QS("ReqSubmit")); }
        }

        public bool FromFrame
        {
            get { return C.Bool(QS("FromFrame")); }
        }

        public string ReturnType
        {
            get { return QS("ReturnType"); }
        }

        /// <summary>
        /// Kept in ViewState so the last active-status choice survives postbacks even while
        /// chkEmpActive is hidden.
        /// </summary>
        public string EmpActive
        {
            get { return C.Str(ViewState["EmpActive"]); }
            set { ViewState["EmpActive"] = value; }
        }
        public string FilterMode
        {
            get { return QS("FilterMode"); }
        }
        public string TanReg
        {
            // The property name and the query parameter name differ: TanReg reads tanNo.
            get { return QS("tanNo"); }
        }
        public string TdsYearID
        {
            get { return QS("tdsYearID"); }
        }
        #endregion

        #region Member Variables

        private EasyPay.Controller.IController controller;
        /// <summary>
        /// Maps filter names to their menu panels. GetEmpModel passes this map to the controller,
        /// and the RESET toolbar action walks it.
        /// </summary>
        private HybridDictionary panels = new HybridDictionary();

        #endregion

        #region Functions
        /// <summary>
        /// Does not create a new dictionary. It adds the employee-load request to the Hash the
        /// caller already filled (ClassName, Cond, FromLoad and the others), so it must run after
        /// GetEmpModel.
        /// </summary>
        private void ShowValues(string wcstext)
        {
            Hash[EasyPay.Enums.Enum.Param] = "GET";
            Hash[EasyPay.Enums.Enum.MethodName] = "LoadEmployees";
            Hash["WcsText"] = wcstext;
            Hash["ExitDate"] = GetDBDateTimeString(txtExitDate);

            Hash["IsMM"] = IsMM;
            Hash["MMFrom"] = MMFrom;
            Hash["MMTo"] = MMTo;
            Hash["MMFromId"] = MMFromId;
            Hash["MMToId"] = MMToId;
            Hash["TanReg"] = TanReg;
            Hash["tdsYearID"] = TdsYearID;
            Hash["ReturnType"] = ReturnType;
            controller.Load(Hash);
        }

        /// <summary>
        /// Starts a fresh dictionary asking for the filter lists; RenderView then fills the seven
        /// checkbox lists from the returned DataSet.
        /// </summary>
        private void LoadItems()
        {
            Hash = new HybridDictionary();

            Hash[EasyPay.Enums.Enum.Param] = "GET";
            Hash[EasyPay.Enums.Enum.MethodName] = "LoadFilterItems";

            controller.Load(Hash);
        }

        /// <summary>
        /// Adds the panels, the selected bar, the grid and the active flag to Hash, then calls
        /// controller.Create. The model's DataSource, read as a string, is returned and used by
        /// callers as the WcsText for ShowValues.
        /// </summary>
        private string GetEmpModel(bool IsSelected, Telerik.Web.UI.RadPanelBar radBarSelected)
        {
            string result = string.Empty;
            Hash["Panels"] = panels;
            Hash["IsAllEmployees"] = IsSelected;
            Hash["Bar"] = radBarSelected;
            Hash["Grid"] = dgData;
            Hash[EasyPay.Enums.Enum.MethodName] = "GetAllItems";
            // Active status is refreshed only while the checkbox is visible: "Y" when checked and
            // "A" when unchecked. When the checkbox is hidden, the value stored in ViewState is
            // sent unchanged.
            if (chkEmpActive.Visible == true)
            {
                if (chkEmpActive.Checked == true)
                {
                    EmpActive = "Y";
                }
                else
                {
                    EmpActive = "A";
                }
            }
            Hash["EmpActive"] = EmpActive;

            controller.Create(Hash);
            result = C.Str(controller.DataModel.DataSource);
            return result;
        }

        #endregion Functions       

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and the panel map are rebuilt on every request, since neither is kept
            // across postbacks.
            controller = new EasyPay.Controller.C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_EmployeeFilter();    

            this.rbAllRecords.Attributes.Add("onclick", "javascript:rdoClickHandler(this,pnlMenu);");
            this.rbFilter.Attributes.Add("onclick", "javascript:rdoClickHandler(this,pnlMenu);");
            this.chkExitDate.Attributes.Add("onclick", "javascript:chkClickHandler(this,pnlExitDate);");
            this.btnSubmit.Attributes.Add("onclick", "javascript:ShowWaitingMessage('btnSubmit',pnlActualRecords ,'dgData');");


            // Moves each filter panel into the first child of its menu item. The menu items must
            // stay in the order Branch, Dept, Grade, Designation, Unit, Category, Division for
            // this to match.
            this.mnuFilter.Items[0].Items[0].Controls.Add(pnlBranch);
            this.mnuFilter.Items[1].Items[0].Controls.Add(pnlDept);
            this.mnuFilter.Items[2].Items[0].Controls.Add(pnlGrade);
            this.mnuFilter.Items[3].Items[0].Controls.Add(pnlDesignation);
            this.mnuFilter.Items[4].Items[0].Controls.Add(pnlUnit);
            this.mnuFilter.Items[5].Items[0].Controls.Add(pnlCategory);
            this.mnuFilter.Items[6].Items[0].Controls.Add(pnlDivision);

            // The Unit, Category and Division menus follow the Users flags, but their panels are
            // still registered in the map.
            this.mnuFilter.Items[4].Visible = Users.EnableUnitMaster;
            this.mnuFilter.Items[5].Visible = Users.EnableEmpCatMaster;
            this.mnuFilter.Items[6].Visible = Users.EnableDivisionMaster;
            panels["Branch"] = pnlBranch;
            panels["Dept"] = pnlDept;
            panels["Grade"] = pnlGrade;
            panels["Designation"] = pnlDesignation;
            panels["Unit"] = pnlUnit;
            panels["Category"] = pnlCategory;
            panels["Division"] = pnlDivision;

            // Program Level Condition
            if ((FilterMode == "program") || (FilterMode == "assignProgram"))
            {
                // In both program modes the filter option is forced on and the all-records option
                // cannot be chosen.
                this.rbAllRecords.Enabled = false;
                this.rbAllRecords.Checked = false;
                this.rbFilter.Enabled = false;
                this.rbFilter.Checked = true;
                if (FilterMode == "assignProgram")
                {
                    // assignProgram hides the submit button, the first grid column and the
                    // selected list, leaving a display-only grid.
                    this.btnSubmit.Visible = false;
                    this.dgData.Columns[0].Visible = false;
                    this.pnlList.Visible = false;
                }
                // Program modes bind the grid immediately on the first load, before the filter
                // lists are requested.
                if (!IsPostBack) ShowRecords();
            } 
            
            if (!IsPostBack)
            {
                // Filter lists are fetched only once; postbacks rely on the view state of the
                // checkbox lists.
                LoadItems();
                if ((IsMM == "Y") || (ClassName != string.Empty))
                {
                    // Active status is not offered for IsMM "Y" or for a named class, so
                    // GetEmpModel keeps the ViewState value.
                    chkEmpActive.Visible = false;
                }
             }
        }
        /// <summary>
        /// 適用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string ret = string.Empty;

            // The fresh Hash uses FromLoad "GET", so RenderView does not rebind the grid from this
            // load; the result goes to session instead.
            Hash = new HybridDictionary();
            Hash["FromLoad"] = "GET";
            Hash["ClassNameParams"] = ClassNameParams;
            Hash["IsSalary"] = IsSalary;
            Hash["ReturnType"] = ReturnType;
            // Cond is forwarded only when ReqSubmit is set or all employees are chosen. A supplied
            // ClassName is kept only in that case; otherwise EMPLOYEE is used.
            if (ClassName.Length > 0)
            {
                if (ReqSubmit  || isAllEmployee())
                {
                    Hash["Cond"] = Cond;
                    Hash["ClassName"] = ClassName;
                }
                else
                {
                    Hash["ClassName"] = "EMPLOYEE";
                }
            }
            else
            {
                if (ReqSubmit || isAllEmployee())
                {
                    Hash["Cond"] = Cond;
                }
                Hash["ClassName"] = "EMPLOYEE";
            }
            // Selection order: an Exclude with nothing to exclude means everyone; Include with
            // real items sends the bar; Exclude with real items sends the bar as exclusions;
            // anything else means everyone.
            if (isAllEmployee())
                ret = GetEmpModel(true, null);
            else if (isAllEmployee())
                ret = GetEmpModel(true, null);
            else if ((this.cboSelectedOptions.SelectedValue == "Include") && (! (pbarEmployees.Items[0].Value == "nodata")))
                ret = GetEmpModel(true, pbarEmployees);
            else if ((this.cboSelectedOptions.SelectedValue == "Exclude") && (! (pbarEmployees.Items[0].Value == "subtractnone")))
                ret = GetEmpModel(false, pbarEmployees);
            else
                ret = GetEmpModel(true, null);

            if (ret != null) ShowValues(ret);

            // Stores the loaded data under Key, and the ShowExit entry under Key plus "ShowExit";
            // for example, Key "EmpSel" gives "EmpSelShowExit".
            SessionValue.SetSessionValue(Key, controller.DataModel.DataSource);
            SessionValue.SetSessionValue(Key + "ShowExit", C.Str(Hash["ShowExit"]));

            // A callback runs only when ParentFunction is a chain of identifiers joined by dots,
            // such as "app.refresh". An empty name, parentheses or spaces just close the window.
            if (C.IsEmpty(ParentFunction) || !System.Text.RegularExpressions.Regex.IsMatch(ParentFunction, @"^[A-Za-z_$][A-Za-z0-9_$]*(\.[A-Za-z_$][A-Za-z0-9_$]*)*$"))
            {
                EasyPay.View.BasePage.Window.Close(this);
            }
            else
            {
                string S = "parentWindow";
                // From inside a frame, the opener is reached through parent.window instead of
                // parentWindow.
                if (FromFrame == true) S = "parent.window";

                // Example: ParentFunction "LoadEmp", FromFrame false, ReturnType not "Data" and
                // non-empty data give "parentWindow.opener.LoadEmp(true);". With ReturnType
                // "Data", the data string is placed as the argument as it stands.
                EasyPay.View.BasePage.Window.Close(this,
                        S + ".opener." 
                        + ParentFunction + "("
                        + (ReturnType == "Data" ? C.Str(controller.DataModel.DataSource) : (!C.IsEmpty(controller.DataModel.DataSource)).ToString().ToLower()) 
                        + ");"
                    );
            }                
        }

        protected void dgData_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            string ret = string.Empty;
            
            // The grid may ask for data on a request where Hash was not built. A default is then
            // created with FromLoad "0", so RenderView binds the result.
            if (Hash == null)
            {
                Hash = new HybridDictionary();
                Hash["FromLoad"] = "0";
                Hash["Cond"] = Cond;
                if (ClassName.Length > 0)
                {
                    Hash["ClassName"] = ClassName;
                }
                else
                {
                    Hash["ClassName"] = "EMPLOYEE";
                }
            }
            
            // ClassName and Cond are reapplied even on an existing Hash, overriding what an
            // earlier step left there.
            if (ClassName.Length > 0)
            {
                Hash["ClassName"] = ClassName;
            }
            else
            {
                Hash["ClassName"] = "EMPLOYEE";
            }
            Hash["Cond"] = Cond;
            Hash["IsSalary"] = IsSalary;
            // The grid always loads all employees matching the page condition; the panel bar is
            // not used here.
            ret = GetEmpModel(true, null);

            if (ret != null) ShowValues(ret);
        }
        protected void mnuFilter_ItemClick(object sender, Telerik.Web.UI.RadMenuEventArgs e)
        {
            // Only the RECORDS menu item does anything.
            if (e.Item.Value == "RECORDS")
            {
                ShowRecords();
            }
        }
        protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
        {
            if (e.Item.Value == "FILTER")
            {
                // FILTER clears the grid's column filters and reloads it.
                dgData.MasterTableView.FilterExpression = string.Empty;
                dgData.Rebind();
            }
            else if (e.Item.Value == "RESET")
            {
                this.dgData.MasterTableView.FilterExpression = string.Empty;
                System.Web.UI.WebControls.Panel pnl;
                System.Web.UI.WebControls.DropDownList cboOptions;
                System.Web.UI.WebControls.CheckBoxList lst;
                // RESET relies on each panel's layout: Controls[1] must be the dropdown and
                // Controls[3].Controls[1] the checkbox list, or the casts and indexes throw.
                foreach (System.Collections.DictionaryEntry de in panels)
                {
                    pnl = (System.Web.UI.WebControls.Panel)de.Value;

                    cboOptions = (System.Web.UI.WebControls.DropDownList)pnl.Controls[1];
                    lst = (System.Web.UI.WebControls.CheckBoxList)pnl.Controls[3].Controls[1];

                    // Each dropdown goes back to its first option and each checkbox list loses all
                    // selections before the grid reloads.
                    cboOptions.SelectedIndex = 0;
                    lst.ClearSelection();
                }
                dgData.Rebind();

            }
        }
        public void ShowRecords()
        {
            // A fresh Hash with FromLoad "0" makes the following Rebind go through NeedDataSource,
            // whose LoadEmployees result RenderView binds to the grid.
            Hash = new HybridDictionary();
            Hash["FromLoad"] = "0";
            if (ClassName.Length > 0)
            {
                Hash["ClassName"] = ClassName;
            }
            else
            {
                Hash["ClassName"] = "EMPLOYEE";
            }
            Hash["Cond"] = Cond;
            Hash["IsSalary"] = IsSalary;
            
            this.pnlActualRecords.Visible = true;
            dgData.Rebind();
            // Queues the client waiting-message script after the grid is rebound.
            EasyPay.View.BasePage.Window.Execute(this, "ShowWaitingMessage('btnSubmit',pnlActualRecords, 'dgData');", true);
        }
        public bool isAllEmployee()
        {
            // True only for Exclude with either no items or a first item of "subtractnone". The
            // count test comes first, so Items[0] is never read on an empty bar.
            if (((cboSelectedOptions.SelectedValue == "Exclude") && (pbarEmployees.Items.Count == 0)) || ((this.cboSelectedOptions.SelectedValue == "Exclude") && (pbarEmployees.Items[0].Value == "subtractnone")))
            {
                return true;
            }
            return false;
        }
        public void RenderGridCols()
        {
            // Grid columns follow the same Users flags as the filter menus; this runs after each
            // grid binding.
            this.dgData.Columns.FindByUniqueName("Category").Visible = Users.EnableEmpCatMaster;
            this.dgData.Columns.FindByUniqueName("DivisionName").Visible = Users.EnableDivisionMaster;
            this.dgData.Columns.FindByUniqueName("ProjectName").Visible = Users.EnableProjectMaster;
            this.dgData.Columns.FindByUniqueName("UnitName").Visible = Users.EnableUnitMaster;

        }
        #endregion
        #region IView

        void EasyPay.View.IView.Initialize()
        {

        }

        void EasyPay.View.IView.Notify(string Text, string Detail, EasyPay.Enums.Result rs, string UpdatePanelId)
        {
            // Controller messages are shown in ActionMessage1, refreshed within the named update
            // panel.
            this.ShowMessage(this.ActionMessage1, rs, Text, Detail, UpdatePanelId);
        }

        void EasyPay.View.IView.RenderView(object o)
        {
            Hash = (HybridDictionary)o;
            if (C.Str(Hash["Method"]) == "LoadEmployees")
            {
                // Only loads marked FromLoad "0" (the grid path) bind the grid; the results of
                // btnSubmit's "GET" loads go only to session.
                if (C.Str(Hash["FromLoad"]) == "0")
                {
                    dgData.DataSource = (DataTable)controller.DataModel.DataSource;
                    RenderGridCols();
                }
            }
            else if (C.Str(Hash["Method"]) == "LoadFilterItems")
            {   
                // A null data set leaves the checkbox lists as they are.
                System.Data.DataSet dataSource = (System.Data.DataSet)controller.DataModel.DataSource;
                if (dataSource != null)
                {
                    // The table names must match the keys used in the panel map.
                    SetListData(chkBranchItems, dataSource.Tables["Branch"], "BranchName", "Branch");
                    SetListData(chkDeptItems, dataSource.Tables["Dept"], "DeptName", "Dept");
                    SetListData(chkGradeItems, dataSource.Tables["Grade"], "Grade", "Grade");
                    SetListData(chkDesignationItems, dataSource.Tables["Designation"], "DesignationName", "Designation");
                    SetListData(chkUnitItems, dataSource.Tables["Unit"], "UnitName", "Unit");
                    SetListData(chkCategoryItems, dataSource.Tables["Category"], "EmpCatName", "Category");
                    SetListData(chkDivisionItems, dataSource.Tables["Division"], "DivisionName", "Division");
                }
            }
        }

        #endregion
    }
}
namespace IXTARIX.View
{
    /// <summary>
    /// Removes the session entries named in the comma-separated se query parameter.
    /// </summary>
    public class KillSession : Helper.Web.BasePageDefault
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            Response.CacheControl = "no-cache";
            // Any exception during removal is swallowed, so the page still returns normally.
            try
            {
                // For example, se=a,,b splits into "a", "" and "b"; the empty entry is skipped.
                string[] sesions = C.Str(Request.QueryString["se"]).Split(new char[] { ',' });
                
                if (sesions != null)
                {
                    for (int i = 0; i < sesions.Length; i++)
                    {
                        if (!C.IsEmpty(sesions[i])) Session.Remove(sesions[i]);
                    }
                }
            }
            catch
            {
            }
        }
        
    }
}
