/*
 * Shows an employee's gratuity figures and works out how much of the gratuity received is exempt
 * and how much is taxable. A permission check on the employee runs first; if it fails, the page
 * only shows a warning. On first load, request 4501 fills the dates and the saved inputs, and then
 * the calculation runs on those fields. btnCalculate_Click computes completed years, a day-rate
 * gratuity, the exemption cap left over after earlier gratuity, and the exempt amount as the
 * smallest of these. btnOk_Click saves the inputs with request 4502 and closes the window only if
 * Notify reported no failure.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay.View;
using System.Data;
using EasyPay.Model;
using Conversion;
using System.Collections.Specialized;
using EasyPay.Controller;
using Telerik.Web.UI;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using CALDABEX.Mst;
using static CALDABEX.View.PageKeys;

namespace CALDABEX.View
{
    public partial class TDSGratuityCalculator : BasePage, IView
    {
        #region Properties

        public string PageType
        {
            get { return QS("PageType"); }
        }

        public string EmpID
        {
            get { return QS("EmpID"); }
        }

        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }

        public string TanReg
        {
            get { return QS("TanReg"); }
        }

        public DataSet DDL_data;

        #endregion

        private IController c;
        /// <summary>
        /// Set by IView.Notify when c.Create reports a result other than Success; btnOk_Click
        /// clears it before each save.
        /// </summary>
        private bool saveFailed;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!CALDABEX.Model.DAO.TDSFunctions.checkIfAllowed(EmpID))
            {
                ShowMessage(this.ActionMessage1, Enums.Result.Warning, "Yearly Information details File has not been uploaded for this employee", "Yearly Information details File has not been uploaded for this employee", "");
                // Returns before the controller is created. Every postback of such a page has c as
                // null, and btnOk_Click tests for that.
                return;
            }

            c = new C_Default(this);
            c.DataModel = new CALDABEX.Model.M_TDSGratuityCalculator();
            this.btnCancel.Attributes.Add("onclick", "javascript:window.close();");

            if (!IsPostBack)
            {
                LoadData();
                // The calculation runs after LoadData because it reads the text boxes that the
                // 4501 result fills.
                btnCalculate_Click(sender, e);
            }
        }

        protected void LoadData()
        {
            Hash = new System.Collections.Specialized.HybridDictionary();
            Hash[_TransactionScheme] = _DirectExec;
            Hash["_PostVal"] = "4501";
            Hash["EmpID"] = this.EmpID;
            Hash["TdsYear"] = this.TdsYear;
            Hash["TanReg"] = this.TanReg;
            c.Load(Hash);
        }

        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(string code, string message, Enums.Result result, string transactionNo)
        {
            if (result != Enums.Result.Success)
            {
                saveFailed = true;
            }
            ShowMessage(this.ActionMessage1, result, code, message, transactionNo);
        }

        void IView.RenderView(object ds)
        {
            Hash = (System.Collections.Specialized.HybridDictionary)ds;
            switch (Conversion.C.Str(Hash["_PostVal"]))
            {
                #region PostVal 4501
                case "4501":
                    DataSet gratuityDetailsDs = (DataSet)c.DataModel.DataSource;

                    // Assumes the first table has at least one row; the retirement date is always
                    // taken from it.
                    SetTextData(txtRetDt, gratuityDetailsDs.Tables[0].Rows[0]["RetiredDate"]);

                    // The transfer date, when present, takes the place of the joining date as the
                    // start of service.
                    if (Conversion.C.IsEmpty(gratuityDetailsDs.Tables[0].Rows[0]["TransferDate"]))
                        SetTextData(txtdateofjoining, gratuityDetailsDs.Tables[0].Rows[0]["JoiningDate"]);
                    else
                        SetTextData(txtdateofjoining, gratuityDetailsDs.Tables[0].Rows[0]["TransferDate"]);

                    // The second table holds values saved earlier and may be empty, in which case
                    // the input fields stay blank.
                    if (gratuityDetailsDs.Tables[1].Rows.Count > 0)
                    {
                        SetTextData(txtGratuityReced, gratuityDetailsDs.Tables[1].Rows[0]["GrautityReceivedamt"]);
                        SetTextData(txtLastDrawnSal, gratuityDetailsDs.Tables[1].Rows[0]["LastWagesDrawn"]);
                        SetTextData(txtGratuityRecedPrvEmp, gratuityDetailsDs.Tables[1].Rows[0]["GrautityReceivedPrevMC"]);
                        SetBoolData(chkSeasonalEst, gratuityDetailsDs.Tables[1].Rows[0]["SeasonalAndFactorEmploye"]);
                        SetBoolData(chkGratuityApp, gratuityDetailsDs.Tables[1].Rows[0]["GratuityGovernmentApplied"]);
                    }

                    break;
                #endregion

            }
        }

        #endregion

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // Without a controller (the employee failed the check), nothing is saved.
            if (c == null)
                return;

            Hash = new System.Collections.Specialized.HybridDictionary();
            Hash[_TransactionScheme] = _DirectExec;
            Hash["_PostVal"] = "4502";
            Hash["EmpID"] = this.EmpID;
            Hash["TdsYear"] = this.TdsYear;
            Hash["TanReg"] = this.TanReg;
            Hash["GrautityReceivedAmt"] = GetTextData(txtGratuityReced);
            Hash["LastWagesDrawn"] = GetTextData(txtLastDrawnSal);
            Hash["GrautityReceivedPrevMC"] = GetTextData(txtGratuityRecedPrvEmp);
            Hash["SeasonalAndFactorEmploye"] = GetBoolData(chkSeasonalEst);
            Hash["GratuityGovernmentApplied"] = GetBoolData(chkGratuityApp);

            saveFailed = false;
            c.Create(Hash);
            // Notify runs during c.Create, so a failed save leaves the window open with its
            // message.
            if (saveFailed)
                return;

            // Closes the window and passes a string that contains the exempt amount computed last
            // into txtExempt.
            BasePage.Window.Close(this, "txtGratuity_DATA" + txtExempt.Text + "_StandardAbatement");
        }

        protected void btnCalculate_Click(object sender, EventArgs e)
        {


            double dblLastDrawnSal, dblGratuityRecvPrvEmp, dblOfficialRetInlt, formulainteger = 0, completedyears, dblGratuityRecv;
            double dblExempt = 0, dblGrossTotIncome = 0, dblTaxableTotIncome, dblfinalResult = 0;
            double dblMaxGratuityExemption, dblActHalfMonthSal;
            bool typeOne;

            typeOne = true;
            dblLastDrawnSal = C.Dbl(GetTextData(txtLastDrawnSal));
            dblGratuityRecvPrvEmp = C.Dbl(GetTextData(txtGratuityRecedPrvEmp));
            dblGratuityRecv = C.Dbl(GetTextData(txtGratuityReced));

            // difference between retiref date - joining date
            DateTime d1 = C.Date(GetTextData(txtdateofjoining));
            DateTime d2 = C.Date(GetTextData(txtRetDt));
            TimeSpan tsDate = d2.Subtract(d1);

            // A retirement date that is not after the joining date counts as zero completed years.
            if (tsDate.Days > 0)
            {
                int month = Math.Abs((d1.Year - d2.Year) * 12 + (d1.Month - d2.Month));
                // Counts whole calendar months and ignores days, then rounds to years. Joining in
                // month 1 and retiring in month 8 fifteen years later gives 187 months, 15.58, and
                // so 16 years. Math.Round rounds halves to even, so 150 months (12.5) gives 12.
                completedyears = Convert.ToInt32(Math.Round(Conversion.C.Dbl(month) / 12));
            }
            else
                completedyears = 0;

            dblGrossTotIncome = Conversion.C.Dbl(GetTextData(txtGratuityReced));

            // The cap is 300000 less any gratuity from the previous employer, limited to 300000. A
            // previous 100000 leaves 200000; 300000 or more leaves 0.
            dblMaxGratuityExemption = 300000 - CommonFunctions.GetMinimum(new double[] { dblGratuityRecvPrvEmp, 300000 });


            if (typeOne == true)
            {
                if (chkSeasonalEst.Checked == true)
                    formulainteger = 7;
                else
                    formulainteger = 15;

                // formulainteger is a double, so this is real division; 15/26 rounds to 0.576923.
                dblOfficialRetInlt = Math.Round((formulainteger / 26), 6);
                lbl1.Text = (" [ Graututy Amount will be calculated at the rate of " + formulainteger + " days' wages per completed year of service ]");
                // 16 years at a last salary of 50000 and rate 0.576923 gives 461538.4, which
                // rounds to 461538.
                dblfinalResult = Math.Round(CommonFunctions.CheckNegative(completedyears * dblLastDrawnSal * dblOfficialRetInlt), 0);//Gratuity amount
            }
            else
            {
                lbl1.Text = (" [ Graututy Amount will be calculated at the rate of 1/2 months actual pay for each completed year of service ]");
                dblActHalfMonthSal = Math.Round(dblLastDrawnSal * 0.5 * completedyears, 0);
                dblfinalResult = dblActHalfMonthSal; //Graututy Amount
            }

            SetTextData(txtTotal, dblGrossTotIncome);
            // Taxable is gross minus the smallest of gross, the remaining cap and the formula
            // amount. Gross 500000, cap 200000 and formula 461538 give 300000 taxable.
            dblTaxableTotIncome = dblGrossTotIncome - CommonFunctions.GetMinimum(new double[] { dblGrossTotIncome, dblMaxGratuityExemption, dblfinalResult });
            SetTextData(txtTaxable, dblTaxableTotIncome);

            // Exempt is gross minus taxable, which is the minimum picked above; in the example,
            // 200000.
            dblExempt = CommonFunctions.CheckNegative(dblGrossTotIncome - dblTaxableTotIncome);
            SetTextData(txtExempt, dblExempt);

            lblGratuityReced.Text = dblGratuityRecv.ToString();
            lblHalf.Text = dblfinalResult.ToString();
            lblMaxamt.Text = dblMaxGratuityExemption.ToString();
            lblComptYear.Text = completedyears.ToString();
        }
    }
}
