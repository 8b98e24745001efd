/*
 * Add and edit form for one bank record of the M_TDSChallanBank model. Page_Load picks the mode
 * from PageType: for Edit or View it loads the record whose BankID is the ItemID request value on
 * the first request and labels the submit button Update, and for Ay.AddNew it labels it Save.
 * btnSubmit_Click gathers the text boxes and uses that button text to choose between Create and
 * Update on the controller. RenderView copies the first row of an Op.Item result into the boxes,
 * and Notify closes the window on success with a script that includes the entered bank name.
 */
using System;
using System.Linq;
using System.Web;
using EasyPay.View;
using Telerik.Web.UI;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay;
using Result = EasyPay.Enums.Result;
using msg;
using System.Web.UI.WebControls;
using Helper;


namespace IXTARIX.View
{
    public class TDSChallan_BankAdd : EasyPay.View.BasePage, IView
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtBankCode;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox txtBankName;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox txtAccountBankNo;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.TextBox txtBSRCode;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox txtBankAddress;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.TextBox txtConcernedPerson;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnCancel;

        #region Properties
        public string PageType
        {
            get
            {
                return QS(Req.PageType);
            }
        }

        public string ItemID
        {
            get
            {
                return QS(Req.SelectedItemIndex);
            }
        }
        #endregion

        #region Control Definitions
        /// <summary>
        /// Created anew in each Page_Load with an M_TDSChallanBank model; btnSubmit_Click depends
        /// on Page_Load having run first in the same request.
        /// </summary>
        IController controller;
        #endregion

        //Constructor
        public TDSChallan_BankAdd()
        {

        }

        #region PageLoad
        /// <summary>
        /// <para>Overrides Page_Load.</para>
        /// <para>Occurs on Page Load event</para>
        /// <para>Contains methods to be called on Page Load</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_TDSChallanBank();
            // Adds an attribute named by Ay.OnClick, with the value Ay.CloseWindow, to the cancel
            // button's rendered markup.
            this.btnCancel.Attributes.Add(Ay.OnClick, Ay.CloseWindow);
            // The button label is set on every request, postbacks included, because
            // btnSubmit_Click runs after Page_Load and decides Create versus Update from that
            // label. View mode also gets Update.
            if ((this.PageType == PT.Edit) || (this.PageType == PT.View))
            {
                Hash = new HybridDictionary();
                Hash[Key.QueryName] = Qry.Select;
                Hash[Key.Operation] = Op.Item;
                Hash[IXTARIX.Model.Key.BankID] = this.ItemID;

                // The record is fetched only on the first request, so on postbacks the text boxes
                // keep what the user typed instead of being refilled from the model.
                if (!IsPostBack)
                {
                    controller.Load(Hash);
                }
                SetTextData(btnSubmit, Lbl.Update);

            }
            else if (PageType == Ay.AddNew)
            {
                SetTextData(btnSubmit, Lbl.Save);
            }
        }

        #endregion

        #region IView members
        /// <summary>
        /// Initialize a reference to the form.
        /// </summary>
        void IView.Initialize()
        {

        }

        /// <summary>
        /// Notify the View to a Controller
        /// </summary>
        /// <param name="p"></param>
        /// <param name="objectId"></param>
        /// <param name="result"></param>
        /// <param name="returnResult"></param>
        void IView.Notify(String p, string objectId, Result result, string returnResult)
        {
            if (result == EasyPay.Enums.Result.Success)
            {
                // HttpUtility.JavaScriptStringEncode escapes quotes and backslashes in the bank
                // name so it stays inside its quoted literal. The script text also holds a call
                // that reloads the parent page and ends by setting radwindow_close to the model's
                // DataSource as a string.
                Window.Close(this, "radwindow_close = '" + HttpUtility.JavaScriptStringEncode(Conversion.C.Str(GetTextData(txtBankName))) + ".'});window.parent.location.reload(true);" + "radwindow_close = '" + Conversion.C.Str(controller.DataModel.DataSource) + "'");
            }
        }


        /// <summary>
        /// Render the view from the Datamodel
        /// </summary>
        /// <param name="o"></param>
        void IView.RenderView(Object o)
        {
            Hash = (HybridDictionary)o;
            if (Conversion.C.Str(Hash[Key.Operation]) == Op.Item)
            {
                DataTable dt = (DataTable)controller.DataModel.DataSource;
                // With no matching row, for example an unknown ItemID, the boxes are left as they
                // are and the form still shows Update.
                if (dt.Rows.Count > 0)
                {
                    SetTextData(txtBankCode, dt.Rows[0][IXTARIX.Model.Key.BankCode]);
                    SetTextData(txtBankName, dt.Rows[0][IXTARIX.Model.Key.BankName]);
                    SetTextData(txtAccountBankNo, dt.Rows[0][IXTARIX.Model.Key.AccountBankNo]);
                    SetTextData(txtBSRCode, dt.Rows[0][IXTARIX.Model.Key.BSRCode]);
                    SetTextData(txtBankAddress, dt.Rows[0][IXTARIX.Model.Key.BankAddress]);
                    SetTextData(txtConcernedPerson, dt.Rows[0][IXTARIX.Model.Key.CodeConcernedPerson]);
                }
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Submit click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash[IXTARIX.Model.Key.BankCode] = GetTextData(txtBankCode);
            Hash[IXTARIX.Model.Key.BankName] = GetTextData(txtBankName);
            Hash[IXTARIX.Model.Key.AccountBankNo] = GetTextData(txtAccountBankNo);
            Hash[IXTARIX.Model.Key.BSRCode] = GetTextData(txtBSRCode);
            Hash[IXTARIX.Model.Key.BankAddress] = GetTextData(txtBankAddress);
            Hash[IXTARIX.Model.Key.ConcernedPersonBank] = GetTextData(txtConcernedPerson);
            Hash[Key.QueryName] = Qry.Select;
            // ItemID goes in for both modes; for a new record it is whatever the selected-item
            // request value holds.
            Hash[IXTARIX.Model.Key.BankID] = ItemID;
            // The label doubles as the mode flag: a Save label sends Op.Create to Create, an
            // Update label sends Op.Item to Update, and any other text submits nothing.
            if (GetTextData(btnSubmit) == Lbl.Save)
            {
                Hash[Key.Operation] = Op.Create;
                controller.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == Lbl.Update)
            {
                Hash[Key.Operation] = Op.Item;
                controller.Update(Hash);
            }
        }

        #endregion

        #region Methods
        #endregion
    }
    //End of class : TDSChallan_BankAdd
}
