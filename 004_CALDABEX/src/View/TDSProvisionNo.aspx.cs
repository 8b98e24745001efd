/*
 * Lets a user view and save four quarterly provision numbers and their acknowledgement numbers for
 * one TAN registration and TDS year, both read from the query string. The first request builds a
 * controller over an M_TDSProvisionNo model and loads the stored values with the select procedure.
 * RenderView, when its dictionary names that same procedure, copies the first row of the model's
 * table into the eight text boxes. Submit reads the boxes back into the inherited Hash dictionary
 * and passes it to the controller's Create with the update procedure. Initialize and Notify are
 * empty, so no message is shown after a save.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using msg;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay.Model.DAO;
using EasyPay.View;
using EasyPay.Model;
using System.Web;
using System.IO;
using CALDABEX.Model;

#endregion Using Directives

namespace CALDABEX.View
{
    public partial class TDSProvisionNo : BasePage, IView
    {
        # region Set Properties

        public string PageType
        {
            get { return QS(PageList.C_PGTYPE); }
        }

        public string DepositSalaryID
        {
            get { return QS(PageList.C_ID); }
        }
        
        public string TdsYear
        {
            get { return QS(TDSPageList.C_TDSYEAR); }
        }

        public string TanReg
        {
            get { return QS(TDSPageList.C_TANREG); }
        }

        /// <summary>
        /// Kept in ViewState under the year-locked key, so a value survives postbacks; reads
        /// convert whatever is stored to a string.
        /// </summary>
        public String YearLocked
        {
            get { return Conversion.C.Str(ViewState[TDSPageList.C_YEAR_LOCKED]); }
            set { ViewState[TDSPageList.C_YEAR_LOCKED] = value; }
        }
        
        # endregion set properties

        #region Controls to Be Used

        IController impl;

        #endregion controls to be used

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            impl = new C_Default(this);
            impl.DataModel = new M_TDSProvisionNo();
            // The client-side cancel handler is attached on every request, postbacks included.
            btnCancel.Attributes.Add(PageList.C_ONCLICK, PageList.C_CANCEL);
            if (!IsPostBack)
            {
                // Loading only on the first request lets postbacks keep the values the user typed
                // instead of reloading the stored ones.
                LoadData();
            }
        }

        protected void LoadData()
        {
            Hash = new HybridDictionary();

            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = ProcedureNames.C_SELECTUDD1;
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            Hash[CommonObjects.C_TANREG] = TanReg;

            impl.Load(Hash);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            Hash = new HybridDictionary();
            // The type stays the load constant even though Create is called; the procedure key is
            // what selects the update.
            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = ProcedureNames.C_UPDATEUDD1;
            Hash[TDSPageList.C_PARAM_PROVQ1] = base.GetTextData(txtQ1);
            Hash[TDSPageList.C_PARAM_PROVQ2] = base.GetTextData(txtQ2);
            Hash[TDSPageList.C_PARAM_PROVQ3] = base.GetTextData(txtQ3);
            Hash[TDSPageList.C_PARAM_PROVQ4] = base.GetTextData(txtQ4);
            Hash[TDSPageList.C_PARAM_Q1ACKNO] = base.GetTextData(txtAckQ1);
            Hash[TDSPageList.C_PARAM_Q2ACKNO] = base.GetTextData(txtAckQ2);
            Hash[TDSPageList.C_PARAM_Q3ACKNO] = base.GetTextData(txtAckQ3);
            Hash[TDSPageList.C_PARAM_Q4ACKNO] = base.GetTextData(txtAckQ4);
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            Hash[CommonObjects.C_TANREG] = TanReg;

            // The dictionary holds all eight box values plus year and TAN, so every quarter is
            // sent together, blanks included.
            impl.Create(Hash);
        }

        void IView.Initialize()
        {

        }

        void IView.Notify(string title, string message, Enums.Result resultType, string afterSave)
        {
        }

        void IView.RenderView(Object model)
        {
            // The model must be a HybridDictionary; its procedure key decides whether the table is
            // applied.
            Hash = (HybridDictionary)model;
            if (Conversion.C.Str(Hash[RequestParams.C_PROC]) == ProcedureNames.C_SELECTUDD1)
            {
                DataTable dtFeed = (DataTable)impl.DataModel.DataSource;
                // Only the first row is used; an empty table leaves every box as it was.
                if (dtFeed.Rows.Count > 0)
                {
                    // The provision boxes read the provision columns, while the acknowledgement
                    // boxes read columns named by the same constants that btnSubmit_Click uses as
                    // parameter keys.
                    base.SetTextData(txtQ1, dtFeed.Rows[0][TDSPageList.C_PROVQ1]);
                    base.SetTextData(txtQ2, dtFeed.Rows[0][TDSPageList.C_PROVQ2]);
                    base.SetTextData(txtQ3, dtFeed.Rows[0][TDSPageList.C_PROVQ3]);
                    base.SetTextData(txtQ4, dtFeed.Rows[0][TDSPageList.C_PROVQ4]);
                    base.SetTextData(txtAckQ1, dtFeed.Rows[0][TDSPageList.C_PARAM_Q1ACKNO]);
                    base.SetTextData(txtAckQ2, dtFeed.Rows[0][TDSPageList.C_PARAM_Q2ACKNO]);
                    base.SetTextData(txtAckQ3, dtFeed.Rows[0][TDSPageList.C_PARAM_Q3ACKNO]);
                    base.SetTextData(txtAckQ4, dtFeed.Rows[0][TDSPageList.C_PARAM_Q4ACKNO]);
                }
            }
        }

        #endregion Page Events
    }
}
