/*
 * Loads and saves one employee's tax-declaration projection settings for the financial year and
 * registration named in the query string. The page builds a C_Default controller over an
 * M_TDSDeclarationProjectionSetting model, and every save or load passes through that controller
 * as a HybridDictionary of keys. RenderView handles the View event by copying the first row of the
 * model's DataTable into the checkboxes, dropdowns and textboxes. The save handler packs the same
 * controls back under matching keys and passes them to Create. Notify closes the window once an
 * End result arrives.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay.Model;
using EasyPay.Controller;
using EasyPay.View;
using IXTARIX.Model;
using Conversion;
using static EasyPay.Enums;

namespace IXTARIX.View
{
    public partial class TDSDeclaration_ProjectionSettings : EasyPay.View.BasePage, IView
    {
        /// <summary>
        /// Controller rebuilt on every request in Page_Load; btnSave_Click, LoadData and RenderView
        /// all depend on it being set first.
        /// </summary>
        IController zh;

        public string PageType
        {
            get { return QS("PageType"); }
        }
        /// <summary>
        /// The employee identifier is read from the Code query-string key, and the same value is
        /// sent under that key on both save and load.
        /// </summary>
        public string EmpID
        {
            get { return QS(_QueryStringKey.Code); }
        }
        public string TdsYear
        {
            get { return QS(_QueryStringKey.FinYear); }
        }
        public string TanReg
        {
            get { return QS(_QueryStringKey.Registration); }
        }

        /// <summary>
        /// ASP.NET runs Load before postback control events, so btnSave_Click always finds zh and
        /// its model freshly created here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            zh = new C_Default(this);
            zh.DataModel = new M_TDSDeclarationProjectionSetting();

            // Each handler returns the script function's result, so the script can cancel the
            // click or change by returning false.
            btnCancel.Attributes.Add("onclick", "return fnCancel()");
            ddlHRACalc.Attributes.Add("onchange", "return fnEnableTextboxes()");
            btnMonthlyHRACalc.Attributes.Add("onclick", "return fnCalculateMothlwyHRA()");

            Window.SetValue(this, "_ths", "TDSDeclaration_ProjectionSettings");

            if (!IsPostBack)
            {
                // Cleared only on the first request. btnSave_Click later sends whatever this
                // session slot holds at save time, so a value left over from an earlier page is
                // not saved unless it is set again.
                HttpContext.Current.Session["Deposit"] = null;
                LoadData();
            }
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The keys must match the column names RenderView reads back (for example "_PAN2" ↔
            // row["_PAN2"]), or saved values will not reappear on the next load.
            Hash = new HybridDictionary();
            Hash[_QueryStringKey.Action] = "Created";
            Hash[_QueryStringKey.Event] = "SetSetting";
            Hash["_SevereDisablity80DD"] = GetBoolData(chkSevereDisablity80DD);
            Hash["_SeniorCitizen"] = GetBoolData(chkSeniorCitizen);
            Hash["_VerySeniorCitizen"] = GetBoolData(chkVerySeniorCitizen);
            Hash["_PhysHandi80U"] = GetBoolData(chkPhysicallyHandicapped80U);
            Hash["_80U"] = GetBoolData(chkSevereDisability80U);
            Hash["_Director"] = GetBoolData(chkDirectorCompany);
            Hash["HRAType"] = GetTextData(ddlHRACalc);
            Hash["HRARent"] = GetTextData(ddlRentPaid);
            // Passed through as stored, including null when nothing has set the slot since the
            // first load.
            Hash["_HousingLoanResidentialProperty"] = HttpContext.Current.Session["Deposit"];
            Hash["_HousingLoanInterest"] = GetBoolData(chkDepositDetails);
            Hash["_ChildrenEducationAllowance"] = GetTextData(txtChild);
            Hash[_QueryStringKey.Code] = EmpID;
            Hash[_QueryStringKey.FinYear] = TdsYear;
            Hash[_QueryStringKey.Registration] = TanReg;
            Hash["_NameofLandlord"] = GetTextData(txtNameofLandlord);
            Hash["_PAN"] = GetTextData(txtpan);
            Hash["_HousingLoanInterest"] = GetBoolData(chkDepositDetails);
            Hash["_HigherRate"] = GetBoolData(chkHigherRate);
            Hash["_NameofLandlord2"] = GetTextData(txtNameofLandlord2);
            Hash["_PAN2"] = GetTextData(txtpan2);
            Hash["_NameofLandlord3"] = GetTextData(txtNameofLandlord3);
            Hash["_PAN3"] = GetTextData(txtpan3);
            Hash["_NameofLandlord4"] = GetTextData(txtNameofLandlord4);
            Hash["_PAN4"] = GetTextData(txtpan4);
            Hash["_LenderName"] = GetTextData(txtLender1);
            Hash["_LenderPAN"] = GetTextData(txtLender1Pan);
            Hash["_LenderName2"] = GetTextData(txtLender2);
            Hash["_LenderPAN2"] = GetTextData(txtLender2Pan);
            Hash["_LenderName3"] = GetTextData(txtLender3);
            Hash["_LenderPAN3"] = GetTextData(txtLender3Pan);
            Hash["_LenderName4"] = GetTextData(txtLender4);
            Hash["_LenderPAN4"] = GetTextData(txtLender4Pan);
            // The same Action and identifying keys as LoadData, but with Event SetSetting, so the
            // controller treats this as a save rather than a view.
            zh.Create(Hash);
        }
        /// <summary>
        /// Sends Event "View" so that RenderView takes its only active branch; it is called once
        /// per page visit from the first, non-postback load.
        /// </summary>
        protected void LoadData()
        {
            Hash = new HybridDictionary();
            Hash[_QueryStringKey.Action] = "Created";
            Hash[_QueryStringKey.Event] = "View";
            Hash[_QueryStringKey.Code] = EmpID;
            Hash[_QueryStringKey.FinYear] = TdsYear;
            Hash[_QueryStringKey.Registration] = TanReg;
            zh.Load(Hash);
        }

        #region Interface Members
        void IView.Initialize()
        { }
        /// <summary>
        /// Acts only on Result.End. A page opened with Action=Created passes "SubDetail" to
        /// Window.Close, and any other page passes an empty string.
        /// </summary>
        void IView.Notify(String Event, String Object, Result Result, String Value)
        {
            if (Result == Result.End)
            {
                if (QS(_QueryStringKey.Action).Str() == "Created")
                    Window.Close(this, "SubDetail");
                else Window.Close(this, String.Empty);
            }
        }
        void IView.RenderView(object e)
        {
            Hash = (HybridDictionary)e;
            // Dictionaries with any other Event are ignored, so a save does not refresh the
            // controls.
            if (Hash[_QueryStringKey.Event].Str() == "View")
            {
                DataTable DataSource = (DataTable)zh.DataModel.DataSource;
                // Only row 0 is used. On an empty table the inputs keep their rendered values, but
                // the two labels below are still filled.
                if (DataSource.Rows.Count > 0)
                {
                    SetBoolData(chkSevereDisablity80DD, DataSource.Rows[0]["_SevereDisablity80DD"]);
                    SetBoolData(chkSeniorCitizen, DataSource.Rows[0]["_SeniorCitizen"]);
                    SetBoolData(chkVerySeniorCitizen, DataSource.Rows[0]["_VerySeniorCitizen"]);
                    SetBoolData(chkPhysicallyHandicapped80U, DataSource.Rows[0]["_PhysHandi80U"]);
                    SetBoolData(chkSevereDisability80U, DataSource.Rows[0]["_80U"]);
                    SetBoolData(chkDirectorCompany, DataSource.Rows[0]["_Director"]);
                    SetTextData(ddlHRACalc, DataSource.Rows[0]["HRAType"]);
                    SetTextData(ddlRentPaid, DataSource.Rows[0]["HRARent"]);

                    // A true _VisiblityFor… flag skips filling its fields. For example, if
                    // _VisiblityForLandlord3 is true, then txtNameofLandlord3 and txtpan3 are left
                    // as rendered. The first two lenders have no flag and are always filled.
                    if (!DataSource.Rows[0]["_VisiblityForChild"].Bool())
                        SetTextData(txtChild, DataSource.Rows[0]["_ChildrenEducationAllowance"]);
                    if (!DataSource.Rows[0]["_VisiblityForLandlord"].Bool())
                    {
                        SetTextData(txtNameofLandlord, DataSource.Rows[0]["_NameofLandlord"]);
                        SetTextData(txtpan, DataSource.Rows[0]["_PAN"]);
                    }
                    SetBoolData(chkDepositDetails, DataSource.Rows[0]["_HousingLoanInterest"]);
                    SetBoolData(chkHigherRate, DataSource.Rows[0]["_HigherRate"]);
                    if (!DataSource.Rows[0]["_VisiblityForLandlord2"].Bool())
                    {
                        SetTextData(txtNameofLandlord2, DataSource.Rows[0]["_NameofLandlord2"]);
                        SetTextData(txtpan2, DataSource.Rows[0]["_PAN2"]);
                    }
                    if (!DataSource.Rows[0]["_VisiblityForLandlord3"].Bool())
                    {
                        SetTextData(txtNameofLandlord3, DataSource.Rows[0]["_NameofLandlord3"]);
                        SetTextData(txtpan3, DataSource.Rows[0]["_PAN3"]);
                    }
                    if (!DataSource.Rows[0]["_VisiblityForLandlord4"].Bool())
                    {
                        SetTextData(txtNameofLandlord4, DataSource.Rows[0]["_NameofLandlord4"]);
                        SetTextData(txtpan4, DataSource.Rows[0]["_PAN4"]);
                    }
                    SetTextData(txtLender1, DataSource.Rows[0]["_LenderName"]);
                    SetTextData(txtLender1Pan, DataSource.Rows[0]["_LenderPAN"]);
                    SetTextData(txtLender2, DataSource.Rows[0]["_LenderName2"]);
                    SetTextData(txtLender2Pan, DataSource.Rows[0]["_LenderPAN2"]);
                    if (!DataSource.Rows[0]["_VisiblityForLender3"].Bool())
                    {
                        SetTextData(txtLender3, DataSource.Rows[0]["_LenderName3"]);
                        SetTextData(txtLender3Pan, DataSource.Rows[0]["_LenderPAN3"]);
                    }
                    if (!DataSource.Rows[0]["_VisiblityForLender4"].Bool())
                    {
                        SetTextData(txtLender4, DataSource.Rows[0]["_LenderName4"]);
                        SetTextData(txtLender4Pan, DataSource.Rows[0]["_LenderPAN4"]);
                    }
                }
                // Taken straight from the query string rather than the data row, so the labels
                // show even when no settings exist yet.
                SetTextData(lblEmpCode, Conversion.C.Str(QS(_QueryStringKey.Code)));
                SetTextData(lblEmpName, Conversion.C.Str(QS("Name")));
            }
        }
        #endregion
    }
}
