/*
 * Lets the user print declarations for the TanReg and TdsYear from the query string, either
 * through a client-side report viewer or as a horizontal grid. Both paths build a GRID hash on
 * MC_PRINTTDSDECLARATION with the selected declaration type and a filter string read from session.
 * The vertical path only serializes the hash for client script. The horizontal path loads through
 * the controller, and RenderView stores the resulting DataSet in session under DATASOURCE, where
 * the horizontal display page reads it.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.View;
using EasyPay.Controller;
using CALDABEX.Model;
using EasyPay.Utils;
using CALDABEX.Rpt;
using CALDABEX.Model.DAO;
using System.Web.UI;
using EasyPay.Rpt;

namespace CALDABEX.View
{
    public partial class TDSDeclarationPrint : BasePage, IView
    {
        #region Variable Declaration

        IController objController;

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            this.objController = new C_Default(this);
            this.objController.DataModel = new M_TDSDeclarationPrintHorizontal();

            btnCancel.Attributes.Add("style", "Width:80px;");
            btnDeclaration.Attributes.Add("style", "Width:80px;display:none;");
            btnEmployeeFilter.Attributes.Add("style", "Width:120px;");

            // Written on every request, postbacks included, so client script always has the
            // current registration and year.
            Window.SetValue(this, "###tanreg###", this.TanReg);
            Window.SetValue(this, "###tds_year###", this.TdsYear);
        }

        protected void btnEmployeeFilter_Click(object sender, EventArgs e)
        {
            Window.Execute(this, "TDSDECLARATIONPRINT_EMPLOYEEFILTER_JAVA_TRIGGER();");
        }

        protected void btnDeclaration_Click(object sender, EventArgs e)
        {
            this.Hash = new HybridDictionary();
            this.Hash["###table###"] = "MC_PRINTTDSDECLARATION";
            this.Hash["###command###"] = "GRID";
            this.Hash["###tds_year###"] = this.TdsYear;
            this.Hash["###tanreg###"] = this.TanReg;

            // With neither option checked, the click does nothing.
            if (rdoVertical.Checked)
            {
                this.Hash["###print_type###"] = this.ddlDeclarationType.SelectedValue;
                this.Hash["###str_to_find###"] = Conversion.C.Str(SessionValue.GetSessionValue("MC_PrintTDSDeclaration_Horizontal_STR"));

                string Params = ReportParameters.SetReportParams(this.Hash);
                // The report name is derived from the GRID command, and Params carries the whole
                // hash into the RpCreator call.
                Window.SetValue(this, "###report_name###", TDSFunctions.GetReportName(Conversion.C.Str(this.Hash["###command###"])));
                Window.Execute(this, "_RV.SetReportDocument(RpCreator( '" + Params + "' ));");
            }
            else if (rdoHorizontal.Checked)
            {
                this.Hash["###print_type###"] = this.ddlDeclarationType.SelectedValue;
                this.Hash["###str_to_find###"] = Conversion.C.Str(SessionValue.GetSessionValue("MC_PrintTDSDeclaration_Horizontal_STR"));

                // The load comes before the client trigger so the DataSet can be in session by the
                // time the horizontal view asks for it.
                this.objController.Load(this.Hash);
                Window.Execute(this, "parent.HORIZONTALREPORTVIEW_TRIGGER();");
            }
        }

        #endregion

        #region Implements User-State-Required IView Methods

        void IView.Initialize()
        {
            return;
        }

        void IView.Notify(String qWord, String message, Enums.Result result, String data)
        {
            this.ShowMessage(this.ActionMessage1, result, qWord, message, data);
            return;
        }

        void IView.RenderView(object data)
        {
            this.Hash = (HybridDictionary)data;

            #region Grid_With_Pagination

            if (Conversion.C.Str(Hash["###command###"]) == "GRID")
            {
                // The DataSet is stored without binding anything on this page; its DT_ATTEMPLOYEE
                // and DT_HEADER tables are read by the horizontal display page.
                SessionValue.SetSessionValue("DATASOURCE", (DataSet)this.objController.DataModel.DataSource);
                return;
            }

            #endregion
        }

        #endregion

        #region Property Definitions

        public String TdsYear
        {
            get { return QS("TdsYear"); }
        }

        public String TanReg
        {
            get { return QS("TanReg"); }
        }

        #endregion
    }
}
