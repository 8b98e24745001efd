/*
 * Lets the user choose a vertical or horizontal declaration print for the TanReg and TdsYear in
 * the query string. The vertical choice builds report parameters and hands them to the client
 * function Window_ShowReport. The horizontal choice loads a DataSet through the controller, which
 * RenderView stores in session for TDSDeclarationHorizontal_Display, then runs the client function
 * Window_GenerateDeclarationHorizontal.
 */
using System;
using System.Data;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Model;
using System.Collections.Specialized;
using IXTARIX.Model.DAO;
using IXTARIX.Rpt;

namespace IXTARIX.View
{
    public partial class TDSDeclarationPrint : EasyPay.View.BasePage, EasyPay.View.IView
    {
        private EasyPay.Controller.IController dcontroller;

        protected void Page_Load(object sender, EventArgs e)
        {
            dcontroller = new C_Default(this);
            dcontroller.DataModel = new IXTARIX.Model.M_TDSDeclarationPrintHorizontal();
            btnCancel.Attributes.Add("onclick", "Window_Close();");
            btnDeclaration.Attributes.Add("onclick", "Window_Disable(this);");
            btnEmployeeFilter.Attributes.Add("onclick", "Window_Disable(this);");
            // TanReg and TdsYear are passed to Window.SetValue on every request, not only the
            // first.
            Window.SetValue(this, "TanReg", TanReg);
            Window.SetValue(this, "TdsYear", TdsYear);
        }

        protected void btnEmployeeFilter_Click(object sender, EventArgs e)
        {
            Window.Execute(this, "Window_OpenEmployeeFilter()");
        }

        /// <summary>
        /// If neither radio button is checked, nothing is sent. Both branches pass the selected
        /// declaration type and the cost-center filter kept in session under
        /// SESSION_FILTER_TDS_DECLARATION.
        /// </summary>
        protected void btnDeclaration_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash[Attributes.RequestAction] = Actions.ReadOne;
            Hash["Action"] = TDSDeclaration.GET_DECLARATION_PRINT_HORIZONTAL;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            if (rdoVertical.Checked)
            {
                Hash["DeclarationType"] = ddlDeclarationType.SelectedValue;
                Hash["CostCenters"] = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue("SESSION_FILTER_TDS_DECLARATION"));
                string param = ReportParameters.SetReportParams(Hash);
                // ReportClass is derived from the action name through
                // TDSFunctions.GetCompanyUserKey before the report script is queued.
                Window.SetValue(this, "ReportClass", TDSFunctions.GetCompanyUserKey(Conversion.C.Str(Hash["Action"])));
                Window.Execute(this, "Window_ShowReport('" + param + "');");
            }
            else if (rdoHorizontal.Checked)
            {
                Hash["DeclarationType"] = ddlDeclarationType.SelectedValue;
                Hash["CostCenters"] = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue("SESSION_FILTER_TDS_DECLARATION"));
                // Load comes before the script is queued in the same request; RenderView puts its
                // DataSet in session for TDSDeclarationHorizontal_Display to read.
                dcontroller.Load(Hash);
                Window.Execute(this, "Window_GenerateDeclarationHorizontal()");
            }
        }

        void EasyPay.View.IView.Initialize()
        {
        }

        void EasyPay.View.IView.Notify(string Type, string Message, Enums.Result result, string Text)
        {
            ShowMessage(ActionMessage1, result, Type, Message, Text);
        }

        void EasyPay.View.IView.RenderView(object value)
        {
            Hash = (HybridDictionary)value;
            // Only the horizontal print action is stored; any other action leaves the session
            // unchanged.
            if (Conversion.C.Str(Hash["Action"]) == TDSDeclaration.GET_DECLARATION_PRINT_HORIZONTAL)
            {
                EasyPay.Utils.SessionValue.SetSessionValue("SESSION_DECLARATION_DATA", (DataSet)dcontroller.DataModel.DataSource);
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
    }
}
