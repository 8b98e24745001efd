/*
 * Backs a page for entering or editing a tax challan: a grid of tax rows held in TDSChallanStore,
 * plus challan fields such as payment mode, dates, banks, tax heads and quarterly splits.
 * Page_Load builds a C_Default controller over M_TDSChallan. Every data request is a
 * HybridDictionary whose PageInfo and CommandName tell the controller what to load. The controller
 * answers through IView.RenderView, which switches on CommandName to fill the grid, the two bank
 * combos or the form. Distribute and inline grid edits rewrite rows in the store, and Totals sums
 * the store into the header boxes and grid footer. btnSubmit_Click sends the form back as an
 * insert or an update, chosen by the submit button's caption.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Specialized;
using Telerik.Web.UI;
using System.Data;

using EasyPay.Utils;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
namespace IXTARIX.View
{
    /// <summary>
    /// Implements IView so the controller can report back through Notify and RenderView. Relies on
    /// page-level helpers such as QS, Hash, SetTextData, GetTextData and ShowMessage.
    /// </summary>
    public class TDSChallan_Add : EasyPay.View.BasePage, IView
    {
         #region "DECLARATION"
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected Label Label1;
        protected TextBox txtChallanAmount;
        protected Button btnDistribute;
        protected Button btnEmployeeFilter;
        protected Button btnMonthFilter;
        protected Button btnPaymentFilter;
        protected Panel pnlGrid;
        protected RadGrid dgData;
        protected RadioButton rdoOnline;
        protected RadioButton rdoCash;
        protected RadioButton rdoCheque;
        protected RadioButton rdoDD;
        protected Label lbl;
        protected RadDatePicker txtDateofCheque;
        protected Label lblIncomeTax;
        protected TextBox txtIncomeTax;
        protected Label Label12;
        protected TextBox txtChallanSerial;
        protected Label Label2;
        protected RadDatePicker txtDateofDeposit;
        protected Label Label3;
        protected TextBox txtSurcharge;
        protected CheckBox chkTransferVoucher;
        protected Label Label4;
        protected TextBox txtChequeNo;
        protected Label Label5;
        protected TextBox txtEduCess;
        protected Label Label6;
        protected RadComboBox cboChallanType;
        protected Label Label7;
        protected TextBox txtInterest;
        protected Button btnTaxSplit;
        protected Label Label8;
        protected RadComboBox cboDrawnOn;
        protected Label Label14;
        protected TextBox txtOtherTax;
        protected Label Label9;
        protected RadComboBox cboBankDepositing;
        protected Button btnAddBank;
        protected Label Label10;
        protected TextBox txtFees;
        protected Label Label13;
        protected RadComboBox cboChallanMinor;
        protected Label Label11;
        protected TextBox txtGrossAmount;
        protected RadNumericTextBox ntxtQ1Interest;
        protected RadNumericTextBox ntxtQ1Other;
        protected RadNumericTextBox ntxtQ2Interest;
        protected RadNumericTextBox ntxtQ2Other;
        protected RadNumericTextBox ntxtQ3Interest;
        protected RadNumericTextBox ntxtQ3Other;
        protected RadNumericTextBox ntxtQ4Interest;
        protected RadNumericTextBox ntxtQ4Other;
        protected Button btnCancelTax;
        protected Button btnSubmit;
        protected Button btnCancel;
        protected Button Button1;

        /// <summary>
        /// Recreated on every request in Page_Load, so grid events and button clicks that run later
        /// in the page life cycle depend on Page_Load having run first.
        /// </summary>
        private IController objController;
        /// <summary>
        /// Sums filled by Totals from the challan store and read by the footer in
        /// dgData_ItemDataBound. As instance fields they hold their values only for the current
        /// request.
        /// </summary>
        private double totalNetDeposit;
        private double totalOtherTaxCredit;
        private double totalInterestCredit;
        private double totalTaxPaid;
        private double totalNetAmount;
        private double totalNetRemaining;
        private double totalCleanUp;
        #endregion

        #region " Page Properties "
        /// <summary>
        /// Query-string value read on each access. "Add" and "Modify" load an existing challan and
        /// caption the submit button "Update". "Submit" captions it "Submit". Only "Add" also
        /// filters the grid by DepositSalaryID.
        /// </summary>
        public string PageType
        {
                 get
                 {
                    return QS("PageType");
                 }
             }
        /// <summary>
        /// Identifies the challan to load in Add or Modify mode, and is sent with every submit.
        /// </summary>
        public string DepositSalaryID
        {
            get
            {
                return QS("DepositSalaryID");
            }
        }
        /// <summary>
        /// TdsYear and TanReg scope the grid query and the submitted challan. Page_Load also hands
        /// them to Window.SetValue.
        /// </summary>
        public string TdsYear
        {
            get
            {
                return QS("TDSYear");
            }
        }
        public string TanReg
        {
            get
            {
                return QS("TanReg");
            }
        }
        #endregion

       #region "Page Load"
        /// <summary>
        /// Runs on every request, postbacks included. It rebuilds the controller and client
        /// handlers each time, but session cleanup, combo and grid loading, and form filling happen
        /// only on the first request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and its data model must exist before any Load call below and before
            // any postback event handler uses objController.
            objController = new C_Default(this);
            objController.DataModel = new IXTARIX.Model.M_TDSChallan();
            // Each onclick handler returns its script's result. When the script returns false, the
            // browser skips the button's postback.
            this.btnCancel.Attributes.Add("onclick", "return CloseWdw();");
            this.txtInterest.Attributes.Add("onKeyUp", "extractNumber(this,2,false);");
            this.txtOtherTax.Attributes.Add("onKeyUp", "extractNumber(this,2,false);");
            this.rdoCheque.Attributes.Add("onclick", "return ShowORHideDateOfCheque();");
            this.rdoDD.Attributes.Add("onclick", "return ShowORHideDateOfCheque();");
            this.rdoOnline.Attributes.Add("onclick", "return ShowORHideDateOfCheque();");
            this.rdoCash.Attributes.Add("onclick", "return ShowORHideDateOfCheque();");
            this.btnAddBank.Attributes.Add("onclick", "return OpenBankPopUp();");
            this.btnMonthFilter.Attributes.Add("onclick", "return OpenFilterMonthPopUp();");
            this.btnPaymentFilter.Attributes.Add("onclick", "return OpenFilterPaymentPopUp();");
            this.btnEmployeeFilter.Attributes.Add("onclick", "return OpenFilterEmployeePopUp();");
            txtFees.Attributes.Add("onKeyUp", "extractNumber(this,2,false);");
            
            // Stored on every request, before any branch, so the values are pushed even on
            // postbacks.
            Window.SetValue(this, "Prm_TanReg", TanReg);
            Window.SetValue(this, "Prm_TdsYear", TdsYear);
            


            // Clears the session keys that BindGrid reads as Month, EmployeeNames and Payment
            // filters, plus the employee ID list and the TDSChallanStore key. Filters left from an
            // earlier visit therefore do not narrow the first grid load.
            if (!IsPostBack)
            {
                EasyPay.Utils.SessionValue.DeleteSessionValue("EmployeeIDs");
                EasyPay.Utils.SessionValue.DeleteSessionValue("Month");
                EasyPay.Utils.SessionValue.DeleteSessionValue("EmployeeNames");
                EasyPay.Utils.SessionValue.DeleteSessionValue("Payment");
                EasyPay.Utils.SessionValue.DeleteSessionValue("TDSChallanStore");
                // Combos load before the form is filled below, so both bank combos already hold
                // their items when GetChallanInformation sets their text.
                LoadDdl();
                BindGrid();
            }
            // The request dictionary is rebuilt on every request in these modes, but the challan
            // is fetched only on the first.
            if (PageType == "Add" || PageType == "Modify")
            {
                this.Hash = new HybridDictionary();
                this.Hash["PageInfo"] = "Tax_ChallanInfo";
                this.Hash["CommandName"] = "GetChallanInformation";
                Hash["DepositSalaryID"] = DepositSalaryID;
                // Fetching only on the first request keeps postbacks from overwriting what the
                // user has typed.
                if (!IsPostBack)
                {
                    this.objController.Load(this.Hash);
                }
                // btnSubmit_Click tests this caption to choose between controller Update and
                // Create.
                SetTextData(btnSubmit, "Update");
            }
            else if (PageType == "Submit")
            {
                SetTextData(btnSubmit, "Submit");
            }
        }
       #endregion

        #region "BindGrid"
        /// <summary>
        /// Asks the controller for the grid rows. RenderView receives the result and sets
        /// dgData.DataSource. Called on first load and from NeedDataSource whenever the grid
        /// rebinds.
        /// </summary>
        protected void BindGrid()
        {
            this.Hash = new HybridDictionary();
            this.Hash["PageInfo"] = "Tax_ChallanInfo";
            this.Hash["CommandName"] = "GetSalesTaxChallanInfo";
            Hash["TdsYear"] = TdsYear;
            Hash["Prm_TanReg"] = TanReg;
            // Filter values come from session and may be absent. On first load they are always
            // absent, because Page_Load has just deleted them.
            Hash["Month"] = SessionValue.GetSessionValue("Month");
            Hash["EmployeeNames"] = SessionValue.GetSessionValue("EmployeeNames");
            Hash["Payment"] = SessionValue.GetSessionValue("Payment");
            if (PageType=="Add")
            {
                Hash["DepositSalaryID"] = DepositSalaryID;
            }
            this.objController.Load(this.Hash);
            // Totals runs right after the load, so the header amount boxes match the store the
            // grid is bound to.
            Totals();
        }
        #endregion

        #region " Load Combos "
        /// <summary>
        /// Makes two separate controller requests, one per combo. Each produces its own RenderView
        /// call, keyed by CommandName.
        /// </summary>
        protected void LoadDdl()
        {
            this.Hash = new HybridDictionary();
            this.Hash["PageInfo"] = "Tax_ChallanInfo";
            this.Hash["CommandName"] = "GetBankInfo";
            this.objController.Load(this.Hash);

            this.Hash = new HybridDictionary();
            this.Hash["PageInfo"] = "Tax_ChallanInfo";
            this.Hash["CommandName"] = "GetOnInfo";
            this.objController.Load(this.Hash);
        }
        #endregion

        #region "IView Members"
        void IView.Initialize()
        {
        }

        /// <summary>
        /// A success result closes the window. Any other result is shown in ActionMessage1, with
        /// Message used for both text arguments.
        /// </summary>
        void IView.Notify(string Message, string Caption, Enums.Result ResultType, string PercentDone)
        {
            if (ResultType == Enums.Result.Success)
            {
                Window.Close(this, "X");
            }
            else
            {
                ShowMessage(ActionMessage1, ResultType, Message, Message, PercentDone);
            }
        }

        /// <summary>
        /// Data is the request dictionary handed back, so its CommandName tells which Load produced
        /// the current DataModel.DataSource. Command names not listed below are ignored.
        /// </summary>
        void IView.RenderView(object Data)
        {
            this.Hash = (HybridDictionary)Data;
        
            if (Conversion.C.Str(Hash["CommandName"])=="GetSalesTaxChallanInfo")

            {
                DataTable dtItem = (DataTable)this.objController.DataModel.DataSource;

                // A null table binds the grid to an empty data shape from GetEmptyGridData instead
                // of null.
                if (dtItem == null)
                {
                    this.dgData.DataSource = this.GetEmptyGridData(dgData);

                }
                else
                {
                    this.dgData.DataSource = dtItem;
                    

                }
            }
            else if (Conversion.C.Str(Hash["CommandName"])=="GetBankInfo")
            {
                // Both combos take BankId as value and BankName as text. PreSeedList then receives
                // a "Select Status" entry with value "-1".
                this.SetListData(cboBankDepositing, this.objController.DataModel.DataSource, "BankId", "BankName");
                this.PreSeedList(cboBankDepositing, false, new string[2] { "Select Status", "-1" });
            }
            else if (Conversion.C.Str(Hash["CommandName"])=="GetOnInfo")
            {
                this.SetListData(cboDrawnOn, this.objController.DataModel.DataSource, "BankId", "BankName");
                this.PreSeedList(cboDrawnOn, false, new string[2] { "Select Status", "-1" });
            }
            else if (Conversion.C.Str(Hash["CommandName"]) == "GetChallanInformation")
            {
                // Only the first row is read, so this branch needs at least one row in the
                // returned table.
                DataTable dtItem = (DataTable)this.objController.DataModel.DataSource;
                // Only these four PaymentMode texts check a radio. Any other value leaves all four
                // as they were.
                if (Conversion.C.Str(dtItem.Rows[0]["PaymentMode"]) == "Cash")
                {
                    SetBoolData(rdoCash, true);
                }
                else if (Conversion.C.Str(dtItem.Rows[0]["PaymentMode"]) == "Cheque")
                {
                    SetBoolData(rdoCheque, true);
                }
                else if (Conversion.C.Str(dtItem.Rows[0]["PaymentMode"]) == "DD")
                {
                    SetBoolData(rdoDD, true);
                }
                else if (Conversion.C.Str(dtItem.Rows[0]["PaymentMode"]) == "Online")
                {
                    SetBoolData(rdoOnline, true);
                }
                SetDateTimeData(txtDateofCheque, dtItem.Rows[0]["CHQDDDate"]);
                SetDateTimeData(txtDateofDeposit, dtItem.Rows[0]["DateOFDeposit"]);
                SetTextData(txtChequeNo, dtItem.Rows[0]["ChallanNo"]);
                SetTextData(cboChallanType, dtItem.Rows[0]["ChallanType"]);
                SetTextData(cboDrawnOn, dtItem.Rows[0]["Branch"]);
                SetTextData(cboBankDepositing, dtItem.Rows[0]["NameOfBranch"]);
                SetTextData(txtIncomeTax, dtItem.Rows[0]["IncomeTax"]);
                SetTextData(txtSurcharge, dtItem.Rows[0]["Surcharge"]);
                SetTextData(this.txtEduCess, dtItem.Rows[0]["EducationCess"]);
                SetTextData(this.txtInterest, dtItem.Rows[0]["Interest"]);
     
                SetTextData(this.txtOtherTax, dtItem.Rows[0]["Others"]);
                SetTextData(this.txtGrossAmount, dtItem.Rows[0]["GrossAmount"]);
                SetTextData(this.txtChallanSerial, dtItem.Rows[0]["ChallanSerialNumber"]);
                this.SetBoolData(this.chkTransferVoucher, dtItem.Rows[0]["TransferVoucher"]);
                SetTextData(this.txtFees, dtItem.Rows[0]["FeesPaid"]);
                // The Q1–Q4 interest boxes map to TaxApplicableQ1–Q4 and the other boxes to
                // NotApplicable1–4. btnSubmit_Click writes the same keys back.
                SetTextData(this.ntxtQ1Interest, dtItem.Rows[0]["TaxApplicableQ1"]);
                SetTextData(this.ntxtQ2Interest, dtItem.Rows[0]["TaxApplicableQ2"]);
                SetTextData(this.ntxtQ3Interest, dtItem.Rows[0]["TaxApplicableQ3"]);
                SetTextData(this.ntxtQ4Interest, dtItem.Rows[0]["TaxApplicableQ4"]);
                SetTextData(this.ntxtQ1Other, dtItem.Rows[0]["NotApplicable1"]);
                SetTextData(this.ntxtQ2Other, dtItem.Rows[0]["NotApplicable2"]);
                SetTextData(this.ntxtQ3Other, dtItem.Rows[0]["NotApplicable3"]);
                SetTextData(this.ntxtQ4Other, dtItem.Rows[0]["NotApplicable4"]);
               
                // The minor head is matched by its trimmed text, and only when it is non-empty.
                if (Conversion.C.Str(dtItem.Rows[0]["MinorHead"]) != "")
                {
                    this.cboChallanMinor.FindItemByText(Conversion.C.Str(dtItem.Rows[0]["MinorHead"]).Trim()).Selected = true;
                }

            }
            
       
        }

        #endregion

        #region "DATAGRID"

        /// <summary>
        /// Telerik raises this whenever the grid needs data, including after Rebind. Rebinding
        /// therefore always goes through BindGrid and its Totals call.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {

            this.BindGrid();

        }
        /// <summary>
        /// Applies an inline grid edit to the matching row of the in-memory challan store, not to
        /// the database. Bad edits are rejected by setting e.Canceled.
        /// </summary>
        protected void dgData_UpdateCommand(object source, GridCommandEventArgs e)
        {
            if (!e.Canceled)
            {
                // The same store is read by btnDistribute_Click and Totals, so changes here show
                // up in the next footer and header totals.
                DataTable dt = IXTARIX.Model.DAO.TDSChallanStore.GetDataStore(null);
                GridEditableItem editedItem = (GridEditableItem)e.Item;
                int empRqSerialNo = Conversion.C.Int(editedItem.OwnerTableView.DataKeyValues[editedItem.ItemIndex]["PaySerialNumber"]);
                int empMinorCode = Conversion.C.Int(dgData.MasterTableView.DataKeyValues[editedItem.ItemIndex]["MinorId"]);
                int empMonth = Conversion.C.Int(dgData.MasterTableView.DataKeyValues[editedItem.ItemIndex]["Month"]);
                // Three integer keys from the grid row form the Select filter. Zero or several
                // matches cancel the edit, so duplicate keys in the store block editing that row.
                DataRow[] row = dt.Select("PaySerialNumber=" + empRqSerialNo + " and  MinorID =" + empMinorCode + " and Month=" + empMonth);
                if (row.Length != 1)
                {
                    e.Canceled = true;
                    return;
                }
                Hashtable values = new Hashtable();
                e.Item.OwnerTableView.ExtractValuesFromItem(values, editedItem);
                // Tax paid may not exceed the row's NetAmount. For example, NetAmount 800 with
                // TaxPaid 900 cancels the edit.
                if (Conversion.C.Dbl(row[0]["NetAmount"]) < Conversion.C.Dbl(values["TaxPaid"]))
                {
                    e.Canceled = true;
                    return;

                }

                // A changed TaxPaid re-derives the split. For example, TaxPaid 1030 gives
                // OtherTaxCredit 30 from CalculateDifference, InterestCredit 0, and
                // NetDepositToReports from CheckNegative(1030 − 30).
                if (Conversion.C.Dbl(values["TaxPaid"]) != Conversion.C.Dbl(row[0]["TaxPaid"]))
                {

                    values["OtherTaxCredit"] = CalculateDifference(Conversion.C.Dbl(values["TaxPaid"]));
                    values["InterestCredit"] = 0;
                    values["NetDepositToReports"] = IXTARIX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(values["TaxPaid"]) - Conversion.C.Dbl(values["OtherTaxCredit"]));
                }
                else if (Conversion.C.Dbl(values["TaxPaid"]) != Conversion.C.Dbl(values["NetDepositToReports"]) + Conversion.C.Dbl(values["InterestCredit"]) + Conversion.C.Dbl(values["OtherTaxCredit"]))
                {
                    values["TaxPaid"] = Conversion.C.Dbl(values["NetDepositToReports"]) + Conversion.C.Dbl(values["InterestCredit"]) + Conversion.C.Dbl(values["OtherTaxCredit"]);
                }
                // Every extracted column is written inside one edit. Null values become DBNull. If
                // any assignment throws, the row's edit is rolled back and the grid update is
                // cancelled.
                row[0].BeginEdit();
                try
                {
                    foreach (DictionaryEntry entry in values)
                    {
                        if (entry.Value == null)
                        {
                            row[0][(string)entry.Key] = DBNull.Value;
                        }
                        else
                        {
                            row[0][(string)entry.Key] = entry.Value;
                        }
                    }
                    row[0].EndEdit();
                }
                catch (Exception)
                {
                    row[0].CancelEdit();
                    e.Canceled = true;
                    return;
                }

                // Commits the row so the store reports no pending changes afterwards.
                dt.AcceptChanges();

            }
        }
        /// <summary>
        /// Rounds Amount to 2 decimals, takes 100/103 of it, and subtracts that from Amount. The
        /// result is rounded to a whole number with midpoint values moving away from zero. For
        /// example, 1030 gives 1030 − 1000 = 30, and 500 gives 500 − 485.44 = 14.56, rounded to 15.
        /// </summary>
        private double CalculateDifference(double Amount)
        {
            
            return Math.Round(Amount - (Math.Round(Amount,2,MidpointRounding.AwayFromZero)/103) * 100,0,MidpointRounding.AwayFromZero);
        }


#endregion
        /// <summary>
        /// Spreads the entered challan amount over the store's rows in table order, so earlier rows
        /// are served first. It then rewrites each row's TaxPaid and split columns and rebinds the
        /// grid.
        /// </summary>
        protected void btnDistribute_Click(object sender, System.EventArgs e)
        {
            DataTable dt = IXTARIX.Model.DAO.TDSChallanStore.GetDataStore(null);
            // Acts as the amount still to distribute. It shrinks by each row's TaxPaid as the loop
            // advances.
            double ChallanAmount = Conversion.C.Dbl(txtChallanAmount.Text);
            double TaxDeposit = 0;
            double OtherTaxCredit = 0;
            double InterestCredit = 0;
            double InsertAmount = 0;
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    double dAmount = Conversion.C.Dbl(dt.Rows[i]["NetAmount"]);
                    bool isOtherTaxCredit = Conversion.C.Bool(dt.Rows[i]["IsOtherTaxCredit"]);
                    double OtherTaxCreditTemp = 0;
                    // A row with NetAmount zero or below gets TaxPaid 0 and leaves the remaining
                    // amount unchanged.
                    if (dAmount > 0)
                    {
                        // The row's TaxPaid comes from GetMinimum over its NetAmount and the
                        // amount still left.
                        TaxDeposit = IXTARIX.Mst.CommonFunctions.GetMinimum(new double[]{dAmount,ChallanAmount});
                    }
                    else
                    {
                        TaxDeposit = 0;

                    }
                    dt.Rows[i]["TaxPaid"] = TaxDeposit;
                    // Same split rule as the grid edit. For example, TaxPaid 1030 gives
                    // InsertAmount 30.
                    InsertAmount = CalculateDifference(TaxDeposit);
                    OtherTaxCredit = 0;
                    if (isOtherTaxCredit)
                    {
                        // Only rows flagged IsOtherTaxCredit get this extra share. For example, a
                        // base of 1150 gives 1150 − 1000 = 150.
                        OtherTaxCreditTemp = IXTARIX.Mst.CommonFunctions.CheckNegative(TaxDeposit - InsertAmount);
                        OtherTaxCredit = Math.Round(OtherTaxCreditTemp - (OtherTaxCreditTemp * 100 / 115),MidpointRounding.AwayFromZero);
                    }
                    InterestCredit = IXTARIX.Mst.CommonFunctions.CheckNegative(TaxDeposit - InsertAmount - OtherTaxCredit);
                    dt.Rows[i]["OtherTaxCredit"] = InsertAmount;
                    dt.Rows[i]["InterestCredit"] = OtherTaxCredit;
                    dt.Rows[i]["NetDepositToReports"] = InterestCredit;
                    // For example, a challan of 1500 whose first row takes 1030 leaves 470 for the
                    // rows after it.
                    ChallanAmount = ChallanAmount - TaxDeposit;
                }
              

            }
            // Rebind raises NeedDataSource, so BindGrid and Totals run again after the store is
            // rewritten.
            dgData.Rebind();
        }

        /// <summary>
        /// Only the footer row is handled. Totals is recomputed at this point so the footer
        /// reflects the store as it stands when the grid binds. The values are written into footer
        /// cells looked up by column unique name.
        /// </summary>
        protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType == GridItemType.Footer)
            {
                this.Totals();
                GridFooterItem item = (GridFooterItem)e.Item;
                item["TaxPaid"].Text = Conversion.C.Str(this.totalTaxPaid);
                item["NetDepositToReports"].Text = Conversion.C.Str(this.totalNetDeposit);
                item["OtherTaxCredit"].Text = Conversion.C.Str(this.totalOtherTaxCredit);
                item["InterestCredit"].Text = Conversion.C.Str(this.totalInterestCredit);
                item["NetAmount"].Text = Conversion.C.Str(this.totalCleanUp);
                item["NetRemaining"].Text = Conversion.C.Str(this.totalNetRemaining);
                item["Surcharge"].Text = Conversion.C.Str(this.totalNetAmount);
            }
        }
        protected void dgData_DataBound(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sums store columns into the total fields and writes the header amount boxes. Both
        /// BindGrid and the grid footer call it.
        /// </summary>
        protected void Totals()
        {
            DataTable dt = IXTARIX.Model.DAO.TDSChallanStore.GetDataStore(null);
            // With no store or no rows, neither the fields nor the text boxes are touched, so they
            // keep whatever values they already held.
            if (dt != null && dt.Rows.Count > 0)
            {
                totalNetDeposit = Conversion.C.Dbl(dt.Compute("SUM(NetDepositToReports)", string.Empty));
                totalOtherTaxCredit = Conversion.C.Dbl(dt.Compute("SUM(OtherTaxCredit)", string.Empty));
                totalInterestCredit = Conversion.C.Dbl(dt.Compute("SUM(InterestCredit)", string.Empty));
                totalTaxPaid = Conversion.C.Dbl(dt.Compute("SUM(TaxPaid)", string.Empty));
                totalNetAmount = Conversion.C.Dbl(dt.Compute("SUM(NetAmount)", string.Empty));
                totalNetRemaining = Conversion.C.Dbl(dt.Compute("SUM(NetRemaining)", string.Empty));
                // CleanUp is bracketed inside the Compute expression. Its sum is kept in
                // totalCleanUp for the footer.
                totalCleanUp = Conversion.C.Dbl(dt.Compute("SUM([CleanUp])", string.Empty));

                this.txtIncomeTax.Text=Conversion.C.Str(totalNetDeposit);
                txtSurcharge.Text = Conversion.C.Str(dt.Compute("SUM(OtherTaxCredit)", string.Empty));
                txtEduCess.Text = Conversion.C.Str(dt.Compute("SUM(InterestCredit)", string.Empty));
                // Gross is the sum of six boxes, three filled above and three typed by the user.
                // For example, 1000 + 30 + 0 + fees 0 + interest 50 + other 20 gives 1100.
                txtGrossAmount.Text = Conversion.C.Str(Conversion.C.Dbl(txtIncomeTax.Text) + Conversion.C.Dbl(txtSurcharge.Text) + Conversion.C.Dbl(txtEduCess.Text) + Conversion.C.Dbl(txtFees.Text) + Conversion.C.Dbl(txtInterest.Text) + Conversion.C.Dbl(this.txtOtherTax.Text));
            }


        }


        /// <summary>
        /// Gathers the form into a new request dictionary and sends it to the controller. The grid
        /// store is not sent here.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["PageInfo"] = "Tax_ChallanInfo";
            Hash["TdsYear"] = TdsYear;
            Hash["Prm_TanReg"] = TanReg;

            // PaymentMode comes from the first checked radio in this order. With none checked, the
            // key is never set.
            if (rdoCash.Checked)
            {
                Hash["PaymentMode"] = "Cash";
               
            }
            else if (rdoCheque.Checked)
            {
                Hash["PaymentMode"] = "Cheque";
            }
            else if (rdoDD.Checked)
            {
                Hash["PaymentMode"] = "DD";
            }
            else if (rdoOnline.Checked)
            {
                Hash["PaymentMode"] = "Online";
            }
            string SILNumber = string.Empty;
            string FilterString = string.Empty;
            // Condition text built by joining field names with the raw control values and "and".
            // It is sent to the controller as FilterString.
            FilterString = "PaymentMode =" + Conversion.C.Str(Hash["PaymentMode"]) + " and GrossAmount=" + GetTextData(txtGrossAmount) + " and ChallanAmount=" + GetTextData(txtChallanAmount) + " and Srno=" + GetTextData(txtChallanSerial);
            // Each payment mode builds the same text from the deposit date in dd/MM/yyyy form and
            // the selected combo texts. With no radio checked, it stays empty.
            if (this.rdoCash.Checked)
            {
                SILNumber = "CaseNo=" + Conversion.C.Date(txtDateofDeposit.SelectedDate).ToString("dd/MM/yyyy") + " and Branch=" + GetSelectedText(cboChallanType) + " and NameofBranch=" + GetSelectedText(cboDrawnOn) + " and BankID=" + GetSelectedText(this.cboBankDepositing);
            }
            else if (this.rdoCheque.Checked)
            {
                SILNumber = "CaseNo=" + Conversion.C.Date(txtDateofDeposit.SelectedDate).ToString("dd/MM/yyyy") + " and Branch=" + GetSelectedText(cboChallanType) + " and NameofBranch=" + GetSelectedText(cboDrawnOn) + " and BankID=" + GetSelectedText(this.cboBankDepositing);
            }
            else if (this.rdoDD.Checked)
            {
                SILNumber = "CaseNo=" + Conversion.C.Date(txtDateofDeposit.SelectedDate).ToString("dd/MM/yyyy") + " and Branch=" + GetSelectedText(cboChallanType) + " and NameofBranch=" + GetSelectedText(cboDrawnOn) + " and BankID=" + GetSelectedText(this.cboBankDepositing);
            }
            else if (this.rdoOnline.Checked)
            {
                SILNumber = "CaseNo=" + Conversion.C.Date(txtDateofDeposit.SelectedDate).ToString("dd/MM/yyyy") + " and Branch=" + GetSelectedText(cboChallanType) + " and NameofBranch=" + GetSelectedText(cboDrawnOn) + " and BankID=" + GetSelectedText(this.cboBankDepositing);
            }
            Hash["TaxApplicableQ1"] = GetTextData(this.ntxtQ1Interest);
            Hash["TaxApplicableQ2"] = GetTextData(this.ntxtQ2Interest);
            Hash["TaxApplicableQ3"] = GetTextData(this.ntxtQ3Interest);
            Hash["TaxApplicableQ4"] = GetTextData(this.ntxtQ4Interest);
            Hash["NotApplicable1"] = GetTextData(this.ntxtQ1Other);
            Hash["NotApplicable2"] = GetTextData(this.ntxtQ2Other);
            Hash["NotApplicable3"] = GetTextData(this.ntxtQ3Other);
            Hash["NotApplicable4"] = GetTextData(this.ntxtQ4Other);

            // Both dates go through GetDBDateTimeString. RenderView reads them back from the
            // CHQDDDate and DateOFDeposit columns.
            Hash["CHQDDDate"] = GetDBDateTimeString(this.txtDateofCheque);
            Hash["DateOFDeposit"] = GetDBDateTimeString(this.txtDateofDeposit);
            Hash["ChallanNo"] = GetTextData(this.txtChequeNo);
            Hash["ChallanType"] = GetTextData(this.cboChallanType);
            Hash["Branch"] = GetTextData(this.cboDrawnOn);
            Hash["NameOfBranch"] = GetTextData(this.cboBankDepositing);
            Hash["IncomeTax"] = GetTextData(this.txtIncomeTax);
            Hash["Surcharge"] = GetTextData(this.txtSurcharge);
            Hash["EducationCess"] = GetTextData(this.txtEduCess);
            Hash["Interest"] = GetTextData(this.txtInterest);
            Hash["Others"] = GetTextData(this.txtOtherTax);
            Hash["GrossAmount"] = GetTextData(this.txtGrossAmount);
            Hash["ChallanSerialNumber"] = GetTextData(this.txtChallanSerial);
            Hash["TransferVoucher"] = GetBoolData(chkTransferVoucher);
            Hash["DepositSalaryID"]=DepositSalaryID;
            Hash["FeesPaid"] = GetTextData(txtFees);
            Hash["MinorHead"] = cboChallanMinor.SelectedItem.Text;
            Hash["FilterString"] = FilterString;
            Hash["SILNumber"] = SILNumber;
            // Branches on the caption Page_Load set. A "Submit" caption calls Create with
            // InsertChallanInfo, and an "Update" caption calls Update with GetChallanInformation.
            // Any other caption sends nothing.
            if (GetTextData(btnSubmit)=="Submit")
            {
                Hash["CommandName"] = "InsertChallanInfo";
                objController.Create(Hash);
            }
            else if (GetTextData(btnSubmit)=="Update")
            {
                Hash["CommandName"] = "GetChallanInformation";
                objController.Update(Hash);
            }
            
        }

        /// <summary>
        /// Empties the challan store and rebinds. NeedDataSource then reloads the grid through
        /// BindGrid, and Totals runs against whatever the store then holds.
        /// </summary>
        protected void Button1_Click(object sender, System.EventArgs e)
        {
            IXTARIX.Model.DAO.TDSChallanStore.ClearStore();
            dgData.Rebind();
        }

    }
}
