/*
 * Works out how much of an employee's gratuity is exempt and how much is taxable. It then saves
 * the inputs and passes the exempt amount back to the opening window. The first request loads the
 * retirement date, the joining date and any stored gratuity figures, and then runs the calculation
 * at once. Clicking OK saves through the controller. The window closes only if Notify reported no
 * failure while that save ran.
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
using IXTARIX.Mst;

namespace IXTARIX.View
{
    public partial class TDSGratuityCalculator : EasyPay.View.BasePage,IView
    {
        IController objController;
        public DataSet DDL_data;
        /// <summary>
        /// Notify sets this flag for any result other than success. btnOk_Click clears it before
        /// Create and reads it after Create returns.
        /// </summary>
        private bool notifyFailed;
        protected void Page_Load(object sender, EventArgs e)
        {
            objController = new C_Default(this);
            objController.DataModel = new M_TDSGratuityCalculator();
            // Cancel is handled in the browser by CloseWindow and does not post back.
            btnCancel.Attributes.Add("onclick", "javascript:return CloseWindow()");
            if (!IsPostBack)
            {
                LoadData();
                // The calculation runs straight after loading, so the result fields are filled on
                // first display.
                btnCalculate_Click(sender, e);
            }
        }
        public string PageType
        {
            get { return QS("PageType"); }
        }
        public string EmpID
        {
            get { return QS("EmpId"); }
        }
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }
        public string TanReg
        {
            get { return QS("TanReg"); }
        }

        protected void LoadData()
        {
            Hash = new HybridDictionary();
            Hash["PageType"] = "TDSEmpHead";
            Hash["Action"] = "GetData";
            Hash["EmpId"] = EmpID;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            objController.Load(Hash);
        }


        void IView.Initialize()
        {
        }

        void IView.Notify(string title, string message, EasyPay.Enums.Result result, string targetControlId)
        {
            // Every message is shown; any result other than success is also recorded.
            ShowMessage(ActionMessage1, result, title, message, targetControlId);
            if (result != Enums.Result.Success)
            {
                notifyFailed = true;
            }
        }


        void IView.RenderView(object viewState)
        {
            Hash = (HybridDictionary)viewState;
            if (Conversion.Str(Hash["Action"]) == "GetData")
            {
                DataSet dsGrid = (DataSet)objController.DataModel.DataSource;
                // The first table must have at least one row, or this indexing throws.
                SetTextData(txtRetDt, dsGrid.Tables[0].Rows[0]["RetirementDate"]);
                // The employee-specific joining date is used if present, with JoinDate as the
                // fallback.
                if (Conversion.IsEmpty(dsGrid.Tables[0].Rows[0]["EmpJoinDate"]))
                {
                    SetTextData(txtdateofjoining, dsGrid.Tables[0].Rows[0]["JoinDate"]);
                }
                else {
                    SetTextData(txtdateofjoining, dsGrid.Tables[0].Rows[0]["EmpJoinDate"]);
                }
                // The second table may be empty. In that case the gratuity inputs keep their
                // default values.
                if (dsGrid.Tables[1].Rows.Count > 0)
                {
                    SetTextData(txtGratuityReced, dsGrid.Tables[1].Rows[0]["GratuityRecd"]);
                    SetTextData(txtLastDrawnSal, dsGrid.Tables[1].Rows[0]["LastDrawnSalary"]);
                    SetTextData(txtGratuityRecedPrvEmp, dsGrid.Tables[1].Rows[0]["GratuityRecdFromPreviousEmp"]);
                    SetBoolData(chkSeasonalEst, dsGrid.Tables[1].Rows[0]["StaySeasonalEstablishment"]);
                    SetBoolData(chkGratuityApp, dsGrid.Tables[1].Rows[0]["GratuityAppyPvtAndOtherEstablishment"]);
                }
            }

        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["PageType"] = "TDSEmpHead";
            Hash["Action"] = "Update";
            Hash["EmpId"] = EmpID;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["GratuityRecd"] = GetTextData(txtGratuityReced);
            Hash["LastDrawnSalary"] = GetTextData(txtLastDrawnSal);
            Hash["GratuityRecdFromPreviousEmp"] = GetTextData(txtGratuityRecedPrvEmp);
            Hash["StaySeasonalEstablishment"] = GetBoolData(chkSeasonalEst);
            Hash["GratuityAppyPvtAndOtherEstablishment"] = GetBoolData(chkGratuityApp);
            notifyFailed = false;
            objController.Create(Hash);
            if (notifyFailed)
            {
                return;
            }
            // JavaScriptStringEncode with true wraps the exempt text in quotes, so it is assigned
            // as a JavaScript string literal.
            BasePage.Window.Close(this, "TextBox32.value =" + HttpUtility.JavaScriptStringEncode(txtExempt.Text, true) + ";");
        }

        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            double Total;
            double Taxable;
            double Exempt;
            double LastDrawnSal;
            double GratuityRecdPrv = 0;
            double calcHalf = 0;
            bool IsInRange = true;
            LastDrawnSal = Conversion.Dbl(GetTextData(txtLastDrawnSal));
            GratuityRecdPrv = Conversion.Dbl(GetTextData(txtGratuityRecedPrvEmp));
            Total = Conversion.Dbl(GetTextData(txtGratuityReced));
            double maxAmt;
            double oneHalf;
            double halfMth;
            double maxAmtAll = 2000000;
            DateTime DoJ = Conversion.Date(GetTextData(txtdateofjoining));
            DateTime RetDt = Conversion.Date(GetTextData(txtRetDt));
            TimeSpan span;
            span = RetDt.Subtract(DoJ);
            int temp1;
            double years;

            // Service years are counted only when the retirement date is after the joining date;
            // otherwise they are 0.
            if (span.Days > 0)
            {
                // The month difference ignores days. Its absolute value does not depend on which
                // date comes first.
                temp1 = Math.Abs(12 * (DoJ.Year - RetDt.Year) + DoJ.Month - RetDt.Month);
                // Math.Round uses round-half-to-even. So 187 months gives 15.58, which rounds to
                // 16; 186 months gives 15.5, which rounds to 16; and 198 months gives 16.5, which
                // also rounds to 16.
                years = System.Convert.ToInt32(Math.Round(Conversion.Dbl(temp1) / 12));
            }
            else
            {
                years = 0;
            }
            oneHalf = Conversion.Dbl(GetTextData(txtGratuityReced));
            double[] maxLimit = { GratuityRecdPrv, 2000000 };
            // The 2000000 cap is reduced by the amount received from the previous employer, capped
            // at 2000000 itself. For example, 500000 gives 1500000, and anything at or above
            // 2000000 gives 0.
            maxAmt = maxAmtAll - CommonFunctions.GetMinimum(maxLimit);
            if (IsInRange)
            {
                double noOfDays = 0;
                if (chkSeasonalEst.Checked == true)
                {
                    noOfDays = 7;
                }
                else
                {
                    noOfDays = 15;
                }
                // The daily rate uses 7 days for seasonal work and 15 otherwise, over 26. For
                // example, 15/26 rounds to 0.576923.
                calcHalf = Math.Round((noOfDays / 26), 6);
                lbl1.Text = "Calculating & adding 15/26 where 15= " + noOfDays + " & 26=26 working days";
                // The amount is years × last drawn salary × rate. For example, 16 × 30000 ×
                // 0.576923 = 276923.04, which rounds to 276923.
                halfMth = Math.Round(CommonFunctions.CheckNegative(years * LastDrawnSal * calcHalf), 0);
            }
            else
            {
                lbl1.Text = "Calculating & add 1/2 times of last drawn months salary";
                halfMth = Math.Round((LastDrawnSal * 0.5) * years, 0);
            }

            SetTextData(txtTotal, Total);
           double[] amtRecd = { oneHalf, maxAmt, halfMth };
            // Taxable is the total minus the smallest of the amount received, the remaining cap
            // and the formula amount. For example, a total of 300000 with 1500000 and 276923 gives
            // 23077.
            Taxable = Total - CommonFunctions.GetMinimum(amtRecd);
            SetTextData(txtTaxable, Taxable);
            // Total minus Taxable equals the chosen minimum, which is 276923 in the example.
            Exempt = CommonFunctions.CheckNegative(Total - Taxable);
            SetTextData(txtExempt, Exempt);
            lblGratuityReced.Text = oneHalf.ToString();
            lblHalf.Text = halfMth.ToString();
            lblMaxamt.Text = maxAmt.ToString();
            lblComptYear.Text = years.ToString();
        }
    }
}
