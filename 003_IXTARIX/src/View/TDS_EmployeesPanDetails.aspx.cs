/*
 * Shows the employee rows whose PAN does not pass TDSFunctions.checkpan in a Telerik grid.
 * Page_Load connects a C_Default controller to the PAN-details model and copies query-string
 * values into hidden fields. On first load it calls GetEmpPANDetails, which passes a parameter
 * hash to the controller's Load; the grid's NeedDataSource event repeats that call on later
 * requests. RenderView acts only when the hash's KEY_PATH is MAPPING_CHECK_FORPAN. It then filters
 * the model's table through AddEmpRow, binds it, and shows or hides grid columns from the user's
 * master-data flags.
 */
using EasyPay;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay.View;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace IXTARIX.View
{
    public partial class TDS_EmployeesPanDetails : BasePage,IView
    {
        #region Page Event Handlers
        private IController _controller;
        /// <summary>
        /// The controller and model are rebuilt on every request, postbacks included, and the
        /// hidden fields are written on each request, not only the first.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            _controller = new C_Default(this);
            _controller.DataModel = new IXTARIX.Model.M_TDSEmployeePANDetails();

            BasePage.Window.SetValue(this, HDN_TDSYEAR, TdsYear);
            BasePage.Window.SetValue(this, HDN_TANREG, TanReg);
            BasePage.Window.SetValue(this, HRSTART, AppManager.StartYear);
            BasePage.Window.SetValue(this, HREND, AppManager.EndYear);
            if (!IsPostBack)
            {
                GetEmpPANDetails();
            }
        }
        #endregion
        private void GetEmpPANDetails()
        {
            // A new hash is built on every call, so keys from an earlier request never carry over;
            // RenderView later matches on the KEY_PATH set here.
            Hash = new HybridDictionary();
            Hash[KEY_XMLFILE] = XMLPATH_MDISCREEN;
            Hash[KEY_PATH] = MAPPING_CHECK_FORPAN;
            Hash[TDS_USER_EMPID] = Conversion.Str(SessionValue.GetSessionValue(KEY_SESSION_USER_PARENT_COMPANY)); ;
            Hash[TANREG] = TanReg;
            Hash[TDSYEAR] = TdsYear;
            _controller.Load(Hash);
        }
        #region IView Members..

        void IView.Initialize()
        {

        }
        void IView.Notify(string Msg, string Note, EasyPay.Enums.Result Result, string Title)
        {
            base.ShowMessage(ActionMessage1, Result, Msg, Note, Title);
        }
        void IView.RenderView(object parameter)
        {
            Hash = (HybridDictionary)parameter;
            if (Conversion.Str(Hash[KEY_PATH]) == MAPPING_CHECK_FORPAN)
            {
                // AddEmpRow edits the model's table in place and returns the same instance, so the
                // grid binds to the filtered rows.
                DataTable drTEMP = AddEmpRow((DataTable)_controller.DataModel.DataSource);
                dgData.DataSource = drTEMP;
                RenderGridCols();
            }
        }
        #endregion
        /// <summary>
        /// To remove rows which has PAN numbers in employee master.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataTable AddEmpRow(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string strpan = Conversion.Str(dr[TDS_USER_PAN]);
                    IXTARIX.Model.DAO.TDSFunctions.checkpan(strpan);
                    if(IXTARIX.Model.DAO.TDSFunctions.checkpan(strpan))
                    {
                        // Removing a row shifts later rows down by one, so i is stepped back. With
                        // rows 0 to 2, removing row 1 moves the old row 2 to index 1; i-- followed
                        // by i++ revisits index 1 instead of skipping it.
                        dt.Rows.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // Only rows where checkpan returned false reach here, so both flags get
                        // the converted value of true.
                        dr[EP_FIELD_TO_SHOW_COL] = Conversion.Int(!IXTARIX.Model.DAO.TDSFunctions.checkpan(strpan));
                        dr[EP_FIELD_TO_EDIT_COL] = Conversion.Int(!IXTARIX.Model.DAO.TDSFunctions.checkpan(strpan));
                    }
                
                }
            }
            return dt;
        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            GetEmpPANDetails();
        }
        public void RenderGridCols()
        {
            dgData.Columns.FindByUniqueName("EmpCategory").Visible = Users.EnableEmpCatMaster;
            dgData.Columns.FindByUniqueName("Division").Visible = Users.EnableDivisionMaster;
            dgData.Columns.FindByUniqueName("Project").Visible = Users.EnableProjectMaster;
            dgData.Columns.FindByUniqueName("Unit").Visible = Users.EnableUnitMaster;
        }
        public String PageType
        {
            get { return QS(PAGETYPE); }
        }
        public String TdsYear
        {
            get
            {
                return QS(TDSYEAR);
            }
        }
        public String TanReg
        {
            get { return QS(TANREG); }
        }
    }

}
