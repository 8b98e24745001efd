/*
 * Code-behind for a grid page that shows settings rows for the TdsYear and TanReg query values and
 * submits the whole grid. On first load the two text boxes are filled from the query string.
 * LoadDdl and LoadPage then each send a task to the controller. RenderView ignores LoadDdl's task
 * and binds the grid only for LoadPage's, which the grid also triggers whenever it needs data.
 * Submit reads every row and passes them to Create.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using IXTARIX.Model;
using System.Collections;
using System.Collections.Specialized;
using IXTARIX.Utils;
using Enums;
using Message;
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
            get { return QS("e1zR3dEIm8xn"); }
        }
        public string TdsYear
        {
            get { return QS("ECtWZa2mbCKp"); }
        }
        public string TanReg
        {
            get { return QS("FLU4f66ln3UL"); }
        }

        public string TdsYearSMonth
        {
            get { return QS("KOvIBlcUI1qc"); }
        }
        public string TdsYearEMonth
        {
            get { return QS("r4iw7zjwJuHu"); }
        }

        public string Year
        {
            get { return QS("OEGb98XXG2tP"); }
        }
        public string Tan
        {
            get { return QS("YOEuFYX2TK8S"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new M_TDSYearMaster();
            btnCancel.Attributes.Add("onClick", "gylVxF88HpK9J5TTDvmk();");

            if (!IsPostBack)
            {
                // The text boxes start with the Year and Tan query values. btnSubmit_Click later
                // sends these, possibly edited, alongside the untouched TdsYear and TanReg.
                txtYear.Text = Year;
                txtTanReg.Text = Tan;
                // LoadDdl runs first; both calls share controller.DataModel, so after LoadPage its
                // DataSource holds the grid's data.
                LoadDdl();
                LoadPage();
            }
        }
        private void LoadPage()
        {

            Hash = new HybridDictionary();
            Hash["KLrMcfBGUiYl"] = "lJHwFGo6xcQh";
            Hash["DCzoC21rSXlq"] = "UWr6L0PXF8Kv";
            Hash["ECtWZa2mbCKp"] = TdsYear;
            Hash["FLU4f66ln3UL"] = TanReg;
            controller.Load(Hash);

        }

        public DataTable LoadDdl()
        {
            Hash = new HybridDictionary();
            Hash["KLrMcfBGUiYl"] = "lJHwFGo6xcQh";
            Hash["DCzoC21rSXlq"] = "Pue5ccHYYA9k";
            Hash["KOvIBlcUI1qc"] = TdsYearSMonth;
            Hash["r4iw7zjwJuHu"] = TdsYearEMonth;
            controller.Load(Hash);

            // DataSource is read right after Load, before any later Load on the same model
            // replaces it.
            return (DataTable)controller.DataModel.DataSource;

        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // NeedDataSource fires on first bind and on rebinds. RenderView assigns
            // dgData.DataSource for LoadPage's task without calling DataBind, as this event
            // expects.
            LoadPage();
        }

        protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only data rows carry the combo box; header, footer and other row types are skipped.
            if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
            {
                RadComboBox cbotdsgroup = (RadComboBox)((TableRow)((GridDataItem)(e.Item))).Cells[1].FindControl("bCTMDoGkEOp2");
                PreSeedList(cbotdsgroup, false, "wclmxhuO3D9Q", "EfMlnuNzsOfO");
                // The row's data-key entry named by ClientDataKeyNames[1] becomes the selected
                // value. The grid therefore needs at least two client key names, and that column
                // must be among its data keys.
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
                // Success closes the popup without a message; other results go to ActionMessage1.
                Window.Close(this);
                return;
            }
            ShowMessage(ActionMessage1, resultType, strMessage, excMessage, errorCode);
        }

        void IView.RenderView(object obj)
        {
            Hash = (HybridDictionary)obj;
            // LoadDdl reads its result straight from DataModel, so RenderView binds nothing for
            // that task.
            if (Conversions.ToString(Hash["DCzoC21rSXlq"]) == "Pue5ccHYYA9k")
                return;
            if (Conversions.ToString(Hash["DCzoC21rSXlq"]) == "UWr6L0PXF8Kv")
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;

        }
        #endregion

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();

            // Reads the grid's current rows into a two-dimensional string array that goes to
            // Create.
            string[,] settingRows = IXTARIX.Utils.TDSSettingGrid.Read(dgData);

            Hash["DCzoC21rSXlq"] = "IbRXKuovpIcO";
            Hash["KLrMcfBGUiYl"] = "lJHwFGo6xcQh";
            Hash["SsUoWRCG32K9"] = settingRows;
            Hash["ECtWZa2mbCKp"] = TdsYear;
            Hash["FLU4f66ln3UL"] = TanReg;
            Hash["YxcgpaPiLX2a"] = GetTextData(txtYear);
            Hash["BorI2YfgSspK"] = GetTextData(txtTanReg);
            controller.Create(Hash);
        }
    }
}
