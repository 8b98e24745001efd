/*
 * Works out how much of an employee's leave encashment is exempt and how much is taxable, and
 * saves the inputs. The first load asks the controller for the employee's dates and stored leave
 * details, which RenderView writes into the text boxes, and then runs the calculation once.
 * Calculate reads only the text boxes, so values the user edits are used on the next click. OK
 * sends the inputs to the controller's Create and closes the window only when Notify reported no
 * failure during that call.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay.View;
using static EasyPay.Enums;
using System.Data;
using FarPoint.Win.Spread.UndoRedo;
using IXTARIX.Mst;


namespace IXTARIX.View
{
    public class TDSLeaveEncashmentCalculator : EasyPay.View.BasePage, IView
    {
        private IController controller;
        /// <summary>
        /// Cleared before each Create and set by Notify on any non-success result; btnOk_Click
        /// reads it right after Create to decide whether to close.
        /// </summary>
        private bool saveFailed;

        public DataSet DDL_data;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;

        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtdateofjoining;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox txtRetDt;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox txtLeaveEncashmentReced;
        protected System.Web.UI.WebControls.Label Label14;
        protected System.Web.UI.WebControls.TextBox txtLeaveEncashmentRecedPrvEmp;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.TextBox txtLeaveEntitledPerYear;
        protected System.Web.UI.WebControls.Label Label11;
        protected System.Web.UI.WebControls.TextBox txtLeaveEnacashmentReceivedEarlier;
        protected System.Web.UI.WebControls.Label lbldrawnsalary;
        protected System.Web.UI.WebControls.TextBox txtLastDrawnSal;
        protected System.Web.UI.WebControls.CheckBox chkLegalHeirs;
        protected System.Web.UI.WebControls.Button btnCalculate;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox txtTotal;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.TextBox txtTaxable;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.TextBox txtExempt;
        protected System.Web.UI.WebControls.Label Label7;

        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.Label lblComptYear;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.Label lbl1;
        protected System.Web.UI.WebControls.Label lblAmt1;
        protected System.Web.UI.WebControls.Label lbl2;
        protected System.Web.UI.WebControls.Label lblAmt2;
        protected System.Web.UI.WebControls.Label lbl3;
        protected System.Web.UI.WebControls.Label lblAmt3;
        protected System.Web.UI.WebControls.Label Label12;
        protected System.Web.UI.WebControls.Label lblAmt4;
        protected System.Web.UI.WebControls.Button btnOk;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.Label Label15;

        public string PageType
        {
            get { return this.QS("PageType"); }
        }

        public string EmpID
        {
            get { return this.QS("EmpID"); }
        }

        public string TdsYear
        {
            get { return this.QS("TDSYear"); }
        }

        public string TanReg
        {
            get { return this.QS("TanReg"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_TDSLeaveEncashmentCalculator();

            btnCancel.Attributes.Add("onClick", @"javascript:Page_Close();");

            if (!IsPostBack)
            {
                // LoadData comes first so the calculation below works on whatever values the load
                // put into the boxes.
                LoadData();
                // Calls the click handler directly so results appear on first load without a
                // click.
                btnCalculate_Click(sender, e);
            }
        }

        protected void LoadData()
        {
            Hash = new HybridDictionary();
            Hash["Mode"] = "DDLLeaveEncashment";
            Hash["Action"] = "LoadData";

            Hash["EmpID"] = EmpID;
            Hash["TDSYear"] = TdsYear;
            Hash["TanReg"] = TanReg;


            controller.Load(Hash);

        }

        #region IView Members
        void IView.Initialize()
        {
        }

        void IView.Notify(string Message, string MessageDetails, Result Result, string Extra)
        {
            if (Result != Result.Success)
            {
                saveFailed = true;
            }
            ShowMessage(this.ActionMessage1, Result, Message, MessageDetails, Extra);
        }
        
        void IView.RenderView(object DataSource)
        {
            Hash = (HybridDictionary)DataSource;

            if (Conversion.C.Str(Hash["Action"]) == "LoadData")
            {
                // The first row of Tables[0] is read without a count check, so it must exist;
                // Tables[1] is optional.
                DataSet ds = (DataSet)controller.DataModel.DataSource;


                #region Header Description
                SetTextData(this.txtRetDt, ds.Tables[0].Rows[0]["TD_DATE_OF_RETIRE"]);
                // When a contract end date is present, it goes into the joining-date box in place
                // of the join date, and the calculation then counts service from it.
                if (Conversion.C.IsEmpty(ds.Tables[0].Rows[0]["TA_CONTRACTEND_DATE"]))
                {
                    SetTextData(this.txtdateofjoining, ds.Tables[0].Rows[0]["TD_DATE_OF_JOIN"]);
                }
                else
                {
                    SetTextData(this.txtdateofjoining, ds.Tables[0].Rows[0]["TA_CONTRACTEND_DATE"]);
                }
                #endregion

                #region CustomDetails
                // With no saved row, these boxes keep their initial values.
                if (ds.Tables[1].Rows.Count > 0)
                {
                    SetTextData(this.txtLeaveEncashmentReced, ds.Tables[1].Rows[0]["TL_TOT_LE_ENCASHMENT_RECD"]);
                    SetTextData(this.txtLastDrawnSal, ds.Tables[1].Rows[0]["TL_LAST_DRAWN_SALARY"]);
                    SetTextData(this.txtLeaveEncashmentRecedPrvEmp, ds.Tables[1].Rows[0]["TL_LEAVE_TOTAL_AMT_PREV_EMP"]);
                    SetBoolData(this.chkLegalHeirs, ds.Tables[1].Rows[0]["TL_EMP_IS_LEGAL_HEIRS"]);
                    SetTextData(this.txtLeaveEntitledPerYear, ds.Tables[1].Rows[0]["TL_YEARLY_LE_ENACHMENT_ALLOWED"]);
                    SetTextData(this.txtLeaveEnacashmentReceivedEarlier, ds.Tables[1].Rows[0]["TL_LEAVE_TOTAL_AMT_CURR_EMP"]);
                }
                #endregion
            }
        }
        #endregion

        protected void btnOk_Click(object sender, System.EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["Mode"] = "DDLLeaveEncashment";
            Hash["Action"] = "SaveData";

            Hash["EmpID"] = EmpID;
            Hash["TDSYear"] = TdsYear;
            Hash["TanReg"] = TanReg;

            Hash["TL_TOT_LE_ENCASHMENT_RECD"] = GetTextData(this.txtLeaveEncashmentReced);
            Hash["TL_LAST_DRAWN_SALARY"] = GetTextData(this.txtLastDrawnSal);
            Hash["TL_LEAVE_TOTAL_AMT_PREV_EMP"] = GetTextData(this.txtLeaveEncashmentRecedPrvEmp);
            // Keys use the same column names RenderView reads, so saved values come back into the
            // same boxes.
            Hash["TL_EMP_IS_LEGAL_HEIRS"] = GetBoolData(this.chkLegalHeirs);
            Hash["TL_YEARLY_LE_ENACHMENT_ALLOWED"] = GetTextData(this.txtLeaveEntitledPerYear);
            Hash["TL_LEAVE_TOTAL_AMT_CURR_EMP"] = GetTextData(this.txtLeaveEnacashmentReceivedEarlier);

            // Reset so a failure from an earlier click does not block closing.
            saveFailed = false;
            controller.Create(Hash);

            // The message uses the exempt box text from the last calculation, which this handler
            // does not redo.
            if (!saveFailed)
                Window.Close(this, "Exempted : " + txtExempt.Text + " successfully added in other Income");
        }

        protected void btnCalculate_Click(object sender, System.EventArgs e)
        {
            double totalLeavEncashRec = 0;
            double LeaveEncashPrvempr1 = 0;
            double LeaveEncashReceBfr1Rec = 0;
            double LastdrawnSal = 0;
            bool LegalHeirs;
            double Lesser4 = 0;
            // gratuity is never set to true in this method, so only the legal-heirs box selects
            // the first branch below.
            bool gratuity = false;
            double LeaveEncashReceived = 0;
            double amount1 = 0;
            double amount2 = 0;
            double amount3 = 0;
            double yearOfService15months = 0;
            DateTime d1;
            DateTime d2;

            double Exempted = 0;
            double taxable = 0;


            LegalHeirs = GetBoolData(this.chkLegalHeirs);

            // Both variables read the same box, so the received amount and the total are always
            // equal.
            LeaveEncashReceived = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEncashmentReced));
            totalLeavEncashRec = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEncashmentReced));

            // In this branch all three limits equal the total, so the minimum is the total. For
            // example, a total of 50000 gives taxable 0 and exempt 50000, and the service years
            // shown stay 0.
            if (gratuity == true || LegalHeirs)
            {
                amount1 = totalLeavEncashRec;
                amount2 = totalLeavEncashRec;
                amount3 = totalLeavEncashRec;
            }
            else
            {
                LastdrawnSal = Conversion.C.Dbl(this.GetTextData(this.txtLastDrawnSal));

                LeaveEncashPrvempr1 = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEncashmentRecedPrvEmp));

                LeaveEncashReceBfr1Rec = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEnacashmentReceivedEarlier));
                double[] num = new double[2];
                num[0] = Conversion.C.Dbl(this.GetTextData(this.txtLeaveEntitledPerYear));
                // The yearly entitlement is capped at 30: 45 gives 30, and 20 gives 20.
                num[1] = 30;
                Lesser4 = CommonFunctions.GetMinimum(num);

                var LastdrawnSal2 = Conversion.C.Dbl(this.GetTextData(this.txtLastDrawnSal));

                d1 = Conversion.C.Date(this.GetTextData(this.txtdateofjoining));
                d2 = Conversion.C.Date(this.GetTextData(this.txtRetDt));
                var t = d2.Subtract(d1);
                // Years of service are whole 365-day years between the joining-date box and the
                // retirement-date box, by integer division. For example, 3650 days gives 10 and
                // 364 gives 0. A retirement date on or before the joining date gives 0.
                if (t.Days > 0)
                {
                    yearOfService15months = Convert.ToInt32(t.Days / 365);
                }
                else
                {
                    yearOfService15months = 0;
                }

                // Service years times the capped entitlement, minus the earlier-received box, then
                // divided by 30, multiplied by last drawn salary, and clamped at zero. For
                // example, 20 years with cap 30 and 100 earlier gives 600 - 100 = 500, and 500 /
                // 30 * 30000 = 500000.
                var exempted1 = (yearOfService15months * Lesser4) - LeaveEncashReceBfr1Rec;
                amount1 = CommonFunctions.CheckNegative(exempted1 / 30 * LastdrawnSal2);
                // Ten times last drawn salary: 30000 gives 300000.
                amount2 = LastdrawnSal2 * 10;
                double[] value1 = { LeaveEncashPrvempr1, 300000 };
                // 300000 less the previous-employer amount, which is capped at 300000 so the
                // result never drops below zero. For example, 50000 gives 250000 and 400000 gives
                // 0.
                amount3 = 300000 - CommonFunctions.GetMinimum(value1);
            }

            this.SetTextData(this.txtTotal, totalLeavEncashRec);
            double[] n = { LeaveEncashReceived, amount1, amount2, amount3 };
            // The exempt part is the smallest of the received amount and the three limits, and
            // taxable is the rest. With total 400000 and limits 500000, 300000 and 250000, the
            // minimum is 250000, so taxable is 150000.
            taxable = totalLeavEncashRec - CommonFunctions.GetMinimum(n);

            this.SetTextData(this.txtTaxable, taxable);
            // Negative results are clamped by CheckNegative.
            Exempted = CommonFunctions.CheckNegative(totalLeavEncashRec - taxable);

            // Continuing the example, exempt is 400000 - 150000 = 250000, which equals the
            // smallest limit.
            this.SetTextData(this.txtExempt, Exempted);
            // The labels show each limit, the received amount and the service years used in this
            // calculation.
            lblAmt1.Text = amount1.ToString();
            lblAmt2.Text = amount2.ToString();
            lblAmt3.Text = amount3.ToString();
            lblAmt4.Text = LeaveEncashReceived.ToString();
            lblComptYear.Text = yearOfService15months.ToString();
        }
    }
}
