/*
 * Shows and saves four quarterly figures and their four acknowledgement numbers for one TAN and
 * TDS year, both taken from the query string. On the first load, LoadData sends a
 * TDSProvisionNoLoad request to the controller. RenderView then copies the first row of the
 * model's data table into the eight text boxes. On submit, btnSubmit_Click collects the same eight
 * boxes and passes them to controller.Create as a TDSDepositSalaryProcess request. Because the
 * controller is rebuilt in every Page_Load, both paths depend on Page_Load having run first.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using Conversion;
using static EasyPay.Enums;
using static Conversion.ValueConverter;
using IXTARIX.Model;

namespace IXTARIX.View
{
    public partial class TDSProvisionNo : EasyPay.View.BasePage, IView
    {
        #region Declarations
        /// <summary>
        /// Declare and Instantiate new Controller
        /// </summary>
        private IController controller = null;
        #endregion

        #region Properties
        public string PageType
        {
            get
            {
                return QS("PageType");
            }
        }
        /// <summary>
        /// Read from the DepositSalaryID query key; not placed into any request built in this file.
        /// </summary>
        public string DepositSalaryID
        {
            get
            {
                return QS("DepositSalaryID");
            }
        }
        public string TdsYear
        {
            get
            {
                return QS("Year");
            }
        }
        public string TanReg
        {
            get
            {
                return QS("TAN");
            }
        }

        /// <summary>
        /// Stored in ViewState, so a value set on one request is still there on later postbacks of
        /// the same page.
        /// </summary>
        public string YearLocked
        {
            get { return Str(ViewState["YearLocked"]); }
            set { ViewState["YearLocked"] = value; }
        }
        #endregion

        #region Page Events
        /// <summary>
        /// Creates the controller and model on every request, postbacks included, so
        /// btnSubmit_Click always finds a controller.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new M_TDSProvisionNo();     
            // Cancel only runs the client-side closeCurrentTab script.
            this.btnCancel.Attributes.Add("onclick", "closeCurrentTab()");

            // Boxes are filled only on the first request, so values the user typed survive a
            // postback instead of being reloaded.
            if (!IsPostBack)
            {                
                LoadData();
            }            
        }
        #endregion

        #region Functions
        protected void LoadData()
        {
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.TDSProvisionNoLoad;
            Hash[Columns.TDSYear] = TdsYear;
            Hash[Columns.TANRegNumber] = TanReg;
            controller.Load(Hash);
        }

        /// <summary>
        /// Sends the text of all eight boxes as typed, blanks included, with the year and TAN,
        /// through controller.Create rather than Load.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.TDSDepositSalaryProcess;
            Hash[Columns.Q1] = GetTextData(txtQ1);
            Hash[Columns.Q2] = GetTextData(txtQ2);
            Hash[Columns.Q3] = GetTextData(txtQ3);
            Hash[Columns.Q4] = GetTextData(txtQ4);
            Hash[Columns.Q1AckNo] = GetTextData(txtAckQ1);
            Hash[Columns.Q2AckNo] = GetTextData(txtAckQ2);
            Hash[Columns.Q3AckNo] = GetTextData(txtAckQ3);
            Hash[Columns.Q4AckNo] = GetTextData(txtAckQ4);
            Hash[Columns.TDSYear] = TdsYear;
            Hash[Columns.TANRegNumber] = TanReg;
            controller.Create(Hash);
        }

        void IView.Initialize()
        {

        }

        void IView.Notify(string Message, string FieldName, Result Type, string BoxType)
        {
        }
        /// <summary>
        /// Acts only when the request type is TDSProvisionNoLoad; after any other request type the
        /// boxes keep their current text.
        /// </summary>
        void IView.RenderView(object model)
        {
            Hash = (HybridDictionary)model;
            if (Str(Hash[Keys.Type]) == TDSOps.TDSProvisionNoLoad)
            {
                DataTable result = (DataTable)this.controller.DataModel.DataSource;
                // An empty table leaves all boxes blank; when there are several rows, only the
                // first one is shown.
                if (result.Rows.Count > 0)
                {
                    SetTextData(txtQ1, result.Rows[0][Columns.Q1]);
                    SetTextData(txtQ2, result.Rows[0][Columns.Q2]);
                    SetTextData(txtQ3, result.Rows[0][Columns.Q3]);
                    SetTextData(txtQ4, result.Rows[0][Columns.Q4]);
                    SetTextData(txtAckQ1, result.Rows[0][Columns.Q1AckNo]);
                    SetTextData(txtAckQ2, result.Rows[0][Columns.Q2AckNo]);
                    SetTextData(txtAckQ3, result.Rows[0][Columns.Q3AckNo]);
                    SetTextData(txtAckQ4, result.Rows[0][Columns.Q4AckNo]);
                }
            }
        }

        #endregion
    }
}
