/*
 * Loads the head data for a year and registration into a grid. The Submit button sends the grid's
 * contents back with the CopyHDToOtherMonth action. TDSHeadInformationGrid.Read turns the grid
 * into a string array for that request. The grid fetches its data through NeedDataSource, and
 * RenderView binds the resulting table. Notify closes the window when the controller reports
 * success, and otherwise shows the message in place.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using EasyPay.View;
using EasyPay.Controller;
using IXTARIX.Model;
using IXTARIX.Utils;
using Telerik.Web.UI;

namespace IXTARIX.View
{
    public partial class TDSHeadInformation : BasePage, IView
    {
        IController objController;
        protected void Page_Load(object sender, EventArgs e)
        {
            objController = new C_Default(this);
            objController.DataModel = new M_TDSHeadInformation();
            btnCancel.Attributes.Add("onclick", "javascript:return CloseWindow()");

            if (!IsPostBack)
            {
                LoadData();
            }
        }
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
        private void LoadData()
        {
            Hash = new HybridDictionary();
            Hash["PageType"] = "TDSEmpHead";
            Hash["Action"] = "GetHeadData";
            // The query-string TdsYear is sent under the key "Year".
            Hash["Year"] = TdsYear;
            Hash["TanReg"] = TanReg;
            objController.Load(Hash);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            // The grid is read before the dictionary is filled in, and its rows go to the
            // controller as a two-dimensional string array.
            string[,] GridValue = TDSHeadInformationGrid.Read(dgData);
            Hash["Action"] = "CopyHDToOtherMonth";
            Hash["PageType"] = "TDSEmpHead";
            Hash["GridValues"] = GridValue;
            Hash["Year"] = TdsYear;
            Hash["TanReg"] = TanReg;
            objController.Create(Hash);
        }


        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadData();
        }


        void IView.Initialize()
        {
        }

        void IView.Notify(string title, string message, EasyPay.Enums.Result result, string targetControlId)
        {
            if (result == Enums.Result.Success)
            {
                // On success the window closes; every other result is shown instead.
                BasePage.Window.Close(this);
            }
            else
            {
                ShowMessage(ActionMessage1, result, title, message, targetControlId);
            }
        }

        void IView.RenderView(object viewState)
        {
            Hash = (HybridDictionary)viewState;
            if (Conversion.Str(Hash["Action"]) == "GetHeadData")
            {
                // Only DataSource is set, because this runs during NeedDataSource and the grid
                // binds by itself.
                dgData.DataSource = (DataTable)objController.DataModel.DataSource;
            }
        }
    }
}
