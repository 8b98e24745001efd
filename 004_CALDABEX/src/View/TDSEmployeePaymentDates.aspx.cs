/*
 * Lets a user pick a month of a TDS quarter and set the dtePostdate and dteAchNo dates on each
 * grid row, either row by row or for every row of the month at once. Each request is a dictionary
 * sent to a default controller over the quarterly-returns model and tagged with a _PostVal code:
 * 4141 fetches the month list, 4142 the grid rows, 4143 saves the edited rows and 4144 applies the
 * two dates to the whole month. Results come back through RenderView, which switches on that same
 * code. The month combo must be filled before the grid is loaded, because the grid query reads the
 * selected month.
 */
using System;
using EasyPay.View;
using EasyPay.Controller;
using Conversion;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using static CALDABEX.View.PageKeys;

namespace CALDABEX.View
{
    public partial class TDSEmployeePaymentDates : BasePage, IView
    {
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

        public string MonthVal
        {
            get { return QS("MonthVal"); }
        }

        /// <summary>
        /// Parsed from the query string; only the values 1 to 4 produce a month list in LoadList.
        /// </summary>
        public int Quarter
        {
            get { return Conversion.C.Int(QS("Quarter")); }
        }

        #endregion

        /// <summary>
        /// A new controller is built on every request in Page_Load, so each later event handler can
        /// use it.
        /// </summary>
        private IController c;

        protected void Page_Load(object sender, EventArgs e)
        {
            c = new EasyPay.Controller.C_Default(this);
            // The model has to be set before any Load or Create, because RenderView reads its
            // result from c.DataModel.DataSource.
            c.DataModel = new CALDABEX.Model.M_TDSQuarterlyReturns();

            if (!IsPostBack)
            {
                // LoadList must run first: LoadData sends the combo's selected month, and the
                // combo is only filled when the 4141 result is rendered.
                LoadList();
                LoadData();
            }
        }

        private void LoadData()
        {
            // Hash is replaced for each request, and RenderView overwrites it again with the
            // dictionary that comes back.
            Hash = new System.Collections.Specialized.HybridDictionary();
            Hash[_TransactionScheme] = _DirectExec;
            Hash["_PostVal"] = "4142";
            Hash["TanReg"] = this.TanReg;
            Hash["TdsYear"] = this.TdsYear;
            Hash["Month"] = GetTextData(rcbMonthList);

            c.Load(Hash);
        }

        private void LoadList()
        {
            string Months = string.Empty;

            Hash = new System.Collections.Specialized.HybridDictionary();
            Hash[_TransactionScheme] = _DirectExec;
            Hash["_PostVal"] = "4141";
            Hash["TdsYear"] = this.TdsYear;
            Hash["Quarter"] = this.Quarter;

            #region Getting the Months of the respective Quarter

            // Quarters 1 to 3 take the first four characters of MonthVal and add months 4 to 12;
            // for example "2023-24" with quarter 1 gives "2023/4,2023/5,2023/6". MonthVal needs at
            // least four characters, or Substring throws.
            if (Quarter == 1)
            {
                for (int i = 3; i < 6; i++)
                    Months += MonthVal.Substring(0, 4) + "/" + (i + 1) + ",";
            }
            else if (Quarter == 2)
            {
                for (int i = 6; i < 9; i++)
                    Months += MonthVal.Substring(0, 4) + "/" + (i + 1) + ",";
            }
            else if (Quarter == 3)
            {
                for (int i = 9; i < 12; i++)
                    Months += MonthVal.Substring(0, 4) + "/" + (i + 1) + ",";
            }
            else if (Quarter == 4)
            {
                // Quarter 4 keeps the first two characters and adds one to the next two digits,
                // then months 1 to 3; for example "2023" gives "2024/1,2024/2,2024/3".
                for (int i = 0; i < 3; i++)
                    Months += MonthVal.Substring(0, 2) + (Conversion.C.Str(Conversion.C.Int(MonthVal.Substring(2, 2)) + 1)) + "/" + (i + 1) + ",";
            }

            #endregion

            // The trailing comma is removed; any quarter outside 1 to 4 sends an empty string.
            Hash["Months"] = Months.TrimEnd(',');

            c.Load(Hash);
        }

        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(string code, string message, Enums.Result result, string transactionNo)
        {
            ShowMessage(this.ActionMessage1, result, code, message, transactionNo);
        }

        void IView.RenderView(object ds)
        {
            Hash = (System.Collections.Specialized.HybridDictionary)ds;
            switch (Conversion.C.Str(Hash["_PostVal"]))
            {
                #region PostVal 4141
                case "4141":
                    System.Data.DataTable dtmonthlist = (System.Data.DataTable)c.DataModel.DataSource;
                    // Fills the month combo from the month and monthvalue columns, so the
                    // selection that LoadData sends later comes from here.
                    SetListData(rcbMonthList, dtmonthlist, "month", "monthvalue");
                    break;
                #endregion

                #region PostVal 4142
                case "4142":
                    System.Data.DataTable dtDates = (System.Data.DataTable)c.DataModel.DataSource;

                    // Only the DataSource is assigned. dgData_NeedDataSource reaches this branch
                    // through LoadData, so the grid binds the table itself.
                    dgData.DataSource = dtDates;
                    break;

                    #endregion
            }
        }

        #endregion

        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            // One row for each grid item, with three columns: the post date, the dteAchNo date and
            // the row's key.
            string[,] grid = new string[dgData.Items.Count, 3];

            // A month value of 0 means no month is selected, and nothing is saved.
            if (Conversion.C.Int(GetTextData(rcbMonthList)) == 0)
                return;

            if (((RadToolBarButton)e.Item).CommandName == "btnSave")
            {
                Hash = new System.Collections.Specialized.HybridDictionary();
                Hash[_TransactionScheme] = _DirectExec;
                Hash["_PostVal"] = "4143";
                Hash["TanReg"] = this.TanReg;
                Hash["TdsYear"] = this.TdsYear;
                Hash["Month"] = Conversion.C.Int(GetTextData(rcbMonthList));

                for (int i = 0; i < dgData.Items.Count; i++)
                {
                    grid[i, 0] = GetDBDateTimeString(((Telerik.Web.UI.RadDatePicker)dgData.Items[i].FindControl("dtePostdate")));
                    grid[i, 1] = GetDBDateTimeString(((Telerik.Web.UI.RadDatePicker)dgData.Items[i].FindControl("dteAchNo")));

                    if (Conversion.C.Str(Hash["dteAch"]) != "&nbsp;" || Conversion.C.Str(Hash["dteDeduct"]) != "&nbsp;")
                        grid[i, 2] = Conversion.C.Str(dgData.MasterTableView.DataKeyValues[dgData.Items[i].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[1]]);
                }

                Hash["grid"] = grid;
                Hash["MonthName"] = "Month = " + GetSelectedText(rcbMonthList);
                Hash["Quarter"] = Conversion.C.Str(QS("Quarter"));

                c.Create(Hash);

                // Rebind raises dgData_NeedDataSource, which runs LoadData again so the saved
                // dates are shown.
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
            // Changing the month reloads the rows for the new selection and rebinds the grid.
            dgData.Rebind();
        }

        protected void btnApplyAll_OnClick(object sender, EventArgs e)
        {
            int month = Conversion.C.Int(GetTextData(rcbMonthList));
            if (month == 0)
                return;

            Hash = new System.Collections.Specialized.HybridDictionary();
            Hash[_TransactionScheme] = _DirectExec;
            Hash["_PostVal"] = "4144";
            Hash["dteAch"] = GetDBDateTimeString(dtePaymentdate);
            Hash["dteDeduct"] = GetDBDateTimeString(dteDeduct);
            Hash["Month"] = month;
            Hash["TdsYear"] = this.TdsYear;
            Hash["TanReg"] = this.TanReg;
            Hash["MonthName"] = "Month = " + GetSelectedText(rcbMonthList);
            // Both dates are formatted as MM/dd/yyyy in this descriptive text, which is sent next
            // to the raw values in dteAch and dteDeduct.
            Hash["PaymentDate"] = "Ach Date =" + Conversion.C.Date(dtePaymentdate.SelectedDate).ToString("MM/dd/yyyy") + ",Deduction Date = " + Conversion.C.Date(dteDeduct.SelectedDate).ToString("MM/dd/yyyy");

            Hash["Quarter"] = Conversion.C.Str(QS("Quarter"));

            c.Create(Hash);

            // Fetches the rows again after the bulk update so the grid shows the dates just
            // applied.
            LoadData();

            dgData.Rebind();
        }
    }
}
