/*
 * Code-behind for a popup that edits twelve monthly amounts, April to March, for one declaration.
 * Its Mode is either DeclaredMonthly or MadeMonthly. On the first request the amounts come from
 * session data saved by an earlier submit, or else from a Get_Monthly request whose rows
 * RenderView spreads across the month boxes. Submitting sums the months and stores the total, the
 * month dictionary and the mode in session. It then closes the window with an OnSaveMonthlyAdd
 * call that carries the total and the mode. TDSDeclaration_DeclarationListAdd clears these session
 * keys and later reads them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Data;

using IXTARIX.Model;
using EasyPay;

namespace IXTARIX.View
{
    public partial class TDSDeclaration_Monthly : EasyPay.View.BasePage, EasyPay.View.IView
    {
        #region Variables
        EasyPay.Controller.IController Controller;
        #endregion

        #region Properties
        public string PageType
        {
            get { return QS("PageType"); }
        }

        public string DeclarationID
        {
            get { return QS("DeclarationID"); }
        }

        public string Mode
        {
            get { return QS("Mode"); }
        }
        #endregion

        #region Events

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            Controller = new EasyPay.Controller.C_Default(this);
            Controller.DataModel = new M_TDSDeclarationList();

            btnCancel.Attributes.Add("onclick", "javascript:CloseAndPostBack();");

            if (!IsPostBack)
            {
                // Values load only on the first request. For Add or Edit, figures already in
                // session for this Mode take precedence over the stored ones, so reopening the
                // popup shows what was last submitted.
                if (PageType == "Add" || PageType == "Edit")
                {
                    if (Mode == "DeclaredMonthly" && HttpContext.Current.Session["DeclaredMonthlyData"] != null)
                    {
                        LoadDataInAddMode();
                    }
                    else if (Mode == "MadeMonthly" && HttpContext.Current.Session["MadeMonthlyData"] != null)
                    {
                        LoadDataInAddMode();
                    }
                    else
                    {
                        // When session holds nothing for this Mode, the stored monthly rows are
                        // fetched by DeclarationID and applied in RenderView.
                        Hash = new HybridDictionary();
                        Hash["Mode"] = "Q";
                        Hash["Type"] = "Get_Monthly";
                        Hash["DeclarationID"] = DeclarationID;
                        if (!IsPostBack)
                        {
                            Controller.Load(Hash);
                        }
                    }
                    SetTextData(btnSubmit, "Update");
                }
                else if (PageType == "Copy")
                {
                    // Copy always loads from session, so with no saved figures the boxes stay as
                    // they are.
                    LoadDataInAddMode();
                    SetTextData(btnSubmit, "Save");
                }
            }
        }

        /// <summary>
        /// Any Mode other than DeclaredMonthly reads MadeMonthlyData. With no dictionary in
        /// session, nothing is changed.
        /// </summary>
        protected void LoadDataInAddMode()
        {
            HybridDictionary Details = null;
            if (Mode == "DeclaredMonthly")
            {
                if (HttpContext.Current.Session["DeclaredMonthlyData"] != null)
                {
                    Details = (HybridDictionary)HttpContext.Current.Session["DeclaredMonthlyData"];
                }
            }
            else
            {
                if (HttpContext.Current.Session["MadeMonthlyData"] != null)
                {
                    Details = (HybridDictionary)HttpContext.Current.Session["MadeMonthlyData"];
                }
            }
            if (Details != null)
            {
                // Controls are numbered by calendar month, so txt04 is April and txt01 is January,
                // while the entries run in April-to-March order.
                txt04.Text = Conversion.C.Str(Details["April"]);
                txt05.Text = Conversion.C.Str(Details["May"]);
                txt06.Text = Conversion.C.Str(Details["June"]);
                txt07.Text = Conversion.C.Str(Details["July"]);
                txt08.Text = Conversion.C.Str(Details["August"]);
                txt09.Text = Conversion.C.Str(Details["September"]);
                txt10.Text = Conversion.C.Str(Details["October"]);
                txt11.Text = Conversion.C.Str(Details["November"]);
                txt12.Text = Conversion.C.Str(Details["December"]);
                txt01.Text = Conversion.C.Str(Details["January"]);
                txt02.Text = Conversion.C.Str(Details["February"]);
                txt03.Text = Conversion.C.Str(Details["March"]);
            }
        }
        #endregion




        #region Button Events
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Double Amount = 0;

            HybridDictionary Details = new HybridDictionary();
            // A blank box is stored as "0.00", so every month key is present and adds nothing to
            // the total.
            Details["April"] = txt04.Text == string.Empty ? "0.00" : txt04.Text;
            Details["May"] = txt05.Text == string.Empty ? "0.00" : txt05.Text;
            Details["June"] = txt06.Text == string.Empty ? "0.00" : txt06.Text;
            Details["July"] = txt07.Text == string.Empty ? "0.00" : txt07.Text;
            Details["August"] = txt08.Text == string.Empty ? "0.00" : txt08.Text;
            Details["September"] = txt09.Text == string.Empty ? "0.00" : txt09.Text;
            Details["October"] = txt10.Text == string.Empty ? "0.00" : txt10.Text;
            Details["November"] = txt11.Text == string.Empty ? "0.00" : txt11.Text;
            Details["December"] = txt12.Text == string.Empty ? "0.00" : txt12.Text;
            Details["January"] = txt01.Text == string.Empty ? "0.00" : txt01.Text;
            Details["February"] = txt02.Text == string.Empty ? "0.00" : txt02.Text;
            Details["March"] = txt03.Text == string.Empty ? "0.00" : txt03.Text;

            // Sums the twelve values. For example, April "100", May "250.5" and the rest blank
            // give 350.5.
            foreach (System.Collections.DictionaryEntry Detail in Details)
            {
                Amount = Amount + Conversion.C.Dbl(Detail.Value);
            }
            // The total is stored under this key for either mode, so it holds whichever popup was
            // submitted last.
            HttpContext.Current.Session["DeclarationMonthlyData"] = Amount;
            if (Mode == "DeclaredMonthly")
            {
                HttpContext.Current.Session["DeclaredMonthlyData"] = Details;
            }
            else if (Mode == "MadeMonthly")
            {
                HttpContext.Current.Session["MadeMonthlyData"] = Details;
            }
            // InsertMonthly on the list page sends this value as PageType, so it tells the save
            // which monthly set was last edited.
            HttpContext.Current.Session["ActionModeData"] = Mode;

            // The total is written into the script with default number formatting.
            // JavaScriptStringEncode escapes quotes and backslashes so Mode stays inside its
            // quoted literal.
            Window.Close(this, "OnSaveMonthlyAdd(" + Amount + ",'"+ HttpUtility.JavaScriptStringEncode(Mode) + "');");
        }




        #endregion

        #endregion


        #region IView Members
        void EasyPay.View.IView.Initialize()
        {
        }

        void EasyPay.View.IView.Notify(string Message, string Caption, EasyPay.Enums.Result Result, string Mode)
        {
            if (Result == Enums.Result.Yes)
            {
                // A Yes result closes the popup and passes "true" back; any other result is shown
                // in ActionMessage1.
                Window.Close(this, "true");
            }
            else
            {
                ShowMessage(ActionMessage1, Result, Message, Caption, Mode);
            }
        }

        void EasyPay.View.IView.RenderView(object e)
        {
            Hash = (HybridDictionary)e;
            if (Conversion.C.Str(Hash["Action"]) == "Get_Monthly")
            {
                DataTable dtabDeclaredMonth = (DataTable)Controller.DataModel.DataSource;
                DataView Dv = dtabDeclaredMonth.DefaultView;
                // Each month is looked up by ActualMonth 1 to 12, and only the first matching row
                // is used.
                for (Int32 i = 1; i <= 12; i++)
                {
                    // Months below 10 need a leading zero to match the control IDs, e.g. i=4 finds
                    // txt04 while i=11 finds txt11.
                    if (i < 10)
                    {
                        Dv.RowFilter = "ActualMonth = " + i;
                        // A month with no matching row keeps whatever its box already shows.
                        // DeclaredMonthly takes FPAmount, MadeMonthly takes Amount, and any other
                        // Mode fills nothing.
                        if (Dv.Count > 0)
                        {
                            if(Mode == "DeclaredMonthly")
                                SetTextData((Telerik.Web.UI.RadNumericTextBox)FindControlRecursive(pnlControls, "txt0" + i), Dv == null ? 0 : Conversion.C.Dbl(Dv[0]["FPAmount"]));
                            else if(Mode == "MadeMonthly")
                                SetTextData((Telerik.Web.UI.RadNumericTextBox)FindControlRecursive(pnlControls, "txt0" + i), Dv == null ? 0 : Conversion.C.Dbl(Dv[0]["Amount"]));
                        }
                        // Resetting the filter after each month leaves the table's DefaultView
                        // unfiltered once the loop ends.
                        Dv.RowFilter = string.Empty;
                    }
                    else
                    {
                        Dv.RowFilter = "ActualMonth = " + i;
                        if (Dv.Count > 0)
                        {
                            if (Mode == "DeclaredMonthly")
                                SetTextData((Telerik.Web.UI.RadNumericTextBox)FindControlRecursive(pnlControls, "txt" + i), Dv == null ? 0 : Conversion.C.Dbl(Dv[0]["FPAmount"]));
                            else if (Mode == "MadeMonthly")
                                SetTextData((Telerik.Web.UI.RadNumericTextBox)FindControlRecursive(pnlControls, "txt" + i), Dv == null ? 0 : Conversion.C.Dbl(Dv[0]["Amount"]));
                        }
                        Dv.RowFilter = string.Empty;
                    }
                }
            }            
        }
        #endregion
    }
}
