/*
 * Edits a month-by-month motor car declaration, April through March, for the empid, tdsyear and
 * tanreg values read through QS. On the first request, Page_Load fetches the dropdown lookup
 * DataSet through the controller. OnPreRender then fetches the saved rows, and RenderView copies
 * each month's row into controls named with a two-digit month, such as ddl04Owner or
 * txt01AmountReimbursed. btnSubmit_Click reads the same controls back into a 12-by-8 string array
 * and passes it to controller.Create. When the empid check fails, no controller is created and the
 * guarded loaders do nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using Conversion;
using static EasyPay.Enums;
using Telerik.Web.UI;
using System.Data;
using System.Web.Configuration;
using CALDABEX.Model;
using CALDABEX.Model.DAO;

namespace CALDABEX.View
{
    public partial class TDSDeclaration_MotorCar : BasePage, IView
    {

        #region Declaration

        /// <summary>
        /// Set in Page_Load only after the employee check passes. Otherwise it stays null, which
        /// OnPreRender and LoadDdlData test before using it.
        /// </summary>
        private IController controller;
        /// <summary>
        /// Filled by RenderView from the GET_TDSMOTORCARDDL load. Tables 0 to 3 feed the Owner,
        /// Usage, CubicCapacity and ChaufferProvided lists, in that order.
        /// </summary>
        public DataSet DDL_data;

        #endregion


        #region CustomProperties

        public string PageType { get { return QS("PageType"); } }

        /// <summary>
        /// Sent with every load and create request, and checked by Page_Load before anything else
        /// runs.
        /// </summary>
        public string EmpID { get { return QS("empid"); } }

        public string TdsYear { get { return QS("tdsyear"); } }

        public string TanReg { get { return QS("tanreg"); } }

        #endregion


        protected void Page_Load(object sender, EventArgs e)
        {
            // On failure the message is shown and the method returns before controller is set, so
            // nothing loads on this request.
            if (!TDSFunctions.checkIfAllowed(EmpID))
            {
                ShowMessage(ActionMessage1, Enums.Result.Error, "TDS declaration already submitted.", "TDS declaration already submitted.", "");
                return;
            }

            controller = new C_Default(this);
            // The model must be in place before LoadDdl below loads through this controller.
            controller.DataModel = new M_TDSDeclarationMotorCar();


            this.btnCancel.Attributes.Add("OnClientClick", "javascript:window.close();");
            if (!IsPostBack)
            {
                // Lookups are fetched on the first request only, ahead of OnPreRender, which loads
                // the saved values.
                LoadDdl();
                //--Set the permissions
                btnSubmit.Visible = this.SetPermissions(Navigation.MenuLoadTDS);       
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Runs after Page_Load has fetched the lookups. It is skipped on postback so that
            // values the user typed are not overwritten from storage.
            if (!IsPostBack && controller != null)
            {
                LoadData();
            }

            base.OnPreRender(e);
        }

        /// <summary>
        /// Handler shared by the month dropdowns that picks a lookup table by the control ID's
        /// suffix. An ID ending in none of the four suffixes stays unbound. It reads DDL_data, so
        /// it needs LoadDdl to have run earlier in the same request.
        /// </summary>
        protected void LoadDdlData(object sender, EventArgs e)
        {
            if (!IsPostBack && controller != null)
            {
                DropDownList oDdl = ((DropDownList)sender);

                if (oDdl.ID.EndsWith("Owner"))
                {
                    SetListData(oDdl, DDL_data.Tables[0], "value", "text");
                    // Adds a "---Select---" entry with value "0". RenderView treats a stored "0"
                    // as no choice and leaves the list as it is.
                    PreSeedList(oDdl, false, "---Select---", "0");
                }
                else if (oDdl.ID.EndsWith("Usage"))
                {
                    SetListData(oDdl, DDL_data.Tables[1], "value", "text");
                    PreSeedList(oDdl, false, "---Select---", "0");
                }
                else if (oDdl.ID.EndsWith("CubicCapacity"))
                {
                    SetListData(oDdl, DDL_data.Tables[2], "value", "text");
                    PreSeedList(oDdl, false, "---Select---", "0");
                }
                else if (oDdl.ID.EndsWith("ChaufferProvided"))
                {
                    SetListData(oDdl, DDL_data.Tables[3], "value", "text");
                    PreSeedList(oDdl, false, "---Select---", "0");
                }
            }
        }
        
        protected void LoadData()
        {
            // Hash is shared with LoadDdl, RenderView and btnSubmit_Click. Each request starts a
            // fresh dictionary so no keys carry over from an earlier call.
            Hash = new HybridDictionary();

            Hash[Display.Model] = Display.TDSDECLARATIONMOTORCAR;
            // RenderView matches this ReturnModel value to choose the branch that fills the month
            // controls.
            Hash[Display.ReturnModel] = Display.GET_TDSDECLARATIONMOTORCAR;

            Hash["empid"] = EmpID;
            Hash["tdsyear"] = TdsYear;
            Hash["tanreg"] = TanReg;

            controller.Load(Hash);
        }

        protected void LoadDdl()
        {
            Hash = new HybridDictionary();

            Hash[Display.Model] = Display.TDSDECLARATIONMOTORCAR;
            // Selects the RenderView branch that stores the lookup DataSet in DDL_data.
            Hash[Display.ReturnModel] = Display.GET_TDSMOTORCARDDL;

            controller.Load(Hash);
        }

        #region Interfaced Methods
        void IView.Initialize()
        {
        }

        void IView.Notify(string Header, string Detail, Enums.Result rst, string Message)
        {
            // Information closes the window. Every other result is shown in ActionMessage1.
            switch (rst)
            {
                case Enums.Result.Information:
                     Window.Close(this, string.Empty); //-- close the window
                    
                    break;
                default:
                    ShowMessage(ActionMessage1, rst, Header, Detail, Message);
                    break;
            }

        }

        void IView.RenderView(Object View)
        {
            Hash = (HybridDictionary)View;

            // The ReturnModel entry tells the two load results apart. Any other value leaves the
            // page unchanged.
            if (C.Str(Hash[Display.ReturnModel]) == Display.GET_TDSMOTORCARDDL)
            {
                DDL_data = (DataSet)controller.DataModel.DataSource;
                return;
            }
            else if (C.Str(Hash[Display.ReturnModel]) == Display.GET_TDSDECLARATIONMOTORCAR)
            {
                DataView dv = ((DataTable)controller.DataModel.DataSource).DefaultView;
                string month = string.Empty;

                //--Start from April Control
                for (int iMonth = 4; iMonth <= 15; iMonth++)
                {
                    // iMonth runs 4 to 15 so months follow April to March. 13 to 15 wrap to "01"
                    // to "03" (iMonth 14 gives "02"), and months below 10 get a leading zero to
                    // match IDs like chk04Yes.
                    if (iMonth < 10)
                    {
                        month = "0" + iMonth.ToString();
                    }
                    else if (iMonth < 13)
                    {
                        month = iMonth.ToString();
                    }
                    else if (iMonth <= 15)
                    {
                        month = "0" + (iMonth - 12).ToString();
                    }

                    // Clearing resets the previous month's filter before narrowing the view to
                    // this month's rows.
                    dv.RowFilter = string.Empty;
                    dv.RowFilter = "Month=" + month;

                    // A month with no row keeps its rendered defaults. When several rows match,
                    // only the first is used.
                    if (dv.Count != 0)
                    {
                        SetBoolData(((CheckBox)FindControlRecursive(pnlControl, "chk" + month + "Yes")), dv[0]["Amtindicator"]);

                        // A stored "0" is the placeholder value, so the list keeps its current
                        // selection.
                        if (C.Str(dv[0]["OwnerDrivenBy"]) != "0")
                            SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl" + month + "Owner"), dv[0]["OwnerDrivenBy"]);

                        if (C.Str(dv[0]["MotorcarUsage"]) != "0")
                            SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl" + month + "Usage"), dv[0]["MotorcarUsage"]);

                        if (C.Str(dv[0]["CubicCapacity"]) != "0")
                            SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl" + month + "CubicCapacity"), dv[0]["CubicCapacity"]);

                        // The column is spelled ChauffeurProvided while the control IDs use
                        // ChaufferProvided, so renaming either side means keeping both strings in
                        // step.
                        if (C.Str(dv[0]["ChauffeurProvided"]) != "0")
                            SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl" + month + "ChaufferProvided"), dv[0]["ChauffeurProvided"]);

                        // Unlike the dropdowns, the two amount boxes are set with no placeholder
                        // check.
                        SetTextData((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + month + "AmountReimbursed"), dv[0]["AmountReimbursed"]);

                        SetTextData((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + month + "OtherNormalWearAndTear"), dv[0]["OtherNormalWearAndTear"]);
                    }
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Row index is month minus one. Column 0 holds the two-digit month, 1 the Yes checkbox, 2
        /// to 5 the Owner, Usage, CubicCapacity and ChaufferProvided selections, and 6 and 7 the
        /// two amount texts.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string[,] arry = new string[12, 8];
        
            //--Start from April Control
            for (int i = 3; i <= 14; i++)
            {
                // i runs 3 to 14. Values 3 to 11 fill rows 3 to 11 with months "04" to "12", while
                // 12 to 14 wrap to rows 0 to 2 with months "01" to "03"; for example, i 13 fills
                // row 1 with "02".
                if (i <= 11)
                {
                    // The leading zero must match the control IDs. Without it, i 3 would look up
                    // chk4Yes instead of chk04Yes.
                    if (i < 9)
                    {
                        arry[i, 0] = "0" + (i + 1);
                        arry[i, 1] = C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk0" + (i + 1) + "Yes")).Checked).ToString();
                        arry[i, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1) + "Owner")).SelectedValue;
                        arry[i, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1) + "Usage")).SelectedValue;
                        arry[i, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1) + "CubicCapacity")).SelectedValue;
                        arry[i, 5] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1) + "ChaufferProvided")).SelectedValue;
                        arry[i, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1) + "AmountReimbursed")).Text;
                        arry[i, 7] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1) + "OtherNormalWearAndTear")).Text;
                    }
                    else
                    {
                        arry[i, 0] = (i + 1).ToString();
                        arry[i, 1] = C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk" + (i + 1) + "Yes")).Checked).ToString();
                        arry[i, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1) + "Owner")).SelectedValue;
                        arry[i, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1) + "Usage")).SelectedValue;
                        arry[i, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1) + "CubicCapacity")).SelectedValue;
                        arry[i, 5] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1) + "ChaufferProvided")).SelectedValue;
                        arry[i, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + (i + 1) + "AmountReimbursed")).Text;
                        arry[i, 7] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + (i + 1) + "OtherNormalWearAndTear")).Text;
                    }
                }
                else
                {
                    // Subtracting 12 puts January to March in rows 0 to 2, keeping row index equal
                    // to month minus one.
                    arry[i - 12, 0] = "0" + (i + 1 - 12).ToString();
                    arry[i - 12, 1] = C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk0" + (i + 1 - 12) + "Yes")).Checked).ToString();
                    arry[i - 12, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12) + "Owner")).SelectedValue;
                    arry[i - 12, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12) + "Usage")).SelectedValue;
                    arry[i - 12, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12) + "CubicCapacity")).SelectedValue;
                    arry[i - 12, 5] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12) + "ChaufferProvided")).SelectedValue;
                    arry[i - 12, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1 - 12) + "AmountReimbursed")).Text;
                    arry[i - 12, 7] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1 - 12) + "OtherNormalWearAndTear")).Text;
                }
            }

            //set model detail
            Hash = new HybridDictionary();
            Hash[Display.Model] = Display.TDSDECLARATIONMOTORCAR;
            Hash[Display.ReturnModel] = Display.CREATE_TDSDECLARATIONMOTORCAR;
            Hash["empid"] = EmpID;
            Hash["tdsyear"] = TdsYear;
            Hash["tanreg"] = TanReg;
            // The whole array goes to the model under AllParam, with empid, tdsyear and tanreg
            // naming the declaration it belongs to.
            Hash[Display.AllParam] = arry;
            controller.Create(Hash);
        }

        #endregion
    }
}
