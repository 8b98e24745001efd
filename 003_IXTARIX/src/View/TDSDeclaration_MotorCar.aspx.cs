/*
 * Monthly motor car declaration page for one employee, TDS year and TAN registration, read from
 * the query string, with one row of controls per month. On the first request Page_Load asks the
 * controller for the dropdown lists and OnPreRender asks it for the saved rows. RenderView tells
 * the two replies apart by the DataType key of the dictionary it receives: it keeps the lists in
 * DDL_data and writes the saved rows into the month controls. Submitting gathers the twelve month
 * rows into a string grid for the controller's Create, and Notify closes the window on success or
 * shows a message. Controls are found by names built from a two-digit month, so the markup names
 * and these string patterns must match.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using Telerik.Web.UI;

using System.Collections.Specialized;

using EasyPay.Model;
using EasyPay.View;
using EasyPay.Controller;

namespace IXTARIX.View
{
    public partial class TDSDeclaration_MotorCar : EasyPay.View.BasePage, EasyPay.View.IView
    {
        /// <summary>
        /// Controller rebuilt on every request in Page_Load; every load, render and save goes
        /// through it and its DataModel.
        /// </summary>
        private EasyPay.Controller.IController zg;

        #region Properties
        /// <summary>
        /// Dropdown lists from the DDL load: table 0 owner, 1 usage, 2 cubic capacity, 3 chauffeur,
        /// each read through its FixVal and FixDisplay columns. Only RenderView sets it, and only
        /// on a first request, so it is null on postbacks.
        /// </summary>
        public DataSet DDL_data;

        /// <summary>
        /// Get Query String Value for PageType
        /// </summary>
        public string PageType
        {
            get
            {
                return QS("pagetype");
            }
        }

        /// <summary>
        /// Together with TdsYear and TanReg, this query string value is sent with both the load and
        /// the save.
        /// </summary>
        public string EmpID
        {
            get
            {
                return QS("EMP_ID");
            }
        }

        public string TdsYear
        {
            get
            {
                return QS("TDS_YEAR");
            }
        }

        public string TanReg
        {
            get
            {
                return QS("TAN_REGN_NO");
            }
        }
        #endregion Properties

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The data model must be set before any Load or Create, since RenderView reads
            // zg.DataModel.DataSource.
            zg = new C_Default(this);
            zg.DataModel = new IXTARIX.Model.M_TDSDeclarationMotorCar();

            // Added on every request, so the cancel button always runs
            // setHiddenCancelReferenced(false) in the browser.
            btnCancel.Attributes.Add("onclick", "setHiddenCancelReferenced(false)");

            if (!IsPostBack)
            {
                LoadDdl();
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!IsPostBack)
            {
                // Saved values are requested after Page_Load has requested the lists. This happens
                // only on the first request, so a postback does not overwrite what the user
                // entered.
                LoadData();
            }
            base.OnPreRender(e);
        }

        protected void LoadDdlData(Object sender, EventArgs e)
        {
            // Postbacks skip this because DDL_data is filled only on the first request.
            if (!IsPostBack)
            {
                DropDownList ddl = (DropDownList)sender;

                // The list is chosen by the ID suffix, so ddl04Owner and ddl01Owner both get table
                // 0. An ID that matches none of the four suffixes is left unfilled.
                if (ddl.ID.EndsWith("Owner"))
                {
                    SetListData(ddl, DDL_data.Tables[0], "FixVal", "FixDisplay");
                    PreSeedList(ddl, false, "-1", "0", null);
                }
                else if (ddl.ID.EndsWith("Usage"))
                {
                    SetListData(ddl, DDL_data.Tables[1], "FixVal", "FixDisplay");
                    PreSeedList(ddl, false, "-1", "0", null);
                }
                else if (ddl.ID.EndsWith("CubicCapacity"))
                {
                    SetListData(ddl, DDL_data.Tables[2], "FixVal", "FixDisplay");
                    PreSeedList(ddl, false, "-1", "0", null);
                }
                else if (ddl.ID.EndsWith("ChaufferProvided"))
                {
                    SetListData(ddl, DDL_data.Tables[3], "FixVal", "FixDisplay");
                    PreSeedList(ddl, false, "-1", "0", null);
                }
            }
        }
        #endregion Events

        #region Methods
        protected void LoadData()
        {
            // Hash is the inherited request dictionary. The DataTypeSingle marker routes the reply
            // in RenderView to the month controls.
            Hash = new HybridDictionary();
            Hash[GenKeys.SPName] = GenKeys.SPName_TDSMotorCar;
            Hash[GenKeys.DataType] = GenKeys.DataTypeSingle;

            Hash["EMP_ID"] = EmpID;
            Hash["TDS_YEAR"] = TdsYear;
            Hash["TAN_REGN_NO"] = TanReg;

            zg.Load(Hash);
        }

        protected void LoadDdl()
        {
            // The list request carries only the procedure name and the DDL marker, with no
            // employee keys.
            Hash = new HybridDictionary();
            Hash[GenKeys.SPName] = GenKeys.SPName_TDSMotorCar;
            Hash[GenKeys.DataType] = GenKeys.DataTypeDDL;
            zg.Load(Hash);
        }
        #endregion Methods

        #region IView Members
        void IView.Initialize()
        {
        }

        void IView.Notify(string code, string diagnostic, Enums.Result eResult, string message)
        {
            // On success the window closes and no message is shown.
            if (eResult == Enums.Result.Success)
            {
                BasePage.Window.Close(this, string.Empty);
                return;
            }

            ShowMessage(ActionMessage1, eResult, code, diagnostic, message);
        }

        void IView.RenderView(object objResultData)
        {
            Hash = (HybridDictionary)objResultData;
            // DDL replies only store the DataSet, and Single replies fill the month rows. Any
            // other marker falls through, and nothing happens.
            if (Conversion.C.Str(Hash[GenKeys.DataType]) == GenKeys.DataTypeDDL)
            {
                DDL_data = (DataSet)zg.DataModel.DataSource;
                return;
            }

            if (Conversion.C.Str(Hash[GenKeys.DataType]) == GenKeys.DataTypeSingle)
            {
                DataTable dt = (DataTable)zg.DataModel.DataSource;
                DataView dv = dt.DefaultView;

                string sMM = string.Empty;
                // i runs 4 to 15 to visit the months from April to March. 4..9 become 04..09,
                // 10..12 stay as they are, and 13..15 wrap to 01..03; for example, i = 13 gives
                // "0" + 1 = "01".
                for (int i = 4; i <= 15; i++)
                {
                    if (i < 10)
                    {
                        sMM = "0" + i.ToString();
                    }
                    else if (i < 13)
                    {
                        sMM = i.ToString();
                    }
                    else if (i <= 15)
                    {
                        sMM = "0" + (i - 12).ToString();
                    }

                    dv.RowFilter = string.Empty;
                    // Selects this month's row. A month with no row leaves its controls untouched.
                    dv.RowFilter = "MM = " + sMM;
                    if (dv.Count > 0)
                    {
                        SetBoolData(FindControlRecursive(pnlControl, "chk" + sMM + "Yes") as WebControl, dv[0]["YES"]);
                        // A stored 0 in a list column counts as no choice and leaves the
                        // dropdown's current selection.
                        if (Conversion.C.Str(dv[0]["OWNER"]) != "0")
                        {
                            SetTextData(FindControlRecursive(pnlControl, "ddl" + sMM + "Owner") as DropDownList, dv[0]["OWNER"]);
                        }

                        if (Conversion.C.Str(dv[0]["USAGE"]) != "0")
                        {
                            SetTextData(FindControlRecursive(pnlControl, "ddl" + sMM + "Usage") as DropDownList, dv[0]["USAGE"]);
                        }

                        if (Conversion.C.Str(dv[0]["CUBIC"]) != "0")
                        {
                            SetTextData(FindControlRecursive(pnlControl, "ddl" + sMM + "CubicCapacity") as DropDownList, dv[0]["CUBIC"]);
                        }

                        if (Conversion.C.Str(dv[0]["CHARFFEUR"]) != "0")
                        {
                            SetTextData(FindControlRecursive(pnlControl, "ddl" + sMM + "ChaufferProvided") as DropDownList, dv[0]["CHARFFEUR"]);
                        }

                        // Unlike the lists, both amounts are written even when they are zero.
                        SetTextData(FindControlRecursive(pnlControl, "txt" + sMM + "AmountReimbursed") as RadNumericTextBox, dv[0]["AMT_REIMB"]);
                        SetTextData(FindControlRecursive(pnlControl, "txt" + sMM + "OtherNormalWearAndTear") as RadNumericTextBox, dv[0]["OtherNormalWearAndTear"]);
                    }
                }  
            }
        }
        #endregion IView Members
        #region Button
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Twelve rows, one per calendar month, where the row index is the month minus 1. The
            // eight columns hold the month code, the checkbox as an int, owner, usage, cubic
            // capacity, chauffeur, amount reimbursed and other wear and tear.
            string[,] obj = new string[12, 8];

            // i runs 3 to 14 in April-to-March order. i 3..8 fill rows 3..8 with months 04..09, i
            // 9..11 fill rows 9..11 with 10..12, and i 12..14 fill rows 0..2 with 01..03.
            for (int i = 3; i <= 14; i++)
            {
                if (i <= 11)
                {
                    if (i < 9)
                    {
                        obj[i, 0] = "0" + (i + 1).ToString();
                        // Each control is found by name and cast directly, so a renamed or missing
                        // control throws here instead of being skipped.
                        obj[i, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk0" + (i + 1).ToString() + "Yes")).Checked).ToString();
                        obj[i, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1).ToString() + "Owner")).SelectedValue;
                        obj[i, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1).ToString() + "Usage")).SelectedValue;
                        obj[i, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1).ToString() + "CubicCapacity")).SelectedValue;
                        obj[i, 5] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1).ToString() + "ChaufferProvided")).SelectedValue;
                        obj[i, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1).ToString() + "AmountReimbursed")).Text;
                        obj[i, 7] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1).ToString() + "OtherNormalWearAndTear")).Text;
                    }
                    else
                    {
                        obj[i, 0] = Conversion.C.Str(i + 1);
                        obj[i, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk" + (i + 1).ToString() + "Yes")).Checked).ToString();
                        obj[i, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1).ToString() + "Owner")).SelectedValue;
                        obj[i, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1).ToString() + "Usage")).SelectedValue;
                        obj[i, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1).ToString() + "CubicCapacity")).SelectedValue;
                        obj[i, 5] = ((DropDownList)FindControlRecursive(pnlControl, "ddl" + (i + 1).ToString() + "ChaufferProvided")).SelectedValue;
                        obj[i, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + (i + 1).ToString() + "AmountReimbursed")).Text;
                        obj[i, 7] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt" + (i + 1).ToString() + "OtherNormalWearAndTear")).Text;
                    }
                }
                else
                {
                    // Subtracting 12 wraps January to March into rows 0..2; for example, i = 12
                    // gives row 0, month 01.
                    obj[i - 12, 0] = "0" + Conversion.C.Str(i + 1 - 12);
                    obj[i - 12, 1] = Conversion.C.Int(((CheckBox)FindControlRecursive(pnlControl, "chk0" + (i + 1 - 12).ToString() + "Yes")).Checked).ToString();
                    obj[i - 12, 2] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12).ToString() + "Owner")).SelectedValue;
                    obj[i - 12, 3] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12).ToString() + "Usage")).SelectedValue;
                    obj[i - 12, 4] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12).ToString() + "CubicCapacity")).SelectedValue;
                    obj[i - 12, 5] = ((DropDownList)FindControlRecursive(pnlControl, "ddl0" + (i + 1 - 12).ToString() + "ChaufferProvided")).SelectedValue;
                    obj[i - 12, 6] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1 - 12).ToString() + "AmountReimbursed")).Text;
                    obj[i - 12, 7] = ((RadNumericTextBox)FindControlRecursive(pnlControl, "txt0" + (i + 1 - 12).ToString() + "OtherNormalWearAndTear")).Text;
                }
            }

            Hash = new HybridDictionary();
            Hash[GenKeys.SPName] = GenKeys.SPName_TDSMotorCar;
            Hash[GenKeys.DataType] = GenKeys.DataTypeAdd;

            Hash["EMP_ID"] = EmpID;
            Hash["TDS_YEAR"] = TdsYear;
            Hash["TAN_REGN_NO"] = TanReg;
            // The whole grid goes under the Others key, alongside the DataTypeAdd marker and the
            // same three identifying keys that LoadData sends.
            Hash["Others"] = obj;
            zg.Create(Hash);
        }
        #endregion Button
    }
}
