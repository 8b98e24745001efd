/*
 * Shows a grid of employees for the TDS year and TanReg from the query string. On the first
 * request it deletes the "Emp" and "ArrayEmp" session values and loads the list. Later, the grid's
 * NeedDataSource event and the Button1 rebind reload it, each time using the current "Emp" session
 * value as the employee filter. RenderView hands the controller's DataTable to the grid and hides
 * the category, branch, project and cost-centre columns that the user's settings turn off.
 */
using System;
using System.Web.UI;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.View;
using EasyPay.Utils;
using EasyPay.Controller;
using EasyPay.Model;
using static EasyPay.Enums;
using Conversion;
using System.Data;
using msg;
using CALDABEX.Model;

namespace CALDABEX.View
{
    /// <summary>
    /// TDS Declaration Employee List Page
    /// </summary>
    public partial class TDSDeclaration_Employee : BasePage, IView
    {
        IController c;

        #region querystrings
        public string PageType
        {
            get { return QS("PageType"); }
        }
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }

        public string TanReg
        {
            get { return QS("TanReg"); }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            c = new C_Default(this);
            c.DataModel = new M_TDSDeclarationEmployee();
            btnEmpFilter.Attributes.Add("onclick", "onFilterEmpClick()");
            // These values reach client script through Window.SetValue, together with the start
            // and end years from AppManager.
            Window.SetValue(this, "TdsYear", TdsYear);
            Window.SetValue(this, "TanReg", TanReg);
            Window.SetValue(this, "StartYear", AppManager.StartYear);
            Window.SetValue(this, "EndYear", AppManager.EndYear);

            if (!IsPostBack)
            {
                // Clearing these keys before the first load keeps an employee filter from an
                // earlier visit out of the initial list.
                SessionValue.DeleteSessionValue("Emp");
                SessionValue.DeleteSessionValue("ArrayEmp");
                InitializeData();
            }
        }

        #region initializing
        private void InitializeData()
        {
            Hash = new HybridDictionary();
            Hash["Mode"] = "Load";
            Hash["CommandType"] = "GetEmployeeList";

            // The filter comes from session rather than the query string, so a value stored there
            // before a rebind changes which employees are listed.
            Hash["EmployeeID"] = Conversion.ValueConverter.Str(SessionValue.GetSessionValue("Emp"));

            Hash["TanReg"] = TanReg;
            Hash["TdsYear"] = TdsYear;

            c.Load(Hash);
        }
        #endregion

        #region IView Members

        /// <summary>
        /// To initialize the Page.
        /// </summary>
        void IView.Initialize()
        { }

        /// <summary>
        /// To notify the success, error or confirmation message to the User Interface.
        /// </summary>
        /// <param name="text">Display Message.</param>
        /// <param name="tooltip">ToolTip Message.</param>
        /// <param name="result">Result can be Success, Error, Confirmation or Information.</param>
        void IView.Notify(String text, String tooltip, Enums.Result result, String by)
        {
            ShowMessage(ActionMessage1, result, text, tooltip, by);
        }

        /// <summary>
        /// To Render the view with the provided datasets from the controller.
        /// </summary>
        /// <param name="objdata">Datasets</param>
        void IView.RenderView(object objdata)
        {
            Hash = (HybridDictionary)objdata;
            if (Conversion.ValueConverter.Str(Hash["CommandType"]) == "GetEmployeeList")
            {
                dgData.DataSource = (DataTable)c.DataModel.DataSource;
                RenderGridCols();
            }
        }
        #endregion


        #region Rebind Grid
        /// <summary>
        /// The grid raises this whenever it needs data, such as on paging or after Rebind, so each
        /// of those reruns the controller load.
        /// </summary>
        protected void dgData_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            InitializeData();
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Rebind makes the grid raise NeedDataSource, which reloads with the current session
            // filter.
            dgData.Rebind();
        }
        #endregion

        public void RenderGridCols()
        {
            // Each column is shown only when the matching master is enabled for the user;
            // FindByUniqueName expects these unique names to exist in the grid markup.
            dgData.Columns.FindByUniqueName("sCategoryName").Visible = Users.EnableEmpCatMaster;
            dgData.Columns.FindByUniqueName("sBranch").Visible = Users.EnableDivisionMaster;
            dgData.Columns.FindByUniqueName("sProject").Visible = Users.EnableProjectMaster;
            dgData.Columns.FindByUniqueName("sCostCentre").Visible = Users.EnableUnitMaster;
        }

    }
}
