/*
 * Lists the employees for a TdsYear and TanReg in a Telerik grid, using the same controller
 * pattern as the bulk-settings page but with the ModelList action. ExeQry builds the parameter
 * dictionary and hands it to itsController.Load on first load and whenever the grid needs data.
 * RenderView takes the returned DataTable, drops rows for which TDSFunctions.checkpan is true,
 * marks the remaining ones, binds the table to dgData and sets column visibility from the Users
 * flags.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay;
using EasyPay.Model;
using EasyPay.View;
using EasyPay.Controller;
using EasyPay.Utils;
using System.Collections.Specialized;
using Telerik.Web.UI;
using CALDABEX.Model;
using CALDABEX.Model.DAO;

namespace CALDABEX.View
{
    public partial class TDS_EmployeesPanDetails: BasePage, EasyPay.View.IView
    {
        #region Rendering Methods

        private EasyPay.Controller.IController itsController;

        public string PageType
        {
            get
            {
                return QS("pType");
            }
        }

        public string TdsYear
        {
            get
            {
                return QS("TdsYear");
            }
        }

        public string TanReg
        {
            get
            {
                return QS("TanReg");
            }
        }

        #endregion

        #region Events handling Methods

        protected void Page_Load(object sender, EventArgs e)
        {
           
            // The controller and its model are rebuilt on every request so dgData_NeedDataSource
            // can call ExeQry on a postback.
            itsController = new C_Default(this);
            this.itsController.DataModel = new M_TDSEmployeePANDetails();
            Window.SetValue(this, "TdsYear", TdsYear);
            Window.SetValue(this, "TanReg", TanReg);
            Window.SetValue(this, "StartYear", AppManager.StartYear);
            Window.SetValue(this, "EndYear", AppManager.EndYear);

            if (!IsPostBack)
            {
                ExeQry();
            }

           
        }

        #endregion

        #region Other Methods (can be either public,private, but not Protected

        private void ExeQry()
        {
            Hash = new HybridDictionary();
            // ModelList is the only action RenderView here handles; any other value leaves the
            // grid untouched.
            Hash[DAO.ModelAction] = DAO.ModelList;
            Hash[DAO.Procedure] = TDSFunctions.Get_EmployeeTDS;
            Hash[DAO.StatementCode] = ValueConverter.Str(SessionValue.GetSessionValue("UserId"));
            Hash["TanReg"] = TanReg;
            Hash["TdsYear"] = TdsYear;
            itsController.Load(this.Hash);
        }

        #endregion

        #region IView Members

        void EasyPay.View.IView.Initialize() { }
        void EasyPay.View.IView.Notify(string msg1, string msg2, Enums.Result type, string by)
        {
            ShowMessage(ActionMessage1, type, msg1, msg2, by);
        }

        void EasyPay.View.IView.RenderView(object renderObj)
        {
         
            this.Hash = (HybridDictionary)renderObj;
           
            if (ValueConverter.Str(Hash[DAO.ModelAction]) == DAO.ModelList)
            {
                var itsEmployee = FnRemoveDeletedEmps((System.Data.DataTable)itsController.DataModel.DataSource);

                dgData.DataSource = itsEmployee;
                RenderGridCols();
            }

        }

        /// <summary>
        /// Filters the table in place and returns the same instance; null or empty input comes back
        /// as it is. Stepping i back after RemoveAt keeps the row that shifts into index i from
        /// being skipped.
        /// </summary>
        private System.Data.DataTable FnRemoveDeletedEmps(System.Data.DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0) { 
                for (var i = 0; i < dt.Rows.Count; i++)
                { 
                    var dr = dt.Rows[i];
                    var empcode =ValueConverter.Str(dr["EmpCode"]); 
                   
                    TDSFunctions.checkpan(empcode);
                    if (TDSFunctions.checkpan(empcode))
                    {

                        dt.Rows.RemoveAt(i);
                        i = i - 1;
                    }
                    else {
                        // A kept row is one where checkpan returned false. The negation stored
                        // here is therefore true, converted by ValueConverter.Int, for every kept row.
                        dr["Deleted"] = ValueConverter.Int(!TDSFunctions.checkpan(empcode));
                        // HasPaySheet gets the same value as Deleted; the table needs both
                        // columns, or the assignment throws ArgumentException.
                        dr["HasPaySheet"] = ValueConverter.Int(!TDSFunctions.checkpan(empcode));
                    }
                }
            }
            return dt;
        }


       

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            ExeQry();
        }
  

        public void RenderGridCols()
        {
            // The ecName, divName, cstName and unName columns are shown only when the matching
            // Users Enable flag is true; this runs on each ModelList render, after DataSource is
            // assigned.
            dgData.Columns.FindByUniqueName("ecName").Visible = Users.EnableEmpCatMaster;
            dgData.Columns.FindByUniqueName("divName").Visible = Users.EnableDivisionMaster;
            dgData.Columns.FindByUniqueName("cstName").Visible = Users.EnableProjectMaster;
            dgData.Columns.FindByUniqueName("unName").Visible = Users.EnableUnitMaster;

        }


        #endregion
    }
}
