/*
 * Lists employees with their PAN data in a grid, keeping only the rows that pass the PAN check and
 * marking them. Page_Load wires a C_Default controller to an M_TDSEmployeePANDetails model, and
 * LoadData sends a "Select" request with company number, TAN and TDS year. That request goes out
 * on the first request and on grid rebinding. RenderView filters the returned DataTable through
 * Validation, binds it, and sets column visibility.
 */
using System;
using System.Data;
using EasyPay;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using EasyPay.Utils;


using Telerik.Web.UI;
using TDS1920.Model;
using TDS1920.Model.DAO;

namespace TDS1920.View
{
    public partial class TDS_EmployeesPanDetails : BasePage, IView
    {
        IController controller;

        public string PageType
        {
            get { return QS("ptype"); }
        }
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }
        public string TanReg
        {
            get { return QS("TanReg"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.controller = new C_Default(this);
            controller.DataModel = new M_TDSEmployeePANDetails();

            BasePage.Window.SetValue(this, "TdsYear", TdsYear);
            BasePage.Window.SetValue(this, "TanReg", TanReg);
            BasePage.Window.SetValue(this, "StartYear", AppManager.StartYear);
            BasePage.Window.SetValue(this, "EndYear", AppManager.EndYear);

            if (!IsPostBack)
            {
                this.LoadData();
            }
        }


        /// <summary>
        /// ACTION is "Select", the only value this page's RenderView acts on. CONO is read from the
        /// "Company.CoNo" session value.
        /// </summary>
        private void LoadData()
        {
            this.Hash = new System.Collections.Specialized.HybridDictionary();
            this.Hash["OPER"] = "CSV";
            this.Hash["ACTION"] = "Select";


            this.Hash["CONO"] = Conversion.C.Str(SessionValue.GetSessionValue("Company.CoNo"));
            this.Hash["TanReg"] = this.TanReg;
            this.Hash["TdsYear"] = this.TdsYear;
            controller.Load(this.Hash);
        }


        #region IView Members
        void IView.Initialize()
        {
        }
        void IView.Notify(string msg, string errmsg, Enums.Result result, string by)
        {
            this.ShowMessage(this.ActionMessage1, result, msg, errmsg, by);
        }
        void IView.RenderView(object data)
        {
            this.Hash = (System.Collections.Specialized.HybridDictionary)data;

            if (Conversion.C.Str(this.Hash["ACTION"]) == "Select")
            {
                DataTable tb = this.Validation((DataTable)controller.DataModel.DataSource);
                this.dgData.DataSource = tb;
                this.RenderGridCols();
            }
        }

        /// <summary>
        /// Removes in place every row whose PanNo makes TDSFunctions.checkpan return true. After
        /// each RemoveAt, i steps back so the row that slides into the freed position is still
        /// checked.
        /// </summary>
        private DataTable Validation(DataTable inputTable)
        {
            if (inputTable != null && inputTable.Rows.Count > 0)
            {
                for (int i = 0; i < inputTable.Rows.Count; i++)
                {
                    DataRow r = inputTable.Rows[i];
                    string txtpan = Conversion.C.Str(r["PanNo"]);
                    TDSFunctions.checkpan(txtpan);

                    if (TDSFunctions.checkpan(txtpan) == true)
                    {
                        inputTable.Rows.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // Reached only when checkpan returned false, so Marked and hdnMarked both
                        // receive Conversion.C.Int(true). The table must have both columns, or the
                        // DataRow indexer throws.
                        r["Marked"] = Conversion.C.Int(!TDSFunctions.checkpan(txtpan));
                        r["hdnMarked"] = Conversion.C.Int(!TDSFunctions.checkpan(txtpan));
                    }

                }
            }
            return inputTable;
        }
        #endregion
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            this.LoadData();

        }

        /// <summary>
        /// Shows the ECatName, EDivisionName, EProjectName and EUnitName columns only when the
        /// matching EasyPay.Users flag is true. Runs after every Select render.
        /// </summary>
        public void RenderGridCols()
        {
            this.dgData.Columns.FindByUniqueName("ECatName").Visible = EasyPay.Users.EnableEmpCatMaster;
            this.dgData.Columns.FindByUniqueName("EDivisionName").Visible = EasyPay.Users.EnableDivisionMaster;
            this.dgData.Columns.FindByUniqueName("EProjectName").Visible = EasyPay.Users.EnableProjectMaster;
            this.dgData.Columns.FindByUniqueName("EUnitName").Visible = EasyPay.Users.EnableUnitMaster;
        }
    }
}
