/*
 * Code-behind for a grid page that edits settings rows for the TdsYear and TanReg query values.
 * The first request fills the two text boxes, then loads under Task "COMPANYMST" and
 * "TDHEADLISTADDUP". RenderView binds the grid only for the second task, which
 * dgData_NeedDataSource also requests. Submit sends the grid rows with Task "ADDUP" under PageId
 * "TDSYEAR".
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using IXTARIX.Model;
using System.Collections;
using System.Collections.Specialized;
using IXTARIX.Utils;
using static EasyPay.Enums;
using EasyPay.View;
using EasyPay.Controller;
using Telerik.Web.UI;
using Microsoft.VisualBasic.CompilerServices;


namespace IXTARIX.View
{
    public partial class TDSYear_Settings : BasePage, IView
    {
        IController controller;
        public string PageType
        {
            get { return QS("PageType"); }
        }
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }
        public string TanReg
        {
            get { return QS("TanReg"); }
        }

        public string TdsYearSMonth
        {
            get { return QS("TdsYearStartMonth"); }
        }
        public string TdsYearEMonth
        {
            get { return QS("TdsYearEndMonth"); }
        }

        public string Year
        {
            get { return QS("YearId"); }
        }
        public string Tan
        {
            get { return QS("TanId"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new M_TDSYearMaster();
            // Returning the script's result lets window_onclose cancel the button's postback by
            // returning false.
            btnCancel.Attributes.Add("onClick", "return window_onclose();");

            if (!IsPostBack)
            {
                // The text boxes start with the YearId and TanId query values. Submit sends them
                // as TxtYear and TxtTanReg next to the untouched TdsYear and TanReg.
                txtYear.Text = Year;
                txtTanReg.Text = Tan;
                // Both loads share controller.DataModel, so once LoadPage has run, its DataSource
                // holds the grid's table rather than LoadDdl's.
                LoadDdl();
                LoadPage();
            }
        }
        private void LoadPage()
        {

            Hash = new HybridDictionary();
            Hash["PageId"] = "TDSYEAR";
            Hash["Task"] = "TDHEADLISTADDUP";
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            controller.Load(Hash);

        }

        public DataTable LoadDdl()
        {
            Hash = new HybridDictionary();
            Hash["PageId"] = "TDSYEAR";
            Hash["Task"] = "COMPANYMST";
            Hash["TdsYearStartMonth"] = TdsYearSMonth;
            Hash["TdsYearEndMonth"] = TdsYearEMonth;
            controller.Load(Hash);

            // DataSource is read straight after Load, before a later Load on the same model
            // replaces it.
            return (DataTable)controller.DataModel.DataSource;

        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // RenderView sets dgData.DataSource for "TDHEADLISTADDUP" without calling DataBind, as
            // this event expects on first bind and every rebind.
            LoadPage();
        }

        protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only data rows hold the combo box; other row types are skipped.
            if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
            {
                RadComboBox cbotdsgroup = (RadComboBox)((TableRow)((GridDataItem)(e.Item))).Cells[1].FindControl("ddlTdsGroup");
                PreSeedList(cbotdsgroup, false, "preseed", "----Select-----");
                // Selects the row's data-key entry named by ClientDataKeyNames[1]. The grid
                // therefore needs at least two client key names, with that column among its data
                // keys.
                cbotdsgroup.SelectedValue = Conversions.ToString(((Hashtable)(dgData.MasterTableView.DataKeyValues[e.Item.ItemIndex]))[dgData.MasterTableView.ClientDataKeyNames[1]]);
            }
        }
        #region IView Members

        void IView.Initialize()
        {
        }


        void IView.Notify(string strMessage, string excMessage, Result resultType, string errorCode)
        {
            if (resultType == Enums.Result.Successful)
            {
                // Success closes the popup silently; other results go to ActionMessage1.
                Window.Close(this);
                return;
            }
            ShowMessage(ActionMessage1, resultType, strMessage, excMessage, errorCode);
        }

        void IView.RenderView(object obj)
        {
            Hash = (HybridDictionary)obj;
            // "COMPANYMST" data is read by LoadDdl itself, so nothing is bound for it here.
            if (Conversions.ToString(Hash["Task"]) == "COMPANYMST")
                return;
            if (Conversions.ToString(Hash["Task"]) == "TDHEADLISTADDUP")
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;

        }
        #endregion

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();

            // Reads the grid's current rows into a two-dimensional string array for Create.
            string[,] settingRows = IXTARIX.Utils.TDSSettingGrid.Read(dgData);

            Hash["Task"] = "ADDUP";
            Hash["PageId"] = "TDSYEAR";
            Hash["SettingRows"] = settingRows;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["TxtYear"] = GetTextData(txtYear);
            Hash["TxtTanReg"] = GetTextData(txtTanReg);
            controller.Create(Hash);
        }
    }
}
