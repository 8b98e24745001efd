/*
 * Lets the user choose a month, payment and TDS type, then sends one of two transfer requests
 * through the controller. On the first request two Load calls fill the month and payment lists;
 * the controller calls back into RenderView, which fills the list named by the request's "pAa"
 * value and adds a "-1" placeholder. Each button posts the selected values with a bold HTML
 * description of the choices, then opens MessageBox.aspx.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay.Controller;
using IXTARIX.Model;
using EasyPay;
using EasyPay.View;
using EasyPay.Utils;
using Conversion;
using IXTARIX.Mst;
using Convert = Conversion.C;

namespace IXTARIX.View
{
    public partial class TDSProjection_Transfer : BasePage, IView
    {
        #region Variables

        IController _myController;

        #endregion

        #region Properties

        public string PageType
        {
            get { return QS("pfu"); }
        }

        public string TdsYear
        {
            get { return QS("ydf"); }
        }

        public string TanReg
        {
            get { return QS("tna"); }
        }

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            _myController = new C_Default(this);
            _myController.DataModel = new M_TDSProjection();
            // The cancel button runs the client-side CancelClick first, and only posts back when
            // that returns true.
            btnCancel.Attributes.Add("OnClick", "return CancelClick();");

            if (!this.IsPostBack)
            {
                LoadDdl();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The two loads run one after the other, each with a fresh Hash, because RenderView tells
        /// the replies apart by "pAa".
        /// </summary>
        protected void LoadDdl()
        {
            //Month
            Hash = new HybridDictionary();
            Hash["fQry"] = "rfm";
            Hash["pAa"] = "qqn";
            Hash["ydf"] = TdsYear;
            _myController.Load(Hash);

            //PaymentType
            Hash = new HybridDictionary();
            Hash["fQry"] = "rfm";
            Hash["pAa"] = "rfmp";
            Hash["ydf"] = TdsYear;
            _myController.Load(Hash);

        }

        #endregion

        #region IView

        void IView.Initialize()
        {
        }

        void IView.Notify(string Message, string Redirect, Enums.Result Result, string OriginTable)
        {
            ShowMessage(ActionMessage1, Result, Message, Redirect, OriginTable);
        }

        void IView.RenderView(object ViewData)
        {
            Hash = (HybridDictionary)ViewData;

            if (Convert.Str(Hash["pAa"]) == "qqn")
            {
                base.SetListData(this.ddlMonth, _myController.DataModel.DataSource, "pay_mon_id", "month_desc");
                base.PreSeedList(this.ddlMonth, false, "-1=- Select Month -", PageType);
            }

            if (Convert.Str(Hash["pAa"]) == "rfmp")
            {
                base.SetListData(this.ddlSPayment, _myController.DataModel.DataSource, "payid", "pay_desc");
                base.PreSeedList(this.ddlSPayment, false, "-1=- Select Payement -", PageType);
            }
        }

        protected void btnTDSCol_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["fQry"] = "rfm";
            Hash["pAa"] = "cfrg";
            Hash["countid"] = GetTextData(this.ddlMonth);
            Hash["ydf"] = TdsYear;
            Hash["payid"] = GetTextData(this.ddlSPayment);
            Hash["TDSType"] = GetTextData(this.ddlTDSType);
            // Reads SelectedItem from each list, so each list must have items, even if only the
            // placeholder.
            Hash["wmthd"] = "<b>Month</b> : " +ddlMonth.SelectedItem.Text
                + " - <b>Payement</b> : " + ddlSPayment.SelectedItem.Text
                + " - <b>TDS Type</b> : " + ddlTDSType.SelectedItem.Text;

            _myController.Create(Hash);
            Window.Execute_Sync(this, "MessageBox.aspx");
        }

        /// <summary>
        /// Unlike btnTDSCol, no payid entry is sent, while the description adds the tax year and
        /// the payment text.
        /// </summary>
        protected void btnTDSSetting_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["fQry"] = "rfm";
            Hash["pAa"] = "qaei";
            Hash["countid"] = GetTextData(this.ddlMonth);
            Hash["ydf"] = TdsYear;
            Hash["TDSType"] = GetTextData(this.ddlTDSType);
            Hash["wmthd"] = "<b>Month</b> : " + ddlMonth.SelectedItem.Text + " - <b>Tax Year</b> : " + TdsYear + " - <b>Payement</b> : " + ddlSPayment.SelectedItem.Text
                + " - <b>TDS Type</b> : " + ddlTDSType.SelectedItem.Text;
            _myController.Create(Hash);
            Window.Execute_Sync(this, "MessageBox.aspx");
        }

        #endregion
    }
}
