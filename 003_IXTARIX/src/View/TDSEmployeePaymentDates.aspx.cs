/*
 * Shows and saves the payment and deduction dates for one month of a quarter, for the year and
 * registration passed in the query string. Page_Load sets up a fresh controller and model on each
 * request. On the first request, it fills the month combo and then loads the grid. Every load or
 * save goes to the controller as a HybridDictionary. The dictionary's "Action" value is what lets
 * RenderView tell a month-list result from a payment-date result. Save and Apply All both rebind
 * the grid, and the grid's NeedDataSource reloads it for the month now selected.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Collections.Specialized;
using EasyPay.View;
using EasyPay.Controller;
using IXTARIX.Model;
using Telerik.Web.UI;

namespace IXTARIX.View
{
    public partial class TDSEmployeePaymentDates : BasePage, IView
    {
        IController objController;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and model are rebuilt on every request, before any event handler
            // runs, because the handlers on postback all call objController.
            objController = new C_Default(this);
            objController.DataModel = new M_TDSQuarterlyReturns();
            if (!IsPostBack)
            {
                // The month list must be filled first, because LoadData reads the selected month
                // from rcbMonthList.
                LoadMonthList();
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
        public string MonthVal
        {
            get { return QS("MonthVal"); }
        }
        public int Quarter
        {
            // A missing or non-numeric Quarter is passed through Conversion.Int. Any value other
            // than 1 to 4 leaves the month list below empty.
            get { return Conversion.Int(QS("Quarter")); }
        }

        private void LoadData()
        {
            Hash = new HybridDictionary();
            Hash["PageType"] = "TDSEmpHead";
            Hash["Action"] = "GetPaymentDates";
            Hash["TanReg"] = TanReg;
            Hash["TdsYear"] = TdsYear;
            Hash["Month"] = GetTextData(rcbMonthList);
            objController.Load(Hash);
        }

        /// <summary>
        /// Builds a comma-separated list of the three year-month codes for the quarter, made from
        /// the first four characters of MonthVal. For example, MonthVal "202404" with Quarter 1
        /// gives "202404,202405,202406".
        /// </summary>
        private void LoadMonthList()
        {
            string months = string.Empty;
            Hash = new HybridDictionary();
            Hash["PageType"] = "TDSEmpHead";
            Hash["Action"] = "GetMonthList";
            Hash["Year"] = TdsYear;
            Hash["Quarter"] = Quarter;
            if (Quarter == 1)
            {
                // Quarters 1 and 2 prefix "0" because their months (4 to 9) are single digits.
                for (int month = 3; month < 6; month++)
                {
                    months = months + MonthVal.Substring(0, 4) + "0" + (month + 1) + ",";
                }
            }
            else if (Quarter == 2)
            {
                for (int month = 6; month < 9; month++)
                {
                    months = months + MonthVal.Substring(0, 4) + "0" + (month + 1) + ",";
                }
            }
            else if (Quarter == 3)
            {
                // Months 10 to 12 already have two digits, so no "0" is added.
                for (int month = 9; month < 12; month++)
                {
                    months = months + MonthVal.Substring(0, 4) + (month + 1) + ",";
                }
            }
            else if (Quarter == 4)
            {
                for (int month = 0; month < 3; month++)
                {
                    // Quarter 4 moves to the next year by adding one to characters 2 and 3 of
                    // MonthVal. For example, "202404" gives "20" + "25", then "01", "02" and "03".
                    months = months + MonthVal.Substring(0, 2) + Conversion.Str(Conversion.Int(MonthVal.Substring(2, 2)) + 1) + "0" + (month + 1) + ",";
                }
            }
            // TrimEnd drops the separator left after the last month. With no matching quarter, the
            // result is an empty string.
            Hash["Months"] = months.TrimEnd(',');
            objController.Load(Hash);
        }

        void IView.Initialize()
        {
        }

        void IView.Notify(string title, string message, EasyPay.Enums.Result result, string targetControlId)
        {
            ShowMessage(ActionMessage1, result, title, message, targetControlId);
        }

        void IView.RenderView(object viewState)
        {
            Hash = (HybridDictionary)viewState;
            // The month-list result is a DataTable of MonthName and MonthId pairs, bound to the
            // combo box.
            if (Conversion.Str(Hash["Action"]) == "GetMonthList")
            {
                DataTable dtMonths = (DataTable)objController.DataModel.DataSource;
                SetListData(rcbMonthList, dtMonths, "MonthName", "MonthId");
                return;
            }
            if (Conversion.Str(Hash["Action"]) == "GetPaymentDates")
            {
                // Only DataSource is set here, because this path runs during the grid's
                // NeedDataSource, when the grid binds by itself.
                dgData.DataSource = (DataTable)objController.DataModel.DataSource;
            }
        }

        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            // The grid-values array has one row per grid item and three columns: payment date,
            // deduction date and the row's key.
            string[,] GridValue = new string[dgData.Items.Count, 3];
            // A month value of 0 means no month is selected, so nothing is saved.
            if (Conversion.Int(GetTextData(rcbMonthList)) == 0)
            {
                return;
            }
            if (((RadToolBarButton)e.Item).CommandName == "Save")
            {
                Hash = new HybridDictionary();
                Hash["PageType"] = "TDSEmpHead";
                Hash["Action"] = "UpdatePaymentDates";
                Hash["TanReg"] = TanReg;
                Hash["TdsYear"] = TdsYear;
                Hash["Month"] = Conversion.Int(GetTextData(rcbMonthList));
                for (int i = 0; i < dgData.Items.Count; i++)
                {
                    // GetDBDateTimeString turns each row's date pickers into strings for the
                    // database.
                    GridValue[i, 0] = GetDBDateTimeString((RadDatePicker)dgData.Items[i].FindControl("dtePaymentDate"));
                    GridValue[i, 1] = GetDBDateTimeString((RadDatePicker)dgData.Items[i].FindControl("dteDeductDate"));
                    if (Conversion.Str(Hash["PaymentDate"]) != "NULL" || Conversion.Str(Hash["DeductDate"]) != "NULL")
                    {
                        // The key is read from the row's DataKeyValues, using the second of the
                        // grid's ClientDataKeyNames.
                        GridValue[i, 2] = Conversion.Str(dgData.MasterTableView.DataKeyValues[dgData.Items[i].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[1]]);
                    }
                }
                Hash["GridData"] = GridValue;
                Hash["Description"] = "Payment dates updated for " + GetSelectedText(rcbMonthList);
                Hash["Quarter"] = Conversion.Str(QS("Quarter"));
                objController.Create(Hash);
                // Rebind raises NeedDataSource, which reloads the dates just saved.
                dgData.Rebind();
            }
        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadData();
        }

        protected void rcbMonthList_OnSelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            LoadData();
            // LoadData alone only queues the request, while Rebind makes the grid fetch and show
            // the new month.
            dgData.Rebind();
        }

        /// <summary>
        /// Applies the two date pickers above the grid to every row of the selected month in a
        /// single controller call. It then reloads the grid.
        /// </summary>
        protected void btnApplyAll_OnClick(object sender, EventArgs e)
        {
            int monthId = Conversion.Int(GetTextData(rcbMonthList));
            if (monthId == 0)
            {
                return;
            }
            Hash = new HybridDictionary();
            Hash["PageType"] = "TDSEmpHead";
            Hash["Action"] = "ApplyToAll";
            Hash["PaymentDate"] = GetDBDateTimeString(dtePaymentdate);
            Hash["DeductDate"] = GetDBDateTimeString(dteDeduct);
            Hash["MonthId"] = monthId;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["Description"] = "Payment dates updated for " + GetSelectedText(rcbMonthList);
            // The audit detail text formats both dates as dd/MM/yyyy.
            Hash["Details"] = "Payment Date: " + Conversion.Date(dtePaymentdate.SelectedDate).ToString("dd/MM/yyyy") + " Deduction Date: " + Conversion.Date(dteDeduct.SelectedDate).ToString("dd/MM/yyyy");
            Hash["Quarter"] = Conversion.Str(QS("Quarter"));
            objController.Create(Hash);
            LoadData();
            dgData.Rebind();
        }
    }
}
