/*
 * Shows and saves a twelve-entry rent-free accommodation declaration for one employee, TDS year
 * and TAN registration, all taken from the query string. On the first request, pre-render builds a
 * keyed request and hands it to the controller created in Page_Load, and RenderView fills each
 * numbered set of controls from the matching TDS_M_ID row of the model's data. Submit reads the
 * same twelve control sets into a string grid and passes it to the controller's Create. Notify
 * closes the window on success or shows the result message otherwise. The shared Hash dictionary
 * is rebuilt before each controller call.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.IO;
using EasyPay.Controller;
using EasyPay.Model;

namespace IXTARIX.View
{
    public partial class TDSDeclaration_RentFreeAcc : EasyPay.View.BasePage, EasyPay.View.IView
    {
        #region " Private Members "
        /// <summary>
        /// Created afresh on every request in Page_Load, so it exists before pre-render and before
        /// any button event handler uses it.
        /// </summary>
        private IController controller;
        #endregion

        #region " Public Members "
        public string PageType
        {
            get
            {
                return this.QS("ps");
            }
        }

        /// <summary>
        /// The three values below go from the query string into every request sent to the
        /// controller, on both load and submit.
        /// </summary>
        public string EmpID
        {
            get
            {
                return this.QS("empid");
            }
        }

        public string TdsYear
        {
            get
            {
                return this.QS("tdsyear");
            }
        }

        public string TanReg
        {
            get
            {
                return this.QS("tanreg");
            }
        }
        #endregion

        #region " Event Handlers "

        protected void Page_Load(object sender, EventArgs e)
        {
            // Controller and model must be set here on every request, postbacks included, because
            // OnPreRender and btnSubmit_Click both call into the controller after this point.
            controller = new EasyPay.Controller.C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_TDSDeclarationRentFreeAcc();

            // Cancel runs the client script CancelClick, and the value it returns decides whether
            // the postback goes ahead.
            btnCancel.Attributes.Add("onclick", "return CancelClick();");
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Loading only on the first request keeps the values the user posted back from being
            // overwritten by stored ones.
            if (!this.IsPostBack)
            {
                LoadData();
            }
            base.OnPreRender(e);
        }
        #endregion

        #region " Data Methods "
        protected void LoadData()
        {
            Hash = new System.Collections.Specialized.HybridDictionary();
            // RenderView fills controls only when the PC key comes back holding this page's name.
            Hash["PG"] = "TDS";
            Hash["PC"] = "TDSDeclaration_RentFreeAcc";

            Hash["empid"] = EmpID;
            Hash["tdsyear"] = TdsYear;
            Hash["tanreg"] = TanReg;
            controller.Load(Hash);
        }
        #endregion

        #region " IView Members "
        void EasyPay.View.IView.Initialize()
        {
        }

        void EasyPay.View.IView.Notify(string part, string item, Enums.Result result, string by)
        {
            // On success the window closes with an empty value; any other result is shown in
            // ActionMessage1 along with the part, item and by values.
            if (result == Enums.Result.Success)
            {
                Window.Close(this, string.Empty);
            }
            else
            {
                this.ShowMessage(ActionMessage1, result, part, item, by);
            }
        }

        void EasyPay.View.IView.RenderView(object view)
        {
            // The dictionary passed back is used only for its PC key, which guards the filling
            // below; the rows themselves come from the model's DataSource.
            Hash = (System.Collections.Specialized.HybridDictionary)view;
            DataTable dt = (DataTable)controller.DataModel.DataSource;
            DataView dv = dt.DefaultView;

            if (Conversion.C.Str(Hash["PC"]) == "TDSDeclaration_RentFreeAcc")
            {
                // Control IDs use two-digit numbers, so 1 to 9 get a leading zero (chk03Yes for
                // 3), while 10 to 12 do not (chk11Yes).
                for (int i = 1; i <= 12; i++)
                {
                    if (i < 10)
                    {
                        // The old filter is cleared before each new one is set. Only the first
                        // matching row is used, and a number with no row leaves its controls
                        // unchanged.
                        dv.RowFilter = string.Empty;
                        dv.RowFilter = "TDS_M_ID = 0" + i;

                        if (dv.Count != 0)
                        {
                            // Columns 5 to 10 of the row map in order to the tick box, furnished,
                            // owned, city type, rent paid and furniture cost controls.
                            this.SetBoolData((CheckBox)FindControlRecursive(pnlControl, "chk0" + i + "Yes"), dv[0][5]);
                            // A true value in column 6 selects Unfurnished, and anything else
                            // selects Furnished.
                            this.SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl0" + i + "Furnished"), (Conversion.C.Bool(dv[0][6]) ? "Unfurnished" : "Furnished"));
                            this.SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl0" + i + "Owned"), dv[0][7]);
                            this.SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl0" + i + "CityType"), dv[0][8]);
                            this.SetTextData((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + i + "RentPaid"), dv[0][9]);
                            this.SetTextData((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + i + "FurnitureCost"), dv[0][10]);
                        }
                    }
                    else
                    {
                        dv.RowFilter = string.Empty;
                        dv.RowFilter = "TDS_M_ID = " + i;

                        if (dv.Count != 0)
                        {
                            this.SetBoolData((CheckBox)FindControlRecursive(pnlControl, "chk" + i + "Yes"), dv[0][5]);
                            this.SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl" + i + "Furnished"), (Conversion.C.Bool(dv[0][6]) ? "Unfurnished" : "Furnished"));
                            this.SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl" + i + "Owned"), dv[0][7]);
                            this.SetTextData((DropDownList)FindControlRecursive(pnlControl, "ddl" + i + "CityType"), dv[0][8]);
                            this.SetTextData((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + i + "RentPaid"), dv[0][9]);
                            this.SetTextData((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + i + "FurnitureCost"), dv[0][10]);
                        }
                    }
                }
            }

        }
        #endregion
        #region Submit Click
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Each of the twelve rows holds one numbered control set: a TDS_M_ID filter text, the
            // tick box as an integer string, three drop-down selected values and two numeric
            // texts.
            string[,] arr = new string[12, 7];
            // The loop starts at 3, so numbers are read from 4 upward and then wrap. For i from 3
            // to 11, row i is filled with number i + 1; for i from 12 to 14, rows 0 to 2 are
            // filled with numbers 1 to 3. Row r therefore always holds number r + 1. For example,
            // i = 12 writes row 0 from chk01Yes as TDS_M_ID = 1.
            for (int i = 3; i <= 3 + 11; i++)
            {
                if (i <= 3 + 11 - 3)
                {
                    // Up to i = 8 the number is 9 or less and the IDs need the zero prefix; i = 9
                    // to 11 gives 10 to 12 without it.
                    if (i < 9)
                    {
                        // Unlike the filter built in RenderView, the stored filter text never
                        // carries the zero prefix.
                        arr[i, 0] = "TDS_M_ID = " + (i + 1);
                        arr[i, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk0" + (i + 1) + "Yes")).Checked).ToString(); ;
                        arr[i, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1) + "Furnished")).SelectedValue;
                        arr[i, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1) + "Owned")).SelectedValue;
                        arr[i, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1) + "CityType")).SelectedValue;
                        arr[i, 5] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1) + "RentPaid")).Text;
                        arr[i, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1) + "FurnitureCost")).Text;
                    }
                    else
                    {
                        arr[i, 0] = "TDS_M_ID = " + (i + 1);
                        arr[i, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk" + (i + 1) + "Yes")).Checked).ToString(); ;
                        arr[i, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1) + "Furnished")).SelectedValue;
                        arr[i, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1) + "Owned")).SelectedValue;
                        arr[i, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1) + "CityType")).SelectedValue;
                        arr[i, 5] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + (i + 1) + "RentPaid")).Text;
                        arr[i, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + (i + 1) + "FurnitureCost")).Text;
                    }

                }
                else
                {
                    // Numbers 1 to 3 all take the zero-prefixed IDs.
                    arr[i - 12, 0] = "TDS_M_ID = " + Conversion.C.Str(i + 1 - 12);
                    arr[i - 12, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk0" + (i + 1 - 12) + "Yes")).Checked).ToString(); ;
                    arr[i - 12, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12) + "Furnished")).SelectedValue;
                    arr[i - 12, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12) + "Owned")).SelectedValue;
                    arr[i - 12, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12) + "CityType")).SelectedValue;
                    arr[i - 12, 5] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1 - 12) + "RentPaid")).Text;
                    arr[i - 12, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1 - 12) + "FurnitureCost")).Text;
                }
            }
            Hash = new System.Collections.Specialized.HybridDictionary();
            Hash["PG"] = "TDS";
            Hash["PC"] = "TDSDeclaration_RentFreeAcc";

            Hash["empid"] = EmpID;
            Hash["tdsyear"] = TdsYear;
            Hash["tanreg"] = TanReg;
            // The grid is sent under the record key alongside the same keys LoadData uses.
            Hash["record"] = arr;
            controller.Create(Hash);
        }
        #endregion
    }
}
