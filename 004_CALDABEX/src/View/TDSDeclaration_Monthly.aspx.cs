/*
 * Edits twelve monthly amounts for one declaration in a popup and passes them back through session
 * state. Mode from the query string, "Declared" or "Made", selects which session key and which
 * database column are used. On the first request, Edit and Copy take the amounts from session when
 * that mode already has saved data, and otherwise from the controller by DeclarationID. Delete
 * mode reads only from session. Submit stores the amounts and their total in session and closes
 * the window with a result string carrying the total and the mode.
 */
using System;
using System.Web.UI;
using System.Collections;
using EasyPay.View;
using EasyPay.Utils;
using EasyPay.Controller;
using EasyPay.Model;
using static EasyPay.Enums;
using Conversion;
using System.Data;
using msg;
using System.Collections.Specialized;
using System.Web;
using Telerik.Web.UI;
using CALDABEX.Model;

namespace CALDABEX.View
{
    /// <summary>
    /// TDS Monthly Declaration Page
    /// </summary>
    public partial class TDSDeclaration_Monthly : BasePage, IView
    {
        /// <summary>
        /// Controller over the declaration-list model; here it serves only the
        /// GetMonthlyDeclarationList load.
        /// </summary>
        IController c;

        #region querystrings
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

        protected void Page_Load(object sender, EventArgs e)
        {
            c = new C_Default(this);
            c.DataModel = new M_TDSDeclarationList();
            btnCancel.Attributes.Add("onclick", "window.close();");

            // All loading happens on the first request only, so amounts typed before a postback
            // are not overwritten.
            if (!IsPostBack)
            {
                if (PageType == "Edit" || PageType == "Copy")
                {
                    // Session data wins over the database: once this mode has been submitted,
                    // reopening the popup shows those values instead of the stored ones.
                    if (Mode == "Declared" && HttpContext.Current.Session["DeclaredAmtDt"] != null)
                    {
                        LoadDataInAddMode();
                    }
                    else if (Mode == "Made" && HttpContext.Current.Session["MadeAmtDt"] != null)
                    {
                        LoadDataInAddMode();
                    }
                    else
                    {
                        Hash = new HybridDictionary();
                        Hash["Mode"] = "Load";
                        Hash["CommandType"] = "GetMonthlyDeclarationList";
                        Hash["DeclarationID"] = DeclarationID;

                        if (!IsPostBack)
                            c.Load(Hash);
                    }

                    // Submit on this page does not check the caption; it always writes to session.
                    SetTextData(btnSubmit, "Update");
                }
                else if (PageType == "Delete")
                {
                    LoadDataInAddMode();
                    SetTextData(btnSubmit, "Save");
                }
            }
        }

        /// <summary>
        /// Fills the twelve boxes from the session dictionary for the current mode. Mode "Declared"
        /// reads DeclaredAmtDt and every other value reads MadeAmtDt; when that key is null, the
        /// boxes keep their current text.
        /// </summary>
        protected void LoadDataInAddMode()
        {
            HybridDictionary dt = null;

            if (Mode == "Declared")
            {
                if (HttpContext.Current.Session["DeclaredAmtDt"] != null)
                {
                    dt = (HybridDictionary)HttpContext.Current.Session["DeclaredAmtDt"];
                }
            }
            else
            {
                if (HttpContext.Current.Session["MadeAmtDt"] != null)
                {
                    dt = (HybridDictionary)HttpContext.Current.Session["MadeAmtDt"];
                }
            }

            if (dt != null)
            {
                // Keys amnt_01 to amnt_12 map one to one to boxes txt01 to txt12, the same keys
                // btnSubmit_Click writes.
                txt04.Text = ValueConverter.Str(dt["amnt_04"]);
                txt05.Text = ValueConverter.Str(dt["amnt_05"]);
                txt06.Text = ValueConverter.Str(dt["amnt_06"]);
                txt07.Text = ValueConverter.Str(dt["amnt_07"]);
                txt08.Text = ValueConverter.Str(dt["amnt_08"]);
                txt09.Text = ValueConverter.Str(dt["amnt_09"]);
                txt10.Text = ValueConverter.Str(dt["amnt_10"]);
                txt11.Text = ValueConverter.Str(dt["amnt_11"]);
                txt12.Text = ValueConverter.Str(dt["amnt_12"]);
                txt01.Text = ValueConverter.Str(dt["amnt_01"]);
                txt02.Text = ValueConverter.Str(dt["amnt_02"]);
                txt03.Text = ValueConverter.Str(dt["amnt_03"]);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Double d = 0;
            HybridDictionary hdt = new HybridDictionary();
            // An empty box is stored as "0", so all twelve keys are always present and the sum
            // below counts that month as zero.
            hdt["amnt_04"] = txt04.Text == string.Empty ? "0" : txt04.Text;
            hdt["amnt_05"] = txt05.Text == string.Empty ? "0" : txt05.Text;
            hdt["amnt_06"] = txt06.Text == string.Empty ? "0" : txt06.Text;
            hdt["amnt_07"] = txt07.Text == string.Empty ? "0" : txt07.Text;
            hdt["amnt_08"] = txt08.Text == string.Empty ? "0" : txt08.Text;
            hdt["amnt_09"] = txt09.Text == string.Empty ? "0" : txt09.Text;
            hdt["amnt_10"] = txt10.Text == string.Empty ? "0" : txt10.Text;
            hdt["amnt_11"] = txt11.Text == string.Empty ? "0" : txt11.Text;
            hdt["amnt_12"] = txt12.Text == string.Empty ? "0" : txt12.Text;
            hdt["amnt_01"] = txt01.Text == string.Empty ? "0" : txt01.Text;
            hdt["amnt_02"] = txt02.Text == string.Empty ? "0" : txt02.Text;
            hdt["amnt_03"] = txt03.Text == string.Empty ? "0" : txt03.Text;

            // Example: 1000 in txt04, 500 in txt05 and the rest empty give d = 1500.
            foreach (DictionaryEntry entry in hdt)
            {
                d += ValueConverter.Dbl(entry.Value);
            }

            // TotalAmt is shared with the list-add page, which clears it on its first load.
            HttpContext.Current.Session["TotalAmt"] = d;

            // Only Declared and Made write an amounts dictionary; any other Mode still records
            // TotalAmt and Mode.
            if (Mode == "Declared")
            {
                HttpContext.Current.Session["DeclaredAmtDt"] = hdt;
            }
            else if (Mode == "Made")
            {
                HttpContext.Current.Session["MadeAmtDt"] = hdt;
            }

            HttpContext.Current.Session["Mode"] = Mode;
            // With the example above in Declared mode, the returned value is
            // "Yes_1500_Declared_1".
            Window.Close(this, "Yes_" + d + "_" + Mode + "_" + "1");
        }

        #region IView Members

        /// <summary>
        /// To initialize the Page.
        /// </summary>
        void IView.Initialize()
        { }

        /// <summary>
        /// To notify the success, error or confirmation message to the User Interface.
        /// </summary>
        /// <param name="text">Display Message.</param>
        /// <param name="tooltip">ToolTip Message.</param>
        /// <param name="result">Result can be Success, Error, Confirmation or Information.</param>
        void IView.Notify(String text, String tooltip, Enums.Result result, String by)
        {
            // A successful controller result closes the popup with "Yes"; other results are shown
            // in the page's message area.
            if (result == Enums.Result.Sucess)
                Window.Close(this, "Yes");
            else
                ShowMessage(ActionMessage1, result, text, tooltip, by);

        }

        /// <summary>
        /// To Render the view with the provided datasets from the controller.
        /// </summary>
        /// <param name="objdata">Datasets</param>
        void IView.RenderView(object objdata)
        {
            Hash = (HybridDictionary)objdata;
            if (ValueConverter.Str(Hash["CommandType"]) == "GetMonthlyDeclarationList")
            {
                // Works on the table's default view. Month i is picked by using the column name
                // filter_i as the row filter expression and taking the first matching row.
                DataTable dtbl = (DataTable)c.DataModel.DataSource;
                DataView dv = dtbl.DefaultView;

                for (int i = 1; i <= 12; i++)
                {
                    // Months 1 to 9 need the zero-padded control ID, so i = 4 finds txt04 while i
                    // = 10 finds txt10; the two branches are otherwise the same.
                    if (i < 10)
                    {
                        dv.RowFilter = "filter_" + i;
                        if (dv.Count > 0)
                        {
                            // Declared mode shows iTransAmt and Made mode shows iAmt; for any
                            // other Mode the box is left unchanged.
                            if (Mode == "Declared")
                            {
                                SetTextData((RadNumericTextBox)FindControlRecursive(pnlControls, "txt0" + i), (dv[0] == null ? 0 : ValueConverter.Dbl(dv[0]["iTransAmt"])));
                            }
                            else if (Mode == "Made")
                            {
                                SetTextData((RadNumericTextBox)FindControlRecursive(pnlControls, "txt0" + i), (dv[0] == null ? 0 : ValueConverter.Dbl(dv[0]["iAmt"])));
                            }
                        }
                        // Clearing the filter after each month leaves the default view unfiltered
                        // when the loop ends.
                        dv.RowFilter = string.Empty;
                    }
                    else
                    {
                        dv.RowFilter = "filter_" + i;
                        if (dv.Count > 0)
                        {
                            if (Mode == "Declared")
                            {
                                SetTextData((RadNumericTextBox)FindControlRecursive(pnlControls, "txt" + i), (dv[0] == null ? 0 : ValueConverter.Dbl(dv[0]["iTransAmt"])));
                            }
                            else if (Mode == "Made")
                            {
                                SetTextData((RadNumericTextBox)FindControlRecursive(pnlControls, "txt" + i), (dv[0] == null ? 0 : ValueConverter.Dbl(dv[0]["iAmt"])));
                            }
                        }
                        dv.RowFilter = string.Empty;
                    }
                }
            }
        }
        #endregion
    }
}
