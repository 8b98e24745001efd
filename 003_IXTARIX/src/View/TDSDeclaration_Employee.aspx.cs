/*
 * Code-behind for an employee list page. It stores the TdsYear and TanReg values and AppManager's
 * StartYear and EndYear with Window.SetValue, then loads employees into the dgData grid by sending
 * a Get_Employee request through a C_Default controller on an M_TDSDeclarationEmployee model. The
 * grid is filled on the first request, and again whenever Telerik raises NeedDataSource, for
 * example after Button1 calls Rebind.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Data;

using Telerik.Web.UI;

using IXTARIX.Model;
using EasyPay;
using EasyPay.Utils;

namespace IXTARIX.View
{
    public partial class TDSDeclaration_Employee : EasyPay.View.BasePage, EasyPay.View.IView
    {
        #region Variables
        EasyPay.Controller.IController Controller;
        #endregion

        #region Properties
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

        #region Events

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            Controller = new EasyPay.Controller.C_Default(this);
            Controller.DataModel = new M_TDSDeclarationEmployee();

            btnEmpFilter.Attributes.Add("onclick", "return PopUp('/Shared/AttendFilter.aspx', window, 600, 620);");

            Window.SetValue(this, "TdsYear", TdsYear);
            Window.SetValue(this, "TanReg", TanReg);
            Window.SetValue(this, "tdsPubYear", AppManager.StartYear);
            Window.SetValue(this, "tdsPubEndYear", AppManager.EndYear);

            if (!IsPostBack)
            {
                // Clearing rActivity and Filter on first load means the first Get_Employee request
                // uses whatever the cleared rActivity value converts to, not a selection left over
                // from an earlier visit.
                SessionValue.DeleteSessionValue("rActivity");
                SessionValue.DeleteSessionValue("Filter");

                GetEmpData();
            }
        }

        private void GetEmpData()
        {
            Hash = new HybridDictionary();
            Hash["Mode"] = "Q";
            Hash["Type"] = "Get_Employee";
            // EmpID is taken from the rActivity session value rather than from a page property, so
            // the employee selection is kept in session between rebinds.
            Hash["EmpID"] = Conversion.C.Str(SessionValue.GetSessionValue("rActivity"));
            Hash["TanReg"] = TanReg;
            Hash["TdsYear"] = TdsYear;
            Controller.Load(Hash);
        }
        #endregion


        #region IView Members
        void EasyPay.View.IView.Initialize()
        {
        }

        void EasyPay.View.IView.Notify(string Message, string Caption, EasyPay.Enums.Result Result, string Mode)
        {
            ShowMessage(ActionMessage1, Result, Message, Caption, Mode);
        }

        void EasyPay.View.IView.RenderView(object e)
        {
            Hash = (HybridDictionary)e;
            if (Conversion.C.Str(Hash["Action"]) == "Get_Employee")
            {
                dgData.DataSource = (DataTable)Controller.DataModel.DataSource;
                // Column visibility is applied after every load, so it always follows the current
                // user's master settings.
                RenderGridCols();
            }
        }
        #endregion

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            GetEmpData();
        }
        #endregion

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Rebind makes the grid raise NeedDataSource, which runs GetEmpData again with the
            // current rActivity value.
            dgData.Rebind();
        }

        public void RenderGridCols()
        {
            // Each of these four unique column names must exist in the grid for these lines to
            // work.
            dgData.Columns.FindByUniqueName("CategoryName").Visible = EasyPay.Users.EnableEmpCatMaster;
            dgData.Columns.FindByUniqueName("DivisionName").Visible = EasyPay.Users.EnableDivisionMaster;
            dgData.Columns.FindByUniqueName("ProjectName").Visible = EasyPay.Users.EnableProjectMaster;
            dgData.Columns.FindByUniqueName("PhysicalUnitName").Visible = EasyPay.Users.EnableUnitMaster;
        }
    }

}
