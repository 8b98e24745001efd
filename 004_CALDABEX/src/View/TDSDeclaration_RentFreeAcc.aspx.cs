/*
 * Lets a user view and edit a twelve-month declaration for one employee and tax year, with one
 * block of controls per payroll month holding a tenant-stay flag, furnished, owned and city-type
 * choices, rent paid and furniture cost. Page_Load checks access and, only when it is allowed,
 * creates the controller and attaches the model. OnPreRender then asks the controller to fetch, on
 * the first request only. RenderView takes the fetched DataTable and fills each month's controls
 * by building their IDs from the month number. btnSubmit_Click reads the same controls back into a
 * 12 by 7 string array and passes it to the controller's Create with action save, and Notify
 * closes the window on success.
 */
namespace CALDABEX.View
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using EasyPay.Controller;
    using EasyPay.Model;
    using EasyPay.View;
    using msg;
    using Telerik.Web.UI;
    using CALDABEX.Model;
    using CALDABEX.Model.DAO;
    using static EasyPay.Enums;

    /// <summary>
    /// Page that also acts as the view its controller reports back to through IView; the controller
    /// field links the two and is set only after the access check passes.
    /// </summary>
    public class TDSDeclaration_RentFreeAcc : BasePage, IView
    {
        #region Control Variables

        protected UpdatePanel UpdatePanel1;

        protected ActionMessage ActionMessage1;

        protected Panel pnlControl;

        protected Label Label32;
        protected Label Label1;
        protected Label Label2;
        protected Label Label3;
        protected Label Label4;
        protected Label Label5;
        protected Label Label6;
        protected Label Label7;

        /// <summary>
        /// Each month's block uses control IDs that embed the two-digit month number, such as
        /// chk04Yes or txt11RentPaid; RenderView and btnSubmit_Click build these IDs as strings, so
        /// renaming a control here or in the markup breaks those lookups with no compile error.
        /// </summary>
        protected Label lblApril;
        protected CheckBox chk04Yes;
        protected DropDownList ddl04Furnished;
        protected DropDownList ddl04Owned;
        protected DropDownList ddl04CityType;
        protected RadNumericTextBox txt04RentPaid;
        protected RadNumericTextBox txt04FurnitureCost;
        protected Button btn04;

        protected Label lblMay;
        protected CheckBox chk05Yes;
        protected DropDownList ddl05Furnished;
        protected DropDownList ddl05Owned;
        protected DropDownList ddl05CityType;
        protected RadNumericTextBox txt05RentPaid;
        protected RadNumericTextBox txt05FurnitureCost;
        protected Button btn05;

        protected Label lblJune;
        protected CheckBox chk06Yes;
        protected DropDownList ddl06Furnished;
        protected DropDownList ddl06Owned;
        protected DropDownList ddl06CityType;
        protected RadNumericTextBox txt06RentPaid;
        protected RadNumericTextBox txt06FurnitureCost;
        protected Button btn06;

        protected Label Label11;
        protected CheckBox chk07Yes;
        protected DropDownList ddl07Furnished;
        protected DropDownList ddl07Owned;
        protected DropDownList ddl07CityType;
        protected RadNumericTextBox txt07RentPaid;
        protected RadNumericTextBox txt07FurnitureCost;
        protected Button btn07;

        protected Label Label12;
        protected CheckBox chk08Yes;
        protected DropDownList ddl08Furnished;
        protected DropDownList ddl08Owned;
        protected DropDownList ddl08CityType;
        protected RadNumericTextBox txt08RentPaid;
        protected RadNumericTextBox txt08FurnitureCost;
        protected Button btn08;

        protected Label Label13;
        protected CheckBox chk09Yes;
        protected DropDownList ddl09Furnished;
        protected DropDownList ddl09Owned;
        protected DropDownList ddl09CityType;
        protected RadNumericTextBox txt09RentPaid;
        protected RadNumericTextBox txt09FurnitureCost;
        protected Button btn09;

        protected Label Label14;
        protected CheckBox chk10Yes;
        protected DropDownList ddl10Furnished;
        protected DropDownList ddl10Owned;
        protected DropDownList ddl10CityType;
        protected RadNumericTextBox txt10RentPaid;
        protected RadNumericTextBox txt10FurnitureCost;
        protected Button btn10;

        protected Label Label15;
        protected CheckBox chk11Yes;
        protected DropDownList ddl11Furnished;
        protected DropDownList ddl11Owned;
        protected DropDownList ddl11CityType;
        protected RadNumericTextBox txt11RentPaid;
        protected RadNumericTextBox txt11FurnitureCost;
        protected Button btn11;

        protected Label Label16;
        protected CheckBox chk12Yes;
        protected DropDownList ddl12Furnished;
        protected DropDownList ddl12Owned;
        protected DropDownList ddl12CityType;
        protected RadNumericTextBox txt12RentPaid;
        protected RadNumericTextBox txt12FurnitureCost;
        protected Button btn12;

        /// <summary>
        /// The January to March blocks use month numbers 01 to 03 and fill rows 0 to 2 of the
        /// submitted array, even though the submit loop reaches them last.
        /// </summary>
        protected Label Label17;
        protected CheckBox chk01Yes;
        protected DropDownList ddl01Furnished;
        protected DropDownList ddl01Owned;
        protected DropDownList ddl01CityType;
        protected RadNumericTextBox txt01RentPaid;
        protected RadNumericTextBox txt01FurnitureCost;
        protected Button btn01;

        protected Label Label18;
        protected CheckBox chk02Yes;
        protected DropDownList ddl02Furnished;
        protected DropDownList ddl02Owned;
        protected DropDownList ddl02CityType;
        protected RadNumericTextBox txt02RentPaid;
        protected RadNumericTextBox txt02FurnitureCost;
        protected Button btn02;

        protected Label Label19;
        protected CheckBox chk03Yes;
        protected DropDownList ddl03Furnished;
        protected DropDownList ddl03Owned;
        protected DropDownList ddl03CityType;
        protected RadNumericTextBox txt03RentPaid;
        protected RadNumericTextBox txt03FurnitureCost;

        protected Button btnSubmit;

        protected Button btnCancel;

        #endregion

        #region Form Variables

        /// <summary>
        ///     IController Object of Controller.
        /// </summary>
        private IController controller;

        #endregion

        #region construstor

        public TDSDeclaration_RentFreeAcc()
        {
        }

        #endregion

        #region Eventss

        /// <summary>
        /// These four properties read query-string values through QS on every access; EmpID,
        /// TdsYear and TanReg identify the declaration for both fetch and save.
        /// </summary>
        public string PageType
        {
            get { return this.QS("PageType"); }
        }

        public string EmpID
        {
            get { return this.QS("EmpID"); }
        }

        public string TdsYear
        {
            get { return this.QS("TdsYear"); }
        }

        public string TanReg
        {
            get { return this.QS("TanReg"); }
        }

        /// <summary>
        ///     PageLoad Event
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the check fails, only a failure message is shown and controller stays null;
            // OnPreRender relies on that null to skip loading data.
            if (TDSFunctions.checkIfAllowed(this.EmpID) == false)
            {
                this.ShowMessage(this.ActionMessage1, Result.Failure, "You are not allowed to view this screen", "You are not allowed to view this screen", "");
            }
            else
            {
                // The model is attached before any Load or Create call, because RenderView later
                // reads its DataSource as the fetched table.
                this.controller = new C_Default(this);
                this.controller.DataModel = new M_TDSDeclarationRentFreeAcc();
                // Cancel runs the client-side Close() script on click instead of posting back.
                this.btnCancel.Attributes.Add("onclick", "Close();");

                // Setting Permissions for the page.  
                if (!IsPostBack)
                {
                    // Submit visibility comes from the permission check and is set only on the
                    // first request, not recomputed on postbacks.
                    this.btnSubmit.Visible = this.SetPermissions("21016");
                }
            }
        }

        /// <summary>
        ///     PreRender event
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // Loading happens in PreRender, after control events, and only on the first request,
            // so a postback keeps the values the user entered instead of refilling them from
            // stored data.
            if (!IsPostBack && this.controller != null)
            {
                this.LoadData();
            }

            base.OnPreRender(e);
        }

        #endregion

        #region Methods

        /// <summary>
        ///     To Execute Load Event from IController.
        /// </summary>
        protected void LoadData()
        {
            // A fresh Hash replaces any earlier one; the action value fetch is what RenderView
            // checks before filling controls, and the three identifiers select the stored
            // declaration.
            this.Hash = new System.Collections.Specialized.HybridDictionary();
            // Set where to save/return data
            this.Hash["ReturnType"] = "DataTable";
            this.Hash["action"]     = "fetch";

            this.Hash["EmpID"]   = this.EmpID;
            this.Hash["TdsYear"] = this.TdsYear;
            this.Hash["TanReg"]  = this.TanReg;
            this.controller.Load(this.Hash);
        }
        #endregion

        #region IView Methods

        void IView.Initialize()
        {
        }

        /// <summary>
        ///     Message dhow event
        /// </summary>
        void IView.Notify(string message, string action, Result status, string statusInfo)
        {
            if (status == Result.Success)
            {
                // A successful result closes the window instead of showing a message; any other
                // status is shown in ActionMessage1.
                Window.Close(this, String.Empty);
            }
            else
            {
                this.ShowMessage(this.ActionMessage1, status, message, action, statusInfo);
            }
        }

        void IView.RenderView(object renderObject)
        {
            // Both casts throw InvalidCastException if the controller passes a render object other
            // than a HybridDictionary or a DataSource other than a DataTable.
            this.Hash = (System.Collections.Specialized.HybridDictionary)renderObject;
            System.Data.DataTable d = (System.Data.DataTable)this.controller.DataModel.DataSource;
            System.Data.DataView dv = d.DefaultView;

            // Only a fetch result fills the form; any other action, such as the save sent by
            // btnSubmit_Click, leaves the controls untouched.
            if (Conversion.C.Str(this.Hash["action"]) == "fetch")
            {
                // Months 1 to 12 are matched to rows by PayrollMonth; the two branches differ only
                // in zero-padding the control ID, so i = 4 gives chk04Yes and i = 11 gives
                // chk11Yes.
                for (int i = 1; i <= 12; i++)
                {
                    if (i < 10)
                    {
                        dv.RowFilter        = string.Empty;
                        // Filtering the table's DefaultView leaves only the rows for month i; just
                        // the first is used, and a month with no row keeps the controls' markup
                        // defaults.
                        dv.RowFilter        = "PayrollMonth=" + i;
                        if (dv.Count != 0)
                        {
                            this.SetBoolData((CheckBox)FindControlRecursive(this.pnlControl, "chk0" + i + "Yes"), dv[0]["TenantStay"]);
                            // Furnished is turned into Y or N before it is set on the dropdown,
                            // while Owned and CityType receive the stored column value as it is.
                            this.SetTextData((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + i + "Furnished"), Conversion.C.Bool(dv[0]["Furnished"]) ? "Y" : "N");
                            this.SetTextData((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + i + "Owned"), dv[0]["LandlordOwner"]);
                            this.SetTextData((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + i + "CityType"), dv[0]["HraCityType"]);
                            this.SetTextData((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt0" + i + "RentPaid"), dv[0]["RentPaid"]);
                            this.SetTextData((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt0" + i + "FurnitureCost"), dv[0]["FurnitureCost"]);
                        }    
                    }
                    else
                    {
                        dv.RowFilter        = string.Empty;
                        dv.RowFilter        = "PayrollMonth=" + i;
                        if (dv.Count != 0)
                        {
                            // Same mapping as the branch above, with the two-digit month used
                            // directly in each control ID.
                            this.SetBoolData((CheckBox)FindControlRecursive(this.pnlControl, "chk" + i + "Yes"), dv[0]["TenantStay"]);
                            this.SetTextData((DropDownList)FindControlRecursive(this.pnlControl, "ddl" + i + "Furnished"), Conversion.C.Bool(dv[0]["Furnished"]) ? "Y" : "N");
                            this.SetTextData((DropDownList)FindControlRecursive(this.pnlControl, "ddl" + i + "Owned"), dv[0]["LandlordOwner"]);
                            this.SetTextData((DropDownList)FindControlRecursive(this.pnlControl, "ddl" + i + "CityType"), dv[0]["HraCityType"]);
                            this.SetTextData((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt" + i + "RentPaid"), dv[0]["RentPaid"]);
                            this.SetTextData((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt" + i + "FurnitureCost"), dv[0]["FurnitureCost"]);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        ///     btnSubmit click event
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Row r of the array holds month r + 1, with columns for the month number, the
            // tenant-stay flag, the Furnished, Owned and CityType selected values, the rent paid
            // text and the furniture cost text.
            string[,] declaration = new String[12, 7];
            
            // i runs from 3 to 14 so months are read April first; i up to 11 writes row i for
            // month i + 1, and i from 12 to 14 wraps to rows 0 to 2 for months 1 to 3. Example: i
            // = 3 reads chk04Yes into row 3 as month 4, and i = 12 reads chk01Yes into row 0 as
            // month 1, so each of the 12 rows is written exactly once.
            for (int i = 3; i <= 14; i++)
            {
                if (i <= 11)
                {
                    // i below 9 means month i + 1 is at most 9 and needs the 0 prefix in its
                    // control ID; i from 9 to 11 covers months 10 to 12 without it.
                    if (i < 9)
                    {
                        declaration[i, 0] = Conversion.C.Str(i + 1);
                        // The checkbox state is stored as the string form of an integer rather
                        // than as a boolean.
                        declaration[i, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(this.pnlControl, "chk0" + (i + 1) + "Yes")).Checked).ToString();
                        declaration[i, 2] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + (i + 1) + "Furnished")).SelectedValue;
                        declaration[i, 3] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + (i + 1) + "Owned")).SelectedValue;
                        declaration[i, 4] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + (i + 1) + "CityType")).SelectedValue;
                        // The numeric boxes contribute their raw Text, which is passed on without
                        // parsing.
                        declaration[i, 5] = ((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt0" + (i + 1) + "RentPaid")).Text;
                        declaration[i, 6] = ((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt0" + (i + 1) + "FurnitureCost")).Text;
                    }
                    else
                    {
                        declaration[i, 0] = Conversion.C.Str(i + 1);
                        declaration[i, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(this.pnlControl, "chk" + (i + 1) + "Yes")).Checked).ToString();
                        declaration[i, 2] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl" + (i + 1) + "Furnished")).SelectedValue;
                        declaration[i, 3] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl" + (i + 1) + "Owned")).SelectedValue;
                        declaration[i, 4] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl" + (i + 1) + "CityType")).SelectedValue;
                        declaration[i, 5] = ((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt" + (i + 1) + "RentPaid")).Text;
                        declaration[i, 6] = ((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt" + (i + 1) + "FurnitureCost")).Text;
                    }
                }
                else
                {
                    // Subtracting 12 maps i = 12, 13 and 14 back to months 1, 2 and 3 and to rows
                    // 0, 1 and 2.
                    declaration[i - 12, 0] = Conversion.C.Str(i + 1 - 12);
                    declaration[i - 12, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(this.pnlControl, "chk0" + (i + 1 - 12) + "Yes")).Checked).ToString();
                    declaration[i - 12, 2] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + (i + 1 - 12) + "Furnished")).SelectedValue;
                    declaration[i - 12, 3] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + (i + 1 - 12) + "Owned")).SelectedValue;
                    declaration[i - 12, 4] = ((DropDownList)FindControlRecursive(this.pnlControl, "ddl0" + (i + 1 - 12) + "CityType")).SelectedValue;
                    declaration[i - 12, 5] = ((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt0" + (i + 1 - 12) + "RentPaid")).Text;
                    declaration[i - 12, 6] = ((RadNumericTextBox)FindControlRecursive(this.pnlControl, "txt0" + (i + 1 - 12) + "FurnitureCost")).Text;
                }
            }
            // The save request carries the same three identifiers as the fetch plus the array
            // under declaration; because its action is save, RenderView would not refill the form
            // from this Hash.
            this.Hash = new System.Collections.Specialized.HybridDictionary();
            // Set where to save/return data
            this.Hash["ReturnType"] = "DataTable";
            this.Hash["action"]     = "save";
            this.Hash["EmpID"]      = this.EmpID;
            this.Hash["TdsYear"]    = this.TdsYear;
            this.Hash["TanReg"]     = this.TanReg;
            this.Hash["declaration"]= declaration;
            this.controller.Create(this.Hash);
        }
    }
}
