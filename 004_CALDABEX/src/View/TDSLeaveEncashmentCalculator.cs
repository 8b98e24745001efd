/*
 * Works out how much of an employee's leave encashment is exempt and how much is taxable for a TDS
 * year and TAN. On first load, LoadData asks the controller for the employee's record. RenderView
 * copies the joining and leaving dates and the stored leave figures into text boxes, and
 * btnCalculate_Click then computes from those boxes. The calculation compares the amount received
 * against several limits and shows the taxable part, the exempt part and each limit. btnOk_Click
 * sends the entered figures to the controller to save and closes the window unless Notify reported
 * a failure.
 */
using System;
using System.Data;

using System.Collections.Specialized;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using EasyPay.Model;
using EasyPay.View;
using EasyPay.Controller;
using EasyPay.Utils;
using CALDABEX.Mst;
using EasyPay;

namespace CALDABEX.View {
    public class TDSLeaveEncashmentCalculator : BasePage, EasyPay.View.IView {

        #region "Declarations..."

        protected UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected Label Label1;
        protected Label Label15;
        protected TextBox txtdateofjoining;
        protected Label Label3;
        protected TextBox txtRetDt;
        protected Label Label2;
        protected TextBox txtLeaveEncashmentReced;
        protected Label Label14;
        protected TextBox txtLeaveEncashmentRecedPrvEmp;
        protected Label Label10;
        protected TextBox txtLeaveEntitledPerYear;
        protected Label Label11;
        protected TextBox txtLeaveEnacashmentReceivedEarlier;
        protected Label lbldrawnsalary;
        protected TextBox txtLastDrawnSal;
        protected CheckBox chkLegalHeirs;
        protected Button btnCalculate;
        protected Label Label5;
        protected TextBox txtTotal;
        protected Label Label6;
        protected TextBox txtTaxable;
        protected Label Label4;
        protected TextBox txtExempt;
        protected Label Label7;
        protected Label Label8;
        protected Label lblComptYear;
        protected Label Label9;
        protected Label lbl1;
        protected Label lblAmt1;
        protected Label lbl2;
        protected Label lblAmt2;
        protected Label lbl3;
        protected Label lblAmt3;
        protected Label Label12;
        protected Label lblAmt4;
        protected Button btnOk;
        protected Button btnCancel;

        /// <summary>
        /// Set in Page_Load only after the TAN check passes; btnOk_Click does nothing while it is
        /// null.
        /// </summary>
        private IController c;

        /// <summary>
        /// Set by Notify when a Failed result arrives; btnOk_Click reads it after Create to decide
        /// whether to close. A new page object is built for each request, so the flag starts false
        /// each time.
        /// </summary>
        private bool saveFailed;

        public DataSet DDL_data;

        #endregion "Declarations..."

        #region "Properties..."
        /// <summary>
        /// Returns Page Type - Add / Update
        /// </summary>
        public String PageType {

            get {

                return QS("iFlag");
            }
        }
        /// <summary>
        /// Returns Employee ID
        /// </summary>
        public String EmpID {

            get {

                return QS("cEmp_Id");
            }
        }
        /// <summary>
        /// Returns Tds Year
        /// </summary>
        public String TdsYear {

            get {

                return QS("xTds_Year");
            }
        }
        /// <summary>
        /// Returns Tan Reg ID
        /// </summary>
        public String TanReg {

            get {

                return QS("lTan_Reg_id");
            }
        }
        #endregion "Properties..."

        #region "Event Handlers..."

        protected void Page_Load(object sender, System.EventArgs e) {

            // On failure the method returns before the controller exists, so nothing loads, no
            // calculation runs on first view, and OK does nothing.
            if (!CALDABEX.Model.DAO.TDSFunctions.checkIfAllowed(this.EmpID)) {
                this.ShowMessage(this.ActionMessage1, Enums.Result.Failed, "Employee does not belong to this Tan.", "Employee does not belong to this Tan.", String.Empty);
                return;
            }

            this.c = new EasyPay.Controller.C_Default(this);
            this.c.DataModel = new CALDABEX.Model.M_TDSLeaveEncashmentCalculator();

            this.btnCancel.Attributes.Add(Util.Properties.ALERT, Util.Properties.CANCEL_MSG);

            // The calculation runs right after the load, and only on the first request, so the
            // opening view already shows results. On later postbacks the results change only when
            // Calculate is pressed.
            if (!this.IsPostBack) {
                this.LoadData();
                this.btnCalculate_Click(sender, e);
            }

        }
        /// <summary>
        /// Loads leave encashment data.
        /// </summary>
        protected void LoadData() {
            this.Hash = new HybridDictionary();
            this.Hash[Util.Properties.ACTION_TYPE] = Util.Properties.FILL_DATA;
            this.Hash[Util.Properties.RESULT_SET_TYPE] = Util.Properties.S_LEAVE_ENCASHMENT_REC;
            this.Hash["cEmp_Id"] = this.EmpID;
            this.Hash["xTds_Year"] = this.TdsYear;
            this.Hash["lTan_Reg_id"] = this.TanReg;
            this.c.Load(this.Hash);
        }

        #endregion "Event Handlers..."

        #region "IView Methods..."

        void EasyPay.View.IView.Initialize() {
        }

        void EasyPay.View.IView.Notify(string title, string message, Enums.Result type, string details) {
            if (type == Enums.Result.Failed) {
                this.saveFailed = true;
            }
            this.ShowMessage(this.ActionMessage1, type, title, message, details);
        }
        /// <summary>
        /// Renders the view that is passed through as model.
        /// </summary>
        /// <param name="model"></param>
        void EasyPay.View.IView.RenderView(object model) {
            
            this.Hash = (HybridDictionary)model;
            // RenderView acts only when the model's iResult_set entry equals
            // S_LEAVE_ENCASHMENT_REC; any other model is just kept in Hash.
            if (Conversion.C.Str(this.Hash["iResult_set"]) == Util.Properties.S_LEAVE_ENCASHMENT_REC) {

                DataSet ds = (DataSet)this.c.DataModel.DataSource;
              

                // Row 0 of table 0 is read without a row-count check, so that table must hold the
                // employee's row.
                this.SetTextData(this.txtdateofjoining, ds.Tables[0].Rows[0]["xJoin_dt"]);
                // When a resign date is present, it is shown in the retirement-date box instead of
                // the retirement date, so the years of service are counted up to that date.
                if (Conversion.C.IsEmpty(ds.Tables[0].Rows[0]["xResign_dt"]))
                {
                    this.SetTextData(this.txtRetDt, ds.Tables[0].Rows[0]["xRet_dt"]);
                }
                else
                {
                    this.SetTextData(this.txtRetDt, ds.Tables[0].Rows[0]["xResign_dt"]);
                }
                    
                // The stored leave figures in table 1 are optional; with no row, those boxes and
                // the checkbox keep what they held.
                if (ds.Tables[1].Rows.Count > 0) {
                    this.SetTextData(this.txtLeaveEncashmentReced, ds.Tables[1].Rows[0]["mLeave_encas_curr_emp"]);
                    this.SetTextData(this.txtLastDrawnSal, ds.Tables[1].Rows[0]["mAmt"]);
                    this.SetTextData(this.txtLeaveEncashmentRecedPrvEmp, ds.Tables[1].Rows[0]["mLeave_encas_prev_emp"]);
                    this.SetBoolData(this.chkLegalHeirs, ds.Tables[1].Rows[0]["iLegal_her"]);
                    this.SetTextData(this.txtLeaveEntitledPerYear, ds.Tables[1].Rows[0]["mLeave_Entitle"]);
                    this.SetTextData(this.txtLeaveEnacashmentReceivedEarlier, ds.Tables[1].Rows[0]["mLeave_encas_tax_date"]);
                }
              

            }
        }
        /// <summary>
        /// Saves selected data into database.
        /// </summary>
        protected void btnOk_Click(object sender, System.EventArgs e) {
            if (this.c == null) {
                return;
            }
            this.Hash = new HybridDictionary();
            this.Hash[Util.Properties.ACTION_TYPE] = Util.Properties.FILL_DATA;
            this.Hash[Util.Properties.RESULT_SET_TYPE] = Util.Properties.LEAVE_ENC_SAVE_DATA;
            this.Hash["cEmp_Id"] = this.EmpID;
            this.Hash["xTds_Year"] = this.TdsYear;
            this.Hash["lTan_Reg_id"] = this.TanReg;
            // Each value is taken from its box as it stands now and sent under the same column
            // name RenderView reads it from.
            this.Hash["mLeave_encas_curr_emp"] = this.GetTextData(this.txtLeaveEncashmentReced);
            this.Hash["mAmt"] = this.GetTextData(this.txtLastDrawnSal);
            this.Hash["mLeave_encas_prev_emp"] = this.GetTextData(this.txtLeaveEncashmentRecedPrvEmp);
            this.Hash["iLegal_her"] = this.GetBoolData(this.chkLegalHeirs);
            this.Hash["mLeave_Entitle"] = this.GetTextData(this.txtLeaveEntitledPerYear);
            this.Hash["mLeave_encas_tax_date"] = this.GetTextData(this.txtLeaveEnacashmentReceivedEarlier);

            this.c.Create(this.Hash);
            // saveFailed is set only by Notify, so this check depends on a Failed notice arriving
            // during Create.
            if (this.saveFailed) {
                return;
            }
            // txtExempt holds the result of the last calculation, carried across postbacks by the
            // form.
            Window.Close(this, "Taxable = " + this.txtExempt.Text + " have been updated.");
        }

        /// <summary>
        /// Calculates leave encahment tax amount. Uses rules as specified by Income Tax Act.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCalculate_Click(object sender, System.EventArgs e) {
            double lc_LeaveCurrCompany = 0, lc_DaysWorked = 0, lc_DaysPerYear = 0, lc_leavepreviouscompany = 0, lc_leaveeearlier = 0, lc_BasicLastMonth = 0, lc_TestCase3 = 0, lc_TestCase5 = 0, lc_TestCase6 = 0, lc_TestCase7 = 0, lc_TaxableAmt = 0;
            bool lc_IsPreviousEmployer = false, lc_LegalHeirs = false;
            DateTime ldt_JoiningDate, ldt_RetiredDate;
            lc_LegalHeirs = this.GetBoolData(this.chkLegalHeirs);
            // TestCase3 is the amount received from the current employer, one of the four
            // candidates later passed to GetMinimum.
            lc_TestCase3 = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEncashmentReced));

            lc_LeaveCurrCompany = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEncashmentReced));
            // With the legal-heirs box ticked, every candidate equals the amount received. For
            // 250000 received, all four candidates are 250000, so taxable is 0 and the full 250000
            // is exempt.
            if ((lc_IsPreviousEmployer) || (lc_LegalHeirs)) {

                lc_TestCase5 = lc_LeaveCurrCompany;
                lc_TestCase6 = lc_LeaveCurrCompany;
                lc_TestCase7 = lc_LeaveCurrCompany;
            } else {

                Conversion.C.Dbl(this.GetTextData(this.txtLastDrawnSal));
                lc_leavepreviouscompany = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEncashmentRecedPrvEmp));
                lc_leaveeearlier = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEnacashmentReceivedEarlier));
                // Days per year are capped at 30, taking GetMinimum as the smaller value: an
                // entitlement of 45 gives 30, and one of 20 stays 20.
                double[] DaysArray = { Conversion.C.Dbl(this.GetTextData(this.txtLeaveEntitledPerYear)) , 30 };
                lc_DaysPerYear = CALDABEX.Mst.CommonFunctions.GetMinimum(DaysArray);
                lc_BasicLastMonth = Conversion.C.Dbl(this.GetTextData(this.txtLastDrawnSal));
                ldt_JoiningDate = Conversion.C.Date(this.GetTextData(this.txtdateofjoining));
                // txtRetDt holds the resignation date when one was loaded, so service is counted
                // up to that date.
                ldt_RetiredDate = Conversion.C.Date(this.GetTextData(this.txtRetDt));

                // Years of service are whole years because ts.Days / 365 is integer division. For
                // example, 3700 days gives 10, and a leaving date on or before joining gives 0.
                TimeSpan ts = ldt_RetiredDate.Subtract(ldt_JoiningDate);
                if (ts.Days > 0)
                {
                    lc_DaysWorked = Convert.ToInt32((ts.Days) / 365);
                }
                else
                {
                    lc_DaysWorked = 0;
                    
                }

                    

                // Leave-based limit: whole years times capped days, less leave encashed earlier,
                // converted to months of 30 days at the last salary. For example, 10 years × 30
                // days − 0 = 300 days; 300 / 30 = 10 months; 10 × 20000 = 200000.
                lc_TestCase5 = CALDABEX.Mst.CommonFunctions.CheckNegative(((lc_DaysWorked * lc_DaysPerYear) - lc_leaveeearlier) / 30 * lc_BasicLastMonth);
                // Ten months of the last salary, so 20000 gives 200000.
                lc_TestCase6 = lc_BasicLastMonth * 10;
                double[] leaveTaxArray = { lc_leavepreviouscompany, 300000 };
                // The 300000 ceiling less the amount from the previous employer, capped by
                // GetMinimum against 300000. For example, 50000 gives 250000, and 400000 gives 0.
                lc_TestCase7 = 300000 - CALDABEX.Mst.CommonFunctions.GetMinimum(leaveTaxArray);
            }

            this.SetTextData(this.txtTotal, lc_LeaveCurrCompany);

            double d1 = lc_LeaveCurrCompany;
            double[] leavearray = { lc_TestCase3, lc_TestCase5, lc_TestCase6, lc_TestCase7 };
            // Taxable is the amount received less the smallest candidate. With 250000 received and
            // candidates of 250000, 200000, 200000 and 300000, taxable is 50000.
            lc_TaxableAmt = d1 - CALDABEX.Mst.CommonFunctions.GetMinimum(leavearray);

            this.SetTextData(this.txtTaxable, lc_TaxableAmt);
            double d = (lc_LeaveCurrCompany - lc_TaxableAmt);
            // Exempt is the amount received minus taxable, passed through CheckNegative; in the
            // same example that is 200000.
            double exemptAmt = CALDABEX.Mst.CommonFunctions.CheckNegative(d);

            this.SetTextData(this.txtExempt, exemptAmt);
            
            // The labels show each limit, and lblComptYear shows the whole years counted. In the
            // legal-heirs case the years stay 0 because that branch never computes them.
            lblAmt1.Text = lc_TestCase5.ToString();
            lblAmt2.Text = lc_TestCase6.ToString();
            lblAmt3.Text = lc_TestCase7.ToString();
            lblAmt4.Text = lc_TestCase3.ToString();
            lblComptYear.Text = lc_DaysWorked.ToString();
        }
        #endregion "IView Methods..."

    }

}
