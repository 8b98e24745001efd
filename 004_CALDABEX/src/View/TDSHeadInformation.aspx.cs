/*
 * Loads a grid of TDS head information for a TDS year and TAN registration, and saves the edited
 * grid. Request 4546 loads the rows into the grid through RenderView, and request 4547 sends the
 * whole grid as a string table under _PostDtl. The grid reloads through its NeedDataSource event.
 * A Yes result closes the window, a Warning is shown, and any other result shows nothing.
 */
using System;
using EasyPay.View;
using EasyPay.Controller;
using Conversion;
using CALDABEX.Utils;
using static CALDABEX.View.PageKeys;

namespace CALDABEX.View
{
    public partial class TDSHeadInformation : BasePage, IView
    {
        private IController c;

        #region Properties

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

        public string Year
        {
            get { return QS("Year"); }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            c = new EasyPay.Controller.C_Default(this);
            c.DataModel = new CALDABEX.Model.M_TDSHeadInformation();
            this.btnCancel.Attributes.Add("onclick", "javascript:window.close();");

            if (!IsPostBack)
            {
                LoadData();
                // The submit button is shown only when the user has the HeadInfoSave permission;
                // this is checked once, on first load.
                btnSubmit.Visible = SetPermissions("HeadInfoSave");
            }
        }

        private void LoadData()
        {
            Hash = new System.Collections.Specialized.HybridDictionary();
            Hash[_TransactionScheme] = _DirectExec;
            Hash["_PostVal"] = "4546";
            Hash["RetTdsYear"] = this.TdsYear;
            Hash["TanReg"] = this.TanReg;
            c.Load(Hash);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new System.Collections.Specialized.HybridDictionary();

            // TDSHeadInformationGrid.Read turns the grid's current rows into a string table, which
            // is sent whole as the detail of the save.
            string[,] grid = TDSHeadInformationGrid.Read(dgData);

            Hash[_TransactionScheme] = _DirectExec;
            Hash["_PostVal"] = "4547";
            Hash["_PostDtl"] = grid;
            Hash["RetTdsYear"] = TdsYear;
            Hash["TanReg"] = this.TanReg;

            c.Create(Hash);
        }

        protected void dgData_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            // Each rebind of the grid fetches the rows again through request 4546.
            LoadData();
        }

        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(string code, string message, Enums.Result result, string transactionNo)
        {
            // Only Yes closes the window, and only Warning shows a message; any other result
            // leaves the page as it is.
            if (result == Enums.Result.Yes)
            {
                BasePage.Window.Close(this);
            }
            else if (result == Enums.Result.Warning)
            {
                ShowMessage(this.ActionMessage1, result, code, message, transactionNo);
            }
        }

        void IView.RenderView(object ds)
        {
            Hash = (System.Collections.Specialized.HybridDictionary)ds;
            switch (Conversion.C.Str(Hash["_PostVal"]))
            {
                #region PostVal 4546
                case "4546":
                    System.Data.DataTable dtHeadInfo = (System.Data.DataTable)c.DataModel.DataSource;
                    // Only the DataSource is assigned; the grid binds it in its own NeedDataSource
                    // cycle.
                    dgData.DataSource = dtHeadInfo;
                    break;
                    #endregion
            }
        }

        #endregion

    }
}
