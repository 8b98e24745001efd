/*
 * Lists declaration records for one employee, TDS year and TAN registration, with the employee
 * code and name shown in labels. Page_Load builds a C_Default controller with an
 * M_TDSDeclarationList model and fills the labels on every request. Only the first request loads
 * the grid directly; later loads come through dgData_NeedDataSource. BindGrid formats the grid and
 * sends the employee, year and TAN with a Load request, and RenderView binds the returned table
 * when the operation is Op.Load. The toolbar delete removes the first selected row and rebinds.
 */
using System;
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
    public class TDSDeclaration_DeclarationList : EasyPay.View.BasePage, IView
    {


        IController controller;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Label lbl1;
        protected System.Web.UI.WebControls.Label lblEmployeeName;
        protected System.Web.UI.WebControls.Label lbl2;
        protected System.Web.UI.WebControls.Label lblEmployeeCode;
        protected System.Web.UI.WebControls.Panel pnlGrid;
        protected Telerik.Web.UI.RadGrid dgData;
        #region Properties
        public string PageType
        {
            get
            {
                return QS(Req.PageType);
            }
        }
        public string EmpID
        {
            get
            {
                return QS(IXTARIX.Model.Key.PayScaleEmpID);
            }
        }
        public string EmpName
        {
            get
            {
                return QS(Req.Emp);
            }
        }
        public string EmpCode
        {
            get
            {
                return QS(Req.EmployeeCode);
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
        public TDSDeclaration_DeclarationList()
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_TDSDeclarationList();

            // Labels are set from request values on postbacks too, so they do not depend on view
            // state.
            SetTextData(lblEmployeeCode, EmpCode);
            SetTextData(lblEmployeeName, EmpName);

            if (!IsPostBack)
            {
                this.BindGrid();
            }
        }

        #region BindGrid/Load Data
        protected void BindGrid()
        {
            // Formatting is applied each time BindGrid runs, including each NeedDataSource call.
            ApplyGridFormatting(dgData);
            Hash = new HybridDictionary();
            Hash[Key.QueryName] = Qry.Select;
            Hash[Key.Operation] = Op.Load;
            Hash[IXTARIX.Model.Key.PayScaleEmpID] = this.EmpID;
            Hash[Key.TdsYear] = this.TdsYear;
            Hash[Key.TanReg] = this.TanReg;

            controller.Load(Hash);

        }
        #endregion


        void IView.Initialize()
        {

        }

        void IView.Notify(String p, string objectId, Result result, string returnResult)
        {
            ShowMessage(ActionMessage1, result, p, objectId, returnResult);
        }


        void IView.RenderView(Object o)
        {
            Hash = (HybridDictionary)o;
            if (Conversion.C.Str(Hash[Key.Operation]) == Op.Load)
            {
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;
            }
        }

        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == Qry.Delete)
            {
                Hash = new HybridDictionary();
                Hash[Key.QueryName] = Qry.Select;
                // The key comes from the second entry of ClientDataKeyNames, so the grid must
                // declare at least two client key names, and SelectedItems[0] needs a selected
                // row.
                Hash[IXTARIX.Model.Key.DeclarationListID] = dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[1]];
                controller.Delete(Hash);
                // Rebind leads to NeedDataSource and BindGrid, reloading the list after the delete
                // request.
                this.dgData.Rebind();
            }
        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            BindGrid();

        }
    }
    //End of class : TDSDeclaration_DeclarationList
}
