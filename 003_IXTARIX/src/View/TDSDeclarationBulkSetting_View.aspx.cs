/*
 * Shows the employees of one TanReg and TdsYear in a Telerik grid with their bulk declaration
 * settings, and saves the edited page back as one bulk request. Page_Load builds a fresh
 * controller and model on each request. LoadData asks the controller for 'GetEmployeeDetail', and
 * RenderView, on seeing that action, merges a second 'GetEmployeeSettings' load into the employee
 * table before binding. SaveData reads the controls of each grid item into one comma-separated
 * string and sends the whole array through Create. The inherited Hash is reassigned by every
 * request method, so a dictionary must be used before the next call replaces it.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.IO;
using System.Data.OleDb;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.Configuration;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay;
using IXTARIX.Rpt;

namespace IXTARIX.View
{
    public partial class TDSDeclarationBulkSetting_View : EasyPay.View.BasePage, EasyPay.View.IView
    {
        /// <summary>
        /// Created anew in every Page_Load, so nothing loaded through it carries over from one
        /// request to the next.
        /// </summary>
        private EasyPay.Controller.IController dcontroller;

        public string PageType
        {
            get { return QS("PageType"); }
        }

        /// <summary>
        /// TdsYear and TanReg are read from the query string on each access and scope both the
        /// loads and the bulk save.
        /// </summary>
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
            // The controller and model must exist before any event handler runs, because the
            // toolbar, paging and NeedDataSource handlers all go through dcontroller.
            dcontroller = new EasyPay.Controller.C_Default(this);
            dcontroller.DataModel = new IXTARIX.Model.M_TDSDeclarationBulkSetting();
            // Only the first request loads here; postbacks reload through the paging and
            // NeedDataSource handlers, and a Save postback does not reload at all.
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Requests the employee list without returning it; RenderView checks for this Action value
        /// and does the merging and binding.
        /// </summary>
        private void LoadData()
        {
            Hash = new HybridDictionary();
            Hash[Attributes.RequestAction] = Actions.ReadOne;
            Hash["Action"] = "GetEmployeeDetail";
            Hash["TanReg"] = TanReg;
            Hash["TdsYear"] = TdsYear;
            dcontroller.Load(Hash);
        }

        /// <summary>
        /// Despite its name it loads the 'GetEmployeeSettings' action and returns the model's
        /// DataSource as a DataTable. It replaces Hash and calls Load on the same controller, so a
        /// caller that still needs the earlier DataSource must read it first, as RenderView does.
        /// </summary>
        private DataTable GetEmployeeDetail()
        {
            Hash = new HybridDictionary();
            Hash[Attributes.RequestAction] = Actions.ReadOne;
            Hash["Action"] = "GetEmployeeSettings";
            Hash["TanReg"] = TanReg;
            Hash["TdsYear"] = TdsYear;
            dcontroller.Load(Hash);
            return (DataTable)dcontroller.DataModel.DataSource;

        }

        /// <summary>
        /// Adds one column per editable grid control to dtData and fills it from the settings row
        /// with the same emp_id; the column names match the control IDs that SaveData reads back.
        /// DataColumnCollection.Add rejects a name already present, so this can run only once on a
        /// given table.
        /// </summary>
        private DataTable SetEmployeeDetail(DataTable dtData)
        {
            DataTable dtEmpData = GetEmployeeDetail();
            dtData.Columns.Add("chkInsert", typeof(Boolean));
            dtData.Columns.Add("chkUpdate", typeof(Boolean));
            dtData.Columns.Add("chkHousing", typeof(Boolean));
            dtData.Columns.Add("chkLto", typeof(Boolean));
            dtData.Columns.Add("chkSelfDisabled", typeof(Boolean));
            dtData.Columns.Add("chkOtherSection", typeof(Boolean));

            dtData.Columns.Add("ddlOtherSection", typeof(String));
            dtData.Columns.Add("ddlHousingLoanMethod", typeof(String));
            dtData.Columns.Add("txtProjectedRent", typeof(String));
            dtData.Columns.Add("txtSanctionedLoan", typeof(String));
            // Unlike its neighbours this column is typed Int32, so the value copied into it below
            // has to convert to an integer.
            dtData.Columns.Add("txtNroSanctionedLoan", typeof(Int32));
            dtData.Columns.Add("txWithBalanceOfPrevMonth", typeof(String));
            dtData.Columns.Add("txtWithNewLoan", typeof(String));
            dtData.Columns.Add("txtWithOtherMethod", typeof(String));
            dtData.Columns.Add("txtWithPaymentOfPrinciple", typeof(String));
            dtData.Columns.Add("txtWithRegularInterest", typeof(String));
            dtData.Columns.Add("txtWithTotalForClaim", typeof(String));
            dtData.Columns.Add("txtWithOutBalanceOfPrevMonth", typeof(String));
            dtData.Columns.Add("txtWithOutNewLoan", typeof(String));
            dtData.Columns.Add("txtWithOutOtherMethod", typeof(String));
            dtData.Columns.Add("txtWithOutPaymentOfPrinciple", typeof(String));
            dtData.Columns.Add("txtWithOutRegularInterest", typeof(String));
            dtData.Columns.Add("txtWithOutTotalForClaim", typeof(String));
            dtData.Columns.Add("txtNrTotalForClaim", typeof(String));
            dtData.Columns.Add("txtNrRegularInterest", typeof(String));

            // An employee with no matching settings row keeps DBNull in every added column; when
            // several rows match, only the first is used.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // The key is converted to a number before it goes into the filter, e.g. emp_id 42
                // gives the expression 'emp_id=42'.
                DataRow[] drow = dtEmpData.Select("emp_id=" + Conversion.C.Int(dtData.Rows[i]["emp_id"]));
                if (drow.Length > 0)
                {
                    dtData.Rows[i]["chkInsert"] = drow[0]["spr_value_insert"];
                    dtData.Rows[i]["chkUpdate"] = drow[0]["spr_value_update"];
                    dtData.Rows[i]["chkHousing"] = drow[0]["spr_value_housing"];
                    dtData.Rows[i]["chkLto"] = drow[0]["spr_value_lto"];
                    dtData.Rows[i]["chkSelfDisabled"] = drow[0]["spr_value_selfdisabled"];
                    // This flag comes from a column named chkOtherSection rather than an spr_value
                    // column like the five flags above it.
                    dtData.Rows[i]["chkOtherSection"] = drow[0]["chkOtherSection"];

                    dtData.Rows[i]["ddlOtherSection"] = drow[0]["spr_other_section"];
                    dtData.Rows[i]["ddlHousingLoanMethod"] = drow[0]["spr_housing_loan_method"];
                    dtData.Rows[i]["txtProjectedRent"] = drow[0]["spr_housing_loan_projected_rent"];
                    dtData.Rows[i]["txtSanctionedLoan"] = drow[0]["spr_housing_loan_sanctioned"];
                    dtData.Rows[i]["txtNroSanctionedLoan"] = drow[0]["spr_housing_loan_sanctioned_nro"];
                    dtData.Rows[i]["txWithBalanceOfPrevMonth"] = drow[0]["spr_housing_loan_with_balance"];
                    dtData.Rows[i]["txtWithNewLoan"] = drow[0]["spr_housing_loan_with_new_loan"];
                    dtData.Rows[i]["txtWithOtherMethod"] = drow[0]["spr_housing_loan_with_othermethod"];
                    dtData.Rows[i]["txtWithPaymentOfPrinciple"] = drow[0]["spr_housing_loan_with_principle"];
                    dtData.Rows[i]["txtWithRegularInterest"] = drow[0]["spr_housing_loan_with_interest"];
                    dtData.Rows[i]["txtWithTotalForClaim"] = drow[0]["spr_housing_loan_with_claim"];
                    dtData.Rows[i]["txtWithOutBalanceOfPrevMonth"] = drow[0]["spr_housing_loan_without_balance"];
                    dtData.Rows[i]["txtWithOutNewLoan"] = drow[0]["spr_housing_loan_without_new_loan"];
                    dtData.Rows[i]["txtWithOutOtherMethod"] = drow[0]["spr_housing_loan_without_othermethod"];
                    dtData.Rows[i]["txtWithOutPaymentOfPrinciple"] = drow[0]["spr_housing_loan_without_principle"];
                    dtData.Rows[i]["txtWithOutRegularInterest"] = drow[0]["spr_housing_loan_without_interest"];
                    dtData.Rows[i]["txtWithOutTotalForClaim"] = drow[0]["spr_housing_loan_without_claim"];
                    dtData.Rows[i]["txtNrTotalForClaim"] = drow[0]["spr_hra_amount_claim"];
                    dtData.Rows[i]["txtNrRegularInterest"] = drow[0]["spr_hra_amount_eligible"];

                }
            }

            return dtData;
        }

        void EasyPay.View.IView.Initialize()
        {
        }

        void EasyPay.View.IView.Notify(string Type, string Message, Enums.Result result, string Text)
        {
            // Controller messages are shown in the page's ActionMessage1 control.
            ShowMessage(ActionMessage1, result, Type, Message, Text);
        }

        void EasyPay.View.IView.RenderView(object value)
        {
            // Only the 'GetEmployeeDetail' result is handled; any other Action, including the
            // nested 'GetEmployeeSettings' load, falls through without binding.
            Hash = (HybridDictionary)value;
            if (Conversion.C.Str(Hash["Action"]) == "GetEmployeeDetail")
            {
                // The employee table must be read before SetEmployeeDetail, because that call
                // loads the settings through the same controller.
                DataTable DataSource = (DataTable)dcontroller.DataModel.DataSource;
                DataTable dtData = SetEmployeeDetail(DataSource);
                dgData.DataSource = dtData;

                // On the first request only DataSource is assigned and DataBind is not called
                // here; on postbacks from paging or NeedDataSource the grid is bound explicitly.
                if (IsPostBack)
                {
                    dgData.DataBind();
                }
            }
        }

        /// <summary>
        /// Each string holds 27 fields in a fixed order: the data key, five flags, the two dropdown
        /// values, three loan amounts, the other-section and HRA flags, then fourteen amounts.
        /// Fields are told apart only by position, so this order must match whatever reads
        /// EmpAllowance.
        /// </summary>
        private void SaveData()
        {
            Hash = new HybridDictionary();
            Hash[Attributes.RequestAction] = Actions.ReadOne;
            Hash["Action"] = "BulkUpdateEmployee";
            // Only the items of the page currently shown are read, so the array has one entry per
            // visible row and edits on other pages are not part of this save.
            string[] strValues = new string[dgData.MasterTableView.Items.Count];
            for (int i = 0; i < dgData.MasterTableView.Items.Count; i++)
            {
                // Each string starts with the row's data key, taken at the item's ItemIndex under
                // the first ClientDataKeyNames entry.
                string strData = Conversion.C.Str(dgData.MasterTableView.DataKeyValues[dgData.Items[i].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[0]]);
                CheckBox chkInsert = dgData.Items[i].FindControl("chkInsert") as CheckBox;
                strData += "," + GetBoolData(chkInsert);
                CheckBox chkUpdate = dgData.Items[i].FindControl("chkUpdate") as CheckBox;
                strData += "," + GetBoolData(chkUpdate);
                CheckBox chkHousing = dgData.Items[i].Cells[4].FindControl("chkHousing") as CheckBox;
                strData += "," + GetBoolData(chkHousing);
                CheckBox chkLto = dgData.Items[i].Cells[5].FindControl("chkLto") as CheckBox;
                strData += "," + GetBoolData(chkLto);
                CheckBox chkSelfDisabled = dgData.Items[i].Cells[6].FindControl("chkSelfDisabled") as CheckBox;
                strData += "," + GetBoolData(chkSelfDisabled);
                DropDownList ddlOtherSection = dgData.Items[i].Cells[8].FindControl("ddlOtherSection") as DropDownList;
                strData += "," + Conversion.C.DBStr(ddlOtherSection.SelectedValue);
                DropDownList ddlHousing = dgData.Items[i].Cells[9].FindControl("ddlHousingLoanMethod") as DropDownList;
                strData += "," + Conversion.C.DBStr(ddlHousing.SelectedValue);

                TextBox txtNroSanctionedLoan = dgData.Items[i].Cells[11].FindControl("txtNroSanctionedLoan") as TextBox;
                // A blank box sends the bare word null, while any other text goes through
                // Conversion.C.DBStr; every text field below follows the same pattern.
                strData += "," + (Conversion.C.IsBlank(txtNroSanctionedLoan.Text) ? "null" : Conversion.C.DBStr(txtNroSanctionedLoan.Text));
                TextBox txtProjectedRent1 = dgData.Items[i].Cells[10].FindControl("txtProjectedRent") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtProjectedRent1.Text) ? "null" : Conversion.C.DBStr(txtProjectedRent1.Text));
                TextBox txtSanctionedLoan1 = dgData.Items[i].Cells[11].FindControl("txtSanctionedLoan") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtSanctionedLoan1.Text) ? "null" : Conversion.C.DBStr(txtSanctionedLoan1.Text));

                CheckBox chkOtherSection = dgData.Items[i].Cells[7].FindControl("chkOtherSection") as CheckBox;
                strData += "," + GetBoolData(chkOtherSection);
                // chkHra has no matching column in SetEmployeeDetail, unlike the other flags read
                // here.
                CheckBox chkHra = dgData.Items[i].FindControl("chkHra") as CheckBox;
                strData += "," + GetBoolData(chkHra);

                TextBox txtPrevMonth1 = dgData.Items[i].Cells[10].FindControl("txWithBalanceOfPrevMonth") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtPrevMonth1.Text) ? "null" : Conversion.C.DBStr(txtPrevMonth1.Text));
                TextBox txtNewLoan1 = dgData.Items[i].Cells[11].FindControl("txtWithNewLoan") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtNewLoan1.Text) ? "null" : Conversion.C.DBStr(txtNewLoan1.Text));
                TextBox txtOtherMethod1 = dgData.Items[i].Cells[10].FindControl("txtWithOtherMethod") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtOtherMethod1.Text) ? "null" : Conversion.C.DBStr(txtOtherMethod1.Text));
                TextBox txtPaymentPrinciple1 = dgData.Items[i].Cells[11].FindControl("txtWithPaymentOfPrinciple") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtPaymentPrinciple1.Text) ? "null" : Conversion.C.DBStr(txtPaymentPrinciple1.Text));
                // From here the variable names do not match the controls they hold; the ID passed
                // to FindControl decides which value lands at each position.
                TextBox txtPrevMonth2 = dgData.Items[i].Cells[10].FindControl("txtWithRegularInterest") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtPrevMonth2.Text) ? "null" : Conversion.C.DBStr(txtPrevMonth2.Text));
                TextBox txtNewLoan2 = dgData.Items[i].Cells[11].FindControl("txtWithTotalForClaim") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtNewLoan2.Text) ? "null" : Conversion.C.DBStr(txtNewLoan2.Text));
                TextBox txtNrRegularInterest = dgData.Items[i].Cells[20].FindControl("txtWithOutBalanceOfPrevMonth") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtNrRegularInterest.Text) ? "null" : Conversion.C.DBStr(txtNrRegularInterest.Text));
                TextBox txtNrTotalForClaim = dgData.Items[i].Cells[21].FindControl("txtWithOutNewLoan") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtNrTotalForClaim.Text) ? "null" : Conversion.C.DBStr(txtNrTotalForClaim.Text));
                TextBox txtRegularInterest = dgData.Items[i].Cells[22].FindControl("txtWithOutOtherMethod") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtRegularInterest.Text) ? "null" : Conversion.C.DBStr(txtRegularInterest.Text));
                TextBox txtTotalForClaim = dgData.Items[i].Cells[23].FindControl("txtWithOutPaymentOfPrinciple") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtTotalForClaim.Text) ? "null" : Conversion.C.DBStr(txtTotalForClaim.Text));
                TextBox txtHraNrProjectedRent = dgData.Items[i].Cells[24].FindControl("txtWithOutRegularInterest") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtHraNrProjectedRent.Text) ? "null" : Conversion.C.DBStr(txtHraNrProjectedRent.Text));
                TextBox txtHraNrActual = dgData.Items[i].Cells[25].FindControl("txtWithOutTotalForClaim") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtHraNrActual.Text) ? "null" : Conversion.C.DBStr(txtHraNrActual.Text));
                TextBox txtHraNrBasic = dgData.Items[i].Cells[26].FindControl("txtNrTotalForClaim") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtHraNrBasic.Text) ? "null" : Conversion.C.DBStr(txtHraNrBasic.Text));
                TextBox txtHraNrCalculated = dgData.Items[i].Cells[27].FindControl("txtNrRegularInterest") as TextBox;
                strData += "," + (Conversion.C.IsBlank(txtHraNrCalculated.Text) ? "null" : Conversion.C.DBStr(txtHraNrCalculated.Text));
                strValues[i] = strData;
            }
            Hash["EmpAllowance"] = strValues;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            // Create sends the save even though RequestAction is ReadOne; the success message
            // appears only when the model reports Success.
            dcontroller.Create(Hash);
            if (dcontroller.DataModel.ResultType == Enums.Result.Success)
            {
                ShowMessage(ActionMessage1, Enums.Result.Success, Message.Success + Message.RecordCreated, string.Empty, string.Empty);
            }
        }

        protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
        {
            // Only the Save command is handled; any other toolbar command does nothing.
            if (((Telerik.Web.UI.RadToolBarButton)e.Item).CommandName == "Save")
            {
                SaveData();
            }
        }


        protected void dgData_PageIndexChanged(object sender, Telerik.Web.UI.GridPageChangedEventArgs e)
        {
            // The new page index is set before reloading, so the DataBind in RenderView shows that
            // page.
            dgData.CurrentPageIndex = e.NewPageIndex;
            LoadData();
        }

        protected void dgData_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            // Every grid request for data reloads through the controller and RenderView, repeating
            // both loads and the merge.
            LoadData();
        }
    }
}
