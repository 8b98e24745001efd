using System;
using System.Collections.Specialized;
using EasyPay.View;
using CALDABEX.Model;
using C = EasyPay.Controller;
using M = EasyPay.Model;


namespace CALDABEX.View
{
    public partial class TDSProjection_Transfer : BasePage, IView
    {
        C.IController _Controller;

        #region URL Getter
        /// <summary>
        /// Gets the Page Type
        /// </summary>
        public string PageType
        {
            get
            {
                return QS("");
            }
        }
        /// <summary>
        /// Gets the Tds Year
        /// </summary>
        public string TdsYear
        {
            get
            {
                return QS("");
            }
        }
        /// <summary>
        /// Gets the Tds Deductor Reg No
        /// </summary>
        public string TanReg
        {
            get
            {
                return QS("");
            }
        }
        #endregion
        #region Events Begins
        /// <summary>
        /// Event Called when the page is loaded
        /// </summary>
        /// <param name="sender">Denotes the Sender Object</param>
        /// <param name="e">Event Argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new controller and model are built on every request so the button handlers can use
            // them.
            _Controller = new EasyPay.Controller.C_Default(this);
            _Controller.DataModel = new M_TDSProjection();
            // Cancel goes back in the browser history on the client, without posting back.
            btnCancel.Attributes.Add("onclick", "javascript:history.back();");
            if (!IsPostBack)
            {
                // The month and payment lists are filled only on the first request so the user's
                // choices survive postbacks.
                LoadDdl();
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Load the ComboBoxes in the Page
        /// </summary>
        protected void LoadDdl()
        {
            Hash = new HybridDictionary();
            Hash["CallingMethod"] = "GetData";
            Hash["Action"] = "LoadCmbMonth";
            Hash["StartDate"] = TdsYear;
            _Controller.Load(Hash);

            Hash = new HybridDictionary();
            Hash["CallingMethod"] = "GetData";
            Hash["Action"] = "LoadCmbSPayment";
            Hash["StartDate"] = TdsYear;
            _Controller.Load(Hash);
        }
        #endregion
        #region Implementing Interface IView
        /// <summary>
        /// Provide an opportunity to programmatically initialize page controls
        /// </summary>
        void IView.Initialize() { }

        /// <summary>
        /// Method to notify the user about the success or failure of certain processes
        /// </summary>
        /// <param name="msg">The Message String</param>
        /// <param name="e">Whether the process in the Controller was Success or Fail</param>
        void IView.Notify(string msg, string msgCode, Enums.Result result, string Status)
        {
            ShowMessage(ActionMessage1, result, msg, msgCode, Status);
        }

        /// <summary>
        /// View renders based on the data obtained from the Controller's method execution 
        /// that has been passed to the View's method.
        /// </summary>
        /// <param name="o">View's method takes a parameter of type Object</param>
        void IView.RenderView(object o)
        {
            Hash = (HybridDictionary)o;
            if (Conversion.C.Str(Hash["Action"]) == "LoadCmbMonth")
            {
                SetListData(ddlMonth, _Controller.DataModel.DataSource, "TextField", "ValueField");
                // "--Select--" with value "0" is added to the top of both lists.
                PreSeedList(ddlMonth, false, new string[] { "--Select--", "0" });
            }
            if (Conversion.C.Str(Hash["Action"]) == "LoadCmbSPayment")
            {
                SetListData(ddlSPayment, _Controller.DataModel.DataSource, "SPName", "SpCode");
                PreSeedList(ddlSPayment, false, new string[] { "--Select--", "0" });
            }
        }
        #endregion

        /// <summary>
        /// Sends the chosen month, payment and TDS type to copy the tax columns; CUSERCOL holds a
        /// readable note of the chosen values.
        /// </summary>
        protected void btnTDSCol_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["CallingMethod"] = "GetData";
            Hash["Action"] = "InsertTDSColMBTDS";
            Hash["Month"] = GetTextData(ddlMonth);
            Hash["StartDate"] = TdsYear;
            Hash["SPayment"] = GetTextData(ddlSPayment);
            Hash["TDSType"] = GetTextData(ddlTDSType);
            // SelectedItem is read for all three lists; it is null if a list has no items.
            Hash["CUSERCOL"] = "TDS Column Transferred for FY " + ddlMonth.SelectedItem.Text + " Payment Month " + ddlSPayment.SelectedItem.Text + " Payment Type " + ddlTDSType.SelectedItem.Text;
            _Controller.Create(Hash);
            Window.Execute_Sync(this, "jsThankYou();");
        }

        protected void btnTDSSetting_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["CallingMethod"] = "GetData";
            // The settings transfer sends Month, StartDate and TDSType but no SPayment, although
            // the note in CUSERCOL still names the payment month.
            Hash["Action"] = "InsertTDSSetting";
            Hash["Month"] = GetTextData(ddlMonth);
            Hash["StartDate"] = TdsYear;
            Hash["TDSType"] = GetTextData(ddlTDSType);
            Hash["CUSERCOL"] = "TDS Settings Transferred for " + ddlMonth.SelectedItem.Text + "-" + TdsYear + " Payment Month " + ddlSPayment.SelectedItem.Text + " Payment Type " + ddlTDSType.SelectedItem.Text;
            _Controller.Create(Hash);
            Window.Execute_Sync(this, "jsThankYou();");
        }
    }
}
