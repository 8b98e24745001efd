/*
 * Shows the TDS computation grid for a TAN registration and TDS year and opens a report for chosen
 * rows. Page_Load builds a C_Default controller with an M_TDSComputation model, wires client
 * attributes onto the cancel, view and filter buttons, and stores TanReg and TdsYear through
 * Window.SetValue on every request. On the first request it clears the session keys for selected
 * items and PAN numbers before loading, so LoadData, which reads the selected items from session,
 * starts from a cleared value. RenderView binds the table and shows or hides optional columns per
 * user settings. btnView_Click builds report parameters from either the session PAN list or the
 * selected grid row.
 */
using System;
using System.Linq;
using System.Web;
using EasyPay.View;
using Telerik.Web.UI;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay;
using Result = EasyPay.Enums.Result;
using msg;
using Helper;


namespace IXTARIX.View
{
    public class TDSComputation : BasePage, IView
    {
        #region Control Defintion
        IController controller;

        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Button btnEmpFilter;
        protected System.Web.UI.WebControls.Panel pnlGrid;
        protected Telerik.Web.UI.RadGrid dgData;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DropDownList ddlReportType;
        protected System.Web.UI.WebControls.Button btnView;
        protected System.Web.UI.WebControls.Button btnPan;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.HiddenField hdnFilter;
        #endregion
        #region Properties
        public string PageType
        {
            get
            {
                return QS(Req.PageType);
            }
        }

        public string TdsYear
        {
            get
            {
                return QS(Key.TdsYear);
            }
        }

        public string TanReg
        {
            get
            {
                return QS(Key.TanReg);
            }
        }
        #endregion
        //Constructor
        public TDSComputation()
        {

        }

        #region PageLoad
        /// <summary>
        /// <para>Overrides Page_Load.</para>
        /// <para>Occurs on Page Load event</para>
        /// <para>Contains methods to be called on Page Load</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new  IXTARIX.Model.M_TDSComputation();

            btnCancel.Attributes.Add(Ay.OnClick, Ay.CloseWindow);
            btnView.Attributes.Add(Ay.OnClick, Ay.OpenTDSReports);
            btnEmpFilter.Attributes.Add(Ay.OnClick, Ay.OpenTDSReportFilter);
            Window.SetValue(this, Key.TanReg, TanReg);
            Window.SetValue(this, Req.TdsYear, TdsYear);

            if (!IsPostBack)
            {
                

                // Clearing before LoadData matters, because otherwise a selection stored by an
                // earlier visit would be sent with the first grid load.
                EasyPay.Utils.SessionValue.DeleteSessionValue(Ay.SelectedItems);
                EasyPay.Utils.SessionValue.DeleteSessionValue(IXTARIX.Model.Key.PanCardNo);               
                this.LoadData();
                this.LoadReports();
            }
        }

        #endregion
        #region Load Report Type
        public void LoadReports()
        {
            // The drop-down items depend on PageType. They are filled only on the first request,
            // so postbacks rely on view state to keep the list and the user's choice.
            Utils.FileSystem.LoadFiles(ddlReportType, this.PageType);
        }
        #endregion
        #region LoadData
        private void LoadData()
        {
            Hash = new HybridDictionary();
            Hash[Key.QueryName] = Qry.Select;
            Hash[Key.Operation] = Op.Load;
            // The session value under Ay.SelectedItems is sent as SalesInvoiceItemID, so a later
            // rebind picks up any value stored there since the first request.
            Hash[Key.SalesInvoiceItemID] = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue(Ay.SelectedItems));
            Hash[Key.TanReg] = this.TanReg;
            Hash[Key.TdsYear] = this.TdsYear;

            controller.Load(Hash);         
        }
        #endregion
        #region IView members
        /// <summary>
        /// Initialize a reference to the form.
        /// </summary>
        void IView.Initialize()
        {
           
        }

        /// <summary>
        /// Notify the View to a Controller
        /// </summary>
        /// <param name="p"></param>
        /// <param name="objectId"></param>
        /// <param name="result"></param>
        /// <param name="returnResult"></param>
        void IView.Notify(String p, string objectId, Result result, string returnResult)
        {
            ShowMessage(ActionMessage1,result, p, objectId, returnResult);
        }


        /// <summary>
        /// Render the view from the Datamodel
        /// </summary>
        /// <param name="o"></param>
        void IView.RenderView(Object o)
        {
            Hash = (HybridDictionary)o;
            if (Conversion.C.Str(Hash[Key.Operation]) == Op.Load)
            {
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;


                this.RenderGridCols();
            }
        }
        #endregion

        #region Events

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadData();
        }
        protected void btnView_Click(object sender, EventArgs e)
        {
            string reportType = GetTextData(ddlReportType);
            Hash = new HybridDictionary();
            Hash[Key.QueryName] = Qry.Select;
            Hash[Key.Operation] = Op.Print;
            Hash[Key.TanReg] = this.TanReg;
            Hash[Key.TdsYear] = this.TdsYear;
            // Report type, template and generation are fixed here; the drop-down only supplies the
            // ReportName in the URL.
            Hash[Key.ReportType] = Ay.CTDS;
            Hash[Key.ReportTemplate] = Ay.CShortPaySummarySecParaWise;
            Hash[Key.ReportGeneration] = Ay.CTDS;
            Hash[IXTARIX.Model.Key.ReportDate] = DateTime.Now;
            Hash[Key.IsGov] = true;
            string FilterITEMID = string.Empty;
            // In filter mode the comma-separated list under PanCardNo in session is used.
            // Otherwise the first selected row's key, for example 42, becomes "42,". Either way,
            // commas are trimmed at both ends before use, so "A,B," becomes "A,B" and "42,"
            // becomes "42".
            if (Conversion.C.Bool(hdnFilter.Value))
            {
                FilterITEMID = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue(IXTARIX.Model.Key.PanCardNo));
                // A list of only commas or nothing ends the click without opening a report; the
                // same happens with no selected row outside filter mode.
                if (Conversion.C.IsBlank(FilterITEMID.Trim(',')))
                    return;

            }
            else
            {
                if (dgData.SelectedItems.Count <= 0)
                    return;
                FilterITEMID = dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[0]] + ",";

            }


            Hash[Key.SalesInvoiceItemID] = FilterITEMID.Trim(',');


            string nrp = IXTARIX.Rpt.ReportParameters.SetReportParams(Hash);
            // The report name is URL-encoded because it comes from the drop-down text; nrp follows
            // it directly.
            BasePage.Window.Execute(this, "Report.aspx?test=1ft698ik139u21cde11896529e4621&ReportName=" + System.Web.HttpUtility.UrlEncode(reportType) + nrp + "");
        }

        /// <summary>
        /// Rebind raises NeedDataSource, which calls LoadData and so rereads the session selection.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            this.dgData.Rebind();
        }



        #endregion

        #region Methods
        /// <summary>
        /// FindByUniqueName returns null for an unknown name, so each of these four unique names
        /// must exist as a column in the grid. Visibility follows the matching Users flag.
        /// </summary>
        public void RenderGridCols()
        {
            dgData.Columns.FindByUniqueName(Key.EmpCategoryCode).Visible = Users.EnableEmpCatMaster;
            dgData.Columns.FindByUniqueName(Key.DivShortDesc).Visible = Users.EnableDivisionMaster;
            dgData.Columns.FindByUniqueName(Key.ProjCode).Visible = Users.EnableProjectMaster;
            dgData.Columns.FindByUniqueName(Key.UnitDescription).Visible = Users.EnableUnitMaster;
        }
        #endregion
    }
    //End of class : TDSComputation
}
